/*
 * Sets up a My Number entry dialog with seven tabs, one grid per form type, plus an employee list
 * on the 社員情報 tab. The constructor stores the DataManager, records whether the cipher data holds a
 * NUMBER1 table, builds each grid in tab order and then treats the first tab as selected. The
 * navigation buttons act on the grid of the current tab, choosing it by the tab's caption text.
 */
using System;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.MyNumberInput;

namespace Hand.Fendevio.Hotei30
{
    public partial class MyNumberInputDialogHotei2 : FormMyNumberBase
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dataManager_">データマネージャ</param>
        public MyNumberInputDialogHotei2(DataManager dataManager_)
        {
            InitializeComponent();

            // D must be assigned before the checks and Init calls below, which read from it.
            this.D = dataManager_;
            this.IsNUMBER1Table = this.D.CipherD.T.Tables.Contains("NUMBER1");

            // タブの並びの順に各グリッドを作る
            this.KihonInit();
            this.SyainInit();
            this.TaisyokuInit();
            this.HousyuInit();
            this.FudousanInit();
            this.HikyojyuInit();
            this.HaitouInit();

            // 最初のタブのグリッドを操作中にする
            this.tabControl1_SelectedIndexChanged(this, new EventArgs());
        }

        #endregion

        #region ボタン押下時のイベント

        private void buttonFirst_Click(object sender, EventArgs e)
        {
            try
            {
                // Matches on the tab captions set in InitializeComponent, so renaming a caption
                // there stops this case from firing. 基本情報 has no case, and nothing moves there.
                switch (tabControl1.SelectedTab.Text)
                {
                    case "社員情報":
                        // Nothing moves when the first row is already current.
                        if (this.dataGridView1.CurrentRow.Index > 0)
                        {
                            dataGridView1.Rows[0].Cells[0].Selected = true;
                        }
                        break;
                    case "退職所得":
                    case "報酬料金等":
                    case "不動産":
                    case "非居住者等":
                    case "配当等":
                        // activeGrid is the grid made current by tabControl1_SelectedIndexChanged.
                        this.activeGrid.MoveRow(MynumberGrid.MoveType.First);
                        break;
                }
            }
            catch { }
            finally
            {
                EnableControl();
            }
        }

        #endregion

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// Each tab stacks caption and value labels 20 px apart from y = 8, then places its grid 8
        /// px below them, filling the page to x = 760 and y = 470. 基本情報 has two rows, so its grid
        /// sits at (8, 56) with size 752×414. 社員情報 has five rows and starts at x = 256, so its grid
        /// sits at (256, 116) with size 504×354. Bottom buttons sit at x = 8 + 104 * i, so ヘルプ (i =
        /// 6) is at x = 632.
        /// </summary>
        private void InitializeComponent()
        {
            this.checkBoxInput = new System.Windows.Forms.CheckBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.mynumberGrid1 = new MynumberGridKSYAIN();
            this.mynumberGrid2 = new MynumberGrid();
            this.mynumberGrid3 = new MynumberGrid();
            this.mynumberGrid4 = new MynumberGrid();
            this.mynumberGrid5 = new MynumberGrid();
            this.mynumberGrid6 = new MynumberGrid();
            this.mynumberGrid7 = new MynumberGrid();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.buttonInvalidKKIHON = new System.Windows.Forms.Button();
            this.buttonInvalidKSYAIN = new System.Windows.Forms.Button();
            this.buttonInvalidTAISYK = new System.Windows.Forms.Button();
            this.buttonInvalidKJUKYU = new System.Windows.Forms.Button();
            this.buttonInvalidKFUDOU = new System.Windows.Forms.Button();
            this.buttonInvalidHIKYJU = new System.Windows.Forms.Button();
            this.buttonInvalidHAITOU = new System.Windows.Forms.Button();
            this.buttonFirst = new System.Windows.Forms.Button();
            this.buttonPrev = new System.Windows.Forms.Button();
            this.buttonNext = new System.Windows.Forms.Button();
            this.buttonLast = new System.Windows.Forms.Button();
            this.buttonKensaku = new System.Windows.Forms.Button();
            this.buttonCSV = new System.Windows.Forms.Button();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.labelNo = new System.Windows.Forms.Label();
            this.labelMei = new System.Windows.Forms.Label();
            this.labelNo1 = new System.Windows.Forms.Label();
            this.labelSyozoku1 = new System.Windows.Forms.Label();
            this.labelFuri1 = new System.Windows.Forms.Label();
            this.labelMei1 = new System.Windows.Forms.Label();
            this.labelTaisyokuDay = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.labelNo9 = new System.Windows.Forms.Label();
            this.labelMei9 = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();

            //
            // checkBoxInput
            //
            this.checkBoxInput.AutoSize = true;
            this.checkBoxInput.Location = new System.Drawing.Point(8, 10);
            this.checkBoxInput.Text = "マイナンバー未入力のみ表示";
            this.checkBoxInput.CheckedChanged += new System.EventHandler(this.checkBoxInput_CheckedChanged);

            //
            // tabPage1～7（1タブに1帳票：上に項目名と値、右上に無効ボタン、下にグリッド）
            //
            System.Windows.Forms.TabPage[] pages = { this.tabPage1, this.tabPage2, this.tabPage3, this.tabPage4, this.tabPage5, this.tabPage6, this.tabPage7 };
            string[] pageTitles = { "基本情報", "社員情報", "退職所得", "報酬料金等", "不動産", "非居住者等", "配当等" };
            MynumberGrid[] grids = { this.mynumberGrid3, this.mynumberGrid1, this.mynumberGrid4, this.mynumberGrid5, this.mynumberGrid6, this.mynumberGrid7, this.mynumberGrid2 };
            string[] gridNames = { "mynumberGrid3", "mynumberGrid1", "mynumberGrid4", "mynumberGrid5", "mynumberGrid6", "mynumberGrid7", "mynumberGrid2" };
            System.Windows.Forms.Button[] invalidButtons = { this.buttonInvalidKKIHON, this.buttonInvalidKSYAIN, this.buttonInvalidTAISYK, this.buttonInvalidKJUKYU,
                                                             this.buttonInvalidKFUDOU, this.buttonInvalidHIKYJU, this.buttonInvalidHAITOU };
            string[][] captions = {
                new string[] { "No.", "名称" },
                new string[] { "No.", "所属", "ふりがな", "氏名", "退職日" },
                new string[] { "No.", "役職", "氏名", "退職日" },
                new string[] { "No.", "ふりがな", "氏名" },
                new string[] { "No.", "ふりがな", "氏名" },
                new string[] { "No.", "氏名" },
                new string[] { "No.", "氏名" } };
            System.Windows.Forms.Label[][] values = {
                new System.Windows.Forms.Label[] { this.labelNo, this.labelMei },
                new System.Windows.Forms.Label[] { this.labelNo1, this.labelSyozoku1, this.labelFuri1, this.labelMei1, this.labelTaisyokuDay },
                new System.Windows.Forms.Label[] { this.label13, this.label5, this.label12, this.label30 },
                new System.Windows.Forms.Label[] { this.label17, this.label7, this.label16 },
                new System.Windows.Forms.Label[] { this.label23, this.label20, this.label22 },
                new System.Windows.Forms.Label[] { this.label27, this.label26 },
                new System.Windows.Forms.Label[] { this.labelNo9, this.labelMei9 } };
            for (int i = 0; i < pages.Length; i++)
            {
                // 社員情報は左に従業員一覧（dataGridView1）を置き、その右に詳細とグリッド
                int left = (pageTitles[i] == "社員情報" ? 256 : 8);
                int top = 8;
                // 右・下に固定するコントロールの位置は、タブの中の大きさ（tabControl1 の大きさから見たもの）で決める
                pages[i].Size = new System.Drawing.Size(776, 474);
                pages[i].Text = pageTitles[i];
                for (int j = 0; j < captions[i].Length; j++)
                {
                    pages[i].Controls.Add(new System.Windows.Forms.Label() { Text = captions[i][j], Location = new System.Drawing.Point(left, top), AutoSize = true });
                    values[i][j].Location = new System.Drawing.Point(left + 72, top);
                    values[i][j].AutoSize = true;
                    values[i][j].Text = Colon;
                    pages[i].Controls.Add(values[i][j]);
                    top += 20;
                }

                invalidButtons[i].Location = new System.Drawing.Point(664, 8);
                invalidButtons[i].Size = new System.Drawing.Size(96, 25);
                invalidButtons[i].Anchor = AnchorStyles.Top | AnchorStyles.Right;
                invalidButtons[i].Text = "番号訂正";
                invalidButtons[i].Enabled = false;
                invalidButtons[i].Click += new System.EventHandler(this.buttonInvalid_Click);
                pages[i].Controls.Add(invalidButtons[i]);

                grids[i].Name = gridNames[i];
                grids[i].Location = new System.Drawing.Point(left, top + 8);
                grids[i].Size = new System.Drawing.Size(760 - left, 470 - (top + 8));
                grids[i].Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                pages[i].Controls.Add(grids[i]);
            }

            //
            // mynumberGrid1～7 のイベント
            //
            this.mynumberGrid1.AfterRowActivate += new System.EventHandler(this.mynumberGrid1_AfterRowActivate);
            this.mynumberGrid1.BeforeExitEditMode += new Infragistics.Win.UltraWinGrid.BeforeExitEditModeEventHandler(this.mynumberGrid1_BeforeExitEditMode_1);
            this.mynumberGrid1.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.mynumberGrid1_CellChange);
            this.mynumberGrid1.AfterExitEditMode += new System.EventHandler(this.mynumberGrid1_AfterExitEditMode);
            this.mynumberGrid2.AfterRowActivate += new System.EventHandler(this.mynumberGrid2_AfterRowActivate);
            this.mynumberGrid3.AfterRowActivate += new System.EventHandler(this.mynumberGrid3_AfterRowActivate);
            this.mynumberGrid4.AfterRowActivate += new System.EventHandler(this.mynumberGrid4_AfterRowActivate);
            this.mynumberGrid5.AfterRowActivate += new System.EventHandler(this.mynumberGrid5_AfterRowActivate);
            this.mynumberGrid6.AfterRowActivate += new System.EventHandler(this.mynumberGrid6_AfterRowActivate);
            this.mynumberGrid7.AfterRowActivate += new System.EventHandler(this.mynumberGrid7_AfterRowActivate);

            //
            // dataGridView1（社員情報の従業員一覧：No、氏名、KSYAIN1 の C1）
            //
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Columns.Add("No", "No.");
            this.dataGridView1.Columns.Add("shimei", "氏名");
            this.dataGridView1.Columns.Add("key", "key");
            this.dataGridView1.Columns["key"].Visible = false;
            this.dataGridView1.Location = new System.Drawing.Point(8, 8);
            this.dataGridView1.Size = new System.Drawing.Size(240, 454);
            this.dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.dataGridView1.CellEnter += new DataGridViewCellEventHandler(this.dataGridView1_CellEnter);
            this.tabPage2.Controls.Add(this.dataGridView1);

            //
            // tabControl1
            //
            this.tabControl1.Location = new System.Drawing.Point(8, 36);
            this.tabControl1.Size = new System.Drawing.Size(784, 500);
            this.tabControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tabControl1.Controls.AddRange(pages);
            this.tabControl1.Deselecting += new TabControlCancelEventHandler(this.tabControl1_Deselecting);
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);

            //
            // 下のボタン（移動・検索・CSV・ヘルプ）
            //
            System.Windows.Forms.Button[] buttons = { this.buttonFirst, this.buttonPrev, this.buttonNext, this.buttonLast, this.buttonKensaku, this.buttonCSV, this.buttonHelp };
            string[] buttonTexts = { "先頭(&K)", "前へ(&L)", "次へ(&M)", "最後(&R)", "検索(&F)", "CSV入出力(&I)", "ヘルプ" };
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].Location = new System.Drawing.Point(8 + 104 * i, 544);
                buttons[i].Size = new System.Drawing.Size(96, 25);
                buttons[i].Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
                buttons[i].Text = buttonTexts[i];
                this.Controls.Add(buttons[i]);
            }
            this.buttonFirst.Click += new System.EventHandler(this.buttonFirst_Click);
            this.buttonPrev.Click += new System.EventHandler(this.buttonPrev_Click);
            this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
            this.buttonLast.Click += new System.EventHandler(this.buttonLast_Click);
            this.buttonKensaku.Click += new System.EventHandler(this.buttonKensaku_Click);
            this.buttonCSV.Click += new System.EventHandler(this.buttonCSV_Click);
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);

            //
            // MyNumberInputDialogHotei2
            //
            this.ClientSize = new System.Drawing.Size(800, 580);
            this.Controls.Add(this.checkBoxInput);
            this.Controls.Add(this.tabControl1);
            this.KeyPreview = true;
            this.KeyDown += new KeyEventHandler(this.MyNumberInputDialogHotei2_KeyDown);
            this.Name = "MyNumberInputDialogHotei2";
            this.Text = "マイナンバー入力";
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.CheckBox checkBoxInput;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.TabPage tabPage7;
        /// <summary>
        /// The only grid of the KSYAIN type, shown on the 社員情報 tab and wired to edit and
        /// cell-change events.
        /// </summary>
        private MynumberGridKSYAIN mynumberGrid1;
        private MynumberGrid mynumberGrid2;
        private MynumberGrid mynumberGrid3;
        private MynumberGrid mynumberGrid4;
        private MynumberGrid mynumberGrid5;
        private MynumberGrid mynumberGrid6;
        private MynumberGrid mynumberGrid7;
        /// <summary>
        /// Read-only list with full-row selection; its hidden key column travels with each row.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button buttonInvalidKKIHON;
        private System.Windows.Forms.Button buttonInvalidKSYAIN;
        private System.Windows.Forms.Button buttonInvalidTAISYK;
        private System.Windows.Forms.Button buttonInvalidKJUKYU;
        private System.Windows.Forms.Button buttonInvalidKFUDOU;
        private System.Windows.Forms.Button buttonInvalidHIKYJU;
        private System.Windows.Forms.Button buttonInvalidHAITOU;
        private System.Windows.Forms.Button buttonFirst;
        private System.Windows.Forms.Button buttonPrev;
        private System.Windows.Forms.Button buttonNext;
        private System.Windows.Forms.Button buttonLast;
        private System.Windows.Forms.Button buttonKensaku;
        private System.Windows.Forms.Button buttonCSV;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.Label labelNo;
        private System.Windows.Forms.Label labelMei;
        private System.Windows.Forms.Label labelNo1;
        private System.Windows.Forms.Label labelSyozoku1;
        private System.Windows.Forms.Label labelFuri1;
        private System.Windows.Forms.Label labelMei1;
        private System.Windows.Forms.Label labelTaisyokuDay;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label labelNo9;
        private System.Windows.Forms.Label labelMei9;
    }
}
