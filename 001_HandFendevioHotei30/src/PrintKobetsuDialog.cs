using System;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hotei30
{
	/// <summary>
	/// 個別印刷ダイアログ（プレビュー中の帳票を、プリンタと印刷するページを指定して印刷する）
	/// </summary>
	public class PrintKobetsuDialog : HandPrintDialogBase
	{
		#region プロパティ

		/// <summary>帳票ID</summary>
		public string ID { get; set; }

		/// <summary>プレビュー中の文書</summary>
		public HandDocument Document { get; set; }

		/// <summary>プレビュー中のページ</summary>
		public int CurrentPageNo { get; set; }

		/// <summary>プレビュー中のレコード（VIEWIDX）</summary>
		public int RowIndex { get; set; }

		#endregion

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public PrintKobetsuDialog()
		{
			this.Name = "PrintKobetsuDialog";
			this.Text = "印刷";
		}

		/// <summary>
		/// 表示前の設定
		/// </summary>
		protected override void BeforeLoadFormSetting()
		{
			base.BeforeLoadFormSetting();
			throw new NotImplementedException("Printing: layouts, print dialogs and print jobs");
		}
	}
}
