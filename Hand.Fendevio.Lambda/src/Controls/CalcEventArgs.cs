using System;

namespace Hand.Fendevio.Lambda.Controls
{
	/// <summary>
	/// セルの値を確定して計算する前のイベント引数です。
	/// </summary>
	public class CalcEventArgs : EventArgs
	{
		/// <summary>
		/// フィールド番号
		/// </summary>
		public string FNo { get; set; }

		/// <summary>
		/// 入力された新しい値（文字列）
		/// </summary>
		public string Value { get; set; }

		/// <summary>
		/// true にすると入力を取り消します。
		/// </summary>
		public bool Handled { get; set; }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="fno_">フィールド番号</param>
		/// <param name="value_">入力された値</param>
		public CalcEventArgs(string fno_, string value_)
		{
			this.FNo = fno_;
			this.Value = value_;
		}
	}
}
