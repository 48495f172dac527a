/*
 * Prints the KSYAIN1 employee list, 15 rows per page. The layout ID gets a "_1" suffix when
 * KKIHON_T_1_1_8 is 0. A configuration option picks the row order: plain VIEWIDX order, or grouped
 * by branch using the KSITYO1 table. The per-field callback turns row columns into labels and "○"
 * marks. It chooses between one set of entry columns and one of leaving columns, based on C25 and
 * C28.
 */
using System;
using System.Data;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hotei30
{
    class PrintKSYAIN : PrintClass
    {
        public PrintKSYAIN(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            // KKIHON_T_1_1_8 equal to 0 selects the layout "<id>_1"; any other value uses the
            // plain ID.
            drawClasses.Add(new DrawKSYAIN(dm_["KKIHON_T_1_1_8"].I == 0 ? id_ + "_1" : id_, "HoteiPrn30.dll", dm_));
        }

        private class DrawKSYAIN : DrawClass
        {

            public DrawKSYAIN(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                int UnitsPerPage = 15;
                int rowCound = PrintUtility.RecordCount(dm_.T.Tables["KSYAIN1"], string.Empty);

                if (dm_ != null && rowCound > 0)
                {
                    // Ceiling division: 30 rows give (30 + 14) / 15 = 2 pages.
                    MaxPageNo = (rowCound + (UnitsPerPage - 1)) / UnitsPerPage;
                }

                DataRows = new DataRow[1][];
                if (ConfigManager.GetInstance().Setting.HoteiSetting.PrintOption.SyainPrintSort == 0)
                {
                    DataRows[0] = dm_.T.Tables["KSYAIN1"].Select(string.Empty, "VIEWIDX");
                }
                else
                {
                    // Any nonzero SyainPrintSort uses the branch-grouped order.
                    DataRows[0] = GetDataRows(dm_);
                }

                onJudgeJyoken += new judgeJyoken(JyokenPrint);
            }

            /// <summary>
            /// 所属支店に合わせて昇順に並べ替えるためのDataRow配列を作成する。
            /// </summary>
            /// <param name="dm_"></param>
            /// <returns></returns>
            private DataRow[] GetDataRows(DataManager dm_)
            {
                // Stays null if any step below throws, because the catch returns without
                // assigning.
                DataRow[] dataRows = null;

                //所属支店が「０：設定なし」の社員は支店以下の分類の次に印刷される。
                int MAX_SITEN = 0;

                try
                {
                    // Works on a copy so the added Count and Sort columns do not touch the table
                    // held by the DataManager.
                    DataTable dtTokushu = dm_.T.Tables["KSYAIN1"].Copy();
                    dtTokushu.Columns.Add("Count", typeof(Int32));
                    dtTokushu.Columns.Add("Sort", typeof(Int32));

                    //所属支店の一番最後の番号を取得する。
                    if (dm_.T.Tables["KSITYO1"].Rows.Count > 0)
                    {
                        // Employees with no matching branch get a Sort one past the largest branch
                        // VIEWIDX. With branch VIEWIDX values 0 to 4 they get 5 and print after
                        // all branches. With no branches the value stays 0.
                        MAX_SITEN = (int)dm_.T.Tables["KSITYO1"].Compute("Max(VIEWIDX)", "") + 1;
                    }
                    DataRow[] drTokushu;
                    drTokushu = dtTokushu.Select();
                    for (int intRow = 0; intRow < drTokushu.Length; intRow++)
                    {
                        drTokushu[intRow].BeginEdit();
                        drTokushu[intRow]["Count"] = 0;
                        // Every row first gets the unmatched defaults, and the branch loop below
                        // overwrites them.
                        drTokushu[intRow]["Sort"] = MAX_SITEN;
                        drTokushu[intRow].EndEdit();
                    }

                    DataTable dtKsiten = dm_.T.Tables["KSITYO1"];
                    for (int intRow2 = 0; intRow2 < dtKsiten.Rows.Count; intRow2++)
                    {
                        // Employees whose C2 equals the branch's C1 belong to that branch. Single
                        // quotes are doubled so the value stays a valid filter literal.
                        DataRow[] drKsiten = dtTokushu.Select("C2 = '" + dtKsiten.Rows[intRow2]["C1"].ToString().Replace("'", "''") + "'", "");
                        for (int intRow3 = 0; intRow3 < drKsiten.Length; intRow3++)
                        {
                            drKsiten[intRow3].BeginEdit();
                            // Count records how many employees the branch has. Sort takes the
                            // branch's VIEWIDX so the branch order carries over to its employees.
                            drKsiten[intRow3]["Count"] = drKsiten.Length;
                            drKsiten[intRow3]["Sort"] = dtKsiten.Rows[intRow2]["VIEWIDX"];
                            drKsiten[intRow3].EndEdit();
                        }
                    }

                    // Rows are ordered by branch position first, then by their own VIEWIDX within
                    // each branch.
                    dataRows = dtTokushu.Select("", "Sort, VIEWIDX");

                }
                catch { }

                return dataRows;
            }


            private void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                if (outrec_.Jyoken.個別判定要素 == "固定" && this.DataRows[0].Length <= recno_)
                {
                    outrec_.Text[0] = "";
                }

                switch (outrec_.FieldName.ToString())
                {
                    case "PRINT_PageNo":
                        outrec_.Text[0] = this.CurPageNo.ToString();
                        break;

                    case "KSYAIN_D_1_C20":
                        // C20 is cast to byte, so the column must hold a byte. The value 1 prints
                        // "役員"; anything else prints nothing.
                        outrec_.Text[0] = ((byte)this.DataRows[0][recno_]["C20"] == 1) ? "役員" : "";
                        break;

                    case "KSYAIN_D_1_C22":
                        // Any non-empty C22 prints the fixed label "eLTAX".
                        outrec_.Text[0] = (this.DataRows[0][recno_]["C22"].ToString() != "") ? "eLTAX" : "";
                        break;

                    case "PRINT_Tokubetu":
                        // C23 "0" with C28 "0" prints the mark. Any nonzero C28 clears all three
                        // marks here and below, so the leaving mark takes precedence.
                        if (this.DataRows[0][recno_]["C23"].ToString() == "0" && this.DataRows[0][recno_]["C28"].ToString() == "0")
                        {

                            outrec_.Text[0] = "○";
                        }
                        else
                        {
                            outrec_.Text[0] = "";
                        }
                        break;

                    case "PRINT_Taisyoku":

                        // Any C28 other than "0" counts as leaving.
                        outrec_.Text[0] = (this.DataRows[0][recno_]["C28"].ToString() != "0") ? "○" : "";

                        break;

                    case "PRINT_Oturan":
                        // C23 "1" with C28 "0" prints the mark.
                        if (this.DataRows[0][recno_]["C23"].ToString() == "1" && this.DataRows[0][recno_]["C28"].ToString() == "0")
                        {
                            outrec_.Text[0] = "○";
                        }
                        else
                        {
                            outrec_.Text[0] = "";
                        }
                        break;

                    case "KSYAIN_D_1_C28":
                        // These entry/leaving fields share one rule. C25 non-"0" with C28 "0"
                        // picks the entry column; a non-"0" C28 picks the leaving column;
                        // otherwise the field is blank. Here that is C25 or C28.
                        if (this.DataRows[0][recno_]["C25"].ToString() != "0" && this.DataRows[0][recno_]["C28"].ToString() == "0")
                        {

                            outrec_.Text[0] = this.DataRows[0][recno_]["C25"].ToString();

                        }
                        else
                        {
                            if (this.DataRows[0][recno_]["C28"].ToString() != "0")
                                outrec_.Text[0] = this.DataRows[0][recno_]["C28"].ToString();
                            else
                                outrec_.Text[0] = "";

                        }
                        break;

                    case "KSYAIN_D_1_C29":
                        if (this.DataRows[0][recno_]["C25"].ToString() != "0" && this.DataRows[0][recno_]["C28"].ToString() == "0")
                        {

                            // Entry uses C26, leaving uses C29, and a resulting "0" is blanked
                            // below.
                            outrec_.Text[0] = this.DataRows[0][recno_]["C26"].ToString();
                        }
                        else
                        {
                            if (this.DataRows[0][recno_]["C28"].ToString() != "0")
                                outrec_.Text[0] = this.DataRows[0][recno_]["C29"].ToString();
                            else
                                outrec_.Text[0] = "";

                        }
                        if (outrec_.Text[0] == "0")
                        {
                            outrec_.Text[0] = "";
                        }
                        break;

                    case "KSYAIN_D_1_C30":
                        if (this.DataRows[0][recno_]["C25"].ToString() != "0" && this.DataRows[0][recno_]["C28"].ToString() == "0")
                        {

                            // Entry uses C27, leaving uses C30, and "0" is blanked below.
                            outrec_.Text[0] = this.DataRows[0][recno_]["C27"].ToString();
                        }
                        else
                        {
                            if (this.DataRows[0][recno_]["C28"].ToString() != "0")
                                outrec_.Text[0] = this.DataRows[0][recno_]["C30"].ToString();
                            else
                                outrec_.Text[0] = "";

                        }

                        if (outrec_.Text[0] == "0")
                        {
                            outrec_.Text[0] = "";
                        }
                        break;

                    case "KSYAIN_D_1_C25":
                        if (this.DataRows[0][recno_]["C25"].ToString() != "0" && this.DataRows[0][recno_]["C28"].ToString() == "0")
                        {

                            // Prints "入社" for entry or "退職" for leaving.
                            outrec_.Text[0] = "入社";
                        }
                        else
                        {
                            if (this.DataRows[0][recno_]["C28"].ToString() != "0")
                                outrec_.Text[0] = "退職";
                            else
                                outrec_.Text[0] = "";

                        }
                        break;

                    case "KSYAIN_D_1_C32":
                        if (this.DataRows[0][recno_]["C25"].ToString() != "0" && this.DataRows[0][recno_]["C28"].ToString() == "0")
                        {

                            // Entry uses C32, leaving uses C33.
                            outrec_.Text[0] = this.DataRows[0][recno_]["C32"].ToString();
                        }
                        else
                        {
                            if (this.DataRows[0][recno_]["C28"].ToString() != "0")
                                outrec_.Text[0] = this.DataRows[0][recno_]["C33"].ToString();
                            else
                                outrec_.Text[0] = "";

                        }
                        break;

                    case "KSYAIN_D_1_C13":
                        // Non-blank values are wrapped as "（value）"; blank values print nothing.
                        outrec_.Text[0] = (outrec_.Text[0].Trim() == "" ? "" : "（" + outrec_.Text[0] + "）");
                        break;

                    default:
                        break;

                }
            }

        }
    }

}
