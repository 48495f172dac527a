/*
 * Shows the recipient table KJUKYU1 in a grid with a detail list, and keeps each recipient's
 * linked GOTRAN1 and HOUSYU1 rows in step with it. The constructor sets up the grid and toolbar,
 * then CreateNewData makes sure at least one recipient exists, and each new recipient gets a
 * paired HOUSYU1 row. The side buttons add, delete, move, sort, search and clear a filter. Each
 * click handler wraps its work in StartButtonClick/EndButtonClick and then refreshes enabled
 * states through ChangeButtonEnabled, which reads button7.Enabled as the "filter active" flag. The
 * calculation hooks copy name changes into GOTRAN1 and clear C18 when C16 changes, and
 * BeforeButtonDelete removes the rows linked to a deleted recipient. The toolbar opens other
 * screens or a modal per-person dialog, and GOTRAN1 points at that dialog only while it is open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Controls;

namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// Recipient list screen bound to KJUKYU1. Each recipient's C1 number links its GOTRAN1 rows
    /// (by C1) and its HOUSYU1 row (by VIEWIDX), so adding, deleting and renaming here must keep
    /// those tables in step.
    /// </summary>
    public class Table_KJUKYU : FormMDIBaseHotei, IHoteiGamen1
    {
        /// <summary>
        /// The recipient search window that is currently open, or null when there is none;
        /// button6_Click sets it and _form_FormClosed clears it.
        /// </summary>
        private FormRecipientSerch _formRecipientSerch;
        /// <summary>
        /// 支払毎のテーブルマネージャ（一人別入力から利用要
        /// </summary>
        public Table_GOTRAN_1 GOTRAN1;
        /// <summary>
        /// First and last grid rows of the range in use. EnabledButtonRefine resets them to the
        /// whole grid.
        /// </summary>
        private int _firstIndex;
        /// <summary>
        /// Exposed for reading and writing through FirstIndex and LastIndex; inside this class they
        /// are only ever reset to cover the full range, never narrowed.
        /// </summary>
        private int _lastIndex;

        /// <summary>
        /// Gives callers access to the designer toolbar so they can reach its buttons.
        /// </summary>
        public ToolBarDataSelect1 ToolBarDataSelect
        {
            get
            {
                return toolBarDataSelect1;
            }
        }
        /// <summary>
        /// Plain accessors with no range check, so callers can store values outside the current
        /// grid rows.
        /// </summary>
        public int FirstIndex
        {
            get { return _firstIndex; }
            set { _firstIndex = value; }
        }
        public int LastIndex
        {
            get { return _lastIndex; }
            set { _lastIndex = value; }
        }

        /// <summary>
        /// This constructor only builds the controls; it does not set D, so none of the
        /// data-dependent setup below runs.
        /// </summary>
        public Table_KJUKYU()
        {
            InitializeComponent();
        }
        /// <summary>
        /// D is assigned first because the toolbar setup and CreateNewData in this constructor both
        /// read it.
        /// </summary>
        public Table_KJUKYU(DataManager dataManager_)
        {
            InitializeComponent();

            D = dataManager_;
            InitializeHoteiGrid("KJUKYU1", "VIEWIDX", false, MDIType.Normal);

            //ツールバーのボタンを調整する
            toolBarDataSelect1.Initialize(this);
            // New recipients are added through button1 on the side panel rather than through this
            // toolbar button.
            toolBarDataSelect1.buttonNew.Visible = false;
            toolBarDataSelect1.buttonList.Text = "支払毎入力" + Environment.NewLine + "(Ctrl+B)";
            // When KKIHON_T_1_1_5 is 1, the per-payment and per-person entry buttons are disabled.
            toolBarDataSelect1.buttonList.Enabled = !(D["KKIHON_T_1_1_5"].I == 1);
            toolBarDataSelect1.buttonTeisyutu.Text = "支払調書" + Environment.NewLine + "(Ctrl+E)";
            toolBarDataSelect1.buttonAcceptance.Text = "一人別入力" + Environment.NewLine + "(Ctrl+I)";
            toolBarDataSelect1.buttonAcceptance.Enabled = !(D["KKIHON_T_1_1_5"].I == 1);
            toolBarDataSelect1.buttonAcceptance.Size = new Size(toolBarDataSelect1.buttonList.Size.Width,
                toolBarDataSelect1.buttonList.Size.Height);
            // After taking the list button's size, the button is shifted 20 px right.
            toolBarDataSelect1.buttonAcceptance.Location = 
                new Point(toolBarDataSelect1.buttonAcceptance.Location.X + 20, toolBarDataSelect1.buttonAcceptance.Location.Y);

            //全行にデータがない場合、1行作成
            CreateNewData(1);

            _firstIndex = 0;
            // CreateNewData(1) has just ensured at least one row, so the range normally starts as
            // 0..0 or wider.
            _lastIndex = D.T.Tables[TableName].Rows.Count - 1;
        }

        public override void DPISizeChange()
        {
            base.DPISizeChange();

            // After scaling, all side buttons share one X, 10 px to the right of rowList1.
            button1.Location = new Point(rowList1.Location.X + rowList1.Width + 10, button1.Location.Y);
            // button1 is moved first because buttons 2 to 7 copy its already-updated X.
            button2.Location = new Point(button1.Location.X, button2.Location.Y);
            button3.Location = new Point(button1.Location.X, button3.Location.Y);
            button4.Location = new Point(button1.Location.X, button4.Location.Y);
            button5.Location = new Point(button1.Location.X, button5.Location.Y);
            button6.Location = new Point(button1.Location.X, button6.Location.Y);
            button7.Location = new Point(button1.Location.X, button7.Location.Y);
        }

        /// <summary>
        /// 再表示
        /// </summary>
        public override void DBReDraw()
        {
            // The grid is redrawn before the detail list, which is rebuilt from the current Index.
            GridRedraw(false);
            SelectDataReDraw();
        }
        /// <summary>
        /// 選択データを再表示
        /// </summary>
        public override void SelectDataReDraw()
        {
            // The detail list shows only rows whose Column1 equals Index, in SortColumn order.
            rowList1.meisai.DataRows = D.T.Tables[TableName].Select(Column1.ColumnName + " = " + Index, SortColumn);
            // Runs after every detail redraw so the move buttons match the row that is current
            // after the redraw.
            ChangeButtonEnabled();
        }
        protected override void SettingColumn()
        {
            base.SettingColumn();

            // Column1 is hidden from the grid, but its column name is still the key
            // SelectDataReDraw filters on.
            Column1.IsVisible = false;
            Column2.ColumnName = "C11"; //整理番号
            Column3.ColumnName = "C15"; //受給者氏名(名称）
            Column3.Width = HoteiUtility.JYUKYUSYA_SIMEI_SIZE;
        }

        /// <summary>
        /// Sets the enabled state of buttons 1 to 5 (add, delete, up, down, sort); button6 (search)
        /// and button7 (clear filter) are never changed here.
        /// </summary>
        private void ChangeButtonEnabled()
        {
            try
            {
                //読み取り専用であったり、絞込中に消せると全件にそれが適用されてしまう
                if (D.IsReadOnly || button7.Enabled )
                {
                    button1.Enabled = false;
                    button2.Enabled = false;
                    button3.Enabled = false;
                    button4.Enabled = false;
                    button5.Enabled = false;
                }
                else
                {
                    // Add is enabled before CurrentCell is read, so it stays usable even if that
                    // read throws. Delete then needs at least two grid rows, so the last remaining
                    // recipient cannot be deleted from this panel.
                    button1.Enabled = true;
                    
                    // If there is no current cell, this throws and the empty catch leaves buttons
                    // 2–5 in their previous state.
                    int nowIndex = dataGridView1.CurrentCell.RowIndex;

                    //行が2行以上あれば
                    button2.Enabled = (dataGridView1.Rows.Count > 1);
                    // Up is allowed only off the first row and down only off the last. With 3 rows
                    // and index 2, only up is enabled.
                    button3.Enabled = (nowIndex > 0);
                    button4.Enabled = (nowIndex < dataGridView1.Rows.Count - 1);
                    // Sort only needs the form to be editable and unfiltered, whatever the row
                    // count or position.
                    button5.Enabled = true;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 新規作成
        /// </summary>
        public void CreateNewData()
        {
            // 新規作成処理を行う
            CreateNewData(D.T.Tables[TableName].Rows.Count + 1);
        }
        /// <summary>
        /// 新規作成
        /// </summary>
        /// <param name="count_">行数</param>
        private void CreateNewData(int count_)
        {
            // count_ is the total number of rows wanted, not the number to add: with 3 rows,
            // count_ 4 adds one row and count_ 1 adds none. The public overload always asks for
            // the current count + 1.
            try
            {
                //イベントを起こさないに設定する
                D.InvokeEvent = false;

                //行数があるか
                if (D.T.Tables[TableName].Rows.Count >= count_)
                {
                    // The early return skips the re-enable at the end of the method, so events
                    // must be turned back on here.
                    D.InvokeEvent = true;
                    return;
                }

                // Tables are looked up by index once, so the loop reuses i for the recipient table
                // and j for HOUSYU1.
                int i = D.T.Tables.IndexOf(TableName);  //KJUKYU_1
                int j = D.T.Tables.IndexOf("HOUSYU1");  //受領書情報（報酬支払調書情報）

                // Tops the table up to count_ rows, one recipient and one HOUSYU1 row per pass.
                for (int index = D.T.Tables[i].Rows.Count; index < count_; index++)
                {
                    //未使用の枝番を取得する
                    int edaNum = HoteiUtility.GetUnUsedNo(D.T.Tables[i].Select("", "C1"), "C1");
                    // Display order goes after the current maximum, e.g. VIEWIDX 1, 2, 5 gives 6.
                    // An empty table gets 1, because Max over no rows yields DBNull and the int
                    // cast would throw.
                    int viewIdx = D.T.Tables[i].Rows.Count == 0 ? 1 : (int)D.T.Tables[i].Compute("Max(VIEWIDX)", null) + 1;

                    // 保存用テーブルへ行を追加
                    DataRow rowSaveTable = D.T.Tables[j].NewRow();
                    // Both new rows are filled inside BeginEdit/EndEdit before they are added to
                    // their tables.
                    rowSaveTable.BeginEdit();

                    // The HOUSYU1 row's VIEWIDX holds the recipient's C1, not a display position.
                    // BeforeButtonDelete finds this row again through VIEWIDX = C1.
                    rowSaveTable["VIEWIDX"] = edaNum;
                    rowSaveTable["C103"] = 1;
                    // These settings are copied once, when the row is created.
                    rowSaveTable["C105"] = D["KKIHON_T_1_1_5"].I;
                    rowSaveTable["C106"] = D["KKIHON_T_1_1_17"].I;

                    rowSaveTable.EndEdit();

                    DataRow row = D.T.Tables[i].NewRow();
                    row.BeginEdit();

                    row["VIEWIDX"] = viewIdx;
                    row["C1"] = edaNum;
                    row.EndEdit();

                    // 受給者情報の受領書支払調書情報は事前に１行作成して接続しておく
                    D.T.Tables[j].Rows.Add(rowSaveTable);
                    // Each recipient row is added before the next pass, so the next GetUnUsedNo
                    // and Max(VIEWIDX) already see it. Two rows added in one call therefore get
                    // different C1 and VIEWIDX values.
                    D.T.Tables[i].Rows.Add(row);
                }
            }
            catch (Exception ex)
            {
                // Rows added before the failure stay in the tables, and events are turned back on
                // below.
                HoteiUtility.DebugMessageShow(ex.ToString());
            }

            D.InvokeEvent = true;
        }

        /// <summary>
        /// Adds exactly one recipient, then recalculates using the first six characters of
        /// TableName, e.g. KJUKYU1 gives KJUKYU, and redraws every MDI child. When D is read-only,
        /// nothing changes but the button is still released.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                //ボタンを押させない処理
                HoteiUtility.StartButtonClick(sender as Button);

                //読み取り専用でなければ
                if (!D.IsReadOnly)
                {
                    // The value being typed is written to the table before rows change. The other
                    // toolbar and button handlers do the same.
                    if (Row.Editor != null)
                    {
                        //値をテーブルに書き出し
                        (Row.Editor as IInputCompo).LeaveCell();
                    }
                    //行数を増やす
                    CreateNewData();

                    //層の計算処理
                    D.ForcedInvokeCalculate(TableName.Substring(0, 6));
                    (MdiParent as FormMain).RedrawMDIChildren();

                    ToolBarExecuteLast(sender, e);
                }
            }
            catch 
            {
            }
            
            //他ボタンを押させない処理の解除
            HoteiUtility.EndButtonClick(sender as Button);

            // EndButtonClick and the enable refresh sit outside the try, so they run even when the
            // action throws.
            ChangeButtonEnabled();
        }

        /// <summary>
        /// Unlike button1, this handler checks neither read-only state nor LeaveCell;
        /// ChangeButtonEnabled keeps the button disabled when D is read-only or a filter is active.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            try
            {
                //ボタンを押させない処理
                HoteiUtility.StartButtonClick(sender as Button);
                ButtonDelete();
            }
            catch 
            {
            }

            //他ボタンを押させない処理の解除
            HoteiUtility.EndButtonClick(sender as Button);

            ChangeButtonEnabled();
        }

        public override void FormMDIBase_BeforeCalculate(CalcEventArgs e)
        {
            // The base handler runs first, while events are still on; events are turned off only
            // for this class's own writes.
            base.FormMDIBase_BeforeCalculate(e);
            try
            {
                // Events stay off while the GOTRAN1 rows are written, and are turned back on after
                // the catch.
                D.InvokeEvent = false;

                switch (e.FNo)
                {
                    // When the recipient name C15 changes, the new value is copied into C303 of
                    // every GOTRAN1 row with the same C1. C1 holds the int branch number, so it is
                    // used unquoted in the filter.
                    case "KJUKYU_D_1_C15":
                        //支払毎情報の氏名
                        int num = D.T.Tables.IndexOf("GOTRAN1");
                        // GetActiveRow supplies the recipient being edited, so only that
                        // recipient's payment rows receive the new name.
                        DataRow[] rows = D.T.Tables[num].Select("C1 = " + GetActiveRow()["C1"].ToString(), "");
                        if (rows.Length > 0)
                        {
                            foreach (DataRow row in rows)
                            {
                                row["C303"] = e.Value;
                            }
                        }
                        break;
                }
            }
            catch( Exception ex )
            {
                HoteiUtility.DebugMessageShow(ex.ToString());
            }

            // The catch does not rethrow, so events come back on after both success and failure.
            D.InvokeEvent = true;
        }

        // 削除前処理
        public override void BeforeButtonDelete(DataRow row_, DataManager D_)
        {
            try 
            {
                //イベントを起こさないに設定する
                D.InvokeEvent = false;

                // The base delete step also runs with events off.
                base.BeforeButtonDelete(row_, D);

                //整理番号に対して、複数の支払毎情報があるかもしれないので、
                //整理番号に対して支払毎情報を探す
                int gotranIndex = D.T.Tables.IndexOf("GOTRAN1");
                // One recipient can own many GOTRAN1 rows, and every row whose C1 matches is
                // collected here.
                DataRow[] rows = D.T.Tables[gotranIndex].Select("C1 = " + row_["C1"].ToString(), "");
                if (rows.Length > 0)
                {
                    //見つけたものは削除する
                    foreach(DataRow delRow in rows)
                    {
                        // DataRowCollection.Remove drops the row outright instead of leaving it in
                        // the Deleted state.
                        D.T.Tables[gotranIndex].Rows.Remove(delRow);
                    }

                    //VIEWIDXを更新（1,2,3,4,5...）
                    rows = D.T.Tables[gotranIndex].Select("", "VIEWIDX");
                    // Renumbering runs only when payment rows were removed. For example, with
                    // VIEWIDX 1, 2, 3, 4 and the row at 3 removed, 1, 2, 4 sorted become 1, 2, 3.
                    int viewIDX = 1;
                    foreach (DataRow updateRow in rows)
                    {
                        updateRow["VIEWIDX"] = viewIDX;
                        viewIDX++;
                    }
                }

                // 該当する報酬支払関係情報を削除
                HoteiUtility.DeleteRows(D.T.Tables["HOUSYU1"], D.T.Tables["HOUSYU1"].Select("VIEWIDX = " + row_["C1"].ToString(), ""));
            }
            catch (Exception ex)
            {
                HoteiUtility.DebugMessageShow(ex.ToString());
            }

            D.InvokeEvent = true;
        }

        public override void FormMDIBase_CalculatedCell(string fno_)
        {
            // Events are turned off before the switch, so the C18 write below cannot trigger
            // another calculation.
            D.InvokeEvent = false;

            try
            {
                switch (fno_)
                {
                    //C16が書きかわったとき、C18を空にする
                    case "KJUKYU_D_1_C16":
                        // Runs with events off, so clearing C18 does not start another
                        // calculation. The base handler runs after events are back on.
                        GetActiveRow()["C18"] = string.Empty;
                        break;
                }
            }
            catch
            {
            }
            D.InvokeEvent = true;

            base.FormMDIBase_CalculatedCell(fno_);
        }

        /// <summary>
        /// After the move, ChangeButtonEnabled recomputes up/down from the new current row. For
        /// example, moving up onto row 0 disables button3.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            try
            {
                //ボタンを押させない処理
                HoteiUtility.StartButtonClick(sender as Button);
                ButtonUp();
            }
            catch 
            {
            }

            //他ボタンを押させない処理の解除
            HoteiUtility.EndButtonClick(sender as Button);

            ChangeButtonEnabled();
        }

        /// <summary>
        /// Same flow as button3_Click but moves down, so landing on the last row disables button4.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            try
            {
                //ボタンを押させない処理
                HoteiUtility.StartButtonClick(sender as Button);
                ButtonDown();
            }
            catch 
            {
            }

            //他ボタンを押させない処理の解除
            HoteiUtility.EndButtonClick(sender as Button);

            ChangeButtonEnabled();
        }

        /// <summary>
        /// Any pending cell value is written back first so the sort dialog sees it. FormSort1 runs
        /// modally with SortID.JUKYU and is disposed when it closes.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            try
            {
                //ボタンを押させない処理
                HoteiUtility.StartButtonClick(sender as Button);

                if (Row.Editor != null)
                {
                    //値をテーブルに書き出し
                    (Row.Editor as IInputCompo).LeaveCell();
                }

                using (FormSort1 f = new FormSort1(this, FormSort1.SortID.JUKYU))
                {
                    f.ShowDialog();
                }
            }
            catch 
            {
            }

            //他ボタンを押させない処理の解除
            HoteiUtility.EndButtonClick(sender as Button);
        }

        /// <summary>
        /// No StartButtonClick/EndButtonClick pair here, because the search window is modeless and
        /// this handler returns immediately.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            try
            {
                if (Row.Editor != null)
                {
                    //値をテーブルに書き出し
                    (Row.Editor as IInputCompo).LeaveCell();
                }

                // Only one search window exists at a time. _form_FormClosed resets the field, so
                // the next click opens a new one.
                if (_formRecipientSerch == null)
                {
                    FormRecipientSerch f = new FormRecipientSerch(this);
                    f.FormClosed += new FormClosedEventHandler(_form_FormClosed);
                    f.TopMost = false;
                    // As an owned form, the search window stays above this form and closes with
                    // it.
                    AddOwnedForm(f);
                    _formRecipientSerch = f;
                    f.Show();
                }
                else
                {
                    // A second click brings the open window to the front instead of creating
                    // another one.
                    _formRecipientSerch.Activate();
                }
            }
            catch 
            {
            }
        }

        /// <summary>
        /// Clears the filter: every row is shown again, the range is reset, and the edit buttons
        /// are re-enabled.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            try
            {
                HoteiUtility.StartButtonClick(sender as Button);
                EnabledButtonRefine(false);
            }
            catch
            {
            }
            HoteiUtility.EndButtonClick(sender as Button);
        }

        /// <summary>
        /// With true, only button7 and the label are switched on, and ChangeButtonEnabled then
        /// disables buttons 1 to 5. With false, every grid row is also made visible and the range
        /// is reset.
        /// </summary>
        public void EnabledButtonRefine(bool _enabled)
        {
            //「絞込解除」ボタンを無効にするとき
            if(_enabled == false)
            {
                //全部表示する
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    // Rows hidden while the filter was active are shown again.
                    dataGridView1.Rows[i].Visible = true;
                }

                _firstIndex = 0;
                // With 5 grid rows the range becomes 0..4; an empty grid gives 0..-1.
                _lastIndex = dataGridView1.RowCount - 1;
            }
            button7.Enabled = _enabled;
            labelRefine.Visible = _enabled;

            // button7 is updated before this call because ChangeButtonEnabled reads
            // button7.Enabled to decide whether a filter is active.
            ChangeButtonEnabled();
        }

        /// <summary>
        /// True while a filter is active, because button7 is enabled only then.
        /// </summary>
        public bool IsEnabledButtonResetRefine
        {
            get { return button7.Enabled; }
        }

        private void _form_FormClosed(object sender, FormClosedEventArgs e)
        {
            _formRecipientSerch = null;
        }

        /// <summary>
        /// The search window closes whenever this form loses activation, so it never stays open
        /// behind another screen.
        /// </summary>
        private void Table_KJUKYU_Deactivate(object sender, EventArgs e)
        {
            // Closing here raises FormClosed, which clears _formRecipientSerch.
            if (_formRecipientSerch != null)
            {
                _formRecipientSerch.Close();
            }
        }

        /// <summary>
        /// For C16 and C18 the width is the list size times AdjustmentWidth, rounded, e.g. 101 ×
        /// 1.25 = 126.25 gives 126. Handled is set so the base sizing is not used for them.
        /// </summary>
        public override void FormMDIBase_InputAreaSizeChange(SizeChangeEventArgs e)
        {
            if (e.FNo == "KJUKYU_D_1_C16")
            {
                // C16 and C18 get fixed list widths scaled by AdjustmentWidth. Every other field
                // uses the base size.
                e.Width = (int)Math.Round((HoteiUtility.GO_LIST_SIZE * ControlsManager.GetInstance().AdjustmentWidth));
                e.Handled = true;
            }
            else if (e.FNo == "KJUKYU_D_1_C18")
            {
                e.Width = (int)Math.Round((HoteiUtility.NOFUCODE_LIST_SIZE * ControlsManager.GetInstance().AdjustmentWidth));
                e.Handled = true;
            }
            else
            {
                base.FormMDIBase_InputAreaSizeChange(e);
            }
        }

        /// <summary>
        /// 支払調書と納付書をメニューの対象に入れる
        /// </summary>
        private void Table_KJUKYU_Load(object sender, EventArgs e)
        {
            (MdiParent as FormMain).SetMenuList("TYOSYO", "支払調書");
            (MdiParent as FormMain).SetMenuList("NOFU", "納付書");
        }

        /// <summary>
        /// 支払毎入力へ
        /// </summary>
        public override void ToolBarExecuteList(object sender, EventArgs e)
        {
            // Unlike ToolBarExecuteAcceptance, the pending cell value is written back even when D
            // is read-only.
            if (Row.Editor != null)
            {
                //値をテーブルに書き出し
                (Row.Editor as IInputCompo).LeaveCell();
            }

            (MdiParent as FormMain).MDIFormShow("GOTRAN", "TYOSYO", "支払毎入力");
        }
        /// <summary>
        /// 支払調書へ
        /// </summary>
        public override void ToolBarExecuteTeisyutuKubun(object sender, EventArgs e)
        {
            // Same write-back as the list button, then opens the HOUSYU screen.
            if (Row.Editor != null)
            {
                //値をテーブルに書き出し
                (Row.Editor as IInputCompo).LeaveCell();
            }

            (MdiParent as FormMain).MDIFormShow("HOUSYU", "TYOSYO", "支払調書");
        }
        /// <summary>
        /// 一人別入力へ
        /// </summary>
        public override void ToolBarExecuteAcceptance(object sender, EventArgs e)
        {
            // The pending cell value is written back only when the data is editable.
            if (!D.IsReadOnly)
            {
                if (Row.Editor != null)
                {
                    (Row.Editor as IInputCompo).LeaveCell();
                }
            }

            // Recipients are read from KJUKYU1 by name and ordered by VIEWIDX, so the dialog lists
            // them in display order.
            DataRow[] rows = D.T.Tables["KJUKYU1"].Select("", "VIEWIDX");
            if (rows.Length > 0)
            {
                // One [C1, C15] pair per recipient, in VIEWIDX order. For example, 3 recipients
                // give a 3×2 array. With no recipients the dialog is not opened.
                string[,] list = new string[rows.Length, 2];
                for (int i = 0; i < rows.Length; i++)
                {
                    list[i, 0] = rows[i]["C1"].ToString();
                    list[i, 1] = rows[i]["C15"].ToString();
                }

                using (Table_GOTRAN_1 t = new Table_GOTRAN_1(D, list))
                {
                    try
                    {
                        // GOTRAN1 is exposed only while the per-person dialog is open. The finally
                        // block clears it before using disposes t.
                        GOTRAN1 = t;

                        (MdiParent as FormMain).SettingMdiDialog(t, "GOTRAN1", "TYOSYO", "報酬料金等・支払毎入力（一人別入力）");

                        t.MainForm = MdiParent as FormMain;
                        // If no grid row is selected, SelectedRows[0] throws. The empty catch then
                        // skips the dialog, and finally still clears GOTRAN1.
                        t.SelectedIndex = dataGridView1.SelectedRows[0].Index;
                        t.ShowDialog();

                        //同じ台帳情報に対する２つめ以降の支払毎情報を削除する
                        Table_GOTRAN_0.AdjustDelRows(false, D);
                        // One more GOTRAN1 row is requested only when editable. Modified is then
                        // saved before the forced GOTRAN calculation and restored after it, so the
                        // calculation leaves the flag as it found it.
                        if (!D.IsReadOnly)
                        {
                            //新規作成処理を行う
                            D.CreateInitDBRows("GOTRAN1", D.T.Tables["GOTRAN1"].Rows.Count + 1);
                        }

                        //現在の値を保存
                        bool m = D.Modified;
                        //計算ファンクションを起こす
                        D.ForcedInvokeCalculate("GOTRAN");
                        //戻す
                        D.Modified = m;
                        //再表示
                        (MdiParent as FormMain).RedrawMDIChildren();
                    }
                    catch
                    {
                    }
                    finally
                    {
                        GOTRAN1 = null;
                    }
                }
            }
        }



        private void Table_KJUKYU_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Filtered-out rows are made visible again when the form closes.
            EnabledButtonRefine(false);
        }

        #region コンポーネント デザイナで生成されたコード
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false でです。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Table_KJUKYU));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.rowList1 = new Hand.Fendevio.Lambda.Controls.RowList();
            this.button6 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.laTextBox1 = new Hand.Fendevio.Lambda.Controls.laTextBox();
            this.laComboBox1 = new Hand.Fendevio.Lambda.Controls.laComboBox();
            this.toolBarDataSelect1 = new Hand.Fendevio.Hotei30.ToolBarDataSelect1();
            this.button7 = new System.Windows.Forms.Button();
            this.labelRefine = new Infragistics.Win.Misc.UltraLabel();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Location = new System.Drawing.Point(0, 57);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.button7);
            this.splitContainer1.Panel2.Controls.Add(this.laComboBox1);
            this.splitContainer1.Panel2.Controls.Add(this.laTextBox1);
            this.splitContainer1.Panel2.Controls.Add(this.button6);
            this.splitContainer1.Panel2.Controls.Add(this.button5);
            this.splitContainer1.Panel2.Controls.Add(this.button4);
            this.splitContainer1.Panel2.Controls.Add(this.button3);
            this.splitContainer1.Panel2.Controls.Add(this.button2);
            this.splitContainer1.Panel2.Controls.Add(this.button1);
            this.splitContainer1.Panel2.Controls.Add(this.rowList1);
            this.splitContainer1.Size = new System.Drawing.Size(856, 337);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.labelRefine);
            this.panel1.Controls.Add(this.toolBarDataSelect1);
            this.panel1.Size = new System.Drawing.Size(856, 57);
            // 
            // rowList1
            // 
            this.rowList1.AlternatingRowColor = System.Drawing.Color.White;
            this.rowList1.BackColor = System.Drawing.SystemColors.HotTrack;
            this.rowList1.ColumnCursorHeight = 0;
            this.rowList1.CurrentRowNum = 0;
            this.rowList1.DataRows = null;
            this.rowList1.DesignRowCount = 1;
            this.rowList1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rowList1.FooterHeight = 1;
            this.rowList1.FooterWidth = 557;
            this.rowList1.GridType = default(Hand.Fendevio.Lambda.Controls.MeisaiType);
            this.rowList1.HeaderHeight = 1;
            this.rowList1.HeaderWidth = 557;
            this.rowList1.Location = new System.Drawing.Point(3, 3);
            this.rowList1.MeisaiCells.AddRange(new Hand.Fendevio.Lambda.Controls.Cell[] {
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells1"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells2"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells3"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells4"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells5"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells6"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells7"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells8"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells9")))});
            this.rowList1.MeisaiFixedCells.AddRange(new Hand.Fendevio.Lambda.Controls.FixedCell[] {
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells1"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells2"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells3"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells4"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells5"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells6"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells7"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells8"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells9"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells10"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells11"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells12"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells13"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells14"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells15"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells16"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells17"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells18"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells19")))});
            this.rowList1.Name = "rowList1";
            this.rowList1.RowCursorWidth = 0;
            this.rowList1.ShowColumnCursor = false;
            this.rowList1.ShowRowCursor = false;
            this.rowList1.Size = new System.Drawing.Size(557, 262);
            this.rowList1.TabIndex = 0;
            this.rowList1.Text = "rowList1";
            // 
            // button6
            // 
            this.button6.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button6.Location = new System.Drawing.Point(570, 158);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(89, 24);
            this.button6.TabIndex = 19;
            this.button6.Text = "検索(&R)";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // button5
            // 
            this.button5.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button5.Location = new System.Drawing.Point(570, 128);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(89, 24);
            this.button5.TabIndex = 18;
            this.button5.Text = "並べ替え(&L)";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // button4
            // 
            this.button4.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button4.Location = new System.Drawing.Point(570, 98);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(89, 24);
            this.button4.TabIndex = 17;
            this.button4.Text = "下へ移動(&B)";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button3
            // 
            this.button3.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button3.Location = new System.Drawing.Point(570, 68);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(89, 24);
            this.button3.TabIndex = 16;
            this.button3.Text = "上へ移動(&U)";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button2
            // 
            this.button2.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button2.Location = new System.Drawing.Point(570, 38);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(89, 24);
            this.button2.TabIndex = 15;
            this.button2.Text = "削除(&D)";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button1.Location = new System.Drawing.Point(570, 8);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(89, 24);
            this.button1.TabIndex = 14;
            this.button1.Text = "新規(&I)";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // laTextBox1
            // 
            this.laTextBox1.Cell = null;
            this.laTextBox1.CurrentRecordNum = 0;
            this.laTextBox1.DataItem = null;
            this.laTextBox1.IsInput = false;
            this.laTextBox1.Location = new System.Drawing.Point(188, 59);
            this.laTextBox1.Name = "laTextBox1";
            this.laTextBox1.Size = new System.Drawing.Size(104, 20);
            this.laTextBox1.TabIndex = 20;
            // 
            // laComboBox1
            // 
            this.laComboBox1.Cell = null;
            this.laComboBox1.CurrentRecordNum = 0;
            this.laComboBox1.DataItem = null;
            this.laComboBox1.FormattingEnabled = true;
            this.laComboBox1.IsInput = false;
            this.laComboBox1.IsNoChangeBeforeCalc = false;
            this.laComboBox1.Location = new System.Drawing.Point(186, 98);
            this.laComboBox1.MaxDropDownItems = 9;
            this.laComboBox1.Name = "laComboBox1";
            this.laComboBox1.Size = new System.Drawing.Size(106, 21);
            this.laComboBox1.TabIndex = 21;
            // 
            // toolBarDataSelect1
            // 
            this.toolBarDataSelect1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolBarDataSelect1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.toolBarDataSelect1.Location = new System.Drawing.Point(0, 0);
            this.toolBarDataSelect1.Name = "toolBarDataSelect11";
            this.toolBarDataSelect1.Size = new System.Drawing.Size(856, 57);
            this.toolBarDataSelect1.TabIndex = 0;
            // 
            // button7
            // 
            this.button7.Enabled = false;
            this.button7.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button7.Location = new System.Drawing.Point(570, 188);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(89, 24);
            this.button7.TabIndex = 22;
            this.button7.Text = "絞込解除(&C)";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // labelRefine
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.BorderColor = System.Drawing.Color.Khaki;
            appearance1.FontData.Name = "ＭＳ ゴシック";
            appearance1.FontData.SizeInPoints = 11F;
            appearance1.TextHAlignAsString = "Center";
            appearance1.TextVAlignAsString = "Middle";
            this.labelRefine.Appearance = appearance1;
            this.labelRefine.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Solid;
            this.labelRefine.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.labelRefine.Font = new System.Drawing.Font("ＭＳ ゴシック", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelRefine.Location = new System.Drawing.Point(730, 13);
            this.labelRefine.Name = "labelRefine";
            this.labelRefine.Size = new System.Drawing.Size(102, 30);
            this.labelRefine.TabIndex = 3;
            this.labelRefine.Text = "絞込表示中";
            this.labelRefine.UseAppStyling = false;
            this.labelRefine.Visible = false;
            // 
            // Table_KJUKYU
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.ClientSize = new System.Drawing.Size(856, 394);
            this.Name = "Table_KJUKYU";
            this.Deactivate += new System.EventHandler(this.Table_KJUKYU_Deactivate);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Table_KJUKYU_FormClosed);
            this.Load += new System.EventHandler(this.Table_KJUKYU_Load);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ToolBarDataSelect1 toolBarDataSelect1;
        private Hand.Fendevio.Lambda.Controls.RowList rowList1;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private Hand.Fendevio.Lambda.Controls.laComboBox laComboBox1;
        private Hand.Fendevio.Lambda.Controls.laTextBox laTextBox1;
        /// <summary>
        /// Its Enabled state doubles as the filter-active flag read by ChangeButtonEnabled and
        /// IsEnabledButtonResetRefine.
        /// </summary>
        private System.Windows.Forms.Button button7;
        /// <summary>
        /// Shown and hidden together with button7 by EnabledButtonRefine.
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel labelRefine;

        #endregion
    }
}
