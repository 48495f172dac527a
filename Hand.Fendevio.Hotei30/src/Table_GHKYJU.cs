using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// 非居住者等に支払われる給与、報酬、年金及び賞金の支払調書合計表
    /// </summary>
    /// <remarks>
    /// 単一項目 GHKYJU_T_1/2 の画面。金額は CalculateGHKYJU が HIKYJU1 から集計する。
    /// 新規分（KKIHON_T_1_1_7 が 0）の画面。
    /// </remarks>
    public partial class Table_GHKYJU : FormMDIBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Table_GHKYJU()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dataManager_">データマネージャ</param>
        public Table_GHKYJU(DataManager dataManager_) : this()
        {
            this.D = dataManager_;
        }
    }
}
