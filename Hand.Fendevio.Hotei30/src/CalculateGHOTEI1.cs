/*
 * Holds the calculation entry point for the GHOTEI1 form behind the ICalculate interface, together
 * with many decimal, work and typed-row fields kept on the instance. Calculate reads one value
 * from the DataManager. When that value is zero it hands the whole job to AllZeroCalculate and
 * stops. Otherwise it runs four steps in a fixed order: a sum pass, TuikaCalculate with code "1",
 * CommonCalculate with code "2", and MukoCalculate. Every step receives the same DataManager, so a
 * later step can see anything an earlier one stored there or in the instance fields. The two
 * labels passed with codes "1" and "2" contain a full-width ideographic space, so retyping them
 * with an ordinary space yields a different string.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml.Schema;
using System.Xml.XPath;
using Infragistics.Win;
using Infragistics.Shared;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabbedMdi;
using Hand.Fendevio.Lambda;
using Hand.Fendevio;
using System.Drawing.Printing;
using System.Data.SqlClient;

namespace Hand.Fendevio.Hotei30
{
    public partial class CalculateGHOTEI1 : ICalculate
    {
        /// <summary>
        /// None of these decimal fields has an initializer, so each one is 0 on a freshly created
        /// instance. The list is not in strict numeric order: the 4_1_2 block follows 4_4_1_C, and
        /// 7_2_2 appears only with suffixes A and B. Search for a field by its full name rather
        /// than by its position.
        /// </summary>
        decimal GHOTEI_T_2_1_1;
        decimal GHOTEI_T_2_1_1_A;
        decimal GHOTEI_T_2_1_2;
        decimal GHOTEI_T_2_1_2_A;
        decimal GHOTEI_T_2_1_2_B;
        decimal GHOTEI_T_2_1_3;
        decimal GHOTEI_T_2_1_3_A;
        decimal GHOTEI_T_2_1_3_B;
        decimal GHOTEI_T_2_1_4;
        decimal GHOTEI_T_2_1_4_A;
        decimal GHOTEI_T_2_1_4_B;
        decimal GHOTEI_T_2_1_5;
        decimal GHOTEI_T_2_1_5_A;
        decimal GHOTEI_T_2_1_5_B;
        decimal GHOTEI_T_2_1_6;
        decimal GHOTEI_T_2_1_6_A;
        decimal GHOTEI_T_2_1_6_B;
        decimal GHOTEI_T_2_1_7;
        decimal GHOTEI_T_2_1_8;
        decimal GHOTEI_T_2_1_9;
        decimal GHOTEI_T_3_1_1;
        decimal GHOTEI_T_3_1_1_A;
        decimal GHOTEI_T_3_1_2;
        decimal GHOTEI_T_3_1_2_A;
        decimal GHOTEI_T_3_1_3;
        decimal GHOTEI_T_3_1_3_A;
        decimal GHOTEI_T_3_1_4;
        decimal GHOTEI_T_3_1_5;
        decimal GHOTEI_T_3_1_6;
        decimal GHOTEI_T_4_1_1;
        decimal GHOTEI_T_4_1_1_A;
        decimal GHOTEI_T_4_2_1;
        decimal GHOTEI_T_4_2_1_A;
        decimal GHOTEI_T_4_3_1;
        decimal GHOTEI_T_4_3_1_A;
        decimal GHOTEI_T_4_3_1_B;
        decimal GHOTEI_T_4_3_1_C;
        decimal GHOTEI_T_4_4_1;
        decimal GHOTEI_T_4_4_1_A;
        decimal GHOTEI_T_4_4_1_B;
        decimal GHOTEI_T_4_4_1_C;
        decimal GHOTEI_T_4_1_2;
        decimal GHOTEI_T_4_1_2_A;
        decimal GHOTEI_T_4_1_3;
        decimal GHOTEI_T_4_1_3_A;
        decimal GHOTEI_T_4_1_4;
        decimal GHOTEI_T_4_1_4_A;
        decimal GHOTEI_T_4_1_5;
        decimal GHOTEI_T_4_1_5_A;
        decimal GHOTEI_T_4_1_6;
        decimal GHOTEI_T_4_1_6_A;
        decimal GHOTEI_T_4_1_7;
        decimal GHOTEI_T_4_1_7_A;
        decimal GHOTEI_T_4_1_8;
        decimal GHOTEI_T_4_1_8_A;
        decimal GHOTEI_T_4_2_2;
        decimal GHOTEI_T_4_2_2_A;
        decimal GHOTEI_T_4_2_3;
        decimal GHOTEI_T_4_2_3_A;
        decimal GHOTEI_T_4_2_4;
        decimal GHOTEI_T_4_2_4_A;
        decimal GHOTEI_T_4_2_5;
        decimal GHOTEI_T_4_2_5_A;
        decimal GHOTEI_T_4_2_6;
        decimal GHOTEI_T_4_2_6_A;
        decimal GHOTEI_T_4_2_7;
        decimal GHOTEI_T_4_2_7_A;
        decimal GHOTEI_T_4_2_8;
        decimal GHOTEI_T_4_2_8_A;
        decimal GHOTEI_T_4_3_2;
        decimal GHOTEI_T_4_3_2_A;
        decimal GHOTEI_T_4_3_2_B;
        decimal GHOTEI_T_4_3_2_C;
        decimal GHOTEI_T_4_3_3;
        decimal GHOTEI_T_4_3_3_A;
        decimal GHOTEI_T_4_3_3_B;
        decimal GHOTEI_T_4_3_3_C;
        decimal GHOTEI_T_4_3_4;
        decimal GHOTEI_T_4_3_4_A;
        decimal GHOTEI_T_4_3_4_B;
        decimal GHOTEI_T_4_3_4_C;
        decimal GHOTEI_T_4_3_5;
        decimal GHOTEI_T_4_3_5_A;
        decimal GHOTEI_T_4_3_5_B;
        decimal GHOTEI_T_4_3_5_C;
        decimal GHOTEI_T_4_3_6;
        decimal GHOTEI_T_4_3_6_A;
        decimal GHOTEI_T_4_3_6_B;
        decimal GHOTEI_T_4_3_6_C;
        decimal GHOTEI_T_4_3_7;
        decimal GHOTEI_T_4_3_7_A;
        decimal GHOTEI_T_4_3_7_B;
        decimal GHOTEI_T_4_3_7_C;
        decimal GHOTEI_T_4_3_8;
        decimal GHOTEI_T_4_3_8_A;
        decimal GHOTEI_T_4_3_8_B;
        decimal GHOTEI_T_4_3_8_C;
        decimal GHOTEI_T_4_4_2;
        decimal GHOTEI_T_4_4_2_A;
        decimal GHOTEI_T_4_4_2_B;
        decimal GHOTEI_T_4_4_2_C;
        decimal GHOTEI_T_4_4_3;
        decimal GHOTEI_T_4_4_3_A;
        decimal GHOTEI_T_4_4_3_B;
        decimal GHOTEI_T_4_4_3_C;
        decimal GHOTEI_T_4_4_4;
        decimal GHOTEI_T_4_4_4_A;
        decimal GHOTEI_T_4_4_4_B;
        decimal GHOTEI_T_4_4_4_C;
        decimal GHOTEI_T_4_4_5;
        decimal GHOTEI_T_4_4_5_A;
        decimal GHOTEI_T_4_4_5_B;
        decimal GHOTEI_T_4_4_5_C;
        decimal GHOTEI_T_4_4_6;
        decimal GHOTEI_T_4_4_6_A;
        decimal GHOTEI_T_4_4_6_B;
        decimal GHOTEI_T_4_4_6_C;
        decimal GHOTEI_T_4_4_7;
        decimal GHOTEI_T_4_4_7_A;
        decimal GHOTEI_T_4_4_7_B;
        decimal GHOTEI_T_4_4_7_C;
        decimal GHOTEI_T_4_4_8;
        decimal GHOTEI_T_4_4_8_A;
        decimal GHOTEI_T_4_4_8_B;
        decimal GHOTEI_T_4_4_8_C;
        /// <summary>
        /// Unlike items 1 to 8 of group 4, the _9 and _10 items exist only without a letter suffix.
        /// </summary>
        decimal GHOTEI_T_4_1_9;
        decimal GHOTEI_T_4_2_9;
        decimal GHOTEI_T_4_3_9;
        decimal GHOTEI_T_4_4_9;
        decimal GHOTEI_T_4_1_10;
        decimal GHOTEI_T_4_2_10;
        decimal GHOTEI_T_4_3_10;
        decimal GHOTEI_T_4_4_10;
        decimal GHOTEI_T_5_1_1;
        decimal GHOTEI_T_5_1_1_A;
        decimal GHOTEI_T_5_1_2;
        decimal GHOTEI_T_5_1_2_A;
        decimal GHOTEI_T_5_1_3;
        decimal GHOTEI_T_5_1_4;
        decimal GHOTEI_T_6_1_1;
        decimal GHOTEI_T_6_1_1_A;
        decimal GHOTEI_T_6_1_2;
        decimal GHOTEI_T_6_1_2_A;
        decimal GHOTEI_T_6_1_3;
        decimal GHOTEI_T_6_1_4;
        decimal GHOTEI_T_7_1_1;
        decimal GHOTEI_T_7_1_2;
        decimal GHOTEI_T_7_1_2_A;
        decimal GHOTEI_T_7_1_3;
        decimal GHOTEI_T_7_1_4;
        decimal GHOTEI_T_7_2_2_A;
        decimal GHOTEI_T_7_2_2_B;
        
		/// <summary>
		/// These four decimal accumulators start at 0 only on a new instance. Calculate itself
		/// assigns none of them, so any reset between runs has to come from the steps it calls.
		/// </summary>
		decimal workSum;
		decimal workSum2;
		decimal workSum3;
		decimal workSum4;
		
		/// <summary>
		/// The table, the row array and the count start as null, null and 0. Calculate assigns none
		/// of them directly, so the table and array must be set before they are read, or the access
		/// throws NullReferenceException.
		/// </summary>
		DataTable workTable;
		DataRow[] workRows;
		int workCount;
		
		/// <summary>
		/// Nine row references, one for each of the row types nested in DB. Each stays null until
		/// it is assigned, so reading a column through one of them beforehand throws
		/// NullReferenceException.
		/// </summary>
		DB.KOBETU1Row rowKOBETU1;
		DB.KOBETU2Row rowKOBETU2;
		DB.KOBETU6Row rowKOBETU6;
		DB.KOBETU7Row rowKOBETU7;
		DB.TAISYK1Row rowTAISYK;
		DB.HOUSYU1Row rowHOUSYU;
		DB.SIYORY1Row rowSIYORY;
		DB.YZRIUK1Row rowYZRIUK;
		DB.ASSENN1Row rowASSENN;

		// フォーム名
        public string FormName { get { return "GHOTEI1"; } }
        
		// 計算メイン
        public void Calculate(DataManager D, System.EventArgs eventArgs_)
        {
			// 0?
            if (D["KKIHON_T_1_1_7"].I == 0) {
                AllZeroCalculate(D);
                return; 
            }

			// 総和計算
            SumCalculate(D);
            
            // 追加計算
            TuikaCalculate(D,  "1", "追　加");
            
            // 訂正計算
            CommonCalculate(D,  "2", "訂　正");
            
            // 無効計算
            MukoCalculate(D);
        }
    }
}
