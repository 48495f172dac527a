/*
 * Loads person records from the KSYAIN1 and KOBETU2, TAISYK1, KJUKYU1 and KFUDOU1 tables of
 * base.D.T into mynumberGrid1, 4, 5 and 6. For each person it looks up the stored number id in the
 * NUMBER1 table of base.D.CipherD.T and passes the row found, or null, to SetGridSub. SyainInit
 * fills mynumberGrid1 first and then builds the employee list in dataGridView1 from it. The list's
 * key column (KSYAIN1 C1) equals the grid rows' filter column, and selecting a list entry shows
 * only that employee's own rows and family rows. Row-activation handlers refresh the detail labels
 * and enable a buttonInvalid* button only when a row's Key equals its teiseiSrcKey. Every routine
 * swallows exceptions, so a failure leaves a grid or its labels partly filled instead of stopping
 * the dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.MyNumberInput;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;

using System.Data;

using System.Security.Principal;

using Hand.Fendevio;

namespace Hand.Fendevio.Hotei30

{
    public partial class MyNumberInputDialogHotei2 : Hand.Fendevio.Lambda.MyNumberInput.FormMyNumberBase
    {

        /// <summary>
        /// 従業員、本人欄に入力する従業員一覧を作成
        /// </summary>
        private void SyainInit()
        {
            // Rebuilds mynumberGrid1. For each named KSYAIN1 employee it adds one 本人 row per
            // linked KOBETU2 row, followed by up to eleven family rows read from that same KOBETU2
            // row. It then rebuilds the employee list and shows the current employee's rows. The
            // grid must be filled before SetSyainList runs, because the list's unentered-only
            // filter is computed from the grid's Number cells.
            DataRow[] syainRow;
            DataRow[] detailRow;
            List<string> fuyouSyain = new List<string>();

            // Layout stays suspended for the whole rebuild. ResumeLayout at the end sits after the
            // catch, so it still runs when the try block throws.
            mynumberGrid1.SuspendLayout();

            try
            {
                // Clearing first means a second call replaces the rows instead of appending to
                // them.
                mynumberGrid1.Uds.Rows.Clear();                                                         // グリッド情報を全て消去
                // The empty filter selects every employee, and sorting by VIEWIDX fixes the order
                // in which their rows enter the grid.
                syainRow = base.D.T.Tables["KSYAIN1"].Select("", "VIEWIDX");                            // 従業員情報取得

                for (int i = 0; i < syainRow.Length; i++)
                {
                    // KOBETU2 rows are matched on their VIEWIDX against the employee's C1, which
                    // goes into the expression unquoted, as a number. So every row built in this
                    // pass has a filter value equal to that C1.
                    detailRow = base.D.T.Tables["KOBETU2"].Select("VIEWIDX = " + syainRow[i]["C1"].ToString(), "VIEWIDX");    // 所属個別データ取得

                    // An employee with no KOBETU2 row gets no grid rows, including no family rows,
                    // although the full list in SetSyainList still shows that employee.
                    if (detailRow.Length > 0)
                    {
                        // Each matching KOBETU2 row produces its own 本人 row plus its own family
                        // rows, so two matches give the employee two sets of rows.
                        for (int j = 0; j < detailRow.Length; j++)
                        {
                            // parentkey carries the 本人 row's Key into the SubKey of the family
                            // rows built from the same KOBETU2 row.
                            string parentkey = "";

                            // 従業員情報を表示
                            #region 本人
                            if (syainRow[i]["C14"].ToString() != "")    // 氏名指定があるもの
                            {
                                // Rows are built only when C14 (the name) is non-empty.
                                // SetSyainList skips nameless employees in the same way.
                                UltraDataRow rKihon = null;

                                // マイナンバーのチェック
                                DataRow CipherD1 = null;
                                string filterText = "";
                                if (fuyouSyain.IndexOf(syainRow[i]["C34"].ToString()) == -1)
                                {
                                    rKihon = mynumberGrid1.Uds.Rows.Add();                              // グリッドに一行追加

                                    // The employee's C34 value is the number id, matched as a
                                    // quoted string against NUMBER1.mynumber_id.
                                    filterText = "mynumber_id = '" + syainRow[i]["C34"].ToString() + "'";       // PGで使用する識別子 2015.10.1
                                    // NUMBER1 is consulted only when IsNUMBER1Table is true and
                                    // C34 is non-empty. In every other case, and when nothing
                                    // matches, CipherD1 stays null and SetGridSub receives null.
                                    if (IsNUMBER1Table && syainRow[i]["C34"].ToString() != "" && base.D.CipherD.T.Tables["NUMBER1"].Select(filterText, "").Length > 0)
                                    {
                                        // When several NUMBER1 rows match, only the first is used.
                                        CipherD1 = base.D.CipherD.T.Tables["NUMBER1"].Select(filterText, "")[0];
                                    }

                                    // SetGridSub runs before the Key read below, so parentkey
                                    // takes whatever Key the row holds after that call.
                                    SetGridSub(rKihon, CipherD1, syainRow[i]["C34"].ToString());

                                    rKihon["shimei"] = syainRow[i]["C14"].ToString();                 // 氏名
                                    rKihon["zokugara"] = "本人";                                      // 続柄
                                    parentkey = rKihon["Key"].ToString();                               // 家族の親の従業員Key保存
                                    rKihon["SubKey"] = "";                                              // 家族の親の従業員Key
                                    // ViewIndex "0" marks the 本人 row, and family rows carry their
                                    // slot number from 1 to 11. CellChange and TenkiDeleteDay test
                                    // for "0" to tell the 本人 row apart from family rows.
                                    rKihon["ViewIndex"] = "0";                                          // マイナンバー種別
                                    // Because of the KOBETU2 select, this value equals the
                                    // employee's C1. HiddenSyainSyousai compares it with the
                                    // list's key cell.
                                    rKihon["filter"] = detailRow[j]["VIEWIDX"].ToString();              // 所属個別VIEWIDX
                                    rKihon["oldFuyou"] = "0";                                           // 扶養対象者(旧)
                                    rKihon["No"] = syainRow[i]["C11"].ToString();                       // 従業員番号取得
                                    rKihon["furigana"] = syainRow[i]["C13"].ToString();                 // ふりがな取得

                                    // mynumColumn records which source column held the person's
                                    // number id (C34 for the 本人 row), and srcVIEWIDX records the
                                    // source row's VIEWIDX.
                                    rKihon["mynumColumn"] = "C34";                                      // 本人のマイナンバー
                                    rKihon["srcVIEWIDX"] = syainRow[i]["VIEWIDX"].ToString();           // VIEWIDX
                                    rKihon["teiseiKey"] = syainRow[i]["C36"].ToString();                // 訂正KEY
                                    rKihon["teiseiSrcKey"] = syainRow[i]["C38"].ToString();             // 訂正元KEY
                                    // teiseiNumber starts empty and is filled only when the
                                    // correction key below resolves to a NUMBER1 row.
                                    rKihon["teiseiNumber"] = "";                                        // 訂正元マイナンバー
                                                                                                        // 訂正マイナンバー取得
                                    if (IsNUMBER1Table && syainRow[i]["C36"].ToString() != "")
                                    {
                                        // The correction key in C36 is looked up by mynumber_id.
                                        // When it matches, the first match's mynumber value
                                        // becomes teiseiNumber; otherwise teiseiNumber stays
                                        // empty.
                                        DataRow[] teiseiMynumber = base.D.CipherD.T.Tables["NUMBER1"].Select(string.Format("mynumber_id = '{0}'", syainRow[i]["C36"].ToString()));
                                        if (teiseiMynumber.Length > 0)
                                        {
                                            rKihon["teiseiNumber"] = teiseiMynumber[0]["mynumber"];     // 訂正マイナンバー
                                        }
                                    }
                                }

                                #region 家族
                                // 表示個処理
                                for (int index = 1; index < 12; index++)
                                {
                                    // Family slots map to KOBETU2 columns spaced 20 apart. For
                                    // index 1 the columns are name C421, relationship C422 and
                                    // number id C1502; for index 3 they are C461, C462 and C1542.
                                    int ShimeiIndex = 401 + 20 * (index);
                                    int ZokugaraIndex = 402 + 20 * (index);
                                    int MynumIndex = 1482 + 20 * (index);
                                    // The correction-key column is 1485 + 20 × index, which gives
                                    // C1525 for index 2. Index 1 is the exception and uses C1506
                                    // instead of the formula's C1505.
                                    int TeiseiKeyIndex = (index == 1) ? 1506 : 1485 + (20 * (index));

                                    // A slot yields a row only when its name column is non-empty,
                                    // so empty slots between filled ones are skipped.
                                    if (detailRow[j]["C" + ShimeiIndex.ToString()].ToString() != "" && fuyouSyain.IndexOf(detailRow[j]["C" + MynumIndex.ToString()].ToString()) == -1)    // 氏名指定があるもの
                                    {
                                        // Family rows are added inside the same KOBETU2 pass as
                                        // their 本人 row, so in the grid they follow it directly.
                                        rKihon = mynumberGrid1.Uds.Rows.Add();                                                                          // グリッドに一行追加

                                        // マイナンバーのチェック
                                        CipherD1 = null;
                                        filterText = "mynumber_id = '" + detailRow[j]["C" + MynumIndex.ToString()].ToString() + "'";       // PGで使用する識別子 2015.10.1
                                        // Same NUMBER1 lookup as for the 本人 row, keyed on this
                                        // slot's number id column.
                                        if (IsNUMBER1Table && detailRow[j]["C" + MynumIndex.ToString()].ToString() != "" && base.D.CipherD.T.Tables["NUMBER1"].Select(filterText, "").Length > 0)
                                        {
                                            CipherD1 = base.D.CipherD.T.Tables["NUMBER1"].Select(filterText, "")[0];
                                        }

                                        // SetGridSub receives this slot's own number id text,
                                        // which may be empty.
                                        SetGridSub(rKihon, CipherD1, detailRow[j]["C" + MynumIndex.ToString()].ToString() );

                                        // 家族欄のマイナンバーKEY(マイナンバーが未登録の時、新規Keyをセット)
                                        if (CipherD1 == null)
                                        {
                                            // When no NUMBER1 row was found, the KOBETU2 cell
                                            // itself is overwritten with the new grid row's Key.
                                            // This changes the loaded data in base.D.T in place,
                                            // not only the grid.
                                            detailRow[j]["C" + MynumIndex.ToString()] = rKihon["Key"];
                                        }

                                        rKihon["shimei"] = detailRow[j]["C" + ShimeiIndex.ToString()].ToString();                       // 氏名
                                        rKihon["zokugara"] = detailRow[j]["C" + ZokugaraIndex.ToString()].ToString();                   // 続柄
                                        // SubKey ties the family row to the 本人 row built just
                                        // before it.
                                        rKihon["SubKey"] = parentkey;                                                                   // 家族の親の従業員Key
                                        rKihon["ViewIndex"] = index.ToString();                                                         // マイナンバー種別
                                        rKihon["filter"] = detailRow[j]["VIEWIDX"].ToString();                                          // 所属個別VIEWIDX
                                        rKihon["oldFuyou"] = "0";                                                                       // 扶養対象者(旧)
                                        rKihon["No"] = syainRow[i]["C11"].ToString();                                                   // 従業員番号取得
                                        // shimei2 repeats the employee's own name on each family
                                        // row.
                                        rKihon["shimei2"] = syainRow[i]["C14"].ToString();                                              // 家族欄の表示の為に本人の氏名を取得

                                        // For example, index 1 yields C1502.
                                        rKihon["mynumColumn"] = "C" + MynumIndex.ToString();                                            // 家族のマイナンバー        
                                        // Here srcVIEWIDX is the KOBETU2 row's VIEWIDX, which
                                        // equals the employee's C1. The 本人 row instead stores the
                                        // KSYAIN1 row's own VIEWIDX.
                                        rKihon["srcVIEWIDX"] = detailRow[j]["VIEWIDX"].ToString();                                      // VIEWIDX
                                        rKihon["teiseiKey"] = detailRow[j]["C" + TeiseiKeyIndex.ToString()].ToString();                 // 訂正KEY
                                        // The correction-source column is 1508 + 20 × (index − 1),
                                        // which gives C1508 for index 1 and C1528 for index 2.
                                        rKihon["teiseiSrcKey"] = detailRow[j]["C" + (1508 + (20 * (index - 1))).ToString()].ToString();  // 訂正元KEY
                                        rKihon["teiseiNumber"] = "";                                                                    // 訂正元マイナンバー
                                                                                                                                        // 訂正マイナンバー取得
                                        if (IsNUMBER1Table && detailRow[j]["C" + TeiseiKeyIndex.ToString()].ToString() != "")
                                        {
                                            // Resolves the slot's correction key to its stored
                                            // number in the same way as for the 本人 row.
                                            DataRow[] teiseiMynumber = base.D.CipherD.T.Tables["NUMBER1"].Select(string.Format("mynumber_id = '{0}'", detailRow[j]["C" + TeiseiKeyIndex.ToString()].ToString()));
                                            if (teiseiMynumber.Length > 0)
                                            {
                                                rKihon["teiseiNumber"] = teiseiMynumber[0]["mynumber"];                                 // 訂正マイナンバー
                                            }
                                        }
                                        

                                    }   // 氏名指定があるもの
                                }   // 表示個処理
                                #endregion
                            }   // 氏名指定があるもの
                            #endregion
                        }   // グループ発見ループ
                    }   // グループ発見処理
                }   // 従業員ループ

                // 桁数チェック
                mynumberGrid1.SetDoubleCheck();
                // These grid-wide checks run once, after every row exists. SetDoubleCheck is
                // called only on this grid; grid4 gets SetDigitOverCheck alone, and grids 5 and 6
                // get neither.
                mynumberGrid1.SetDigitOverCheck();
                // The name and relationship columns are styled at column level, so every row of
                // band 0 shows them grey with black text.
                mynumberGrid1.DisplayLayout.Bands[0].Columns["shimei"].CellAppearance.BackColor = Color.LightGray;
                mynumberGrid1.DisplayLayout.Bands[0].Columns["shimei"].CellAppearance.ForeColor = Color.Black;
                mynumberGrid1.DisplayLayout.Bands[0].Columns["zokugara"].CellAppearance.BackColor = Color.LightGray;
                mynumberGrid1.DisplayLayout.Bands[0].Columns["zokugara"].CellAppearance.ForeColor = Color.Black;

                // 従業員リスト作成
                SetSyainList();
                // 従業員詳細を非表示
                HiddenSyainSyousai();
            }
            catch (Exception)
            {

            }
            // 訂正中の項目に色を付ける
            SetIsCorrected(mynumberGrid1);          // 表示データGrid
            // SetIsCorrected just above and this ResumeLayout sit outside the try, so they run
            // even after an exception has been swallowed.
            mynumberGrid1.ResumeLayout(); // スプレッドの描画を再開。
        }

        /// <summary>
        /// Enables buttonInvalidKSYAIN only when the active row's teiseiSrcKey is non-empty and
        /// equal to its own Key. The cells are cast to string, and any exception is swallowed,
        /// which leaves the button as it was.
        /// </summary>
        private void mynumberGrid1_AfterRowActivate(object sender, EventArgs e)
        {
            try
            {
                if (mynumberGrid1.ActiveRow != null)
                {
                    this.buttonInvalidKSYAIN.Enabled = ((string)mynumberGrid1.ActiveRow.Cells["teiseiSrcKey"].Value != "" && (string)mynumberGrid1.ActiveRow.Cells["Key"].Value == (string)mynumberGrid1.ActiveRow.Cells["teiseiSrcKey"].Value);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// 従業員情報リストの内容を作成
        /// </summary>
        private void SetSyainList()
        {
            // Fills dataGridView1 with No (C11), name (C14) and key (C1) for each named KSYAIN1
            // employee, in VIEWIDX order. With checkBoxInput checked, only employees whose C1
            // appears in the unentered list are shown.
            DataRow[] row;

            // The unentered list is read from mynumberGrid1 before anything is cleared, so that
            // grid must already hold the current rows.
            List<string> noInputSyain = this.CreateNoInputSyainList();

            dataGridView1.SuspendLayout();

            try
            {
                // Rows are cleared first, so a call after toggling the checkbox replaces the list
                // instead of appending to it.
                dataGridView1.Rows.Clear();                                                                                     // 表示内容を消去
                row = base.D.T.Tables["KSYAIN1"].Select("", "VIEWIDX");                                                         // 従業員情報取得

                int syainCount = row.Length;

                for (int i = 0; i < syainCount; i++)                                                                                // 従業員数分
                {
                    // Nameless employees never appear, matching SyainInit, which builds no rows
                    // for them.
                    if (row[i]["C14"].ToString() == "")
                    {
                        continue;
                    }
                    // マイナンバー未入力者のみ表示
                    if (this.checkBoxInput.Checked)
                    {
                        // Matching compares C1 with the grid rows' filter values. While the
                        // checkbox is on, an employee with no KOBETU2 row has no grid rows and is
                        // therefore left out.
                        if (noInputSyain.IndexOf(row[i]["C1"].ToString()) != -1)
                        {
                            // The third cell holds C1, which later lookups read back through the
                            // "key" column.
                            dataGridView1.Rows.Add(new object[] { row[i]["C11"], row[i]["C14"], row[i]["C1"] });         // DataGridのRowsへ情報をセット(No,氏名,List1のキー)
                        }
                    }
                    // 全表示
                    else
                    {
                        dataGridView1.Rows.Add(new object[] { row[i]["C11"], row[i]["C14"], row[i]["C1"] });         // DataGridのRowsへ情報をセット(No,氏名,List1のキー)
                    }
                }

                // 一番上の行をアクティブにしておく
                if (dataGridView1.Rows.Count > 0)
                {
                    // With an empty list, nothing is selected.
                    this.dataGridView1.Rows[0].Selected = true;
                }

            }
            catch
            {

            }
            // Runs outside the try, so drawing resumes even when filling failed.
            dataGridView1.ResumeLayout(); // スプレッドの描画を再開。
        }

        /// <summary>
        /// 指定があった従業員のみ残し、他者を隠す
        /// </summary>
        private void HiddenSyainSyousai()
        {
            // Visibility is reset in two passes. Every row is hidden first, then only rows whose
            // filter equals the key cell of dataGridView1's current row are shown, so rows of a
            // previously selected employee never stay visible.
            try
            {
                // Gridを全て非表示にし
                for (int i = 0; i < mynumberGrid1.Rows.Count; i++)
                {
                    mynumberGrid1.Rows[i].Hidden = true;
                }
                // 指定のあった従業員のみ表示
                for (int i = 0; i < mynumberGrid1.Rows.Count; i++)
                {
                    // If dataGridView1 has no current row, this line throws. The catch then leaves
                    // every row hidden, because the first pass has already finished.
                    if (this.dataGridView1.Rows[this.dataGridView1.CurrentRow.Index].Cells["key"].Value.ToString() == mynumberGrid1.Rows[i].Cells["filter"].Value.ToString())
                    {
                        // With checkBoxInput on, only rows whose Number is empty are shown, so
                        // family rows that already have a number stay hidden.
                        if (this.checkBoxInput.Checked)
                        {
                            // マイナンバー未入力者のみ表示の時
                            if (mynumberGrid1.Rows[i].Cells["Number"].Value.ToString() == "")
                            {
                                mynumberGrid1.Rows[i].Hidden = false;
                            }
                        }
                        else
                        {
                            mynumberGrid1.Rows[i].Hidden = false;
                        }
                    }
                }
                // 扶養者の色を変更
                for (int i = 0; i < mynumberGrid1.Rows.Count; i++)
                {
                    // This pass touches only visible rows, so hidden rows keep whatever appearance
                    // and activation they had.
                    if (!mynumberGrid1.Rows[i].Hidden)
                    {
                        // A row with oldFuyou "1" gets a grey Number cell that cannot be edited.
                        if (mynumberGrid1.Rows[i].Cells["oldFuyou"].Value.ToString() == "1")
                        {
                            mynumberGrid1.Rows[i].Cells["Number"].Appearance.BackColor = Color.LightGray;
                            mynumberGrid1.Rows[i].Cells["Number"].Activation = Activation.NoEdit;
                        }
                        else
                        {
                            // Any other row gets Color.Empty as its back colour, which clears a
                            // grey set on an earlier pass, and its Number cell becomes editable
                            // again.
                            mynumberGrid1.Rows[i].Cells["Number"].Appearance.BackColor = new Color();
                            mynumberGrid1.Rows[i].Cells["Number"].Activation = Activation.AllowEdit;
                        }
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// 従業員一覧で選択された従業員の情報を表示
        /// </summary>
        private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // ラベルの表示内容をクリア
            labelNo1.Text = Colon;
            // Every label is reset to Colon first, so a lookup that finds nothing or throws leaves
            // the labels blank instead of showing the previous employee.
            labelSyozoku1.Text = Colon;
            labelFuri1.Text = Colon;
            labelMei1.Text = Colon;
            labelTaisyokuDay.Text = Colon;

            try
            {
                // The employee is found by C1, taken from the list's current row and inserted
                // unquoted. Only the first match is shown.
                DataRow[] detail = base.D.T.Tables["KSYAIN1"].Select("C1 = " + this.dataGridView1.Rows[this.dataGridView1.CurrentRow.Index].Cells["key"].Value.ToString(), "");     // 従業員一覧でカーソルを合わせた行情報（氏名、番号共通区分1のKey）から共通区分1を取得

                if (detail.Length > 0)
                {
                    // An employee number of "0" is shown as blank.
                    labelNo1.Text = (Colon + (detail[0]["C11"].ToString() != "0" ? detail[0]["C11"].ToString() : "")); 
                    labelSyozoku1.Text = Colon + detail[0]["C12"].ToString();                                                           // 所属情報(組織名)
                    labelFuri1.Text = Colon + detail[0]["C13"].ToString();                                                              // ふりがな
                    labelMei1.Text = Colon + detail[0]["C14"].ToString();                                                               // 氏名
                    // The date starts with C33, padded to at least one character with a full-width
                    // space. Then C28, C29 and C30 are each padded to two digits and joined with
                    // 年, 月 and 日. For example, parts 5, 3 and 1 give 05年03月01日 after the C33
                    // prefix.
                    string now = detail[0]["C33"].ToString().PadLeft(1, '　') + detail[0]["C28"].ToString().PadLeft(2, '0') + "年" + detail[0]["C29"].ToString().PadLeft(2, '0') + "月" + detail[0]["C30"].ToString().PadLeft(2, '0') + "日";
                    labelTaisyokuDay.Text = (Colon + (now != "　00年00月00日" ? now : ""));  // 退職日
                }

                // 該当従業員のみ表示
                this.HiddenSyainSyousai();

                // 本人欄にフォーカスを移動する
                mynumberGrid1.Focus();
                // The loop stops at the first visible row. If no row is visible, nothing is
                // activated and the button keeps its state.
                for (int i = 0; i < mynumberGrid1.Rows.Count; i++)
                {
                    if (!mynumberGrid1.Rows[i].Hidden)
                    {
                        mynumberGrid1.Rows[i].Cells["Number"].Activate();


                        // Activating the cell above made its row the ActiveRow read here. The rule
                        // is the same as in mynumberGrid1_AfterRowActivate.
                        this.buttonInvalidKSYAIN.Enabled = ((string)mynumberGrid1.ActiveRow.Cells["teiseiSrcKey"].Value != "" && (string)mynumberGrid1.ActiveRow.Cells["Key"].Value == (string)mynumberGrid1.ActiveRow.Cells["teiseiSrcKey"].Value);

                        // セル共通の処理'2015/8/4
                        mynumberGrid1.PerformAction(UltraGridAction.EnterEditMode);
                        break;
                    }
                }
            }
            catch
            {

            }
            // Runs after the catch, so the controls are re-evaluated even when the lookup failed.
            EnableControl();

        }

        private void mynumberGrid1_BeforeExitEditMode_1(object sender, BeforeExitEditModeEventArgs e)
        {
        }

        private void mynumberGrid1_CellChange(object sender, CellEventArgs e)
        {
            try
            {
                // The flag is cleared on every cell change. It is set again only when the edited
                // cell is DeleteDay on a 本人 row (ViewIndex "0"). TenkiDeleteDay reads it to decide
                // whether empty family dates may be filled.
                isDeleteDayTenki = false;
                if (mynumberGrid1.ActiveCell.Column.Key == "DeleteDay"
                    && mynumberGrid1.ActiveRow.Cells["ViewIndex"].Value.ToString() == "0")
                {
                    isDeleteDayTenki = true;
                }
            }
            catch
            {
            }
        }

        private void mynumberGrid1_AfterExitEditMode(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Returns the distinct filter values, which are employee C1 keys, of all grid rows whose
        /// Number text is empty. Family rows count too, so an employee is listed when any of their
        /// rows lacks a number. Duplicates are skipped through IndexOf. After an exception, the
        /// values collected so far are returned.
        /// </summary>
        private List<string> CreateNoInputSyainList()
        {
            List<string> noInputSyain = new List<string>();
            try
            {
                // マイナンバー未入力者のリストを作成
                for (int i = 0; i < mynumberGrid1.Rows.Count; i++)
                {
                    // Visibility is not checked, so hidden rows count as well.
                    if (mynumberGrid1.Rows[i].Cells["Number"].Text == "")
                    {
                        if (noInputSyain.IndexOf(mynumberGrid1.Rows[i].Cells["filter"].Text) == -1)
                        {
                            noInputSyain.Add(mynumberGrid1.Rows[i].Cells["filter"].Text);       // マイナンバー未入力リスト
                        }
                    }
                }
            }
            catch
            {
            }
            return noInputSyain;
        }
        /// <summary>
        /// Copies the DeleteDay of the first visible 本人 row onto that employee's family rows,
        /// meaning rows with the same filter and a ViewIndex other than "0". An empty family date
        /// is filled only when isDeleteDayTenki is set. A family date later than the 本人 date is
        /// pulled back to it, and an earlier or equal date is kept.
        /// </summary>
        private void TenkiDeleteDay()
        {
            string deleteDay = "";
            string filter = "";
            DateTime tenki = new DateTime();
            try
            {
                for (int i = 0; i < mynumberGrid1.Rows.Count; i++)
                {
                    if (!mynumberGrid1.Rows[i].Hidden
                        && mynumberGrid1.Rows[i].Cells["ViewIndex"].Text == "0")
                    {
                        deleteDay = mynumberGrid1.Rows[i].Cells["DeleteDay"].Text;
                        // DateTime.Parse reads the text with the current culture. Empty or
                        // unparsable text throws, and the catch then ends the method without
                        // changing any row.
                        tenki = DateTime.Parse(deleteDay);
                        filter = mynumberGrid1.Rows[i].Cells["filter"].Text;
                        break;
                    }
                }
                // deleteDay stays empty when no visible ViewIndex "0" row exists, and then no rows
                // are changed.
                if (deleteDay != "")
                {
                    for (int i = 0; i < mynumberGrid1.Rows.Count; i++)
                    {
                        {
                            // Rows are matched by filter alone, not by visibility, so family rows
                            // of the same employee are updated whether shown or hidden.
                            if (mynumberGrid1.Rows[i].Cells["filter"].Text == filter
                                 && mynumberGrid1.Rows[i].Cells["ViewIndex"].Text != "0")
                            {
                                // For a non-empty family date, DateTime.CompareTo returns 1 only
                                // when that date is later than the 本人 date. An unparsable family
                                // date throws, which stops the loop at that row.
                                if (mynumberGrid1.Rows[i].Cells["DeleteDay"].Text == "")
                                {
                                    if (isDeleteDayTenki)
                                    {
                                        // The text is copied as typed in the 本人 row, not
                                        // reformatted from the parsed date.
                                        mynumberGrid1.Rows[i].Cells["DeleteDay"].Value = deleteDay;
                                    }
                                }
                                else if (DateTime.Parse(mynumberGrid1.Rows[i].Cells["DeleteDay"].Text).CompareTo(tenki) == 1)
                                {
                                    mynumberGrid1.Rows[i].Cells["DeleteDay"].Value = deleteDay;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rebuilds mynumberGrid4 with one row per TAISYK1 record whose name (C19) is non-empty, in
        /// VIEWIDX order. C102 is the number id, C181 the correction key and C185 its source. No
        /// family rows are built here.
        /// </summary>
        private void TaisyokuInit()
        {

            mynumberGrid4.SuspendLayout();

            try
            {
                mynumberGrid4.Uds.Rows.Clear();                                                         // グリッド情報を全て消去
                DataRow[] taisyoku = base.D.T.Tables["TAISYK1"].Select("", "VIEWIDX");                  // 退職者情報取得

                if (taisyoku.Length > 0)
                {
                    for (int i = 0; i < taisyoku.Length; i++)
                    {
                        if (taisyoku[i]["C19"].ToString() != "")
                        {
                            this.mynumberGrid4.Uds.Rows.Add();
                            // The row just added is picked up as the last row of the collection.
                            UltraDataRow r = mynumberGrid4.Uds.Rows[mynumberGrid4.Uds.Rows.Count - 1];

                            string filterText = "mynumber_id = '" + taisyoku[i]["C102"].ToString() + "'";       // PGで使用する識別子 2015.10.1
                            DataRow CipherD1 = null;
                            // Same guarded NUMBER1 lookup as for employees. CipherD1 stays null
                            // when the table flag is off, the id is empty or nothing matches.
                            if (IsNUMBER1Table && taisyoku[i]["C102"].ToString() != "" && base.D.CipherD.T.Tables["NUMBER1"].Select(filterText, "").Length > 0)
                            {
                                CipherD1 = base.D.CipherD.T.Tables["NUMBER1"].Select(filterText, "")[0];
                            }

                            SetGridSub(r, CipherD1, taisyoku[i]["C102"].ToString() );

                            r["shimei"] = taisyoku[i]["C19"].ToString();                // 氏名
                            r["yakushoku"] = taisyoku[i]["C18"].ToString();             // 役職
                            r["No"] = taisyoku[i]["C11"].ToString();                    // 従業員番号
                            // The era and date parts are stored unpadded;
                            // mynumberGrid4_AfterRowActivate pads and joins them for display.
                            r["gengo"] = taisyoku[i]["C68"].ToString();                 // 元号
                            r["year"] = taisyoku[i]["C69"].ToString();                  // 年
                            r["month"] = taisyoku[i]["C70"].ToString();                 // 月
                            r["day"] = taisyoku[i]["C71"].ToString();                   // 日

                            r["mynumColumn"] = "C102";                                  // 退職者マイナンバー
                            r["srcVIEWIDX"] = taisyoku[i]["VIEWIDX"].ToString();        // VIEWIDX
                            r["teiseiKey"] = taisyoku[i]["C181"].ToString();            // 訂正KEY
                            r["teiseiSrcKey"] = taisyoku[i]["C185"].ToString();         // 訂正元KEY
                            r["teiseiNumber"] = "";                                     // 訂正元マイナンバー
                                                                                        // 訂正マイナンバー取得
                            if (IsNUMBER1Table && taisyoku[i]["C181"].ToString() != "")
                            {
                                // Resolves the C181 correction key to its stored number. With no
                                // match, teiseiNumber stays empty.
                                DataRow[] teiseiMynumber = base.D.CipherD.T.Tables["NUMBER1"].Select(string.Format("mynumber_id = '{0}'", taisyoku[i]["C181"].ToString()));
                                if (teiseiMynumber.Length > 0)
                                {
                                    r["teiseiNumber"] = teiseiMynumber[0]["mynumber"];      // 訂正マイナンバー
                                }
                            }
                        }
                    }
                }

                // 桁数チェック
                mynumberGrid4.SetDigitOverCheck();
                mynumberGrid4.DisplayLayout.Bands[0].Columns["shimei"].CellAppearance.BackColor = Color.LightGray;
                mynumberGrid4.DisplayLayout.Bands[0].Columns["shimei"].CellAppearance.ForeColor = Color.Black;

            }
            catch
            {

            }
            // SetKubun runs after the catch, so it is applied even when filling stopped partway.
            mynumberGrid4.SetKubun();
            // 訂正中の項目に色を付ける
            SetIsCorrected(mynumberGrid4);          // 表示データGrid

            mynumberGrid4.ResumeLayout(); // スプレッドの描画を再開。
        }

        private void mynumberGrid4_AfterRowActivate(object sender, System.EventArgs e)
        {
            this.label13.Text = Colon;
            this.label5.Text = Colon;
            this.label12.Text = Colon;
            this.label30.Text = Colon;
            try
            {
                if (mynumberGrid4.ActiveRow != null)
                {
                    this.label13.Text = Colon + (mynumberGrid4.ActiveRow.Cells["No"].Text != "0" ? mynumberGrid4.ActiveRow.Cells["No"].Text : "");
                    this.label5.Text = Colon + mynumberGrid4.ActiveRow.Cells["yakushoku"].Text;
                    this.label12.Text = Colon + mynumberGrid4.ActiveRow.Cells["shimei"].Text;
                    string now = mynumberGrid4.ActiveRow.Cells["gengo"].Text.PadLeft(1, '　') + mynumberGrid4.ActiveRow.Cells["year"].Text.PadLeft(2, '0')
                        + "年" + mynumberGrid4.ActiveRow.Cells["month"].Text.PadLeft(2, '0')
                        + "月" + mynumberGrid4.ActiveRow.Cells["day"].Text.PadLeft(2, '0') + "日";
                    this.label30.Text = Colon + (now != "　00年00月00日" ? now : "");

                    // Same rule as for employees: the button is enabled only when teiseiSrcKey is
                    // non-empty and equals the row's Key.
                    this.buttonInvalidTAISYK.Enabled = ((string)mynumberGrid4.ActiveRow.Cells["teiseiSrcKey"].Value != "" && (string)mynumberGrid4.ActiveRow.Cells["Key"].Value == (string)mynumberGrid4.ActiveRow.Cells["teiseiSrcKey"].Value);
                }
            }
            catch
            {

            }

            // Runs outside the try, so it also runs when no row is active or reading a cell threw.
            this.EnableControl();
        }

        /// <summary>
        /// Follows the TaisyokuInit pattern for KJUKYU1: name C15, furigana C20, number id C21,
        /// correction key C23 and source C25. Unlike grid4, no digit check is run.
        /// </summary>
        private void HousyuInit()
        {

            mynumberGrid5.SuspendLayout();

            try
            {
                mynumberGrid5.Uds.Rows.Clear();                                                         // グリッド情報を全て消去
                DataRow[] housyu = base.D.T.Tables["KJUKYU1"].Select("", "VIEWIDX");                    // 報酬受給者情報取得

                if (housyu.Length > 0)
                {
                    for (int i = 0; i < housyu.Length; i++)
                    {
                        // Records with an empty name are skipped and get no grid row.
                        if (housyu[i]["C15"].ToString() != "")
                        {
                            mynumberGrid5.Uds.Rows.Add();
                            UltraDataRow r = mynumberGrid5.Uds.Rows[mynumberGrid5.Uds.Rows.Count - 1];

                            string filterText = "mynumber_id = '" + housyu[i]["C21"].ToString() + "'";       // PGで使用する識別子 2015.10.1
                            DataRow CipherD1 = null;
                            // Same guarded NUMBER1 lookup, keyed on C21.
                            if (IsNUMBER1Table && housyu[i]["C21"].ToString() != "" && base.D.CipherD.T.Tables["NUMBER1"].Select(filterText, "").Length > 0)
                            {
                                CipherD1 = base.D.CipherD.T.Tables["NUMBER1"].Select(filterText, "")[0];
                            }

                            SetGridSub(r, CipherD1, housyu[i]["C21"].ToString() );

                            r["shimei"] = housyu[i]["C15"].ToString();                              // 氏名
                            r["furigana"] = housyu[i]["C20"].ToString();                            // ふりがな
                            r["No"] = housyu[i]["C11"].ToString();                                  // 従業員番号

                            r["mynumColumn"] = "C21";                                               // 報酬受給者マイナンバー
                            r["srcVIEWIDX"] = housyu[i]["VIEWIDX"].ToString();                      // VIEWIDX
                            r["teiseiKey"] = housyu[i]["C23"].ToString();                           // 訂正KEY
                            r["teiseiSrcKey"] = housyu[i]["C25"].ToString();                        // 訂正元KEY
                            r["teiseiNumber"] = "";                                                 // 訂正元マイナンバー
                                                                                                    // 訂正マイナンバー取得
                            if (IsNUMBER1Table && housyu[i]["C23"].ToString() != "")
                            {
                                // Resolves the C23 correction key. With no match, teiseiNumber
                                // stays empty.
                                DataRow[] teiseiMynumber = base.D.CipherD.T.Tables["NUMBER1"].Select(string.Format("mynumber_id = '{0}'", housyu[i]["C23"].ToString()));
                                if (teiseiMynumber.Length > 0)
                                {
                                    r["teiseiNumber"] = teiseiMynumber[0]["mynumber"];          // 訂正マイナンバー
                                }
                            }
                        }
                    }
                }

                mynumberGrid5.DisplayLayout.Bands[0].Columns["shimei"].CellAppearance.BackColor = Color.LightGray;
                mynumberGrid5.DisplayLayout.Bands[0].Columns["shimei"].CellAppearance.ForeColor = Color.Black;
            }
            catch
            {

            }
            // Applied after the catch, as in TaisyokuInit.
            mynumberGrid5.SetKubun();
            // 訂正中の項目に色を付ける
            SetIsCorrected(mynumberGrid5);          // 表示データGrid

            mynumberGrid5.ResumeLayout(); // スプレッドの描画を再開。

        }

        /// <summary>
        /// Clears the three labels, then shows the active row's No (blank for "0"), furigana and
        /// name, and sets buttonInvalidKJUKYU with the Key/teiseiSrcKey rule.
        /// </summary>
        private void mynumberGrid5_AfterRowActivate(object sender, System.EventArgs e)
        {
            this.label17.Text = Colon;
            this.label7.Text = Colon;
            this.label16.Text = Colon;
            try
            {
                if (mynumberGrid5.ActiveRow != null)
                {
                    this.label17.Text = Colon + (mynumberGrid5.ActiveRow.Cells["No"].Text != "0" ? mynumberGrid5.ActiveRow.Cells["No"].Text : "");
                    this.label7.Text = Colon + mynumberGrid5.ActiveRow.Cells["furigana"].Text;
                    this.label16.Text = Colon + mynumberGrid5.ActiveRow.Cells["shimei"].Text;

                    this.buttonInvalidKJUKYU.Enabled = ((string)mynumberGrid5.ActiveRow.Cells["teiseiSrcKey"].Value != "" && (string)mynumberGrid5.ActiveRow.Cells["Key"].Value == (string)mynumberGrid5.ActiveRow.Cells["teiseiSrcKey"].Value);

                }
            }
            catch
            {

            }
            this.EnableControl();
        }


        /// <summary>
        /// Follows the same pattern for KFUDOU1: name C16, furigana C15, number id C17, correction
        /// key C19 and source C21. No digit check is run here either.
        /// </summary>
        private void FudousanInit()
        {

            mynumberGrid6.SuspendLayout();

            try
            {
                mynumberGrid6.Uds.Rows.Clear();                                                         // グリッド情報を全て消去
                DataRow[] fudou = base.D.T.Tables["KFUDOU1"].Select("", "VIEWIDX");                     // 不動産情報取得

                if (fudou.Length > 0)
                {
                    for (int i = 0; i < fudou.Length; i++)
                    {
                        if (fudou[i]["C16"].ToString() != "")
                        {
                            mynumberGrid6.Uds.Rows.Add();
                            UltraDataRow r = mynumberGrid6.Uds.Rows[mynumberGrid6.Uds.Rows.Count - 1];

                            string filterText = "mynumber_id = '" + fudou[i]["C17"].ToString() + "'";       // PGで使用する識別子 2015.10.1
                            DataRow CipherD1 = null;
                            // Same guarded NUMBER1 lookup, keyed on C17.
                            if (IsNUMBER1Table && fudou[i]["C17"].ToString() != "" && base.D.CipherD.T.Tables["NUMBER1"].Select(filterText, "").Length > 0)
                            {
                                CipherD1 = base.D.CipherD.T.Tables["NUMBER1"].Select(filterText, "")[0];
                            }

                            SetGridSub(r, CipherD1, fudou[i]["C17"].ToString() );

                            r["shimei"] = fudou[i]["C16"].ToString();                               // 氏名
                            r["furigana"] = fudou[i]["C15"].ToString();                             // ふりがな
                            r["No"] = fudou[i]["C11"].ToString();                                   // 従業員番号

                            r["mynumColumn"] = "C17";                                               // 不動産請負人マイナンバー
                            r["srcVIEWIDX"] = fudou[i]["VIEWIDX"].ToString();                       // VIEWIDX
                            r["teiseiKey"] = fudou[i]["C19"].ToString();                            // 訂正KEY
                            r["teiseiSrcKey"] = fudou[i]["C21"].ToString();                         // 訂正元KEY
                            r["teiseiNumber"] = "";                                                 // 訂正元マイナンバー
                                                                                                    // 訂正マイナンバー取得
                            if (IsNUMBER1Table && fudou[i]["C19"].ToString() != "")
                            {
                                // Resolves the C19 correction key. With no match, teiseiNumber
                                // stays empty.
                                DataRow[] teiseiMynumber = base.D.CipherD.T.Tables["NUMBER1"].Select(string.Format("mynumber_id = '{0}'", fudou[i]["C19"].ToString()));
                                if (teiseiMynumber.Length > 0)
                                {
                                    r["teiseiNumber"] = teiseiMynumber[0]["mynumber"];      // 訂正マイナンバー
                                }
                            }
                        }
                    }
                }

                mynumberGrid6.DisplayLayout.Bands[0].Columns["shimei"].CellAppearance.BackColor = Color.LightGray;
                mynumberGrid6.DisplayLayout.Bands[0].Columns["shimei"].CellAppearance.ForeColor = Color.Black;
            }
            catch
            {

            }
            // Applied after the catch, so a partial fill still gets it.
            mynumberGrid6.SetKubun();
            // 訂正中の項目に色を付ける
            SetIsCorrected(mynumberGrid6);          // 表示データGrid

            mynumberGrid6.ResumeLayout(); // スプレッドの描画を再開。
        }

        /// <summary>
        /// Clears the three labels, then shows the active row's No (blank for "0"), furigana and
        /// name, and sets buttonInvalidKFUDOU with the Key/teiseiSrcKey rule.
        /// </summary>
        private void mynumberGrid6_AfterRowActivate(object sender, System.EventArgs e)
        {
            this.label23.Text = Colon;
            this.label20.Text = Colon;
            this.label22.Text = Colon;
            try
            {
                if (mynumberGrid6.ActiveRow != null)
                {
                    this.label23.Text = Colon + (mynumberGrid6.ActiveRow.Cells["No"].Text != "0" ? mynumberGrid6.ActiveRow.Cells["No"].Text : "");
                    this.label20.Text = Colon + mynumberGrid6.ActiveRow.Cells["furigana"].Text;
                    this.label22.Text = Colon + mynumberGrid6.ActiveRow.Cells["shimei"].Text;

                    this.buttonInvalidKFUDOU.Enabled = ((string)mynumberGrid6.ActiveRow.Cells["teiseiSrcKey"].Value != "" && (string)mynumberGrid6.ActiveRow.Cells["Key"].Value == (string)mynumberGrid6.ActiveRow.Cells["teiseiSrcKey"].Value);
                }
            }
            catch
            {

            }
            // Runs after the catch, whatever happened while reading the row.
            this.EnableControl();
        }

    }
}
