using System;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// 印字設定（PRINT_T_0_… の項目）の編集コントロール
    /// 印刷設定画面と各印刷ダイアログに置かれます
    /// </summary>
    public class InjiControl : UserControl
    {
        /// <summary>印字設定のページ２</summary>
        public InjiSettei2 injiSettei21;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public InjiControl()
        {
            InitializeComponent();
        }

        #region 設定の読込・保存

        /// <summary>
        /// 印字設定を画面に読み込む
        /// </summary>
        /// <param name="D">データマネージャ</param>
        public void SetteiLoad(DataManager D)
        {
            throw new NotImplementedException("Printing: layouts, print dialogs and print jobs");
        }

        /// <summary>
        /// 画面の印字設定を保存する
        /// </summary>
        /// <param name="D">データマネージャ</param>
        public void SetteiSave(DataManager D)
        {
            throw new NotImplementedException("Printing: layouts, print dialogs and print jobs");
        }

        #endregion

        #region タブ切替

        /// <summary>
        /// 既定のタブを表示する
        /// </summary>
        public void DefaultTab()
        {
            throw new NotImplementedException("Printing: layouts, print dialogs and print jobs");
        }

        /// <summary>
        /// タブを切り替える
        /// </summary>
        public void ChangeTab(bool flag_)
        {
            throw new NotImplementedException("Printing: layouts, print dialogs and print jobs");
        }

        /// <summary>
        /// タブを切り替える（２）
        /// </summary>
        public void ChangeTab2(bool flag_)
        {
            throw new NotImplementedException("Printing: layouts, print dialogs and print jobs");
        }

        /// <summary>
        /// マイナンバーのタブを表示する
        /// </summary>
        public void ChangeTabMynumber()
        {
            throw new NotImplementedException("Printing: layouts, print dialogs and print jobs");
        }

        #endregion

        #region コンポーネント デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.injiSettei21 = new InjiSettei2();
            this.SuspendLayout();
            // 
            // injiSettei21
            // 
            this.injiSettei21.Dock = DockStyle.Fill;
            this.injiSettei21.Location = new System.Drawing.Point(0, 0);
            this.injiSettei21.Name = "injiSettei21";
            this.injiSettei21.Size = new System.Drawing.Size(515, 557);
            this.injiSettei21.TabIndex = 0;
            // 
            // InjiControl
            // 
            this.Controls.Add(this.injiSettei21);
            this.Name = "InjiControl";
            this.Size = new System.Drawing.Size(515, 557);
            this.ResumeLayout(false);
        }

        #endregion
    }

    /// <summary>
    /// 印字設定のページ２
    /// </summary>
    public class InjiSettei2 : UserControl
    {
        /// <summary>内訳（SOKATU_C）を印刷する（PRINT_T_0_UTIWAKE が 0）</summary>
        public RadioButton radioButton9;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public InjiSettei2()
        {
            InitializeComponent();
        }

        #region コンポーネント デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.radioButton9 = new RadioButton();
            this.SuspendLayout();
            // 
            // radioButton9
            // 
            this.radioButton9.AutoSize = true;
            this.radioButton9.Location = new System.Drawing.Point(16, 16);
            this.radioButton9.Name = "radioButton9";
            this.radioButton9.TabIndex = 0;
            this.radioButton9.Visible = false;
            // 
            // InjiSettei2
            // 
            this.Controls.Add(this.radioButton9);
            this.Name = "InjiSettei2";
            this.Size = new System.Drawing.Size(515, 557);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
