/*
 * Runs the entry screen for corrected payment records, where each SIYORY1 row is one record and
 * the same selected rows are shown on two row lists. Typing a name in one of four name fields
 * looks up the matching KFUDOU1 row and writes its C1 number into a link column of the active row.
 * Toolbar and buttons drive delete and a single shared search window.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Controls;

namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// 不動産の使用料等の支払調書（訂正分）
    /// </summary>
    /// <remarks>
    /// SIYORY1 の1行が支払調書1枚。支払を受ける者などは受給者(不動産)情報（KFUDOU1）の番号（C1 など）でつなぐ。
    /// 訂正分（KKIHON_T_1_1_7 が 0 以外）の画面。今回提出分と前回提出分（無効とする支払調書）のタブを持つ。
    /// </remarks>
    public partial class Table_SIYORY_1 : FormMDIBaseHotei, IHoteiGamen1
    {
        /// <summary>検索画面（開いている間だけ保持する）</summary>
        private FormKFUDOUSearch _formKFUDOUSearch;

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
        public Table_SIYORY_1()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dataManager_">データマネージャ</param>
        public Table_SIYORY_1(DataManager dataManager_)
        {
            this.InitializeComponent();

            // D is assigned before the grid is set up, and the rest of the class reads its tables
            // through D.
            this.D = dataManager_;
            this.InitializeHoteiGrid("SIYORY1", "VIEWIDX", true, MDIType.Normal);
            // 提出区分設定で一覧にする列（提出区分・受給者No.・氏名・支払金額）
            this.TeisyutuSettei = new TeisyutuKubunSettei { TeisyutuKubun = "C16", JyukyusyaNo = "C11", Simei = "C15" };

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
            // The filter is built by joining text: a column named X with Index 5 gives "X = 5".
            // The matching rows, in SortColumn order, go to both row lists, so the two tabs always
            // show the same rows.
            DataRow[] rows = this.D.T.Tables[this.TableName].Select(this.Column1.ColumnName + " = " + this.Index, this.SortColumn);
            this.rowList1.meisai.DataRows = rows;
            this.rowList2.meisai.DataRows = rows;
        }

        /// <summary>
        /// 列幅設定（受給者No.と氏名）
        /// </summary>
        protected override void SettingColumn()
        {
            // The base setup runs first, so these column settings override whatever it applied.
            base.SettingColumn();

            this.Column1.IsVisible = false;
            this.Column2.ColumnName = "C11";
            this.Column3.ColumnName = "C15";
            this.Column3.Width = HoteiUtility.JYUKYUSYA_SIMEI_SIZE;
        }

        /// <summary>
        /// 氏名の入力で、受給者(不動産)情報の番号（C1 など）をつなぐ
        /// </summary>
        /// <param name="e">入力した値</param>
        public override void FormMDIBase_BeforeCalculate(CalcEventArgs e)
        {
            base.FormMDIBase_BeforeCalculate(e);

            string column = null;
            // Each of these four field numbers has its own link column, from C1 to C4. Any other
            // field leaves column null and returns without a change.
            switch (e.FNo)
            {
                case "SIYORY_D_1_C15":
                    column = "C1";
                    break;
                case "SIYORY_D_1_C82":
                    column = "C2";
                    break;
                case "SIYORY_D_1_C115":
                    column = "C3";
                    break;
                case "SIYORY_D_1_C182":
                    column = "C4";
                    break;
            }
            if (column == null) return;

            // 受給者(不動産)情報の氏名（C16）が一致する先頭の行の番号。ないときは 0
            int no = 0;
            // Rows are scanned in VIEWIDX order and the scan stops at the first match. If two
            // KFUDOU1 rows share a name, the one with the lowest VIEWIDX wins. For example, typing
            // a name in SIYORY_D_1_C82 that matches a row whose C1 is 7 sets C2 to 7 on the active
            // row.
            foreach (DataRow master in this.D.T.Tables["KFUDOU1"].Select("", "VIEWIDX"))
            {
                if (master["C16"].ToString() == e.Value)
                {
                    no = (int)master["C1"];
                    break;
                }
            }

            // InvokeEvent is off only for this one write to the active row and is turned back on
            // right after it.
            this.D.InvokeEvent = false;
            this.GetActiveRow()[column] = no;
            this.D.InvokeEvent = true;
        }

        /// <summary>
        /// 削除
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception from the delete is swallowed, and EndButtonClick still runs after
                // it.
                HoteiUtility.StartButtonClick(sender as Button);
                this.ToolBarExecuteDelete(sender, e);
            }
            catch
            {
            }
            HoteiUtility.EndButtonClick(sender as Button);
        }

        /// <summary>
        /// 検索
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            // Leaving the open cell first commits its pending edit before the search window opens.
            if (this.Row.Editor != null)
            {
                (this.Row.Editor as IInputCompo).LeaveCell();
            }
            // 検索画面は一つだけ開く
            if (this._formKFUDOUSearch == null)
            {
                FormKFUDOUSearch newForm = new FormKFUDOUSearch(this);
                // Clearing the field when the window closes lets the next click create a new
                // window.
                newForm.FormClosed += delegate { this._formKFUDOUSearch = null; };
                newForm.TopMost = false;
                // Adding the window as an owned form ties it to this screen rather than leaving it
                // independent.
                this.AddOwnedForm(newForm);
                this._formKFUDOUSearch = newForm;
                newForm.Show();
            }
            else
            {
                this._formKFUDOUSearch.Activate();
            }
        }
    }
}
