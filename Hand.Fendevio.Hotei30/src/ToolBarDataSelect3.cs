/*
 * Provides an employee toolbar with a combo box and four buttons. Initialize wires search, list
 * and submission-category clicks to the host form and turns on KeyPreview, so Ctrl+B and Ctrl+E
 * anywhere on the form click the list or submission button when it is visible and enabled.
 */
using System;
using System.Windows.Forms;

namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// データ操作用ツールバー（社員の選択、社員情報、社員検索、データ一覧、提出区分）
    /// </summary>
    public class ToolBarDataSelect3 : UserControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ToolBarDataSelect3()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ボタンを画面の処理につなぐ
        /// </summary>
        /// <param name="mdi_">ツールバーを置く画面</param>
        public void Initialize(FormMDIBaseHotei mdi_)
        {
            // buttonSyain and comboBoxKobetu get no handlers here; they are public fields the host
            // form wires itself.
            this.buttonSerch.Click += new EventHandler(mdi_.ToolBarExecuteEmployeeSerch);
            this.buttonList.Click += new EventHandler(mdi_.ToolBarExecuteList);
            this.buttonTeisyutu.Click += new EventHandler(mdi_.ToolBarExecuteTeisyutuKubun);

            // ボタンの表題にあるショートカットは、画面のどこにフォーカスがあっても押せる
            mdi_.KeyPreview = true;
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
            // Only Ctrl+B and Ctrl+E are matched. Any other key, including ones with extra
            // modifiers, is ignored.
            switch (e.KeyData)
            {
                case Keys.Control | Keys.B:
                    button = this.buttonList;
                    break;
                case Keys.Control | Keys.E:
                    button = this.buttonTeisyutu;
                    break;
            }
            // A hidden or disabled button lets the key pass on to the focused control.
            if (button == null || !button.Visible || !button.Enabled) return;
            e.Handled = e.SuppressKeyPress = true;
            button.PerformClick();
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// The combo box takes the first 200 pixels. The four 86-pixel buttons follow at 90-pixel
        /// steps from x=207, ending inside the 567-pixel width.
        /// </summary>
        private void InitializeComponent()
        {
            this.comboBoxKobetu = new ComboBox();
            this.buttonSyain = new Button();
            this.buttonSerch = new Button();
            this.buttonList = new Button();
            this.buttonTeisyutu = new Button();
            this.SuspendLayout();
            // 
            // comboBoxKobetu
            // 
            this.comboBoxKobetu.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxKobetu.Location = new System.Drawing.Point(3, 17);
            this.comboBoxKobetu.Name = "comboBoxKobetu";
            this.comboBoxKobetu.Size = new System.Drawing.Size(200, 20);
            this.comboBoxKobetu.TabIndex = 0;
            // 
            // buttonSyain
            // 
            this.buttonSyain.Location = new System.Drawing.Point(207, 5);
            this.buttonSyain.Name = "buttonSyain";
            this.buttonSyain.Size = new System.Drawing.Size(86, 46);
            this.buttonSyain.TabIndex = 1;
            this.buttonSyain.Text = "社員情報";
            this.buttonSyain.UseVisualStyleBackColor = true;
            // 
            // buttonSerch
            // 
            this.buttonSerch.Location = new System.Drawing.Point(297, 5);
            this.buttonSerch.Name = "buttonSerch";
            this.buttonSerch.Size = new System.Drawing.Size(86, 46);
            this.buttonSerch.TabIndex = 2;
            this.buttonSerch.Text = "社員検索";
            this.buttonSerch.UseVisualStyleBackColor = true;
            // 
            // buttonList
            // 
            this.buttonList.Location = new System.Drawing.Point(387, 5);
            this.buttonList.Name = "buttonList";
            this.buttonList.Size = new System.Drawing.Size(86, 46);
            this.buttonList.TabIndex = 3;
            this.buttonList.Text = "データ一覧" + Environment.NewLine + "(Ctrl+B)";
            this.buttonList.UseVisualStyleBackColor = true;
            // 
            // buttonTeisyutu
            // 
            this.buttonTeisyutu.Location = new System.Drawing.Point(477, 5);
            this.buttonTeisyutu.Name = "buttonTeisyutu";
            this.buttonTeisyutu.Size = new System.Drawing.Size(86, 46);
            this.buttonTeisyutu.TabIndex = 4;
            this.buttonTeisyutu.Text = "提出区分" + Environment.NewLine + "(Ctrl+E)";
            this.buttonTeisyutu.UseVisualStyleBackColor = true;
            // 
            // ToolBarDataSelect3
            // 
            this.Controls.Add(this.comboBoxKobetu);
            this.Controls.Add(this.buttonSyain);
            this.Controls.Add(this.buttonSerch);
            this.Controls.Add(this.buttonList);
            this.Controls.Add(this.buttonTeisyutu);
            this.Name = "ToolBarDataSelect3";
            this.Size = new System.Drawing.Size(567, 57);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>社員の選択</summary>
        public ComboBox comboBoxKobetu;

        /// <summary>社員情報へ</summary>
        public Button buttonSyain;

        /// <summary>社員検索</summary>
        public Button buttonSerch;

        /// <summary>データ一覧</summary>
        public Button buttonList;

        /// <summary>提出区分設定</summary>
        public Button buttonTeisyutu;
    }
}
