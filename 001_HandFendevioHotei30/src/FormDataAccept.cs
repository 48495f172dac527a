using System;
using System.Data;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// 申請承認ダイアログ（申込者の申請を受け入れる）
    /// </summary>
    public class FormDataAccept : FormDialogBaseHotei
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dataManager_">データマネージャ</param>
        /// <param name="row_">受け入れる行</param>
        public FormDataAccept(DataManager dataManager_, DataRow row_)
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
            this.titleLabel.Text = "申請承認";
            // 
            // FormDataAccept
            // 
            this.Name = "FormDataAccept";
            this.Text = "申請承認";
            this.ultraGroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
