using System;
using System.Windows.Forms;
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
			// 帳票はプレビュー中の１つなので、帳票の選択ボタンは使わない
			buttonAllSelect.Visible = false;
			buttonHikaeSelect.Visible = false;
			buttonTeishutsuSelect.Visible = false;
			this.Text = "印刷 - " + ((System.Drawing.Printing.PrintDocument)Document).DocumentName;
		}

		/// <summary>
		/// プレビュー中の文書を選んだプリンタで印刷する
		/// </summary>
		/// <returns>0 印刷した、-1 中止・エラー</returns>
		protected override int OnPrintOut()
		{
			Document.PrinterSettings = Printer.PrinterSettings;
			Document.PrintableRect = Printer.PrintableRect;
			Document.PrintMode = PrintMode.PrintToPaper;
			Document.Print();
			Document.PrintMode = PrintMode.Preview;
			if (Document.IsAbort)
			{
				return -1;
			}
			this.DialogResult = DialogResult.OK;
			return 0;
		}
	}
}
