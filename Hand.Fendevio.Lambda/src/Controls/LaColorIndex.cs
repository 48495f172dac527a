using System.Drawing;

namespace Hand.Fendevio.Lambda.Controls
{
	/// <summary>
	/// セルの文字色の一覧です。
	/// </summary>
	public static class LaColorIndex
	{
		/// <summary>入力セルの文字色</summary>
		public static Color IndexFGInput { get { return Color.Black; } }

		/// <summary>計算（マクロ）セルの文字色</summary>
		public static Color IndexFGMacro { get { return Color.Blue; } }

		/// <summary>計算（マクロ）セルを入力で上書きした文字色</summary>
		public static Color IndexFGMacroInput { get { return Color.DarkGreen; } }

		/// <summary>計算（マクロ）セルが入力不可のときの文字色</summary>
		public static Color IndexFGMacroDisabled { get { return Color.Gray; } }
	}
}
