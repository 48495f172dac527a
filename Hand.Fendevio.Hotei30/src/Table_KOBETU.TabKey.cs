/*
 * Declares the nested enum KobetuTabKey inside the partial form class Table_KOBETU, which derives
 * from FormMDIBaseHotei and implements IHoteiGamen2.
 */
namespace Hand.Fendevio.Hotei30
{
    using System.Drawing.Imaging;
    using System.Drawing.Printing;
    using System.Management;
    using System.Windows.Forms;
    using Hand.Fendevio;
    using Infragistics.Shared;
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinDataSource;
    using Infragistics.Win.UltraWinDock;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinListView;
    using Infragistics.Win.UltraWinTabbedMdi;
    using Infragistics.Win.UltraWinTabControl;
    using Infragistics.Win.UltraWinToolbars;
    using Infragistics.Win.UltraWinTree;
    using Microsoft.VisualBasic;

    public partial class Table_KOBETU : FormMDIBaseHotei, IHoteiGamen2
    {
        /// <summary>
        /// No explicit values or underlying type are given, so members are int values numbered by
        /// declaration order, and inserting or reordering members renumbers every later member.
        /// </summary>
        public enum KobetuTabKey
        {
            /// <summary>
            /// As the first member, ff is 0, the value of a default-initialized KobetuTabKey.
            /// </summary>
            ff,
            扶養控除等,
            配偶者控除等申告書,
            保険料控除等,
            保険料控除申告書,
            年末調整,
            源泉徴収票_新規,
            源泉徴収票_新規_eLTax,
            源泉徴収票_訂正,
            源泉徴収票_訂正_eLTax,
            前回提出分,
            前回提出分_eLTax,
            基本情報,
            住宅ローン,
            付表,
            人的控除差,
            /// <summary>
            /// Last of the 17 members, so its value is 16.
            /// </summary>
            平成26年度源泉所得税徴収高計算書
        }
    }
}
