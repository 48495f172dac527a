using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// 税務代理権限証書
    /// </summary>
    public partial class Table_KZDAIS : FormMDIBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Table_KZDAIS()
        {
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dataManager_">データマネージャ</param>
        public Table_KZDAIS(DataManager dataManager_)
        {
            InitializeComponent();

            this.D = dataManager_;
        }
    }
}
