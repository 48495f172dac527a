/*
 * Shows a copy of the visible rows of a parent screen's data list and tells that screen which
 * record to display. SetList copies the first three cells of each visible row, keeps the key in a
 * hidden column and preselects the record the parent is showing. OK or a double-click parses that
 * key and passes it to SelectReDraw. The new button asks the parent to add a record and then
 * rebuilds the copy.
 */
using System;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// データ一覧ダイアログ
    /// 画面のデータ一覧（左側の一覧）と同じ行を並べ、選んだデータを画面に表示します
    /// </summary>
    public class FormDataList : FormDialogBaseHotei
    {
        #region メンバ変数の定義

        /// <summary>一覧を表示する画面</summary>
        private FormMDIBaseHotei _mdi;

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dataManager_">データマネージャ</param>
        /// <param name="mdi_">一覧を表示する画面</param>
        /// <param name="isNew_">一覧から新規作成できるか</param>
        public FormDataList(DataManager dataManager_, FormMDIBaseHotei mdi_, bool isNew_)
        {
            InitializeComponent();

            _mdi = mdi_;
            this.MessageMan = dataManager_.MessageManKobetu;
            // The new button appears only when the caller allows it and the data is not read-only.
            this.buttonNew.Visible = isNew_ && !dataManager_.IsReadOnly;
            SetList();
        }

        /// <summary>
        /// 画面のデータ一覧の見えている行を並べ、表示中のデータを選びます
        /// </summary>
        private void SetList()
        {
            // Clearing first lets buttonNew_Click call this again without duplicating rows.
            this.dataGridView1.Rows.Clear();
            foreach (DataGridViewRow row in _mdi.dataGridView1.Rows)
            {
                if (!row.Visible) continue;
                int i = this.dataGridView1.Rows.Add(row.Cells[0].Value, row.Cells[1].Value, row.Cells[2].Value);
                // Cell 1 is used because column 0 is hidden, and WinForms refuses an invisible
                // cell as CurrentCell.
                if (row.Cells[0].Value.ToString() == _mdi.Index) this.dataGridView1.CurrentCell = this.dataGridView1[1, i];
            }
        }

        #region ボタン

        /// <summary>
        /// ＯＫ：選んだデータを画面に表示します
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (this.dataGridView1.CurrentRow == null) return;
            _mdi.SelectReDraw(int.Parse(this.dataGridView1.CurrentRow.Cells[0].Value.ToString()));
        }

        /// <summary>
        /// 行のダブルクリック：ＯＫと同じ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on the column header reports row index -1 and is ignored.
            if (e.RowIndex < 0) return;
            this.buttonOK.PerformClick();
        }

        /// <summary>
        /// 新規：画面にデータを追加し、一覧を作り直します
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonNew_Click(object sender, EventArgs e)
        {
            // The parent adds the record; SetList then copies its list again so the new row is
            // shown.
            _mdi.DataListExecuteNew(sender, e);
            SetList();
        }

        #endregion

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.dataGridView1 = new DataGridView();
            this.columnKey = new DataGridViewTextBoxColumn();
            this.columnNo = new DataGridViewTextBoxColumn();
            this.columnName = new DataGridViewTextBoxColumn();
            this.buttonNew = new Infragistics.Win.Misc.UltraButton();
            this.ultraGroupBox1.SuspendLayout();
            this.ultraGroupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] { this.columnKey, this.columnNo, this.columnName });
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            this.ultraGroupBox1.Controls.Add(this.dataGridView1);
            // 
            // columnKey
            // 
            this.columnKey.Name = "columnKey";
            this.columnKey.Visible = false;
            // 
            // columnNo
            // 
            this.columnNo.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.columnNo.HeaderText = "No.";
            this.columnNo.Name = "columnNo";
            this.columnNo.Width = 100;
            // 
            // columnName
            // 
            this.columnName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.columnName.HeaderText = "氏名又は名称";
            this.columnName.Name = "columnName";
            // 
            // buttonNew
            // 
            this.buttonNew.Location = new System.Drawing.Point(61, 11);
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.Size = new System.Drawing.Size(105, 30);
            this.buttonNew.TabIndex = 3;
            this.buttonNew.Text = "新規(&N)";
            this.buttonNew.Click += new EventHandler(this.buttonNew_Click);
            this.ultraGroupBox7.Controls.Add(this.buttonNew);
            // 
            // buttonOK
            // 
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // titleLabel
            // 
            this.titleLabel.Text = "データ一覧";
            // 
            // FormDataList
            // 
            this.ClientSize = new System.Drawing.Size(400, 400);
            this.Name = "FormDataList";
            this.Text = "データ一覧";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox7.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>データの一覧</summary>
        private DataGridView dataGridView1;

        /// <summary>主キー（表示しない）</summary>
        private DataGridViewTextBoxColumn columnKey;

        /// <summary>番号</summary>
        private DataGridViewTextBoxColumn columnNo;

        /// <summary>氏名又は名称</summary>
        private DataGridViewTextBoxColumn columnName;

        /// <summary>新規</summary>
        private Infragistics.Win.Misc.UltraButton buttonNew;
    }
}
