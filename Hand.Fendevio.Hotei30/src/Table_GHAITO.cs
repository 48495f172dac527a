using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// 配当、剰余金の分配及び基金利息の支払調書合計表
    /// </summary>
    /// <remarks>
    /// 単一項目 GHAITO_T_1/2/3 の画面。金額は CalculateGHAITO が HAITOU1 から集計する。
    /// 新規分（KKIHON_T_1_1_7 が 0）の画面。
    /// </remarks>
    public partial class Table_GHAITO : FormMDIBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Table_GHAITO()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dataManager_">データマネージャ</param>
        public Table_GHAITO(DataManager dataManager_) : this()
        {
            this.D = dataManager_;
        }
    }
}
