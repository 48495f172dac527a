using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Hand.Fendevio.FendevioCommon2;
using Infragistics.Win.UltraWinDataSource;

namespace Hand.Fendevio.Lambda.MyNumberInput
{
	/// <summary>
	/// マイナンバー入力画面の基本クラスです。
	/// </summary>
	/// <remarks>
	/// 保存は CalculatePreSave → MynumberTableSave → After_MynumberTableSave の順に呼びます。
	/// </remarks>
	public class FormMyNumberBase : Form
	{
		#region 変数
		/// <summary>表示の先頭に付ける区切り</summary>
		protected string Colon = "：";

		/// <summary>データマネージャ</summary>
		protected DataManager dataManager;

		/// <summary>操作中のグリッド</summary>
		protected MynumberGrid activeGrid;

		/// <summary>この画面のメッセージ</summary>
		protected MessageManager messageManagerKobetu;

		/// <summary>マイナンバーの表（NUMBER1）があるか</summary>
		protected bool IsNUMBER1Table;

		/// <summary>削除日を転記するか</summary>
		protected bool isDeleteDayTenki;

		/// <summary>取込中のファイル名（エラー表示用）</summary>
		protected string _errFileName = "";

		/// <summary>この画面で新しく作ったマイナンバーのID</summary>
		protected List<string> newMynumberIDList = new List<string>();

		/// <summary>この画面で新しく作った訂正前マイナンバーのID</summary>
		protected List<string> newTeiseiMynumberIDList = new List<string>();

		/// <summary>統合したマイナンバー情報</summary>
		protected List<UnityMynumberInfo> unityMynumberInfoList = new List<UnityMynumberInfo>();
		#endregion

		#region プロパティ
		/// <summary>
		/// データマネージャ
		/// </summary>
		public DataManager D
		{
			get { return dataManager; }
			set { dataManager = value; }
		}

		/// <summary>
		/// 共通のメッセージ
		/// </summary>
		public MessageManager MessageMan
		{
			get { return dataManager == null ? null : dataManager.MessageMan; }
		}
		#endregion

		#region 画面
		/// <summary>
		/// ボタンなどの使用可否を現在の状態に合わせます。
		/// </summary>
		protected void EnableControl()
		{
			throw new NotImplementedException("My Number input and store");
		}

		/// <summary>
		/// 削除日（和暦）を確認リストの行の元号・年・月・日に設定します。
		/// </summary>
		/// <param name="deleteDay_">削除日</param>
		/// <param name="row_">確認リストの行</param>
		protected void SetDeleteDate(string deleteDay_, ref DataRow row_)
		{
			throw new NotImplementedException("My Number input and store");
		}

		/// <summary>
		/// 保存前後の差をログに書きます。
		/// </summary>
		/// <param name="beforeSave_">保存前の NUMBER1</param>
		/// <param name="uds_">タブのグリッドのデータ</param>
		/// <param name="tabName_">タブ名</param>
		protected void WriteLogCall(DataTable beforeSave_, UltraDataSource uds_, string tabName_)
		{
			throw new NotImplementedException("My Number input and store");
		}
		#endregion

		#region 派生クラスで実装
		/// <summary>
		/// 確認リストのデータを作ります。
		/// </summary>
		protected virtual void MakeDataSet(DataSet dataSet_)
		{
		}

		/// <summary>
		/// 確認リストをプレビューします。
		/// </summary>
		protected virtual void MynumberCfmListPreview(DataSet dataSet_)
		{
		}

		/// <summary>
		/// 保存前に元の表へキーを書き戻します。
		/// </summary>
		protected virtual void CalculatePreSave()
		{
		}

		/// <summary>
		/// グリッドの内容を NUMBER1 に書きます。
		/// </summary>
		protected virtual void MynumberTableSave()
		{
		}

		/// <summary>
		/// 保存した後に呼びます。
		/// </summary>
		/// <param name="beforeSave_">保存前の NUMBER1</param>
		protected virtual void After_MynumberTableSave(DataTable beforeSave_)
		{
		}
		#endregion
	}
}
