/*
 * Builds summary figures for one condition name by scanning six tables in the DataManager's
 * dataset: KOBETU6, TAISYK1, HOUSYU1, SIYORY1, YZRIUK1 and ASSENN1. Rows are picked by matching a
 * column to the condition name, and each table's counts and totals are accumulated in class
 * fields. The results are written back into D under keys that embed DataCounterFlg_. Some later
 * items are built by reading earlier results back from D, and several accumulators span more than
 * one table loop, so the order of the sections matters.
 */
using System;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinGrid;
using Hand.Fendevio.Lambda;


namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// 作成した情報を計算して、GHOTEI1テーブルに格納する
    /// </summary>
    public partial class CalculateGHOTEI1 : ICalculate
    {
        #region 共通計算

        /// <summary>
        /// Runs one full pass for a single condition name. DataCounterFlg_ is inserted between
        /// "GHOTEI_T_" and the item number in every key, so one call fills one keyed set; with a
        /// flag of "X", item 2_1_1 is stored under "GHOTEI_T_X2_1_1". JokenName_ is placed inside
        /// quotes in each DataTable.Select filter, so it must match the stored column text exactly.
        /// </summary>
        private void CommonCalculate(DataManager D, string DataCounterFlg_, string JokenName_)
        {
            // Any failure, such as a missing table, a missing key in D or a failed cast, is caught
            // and thrown again, so callers see the same exception.
            try
            {
                /* フィールドの初期化 */

                Clear();

                /* 給与所得 */

                // 個別情報の検索
                workRows = D.T.Tables["KOBETU6"].Select("C1050 = '" + JokenName_ + "'", "VIEWIDX");
                // workRows, workCount and the row fields are class-level and reused by every
                // section, so each section must finish with them before the next Select replaces
                // them.
                workCount = workRows.Length;

                // Rows come in VIEWIDX order, but every figure here is a count or a sum, so the
                // order does not change the results.
                for (int i = 0; i < workCount; i++)
                {
                    // Each row needs a parent through R_KOBETU2_1 and through R_KOBETU1_1. If a
                    // parent is missing, GetParentRow returns null and the indexer below throws.
                    rowKOBETU6 = workRows[i] as DB.KOBETU6Row;

                    // Splits rows on the parent's C401 code. Counts and net sums for rows whose
                    // code is not 3 go to items 2_1_1 to 2_1_4, and rows with code 3 only feed the
                    // net sums 2_1_5 and 2_1_6.
                    if ((byte)rowKOBETU6.GetParentRow("R_KOBETU2_1")["C401"] != 3)
                    {
                        // 2_1_1 counts rows with nonzero C1066. 2_1_2 counts the subset of those
                        // rows whose C1070 is zero.
                        if (rowKOBETU6.C1066 != 0) GHOTEI_T_2_1_1++;
                        if (rowKOBETU6.C1066 != 0 && rowKOBETU6.C1070 == 0) GHOTEI_T_2_1_2++;

                        // The net amount subtracts the parent row's C326 from C1066 for each row.
                        // For example, C1066 of 500,000 with C326 of 20,000 adds 480,000, and a
                        // larger parent value can drive the running sum negative.
                        GHOTEI_T_2_1_3 += rowKOBETU6.C1066 - (decimal)rowKOBETU6.GetParentRow("R_KOBETU1_1")["C326"];
                        GHOTEI_T_2_1_4 += rowKOBETU6.C1070 - (decimal)rowKOBETU6.GetParentRow("R_KOBETU1_1")["C327"];
                    }

                    if ((byte)rowKOBETU6.GetParentRow("R_KOBETU2_1")["C401"] == 3)
                    {
                        GHOTEI_T_2_1_5 += rowKOBETU6.C1066 - (decimal)rowKOBETU6.GetParentRow("R_KOBETU1_1")["C326"];
                        GHOTEI_T_2_1_6 += rowKOBETU6.C1070 - (decimal)rowKOBETU6.GetParentRow("R_KOBETU1_1")["C327"];
                    }

                    // This C1062 == 0 group ignores C401, so rows of both C401 kinds are counted
                    // and summed here.
                    if (rowKOBETU6.C1062 == 0 && rowKOBETU6.C1066 != 0) GHOTEI_T_2_1_7++;

                    if (rowKOBETU6.C1062 == 0) GHOTEI_T_2_1_8 += rowKOBETU6.C1066;

                    if (rowKOBETU6.C1062 == 0) GHOTEI_T_2_1_9 += rowKOBETU6.C1070;
                }

                // 計算結果の格納
                D[string.Format("GHOTEI_T_{0}2_1_1", DataCounterFlg_)].C = GHOTEI_T_2_1_1;
                // 2_1_5 and 2_1_6 are stored before 2_1_3 and 2_1_4 because those two lines read
                // them back from D. If the order were swapped, they would add stale values.
                D[string.Format("GHOTEI_T_{0}2_1_2", DataCounterFlg_)].C = GHOTEI_T_2_1_2;

                D[string.Format("GHOTEI_T_{0}2_1_5", DataCounterFlg_)].C = Utility.NegativeToZero(GHOTEI_T_2_1_5);
                D[string.Format("GHOTEI_T_{0}2_1_6", DataCounterFlg_)].C = Utility.NegativeToZero(GHOTEI_T_2_1_6);
                // The stored 2_1_3 combines both C401 groups: the non-3 net sum plus the already
                // processed 2_1_5 value. For example, -100 plus a stored 300 gives 200 before
                // Utility.NegativeToZero is applied, so a negative 2_1_3 sum is offset by 2_1_5
                // rather than being passed alone.
                D[string.Format("GHOTEI_T_{0}2_1_3", DataCounterFlg_)].C = Utility.NegativeToZero(GHOTEI_T_2_1_3 + D[string.Format("GHOTEI_T_{0}2_1_5", DataCounterFlg_)].C);
                D[string.Format("GHOTEI_T_{0}2_1_4", DataCounterFlg_)].C = Utility.NegativeToZero(GHOTEI_T_2_1_4 + D[string.Format("GHOTEI_T_{0}2_1_6", DataCounterFlg_)].C);

                D[string.Format("GHOTEI_T_{0}2_1_7", DataCounterFlg_)].C = GHOTEI_T_2_1_7;
                D[string.Format("GHOTEI_T_{0}2_1_8", DataCounterFlg_)].C = GHOTEI_T_2_1_8;
                D[string.Format("GHOTEI_T_{0}2_1_9", DataCounterFlg_)].C = GHOTEI_T_2_1_9;

                /* 退職所得 */

                // 退職所得情報の検索
                workRows = D.T.Tables["TAISYK1"].Select("C23 = '" + JokenName_ + "'", "VIEWIDX");
                workCount = workRows.Length;

                for (int i = 0; i < workCount; i++)
                {
                    rowTAISYK = workRows[i] as DB.TAISYK1Row;
                    // Each TAISYK1 row contributes the sum of three column pairs, C31+C41+C51 and
                    // C32+C42+C52.
                    workSum = rowTAISYK.C31 + rowTAISYK.C41 + rowTAISYK.C51;
                    workSum2 = rowTAISYK.C32 + rowTAISYK.C42 + rowTAISYK.C52;

                    // Counts a row only when its first sum is nonzero. A row whose first sum is
                    // zero still adds its second sum to 3_1_3.
                    GHOTEI_T_3_1_1 += workSum != 0 ? 1 : 0;
                    GHOTEI_T_3_1_2 += workSum;
                    GHOTEI_T_3_1_3 += workSum2;

                    // The C20 == 0 subset mirrors 3_1_1 to 3_1_3. Its count uses the same nonzero
                    // test on workSum.
                    GHOTEI_T_3_1_4 += (rowTAISYK.C20 == 0 && workSum != 0) ? 1 : 0;

                    GHOTEI_T_3_1_5 += rowTAISYK.C20 == 0 ? workSum : 0;
                    GHOTEI_T_3_1_6 += rowTAISYK.C20 == 0 ? workSum2 : 0;
                }

                // 計算結果の格納
                D[string.Format("GHOTEI_T_{0}3_1_1", DataCounterFlg_)].C = GHOTEI_T_3_1_1;
                D[string.Format("GHOTEI_T_{0}3_1_2", DataCounterFlg_)].C = GHOTEI_T_3_1_2;
                D[string.Format("GHOTEI_T_{0}3_1_3", DataCounterFlg_)].C = GHOTEI_T_3_1_3;
                D[string.Format("GHOTEI_T_{0}3_1_4", DataCounterFlg_)].C = GHOTEI_T_3_1_4;
                D[string.Format("GHOTEI_T_{0}3_1_5", DataCounterFlg_)].C = GHOTEI_T_3_1_5;
                D[string.Format("GHOTEI_T_{0}3_1_6", DataCounterFlg_)].C = GHOTEI_T_3_1_6;

                /* 報酬、料金、契約金及び賞金 */
                
                // 報酬等情報の検索
                workRows = D.T.Tables["HOUSYU1"].Select("C107 = '" + JokenName_ + "'");
                workCount = workRows.Length;

                for (int i = 0; i < workCount; i++)
                {
                    // The array is created fresh for each HOUSYU1 row, holding one flag per
                    // category 1 to 8. A row then counts at most once per category, however many
                    // of its six slots carry that category.
                    bool[] fField = { false, false, false, false, false, false, false, false };  // 報酬等ごとのbool値

                    rowHOUSYU = workRows[i] as DB.HOUSYU1Row;

                    // Visits slots 1 to 6. For slot j, the text column is C1j1, the first amount
                    // is C1j5 and the second amount is C1j7; for example, j = 3 reads C131, C135
                    // and C137.
                    for (int j = 1; j < 7; j++)
                    {
                        // The category text must match one of the eight labels exactly, including
                        // its full-width digit and space. Slots with any other text, including an
                        // empty one, add nothing and set no flag.
                        switch (rowHOUSYU[string.Format("C1{0}1", j)].ToString())
                        {
                            case "１ 原稿料・作曲料等":
                                // The flag is set only when the first amount is nonzero. Both
                                // amounts are still added even when they are zero, which leaves
                                // the sums unchanged.
                                if ((decimal)rowHOUSYU[string.Format("C1{0}5", j)] != 0) fField[0] = true;
                                GHOTEI_T_4_3_1 += (decimal)rowHOUSYU[string.Format("C1{0}5", j)];
                                GHOTEI_T_4_4_1 += (decimal)rowHOUSYU[string.Format("C1{0}7", j)];
                                break;
                            case "２ 弁護士・税理士等":
                                if ((decimal)rowHOUSYU[string.Format("C1{0}5", j)] != 0) fField[1] = true;
                                GHOTEI_T_4_3_2 += (decimal)rowHOUSYU[string.Format("C1{0}5", j)];
                                GHOTEI_T_4_4_2 += (decimal)rowHOUSYU[string.Format("C1{0}7", j)];
                                break;
                            case "３ 社会保険診療報酬":
                                if ((decimal)rowHOUSYU[string.Format("C1{0}5", j)] != 0) fField[2] = true;
                                GHOTEI_T_4_3_3 += (decimal)rowHOUSYU[string.Format("C1{0}5", j)];
                                GHOTEI_T_4_4_3 += (decimal)rowHOUSYU[string.Format("C1{0}7", j)];
                                break;
                            case "４ 野球選手・外交員等":
                                if ((decimal)rowHOUSYU[string.Format("C1{0}5", j)] != 0) fField[3] = true;
                                GHOTEI_T_4_3_4 += (decimal)rowHOUSYU[string.Format("C1{0}5", j)];
                                GHOTEI_T_4_4_4 += (decimal)rowHOUSYU[string.Format("C1{0}7", j)];
                                break;
                            case "５ 芸能等の出演等":
                                if ((decimal)rowHOUSYU[string.Format("C1{0}5", j)] != 0) fField[4] = true;
                                GHOTEI_T_4_3_5 += (decimal)rowHOUSYU[string.Format("C1{0}5", j)];
                                GHOTEI_T_4_4_5 += (decimal)rowHOUSYU[string.Format("C1{0}7", j)];
                                break;
                            case "６ ホステス等":
                                if ((decimal)rowHOUSYU[string.Format("C1{0}5", j)] != 0) fField[5] = true;
                                GHOTEI_T_4_3_6 += (decimal)rowHOUSYU[string.Format("C1{0}5", j)];
                                GHOTEI_T_4_4_6 += (decimal)rowHOUSYU[string.Format("C1{0}7", j)];
                                break;
                            case "７ 契約金":
                                if ((decimal)rowHOUSYU[string.Format("C1{0}5", j)] != 0) fField[6] = true;
                                GHOTEI_T_4_3_7 += (decimal)rowHOUSYU[string.Format("C1{0}5", j)];
                                GHOTEI_T_4_4_7 += (decimal)rowHOUSYU[string.Format("C1{0}7", j)];
                                break;
                            case "８ 賞金":
                                if ((decimal)rowHOUSYU[string.Format("C1{0}5", j)] != 0) fField[7] = true;
                                GHOTEI_T_4_3_8 += (decimal)rowHOUSYU[string.Format("C1{0}5", j)];
                                GHOTEI_T_4_4_8 += (decimal)rowHOUSYU[string.Format("C1{0}7", j)];
                                break;
                        }
                    }

                    // After all slots are read, C104 decides whether the flagged categories
                    // increment the 4_1_x counters (C104 == 0) or the 4_2_x counters.
                    if (rowHOUSYU.C104 == 0)
                    {
                        if (fField[0]) GHOTEI_T_4_1_1++;
                        if (fField[1]) GHOTEI_T_4_1_2++;
                        if (fField[2]) GHOTEI_T_4_1_3++;
                        if (fField[3]) GHOTEI_T_4_1_4++;
                        if (fField[4]) GHOTEI_T_4_1_5++;
                        if (fField[5]) GHOTEI_T_4_1_6++;
                        if (fField[6]) GHOTEI_T_4_1_7++;
                        if (fField[7]) GHOTEI_T_4_1_8++;
                    }
                    else
                    {
                        if (fField[0]) GHOTEI_T_4_2_1++;
                        if (fField[1]) GHOTEI_T_4_2_2++;
                        if (fField[2]) GHOTEI_T_4_2_3++;
                        if (fField[3]) GHOTEI_T_4_2_4++;
                        if (fField[4]) GHOTEI_T_4_2_5++;
                        if (fField[5]) GHOTEI_T_4_2_6++;
                        if (fField[6]) GHOTEI_T_4_2_7++;
                        if (fField[7]) GHOTEI_T_4_2_8++;
                    }

                    // The item 10 figures cover only rows with C103 == 0.
                    if (rowHOUSYU.C103 == 0)
                    {
                        // Each flag requires non-empty text and a nonzero first amount in its
                        // slot. Unlike the switch above, the text does not have to be one of the
                        // eight labels.
                        bool hf = rowHOUSYU.C111 != "" && rowHOUSYU.C115 != 0,
                             i_f = rowHOUSYU.C121 != "" && rowHOUSYU.C125 != 0,
                             j_f = rowHOUSYU.C131 != "" && rowHOUSYU.C135 != 0,
                             kf = rowHOUSYU.C141 != "" && rowHOUSYU.C145 != 0,
                             lf = rowHOUSYU.C151 != "" && rowHOUSYU.C155 != 0,
                             mf = rowHOUSYU.C161 != "" && rowHOUSYU.C165 != 0;

                        if (rowHOUSYU.C104 == 0)
                        {
                            // Breaks at the first set flag, so a row adds at most 1 to 4_1_10 or
                            // 4_2_10, even if it has several categories.
                            for (int j = 0; j < fField.Length; j++)
                            {
                                if (fField[j])
                                {
                                    GHOTEI_T_4_1_10++;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            for (int j = 0; j < fField.Length; j++)
                            {
                                if (fField[j])
                                {
                                    GHOTEI_T_4_2_10++;
                                    break;
                                }
                            }
                        }

                        // Sums the first amounts of the qualifying slots. 4_4_10 does the same
                        // with the second amounts, gated by the same per-slot flags.
                        GHOTEI_T_4_3_10
                            += (hf ? rowHOUSYU.C115 : 0)
                            + (i_f ? rowHOUSYU.C125 : 0)
                            + (j_f ? rowHOUSYU.C135 : 0)
                            + (kf ? rowHOUSYU.C145 : 0)
                            + (lf ? rowHOUSYU.C155 : 0)
                            + (mf ? rowHOUSYU.C165 : 0);
                        GHOTEI_T_4_4_10
                            += (hf ? rowHOUSYU.C117 : 0)
                            + (i_f ? rowHOUSYU.C127 : 0)
                            + (j_f ? rowHOUSYU.C137 : 0)
                            + (kf ? rowHOUSYU.C147 : 0)
                            + (lf ? rowHOUSYU.C157 : 0)
                            + (mf ? rowHOUSYU.C167 : 0);
                    }
                }

                // 計算結果の格納
                D[string.Format("GHOTEI_T_{0}4_1_1", DataCounterFlg_)].C = GHOTEI_T_4_1_1;
                D[string.Format("GHOTEI_T_{0}4_2_1", DataCounterFlg_)].C = GHOTEI_T_4_2_1;
                D[string.Format("GHOTEI_T_{0}4_3_1", DataCounterFlg_)].C = GHOTEI_T_4_3_1;
                D[string.Format("GHOTEI_T_{0}4_4_1", DataCounterFlg_)].C = GHOTEI_T_4_4_1;
                D[string.Format("GHOTEI_T_{0}4_1_2", DataCounterFlg_)].C = GHOTEI_T_4_1_2;
                D[string.Format("GHOTEI_T_{0}4_2_2", DataCounterFlg_)].C = GHOTEI_T_4_2_2;
                D[string.Format("GHOTEI_T_{0}4_3_2", DataCounterFlg_)].C = GHOTEI_T_4_3_2;
                D[string.Format("GHOTEI_T_{0}4_4_2", DataCounterFlg_)].C = GHOTEI_T_4_4_2;
                D[string.Format("GHOTEI_T_{0}4_1_3", DataCounterFlg_)].C = GHOTEI_T_4_1_3;
                D[string.Format("GHOTEI_T_{0}4_2_3", DataCounterFlg_)].C = GHOTEI_T_4_2_3;
                D[string.Format("GHOTEI_T_{0}4_3_3", DataCounterFlg_)].C = GHOTEI_T_4_3_3;
                D[string.Format("GHOTEI_T_{0}4_4_3", DataCounterFlg_)].C = GHOTEI_T_4_4_3;
                D[string.Format("GHOTEI_T_{0}4_1_4", DataCounterFlg_)].C = GHOTEI_T_4_1_4;
                D[string.Format("GHOTEI_T_{0}4_2_4", DataCounterFlg_)].C = GHOTEI_T_4_2_4;
                D[string.Format("GHOTEI_T_{0}4_3_4", DataCounterFlg_)].C = GHOTEI_T_4_3_4;
                D[string.Format("GHOTEI_T_{0}4_4_4", DataCounterFlg_)].C = GHOTEI_T_4_4_4;
                D[string.Format("GHOTEI_T_{0}4_1_5", DataCounterFlg_)].C = GHOTEI_T_4_1_5;
                D[string.Format("GHOTEI_T_{0}4_2_5", DataCounterFlg_)].C = GHOTEI_T_4_2_5;
                D[string.Format("GHOTEI_T_{0}4_3_5", DataCounterFlg_)].C = GHOTEI_T_4_3_5;
                D[string.Format("GHOTEI_T_{0}4_4_5", DataCounterFlg_)].C = GHOTEI_T_4_4_5;
                D[string.Format("GHOTEI_T_{0}4_1_6", DataCounterFlg_)].C = GHOTEI_T_4_1_6;
                D[string.Format("GHOTEI_T_{0}4_2_6", DataCounterFlg_)].C = GHOTEI_T_4_2_6;
                D[string.Format("GHOTEI_T_{0}4_3_6", DataCounterFlg_)].C = GHOTEI_T_4_3_6;
                D[string.Format("GHOTEI_T_{0}4_4_6", DataCounterFlg_)].C = GHOTEI_T_4_4_6;
                D[string.Format("GHOTEI_T_{0}4_1_7", DataCounterFlg_)].C = GHOTEI_T_4_1_7;
                D[string.Format("GHOTEI_T_{0}4_2_7", DataCounterFlg_)].C = GHOTEI_T_4_2_7;
                D[string.Format("GHOTEI_T_{0}4_3_7", DataCounterFlg_)].C = GHOTEI_T_4_3_7;
                D[string.Format("GHOTEI_T_{0}4_4_7", DataCounterFlg_)].C = GHOTEI_T_4_4_7;
                D[string.Format("GHOTEI_T_{0}4_1_8", DataCounterFlg_)].C = GHOTEI_T_4_1_8;
                D[string.Format("GHOTEI_T_{0}4_2_8", DataCounterFlg_)].C = GHOTEI_T_4_2_8;
                D[string.Format("GHOTEI_T_{0}4_3_8", DataCounterFlg_)].C = GHOTEI_T_4_3_8;
                D[string.Format("GHOTEI_T_{0}4_4_8", DataCounterFlg_)].C = GHOTEI_T_4_4_8;

                // Totals 4_x_9 are built by reading items 1 to 8 back from D, so they must run
                // after the 32 writes above. The key is the formatted prefix plus the number; for
                // example, i = 3 reads "…4_1_3".
                for (int i = 1; i < 9; i++)
                {
                    GHOTEI_T_4_1_9 += D[string.Format("GHOTEI_T_{0}4_1_", DataCounterFlg_) + i.ToString()].C;
                    GHOTEI_T_4_2_9 += D[string.Format("GHOTEI_T_{0}4_2_", DataCounterFlg_) + i.ToString()].C;
                    GHOTEI_T_4_3_9 += D[string.Format("GHOTEI_T_{0}4_3_", DataCounterFlg_) + i.ToString()].C;
                    GHOTEI_T_4_4_9 += D[string.Format("GHOTEI_T_{0}4_4_", DataCounterFlg_) + i.ToString()].C;
                }

                D[string.Format("GHOTEI_T_{0}4_1_9", DataCounterFlg_)].C = GHOTEI_T_4_1_9;
                D[string.Format("GHOTEI_T_{0}4_2_9", DataCounterFlg_)].C = GHOTEI_T_4_2_9;
                D[string.Format("GHOTEI_T_{0}4_3_9", DataCounterFlg_)].C = GHOTEI_T_4_3_9;
                D[string.Format("GHOTEI_T_{0}4_4_9", DataCounterFlg_)].C = GHOTEI_T_4_4_9;

                D[string.Format("GHOTEI_T_{0}4_1_10", DataCounterFlg_)].C = GHOTEI_T_4_1_10;
                D[string.Format("GHOTEI_T_{0}4_2_10", DataCounterFlg_)].C = GHOTEI_T_4_2_10;
                D[string.Format("GHOTEI_T_{0}4_3_10", DataCounterFlg_)].C = GHOTEI_T_4_3_10;
                D[string.Format("GHOTEI_T_{0}4_4_10", DataCounterFlg_)].C = GHOTEI_T_4_4_10;

                /* 不動産の使用料等 */

                // 使用料等情報の検索
                workRows = D.T.Tables["SIYORY1"].Select("C19 = '" + JokenName_ + "'", "VIEWIDX");
                workCount = workRows.Length;

                for (int i = 0; i < workCount; i++)
                {
                    rowSIYORY = workRows[i] as DB.SIYORY1Row;
                    // Each SIYORY1 row's amount is the sum of five columns, C25 through C65 in
                    // steps of ten.
                    workSum = rowSIYORY.C25 + rowSIYORY.C35 + rowSIYORY.C45 + rowSIYORY.C55 + rowSIYORY.C65;

                    if (workSum != 0)
                    {
                        // 5_1_1 counts distinct C1 values, not rows. A second row with the same C1
                        // adds its amount but not to the count. The membership lists are only
                        // added to here, so the count depends on their contents when the method
                        // starts.
                        if (!siyory5_1_1List.Contains(rowSIYORY.C1))
                        {
                            GHOTEI_T_5_1_1++;
                            siyory5_1_1List.Add(rowSIYORY.C1);
                        }
                        GHOTEI_T_5_1_2 += workSum;

                        // The C16 == 0 subset keeps its own distinct-C1 list, so a C1 already
                        // counted in 5_1_1 can still be counted once in 5_1_3.
                        if (rowSIYORY.C16 == 0)
                        {
                            if (!siyory5_1_3List.Contains(rowSIYORY.C1))
                            {
                                GHOTEI_T_5_1_3++;
                                siyory5_1_3List.Add(rowSIYORY.C1);
                            }
                            GHOTEI_T_5_1_4 += workSum;
                        }
                    }

                    // 7_1_2 is shared with the YZRIUK1 and ASSENN1 loops and is stored only after
                    // the ASSENN1 loop. This loop adds C87 for every row, regardless of workSum or
                    // C16.
                    GHOTEI_T_7_1_2 += rowSIYORY.C87;

                    if (rowSIYORY.C16 == 0)
                    {
                        // assenn7_2_2List is shared with the YZRIUK1 loop and keyed on C2. A C2
                        // value seen in either table is counted once in 7_2_2_A, while its C87
                        // amounts are still added to 7_2_2_B.
                        if (rowSIYORY.C87 != 0 && !assenn7_2_2List.Contains(rowSIYORY.C2))
                        {
                            GHOTEI_T_7_2_2_A++;
                            assenn7_2_2List.Add(rowSIYORY.C2);
                        }
                        GHOTEI_T_7_2_2_B += rowSIYORY.C87;
                    }
                }

                // 計算結果の格納
                D[string.Format("GHOTEI_T_{0}5_1_1", DataCounterFlg_)].C = GHOTEI_T_5_1_1;
                D[string.Format("GHOTEI_T_{0}5_1_2", DataCounterFlg_)].C = GHOTEI_T_5_1_2;
                D[string.Format("GHOTEI_T_{0}5_1_3", DataCounterFlg_)].C = GHOTEI_T_5_1_3;
                D[string.Format("GHOTEI_T_{0}5_1_4", DataCounterFlg_)].C = GHOTEI_T_5_1_4;

                /* 不動産等の譲受けの対価 */
                
                // 譲受け情報の検索
                workRows = D.T.Tables["YZRIUK1"].Select("C19 = '" + JokenName_ + "'", "VIEWIDX");
                workCount = workRows.Length;

                for (int i = 0; i < workCount; i++)
                {
                    rowYZRIUK = workRows[i] as DB.YZRIUK1Row;
                    // Same pattern as the SIYORY1 section, using three amount columns and separate
                    // distinct-C1 lists for items 6_1_1 and 6_1_3.
                    workSum = rowYZRIUK.C30 + rowYZRIUK.C50 + rowYZRIUK.C70;

                    if (workSum != 0)
                    {
                        if (!yzriuk6_1_1List.Contains(rowYZRIUK.C1))
                        {
                            GHOTEI_T_6_1_1++;
                            yzriuk6_1_1List.Add(rowYZRIUK.C1);
                        }
                        GHOTEI_T_6_1_2 += workSum;

                        if (rowYZRIUK.C16 == 0)
                        {
                            if (!yzriuk6_1_3List.Contains(rowYZRIUK.C1))
                            {
                                GHOTEI_T_6_1_3++;
                                yzriuk6_1_3List.Add(rowYZRIUK.C1);
                            }
                            GHOTEI_T_6_1_4 += workSum;
                        }
                    }

                    // Adds C97 to the same 7_1_2 and 7_2_2 accumulators that the SIYORY1 loop used
                    // for C87.
                    GHOTEI_T_7_1_2 += rowYZRIUK.C97;

                    if (rowYZRIUK.C16 == 0)
                    {
                        if (rowYZRIUK.C97 != 0 && !assenn7_2_2List.Contains(rowYZRIUK.C2))
                        {
                            GHOTEI_T_7_2_2_A++;
                            assenn7_2_2List.Add(rowYZRIUK.C2);
                        }
                        GHOTEI_T_7_2_2_B += rowYZRIUK.C97;
                    }
                }

                // 計算結果の格納
                D[string.Format("GHOTEI_T_{0}6_1_1", DataCounterFlg_)].C = GHOTEI_T_6_1_1;
                D[string.Format("GHOTEI_T_{0}6_1_2", DataCounterFlg_)].C = GHOTEI_T_6_1_2;
                D[string.Format("GHOTEI_T_{0}6_1_3", DataCounterFlg_)].C = GHOTEI_T_6_1_3;
                D[string.Format("GHOTEI_T_{0}6_1_4", DataCounterFlg_)].C = GHOTEI_T_6_1_4;

                /* 不動産等の売買又は貸付けのあっせん手数料 */

                // あっせん情報の検索
                workRows = D.T.Tables["ASSENN1"].Select("C19 = '" + JokenName_ + "'", "VIEWIDX");
                workCount = workRows.Length;

                for (int i = 0; i < workCount; i++)
                {
                    rowASSENN = workRows[i] as DB.ASSENN1Row;
                    // Each ASSENN1 row's amount is C26 + C36. Every row adds it to 7_1_2, which
                    // already holds the C87 and C97 totals.
                    workSum = rowASSENN.C26 + rowASSENN.C36;

                    GHOTEI_T_7_1_2 += workSum;

                    // 7_1_3 counts distinct C1 values among rows with C16 == 0 and a nonzero
                    // amount. 7_1_4 sums those rows' amounts.
                    if (rowASSENN.C16 == 0 && workSum != 0)
                    {
                        if (!assenn7_1_3List.Contains(rowASSENN.C1))
                        {
                            GHOTEI_T_7_1_3++;
                            assenn7_1_3List.Add(rowASSENN.C1);
                        }
                        GHOTEI_T_7_1_4 += workSum;
                    }
                }

                // 計算結果の格納
                D[string.Format("GHOTEI_T_{0}7_1_1", DataCounterFlg_)].C = GetAssennPersonnel(D, 1);
                D[string.Format("GHOTEI_T_{0}7_1_2", DataCounterFlg_)].C = GHOTEI_T_7_1_2;
                D[string.Format("GHOTEI_T_{0}7_1_3", DataCounterFlg_)].C = GHOTEI_T_7_1_3;
                D[string.Format("GHOTEI_T_{0}7_1_4", DataCounterFlg_)].C = GHOTEI_T_7_1_4;

                // Written as text rather than a number. For example, A = 3 and B = 1234567 give
                // "外3人、1,234,567円". When the total is zero, the item is set to an empty string,
                // even if A is nonzero.
                if (GHOTEI_T_7_2_2_B != 0)
                    D[string.Format("GHOTEI_T_{0}7_2_2", DataCounterFlg_)].S = string.Format("外{0:#,0}人、{1:#,0}円", GHOTEI_T_7_2_2_A, GHOTEI_T_7_2_2_B);
                else
                    D[string.Format("GHOTEI_T_{0}7_2_2", DataCounterFlg_)].S = "";

                // Stores the condition name itself with the results.
                D[string.Format("GHOTEI_T_{0}1_1_8", DataCounterFlg_)].S = JokenName_;

                // Reads the text at 1_1_18 and 1_1_20 from D, so those keys must already hold
                // values before this method runs. The numbers GengoNo returns for them are stored
                // in 1_1_17 and 1_1_19.
                D[string.Format("GHOTEI_T_{0}1_1_17", DataCounterFlg_)].I = Utility.GengoNo(D[string.Format("GHOTEI_T_{0}1_1_18", DataCounterFlg_)].S);
                D[string.Format("GHOTEI_T_{0}1_1_19", DataCounterFlg_)].I = Utility.GengoNo(D[string.Format("GHOTEI_T_{0}1_1_20", DataCounterFlg_)].S);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion
    }
}
