using System;

namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// 並べ替えダイアログ（社員・受給者(報酬料金等)・受給者(不動産)の表示順）
    /// </summary>
    public class FormSort1 : FormDialogBaseHotei
    {
        #region 並べ替えの対象

        /// <summary>
        /// 並べ替えの対象
        /// </summary>
        public enum SortID
        {
            /// <summary>社員情報</summary>
            SYAIN,
            /// <summary>受給者(報酬料金等)情報</summary>
            JUKYU,
            /// <summary>受給者(不動産)情報</summary>
            FUDOU
        }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mdi_">並べ替える画面</param>
        /// <param name="sortID_">並べ替えの対象</param>
        public FormSort1(FormMDIBaseHotei mdi_, SortID sortID_)
        {
            InitializeComponent();
        }

        /// <summary>
        /// 表示前の設定
        /// </summary>
        protected override void BeforeLoadFormSetting()
        {
            base.BeforeLoadFormSetting();
            throw new NotImplementedException("Data-entry screens and their controls");
        }

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.ultraGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // titleLabel
            // 
            this.titleLabel.Text = "並べ替え";
            // 
            // FormSort1
            // 
            this.Name = "FormSort1";
            this.Text = "並べ替え";
            this.ultraGroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
