using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// 基本情報
    /// </summary>
    public partial class Table_KKIHON : FormMDIBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Table_KKIHON()
        {
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dataManager_">データマネージャ</param>
        public Table_KKIHON(DataManager dataManager_)
        {
            InitializeComponent();

            this.D = dataManager_;
        }

        /// <summary>
        /// 計算した後：提出区分（KKIHON_T_1_1_7）・eLTax（KKIHON_T_1_1_8）を変えたら、それで新規分・訂正分の画面を選ぶ帳票を閉じる
        /// （次に開くとき選んだ方の画面になる）
        /// </summary>
        /// <param name="fno_">入力したフィールド番号</param>
        public override void FormMDIBase_CalculatedCell(string fno_)
        {
            base.FormMDIBase_CalculatedCell(fno_);
            string[] ids = fno_ == "KKIHON_T_1_1_7" ? new string[] { "TAISYK", "HOUSYU", "SIYORY", "YZRIUK", "ASSENN", "HIKYJU", "GHOTEI", "GHKYJU", "HAITOU", "GHAITO" }
                : fno_ == "KKIHON_T_1_1_8" ? new string[] { "KSITYO", "SOKATU" } : new string[0];
            foreach (string id in ids)
            {
                (this.MdiParent as FormMain)?.RelationChildFormClose(id);
            }
        }

        #region 基本情報の参照

        /// <summary>
        /// 年末調整の方法（過不足をどの支給で精算するか）
        /// </summary>
        public enum KihonNentyoHoho
        {
            /// <summary>12月の給与で調整</summary>
            給与12月で調整 = 0,
            /// <summary>現金支給で調整</summary>
            現金支給で調整 = 1,
            /// <summary>賞与１回目で調整</summary>
            賞与１回目で調整 = 2,
            /// <summary>賞与２回目で調整</summary>
            賞与２回目で調整 = 3,
            /// <summary>賞与３回目で調整</summary>
            賞与３回目で調整 = 4,
            /// <summary>賞与４回目で調整</summary>
            賞与４回目で調整 = 5,
            /// <summary>賞与５回目で調整</summary>
            賞与５回目で調整 = 6,
        }

        /// <summary>
        /// 電子提出区分（KKIHON_T_1_1_7：0 新規分、1 訂正分）
        /// </summary>
        public enum DenshiTeisyutuKubun
        {
            /// <summary>新規分</summary>
            新規分 = 0,
            /// <summary>新規分</summary>
            新規 = 新規分,
            /// <summary>新規分（源泉徴収票の当初提出の様式 014-007-001）</summary>
            o_014_007_001 = 新規分,
            /// <summary>訂正分</summary>
            訂正分 = 1,
        }

        /// <summary>
        /// 年分（平成の年、X_NENBUN）
        /// </summary>
        /// <param name="D">データマネージャ</param>
        /// <returns>年分</returns>
        public static int GetNenbun(DataManager D)
        {
            return D["X_NENBUN"].I;
        }

        /// <summary>
        /// 年末調整の方法（KKIHON_T_2_5_2）
        /// </summary>
        /// <param name="D">データマネージャ</param>
        /// <returns>年末調整の方法</returns>
        public static KihonNentyoHoho GetNentyoHoho(DataManager D)
        {
            return (KihonNentyoHoho)D["KKIHON_T_2_5_2"].I;
        }

        /// <summary>
        /// 電子提出区分（KKIHON_T_1_1_7）
        /// </summary>
        /// <param name="D">データマネージャ</param>
        /// <returns>新規分か訂正分か</returns>
        public static DenshiTeisyutuKubun GetDenshiTeisyutuKubun(DataManager D)
        {
            return D["KKIHON_T_1_1_7"].I == 1 ? DenshiTeisyutuKubun.訂正分 : DenshiTeisyutuKubun.新規分;
        }

        /// <summary>
        /// eLTax を利用するか（KKIHON_T_1_1_8：0 利用する、1 利用しない）
        /// </summary>
        /// <param name="D">データマネージャ</param>
        /// <returns>利用するとき true</returns>
        public static bool IsUseELTax(DataManager D)
        {
            return D["KKIHON_T_1_1_8"].I != 1;
        }

        /// <summary>
        /// 配偶者控除等申告書を作成するか（KKIHON_T_1_1_19：1 は使用しない）
        /// </summary>
        /// <param name="D">データマネージャ</param>
        /// <returns>作成するとき true</returns>
        public static bool IsHaigushakojoSinkokusyo(DataManager D)
        {
            return D["KKIHON_T_1_1_19"].I != 1;
        }

        /// <summary>
        /// 保険料控除申告書を作成するか（KKIHON_T_1_1_4：1 は使用しない）
        /// </summary>
        /// <param name="D">データマネージャ</param>
        /// <returns>作成するとき true</returns>
        public static bool IsHokenryokojoSinkokusyo(DataManager D)
        {
            return D["KKIHON_T_1_1_4"].I != 1;
        }

        #endregion
    }
}
