// Stands in for the Infragistics WinForms controls: namespace Infragistics.Win.UltraWinGrid (UltraGrid and its layout,
// rows, cells and events), built on a virtual-mode WinForms DataGridView that shows the rows of an UltraDataSource.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.UltraWinDataSource;

namespace Infragistics.Win.UltraWinGrid
{
	#region enums and events

	/// <summary>What the user may do with a cell.</summary>
	public enum Activation
	{
		AllowEdit = 0,
		ActivateOnly = 1,
		NoEdit = 2,
		Disabled = 3,
	}

	/// <summary>Actions for <see cref="UltraGrid.PerformAction"/>.</summary>
	public enum UltraGridAction
	{
		EnterEditMode,
		ExitEditMode,
		FirstRowInGrid,
		LastRowInGrid,
		NextRow,
		PrevRow,
	}

	public delegate void CellEventHandler(object sender, CellEventArgs e);

	public class CellEventArgs : EventArgs
	{
	}

	public delegate void BeforeExitEditModeEventHandler(object sender, BeforeExitEditModeEventArgs e);

	/// <summary>Cancel keeps the cell in edit mode.</summary>
	public class BeforeExitEditModeEventArgs : CancelEventArgs
	{
	}

	#endregion

	#region UltraGrid

	/// <summary>
	/// Grid over the <see cref="UltraDataSource"/> set as <see cref="DataSource"/>. It shows one
	/// grid row per data row, in the same order (<c>Rows[i]</c> is data row i, hidden rows included), follows rows
	/// added, changed and cleared in the source, and writes the user's edits back to it.
	/// Rows can be hidden, cells activated, locked and coloured; <see cref="AfterRowActivate"/>,
	/// <see cref="CellChange"/>, <see cref="BeforeExitEditMode"/> and <see cref="AfterExitEditMode"/> report the
	/// user's moves and edits.
	/// </summary>
	public class UltraGrid : UserControl
	{
		private readonly DataGridView _view = new DataGridView();
		private readonly UltraGridLayout _layout;
		private readonly RowsCollection _rows;
		private object _dataSource;
		private DataTable _table;
		private bool _syncing;
		private int _lastActiveRow = -1;
		private Control _editingControl;

		public UltraGrid()
		{
			_layout = new UltraGridLayout();
			_rows = new RowsCollection();
			_view.Dock = DockStyle.Fill;
			_view.AllowUserToAddRows = false;
			_view.AllowUserToDeleteRows = false;
			_view.AllowUserToResizeRows = false;
			_view.AllowUserToOrderColumns = false;
			_view.MultiSelect = false;
			_view.SelectionMode = DataGridViewSelectionMode.CellSelect;
			_view.EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
			_view.RowHeadersWidth = 24;
			_view.VirtualMode = true;
			_view.CellValueNeeded += OnCellValueNeeded;
			_view.CellValuePushed += OnCellValuePushed;
			_view.CurrentCellChanged += OnCurrentCellChanged;
			_view.CellValidating += OnCellValidating;
			_view.CellEndEdit += OnCellEndEdit;
			_view.EditingControlShowing += OnEditingControlShowing;
			_view.CurrentCellDirtyStateChanged += OnCurrentCellDirtyStateChanged;
			_view.DataError += OnDataError;
			_view.KeyDown += delegate(object s, KeyEventArgs e) { OnKeyDown(e); };
			_view.KeyPress += delegate(object s, KeyPressEventArgs e) { OnKeyPress(e); };
			_view.KeyUp += delegate(object s, KeyEventArgs e) { OnKeyUp(e); };
			Controls.Add(_view);
		}

		#region events

		/// <summary>Raised when another row becomes the active row.</summary>
		public event EventHandler AfterRowActivate;

		/// <summary>Raised while the user changes the text (or check) of the active cell.</summary>
		public event CellEventHandler CellChange;

		/// <summary>Raised before a cell leaves edit mode; Cancel keeps it in edit mode.</summary>
		public event BeforeExitEditModeEventHandler BeforeExitEditMode;

		public event EventHandler AfterExitEditMode;

		#endregion

		#region public members

		/// <summary>The data shown: an <see cref="UltraDataSource"/>.</summary>
		public object DataSource
		{
			get { return _dataSource; }
			set
			{
				_dataSource = value;
				UltraDataSource uds = value as UltraDataSource;
				Bind(uds != null ? uds.Table : null);
			}
		}

		public UltraGridLayout DisplayLayout { get { return _layout; } }

		/// <summary>All rows, hidden ones included, in data-source order.</summary>
		public RowsCollection Rows { get { return _rows; } }

		/// <summary>The row of the active cell; null when no cell is active.</summary>
		public UltraGridRow ActiveRow
		{
			get
			{
				DataGridViewCell c = _view.CurrentCell;
				return c == null || c.RowIndex < 0 || c.RowIndex >= _rows.Count ? null : _rows[c.RowIndex];
			}
		}

		/// <summary>The active cell; null when none.</summary>
		public UltraGridCell ActiveCell
		{
			get
			{
				DataGridViewCell c = _view.CurrentCell;
				if (c == null || c.RowIndex < 0 || c.RowIndex >= _rows.Count) return null;
				return _rows[c.RowIndex].Cells[_view.Columns[c.ColumnIndex].Name];
			}
			set
			{
				if (value == null)
				{
					try { _view.CurrentCell = null; }
					catch (InvalidOperationException) { }
				}
				else value.Activate();
			}
		}

		/// <summary>Performs a keyboard-like action; returns false when it could not be done.</summary>
		public bool PerformAction(UltraGridAction action)
		{
			int row = _view.CurrentCell != null ? _view.CurrentCell.RowIndex : -1;
			int col = CurrentColumn();
			switch (action)
			{
				case UltraGridAction.EnterEditMode:
					return _view.CurrentCell != null && !_view.CurrentCell.ReadOnly && _view.BeginEdit(true);
				case UltraGridAction.ExitEditMode:
					return _view.EndEdit();
				case UltraGridAction.FirstRowInGrid:
					return MoveTo(NextVisibleRow(-1, 1), col);
				case UltraGridAction.LastRowInGrid:
					return MoveTo(NextVisibleRow(_view.Rows.Count, -1), col);
				case UltraGridAction.NextRow:
					return MoveTo(NextVisibleRow(row, 1), col);
				case UltraGridAction.PrevRow:
					return row >= 0 && MoveTo(NextVisibleRow(row, -1), col);
			}
			return false;
		}

		#endregion

		#region binding

		/// <summary>Shows <paramref name="table"/> and follows its changes.</summary>
		private void Bind(DataTable table)
		{
			if (_table != null)
			{
				_table.RowChanged -= OnTableRowChanged;
				_table.ColumnChanged -= OnTableColumnChanged;
				_table.RowDeleted -= OnTableRowDeleted;
				_table.TableCleared -= OnTableCleared;
				_table.Columns.CollectionChanged -= OnTableColumnsChanged;
			}
			_table = table;
			if (_table != null)
			{
				_table.RowChanged += OnTableRowChanged;
				_table.ColumnChanged += OnTableColumnChanged;
				_table.RowDeleted += OnTableRowDeleted;
				_table.TableCleared += OnTableCleared;
				_table.Columns.CollectionChanged += OnTableColumnsChanged;
			}
			BuildColumns();
			Reload();
		}

		/// <summary>Makes one grid column per table column (keeping the settings of columns already known).</summary>
		private void BuildColumns()
		{
			_syncing = true;
			try
			{
				_view.Rows.Clear();
				_view.Columns.Clear();
				UltraGridBand band = _layout.Bands[0];
				band.Columns.Reset();
				if (_table == null) return;
				foreach (DataColumn dc in _table.Columns)
				{
					DataGridViewColumn col = dc.DataType == typeof(bool) ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
					col.Name = dc.ColumnName;
					col.HeaderText = dc.ColumnName;
					col.ValueType = dc.DataType;
					col.SortMode = DataGridViewColumnSortMode.NotSortable;
					if (dc.DataType == typeof(DateTime)) col.DefaultCellStyle.Format = "d";
					_view.Columns.Add(col);
					band.Columns.Attach(dc.ColumnName, col);
				}
			}
			finally
			{
				_syncing = false;
			}
		}

		private void Reload()
		{
			_syncing = true;
			try
			{
				_view.Rows.Clear();
				_rows.Clear();
				_lastActiveRow = -1;
				if (_table == null) return;
				foreach (DataRow r in _table.Rows)
					if (r.RowState != DataRowState.Deleted) AddRow(r);
			}
			finally
			{
				_syncing = false;
			}
		}

		private void AddRow(DataRow r)
		{
			bool syncing = _syncing;
			_syncing = true;
			try
			{
				// The grid row shows the data row through CellValueNeeded.
				_rows.Add(new UltraGridRow(this, r, _rows.Count));
				_view.Rows.Add();
			}
			finally
			{
				_syncing = syncing;
			}
		}

		private void OnTableRowChanged(object sender, DataRowChangeEventArgs e)
		{
			if (e.Action == DataRowAction.Add) AddRow(e.Row);
		}

		/// <summary>A changed value is shown at the next paint.</summary>
		private void OnTableColumnChanged(object sender, DataColumnChangeEventArgs e)
		{
			if (_rows.IndexOf(e.Row) >= 0) _view.Invalidate();
		}

		private void OnTableRowDeleted(object sender, DataRowChangeEventArgs e)
		{
			Reload();
		}

		private void OnTableCleared(object sender, DataTableClearEventArgs e)
		{
			Reload();
		}

		private void OnTableColumnsChanged(object sender, CollectionChangeEventArgs e)
		{
			BuildColumns();
			Reload();
		}

		#endregion

		#region view events

		private void OnCurrentCellChanged(object sender, EventArgs e)
		{
			// Moves made while the rows are filled do not count; the first activation after a refill raises the event.
			if (_syncing) return;
			int row = _view.CurrentCell != null ? _view.CurrentCell.RowIndex : -1;
			if (row == _lastActiveRow) return;
			_lastActiveRow = row;
			if (row >= 0 && AfterRowActivate != null) AfterRowActivate(this, EventArgs.Empty);
		}

		/// <summary>Gives the grid the data row's value.</summary>
		private void OnCellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
		{
			if (e.RowIndex < 0 || e.RowIndex >= _rows.Count) return;
			object v = _rows[e.RowIndex].DataRow[_view.Columns[e.ColumnIndex].Name];
			e.Value = v == DBNull.Value ? null : v;
		}

		/// <summary>Writes the user's edit to the data row.</summary>
		private void OnCellValuePushed(object sender, DataGridViewCellValueEventArgs e)
		{
			if (e.RowIndex < 0 || e.RowIndex >= _rows.Count) return;
			_rows[e.RowIndex].Cells[_view.Columns[e.ColumnIndex].Name].Value = e.Value;
		}

		private void OnCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			if (!_view.IsCurrentCellInEditMode || BeforeExitEditMode == null) return;
			BeforeExitEditModeEventArgs args = new BeforeExitEditModeEventArgs();
			BeforeExitEditMode(this, args);
			if (args.Cancel) e.Cancel = true;
		}

		private void OnCellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			if (_editingControl != null)
			{
				_editingControl.TextChanged -= OnEditingTextChanged;
				_editingControl = null;
			}
			if (AfterExitEditMode != null) AfterExitEditMode(this, EventArgs.Empty);
		}

		private void OnEditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			if (_editingControl != null) _editingControl.TextChanged -= OnEditingTextChanged;
			_editingControl = e.Control;
			_editingControl.TextChanged += OnEditingTextChanged;
			DataGridViewTextBoxColumn col = _view.CurrentCell != null ? _view.Columns[_view.CurrentCell.ColumnIndex] as DataGridViewTextBoxColumn : null;
			TextBox box = e.Control as TextBox;
			if (box != null && col != null) box.MaxLength = col.MaxInputLength;
		}

		private void OnEditingTextChanged(object sender, EventArgs e)
		{
			RaiseCellChange();
		}

		private void OnCurrentCellDirtyStateChanged(object sender, EventArgs e)
		{
			if (_view.CurrentCell is DataGridViewCheckBoxCell && _view.IsCurrentCellDirty)
			{
				_view.CommitEdit(DataGridViewDataErrorContexts.Commit);
				RaiseCellChange();
			}
		}

		private void RaiseCellChange()
		{
			if (ActiveCell != null && CellChange != null) CellChange(this, new CellEventArgs());
		}

		/// <summary>Text that does not convert to the column's type keeps the cell in edit mode.</summary>
		private void OnDataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			e.ThrowException = false;
			e.Cancel = true;
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			_view.Focus();
		}

		#endregion

		#region helpers for rows and cells

		internal DataGridView View { get { return _view; } }

		/// <summary>Text of the cell being edited, or null when <paramref name="row"/>/<paramref name="column"/> is not in edit mode.</summary>
		internal string GetEditText(int row, int column)
		{
			DataGridViewCell c = _view.CurrentCell;
			if (c == null || c.RowIndex != row || c.ColumnIndex != column || !_view.IsCurrentCellInEditMode) return null;
			object v = c.EditedFormattedValue;
			return v == null ? "" : v.ToString();
		}

		/// <summary>Hides or shows a grid row; a hidden active row gives up the active cell first.</summary>
		internal void SetRowHidden(int index, bool hidden)
		{
			DataGridViewRow row = _view.Rows[index];
			if (row.Visible == !hidden) return;
			if (hidden && _view.CurrentCell != null && _view.CurrentCell.RowIndex == index)
			{
				try { _view.CurrentCell = null; }
				catch (InvalidOperationException) { }
			}
			row.Visible = !hidden;
		}

		/// <summary>Makes cell (<paramref name="row"/>, <paramref name="column"/>) the active cell.</summary>
		internal bool MoveTo(int row, int column)
		{
			if (row < 0 || row >= _view.Rows.Count || !_view.Rows[row].Visible) return false;
			if (column < 0 || column >= _view.Columns.Count || !_view.Columns[column].Visible) column = NextVisibleColumn(-1, 1);
			if (column < 0) return false;
			try
			{
				_view.CurrentCell = _view.Rows[row].Cells[column];
				return _view.CurrentCell != null && _view.CurrentCell.RowIndex == row;
			}
			catch (InvalidOperationException)
			{
				return false;
			}
		}

		private int CurrentColumn()
		{
			return _view.CurrentCell != null ? _view.CurrentCell.ColumnIndex : -1;
		}

		private int NextVisibleRow(int from, int step)
		{
			for (int i = from + step; i >= 0 && i < _view.Rows.Count; i += step)
				if (_view.Rows[i].Visible) return i;
			return -1;
		}

		private int NextVisibleColumn(int from, int step)
		{
			for (int i = from + step; i >= 0 && i < _view.Columns.Count; i += step)
				if (_view.Columns[i].Visible) return i;
			return -1;
		}

		#endregion
	}

	#endregion

	#region layout, bands and columns

	/// <summary>The layout of a grid: its bands (one band: the data source's columns).</summary>
	public class UltraGridLayout
	{
		private readonly BandsCollection _bands;

		internal UltraGridLayout()
		{
			_bands = new BandsCollection(new UltraGridBand());
		}

		public BandsCollection Bands { get { return _bands; } }
	}

	/// <summary>The bands of a layout (one band here).</summary>
	public class BandsCollection
	{
		private readonly List<UltraGridBand> _list = new List<UltraGridBand>();

		internal BandsCollection(UltraGridBand band)
		{
			_list.Add(band);
		}

		public UltraGridBand this[int index] { get { return _list[index]; } }
	}

	/// <summary>A band: the columns of the grid.</summary>
	public class UltraGridBand
	{
		private readonly ColumnsCollection _columns = new ColumnsCollection();

		public ColumnsCollection Columns { get { return _columns; } }
	}

	/// <summary>The columns of a band, by key.</summary>
	public class ColumnsCollection : IEnumerable<UltraGridColumn>
	{
		private readonly List<UltraGridColumn> _list = new List<UltraGridColumn>();
		private readonly Dictionary<string, UltraGridColumn> _known = new Dictionary<string, UltraGridColumn>();

		public int Count { get { return _list.Count; } }

		/// <summary>The column with <paramref name="key"/>; an unknown key throws ArgumentException.</summary>
		public UltraGridColumn this[string key]
		{
			get
			{
				UltraGridColumn column = _list.Find(c => c.Key == key);
				if (column == null) throw new ArgumentException("Key not found: " + key, "key");
				return column;
			}
		}

		internal void Reset()
		{
			_list.Clear();
		}

		/// <summary>Lists the column <paramref name="key"/> shown by <paramref name="view"/>; a column known before keeps its settings.</summary>
		internal void Attach(string key, DataGridViewColumn view)
		{
			UltraGridColumn column;
			if (!_known.TryGetValue(key, out column))
			{
				column = new UltraGridColumn(key);
				_known.Add(key, column);
			}
			column.Attach(view);
			_list.Add(column);
		}

		public IEnumerator<UltraGridColumn> GetEnumerator()
		{
			return _list.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return _list.GetEnumerator();
		}
	}

	/// <summary>
	/// A grid column: caption, visibility, width, input length, whether its cells can be edited and the colours of
	/// its cells. Settings are kept when the grid makes its columns again.
	/// </summary>
	public class UltraGridColumn : KeyedSubObjectBase
	{
		private readonly UltraGridColumnHeader _header;
		private DataGridViewColumn _view;
		private bool _hidden;
		private int _width = -1;
		private int _maxLength;
		private Activation _cellActivation = Activation.AllowEdit;
		private Appearance _cellAppearance;

		internal UltraGridColumn(string key) : base(key)
		{
			_header = new UltraGridColumnHeader(this);
		}

		public UltraGridColumnHeader Header { get { return _header; } }

		internal int Index { get { return _view != null ? _view.Index : -1; } }

		public bool Hidden { get { return _hidden; } set { _hidden = value; Apply(); } }

		public int Width
		{
			get { return _view != null ? _view.Width : Math.Max(_width, 0); }
			set { _width = value; Apply(); }
		}

		/// <summary>Most characters the user can type (0: no limit).</summary>
		public int MaxLength { get { return _maxLength; } set { _maxLength = value; Apply(); } }

		/// <summary>NoEdit, ActivateOnly and Disabled make the column's cells read-only.</summary>
		public Activation CellActivation { get { return _cellActivation; } set { _cellActivation = value; Apply(); } }

		/// <summary>Back and fore colour of the column's cells.</summary>
		public Appearance CellAppearance
		{
			get { return _cellAppearance ?? (CellAppearance = new Appearance()); }
			set
			{
				if (_cellAppearance != null) _cellAppearance.Changed -= OnAppearanceChanged;
				_cellAppearance = value;
				if (_cellAppearance != null) _cellAppearance.Changed += OnAppearanceChanged;
				Apply();
			}
		}

		private void OnAppearanceChanged(object sender, EventArgs e)
		{
			Apply();
		}

		internal void Attach(DataGridViewColumn view)
		{
			_view = view;
			Apply();
		}

		/// <summary>The display text of <paramref name="value"/> in this column.</summary>
		internal string FormatValue(object value)
		{
			if (value == null || value == DBNull.Value) return "";
			string format = _view != null ? _view.DefaultCellStyle.Format : null;
			IFormattable f = value as IFormattable;
			return f != null && !string.IsNullOrEmpty(format) ? f.ToString(format, null) : value.ToString();
		}

		internal void Apply()
		{
			if (_view == null) return;
			_view.Visible = !_hidden;
			_view.HeaderText = _header.Caption;
			if (_width >= 0) _view.Width = Math.Max(_width, _view.MinimumWidth);
			DataGridViewTextBoxColumn text = _view as DataGridViewTextBoxColumn;
			if (text != null) text.MaxInputLength = _maxLength > 0 ? _maxLength : 32767;
			_view.ReadOnly = _cellActivation != Activation.AllowEdit;
			if (_cellAppearance != null)
			{
				_view.DefaultCellStyle.BackColor = _cellAppearance.BackColor;
				_view.DefaultCellStyle.ForeColor = _cellAppearance.ForeColor;
			}
		}
	}

	/// <summary>The header of a grid column.</summary>
	public class UltraGridColumnHeader
	{
		private readonly UltraGridColumn _column;
		private string _caption;

		internal UltraGridColumnHeader(UltraGridColumn column)
		{
			_column = column;
		}

		/// <summary>Header text (the column key until set).</summary>
		public string Caption
		{
			get { return _caption ?? _column.Key; }
			set { _caption = value; _column.Apply(); }
		}
	}

	#endregion

	#region rows and cells

	/// <summary>The rows of a grid, hidden ones included, in data-source order.</summary>
	public class RowsCollection : IEnumerable<UltraGridRow>
	{
		private readonly List<UltraGridRow> _list = new List<UltraGridRow>();
		private readonly Dictionary<DataRow, int> _index = new Dictionary<DataRow, int>();

		internal RowsCollection()
		{
		}

		public int Count { get { return _list.Count; } }
		public UltraGridRow this[int index] { get { return _list[index]; } }

		internal void Add(UltraGridRow row)
		{
			_index[row.DataRow] = _list.Count;
			_list.Add(row);
		}

		internal void Clear()
		{
			_list.Clear();
			_index.Clear();
		}

		/// <summary>Index of the grid row showing <paramref name="dataRow"/>; -1 when none.</summary>
		internal int IndexOf(DataRow dataRow)
		{
			int index;
			return _index.TryGetValue(dataRow, out index) ? index : -1;
		}

		public IEnumerator<UltraGridRow> GetEnumerator()
		{
			return _list.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return _list.GetEnumerator();
		}
	}

	/// <summary>
	/// A grid row: the cells of one data row.
	/// </summary>
	public class UltraGridRow
	{
		private readonly UltraGrid _grid;
		private readonly CellsCollection _cells;
		internal readonly DataRow DataRow;

		internal UltraGridRow(UltraGrid grid, DataRow dataRow, int index)
		{
			_grid = grid;
			DataRow = dataRow;
			Index = index;
			_cells = new CellsCollection(this);
		}

		internal UltraGrid Grid { get { return _grid; } }

		public int Index { get; private set; }

		public CellsCollection Cells { get { return _cells; } }

		/// <summary>A hidden row is not shown but keeps its place in <see cref="UltraGrid.Rows"/>.</summary>
		public bool Hidden
		{
			get { return !_grid.View.Rows[Index].Visible; }
			set { _grid.SetRowHidden(Index, value); }
		}

		/// <summary>The data-source value of the column <paramref name="columnKey"/> (DBNull when unset).</summary>
		public object GetCellValue(string columnKey)
		{
			return DataRow[columnKey];
		}
	}

	/// <summary>The cells of a row, by column key.</summary>
	public class CellsCollection
	{
		private readonly UltraGridRow _row;
		private readonly Dictionary<string, UltraGridCell> _cells = new Dictionary<string, UltraGridCell>();

		internal CellsCollection(UltraGridRow row)
		{
			_row = row;
		}

		/// <summary>The cell of the column <paramref name="columnKey"/>; an unknown key throws ArgumentException.</summary>
		public UltraGridCell this[string columnKey]
		{
			get
			{
				UltraGridCell cell;
				if (!_cells.TryGetValue(columnKey, out cell))
				{
					cell = new UltraGridCell(_row, _row.Grid.DisplayLayout.Bands[0].Columns[columnKey]);
					_cells.Add(columnKey, cell);
				}
				return cell;
			}
		}
	}

	/// <summary>
	/// A grid cell. <see cref="Value"/> is the data-source value (DBNull when unset); <see cref="Text"/> the text
	/// shown, or being typed while the cell is in edit mode.
	/// </summary>
	public class UltraGridCell
	{
		private readonly UltraGridRow _row;
		private readonly UltraGridColumn _column;
		private Activation _activation = Activation.AllowEdit;
		private Appearance _appearance;

		internal UltraGridCell(UltraGridRow row, UltraGridColumn column)
		{
			_row = row;
			_column = column;
		}

		public UltraGridRow Row { get { return _row; } }
		public UltraGridColumn Column { get { return _column; } }

		public object Value
		{
			get { return _row.DataRow[_column.Key]; }
			set { _row.DataRow[_column.Key] = UltraDataRow.ToStored(_row.DataRow.Table.Columns[_column.Key], value); }
		}

		public string Text
		{
			get
			{
				string editing = _row.Grid.GetEditText(_row.Index, _column.Index);
				return editing ?? _column.FormatValue(Value);
			}
		}

		/// <summary>NoEdit, ActivateOnly and Disabled make the cell read-only.</summary>
		public Activation Activation
		{
			get { return _activation; }
			set
			{
				_activation = value;
				try { ViewCell.ReadOnly = value != Activation.AllowEdit; }
				catch (InvalidOperationException) { }
			}
		}

		/// <summary>Back and fore colour of this cell; an empty colour falls back to the column's.</summary>
		public Appearance Appearance
		{
			get
			{
				if (_appearance == null)
				{
					_appearance = new Appearance();
					_appearance.Changed += OnAppearanceChanged;
				}
				return _appearance;
			}
		}

		/// <summary>Makes the cell the active cell; false when its row or column is hidden.</summary>
		public bool Activate()
		{
			return _row.Grid.MoveTo(_row.Index, _column.Index);
		}

		private DataGridViewCell ViewCell
		{
			get { return _row.Grid.View.Rows[_row.Index].Cells[_column.Index]; }
		}

		private void OnAppearanceChanged(object sender, EventArgs e)
		{
			DataGridViewCellStyle style = ViewCell.Style;
			style.BackColor = _appearance.BackColor;
			style.ForeColor = _appearance.ForeColor;
		}
	}

	#endregion
}
