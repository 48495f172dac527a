/*
 * Binds a table-type grid to KMESAI1 rows and lets the comboBoxSyoriTuki selection choose which
 * numbered column set the detail cells show. That column set is prefix 13 plus the selected index,
 * and each change of selection renames the cells, their navigation targets and the footer totals.
 * The two toolbar buttons open check-box dialogs whose results become bool arrays. Copy moves
 * values inside each KMESAI1 row from the prefix below, and CopyGensen copies KMESAI1 values into
 * KOBETU1 rows matched by position. Both run with D.InvokeEvent off; the handler then forces a
 * recalculation, marks D modified, repaints and moves the cursor, and only the buttonGensenCopy
 * path also runs InputKafuCheckCopy.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Controls;

namespace Hand.Fendevio.Hotei30
{
    public partial class Table_KMESAI : FormMDIBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Table_KMESAI()
            : base()
        {
            // Builds the designer layout only; the DataManager constructor chains here first, so
            // the toolbar controls already exist when its event wiring runs.
            InitializeComponent();
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dataManager_"></param>
        public Table_KMESAI(DataManager dataManager_)
            : this()
        {
            // D is the shared DataManager whose DataSet T and InvokeEvent, Modified and IsReadOnly
            // flags the handlers below read or set.
            this.D = dataManager_;

            // Handlers are attached only in this constructor, so a form built with the
            // parameterless one has no working toolbar buttons or combo handlers.
            this.toolBarDataSelect41.buttonZengetsuCopy.Click += new EventHandler(buttonZengetsuCopy_Click);
            this.toolBarDataSelect41.buttonGensenCopy.Click += new EventHandler(buttonGensenCopy_Click);

            this.toolBarDataSelect41.comboBoxSyoriTuki.SelectedIndexChanged += new EventHandler(comboBoxSyoriTuki_SelectedIndexChanged);
            this.toolBarDataSelect41.comboBoxSyoriTuki.KeyDown += new KeyEventHandler(comboBoxSyoriTuki_KeyDown);

            // Sets the buttonZengetsuCopy state for the combo's initial selection; with no
            // selection (index -1) the default branch enables it.
            this.EnabledControl();
        }

        /// <summary>
        /// コンボボックスを押下すると、雛型情報を取得し明細コントロールを変更する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxSyoriTuki_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Captured before any renaming so the column that held the cursor can be found again
            // after its field name changes.
            string fieldNoSave = this.GetActiveFldNo();     // 変更前の選択フィールド番号

            // 選択位置の列番号を取得し、参照を消してから再描画する
            int columnNo = 0;

            try
            {
                this.SuspendLayout();
                // LeaveCell runs on the open editor before its cell is renamed.
                if (this.Row.Editor != null)
                {
                    ((IInputCompo)this.Row.Editor).LeaveCell();
                }

                // Finds the column position of the saved field; if no cell matches, columnNo stays
                // 0 and the cursor later lands on the first column.
                for (int i = 0; i < ((Hand.Fendevio.Lambda.Controls.Row)this.rowList1.meisai).Cells.Count; i++)
                {
                    if (((Hand.Fendevio.Lambda.Controls.Row)this.rowList1.meisai).Cells[i].FieldName == fieldNoSave)
                    {
                        columnNo = i;
                        break;
                    }
                }

                // Column prefix for the selection: SelectedIndex 0 to 17 gives 13 to 30, a
                // two-digit value, which GetAdjustFieldNo needs to keep names at 16 characters.
                int index = 13 + this.toolBarDataSelect41.comboBoxSyoriTuki.SelectedIndex;

                Cell cell;

                // 明細セルのフィールド番号を調整する

                for (int i = 0; i < ((Hand.Fendevio.Lambda.Controls.Row)this.rowList1.meisai).Cells.Count; i++)
                {
                    // The cell and all six navigation targets are renamed together so movement
                    // between cells keeps pointing into the newly selected column set.
                    cell = ((Hand.Fendevio.Lambda.Controls.Row)this.rowList1.meisai).Cells[i];
                    cell.FieldName = this.GetAdjustFieldNo(cell.FieldName, index.ToString());
                    cell.MovePrev = this.GetAdjustFieldNo(cell.MovePrev, index.ToString());
                    cell.MoveNext = this.GetAdjustFieldNo(cell.MoveNext, index.ToString());
                    cell.MoveRight = this.GetAdjustFieldNo(cell.MoveRight, index.ToString());
                    cell.MoveLeft = this.GetAdjustFieldNo(cell.MoveLeft, index.ToString());
                    cell.MoveUp = this.GetAdjustFieldNo(cell.MoveUp, index.ToString());
                    cell.MoveDown = this.GetAdjustFieldNo(cell.MoveDown, index.ToString());
                }

                // ここからは、特殊フィールドの制御

                // [保有日数]の制御
                cell = ((Hand.Fendevio.Lambda.Controls.Row)this.rowList1.meisai).Cells[11];
                // Index below 26 means SelectedIndex 0 to 12. Cell 11 is then bound to the fixed
                // read-only field KMESAI_D_1_C2, and cells 10 and 12 point straight at each other,
                // so forward, back, up and down movement skips it.
                if (index < 26)
                {
                    // 保有日数
                    cell.FieldName = "KMESAI_D_1_C2";
                    cell.Attribute = FieldAttribute.Read;
                    cell.ValueType = Hand.Fendevio.Lambda.Controls.ValueType.decimal9W;

                    ((Hand.Fendevio.Lambda.Controls.Row)this.rowList1.meisai).Cells[10].MoveNext = ((Hand.Fendevio.Lambda.Controls.Row)this.rowList1.meisai).Cells[12].FieldName;
                    ((Hand.Fendevio.Lambda.Controls.Row)this.rowList1.meisai).Cells[10].MoveDown = ((Hand.Fendevio.Lambda.Controls.Row)this.rowList1.meisai).Cells[12].FieldName;
                    ((Hand.Fendevio.Lambda.Controls.Row)this.rowList1.meisai).Cells[12].MovePrev = ((Hand.Fendevio.Lambda.Controls.Row)this.rowList1.meisai).Cells[10].FieldName;
                    ((Hand.Fendevio.Lambda.Controls.Row)this.rowList1.meisai).Cells[12].MoveUp = ((Hand.Fendevio.Lambda.Controls.Row)this.rowList1.meisai).Cells[10].FieldName;
                }
                else
                {
                    // 保有日数
                    cell.FieldName = "KMESAI_D_1_C" + index.ToString() + "10";
                    // From index 26 on, cell 11 has just been bound to an input field in the
                    // selected set (SelectedIndex 13 gives KMESAI_D_1_C2610) and is put back into
                    // the 10-11-12 movement chain. The name is set here explicitly because
                    // GetAdjustFieldNo leaves the 13-character fixed name from the other branch
                    // unchanged.
                    cell.Attribute = FieldAttribute.Input;
                    cell.ValueType = Hand.Fendevio.Lambda.Controls.ValueType.decimal9;

                    ((Hand.Fendevio.Lambda.Controls.Row)this.rowList1.meisai).Cells[10].MoveNext = ((Hand.Fendevio.Lambda.Controls.Row)this.rowList1.meisai).Cells[11].FieldName;
                    ((Hand.Fendevio.Lambda.Controls.Row)this.rowList1.meisai).Cells[10].MoveDown = ((Hand.Fendevio.Lambda.Controls.Row)this.rowList1.meisai).Cells[11].FieldName;
                    ((Hand.Fendevio.Lambda.Controls.Row)this.rowList1.meisai).Cells[12].MovePrev = ((Hand.Fendevio.Lambda.Controls.Row)this.rowList1.meisai).Cells[11].FieldName;
                    ((Hand.Fendevio.Lambda.Controls.Row)this.rowList1.meisai).Cells[12].MoveUp = ((Hand.Fendevio.Lambda.Controls.Row)this.rowList1.meisai).Cells[11].FieldName;
                }

                // 集計行のフィールド番号を調整する

                index = this.toolBarDataSelect41.comboBoxSyoriTuki.SelectedIndex + 1;
                // Footer names restart from SelectedIndex + 1 and keep only the fifth
                // underscore-separated part, so with SelectedIndex 5 a name like KMESAI_T_1_3_C5
                // becomes KMESAI_T_1_6_C5. A name with fewer than five parts throws and ends up in
                // the catch below.
                for (int i = 0; i < this.rowList1.footer.Cells.Count; i++)
                {
                    cell = this.rowList1.footer.Cells[i];
                    cell.FieldName = "KMESAI_T_1_" + index.ToString() + "_" + cell.FieldName.Split('_')[4];
                }
            }
            catch (Exception ex)
            {
                // Errors are only shown as a debug message; the steps after the catch still run,
                // so layout resumes and the grid is redrawn even after a partial rename.
                HoteiUtility.DebugMessageShow(ex.ToString());
            }

            this.ResumeLayout();

            // Refreshes the buttonZengetsuCopy state before the cursor returns to the remembered
            // column position, now under its new name, on the current row.
            this.EnabledControl();

            // 選択位置の列を指定する
            this.MoveFieldNo(((Hand.Fendevio.Lambda.Controls.Row)(rowList1.meisai)).Cells[columnNo].FieldName, GetActiveRowIndex());

            this.ReDraw();
        }

        /// <summary>
        /// フィールド番号を調整する
        /// </summary>
        /// <param name="fieldNo_"></param>
        /// <param name="adjust_"></param>
        /// <returns></returns>
        private string GetAdjustFieldNo(string fieldNo_, string adjust_)
        {
            string strRet = fieldNo_;

            // Only 16-character names are rewritten, as the 12-character prefix KMESAI_D_1_C plus
            // adjust_ plus the last two characters; with adjust_ 14, KMESAI_D_1_C1301 becomes
            // KMESAI_D_1_C1401. Names of any other length, such as KMESAI_D_1_C2, come back
            // unchanged.
            if (fieldNo_.Length == 16)
            {
                strRet = "KMESAI_D_1_C" + adjust_ + fieldNo_.Substring(14, 2);
            }

            return strRet;
        }
        /// <summary>
        /// コピーする
        /// </summary>
        /// <param name="isCopy_"></param>
        private void CopyGensen(bool[] isCopy_)
        {
            // D.InvokeEvent stays false for the whole copy and is set back to true at the end;
            // because the catch swallows every exception, that restore is reached even when the
            // copy fails partway.
            this.D.InvokeEvent = false;

            try
            {
                System.Data.DataRow[] foundRow;
                // The three row arrays are matched by position i, so KMESAI1 (by C1), KSYAIN1 (by
                // VIEWIDX) and KOBETU1 (by C1) must hold the same employees in the same order and
                // count. Differing counts stop the copy before any row is changed.
                System.Data.DataRow[] rowKMESAI = this.D.T.Tables["KMESAI1"].Select("", "C1");
                System.Data.DataRow[] rowKSYAIN = this.D.T.Tables["KSYAIN1"].Select("", "VIEWIDX");

                foundRow = this.D.T.Tables["KOBETU1"].Select("", "C1");
                if (rowKMESAI.Length != foundRow.Length || rowKSYAIN.Length != foundRow.Length)
                {
                    throw new InvalidOperationException("KMESAI1, KSYAIN1 and KOBETU1 row counts differ.");
                }
                DataRow dr;

                for (int i = 0; i < foundRow.Length; i++)
                {
                    dr = foundRow[i];

                    // isCopy_[j] selects the column set with prefix 13 + j (j 0 reads C13xx, j 17
                    // reads C30xx), the same prefix that SelectedIndex j shows in the grid.
                    for (int j = 0; j < isCopy_.Length; j++)
                    {
                        if (isCopy_[j])
                        {
                            dr.BeginEdit();

                            // For j above 12 the flag column C(298 + j) is set to 1 only when the
                            // target C(142 + j) is still 0, the source C(13 + j)03 is non-zero and
                            // the KSYAIN1 row's C20 is "1". This check must run before the
                            // assignment below, which overwrites that same target: for j 13 both
                            // are C155.
                            if (j > 12)
                            {
                                if ((decimal)dr["C" + (142 + j).ToString()] == 0 &&
                                    ((decimal)rowKMESAI[i]["C" + (13 + j) + "03"]) != 0
                                    && rowKSYAIN[i]["C20"].ToString() == "1"
                                )
                                {
                                    dr["C" + (298 + j).ToString()] = 1;
                                }
                            }

                            // Destination numbers shift up by one from j 13 on, except in the C211
                            // + j group. For j 0, C141, C161, C231 and C211 take C1303, C1308,
                            // C1311 and C1316; for j 13, C155, C175, C245 and C224 take C2603,
                            // C2608, C2611 and C2616.
                            dr["C" + (141 + j + (j > 12 ? 1 : 0)).ToString()] = rowKMESAI[i]["C" + (13 + j) + "03"];
                            dr["C" + (161 + j + (j > 12 ? 1 : 0)).ToString()] = rowKMESAI[i]["C" + (13 + j) + "08"];
                            dr["C" + (231 + j + (j > 12 ? 1 : 0)).ToString()] = rowKMESAI[i]["C" + (13 + j) + "11"];
                            dr["C" + (211 + j).ToString()] = rowKMESAI[i]["C" + (13 + j) + "16"];

                            if (j > 12)
                            {
                                // Only j above 12 also copies the suffix 10 value, e.g. j 13
                                // writes C2610 into C251; these are the columns cell 11 is bound
                                // to as input for prefixes 26 and up.
                                dr["C" + (238 + j).ToString()] = rowKMESAI[i]["C" + (13 + j) + "10"];
                            }

                            dr.EndEdit();
                        }
                    }

                }

            }
            catch (Exception ex)
            {
                // A row-count mismatch arrives here before any row is edited; a failure inside the
                // loop leaves the rows written before it changed.
                HoteiUtility.DebugMessageShow(ex.ToString());
            }


            this.D.InvokeEvent = true;

        }
        /// <summary>
        /// 源泉控除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonGensenCopy_Click(object sender, EventArgs e)
        {
            // LeaveCell runs before the dialog opens and before any DataRow is written.
            if (this.Row.Editor != null)
            {
                ((IInputCompo)this.Row.Editor).LeaveCell();
            }

            using (FormCopyGensen form = new FormCopyGensen())
            {
                // Pre-checks the box for the grid's current selection: SelectedIndex k checks
                // checkBox(k + 2), which is also element k of the array passed to CopyGensen. An
                // index outside 0 to 17 matches no case, so no box is pre-checked here.
                switch (this.toolBarDataSelect41.comboBoxSyoriTuki.SelectedIndex.ToString())
                {
                    case "0":
                        form.checkBox2.Checked = true;
                        break;
                    case "1":
                        form.checkBox3.Checked = true;
                        break;
                    case "2":
                        form.checkBox4.Checked = true;
                        break;
                    case "3":
                        form.checkBox5.Checked = true;
                        break;
                    case "4":
                        form.checkBox6.Checked = true;
                        break;
                    case "5":
                        form.checkBox7.Checked = true;
                        break;
                    case "6":
                        form.checkBox8.Checked = true;
                        break;
                    case "7":
                        form.checkBox9.Checked = true;
                        break;
                    case "8":
                        form.checkBox10.Checked = true;
                        break;
                    case "9":
                        form.checkBox11.Checked = true;
                        break;
                    case "10":
                        form.checkBox12.Checked = true;
                        break;
                    case "11":
                        form.checkBox13.Checked = true;
                        break;
                    case "12":
                        form.checkBox14.Checked = true;
                        break;
                    case "13":
                        form.checkBox15.Checked = true;
                        break;
                    case "14":
                        form.checkBox16.Checked = true;
                        break;
                    case "15":
                        form.checkBox17.Checked = true;
                        break;
                    case "16":
                        form.checkBox18.Checked = true;
                        break;
                    case "17":
                        form.checkBox19.Checked = true;
                        break;
                }

                if (form.ShowDialog() == DialogResult.OK)
                {
                    // Read-only data skips the copy and everything after it, even when the dialog
                    // returned OK.
                    if (this.D.IsReadOnly == false)
                    {
                        // Eighteen flags in checkBox2 to checkBox19 order, so element j maps to
                        // column prefix 13 + j in CopyGensen.
                        this.CopyGensen(new bool[]
                        {
                            form.checkBox2.Checked,
                            form.checkBox3.Checked,
                            form.checkBox4.Checked,
                            form.checkBox5.Checked,
                            form.checkBox6.Checked,
                        
                            form.checkBox7.Checked,
                            form.checkBox8.Checked,
                            form.checkBox9.Checked,
                            form.checkBox10.Checked,
                            form.checkBox11.Checked,
                            form.checkBox12.Checked,
                            form.checkBox13.Checked,
                            form.checkBox14.Checked,
                            form.checkBox15.Checked,
                            form.checkBox16.Checked,
                            form.checkBox17.Checked,
                            form.checkBox18.Checked,
                            form.checkBox19.Checked,
                        }
                        );

                        // データを再計算し明細画面を再表示
                        this.D.ForcedInvokeCalculate(this.Name.Substring(0, 6));

                        // Set after the forced recalculation, which is keyed by the first six
                        // characters of the form's Name.
                        this.D.Modified = true;
                        this.ReDraw();

                        // 選択位置を移動
                        this.MoveFieldNo(this.GetActiveFldNo(), 0);

                        // Runs the Table_KOBETU checks after the copy; the buttonZengetsuCopy
                        // handler does not do this step.
                        this.InputKafuCheckCopy();
                    }
                }
            }
        }
        /// <summary>
        /// 実行不可能なツールバーのボタン類を使用不可にする
        /// </summary>
        private void EnabledControl()
        {
            try
            {
                // buttonZengetsuCopy is disabled for SelectedIndex 0 and 13 to 17. Copy reads the
                // prefix one below the selected one, so index 0 would read prefix 12, below the 13
                // to 30 range the grid uses. Any other index, including -1, enables it.
                switch (this.toolBarDataSelect41.comboBoxSyoriTuki.SelectedIndex.ToString())
                {
                    case "0":
                    case "13":
                    case "14":
                    case "15":
                    case "16":
                    case "17":

                        this.toolBarDataSelect41.buttonZengetsuCopy.Enabled = false;
                        break;

                    default:
                        this.toolBarDataSelect41.buttonZengetsuCopy.Enabled = true;
                        break;
                };
            }
            catch
            {
            }
        }
        /// <summary>
        /// コピーする
        /// </summary>
        /// <param name="isCopy_"></param>
        private void Copy(bool[] isCopy_)
        {
            // Same InvokeEvent pattern as CopyGensen, but the catch is empty, so a failure is not
            // reported and rows edited before it keep their new values.
            this.D.InvokeEvent = false;

            try
            {
                System.Data.DataRow[] foundRow = this.D.T.Tables["KMESAI1"].Select("");
                DataRow dr;

                // Copies within each KMESAI1 row from the prefix one below the selected one:
                // SelectedIndex 2 gives nIndex 15, so C1401 goes to C1501. Row order does not
                // matter because no other row is read.
                int nIndex = 13 + this.toolBarDataSelect41.comboBoxSyoriTuki.SelectedIndex;
                int nIndexZengetsu = nIndex - 1;

                for (int i = 0; i < foundRow.Length; i++)
                {
                    dr = foundRow[i];
                    dr.BeginEdit();
                    // The ten flags map to suffixes 01, 02, 04, 05, 06, 07, 11, 12, 13 and 16;
                    // suffixes 03, 08 and 10 are never copied here. isCopy_ needs at least ten
                    // elements.
                    if (isCopy_[0])
                    {
                        dr["C" + nIndex.ToString() + "01"] = dr["C" + nIndexZengetsu.ToString() + "01"];
                    }
                    if (isCopy_[1])
                    {
                        dr["C" + nIndex.ToString() + "02"] = dr["C" + nIndexZengetsu.ToString() + "02"];
                    }
                    if (isCopy_[2])
                    {
                        dr["C" + nIndex.ToString() + "04"] = dr["C" + nIndexZengetsu.ToString() + "04"];
                    }
                    if (isCopy_[3])
                    {
                        dr["C" + nIndex.ToString() + "05"] = dr["C" + nIndexZengetsu.ToString() + "05"];
                    }
                    if (isCopy_[4])
                    {
                        dr["C" + nIndex.ToString() + "06"] = dr["C" + nIndexZengetsu.ToString() + "06"];
                    }
                    if (isCopy_[5])
                    {
                        dr["C" + nIndex.ToString() + "07"] = dr["C" + nIndexZengetsu.ToString() + "07"];
                    }
                    if (isCopy_[6])
                    {
                        dr["C" + nIndex.ToString() + "11"] = dr["C" + nIndexZengetsu.ToString() + "11"];
                    }
                    if (isCopy_[7])
                    {
                        dr["C" + nIndex.ToString() + "12"] = dr["C" + nIndexZengetsu.ToString() + "12"];
                    }
                    if (isCopy_[8])
                    {
                        dr["C" + nIndex.ToString() + "13"] = dr["C" + nIndexZengetsu.ToString() + "13"];
                    }
                    if (isCopy_[9])
                    {
                        dr["C" + nIndex.ToString() + "16"] = dr["C" + nIndexZengetsu.ToString() + "16"];
                    }
                    dr.EndEdit();
                }

            }
            catch
            {
            }

            this.D.InvokeEvent = true;
        }
        /// <summary>
        /// 前月のデータをコピーする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonZengetsuCopy_Click(object sender, EventArgs e)
        {
            // 入力セルをキャンセルする
            if (this.Row.Editor != null)
            {
                ((IInputCompo)this.Row.Editor).LeaveCell();
            }

            // Unlike the buttonGensenCopy dialog, no box is pre-checked from the current
            // selection; checkBox2 to checkBox11 supply the ten flags Copy reads.
            using (FormCopyLastMonth1 form = new FormCopyLastMonth1())
            {

                if (form.ShowDialog() == DialogResult.OK)
                {
                    // 更新可能ならば処理をする
                    if (this.D.IsReadOnly == false)
                    {
                        this.Copy(new bool[]
                        {
                            form.checkBox2.Checked,
                            form.checkBox3.Checked,
                            form.checkBox4.Checked,
                            form.checkBox5.Checked,
                            form.checkBox6.Checked,
                        
                            form.checkBox7.Checked,
                            form.checkBox8.Checked,
                            form.checkBox9.Checked,
                            form.checkBox10.Checked,
                            form.checkBox11.Checked
                        }
                        );

                        // データを再計算し明細画面を再表示
                        this.D.ForcedInvokeCalculate(this.Name.Substring(0, 6));

                        this.D.Modified = true;
                        this.ReDraw();

                        // 選択位置を移動
                        this.MoveFieldNo(this.GetActiveFldNo(), 0);
                    }
                }
            }
        }
        /// <summary>
        /// 明細データテーブルを描画する
        /// </summary>
        public override void DBReDraw()
        {
            // Sorted by C1, the same order CopyGensen uses for KMESAI1, so grid row i and the i-th
            // KMESAI1 row read there are the same DataRow.
            rowList1.meisai.DataRows = D.T.Tables["KMESAI1"].Select("", "C1");
        }
        /// <summary>
        /// 行の編集状態を返す
        /// </summary>
        protected override Hand.Fendevio.Lambda.RowEditState ChangeRowEditStateEx()
        {
            // Always a fresh default state, whatever the current row.
            return new Hand.Fendevio.Lambda.RowEditState();
        }
        /// <summary>
        /// 行追加処理
        /// </summary>
        /// <param name="index_"></param>
        public override void RowAdd(int index_, string tableId_, string fieldNo_)
        {
        }

        /// <summary>
        /// フォームロード
        /// </summary>
        private void Table_KMESAI_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// コンボボックスにフォーカスを当てる
        /// </summary>
        private void Table_KMESAI_Shown(object sender, EventArgs e)
        {
            // Focus goes to the combo once the form is first shown; any failure is ignored.
            try
            {
                this.toolBarDataSelect41.comboBoxSyoriTuki.Focus();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Tab and Return are compared against KeyData, so Shift+Tab or other modified keys fall
        /// through; arrow keys use KeyCode, so they match with modifiers too.
        /// </summary>
        public void comboBoxSyoriTuki_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyData == Keys.Tab || e.KeyData == Keys.Return)
                {
                    this.MoveFieldNo(this.GetActiveFldNo(), 0);
                }
                // カーソルキーの上下左右を押したときは、キー処理を止めて明細を調整し直す
                else if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up ||
                    e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
                {
                    // The arrow key is marked handled, then the grid is re-bound to the current
                    // selection; the null EventArgs passed on is never read by that handler.
                    e.Handled = true;
                    this.comboBoxSyoriTuki_SelectedIndexChanged(sender, null);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// セルに入ったとき、先頭行なら横スクロール位置を左端に戻す
        /// </summary>
        /// <param name="sender"></param>
        public override void FormMDIBase_EnterCell(object sender)
        {
            // Base handling runs first; then, on row 0 only, the scroll area returns to its left
            // edge while keeping its vertical position.
            base.FormMDIBase_EnterCell(sender);

            try
            {
                if (this.GetActiveRowIndex() == 0)
                {
                    this.rowList1.scrollArea.AutoScrollPosition = new Point(0, this.rowList1.scrollArea.AutoScrollPosition.Y);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 扶養控除などの変更事項をコピーし、画面を表示し直す
        /// </summary>
        public void InputKafuCheckCopy()
        {
            // InvokeEvent stays off while both checks run and is restored before the
            // recalculation, so ForcedInvokeCalculate runs with events enabled.
            this.D.InvokeEvent = false;
            bool chanage1, chanage2;
            chanage1 = chanage2 = false;
            try
            {
                DataRow[] foundRow = this.D.T.Tables["KOBETU2"].Select("", "VIEWIDX");
                DataRow[] foundKOBETU5 = this.D.T.Tables["KOBETU5"].Select("", "VIEWIDX");
                // Both checks receive KOBETU2 and KOBETU5 rows in VIEWIDX order; a true from
                // either triggers a KOBETU recalculation, and a check that throws leaves its own
                // flag false.
                chanage1 = Table_KOBETU.InputKafuCheckExecute(foundRow, foundKOBETU5, this.D, false);
                chanage2 = Table_KOBETU.InputKinroCheckExecute(foundRow, foundKOBETU5, this.D, false);
            }
            catch
            {
            }
            this.D.InvokeEvent = true;

            if (chanage1 || chanage2)
            {
                this.D.ForcedInvokeCalculate("KOBETU");
            }
            try
            {
                // The MDI children are repainted through MdiParentForm even when neither check
                // returned true; failures here are ignored.
                this.MdiParentForm.RedrawMDIChildren();
            }
            catch
            {
            }
        }
    }
}
