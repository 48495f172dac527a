/*
 * Builds the print job for the SYAIRN file, with one drawer that reads rows from the DataManager's
 * tables and rewrites each output field's text before it is drawn. The constructor of the nested
 * DrawSYAIRN estimates the page count and loads three row arrays: KSYAIN1 rows sorted by VIEWIDX,
 * and two arrays from HoteiUtility.GetSortKOBETU. It then subscribes JyokenPrint to onJudgeJyoken.
 * JyokenPrint picks a case from the field name and rewrites outrec_.Text[0], or clears IsPrint,
 * using the current record's values. Codes become labels, several columns are chosen by whether
 * C25 or C28 is set, and some values are wrapped or prefixed.
 */
using System;
using System.Linq;
using System.Data;

using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// 印刷クラス(SYAIRNファイル：電子納付_給与支払報告者)
    /// </summary>
    class PrintSYAIRN : PrintClass
    {
        /// <summary>
        /// Only passes the id and DataManager to the base and registers the single drawer that
        /// produces the pages.
        /// </summary>
        public PrintSYAIRN(string id_, DataManager dm_) : base(id_, dm_)
        {
            // The drawer gets the same id and DataManager, plus the name of the print DLL it draws
            // with.
            this.drawClasses.Add(new DrawSYAIRN(id_, "HoteiPrn30.dll", dm_));
        }

        /// <summary>
        /// Holds the page estimate and row arrays used while drawing, and formats field text
        /// through the JyokenPrint handler.
        /// </summary>
        private class DrawSYAIRN : DrawClass
        {
            //簡易宣言の行数
            private static readonly int _row1 = 5;

            /// <summary>
            /// The page count is a ceiling of the KSYAIN1 record count divided by _row1 (5 rows per
            /// page).
            /// </summary>
            public DrawSYAIRN(string id_, string printdll_, DataManager dm_) : base(id_, printdll_, dm_)
            {
                //簡易宣言出力ページ数の概算
                int wRow = PrintUtility.RecordCount(dm_.T.Tables["KSYAIN1"], string.Empty);
                if (dm_ != null && wRow > 0)
                {
                    // Rounds up, so a partial last page still counts: 12 records give (12 + 4) / 5
                    // = 3 pages, and 10 records give 14 / 5 = 2. With zero records MaxPageNo is
                    // not set here.
                    this.MaxPageNo = (wRow + (_row1 - 1)) / _row1;
                }

                // Slot 0 holds KSYAIN1 rows, and slots 1 and 2 hold the results of GetSortKOBETU
                // for "2" and "6". JyokenPrint reads slots 0 and 1 at the same recno_, so entries
                // at one index are treated as the same record.
                this.DataRows = new DataRow[3][];
                this.DataRows[0] = dm_.T.Tables["KSYAIN1"].Select(string.Empty, "VIEWIDX");
                this.DataRows[1] = HoteiUtility.GetSortKOBETU(dm_, "2");
                this.DataRows[2] = HoteiUtility.GetSortKOBETU(dm_, "6");

                // Until this subscription is made, none of the field rewriting below takes place.
                this.onJudgeJyoken += new judgeJyoken(JyokenPrint);
            }

            /// <summary>
            /// Jyoken
            /// </summary>
            /// <param name="outrec_">OutRecClass</param>
            /// <param name="dm_">DataManager</param>
            /// <param name="recno_">Record No</param>
            private void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                // Any field name not matched below falls to default and keeps its text unchanged.
                switch (outrec_.FieldName.ToString())
                {
                    case "PRINT_PageNo":
                        // CurPageNo comes from the base class and is printed as plain text.
                        outrec_.Text[0] = this.CurPageNo.ToString();
                        break;

                    // The next five cases share one three-way test on the current KSYAIN1 row. If
                    // C25 is not "0" and C28 is "0", the first branch is taken. Otherwise, if C28
                    // is not "0", the second branch is taken. If neither holds, the field is
                    // blank. Both are string comparisons, so C25 = "3" with C28 = "0" takes the
                    // first branch, and C28 = "5" takes the second whatever C25 holds. A DBNull
                    // C28 turns into "" rather than "0", so it also takes the second branch.
                    case "KOBETU_D_3_C25":
                        // In the first branch this case prints C32, and in the second it prints
                        // C33.
                        if (this.DataRows[0][recno_]["C25"].ToString() != "0" &&
                            this.DataRows[0][recno_]["C28"].ToString() == "0")
                        {
                            outrec_.Text[0] =
                                this.DataRows[0][recno_]["C32"].ToString();
                        }
                        else if (this.DataRows[0][recno_]["C28"].ToString() != "0")
                        {
                            outrec_.Text[0] =
                                this.DataRows[0][recno_]["C33"].ToString();
                        }
                        else
                        {
                            outrec_.Text[0] = "";
                        }
                        break;

                    case "KOBETU_D_3_C1109":
                        // In the first branch this case prints C25 itself, and in the second it
                        // prints C28.
                        if (this.DataRows[0][recno_]["C25"].ToString() != "0" &&
                            this.DataRows[0][recno_]["C28"].ToString() == "0")
                        {
                            outrec_.Text[0] =
                                this.DataRows[0][recno_]["C25"].ToString();
                        }
                        else if (this.DataRows[0][recno_]["C28"].ToString() != "0")
                        {
                            outrec_.Text[0] =
                                this.DataRows[0][recno_]["C28"].ToString();
                        }
                        else
                        {
                            outrec_.Text[0] = "";
                        }
                        break;

                    case "KOBETU_D_3_C1110":
                        // In the first branch this case prints C26, and in the second it prints
                        // C29.
                        if (this.DataRows[0][recno_]["C25"].ToString() != "0" && this.DataRows[0][recno_]["C28"].ToString() == "0")
                        {
                            outrec_.Text[0] =
                                this.DataRows[0][recno_]["C26"].ToString();
                        }
                        else if (this.DataRows[0][recno_]["C28"].ToString() != "0")
                        {
                            outrec_.Text[0] =
                                this.DataRows[0][recno_]["C29"].ToString();
                        }
                        else
                        {
                            outrec_.Text[0] = "";
                        }
                        // A chosen value of "0" is printed as blank rather than as a zero.
                        if (outrec_.Text[0] == "0")
                        {
                            outrec_.Text[0] = "";
                        }
                        break;

                    case "KOBETU_D_3_C1111":
                        // Same as the case above, but with C27 for the first branch and C30 for
                        // the second, again blanking "0".
                        if (this.DataRows[0][recno_]["C25"].ToString() != "0" && this.DataRows[0][recno_]["C28"].ToString() == "0")
                        {
                            outrec_.Text[0] =
                                this.DataRows[0][recno_]["C27"].ToString();
                        }
                        else if (this.DataRows[0][recno_]["C28"].ToString() != "0")
                        {
                            outrec_.Text[0] =
                                this.DataRows[0][recno_]["C30"].ToString();
                        }
                        else
                        {
                            outrec_.Text[0] = "";
                        }
                        if (outrec_.Text[0] == "0")
                        {
                            outrec_.Text[0] = "";
                        }
                        break;

                    case "KOBETU_D_3_C1106":
                        // Prints a fixed label for the branch instead of a column value, so the
                        // label matches which set of columns the cases above chose.
                        if (this.DataRows[0][recno_]["C25"].ToString() != "0" &&
                            this.DataRows[0][recno_]["C28"].ToString() == "0")
                        {
                            outrec_.Text[0] = "入社";
                        }
                        else if (this.DataRows[0][recno_]["C28"].ToString() != "0")
                        {
                            outrec_.Text[0] = "退職";
                        }
                        else
                        {
                            outrec_.Text[0] = "";
                        }
                        break;

                    case "KOBETU_D_2_C401":
                        // Maps the codes "0" to "3" to their labels. Any other value, including
                        // blank, is left as it is.
                        switch (outrec_.Text[0])
                        {
                            case "0":
                                outrec_.Text[0] = "甲欄";
                                break;
                            case "1":
                                outrec_.Text[0] = "甲欄(年調なし)";
                                break;
                            case "2":
                                outrec_.Text[0] = "乙欄";
                                break;
                            case "3":
                                outrec_.Text[0] = "丙欄";
                                break;
                        }
                        break;
                    case "KOBETU_D_2_C406":
                        // Only "0" and "1" are mapped, and anything else prints unchanged.
                        switch (outrec_.Text[0])
                        {
                            case "0":
                                outrec_.Text[0] = "有";
                                break;
                            case "1":
                                outrec_.Text[0] = "無";
                                break;
                        }
                        break;
                    case "KOBETU_D_2_C416":
                        // The three flag checks run in order and each overwrites the previous one.
                        // If C412 and C414 are both "1", the result is "寡夫".
                        string wSyokun;
                        wSyokun = "";
                        if (this.DataRows[1][recno_]["C412"].ToString() == "1")
                        {
                            wSyokun = "寡婦";
                        }
                        if (this.DataRows[1][recno_]["C413"].ToString() == "1")
                        {
                            wSyokun = "特別の寡婦";
                        }
                        if (this.DataRows[1][recno_]["C414"].ToString() == "1")
                        {
                            wSyokun = "寡夫";
                        }
                        if (outrec_.Text[0] == "1")
                        {
                            if (wSyokun != "")
                            {
                                wSyokun = wSyokun + "\u3000";
                            }
                            wSyokun = wSyokun + "勤労学生";
                        }
                        outrec_.Text[0] = wSyokun;
                        break;
                    case "KOBETU_D_2_C409":
                        // The field's incoming text is discarded. C410 = "1" wins over C409 = "1"
                        // because it is checked second.
                        outrec_.Text[0] = "";
                        if (this.DataRows[1][recno_]["C409"].ToString() == "1")
                        {
                            outrec_.Text[0] = "一般";
                        }
                        if (this.DataRows[1][recno_]["C410"].ToString() == "1")
                        {
                            outrec_.Text[0] = "特別";
                        }
                        break;
                    case "KSYAIN_D_1_C20":
                        // Only "1" prints the label, and every other value, including blank,
                        // prints nothing.
                        outrec_.Text[0] = outrec_.Text[0] == "1" ? "： 役員" : "";
                        break;
                    case "KSYAIN_D_1_C23":
                        // Values other than "0" and "1" are printed unchanged.
                        switch (outrec_.Text[0])
                        {
                            case "0":
                                outrec_.Text[0] = "特別徴収";
                                break;
                            case "1":
                                outrec_.Text[0] = "普通徴収";
                                break;
                        }
                        break;
                    case "KSYAIN_D_1_C39":
                        // The value is shown in the "(符号：…)" wrapper only when the row's C23 is
                        // "1" and the text is not empty. In every other case the field is
                        // suppressed through IsPrint rather than printed blank.
                        if (this.DataRows[0][recno_]["C23"].ToString() == "1")
                        {
                            if (outrec_.Text[0] != string.Empty)
                            {
                                outrec_.Text[0] = "(符号：" + outrec_.Text[0] + ")";
                            }
                            else
                            {
                                outrec_.IsPrint = false;
                            }
                        }
                        else
                        {
                            outrec_.IsPrint = false;
                        }
                        break;
                    case "KOBETU_D_2_C422": //本人等事項のふりがな記載列
                    case "KOBETU_D_2_C442":
                    case "KOBETU_D_2_C462":
                    case "KOBETU_D_2_C482":
                    case "KOBETU_D_2_C502":
                    case "KOBETU_D_2_C522":
                    case "KOBETU_D_2_C542":
                    case "KOBETU_D_2_C562":
                    case "KOBETU_D_2_C582":
                    case "KOBETU_D_2_C602":
                    case "KOBETU_D_2_C622":
                        // The " : " prefix is added only to non-empty text, so an empty field
                        // stays empty instead of showing a stray separator.
                        if (outrec_.Text[0] != "")
                        {
                            outrec_.Text[0] = " : " + outrec_.Text[0];
                        }
                        break;
                    case "KOBETU_D_2_C408":
                        if (outrec_.Text[0] != "")
                        {
                            outrec_.Text[0] = " : " + outrec_.Text[0];
                        }
                        break;
                    case "KOBETU_D_2_C449": //障害者の認定を受けた者等の区分列
                    case "KOBETU_D_2_C469":
                    case "KOBETU_D_2_C489":
                    case "KOBETU_D_2_C509":
                    case "KOBETU_D_2_C529":
                    case "KOBETU_D_2_C549":
                    case "KOBETU_D_2_C569":
                    case "KOBETU_D_2_C589":
                    case "KOBETU_D_2_C609":
                    case "KOBETU_D_2_C629":
                        // Only the exact text "老親等" is shortened, and all other values pass
                        // through unchanged.
                        if (outrec_.Text[0] == "老親等") //改ざん防止チェック対応
                        {
                            outrec_.Text[0] = "老親";
                        }
                        break;
                    //寡夫・寡婦控除，障害の有無欄
                    case "KOBETU_D_2_C428":
                    case "KOBETU_D_2_C448":
                    case "KOBETU_D_2_C468":
                    case "KOBETU_D_2_C488":
                    case "KOBETU_D_2_C508":
                    case "KOBETU_D_2_C528":
                    case "KOBETU_D_2_C548":
                    case "KOBETU_D_2_C568":
                    case "KOBETU_D_2_C588":
                    case "KOBETU_D_2_C608":
                    case "KOBETU_D_2_C628":
                        string wKabuYN;
                        string wSyogaiKbn;
                        wKabuYN = "";
                        // The disability class is read from the column two numbers above the one
                        // named by the field's 要素３ part of the field name. For example, if 要素３
                        // gives 428, column C430 of the slot 1 row is read.
                        wSyogaiKbn = this.DataRows[1][recno_][string.Format("C{0}", int.Parse(outrec_.FieldName.要素３) + 2)].ToString();
                        // The incoming text is always replaced. "同居" with "特別" gives "同居特別", and
                        // "同居" with "一般" gives "一般障害". Empty text gives "特別障害" or "一般障害". Any
                        // other text, or any other class, leaves the field blank.
                        if (outrec_.Text[0] == "同居")
                        {
                            if (wSyogaiKbn == "特別")
                            {
                                wKabuYN = "同居特別";
                            }
                            if (wSyogaiKbn == "一般")
                            {
                                wKabuYN = "一般障害";
                            }
                        }
                        else if (outrec_.Text[0] == "")
                        {
                            if (wSyogaiKbn == "特別")
                            {
                                wKabuYN = "特別障害";
                            }
                            if (wSyogaiKbn == "一般")
                            {
                                wKabuYN = "一般障害";
                            }
                        }
                        outrec_.Text[0] = wKabuYN;
                        break;

                    case "KSYAIN_D_1_C13":         //給与支払者の名称又は氏名列
                    case "KOBETU_D_2_C1503":       //区・市町村コードXX領域
                    case "KOBETU_D_2_C1523":       //区・市町村コードXX領域
                    case "KOBETU_D_2_C1543":       //区・市町村コードXX領域
                    case "KOBETU_D_2_C1563":       //区・市町村コードXX領域
                    case "KOBETU_D_2_C1583":       //区・市町村コードXX領域
                    case "KOBETU_D_2_C1603":       //区・市町村コードXX領域
                    case "KOBETU_D_2_C1623":       //区・市町村コードXX領域
                    case "KOBETU_D_2_C1643":       //区・市町村コードXX領域
                    case "KOBETU_D_2_C1663":       //区・市町村コードXX領域
                    case "KOBETU_D_2_C1683":       //区・市町村コードXX領域
                    case "KOBETU_D_2_C1703":       //区・市町村コードXX領域
                        // Blank or whitespace-only text becomes "". Otherwise the untrimmed text
                        // is wrapped in full-width parentheses, so "ABC" prints as "（ABC）".
                        string wKakko = outrec_.Text[0].Trim() != "" ? "（" + outrec_.Text[0] + "）" : "";
                        outrec_.Text[0] = wKakko;

                        break;
                    default:
                        break;
                }
            }

        }
    }
}
