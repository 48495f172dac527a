/*
 * Monthly summary form. The designer lays out the toolbar and row list, and choosing a processing
 * month in the toolbar combo box moves the cursor to that month's field.
 */
using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// 月別集計
    /// </summary>
    public partial class Table_TMESAI : FormMDIBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Table_TMESAI()
        {
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dataManager_">データマネージャ</param>
        public Table_TMESAI(DataManager dataManager_)
        {
            InitializeComponent();

            this.D = dataManager_;

            // 前月コピー・源泉コピーは給与・賞与入力の処理なので、集計では使わない
            this.toolBarDataSelect41.buttonZengetsuCopy.Visible = false;
            this.toolBarDataSelect41.buttonGensenCopy.Visible = false;
            // Subscribed only after InitializeComponent, because the toolbar and its combo box are
            // created there.
            this.toolBarDataSelect41.comboBoxSyoriTuki.SelectedIndexChanged += new EventHandler(comboBoxSyoriTuki_SelectedIndexChanged);
        }

        /// <summary>
        /// 処理月を選ぶと、その処理月の行に移動する（印刷プレビューはこの処理月を印刷する）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxSyoriTuki_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The field name is built from the 1-based month position, e.g. index 0 gives
            // "TMESAI_T_1_1_1" and index 2 gives "TMESAI_T_1_3_1".
            this.MoveFieldNo("TMESAI_T_1_" + (this.toolBarDataSelect41.comboBoxSyoriTuki.SelectedIndex + 1).ToString() + "_1");
        }
    }
}
