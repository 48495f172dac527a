/*
 * Shows one recipient's payment rows at a time and keeps a blank row at the end for new input. The
 * combo box lists the names from the recipient array, and choosing one filters GOTRAN1 to rows
 * whose C1 is that recipient's number, sorted by VIEWIDX. DBReDraw adds the trailing blank row
 * when needed, with events switched off, and writes the recipient's number and name into it. When
 * input starts on that blank row, FormMDIBase_BeforeCalculate copies the recipient's KJUKYU1
 * details into it. FormMDIBase_CalculatedCell redraws afterwards, so a new blank row appears once
 * the old one is filled.
 */
using System;
using System.Data;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// 支払毎入力（一人別入力）
    /// </summary>
    public partial class Table_GOTRAN_1 : FormMDIBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dataManager_">データマネージャ</param>
        /// <param name="list_">受給者の一覧（[i, 0] 受給者No.、[i, 1] 氏名又は名称）</param>
        public Table_GOTRAN_1(DataManager dataManager_, string[,] list_)
        {
            InitializeComponent();

            this.D = dataManager_;
            this._list = list_;
            // Names are added in array order, so a combo index is also a row index into _list;
            // SelectedIndex and DBReDraw rely on this.
            for (int i = 0; i < list_.GetLength(0); i++)
            {
                this.comboBoxJukyusya.Items.Add(list_[i, 1]);
            }
        }

        /// <summary>受給者の一覧（[i, 0] 受給者No.、[i, 1] 氏名又は名称）</summary>
        private string[,] _list;

        #region プロパティ

        /// <summary>メインフォーム</summary>
        private FormMain _mainForm = null;

        /// <summary>
        /// メインフォーム
        /// </summary>
        public FormMain MainForm
        {
            get { return _mainForm; }
            set { _mainForm = value; }
        }

        /// <summary>選択している受給者の位置</summary>
        private int _selectedIndex = 0;

        /// <summary>
        /// 選択している受給者の位置（受給者の一覧の行）
        /// </summary>
        public int SelectedIndex
        {
            get { return _selectedIndex; }
            set { _selectedIndex = value; }
        }

        #endregion

        #region 表示

        /// <summary>
        /// 表示の初めに、選んでいた受給者を表示する
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            // An index outside the list, such as -1 or any value when the list is empty, leaves
            // the combo box with nothing selected.
            if (this._selectedIndex >= 0 && this._selectedIndex < this.comboBoxJukyusya.Items.Count)
            {
                this.comboBoxJukyusya.SelectedIndex = this._selectedIndex;
            }
            base.OnLoad(e);
        }

        /// <summary>
        /// 受給者を選び直すと、その受給者の支払毎の行を表示する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxJukyusya_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The open cell editor is closed first so its pending value goes to the previous
            // recipient's row before the rows are replaced.
            if (this.Row.Editor != null)
            {
                (this.Row.Editor as Lambda.Controls.IInputCompo).LeaveCell();
            }
            this._selectedIndex = this.comboBoxJukyusya.SelectedIndex;
            this.ReDraw();
        }

        /// <summary>
        /// 選んでいる受給者の支払毎の行（C1 が受給者No.）に、入力用の空の行を一つ加えて表示する
        /// </summary>
        public override void DBReDraw()
        {
            // Returns when no recipient is selected, for example at -1.
            if (this._selectedIndex < 0 || this._selectedIndex >= this._list.GetLength(0)) return;

            string no = this._list[this._selectedIndex, 0];
            DataTable table = this.D.T.Tables["GOTRAN1"];
            // The number is inserted unquoted into the filter, and int.Parse below also needs it
            // to be numeric.
            DataRow[] rows = table.Select("C1 = " + no, "VIEWIDX");
            // A blank row is added only when editing is allowed and the last row is not already
            // blank, so at most one blank row trails the list.
            if (!this.D.IsReadOnly && (rows.Length == 0 || !Table_GOTRAN_0.IsGOTRANEmptyRow(rows[rows.Length - 1], this.D, false)))
            {
                // Events are suppressed while the row is created and filled, and the old setting
                // is restored in finally even if this fails.
                bool invokeEvent = this.D.InvokeEvent;
                this.D.InvokeEvent = false;
                try
                {
                    // Asks for one more row than the table holds, for example 6 for a table of 5;
                    // the last row by VIEWIDX is then taken to be the new one.
                    this.D.CreateInitDBRows("GOTRAN1", table.Rows.Count + 1);
                    DataRow[] all = table.Select("", "VIEWIDX");
                    all[all.Length - 1]["C1"] = int.Parse(no);
                    all[all.Length - 1]["C303"] = this._list[this._selectedIndex, 1];
                }
                finally
                {
                    this.D.InvokeEvent = invokeEvent;
                }
                // Selects again so the new row is shown.
                rows = table.Select("C1 = " + no, "VIEWIDX");
            }
            this.rowList1.meisai.DataRows = rows;
        }

        /// <summary>
        /// 空の行に入力を始めたら、受給者の区分・細目・細目コードを写す（区分から入力したときは写さない）
        /// </summary>
        /// <param name="e"></param>
        public override void FormMDIBase_BeforeCalculate(Lambda.Controls.CalcEventArgs e)
        {
            base.FormMDIBase_BeforeCalculate(e);
            DataRow row = this.GetActiveRow();
            // Does nothing if there is no active row, if the input came from field
            // GOTRAN_D_1_C304, or if the row already has data.
            if (row == null || e.FNo == "GOTRAN_D_1_C304" || !Table_GOTRAN_0.IsGOTRANEmptyRow(row, this.D, false)) return;
            foreach (DataRow jukyu in this.D.T.Tables["KJUKYU1"].Select("C1 = " + this._list[this._selectedIndex, 0]))
            {
                Table_GOTRAN_0.SetJukyusyaKubun(row, jukyu);
            }
        }

        /// <summary>
        /// 空の行に入力したら、次の入力用の空の行を加える
        /// </summary>
        /// <param name="fno_">入力したフィールド番号</param>
        public override void FormMDIBase_CalculatedCell(string fno_)
        {
            // The count is taken before the redraw so the list is refreshed only when the redraw
            // added a row.
            int count = this.rowList1.meisai.DataRows == null ? 0 : this.rowList1.meisai.DataRows.Length;
            this.DBReDraw();
            if (this.rowList1.meisai.DataRows.Length != count)
            {
                this.rowList1.Refresh();
            }
            base.FormMDIBase_CalculatedCell(fno_);
        }

        #endregion
    }
}
