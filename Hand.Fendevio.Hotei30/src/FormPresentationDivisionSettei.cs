/*
 * Lists each row of one table with its number, name and amount and a checkbox for whether it is
 * submitted, then writes the choices back to the table. The constructor sorts the rows once into
 * _rows and adds grid rows in that same order. Users cannot add or delete grid rows, so index i in
 * _rows and in the grid always refer to the same record, and both buttons rely on this.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// 提出区分設定ダイアログ
    /// 対象テーブルの行ごとに税務署へ提出するかを設定します（提出区分の列は 0：提出する、1：提出しない）
    /// </summary>
    public class FormPresentationDivisionSettei : FormDialogBaseHotei
    {
        #region メンバ変数の定義

        /// <summary>データマネージャ</summary>
        private DataManager _d;

        /// <summary>提出区分設定</summary>
        private TeisyutuKubunSettei _settei;

        /// <summary>対象の行（ソートカラム順）</summary>
        private DataRow[] _rows;

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dataManager_">データマネージャ</param>
        /// <param name="settei_">提出区分設定</param>
        /// <param name="tableName_">対象テーブル名称</param>
        /// <param name="sortColumn_">ソートカラム</param>
        public FormPresentationDivisionSettei(DataManager dataManager_, TeisyutuKubunSettei settei_, string tableName_, string sortColumn_)
        {
            InitializeComponent();

            _d = dataManager_;
            _settei = settei_;
            this.MessageMan = dataManager_.MessageManKobetu;
            this.buttonAuto.Visible = settei_.IsAutoSettei && tableName_ == "KOBETU6";
            this.columnTeisyutu.Visible = settei_.TeisyutuKubun != "";
            this.dataGridView1.ReadOnly = dataManager_.IsReadOnly;

            // An empty filter selects every row, sorted by sortColumn_. The array is kept so that
            // OK writes back to these same DataRow objects.
            _rows = dataManager_.T.Tables[tableName_].Select("", sortColumn_);
            foreach (DataRow row in _rows)
            {
                // 個別情報の行は社員（VIEWIDX = 社員の C1）の番号・氏名を表示します
                DataRow name = tableName_.StartsWith("KOBETU") ? Syain(row) : row;
                // The checkbox starts checked only when a flag column is configured and holds "0";
                // any other value, including 1 or empty, starts unchecked.
                this.dataGridView1.Rows.Add(
                    Value(name, tableName_.StartsWith("KOBETU") ? "C11" : settei_.JyukyusyaNo),
                    Value(name, tableName_.StartsWith("KOBETU") ? "C14" : settei_.Simei),
                    Value(row, settei_.Kingaku),
                    settei_.TeisyutuKubun != "" && row[settei_.TeisyutuKubun].ToString() == "0");
            }
            this.columnKingaku.Visible = settei_.Kingaku != "";
        }

        /// <summary>
        /// 個別情報の行の社員
        /// </summary>
        private DataRow Syain(DataRow row_)
        {
            // The filter is built from the VIEWIDX text, so VIEWIDX 3 gives "C1 = 3". With several
            // matches the first is used; with none, null is returned and the number and name cells
            // show "".
            DataRow[] rows = _d.T.Tables["KSYAIN1"].Select("C1 = " + row_["VIEWIDX"].ToString());
            return rows.Length > 0 ? rows[0] : null;
        }

        /// <summary>
        /// 列の値（行・列がないときは空）
        /// </summary>
        private static string Value(DataRow row_, string column_)
        {
            return row_ == null || column_ == "" ? "" : row_[column_].ToString();
        }

        #region ボタン

        /// <summary>
        /// 自動設定：法定の提出範囲に当たる者を「提出する」にします
        /// 年末調整をした者は支払金額が役員150万円・その他500万円を超えるとき、
        /// しなかった者は2,000万円を超えるとき、退職者は役員50万円・その他250万円を、それ以外は50万円を超えるとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonAuto_Click(object sender, EventArgs e)
        {
            if (this.MessageMan.MessageShow("HOTEI009") != "OK") return;

            for (int i = 0; i < _rows.Length; i++)
            {
                DataRow syain = Syain(_rows[i]);
                DataRow[] kobetu2 = _d.T.Tables["KOBETU2"].Select("VIEWIDX = " + _rows[i]["VIEWIDX"].ToString());
                // Rows without a matching KSYAIN1 or KOBETU2 row are skipped and keep their
                // current checkbox value.
                if (syain == null || kobetu2.Length == 0) continue;

                decimal kingaku = (decimal)_rows[i]["C1066"];
                bool isYakuin = (byte)syain["C20"] == 1;
                decimal limit;
                // Example: with C401 = 0 and C20 not 1, the limit is 5,000,000, so an amount of
                // 3,000,000 leaves the box unchecked. When C401 is not 0 and the amount exceeds
                // 20,000,000, the limit is 0, so the box is checked.
                if ((byte)kobetu2[0]["C401"] == 0) limit = isYakuin ? 1500000 : 5000000;
                else if (kingaku > 20000000) limit = 0;
                else if ((int)syain["C29"] != 0) limit = isYakuin ? 500000 : 2500000;
                else limit = 500000;
                // The comparison is strict, so an amount exactly equal to the limit stays
                // unchecked.
                this.dataGridView1.Rows[i].Cells[this.columnTeisyutu.Index].Value = kingaku > limit;
            }
        }

        /// <summary>
        /// ＯＫ：提出区分を書き込みます
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (_d.IsReadOnly || _settei.TeisyutuKubun == "") return;

            // EndEdit commits a checkbox the user is still editing; without it, the last click
            // could be missed.
            this.dataGridView1.EndEdit();
            // Data-manager events are held off during the writes, and the finally block restores
            // them even if a write throws.
            _d.InvokeEvent = false;
            try
            {
                for (int i = 0; i < _rows.Length; i++)
                {
                    // A checked box writes 0 (submit) and an unchecked box writes 1, matching the
                    // convention the constructor reads.
                    _rows[i][_settei.TeisyutuKubun] = (bool)this.dataGridView1.Rows[i].Cells[this.columnTeisyutu.Index].Value ? 0 : 1;
                }
            }
            finally
            {
                _d.InvokeEvent = true;
            }
        }

        #endregion

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.dataGridView1 = new DataGridView();
            this.columnNo = new DataGridViewTextBoxColumn();
            this.columnName = new DataGridViewTextBoxColumn();
            this.columnKingaku = new DataGridViewTextBoxColumn();
            this.columnTeisyutu = new DataGridViewCheckBoxColumn();
            this.buttonAuto = new Infragistics.Win.Misc.UltraButton();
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
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] { this.columnNo, this.columnName, this.columnKingaku, this.columnTeisyutu });
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.TabIndex = 0;
            this.ultraGroupBox1.Controls.Add(this.dataGridView1);
            // 
            // columnNo
            // 
            this.columnNo.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.columnNo.HeaderText = "No.";
            this.columnNo.Name = "columnNo";
            this.columnNo.ReadOnly = true;
            this.columnNo.Width = 80;
            // 
            // columnName
            // 
            this.columnName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.columnName.HeaderText = "氏名又は名称";
            this.columnName.Name = "columnName";
            this.columnName.ReadOnly = true;
            // 
            // columnKingaku
            // 
            this.columnKingaku.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.columnKingaku.HeaderText = "支払金額";
            this.columnKingaku.Name = "columnKingaku";
            this.columnKingaku.ReadOnly = true;
            // 
            // columnTeisyutu
            // 
            this.columnTeisyutu.HeaderText = "提出する";
            this.columnTeisyutu.Name = "columnTeisyutu";
            this.columnTeisyutu.Width = 70;
            // 
            // buttonAuto
            // 
            this.buttonAuto.Location = new System.Drawing.Point(61, 11);
            this.buttonAuto.Name = "buttonAuto";
            this.buttonAuto.Size = new System.Drawing.Size(105, 30);
            this.buttonAuto.TabIndex = 3;
            this.buttonAuto.Text = "自動設定(&A)";
            this.buttonAuto.Click += new EventHandler(this.buttonAuto_Click);
            this.ultraGroupBox7.Controls.Add(this.buttonAuto);
            // 
            // buttonOK
            // 
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // titleLabel
            // 
            this.titleLabel.Text = "提出区分設定";
            // 
            // FormPresentationDivisionSettei
            // 
            this.ClientSize = new System.Drawing.Size(460, 400);
            this.Name = "FormPresentationDivisionSettei";
            this.Text = "提出区分設定";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox7.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>対象の行の一覧</summary>
        private DataGridView dataGridView1;

        /// <summary>番号</summary>
        private DataGridViewTextBoxColumn columnNo;

        /// <summary>氏名又は名称</summary>
        private DataGridViewTextBoxColumn columnName;

        /// <summary>支払金額</summary>
        private DataGridViewTextBoxColumn columnKingaku;

        /// <summary>提出する</summary>
        private DataGridViewCheckBoxColumn columnTeisyutu;

        /// <summary>自動設定</summary>
        private Infragistics.Win.Misc.UltraButton buttonAuto;
    }
}
