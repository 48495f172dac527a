using System;
using System.Windows.Forms;
using Hand.Fendevio.FendevioCommon2;

namespace Hand.Fendevio.Lambda.MyNumberInput
{
	/// <summary>
	/// マイナンバーの CSV 入出力ダイアログです。
	/// </summary>
	public class FormMyNumberIO : Form
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="owner_">マイナンバー入力画面</param>
		public FormMyNumberIO(FormMyNumberBase owner_)
		{
			throw new NotImplementedException("My Number input and store");
		}

		/// <summary>
		/// マイナンバー入力画面のメッセージ
		/// </summary>
		public MessageManager MessageManKobetu { get; set; }
	}
}
