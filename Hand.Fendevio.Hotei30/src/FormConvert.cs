/*
 * A dialog that only explains one of three conversions before the main screen takes over. The
 * constructor picks the title and explanation text by ConvertType, and InitializeComponent adds a
 * single label that fills the inherited ultraGroupBox1.
 */
namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// データ繰越・前年度データ読込・訂正データ作成のダイアログ
    /// 元データと作成先の指定と実行は、メイン画面の FormKurikoshiShowProc・FormHenkanShowProc が行います
    /// </summary>
    public class FormConvert : FormDialogBaseHotei
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="type_">変換の種類</param>
        public FormConvert(ConvertType type_)
        {
            // InitializeComponent must run first, because it creates labelSetumei, which the
            // switch writes to, and sets Name to "FormConvert", which the next line replaces.
            InitializeComponent();

            // ヘルプは変換の種類ごと（FormConvert0・FormConvert1・FormConvert3）
            this.Name = "FormConvert" + ((int)type_).ToString();

            switch (type_)
            {
                case ConvertType.変換:
                    this.titleLabel.Text = "前年度データ読込";
                    this.labelSetumei.Text = "前年度版（平成29年版）で作成したデータを読み込んで、今年度版のデータを作成します。\r\n\r\n"
                        + "ＯＫを押した後、前年度版のデータを選んでください。読み込んだデータは名前の無い新しいデータとして開きます。";
                    break;
                case ConvertType.訂正:
                    this.titleLabel.Text = "訂正データ作成";
                    this.labelSetumei.Text = "提出済みのデータから、訂正分（前回提出分を引き継いだ）のデータを作成します。\r\n\r\n"
                        + "ＯＫを押した後、提出済みのデータを選んでください。元のデータは変わりません。作成したデータは名前の無い新しいデータとして開きます。";
                    break;
                // Any ConvertType other than 変換 and 訂正 gets the carry-over title and text.
                default:
                    this.titleLabel.Text = "データ繰越";
                    this.labelSetumei.Text = "前年のデータから、社員情報などを引き継いで今年のデータを作成します。前年の金額はクリアします。\r\n\r\n"
                        + "ＯＫを押した後、前年のデータを選んでください。元のデータは変わりません。作成したデータは名前の無い新しいデータとして開きます。";
                    break;
            }
        }

        #endregion

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.labelSetumei = new System.Windows.Forms.Label();
            this.ultraGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelSetumei
            // 
            this.labelSetumei.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelSetumei.Name = "labelSetumei";
            this.labelSetumei.Padding = new System.Windows.Forms.Padding(12);
            this.labelSetumei.TabIndex = 0;
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.labelSetumei);
            // 
            // FormConvert
            // 
            this.ClientSize = new System.Drawing.Size(460, 250);
            this.Name = "FormConvert";
            this.ultraGroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>説明</summary>
        private System.Windows.Forms.Label labelSetumei;
    }
}
