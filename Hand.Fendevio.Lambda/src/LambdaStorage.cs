/*
 * Saves a DataManager's state to one data file and loads it back, using a temporary SQLite
 * database as the working copy. Save writes info rows, every named value with its attribute, the
 * column schema of each table in D.T, and the table rows. It then commits and copies the temp file
 * to the target, passing the bytes through CipherUtility.Encrypt for SQLiteEncrypt. Load reverses
 * this: bytes without the SQLite header go through CipherUtility.Decrypt. The stored schema then
 * decides whether rows go into D.T or into new tables in D.OldT. All cell values are stored as
 * invariant-culture text and parsed back by their recorded .NET type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;

using Mono.Data.Sqlite;

using Hand.Fendevio.FendevioCipher;

namespace Hand.Fendevio.Lambda
{
	/// <summary>
	/// データファイルの保存・読込
	/// </summary>
	/// <remarks>
	/// データファイルは SQLite。SQLiteEncrypt は SQLite ファイルを GZip で圧縮し AES で暗号化したもの（先頭に IV）。<br />
	/// LAMBDA_INFO：年度・バージョン等、LAMBDA_TREE：単一項目の値と属性、LAMBDA_COLUMNS：テーブルの列と型、
	/// T_テーブル名：データセットの各テーブル（値は不変カルチャの文字列）
	/// </remarks>
	public class LambdaStorage
	{
		#region 定数

		private const string INFO_TABLE = "LAMBDA_INFO";
		private const string TREE_TABLE = "LAMBDA_TREE";
		private const string COLUMNS_TABLE = "LAMBDA_COLUMNS";
		private const string TABLE_PREFIX = "T_";

		/// <summary>SQLite ファイルの先頭</summary>
		private static readonly byte[] SQLITE_HEADER = Encoding.ASCII.GetBytes("SQLite format 3\0");

		#endregion

		#region 保存

		/// <summary>
		/// データを保存する
		/// </summary>
		/// <param name="D">データマネージャー</param>
		/// <param name="filePath_">保存先</param>
		/// <param name="dbType_">ファイル形式</param>
		public void Save(DataManager D, string filePath_, DBType dbType_)
		{
			// The database is built in a temp file, and the finally block deletes that file even
			// when writing fails.
			string tempPath = Path.GetTempFileName();
			try
			{
				using (SqliteConnection connection = new SqliteConnection("Data Source=" + tempPath + ";Version=3"))
				{
					connection.Open();
					// Every CREATE and INSERT runs in this one transaction, committed only after
					// the last table, so a failure partway leaves nothing committed.
					using (SqliteTransaction transaction = connection.BeginTransaction())
					{
						Execute(connection, "CREATE TABLE " + INFO_TABLE + " (NAME TEXT PRIMARY KEY, VALUE TEXT)");
						Insert(connection, INFO_TABLE, new string[] { "NAME", "VALUE" }, new object[] { "Edition", D.Edition.ToString(CultureInfo.InvariantCulture) });
						Insert(connection, INFO_TABLE, new string[] { "NAME", "VALUE" }, new object[] { "Version", D.Version });
						Insert(connection, INFO_TABLE, new string[] { "NAME", "VALUE" }, new object[] { "Ban", D.Ban });

						Execute(connection, "CREATE TABLE " + TREE_TABLE + " (NAME TEXT PRIMARY KEY, TYPE TEXT, VALUE TEXT, ATTR INTEGER)");
						// Names that have an attribute but no value are added too, so their
						// attribute is kept. Their rows get an empty TYPE and a NULL VALUE.
						List<string> names = new List<string>(D.Values.Keys);
						foreach (string name in D.Attributes.Keys)
						{
							if (!D.Values.ContainsKey(name))
							{
								names.Add(name);
							}
						}
						using (SqliteCommand command = CreateInsertCommand(connection, TREE_TABLE, new string[] { "NAME", "TYPE", "VALUE", "ATTR" }))
						{
							foreach (string name in names)
							{
								object value = D.GetValue(name);
								// TYPE "C" marks a decimal so Load parses it back as decimal.
								// Other values are stored as "S" and come back as strings.
								SetValues(command, name, value == null ? string.Empty : value is decimal ? "C" : "S",
									value == null ? null : DataItem.ToText(value), (int)D.GetAttribute(name));
							}
						}

						Execute(connection, "CREATE TABLE " + COLUMNS_TABLE + " (TABLENAME TEXT, COLUMNNAME TEXT, TYPENAME TEXT, ORDINAL INTEGER)");
						using (SqliteCommand command = CreateInsertCommand(connection, COLUMNS_TABLE, new string[] { "TABLENAME", "COLUMNNAME", "TYPENAME", "ORDINAL" }))
						{
							foreach (DataTable table in D.T.Tables)
							{
								for (int i = 0; i < table.Columns.Count; i++)
								{
									// The column position is saved as ORDINAL so Load can rebuild
									// each table's column list in the same order.
									SetValues(command, table.TableName, table.Columns[i].ColumnName, table.Columns[i].DataType.FullName, i);
								}
							}
						}
						foreach (DataTable table in D.T.Tables)
						{
							SaveTable(connection, table);
						}
						transaction.Commit();
					}
				}
				// Clearing the pools releases any pooled handle on the temp file before it is read
				// and deleted.
				SqliteConnection.ClearAllPools();

				byte[] bytes = File.ReadAllBytes(tempPath);
				// Plain SQLite bytes are written as they are. Only SQLiteEncrypt passes the bytes
				// through CipherUtility.Encrypt.
				if (dbType_ == DBType.SQLiteEncrypt)
				{
					bytes = CipherUtility.Encrypt(bytes);
				}
				File.WriteAllBytes(filePath_, bytes);
			}
			finally
			{
				File.Delete(tempPath);
			}
		}

		private void SaveTable(SqliteConnection connection_, DataTable table_)
		{
			string[] columns = new string[table_.Columns.Count];
			List<string> definitions = new List<string>();
			for (int i = 0; i < table_.Columns.Count; i++)
			{
				columns[i] = table_.Columns[i].ColumnName;
				// Every column is TEXT. The real type is kept in LAMBDA_COLUMNS, and values are
				// turned into text by ToText.
				definitions.Add(Quote(columns[i]) + " TEXT");
			}
			// A table with no columns gets no T_ table at all.
			if (columns.Length == 0)
			{
				return;
			}
			// For example, a table named "A" becomes "T_A". Quoting keeps table and column names
			// with spaces or symbols valid in SQL.
			Execute(connection_, "CREATE TABLE " + Quote(TABLE_PREFIX + table_.TableName) + " (" + string.Join(", ", definitions.ToArray()) + ")");
			using (SqliteCommand command = CreateInsertCommand(connection_, TABLE_PREFIX + table_.TableName, columns))
			{
				foreach (DataRow row in table_.Rows)
				{
					// Deleted rows are skipped, because reading their values would throw
					// DeletedRowInaccessibleException.
					if (row.RowState == DataRowState.Deleted)
					{
						continue;
					}
					object[] values = new object[columns.Length];
					for (int i = 0; i < columns.Length; i++)
					{
						values[i] = ToText(row[i]);
					}
					SetValues(command, values);
				}
			}
		}

		#endregion

		#region 読込

		/// <summary>
		/// データを読み込む。テーブルの列が今のデータセットと違う（旧レイアウト）時はテーブルを OldT へ読み込む
		/// </summary>
		/// <param name="D">データマネージャー</param>
		/// <param name="filePath_">データファイル</param>
		public void Load(DataManager D, string filePath_)
		{
			byte[] bytes = File.ReadAllBytes(filePath_);
			// Unencrypted files start with the SQLite header. Anything else is handed to
			// CipherUtility.Decrypt.
			if (!IsSQLite(bytes))
			{
				bytes = CipherUtility.Decrypt(bytes);
			}

			string tempPath = Path.GetTempFileName();
			try
			{
				File.WriteAllBytes(tempPath, bytes);
				using (SqliteConnection connection = new SqliteConnection("Data Source=" + tempPath + ";Version=3;Read Only=True"))
				{
					connection.Open();

					Dictionary<string, string> info = new Dictionary<string, string>();
					using (SqliteDataReader reader = Query(connection, "SELECT NAME, VALUE FROM " + INFO_TABLE))
					{
						while (reader.Read())
						{
							// NULL values become empty strings, and a missing Edition or Version
							// key also becomes an empty string below.
							info[reader.GetString(0)] = reader.IsDBNull(1) ? string.Empty : reader.GetString(1);
						}
					}
					D.FileEdition = info.ContainsKey("Edition") ? info["Edition"] : string.Empty;
					D.FileVersion = info.ContainsKey("Version") ? info["Version"] : string.Empty;

					// Values, attributes and lists are cleared first, so nothing from a previously
					// loaded file remains.
					D.Values.Clear();
					D.Attributes.Clear();
					D.Lists.Clear();
					using (SqliteDataReader reader = Query(connection, "SELECT NAME, TYPE, VALUE, ATTR FROM " + TREE_TABLE))
					{
						while (reader.Read())
						{
							string name = reader.GetString(0);
							if (!reader.IsDBNull(2))
							{
								string text = reader.GetString(2);
								// "C" values are parsed as decimal with the invariant culture; for
								// example, "1,234.5" becomes 1234.5m. Text that does not parse
								// throws FormatException.
								D.Values[name] = reader.GetString(1) == "C" ? (object)decimal.Parse(text, NumberStyles.Number, CultureInfo.InvariantCulture) : text;
							}
							// Only non-zero attributes are restored, which matches the missing
							// dictionary entry for zero. Convert.ToByte throws OverflowException
							// for values above 255.
							if (Convert.ToInt32(reader.GetValue(3)) != 0)
							{
								D.Attributes[name] = Convert.ToByte(reader.GetValue(3));
							}
						}
					}

					// ファイルのテーブルの列と型
					Dictionary<string, List<string[]>> fileTables = new Dictionary<string, List<string[]>>();
					// Ordering by ORDINAL keeps each table's column list in saved order, which
					// LoadTable uses as the reader index.
					using (SqliteDataReader reader = Query(connection, "SELECT TABLENAME, COLUMNNAME, TYPENAME FROM " + COLUMNS_TABLE + " ORDER BY TABLENAME, ORDINAL"))
					{
						while (reader.Read())
						{
							if (!fileTables.ContainsKey(reader.GetString(0)))
							{
								fileTables.Add(reader.GetString(0), new List<string[]>());
							}
							fileTables[reader.GetString(0)].Add(new string[] { reader.GetString(1), reader.GetString(2) });
						}
					}

					// Clear removes all rows but keeps the schema, so reloading into the same
					// layout does not duplicate rows.
					D.T.Clear();
					D.OldT.Tables.Clear();
					// The check covers the whole data set. If any table differs, every table goes
					// to OldT and D.T stays empty.
					bool isSameLayout = IsSameLayout(D.T, fileTables);
					foreach (KeyValuePair<string, List<string[]>> fileTable in fileTables)
					{
						DataTable table;
						if (isSameLayout)
						{
							table = D.T.Tables[fileTable.Key];
						}
						else
						{
							table = new DataTable(fileTable.Key);
							foreach (string[] column in fileTable.Value)
							{
								// Type names that Type.GetType cannot resolve fall back to string
								// columns, so those values stay as text.
								table.Columns.Add(column[0], Type.GetType(column[1]) ?? typeof(string));
							}
							D.OldT.Tables.Add(table);
						}
						LoadTable(connection, table, fileTable.Value);
					}
				}
				SqliteConnection.ClearAllPools();
			}
			finally
			{
				File.Delete(tempPath);
			}
		}

		private void LoadTable(SqliteConnection connection_, DataTable table_, List<string[]> columns_)
		{
			if (columns_.Count == 0)
			{
				return;
			}
			List<string> names = new List<string>();
			foreach (string[] column in columns_)
			{
				names.Add(Quote(column[0]));
			}
			// Columns are selected in the order of columns_, so reader index i matches
			// columns_[i].
			using (SqliteDataReader reader = Query(connection_, "SELECT " + string.Join(", ", names.ToArray()) + " FROM " + Quote(TABLE_PREFIX + table_.TableName)))
			{
				while (reader.Read())
				{
					DataRow row = table_.NewRow();
					for (int i = 0; i < columns_.Count; i++)
					{
						// The column is looked up by name, not position, because IsSameLayout does
						// not compare column order.
						DataColumn column = table_.Columns[columns_[i][0]];
						row[column] = reader.IsDBNull(i) ? DBNull.Value : FromText(reader.GetString(i), column.DataType);
					}
					table_.Rows.Add(row);
				}
			}
		}

		/// <summary>
		/// ファイルのテーブル・列・型が今のデータセットと同じか
		/// </summary>
		private static bool IsSameLayout(DataSet T_, Dictionary<string, List<string[]>> fileTables_)
		{
			// For example, a file with three tables checked against a data set with four fails
			// here at once.
			if (fileTables_.Count != T_.Tables.Count)
			{
				return false;
			}
			foreach (KeyValuePair<string, List<string[]>> fileTable in fileTables_)
			{
				DataTable table = T_.Tables[fileTable.Key];
				if (table == null || table.Columns.Count != fileTable.Value.Count)
				{
					return false;
				}
				foreach (string[] column in fileTable.Value)
				{
					// The type is compared by full name, such as "System.Decimal", which is the
					// same string Save wrote to TYPENAME.
					if (!table.Columns.Contains(column[0]) || table.Columns[column[0]].DataType.FullName != column[1])
					{
						return false;
					}
				}
			}
			return true;
		}

		#endregion

		#region SQLite

		private static void Execute(SqliteConnection connection_, string sql_)
		{
			using (SqliteCommand command = new SqliteCommand(sql_, connection_))
			{
				command.ExecuteNonQuery();
			}
		}

		private static SqliteDataReader Query(SqliteConnection connection_, string sql_)
		{
			// コマンドはリーダーが閉じるまで使うので、ここでは破棄しない
			SqliteCommand command = new SqliteCommand(sql_, connection_);
			return command.ExecuteReader();
		}

		private static void Insert(SqliteConnection connection_, string table_, string[] columns_, object[] values_)
		{
			using (SqliteCommand command = CreateInsertCommand(connection_, table_, columns_))
			{
				SetValues(command, values_);
			}
		}

		/// <summary>
		/// INSERT のコマンドに値を入れて実行する
		/// </summary>
		private static void SetValues(SqliteCommand command_, params object[] values_)
		{
			for (int i = 0; i < values_.Length; i++)
			{
				// Null binds as DBNull and is stored as SQL NULL. Each call executes the command
				// once, so one command serves many rows.
				command_.Parameters[i].Value = values_[i] ?? DBNull.Value;
			}
			command_.ExecuteNonQuery();
		}

		/// <summary>
		/// INSERT のコマンド（値は位置パラメーター、Parameters[i] が columns_[i]）
		/// </summary>
		private static SqliteCommand CreateInsertCommand(SqliteConnection connection_, string table_, string[] columns_)
		{
			string[] names = new string[columns_.Length];
			string[] parameters = new string[columns_.Length];
			SqliteCommand command = new SqliteCommand(connection_);
			for (int i = 0; i < columns_.Length; i++)
			{
				names[i] = Quote(columns_[i]);
				// For example, columns {"NAME", "VALUE"} on LAMBDA_INFO give INSERT INTO
				// "LAMBDA_INFO" ("NAME", "VALUE") VALUES (?, ?).
				parameters[i] = "?";
				command.Parameters.Add(new SqliteParameter());
			}
			command.CommandText = "INSERT INTO " + Quote(table_) + " (" + string.Join(", ", names) + ") VALUES (" + string.Join(", ", parameters) + ")";
			return command;
		}

		private static string Quote(string name_)
		{
			// Embedded quotes are doubled, so a"b becomes "a""b".
			return "\"" + name_.Replace("\"", "\"\"") + "\"";
		}

		private static string ToText(object value_)
		{
			if (value_ == null || value_ is DBNull)
			{
				return null;
			}
			if (value_ is DateTime)
			{
				// The round-trip format "o" keeps full precision and the DateTime Kind, and
				// FromText reads it back with RoundtripKind.
				return ((DateTime)value_).ToString("o", CultureInfo.InvariantCulture);
			}
			// For example, 1.5m becomes "1.5" and true becomes "True", whatever the user's
			// culture.
			return Convert.ToString(value_, CultureInfo.InvariantCulture);
		}

		private static object FromText(string text_, Type type_)
		{
			if (type_ == typeof(string))
			{
				return text_;
			}
			if (type_ == typeof(DateTime))
			{
				return DateTime.Parse(text_, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
			}
			// Other types go through Convert.ChangeType; for example, "True" becomes true in a
			// bool column.
			return Convert.ChangeType(text_, type_, CultureInfo.InvariantCulture);
		}

		#endregion

		#region ファイルの判定

		private static bool IsSQLite(byte[] bytes_)
		{
			// Input shorter than the header cannot be SQLite and is treated as encrypted.
			if (bytes_.Length < SQLITE_HEADER.Length)
			{
				return false;
			}
			for (int i = 0; i < SQLITE_HEADER.Length; i++)
			{
				if (bytes_[i] != SQLITE_HEADER[i])
				{
					return false;
				}
			}
			return true;
		}

		#endregion
	}
}
