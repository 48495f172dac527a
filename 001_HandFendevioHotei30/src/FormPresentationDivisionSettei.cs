using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// 提出区分設定ダイアログ
    /// </summary>
    public class FormPresentationDivisionSettei : FormDialogBaseHotei
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dataManager_">データマネージャ</param>
        /// <param name="settei_">提出区分設定</param>
        /// <param name="tableName_">対象テーブル名称</param>
        /// <param name="sortColumn_">ソートカラム</param>
        public FormPresentationDivisionSettei(DataManager dataManager_, TeisyutuKubunSettei settei_, string tableName_, string sortColumn_)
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
            this.titleLabel.Text = "提出区分設定";
            // 
            // FormPresentationDivisionSettei
            // 
            this.Name = "FormPresentationDivisionSettei";
            this.Text = "提出区分設定";
            this.ultraGroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
