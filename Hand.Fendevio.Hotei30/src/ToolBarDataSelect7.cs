/*
 * Creates an empty 400×57 toolbar control with no child controls. InitializeComponent only sets
 * its name and size.
 */
using System.Windows.Forms;

namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// データ操作用ツールバー（画面インターフェース IHoteiGamen3 用）
    /// </summary>
    public class ToolBarDataSelect7 : UserControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ToolBarDataSelect7()
        {
            InitializeComponent();
        }

        #region コンポーネント デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ToolBarDataSelect7
            // 
            this.Name = "ToolBarDataSelect7";
            this.Size = new System.Drawing.Size(400, 57);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
