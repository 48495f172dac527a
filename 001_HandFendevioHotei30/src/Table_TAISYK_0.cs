using System.Data;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Shared;

namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// 退職所得の源泉徴収票
    /// </summary>
    public class Table_TAISYK_0 : FormMDIBaseHotei
    {
        /// <summary>必要なデザイナ変数</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Table_TAISYK_0()
        {
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dataManager_">データマネージャ</param>
        public Table_TAISYK_0(DataManager dataManager_)
        {
            InitializeComponent();

            this.D = dataManager_;
        }

        #region 初期値

        /// <summary>
        /// 新規追加時の初期値
        /// </summary>
        public override void SetDefaultValue()
        {
            base.SetDefaultValue();
            DefaultValueSetProc(this.D);
        }

        /// <summary>
        /// 退職所得の最後の行（作成した行）に初期値を設定する
        /// 障害者区分（C25）は「該当しない」（ON）
        /// </summary>
        /// <param name="D">データマネージャ</param>
        public static void DefaultValueSetProc(DataManager D)
        {
            DataTable table = D.T.Tables["TAISYK1"];
            if (table.Rows.Count == 0) return;

            bool invokeEvent = D.InvokeEvent;
            D.InvokeEvent = false;
            try
            {
                DataRow[] rows = table.Select("", "VIEWIDX");
                rows[rows.Length - 1]["C25"] = (byte)Toggle.ON;
            }
            finally
            {
                D.InvokeEvent = invokeEvent;
            }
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
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Table_TAISYK_0
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.ClientSize = new System.Drawing.Size(1004, 561);
            this.Name = "Table_TAISYK_0";
            this.Text = "退職所得の源泉徴収票";
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
