/*
 * Builds summary counts and money totals for several statement tables, using only the rows whose
 * condition column equals one condition name, and stores each result in DataManager under a key
 * made of "GHOTEI_T_", a region flag and an item number. It walks KOBETU6 (paired with KOBETU7 and
 * two parent rows), then TAISYK1, HOUSYU1, SIYORY1, YZRIUK1 and ASSENN1 in that order, adding into
 * instance fields of the partial class and writing each section's results before the next loop.
 * The row buffers and work sums are reused from section to section. GHOTEI_T_7_1_2 and
 * GHOTEI_T_7_2_2_B collect across the last three tables, so their writes must follow the ASSENN1
 * loop. The method ends by storing the condition name and converting two era strings to numbers.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Hand.Fendevio.Lambda;
using DB = Hand.Fendevio.Hotei30.DB;

namespace Hand.Fendevio.Hotei30
{
    public partial class CalculateGHOTEI1 : ICalculate
    {
        /// <summary>
        /// 追加計算
        /// </summary>
        /// <param name="D">Data管理クラス</param>
        /// <param name="DataCounterFlg_">直前か直後かの領域フラグ（""だったら直前、"2"だったら直後）</param>
        /// <param name="JokenName_">条件</param>
        private void TuikaCalculate(DataManager D, string DataCounterFlg_, string JokenName_)
        {
            // Keys join the prefix, the flag and the item number: with flag "" item 2_1_1 is
            // "GHOTEI_T_2_1_1", and with flag "2" it is "GHOTEI_T_22_1_1". Both regions are
            // computed into the same instance fields.
            try
            {
                // Clear() runs before any accumulation. Every GHOTEI_T_ field in this method is
                // built with += or -=, so any value it holds on entry would flow into the stored
                // totals.
                Clear();

                // Single quotes are doubled because the name is placed inside a quoted
                // DataTable.Select filter; for example O'Neil becomes O''Neil. A null name becomes
                // "" and matches rows whose condition column is empty.
                string JokenFilter_ = (JokenName_ ?? "").Replace("'", "''");

                // 計算に必要な集計処理
                workRows = D.T.Tables["KOBETU6"].Select("C1050 = '" + JokenFilter_ + "'", "VIEWIDX");
                // The Select above sorts by VIEWIDX. The sums do not depend on order, but each
                // KOBETU6 row is paired with its KOBETU7 row through that same VIEWIDX.
                workCount = workRows.Length;
                for (int RowCounter = 0; RowCounter < workCount; RowCounter++)
                {
                    rowKOBETU6 = workRows[RowCounter] as DB.KOBETU6Row;
                    // The KOBETU7 row is looked up by this row's VIEWIDX converted to a string.
                    // Its C1206, C1210, C1299, C1301 and C1302 feed the zero checks and the _A
                    // totals below.
                    rowKOBETU7 = FindKobetu7Row(D, rowKOBETU6.VIEWIDX.ToString());

                    // 課税売上割合・棚卸資産の調整額の明細書は]の法令\第189条(消費税法第30条第２項から第４項まで)第６号の適用を受ける場合は明細書を提出する必要はありません。
                    if ((byte)rowKOBETU6.GetParentRow("R_KOBETU2_1")["C401"] != 3)
                    {
                        // 課税売上割合・棚卸資産の調整額の明細書
                        //    全ての項目を入力済みか
                        if (rowKOBETU7.C1206 == 0) { GHOTEI_T_2_1_1++; }
                        //    法令\第189条(消費税法第30条第２項)を適用して有るか
                        if (rowKOBETU6.C1070 == 0) { GHOTEI_T_2_1_2++; }
                        //    　法令\第189条(消費税法第30条第２項)を適用して有るか　かつ　法令\第189条第５項の適用をこの明細書にて計算しているか
                        if (rowKOBETU6.C1070 == 0 && rowKOBETU6.C1066 != 0 && rowKOBETU7.C1206 != 0 && rowKOBETU7.C1210 == 0) { GHOTEI_T_2_1_2_A++; }
                        //    課税売上割合（丙欄）の計算
                        GHOTEI_T_2_1_3 += rowKOBETU6.C1066 - (decimal)rowKOBETU6.GetParentRow("R_KOBETU1_1")["C326"];
                        //    課税売上割合（丁欄）の計算
                        GHOTEI_T_2_1_4 += rowKOBETU6.C1070 - (decimal)rowKOBETU6.GetParentRow("R_KOBETU1_1")["C327"];
                    }
                    // 課税売上割合・棚卸資産の調整額の明細書
                    if ((byte)rowKOBETU6.GetParentRow("R_KOBETU2_1")["C401"] == 3)
                    {
                        // The two parent C401 tests are complementary, so each row adds its
                        // C1066−C326 and C1070−C327 differences either to 2_1_3/2_1_4 or to
                        // 2_1_5/2_1_6, never to both. Only the 2_1_5/2_1_6 pair is clamped at zero
                        // after the loop.
                        GHOTEI_T_2_1_5 += rowKOBETU6.C1066 - (decimal)rowKOBETU6.GetParentRow("R_KOBETU1_1")["C326"];
                        GHOTEI_T_2_1_6 += rowKOBETU6.C1070 - (decimal)rowKOBETU6.GetParentRow("R_KOBETU1_1")["C327"];
                    }
                    // 課税売上割合の計算
                    if (rowKOBETU6.C1062 == 0 && rowKOBETU6.C1066 != 0) { GHOTEI_T_2_1_7++; }
                    // 課税売上割合の計算：課税売上割合が０の人がいてよいか
                    if (rowKOBETU6.C1062 == 0) { GHOTEI_T_2_1_8 += rowKOBETU6.C1066; }
                    // 課税売上割合が０の人の非課税売上高を算出し、丁欄の計算を行わないようにする
                    if (rowKOBETU6.C1062 == 0) { GHOTEI_T_2_1_9 += rowKOBETU6.C1070; }
                    //    課税売上割合（丙欄、丁欄）の計算
                    GHOTEI_T_2_1_5_A += (rowKOBETU7.C1302== "丙欄" ? (rowKOBETU7.C1206 - rowKOBETU7.C1299) : 0);
                    // A row whose C1302 is exactly "丙欄" puts its KOBETU7 differences into the
                    // _5_A/_6_A pair.
                    GHOTEI_T_2_1_6_A += (rowKOBETU7.C1302== "丙欄" ? (rowKOBETU7.C1210 - rowKOBETU7.C1301) : 0);
                    // Any other C1302 value, empty included, sends the same differences to the
                    // _3_A/_4_A pair, so each row contributes to exactly one pair.
                    GHOTEI_T_2_1_3_A += (rowKOBETU7.C1302!= "丙欄" ? (rowKOBETU7.C1206 - rowKOBETU7.C1299) : 0);
                    GHOTEI_T_2_1_4_A += (rowKOBETU7.C1302!= "丙欄" ? (rowKOBETU7.C1210 - rowKOBETU7.C1301) : 0);

                }
                //  マイナス値を０に置き換える
                GHOTEI_T_2_1_5 = Utility.NegativeToZero(GHOTEI_T_2_1_5);
                // Only the 5 and 6 totals and their _A partners are clamped here. The 3 and 4
                // totals stay signed until they are summed and clamped in the 2_1_3/2_1_4 writes.
                GHOTEI_T_2_1_5_A = Utility.NegativeToZero(GHOTEI_T_2_1_5_A);
                GHOTEI_T_2_1_6 = Utility.NegativeToZero(GHOTEI_T_2_1_6);
                GHOTEI_T_2_1_6_A = Utility.NegativeToZero(GHOTEI_T_2_1_6_A);
                //  計算結果をDataManagerにセットする
                D["GHOTEI_T_" + DataCounterFlg_ + "2_1_1"].C = GHOTEI_T_2_1_1;
                // The printed count is the number of zero-C1070 rows minus those of them counted
                // in 2_1_2_A.
                D["GHOTEI_T_" + DataCounterFlg_ + "2_1_2"].C = GHOTEI_T_2_1_2 - GHOTEI_T_2_1_2_A;
                // Each operand is clamped separately, so the stored value can still go negative.
                // For example, 2_1_5 = 500 and 2_1_5_A = 800 stores −300.
                D["GHOTEI_T_" + DataCounterFlg_ + "2_1_5"].C = GHOTEI_T_2_1_5 - GHOTEI_T_2_1_5_A;
                D["GHOTEI_T_" + DataCounterFlg_ + "2_1_6"].C = GHOTEI_T_2_1_6 - GHOTEI_T_2_1_6_A;
                // The stored value is max(0, 2_1_3 + clamped 2_1_5) − max(0, 2_1_3_A + 2_1_5_A).
                // For example, −100 + 300 gives 200, and 50 + 0 gives 50, so 150 is stored.
                D["GHOTEI_T_" + DataCounterFlg_ + "2_1_3"].C = Utility.NegativeToZero(GHOTEI_T_2_1_3 + GHOTEI_T_2_1_5) - Utility.NegativeToZero(GHOTEI_T_2_1_3_A + GHOTEI_T_2_1_5_A) ;
                D["GHOTEI_T_" + DataCounterFlg_ + "2_1_4"].C = Utility.NegativeToZero(GHOTEI_T_2_1_4 + GHOTEI_T_2_1_6) - Utility.NegativeToZero(GHOTEI_T_2_1_4_A + GHOTEI_T_2_1_6_A);
                // Items 2_1_7 to 2_1_9 look only at rows with C1062 zero. Item 7 counts those
                // whose C1066 is non-zero, and items 8 and 9 add their C1066 and C1070.
                D["GHOTEI_T_" + DataCounterFlg_ + "2_1_7"].C = GHOTEI_T_2_1_7;
                D["GHOTEI_T_" + DataCounterFlg_ + "2_1_8"].C = GHOTEI_T_2_1_8;
                D["GHOTEI_T_" + DataCounterFlg_ + "2_1_9"].C = GHOTEI_T_2_1_9;

                // 貸倒引当金の調整額の明細書
                workRows = D.T.Tables["TAISYK1"].Select("C23 = '" + JokenFilter_ + "'", "VIEWIDX");
                // workRows, workCount and the work sums are shared fields reused here. Each is
                // reassigned before use in every row, so nothing carries over from the KOBETU6
                // section.
                workCount = workRows.Length;
                for (int RowCounter = 0; RowCounter < workCount; RowCounter++)
                {
                    rowTAISYK = workRows[RowCounter] as DB.TAISYK1Row;
                    // workSum and workSum2 add the first three-column group in each of two column
                    // sets. workSum3 and workSum4 add the matching C13x/C14x/C15x group, which is
                    // subtracted from them below.
                    workSum = rowTAISYK.C31 + rowTAISYK.C41 + rowTAISYK.C51;
                    workSum2 = rowTAISYK.C32 + rowTAISYK.C42 + rowTAISYK.C52;
                    workSum3 = rowTAISYK.C131 + rowTAISYK.C141 + rowTAISYK.C151;
                    workSum4 = rowTAISYK.C132 + rowTAISYK.C142 + rowTAISYK.C152;

                    // Counts rows whose workSum3 is exactly zero. That includes rows whose three
                    // columns cancel out, such as 100, −100 and 0.
                    GHOTEI_T_3_1_1 += (workSum3 == 0 ? 1 : 0);
                    // Adds the per-row net. For example, C31 = 1000, C51 = 500 and C131 = 200 with
                    // the rest zero add 1300 to 3_1_2.
                    GHOTEI_T_3_1_2 += (workSum - workSum3);
                    GHOTEI_T_3_1_3 += (workSum2 - workSum4);
                    // Counts rows with C20 zero and a non-zero workSum. The next two lines add
                    // workSum and workSum2 for every row with C20 zero, whatever their value.
                    GHOTEI_T_3_1_4 += (rowTAISYK.C20 == 0 && workSum != 0 ? 1 : 0);
                    GHOTEI_T_3_1_5 += (rowTAISYK.C20 == 0 ? workSum : 0);
                    GHOTEI_T_3_1_6 += (rowTAISYK.C20 == 0 ? workSum2 : 0);
                }
                // 計算結果をDataManagerにセットする
                D["GHOTEI_T_" + DataCounterFlg_ + "3_1_1"].C = GHOTEI_T_3_1_1;
                D["GHOTEI_T_" + DataCounterFlg_ + "3_1_2"].C = GHOTEI_T_3_1_2;
                D["GHOTEI_T_" + DataCounterFlg_ + "3_1_3"].C = GHOTEI_T_3_1_3;
                D["GHOTEI_T_" + DataCounterFlg_ + "3_1_4"].C = GHOTEI_T_3_1_4;
                D["GHOTEI_T_" + DataCounterFlg_ + "3_1_5"].C = GHOTEI_T_3_1_5;
                D["GHOTEI_T_" + DataCounterFlg_ + "3_1_6"].C = GHOTEI_T_3_1_6;

                // 個人事業者の報酡・料金等の支払調書合計表
                workRows = D.T.Tables["HOUSYU1"].Select("C107 = '" + JokenFilter_ + "'");
                // This Select has no sort argument. Order does not matter here because every value
                // taken from these rows is either added up or set as a flag.
                workCount = workRows.Length;
                for (int RowCounter = 0; RowCounter < workCount; RowCounter++)
                {
                    // There is one flag per payment category, created fresh for each row. A flag
                    // is set when any of the six lines in that category has a non-zero amount, and
                    // it is read only in the payee count below.
                    bool[] By = new bool[8];
                    rowHOUSYU = workRows[RowCounter] as DB.HOUSYU1Row;
                    // 支払金額の算出
                    for (int i = 1; i <= 6; i++)
                    {
                        // For i from 1 to 6 the line's columns are C1i1 (category text), C1i5
                        // (amount) and C1i7 (withheld); for i = 3 that is C131, C135 and C137. The
                        // text must equal a case label exactly, full-width digit and space
                        // included, otherwise the line is skipped.
                        switch (rowHOUSYU["C1" + i.ToString() + "1"].ToString())
                        {
                            case "１ 原稿料・作曲料等":
                                if ((decimal)rowHOUSYU["C1" + i.ToString() + "5"] != 0) { By[0] = true; }
                                GHOTEI_T_4_3_1 += (decimal)rowHOUSYU["C1" + i.ToString() + "5"];
                                GHOTEI_T_4_4_1 += (decimal)rowHOUSYU["C1" + i.ToString() + "7"];
                                break;
                            case "２ 弁護士・税理士等":
                                if ((decimal)rowHOUSYU["C1" + i.ToString() + "5"] != 0) { By[1] = true; }
                                GHOTEI_T_4_3_2 += (decimal)rowHOUSYU["C1" + i.ToString() + "5"];
                                GHOTEI_T_4_4_2 += (decimal)rowHOUSYU["C1" + i.ToString() + "7"];
                                break;
                            case "３ 社会保険診療報酬":
                                if ((decimal)rowHOUSYU["C1" + i.ToString() + "5"] != 0) { By[2] = true; }
                                GHOTEI_T_4_3_3 += (decimal)rowHOUSYU["C1" + i.ToString() + "5"];
                                GHOTEI_T_4_4_3 += (decimal)rowHOUSYU["C1" + i.ToString() + "7"];
                                break;
                            case "４ 野球選手・外交員等":
                                if ((decimal)rowHOUSYU["C1" + i.ToString() + "5"] != 0) { By[3] = true; }
                                GHOTEI_T_4_3_4 += (decimal)rowHOUSYU["C1" + i.ToString() + "5"];
                                GHOTEI_T_4_4_4 += (decimal)rowHOUSYU["C1" + i.ToString() + "7"];
                                break;
                            case "５ 芸能等の出演等":
                                if ((decimal)rowHOUSYU["C1" + i.ToString() + "5"] != 0) { By[4] = true; }
                                GHOTEI_T_4_3_5 += (decimal)rowHOUSYU["C1" + i.ToString() + "5"];
                                GHOTEI_T_4_4_5 += (decimal)rowHOUSYU["C1" + i.ToString() + "7"];
                                break;
                            case "６ ホステス等":
                                if ((decimal)rowHOUSYU["C1" + i.ToString() + "5"] != 0) { By[5] = true; }
                                GHOTEI_T_4_3_6 += (decimal)rowHOUSYU["C1" + i.ToString() + "5"];
                                GHOTEI_T_4_4_6 += (decimal)rowHOUSYU["C1" + i.ToString() + "7"];
                                break;
                            case "７ 契約金":
                                if ((decimal)rowHOUSYU["C1" + i.ToString() + "5"] != 0) { By[6] = true; }
                                GHOTEI_T_4_3_7 += (decimal)rowHOUSYU["C1" + i.ToString() + "5"];
                                GHOTEI_T_4_4_7 += (decimal)rowHOUSYU["C1" + i.ToString() + "7"];
                                break;
                            case "８ 賞金":
                                if ((decimal)rowHOUSYU["C1" + i.ToString() + "5"] != 0) { By[7] = true; }
                                GHOTEI_T_4_3_8 += (decimal)rowHOUSYU["C1" + i.ToString() + "5"];
                                GHOTEI_T_4_4_8 += (decimal)rowHOUSYU["C1" + i.ToString() + "7"];
                                break;
                        }

                        // The second column set uses C2i0 for the category and C2i4/C2i6 for the
                        // amounts; for i = 2 that is C220, C224 and C226. These amounts are
                        // subtracted from the same category totals the first switch added to.
                        switch (rowHOUSYU["C2" + i.ToString() + "0"].ToString())
                        {
                            case "１ 原稿料・作曲料等":
                                GHOTEI_T_4_3_1 -= (decimal)rowHOUSYU["C2" + i.ToString() + "4"];
                                GHOTEI_T_4_4_1 -= (decimal)rowHOUSYU["C2" + i.ToString() + "6"];
                                break;
                            case "２ 弁護士・税理士等":
                                GHOTEI_T_4_3_2 -= (decimal)rowHOUSYU["C2" + i.ToString() + "4"];
                                GHOTEI_T_4_4_2 -= (decimal)rowHOUSYU["C2" + i.ToString() + "6"];
                                break;
                            case "３ 社会保険診療報酬":
                                GHOTEI_T_4_3_3 -= (decimal)rowHOUSYU["C2" + i.ToString() + "4"];
                                GHOTEI_T_4_4_3 -= (decimal)rowHOUSYU["C2" + i.ToString() + "6"];
                                break;
                            case "４ 野球選手・外交員等":
                                GHOTEI_T_4_3_4 -= (decimal)rowHOUSYU["C2" + i.ToString() + "4"];
                                GHOTEI_T_4_4_4 -= (decimal)rowHOUSYU["C2" + i.ToString() + "6"];
                                break;
                            case "５ 芸能等の出演等":
                                GHOTEI_T_4_3_5 -= (decimal)rowHOUSYU["C2" + i.ToString() + "4"];
                                GHOTEI_T_4_4_5 -= (decimal)rowHOUSYU["C2" + i.ToString() + "6"];
                                break;
                            case "６ ホステス等":
                                GHOTEI_T_4_3_6 -= (decimal)rowHOUSYU["C2" + i.ToString() + "4"];
                                GHOTEI_T_4_4_6 -= (decimal)rowHOUSYU["C2" + i.ToString() + "6"];
                                break;
                            case "７ 契約金":
                                GHOTEI_T_4_3_7 -= (decimal)rowHOUSYU["C2" + i.ToString() + "4"];
                                GHOTEI_T_4_4_7 -= (decimal)rowHOUSYU["C2" + i.ToString() + "6"];
                                break;
                            case "８ 賞金":
                                GHOTEI_T_4_3_8 -= (decimal)rowHOUSYU["C2" + i.ToString() + "4"];
                                GHOTEI_T_4_4_8 -= (decimal)rowHOUSYU["C2" + i.ToString() + "6"];
                                break;
                        }
                    }
                    // 支払回数のカウント
                    GHOTEI_T_4_1_1 += TuikaSyukeiSub(D, "１ 原稿料・作曲料等", rowHOUSYU, true);
                    GHOTEI_T_4_2_1 += TuikaSyukeiSub(D, "１ 原稿料・作曲料等", rowHOUSYU, false);
                    GHOTEI_T_4_1_2 += TuikaSyukeiSub(D, "２ 弁護士・税理士等", rowHOUSYU, true);
                    GHOTEI_T_4_2_2 += TuikaSyukeiSub(D, "２ 弁護士・税理士等", rowHOUSYU, false);
                    GHOTEI_T_4_1_3 += TuikaSyukeiSub(D, "３ 社会保険診療報酬", rowHOUSYU, true);
                    GHOTEI_T_4_2_3 += TuikaSyukeiSub(D, "３ 社会保険診療報酬", rowHOUSYU, false);
                    GHOTEI_T_4_1_4 += TuikaSyukeiSub(D, "４ 野球選手・外交員等", rowHOUSYU, true);
                    GHOTEI_T_4_2_4 += TuikaSyukeiSub(D, "４ 野球選手・外交員等", rowHOUSYU, false);
                    GHOTEI_T_4_1_5 += TuikaSyukeiSub(D, "５ 芸能等の出演等", rowHOUSYU, true);
                    GHOTEI_T_4_2_5 += TuikaSyukeiSub(D, "５ 芸能等の出演等", rowHOUSYU, false);
                    GHOTEI_T_4_1_6 += TuikaSyukeiSub(D, "６ ホステス等", rowHOUSYU, true);
                    GHOTEI_T_4_2_6 += TuikaSyukeiSub(D, "６ ホステス等", rowHOUSYU, false);
                    GHOTEI_T_4_1_7 += TuikaSyukeiSub(D, "７ 契約金", rowHOUSYU, true);
                    GHOTEI_T_4_2_7 += TuikaSyukeiSub(D, "７ 契約金", rowHOUSYU, false);
                    GHOTEI_T_4_1_8 += TuikaSyukeiSub(D, "８ 賞金", rowHOUSYU, true);
                    GHOTEI_T_4_2_8 += TuikaSyukeiSub(D, "８ 賞金", rowHOUSYU, false);

                    // 個人事業者の報酡・料金等の支払調書の最低報酬額以上かどうか
                    if (rowHOUSYU.C103 == 0)
                    {
                        // A line counts toward the grand totals when its category text is
                        // non-empty and its amount is non-zero. Unlike the By flags, the text need
                        // not match any of the eight labels. The withheld columns C1i7 are added
                        // only for lines whose amount counted, and no C2 columns are subtracted.
                        bool Check1 = rowHOUSYU.C111 != "" && rowHOUSYU.C115 != 0;
                        bool Check2 = rowHOUSYU.C121 != "" && rowHOUSYU.C125 != 0;
                        bool Check3 = rowHOUSYU.C131 != "" && rowHOUSYU.C135 != 0;
                        bool Check4 = rowHOUSYU.C141 != "" && rowHOUSYU.C145 != 0;
                        bool Check5 = rowHOUSYU.C151 != "" && rowHOUSYU.C155 != 0;
                        bool Check6 = rowHOUSYU.C161 != "" && rowHOUSYU.C165 != 0;

                        // 支払者の人数
                        if (rowHOUSYU.C104 == 0)
                        {
                            // The break makes each row add at most one to the payee count, however
                            // many categories it has. C104 zero counts toward 4_1_10 and any other
                            // value toward 4_2_10, and only rows with C103 zero reach here.
                            for (int i = 0; i < By.Length; i++)
                            {
                                if (By[i]) { GHOTEI_T_4_1_10++; break; }
                            }
                        }
                        else
                        {
                            for (int i = 0; i < By.Length; i++)
                            {
                                if (By[i]) { GHOTEI_T_4_2_10++; break; }
                            }
                        }
                        // 支払いの総額
                        GHOTEI_T_4_3_10 += (Check1 ? rowHOUSYU.C115 : 0) + (Check2 ? rowHOUSYU.C125 : 0) + (Check3 ? rowHOUSYU.C135 : 0)
                            + (Check4 ? rowHOUSYU.C145 : 0) + (Check5 ? rowHOUSYU.C155 : 0) + (Check6 ? rowHOUSYU.C165 : 0);
                        // 源泉徴収額の総額
                        GHOTEI_T_4_4_10 += (Check1 ? rowHOUSYU.C117 : 0) + (Check2 ? rowHOUSYU.C127 : 0) + (Check3 ? rowHOUSYU.C137 : 0)
                            + (Check4 ? rowHOUSYU.C147 : 0) + (Check5 ? rowHOUSYU.C157 : 0) + (Check6 ? rowHOUSYU.C167 : 0);
                    }
                }

                

                // 計算結果をDataManagerにセットする
                D["GHOTEI_T_" + DataCounterFlg_ + "4_1_1"].C = GHOTEI_T_4_1_1;
                D["GHOTEI_T_" + DataCounterFlg_ + "4_2_1"].C = GHOTEI_T_4_2_1;
                D["GHOTEI_T_" + DataCounterFlg_ + "4_3_1"].C = GHOTEI_T_4_3_1;
                D["GHOTEI_T_" + DataCounterFlg_ + "4_4_1"].C = GHOTEI_T_4_4_1;
                D["GHOTEI_T_" + DataCounterFlg_ + "4_1_2"].C = GHOTEI_T_4_1_2;
                D["GHOTEI_T_" + DataCounterFlg_ + "4_2_2"].C = GHOTEI_T_4_2_2;
                D["GHOTEI_T_" + DataCounterFlg_ + "4_3_2"].C = GHOTEI_T_4_3_2;
                D["GHOTEI_T_" + DataCounterFlg_ + "4_4_2"].C = GHOTEI_T_4_4_2;
                D["GHOTEI_T_" + DataCounterFlg_ + "4_1_3"].C = GHOTEI_T_4_1_3;
                D["GHOTEI_T_" + DataCounterFlg_ + "4_2_3"].C = GHOTEI_T_4_2_3;
                D["GHOTEI_T_" + DataCounterFlg_ + "4_3_3"].C = GHOTEI_T_4_3_3;
                D["GHOTEI_T_" + DataCounterFlg_ + "4_4_3"].C = GHOTEI_T_4_4_3;
                D["GHOTEI_T_" + DataCounterFlg_ + "4_1_4"].C = GHOTEI_T_4_1_4;
                D["GHOTEI_T_" + DataCounterFlg_ + "4_2_4"].C = GHOTEI_T_4_2_4;
                D["GHOTEI_T_" + DataCounterFlg_ + "4_3_4"].C = GHOTEI_T_4_3_4;
                D["GHOTEI_T_" + DataCounterFlg_ + "4_4_4"].C = GHOTEI_T_4_4_4;
                D["GHOTEI_T_" + DataCounterFlg_ + "4_1_5"].C = GHOTEI_T_4_1_5;
                D["GHOTEI_T_" + DataCounterFlg_ + "4_2_5"].C = GHOTEI_T_4_2_5;
                D["GHOTEI_T_" + DataCounterFlg_ + "4_3_5"].C = GHOTEI_T_4_3_5;
                D["GHOTEI_T_" + DataCounterFlg_ + "4_4_5"].C = GHOTEI_T_4_4_5;
                D["GHOTEI_T_" + DataCounterFlg_ + "4_1_6"].C = GHOTEI_T_4_1_6;
                D["GHOTEI_T_" + DataCounterFlg_ + "4_2_6"].C = GHOTEI_T_4_2_6;
                D["GHOTEI_T_" + DataCounterFlg_ + "4_3_6"].C = GHOTEI_T_4_3_6;
                D["GHOTEI_T_" + DataCounterFlg_ + "4_4_6"].C = GHOTEI_T_4_4_6;
                D["GHOTEI_T_" + DataCounterFlg_ + "4_1_7"].C = GHOTEI_T_4_1_7;
                D["GHOTEI_T_" + DataCounterFlg_ + "4_2_7"].C = GHOTEI_T_4_2_7;
                D["GHOTEI_T_" + DataCounterFlg_ + "4_3_7"].C = GHOTEI_T_4_3_7;
                D["GHOTEI_T_" + DataCounterFlg_ + "4_4_7"].C = GHOTEI_T_4_4_7;
                D["GHOTEI_T_" + DataCounterFlg_ + "4_1_8"].C = GHOTEI_T_4_1_8;
                D["GHOTEI_T_" + DataCounterFlg_ + "4_2_8"].C = GHOTEI_T_4_2_8;
                D["GHOTEI_T_" + DataCounterFlg_ + "4_3_8"].C = GHOTEI_T_4_3_8;
                D["GHOTEI_T_" + DataCounterFlg_ + "4_4_8"].C = GHOTEI_T_4_4_8;
                // Items 4_x_9 are built by reading back the eight category values just stored in D
                // for this flag, so this loop must stay after those writes. These totals include
                // the C2 subtractions, unlike 4_3_10 and 4_4_10.
                for (int i = 1; i < 9; i++)
                {
                    GHOTEI_T_4_1_9 += D["GHOTEI_T_" + DataCounterFlg_ + "4_1_" + i.ToString()].C;
                    GHOTEI_T_4_2_9 += D["GHOTEI_T_" + DataCounterFlg_ + "4_2_" + i.ToString()].C;
                    GHOTEI_T_4_3_9 += D["GHOTEI_T_" + DataCounterFlg_ + "4_3_" + i.ToString()].C;
                    GHOTEI_T_4_4_9 += D["GHOTEI_T_" + DataCounterFlg_ + "4_4_" + i.ToString()].C;
                }
                D["GHOTEI_T_" + DataCounterFlg_ + "4_1_9"].C = GHOTEI_T_4_1_9;
                D["GHOTEI_T_" + DataCounterFlg_ + "4_2_9"].C = GHOTEI_T_4_2_9;
                D["GHOTEI_T_" + DataCounterFlg_ + "4_3_9"].C = GHOTEI_T_4_3_9;
                D["GHOTEI_T_" + DataCounterFlg_ + "4_4_9"].C = GHOTEI_T_4_4_9;
                D["GHOTEI_T_" + DataCounterFlg_ + "4_1_10"].C = GHOTEI_T_4_1_10;
                D["GHOTEI_T_" + DataCounterFlg_ + "4_2_10"].C = GHOTEI_T_4_2_10;
                D["GHOTEI_T_" + DataCounterFlg_ + "4_3_10"].C = GHOTEI_T_4_3_10;
                D["GHOTEI_T_" + DataCounterFlg_ + "4_4_10"].C = GHOTEI_T_4_4_10;

                // 支払調書合計表（給与支払報告書総括表）
                workRows = D.T.Tables["SIYORY1"].Select("C19 = '" + JokenFilter_ + "'", "VIEWIDX");
                workCount = workRows.Length;
                for (int RowCounter = 0; RowCounter < workCount; RowCounter++)
                {
                    rowSIYORY = workRows[RowCounter] as DB.SIYORY1Row;
                    // These are five-column sums of the C?5 amounts and of their C1?5 partners.
                    // 5_1_2 takes the net, and 5_1_4 adds the gross only for rows with C16 zero
                    // and a non-zero sum.
                    workSum = rowSIYORY.C25 + rowSIYORY.C35 + rowSIYORY.C45 + rowSIYORY.C55 + rowSIYORY.C65;
                    workSum2 = rowSIYORY.C125 + rowSIYORY.C135 + rowSIYORY.C145 + rowSIYORY.C155 + rowSIYORY.C165;

                    GHOTEI_T_5_1_2 += (workSum - workSum2);
                    if (rowSIYORY.C16 == 0 && workSum != 0) { GHOTEI_T_5_1_4 += workSum; }

                    // 7_1_2 starts collecting here from SIYORY1 (C87 − C187). It continues through
                    // the YZRIUK1 and ASSENN1 loops and is written only after the last of them.
                    GHOTEI_T_7_1_2 += (rowSIYORY.C87 - rowSIYORY.C187);
                    // 7_2_2_B adds C87 for rows with C16 zero, here and for C97 in the YZRIUK1
                    // loop. It decides whether the 7_2_2 text is built.
                    if (rowSIYORY.C16 == 0) { GHOTEI_T_7_2_2_B += rowSIYORY.C87; }
                }
                // 計算結果をDataManagerにセットする
                D["GHOTEI_T_" + DataCounterFlg_ + "5_1_1"].C = GHOTEI_T_15_1_1(D);
                D["GHOTEI_T_" + DataCounterFlg_ + "5_1_2"].C = GHOTEI_T_5_1_2;
                // Items 5_1_1 and 5_1_3 come from helper methods that take D, not from the loop
                // above; only 5_1_2 and 5_1_4 come from the SIYORY1 rows.
                D["GHOTEI_T_" + DataCounterFlg_ + "5_1_3"].C = GHOTEI_T_15_1_3(D);
                D["GHOTEI_T_" + DataCounterFlg_ + "5_1_4"].C = GHOTEI_T_5_1_4;

                // 支払調書合計表（地代等）
                workRows = D.T.Tables["YZRIUK1"].Select("C19 = '" + JokenFilter_ + "'", "VIEWIDX");
                workCount = workRows.Length;
                for (int RowCounter = 0; RowCounter < workCount; RowCounter++)
                {
                    rowYZRIUK = workRows[RowCounter] as DB.YZRIUK1Row;
                    // The YZRIUK1 section follows the SIYORY1 pattern with three-column groups
                    // (C30/C50/C70 against C130/C150/C170) and its own C97 − C197 share of 7_1_2.
                    workSum = rowYZRIUK.C30 + rowYZRIUK.C50 + rowYZRIUK.C70;
                    workSum2 = rowYZRIUK.C130 + rowYZRIUK.C150 + rowYZRIUK.C170;

                    GHOTEI_T_6_1_2 += (workSum - workSum2);
                    if (rowYZRIUK.C16 == 0 && workSum != 0) { GHOTEI_T_6_1_4 += workSum; }

                    GHOTEI_T_7_1_2 += (rowYZRIUK.C97 - rowYZRIUK.C197);
                    if (rowYZRIUK.C16 == 0) { GHOTEI_T_7_2_2_B += rowYZRIUK.C97; }
                }
                // 計算結果をDataManagerにセットする
                D["GHOTEI_T_" + DataCounterFlg_ + "6_1_1"].C = GHOTEI_T_16_1_1(D);
                D["GHOTEI_T_" + DataCounterFlg_ + "6_1_2"].C = GHOTEI_T_6_1_2;
                // As with section 5, items 6_1_1 and 6_1_3 come from helpers reading D, and only
                // 6_1_2 and 6_1_4 come from the loop.
                D["GHOTEI_T_" + DataCounterFlg_ + "6_1_3"].C = GHOTEI_T_16_1_3(D);
                D["GHOTEI_T_" + DataCounterFlg_ + "6_1_4"].C = GHOTEI_T_6_1_4;

                // 支払調書合計表（不動産の使用料等）
                workRows = D.T.Tables["ASSENN1"].Select("C19 = '" + JokenFilter_ + "'", "VIEWIDX");
                workCount = workRows.Length;
                for (int RowCounter = 0; RowCounter < workCount; RowCounter++)
                {
                    rowASSENN = workRows[RowCounter] as DB.ASSENN1Row;
                    // ASSENN1 sums two columns per row, and its net goes straight into the shared
                    // 7_1_2. It adds nothing to 7_2_2_B.
                    workSum = rowASSENN.C26 + rowASSENN.C36;
                    workSum2 = rowASSENN.C126 + rowASSENN.C136;

                    GHOTEI_T_7_1_2 += (workSum - workSum2);
                    if (rowASSENN.C16 == 0 && workSum != 0) { GHOTEI_T_7_1_4 += workSum; }
                }
                // 計算結果をDataManagerにセットする
                D["GHOTEI_T_" + DataCounterFlg_ + "7_1_1"].C = GetAssennPersonnel(D, 0);
                D["GHOTEI_T_" + DataCounterFlg_ + "7_1_2"].C = GHOTEI_T_7_1_2;
                D["GHOTEI_T_" + DataCounterFlg_ + "7_1_3"].C = GHOTEI_T_17_1_3(D);
                D["GHOTEI_T_" + DataCounterFlg_ + "7_1_4"].C = GHOTEI_T_7_1_4;
                // 支払調書合計表（不動産の使用料等の受取者別合計表）の支払区分２に関するセットを行う
                if (GHOTEI_T_7_2_2_B != 0)
                {
                    // The helper for the person count is called only when the 7_2_2_B amount is
                    // non-zero.
                    GHOTEI_T_7_2_2_A = GHOTEI_T_17_2_2(D);
                    // "#,0" adds group separators and drops decimals. For example, 3 people and
                    // 1234567 yen give "外3人、1,234,567円" under a culture that groups with commas.
                    D["GHOTEI_T_" + DataCounterFlg_ + "7_2_2"].S = string.Format("外{0:#,0}人、{1:#,0}円", GHOTEI_T_7_2_2_A, GHOTEI_T_7_2_2_B);
                }
                else
                {
                    // A zero amount stores an empty string, so the item is blank rather than
                    // reading "外0人、0円".
                    D["GHOTEI_T_" + DataCounterFlg_ + "7_2_2"].S = "";
                }

                // 和暦セット
                D["GHOTEI_T_" + DataCounterFlg_ + "1_1_8"].S = JokenName_;
                // The condition name stored just above is the original, unescaped JokenName_.
                // Items 1_1_17 and 1_1_19 are converted from strings already held under 1_1_18 and
                // 1_1_20, which this method reads but never sets.
                D["GHOTEI_T_" + DataCounterFlg_ + "1_1_17"].I = Utility.GengoNo(D["GHOTEI_T_" + DataCounterFlg_ + "1_1_18"].S);
                D["GHOTEI_T_" + DataCounterFlg_ + "1_1_19"].I = Utility.GengoNo(D["GHOTEI_T_" + DataCounterFlg_ + "1_1_20"].S);

            }
            catch (System.Exception ex)
            {

                // Any failure is passed to the caller, and the remaining writes are skipped.
                // Values already stored in D before the failure are not undone here.
                throw (ex);
            }
        }
    }
}
