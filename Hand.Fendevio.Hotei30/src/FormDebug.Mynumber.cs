/*
 * Shows and exports ID-number data on two debug tabs. For the type picked in comboBox4, employee
 * data uses a master grid (dataGridView8) whose current row fills a detail grid, and each other
 * listed type fills one grid straight from its table. The CSV button writes the same data from the
 * tables to a Shift_JIS file in the folder shown by label1. The shared field dataGridView names
 * the active grid: the combo handler sets it, and the fill and export code read it. The second tab
 * builds a transposed checklist in dataGridView10 from the tyohyoList field and keeps its folder
 * in label2.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Text;
using System.Drawing;

namespace Hand.Fendevio.Hotei30
{
    public partial class FormDebug : Form
    {
        #region マイナンバー

        /// <summary>
        /// Switches the visible panel and points the shared dataGridView field at the grid for the
        /// chosen type. Employee data shows panel8 with dataGridView9 and returns early after
        /// LoadGridKsyain, because that grid is filled per employee rather than by the string
        /// overload of SetMynumberGrid. Any other type shows panel7 with dataGridView6.
        /// </summary>
        private void comboBox4_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (comboBox4.SelectedItem.ToString())
            {
                case "社員情報":
                    panel7.Visible = false;
                    panel8.Visible = true;
                    dataGridView = dataGridView9;
                    this.LoadGridKsyain();
                    return;
                default:
                    panel7.Visible = true;
                    panel8.Visible = false;
                    dataGridView = dataGridView6;
                    // The same grid serves every non-employee type, so its first column is
                    // relabelled: "No." for basic information and "受給者No." for the rest.
                    this.dataGridView.Columns[0].HeaderText = (this.comboBox4.SelectedItem.ToString() == "基本情報" ? "No." : "受給者No.");
                    break;
            }
            // Only reached for non-employee types. It refills the grid from the table that belongs
            // to the selected text.
            this.SetMynumberGrid(comboBox4.SelectedItem.ToString());
        }

        /// <summary>
        /// 社員情報以外の印刷対象
        /// </summary>
        /// <param name="value_">印刷対象</param>
        private void SetMynumberGrid(string value_)
        {
            // Clears whichever grid the dataGridView field names, then adds five-cell rows. A type
            // text that matches no case leaves the grid empty.
            dataGridView.Rows.Clear();

            switch (value_)
            {
                // Basic information is a single row built from five scalar values read through D,
                // not from a table.
                case "基本情報":
                    dataGridView.Rows.Add(D["X_Number"].S, D["X_TYOSYUGIMUSYANM"].S
                                              , D["KKIHON_T_3_1_1"].S
                                              , D["KKIHON_T_3_1_3"].S
                                              , D["KKIHON_T_3_1_5"].S);
                    break;
                case "退職所得":
                    // An empty filter with the sort "VIEWIDX" returns every row of the table
                    // ordered by VIEWIDX, so grid rows follow that order. Each table case puts C11
                    // first, followed by four columns that differ by table.
                    DataRow[] T1 = D.T.Tables["TAISYK1"].Select("", "VIEWIDX");   //退職所得
                    if (T1.Length > 0)
                    {
                        foreach (DataRow r_ in T1)
                        {
                            dataGridView.Rows.Add(r_["C11"], r_["C19"], r_["C102"], r_["C181"], r_["C185"]);
                        }
                    }
                    break;
                case "受給者(報酬料金等)情報":
                    // Same pattern as the retirement case; only the table and the four columns
                    // after C11 change. button13_Click reads the same tables and columns, so a
                    // change here should be mirrored there.
                    DataRow[] JK1 = D.T.Tables["KJUKYU1"].Select("", "VIEWIDX");  //受給者(報酬料金等)情報
                    if (JK1.Length > 0)
                    {
                        foreach (DataRow r_ in JK1)
                        {
                            dataGridView.Rows.Add(r_["C11"], r_["C15"], r_["C21"], r_["C23"], r_["C25"]);
                        }
                    }
                    break;
                case "受給者(不動産)情報":
                    DataRow[] FD1 = D.T.Tables["KFUDOU1"].Select("", "VIEWIDX"); //受給者(不動産)情報
                    if (FD1.Length > 0)
                    {
                        foreach (DataRow r_ in FD1)
                        {
                            dataGridView.Rows.Add(r_["C11"], r_["C16"], r_["C17"], r_["C19"], r_["C21"]);
                        }
                    }
                    break;
                case "非居住者等":
                    DataRow[] HK1 = D.T.Tables["HIKYJU1"].Select("", "VIEWIDX"); //非居住者等情報
                    if (HK1.Length > 0)
                    {
                        foreach (DataRow r_ in HK1)
                        {
                            dataGridView.Rows.Add(r_["C11"], r_["C15"], r_["C85"], r_["C185"], r_["C189"]);
                        }
                    }
                    break;
                case "配当等":
                    DataRow[] HT1 = D.T.Tables["HAITOU1"].Select("", "VIEWIDX"); //配当等情報
                    if (HT1.Length > 0)
                    {
                        foreach (DataRow r_ in HT1)
                        {
                            dataGridView.Rows.Add(r_["C11"], r_["C15"], r_["C47"], r_["C149"], r_["C153"]);
                        }
                    }
                    break;
            }

            // Shading is applied after all rows are added, so it covers every row whatever the
            // type.
            if (dataGridView.Rows.Count > 0)
            {
                foreach (DataGridViewRow row_ in dataGridView.Rows)
                {
                    row_.Cells[0].Style.BackColor = Color.LightGray;
                    row_.Cells[1].Style.BackColor = Color.LightGray;
                }
            }
        }

        /// <summary>
        /// 社員情報の印刷対象
        /// </summary>
        /// <param name="value_">社員</param>
        private void SetMynumberGrid(string[] value_)
        {
            // Fills the detail grid for one employee from the five values GetSyainRow takes from
            // the master grid. value_[0] is the key C1 that links to KOBETU2 through VIEWIDX,
            // value_[1] is the name C14, and value_[2] to value_[4] are C34, C36 and C38.
            dataGridView.Rows.Clear();
            // The key is quoted into the filter as text, and only the first matching KOBETU2 row
            // is used. If nothing matches, the grid stays empty, including the employee's own row.
            DataRow[] KB2 = D.T.Tables["KOBETU2"].Select("VIEWIDX = '" + value_[0] + "'");
            if (KB2.Length > 0)
            {
                DataRow r_ = (DataRow)KB2[0];
                //本人
                dataGridView.Rows.Add(value_[1], "本人", value_[2], value_[3], value_[4]);

                // Eleven family slots sit at a stride of 20 columns: slot i reads C(421+20i),
                // C(422+20i), C(1502+20i), C(1506+20i) and C(1508+20i). For i = 0 that is C421,
                // C422, C1502, C1506 and C1508; for i = 10 it is C621, C622, C1702, C1706 and
                // C1708. All eleven rows are added even when empty, whereas the CSV output skips
                // slots whose five values are all empty.
                for (int i = 0; i < 11; i++)
                {
                    dataGridView.Rows.Add(r_[string.Format("C{0}", 421 + (i * 20))],
                                          r_[string.Format("C{0}", 422 + (i * 20))],
                                          r_[string.Format("C{0}", 1502 + (i * 20))],
                                          r_[string.Format("C{0}", 1506 + (i * 20))],
                                          r_[string.Format("C{0}", 1508 + (i * 20))]);
                }
            }

            // Shading also runs when no KOBETU2 row was found; the loop then has no rows to visit.
            foreach (DataGridViewRow row_ in dataGridView.Rows)
            {
                row_.Cells[0].Style.BackColor = Color.LightGray;
                row_.Cells[1].Style.BackColor = Color.LightGray;
            }
        }

        /// <summary>
        /// 社員グリッド表示処理
        /// </summary>
        /// <param name="C1">No</param>
        private void LoadGridKsyain(string C1 = "")
        {
            // Rebuilds the employee master grid from KSYAIN1 in VIEWIDX order, then selects a row
            // and fills the detail grid from it. C1 chooses the current employee: the last row
            // whose C1 text equals it, otherwise row 0. The default empty argument therefore
            // selects the first row unless some row's C1 is empty.
            dataGridView8.Rows.Clear();

            DataRow[] K1 = D.T.Tables["KSYAIN1"].Select("", "VIEWIDX");
            // With no employee rows nothing is selected, and the detail grid keeps the rows it
            // already had.
            if (K1.Length > 0)
            {
                int idx_ = 0;
                int index_ = 0;
                foreach (DataRow r_ in K1)
                {
                    // Cell 0 holds C1, the key later used to find the KOBETU2 row, and cell 1
                    // holds C11. GetSyainRow depends on this column order.
                    dataGridView8.Rows.Add(r_["C1"], r_["C11"], r_["C14"], r_["C34"], r_["C36"], r_["C38"]);
                    if (r_["C1"].ToString() == C1)
                    {
                        idx_ = index_;
                    }
                    index_++;
                }


                // Making cell 1 of the chosen row current moves the selection there. The detail
                // grid is then filled directly from the same row index.
                dataGridView8.CurrentCell = dataGridView8.Rows[idx_].Cells[1];
                string[] syainrow_ = this.GetSyainRow(idx_);
                SetMynumberGrid(syainrow_);
            }
        }

        private void dataGridView8_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells report a negative row index and are ignored. Entering any cell of a
            // data row refreshes the detail grid for that employee.
            if (e.RowIndex >= 0)
            {
                string[] syainrow_ = this.GetSyainRow(e.RowIndex);
                SetMynumberGrid(syainrow_);
            }
        }

        private string[] GetSyainRow(int index_)
        {
            // Takes cells 0, 2, 3, 4 and 5 of the given master row, skipping cell 1 (C11), in the
            // order the string-array overload of SetMynumberGrid expects. Each of these cells must
            // hold a value, because ToString is called on it.
            string[] f = {dataGridView8.Rows[index_].Cells[0].Value.ToString(),
                          dataGridView8.Rows[index_].Cells[2].Value.ToString(),
                          dataGridView8.Rows[index_].Cells[3].Value.ToString(),
                          dataGridView8.Rows[index_].Cells[4].Value.ToString(),
                          dataGridView8.Rows[index_].Cells[5].Value.ToString()};

            return f;
        }

        private void button12_Click(object sender, EventArgs e)
        {
            // The prompt names the selected type. Only the folder is chosen here; the file name is
            // built when the output runs.
            folderBrowserDialog1.Description = "マイナンバーID(" + comboBox4.SelectedItem.ToString() + ").csvの保存先を選択して下さい。";
            if (this.folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                // label1 stores the chosen folder, and button13_Click writes into whatever path
                // label1 shows. Cancelling leaves the label unchanged.
                this.label1.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        /// <summary>
        /// CSVファイル出力
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button13_Click(object sender, EventArgs e)
        {
            // The check looks at the grid the dataGridView field names, which is the one shown for
            // the current type. For employee data that is the detail grid of the current employee,
            // although the file itself is written from all tables.
            if (dataGridView.Rows.Count == 0)
            {
                MessageBox.Show("出力対象のデータがありません。");
                return;
            }
            if (MessageBox.Show(comboBox4.SelectedItem.ToString() + "のCSV出力を行いますか？",
                "確認", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
            {
                return;
            }

            // Two types get shorter names for the file, and the rest use the combo text as it is.
            string syurui = "";
            switch (comboBox4.SelectedItem.ToString())
            {
                case "受給者(報酬料金等)情報":
                    syurui = "報酬料金等";
                    break;
                case "受給者(不動産)情報":
                    syurui = "不動産";
                    break;
                default:
                    syurui = comboBox4.SelectedItem.ToString();
                    break;
            }

            //格納先とファイル名
            DateTime dt_ = DateTime.Now;
            // Date and time parts are not zero-padded, so a time of 9:05:07 becomes "_9_5_7" at
            // the end of the name. Names differ from second to second.
            string fullFileName_ = string.Format("マイナンバーID({0})_{1}_{2}_{3}_{4}_{5}_{6}.csv", syurui,
                                                  dt_.Year, dt_.Month, dt_.Day, dt_.Hour, dt_.Minute, dt_.Second);
            // Employee output has seven columns, adding the employee name and the relationship.
            // The other types have five columns, matching their five-value rows.
            string fullColName_ = comboBox4.SelectedItem.ToString() == "社員情報" ?
                                  "No.,社員名,氏名,続柄,マイナンバーID,マイナンバーID(訂正),マイナンバーID(訂正元)" : "No.,氏名,マイナンバーID,マイナンバーID(訂正),マイナンバーID(訂正元)";
            try
            {
                // The file is opened with append set to false, so an existing file of the same
                // name is overwritten, and the text is encoded as Shift_JIS. The using block
                // closes the writer before the completion message appears.
                using (StreamWriter writer = new System.IO.StreamWriter(System.IO.Path.Combine(this.label1.Text, fullFileName_),
                                                                        false, Encoding.GetEncoding("SJIS")))
                {
                    writer.WriteLine(fullColName_);
                    switch (comboBox4.SelectedItem.ToString())
                    {
                        case "基本情報":
                            #region 基本情報

                            // The single line is written unless all five values are empty.
                            if (!(string.IsNullOrEmpty(D["X_Number"].S)
                                && string.IsNullOrEmpty(D["X_TYOSYUGIMUSYANM"].S)
                                && string.IsNullOrEmpty(D["KKIHON_T_3_1_1"].S)
                                && string.IsNullOrEmpty(D["KKIHON_T_3_1_3"].S)
                                && string.IsNullOrEmpty(D["KKIHON_T_3_1_5"].S)))
                            {
                                writer.WriteLine(D["X_Number"].S + "," + D["X_TYOSYUGIMUSYANM"].S + "," + D["KKIHON_T_3_1_1"].S + ","
                                                            + D["KKIHON_T_3_1_3"].S + "," + D["KKIHON_T_3_1_5"].S);
                            }
                            #endregion
                            break;
                        case "社員情報":
                            #region 社員情報
                            DataRow[] K1 = D.T.Tables["KSYAIN1"].Select("", "VIEWIDX");
                            if (K1.Length > 0)
                            {
                                foreach (DataRow r_ in K1)
                                {
                                    // Each employee's own line comes first and is always written,
                                    // with "本人" in the relationship column. The employee's family
                                    // lines follow it.
                                    writer.WriteLine(r_["C11"].ToString() + "," + r_["C14"].ToString() + "," + r_["C14"].ToString() + "," + "本人" + ","
                                                     + r_["C34"].ToString() + "," + r_["C36"].ToString() + "," + r_["C38"].ToString());

                                    string no_ = r_["C11"].ToString();
                                    string syainName_ = r_["C14"].ToString();

                                    //家族①～⑪の部分
                                    DataRow[] KB2 = D.T.Tables["KOBETU2"].Select("VIEWIDX = '" + r_["C1"].ToString() + "'");
                                    if (KB2.Length > 0)
                                    {
                                        for (int i = 0; i < 11; i++)
                                        {
                                            if (!(string.IsNullOrEmpty(KB2[0][string.Format("C{0}", 421 + (i * 20))].ToString()) &&
                                                string.IsNullOrEmpty(KB2[0][string.Format("C{0}", 422 + (i * 20))].ToString()) &&
                                                string.IsNullOrEmpty(KB2[0][string.Format("C{0}", 1502 + (i * 20))].ToString()) &&
                                                string.IsNullOrEmpty(KB2[0][string.Format("C{0}", 1506 + (i * 20))].ToString()) &&
                                                string.IsNullOrEmpty(KB2[0][string.Format("C{0}", 1508 + (i * 20))].ToString())))
                                            {
                                                writer.WriteLine(no_ + "," + syainName_ + "," +
                                                                 KB2[0][string.Format("C{0}", 421 + (i * 20))].ToString() + "," +
                                                                 KB2[0][string.Format("C{0}", 422 + (i * 20))].ToString() + "," +
                                                                 KB2[0][string.Format("C{0}", 1502 + (i * 20))].ToString() + "," +
                                                                 KB2[0][string.Format("C{0}", 1506 + (i * 20))].ToString() + "," +
                                                                 KB2[0][string.Format("C{0}", 1508 + (i * 20))].ToString());
                                            }
                                        }
                                    }
                                }
                            }
                            #endregion
                            break;
                        case "退職所得":
                            #region 退職所得
                            DataRow[] T1 = D.T.Tables["TAISYK1"].Select("", "VIEWIDX");   //退職所得
                            if (T1.Length > 0)
                            {
                                foreach (DataRow r_ in T1)
                                {
                                    // A row is written when C11 is non-zero or any of its four
                                    // other values is non-empty, so all-blank rows are skipped.
                                    // The unboxing cast needs C11 to hold a decimal; any other
                                    // stored value, DBNull included, throws InvalidCastException,
                                    // which the catch below reports.
                                    if ((decimal)r_["C11"] != 0 ||
                                        !string.IsNullOrEmpty(r_["C19"].ToString()) ||
                                        !string.IsNullOrEmpty(r_["C102"].ToString()) ||
                                        !string.IsNullOrEmpty(r_["C181"].ToString()) ||
                                        !string.IsNullOrEmpty(r_["C185"].ToString()))
                                    {
                                        writer.WriteLine(r_["C11"].ToString() + "," + r_["C19"].ToString() + "," + r_["C102"].ToString() + ","
                                                         + r_["C181"].ToString() + "," + r_["C185"].ToString());
                                    }
                                }
                            }
                            #endregion
                            break;
                        case "受給者(報酬料金等)情報":
                            #region 受給者(報酬料金等)情報
                            DataRow[] JK1 = D.T.Tables["KJUKYU1"].Select("", "VIEWIDX");   //受給者(報酬料金等)情報
                            if (JK1.Length > 0)
                            {
                                foreach (DataRow r_ in JK1)
                                {
                                    // Same rule as the retirement case, applied to this table's
                                    // columns, which are also the ones shown in the grid.
                                    if ((decimal)r_["C11"] != 0 ||
                                        !string.IsNullOrEmpty(r_["C15"].ToString()) ||
                                        !string.IsNullOrEmpty(r_["C21"].ToString()) ||
                                        !string.IsNullOrEmpty(r_["C23"].ToString()) ||
                                        !string.IsNullOrEmpty(r_["C25"].ToString()))
                                    {
                                        writer.WriteLine(r_["C11"].ToString() + "," + r_["C15"].ToString() + "," + r_["C21"].ToString() + ","
                                                         + r_["C23"].ToString() + "," + r_["C25"].ToString());
                                    }
                                }
                            }
                            #endregion
                            break;
                        case "受給者(不動産)情報":
                            #region 受給者(不動産)情報
                            DataRow[] FD1 = D.T.Tables["KFUDOU1"].Select("", "VIEWIDX"); //受給者(不動産)情報
                            if (FD1.Length > 0)
                            {
                                foreach (DataRow r_ in FD1)
                                {
                                    if ((decimal)r_["C11"] != 0 ||
                                        !string.IsNullOrEmpty(r_["C16"].ToString()) ||
                                        !string.IsNullOrEmpty(r_["C17"].ToString()) ||
                                        !string.IsNullOrEmpty(r_["C19"].ToString()) ||
                                        !string.IsNullOrEmpty(r_["C21"].ToString()))
                                    {
                                        writer.WriteLine(r_["C11"].ToString() + "," + r_["C16"].ToString() + "," + r_["C17"].ToString() + ","
                                                         + r_["C19"].ToString() + "," + r_["C21"].ToString());
                                    }
                                }
                            }
                            #endregion
                            break;
                        case "非居住者等":
                            #region 非居住者等情報
                            DataRow[] HK1 = D.T.Tables["HIKYJU1"].Select("", "VIEWIDX"); //非居住者等情報
                            if (HK1.Length > 0)
                            {
                                foreach (DataRow r_ in HK1)
                                {
                                    if ((decimal)r_["C11"] != 0 ||
                                        !string.IsNullOrEmpty(r_["C15"].ToString()) ||
                                        !string.IsNullOrEmpty(r_["C85"].ToString()) ||
                                        !string.IsNullOrEmpty(r_["C185"].ToString()) ||
                                        !string.IsNullOrEmpty(r_["C189"].ToString()))
                                    {
                                        writer.WriteLine(r_["C11"].ToString() + "," + r_["C15"].ToString() + "," + r_["C85"].ToString() + ","
                                                         + r_["C185"].ToString() + "," + r_["C189"].ToString());
                                    }
                                }
                            }
                            #endregion
                            break;
                        case "配当等":
                            #region 配当等情報
                            DataRow[] HT1 = D.T.Tables["HAITOU1"].Select("", "VIEWIDX"); //配当等情報
                            if (HT1.Length > 0)
                            {
                                foreach (DataRow r_ in HT1)
                                {
                                    if ((decimal)r_["C11"] != 0 ||
                                        !string.IsNullOrEmpty(r_["C15"].ToString()) ||
                                        !string.IsNullOrEmpty(r_["C47"].ToString()) ||
                                        !string.IsNullOrEmpty(r_["C149"].ToString()) ||
                                        !string.IsNullOrEmpty(r_["C153"].ToString()))
                                    {
                                        writer.WriteLine(r_["C11"].ToString() + "," + r_["C15"].ToString() + "," + r_["C47"].ToString() + ","
                                                         + r_["C149"].ToString() + "," + r_["C153"].ToString());
                                    }
                                }
                            }
                            #endregion
                            break;
                    }
                }
                // On success the message shows the full path of the written file.
                MessageBox.Show("CSV出力が完了しました。" + Environment.NewLine + Environment.NewLine + Path.Combine(this.label1.Text, fullFileName_));
            }
            catch (Exception exp)
            {
                // Any exception while opening or writing ends the output and shows its message;
                // this includes an unusable folder in label1 and a failed cast. Nothing is
                // rethrown.
                MessageBox.Show("CSV出力が失敗しました。" + Environment.NewLine + Environment.NewLine + exp.Message);
            }
        }

        #endregion

        #region マイナンバー提出用

        private void comboBox5_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the selection and pressing button16 both rebuild the checklist for the
            // selected form.
            this.PreViewMynumberTyohyo(comboBox5.SelectedItem.ToString());
        }
        private void button16_Click(object sender, EventArgs e)
        {
            this.PreViewMynumberTyohyo(comboBox5.SelectedItem.ToString());
        }

        /// <summary>
        /// マイナンバー提出用チェックリスト表示
        /// </summary>
        /// <param name="value_">提出対象</param>
        private void PreViewMynumberTyohyo(string value_)
        {
            // Builds a transposed view. tyohyoList collects one string array per grid column: the
            // first is the TYOHYO_ label array, and each further one holds a record's values. Row
            // i of the grid is made from element i of every array. Columns, rows and the list are
            // cleared first, so nothing from the previous form remains.
            dataGridView10.Columns.Clear();
            dataGridView10.Rows.Clear();
            tyohyoList.Clear();

            #region 項目名set
            // Column 0 holds the item labels. Its header is a single space, so the blank-column
            // pass below treats it as unnamed.
            DataGridViewColumn blankColumn = new DataGridViewColumn();
            blankColumn.HeaderText = " ";
            blankColumn.Width = 155;
            blankColumn.CellTemplate = new DataGridViewTextBoxCell();
            dataGridView10.Columns.Add(blankColumn);

            #endregion

            DataRow[] R1;
            string[] strKoumoku = null;

            switch (value_)
            {
                case "KOBETU6":
                    tyohyoList.Add(TYOHYO_KOBETU6);
                    // Cloning here gives strKoumoku the label count even when no record exists, so
                    // the rows below still list every label.
                    strKoumoku = (string[])TYOHYO_KOBETU6.Clone();

                    // Employees drive this case. Each KSYAIN1 row is looked up in KOBETU6 by its
                    // C1 key, and only employees with a matching row get a column, headed by their
                    // name in C14. Each column is added together with its list entry, which keeps
                    // the column count equal to the number of arrays.
                    R1 = D.T.Tables["KSYAIN1"].Select("", "VIEWIDX");
                    if (R1.Length > 0)
                    {
                        foreach (DataRow r_ in R1)
                        {
                            DataRow[] KB6 = D.T.Tables["KOBETU6"].Select("VIEWIDX = '" + r_["C1"].ToString() + "'");
                            if (KB6.Length > 0)
                            {
                                DataRow r_2 = (DataRow)KB6[0];
                                blankColumn = new DataGridViewColumn();
                                blankColumn.HeaderText = r_["C14"].ToString();
                                blankColumn.Width = 230;
                                blankColumn.CellTemplate = new DataGridViewTextBoxCell();
                                dataGridView10.Columns.Add(blankColumn);

                                // A fresh clone per record keeps each record's values in an array
                                // of its own. Filling one shared array would make every column
                                // show the last record and would also overwrite the label array.
                                strKoumoku = (string[])TYOHYO_KOBETU6.Clone();
                                for (int i = 0; i < strKoumoku.Length; i++)
                                {
                                    // TYOHYO_KOBETU6_MN[i] names the source column for label i, so
                                    // the _MN array needs at least as many entries as the label
                                    // array.
                                    strKoumoku[i] = r_2[TYOHYO_KOBETU6_MN[i]].ToString();
                                }
                                tyohyoList.Add(strKoumoku);
                            }
                        }
                    }
                    break;
                // KOBETU7 and the remaining forms read their own table directly, adding one column
                // per row in VIEWIDX order. Only the header column changes (C1297 here, C19 or C15
                // below), along with the label and column-name arrays.
                case "KOBETU7":
                    tyohyoList.Add(TYOHYO_KOBETU7);
                    strKoumoku = (string[])TYOHYO_KOBETU7.Clone();
                    R1 = D.T.Tables["KOBETU7"].Select("", "VIEWIDX");
                    if (R1.Length > 0)
                    {
                        foreach (DataRow r_ in R1)
                        {
                            blankColumn = new DataGridViewColumn();
                            blankColumn.HeaderText = r_["C1297"].ToString();
                            blankColumn.Width = 230;
                            blankColumn.CellTemplate = new DataGridViewTextBoxCell();
                            dataGridView10.Columns.Add(blankColumn);

                            strKoumoku = (string[])TYOHYO_KOBETU7.Clone();
                            for (int i = 0; i < strKoumoku.Length; i++)
                            {
                                strKoumoku[i] = r_[TYOHYO_KOBETU7_MN[i]].ToString();
                            }

                            tyohyoList.Add(strKoumoku);
                        }
                    }
                    break;
                case "退職所得の源泉徴収票":
                    // Retirement records are headed by C19; the forms that follow use C15.
                    tyohyoList.Add(TYOHYO_TAISYK);
                    strKoumoku = (string[])TYOHYO_TAISYK.Clone();
                    R1 = D.T.Tables["TAISYK1"].Select("", "VIEWIDX");
                    if (R1.Length > 0)
                    {
                        foreach (DataRow r_ in R1)
                        {

                            blankColumn = new DataGridViewColumn();
                            blankColumn.HeaderText = r_["C19"].ToString();
                            blankColumn.Width = 230;
                            blankColumn.CellTemplate = new DataGridViewTextBoxCell();
                            dataGridView10.Columns.Add(blankColumn);

                            strKoumoku = (string[])TYOHYO_TAISYK.Clone();
                            for (int i = 0; i < strKoumoku.Length; i++)
                            {
                                strKoumoku[i] = r_[TYOHYO_TAISYK_MN[i]].ToString();
                            }

                            tyohyoList.Add(strKoumoku);
                        }
                    }
                    break;
                case "報酬等の支払調書":
                    tyohyoList.Add(TYOHYO_HOUSYU);
                    strKoumoku = (string[])TYOHYO_HOUSYU.Clone();
                    R1 = D.T.Tables["HOUSYU1"].Select("", "VIEWIDX");
                    if (R1.Length > 0)
                    {
                        foreach (DataRow r_ in R1)
                        {

                            blankColumn = new DataGridViewColumn();
                            blankColumn.HeaderText = r_["C15"].ToString();
                            blankColumn.Width = 230;
                            blankColumn.CellTemplate = new DataGridViewTextBoxCell();
                            dataGridView10.Columns.Add(blankColumn);

                            strKoumoku = (string[])TYOHYO_HOUSYU.Clone();
                            for (int i = 0; i < strKoumoku.Length; i++)
                            {
                                strKoumoku[i] = r_[TYOHYO_HOUSYU_MN[i]].ToString();
                            }

                            tyohyoList.Add(strKoumoku);
                        }
                    }
                    break;
                case "不動産の使用料等の支払調書":
                    tyohyoList.Add(TYOHYO_SIYORY);
                    strKoumoku = (string[])TYOHYO_SIYORY.Clone();
                    R1 = D.T.Tables["SIYORY1"].Select("", "VIEWIDX");
                    if (R1.Length > 0)
                    {
                        foreach (DataRow r_ in R1)
                        {

                            blankColumn = new DataGridViewColumn();
                            blankColumn.HeaderText = r_["C15"].ToString();
                            blankColumn.Width = 230;
                            blankColumn.CellTemplate = new DataGridViewTextBoxCell();
                            dataGridView10.Columns.Add(blankColumn);

                            strKoumoku = (string[])TYOHYO_SIYORY.Clone();
                            for (int i = 0; i < strKoumoku.Length; i++)
                            {
                                strKoumoku[i] = r_[TYOHYO_SIYORY_MN[i]].ToString();
                            }

                            tyohyoList.Add(strKoumoku);
                        }
                    }
                    break;
                case "不動産等の譲受けの対価の支払調書":
                    tyohyoList.Add(TYOHYO_YZRIUK);
                    strKoumoku = (string[])TYOHYO_YZRIUK.Clone();
                    R1 = D.T.Tables["YZRIUK1"].Select("", "VIEWIDX");
                    if (R1.Length > 0)
                    {
                        foreach (DataRow r_ in R1)
                        {

                            blankColumn = new DataGridViewColumn();
                            blankColumn.HeaderText = r_["C15"].ToString();
                            blankColumn.Width = 230;
                            blankColumn.CellTemplate = new DataGridViewTextBoxCell();
                            dataGridView10.Columns.Add(blankColumn);

                            strKoumoku = (string[])TYOHYO_YZRIUK.Clone();
                            for (int i = 0; i < strKoumoku.Length; i++)
                            {
                                strKoumoku[i] = r_[TYOHYO_YZRIUK_MN[i]].ToString();
                            }

                            tyohyoList.Add(strKoumoku);
                        }
                    }
                    break;
                case "不動産等のあっせん手数料の支払調書":
                    tyohyoList.Add(TYOHYO_ASSENN);
                    strKoumoku = (string[])TYOHYO_ASSENN.Clone();
                    R1 = D.T.Tables["ASSENN1"].Select("", "VIEWIDX");
                    if (R1.Length > 0)
                    {
                        foreach (DataRow r_ in R1)
                        {

                            blankColumn = new DataGridViewColumn();
                            blankColumn.HeaderText = r_["C15"].ToString();
                            blankColumn.Width = 230;
                            blankColumn.CellTemplate = new DataGridViewTextBoxCell();
                            dataGridView10.Columns.Add(blankColumn);

                            strKoumoku = (string[])TYOHYO_ASSENN.Clone();
                            for (int i = 0; i < strKoumoku.Length; i++)
                            {
                                strKoumoku[i] = r_[TYOHYO_ASSENN_MN[i]].ToString();
                            }

                            tyohyoList.Add(strKoumoku);
                        }
                    }
                    break;
                case "非居住者等の支払調書":
                    tyohyoList.Add(TYOHYO_HIKYJU);
                    strKoumoku = (string[])TYOHYO_HIKYJU.Clone();
                    R1 = D.T.Tables["HIKYJU1"].Select("", "VIEWIDX");
                    if (R1.Length > 0)
                    {
                        foreach (DataRow r_ in R1)
                        {

                            blankColumn = new DataGridViewColumn();
                            blankColumn.HeaderText = r_["C15"].ToString();
                            blankColumn.Width = 230;
                            blankColumn.CellTemplate = new DataGridViewTextBoxCell();
                            dataGridView10.Columns.Add(blankColumn);

                            strKoumoku = (string[])TYOHYO_HIKYJU.Clone();
                            for (int i = 0; i < strKoumoku.Length; i++)
                            {
                                strKoumoku[i] = r_[TYOHYO_HIKYJU_MN[i]].ToString();
                            }

                            tyohyoList.Add(strKoumoku);
                        }
                    }
                    break;
                case "配当等の支払調書":
                    tyohyoList.Add(TYOHYO_HAITOU);
                    strKoumoku = (string[])TYOHYO_HAITOU.Clone();
                    R1 = D.T.Tables["HAITOU1"].Select("", "VIEWIDX");
                    if (R1.Length > 0)
                    {
                        foreach (DataRow r_ in R1)
                        {

                            blankColumn = new DataGridViewColumn();
                            blankColumn.HeaderText = r_["C15"].ToString();
                            blankColumn.Width = 230;
                            blankColumn.CellTemplate = new DataGridViewTextBoxCell();
                            dataGridView10.Columns.Add(blankColumn);

                            strKoumoku = (string[])TYOHYO_HAITOU.Clone();
                            for (int i = 0; i < strKoumoku.Length; i++)
                            {
                                strKoumoku[i] = r_[TYOHYO_HAITOU_MN[i]].ToString();
                            }

                            tyohyoList.Add(strKoumoku);
                        }
                    }
                    break;
            }

            //項目の格納
            for (int i = 0; i < strKoumoku.Length; i++)
            {
                // Each row takes element i from every array in tyohyoList, and a string[] passed
                // to Rows.Add fills one cell per element. For example, labels plus three records
                // give row i four cells: the label and the three values. Every array has
                // strKoumoku's length because each one is the label array or a clone of it.
                List<string> row = new List<string>();
                foreach (string[] s in tyohyoList)
                {
                    row.Add(s[i].ToString());
                }
                dataGridView10.Rows.Add(row.ToArray());
            }

            //不要な列を削除
            for (int i = dataGridView10.Columns.Count - 1; i >= 0; i--)
            {
                // Columns are scanned from the right, so RemoveAt does not shift the columns still
                // to be visited. A column is a candidate only if its header is empty after spaces
                // are removed, which covers the label column and records with a blank header
                // value. A candidate is removed when all its cells are empty; a column with a
                // non-blank header is always kept.
                bool is_empty = true;
                if (string.IsNullOrEmpty(dataGridView10.Columns[i].HeaderText.Replace(" ", "")))
                {
                    foreach (DataGridViewRow r_ in dataGridView10.Rows)
                    {
                        //項目名部を色分け
                        if (i == 0)
                        {
                            // The label column always has a blank header, so it is shaded here
                            // while its cells are checked.
                            r_.Cells[i].Style.BackColor = Color.LightGray;
                        }

                        if (!string.IsNullOrEmpty(r_.Cells[i].Value.ToString()))
                        {
                            is_empty = false;
                        }
                    }

                    if (is_empty)
                    {
                        // For example, a record with an empty header and all values empty is
                        // dropped, while one with an empty header but any value present is kept.
                        dataGridView10.Columns.RemoveAt(i);
                    }
                }
            }
        }

        private void button14_Click(object sender, EventArgs e)
        {
            // Three real-estate forms get shorter names for the prompt, and the others use the
            // combo text.
            string syurui = "";
            switch (comboBox5.SelectedItem.ToString())
            {
                case "不動産の使用料等の支払調書":
                    syurui = "不動産使用料の支払調書";
                    break;
                case "不動産等の譲受けの対価の支払調書":
                    syurui = "不動産譲受けの支払調書";
                    break;
                case "不動産等のあっせん手数料の支払調書":
                    syurui = "不動産あっせん支払調書";
                    break;
                default:
                    syurui = comboBox5.SelectedItem.ToString();
                    break;
            }

            folderBrowserDialog1.Description = "マイナンバーID(" + syurui + ").csvの保存先を選択して下さい。";
            if (this.folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                // label2 keeps the chosen folder for this tab. Cancelling leaves it unchanged.
                this.label2.Text = folderBrowserDialog1.SelectedPath;
            }
        }
        #endregion
    }
}
