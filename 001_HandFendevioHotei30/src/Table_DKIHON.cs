using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// 電子申告基本情報
    /// </summary>
    public partial class Table_DKIHON : FormMDIBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Table_DKIHON()
        {
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dataManager_">データマネージャ</param>
        public Table_DKIHON(DataManager dataManager_)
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
