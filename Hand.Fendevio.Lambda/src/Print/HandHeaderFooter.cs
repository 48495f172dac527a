/*
 * A control with header and footer text boxes, each with five buttons that insert a token at the
 * caret. The text is kept in static fields that update on every change. A new instance therefore
 * starts with the last text entered, and printing code reads HeaderText and FooterText without
 * holding the control. At print time Expand swaps the tokens for the current time, date, a name,
 * the fiscal year and a page counter.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda.Print
{
	/// <summary>
	/// ヘッダー・フッター設定
	/// ボタンで時刻・日付・名称・年度・頁数の記号を文字に差し込む。設定した文字は、設計書の
	/// ヘッダー・フッター欄を描画クラスが自分で決めないとき（DrawHeader/DrawFooter が false）に印字する。
	/// </summary>
	public class HandHeaderFooter : UserControl
	{
		#region 定数
		private const string TokenTime = "&T";
		private const string TokenDate = "&D";
		private const string TokenName = "&N";
		private const string TokenNendo = "&Y";
		private const string TokenKubun = "&K";
		#endregion

		#region フィールド
		/// <summary>
		/// Static, so every instance in the process shares one header and one footer text.
		/// </summary>
		private static string _headerText = string.Empty;
		private static string _footerText = string.Empty;

		private Label labelHeader;
		private Label labelFooter;
		private TextBox textBoxHeader;
		private TextBox textBoxFooter;
		/// <summary>ヘッダーに時刻</summary>
		public Button buttonTime1;
		/// <summary>ヘッダーに日付</summary>
		public Button buttonDate1;
		/// <summary>ヘッダーに名称</summary>
		public Button buttonName1;
		/// <summary>ヘッダーに年度</summary>
		public Button buttonNendo1;
		/// <summary>ヘッダーに頁数（区分の欄）</summary>
		public Button buttonKubun1;
		/// <summary>フッターに時刻</summary>
		public Button buttonTime2;
		/// <summary>フッターに日付</summary>
		public Button buttonDate2;
		/// <summary>フッターに名称</summary>
		public Button buttonName2;
		/// <summary>フッターに年度</summary>
		public Button buttonNendo2;
		/// <summary>フッターに頁数（区分の欄）</summary>
		public Button buttonKubun2;
		#endregion

		#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public HandHeaderFooter()
		{
			this.BackColor = Color.White;
			this.labelHeader = new Label();
			this.labelHeader.Text = "ヘッダー";
			this.labelHeader.Location = new Point(10, 10);
			this.labelHeader.AutoSize = true;
			this.textBoxHeader = new TextBox();
			this.textBoxHeader.Location = new Point(10, 35);
			this.textBoxHeader.Size = new Size(580, 25);
			this.textBoxHeader.Text = _headerText;
			// Written back on every keystroke, so the static text never lags behind the box.
			this.textBoxHeader.TextChanged += delegate { _headerText = this.textBoxHeader.Text; };
			this.labelFooter = new Label();
			this.labelFooter.Text = "フッター";
			this.labelFooter.Location = new Point(10, 120);
			this.labelFooter.AutoSize = true;
			this.textBoxFooter = new TextBox();
			this.textBoxFooter.Location = new Point(10, 145);
			this.textBoxFooter.Size = new Size(580, 25);
			this.textBoxFooter.Text = _footerText;
			this.textBoxFooter.TextChanged += delegate { _footerText = this.textBoxFooter.Text; };
			this.Controls.Add(this.labelHeader);
			this.Controls.Add(this.textBoxHeader);
			this.Controls.Add(this.labelFooter);
			this.Controls.Add(this.textBoxFooter);

			// Header buttons sit in a row at y 70 under the header box, and footer buttons at y
			// 180 under the footer box.
			this.buttonTime1 = NewButton("時刻", TokenTime, this.textBoxHeader, 0, 70);
			this.buttonDate1 = NewButton("日付", TokenDate, this.textBoxHeader, 1, 70);
			this.buttonName1 = NewButton("名称", TokenName, this.textBoxHeader, 2, 70);
			this.buttonNendo1 = NewButton("年度", TokenNendo, this.textBoxHeader, 3, 70);
			this.buttonKubun1 = NewButton("頁数", TokenKubun, this.textBoxHeader, 4, 70);
			this.buttonTime2 = NewButton("時刻", TokenTime, this.textBoxFooter, 0, 180);
			this.buttonDate2 = NewButton("日付", TokenDate, this.textBoxFooter, 1, 180);
			this.buttonName2 = NewButton("名称", TokenName, this.textBoxFooter, 2, 180);
			this.buttonNendo2 = NewButton("年度", TokenNendo, this.textBoxFooter, 3, 180);
			this.buttonKubun2 = NewButton("頁数", TokenKubun, this.textBoxFooter, 4, 180);
		}

		private Button NewButton(string text_, string token_, TextBox target_, int column_, int y_)
		{
			Button b = new Button();
			b.Text = text_;
			b.Size = new Size(90, 30);
			// Columns are 100 px apart; e.g. column 3 gives x 310.
			b.Location = new Point(10 + column_ * 100, y_);
			b.Click += delegate
			{
				// SelectedText replaces any selected text with the token, or inserts it at the
				// caret when nothing is selected; Focus gives the caret back to the box.
				target_.SelectedText = token_;
				target_.Focus();
			};
			this.Controls.Add(b);
			return b;
		}
		#endregion

		#region 印字文字
		/// <summary>ヘッダーの文字</summary>
		internal static string HeaderText
		{
			get { return _headerText; }
		}

		/// <summary>フッターの文字</summary>
		internal static string FooterText
		{
			get { return _footerText; }
		}

		/// <summary>
		/// 記号を置き換える（&amp;T 時刻、&amp;D 日付、&amp;N 文書名、&amp;Y 年度、&amp;K 頁）
		/// </summary>
		internal static string Expand(string text_, string name_, int pageNo_, int maxPageNo_)
		{
			DateTime now = DateTime.Now;
			// The fiscal year starts in April: month 3 of year Y gives Y-1, and month 4 gives Y.
			int nendo = now.Month >= 4 ? now.Year : now.Year - 1;
			// Each Replace works on the previous result; e.g. "p.&K" with page 2 of 5 becomes
			// "p.2/5", and "&Y" becomes the year followed by 年度.
			return text_.Replace(TokenTime, now.ToString("HH:mm"))
				.Replace(TokenDate, now.ToString("yyyy/MM/dd"))
				.Replace(TokenName, name_)
				.Replace(TokenNendo, nendo.ToString() + "年度")
				.Replace(TokenKubun, string.Format("{0}/{1}", pageNo_, maxPageNo_));
		}
		#endregion
	}
}
