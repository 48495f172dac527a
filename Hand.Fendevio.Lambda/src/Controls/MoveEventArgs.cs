using System;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda.Controls
{
	/// <summary>
	/// キー操作でセルを移動する際のイベント引数です。
	/// </summary>
	public class MoveEventArgs : EventArgs
	{
		/// <summary>
		/// 移動元のフィールド番号
		/// </summary>
		public string FNo { get; set; }

		/// <summary>
		/// 移動のきっかけになったキー
		/// </summary>
		public KeyEventArgs KeyEventArgs { get; set; }

		/// <summary>
		/// true にすると既定の移動（Cell.Move*）を行いません。
		/// </summary>
		public bool Handled { get; set; }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="fno_">移動元のフィールド番号</param>
		/// <param name="e_">キー</param>
		public MoveEventArgs(string fno_, KeyEventArgs e_)
		{
			this.FNo = fno_;
			this.KeyEventArgs = e_;
		}
	}
}
