using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// 非居住者等に支払われる給与、報酬、年金及び賞金の支払調書合計表（訂正分）
    /// </summary>
    /// <remarks>
    /// 追加・訂正・無効のタブ（GHKYJU_T_1x/2x/3x）。金額は CalculateGHKYJU1 が集計する。
    /// 訂正分（KKIHON_T_1_1_7 が 0 以外）の画面。
    /// </remarks>
    public partial class Table_GHKYJU_1 : FormMDIBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Table_GHKYJU_1()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dataManager_">データマネージャ</param>
        public Table_GHKYJU_1(DataManager dataManager_) : this()
        {
            this.D = dataManager_;
        }
    }
}
