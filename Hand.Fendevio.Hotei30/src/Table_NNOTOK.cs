/*
 * Shows the half-yearly withholding tax sheet under the special payment-date rule. The
 * data-manager constructor binds the grid to NNOTOK1 in half-year mode and hides unused toolbar
 * buttons. Redrawing refreshes the grid first, then reloads the detail list with rows matching the
 * current index.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Controls;

namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// 所得税徴収高計算書(納期特例分)
    /// </summary>
    /// <remarks>
    /// NNOTOK1 の2行が1月～6月分と7月～12月分。税額などは CalculateNNOTOK が集計する。
    /// </remarks>
    public partial class Table_NNOTOK : FormMDIBaseHotei, IHoteiGamen1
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
        public Table_NNOTOK()
        {
            // Builds only the controls and binds no data manager or table.
            this.InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dataManager_">データマネージャ</param>
        public Table_NNOTOK(DataManager dataManager_)
        {
            this.InitializeComponent();

            this.D = dataManager_;
            // Binds the grid to NNOTOK1 in half-year mode; SelectDataReDraw filters this grid's
            // table.
            this.InitializeHoteiGrid("NNOTOK1", "VIEWIDX", false, MDIType.HalfYear);

            this.toolBarDataSelect11.Initialize(this);
            // Buttons are hidden only after Initialize has bound the toolbar to this form.
            this.toolBarDataSelect11.buttonNew.Visible = false;
            this.toolBarDataSelect11.buttonList.Visible = false;
            this.toolBarDataSelect11.buttonTeisyutu.Visible = false;
            this.toolBarDataSelect11.buttonAcceptance.Visible = false;
        }

        /// <summary>
        /// 再描画
        /// </summary>
        public override void DBReDraw()
        {
            // The grid is refreshed before the detail rows are reselected.
            this.GridRedraw(false);
            this.SelectDataReDraw();
        }

        /// <summary>
        /// 選択データ再描画
        /// </summary>
        public override void SelectDataReDraw()
        {
            // Index is joined into the filter text, so Index 1 gives "<column> = 1". Matches are
            // sorted by SortColumn, and none found gives an empty array.
            DataRow[] rows = this.D.T.Tables[this.TableName].Select(this.Column1.ColumnName + " = " + this.Index, this.SortColumn);
            // The detail list now shows exactly these rows.
            this.rowList1.meisai.DataRows = rows;
        }
    }
}
