// Stands in for the Infragistics WinForms controls: namespace Infragistics.Win.UltraWinDataSource (UltraDataSource),
// built on a System.Data.DataTable.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

namespace Infragistics.Win.UltraWinDataSource
{
	/// <summary>
	/// In-memory data for a grid: the columns of its <see cref="Band"/> and its <see cref="Rows"/>, held in a
	/// DataTable. A value never set reads back as DBNull (unless the column has a DefaultValue); a grid bound to
	/// the source shows its rows one for one, in order, and writes edits back.
	/// </summary>
	public class UltraDataSource : Component
	{
		private readonly DataTable _table = new DataTable();
		private readonly UltraDataBand _band;
		private readonly UltraDataRowsCollection _rows;

		public UltraDataSource()
		{
			_band = new UltraDataBand(_table);
			_rows = new UltraDataRowsCollection(_table);
		}

		public UltraDataSource(IContainer container) : this()
		{
			if (container != null) container.Add(this);
		}

		/// <summary>The columns.</summary>
		public UltraDataBand Band { get { return _band; } }

		public UltraDataRowsCollection Rows { get { return _rows; } }

		/// <summary>The table behind the source (for the grid).</summary>
		internal DataTable Table { get { return _table; } }
	}

	/// <summary>The band of a data source: its columns.</summary>
	public class UltraDataBand
	{
		private readonly UltraDataColumnsCollection _columns;

		internal UltraDataBand(DataTable table)
		{
			_columns = new UltraDataColumnsCollection(table);
		}

		public UltraDataColumnsCollection Columns { get { return _columns; } }
	}

	/// <summary>The columns of a band.</summary>
	public class UltraDataColumnsCollection : IEnumerable<UltraDataColumn>
	{
		private readonly DataTable _table;
		private readonly List<UltraDataColumn> _list = new List<UltraDataColumn>();

		internal UltraDataColumnsCollection(DataTable table)
		{
			_table = table;
		}

		public int Count { get { return _list.Count; } }

		/// <summary>Adds a string column.</summary>
		public UltraDataColumn Add(string key)
		{
			return Add(key, typeof(string));
		}

		public UltraDataColumn Add(string key, Type dataType)
		{
			UltraDataColumn column = new UltraDataColumn(_table.Columns.Add(key, dataType));
			_list.Add(column);
			return column;
		}

		public IEnumerator<UltraDataColumn> GetEnumerator()
		{
			return _list.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return _list.GetEnumerator();
		}
	}

	/// <summary>A column of a data source.</summary>
	public class UltraDataColumn
	{
		private readonly DataColumn _column;

		internal UltraDataColumn(DataColumn column)
		{
			_column = column;
		}

		public string Key { get { return _column.ColumnName; } }

		/// <summary>The value of a new row's cell; null means none (DBNull).</summary>
		public object DefaultValue
		{
			get { return _column.DefaultValue == DBNull.Value ? null : _column.DefaultValue; }
			set { _column.DefaultValue = value ?? DBNull.Value; }
		}
	}

	/// <summary>The rows of a data source, in order.</summary>
	public class UltraDataRowsCollection : IEnumerable<UltraDataRow>
	{
		private readonly DataTable _table;
		private readonly List<UltraDataRow> _list = new List<UltraDataRow>();

		internal UltraDataRowsCollection(DataTable table)
		{
			_table = table;
		}

		public int Count { get { return _list.Count; } }
		public UltraDataRow this[int index] { get { return _list[index]; } }

		/// <summary>Appends a new row (cells at their default values) and returns it.</summary>
		public UltraDataRow Add()
		{
			DataRow row = _table.NewRow();
			UltraDataRow udsRow = new UltraDataRow(row);
			_list.Add(udsRow);
			_table.Rows.Add(row);
			return udsRow;
		}

		public void Clear()
		{
			_list.Clear();
			_table.Clear();
		}

		public IEnumerator<UltraDataRow> GetEnumerator()
		{
			return _list.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return _list.GetEnumerator();
		}
	}

	/// <summary>
	/// A row of a data source. Cells are read and written by column key; null is stored as DBNull.
	/// </summary>
	public class UltraDataRow
	{
		internal readonly DataRow DataRow;

		internal UltraDataRow(DataRow row)
		{
			DataRow = row;
		}

		public object this[string columnKey]
		{
			get { return DataRow[columnKey]; }
			set { DataRow[columnKey] = ToStored(DataRow.Table.Columns[columnKey], value); }
		}

		public object GetCellValue(string columnKey)
		{
			return DataRow[columnKey];
		}

		/// <summary>
		/// The value kept for <paramref name="value"/>: DBNull for null, and for an empty string in a column that
		/// does not hold strings.
		/// </summary>
		internal static object ToStored(DataColumn column, object value)
		{
			if (value == null) return DBNull.Value;
			if (column != null && column.DataType != typeof(string) && value is string && ((string)value).Length == 0) return DBNull.Value;
			return value;
		}
	}
}
