/*
 * Fills the totals of the GHOTEI form from detail tables held in the DataManager. When Calculate
 * finds KKIHON_T_1_1_7 equal to zero, MainCalculate walks the KOBETU6, TAISYK1, HOUSYU1, SIYORY1,
 * YZRIUK1 and ASSENN1 tables in that order. It sums person counts, payment amounts and withheld
 * tax into locals, then writes each table's results to GHOTEI_T_<section>_… fields. A few totals
 * are read back from fields written just before them. The あっせん person list is filled by the
 * SIYORY1, YZRIUK1 and ASSENN1 loops together, so those three loops must run in this order within
 * one call.
 */
using System;
using System.Collections.Generic;


namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// 法定調書合計表帳票用計算クラス
    /// </summary>
    public class CalculateGHOTEI : Lambda.ICalculate
    {
        #region ICalculate メンバ

        /// <summary>
        /// Returns GHOTEI, the same prefix used by every output field key written in MainCalculate.
        /// </summary>
        public string FormName
        {
            get { return "GHOTEI"; }
        }

        public void Calculate(Lambda.DataManager D, System.EventArgs eventArgs_)
        {
            // The whole calculation runs only when this KKIHON flag reads zero. For any other
            // value no GHOTEI field is written, so the existing values stay as they are.
            if (D["KKIHON_T_1_1_7"].I == 0)
            {
                MainCalculate(D);
            }
        }

        /// <summary>
        /// 本計算
        /// </summary>
        /// <param name="D"></param>
        private void MainCalculate(Lambda.DataManager D)
        {
            // Any exception is rethrown to the caller. Fields already written before the failure
            // keep their new values, because nothing is rolled back.
            try
            {
                // Locals prefixed p feed section 2 and locals prefixed q feed the later sections.
                // Each starts at zero, so an empty table yields zero counts and amounts for its
                // section.
                decimal p給与所得_人員 = 0;
                decimal p給与所得_うち源泉徴収税額のない者 = 0;
                decimal p給与所得_支払金額 = 0;
                decimal p給与所得_源泉徴収税額 = 0;
                decimal p給与所得_区分3_支払金額 = 0;
                decimal p給与所得_区分3_源泉徴収税額 = 0;
                decimal p給与所得_集計2_人員 = 0;
                decimal p給与所得_集計2_支払金額 = 0;
                decimal p給与所得_集計2_源泉徴収税額 = 0;
                decimal q退職所得_人員 = 0;
                decimal q退職所得_支払金額 = 0;
                decimal q退職所得_源泉徴収税額 = 0;
                decimal q退職所得_うち_人員 = 0;
                decimal q退職所得_うち_支払金額 = 0;
                decimal q退職所得_うち_源泉徴収税額 = 0;
                decimal q報酬_原稿料_人員1 = 0;
                decimal q報酬_原稿料_人員2 = 0;
                decimal q報酬_原稿料_支払金額 = 0;
                decimal q報酬_原稿料_源泉徴収税額 = 0;
                decimal q報酬_弁護士_人員1 = 0;
                decimal q報酬_診療報酬_人員1 = 0;
                decimal q報酬_外交員_人員1 = 0;
                decimal q報酬_芸能_人員1 = 0;
                decimal q報酬_ホステス_人員1 = 0;
                decimal q報酬_契約金_人員1 = 0;
                decimal q報酬_賞金_人員1 = 0;
                decimal q報酬_弁護士_人員2 = 0;
                decimal q報酬_診療報酬_人員2 = 0;
                decimal q報酬_外交員_人員2 = 0;
                decimal q報酬_芸能_人員2 = 0;
                decimal q報酬_ホステス_人員2 = 0;
                decimal q報酬_契約金_人員2 = 0;
                decimal q報酬_賞金_人員2 = 0;
                decimal q報酬_弁護士_支払金額 = 0;
                decimal q報酬_診療報酬_支払金額 = 0;
                decimal q報酬_外交員_支払金額 = 0;
                decimal q報酬_芸能_支払金額 = 0;
                decimal q報酬_ホステス_支払金額 = 0;
                decimal q報酬_契約金_支払金額 = 0;
                decimal q報酬_賞金_支払金額 = 0;
                decimal q報酬_弁護士_源泉徴収税額 = 0;
                decimal q報酬_診療報酬_源泉徴収税額 = 0;
                decimal q報酬_外交員_源泉徴収税額 = 0;
                decimal q報酬_芸能_源泉徴収税額 = 0;
                decimal q報酬_ホステス_源泉徴収税額 = 0;
                decimal q報酬_契約金_源泉徴収税額 = 0;
                decimal q報酬_賞金_源泉徴収税額 = 0;
                decimal q報酬_計_人員1 = 0;
                decimal q報酬_計_人員2 = 0;
                decimal q報酬_計_支払金額 = 0;
                decimal q報酬_計_源泉徴収税額 = 0;
                decimal q報酬_うち_人員1 = 0;
                decimal q報酬_うち_人員2 = 0;
                decimal q報酬_うち_支払金額 = 0;
                decimal q報酬_うち_源泉徴収税額 = 0;
                decimal q使用料_人員 = 0;
                decimal q使用料_支払金額 = 0;
                decimal q使用料_うち_人員 = 0;
                decimal q使用料_うち_支払金額 = 0;
                decimal q譲受対価_人員 = 0;
                decimal q譲受対価_支払金額 = 0;
                decimal q譲受対価_うち_人員 = 0;
                decimal q譲受対価_うち_支払金額 = 0;
                decimal qあっせん_人員 = 0;
                decimal qあっせん_支払金額 = 0;
                decimal qあっせん_うち_人員 = 0;
                decimal qあっせん_うち_支払金額 = 0;
                decimal qあっせん_外_人員数 = 0;
                decimal qあっせん_外_支払金額 = 0;
                // Lists of int keys used as sets, so a payee appearing on several rows is counted
                // once. Contains is a linear scan, so the cost grows with the square of the number
                // of distinct keys. The あっせん lists receive keys from more than one table below.
                System.Collections.Generic.List<int> 使用料_人員1 = new System.Collections.Generic.List<int>();
                System.Collections.Generic.List<int> 使用料_人員2 = new System.Collections.Generic.List<int>();
                System.Collections.Generic.List<int> 譲受対価_人員1 = new System.Collections.Generic.List<int>();
                System.Collections.Generic.List<int> 譲受対価_人員2 = new System.Collections.Generic.List<int>();
                System.Collections.Generic.List<int> あっせん_人員1 = new System.Collections.Generic.List<int>();
                System.Collections.Generic.List<int> あっせん_人員2 = new System.Collections.Generic.List<int>();
                System.Collections.Generic.List<int> あっせん_外_人員 = new System.Collections.Generic.List<int>();

                #region 集計
                //給与所得の源泉徴収票の計算
                System.Data.DataTable dt = D.T.Tables["KOBETU6"];
                // The row count is read once and reused as the loop bound; the same pattern
                // repeats for each table.
                int max = dt.Rows.Count;
                for (int i = 0; i < max; i++)
                {
                    DB.KOBETU6Row r = dt.Rows[i] as DB.KOBETU6Row;

                    // Rows are split on C401 of the parent reached through R_KOBETU2_1. Value 3
                    // goes to the 区分3 sums, and every other value goes to the main count and sums.
                    // GetParentRow returns null when a row has no parent, and the unboxing cast
                    // needs a byte column, so each KOBETU6 row needs a parent in both relations.
                    if ((byte)r.GetParentRow("R_KOBETU2_1")["C401"] != 3)
                    {
                        // A person counts only when C1066 is nonzero. The うち count further
                        // requires C1070 to be zero.
                        if (r.C1066 != 0)
                        {
                            p給与所得_人員++;
                        }
                        if (r.C1066 != 0 && r.C1070 == 0)
                        {
                            p給与所得_うち源泉徴収税額のない者++;
                        }
                        // Amounts are net of the parent's C326 and C327 from R_KOBETU1_1. A
                        // per-row result may be negative and then reduces the sum; clamping is
                        // applied only to the written totals.
                        p給与所得_支払金額 += (r.C1066 - (decimal)r.GetParentRow("R_KOBETU1_1")["C326"]);
                        p給与所得_源泉徴収税額 += (r.C1070 - (decimal)r.GetParentRow("R_KOBETU1_1")["C327"]);
                    }
                    if ((byte)r.GetParentRow("R_KOBETU2_1")["C401"] == 3)
                    {
                        p給与所得_区分3_支払金額 += (r.C1066 - (decimal)r.GetParentRow("R_KOBETU1_1")["C326"]);
                        p給与所得_区分3_源泉徴収税額 += (r.C1070 - (decimal)r.GetParentRow("R_KOBETU1_1")["C327"]);
                    }
                    // 集計2 ignores C401 and uses the raw C1066 and C1070 without subtracting parent
                    // values, so it also includes 区分3 rows.
                    if (r.C1062 == 0 && r.C1066 != 0)
                    {
                        p給与所得_集計2_人員++;
                    }
                    if (r.C1062 == 0)
                    {
                        p給与所得_集計2_支払金額 += r.C1066;
                    }
                    if (r.C1062 == 0)
                    {
                        p給与所得_集計2_源泉徴収税額 += r.C1070;
                    }
                }

                D["GHOTEI_T_2_1_1"].C = p給与所得_人員;
                D["GHOTEI_T_2_1_2"].C = p給与所得_うち源泉徴収税額のない者;
                // Fields 2_1_5 and 2_1_6 are written first because 2_1_3 and 2_1_4 read them back.
                // The 区分3 part therefore enters those totals after its own NegativeToZero pass
                // rather than as the raw sum.
                D["GHOTEI_T_2_1_5"].C = Lambda.Utility.NegativeToZero(p給与所得_区分3_支払金額);
                D["GHOTEI_T_2_1_6"].C = Lambda.Utility.NegativeToZero(p給与所得_区分3_源泉徴収税額);
                D["GHOTEI_T_2_1_3"].C = Lambda.Utility.NegativeToZero(p給与所得_支払金額 + D["GHOTEI_T_2_1_5"].C);
                D["GHOTEI_T_2_1_4"].C = Lambda.Utility.NegativeToZero(p給与所得_源泉徴収税額 + D["GHOTEI_T_2_1_6"].C);
                D["GHOTEI_T_2_1_7"].C = p給与所得_集計2_人員;
                D["GHOTEI_T_2_1_8"].C = p給与所得_集計2_支払金額;
                D["GHOTEI_T_2_1_9"].C = p給与所得_集計2_源泉徴収税額;

                //退職所得の計算
                dt = D.T.Tables["TAISYK1"];
                max = dt.Rows.Count;
                for (int i = 0; i < max; i++)
                {
                    DB.TAISYK1Row r = dt.Rows[i] as DB.TAISYK1Row;

                    // Payment and tax are each the sum of three columns per row. For example, C31
                    // = 500,000, C41 = 0 and C51 = 200,000 give shiharai 700,000 and one person. A
                    // row with zero total payment still adds its tax but adds no person.
                    decimal shiharai = r.C31 + r.C41 + r.C51;
                    decimal choshu = r.C32 + r.C42 + r.C52;

                    q退職所得_人員 += shiharai != 0 ? 1 : 0;
                    q退職所得_支払金額 += shiharai;
                    q退職所得_源泉徴収税額 += choshu;
                    // The うち figures take only rows whose C20 is zero, and apply the same
                    // nonzero-payment rule for the person count.
                    q退職所得_うち_人員 += r.C20 == 0 && shiharai != 0 ? 1 : 0;
                    q退職所得_うち_支払金額 += r.C20 == 0 ? shiharai : 0;
                    q退職所得_うち_源泉徴収税額 += r.C20 == 0 ? choshu : 0;
                }

                D["GHOTEI_T_3_1_1"].C = q退職所得_人員;
                D["GHOTEI_T_3_1_2"].C = q退職所得_支払金額;
                D["GHOTEI_T_3_1_3"].C = q退職所得_源泉徴収税額;
                D["GHOTEI_T_3_1_4"].C = q退職所得_うち_人員;
                D["GHOTEI_T_3_1_5"].C = q退職所得_うち_支払金額;
                D["GHOTEI_T_3_1_6"].C = q退職所得_うち_源泉徴収税額;

                //報酬等の支払調書の計算
                dt = D.T.Tables["HOUSYU1"];
                max = dt.Rows.Count;
                for (int i = 0; i < max; i++)
                {
                    // Eight flags, one per label matched below in the same order. They are reset
                    // for each row, so a row is counted at most once per category.
                    bool[] 報酬区分 = new bool[8];

                    DB.HOUSYU1Row r = dt.Rows[i] as DB.HOUSYU1Row;

                    // Scans the six slots of a row. Slot j reads label C1j1, amount C1j5 and tax
                    // C1j7; for example, j = 3 reads C131, C135 and C137. Amounts and tax are
                    // unboxed as decimal, so those columns must hold decimal values.
                    for (int j = 1; j < 7; j++)
                    {
                        // Labels must match exactly, including the full-width digits and space. An
                        // empty or unknown label falls through and adds nothing. Amount and tax
                        // are summed even when the amount is zero, but a category flag is set only
                        // for a nonzero amount.
                        switch (r[string.Format("C1{0}1", j)].ToString())
                        {
                            case "１ 原稿料・作曲料等":
                                if ((decimal)r[string.Format("C1{0}5", j)] != 0)
                                    報酬区分[0] = true;
                                q報酬_原稿料_支払金額 += (decimal)r[string.Format("C1{0}5", j)];
                                q報酬_原稿料_源泉徴収税額 += (decimal)r[string.Format("C1{0}7", j)];
                                break;
                            case "２ 弁護士・税理士等":
                                if ((decimal)r[string.Format("C1{0}5", j)] != 0)
                                    報酬区分[1] = true;
                                q報酬_弁護士_支払金額 += (decimal)r[string.Format("C1{0}5", j)];
                                q報酬_弁護士_源泉徴収税額 += (decimal)r[string.Format("C1{0}7", j)];
                                break;
                            case "３ 社会保険診療報酬":
                                if ((decimal)r[string.Format("C1{0}5", j)] != 0)
                                    報酬区分[2] = true;
                                q報酬_診療報酬_支払金額 += (decimal)r[string.Format("C1{0}5", j)];
                                q報酬_診療報酬_源泉徴収税額 += (decimal)r[string.Format("C1{0}7", j)];
                                break;
                            case "４ 野球選手・外交員等":
                                if ((decimal)r[string.Format("C1{0}5", j)] != 0)
                                    報酬区分[3] = true;
                                q報酬_外交員_支払金額 += (decimal)r[string.Format("C1{0}5", j)];
                                q報酬_外交員_源泉徴収税額 += (decimal)r[string.Format("C1{0}7", j)];
                                break;
                            case "５ 芸能等の出演等":
                                if ((decimal)r[string.Format("C1{0}5", j)] != 0)
                                    報酬区分[4] = true;
                                q報酬_芸能_支払金額 += (decimal)r[string.Format("C1{0}5", j)];
                                q報酬_芸能_源泉徴収税額 += (decimal)r[string.Format("C1{0}7", j)];
                                break;
                            case "６ ホステス等":
                                if ((decimal)r[string.Format("C1{0}5", j)] != 0)
                                    報酬区分[5] = true;
                                q報酬_ホステス_支払金額 += (decimal)r[string.Format("C1{0}5", j)];
                                q報酬_ホステス_源泉徴収税額 += (decimal)r[string.Format("C1{0}7", j)];
                                break;
                            case "７ 契約金":
                                if ((decimal)r[string.Format("C1{0}5", j)] != 0)
                                    報酬区分[6] = true;
                                q報酬_契約金_支払金額 += (decimal)r[string.Format("C1{0}5", j)];
                                q報酬_契約金_源泉徴収税額 += (decimal)r[string.Format("C1{0}7", j)];
                                break;
                            case "８ 賞金":
                                if ((decimal)r[string.Format("C1{0}5", j)] != 0)
                                    報酬区分[7] = true;
                                q報酬_賞金_支払金額 += (decimal)r[string.Format("C1{0}5", j)];
                                q報酬_賞金_源泉徴収税額 += (decimal)r[string.Format("C1{0}7", j)];
                                break;
                        }
                    }
                    // C104 picks the person column: zero goes to 人員1 and any other value goes to
                    // 人員2. For example, if slots 1 and 2 are both labeled ２ 弁護士・税理士等 with 100,000
                    // and 50,000, the category gains 150,000 but only one person.
                    if (r.C104 == 0)
                    {
                        if (報酬区分[0]) q報酬_原稿料_人員1++;
                        if (報酬区分[1]) q報酬_弁護士_人員1++;
                        if (報酬区分[2]) q報酬_診療報酬_人員1++;
                        if (報酬区分[3]) q報酬_外交員_人員1++;
                        if (報酬区分[4]) q報酬_芸能_人員1++;
                        if (報酬区分[5]) q報酬_ホステス_人員1++;
                        if (報酬区分[6]) q報酬_契約金_人員1++;
                        if (報酬区分[7]) q報酬_賞金_人員1++;
                    }
                    else
                    {
                        if (報酬区分[0]) q報酬_原稿料_人員2++;
                        if (報酬区分[1]) q報酬_弁護士_人員2++;
                        if (報酬区分[2]) q報酬_診療報酬_人員2++;
                        if (報酬区分[3]) q報酬_外交員_人員2++;
                        if (報酬区分[4]) q報酬_芸能_人員2++;
                        if (報酬区分[5]) q報酬_ホステス_人員2++;
                        if (報酬区分[6]) q報酬_契約金_人員2++;
                        if (報酬区分[7]) q報酬_賞金_人員2++;
                    }
                    // The うち part covers only rows with C103 equal to zero. A slot is included
                    // when its label is non-empty and its amount nonzero, whatever the label says,
                    // so a slot with an unmatched label can still be summed here.
                    if (r.C103 == 0)
                    {
                        bool h1 = r.C111 != "" && r.C115 != 0;
                        bool h2 = r.C121 != "" && r.C125 != 0;
                        bool h3 = r.C131 != "" && r.C135 != 0;
                        bool h4 = r.C141 != "" && r.C145 != 0;
                        bool h5 = r.C151 != "" && r.C155 != 0;
                        bool h6 = r.C161 != "" && r.C165 != 0;

                        if (r.C104 == 0)
                        {
                            // The row adds one person if any category flag is set. The break stops
                            // at the first flag, so a row spanning several categories still counts
                            // once.
                            for (int j = 0; j < 報酬区分.Length; j++)
                            {
                                if (報酬区分[j])
                                {
                                    q報酬_うち_人員1++;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            for (int j = 0; j < 報酬区分.Length; j++)
                            {
                                if (報酬区分[j])
                                {
                                    q報酬_うち_人員2++;
                                    break;
                                }
                            }
                        }
                        q報酬_うち_支払金額 +=
                            (h1 ? r.C115 : 0) + (h2 ? r.C125 : 0) + (h3 ? r.C135 : 0) +
                            (h4 ? r.C145 : 0) + (h5 ? r.C155 : 0) + (h6 ? r.C165 : 0);
                        q報酬_うち_源泉徴収税額 +=
                            (h1 ? r.C117 : 0) + (h2 ? r.C127 : 0) + (h3 ? r.C137 : 0) +
                            (h4 ? r.C147 : 0) + (h5 ? r.C157 : 0) + (h6 ? r.C167 : 0);
                    }
                }

                D["GHOTEI_T_4_1_1"].C = q報酬_原稿料_人員1;
                D["GHOTEI_T_4_2_1"].C = q報酬_原稿料_人員2;
                D["GHOTEI_T_4_3_1"].C = q報酬_原稿料_支払金額;
                D["GHOTEI_T_4_4_1"].C = q報酬_原稿料_源泉徴収税額;
                D["GHOTEI_T_4_1_2"].C = q報酬_弁護士_人員1;
                D["GHOTEI_T_4_2_2"].C = q報酬_弁護士_人員2;
                D["GHOTEI_T_4_3_2"].C = q報酬_弁護士_支払金額;
                D["GHOTEI_T_4_4_2"].C = q報酬_弁護士_源泉徴収税額;
                D["GHOTEI_T_4_1_3"].C = q報酬_診療報酬_人員1;
                D["GHOTEI_T_4_2_3"].C = q報酬_診療報酬_人員2;
                D["GHOTEI_T_4_3_3"].C = q報酬_診療報酬_支払金額;
                D["GHOTEI_T_4_4_3"].C = q報酬_診療報酬_源泉徴収税額;
                D["GHOTEI_T_4_1_4"].C = q報酬_外交員_人員1;
                D["GHOTEI_T_4_2_4"].C = q報酬_外交員_人員2;
                D["GHOTEI_T_4_3_4"].C = q報酬_外交員_支払金額;
                D["GHOTEI_T_4_4_4"].C = q報酬_外交員_源泉徴収税額;
                D["GHOTEI_T_4_1_5"].C = q報酬_芸能_人員1;
                D["GHOTEI_T_4_2_5"].C = q報酬_芸能_人員2;
                D["GHOTEI_T_4_3_5"].C = q報酬_芸能_支払金額;
                D["GHOTEI_T_4_4_5"].C = q報酬_芸能_源泉徴収税額;
                D["GHOTEI_T_4_1_6"].C = q報酬_ホステス_人員1;
                D["GHOTEI_T_4_2_6"].C = q報酬_ホステス_人員2;
                D["GHOTEI_T_4_3_6"].C = q報酬_ホステス_支払金額;
                D["GHOTEI_T_4_4_6"].C = q報酬_ホステス_源泉徴収税額;
                D["GHOTEI_T_4_1_7"].C = q報酬_契約金_人員1;
                D["GHOTEI_T_4_2_7"].C = q報酬_契約金_人員2;
                D["GHOTEI_T_4_3_7"].C = q報酬_契約金_支払金額;
                D["GHOTEI_T_4_4_7"].C = q報酬_契約金_源泉徴収税額;
                D["GHOTEI_T_4_1_8"].C = q報酬_賞金_人員1;
                D["GHOTEI_T_4_2_8"].C = q報酬_賞金_人員2;
                D["GHOTEI_T_4_3_8"].C = q報酬_賞金_支払金額;
                D["GHOTEI_T_4_4_8"].C = q報酬_賞金_源泉徴収税額;
                // The row 9 totals are read back from fields 1 to 8, which were written just
                // above, so those writes must come first.
                for (int i = 1; i < 9; i++)
                {
                    q報酬_計_人員1 += D["GHOTEI_T_4_1_" + i.ToString()].C;
                    q報酬_計_人員2 += D["GHOTEI_T_4_2_" + i.ToString()].C;
                    q報酬_計_支払金額 += D["GHOTEI_T_4_3_" + i.ToString()].C;
                    q報酬_計_源泉徴収税額 += D["GHOTEI_T_4_4_" + i.ToString()].C;
                }
                D["GHOTEI_T_4_1_9"].C = q報酬_計_人員1;
                D["GHOTEI_T_4_2_9"].C = q報酬_計_人員2;
                D["GHOTEI_T_4_3_9"].C = q報酬_計_支払金額;
                D["GHOTEI_T_4_4_9"].C = q報酬_計_源泉徴収税額;
                // Row 10 holds the うち figures gathered per row, not values derived from the
                // per-category fields.
                D["GHOTEI_T_4_1_10"].C = q報酬_うち_人員1;
                D["GHOTEI_T_4_2_10"].C = q報酬_うち_人員2;
                D["GHOTEI_T_4_3_10"].C = q報酬_うち_支払金額;
                D["GHOTEI_T_4_4_10"].C = q報酬_うち_源泉徴収税額;

                //不動産の使用料等の支払調書の計算
                dt = D.T.Tables["SIYORY1"];
                max = dt.Rows.Count;
                for (int i = 0; i < max; i++)
                {
                    DB.SIYORY1Row r = dt.Rows[i] as DB.SIYORY1Row;

                    // Each row has five amount columns. A payee is counted once per distinct C1
                    // among rows with a nonzero total. For example, two rows with C1 = 7 and
                    // totals 50,000 and 30,000 give one person and 80,000.
                    decimal gakka = r.C25 + r.C35 + r.C45 + r.C55 + r.C65;
                    if (gakka != 0)
                    {
                        if (!使用料_人員1.Contains(r.C1))
                        {
                            q使用料_人員++;
                            使用料_人員1.Add(r.C1);
                        }
                        q使用料_支払金額 += gakka;
                        // Rows with C16 equal to zero also feed the うち figures. They are
                        // deduplicated in a separate list, so a payee can appear in both counts.
                        if (r.C16 == 0)
                        {
                            if (!使用料_人員2.Contains(r.C1))
                            {
                                q使用料_うち_人員++;
                                使用料_人員2.Add(r.C1);
                            }
                            q使用料_うち_支払金額 += gakka;
                        }
                    }

                    // C87 feeds the あっせん section, keyed by C2. It uses the same list that the
                    // ASSENN1 loop checks against C1, so an int that appears in both places is
                    // counted only once overall.
                    if (r.C87 != 0 && !あっせん_人員1.Contains(r.C2))
                    {
                        qあっせん_人員++;
                        あっせん_人員1.Add(r.C2);
                    }
                    qあっせん_支払金額 += r.C87;
                    // Amounts from rows with C16 equal to zero go only into the 外 note in 7_2_2,
                    // not into the 7_1_3 and 7_1_4 うち fields.
                    if (r.C16 == 0 && r.C87 != 0)
                    {
                        if (!あっせん_外_人員.Contains(r.C2))
                        {
                            qあっせん_外_人員数++;
                            あっせん_外_人員.Add(r.C2);
                        }
                        qあっせん_外_支払金額 += r.C87;
                    }
                }
                // Section 5 is final at this point, but the あっせん sums keep accumulating through
                // the next two loops.
                D["GHOTEI_T_5_1_1"].C = q使用料_人員;
                D["GHOTEI_T_5_1_2"].C = q使用料_支払金額;
                D["GHOTEI_T_5_1_3"].C = q使用料_うち_人員;
                D["GHOTEI_T_5_1_4"].C = q使用料_うち_支払金額;

                //不動産等の譲受けの対価の支払調書の計算
                dt = D.T.Tables["YZRIUK1"];
                max = dt.Rows.Count;
                for (int i = 0; i < max; i++)
                {
                    DB.YZRIUK1Row r = dt.Rows[i] as DB.YZRIUK1Row;

                    // Follows the same pattern as the SIYORY1 loop, with three amount columns and
                    // its own person lists. C97 joins the shared あっせん list and 外 list, keyed by
                    // C2.
                    decimal gakka = r.C30 + r.C50 + r.C70;
                    if (gakka != 0)
                    {
                        if (!譲受対価_人員1.Contains(r.C1))
                        {
                            q譲受対価_人員++;
                            譲受対価_人員1.Add(r.C1);
                        }
                        q譲受対価_支払金額 += gakka;
                        if (r.C16 == 0)
                        {
                            if (!譲受対価_人員2.Contains(r.C1))
                            {
                                q譲受対価_うち_人員++;
                                譲受対価_人員2.Add(r.C1);
                            }
                            q譲受対価_うち_支払金額 += gakka;
                        }
                    }

                    if (r.C97 != 0 && !あっせん_人員1.Contains(r.C2))
                    {
                        qあっせん_人員++;
                        あっせん_人員1.Add(r.C2);
                    }
                    qあっせん_支払金額 += r.C97;
                    if (r.C16 == 0 && r.C97 != 0)
                    {
                        if (!あっせん_外_人員.Contains(r.C2))
                        {
                            qあっせん_外_人員数++;
                            あっせん_外_人員.Add(r.C2);
                        }
                        qあっせん_外_支払金額 += r.C97;
                    }
                }
                D["GHOTEI_T_6_1_1"].C = q譲受対価_人員;
                D["GHOTEI_T_6_1_2"].C = q譲受対価_支払金額;
                D["GHOTEI_T_6_1_3"].C = q譲受対価_うち_人員;
                D["GHOTEI_T_6_1_4"].C = q譲受対価_うち_支払金額;

                //不動産等の売買又は貸付けのあっせん手数料の支払調書の計算
                dt = D.T.Tables["ASSENN1"];
                max = dt.Rows.Count;
                for (int i = 0; i < max; i++)
                {
                    DB.ASSENN1Row r = dt.Rows[i] as DB.ASSENN1Row;

                    // These amounts add to a total that already holds the SIYORY1 and YZRIUK1
                    // figures. あっせん_人員2 is used only here, so the うち count and amount cover
                    // ASSENN1 rows alone.
                    decimal gakka = r.C26 + r.C36;
                    if (gakka != 0)
                    {
                        if (!あっせん_人員1.Contains(r.C1))
                        {
                            qあっせん_人員++;
                            あっせん_人員1.Add(r.C1);
                        }
                        qあっせん_支払金額 += gakka;
                        if (r.C16 == 0)
                        {
                            if (!あっせん_人員2.Contains(r.C1))
                            {
                                qあっせん_うち_人員++;
                                あっせん_人員2.Add(r.C1);
                            }
                            qあっせん_うち_支払金額 += gakka;
                        }
                    }
                }
                D["GHOTEI_T_7_1_1"].C = qあっせん_人員;
                D["GHOTEI_T_7_1_2"].C = qあっせん_支払金額;
                D["GHOTEI_T_7_1_3"].C = qあっせん_うち_人員;
                D["GHOTEI_T_7_1_4"].C = qあっせん_うち_支払金額;

                // The note is written only when there is at least one 外 person; otherwise it is
                // set to an empty string. For example, 2 persons and 1,500,000 give
                // 外2人、1,500,000円, with group separators taken from the current culture.
                if (qあっせん_外_人員数 != 0)
                {
                    D["GHOTEI_T_7_2_2"].S = string.Format("外{0:#,0}人、{1:#,0}円",
                        qあっせん_外_人員数, qあっせん_外_支払金額);
                }
                else
                {
                    D["GHOTEI_T_7_2_2"].S = "";
                }

                //新規、元号の設定
                D["GHOTEI_T_1_1_8"].S = "新　規";
                // The era numbers come from the text in 1_1_18 and 1_1_20 through
                // Lambda.Utility.GengoNo, so those fields must be filled before this runs.
                D["GHOTEI_T_1_1_17"].I = Lambda.Utility.GengoNo(D["GHOTEI_T_1_1_18"].S);
                D["GHOTEI_T_1_1_19"].I = Lambda.Utility.GengoNo(D["GHOTEI_T_1_1_20"].S);
                #endregion
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        #endregion
    }
}
