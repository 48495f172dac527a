/*
 * Adds a check box and a narrower select-all to the base blank-form print dialog. Toggling the box
 * calls the virtual onCheck, which derived dialogs override to filter their grids. After the base
 * select-all has run, this class's own click handler clears the check-box cells of every visible
 * row that onSelectAll rejects.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.FendevioShared30
{
	/// <summary>
	/// 法定調書の白紙印刷ダイアログ（訂正時）の基本クラス
	/// 「異動分のみ表示」のチェックで一覧を絞り込み（onCheck）、全選択は onSelectAll が true の帳票だけ選ぶ。
	/// </summary>
	public class HoteiPrintHakushiDialog : HandPrintHakushiDialog
	{
		#region 範囲指定データ
		/// <summary>
		/// 訂正用の範囲指定（４つのリストは同じ添字で１件）
		/// </summary>
		public class RangeData
		{
			/// <summary>印刷するか</summary>
			public List<bool> IsSelect;
			/// <summary>表示する文字</summary>
			public List<string> DisplayTexts;
			/// <summary>訂正区分の値</summary>
			public List<string> TargetTeisei;
			/// <summary>VIEWIDX</summary>
			public List<int> ViewIDX;
		}
		#endregion

		#region フィールド
		private CheckBox checkBoxIdou;
		#endregion

		#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public HoteiPrintHakushiDialog()
		{
			this.checkBoxIdou = new CheckBox();
			this.checkBoxIdou.Text = "異動分のみ表示";
			this.checkBoxIdou.AutoSize = true;
			this.checkBoxIdou.Location = new Point(200, 5);
			this.checkBoxIdou.CheckedChanged += delegate { onCheck(this.checkBoxIdou.Checked); };
			this.checkBoxIdou.Dock = DockStyle.Bottom;
			this.panel3.Controls.Add(this.checkBoxIdou);
			// 全選択（基本クラスが全部選んだ後で、対象でない帳票を外す）
			this.buttonAllSelect.Click += new EventHandler(this.buttonAllSelect_Click);
		}
		#endregion

		#region 仮想メソッド
		/// <summary>
		/// 「異動分のみ表示」が変わったとき
		/// </summary>
		public virtual void onCheck(bool Check_)
		{
		}

		/// <summary>
		/// 全選択の対象か
		/// </summary>
		protected virtual bool onSelectAll(DataManager dm_, string CellID_)
		{
			// The argument is the value of the row's last cell; derived dialogs override this to
			// decide row by row.
			return FendevioShared.IsSelect(dm_, CellID_);
		}
		#endregion

		#region メソッド
		/// <summary>
		/// 「異動分のみ表示」を表示するか
		/// </summary>
		protected void CheckBoxVisible(bool visible_)
		{
			this.checkBoxIdou.Visible = visible_;
		}

		/// <summary>
		/// 「異動分のみ表示」を設定する（onCheck が呼ばれる）
		/// </summary>
		protected void SetIdouChecked(bool check_)
		{
			// Setting the value the box already has does not raise CheckedChanged, so onCheck runs
			// only when the value actually changes.
			this.checkBoxIdou.Checked = check_;
		}

		/// <summary>
		/// すべての帳票の選択を外す
		/// </summary>
		protected void AllSelectOff()
		{
			// Unlike the select-all handler, this clears rows in hidden grids too.
			foreach (HandDataGridView grid in new HandDataGridView[] { handDataGridView1, handDataGridView2, handDataGridView3, handDataGridView4, handDataGridView5 })
			{
				foreach (DataGridViewRow row in grid.Rows)
				{
					foreach (DataGridViewCell cell in row.Cells)
					{
						// Only DataGridViewDisableCheckBoxCell cells are cleared; other columns
						// keep their values.
						if (cell is DataGridViewDisableCheckBoxCell)
						{
							cell.Value = false;
						}
					}
				}
			}
		}

		private void buttonAllSelect_Click(object sender, EventArgs e)
		{
			foreach (HandDataGridView grid in new HandDataGridView[] { handDataGridView1, handDataGridView2, handDataGridView3, handDataGridView4, handDataGridView5 })
			{
				// Hidden grids are left untouched by this handler.
				if (!grid.Visible)
				{
					continue;
				}
				foreach (DataGridViewRow row in grid.Rows)
				{
					// The last cell of each row holds the ID passed to onSelectAll and must have a
					// non-null Value. Rows it accepts keep their current selection; in all others
					// every check-box cell is set to false.
					if (onSelectAll(this.DataManager, row.Cells[row.Cells.Count - 1].Value.ToString()))
					{
						continue;
					}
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
		#endregion
	}
}
