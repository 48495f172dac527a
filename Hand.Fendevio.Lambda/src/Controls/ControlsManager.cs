/*
 * Reads the screen's horizontal DPI once, on the first GetInstance call, and turns it into the
 * pixel width of one grid unit (one half-width character) for laying out input areas.
 */
using System;
using System.Drawing;

namespace Hand.Fendevio.Lambda.Controls
{
	/// <summary>
	/// コントロールの表示倍率（DPI）を管理します。
	/// </summary>
	public class ControlsManager
	{
		/// <summary>96DPI での升目（半角1文字）の幅</summary>
		private const double BASE_UNIT_WIDTH = 7.0;

		private static ControlsManager _instance;

		private float _dpi;

		private ControlsManager()
		{
			try
			{
				// The graphics for a null window handle come from the screen. If that fails, the
				// DPI falls back to 96, which makes the unit width exactly 7 pixels.
				using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
				{
					_dpi = g.DpiX;
				}
			}
			catch
			{
				_dpi = 96f;
			}
		}

		/// <summary>
		/// インスタンスを取得します。
		/// </summary>
		public static ControlsManager GetInstance()
		{
			if (_instance == null) _instance = new ControlsManager();
			return _instance;
		}

		/// <summary>
		/// 画面の DPI
		/// </summary>
		public float DPI
		{
			get { return _dpi; }
		}

		/// <summary>
		/// 升目（半角1文字）の幅（ピクセル）。升目の数にかけて入力エリアの幅にします。
		/// </summary>
		public double AdjustmentWidth
		{
			// The width scales linearly from 7 pixels at 96 DPI. For example, 144 DPI gives 7 ×
			// 144 / 96 = 10.5 pixels.
			get { return BASE_UNIT_WIDTH * _dpi / 96.0; }
		}
	}
}
