using System;
using System.Windows.Forms;

namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// データ操作用ツールバー（単票の移動、新規、データ一覧、申請承認、提出区分）
    /// </summary>
    public class ToolBarDataSelect1 : UserControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ToolBarDataSelect1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ボタンを画面の処理につなぐ
        /// </summary>
        /// <param name="mdi_">ツールバーを置く画面</param>
        public void Initialize(FormMDIBaseHotei mdi_)
        {
            // Each call adds another set of handlers, so Initialize is meant to run once per host
            // form.
            this.buttonFirst.Click += new EventHandler(mdi_.ToolBarExecuteFirst);
            this.buttonPrev.Click += new EventHandler(mdi_.ToolBarExecutePrev);
            this.buttonNext.Click += new EventHandler(mdi_.ToolBarExecuteNext);
            this.buttonLast.Click += new EventHandler(mdi_.ToolBarExecuteLast);
            this.buttonNew.Click += new EventHandler(mdi_.ToolBarExecuteNew);
            this.buttonList.Click += new EventHandler(mdi_.ToolBarExecuteList);
            this.buttonAcceptance.Click += new EventHandler(mdi_.ToolBarExecuteAcceptance);
            this.buttonTeisyutu.Click += new EventHandler(mdi_.ToolBarExecuteTeisyutuKubun);

            // ボタンの表題にあるショートカットは、画面のどこにフォーカスがあっても押せる
            mdi_.KeyPreview = true;
            // The handler is attached to the form rather than the toolbar, which works only
            // because KeyPreview was set just above.
            mdi_.KeyDown += new KeyEventHandler(mdi_KeyDown);
        }

        /// <summary>
        /// ショートカット（Ctrl+英字）で、表示して使えるボタンを押します
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mdi_KeyDown(object sender, KeyEventArgs e)
        {
            Button button = null;
            // KeyData includes every modifier, so Ctrl+Shift+B matches no case and is left alone.
            switch (e.KeyData)
            {
                case Keys.Control | Keys.B:
                    button = this.buttonList;
                    break;
                case Keys.Control | Keys.I:
                    button = this.buttonAcceptance;
                    break;
                case Keys.Control | Keys.E:
                    button = this.buttonTeisyutu;
                    break;
            }
            // For a hidden or disabled button, the key passes on to the focused control unchanged.
            if (button == null || !button.Visible || !button.Enabled) return;
            // Marking the key handled and suppressed keeps the focused control from also receiving
            // it.
            e.Handled = e.SuppressKeyPress = true;
            // PerformClick raises Click, so the shortcut runs the same form handler as a mouse
            // click.
            button.PerformClick();
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// The buttons are 86×46 and spaced 90 pixels apart from x=3, which fills the 723-pixel
        /// width.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonFirst = new Button();
            this.buttonPrev = new Button();
            this.buttonNext = new Button();
            this.buttonLast = new Button();
            this.buttonNew = new Button();
            this.buttonList = new Button();
            this.buttonAcceptance = new Button();
            this.buttonTeisyutu = new Button();
            this.SuspendLayout();
            // 
            // buttonFirst
            // 
            this.buttonFirst.Location = new System.Drawing.Point(3, 5);
            this.buttonFirst.Name = "buttonFirst";
            this.buttonFirst.Size = new System.Drawing.Size(86, 46);
            this.buttonFirst.TabIndex = 0;
            this.buttonFirst.Text = "先頭";
            this.buttonFirst.UseVisualStyleBackColor = true;
            // 
            // buttonPrev
            // 
            this.buttonPrev.Location = new System.Drawing.Point(93, 5);
            this.buttonPrev.Name = "buttonPrev";
            this.buttonPrev.Size = new System.Drawing.Size(86, 46);
            this.buttonPrev.TabIndex = 1;
            this.buttonPrev.Text = "前へ";
            this.buttonPrev.UseVisualStyleBackColor = true;
            // 
            // buttonNext
            // 
            this.buttonNext.Location = new System.Drawing.Point(183, 5);
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.Size = new System.Drawing.Size(86, 46);
            this.buttonNext.TabIndex = 2;
            this.buttonNext.Text = "次へ";
            this.buttonNext.UseVisualStyleBackColor = true;
            // 
            // buttonLast
            // 
            this.buttonLast.Location = new System.Drawing.Point(273, 5);
            this.buttonLast.Name = "buttonLast";
            this.buttonLast.Size = new System.Drawing.Size(86, 46);
            this.buttonLast.TabIndex = 3;
            this.buttonLast.Text = "最後";
            this.buttonLast.UseVisualStyleBackColor = true;
            // 
            // buttonNew
            // 
            this.buttonNew.Location = new System.Drawing.Point(363, 5);
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.Size = new System.Drawing.Size(86, 46);
            this.buttonNew.TabIndex = 4;
            this.buttonNew.Text = "新規";
            this.buttonNew.UseVisualStyleBackColor = true;
            // 
            // buttonList
            // 
            this.buttonList.Location = new System.Drawing.Point(453, 5);
            this.buttonList.Name = "buttonList";
            this.buttonList.Size = new System.Drawing.Size(86, 46);
            this.buttonList.TabIndex = 5;
            this.buttonList.Text = "データ一覧" + Environment.NewLine + "(Ctrl+B)";
            this.buttonList.UseVisualStyleBackColor = true;
            // 
            // buttonAcceptance
            // 
            this.buttonAcceptance.Location = new System.Drawing.Point(543, 5);
            this.buttonAcceptance.Name = "buttonAcceptance";
            this.buttonAcceptance.Size = new System.Drawing.Size(86, 46);
            this.buttonAcceptance.TabIndex = 6;
            this.buttonAcceptance.Text = "申請承認" + Environment.NewLine + "(Ctrl+I)";
            this.buttonAcceptance.UseVisualStyleBackColor = true;
            // 
            // buttonTeisyutu
            // 
            this.buttonTeisyutu.Location = new System.Drawing.Point(633, 5);
            this.buttonTeisyutu.Name = "buttonTeisyutu";
            this.buttonTeisyutu.Size = new System.Drawing.Size(86, 46);
            this.buttonTeisyutu.TabIndex = 7;
            this.buttonTeisyutu.Text = "提出区分" + Environment.NewLine + "(Ctrl+E)";
            this.buttonTeisyutu.UseVisualStyleBackColor = true;
            // 
            // ToolBarDataSelect1
            // 
            this.Controls.Add(this.buttonFirst);
            this.Controls.Add(this.buttonPrev);
            this.Controls.Add(this.buttonNext);
            this.Controls.Add(this.buttonLast);
            this.Controls.Add(this.buttonNew);
            this.Controls.Add(this.buttonList);
            this.Controls.Add(this.buttonAcceptance);
            this.Controls.Add(this.buttonTeisyutu);
            this.Name = "ToolBarDataSelect1";
            this.Size = new System.Drawing.Size(723, 57);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>先頭の単票へ</summary>
        public Button buttonFirst;

        /// <summary>前の単票へ</summary>
        public Button buttonPrev;

        /// <summary>次の単票へ</summary>
        public Button buttonNext;

        /// <summary>最後の単票へ</summary>
        public Button buttonLast;

        /// <summary>単票の新規作成</summary>
        public Button buttonNew;

        /// <summary>データ一覧</summary>
        public Button buttonList;

        /// <summary>申請承認</summary>
        public Button buttonAcceptance;

        /// <summary>提出区分設定</summary>
        public Button buttonTeisyutu;
    }
}
