/*
 * Keeps a list of recently opened data files, or a checkable list of given files, and shows it in
 * a grid. DataListColumn describes one display column and turns its format template into text from
 * DataManager values. The control stores rows in a DataTable with PATH, DATE and CHECK columns
 * plus one column C0 to C6 for each column setting, in _columns order. The grid columns are
 * rebuilt from the settings on every refresh and bound to that table. The recent list is saved as
 * XML with its schema under the user's application data folder for the product type. AddRecent and
 * RemoveRecent reload it, edit it, write it and reload it again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda
{
	/// <summary>
	/// データ一覧の列の設定
	/// </summary>
	public class DataListColumn
	{
		/// <summary>列を使うか</summary>
		public bool IsUse { get; set; }
		/// <summary>最初から表示するか</summary>
		public bool IsDefaultVisible { get; set; }
		/// <summary>列の幅（文字数）</summary>
		public int StrCount { get; set; }
		/// <summary>値の書式（&lt;フィールド&gt; または &lt;フィールド=値:表示,…&gt;）</summary>
		public string Format { get; set; }
		/// <summary>見出し</summary>
		public string Caption { get; set; }
		/// <summary>見出しを表示するラベル</summary>
		public Label Label { get; set; }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public DataListColumn(string caption_, string format_, int strCount_, bool isUse_)
		{
			this.Caption = caption_;
			this.Format = format_;
			this.StrCount = strCount_;
			this.IsUse = isUse_;
			// A column is visible by default exactly when it is in use.
			this.IsDefaultVisible = isUse_;
		}

		/// <summary>
		/// 書式に従ってデータの値を文字列にする
		/// </summary>
		/// <param name="d_">データマネージャ</param>
		/// <returns>表示する文字列</returns>
		internal string GetText(DataManager d_)
		{
			// "<field>" becomes the field's string value. "<field=v:t,…>" maps the value through
			// the pairs: with "<X=0:no,1:yes>" and X equal to "1", the result is "yes", and an
			// unlisted value is shown as it is. Text outside the brackets is kept, and a null
			// format gives "".
			return Regex.Replace(this.Format ?? "", "<([^=>]+)(=([^>]*))?>", delegate(Match m)
			{
				string value = d_[m.Groups[1].Value].S;
				if (!m.Groups[2].Success) return value;

				foreach (string item in m.Groups[3].Value.Split(','))
				{
					string[] pair = item.Split(':');
					// Pairs without exactly one ':' are ignored, and the first matching pair wins.
					if (pair.Length == 2 && pair[0] == value) return pair[1];
				}
				return value;
			});
		}
	}

	/// <summary>
	/// データ一覧（最近開いたデータ）
	/// </summary>
	public class UserControlDataList : UserControl
	{
		#region 定数

		/// <summary>一覧に残す件数</summary>
		private const int MAX_COUNT = 10;
		/// <summary>ファイルの列</summary>
		private const string COL_PATH = "PATH";
		/// <summary>更新日時の列</summary>
		private const string COL_DATE = "DATE";
		/// <summary>選択（チェック）の列</summary>
		private const string COL_CHECK = "CHECK";

		#endregion

		#region コントロール

		/// <summary>
		/// Bound to _list in SetGridColumns. Its column names equal the table's column names, so
		/// cells can be read by name.
		/// </summary>
		private DataGridView dataGridView1;
		/// <summary>
		/// Holds the 申告区分 label and the select-all and clear-all buttons. It is hidden until
		/// IsUseButtonPanel is set.
		/// </summary>
		private Panel panelButton;
		/// <summary>申告区分の見出し</summary>
		public Label labelShinkokuKubun;

		#endregion

		#region メンバ変数の定義

		/// <summary>一覧のデータ</summary>
		private DataTable _list = new DataTable("RecentOpen");
		/// <summary>列の設定（一覧の並び順）</summary>
		private DataListColumn[] _columns;

		#endregion

		#region プロパティ

		/// <summary>データマネージャ（一覧に加えるときの値を読む）</summary>
		public DataManager DataManager { get; set; }
		/// <summary>選択</summary>
		public DataListColumn Check { get; private set; }
		/// <summary>名称</summary>
		public DataListColumn HojinName { get; private set; }
		/// <summary>申告区分</summary>
		public DataListColumn SinkokuKubun { get; private set; }
		/// <summary>申告の種類</summary>
		public DataListColumn SinkokuKind { get; private set; }
		/// <summary>年度</summary>
		public DataListColumn JigyoNendo { get; private set; }
		/// <summary>メモ</summary>
		public DataListColumn Memo { get; private set; }
		/// <summary>ステータス</summary>
		public DataListColumn Status { get; private set; }

		/// <summary>
		/// ボタンの欄を使うか
		/// </summary>
		public bool IsUseButtonPanel
		{
			get { return this.panelButton.Visible; }
			set { this.panelButton.Visible = value; }
		}

		/// <summary>
		/// 選んだデータのファイル（選んでいないときは null）
		/// </summary>
		public string SelectedFilePath
		{
			get
			{
				// CurrentRow is null when the grid has no rows.
				if (this.dataGridView1.CurrentRow == null) return null;
				return this.dataGridView1.CurrentRow.Cells[COL_PATH].Value as string;
			}
		}

		/// <summary>
		/// チェックしたデータのファイル
		/// </summary>
		public List<string> CheckedFilePaths
		{
			get
			{
				List<string> paths = new List<string>();
				// EndEdit commits a checkbox edit still in progress so the table has the latest
				// click. Rows whose CHECK is not a bool count as unchecked.
				this.dataGridView1.EndEdit();
				foreach (DataRow row in _list.Rows)
				{
					if (row[COL_CHECK] is bool && (bool)row[COL_CHECK]) paths.Add((string)row[COL_PATH]);
				}
				return paths;
			}
		}

		/// <summary>
		/// 一覧を保存するファイル
		/// </summary>
		private static string ListFilePath
		{
			get
			{
				// One file per product type: ApplicationData\<ProductType>\RecentOpen.xml.
				return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
					Path.Combine(LambdaMainProperty.ProductType.ToString(), "RecentOpen.xml"));
			}
		}

		#endregion

		#region イベント

		/// <summary>
		/// 一覧のデータをダブルクリックしたとき
		/// </summary>
		public event EventHandler ListDoubleClick;

		#endregion

		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public UserControlDataList()
		{
			// Only name, year and status are in use by default. Memo and status read fields
			// through templates; the other columns have empty formats.
			this.Check = new DataListColumn("選択", "", 2, false);
			this.HojinName = new DataListColumn("名称", "", 20, true);
			this.SinkokuKubun = new DataListColumn("申告区分", "", 6, false);
			this.SinkokuKind = new DataListColumn("種類", "", 6, false);
			this.JigyoNendo = new DataListColumn("年度", "", 4, true);
			this.Memo = new DataListColumn("メモ", "<" + DialogPropertyEdit.MEMO_FIELD + ">", 20, false);
			this.Status = new DataListColumn("ステータス", "<X_STATUS>", 8, true);
			// This order fixes the table column names: Check is C0, HojinName is C1 and so on up
			// to Status as C6.
			_columns = new DataListColumn[] { this.Check, this.HojinName, this.SinkokuKubun, this.SinkokuKind, this.JigyoNendo, this.Memo, this.Status };

			this.labelShinkokuKubun = new Label();
			this.labelShinkokuKubun.AutoSize = true;
			this.labelShinkokuKubun.Location = new Point(4, 6);
			this.panelButton = new Panel();
			this.panelButton.Dock = DockStyle.Top;
			this.panelButton.Height = 28;
			this.panelButton.Visible = false;
			this.panelButton.Controls.Add(this.labelShinkokuKubun);
			// The two 90-pixel buttons sit at x 120 and 210, to the right of the label.
			AddCheckAllButton("すべて選択", true, 120);
			AddCheckAllButton("すべて解除", false, 210);

			this.dataGridView1 = new DataGridView();
			this.dataGridView1.Dock = DockStyle.Fill;
			this.dataGridView1.EditMode = DataGridViewEditMode.EditOnEnter;
			this.dataGridView1.AllowUserToAddRows = false;
			this.dataGridView1.AllowUserToDeleteRows = false;
			this.dataGridView1.RowHeadersVisible = false;
			this.dataGridView1.MultiSelect = false;
			this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dataGridView1.AutoGenerateColumns = false;
			this.dataGridView1.CellDoubleClick += new DataGridViewCellEventHandler(dataGridView1_CellDoubleClick);

			this.Controls.Add(this.dataGridView1);
			// The panel is added after the grid so it is docked first, at the top, and the grid
			// fills what is left.
			this.Controls.Add(this.panelButton);

			// These columns must match both the saved XML read by RefreshList and the values set
			// in NewListRow.
			_list.Columns.Add(COL_PATH, typeof(string));
			_list.Columns.Add(COL_DATE, typeof(string));
			_list.Columns.Add(COL_CHECK, typeof(bool));
			for (int i = 0; i < _columns.Length; i++)
			{
				// A string column is made for every setting, used or not, so the Cn names never
				// shift.
				_list.Columns.Add("C" + i.ToString(), typeof(string));
			}
		}

		#endregion

		#region 一覧

		/// <summary>
		/// 保存した一覧を読み込んで表示する
		/// </summary>
		public void RefreshList()
		{
			// Clear removes only rows. ReadXml then fills the existing table, which already has
			// its columns.
			_list.Clear();
			if (File.Exists(ListFilePath))
			{
				try
				{
					// If the file cannot be read, the list stays empty instead of raising an
					// error.
					_list.ReadXml(ListFilePath);
				}
				catch (Exception)
				{
					// 読めない一覧は空にする
					_list.Clear();
				}
			}
			// The columns are rebuilt each time, so changes to IsUse, Caption or width take effect
			// on refresh.
			SetGridColumns();
		}

		/// <summary>
		/// データファイルを読み込んで一覧にする（チェックで選ぶ一覧。保存はしない）
		/// </summary>
		/// <param name="paths_">データファイル</param>
		/// <param name="workDataManager_">読み込みに使う作業用のデータマネージャ</param>
		public void SetDataFiles(List<string> paths_, DataManager workDataManager_)
		{
			_list.Clear();
			foreach (string path in paths_)
			{
				// Each file is loaded into the same work manager before its row is built, so the
				// row holds that file's values. Files that fail to load are left out.
				if (FormDataFileListBase.LoadData(workDataManager_, path)) _list.Rows.Add(NewListRow(path, workDataManager_));
			}
			SetGridColumns();
		}

		/// <summary>
		/// 一覧の列を列の設定から作る
		/// </summary>
		private void SetGridColumns()
		{
			this.dataGridView1.Columns.Clear();
			if (this.Check.IsUse)
			{
				DataGridViewCheckBoxColumn check = new DataGridViewCheckBoxColumn();
				check.Name = COL_CHECK;
				check.DataPropertyName = COL_CHECK;
				check.HeaderText = this.Check.Caption;
				check.Width = 40;
				this.dataGridView1.Columns.Add(check);
			}
			// The file column comes after the optional check column and before the setting
			// columns.
			AddGridColumn(COL_PATH, "ファイル", 30, true);
			for (int i = 0; i < _columns.Length; i++)
			{
				if (!_columns[i].IsUse) continue;
				// The Cn index is the position in _columns, so columns that are not in use leave
				// gaps in the numbering.
				AddGridColumn("C" + i.ToString(), _columns[i].Caption, _columns[i].StrCount, _columns[i].IsDefaultVisible);
				if (_columns[i].Label != null) _columns[i].Label.Text = _columns[i].Caption;
			}
			AddGridColumn(COL_DATE, "更新日時", 16, true);
			this.dataGridView1.DataSource = _list;
		}

		/// <summary>
		/// 一覧に列を加える
		/// </summary>
		private void AddGridColumn(string name_, string caption_, int strCount_, bool isVisible_)
		{
			DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
			column.Name = name_;
			column.DataPropertyName = name_;
			column.HeaderText = caption_;
			// Width is the character count (at least 4) times half the font height, plus 8. For
			// example, with font height 12 and StrCount 20 the width is 20*12/2+8 = 128 pixels.
			column.Width = Math.Max(4, strCount_) * this.Font.Height / 2 + 8;
			column.Visible = isVisible_;
			// Text columns are read-only, so only the check column can be edited.
			column.ReadOnly = true;
			this.dataGridView1.Columns.Add(column);
		}

		/// <summary>
		/// データを一覧の先頭に加えて保存する（データマネージャの今の値を記録する）
		/// </summary>
		/// <param name="filePath_">データファイル</param>
		public void AddRecent(string filePath_)
		{
			// Reloads from disk first so the list starts from the saved entries.
			RefreshList();
			// Single quotes are doubled so a path containing ' still works in the filter
			// expression. Removing the old entry keeps each path in the list only once.
			foreach (DataRow old in _list.Select(COL_PATH + " = '" + filePath_.Replace("'", "''") + "'"))
			{
				_list.Rows.Remove(old);
			}

			// The newest entry goes on top, with the DataManager's current values.
			_list.Rows.InsertAt(NewListRow(filePath_, this.DataManager), 0);
			// Rows are removed from the bottom, dropping the oldest, until at most 10 remain.
			while (_list.Rows.Count > MAX_COUNT)
			{
				_list.Rows.RemoveAt(_list.Rows.Count - 1);
			}

			// Creates the folder on first use; the call does nothing if it already exists.
			Directory.CreateDirectory(Path.GetDirectoryName(ListFilePath));
			// WriteSchema keeps the column types in the file, so CHECK reads back as bool.
			_list.WriteXml(ListFilePath, XmlWriteMode.WriteSchema);
			// Reloads so the grid shows the list as saved.
			RefreshList();
		}

		/// <summary>
		/// 一覧から除いて保存する（削除したデータ）
		/// </summary>
		/// <param name="filePath_">データファイル</param>
		public void RemoveRecent(string filePath_)
		{
			// Reloads first, as AddRecent does, so only this path is removed from the saved
			// entries.
			RefreshList();
			foreach (DataRow old in _list.Select(COL_PATH + " = '" + filePath_.Replace("'", "''") + "'"))
			{
				_list.Rows.Remove(old);
			}
			Directory.CreateDirectory(Path.GetDirectoryName(ListFilePath));
			_list.WriteXml(ListFilePath, XmlWriteMode.WriteSchema);
			RefreshList();
		}

		/// <summary>
		/// 一覧の行を作る（データマネージャの今の値を記録する）
		/// </summary>
		private DataRow NewListRow(string filePath_, DataManager D)
		{
			DataRow row = _list.NewRow();
			row[COL_PATH] = filePath_;
			row[COL_DATE] = File.GetLastWriteTime(filePath_).ToString("yyyy/MM/dd HH:mm");
			// New rows always start unchecked.
			row[COL_CHECK] = false;
			for (int i = 0; i < _columns.Length; i++)
			{
				// A name column with an empty format shows the file name without its extension.
				// Every other column uses its template, and an empty template gives "".
				row["C" + i.ToString()] = _columns[i].Format == "" && _columns[i] == this.HojinName
					? Path.GetFileNameWithoutExtension(filePath_)
					: _columns[i].GetText(D);
			}
			return row;
		}

		/// <summary>
		/// ボタンの欄に、すべてのチェックを付ける・外すボタンを加える
		/// </summary>
		private void AddCheckAllButton(string text_, bool isChecked_, int x_)
		{
			Button button = new Button();
			button.Location = new Point(x_, 1);
			button.Size = new Size(90, 26);
			button.Text = text_;
			button.Click += delegate
			{
				// Ends any pending cell edit so it cannot overwrite the value set here.
				this.dataGridView1.EndEdit();
				// The bound grid shows the new values from the table.
				foreach (DataRow row in _list.Rows) row[COL_CHECK] = isChecked_;
			};
			this.panelButton.Controls.Add(button);
		}

		/// <summary>
		/// ダブルクリック：データを開く
		/// </summary>
		private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			// Header double-clicks (RowIndex -1) are ignored. The event carries no file;
			// SelectedFilePath gives the current row's file.
			if (e.RowIndex < 0 || ListDoubleClick == null) return;

			ListDoubleClick(this, EventArgs.Empty);
		}

		#endregion
	}
}
