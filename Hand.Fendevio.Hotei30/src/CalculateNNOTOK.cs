/*
 * Fills every row of the NNOTOK1 table, taken in VIEWIDX order, from values held in the
 * DataManager D. For each row it first sets era labels ("平成" or "令和") and year numbers from
 * X_NENBUN and the KKIHON_T_1_1_* entries. It then walks an index y over a per-row range and folds
 * five numbered groups of NSYKEI_T_* entries into start/end markers and running totals. Those
 * results reach the C columns only where Utility.DataFieldInputCheck accepts the matching A_ flag,
 * and the balance columns C73 to C90 are derived from them afterwards. Row position matters: rows
 * at index 0 and 1 get their own label and amount rules, and one amount can carry over from one
 * row to the next.
 */
using System;

namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// Holds no fields; every working value is local to Calculate, so nothing is shared between
    /// calls beyond what is stored in D.
    /// </summary>
    public class CalculateNNOTOK : Hand.Fendevio.Lambda.ICalculate
    {
        public string FormName
        {
            get
            {
                return "NNOTOK";
            }
        }

        /// <summary>
        /// D supplies both the NNOTOK1 table and keyed entries read through D[...], whose .I value
        /// is used as an int and .C value as a decimal; eventArgs_ is not read. Each row is
        /// recalculated completely on every call, and its results are written back into the same
        /// row.
        /// </summary>
        public void Calculate(Hand.Fendevio.Lambda.DataManager D, EventArgs eventArgs_)
        {
            try
            {
                // An empty filter selects every row, sorted ascending by VIEWIDX, so i below is
                // the position in that order rather than the VIEWIDX value itself. An empty table
                // leaves the loop with nothing to do.
                System.Data.DataRow[] r = D.T.Tables["NNOTOK1"].Select("", "VIEWIDX");
                DB.NNOTOK1Row dr;
                int i, i_max;
                // Declared outside the row loop, so when no branch below assigns it (A_C73 not 0,
                // 3 or 4) a row inherits the previous row's value, and the first such row gets 0.
                decimal mZeijuNofu0 = 0;
                byte mZandaka0;

                // mZandaka0 is 4 when KKIHON_T_1_1_5 is 0 and 2 for any other value; it is the
                // value pushed into the A_C51..A_C58 flags below.
                mZandaka0 = (byte)(D["KKIHON_T_1_1_5"].I == 0 ? 4 : 2);

                i_max = r.Length;
                for (i = 0; i < i_max; i++)
                {
                    dr = r[i] as DB.NNOTOK1Row;
                    // BeginEdit holds the many assignments until EndEdit at the end of the
                    // iteration. The eight lines that follow reset each A_C51..A_C58 flag to
                    // mZandaka0 on every pass, except that a flag already equal to 3 is kept when
                    // mZandaka0 is 4. Because this runs before the DataFieldInputCheck calls on
                    // the same flags further down, it decides whether C51..C58 get overwritten for
                    // this row.
                    dr.BeginEdit();
                    //毎回更新
                    if ((!((mZandaka0 == 4 && dr.A_C51 == 3)))) dr.A_C51 = mZandaka0;
                    if ((!((mZandaka0 == 4 && dr.A_C52 == 3)))) dr.A_C52 = mZandaka0;
                    if ((!((mZandaka0 == 4 && dr.A_C53 == 3)))) dr.A_C53 = mZandaka0;
                    if ((!((mZandaka0 == 4 && dr.A_C54 == 3)))) dr.A_C54 = mZandaka0;
                    if ((!((mZandaka0 == 4 && dr.A_C55 == 3)))) dr.A_C55 = mZandaka0;
                    if ((!((mZandaka0 == 4 && dr.A_C56 == 3)))) dr.A_C56 = mZandaka0;
                    if ((!((mZandaka0 == 4 && dr.A_C57 == 3)))) dr.A_C57 = mZandaka0;
                    if ((!((mZandaka0 == 4 && dr.A_C58 == 3)))) dr.A_C58 = mZandaka0;
                    // C100 defaults to "令和". It becomes "平成" for any X_NENBUN up to 31. At 32 it
                    // becomes "平成" only for the row with VIEWIDX 1 whose KKIHON_T_1_1_12 is at
                    // most 2 (C84 = 0), or at most 3 when C84 is 1, 2 or 3.
                    string mGengo = "令和";
                    if (D["X_NENBUN"].I <= 31)
                    {
                        mGengo = "平成";
                    }
                    else if (D["X_NENBUN"].I == 32)
                    {
                        if (dr.C84 == 0)
                        {
                            if ((dr.VIEWIDX == 1 && D["KKIHON_T_1_1_12"].I <= 2))
                            {
                                mGengo = "平成";
                            }
                        }
                        else
                        {
                            if ((dr.VIEWIDX == 1 && D["KKIHON_T_1_1_12"].I <= 3))
                            {
                                if (dr.C84 == 1 || dr.C84 == 2 || dr.C84 == 3)
                                {
                                    mGengo = "平成";
                                }
                            }
                        }
                    }
                    dr.C100 = mGengo;

                    // C77 follows the same row and cutoff test as C100. Up to 31 the test gives
                    // X_NENBUN-1, otherwise X_NENBUN. At 32 it gives X_NENBUN-1, otherwise
                    // X_NENBUN-30. Above 32 it gives X_NENBUN-31, otherwise X_NENBUN-30. Example:
                    // X_NENBUN 33 gives 2 for a matching first row and 3 for any other row.
                    if (D["X_NENBUN"].I <= 31)
                    {
                        if (dr.C84 == 0)
                        {
                            dr.C77 = ((dr.VIEWIDX == 1 && D["KKIHON_T_1_1_12"].I <= 2)) ? D["X_NENBUN"].I - 1 : D["X_NENBUN"].I;
                        }
                        else
                        {
                            dr.C77 = ((dr.VIEWIDX == 1 && D["KKIHON_T_1_1_12"].I <= 3) && (dr.C84 == 1 || dr.C84 == 2 || dr.C84 == 3)) ? D["X_NENBUN"].I - 1 : D["X_NENBUN"].I;
                        }
                    }
                    else if (D["X_NENBUN"].I == 32)
                    {
                        if (dr.C84 == 0)
                        {
                            dr.C77 = ((dr.VIEWIDX == 1 && D["KKIHON_T_1_1_12"].I <= 2)) ? D["X_NENBUN"].I - 1 : D["X_NENBUN"].I - 30;
                        }
                        else
                        {
                            dr.C77 = ((dr.VIEWIDX == 1 && D["KKIHON_T_1_1_12"].I <= 3) && (dr.C84 == 1 || dr.C84 == 2 || dr.C84 == 3)) ? D["X_NENBUN"].I - 1 : D["X_NENBUN"].I - 30;
                        }
                    }
                    else
                    {
                        if (dr.C84 == 0)
                        {
                            dr.C77 = ((dr.VIEWIDX == 1 && D["KKIHON_T_1_1_12"].I <= 2)) ? D["X_NENBUN"].I - 31 : D["X_NENBUN"].I - 30;
                        }
                        else
                        {
                            dr.C77 = ((dr.VIEWIDX == 1 && D["KKIHON_T_1_1_12"].I <= 3) && (dr.C84 == 1 || dr.C84 == 2 || dr.C84 == 3)) ? D["X_NENBUN"].I - 31 : D["X_NENBUN"].I - 30;
                        }
                    }

                    // C102/C78 are decided by KKIHON_T_1_1_10 and C104/C80 by KKIHON_T_1_1_12,
                    // using the same rule. Up to 30 the result is "平成" with the year unchanged,
                    // and above 31 it is "令和" with year X_NENBUN-30. At exactly 31 the VIEWIDX 1
                    // row stays "平成" with year 31 when its entry is at most 4, and otherwise
                    // switches to "令和" with year 1.
                    if (D["X_NENBUN"].I <= 30)
                    {
                        dr.C102 = "平成";
                    }
                    else if (D["X_NENBUN"].I == 31)
                    {
                        dr.C102 = (dr.VIEWIDX == 1 && (D["KKIHON_T_1_1_10"].I <= 4)) ? "平成" : "令和";
                    }
                    else
                    {
                        dr.C102 = "令和";
                    }

                    if (D["X_NENBUN"].I <= 30)
                    {
                        dr.C78 = D["X_NENBUN"].I;
                    }
                    else if (D["X_NENBUN"].I == 31)
                    {
                        dr.C78 = ((dr.VIEWIDX == 1 && (D["KKIHON_T_1_1_10"].I <= 4))) ? D["X_NENBUN"].I : D["X_NENBUN"].I - 30;
                    }
                    else
                    {
                        dr.C78 = D["X_NENBUN"].I - 30;
                    }
                    // C79 and C81 bound the y loop below. The VIEWIDX 1 row uses KKIHON_T_1_1_10
                    // to KKIHON_T_1_1_12, and every other row uses KKIHON_T_1_1_14 to
                    // KKIHON_T_1_1_16.
                    dr.C79 = (dr.VIEWIDX == 1) ? D["KKIHON_T_1_1_10"].I : D["KKIHON_T_1_1_14"].I;

                    if (D["X_NENBUN"].I <= 30)
                    {
                        dr.C104 = "平成";
                    }
                    else if (D["X_NENBUN"].I == 31)
                    {
                        dr.C104 = (dr.VIEWIDX == 1 && (D["KKIHON_T_1_1_12"].I <= 4)) ? "平成" : "令和";
                    }
                    else
                    {
                        dr.C104 = "令和";
                    }

                    if (D["X_NENBUN"].I <= 30)
                    {
                        dr.C80 = D["X_NENBUN"].I;
                    }
                    else if (D["X_NENBUN"].I == 31)
                    {
                        dr.C80 = ((dr.VIEWIDX == 1 && (D["KKIHON_T_1_1_12"].I <= 4))) ? D["X_NENBUN"].I : D["X_NENBUN"].I - 30;
                    }
                    else
                    {
                        dr.C80 = D["X_NENBUN"].I - 30;
                    }
                    dr.C81 = (dr.VIEWIDX == 1) ? D["KKIHON_T_1_1_12"].I : D["KKIHON_T_1_1_16"].I;
                    // These accumulators and markers are declared inside the row loop, so each row
                    // starts from zero. Every value that is never reached by the y loop stays 0
                    // and is written out as 0.
                    int mNo1_3 = 0;
                    int mNo1_8 = 0;
                    int mNo1_1 = 0;
                    int mNo1_9 = 0;
                    int mNo1_2 = 0;
                    int K_3_1 = 0;
                    int K_3_2 = 0;
                    int K_3_3 = 0;
                    int K_3_4 = 0;
                    int K_3_5 = 0;
                    int K_3_6 = 0;
                    int K_3_7 = 0;
                    int K_3_8 = 0;
                    int K_3_9 = 0;
                    int K_3_10 = 0;
                    int K_3_11 = 0;
                    decimal K_3_12 = 0;
                    decimal K_3_13 = 0;
                    int K_3_14 = 0;
                    int K_3_16 = 0;
                    int K_3_17 = 0;
                    int K_3_18 = 0;
                    int K_3_19 = 0;
                    int K_3_20 = 0;
                    int K_3_21 = 0;
                    int K_3_22 = 0;
                    int K_3_23 = 0;
                    int K_3_24 = 0;
                    int K_3_25 = 0;
                    int K_3_26 = 0;
                    decimal K_3_27 = 0;
                    decimal K_3_28 = 0;
                    decimal K_3_29 = 0;
                    decimal K_3_30 = 0;
                    int K_3_31 = 0;
                    int K_3_32 = 0;
                    decimal K_3_33 = 0;
                    decimal K_3_34 = 0;
                    decimal K_3_35 = 0;
                    decimal K_4 = 0;
                    decimal K_9 = 0;
                    decimal K_9_1 = 0;
                    decimal K_9_2 = 0;
                    decimal K_9_3 = 0;
                    // One flag per group (1 to 5) records whether the group's first y with a
                    // nonzero column 4 has been seen yet, which is when its start values are
                    // captured.
                    bool mFirst1_8 = false;
                    bool mFirst2_8 = false;
                    bool mFirst3_8 = false;
                    bool mFirst4_8 = false;
                    bool mFirst5_8 = false;
                    // The loop is inclusive of both bounds. When C79 is greater than C81 it runs
                    // zero times, and all totals and markers for the row stay 0.
                    for (int y = dr.C79; y <= dr.C81; y++)
                    {
                        //上位の所得

                        if (D[string.Format("NSYKEI_T_1_4_{0}", y)].C != 0)
                        {
                            // The first y with a nonzero NSYKEI_T_1_4 captures all four values.
                            // After that, mNo1_8 keeps the smallest T_1_8 seen and mNo1_1 moves
                            // along with it, with the smaller T_1_1 taken on a tie. Likewise
                            // mNo1_9 keeps the largest T_1_9 with mNo1_2 moving with it, and the
                            // larger T_1_2 is taken on a tie. Example: T_1_8 values 5, 3, 3 with
                            // T_1_1 values 10, 20, 7 end as mNo1_8 3 and mNo1_1 7.
                            if (!mFirst1_8)
                            {
                                if (D["X_NENBUN"].I <= 30)
                                {
                                    mNo1_3 = dr.C78;
                                }
                                else if (D["X_NENBUN"].I == 31)
                                {
                                    // In year 31 the VIEWIDX 1 row leaves mNo1_3 at 0. Its C11 is
                                    // instead worked out from mNo1_8 after the loop.
                                    if (dr.VIEWIDX != 1)
                                    {
                                        mNo1_3 = dr.C78;
                                    }
                                }
                                else
                                {
                                    mNo1_3 = dr.C78;
                                }
                                mNo1_8 = D[string.Format("NSYKEI_T_1_8_{0}", y)].I;
                                mNo1_1 = D[string.Format("NSYKEI_T_1_1_{0}", y)].I;
                                mNo1_9 = D[string.Format("NSYKEI_T_1_9_{0}", y)].I;
                                mNo1_2 = D[string.Format("NSYKEI_T_1_2_{0}", y)].I;
                                mFirst1_8 = true;
                            }
                            else
                            {
                                if (mNo1_8 > D[string.Format("NSYKEI_T_1_8_{0}", y)].I)
                                {
                                    mNo1_8 = D[string.Format("NSYKEI_T_1_8_{0}", y)].I;
                                    mNo1_1 = D[string.Format("NSYKEI_T_1_1_{0}", y)].I;
                                }
                                else if (mNo1_8 == D[string.Format("NSYKEI_T_1_8_{0}", y)].I)
                                {
                                    if (mNo1_1 > D[string.Format("NSYKEI_T_1_1_{0}", y)].I)
                                    {
                                        mNo1_1 = D[string.Format("NSYKEI_T_1_1_{0}", y)].I;
                                    }
                                }
                                if (mNo1_9 < D[string.Format("NSYKEI_T_1_9_{0}", y)].I)
                                {
                                    mNo1_9 = D[string.Format("NSYKEI_T_1_9_{0}", y)].I;
                                    mNo1_2 = D[string.Format("NSYKEI_T_1_2_{0}", y)].I;
                                }
                                else if (mNo1_9 == D[string.Format("NSYKEI_T_1_9_{0}", y)].I)
                                {
                                    if (mNo1_2 < D[string.Format("NSYKEI_T_1_2_{0}", y)].I)
                                    {
                                        mNo1_2 = D[string.Format("NSYKEI_T_1_2_{0}", y)].I;
                                    }
                                }
                            }
                        }

                        // These totals add every y in the range, whether or not column 4 was
                        // nonzero for that y.
                        K_3_16 = K_3_16 + D[string.Format("NSYKEI_T_1_3_{0}", y)].I;
                        K_3_27 = K_3_27 + D[string.Format("NSYKEI_T_1_4_{0}", y)].C;
                        K_3_28 = K_3_28 + D[string.Format("NSYKEI_T_1_5_{0}", y)].C;

                        //下位の所得
                        if (D[string.Format("NSYKEI_T_2_4_{0}", y)].C != 0)
                        {
                            // Group 2 records its start (year K_3_17, index K_3_18, T_2_1 in
                            // K_3_19) at the first y with nonzero T_2_4. Every later such y
                            // overwrites the end values (index K_3_20, T_2_2 in K_3_21), so the
                            // end reflects the last matching y.
                            if (!mFirst2_8)
                            {
                                if (D["X_NENBUN"].I <= 30)
                                {
                                    K_3_17 = dr.C78;
                                }
                                else if (D["X_NENBUN"].I == 31)
                                {
                                    if (dr.VIEWIDX == 1)
                                    {
                                        // In year 31 on the VIEWIDX 1 row, a start at y up to 4
                                        // keeps year 31, and a later start gives 31-30 = 1.
                                        // Example: y = 6 yields K_3_17 = 1.
                                        K_3_17 = (y <= 4) ? D["X_NENBUN"].I : D["X_NENBUN"].I - 30;
                                    }
                                    else
                                    {
                                        K_3_17 = dr.C78;
                                    }
                                }
                                else
                                {
                                    K_3_17 = dr.C78;
                                }
                                K_3_18 = y;
                                K_3_19 = D[string.Format("NSYKEI_T_2_1_{0}", y)].I;
                                mFirst2_8 = true;
                            }
                            K_3_20 = y;
                            K_3_21 = D[string.Format("NSYKEI_T_2_2_{0}", y)].I;
                        }

                        // When the end is the same index and value as the start, the end is
                        // cleared to 0. This check runs on every iteration, so a later matching y
                        // can set the end again.
                        if ((K_3_18 == K_3_20) && (K_3_19 == K_3_21))
                        {
                            K_3_20 = 0;
                            K_3_21 = 0;
                        }

                        K_3_22 = K_3_22 + D[string.Format("NSYKEI_T_2_3_{0}", y)].I;
                        K_3_29 = K_3_29 + D[string.Format("NSYKEI_T_2_4_{0}", y)].C;
                        K_3_30 = K_3_30 + D[string.Format("NSYKEI_T_2_5_{0}", y)].C;

                        // Group 20 only adds totals; it has no start or end markers.
                        K_9_1 = K_9_1 + D[string.Format("NSYKEI_T_20_4_{0}", y)].C;
                        K_9_2 = K_9_2 + D[string.Format("NSYKEI_T_20_5_{0}", y)].C;


                        //上位の給与
                        if (D[string.Format("NSYKEI_T_3_4_{0}", y)].C != 0)
                        {
                            // Group 3 uses the same start/end pattern as group 2, keyed on
                            // NSYKEI_T_3_4. Its start lands in K_3_23..K_3_25 and its end in
                            // K_3_26 and K_3_31.
                            if (!mFirst3_8)
                            {
                                if (D["X_NENBUN"].I <= 30)
                                {
                                    K_3_23 = dr.C78;
                                }
                                else if (D["X_NENBUN"].I == 31)
                                {
                                    if (dr.VIEWIDX == 1)
                                    {
                                        K_3_23 = (y <= 4) ? D["X_NENBUN"].I : D["X_NENBUN"].I - 30;
                                    }
                                    else
                                    {
                                        K_3_23 = dr.C78;
                                    }
                                }
                                else
                                {
                                    K_3_23 = dr.C78;
                                }
                                K_3_24 = y;
                                K_3_25 = D[string.Format("NSYKEI_T_3_1_{0}", y)].I;
                                mFirst3_8 = true;
                            }
                            K_3_26 = y;
                            K_3_31 = D[string.Format("NSYKEI_T_3_2_{0}", y)].I;
                        }

                        if ((K_3_24 == K_3_26) && (K_3_25 == K_3_31))
                        {
                            K_3_26 = 0;
                            K_3_31 = 0;
                        }

                        K_3_32 = K_3_32 + D[string.Format("NSYKEI_T_3_3_{0}", y)].I;
                        K_3_33 = K_3_33 + D[string.Format("NSYKEI_T_3_4_{0}", y)].C;
                        K_3_34 = K_3_34 + D[string.Format("NSYKEI_T_3_5_{0}", y)].C;

                        //下位の給与
                        if (D[string.Format("NSYKEI_T_4_4_{0}", y)].C != 0)
                        {
                            // Group 4 uses the same pattern keyed on NSYKEI_T_4_4. Its start lands
                            // in K_3_1, K_3_2 and K_3_14, and its end in K_3_3 and K_3_4.
                            if (!mFirst4_8)
                            {
                                if (D["X_NENBUN"].I <= 30)
                                {
                                    K_3_1 = dr.C78;
                                }
                                else if (D["X_NENBUN"].I == 31)
                                {
                                    if (dr.VIEWIDX == 1)
                                    {
                                        K_3_1 = (y <= 4) ? D["X_NENBUN"].I : D["X_NENBUN"].I - 30;
                                    }
                                    else
                                    {
                                        K_3_1 = dr.C78;
                                    }
                                }
                                else
                                {
                                    K_3_1 = dr.C78;
                                }
                                K_3_2 = y;
                                K_3_14 = D[string.Format("NSYKEI_T_4_1_{0}", y)].I;
                                mFirst4_8 = true;
                            }
                            K_3_3 = y;
                            K_3_4 = D[string.Format("NSYKEI_T_4_2_{0}", y)].I;
                        }

                        if ((K_3_2 == K_3_3) && (K_3_14 == K_3_4))
                        {
                            K_3_3 = 0;
                            K_3_4 = 0;
                        }

                        K_3_5 = K_3_5 + D[string.Format("NSYKEI_T_4_3_{0}", y)].I;
                        K_3_35 = K_3_35 + D[string.Format("NSYKEI_T_4_4_{0}", y)].C;
                        K_4 = K_4 + D[string.Format("NSYKEI_T_4_5_{0}", y)].C;

                        //雑の給与
                        if (D[string.Format("NSYKEI_T_5_4_{0}", y)].C != 0)
                        {
                            // Group 5 uses the same pattern keyed on NSYKEI_T_5_4. Its start lands
                            // in K_3_6..K_3_8 and its end in K_3_9 and K_3_10.
                            if (!mFirst5_8)
                            {
                                if (D["X_NENBUN"].I <= 30)
                                {
                                    K_3_6 = dr.C78;
                                }
                                else if (D["X_NENBUN"].I == 31)
                                {
                                    if (dr.VIEWIDX == 1)
                                    {
                                        K_3_6 = (y <= 4) ? D["X_NENBUN"].I : D["X_NENBUN"].I - 30;
                                    }
                                    else
                                    {
                                        K_3_6 = dr.C78;
                                    }
                                }
                                else
                                {
                                    K_3_6 = dr.C78;
                                }
                                K_3_7 = y;
                                K_3_8 = D[string.Format("NSYKEI_T_5_1_{0}", y)].I;
                                mFirst5_8 = true;
                            }
                            K_3_9 = y;
                            K_3_10 = D[string.Format("NSYKEI_T_5_2_{0}", y)].I;
                        }

                        if ((K_3_7 == K_3_9) && (K_3_8 == K_3_10))
                        {
                            K_3_9 = 0;
                            K_3_10 = 0;
                        }

                        K_3_11 = K_3_11 + D[string.Format("NSYKEI_T_5_3_{0}", y)].I;
                        K_3_12 = K_3_12 + D[string.Format("NSYKEI_T_5_4_{0}", y)].C;
                        K_3_13 = K_3_13 + D[string.Format("NSYKEI_T_5_5_{0}", y)].C;

                        // Only groups 1, 2, 5 and 20 add to K_9 (column 6) and K_9_3 (column 7);
                        // groups 3 and 4 do not contribute.
                        K_9 = K_9
                            + D[string.Format("NSYKEI_T_1_6_{0}", y)].C
                            + D[string.Format("NSYKEI_T_2_6_{0}", y)].C
                            + D[string.Format("NSYKEI_T_5_6_{0}", y)].C
                            + D[string.Format("NSYKEI_T_20_6_{0}", y)].C;

                        K_9_3 = K_9_3
                            + D[string.Format("NSYKEI_T_1_7_{0}", y)].C
                            + D[string.Format("NSYKEI_T_2_7_{0}", y)].C
                            + D[string.Format("NSYKEI_T_5_7_{0}", y)].C
                            + D[string.Format("NSYKEI_T_20_7_{0}", y)].C;
                    }

                    // Runs once after the loop, unlike the per-iteration checks of the other
                    // groups. The group 1 maximum pair is cleared when it equals the minimum pair,
                    // as happens when only one y matched.
                    if ((mNo1_8 == mNo1_9) && (mNo1_1 == mNo1_2))
                    {
                        mNo1_9 = 0;
                        mNo1_2 = 0;
                    }

                    // Each result is copied only when DataFieldInputCheck accepts the field's A_
                    // flag. Otherwise the value already stored in the row is kept, and that kept
                    // value is what the later sums use. In year 31 the VIEWIDX 1 row, with a
                    // nonzero mNo1_8, takes 31 when mNo1_8 is at most 4 and 1 otherwise, the same
                    // cutoff used for y above.
                    if (Hand.Fendevio.Lambda.Utility.DataFieldInputCheck(dr.A_C11))
                    {
                        if ((D["X_NENBUN"].I == 31 && dr.VIEWIDX == 1) && mNo1_8 != 0)
                        {
                            dr.C11 = (mNo1_8 <= 4) ? D["X_NENBUN"].I : D["X_NENBUN"].I - 30;
                        }
                        else
                        {
                            dr.C11 = mNo1_3;
                        }
                    }
                    if (Hand.Fendevio.Lambda.Utility.DataFieldInputCheck(dr.A_C12)) dr.C12 = mNo1_8;
                    if (Hand.Fendevio.Lambda.Utility.DataFieldInputCheck(dr.A_C13)) dr.C13 = mNo1_1;
                    if (Hand.Fendevio.Lambda.Utility.DataFieldInputCheck(dr.A_C14)) dr.C14 = mNo1_9;
                    if (Hand.Fendevio.Lambda.Utility.DataFieldInputCheck(dr.A_C15)) dr.C15 = mNo1_2;
                    if (Hand.Fendevio.Lambda.Utility.DataFieldInputCheck(dr.A_C16)) dr.C16 = K_3_16;
                    if (Hand.Fendevio.Lambda.Utility.DataFieldInputCheck(dr.A_C17)) dr.C17 = K_3_27;
                    if (Hand.Fendevio.Lambda.Utility.DataFieldInputCheck(dr.A_C18)) dr.C18 = K_3_28;

                    if (Hand.Fendevio.Lambda.Utility.DataFieldInputCheck(dr.A_C21)) dr.C21 = K_3_17;
                    if (Hand.Fendevio.Lambda.Utility.DataFieldInputCheck(dr.A_C22)) dr.C22 = K_3_18;
                    if (Hand.Fendevio.Lambda.Utility.DataFieldInputCheck(dr.A_C23)) dr.C23 = K_3_19;
                    if (Hand.Fendevio.Lambda.Utility.DataFieldInputCheck(dr.A_C24)) dr.C24 = K_3_20;
                    if (Hand.Fendevio.Lambda.Utility.DataFieldInputCheck(dr.A_C25)) dr.C25 = K_3_21;
                    if (Hand.Fendevio.Lambda.Utility.DataFieldInputCheck(dr.A_C26)) dr.C26 = K_3_22;
                    if (Hand.Fendevio.Lambda.Utility.DataFieldInputCheck(dr.A_C27)) dr.C27 = K_3_29;
                    if (Hand.Fendevio.Lambda.Utility.DataFieldInputCheck(dr.A_C28)) dr.C28 = K_3_30;
                    if (Hand.Fendevio.Lambda.Utility.DataFieldInputCheck(dr.A_C37)) dr.C37 = K_9_1;
                    if (Hand.Fendevio.Lambda.Utility.DataFieldInputCheck(dr.A_C38)) dr.C38 = K_9_2;

                    if (Hand.Fendevio.Lambda.Utility.DataFieldInputCheck(dr.A_C41)) dr.C41 = K_3_23;
                    if (Hand.Fendevio.Lambda.Utility.DataFieldInputCheck(dr.A_C42)) dr.C42 = K_3_24;
                    if (Hand.Fendevio.Lambda.Utility.DataFieldInputCheck(dr.A_C43)) dr.C43 = K_3_25;
                    if (Hand.Fendevio.Lambda.Utility.DataFieldInputCheck(dr.A_C44)) dr.C44 = K_3_26;
                    if (Hand.Fendevio.Lambda.Utility.DataFieldInputCheck(dr.A_C45)) dr.C45 = K_3_31;
                    if (Hand.Fendevio.Lambda.Utility.DataFieldInputCheck(dr.A_C46)) dr.C46 = K_3_32;
                    if (Hand.Fendevio.Lambda.Utility.DataFieldInputCheck(dr.A_C47)) dr.C47 = K_3_33;
                    if (Hand.Fendevio.Lambda.Utility.DataFieldInputCheck(dr.A_C48)) dr.C48 = K_3_34;

                    if (Hand.Fendevio.Lambda.Utility.DataFieldInputCheck(dr.A_C51)) dr.C51 = K_3_1;
                    if (Hand.Fendevio.Lambda.Utility.DataFieldInputCheck(dr.A_C52)) dr.C52 = K_3_2;
                    if (Hand.Fendevio.Lambda.Utility.DataFieldInputCheck(dr.A_C53)) dr.C53 = K_3_14;
                    if (Hand.Fendevio.Lambda.Utility.DataFieldInputCheck(dr.A_C54)) dr.C54 = K_3_3;
                    if (Hand.Fendevio.Lambda.Utility.DataFieldInputCheck(dr.A_C55)) dr.C55 = K_3_4;
                    if (Hand.Fendevio.Lambda.Utility.DataFieldInputCheck(dr.A_C56)) dr.C56 = K_3_5;
                    if (Hand.Fendevio.Lambda.Utility.DataFieldInputCheck(dr.A_C57)) dr.C57 = K_3_35;
                    if (Hand.Fendevio.Lambda.Utility.DataFieldInputCheck(dr.A_C58)) dr.C58 = K_4;

                    if (Hand.Fendevio.Lambda.Utility.DataFieldInputCheck(dr.A_C61)) dr.C61 = K_3_6;
                    if (Hand.Fendevio.Lambda.Utility.DataFieldInputCheck(dr.A_C62)) dr.C62 = K_3_7;
                    if (Hand.Fendevio.Lambda.Utility.DataFieldInputCheck(dr.A_C63)) dr.C63 = K_3_8;
                    if (Hand.Fendevio.Lambda.Utility.DataFieldInputCheck(dr.A_C64)) dr.C64 = K_3_9;
                    if (Hand.Fendevio.Lambda.Utility.DataFieldInputCheck(dr.A_C65)) dr.C65 = K_3_10;
                    if (Hand.Fendevio.Lambda.Utility.DataFieldInputCheck(dr.A_C66)) dr.C66 = K_3_11;
                    if (Hand.Fendevio.Lambda.Utility.DataFieldInputCheck(dr.A_C67)) dr.C67 = K_3_12;
                    if (Hand.Fendevio.Lambda.Utility.DataFieldInputCheck(dr.A_C68)) dr.C68 = K_3_13;
                    if (Hand.Fendevio.Lambda.Utility.DataFieldInputCheck(dr.A_C72)) dr.C72 = K_9;
                    // C91 is always overwritten, with no flag check.
                    dr.C91 = K_9_3;
                    // The total is built from the row's current C18..C72. Each of these is either
                    // the value just written or the one kept because its flag was not accepted.
                    decimal mZeigaku = dr.C18 + dr.C28 + dr.C38 + dr.C48 + dr.C58 + dr.C68 + dr.C72;
                    // C73 becomes the smaller of -C91 and mZeigaku. Example: C91 -50000 and
                    // mZeigaku 30000 give C73 = 30000. When the flag is not accepted, the stored
                    // C73 is used unchanged below.
                    if (Hand.Fendevio.Lambda.Utility.DataFieldInputCheck(dr.A_C73))
                    {
                        decimal mZandaka;
                        if ((dr.C91 * -1) <= mZeigaku)
                        {
                            mZandaka = (dr.C91 * -1);
                        }
                        else
                        {
                            mZandaka = mZeigaku;
                        }
                        dr.C73 = mZandaka;
                    }
                    // C74 is the total less C73, floored at 0. C76 adds C75, which is read from
                    // the row and not set here, and is also floored at 0.
                    dr.C74 = mZeigaku - dr.C73;
                    if (dr.C74 < 0) dr.C74 = 0;
                    dr.C76 = dr.C74 + dr.C75;
                    if (dr.C76 < 0) dr.C76 = 0;
                    dr.C86 = mZeigaku;
                    // mZeijuNofu0 takes C91 when A_C73 is 0 or 4, and -C73 when it is 3. For the
                    // row at index 1 with KKIHON_T_1_1_16 equal to 12, the A_C73 0/4 case also
                    // subtracts CalculateNIPPAN.Kobetu5_1029_Total(D).
                    if (i == 1)
                    {
                        if (D["KKIHON_T_1_1_16"].I == 12)
                        {
                            if (dr.A_C73 == 4 || dr.A_C73 == 0)
                            {
                                mZeijuNofu0 = dr.C91 - CalculateNIPPAN.Kobetu5_1029_Total(D);
                            }
                            else if ((dr.A_C73 == 3))
                            {
                                mZeijuNofu0 = dr.C73 * -1;
                            }
                        }
                        else
                        {
                            if (dr.A_C73 == 4 || dr.A_C73 == 0)
                            {
                                mZeijuNofu0 = dr.C91;
                            }
                            else if ((dr.A_C73 == 3))
                            {
                                mZeijuNofu0 = dr.C73 * -1;
                            }
                        }
                    }
                    else
                    {
                        //下位の分
                        if (dr.A_C73 == 4 || dr.A_C73 == 0)
                        {
                            mZeijuNofu0 = dr.C91;
                        }
                        else if ((dr.A_C73 == 3))
                        {
                            mZeijuNofu0 = dr.C73 * -1;
                        }
                    }
                    dr.C87 = mZeijuNofu0;
                    // C88 adds the carried or newly chosen amount C87 to the total C86. Its sign
                    // selects both the label C89 and the amount C90 below.
                    dr.C88 = dr.C86 + dr.C87;
                    // When C88 is not negative, the label is empty for every row except index 1.
                    // That row gets "翌年還付金額" only when KKIHON_T_1_1_16 is 12 and
                    // Kobetu5_1029_Total is nonzero.
                    if (dr.C88 >= 0)
                    {
                        if (i == 1)
                        {
                            if (D["KKIHON_T_1_1_16"].I != 12)
                            {
                                dr.C89 = string.Empty;
                            }
                            else
                            {
                                if (CalculateNIPPAN.Kobetu5_1029_Total(D) != 0)
                                {
                                    dr.C89 = "翌年還付金額";
                                }
                                else
                                {
                                    dr.C89 = string.Empty;
                                }
                            }
                        }
                        else
                        {
                            //下位の分
                            dr.C89 = string.Empty;
                        }
                    }
                    else
                    {
                        // When C88 is negative, index 0 always gets "翌月還付金額". Index 1 gets
                        // "翌年還付金額" when KKIHON_T_1_1_16 is 12 and "翌月還付金額" otherwise. Every later
                        // row gets an empty label.
                        switch (i)
                        {
                            case 0:
                                dr.C89 = "翌月還付金額";
                                break;
                            case 1:
                                if ((D["KKIHON_T_1_1_16"].C == 12))
                                {
                                    dr.C89 = "翌年還付金額";
                                }
                                else
                                {
                                    dr.C89 = "翌月還付金額";
                                }
                                break;
                            default:
                                dr.C89 = string.Empty;
                                break;
                        }
                    }

                    // When C88 is not negative, C90 is 0 except on the row at index 1 with
                    // KKIHON_T_1_1_16 equal to 12. That row takes the negated Kobetu5_1029_Total.
                    if (dr.C88 >= 0)
                    {
                        if (i == 1)
                        {
                            if (D["KKIHON_T_1_1_16"].I != 12)
                            {
                                dr.C90 = 0;
                            }
                            else
                            {
                                if (CalculateNIPPAN.Kobetu5_1029_Total(D) != 0)
                                {
                                    dr.C90 = CalculateNIPPAN.Kobetu5_1029_Total(D) * (-1);
                                }
                                else
                                {
                                    dr.C90 = 0;
                                }
                            }
                        }
                        else
                        {
                            //下位の分
                            dr.C90 = 0;
                        }
                    }
                    else
                    {
                        // When C88 is negative, C74 is taken off as well. Example: C88 -20000 and
                        // C74 5000 give C90 = -25000.
                        dr.C90 = dr.C88 - dr.C74;
                    }

                    // Each era label string from above is turned into its stored value by
                    // Utility.GengoNo.
                    dr.C99 = Hand.Fendevio.Lambda.Utility.GengoNo(dr.C100);
                    dr.C101 = Hand.Fendevio.Lambda.Utility.GengoNo(dr.C102);
                    dr.C103 = Hand.Fendevio.Lambda.Utility.GengoNo(dr.C104);
                    // Each group start year is combined with X_NENBUN by
                    // HoteiUtility.GengoNoNoufushoDenshi. C69 is read as it stands in the row,
                    // since nothing in this method assigns it.
                    dr.C93 = HoteiUtility.GengoNoNoufushoDenshi(D["X_NENBUN"].I, dr.C11);
                    dr.C94 = HoteiUtility.GengoNoNoufushoDenshi(D["X_NENBUN"].I, dr.C21);
                    dr.C95 = HoteiUtility.GengoNoNoufushoDenshi(D["X_NENBUN"].I, dr.C41);
                    dr.C96 = HoteiUtility.GengoNoNoufushoDenshi(D["X_NENBUN"].I, dr.C51);
                    dr.C97 = HoteiUtility.GengoNoNoufushoDenshi(D["X_NENBUN"].I, dr.C61);
                    dr.C98 = HoteiUtility.GengoNoNoufushoDenshi(D["X_NENBUN"].I, dr.C69);
                    // EndEdit commits the row before the next one is processed. Rows already
                    // committed keep their new values even if a later row throws.
                    dr.EndEdit();
                }
            }
            catch (Exception ex)
            {
                // The exception is rethrown to the caller, so a failure stops the remaining rows
                // from being calculated.
                throw ex;
            }
        }
    }
}
