// Stand-in for the client of the maker's My Number cloud service (sign-in, customer/user IDs,
// password, verify key, proxy settings; DataManager.LinkD, used when X_Cloud == 1).
// The service cannot be had: this client is never logged in and reaches no server. It keeps the
// settings the program gives it and the table of cloud IDs the e-filing output collects.
using System.ComponentModel;
using System.Data;

namespace Hand.Fendevio.MyNumberAPI
{
	/// <summary>
	/// マイナンバー管理サービスとの連携データ管理クラス
	/// </summary>
	public class LinkDataManager : Component
	{
		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public LinkDataManager()
		{
			mynumberT = new MynumberDataSet();
		}

		#endregion

		#region プロパティ

		/// <summary>
		/// サービスに照会するマイナンバーの履歴（テーブル mynumber）
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public MynumberDataSet mynumberT { get; private set; }

		/// <summary>
		/// サインインしているか否か（サービスに接続しないので常に false）
		/// </summary>
		public bool IsLogin
		{
			get { return false; }
			set { }
		}

		public string CustomerID { get; set; }
		public string CustomerIDLambda { get; set; }
		public string DataID { get; set; }
		public string Hash { get; set; }
		public string IsAccessAuthority { get; set; }
		public string IsEditAuthority { get; set; }
		public bool IsGroupAuthority { get; set; }
		public bool IsMenuSignIn { get; set; }
		public bool IsUseProxyServer { get; set; }
		public string PaID { get; set; }
		public string Password { get; set; }
		public string ProxyPassword { get; set; }
		public string ProxyUserName { get; set; }
		public string UserID { get; set; }
		public string VerifyKey { get; set; }

		#endregion
	}

	/// <summary>
	/// マイナンバーの履歴データセット
	/// </summary>
	public class MynumberDataSet : DataSet
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public MynumberDataSet() : base("mynumberT")
		{
			mynumber = Tables.Add("mynumber");
			mynumber.Columns.Add("mynumber_id_cloud", typeof(string)).DefaultValue = "";
		}

		/// <summary>
		/// マイナンバーの履歴（mynumber_id_cloud）
		/// </summary>
		public DataTable mynumber { get; private set; }
	}
}
