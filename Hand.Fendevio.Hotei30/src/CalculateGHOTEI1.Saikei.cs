/*
 * Counts, as decimals, how many rows of the KFUDOU1 table meet conditions on the rows that share
 * their key (C1) in the SIYORY1, YZRIUK1 and ASSENN1 tables of a DataManager's dataset. Each
 * counting method walks KFUDOU1 once and adds at most one per row. For each row it copies the
 * matching rows through DataView.ToTable and tests the status column C17 and sums of amount
 * columns with RowFilter or Select expressions. The source tables are only read, because all
 * filtering and edits happen on these copies. GetNencyoKubun is a separate lookup of C401 in
 * KOBETU2 by display order (VIEWIDX).
 */
using System.Linq;
using System.Runtime.ConstrainedExecution;
using System.Windows.Forms;
using System.Data;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTree;

using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hotei30
{
    public partial class CalculateGHOTEI1 : ICalculate
    {
        // (35) 再掲（1）
        #region GHOTEI_T_35_1_1
        private decimal GHOTEI_T_35_1_1(DataManager D)
        {
            // Counter of KFUDOU1 rows that qualify; each row adds 1 at most, because every
            // increment is followed by continue or the end of the loop body.
            decimal w = 0;

            foreach (DataRow ks in D.T.Tables["KFUDOU1"].Rows)
            {
                // The filter is built without quotes, so C1 is compared as a number against the
                // key of the current KFUDOU1 row.
                DataView dv = new DataView(D.T.Tables["SIYORY1"]);
                dv.RowFilter = string.Format("C1 = {0}", ks["C1"]);
                // ToTable with distinct false keeps duplicate rows, so the later Length checks see
                // every matching SIYORY1 row, narrowed to the status column and the two groups of
                // five amount columns.
                DataTable sr1 = dv.ToTable(false, new string[] { "C17", "C25", "C35", "C45", "C55", "C65", "C125", "C135", "C145", "C155", "C165" });

                dv = new DataView(sr1);
                // First rule: any row with C17 = 1 and a nonzero sum of C125, C135, C145, C155 and
                // C165 qualifies the key at once, and no other test runs for it.
                dv.RowFilter = "(C17 = 1) AND ((C125 + C135 + C145 + C155 + C165) <> 0)";
                DataTable table = dv.ToTable();
                // Select() with no filter returns all rows, so this is simply a check that the
                // filtered copy has at least one row.
                if (table.Select().Length > 0)
                {
                    w = w + 1;
                    continue;
                }

                dv = new DataView(sr1);
                // Second rule, which is only reached when the first fails: there must be a C17 = 3
                // row whose C25..C65 amounts sum to zero.
                dv.RowFilter = "(C17 = 3) AND ((C25 + C35 + C45 + C55 + C65) = 0)";
                table = dv.ToTable();
                if (table.Select().Length > 0)
                {
                    dv = new DataView(sr1);
                    // The second rule also requires that no C17 = 0 row has a nonzero C25..C65
                    // sum.
                    dv.RowFilter = "(C17 = 0) AND ((C25 + C35 + C45 + C55 + C65) <> 0)";
                    table = dv.ToTable();
                    if (table.Select().Length == 0)
                    {
                        dv = new DataView(sr1);
                        // The last condition is that no C17 = 2 row has a nonzero C125..C165 sum.
                        // For example, a key with one C17 = 3 row with all amounts zero and one
                        // C17 = 2 row with C125 = 5 is not counted.
                        dv.RowFilter = "(C17 = 2) AND ((C125 + C135 + C145 + C155 + C165) <> 0)";
                        table = dv.ToTable();
                        if (table.Select().Length == 0)
                        {
                            // The key is counted only when all three conditions of the second rule
                            // hold together.
                            w = w + 1;
                            continue;
                        }
                    }
                }

            }

            return w;
        }
        #endregion


        // (35) 再掲（3）
        #region GHOTEI_T_35_1_3
        private decimal GHOTEI_T_35_1_3(DataManager D)
        {
            // Same counting loop as GHOTEI_T_35_1_1, but with a looser second rule that uses C16
            // instead of the C17 = 2 check.
            decimal w = 0;

            foreach (DataRow ks in D.T.Tables["KFUDOU1"].Rows)
            {
                DataView dv = new DataView(D.T.Tables["SIYORY1"]);
                dv.RowFilter = string.Format("C1 = {0}", ks["C1"]);
                // C16 is included here because the exclusion filter below needs it.
                DataTable sr1 = dv.ToTable(false, new string[] { "C16", "C17", "C25", "C35", "C45", "C55", "C65", "C125", "C135", "C145", "C155", "C165" });

                dv = new DataView(sr1);
                dv.RowFilter = "(C17 = 1) AND ((C125 + C135 + C145 + C155 + C165) <> 0)";
                DataTable table = dv.ToTable();
                if (table.Select().Length > 0)
                {
                    w = w + 1;
                    continue;
                }

                dv = new DataView(sr1);
                // Any C17 = 3 row is enough to enter the second rule, whatever its amounts are.
                dv.RowFilter = "(C17 = 3)";
                table = dv.ToTable();
                if (table.Select().Length != 0)
                {
                    dv = new DataView(sr1);
                    // The key is excluded only by a row with C17 = 0, C16 = 0 and a nonzero
                    // C25..C65 sum; C17 = 2 rows play no part here.
                    dv.RowFilter = "(C17 = 0) AND (C16 = 0) AND ((C25 + C35 + C45 + C55 + C65) <> 0)";
                    table = dv.ToTable();
                    if (table.Select().Length == 0)
                    {
                        w = w + 1;
                        continue;
                    }
                }

            }

            return w;
        }
        #endregion


        // (36) 再掲（1）
        #region GHOTEI_T_36_1_1
        private decimal GHOTEI_T_36_1_1(DataManager D)
        {
            // Same three-step rule as GHOTEI_T_35_1_1, applied to YZRIUK1 with three amount
            // columns per side (C30, C50, C70 against C130, C150, C170).
            decimal w = 0;

            foreach (DataRow ks in D.T.Tables["KFUDOU1"].Rows)
            {
                DataView dv = new DataView(D.T.Tables["YZRIUK1"]);
                dv.RowFilter = string.Format("C1 = {0}", ks["C1"]);
                DataTable yk1 = dv.ToTable(false, new string[] { "C17", "C30", "C50", "C70", "C130", "C150", "C170" });

                dv = new DataView(yk1);
                dv.RowFilter = "(C17 = 1) AND ((C130 + C150 + C170) <> 0)";
                DataTable table = dv.ToTable();
                if (table.Select().Length > 0)
                {
                    w = w + 1;
                    continue;
                }

                dv = new DataView(yk1);
                // A C17 = 3 row counts toward the second rule only when C30 + C50 + C70 is zero.
                dv.RowFilter = "(C17 = 3) AND ((C30 + C50 + C70) = 0)";
                table = dv.ToTable();
                if (table.Select().Length > 0)
                {
                    dv = new DataView(yk1);
                    dv.RowFilter = "(C17 = 0) AND ((C30 + C50 + C70) <> 0)";
                    table = dv.ToTable();
                    if (table.Select().Length == 0)
                    {
                        dv = new DataView(yk1);
                        dv.RowFilter = "(C17 = 2) AND ((C130 + C150 + C170) <> 0)";
                        table = dv.ToTable();
                        if (table.Select().Length == 0)
                        {
                            w = w + 1;
                            continue;
                        }
                    }
                }

            }

            return w;
        }
        #endregion


        // (36) 再掲（3）
        #region GHOTEI_T_36_1_3
        private decimal GHOTEI_T_36_1_3(DataManager D)
        {
            // Same rule as GHOTEI_T_35_1_3, applied to YZRIUK1: the key qualifies on a C17 = 1 row
            // with a nonzero C130..C170 sum, or on any C17 = 3 row when no C17 = 0, C16 = 0 row
            // has a nonzero C30..C70 sum.
            decimal w = 0;

            foreach (DataRow ks in D.T.Tables["KFUDOU1"].Rows)
            {
                DataView dv = new DataView(D.T.Tables["YZRIUK1"]);
                dv.RowFilter = string.Format("C1 = {0}", ks["C1"]);
                DataTable yk1 = dv.ToTable(false, new string[] { "C16", "C17", "C30", "C50", "C70", "C130", "C150", "C170" });

                dv = new DataView(yk1);
                dv.RowFilter = "(C17 = 1) AND ((C130 + C150 + C170) <> 0)";
                DataTable table = dv.ToTable();
                if (table.Select().Length > 0)
                {
                    w = w + 1;
                    continue;
                }

                dv = new DataView(yk1);
                dv.RowFilter = "(C17 = 3)";
                table = dv.ToTable();
                if (table.Select().Length != 0)
                {
                    dv = new DataView(yk1);
                    dv.RowFilter = "(C17 = 0) AND (C16 = 0) AND ((C30 + C50 + C70) <> 0)";
                    table = dv.ToTable();
                    if (table.Select().Length == 0)
                    {
                        w = w + 1;
                        continue;
                    }
                }

            }

            return w;
        }
        #endregion


        // (37) 再掲（3）
        #region GHOTEI_T_37_1_3
        private decimal GHOTEI_T_37_1_3(DataManager D)
        {
            decimal w = 0;

            foreach (DataRow ks in D.T.Tables["KFUDOU1"].Rows)
            {
                // Same rule shape as GHOTEI_T_35_1_3, applied to ASSENN1 with two amount columns
                // per side (C26, C36 against C126, C136).
                DataView dv = new DataView(D.T.Tables["ASSENN1"]);
                dv.RowFilter = string.Format("C1 = {0}", ks["C1"]);
                DataTable ys1 = dv.ToTable(false, new string[] { "C16", "C17", "C26", "C36", "C126", "C136" });

                dv = new DataView(ys1);
                dv.RowFilter = "(C17 = 1) AND ((C126 + C136) <> 0)";
                DataTable table = dv.ToTable();
                if (table.Select().Length > 0)
                {
                    w = w + 1;
                    continue;
                }

                dv = new DataView(ys1);
                dv.RowFilter = "(C17 = 3)";
                table = dv.ToTable();
                if (table.Select().Length != 0)
                {
                    dv = new DataView(ys1);
                    dv.RowFilter = "(C17 = 0) AND (C16 = 0) AND ((C26 + C36) <> 0)";
                    table = dv.ToTable();
                    if (table.Select().Length == 0)
                    {
                        w = w + 1;
                        continue;
                    }
                }

            }

            return w;
        }
        #endregion


        // (37) 再掲（2）
        #region 再掲（2）
        private decimal GHOTEI_T_37_2_2(DataManager D)
        {
            // Unlike the methods above, this one matches keys with quoted string literals against
            // C2 and C4 through DataTable.Select, and it combines SIYORY1 (amount C87) with
            // YZRIUK1 (amount C97).
            decimal w = 0;

            foreach (DataRow ks in D.T.Tables["KFUDOU1"].Rows)
            {
                if (D.T.Tables["SIYORY1"].Select("C2 = '" + ks["C1"].ToString() + "' AND C4 = '" + ks["C1"].ToString() + "' AND C19 = '訂　正' AND C87 <> '0'").Length > 0 ||
                    D.T.Tables["YZRIUK1"].Select("C2 = '" + ks["C1"].ToString() + "' AND C4 = '" + ks["C1"].ToString() + "' AND C19 = '訂　正' AND C97 <> '0'").Length > 0)
                {
                    w = w + 1;
                }
                else if (D.T.Tables["SIYORY1"].Select("C2 = '" + ks["C1"].ToString() + "' AND C17 = '0' AND C16 = '0' AND C87 <> '0'").Length > 0 ||
                         D.T.Tables["YZRIUK1"].Select("C2 = '" + ks["C1"].ToString() + "' AND C17 = '0' AND C16 = '0' AND C97 <> '0'").Length > 0)
                {
                }
                else
                {
                    if (D.T.Tables["SIYORY1"].Select("C4 = '" + ks["C1"].ToString() + "' AND C19 = '訂　正' AND (C2 <> '" + ks["C1"].ToString() + "' OR C87 = '0')").Length > 0 ||
                        D.T.Tables["YZRIUK1"].Select("C4 = '" + ks["C1"].ToString() + "' AND C19 = '訂　正' AND (C2 <> '" + ks["C1"].ToString() + "' OR C97 = '0')").Length > 0)
                    {
                        w = w + 1;
                    }
                    else if (D.T.Tables["SIYORY1"].Select("C4 = '" + ks["C1"].ToString() + "' AND C17 = '3'").Length > 0 ||
                             D.T.Tables["YZRIUK1"].Select("C4 = '" + ks["C1"].ToString() + "' AND C17 = '3'").Length > 0)
                    {
                        // As a final fallback, any row in either table with C4 = key and C17 = '3'
                        // also counts the key.
                        w = w + 1;
                    }
                }
            }

            // Each KFUDOU1 row adds at most 1, because the branches are exclusive.
            return w;
        }
        #endregion


        /// <summary>
        /// 指定した表示順のデータの区分(C401)を取得する
        /// </summary>
        /// <param name="ViewIdx_">表示順</param>
        /// <param name="D">データマネージャ</param>
        /// <returns>区分（該当データがない場合は０）</returns>
        #region GetNencyoKubun
        private byte GetNencyoKubun(int ViewIdx_, DataManager D)
        {
            // Rows are matched on the numeric VIEWIDX column; when several match, the first row in
            // Select's order is used.
            DataRow[] sr1 = D.T.Tables["KOBETU2"].Select("VIEWIDX = " + ViewIdx_.ToString());
            if (sr1.Length != 0)
            {
                // This cast unboxes, so C401 must be stored as byte; any other stored type throws
                // InvalidCastException.
                return ((byte)sr1[0]["C401"]);
            }
            // A missing row gives 0, which looks the same as a stored C401 of 0.
            return 0;
        }
        #endregion


        #region GetAssennPersonnel

        /// <summary>
        /// 区分に応じて該当件数を数える。
        /// </summary>
        /// <returns>該当件数</returns>
        private decimal GetAssennPersonnel(DataManager dm_, int kubun_)
        {
            // Each KFUDOU1 key adds at most 1; kubun_ picks which rule is applied (0, 1 or 2,
            // while other values only count in the first branch).
            decimal w = 0;

            foreach (DataRow ks in dm_.T.Tables["KFUDOU1"].Rows)
            {
                DataView dv = new DataView(dm_.T.Tables["ASSENN1"]);
                // ASSENN1 rows are taken when the key is on either side, C1 or C2, so a single
                // copy holds both directions.
                dv.RowFilter = string.Format("(C1 = {0}) OR (C2 = {0})", ks["C1"]);
                DataTable ys1 = dv.ToTable(false, new string[] { "C1", "C2", "C17", "C26", "C36", "C126", "C136" });

                foreach (DataRow ys1k in ys1.Rows)
                {
                    ys1k.BeginEdit();
                    // The C1-side amounts (C26, C36) stay only when C1 is this key, and the
                    // C2-side amounts (C126, C136) only when C2 is. The edits change the ToTable
                    // copy, not ASSENN1. The (int) casts unbox, so these key columns must hold
                    // int.
                    if ((int)ys1k["C1"] != (int)ks["C1"])
                    {
                        ys1k["C26"] = 0;
                        ys1k["C36"] = 0;
                    }
                    if ((int)ys1k["C2"] != (int)ks["C1"])
                    {
                        ys1k["C126"] = 0;
                        ys1k["C136"] = 0;
                    }
                    ys1k.EndEdit();
                }

                DataView dv2 = new DataView(dm_.T.Tables["SIYORY1"]);
                // SIYORY1 pairs C2 with C87 and C4 with C187; YZRIUK1 below pairs C2 with C97 and
                // C4 with C197, and both are zeroed the same way.
                dv2.RowFilter = string.Format("C2 = {0} OR C4 = {0}", ks["C1"]);
                DataTable sr1 = dv2.ToTable(false, new string[] { "C2", "C4", "C17", "C87", "C187" });

                foreach (DataRow sr1k in sr1.Rows)
                {
                    sr1k.BeginEdit();
                    if ((int)sr1k["C2"] != (int)ks["C1"])
                    {
                        sr1k["C87"] = 0;
                    }
                    if ((int)sr1k["C4"] != (int)ks["C1"])
                    {
                        sr1k["C187"] = 0;
                    }
                    sr1k.EndEdit();
                }

                DataView dv3 = new DataView(dm_.T.Tables["YZRIUK1"]);
                dv3.RowFilter = string.Format("C2 = {0} OR C4 = {0}", ks["C1"]);
                DataTable yk1 = dv3.ToTable(false, new string[] { "C2", "C4", "C17", "C97", "C197" });

                foreach (DataRow yk1k in yk1.Rows)
                {
                    yk1k.BeginEdit();
                    if ((int)yk1k["C2"] != (int)ks["C1"])
                    {
                        yk1k["C97"] = 0;
                    }
                    if ((int)yk1k["C4"] != (int)ks["C1"])
                    {
                        yk1k["C197"] = 0;
                    }
                    yk1k.EndEdit();
                }

                // 該当をチェックする
                dv = new DataView(ys1);
                // Rows that keep nonzero amounts on both sides are those where the key sits in
                // both key columns; only their C17 is kept for the tests below.
                dv.RowFilter = "((C126 + C136) <> 0) AND ((C26 + C36) <> 0)";
                DataTable ys_1 = dv.ToTable(false, new string[] { "C17" });
                dv = new DataView(sr1);
                dv.RowFilter = "(C187 <> 0) AND (C87 <> 0)";
                DataTable sr_1 = dv.ToTable(false, new string[] { "C17" });
                dv = new DataView(yk1);
                dv.RowFilter = "(C197 <> 0) AND (C97 <> 0)";
                DataTable yk_1 = dv.ToTable(false, new string[] { "C17" });

                // A both-sided row with C17 = 1 counts the key for every kubun_ except 0.
                if (ys_1.Select("C17 = 1").Length > 0 ||
                    sr_1.Select("C17 = 1").Length > 0 ||
                    yk_1.Select("C17 = 1").Length > 0)
                {
                    // For kubun_ 0, this branch adds nothing, and the second branch is skipped as
                    // well.
                    w = (kubun_ == 0 ? w : w + 1);
                }

                else if (ys_1.Select("C17 = 0").Length <= 0 &&
                        sr_1.Select("C17 = 0").Length <= 0 &&
                        yk_1.Select("C17 = 0").Length <= 0 &&
                        ys_1.Select("C17 = 2").Length <= 0 &&
                        sr_1.Select("C17 = 2").Length <= 0 &&
                        yk_1.Select("C17 = 2").Length <= 0 &&
                        ys_1.Select("C17 = 3").Length <= 0 &&
                        sr_1.Select("C17 = 3").Length <= 0 &&
                        yk_1.Select("C17 = 3").Length <= 0)
                {
                    string s1, s2;
                    // The else branch runs only when no both-sided row has C17 of 0, 2 or 3. It
                    // then re-filters for one-sided rows: kubun_ 2 keeps rows with the second side
                    // (C126+C136, C187, C197) nonzero and the first side (C26+C36, C87, C97) zero,
                    // and other values keep the reverse.
                    if (kubun_ == 2)
                    {
                        s1 = "<>";
                        s2 = "=";
                    }
                    else
                    {
                        s1 = "=";
                        s2 = "<>";
                    }

                    dv = new DataView(ys1);
                    // Example with kubun_ 1 and key 10: an ASSENN1 row with C1 = 10, C2 = 20, C17
                    // = 1, C26 = 3 and C126 = 4 has C126 zeroed, fails the both-sided filter,
                    // passes this one (0 and 3), and counts the key.
                    dv.RowFilter = string.Format("((C126 + C136) {0} 0) AND ((C26 + C36) {1} 0)", s1, s2);
                    ys_1 = dv.ToTable(false, new string[] { "C17" });
                    dv = new DataView(sr1);
                    dv.RowFilter = string.Format("(C187 {0} 0) AND (C87 {1} 0)", s1, s2);
                    sr_1 = dv.ToTable(false, new string[] { "C17" });
                    dv = new DataView(yk1);
                    dv.RowFilter = string.Format("(C197 {0} 0) AND (C97 {1} 0)", s1, s2);
                    yk_1 = dv.ToTable(false, new string[] { "C17" });

                    // On the one-sided rows: kubun_ 0 counts any C17 = 2 row; kubun_ 1 counts a
                    // C17 = 1 row only when there is no C17 = 2 row; kubun_ 2 counts a C17 of 1 or
                    // 3.
                    switch (kubun_)
                    {
                        case 0:
                            if (ys_1.Select("C17 = 2").Length > 0 ||
                                sr_1.Select("C17 = 2").Length > 0 ||
                                yk_1.Select("C17 = 2").Length > 0)
                            {
                                w = w + 1;
                            }
                            break;
                        case 1:
                            // A single C17 = 2 row blocks the count, even when C17 = 1 rows are
                            // also present.
                            if (ys_1.Select("C17 = 2").Length <= 0 &&
                                sr_1.Select("C17 = 2").Length <= 0 &&
                                yk_1.Select("C17 = 2").Length <= 0 &&
                                (ys_1.Select("C17 = 1").Length > 0 ||
                                 sr_1.Select("C17 = 1").Length > 0 ||
                                 yk_1.Select("C17 = 1").Length > 0))
                            {
                                w = w + 1;
                            }
                            break;
                        case 2:
                            // The C17 = 1 and C17 = 3 cases both add exactly 1, so the else if
                            // only matters when there is no C17 = 1 row.
                            if (ys_1.Select("C17 = 1").Length > 0 ||
                                sr_1.Select("C17 = 1").Length > 0 ||
                                yk_1.Select("C17 = 1").Length > 0)
                            {
                                w = w + 1;
                            }
                            else if (ys_1.Select("C17 = 3").Length > 0 ||
                                     sr_1.Select("C17 = 3").Length > 0 ||
                                     yk_1.Select("C17 = 3").Length > 0)
                            {
                                w = w + 1;
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
            // パラメータにより返却する
            return w;
        }
        #endregion
    }
}
