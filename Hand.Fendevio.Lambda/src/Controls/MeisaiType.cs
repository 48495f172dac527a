/*
 * Reduces the many layout names used by screens to two values. Every alias has the value 0, so any
 * of them parsed from text compares equal to Normal, and only TableType turns on the horizontal
 * layout.
 */
namespace Hand.Fendevio.Lambda.Controls
{
	/// <summary>
	/// RowList のレイアウト種別です。
	/// </summary>
	/// <remarks>
	/// 画面ごとに別名で書かれていますが、レイアウトは二通りです。
	/// 明細を縦に並べる標準型（既定値）と、明細を横に並べる表型（TableType）です。
	/// </remarks>
	public enum MeisaiType
	{
		/// <summary>標準（明細を縦に並べる）</summary>
		Normal = 0,
		/// <summary>表型（明細を横に並べ、左にヘッダ、右にフッタ）</summary>
		TableType = 1,

		#region 標準の別名
		/// <summary>
		/// These aliases share Normal's value and are not separate layouts.
		/// </summary>
		ノーマル = Normal,
		Meisai = Normal,
		Body = Normal,
		NotMeisai = Normal,
		Lin = Normal,
		Type1 = Normal,
		型１ = Normal,
		rowList = Normal,
		Style1 = Normal,
		Disp = Normal,
		Select = Normal,
		SC = Normal,
		移動出力 = Normal,
		テキストオリエンテッドグリッド = Normal,
		#endregion
	}
}
