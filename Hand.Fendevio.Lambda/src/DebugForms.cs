/*
 * Two debug dialogs work on live application data. The row monitor lists every cell of every row
 * on a child form, with the value held in that row's current record, and re-reads it from the form
 * when 更新 is pressed. The data-creation dialog appends a chosen number of initialised rows to one
 * screen table in the data manager. When that table has a non-string C1 column, it numbers the new
 * rows on from the table's largest C1 and then marks the data as modified.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Hand.Fendevio.Lambda.Controls;

namespace Hand.Fendevio.Lambda
{
	/// <summary>
	/// 子フォームの行のデータを表示するデバッグ画面（RowDataMonitor）
	/// </summary>
	public class RowDebugForm : FormDialogBase
	{
		#region 変数

		/// <summary>対象の子フォーム</summary>
		private FormMDIBase _mdi;

		/// <summary>セルの一覧（行・フィールド番号・値・型・属性）</summary>
		private DataGridView _grid;

		/// <summary>現在のセル</summary>
		private Label _label;

		#endregion

		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="mdi_">対象の子フォーム</param>
		public RowDebugForm(FormMDIBase mdi_)
		{
			// The form is only read, never changed, both here and on every reload, so the monitor
			// shows a snapshot that is as fresh as the last LoadData call.
			_mdi = mdi_;
			this.Text = "RowDataMonitor - " + mdi_.Text;
			// 既定のフォントは Mono で日本語を描かないため、画面と同じフォントにします
			this.Font = new Font("ＭＳ ゴシック", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.ClientSize = new Size(640, 480);

			// The label docks to the top and the button to the bottom, and the grid fills whatever
			// space is left between them.
			_label = new Label() { Dock = DockStyle.Top, Height = 24, TextAlign = ContentAlignment.MiddleLeft };
			Button buttonReload = new Button() { Text = "更新", Dock = DockStyle.Bottom };
			buttonReload.Click += (s, e) => LoadData();
			// The grid is read-only and offers no add or delete rows, so it can only display what
			// LoadData puts into it.
			_grid = new DataGridView() { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false };
			_grid.Columns.Add("Rows", "行");
			_grid.Columns.Add("FieldName", "フィールド番号");
			_grid.Columns.Add("Value", "値");
			_grid.Columns.Add("ValueType", "型");
			_grid.Columns.Add("Attribute", "属性");
			this.Controls.Add(_grid);
			this.Controls.Add(_label);
			this.Controls.Add(buttonReload);

			// The grid is filled once at construction; after that it changes only when the reload
			// button is clicked.
			LoadData();
		}

		#endregion

		#region プライベートメソッド

		/// <summary>
		/// 画面のすべての行のセルを、行ごとの現在のレコードの値で表示する
		/// </summary>
		private void LoadData()
		{
			// The active field number and the active row index are read again on each reload, so
			// the label follows the form's cursor at the moment of the last refresh.
			_label.Text = "現在のセル: " + _mdi.GetActiveFldNo() + "  レコード: " + _mdi.GetActiveRowIndex();
			// The grid is cleared first, so a reload replaces the list instead of appending a
			// second copy.
			_grid.Rows.Clear();
			for (int i = 0; i < _mdi.RowList.Count; i++)
			{
				Row row = _mdi.RowList[i] as Row;
				// Entries in RowList that are not Row objects are skipped, but the index i still
				// counts them, so the number in the first column is the position in RowList.
				if (row == null) continue;
				// A negative active record number is clamped to 0; for example, -1 reads record 0
				// rather than passing a negative index to GetData.
				int recordNum = Math.Max(0, row.ActiveRecordNum);
				foreach (Cell cell in row.Cells)
				{
					// The first column reads as index:name, for example 2:Detail for the third
					// list entry, so rows that share a name can still be told apart.
					_grid.Rows.Add(i + ":" + row.Name, cell.FieldName, row.GetData(cell.FieldName, recordNum), cell.ValueType, cell.Attribute);
				}
			}
		}

		#endregion
	}

	/// <summary>
	/// デバッグ用のデータを作成する画面（選んだテーブルに指定の件数の行を追加する）
	/// </summary>
	public class DebugDataCreateForm : FormDialogBase
	{
		#region 変数

		/// <summary>データマネージャ</summary>
		private DataManager _dataManager;

		/// <summary>テーブル</summary>
		private ComboBox _comboTable;

		/// <summary>件数</summary>
		private NumericUpDown _numericCount;

		#endregion

		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="dataManager_">データマネージャ</param>
		public DebugDataCreateForm(DataManager dataManager_)
		{
			// The data manager is the live one, so the rows created here go straight into the open
			// data.
			_dataManager = dataManager_;
			this.Text = "ＤＢデータ作成";
			// 既定のフォントは Mono で日本語を描かないため、画面と同じフォントにします
			this.Font = new Font("ＭＳ ゴシック", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.ClientSize = new Size(360, 110);

			_comboTable = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(12, 12), Width = 200 };
			// The table list is built once, when the dialog is constructed; tables added to the
			// data set later do not appear in it.
			foreach (DataTable table in dataManager_.T.Tables)
			{
				// 画面に並ぶ（VIEWIDX を持つ）テーブルだけ
				if (table.Columns.Contains("VIEWIDX")) _comboTable.Items.Add(table.TableName);
			}
			// With no eligible table the combo box has nothing selected, and CreateRows then
			// receives a null table name.
			if (_comboTable.Items.Count > 0) _comboTable.SelectedIndex = 0;
			// The row count is limited to 1 to 1000 and starts at 10.
			_numericCount = new NumericUpDown() { Location = new Point(224, 12), Width = 80, Minimum = 1, Maximum = 1000, Value = 10 };
			Button buttonCreate = new Button() { Text = "作成", Location = new Point(12, 60), Width = 100, Name = "buttonCreate" };
			// The dialog stays open after 作成, so several batches can be created in a row; only 閉じる
			// closes it, and Escape does the same through CancelButton.
			buttonCreate.Click += (s, e) => CreateRows((string)_comboTable.SelectedItem, (int)_numericCount.Value);
			Button buttonClose = new Button() { Text = "閉じる", Location = new Point(124, 60), Width = 100, DialogResult = DialogResult.Cancel };
			this.CancelButton = buttonClose;
			this.Controls.AddRange(new Control[] { _comboTable, _numericCount, buttonCreate, buttonClose });
		}

		#endregion

		#region プライベートメソッド

		/// <summary>
		/// テーブルの末尾に初期化した行を追加する（C1 を持つテーブルは C1 も続き番号）
		/// </summary>
		/// <param name="tableName_">テーブル名</param>
		/// <param name="count_">件数</param>
		private void CreateRows(string tableName_, int count_)
		{
			DataTable table = _dataManager.T.Tables[tableName_];
			// A name that does not resolve to a table in the data set ends the method without
			// changing anything.
			if (table == null) return;
			// The row count before creation marks where the new rows begin.
			int start = table.Rows.Count;
			// The second argument is the target total number of rows, not the number to add; for
			// example, 3 existing rows plus 10 requested gives 13.
			_dataManager.CreateInitDBRows(tableName_, start + count_);
			// Only a non-string C1 is renumbered, because the code below stores an integer
			// converted to the column's type.
			if (table.Columns.Contains("C1") && table.Columns["C1"].DataType != typeof(string))
			{
				// CreateInitDBRows と同じく計算は起動しない
				bool invokeEvent = _dataManager.InvokeEvent;
				// Event firing is switched off while C1 is written and put back to its saved value
				// afterwards.
				_dataManager.InvokeEvent = false;
				for (int i = start; i < table.Rows.Count; i++)
				{
					// The maximum is computed again for every row, so each new row takes the value
					// just stored plus one; with an existing maximum of 5, rows 3 and 4 become 6
					// and 7.
					object max = table.Compute("Max(C1)", null);
					// When the column holds no value yet, Max returns DBNull and numbering starts
					// at 1.
					table.Rows[i]["C1"] = Convert.ChangeType(max == DBNull.Value ? 1 : Convert.ToInt32(max) + 1, table.Columns["C1"].DataType);
				}
				_dataManager.InvokeEvent = invokeEvent;
			}
			// The data is flagged as modified even when no C1 renumbering took place.
			_dataManager.Modified = true;
		}

		#endregion
	}
}
