/*
 * Data helpers: whether a field attribute lets calculation overwrite a value, a shared dummy row,
 * splitting field names of the form PREFIX_D_n_COLUMN into table and column names, and copying
 * rows from the old-layout dataset into the current one.
 */
using System;
using System.Data;

namespace Hand.Fendevio.Lambda
{
	/// <summary>
	/// ユーティリティ（データマネージャー・データセット・属性）
	/// </summary>
	public static partial class Utility
	{
		#region 変数

		/// <summary>
		/// 単一項目のリスト用のダミー行
		/// </summary>
		private static DataRow _dummyDataRow;

		#endregion

		#region 属性

		/// <summary>
		/// 計算で値を書き換えてよい属性か
		/// </summary>
		/// <param name="attribute_">A_Cxx の属性</param>
		/// <returns>入力(2)・計算対象外(3)は利用者の値なので false、それ以外は true</returns>
		public static bool DataFieldInputCheck(byte attribute_)
		{
			// Only EDIT and DISABLED block overwriting; every other attribute value allows it.
			return attribute_ != (byte)FieldAttribute.EDIT && attribute_ != (byte)FieldAttribute.DISABLED;
		}

		/// <summary>
		/// 行の列を計算で書き換えてよいか（列の属性 A_列名 で判定）
		/// </summary>
		/// <param name="row_">行</param>
		/// <param name="columnName_">列名</param>
		/// <returns>書き換えてよい</returns>
		public static bool DataFieldInputCheck(DataRow row_, string columnName_)
		{
			// The row must have an A_ column holding a byte, or the cast throws.
			return DataFieldInputCheck((byte)row_["A_" + columnName_]);
		}

		#endregion

		#region 項目名

		/// <summary>
		/// 単一項目のリスト（D["項目名"].L[行]）に使うダミー行。毎回同じ行を返す
		/// </summary>
		/// <returns>ダミー行</returns>
		public static DataRow GetDummyDataRow()
		{
			// Created once on first call and returned every time after that. The row comes from a
			// table with no columns and is never added to it.
			if (_dummyDataRow == null)
			{
				DataTable table = new DataTable("DUMMY");
				_dummyDataRow = table.NewRow();
			}
			return _dummyDataRow;
		}

		/// <summary>
		/// テーブル項目名から列名を返す（"KOBETU_D_1_C155" → "C155"）
		/// </summary>
		/// <param name="fieldNo_">項目名</param>
		/// <returns>列名</returns>
		public static string GetColumnName(string fieldNo_)
		{
			// The name needs at least four parts; "X_T_1" would throw.
			return fieldNo_.Split('_')[3];
		}

		/// <summary>
		/// テーブル項目名からテーブル名を返す（"KOBETU_D_1_C155" → "KOBETU1"）
		/// </summary>
		/// <param name="fieldNo_">項目名</param>
		/// <returns>テーブル名</returns>
		public static string GetTableName(string fieldNo_)
		{
			string[] parts = fieldNo_.Split('_');
			// "KOBETU_D_1_C155" splits into parts[0] "KOBETU" and parts[2] "1", giving "KOBETU1".
			return parts[0] + parts[2];
		}

		#endregion

		#region データ移行

		/// <summary>
		/// 旧レイアウトのテーブル（OldT）を新しいデータセット（T）へ移す。同じ名前のテーブル・列の値を写す
		/// </summary>
		/// <param name="D">データマネージャー</param>
		/// <param name="tableNames_">移すテーブル名（null はすべて）</param>
		/// <param name="isOldTClear_">移した後 OldT からテーブルを外す（テーブルの行はそのまま残る）</param>
		/// <returns>成功</returns>
		public static bool MoveToNewDB(DataManager D, string[] tableNames_, bool isOldTClear_)
		{
			bool invokeEvent = D.InvokeEvent;
			// Events are turned off while rows are added and restored in finally, even when the
			// copy fails.
			D.InvokeEvent = false;
			try
			{
				foreach (DataTable oldTable in D.OldT.Tables)
				{
					// Skips tables that were not requested or that do not exist in the new
					// dataset.
					if ((tableNames_ != null && Array.IndexOf(tableNames_, oldTable.TableName) < 0) || !D.T.Tables.Contains(oldTable.TableName))
					{
						continue;
					}
					DataTable newTable = D.T.Tables[oldTable.TableName];
					foreach (DataRow oldRow in oldTable.Rows)
					{
						DataRow newRow = newTable.NewRow();
						foreach (DataColumn oldColumn in oldTable.Columns)
						{
							int index = newTable.Columns.IndexOf(oldColumn.ColumnName);
							// Only columns present in both tables are copied. DBNull values leave
							// the new row's default in place.
							if (index >= 0 && oldRow[oldColumn] != DBNull.Value)
							{
								// Converts to the new column's type using the invariant culture;
								// for example, the string "12" goes into an Int32 column as 12.
								newRow[index] = Convert.ChangeType(oldRow[oldColumn], newTable.Columns[index].DataType, System.Globalization.CultureInfo.InvariantCulture);
							}
						}
						newTable.Rows.Add(newRow);
					}
				}
				if (isOldTClear_)
				{
					// Removes every table from OldT, including tables not named in tableNames_.
					D.OldT.Tables.Clear();
				}
				return true;
			}
			catch
			{
				// Any exception gives false, and rows already added to T stay there.
				return false;
			}
			finally
			{
				D.InvokeEvent = invokeEvent;
			}
		}

		#endregion
	}
}
