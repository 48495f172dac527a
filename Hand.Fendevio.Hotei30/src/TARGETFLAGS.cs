namespace Hand.Fendevio.Hotei30
{
	/// <summary>
	/// マイナンバー確認リストの印字対象（InjiSetteiItemCFMLST.InjiTarget の値。0 はすべて）
	/// </summary>
	public class TARGETFLAGS
	{
		/// <summary>番号が未入力のもの</summary>
		public const int NUMBER_INPUT = 1;
		/// <summary>エラーのあるもの</summary>
		public const int NUMBER_ERROR = 2;
	}
}
