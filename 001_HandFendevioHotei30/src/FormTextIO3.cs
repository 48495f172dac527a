using System;
using Hand.Fendevio.FendevioCommon2;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// テキストファイル読込ダイアログ（インポート形式を指定して社員・市町村・受給者・給与賞与を読み込む）
    /// </summary>
    public class FormTextIO3 : FormDialogBaseHotei
    {
        #region プロパティ

        /// <summary>
        /// 読込んだデータに再計算が必要か
        /// </summary>
        public bool IsCalc
        {
            get { return false; }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="inputType_">読込むデータの種類</param>
        /// <param name="dataManager_">データマネージャ</param>
        /// <param name="messageMan_">製品個別のメッセージ</param>
        /// <param name="formMain_">メイン画面</param>
        public FormTextIO3(TextImportManager.InputType inputType_, DataManager dataManager_, MessageManager messageMan_, FormMain formMain_)
        {
            InitializeComponent();

            this.MessageMan = messageMan_;
        }

        #endregion

        #region フォーム設定

        /// <summary>
        /// 表示前の設定
        /// </summary>
        protected override void BeforeLoadFormSetting()
        {
            base.BeforeLoadFormSetting();
            throw new NotImplementedException("Text import and export");
        }

        #endregion

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // titleLabel
            // 
            this.titleLabel.Text = "テキストファイル読込";
            // 
            // FormTextIO3
            // 
            this.Name = "FormTextIO3";
            this.Text = "テキストファイル読込";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
