/*
 * Debug tools on a Windows Forms form that read and check the tables held in D.T. One group fills
 * grids: monthly MSYKEI values looked up by built key strings, employee and recipient rows joined
 * to their detail tables through temporary DataRelations, and multi-line memo fields split across
 * labels. Another group runs linkage checks and writes each result line to textBox1 through
 * SetLog1. Each method that adds relations also clears D.T.Relations before or after use, so the
 * same relation names can be added again on the next run. The remaining buttons run conversions or
 * reload the menu table with InvokeEvent turned off, then force a recalculation.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Text;
using System.IO;
using System.Reflection;
using System.Linq;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hotei30
{
    public partial class FormDebug : Form
    {
        /// <summary>
        /// Fills dataGridView5 row by row. Column 0 gets a row label, and every other cell gets the
        /// value read by D[key].S, where the key is built from the column, the row and the combo
        /// index. Rows and columns are walked 1-based so their numbers can go straight into the
        /// key. Example: index_ 0, row 3, column 2 gives MSYKEI_T_1_1_3, which is the column number
        /// minus one, then index_ plus one, then the row. With index_ 12 the same cell gives
        /// MSYKEI_T_4_1_3.
        /// </summary>
        private void PreViewMSYKEI(int index_)
        {
            // Layout is suspended for the whole fill and resumed after the catch, so it is resumed
            // even when a lookup throws.
            dataGridView5.SuspendLayout();

            // Any exception inside, whether from ColumSet or from a lookup, silently ends the fill
            // at that cell. Cells already written keep their new values, and later cells keep
            // their old ones.
            try
            {
                //コラムヘッダ文字列設定
                ColumSet(index_);

                for (int i = 1; i < dataGridView5.RowCount + 1; i++)
                {
                    for (int j = 1; j < dataGridView5.ColumnCount + 1; j++)
                    {
                        // Cell 0 holds the row label instead of data. Rows 1 to 12 get month names
                        // and row 13 gets the total label. Any row past 13 falls to default and
                        // keeps whatever label it already had.
                        if (j == 1)
                        {
                            switch (i.ToString())
                            {
                                case "1":
                                    dataGridView5.Rows[i - 1].Cells[0].Value = "１月"; break;
                                case "2":
                                    dataGridView5.Rows[i - 1].Cells[0].Value = "２月"; break;
                                case "3":
                                    dataGridView5.Rows[i - 1].Cells[0].Value = "３月"; break;
                                case "4":
                                    dataGridView5.Rows[i - 1].Cells[0].Value = "４月"; break;
                                case "5":
                                    dataGridView5.Rows[i - 1].Cells[0].Value = "５月"; break;
                                case "6":
                                    dataGridView5.Rows[i - 1].Cells[0].Value = "６月"; break;
                                case "7":
                                    dataGridView5.Rows[i - 1].Cells[0].Value = "７月"; break;
                                case "8":
                                    dataGridView5.Rows[i - 1].Cells[0].Value = "８月"; break;
                                case "9":
                                    dataGridView5.Rows[i - 1].Cells[0].Value = "９月"; break;
                                case "10":
                                    dataGridView5.Rows[i - 1].Cells[0].Value = "10月"; break;
                                case "11":
                                    dataGridView5.Rows[i - 1].Cells[0].Value = "11月"; break;
                                case "12":
                                    dataGridView5.Rows[i - 1].Cells[0].Value = "12月"; break;
                                case "13":
                                    dataGridView5.Rows[i - 1].Cells[0].Value = "合計"; break;
                                default:break;
                            }
                            // continue skips the key lookup, so the label in cell 0 is never
                            // overwritten by a looked-up value.
                            continue;
                        }


                        // Index 12 selects the separate MSYKEI_T_4 key family, which has no index
                        // part. Every other index uses index_ + 1 in the key, including -1 when
                        // nothing is selected in comboBox3.
                        switch (index_)
                        {
                            case 12:
                                dataGridView5.Rows[i - 1].Cells[j - 1].Value = D["MSYKEI_T_4_" + (j - 1).ToString() + "_" + i.ToString()].S;
                                break;
                            default:
                                dataGridView5.Rows[i - 1].Cells[j - 1].Value = D["MSYKEI_T_" + (j - 1).ToString() + "_" + (index_ + 1).ToString() + "_" + i.ToString()].S;
                                break;
                        }
                    }
                }
            }
            catch
            { }

            dataGridView5.ResumeLayout();
        }

        /// <summary>
        /// Renames the headers of columns 1 to 3 to match the key family that PreViewMSYKEI reads.
        /// Index 12 shows principal tax, late-payment tax and total; every other index shows
        /// headcount, amount paid and tax amount. Column 0 keeps its header, and the grid needs at
        /// least four columns.
        /// </summary>
        private void ColumSet(int index_)
        {
            switch (index_)
            {
                case 12:
                    dataGridView5.Columns[1].HeaderText = "本税";
                    dataGridView5.Columns[2].HeaderText = "延滞税";
                    dataGridView5.Columns[3].HeaderText = "合計額";
                    break;
                default:
                    dataGridView5.Columns[1].HeaderText = "人員";
                    dataGridView5.Columns[2].HeaderText = "支払額";
                    dataGridView5.Columns[3].HeaderText = "税額";
                    break;
            }
        }

        /// <summary>
        /// Lets the user refill the preview from the current combo index after the underlying
        /// values change, without having to change the selection.
        /// </summary>
        private void button10_Click(object sender, EventArgs e)
        {
            PreViewMSYKEI(comboBox3.SelectedIndex);
        }

        /// <summary>
        /// This event also fires when SelectedIndex is set in code, so a programmatic change
        /// refills the grid as well.
        /// </summary>
        private void comboBox3_SelectedIndexChanged(object sender, EventArgs e)
        {
            PreViewMSYKEI(comboBox3.SelectedIndex);
        }

        /// <summary>
        /// Runs six linkage checks in a fixed order, appends a pass (○) or fail (×) line for each
        /// to textBox1, and ends with a message box. Each check resets flag and stops at its first
        /// mismatch, so only one failure is logged per check. The two count checks compare sorted
        /// rows position by position, the two lookup checks search for a key in another table, and
        /// the last two join tables through temporary relations and compare field values.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Removes every relation already on D.T so the named relations added below cannot
            // collide with leftovers, and empties textBox1 so the log holds only this run.
            D.T.Relations.Clear();
            textBox1.Text = "";
            bool flag = false;

            SetLog1("＊＊＊ 連動チェック開始 ＊＊＊");
            SetLog1("　受給者(報酬料金等)情報連動チェック開始");
            int NIN30 = D.T.Tables["KJUKYU1"].Rows.Count;

            int NIN31 = D.T.Tables["HOUSYU1"].Rows.Count;
            if (NIN30 == NIN31)
            {
                SetLog1("　　○レコード数一致");
                // An empty filter selects all rows. Sorting KJUKYU1 by C1 and HOUSYU1 by VIEWIDX
                // lines up rows whose keys should match, so equal counts plus equal keys at every
                // position means a one-to-one pairing.
                DataRow[] row1 = D.T.Tables["KJUKYU1"].Select("", "C1");
                DataRow[] row2 = D.T.Tables["HOUSYU1"].Select("", "VIEWIDX");
                flag = false;
                for (int i = 0; i < NIN30; i++)
                {
                    // The logged index is the position in the sorted arrays, not the row's
                    // position in the table.
                    if (row1[i]["C1"].ToString() != row2[i]["VIEWIDX"].ToString())
                    {
                        SetLog1("　　×リレーション不一致");
                        SetLog1("　　　インデックス：" + i.ToString() + "");
                        flag = true;
                        break;
                    }
                }
                if (!flag)
                {
                    SetLog1("　　○リレーション一致");
                }
            }
            else
            {
                // When the counts differ, no key comparison is done, because position i could be
                // out of range in the shorter array.
                SetLog1("　　×レコード数不一致");
                SetLog1("　　　KJUKYU1レコード数：" + NIN30.ToString() + "件");
                SetLog1("　　　HOUSYU1レコード数：" + NIN31.ToString() + "件");
            }

            SetLog1("　受給者(報酬料金等)情報連動チェック終了");
            SetLog1("");
            SetLog1("　社員情報連動チェック開始");
            int NIN40 = D.T.Tables["KSYAIN1"].Rows.Count;
            int NIN41 = D.T.Tables["KOBETU1"].Rows.Count;
            int NIN42 = D.T.Tables["KOBETU2"].Rows.Count;
            int NIN43 = D.T.Tables["KOBETU3"].Rows.Count;
            int NIN44 = D.T.Tables["KOBETU4"].Rows.Count;
            int NIN45 = D.T.Tables["KOBETU5"].Rows.Count;
            int NIN46 = D.T.Tables["KOBETU6"].Rows.Count;
            int NIN47 = D.T.Tables["KOBETU7"].Rows.Count;
            int NIN48 = D.T.Tables["KMESAI1"].Rows.Count;
            // All eight detail tables must have exactly as many rows as KSYAIN1 before any key is
            // compared.
            if((NIN40 == NIN41)&&(NIN40 == NIN42)&&(NIN40 == NIN43)&&(NIN40 == NIN44)&&(NIN40 == NIN45)&&
                (NIN40 == NIN46)&& (NIN40 == NIN47)&&(NIN40 == NIN48))
            {
                SetLog1("　　○レコード数一致");
                DataRow[] row1 = D.T.Tables["KSYAIN1"].Select("", "C1");
                DataRow[] row2 = D.T.Tables["KOBETU1"].Select("", "VIEWIDX");
                DataRow[] row3 = D.T.Tables["KOBETU2"].Select("", "VIEWIDX");
                DataRow[] row4 = D.T.Tables["KOBETU3"].Select("", "VIEWIDX");
                DataRow[] row5 = D.T.Tables["KOBETU4"].Select("", "VIEWIDX");
                DataRow[] row6 = D.T.Tables["KOBETU5"].Select("", "VIEWIDX");
                DataRow[] row7 = D.T.Tables["KOBETU6"].Select("", "VIEWIDX");
                DataRow[] row8 = D.T.Tables["KOBETU7"].Select("", "VIEWIDX");
                DataRow[] row9 = D.T.Tables["KMESAI1"].Select("", "VIEWIDX");
                flag = false;
                for (int i = 0; i < NIN40; i++)
                {
                    // Row i of KSYAIN1, sorted by C1, must match row i of every detail table,
                    // sorted by VIEWIDX. One differing table is enough to report the index, and
                    // the log does not say which table it was.
                    if((row1[i]["C1"].ToString() != row2[i]["VIEWIDX"].ToString()) || (row1[i]["C1"].ToString() != row3[i]["VIEWIDX"].ToString()) ||
                        (row1[i]["C1"].ToString() != row4[i]["VIEWIDX"].ToString()) || (row1[i]["C1"].ToString() != row5[i]["VIEWIDX"].ToString()) ||
                        (row1[i]["C1"].ToString() != row6[i]["VIEWIDX"].ToString()) || (row1[i]["C1"].ToString() != row7[i]["VIEWIDX"].ToString()) ||
                        (row1[i]["C1"].ToString() != row8[i]["VIEWIDX"].ToString()) || (row1[i]["C1"].ToString() != row9[i]["VIEWIDX"].ToString()) )
                    { 
                        SetLog1("　　×リレーション不一致");
                        SetLog1("　　　インデックス：" + i.ToString() + "");
                        flag = true;
                        break;
                    }
                }
                if (!flag)
                {
                    SetLog1("　　○リレーション一致");
                }
            }
            else
            {
                // Every count is logged, including the matching ones, so the differing tables have
                // to be spotted in the list.
                SetLog1("　　×レコード数不一致");
                SetLog1("　　　KSYAIN1レコード数：" + NIN40.ToString() + "件");
                SetLog1("　　　KOBETU1レコード数：" + NIN41.ToString() + "件");
                SetLog1("　　　KOBETU2レコード数：" + NIN42.ToString() + "件");
                SetLog1("　　　KOBETU3レコード数：" + NIN43.ToString() + "件");
                SetLog1("　　　KOBETU4レコード数：" + NIN44.ToString() + "件");
                SetLog1("　　　KOBETU5レコード数：" + NIN45.ToString() + "件");
                SetLog1("　　　KOBETU6レコード数：" + NIN46.ToString() + "件");
                SetLog1("　　　KOBETU7レコード数：" + NIN47.ToString() + "件");
                SetLog1("　　　KMESAI1レコード数：" + NIN48.ToString() + "件");
            }
            SetLog1("　社員情報連動チェック終了");
            SetLog1("");
            SetLog1("　支払毎入力連動チェック開始");
            // flag is reset before each check, so a failure in an earlier check does not suppress
            // the ○ line of a later one.
            flag = false;
            for (int i = 0; i < D.T.Tables["GOTRAN1"].Rows.Count; i++)
            {
                // A C1 of 0 in GOTRAN1 counts as not linked and is skipped.
                if (D.T.Tables["GOTRAN1"].Rows[i]["C1"].ToString() != "0")
                {
                    // Any other C1 value must exist as C1 somewhere in KJUKYU1. The value goes
                    // into the filter unquoted, e.g. C1 = 15, so it is read as a number literal.
                    if (D.T.Tables["KJUKYU1"].Select("C1 = " + D.T.Tables["GOTRAN1"].Rows[i]["C1"].ToString(), "").Length == 0)
                    {
                        SetLog1("　　×リレーション不一致");
                        SetLog1("　　　リレーションKey(GOTRAN_D_1_C1)：" + D.T.Tables["GOTRAN1"].Rows[i]["C1"].ToString() + "");
                        flag = true;
                        break;
                    }
                }
            }
            if (!flag)
            {
                SetLog1("　　○リレーション一致");
            }
            SetLog1("　支払毎入力情報連動チェック終了");
            SetLog1("");
            SetLog1("　社員情報-市町村連動チェック開始");
            flag = false;
            for (int i = 0; i < D.T.Tables["KSYAIN1"].Rows.Count; i++)
            {
                // Same rule for the employee's C2 against KSITYO1.C1: 0 means no link, and any
                // other value must be found.
                if (D.T.Tables["KSYAIN1"].Rows[i]["C2"].ToString() != "0")
                {
                    if (D.T.Tables["KSITYO1"].Select("C1 = " + D.T.Tables["KSYAIN1"].Rows[i]["C2"].ToString(), "").Length == 0)
                    {
                        SetLog1("　　×リレーション不一致");
                        SetLog1("　　　リレーションKey(KSYAIN_D_1_C2)：" + D.T.Tables["KSYAIN1"].Rows[i]["C2"].ToString() + "");
                        flag = true;
                        break;
                    }
                }
            }
            if (!flag)
            {
                SetLog1("　　○リレーション一致");
            }
            SetLog1("　社員情報-市町村連動チェック終了");
            SetLog1("");
            SetLog1("　社員情報計算連動チェック開始");
            flag = false;
            try
            {
                // The final false adds the relations without constraints, so VIEWIDX in KOBETU1
                // and KMESAI1 need not be unique and child rows without a parent are allowed. The
                // detail table's VIEWIDX is the parent key and KSYAIN1.C1 is the child key. Adding
                // throws if the two column types differ or the name is already taken, and the
                // catch reports that as a mismatch.
                D.T.Relations.Add("RKOBETU1", D.T.Tables["KOBETU1"].Columns["VIEWIDX"], D.T.Tables["KSYAIN1"].Columns["C1"], false);
                D.T.Relations.Add("RKMESAI1", D.T.Tables["KMESAI1"].Columns["VIEWIDX"], D.T.Tables["KSYAIN1"].Columns["C1"], false);

                // Each employee row must agree with its KOBETU1 and KMESAI1 parents on C11 and
                // C14, and each parent's C1 must equal the employee's VIEWIDX. flag is not reset
                // inside the loop, so the first row that fails any of the three tests is dumped in
                // full and the loop breaks.
                for (int i = 0; i < D.T.Tables["KSYAIN1"].Rows.Count; i++)
                {
                    // GetParentRow returns null when no KOBETU1 or KMESAI1 row has a matching
                    // VIEWIDX; indexing it throws, and the catch below reports a mismatch.
                    if ((D.T.Tables["KSYAIN1"].Rows[i]["C11"].ToString() != D.T.Tables["KSYAIN1"].Rows[i].GetParentRow("RKOBETU1")["C11"].ToString()) ||
                        (D.T.Tables["KSYAIN1"].Rows[i]["C11"].ToString() != D.T.Tables["KSYAIN1"].Rows[i].GetParentRow("RKMESAI1")["C11"].ToString()))
                    {
                        flag = true;
                    }
                    if ((D.T.Tables["KSYAIN1"].Rows[i]["C14"].ToString() != D.T.Tables["KSYAIN1"].Rows[i].GetParentRow("RKOBETU1")["C14"].ToString()) ||
                        (D.T.Tables["KSYAIN1"].Rows[i]["C14"].ToString() != D.T.Tables["KSYAIN1"].Rows[i].GetParentRow("RKMESAI1")["C14"].ToString()))
                    {
                        flag = true;
                    }
                    if ((D.T.Tables["KSYAIN1"].Rows[i]["VIEWIDX"].ToString() != D.T.Tables["KSYAIN1"].Rows[i].GetParentRow("RKOBETU1")["C1"].ToString()) ||
                        (D.T.Tables["KSYAIN1"].Rows[i]["VIEWIDX"].ToString() != D.T.Tables["KSYAIN1"].Rows[i].GetParentRow("RKMESAI1")["C1"].ToString()))
                    {
                        flag = true;
                    }
                    // The dump repeats the parent lookups. A row that reaches here has both
                    // parents, since a missing parent would already have thrown in the tests
                    // above.
                    if (flag)
                    {
                        SetLog1("　　×リレーション不一致");
                        SetLog1("　　　Error：" + i.ToString() + "");
                        SetLog1("　　　KSYAIN1(C11)：" + D.T.Tables["KSYAIN1"].Rows[i]["C11"].ToString() + "");
                        SetLog1("　　　KOBETU1(C11)：" + D.T.Tables["KSYAIN1"].Rows[i].GetParentRow("RKOBETU1")["C11"].ToString() + "");
                        SetLog1("　　　KMESAI1(C11)：" + D.T.Tables["KSYAIN1"].Rows[i].GetParentRow("RKMESAI1")["C11"].ToString() + "");
                        SetLog1("　　　KSYAIN1(C14)：" + D.T.Tables["KSYAIN1"].Rows[i]["C14"].ToString() + "");
                        SetLog1("　　　KOBETU1(C14)：" + D.T.Tables["KSYAIN1"].Rows[i].GetParentRow("RKOBETU1")["C14"].ToString() + "");
                        SetLog1("　　　KMESAI1(C14)：" + D.T.Tables["KSYAIN1"].Rows[i].GetParentRow("RKMESAI1")["C14"].ToString() + "");
                        SetLog1("　　　KSYAIN1(VIEWIDX)：" + D.T.Tables["KSYAIN1"].Rows[i]["VIEWIDX"].ToString() + "");
                        SetLog1("　　　KOBETU1(C1)：" + D.T.Tables["KSYAIN1"].Rows[i].GetParentRow("RKOBETU1")["C1"].ToString() + "");
                        SetLog1("　　　KMESAI1(C1)：" + D.T.Tables["KSYAIN1"].Rows[i].GetParentRow("RKMESAI1")["C1"].ToString() + "");
                        break;
                    }
                }
            }
            catch
            {
                // A thrown exception counts as a mismatch but logs no row index, so a missing
                // parent and a failed Relations.Add look the same in the log.
                SetLog1("　　×リレーション不一致");
                flag = true;
            }
            finally
            {
                // finally removes the temporary relations whether or not the loop threw. This lets
                // the next check add its own relation and leaves the grid loaders an empty set.
                D.T.Relations.Clear();
            }

            if (!flag)
            {
                SetLog1("　　○リレーション一致");
            }
            SetLog1("　社員情報計算連動チェック終了");
            SetLog1("");
            SetLog1("　受給者(報酬料金等)情報計算連動チェック開始");
            flag = false;
            try
            {
                // HOUSYU1 rows become parents of the KJUKYU1 rows whose C1 equals their VIEWIDX,
                // again without constraints.
                D.T.Relations.Add("KJUKYU", D.T.Tables["HOUSYU1"].Columns["VIEWIDX"], D.T.Tables["KJUKYU1"].Columns["C1"], false);

                // The five fields C11 to C15 must be equal between each recipient and its HOUSYU1
                // parent. As in the employee check, the first failing row is dumped field by field
                // and stops the loop.
                for (int i = 0; i < D.T.Tables["KJUKYU1"].Rows.Count; i++)
                {
                    if (D.T.Tables["KJUKYU1"].Rows[i]["C11"].ToString() != D.T.Tables["KJUKYU1"].Rows[i].GetParentRow("KJUKYU")["C11"].ToString())
                    {
                        flag = true;
                    }
                    if (D.T.Tables["KJUKYU1"].Rows[i]["C12"].ToString() != D.T.Tables["KJUKYU1"].Rows[i].GetParentRow("KJUKYU")["C12"].ToString())
                    {
                        flag = true;
                    }
                    if (D.T.Tables["KJUKYU1"].Rows[i]["C13"].ToString() != D.T.Tables["KJUKYU1"].Rows[i].GetParentRow("KJUKYU")["C13"].ToString())
                    {
                        flag = true;
                    }
                    if (D.T.Tables["KJUKYU1"].Rows[i]["C14"].ToString() != D.T.Tables["KJUKYU1"].Rows[i].GetParentRow("KJUKYU")["C14"].ToString())
                    {
                        flag = true;
                    }
                    if (D.T.Tables["KJUKYU1"].Rows[i]["C15"].ToString() != D.T.Tables["KJUKYU1"].Rows[i].GetParentRow("KJUKYU")["C15"].ToString())
                    {
                        flag = true;
                    }
                    if (flag)
                    {
                        SetLog1("　　×リレーション不一致");
                        SetLog1("　　　Error：" + i.ToString() + "");
                        SetLog1("　　　KJUKYU1(C11)：" + D.T.Tables["KJUKYU1"].Rows[i]["C11"].ToString() + "");
                        SetLog1("　　　HOUSYU1(C11)：" + D.T.Tables["KJUKYU1"].Rows[i].GetParentRow("KJUKYU")["C11"].ToString() + "");
                        SetLog1("　　　KJUKYU1(C12)：" + D.T.Tables["KJUKYU1"].Rows[i]["C12"].ToString() + "");
                        SetLog1("　　　HOUSYU1(C12)：" + D.T.Tables["KJUKYU1"].Rows[i].GetParentRow("KJUKYU")["C12"].ToString() + "");
                        SetLog1("　　　KJUKYU1(C13)：" + D.T.Tables["KJUKYU1"].Rows[i]["C13"].ToString() + "");
                        SetLog1("　　　HOUSYU1(C13)：" + D.T.Tables["KJUKYU1"].Rows[i].GetParentRow("KJUKYU")["C13"].ToString() + "");
                        SetLog1("　　　KJUKYU1(C14)：" + D.T.Tables["KJUKYU1"].Rows[i]["C14"].ToString() + "");
                        SetLog1("　　　HOUSYU1(C14)：" + D.T.Tables["KJUKYU1"].Rows[i].GetParentRow("KJUKYU")["C14"].ToString() + "");
                        SetLog1("　　　KJUKYU1(C15)：" + D.T.Tables["KJUKYU1"].Rows[i]["C15"].ToString() + "");
                        SetLog1("　　　HOUSYU1(C15)：" + D.T.Tables["KJUKYU1"].Rows[i].GetParentRow("KJUKYU")["C15"].ToString() + "");
                        break;
                    }
                }
            }
            catch
            {
                SetLog1("　　×リレーション不一致");
                flag = true;
            }
            finally
            {
                D.T.Relations.Clear();
            }

            if (!flag)
            {
                SetLog1("　　○リレーション一致");
            }
            SetLog1("　受給者(報酬料金等)情報計算連動チェック終了");
            SetLog1("＊＊＊ 連動チェック終了 ＊＊＊");
            // The message box is shown after all six checks, whatever their results.
            MessageBox.Show("チェック処理終了");
        }

        /// <summary>
        /// Appends one line plus a newline to textBox1, so an empty string gives a blank separator
        /// line. Each call reassigns the whole text, so every call costs more as the log grows.
        /// </summary>
        private void SetLog1(string log_)
        {
            textBox1.Text += log_ + Environment.NewLine;
        }

        /// <summary>
        /// Rebuilds dataGridView3 with one row per employee. Each KSYAIN1 row is joined to its
        /// KOBETU1, KOBETU2, KOBETU5 and KOBETU6 rows through relations whose parent key is the
        /// detail table's VIEWIDX and whose child key is KSYAIN1.C1.
        /// </summary>
        private void LoadSyainData()
        {
            try
            {
                // The grid is emptied first, so repeated clicks replace the rows instead of
                // appending to them.
                dataGridView3.Rows.Clear();

                // Clearing before adding lets the four named relations be added again on every
                // call; this also drops any relations left by other code.
                D.T.Relations.Clear();
                D.T.Relations.Add("R_KOBETU1", D.T.Tables["KOBETU1"].Columns["VIEWIDX"], D.T.Tables["KSYAIN1"].Columns["C1"], false);
                D.T.Relations.Add("R_KOBETU2", D.T.Tables["KOBETU2"].Columns["VIEWIDX"], D.T.Tables["KSYAIN1"].Columns["C1"], false);
                D.T.Relations.Add("R_KOBETU5", D.T.Tables["KOBETU5"].Columns["VIEWIDX"], D.T.Tables["KSYAIN1"].Columns["C1"], false);
                D.T.Relations.Add("R_KOBETU6", D.T.Tables["KOBETU6"].Columns["VIEWIDX"], D.T.Tables["KSYAIN1"].Columns["C1"], false);
                // Rows are listed in VIEWIDX order while the join uses C1, so grid order and join
                // key are independent of each other.
                DataRow[] row = D.T.Tables["KSYAIN1"].Select("", "VIEWIDX");

                for (int i = 0; i < row.Length; i++)
                {
                    // Values are passed by position, so their order must match dataGridView3's
                    // column order. Some cells combine fields: cell 11 joins KOBETU1's C326, C327
                    // and C328 with commas, and cell 5 joins C16 and C17 with no separator.
                    dataGridView3.Rows.Add
                    (
                        row[i]["C11"].ToString(),//0
                        row[i]["C12"].ToString(),//1
                        row[i]["C13"].ToString(),//2
                        row[i]["C14"].ToString(),//3
                        row[i]["C15"].ToString(),//4
                        row[i]["C16"].ToString() + row[i]["C17"].ToString(),//5
                        row[i]["C18"].ToString(),//6
                        row[i]["C19"].ToString(),//7
                        row[i].GetParentRow("R_KOBETU2")["C401"].ToString(),//8
                        row[i].GetParentRow("R_KOBETU2")["C401"].ToString(),//9
                        row[i].GetParentRow("R_KOBETU6")["C1107"].ToString(),//10
                        row[i].GetParentRow("R_KOBETU1")["C326"].ToString() + "," +  row[i].GetParentRow("R_KOBETU1")["C327"].ToString() + "," + row[i].GetParentRow("R_KOBETU1")["C328"].ToString() ,//11
                        row[i].GetParentRow("R_KOBETU6")["C1062"].ToString(),//12
                        row[i].GetParentRow("R_KOBETU6")["C1076"].ToString(),//13
                        row[i].GetParentRow("R_KOBETU6")["C1118"].ToString() + "," + row[i].GetParentRow("R_KOBETU6")["C1124"].ToString(),//14
                        row[i].GetParentRow("R_KOBETU6")["C1117"].ToString() + "," + row[i].GetParentRow("R_KOBETU6")["C1123"].ToString(),//15
                        row[i].GetParentRow("R_KOBETU5")["C1029"].ToString()//16
                    );
                   
                }
            }
            catch
            { }

            // An exception, such as one for an employee whose detail row is missing, silently ends
            // the loop and keeps the rows added before it. The relations are cleared here in both
            // cases.
            D.T.Relations.Clear();
        }

        private void button6_Click(object sender, EventArgs e)
        {
            LoadSyainData();
        }

        /// <summary>
        /// Same pattern as LoadSyainData, but for recipients. Each KJUKYU1 row, in VIEWIDX order,
        /// is joined to the HOUSYU1 row whose VIEWIDX equals its C1 and written to dataGridView4 as
        /// 25 positional cells.
        /// </summary>
        private void LoadJyukyusyaData()
        {
            try
            {
                dataGridView4.Rows.Clear();

                D.T.Relations.Clear();
                D.T.Relations.Add("R_HOUSYU1", D.T.Tables["HOUSYU1"].Columns["VIEWIDX"], D.T.Tables["KJUKYU1"].Columns["C1"], false);
                DataRow[] row = D.T.Tables["KJUKYU1"].Select("", "VIEWIDX");

                for (int i = 0; i < row.Length; i++)
                {
                    // After the recipient's own fields, the cells follow a fixed pattern of
                    // HOUSYU1 columns. Cells 7 to 12 read C111, C121 up to C161; cells 13 to 18
                    // read C114 up to C164; and cells 19 to 24 read C116 up to C166, with the
                    // middle digit stepping from 1 to 6 in each group.
                    dataGridView4.Rows.Add
                    (
                        row[i]["C11"].ToString(),//0
                        row[i]["C12"].ToString()+ row[i]["C13"].ToString(),//1
                        row[i]["C14"].ToString(),//2
                        row[i]["C15"].ToString(),//3
                        row[i].GetParentRow("R_HOUSYU1")["C103"].ToString(),//4
                        row[i].GetParentRow("R_HOUSYU1")["C104"].ToString(),//5
                        row[i].GetParentRow("R_HOUSYU1")["C104"].ToString(),//6
                        row[i].GetParentRow("R_HOUSYU1")["C111"].ToString(),//7
                        row[i].GetParentRow("R_HOUSYU1")["C121"].ToString(),//8
                        row[i].GetParentRow("R_HOUSYU1")["C131"].ToString(),//9
                        row[i].GetParentRow("R_HOUSYU1")["C141"].ToString(),//10
                        row[i].GetParentRow("R_HOUSYU1")["C151"].ToString(),//11
                        row[i].GetParentRow("R_HOUSYU1")["C161"].ToString(),//12
                        row[i].GetParentRow("R_HOUSYU1")["C114"].ToString(),//13
                        row[i].GetParentRow("R_HOUSYU1")["C124"].ToString(),//14
                        row[i].GetParentRow("R_HOUSYU1")["C134"].ToString(),//15
                        row[i].GetParentRow("R_HOUSYU1")["C144"].ToString(),//16
                        row[i].GetParentRow("R_HOUSYU1")["C154"].ToString(),//17
                        row[i].GetParentRow("R_HOUSYU1")["C164"].ToString(),//18
                        row[i].GetParentRow("R_HOUSYU1")["C116"].ToString(),//19
                        row[i].GetParentRow("R_HOUSYU1")["C126"].ToString(),//20
                        row[i].GetParentRow("R_HOUSYU1")["C136"].ToString(),//21
                        row[i].GetParentRow("R_HOUSYU1")["C146"].ToString(),//22
                        row[i].GetParentRow("R_HOUSYU1")["C156"].ToString(),//23
                        row[i].GetParentRow("R_HOUSYU1")["C166"].ToString()//24
                    );
                }
            }
            catch
            { }
            D.T.Relations.Clear();
        }

        private void button7_Click(object sender, EventArgs e)
        {
            LoadJyukyusyaData();
        }

        /// <summary>
        /// Runs the Kurikoshi conversion on D while InvokeEvent is false and turns the flag back
        /// on. ForcedInvokeCalculate is called only after the flag is restored, and the MDI child
        /// windows are redrawn last.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            D.InvokeEvent = false;
            ConvertMain.Kurikoshi(D);
            D.InvokeEvent = true;
            D.ForcedInvokeCalculate();
            Form.RedrawMDIChildren();
        }

        /// <summary>
        /// Closes the MDI child first, then runs DenshiTeisei under the same InvokeEvent off/on
        /// bracket and forces a recalculation. Unlike button2, nothing is redrawn afterwards.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            Form.CloseMdiChild();
            D.InvokeEvent = false;

            ConvertMain.DenshiTeisei(D);
            D.InvokeEvent = true;
            D.ForcedInvokeCalculate();
        }

        /// <summary>
        /// Replaces the MainMenu table in D.T with a fresh copy read from the MenuData.xml resource
        /// embedded in this assembly, then rebuilds the top menu from it.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            Form.CloseMdiChild();
            D.InvokeEvent = false;

            //メニューデータを最新化
            MainMenuDataSet MS = new MainMenuDataSet();

            Assembly asm = Assembly.GetExecutingAssembly();
            // The resource name is the default namespace plus the file name. A wrong name makes
            // GetManifestResourceStream return null.
            Stream stream = asm.GetManifestResourceStream("Hand.Fendevio.Hotei30.MenuData.xml");
            System.IO.StreamReader sr = new System.IO.StreamReader(stream, System.Text.Encoding.GetEncoding("UTF-8"));
            MS.ReadXml(sr);
            // The old table is removed first because a DataSet cannot hold two tables with the
            // same name. Copy is needed because a DataTable that still belongs to MS cannot be
            // added to another DataSet.
            D.T.Tables.Remove("MainMenu");
            D.T.Tables.Add(MS.Tables["MainMenu"].Copy());
            //変更処理を終了
            D.InvokeEvent = true;
            D.ForcedInvokeCalculate();
            // The menu is cleared first and then repopulated, in that order.
            Form.TopMenuInit(FormMain.TopMenuInitType.MenuClear, true);
            Form.TopMenuInit(FormMain.TopMenuInitType.SetMenuList, true);
        }

        private void button9_Click(object sender, EventArgs e)
        {
            // Shows the number of bytes the garbage collector counts as allocated, without forcing
            // a collection first (false), formatted with group separators, e.g. 12,345,678.
            MessageBox.Show(GC.GetTotalMemory(false).ToString("N0"));
        }

        /// <summary>
        /// Lists each KSYAIN1 row's C1, C11 and C14 in dataGridView7 in VIEWIDX order, then shows
        /// the memo lines of the first listed row. The grid is not cleared here, so each call
        /// appends another copy of the list.
        /// </summary>
        private void LoadTekiyoData()
        {
            DataRow[] dr = D.T.Tables["KSYAIN1"].Select("", "VIEWIDX");

            foreach (DataRow row2 in dr)
            {
                // The first value goes into the grid column named C1, which is what SetTekiyo
                // later reads back as the key.
                dataGridView7.Rows.Add(row2["C1"], row2["C11"], row2["C14"]);
            }

            if(dataGridView7.Rows.Count > 0)
            { 
                SetTekiyo(dataGridView7.Rows[0].Cells["C1"].Value.ToString());
            }
        }

        /// <summary>
        /// Header clicks report RowIndex -1 and are ignored; any other click shows the memo lines
        /// for that row's C1.
        /// </summary>
        private void dataGridView7_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if(e.RowIndex >= 0)
            { 
                SetTekiyo(dataGridView7.Rows[e.RowIndex].Cells["C1"].Value.ToString());
            }
        }

        /// <summary>
        /// Empties all eighteen memo labels, so an employee with fewer lines, or with no KOBETU6 or
        /// KOBETU7 row, does not show text left over from the previous one.
        /// </summary>
        private void ClearLabelText()
        {
            label_eTax1.Text = "";
            label_eTax2.Text = "";
            label_eTax3.Text = "";
            label_eTax4.Text = "";
            label_eTax5.Text = "";
            label_eTax6.Text = "";

            label_eLTAX1.Text = "";
            label_eLTAX2.Text = "";
            label_eLTAX3.Text = "";


            label_eTaxOld1.Text = "";
            label_eTaxOld2.Text = "";
            label_eTaxOld3.Text = "";
            label_eTaxOld4.Text = "";
            label_eTaxOld5.Text = "";
            label_eTaxOld6.Text = "";

            label_eLTAXOld1.Text = "";
            label_eLTAXOld2.Text = "";
            label_eLTAXOld3.Text = "";

        }

        /// <summary>
        /// Shows the memo lines of the KOBETU6 and KOBETU7 rows whose VIEWIDX equals viewIDX_: up
        /// to six lines of C1267, three of C1268, six of C1311 and three of C1312. Callers pass
        /// KSYAIN1.C1, the same key the relations elsewhere join on.
        /// </summary>
        private void SetTekiyo(string viewIDX_)
        {
            ClearLabelText();

            string[] ary;

            // viewIDX_ goes into the filter unquoted, e.g. VIEWIDX = 7, so it must be a numeric
            // literal. Only the first matching row is used.
            DataRow[] dr = D.T.Tables["KOBETU6"].Select("VIEWIDX = " + viewIDX_, "VIEWIDX");

            if(dr.Length > 0)
            { 
                // Splitting on Environment.NewLine with StringSplitOptions.None keeps empty lines,
                // so a blank line still takes a label, and lines past the sixth are dropped. For
                // example, A, a newline, another newline, then B fills labels 1 to 3 with A, empty
                // and B.
                ary = ((string)dr[0]["C1267"]).Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
                for (int i = 0; i < ary.Length; i++)
                {
                    switch (i)
                    {
                        case 0:
                            label_eTax1.Text = ary[i];
                            break;
                        case 1:
                            label_eTax2.Text = ary[i];
                            break;
                        case 2:
                            label_eTax3.Text = ary[i];
                            break;
                        case 3:
                            label_eTax4.Text = ary[i];
                            break;
                        case 4:
                            label_eTax5.Text = ary[i];
                            break;
                        case 5:
                            label_eTax6.Text = ary[i];
                            break;
                        default:
                            break;
                    }
                }

                // Only three labels exist for C1268, so its fourth and later lines are ignored.
                ary = ((string)dr[0]["C1268"]).Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
                for (int i = 0; i < ary.Length; i++)
                {
                    switch (i)
                    {
                        case 0:
                            label_eLTAX1.Text = ary[i];
                            break;
                        case 1:
                            label_eLTAX2.Text = ary[i];
                            break;
                        case 2:
                            label_eLTAX3.Text = ary[i];
                            break;
                        default:
                            break;
                    }
                }
            }
            // KOBETU7 is looked up on its own, so the old-value labels are still filled even when
            // there is no KOBETU6 row.
            dr = D.T.Tables["KOBETU7"].Select("VIEWIDX = " + viewIDX_, "VIEWIDX");

            if (dr.Length > 0)
            {
                ary = ((string)dr[0]["C1311"]).Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
                for (int i = 0; i < ary.Length; i++)
                {
                    switch (i)
                    {
                        case 0:
                            label_eTaxOld1.Text = ary[i];
                            break;
                        case 1:
                            label_eTaxOld2.Text = ary[i];
                            break;
                        case 2:
                            label_eTaxOld3.Text = ary[i];
                            break;
                        case 3:
                            label_eTaxOld4.Text = ary[i];
                            break;
                        case 4:
                            label_eTaxOld5.Text = ary[i];
                            break;
                        case 5:
                            label_eTaxOld6.Text = ary[i];
                            break;
                        default:
                            break;
                    }
                }

                ary = ((string)dr[0]["C1312"]).Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
                for (int i = 0; i < ary.Length; i++)
                {
                    switch (i)
                    {
                        case 0:
                            label_eLTAXOld1.Text = ary[i];
                            break;
                        case 1:
                            label_eLTAXOld2.Text = ary[i];
                            break;
                        case 2:
                            label_eLTAXOld3.Text = ary[i];
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Acts on the text of the selected comboBox4 item. The employee-information entry passes
        /// the first cell of dataGridView8's first selected row to LoadGridKsyain, so that branch
        /// needs at least one selected row. Any other entry passes its own text to SetMynumberGrid.
        /// </summary>
        private void button11_Click(object sender, EventArgs e)
        {
            switch (comboBox4.SelectedItem.ToString())
            {
                case "社員情報":LoadGridKsyain(dataGridView8.SelectedRows[0].Cells[0].Value.ToString());break;
                default: SetMynumberGrid(comboBox4.SelectedItem.ToString());break;
            }
        }
    }
}
