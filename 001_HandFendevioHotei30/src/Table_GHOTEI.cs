using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// 給与所得の源泉徴収票等の法定調書合計表
    /// </summary>
    public partial class Table_GHOTEI : FormMDIBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Table_GHOTEI()
        {
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dataManager_">データマネージャ</param>
        public Table_GHOTEI(DataManager dataManager_)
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
