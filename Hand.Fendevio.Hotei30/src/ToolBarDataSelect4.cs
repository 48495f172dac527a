/*
 * Builds a toolbar with a drop-down list of eighteen processing periods and two copy buttons. The
 * controls are public fields with no handlers attached, so the hosting screen reads the index and
 * wires the buttons.
 */
using System.Windows.Forms;

namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// 処理月選択用ツールバー（給与１～１３回目、賞与１～５回目の１８期間、前月コピー、源泉コピー）
    /// </summary>
    public class ToolBarDataSelect4 : UserControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ToolBarDataSelect4()
        {
            InitializeComponent();
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// The items are added before SelectedIndex is set to 0, because that index would be out of
        /// range on an empty list. Indexes 0–12 are pay runs 1–13 and 13–17 are bonus runs 1–5.
        /// </summary>
        private void InitializeComponent()
        {
            this.comboBoxSyoriTuki = new ComboBox();
            this.buttonZengetsuCopy = new Button();
            this.buttonGensenCopy = new Button();
            this.SuspendLayout();
            // 
            // comboBoxSyoriTuki
            // 
            this.comboBoxSyoriTuki.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxSyoriTuki.Items.AddRange(new object[] { "給与１回目", "給与２回目", "給与３回目", "給与４回目", "給与５回目", "給与６回目", "給与７回目", "給与８回目", "給与９回目", "給与１０回目", "給与１１回目", "給与１２回目", "給与１３回目", "賞与１回目", "賞与２回目", "賞与３回目", "賞与４回目", "賞与５回目" });
            this.comboBoxSyoriTuki.SelectedIndex = 0;
            this.comboBoxSyoriTuki.Location = new System.Drawing.Point(3, 17);
            this.comboBoxSyoriTuki.Name = "comboBoxSyoriTuki";
            this.comboBoxSyoriTuki.Size = new System.Drawing.Size(200, 20);
            this.comboBoxSyoriTuki.TabIndex = 0;
            // 
            // buttonZengetsuCopy
            // 
            this.buttonZengetsuCopy.Location = new System.Drawing.Point(207, 5);
            this.buttonZengetsuCopy.Name = "buttonZengetsuCopy";
            this.buttonZengetsuCopy.Size = new System.Drawing.Size(86, 46);
            this.buttonZengetsuCopy.TabIndex = 1;
            this.buttonZengetsuCopy.Text = "前月コピー";
            this.buttonZengetsuCopy.UseVisualStyleBackColor = true;
            // 
            // buttonGensenCopy
            // 
            this.buttonGensenCopy.Location = new System.Drawing.Point(297, 5);
            this.buttonGensenCopy.Name = "buttonGensenCopy";
            this.buttonGensenCopy.Size = new System.Drawing.Size(86, 46);
            this.buttonGensenCopy.TabIndex = 2;
            this.buttonGensenCopy.Text = "源泉コピー";
            this.buttonGensenCopy.UseVisualStyleBackColor = true;
            // 
            // ToolBarDataSelect4
            // 
            this.Controls.Add(this.comboBoxSyoriTuki);
            this.Controls.Add(this.buttonZengetsuCopy);
            this.Controls.Add(this.buttonGensenCopy);
            this.Name = "ToolBarDataSelect4";
            this.Size = new System.Drawing.Size(387, 57);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>処理月（0～17）</summary>
        public ComboBox comboBoxSyoriTuki;

        /// <summary>前月コピー</summary>
        public Button buttonZengetsuCopy;

        /// <summary>源泉コピー</summary>
        public Button buttonGensenCopy;
    }
}
