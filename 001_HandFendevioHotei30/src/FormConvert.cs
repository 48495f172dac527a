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
            InitializeComponent();

            // ヘルプは変換の種類ごと（FormConvert0・FormConvert1・FormConvert3）
            this.Name = "FormConvert" + ((int)type_).ToString();
        }

        #endregion

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FormConvert
            // 
            this.Name = "FormConvert";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
