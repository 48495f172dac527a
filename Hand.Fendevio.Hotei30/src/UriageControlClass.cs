namespace Hand.Fendevio.Hotei30
{
	/// <summary>
	/// 複数枚１組の支払調書の印刷で使う定数
	/// </summary>
	public class UriageControlClass
	{
		/// <summary>
		/// 印刷する伝票のVIEWIDX
		/// </summary>
		public enum VIEWINDEX
		{
			/// <summary>空き（印刷するレコードがない）</summary>
			INVALID = -1
		}

		/// <summary>
		/// １組の中の何枚目か（描画クラスの DataRows の位置。１枚目は 0）
		/// </summary>
		public enum VIEW_PAGE
		{
			/// <summary>２枚目</summary>
			PAGE_2 = 1,
			/// <summary>３枚目</summary>
			PAGE_3 = 2,
			/// <summary>４枚目</summary>
			PAGE_4 = 3
		}
	}
}
