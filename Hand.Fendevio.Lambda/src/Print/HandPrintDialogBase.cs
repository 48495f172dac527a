/*
 * Base dialog for picking reports and printer settings. On load it lists installed printers and
 * selects the PrinterManager's printer. It then loads the saved millimetre offset and fills the
 * paper list for that printer. Print and test print both copy copies, offset and paper size into
 * the PrinterManager through ApplySettings first. Print then asks MessageShowCautionPrint, calls
 * OnPrintOut and acts on its return code. Derived classes place report grids in panel3 and
 * override the virtual hooks, and the selection buttons search panel3 for HandDataGridView grids
 * and tick their usable checkbox cells.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using Hand.Fendevio.FendevioCommon2;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;

namespace Hand.Fendevio.Lambda.Print
{
	/// <summary>
	/// 印刷ダイアログの基本クラス
	/// タブ「印刷」（帳票の選択は派生クラスが panel3 に置く、プリンタ・部数・印字位置調整）、
	/// 「ヘッダー・フッター」、「用紙」、「印字位置」を持つ。印刷ボタンで MessageShowCautionPrint、
	/// OnPrintOut の順に呼ぶ。
	/// </summary>
	public class HandPrintDialogBase : FormDialogBase
	{
		#region フィールド
		private PrintMode _printMode = PrintMode.PrintToPaper;
		private DataManager _dataManager;
		private MessageManager _messageMan;
		private PrinterManager _printer = new PrinterManager();
		private string _printDataDll = string.Empty;

		/// <summary>メイン画面</summary>
		protected FormMainBase formMainBase;

		/// <summary>タブ（印刷・ヘッダー・フッター・用紙・印字位置）</summary>
		protected UltraTabControl tabPrint;
		/// <summary>印刷タブ</summary>
		protected UltraTabPageControl tabPagePrint;
		private UltraTabPageControl tabPageHeaderFooter;
		private UltraTabPageControl tabPagePaper;
		private UltraTabPageControl tabPageAdjust;
		/// <summary>ヘッダー・フッター設定</summary>
		protected HandHeaderFooter HeaderFooter;
		/// <summary>印刷タブの下部（プリンタ・部数）</summary>
		protected Panel panel2;
		/// <summary>印刷タブの帳票選択欄</summary>
		protected Panel panel3;
		/// <summary>プリンタ選択欄</summary>
		protected Panel panelPrinter;
		/// <summary>部数</summary>
		protected UltraGroupBox groupBoxCopies;
		/// <summary>プリンタ</summary>
		protected ComboBox comboBoxPrinters;
		/// <summary>印字位置調整</summary>
		protected UltraButton buttonAdjust;
		/// <summary>印刷</summary>
		protected UltraButton buttonPrintOut;
		/// <summary>閉じる</summary>
		protected UltraButton buttonClose;
		/// <summary>全選択</summary>
		protected UltraButton buttonAllSelect;
		/// <summary>ヘルプ</summary>
		protected UltraButton buttonHelp;
		/// <summary>控用選択</summary>
		protected UltraButton buttonHikaeSelect;
		/// <summary>提出用選択</summary>
		protected UltraButton buttonTeishutsuSelect;
		private Panel panelButtons;
		private Label labelPrinter;
		private NumericUpDown numericCopies;
		private CheckBox checkBoxCheckOff;
		private ComboBox comboBoxPaper;
		private NumericUpDown numericAdjustX;
		private NumericUpDown numericAdjustY;
		private UltraButton buttonTestPrint;
		#endregion

		#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public HandPrintDialogBase()
		{
			InitializeComponent();
		}
		#endregion

		#region プロパティ
		/// <summary>印刷モード</summary>
		public PrintMode PrintMode
		{
			get { return _printMode; }
			set { _printMode = value; }
		}

		/// <summary>データマネージャ</summary>
		public DataManager DataManager
		{
			get { return _dataManager; }
			set { _dataManager = value; }
		}

		/// <summary>メイン画面</summary>
		public FormMainBase FormMainBase
		{
			set { formMainBase = value; }
		}

		/// <summary>メッセージマネージャ（設定がなければデータマネージャのもの）</summary>
		public MessageManager MessageMan
		{
			// Uses the manager set here when there is one, otherwise the data manager's, and
			// returns null when neither is set.
			get { return _messageMan != null || _dataManager == null ? _messageMan : _dataManager.MessageMan; }
			set { _messageMan = value; }
		}

		/// <summary>プリンタ</summary>
		public PrinterManager Printer
		{
			get { return _printer; }
		}

		/// <summary>印刷データ DLL 名</summary>
		public string PRINTDATADLL
		{
			get { return _printDataDll; }
			set { _printDataDll = value; }
		}

		/// <summary>印刷後に選択を外す</summary>
		public bool IsCheckOff
		{
			get { return checkBoxCheckOff.Checked; }
		}
		#endregion

		#region メソッド
		/// <summary>
		/// ツールチップを使うか
		/// </summary>
		public void SetTooltipEnable(bool enable_)
		{
			this.ultraToolTipManagerBase.Enabled = enable_;
		}
		#endregion

		#region 仮想メソッド
		/// <summary>
		/// 印刷前の確認。false で印刷しない
		/// </summary>
		protected virtual bool MessageShowCautionPrint()
		{
			return true;
		}

		/// <summary>
		/// 印刷する
		/// </summary>
		/// <returns>0 正常、-1 エラー・中止（ダイアログを閉じる）、-2 印刷する帳票がない</returns>
		protected virtual int OnPrintOut()
		{
			return 0;
		}

		/// <summary>
		/// 印字位置調整用のテスト印刷のドキュメント
		/// </summary>
		protected virtual PrintDocument OnGetTestDocument()
		{
			return null;
		}

		/// <summary>
		/// 印字設定を保存する
		/// </summary>
		protected virtual void SaveInjiSettei()
		{
		}

		/// <summary>
		/// プリンタを選んだときの用紙
		/// </summary>
		/// <param name="paperSize_">プリンタの既定の用紙</param>
		/// <param name="printer_">プリンタ</param>
		protected virtual PaperSize GetPrinterPaperSize(PaperSize paperSize_, PrinterManager printer_)
		{
			return paperSize_;
		}
		#endregion

		#region イベント
		private void HandPrintDialogBase_Load(object sender, EventArgs e)
		{
			foreach (string name in PrinterSettings.InstalledPrinters)
			{
				comboBoxPrinters.Items.Add(name);
			}
			// The selection changes only when the name is in the list; the change handler then
			// sees the same name and does nothing.
			comboBoxPrinters.SelectedItem = _printer.PrinterName;
			PointF adjust = ConfigManager.GetInstance().Setting.PageLocationAddr;
			numericAdjustX.Value = (decimal)adjust.X;
			numericAdjustY.Value = (decimal)adjust.Y;
			// Called directly because the change handler skips when the chosen name equals
			// PrinterName.
			SetPrinter();
		}

		private void comboBoxPrinters_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Choosing the printer already in use does not rebuild the paper list.
			if (comboBoxPrinters.SelectedItem != null && (string)comboBoxPrinters.SelectedItem != _printer.PrinterName)
			{
				_printer.PrinterName = (string)comboBoxPrinters.SelectedItem;
				SetPrinter();
			}
		}

		/// <summary>
		/// 選んだプリンタの用紙を並べ、既定の用紙を選ぶ
		/// </summary>
		private void SetPrinter()
		{
			comboBoxPaper.Items.Clear();
			// For a printer that is not installed, the paper list stays empty and the paper size
			// is left unchanged.
			if (!_printer.IsValid(_printer.PrinterName))
			{
				return;
			}
			// Derived classes may pick a different starting paper; an entry must match on both
			// Kind and PaperName, and the last match wins.
			PaperSize paper = GetPrinterPaperSize(_printer.PrinterSettings.DefaultPageSettings.PaperSize, _printer);
			foreach (PaperSize ps in _printer.PrinterSettings.PaperSizes)
			{
				comboBoxPaper.Items.Add(ps);
				if (ps.Kind == paper.Kind && ps.PaperName == paper.PaperName)
				{
					// Selecting fires comboBoxPaper_SelectedIndexChanged, which writes this size
					// back into DefaultPageSettings.
					comboBoxPaper.SelectedItem = ps;
				}
			}
			comboBoxPaper.DisplayMember = "PaperName";
		}

		private void comboBoxPaper_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (comboBoxPaper.SelectedItem != null)
			{
				_printer.PrinterSettings.DefaultPageSettings.PaperSize = (PaperSize)comboBoxPaper.SelectedItem;
			}
		}

		/// <summary>
		/// 部数・印字位置をプリンタの設定に入れる
		/// </summary>
		private void ApplySettings()
		{
			// The copies box allows 1 to 99, which fits in a short.
			_printer.PrinterSettings.Copies = (short)numericCopies.Value;
			PointF adjust = new PointF((float)numericAdjustX.Value, (float)numericAdjustY.Value);
			// The offset is stored in the shared settings here, so it is kept even if printing is
			// later declined.
			ConfigManager.GetInstance().Setting.PageLocationAddr = adjust;
			PaperSize ps = _printer.PrinterSettings.DefaultPageSettings.PaperSize;
			// PaperSize is in hundredths of an inch, and ×0.254 gives millimetres; e.g. 827 by
			// 1169 becomes 210.058 by 296.926 mm.
			_printer.PrintableRect = new RectangleF(adjust.X, adjust.Y, ps.Width * 0.254f, ps.Height * 0.254f);
		}

		private void buttonPrintOut_Click(object sender, EventArgs e)
		{
			ApplySettings();
			// Settings are applied before the confirmation, so they are updated even when the user
			// declines.
			if (!MessageShowCautionPrint())
			{
				return;
			}
			// The finally block restores the cursor even when OnPrintOut throws.
			this.Cursor = Cursors.WaitCursor;
			int ret;
			try
			{
				ret = OnPrintOut();
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
			// A return of 0 or any other value leaves the dialog open without a message.
			switch (ret)
			{
				case -1:
					this.Close();
					break;
				case -2:
					MessageBox.Show(this, "印刷する帳票を選択してください。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
					break;
			}
		}

		private void buttonAdjust_Click(object sender, EventArgs e)
		{
			tabPrint.SelectedTab = tabPageAdjust.Tab;
		}

		private void buttonTestPrint_Click(object sender, EventArgs e)
		{
			ApplySettings();
			PrintDocument d = OnGetTestDocument();
			if (d == null)
			{
				return;
			}
			// The using block disposes the document after printing, whether it succeeded or not.
			using (d)
			{
				HandDocument hd = d as HandDocument;
				if (hd != null)
				{
					// HandDocument.Print hides the base method with new, so it is reached only
					// through a HandDocument reference; that call resets the controller and
					// reports errors itself.
					hd.Print();
				}
				else
				{
					d.Print();
				}
			}
		}

		private void buttonAllSelect_Click(object sender, EventArgs e)
		{
			SelectCells(null);
		}

		private void buttonHikaeSelect_Click(object sender, EventArgs e)
		{
			SelectCells("控");
		}

		private void buttonTeishutsuSelect_Click(object sender, EventArgs e)
		{
			SelectCells("提出");
		}

		/// <summary>
		/// 表示中の帳票一覧で、使用できるチェックを入れる
		/// </summary>
		/// <param name="header_">列見出しに含む文字（null はすべての列）</param>
		private void SelectCells(string header_)
		{
			// The recursive walk finds grids however deeply derived classes nest them inside
			// panel3.
			foreach (Control c in AllControls(panel3))
			{
				HandDataGridView grid = c as HandDataGridView;
				if (grid == null || !grid.Visible)
				{
					continue;
				}
				foreach (DataGridViewRow row in grid.Rows)
				{
					if (!row.Visible)
					{
						continue;
					}
					foreach (DataGridViewCell cell in row.Cells)
					{
						DataGridViewDisableCheckBoxCell check = cell as DataGridViewDisableCheckBoxCell;
						// Only enabled, visible cells in visible columns are ticked, and header_
						// must appear anywhere in the column header; e.g. "控" matches a header
						// "控用".
						if (check != null && check.EnabledCell && check.VisibleCell && cell.OwningColumn.Visible
							&& (header_ == null || cell.OwningColumn.HeaderText.IndexOf(header_) != -1))
						{
							cell.Value = true;
						}
					}
				}
			}
		}

		/// <summary>
		/// Depth-first, yielding each control before its children.
		/// </summary>
		private static System.Collections.Generic.IEnumerable<Control> AllControls(Control parent_)
		{
			foreach (Control c in parent_.Controls)
			{
				yield return c;
				foreach (Control child in AllControls(c))
				{
					yield return child;
				}
			}
		}

		private void buttonClose_Click(object sender, EventArgs e)
		{
			// Only this button calls SaveInjiSettei; closing after OnPrintOut returns -1 does not.
			SaveInjiSettei();
			this.Close();
		}
		#endregion

		#region デザイナ
		/// <summary>
		/// The offset boxes allow -20 to 20 mm in 0.5 steps, and ApplySettings stores these values
		/// as the millimetre shift.
		/// </summary>
		private void InitializeComponent()
		{
			this.tabPrint = new UltraTabControl();
			this.tabPagePrint = new UltraTabPageControl();
			this.tabPageHeaderFooter = new UltraTabPageControl();
			this.tabPagePaper = new UltraTabPageControl();
			this.tabPageAdjust = new UltraTabPageControl();
			this.HeaderFooter = new HandHeaderFooter();
			this.panel2 = new Panel();
			this.panel3 = new Panel();
			this.panelPrinter = new Panel();
			this.groupBoxCopies = new UltraGroupBox();
			this.comboBoxPrinters = new ComboBox();
			this.labelPrinter = new Label();
			this.numericCopies = new NumericUpDown();
			this.checkBoxCheckOff = new CheckBox();
			this.comboBoxPaper = new ComboBox();
			this.numericAdjustX = new NumericUpDown();
			this.numericAdjustY = new NumericUpDown();
			this.buttonTestPrint = new UltraButton();
			this.buttonAdjust = new UltraButton();
			this.buttonPrintOut = new UltraButton();
			this.buttonClose = new UltraButton();
			this.buttonAllSelect = new UltraButton();
			this.buttonHelp = new UltraButton();
			this.buttonHikaeSelect = new UltraButton();
			this.buttonTeishutsuSelect = new UltraButton();
			this.panelButtons = new Panel();
			((ISupportInitialize)(this.tabPrint)).BeginInit();
			((ISupportInitialize)(this.groupBoxCopies)).BeginInit();
			this.SuspendLayout();
			// 
			// panelPrinter
			// 
			this.labelPrinter.Text = "プリンタ";
			this.labelPrinter.Location = new Point(10, 10);
			this.labelPrinter.AutoSize = true;
			this.comboBoxPrinters.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxPrinters.Font = new Font("ＭＳ ゴシック", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.comboBoxPrinters.Location = new Point(10, 35);
			this.comboBoxPrinters.Size = new Size(317, 28);
			this.comboBoxPrinters.SelectedIndexChanged += new EventHandler(this.comboBoxPrinters_SelectedIndexChanged);
			this.panelPrinter.Controls.Add(this.labelPrinter);
			this.panelPrinter.Controls.Add(this.comboBoxPrinters);
			this.panelPrinter.Location = new Point(0, 0);
			this.panelPrinter.Size = new Size(449, 74);
			// 
			// groupBoxCopies
			// 
			this.numericCopies.Minimum = 1;
			this.numericCopies.Maximum = 99;
			this.numericCopies.Value = 1;
			this.numericCopies.Location = new Point(10, 30);
			this.numericCopies.Size = new Size(80, 25);
			this.groupBoxCopies.Text = "部数";
			this.groupBoxCopies.Controls.Add(this.numericCopies);
			this.groupBoxCopies.Location = new Point(455, 0);
			this.groupBoxCopies.Size = new Size(150, 74);
			// 
			// panel2
			// 
			this.buttonAdjust.Text = "印字位置調整";
			this.buttonAdjust.Location = new Point(10, 85);
			this.buttonAdjust.Size = new Size(316, 30);
			this.buttonAdjust.Click += new EventHandler(this.buttonAdjust_Click);
			this.checkBoxCheckOff.Text = "印刷後に選択を外す";
			this.checkBoxCheckOff.Location = new Point(10, 125);
			this.checkBoxCheckOff.AutoSize = true;
			this.panel2.Controls.Add(this.panelPrinter);
			this.panel2.Controls.Add(this.groupBoxCopies);
			this.panel2.Controls.Add(this.buttonAdjust);
			this.panel2.Controls.Add(this.checkBoxCheckOff);
			this.panel2.Dock = DockStyle.Bottom;
			this.panel2.Size = new Size(608, 160);
			// 
			// panel3
			// 
			this.panel3.Dock = DockStyle.Fill;
			// 
			// tabPagePrint
			// 
			this.tabPagePrint.Controls.Add(this.panel3);
			this.tabPagePrint.Controls.Add(this.panel2);
			// 
			// tabPageHeaderFooter
			// 
			this.HeaderFooter.Dock = DockStyle.Fill;
			this.tabPageHeaderFooter.Controls.Add(this.HeaderFooter);
			// 
			// tabPagePaper
			// 
			this.comboBoxPaper.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxPaper.Font = new Font("ＭＳ ゴシック", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.comboBoxPaper.Location = new Point(10, 20);
			this.comboBoxPaper.Size = new Size(317, 28);
			this.comboBoxPaper.SelectedIndexChanged += new EventHandler(this.comboBoxPaper_SelectedIndexChanged);
			this.tabPagePaper.Controls.Add(this.comboBoxPaper);
			// 
			// tabPageAdjust（ミリ単位のずらし）
			// 
			Label labelX = new Label();
			labelX.Text = "横（右へ mm）";
			labelX.Location = new Point(10, 22);
			labelX.AutoSize = true;
			Label labelY = new Label();
			labelY.Text = "縦（下へ mm）";
			labelY.Location = new Point(10, 62);
			labelY.AutoSize = true;
			this.numericAdjustX.DecimalPlaces = 1;
			this.numericAdjustX.Increment = 0.5m;
			this.numericAdjustX.Minimum = -20;
			this.numericAdjustX.Maximum = 20;
			this.numericAdjustX.Location = new Point(140, 20);
			this.numericAdjustY.DecimalPlaces = 1;
			this.numericAdjustY.Increment = 0.5m;
			this.numericAdjustY.Minimum = -20;
			this.numericAdjustY.Maximum = 20;
			this.numericAdjustY.Location = new Point(140, 60);
			this.buttonTestPrint.Text = "テスト印刷";
			this.buttonTestPrint.Location = new Point(10, 100);
			this.buttonTestPrint.Size = new Size(150, 30);
			this.buttonTestPrint.Click += new EventHandler(this.buttonTestPrint_Click);
			this.tabPageAdjust.Controls.Add(labelX);
			this.tabPageAdjust.Controls.Add(this.numericAdjustX);
			this.tabPageAdjust.Controls.Add(labelY);
			this.tabPageAdjust.Controls.Add(this.numericAdjustY);
			this.tabPageAdjust.Controls.Add(this.buttonTestPrint);
			// 
			// tabPrint
			// 
			this.tabPrint.Controls.Add(this.tabPagePrint);
			this.tabPrint.Controls.Add(this.tabPageHeaderFooter);
			this.tabPrint.Controls.Add(this.tabPagePaper);
			this.tabPrint.Controls.Add(this.tabPageAdjust);
			UltraTab tab0 = new UltraTab();
			tab0.TabPage = this.tabPagePrint;
			tab0.Text = "印刷";
			UltraTab tab1 = new UltraTab();
			tab1.TabPage = this.tabPageHeaderFooter;
			tab1.Text = "ヘッダー・フッター";
			UltraTab tab2 = new UltraTab();
			tab2.TabPage = this.tabPagePaper;
			tab2.Text = "用紙";
			UltraTab tab3 = new UltraTab();
			tab3.TabPage = this.tabPageAdjust;
			tab3.Text = "印字位置";
			this.tabPrint.Tabs.AddRange(new UltraTab[] { tab0, tab1, tab2, tab3 });
			this.tabPrint.Dock = DockStyle.Fill;
			// 
			// panelButtons
			// 
			this.buttonHikaeSelect.Text = "控用選択";
			this.buttonHikaeSelect.Location = new Point(185, 11);
			this.buttonHikaeSelect.Size = new Size(105, 30);
			this.buttonHikaeSelect.Click += new EventHandler(this.buttonHikaeSelect_Click);
			this.buttonTeishutsuSelect.Text = "提出用選択";
			this.buttonTeishutsuSelect.Location = new Point(300, 11);
			this.buttonTeishutsuSelect.Size = new Size(105, 30);
			this.buttonTeishutsuSelect.Click += new EventHandler(this.buttonTeishutsuSelect_Click);
			this.buttonAllSelect.Text = "全選択";
			this.buttonAllSelect.Location = new Point(415, 11);
			this.buttonAllSelect.Size = new Size(105, 30);
			this.buttonAllSelect.Click += new EventHandler(this.buttonAllSelect_Click);
			this.buttonPrintOut.Text = "印刷(&P)";
			this.buttonPrintOut.Location = new Point(530, 11);
			this.buttonPrintOut.Size = new Size(105, 30);
			this.buttonPrintOut.Click += new EventHandler(this.buttonPrintOut_Click);
			this.buttonClose.Text = "閉じる";
			this.buttonClose.Location = new Point(645, 11);
			this.buttonClose.Size = new Size(105, 30);
			this.buttonClose.Click += new EventHandler(this.buttonClose_Click);
			this.buttonHelp.Text = "?";
			this.buttonHelp.Location = new Point(10, 11);
			this.buttonHelp.Size = new Size(30, 30);
			this.panelButtons.Controls.Add(this.buttonHelp);
			this.panelButtons.Controls.Add(this.buttonHikaeSelect);
			this.panelButtons.Controls.Add(this.buttonTeishutsuSelect);
			this.panelButtons.Controls.Add(this.buttonAllSelect);
			this.panelButtons.Controls.Add(this.buttonPrintOut);
			this.panelButtons.Controls.Add(this.buttonClose);
			this.panelButtons.Dock = DockStyle.Bottom;
			this.panelButtons.Size = new Size(784, 50);
			// 
			// HandPrintDialogBase
			// 
			this.ClientSize = new Size(784, 512);
			this.Controls.Add(this.tabPrint);
			this.Controls.Add(this.panelButtons);
			this.KeyPreview = true;
			this.Text = "印刷";
			this.Load += new EventHandler(this.HandPrintDialogBase_Load);
			((ISupportInitialize)(this.groupBoxCopies)).EndInit();
			((ISupportInitialize)(this.tabPrint)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
