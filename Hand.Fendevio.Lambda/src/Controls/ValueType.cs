namespace Hand.Fendevio.Lambda.Controls
{
	/// <summary>
	/// セルの値の型です。
	/// </summary>
	public enum ValueType
	{
		/// <summary>文字列</summary>
		文字列 = 0,
		/// <summary>数値（整数部 MaxInt 桁、小数部 MaxDec 桁）</summary>
		数値 = 1,
		/// <summary>数値（9桁、入力用）</summary>
		decimal9 = 2,
		/// <summary>数値（9桁、表示用）</summary>
		decimal9W = 3,

		/// <summary>文字列の別名</summary>
		String = 文字列,
		/// <summary>数値の別名</summary>
		Int = 数値,
	}
}
