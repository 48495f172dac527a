using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// データ一覧ダイアログ
    /// </summary>
    public class FormDataList : FormDialogBaseHotei
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dataManager_">データマネージャ</param>
        /// <param name="mdi_">一覧を表示する画面</param>
        /// <param name="isNew_">一覧から新規作成できるか</param>
        public FormDataList(DataManager dataManager_, FormMDIBaseHotei mdi_, bool isNew_)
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
            this.titleLabel.Text = "データ一覧";
            // 
            // FormDataList
            // 
            this.Name = "FormDataList";
            this.Text = "データ一覧";
            this.ultraGroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
