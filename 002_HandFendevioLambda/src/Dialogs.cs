using System;
using System.ComponentModel;

using Hand.Fendevio.FendevioCommon2;

namespace Hand.Fendevio.Lambda
{
	/// <summary>
	/// データのプロパティ（メモなど）を編集するダイアログの提供元
	/// </summary>
	public class DialogPropertyEdit : Component
	{
	}

	/// <summary>
	/// データの検索ダイアログ
	/// </summary>
	public class FormSearch : FormDialogBase
	{
	}

	/// <summary>
	/// バックアップ・リストアのダイアログ
	/// </summary>
	public class FormBackup : FormDialogBase
	{
		/// <summary>データマネージャ</summary>
		private DataManager _dataManager;
		/// <summary>メッセージ</summary>
		private MessageManager _messageManager;
		/// <summary>バックアップ（true）かリストア（false）か</summary>
		private bool _isBackup;

		/// <summary>データの検索ダイアログ</summary>
		public FormSearch SearchForm { get; set; }
		/// <summary>バックアップ履歴のダイアログ</summary>
		public FormBackupLog BackupLogForm { get; set; }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="dataManager_">データマネージャ</param>
		/// <param name="messageManager_">メッセージ</param>
		/// <param name="isBackup_">バックアップ（true）かリストア（false）か</param>
		public FormBackup(DataManager dataManager_, MessageManager messageManager_, bool isBackup_)
		{
			_dataManager = dataManager_;
			_messageManager = messageManager_;
			_isBackup = isBackup_;
		}
	}

	/// <summary>
	/// バックアップ履歴のダイアログ
	/// </summary>
	public class FormBackupLog : FormDialogBase
	{
	}

	/// <summary>
	/// データの削除ダイアログ
	/// </summary>
	public class FormDelete : FormDialogBase
	{
	}

	/// <summary>
	/// データのステータス変更ダイアログ
	/// </summary>
	public class FormStatusEdit : FormDialogBase
	{
	}

	/// <summary>
	/// 各種設定のダイアログ
	/// </summary>
	public class FormOptionSetting : FormDialogBase
	{
	}
}
