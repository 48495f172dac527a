/*
 * Backs a form that edits GOTRAN1 rows, showing in rowList1 only the rows whose hidden first
 * column equals the form's Index, sorted by SortColumn. When field GOTRAN_D_1_C303 is calculated,
 * the entered name is looked up in KJUKYU1, and that row's number goes into the active row's C1
 * with its C16–C18 values copied to C304–C306. Static helpers test whether a GOTRAN1 row holds
 * only initial values and delete such rows with D's events turned off.
 */
using System;
using System.Data;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Controls;

namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// 支払毎入力
    /// </summary>
    public partial class Table_GOTRAN_0 : FormMDIBaseHotei, IHoteiGamen1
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
        public Table_GOTRAN_0()
        {
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dataManager_">データマネージャ</param>
        public Table_GOTRAN_0(DataManager dataManager_)
        {
            InitializeComponent();

            // The data manager is set before the grid and toolbar setup, so those steps run with D
            // already in place.
            this.D = dataManager_;

            this.InitializeHoteiGrid("GOTRAN1", "VIEWIDX", true, MDIType.Normal);

            this.toolBarDataSelect11.Initialize(this);
            // 支払毎の行には受入・提出区分がない
            this.toolBarDataSelect11.buttonAcceptance.Visible = false;
            this.toolBarDataSelect11.buttonTeisyutu.Visible = false;
        }

        /// <summary>
        /// 再表示
        /// </summary>
        public override void DBReDraw()
        {
            // The grid is redrawn first, then its rows are reloaded by the filtered select below.
            this.GridRedraw(false);
            this.SelectDataReDraw();
        }

        /// <summary>
        /// 選択データを再表示
        /// </summary>
        public override void SelectDataReDraw()
        {
            // The filter is built by concatenation: with Index 5 it reads "<Column1 name> = 5",
            // and the value is unquoted.
            this.rowList1.meisai.DataRows = this.D.T.Tables[this.TableName].Select(this.Column1.ColumnName + " = " + this.Index, this.SortColumn);
        }

        /// <summary>
        /// 列の設定
        /// </summary>
        protected override void SettingColumn()
        {
            base.SettingColumn();

            // Column1 is hidden here, but its column name is still the filter key used in
            // SelectDataReDraw.
            this.Column1.IsVisible = false;
            this.Column2.ColumnName = "VIEWIDX";
            this.Column3.ColumnName = "C303";
        }

        /// <summary>
        /// 受給者の氏名（KJUKYU1.C15 のリスト）を選ぶと、その受給者の番号（KJUKYU1.C1）を支払毎の行の C1 にする。
        /// 見つからないときは 0。受給者に区分があれば、その区分・細目・細目コードを支払の行に写す
        /// </summary>
        /// <param name="e"></param>
        public override void FormMDIBase_BeforeCalculate(CalcEventArgs e)
        {
            base.FormMDIBase_BeforeCalculate(e);
            // Only this field triggers the lookup; every other field just gets the base handling.
            if (e.FNo != "GOTRAN_D_1_C303") return;

            int no = 0;
            // Rows are scanned in VIEWIDX order, so if two recipients share a name, the first one
            // wins.
            foreach (DataRow jukyu in this.D.T.Tables["KJUKYU1"].Select("", "VIEWIDX"))
            {
                if (jukyu["C15"].ToString() == e.Value)
                {
                    no = (int)jukyu["C1"];
                    SetJukyusyaKubun(this.GetActiveRow(), jukyu);
                    break;
                }
            }
            // Written even when nothing matched, so a name that is not in the list resets C1 to 0.
            this.GetActiveRow()["C1"] = no;
        }

        /// <summary>
        /// 支払毎の行に、受給者の区分・細目・細目コード（KJUKYU1.C16～C18）を写す。受給者の区分が空のときは何もしない
        /// </summary>
        /// <param name="row_">GOTRAN1 の行</param>
        /// <param name="jukyu_">KJUKYU1 の行</param>
        public static void SetJukyusyaKubun(DataRow row_, DataRow jukyu_)
        {
            // An empty C16 leaves C304–C306 as they were, including any values copied earlier.
            if (jukyu_["C16"].ToString() == "") return;
            row_["C304"] = jukyu_["C16"];
            row_["C305"] = jukyu_["C17"];
            row_["C306"] = jukyu_["C18"];
        }

        #region 空行

        /// <summary>
        /// 支払毎の行が空か（入力項目がすべて初期値）
        /// C306 は区分から計算で決まり、C312 は計算項目なので見ない
        /// </summary>
        /// <param name="row_">GOTRAN1 の行</param>
        /// <param name="D">データマネージャ</param>
        /// <param name="isJukyusya_">true：受給者（C303）も見る／false：受給者ごとの行なので見ない</param>
        /// <returns>空のとき true</returns>
        public static bool IsGOTRANEmptyRow(DataRow row_, DataManager D, bool isJukyusya_)
        {
            // When isJukyusya_ is false, the C303 test short-circuits to true, so a filled-in
            // recipient alone does not make a row non-empty.
            return Convert.ToInt32(row_["C301"]) == 0
                && Convert.ToInt32(row_["C302"]) == 0
                && (!isJukyusya_ || row_["C303"].ToString() == "")
                && row_["C304"].ToString() == ""
                && row_["C305"].ToString() == ""
                && row_["C307"].ToString() == ""
                && row_["C308"].ToString() == ""
                && Convert.ToDecimal(row_["C309"]) == 0
                && Convert.ToDecimal(row_["C310"]) == 0
                && row_["C311"].ToString() == "";
        }

        /// <summary>
        /// 支払毎入力の空行を削除する
        /// </summary>
        /// <param name="isJukyusya_">true：受給者（C303）も空の行だけ／false：受給者を問わない</param>
        /// <param name="D">データマネージャ</param>
        public static void AdjustDelRows(bool isJukyusya_, DataManager D)
        {
            // On read-only data, no rows are removed.
            if (D.IsReadOnly) return;

            bool invokeEvent = D.InvokeEvent;
            // Events are turned off during the deletes, and the finally block restores the
            // caller's setting even if a delete throws.
            D.InvokeEvent = false;
            try
            {
                // Select returns an array, so deleting rows inside the loop does not disturb the
                // enumeration.
                foreach (DataRow row in D.T.Tables["GOTRAN1"].Select("", "VIEWIDX"))
                {
                    if (IsGOTRANEmptyRow(row, D, isJukyusya_))
                    {
                        D.DBRowEdit(row, DBEditType.Delete);
                    }
                }
            }
            finally
            {
                D.InvokeEvent = invokeEvent;
            }
        }

        #endregion
    }
}
