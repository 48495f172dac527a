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
    }
}
