using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// 税理士情報
    /// </summary>
    public partial class Table_KZKIHO : FormMDIBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Table_KZKIHO()
        {
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dataManager_">データマネージャ</param>
        public Table_KZKIHO(DataManager dataManager_)
        {
            InitializeComponent();

            this.D = dataManager_;
        }
    }
}
