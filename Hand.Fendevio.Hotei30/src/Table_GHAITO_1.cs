using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// 配当、剰余金の分配及び基金利息の支払調書合計表（訂正分）
    /// </summary>
    /// <remarks>
    /// 追加・訂正・無効のタブ（GHAITO_T_1x/2x/3x）。金額は CalculateGHAITO1 が集計する。
    /// 訂正分（KKIHON_T_1_1_7 が 0 以外）の画面。
    /// </remarks>
    public partial class Table_GHAITO_1 : FormMDIBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Table_GHAITO_1()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dataManager_">データマネージャ</param>
        public Table_GHAITO_1(DataManager dataManager_) : this()
        {
            this.D = dataManager_;
        }
    }
}
