/*
 * Edits the import pattern held by a TextImportManager in place. BeforeLoadFormSetting copies the
 * pattern into the controls and stacks only the option combos relevant to the import type. It then
 * builds one label and combo row per visible item and applies the saved column mapping. Changing
 * an option combo rebuilds the rows, keeping choices by item number, and changing the heading row
 * only relabels the column choices. On OK the screen values are written back into the same pattern
 * object, with rows shown 1-based and stored 0-based.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Hand.Fendevio.FendevioCommon2;

namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// インポート形式の設定ダイアログ
    /// 読込むファイルの行（項目名の行・読込開始行）、氏名・住所・郵便番号・日付の形式と、項目とファイルの列の対応を設定します
    /// </summary>
    public class FormImportType : FormDialogBaseHotei
    {
        #region メンバ変数の定義

        /// <summary>インポート管理クラス（ImportPatern を編集する）</summary>
        private TextImportManager _importManager;

        /// <summary>項目ごとの列の選択（Tag は項目番号）</summary>
        private List<ComboBox> _itemComboBoxes = new List<ComboBox>();

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="importManager_">インポート管理クラス（ImportPatern と読込んだ ImportTable を持つ）</param>
        /// <param name="messageMan_">製品個別のメッセージ</param>
        public FormImportType(TextImportManager importManager_, MessageManager messageMan_)
        {
            // The base controls must exist before the fields are assigned, because this
            // InitializeComponent adds controls to ultraGroupBox1 and hooks the OK click.
            InitializeComponent();

            this.MessageMan = messageMan_;
            // Only the reference is kept, so OK writes into this manager's pattern and the caller
            // sees the change.
            _importManager = importManager_;
        }

        #endregion

        #region フォーム設定

        /// <summary>
        /// 表示前の設定：形式の内容を画面に表示する
        /// </summary>
        protected override void BeforeLoadFormSetting()
        {
            base.BeforeLoadFormSetting();

            HoteiImportPattern pattern = _importManager.ImportPatern;
            TextImportManager.InputType type = _importManager.ImportType;
            // Employee data shows the name, kana and date options; salary or bonus data hides
            // address and postal code, leaving no option combos at all.
            bool isSyain = type == TextImportManager.InputType.社員情報;
            bool isKyuyo = type == TextImportManager.InputType.給与データ || type == TextImportManager.InputType.賞与データ;

            // An empty pattern gets a default name built from the prefix and the manager's
            // InputPatern number.
            txtPatternName.Text = pattern.IsEmpty ? "形式" + _importManager.InputPatern.ToString() : pattern.PaternName;
            //新しい形式は１行目を項目名、２行目からをデータとする
            numTitleRow.Value = pattern.IsEmpty ? 1 : pattern.TitleRowIndex + 1;
            // Stored indexes are 0-based and shown 1-based, so StartRowIndex 1 appears as 2.
            numStartRow.Value = pattern.IsEmpty ? 2 : pattern.StartRowIndex + 1;
            chkGokeiRow.Checked = pattern.IsGokeiRow;

            //種類に関係する形式だけを表示する
            int top = chkGokeiRow.Bottom + 8;
            top = SetOption(lblShimei, cmbShimei, pattern.Shimei, isSyain, top);
            top = SetOption(lblFurigana, cmbFurigana, pattern.Furigana, isSyain, top);
            top = SetOption(lblAddress, cmbAddress, pattern.Address, !isKyuyo, top);
            top = SetOption(lblYubin, cmbYubin, pattern.Yubin, !isKyuyo, top);
            top = SetOption(lblDate, cmbDate, pattern.Date, isSyain, top);
            grpMapping.Top = top + 4;
            // Stretches the mapping group to the free client height: 640 minus the 38-pixel
            // heading, the 50-pixel button strip, its own top and a 6-pixel margin.
            grpMapping.Height = this.ClientSize.Height - titleLabel.Height - ultraGroupBox7.Height - grpMapping.Top - 6;

            // _itemComboBoxes is still empty here, so there is nothing to carry over and the saved
            // mapping is applied by the loop below.
            SetMappingRows();
            foreach (MappingItem item in pattern.MappingData.Items)
            {
                foreach (ComboBox comboBox in _itemComboBoxes)
                {
                    // Tags are unique item numbers, so each mapping item selects at most one
                    // combo; an item for a hidden row or a column past the list is skipped, and
                    // that row stays blank.
                    if ((int)comboBox.Tag == item.Index && item.ColumnIndex < comboBox.Items.Count)
                    {
                        comboBox.SelectedIndex = item.ColumnIndex;
                    }
                }
            }

            // Handlers are attached only after the initial values are set, so loading does not
            // trigger rebuilds; cmbDate has no handler because the date format never changes the
            // rows.
            cmbShimei.SelectedIndexChanged += new EventHandler(this.cmbOption_SelectedIndexChanged);
            cmbFurigana.SelectedIndexChanged += new EventHandler(this.cmbOption_SelectedIndexChanged);
            cmbAddress.SelectedIndexChanged += new EventHandler(this.cmbOption_SelectedIndexChanged);
            cmbYubin.SelectedIndexChanged += new EventHandler(this.cmbOption_SelectedIndexChanged);
            numTitleRow.ValueChanged += new EventHandler(this.numTitleRow_ValueChanged);
        }

        /// <summary>
        /// 形式の選択肢を配置する
        /// </summary>
        /// <param name="label_">見出し</param>
        /// <param name="comboBox_">選択肢</param>
        /// <param name="value_">形式の値（選択肢の位置）</param>
        /// <param name="visible_">表示するか</param>
        /// <param name="top_">配置する位置</param>
        /// <returns>次に配置する位置</returns>
        private int SetOption(Label label_, ComboBox comboBox_, int value_, bool visible_, int top_)
        {
            label_.Visible = visible_;
            comboBox_.Visible = visible_;
            // The selection is set even for hidden combos, so GetPatternFromScreen still returns
            // the stored value; an out-of-range value such as 2 on a two-entry list falls back to
            // 0.
            comboBox_.SelectedIndex = value_ < comboBox_.Items.Count ? value_ : 0;
            if (!visible_)
            {
                // A hidden option takes no space, so the next visible one moves up into its place.
                return top_;
            }
            // The 3-pixel offset lines the label text up with the combo text.
            label_.Top = top_ + 3;
            comboBox_.Top = top_;
            return top_ + 30;
        }

        /// <summary>
        /// 項目と列の対応の行を作る（形式で使わない項目は表示しない）
        /// </summary>
        private void SetMappingRows()
        {
            //作り直す前の選択を引き継ぐ
            Dictionary<int, int> selected = new Dictionary<int, int>();
            foreach (ComboBox comboBox in _itemComboBoxes)
            {
                // Choices are keyed by item number, not by row position, because the rows change
                // when items are hidden.
                selected[(int)comboBox.Tag] = comboBox.SelectedIndex;
            }

            panelMapping.SuspendLayout();
            panelMapping.Controls.Clear();
            _itemComboBoxes.Clear();

            // The current option combos decide which items IsHiddenRow leaves out.
            HoteiImportPattern pattern = GetPatternFromScreen();
            string[,] items = _importManager.ImportItems;
            int top = 4;
            // Each row of ImportItems is one item: column 1 holds its display name and column 2
            // holds "true" when it is required.
            for (int i = 0; i < items.GetLength(0); i++)
            {
                if (_importManager.IsHiddenRow(i, pattern))
                {
                    continue;
                }

                // The label is added just before its combo, which the required-mark loop relies on
                // to find it.
                Label label = new Label();
                label.AutoSize = true;
                label.Location = new Point(4, top + 3);
                label.Text = items[i, 1];
                panelMapping.Controls.Add(label);

                ComboBox comboBox = new ComboBox();
                comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
                comboBox.Font = new Font("ＭＳ ゴシック", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
                comboBox.Location = new Point(170, top);
                comboBox.Name = "cmbItem" + i.ToString();
                comboBox.Size = new Size(280, 23);
                // The Tag holds the ImportItems row number, which OK stores as the mapping item's
                // index.
                comboBox.Tag = i;
                panelMapping.Controls.Add(comboBox);
                _itemComboBoxes.Add(comboBox);

                top += 28;
            }

            //非表示の判定で付け替わった必須の印を表示する
            foreach (ComboBox comboBox in _itemComboBoxes)
            {
                int index = (int)comboBox.Tag;
                // Finds the label as the control just before the combo in panelMapping.
                Label label = (Label)panelMapping.Controls[panelMapping.Controls.IndexOf(comboBox) - 1];
                // Only the exact lowercase string "true" counts as required.
                if (items[index, 2] == "true")
                {
                    label.Text += "（必須）";
                }
            }

            // New combos have SelectedIndex -1, so SetColumnNames leaves them on the blank entry
            // before any saved choice is restored.
            SetColumnNames();
            foreach (ComboBox comboBox in _itemComboBoxes)
            {
                int index;
                // A carried-over choice is restored only if that column still exists.
                if (selected.TryGetValue((int)comboBox.Tag, out index) && index < comboBox.Items.Count)
                {
                    comboBox.SelectedIndex = index;
                }
            }
            panelMapping.ResumeLayout();
        }

        /// <summary>
        /// 列の選択肢を、項目名の行の値を添えて設定する（位置が列番号。0 は対応なし）
        /// </summary>
        private void SetColumnNames()
        {
            DataTable table = _importManager.ImportTable;
            int titleRow = (int)numTitleRow.Value - 1;

            foreach (ComboBox comboBox in _itemComboBoxes)
            {
                // The current choice is read before clearing so it can be kept across the refill.
                int index = comboBox.SelectedIndex;
                comboBox.Items.Clear();
                comboBox.Items.Add("");
                // List position equals column number and position 0 means no mapping, so a
                // 4-column table gives a blank entry and then columns 1 to 3; column 0 is never
                // offered.
                for (int column = 1; column < table.Columns.Count; column++)
                {
                    comboBox.Items.Add("列" + column.ToString() + "：" + GetColumnName(column, titleRow));
                }
                // A choice of -1 or one past the new list becomes 0.
                comboBox.SelectedIndex = index < comboBox.Items.Count ? Math.Max(index, 0) : 0;
            }
        }

        /// <summary>
        /// 項目名の行にある列の値
        /// </summary>
        /// <param name="column_">列番号</param>
        /// <param name="titleRow_">項目名の行の位置</param>
        /// <returns>列の値（行が無ければ空）</returns>
        private string GetColumnName(int column_, int titleRow_)
        {
            DataTable table = _importManager.ImportTable;
            // A heading row beyond the data, such as 999 in a 10-row table, gives empty column
            // names.
            if (titleRow_ < 0 || titleRow_ >= table.Rows.Count)
            {
                return "";
            }
            return table.Rows[titleRow_][column_].ToString();
        }

        /// <summary>
        /// 画面の形式（列の対応を除く）
        /// </summary>
        /// <returns>形式</returns>
        private HoteiImportPattern GetPatternFromScreen()
        {
            HoteiImportPattern pattern = new HoteiImportPattern();
            // IsEmpty is false so the pattern counts as set once saved; the column mapping is
            // added only by the OK handler.
            pattern.IsEmpty = false;
            pattern.PaternName = txtPatternName.Text;
            pattern.TitleRowIndex = (int)numTitleRow.Value - 1;
            pattern.StartRowIndex = (int)numStartRow.Value - 1;
            pattern.IsGokeiRow = chkGokeiRow.Checked;
            pattern.Shimei = cmbShimei.SelectedIndex;
            pattern.Furigana = cmbFurigana.SelectedIndex;
            pattern.Address = cmbAddress.SelectedIndex;
            pattern.Yubin = cmbYubin.SelectedIndex;
            pattern.Date = cmbDate.SelectedIndex;
            return pattern;
        }

        #endregion

        #region 画面イベント

        /// <summary>
        /// 形式の変更：表示する項目を変える
        /// </summary>
        private void cmbOption_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetMappingRows();
        }

        /// <summary>
        /// 項目名の行の変更：列の選択肢を変える
        /// </summary>
        private void numTitleRow_ValueChanged(object sender, EventArgs e)
        {
            SetColumnNames();
        }

        /// <summary>
        /// ＯＫボタン：画面の内容を形式に書き込む
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The click handler runs before the button's DialogResult closes the dialog, so the
            // pattern is updated first; Cancel leaves it unchanged.
            HoteiImportPattern screen = GetPatternFromScreen();
            HoteiImportPattern pattern = _importManager.ImportPatern;

            pattern.PaternName = screen.PaternName;
            pattern.TitleRowIndex = screen.TitleRowIndex;
            pattern.StartRowIndex = screen.StartRowIndex;
            pattern.IsGokeiRow = screen.IsGokeiRow;
            pattern.Shimei = screen.Shimei;
            pattern.Furigana = screen.Furigana;
            pattern.Address = screen.Address;
            pattern.Yubin = screen.Yubin;
            pattern.Date = screen.Date;

            // The mapping is rebuilt from the shown rows only, so hidden items and blank (position
            // 0) choices lose any earlier mapping.
            pattern.MappingData.Items.Clear();
            foreach (ComboBox comboBox in _itemComboBoxes)
            {
                if (comboBox.SelectedIndex > 0)
                {
                    // Each entry stores the item number, the column number and the column's
                    // heading text taken from the chosen heading row.
                    pattern.MappingData.Items.Add(new MappingItem((int)comboBox.Tag, comboBox.SelectedIndex,
                        GetColumnName(comboBox.SelectedIndex, screen.TitleRowIndex)));
                }
            }
        }

        #endregion

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// The designer positions of the option combos and grpMapping are overridden by SetOption
        /// and BeforeLoadFormSetting at load.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblPatternName = new System.Windows.Forms.Label();
            this.txtPatternName = new System.Windows.Forms.TextBox();
            this.lblTitleRow = new System.Windows.Forms.Label();
            this.numTitleRow = new System.Windows.Forms.NumericUpDown();
            this.lblStartRow = new System.Windows.Forms.Label();
            this.numStartRow = new System.Windows.Forms.NumericUpDown();
            this.chkGokeiRow = new System.Windows.Forms.CheckBox();
            this.lblShimei = new System.Windows.Forms.Label();
            this.cmbShimei = new System.Windows.Forms.ComboBox();
            this.lblFurigana = new System.Windows.Forms.Label();
            this.cmbFurigana = new System.Windows.Forms.ComboBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.cmbAddress = new System.Windows.Forms.ComboBox();
            this.lblYubin = new System.Windows.Forms.Label();
            this.cmbYubin = new System.Windows.Forms.ComboBox();
            this.lblDate = new System.Windows.Forms.Label();
            this.cmbDate = new System.Windows.Forms.ComboBox();
            this.grpMapping = new System.Windows.Forms.GroupBox();
            this.panelMapping = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTitleRow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStartRow)).BeginInit();
            this.grpMapping.SuspendLayout();
            this.SuspendLayout();
            // 
            // titleLabel
            // 
            this.titleLabel.Text = "インポート形式の設定";
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.lblPatternName);
            this.ultraGroupBox1.Controls.Add(this.txtPatternName);
            this.ultraGroupBox1.Controls.Add(this.lblTitleRow);
            this.ultraGroupBox1.Controls.Add(this.numTitleRow);
            this.ultraGroupBox1.Controls.Add(this.lblStartRow);
            this.ultraGroupBox1.Controls.Add(this.numStartRow);
            this.ultraGroupBox1.Controls.Add(this.chkGokeiRow);
            this.ultraGroupBox1.Controls.Add(this.lblShimei);
            this.ultraGroupBox1.Controls.Add(this.cmbShimei);
            this.ultraGroupBox1.Controls.Add(this.lblFurigana);
            this.ultraGroupBox1.Controls.Add(this.cmbFurigana);
            this.ultraGroupBox1.Controls.Add(this.lblAddress);
            this.ultraGroupBox1.Controls.Add(this.cmbAddress);
            this.ultraGroupBox1.Controls.Add(this.lblYubin);
            this.ultraGroupBox1.Controls.Add(this.cmbYubin);
            this.ultraGroupBox1.Controls.Add(this.lblDate);
            this.ultraGroupBox1.Controls.Add(this.cmbDate);
            this.ultraGroupBox1.Controls.Add(this.grpMapping);
            // 
            // lblPatternName
            // 
            this.lblPatternName.AutoSize = true;
            this.lblPatternName.Location = new System.Drawing.Point(16, 11);
            this.lblPatternName.Name = "lblPatternName";
            this.lblPatternName.Text = "形式名";
            // 
            // txtPatternName
            // 
            this.txtPatternName.Location = new System.Drawing.Point(180, 8);
            this.txtPatternName.MaxLength = 20;
            this.txtPatternName.Name = "txtPatternName";
            this.txtPatternName.Size = new System.Drawing.Size(240, 23);
            this.txtPatternName.TabIndex = 0;
            // 
            // lblTitleRow
            // 
            this.lblTitleRow.AutoSize = true;
            this.lblTitleRow.Location = new System.Drawing.Point(16, 41);
            this.lblTitleRow.Name = "lblTitleRow";
            this.lblTitleRow.Text = "項目名の行";
            // 
            // numTitleRow
            // 
            this.numTitleRow.Location = new System.Drawing.Point(180, 38);
            this.numTitleRow.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.numTitleRow.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numTitleRow.Name = "numTitleRow";
            this.numTitleRow.Size = new System.Drawing.Size(70, 23);
            this.numTitleRow.TabIndex = 1;
            this.numTitleRow.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lblStartRow
            // 
            this.lblStartRow.AutoSize = true;
            this.lblStartRow.Location = new System.Drawing.Point(270, 41);
            this.lblStartRow.Name = "lblStartRow";
            this.lblStartRow.Text = "読込開始行";
            // 
            // numStartRow
            // 
            this.numStartRow.Location = new System.Drawing.Point(370, 38);
            this.numStartRow.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.numStartRow.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numStartRow.Name = "numStartRow";
            this.numStartRow.Size = new System.Drawing.Size(70, 23);
            this.numStartRow.TabIndex = 2;
            this.numStartRow.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // chkGokeiRow
            // 
            this.chkGokeiRow.AutoSize = true;
            this.chkGokeiRow.Location = new System.Drawing.Point(18, 68);
            this.chkGokeiRow.Name = "chkGokeiRow";
            this.chkGokeiRow.TabIndex = 3;
            this.chkGokeiRow.Text = "最終行は合計行（読み込まない）";
            // 
            // lblShimei
            // 
            this.lblShimei.AutoSize = true;
            this.lblShimei.Location = new System.Drawing.Point(16, 100);
            this.lblShimei.Name = "lblShimei";
            this.lblShimei.Text = "氏名";
            // 
            // cmbShimei
            // 
            this.cmbShimei.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShimei.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbShimei.Items.AddRange(new object[] { "一つの列", "姓と名の二つの列" });
            this.cmbShimei.Location = new System.Drawing.Point(180, 97);
            this.cmbShimei.Name = "cmbShimei";
            this.cmbShimei.Size = new System.Drawing.Size(240, 23);
            this.cmbShimei.TabIndex = 4;
            // 
            // lblFurigana
            // 
            this.lblFurigana.AutoSize = true;
            this.lblFurigana.Location = new System.Drawing.Point(16, 130);
            this.lblFurigana.Name = "lblFurigana";
            this.lblFurigana.Text = "氏名(カナ)";
            // 
            // cmbFurigana
            // 
            this.cmbFurigana.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFurigana.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbFurigana.Items.AddRange(new object[] { "一つの列", "姓と名の二つの列" });
            this.cmbFurigana.Location = new System.Drawing.Point(180, 127);
            this.cmbFurigana.Name = "cmbFurigana";
            this.cmbFurigana.Size = new System.Drawing.Size(240, 23);
            this.cmbFurigana.TabIndex = 5;
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Location = new System.Drawing.Point(16, 160);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Text = "住所";
            // 
            // cmbAddress
            // 
            this.cmbAddress.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAddress.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbAddress.Items.AddRange(new object[] { "一つの列", "上段と下段の二つの列" });
            this.cmbAddress.Location = new System.Drawing.Point(180, 157);
            this.cmbAddress.Name = "cmbAddress";
            this.cmbAddress.Size = new System.Drawing.Size(240, 23);
            this.cmbAddress.TabIndex = 6;
            // 
            // lblYubin
            // 
            this.lblYubin.AutoSize = true;
            this.lblYubin.Location = new System.Drawing.Point(16, 190);
            this.lblYubin.Name = "lblYubin";
            this.lblYubin.Text = "郵便番号";
            // 
            // cmbYubin
            // 
            this.cmbYubin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbYubin.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbYubin.Items.AddRange(new object[] { "一つの列（1234567）", "一つの列（123-4567）", "前と後の二つの列" });
            this.cmbYubin.Location = new System.Drawing.Point(180, 187);
            this.cmbYubin.Name = "cmbYubin";
            this.cmbYubin.Size = new System.Drawing.Size(240, 23);
            this.cmbYubin.TabIndex = 7;
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new System.Drawing.Point(16, 220);
            this.lblDate.Name = "lblDate";
            this.lblDate.Text = "日付";
            // 
            // cmbDate
            // 
            this.cmbDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDate.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbDate.Items.AddRange(new object[] { "平成8年4月1日", "平080401", "H08/04/01", "1996/04/01" });
            this.cmbDate.Location = new System.Drawing.Point(180, 217);
            this.cmbDate.Name = "cmbDate";
            this.cmbDate.Size = new System.Drawing.Size(240, 23);
            this.cmbDate.TabIndex = 8;
            // 
            // grpMapping
            // 
            this.grpMapping.Controls.Add(this.panelMapping);
            this.grpMapping.Location = new System.Drawing.Point(12, 250);
            this.grpMapping.Name = "grpMapping";
            this.grpMapping.Size = new System.Drawing.Size(496, 300);
            this.grpMapping.TabIndex = 9;
            this.grpMapping.TabStop = false;
            this.grpMapping.Text = "項目とファイルの列の対応";
            // 
            // panelMapping
            // 
            this.panelMapping.AutoScroll = true;
            this.panelMapping.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMapping.Name = "panelMapping";
            this.panelMapping.TabIndex = 0;
            // 
            // buttonOK
            // 
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // FormImportType
            // 
            this.ClientSize = new System.Drawing.Size(520, 640);
            this.Name = "FormImportType";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "インポート形式の設定";
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTitleRow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStartRow)).EndInit();
            this.grpMapping.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region コントロール

        /// <summary>形式名</summary>
        private Label lblPatternName;
        private TextBox txtPatternName;
        /// <summary>項目名の行</summary>
        private Label lblTitleRow;
        /// <summary>
        /// Limited to 1–999 and converted to a 0-based index wherever it is read.
        /// </summary>
        private NumericUpDown numTitleRow;
        /// <summary>読込開始行</summary>
        private Label lblStartRow;
        private NumericUpDown numStartRow;
        /// <summary>最終行は合計行</summary>
        private CheckBox chkGokeiRow;
        /// <summary>氏名の形式</summary>
        private Label lblShimei;
        private ComboBox cmbShimei;
        /// <summary>氏名(カナ)の形式</summary>
        private Label lblFurigana;
        private ComboBox cmbFurigana;
        /// <summary>住所の形式</summary>
        private Label lblAddress;
        private ComboBox cmbAddress;
        /// <summary>郵便番号の形式</summary>
        private Label lblYubin;
        private ComboBox cmbYubin;
        /// <summary>日付の形式</summary>
        private Label lblDate;
        private ComboBox cmbDate;
        /// <summary>項目とファイルの列の対応</summary>
        private GroupBox grpMapping;
        /// <summary>
        /// Holds the rows built at run time and scrolls when they overflow the group.
        /// </summary>
        private Panel panelMapping;

        #endregion
    }
}
