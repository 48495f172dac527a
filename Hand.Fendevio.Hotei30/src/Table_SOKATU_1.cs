/*
 * Shows the per-municipality rows of the KSITYO1 table in a row list, with a data toolbar that
 * offers no new, list or import buttons. The toolbar's submission-category button is relabelled to
 * open the municipality information form. D is assigned only by the constructor that takes a
 * DataManager, and DBReDraw refreshes the grid and then SelectDataReDraw reads rows from D's
 * tables. SettingColumn narrows the visible columns to the municipality name.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// 給与支払報告書(総括表)（電子申告を利用しない場合）
    /// </summary>
    public partial class Table_SOKATU_1 : FormMDIBaseHotei, IHoteiGamen1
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
        public Table_SOKATU_1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dataManager_">データマネージャ</param>
        public Table_SOKATU_1(DataManager dataManager_)
        {
            InitializeComponent();

            // Only this constructor assigns D, and the redraw methods read D's tables, so they
            // rely on a form built through this constructor.
            this.D = dataManager_;

            this.InitializeHoteiGrid("KSITYO1", "VIEWIDX", true, MDIType.Normal);

            // 総括表は市町村ごと：行の追加・一覧・受入は市町村情報で行う
            this.toolBarDataSelect11.Initialize(this);
            this.toolBarDataSelect11.buttonNew.Visible = false;
            this.toolBarDataSelect11.buttonList.Visible = false;
            this.toolBarDataSelect11.buttonAcceptance.Visible = false;
            this.toolBarDataSelect11.buttonTeisyutu.Text = "市町村情報" + Environment.NewLine + "(Ctrl+E)";
            // Gives the relabelled button buttonLast's width and height, so its two-line caption
            // sits in a button of the same size as its neighbour.
            this.toolBarDataSelect11.buttonTeisyutu.Size = new Size(
                this.toolBarDataSelect11.buttonLast.Size.Width, this.toolBarDataSelect11.buttonLast.Size.Height);
        }

        /// <summary>
        /// 再表示
        /// </summary>
        public override void DBReDraw()
        {
            // The grid is refreshed before the row list, so both reflect the current table.
            this.GridRedraw(false);
            this.SelectDataReDraw();
        }

        /// <summary>
        /// 選択データを再表示
        /// </summary>
        public override void SelectDataReDraw()
        {
            // Keeps only the rows whose Column1 value equals Index, ordered by SortColumn. With
            // Index 3 the filter reads "<Column1 name> = 3".
            this.rowList1.meisai.DataRows = this.D.T.Tables[this.TableName].Select(this.Column1.ColumnName + " = " + this.Index, this.SortColumn);
        }

        /// <summary>
        /// 列の設定（市町村名）
        /// </summary>
        protected override void SettingColumn()
        {
            base.SettingColumn();

            // Column1 is hidden but still keys the row filter. Column3 is hidden as well, so of
            // these three only Column2 shows, bound to C11 at the municipality-name width.
            this.Column1.IsVisible = false;
            this.Column2.ColumnName = "C11";
            this.Column2.Width = HoteiUtility.SITYOUSON_SIMEI_SIZE;
            this.Column2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.Column3.IsVisible = false;
        }

        /// <summary>
        /// 市町村情報の画面を開く
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void ToolBarExecuteTeisyutuKubun(object sender, EventArgs e)
        {
            // An open cell editor is first told to leave its cell, so its input is dealt with
            // before the municipality form is shown.
            if (this.Row.Editor != null)
            {
                (this.Row.Editor as Lambda.Controls.IInputCompo).LeaveCell();
            }
            (this.MdiParent as FormMain).MDIFormShow("KSITYO", "KIHON", "市町村情報");
        }
    }
}
