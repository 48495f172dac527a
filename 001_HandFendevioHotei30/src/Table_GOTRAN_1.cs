using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// 支払毎入力（一人別入力）
    /// </summary>
    public class Table_GOTRAN_1 : FormMDIBase
    {
        /// <summary>必要なデザイナ変数</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dataManager_">データマネージャ</param>
        /// <param name="list_">受給者の一覧（[i, 0] 受給者No.、[i, 1] 氏名又は名称）</param>
        public Table_GOTRAN_1(DataManager dataManager_, string[,] list_)
        {
            InitializeComponent();

            this.D = dataManager_;
        }

        #region プロパティ

        /// <summary>メインフォーム</summary>
        private FormMain _mainForm = null;

        /// <summary>
        /// メインフォーム
        /// </summary>
        public FormMain MainForm
        {
            get { return _mainForm; }
            set { _mainForm = value; }
        }

        /// <summary>選択している受給者の位置</summary>
        private int _selectedIndex = 0;

        /// <summary>
        /// 選択している受給者の位置（受給者の一覧の行）
        /// </summary>
        public int SelectedIndex
        {
            get { return _selectedIndex; }
            set { _selectedIndex = value; }
        }

        #endregion

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Table_GOTRAN_1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.ClientSize = new System.Drawing.Size(800, 561);
            this.Name = "Table_GOTRAN_1";
            this.Text = "支払毎入力（一人別入力）";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
