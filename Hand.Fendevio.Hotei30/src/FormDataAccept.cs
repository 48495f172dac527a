/*
 * Lets the user pick one employee from a read-only list and copies three of that employee's values
 * into fields of a given data row. The constructor fills the grid from KSYAIN1 in the same order
 * as _syain. buttonOK_Click relies on that order to map the selected grid row back to its DataRow.
 * It then uses HoteiUtility.SetMynumberIDList to find which columns of the target row to write.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// 申請承認ダイアログ（社員情報の者を受け入れる）
    /// 選んだ社員の氏名とマイナンバーIDを、受け入れる行の氏名とマイナンバーIDの項目に写します
    /// </summary>
    public class FormDataAccept : FormDialogBaseHotei
    {
        #region メンバ変数の定義

        /// <summary>受け入れる行</summary>
        private DataRow _row;

        /// <summary>社員（表示順）</summary>
        private DataRow[] _syain;

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dataManager_">データマネージャ</param>
        /// <param name="row_">受け入れる行</param>
        public FormDataAccept(DataManager dataManager_, DataRow row_)
        {
            InitializeComponent();

            _row = row_;
            this.MessageMan = dataManager_.MessageManKobetu;
            // Rows are sorted by VIEWIDX, and grid row i is added from _syain[i]; buttonOK_Click
            // depends on that one-to-one order.
            _syain = dataManager_.T.Tables["KSYAIN1"].Select("", "VIEWIDX");
            foreach (DataRow syain in _syain)
            {
                this.dataGridView1.Rows.Add(syain["C11"], syain["C14"]);
            }
        }

        /// <summary>
        /// ＯＫ：選んだ社員の氏名とマイナンバーIDを写します（項目はマイナンバーIDリストの氏名とIDの組）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (this.dataGridView1.CurrentRow == null) return;
            DataRow syain = _syain[this.dataGridView1.CurrentRow.Index];

            Dictionary<string, string[]> ids = new Dictionary<string, string[]>();
            HoteiUtility.SetMynumberIDList(ids);
            // Example: for a table named KOBETU6 the prefix is KOBETU_D_1_. A key KOBETU_D_1_C100
            // splits on '_' into KOBETU, D, 1 and C100, so element 3 is the column to write. The
            // two names in the value array are split the same way.
            string prefix = _row.Table.TableName.Substring(0, 6) + "_D_1_";
            foreach (KeyValuePair<string, string[]> pair in ids)
            {
                if (!pair.Key.StartsWith(prefix)) continue;
                _row[pair.Key.Split('_')[3]] = syain["C14"];
                _row[pair.Value[0].Split('_')[3]] = syain["C34"];
                _row[pair.Value[1].Split('_')[3]] = syain["C35"];
                // Only the first entry that matches the prefix is written; if none matches, the
                // row is left unchanged.
                return;
            }
        }

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.dataGridView1 = new DataGridView();
            this.columnNo = new DataGridViewTextBoxColumn();
            this.columnName = new DataGridViewTextBoxColumn();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] { this.columnNo, this.columnName });
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.TabIndex = 0;
            this.ultraGroupBox1.Controls.Add(this.dataGridView1);
            // 
            // columnNo
            // 
            this.columnNo.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.columnNo.HeaderText = "社員No.";
            this.columnNo.Name = "columnNo";
            this.columnNo.Width = 100;
            // 
            // columnName
            // 
            this.columnName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.columnName.HeaderText = "氏名";
            this.columnName.Name = "columnName";
            // 
            // buttonOK
            // 
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // titleLabel
            // 
            this.titleLabel.Text = "申請承認";
            // 
            // FormDataAccept
            // 
            this.ClientSize = new System.Drawing.Size(400, 400);
            this.Name = "FormDataAccept";
            this.Text = "申請承認";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>社員の一覧</summary>
        private DataGridView dataGridView1;

        /// <summary>社員No.</summary>
        private DataGridViewTextBoxColumn columnNo;

        /// <summary>氏名</summary>
        private DataGridViewTextBoxColumn columnName;
    }
}
