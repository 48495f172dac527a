/*
 * Edits rows of the KSITYO1 table through three row lists that all show the same rows, chosen by
 * the index selected in the side grid. Static helpers take a DataManager and do table setup,
 * numbering, propagation, unlinking and duplicate checks; the form's overrides call them from the
 * before-calculate, after-calculate, delete and new-row hooks. Before-calculate clears dependent
 * C17–C20 fields and copies C11 into KSYAIN1 rows whose C2 equals this row's C1. After-calculate
 * warns when C11 repeats. Each data write turns D.InvokeEvent off and then back on, and four
 * buttons add, delete and reorder rows and then recompute which buttons are enabled.
 */
#define TRACE
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Controls;
using Microsoft.VisualBasic;

namespace Hand.Fendevio.Hotei30
{
	public partial class Table_KSITYO_0 : FormMDIBaseHotei, IHoteiGamen1
	{
		/// <summary>
		/// Returns the toolbar that InitializeComponent creates and places in panel1.
		/// </summary>
		public ToolBarDataSelect1 ToolBarDataSelect {
			get { return toolBarDataSelect11; }
		}
		
		/// <summary>
		/// Builds the controls only: no DataManager is assigned, and neither grid nor toolbar setup
		/// runs.
		/// </summary>
		public Table_KSITYO_0()
		{
			InitializeComponent();
		}

		public Table_KSITYO_0(DataManager dataManager_)
		{
			InitializeComponent();

			// D is assigned before the two setup calls; InitializeKSITYO reads the KSITYO1 table
			// through it.
			D = dataManager_;

			InitializeHoteiGrid("KSITYO1", "VIEWIDX", false, FormMDIBaseHotei.MDIType.Normal);
			
			//Initialize
			InitializeKSITYO(toolBarDataSelect11, D, this);
		}

		public override void DPISizeChange()
		{
			base.DPISizeChange();

			// Puts button5 10 pixels past rowList1's right edge after scaling, for example X 3 +
			// width 329 + 10 = 342, keeping its Y; the next three lines line up the other buttons
			// on that X.
			button5.Location = new System.Drawing.Point(this.rowList1.Location.X + rowList1.Width + 10, this.button5.Location.Y);
			
			this.button6.Location = new System.Drawing.Point(this.button5.Location.X, this.button6.Location.Y);
			this.button7.Location = new System.Drawing.Point(this.button5.Location.X, this.button7.Location.Y);
			this.button8.Location = new System.Drawing.Point(this.button5.Location.X, this.button8.Location.Y);
		}

		#region Public static メソッド

		/// <summary>
		/// 画面初期化
		/// </summary>
		/// <param name="toolbar_"></param>
		/// <param name="D"></param>
		/// <param name="mdi_"></param>
		public static void InitializeKSITYO(ToolBarDataSelect1 toolbar_, DataManager D, FormMDIBaseHotei mdi_)
		{
			//ToolBarInitialize
			toolbar_.Initialize(mdi_);
			toolbar_.buttonNew.Visible = false;
			toolbar_.buttonList.Visible = false;
			toolbar_.buttonAcceptance.Visible = false;
			toolbar_.buttonTeisyutu.Text = "総括表" + Environment.NewLine + "(Ctrl+E)";

			//データ登録
			int idx = D.T.Tables.IndexOf("KSITYO1");
			// Runs only when the table is empty: one row is created and C1 and C66 are set to 1
			// with events off. A table that already has rows is left as it is.
			if(D.T.Tables[idx].Rows.Count == 0)
			{
				D.CreateInitDBRows(idx, 1);
				D.InvokeEvent = false;
				// A failed assignment is ignored, and InvokeEvent is still set back to true
				// afterwards.
				try
				{
					D.T.Tables[idx].Rows[0]["C1"] = 1;
					D.T.Tables[idx].Rows[0]["C66"] = 1;
				}
				catch
				{
				}
				D.InvokeEvent = true;
			}
		}

		/// <summary>
		/// 採番用自動処理
		/// </summary>
		/// <param name="D"></param>
		public static void Saiban(DataManager D)
		{
			// Rows are sorted by C1, and the first row whose C1 is 0 gets GetUnUsedNo's value over
			// the nonzero rows. The break means one row at most is numbered per call, and the
			// (int) cast needs C1 to hold an int.
			DataRow[] rows = D.T.Tables["KSITYO1"].Select("", "C1");
			DataRow[] used = D.T.Tables["KSITYO1"].Select("C1 <> 0", "C1");

			for (int i = 0; i < rows.Length; i++)
			{
				if ((int)rows[i]["C1"] == 0)
				{
					rows[i]["C1"] = HoteiUtility.GetUnUsedNo(used, "C1");
					break;
				}
			}
		}
				
		#endregion

		#region 計算前イベント

		public override void FormMDIBase_BeforeCalculate(CalcEventArgs e)
		{
			base.FormMDIBase_BeforeCalculate(e);

			// The active row is cleared first, and then its C1 is the key for propagation to
			// KSYAIN1.
			DataRow row = GetActiveRow();

			//取扱者連絡先・・源泉徴収票提出先が変更されたらクリアー
			Relation_elTax(e, row);

			RelationChangeSityouSonMei(D, row["C1"].ToString(), e, this);
		}

		/// <summary>
		/// ｅＬ－ＴＡＸ化対応　変更の場合取扱者連絡先はクリアー
		/// </summary>
		/// <param name="e_"></param>
		/// <param name="row_"></param>
		private void Relation_elTax(CalcEventArgs e_, DataRow row_)
		{
			// A change to C16 clears C17, C19, C18 and C20; a change to C17 clears only C18 and
			// C20. Any exception is swallowed, and events are turned back on after it.
			switch (e_.FNo)
			{
				case "KSITYO_D_1_C16":
				case "KSITYO_D_1_C17":
					try
					{
						D.InvokeEvent = false;
						row_.BeginEdit();
						if (e_.FNo == "KSITYO_D_1_C16")
						{
							row_["C17"] = "";
							row_["C19"] = "";
						}
						row_["C18"] = "";
						row_["C20"] = "";
						row_.EndEdit();
					}
					catch
					{
						//画面が動作中に年が変更された異常
					}
					D.InvokeEvent = true;
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// 総括表から支払者に居住地と氏名を伝播
		/// </summary>
		/// <param name="D"></param>
		/// <param name="key_"></param>
		/// <param name="e_"></param>
		/// <param name="mdi_"></param>
		public static void RelationChangeSityouSonMei(DataManager D, string key_, CalcEventArgs e_, FormMDIBase mdi_)
		{
			try
			{
				D.InvokeEvent = false;

				switch (e_.FNo)
				{
					case "KSITYO_D_1_C11":
					{
						// The key is put into the filter without quotes, so it must be numeric
						// text; this matches the KSYAIN1 rows linked to this row.
						DataRow[] rows = D.T.Tables["KSYAIN1"].Select("C2 = " + key_);
						if (rows.Length > 0)
						{
							// An empty value asks HOTEI027: on OK the linked rows get C2 = 0 and
							// an empty C19; otherwise Handled is set and the form redrawn. A
							// non-empty value is copied into C19 of every linked row.
							if (string.IsNullOrEmpty(e_.Value))
							{
								if (D.MessageManKobetu.MessageShow("HOTEI027") != "OK")
								{
									e_.Handled = true;
									mdi_.ReDraw();
								}
								else
								{
									foreach (DataRow row in rows)
									{
										row.BeginEdit();
										row["C2"] = 0;
										row["C19"] = "";
										row.EndEdit();
									}
								}
							}
							else
							{
								foreach (DataRow row in rows)
								{
									row["C19"] = e_.Value;
								}
							}
						}
						break;
					}	
					default:
						break;
				}
			}
			catch (Exception ex)
			{
				HoteiUtility.DebugMessageShow(ex.ToString());
			}
			// Reached after the catch too, so events are turned back on even when propagation
			// throws.
			D.InvokeEvent = true;
		}

		/// <summary>
		/// 総括表から支払者を削除
		/// </summary>
		/// <param name="D"></param>
		/// <param name="row_"></param>
		/// <param name="key_"></param>
		public static void RelationDeleteSityouSonMei(DataManager D, DataRow row_, string key_)
		{
			try
			{
				D.InvokeEvent = false;

				int idx = D.T.Tables.IndexOf("KSYAIN1");
				// Unlinks every KSYAIN1 row whose C2 equals the key, clearing C2 to 0 and C19, C21
				// and C22 to empty.
				DataRow[] rows = D.T.Tables[idx].Select("C2 = " + key_);
				if (rows.Length > 0)
				{
					foreach (DataRow row in rows)
					{
						row.BeginEdit();
						row["C2"] = 0;
						row["C19"] = "";
						row["C21"] = "";
						row["C22"] = "";
						row.EndEdit();
					}
				}
			}
			catch (Exception ex)
			{
				HoteiUtility.DebugMessageShow(ex.ToString());
			}
			D.InvokeEvent = true;
		}
		#endregion

		#region 計算後イベント

		public override void FormMDIBase_CalculatedCell(string fno_)
		{
			base.FormMDIBase_CalculatedCell(fno_);

			//住所氏名重複チェック
			DuplicateSityosonMei(D, GetActiveRow(), fno_);
		}

		/// <summary>
		/// 住所氏名が重複している場合は警告
		/// </summary>
		/// <param name="D"></param>
		/// <param name="row_"></param>
		static public void DuplicateSityosonMei(DataManager D, DataRow row_, string fno_)
		{
			try
			{
				switch (fno_)
				{
					case "KSITYO_D_1_C11":
					case "KSITYO_D_1_C17":
						// The fourth '_'-separated part of the field number is the column, so
						// "KSITYO_D_1_C17" gives "C17". When it and C11 are both non-empty, quotes
						// in C11 are doubled for the filter, and more than one row with the same
						// C11 (this row counts) shows HOTEI055.
						string sityo = row_[fno_.Split(new Char[] { '_' })[3]].ToString();
						string sonmei = row_["C11"].ToString();
						if (sityo != "" && sonmei != "")
						{
							DataRow[] rows = D.T.Tables["KSITYO1"].Select("C11 = '" + sonmei.Replace("'", "''") + "'");
							if (rows.Length > 1)
							{
								D.MessageManKobetu.MessageShow("HOTEI055");
							}
						}
						break;
					default:
						break;
				}
			}
			catch{}
		}

		#endregion

		#region オーバーライド

		/// <summary>
		/// 全画面再描画
		/// </summary>
		public override void DBReDraw()
		{
			base.GridRedraw(false);
			SelectDataReDraw();
		}

		/// <summary>
		/// 入力グリッド　表示データ取得
		/// </summary>
		public override void SelectDataReDraw()
		{
			// Rows whose Column1 equals Index, sorted by SortColumn; the same array goes to all
			// three lists, so they edit the same record.
			rowList1.meisai.DataRows = D.T.Tables[TableName].Select(this.Column1.ColumnName + " = " + Index, SortColumn);
			rowList2.meisai.DataRows = rowList1.meisai.DataRows;
			rowList3.meisai.DataRows = rowList1.meisai.DataRows;
			ChangeButtonEnabled();
		}

		protected override void SettingColumn()
		{
			 base.SettingColumn();
			 // The side grid hides Column2 and lists C11 in Column3.
			 this.Column2.IsVisible = false;
			 this.Column3.ColumnName = "C11";
			 this.Column3.Width = HoteiUtility.SITYOUSON_SIMEI_SIZE;
		}

		public override void FormMDIBase_MovingCell(MoveEventArgs e_)
		{
			try
			{
				switch (e_.FNo)
				{
					case "KSITYO_D_1_C15":
					{
						// Links the lists for keyboard moves: forward from C15 goes to C16 in
						// rowList2, and back from C16 returns to C15. C18 and C66 are linked the
						// same way with rowList3. Handled keeps the base handler from also moving.
						if ((!e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Tab) || 
							(!e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Return) ||
							(e_.KeyEventArgs.KeyCode == Keys.Down))
						{
							MoveFieldNo(rowList2, "KSITYO_D_1_C16", true);
							e_.Handled = true;
						}
						break;
					}	
					case "KSITYO_D_1_C16":
					{
						if ((e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Tab) ||
							(e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Return) ||
							(e_.KeyEventArgs.KeyCode == Keys.Up))
						{
							MoveFieldNo(rowList1, "KSITYO_D_1_C15", true);
							e_.Handled = true;
						}
						break;
					}
					case "KSITYO_D_1_C18":
					{
						if ((!e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Tab) ||
							(!e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Return) ||
							(e_.KeyEventArgs.KeyCode == Keys.Down))
						{
							MoveFieldNo(rowList3, "KSITYO_D_1_C66", true);
							e_.Handled = true;
						}
						break;
					}
					case "KSITYO_D_1_C66":
					{
						if ((e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Tab) ||
							(e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Return) ||
							(e_.KeyEventArgs.KeyCode == Keys.Up))
						{
							MoveFieldNo(rowList2, "KSITYO_D_1_C18", true);
							e_.Handled = true;
						}
						break;
					}
					default:
						break;
				}
			}
			catch { }

			if (!e_.Handled)
			{
				base.FormMDIBase_MovingCell(e_);
			}
		}

		/// <summary>
		/// 左側の２つボタンの使用可能を状況に応じて変更
		/// </summary>
		private void ChangeButtonEnabled()
		{
			try
			{
				// Read-only disables all four buttons. Otherwise delete needs more than one row,
				// up needs a row other than the first, and down needs one other than the last;
				// with 3 rows and row 2 current, up is enabled and down is not.
				if (D.IsReadOnly)
				{
					this.button5.Enabled = false;
					this.button6.Enabled = false;
					this.button7.Enabled = false;
					this.button8.Enabled = false;
				}
				else
				{
					this.button5.Enabled = true;
					// With no current cell this throws and is swallowed, so button5 stays enabled
					// and the others keep their earlier state.
					int rowIdx = this.dataGridView1.CurrentCell.RowIndex;
					this.button6.Enabled = this.dataGridView1.Rows.Count > 1; ;
					this.button7.Enabled = rowIdx > 0;
					this.button8.Enabled = rowIdx < this.dataGridView1.Rows.Count - 1;
				}
			}
			catch
			{ }
		}

		private void button5_Click(object sender, EventArgs e)
		{
			try
			{
					HoteiUtility.StartButtonClick(sender as Button);
					this.ToolBarExecuteNew(sender, e);
				// After the toolbar adds a row, Saiban gives a number to the first row whose C1 is
				// 0.
				Saiban(D);
			}
			catch(Exception ex)
			{
				HoteiUtility.DebugMessageShow(ex.ToString());
			}
			// Outside the try, so the button is released even when the new-row steps throw.
			HoteiUtility.EndButtonClick(sender as Button);
			ChangeButtonEnabled();
		}

		public override void BeforeButtonDelete(DataRow row_, DataManager D_)
		{
			base.BeforeButtonDelete(row_, D);
			// Before the row is deleted, KSYAIN1 rows linked by the active row's C1 are unlinked.
			RelationDeleteSityouSonMei(D, row_, GetActiveRow()["C1"].ToString());
		}

		private void button6_Click(object sender, EventArgs e)
		{
			try
			{
				HoteiUtility.StartButtonClick(sender as Button);
				ButtonDelete();
			}
			catch { }
			HoteiUtility.EndButtonClick(sender as Button);
			ChangeButtonEnabled();
		}

		private void button7_Click(object sender, EventArgs e)
		{
			try
			{
				HoteiUtility.StartButtonClick(sender as Button);
				ButtonUp();
			}
			catch { }
			HoteiUtility.EndButtonClick(sender as Button);
			ChangeButtonEnabled();
		}

		private void button8_Click(object sender, EventArgs e)
		{
			try
			{
				HoteiUtility.StartButtonClick(sender as Button);
				ButtonDown();
			}
			catch { }
			HoteiUtility.EndButtonClick(sender as Button);
			ChangeButtonEnabled();
		}

		private void Table_KSITYO_0_Load(object sender, EventArgs e)
		{
			FormMain main = this.MdiParent as FormMain;
			// Needs the MDI parent to be a FormMain and sets its menu list.
			main.SetMenuList("NENTYO", "年末調整");
		}

		public override void SetDefaultValue()
		{
			base.SetDefaultValue();
			//データが存在しない場合
			try
			{
				D.InvokeEvent = false;
				// Sets C66 to 1 on the table's last row; an empty table makes the index -1, and
				// the exception that follows is swallowed.
				D.T.Tables[TableName].Rows[D.T.Tables[TableName].Rows.Count - 1]["C66"] = 1;
			}
			catch { }
			D.InvokeEvent = true;
		}
		#endregion

		#region 提出ボタン処理オーバーライド

		/// <summary>
		/// 対象年での総括票を作成する
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public override void ToolBarExecuteTeisyutuKubun(object sender, EventArgs e)
		{
			// Calls LeaveCell on any open editor first, so an edit in progress is ended before the
			// summary form opens.
			if (Row.Editor != null)
			{
				(Row.Editor as IInputCompo).LeaveCell();
			}
			((FormMain)this.MdiParent).MDIFormShow("SOKATU", "NENTYO", "給与支払報告書(総括表)");
		}

		#endregion

		public override void FormMDIBase_EnterCell(object sender)
		{
			base.FormMDIBase_EnterCell(sender);
			float dpi = ControlsManager.GetInstance().DPI;
			switch (this.GetActiveFldNo())
			{
				case "KSITYO_D_1_C18":
					// rowList2 is widened to 940 logical pixels while C18 is active and kept at
					// 625 otherwise, scaled by dpi/96; at 144 dpi that is 1410 or 938.
					this.rowList2.Width = (int)Math.Round(940 * dpi / 96);
					break;
				default:
					this.rowList2.Width = (int)Math.Round(625 * dpi / 96);
					break;
			}
		}

		public override void FormMDIBase_InputAreaSizeChange(SizeChangeEventArgs e)
		{
			switch (e.FNo)
			{
				case "KSITYO_D_1_C18":
					// C18's input area is 102 times AdjustmentWidth; other fields keep the base
					// sizing.
					e.Width = (int)Math.Round(102 * Lambda.Controls.ControlsManager.GetInstance().AdjustmentWidth);
					e.Handled = true;
					break;
				default:
					base.FormMDIBase_InputAreaSizeChange(e);
					break;
			}
		}
	}
}
