namespace Hand.Fendevio.FendevioCommon2
{
	/// <summary>
	/// テキスト取込みのパターン（保存された取込みレイアウト）
	/// </summary>
	public class HoteiImportPattern
	{
		/// <summary>
		/// 未保存のパターンか否か
		/// </summary>
		public bool IsEmpty { get; set; } = true;

		/// <summary>
		/// パターン名
		/// </summary>
		public string PaternName { get; set; } = "";

		/// <summary>
		/// 取込み開始行
		/// </summary>
		public int StartRowIndex { get; set; }

		/// <summary>
		/// タイトル行
		/// </summary>
		public int TitleRowIndex { get; set; }

		/// <summary>
		/// 最終行が合計行か否か
		/// </summary>
		public bool IsGokeiRow { get; set; }

		/// <summary>
		/// 氏名（0:一列、それ以外:姓と名）
		/// </summary>
		public int Shimei { get; set; }

		/// <summary>
		/// フリガナ（0:一列、それ以外:セイとメイ）
		/// </summary>
		public int Furigana { get; set; }

		/// <summary>
		/// 住所（0:一列、それ以外:二列）
		/// </summary>
		public int Address { get; set; } = 1;

		/// <summary>
		/// 郵便番号（0, 1, 2）
		/// </summary>
		public int Yubin { get; set; }

		/// <summary>
		/// 日付の形式
		/// </summary>
		public int Date { get; set; }

		/// <summary>
		/// 項目と列の対応
		/// </summary>
		public MappingItems MappingData { get; set; } = new MappingItems();
	}
}
