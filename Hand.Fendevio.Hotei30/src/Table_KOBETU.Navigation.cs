/*
 * Binds each employee's detail rows to the tab pages of this table screen and steers keyboard
 * focus between its fields. SelectDataReDraw finds the row for the current Index, uses its C1
 * value as a VIEWIDX filter, and gives the matching rows of the KOBETU tables to each tab's row
 * lists. The tab-change handlers move focus to a field on the newly shown tab, choosing a
 * different set of target fields when IsShiftTabMove is set, and then clear that flag.
 * FormMDIBase_MovingCell catches arrow, Tab and Return keys on chosen fields to jump between the
 * 扶養控除等 sub-tab lists and to reroute moves on the withholding-slip tab, and passes any move it
 * does not handle to the base class. The two toolbar handlers commit the cell being edited before
 * they open their dialogs.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Controls;
using Hand.Fendevio.SchemaCheck;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;

namespace Hand.Fendevio.Hotei30
{
	/// <summary>
	/// 個別テーブル
	/// </summary>
	public partial class Table_KOBETU : FormMDIBaseHotei, IHoteiGamen2
	{
		public override void SelectDataReDraw()
		{
			// While IsPaint is false the method returns at once, so neither the employee combo nor
			// any row list is refreshed.
			if (!IsPaint)
				return;

			SetEmployeeComboBox();

			// The filter expression is built from Column1's name and the current Index, so an
			// Index of 3 gives "<name> = 3" and selects the current employee's row in this
			// screen's table.
			DataRow[] dr = D.T.Tables[this.TableName].Select(this.Column1.ColumnName + " = " + this.Index);
			string Filter;

			// The VIEWIDX filter comes from C1 of the first matching row, so a C1 of 5 gives
			// "VIEWIDX = 5". The fixed "VIEWIDX = 0" is used only when the data is read-only and
			// no row matches.
			if (D.IsReadOnly && dr.Length == 0)
				Filter = "VIEWIDX = 0";
			else
				Filter = "VIEWIDX = " + dr[0]["C1"].ToString();

			KobetuTabKey key;
			// Each tab's Key is parsed case-insensitively into KobetuTabKey. Only the tabs listed
			// in the switch get new rows, and any other key is passed over.
			foreach (UltraTab tab in this.ultraTabControl1.Tabs)
			{
				key = (KobetuTabKey)Enum.Parse(typeof(KobetuTabKey), tab.Key, true);
				switch (key)
				{
					case KobetuTabKey.付表:
						rowList1.meisai.DataRows = D.T.Tables["KOBETU1"].Select(Filter);
						break;
					case KobetuTabKey.扶養控除等:
						// rowList9, rowList12 and rowList13 are given the same array as rowList8,
						// so all four lists on this tab show one shared set of KOBETU2 rows.
						rowList8.meisai.DataRows = D.T.Tables["KOBETU2"].Select(Filter);
						rowList9.meisai.DataRows = rowList8.meisai.DataRows;
						rowList12.meisai.DataRows = rowList8.meisai.DataRows;
						rowList13.meisai.DataRows = rowList8.meisai.DataRows;
						break;
					case KobetuTabKey.配偶者控除等申告書:
						rowList17.meisai.DataRows = D.T.Tables["KOBETU8"].Select(Filter);
						break;
					case KobetuTabKey.保険料控除等:
						rowList15.meisai.DataRows = D.T.Tables["KOBETU3"].Select(Filter);
						break;
					case KobetuTabKey.保険料控除申告書:
						rowList7.meisai.DataRows = D.T.Tables["KOBETU4"].Select(Filter);
						break;
					case KobetuTabKey.年末調整:
						rowList6.meisai.DataRows = D.T.Tables["KOBETU5"].Select(Filter);
						break;
					case KobetuTabKey.源泉徴収票_新規:
						// The four withholding-slip tabs each run their own Select on KOBETU6.
						// Each list gets a separate array that holds the same filtered rows.
						rowList4_1.meisai.DataRows = D.T.Tables["KOBETU6"].Select(Filter);
						break;
					case KobetuTabKey.源泉徴収票_新規_eLTax:
						rowList4_2.meisai.DataRows = D.T.Tables["KOBETU6"].Select(Filter);
						break;
					case KobetuTabKey.源泉徴収票_訂正:
						rowList4_3.meisai.DataRows = D.T.Tables["KOBETU6"].Select(Filter);
						break;
					case KobetuTabKey.源泉徴収票_訂正_eLTax:
						rowList4_4.meisai.DataRows = D.T.Tables["KOBETU6"].Select(Filter);
						break;
					case KobetuTabKey.前回提出分:
						// Both previous-submission tabs read KOBETU7 with the same filter.
						rowList5_1.meisai.DataRows = D.T.Tables["KOBETU7"].Select(Filter);
						break;
					case KobetuTabKey.前回提出分_eLTax:
						rowList5_2.meisai.DataRows = D.T.Tables["KOBETU7"].Select(Filter);
						break;
				}
			}
		}

		protected override void SettingColumn()
		{
			// The base setup runs first, so the column settings below override whatever it
			// assigns.
			base.SettingColumn();

			// Column1 is hidden, but its ColumnName is still used as the key in SelectDataReDraw's
			// row lookup.
			this.Column1.IsVisible = false;
			this.Column2.ColumnName = "C11";
			this.Column3.ColumnName = "C14";

			this.Column3.Width = HoteiUtility.SYAIN_SIMEI_SIZE;
		}

		private void ultraTabControl1_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
		{
			try
			{
				// Every exception in this handler is swallowed by the empty catch, including one
				// from parsing an unknown tab key. In that case focus is not moved and
				// IsShiftTabMove is not reset.
				KobetuTabKey key = (KobetuTabKey)Enum.Parse(typeof(KobetuTabKey), this.ultraTabControl1.SelectedTab.Key, true);
				// IsShiftTabMove selects the second set of target fields. In that set the 扶養控除等
				// tab lands in rowList13 rather than rowList8.
				if (IsShiftTabMove)
				{
					switch (key)
					{
						case KobetuTabKey.付表:
							rowList1.meisai.MoveFieldNo("KOBETU_D_1_C336");
							break;

						case KobetuTabKey.扶養控除等:
							rowList13.meisai.MoveFieldNo("KOBETU_D_2_C712");
							break;
						case KobetuTabKey.配偶者控除等申告書:
							rowList17.meisai.MoveFieldNo("KOBETU_D_8_C1887");
							break;
						case KobetuTabKey.保険料控除等:
							rowList15.meisai.MoveFieldNo("KOBETU_D_3_C763");
							break;
						case KobetuTabKey.保険料控除申告書:
							rowList7.meisai.MoveFieldNo("KOBETU_D_4_C976");
							break;
						case KobetuTabKey.年末調整:
							rowList6.meisai.MoveFieldNo("KOBETU_D_5_C1031");
							break;
						case KobetuTabKey.源泉徴収票_新規:
							rowList4_1.meisai.MoveFieldNo("KOBETU_D_6_C1116");
							break;
						case KobetuTabKey.源泉徴収票_新規_eLTax:
							rowList4_2.meisai.MoveFieldNo("KOBETU_D_6_C1139");
							break;
						case KobetuTabKey.源泉徴収票_訂正:
							rowList4_3.meisai.MoveFieldNo("KOBETU_D_6_C1122");
							break;
						case KobetuTabKey.源泉徴収票_訂正_eLTax:
							rowList4_4.meisai.MoveFieldNo("KOBETU_D_6_C1139");
							break;
						case KobetuTabKey.前回提出分:
							// On the previous-submission tabs focus moves only when DKIHON_T_1_1_2
							// equals 前回あり. Otherwise the tab is shown and focus is left where it
							// was.
							if (D["DKIHON_T_1_1_2"].I == (int)D_DKIHON_T_1_1_2.前回あり)
								rowList5_1.meisai.MoveFieldNo("KOBETU_D_7_C1261");
							break;
						case KobetuTabKey.前回提出分_eLTax:
							if (D["DKIHON_T_1_1_2"].I == (int)D_DKIHON_T_1_1_2.前回あり)
								rowList5_2.meisai.MoveFieldNo("KOBETU_D_7_C1280");
							break;
					}
				}
				else
				{
					switch (key)
					{
						case KobetuTabKey.付表:
							rowList1.meisai.MoveFieldNo("KOBETU_D_1_C101");
							break;
						case KobetuTabKey.扶養控除等:
							rowList8.meisai.MoveFieldNo("KOBETU_D_2_C401");
							break;
						case KobetuTabKey.配偶者控除等申告書:
							rowList17.meisai.MoveFieldNo("KOBETU_D_8_C1808");
							break;
						case KobetuTabKey.保険料控除等:
							rowList15.meisai.MoveFieldNo("KOBETU_D_3_C764");
							break;
						case KobetuTabKey.保険料控除申告書:
							rowList7.meisai.MoveFieldNo("KOBETU_D_4_C801");
							break;
						case KobetuTabKey.年末調整:
							rowList6.meisai.MoveFieldNo("KOBETU_D_5_C1001");
							break;
						case KobetuTabKey.源泉徴収票_新規:
							rowList4_1.meisai.MoveFieldNo("KOBETU_D_6_C1061");
							break;
						case KobetuTabKey.源泉徴収票_新規_eLTax:
							rowList4_2.meisai.MoveFieldNo("KOBETU_D_6_C1061");
							break;
						case KobetuTabKey.源泉徴収票_訂正:
							rowList4_3.meisai.MoveFieldNo("KOBETU_D_6_C1051");
							break;
						case KobetuTabKey.源泉徴収票_訂正_eLTax:
							rowList4_4.meisai.MoveFieldNo("KOBETU_D_6_C1051");
							break;
						case KobetuTabKey.前回提出分:
							if (D["DKIHON_T_1_1_2"].I == (int)D_DKIHON_T_1_1_2.前回あり)
								rowList5_1.meisai.MoveFieldNo("KOBETU_D_7_C1203");
							break;
						case KobetuTabKey.前回提出分_eLTax:
							if (D["DKIHON_T_1_1_2"].I == (int)D_DKIHON_T_1_1_2.前回あり)
								rowList5_2.meisai.MoveFieldNo("KOBETU_D_7_C1203");
							break;
					}
				}

				// The flag is cleared after each handled tab change, so the next change uses the
				// non-shift targets unless the flag is set again.
				IsShiftTabMove = false;

				// After the move, the active editor redraws its cell when it implements
				// IInputCompo.
				if (Row.Editor != null && Row.Editor is IInputCompo)
					(Row.Editor as IInputCompo).RefreshCell();
			}
			catch
			{
			}
		}

		/// <summary>
		/// Sub-tab index 0 belongs to rowList9 and any other index to rowList12. Without
		/// IsShiftTabMove both lists receive C421.
		/// </summary>
		private void tabControl2_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (IsShiftTabMove)
			{
				if (this.tabControl2.SelectedIndex == 0)
					rowList9.meisai.MoveFieldNo("KOBETU_D_2_C638");
				else
					rowList12.meisai.MoveFieldNo("KOBETU_D_2_C636");
			}
			else
			{
				if (this.tabControl2.SelectedIndex == 0)
					rowList9.meisai.MoveFieldNo("KOBETU_D_2_C421");
				else
					rowList12.meisai.MoveFieldNo("KOBETU_D_2_C421");
			}
			// This handler clears the flag as well, so a tab change never carries it over.
			IsShiftTabMove = false;
		}

		/// <summary>
		/// Selecting fires before the page changes. When focus is on C421 and the move is not a
		/// shift move, focus is first moved inside the list of the page being left.
		/// SelectedIndexChanged then makes its own move.
		/// </summary>
		private void tabControl2_Selecting(object sender, TabControlCancelEventArgs e)
		{
			if (GetActiveFldNo() == "KOBETU_D_2_C421" && !IsShiftTabMove)
			{
				if (e.TabPageIndex == 0)
					rowList12.meisai.MoveFieldNo("KOBETU_D_2_C433");
				else
					rowList9.meisai.MoveFieldNo("KOBETU_D_2_C1503");
			}
		}

		/// <summary>
		/// The two switches both test the same field number. A case sets Handled only when it
		/// actually moves focus.
		/// </summary>
		public override void FormMDIBase_MovingCell(MoveEventArgs e_)
		{
			try
			{
				#region フィールド移動

				#region [扶養親族等]タブコードテーブル 特記事項

				switch (e_.FNo)
				{
					// Down from C416 goes to C421 in whichever sub-tab list is showing.
					case "KOBETU_D_2_C416":
						if (e_.KeyEventArgs.KeyCode == Keys.Down)
						{
							if (this.tabControl2.SelectedIndex == 0)
								rowList9.meisai.MoveFieldNo("KOBETU_D_2_C421");
							else
								rowList12.meisai.MoveFieldNo("KOBETU_D_2_C421");
							e_.Handled = true;
						}
						break;
					case "KOBETU_D_2_C635":
					case "KOBETU_D_2_C714":
						if (e_.KeyEventArgs.KeyCode == Keys.Down)
						{
							rowList13.meisai.MoveFieldNo("KOBETU_D_2_C642");
							e_.Handled = true;
						}
						break;
					case "KOBETU_D_2_C636":
					case "KOBETU_D_2_C637":
						if (e_.KeyEventArgs.KeyCode == Keys.Down)
						{
							rowList13.meisai.MoveFieldNo("KOBETU_D_2_C709");
							e_.Handled = true;
						}
						else if ((!e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Tab) ||
							(!e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Return))
						{
							rowList13.meisai.MoveFieldNo("KOBETU_D_2_C642");
							e_.Handled = true;
						}
						break;
					case "KOBETU_D_2_C709":
						if (e_.KeyEventArgs.KeyCode == Keys.Up)
						{
							if (this.tabControl2.SelectedIndex == 0)
								rowList9.meisai.MoveFieldNo("KOBETU_D_2_C637");
							else
								rowList12.meisai.MoveFieldNo("KOBETU_D_2_C636");
							e_.Handled = true;
						}
						break;
					case "KOBETU_D_2_C642":
						// Shift+Tab, Shift+Return and Up from C642 return to the sub-tab list.
						// They reach different fields only on the second sub-tab, where Up gives
						// C714 and the Shift keys give C636.
						if (((e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Tab) ||
						(e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Return) || e_.KeyEventArgs.KeyCode == Keys.Up))
						{
							if (e_.KeyEventArgs.KeyCode == Keys.Up)
							{
								if (this.tabControl2.SelectedIndex == 0)
									rowList9.meisai.MoveFieldNo("KOBETU_D_2_C637");
								else
									rowList12.meisai.MoveFieldNo("KOBETU_D_2_C714");
							}
							else
							{
								if (this.tabControl2.SelectedIndex == 0)
									rowList9.meisai.MoveFieldNo("KOBETU_D_2_C637");
								else
									rowList12.meisai.MoveFieldNo("KOBETU_D_2_C636");
							}
							e_.Handled = true;
						}
						break;
					case "KOBETU_D_2_C417":
						// Because && binds tighter than ||, the condition reads as: Tab without
						// Shift, or Return without Shift, or Down.
						if (!e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Tab ||
							(!e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Return) || e_.KeyEventArgs.KeyCode == Keys.Down)
						{
							if (this.tabControl2.SelectedIndex == 0)
								rowList9.meisai.MoveFieldNo("KOBETU_D_2_C421");
							else
								rowList12.meisai.MoveFieldNo("KOBETU_D_2_C421");
							e_.Handled = true;
						}
						break;
					case "KOBETU_D_2_C421":
						if (((e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Tab) ||
						(e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Return) || e_.KeyEventArgs.KeyCode == Keys.Up))
						{
							// Up from C421 goes back to C416 and the Shift keys go back to C417,
							// both in rowList8. These reverse the forward moves from those fields.
							if (e_.KeyEventArgs.KeyCode == Keys.Up)
								rowList8.meisai.MoveFieldNo("KOBETU_D_2_C416");
							else
								rowList8.meisai.MoveFieldNo("KOBETU_D_2_C417");
							e_.Handled = true;
						}
						break;
					case "KOBETU_D_2_C643":
					case "KOBETU_D_2_C644":
					case "KOBETU_D_2_C645":
					case "KOBETU_D_2_C646":
					case "KOBETU_D_2_C647":
					case "KOBETU_D_2_C648":
						// Up from any of C643 through C648 goes to C637 on the first sub-tab and
						// to C635 on the second.
						if (e_.KeyEventArgs.KeyCode == Keys.Up)
						{
							if (this.tabControl2.SelectedIndex == 0)
								rowList9.meisai.MoveFieldNo("KOBETU_D_2_C637");
							else
								rowList12.meisai.MoveFieldNo("KOBETU_D_2_C635");
							e_.Handled = true;
						}
						break;
				}

				#endregion

				#region [源泉徴収票(新規)]タブコードテーブル 特記事項

				switch (e_.FNo)
				{
					case "KOBETU_D_6_C1064":
						// Every withholding-slip case acts only when the active row's C1061 reads
						// "0". Otherwise the key is left unhandled and base navigation takes it.
						// These moves use Row, so they land in the active row list.
						if (GetActiveRow()["C1061"].ToString() == "0")
						{
							if (e_.KeyEventArgs.KeyCode == Keys.Down)
							{
								Row.MoveFieldNo("KOBETU_D_6_C1073");
								e_.Handled = true;
							}
							else if (e_.KeyEventArgs.KeyCode == Keys.Right)
							{
								Row.MoveFieldNo("KOBETU_D_6_C1065");
								e_.Handled = true;
							}
						}
						break;
					case "KOBETU_D_6_C1065":
						if (GetActiveRow()["C1061"].ToString() == "0")
						{
							if (e_.KeyEventArgs.KeyCode == Keys.Right)
							{
								Row.MoveFieldNo("KOBETU_D_6_C1069");
								e_.Handled = true;
							}
							else if (e_.KeyEventArgs.KeyCode == Keys.Down)
							{
								// X_NENBUN is compared with 新_平成27年 to pick the layout. For
								// example, Down from C1065 goes to C1078 for lower values and to
								// C1073 from that value on.
								if (D["X_NENBUN"].I < (int)D_X_NENBUN.新_平成27年)
									Row.MoveFieldNo("KOBETU_D_6_C1078");
								else
									Row.MoveFieldNo("KOBETU_D_6_C1073");
								e_.Handled = true;
							}
						}
						break;
					case "KOBETU_D_6_C1069":
						if (GetActiveRow()["C1061"].ToString() == "0")
						{
							if (e_.KeyEventArgs.KeyCode == Keys.Left)
							{
								Row.MoveFieldNo("KOBETU_D_6_C1065");
								e_.Handled = true;
							}
							else if (e_.KeyEventArgs.KeyCode == Keys.Down)
							{
								if (D["X_NENBUN"].I < (int)D_X_NENBUN.新_平成27年)
									Row.MoveFieldNo("KOBETU_D_6_C1087");
								else
									Row.MoveFieldNo("KOBETU_D_6_C1083");
								e_.Handled = true;
							}
						}
						break;
					case "KOBETU_D_6_C1078":
						if (GetActiveRow()["C1061"].ToString() == "0")
						{
							if (e_.KeyEventArgs.KeyCode == Keys.Down)
							{
								if (D["X_NENBUN"].I < (int)D_X_NENBUN.新_平成27年)
									Row.MoveFieldNo("KOBETU_D_6_C1104");
								else
									Row.MoveFieldNo("KOBETU_D_6_C1087");
								e_.Handled = true;
							}
							else if (e_.KeyEventArgs.KeyCode == Keys.Up)
							{
								// Up from C1078 is handled only from 新_平成27年 on. For lower values
								// the key goes to the base class.
								if (D["X_NENBUN"].I >= (int)D_X_NENBUN.新_平成27年)
								{
									Row.MoveFieldNo("KOBETU_D_6_C1065");
									e_.Handled = true;
								}
							}
						}
						break;
					case "KOBETU_D_6_C1081":
						if (GetActiveRow()["C1061"].ToString() == "0")
						{
							if (e_.KeyEventArgs.KeyCode == Keys.Down)
							{
								// C1081 is rerouted only from 新_平成27年 on. For lower values both Up
								// and Down fall through to base navigation.
								if (D["X_NENBUN"].I >= (int)D_X_NENBUN.新_平成27年)
								{
									Row.MoveFieldNo("KOBETU_D_6_C1087");
									e_.Handled = true;
								}
							}
							else if (e_.KeyEventArgs.KeyCode == Keys.Up)
							{
								if (D["X_NENBUN"].I >= (int)D_X_NENBUN.新_平成27年)
								{
									Row.MoveFieldNo("KOBETU_D_6_C1065");
									e_.Handled = true;
								}
							}
						}
						break;
					case "KOBETU_D_6_C1083":
						if (GetActiveRow()["C1061"].ToString() == "0")
						{
							if (e_.KeyEventArgs.KeyCode == Keys.Down)
							{
								if (D["X_NENBUN"].I < (int)D_X_NENBUN.新_平成27年)
									Row.MoveFieldNo("KOBETU_D_6_C1107");
								else
									Row.MoveFieldNo("KOBETU_D_6_C1087");
								e_.Handled = true;
							}
							else if (e_.KeyEventArgs.KeyCode == Keys.Up)
							{
								Row.MoveFieldNo("KOBETU_D_6_C1065");
								e_.Handled = true;
							}
							else if (e_.KeyEventArgs.KeyCode == Keys.Right)
							{
								Row.MoveFieldNo("KOBETU_D_6_C1087");
								e_.Handled = true;
							}
						}
						break;
					case "KOBETU_D_6_C1087":
						if (GetActiveRow()["C1061"].ToString() == "0")
						{
							if (e_.KeyEventArgs.KeyCode == Keys.Up)
							{
								if (D["X_NENBUN"].I < (int)D_X_NENBUN.新_平成27年)
									Row.MoveFieldNo("KOBETU_D_6_C1069");
								else
									Row.MoveFieldNo("KOBETU_D_6_C1073");
								e_.Handled = true;
							}
						}
						break;
					case "KOBETU_D_6_C1103":
						if (GetActiveRow()["C1061"].ToString() == "0")
						{
							if (e_.KeyEventArgs.KeyCode == Keys.Up)
							{
								if (D["X_NENBUN"].I >= (int)D_X_NENBUN.新_平成27年)
								{
									Row.MoveFieldNo("KOBETU_D_6_C1118");
									e_.Handled = true;
								}
							}
						}
						break;
					case "KOBETU_D_6_C1104":
						if (GetActiveRow()["C1061"].ToString() == "0")
						{
							if (e_.KeyEventArgs.KeyCode == Keys.Up)
							{
								// Unlike C1103 and C1105, Up from C1104 is handled in both
								// layouts: it goes to C1118 from 新_平成27年 on and to C1078 below it.
								if (D["X_NENBUN"].I >= (int)D_X_NENBUN.新_平成27年)
									Row.MoveFieldNo("KOBETU_D_6_C1118");
								else
									Row.MoveFieldNo("KOBETU_D_6_C1078");
								e_.Handled = true;
							}
						}
						break;
					case "KOBETU_D_6_C1096":
						if (GetActiveRow()["C1061"].ToString() == "0")
						{
							if (e_.KeyEventArgs.KeyCode == Keys.Up)
							{
								Row.MoveFieldNo("KOBETU_D_6_C1118");
								e_.Handled = true;
							}
						}
						break;
					case "KOBETU_D_6_C1105":
						if (GetActiveRow()["C1061"].ToString() == "0")
						{
							if (e_.KeyEventArgs.KeyCode == Keys.Up)
							{
								if (D["X_NENBUN"].I >= (int)D_X_NENBUN.新_平成27年)
								{
									Row.MoveFieldNo("KOBETU_D_6_C1118");
									e_.Handled = true;
								}
							}
						}
						break;
					case "KOBETU_D_6_C1107":
						if (GetActiveRow()["C1061"].ToString() == "0")
						{
							if (e_.KeyEventArgs.KeyCode == Keys.Up)
							{
								Row.MoveFieldNo("KOBETU_D_6_C1083");
								e_.Handled = true;
							}
						}
						break;
					case "KOBETU_D_6_C1109":
					case "KOBETU_D_6_C1110":
						if (GetActiveRow()["C1061"].ToString() == "0")
						{
							if (e_.KeyEventArgs.KeyCode == Keys.Up)
							{
								Row.MoveFieldNo("KOBETU_D_6_C1087");
								e_.Handled = true;
							}
						}
						break;
					case "KOBETU_D_6_C1117":
						if (GetActiveRow()["C1061"].ToString() == "0")
						{
							if (e_.KeyEventArgs.KeyCode == Keys.Up)
							{
								Row.MoveFieldNo("KOBETU_D_6_C1105");
								e_.Handled = true;
							}
						}
						break;
					case "KOBETU_D_6_C1118":
						if (GetActiveRow()["C1061"].ToString() == "0")
						{
							if (e_.KeyEventArgs.KeyCode == Keys.Down)
							{
								if (D["X_NENBUN"].I >= (int)D_X_NENBUN.新_平成27年)
								{
									Row.MoveFieldNo("KOBETU_D_6_C1105");
									e_.Handled = true;
								}
							}
						}
						break;
					case "KOBETU_D_6_C1305":
					case "KOBETU_D_6_C1180":
					case "KOBETU_D_6_C1181":
					case "KOBETU_D_6_C1182":
					case "KOBETU_D_6_C1183":
					case "KOBETU_D_6_C1185":
						if (GetActiveRow()["C1061"].ToString() == "0")
						{
							if (e_.KeyEventArgs.KeyCode == Keys.Up)
							{
								// Up from any field in this group goes to C1177.
								Row.MoveFieldNo("KOBETU_D_6_C1177");
								e_.Handled = true;
							}
						}
						break;
					case "KOBETU_D_6_C1178":
					case "KOBETU_D_6_C1306":
					case "KOBETU_D_6_C1187":
					case "KOBETU_D_6_C1188":
					case "KOBETU_D_6_C1189":
					case "KOBETU_D_6_C1192":
						if (GetActiveRow()["C1061"].ToString() == "0")
						{
							if (e_.KeyEventArgs.KeyCode == Keys.Down)
							{
								// Down from any field in this group goes to C1118.
								Row.MoveFieldNo("KOBETU_D_6_C1118");
								e_.Handled = true;
							}
						}
						break;
				}

				#endregion

				#endregion
			}
			catch { }

			// The empty catch above means base navigation runs whenever Handled is still false,
			// including when an exception stopped a case before it set the flag.
			if (!e_.Handled)
				base.FormMDIBase_MovingCell(e_);
		}

		public override void ToolBarExecuteTeisyutuKubun(object sender, EventArgs e)
		{
			// LeaveCell commits the cell being edited before the dialog reads D.
			if (Row.Editor != null)
				(Row.Editor as IInputCompo).LeaveCell();

			// The dialog receives D, TeisyutuSettei, the KOBETU6 table name and the VIEWIDX
			// column, and the using block disposes it after it closes.
			using (FormPresentationDivisionSettei f = new FormPresentationDivisionSettei(D, this.TeisyutuSettei, "KOBETU6", "VIEWIDX"))
			{
				if (f.ShowDialog() == DialogResult.OK)
				{
					// Recalculation and the Modified flag are applied only after OK and only when
					// the data is not read-only. The argument is the first six characters of the
					// form's Name, so a name of "Table_KOBETU" would pass "Table_".
					if (!D.IsReadOnly)
					{
						D.ForcedInvokeCalculate(this.Name.Substring(0, 6));
						D.Modified = true;
					}

					// Only this form redraws when the タブ表示 toolbar button is checked and there is
					// one tab group. Every other case redraws all MDI children.
					if ((((this.MdiParent as FormMain).Toolbars.Tools["タブ表示"]) as StateButtonTool).Checked)
					{
						if ((this.MdiParent as FormMain).ultraTabbedMdiManager1.TabGroups.Count > 1)
							(this.MdiParent as FormMain).RedrawMDIChildren();
						else
							this.ReDraw();
					}
					else
						(this.MdiParent as FormMain).RedrawMDIChildren();

					// After the redraw, focus returns to the field number that was active.
					MoveFieldNo(GetActiveFldNo(), 0);
				}
			}
		}

		public override void ToolBarExecuteList(object sender, EventArgs e)
		{
			// The edited cell is committed before the data list opens. The dialog is modal, and
			// its result is not used.
			if (Row.Editor != null)
				(Row.Editor as IInputCompo).LeaveCell();

			using (FormDataList f = new FormDataList(D, this, false))
				f.ShowDialog();
		}
	}
}
