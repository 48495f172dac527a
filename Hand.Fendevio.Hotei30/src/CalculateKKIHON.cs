/*
 * Derives dependent fields of the KKIHON basic-information form inside the shared DataManager D.
 * It copies two flags into X_ fields, then fills or clears two start/end month periods depending
 * on the switches KKIHON_T_1_1_6 and KKIHON_T_1_1_18, using X_NENBUN as the year. It then builds a
 * twelve-month sequence in KKIHON_T_2_1_1 to _13 from the first month. Finally it caps the day
 * value KKIHON_T_2_5_1 to each month's length into KKIHON_T_2_2_1 to _12. The day step reads the
 * months the sequence step writes, so those two must stay in this order.
 */
using System;

using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// 基本情報（＝納税者情報登録一覧）／計算用：便宜上Version1.0を基準と仮定した
    /// </summary>
    public class CalculateKKIHON : ICalculate
    {
        public string FormName
        {
            get { return "KKIHON"; }
        }

        public void Calculate(DataManager D, System.EventArgs eventArgs_)
        {
            try
            {
                int Mw = 0, i = 0;

                D["X_SOSINKUBUN"].I = D["KKIHON_T_1_1_7"].I;
                D["X_ELTAX"].I = D["KKIHON_T_1_1_8"].I;
                /// 事業年度
                if (D["KKIHON_T_1_1_6"].I == 0)
                {
                    // A Default attribute on fields 10 and 12 is promoted to Normal first, so the
                    // check below sees Normal for them.
                    if (D["KKIHON_T_1_1_10"].A == FieldAttribute.Default) D["KKIHON_T_1_1_10"].A = FieldAttribute.Normal;
                    if (D["KKIHON_T_1_1_12"].A == FieldAttribute.Default) D["KKIHON_T_1_1_12"].A = FieldAttribute.Normal;

                    D["KKIHON_T_1_1_9"].I = D["X_NENBUN"].I;
                    // A Normal start month is reset to 1; otherwise a start later than the end is
                    // pulled down to the end's S value. This compares against field 12 before it
                    // is overwritten with 6 below.
                    if (D["KKIHON_T_1_1_10"].A == FieldAttribute.Normal)
                        D["KKIHON_T_1_1_10"].I = 1;

                    else if (D["KKIHON_T_1_1_10"].I > D["KKIHON_T_1_1_12"].I)
                        D["KKIHON_T_1_1_10"].SS = D["KKIHON_T_1_1_12"].S;
                    
                    D["KKIHON_T_1_1_11"].I = D["X_NENBUN"].I;
                    D["KKIHON_T_1_1_12"].I = 6;
                }
                else
                {
                    // Nonzero switch: both fields go back to Default and the whole period is
                    // zeroed.
                    D["KKIHON_T_1_1_10"].A = FieldAttribute.Default;
                    D["KKIHON_T_1_1_12"].A = FieldAttribute.Default;

                    D["KKIHON_T_1_1_9"].I = 0;
                    D["KKIHON_T_1_1_10"].I = 0;
                    D["KKIHON_T_1_1_11"].I = 0;
                    D["KKIHON_T_1_1_12"].I = 0;
                }

                /// 事務年度
                if (D["KKIHON_T_1_1_18"].I == 0)
                {
                    // Same pattern as the block above, with 18 as the switch, start month 7 and
                    // end month 12.
                    if (D["KKIHON_T_1_1_14"].A == FieldAttribute.Default) D["KKIHON_T_1_1_14"].A = FieldAttribute.Normal;
                    if (D["KKIHON_T_1_1_16"].A == FieldAttribute.Default) D["KKIHON_T_1_1_16"].A = FieldAttribute.Normal;

                    D["KKIHON_T_1_1_13"].I = D["X_NENBUN"].I;
                    if (D["KKIHON_T_1_1_14"].A == FieldAttribute.Normal)
                        D["KKIHON_T_1_1_14"].I = 7;

                    else if (D["KKIHON_T_1_1_14"].I > D["KKIHON_T_1_1_16"].I)
                        D["KKIHON_T_1_1_14"].SS = D["KKIHON_T_1_1_16"].S;
                    
                    D["KKIHON_T_1_1_15"].I = D["X_NENBUN"].I;
                    D["KKIHON_T_1_1_16"].I = 12;
                }
                else
                {
                    D["KKIHON_T_1_1_14"].A = FieldAttribute.Default;
                    D["KKIHON_T_1_1_16"].A = FieldAttribute.Default;

                    D["KKIHON_T_1_1_13"].I = 0;
                    D["KKIHON_T_1_1_14"].I = 0;
                    D["KKIHON_T_1_1_15"].I = 0;
                    D["KKIHON_T_1_1_16"].I = 0;
                }

                /// 事務年度③
                Mw=0;
                // Each month after the first is the previous one plus 1, and 12 or more wraps to
                // 1. A 0 stays 0, and a negative value matches no branch and is copied on
                // unchanged. Example: starting at 4 gives 4, 5, …, 12, 1, 2, 3.
                for (i = 0; i < 11; i++)
                {
                    Mw = D["KKIHON_T_2_1_" + Convert.ToString(i + 1)].I;
                    if (Mw >= 12)
                    {
                        Mw = 1;
                    }
                    else if (Mw > 0)
                    {
                        Mw++;
                    }
                    else if (Mw == 0)
                    {
                        Mw = 0;
                    }
                    D["KKIHON_T_2_1_" + Convert.ToString(i + 2)].I = Mw;
                }
                // Field 13 duplicates the twelfth month.
                D["KKIHON_T_2_1_13"].I = D["KKIHON_T_2_1_12"].I;

                int cmw = 0;
                // Each day field becomes KKIHON_T_2_5_1 capped at that month's length, so 31 in
                // month 6 gives 30. Month 0 gives 0, and a month outside 0 to 12 leaves the stored
                // day unchanged.
                for (i = 0; i < 12; i++)
                {
                    cmw = D["KKIHON_T_2_2_" + Convert.ToString(i + 1)].I;
                    switch (D["KKIHON_T_2_1_" + Convert.ToString(i + 1)].I)
                    {
                        case 0:
                            cmw = 0;
                            break;

                        case 1:

                        case 3:

                        case 5:

                        case 7:

                        case 8:

                        case 10:

                        case 12:
                            cmw = (D["KKIHON_T_2_5_1"].I <= 30) ? D["KKIHON_T_2_5_1"].I : 31;

                            break;

                        case 4:

                        case 6:

                        case 9:

                        case 11:
                            cmw = (D["KKIHON_T_2_5_1"].I <= 29) ? D["KKIHON_T_2_5_1"].I : 30;
                            break;

                        case 2:
                            // February allows 29 days when X_NENBUN is divisible by 4, else 28.
                            // With a day value of 31, X_NENBUN 7 yields 28 and X_NENBUN 8 yields
                            // 29.
                            cmw = (D["X_NENBUN"].I % 4 == 0) ?
                                ((D["KKIHON_T_2_5_1"].I <= 28) ? D["KKIHON_T_2_5_1"].I : 29)
                                : ((D["KKIHON_T_2_5_1"].I <= 27) ? D["KKIHON_T_2_5_1"].I : 28);
                            break;
                    }
                    D["KKIHON_T_2_2_" + Convert.ToString(i + 1)].I = cmw;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
