using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Hand.Fendevio.Lambda.MyNumberInput;
using Hand.Fendevio.FendevioCipher;

namespace Hand.Fendevio.Hotei30
{
    public partial class MyNumberInputDialogHotei2 : Hand.Fendevio.Lambda.MyNumberInput.FormMyNumberBase
	{
	    private void HikyojyuInit()
	    {
	   	    mynumberGrid7.SuspendLayout();
	        try
	        {
		        mynumberGrid7.Uds.Rows.Clear();
		        DataRow[] rows = D.T.Tables["HIKYJU1"].Select("", "VIEWIDX");
		        if (rows.Length > 0)
		        {
			        for (int i = 0; i < rows.Length; i++)
			        {
				        if (rows[i]["C15"].ToString()!= "")
				        {
					        UltraDataRow udsRow = mynumberGrid7.Uds.Rows.Add();
					        DataRow row = null;
					        string filter = "mynumber_id = '" + rows[i]["C85"] + "'";
					        if (IsNUMBER1Table && rows[i]["C85"].ToString() != "" && D.CipherD.T.Tables["NUMBER1"].Select(filter, "").Length > 0)
					        {
						        row = D.CipherD.T.Tables["NUMBER1"].Select(filter, "")[0];
					        }
					        SetGridSub(udsRow, row, rows[i]["C85"].ToString());
					        udsRow["shimei"] = rows[i]["C15"].ToString();
					        udsRow["No"] = rows[i]["C11"].ToString();
					        udsRow["mynumColumn"] = "C85";
					        udsRow["srcVIEWIDX"] = rows[i]["VIEWIDX"].ToString();
					        udsRow["teiseiKey"] = rows[i]["C185"].ToString();
					        udsRow["teiseiSrcKey"] = rows[i]["C189"].ToString();
					        udsRow["teiseiNumber"] = "";
					        if (IsNUMBER1Table && rows[i]["C185"].ToString() != "")
					        {
						        DataRow[] master = D.CipherD.T.Tables["NUMBER1"].Select(string.Format("mynumber_id = '{0}'",
						                                                          rows[i]["C185"]));
						        if (master.Length > 0)
						        {
							        udsRow["teiseiNumber"] = master[0]["mynumber"];
						        }
					        }
				        }
			        }
		        }
				mynumberGrid7.DisplayLayout.Bands[0].Columns["shimei"].CellAppearance.BackColor = Color.LightGray;
				mynumberGrid7.DisplayLayout.Bands[0].Columns["shimei"].CellAppearance.ForeColor = Color.Black;
	        }
	        catch
	        {
	        }

	        mynumberGrid7.SetKubun();
	        SetIsCorrected(mynumberGrid7);
		    mynumberGrid7.ResumeLayout();
		}

	    private void mynumberGrid7_AfterRowActivate(object sender, System.EventArgs e)
	    {
		    label27.Text = Colon;
		    label26.Text = Colon;
            try
            {
                if (mynumberGrid7.ActiveRow != null)
                {
                    label27.Text = Colon +
                                   (mynumberGrid7.ActiveRow.Cells["No"].Text != "0"
                                        ? mynumberGrid7.ActiveRow.Cells["No"].Text
                                        : "");
                    label26.Text = Colon + mynumberGrid7.ActiveRow.Cells["shimei"].Text;
                    buttonInvalidHIKYJU.Enabled =
                        (string) mynumberGrid7.ActiveRow.Cells["teiseiSrcKey"].Value != "" &&
                        (string) mynumberGrid7.ActiveRow.Cells["Key"].Value ==
                        (string) mynumberGrid7.ActiveRow.Cells["teiseiSrcKey"].Value;
                }
            }
            catch
            {
            }

		    EnableControl();
        }

        private void HaitouInit()
        {
           	mynumberGrid2.SuspendLayout();
	        try
	        {
		        mynumberGrid2.Uds.Rows.Clear();
		        DataRow[] rows = D.T.Tables["HAITOU1"].Select("", "VIEWIDX");
		        if (rows.Length > 0)
		        {
			        for (int i = 0; i < rows.Length; i++)
			        {
				        if (rows[i]["C15"].ToString()!= "")
				        {
					        UltraDataRow udsRow = mynumberGrid2.Uds.Rows.Add();
					        DataRow row = null;
					        string filter = "mynumber_id = '" + rows[i]["C47"] + "'";
					        if (IsNUMBER1Table && rows[i]["C47"].ToString() != "" && D.CipherD.T.Tables["NUMBER1"].Select(filter, "").Length > 0)
					        {
						        row = D.CipherD.T.Tables["NUMBER1"].Select(filter, "")[0];
					        }
					        SetGridSub(udsRow, row, rows[i]["C47"].ToString());
					        if (row == null)
					        {//レコードがない場合(マイナンバーがブランクの場合)はC47にudsRow[フィールド固有キー]をセットしておく
						        rows[i]["C47"] = udsRow["Key"];
					        }
					        udsRow["shimei"] = rows[i]["C15"].ToString();
					        udsRow["No"] = rows[i]["C11"].ToString();
					        udsRow["mynumColumn"] = "C47";
					        udsRow["srcVIEWIDX"] = rows[i]["VIEWIDX"].ToString();
					        udsRow["teiseiKey"] = rows[i]["C149"].ToString();
					        udsRow["teiseiSrcKey"] = rows[i]["C153"].ToString();
					        udsRow["teiseiNumber"] = "";
					        if (IsNUMBER1Table && rows[i]["C149"].ToString() != "")
					        {
						        DataRow[] master = D.CipherD.T.Tables["NUMBER1"].Select(string.Format("mynumber_id = '{0}'",
						                                                          rows[i]["C149"]));
						        if (master.Length > 0)
						        {
							        udsRow["teiseiNumber"] = master[0]["mynumber"];
						        }
					        }
				        }
			        }
		        }
				mynumberGrid2.DisplayLayout.Bands[0].Columns["shimei"].CellAppearance.BackColor = Color.LightGray;
				mynumberGrid2.DisplayLayout.Bands[0].Columns["shimei"].CellAppearance.ForeColor = Color.Black;
	        }
	        catch
	        {
	        }

	        mynumberGrid2.SetKubun();
            SetIsCorrected(mynumberGrid2);

			mynumberGrid2.ResumeLayout();
        }

        private void mynumberGrid2_AfterRowActivate(object sender, System.EventArgs e)
        {
			labelNo9.Text = Colon;
			labelMei9.Text = Colon;
            try
            {
                if (mynumberGrid2.ActiveRow != null)
                {
                    labelNo9.Text = Colon +
                                    (mynumberGrid2.ActiveRow.Cells["No"].Text != "0"
                                         ? mynumberGrid2.ActiveRow.Cells["No"].Text
                                         : "");
                    labelMei9.Text = Colon + mynumberGrid2.ActiveRow.Cells["shimei"].Text;
                    buttonInvalidHAITOU.Enabled =
                        (string) mynumberGrid2.ActiveRow.Cells["teiseiSrcKey"].Value != "" &&
                        (string) mynumberGrid2.ActiveRow.Cells["Key"].Value ==
                        (string) mynumberGrid2.ActiveRow.Cells["teiseiSrcKey"].Value;
                }
            }
            catch
            {
            }

            EnableControl();
        }
		private void buttonInvalid_Click(object sender, EventArgs e)
		{
			if (activeGrid == null)
			{
				return;
			}
            if (activeGrid.ActiveRow == null) return;

            UltraGridCell activeCell = (activeGrid.ActiveCell != null ? activeGrid.ActiveCell : activeGrid.ActiveRow.Cells["Number"]);

		    string tabName = tabControl1.SelectedTab.Text;
			using (DialogMynumberInvalid dlg = new DialogMynumberInvalid(dataManager, activeGrid, tabName))
			{
				if (dlg.ShowDialog() == DialogResult.OK)
				{
                    activeGrid.ActiveRow.Cells["Number"].Value = dlg.CorrectMynumber;
                    activeGrid.ActiveRow.Cells["teiseiNumber"].Value = dlg.InvalidMynumber;
                    if ((dlg.InvalidMynumber == "") && newTeiseiMynumberIDList.Contains(
				        activeGrid.ActiveRow.Cells["teiseiKey"].Value.ToString()))
				    {
						//新規番号未登録のまま「数字べた打ち」を選択した場合
				        activeGrid.ActiveRow.Cells["teiseiKey"].Value = activeGrid.ActiveRow.Cells["teiseiSrcKey"].Value;
					}
                    else if (activeGrid.ActiveRow.Cells["teiseiSrcKey"].Value.ToString() == activeGrid.ActiveRow.Cells["teiseiKey"].Value.ToString())
				    {
						//正規だけを修正し、無効に一切保存されない場合があるので、新規無効番号の作成をここに持ってきた
				        string id;
				        do
				        {
				            id = CipherUtility.UuidCreate();
				        } while (dataManager.CipherD.T.Tables["NUMBER1"].Select(string.Format("mynumber_id = '{0}'", id)).Length > 0 &&
				                 newMynumberIDList.Contains(id) && newTeiseiMynumberIDList.Contains(id));
				        newTeiseiMynumberIDList.Add(id);
				        activeGrid.ActiveRow.Cells["teiseiKey"].Value = id;
				    }
                    activeGrid.RefreshKubunBikou();
				    SetIsCorrected(activeGrid);
				    dataManager.CipherD.Modified = true;
				}
			}

            if (!D.CipherD.IsReadOnly)
            {
                activeGrid.ActiveCell = activeCell;
                activeGrid.ActiveCell.Activate();
                activeGrid.PerformAction(UltraGridAction.EnterEditMode);
            }
        }

        private void SetIsCorrected(MynumberGrid grid_)
        {
            for (int i = 0; i < grid_.Uds.Rows.Count; i++ )
            {
                try
                {
                    if (grid_.Rows[i].Cells["teiseiSrcKey"].Value.ToString() != "" &&
                        grid_.Rows[i].Cells["teiseiSrcKey"].Value.ToString() ==
                        grid_.Rows[i].Cells["Key"].Value.ToString() &&
                        grid_.Rows[i].Cells["teiseiSrcKey"].Value.ToString() !=
                        grid_.Rows[i].Cells["teiseiKey"].Value.ToString())
                    {
                        grid_.Rows[i].Cells["IsCorrected"].Value = "○";
                    }
                    else if (! newMynumberIDList.Contains(grid_.Rows[i].Cells["Key"].Value.ToString()) || 
                      (newMynumberIDList.Contains(grid_.Rows[i].Cells["Key"].Value.ToString()) && grid_.Rows[i].Cells["Number"].Value.ToString() != ""))
						//追加した場合はIsCorrectedの計算をしない。
						//ただし新規番号を入力後削除した場合は再度計算する
                    {
                        if (grid_.Rows[i].Cells["teiseiSrcKey"].Value.ToString() == "" &&
                            grid_.Rows[i].Cells["teiseiKey"].Value.ToString() == "" &&
                            grid_.Rows[i].Cells["Key"].Value.ToString() != "")
                        {
                            grid_.Rows[i].Cells["IsCorrected"].Value = "○";
                        }
                        else if (grid_.Rows[i].Cells["teiseiSrcKey"].Value.ToString() !=
                              grid_.Rows[i].Cells["Key"].Value.ToString())
                        {
                            grid_.Rows[i].Cells["IsCorrected"].Value = "○";
                        }
                        else
                        {
                            grid_.Rows[i].Cells["IsCorrected"].Value = "";
                        }
                    }
                    else
                    {
                        grid_.Rows[i].Cells["IsCorrected"].Value = "";
                    }
                }
                catch
                {
                    grid_.Rows[i].Cells["IsCorrected"].Value = "";
                }
            }
        }

        #region ボタン

        private void buttonHelp_Click(object sender, System.EventArgs e)
        {
			try
			{
				HoteiHelp.HelpMain(this.Name, 0);
			}
			catch
			{
			}
        }
        #endregion

        #region MynumberGrid用メソッド
        protected override void MakeDataSet(DataSet dataSet_)
        {
            try
            {
                DataTable table = dataSet_.Tables.Add("CFMLST");
                table.Columns.Add("VIEWIDX", typeof(int));
                table.Columns.Add("Target", typeof(string));
                table.Columns.Add("No", typeof(string));
                table.Columns.Add("Name", typeof(string));
                table.Columns.Add("FuyoName", typeof(string));
                table.Columns.Add("Zokugara", typeof(string));
                table.Columns.Add("Mynumber", typeof(string));
				table.Columns.Add("Year", typeof(string));
				table.Columns.Add("Month", typeof(string));
				table.Columns.Add("Day", typeof(string));
                table.Columns.Add("Error", typeof(string));

                int viewIndex = 1;
                foreach (UltraDataRow udsRow in mynumberGrid3.Uds.Rows)
                {
                    DataRow row = table.NewRow();
                    row["VIEWIDX"] = viewIndex++;
                    row["Target"] = "基本情報";
                    row["Name"] = udsRow["shimei"];
                    row["Mynumber"] = udsRow["Number"];

                    SetDeleteDate(udsRow["DeleteDay"].ToString(), ref row);

                    row["Error"] = udsRow["Number"].ToString() == "" ? "未登録" : udsRow["Bikou"];
                    table.Rows.Add(row);
                    MakeDataSet_Teisei(table, udsRow, ref viewIndex, row);
                }
                foreach (UltraDataRow udsRow in mynumberGrid1.Uds.Rows)
                {
                    DataRow row = table.NewRow();
                    row["VIEWIDX"] = viewIndex++;
                    row["Target"] = "社員情報";
                    row["No"] = udsRow["No"];
                    row["Name"] = udsRow["shimei"];
                    row["FuyoName"] = udsRow["shimei2"];
                    row["Zokugara"] = udsRow["zokugara"];
                    row["Mynumber"] = udsRow["Number"];

                    SetDeleteDate(udsRow["DeleteDay"].ToString(), ref row);

                    row["Error"] = udsRow["Number"].ToString() == "" ? "未登録" : udsRow["Bikou"];
                    table.Rows.Add(row);
                    MakeDataSet_Teisei(table, udsRow, ref viewIndex, row);
				}
                foreach (UltraDataRow udsRow in mynumberGrid4.Uds.Rows)
                {
                    DataRow row = table.NewRow();
                    row["VIEWIDX"] = viewIndex++;
                    row["Target"] = "退職所得";
                    row["No"] = udsRow["No"];
                    row["Name"] = udsRow["shimei"];
                    row["Mynumber"] = udsRow["Number"];

                    SetDeleteDate(udsRow["DeleteDay"].ToString(), ref row);

                    row["Error"] = udsRow["Number"].ToString() == "" ? "未登録" : udsRow["Bikou"];
                    table.Rows.Add(row);
                    MakeDataSet_Teisei(table, udsRow, ref viewIndex, row);
				}
                foreach (UltraDataRow udsRow in mynumberGrid5.Uds.Rows)
                {
                    DataRow row = table.NewRow();
                    row["VIEWIDX"] = viewIndex++;
                    row["Target"] = "報酬料金等";
                    row["No"] = udsRow["No"];
                    row["Name"] = udsRow["shimei"];
                    row["Mynumber"] = udsRow["Number"];

                    SetDeleteDate(udsRow["DeleteDay"].ToString(), ref row);

                    row["Error"] = udsRow["Number"].ToString() == "" ? "未登録" : udsRow["Bikou"];
                    table.Rows.Add(row);
                    MakeDataSet_Teisei(table, udsRow, ref viewIndex, row);
				}
                foreach (UltraDataRow udsRow in mynumberGrid6.Uds.Rows)
                {
                    DataRow row = table.NewRow();
                    row["VIEWIDX"] = viewIndex++;
                    row["Target"] = "不動産";
                    row["No"] = udsRow["No"];
                    row["Name"] = udsRow["shimei"];
                    row["Mynumber"] = udsRow["Number"];

                    SetDeleteDate(udsRow["DeleteDay"].ToString(), ref row);

                    row["Error"] = udsRow["Number"].ToString() == "" ? "未登録" : udsRow["Bikou"];
                    table.Rows.Add(row);
                    MakeDataSet_Teisei(table, udsRow, ref viewIndex, row);
                }
                foreach (UltraDataRow udsRow in mynumberGrid7.Uds.Rows)
                {
                    DataRow row = table.NewRow();
                    row["VIEWIDX"] = viewIndex++;
                    row["Target"] = "非居住者等";
                    row["No"] = udsRow["No"];
                    row["Name"] = udsRow["shimei"];
                    row["Mynumber"] = udsRow["Number"];

                    SetDeleteDate(udsRow["DeleteDay"].ToString(), ref row);

                    row["Error"] = udsRow["Number"].ToString() == "" ? "未登録" : udsRow["Bikou"];
                    table.Rows.Add(row);
                    MakeDataSet_Teisei(table, udsRow, ref viewIndex, row);
                }
                foreach (UltraDataRow udsRow in mynumberGrid2.Uds.Rows)
                {
                    DataRow row = table.NewRow();
                    row["VIEWIDX"] = viewIndex++;
                    row["Target"] = "配当等";
                    row["No"] = udsRow["No"];
                    row["Name"] = udsRow["shimei"];
                    row["Mynumber"] = udsRow["Number"];

                    SetDeleteDate(udsRow["DeleteDay"].ToString(), ref row);

                    row["Error"] = udsRow["Number"].ToString() == "" ? "未登録" : udsRow["Bikou"];
                    table.Rows.Add(row);
                    MakeDataSet_Teisei(table, udsRow, ref viewIndex, row);
                }
            }
            catch (Exception ex)
            {
                throw new FendevioCommon2.LambdaException("一覧データ作成中エラー", ex);
            }
        }

        #endregion
		private void MakeDataSet_Teisei(DataTable table_, UltraDataRow ultraRow_, ref int viewIndex_, DataRow row_)
		{
            if (ultraRow_["teiseiSrcKey"].ToString() != "" && ultraRow_["teiseiSrcKey"].ToString() ==
                ultraRow_["Key"].ToString() && ultraRow_["teiseiSrcKey"].ToString() != ultraRow_["teiseiKey"].ToString())
            {//マイナンバーを修正している行は無効行作成
                DataRow row = table_.NewRow();
                row["VIEWIDX"] = viewIndex_++;
                row["Target"] = row_["Target"];
                row["Name"] = row_["Name"];
                row["FuyoName"] = row_["FuyoName"];
                row["Zokugara"] = row_["Zokugara"];
                row["Mynumber"] = ultraRow_["teiseiNumber"];
                row["Error"] = "無効分";
                table_.Rows.Add(row);
            }
        }
        protected override void MynumberCfmListPreview(DataSet dataSet_)
        {
            try
            {
                string[] filenames ={ "CFMLST" };
                PrintHotei pr = new PrintHotei(dataSet_, MessageMan);
                pr.DataManager = D;
                pr.IsInjiSetteiButton = true;
                pr.Preview(filenames[0], -1, null);
            }
            catch (Exception ex)
            {
                throw new FendevioCommon2.LambdaException("一覧表プレビューエラー", ex);
            }
        }
        private string GetTableName(string gridName_)
        {
            switch (gridName_)
            {
                case "mynumberGrid3":
                    return "基本情報";
                case "mynumberGrid1":
                    return "社員情報";
                case "mynumberGrid4":
                    return "退職所得";
                case "mynumberGrid5":
                    return "報酬料金等";
                case "mynumberGrid6":
                    return "不動産";
                case "mynumberGrid7":
                    return "非居住者等";
                case "mynumberGrid2":
                    return "配当等";
                default:
                    return "";
            }

        }

		protected override void Dispose(bool disposing)
		{
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
		}
	}
}
