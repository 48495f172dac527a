/*
 * Totals the HAITOU1 rows into the summary cells of the GHAITO form, but only when Calculate finds
 * KKIHON_T_1_1_7 equal to 0; any other value leaves every cell as it was. MainCalculate reads each
 * row once and builds 32 sums: counts, C27 amounts and C28 tax for each pair of C17 and C18
 * values, each repeated for rows with C16 = 0, plus four sums of C23 and C25. It then writes the
 * sums into GHAITO_T_2_* cells and derives the total cells from those cells. Finally it fills
 * GHAITO_T_1_1_17 with fixed text and five cells through Utility.GengoNo.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// 配当等の支払調書[合計表]書式の計算ロジックを定義するクラスです。
    /// </summary>
    public class CalculateGHAITO : ICalculate
    {
        /// <summary>
        /// 対象の画面名
        /// </summary>
        public string FormName
        {
            get
            {
                return "GHAITO";
            }
        }

        /// <summary>
        /// 着地点に到着した時の計算処理
        /// </summary>
        /// <param name="D">実処理を委譲された書式管理インスタンス</param>
        /// <param name="eventArgs_">着地点のイベント引数</param>
        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            if(D["KKIHON_T_1_1_7"].I == 0)
            {
                MainCalculate(D);
            }
        }

        private void MainCalculate(DataManager D)
        {
            try
            {
                DataTable table = D.T.Tables["HAITOU1"];

                int rowAllCount = table.Rows.Count; //行数

                // The sums form groups by C17 and C18 values: (0,0) sum01 to sum06, (0,1) sum07 to
                // sum10, (1,0) sum11 to sum16, (1,2) sum17 to sum22, (1,1) sum23 to sum28. Within
                // each group come a count, a C27 amount and a C28 tax for all matching rows, then
                // the same three for the rows with C16 = 0. The (0,1) group has no tax sums.
                decimal sum01 = 0;
                decimal sum02 = 0;
                decimal sum03 = 0;
                decimal sum04 = 0;
                decimal sum05 = 0;
                decimal sum06 = 0;
                decimal sum07 = 0;
                decimal sum08 = 0;
                decimal sum09 = 0;
                decimal sum10 = 0;
                decimal sum11 = 0;
                decimal sum12 = 0;
                decimal sum13 = 0;
                decimal sum14 = 0;
                decimal sum15 = 0;
                decimal sum16 = 0;
                decimal sum17 = 0;
                decimal sum18 = 0;
                decimal sum19 = 0;
                decimal sum20 = 0;
                decimal sum21 = 0;
                decimal sum22 = 0;
                decimal sum23 = 0;
                decimal sum24 = 0;
                decimal sum25 = 0;
                decimal sum26 = 0;
                decimal sum27 = 0;
                decimal sum28 = 0;
                decimal sum29 = 0;
                decimal sum30 = 0;
                decimal sum31 = 0;
                decimal sum32 = 0;

                DB.HAITOU1Row R = null;

                // With zero rows every sum stays 0, so every total cell written below is 0.
                for (int index = 0; index < rowAllCount; index++)
                {
                    R = table.Rows[index] as DB.HAITOU1Row;

                    R.BeginEdit();

                    // Counts take only rows with nonzero C27, while the amount sums take every
                    // matching row; a row with C17 = 0, C18 = 0, C27 = 0 and C28 = 100 adds 0 to
                    // sum01, 0 to sum02 and 100 to sum03.
                    sum01 += (R.C27 != 0 && R.C17 == 0 && R.C18 == 0) ? 1 : 0;
                    sum02 += (R.C17 == 0 && R.C18 == 0) ? R.C27 : 0;
                    sum03 += (R.C17 == 0 && R.C18 == 0) ? R.C28 : 0;
                    // A row with C16 = 1, C17 = 0, C18 = 0 and C27 = 500 adds 1 to sum01 and 500
                    // to sum02 but nothing to sum04 through sum06.
                    sum04 += (R.C27 != 0 && R.C16 == 0 && R.C17 == 0 && R.C18 == 0) ? 1 : 0;
                    sum05 += (R.C16 == 0 && R.C17 == 0 && R.C18 == 0) ? R.C27 : 0;
                    sum06 += (R.C16 == 0 && R.C17 == 0 && R.C18 == 0) ? R.C28 : 0;
                    sum07 += (R.C27 != 0 && R.C17 == 0 && R.C18 == 1) ? 1 : 0;
                    sum08 += (R.C17 == 0 && R.C18 == 1) ? R.C27 : 0;
                    sum09 += (R.C27 != 0 && R.C16 == 0 && R.C17 == 0 && R.C18 == 1) ? 1 : 0;
                    sum10 += (R.C16 == 0 && R.C17 == 0 && R.C18 == 1) ? R.C27 : 0;
                    sum11 += (R.C27 != 0 && R.C17 == 1 && R.C18 == 0) ? 1 : 0;
                    sum12 += (R.C17 == 1 && R.C18 == 0) ? R.C27 : 0;
                    sum13 += (R.C17 == 1 && R.C18 == 0) ? R.C28 : 0;
                    sum14 += (R.C27 != 0 && R.C16 == 0 && R.C17 == 1 && R.C18 == 0) ? 1 : 0;
                    sum15 += (R.C16 == 0 && R.C17 == 1 && R.C18 == 0) ? R.C27 : 0;
                    sum16 += (R.C16 == 0 && R.C17 == 1 && R.C18 == 0) ? R.C28 : 0;
                    sum17 += (R.C27 != 0 && R.C17 == 1 && R.C18 == 2) ? 1 : 0;
                    sum18 += (R.C17 == 1 && R.C18 == 2) ? R.C27 : 0;
                    sum19 += (R.C17 == 1 && R.C18 == 2) ? R.C28 : 0;
                    sum20 += (R.C27 != 0 && R.C16 == 0 && R.C17 == 1 && R.C18 == 2) ? 1 : 0;
                    sum21 += (R.C16 == 0 && R.C17 == 1 && R.C18 == 2) ? R.C27 : 0;
                    sum22 += (R.C16 == 0 && R.C17 == 1 && R.C18 == 2) ? R.C28 : 0;
                    sum23 += (R.C27 != 0 && R.C17 == 1 && R.C18 == 1) ? 1 : 0;
                    sum24 += (R.C17 == 1 && R.C18 == 1) ? R.C27 : 0;
                    sum25 += (R.C17 == 1 && R.C18 == 1) ? R.C28 : 0;
                    sum26 += (R.C27 != 0 && R.C16 == 0 && R.C17 == 1 && R.C18 == 1) ? 1 : 0;
                    sum27 += (R.C16 == 0 && R.C17 == 1 && R.C18 == 1) ? R.C27 : 0;
                    sum28 += (R.C16 == 0 && R.C17 == 1 && R.C18 == 1) ? R.C28 : 0;
                    sum29 += R.C23;
                    sum30 += R.C25;
                    sum31 += (R.C16 == 0) ? R.C23 : 0;
                    sum32 += (R.C16 == 0) ? R.C25 : 0;

                    R.EndEdit();
                }

                //見出し計
                D["GHAITO_T_2_1_1"].C = sum01;  //1
                // Cells follow GHAITO_T_2_<kind>_<group>: kind 1 holds counts, 3 amounts and 4
                // tax, while 5, 7 and 8 hold the same for rows with C16 = 0. Groups 1 to 5 follow
                // the sum order (0,0), (0,1), (1,0), (1,2), (1,1), and 6 is the total.
                D["GHAITO_T_2_3_1"].C = sum02;  //金額
                D["GHAITO_T_2_4_1"].C = sum03; //源泉徴収税額
                D["GHAITO_T_2_5_1"].C = sum04;  //再掲
                D["GHAITO_T_2_7_1"].C = sum05;  //金額
                D["GHAITO_T_2_8_1"].C = sum06; //源泉徴収税額

                // The (0,1) group has no tax cells, so tax cells run _4_1, _4_2, _4_3 and _4_5
                // (and _8 the same), while counts and amounts use suffixes 1 to 5.
                D["GHAITO_T_2_1_2"].C = sum07;
                D["GHAITO_T_2_3_2"].C = sum08;  //金額

                D["GHAITO_T_2_5_2"].C = sum09;  //再掲
                D["GHAITO_T_2_7_2"].C = sum10;  //金額

                D["GHAITO_T_2_1_3"].C = sum11;
                D["GHAITO_T_2_3_3"].C = sum12;  //金額
                D["GHAITO_T_2_4_2"].C = sum13; //源泉徴収税額

                D["GHAITO_T_2_5_3"].C = sum14;  //再掲
                D["GHAITO_T_2_7_3"].C = sum15;  //金額
                D["GHAITO_T_2_8_2"].C = sum16; //源泉徴収税額

                D["GHAITO_T_2_1_4"].C = sum17;  //3
                D["GHAITO_T_2_3_4"].C = sum18;  //金額
                D["GHAITO_T_2_4_3"].C = sum19; //源泉徴収税額

                D["GHAITO_T_2_5_4"].C = sum20;  //再掲
                D["GHAITO_T_2_7_4"].C = sum21;  //金額
                D["GHAITO_T_2_8_3"].C = sum22; //源泉徴収税額

                D["GHAITO_T_2_1_5"].C = sum23;
                D["GHAITO_T_2_3_5"].C = sum24;  //金額
                D["GHAITO_T_2_4_5"].C = sum25; //源泉徴収税額

                D["GHAITO_T_2_5_5"].C = sum26;  //再掲
                D["GHAITO_T_2_7_5"].C = sum27;  //金額
                D["GHAITO_T_2_8_5"].C = sum28; //源泉徴収税額

                // Totals read back the cells just written, so they must follow those writes;
                // counts 2, 1, 0, 3 and 1 give GHAITO_T_2_1_6 = 7.
                D["GHAITO_T_2_1_6"].C = D["GHAITO_T_2_1_1"].C + D["GHAITO_T_2_1_2"].C + D["GHAITO_T_2_1_3"].C + D["GHAITO_T_2_1_4"].C + D["GHAITO_T_2_1_5"].C;
                D["GHAITO_T_2_3_6"].C = D["GHAITO_T_2_3_1"].C + D["GHAITO_T_2_3_2"].C + D["GHAITO_T_2_3_3"].C + D["GHAITO_T_2_3_4"].C + D["GHAITO_T_2_3_5"].C;
                // Tax totals add four cells: _4_5 is part of the _4_4 total, and _8_5 is
                // part of the _8_4 total.
                D["GHAITO_T_2_4_4"].C = D["GHAITO_T_2_4_1"].C + D["GHAITO_T_2_4_2"].C + D["GHAITO_T_2_4_3"].C + D["GHAITO_T_2_4_5"].C;
                D["GHAITO_T_2_5_6"].C = D["GHAITO_T_2_5_1"].C + D["GHAITO_T_2_5_2"].C + D["GHAITO_T_2_5_3"].C + D["GHAITO_T_2_5_4"].C + D["GHAITO_T_2_5_5"].C;
                D["GHAITO_T_2_7_6"].C = D["GHAITO_T_2_7_1"].C + D["GHAITO_T_2_7_2"].C + D["GHAITO_T_2_7_3"].C + D["GHAITO_T_2_7_4"].C + D["GHAITO_T_2_7_5"].C;
                D["GHAITO_T_2_8_4"].C = D["GHAITO_T_2_8_1"].C + D["GHAITO_T_2_8_2"].C + D["GHAITO_T_2_8_3"].C + D["GHAITO_T_2_8_5"].C;

                // These four cells ignore C17 and C18: _2_2_1 and _2_2_2 take C23 and C25 over all
                // rows, and _2_6_1 and _2_6_2 take the same over rows with C16 = 0.
                D["GHAITO_T_2_2_1"].C = sum29;  //（注3）
                D["GHAITO_T_2_2_2"].C = sum30; //左のうち配当特別控除の適用を受ける又は外国税額控除の適用を受ける配当
                D["GHAITO_T_2_6_1"].C = sum31;  //（注3）
                D["GHAITO_T_2_6_2"].C = sum32; //うち配当控除の適用を受ける配当

                //追加
                D["GHAITO_T_1_1_17"].S = "新　規";                          //移転元税務署名欄,移転元事務所名欄
                // Each numeric cell takes GengoNo of the text cell numbered one above it, _21 into
                // _20 through _29 into _28. These run on every pass, even when HAITOU1 has no
                // rows.
                D["GHAITO_T_1_1_20"].I = Utility.GengoNo(D["GHAITO_T_1_1_21"].S);  //開始年月日欄
                D["GHAITO_T_1_1_22"].I = Utility.GengoNo(D["GHAITO_T_1_1_23"].S);  //    〃
                D["GHAITO_T_1_1_24"].I = Utility.GengoNo(D["GHAITO_T_1_1_25"].S);  //終了年月日欄
                D["GHAITO_T_1_1_26"].I = Utility.GengoNo(D["GHAITO_T_1_1_27"].S);  //    〃
                D["GHAITO_T_1_1_28"].I = Utility.GengoNo(D["GHAITO_T_1_1_29"].S);  //提出年月日欄

            }
            catch(Exception e)
            {
                throw e;
            }

        }
    }
}
