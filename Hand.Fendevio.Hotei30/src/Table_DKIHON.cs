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
    }
}
