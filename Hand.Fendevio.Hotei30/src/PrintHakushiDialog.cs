/*
 * Sets up a print dialog for several tabbed groups of printable forms, all driven by one shared
 * DataManager. The constructor names the print DLL and subscribes to the base class's range-button
 * event. Load fills each grid with SetHandGridView, loads print settings into injiControl1 and
 * ties radioButton9 to the SOKATU_C rows. IsID decides per form group which IDs get false. IsRange
 * stores, per ID, a table name in DBTableName and one flag per record in RangeItems.
 * RangeButtonClick later reads both for the same ID and labels records in the same sorted order,
 * so IsRange must have run first.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Hand.Fendevio.Hotei30;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolTip;
namespace Hand.Fendevio.Hotei30
{
	/// <summary>
	/// PrintHakushiDialog の概要の説明です。
	/// </summary>
	public class PrintHakushiDialog : Hand.Fendevio.Lambda.Print.HandPrintHakushiDialog
	{
		/// <summary>
		/// Designer component container; Dispose releases it only when it is not null.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
		private UltraLabel labelTitle;
		/// <summary>
		/// Print-settings control. Load fills it from DataManager, and SaveInjiSettei and the Close
		/// button write it back.
		/// </summary>
		private InjiControl injiControl1;

		public PrintHakushiDialog()
		{

            InitializeComponent();

			// Set right after InitializeComponent, so the value is in place before the Load event
			// can run.
			PRINTDATADLL = "HoteiPrn30.dll";
			// Routes the base dialog's range button to RangeButtonClick, which receives the form
			// ID and the title to show.
			this.onRangeButtonClick += new RangeButtonClick(this.RangeButtonClick);


		}

		#region 様々なイベント
		/// <summary>
		/// Calls the base step first, then applies a minimum size of 685x580 and a size of 780x580;
		/// the minimum matches the designer's MinimumSize.
		/// </summary>
		protected override void BeforeLoadFormSetting()
		{
			base.BeforeLoadFormSetting();

			//最小サイズの変更
			Utility.FormMinimumSizeChange(this, new Size(685,580));
			//全体のフォームサイズ
			Utility.FormSizeChange(this, new Size(780,580));
		}

		/// <summary>
		/// Settings are loaded before the grids are built. The radioButton9 handler is attached
		/// last, so the SOKATU_C rows exist when it first runs.
		/// </summary>
		private void PrintHakushiDialog_Load(object sender, System.EventArgs e)
		{
			HoteiUtility.SetHeaderFooter(HeaderFooter);


			injiControl1.SetteiLoad(this.DataManager);
			//
			this.tabPage1.Tab.Text = "税理士情報";

			//基本情報
			this.SetHandGridView(this.handDataGridView1,"基本情報");
			// The column indexes used in this method assume the layout that SetHandGridView
			// builds: column 3 is the check column, column 8 holds the form ID, and column 2 holds
			// the display text.
			this.handDataGridView1.Columns[3].HeaderText = string.Empty;

			//調書
			this.tabPage2.Tab.Text = "法定調書";
			this.SetHandGridView(this.handDataGridView2,"法定調書");
			this.handDataGridView2.Columns[3].HeaderText = string.Empty;
			this.handDataGridView2.Columns[5].Visible = false;
			this.handDataGridView2.Columns[0].Visible = false;
	
			// Every row must have a non-null value in column 8, or ToString throws. Column 5 is
			// cast to DataGridViewDisableCheckBoxCell, so each grid row must hold that cell type.
			foreach (DataGridViewRow dr in this.handDataGridView2.Rows)
			{
				//[コントロール用]項目はCheckBoxのEditにしない
				((DataGridViewDisableCheckBoxCell)dr.Cells[5]).VisibleCell = false;
				
				// This is a substring match, so any ID containing GHOTEI (for example GHOTEI_3)
				// gets the suffix appended to its column 2 text.
				if(dr.Cells[8].Value.ToString().IndexOf("GHOTEI")!=-1)
				{
					dr.Cells[2].Value += "【控用】";
				}
			}

			//納付書
			this.tabPage3.Tab.Text = "納付書";
			this.SetHandGridView(this.handDataGridView3,"所得税徴収高計算書");
			this.handDataGridView3.Columns[3].HeaderText = string.Empty;
			this.handDataGridView3.Columns[5].Visible = false;
			this.handDataGridView3.Columns[0].Visible = false;

			//一覧
			this.tabPage4.Tab.Text = "一覧";
			this.SetHandGridView(this.handDataGridView4,"一覧表");
			this.handDataGridView4.Columns[3].HeaderText = string.Empty;

			//カラー
			this.tabPage5.Tab.Text = "カラー";
			this.SetHandGridView(this.handDataGridView5,"合計表等");
			this.handDataGridView5.Columns[3].HeaderText = string.Empty;
			this.handDataGridView5.Columns[5].Visible = false;
			this.handDataGridView5.Columns[0].Visible = false;

			foreach (DataGridViewRow dr in this.handDataGridView5.Rows)
			{
				//[コントロール用]項目はCheckBoxのEditにしない
				((DataGridViewDisableCheckBoxCell)dr.Cells[5]).VisibleCell = false;
			}


			this.panel4.Visible = false;

			// Tooltips on this form follow the global configuration flag instead of a per-dialog
			// setting.
			this.ultraToolTipManagerBase.Enabled = ConfigManager.GetInstance().Setting.IsTooltipShow;
			

			injiControl1.injiSettei21.radioButton9.CheckedChanged += new EventHandler(this.radioButton9_CheckedChanged);
			// Called once here so the SOKATU_C rows and PRINT10 match the radio button's initial
			// state before any user change.
			ChangeSokatu_CVisible();
		}


		private void PrintHakushiDialog_Shown(object sender, System.EventArgs e)
		{
			// After the form is shown, the 法定調書 tab is selected, not the first tab.
			tabPrintList.SelectedTab = this.tabPage2.Tab;
		}

		private void radioButton9_CheckedChanged(object sender, EventArgs e)
		{
			ChangeSokatu_CVisible();
		}






		/// <summary>
		/// Keeps the SOKATU_C rows in grid 5 and the PRINT10 value consistent with radioButton9.
		/// When it is checked, the rows are shown and PRINT10 is 0. When it is unchecked, the rows
		/// are hidden, their check cell is cleared and PRINT10 is 1. An exception ends the method
		/// silently, and rows already changed keep their new state.
		/// </summary>
		private void ChangeSokatu_CVisible()
		{
			try
			{

				 if (injiControl1.injiSettei21.radioButton9.Checked)
				{
					foreach (DataGridViewRow dr in this.handDataGridView5.Rows)
					{
						if (dr.Cells[8].Value.ToString() == "SOKATU_C")
						{
							dr.Visible = true;
						}
					}
					this.DataManager[HoteiUtility.PRINT10].I = 0;
				}
				else
				{
					foreach (DataGridViewRow dr in this.handDataGridView5.Rows)
					{
						if (dr.Cells[8].Value.ToString() == "SOKATU_C")
						{
							// Clearing column 3 along with hiding the row means a row the user can
							// no longer see does not stay checked.
							dr.Visible = false;
							((DataGridViewCheckBoxCell)(DataGridViewDisableCheckBoxCell)dr.Cells[3]).Value = false;
						}
					}
					this.DataManager[HoteiUtility.PRINT10].I = 1;
				}
			}
			catch
			{
			}
		}



		/// <summary>
		/// Returns false for the IDs listed under each form group. Some IDs are decided from
		/// DataManager values. Any other ID, and any form group not listed, falls through to true.
		/// </summary>
		protected override bool IsID(string ID_, string form_)
		{
			switch(form_)
			{
				case "基本情報":
					switch(ID_){
						case "KKIHON":
						case "KSYAIN":
						case "KSYAIN_1":
						case "KJUKYU":
						case "KFUDOU":
							return false;
						default:
							break;
					}
					break;
				case "法定調書":
					switch(ID_)
					{
						case "SHAIGU":
							// SHAIGU and SHOKEN return false only when their KKIHON value is
							// exactly 1; any other value gives true.
							return DataManager["KKIHON_T_1_1_19"].I != 1;
						case "SHOKEN":
							return DataManager["KKIHON_T_1_1_4"].I != 1;
						case "KMESAI":
						case "TMESAI":
						case "SHUYOU_2":
						case "GENHYO_6":
						case "SOKATU_3":
							return false;
						case "GENHYO_10_M":
						case "GENHYO_10_C":
						case "GENHYO_10":
						case "GENHYO_11":
						case "GENHYO_12":
						case "GENHYO_13":
						case "GENHYO_14":
						case "SOKATU_4":
						case "SOKATU_5":
						case "SOKATU_4_C":
						case "SOKATU_4_M":
							return false;
						case "GHOTEI_1":
						case "GHOTEI_2":
						case "GHOTEI_3":
						case "GHOTEI_4":
						case "GHKYJU_1":
						case "GHKYJU_2":
						case "GHKYJU_3":
						case "GHKYJU_4":
						case "GHAITO_91":
						case "GHAITO_92":
						case "GHAITO_93":
						case "GHAITO_94":
						case "GENHYO_4":
						case "HIKYJU_1":
						case "TAISYK_1":
						case "HOUSYU_1":
						case "SIYORY_1":
						case "ASSENN_1":
						case "HAITOU_2":
						case "YZRIUK_1":
							return false;
						case "FUTSUU":
						case "FUTSUU_1":
							return false;
						default:
							break;
					}
					break;
				case "合計表等":
					switch(ID_)
					{
						case "GHOTEI_C1":
						case "GHOTEI_C2":
						case "GHOTEI_C3":
						case "GHOTEI_C4":
							return false;
						default:
							break;
					}
					break;
				case "所得税徴収高計算書":
					switch(ID_)
					{
						case "NIPPAN_1":
						case "NIPPAN_2":
						case "NNOTOK_1":
						case "NNOTOK_2":
						case "NHOSYU_1":
						case "NHOSYU_2":
							return false;
						case "NIPPAN":
							// NIPPAN returns false only when all six values match. With 6=0, 18=0,
							// 10=1, 12=6, 14=7, 16=12, GetNIPPANEffectivelyMonth clears months 1–6
							// and 7–12, so no month is left.
							bool flag_ = true;
							if (DataManager["KKIHON_T_1_1_6"].I == 0 && DataManager["KKIHON_T_1_1_18"].I == 0 
								&& DataManager["KKIHON_T_1_1_10"].I == 1 && DataManager["KKIHON_T_1_1_12"].I == 6 
								&& DataManager["KKIHON_T_1_1_14"].I == 7 && DataManager["KKIHON_T_1_1_16"].I == 12) flag_ = false;
							return flag_;

						case "NNOTOK":
							// This returns false exactly when both values 6 and 18 are non-zero.
							// That is also the case where both flags from
							// GetNNOTOKEffectivelyMonth are false.
							if (DataManager["KKIHON_T_1_1_6"].I != 0) return DataManager["KKIHON_T_1_1_18"].I == 0;
							else return true;
						default:
							break;
					}
					break;
				case "一覧表":
					switch(ID_)
					{
						case "STYORN":
						case "STYORN_1":
						case "STYORN_3":
							return false;
						case "GOTRAN":
						case "HITORI":
							// GOTRAN and HITORI return true only when KKIHON_T_1_1_5 is 0.
							return DataManager["KKIHON_T_1_1_5"].I == 0;
						default:
							break;
					}
					break;
			}
		
			return true;
		}




		/// <summary>
		/// First maps the ID to its record table and stores the mapping in DBTableName. An ID with
		/// no mapping returns false and stores nothing. It then builds one selection flag per
		/// record and stores the array in RangeItems under the same ID.
		/// </summary>
		protected override bool IsRange(string ID_)
		{
			System.Data.DataRow[] DataRow;
			string Filter_ = string.Empty;
			bool[] RangeItem_;
			switch (ID_)
			{
				case "KGENBO":
					this.DBTableName.Add(ID_, "KSYAIN1");
					break;
				case "SHUYOU_1":
					this.DBTableName.Add(ID_, "KSYAIN1");
					break;
				case "SHOKEN":
					this.DBTableName.Add(ID_, "KSYAIN1");
					break;
				case "SHAIGU":
					this.DBTableName.Add(ID_, "KSYAIN1");
					break;
				case "GENHYO_5":
					this.DBTableName.Add(ID_, "KSYAIN1");
					break;
				case "GENHYO_7":
					this.DBTableName.Add(ID_, "KSYAIN1");
					break;
				case "GENHYO_8":
					this.DBTableName.Add(ID_, "KSYAIN1");
					break;
				case "GENHYO_9":
					this.DBTableName.Add(ID_, "KSYAIN1");
					break;
				case "SOKATU_2":
					this.DBTableName.Add(ID_, "KSITYO1");
					break;
				case "HOUSYU":
					this.DBTableName.Add(ID_, "KJUKYU1");
					break;
				case "HITORI":
					this.DBTableName.Add(ID_, "KJUKYU1");
					break;
				case "TAISYK_2":
				case "TAISYK_3":
				case "TAISYK_4":
					this.DBTableName.Add(ID_, "TAISYK1");
					break;
				case "SIYORY":
					this.DBTableName.Add(ID_, "SIYORY1");
					break;
				case "YZRIUK":
					this.DBTableName.Add(ID_, "YZRIUK1");
					break;
				case "ASSENN":
					this.DBTableName.Add(ID_, "ASSENN1");
					break;
				case "HIKYJU":
					this.DBTableName.Add(ID_, "HIKYJU1");
					break;
				case "HAITOU_3":
					this.DBTableName.Add(ID_, "HAITOU1");
					break;
				case "NIPPAN":
					this.DBTableName.Add(ID_, "NIPPAN1");
					break;
				case "NNOTOK":
					this.DBTableName.Add(ID_, "NNOTOK1");
					break;
				case "NHOSYU":
					this.DBTableName.Add(ID_, "NHOSYU1");
					break;
				case "GENHYO_5_C":
					this.DBTableName.Add(ID_, "KSYAIN1");
					break;
				case "GENHYO_9_C":
					this.DBTableName.Add(ID_, "KSYAIN1");
					break;
				case "SOKATU_C":
					this.DBTableName.Add(ID_, "KSITYO1");
					break;
				default:
					return false;
			}

			// The array length is the record count of the mapped table with an empty filter. Each
			// loop below indexes its row array up to this length, so those arrays must have at
			// least that many rows.
			RangeItem_ = new bool[PrintUtility.RecordCount(this.DataManager.T.Tables[(string)DBTableName[ID_]], Filter_)];

			switch(ID_)
			{
				case "SHUYOU_1":
					// The (byte) unbox requires C401 to be stored as a byte. A record starts
					// selected only when C401 is 0 or 1 and C1107 of the matching "6" row is
					// empty.
					DataRow = HoteiUtility.GetSortKOBETU(this.DataManager, "2");
					System.Data.DataRow[] KOBETU_5 = HoteiUtility.GetSortKOBETU (this.DataManager, "6");
					for(int i = 0 ; i < RangeItem_.Length ; i++)
					{
						RangeItem_[i] = ((byte)DataRow[i]["C401"] == 0 || (byte)DataRow[i]["C401"] == 1) && KOBETU_5[i]["C1107"].ToString() == "";
					}
					break;
				case "SHOKEN":
				case "SHAIGU":
					DataRow = HoteiUtility.GetSortKOBETU (this.DataManager, "2");
					for(int i = 0 ; i < RangeItem_.Length ; i++)
					{
						// A record starts selected only when its C401 reads "0".
						RangeItem_[i] = DataRow[i]["C401"].ToString() == "0";
					}

					break;
				case "GENHYO_7":
					DataRow = HoteiUtility.GetSortKOBETU (this.DataManager, "6");
					for(int i = 0 ; i < RangeItem_.Length ; i++)
					{
                        RangeItem_[i] = DataRow[i]["C1062"].ToString() == "0";
					}
					break;
				case "GENHYO_9":
				case "GENHYO_9_C":
					// Rows are taken in VIEWIDX order, the same order RangeButtonClick uses for
					// labels. Rows with a non-empty C22, which the dialog labels eLTAX, start
					// unselected.
					DataRow = this.DataManager.T.Tables[(string)DBTableName[ID_]].Select("", "VIEWIDX");
					for(int i = 0 ; i < RangeItem_.Length ; i++)
					{
						RangeItem_[i] = DataRow[i]["C22"].ToString() == "";
					}
					break;
				case "SOKATU_2":
				case "SOKATU_C":
					// Same rule for the municipality rows: a non-empty C18 (shown as eLTAX) starts
					// unselected.
					DataRow = this.DataManager.T.Tables[(string)DBTableName[ID_]].Select("", "VIEWIDX");
					for(int i = 0 ; i < RangeItem_.Length ; i++)
					{
						RangeItem_[i] = (DataRow[i]["C18"].ToString() == "");
					}
					break;
				case "TAISYK_3":
					DataRow = this.DataManager.T.Tables[(string)DBTableName[ID_]].Select("", "VIEWIDX");
					for(int i = 0 ; i < RangeItem_.Length ; i++)
					{
						// TAISYK_3 records start selected only when C20 is "0"; RangeButtonClick
						// marks those same rows with 提出.
						RangeItem_[i] = (DataRow[i]["C20"].ToString() == "0");
					}
					break;
				// When the table has records, the flags are replaced with one true entry per month
				// that GetNIPPANEffectivelyMonth allows. For example, with 6=0, 10=4, 12=6 and 18
				// non-zero, months 4–6 are cleared and 9 entries remain.
				case "NIPPAN":
					if(RangeItem_.Length > 0)
					{
						bool[] b_month_n = GetNIPPANEffectivelyMonth(this.DataManager);
						int count_n = 0;
						for (int i = 0; i < b_month_n.Length; i++)
						{
							if (b_month_n[i]) count_n++;
						}
                        RangeItem_ = new bool[count_n];

                        for (int i = 0; i < RangeItem_.Length; i++)
                        {
                            RangeItem_[i] = true;
                        }
					}
					break;
				case "NNOTOK":
					// Same approach with at most two entries, one per half-year flag from
					// GetNNOTOKEffectivelyMonth.
					if(RangeItem_.Length > 0)
					{
						bool[] b_month_n = GetNNOTOKEffectivelyMonth(this.DataManager);
						int count_n = 0;
						for (int i = 0; i < b_month_n.Length; i++)
						{
							if (b_month_n[i]) count_n++;
						}
                        RangeItem_ = new bool[count_n];

                        for (int i = 0; i < RangeItem_.Length; i++)
                        {
                            RangeItem_[i] = true;
                        }
					}
					break;
				case "NHOSYU":
					// A record is selected if, for some month j from 0 to 11, column C(11+10j) is
					// non-empty and C(13+10j) is non-zero. For j=2 those columns are C31 and C33.
					// A non-zero C153 also selects it. The (decimal) unboxes require decimal
					// columns.
					DataRow = this.DataManager.T.Tables[(string)DBTableName[ID_]].Select("", "VIEWIDX");
					for(int i = 0 ; i < RangeItem_.Length ; i++)
					{
						bool  b_n = false;
						if(DataRow.Length != 0)
						{
							for(int j = 0 ; j < 12 ; j++)
							{
								if((DataRow[i][string.Format("C{0}",11 + j * 10)].ToString() != "" && (decimal)(DataRow[i][string.Format("C{0}",13 + j * 10)]) != 0)
									|| (decimal)DataRow[i]["C153"] != 0)
								{
									b_n = true;
									break;
								}
							}
						}
						RangeItem_[i] = b_n;
					}
					break;
				default:
                    for (int i = 0; i < RangeItem_.Length; i++)
                    {
                        RangeItem_[i] = true;
                    }
					break;
			}
			// RangeItems is keyed by ID and later read and replaced by RangeButtonClick.
			RangeItems.Add(ID_,RangeItem_);
			return true;

		}

		/// <summary>
		/// Builds one label per flag in RangeItems[id_], in the row order IsRange used, and opens
		/// PrintRangeDialog. The stored flags are replaced only when the user confirms.
		/// </summary>
		private void RangeButtonClick(string id_, string title_)
		{
			using(PrintRangeDialog pf = new PrintRangeDialog(id_,false))
			{
				pf.Title = title_;
				bool[] ParentItem = (bool[])RangeItems[id_];
				ArrayList name = new ArrayList();
				System.Collections.ArrayList subItem = new ArrayList();
				// The table comes from the DBTableName entry that IsRange stored, so an ID it
				// never accepted has no table here.
				DataTable TBL = this.DataManager.T.Tables[(string)DBTableName[id_]];
				switch(id_)
				{
					case "KGENBO":
						pf.Letter = @"印刷する社員を選択してください。";
						DataRow[] row = TBL.Select("","VIEWIDX");
						for (int i = 0; i < ParentItem.Length ; i++)
						{
							name.Add(row[i]["C14"]);
						}
						break;
					case "GENHYO_9":
					case "GENHYO_9_C":
						pf.Letter = @"印刷する社員を選択してください。";
						DataRow[] row9 = TBL.Select("","VIEWIDX");
						for (int i = 0; i < ParentItem.Length ; i++)
						{
				
							if (row9[i]["C22"].ToString() != "")
							{
								// The name is padded to 20 Shift_JIS bytes so the eLTAX marker
								// lines up across rows.
								name.Add(SetHalfSpace(row9[i]["C14"].ToString(),20) + "   eLTAX");
							}
							else{
								name.Add(row9[i]["C14"]);
							}
						}
						break;
					case "GENHYO_7":
						pf.Letter = @"印刷する社員を選択してください。";
						DataRow[] row7 = TBL.Select("","VIEWIDX");
						DataRow[] KOBETU = HoteiUtility.GetSortKOBETU(this.DataManager,"6");
						for (int i = 0; i < ParentItem.Length ; i++)
						{
							if (KOBETU[i]["C1062"].ToString() == "0")
							{
								// Rows whose "6" record has C1062 of "0" get the 提出 marker. These
								// are the same rows IsRange preselects.
								name.Add(SetHalfSpace(row7[i]["C14"].ToString(),16) + "   提出");
							}
							else
							{
								name.Add(SetHalfSpace(row7[i]["C14"].ToString(),16));
							}

						}
						break;
					case "SHUYOU_1":
					case "SHOKEN":
					case "SHAIGU":
					case "GENHYO_5":
					case "GENHYO_5_C":
					case "GENHYO_8":
						pf.Letter = @"印刷する社員を選択してください。";
						DataRow[] row5 = TBL.Select("","VIEWIDX");
						// The C401 code 0–3 maps to a column label. Any other code leaves KANA
						// empty.
						DataRow[] KOBETU_2 = HoteiUtility.GetSortKOBETU (this.DataManager, "2");
						switch(id_){
							case "SHUYOU_1":
							case "GENHYO_5":
							case "GENHYO_5_C":
							case "GENHYO_8":
								DataRow[] KOBETU_5 = HoteiUtility.GetSortKOBETU (this.DataManager, "6");
								for (int i = 0; i < ParentItem.Length ; i++)
								{
									string KANA = string.Empty;
									switch (KOBETU_2[i]["C401"].ToString())
									{
										case "0":
											KANA = "甲欄";
											break;
										case "1":
											KANA = "甲欄(年調なし)";
											break;
										case "2":
											KANA = "乙欄";
											break;
										case "3":
											KANA = "丙欄";
											break;
									}
									// The 退職 label appears only when C1107 is exactly "○".
									string SYOBETU = KOBETU_5[i]["C1107"].ToString()== "○" ? "退職" : string.Empty;
									// Only SHUYOU_1 gets a single padded string. The other IDs in
									// this group add a three-part array of name, KANA and SYOBETU
									// to subItem and leave name empty.
									if(id_ == "SHUYOU_1")
									{
										name.Add(SetHalfSpace(row5[i]["C14"].ToString(),16) + "   " + SetHalfSpace(KANA,14) + "   " + SYOBETU);
									}
									else
									{
										subItem.Add(new string[]{row5[i]["C14"].ToString(),KANA,SYOBETU});
									}
								}
								break;
							case "SHOKEN":
							case "SHAIGU":
								for (int i = 0; i < ParentItem.Length ; i++)
								{
									string KANA = string.Empty;
									switch (KOBETU_2[i]["C401"].ToString())
									{
										case "0":
											KANA = "甲欄";
											break;
										case "1":
											KANA = "甲欄(年調なし)";
											break;
										case "2":
											KANA = "乙欄";
											break;
										case "3":
											KANA = "丙欄";
											break;
									}
									if(id_ == "SHOKEN")
									{
										name.Add(SetHalfSpace(row5[i]["C14"].ToString(),16) + "   " + KANA);
									}
									else
									{
										// The SHAIGU label shows 配偶者あり whenever C421 is non-empty.
										string haigusya = KOBETU_2[i]["C421"].ToString() != string.Empty ? "配偶者あり" : string.Empty;
										name.Add(SetHalfSpace(row5[i]["C14"].ToString(),16) + "   " + SetHalfSpace(KANA,14) + "   " + haigusya);
									}
								}
								break;
						}
						break;
					case "SOKATU_2":
					case "SOKATU_C":
						pf.Letter = @"印刷する市町村を選択してください。";
						DataRow[] row2 = TBL.Select("","VIEWIDX");
						for (int i = 0; i < ParentItem.Length ; i++)
						{
							if (row2[i]["C18"].ToString() != "")
							{
								name.Add(SetHalfSpace(row2[i]["C11"].ToString(),20) + "   eLTAX");
							}
							else{
								name.Add(row2[i]["C11"]);
							}
						}
						break;
					case "TAISYK_2":
					case "TAISYK_3":
					case "TAISYK_4":
					case "SIYORY":
					case "YZRIUK":
					case "ASSENN":
					case "HIKYJU":
					case "HAITOU_3":
					case "HOUSYU":
						pf.Letter = @"印刷する受給者を選択してください。";
						// By default the name comes from C15, the marker from C16, and padding is
						// 40 bytes. TAISYK IDs use C19/C20 with 16 bytes. HOUSYU reads C103 from
						// rows ordered by GetSortHOUSYU.
						string name2 = "C15", name3 = "C16";
						int length = 40;
						DataRow[] row_2 = TBL.Select("","VIEWIDX");
						switch(id_)
						{
							case "TAISYK_2":
							case "TAISYK_3":
							case "TAISYK_4":
								name2 = "C19";
								name3 = "C20";
								length = 16;
								break;
							case "HOUSYU":
								name3 = "C103";
								row_2 = HoteiUtility.GetSortHOUSYU(this.DataManager);
								break;
						}

						for (int i = 0; i < ParentItem.Length ; i++)
						{
							// TAISYK_4 never gets the 提出 marker; its rows always show just the
							// name.
							if (id_ != "TAISYK_4" && row_2[i][name3].ToString() == "0")
							{
								name.Add(SetHalfSpace(row_2[i][name2].ToString(),length) + "   提出");
							}
							else
							{
								name.Add(row_2[i][name2]);
							}
						}
						break;
					case "HITORI":
						pf.Letter = @"印刷する受給者を選択してください。";
						DataRow[] row3 = TBL.Select("","VIEWIDX");
						for (int i = 0; i < ParentItem.Length ; i++)
						{
							name.Add(row3[i]["C15"]);
						}
						break;
					case "NIPPAN":
						pf.Letter = @"印刷する月を選択してください。";
						// Labels are added only for allowed months, in calendar order. This is the
						// same count IsRange used, so each label lines up with its flag.
						if(ParentItem.Length != 0)
						{
							bool[] b_month_n = GetNIPPANEffectivelyMonth(this.DataManager);
							if(b_month_n[0]) name.Add(@"１月");
							if(b_month_n[1]) name.Add(@"２月");
							if(b_month_n[2]) name.Add(@"３月");
							if(b_month_n[3]) name.Add(@"４月");
							if(b_month_n[4]) name.Add(@"５月");
							if(b_month_n[5]) name.Add(@"６月");
							if(b_month_n[6]) name.Add(@"７月");
							if(b_month_n[7]) name.Add(@"８月");
							if(b_month_n[8]) name.Add(@"９月");
							if(b_month_n[9]) name.Add(@"10月");
							if(b_month_n[10]) name.Add(@"11月");
							if(b_month_n[11]) name.Add(@"12月");
						}
						break;
					case "NNOTOK":
						pf.Letter = @"印刷する月を選択してください。";
						if(ParentItem.Length != 0)
						{
							// The first flag adds the 1–6月 label and the second adds the 7–12月
							// label, matching the NNOTOK count from IsRange.
							bool[] b_month_n = GetNNOTOKEffectivelyMonth(this.DataManager);
							if(b_month_n[0]) name.Add(@"１月～６月");
							if(b_month_n[1]) name.Add(@"７月～12月");
						}
						break;
					// All twelve month labels are added whenever the flag array is non-empty.
					case "NHOSYU":
						pf.Letter = @"印刷する月を選択してください。";
						if(ParentItem.Length != 0)
						{
							name.Add(@"１月");
							name.Add(@"２月");
							name.Add(@"３月");
							name.Add(@"４月");
							name.Add(@"５月");
							name.Add(@"６月");
							name.Add(@"７月");
							name.Add(@"８月");
							name.Add(@"９月");
							name.Add(@"10月");
							name.Add(@"11月");
							name.Add(@"12月");
						}
						break;
				}
				pf.RangeItems = ParentItem;
				pf.StringItems = name;
				pf.StringItemsKubun = subItem;
				name.Clear();
				subItem.Clear();
				// On OK the stored flags are replaced with the dialog's result; any other result
				// keeps the previous selection.
				if(pf.ShowDialog() == DialogResult.OK)
				{
					this.RangeItems[id_] = pf.RangeItems;
				}
			}
		}
		#endregion

		#region static


		/// <summary>
		/// Returns 12 month flags for NIPPAN. When value 6 or 18 is 0, all months start true. A
		/// zero value 6 clears the months from value 10 to value 12, inclusive and one-based. A
		/// zero value 18 clears the months from 14 to 16. These month values must lie within 1–12,
		/// or indexing throws. When neither value is 0, all twelve months stay true.
		/// </summary>
		public static bool[] GetNIPPANEffectivelyMonth(Hand.Fendevio.Lambda.DataManager D)
		{
			bool[] NIPPAN = new bool[12];
			if(D[@"KKIHON_T_1_1_6"].I == 0 || D[@"KKIHON_T_1_1_18"].I == 0)
			{
				for (int i = 0; i < 12; i++)
				{
					NIPPAN[i] = true;
				}
				if(D[@"KKIHON_T_1_1_6"].I == 0)
				{
					int Kindate = D[@"KKIHON_T_1_1_10"].I;
					int Kindate2 = D[@"KKIHON_T_1_1_12"].I;
					for (int i = Kindate - 1; i < Kindate2; i++)
					{
						NIPPAN[i] = false;
					}
				}
				else
				{
					for (int i = 0; i < 6; i++)
					{
						NIPPAN[i] = true;
					}
				}

				if(D[@"KKIHON_T_1_1_18"].I == 0)
				{
					int Kindate6 = D[@"KKIHON_T_1_1_14"].I;
					int Kindate62 = D[@"KKIHON_T_1_1_16"].I; 
					for (int i = Kindate6 - 1; i < Kindate62; i++)
					{
						NIPPAN[i] = false;
					}
				}
				else
				{
					for (int i = 6; i < 12; i++)
					{
						NIPPAN[i] = true;
					}
				}
			}else
			{
				for (int i = 0; i < 12; i++)
				{
					NIPPAN[i] = true;
				}
			}
			return NIPPAN;
		}

		/// <summary>
		/// Flag 0 is true when value 6 is 0, and flag 1 is true when value 18 is 0.
		/// </summary>
		public static bool [] GetNNOTOKEffectivelyMonth (Hand.Fendevio.Lambda.DataManager D)
		{
			bool[] b_month_n = new bool[2];
			{
				b_month_n[0] = D[@"KKIHON_T_1_1_6"].I == 0 ? true : false;
				b_month_n[1] = D[@"KKIHON_T_1_1_18"].I == 0 ? true : false;
			}
			return b_month_n;
		}

		/// <summary>
		/// Appends spaces until the text's byte count in code page 932 (Shift_JIS) reaches count_.
		/// Full-width characters count as two bytes. For example, a four-byte name padded to 16
		/// gets 12 spaces. Text already at or past the width is unchanged, and if encoding throws,
		/// the input is returned as is.
		/// </summary>
		public static string SetHalfSpace(string text_, int count_)
		{
			try{
				int count = System.Text.Encoding.GetEncoding(932).GetByteCount(text_);
				for(int i = count; i < count_;i ++)
				{
					text_ += " ";
				}
			}catch{}
			return text_;
		}

		#endregion

		/// <summary>
		/// Writes the injiControl1 settings back into DataManager.
		/// </summary>
		protected override void SaveInjiSettei()
		{
			injiControl1.SetteiSave(DataManager);
		}

		protected override int OnPrintOut()
		{
			return base.OnPrintOut();
		}

		/// <summary>
		/// Builds the print class for an ID from the shared DataManager, passing false for the
		/// third argument.
		/// </summary>
		protected override PrintClass LoadPrintClass(string ID_)
		{
			return PrintHotei.Load(ID_, this.DataManager, false);
		}

		private void buttonHelp_Click_1(object sender, System.EventArgs e)
		{
			HoteiHelp.HelpMain(this.Name, 0);
		}

		/// <summary>
		/// F1 anywhere on the form opens the same help as the Help button.
		/// </summary>
		private void PrintHakushiDialog_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(Keys.F1  == e.KeyCode)
			{
				//ヘルプ
				HoteiHelp.HelpMain(this.Name, 0);
			}
		}

		private void tabPrintList_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
		{
			// The comparison uses the tab text set in Load, so renaming that tab changes which tab
			// disables the all-select button.
			if(tabPrintList.SelectedTab.Text == "一覧")
			{
				buttonAllSelect.Enabled = false;
			}
			else
			{
				buttonAllSelect.Enabled = true;
			}
		}

        private void buttonClose_Click(object sender, EventArgs e)
        {
            // Saves the print settings when Close is clicked, in addition to the SaveInjiSettei
            // override.
            injiControl1.SetteiSave(DataManager);
        }

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}



		#region Windows フォーム デザイナで生成されたコード 
		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo16 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("入力のある全ての帳票を選択します", Infragistics.Win.ToolTipImage.Default, "全選択", Infragistics.Win.DefaultableBoolean.True);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo17 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("ヘルプを表示します", Infragistics.Win.ToolTipImage.Default, "ヘルプ", Infragistics.Win.DefaultableBoolean.True);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo18 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("入力のある控用の帳票を選択します", Infragistics.Win.ToolTipImage.Default, "控用選択", Infragistics.Win.DefaultableBoolean.True);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo19 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("入力のある提出用の帳票を選択します", Infragistics.Win.ToolTipImage.Default, "提出用選択", Infragistics.Win.DefaultableBoolean.True);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo20 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("使用するプリンタを選択してください", Infragistics.Win.ToolTipImage.Default, "使用するプリンタ", Infragistics.Win.DefaultableBoolean.True);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo21 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("印字位置調整を行います\r\n印刷した時に印字位置がずれてしまう場合にご使用ください", Infragistics.Win.ToolTipImage.Default, "印字位置調整", Infragistics.Win.DefaultableBoolean.True);
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.injiControl1 = new Hand.Fendevio.Hotei30.InjiControl();
            this.labelTitle = new Infragistics.Win.Misc.UltraLabel();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabPrintList)).BeginInit();
            this.tabPrintList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabPrint)).BeginInit();
            this.tabPrint.SuspendLayout();
            this.tabPagePrint.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxCopies)).BeginInit();
            this.panelPrinter.SuspendLayout();
            this.panel2.SuspendLayout();
            this.ultraTabPageControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPrintList
            // 
            this.tabPrintList.Size = new System.Drawing.Size(618, 263);
            this.tabPrintList.TabPageMargins.ForceSerialization = true;
            this.tabPrintList.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.tabPrintList_SelectedTabChanged);
            this.tabPage1.Size = new System.Drawing.Size(616, 224);
            this.tabPage2.Location = new System.Drawing.Point(1, 38);
            this.tabPage2.Size = new System.Drawing.Size(616, 224);
            this.tabPage3.Size = new System.Drawing.Size(616, 224);
            this.tabPage4.Size = new System.Drawing.Size(616, 224);
            this.tabPage5.Size = new System.Drawing.Size(616, 224);
            this.tabPage6.Size = new System.Drawing.Size(616, 224);
            this.tabPage7.Location = new System.Drawing.Point(-10000, -10000);
            this.tabPage7.Size = new System.Drawing.Size(616, 224);
            this.tabPrint.Controls.Add(this.ultraTabPageControl1);
            this.tabPrint.Size = new System.Drawing.Size(764, 492);
            this.tabPrint.TabPageMargins.ForceSerialization = true;
            ultraTab2.TabPage = this.ultraTabPageControl1;
            ultraTab2.Text = "印字設定";
            this.tabPrint.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab2});
            this.tabPrint.Controls.SetChildIndex(this.ultraTabPageControl1, 0);
            this.tabPrint.Controls.SetChildIndex(this.tabPagePrint, 0);
            // 
            // tabPagePrint
            // 
            this.tabPagePrint.Location = new System.Drawing.Point(-10000, -10000);
            this.tabPagePrint.Size = new System.Drawing.Size(622, 490);
            // 
            // panel3
            // 
            this.panel3.Size = new System.Drawing.Size(618, 291);
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            ultraToolTipInfo16.Enabled = Infragistics.Win.DefaultableBoolean.True;
            ultraToolTipInfo16.ToolTipText = "入力のある全ての帳票を選択します";
            ultraToolTipInfo16.ToolTipTitle = "全選択";
            this.ultraToolTipManagerBase.SetUltraToolTip(this.buttonAllSelect, ultraToolTipInfo16);
            ultraToolTipInfo17.Enabled = Infragistics.Win.DefaultableBoolean.True;
            ultraToolTipInfo17.ToolTipText = "ヘルプを表示します";
            ultraToolTipInfo17.ToolTipTitle = "ヘルプ";
            this.ultraToolTipManagerBase.SetUltraToolTip(this.buttonHelp, ultraToolTipInfo17);
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click_1);
            // 
            // HeaderFooter
            // 
            this.HeaderFooter.Size = new System.Drawing.Size(622, 490);
            ultraToolTipInfo18.Enabled = Infragistics.Win.DefaultableBoolean.True;
            ultraToolTipInfo18.ToolTipText = "入力のある控用の帳票を選択します";
            ultraToolTipInfo18.ToolTipTitle = "控用選択";
            this.ultraToolTipManagerBase.SetUltraToolTip(this.buttonHikaeSelect, ultraToolTipInfo18);
            ultraToolTipInfo19.Enabled = Infragistics.Win.DefaultableBoolean.True;
            ultraToolTipInfo19.ToolTipText = "入力のある提出用の帳票を選択します";
            ultraToolTipInfo19.ToolTipTitle = "提出用選択";
            this.ultraToolTipManagerBase.SetUltraToolTip(this.buttonTeishutsuSelect, ultraToolTipInfo19);
            ultraToolTipInfo20.Enabled = Infragistics.Win.DefaultableBoolean.True;
            ultraToolTipInfo20.ToolTipText = "使用するプリンタを選択してください";
            ultraToolTipInfo20.ToolTipTitle = "使用するプリンタ";
            this.ultraToolTipManagerBase.SetUltraToolTip(this.comboBoxPrinters, ultraToolTipInfo20);
            ultraToolTipInfo21.Enabled = Infragistics.Win.DefaultableBoolean.True;
            ultraToolTipInfo21.ToolTipText = "印字位置調整を行います\r\n印刷した時に印字位置がずれてしまう場合にご使用ください";
            ultraToolTipInfo21.ToolTipTitle = "印字位置調整";
            this.ultraToolTipManagerBase.SetUltraToolTip(this.buttonAdjust, ultraToolTipInfo21);
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.injiControl1);
            this.ultraTabPageControl1.Controls.Add(this.labelTitle);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(141, 1);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(622, 490);
            
            // 
            // injiControl1
            //
            this.injiControl1.BackColor = System.Drawing.Color.White;
            this.injiControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.injiControl1.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.injiControl1.Location = new System.Drawing.Point(0, 40);
            this.injiControl1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.injiControl1.Name = "injiControl1";
            this.injiControl1.Size = new System.Drawing.Size(622, 450);
            this.injiControl1.TabIndex = 3;
            // 
            // labelTitle
            //
            appearance16.BackColor = System.Drawing.Color.Navy;
            appearance16.BackColor2 = System.Drawing.Color.White;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance16.FontData.BoldAsString = "True";
            appearance16.ForeColor = System.Drawing.Color.White;
            appearance16.TextVAlignAsString = "Middle";
            this.labelTitle.Appearance = appearance16;
            this.labelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelTitle.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTitle.Location = new System.Drawing.Point(0, 0);
            this.labelTitle.Margin = new System.Windows.Forms.Padding(4);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Padding = new System.Drawing.Size(4, 0);
            this.labelTitle.Size = new System.Drawing.Size(622, 40);
            this.labelTitle.TabIndex = 2;
            this.labelTitle.Text = "印字設定を行います";
            this.labelTitle.UseAppStyling = false;
            // 
            // PrintHakushiDialog
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(764, 542);
            this.MinimumSize = new System.Drawing.Size(685, 580);
            this.Name = "PrintHakushiDialog";
            this.Load += new System.EventHandler(this.PrintHakushiDialog_Load);
            this.Shown += new System.EventHandler(PrintHakushiDialog_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PrintHakushiDialog_KeyDown);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabPrintList)).EndInit();
            this.tabPrintList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabPrint)).EndInit();
            this.tabPrint.ResumeLayout(false);
            this.tabPagePrint.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxCopies)).EndInit();
            this.panelPrinter.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ResumeLayout(false);
		}
		#endregion

	}
}
