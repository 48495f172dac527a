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
    }
}
