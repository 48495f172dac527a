/*
 * Builds an eight-tab diagnostic window over a DataManager and the main form, and declares the
 * paired tables for the My Number submission checklist. Each TYOHYO_* array of item names matches
 * its TYOHYO_*_MN array of column names index by index, alternating name then ID per person, so
 * both must keep the same length and order. For KOBETU6 that is 42 entries: the spouse, ten
 * dependents and ten dependents under 16, two entries each. The constructor calls
 * InitializeComponent first, then sets the save folders and starting selections, which also fires
 * the combo box change handlers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hotei30
{
    partial class FormDebug
    {
        #region 変数

        /// <summary>
        /// データマネージャ
        /// </summary>
        private DataManager D;

        /// <summary>
        /// 呼び出し元のメイン画面（子画面の再描画・メニューの再作成に使う）
        /// </summary>
        private FormMain Form;

        /// <summary>
        /// マイナンバー画面でいま表示しているグリッド（dataGridView6 か dataGridView9）
        /// </summary>
        private DataGridView dataGridView;

        /// <summary>
        /// マイナンバー提出用チェックリストの列（先頭は項目名、以降は1件ずつ）
        /// </summary>
        private List<string[]> tyohyoList = new List<string[]>();

        #endregion

        #region マイナンバー提出用の項目

        // チェックリストの項目名（TYOHYO_*）と、その値を読む列名（TYOHYO_*_MN）。
        // 人ごとに氏名とマイナンバーIDの2項目で、FormMain の MakeXMLDataSub_* がマイナンバー履歴に載せる列と同じ。

        /// <summary>源泉徴収票（KOBETU6）の項目名</summary>
        private static readonly string[] TYOHYO_KOBETU6 = {
            "控除対象配偶者 氏名", "控除対象配偶者 マイナンバーID",
            "控除対象扶養親族1 氏名", "控除対象扶養親族1 マイナンバーID",
            "控除対象扶養親族2 氏名", "控除対象扶養親族2 マイナンバーID",
            "控除対象扶養親族3 氏名", "控除対象扶養親族3 マイナンバーID",
            "控除対象扶養親族4 氏名", "控除対象扶養親族4 マイナンバーID",
            "控除対象扶養親族5 氏名", "控除対象扶養親族5 マイナンバーID",
            "控除対象扶養親族6 氏名", "控除対象扶養親族6 マイナンバーID",
            "控除対象扶養親族7 氏名", "控除対象扶養親族7 マイナンバーID",
            "控除対象扶養親族8 氏名", "控除対象扶養親族8 マイナンバーID",
            "控除対象扶養親族9 氏名", "控除対象扶養親族9 マイナンバーID",
            "控除対象扶養親族10 氏名", "控除対象扶養親族10 マイナンバーID",
            "16歳未満の扶養親族1 氏名", "16歳未満の扶養親族1 マイナンバーID",
            "16歳未満の扶養親族2 氏名", "16歳未満の扶養親族2 マイナンバーID",
            "16歳未満の扶養親族3 氏名", "16歳未満の扶養親族3 マイナンバーID",
            "16歳未満の扶養親族4 氏名", "16歳未満の扶養親族4 マイナンバーID",
            "16歳未満の扶養親族5 氏名", "16歳未満の扶養親族5 マイナンバーID",
            "16歳未満の扶養親族6 氏名", "16歳未満の扶養親族6 マイナンバーID",
            "16歳未満の扶養親族7 氏名", "16歳未満の扶養親族7 マイナンバーID",
            "16歳未満の扶養親族8 氏名", "16歳未満の扶養親族8 マイナンバーID",
            "16歳未満の扶養親族9 氏名", "16歳未満の扶養親族9 マイナンバーID",
            "16歳未満の扶養親族10 氏名", "16歳未満の扶養親族10 マイナンバーID",
        };
        /// <summary>源泉徴収票（KOBETU6）の列名</summary>
        private static readonly string[] TYOHYO_KOBETU6_MN = {
            "C1194", "C1269", "C1198", "C1270", "C1202", "C1271", "C1206", "C1272",
            "C1210", "C1273", "C1291", "C1278", "C1292", "C1279", "C1293", "C1280",
            "C1294", "C1281", "C1295", "C1282", "C1296", "C1283", "C1214", "C1274",
            "C1218", "C1275", "C1222", "C1276", "C1226", "C1277", "C1297", "C1284",
            "C1298", "C1285", "C1299", "C1286", "C1300", "C1287", "C1301", "C1288",
            "C1302", "C1289",
        };

        /// <summary>源泉徴収票 訂正（KOBETU7）の項目名</summary>
        private static readonly string[] TYOHYO_KOBETU7 = {
            "受給者 氏名", "受給者 マイナンバーID",
            "控除対象配偶者 氏名", "控除対象配偶者 マイナンバーID",
            "控除対象扶養親族1 氏名", "控除対象扶養親族1 マイナンバーID",
            "控除対象扶養親族2 氏名", "控除対象扶養親族2 マイナンバーID",
            "控除対象扶養親族3 氏名", "控除対象扶養親族3 マイナンバーID",
            "控除対象扶養親族4 氏名", "控除対象扶養親族4 マイナンバーID",
            "控除対象扶養親族5 氏名", "控除対象扶養親族5 マイナンバーID",
            "控除対象扶養親族6 氏名", "控除対象扶養親族6 マイナンバーID",
            "控除対象扶養親族7 氏名", "控除対象扶養親族7 マイナンバーID",
            "控除対象扶養親族8 氏名", "控除対象扶養親族8 マイナンバーID",
            "控除対象扶養親族9 氏名", "控除対象扶養親族9 マイナンバーID",
            "控除対象扶養親族10 氏名", "控除対象扶養親族10 マイナンバーID",
            "16歳未満の扶養親族1 氏名", "16歳未満の扶養親族1 マイナンバーID",
            "16歳未満の扶養親族2 氏名", "16歳未満の扶養親族2 マイナンバーID",
            "16歳未満の扶養親族3 氏名", "16歳未満の扶養親族3 マイナンバーID",
            "16歳未満の扶養親族4 氏名", "16歳未満の扶養親族4 マイナンバーID",
            "16歳未満の扶養親族5 氏名", "16歳未満の扶養親族5 マイナンバーID",
            "16歳未満の扶養親族6 氏名", "16歳未満の扶養親族6 マイナンバーID",
            "16歳未満の扶養親族7 氏名", "16歳未満の扶養親族7 マイナンバーID",
            "16歳未満の扶養親族8 氏名", "16歳未満の扶養親族8 マイナンバーID",
            "16歳未満の扶養親族9 氏名", "16歳未満の扶養親族9 マイナンバーID",
            "16歳未満の扶養親族10 氏名", "16歳未満の扶養親族10 マイナンバーID",
        };
        /// <summary>源泉徴収票 訂正（KOBETU7）の列名</summary>
        private static readonly string[] TYOHYO_KOBETU7_MN = {
            "C1297", "C1418", "C1344", "C1419", "C1348", "C1420", "C1352", "C1421",
            "C1356", "C1422", "C1360", "C1423", "C1442", "C1428", "C1443", "C1429",
            "C1444", "C1430", "C1445", "C1431", "C1446", "C1432", "C1447", "C1433",
            "C1364", "C1424", "C1368", "C1425", "C1372", "C1426", "C1376", "C1427",
            "C1448", "C1434", "C1449", "C1435", "C1450", "C1436", "C1451", "C1437",
            "C1452", "C1438", "C1453", "C1439",
        };

        /// <summary>退職所得の源泉徴収票（TAISYK1）の項目名</summary>
        private static readonly string[] TYOHYO_TAISYK = {
            "退職手当等の支払を受ける者 氏名", "退職手当等の支払を受ける者 マイナンバーID",
            "退職手当等の支払を受ける者（前回提出分） 氏名", "退職手当等の支払を受ける者（前回提出分） マイナンバーID",
        };
        /// <summary>退職所得の源泉徴収票（TAISYK1）の列名</summary>
        private static readonly string[] TYOHYO_TAISYK_MN = {
            "C19", "C103", "C119", "C182",
        };

        /// <summary>報酬等の支払調書（HOUSYU1）の項目名</summary>
        private static readonly string[] TYOHYO_HOUSYU = {
            "支払を受ける者 氏名", "支払を受ける者 マイナンバーID",
            "支払を受ける者（訂正後） 氏名", "支払を受ける者（訂正後） マイナンバーID",
        };
        /// <summary>報酬等の支払調書（HOUSYU1）の列名</summary>
        private static readonly string[] TYOHYO_HOUSYU_MN = {
            "C15", "C175", "C205", "C274",
        };

        /// <summary>不動産の使用料等の支払調書（SIYORY1）の項目名</summary>
        private static readonly string[] TYOHYO_SIYORY = {
            "支払を受ける者 氏名", "支払を受ける者 マイナンバーID",
            "あっせんをした者 氏名", "あっせんをした者 マイナンバーID",
            "支払を受ける者（前回提出分） 氏名", "支払を受ける者（前回提出分） マイナンバーID",
            "あっせんをした者（前回提出分） 氏名", "あっせんをした者（前回提出分） マイナンバーID",
        };
        /// <summary>不動産の使用料等の支払調書（SIYORY1）の列名</summary>
        private static readonly string[] TYOHYO_SIYORY_MN = {
            "C15", "C90", "C82", "C92", "C115", "C189", "C182", "C191",
        };

        /// <summary>不動産等の譲受けの対価の支払調書（YZRIUK1）の項目名</summary>
        private static readonly string[] TYOHYO_YZRIUK = {
            "支払を受ける者 氏名", "支払を受ける者 マイナンバーID",
            "あっせんをした者 氏名", "あっせんをした者 マイナンバーID",
            "支払を受ける者（前回提出分） 氏名", "支払を受ける者（前回提出分） マイナンバーID",
            "あっせんをした者（前回提出分） 氏名", "あっせんをした者（前回提出分） マイナンバーID",
        };
        /// <summary>不動産等の譲受けの対価の支払調書（YZRIUK1）の列名</summary>
        private static readonly string[] TYOHYO_YZRIUK_MN = {
            "C15", "C100", "C92", "C102", "C115", "C199", "C192", "C201",
        };

        /// <summary>不動産等のあっせん手数料の支払調書（ASSENN1）の項目名</summary>
        private static readonly string[] TYOHYO_ASSENN = {
            "支払を受ける者 氏名", "支払を受ける者 マイナンバーID",
            "支払を受ける者（前回提出分） 氏名", "支払を受ける者（前回提出分） マイナンバーID",
        };
        /// <summary>不動産等のあっせん手数料の支払調書（ASSENN1）の列名</summary>
        private static readonly string[] TYOHYO_ASSENN_MN = {
            "C15", "C63", "C115", "C162",
        };

        /// <summary>非居住者等の支払調書（HIKYJU1）の項目名</summary>
        private static readonly string[] TYOHYO_HIKYJU = {
            "支払を受ける者 氏名", "支払を受ける者 マイナンバーID",
            "支払を受ける者（前回提出分） 氏名", "支払を受ける者（前回提出分） マイナンバーID",
        };
        /// <summary>非居住者等の支払調書（HIKYJU1）の列名</summary>
        private static readonly string[] TYOHYO_HIKYJU_MN = {
            "C15", "C86", "C115", "C186",
        };

        /// <summary>配当等の支払調書（HAITOU1）の項目名</summary>
        private static readonly string[] TYOHYO_HAITOU = {
            "支払を受ける者 氏名", "支払を受ける者 マイナンバーID",
            "支払を受ける者（前回提出分） 氏名", "支払を受ける者（前回提出分） マイナンバーID",
        };
        /// <summary>配当等の支払調書（HAITOU1）の列名</summary>
        private static readonly string[] TYOHYO_HAITOU_MN = {
            "C15", "C48", "C115", "C150",
        };

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dataManager_">データマネージャ</param>
        /// <param name="form_">メイン画面</param>
        public FormDebug(DataManager dataManager_, FormMain form_)
        {
            // Every control touched below is created here, so this call must come first or label1,
            // dataGridView5 and the combo boxes would still be null.
            InitializeComponent();

            // Assigned before LoadTekiyoData and the SelectedIndex changes below, so anything
            // those calls run already sees the data manager and the main form.
            D = dataManager_;
            Form = form_;

            // CSV の保存先はボタンで選び直すまでマイドキュメント
            label1.Text = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            // label1 sits on the My Number tab and label2 on the submission tab; both start from
            // the same folder but are kept as two separate labels.
            label2.Text = label1.Text;

            // 月別集計は 1～12月と合計の13行
            dataGridView5.Rows.Add(13);

            LoadTekiyoData();
            // The items are added in InitializeComponent, so moving from no selection to index 0
            // raises SelectedIndexChanged and runs comboBox3_SelectedIndexChanged once at startup;
            // the same holds for comboBox4 on the next line.
            comboBox3.SelectedIndex = 0;
            comboBox4.SelectedIndex = 0;
        }

        #endregion

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// Grids 3 to 10 first get the shared read-only settings and a common position and size.
        /// Later steps change some of them: dataGridView6 and dataGridView9 are docked to fill
        /// their panels, and dataGridView7 and dataGridView8 get their own bounds in place of the
        /// shared ones.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.button10 = new System.Windows.Forms.Button();
            this.button11 = new System.Windows.Forms.Button();
            this.button12 = new System.Windows.Forms.Button();
            this.button13 = new System.Windows.Forms.Button();
            this.button14 = new System.Windows.Forms.Button();
            this.button15 = new System.Windows.Forms.Button();
            this.button16 = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.comboBox4 = new System.Windows.Forms.ComboBox();
            this.comboBox5 = new System.Windows.Forms.ComboBox();
            this.dataGridView3 = new System.Windows.Forms.DataGridView();
            this.dataGridView4 = new System.Windows.Forms.DataGridView();
            this.dataGridView5 = new System.Windows.Forms.DataGridView();
            this.dataGridView6 = new System.Windows.Forms.DataGridView();
            this.dataGridView7 = new System.Windows.Forms.DataGridView();
            this.dataGridView8 = new System.Windows.Forms.DataGridView();
            this.dataGridView9 = new System.Windows.Forms.DataGridView();
            this.dataGridView10 = new System.Windows.Forms.DataGridView();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label_eTax1 = new System.Windows.Forms.Label();
            this.label_eTax2 = new System.Windows.Forms.Label();
            this.label_eTax3 = new System.Windows.Forms.Label();
            this.label_eTax4 = new System.Windows.Forms.Label();
            this.label_eTax5 = new System.Windows.Forms.Label();
            this.label_eTax6 = new System.Windows.Forms.Label();
            this.label_eLTAX1 = new System.Windows.Forms.Label();
            this.label_eLTAX2 = new System.Windows.Forms.Label();
            this.label_eLTAX3 = new System.Windows.Forms.Label();
            this.label_eTaxOld1 = new System.Windows.Forms.Label();
            this.label_eTaxOld2 = new System.Windows.Forms.Label();
            this.label_eTaxOld3 = new System.Windows.Forms.Label();
            this.label_eTaxOld4 = new System.Windows.Forms.Label();
            this.label_eTaxOld5 = new System.Windows.Forms.Label();
            this.label_eTaxOld6 = new System.Windows.Forms.Label();
            this.label_eLTAXOld1 = new System.Windows.Forms.Label();
            this.label_eLTAXOld2 = new System.Windows.Forms.Label();
            this.label_eLTAXOld3 = new System.Windows.Forms.Label();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();

            //
            // dataGridView3～10（一覧表示用、読み取りのみ）
            //
            foreach (DataGridView grid in new DataGridView[] { this.dataGridView3, this.dataGridView4, this.dataGridView5, this.dataGridView6,
                                                               this.dataGridView7, this.dataGridView8, this.dataGridView9, this.dataGridView10 })
            {
                grid.AllowUserToAddRows = false;
                grid.AllowUserToDeleteRows = false;
                grid.ReadOnly = true;
                grid.Location = new System.Drawing.Point(8, 40);
                grid.Size = new System.Drawing.Size(968, 542);
                grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            }

            //
            // tabPage1 連動チェック
            //
            this.button1.Location = new System.Drawing.Point(8, 8);
            this.button1.Size = new System.Drawing.Size(120, 25);
            this.button1.Text = "連動チェック";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.textBox1.Multiline = true;
            this.textBox1.ReadOnly = true;
            this.textBox1.ScrollBars = ScrollBars.Both;
            this.textBox1.Location = new System.Drawing.Point(8, 40);
            this.textBox1.Size = new System.Drawing.Size(968, 542);
            this.textBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tabPage1.Text = "連動チェック";
            this.tabPage1.Controls.Add(this.button1);
            this.tabPage1.Controls.Add(this.textBox1);

            //
            // tabPage2 社員情報（KSYAIN1 と個別データ）
            //
            this.button6.Location = new System.Drawing.Point(8, 8);
            this.button6.Size = new System.Drawing.Size(120, 25);
            this.button6.Text = "読込";
            this.button6.Click += new System.EventHandler(this.button6_Click);
            foreach (string column in new string[] { "C11", "C12", "C13", "C14", "C15", "C16+C17", "C18", "C19",
                                                     "KOBETU2.C401", "KOBETU2.C401", "KOBETU6.C1107", "KOBETU1.C326,C327,C328",
                                                     "KOBETU6.C1062", "KOBETU6.C1076", "KOBETU6.C1118,C1124", "KOBETU6.C1117,C1123", "KOBETU5.C1029" })
            {
                this.dataGridView3.Columns.Add(column, column);
            }
            this.tabPage2.Text = "社員情報";
            this.tabPage2.Controls.Add(this.button6);
            this.tabPage2.Controls.Add(this.dataGridView3);

            //
            // tabPage3 受給者(報酬料金等)情報（KJUKYU1 と HOUSYU1）
            //
            this.button7.Location = new System.Drawing.Point(8, 8);
            this.button7.Size = new System.Drawing.Size(120, 25);
            this.button7.Text = "読込";
            this.button7.Click += new System.EventHandler(this.button7_Click);
            foreach (string column in new string[] { "C11", "C12+C13", "C14", "C15", "HOUSYU1.C103", "HOUSYU1.C104", "HOUSYU1.C104",
                                                     "HOUSYU1.C111", "HOUSYU1.C121", "HOUSYU1.C131", "HOUSYU1.C141", "HOUSYU1.C151", "HOUSYU1.C161",
                                                     "HOUSYU1.C114", "HOUSYU1.C124", "HOUSYU1.C134", "HOUSYU1.C144", "HOUSYU1.C154", "HOUSYU1.C164",
                                                     "HOUSYU1.C116", "HOUSYU1.C126", "HOUSYU1.C136", "HOUSYU1.C146", "HOUSYU1.C156", "HOUSYU1.C166" })
            {
                this.dataGridView4.Columns.Add(column, column);
            }
            this.tabPage3.Text = "受給者";
            this.tabPage3.Controls.Add(this.button7);
            this.tabPage3.Controls.Add(this.dataGridView4);

            //
            // tabPage4 月別集計（MSYKEI、区分 1～12 と納付額）
            //
            this.comboBox3.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox3.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.comboBox3.Location = new System.Drawing.Point(8, 9);
            this.comboBox3.Size = new System.Drawing.Size(160, 20);
            this.comboBox3.Items.AddRange(new object[] { "01", "02", "03", "04", "05", "06", "07", "08", "21", "31", "32", "81", "納付額" });
            this.comboBox3.SelectedIndexChanged += new System.EventHandler(this.comboBox3_SelectedIndexChanged);
            this.button10.Location = new System.Drawing.Point(176, 8);
            this.button10.Size = new System.Drawing.Size(120, 25);
            this.button10.Text = "表示";
            this.button10.Click += new System.EventHandler(this.button10_Click);
            this.dataGridView5.Columns.Add("Tuki", "月");
            this.dataGridView5.Columns.Add("Col1", "");
            this.dataGridView5.Columns.Add("Col2", "");
            this.dataGridView5.Columns.Add("Col3", "");
            this.tabPage4.Text = "月別集計";
            this.tabPage4.Controls.Add(this.comboBox3);
            this.tabPage4.Controls.Add(this.button10);
            this.tabPage4.Controls.Add(this.dataGridView5);

            //
            // tabPage5 摘要（KOBETU6・KOBETU7 の摘要を行ごとに表示）
            //
            this.dataGridView7.Columns.Add("C1", "C1");
            this.dataGridView7.Columns.Add("C11", "No.");
            this.dataGridView7.Columns.Add("C14", "氏名");
            this.dataGridView7.Location = new System.Drawing.Point(8, 8);
            this.dataGridView7.Size = new System.Drawing.Size(340, 574);
            this.dataGridView7.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.dataGridView7.CellClick += new DataGridViewCellEventHandler(this.dataGridView7_CellClick);
            this.tabPage5.Text = "摘要";
            this.tabPage5.Controls.Add(this.dataGridView7);
            Label[][] tekiyoLabels = new Label[][] {
                new Label[] { this.label_eTax1, this.label_eTax2, this.label_eTax3, this.label_eTax4, this.label_eTax5, this.label_eTax6 },
                new Label[] { this.label_eLTAX1, this.label_eLTAX2, this.label_eLTAX3 },
                new Label[] { this.label_eTaxOld1, this.label_eTaxOld2, this.label_eTaxOld3, this.label_eTaxOld4, this.label_eTaxOld5, this.label_eTaxOld6 },
                new Label[] { this.label_eLTAXOld1, this.label_eLTAXOld2, this.label_eLTAXOld3 } };
            string[] tekiyoTitles = { "摘要 所得税（KOBETU6.C1267）", "摘要 住民税（KOBETU6.C1268）", "摘要 所得税・旧（KOBETU7.C1311）", "摘要 住民税・旧（KOBETU7.C1312）" };
            int top = 8;
            for (int i = 0; i < tekiyoLabels.Length; i++)
            {
                this.tabPage5.Controls.Add(new Label() { Text = tekiyoTitles[i], Location = new System.Drawing.Point(360, top), AutoSize = true });
                top += 22;
                foreach (Label label in tekiyoLabels[i])
                {
                    label.Location = new System.Drawing.Point(376, top);
                    label.AutoSize = true;
                    label.Text = "";
                    this.tabPage5.Controls.Add(label);
                    top += 22;
                }
                top += 8;
            }

            //
            // tabPage6 ツール
            //
            this.button2.Location = new System.Drawing.Point(8, 8);
            this.button2.Size = new System.Drawing.Size(160, 25);
            this.button2.Text = "繰越";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            this.button3.Location = new System.Drawing.Point(8, 40);
            this.button3.Size = new System.Drawing.Size(160, 25);
            this.button3.Text = "電子訂正";
            this.button3.Click += new System.EventHandler(this.button3_Click);
            this.button8.Location = new System.Drawing.Point(8, 72);
            this.button8.Size = new System.Drawing.Size(160, 25);
            this.button8.Text = "メニューデータ最新化";
            this.button8.Click += new System.EventHandler(this.button8_Click);
            this.button9.Location = new System.Drawing.Point(8, 104);
            this.button9.Size = new System.Drawing.Size(160, 25);
            this.button9.Text = "メモリ使用量";
            this.button9.Click += new System.EventHandler(this.button9_Click);
            this.tabPage6.Text = "ツール";
            this.tabPage6.Controls.Add(this.button2);
            this.tabPage6.Controls.Add(this.button3);
            this.tabPage6.Controls.Add(this.button8);
            this.tabPage6.Controls.Add(this.button9);

            //
            // tabPage7 マイナンバー（panel7 は社員情報以外、panel8 は社員情報）
            //
            this.comboBox4.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox4.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.comboBox4.Location = new System.Drawing.Point(8, 9);
            this.comboBox4.Size = new System.Drawing.Size(220, 20);
            this.comboBox4.Items.AddRange(new object[] { "基本情報", "社員情報", "退職所得", "受給者(報酬料金等)情報", "受給者(不動産)情報", "非居住者等", "配当等" });
            this.comboBox4.SelectedIndexChanged += new System.EventHandler(this.comboBox4_SelectedIndexChanged);
            this.button11.Location = new System.Drawing.Point(236, 8);
            this.button11.Size = new System.Drawing.Size(100, 25);
            this.button11.Text = "再表示";
            this.button11.Click += new System.EventHandler(this.button11_Click);
            this.button12.Location = new System.Drawing.Point(344, 8);
            this.button12.Size = new System.Drawing.Size(100, 25);
            this.button12.Text = "保存先";
            this.button12.Click += new System.EventHandler(this.button12_Click);
            this.button13.Location = new System.Drawing.Point(452, 8);
            this.button13.Size = new System.Drawing.Size(100, 25);
            this.button13.Text = "CSV出力";
            this.button13.Click += new System.EventHandler(this.button13_Click);
            this.label1.Location = new System.Drawing.Point(560, 13);
            this.label1.AutoSize = true;
            this.dataGridView6.Columns.Add("No", "No.");
            this.dataGridView6.Columns.Add("Name", "氏名");
            this.dataGridView6.Columns.Add("ID", "マイナンバーID");
            this.dataGridView6.Columns.Add("TeiseiID", "マイナンバーID(訂正)");
            this.dataGridView6.Columns.Add("TeiseiSrcID", "マイナンバーID(訂正元)");
            this.dataGridView6.Dock = DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(8, 40);
            this.panel7.Size = new System.Drawing.Size(968, 542);
            this.panel7.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel7.Controls.Add(this.dataGridView6);
            this.dataGridView8.Columns.Add("C1", "C1");
            this.dataGridView8.Columns.Add("C11", "No.");
            this.dataGridView8.Columns.Add("C14", "社員名");
            this.dataGridView8.Columns.Add("C34", "マイナンバーID");
            this.dataGridView8.Columns.Add("C36", "マイナンバーID(訂正)");
            this.dataGridView8.Columns.Add("C38", "マイナンバーID(訂正元)");
            this.dataGridView8.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView8.MultiSelect = false;
            this.dataGridView8.Dock = DockStyle.Left;
            this.dataGridView8.Width = 480;
            this.dataGridView8.CellEnter += new DataGridViewCellEventHandler(this.dataGridView8_CellEnter);
            this.dataGridView9.Columns.Add("Name", "氏名");
            this.dataGridView9.Columns.Add("Zokugara", "続柄");
            this.dataGridView9.Columns.Add("ID", "マイナンバーID");
            this.dataGridView9.Columns.Add("TeiseiID", "マイナンバーID(訂正)");
            this.dataGridView9.Columns.Add("TeiseiSrcID", "マイナンバーID(訂正元)");
            this.dataGridView9.Dock = DockStyle.Fill;
            this.panel8.Location = new System.Drawing.Point(8, 40);
            this.panel8.Size = new System.Drawing.Size(968, 542);
            this.panel8.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel8.Visible = false;
            this.panel8.Controls.Add(this.dataGridView9);
            this.panel8.Controls.Add(this.dataGridView8);
            this.tabPage7.Text = "マイナンバー";
            this.tabPage7.Controls.Add(this.comboBox4);
            this.tabPage7.Controls.Add(this.button11);
            this.tabPage7.Controls.Add(this.button12);
            this.tabPage7.Controls.Add(this.button13);
            this.tabPage7.Controls.Add(this.label1);
            this.tabPage7.Controls.Add(this.panel7);
            this.tabPage7.Controls.Add(this.panel8);

            //
            // tabPage8 マイナンバー提出用
            //
            this.comboBox5.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox5.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.comboBox5.Location = new System.Drawing.Point(8, 9);
            this.comboBox5.Size = new System.Drawing.Size(260, 20);
            this.comboBox5.Items.AddRange(new object[] { "KOBETU6", "KOBETU7", "退職所得の源泉徴収票", "報酬等の支払調書", "不動産の使用料等の支払調書",
                                                         "不動産等の譲受けの対価の支払調書", "不動産等のあっせん手数料の支払調書", "非居住者等の支払調書", "配当等の支払調書" });
            this.comboBox5.SelectedIndexChanged += new System.EventHandler(this.comboBox5_SelectedIndexChanged);
            this.button16.Location = new System.Drawing.Point(276, 8);
            this.button16.Size = new System.Drawing.Size(100, 25);
            this.button16.Text = "表示";
            this.button16.Click += new System.EventHandler(this.button16_Click);
            this.button14.Location = new System.Drawing.Point(384, 8);
            this.button14.Size = new System.Drawing.Size(100, 25);
            this.button14.Text = "保存先";
            this.button14.Click += new System.EventHandler(this.button14_Click);
            this.button15.Location = new System.Drawing.Point(492, 8);
            this.button15.Size = new System.Drawing.Size(100, 25);
            this.button15.Text = "CSV出力";
            this.button15.Click += new System.EventHandler(this.button15_Click);
            this.label2.Location = new System.Drawing.Point(600, 13);
            this.label2.AutoSize = true;
            this.tabPage8.Text = "マイナンバー提出用";
            this.tabPage8.Controls.Add(this.comboBox5);
            this.tabPage8.Controls.Add(this.button16);
            this.tabPage8.Controls.Add(this.button14);
            this.tabPage8.Controls.Add(this.button15);
            this.tabPage8.Controls.Add(this.label2);
            this.tabPage8.Controls.Add(this.dataGridView10);

            //
            // tabControl1
            //
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Controls.Add(this.tabPage8);

            //
            // FormDebug
            //
            this.ClientSize = new System.Drawing.Size(1000, 620);
            this.Controls.Add(this.tabControl1);
            this.Name = "FormDebug";
            this.Text = "デバッグ画面";
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Holds tabPage1 to tabPage8, so the tab order on screen follows the Add calls in
        /// InitializeComponent.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.Button button10;
        private System.Windows.Forms.Button button11;
        private System.Windows.Forms.Button button12;
        private System.Windows.Forms.Button button13;
        private System.Windows.Forms.Button button14;
        private System.Windows.Forms.Button button15;
        private System.Windows.Forms.Button button16;
        /// <summary>
        /// Multiline, read-only and scrollable in both directions; it is the only output control on
        /// tabPage1.
        /// </summary>
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.ComboBox comboBox3;
        private System.Windows.Forms.ComboBox comboBox4;
        /// <summary>
        /// Its nine entries are in the same order as the nine TYOHYO_* array pairs declared at the
        /// top of the class.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox5;
        /// <summary>
        /// Its seventeen columns use the source column names as both name and header, with a table
        /// prefix for columns taken from the individual tables.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridView3;
        /// <summary>
        /// Has twenty-five columns: four from the base table by plain name, then HOUSYU1 columns
        /// with the table name as prefix.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridView4;
        /// <summary>
        /// Has a month column and three value columns with blank headers; the constructor adds its
        /// thirteen rows.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridView5;
        private System.Windows.Forms.DataGridView dataGridView6;
        /// <summary>
        /// The left-hand list of the summary tab; CellClick fires for any cell click, including the
        /// header row with row index -1.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridView7;
        /// <summary>
        /// Uses full-row, single selection; CellEnter also fires when the current cell moves by
        /// keyboard, not just by mouse.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridView8;
        /// <summary>
        /// It is added to panel8 before dataGridView8. WinForms docks the last-added control first,
        /// so the left grid takes its 480 pixels and this Fill grid takes the rest. Reversing the
        /// two Add calls would let this grid lie under the left one.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridView9;
        private System.Windows.Forms.DataGridView dataGridView10;
        /// <summary>
        /// panel7 and panel8 share the same bounds and anchors, so they overlap exactly; panel8
        /// starts hidden, which leaves panel7 and dataGridView6 on show.
        /// </summary>
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel8;
        /// <summary>
        /// Shows the save folder for the My Number CSV, next to button12 and button13.
        /// </summary>
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Plays the same role as label1 for the submission tab, next to button14 and button15.
        /// </summary>
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// InitializeComponent stacks the four summary label groups in steps of 22 pixels, with an
        /// extra 8 between groups. The first title sits at y 8, its six labels run from 30 to 140,
        /// and the second title sits at 170.
        /// </summary>
        private System.Windows.Forms.Label label_eTax1;
        private System.Windows.Forms.Label label_eTax2;
        private System.Windows.Forms.Label label_eTax3;
        private System.Windows.Forms.Label label_eTax4;
        private System.Windows.Forms.Label label_eTax5;
        private System.Windows.Forms.Label label_eTax6;
        private System.Windows.Forms.Label label_eLTAX1;
        private System.Windows.Forms.Label label_eLTAX2;
        private System.Windows.Forms.Label label_eLTAX3;
        private System.Windows.Forms.Label label_eTaxOld1;
        private System.Windows.Forms.Label label_eTaxOld2;
        private System.Windows.Forms.Label label_eTaxOld3;
        private System.Windows.Forms.Label label_eTaxOld4;
        private System.Windows.Forms.Label label_eTaxOld5;
        private System.Windows.Forms.Label label_eTaxOld6;
        private System.Windows.Forms.Label label_eLTAXOld1;
        private System.Windows.Forms.Label label_eLTAXOld2;
        private System.Windows.Forms.Label label_eLTAXOld3;
        /// <summary>
        /// A component rather than a control, so it is never added to a Controls collection.
        /// </summary>
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
    }
}
