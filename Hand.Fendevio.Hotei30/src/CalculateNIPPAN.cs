/*
 * Fills each NIPPAN1 row, taken in VIEWIDX order, from keyed values read through the DataManager
 * and, for one row, from a total over the KOBETU5 table. For the row at loop position n (0-based),
 * every key read has the form NSYKEI_T_g_f_{n+1}, so row order and key suffix must line up. Within
 * a row the steps depend on each other: the flags A_C51 to A_C56 are set first, then the era and
 * year columns, then the amount columns, then C71 to C86 derived from those amounts, and last the
 * era codes built from the year columns. The static helpers each sum one column over every row of
 * a KOBETU table and swallow any error.
 */
using System;
using System.Data;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Hotei30;

namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// Implements ICalculate for the form named NIPPAN; Calculate rewrites NIPPAN1 rows in place
    /// instead of returning values.
    /// </summary>
    public class CalculateNIPPAN : ICalculate
    {
        /// <summary>
        /// Returns the fixed name NIPPAN, the same stem as the NIPPAN1 table that Calculate edits.
        /// </summary>
        public string FormName
        {
            get
            {
                return "NIPPAN";
            }
        }
        /// <summary>
        /// Runs once over all NIPPAN1 rows and does not read eventArgs_. Any exception is rethrown,
        /// so rows finished before the failure stay changed.
        /// </summary>
        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            try
            {
                // An empty filter selects every row, sorted ascending by VIEWIDX; the loop index
                // vIdx picks the key suffix {vIdx+1}, while VIEWIDX itself drives the era choices
                // below.
                DataRow[] vRs = D.T.Tables["NIPPAN1"].Select("", "VIEWIDX");
                DB.NIPPAN1Row P;
                int vIdx;
                int vVCnt = vRs.Length;
                // Reassigned for each row at the vX sum below, where it holds that row's total of
                // C16 to C66 plus C70.
                decimal vX = 0;
                // Declared outside the loop and only reassigned for A_C71 codes 0, 3 or 4, so any
                // other code leaves the value set by an earlier row (0 for the first row).
                decimal vDelNeg = 0;

                //改正年度により、明細書、未確定SET
                byte vH_No = 0;
                // A zero KKIHON_T_1_1_5 value selects 4, anything else 2; with 4, a flag already
                // holding 3 is kept, so a 3 survives only in that case.
                if( D["KKIHON_T_1_1_5"].I == 0 )
                    vH_No = 4;
                else
                    vH_No = 2;

                //表題等
                for(vIdx = 0; vIdx < vVCnt; vIdx++)
                {
                    // The as cast yields null for a row of another type, and the next call then
                    // throws into the catch below.
                    P = vRs[vIdx] as DB.NIPPAN1Row;
                    // BeginEdit holds back the row's change events until EndEdit at the end of the
                    // loop body, so all columns of the row are committed together.
                    P.BeginEdit();

                    //表題等 明細書番号
                    if( vH_No == 4 && P.A_C51 == 3 )
                    { }
                    else
                        P.A_C51 = vH_No;
                    if( vH_No == 4 && P.A_C52 == 3 )
                    { }
                    else
                        P.A_C52 = vH_No;
                    if( vH_No == 4 && P.A_C53 == 3 )
                    { }
                    else
                        P.A_C53 = vH_No;
                    if( vH_No == 4 && P.A_C54 == 3 )
                    { }
                    else
                        P.A_C54 = vH_No;
                    if( vH_No == 4 && P.A_C55 == 3 )
                    { }
                    else
                        P.A_C55 = vH_No;
                    if( vH_No == 4 && P.A_C56 == 3 )
                    { }
                    else
                        P.A_C56 = vH_No;

                    //年号
                    //C96
                    if( D["X_NENBUN"].I <= 31 )  //平成年分
                        P.C96 = "平成";
                    else if( D["X_NENBUN"].I == 32 )  //令和開始年度
                    {
                        // In year key 32 the early rows keep the older era: VIEWIDX up to 2 when
                        // C80 is 0, or up to 3 when C80 is 1, 2 or 3; any other C80 value gives
                        // the newer era for every row.
                        if( P.C80 == 0 )  //一時払終身保険等
                        {
                            if(P.VIEWIDX <= 2)
                                P.C96 = "平成";
                            else
                                P.C96 = "令和";
                        }
                        else  //一時払変額保険
                        {
                            if(P.VIEWIDX <= 3 && (P.C80 == 1 || P.C80 == 2 || P.C80 == 3))
                                P.C96 = "平成";
                            else
                                P.C96 = "令和";
                        }
                    }
                    else  //令和年分
                        P.C96 = "令和";

                    //令和 = 改正年度で分かれる
                    if( D["X_NENBUN"].I <= 31 )  //平成31年
                    {
                        // Up to key 31 the early rows (same split as C96) get the previous year
                        // and the rest the year itself; e.g. key 31, C80 0, VIEWIDX 2 gives 30.
                        if( P.C80 == 0 )  //一時払終身保険等
                        {
                            if(P.VIEWIDX <= 2)
                                P.C75 = D["X_NENBUN"].I - 1;
                            else
                                P.C75 = D["X_NENBUN"].I;
                        }
                        else  //一時払変額保険
                        {
                            if(P.VIEWIDX <= 3 && (P.C80 == 1 || P.C80 == 2 || P.C80 == 3))
                                P.C75 = D["X_NENBUN"].I - 1;
                            else
                                P.C75 = D["X_NENBUN"].I;
                        }

                    }
                    else if( D["X_NENBUN"].I == 32 ) //令和改正年度
                    {
                        // At key 32 the early rows stay on the old count (31) while the rest
                        // restart at 32 - 30 = 2.
                        if( P.C80 == 0 )
                        {
                            if(P.VIEWIDX <= 2)
                                P.C75 = D["X_NENBUN"].I - 1;
                            else
                                P.C75 = D["X_NENBUN"].I - 30;
                        }
                        else
                        {
                            if(P.VIEWIDX <= 3 && (P.C80 == 1 || P.C80 == 2 || P.C80 == 3))
                                P.C75 = D["X_NENBUN"].I - 1;
                            else
                                P.C75 = D["X_NENBUN"].I - 30;
                        }
                    }
                    else     //令和改正年度以降
                    {
                        // After 32 both counts use the newer era: for key 33, early rows get 33 -
                        // 31 = 2 and the rest 33 - 30 = 3.
                        if( P.C80 == 0 )
                        {
                            if(P.VIEWIDX <= 2)
                                P.C75 = D["X_NENBUN"].I - 31;
                            else
                                P.C75 = D["X_NENBUN"].I - 30;
                        }
                        else
                        {
                            if(P.VIEWIDX <= 3 && (P.C80 == 1 || P.C80 == 2 || P.C80 == 3))
                                P.C75 = D["X_NENBUN"].I - 31;
                            else
                                P.C75 = D["X_NENBUN"].I - 30;
                        }
                    }

                    // C98 and C76 switch one year earlier than C96 and C75: the split happens at
                    // key 31 and uses VIEWIDX up to 4, whatever C80 holds.
                    if( D["X_NENBUN"].I <= 30 )
                    {
                        //年号
                        P.C98 = "平成";
                    }
                    else if( D["X_NENBUN"].I == 31 )  //令和改正年度
                    {
                        if( P.VIEWIDX <= 4 )
                            P.C98 = "平成";
                        else
                            P.C98 = "令和";
                    }
                    else     //令和改正年度以降
                    {
                        //年号
                        P.C98 = "令和";
                    }

                    //年
                    if( D["X_NENBUN"].I <= 30 )  //平成30年
                    {
                        //年
                        P.C76 = D["X_NENBUN"].I;
                    }
                    else if( D["X_NENBUN"].I == 31 )  //令和改正年度
                    {
                        // At key 31, VIEWIDX 5 or more gives 31 - 30 = 1; C76 must be set here
                        // before C11, C21, C41, C51 and C61 copy it.
                        if( P.VIEWIDX <= 4 )
                            P.C76 = D["X_NENBUN"].I;
                        else
                            P.C76 = D["X_NENBUN"].I - 30;
                    }
                    else     //令和改正年度以降
                    {
                        //年
                        P.C76 = D["X_NENBUN"].I - 30;
                    }

                    // C77 holds VIEWIDX so that C22, C42, C52 and C62 can copy it when their group
                    // amount is nonzero.
                    P.C77 = P.VIEWIDX;

                    // C11 follows C76 except at key 31, where NSYKEI_T_1_9 decides: 4 or less
                    // gives 31, more gives 1; a zero NSYKEI_T_1_4 amount sets it to 0.
                    if(Utility.DataFieldInputCheck(P.A_C11))
                    {
                        //平成改正年度
                        if( D["X_NENBUN"].I <= 30 )
                        {
                            P.C11 = D[string.Format("NSYKEI_T_1_4_{0}", vIdx + 1)].C != 0 ? (int)P.C76 : 0;
                        }
                        else if( D["X_NENBUN"].I == 31 )  //令和改正年度
                        {
                            if( D[string.Format("NSYKEI_T_1_4_{0}", vIdx + 1)].C != 0 )
                            {
                                if( D[string.Format("NSYKEI_T_1_9_{0}", vIdx + 1)].I <= 4 )  //平成
                                    P.C11 = D["X_NENBUN"].I;
                                else    //令和
                                    P.C11 = D["X_NENBUN"].I - 30;
                            }
                            else
                                P.C11 = 0;
                        }
                        else    //令和改正年度以降
                        {
                            P.C11 = D[string.Format("NSYKEI_T_1_4_{0}", vIdx + 1)].C != 0 ? (int)P.C76 : 0;
                        }
                    }

                    // C12 takes NSYKEI_T_1_9 and C13 takes NSYKEI_T_1_2, each only when the
                    // NSYKEI_T_1_4 amount is nonzero, else 0; C14 to C16 copy _3, _4 and _5 as
                    // they stand.
                    if(Utility.DataFieldInputCheck(P.A_C12))
                        P.C12 = D[string.Format("NSYKEI_T_1_4_{0}", vIdx + 1)].C != 0 ? D[string.Format("NSYKEI_T_1_9_{0}", vIdx + 1)].I : 0;
                    if(Utility.DataFieldInputCheck(P.A_C13))
                        P.C13 = D[string.Format("NSYKEI_T_1_4_{0}", vIdx + 1)].C != 0 ? D[string.Format("NSYKEI_T_1_2_{0}", vIdx + 1)].I : 0;
                    if(Utility.DataFieldInputCheck(P.A_C14))
                        P.C14 = D[string.Format("NSYKEI_T_1_3_{0}", vIdx + 1)].I;
                    if(Utility.DataFieldInputCheck(P.A_C15))
                        P.C15 = D[string.Format("NSYKEI_T_1_4_{0}", vIdx + 1)].C;
                    if(Utility.DataFieldInputCheck(P.A_C16))
                        P.C16 = D[string.Format("NSYKEI_T_1_5_{0}", vIdx + 1)].C;

                    // Groups 2, 3, 4 and 5 (columns C2x, C4x, C5x, C6x) repeat one pattern: year
                    // from C76, row number from C77 and then _2 when the group's _4 amount is
                    // nonzero, with _3, _4 and _5 copied as they stand.
                    if(Utility.DataFieldInputCheck(P.A_C21))
                        P.C21 = D[string.Format("NSYKEI_T_2_4_{0}", vIdx + 1)].C != 0 ? (int)P.C76 : 0;
                    if(Utility.DataFieldInputCheck(P.A_C22))
                        P.C22 = D[string.Format("NSYKEI_T_2_4_{0}", vIdx + 1)].C != 0 ? (int)P.C77 : 0;
                    if(Utility.DataFieldInputCheck(P.A_C23))
                        P.C23 = D[string.Format("NSYKEI_T_2_4_{0}", vIdx + 1)].C != 0 ? D[string.Format("NSYKEI_T_2_2_{0}", vIdx + 1)].I : 0;
                    if(Utility.DataFieldInputCheck(P.A_C24))
                        P.C24 = D[string.Format("NSYKEI_T_2_3_{0}", vIdx + 1)].I;
                    if(Utility.DataFieldInputCheck(P.A_C25))
                        P.C25 = D[string.Format("NSYKEI_T_2_4_{0}", vIdx + 1)].C;
                    if(Utility.DataFieldInputCheck(P.A_C26))
                        P.C26 = D[string.Format("NSYKEI_T_2_5_{0}", vIdx + 1)].C;

                    // Group 20 fills only C35 and C36, with no year or row columns.
                    if(Utility.DataFieldInputCheck(P.A_C35))
                        P.C35 = D[string.Format("NSYKEI_T_20_4_{0}", vIdx + 1)].C;  //納付額
                    if(Utility.DataFieldInputCheck(P.A_C36))
                        P.C36 = D[string.Format("NSYKEI_T_20_5_{0}", vIdx + 1)].C;  //負担額

                    if(Utility.DataFieldInputCheck(P.A_C41))
                        P.C41 = D[string.Format("NSYKEI_T_3_4_{0}", vIdx + 1)].C != 0 ? (int)P.C76 : 0;
                    if(Utility.DataFieldInputCheck(P.A_C42))
                        P.C42 = D[string.Format("NSYKEI_T_3_4_{0}", vIdx + 1)].C != 0 ? (int)P.C77 : 0;
                    if(Utility.DataFieldInputCheck(P.A_C43))
                        P.C43 = D[string.Format("NSYKEI_T_3_4_{0}", vIdx + 1)].C != 0 ? D[string.Format("NSYKEI_T_3_2_{0}", vIdx + 1)].I : 0;
                    if(Utility.DataFieldInputCheck(P.A_C44))
                        P.C44 = D[string.Format("NSYKEI_T_3_3_{0}", vIdx + 1)].I;
                    if(Utility.DataFieldInputCheck(P.A_C45))
                        P.C45 = D[string.Format("NSYKEI_T_3_4_{0}", vIdx + 1)].C;
                    if(Utility.DataFieldInputCheck(P.A_C46))
                        P.C46 = D[string.Format("NSYKEI_T_3_5_{0}", vIdx + 1)].C;

                    // A_C51 to A_C56 were set from vH_No at the top of the loop, so these checks
                    // see those values.
                    if(Utility.DataFieldInputCheck(P.A_C51))
                        P.C51 = D[string.Format("NSYKEI_T_4_4_{0}", vIdx + 1)].C != 0 ? (int)P.C76 : 0;
                    if(Utility.DataFieldInputCheck(P.A_C52))
                        P.C52 = D[string.Format("NSYKEI_T_4_4_{0}", vIdx + 1)].C != 0 ? (int)P.C77 : 0;
                    if(Utility.DataFieldInputCheck(P.A_C53))
                        P.C53 = D[string.Format("NSYKEI_T_4_4_{0}", vIdx + 1)].C != 0 ? D[string.Format("NSYKEI_T_4_2_{0}", vIdx + 1)].I : 0;
                    if(Utility.DataFieldInputCheck(P.A_C54))
                        P.C54 = D[string.Format("NSYKEI_T_4_3_{0}", vIdx + 1)].I;
                    if(Utility.DataFieldInputCheck(P.A_C55))
                        P.C55 = D[string.Format("NSYKEI_T_4_4_{0}", vIdx + 1)].C;
                    if(Utility.DataFieldInputCheck(P.A_C56))
                        P.C56 = D[string.Format("NSYKEI_T_4_5_{0}", vIdx + 1)].C;

                    if(Utility.DataFieldInputCheck(P.A_C61))
                        P.C61 = D[string.Format("NSYKEI_T_5_4_{0}", vIdx + 1)].C != 0 ? (int)P.C76 : 0;
                    if(Utility.DataFieldInputCheck(P.A_C62))
                        P.C62 = D[string.Format("NSYKEI_T_5_4_{0}", vIdx + 1)].C != 0 ? (int)P.C77 : 0;
                    if(Utility.DataFieldInputCheck(P.A_C63))
                        P.C63 = D[string.Format("NSYKEI_T_5_4_{0}", vIdx + 1)].C != 0 ? D[string.Format("NSYKEI_T_5_2_{0}", vIdx + 1)].I : 0;
                    if(Utility.DataFieldInputCheck(P.A_C64))
                        P.C64 = D[string.Format("NSYKEI_T_5_3_{0}", vIdx + 1)].I;
                    if(Utility.DataFieldInputCheck(P.A_C65))
                        P.C65 = D[string.Format("NSYKEI_T_5_4_{0}", vIdx + 1)].C;
                    if(Utility.DataFieldInputCheck(P.A_C66))
                        P.C66 = D[string.Format("NSYKEI_T_5_5_{0}", vIdx + 1)].C;

                    // C70 and C87 add the _6 and _7 values of groups 1, 2, 20 and 5 only; groups 3
                    // and 4 are left out of both sums.
                    if(Utility.DataFieldInputCheck(P.A_C70))
                        P.C70 = D[string.Format("NSYKEI_T_1_6_{0}", vIdx + 1)].C
                            + D[string.Format("NSYKEI_T_2_6_{0}", vIdx + 1)].C
                            + D[string.Format("NSYKEI_T_20_6_{0}", vIdx + 1)].C
                            + D[string.Format("NSYKEI_T_5_6_{0}", vIdx + 1)].C;

                    //支払総額
                    P.C87 = D[string.Format("NSYKEI_T_1_7_{0}", vIdx + 1)].C
                            + D[string.Format("NSYKEI_T_2_7_{0}", vIdx + 1)].C
                            + D[string.Format("NSYKEI_T_20_7_{0}", vIdx + 1)].C
                            + D[string.Format("NSYKEI_T_5_7_{0}", vIdx + 1)].C;

                    // A column skipped by its input check keeps its stored value and still counts
                    // in this sum.
                    vX = P.C16 + P.C26 + P.C36 + P.C46 + P.C56 + P.C66 + P.C70;

                    //既払込相当額
                    decimal vW;
                    if(Utility.DataFieldInputCheck(P.A_C71))
                    {
                        vW = 0;
                        // C71 becomes the smaller of -C87 and vX; e.g. C87 -300 and vX 500 give
                        // 300, while C87 -800 and vX 500 give 500.
                        if( -P.C87 <= vX )  //還付相当額
                            vW = -P.C87;
                        else    //既払込相当額
                            vW = vX;
                        P.C71 = vW;
                    }
                    //支払保険料等X
                    P.C72 = vX - P.C71;
                    // When the A_C71 check skipped the block above, the stored C71 is used; e.g.
                    // 500 - 300 gives 200, and a negative difference is clamped to 0.
                    if( P.C72 < 0 )
                        P.C72 = 0;

                    //支払保険料相当額 = 支払保険料等X + (納付額合計Xまたは負担額合計X)
                    P.C74 = P.C72 + P.C73;
                    // C73 is not written in this method, so its stored value is added; the sum is
                    // clamped to 0.
                    if( P.C74 < 0 )
                        P.C74 = 0;

                    //本年分の保険料等 1029の負の値
                    P.C82 = vX;

                    //納付額合計X
                    if(vIdx == 11)  //保険会社11一時払
                    {
                        // For the row at position 11 (the twelfth by VIEWIDX) with code 4 or 0,
                        // the KOBETU5 C1029 total is subtracted from C87; e.g. C87 -300 and a
                        // total of -100 give -200.
                        if( P.A_C71 == 4 || P.A_C71 == 0 )  //還付相当額
                            vDelNeg = P.C87 - Kobetu5_1029_Total(D); //支払総額 - 情報提供の負の値
                        else if( P.A_C71 == 3 )  //既払込相当額
                            vDelNeg = P.C71 * (-1);  //既払込相当額*(-1)
                    }
                    else
                    {
                        // Other rows take C87 unchanged for code 4 or 0; code 3 gives -C71 in both
                        // branches.
                        if( P.A_C71 == 4 || P.A_C71 == 0 )  //還付相当額
                            vDelNeg = P.C87;
                        else if( P.A_C71 == 3 )  //既払込相当額
                            vDelNeg = P.C71 * (-1);  //既払込相当額*(-1)
                    }
                    // C84 is vX plus this value; e.g. vX 500 with code 4 and C87 -300 gives 200,
                    // and with C87 -800 gives -300.
                    P.C83 = vDelNeg;

                    //総額Xの制御
                    P.C84 = P.C82 + P.C83;

                    //前月還付金額なしponicの制御
                    if( P.C84 >= 0 )  //総額がマイナス値ではない場合
                    {
                        // For a non-negative C84, only position 11 with a nonzero KOBETU5 total
                        // gets text; a negative C84 always gets text, which differs between
                        // position 11 and the other rows.
                        if( vIdx == 11 )  //保険会社11一時払
                        {
                            if( Kobetu5_1029_Total(D) != 0 )
                                P.C85 = "翌年還付金額";  //情報提供記入がある場合表記
                            else
                                P.C85 = string.Empty;
                        }
                        else
                            P.C85 = string.Empty;
                    }
                    else
                    {
                        //前月還付金額
                        P.C85 = vIdx == 11 ? "翌年還付金額" : "翌月還付金額";
                    }

                    //前月還付金額なしponicの制御
                    if( P.C84 >= 0 )  //総額がマイナス値ではない場合
                    {
                        if( vIdx == 11 )  //保険会社11一時払
                        {
                            // The KOBETU5 total is recomputed on each call, and its negation
                            // becomes C86 only when it is nonzero.
                            if( Kobetu5_1029_Total(D) != 0 )
                                P.C86 = Kobetu5_1029_Total(D) * (-1);  //情報提供あればその値
                            else
                                P.C86 = 0;
                        }
                        else
                            P.C86 = 0;
                    }
                    else
                    {
                        // For a negative C84, C72 is subtracted: C84 -300 with C72 0 gives C86
                        // -300.
                        P.C86 = P.C84 - P.C72;
                    }

                    //年号
                    P.C95 = Utility.GengoNo(P.C96);
                    // C95 and C97 are derived from the era strings C96 and C98, so those must
                    // already be set.
                    P.C97 = Utility.GengoNo(P.C98);

                    //納付調書（電子化ファイル）対応ぽに
                    P.C89 = HoteiUtility.GengoNoNoufushoDenshi(D["X_NENBUN"].I, P.C11);
                    // Each of C89 to C94 combines the year key with one year column; C67 is read
                    // as stored, since this method does not write it.
                    P.C90 = HoteiUtility.GengoNoNoufushoDenshi(D["X_NENBUN"].I, P.C21);
                    P.C91 = HoteiUtility.GengoNoNoufushoDenshi(D["X_NENBUN"].I, P.C41);
                    P.C92 = HoteiUtility.GengoNoNoufushoDenshi(D["X_NENBUN"].I, P.C51);
                    P.C93 = HoteiUtility.GengoNoNoufushoDenshi(D["X_NENBUN"].I, P.C61);
                    P.C94 = HoteiUtility.GengoNoNoufushoDenshi(D["X_NENBUN"].I, P.C67);

                    // EndEdit commits every column change made to this row since BeginEdit.
                    P.EndEdit();

                }
            }
            catch(Exception e)
            {
                throw e;
            }
        }

        //情報提供記入欄があるかぽに
        public static decimal Kobetu5_1029_Total(DataManager D)
        {
            // Starts at 0, so an empty KOBETU5 table or one that cannot be read gives 0.
            decimal vW = 0;
            try
            {
                // Rows are summed in VIEWIDX order; the order does not change the decimal total.
                DataRow[] vRs = D.T.Tables["KOBETU5"].Select("", "VIEWIDX");

                for(int vIdx = 0; vIdx < vRs.Length; vIdx++)
                {
                    //1029 支払保険料一時金の額
                    vW += (decimal)vRs[vIdx]["C1029"];
                }
            }
            catch
            {
            }
            // Any exception, such as a missing table or a DBNull C1029 that fails the decimal
            // cast, is swallowed, and the sum reached up to that row is returned.
            return vW;
        }

        /// <summary>
        /// Same pattern as Kobetu5_1029_Total, summing column C242 over every KOBETU1 row.
        /// </summary>
        public static decimal Kobetu1_242_Total(DataManager D)
        {
            decimal vW = 0;
            try
            {
                DataRow[] vRs = D.T.Tables["KOBETU1"].Select("", "VIEWIDX");

                for(int vIdx = 0; vIdx < vRs.Length; vIdx++)
                {
                    //積立利息配当金額 242
                    vW += (decimal)vRs[vIdx]["C242"];
                }
            }
            catch
            {
            }
            // Returns 0 for an empty table, or the partial sum if a row fails to read.
            return vW;
        }

        /// <summary>
        /// Same pattern again, summing column C243 over every KOBETU1 row.
        /// </summary>
        public static decimal Kobetu1_243_Total(DataManager D)
        {
            decimal vW = 0;
            try
            {
                DataRow[] vRs = D.T.Tables["KOBETU1"].Select("", "VIEWIDX");

                for(int vIdx = 0; vIdx < vRs.Length; vIdx++)
                {
                    //割戻金の額 243
                    vW += (decimal)vRs[vIdx]["C243"];
                }
            }
            catch
            {
            }
            // Returns 0 for an empty table, or the partial sum if a row fails to read.
            return vW;
        }
    }
}
