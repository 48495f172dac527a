/*
 * Runs the e-filing data schema check over the reports listed in the MainMenu table, with
 * _dataManager as the shared data source. SchemaCheck builds a SchemaClass and a
 * SchemaIkkatsuCheck and hands the latter four callbacks defined here. TyohyoKobetuCheck answers
 * whether a report ID is checked. SetCellValue turns a data row into text for a named error-list
 * column, TyohyoOpen opens a report and moves focus to a field, and GetForm builds a form instance
 * for an ID. Many branches pick between form variants by whether KKIHON_T_1_1_7 (or
 * KKIHON_T_1_1_8) is zero.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.SchemaCheck;

namespace Hand.Fendevio.Hotei30
{
	public partial class FormMain : FormMainBase
	{
		/// <summary>
		/// 電子申告データのスキーマチェック：提出の対象とする帳票のデータをチェックし、エラー一覧を表示する
		/// </summary>
		private void SchemaCheck()
		{
			// チェックのために画面を作成しても、データの変更とはしない
			bool modified = _dataManager.Modified;
			// Both checker objects are rebuilt on every run, so no state from an earlier check
			// carries over into the fields _schemaClass and _schemaIkkatsu.
			_schemaClass = new SchemaClass(_dataManager);
			_schemaIkkatsu = new SchemaIkkatsuCheck(_dataManager, _schemaClass, ucSchemaError, TyohyoKobetuCheck, SetCellValue, TyohyoOpen, GetForm);
			// Execute returns a count that drives the display below; only the MainMenu table is
			// passed in as the list of reports to consider.
			int count = _schemaIkkatsu.Execute(_dataManager.T.Tables["MainMenu"]);
			_dataManager.Modified = modified;

			// The dockable window is shown only for a positive count; a count of zero hides it and
			// shows the information message instead.
			this.dockableWindow1.Visible = count > 0;
			if (count == 0)
			{
				FendevioCommon2.MessageManager.SimpleMessageShow("電子申告データのチェック", "エラーはありません。", "", "", FendevioCommon2.MessageIconType.Information);
			}
		}

		/// <summary>
		/// Returns a new, unshown form for the report ID, or null in three cases: a record-based
		/// report whose first table is empty, an ID not in the switch, or a constructor that
		/// throws.
		/// </summary>
		private FormMDIBase GetForm(string id_)
		{
			FormMDIBase child = null;
			// 個人別はダミー
			try
			{
				// Record-based reports open only once their first table holds at least one row (the
				// screens that make their own first row, masters and statements, are not held back).
				// A missing table makes the lookup throw, which is swallowed and falls through to
				// creating the form.
				switch (id_)
				{
					case "KMESAI":
					case "TMESAI":
					case "KOBETU":
						if (_dataManager.T.Tables["KSYAIN1"].Rows.Count == 0)
							return child;
						break;
					case "HOUSYU":
						if (_dataManager.T.Tables["KJUKYU1"].Rows.Count == 0)
							return child;
						break;
					case "SOKATU":
						if (_dataManager.T.Tables["KSITYO1"].Rows.Count == 0)
							return child;
						break;
				}
			}
			catch
			{
				// 一つも作成されていない
				// 何もしない
			}

			// Any exception from a form constructor is swallowed, so the caller just receives null
			// for that ID.
			try
			{
				switch (id_)
				{
					case "KKIHON":
						child = new Table_KKIHON(_dataManager);
						break;
					case "KZKIHO":
						child = new Table_KZKIHO(_dataManager);
						break;
					case "KZDAIS":
						child = new Table_KZDAIS(_dataManager);
						break;
					// KSITYO and SOKATU choose their variant by KKIHON_T_1_1_8 (zero gives _0,
					// otherwise _2 or _1). Most of the other reports choose by KKIHON_T_1_1_7.
					case "KSITYO":
						if (_dataManager["KKIHON_T_1_1_8"].I == 0)
							child = new Table_KSITYO_0(_dataManager);
						else
							child = new Table_KSITYO_2(_dataManager);
						break;
					case "KSYAIN":
						child = new Table_KSYAIN(_dataManager);
						break;
					case "KJUKYU":
						child = new Table_KJUKYU(_dataManager);
						break;
					case "KFUDOU":
						child = new Table_KFUDOU(_dataManager);
						break;
					case "MEMO00":
						child = new Table_MEMO(_dataManager);
						break;
					case "KMESAI":
						child = new Table_KMESAI(_dataManager);
						break;
					case "TMESAI":
						child = new Table_TMESAI(_dataManager);
						break;
					case "KOBETU":
						child = new Table_KOBETU(_dataManager);
						break;
					case "SOKATU":
						if (_dataManager["KKIHON_T_1_1_8"].I == 0)
							child = new Table_SOKATU_0(_dataManager);
						else
							child = new Table_SOKATU_1(_dataManager);
						break;
					case "TAISYK":
						if (_dataManager["KKIHON_T_1_1_7"].I == 0)
							child = new Table_TAISYK_0(_dataManager);
						else
							child = new Table_TAISYK_1(_dataManager);
						break;
					// GOTRAN has a single form regardless of KKIHON_T_1_1_7.
					case "GOTRAN":
						child = new Table_GOTRAN_0(_dataManager);
						break;
					case "HOUSYU":
						if (_dataManager["KKIHON_T_1_1_7"].I == 0)
							child = new Table_HOUSYU_0(_dataManager);
						else
							child = new Table_HOUSYU_1(_dataManager);
						break;
					case "SIYORY":
						if (_dataManager["KKIHON_T_1_1_7"].I == 0)
							child = new Table_SIYORY_0(_dataManager);
						else
							child = new Table_SIYORY_1(_dataManager);
						break;
					case "YZRIUK":
						if (_dataManager["KKIHON_T_1_1_7"].I == 0)
							child = new Table_YZRIUK_0(_dataManager);
						else
							child = new Table_YZRIUK_1(_dataManager);
						break;
					case "ASSENN":
						if (_dataManager["KKIHON_T_1_1_7"].I == 0)
							child = new Table_ASSENN_0(_dataManager);
						else
							child = new Table_ASSENN_1(_dataManager);
						break;
					case "HIKYJU":
						if (_dataManager["KKIHON_T_1_1_7"].I == 0)
							child = new Table_HIKYJU(_dataManager);
						else
							child = new Table_HIKYJU_1(_dataManager);
						break;
					case "GHOTEI":
						if (_dataManager["KKIHON_T_1_1_7"].I == 0)
							child = new Table_GHOTEI(_dataManager);
						else
							child = new Table_GHOTEI_1(_dataManager);
						break;
					case "GHKYJU":
						if (_dataManager["KKIHON_T_1_1_7"].I == 0)
							child = new Table_GHKYJU(_dataManager);
						else
							child = new Table_GHKYJU_1(_dataManager);
						break;
					case "NIPPAN":
						child = new Table_NIPPAN(_dataManager);
						break;
					case "NNOTOK":
						child = new Table_NNOTOK(_dataManager);
						break;
					case "NHOSYU":
						child = new Table_NHOSYU(_dataManager);
						break;
					case "HAITOU":
						if (_dataManager["KKIHON_T_1_1_7"].I == 0)
							child = new Table_HAITOU(_dataManager);
						else
							child = new Table_HAITOU_1(_dataManager);
						break;
					case "GHAITO":
						if (_dataManager["KKIHON_T_1_1_7"].I == 0)
							child = new Table_GHAITO(_dataManager);
						else
							child = new Table_GHAITO_1(_dataManager);
						break;
					case "DKIHON":
						child = new Table_DKIHON(_dataManager);
						break;
				}
			}
			catch
			{
			}

			return child;
		}

		/// <summary>
		/// Opens the report for ID_ and puts focus on fieldNo_. A viewidx_ of 0 means a
		/// single-record form. A positive viewidx_ is the 1-based grid row of the record at fault.
		/// </summary>
		private void TyohyoOpen(string ID_, string kubun_, string text_, string fieldNo_, int viewidx_)
		{
			// True only when the value is exactly 1, whereas GetForm and TyohyoKobetuCheck test
			// for zero.
			bool nensyu3305 = (_dataManager["KKIHON_T_1_1_7"].I == 1);
			// 宛先の作成
			MakeMdiChild(ID_, kubun_, text_);

			// 該当項番にフォーカスを移す際に、対象からは外れているタブを選択する項目
			if (viewidx_ == 0)
			{
				FormMDIBase fm = this.ActiveMdiChild as FormMDIBase;
				int idx = -1;
				// The tab index comes from the third underscore part of fieldNo_. For example,
				// "12" gives 0, "25" gives 1, "31" gives 2, and a one-character part such as "3"
				// gives 3. With fewer than three parts idx stays -1. Only the three _1 tabbed
				// forms below use it.
				string[] arr = fieldNo_.Split('_');
				if (arr.Length > 2)
				{
					if (arr[2].Length > 1)
						idx = (arr[2][0] == '1' ? 0 : (arr[2][0] == '2' ? 1 : 2));
					else
						idx = 3;
				}
				switch (ID_)
				{
					case "KKIHON":
						(fm as Table_KKIHON).tabControl1.SelectTab(0);
						break;
					case "GHOTEI":
						if (nensyu3305)
							(fm as Table_GHOTEI_1).tabControl1.SelectTab(idx);
						break;
					case "GHKYJU":
						if (nensyu3305)
							(fm as Table_GHKYJU_1).tabControl1.SelectTab(idx);
						break;
					case "GHAITO":
						if (nensyu3305)
							(fm as Table_GHAITO_1).tabControl1.SelectTab(idx);
						break;
				}
				// Called after the tab is selected so the target field lies on the visible page.
				fm.MoveFieldNo(fieldNo_);
				return;
			}

			if (this.ActiveMdiChild is FormMDIBaseHotei)
			{
				FormMDIBaseHotei fm = this.ActiveMdiChild as FormMDIBaseHotei;

				// A row beyond the grid ends the call silently; with 5 rows, viewidx_ 6 returns
				// and viewidx_ 5 selects row index 4.
				if (fm.dataGridView1.Rows.Count < viewidx_)
					return;

				fm.dataGridView1.Rows[viewidx_ - 1].Selected = true;
				// The first cell of the chosen row must hold an integer; it is parsed and passed
				// to SelectReDraw to show that record.
				fm.SelectReDraw(int.Parse(fm.dataGridView1.Rows[viewidx_ - 1].Cells[0].Value.ToString()));

				int idx = 0;
				// For a "D" field such as "HOUSYU_D_1_C3", idx becomes 3 from the fourth part; any
				// other second part leaves 0. idx feeds Is今回提出分.
				string[] arr = fieldNo_.Split('_');
				if (arr[1] == "D")
					idx = Convert.ToInt32(arr[3].Replace("C", ""));

				switch (ID_)
				{
					case "KOBETU":
						{
							Table_KOBETU fm_t = (Table_KOBETU)this.ActiveMdiChild;
							Table_KKIHON.DenshiTeisyutuKubun kubun = Table_KKIHON.GetDenshiTeisyutuKubun(_dataManager);
							bool iseltax = Table_KKIHON.IsUseELTax(_dataManager);
							
							string tabname = "";
							// The third part of fieldNo_ ("1" to "7") picks the KOBETU tab key.
							// "6" and "7" also depend on the submission kind and on eLTax use.
							switch(arr[2])
							{
								case "1":
									tabname = Table_KOBETU.KobetuTabKey.人的控除差.ToString();
									break;
								case "2":
									tabname = Table_KOBETU.KobetuTabKey.扶養控除等.ToString();
									// The extra tab control is reset to its first page for the
									// dependant-deduction tab.
									fm_t.tabControl2.SelectTab(0);
									break;
								case "3":
									tabname = Table_KOBETU.KobetuTabKey.保険料控除等.ToString();
									break;
								case "4":
									tabname = Table_KOBETU.KobetuTabKey.保険料控除申告書.ToString();
									break;
								case "5":
									tabname = Table_KOBETU.KobetuTabKey.年末調整.ToString();
									break;
								case "6":
									if(kubun == Table_KKIHON.DenshiTeisyutuKubun.新規)
									{
										tabname = iseltax?Table_KOBETU.KobetuTabKey.源泉徴収票_新規_eLTax.ToString():Table_KOBETU.KobetuTabKey.源泉徴収票_新規.ToString();
									}
									else
									{
										tabname = iseltax?Table_KOBETU.KobetuTabKey.源泉徴収票_訂正_eLTax.ToString():Table_KOBETU.KobetuTabKey.源泉徴収票_訂正.ToString();
									}
									break;
								case "7":
									tabname = iseltax?Table_KOBETU.KobetuTabKey.前回提出分_eLTax.ToString():Table_KOBETU.KobetuTabKey.前回提出分.ToString();
									break;
							}
							fm_t.ultraTabControl1.Tabs[tabname].Selected = true;
						}
						break;
					case "TAISYK":
						if (nensyu3305)
						{
							System.Windows.Forms.TabControl tc = (fm as Table_TAISYK_1).tabControl1;
							// Page 0 is taken when Is今回提出分 is true for this row index, page 1
							// otherwise; only the _1 variant has this tab control.
							tc.SelectTab(Is今回提出分(ID_, idx) ? 0 : 1);	// 今提出分を選択
						}
						break;
					case "HOUSYU":
						if (nensyu3305)
						{
							System.Windows.Forms.TabControl tc = (fm as Table_HOUSYU_1).tabControl1;
							tc.SelectTab(Is今回提出分(ID_, idx) ? 0 : 1);	// 今提出分を選択
						}
						break;
					case "SIYORY":
						if (nensyu3305)
						{
							System.Windows.Forms.TabControl tc = (fm as Table_SIYORY_1).tabControl1;
							tc.SelectTab(Is今回提出分(ID_, idx) ? 0 : 1);	// 今提出分を選択
						}
						break;
					case "YZRIUK":
						if (nensyu3305)
						{
							System.Windows.Forms.TabControl tc = (fm as Table_YZRIUK_1).tabControl1;
							tc.SelectTab(Is今回提出分(ID_, idx) ? 0 : 1);	// 今提出分を選択
						}
						break;
					case "ASSENN":
						if (nensyu3305)
						{
							System.Windows.Forms.TabControl tc = (fm as Table_ASSENN_1).tabControl1;
							tc.SelectTab(Is今回提出分(ID_, idx) ? 0 : 1);	// 今提出分を選択
						}
						break;
					case "HIKYJU":
						if (nensyu3305)
						{
							System.Windows.Forms.TabControl tc = (fm as Table_HIKYJU_1).tabControl1;
							tc.SelectTab(Is今回提出分(ID_, idx) ? 0 : 1);	// 今提出分を選択
						}
						break;
					case "HAITOU":
						if (nensyu3305)
						{
							System.Windows.Forms.TabControl tc = (fm as Table_HAITOU_1).tabControl1;
							tc.SelectTab(Is今回提出分(ID_, idx) ? 0 : 1);	// 今提出分を選択
						}
						break;
				}
				fm.MoveFieldNo(fieldNo_);
			}
			else
				(this.ActiveMdiChild as FormMDIBase).MoveFieldNo(fieldNo_, viewidx_ - 1);
		}

		/// <summary>
		/// Returns the text for one error-list column, taken from row_ for report ID_. Any column
		/// or ID not matched below yields an empty string.
		/// </summary>
		private string SetCellValue(string columnName_, string ID_, DataRow row_)
		{
			string value = "";
			switch (ID_)
			{
				case "KSYAIN":
				case "KJUKYU":
				case "KFUDOU":
					// The three master tables share C11 for the number but keep the name in
					// different columns (C14, C15, C16).
					if (columnName_ == "No.")
					{
						value = row_["C11"].ToString();
					}
					else if (columnName_ == "氏名又は名称")
					{
						switch (ID_)
						{
							case "KSYAIN":
								value = row_["C14"].ToString();
								break;
							case "KJUKYU":
								value = row_["C15"].ToString();
								break;
							case "KFUDOU":
								value = row_["C16"].ToString();
								break;
						}
					}
					break;
				case "KSITYO":
					if (columnName_ == "No.")
					{
						// KSITYO rows are numbered by VIEWIDX rather than a stored number column.
						value = row_["VIEWIDX"].ToString();
					}
					else if (columnName_ == "氏名又は名称")
					{
						value = row_["C11"].ToString();
					}
					break;
				case "KOBETU":
					if (columnName_ == "社員No.")
					{
						value = row_["C11"].ToString();
					}
					else if (columnName_ == "氏名")
					{
						value = row_["C14"].ToString();
					}
					break;
				case "SOKATU":
					if (columnName_ == "市町村名")
					{
						value = row_["C11"].ToString();
					}
					break;
				case "TAISYK":
					if (columnName_ == "受給者No.")
					{
						value = row_["C11"].ToString();
					}
					else if (columnName_ == "氏名")
					{
						value = row_["C19"].ToString();
					}
					break;
				case "HOUSYU":
				case "SIYORY":
				case "YZRIUK":
				case "ASSENN":
				case "HIKYJU":
				case "HAITOU":
					if (columnName_ == "受給者No.")
					{
						value = row_["C11"].ToString();
					}
					else if (columnName_ == "氏名")
					{
						value = row_["C15"].ToString();
					}
					break;
				case "GOTRAN":
					// GOTRAN rows hold a reference in C1. The recipient row in KJUKYU1 whose
					// VIEWIDX equals it supplies both values: C1 "3" builds the filter "VIEWIDX =
					// 3". With no match, both columns stay empty.
					DataRow[] rows = _dataManager.T.Tables["KJUKYU1"].Select("VIEWIDX = " + row_["C1"].ToString());
					if (rows.Length > 0)
					{
						if (columnName_ == "受給者No.")
						{
							value = rows[0]["C11"].ToString();
						}
						else if (columnName_ == "氏名")
						{
							value = rows[0]["C15"].ToString();
						}
					}
					break;
				case "NIPPAN":
				case "NHOSYU":
					if (columnName_ == "該当月")
					{
						// Months 1 to 9 become full-width digits while other values keep their own
						// text, then "月分" is appended: "4" gives "４月分", "11" gives "11月分".
						switch (row_["VIEWIDX"].ToString())
						{
							case "1":
								value = "１";
								break;
							case "2":
								value = "２";
								break;
							case "3":
								value = "３";
								break;
							case "4":
								value = "４";
								break;
							case "5":
								value = "５";
								break;
							case "6":
								value = "６";
								break;
							case "7":
								value = "７";
								break;
							case "8":
								value = "８";
								break;
							case "9":
								value = "９";
								break;
							default:
								value = row_["VIEWIDX"].ToString();
								break;
						}
						value += "月分";
					}
					break;
				case "NNOTOK":
					if (columnName_ == "該当月")
					{
						// VIEWIDX "1" is the first half-year label; any other value is the second.
						value = row_["VIEWIDX"].ToString() == "1" ? "１月～６月分" : "７月～12月分";
					}
					break;
			}

			return value;
		}

		/// <summary>
		/// Decides whether report ID_ takes part in the check. The two branches differ only for
		/// GHAITO, which is conditional when KKIHON_T_1_1_7 is zero and always included otherwise.
		/// IDs such as MEMO00, KMESAI and TMESAI fall to default and return false. target_ is not
		/// changed here.
		/// </summary>
		private bool TyohyoKobetuCheck(string ID_, string kubun_, ref STargets target_)
		{
			if (Convert.ToInt32(_dataManager["KKIHON_T_1_1_7"].I) == 0)
			{
				switch (ID_)
				{
					case "KKIHON":
					case "KSITYO":
					case "KSYAIN":
					case "KJUKYU":
					case "KFUDOU":
					case "KOBETU":
					case "TAISYK":
					case "GOTRAN":
					case "HOUSYU":
					case "SIYORY":
					case "YZRIUK":
					case "ASSENN":
					case "HIKYJU":
					case "HAITOU":
					case "SOKATU":
					case "GHOTEI":
					case "NIPPAN":
					case "NNOTOK":
					case "NHOSYU":
					case "GHKYJU":
					case "DKIHON":
						return true;
					case "KZKIHO":
						// KZKIHO is checked only when SchemaUtility reports existing data for it.
						return SchemaUtility.IsExistKZKIHOData(_dataManager);
					case "KZDAIS":
						{
							// KZDAIS is gated on KZDAIR data. The condition is KZDAIR_T_5_2_1
							// equal to "1", and the columns are KZDAIR_T_3_{no}_{month} for no
							// 1–3. Months 2, 4 and 8 are skipped, leaving 27 names, and
							// KZDAIR_T_4_1_1 brings the total to 28.
							Dictionary<string, string> targetH = new Dictionary<string, string>();
							targetH.Add("KZDAIR_T_5_2_1", "1");

							List<string> targetColumn = new List<string>();
							for (int no = 1; no <= 3; ++no)
							{
								for (int month = 1; month <= 12; ++month)
								{
									if (month == 2 || month == 4 || month == 8)
										continue;
									targetColumn.Add(string.Format("KZDAIR_T_3_{0}_{1}", no, month));
								}
							}
							targetColumn.Add("KZDAIR_T_4_1_1");
							return _dataManager.IsExistHashData("KZDAIR", targetH, targetColumn);
						}
					case "GHAITO":
						// GHAITO is a target only while the GHAITO_T_2_3_6 value is nonzero.
						return _dataManager["GHAITO_T_2_3_6"].C != 0;
					default:
						return false;
				}
			}
			else
			{
				switch (ID_)
				{
					case "KKIHON":
					case "KSITYO":
					case "KSYAIN":
					case "KJUKYU":
					case "KFUDOU":
					case "KOBETU":
					case "TAISYK":
					case "GOTRAN":
					case "HOUSYU":
					case "SIYORY":
					case "YZRIUK":
					case "ASSENN":
					case "HIKYJU":
					case "HAITOU":
					case "SOKATU":
					case "GHOTEI":
					case "GHKYJU":
					case "GHAITO":
					case "NIPPAN":
					case "NNOTOK":
					case "NHOSYU":
					//　平成31年提出対象申告書　法定調書合計表
					case "DKIHON":
						return true;
					case "KZKIHO":
						return SchemaUtility.IsExistKZKIHOData(_dataManager);
					// Same KZDAIR gate as in the zero branch, built from the same 28 column names.
					case "KZDAIS":
						{
							Dictionary<string, string> targetH = new Dictionary<string, string>();
							targetH.Add("KZDAIR_T_5_2_1", "1");

							List<string> targetColumn = new List<string>();
							for (int no = 1; no <= 3; ++no)
							{
								for (int month = 1; month <= 12; ++month)
								{
									if (month == 2 || month == 4 || month == 8)
										continue;
									targetColumn.Add(string.Format("KZDAIR_T_3_{0}_{1}", no, month));
								}
							}
							targetColumn.Add("KZDAIR_T_4_1_1");
							return _dataManager.IsExistHashData("KZDAIR", targetH, targetColumn);
						}
					default:
						return false;
				}
			}
		}
	}
}
