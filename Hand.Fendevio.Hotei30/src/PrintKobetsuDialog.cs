/*
 * A print dialog for the one report in preview. The caller sets Document and CurrentPageNo before
 * the form loads. BeforeLoadFormSetting hides the report-selection buttons and labels the page
 * choice with that page number. OnPrintOut copies the chosen printer's settings into the document,
 * prints it to paper and then switches it back to preview mode.
 */
using System;
using System.Drawing.Printing;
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

		private RadioButton radioButtonAll;
		private RadioButton radioButtonCurrent;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public PrintKobetsuDialog()
		{
			this.Name = "PrintKobetsuDialog";
			this.Text = "印刷";
			this.radioButtonAll = new RadioButton();
			this.radioButtonAll.Name = "radioButtonAll";
			this.radioButtonAll.Text = "すべての頁";
			this.radioButtonAll.Checked = true;
			this.radioButtonAll.SetBounds(16, 16, 240, 24);
			this.radioButtonCurrent = new RadioButton();
			this.radioButtonCurrent.Name = "radioButtonCurrent";
			this.radioButtonCurrent.SetBounds(16, 44, 240, 24);
			// The two radio buttons go into panel3, which comes from the base dialog;
			// radioButtonAll starts checked, so the default is the whole document.
			this.panel3.Controls.Add(this.radioButtonAll);
			this.panel3.Controls.Add(this.radioButtonCurrent);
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
			// The title and label read Document and CurrentPageNo here, so both must be set before
			// the form loads; for example, page 3 gives the label 表示中の頁（3 頁）.
			this.Text = "印刷 - " + ((PrintDocument)Document).DocumentName;
			radioButtonCurrent.Text = string.Format("表示中の頁（{0} 頁）", CurrentPageNo);
		}

		/// <summary>
		/// プレビュー中の文書（すべての頁か表示中の頁）を選んだプリンタで印刷する
		/// </summary>
		/// <returns>0 印刷した、-1 中止・エラー</returns>
		protected override int OnPrintOut()
		{
			Printer.PrinterSettings.PrintRange = radioButtonCurrent.Checked ? PrintRange.SomePages : PrintRange.AllPages;
			// Both bounds are the shown page, so when SomePages is chosen the output is exactly
			// that one page; they are also set when AllPages is chosen.
			Printer.PrinterSettings.FromPage = CurrentPageNo;
			Printer.PrinterSettings.ToPage = CurrentPageNo;
			Document.PrinterSettings = Printer.PrinterSettings;
			Document.PrintableRect = Printer.PrintableRect;
			// Paper mode is set only around Print, and Preview is restored right after, so the
			// same document goes on serving the preview.
			Document.PrintMode = PrintMode.PrintToPaper;
			Document.Print();
			Document.PrintMode = PrintMode.Preview;
			// プレビューに戻す設定は全頁
			Printer.PrinterSettings.PrintRange = PrintRange.AllPages;
			// IsAbort is read after printing; when it is set, -1 is returned and DialogResult is
			// not set to OK.
			if (Document.IsAbort)
			{
				return -1;
			}
			this.DialogResult = DialogResult.OK;
			return 0;
		}
	}
}
