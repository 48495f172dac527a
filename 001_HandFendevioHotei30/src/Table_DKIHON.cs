using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// 電子申告基本情報
    /// </summary>
    public class Table_DKIHON : FormMDIBase
    {
        /// <summary>必要なデザイナ変数</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Table_DKIHON()
        {
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dataManager_">データマネージャ</param>
        public Table_DKIHON(DataManager dataManager_)
        {
            InitializeComponent();

            this.D = dataManager_;
        }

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
            // Table_DKIHON
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.ClientSize = new System.Drawing.Size(800, 561);
            this.Name = "Table_DKIHON";
            this.Text = "電子申告基本情報";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
