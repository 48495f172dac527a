/*
 * Keeps the combo-box choice lists in one shared, lazily loaded LISTDB set. The first read takes
 * the user's LISTDB.xml beside the settings file if it exists, else the bundled one beside the
 * program, then imports bundled rows whose list name and key pair it lacks. SelectDataRow finds a
 * row by name and key, and GetListData turns that row's ITEMS text into a two-column array.
 * UpdateListInfo rebuilds the set from the bundled file, writes it to the user file and replaces
 * the cached copy.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;

namespace Hand.Fendevio.Lambda
{
	/// <summary>
	/// リスト（コンボボックスの選択肢）の管理
	/// </summary>
	/// <remarks>
	/// リスト定義は製品に同梱の LISTDB.xml（プログラムと同じフォルダ）を元に、設定フォルダの LISTDB.xml に保持する
	/// </remarks>
	public static class ListManager
	{
		#region 変数

		/// <summary>
		/// Null until ListDB is first read; UpdateListInfo replaces it wholesale.
		/// </summary>
		private static LISTDB _listDB;

		#endregion

		#region プロパティ

		/// <summary>
		/// 利用者のリスト定義ファイル（設定ファイルと同じフォルダの LISTDB.xml）
		/// </summary>
		private static string UserListFilePath
		{
			get { return Path.Combine(Path.GetDirectoryName(ConfigManager.GetInstance().FilePath), "LISTDB.xml"); }
		}

		/// <summary>
		/// 同梱のリスト定義ファイル
		/// </summary>
		private static string ProgramListFilePath
		{
			get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LISTDB.xml"); }
		}

		/// <summary>
		/// リスト定義（初回は利用者のファイル、無ければ同梱のファイルを読む。利用者のファイルに無いリストは同梱のファイルから）
		/// </summary>
		private static LISTDB ListDB
		{
			get
			{
				if (_listDB == null)
				{
					_listDB = ReadListDB(File.Exists(UserListFilePath) ? UserListFilePath : ProgramListFilePath);
					// 利用者のファイルに無いリスト（後から同梱したもの）は同梱のファイルから加える
					HashSet<string> names = new HashSet<string>();
					// Name and key are joined with a tab so each pair is one set entry; list "X"
					// with key "1" becomes "X\t1".
					foreach (LISTDB.LISTTABLERow row in _listDB.LISTTABLE.Rows) names.Add(row.LISTNAME + "\t" + row.KEY);
					// When no user file exists the first read already took the bundled file, so
					// every row is found and nothing is imported twice.
					foreach (LISTDB.LISTTABLERow row in ReadListDB(ProgramListFilePath).LISTTABLE.Rows)
					{
						if (!names.Contains(row.LISTNAME + "\t" + row.KEY)) _listDB.LISTTABLE.ImportRow(row);
					}
				}
				return _listDB;
			}
		}

		#endregion

		#region パブリックメソッド

		/// <summary>
		/// リスト定義の行を返す。無ければ追加不可の空のリストを作る
		/// </summary>
		/// <param name="listName_">リスト名</param>
		/// <param name="key_">キー</param>
		/// <returns>リスト定義の行</returns>
		public static LISTDB.LISTTABLERow SelectDataRow(string listName_, string key_)
		{
			// The first row matching both name and key wins.
			foreach (LISTDB.LISTTABLERow row in ListDB.LISTTABLE.Rows)
			{
				if (row.LISTNAME == listName_ && row.KEY == key_)
				{
					return row;
				}
			}
			// The new row is added to the cached table so later lookups for the same pair return
			// this row instead of creating another; nothing here writes it to a file.
			LISTDB.LISTTABLERow newRow = ListDB.LISTTABLE.NewRow();
			newRow.LISTNAME = listName_;
			newRow.KEY = key_;
			ListDB.LISTTABLE.Rows.Add(newRow);
			return newRow;
		}

		/// <summary>
		/// 項目のリストを返す（データに設定されたリストを優先し、無ければリスト定義）
		/// </summary>
		/// <param name="D">データマネージャー</param>
		/// <param name="fieldName_">項目名（リスト名）</param>
		/// <param name="key_">キー</param>
		/// <returns>[n,2] のリスト、先頭2行は空行</returns>
		public static string[,] GetList(DataManager D, string fieldName_, string key_)
		{
			Dictionary<DataRow, string[,]> lists;
			string[,] list;
			// The data manager's list is used only when the key is empty and an entry is stored
			// under the row from Utility.GetDummyDataRow.
			if (key_ == string.Empty && D.Lists.TryGetValue(fieldName_, out lists) && lists.TryGetValue(Utility.GetDummyDataRow(), out list))
			{
				return list;
			}
			return GetListData(fieldName_, key_);
		}

		/// <summary>
		/// リスト定義の内容を [n,2] の配列で返す（先頭2行は空行）
		/// </summary>
		/// <param name="listName_">リスト名</param>
		/// <param name="key_">キー</param>
		/// <returns>リスト</returns>
		internal static string[,] GetListData(string listName_, string key_)
		{
			string items = SelectDataRow(listName_, key_).ITEMS;
			// Windows line ends are normalised so each item is one line, and an empty ITEMS gives
			// no lines; "A\tAlpha\r\nB" gives "A\tAlpha" and "B".
			string[] lines = items == string.Empty ? new string[0] : items.Replace("\r\n", "\n").Split('\n');
			// Two extra rows hold the blank rows at the top, so n items give n+2 rows.
			string[,] list = new string[lines.Length + 2, 2];
			for (int i = 0; i < list.GetLength(0); i++)
			{
				// Rows 0 and 1 stay blank; later rows take the text before and after the first
				// tab, empty when missing, so the example gives {A, Alpha} and {B, ""}.
				string[] values = i < 2 ? new string[0] : lines[i - 2].Split('\t');
				list[i, 0] = values.Length > 0 ? values[0] : string.Empty;
				list[i, 1] = values.Length > 1 ? values[1] : string.Empty;
			}
			return list;
		}

		/// <summary>
		/// リスト定義を同梱のファイルで更新する（利用者が追加できるリストは利用者の内容を残す）
		/// </summary>
		public static void UpdateListInfo()
		{
			// Starting from the bundled set means lists whose CAN_ADD is false always take the
			// bundled content.
			LISTDB listDB = ReadListDB(ProgramListFilePath);
			foreach (LISTDB.LISTTABLERow userRow in ReadListDB(UserListFilePath).LISTTABLE.Rows)
			{
				if (!userRow.CAN_ADD)
				{
					continue;
				}
				LISTDB.LISTTABLERow row = null;
				foreach (LISTDB.LISTTABLERow item in listDB.LISTTABLE.Rows)
				{
					if (item.LISTNAME == userRow.LISTNAME && item.KEY == userRow.KEY)
					{
						row = item;
						break;
					}
				}
				if (row != null)
				{
					// Only ITEMS comes from the user row; other columns keep the bundled values.
					row.ITEMS = userRow.ITEMS;
				}
				else
				{
					listDB.LISTTABLE.ImportRow(userRow);
				}
			}
			// Creates the settings folder if needed so WriteXml can write on a first run.
			Directory.CreateDirectory(Path.GetDirectoryName(UserListFilePath));
			listDB.WriteXml(UserListFilePath);
			_listDB = listDB;
		}

		#endregion

		#region プライベートメソッド

		/// <summary>
		/// An absent file gives an empty set instead of an error.
		/// </summary>
		private static LISTDB ReadListDB(string path_)
		{
			LISTDB listDB = new LISTDB();
			if (File.Exists(path_))
			{
				listDB.ReadXml(path_);
			}
			return listDB;
		}

		#endregion
	}
}
