/*
 * Shows the TAISYK1 rows for the selected index in a row list, driven by a data toolbar. It maps
 * the columns used when listing rows by submission category. DBReDraw refreshes the grid and then
 * reloads the row list from D. When a row is added, SetDefaultValue runs the base defaults and
 * then DefaultValueSetProc, which sets two flags on the row with the largest VIEWIDX while data
 * events are switched off.
 */
using System.Data;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Shared;

namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// 退職所得の源泉徴収票
    /// </summary>
    public partial class Table_TAISYK_0 : FormMDIBaseHotei, IHoteiGamen1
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
        public Table_TAISYK_0()
        {
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dataManager_">データマネージャ</param>
        public Table_TAISYK_0(DataManager dataManager_)
        {
            // Must come first, because it creates toolBarDataSelect11, which the Initialize call
            // below dereferences.
            InitializeComponent();

            this.D = dataManager_;

            this.InitializeHoteiGrid("TAISYK1", "VIEWIDX", true, MDIType.Normal);

            // 提出区分設定で一覧にする列（提出区分・受給者No.・氏名・支払金額）
            this.TeisyutuSettei = new TeisyutuKubunSettei { TeisyutuKubun = "C20", Simei = "C19", Kingaku = "C81" };
            this.toolBarDataSelect11.Initialize(this);
        }

        /// <summary>
        /// 再表示
        /// </summary>
        public override void DBReDraw()
        {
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
        /// 列の設定
        /// </summary>
        protected override void SettingColumn()
        {
            base.SettingColumn();

            // Column1 is hidden but still keys the row filter. Column2 is bound to VIEWIDX and
            // Column3 to C19.
            this.Column1.IsVisible = false;
            this.Column2.ColumnName = "VIEWIDX";
            this.Column3.ColumnName = "C19";
        }

        #region 初期値

        /// <summary>
        /// 新規追加時の初期値
        /// </summary>
        public override void SetDefaultValue()
        {
            base.SetDefaultValue();
            // Applied after the base defaults, so where both touch C24 or C25, these values are
            // the ones that remain.
            DefaultValueSetProc(this.D);
        }

        /// <summary>
        /// 退職所得の最後の行（作成した行）に初期値を設定する
        /// 特定役員退職手当等（C24）と障害者区分（C25）は「該当しない」（ON）
        /// </summary>
        /// <param name="D">データマネージャ</param>
        public static void DefaultValueSetProc(DataManager D)
        {
            DataTable table = D.T.Tables["TAISYK1"];
            // An empty table returns here, since otherwise rows[rows.Length - 1] below would index
            // -1.
            if (table.Rows.Count == 0) return;

            // The previous InvokeEvent value is saved and restored, not forced back to true, so a
            // caller that had events off keeps them off. The finally block restores it even if an
            // assignment throws.
            bool invokeEvent = D.InvokeEvent;
            D.InvokeEvent = false;
            try
            {
                // Sorted ascending by VIEWIDX, so the last element is the row with the highest
                // VIEWIDX. For example, of rows with VIEWIDX 1, 2 and 5, the row with 5 gets both
                // flags.
                DataRow[] rows = table.Select("", "VIEWIDX");
                rows[rows.Length - 1]["C24"] = (byte)Toggle.ON;
                rows[rows.Length - 1]["C25"] = (byte)Toggle.ON;
            }
            finally
            {
                D.InvokeEvent = invokeEvent;
            }
        }

        #endregion
    }
}
