namespace Hand.Fendevio.Shared
{
	/// <summary>
	/// 切替項目の値
	/// </summary>
	public enum Toggle : byte
	{
		/// <summary>オン</summary>
		ON = 1
	}
}
