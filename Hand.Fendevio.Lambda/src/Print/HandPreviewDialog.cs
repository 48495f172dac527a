/*
 * A preview window that holds a print preview control and a tool strip. Setting Document hands the
 * same HandDocument to the preview control. The page buttons move the control's zero-based
 * StartPage, and the label shows it one-based. The zoom buttons turn automatic zoom off and
 * multiply or divide the current factor by 1.25. The print and two option buttons are exposed to
 * subclasses, and this class attaches no click handlers to them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Hand.Fendevio.FendevioCommon2;
using Infragistics.Win.Printing;

namespace Hand.Fendevio.Lambda.Print
{
	/// <summary>
	/// 印刷プレビューダイアログ
	/// ツールバー（印刷・オプション２つ・前頁・次頁・拡大・縮小・閉じる）とプレビュー画面を持つ。
	/// </summary>
	public class HandPreviewDialog : Form
	{
		#region フィールド
		private string _id = string.Empty;
		private HandDocument _document;
		private MessageManager _messageMan;
		private PrinterManager _printer = new PrinterManager();

		/// <summary>メイン画面</summary>
		protected FormMainBase formMainBase;

		/// <summary>プレビュー</summary>
		protected UltraPrintPreviewControl PreviewControl;
		/// <summary>印刷</summary>
		protected ToolStripButton ButtonPrintOut;
		/// <summary>オプション１</summary>
		protected ToolStripButton ButtonPrintOption1;
		/// <summary>オプション２</summary>
		protected ToolStripButton ButtonPrintOption2;
		private ToolStrip toolStrip;
		private ToolStripButton buttonPrev;
		private ToolStripButton buttonNext;
		private ToolStripLabel labelPage;
		private ToolStripButton buttonZoomIn;
		private ToolStripButton buttonZoomOut;
		private ToolStripButton buttonClose;
		#endregion

		#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public HandPreviewDialog()
		{
			InitializeComponent();
		}
		#endregion

		#region プロパティ
		/// <summary>帳票 ID</summary>
		public string ID
		{
			get { return _id; }
			set { _id = value; }
		}

		/// <summary>プレビューするドキュメント</summary>
		public HandDocument Document
		{
			get { return _document; }
			set
			{
				_document = value;
				// The preview control renders this document, so its OnBeginPrint sees a preview
				// controller and draws in preview mode.
				PreviewControl.Document = value;
			}
		}

		/// <summary>メッセージマネージャ</summary>
		public MessageManager MessageMan
		{
			get { return _messageMan; }
			set { _messageMan = value; }
		}

		/// <summary>メイン画面</summary>
		public FormMainBase FormMainBase
		{
			set { formMainBase = value; }
		}

		/// <summary>表示中の頁（1 から）</summary>
		public int CurrentPageNo
		{
			// StartPage counts from 0; e.g. 0 displays as page 1.
			get { return PreviewControl.StartPage + 1; }
		}

		/// <summary>プリンタ</summary>
		public PrinterManager Printer
		{
			get { return _printer; }
			set { _printer = value; }
		}
		#endregion

		#region イベント
		private void buttonPrev_Click(object sender, EventArgs e)
		{
			// Kept at 0 or above, so pressing previous on the first page only refreshes the label.
			if (PreviewControl.StartPage > 0)
			{
				PreviewControl.StartPage--;
			}
			// The label is refreshed here as well as from StartPageChanged.
			ShowPage();
		}

		private void buttonNext_Click(object sender, EventArgs e)
		{
			PreviewControl.StartPage++;
			ShowPage();
		}

		private void buttonZoomIn_Click(object sender, EventArgs e)
		{
			PreviewControl.Zoom = CurrentZoom() * 1.25;
		}

		private void buttonZoomOut_Click(object sender, EventArgs e)
		{
			PreviewControl.Zoom = CurrentZoom() / 1.25;
		}

		/// <summary>
		/// 今の倍率。自動倍率の間 Zoom が 0 のまま（Mono）のときは等倍とする
		/// </summary>
		private double CurrentZoom()
		{
			// Each zoom step turns automatic zoom off; e.g. two zoom-in clicks from 1.0 give 1.25
			// and then 1.5625.
			PreviewControl.AutoZoom = false;
			return PreviewControl.Zoom > 0 ? PreviewControl.Zoom : 1.0;
		}

		private void buttonClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void PreviewControl_StartPageChanged(object sender, EventArgs e)
		{
			ShowPage();
		}

		private void ShowPage()
		{
			labelPage.Text = string.Format("{0} 頁", CurrentPageNo);
		}
		#endregion

		#region デザイナ
		private void InitializeComponent()
		{
			this.PreviewControl = new UltraPrintPreviewControl();
			this.toolStrip = new ToolStrip();
			this.ButtonPrintOut = new ToolStripButton();
			this.ButtonPrintOption1 = new ToolStripButton();
			this.ButtonPrintOption2 = new ToolStripButton();
			this.buttonPrev = new ToolStripButton();
			this.buttonNext = new ToolStripButton();
			this.labelPage = new ToolStripLabel();
			this.buttonZoomIn = new ToolStripButton();
			this.buttonZoomOut = new ToolStripButton();
			this.buttonClose = new ToolStripButton();
			((ISupportInitialize)(this.PreviewControl)).BeginInit();
			this.SuspendLayout();
			// 
			// toolStrip
			// 
			this.ButtonPrintOut.Text = "印刷(&P)";
			this.ButtonPrintOut.ToolTipText = "印刷します";
			this.ButtonPrintOption1.Visible = false;
			this.ButtonPrintOption2.Visible = false;
			this.buttonPrev.Text = "前頁";
			this.buttonPrev.Click += new EventHandler(this.buttonPrev_Click);
			this.buttonNext.Text = "次頁";
			this.buttonNext.Click += new EventHandler(this.buttonNext_Click);
			this.labelPage.Text = "1 頁";
			this.buttonZoomIn.Text = "拡大";
			this.buttonZoomIn.Click += new EventHandler(this.buttonZoomIn_Click);
			this.buttonZoomOut.Text = "縮小";
			this.buttonZoomOut.Click += new EventHandler(this.buttonZoomOut_Click);
			this.buttonClose.Text = "閉じる(&C)";
			this.buttonClose.Click += new EventHandler(this.buttonClose_Click);
			this.toolStrip.Items.AddRange(new ToolStripItem[] {
				this.ButtonPrintOut, this.ButtonPrintOption1, this.ButtonPrintOption2, new ToolStripSeparator(),
				this.buttonPrev, this.labelPage, this.buttonNext, new ToolStripSeparator(),
				this.buttonZoomIn, this.buttonZoomOut, new ToolStripSeparator(), this.buttonClose });
			// 
			// PreviewControl
			// 
			this.PreviewControl.Dock = DockStyle.Fill;
			this.PreviewControl.AutoZoom = true;
			this.PreviewControl.StartPageChanged += new EventHandler(this.PreviewControl_StartPageChanged);
			// 
			// HandPreviewDialog
			// 
			this.ClientSize = new Size(764, 543);
			this.Controls.Add(this.PreviewControl);
			this.Controls.Add(this.toolStrip);
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "印刷プレビュー";
			((ISupportInitialize)(this.PreviewControl)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
