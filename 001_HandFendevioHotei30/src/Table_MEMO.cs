using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// メモ
    /// </summary>
    public partial class Table_MEMO : FormMDIBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Table_MEMO()
        {
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dataManager_">データマネージャ</param>
        public Table_MEMO(DataManager dataManager_)
        {
            InitializeComponent();

            this.D = dataManager_;
        }

        /// <summary>
        /// 再表示（単一項目の行は明細のレコードがないので、セルに合わせた大きさにしてから描き直す）
        /// </summary>
        public override void DBReDraw()
        {
            this.rowList1.Refresh();
        }
    }
}
