using System;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda.MyNumberInput
{
	/// <summary>
	/// 誤ったマイナンバーを無効にし、正しい番号を記録するダイアログです。
	/// </summary>
	public class DialogMynumberInvalid : Form
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="dataManager_">データマネージャ</param>
		/// <param name="activeGrid_">操作中のグリッド</param>
		/// <param name="tabName_">タブ名</param>
		public DialogMynumberInvalid(DataManager dataManager_, MynumberGrid activeGrid_, string tabName_)
		{
			throw new NotImplementedException("My Number input and store");
		}

		/// <summary>
		/// 正しいマイナンバー
		/// </summary>
		public string CorrectMynumber { get; private set; }

		/// <summary>
		/// 無効にしたマイナンバー
		/// </summary>
		public string InvalidMynumber { get; private set; }
	}
}
