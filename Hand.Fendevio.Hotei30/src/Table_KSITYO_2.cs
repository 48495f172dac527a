/*
 * Edits the KSITYO1 table through four RowList grids that share one row array, plus the base-class
 * row grid. The DataManager constructor sets up the grid and toolbar, seeds one row if the table
 * is empty, and builds the list of fields C69–C88. Before a calculation, dependent fields are
 * cleared and linked KSYAIN1 rows (those whose C2 equals this row's C1) are updated or unlinked.
 * After a calculation, duplicate C11 values are reported and the parent menu is refreshed.
 * Programmatic edits run with D.InvokeEvent set to false, and every button handler ends by
 * recomputing which buttons are enabled.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Controls;
using System.Data;

namespace Hand.Fendevio.Hotei30
{
	/// <summary>
    /// Table_KSITYO_2 の概の説明です。
	/// </summary>
    public partial class Table_KSITYO_2 : FormMDIBaseHotei, IHoteiGamen1
    {
        /// <summary>
        /// Holds the 20 field numbers KSITYO_D_1_C69 through C88. When a calculated cell is in this
        /// list, the parent menu is refreshed. Only the DataManager constructor fills it; the
        /// parameterless constructor leaves it null.
        /// </summary>
        private List<string> _listFutsuu;

		public ToolBarDataSelect1 ToolBarDataSelect
		{
			get { return this.toolBarDataSelect11; }   
		}
        
        /// <summary>
        /// Builds only the controls: no DataManager is assigned and no grid or toolbar setup is
        /// done.
        /// </summary>
        public Table_KSITYO_2()
		{
			InitializeComponent();
		}

        public Table_KSITYO_2(DataManager dataManager_)
        {
            InitializeComponent();
            // InitializeKSITYO is passed this same D and reads its KSITYO1 table, so D must be
            // assigned before that call.
            this.D = dataManager_;

            this.InitializeHoteiGrid("KSITYO1", "VIEWIDX", false, FormMDIBaseHotei.MDIType.Normal);
            InitializeKSITYO(this.toolBarDataSelect11, this.D, this);
            this.CreateFutsuuFieldList();
        }
        
        /// <summary>
        /// After the base rescale, the four buttons are stacked 10 pixels right of rowList1's right
        /// edge, each keeping its own Y. For example, rowList1 at X=3 with width 329 puts every
        /// button at X=342, replacing the design value 357.
        /// </summary>
        public override void DPISizeChange()
        {
            base.DPISizeChange();
            this.button5.Location = new Point(this.rowList1.Location.X + this.rowList1.Width + 10, this.button5.Location.Y);
            this.button6.Location = new Point(this.button5.Location.X, this.button6.Location.Y);
            this.button7.Location = new Point(this.button5.Location.X, this.button7.Location.Y);
            this.button8.Location = new Point(this.button5.Location.X, this.button8.Location.Y);
        }

        /// <summary>
        /// Static so it can run against any toolbar and DataManager. It hides four toolbar buttons.
        /// If KSITYO1 has no rows, it creates one and sets its C1 to 1.
        /// </summary>
        public static void InitializeKSITYO(ToolBarDataSelect1 toolbar_, DataManager D, FormMDIBaseHotei mdi_)
        {
            toolbar_.Initialize(mdi_);

            toolbar_.buttonNew.Visible = false;
            toolbar_.buttonList.Visible = false;
            toolbar_.buttonAcceptance.Visible = false;
            toolbar_.buttonTeisyutu.Visible = false;

            Int32 idx = D.T.Tables.IndexOf("KSITYO1");
            if (D.T.Tables[idx].Rows.Count == 0)
            {
                D.CreateInitDBRows(idx, 1);
                // Events are suppressed so setting C1 does not trigger the data manager's
                // handling. The catch swallows any failure, so InvokeEvent is always set back to
                // true.
                D.InvokeEvent = false;
                try
                {
                    D.T.Tables[idx].Rows[0]["C1"] = 1;
                }
                catch { }
                D.InvokeEvent = true;
            }
        }

        /// <summary>
        /// Numbers at most one row per call: the first row with C1 = 0, in C1 order, gets the value
        /// GetUnUsedNo picks from the rows whose C1 is not zero. The (int) cast requires C1 to hold
        /// an Int32.
        /// </summary>
        public static void Saiban(DataManager D)
        {
            DataRow[] rows = D.T.Tables["KSITYO1"].Select("", "C1");
            DataRow[] rows2 = D.T.Tables["KSITYO1"].Select("C1 <> 0", "C1");

            for (int i = 0; i < rows.Length; i++)
            {
                if ((int)rows[i]["C1"] == 0)
                {
                    rows[i]["C1"] = HoteiUtility.GetUnUsedNo(rows2, "C1");
                    break;
                }
            }
        }

        public override void FormMDIBase_BeforeCalculate(Hand.Fendevio.Lambda.Controls.CalcEventArgs e)
        {
            // Order matters: the base runs first, then field clearing, then KSYAIN1 linkage keyed
            // by the active row's C1.
            base.FormMDIBase_BeforeCalculate(e);

            DataRow row = this.GetActiveRow();
            Relation_elTax(e, row);
            Table_KSITYO_2.RelationChangeSityouSonMei(this.D, row["C1"].ToString(), e, this);
        }

        /// <summary>
        /// Acts only on C16 and C17. An edit of C16 clears C17, C18, C19 and C20; an edit of C17
        /// clears only C18 and C20. If any assignment throws, EndEdit is skipped, but InvokeEvent
        /// is still restored.
        /// </summary>
        private void Relation_elTax(Hand.Fendevio.Lambda.Controls.CalcEventArgs e_, DataRow row_)
        {
            switch (e_.FNo)
            {
                case "KSITYO_D_1_C16":
                case "KSITYO_D_1_C17":
                    break;
                default:
                    return;
            }

            try
            {
                this.D.InvokeEvent = false;
                row_.BeginEdit();
                if (e_.FNo == "KSITYO_D_1_C16")
                {
                    row_["C17"] = "";
                    row_["C19"] = "";
                }
                row_["C18"] = "";
                row_["C20"] = "";
                row_.EndEdit();
            }
            catch { }
            this.D.InvokeEvent = true;
        }

        /// <summary>
        /// Acts only on C11. It finds the KSYAIN1 rows whose C2 equals key_, and key_ is inserted
        /// unquoted, so the comparison is numeric. If the new value is empty, the user is asked to
        /// confirm with HOTEI027. Any answer other than "OK" cancels the edit through Handled and
        /// redraws; "OK" unlinks each row by setting C2 to 0 and clearing C19. If the value is not
        /// empty, it is copied into C19 of each linked row.
        /// </summary>
        public static void RelationChangeSityouSonMei(DataManager D, string key_, Hand.Fendevio.Lambda.Controls.CalcEventArgs e_, FormMDIBase mdi_)
        {
            try
            {
                D.InvokeEvent = false;

                switch (e_.FNo)
                {
                    case "KSITYO_D_1_C11":
                        
                        DataRow[] rows = D.T.Tables["KSYAIN1"].Select("C2 = " + key_, "");
                        if (rows.Length > 0)
                        {
                            if (string.IsNullOrEmpty(e_.Value))
                            {
                                if (D.MessageManKobetu.MessageShow("HOTEI027") != "OK")
                                {
                                    e_.Handled = true;
                                    mdi_.ReDraw();
                                }
                                else
                                {
                                    foreach (DataRow row in rows)
                                    {
                                        row.BeginEdit();
                                        row["C2"] = 0;
                                        row["C19"] = "";
                                        row.EndEdit();
                                    }
                                }
                            }
                            else
                            {
                                foreach (DataRow row in rows)
                                {
                                    row["C19"] = e_.Value;
                                }
                            }
                        }
                        break;
                }
            }
            catch (Exception e)
            {
                HoteiUtility.DebugMessageShow(e.ToString());
            }
            D.InvokeEvent = true;
        }

        /// <summary>
        /// Unlinks every KSYAIN1 row whose C2 equals key_: C2 becomes 0 and C19, C21, C22 and C39
        /// are cleared, with events suppressed while doing so.
        /// </summary>
        public static void RelationDeleteSityouSonMei(DataManager D, DataRow row_, string key_)
        {
            try
            {
                D.InvokeEvent = false;
                int col = D.T.Tables.IndexOf("KSYAIN1");
                DataRow[] rows = D.T.Tables[col].Select("C2 = " + key_, "");
                if (rows.Length > 0)
                {
                    foreach (DataRow row in rows)
                    {
                        row.BeginEdit();
                        row["C2"] = 0;
                        row["C19"] = ""; 
                        row["C21"] = ""; 
                        row["C22"] = ""; 
                        row["C39"] = ""; 
                        row.EndEdit();
                    }
                }
            }
            catch (Exception e)
            {
                HoteiUtility.DebugMessageShow(e.ToString());
            }
            D.InvokeEvent = true;
        }

        private void CreateFutsuuFieldList()
        {
            this._listFutsuu = new List<string>();

            // Builds 20 names, for example i=69 gives "KSITYO_D_1_C69".
            for (int i = 69; i <= 88; i++)
            {
                string s = string.Format("KSITYO_D_1_C{0}", i.ToString());
                this._listFutsuu.Add(s);
            }
        }

        /// <summary>
        /// The duplicate check runs first. The menu refresh happens only for fields C69–C88.
        /// </summary>
        public override void FormMDIBase_CalculatedCell(string fno_)
        {
            base.FormMDIBase_CalculatedCell(fno_);
            Table_KSITYO_2.DuplicateSityosonMei(this.D, this.GetActiveRow(), fno_);

            if (this._listFutsuu.Contains(fno_))
            {
                ((FormMain)this.MdiParent).SetMenuList("NENTYO", "年末調整");
            }
        }

        /// <summary>
        /// Acts only on C11 or C17. If both that field and C11 are non-empty, it counts the KSITYO1
        /// rows with the same C11 and shows HOTEI055 when more than one matches. Exceptions are
        /// swallowed silently.
        /// </summary>
        public static void DuplicateSityosonMei(DataManager D, DataRow row_, string fno_)
        {
            try
            {
                switch (fno_)
                {
                    case "KSITYO_D_1_C11":
                    case "KSITYO_D_1_C17":
                        break;
                    default:
                        return;
                }

                // Takes the fourth '_'-separated part as the column name. For example,
                // "KSITYO_D_1_C17" splits into KSITYO, D, 1, C17, which gives "C17".
                string colName = fno_.Split(new char[] { '_' })[3];
                string sityousonmei = row_[colName].ToString();
                string toriatukaiNo = row_["C11"].ToString();
                if (sityousonmei != "" && toriatukaiNo != "")
                {
                    // Single quotes are doubled so the value forms a valid quoted DataTable filter
                    // literal.
                    DataRow[] rows = D.T.Tables["KSITYO1"].Select("C11 = '" + toriatukaiNo.Replace("'", "''") + "'", "");
                    if (rows.Length > 1)//0は自分自身
                    {
                        D.MessageManKobetu.MessageShow("HOTEI055");
                    }
                }
            }
            catch
            {
            }
        }

        public override void DBReDraw()
        {
            this.GridRedraw(false);

            // The base grid is redrawn before the RowLists are given their rows.
            this.SelectDataReDraw();
        }

        public override void SelectDataReDraw()
        {
            // One Select, filtered on Column1 = Index and sorted by SortColumn, yields the row
            // array. The next three lines hand the same array to the other RowLists, so all four
            // show and edit the same DataRows.
            this.rowList1.meisai.DataRows = this.D.T.Tables[this.TableName].Select(this.Column1.ColumnName + " = " + this.Index, this.SortColumn);
            this.rowList2.meisai.DataRows = this.rowList1.meisai.DataRows;
            this.rowList3.meisai.DataRows = this.rowList1.meisai.DataRows;
            this.rowList4.meisai.DataRows = this.rowList1.meisai.DataRows;

            this.ChangeButtonEnabled();
        }

        /// <summary>
        /// Hides Column2 and makes Column3 show C11 at the SITYOUSON_SIMEI_SIZE width.
        /// </summary>
        protected override void SettingColumn()
        {
            base.SettingColumn();

            this.Column2.IsVisible = false;
            this.Column3.ColumnName = "C11";
            this.Column3.Width = HoteiUtility.SITYOUSON_SIMEI_SIZE;
        }

        /// <summary>
        /// Moves the cursor between the four grids at their boundary fields. Going forward (Tab or
        /// Enter without Shift, or Down), C15 goes to C16 in rowList2, C18 goes to C66 in rowList3,
        /// and C67 goes to C69 in rowList4. Going backward (Shift+Tab, Shift+Enter or Up), C16 goes
        /// to C15, C66 goes to C18, and C69 or C70 goes to C67. Up and Down act whether or not
        /// Shift is held.
        /// </summary>
        public override void FormMDIBase_MovingCell(MoveEventArgs e_)
        {
            try
            {
                switch (e_.FNo)
                {
                    case "KSITYO_D_1_C15":
                        if ((e_.KeyEventArgs.Shift == false && e_.KeyEventArgs.KeyCode == Keys.Tab) ||
                            (e_.KeyEventArgs.Shift == false && e_.KeyEventArgs.KeyCode == Keys.Return) ||
                            (e_.KeyEventArgs.KeyCode == Keys.Down))
                        {
                            this.MoveFieldNo(this.rowList2, "KSITYO_D_1_C16", true);
                            e_.Handled = true;
                        }
                        break;
                    case "KSITYO_D_1_C16":
                        if ((e_.KeyEventArgs.Shift == true && e_.KeyEventArgs.KeyCode == Keys.Tab) ||
                            (e_.KeyEventArgs.Shift == true && e_.KeyEventArgs.KeyCode == Keys.Return) ||
                            (e_.KeyEventArgs.KeyCode == Keys.Up))
                        {
                            this.MoveFieldNo(this.rowList1, "KSITYO_D_1_C15", true);
                            e_.Handled = true;
                        }
                        break;
                    case "KSITYO_D_1_C18":
                        if ((e_.KeyEventArgs.Shift == false && e_.KeyEventArgs.KeyCode == Keys.Tab) ||
                            (e_.KeyEventArgs.Shift == false && e_.KeyEventArgs.KeyCode == Keys.Return) ||
                            (e_.KeyEventArgs.KeyCode == Keys.Down))
                        {
                            this.MoveFieldNo(this.rowList3, "KSITYO_D_1_C66", true);
                            e_.Handled = true;
                        }
                        break;
                    case "KSITYO_D_1_C66":
                        if ((e_.KeyEventArgs.Shift == true && e_.KeyEventArgs.KeyCode == Keys.Tab) ||
                            (e_.KeyEventArgs.Shift == true && e_.KeyEventArgs.KeyCode == Keys.Return) ||
                            (e_.KeyEventArgs.KeyCode == Keys.Up))
                        {
                            this.MoveFieldNo(this.rowList2, "KSITYO_D_1_C18", true);
                            e_.Handled = true;
                        }
                        break;
                    case "KSITYO_D_1_C67":
                        if ((e_.KeyEventArgs.Shift == false && e_.KeyEventArgs.KeyCode == Keys.Tab) ||
                            (e_.KeyEventArgs.Shift == false && e_.KeyEventArgs.KeyCode == Keys.Return) ||
                            (e_.KeyEventArgs.KeyCode == Keys.Down))
                        {
                            this.MoveFieldNo(this.rowList4, "KSITYO_D_1_C69", true);
                            e_.Handled = true;
                        }
                        break;
                    case "KSITYO_D_1_C69":
                    case "KSITYO_D_1_C70":
                        if ((e_.KeyEventArgs.Shift == true && e_.KeyEventArgs.KeyCode == Keys.Tab) ||
                            (e_.KeyEventArgs.Shift == true && e_.KeyEventArgs.KeyCode == Keys.Return) ||
                            (e_.KeyEventArgs.KeyCode == Keys.Up))
                        {
                            this.MoveFieldNo(this.rowList3, "KSITYO_D_1_C67", true);
                            e_.Handled = true;
                        }
                        break;
                }
            }
            catch { }

            // Base navigation runs only when no jump was made. An exception inside the switch is
            // swallowed before this check, so the base then handles the key.
            if (e_.Handled == false)
            {
                base.FormMDIBase_MovingCell(e_);
            }
        }

        /// <summary>
        /// In read-only mode all four buttons are disabled. Otherwise New is always enabled, Delete
        /// needs more than one grid row, Up needs a row above the current one, and Down needs a row
        /// below it. For example, with 3 rows and current index 2, Delete and Up are enabled and
        /// Down is not (2 &lt; 2 is false). If there is no current cell, the exception is caught
        /// and the states stay as they were.
        /// </summary>
        private void ChangeButtonEnabled()
        {
            try
            {
                if (this.D.IsReadOnly == true)
                {
                    this.button5.Enabled = false;
                    this.button6.Enabled = false;
                    this.button7.Enabled = false;
                    this.button8.Enabled = false;
                }
                else
                {
                    this.button5.Enabled = true;
                    int row = this.dataGridView1.CurrentCell.RowIndex;
                    this.button6.Enabled = this.dataGridView1.Rows.Count > 1;
                    this.button7.Enabled = row > 0;
                    this.button8.Enabled = row < this.dataGridView1.Rows.Count - 1;
                }
            }
            catch { }
        }

        /// <summary>
        /// Adds a row through the toolbar's New action, then Saiban gives a C1 = 0 row a number.
        /// EndButtonClick and the button refresh still run after an exception, because the catch
        /// does not rethrow.
        /// </summary>
        private void button5_Click(object sender, System.EventArgs e)
        {
            try
            {
                HoteiUtility.StartButtonClick(sender as Button);
                this.ToolBarExecuteNew(sender, e);
                Table_KSITYO_2.Saiban(this.D);
            }
            catch (Exception ex)
            {
                HoteiUtility.DebugMessageShow(ex.ToString());
            }
            HoteiUtility.EndButtonClick(sender as Button);
            this.ChangeButtonEnabled();
        }

        public override void BeforeButtonDelete(DataRow row_, DataManager D_)
        {
            // The base receives this.D rather than D_. The KSYAIN1 unlink is then keyed by the
            // active row's C1.
            base.BeforeButtonDelete(row_, this.D);

            RelationDeleteSityouSonMei(this.D, row_, this.GetActiveRow()["C1"].ToString());
        }

        /// <summary>
        /// Unlike the New handler, delete failures are swallowed with no debug message.
        /// </summary>
        private void button6_Click(object sender, System.EventArgs e)
        {
            try
            {
                HoteiUtility.StartButtonClick(sender as Button);
                this.ButtonDelete();
            }
            catch { }
            HoteiUtility.EndButtonClick(sender as Button);
            this.ChangeButtonEnabled();
        }

        /// <summary>
        /// The button states are recomputed afterward because moving changes the current row index,
        /// which Up and Down depend on.
        /// </summary>
        private void button7_Click(object sender, System.EventArgs e)
        {
            try
            {
                HoteiUtility.StartButtonClick(sender as Button);
                this.ButtonUp();
            }
            catch { }
            HoteiUtility.EndButtonClick(sender as Button);
            this.ChangeButtonEnabled();
        }

        /// <summary>
        /// Uses the same bracket and refresh pattern as Up, through ButtonDown.
        /// </summary>
        private void button8_Click(object sender, System.EventArgs e)
        {
            try
            {
                HoteiUtility.StartButtonClick(sender as Button);
                this.ButtonDown();
            }
            catch { }
            HoteiUtility.EndButtonClick(sender as Button);
            this.ChangeButtonEnabled();
        }
        
        /// <summary>
        /// Makes the same menu call as FormMDIBase_CalculatedCell, once when the form loads.
        /// </summary>
        private void Table_KSITYO_2_Load(object sender, EventArgs e)
        {
            ((FormMain)this.MdiParent).SetMenuList("NENTYO", "年末調整");
        }
    }
}
