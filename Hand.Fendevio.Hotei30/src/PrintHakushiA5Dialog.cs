/*
 * Builds a print dialog that lists A5 forms read from the FORMINFO XML resource in HoteiPrn30.dll,
 * lets the user tick forms and narrow each one to chosen people or municipalities, and prints the
 * ticked rows as one HandDocument. At load, SetHandGridView filters the FORM elements through IsID
 * and calls IsRange once per kept ID, which seeds the three Hashtables keyed by form ID. The range
 * button hands the stored entry to a range dialog and replaces it only when the dialog returns OK.
 * Before printing, MessageShowCautionPrint runs the main form's per-form checks and the my-number
 * dialogs. OnPrintOut then builds the document through GetPrintOutDocument, which uses
 * IsPrintHantei and SetSelectedItems to apply the stored selections. The value type in RangeItems
 * depends on the ID, so every reader casts by ID: GENHYO IDs hold RangeDataA5 and SOKATU IDs hold
 * bool[].
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;
using Hand.Fendevio.Lambda.MyNumberAPI;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolTip;

namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// This dialog prints GENHYO slips and SOKATU summaries on A5 paper. Each grid row is one form
    /// with a submit tick and an optional range button.
    /// </summary>
    public class PrintHakushiA5Dialog : HandPrintDialogBase
    {
        #region 定数宣言
        /// <summary>
        /// These indexes must match the column order in InitializeComponent, and the ID column must
        /// stay last.
        /// </summary>
        private const int CELL_NUMBER = 0;
        private const int CELL_TITLE = 1;
        private const int CELL_TEISYUTSU = 2;
        private const int CELL_RANGE = 3;
        /// <summary>
        /// Both MessageShowCautionPrint and GetPrintOutDocument read the ID through Cells.Count - 1
        /// rather than through this constant, so the two only agree while the ID column is the
        /// fifth and last column.
        /// </summary>
        private const int CELL_ID = 4;
        #endregion

        #region メンバ
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// These tables are keyed by form ID. RangeItems holds RangeDataA5 for GENHYO IDs and
        /// bool[] for SOKATU IDs.
        /// </summary>
        private System.Collections.Hashtable DBTableName = new Hashtable();
        /// <summary>
        /// Each GENHYO ID gets a two-element bool array here. It goes to HoteiPrintRangeA5Dialog,
        /// is replaced on OK, and is finally passed to PrintGENHYO_A5.SetSelectedItems.
        /// </summary>
        private System.Collections.Hashtable CheckItems = new Hashtable();
        /// <summary>
        /// GetPrintOutDocument tests ContainsKey on this table to decide whether a ticked row is
        /// filtered through IsPrintHantei and SetSelectedItems or printed without a range.
        /// </summary>
        private System.Collections.Hashtable RangeItems = new Hashtable();
        private UltraTabPageControl ultraTabPageControl1;
        private InjiControl injiControl1;
        private UltraLabel labelTitle;
        private HandDataGridView handDataGridView1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewDisableCheckBoxColumn dataGridViewDisableCheckBoxColumn2;
        private DataGridViewDisableButtonColumn dataGridViewDisableButtonColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        #endregion

        /// <summary>
        /// Creates the controls, fixes the print mode to A5, chooses A5 paper when no saved paper
        /// file is usable, names the print library and applies the tooltip setting. All of this
        /// runs before Load.
        /// </summary>
        public PrintHakushiA5Dialog()
        {
            InitializeComponent();

            PrintMode = PrintMode.A5;
            
            // 用紙設定ファイルが無い場合はA5用紙を既定にする
            if (!File.Exists(System.IO.Path.Combine(Application.StartupPath, "whiteA5.psd")) || 
                new FileInfo(System.IO.Path.Combine(Application.StartupPath, "whiteA5.psd")).Length == 0)
            {
                // The paper file counts as unusable when it is missing or zero bytes long. Only
                // then is the printer's default paper size changed.
                System.Drawing.Printing.PaperKind PKind = System.Drawing.Printing.PaperKind.A5;
                foreach (PaperSize PS in Printer.PrinterSettings.PaperSizes)
                {
                    if (PS.Kind == PKind)
                    {
                        // The first A5 entry the printer reports wins. If the printer lists no A5
                        // size, the default page settings stay as they were.
                        Printer.PrinterSettings.DefaultPageSettings.PaperSize = PS;
                        break;
                    }
                }
            }

            // This must be set before Load, because SetHandGridView reads FORMINFO from this
            // library.
            PRINTDATADLL = "HoteiPrn30.dll";

            // ツールチップ設定
            SetTooltipEnable(ConfigManager.GetInstance().Setting.IsTooltipShow);
        }

        protected override void BeforeLoadFormSetting()
        {
            base.BeforeLoadFormSetting();

            // The minimum size is 685x580 and the starting size is 780x580.
            Utility.FormMinimumSizeChange(this, new System.Drawing.Size(685, 580));
            Utility.FormSizeChange(this, new System.Drawing.Size(780, 580));
        }

        #region Form Methods
        /// <summary>
        /// プリンタの設定と，印字設定の設定と呼び出し
        /// </summary>
        private void PrintHakushiA5Dialog_Load(object sender, EventArgs e)
        {
            // Load runs header and footer, print settings, grid rows, header text and tab
            // visibility, in that order. The grid must be filled before ChangeSokatu_CVisible
            // below, because that method searches the grid rows for SOKATU_4_C.
            HoteiUtility.SetHeaderFooter(HeaderFooter);

            //印字設定
            injiControl1.SetteiLoad(DataManager);

            // "法定調書" is compared with each FORM element's namespace URI, and it is also the only
            // form name that IsID accepts.
            SetHandGridView(handDataGridView1, "法定調書");

            // Index 2 is the CELL_TEISYUTSU checkbox column. Only its header text is blanked here.
            handDataGridView1.Columns[2].HeaderText = "";

            tabPrint.Tabs[3].Visible = false;

            //ツールチップの使用可否
            ultraToolTipManagerBase.Enabled = ConfigManager.GetInstance().Setting.IsTooltipShow;

            // The handler is attached before the direct call, so the colour-summary row matches
            // the radio button both at load and on later changes.
            injiControl1.injiSettei21.radioButton9.CheckedChanged += new EventHandler(radioButton9_CheckedChanged);
            ChangeSokatu_CVisible();
        }

        /// <summary>
        /// HandDataGridView をセットアップする。
        /// </summary>
        /// <param name="grid_">HandDataGridView</param>
        private void SetHandGridView(HandDataGridView grid_, String form_)
        {
            // Reads the horizontal DPI of this window. The same DPI is used again in the Shown
            // handler to scale the column widths.
            float dpix = System.Drawing.Graphics.FromHwnd(this.Handle).DpiX;
            // Scales the 25-pixel design height to the screen. At 144 DPI, 25 * 144 / 96 = 37.5,
            // which is truncated to 37.
            grid_.RowTemplate.Height = (int)((float)25 * dpix / 96);

            DrawClass DC = new DrawClass();
            // The resource is loaded as text, and every CRLF is removed so the closing-tag search
            // below works on a single line.
            String XMLStr = DC.LoadLibrary("FORMINFO", PRINTDATADLL, "XML").Replace("\r\n", "");

            // Any failure inside this block lands in the catch. That covers trimming, LoadXml, a
            // missing child element (null dereference), Boolean.Parse on a Teishutsu value that is
            // not a boolean, and a duplicate Hashtable key in IsRange.
            try
            {
                #region XML 呼び出し
                // 帳票情報XML
                XMLStr = XMLStr.Substring(0, XMLStr.IndexOf("</帳票情報>") + "</帳票情報>".Length);

                XmlDocument doc = new XmlDocument();
                // Everything after the first closing 帳票情報 tag was cut off above, so LoadXml sees a
                // single root element even if the resource carries trailing text.
                doc.LoadXml(XMLStr);

                XmlElement root = doc.DocumentElement;
                // GetElementsByTagName returns FORM elements at any depth in document order. Grid
                // rows therefore appear in the order of the XML.
                XmlNodeList list = root.GetElementsByTagName("FORM");
                #endregion

                #region 帳票情報
                for (int i = 0; i < list.Count; i++)
                {
                    // Only FORM elements whose namespace URI equals form_ become rows.
                    if (list[i].NamespaceURI.Equals(form_))
                    {
                        // Each FORM element needs an ID child with a text node. Without one, this
                        // line throws and the catch ends the loop.
                        String ID = list[i]["ID"].FirstChild.Value;

                        // IDs that IsID does not list get no grid row and no range data.
                        if (IsID(ID, form_))
                        {
                            // 行追加
                            grid_.Rows.Add();

                            // AllowUserToAddRows is false, so the row just added is always the
                            // last row.
                            DataGridViewRow r = grid_.Rows[grid_.Rows.Count - 1];

                            // Numberがある場合，Numberの列を表示する
                            if (list[i]["FormNumber"].FirstChild != null)
                            {
                                // Once any row carries a form number, the number column stays
                                // visible for every row, including rows without a number.
                                r.Cells[CELL_NUMBER].Value = list[i]["FormNumber"].FirstChild.Value;
                                grid_.Columns[CELL_NUMBER].Visible = true;
                            }
                            // A missing Title text leaves the title cell null. GetPrintOutDocument
                            // later calls ToString on that cell when the row is ticked.
                            if (list[i]["Title"].FirstChild != null)
                            {
                                r.Cells[CELL_TITLE].Value = list[i]["Title"].FirstChild.Value;
                            }

                            ((DataGridViewDisableCheckBoxCell)r.Cells[CELL_TEISYUTSU]).EnabledCell = Boolean.Parse(list[i]["Teishutsu"].FirstChild.Value);
                            ((DataGridViewDisableCheckBoxCell)r.Cells[CELL_TEISYUTSU]).VisibleCell = Boolean.Parse(list[i]["Teishutsu"].FirstChild.Value);

                            // The ID goes in the hidden last column. The Teishutsu value above was
                            // parsed twice, so a row with Teishutsu false has a submit checkbox
                            // that is both disabled and hidden.
                            r.Cells[CELL_ID].Value = ID;

                            // IsRange also registers this ID's range data, so it must run exactly
                            // once per ID.
                            Boolean Enabled = IsRange(ID);
                            ((DataGridViewDisableButtonCell)r.Cells[CELL_RANGE]).EnabledCell = Enabled;
                            ((DataGridViewDisableButtonCell)r.Cells[CELL_RANGE]).VisibleCell = Enabled;
                            // The range column, hidden in the designer, is shown once any row's ID
                            // has range data. Rows whose ID has none still get a hidden, disabled
                            // button cell.
                            if (Enabled)
                            {
                                grid_.Columns[CELL_RANGE].Visible = true;
                            }
                        }
                    }
                }
                #endregion
            }
            catch (Exception ee)
            {
                // Rows added before the error stay in the grid, and the remaining forms are
                // skipped.
                MessageBox.Show(ee.Message, "源泉徴収票／総括表・A5印刷", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Attached in Load, so every later change of radioButton9 re-runs the row visibility
        /// logic.
        /// </summary>
        private void radioButton9_CheckedChanged(object sender, EventArgs e)
        {
            ChangeSokatu_CVisible();
        }

        /// <summary>
        /// Keeps the SOKATU_4_C row and the PRINT10 setting in step with radioButton9. Any
        /// exception is swallowed, including one from a row whose ID cell is null, and it leaves
        /// the rest of the rows unprocessed.
        /// </summary>
        private void ChangeSokatu_CVisible()
        {
            try
            {
                if (injiControl1.injiSettei21.radioButton9.Checked)
                {
                    // 非表示にしている総括表（カラー用）を戻す
                    foreach (DataGridViewRow row in handDataGridView1.Rows)
                    {
                        if (row.Cells[CELL_ID].Value.ToString() == "SOKATU_4_C")
                        {
                            row.Visible = true;
                        }
                    }

                    // PRINT10 is set to 0 in this branch and to 1 in the other branch, so the
                    // stored value always follows the radio button.
                    DataManager[HoteiUtility.PRINT10].I = 0;
                }
                else
                {
                    // 総括表（カラー用）の行を非表示にしてチェックを外す
                    foreach (DataGridViewRow row in handDataGridView1.Rows)
                    {
                        if (row.Cells[CELL_ID].Value.ToString() == "SOKATU_4_C")
                        {
                            // GetPrintOutDocument and MessageShowCautionPrint walk every row
                            // without checking row visibility. Clearing the tick is therefore what
                            // keeps a hidden colour summary out of the print.
                            row.Visible = false;
                            ((DataGridViewDisableCheckBoxCell)row.Cells[CELL_TEISYUTSU]).Value = false;
                        }
                    }

                    DataManager[HoteiUtility.PRINT10].I = 1;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs after the first display. It hides the adjust button, scales the column widths by
        /// DPI, focuses the grid and restores the cursor. Any exception is swallowed.
        /// </summary>
        private void PrintHakushiA5Dialog_Shown(object sender, EventArgs e)
        {
            this.buttonAdjust.Visible = false;
            try
            {
                float dpix = System.Drawing.Graphics.FromHwnd(this.Handle).DpiX;
                foreach (DataGridViewColumn c in handDataGridView1.Columns)
                {
                    // Widths are scaled once when the form is shown. At 120 DPI a 70-wide column
                    // becomes 87. Scaling again would compound.
                    c.Width = (int)((float)c.Width * dpix / 96);
                }

                handDataGridView1.Focus();
                this.Cursor = Cursors.Default;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 不正なIDが載ってきた時は入れない
        /// </summary>
        /// <param name="ID_">帳票ID</param>
        /// <param name="form_">帳票名</param>
        /// <returns>正規ID？</returns>
        private bool IsID(String ID_, String form_)
        {
            // Returns true only for the four listed IDs under the form name 法定調書. Every other form
            // name and every other ID gives false.
            switch (form_)
            {
                case "法定調書":
                    switch (ID_)
                    {
                        case "GENHYO_10_C":
                        case "GENHYO_10_M":
                        case "SOKATU_4_C":
                        case "SOKATU_4_M":
                            return true;
                    }
                    return false;
            }
            return false;
        }

        /// <summary>
        /// 指定するIDが範囲指定可能かを判定し、範囲指定の初期データを作成する
        /// </summary>
        /// <param name="ID_">帳票ID</param>
        /// <returns>範囲指定可能？</returns>
        private bool IsRange(String ID_)
        {
            // Only the SOKATU path uses WHERE. It is the empty string there, so both RecordCount
            // and Select below cover the whole KSITYO1 table.
            String WHERE;

            switch (ID_)
            {
                // 源泉徴収票／給与支払報告書
                case "GENHYO_10_C":
                case "GENHYO_10_M":
                    #region 個別データ実装１（プリンタ）
                    // Every list in RangeDataA5 gets exactly one Add per printable line. The lists
                    // are parallel: IsPrintHantei and MessageShowCautionPrint index IsSelectZEIMU
                    // and IsSelectJUKYU with the indexes of IsSelectSITYO.
                    RangeDataA5 r = new RangeDataA5(); // 印字範囲保存用クラス
                    r.VIEWIDX = new List<Int32>();
                    r.Name = new List<string>();
                    r.Teisyutu = new List<string>();
                    r.IdoZeimu = new List<string>();
                    r.eLTAX = new List<string>();
                    r.IdoSityo = new List<string>();
                    r.IsSelectSITYO = new List<bool>(); // 市町印刷するかどうか
                    r.IsDefaultSelectSITYO = new List<bool>(); // 初期の市町印刷するかどうか
                    r.IsSelectZEIMU = new List<bool>(); // 税務印刷するかどうか
                    r.IsDefaultSelectZEIMU = new List<bool>(); // 初期の税務印刷するかどうか
                    r.IsSelectJUKYU = new List<bool>(); // 受給者印刷するかどうか
                    r.IsDefaultSelectJUKYU = new List<bool>(); // 初期の受給者印刷するかどうか

                    // Each returned row carries VIEWIDX, which is matched against KSYAIN1.C1 to
                    // find the person's name and the C22 date.
                    DataRow[] rows = HoteiUtility.GetSortKOBETU(DataManager, "6"); // 該当者、連番 

                    // These two settings select the rules below. The first branch applies when
                    // KKIHON_T_1_1_7 is 1. Within either branch, IsSichouJyunkan drops SITYO for
                    // anyone with a C22 date.
                    bool isTeisei = DataManager["KKIHON_T_1_1_7"].I == 1;
                    bool IsSichouJyunkan = DataManager["KKIHON_T_1_1_8"].I == 0;

                    foreach (DataRow row in rows)
                    {
                        // VIEWIDX is cast to Int32 and concatenated unquoted, which gives a
                        // numeric filter such as "C1 = 12".
                        DataRow[] ksyain = DataManager.T.Tables["KSYAIN1"].Select("C1 = " + (Int32)row["VIEWIDX"]);
                        // A missing KSYAIN1 row gives an empty name and an empty C22, which counts
                        // the person as having no date.
                        String KName = ksyain.Length > 0 ? ksyain[0]["C14"].ToString() : "";
                        string sTaisyokuDate = ksyain.Length > 0 ? ksyain[0]["C22"].ToString() : "";

                        // 市町・税務署・受給者のチェックボックスON該当者判定
                        bool isSelectSITYO;
                        bool isSelectZEIMU;
                        bool isSelectJUKYU;

                        // Example with isTeisei true, IsSichouJyunkan false, C1051 = 0 and C1052 =
                        // 1. SITYO is true, ZEIMU is false and JUKYU is true.
                        if (isTeisei)
                        {
                            if (IsSichouJyunkan)
                            {
                                // Example: when C22 is empty and C1052 is 2, SITYO is selected.
                                // When C22 has a date, SITYO is not selected whatever C1052 holds.
                                isSelectSITYO = sTaisyokuDate == "" && (byte)row["C1052"] != (byte)0;
                            }
                            else
                            {
                                isSelectSITYO = (byte)row["C1052"] != (byte)0;
                            }
                            // Unboxing to byte requires the column to hold exactly byte. Any other
                            // column type throws InvalidCastException here.
                            isSelectZEIMU = (byte)row["C1051"] != (byte)0;
                            isSelectJUKYU = (byte)row["C1052"] != (byte)0;
                        }
                        else
                        {
                            // In this branch JUKYU is always selected, and ZEIMU is selected only
                            // when C1062 is 0.
                            isSelectSITYO = IsSichouJyunkan ? sTaisyokuDate == "" : true;
                            // Unboxing to byte here needs C1062 to be a byte column, the same
                            // requirement as for C1051 and C1052.
                            isSelectZEIMU = (byte)row["C1062"] == 0;
                            isSelectJUKYU = true;
                        }

                        // RangeDataA5クラス生成
                        r.VIEWIDX.Add((Int32)row["VIEWIDX"]);
                        r.Name.Add(KName);
                        // The ○ mark uses the same test, C1062 equal to 0, that selects ZEIMU in
                        // the non-isTeisei branch.
                        r.Teisyutu.Add((byte)row["C1062"] == 0 ? "○" : "");
                        // When C1051 is 3, the reason comes from KOBETU7. Otherwise the C1050 text
                        // is shown.
                        r.IdoZeimu.Add((byte)row["C1051"] == 3 ? GetTeiseiMei(DataManager, (Int32)row["VIEWIDX"]) : row["C1050"].ToString());
                        // The eLTAX column marks anyone with a non-empty C22 value. The same
                        // empty-C22 test also controls SITYO when IsSichouJyunkan is true.
                        r.eLTAX.Add(sTaisyokuDate != "" ? "○" : "");
                        r.IdoSityo.Add((byte)row["C1052"] != 0 ? "異動あり" : "");

                        r.IsSelectSITYO.Add(isSelectSITYO);
                        r.IsDefaultSelectSITYO.Add(isSelectSITYO);
                        r.IsSelectZEIMU.Add(isSelectZEIMU);
                        r.IsDefaultSelectZEIMU.Add(isSelectZEIMU);
                        r.IsSelectJUKYU.Add(isSelectJUKYU);
                        r.IsDefaultSelectJUKYU.Add(isSelectJUKYU);

                        // 異動区分が1の場合は、訂正分の行を１行追加する
                        if ((byte)row["C1051"] == (byte)1)
                        {
                            // Example: five people, two of them with C1051 = 1, give seven lines.
                            // Each extra line repeats VIEWIDX, name, Teisyutu and eLTAX, takes
                            // IdoZeimu from GetTeiseiMei, copies the ZEIMU flag, and forces SITYO
                            // and JUKYU to false.
                            r.VIEWIDX.Add((Int32)row["VIEWIDX"]);
                            r.Name.Add(KName);
                            r.Teisyutu.Add((byte)row["C1062"] == 0 ? "○" : "");
                            r.IdoZeimu.Add(GetTeiseiMei(DataManager, (Int32)row["VIEWIDX"]));
                            r.eLTAX.Add(sTaisyokuDate != "" ? "○" : "");
                            r.IdoSityo.Add("");

                            r.IsSelectSITYO.Add(false);
                            r.IsDefaultSelectSITYO.Add(false);
                            r.IsSelectZEIMU.Add(isSelectZEIMU);
                            r.IsDefaultSelectZEIMU.Add(isSelectZEIMU);
                            r.IsSelectJUKYU.Add(false);
                            r.IsDefaultSelectJUKYU.Add(false);
                        }
                    }
                    // Hashtable.Add throws on a duplicate key. If the XML lists the same ID twice,
                    // the catch in SetHandGridView shows the error and no further rows are added.
                    RangeItems.Add(ID_, r);

                    // Only GENHYO IDs get a CheckItems entry and RangeDataA5 range data. SOKATU
                    // IDs get a DBTableName entry and a bool[] instead. Later casts pick the type
                    // by ID.
                    CheckItems.Add(ID_, new Boolean[2]);
                    #endregion
                    // GENHYO IDs return here, so they never get a DBTableName entry or the bool[]
                    // built below.
                    return true;

                // 給与支払報告書(総括表)
                case "SOKATU_4_C":
                case "SOKATU_4_M":
                    // The table name is stored under the ID so that the array size below and the
                    // list labels in RangeButtonClick read the same table. A duplicate ID makes
                    // this Add throw.
                    DBTableName.Add(ID_, "KSITYO1");
                    WHERE = "";
                    break;

                default:
                    // Any other ID gets no entry in any of the three tables, so
                    // GetPrintOutDocument prints such a row without range filtering.
                    return false;
            }

            #region 個別データ実装２（プリンタ）
            // Each slot in this array belongs to the row at the same index in the VIEWIDX-sorted
            // Select below. RangeButtonClick builds its list labels in the same order, so a
            // checkbox and its label stay matched only while both sides sort the same way.
            bool[] RowRanges_ = new bool[PrintUtility.RecordCount(DataManager.T.Tables[(String)DBTableName[ID_]], WHERE)];

            switch (ID_)
            {
                case "SOKATU_4_C": // 給与支払報告書(総括表)
                case "SOKATU_4_M":
                    {
                        // Rows[i] assumes that RecordCount with the same WHERE returns the same
                        // number of rows as this Select.
                        DataRow[] Rows = DataManager.T.Tables[(String)DBTableName[ID_]].Select(WHERE, "VIEWIDX");

                        for (int i = 0; i < RowRanges_.Length; i++)
                        {
                            RowRanges_[i] = IsDefaultSelectSokatu(DataManager, Rows[i]);
                        }
                    }
                    break;

                default:
                    for (int i = 0; i < RowRanges_.Length; i++)
                    {
                        RowRanges_[i] = true;
                    }
                    break;
            }

            // Stored as bool[]. IsPrintHantei, MessageShowCautionPrint, SetSelectedItems and
            // RangeButtonClick all cast the entry back to this type for non-GENHYO IDs.
            RangeItems.Add(ID_, RowRanges_);
            #endregion
            return true;
        }

        /// <summary>
        /// 給与支払報告書(総括表)が初期選択可能かどうか判定
        /// </summary>
        /// <returns>初期選択するかどうか</returns>
        private bool IsDefaultSelectSokatu(DataManager dm_, DataRow row_)
        {
            // Rows with a C18 value are never preselected. Any exception leaves the result false.
            DataRow[] ksyain = null;
            // Starts as false, so an empty C18 check that throws, or a KKIHON_T_1_1_7 path that
            // finds no match, returns false.
            bool isRet = false;

            try
            {
                // eLTAX登録日が空欄の場合のみ初期選択対象とする
                if (row_["C18"].ToString() == "")
                {
                    // When KKIHON_T_1_1_7 is 1, the row is preselected only if some KSYAIN1 person
                    // with the same C19 has a KOBETU6 row with non-zero C1052. Otherwise every row
                    // without C18 is preselected.
                    if (dm_["KKIHON_T_1_1_7"].I == 1)
                    {
                        // KSYAIN1から市町コードが一致するものを検索
                        ksyain = dm_.T.Tables["KSYAIN1"].Select("C19 = '" + row_["C11"].ToString().Replace("'", "''") + "'");
                        // The C11 value was placed in the filter with each single quote doubled,
                        // so an apostrophe in the code does not break Select. When no KSYAIN1 row
                        // has that C19, the result stays false.
                        if (ksyain.Length != 0)
                        {
                            foreach (DataRow row in ksyain)
                            {
                                // KOBETU6から異動区分が0以外を検索
                                if (dm_.T.Tables["KOBETU6"].Select("VIEWIDX = " + row["C1"].ToString() + " AND C1052 <> 0 ").Length != 0)
                                {
                                    // One qualifying person is enough, so the search stops at the
                                    // first match.
                                    isRet = true;
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        isRet = true;
                    }
                }
            }
            catch
            {
            }

            return isRet;
        }

        /// <summary>
        /// 訂正の異動理由を取得する
        /// </summary>
        /// <param name="dm_">データマネージャ</param>
        /// <param name="VIEWIDX_">該当者のVIEWIDX</param>
        /// <returns>異動理由、なければ空文字</returns>
        private string GetTeiseiMei(DataManager dm_, Int32 VIEWIDX_)
        {
            // Returns the C1200 text of the first KOBETU7 row with this VIEWIDX. IsRange uses it
            // for the IdoZeimu column of correction lines.
            String ret = "";
            try
            {
                // A missing KOBETU7 row, or any exception, returns an empty string.
                DataRow[] rows = dm_.T.Tables["KOBETU7"].Select("VIEWIDX = " + VIEWIDX_);
                // When several KOBETU7 rows share the VIEWIDX, only the first one counts.
                if (rows.Length > 0)
                    ret = rows[0]["C1200"].ToString();
            }
            catch
            {
            }

            return ret;
        }

        /// <summary>
        /// IDから印刷対象があるかを判別する
        /// </summary>
        /// <param name="ID_">帳票ＩＤ</param>
        /// <returns>印刷対象あり？</returns>
        private Boolean IsPrintHantei(String ID_, Boolean isCaution_)
        {
            // Returns whether the stored selection for this ID leaves anything to print.
            // isCaution_ changes only the GENHYO rule.
            Boolean r = false;

            switch (ID_)
            {
                case "GENHYO_10_C":
                case "GENHYO_10_M":
                    // 市町と税務署と受給者の判定が必要なため
                    RangeDataA5 rangedata = (RangeDataA5)RangeItems[ID_];
                    // An empty list counts as printable.
                    r = rangedata.IsSelectSITYO.Count == 0;

                    for (int j = 0; j < rangedata.IsSelectSITYO.Count; j++)
                    {
                        // With isCaution_ true, the third term is always true, so a line counts
                        // only when SITYO or ZEIMU is selected. With false, JUKYU alone is enough.
                        // Example: a line with only JUKYU selected counts for printing but not for
                        // the caution check.
                        if (!rangedata.IsSelectSITYO[j]
                            && !rangedata.IsSelectZEIMU[j]
                            && (isCaution_ ? isCaution_ : !rangedata.IsSelectJUKYU[j]))
                        {
                            continue;
                        }
                        r = true;
                        break;
                    }
                    break;
                default:
                    // An empty array counts as printable. Otherwise at least one selected row is
                    // required.
                    r = ((Boolean[])RangeItems[ID_]).Length == 0;
                    // The cast assumes a bool[] entry. For a GENHYO ID this branch is never
                    // reached, because the case above handles it.
                    foreach (Boolean b in (Boolean[])RangeItems[ID_])
                    {
                        if (b)
                        {
                            r = true;
                            break;
                        }
                    }
                    break;
            }
            return r;
        }

        /// <summary>
        /// 未入力チェック、印刷前の注意メッセージ
        /// </summary>
        protected override Boolean MessageShowCautionPrint()
        {
            // Without a main form, or when its pre-print check returns false, no checks run and
            // true is returned.
            if (this.formMainBase != null && formMainBase.MessageShowCautionPrePrint())
            {
                // These are cleared before the per-row checks, so the counts read after the loop
                // reflect only this attempt.
                this.DataManager.myHash.Clear();
                this.DataManager.ListAuthorityErr.Clear();
                this.DataManager.ListNotExistMynumber.Clear();

                // Walks every grid row, including a hidden SOKATU_4_C row. That row cannot be
                // ticked at this point, because ChangeSokatu_CVisible clears its tick when it
                // hides it.
                foreach (DataGridViewRow dgr in handDataGridView1.Rows)
                {
                    bool isTeishutsu = false;
                    //行内に提出用のチェックボックスが存在している場合はそれを取得
                    for (int i = 0; i < dgr.Cells.Count; i++)
                    {
                        if (dgr.Cells[i].GetType() == typeof(DataGridViewDisableCheckBoxCell) &&
                            ((DataGridViewDisableCheckBoxCell)dgr.Cells[i]).VisibleCell &&
                            ((DataGridViewDisableCheckBoxCell)dgr.Cells[i]).EnabledCell &&
                            dgr.Cells[i].Value != null && (bool)dgr.Cells[i].Value)
                        {
                            //帳票の種類を取得
                            int nCellIndex = dgr.Cells[i].ColumnIndex;
                            // Only a tick in the CELL_TEISYUTSU column sets isTeishutsu. Ticks in
                            // any other checkbox column would be ignored here.
                            switch (nCellIndex)
                            {
                                case CELL_TEISYUTSU:    // 提出用
                                    isTeishutsu = true;
                                    break;
                            }
                            if (isTeishutsu)
                            {
                                break;
                            }
                        }
                    }
                    //なにか印刷指定されていて、
                    if (isTeishutsu)
                    {
                        //提出用を印刷する場合のチェック
                        String ID = dgr.Cells[dgr.Cells.Count - 1].Value.ToString();

                        // The caution rule of IsPrintHantei is used here, so a GENHYO form whose
                        // lines select only JUKYU skips the main form's check.
                        if (IsPrintHantei(ID, true))
                        {
                            Boolean[] RowRanges;
                            string[] eLTax_ = null;

                            switch (ID)
                            {
                                case "GENHYO_10_C": // 給与支払報告書(個人別)
                                case "GENHYO_10_M":
                                    {
                                        // 市町または税務署のどちらかが選択されていれば対象とする
                                        RowRanges = ((RangeDataA5)RangeItems[ID]).IsSelectSITYO.ToArray();
                                        // eLTax_ receives the IdoZeimu texts, one per line, in the
                                        // same order as RowRanges. For SOKATU IDs it stays null.
                                        eLTax_ = ((RangeDataA5)RangeItems[ID]).IdoZeimu.ToArray();
                                        for (int i = 0; i < RowRanges.Length; i++)
                                        {
                                            // ToArray made a copy, so OR-ing the ZEIMU flag in
                                            // here leaves the stored RangeDataA5 unchanged.
                                            // Example: a line with SITYO false and ZEIMU true
                                            // becomes true.
                                            RowRanges[i] = RowRanges[i] | ((RangeDataA5)RangeItems[ID]).IsSelectZEIMU[i];
                                        }
                                    }
                                    break;

                                default:
                                    // For SOKATU IDs the stored array itself is passed, not a
                                    // copy.
                                    RowRanges = (Boolean[])RangeItems[ID];
                                    break;
                            }

                            // An empty string means the main form showed no message for this row,
                            // and the loop moves on to the next row.
                            string msgVerID_ = formMainBase.MessageShowCautionPrint(ID, dgr.Cells[CELL_TITLE].Value.ToString(), RowRanges, eLTax_);
                            if (msgVerID_ != "")
                            {
                                if (this.DataManager["X_Cloud"].I == 0)
                                {
                                    // The first row that produces a message decides the result.
                                    // Later rows and the my-number dialogs below are then skipped.
                                    // When X_Cloud is 0, only the listed answers let printing
                                    // continue.
                                    return msgVerID_ == "M160Yes" || msgVerID_ == "M168Yes" || msgVerID_ == "M219Yes" || msgVerID_ == "M219No";
                                }
                                if (this.DataManager["X_Cloud"].I == 1)
                                {
                                    // When X_Cloud is 1, every answer except these two continues.
                                    // Any other X_Cloud value stops printing.
                                    return msgVerID_ != "M187Cancel" && msgVerID_ != "M221No";
                                }
                                // Reached only when X_Cloud is neither 0 nor 1.
                                return false;
                            }
                        }
                    }
                }

                // Each my-number dialog must return Yes, or printing stops.
                if (this.DataManager["X_Cloud"].I == 1)
                {
                    //マイナンバーAPIに認証エラーのデータがある場合はここで確認する
                    if (this.DataManager.ListAuthorityErr.Count > 0)
                    {
                        // The using block disposes each dialog once it has been answered,
                        // whichever answer is given.
                        using (DialogMyNumberErr dmv = new DialogMyNumberErr(this.DataManager, authorityType.Public))
                        {
                            dmv.MessageMan = this.MessageMan;
                            if (dmv.ShowDialog() != DialogResult.Yes)
                            {
                                return false;
                            }
                        }
                    }
                    //マイナンバーAPIに存在しないマイナンバーがある場合はここで確認する
                    if (this.DataManager.ListNotExistMynumber.Count > 0)
                    {
                        using (DialogMyNumberErr dmv = new DialogMyNumberErr(this.DataManager, authorityType.NotExist))
                        {
                            dmv.MessageMan = this.MessageMan;
                            if (dmv.ShowDialog() != DialogResult.Yes)
                            {
                                return false;
                            }
                        }
                    }
                }
            }
            // Also reached when formMainBase is null or its pre-print check returns false. In that
            // case no check ran at all.
            return true;
        }

        /// <summary>
        /// 範囲指定ボタンが押されたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void handDataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // ヘッダー部分が押されたときはなにもしない
            if (e.RowIndex == -1)
            {
                return;
            }

            // The handler is wired only to handDataGridView1, so the sender cast always sees that
            // grid.
            HandDataGridView grid = (HandDataGridView)sender;

            #region 変換／選択
            // Only enabled button cells open a range dialog. Rows without range data ignore
            // clicks.
            if (grid.Rows[e.RowIndex].Cells[e.ColumnIndex].GetType() == typeof(DataGridViewDisableButtonCell) &&
                ((DataGridViewDisableButtonCell)grid.Rows[e.RowIndex].Cells[e.ColumnIndex]).EnabledCell)
            {
                // The finally block restores the default cursor even when a range dialog throws.
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                try
                {
                    String ID_ = (String)((DataGridViewTextBoxCell)grid.Rows[e.RowIndex].Cells[CELL_ID]).Value;
                    // A null form number formats as empty, which leaves a leading space in the
                    // title.
                    String Title = string.Format("{0} {1}", (String)((DataGridViewTextBoxCell)grid.Rows[e.RowIndex].Cells[CELL_NUMBER]).Value,
                                                            (String)((DataGridViewTextBoxCell)grid.Rows[e.RowIndex].Cells[CELL_TITLE]).Value);

                    // Example: form number 2 and title 総括表 give the title "2 総括表". The GENHYO
                    // dialog ignores this title and builds its own.
                    RangeButtonClick(ID_, Title);
                }
                finally
                {
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                }
            }
            #endregion
        }

        /// <summary>
        /// 個別印字範囲指定ボタンが押されたとき
        /// </summary>
        /// <param name="ID_">帳票ID</param>
        /// <param name="title_">タイトル</param>
        private void RangeButtonClick(String ID_, String title_)
        {
            // GENHYO IDs edit the RangeDataA5 and CheckItems entries through their own dialog.
            // Every other ID edits a bool[] through HandPrintRangeDialog, with one label per array
            // slot.
            switch (ID_)
            {
                case "GENHYO_10_C":
                case "GENHYO_10_M":
                    // 源泉徴収票、給与支払報告書の場合は専用の範囲指定画面を表示する
                    using (HoteiPrintRangeA5Dialog frm = new HoteiPrintRangeA5Dialog(DataManager))
                    {
                        frm.Title = String.Format("給与所得の源泉徴収票／給与支払報告書（A5用紙）{0}", ID_ == "GENHYO_10_C" ? "【カラー】" : "【白黒】");
                        // The dialog receives the stored objects themselves. On OK, whatever the
                        // dialog returns is written back under the same ID.
                        frm.RangeData = (RangeDataA5)RangeItems[ID_];
                        frm.CheckItems = (Boolean[])CheckItems[ID_];

                        // Range data is replaced only on OK, so Cancel keeps the earlier
                        // selection.
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            RangeItems[ID_] = frm.RangeData;
                            CheckItems[ID_] = frm.CheckItems;
                        }
                    }
                    break;

                default:
                    //  範囲指定Dialogを表示する
                    using (HandPrintRangeDialog frm = new HandPrintRangeDialog())
                    {
                        // The title set here is overwritten for both SOKATU IDs a few lines below.
                        frm.ID = ID_;
                        frm.Title = title_;
                        Boolean[] RowRanges = (Boolean[])RangeItems[ID_];
                        ArrayList RowString = new ArrayList();

                        // The table comes from DBTableName, which IsRange filled only for SOKATU
                        // IDs.
                        DataTable dt = DataManager.T.Tables[(String)DBTableName[ID_]];

                        #region Frmの各条件の記載
                        switch (ID_)
                        {
                            // 給与支払報告書(総括表)
                            case "SOKATU_4_C":
                            case "SOKATU_4_M":
                                frm.Title = String.Format("給与支払報告書（総括表）（A5用紙）{0}", (ID_ == "SOKATU_4_C" ? "【カラー】" : "【白黒】"));
                                frm.Letter = "印刷する市町村を選択してください。";

                                DataRow[] rows = dt.Select("", "VIEWIDX");
                                // Labels are built by index in VIEWIDX order, matching the order
                                // IsRange used for RowRanges_.
                                if (DataManager["KKIHON_T_1_1_7"].I == 0)
                                {
                                    // The loop runs RowRanges.Length times. That length was fixed
                                    // in IsRange, so rows must still hold at least that many
                                    // entries.
                                    for (Int32 i = 0; i < RowRanges.Length; i++)
                                    {
                                        if (rows[i]["C18"].ToString() != "")
                                        {
                                            // The name is padded to 20 so the eLTAX mark lines up
                                            // across rows.
                                            RowString.Add(PrintHakushiDialog.SetHalfSpace(rows[i]["C11"].ToString(), 20) + "   eLTAX");
                                        }
                                        else
                                        {
                                            // Rows without C18 get the raw C11 value as their
                                            // label, with no padding.
                                            RowString.Add(rows[i]["C11"]);
                                        }
                                    }
                                }
                                else
                                {
                                    for (Int32 i = 0; i < RowRanges.Length; i++)
                                    {
                                        if (rows[i]["C18"].ToString() != "")
                                        {
                                            // When KKIHON_T_1_1_7 is not 0, the 異動あり suffix is
                                            // added whenever
                                            // PrintHakushiDialogTeisei.IsIdoHantei_Sokatu returns
                                            // true for the row's C11.
                                            if (PrintHakushiDialogTeisei.IsIdoHantei_Sokatu(rows[i]["C11"].ToString(), DataManager))
                                            {
                                                RowString.Add(PrintHakushiDialog.SetHalfSpace(rows[i]["C11"].ToString(), 20) + "   eLTAX　異動あり");
                                            }
                                            else
                                            {
                                                RowString.Add(PrintHakushiDialog.SetHalfSpace(rows[i]["C11"].ToString(), 20) + "   eLTAX");
                                            }
                                        }
                                        else
                                        {
                                            if (PrintHakushiDialogTeisei.IsIdoHantei_Sokatu(rows[i]["C11"].ToString(), DataManager))
                                            {
                                                // The run of spaces stands in for the eLTAX mark, so
                                                // the 異動あり suffix lines up with the rows that do
                                                // carry the mark.
                                                RowString.Add(PrintHakushiDialog.SetHalfSpace(rows[i]["C11"].ToString(), 20) + "        　異動あり");
                                            }
                                            else
                                            {
                                                RowString.Add(rows[i]["C11"]);
                                            }
                                        }
                                    }
                                }
                                break;
                        }
                        #endregion

                        // The array stored in RangeItems is handed to the dialog, and
                        // frm.RangeItems is stored back only on OK.
                        frm.RangeItems = RowRanges;
                        frm.StringItems = RowString;

                        RowString.Clear();

                        // Only OK replaces the stored selection.
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            RangeItems[ID_] = frm.RangeItems;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// 印刷処理
        /// </summary>
        protected override Int32 OnPrintOut()
        {
            // -2 means no form was selected or printable, -1 means the print was aborted, and 0
            // means success.
            Int32 ret = -2;
            // The document is built before the try, but the finally still disposes it on every
            // path after this line.
            HandDocument hd = GetPrintOutDocument(handDataGridView1);
            // Forces A5 mode on the document whatever GetPrintOutDocument left there.
            hd.PrintMode = PrintMode.A5;

            try
            {
                // 帳票があるのかどうか
                if (hd.DrawClassList.Count > 0)
                {
                    // The document name repeats the dialog title. The printer name, settings and
                    // printable area are copied from the base Printer object.
                    hd.DocumentName = "源泉徴収票／総括表・A5印刷";
                    hd.PrinterSettings.PrinterName = Printer.PrinterName;
                    hd.PrinterSettings = Printer.PrinterSettings;
                    hd.PrintableRect = Printer.PrintableRect;
                    
                    hd.Print();
                    // Example: a print the user aborts returns -1 and keeps every tick. A finished
                    // print returns 0.
                    ret = hd.IsAbort ? -1 : 0;

                    // 印刷指定を解除する
                    if (ret != -1 && IsCheckOff)
                    {
                        // Ticks are cleared only after a print that was not aborted, and only when
                        // IsCheckOff is set. SetChecked skips hidden or disabled checkbox cells.
                        foreach (DataGridViewRow row in handDataGridView1.Rows)
                        {
                            SetChecked(row, CELL_TEISYUTSU, false);
                        }
                        // Tag is cleared together with the ticks.
                        handDataGridView1.Tag = null;
                    }
                }
            }
            finally
            {
                // Disposed even when Print throws. The exception still propagates to the caller.
                hd.Dispose();
            }

            return ret;
        }

        /// <summary>
        /// Writes the value only to a visible, enabled DataGridViewDisableCheckBoxCell. Any other
        /// cell in that column is left untouched.
        /// </summary>
        private void SetChecked(DataGridViewRow row_, Int32 cellNo_, Boolean checked_)
        {
            if (row_.Cells[cellNo_].GetType() == typeof(DataGridViewDisableCheckBoxCell) &&
                    ((DataGridViewDisableCheckBoxCell)row_.Cells[cellNo_]).VisibleCell &&
                    ((DataGridViewDisableCheckBoxCell)row_.Cells[cellNo_]).EnabledCell)
            {
                row_.Cells[cellNo_].Value = checked_;
            }
        }
        #endregion

        #region プリントアウト

        // チェックの入っている帳票から HandDocument を作成する
        private HandDocument GetPrintOutDocument(HandDataGridView GridView_)
        {
            // Draw classes are appended in grid row order, so forms print in the order the rows
            // appear in the grid.
            HandDocument hd = new HandDocument();
            PrintClass pc;

            // 帳票が入力されているかどうか
            foreach (DataGridViewRow row in GridView_.Rows)
            {
                // 行内に提出用のチェックボックスが存在している場合はそれを取得
                int nCheckFlag = 0;
                // Stays false unless the submit tick sits on a title without 白黒. It is applied
                // only to the first draw class of the form.
                bool isColor = false;
                for (int i = 0; i < row.Cells.Count; i++)
                {
                    if (row.Cells[i].GetType() == typeof(DataGridViewDisableCheckBoxCell) &&
                        ((DataGridViewDisableCheckBoxCell)row.Cells[i]).VisibleCell &&
                        ((DataGridViewDisableCheckBoxCell)row.Cells[i]).EnabledCell &&
                        row.Cells[i].Value != null && (Boolean)row.Cells[i].Value)
                    {
                        // 帳票の種類を取得
                        int nCellIndex = row.Cells[i].ColumnIndex;
                        switch (nCellIndex)
                        {
                            // 提出用
                            case CELL_TEISYUTSU:
                                // Colour is decided by the title. Example: a title containing 白黒
                                // gives TargetFlags 4 and IsColor false. Any other title gives
                                // flag 1 and colour.
                                if (row.Cells[CELL_TITLE].Value.ToString().IndexOf("白黒") == -1)
                                {
                                    nCheckFlag |= 1; // 提出用
                                    isColor = true;
                                }
                                else
                                {
                                    nCheckFlag |= 4; // 白黒
                                }
                                break;
                        }
                    }
                }

                // どれかにチェックを入れていたら印刷対象
                if (nCheckFlag != 0)
                {
                    // Read through the last cell, which must be the ID column that SetHandGridView
                    // filled.
                    String ID = row.Cells[row.Cells.Count - 1].Value.ToString();

                    // PrintRangeを指定する個別の帳票についてはここでクラスごとに再定義する（個別）
                    if (RangeItems.ContainsKey(ID))
                    {
                        // When the stored selection leaves nothing to print, the row adds no draw
                        // classes. If every ticked row is skipped this way, OnPrintOut returns -2.
                        if (IsPrintHantei(ID, false))
                        {
                            // A fresh PrintClass is loaded for each ticked row, so selections and
                            // flags never carry over between rows.
                            pc = LoadPrintClass(ID);

                            // The selection must be applied before the draw classes are added to
                            // the document.
                            SetSelectedItems(pc, ID);

                            // TargetFlags receives the 1 or 4 computed above.
                            pc.TargetFlags = nCheckFlag;
                            ((DrawClass)pc.DrawClasses[0]).IsColor = isColor;
                            hd.DrawClassList.AddRange(pc.DrawClasses);
                        }
                    }
                    else
                    {
                        // Rows whose ID has no range data print with only their flag and colour
                        // set.
                        pc = LoadPrintClass(ID);

                        pc.TargetFlags = nCheckFlag;
                        ((DrawClass)pc.DrawClasses[0]).IsColor = isColor;
                        hd.DrawClassList.AddRange(pc.DrawClasses);
                    }
                }
            }

            return hd;
        }

        // 個別条件設定
        private void SetSelectedItems(PrintClass Pc_, String ID_)
        {
            // GENHYO IDs cast the loaded class to PrintGENHYO_A5, so PrintHotei.Load must return
            // that type for those IDs. Every other ID passes its bool[] through the base
            // SetSelectedItems.
            switch (ID_)
            {
                case "GENHYO_10_C":
                case "GENHYO_10_M": // 給与所得の源泉徴収票
                    ((PrintGENHYO_A5)Pc_).SetSelectedItems((RangeDataA5)RangeItems[ID_], (Boolean[])CheckItems[ID_]);
                    break;

                default:
                    Pc_.SetSelectedItems((Boolean[])RangeItems[ID_]);
                    break;
            }
        }
        #endregion

        #region その他のイベント

        protected override void SaveInjiSettei()
        {
            // Writes the print-setting controls back into DataManager. The close button does the
            // same.
            injiControl1.SetteiSave(DataManager);
        }
        #endregion

        #region 帳票クラス
        private PrintClass LoadPrintClass(String ID_)
        {
            // Every form class is created through PrintHotei.Load with this dialog's DataManager.
            return PrintHotei.Load(ID_, DataManager, false);
        }
        #endregion

        private void buttonHelp_Click_1(object sender, EventArgs e)
        {
            // The help call passes the form name and 0, the same arguments as the F1 key.
            HoteiHelp.HelpMain(this.Name, 0);
        }
        
        // F1でヘルプ、ESCで終了する
        private void PrintHakushiA5Dialog_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                // F1 opens the same help as the help button.
                case Keys.F1:
                    HoteiHelp.HelpMain(this.Name, 0);
                    break;
                case Keys.Escape:
                    // Escape closes the dialog with an OK result.
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                    break;
            }
        }
        private void buttonClose_Click(object sender, EventArgs e)
        {
            // Saves the print settings when the close button is clicked.
            injiControl1.SetteiSave(DataManager);
        }

        private void handDataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Tab is handled. Every other key keeps the grid's normal behaviour.
            switch (e.KeyCode)
            {
                case Keys.Tab: //Tabキー
                    // Shift+Tab starts from the grid's parent so focus leaves the grid backwards
                    // instead of stepping between cells.
                    if (e.Modifiers.Equals(Keys.Shift)) //Shiftキーが押されている場合
                    {
                        //前のコントロールを選択
                        this.SelectNextControl((Control)sender.GetType().GetProperty("Parent").GetValue(sender, null),
                                               false, true, true, true);
                    }
                    else
                    {
                        // Plain Tab moves to the next control after the grid, with the same wrap
                        // and nesting flags as Shift+Tab.
                        this.SelectNextControl((Control)sender, true, true, true, true);
                    }
                    // Marks the key as handled so the grid does not also move its current cell.
                    e.Handled = true;
                    break;
            }
        }

        /// <summary>
        /// A5用紙を探す
        /// </summary>
        protected override PaperSize GetPrinterPaperSize(PaperSize paperSize_, PrinterManager printer_)
        {
            // Called with a current size and a printer, it returns that printer's first A5 entry.
            PaperKind pkind = PaperKind.A5;

            // Falls back to the passed-in size when the printer lists no A5 paper.
            foreach (PaperSize vsPaperSize in printer_.PrinterSettings.PaperSizes)
            {
                if (vsPaperSize.Kind == pkind)
                {
                    return vsPaperSize;
                }
            }
            return paperSize_;
        }
        /// <summary>
        /// Disposes the designer container when disposing, then lets the base form dispose
        /// everything else.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adds a print-settings tab holding injiControl1 above a title label, places the grid in
        /// panel3, and adds the five grid columns in the order the CELL_ constants expect. It also
        /// sets the tooltips and wires the Load, Shown, KeyDown, cell-click and button handlers.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("入力のある全ての帳票を選択します", Infragistics.Win.ToolTipImage.Default, "全選択", Infragistics.Win.DefaultableBoolean.True);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo2 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("ヘルプを表示します", Infragistics.Win.ToolTipImage.Default, "ヘルプ", Infragistics.Win.DefaultableBoolean.True);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo3 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("入力のある控用の帳票を選択します", Infragistics.Win.ToolTipImage.Default, "控用選択", Infragistics.Win.DefaultableBoolean.True);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo4 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("入力のある提出用の帳票を選択します", Infragistics.Win.ToolTipImage.Default, "提出用選択", Infragistics.Win.DefaultableBoolean.True);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo5 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("使用するプリンタを選択してください", Infragistics.Win.ToolTipImage.Default, "使用するプリンタ", Infragistics.Win.DefaultableBoolean.True);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo6 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("印字位置調整を行います\r\n印刷した時に印字位置がずれてしまう場合にご使用ください", Infragistics.Win.ToolTipImage.Default, "印字位置調整", Infragistics.Win.DefaultableBoolean.True);
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.injiControl1 = new Hand.Fendevio.Hotei30.InjiControl();
            this.labelTitle = new Infragistics.Win.Misc.UltraLabel();
            this.handDataGridView1 = new Hand.Fendevio.Lambda.Print.HandDataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewDisableCheckBoxColumn2 = new Hand.Fendevio.Lambda.Print.DataGridViewDisableCheckBoxColumn();
            this.dataGridViewDisableButtonColumn1 = new Hand.Fendevio.Lambda.Print.DataGridViewDisableButtonColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.tabPrint)).BeginInit();
            this.tabPrint.SuspendLayout();
            this.tabPagePrint.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxCopies)).BeginInit();
            this.panelPrinter.SuspendLayout();
            this.panel2.SuspendLayout();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.handDataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // tabPrint
            // 
            appearance13.BackColor = System.Drawing.Color.Navy;
            appearance13.BackColor2 = System.Drawing.Color.CornflowerBlue;
            appearance13.BackGradientStyle = Infragistics.Win.GradientStyle.BackwardDiagonal;
            appearance13.FontData.BoldAsString = "True";
            appearance13.ForeColor = System.Drawing.Color.White;
            this.tabPrint.ActiveTabAppearance = appearance13;
            this.tabPrint.Controls.Add(this.ultraTabPageControl1);
            this.tabPrint.TabPageMargins.ForceSerialization = true;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "印字設定";
            this.tabPrint.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1});
            this.tabPrint.Controls.SetChildIndex(this.ultraTabPageControl1, 0);
            this.tabPrint.Controls.SetChildIndex(this.tabPagePrint, 0);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.handDataGridView1);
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
            // buttonHikaeSelect
            // 
            ultraToolTipInfo3.Enabled = Infragistics.Win.DefaultableBoolean.True;
            ultraToolTipInfo3.ToolTipText = "入力のある控用の帳票を選択します";
            ultraToolTipInfo3.ToolTipTitle = "控用選択";
            this.ultraToolTipManagerBase.SetUltraToolTip(this.buttonHikaeSelect, ultraToolTipInfo3);
            // 
            // buttonTeishutsuSelect
            // 
            ultraToolTipInfo4.Enabled = Infragistics.Win.DefaultableBoolean.True;
            ultraToolTipInfo4.ToolTipText = "入力のある提出用の帳票を選択します";
            ultraToolTipInfo4.ToolTipTitle = "提出用選択";
            this.ultraToolTipManagerBase.SetUltraToolTip(this.buttonTeishutsuSelect, ultraToolTipInfo4);
            // 
            // comboBoxPrinters
            // 
            this.comboBoxPrinters.Size = new System.Drawing.Size(332, 28);
            ultraToolTipInfo5.Enabled = Infragistics.Win.DefaultableBoolean.True;
            ultraToolTipInfo5.ToolTipText = "使用するプリンタを選択してください";
            ultraToolTipInfo5.ToolTipTitle = "使用するプリンタ";
            this.ultraToolTipManagerBase.SetUltraToolTip(this.comboBoxPrinters, ultraToolTipInfo5);
            // 
            // buttonAdjust
            // 
            ultraToolTipInfo6.Enabled = Infragistics.Win.DefaultableBoolean.True;
            ultraToolTipInfo6.ToolTipText = "印字位置調整を行います\r\n印刷した時に印字位置がずれてしまう場合にご使用ください";
            ultraToolTipInfo6.ToolTipTitle = "印字位置調整";
            this.ultraToolTipManagerBase.SetUltraToolTip(this.buttonAdjust, ultraToolTipInfo6);
            this.buttonAdjust.Visible = false;
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.injiControl1);
            this.ultraTabPageControl1.Controls.Add(this.labelTitle);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(622, 491);
            // 
            // injiControl1
            // 
            this.injiControl1.BackColor = System.Drawing.Color.White;
            this.injiControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.injiControl1.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.injiControl1.Location = new System.Drawing.Point(0, 40);
            this.injiControl1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.injiControl1.Name = "injiControl1";
            this.injiControl1.Size = new System.Drawing.Size(622, 451);
            this.injiControl1.TabIndex = 4;
            // 
            // labelTitle
            // 
            appearance17.BackColor = System.Drawing.Color.Navy;
            appearance17.BackColor2 = System.Drawing.Color.White;
            appearance17.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance17.FontData.BoldAsString = "True";
            appearance17.ForeColor = System.Drawing.Color.White;
            appearance17.TextVAlignAsString = "Middle";
            this.labelTitle.Appearance = appearance17;
            this.labelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelTitle.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTitle.Location = new System.Drawing.Point(0, 0);
            this.labelTitle.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Padding = new System.Drawing.Size(4, 0);
            this.labelTitle.Size = new System.Drawing.Size(622, 40);
            this.labelTitle.TabIndex = 3;
            this.labelTitle.Text = "印字設定を行います";
            this.labelTitle.UseAppStyling = false;
            // 
            // handDataGridView1
            // 
            this.handDataGridView1.AllowUserToAddRows = false;
            this.handDataGridView1.AllowUserToDeleteRows = false;
            this.handDataGridView1.AllowUserToResizeRows = false;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.handDataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.handDataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.handDataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewDisableCheckBoxColumn2,
            this.dataGridViewDisableButtonColumn1,
            this.dataGridViewTextBoxColumn3});
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.handDataGridView1.DefaultCellStyle = dataGridViewCellStyle8;
            this.handDataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.handDataGridView1.isHotei = false;
            this.handDataGridView1.Location = new System.Drawing.Point(0, 0);
            this.handDataGridView1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.handDataGridView1.Name = "handDataGridView1";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.handDataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.handDataGridView1.RowHeadersVisible = false;
            this.handDataGridView1.RowTemplate.Height = 25;
            this.handDataGridView1.ShowCellToolTips = false;
            this.handDataGridView1.Size = new System.Drawing.Size(618, 292);
            this.handDataGridView1.TabIndex = 0;
            this.handDataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.handDataGridView1_CellContentClick);
            this.handDataGridView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.handDataGridView1_KeyDown);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "様式";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Visible = false;
            this.dataGridViewTextBoxColumn1.Width = 150;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn2.HeaderText = "帳票名";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewDisableCheckBoxColumn2
            // 
            this.dataGridViewDisableCheckBoxColumn2.HeaderText = "提出用";
            this.dataGridViewDisableCheckBoxColumn2.Name = "dataGridViewDisableCheckBoxColumn2";
            this.dataGridViewDisableCheckBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewDisableCheckBoxColumn2.Width = 70;
            // 
            // dataGridViewDisableButtonColumn1
            // 
            this.dataGridViewDisableButtonColumn1.HeaderText = "選　択";
            this.dataGridViewDisableButtonColumn1.Name = "dataGridViewDisableButtonColumn1";
            this.dataGridViewDisableButtonColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewDisableButtonColumn1.Text = "範囲指定";
            this.dataGridViewDisableButtonColumn1.UseColumnTextForButtonValue = true;
            this.dataGridViewDisableButtonColumn1.Visible = false;
            this.dataGridViewDisableButtonColumn1.Width = 80;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "ID";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.Visible = false;
            // 
            // PrintHakushiA5Dialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(764, 543);
            this.MinimumSize = new System.Drawing.Size(685, 580);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Name = "PrintHakushiA5Dialog";
            this.Text = "源泉徴収票／総括表・A5印刷";
            this.Load += new System.EventHandler(this.PrintHakushiA5Dialog_Load);
            this.Shown += new System.EventHandler(this.PrintHakushiA5Dialog_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PrintHakushiA5Dialog_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.tabPrint)).EndInit();
            this.tabPrint.ResumeLayout(false);
            this.tabPagePrint.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxCopies)).EndInit();
            this.panelPrinter.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.handDataGridView1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
