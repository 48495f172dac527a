using System;
using System.Data;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// 支払毎入力
    /// </summary>
    public class Table_GOTRAN_0 : FormMDIBaseHotei
    {
        /// <summary>必要なデザイナ変数</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Table_GOTRAN_0()
        {
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dataManager_">データマネージャ</param>
        public Table_GOTRAN_0(DataManager dataManager_)
        {
            InitializeComponent();

            this.D = dataManager_;
        }

        #region 空行

        /// <summary>
        /// 支払毎の行が空か（入力項目がすべて初期値）
        /// C306 は区分から計算で決まり、C312 は計算項目なので見ない
        /// </summary>
        /// <param name="row_">GOTRAN1 の行</param>
        /// <param name="D">データマネージャ</param>
        /// <param name="isJukyusya_">true：受給者（C303）も見る／false：受給者ごとの行なので見ない</param>
        /// <returns>空のとき true</returns>
        public static bool IsGOTRANEmptyRow(DataRow row_, DataManager D, bool isJukyusya_)
        {
            return Convert.ToInt32(row_["C301"]) == 0
                && Convert.ToInt32(row_["C302"]) == 0
                && (!isJukyusya_ || row_["C303"].ToString() == "")
                && row_["C304"].ToString() == ""
                && row_["C305"].ToString() == ""
                && row_["C307"].ToString() == ""
                && row_["C308"].ToString() == ""
                && Convert.ToDecimal(row_["C309"]) == 0
                && Convert.ToDecimal(row_["C310"]) == 0
                && row_["C311"].ToString() == "";
        }

        /// <summary>
        /// 支払毎入力の空行を削除する
        /// </summary>
        /// <param name="isJukyusya_">true：受給者（C303）も空の行だけ／false：受給者を問わない</param>
        /// <param name="D">データマネージャ</param>
        public static void AdjustDelRows(bool isJukyusya_, DataManager D)
        {
            if (D.IsReadOnly) return;

            bool invokeEvent = D.InvokeEvent;
            D.InvokeEvent = false;
            try
            {
                foreach (DataRow row in D.T.Tables["GOTRAN1"].Select("", "VIEWIDX"))
                {
                    if (IsGOTRANEmptyRow(row, D, isJukyusya_))
                    {
                        D.DBRowEdit(row, DBEditType.Delete);
                    }
                }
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
            // Table_GOTRAN_0
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.ClientSize = new System.Drawing.Size(1004, 561);
            this.Name = "Table_GOTRAN_0";
            this.Text = "支払毎入力";
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
