/*
 * Provides an empty 400×57 toolbar with no buttons or handlers; the constructor only sets its name
 * and size.
 */
using System.Windows.Forms;

namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// データ操作用ツールバー（画面インターフェース IHoteiGamen4 用）
    /// </summary>
    public class ToolBarDataSelect2 : UserControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ToolBarDataSelect2()
        {
            InitializeComponent();
        }

        #region コンポーネント デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ToolBarDataSelect2
            // 
            this.Name = "ToolBarDataSelect2";
            this.Size = new System.Drawing.Size(400, 57);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
