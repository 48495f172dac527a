/*
 * Reads CSV or tab-separated files into a TextImportManager and imports their contents into the
 * DataManager. The import type, fixed in the constructor, decides the input: most types take one
 * file name typed in a text box, while salary and bonus data take one file per payment round
 * listed in a grid. One of three stored import patterns is chosen in the combo box, which loads
 * its column mapping into the manager. That mapping can be edited after the files are read, or
 * reset. On start, ReadFiles fills ImportDataSet, the required mapping is checked, key columns are
 * set and ImportClass runs the import, after which IsCalc becomes true.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Hand.Fendevio.FendevioCommon2;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// テキストファイル読込ダイアログ（インポート形式を指定して社員・市町村・受給者・給与賞与を読み込む）
    /// </summary>
    public class FormTextIO3 : FormDialogBaseHotei
    {
        #region 定数

        /// <summary>
        /// 給与の支給回（ファイル番号の順。KMESAI の C13xx～C25xx に対応）
        /// </summary>
        private static readonly string[] KYUYO_KAI = { "１月分", "２月分", "３月分", "４月分", "５月分", "６月分", "７月分", "８月分", "９月分", "１０月分", "１１月分", "１２月分１回目", "１２月分２回目" };

        /// <summary>
        /// 賞与の支給回（ファイル番号の順。KMESAI の C26xx～C30xx に対応）
        /// </summary>
        private static readonly string[] SYOYO_KAI = { "１回目", "２回目", "３回目", "４回目", "５回目" };

        #endregion

        #region メンバ変数の定義

        /// <summary>データマネージャ</summary>
        private DataManager _dataManager;

        /// <summary>メイン画面</summary>
        private FormMain _formMain;

        /// <summary>インポート管理クラス</summary>
        private TextImportManager _importManager = new TextImportManager();

        /// <summary>読込んだデータに再計算が必要か</summary>
        private bool _isCalc = false;

        #endregion

        #region プロパティ

        /// <summary>
        /// 読込んだデータに再計算が必要か
        /// </summary>
        public bool IsCalc
        {
            // Set only in buttonOK_Click after ImportClass.Execute succeeds, and never reset to
            // false.
            get { return _isCalc; }
        }

        /// <summary>
        /// 給与・賞与の読込か（支給回ごとに複数のファイルを読み込む）
        /// </summary>
        private bool IsKyuyoSyoyo
        {
            get
            {
                // Only these two types use the per-round grid and several files; every other type
                // uses the single text box.
                return _importManager.ImportType == TextImportManager.InputType.給与データ
                    || _importManager.ImportType == TextImportManager.InputType.賞与データ;
            }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="inputType_">読込むデータの種類</param>
        /// <param name="dataManager_">データマネージャ</param>
        /// <param name="messageMan_">製品個別のメッセージ</param>
        /// <param name="formMain_">メイン画面</param>
        public FormTextIO3(TextImportManager.InputType inputType_, DataManager dataManager_, MessageManager messageMan_, FormMain formMain_)
        {
            InitializeComponent();

            this.MessageMan = messageMan_;
            _dataManager = dataManager_;
            _formMain = formMain_;
            // The type must be set before the form loads, because BeforeLoadFormSetting and
            // SetPatternList read it.
            _importManager.ImportType = inputType_;
        }

        #endregion

        #region フォーム設定

        /// <summary>
        /// 表示前の設定
        /// </summary>
        protected override void BeforeLoadFormSetting()
        {
            base.BeforeLoadFormSetting();

            //見出しは読込むデータの種類を添えたタイトル
            this.titleLabel.Text = this.Text;
            // CSV is always the initial file type when the form loads.
            rdoFileTypeCSV.Checked = true;

            //給与・賞与は支給回ごとにファイルを指定する
            if (IsKyuyoSyoyo)
            {
                // One grid row per round: 13 rows for salary (December appears twice) and 5 for
                // bonus, each with an empty file cell.
                foreach (string kai in _importManager.ImportType == TextImportManager.InputType.給与データ ? KYUYO_KAI : SYOYO_KAI)
                {
                    gridFiles.Rows.Add(kai, "");
                }
                txtFileName.Visible = false;
                gridFiles.Visible = true;
            }
            else
            {
                // Without the grid, the file group shrinks from 262 to 62 pixels, the pattern
                // group moves to 6 pixels below it, and the form loses the same 200 pixels.
                grpFile.Height = 62;
                grpPattern.Top = grpFile.Bottom + 6;
                this.Height -= 200;
            }

            // Selecting position 0 raises cmbPattern_SelectedIndexChanged, which loads pattern 1
            // into _importManager.
            SetPatternList(0);
        }

        /// <summary>
        /// インポート形式の一覧を設定する（形式１～３）
        /// </summary>
        /// <param name="selectedIndex_">選択する形式の位置</param>
        private void SetPatternList(int selectedIndex_)
        {
            // A separate manager walks InputPatern through 1..3 to read the names, so the pattern
            // loaded in _importManager is not changed.
            TextImportManager manager = new TextImportManager();
            manager.ImportType = _importManager.ImportType;

            cmbPattern.Items.Clear();
            for (int patern = 1; patern <= 3; patern++)
            {
                manager.InputPatern = patern;
                HoteiImportPattern config = manager.GetConfigImportPatern();
                // A slot with no configuration is listed as, for example, "形式2：（未設定）".
                cmbPattern.Items.Add("形式" + patern.ToString() + "：" + (config.IsEmpty ? "（未設定）" : config.PaternName));
            }
            // After Items.Clear the selection is empty, so this selects the entry again and raises
            // SelectedIndexChanged, which reloads that pattern into _importManager.
            cmbPattern.SelectedIndex = selectedIndex_;
        }

        #endregion

        #region 画面イベント

        /// <summary>
        /// 形式の選択：選択した形式を読み込む
        /// </summary>
        private void cmbPattern_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Combo positions 0..2 map to pattern numbers 1..3.
            _importManager.InputPatern = cmbPattern.SelectedIndex + 1;
            _importManager.LoadConfig();
        }

        /// <summary>
        /// 参照ボタン：読込むファイルを選択する
        /// </summary>
        private void btnFile_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                // The filter follows the file-type radio button chosen at the time of browsing.
                dialog.Filter = rdoFileTypeCSV.Checked ? "CSVファイル (*.csv)|*.csv" : "テキストファイル (*.txt)|*.txt";
                dialog.InitialDirectory = ConfigManager.GetInstance().Setting.InputDirectory;
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                if (IsKyuyoSyoyo)
                {
                    // In grid mode the path goes into the current row's file cell; if there is no
                    // current row, the chosen file is dropped.
                    if (gridFiles.CurrentRow != null)
                    {
                        gridFiles.CurrentRow.Cells[1].Value = dialog.FileName;
                    }
                }
                else
                {
                    txtFileName.Text = dialog.FileName;
                }
            }
        }

        /// <summary>
        /// 形式の設定ボタン：ファイルの列と項目の対応を設定し、選択中の形式に保存する
        /// </summary>
        private void btnPatternSetting_Click(object sender, EventArgs e)
        {
            //ファイルの列を表示するため先に読み込む
            if (ReadFiles() == false)
            {
                return;
            }

            // FormImportType edits the mapping held in _importManager. OK saves it to the selected
            // slot and refreshes the list so the new name shows; cancelling reloads the stored
            // pattern, which discards the edits.
            using (FormImportType form = new FormImportType(_importManager, this.MessageMan))
            {
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    _importManager.SaveConfig(null);
                    SetPatternList(cmbPattern.SelectedIndex);
                }
                else
                {
                    _importManager.LoadConfig();
                }
            }
        }

        /// <summary>
        /// 形式の削除ボタン：選択中の形式を未設定に戻す
        /// </summary>
        private void btnPatternDelete_Click(object sender, EventArgs e)
        {
            HoteiImportPattern config = _importManager.GetConfigImportPatern();
            // An unset pattern has nothing to delete, so no confirmation is asked.
            if (config.IsEmpty)
            {
                return;
            }
            if (this.MessageMan.MessageShow("HOTEI044", config.PaternName) != "Yes")
            {
                return;
            }

            // The manager's pattern is replaced by an empty one and saved, with the old config
            // passed to SaveConfig; the local copy is then marked empty.
            _importManager.ImportPatern = new HoteiImportPattern();
            _importManager.SaveConfig(config);
            config.IsEmpty = true;
            SetPatternList(cmbPattern.SelectedIndex);
        }

        /// <summary>
        /// 開始ボタン：ファイルを読み込み、検査してからデータに取り込む
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The files are read again on start, even if pattern setting already read them, so the
            // import uses the current file entries.
            if (ReadFiles() == false)
            {
                return;
            }

            //必須項目の対応
            if (IsRequiredItemMapped() == false)
            {
                this.MessageMan.MessageShow("HOTEI043", this);
                return;
            }

            // Key columns are set after the mapping check and before ImportClass reads the
            // manager.
            SetKeyIndex();

            ImportClass importClass = new ImportClass(_importManager, _dataManager);
            // On failure the dialog stays open and none of the flags below change.
            if (importClass.Execute() == false)
            {
                return;
            }

            _isCalc = true;
            _dataManager.Modified = true;
            // The remembered input directory is taken from the first file only.
            ConfigManager.GetInstance().Setting.InputDirectory = Path.GetDirectoryName(_importManager.FileNames[0]);
            _formMain.RedrawMDIChildren();

            List<string> names = new List<string>();
            foreach (string fileName in _importManager.FileNames)
            {
                names.Add(Path.GetFileName(fileName));
            }
            // File names are shown without directories and joined by commas, for example
            // "a.csv,b.csv", together with the directory.
            this.MessageMan.MessageShow("HOTEI034", string.Join(",", names.ToArray()), ConfigManager.GetInstance().Setting.InputDirectory);

            // buttonOK has DialogResult None, so only this assignment closes the dialog; every
            // earlier return leaves it open.
            this.DialogResult = DialogResult.OK;
        }

        #endregion

        #region 読込処理

        /// <summary>
        /// 指定されたファイルをインポートデータに読み込む
        /// </summary>
        /// <returns>すべて読み込めればtrue</returns>
        private bool ReadFiles()
        {
            List<string> fileNames = new List<string>();
            List<int> filesIndex = new List<int>();

            if (IsKyuyoSyoyo)
            {
                // EndEdit commits a file name still being typed in a cell, so that name is
                // included.
                gridFiles.EndEdit();
                foreach (DataGridViewRow row in gridFiles.Rows)
                {
                    // Convert.ToString turns a null cell into an empty string, so empty rows are
                    // skipped. filesIndex keeps the row position, so filling only December's
                    // second round gives the index 12.
                    string fileName = Convert.ToString(row.Cells[1].Value).Trim();
                    if (fileName != string.Empty)
                    {
                        fileNames.Add(fileName);
                        filesIndex.Add(row.Index);
                    }
                }
            }
            else if (txtFileName.Text.Trim() != string.Empty)
            {
                fileNames.Add(txtFileName.Text.Trim());
                // Single-file types always use index 0.
                filesIndex.Add(0);
            }

            if (fileNames.Count == 0)
            {
                this.MessageMan.MessageShow("HOTEI042", this);
                return false;
            }

            _importManager.IsCSV = rdoFileTypeCSV.Checked;
            _importManager.FileNames = fileNames;
            _importManager.FilesIndex = filesIndex;
            _importManager.FileName = Path.GetFileName(fileNames[0]);
            // A new DataSet on each call drops tables from an earlier read; tables are added in
            // the same order as FileNames.
            _importManager.ImportDataSet = new DataSet();
            foreach (string fileName in fileNames)
            {
                DataTable table = new DataTable();
                if (ImportClass.ImportData(fileName, table, _importManager.IsCSV, this.MessageMan) == false)
                {
                    // One failing file aborts the whole read, and ImportTable is not updated.
                    return false;
                }
                _importManager.ImportDataSet.Tables.Add(table);
            }
            // ImportTable points at the first file's table.
            _importManager.ImportTable = _importManager.ImportDataSet.Tables[0];

            return true;
        }

        /// <summary>
        /// 必須項目がファイルの列に対応付けられているか
        /// </summary>
        /// <returns>すべて対応付けられていればtrue</returns>
        private bool IsRequiredItemMapped()
        {
            // Column 2 of each item row holds "true" when the item is required.
            string[,] items = _importManager.ImportItems;

            //非表示の判定で、氏名の必須の印が形式に合わせて付け替わる
            for (int i = 0; i < items.GetLength(0); i++)
            {
                // This pass must finish before the check below, so that every row's required mark
                // is settled first.
                _importManager.IsHiddenRow(i);
            }
            for (int i = 0; i < items.GetLength(0); i++)
            {
                // An item fails when it is required, not hidden, and has column index 0, which
                // this code treats as unmapped.
                if (items[i, 2] == "true" && _importManager.IsHiddenRow(i) == false && _importManager.GetColumnIndex(i) == 0)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// データを特定するキーの列を設定する
        /// </summary>
        private void SetKeyIndex()
        {
            // Key3Index -1 means no third key; a type not listed below keeps these defaults.
            _importManager.Key1Index = 0;
            _importManager.Key2Index = 0;
            _importManager.Key3Index = -1;

            switch (_importManager.ImportType)
            {
                case TextImportManager.InputType.社員情報:
                    //社員No.＋氏名（または氏名・姓＋氏名・名）
                    _importManager.Key1Index = _importManager.GetColumnIndex(0);
                    // Shimei 0 uses the single name item 5 as Key2; any other value uses items 6
                    // and 7 (family and given name) as Key2 and Key3.
                    if (_importManager.ImportPatern.Shimei == 0)
                    {
                        _importManager.Key2Index = _importManager.GetColumnIndex(5);
                    }
                    else
                    {
                        _importManager.Key2Index = _importManager.GetColumnIndex(6);
                        _importManager.Key3Index = _importManager.GetColumnIndex(7);
                    }
                    break;
                case TextImportManager.InputType.市町村情報:
                    //市町村名
                    _importManager.Key1Index = _importManager.GetColumnIndex(0);
                    break;
                case TextImportManager.InputType.受給者情報:
                case TextImportManager.InputType.不動産情報:
                    //氏名
                    _importManager.Key1Index = _importManager.GetColumnIndex(8);
                    break;
                case TextImportManager.InputType.給与データ:
                case TextImportManager.InputType.賞与データ:
                    //社員No.＋氏名
                    _importManager.Key1Index = _importManager.GetColumnIndex(0);
                    // Salary and bonus rows are keyed by items 0 and 1.
                    _importManager.Key2Index = _importManager.GetColumnIndex(1);
                    break;
            }
        }

        #endregion

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// txtFileName and gridFiles share the same location; BeforeLoadFormSetting makes one of
        /// them visible depending on the import type.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpFileType = new System.Windows.Forms.GroupBox();
            this.rdoFileTypeCSV = new System.Windows.Forms.RadioButton();
            this.rdoFileTypeText = new System.Windows.Forms.RadioButton();
            this.grpFile = new System.Windows.Forms.GroupBox();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.gridFiles = new System.Windows.Forms.DataGridView();
            this.colKai = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnFile = new System.Windows.Forms.Button();
            this.grpPattern = new System.Windows.Forms.GroupBox();
            this.cmbPattern = new System.Windows.Forms.ComboBox();
            this.btnPatternSetting = new System.Windows.Forms.Button();
            this.btnPatternDelete = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridFiles)).BeginInit();
            this.grpFileType.SuspendLayout();
            this.grpFile.SuspendLayout();
            this.grpPattern.SuspendLayout();
            this.SuspendLayout();
            // 
            // titleLabel
            // 
            this.titleLabel.Text = "テキストファイル読込";
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.grpFileType);
            this.ultraGroupBox1.Controls.Add(this.grpFile);
            this.ultraGroupBox1.Controls.Add(this.grpPattern);
            // 
            // grpFileType
            // 
            this.grpFileType.Controls.Add(this.rdoFileTypeCSV);
            this.grpFileType.Controls.Add(this.rdoFileTypeText);
            this.grpFileType.Location = new System.Drawing.Point(12, 6);
            this.grpFileType.Name = "grpFileType";
            this.grpFileType.Size = new System.Drawing.Size(536, 52);
            this.grpFileType.TabIndex = 0;
            this.grpFileType.TabStop = false;
            this.grpFileType.Text = "ファイル形式";
            // 
            // rdoFileTypeCSV
            // 
            this.rdoFileTypeCSV.AutoSize = true;
            this.rdoFileTypeCSV.Location = new System.Drawing.Point(20, 20);
            this.rdoFileTypeCSV.Name = "rdoFileTypeCSV";
            this.rdoFileTypeCSV.TabIndex = 0;
            this.rdoFileTypeCSV.Text = "CSV形式";
            // 
            // rdoFileTypeText
            // 
            this.rdoFileTypeText.AutoSize = true;
            this.rdoFileTypeText.Location = new System.Drawing.Point(180, 20);
            this.rdoFileTypeText.Name = "rdoFileTypeText";
            this.rdoFileTypeText.TabIndex = 1;
            this.rdoFileTypeText.Text = "テキスト形式（タブ区切り）";
            // 
            // grpFile
            // 
            this.grpFile.Controls.Add(this.txtFileName);
            this.grpFile.Controls.Add(this.gridFiles);
            this.grpFile.Controls.Add(this.btnFile);
            this.grpFile.Location = new System.Drawing.Point(12, 64);
            this.grpFile.Name = "grpFile";
            this.grpFile.Size = new System.Drawing.Size(536, 262);
            this.grpFile.TabIndex = 1;
            this.grpFile.TabStop = false;
            this.grpFile.Text = "読込ファイル";
            // 
            // txtFileName
            // 
            this.txtFileName.Location = new System.Drawing.Point(16, 24);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(408, 23);
            this.txtFileName.TabIndex = 0;
            // 
            // gridFiles
            // 
            this.gridFiles.AllowUserToAddRows = false;
            this.gridFiles.AllowUserToDeleteRows = false;
            this.gridFiles.AllowUserToResizeRows = false;
            this.gridFiles.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colKai, this.colFileName });
            this.gridFiles.Location = new System.Drawing.Point(16, 24);
            this.gridFiles.Name = "gridFiles";
            this.gridFiles.RowHeadersVisible = false;
            this.gridFiles.Size = new System.Drawing.Size(408, 224);
            this.gridFiles.TabIndex = 0;
            this.gridFiles.Visible = false;
            // 
            // colKai
            // 
            this.colKai.HeaderText = "支給回";
            this.colKai.Name = "colKai";
            this.colKai.ReadOnly = true;
            this.colKai.Width = 120;
            // 
            // colFileName
            // 
            this.colFileName.HeaderText = "ファイル";
            this.colFileName.Name = "colFileName";
            this.colFileName.Width = 270;
            // 
            // btnFile
            // 
            this.btnFile.Location = new System.Drawing.Point(432, 22);
            this.btnFile.Name = "btnFile";
            this.btnFile.Size = new System.Drawing.Size(90, 27);
            this.btnFile.TabIndex = 1;
            this.btnFile.Text = "参照...";
            this.btnFile.Click += new System.EventHandler(this.btnFile_Click);
            // 
            // grpPattern
            // 
            this.grpPattern.Controls.Add(this.cmbPattern);
            this.grpPattern.Controls.Add(this.btnPatternSetting);
            this.grpPattern.Controls.Add(this.btnPatternDelete);
            this.grpPattern.Location = new System.Drawing.Point(12, 332);
            this.grpPattern.Name = "grpPattern";
            this.grpPattern.Size = new System.Drawing.Size(536, 62);
            this.grpPattern.TabIndex = 2;
            this.grpPattern.TabStop = false;
            this.grpPattern.Text = "インポート形式";
            // 
            // cmbPattern
            // 
            this.cmbPattern.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPattern.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbPattern.Location = new System.Drawing.Point(16, 24);
            this.cmbPattern.Name = "cmbPattern";
            this.cmbPattern.Size = new System.Drawing.Size(260, 23);
            this.cmbPattern.TabIndex = 0;
            this.cmbPattern.SelectedIndexChanged += new System.EventHandler(this.cmbPattern_SelectedIndexChanged);
            // 
            // btnPatternSetting
            // 
            this.btnPatternSetting.Location = new System.Drawing.Point(284, 22);
            this.btnPatternSetting.Name = "btnPatternSetting";
            this.btnPatternSetting.Size = new System.Drawing.Size(130, 27);
            this.btnPatternSetting.TabIndex = 1;
            this.btnPatternSetting.Text = "形式の設定...";
            this.btnPatternSetting.Click += new System.EventHandler(this.btnPatternSetting_Click);
            // 
            // btnPatternDelete
            // 
            this.btnPatternDelete.Location = new System.Drawing.Point(420, 22);
            this.btnPatternDelete.Name = "btnPatternDelete";
            this.btnPatternDelete.Size = new System.Drawing.Size(102, 27);
            this.btnPatternDelete.TabIndex = 2;
            this.btnPatternDelete.Text = "形式の削除";
            this.btnPatternDelete.Click += new System.EventHandler(this.btnPatternDelete_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonOK.Text = "開始";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // FormTextIO3
            // 
            this.ClientSize = new System.Drawing.Size(560, 490);
            this.Name = "FormTextIO3";
            this.Text = "テキストファイル読込";
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridFiles)).EndInit();
            this.grpFileType.ResumeLayout(false);
            this.grpFileType.PerformLayout();
            this.grpFile.ResumeLayout(false);
            this.grpFile.PerformLayout();
            this.grpPattern.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region コントロール

        /// <summary>ファイル形式</summary>
        private GroupBox grpFileType;
        /// <summary>CSV形式</summary>
        private RadioButton rdoFileTypeCSV;
        /// <summary>テキスト形式</summary>
        private RadioButton rdoFileTypeText;
        /// <summary>読込ファイル</summary>
        private GroupBox grpFile;
        /// <summary>ファイル名</summary>
        private TextBox txtFileName;
        /// <summary>支給回ごとのファイル名（給与・賞与）</summary>
        private DataGridView gridFiles;
        /// <summary>支給回</summary>
        private DataGridViewTextBoxColumn colKai;
        /// <summary>ファイル名</summary>
        private DataGridViewTextBoxColumn colFileName;
        /// <summary>参照ボタン</summary>
        private Button btnFile;
        /// <summary>インポート形式</summary>
        private GroupBox grpPattern;
        /// <summary>形式の選択</summary>
        private ComboBox cmbPattern;
        /// <summary>形式の設定ボタン</summary>
        private Button btnPatternSetting;
        /// <summary>形式の削除ボタン</summary>
        private Button btnPatternDelete;

        #endregion
    }
}
