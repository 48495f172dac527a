using System;
using System.Data;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// 配当等の支払調書[合計表]（追加・訂正・無効）書式の計算ロジックを定義するクラスです。
    /// </summary>
    /// <remarks>
    /// KKIHON_T_1_1_7 が 0 でない（訂正分の提出）時、HAITOU1 を訂正区分 C19 ごとに CalculateGHAITO と同じ式で集計し、
    /// GHAITO_T_1x（追加）、GHAITO_T_2x（訂正）、GHAITO_T_3x（無効）に書き込む。<br />
    /// 追加は C19 = 2、訂正は C19 = 1 の行の値、無効は無効分を印刷する行（C19 = 1, 3）の訂正前の値（C123, C125, C127, C128）。
    /// </remarks>
    public class CalculateGHAITO1 : ICalculate
    {
        /// <summary>
        /// 対象の画面名
        /// </summary>
        public string FormName
        {
            get
            {
                return "GHAITO1";
            }
        }

        /// <summary>
        /// 着地点に到着した時の計算処理
        /// </summary>
        /// <param name="D">実処理を委譲された書式管理インスタンス</param>
        /// <param name="eventArgs_">着地点のイベント引数</param>
        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            try
            {
                // With KKIHON_T_1_1_7 at 0 there is no correction submission, so the three pages
                // are emptied, as CalculateGHKYJU1 does for its pages.
                bool teisei = D["KKIHON_T_1_1_7"].I != HoteiControlClass.SAKUSEI;
                DataTable table = D.T.Tables["HAITOU1"];

                MainCalculate(D, "1", "追　加", teisei ? table.Select("C19 = 2", "VIEWIDX") : new DataRow[0], false);
                MainCalculate(D, "2", "訂　正", teisei ? table.Select("C19 = 1", "VIEWIDX") : new DataRow[0], false);
                MainCalculate(D, "3", "無　効", teisei ? table.Select("C19 = 1 OR C19 = 3", "VIEWIDX") : new DataRow[0], true);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Totals the given HAITOU1 rows into page GHAITO_T_{page_}2 with the category rules of
        /// CalculateGHAITO (C17 and C18 select the category; C16 == 0 marks the restated subset).
        /// muko_ takes the amounts before correction (C123, C125, C127, C128).
        /// </summary>
        private void MainCalculate(DataManager D, string page_, string jokenName_, DataRow[] rows_, bool muko_)
        {
            // [category 0..4][0: count, 1: amount, 2: tax], categories in the order of
            // CalculateGHAITO: (C17,C18) = (0,0), (0,1), (1,0), (1,2), (1,1)
            decimal[,] sum = new decimal[5, 3];
            decimal[,] saikei = new decimal[5, 3];
            decimal chu3 = 0, tokubetu = 0, chu3Saikei = 0, haitoKojo = 0;

            foreach (DataRow dataRow in rows_)
            {
                DB.HAITOU1Row R = dataRow as DB.HAITOU1Row;
                decimal c23 = muko_ ? R.C123 : R.C23;
                decimal c25 = muko_ ? R.C125 : R.C25;
                decimal c27 = muko_ ? R.C127 : R.C27;
                decimal c28 = muko_ ? R.C128 : R.C28;

                int kubun = -1;
                if (R.C17 == 0 && R.C18 == 0) kubun = 0;
                else if (R.C17 == 0 && R.C18 == 1) kubun = 1;
                else if (R.C17 == 1 && R.C18 == 0) kubun = 2;
                else if (R.C17 == 1 && R.C18 == 2) kubun = 3;
                else if (R.C17 == 1 && R.C18 == 1) kubun = 4;

                if (kubun >= 0)
                {
                    sum[kubun, 0] += c27 != 0 ? 1 : 0;
                    sum[kubun, 1] += c27;
                    sum[kubun, 2] += c28;
                    if (R.C16 == 0)
                    {
                        saikei[kubun, 0] += c27 != 0 ? 1 : 0;
                        saikei[kubun, 1] += c27;
                        saikei[kubun, 2] += c28;
                    }
                }

                chu3 += c23;
                tokubetu += c25;
                chu3Saikei += (R.C16 == 0) ? c23 : 0;
                haitoKojo += (R.C16 == 0) ? c25 : 0;
            }

            string t = "GHAITO_T_" + page_ + "2_";

            // 件数・金額（列 1..5）、計（列 6）
            for (int k = 0; k < 5; k++)
            {
                D[t + "1_" + (k + 1)].C = sum[k, 0];
                D[t + "3_" + (k + 1)].C = sum[k, 1];
                D[t + "5_" + (k + 1)].C = saikei[k, 0];
                D[t + "7_" + (k + 1)].C = saikei[k, 1];
            }
            D[t + "1_6"].C = sum[0, 0] + sum[1, 0] + sum[2, 0] + sum[3, 0] + sum[4, 0];
            D[t + "3_6"].C = sum[0, 1] + sum[1, 1] + sum[2, 1] + sum[3, 1] + sum[4, 1];
            D[t + "5_6"].C = saikei[0, 0] + saikei[1, 0] + saikei[2, 0] + saikei[3, 0] + saikei[4, 0];
            D[t + "7_6"].C = saikei[0, 1] + saikei[1, 1] + saikei[2, 1] + saikei[3, 1] + saikei[4, 1];

            // 源泉徴収税額: the (0,1) category has none; (1,2) is column 3 and (1,1) column 5,
            // and the total (column 4) adds columns 1, 2, 3 and 5, as in CalculateGHAITO.
            D[t + "4_1"].C = sum[0, 2];
            D[t + "4_2"].C = sum[2, 2];
            D[t + "4_3"].C = sum[3, 2];
            D[t + "4_5"].C = sum[4, 2];
            D[t + "4_4"].C = sum[0, 2] + sum[2, 2] + sum[3, 2] + sum[4, 2];
            D[t + "8_1"].C = saikei[0, 2];
            D[t + "8_2"].C = saikei[2, 2];
            D[t + "8_3"].C = saikei[3, 2];
            D[t + "8_5"].C = saikei[4, 2];
            D[t + "8_4"].C = saikei[0, 2] + saikei[2, 2] + saikei[3, 2] + saikei[4, 2];

            D[t + "2_1"].C = chu3;          //（注3）
            D[t + "2_2"].C = tokubetu;      //左のうち配当特別控除の適用を受ける又は外国税額控除の適用を受ける配当
            D[t + "6_1"].C = chu3Saikei;    //（注3）
            D[t + "6_2"].C = haitoKojo;     //うち配当控除の適用を受ける配当

            string h = "GHAITO_T_" + page_ + "1_1_";
            D[h + "17"].S = jokenName_;                                 //提出区分
            D[h + "20"].I = Utility.GengoNo(D[h + "21"].S);             //開始年月日欄
            D[h + "22"].I = Utility.GengoNo(D[h + "23"].S);             //    〃
            D[h + "24"].I = Utility.GengoNo(D[h + "25"].S);             //終了年月日欄
            D[h + "26"].I = Utility.GengoNo(D[h + "27"].S);             //    〃
            D[h + "28"].I = Utility.GengoNo(D[h + "29"].S);             //提出年月日欄
        }
    }
}
