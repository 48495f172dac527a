/*
 * Shows per-employee data on a tabbed screen, with the set of tabs cut down at construction from
 * settings read through the data manager D. The constructor that takes a data manager removes the
 * tabs not needed, sets up the grid, and wires the toolbar's employee combo box, the employee
 * button and grid cell entry. The combo box lists the grid rows in the same order, so its selected
 * index is used directly as a grid row index. IsSettingEmployeeComboBox stops that lookup from
 * running while SetEmployeeComboBox rebuilds the list. DBReDraw refreshes the grid first and then
 * the selected employee's data.
 */
namespace Hand.Fendevio.Hotei30
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Collections.Generic;

	using Infragistics.Win;
	using Infragistics.Win.Misc;
	using Infragistics.Win.UltraWinDock;
	using Infragistics.Win.UltraWinDataSource;
	using Infragistics.Win.UltraWinTabbedMdi;
	using Infragistics.Win.UltraWinTabControl;
	using Infragistics.Win.UltraWinToolbars;
	using Infragistics.Win.UltraWinGrid;
	using Infragistics.Win.UltraWinListView;
	using Infragistics.Win.UltraWinTree;
	using Hand.Fendevio.Lambda.Controls;
	using Hand.Fendevio.Lambda;

	/// <summary>
	/// 個人別作成コントロールを操作する画面クラスです
	/// </summary>
	/// <remarks>
	/// 個人別作成コントロールを操作する画面クラスです
	/// </remarks>
	public partial class Table_KOBETU : Hand.Fendevio.Hotei30.FormMDIBaseHotei, IHoteiGamen2
        {

            /// <summary>
            /// True only while SetEmployeeComboBox is filling the combo box, so the
            /// SelectedIndexChanged events raised by clearing the items and setting SelectedIndex
            /// there do not call SelectReDraw.
            /// </summary>
            private bool IsSettingEmployeeComboBox = false;	//社員コンボボックスの値が変わっているとき

            private bool IsShiftTabMove = false;	//シフトタブの移動

            /// <summary>
            /// Stays false for the whole of construction and is set to true only as the last step
            /// of the data-manager constructor, after layout has resumed.
            /// </summary>
            private bool IsPaint = false;       //実際に描画中かを判別するフラグ
            
            private FormEmployeeSerch _formEmployeeSerch;

            private bool _isDoukyoKubun;

            private System.ComponentModel.IContainer components;
            private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
            private UltraTabPageControl ultraTabPageControl1;
            private UltraTabPageControl ultraTabPageControl8;
            private UltraTabPageControl ultraTabPageControl9;
            private UltraTabPageControl ultraTabPageControl10;
            private UltraTabPageControl ultraTabPageControl11;
            private RowList rowList1;
            private laTextBox laTextBox1;
            private laCheckBox laCheckBox1;
            private laCheckBox laCheckBox5;
            private laCheckBox laCheckBox4;
            private laCheckBox laCheckBox3;
            private laCheckBox laCheckBox2;
            private RowList rowList4_3;
            private laRadioGroup laRadioGroup4_3_2;
            private laRadioButton laRadioButton4_3_5;
            private laRadioButton laRadioButton4_3_6;
            private laRadioGroup laRadioGroup4_3_1;
            private laRadioButton laRadioButton4_3_1;
            private laRadioButton laRadioButton4_3_2;
            private laRadioButton laRadioButton4_3_3;
            private laRadioButton laRadioButton4_3_4;
            private laComboBox laComboBox4_3;
            private laTextBox laTextBox4_3;
            private laRadioGroup laRadioGroup4_3_4;
            private laRadioButton laRadioButton4_3_9;
            private laRadioButton laRadioButton4_3_10;
            private laRadioGroup laRadioGroup4_3_3;
            private laRadioButton laRadioButton4_3_7;
            private laRadioButton laRadioButton4_3_8;
            private RowList rowList4_4;
            private laRadioGroup laRadioGroup4_4_4;
            private laRadioButton laRadioButton4_4_9;
            private laRadioButton laRadioButton4_4_10;
            private laRadioGroup laRadioGroup4_4_3;
            private laRadioButton laRadioButton4_4_7;
            private laRadioButton laRadioButton4_4_8;
            private laRadioGroup laRadioGroup4_4_2;
            private laRadioButton laRadioButton4_4_5;
            private laRadioButton laRadioButton4_4_6;
            private laRadioGroup laRadioGroup4_4_1;
            private laRadioButton laRadioButton4_4_1;
            private laRadioButton laRadioButton4_4_2;
            private laRadioButton laRadioButton4_4_3;
            private laRadioButton laRadioButton4_4_4;
            private laComboBox laComboBox4_4;
            private laTextBox laTextBox4_4;
            private laTextBox laTextBox5_1;
            private laComboBox laComboBox5_1;
            private RowList rowList5_1;
            private laTextBox laTextBox5_2;
            private laComboBox laComboBox5_2;
            private RowList rowList5_2;
            private laComboBox laComboBox10;
            /// <summary>
            /// The tab control whose tabs InitTab removes, looking each tab up by the string form
            /// of a KobetuTabKey value.
            /// </summary>
            public UltraTabControl ultraTabControl1;
            /// <summary>
            /// Hosts comboBoxKobetu and buttonSyain, whose events the data-manager constructor
            /// hooks; other code reaches it through the ToolBarDataSelect property.
            /// </summary>
            public ToolBarDataSelect3 toolBarDataSelect31;
            private UltraTabPageControl ultraTabPageControl12;
            private RowList rowList15;
            private laTextBox laTextBox15;
            private laCheckBox laCheckBox20;
            private laCheckBox laCheckBox21;
            private laCheckBox laCheckBox22;
            private laTextBox laTextBox17;
            private laComboBox laComboBox15;
            private RowList rowList16;
            private UltraTabPageControl ultraTabPageControl3;
            private laTextBox laTextBox3;
            private RowList rowList6;
            private UltraTabPageControl ultraTabPageControl4;
            private laTextBox laTextBox2_3;
            private laComboBox laComboBox2_3;
            private laCheckBox laCheckBox2_3_1;
            private laCheckBox laCheckBox2_3_2;
            private laCheckBox laCheckBox2_3_3;
            private UltraTabPageControl ultraTabPageControl14;
            private UltraTabPageControl ultraTabPageControl15;
            private RowList rowList4_1;
            private laRadioGroup laRadioGroup4_1_1;
            private laComboBox laComboBox4_1;
            private laTextBox laTextBox4_1;
            private laRadioGroup laRadioGroup4_1_2;
            private laComboBox laComboBox4_2;
            private laTextBox laTextBox4_2;
            private laRadioGroup laRadioGroup4_2_2;
            private laRadioGroup laRadioGroup4_2_1;
            private RowList rowList4_2;
            private laRadioButton laRadioButton13;
            private laRadioButton laRadioButton14;
            private laRadioButton laRadioButton11;
            private laRadioButton laRadioButton12;
            private laRadioButton laRadioButton17;
            private laRadioButton laRadioButton18;
            private laRadioButton laRadioButton15;
            private laRadioButton laRadioButton16;
            private UltraTabPageControl ultraTabPageControl5;
            private laComboBox laComboBox8;
            private laTextBox laTextBox11;
            private RowList rowList13;
            public System.Windows.Forms.TabControl tabControl2;
            private System.Windows.Forms.TabPage tabPage3;
            private laComboBox laComboBox6;
            private laTextBox laTextBox9;
            private RowList rowList9;
            private System.Windows.Forms.TabPage tabPage4;
            private laComboBox laComboBox7;
            private laTextBox laTextBox10;
            private RowList rowList12;
            private laCheckBox laCheckBox12;
            private laCheckBox laCheckBox13;
            private laCheckBox laCheckBox14;
            private laCheckBox laCheckBox15;
            private laCheckBox laCheckBox16;
            private laCheckBox laCheckBox17;
            private laRadioGroup laRadioGroup4;
            private laRadioButton laRadioButton19;
            private laRadioButton laRadioButton20;
            private laRadioGroup laRadioGroup3;
            private laRadioButton laRadioButton3;
            private laRadioButton laRadioButton4;
            private laRadioButton laRadioButton9;
            private laRadioButton laRadioButton10;
            private laComboBox laComboBox4;
            private RowList rowList8;
            private UltraTabPageControl ultraTabPageControl2;
            private RowList rowList17;
            private RowList rowList7;
            private laTextBox laTextBox12;
            private laCheckBox laCheckBox19;
            private laCheckBox laCheckBox18;
            private laTextBox laTextBox8;

            #region ToolBarDataSelect3

            /// <summary>
            /// ツールバーデータ選択3
            /// </summary>
            public ToolBarDataSelect3 ToolBarDataSelect
            {
                get { return this.toolBarDataSelect31; }
            }

            #endregion


            #region コンストラクタ

	        /// <summary>
	        /// コンストラクタ
	        /// </summary>
	        public Table_KOBETU()
            {
                // Only builds the controls: D is not assigned, InitTab does not run and none of
                // the event handlers wired in the other constructor are attached.
                InitializeComponent();
            }

	        /// <summary>
	        /// コンストラクタ
	        /// </summary>
	        public Table_KOBETU(Lambda.DataManager dataManager_)
            {
                // Runs first because every later step works on controls that InitializeComponent
                // creates.
                InitializeComponent();

                // D must be set before InitTab, which reads its settings through this.D.
                this.D = dataManager_;

                // Layout stays suspended while tabs are removed and the grid and toolbar are set
                // up. Any exception inside the try block is swallowed, so ResumeLayout and the
                // IsPaint assignment still run.
                this.SuspendLayout();

                try
                {

                    //タブ
                    this.InitTab();

                    // Sets up dataGridView1, whose rows feed both the employee combo box text
                    // (column 2) and the number passed to SelectReDraw (column 0).
                    this.InitializeHoteiGrid("KSYAIN1", "VIEWIDX", false, MDIType.Normal);

                    // The toolbar is given this form before its combo box and button events are
                    // hooked below.
                    this.toolBarDataSelect31.Initialize(this);
                    this.toolBarDataSelect31.comboBoxKobetu.SelectedIndexChanged += new EventHandler(this.comboBoxKobetu_SelectedIndexChanged);
                    this.toolBarDataSelect31.comboBoxKobetu.KeyDown += new KeyEventHandler(this.comboBoxKobetu_KeyDown);

                    //社員情報ボタンクリックイベント
                    this.toolBarDataSelect31.buttonSyain.Click += new EventHandler(this.buttonSyain_Click);

                    //提出日付自動セットを許可
                    TeisyutuSettei.IsAutoSettei = true;
                    // Enables automatic setting of the submission date and gives it the submission
                    // code "C1062".
                    TeisyutuSettei.TeisyutuKubun = "C1062";

                    //汎用 タブ
                    this.ultraTabControl1.Paint += new PaintEventHandler(ultraTabControl1_Paint);

                    //画面が最前に表示された時
                    this.Shown += new EventHandler(Table_KOBETU_Shown);

                    // Cell entry decides whether the two date-picker radio groups stay visible;
                    // see dataGridView1_CellEnter.
                    this.dataGridView1.CellEnter += new DataGridViewCellEventHandler(dataGridView1_CellEnter);
                }
                catch { }

                this.ResumeLayout();
                IsPaint = true;
            }

            /// <summary>
            /// 「年少扶養」と「年特定扶養」と「配偶者」のCellの文言を年分によって変更します
            /// </summary>
            /// <param name="rowList_"></param>
            private void FixedCellsChange(RowList rowList_)
            {
                // Maps each row-list name to four label cell positions as (X, Y): the first two
                // lines of the deduction-target label, the spouse-special label and the spouse
                // label, in that order. The dictionary is rebuilt on every call. For example, for
                // "rowList4_3" the cell at (0, 12) that is one row high gets "(源泉)控除対象" when
                // X_NENBUN is above 29 and "控除対象配偶者" otherwise.
                var dicDouzokuStr = new Dictionary<string, Point[]>();
                dicDouzokuStr.Add("rowList10", new Point[] { new Point(0, 7), new Point(0, 8), new Point(17, 7), new Point(0, 27) });
                dicDouzokuStr.Add("rowList11", new Point[] { new Point(0, 7), new Point(0, 8), new Point(17, 7), new Point(0, 31) });
                dicDouzokuStr.Add("rowList4_3", new Point[] { new Point(0, 12), new Point(0, 13), new Point(17, 12), new Point(0, 32) });
                dicDouzokuStr.Add("rowList4_4", new Point[] { new Point(0, 12), new Point(0, 13), new Point(17, 12), new Point(0, 36) });
                dicDouzokuStr.Add("rowList5_1", new Point[] { new Point(0, 6), new Point(0, 7), new Point(17, 6), new Point(0, 26) });
                dicDouzokuStr.Add("rowList5_2", new Point[] { new Point(0, 6), new Point(0, 7), new Point(17, 6), new Point(0, 30) });

                // "rowList6" uses its own fixed positions. The other six names take their
                // positions from the dictionary, which has an entry for each of them. A row list
                // with any other name is left unchanged.
                switch (rowList_.Name)
                {
                    case "rowList6":
                        foreach (FixedCell fc in rowList_.MeisaiFixedCells)
                        {
                            // Both labels switch on the same test: X_NENBUN above 29 picks the
                            // first text. For example, a value of 30 gives "配偶者(特別)控除額" at (0,
                            // 11); 29 gives "配偶者特別控除額".
                            if (fc.Location.X == 0 && fc.Location.Y == 11) fc.Text = this.D["X_NENBUN"].I > 29 ? "配偶者(特別)控除額" : "配偶者特別控除額";
                            if (fc.Location.X == 0 && fc.Location.Y == 12) fc.Text = this.D["X_NENBUN"].I > 29 ? "扶養・基礎・障害者等控除額" : "配偶者・扶養・基礎・障害者等控除額";
                        }
                        break;
                    case "rowList10":       //年少扶養
                    case "rowList11":       //年特定扶養
                    case "rowList4_3":      //従たる給与の控除対象扶養親族の数
                    case "rowList4_4":      //主たる給与の控除対象扶養親族の数
                    case "rowList5_1":      //国民年金保険料等の(支)の額
                    case "rowList5_2":      //短期 社員 建退共の掛金の(支払)の額
                        // Each fixed cell is checked against all four positions. A cell matches
                        // only when it is exactly one row high, so a taller cell that starts at
                        // the same position is left unchanged.
                        foreach (FixedCell fc in rowList_.MeisaiFixedCells)
                        {
                            if (fc.Location.X == dicDouzokuStr[rowList_.Name][0].X &&  //控除対象配偶者の有無等
                                fc.Location.Y == dicDouzokuStr[rowList_.Name][0].Y &&
                                fc.Size.Height == 1)
                            {
                                fc.Text = this.D["X_NENBUN"].I > 29 ? "(源泉)控除対象" : "控除対象配偶者";
                            }
                            // Point equality compares X and Y, so this test is the same as the
                            // separate X and Y checks used for the other three positions.
                            if (fc.Location == dicDouzokuStr[rowList_.Name][1] &&  //控除対象配偶者の有無等
                                fc.Size.Height == 1)
                            {
                                fc.Text = this.D["X_NENBUN"].I > 29 ? "配偶者の有無等" : "の有無等";
                            }
                            if (fc.Location.X == dicDouzokuStr[rowList_.Name][2].X &&  //配偶者
                                fc.Location.Y == dicDouzokuStr[rowList_.Name][2].Y &&
                                fc.Size.Height == 1)
                            {
                                fc.Text = this.D["X_NENBUN"].I > 29 ? "配偶者(特別)" : "配偶者特別";
                            }
                            if (fc.Location.X == dicDouzokuStr[rowList_.Name][3].X &&  //配偶者
                                fc.Location.Y == dicDouzokuStr[rowList_.Name][3].Y &&
                                fc.Size.Height == 1)
                            {
                                fc.Text = this.D["X_NENBUN"].I > 29 ? "配偶者等" : "配偶者";
                            }
                        }
                        break;
                }
            }

            /// <summary>
            /// The two checks are independent. Entering a cell whose field is neither
            /// "KOBETU_D_2_C401" nor "KOBETU_D_2_C406" hides both radio groups, and entering one of
            /// them hides only the other group.
            /// </summary>
            private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
            {
                try
                {
                    //年調用年表 提出日 以外が選択された場合、提出日からの選択ウィンドウを隠す
                    if (this.GetActiveFldNo() != "KOBETU_D_2_C401")
                    {
                        this.laRadioGroup3.Visible = false;
                    }
                    //年調用年表 作成日 以外が選択された場合、提出日からの選択ウィンドウを隠す
                    if (this.GetActiveFldNo() != "KOBETU_D_2_C406")
                    {
                        this.laRadioGroup4.Visible = false;
                    }
                }
                catch { }
            }

            private void ultraTabControl1_Paint(object sender, PaintEventArgs e)
            {
            }
            #endregion

            /// <summary>
            /// 社員ｺﾝﾄﾛｰﾙのクリックイベント
            /// </summary>
            public void buttonSyain_Click(object sender, EventArgs e)
            {
                // When a cell editor is open, editing in it is ended through IInputCompo.LeaveCell
                // before the employee information screen is opened.
                if (this.Row.Editor != null)
                {
                    (this.Row.Editor as Lambda.Controls.IInputCompo).LeaveCell();
                }
                (this.MdiParent as FormMain).MDIFormShow("KSYAIN", "KIHON", "社員情報");
            }

            private void comboBoxKobetu_SelectedIndexChanged(object sender, EventArgs e)
            {
                //ｺﾝﾎﾞﾎﾞｯｸｽの値を変えたときのみ
                if (!IsSettingEmployeeComboBox)
                {
                    // The combo index is used as a grid row index, and that row's column 0 is
                    // parsed as an int for SelectReDraw. For example, picking the third item reads
                    // Rows[2].Cells[0]; if that holds "15", SelectReDraw(15) is called. This also
                    // runs when SelectedIndex is set by code other than SetEmployeeComboBox.
                    this.SelectReDraw(int.Parse(this.dataGridView1.Rows[this.toolBarDataSelect31.comboBoxKobetu.SelectedIndex].Cells[0].Value.ToString()));
                }
            }

            /// <summary>
            /// 社員ｺﾝﾎﾞボックスを作成します
            /// </summary>
            private void SetEmployeeComboBox()
            {
                try
                {
                    // The flag is set before the items are cleared, because clearing the list and
                    // setting SelectedIndex both raise SelectedIndexChanged.
                    IsSettingEmployeeComboBox = true;
                    this.toolBarDataSelect31.SuspendLayout();

                    //ｺﾝﾎﾞﾎﾞｯｸｽにデータを追加
                    this.toolBarDataSelect31.comboBoxKobetu.Items.Clear();
                    for (int i = 0; i < this.dataGridView1.Rows.Count; i++)
                    {
                        // One item per grid row, in grid order, showing column 2. The row-index
                        // lookup in comboBoxKobetu_SelectedIndexChanged depends on this one-to-one
                        // order.
                        this.toolBarDataSelect31.comboBoxKobetu.Items.Add(this.dataGridView1.Rows[i].Cells[2].Value.ToString());
                    }

                    //現在の検索行のインデックスのコンボボックスを表示
                    this.toolBarDataSelect31.comboBoxKobetu.SelectedIndex = this.dataGridView1.CurrentCell.RowIndex;

                }
                catch { }
                // Outside the try block, so layout resumes and the flag is cleared even when
                // filling the list fails.
                this.toolBarDataSelect31.ResumeLayout();
                IsSettingEmployeeComboBox = false;
            }

            #region 出力するページを判断

            /// <summary>
            /// Removes tabs so that only the pages matching the current settings remain. The
            /// spouse-deduction tab is kept only when IsHaigushakojoSinkokusyo is true. Exactly one
            /// of the two insurance-deduction tabs is removed. Out of the six withholding-slip
            /// tabs, one or two are kept, depending on the submission kind and on whether eLTax is
            /// used.
            /// </summary>
            private void InitTab()
            {
                try
                {
                    //「配偶者控除等申告書」を作られているのかどうか(給与の所得者の扶養控除等申告書のチェックを見る事にした)
                    bool isMake = Table_KKIHON.IsHaigushakojoSinkokusyo(this.D);
                    //作ってない場合は削除
                    if (!isMake) this.ultraTabControl1.Tabs.Remove(this.ultraTabControl1.Tabs[KobetuTabKey.配偶者控除等申告書.ToString()]);

                    //「保険料控除申告書」を作られているのかどうか
                    bool isMake2 = Table_KKIHON.IsHokenryokojoSinkokusyo(this.D);
                    //作るタイプによって削除するタブを切り替える
                    if (isMake2) this.ultraTabControl1.Tabs.Remove(this.ultraTabControl1.Tabs[KobetuTabKey.保険料控除等.ToString()]);
                    else this.ultraTabControl1.Tabs.Remove(this.ultraTabControl1.Tabs[KobetuTabKey.保険料控除申告書.ToString()]);

                    //「源泉徴収表」を作られているのかどうか
                    Table_KKIHON.DenshiTeisyutuKubun dtki = Table_KKIHON.GetDenshiTeisyutuKubun(this.D);
                    bool isUseELTax = Table_KKIHON.IsUseELTax(this.D);

                    //ﾃﾞｰﾀ形式　正規の画面かeLTax形式？
                    if (dtki == Table_KKIHON.DenshiTeisyutuKubun.o_014_007_001)
                    {
                        //新規・訂正区分 正規の画面かeLTax形式？
                        if (!isUseELTax)
                        {
                            this.ultraTabControl1.Tabs.Remove(this.ultraTabControl1.Tabs[KobetuTabKey.源泉徴収票_新規_eLTax.ToString()]);
                            this.ultraTabControl1.Tabs.Remove(this.ultraTabControl1.Tabs[KobetuTabKey.源泉徴収票_訂正.ToString()]);
                            this.ultraTabControl1.Tabs.Remove(this.ultraTabControl1.Tabs[KobetuTabKey.源泉徴収票_訂正_eLTax.ToString()]);   //訂正用はいらない
                            this.ultraTabControl1.Tabs.Remove(this.ultraTabControl1.Tabs[KobetuTabKey.前回提出分.ToString()]);
                            this.ultraTabControl1.Tabs.Remove(this.ultraTabControl1.Tabs[KobetuTabKey.前回提出分_eLTax.ToString()]);    //添付扱いなので訂正のタブに加える
                        }
                        else
                        {
                            this.ultraTabControl1.Tabs.Remove(this.ultraTabControl1.Tabs[KobetuTabKey.源泉徴収票_新規.ToString()]);
                            this.ultraTabControl1.Tabs.Remove(this.ultraTabControl1.Tabs[KobetuTabKey.源泉徴収票_訂正.ToString()]);   //訂正用はいらない
                            this.ultraTabControl1.Tabs.Remove(this.ultraTabControl1.Tabs[KobetuTabKey.源泉徴収票_訂正_eLTax.ToString()]);
                            this.ultraTabControl1.Tabs.Remove(this.ultraTabControl1.Tabs[KobetuTabKey.前回提出分.ToString()]);    //添付扱いなので訂正のタブに加える
                            this.ultraTabControl1.Tabs.Remove(this.ultraTabControl1.Tabs[KobetuTabKey.前回提出分_eLTax.ToString()]);
                        }
                    }
                    else
                    {
                        //フォーマットを新規(当初)作成用のみしか使わないので、新規と訂正はいらない

                        //新規・訂正区分 正規の画面かeLTax形式？
                        if (!isUseELTax)
                        {
                            // Here 源泉徴収票_訂正 and 前回提出分 remain without eLTax; the eLTax branch below
                            // keeps 源泉徴収票_訂正_eLTax and 前回提出分_eLTax instead.
                            this.ultraTabControl1.Tabs.Remove(this.ultraTabControl1.Tabs[KobetuTabKey.源泉徴収票_新規.ToString()]);
                            this.ultraTabControl1.Tabs.Remove(this.ultraTabControl1.Tabs[KobetuTabKey.源泉徴収票_新規_eLTax.ToString()]);
                            this.ultraTabControl1.Tabs.Remove(this.ultraTabControl1.Tabs[KobetuTabKey.源泉徴収票_訂正_eLTax.ToString()]);
                            this.ultraTabControl1.Tabs.Remove(this.ultraTabControl1.Tabs[KobetuTabKey.前回提出分_eLTax.ToString()]);   //添付PDFを入れる箇所が無いので削除
                        }
                        else
                        {
                            this.ultraTabControl1.Tabs.Remove(this.ultraTabControl1.Tabs[KobetuTabKey.源泉徴収票_新規.ToString()]);
                            this.ultraTabControl1.Tabs.Remove(this.ultraTabControl1.Tabs[KobetuTabKey.源泉徴収票_新規_eLTax.ToString()]);
                            this.ultraTabControl1.Tabs.Remove(this.ultraTabControl1.Tabs[KobetuTabKey.源泉徴収票_訂正.ToString()]);
                            this.ultraTabControl1.Tabs.Remove(this.ultraTabControl1.Tabs[KobetuTabKey.前回提出分.ToString()]);

                        }
                    }
                }
                catch { }

            }

            #endregion

            #region インターフェース実装

            /// <summary>
            /// The grid is redrawn first, and only then is the selected employee's data reloaded.
            /// </summary>
            public override void DBReDraw()
            {
                this.GridRedraw(false);
                this.SelectDataReDraw();
            }
            #endregion

        }
}
