/*
 * Prepares a loaded dataset for the following year in two ordered stages, which Execute runs over
 * one DataManager after stamping the edition, version and CALC status. FirstKurikoshi adds two
 * temporary relations and removes every person whose KOBETU6 row carries the mark in C1107, with
 * an extra C41 test for edition "30". It then renumbers KSYAIN1 and walks each table to zero
 * amounts, blank texts, reset A_ attribute columns and recalculate era dates from the current
 * X_NENBUN, and it deletes or releases many keyed values through D. SecondKurikoshi then advances
 * X_NENBUN and clears the KOBETU4 and KOBETU5 amounts that the first stage still read. MemoHantei
 * turns a prior amount into the memo text stored in NIPPAN1 and NNOTOK1.
 */
using System;
using System.Collections.Generic;
using System.Data;

using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// 年末調整繰越コンバートクラス
    /// </summary>
    public class ConvertKurikoshi
    {
        /// <summary>
        /// 処理を制御
        /// </summary>
        /// <param name="D"></param>
        /// <param name="X_Ban_">版</param>
        /// <param name="X_Version_">バージョン</param>
        public static void Execute(DataManager D, string X_Ban_, string X_Version_) 
        {
            // Any exception from either stage is rethrown unchanged, so edits already made to D
            // stay in place and the caller must not treat the dataset as carried forward.
            try 
            {
                // 処理年度等セット
                D["X_Nendo"].SS = D.Edition.ToString();
                // X_Ban and X_Version are filled from D.Ban and D.Version, not from the X_Ban_ and
                // X_Version_ arguments. The arguments are only passed on to FirstKurikoshi, where
                // they choose the deletion test and the era branches.
                D["X_Ban"].SS = D.Ban.ToString();
                D["X_Version"].SS = D.Version.ToString();
                // The status is marked CALC before any data is touched, so it is already set if a
                // later step throws.
                D["X_STATUS"].SS = DataStatusType.CALC.ToString();
                // 第一段階処理 ==================
                ConvertKurikoshi.FirstKurikoshi(D, X_Ban_, X_Version_);
                // 第二段階処理 ==================
                ConvertKurikoshi.SecondKurikoshi(D);
            }
            catch 
            {
                throw;
            }
        }

        /// <summary>
        /// 第一段階処理
        /// </summary>
        /// <param name="D"></param>
        /// <param name="X_Ban_">版</param>
        /// <param name="X_Version_">バージョン</param>
        public static void FirstKurikoshi(DataManager D, string X_Ban_, string X_Version_) 
        {
            //前年のユーザー設定フィールド有無保存用
            List<int> corpUserFieldList = new List<int>();
            // 関係クリア
            D.T.Relations.Clear();

            // This relation links KOBETU1 rows to their KOBETU5 parent by VIEWIDX. GetParentRow
            // needs it when C331 is computed further down. Constraints are off, so unmatched rows
            // do not make the Add fail.
            D.T.Relations.Add(
                "R_KOBETU5_KOBETU1",
                D.T.Tables["KOBETU5"].Columns["VIEWIDX"],
                D.T.Tables["KOBETU1"].Columns["VIEWIDX"],
                false
                );
            // This relation links KOBETU6 rows to KSYAIN1 rows through KSYAIN1.C1, not VIEWIDX.
            // The edition "30" deletion test reads KSYAIN1.C41 through it.
            D.T.Relations.Add(
                "R_KOBETU6_KSYAIN1",
                D.T.Tables["KOBETU6"].Columns["VIEWIDX"],
                D.T.Tables["KSYAIN1"].Columns["C1"],
                false
                );

            // Both relations are cleared again at the end of this block. Code after this method
            // therefore cannot rely on them.
            try 
            {
                // 区分・項番あり＝初期値は「１」
                if (D["KKIHON_T_1_1_18"].I == 0 && D["KKIHON_T_1_1_16"].S == "12")
                {
                    // The "0" branch needs both 1_1_18 equal to 0 and 1_1_16 equal to the exact
                    // text "12". Any other pair, for example 1_1_18 at 0 with 1_1_16 at "11",
                    // takes the "1" branch below.
                    D["KKIHON_T_1_1_6"].SS = "0";
                }
                else 
                {
                    D["KKIHON_T_1_1_6"].SS = "1";
                }

                // These steps run whichever branch was taken above. 1_1_7 is reset to "0", and
                // 1_1_10, 1_1_12, 1_1_14 and 1_1_16 are given NORMAL, while the odd items between
                // them are not written.
                D["KKIHON_T_1_1_7"].SS = "0";
                D["KKIHON_T_1_1_10"].A = FieldAttribute.NORMAL;
                D["KKIHON_T_1_1_12"].A = FieldAttribute.NORMAL;
                D["KKIHON_T_1_1_14"].A = FieldAttribute.NORMAL;
                D["KKIHON_T_1_1_16"].A = FieldAttribute.NORMAL;

                // 1_1_18 takes the value just chosen for 1_1_6. As a result, "1_1_18 == 0" later
                // in this method is true exactly when the condition above was true, although
                // 1_1_16 is then compared as an integer.
                D["KKIHON_T_1_1_18"].SS = D["KKIHON_T_1_1_6"].S;

                // In block 2 only 2_2_1 is released for item 1. Items 2 to 12 are then released in
                // pairs, 2_1_n and 2_2_n, and the run ends with 2_1_13 alone, 24 keys in all.
                D["KKIHON_T_2_2_1"].A = FieldAttribute.NORMAL;

                D["KKIHON_T_2_1_2"].A = FieldAttribute.NORMAL;
                D["KKIHON_T_2_2_2"].A = FieldAttribute.NORMAL;
                D["KKIHON_T_2_1_3"].A = FieldAttribute.NORMAL;
                D["KKIHON_T_2_2_3"].A = FieldAttribute.NORMAL;
                D["KKIHON_T_2_1_4"].A = FieldAttribute.NORMAL;
                D["KKIHON_T_2_2_4"].A = FieldAttribute.NORMAL;
                D["KKIHON_T_2_1_5"].A = FieldAttribute.NORMAL;
                D["KKIHON_T_2_2_5"].A = FieldAttribute.NORMAL;
                D["KKIHON_T_2_1_6"].A = FieldAttribute.NORMAL;
                D["KKIHON_T_2_2_6"].A = FieldAttribute.NORMAL;
                D["KKIHON_T_2_1_7"].A = FieldAttribute.NORMAL;
                D["KKIHON_T_2_2_7"].A = FieldAttribute.NORMAL;
                D["KKIHON_T_2_1_8"].A = FieldAttribute.NORMAL;
                D["KKIHON_T_2_2_8"].A = FieldAttribute.NORMAL;
                D["KKIHON_T_2_1_9"].A = FieldAttribute.NORMAL;
                D["KKIHON_T_2_2_9"].A = FieldAttribute.NORMAL;
                D["KKIHON_T_2_1_10"].A = FieldAttribute.NORMAL;
                D["KKIHON_T_2_2_10"].A = FieldAttribute.NORMAL;
                D["KKIHON_T_2_1_11"].A = FieldAttribute.NORMAL;
                D["KKIHON_T_2_2_11"].A = FieldAttribute.NORMAL;
                D["KKIHON_T_2_1_12"].A = FieldAttribute.NORMAL;
                D["KKIHON_T_2_2_12"].A = FieldAttribute.NORMAL;
                D["KKIHON_T_2_1_13"].A = FieldAttribute.NORMAL;

                // 3_1_3 to 3_1_5 are overwritten with empty text instead of being passed to
                // DeleteValue, which the GHOTEI and KZDAIR keys use further down.
                D["KKIHON_T_3_1_3"].SS = "";
                D["KKIHON_T_3_1_4"].SS = "";
                D["KKIHON_T_3_1_5"].SS = "";

                // dt and dr are shared by every table pass that follows, so each pass reassigns dt
                // before its loop and reads only the current table.
                DataTable dt;
                DataRow dr;
                // lst_viewidx is filled by the KOBETU6 scan and read by the deletion loop after
                // it. It stays empty for any X_Ban_ other than "29" or "30".
                List<int> lst_viewidx = new List<int>();

                // ①過年度「従たる給与」に○ データ削除
                dt = D.T.Tables["KOBETU6"];
                // Rows are only collected here and deleted after the loop. Deleting inside the
                // loop would shift Rows and skip entries.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // The scan only reads KOBETU6, so Rows keeps its full length while i advances.
                    // For an X_Ban_ other than "29" or "30" no branch matches and nothing is
                    // collected.
                    dr = dt.Rows[i];
                    // 過年度データの確認
                    if (X_Ban_ == "29")
                    {
                        // For edition "29", every row whose C1107 holds the mark "○" is removed.
                        if (dr["C1107"].ToString() == "○")
                        {
                            // The VIEWIDX column must hold an int for this cast to succeed. The
                            // value kept here is later matched against KSYAIN1.C1 and against
                            // VIEWIDX in the other tables.
                            lst_viewidx.Add((int)dr["VIEWIDX"]); //削除対象
                        }
                    }
                    else if (X_Ban_ == "30")
                    {
                        // For edition "30", a marked row is removed only if its first KSYAIN1
                        // child has C41 equal to 0. Each KOBETU6 row must have at least one
                        // KSYAIN1 row whose C1 equals its VIEWIDX, and C41 must be stored as a
                        // byte.
                        if (dr["C1107"].ToString() == "○" && (byte)dr.GetChildRows("R_KOBETU6_KSYAIN1")[0]["C41"] == 0)
                        {
                            // Because && stops at the first false test, the KSYAIN1 child is
                            // looked up only for rows that carry the mark, so unmarked rows need
                            // no child row.
                            lst_viewidx.Add((int)dr["VIEWIDX"]); //削除対象
                        }
                    }
                }




                // 削除対象あり
                if (lst_viewidx.Count > 0) 
                {
                    // 対象者を削除
                    for (int i = 0; i < lst_viewidx.Count; i++) 
                    {
                        // VIEWIDX is an int, so the filter needs no quoting. For example, 7 gives
                        // "VIEWIDX = 7".
                        string filter = "VIEWIDX = " + lst_viewidx[i].ToString();
                        // KSYAIN1 is matched on C1, the same key the relation uses, while the
                        // other tables below are matched on VIEWIDX.
                        HoteiUtility.DeleteRows(D.T.Tables["KSYAIN1"], D.T.Tables["KSYAIN1"].Select("C1 = " + lst_viewidx[i].ToString()));
                        // The same VIEWIDX filter is applied to KOBETU1 to KOBETU8 and KMESAI1, so
                        // one person's rows in these tables share the value collected from
                        // KOBETU6. A table with no matching row gets an empty array from Select.
                        HoteiUtility.DeleteRows(D.T.Tables["KOBETU1"], D.T.Tables["KOBETU1"].Select(filter));
                        HoteiUtility.DeleteRows(D.T.Tables["KOBETU2"], D.T.Tables["KOBETU2"].Select(filter));
                        HoteiUtility.DeleteRows(D.T.Tables["KOBETU3"], D.T.Tables["KOBETU3"].Select(filter));
                        HoteiUtility.DeleteRows(D.T.Tables["KOBETU4"], D.T.Tables["KOBETU4"].Select(filter));
                        HoteiUtility.DeleteRows(D.T.Tables["KOBETU5"], D.T.Tables["KOBETU5"].Select(filter));
                        HoteiUtility.DeleteRows(D.T.Tables["KOBETU6"], D.T.Tables["KOBETU6"].Select(filter));
                        HoteiUtility.DeleteRows(D.T.Tables["KOBETU7"], D.T.Tables["KOBETU7"].Select(filter));
                        HoteiUtility.DeleteRows(D.T.Tables["KOBETU8"], D.T.Tables["KOBETU8"].Select(filter));
                        HoteiUtility.DeleteRows(D.T.Tables["KMESAI1"], D.T.Tables["KMESAI1"].Select(filter));
                    }
                    // 対象者の通番採番しなおし
                    DataRow[] drs = D.T.Tables["KSYAIN1"].Select("", "VIEWIDX");
                    // Only KSYAIN1 is renumbered. The sort on the old VIEWIDX keeps the relative
                    // order, so remaining numbers 1, 3, 4 become 1, 2, 3.
                    for (int i = 0; i < drs.Length; i++)
                    {
                        // Only VIEWIDX changes. C1 is not written, so each remaining KSYAIN1 row
                        // keeps the value that the KOBETU tables use as VIEWIDX. For example, rows
                        // with VIEWIDX 2, 5 and 9 become 1, 2 and 3 while their C1 values stay as
                        // they were.
                        drs[i].BeginEdit();
                        drs[i]["VIEWIDX"] = i + 1;
                        drs[i].EndEdit();
                    }
                }
                

                // 社員情報（通番、年の再計算等）
                dt = D.T.Tables["KSYAIN1"];
                // This pass runs after the deletions, so only staff who remain are updated.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dr = dt.Rows[i];
                    // All column changes for this row are made between BeginEdit and EndEdit, so
                    // they are applied as one edit ending at EndEdit.
                    dr.BeginEdit();
                    //「２．同居人」列で個人番号が未入力の場合は列番号を「０」
                    if (dr["C19"].ToString() == "") dr["C2"] = 0;

                    // 元号再計算
                    // 生年月日
                    string birthGengo = dr["C32"] == DBNull.Value ? string.Empty : (string)dr["C32"];
                    // A non-null C32 must hold a string, and non-null C25 and C26 must hold ints,
                    // or these casts throw.
                    int birthNen = dr["C25"] == DBNull.Value ? 0 : (int)dr["C25"];
                    int birthTsuki = dr["C26"] == DBNull.Value ? 0 : (int)dr["C26"];
                    // Era and year are recalculated from the year in X_NENBUN before
                    // SecondKurikoshi increments it. A null era becomes an empty string and a null
                    // year or month becomes 0 before the call.
                    dr["C32"] = ConvertMain.GengoListAri_Gengo(D["X_NENBUN"].I, birthGengo, birthNen, birthTsuki, false);
                    // Both calls take the values captured before C32 was overwritten, so the year
                    // written to C25 is computed from the loaded era, year and month.
                    dr["C25"] = ConvertMain.GengoListAri_Nen(D["X_NENBUN"].I, birthGengo, birthNen, birthTsuki, false);

                    // 死亡日
                    string deathGengo = dr["C33"] == DBNull.Value ? string.Empty : (string)dr["C33"];
                    int deathNen = dr["C28"] == DBNull.Value ? 0 : (int)dr["C28"];
                    int deathTsuki = dr["C29"] == DBNull.Value ? 0 : (int)dr["C29"];
                    // The date of death is recalculated the same way as the birth date.
                    dr["C33"] = ConvertMain.GengoListAri_Gengo(D["X_NENBUN"].I, deathGengo, deathNen, deathTsuki, false);
                    // The month columns C26 and C29 are read as inputs but never written back.
                    dr["C28"] = ConvertMain.GengoListAri_Nen(D["X_NENBUN"].I, deathGengo, deathNen, deathTsuki, false);

                    // C36 to C38 are blanked for every remaining row, whatever the edition.
                    dr["C36"] = string.Empty;
                    dr["C37"] = string.Empty;
                    dr["C38"] = string.Empty;

                    // For edition "29" C41 keeps its loaded value, since only the "30" branch
                    // resets it.
                    if (X_Ban_ == "30")
                    {
                        // C41 is cleared only after the deletion test above has read it. Moving
                        // this reset earlier would change which rows are deleted.
                        dr["C41"] = 0;
                    }

                    dr.EndEdit();
                }


                // 明細情報
                dt = D.T.Tables["KMESAI1"];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dr = dt.Rows[i];
                    dr.BeginEdit();
                    // j runs from 13 to 30, and the column name is j followed by a two-digit
                    // suffix. For example, j = 13 with "01" gives C1301, and j = 30 with "16"
                    // gives C3016.
                    for (int j = 13; j <= 30; j++) 
                    {
                        // Eleven suffixes are zeroed for each of the 18 values of j, 198 cells per
                        // row. The suffixes 03, 08, 09, 14 and 15 are not written, so for j = 13
                        // the cells C1303 and C1308 keep their values.
                        dr[string.Format("C{0}01", j)] = 0;
                        dr[string.Format("C{0}02", j)] = 0;
                        dr[string.Format("C{0}04", j)] = 0;
                        dr[string.Format("C{0}05", j)] = 0;
                        dr[string.Format("C{0}06", j)] = 0;
                        dr[string.Format("C{0}07", j)] = 0;
                        dr[string.Format("C{0}10", j)] = 0;
                        dr[string.Format("C{0}11", j)] = 0;
                        dr[string.Format("C{0}12", j)] = 0;
                        dr[string.Format("C{0}13", j)] = 0;
                        dr[string.Format("C{0}16", j)] = 0;
                    }
                    dr.EndEdit();
                }


                // 事業主情報
                dt = D.T.Tables["KOBETU1"];
                // Each KOBETU1 row is processed while the R_KOBETU5_KOBETU1 relation is still in
                // place.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dr = dt.Rows[i];
                    dr.BeginEdit();

                    // All 36 attribute columns from A_C101 to A_C136 are given NORMAL whatever
                    // they held.
                    dr["A_C101"] = (byte)FieldAttribute.NORMAL; //52
                    dr["A_C102"] = (byte)FieldAttribute.NORMAL; //52
                    dr["A_C103"] = (byte)FieldAttribute.NORMAL; //53
                    dr["A_C104"] = (byte)FieldAttribute.NORMAL; //54
                    dr["A_C105"] = (byte)FieldAttribute.NORMAL; //55
                    dr["A_C106"] = (byte)FieldAttribute.NORMAL; //56
                    dr["A_C107"] = (byte)FieldAttribute.NORMAL; //57
                    dr["A_C108"] = (byte)FieldAttribute.NORMAL; //58
                    dr["A_C109"] = (byte)FieldAttribute.NORMAL; //59
                    dr["A_C110"] = (byte)FieldAttribute.NORMAL; //60
                    dr["A_C111"] = (byte)FieldAttribute.NORMAL; //61
                    dr["A_C112"] = (byte)FieldAttribute.NORMAL; //62
                    dr["A_C113"] = (byte)FieldAttribute.NORMAL; //63
                    dr["A_C114"] = (byte)FieldAttribute.NORMAL; //64
                    dr["A_C115"] = (byte)FieldAttribute.NORMAL; //65
                    dr["A_C116"] = (byte)FieldAttribute.NORMAL; //66
                    dr["A_C117"] = (byte)FieldAttribute.NORMAL; //67
                    dr["A_C118"] = (byte)FieldAttribute.NORMAL; //68
                    dr["A_C119"] = (byte)FieldAttribute.NORMAL; //69
                    dr["A_C120"] = (byte)FieldAttribute.NORMAL; //70
                    dr["A_C121"] = (byte)FieldAttribute.NORMAL; //71
                    dr["A_C122"] = (byte)FieldAttribute.NORMAL; //72
                    dr["A_C123"] = (byte)FieldAttribute.NORMAL; //73
                    dr["A_C124"] = (byte)FieldAttribute.NORMAL; //74
                    dr["A_C125"] = (byte)FieldAttribute.NORMAL; //75
                    dr["A_C126"] = (byte)FieldAttribute.NORMAL; //76
                    dr["A_C127"] = (byte)FieldAttribute.NORMAL; //77
                    dr["A_C128"] = (byte)FieldAttribute.NORMAL; //78
                    dr["A_C129"] = (byte)FieldAttribute.NORMAL; //79
                    dr["A_C130"] = (byte)FieldAttribute.NORMAL; //80
                    dr["A_C131"] = (byte)FieldAttribute.NORMAL; //81
                    dr["A_C132"] = (byte)FieldAttribute.NORMAL; //82
                    dr["A_C133"] = (byte)FieldAttribute.NORMAL; //83
                    dr["A_C134"] = (byte)FieldAttribute.NORMAL; //84
                    dr["A_C135"] = (byte)FieldAttribute.NORMAL; //85
                    dr["A_C136"] = (byte)FieldAttribute.NORMAL; //86

                    // C141 to C153 and C155 to C159 are the columns that the KSITYO1 count in
                    // CalculateSOKATU tests against 0, so after this pass no person adds to those
                    // month or bonus counts until new amounts are entered. C154, C160 and C174 are
                    // not written.
                    dr["C141"] = 0;
                    dr["C142"] = 0;
                    dr["C143"] = 0;
                    dr["C144"] = 0;
                    dr["C145"] = 0;
                    dr["C146"] = 0;
                    dr["C147"] = 0;
                    dr["C148"] = 0;
                    dr["C149"] = 0;
                    dr["C150"] = 0;
                    dr["C151"] = 0;
                    dr["C152"] = 0;
                    dr["C153"] = 0;
                    dr["C155"] = 0;
                    dr["C156"] = 0;
                    dr["C157"] = 0;
                    dr["C158"] = 0;
                    dr["C159"] = 0;
                    dr["C161"] = 0;
                    dr["C162"] = 0;
                    dr["C163"] = 0;
                    dr["C164"] = 0;
                    dr["C165"] = 0;
                    dr["C166"] = 0;
                    dr["C167"] = 0;
                    dr["C168"] = 0;
                    dr["C169"] = 0;
                    dr["C170"] = 0;
                    dr["C171"] = 0;
                    dr["C172"] = 0;
                    dr["C173"] = 0;
                    dr["C175"] = 0;
                    dr["C176"] = 0;
                    dr["C177"] = 0;
                    dr["C178"] = 0;
                    dr["C179"] = 0;

                    // C211 to C228, C231 to C243, C245 to C249 and C251 to C255 are zeroed. C229,
                    // C230, C244 and C250 are not written.
                    dr["C211"] = 0;
                    dr["C212"] = 0;
                    dr["C213"] = 0;
                    dr["C214"] = 0;
                    dr["C215"] = 0;
                    dr["C216"] = 0;
                    dr["C217"] = 0;
                    dr["C218"] = 0;
                    dr["C219"] = 0;
                    dr["C220"] = 0;
                    dr["C221"] = 0;
                    dr["C222"] = 0;
                    dr["C223"] = 0;
                    dr["C224"] = 0;
                    dr["C225"] = 0;
                    dr["C226"] = 0;
                    dr["C227"] = 0;
                    dr["C228"] = 0;
                    dr["C231"] = 0;
                    dr["C232"] = 0;
                    dr["C233"] = 0;
                    dr["C234"] = 0;
                    dr["C235"] = 0;
                    dr["C236"] = 0;
                    dr["C237"] = 0;
                    dr["C238"] = 0;
                    dr["C239"] = 0;
                    dr["C240"] = 0;
                    dr["C241"] = 0;
                    dr["C242"] = 0;
                    dr["C243"] = 0;
                    dr["C245"] = 0;
                    dr["C246"] = 0;
                    dr["C247"] = 0;
                    dr["C248"] = 0;
                    dr["C249"] = 0;
                    dr["C251"] = 0;
                    dr["C252"] = 0;
                    dr["C253"] = 0;
                    dr["C254"] = 0;
                    dr["C255"] = 0;

                    // A_C271 and A_C272 are given NORMAL, but C271 and C272 themselves are not
                    // written.
                    dr["A_C271"] = (byte)FieldAttribute.NORMAL; //91
                    dr["A_C272"] = (byte)FieldAttribute.NORMAL; //92

                    dr["C273"] = 0;
                    dr["C274"] = 0;
                    dr["C275"] = 0;
                    dr["C276"] = 0;
                    dr["C277"] = 0;
                    dr["C278"] = 0;
                    dr["C279"] = 0;
                    dr["C280"] = 0;
                    dr["C281"] = 0;
                    // From C282 on, each value is zeroed together with its attribute being given
                    // NORMAL: C282, C283 and C285 to C289. C284 is not written.
                    dr["C282"] = 0;
                    dr["A_C282"] = (byte)FieldAttribute.NORMAL; //91
                    dr["C283"] = 0;
                    dr["A_C283"] = (byte)FieldAttribute.NORMAL; //92

                    dr["C285"] = 0;
                    dr["A_C285"] = (byte)FieldAttribute.NORMAL; //91
                    dr["C286"] = 0;
                    dr["A_C286"] = (byte)FieldAttribute.NORMAL; //91
                    dr["C287"] = 0;
                    dr["A_C287"] = (byte)FieldAttribute.NORMAL; //91
                    dr["C288"] = 0;
                    dr["A_C288"] = (byte)FieldAttribute.NORMAL; //91
                    dr["C289"] = 0;
                    dr["A_C289"] = (byte)FieldAttribute.NORMAL; //91

                    dr["C311"] = 0;
                    dr["C312"] = 0;
                    dr["C313"] = 0;
                    dr["C314"] = 0;
                    dr["C315"] = 0;
                    dr["C321"] = string.Empty;
                    dr["C322"] = string.Empty;
                    dr["C338"] = "";

                    // C323 to C328 are zeroed and C331 is computed next, while C329, C330, C334
                    // and C337 are not written in this pass.
                    dr["C323"] = 0;
                    dr["C324"] = 0;
                    dr["C325"] = 0;
                    dr["C326"] = 0;
                    dr["C327"] = 0;
                    dr["C328"] = 0;
                    // C331 is carried over as C1031 minus C1029 of the parent KOBETU5 row. For
                    // example, 50000 - 30000 gives 20000. It must be computed here, because
                    // SecondKurikoshi later sets both parent values to 0. A missing parent row or
                    // a non-decimal column would make this line throw.
                    dr["C331"] = (decimal)dr.GetParentRow("R_KOBETU5_KOBETU1")["C1031"]
                        - (decimal)dr.GetParentRow("R_KOBETU5_KOBETU1")["C1029"];
                    dr["C332"] = string.Empty;
                    dr["C333"] = 0;
                    dr["C335"] = string.Empty;
                    dr["C336"] = 0;

                    dr.EndEdit();
                }


                // 控除対象配偶者情報
                dt = D.T.Tables["KOBETU2"];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dr = dt.Rows[i];
                    dr.BeginEdit();

                    // A_C411, A_C415 and A_C417 are given NORMAL whatever they held, unlike the
                    // eleven attributes from A_C433 to A_C633 below, which change only from
                    // DISABLED. Those tests read the A_ columns with a (byte) cast, so they must
                    // be stored as byte.
                    dr["A_C411"] = (byte)FieldAttribute.NORMAL; //117
                    dr["A_C415"] = (byte)FieldAttribute.NORMAL; //118
                    dr["A_C417"] = (byte)FieldAttribute.NORMAL; //119
                    dr["C427"] = 0;

                    // From here on, a flag is moved back to NORMAL only if it was DISABLED. Any
                    // other attribute the user set, including FIXED or GRAY, is kept.
                    if ((byte)dr["A_C433"] == (byte)FieldAttribute.DISABLED) dr["A_C433"] = (byte)FieldAttribute.NORMAL;
                    // The groups step by 20. For k from 0 to 10 the code handles A_C(433+20k),
                    // C(434+20k) and C(447+20k), so k = 1 gives A_C453, C454 and C467. The last
                    // group stops at C634, and C636 follows instead of a C647.
                    dr["C434"] = "";
                    dr["C447"] = 0;
                    if ((byte)dr["A_C453"] == (byte)FieldAttribute.DISABLED) dr["A_C453"] = (byte)FieldAttribute.NORMAL;
                    dr["C454"] = "";
                    dr["C467"] = 0;
                    if ((byte)dr["A_C473"] == (byte)FieldAttribute.DISABLED) dr["A_C473"] = (byte)FieldAttribute.NORMAL;
                    dr["C474"] = "";
                    dr["C487"] = 0;
                    if ((byte)dr["A_C493"] == (byte)FieldAttribute.DISABLED) dr["A_C493"] = (byte)FieldAttribute.NORMAL;
                    dr["C494"] = "";
                    dr["C507"] = 0;
                    if ((byte)dr["A_C513"] == (byte)FieldAttribute.DISABLED) dr["A_C513"] = (byte)FieldAttribute.NORMAL;
                    dr["C514"] = "";
                    dr["C527"] = 0;
                    if ((byte)dr["A_C533"] == (byte)FieldAttribute.DISABLED) dr["A_C533"] = (byte)FieldAttribute.NORMAL;
                    dr["C534"] = "";
                    dr["C547"] = 0;
                    if ((byte)dr["A_C553"] == (byte)FieldAttribute.DISABLED) dr["A_C553"] = (byte)FieldAttribute.NORMAL;
                    dr["C554"] = "";
                    dr["C567"] = 0;
                    if ((byte)dr["A_C573"] == (byte)FieldAttribute.DISABLED) dr["A_C573"] = (byte)FieldAttribute.NORMAL;
                    dr["C574"] = "";
                    dr["C587"] = 0;
                    if ((byte)dr["A_C593"] == (byte)FieldAttribute.DISABLED) dr["A_C593"] = (byte)FieldAttribute.NORMAL;
                    dr["C594"] = "";
                    dr["C607"] = 0;
                    if ((byte)dr["A_C613"] == (byte)FieldAttribute.DISABLED) dr["A_C613"] = (byte)FieldAttribute.NORMAL;
                    dr["C614"] = "";
                    dr["C627"] = 0;
                    if ((byte)dr["A_C633"] == (byte)FieldAttribute.DISABLED) dr["A_C633"] = (byte)FieldAttribute.NORMAL;
                    dr["C634"] = "";
                    dr["C636"] = "";
                    // A_C637, A_C638, A_C642 and A_C644 to A_C648 are given NORMAL whatever they
                    // held.
                    dr["A_C637"] = (byte)FieldAttribute.NORMAL; //64
                    dr["A_C638"] = (byte)FieldAttribute.NORMAL; //65
                    dr["A_C642"] = (byte)FieldAttribute.NORMAL; //69
                    dr["A_C644"] = (byte)FieldAttribute.NORMAL; //70
                    dr["A_C645"] = (byte)FieldAttribute.NORMAL; //71
                    dr["A_C646"] = (byte)FieldAttribute.NORMAL; //72
                    dr["A_C647"] = (byte)FieldAttribute.NORMAL; //73
                    dr["A_C648"] = (byte)FieldAttribute.NORMAL; //74
                    // C655 to C671 are zeroed as one run. C652 to C654 are not written, and C672
                    // is blanked as text.
                    dr["C649"] = 0;
                    dr["C650"] = 0;
                    dr["C651"] = "";
                    dr["C655"] = 0;
                    dr["C656"] = 0;
                    dr["C657"] = 0;
                    dr["C658"] = 0;
                    dr["C659"] = 0;
                    dr["C660"] = 0;
                    dr["C661"] = 0;
                    dr["C662"] = 0;
                    dr["C663"] = 0;
                    dr["C664"] = 0;
                    dr["C665"] = 0;
                    dr["C666"] = 0;
                    dr["C667"] = 0;
                    dr["C668"] = 0;
                    dr["C669"] = 0;
                    dr["C670"] = 0;
                    dr["C671"] = 0;
                    dr["C672"] = "";

                    //障害者区分①
                    dr["C676"] = 0;
                    dr["C677"] = 0;
                    dr["C678"] = 0;
                    dr["C679"] = 0;
                    //障害者区分②
                    dr["C680"] = 0;
                    dr["C681"] = 0;
                    dr["C682"] = 0;
                    dr["C683"] = 0;
                    //障害者区分③
                    dr["C684"] = 0;
                    dr["C685"] = 0;
                    //障害者区分④
                    dr["C686"] = 0;
                    dr["C687"] = 0;
                    //特記事項
                    dr["C688"] = 0;
                    dr["C689"] = 0;
                    dr["C690"] = 0;

                    //寡婦or寡夫フラグ
                    dr["C709"] = 0;
                    dr["C710"] = 0;
                    dr["C711"] = 0;
                    dr["C712"] = 0;

                    //総所得額入力
                    dr["C1501"] = "";
                    // The eleven groups from C1501 to C1701 step by 20. Each later group blanks
                    // offsets 1, 5, 6 and 8, for example C1521, C1525, C1526 and C1528, while the
                    // first blanks C1501, C1506, C1507 and C1508. C1504 is therefore left for the
                    // switch below, and C1505 is not written.
                    dr["C1506"] = "";
                    dr["C1507"] = "";
                    dr["C1508"] = "";
                    dr["C1521"] = "";
                    dr["C1525"] = "";
                    dr["C1526"] = "";
                    dr["C1528"] = "";
                    dr["C1541"] = "";
                    dr["C1545"] = "";
                    dr["C1546"] = "";
                    dr["C1548"] = "";
                    dr["C1561"] = "";
                    dr["C1565"] = "";
                    dr["C1566"] = "";
                    dr["C1568"] = "";
                    dr["C1581"] = "";
                    dr["C1585"] = "";
                    dr["C1586"] = "";
                    dr["C1588"] = "";
                    dr["C1601"] = "";
                    dr["C1605"] = "";
                    dr["C1606"] = "";
                    dr["C1608"] = "";
                    dr["C1621"] = "";
                    dr["C1625"] = "";
                    dr["C1626"] = "";
                    dr["C1628"] = "";
                    dr["C1641"] = "";
                    dr["C1645"] = "";
                    dr["C1646"] = "";
                    dr["C1648"] = "";
                    dr["C1661"] = "";
                    dr["C1665"] = "";
                    dr["C1666"] = "";
                    dr["C1668"] = "";
                    dr["C1681"] = "";
                    dr["C1685"] = "";
                    dr["C1686"] = "";
                    dr["C1688"] = "";
                    dr["C1701"] = "";
                    dr["C1705"] = "";
                    dr["C1706"] = "";
                    dr["C1708"] = "";

                    // Only a "do not print" choice survives the carry-over. Both "印刷しない" and the
                    // one-year "翌年分には印刷しない" become "印刷しない", and every other value becomes empty.
                    switch (dr["C1504"].ToString())
                    {
                        case "印刷しない":
                        case "翌年分には印刷しない":
                            dr["C1504"] = "印刷しない";
                            break;
                        default:
                            dr["C1504"] = "";
                            break;
                    }

                    // 元号再計算
                    string strH = dr["C402"] == DBNull.Value ? string.Empty : (string)dr["C402"];
                    // C402 to C404 are read into locals before either call, so both calls see the
                    // loaded values. A non-null C402 must be a string and C403 and C404 must be
                    // ints. The month in C404 is not written back.
                    int dtH = dr["C403"] == DBNull.Value ? 0 : (int)dr["C403"];
                    int dtM = dr["C404"] == DBNull.Value ? 0 : (int)dr["C404"];
                    dr["C402"] = ConvertMain.GengoListAri_Gengo(D["X_NENBUN"].I, strH, dtH, dtM, false);
                    dr["C403"] = ConvertMain.GengoListAri_Nen(D["X_NENBUN"].I, strH, dtH, dtM, false);

                    // Eleven date groups are recalculated. C = 42 + 2j gives 42 to 62, and the
                    // names are C{C}3, C{C}4 and C{C}5. For example, j = 1 gives C443, C444 and
                    // C445.
                    for (int j = 0; j <= 10; j++)
                    {
                        int C = 42 + 2 * j;
                        strH = dr[string.Format("C{0}3", C)] == DBNull.Value ? string.Empty : (string)dr[string.Format("C{0}3", C)];
                        dtH = dr[string.Format("C{0}4", C)] == DBNull.Value ? 0 : (int)dr[string.Format("C{0}4", C)];
                        dtM = dr[string.Format("C{0}5", C)] == DBNull.Value ? 0 : (int)dr[string.Format("C{0}5", C)];
                        // Only C{C}3 and C{C}4 are written back, and C{C}5 keeps its value. strH,
                        // dtH and dtM are reassigned on every pass, so no value carries from one
                        // group to the next.
                        dr[string.Format("C{0}3", C)] = ConvertMain.GengoListAri_Gengo(D["X_NENBUN"].I, strH, dtH, dtM, false);
                        dr[string.Format("C{0}4", C)] = ConvertMain.GengoListAri_Nen(D["X_NENBUN"].I, strH, dtH, dtM, false);
                    }

                    // 令和６年版
                    if (X_Ban_ == "30")
                    {
                        // When KKIHON_T_1_1_19 is 0, A_C1711 is fixed. Otherwise it is released
                        // only if it was DISABLED.
                        if (D["KKIHON_T_1_1_19"].I == 0)
                        {
                            // KKIHON_T_1_1_19 is one value for the whole dataset, so every KOBETU2
                            // row takes the same branch. For editions other than "30", A_C1711 is
                            // not written.
                            dr["A_C1711"] = (byte)FieldAttribute.FIXED;
                        }
                        else if ((byte)dr["A_C1711"] == (byte)FieldAttribute.DISABLED)
                        {
                            dr["A_C1711"] = (byte)FieldAttribute.NORMAL;
                        }

                    }

                    dr.EndEdit();
                }

                // 控除対象扶養親族情報
                dt = D.T.Tables["KOBETU3"];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dr = dt.Rows[i];
                    dr.BeginEdit();

                    // C751, C753, C756, C758, C768 and C772 are each zeroed next to an attribute
                    // given NORMAL, and C761 to C764 are zeroed as one run before A_C765.
                    dr["C751"] = 0;
                    dr["A_C752"] = (byte)FieldAttribute.NORMAL; //46
                    dr["C753"] = 0;
                    dr["A_C754"] = (byte)FieldAttribute.NORMAL; //47
                    dr["C756"] = 0;
                    dr["A_C757"] = (byte)FieldAttribute.NORMAL; //48
                    dr["C758"] = 0;
                    dr["A_C759"] = (byte)FieldAttribute.NORMAL; //49
                    dr["C761"] = 0;
                    dr["C762"] = 0;
                    dr["C763"] = 0;
                    dr["C764"] = 0;
                    dr["A_C765"] = (byte)FieldAttribute.NORMAL; //50
                    dr["C768"] = 0;
                    dr["A_C769"] = (byte)FieldAttribute.NORMAL; //51
                    dr["C772"] = 0;
                    dr["A_C773"] = (byte)FieldAttribute.NORMAL; //52

                    dr.EndEdit();
                }


                // 社会保険料等控除情報
                dt = D.T.Tables["KOBETU4"];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dr = dt.Rows[i];
                    dr.BeginEdit();

                    dr["A_C863"] = (byte)FieldAttribute.NORMAL; //60
                    dr["A_C864"] = (byte)FieldAttribute.NORMAL; //61

                    dr["A_C866"] = (byte)FieldAttribute.NORMAL; //62
                    dr["A_C867"] = (byte)FieldAttribute.NORMAL; //63

                    dr["A_C979"] = (byte)FieldAttribute.NORMAL; //65

                    // C878, C888, C905, C915 and C925 are zeroed here, but the five amounts C807
                    // to C847 of the same rows are left for SecondKurikoshi.
                    dr["C878"] = 0;
                    dr["C888"] = 0;

                    dr["A_C891"] = (byte)FieldAttribute.NORMAL; //66
                    dr["A_C892"] = (byte)FieldAttribute.NORMAL; //67
                    dr["A_C893"] = (byte)FieldAttribute.NORMAL; //68
                    dr["A_C894"] = (byte)FieldAttribute.NORMAL; //69

                    dr["C905"] = 0;
                    dr["C915"] = 0;
                    dr["C925"] = 0;

                    dr["C931"] = 0;
                    dr["C1465"] = 0;
                    dr["C932"] = 0;

                    dr["C933"] = 0;

                    // KOBETU4 zeroes C1407, C1417, C1427 and C1437 as numbers. KOBETU7 blanks
                    // columns with the same names as text further down, so each name is typed per
                    // table.
                    dr["C1407"] = 0; //生命保険

                    dr["A_C1451"] = (byte)FieldAttribute.NORMAL; //年金種類①
                    dr["A_C1452"] = (byte)FieldAttribute.NORMAL; //年金種類②
                    dr["C1417"] = 0; //新生命保険（一般）
                    dr["C1427"] = 0; //新生命保険（介護）
                    dr["A_C1454"] = (byte)FieldAttribute.NORMAL; //新生命保険（介護）外貨
                    dr["C1437"] = 0; //新生命保険（新個人年金）
                    dr["A_C1455"] = (byte)FieldAttribute.NORMAL; //新生命保険（新個人年金）外貨
                    dr["A_C1456"] = (byte)FieldAttribute.NORMAL; //新生命保険（旧個人年金）

                    // 元号再計算
                    string strH = dr["C851"] == DBNull.Value ? string.Empty : (string)dr["C851"];
                    // Three date groups are recalculated here: C851 to C853, C855 to C857 and
                    // C1441 to C1443. In each, only the era and year are written back and the
                    // month keeps its value.
                    int dtH = dr["C852"] == DBNull.Value ? 0 : (int)dr["C852"];
                    int dtM = dr["C853"] == DBNull.Value ? 0 : (int)dr["C853"];
                    dr["C851"] = ConvertMain.GengoListAri_Gengo(D["X_NENBUN"].I, strH, dtH, dtM, false);
                    dr["C852"] = ConvertMain.GengoListAri_Nen(D["X_NENBUN"].I, strH, dtH, dtM, false);

                    strH = dr["C855"] == DBNull.Value ? string.Empty : (string)dr["C855"];
                    dtH = dr["C856"] == DBNull.Value ? 0 : (int)dr["C856"];
                    dtM = dr["C857"] == DBNull.Value ? 0 : (int)dr["C857"];
                    dr["C855"] = ConvertMain.GengoListAri_Gengo(D["X_NENBUN"].I, strH, dtH, dtM, false);
                    dr["C856"] = ConvertMain.GengoListAri_Nen(D["X_NENBUN"].I, strH, dtH, dtM, false);

                    strH = dr["C1441"] == DBNull.Value ? string.Empty : (string)dr["C1441"];
                    dtH = dr["C1442"] == DBNull.Value ? 0 : (int)dr["C1442"];
                    dtM = dr["C1443"] == DBNull.Value ? 0 : (int)dr["C1443"];
                    dr["C1441"] = ConvertMain.GengoListAri_Gengo(D["X_NENBUN"].I, strH, dtH, dtM, false);
                    dr["C1442"] = ConvertMain.GengoListAri_Nen(D["X_NENBUN"].I, strH, dtH, dtM, false);

                    dr.EndEdit();
                }

                //基礎控除（家屋等の情報）
                dt = D.T.Tables["KOBETU5"];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dr = dt.Rows[i];
                    dr.BeginEdit();

                    // C1029 and C1031 are not written in this pass. KOBETU1.C331 was already
                    // computed from them above, and SecondKurikoshi zeroes them later.
                    dr["A_C1001"] = (byte)FieldAttribute.NORMAL; //77
                    dr["A_C1002"] = (byte)FieldAttribute.NORMAL; //78
                    dr["A_C1003"] = (byte)FieldAttribute.NORMAL; //79
                    dr["A_C1004"] = (byte)FieldAttribute.NORMAL; //80
                    dr["A_C1008"] = (byte)FieldAttribute.NORMAL; //84
                    dr["C1009"] = 0;
                    dr["C1022"] = 0;
                    dr["A_C1023"] = (byte)FieldAttribute.NORMAL; //85
                    dr["A_C1024"] = (byte)FieldAttribute.NORMAL; //86
                    dr["A_C1025"] = (byte)FieldAttribute.NORMAL; //87
                    dr["C1026"] = 0;
                    dr["A_C1027"] = (byte)FieldAttribute.NORMAL; //88
                    dr["A_C1028"] = (byte)FieldAttribute.NORMAL; //89
                    dr["A_C1030"] = (byte)FieldAttribute.NORMAL; //91
                    dr["A_C1044"] = (byte)FieldAttribute.NORMAL; //93

                    dr.EndEdit();
                }


                // 配偶者及び扶養親族等の合計所得金額の明細情報
                dt = D.T.Tables["KOBETU6"];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dr = dt.Rows[i];
                    dr.BeginEdit();

                    // C1105 and C1107 are not written in this pass, so the mark that the deletion
                    // scan read stays on every remaining KOBETU6 row.
                    dr["C1051"] = 0;
                    dr["C1052"] = 0;
                    dr["C1065"] = 0;
                    dr["C1066"] = 0;
                    if ((byte)dr["A_C1067"] == (byte)FieldAttribute.DISABLED) dr["A_C1067"] = (byte)FieldAttribute.NORMAL;
                    if ((byte)dr["A_C1068"] == (byte)FieldAttribute.DISABLED) dr["A_C1068"] = (byte)FieldAttribute.NORMAL;
                    dr["C1069"] = 0;
                    dr["C1070"] = 0;

                    // When C1061 is 0, A_C1076 is set to FIXED. For edition "29", A_C1076 is also
                    // forced to NORMAL when the year in X_NENBUN is 29 or less. For edition "30",
                    // and for "29" above that year, it is released only from DISABLED.
                    if (X_Ban_ == "29")
                    {
                        // C1061 is read with a (byte) cast, so it must be stored as a byte. A 0
                        // gives FIXED before the year test is reached, so the year does not matter
                        // then.
                        if ((byte)dr["C1061"] == 0)
                        {
                            dr["A_C1076"] = (byte)FieldAttribute.FIXED;
                        }
                        else if (D["X_NENBUN"].I <= 29) 
                        {
                            // For example, with C1061 at 1 and X_NENBUN at 29, a GRAY A_C1076
                            // becomes NORMAL. With X_NENBUN at 30, the next test leaves GRAY in
                            // place and changes only DISABLED.
                            dr["A_C1076"] = (byte)FieldAttribute.NORMAL;
                        }
                        else if((byte)dr["A_C1076"] == (byte)FieldAttribute.DISABLED)
                        {
                            dr["A_C1076"] = (byte)FieldAttribute.NORMAL;
                        }
                    }
                    else if (X_Ban_ == "30")
                    {
                        if ((byte)dr["C1061"] == 0)
                        {
                            dr["A_C1076"] = (byte)FieldAttribute.FIXED;
                        }
                        else if ((byte)dr["A_C1076"] == (byte)FieldAttribute.DISABLED)
                        {
                            dr["A_C1076"] = (byte)FieldAttribute.NORMAL;
                        }
                    }

                    // A GRAY field has its value cleared but keeps the GRAY attribute. A DISABLED
                    // field keeps its value and becomes NORMAL.
                    if((byte)dr["A_C1087"] == (byte)FieldAttribute.GRAY) 
                    {
                        dr["C1087"] = 0;
                    }
                    if ((byte)dr["A_C1087"] == (byte)FieldAttribute.DISABLED)
                    {
                        dr["A_C1087"] = (byte)FieldAttribute.NORMAL;
                    }
                    dr["C1088"] = 0;
                    dr["C1089"] = 0;
                    dr["C1090"] = 0;
                    dr["C1091"] = 0;
                    dr["C1092"] = 0;
                    dr["C1093"] = 0;
                    dr["C1094"] = 0;
                    if ((byte)dr["A_C1096"] == (byte)FieldAttribute.DISABLED)
                    {
                        dr["A_C1096"] = (byte)FieldAttribute.NORMAL;
                    }
                    // C1103, C1104 and C1106 are blanked, while C1105 and C1107 are not written.
                    dr["C1103"] = "";
                    dr["C1104"] = "";
                    dr["C1106"] = "";
                    dr["C1141"] = 0;
                    dr["C1154"] = 0;
                    dr["C1155"] = 0;
                    dr["C1156"] = 0;
                    dr["C1157"] = 0;
                    // The DISABLED test runs before the GRAY test. A field that was DISABLED
                    // becomes NORMAL and keeps C1178, and only a field that is already GRAY has
                    // C1178 zeroed.
                    if ((byte)dr["A_C1178"] == (byte)FieldAttribute.DISABLED)
                    {
                        dr["A_C1178"] = (byte)FieldAttribute.NORMAL;
                    }
                    if ((byte)dr["A_C1178"] == (byte)FieldAttribute.GRAY)
                    {
                        dr["C1178"] = 0;
                    }

                    // 元号再計算
                    int dtH1H = dr["C1180"] == DBNull.Value ? 0 : (int)dr["C1180"];
                    // A null C1180, C1181, C1187 or C1188 becomes 0, and non-null values must be
                    // ints. The month columns C1181 and C1188 are read but never written back.
                    int dtH1M = dr["C1181"] == DBNull.Value ? 0 : (int)dr["C1181"];
                    int dtH2H = dr["C1187"] == DBNull.Value ? 0 : (int)dr["C1187"];
                    int dtH2M = dr["C1188"] == DBNull.Value ? 0 : (int)dr["C1188"];
                    // Edition "29", and edition "30" version "1.0", are read with GengoNashi. That
                    // call takes no stored era, and its result is written into C1305 and C1306.
                    // Later "30" data passes the stored era in C1305 and C1306 to GengoListAri.
                    if (X_Ban_ == "29" || (X_Ban_ == "30" && X_Version_ == "1.0"))
                    {
                        dr["C1305"] = ConvertMain.GengoNashi_Gengo(D["X_NENBUN"].I, dtH1H, dtH1M, false);
                        dr["C1180"] = ConvertMain.GengoNashi_Nen(D["X_NENBUN"].I, dtH1H, dtH1M, false);
                        dr["C1306"] = ConvertMain.GengoNashi_Gengo(D["X_NENBUN"].I, dtH2H, dtH2M, false);
                        dr["C1187"] = ConvertMain.GengoNashi_Nen(D["X_NENBUN"].I, dtH2H, dtH2M, false);
                    }
                    else if (X_Ban_ == "30")
                    {
                        // C1305 and C1306 are read here only in this branch. In the other branch
                        // they are overwritten without being read.
                        string strH1 = dr["C1305"] == DBNull.Value ? string.Empty : (string)dr["C1305"];
                        string strH2 = dr["C1306"] == DBNull.Value ? string.Empty : (string)dr["C1306"];
                        dr["C1305"] = ConvertMain.GengoListAri_Gengo(D["X_NENBUN"].I, strH1, dtH1H, dtH1M, false);
                        dr["C1180"] = ConvertMain.GengoListAri_Nen(D["X_NENBUN"].I, strH1, dtH1H, dtH1M, false);
                        dr["C1306"] = ConvertMain.GengoListAri_Gengo(D["X_NENBUN"].I, strH2, dtH2H, dtH2M, false);
                        dr["C1187"] = ConvertMain.GengoListAri_Nen(D["X_NENBUN"].I, strH2, dtH2H, dtH2M, false);
                    }

                    // C1185 and C1192 are zeroed for every edition. When X_Ban_ is neither "29"
                    // nor "30", neither era branch ran, so C1180, C1187, C1305 and C1306 keep
                    // their loaded values.
                    dr["C1185"] = 0;
                    dr["C1192"] = 0;

                    if ((byte)dr["A_C1118"] == (byte)FieldAttribute.DISABLED)
                    {
                        dr["A_C1118"] = (byte)FieldAttribute.NORMAL;
                    }
                    if ((byte)dr["A_C1118"] == (byte)FieldAttribute.GRAY)
                    {
                        dr["C1118"] = 0;
                    }
                    if ((byte)dr["A_C1119"] == (byte)FieldAttribute.DISABLED)
                    {
                        dr["A_C1119"] = (byte)FieldAttribute.NORMAL;
                    }
                    // A_C1119 to A_C1122 and A_C1125 change only from DISABLED. Unlike A_C1118, a
                    // GRAY one here keeps its value.
                    if ((byte)dr["A_C1120"] == (byte)FieldAttribute.DISABLED)
                    {
                        dr["A_C1120"] = (byte)FieldAttribute.NORMAL;
                    }
                    if ((byte)dr["A_C1121"] == (byte)FieldAttribute.DISABLED)
                    {
                        dr["A_C1121"] = (byte)FieldAttribute.NORMAL;
                    }
                    if ((byte)dr["A_C1122"] == (byte)FieldAttribute.DISABLED)
                    {
                        dr["A_C1122"] = (byte)FieldAttribute.NORMAL;
                    }
                    if ((byte)dr["A_C1125"] == (byte)FieldAttribute.DISABLED)
                    {
                        dr["A_C1125"] = (byte)FieldAttribute.NORMAL;
                    }
                    if ((byte)dr["A_C1129"] == (byte)FieldAttribute.DISABLED)
                    {
                        dr["A_C1129"] = (byte)FieldAttribute.NORMAL;
                    }
                    if ((byte)dr["A_C1129"] == (byte)FieldAttribute.GRAY)
                    {
                        // GRAY text columns C1129, C1130 and C1309 are set to empty text, while
                        // the numeric GRAY columns such as C1118 and C1131 to C1136 are set to 0.
                        dr["C1129"] = "";
                    }
                    if ((byte)dr["A_C1130"] == (byte)FieldAttribute.DISABLED)
                    {
                        dr["A_C1130"] = (byte)FieldAttribute.NORMAL;
                    }
                    if ((byte)dr["A_C1130"] == (byte)FieldAttribute.GRAY)
                    {
                        dr["C1130"] = "";
                    }
                    // A_C1309 is handled only for edition "30". Other editions leave it unchanged.
                    if (X_Ban_ == "30")
                    {
                        if ((byte)dr["A_C1309"] == (byte)FieldAttribute.DISABLED)
                        {
                            dr["A_C1309"] = (byte)FieldAttribute.NORMAL;
                        }
                        if ((byte)dr["A_C1309"] == (byte)FieldAttribute.GRAY)
                        {
                            dr["C1309"] = "";
                        }
                    }
                    if ((byte)dr["A_C1131"] == (byte)FieldAttribute.DISABLED)
                    {
                        dr["A_C1131"] = (byte)FieldAttribute.NORMAL;
                    }
                    if ((byte)dr["A_C1131"] == (byte)FieldAttribute.GRAY)
                    {
                        dr["C1131"] = 0;
                    }
                    if ((byte)dr["A_C1132"] == (byte)FieldAttribute.DISABLED)
                    {
                        dr["A_C1132"] = (byte)FieldAttribute.NORMAL;
                    }
                    if ((byte)dr["A_C1132"] == (byte)FieldAttribute.GRAY)
                    {
                        dr["C1132"] = 0;
                    }
                    if ((byte)dr["A_C1133"] == (byte)FieldAttribute.DISABLED)
                    {
                        dr["A_C1133"] = (byte)FieldAttribute.NORMAL;
                    }
                    if ((byte)dr["A_C1133"] == (byte)FieldAttribute.GRAY)
                    {
                        dr["C1133"] = 0;
                    }
                    if ((byte)dr["A_C1134"] == (byte)FieldAttribute.DISABLED)
                    {
                        dr["A_C1134"] = (byte)FieldAttribute.NORMAL;
                    }
                    if ((byte)dr["A_C1134"] == (byte)FieldAttribute.GRAY)
                    {
                        dr["C1134"] = 0;
                    }
                    if ((byte)dr["A_C1135"] == (byte)FieldAttribute.DISABLED)
                    {
                        dr["A_C1135"] = (byte)FieldAttribute.NORMAL;
                    }
                    if ((byte)dr["A_C1135"] == (byte)FieldAttribute.GRAY)
                    {
                        dr["C1135"] = 0;
                    }
                    if ((byte)dr["A_C1136"] == (byte)FieldAttribute.DISABLED)
                    {
                        dr["A_C1136"] = (byte)FieldAttribute.NORMAL;
                    }
                    if ((byte)dr["A_C1136"] == (byte)FieldAttribute.GRAY)
                    {
                        dr["C1136"] = 0;
                    }
                    dr.EndEdit();
                }


                // 給与所得以外の所得の内訳情報
                dt = D.T.Tables["KOBETU7"];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dr = dt.Rows[i];
                    dr.BeginEdit();

                    // Almost every KOBETU7 column is reset, text ones with empty text and numeric
                    // ones with 0. Each assigned value must fit the column's type, so a column's
                    // kind cannot change here without the table's column type changing too.
                    dr["C1203"] = "";
                    dr["C1204"] = "";
                    dr["C1205"] = 0;
                    dr["C1206"] = 0;
                    dr["C1207"] = 0;
                    dr["C1208"] = 0;
                    dr["C1209"] = 0;
                    dr["C1210"] = 0;
                    dr["C1211"] = "";
                    dr["C1213"] = "";
                    dr["C1215"] = "";
                    dr["C1216"] = 0;
                    dr["C1217"] = 0;
                    dr["C1218"] = 0;
                    dr["C1219"] = 0;
                    dr["C1220"] = 0;
                    dr["C1221"] = 0;
                    dr["C1222"] = 0;
                    dr["C1223"] = 0;
                    dr["C1224"] = 0;
                    dr["C1225"] = 0;
                    dr["C1226"] = 0;
                    dr["C1227"] = 0;
                    dr["C1228"] = 0;
                    dr["C1229"] = 0;
                    dr["C1230"] = 0;
                    dr["C1231"] = 0;
                    dr["C1232"] = 0;
                    dr["C1233"] = 0;
                    dr["C1234"] = 0;
                    dr["C1235"] = "";
                    dr["C1236"] = "";
                    dr["C1237"] = "";
                    dr["C1238"] = "";
                    dr["C1239"] = "";
                    dr["C1240"] = "";
                    dr["C1241"] = "";
                    dr["C1242"] = "";
                    dr["C1243"] = "";
                    dr["C1244"] = "";
                    dr["C1245"] = "";
                    dr["C1246"] = "";
                    dr["C1247"] = "";
                    dr["C1456"] = "";
                    dr["C1249"] = 0;
                    dr["C1250"] = 0;
                    dr["C1251"] = 0;
                    dr["C1252"] = "";
                    dr["C1253"] = 0;
                    dr["C1254"] = 0;
                    dr["C1255"] = 0;
                    dr["C1257"] = 0;
                    dr["C1258"] = "";
                    dr["C1259"] = "";
                    dr["C1260"] = "";
                    dr["C1261"] = "";
                    dr["C1264"] = "";
                    dr["C1268"] = "";
                    dr["C1269"] = "";
                    dr["C1458"] = "";
                    dr["C1270"] = 0;
                    dr["C1271"] = 0;
                    dr["C1272"] = 0;
                    dr["C1273"] = 0;
                    dr["C1274"] = 0;
                    dr["C1275"] = 0;
                    dr["C1276"] = "";
                    dr["C1277"] = "";
                    dr["C1278"] = "";
                    dr["C1279"] = "";
                    dr["C1282"] = 0;
                    dr["C1294"] = string.Empty;
                    dr["C1295"] = string.Empty;
                    dr["C1296"] = string.Empty;
                    dr["C1297"] = string.Empty;
                    dr["C1298"] = 0;
                    dr["C1299"] = 0;
                    dr["C1300"] = 0;
                    dr["C1301"] = 0;
                    dr["C1302"] = string.Empty;
                    dr["C1303"] = string.Empty;
                    dr["C1304"] = string.Empty;
                    // C1305 and C1306 are zeroed as numbers here, while KOBETU6 keeps era text
                    // under the same names. The two tables are written separately, and neither
                    // pass reads the other's columns.
                    dr["C1305"] = 0;
                    dr["C1306"] = 0;
                    dr["C1307"] = 0;
                    dr["C1308"] = 0;
                    dr["C1311"] = string.Empty;
                    dr["C1312"] = string.Empty;
                    dr["C1325"] = string.Empty;
                    dr["C1326"] = string.Empty;
                    dr["C1327"] = 0;
                    dr["C1328"] = 0;
                    dr["C1329"] = 0;
                    dr["C1454"] = "";
                    dr["C1330"] = 0;
                    dr["C1331"] = 0;
                    dr["C1332"] = 0;
                    dr["C1333"] = string.Empty;
                    dr["C1334"] = string.Empty;
                    dr["C1335"] = 0;
                    dr["C1336"] = 0;
                    dr["C1455"] = "";
                    dr["C1337"] = 0;
                    dr["C1338"] = 0;
                    dr["C1339"] = 0;
                    dr["C1340"] = string.Empty;
                    dr["C1341"] = string.Empty;
                    dr["C1342"] = 0;
                    // From C1343 to C1378, each run of four blanked columns is followed by one of
                    // C1419 to C1427 in order, nine groups in all. From C1379 to C1402 the groups
                    // change to two columns, one of C1428 to C1439 and one of C1442 to C1453,
                    // twelve groups in all.
                    dr["C1343"] = string.Empty;
                    dr["C1344"] = string.Empty;
                    dr["C1345"] = string.Empty;
                    dr["C1346"] = string.Empty;
                    dr["C1419"] = string.Empty; // 区分7-3
                    dr["C1347"] = string.Empty;
                    dr["C1348"] = string.Empty;
                    dr["C1349"] = string.Empty;
                    dr["C1350"] = string.Empty;
                    dr["C1420"] = string.Empty; // 区分7-3
                    dr["C1351"] = string.Empty;
                    dr["C1352"] = string.Empty;
                    dr["C1353"] = string.Empty;
                    dr["C1354"] = string.Empty;
                    dr["C1421"] = string.Empty; // 区分7-3
                    dr["C1355"] = string.Empty;
                    dr["C1356"] = string.Empty;
                    dr["C1357"] = string.Empty;
                    dr["C1358"] = string.Empty;
                    dr["C1422"] = string.Empty; // 区分7-3
                    dr["C1359"] = string.Empty;
                    dr["C1360"] = string.Empty;
                    dr["C1361"] = string.Empty;
                    dr["C1362"] = string.Empty;
                    dr["C1423"] = string.Empty; // 区分7-3
                    dr["C1363"] = string.Empty;
                    dr["C1364"] = string.Empty;
                    dr["C1365"] = string.Empty;
                    dr["C1366"] = string.Empty;
                    dr["C1424"] = string.Empty; // 区分7-3
                    dr["C1367"] = string.Empty;
                    dr["C1368"] = string.Empty;
                    dr["C1369"] = string.Empty;
                    dr["C1370"] = string.Empty;
                    dr["C1425"] = string.Empty; // 区分7-3
                    dr["C1371"] = string.Empty;
                    dr["C1372"] = string.Empty;
                    dr["C1373"] = string.Empty;
                    dr["C1374"] = string.Empty;
                    dr["C1426"] = string.Empty; // 区分7-3
                    dr["C1375"] = string.Empty;
                    dr["C1376"] = string.Empty;
                    dr["C1377"] = string.Empty;
                    dr["C1378"] = string.Empty;
                    dr["C1427"] = string.Empty; // 区分7-3
                    dr["C1379"] = string.Empty;
                    dr["C1380"] = string.Empty;
                    dr["C1428"] = string.Empty; // 区分7-3
                    dr["C1442"] = string.Empty;
                    dr["C1381"] = string.Empty;
                    dr["C1382"] = string.Empty;
                    dr["C1429"] = string.Empty; // 区分7-3
                    dr["C1443"] = string.Empty;
                    dr["C1383"] = string.Empty;
                    dr["C1384"] = string.Empty;
                    dr["C1430"] = string.Empty; // 区分7-3
                    dr["C1444"] = string.Empty;
                    dr["C1385"] = string.Empty;
                    dr["C1386"] = string.Empty;
                    dr["C1431"] = string.Empty; // 区分7-3
                    dr["C1445"] = string.Empty;
                    dr["C1387"] = string.Empty;
                    dr["C1388"] = string.Empty;
                    dr["C1432"] = string.Empty; // 区分7-3
                    dr["C1446"] = string.Empty;
                    dr["C1389"] = string.Empty;
                    dr["C1390"] = string.Empty;
                    dr["C1433"] = string.Empty; // 区分7-3
                    dr["C1447"] = string.Empty;
                    dr["C1391"] = string.Empty;
                    dr["C1392"] = string.Empty;
                    dr["C1434"] = string.Empty; // 区分7-3
                    dr["C1448"] = string.Empty;
                    dr["C1393"] = string.Empty;
                    dr["C1394"] = string.Empty;
                    dr["C1435"] = string.Empty; // 区分7-3
                    dr["C1449"] = string.Empty;
                    dr["C1395"] = string.Empty;
                    dr["C1396"] = string.Empty;
                    dr["C1436"] = string.Empty; // 区分7-3
                    dr["C1450"] = string.Empty;
                    dr["C1397"] = string.Empty;
                    dr["C1398"] = string.Empty;
                    dr["C1437"] = string.Empty; // 区分7-3
                    dr["C1451"] = string.Empty;
                    dr["C1399"] = string.Empty;
                    dr["C1400"] = string.Empty;
                    dr["C1438"] = string.Empty; // 区分7-3
                    dr["C1452"] = string.Empty;
                    dr["C1401"] = string.Empty;
                    dr["C1402"] = string.Empty;
                    dr["C1439"] = string.Empty; // 区分7-3
                    dr["C1453"] = string.Empty;
                    dr["C1405"] = string.Empty;
                    dr["C1406"] = string.Empty;
                    dr["C1407"] = string.Empty; //順列番号:103
                    dr["C1408"] = string.Empty;
                    dr["C1409"] = string.Empty;
                    dr["C1410"] = string.Empty;
                    dr["C1411"] = string.Empty;
                    dr["C1412"] = string.Empty;
                    dr["C1413"] = string.Empty;
                    // C1414 is the only column from C1405 to C1418 set to 0. All the others in
                    // that range are blanked as text.
                    dr["C1414"] = 0;
                    dr["C1415"] = string.Empty;
                    dr["C1416"] = string.Empty;
                    dr["C1417"] = string.Empty; //順列番号:113
                    dr["C1418"] = string.Empty; 
                    dr["C1440"] = string.Empty;
                    dr["C1441"] = string.Empty;
                    
                    dr.EndEdit();
                }


                // 給与所得以外の所得（退職所得）の内訳情報
                dt = D.T.Tables["KOBETU8"];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dr = dt.Rows[i];
                    dr.BeginEdit();
                    // Attributes are given NORMAL and amounts are zeroed, with no text column
                    // written. C1858 to C1860 are not written.
                    dr["A_C1831"] = (byte)FieldAttribute.NORMAL; //1_(2)_1
                    dr["A_C1832"] = (byte)FieldAttribute.NORMAL; //1_(2)_2
                    dr["C1833"] = 0; //1_(3)
                    dr["C1834"] = 0; //1_(4)
                    dr["A_C1835"] = (byte)FieldAttribute.NORMAL; //2_(2)
                    dr["C1836"] = 0; //2_(3)
                    dr["A_C1837"] = (byte)FieldAttribute.NORMAL; //2_(4)_1
                    dr["A_C1838"] = (byte)FieldAttribute.NORMAL; //2_(4)_2
                    dr["C1839"] = 0; //2_(6)
                    dr["C1840"] = 0; //2_(7)
                    dr["A_C1841"] = (byte)FieldAttribute.NORMAL; //2_(8)
                    dr["C1842"] = 0; //2_(9)
                    dr["C1843"] = 0; //2_(10)
                    dr["A_C1844"] = (byte)FieldAttribute.NORMAL; //3_(2)
                    dr["C1845"] = 0; //3_(3)
                    dr["C1846"] = 0; //3_(4)
                    dr["A_C1847"] = (byte)FieldAttribute.NORMAL; //3_(5)
                    dr["C1848"] = 0; //3_(6)
                    dr["C1849"] = 0; //3_(7)
                    dr["C1850"] = 0; //3_(8)
                    dr["A_C1851"] = (byte)FieldAttribute.NORMAL; //3_(10)_1
                    dr["A_C1852"] = (byte)FieldAttribute.NORMAL; //3_(10)_2
                    dr["C1853"] = 0; //3_(12)
                    dr["C1854"] = 0; //3_(13)
                    dr["C1855"] = 0; //3_(14)
                    dr["A_C1856"] = (byte)FieldAttribute.NORMAL; //3_(15)
                    dr["A_C1857"] = (byte)FieldAttribute.NORMAL; //4_(3)_1
                    dr["C1861"] = 0; //4_(5)
                    dr["A_C1862"] = (byte)FieldAttribute.NORMAL; //4_(6)
                    dr["C1863"] = 0; //4_(7)
                    dr["C1864"] = 0; //4_(8)
                    dr["A_C1865"] = (byte)FieldAttribute.NORMAL; //4_(9)
                    dr["C1866"] = 0; //4_(10)
                    dr["A_C1867"] = (byte)FieldAttribute.NORMAL; //5_(2)
                    dr["A_C1868"] = (byte)FieldAttribute.NORMAL; //5_(3)
                    dr["C1869"] = 0; //5_(5)
                    dr["C1870"] = 0; //5_(6)
                    dr["A_C1871"] = (byte)FieldAttribute.NORMAL; //5_(7)
                    dr["C1872"] = 0; //5_(8)
                    dr["C1873"] = 0; //5_(9)
                    dr["A_C1874"] = (byte)FieldAttribute.NORMAL; //5_(10)
                    dr["C1875"] = 0; //5_(11)
                    dr["C1876"] = 0; //5_(12)
                    dr["A_C1877"] = (byte)FieldAttribute.NORMAL; //5_(13)
                    dr["C1878"] = 0; //5_(14)
                    dr["C1879"] = 0; //5_(15)
                    dr["C1880"] = 0; //5_(16)
                    dr["A_C1881"] = (byte)FieldAttribute.NORMAL; //5_(18)_1
                    dr["A_C1882"] = (byte)FieldAttribute.NORMAL; //5_(18)_2
                    dr["C1883"] = 0; //5_(20)
                    dr["C1884"] = 0; //5_(21)
                    dr["C1885"] = 0; //5_(22)
                    dr["A_C1886"] = (byte)FieldAttribute.NORMAL; //5_(23)
                    dr["A_C1887"] = (byte)FieldAttribute.NORMAL; //5_(24)
                    dr.EndEdit();
                }


                // 所得税の源泉徴収事績情報
                dt = D.T.Tables["KSITYO1"];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dr = dt.Rows[i];
                    dr.BeginEdit();
                    // C22 to C24 and C45 are zeroed and C69 is blanked. The counts that
                    // CalculateSOKATU writes, such as C30 to C40 and C46 to C59, are not zeroed
                    // here; only some of their A_ attributes are given NORMAL.
                    dr["C22"] = 0;
                    dr["C23"] = 0;
                    dr["C24"] = 0;
                    dr["C69"] = string.Empty;

                    dr["A_C71"] = (byte)FieldAttribute.NORMAL; //90
                    dr["A_C28"] = (byte)FieldAttribute.NORMAL; //44
                    dr["A_C29"] = (byte)FieldAttribute.NORMAL; //45
                    dr["A_C30"] = (byte)FieldAttribute.NORMAL; //46
                    dr["A_C33"] = (byte)FieldAttribute.NORMAL; //49
                    dr["A_C34"] = (byte)FieldAttribute.NORMAL; //50
                    dr["A_C35"] = (byte)FieldAttribute.NORMAL; //51
                    dr["A_C36"] = (byte)FieldAttribute.NORMAL; //52
                    dr["A_C37"] = (byte)FieldAttribute.NORMAL; //53
                    dr["A_C38"] = (byte)FieldAttribute.NORMAL; //54
                    dr["A_C39"] = (byte)FieldAttribute.NORMAL; //55
                    dr["A_C40"] = (byte)FieldAttribute.NORMAL; //56
                    dr["A_C41"] = (byte)FieldAttribute.NORMAL; //57
                    dr["A_C42"] = (byte)FieldAttribute.NORMAL; //58
                    dr["A_C43"] = (byte)FieldAttribute.NORMAL; //59
                    dr["A_C44"] = (byte)FieldAttribute.NORMAL; //60
                    dr["C45"] = 0;
                    dr["A_C57"] = (byte)FieldAttribute.NORMAL; //62
                    dr["A_C47"] = (byte)FieldAttribute.NORMAL; //64
                    dr["A_C58"] = (byte)FieldAttribute.NORMAL; //63
                    dr["A_C48"] = (byte)FieldAttribute.NORMAL; //65
                    dr["A_C59"] = (byte)FieldAttribute.NORMAL; //64
                    dr["A_C49"] = (byte)FieldAttribute.NORMAL; //66
                    dr["A_C50"] = (byte)FieldAttribute.NORMAL; //67
                    dr.EndEdit();
                }

                // 給与所得者の所得（賞与）の支払金額事績
                dt = D.T.Tables["KJUKYU1"];
                for (int i = 0; i < dt.Rows.Count;i++ )
                {
                    dr = dt.Rows[i];
                    dr.BeginEdit();
                    // KJUKYU1 here and KFUDOU1 below each have three text columns blanked and
                    // nothing else written.
                    dr["C23"] = "";
                    dr["C24"] = "";
                    dr["C25"] = "";
                    dr.EndEdit();
                }

                // 所得税徴収取扱票
                dt = D.T.Tables["KFUDOU1"];
                for (int i = 0; i < dt.Rows.Count;i++ )
                {
                    dr = dt.Rows[i];
                    dr.BeginEdit();
                    dr["C19"] = "";
                    dr["C20"] = "";
                    dr["C21"] = "";
                    dr.EndEdit();
                }

                // TAISYK1 is emptied and then rebuilt with one initial row and its default values.
                // The defaults must be set after the row exists.
                D.T.Tables["TAISYK1"].Rows.Clear();

                //書き出し
                D.CreateInitDBRows("TAISYK1", 1);
                Table_TAISYK_0.DefaultValueSetProc(D);


                // The list is reused for the GOTRAN1 rows to delete.
                corpUserFieldList = new List<int>();
                // 総合書類
                dt = D.T.Tables["GOTRAN1"];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // C311 must hold a string and C301 an int, or these casts throw. A row whose
                    // C311 holds any other non-empty text is neither renamed nor collected.
                    dr = dt.Rows[i];
                    // An entry marked "当年未払" is carried forward as "前年未払". An entry already marked
                    // "前年未払" with a nonzero C301 is removed, and so is an entry with an empty
                    // C311. An entry marked "前年未払" with C301 equal to 0 is kept.
                    if ((string)dr["C311"] == "当年未払")
                    {
                        // A row renamed here is not tested again in this loop, so it is kept
                        // whatever its C301 holds. For example, "当年未払" with C301 at 5 becomes
                        // "前年未払" and stays.
                        dr["C311"] = "前年未払";
                    }
                    else if (((int)dr["C301"] != 0 && (string)dr["C311"] == "前年未払") || (string)dr["C311"] == string.Empty)
                    {
                        // Deletion is again deferred until after the loop, so that Rows indexing
                        // stays valid.
                        corpUserFieldList.Add((int)dr["VIEWIDX"]); //削除対象
                    }
                }

                // 削除対象あり
                if (corpUserFieldList.Count > 0)
                {
                    // 総合書類を削除
                    for (int i = 0; i < corpUserFieldList.Count; i++)
                    {
                        // Rows are removed one VIEWIDX at a time. The 20-row check after the
                        // renumbering runs only when at least one row was removed; if
                        // dt.Rows.Count is 25 afterwards, CreateInitDBRows is called with 26.
                        string filter = "VIEWIDX = " + corpUserFieldList[i].ToString();
                        HoteiUtility.DeleteRows(dt, dt.Select(filter));
                    }
                    // 対象者の通番採番しなおし
                    DataRow[] drs = dt.Select("", "VIEWIDX");
                    // The rows that remain are renumbered from 1 in their old VIEWIDX order.
                    for (int i = 0; i < drs.Length; i++)
                    {
                        drs[i].BeginEdit();
                        drs[i]["VIEWIDX"] = i + 1;
                        drs[i].EndEdit();
                    }
                    // 総合書類の初期行数が対象となるユーザー設定フィールドが備わる行数付近の場合は
                    // 初期行数を備わる行数分（現在の行数＋１）に変更する
                    // （初期行数が対象となるユーザー設定フィールドが備わる行数付近でなくても
                    // 使用済みの総合書類数が20行以上と多ければ、書類追加（行数の自動追加）でユーザー設定フィールドを
                    // 備わせることは可能であるが、初期行数近辺の総合書類数が使用される可能性の方が高いと思われるため、
                    // 現状充足が見込まれる使用数20行を目安に実装する）
                    if (dt.Rows.Count >= 20)
                        D.CreateInitDBRows("GOTRAN1", dt.Rows.Count + 1);
                }

                // 支払調書（総括表）
                dt = D.T.Tables["HOUSYU1"];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dr = dt.Rows[i];
                    dr.BeginEdit();
                    // C101 and six groups of four, C114 to C117 through C164 to C167, are zeroed.
                    // C202 to C205 are blanked, and six groups starting at C210, C220 and on to
                    // C260 each blank three text columns and zero the next four.
                    dr["C101"] = 0;
                    dr["C114"] = 0;
                    dr["C115"] = 0;
                    dr["C116"] = 0;
                    dr["C117"] = 0;
                    dr["C124"] = 0;
                    dr["C125"] = 0;
                    dr["C126"] = 0;
                    dr["C127"] = 0;
                    dr["C134"] = 0;
                    dr["C135"] = 0;
                    dr["C136"] = 0;
                    dr["C137"] = 0;
                    dr["C144"] = 0;
                    dr["C145"] = 0;
                    dr["C146"] = 0;
                    dr["C147"] = 0;
                    dr["C154"] = 0;
                    dr["C155"] = 0;
                    dr["C156"] = 0;
                    dr["C157"] = 0;
                    dr["C164"] = 0;
                    dr["C165"] = 0;
                    dr["C166"] = 0;
                    dr["C167"] = 0;
                    dr["C202"] = "";
                    dr["C203"] = "";
                    dr["C204"] = "";
                    dr["C205"] = "";
                    dr["C210"] = "";
                    dr["C211"] = "";
                    dr["C212"] = "";
                    dr["C213"] = 0;
                    dr["C214"] = 0;
                    dr["C215"] = 0;
                    dr["C216"] = 0;
                    dr["C220"] = "";
                    dr["C221"] = "";
                    dr["C222"] = "";
                    dr["C223"] = 0;
                    dr["C224"] = 0;
                    dr["C225"] = 0;
                    dr["C226"] = 0;
                    dr["C230"] = "";
                    dr["C231"] = "";
                    dr["C232"] = "";
                    dr["C233"] = 0;
                    dr["C234"] = 0;
                    dr["C235"] = 0;
                    dr["C236"] = 0;
                    dr["C240"] = "";
                    dr["C241"] = "";
                    dr["C242"] = "";
                    dr["C243"] = 0;
                    dr["C244"] = 0;
                    dr["C245"] = 0;
                    dr["C246"] = 0;
                    dr["C250"] = "";
                    dr["C251"] = "";
                    dr["C252"] = "";
                    dr["C253"] = 0;
                    dr["C254"] = 0;
                    dr["C255"] = 0;
                    dr["C256"] = 0;
                    dr["C260"] = "";
                    dr["C261"] = "";
                    dr["C262"] = "";
                    dr["C263"] = 0;
                    dr["C264"] = 0;
                    dr["C265"] = 0;
                    dr["C266"] = 0;
                    dr["C271"] = string.Empty;
                    dr["C272"] = "";
                    dr["C273"] = "";
                    dr["C274"] = "";
                    dr["C275"] = "";
                    dr["C276"] = "";
                    dr.EndEdit();
                }

                // 支払調書（総括表２）
                dt = D.T.Tables["SIYORY1"];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dr = dt.Rows[i];
                    dr.BeginEdit();
                    //人数
                    dr["C17"] = 0;
                    // The counts C17 and C25 to C65 in steps of 10 are zeroed.
                    dr["C25"] = 0;
                    dr["C35"] = 0;
                    dr["C45"] = 0;
                    dr["C55"] = 0;
                    dr["C65"] = 0;
                    //退職所得の額
                    dr["C70"] = string.Empty;
                    dr["C81"] = string.Empty;
                    dr["C2"] = 0;
                    dr["C82"] = string.Empty;
                    //事業区分
                    dr["C95"] = string.Empty;
                    //データ変換の可否
                    dr["C84"] = 0;
                    dr["C85"] = 0;
                    dr["C86"] = 0;
                    dr["C87"] = 0;
                    //支払者①
                    dr["C3"] = 0;
                    // Five blocks start at C112, C131, C141, C151 and C161. The first clears C112
                    // to C115 and C121 to C125, and each later block clears its first five
                    // columns, the fifth zeroed and the rest blanked.
                    dr["C4"] = 0;
                    dr["C112"] = string.Empty; //名称
                    dr["C113"] = string.Empty;  //フリガナ
                    dr["C114"] = string.Empty;  //電話番号
                    dr["C115"] = string.Empty;  //郵便番号
                    dr["C121"] = string.Empty;  //住所
                    dr["C122"] = string.Empty;  //方書
                    dr["C123"] = string.Empty;  //人数
                    dr["C124"] = string.Empty; //生年月日
                    dr["C125"] = 0;             //年齢
                    dr["C131"] = string.Empty;  //名称
                    dr["C132"] = string.Empty;  //フリガナ
                    dr["C133"] = string.Empty;  //電話番号
                    dr["C134"] = string.Empty; //生年月日
                    dr["C135"] = 0;             //年齢
                    dr["C141"] = string.Empty;  //名称
                    dr["C142"] = string.Empty;  //フリガナ
                    dr["C143"] = string.Empty;  //電話番号
                    dr["C144"] = string.Empty; //生年月日
                    dr["C145"] = 0;             //年齢
                    dr["C151"] = string.Empty;  //名称
                    dr["C152"] = string.Empty;  //フリガナ
                    dr["C153"] = string.Empty;  //電話番号
                    dr["C154"] = string.Empty; //生年月日
                    dr["C155"] = 0;             //年齢
                    dr["C161"] = string.Empty;  //名称
                    dr["C162"] = string.Empty;  //フリガナ
                    dr["C163"] = string.Empty;  //電話番号
                    dr["C164"] = string.Empty; //生年月日
                    dr["C165"] = 0;             //年齢
                    dr["C170"] = "";

                    //作成者
                    dr["C181"] = string.Empty;
                    dr["C182"] = string.Empty;
                    dr["C195"] = string.Empty;
                    //区分2
                    dr["C184"] = 0;
                    dr["C185"] = 0;
                    dr["C186"] = 0;
                    dr["C187"] = 0;
                    dr["C188"] = string.Empty;
                    dr["C189"] = string.Empty;
                    dr["C190"] = string.Empty;
                    dr["C191"] = string.Empty;
                    dr["C192"] = string.Empty;
                    dr["C193"] = string.Empty;
                    dr.EndEdit();
                }
                // YZRIUK1 is emptied and, unlike TAISYK1, is not rebuilt here.
                D.T.Tables["YZRIUK1"].Rows.Clear();
                // 源泉徴収票
                dt = D.T.Tables["ASSENN1"];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dr = dt.Rows[i];
                    dr.BeginEdit();
                    // C16 is stored as the int value of TriStateType.DEL.
                    dr["C16"] = (int)TriStateType.DEL;
                    // C23 to C26 and C33 to C36 are zeroed in two groups of four, each next to two
                    // blanked text columns, C21 and C27, and C31 and C37.
                    dr["C17"] = 0;
                    dr["C21"] = string.Empty;
                    dr["C27"] = string.Empty;
                    dr["C23"] = 0;
                    dr["C24"] = 0;
                    dr["C25"] = 0;
                    dr["C26"] = 0;
                    dr["C31"] = string.Empty;
                    dr["C37"] = string.Empty;
                    dr["C33"] = 0;
                    dr["C34"] = 0;
                    dr["C35"] = 0;
                    dr["C36"] = 0;
                    dr["C41"] = string.Empty;
                    dr["C42"] = string.Empty;
                    dr["C43"] = string.Empty;
                    dr["C44"] = 0;
                    dr["C45"] = 0;
                    dr["C51"] = string.Empty;
                    dr["C52"] = string.Empty;
                    dr["C53"] = string.Empty;
                    dr["C54"] = 0;
                    dr["C55"] = 0;
                    // 源泉徴収合計票（摘要２）平成 30 年項目の改正により削除
                    dr["C60"] = string.Empty;
                    // 源泉徴収合計票（摘要１）
                    dr["C2"] = 0;
                    // The C112 block clears ten columns, including four counts C123 to C126. The
                    // C131 block clears six, and the C141 and C151 blocks five each, each ending
                    // with two zeroed counts.
                    dr["C112"] = string.Empty; //名称
                    dr["C113"] = string.Empty;  //フリガナ
                    dr["C114"] = string.Empty;  //電話番号
                    dr["C115"] = string.Empty;  //郵便番号
                    dr["C121"] = string.Empty;  //住所
                    dr["C127"] = string.Empty;  //方書
                    dr["C123"] = 0;             //人数
                    dr["C124"] = 0;             //人数
                    dr["C125"] = 0;             //人数
                    dr["C126"] = 0;             //人数
                    dr["C131"] = string.Empty;  //名称
                    dr["C137"] = string.Empty;  //フリガナ
                    dr["C133"] = 0;             //人数
                    dr["C134"] = 0;             //人数
                    dr["C135"] = 0;             //人数
                    dr["C136"] = 0;             //人数
                    dr["C141"] = string.Empty;  //名称
                    dr["C142"] = string.Empty;  //フリガナ
                    dr["C143"] = string.Empty;  //電話番号
                    dr["C144"] = 0;             //人数
                    dr["C145"] = 0;             //人数
                    dr["C151"] = string.Empty;  //名称
                    dr["C152"] = string.Empty;  //フリガナ
                    dr["C153"] = string.Empty;  //電話番号
                    dr["C154"] = 0;             //人数
                    dr["C155"] = 0;             //人数
                    dr["C160"] = "";
                    dr["C161"] = string.Empty;  //名称
                    dr["C162"] = string.Empty;  //フリガナ
                    dr["C163"] = string.Empty;  //電話番号
                    dr["C164"] = "";
                    dr.EndEdit();
                }

                // HIKYJU1
                dt = D.T.Tables["HIKYJU1"];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dr = dt.Rows[i];
                    dr.BeginEdit();
                    // Amounts are zeroed in threes, C24 to C26 through C54 to C56. From C112 on,
                    // the blocks at C121, C131, C141 and C151 each blank three text columns and
                    // zero the next three.
                    dr["C18"] = 0;
                    dr["C24"] = 0;
                    dr["C25"] = 0;
                    dr["C26"] = 0;
                    dr["C34"] = 0;
                    dr["C35"] = 0;
                    dr["C36"] = 0;
                    dr["C44"] = 0;
                    dr["C45"] = 0;
                    dr["C46"] = 0;
                    dr["C54"] = 0;
                    dr["C55"] = 0;
                    dr["C56"] = 0;
                    dr["C71"] = 0;
                    dr["C72"] = 0;
                    dr["C74"] = "";
                    dr["C75"] = 0;
                    dr["C76"] = 0;
                    dr["C77"] = 0;
                    dr["C79"] = "";
                    dr["C80"] = 0;
                    dr["C81"] = 0;
                    dr["C82"] = 0;
                    dr["C112"] = "";
                    dr["C113"] = "";
                    dr["C114"] = "";
                    dr["C115"] = "";
                    dr["C121"] = "";
                    dr["C122"] = "";
                    dr["C123"] = "";
                    dr["C124"] = 0;
                    dr["C125"] = 0;
                    dr["C126"] = 0;
                    dr["C131"] = "";
                    dr["C132"] = "";
                    dr["C133"] = "";
                    dr["C134"] = 0;
                    dr["C135"] = 0;
                    dr["C136"] = 0;
                    dr["C141"] = "";
                    dr["C142"] = "";
                    dr["C143"] = "";
                    dr["C144"] = 0;
                    dr["C145"] = 0;
                    dr["C146"] = 0;
                    dr["C151"] = "";
                    dr["C152"] = "";
                    dr["C153"] = "";
                    dr["C154"] = 0;
                    dr["C155"] = 0;
                    dr["C156"] = 0;
                    dr["C161"] = "";
                    dr["C162"] = "";
                    dr["C171"] = 0;
                    dr["C172"] = 0;
                    dr["C174"] = "";
                    dr["C175"] = 0;
                    dr["C176"] = 0;
                    dr["C177"] = 0;
                    dr["C179"] = "";
                    dr["C180"] = 0;
                    dr["C181"] = 0;
                    dr["C182"] = 0;
                    dr["C183"] = "";
                    dr["C184"] = "";
                    dr["C185"] = "";
                    dr["C186"] = "";
                    dr["C187"] = "";
                    dr["C188"] = "";
                    dr["C189"] = "";
                    dr.EndEdit();
                }

                // GHOTEI
                D["GHOTEI_T_1_1_1"].SS = "0";
                // The set index is written straight before the block number. Set 1 of block 1 is
                // therefore GHOTEI_T_11_1_1, and the unindexed set is GHOTEI_T_1_1_1, the only one
                // of the four given "0" instead of deleted.
                D.DeleteValue("GHOTEI_T_11_1_1");
                D.DeleteValue("GHOTEI_T_21_1_1");
                D.DeleteValue("GHOTEI_T_31_1_1");
                // k = 0 gives an empty index, and 1 to 3 give "1" to "3". For example, n = 2
                // produces GHOTEI_T_1_1_2 and GHOTEI_T_11_1_2 to GHOTEI_T_31_1_2.
                for (int k = 0; k <= 3; k++)
                {
                    string idx = k == 0 ? string.Empty : k.ToString();
                    for (int n = 2; n <= 7; n++)
                    {
                        // Items 2 to 7, 18 and 20 of row 1 are deleted in every set. Items 9 to 14
                        // follow below only for sets 1 to 3, so the unindexed set keeps items 8 to
                        // 17 and 19.
                        D.DeleteValue(string.Format("GHOTEI_T_{0}1_1_{1}", idx, n));
                    }
                    D.DeleteValue(string.Format("GHOTEI_T_{0}1_1_18", idx));
                    D.DeleteValue(string.Format("GHOTEI_T_{0}1_1_20", idx));
                }
                // Items 9 to 14 of block 1 are deleted only for the indexed sets 1 to 3.
                for (int k = 1; k <= 3; k++)
                {
                    for (int n = 9; n <= 14; n++)
                    {
                        D.DeleteValue(string.Format("GHOTEI_T_{0}1_1_{1}", k, n));
                    }
                }
                for (int k = 0; k <= 3; k++)
                {
                    string idx = k == 0 ? string.Empty : k.ToString();
                    for (int n = 1; n <= 9; n++)
                    {
                        // k = 2 gives GHOTEI_T_22_1_1 to GHOTEI_T_22_1_9. Items 10 and 11 of row 1
                        // and item 1 of row 2 are then deleted in all four sets.
                        D[string.Format("GHOTEI_T_{0}2_1_{1}", idx, n)].A = FieldAttribute.NORMAL;
                    }
                }
                for (int k = 0; k <= 3; k++)
                {
                    string idx = k == 0 ? string.Empty : k.ToString();
                    D.DeleteValue(string.Format("GHOTEI_T_{0}2_1_10", idx));
                    D.DeleteValue(string.Format("GHOTEI_T_{0}2_1_11", idx));
                    D.DeleteValue(string.Format("GHOTEI_T_{0}2_2_1", idx));
                }
                for (int k = 0; k <= 3; k++)
                {
                    string idx = k == 0 ? string.Empty : k.ToString();
                    for (int n = 1; n <= 6; n++)
                    {
                        // Block 3 follows the same shape with six items: k = 3 gives
                        // GHOTEI_T_33_1_1 to GHOTEI_T_33_1_6, and item 1 of row 2 is deleted
                        // afterwards.
                        D[string.Format("GHOTEI_T_{0}3_1_{1}", idx, n)].A = FieldAttribute.NORMAL;
                    }
                }
                for (int k = 0; k <= 3; k++)
                {
                    string idx = k == 0 ? string.Empty : k.ToString();
                    D.DeleteValue(string.Format("GHOTEI_T_{0}3_2_1", idx));
                }
                for (int k = 0; k <= 3; k++)
                {
                    string idx = k == 0 ? string.Empty : k.ToString();
                    for (int col = 1; col <= 10; col++)
                    {
                        // Column 9 has two rows, while every other column has four. For example,
                        // GHOTEI_T_4_2_9 is the last entry in column 9.
                        int rowMax = col == 9 ? 2 : 4;
                        for (int row = 1; row <= rowMax; row++)
                        {
                            // Nine columns have four rows and column 9 has two, so each set gets
                            // 38 keys and the four sets get 152.
                            D[string.Format("GHOTEI_T_{0}4_{1}_{2}", idx, row, col)].A = FieldAttribute.NORMAL;
                        }
                    }
                }
                for (int k = 0; k <= 3; k++)
                {
                    string idx = k == 0 ? string.Empty : k.ToString();
                    for (int n = 1; n <= 5; n++)
                    {
                        // Rows 5 and 6 of block 4 are deleted, not released: items 1 to 5 of row 5
                        // and item 1 of row 6 in each set.
                        D.DeleteValue(string.Format("GHOTEI_T_{0}4_5_{1}", idx, n));
                    }
                    D.DeleteValue(string.Format("GHOTEI_T_{0}4_6_1", idx));
                }
                for (int k = 0; k <= 3; k++)
                {
                    string idx = k == 0 ? string.Empty : k.ToString();
                    for (int n = 1; n <= 4; n++)
                    {
                        // Blocks 5 and 6 share one shape: items 1 to 4 of row 1 are given NORMAL
                        // and item 1 of row 2 is deleted, in all four sets.
                        D[string.Format("GHOTEI_T_{0}5_1_{1}", idx, n)].A = FieldAttribute.NORMAL;
                    }
                }
                for (int k = 0; k <= 3; k++)
                {
                    string idx = k == 0 ? string.Empty : k.ToString();
                    D.DeleteValue(string.Format("GHOTEI_T_{0}5_2_1", idx));
                }
                for (int k = 0; k <= 3; k++)
                {
                    string idx = k == 0 ? string.Empty : k.ToString();
                    for (int n = 1; n <= 4; n++)
                    {
                        D[string.Format("GHOTEI_T_{0}6_1_{1}", idx, n)].A = FieldAttribute.NORMAL;
                    }
                }
                for (int k = 0; k <= 3; k++)
                {
                    string idx = k == 0 ? string.Empty : k.ToString();
                    D.DeleteValue(string.Format("GHOTEI_T_{0}6_2_1", idx));
                }
                for (int k = 0; k <= 3; k++)
                {
                    string idx = k == 0 ? string.Empty : k.ToString();
                    for (int n = 1; n <= 4; n++)
                    {
                        D[string.Format("GHOTEI_T_{0}7_1_{1}", idx, n)].A = FieldAttribute.NORMAL;
                    }
                    D[string.Format("GHOTEI_T_{0}7_2_2", idx)].A = FieldAttribute.NORMAL;
                }
                // 7_2_2 is set to NORMAL for all four sets above. Its value is then deleted only
                // for sets 1 to 3.
                D.DeleteValue("GHOTEI_T_17_2_2");
                D.DeleteValue("GHOTEI_T_27_2_2");
                D.DeleteValue("GHOTEI_T_37_2_2");
                for (int k = 0; k <= 3; k++)
                {
                    string idx = k == 0 ? string.Empty : k.ToString();
                    // 7_2_1 is deleted in all four sets, while the unindexed GHOTEI_T_7_2_2 keeps
                    // its value.
                    D.DeleteValue(string.Format("GHOTEI_T_{0}7_2_1", idx));
                }

                // GHKYJU
                D["GHKYJU_T_1_1_1"].SS = "0";
                // As with GHOTEI, only GHKYJU_T_1_1_1 is given "0" and its indexed copies are
                // deleted.
                D.DeleteValue("GHKYJU_T_11_1_1");
                D.DeleteValue("GHKYJU_T_21_1_1");
                D.DeleteValue("GHKYJU_T_31_1_1");
                for (int k = 0; k <= 3; k++)
                {
                    string idx = k == 0 ? string.Empty : k.ToString();
                    for (int n = 2; n <= 7; n++)
                    {
                        D.DeleteValue(string.Format("GHKYJU_T_{0}1_1_{1}", idx, n));
                    }
                    // 1_1_12 and 1_1_14 are deleted in every set. 3_1_1 is deleted only in the
                    // indexed sets.
                    D.DeleteValue(string.Format("GHKYJU_T_{0}1_1_12", idx));
                    D.DeleteValue(string.Format("GHKYJU_T_{0}1_1_14", idx));
                    if (k != 0)
                    {
                        D.DeleteValue(string.Format("GHKYJU_T_{0}3_1_1", idx));
                    }
                }
                // Item 9 of row 1 is deleted only in sets 1 to 3. The unindexed GHKYJU_T_1_1_9
                // keeps its value.
                D.DeleteValue("GHKYJU_T_11_1_9");
                D.DeleteValue("GHKYJU_T_21_1_9");
                D.DeleteValue("GHKYJU_T_31_1_9");
                // Each entry is appended after the set index. For example, "2_4_1" with set 2
                // gives GHKYJU_T_22_4_1.
                string[] kyjuFields = new string[] {
                    "2_1_1", "2_1_2", "2_2_1", "2_2_2", "2_3_1", "2_3_2", "2_4_1", "2_5_1",
                    "2_1_3", "2_1_4", "2_2_3", "2_2_4", "2_3_3", "2_3_4", "2_4_2", "2_5_2",
                    "2_1_5", "2_1_6", "2_2_5", "2_2_6", "2_3_5", "2_3_6", "2_4_3", "2_5_3",
                    "2_1_7", "2_1_8", "2_2_7", "2_2_8", "2_3_7", "2_3_8", "2_4_4", "2_5_4",
                    "2_11_1", "2_6_1", "2_6_2", "2_7_1", "2_7_2", "2_8_1", "2_8_2", "2_9_1", "2_10_1" };
                for (int k = 0; k <= 3; k++)
                {
                    string idx = k == 0 ? string.Empty : k.ToString();
                    foreach (string field in kyjuFields)
                    {
                        // kyjuFields has 41 entries, so each set gets 41 keys and the four sets
                        // get 164. k = 0 gives names such as GHKYJU_T_2_1_1.
                        D[string.Format("GHKYJU_T_{0}{1}", idx, field)].A = FieldAttribute.NORMAL;
                    }
                }

                // HAITOU1
                dt = D.T.Tables["HAITOU1"];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dr = dt.Rows[i];
                    dr.BeginEdit();
                    // Only C19, C26 and the block from C112 get new values. A_C27, A_C28, A_C31 to
                    // A_C41 and A_C51 to A_C53 are given NORMAL whatever they held, and A_C29 and
                    // A_C30 are not written.
                    dr["C19"] = 0;
                    dr["C26"] = 0;
                    dr["A_C27"] = (byte)FieldAttribute.NORMAL;
                    dr["A_C28"] = (byte)FieldAttribute.NORMAL;
                    dr["A_C51"] = (byte)FieldAttribute.NORMAL;
                    dr["A_C31"] = (byte)FieldAttribute.NORMAL;
                    dr["A_C32"] = (byte)FieldAttribute.NORMAL;
                    dr["A_C33"] = (byte)FieldAttribute.NORMAL;
                    dr["A_C52"] = (byte)FieldAttribute.NORMAL;
                    dr["A_C34"] = (byte)FieldAttribute.NORMAL;
                    dr["A_C35"] = (byte)FieldAttribute.NORMAL;
                    dr["A_C36"] = (byte)FieldAttribute.NORMAL;
                    dr["A_C53"] = (byte)FieldAttribute.NORMAL;
                    dr["A_C37"] = (byte)FieldAttribute.NORMAL;
                    dr["A_C38"] = (byte)FieldAttribute.NORMAL;
                    dr["A_C39"] = (byte)FieldAttribute.NORMAL;
                    dr["A_C40"] = (byte)FieldAttribute.NORMAL;
                    dr["A_C41"] = (byte)FieldAttribute.NORMAL;
                    dr["C112"] = "";
                    dr["C113"] = "";
                    dr["C114"] = "";
                    dr["C115"] = "";
                    dr["C121"] = "";
                    dr["C122"] = "";
                    // C123 and C125 to C128 are zeroed as numbers while C124 is blanked as text,
                    // so this block mixes text and number columns.
                    dr["C123"] = 0;
                    dr["C124"] = "";
                    dr["C125"] = 0;
                    dr["C126"] = 0;
                    dr["C127"] = 0;
                    dr["C128"] = 0;
                    dr["C154"] = "";
                    dr["C131"] = 0;
                    dr["C132"] = 0;
                    dr["C133"] = 0;
                    dr["C155"] = "";
                    dr["C134"] = 0;
                    dr["C135"] = 0;
                    dr["C136"] = 0;
                    dr["C156"] = "";
                    dr["C137"] = 0;
                    dr["C138"] = 0;
                    dr["C139"] = 0;
                    dr["C140"] = 0;
                    dr["C141"] = 0;
                    dr["C142"] = "";
                    dr["C147"] = "";
                    dr["C148"] = "";
                    dr["C149"] = "";
                    dr["C150"] = "";
                    dr["C151"] = "";
                    dr["C152"] = "";
                    dr["C153"] = "";
                    dr.EndEdit();
                }

                // GHAITO
                for (int k = 0; k <= 3; k++)
                {
                    string idx = k == 0 ? string.Empty : k.ToString();
                    for (int n = 1; n <= 16; n++)
                    {
                        // For k = 1 this deletes GHAITO_T_11_1_1 to GHAITO_T_11_1_16. Items 17, 19
                        // and 20 are never deleted, and item 18 is deleted only in sets 1 to 3
                        // after the loop.
                        D.DeleteValue(string.Format("GHAITO_T_{0}1_1_{1}", idx, n));
                    }
                    // n steps by 2, so only items 21, 23, 25, 27 and 29 are deleted.
                    for (int n = 21; n <= 29; n += 2)
                    {
                        D.DeleteValue(string.Format("GHAITO_T_{0}1_1_{1}", idx, n));
                    }
                    if (k != 0)
                    {
                        D.DeleteValue(string.Format("GHAITO_T_{0}3_2_1", idx));
                    }
                }
                D.DeleteValue("GHAITO_T_11_1_18");
                D.DeleteValue("GHAITO_T_21_1_18");
                D.DeleteValue("GHAITO_T_31_1_18");
                // Entry r gives the column count of row r in block 2. Row 1 has 5 columns, so
                // GHAITO_T_2_1_1 to GHAITO_T_2_1_5 are released.
                int[] haitoColCounts = new int[] { 5, 2, 5, 3, 5, 2, 5, 3 };
                for (int k = 0; k <= 3; k++)
                {
                    string idx = k == 0 ? string.Empty : k.ToString();
                    for (int row = 1; row <= haitoColCounts.Length; row++)
                    {
                        for (int col = 1; col <= haitoColCounts[row - 1]; col++)
                        {
                            // The eight rows hold 5 + 2 + 5 + 3 + 5 + 2 + 5 + 3 = 30 keys per set,
                            // 120 keys over the four sets.
                            D[string.Format("GHAITO_T_{0}2_{1}_{2}", idx, row, col)].A = FieldAttribute.NORMAL;
                        }
                    }
                }
                // Items 1 and 2 of block 3 row 1 are deleted only in sets 1 to 3. GHAITO_T_3_1_1
                // and GHAITO_T_3_1_2 keep their values.
                D.DeleteValue("GHAITO_T_13_1_1");
                D.DeleteValue("GHAITO_T_23_1_1");
                D.DeleteValue("GHAITO_T_33_1_1");
                D.DeleteValue("GHAITO_T_13_1_2");
                D.DeleteValue("GHAITO_T_23_1_2");
                D.DeleteValue("GHAITO_T_33_1_2");

                // NIPPAN1
                dt = D.T.Tables["NIPPAN1"];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dr = dt.Rows[i];
                    dr.BeginEdit();
                    dr["A_C11"] = (byte)FieldAttribute.NORMAL;
                    dr["A_C12"] = (byte)FieldAttribute.NORMAL;
                    dr["A_C13"] = (byte)FieldAttribute.NORMAL;
                    dr["A_C14"] = (byte)FieldAttribute.NORMAL;
                    dr["A_C15"] = (byte)FieldAttribute.NORMAL;
                    dr["A_C16"] = (byte)FieldAttribute.NORMAL;
                    dr["A_C21"] = (byte)FieldAttribute.NORMAL;
                    dr["A_C22"] = (byte)FieldAttribute.NORMAL;
                    dr["A_C23"] = (byte)FieldAttribute.NORMAL;
                    dr["A_C24"] = (byte)FieldAttribute.NORMAL;
                    dr["A_C25"] = (byte)FieldAttribute.NORMAL;
                    dr["A_C26"] = (byte)FieldAttribute.NORMAL;
                    dr["C34"] = 0;
                    dr["A_C35"] = (byte)FieldAttribute.NORMAL;
                    dr["A_C36"] = (byte)FieldAttribute.NORMAL;
                    dr["A_C41"] = (byte)FieldAttribute.NORMAL;
                    dr["A_C42"] = (byte)FieldAttribute.NORMAL;
                    dr["A_C43"] = (byte)FieldAttribute.NORMAL;
                    dr["A_C44"] = (byte)FieldAttribute.NORMAL;
                    dr["A_C45"] = (byte)FieldAttribute.NORMAL;
                    dr["A_C46"] = (byte)FieldAttribute.NORMAL;
                    for (int j = 51; j <= 56; j++)
                    {
                        // DISABLED is resolved first in its own loop, and GRAY values are cleared
                        // in the next loop. A GRAY field keeps its GRAY attribute.
                        if ((byte)dr[string.Format("A_C{0}", j)] == (byte)FieldAttribute.DISABLED)
                        {
                            dr[string.Format("A_C{0}", j)] = (byte)FieldAttribute.NORMAL;
                        }
                    }
                    for (int j = 51; j <= 56; j++)
                    {
                        if ((byte)dr[string.Format("A_C{0}", j)] == (byte)FieldAttribute.GRAY)
                        {
                            dr[string.Format("C{0}", j)] = 0;
                        }
                    }
                    // A_C61 to A_C66 are given NORMAL whatever they held, unlike A_C51 to A_C56
                    // just above.
                    dr["A_C61"] = (byte)FieldAttribute.NORMAL;
                    dr["A_C62"] = (byte)FieldAttribute.NORMAL;
                    dr["A_C63"] = (byte)FieldAttribute.NORMAL;
                    dr["A_C64"] = (byte)FieldAttribute.NORMAL;
                    dr["A_C65"] = (byte)FieldAttribute.NORMAL;
                    dr["A_C66"] = (byte)FieldAttribute.NORMAL;
                    dr["C67"] = 0;
                    dr["C68"] = 0;
                    dr["C69"] = 0;
                    dr["A_C70"] = (byte)FieldAttribute.NORMAL;
                    dr["A_C71"] = (byte)FieldAttribute.NORMAL;
                    dr["C73"] = 0;
                    dr["C78"] = "";
                    dr["C80"] = 0;
                    dr["C81"] = 0;
                    // Only the row with VIEWIDX 1 carries the excess-tax memo. Every other row has
                    // it cleared.
                    if ((int)dr["VIEWIDX"] == 1)
                    {
                        // This is the same case as the KKIHON_T_1_1_6 choice at the top. After
                        // 1_1_18 was overwritten it can be tested only on 1_1_18 and 1_1_16. In
                        // that case the amount is read from NNOTOK1 row 2, C90. Otherwise it is
                        // read from NIPPAN1 row 12, C86.
                        if (D["KKIHON_T_1_1_18"].I == 0 && D["KKIHON_T_1_1_16"].I == 12)
                        {
                            // NNOTOK1.C90 is zeroed only in the loop below. The memo therefore
                            // still sees the prior year's amount here.
                            dr["C88"] = MemoHantei("C90", "2", D.T.Tables["NNOTOK1"]);
                        }
                        else
                        {
                            // Arguments go field name first, then VIEWIDX as text, then the table,
                            // so this looks up NIPPAN1 with the filter "VIEWIDX = 12". NIPPAN1.C86
                            // is not written anywhere in this method, so the loaded amount is read
                            // whichever row is being processed.
                            dr["C88"] = MemoHantei("C86", "12", D.T.Tables["NIPPAN1"]);
                        }
                    }
                    else
                    {
                        dr["C88"] = string.Empty;
                    }
                    dr.EndEdit();
                }

                // NNOTOK1
                dt = D.T.Tables["NNOTOK1"];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dr = dt.Rows[i];
                    dr.BeginEdit();
                    // NNOTOK1 releases A_C11 to A_C18, A_C21 to A_C28 and A_C41 to A_C48, each run
                    // two columns longer than in NIPPAN1.
                    dr["A_C11"] = (byte)FieldAttribute.NORMAL;
                    dr["A_C12"] = (byte)FieldAttribute.NORMAL;
                    dr["A_C13"] = (byte)FieldAttribute.NORMAL;
                    dr["A_C14"] = (byte)FieldAttribute.NORMAL;
                    dr["A_C15"] = (byte)FieldAttribute.NORMAL;
                    dr["A_C16"] = (byte)FieldAttribute.NORMAL;
                    dr["A_C17"] = (byte)FieldAttribute.NORMAL;
                    dr["A_C18"] = (byte)FieldAttribute.NORMAL;
                    dr["A_C21"] = (byte)FieldAttribute.NORMAL;
                    dr["A_C22"] = (byte)FieldAttribute.NORMAL;
                    dr["A_C23"] = (byte)FieldAttribute.NORMAL;
                    dr["A_C24"] = (byte)FieldAttribute.NORMAL;
                    dr["A_C25"] = (byte)FieldAttribute.NORMAL;
                    dr["A_C26"] = (byte)FieldAttribute.NORMAL;
                    dr["A_C27"] = (byte)FieldAttribute.NORMAL;
                    dr["A_C28"] = (byte)FieldAttribute.NORMAL;
                    dr["C36"] = 0;
                    dr["A_C37"] = (byte)FieldAttribute.NORMAL;
                    dr["A_C38"] = (byte)FieldAttribute.NORMAL;
                    dr["A_C41"] = (byte)FieldAttribute.NORMAL;
                    dr["A_C42"] = (byte)FieldAttribute.NORMAL;
                    dr["A_C43"] = (byte)FieldAttribute.NORMAL;
                    dr["A_C44"] = (byte)FieldAttribute.NORMAL;
                    dr["A_C45"] = (byte)FieldAttribute.NORMAL;
                    dr["A_C46"] = (byte)FieldAttribute.NORMAL;
                    dr["A_C47"] = (byte)FieldAttribute.NORMAL;
                    dr["A_C48"] = (byte)FieldAttribute.NORMAL;
                    // The same two passes as in NIPPAN1, here over A_C51 to A_C58: DISABLED
                    // becomes NORMAL first, then any GRAY column has its value zeroed.
                    for (int j = 51; j <= 58; j++)
                    {
                        if ((byte)dr[string.Format("A_C{0}", j)] == (byte)FieldAttribute.DISABLED)
                        {
                            dr[string.Format("A_C{0}", j)] = (byte)FieldAttribute.NORMAL;
                        }
                    }
                    for (int j = 51; j <= 58; j++)
                    {
                        if ((byte)dr[string.Format("A_C{0}", j)] == (byte)FieldAttribute.GRAY)
                        {
                            dr[string.Format("C{0}", j)] = 0;
                        }
                    }
                    dr["A_C61"] = (byte)FieldAttribute.NORMAL;
                    dr["A_C62"] = (byte)FieldAttribute.NORMAL;
                    dr["A_C63"] = (byte)FieldAttribute.NORMAL;
                    dr["A_C64"] = (byte)FieldAttribute.NORMAL;
                    dr["A_C65"] = (byte)FieldAttribute.NORMAL;
                    dr["A_C66"] = (byte)FieldAttribute.NORMAL;
                    dr["A_C67"] = (byte)FieldAttribute.NORMAL;
                    dr["A_C68"] = (byte)FieldAttribute.NORMAL;
                    dr["C69"] = 0;
                    dr["C70"] = 0;
                    dr["C71"] = 0;
                    dr["A_C72"] = (byte)FieldAttribute.NORMAL;
                    dr["A_C73"] = (byte)FieldAttribute.NORMAL;
                    dr["C75"] = 0;
                    dr["C82"] = "";
                    dr["C84"] = 0;
                    dr["C85"] = 0;
                    // C86 is zeroed here only in NNOTOK1. The NIPPAN1 memo reads C86 from NIPPAN1,
                    // so this line does not change it.
                    dr["C86"] = 0;
                    dr["C87"] = 0;
                    dr["C88"] = 0;
                    dr["C89"] = string.Empty;
                    // C90 is zeroed for every NNOTOK1 row. The memo for row 1 reads the prior
                    // amount only while the VIEWIDX 2 row has not yet been reached in this loop.
                    dr["C90"] = 0;
                    dr["C91"] = 0;
                    if ((int)dr["VIEWIDX"] == 1)
                    {
                        if (D["KKIHON_T_1_1_18"].I == 0 && D["KKIHON_T_1_1_16"].I == 12)
                        {
                            // Same condition and arguments as the NIPPAN1.C88 memo, but this call
                            // runs inside the NNOTOK1 loop, after every NNOTOK1 row already
                            // visited has had C90 zeroed.
                            dr["C92"] = MemoHantei("C90", "2", D.T.Tables["NNOTOK1"]);
                        }
                        else
                        {
                            dr["C92"] = MemoHantei("C86", "12", D.T.Tables["NIPPAN1"]);
                        }
                    }
                    else
                    {
                        dr["C92"] = string.Empty;
                    }
                    dr.EndEdit();
                }

                // NHOSYU1
                dt = D.T.Tables["NHOSYU1"];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dr = dt.Rows[i];
                    dr.BeginEdit();
                    // j runs from 1 to 12, and each j names four columns. For example, j = 1 gives
                    // C11 to C14, and j = 12 gives C121 to C124.
                    for (int j = 1; j <= 12; j++)
                    {
                        dr[string.Format("C{0}1", j)] = "";
                        dr[string.Format("C{0}2", j)] = 0;
                        dr[string.Format("C{0}3", j)] = 0;
                        dr[string.Format("C{0}4", j)] = 0;
                    }
                    // C152, C164, C166 and C167 are reset outside the loop, whose last names are
                    // C121 to C124.
                    dr["C152"] = 0;
                    dr["C164"] = "";
                    dr["C166"] = 0;
                    dr["C167"] = 0;
                    dr.EndEdit();
                }

                // データファイル管理情報
                D.DeleteValue("KZDAIR_T_1_1_101");
                // In row 1, items 2 to 4 and 101 are deleted and items 5 to 11 and 16 to 18 are
                // given NORMAL. Items 12 to 15 are not touched.
                D.DeleteValue("KZDAIR_T_1_1_2");
                D.DeleteValue("KZDAIR_T_1_1_3");
                D.DeleteValue("KZDAIR_T_1_1_4");
                // 法人版（区分1-1-5~区分1-1-11）
                D["KZDAIR_T_1_1_5"].A = FieldAttribute.NORMAL;
                D["KZDAIR_T_1_1_6"].A = FieldAttribute.NORMAL;
                D["KZDAIR_T_1_1_7"].A = FieldAttribute.NORMAL;
                D["KZDAIR_T_1_1_8"].A = FieldAttribute.NORMAL;
                D["KZDAIR_T_1_1_9"].A = FieldAttribute.NORMAL;
                D["KZDAIR_T_1_1_10"].A = FieldAttribute.NORMAL;
                D["KZDAIR_T_1_1_11"].A = FieldAttribute.NORMAL;
                // 支払調書総括表（区分1-1-16〜区分1-1-18）
                D["KZDAIR_T_1_1_16"].A = FieldAttribute.NORMAL;
                D["KZDAIR_T_1_1_17"].A = FieldAttribute.NORMAL;
                D["KZDAIR_T_1_1_18"].A = FieldAttribute.NORMAL;
                // In row 2, items 3 to 5 and 102 are deleted and items 6 to 10 are given NORMAL.
                // Items 1 and 2 are not touched.
                D.DeleteValue("KZDAIR_T_2_1_102");
                D.DeleteValue("KZDAIR_T_2_1_3");
                D.DeleteValue("KZDAIR_T_2_1_4");
                D.DeleteValue("KZDAIR_T_2_1_5");
                // 源泉徴収簿総括表（区分2-1-6~区分2-1-10）
                D["KZDAIR_T_2_1_6"].A = FieldAttribute.NORMAL;
                D["KZDAIR_T_2_1_7"].A = FieldAttribute.NORMAL;
                D["KZDAIR_T_2_1_8"].A = FieldAttribute.NORMAL;
                D["KZDAIR_T_2_1_9"].A = FieldAttribute.NORMAL;
                D["KZDAIR_T_2_1_10"].A = FieldAttribute.NORMAL;
                // Block 5 rows 2 to 4 share one list, items 102, 3, 4, 5, 106, 7, 8 and 9. Row 1
                // loses only 102 and 3, and rows 5 to 8 lose only item 3.
                D.DeleteValue("KZDAIR_T_5_1_102");
                D.DeleteValue("KZDAIR_T_5_1_3");
                D.DeleteValue("KZDAIR_T_5_2_102");
                D.DeleteValue("KZDAIR_T_5_2_3");
                D.DeleteValue("KZDAIR_T_5_2_4");
                D.DeleteValue("KZDAIR_T_5_2_5");
                D.DeleteValue("KZDAIR_T_5_2_106");
                D.DeleteValue("KZDAIR_T_5_2_7");
                D.DeleteValue("KZDAIR_T_5_2_8");
                D.DeleteValue("KZDAIR_T_5_2_9");
                D.DeleteValue("KZDAIR_T_5_3_102");
                D.DeleteValue("KZDAIR_T_5_3_3");
                D.DeleteValue("KZDAIR_T_5_3_4");
                D.DeleteValue("KZDAIR_T_5_3_5");
                D.DeleteValue("KZDAIR_T_5_3_106");
                D.DeleteValue("KZDAIR_T_5_3_7");
                D.DeleteValue("KZDAIR_T_5_3_8");
                D.DeleteValue("KZDAIR_T_5_3_9");
                D.DeleteValue("KZDAIR_T_5_4_102");
                D.DeleteValue("KZDAIR_T_5_4_3");
                D.DeleteValue("KZDAIR_T_5_4_4");
                D.DeleteValue("KZDAIR_T_5_4_5");
                D.DeleteValue("KZDAIR_T_5_4_106");
                D.DeleteValue("KZDAIR_T_5_4_7");
                D.DeleteValue("KZDAIR_T_5_4_8");
                D.DeleteValue("KZDAIR_T_5_4_9");
                D.DeleteValue("KZDAIR_T_5_5_3");
                D.DeleteValue("KZDAIR_T_5_6_3");
                D.DeleteValue("KZDAIR_T_5_7_3");
                D.DeleteValue("KZDAIR_T_5_8_3");
                D.DeleteValue("DKIHON_T_1_1_2");
                D.DeleteValue("DKIHON_T_1_1_4");

                // 関係クリア
                D.T.Relations.Clear();
            }
            catch
            {
                throw;
            }
        }
        


        /// <summary>
        /// 第二段階
        /// </summary>
        /// <param name="D"></param>
        public static void SecondKurikoshi(DataManager D) 
        {
            // Execute calls this right after FirstKurikoshi. Calling it alone would advance
            // X_NENBUN and clear C1029 and C1031 without the era recalculation or the C331 carry
            // that the first stage does.
            try 
            {
                // X_NENBUN is incremented only after the era recalculations in the first stage.
                // Those used the old year, so the two stages must not be reordered. For example, 6
                // becomes 7.
                D["X_NENBUN"].SS = Convert.ToString(D["X_NENBUN"].I + 1);

                DataTable dt;
                DataRow dr;

                // 社会保険料等控除情報
                dt = D.T.Tables["KOBETU4"];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dr = dt.Rows[i];
                    dr.BeginEdit();
                    // The five KOBETU4 amounts C807 to C847 step by 10 and are read by no
                    // first-stage step, so clearing them here changes no earlier result.
                    dr["C807"] = 0;
                    dr["C817"] = 0;
                    dr["C827"] = 0;
                    dr["C837"] = 0;
                    dr["C847"] = 0;
                    dr.EndEdit();
                }

                //基礎控除（家屋等の情報）
                dt = D.T.Tables["KOBETU5"];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dr = dt.Rows[i];
                    dr.BeginEdit();
                    // These amounts can be cleared only now, because the first stage has already
                    // copied their difference into KOBETU1.C331.
                    dr["C1029"] = 0;
                    dr["C1031"] = 0;
                    dr.EndEdit();
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// 所得控除証明書等の規則性による帳票出力
        /// </summary>
        /// <param name="dt_"></param>
        /// <param name="ViewIDX_"></param>
        /// <param name="HanteiField_"></param>
        /// <returns></returns>
        public static string MemoHantei(string HanteiField_, string ViewIDX_, DataTable dt_) 
        {
            // If there is no matching row or the amount is 0, an empty memo is returned.
            string MemoS = string.Empty;
            // Arguments are field name, then VIEWIDX as text, then the table. If several rows
            // share the VIEWIDX, only the first returned by Select is used. A negative amount also
            // passes the nonzero test, so -5000 gives "-5,000".
            try 
            {
                // ViewIDX_ must be a numeric string, because it is appended to the filter without
                // quoting.
                DataRow[] dr = dt_.Select("VIEWIDX = " + ViewIDX_);
                // The field must hold a decimal, otherwise the cast throws.
                if (dr.Length != 0 && (decimal)dr[0][HanteiField_] != 0)
                {
                    // The amount is written with thousands separators. For example, 1234567
                    // becomes "1,234,567", and the text ends with the unit 円.
                    MemoS = string.Format("前年の年末調整に基づき繰越した超過税額　{0}円", Convert.ToDecimal(dr[0][HanteiField_]).ToString("#,###,###,##0"));
                }
            }
            catch
            {
                // The error is rethrown unchanged, so the caller sees the original exception.
                throw;
            }
            return MemoS;
        }

    }
}
