/*
 * Copies X_TYOSYUGIMUSYANM into DKIHON_T_1_1_1, then sets DKIHON_T_1_1_5 from the two entries
 * DKIHON_T_1_1_3 and DKIHON_T_1_1_4. The tests run in order: 0 when both are empty, 2 when just
 * one is, 3 when CheckMailAddress_eLTAX returns a non-empty string for _3, 4 when the two differ,
 * otherwise 1. Only _3 is passed to the check, so _4 counts only through the comparison; "x" with
 * "" gives 2 without the check running.
 */
using System;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.SchemaCheck;

namespace Hand.Fendevio.Hotei30
{
    public class CalculateDKIHON : ICalculate
    {
        #region ICalculateメンバー

        public string FormName
        {
            get
            {
                return "DKIHON";
            }
        }

        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            try
            {
                D["DKIHON_T_1_1_1"].S = D["X_TYOSYUGIMUSYANM"].S;

                // 新報告書イメージ対応
                if(D["DKIHON_T_1_1_3"].S == string.Empty && D["DKIHON_T_1_1_4"].S == string.Empty) D["DKIHON_T_1_1_5"].I = 0;
                else if(D["DKIHON_T_1_1_3"].S == string.Empty || D["DKIHON_T_1_1_4"].S == string.Empty) D["DKIHON_T_1_1_5"].I = 2;
                else if(SchemaUtility.CheckMailAddress_eLTAX(D["DKIHON_T_1_1_3"].S) != string.Empty) D["DKIHON_T_1_1_5"].I = 3;
                else if(D["DKIHON_T_1_1_3"].S != D["DKIHON_T_1_1_4"].S) D["DKIHON_T_1_1_5"].I = 4;
                else D["DKIHON_T_1_1_5"].I = 1;
            }
            catch(Exception e)
            {
                throw e;
            }
        }

        #endregion
    }
}
