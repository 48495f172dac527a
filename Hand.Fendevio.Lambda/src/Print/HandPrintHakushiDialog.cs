/*
 * Builds tabbed lists of printable forms from the FORMINFO catalogue and prints the forms whose
 * rows the user checks. SetHandGridView fills one of the five grids with the FORM entries of one
 * category. Subclasses narrow the list and supply the print classes through the virtual IsID,
 * IsRange and LoadPrintClass. A row's range button raises onRangeButtonClick, and the selections
 * kept per form ID in RangeItems decide whether a checked row counts. MessageShowCautionPrint
 * walks the checked rows first to show cautions, and OnPrintOut then collects every checked form's
 * draw classes into one HandDocument and prints them as a single job.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using Hand.Fendevio.Lambda.MyNumberAPI;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;

namespace Hand.Fendevio.Lambda.Print
{
	/// <summary>
	/// 範囲指定ボタンが押されたとき
	/// </summary>
	/// <param name="id_">帳票 ID</param>
	/// <param name="title_">表題（番号と帳票名）</param>
	public delegate void RangeButtonClick(string id_, string title_);

	/// <summary>
	/// 白紙印刷ダイアログの基本クラス
	/// 帳票目録（FORMINFO）の区分ごとに帳票一覧のグリッドを作り、チェックした帳票を印刷する。
	/// 列：0 番号、1 区分、2 帳票名、3 印刷、4 提出用、5 [コントロール用]、6 控用、7 範囲、8 ID（最後）
	/// </summary>
	public class HandPrintHakushiDialog : HandPrintDialogBase
	{
		#region 定数
		/// <summary>
		/// Column indexes must match the column order built in NewGrid. The ID column has no
		/// constant: code always reads it as the last cell of the row.
		/// </summary>
		private const int CELL_NUMBER = 0;
		private const int CELL_KUBUN = 1;
		private const int CELL_TITLE = 2;
		private const int CELL_PRINT = 3;
		private const int CELL_TEISHUTSU = 4;
		private const int CELL_CONTROL = 5;
		private const int CELL_HIKAE = 6;
		private const int CELL_RANGE = 7;
		#endregion

		#region フィールド
		/// <summary>範囲指定ボタンのイベント</summary>
		public RangeButtonClick onRangeButtonClick;

		/// <summary>帳票 ID → 範囲指定のテーブル名</summary>
		protected Hashtable DBTableName = new Hashtable();
		/// <summary>帳票 ID → 範囲指定（bool[] など）</summary>
		protected Hashtable RangeItems = new Hashtable();

		/// <summary>帳票一覧のタブ</summary>
		protected UltraTabControl tabPrintList;
		/// <summary>帳票一覧のページ</summary>
		protected UltraTabPageControl tabPage1;
		/// <summary>帳票一覧のページ</summary>
		protected UltraTabPageControl tabPage2;
		/// <summary>帳票一覧のページ</summary>
		protected UltraTabPageControl tabPage3;
		/// <summary>帳票一覧のページ</summary>
		protected UltraTabPageControl tabPage4;
		/// <summary>帳票一覧のページ</summary>
		protected UltraTabPageControl tabPage5;
		/// <summary>帳票一覧のページ（予備）</summary>
		protected UltraTabPageControl tabPage6;
		/// <summary>帳票一覧のページ（予備）</summary>
		protected UltraTabPageControl tabPage7;
		/// <summary>帳票一覧</summary>
		protected HandDataGridView handDataGridView1;
		/// <summary>帳票一覧</summary>
		protected HandDataGridView handDataGridView2;
		/// <summary>帳票一覧</summary>
		protected HandDataGridView handDataGridView3;
		/// <summary>帳票一覧</summary>
		protected HandDataGridView handDataGridView4;
		/// <summary>帳票一覧</summary>
		protected HandDataGridView handDataGridView5;
		/// <summary>カラー帳票を除く欄</summary>
		protected Panel panel4;
		/// <summary>カラー帳票（５つ目の一覧）を印刷しない</summary>
		protected UltraCheckEditor checkBoxExceptColor;
		#endregion

		#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public HandPrintHakushiDialog()
		{
			InitializeComponent();
		}
		#endregion

		#region 帳票一覧
		/// <summary>
		/// 帳票目録から区分 category_ の帳票を一覧に並べる
		/// </summary>
		/// <param name="grid_">帳票一覧</param>
		/// <param name="category_">区分（基本情報、法定調書、…）</param>
		protected void SetHandGridView(HandDataGridView grid_, string category_)
		{
			// Reads the FORMINFO resource as XML text and removes line breaks before parsing.
			string xml = new DrawClass().LoadLibrary("FORMINFO", PRINTDATADLL, "XML").Replace("\r\n", "");
			// Cuts the text just after the closing root tag, so anything after it is not passed to
			// LoadXml.
			xml = xml.Substring(0, xml.IndexOf("</帳票情報>") + "</帳票情報>".Length);
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(xml);
			// Every FORM element in the catalogue is scanned, and the category filter below picks
			// out the ones for this grid.
			XmlNodeList list = doc.DocumentElement.GetElementsByTagName("FORM");

			for (int i = 0; i < list.Count; i++)
			{
				// The category is matched against the element's namespace URI, not against a child
				// value.
				if (!list[i].NamespaceURI.Equals(category_))
				{
					continue;
				}
				string id = list[i]["ID"].FirstChild.Value;
				// A subclass can drop forms here. The default keeps every form.
				if (!IsID(id, category_))
				{
					continue;
				}
				grid_.Rows.Add();
				// The row just added is always the last one, because users cannot add or sort rows
				// in these grids.
				DataGridViewRow r = grid_.Rows[grid_.Rows.Count - 1];
				if (list[i]["FormNumber"].FirstChild != null)
				{
					r.Cells[CELL_NUMBER].Value = list[i]["FormNumber"].FirstChild.Value;
					// The number column starts hidden and turns visible for the whole grid once
					// any form in it has a number. It stays visible after that.
					grid_.Columns[CELL_NUMBER].Visible = true;
				}
				r.Cells[CELL_KUBUN].Value = category_;
				r.Cells[CELL_TITLE].Value = list[i]["Title"].FirstChild == null ? string.Empty : list[i]["Title"].FirstChild.Value;
				// The Teishutsu value must read True or False (case-insensitive), or bool.Parse
				// throws. The same flag governs both the submission column and the copy column,
				// while the print column is always left available.
				bool teishutsu = bool.Parse(list[i]["Teishutsu"].FirstChild.Value);
				((DataGridViewDisableCheckBoxCell)r.Cells[CELL_TEISHUTSU]).EnabledCell = teishutsu;
				((DataGridViewDisableCheckBoxCell)r.Cells[CELL_TEISHUTSU]).VisibleCell = teishutsu;
				((DataGridViewDisableCheckBoxCell)r.Cells[CELL_HIKAE]).EnabledCell = teishutsu;
				((DataGridViewDisableCheckBoxCell)r.Cells[CELL_HIKAE]).VisibleCell = teishutsu;
				((DataGridViewDisableCheckBoxCell)r.Cells[CELL_CONTROL]).VisibleCell = false;
				// The form ID goes in the last cell, where CheckedFlags, OnPrintOut and the click
				// handler read it.
				r.Cells[r.Cells.Count - 1].Value = id;

				// Only forms that IsRange accepts get a usable range button. Subclasses register
				// those forms in DBTableName and RangeItems.
				bool range = IsRange(id);
				((DataGridViewDisableButtonCell)r.Cells[CELL_RANGE]).EnabledCell = range;
				((DataGridViewDisableButtonCell)r.Cells[CELL_RANGE]).VisibleCell = range;
			}
		}

		/// <summary>
		/// Handles clicks on range buttons only. Header clicks (row -1), other cells, disabled
		/// buttons and a missing handler are all ignored.
		/// </summary>
		private void grid_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex < 0)
			{
				return;
			}
			HandDataGridView grid = (HandDataGridView)sender;
			DataGridViewDisableButtonCell button = grid.Rows[e.RowIndex].Cells[e.ColumnIndex] as DataGridViewDisableButtonCell;
			if (button == null || !button.EnabledCell || onRangeButtonClick == null)
			{
				return;
			}
			DataGridViewRow row = grid.Rows[e.RowIndex];
			this.Cursor = Cursors.WaitCursor;
			try
			{
				// Passes the form ID and a title of the form "number title", for example "3
				// Summary". When there is no number, string.Format turns the null into an empty
				// string, giving " Summary".
				onRangeButtonClick((string)row.Cells[row.Cells.Count - 1].Value,
					string.Format("{0} {1}", row.Cells[CELL_NUMBER].Value, row.Cells[CELL_TITLE].Value));
			}
			finally
			{
				// The finally block restores the cursor even if the range handler throws.
				this.Cursor = Cursors.Default;
			}
		}
		#endregion

		#region 仮想メソッド
		/// <summary>
		/// 一覧に出す帳票か
		/// </summary>
		protected virtual bool IsID(string ID_, string form_)
		{
			return true;
		}

		/// <summary>
		/// 範囲指定のある帳票か。ある帳票は DBTableName・RangeItems に登録する
		/// </summary>
		protected virtual bool IsRange(string ID_)
		{
			return false;
		}

		/// <summary>
		/// 帳票クラスを返す
		/// </summary>
		protected virtual PrintClass LoadPrintClass(string ID_)
		{
			// OnPrintOut calls this for every checked row, so a subclass must override it for
			// every ID it lists.
			throw new NotSupportedException(ID_);
		}

		/// <summary>
		/// チェックしたセルの印字対象区分を足す（提出用・印刷 1、控用 2）
		/// </summary>
		protected virtual void HoteiPrintHantei(DataGridViewRow _row, DataGridViewCell _cell, ref int _targetflags)
		{
			// A check in the copy column adds bit 2, and a check in any other column adds bit 1.
			// Ticking both submission and copy therefore gives 3.
			_targetflags |= _cell.ColumnIndex == CELL_HIKAE ? 2 : 1;
		}

		/// <summary>
		/// 範囲指定で１件以上選ばれているか（０件の範囲は白紙１枚）
		/// </summary>
		protected virtual bool IsPrintHantei(string ID_)
		{
			bool[] items = (bool[])RangeItems[ID_];
			// An empty selection array counts as printable. A non-empty one needs at least one
			// true, so {false, false} returns false and the row is skipped.
			return items.Length == 0 || Array.IndexOf(items, true) != -1;
		}

		/// <summary>
		/// 範囲指定を帳票クラスに渡す
		/// </summary>
		protected virtual void SetSelectedItems(PrintClass Pc_, string ID_)
		{
			Pc_.SetSelectedItems((bool[])RangeItems[ID_]);
		}

		/// <summary>
		/// チェックした帳票を印刷する
		/// </summary>
		protected override int OnPrintOut()
		{
			// Return codes: -2 means no row qualified and nothing was printed, -1 means printing
			// was aborted, and 0 means success.
			int ret = -2;
			using (HandDocument hd = new HandDocument())
			{
				hd.PrintMode = this.PrintMode;
				foreach (HandDataGridView grid in Grids())
				{
					foreach (DataGridViewRow row in grid.Rows)
					{
						int flags = CheckedFlags(row);
						if (flags == 0)
						{
							continue;
						}
						string id = row.Cells[row.Cells.Count - 1].Value.ToString();
						// Whether a form has a range depends on its key being present in
						// RangeItems, not on IsRange.
						bool range = RangeItems.ContainsKey(id);
						PrintClass pc = LoadPrintClass(id);
						if (range)
						{
							SetSelectedItems(pc, id);
						}
						// Flags are set after the range selection and before DrawClasses is read.
						// All forms are added in grid order, then row order.
						pc.TargetFlags = flags;
						hd.DrawClassList.AddRange(pc.DrawClasses);
					}
				}

				if (hd.DrawClassList.Count > 0)
				{
					hd.DocumentName = this.Text;
					hd.PrinterSettings = this.Printer.PrinterSettings;
					hd.PrintableRect = this.Printer.PrintableRect;
					hd.Print();
					ret = hd.IsAbort ? -1 : 0;
					// After a successful print with IsCheckOff set, every checkbox is cleared.
					// This covers only the grids Grids() returns, so a colour grid that was
					// excluded keeps its checks.
					if (ret == 0 && IsCheckOff)
					{
						foreach (HandDataGridView grid in Grids())
						{
							foreach (DataGridViewRow row in grid.Rows)
							{
								foreach (DataGridViewCell cell in row.Cells)
								{
									if (cell is DataGridViewDisableCheckBoxCell)
									{
										cell.Value = false;
									}
								}
							}
						}
					}
				}
			}
			return ret;
		}

		/// <summary>
		/// チェックした帳票ごとに印刷前の注意（保存前のデータ・体験版・マイナンバー）を表示する
		/// </summary>
		/// <returns>印刷を続けるときは true</returns>
		protected override bool MessageShowCautionPrint()
		{
			// With no main form, or when it reports that no pre-print caution is needed, printing
			// goes ahead without any checks.
			if (this.formMainBase == null || !this.formMainBase.MessageShowCautionPrePrint())
			{
				return true;
			}
			// The shared lists are emptied so that the counts read after the loop come only from
			// this run's calls.
			this.DataManager.myHash.Clear();
			this.DataManager.ListAuthorityErr.Clear();
			this.DataManager.ListNotExistMynumber.Clear();

			foreach (HandDataGridView grid in Grids())
			{
				foreach (DataGridViewRow row in grid.Rows)
				{
					if (CheckedFlags(row) == 0)
					{
						continue;
					}
					string id = row.Cells[row.Cells.Count - 1].Value.ToString();
					// Forms without a range pass null as their selection.
					string ans = this.formMainBase.MessageShowCautionPrint(id, row.Cells[CELL_TITLE].Value.ToString(), RangeItems[id] as bool[], null);
					// The first checked form that returns a non-empty answer decides the result.
					// The remaining forms and the My Number dialogs are then skipped.
					if (ans != "")
					{
						// 最初に注意を表示した帳票の答えで決める
						if (this.DataManager["X_Cloud"].I == 1)
						{
							return ans != "M187Cancel" && ans != "M221No";
						}
						return ans == "M160Yes" || ans == "M168Yes" || ans == "M219Yes" || ans == "M219No";
					}
				}
			}

			// This point is reached only when no form produced an answer. Any dialog result other
			// than Yes stops printing.
			if (this.DataManager["X_Cloud"].I == 1)
			{
				// マイナンバー管理に権限のないマイナンバー
				if (this.DataManager.ListAuthorityErr.Count > 0)
				{
					using (DialogMyNumberErr dialog = new DialogMyNumberErr(this.DataManager, authorityType.Public))
					{
						dialog.MessageMan = this.MessageMan;
						if (dialog.ShowDialog() != DialogResult.Yes)
						{
							return false;
						}
					}
				}
				// マイナンバー管理に登録されていないマイナンバー
				if (this.DataManager.ListNotExistMynumber.Count > 0)
				{
					using (DialogMyNumberErr dialog = new DialogMyNumberErr(this.DataManager, authorityType.NotExist))
					{
						dialog.MessageMan = this.MessageMan;
						if (dialog.ShowDialog() != DialogResult.Yes)
						{
							return false;
						}
					}
				}
			}
			return true;
		}

		/// <summary>
		/// 行でチェックした印字対象区分（HoteiPrintHantei で足したもの）。印刷しない行は 0
		/// 範囲指定で１件も選んでいない帳票も 0
		/// </summary>
		private int CheckedFlags(DataGridViewRow row_)
		{
			// Collects flags only from checkbox cells that are visible, enabled, in a visible
			// column and holding a boxed true. The hidden control column therefore never counts.
			int flags = 0;
			foreach (DataGridViewCell cell in row_.Cells)
			{
				DataGridViewDisableCheckBoxCell check = cell as DataGridViewDisableCheckBoxCell;
				if (check != null && check.VisibleCell && check.EnabledCell && cell.OwningColumn.Visible
					&& cell.Value is bool && (bool)cell.Value)
				{
					HoteiPrintHantei(row_, cell, ref flags);
				}
			}
			if (flags == 0)
			{
				return 0;
			}
			string id = row_.Cells[row_.Cells.Count - 1].Value.ToString();
			// A range form with nothing selected gives 0, so OnPrintOut and
			// MessageShowCautionPrint both skip it.
			return RangeItems.ContainsKey(id) && !IsPrintHantei(id) ? 0 : flags;
		}

		/// <summary>
		/// 印刷対象の一覧（カラー帳票を除くときは５つ目を除く）
		/// </summary>
		private HandDataGridView[] Grids()
		{
			// When colour forms are excluded, the fifth grid is left out of printing, cautions and
			// check clearing.
			if (checkBoxExceptColor.Checked)
			{
				return new HandDataGridView[] { handDataGridView1, handDataGridView2, handDataGridView3, handDataGridView4 };
			}
			return new HandDataGridView[] { handDataGridView1, handDataGridView2, handDataGridView3, handDataGridView4, handDataGridView5 };
		}
		#endregion

		#region デザイナ
		/// <summary>
		/// Builds one grid with the nine columns in the exact order the CELL_ constants assume,
		/// with ID last.
		/// </summary>
		private HandDataGridView NewGrid(string name_)
		{
			HandDataGridView grid = new HandDataGridView();
			grid.Name = name_;
			grid.AllowUserToAddRows = false;
			grid.AllowUserToDeleteRows = false;
			grid.AllowUserToResizeRows = false;
			grid.RowHeadersVisible = false;
			grid.Dock = DockStyle.Fill;
			grid.BackgroundColor = Color.White;
			grid.isHotei = true;

			DataGridViewTextBoxColumn number = new DataGridViewTextBoxColumn();
			number.HeaderText = "番号";
			number.Width = 60;
			number.ReadOnly = true;
			number.Visible = false;
			DataGridViewTextBoxColumn kubun = new DataGridViewTextBoxColumn();
			kubun.HeaderText = "区分";
			kubun.Visible = false;
			DataGridViewTextBoxColumn title = new DataGridViewTextBoxColumn();
			title.HeaderText = "帳票名";
			title.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			title.ReadOnly = true;
			DataGridViewDisableCheckBoxColumn print = new DataGridViewDisableCheckBoxColumn();
			print.HeaderText = "印刷";
			print.Width = 50;
			DataGridViewDisableCheckBoxColumn teishutsu = new DataGridViewDisableCheckBoxColumn();
			teishutsu.HeaderText = "提出用";
			teishutsu.Width = 60;
			DataGridViewDisableCheckBoxColumn control = new DataGridViewDisableCheckBoxColumn();
			control.HeaderText = "[コントロール用]";
			control.Visible = false;
			DataGridViewDisableCheckBoxColumn hikae = new DataGridViewDisableCheckBoxColumn();
			hikae.HeaderText = "控用";
			hikae.Width = 60;
			DataGridViewDisableButtonColumn range = new DataGridViewDisableButtonColumn();
			range.HeaderText = "範囲";
			range.Text = "選択";
			// Every range button shows the column text instead of a cell value.
			range.UseColumnTextForButtonValue = true;
			range.Width = 60;
			DataGridViewTextBoxColumn id = new DataGridViewTextBoxColumn();
			id.HeaderText = "ID";
			id.Visible = false;
			grid.Columns.AddRange(new DataGridViewColumn[] { number, kubun, title, print, teishutsu, control, hikae, range, id });
			grid.CellContentClick += new DataGridViewCellEventHandler(this.grid_CellContentClick);
			return grid;
		}

		/// <summary>
		/// Adds the page and its tab to tabPrintList, so tabPrintList must exist before this is
		/// called. A null grid gives an empty page.
		/// </summary>
		private UltraTabPageControl NewPage(HandDataGridView grid_)
		{
			UltraTabPageControl page = new UltraTabPageControl();
			if (grid_ != null)
			{
				page.Controls.Add(grid_);
			}
			UltraTab tab = new UltraTab();
			tab.TabPage = page;
			this.tabPrintList.Controls.Add(page);
			this.tabPrintList.Tabs.AddRange(new UltraTab[] { tab });
			return page;
		}

		/// <summary>
		/// The grids are created before the pages that host them, and pages six and seven are added
		/// empty and hidden. The grids start with no rows until SetHandGridView fills them.
		/// </summary>
		private void InitializeComponent()
		{
			this.tabPrintList = new UltraTabControl();
			this.handDataGridView1 = NewGrid("handDataGridView1");
			this.handDataGridView2 = NewGrid("handDataGridView2");
			this.handDataGridView3 = NewGrid("handDataGridView3");
			this.handDataGridView4 = NewGrid("handDataGridView4");
			this.handDataGridView5 = NewGrid("handDataGridView5");
			this.panel4 = new Panel();
			this.checkBoxExceptColor = new UltraCheckEditor();
			((ISupportInitialize)(this.tabPrintList)).BeginInit();
			((ISupportInitialize)(this.checkBoxExceptColor)).BeginInit();
			this.SuspendLayout();
			// 
			// tabPrintList（６・７ページは予備で表示しない）
			// 
			this.tabPage1 = NewPage(this.handDataGridView1);
			this.tabPage2 = NewPage(this.handDataGridView2);
			this.tabPage3 = NewPage(this.handDataGridView3);
			this.tabPage4 = NewPage(this.handDataGridView4);
			this.tabPage5 = NewPage(this.handDataGridView5);
			this.tabPage6 = NewPage(null);
			this.tabPage7 = NewPage(null);
			this.tabPage6.Tab.Visible = false;
			this.tabPage7.Tab.Visible = false;
			this.tabPrintList.Dock = DockStyle.Fill;
			// 
			// panel4
			// 
			this.checkBoxExceptColor.Text = "カラーの帳票を除く";
			this.checkBoxExceptColor.AutoSize = true;
			this.checkBoxExceptColor.Location = new Point(10, 5);
			this.panel4.Controls.Add(this.checkBoxExceptColor);
			this.panel4.Dock = DockStyle.Bottom;
			this.panel4.Size = new Size(608, 30);
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.tabPrintList);
			this.panel3.Controls.Add(this.panel4);
			this.Text = "白紙印刷";
			((ISupportInitialize)(this.checkBoxExceptColor)).EndInit();
			((ISupportInitialize)(this.tabPrintList)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
