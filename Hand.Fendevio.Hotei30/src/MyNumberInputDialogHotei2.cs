/*
 * Drives a My Number entry dialog whose tabs are identified by their visible text, with each tab
 * mapped to one grid. The tab-switch handler keeps the shared activeGrid field pointing at the
 * grid of the current tab. Navigation buttons and Ctrl shortcuts move through the employee
 * DataGridView or through activeGrid. A checkbox filters every grid down to rows whose Number is
 * still empty. Saving is split across three overrides of the base form: CalculatePreSave writes
 * correction keys back into the source tables, MynumberTableSave rebuilds the NUMBER1 rows of each
 * grid in a fixed tab order with one shared VIEWIDX counter, and After_MynumberTableSave logs each
 * grid against the pre-save table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDataSource;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.MyNumberInput;

namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// マイナンバー情報入力クラス
    /// </summary>
    public partial class MyNumberInputDialogHotei2 : FormMyNumberBase
    {
        #region ボタン押下時のイベント
        #region ◇マイナンバー情報表示系◇
        /// <summary>
        /// Moves to the previous row of the current tab. On the employee tab it selects the first
        /// cell of the row above and does nothing on the first row. The listed income tabs delegate
        /// to activeGrid. Any other tab text, such as 基本情報, matches no case and causes no move.
        /// </summary>
        private void buttonPrev_Click(object sender, EventArgs e)
        {
            // Any exception, such as a null CurrentRow on an empty employee grid, is discarded, so
            // the finally block still refreshes button states through EnableControl.
            try
            {
                switch (tabControl1.SelectedTab.Text)
                {
                    case "社員情報":
                        if (this.dataGridView1.CurrentRow.Index > 0)
                        {
                            dataGridView1.Rows[dataGridView1.CurrentRow.Index - 1].Cells[0].Selected = true;
                        }
                        break;
                    case "退職所得":
                    case "報酬料金等":
                    case "不動産":
                    case "非居住者等":
                    case "配当等":
                        activeGrid.MoveRow(MynumberGrid.MoveType.Previous);
                        break;
                }
            }
            catch { }
            finally
            {
                EnableControl();
            }
        }

        /// <summary>
        /// Mirrors buttonPrev_Click one row down. The guard Rows.Count - 1 &gt; CurrentRow.Index
        /// stops on the last row: with 5 rows, index 4 gives 4 &gt; 4, which is false, so nothing
        /// is selected.
        /// </summary>
        private void buttonNext_Click(object sender, EventArgs e)
        {
            try
            {
                switch (tabControl1.SelectedTab.Text)
                {
                    case "社員情報":
                        if (this.dataGridView1.Rows.Count - 1 > this.dataGridView1.CurrentRow.Index)
                        {
                            dataGridView1.Rows[dataGridView1.CurrentRow.Index + 1].Cells[0].Selected = true;
                        }
                        break;
                    case "退職所得":
                    case "報酬料金等":
                    case "不動産":
                    case "非居住者等":
                    case "配当等":
                        activeGrid.MoveRow(MynumberGrid.MoveType.Next);
                        break;
                }
            }
            catch { }
            finally
            {

                EnableControl();
            }
        }

        /// <summary>
        /// Jumps to the last row. On the employee tab the same guard as buttonNext_Click skips the
        /// selection when the current row is already the last one; other listed tabs ask activeGrid
        /// to move to its last row.
        /// </summary>
        private void buttonLast_Click(object sender, EventArgs e)
        {
            try
            {
                switch (tabControl1.SelectedTab.Text)
                {
                    case "社員情報":
                        if (this.dataGridView1.Rows.Count - 1 > this.dataGridView1.CurrentRow.Index)
                        {
                            dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[0].Selected = true;
                        }
                        break;
                    case "退職所得":
                    case "報酬料金等":
                    case "不動産":
                    case "非居住者等":
                    case "配当等":
                        this.activeGrid.MoveRow(MynumberGrid.MoveType.Last);
                        break;
                }
            }
            catch { }
            finally
            {

                EnableControl();
            }
        }

        /// <summary>
        /// Shows a fixed message box and then refreshes control states; no search is carried out in
        /// this handler.
        /// </summary>
        private void buttonKensaku_Click(object sender, EventArgs e)
        {
            MessageBox.Show("未実装");
            EnableControl();
        }

        /// <summary>
        /// When the cipher data is read-only, returns without showing anything. Otherwise it opens
        /// FormMyNumberIO modally with this form and the individual message manager, and disposes
        /// it once ShowDialog returns.
        /// </summary>
        private void buttonCSV_Click(object sender, EventArgs e)
        {
            if (this.dataManager.CipherD.IsReadOnly)
            {
                return;
            }
            var form = new FormMyNumberIO(this);
            form.MessageManKobetu = this.messageManagerKobetu;
            form.ShowDialog();
            form.Dispose();
        }
        #endregion

        private void MyNumberInputDialogHotei2_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Control)
                {
                    switch (e.KeyCode)
                    {
                        case Keys.K:
                            this.buttonFirst_Click(sender, new EventArgs());
                            break;

                        case Keys.L:
                            this.buttonPrev_Click(sender, new EventArgs());
                            break;

                        case Keys.M:
                            this.buttonNext_Click(sender, new EventArgs());
                            break;

                        case Keys.R:
                            this.buttonLast_Click(sender, new EventArgs());
                            break;

                        case Keys.F:
                            this.buttonKensaku_Click(sender, new EventArgs());
                            break;

                        case Keys.I:
                            this.buttonCSV_Click(sender, new EventArgs());
                            break;

                    }
                }

                // F1 is tested outside the e.Control check, so help opens whether or not Ctrl is
                // held.
                if (e.KeyCode == Keys.F1)
                {
                    this.buttonHelp_Click(sender, new EventArgs());
                }
            }
            catch { }
        }
        #endregion

        /// <summary>
        /// 出力対象の行があるか調べる
        /// </summary>
        /// <param name="csvTyohyo_"></param>
        /// <returns></returns>
        public bool IsOutPutData(CSVTyohyo csvTyohyo_)
        {
            // Defaults to true, so a CSVTyohyo value that matches none of the cases reports that
            // rows to output exist.
            bool ret = true;
            try
            {

                // Each case checks the grid behind the tab of the same name. For the employee
                // entry that is mynumberGrid1, not the dataGridView1 used by the navigation
                // buttons. The mapping is the same as in GetGrid.
                switch (csvTyohyo_)
                {
                    case CSVTyohyo.社員情報:
                        if (this.mynumberGrid1.Rows.Count <= 0)
                        {
                            ret = false;
                        }
                        break;
                    case CSVTyohyo.退職所得:
                        if (this.mynumberGrid4.Rows.Count <= 0)
                        {
                            ret = false;
                        }
                        break;
                    case CSVTyohyo.報酬料金等:
                        if (this.mynumberGrid5.Rows.Count <= 0)
                        {
                            ret = false;
                        }
                        break;
                    case CSVTyohyo.不動産:
                        if (this.mynumberGrid6.Rows.Count <= 0)
                        {
                            ret = false;
                        }
                        break;
                    case CSVTyohyo.非居住者等:
                        if (this.mynumberGrid7.Rows.Count <= 0)
                        {
                            ret = false;
                        }
                        break;
                    case CSVTyohyo.配当等:
                        if (this.mynumberGrid2.Rows.Count <= 0)
                        {
                            ret = false;
                        }
                        break;
                }
            }
            catch
            {
            }
            return ret;
        }



        /// <summary>
        /// チェックが変更された場合の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxInput_CheckedChanged(object sender, EventArgs e)
        {
            // Notice M137 appears only when the filter is being switched on and no grid has an
            // empty Number. The employee side is checked through CreateNoInputSyainList and the
            // six other grids through IsNoInputNumberRow.
            if (checkBoxInput.Checked && this.CreateNoInputSyainList().Count == 0 && !IsNoInputNumberRow(mynumberGrid2) && !IsNoInputNumberRow(mynumberGrid3) && !IsNoInputNumberRow(mynumberGrid4) && !IsNoInputNumberRow(mynumberGrid5) && !IsNoInputNumberRow(mynumberGrid6) && !IsNoInputNumberRow(mynumberGrid7))
            {
                this.D.MessageMan.MessageShow("M137");
            }

            // The list and every grid are re-filtered on both transitions, because
            // HiddenInputNumberRow reads checkBoxInput itself and unhides all rows when it is
            // cleared.
            SetSyainList();
            HiddenSyainSyousai();
            HiddenInputNumberRow(mynumberGrid2);
            HiddenInputNumberRow(mynumberGrid3);
            HiddenInputNumberRow(mynumberGrid4);
            HiddenInputNumberRow(mynumberGrid5);
            HiddenInputNumberRow(mynumberGrid6);
            HiddenInputNumberRow(mynumberGrid7);
            EnableControl();

            // Focus returns to the tab control and the tab handler is called directly, so
            // activeGrid and the button states follow the grids whose rows were just re-filtered.
            tabControl1.Focus();
            this.tabControl1_SelectedIndexChanged(this, new EventArgs());

            // With the filter on, the detail labels are reset to the Colon text and the
            // invalidation buttons are disabled. Each detail pane is then refreshed only for grids
            // that still contain an empty-Number row.
            if (checkBoxInput.Checked)
            {
                labelNo.Text = Colon;
                labelMei.Text = Colon;
                labelNo1.Text = Colon;
                labelSyozoku1.Text = Colon;
                labelFuri1.Text = Colon;
                labelMei1.Text = Colon;
                labelTaisyokuDay.Text = Colon;
                label13.Text = Colon;
                label5.Text = Colon;
                label12.Text = Colon;
                label30.Text = Colon;
                label17.Text = Colon;
                label7.Text = Colon;
                label16.Text = Colon;
                label23.Text = Colon;
                label20.Text = Colon;
                label22.Text = Colon;
                label27.Text = Colon;
                label26.Text = Colon;
                labelNo9.Text = Colon;
                labelMei9.Text = Colon;

                this.buttonInvalidKKIHON.Enabled = false;
                this.buttonInvalidKSYAIN.Enabled = false;
                this.buttonInvalidTAISYK.Enabled = false;
                this.buttonInvalidKJUKYU.Enabled = false;
                this.buttonInvalidKFUDOU.Enabled = false;
                this.buttonInvalidHIKYJU.Enabled = false;
                this.buttonInvalidHAITOU.Enabled = false;

                if (this.IsNoInputNumberRow(mynumberGrid3))
                {
                    this.mynumberGrid3_AfterRowActivate(this, new EventArgs());
                }
                // The employee detail is refreshed by simulating entry into cell (0, 0) of the
                // list, and only when the unfilled employee list is non-empty.
                if (this.CreateNoInputSyainList().Count > 0)
                {
                    this.dataGridView1_CellEnter(this, new DataGridViewCellEventArgs(0, 0));
                }
                if (this.IsNoInputNumberRow(mynumberGrid4))
                {
                    this.mynumberGrid4_AfterRowActivate(this, new EventArgs());
                }
                if (this.IsNoInputNumberRow(mynumberGrid5))
                {
                    this.mynumberGrid5_AfterRowActivate(this, new EventArgs());
                }
                if (this.IsNoInputNumberRow(mynumberGrid6))
                {
                    this.mynumberGrid6_AfterRowActivate(this, new EventArgs());
                }
                if (this.IsNoInputNumberRow(mynumberGrid7))
                {
                    this.mynumberGrid7_AfterRowActivate(this, new EventArgs());
                }
                if (this.IsNoInputNumberRow(mynumberGrid2))
                {
                    this.mynumberGrid2_AfterRowActivate(this, new EventArgs());
                }

            }
            else
            {
                // With the filter off every grid shows all rows again, so each detail pane is
                // refreshed unconditionally, in the same order as the filtered branch.
                this.mynumberGrid3_AfterRowActivate(this, new EventArgs());
                this.dataGridView1_CellEnter(this, new DataGridViewCellEventArgs(0, 0));
                this.mynumberGrid4_AfterRowActivate(this, new EventArgs());
                this.mynumberGrid5_AfterRowActivate(this, new EventArgs());
                this.mynumberGrid6_AfterRowActivate(this, new EventArgs());
                this.mynumberGrid7_AfterRowActivate(this, new EventArgs());
                this.mynumberGrid2_AfterRowActivate(this, new EventArgs());
            }
        }

        /// <summary>
        /// 入力されていない番号の行があるか
        /// </summary>
        /// <param name="grid_"></param>
        /// <returns></returns>
        private bool IsNoInputNumberRow(MynumberGrid grid_)
        {
            // Scans rows until the first whose Number cell text is empty and then returns true. An
            // empty grid returns false. An exception, for example from a null cell value, ends the
            // scan and returns false, because a hit breaks out of the loop before any later row is
            // read.
            bool ret = false;
            try
            {
                for (int i = 0; i < grid_.Rows.Count - 0; i++)
                {
                    if (grid_.Rows[i].Cells["Number"].Value.ToString() == "")
                    {
                        ret = true;
                        break;
                    }
                }
            }
            catch { }

            return ret;
        }

        /// <summary>
        /// 入力されている番号の行を非表示にする
        /// </summary>
        /// <param name="grid_"></param>
        private void HiddenInputNumberRow(MynumberGrid grid_)
        {
            // Works in three passes. First it hides every row. Then it unhides either only
            // empty-Number rows (filter on) or all rows (filter off). Finally it activates a cell
            // in the first visible row and moves to the first row of the grid. Hiding everything
            // first means no row keeps a visible state left over from the previous filter.
            try
            {
                for (int j = 0; j < grid_.Rows.Count - 0; j++)
                {
                    grid_.Rows[j].Hidden = true;
                }
                for (int i = 0; i < grid_.Rows.Count - 0; i++)
                {
                    if (this.checkBoxInput.Checked)
                    {
                        if (grid_.Rows[i].Cells["Number"].Value.ToString() == "")
                        {
                            grid_.Rows[i].Hidden = false;
                        }
                    }
                    else
                    {
                        grid_.Rows[i].Hidden = false;
                    }
                }
                for (var j = 0; j < grid_.Rows.Count - 0; j++)
                {
                    if (grid_.Rows[j].Hidden == false)
                    {
                        // The cell activated lies in the column of the current ActiveCell, so the
                        // same column stays active. If no cell is active, the resulting exception
                        // is swallowed and SetFocus is skipped. If no row is visible, nothing is
                        // activated.
                        grid_.Rows[j].Cells[grid_.ActiveCell.Column.Key].Activate();
                        grid_.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.FirstRowInGrid);
                        break;
                    }
                }
                grid_.SetFocus();
            }
            catch { }
        }

        /// <summary>
        /// Blocks leaving the current tab while activeGrid reports an error, keeping the user on
        /// the grid that holds the invalid entry. activeGrid is whichever grid
        /// tabControl1_SelectedIndexChanged chose last.
        /// </summary>
        private void tabControl1_Deselecting(object sender, TabControlCancelEventArgs e)
        {
            e.Cancel = activeGrid.IsErr;
        }

        /// <summary>
        /// タブ変更時引数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Matching is by the tab's visible text, so a tab whose text matches none of the cases
            // leaves activeGrid on the previously selected grid.
            try
            {
                switch (this.tabControl1.SelectedTab.Text)
                {
                    case "基本情報":
                        this.mynumberGrid3.SetFocus();
                        this.activeGrid = this.mynumberGrid3;
                        break;
                    case "社員情報":
                        this.mynumberGrid1.SetFocus();
                        this.activeGrid = this.mynumberGrid1;
                        break;
                    case "退職所得":
                        this.mynumberGrid4.SetFocus();
                        this.activeGrid = this.mynumberGrid4;
                        break;
                    case "報酬料金等":
                        this.mynumberGrid5.SetFocus();
                        this.activeGrid = this.mynumberGrid5;
                        break;
                    case "不動産":
                        this.mynumberGrid6.SetFocus();
                        this.activeGrid = this.mynumberGrid6;
                        break;
                    case "非居住者等":
                        this.mynumberGrid7.SetFocus();
                        this.activeGrid = this.mynumberGrid7;
                        break;
                    case "配当等":
                        this.mynumberGrid2.SetFocus();
                        this.activeGrid = this.mynumberGrid2;
                        break;
                }

            }
            catch { }
            finally
            {

                EnableControl();
            }
        }

        #region ◇マイナンバー情報更新系◇

        /// <summary>
        /// 引数で受けたdatatable の情報からdatagridの列情報をセットするメソッド
        /// </summary>
        /// <param name="gridRow_"></param>
        /// <param name="masterRow_"></param>
        /// <param name="key_"></param>
        private void SetGridSub(UltraDataRow gridRow_, DataRow masterRow_, string key_)
        {
            // Fills one grid row from a master row whose columns match those SaveSub writes to
            // NUMBER1. When there is no master row, the caller's key is kept and Number, DeleteDay
            // and Bikou are blanked.
            try
            {
                if (masterRow_ == null)
                {
                    gridRow_["Key"] = key_;
                    gridRow_["Number"] = "";
                    gridRow_["DeleteDay"] = null;
                    gridRow_["Bikou"] = "";
                }
                else
                {
                    gridRow_["Key"] = masterRow_["mynumber_id"].ToString();
                    gridRow_["Number"] = masterRow_["mynumber"].ToString();
                    DateTime d;
                    // delete_date is read as text. A value that does not parse as a date leaves
                    // DeleteDay null rather than raising an error.
                    if (DateTime.TryParse(masterRow_["delete_date"].ToString(), out d))
                    {
                        gridRow_["DeleteDay"] = d;
                    }
                    else
                    {
                        gridRow_["DeleteDay"] = null;
                    }
                    gridRow_["Bikou"] = masterRow_["bikou"].ToString();
                }
            }
            catch { }
        }

        /// <summary>
        /// マイナンバーのテーブル更新時呼び出しメソッド
        /// </summary>
        protected override void MynumberTableSave()
        {
            // One counter is passed by ref through all grids, so VIEWIDX values in NUMBER1
            // continue across tabs in this fixed order instead of restarting. For example, if 基本情報
            // writes two rows (1, 2), the employee grid starts at 3.
            int idIdx = 1;
            SaveSub(mynumberGrid3, "基本情報", ref idIdx);
            SaveSub(mynumberGrid1, "社員情報", ref idIdx);
            SaveSub(mynumberGrid4, "退職所得", ref idIdx);
            SaveSub(mynumberGrid5, "報酬料金等", ref idIdx);
            SaveSub(mynumberGrid6, "不動産", ref idIdx);
            SaveSub(mynumberGrid7, "非居住者等", ref idIdx);
            SaveSub(mynumberGrid2, "配当等", ref idIdx);
        }


        /// <summary>
        /// ファイル更新バックアップ前イベント
        /// </summary>
        protected override void CalculatePreSave()
        {
            // Change events are switched off while the source tables are edited. They are switched
            // back on only after the full recalculation at the end.
            this.dataManager.InvokeEvent = false;

            //修正前Key設定
            for (int i = 0; i < this.mynumberGrid3.Uds.Rows.Count - 0; i++)
            {
                // ▼マイナンバー修正▼
                dataManager["KKIHON_T_3_1_3"].SS = mynumberGrid3.Uds.Rows[i].GetCellValue("teiseiKey").ToString();
            }

            //社員情報
            for (int i = 0; i < mynumberGrid1.Uds.Rows.Count - 0; i++)
            {
                // Rows without a SubKey belong to the employee and write teiseiKey to C36 of the
                // KSYAIN1 row whose VIEWIDX equals srcVIEWIDX. Rows with a SubKey go to the
                // matching KOBETU2 row instead.
                if (mynumberGrid1.Uds.Rows[i].GetCellValue("SubKey").ToString() == "")
                {
                    var dr = dataManager.T.Tables["KSYAIN1"].Select(string.Format("VIEWIDX = '{0}'", mynumberGrid1.Uds.Rows[i].GetCellValue("srcVIEWIDX").ToString()));
                    if (dr.Length > 0)
                    {
                        dr[0].BeginEdit();
                        dr[0]["C36"] = mynumberGrid1.Uds.Rows[i].GetCellValue("teiseiKey").ToString();
                        dr[0].EndEdit();
                    }
                }
                else
                {
                    var dr = dataManager.T.Tables["KOBETU2"].Select(string.Format("VIEWIDX = '{0}'", mynumberGrid1.Uds.Rows[i].GetCellValue("srcVIEWIDX").ToString()));
                    if (dr.Length > 0)
                    {
                        // The target column is derived from mynumColumn by dropping its first
                        // character and adding 3, or 4 when the number is 1502. For example,
                        // "C1490" gives 1493 and column C1493, while "C1502" gives C1506.
                        int fieldNo = Convert.ToInt32(mynumberGrid1.Uds.Rows[i].GetCellValue("mynumColumn").ToString().Remove(0, 1));
                        fieldNo += (fieldNo == 1502 ? 4 : 3);

                        dr[0].BeginEdit();
                        dr[0][string.Format("C{0}", fieldNo)] = mynumberGrid1.Uds.Rows[i].GetCellValue("teiseiKey").ToString();
                        dr[0].EndEdit();
                    }
                }
            }

            //退職所得
            this.SetTeiseiKey(mynumberGrid4, "TAISYK1", "C181");
            //報酬料金等
            this.SetTeiseiKey(mynumberGrid5, "KJUKYU1", "C23");
            //不動産
            this.SetTeiseiKey(mynumberGrid6, "KFUDOU1", "C19");
            //非居住者等
            this.SetTeiseiKey(mynumberGrid7, "HIKYJU1", "C185");
            //配当等
            this.SetTeiseiKey(mynumberGrid2, "HAITOU1", "C149");

            //統合したマイナンバー情報がある場合、各テーブルの情報を入れ替える
            if (this.unityMynumberInfoList.Count > 0)
            {
                // Each merged entry writes its Key into column FieldNo of the row with a matching
                // SrcViewIdx. Employee entries choose KOBETU2 or KSYAIN1 by SubKey, as the loop
                // above does. A TableName with no case, such as 基本情報, leaves tableName empty and
                // is skipped.
                foreach (var unityMynumberInfo in this.unityMynumberInfoList)
                {
                    string tableName = string.Empty;
                    switch (unityMynumberInfo.TableName)
                    {
                        case "社員情報":
                            if (unityMynumberInfo.SubKey != string.Empty)
                            {
                                tableName = "KOBETU2";
                            }
                            else
                            {
                                tableName = "KSYAIN1";
                            }
                            break;
                        case "退職所得":
                            tableName = "TAISYK1";
                            break;
                        case "報酬料金等":
                            tableName = "KJUKYU1";
                            break;
                        case "不動産":
                            tableName = "KFUDOU1";
                            break;
                        case "非居住者等":
                            tableName = "HIKYJU1";
                            break;
                        case "配当等":
                            tableName = "HAITOU1";
                            break;
                    }

                    if (tableName == string.Empty)
                    {
                        continue;
                    }

                    // Matches are sorted by VIEWIDX and only the first is changed, so the outcome
                    // is fixed even if several rows share the index.
                    System.Data.DataRow[] dr = dataManager.T.Tables[tableName].Select(String.Format("VIEWIDX = '{0}'", unityMynumberInfo.SrcViewIdx), "VIEWIDX");
                    if (dr.Length > 0)
                    {
                        dr[0].BeginEdit();
                        dr[0][unityMynumberInfo.FieldNo] = unityMynumberInfo.Key;
                        dr[0].EndEdit();
                    }
                }
            }


            // The full recalculation runs after every key has been written and before events are
            // switched back on.
            CalculateMain.AllExecute(dataManager, new EventArgs());

            this.dataManager.InvokeEvent = true;
        }

        /// <summary>
        /// For every grid row, finds the tableName_ row whose VIEWIDX equals the grid's srcVIEWIDX
        /// and copies teiseiKey into teiseiColumn_. Grid rows with no matching table row are
        /// skipped, and when several rows match only the first is changed.
        /// </summary>
        private void SetTeiseiKey(MynumberGrid grid_, string tableName_, string teiseiColumn_)
        {
            for (int i = 0; i < grid_.Uds.Rows.Count - 0; i++)
            {
                var dr = dataManager.T.Tables[tableName_].Select(String.Format("VIEWIDX = '{0}'", grid_.Uds.Rows[i].GetCellValue("srcVIEWIDX").ToString()));
                if (dr.Length > 0)
                {
                    dr[0].BeginEdit();
                    dr[0][teiseiColumn_] = grid_.Uds.Rows[i].GetCellValue("teiseiKey").ToString();
                    dr[0].EndEdit();
                }
            }

        }

        /// <summary>
        /// ファイル更新バックアップ後イベント
        /// </summary>
        /// <param name="BeforeSave_"></param>
        protected override void After_MynumberTableSave(DataTable BeforeSave_)
        {
            // Logs each grid against the pre-save table in the same tab order as
            // MynumberTableSave, passing the tab name the rows were saved under.
            this.WriteLogCall(BeforeSave_, this.mynumberGrid3.Uds, "基本情報");
            this.WriteLogCall(BeforeSave_, this.mynumberGrid1.Uds, "社員情報");
            this.WriteLogCall(BeforeSave_, this.mynumberGrid4.Uds, "退職所得");
            this.WriteLogCall(BeforeSave_, this.mynumberGrid5.Uds, "報酬料金等");
            this.WriteLogCall(BeforeSave_, this.mynumberGrid6.Uds, "不動産");
            this.WriteLogCall(BeforeSave_, this.mynumberGrid7.Uds, "非居住者等");
            this.WriteLogCall(BeforeSave_, this.mynumberGrid2.Uds, "配当等");
        }

        /// <summary>
        /// Brings the NUMBER1 rows tagged with tablename name_ into line with grid_. Each grid row
        /// with a Number is inserted or updated by mynumber_id and given the next VIEWIDX, and a
        /// correction row may be added right after it. Rows no longer matched are kept but moved to
        /// the end of the numbering.
        /// </summary>
        private void SaveSub(MynumberGrid grid_, string name_, ref int viewIndex_)
        {
            try
            {
                DateTime workDate;
                // removeRow starts as every NUMBER1 row of this tab. Each row that a grid row
                // updates is taken out, so what remains at the end are rows whose key no longer
                // appears with a Number.
                var removeRow = new List<DataRow>();
                removeRow.AddRange(this.D.CipherD.T.Tables["NUMBER1"].Select("tablename = '" + name_ + "'", "VIEWIDX"));

                // A ja-JP culture forced onto the Gregorian calendar lets the 年月日 text built below
                // parse as a Gregorian year.
                var culture = new System.Globalization.CultureInfo("ja-JP", false);
                culture.DateTimeFormat.Calendar = new System.Globalization.GregorianCalendar();

                for (int i = 0; i < grid_.Uds.Rows.Count - 0; i++)
                {
                    // Grid rows with an empty Number are skipped entirely. They consume no VIEWIDX
                    // here, and any existing NUMBER1 row for them stays in removeRow.
                    if (grid_.Uds.Rows[i].GetCellValue("Number").ToString() != "")
                    {
                        DataRow[] dr = this.D.CipherD.T.Tables["NUMBER1"].Select(String.Format("mynumber_id = '{0}'", grid_.Uds.Rows[i].GetCellValue("Key")), "");
                        DataRow row;
                        // A new row is created only when mynumber_id is not found. An existing row
                        // is edited in place and is no longer counted as a leftover.
                        if (dr.Length <= 0)
                        {
                            row = this.D.CipherD.T.Tables["NUMBER1"].NewRow();
                        }
                        else
                        {
                            row = dr[0];
                            removeRow.Remove(row);
                        }
                        row.BeginEdit();
                        row["VIEWIDX"] = viewIndex_.ToString();
                        // data_id ties each written row to the X_DataID of the current data.
                        row["data_id"] = D["X_DataID"].S;
                        row["mynumber_id"] = grid_.Uds.Rows[i].GetCellValue("Key").ToString();
                        row["parent_id"] = grid_.Uds.Rows[i].GetCellValue("SubKey").ToString();
                        row["name"] = grid_.Uds.Rows[i].GetCellValue("shimei").ToString();
                        row["mynumber"] = grid_.Uds.Rows[i].GetCellValue("Number").ToString();
                        row["tablename"] = name_;

                        // DeleteDay is rewritten as zero-padded text: year 5, month 3, day 7
                        // becomes 0005年03月07日. That text is stored only if it parses back with the
                        // Gregorian ja-JP culture. A failed parse or a null DeleteDay stores an
                        // empty string.
                        if (grid_.Uds.Rows[i]["DeleteDay"] != DBNull.Value)
                        {
                            string workDate2 = string.Format("{0:D4}年{1:D2}月{2:D2}日", Convert.ToDateTime(grid_.Uds.Rows[i]["DeleteDay"]).Year, Convert.ToDateTime(grid_.Uds.Rows[i]["DeleteDay"]).Month, Convert.ToDateTime(grid_.Uds.Rows[i]["DeleteDay"]).Day);
                            if (DateTime.TryParse(workDate2, culture, System.Globalization.DateTimeStyles.None, out workDate))
                            {
                                row["delete_date"] = workDate2;
                            }
                            else
                            {
                                row["delete_date"] = "";
                            }
                        }
                        else
                        {
                            row["delete_date"] = "";
                        }

                        row["bikou"] = grid_.Uds.Rows[i].GetCellValue("Bikou").ToString();

                        // The extra columns depend on the tab. The employee, fee and real-estate
                        // tabs also store the kana. 基本情報 matches no case and stores only the
                        // common columns.
                        switch (name_)
                        {
                            case "社員情報":
                                row["number"] = grid_.Uds.Rows[i].GetCellValue("No").ToString();
                                row["namekana"] = grid_.Uds.Rows[i].GetCellValue("furigana").ToString();
                                // A row without a parent_id is the employee and is labelled 本人.
                                // Dependants keep the relationship stored in the grid.
                                if (row["parent_id"].ToString() == "")
                                {
                                    row["zokugara"] = "本人";
                                }
                                else
                                {
                                    row["zokugara"] = grid_.Uds.Rows[i].GetCellValue("zokugara").ToString();
                                }

                                //社員情報の場合、社員情報テーブルを参照して退職年月日を
                                //各テーブルへ設定する
                                if (row["parent_id"].ToString() == "")
                                {
                                    // The retirement date comes from the KSYAIN1 row whose C34
                                    // equals this mynumber_id. It is formatted as C33 followed by
                                    // two-digit C28, C29 and C30, so "A", 5, 3, 31 gives
                                    // "A05年03月31日". An empty C33 with all three values zero yields
                                    // "00年00月00日", which is stored as an empty string. With no
                                    // matching row, taishoku_date is left as it was. The casts
                                    // require C33 to hold a string and the others an int.
                                    DataRow[] drSyain =
                                        this.D.T.Tables["KSYAIN1"].Select("C34 = '" + row["mynumber_id"].ToString() + "'");

                                    if (drSyain.Length > 0)
                                    {
                                        string work = string.Format("{0}{1:D2}年{2:D2}月{3:D2}日", (string)drSyain[0]["C33"], (int)drSyain[0]["C28"], (int)drSyain[0]["C29"], (int)drSyain[0]["C30"]);
                                        row["taishoku_date"] = (work == "00年00月00日" ? "" : work);
                                    }
                                }
                                break;
                            case "報酬料金等":
                            case "不動産":
                                row["number"] = grid_.Uds.Rows[i].GetCellValue("No").ToString();
                                row["namekana"] = grid_.Uds.Rows[i].GetCellValue("furigana").ToString();
                                break;
                            case "退職所得":
                                // マイナンバー情報の番号を番号で保存する
                                row["number"] = grid_.Uds.Rows[i].GetCellValue("No").ToString();

                                //退職所得テーブルを参照して退職年月日を
                                //設定する
                                DataRow[] drHaigu =
                                    this.D.T.Tables["TAISYK1"].Select("C102 = '" + row["mynumber_id"].ToString() + "'");

                                // Applies the same date rule as the employee tab, reading C68 to
                                // C71 of the TAISYK1 row whose C102 equals mynumber_id. With no
                                // such row, taishoku_date is left unchanged.
                                if (drHaigu.Length > 0)
                                {
                                    string work = string.Format(
                                        "{0}{1:D2}年{2:D2}月{3:D2}日",
                                        (string)drHaigu[0]["C68"],
                                        (int)drHaigu[0]["C69"],
                                        (int)drHaigu[0]["C70"],
                                        (int)drHaigu[0]["C71"]
                                    );

                                    row["taishoku_date"] = (work == "00年00月00日" ? "" : work);
                                }
                                break;
                            case "非居住者等":
                            case "配当等":
                                // マイナンバー情報の番号を番号で保存する
                                row["number"] = grid_.Uds.Rows[i].GetCellValue("No").ToString();
                                break;
                        }

                        row.EndEdit();

                        // Only newly created rows are added to the table; rows that were edited
                        // are already in it.
                        if (dr.Length <= 0)
                        {
                            this.D.CipherD.T.Tables["NUMBER1"].Rows.Add(row);
                        }

                        // Each saved row consumes one index, and a correction row following it
                        // takes the next. Two numbered grid rows, where the first has a
                        // correction, therefore get n, n+1 and n+2.
                        viewIndex_++;

                        //修正前のマイナンバー、行情報があるか
                        if (grid_.Uds.Rows[i].GetCellValue("teiseiNumber").ToString() != "" && grid_.Uds.Rows[i].GetCellValue("teiseiSrcKey").ToString() == grid_.Uds.Rows[i].GetCellValue("Key").ToString() && grid_.Uds.Rows[i].GetCellValue("teiseiKey").ToString() != grid_.Uds.Rows[i].GetCellValue("Key").ToString())
                        {
                            // This block runs only when teiseiNumber is set, teiseiSrcKey equals
                            // this row's Key and teiseiKey differs from it. The correction row is
                            // then looked up and upserted under teiseiKey.
                            dr = this.D.CipherD.T.Tables["NUMBER1"].Select(String.Format("mynumber_id = '{0}'", grid_.Uds.Rows[i].GetCellValue("teiseiKey")), "");

                            DataRow dr2;
                            if (dr.Length <= 0)
                            {
                                dr2 = this.D.CipherD.T.Tables["NUMBER1"].NewRow();
                            }
                            else
                            {
                                dr2 = dr[0];
                                removeRow.Remove(dr2);
                            }

                            dr2.BeginEdit();
                            // The correction row starts as a full copy of the row just saved. It
                            // then overrides the index, the key, the source key in
                            // parent_id_invalid, the previous number, and a memo carrying the
                            // X_NENBUN year, such as 無効分（5年分） for year 5.
                            dr2.ItemArray = row.ItemArray;
                            dr2["VIEWIDX"] = viewIndex_.ToString();
                            dr2["mynumber_id"] = grid_.Uds.Rows[i].GetCellValue("teiseiKey").ToString();
                            dr2["parent_id_invalid"] = grid_.Uds.Rows[i].GetCellValue("teiseiSrcKey").ToString();
                            dr2["mynumber"] = grid_.Uds.Rows[i].GetCellValue("teiseiNumber").ToString();
                            dr2["memo"] = String.Format("無効分（{0}年分）", this.D["X_NENBUN"].I);
                            dr2.EndEdit();

                            // dr now holds the result of the teiseiKey lookup, so this test
                            // decides whether the correction row itself is new.
                            if (dr.Length <= 0)
                            {
                                this.D.CipherD.T.Tables["NUMBER1"].Rows.Add(dr2);
                            }

                            viewIndex_++;
                        }
                    }
                }

                // Leftover rows are not deleted. Each is looked up again by mynumber_id and moved
                // to the next indices after the saved rows. They keep their original relative
                // order, because the initial select sorted them by VIEWIDX.
                foreach (DataRow dr in removeRow)
                {
                    DataRow[] drNoInputData = this.D.CipherD.T.Tables["NUMBER1"].Select(String.Format("mynumber_id = '{0}'", dr["mynumber_id"].ToString()), "VIEWIDX");
                    if (drNoInputData.Length > 0)
                    {
                        drNoInputData[0].BeginEdit();
                        drNoInputData[0]["VIEWIDX"] = viewIndex_.ToString();
                        drNoInputData[0].EndEdit();

                        viewIndex_++;
                    }
                }
            }
            catch
            {
                // The rethrow passes any failure, such as a failed cast of a date column, on to
                // the caller of MynumberTableSave unchanged.
                throw;
            }
        }

        /// <summary>
        /// Returns the visible tab text, the same string the switch statements in this class use to
        /// identify a tab.
        /// </summary>
        public string GetActiveTabpage()
        {
            return this.tabControl1.SelectedTab.Text;
        }

        /// <summary>
        /// Uses the same CSVTyohyo-to-grid mapping as IsOutPutData. A value with no case returns
        /// null, so callers must check the result before use.
        /// </summary>
        private MynumberGrid GetGrid(CSVTyohyo csvTyohyo_)
        {
            MynumberGrid ret = null;
            try
            {
                switch (csvTyohyo_)
                {
                    case CSVTyohyo.社員情報:
                        ret = this.mynumberGrid1;
                        break;
                    case CSVTyohyo.退職所得:
                        ret = this.mynumberGrid4;
                        break;
                    case CSVTyohyo.報酬料金等:
                        ret = this.mynumberGrid5;
                        break;
                    case CSVTyohyo.不動産:
                        ret = this.mynumberGrid6;
                        break;
                    case CSVTyohyo.非居住者等:
                        ret = this.mynumberGrid7;
                        break;
                    case CSVTyohyo.配当等:
                        ret = this.mynumberGrid2;
                        break;
                }
            }
            catch { }

            return ret;
        }

        #endregion
    }
}
