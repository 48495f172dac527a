/*
 * Drives a print-selection dialog for statutory tax forms: Load fills five grids, one per form
 * group, then hides or relabels some of their rows and columns. The overridden hooks answer per
 * form ID: IsID and onSelectAll test the data, and IsRange records the ID's source table in
 * DBTableName and stores its selection in RangeItems. That selection is a bool[] built by
 * AddRangeItems, or a RangeData of parallel lists built by AddRangeItems_Other. RangeButtonClick
 * reads the entry back, shows a range dialog built from the same tables and stores the confirmed
 * choice. SetSelectedItems then hands the choice to the given PrintClass. The same eight IDs take
 * the RangeData route in IsRange, RangeButtonClick, SetSelectedItems and IsPrintHantei, so those
 * four lists must change together.
 */
using System.Windows.Forms;
using System;
using System.Collections;
using System.Data;
using System.Collections.Generic;
using Hand.Fendevio.Lambda.Print;
using Hand.Fendevio.FendevioShared30;
using System.ComponentModel;
using Hand.Fendevio.Lambda;


namespace Hand.Fendevio.Hotei30
{
	/// <summary>
	/// eLTAX帳票設定クラス
	/// </summary>
	public class PrintHakushiDialogTeisei : HoteiPrintHakushiDialog
	{
		/// <summary>
		/// When set, the next onCheck call returns at once and clears the flag. It is raised just
		/// before SetIdouChecked(false), so that one call is skipped.
		/// </summary>
		private bool skipNextCheck;
		/// <summary>
		/// Designer container; Dispose disposes it when it is non-null.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Extra page added to tabPrint by InitializeComponent as the 印字設定 tab; it hosts
		/// injiControl1 under labelTitle.
		/// </summary>
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
		private Infragistics.Win.Misc.UltraLabel labelTitle;
		/// <summary>
		/// Print-setting editor: Load fills it from DataManager, and both buttonClose_Click and
		/// SaveInjiSettei write it back. Its injiSettei21.radioButton9 decides whether the SOKATU_C
		/// rows of the fifth grid are shown.
		/// </summary>
		private InjiControl injiControl1;

		public PrintHakushiDialogTeisei()
		{
			InitializeComponent();
			this.PRINTDATADLL = "HoteiPrn30.dll";
			// Every range button event raised through onRangeButtonClick reaches RangeButtonClick,
			// which picks the dialog type by form ID.
			this.onRangeButtonClick += new RangeButtonClick(this.RangeButtonClick);
        }

        /// <summary>
        /// フォームロード前処理
        /// </summary>
        protected override void BeforeLoadFormSetting()
        {
            // The base setup runs first so that the sizes below are applied last.
            base.BeforeLoadFormSetting();

            // 初回表示サイズを指定する
            Lambda.Utility.FormMinimumSizeChange(this, new System.Drawing.Size(760,580));
            // The minimum of 760×580 is set before the initial size of 780×580, which is no
            // smaller in either dimension.
            Lambda.Utility.FormSizeChange(this, new System.Drawing.Size(780,580));
        }

        /// <summary>
		/// 印刷画面開き時の処理
		/// </summary>
		private void PrintHakushiDialog_Load(object sender, EventArgs e)
		{
            // Column roles used throughout: column 0 and column 5 are hidden in some grids, column
            // 3 holds the blank-headed check cell, column 2 is the display name and column 8 holds
            // the form ID.
            HoteiUtility.SetHeaderFooter(this.HeaderFooter);

            //印字設定読込み
            this.injiControl1.SetteiLoad(this.DataManager);

            // 印刷タブ名
            this.tabPage1.Tab.Text = "税理士情報";
            // 印刷表設定
            this.SetHandGridView(this.handDataGridView1,"基本情報");
            // SetHandGridView takes a form-group name; IsID switches on these same names ("基本情報",
            // "法定調書", "所得税徴収高計算書", "一覧表", "合計表等"), so a rename must be made in both places.
            this.handDataGridView1.Columns[3].HeaderText = System.String.Empty;

            // The tab texts set here ("税理士情報", "法定調書", "納付書", "一覧", "カラー") are matched literally
            // in CheckBoxVisible_SelectedPrintTab, so a rename must also be made there.
            this.tabPage2.Tab.Text = "法定調書";	// 印刷タブ名
            this.SetHandGridView(this.handDataGridView2, "法定調書");	// 印刷表設定
            this.handDataGridView2.Columns[3].HeaderText = System.String.Empty;
            this.handDataGridView2.Columns[5].Visible = false;
            // In the loop that follows, each row's column-5 check cell is made invisible. Any row
            // whose column-8 ID contains GHOTEI anywhere (for example GHOTEI, GHOTEI_1 or
            // GHOTEI_C) gets 【控用】 appended to its column-2 text.
            this.handDataGridView2.Columns[0].Visible = false;

            // 当初は全選択のみ出来るように
            foreach (DataGridViewRow row in handDataGridView2.Rows)
            {
                ((DataGridViewDisableCheckBoxCell)row.Cells[5]).VisibleCell = false;
                //「控用」表記
                if (row.Cells[8].Value.ToString().IndexOf("GHOTEI") != -1)
                    row.Cells[2].Value = row.Cells[2].Value + "【控用】";
            }

            // 納付書
            this.tabPage3.Tab.Text = "納付書";
            // The third grid shows the 所得税徴収高計算書 group on the 納付書 tab. Its IDs NIPPAN, NNOTOK and
            // NHOSYU get month-based range dialogs in RangeButtonClick_Normal.
            this.SetHandGridView(this.handDataGridView3,"所得税徴収高計算書");
            this.handDataGridView3.Columns[3].HeaderText = System.String.Empty;
            this.handDataGridView3.Columns[5].Visible = false;
            this.handDataGridView3.Columns[0].Visible = false;

            // 一覧表
            this.tabPage4.Tab.Text = "一覧";
            // The fourth grid keeps columns 0 and 5 visible, unlike the second, third and fifth
            // grids.
            this.SetHandGridView(this.handDataGridView4, "一覧表");
            this.handDataGridView4.Columns[3].HeaderText = System.String.Empty;

            // カラー
            this.tabPage5.Tab.Text = "カラー";	// 印刷タブ名
            this.SetHandGridView(this.handDataGridView5, "合計表等");	// 印刷表設定
            this.handDataGridView5.Columns[3].HeaderText = System.String.Empty;
            this.handDataGridView5.Columns[5].Visible = false;
            // After the column-5 cells are hidden, the rest of the handler does several things: it
            // hides panel4, follows the tooltip setting, and hooks radioButton9. It then calls
            // ChangeSokatu_CVisible once, so that the SOKATU_C rows match the radio state that
            // SetteiLoad left.
            this.handDataGridView5.Columns[0].Visible = false;
            // 当初は全選択のみ出来るように
            foreach (DataGridViewRow row in handDataGridView5.Rows)
            {
                ((DataGridViewDisableCheckBoxCell)row.Cells[5]).VisibleCell = false;
            }
            // 色なし印刷ボタン非表示
            this.panel4.Visible = false;
            // ヘルプ表示設定
            this.ultraToolTipManagerBase.Enabled = ConfigManager.GetInstance().Setting.IsTooltipShow;

            //-------------------------------------------
            // イベントにて所得税徴収高計算書(租特用)表示切り替えを可能とする。
            this.injiControl1.injiSettei21.radioButton9.CheckedChanged += new System.EventHandler(radioButton9_CheckedChanged);
            //-------------------------------------------
            ChangeSokatu_CVisible();
		}
		
		/// <summary>
		/// 印刷画面表示後の処理
		/// </summary>
		private void PrintHakushiDialog_Shown(object sender, EventArgs e)
		{
			// 起動時は法定調書タブにする
            this.tabPrintList.SelectedTab = this.tabPage2.Tab;
		}
		#region 所得税徴収高計算書(租特用)

        /// <summary>
        /// 所得税徴収高計算書(租特用)変更イベント
        /// </summary>
        private void radioButton9_CheckedChanged(object sender, EventArgs e)
        {
            // Re-runs the visibility rule every time the radio button's checked state flips, so
            // the grid and PRINT10 follow each toggle.
            ChangeSokatu_CVisible();
        }

        /// <summary>
        /// 所得税徴収高計算書(租特用)表示処理
        /// </summary>
        private void ChangeSokatu_CVisible()
        {
            // Any exception inside is swallowed, so a row missing its column-8 value or a failing
            // DataManager lookup leaves the grid partly updated.
            try
            {
                // 所得税徴収高計算書(租特用)表示 
                if (injiControl1.injiSettei21.radioButton9.Checked == true)
                {
                    foreach (DataGridViewRow row in this.handDataGridView5.Rows)
                    {
                        // Only rows whose column-8 ID equals SOKATU_C exactly are affected; other
                        // rows of the fifth grid keep their visibility.
                        if (row.Cells[8].Value.ToString() == "SOKATU_C")
                        {
                            row.Visible = true;
                        }
                    }
                    // PRINT10 is 0 when SOKATU_C rows are shown and 1 when they are hidden; only
                    // the last assignment made by this method persists.
                    DataManager[HoteiUtility.PRINT10].I = 0;
                }
                else
                {
                    foreach (DataGridViewRow row in this.handDataGridView5.Rows)
                    {
                        if (row.Cells[8].Value.ToString() == "SOKATU_C")
                        {
                            // Hiding a row also clears its column-3 check value, so a hidden
                            // SOKATU_C row does not stay selected.
                            row.Visible = false;
                            ((DataGridViewDisableCheckBoxCell)row.Cells[3]).Value = false;
                        }
                    }

                    DataManager[HoteiUtility.PRINT10].I = 1;
                }
            }
            catch
            {
            }
        }
		#endregion
		/// <summary>
		/// IDが指定したＩＤかどうかを返します
		/// </summary>
		/// <param name="ID_">調べるＩＤ名</param>
		/// <returns>true − はい、false − いいえ</returns>
		protected override bool IsID(string ID_, string form_)
		{
			// Two-level lookup: the outer switch picks the form group passed in form_, and the
			// inner switch picks the ID. Unknown groups and unlisted IDs return true; fixed lists
			// return false; a few results depend on DataManager values.
			switch (form_)
			{
				case "基本情報":
					// Every listed ID in the 基本情報 group returns false; everything else there
					// returns true.
					switch (ID_)
					{
						case "KKIHON":
						case "KSYAIN":
						case "KSYAIN_1":
						case "KJUKYU":
						case "KFUDOU":
							return false;

						default:
							return true;
					}

				case "法定調書":
					switch (ID_)
					{
						case "SHAIGU":		// 配偶者特別控除対象者一人当たりの内訳書
							// SHAIGU returns false only when KKIHON_T_1_1_19 equals 1; for
							// example, a value of 0 or 2 returns true.
							return DataManager["KKIHON_T_1_1_19"].I != 1;

						case "SHOKEN":		// 退職所得の受給に関する申告書２枚目
							// SHOKEN follows the same pattern on KKIHON_T_1_1_4: 1 gives false,
							// and any other value gives true.
							return DataManager["KKIHON_T_1_1_4"].I != 1;

						case "KMESAI":		// 給与金額内訳書
						case "TMESAI":		// 退職者等に支払われた給与等の内訳書
						case "SHUYOU_2":	// 源泉所得税及び復興特別所得税の徴収税額表紙（租特用）
						case "GENHYO_6":	// 合計個表
						case "SOKATU_3":	// 個表
							return false;

						case "GENHYO_10":	// 給与支払報告書
						case "GENHYO_11":	// 給与支払報告書総括表
						case "GENHYO_12":	// 給与所得の源泉徴収票
						case "GENHYO_13":	// 給与支払報告書（企業等への提出用）
						case "GENHYO_14":	// 給与支払報告書（市区町村）
						case "GENHYO_10_M":	// 法人給与支払報告書　ＣＳＶ
						case "GENHYO_10_C":	// 法人給与支払報告書　メディア総括表
						case "SOKATU_4":	// 個人支払明細書
						case "SOKATU_5":	// 個人支払報告書
						case "SOKATU_4_C":	// 個人支払明細書　メディア情報
						case "SOKATU_4_M":	// 個人支払明細書　ＣＳＶ
							return false;

						case "GHOTEI":		// 報酬・料金等の支払調書
						case "GHAITO_90":	// 配当、剰余金の分配及び基金利息の支払調書
						case "GHKYJU":		// 公的年金等の支払調書
						case "GENHYO_4":	// 公的年金等の源泉徴収票
						case "HIKYJU_1":	// 退職金の支払明細書兼退職所得の源泉徴収票
						case "TAISYK_1":	// 退職金の支払明細書兼特定役員の退職所得の源泉徴収票
						case "HOUSYU_1":	// 報酬、料金、契約金及び賞金の支払明細書兼源泉徴収票
						case "SIYORY_1":	// 使用料等の支払明細書兼源泉徴収票
						case "ASSENN_1":	// その他の所得の源泉徴収票
						case "HAITOU_2":	// 配当・剰余金の分配及び基金利息の支払明細書兼源泉徴収票
						case "YZRIUK_1":	// 謝礼等の支払明細書兼源泉徴収票
						case "FUTSUU":		// 普通徴収
						case "FUTSUU_1":	// 普通徴収（二ハロクラ含む）
							return false;

						default:
							return true;
					}

				case "合計表等":
					// ID_ is already a string, so this switch behaves the same as switching on ID_
					// directly.
					switch (ID_ as string)
					{
						case "GHOTEI_C":
							return false;

						default:
							return true;
					}

				case "所得税徴収高計算書":
					switch (ID_)
					{
						case "NIPPAN_1":	// 納付書
						case "NIPPAN_2":	// 領収済通知書
						case "NNOTOK_1":	// 納付書
						case "NNOTOK_2":	// 領収済通知書
						case "NHOSYU_1":	// 納付書
						case "NHOSYU_2":	// 領収済通知書
							return false;

						case "NIPPAN":
							bool sw;
                            sw = true;
                            // NIPPAN returns false for exactly one combination: T_1_1_6=0,
                            // T_1_1_18=0, T_1_1_10=1, T_1_1_12=6, T_1_1_14=7 and T_1_1_16=12. With
                            // those values, GetNIPPANEffectivelyMonth clears months 1–6 and 7–12,
                            // leaving no month to print.
                            if (DataManager["KKIHON_T_1_1_6"].I == 0 && DataManager["KKIHON_T_1_1_18"].I == 0 &&
                                DataManager["KKIHON_T_1_1_10"].I == 1 && DataManager["KKIHON_T_1_1_12"].I == 6 &&
                                DataManager["KKIHON_T_1_1_14"].I == 7 && DataManager["KKIHON_T_1_1_16"].I == 12)
                            {
                                sw = false;
                            }
                            return sw;
                        
                        case "NNOTOK":
                            // NNOTOK returns false only when T_1_1_6 and T_1_1_18 are both
                            // nonzero, which is exactly the case where GetNNOTOKEffectivelyMonth
                            // marks both halves false. For example, 1 and 0 returns true.
                            if (DataManager["KKIHON_T_1_1_6"].I != 0)
                            {
                                return DataManager["KKIHON_T_1_1_18"].I == 0;
                            }
                            return true; 
                            

						default:
							return true;
					}

				case "一覧表":
					switch (ID_)
					{
						case "STYORN":		// 総括表（租特用）
						case "STYORN_1":	// 総括表（法定調書用）
						case "STYORN_3":	// 総括表
							return false;

						case "GOTRAN":		// 移送手続書
						case "HITORI":		// 源泉所得税 納付税額一人当たり一覧表
                            // GOTRAN and HITORI return true only when KKIHON_T_1_1_5 is 0.
                            return DataManager["KKIHON_T_1_1_5"].I == 0; 

						default:
							return true;
					}

				// A form group not named above returns true for every ID.
				default:
					return true;
			}
		}

		/// <summary>
		/// 帳票選択設定を行うかどうかを返します
		/// </summary>
		/// <param name="ID_"></param>
		/// <returns></returns>
		protected override bool IsRange(string ID_)
		{
            // First step: each listed ID records its source table name in DBTableName under the ID
            // itself, and AddRangeItems and RangeButtonClick_Normal look the table up there later.
            // Any ID not listed returns false before either dictionary is touched.
            switch (ID_)
            {
                case "KGENBO":		// 源泉所得税 源泉徴収簿
                    DBTableName.Add(ID_, "KSYAIN1");
                    break;

                case "SHUYOU_1":	// 源泉徴収票
                    DBTableName.Add(ID_, "KSYAIN1");
                    break;

                case "SHOKEN":		// 2枚目
                    DBTableName.Add(ID_, "KSYAIN1");
                    break;

                case "SHAIGU":		// 配偶者特別控除対象者
                    DBTableName.Add(ID_, "KSYAIN1");
                    break;

                case "GENHYO_5":    // 法定調書合計表
                    DBTableName.Add(ID_,"KSYAIN1");
                    break;

                case "GENHYO_7":	// ⑬から⑲（計）
                    DBTableName.Add(ID_,"KSYAIN1");
                    break;

                case "GENHYO_8":	// 知事提出用
                    DBTableName.Add(ID_,"KSYAIN1");
                    break;

                case "GENHYO_9":	// 給与支払報告書の源泉徴収票
                    DBTableName.Add(ID_,"KSYAIN1");
                    break;

                case "SOKATU_2":	// 個人事業税総括表
                    // The SOKATU IDs map to the municipality table KSITYO1 rather than the
                    // employee table KSYAIN1, so their rows are municipalities (C11) instead of
                    // employees.
                    DBTableName.Add(ID_,"KSITYO1");
                    break;

                case "HOUSYU":		// 報酬、料金、契約金及び賞金
                    DBTableName.Add(ID_,"HOUSYU1");
                    break;

                case "HITORI":		// 源泉所得税 納付税額一人当たり一覧表
                    DBTableName.Add(ID_,"KJUKYU1");
                    break;

                case "TAISYK_2":	// 退職所得に関する受給者別退職金
                case "TAISYK_3":	// 特定役員の退職所得に関する受給者別退職所得
                case "TAISYK_4":	// 特定役員の退職金の源泉徴収票
                    DBTableName.Add(ID_,"TAISYK1");
                    break;

                case "SIYORY":		// 使用料等の支払調書
                    DBTableName.Add(ID_, "SIYORY1");
                    break;

                case "YZRIUK":		// 謝礼の支払調書
                    DBTableName.Add(ID_, "YZRIUK1");
                    break;

                case "ASSENN":		// その他の源泉徴収票
                    DBTableName.Add(ID_, "ASSENN1");
                    break;

                case "HIKYJU":		// 退職等
                    DBTableName.Add(ID_, "HIKYJU1");
                    break;

                case "HAITOU_3":	// 配当等の支払調書
                    DBTableName.Add(ID_, "HAITOU1");
                    break;

                case "NIPPAN":		// 納付書
                    DBTableName.Add(ID_, "NIPPAN1");
                    break;

                case "NNOTOK":		// 納付書
                    DBTableName.Add(ID_, "NNOTOK1");
                    break;

                case "NHOSYU":		// 納付書
                    DBTableName.Add(ID_, "NHOSYU1");
                    break;

                //-------------------------------------------
                // 合計表・合計表総括メディア情報への個表出力対応により以下項目を追加
                case "GENHYO_5_C":    // 法定調書合計表
                    // The _C variants map to the same tables as GENHYO_5, GENHYO_9 and SOKATU_2,
                    // and AddRangeItems and RangeButtonClick_Normal treat them alike.
                    DBTableName.Add(ID_, "KSYAIN1");
                    break;
                case "GENHYO_9_C":	// 給与支払報告書の源泉徴収票
                    DBTableName.Add(ID_, "KSYAIN1");
                    break;
                case "SOKATU_C":    // 個人事業税総括表
                    DBTableName.Add(ID_, "KSITYO1");
                    break;
                //-------------------------------------------

                default:
                    return false;
            }

            // Second step: these eight IDs get line-level RangeData from AddRangeItems_Other, and
            // all others get a bool[] with one flag per row from AddRangeItems. The cast each
            // reader makes depends on this split.
            switch (ID_)
            {
                case "GENHYO_7":		// ⑬から⑲（計）
                case "TAISYK_3":		// 特定役員の退職所得に関する受給者別退職所得
                case "HOUSYU":		    // 報酬、料金、契約金及び賞金
                case "SIYORY":          // 使用料等の支払調書
                case "YZRIUK":          // 謝礼の支払調書
                case "ASSENN":          // その他の源泉徴収票
                case "HIKYJU":          // 退職等
                case "HAITOU_3":	    // 配当等の支払調書
                    this.AddRangeItems_Other(ID_);
                    break;

                default:
                    this.AddRangeItems(ID_);
                    break;
            }

			// Reached only for IDs listed in the first switch, after their RangeItems entry has
			// been attempted.
			return true;
		}
		
        /// <summary>
        /// IsRange用処理
        /// </summary>
        /// <param name="ID_"></param>
        private void AddRangeItems(string ID_)
        {
            // An empty filter makes RecordCount and Select cover every row of the table.
            string where = System.String.Empty;

            DataRow[] dr = null;
            bool[] wk_array = null;
            try
            {
                // 主に印刷可能判定を行う為の配列
                wk_array = new bool[PrintUtility.RecordCount(DataManager.T.Tables[DBTableName[ID_] as string],where)];

                // The array length is the row count of the ID's table, and each case sets flag i
                // from the i-th row of its own row set. Those rows come from GetSortKOBETU or from
                // Select ordered by VIEWIDX, so they are assumed to line up with the table's rows
                // by index.
                switch (ID_)
                {
                    // Flag i is true when the KOBETU "2" row has C401 equal to 0 or 1 and the
                    // KOBETU "6" row has an empty C1107. For example, C401=1 with C1107="" gives
                    // true, and C401=2 gives false.
                    case "SHUYOU_1":
                        dr = HoteiUtility.GetSortKOBETU(this.DataManager, "2");
                        DataRow[] tm = HoteiUtility.GetSortKOBETU(DataManager, "6");
                        for (int i = 0; i < wk_array.Length; i++)
                            wk_array[i] = (((byte)dr[i]["C401"] == 0 || (byte)dr[i]["C401"] == 1) && tm[i]["C1107"].ToString() == "");
                        // 退職税額未計算は含まない。
                        break;

                    // The SHOKEN and SHAIGU flags compare C401 as text, so only a value whose
                    // string form is "0" is preselected.
                    case "SHOKEN":
                    case "SHAIGU":
                        dr = HoteiUtility.GetSortKOBETU(this.DataManager, "2");
                        for (int i = 0; i < wk_array.Length; i++)
                            wk_array[i] = (dr[i]["C401"].ToString() == "0");
                        // 甲欄のみチェック
                        break;

                    // A row is preselected when C1051 is 1 or 2, or when C1052 is nonzero. For
                    // example, C1051=0 with C1052=3 gives true, and C1051=3 with C1052=0 gives
                    // false.
                    case "GENHYO_5":
                    case "GENHYO_5_C":
                        dr = HoteiUtility.GetSortKOBETU(this.DataManager, "6");
                        for (int i = 0; i < wk_array.Length; i++)
                            wk_array[i] = ((byte)dr[i]["C1051"] == 1 || (byte)dr[i]["C1051"] == 2 || (byte)dr[i]["C1052"] != 0);
                        // 提出用印刷１か２であるか
                        break;

                    // GENHYO_8 uses only the C1052 test from the case above, and ignores C1051.
                    case "GENHYO_8":
                        dr = HoteiUtility.GetSortKOBETU(this.DataManager, "6");
                        for (int i = 0; i < wk_array.Length; i++)
                            wk_array[i] = ((byte)dr[i]["C1052"] != 0);
                        break;

                    case "GENHYO_9":
                    case "GENHYO_9_C":
                        // 住民税の対象であるか
                        dr = DataManager.T.Tables[DBTableName[ID_] as string].Select(where, "VIEWIDX");
                        for (int i = 0; i < wk_array.Length; i++)
                            wk_array[i] = (dr[i]["C22"].ToString() == "" && IsGenhyo_3(this.DataManager, dr[i]["C1"].ToString()));
                        break;

                    case "SOKATU_2":
                    case "SOKATU_C":
                        // A municipality row is preselected when its C18 is empty and IsSokatu
                        // finds an employee in it, matched by KSYAIN1.C19 = C11, who has a nonzero
                        // C1052.
                        dr = DataManager.T.Tables[DBTableName[ID_] as string].Select(where, "VIEWIDX");
                        for (int i = 0; i < wk_array.Length; i++)
                            wk_array[i] = (dr[i]["C18"].ToString() == "" && IsSokatu(this.DataManager, dr[i]["C11"].ToString()));
                        break;

                    // Here the flags stand for months rather than rows. When the table has any
                    // row, the array is rebuilt with one true flag per effective month, in
                    // January-to-December order. An empty table leaves a zero-length array.
                    case "NIPPAN":
                        // 該当月判断するので、書き出し判断はrangedialogで行う
                        if(wk_array.Length>0)
                        {
                            // 延長特例1か2使用の有無判断
                            bool[] wk_month = GetNIPPANEffectivelyMonth(this.DataManager);
                            int Zcount = 0;

                            for (int j = 0; j < wk_month.Length; j++)
                                if (wk_month[j]) Zcount++;

                            // For example, nine effective months give nine true flags, and
                            // RangeButtonClick_Normal lists the same nine month labels in the same
                            // order.
                            wk_array = new bool[Zcount];
                            for (int j = 0; j < wk_array.Length; j++)
                                wk_array[j] = true;
                        }
                        break;

                    // Same idea with the two halves of the year from GetNNOTOKEffectivelyMonth,
                    // which gives zero, one or two true flags.
                    case "NNOTOK":
                        // 該当月判断するので、書き出し判断はrangedialogで行う
                        if (wk_array.Length > 0)
                        {
                            // 延長特例1か2使用の有無判断
                            bool[] wk_month = GetNNOTOKEffectivelyMonth(this.DataManager);
                            int Zcount = 0;

                            for (int j = 0; j < wk_month.Length; j++)
                                if (wk_month[j]) Zcount++;

                            wk_array = new bool[Zcount];
                            for (int j = 0; j < wk_array.Length; j++)
                                wk_array[j] = true;
                        }
                        break;

                    case "NHOSYU":
                        dr = DataManager.T.Tables[DBTableName[ID_] as string].Select(where, "VIEWIDX");
                        for (int i = 0; i < wk_array.Length; i++)
                        {
                            bool sw = false;
                            // A table with no rows also gives a zero-length array, so this guard
                            // only matters if Select returns fewer rows than RecordCount counted.
                            if (dr.Length != 0)
                            {
                                for (int j = 0; j < 12; j++)
                                {
                                    // For each of twelve blocks, the code column is C(11+10j) and
                                    // the amount column is C(13+10j): j=0 reads C11/C13 and j=11
                                    // reads C121/C123. && binds tighter than ||, so a nonzero C153
                                    // alone makes the row true on the first pass.
                                    if (dr[i]["C" + (11 + j * 10)].ToString() != "" && (decimal)dr[i]["C" + (13 + j * 10)] != 0 || (decimal)dr[i]["C153"] != 0)
                                    {// コードまたは額に値がある
                                        sw = true;
                                        break;
                                    }
                                }
                            }
                            wk_array[i] = sw;
                        }
                        break;

                    default:
                        // Every other ID reached from IsRange (KGENBO, TAISYK_2, TAISYK_4, HITORI)
                        // starts with every row selected.
                        for (int i = 0; i < wk_array.Length; i++)
                            wk_array[i] = true;
                        break;
                }
                // Any exception earlier in the try ends the method silently, and then no entry is
                // stored for ID_.
                RangeItems.Add(ID_,wk_array);
            }
            catch
            {
            }
        }
		
        /// <summary>
        /// IsRange用１３から２０計処理
        /// </summary>
        /// <param name="ID_"></param>
        private void AddRangeItems_Other(string ID_)
        {
            // 帳票単位の印刷対象判定
            string where = System.String.Empty;

            DataRow[] dr = null;
            // Four parallel lists are collected, and index k in each describes the same selectable
            // line: selected flag, source VIEWIDX, raw value and display text.
            HoteiPrintHakushiDialog.RangeData rd = new RangeData();

            List<int> listViewIDX = new List<int>{};
			List<bool> list = new List<bool>();
			List<string> listData = new List<string>();
			List<string> listTargetTeisei = new List<string>();

            string viewIdx = "VIEWIDX";

            string shimeiColumn = string.Empty;
            string hantei = string.Empty;
            string teisei = string.Empty;
            string targettei = string.Empty;
            string taisyk3_teisei2 = string.Empty;

            string tei1 = string.Empty, tei2 = string.Empty, tei3 = string.Empty, tei6 = string.Empty;

            try
            {
                switch (ID_)
                {
                    // For each form: shimeiColumn is the recipient name column, hantei decides the 提出
                    // marker, teisei selects how many lines to add, targettei is the first data
                    // value and taisyk3_teisei2 is the second. GENHYO_7 takes its name and second
                    // value from other tables.
                    case "GENHYO_7":	// ⑬から⑲（計）
                        // GENHYO_7 reads the sorted KOBETU "6" rows. Its name comes from SyainName
                        // and its second value from KOBETU7, which is why shimeiColumn and
                        // taisyk3_teisei2 stay empty.
                        dr = HoteiUtility.GetSortKOBETU(this.DataManager,"6");
                        shimeiColumn = string.Empty;
                        hantei = "C1062";
                        teisei = "C1051";
                        targettei = "C1050";
                        taisyk3_teisei2 = string.Empty;
                        break;
                    case "TAISYK_3":		// 特定役員の退職所得に関する受給者別退職所得
                        dr = DataManager.T.Tables[DBTableName[ID_] as string].Select(where, "VIEWIDX");
                        shimeiColumn = "C19";
                        hantei = "C20";
                        teisei = "C21";
                        targettei = "C23";
                        taisyk3_teisei2 = "C123";
                        break;
                    case "HOUSYU":		    // 報酬、料金、契約金及び賞金
                        // HOUSYU rows come from GetSortHOUSYU rather than Select, so their order
                        // is whatever that helper defines.
                        dr = HoteiUtility.GetSortHOUSYU(DataManager);
                        shimeiColumn = "C15";
                        hantei = "C103";
                        teisei = "C101";
                        targettei = "C107";
                        taisyk3_teisei2 = "C207";
                        break;
                    case "SIYORY":          // 使用料等の支払調書
                        dr = DataManager.T.Tables[DBTableName[ID_] as string].Select(where, "VIEWIDX");
                        shimeiColumn = "C15";
                        hantei = "C16";
                        teisei = "C17";
                        targettei = "C19";
                        taisyk3_teisei2 = "C119";
                        break;
                    case "YZRIUK":          // 謝礼の支払調書
                        dr = DataManager.T.Tables[DBTableName[ID_] as string].Select(where, "VIEWIDX");
                        shimeiColumn = "C15";
                        hantei = "C16";
                        teisei = "C17";
                        targettei = "C19";
                        taisyk3_teisei2 = "C119";
                        break;
                    case "ASSENN":          // その他の源泉徴収票
                        dr = DataManager.T.Tables[DBTableName[ID_] as string].Select(where, "VIEWIDX");
                        shimeiColumn = "C15";
                        hantei = "C16";
                        teisei = "C17";
                        targettei = "C19";
                        taisyk3_teisei2 = "C119";
                        break;
                    case "HIKYJU":          // 退職等
                        dr = DataManager.T.Tables[DBTableName[ID_] as string].Select(where, "VIEWIDX");
                        shimeiColumn = "C15";
                        hantei = "C16";
                        teisei = "C18";
                        targettei = "C20";
                        taisyk3_teisei2 = "C120";
                        break;
                    case "HAITOU_3":	    // 配当等の支払調書
                        dr = DataManager.T.Tables[DBTableName[ID_] as string].Select(where, "VIEWIDX");
                        shimeiColumn = "C15";
                        hantei = "C16";
                        teisei = "C19";
                        targettei = "C46";
                        taisyk3_teisei2 = "C146";
                        break;
                }

                // Only the eight IDs routed here by IsRange set dr. Any other ID leaves it null,
                // and the loop's exception then goes to the catch below.
                foreach (DataRow drr in dr)
                {
                    // Both markers are four full-width characters wide, so the value that follows
                    // lines up whether or not the 提出 marker is shown. The marker appears only when
                    // the hantei byte is 0.
                    tei1 = (byte)drr[hantei] == 0 ? "　提出　" : "　　　　";
                    tei2 = drr[targettei].ToString();
                    if (ID_ == "GENHYO_7")
                    {
                        // Names are padded with SetHalfSpace to 20 code-page-932 bytes here and
                        // for the TAISYK IDs, and to 44 bytes for the others.
                        tei3 = SetHalfSpace(HoteiUtility.SyainName(this.DataManager, (int)drr[viewIdx]), 20);
                        tei6 = GetKobetu7C1200(this.DataManager, drr[viewIdx].ToString());
                    }
                    else
                    {
                        // Every ID reaching this branch is at least six characters long, so
                        // Substring(0, 6) is in range. Only TAISYK_3 matches "TAISYK".
                        if (ID_.Substring(0, 6) == "TAISYK")
                        {
                            tei3 = SetHalfSpace(drr[shimeiColumn].ToString(), 20);
                        }
                        else
                        {
                            tei3 = SetHalfSpace(drr[shimeiColumn].ToString(), 44);
                        }
                        tei6 = drr[taisyk3_teisei2].ToString();
                    }
                    //印刷可能項目登録
                    switch ((byte)drr[teisei])
                    {
                        // The teisei byte decides the lines: 0 adds one unselected line with the
                        // first value; 1 adds two selected lines, first value then second value,
                        // sharing one VIEWIDX; 2 adds one selected line with the first value; 3
                        // adds one selected line with the second value. Any other value adds
                        // nothing.
                        case 0:
                            list.Add(false);
                            listViewIDX.Add((int)drr[viewIdx]);
                            listData.Add(tei2);
                            listTargetTeisei.Add(tei3 +　tei1 + tei2);
                            break;
                          
                        // For example, rows whose teisei bytes are 1, 0 and 3 produce four lines
                        // with IsSelect = true, true, false, true, and the first two lines point
                        // to the same VIEWIDX.
                        case 1:
                            list.Add(true);
                            listViewIDX.Add((int)drr[viewIdx]);
                            listData.Add(tei2);
                            listTargetTeisei.Add(tei3 + tei1 + tei2);
                            
                            list.Add(true);
                            listViewIDX.Add((int)drr[viewIdx]);
                            listData.Add(tei6);
                            listTargetTeisei.Add(tei3 +　tei1 + tei6);
                            break;

                        case 2:
                            list.Add(true);
                            listViewIDX.Add((int)drr[viewIdx]);
                            listData.Add(tei2);
                            listTargetTeisei.Add(tei3 + tei1 + tei2);
                            break;

                        case 3:
                            list.Add(true);
                            listViewIDX.Add((int)drr[viewIdx]);
                            listData.Add(tei6);
                            listTargetTeisei.Add(tei3 + tei1 + tei6);
                            break;
                        default:
                            break;
                    }
                }

                // All four lists got exactly one element per Add group above, so they have equal
                // length.
                rd.IsSelect = list;
                // DisplayTexts receives the display text and TargetTeisei the raw value, which is the
                // order SetSelectedItems passes on.
                rd.DisplayTexts = listTargetTeisei;
                rd.TargetTeisei = listData;
                rd.ViewIDX = listViewIDX;
                this.RangeItems.Add(ID_, rd);
            }
            catch (Exception ex)
            {
                // Unlike AddRangeItems, a failure here is shown to the user, and again no
                // RangeItems entry is stored.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 印刷ボタンタップ処理
        /// </summary>
        /// <param name="ID_"></param>
        private void RangeButtonClick(string id_, string title_)
        {
            // The prompt depends on the ID: GENHYO_7 lists employees and the other seven RangeData
            // IDs list recipients. Every remaining ID goes to RangeButtonClick_Normal, which sets
            // its own prompt.
            string Letter_ = string.Empty;
            switch (id_)
            {
                case "GENHYO_7":	// ⑬から⑲（計）
                    Letter_ = "印刷する社員を選択してください。";
                    RangeButtonClick_Other(id_, title_, Letter_);
                    break;
                case "TAISYK_3":		// 特定役員の退職所得に関する受給者別退職所得
                case "HOUSYU":		    // 報酬、料金、契約金及び賞金
                case "SIYORY":          // 使用料等の支払調書
                case "YZRIUK":          // 謝礼の支払調書
                case "ASSENN":          // その他の源泉徴収票
                case "HIKYJU":          // 退職等
                case "HAITOU_3":	    // 配当等の支払調書
                    Letter_ = "印刷する受給者を選択してください。";
                    RangeButtonClick_Other(id_, title_, Letter_);
                    break;
                default:
                    RangeButtonClick_Normal(id_, title_);
                    break;

            }
        }

        /// <summary>
        /// 印刷ボタンタップ処理
        /// （通常処理）
        /// </summary>
        private void RangeButtonClick_Normal(string id_, string title_)
		{
			// The using block disposes the dialog after ShowDialog returns, whichever button
			// closed it.
			using (PrintRangeDialog prd = new PrintRangeDialog(id_,true))
			{
				prd.Title = title_;
                // Only IDs outside the RangeData group reach here, so this is the bool[] built by
                // AddRangeItems. Its length is the row count used by every case below.
                bool[] wk_array = RangeItems[id_] as bool[];

				DataRow[] dr = null;
				ArrayList arr = new ArrayList();
				ArrayList typeArr = new ArrayList();

				// The table comes from the DBTableName entry that IsRange stored for this ID.
				DataTable dt_ = this.DataManager.T.Tables[DBTableName[id_] as string];
				switch (id_)
				{
					// Each case below adds one label for each flag in wk_array, reading row i of
					// the sorted rows, so labels and flags stay paired by index.
					case "KGENBO":		// 源泉所得税 源泉徴収簿
						prd.Letter = "印刷する社員を選択してください。";
						dr = dt_.Select("", "VIEWIDX");
						for (int i = 0; i < wk_array.Length; i++)
							arr.Add(dr[i]["C14"]);
						break;
						
					// These IDs fill typeArr instead of arr. Each entry is three strings: C14,
					// KOBETU6.C1050, and 異動あり when C1052 is nonzero.
					case "GENHYO_5":	// 法定調書合計表
					case "GENHYO_5_C":	// 法定調書合計表
						prd.Letter = "印刷する社員を選択してください。";
						dr = dt_.Select("", "VIEWIDX");
						DataRow[] dr2 = HoteiUtility.GetSortKOBETU(this.DataManager, "6");
						string hbm = "";
						for (int i = 0; i < wk_array.Length; i++)
						{
							hbm = ((byte)dr2[i]["C1052"] != 0) ? "異動あり" : string.Empty;
							typeArr.Add(new string[] { dr[i]["C14"].ToString(), dr2[i]["C1050"].ToString(), hbm });
						}
						break;

					// Same as the case above but with two columns, name and 異動あり.
					case "GENHYO_8":	// 知事提出用
						prd.Letter = "印刷する社員を選択してください。";
						dr = dt_.Select("", "VIEWIDX");
						DataRow[] dr3 = HoteiUtility.GetSortKOBETU(this.DataManager, "6");
						for (int i = 0; i < wk_array.Length; i++)
						{
							string ido = ((byte)dr3[i]["C1052"] != 0) ? "異動あり" : string.Empty;
							typeArr.Add(new string[] { dr[i]["C14"].ToString(), ido });
						}
						break;

                    // The name is padded to 20 bytes and followed by "   eLTAX" when C22 is
                    // filled, or by eight half-width spaces when it is empty. The following
                    // full-width space and 異動あり therefore start in the same column either way. An
                    // unchanged row with an empty C22 gets the raw C14 value with no padding.
                    case "GENHYO_9":	// 給与支払報告書の源泉徴収票
                    case "GENHYO_9_C":	// 給与支払報告書の源泉徴収票
						prd.Letter = "印刷する社員を選択してください。";
						dr = dt_.Select("", "VIEWIDX");
						for (int i = 0; i < wk_array.Length; i++)
						{
							if (dr[i]["C22"].ToString() != "")
							{
								if (IsIdoHantei_Gensen(dr[i]["C1"].ToString()))
									arr.Add(SetHalfSpace(dr[i]["C14"].ToString(), 20) + "   eLTAX　異動あり");
								else
									arr.Add(SetHalfSpace(dr[i]["C14"].ToString(), 20) + "   eLTAX");
							}
							else
							{
								if (IsIdoHantei_Gensen(dr[i]["C1"].ToString()))
									arr.Add(SetHalfSpace(dr[i]["C14"].ToString(), 20) + "        　異動あり");
								else
									arr.Add(dr[i]["C14"]);

							}
						}
						break;

					// C401 maps 0→甲欄, 1→甲欄(年調なし), 2→乙欄 and 3→丙欄, and any other value leaves the
					// text empty. C1107 equal to ○ adds 退職.
					case "SHUYOU_1":	// 源泉徴収票
						{
							prd.Letter = "印刷する社員を選択してください。";
							dr = dt_.Select("", "VIEWIDX");
							DataRow[] dr5 = HoteiUtility.GetSortKOBETU(this.DataManager, "2");
							DataRow[] dr6 = HoteiUtility.GetSortKOBETU(this.DataManager, "6");
							for (int i = 0; i < wk_array.Length; i++)
							{
								string str1 = "", str2 = "";
								switch (dr5[i]["C401"].ToString())
								{
									case "0":
										str1 = "甲欄";
										break;
									case "1":
										str1 = "甲欄(年調なし)";
										break;
									case "2":
										str1 = "乙欄";
										break;
									case "3":
										str1 = "丙欄";
										break;
								}
								str2 = ((dr6[i]["C1107"].ToString() == "○") ? "退職" : "");
								// 甲欄(年調なし) takes 14 bytes in code page 932, so padding to 14
								// aligns the third column. For example, 乙欄 (4 bytes) gets 10
								// spaces.
								arr.Add(SetHalfSpace(dr[i]["C14"].ToString(), 16) + "   " + SetHalfSpace(str1, 14) + "   " + str2);
							}
						}
						break;

					// Same C401 mapping as SHUYOU_1, but with only the name and the kind.
					case "SHOKEN":		// ２枚目
						{
							prd.Letter = "印刷する社員を選択してください。";
							dr = dt_.Select("", "VIEWIDX");
							DataRow[] dr5 = HoteiUtility.GetSortKOBETU(this.DataManager, "2");
							for (int i = 0; i < wk_array.Length; i++)
							{
								string str1 = "";
								switch (dr5[i]["C401"].ToString())
								{
									case "0":
										str1 = "甲欄";
										break;
									case "1":
										str1 = "甲欄(年調なし)";
										break;
									case "2":
										str1 = "乙欄";
										break;
									case "3":
										str1 = "丙欄";
										break;
								}
								arr.Add(SetHalfSpace(dr[i]["C14"].ToString(), 16) + "   " + str1);
							}
						}
						break;

					case "SHAIGU":		// 配偶者特別控除対象者
						{
							prd.Letter = "印刷する社員を選択してください。";
							dr = dt_.Select("", "VIEWIDX");
							DataRow[] dr5 = HoteiUtility.GetSortKOBETU(this.DataManager, "2");
							for (int i = 0; i < wk_array.Length; i++)
							{
								string str1 = "";
								switch (dr5[i]["C401"].ToString())
								{
									case "0":
										str1 = "甲欄";
										break;
									case "1":
										str1 = "甲欄(年調なし)";
										break;
									case "2":
										str1 = "乙欄";
										break;
									case "3":
										str1 = "丙欄";
										break;
								}
								// 配偶者あり is shown when KOBETU "2" column C421 is non-empty.
								string str2 = (dr5[i]["C421"].ToString() != String.Empty) ? "配偶者あり" : "";
								arr.Add(SetHalfSpace(dr[i]["C14"].ToString(), 16) + "   " + SetHalfSpace(str1, 14) + "   " + str2);
							}
						}
						break;

					// Same layout as the GENHYO_9 labels, but keyed by the municipality code C11,
					// with C18 as the eLTAX marker and IsIdoHantei_Sokatu as the change test.
					case "SOKATU_2":	// 個人事業税総括表
					case "SOKATU_C":	// 個人事業税総括表
						prd.Letter = "印刷する市町村を選択してください。";
						dr = dt_.Select("", "VIEWIDX");
						for (int i = 0; i < wk_array.Length; i++)
						{
							if (dr[i]["C18"].ToString() != "")
							{
								if (IsIdoHantei_Sokatu(dr[i]["C11"].ToString(), this.DataManager))
									arr.Add(SetHalfSpace(dr[i]["C11"].ToString(), 20) + "   eLTAX　異動あり");
								else
									arr.Add(SetHalfSpace(dr[i]["C11"].ToString(), 20) + "   eLTAX");
							}
							else
							{
								if (IsIdoHantei_Sokatu(dr[i]["C11"].ToString(), this.DataManager))
									arr.Add(SetHalfSpace(dr[i]["C11"].ToString(), 20) + "        　異動あり");
								else
									arr.Add(dr[i]["C11"]);
							}
						}
						break;

					case "TAISYK_2":	// 退職所得に関する受給者別退職金
					case "TAISYK_4":	// 特定役員の退職金の源泉徴収票
						prd.Letter = "印刷する受給者を選択してください。";
						dr = dt_.Select("", "VIEWIDX");
						for (int i = 0; i < wk_array.Length; i++)
						{
							// Only TAISYK_2 rows with C20 equal to "0" get the 提出 suffix. TAISYK_4
							// rows show the plain C19 value.
							if (id_ != "TAISYK_4" && dr[i]["C20"].ToString() == "0")
								arr.Add(SetHalfSpace(dr[i]["C19"].ToString(), 16) + "   提出");
							else
								arr.Add(dr[i]["C19"]);
						}
						break;

					case "HITORI":		// 源泉所得税 納付税額一人当たり一覧表
						prd.Letter = "印刷する受給者を選択してください。";
						dr = dt_.Select("", "VIEWIDX");
						for (int i = 0; i < wk_array.Length; i++)
							arr.Add(dr[i]["C15"]);
						break;

					// GetNIPPANEffectivelyMonth gives the same result that AddRangeItems used to
					// size wk_array. The true months listed here therefore match the flags one for
					// one.
					case "NIPPAN":		// 納付書
						prd.Letter = "印刷する月を選択してください。";
						if (wk_array.Length > 0)
						{
							// 延長特例1か2使用の有無判断
							bool[] wk_month = GetNIPPANEffectivelyMonth(this.DataManager);

							if (wk_month[0]) arr.Add("１月");
							if (wk_month[1]) arr.Add("２月");
							if (wk_month[2]) arr.Add("３月");
							if (wk_month[3]) arr.Add("４月");
							if (wk_month[4]) arr.Add("５月");
							if (wk_month[5]) arr.Add("６月");
							if (wk_month[6]) arr.Add("７月");
							if (wk_month[7]) arr.Add("８月");
							if (wk_month[8]) arr.Add("９月");
							if (wk_month[9]) arr.Add("10月");
							if (wk_month[10]) arr.Add("11月");
							if (wk_month[11]) arr.Add("12月");
						}
						break;

					case "NNOTOK":		// 納付書
						prd.Letter = "印刷する月を選択してください。";
						if (wk_array.Length > 0)
						{
							// 延長特例1か2使用の有無判断
							bool[] wk_month = GetNNOTOKEffectivelyMonth(this.DataManager);

							// Index 0 is the first half of the year and index 1 the second half,
							// the same two flags used to size wk_array.
							if (wk_month[0]) arr.Add("１月～６月");
							if (wk_month[1]) arr.Add("７月～12月");
						}
						break;

					case "NHOSYU":		// 納付書
						prd.Letter = "印刷する月を選択してください。";
						// All twelve month labels are added whenever there is at least one NHOSYU1
						// row, however many rows there are.
						if (wk_array.Length != 0)
						{
							arr.Add("１月");
							arr.Add("２月");
							arr.Add("３月");
							arr.Add("４月");
							arr.Add("５月");
							arr.Add("６月");
							arr.Add("７月");
							arr.Add("８月");
							arr.Add("９月");
							arr.Add("10月");
							arr.Add("11月");
							arr.Add("12月");
						}
						break;
				}
				prd.RangeItems = wk_array;
				prd.StringItems = arr;
				prd.StringItemsKubun = typeArr;
				arr.Clear();
				typeArr.Clear();

				// Only OK replaces the stored flags with the dialog's result. Cancel keeps the
				// previous selection.
				if (prd.ShowDialog() == DialogResult.OK)
				{
					this.RangeItems[id_] = prd.RangeItems;
				}
			}
		}

        /// <summary>
        /// 印刷ボタンタップ処理
        /// （１３－２０計）
        /// </summary>
        private void RangeButtonClick_Other(string id_, string title_, string Letter_)
        {
            HoteiPrintHakushiDialog.RangeData rd = (HoteiPrintHakushiDialog.RangeData) this.RangeItems[id_];
            bool[] array = null;
            ArrayList arr = new ArrayList();
            // Grows the array by one element on each pass and copies the old contents over, so the
            // result holds the IsSelect values in order. For example, three lines give arrays of
            // length 1, 2 and 3. If there are no lines, the array stays null.
            for (int i = 0; i < rd.IsSelect.Count; i++)
            {
                if (array == null)
                    array = new bool[1];
                else
                {
                    bool[] bb = array;
                    array = new bool[array.Length + 1];
                    bb.CopyTo(array, 0);
                }
                array[array.Length - 1] = rd.IsSelect[i];
                // Labels come from DisplayTexts, which has the same index as IsSelect.
                arr.Add(rd.DisplayTexts[i]);
            }

            using (HandPrintRangeDialog prd = new HandPrintRangeDialog())
            {
                prd.ID = id_;
                prd.Title = title_;
                prd.Letter = Letter_;
                prd.RangeItems = array;
                prd.StringItems = arr;                
                arr.Clear();
                if (prd.ShowDialog() == DialogResult.OK)
                {
                    // IsSelect is refilled in place from the dialog, while ViewIDX, DisplayTexts and
                    // TargetTeisei are left as they were, so the dialog must return one flag per
                    // line to keep the lists aligned.
                    rd.IsSelect.Clear();
                    foreach (bool sw in prd.RangeItems)
                    {
                        rd.IsSelect.Add(sw);
                    }
                    // rd is the object already stored under id_, so this assignment leaves the
                    // same instance in place.
                    this.RangeItems[id_] = rd;
                }
            }
        }

        /// <summary>
        /// 異動判定を行う（社員ビューのIDで判定）
        /// </summary>
        /// <param name="C1_"></param>
        /// <returns></returns>
        private bool IsIdoHantei_Gensen(string C1_)
        {
            // Builds a filter such as "VIEWIDX = 12 AND C1052 <> 0" from the KSYAIN1 C1 value.
            // Unlike IsGenhyo_3(dm_, C1_), it catches no exception from Select.
            if (DataManager.T.Tables["KOBETU6"].Select("VIEWIDX = " + C1_ + " AND C1052 <> 0").Length == 0)
                return false;
            else
                return true;
        }

        /// <summary>
        /// 異動判定を行う（市町村IDで判定）
        /// </summary>
        /// <param name="C11_"></param>
        /// <param name="dm_"></param>
        /// <returns></returns>
        public static bool IsIdoHantei_Sokatu(string C11_, DataManager dm_)
        {
            // Collects the employees whose C19 equals the municipality code. The value is placed
            // inside single quotes in the filter.
            DataRow[] dr = dm_.T.Tables["KSYAIN1"].Select("C19 = '" + C11_ + "'");
            string wk_str = String.Empty;
            if (dr.Length != 0)
            {
                wk_str = "VIEWIDX IN(";
                foreach (DataRow drr in dr)
                {
                    wk_str = wk_str + drr["C1"].ToString() + ",";
                }
                // Removes the trailing comma and closes the list. For example, employees with C1
                // values 3 and 7 give "VIEWIDX IN(3,7) AND C1052 <> 0", checked with one Select
                // instead of one per employee.
                wk_str = wk_str.Substring(0, wk_str.Length - 1) + ") AND C1052 <> 0";
                if (dm_.T.Tables["KOBETU6"].Select(wk_str).Length != 0)
                    return true;
                else
                    return false;
            }

            // A municipality with no matching employees reports no change.
            return false;
        }
		
		/// <summary>
		/// 延長特例1か2使用の該当月情報を返却します
		/// </summary>
		/// <param name="D"></param>
		/// <returns></returns>
		public static bool[] GetNIPPANEffectivelyMonth(DataManager D)
		{
			// Every month starts enabled; each special-period flag (T_1_1_6 for January–June,
			// T_1_1_18 for July–December) equal to 0 then clears its 1-based range s..e.
			bool[] wk_month = new bool[12];
			
			for (int i = 0; i < 12; i++) wk_month[i] = false;
			
			if(D["KKIHON_T_1_1_6"].I == 0 || D["KKIHON_T_1_1_18"].I == 0)
			{
				for(int i=0; i < 12; i++) wk_month[i] = true;

				if(D["KKIHON_T_1_1_6"].I == 0)
				{
					int s = D["KKIHON_T_1_1_10"].I;
					int e = D["KKIHON_T_1_1_12"].I;
					// s and e are 1-based months, so s-1..e-1 are the indexes cleared. They must
					// stay within 1–12, and s greater than e clears nothing. For example,
					// T_1_1_6=0, s=4, e=6 and T_1_1_18=1 leave nine months, all except April to
					// June.
					for(int i=s-1; i < e; i++) wk_month[i] = false;
				}
				else
				{
					// The months are already all true at this point, so this branch, like the one
					// for July–December, changes nothing.
					for(int i=0; i < 6; i++) wk_month[i] = true;
				}

				if(D["KKIHON_T_1_1_18"].I == 0)
				{
					int s = D["KKIHON_T_1_1_14"].I;
					int e = D["KKIHON_T_1_1_16"].I;
					for(int i=s-1; i < e; i++) wk_month[i] = false;
				}
				else
				{
					for(int i=6; i < 12; i++) wk_month[i] = true;
				}
			}
			else
			{
				// When both flags are nonzero, all twelve months are enabled.
				for(int i=0; i < 12; i++) wk_month[i] = true;
			}

			return wk_month;
		}
		
		/// <summary>
		/// 延長特例1か2使用の該当月情報を返却します(納付書)
		/// </summary>
		/// <param name="D"></param>
		/// <returns></returns>
		public static bool[] GetNNOTOKEffectivelyMonth(DataManager D)
		{
			// One flag per half-year: a half is effective when its special-period flag is 0.
			bool[] wk_month = new bool[2];
			
			// 1月～6月分、7月～12月分の延長特例使用区分をそのまま利用する
			wk_month[0] = D["KKIHON_T_1_1_6"].I == 0;
			wk_month[1] = D["KKIHON_T_1_1_18"].I == 0;
            
			return wk_month;
		}

		/// <summary>
		/// 文字列末尾をスペースで埋める
		/// </summary>
		/// <param name="text_">処理する文字列</param>
		/// <param name="count_">スペースで埋めたあとの文字列長</param>
		/// <returns>末尾をスペースで埋めた文字列</returns>
		public static string SetHalfSpace(string text_, int count_)
		{
			try
			{
				// Length is counted in code page 932 bytes, where full-width characters take two
				// bytes. For example, 山田 is 4 bytes, so padding to 16 appends 12 half-width
				// spaces.
				int wk_len = System.Text.Encoding.GetEncoding(932).GetByteCount(text_);
				
				// Text that already reaches count_ bytes is returned unchanged, not cut. If
				// GetByteCount throws, for example on a null text_, the input is returned as
				// given.
				for(int i = wk_len; i < count_; i++)
				{
					text_ += " ";
				}
			}
			catch
			{
			}

            return text_;
		}
		
		/// <summary>
		/// 印字設定を保存する
		/// </summary>
        protected override void SaveInjiSettei()
        {
            // Writes the current state of injiControl1 into DataManager, the same call the close
            // button makes.
            injiControl1.SetteiSave(DataManager);
        }
		
		/// <summary>
		/// 帳票印刷
		/// </summary>
        /// <returns></returns>
		protected override int OnPrintOut()
		{
            return base.OnPrintOut();
		}

        /// <summary>
        /// 各帳票のPrintClassクラスを返します
        /// </summary>
        /// <param name="ID_"></param>
        /// <returns></returns>
        protected override Hand.Fendevio.Lambda.Print.PrintClass LoadPrintClass(string ID_)
        {
            // Each form ID gets its PrintClass from PrintHotei.Load, always with false as the
            // third argument. SetSelectedItems later receives a PrintClass to fill.
            return PrintHotei.Load(ID_, this.DataManager, false);
        }

        /// <summary>
        /// 帳票毎の出力設定
        /// TargetFlags指定による
        /// </summary>
        /// <param name="_row">DataGridview対象行</param>
        /// <param name="_cell">DataGridview対象セル</param>
        /// <param name="_targetflags">印刷対象区分値</param>
        protected override void HoteiPrintHantei(DataGridViewRow _row, DataGridViewCell _cell, ref int _targetflags)
        {
            // Only rows of the second grid are split. The ID is read from the row's last cell, and
            // every row of other grids gets bit 1.
            if (_cell.DataGridView.Name == "handDataGridView2")
            {
                string id = _row.Cells[_row.Cells.Count - 1].Value.ToString();

                switch (id)
                {
                    case "GENHYO_5":        // 法定調書合計表
                    case "GENHYO_9":        // 給与支払報告書の源泉徴収票
                    case "SOKATU_2":        // 個人事業税総括表
                    case "GHOTEI":          // 報酬・料金等の支払調書
                    case "GHOTEI_1":        // 報酬・料金等支払調書の内訳
                    case "GHOTEI_2":        // 一月分の報酬・料金等の支払調書
                    case "GHOTEI_3":        // 一月分の報酬・料金等の支払調書
                    case "GHOTEI_4":        // 一月分の報酬・料金等の支払調書
                        // Flags are ORed in, so bits that were already set survive. For example, 0
                        // becomes 4 for GHOTEI_2 and 1 for KGENBO, and 1 becomes 5 for GENHYO_9.
                        _targetflags |= 4; // 4は合計表等として対象
                        break;

                    default:
                        _targetflags |= 1;
                        break;
                }
            }
            else
            {
                _targetflags |= 1;
            }
        }

        private void buttonHelp_Click_1(object sender, EventArgs e)
        {
            HoteiHelp.HelpMain(this.Name, 0);
        }

        private void PrintHakushiDialog_KeyDown(object sender, KeyEventArgs e)
        {
            // F1 opens the same help page as the help button. Every other key is ignored here.
            switch (e.KeyCode)
            {
                case Keys.F1:
                    HoteiHelp.HelpMain(this.Name, 0);
                    break;
            }
        }

        private void tabPrintList_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            CheckBoxVisible_SelectedPrintTab();
        }

        /// <summary>
        /// 出力対象部分チェックボックス表示
        /// 表示されているタブに応じて切り替える
        /// </summary>
        private void CheckBoxVisible_SelectedPrintTab()
        {
            // Matches the tab texts set in Load. Only 法定調書 shows the row check boxes, 一覧 also
            // disables the all-select button, and a tab with any other text changes nothing.
            switch (this.tabPrintList.SelectedTab.Text)
            {
                case "一覧":
                    this.buttonAllSelect.Enabled = false;
                    CheckBoxVisible(false);
                    break;
                case "納付書":
                case "税理士情報":
                    this.buttonAllSelect.Enabled = true;
                    CheckBoxVisible(false);
                    break;
                case "法定調書":
                    this.buttonAllSelect.Enabled = true;
                    CheckBoxVisible(true);
                    break;
                case "カラー":
                    this.buttonAllSelect.Enabled = true;
                    CheckBoxVisible(false);
                    break;
            }
        }

        /// <summary>
        ///「閉じる」ボタンクリック
        ///印字設定のみを保存する
        /// </summary>
        private void buttonClose_Click(object sender, EventArgs e)
        {
            injiControl1.SetteiSave(this.DataManager);
        }

        /// <summary>
        /// 印刷設定クラスへ各帳票単位の印刷対象を設定する
        /// </summary>
        /// <param name="Pc_"></param>
        /// <param name="ID_"></param>
        protected override void SetSelectedItems(PrintClass Pc_, string ID_)
        {
            // The eight RangeData IDs pass three parallel lists (selection, VIEWIDX, raw value),
            // and every other ID passes its bool[] directly.
            switch (ID_)
            {
                case "GENHYO_7":	// ⑬から⑲（計）
                case "TAISYK_3":		// 特定役員の退職所得に関する受給者別退職所得
                case "HOUSYU":		    // 報酬、料金、契約金及び賞金
                case "SIYORY":          // 使用料等の支払調書
                case "YZRIUK":          // 謝礼の支払調書
                case "ASSENN":          // その他の源泉徴収票
                case "HIKYJU":          // 退職等
                case "HAITOU_3":	    // 配当等の支払調書
                    HoteiPrintHakushiDialog.RangeData rd = (HoteiPrintHakushiDialog.RangeData)this.RangeItems[ID_];
                    Pc_.SetSelectedItems(rd.IsSelect ,rd.ViewIDX, rd.TargetTeisei);
                    break;

                default:
                    Pc_.SetSelectedItems((bool[])this.RangeItems[ID_]);
                    break;
            }
        }

        /// <summary>
        /// 印刷可能判定を行うかどうかを返します
        /// ID_は帳票ID
        /// </summary>
        /// <param name="ID_"></param>
        protected override bool IsPrintHantei(string ID_)
        {
            // The result is true when the stored selection is empty or has at least one true item,
            // and false only when it is non-empty and all false. For example, [] gives true,
            // [false, false] gives false and [false, true] gives true.
            bool flags = false;

            switch (ID_)
            {
                case "GENHYO_7":	// ⑬から⑲（計）
                case "TAISYK_3":		// 特定役員の退職所得に関する受給者別退職所得
                case "HOUSYU":		    // 報酬、料金、契約金及び賞金
                case "SIYORY":          // 使用料等の支払調書
                case "YZRIUK":          // 謝礼の支払調書
                case "ASSENN":          // その他の源泉徴収票
                case "HIKYJU":          // 退職等
                case "HAITOU_3":	    // 配当等の支払調書
                    HoteiPrintHakushiDialog.RangeData rd = (HoteiPrintHakushiDialog.RangeData)this.RangeItems[ID_];
                    flags = rd.IsSelect.Count == 0;

                    foreach (bool bb in rd.IsSelect)            // 対象クラス内の印刷対象判定
                    {
                        if (bb)         // １つでも存在すれば対象にする。
                        {
                            flags = true;
                            break;
                        }
                    }
                    break;

                default:
                    flags = ((bool[])this.RangeItems[ID_]).Length == 0;

                    foreach (bool bb in ((bool[])this.RangeItems[ID_]))     // こっちは配列です
                    {
                        if (bb)                 // １つでも存在すれば対象にする。
                        {
                            flags = true;
                            break;
                        }
                    }
                    break;
            }
            return flags;
        }

        /// <summary>
        /// 一括選択処理
        /// </summary>
        public override void onCheck(bool Check_)
        {
            // すべてのチェックを外した後に再度チェックされてしまうのを防ぐ
            if (skipNextCheck)
            {
                skipNextCheck = false;
                return;
            }

            // When selecting, the method first checks whether every row of the second grid would
            // end up hidden. If so, it shows message HOTEI031 and unchecks instead. Otherwise it
            // calls AllSelectOff and hides the rows that have no data; unselecting makes those
            // rows visible again.
            DataGridViewRow drv = null;
            string wk_str = String.Empty;
            string wk_str2 = String.Empty;
            int blockNo = 0;

            try
            {
                // 帳票が1つも存在しない時は、
                // メッセージ表示後、全選択をFalseにする
                if(Check_)
                {
                    if(IsNoVisibleCheck()) 
                    {
                        DataManager.MessageManKobetu.MessageShow("HOTEI031");
                        skipNextCheck = true;
                        SetIdouChecked(false);
                        return;
                    }
                
                    AllSelectOff();
                }
                // チェックを行う
                for (int i = 0; i < (this.handDataGridView2).Rows.Count; i++)
                {
                    drv = (this.handDataGridView2).Rows[i];
                    wk_str = (string)drv.Cells[8].Value;

                    // The case list and each condition are the same as in IsNoVisibleCheck, which
                    // counts exactly the rows this loop would hide, so a change to one needs the
                    // same change to the other. Rows whose ID is not listed keep their current
                    // visibility.
                    switch (wk_str)
                    {
                        case "KGENBO":		// 源泉所得税 源泉徴収簿
                        case "SHUYOU_1":	// 源泉徴収票
                        case "SHOKEN":		// ２枚目
                        case "SHAIGU":		// 配偶者特別控除対象者
                        case "GENHYO_5":
                        case "TAISYK_2":	// 退職所得に関する受給者別退職金
                        case "GHOTEI_1":
                        case "GHAITO_91":
                        case "GHKYJU_1":
                            // These rows are hidden whenever Check_ is true, whatever the data
                            // holds.
                            drv.Visible = (Check_) ? false : true;
                            break;
                        case "GENHYO_7":
                            if (Check_)
                            {
                                if (this.DataManager.T.Tables["KOBETU6"].Select("C1051 <> 0").Length == 0)
                                    drv.Visible = false;
                            }
                            else
                                drv.Visible = true;
                            break;

                        case "GENHYO_8":
                            if (Check_)
                            {
                                if (this.DataManager.T.Tables["KOBETU6"].Select("(C1051 = 1) OR (C1051 = 2)").Length == 0)
                                    drv.Visible = false;
                            }
                            else
                                drv.Visible = true;
                            break;

                        case "GENHYO_9":
                        case "SOKATU_2":
                            if (Check_)
                            {
                                if (this.DataManager.T.Tables["KOBETU6"].Select("C1052 <> 0").Length == 0)
                                    drv.Visible = false;
                            }
                            else
                                drv.Visible = true;
                            break;

                        case "TAISYK_3":
                            if (Check_)
                            {
                                if (this.DataManager.T.Tables["TAISYK1"].Select("C21 <> 0").Length == 0)
                                    drv.Visible = false;
                            }
                            else
                                drv.Visible = true;
                            break;

                        case "TAISYK_4":	// 特定役員の退職金の源泉徴収票
                            if (Check_)
                            {
                                if (this.DataManager.T.Tables["TAISYK1"].Select("(C21 = 1) OR (C21 = 2)").Length == 0)
                                    drv.Visible = false;
                            }
                            else
                                drv.Visible = true;
                            break;

                        case "HOUSYU":		// 報酬、料金、契約金及び賞金
                            if (Check_)
                            {
                                if (this.DataManager.T.Tables["HOUSYU1"].Select("C101 <> 0").Length == 0)
                                    drv.Visible = false;
                            }
                            else
                                drv.Visible = true;
                            break;

                        case "SIYORY":		// 使用料の支払調書
                            if (Check_)
                            {
                                if (this.DataManager.T.Tables["SIYORY1"].Select("C17 <> 0").Length == 0)
                                    drv.Visible = false;
                            }
                            else
                                drv.Visible = true;
                            break;

                        case "YZRIUK":		// 謝礼金の支払調書
                            if (Check_)
                            {
                                if (this.DataManager.T.Tables["YZRIUK1"].Select("C17 <> 0").Length == 0)
                                    drv.Visible = false;
                            }
                            else
                                drv.Visible = true;
                            break;

                        case "ASSENN":		// その他の源泉徴収票
                            if (Check_)
                            {
                                if (this.DataManager.T.Tables["ASSENN1"].Select("C17 <> 0").Length == 0)
                                    drv.Visible = false;
                            }
                            else
                                drv.Visible = true;
                            break;

                        case "GHOTEI_2":
                        case "GHOTEI_3":
                        case "GHOTEI_4":
                            // The block number is the ID's last digit minus one. For example,
                            // GHOTEI_3 gives "3", then 2, and Gokei_Check("2", "GHOTEI", ...)
                            // decides whether the row stays visible.
                            wk_str2 = wk_str.Substring(wk_str.Length - 1, 1);
                            int.TryParse(wk_str2, out blockNo);
                            blockNo--;
                            if (Check_)
                            {
                                if (!HoteiUtility.Gokei_Check(blockNo.ToString(), "GHOTEI", this.DataManager))
                                    drv.Visible = false;
                            }
                            else
                                drv.Visible = true;
                            break;

                        case "HIKYJU":		// 退職等
                            if (Check_)
                            {
                                if (this.DataManager.T.Tables["HIKYJU1"].Select("C18 <> 0").Length == 0)
                                    drv.Visible = false;
                            }
                            else
                                drv.Visible = true;
                            break;

                        case "GHKYJU_2":
                        case "GHKYJU_3":
                        case "GHKYJU_4":
                            wk_str2 = wk_str.Substring(wk_str.Length - 1, 1);
                            int.TryParse(wk_str2, out blockNo);
                            blockNo--;
                            if (Check_)
                            {
                                if (!HoteiUtility.Gokei_Check(blockNo.ToString(), "GHKYJU", this.DataManager))
                                    drv.Visible = false;
                            }
                            else
                                drv.Visible = true;
                            break;

                        case "HAITOU_3":	// 配当等の支払調書
                            if (Check_)
                            {
                                if (this.DataManager.T.Tables["HAITOU1"].Select("C19 <> 0").Length == 0)
                                    drv.Visible = false;
                            }
                            else
                                drv.Visible = true;
                            break;

                        case "GHAITO_92":
                        case "GHAITO_93":
                        case "GHAITO_94":
                            wk_str2 = wk_str.Substring(wk_str.Length - 1, 1);
                            int.TryParse(wk_str2, out blockNo);
                            blockNo--;
                            if (Check_)
                            {
                                if (!HoteiUtility.Gokei_Check(blockNo.ToString(), "GHAITO", this.DataManager))
                                    drv.Visible = false;
                            }
                            else
                                drv.Visible = true;
                            break;

                        default:
                            break;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 全項目「チェックOFF, 表示OFF」になっているかどうか
        /// </summary>
        /// <returns></returns>
        private bool IsNoVisibleCheck()
        {
            DataGridViewRow drv = null;
            string wk_str = String.Empty;
            string wk_str2 = String.Empty;
            int blockNo = 0;
            int wk_cnt = 0;

            // チェックを行う
            for (int i = 0; i < (this.handDataGridView2).Rows.Count; i++)
            {
                drv = (this.handDataGridView2).Rows[i];
                wk_str = (string)drv.Cells[8].Value;

                switch (wk_str)
                {
                    case "KGENBO":		// 源泉所得税 源泉徴収簿
                    case "SHUYOU_1":	// 源泉徴収票
                    case "SHOKEN":		// ２枚目
                    case "SHAIGU":		// 配偶者特別控除対象者
                    case "GENHYO_5":
                    case "TAISYK_2":	// 退職所得に関する受給者別退職金
                    case "GHOTEI_1":
                    case "GHAITO_91":
                    case "GHKYJU_1":
                        wk_cnt++;
                        break;
                    case "GENHYO_7":
                        if (this.DataManager.T.Tables["KOBETU6"].Select("C1051 <> 0").Length == 0)
                            wk_cnt++;
                        break;

                    case "GENHYO_8":
                        if (this.DataManager.T.Tables["KOBETU6"].Select("(C1051 = 1) OR (C1051 = 2)").Length == 0)
                            wk_cnt++;
                        break;

                    case "GENHYO_9":
                    case "SOKATU_2":
                        if (this.DataManager.T.Tables["KOBETU6"].Select("C1052 <> 0").Length == 0)
                            wk_cnt++;
                        break;

                    case "TAISYK_3":
                        if (this.DataManager.T.Tables["TAISYK1"].Select("C21 <> 0").Length == 0)
                            wk_cnt++;
                        break;

                    case "TAISYK_4":	// 特定役員の退職金の源泉徴収票
                        if (this.DataManager.T.Tables["TAISYK1"].Select("(C21 = 1) OR (C21 = 2)").Length == 0)
                            wk_cnt++;
                        break;

                    case "HOUSYU":		// 報酬、料金、契約金及び賞金
                        if (this.DataManager.T.Tables["HOUSYU1"].Select("C101 <> 0").Length == 0)
                            wk_cnt++;
                        break;

                    case "SIYORY":		// 使用料の支払調書
                        if (this.DataManager.T.Tables["SIYORY1"].Select("C17 <> 0").Length == 0)
                            wk_cnt++;
                        break;

                    case "YZRIUK":		// 謝礼金の支払調書
                        if (this.DataManager.T.Tables["YZRIUK1"].Select("C17 <> 0").Length == 0)
                            wk_cnt++;
                        break;

                    case "ASSENN":		// その他の源泉徴収票
                        if (this.DataManager.T.Tables["ASSENN1"].Select("C17 <> 0").Length == 0)
                            wk_cnt++;
                        break;

                    case "GHOTEI_2":
                    case "GHOTEI_3":
                    case "GHOTEI_4":
                        wk_str2 = wk_str.Substring(wk_str.Length - 1, 1);
                        int.TryParse(wk_str2, out blockNo);
                        blockNo--;
                        if (!HoteiUtility.Gokei_Check(blockNo.ToString(), "GHOTEI", this.DataManager))
                            wk_cnt++;
                        break;

                    case "HIKYJU":		// 退職等
                        if (this.DataManager.T.Tables["HIKYJU1"].Select("C18 <> 0").Length == 0)
                            wk_cnt++;
                        break;

                    case "GHKYJU_2":
                    case "GHKYJU_3":
                    case "GHKYJU_4":
                        wk_str2 = wk_str.Substring(wk_str.Length - 1, 1);
                        int.TryParse(wk_str2, out blockNo);
                        blockNo--;
                        if (!HoteiUtility.Gokei_Check(blockNo.ToString(), "GHKYJU", this.DataManager))
                            wk_cnt++;
                        break;

                    case "HAITOU_3":	// 配当等の支払調書
                        if (this.DataManager.T.Tables["HAITOU1"].Select("C19 <> 0").Length == 0)
                            wk_cnt++;
                        break;

                    case "GHAITO_92":
                    case "GHAITO_93":
                    case "GHAITO_94":
                        wk_str2 = wk_str.Substring(wk_str.Length - 1, 1);
                        int.TryParse(wk_str2, out blockNo);
                        blockNo--;
                        if (!HoteiUtility.Gokei_Check(blockNo.ToString(), "GHAITO", this.DataManager))
                            wk_cnt++;
                        break;

                    default:
                        break;
                }
            }

            // True only when every row would be hidden. An empty grid also gives 0 == 0, so the
            // message is shown. Any row with an unlisted ID keeps the count short, and the result
            // is false.
            if (wk_cnt == this.handDataGridView2.Rows.Count)
                return true;
            return false;
        }


        /// <summary>
        /// 全選択の対象であるかどうか
        /// </summary>
        /// <param name="dm_"></param>
        /// <param name="CellID_"></param>
        protected override bool onSelectAll(DataManager dm_, string CellID_)
        {
            string wk_str = System.String.Empty;
            int blockNo = 0;
            // The first group of IDs is never part of select-all. Each other ID is included when
            // its table has a row that passes its test, and any ID not listed is decided by
            // FendevioShared.IsSelect.
            switch (CellID_)
            {
                case "KGENBO":		// 源泉所得税の源泉徴収簿
                case "SHUYOU_1":	// 給与所得の源泉徴収票
                case "SHOKEN":		// ２枚目
                case "SHAIGU":		// 配偶者特別控除対象者
                case "GENHYO_5":	// 法定調書合計表
                case "GENHYO_5_C":	// 法定調書合計表
                case "TAISYK_2":	// 退職所得に関する受給者別退職金
                    return false;

                case "GENHYO_7":	// ⑬から⑲（計）
                    return (dm_.T.Tables["KOBETU6"].Select("C1051 <> 0").Length != 0);

                case "GENHYO_8":	// 提出用印刷１か２であるか
                    // C1051 IN(1,2) selects the same rows as onCheck's (C1051 = 1) OR (C1051 = 2).
                    return (dm_.T.Tables["KOBETU6"].Select("C1051 IN(1,2)").Length != 0);

                case "GENHYO_9":	// 住民税の対象であるか
                case "GENHYO_9_C":	// 住民税の対象であるか
                    // Uses the table-wide IsGenhyo_3, which asks whether any employee meets the
                    // test that AddRangeItems applies to each GENHYO_9 row.
                    return IsGenhyo_3(dm_);

                case "SOKATU_2":	// 個人事業税総括表
                case "SOKATU_C":	// 個人事業税総括表
                case "SOKATU_4_C":	// 個人事業税総括表
                case "SOKATU_4_M":	// 個人事業税総括表
                    if (CellID_ == "SOKATU_C")
                    {
                        // SOKATU_C is left out of select-all whenever PRINT_T_0_UTIWAKE is
                        // nonzero, and is otherwise tested like the other SOKATU IDs.
                        if (dm_["PRINT_T_0_UTIWAKE"].I != 0) return false;
                    }
                    return IsSokatuAll(dm_);

                case "TAISYK_3":	// 特定役員の退職所得に関する受給者別退職所得
                    return (dm_.T.Tables["TAISYK1"].Select("C21 <> 0").Length != 0);

                case "TAISYK_4":	// 特定役員の退職金の源泉徴収票
                    return (dm_.T.Tables["TAISYK1"].Select("C21 IN(1,2)").Length != 0);

                case "HOUSYU":		// 報酬、料金、契約金及び賞金
                    return (dm_.T.Tables["HOUSYU1"].Select("C101 <> 0").Length != 0);

                case "SIYORY":		// 使用料の支払調書
                    return (dm_.T.Tables["SIYORY1"].Select("C17 <> 0").Length != 0);
           
                case "YZRIUK":		// 謝礼金の支払調書
                    return (dm_.T.Tables["YZRIUK1"].Select("C17 <> 0").Length != 0);

                case "ASSENN":		// その他の源泉徴収票
                    return (dm_.T.Tables["ASSENN1"].Select("C17 <> 0").Length != 0);

                // 給与特別徴収額計算書（合計表）年間税額
                case "GHOTEI_2":
                case "GHOTEI_3":
                case "GHOTEI_4":
                case "GHOTEI_C2":
                case "GHOTEI_C3":
                case "GHOTEI_C4":
                    // The C variants use the same last-digit rule. For example, GHOTEI_C4 gives
                    // block 3, checked against the GHOTEI totals.
                    wk_str = CellID_.Substring(CellID_.Length - 1, 1);
                    int.TryParse(wk_str, out blockNo);
                    blockNo--;
                    return HoteiUtility.Gokei_Check(blockNo.ToString(), "GHOTEI", DataManager);

                case "HIKYJU":		// 退職等
                    return (dm_.T.Tables["HIKYJU1"].Select("C18 <> 0").Length != 0);

                case "GHKYJU_2":
                case "GHKYJU_3":
                case "GHKYJU_4":
                    wk_str = CellID_.Substring(CellID_.Length - 1, 1);
                    int.TryParse(wk_str, out blockNo);
                    blockNo--;
                    return HoteiUtility.Gokei_Check(blockNo.ToString(), "GHKYJU", DataManager);

                case "HAITOU_3":	// 配当等の支払調書
                    return (dm_.T.Tables["HAITOU1"].Select("C19 <> 0").Length != 0);

                case "GHAITO_92":
                case "GHAITO_93":
                case "GHAITO_94":
                    wk_str = CellID_.Substring(CellID_.Length - 1, 1);
                    int.TryParse(wk_str, out blockNo);
                    blockNo--;
                    return HoteiUtility.Gokei_Check(blockNo.ToString(), "GHAITO", DataManager);

                default:
                    return Hand.Fendevio.FendevioShared30.FendevioShared.IsSelect(dm_, CellID_);
            }
        }

        /// <summary>
        /// KOBETU7のC1200の項目情報を返します
        /// </summary>
        /// <param name="dm_"></param>
        /// <param name="VIEWIDX_"></param>
        /// <returns></returns>
        private string GetKobetu7C1200(DataManager dm_, string VIEWIDX_)
        {
            try
            {
                // Returns C1200 of the first KOBETU7 row with this VIEWIDX. It returns an empty
                // string when there is no match or the lookup throws, so GENHYO_7 lines then show
                // no second value.
                DataRow [] dr = dm_.T.Tables["KOBETU7"].Select("VIEWIDX = " + VIEWIDX_);
                if (dr.Length != 0)
                    return dr[0]["C1200"].ToString();
            }
            catch
            {
            }

            return String.Empty;
        }
        /// <summary>
        /// 指定した社員に異動があるかどうか
        /// （VIEWIDXのみで判定を行う）
        /// </summary>
        /// <param name="dm_"></param>
        /// <param name="C1_"></param>
        /// <returns></returns>
        private bool IsGenhyo_2(DataManager dm_, string C1_)
        {
            try
            {
                // Same test as IsGenhyo_3(dm_, C1_): a KOBETU6 row with this VIEWIDX and a nonzero
                // C1052. Exceptions give false.
                if (dm_.T.Tables["KOBETU6"].Select("VIEWIDX = " + C1_ + " AND C1052 <> 0").Length != 0)
                    return true;
            }
            catch
            {
            }

            return false;
        }

        /// <summary>
        /// 異動があり、C22が空白の社員が存在するかどうか
        /// </summary>
        /// <param name="dm_"></param>
        /// <returns></returns>
        private bool IsGenhyo_3(DataManager dm_)
        {
            try
            {
                // Starts from the changed KOBETU6 rows and returns true at the first one whose
                // employee, matched by KSYAIN1.C1 = VIEWIDX, has an empty C22. With no changed
                // rows it returns false at once.
                DataRow[] dr = dm_.T.Tables["KOBETU6"].Select("C1052 <> 0");
                if (dr.Length == 0)
                    return false;

                foreach (DataRow drr in dr)
                {
                    if (dm_.T.Tables["KSYAIN1"].Select("C22 = '' AND C1 = " + drr["VIEWIDX"].ToString()).Length != 0)
                        return true;
                }
            }
            catch
            {
            }

            return false;
        }

        /// <summary>
        /// KOBETU6のC1050の項目を返します
        /// </summary>
        /// <param name="dm_"></param>
        /// <param name="C1_"></param>
        /// <returns></returns>
        private string GetKobetu6C1050(DataManager dm_, string C1_)
        {
            try
            {
                // Returns C1050 of the first KOBETU6 row with this VIEWIDX, or an empty string
                // when there is no match or the lookup fails.
                DataRow[] dr = dm_.T.Tables["KOBETU6"].Select("VIEWIDX = " + C1_);
                if (dr.Length != 0)
                    return dr[0]["C1050"].ToString();
            }
            catch
            {
            }

            return String.Empty;
        }

        /// <summary>
        /// 指定した社員に異動があるかどうか
        /// </summary>
        /// <param name="dm_"></param>
        /// <param name="C1_"></param>
        /// <returns></returns>
        private bool IsGenhyo_3(DataManager dm_, string C1_)
        {
            try
            {
                // Per-employee test used by AddRangeItems for GENHYO_9: true only when KOBETU6 has
                // this VIEWIDX with a nonzero C1052.
                if (dm_.T.Tables["KOBETU6"].Select("VIEWIDX = " + C1_ + " AND C1052 <> 0").Length != 0)
                    return true;
            }
            catch
            {
            }

            return false;
        }

        /// <summary>
        /// 指定した市町村に異動のある社員が存在するかどうか
        /// </summary>
        /// <param name="dm_"></param>
        /// <param name="C11_"></param>
        /// <returns></returns>
        private bool IsSokatu(DataManager dm_, string C11_)
        {
            DataRow[] dr = null;

            try
            {
                // Same outcome as IsIdoHantei_Sokatu, but it runs one Select per employee and
                // turns any exception into false.
                dr = dm_.T.Tables["KSYAIN1"].Select("C19 = '" + C11_ + "'");
                if (dr.Length != 0)
                {
                    foreach (DataRow drr in dr)
                    {
                        if (dm_.T.Tables["KOBETU6"].Select("VIEWIDX = " + drr["C1"].ToString() + " AND C1052 <> 0 ").Length != 0)
                            return true;
                    }
                }
            }
            catch
            {
            }

            return false;
        }

        /// <summary>
        /// 異動のある社員が存在する市町村があるかどうか
        /// C18が空白であるかどうかの判定も加える
        /// </summary>
        /// <param name="dm_"></param>
        /// <returns></returns>
        private bool IsSokatuAll(DataManager dm_)
        {
            DataRow[] dr = null;
            DataRow[] dr2 = null;
            try
            {
                // Walks every municipality in VIEWIDX order and stops at the first one with an
                // empty C18 that has at least one changed employee.
                dr = dm_.T.Tables["KSITYO1"].Select("", "VIEWIDX");
                if (dr.Length != 0)
                {
                    foreach (DataRow drr in dr)
                    {
                        // Only municipalities with an empty C18 are considered, the same rule
                        // AddRangeItems applies to each SOKATU_2 row. A C18 that is not a string
                        // makes the cast throw, and the method then returns false.
                        if ((string)drr["C18"] == string.Empty)
                        {
                            dr2 = dm_.T.Tables["KSYAIN1"].Select("C19 = '" + drr["C11"].ToString() + "'");
                            if (dr2.Length != 0)
                            {
                                foreach (DataRow drr2 in dr2)
                                {
                                    if (dm_.T.Tables["KOBETU6"].Select("VIEWIDX = " + drr2["C1"].ToString() + " AND C1052 <> 0").Length != 0)
                                        return true;
                                }
                            }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                // The exception message is kept only in a local variable, so any failure ends with
                // the false below.
                string arr = ex.Message;
            }

            return false;
        }

        /// <summary>
        /// 印刷タブ選択イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabPrint_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            // Tabs whose text contains 印刷 reapply the list-tab rule. Any other tab, such as the
            // 印字設定 tab added in InitializeComponent, hides the row check boxes.
            if (e.Tab.Text.IndexOf("印刷") != -1)
                CheckBoxVisible_SelectedPrintTab();
            else
                CheckBoxVisible(false);
        }

        /// <summary>
        /// 破棄
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Only the designer container is disposed here; the rest of the disposal is passed to
            // the base class.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Designer layout. It resizes the inherited tabs and panels, adds the 印字設定 page holding
        /// labelTitle and injiControl1 to tabPrint, sets tooltips for the all-select and help
        /// buttons, and wires the Load, Shown, KeyDown, tab-change and button handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("入力のある全ての帳票を選択します", Infragistics.Win.ToolTipImage.Default, "全選択", Infragistics.Win.DefaultableBoolean.True);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo2 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("ヘルプを表示します", Infragistics.Win.ToolTipImage.Default, "ヘルプ", Infragistics.Win.DefaultableBoolean.True);
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.injiControl1 = new InjiControl();
            this.labelTitle = new Infragistics.Win.Misc.UltraLabel();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabPrintList)).BeginInit();
            this.tabPrintList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxExceptColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabPrint)).BeginInit();
            this.tabPrint.SuspendLayout();
            this.tabPagePrint.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxCopies)).BeginInit();
            this.ultraTabPageControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPrintList
            // 
            this.tabPrintList.Size = new System.Drawing.Size(618, 262);
            this.tabPrintList.TabPageMargins.ForceSerialization = true;
            this.tabPrintList.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.tabPrintList_SelectedTabChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Size = new System.Drawing.Size(616, 223);
            // 
            // tabPage2
            // 
            this.tabPage2.Location = new System.Drawing.Point(1, 38);
            this.tabPage2.Size = new System.Drawing.Size(616, 223);
            // 
            // tabPage3
            // 
            this.tabPage3.Size = new System.Drawing.Size(616, 223);
            // 
            // tabPage4
            // 
            this.tabPage4.Size = new System.Drawing.Size(616, 223);
            // 
            // tabPage5
            // 
            this.tabPage5.Size = new System.Drawing.Size(616, 223);
            // 
            // tabPage6
            // 
            this.tabPage6.Location = new System.Drawing.Point(-10000, -10000);
            this.tabPage6.Size = new System.Drawing.Size(616, 223);
            // 
            // tabPrint
            // 
            this.tabPrint.Controls.Add(this.ultraTabPageControl1);
            this.tabPrint.Size = new System.Drawing.Size(764, 491);
            this.tabPrint.TabPageMargins.ForceSerialization = true;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "印字設定";
            this.tabPrint.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1});
            this.tabPrint.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.tabPrint_SelectedTabChanged);
            this.tabPrint.Controls.SetChildIndex(this.ultraTabPageControl1, 0);
            this.tabPrint.Controls.SetChildIndex(this.tabPagePrint, 0);
            // 
            // tabPagePrint
            // 
            this.tabPagePrint.Size = new System.Drawing.Size(622, 489);
            // 
            // panel3
            // 
            this.panel3.Size = new System.Drawing.Size(618, 290);
            // 
            // buttonClose
            // 
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // buttonAllSelect
            // 
            ultraToolTipInfo1.Enabled = Infragistics.Win.DefaultableBoolean.True;
            ultraToolTipInfo1.ToolTipText = "入力のある全ての帳票を選択します";
            ultraToolTipInfo1.ToolTipTitle = "全選択";
            this.ultraToolTipManagerBase.SetUltraToolTip(this.buttonAllSelect, ultraToolTipInfo1);
            // 
            // buttonHelp
            // 
            ultraToolTipInfo2.Enabled = Infragistics.Win.DefaultableBoolean.True;
            ultraToolTipInfo2.ToolTipText = "ヘルプを表示します";
            ultraToolTipInfo2.ToolTipTitle = "ヘルプ";
            this.ultraToolTipManagerBase.SetUltraToolTip(this.buttonHelp, ultraToolTipInfo2);
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click_1);
            // 
            // HeaderFooter
            // 
            this.HeaderFooter.Size = new System.Drawing.Size(622, 489);
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.injiControl1);
            this.ultraTabPageControl1.Controls.Add(this.labelTitle);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(622, 489);
            // 
            // injiControl1
            // 
            this.injiControl1.BackColor = System.Drawing.Color.White;
            this.injiControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.injiControl1.Location = new System.Drawing.Point(0, 40);
            this.injiControl1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.injiControl1.Name = "injiControl1";
            this.injiControl1.Size = new System.Drawing.Size(622, 449);
            this.injiControl1.TabIndex = 3;
            // 
            // labelTitle
            // 
            appearance1.BackColor = System.Drawing.Color.Navy;
            appearance1.BackColor2 = System.Drawing.Color.White;
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance1.FontData.BoldAsString = "True";
            appearance1.ForeColor = System.Drawing.Color.White;
            appearance1.TextVAlignAsString = "Middle";
            this.labelTitle.Appearance = appearance1;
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
            // PrintHakushiDialogTeisei
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(764, 541);
            this.MinimumSize = new System.Drawing.Size(760, 580);
            this.Name = "PrintHakushiDialogTeisei";
            this.Load += new System.EventHandler(this.PrintHakushiDialog_Load);
            this.Shown += new System.EventHandler(this.PrintHakushiDialog_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PrintHakushiDialog_KeyDown);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabPrintList)).EndInit();
            this.tabPrintList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxExceptColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabPrint)).EndInit();
            this.tabPrint.ResumeLayout(false);
            this.tabPagePrint.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxCopies)).EndInit();
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
	}
}
