using System;

namespace Hand.Fendevio.Lambda.Controls
{
	/// <summary>
	/// 入力エリア（la* コントロール）を表示する前のサイズ変更イベント引数です。
	/// </summary>
	public class SizeChangeEventArgs : EventArgs
	{
		/// <summary>
		/// フィールド番号
		/// </summary>
		public string FNo { get; set; }

		/// <summary>
		/// 入力エリアの幅（ピクセル）
		/// </summary>
		public int Width { get; set; }

		/// <summary>
		/// true にすると Width をそのまま使います。
		/// </summary>
		public bool Handled { get; set; }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="fno_">フィールド番号</param>
		/// <param name="width_">既定の幅</param>
		public SizeChangeEventArgs(string fno_, int width_)
		{
			this.FNo = fno_;
			this.Width = width_;
		}
	}
}
