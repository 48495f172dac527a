using System.ComponentModel;

using Hand.Fendevio.FendevioCipher;
using Hand.Fendevio.MyNumberAPI;

namespace Hand.Fendevio.Lambda
{
	/// <summary>
	/// データマネージャー（マイナンバーの保管先）
	/// </summary>
	public partial class DataManager
	{
		/// <summary>
		/// マイナンバーの暗号化ファイル（X_Cloud = 0）
		/// </summary>
		[Browsable(false)]
		public CipherDataManager CipherD { get; set; }

		/// <summary>
		/// マイナンバーのクラウド連携（X_Cloud = 1）
		/// </summary>
		[Browsable(false)]
		public LinkDataManager LinkD { get; set; }
	}
}
