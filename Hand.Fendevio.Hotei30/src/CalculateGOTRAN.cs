/*
 * Walks every row of the GOTRAN1 table, adjusting fields per row, then writes the sums of C309,
 * C310 and C312 into three DataManager entries. C312 is summed after its per-row update, so
 * recomputed values are what get totalled.
 */
using System;
using System.Data;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hotei30
{
    public class CalculateGOTRAN : ICalculate
    {
        public String FormName
        {
            get { return "GOTRAN"; }
        }

        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            try
            {
                DataTable GOTRAN1T = D.T.Tables["GOTRAN1"];
                DB.GOTRAN1Row GOTRAN1;
                int len = GOTRAN1T.Rows.Count;
                decimal GOTRAN_T_1_1_1 = 0;
                decimal GOTRAN_T_1_1_2 = 0;
                decimal GOTRAN_T_1_1_3 = 0;
                
                
                for (int i = 0; i < len; i++)
                {
                    GOTRAN1 = GOTRAN1T.Rows[i] as DB.GOTRAN1Row;
                    GOTRAN1.BeginEdit();

                    // A row whose C304 equals this exact label gets C306 cleared and A_C306 set to
                    // 1; any other value sets A_C306 to 2 and leaves C306 unchanged.
                    if (GOTRAN1.C304 == "２ 弁護士・税理士等")
                    {
                        GOTRAN1.C306 = "";
                        GOTRAN1.A_C306 = 1;
                    }
                    else
                    {
                        GOTRAN1.A_C306 = 2;
                    }
                    // Only when this check passes is C312 recomputed, e.g. C309 500 and C310 120
                    // give 380; otherwise the stored C312 is summed as is.
                    if (Utility.DataFieldInputCheck(GOTRAN1, "C312"))
                    {
                        GOTRAN1.C312 = GOTRAN1.C309 - GOTRAN1.C310;
                    }
                    GOTRAN_T_1_1_1 = GOTRAN_T_1_1_1 + GOTRAN1.C309;
                    GOTRAN_T_1_1_2 = GOTRAN_T_1_1_2 + GOTRAN1.C310;
                    GOTRAN_T_1_1_3 = GOTRAN_T_1_1_3 + GOTRAN1.C312;
                    GOTRAN1.EndEdit();
                }
                // With no rows, all three totals are written as zero.
                D["GOTRAN_T_1_1_1"].C = GOTRAN_T_1_1_1;
                D["GOTRAN_T_1_1_2"].C = GOTRAN_T_1_1_2;
                D["GOTRAN_T_1_1_3"].C = GOTRAN_T_1_1_3;
            }
            catch (Exception ex)
            {
                throw ex;
            }                                  
        }
    }
}
