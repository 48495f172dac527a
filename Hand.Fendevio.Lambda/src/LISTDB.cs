/*
 * Defines a typed DataSet with one table, LISTTABLE. Each row describes a list by its name, key, a
 * CAN_ADD flag and an ITEMS text. The nested table class overrides row creation, so NewRow and the
 * Rows collection yield LISTTABLERow objects with typed properties.
 */
using System;
using System.Data;

namespace Hand.Fendevio.Lambda
{
	/// <summary>
	/// リスト定義のデータセット
	/// </summary>
	/// <remarks>
	/// LISTTABLE の1行が1つのリスト（リスト名とキー）。ITEMS は1行に1項目、表示/コードと第2の値をタブで区切る
	/// </remarks>
	public class LISTDB : DataSet
	{
		private LISTTABLEDataTable _tableLISTTABLE;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public LISTDB()
		{
			DataSetName = "LISTDB";
			_tableLISTTABLE = new LISTTABLEDataTable();
			Tables.Add(_tableLISTTABLE);
		}

		/// <summary>
		/// リストのテーブル
		/// </summary>
		public LISTTABLEDataTable LISTTABLE
		{
			get { return _tableLISTTABLE; }
		}

		/// <summary>
		/// リストのテーブル
		/// </summary>
		public class LISTTABLEDataTable : DataTable
		{
			/// <summary>
			/// コンストラクタ
			/// </summary>
			public LISTTABLEDataTable()
				: base("LISTTABLE")
			{
				// The defaults keep new rows free of DBNull. The typed getters cast directly and
				// would throw InvalidCastException on a DBNull cell.
				Columns.Add("LISTNAME", typeof(string)).DefaultValue = string.Empty;
				Columns.Add("KEY", typeof(string)).DefaultValue = string.Empty;
				Columns.Add("CAN_ADD", typeof(bool)).DefaultValue = false;
				Columns.Add("ITEMS", typeof(string)).DefaultValue = string.Empty;
			}

			/// <summary>
			/// 行を作る
			/// </summary>
			public new LISTTABLERow NewRow()
			{
				return (LISTTABLERow)base.NewRow();
			}

			/// <summary>
			/// Together with GetRowType, this makes the DataTable create a LISTTABLERow for every
			/// row, so the cast in NewRow always succeeds.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new LISTTABLERow(builder);
			}

			protected override Type GetRowType()
			{
				return typeof(LISTTABLERow);
			}
		}

		/// <summary>
		/// リストの行
		/// </summary>
		public class LISTTABLERow : DataRow
		{
			internal LISTTABLERow(DataRowBuilder builder)
				: base(builder)
			{
			}

			/// <summary>リスト名</summary>
			public string LISTNAME
			{
				get { return (string)this["LISTNAME"]; }
				set { this["LISTNAME"] = value; }
			}

			/// <summary>キー</summary>
			public string KEY
			{
				get { return (string)this["KEY"]; }
				set { this["KEY"] = value; }
			}

			/// <summary>利用者が項目を追加・変更できる</summary>
			public bool CAN_ADD
			{
				get { return (bool)this["CAN_ADD"]; }
				set { this["CAN_ADD"] = value; }
			}

			/// <summary>項目（1行に1項目、表示/コード TAB 第2の値）</summary>
			public string ITEMS
			{
				get { return (string)this["ITEMS"]; }
				set { this["ITEMS"] = value; }
			}
		}
	}
}
