/*
 * Shows a dialog that lists the KSITYO1 rows by VIEWIDX as checkable items, all checked at first,
 * and prints one address sheet per checked row. The list index and the row index line up because
 * both the dialog and PrintATENA select the same rows in the same order.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hotei30
{
	/// <summary>
	/// あて名印刷ダイアログ
	/// 市町村情報の送付先を選び、１市町村１枚のあて名（差出人は徴収義務者）を印刷する
	/// </summary>
	public class PrintAtenaDialog : HandPrintDialogBase
	{
		private CheckedListBox listBoxSityo;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public PrintAtenaDialog()
		{
			this.Name = "PrintAtenaDialog";
			this.Text = "あて名印刷";
			this.listBoxSityo = new CheckedListBox();
			this.listBoxSityo.Name = "listBoxSityo";
			this.listBoxSityo.CheckOnClick = true;
			this.listBoxSityo.Dock = DockStyle.Fill;
			this.panel3.Controls.Add(this.listBoxSityo);
		}

		/// <summary>
		/// 表示前の設定：市町村を一覧に並べる（すべて選択）
		/// </summary>
		protected override void BeforeLoadFormSetting()
		{
			base.BeforeLoadFormSetting();
			// Hidden because this dialog prints a single kind of form.
			buttonHikaeSelect.Visible = false;
			buttonTeishutsuSelect.Visible = false;
			// An empty filter returns every row, sorted by VIEWIDX.
			foreach (DataRow row in DataManager.T.Tables["KSITYO1"].Select(string.Empty, "VIEWIDX"))
			{
				listBoxSityo.Items.Add(row["C11"].ToString(), true);
			}
			// Attached here rather than in the constructor, so each call of this method adds one
			// more handler.
			buttonAllSelect.Click += new EventHandler(buttonAllSelect_Click);
		}

		private void buttonAllSelect_Click(object sender, EventArgs e)
		{
			for (int i = 0; i < listBoxSityo.Items.Count; i++)
			{
				listBoxSityo.SetItemChecked(i, true);
			}
		}

		/// <summary>
		/// 選んだ市町村のあて名を印刷する
		/// </summary>
		/// <returns>0 印刷した、-1 中止・エラー、-2 選ばれていない</returns>
		protected override int OnPrintOut()
		{
			bool[] items = new bool[listBoxSityo.Items.Count];
			bool any = false;
			for (int i = 0; i < items.Length; i++)
			{
				items[i] = listBoxSityo.GetItemChecked(i);
				// any becomes true once at least one item is checked.
				any |= items[i];
			}
			if (!any)
			{
				// Returns before building a document when nothing is checked.
				return -2;
			}

			PrintATENA pc = new PrintATENA("ATENA", DataManager);
			pc.SetSelectedItems(items);
			using (HandDocument d = new HandDocument())
			{
				d.PrintMode = PrintMode;
				d.DocumentName = pc.DocumentName;
				d.PrinterSettings = Printer.PrinterSettings;
				d.PrintableRect = Printer.PrintableRect;
				d.DrawClassList.AddRange(pc.DrawClasses);
				d.Print();
				// Returns -1 when printing was aborted and 0 otherwise.
				return d.IsAbort ? -1 : 0;
			}
		}

		/// <summary>
		/// あて名（市町村ごとに１枚）
		/// </summary>
		class PrintATENA : PrintClass
		{
			public PrintATENA(string id_, DataManager dm_) : base(id_, dm_)
			{
			}

			/// <summary>
			/// 選んだ市町村（VIEWIDX 順）を１枚ずつ
			/// </summary>
			public override void SetSelectedItems(bool[] items_)
			{
				DataRow[] rows = DataManager.T.Tables["KSITYO1"].Select(string.Empty, "VIEWIDX");
				// Bounded by both lengths, so a list shorter or longer than the table never
				// indexes out of range.
				for (int i = 0; i < rows.Length && i < items_.Length; i++)
				{
					if (items_[i])
					{
						DrawClass dc = new DrawClass(ID, "HoteiPrn30.dll", DataManager);
						// One row per DrawClass, so each checked row yields its own sheet.
						dc.DataRows = new DataRow[][] { new DataRow[] { rows[i] } };
						drawClasses.Add(dc);
					}
				}
			}
		}
	}
}
