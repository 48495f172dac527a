/*
 * Answers lookups against the electronic filing master, which holds prefecture, city and office
 * codes read from an XML file into one shared typed data set. Load replaces that data set as a
 * whole; the instance methods then search its tables by LINQ and return either a single code or
 * name or a two-column {name, code} array. Before anything has been loaded, every lookup runs
 * against empty tables and returns an empty string or an empty list.
 */
using System.Data;
using System.Linq;

using Hand.Fendevio.Athena.DenshiMaster2.DataSets;

namespace Hand.Fendevio.Athena.DenshiMaster2
{
	/// <summary>
	/// 電子申告マスタ（都道府県・市区町村・事務所のコード）の検索クラス
	/// 一覧は {名称, コード} の配列で、先頭行は空欄
	/// </summary>
	public class MasterFileLibrary
	{
		#region メンバ変数の定義

		/// <summary>
		/// 読み込んだマスタ（未読込のときは空）
		/// </summary>
		private static MasterData _master = new MasterData();

		#endregion

		#region 静的メソッド

		/// <summary>
		/// マスタファイル（Master.xml）を読み込む
		/// </summary>
		/// <param name="path_">マスタファイルのパス</param>
		public static void Load(string path_)
		{
			// The file is read into a fresh data set, and the shared field is replaced only after
			// reading succeeds. If ReadXml throws, the master that was loaded before stays in
			// place.
			MasterData master = new MasterData();
			master.ReadXml(path_, XmlReadMode.IgnoreSchema);
			_master = master;
		}

		/// <summary>
		/// マスタファイルのバージョンを取得する
		/// </summary>
		/// <returns>バージョン（未読込のときは空文字）</returns>
		public static string GetMasterFileVersion()
		{
			// The version comes from the first Info row; with no rows the result is an empty
			// string.
			return _master.Info.Rows.Count > 0 ? _master.Info.Rows[0]["Version"].ToString() : "";
		}

		#endregion

		#region パブリックメソッド

		/// <summary>
		/// 都道府県名（またはコード）から都道府県コードを取得する
		/// </summary>
		/// <param name="prefecture_">都道府県名または都道府県コード</param>
		/// <returns>都道府県コード（見つからないときは空文字）</returns>
		public string GetPrefectureCode(string prefecture_)
		{
			// The argument is matched against either the name or the code, so a caller may pass
			// either form and still get back the code.
			DataRow row = _master.Prefecture.Rows.Cast<DataRow>()
				.FirstOrDefault(r => (string)r["Name"] == prefecture_ || (string)r["Code"] == prefecture_);
			return row == null ? "" : (string)row["Code"];
		}

		/// <summary>
		/// 都道府県の市区町村の一覧を取得する
		/// </summary>
		/// <param name="prefectureCode_">都道府県コード</param>
		/// <param name="isBlank_">先頭に空欄の行を付けるか否か</param>
		/// <returns>{市区町村名, 市区町村コード} の一覧</returns>
		public string[,] GetCityList(string prefectureCode_, bool isBlank_)
		{
			// An empty prefecture code would match every city through StartsWith, so it returns an
			// empty list instead (just the blank row when isBlank_ is set).
			if (prefectureCode_ == "")
			{
				return ToList(new DataRow[0], isBlank_);
			}
			// A city belongs to a prefecture when its code begins with the prefecture code.
			return ToList(_master.City.Rows.Cast<DataRow>()
				.Where(r => ((string)r["Code"]).StartsWith(prefectureCode_)), isBlank_);
		}

		/// <summary>
		/// 市区町村の事務所のうち、指定日に有効で指定の手続を受け付けるものの一覧を取得する
		/// </summary>
		/// <param name="cityCode_">市区町村コード</param>
		/// <param name="date_">日付（yyyyMMdd）</param>
		/// <param name="tetsuzuki_">手続コード</param>
		/// <returns>{事務所名, 事務所コード} の一覧（先頭は空欄）</returns>
		public string[,] GetJimusyoList(string cityCode_, string date_, string tetsuzuki_)
		{
			// Start and End are compared with date_ as ordinal strings, with both ends inclusive.
			// This follows date order only because all three use the same fixed eight-digit
			// yyyyMMdd form.
			return ToList(_master.Jimusyo.Rows.Cast<DataRow>()
				.Where(r => (string)r["City"] == cityCode_
					&& string.CompareOrdinal((string)r["Start"], date_) <= 0
					&& string.CompareOrdinal(date_, (string)r["End"]) <= 0
					&& ((string)r["Tetsuzuki"]).Split(',').Contains(tetsuzuki_)), true);
		}

		/// <summary>
		/// 市区町村コードから市区町村名を取得する
		/// </summary>
		/// <param name="cityCode_">市区町村コード</param>
		/// <returns>市区町村名（見つからないときは空文字）</returns>
		public string GetCityName(string cityCode_)
		{
			return GetName(_master.City, cityCode_);
		}

		/// <summary>
		/// 事務所コードから事務所名を取得する
		/// </summary>
		/// <param name="jimusyoCode_">事務所コード</param>
		/// <returns>事務所名（見つからないときは空文字）</returns>
		public string GetJimusyoName(string jimusyoCode_)
		{
			return GetName(_master.Jimusyo, jimusyoCode_);
		}

		#endregion

		#region プライベートメソッド

		/// <summary>
		/// コードから名称を取得する
		/// </summary>
		private static string GetName(DataTable table_, string code_)
		{
			// The first row whose code matches wins, and an unknown code gives an empty string.
			DataRow row = table_.Rows.Cast<DataRow>().FirstOrDefault(r => (string)r["Code"] == code_);
			return row == null ? "" : (string)row["Name"];
		}

		/// <summary>
		/// 行を {名称, コード} の配列にする
		/// </summary>
		private static string[,] ToList(System.Collections.Generic.IEnumerable<DataRow> rows_, bool isBlank_)
		{
			// The rows are put into an array first so their count is known before the result array
			// is sized.
			DataRow[] rows = rows_.ToArray();
			// With the blank row, data row i goes to array row i+1; for example, 3 matches give a
			// 4×2 array whose row 0 is {"", ""}.
			int offset = isBlank_ ? 1 : 0;
			string[,] list = new string[rows.Length + offset, 2];
			if (isBlank_)
			{
				list[0, 0] = "";
				list[0, 1] = "";
			}
			for (int i = 0; i < rows.Length; i++)
			{
				list[i + offset, 0] = (string)rows[i]["Name"];
				list[i + offset, 1] = (string)rows[i]["Code"];
			}
			return list;
		}

		#endregion
	}
}
