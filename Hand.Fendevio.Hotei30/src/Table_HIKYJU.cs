/*
 * Shows HIKYJU1 rows in a grid and fills the detail row list with the rows whose key matches the
 * selected index. The constructor that takes a DataManager wires the grid, the submission-list
 * columns and the toolbar. Redraws repaint the grid first, then the detail list.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Controls;

namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// 非居住者等に支払われる給与、報酬、年金及び賞金の支払調書
    /// </summary>
    /// <remarks>
    /// HIKYJU1 の1行が支払調書1枚。
    /// 新規分（KKIHON_T_1_1_7 が 0）の画面。
    /// </remarks>
    public partial class Table_HIKYJU : FormMDIBaseHotei, IHoteiGamen1
    {
        /// <summary>
        /// データ操作用ツールバー
        /// </summary>
        public ToolBarDataSelect1 ToolBarDataSelect
        {
            get { return this.toolBarDataSelect11; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Table_HIKYJU()
        {
            // Only builds the controls: D, the grid and the toolbar are left unset.
            this.InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dataManager_">データマネージャ</param>
        public Table_HIKYJU(DataManager dataManager_)
        {
            this.InitializeComponent();

            this.D = dataManager_;
            this.InitializeHoteiGrid("HIKYJU1", "VIEWIDX", true, MDIType.Normal);
            // 提出区分設定で一覧にする列（提出区分・受給者No.・氏名・支払金額）
            this.TeisyutuSettei = new TeisyutuKubunSettei { TeisyutuKubun = "C16", JyukyusyaNo = "C11", Simei = "C15", Kingaku = "C84" };

            this.toolBarDataSelect11.Initialize(this);
            this.toolBarDataSelect11.buttonAcceptance.Visible = false;
        }

        /// <summary>
        /// 再描画
        /// </summary>
        public override void DBReDraw()
        {
            this.GridRedraw(false);
            this.SelectDataReDraw();
        }

        /// <summary>
        /// 選択データ再描画
        /// </summary>
        public override void SelectDataReDraw()
        {
            // The filter is built by joining strings, so with key column VIEWIDX and Index 3 it
            // reads "VIEWIDX = 3", sorted by SortColumn. If nothing matches, the array is empty.
            DataRow[] rows = this.D.T.Tables[this.TableName].Select(this.Column1.ColumnName + " = " + this.Index, this.SortColumn);
            this.rowList1.meisai.DataRows = rows;
        }

        /// <summary>
        /// 列幅設定（受給者No.と氏名）
        /// </summary>
        protected override void SettingColumn()
        {
            // The base runs first so that the column changes below are not overwritten.
            base.SettingColumn();

            this.Column1.IsVisible = false;
            // C11 and C15 are the same columns used for JyukyusyaNo and Simei in TeisyutuSettei.
            this.Column2.ColumnName = "C11";
            this.Column3.ColumnName = "C15";
            this.Column3.Width = HoteiUtility.JYUKYUSYA_SIMEI_SIZE;
        }

        /// <summary>
        /// 削除
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // The empty catch swallows any failure from the delete, so EndButtonClick below is
            // always reached.
            try
            {
                HoteiUtility.StartButtonClick(sender as Button);
                this.ToolBarExecuteDelete(sender, e);
            }
            catch
            {
            }
            HoteiUtility.EndButtonClick(sender as Button);
        }
    }
}
