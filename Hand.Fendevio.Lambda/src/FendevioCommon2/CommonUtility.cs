/*
 * Moves a form so that it lies inside the working area of the screen that holds most of it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Hand.Fendevio.FendevioCommon2
{
	/// <summary>
	/// 共通ユーティリティ
	/// </summary>
	public static class CommonUtility
	{
		/// <summary>
		/// フォームが画面の作業領域からはみ出さないよう位置を調整する
		/// </summary>
		/// <param name="form">フォーム</param>
		public static void FormLocationAdjust(this Form form)
		{
			Rectangle area = Screen.GetWorkingArea(form.DesktopBounds);
			int x = form.DesktopLocation.X;
			int y = form.DesktopLocation.Y;

			if (x + form.Width > area.Right)
			{
				x = area.Right - form.Width;
			}
			if (y + form.Height > area.Bottom)
			{
				y = area.Bottom - form.Height;
			}
			// Overflow past the right or bottom is handled first, then the left and top limits
			// win: a 400-wide form at x 1700 in an area ending at 1920 moves to 1520, and a form
			// wider than the area sits at area.Left.
			form.DesktopLocation = new Point(x < area.Left ? area.Left : x, y < area.Top ? area.Top : y);
		}
	}
}
