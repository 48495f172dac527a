// Stands in for the client of the maker's licence service (LicenseDataManager), which asks that
// service whether this installation holds a licence for the product. The service cannot be had,
// so this stand-in always refuses: no key, setting, date or class makes the licence pass.
// Compiled into Lambda.dll (namespace Hand.Fendevio.Lambda) by Lambda.csproj.
using Hand.Fendevio.FendevioCommon2;

namespace Hand.Fendevio.Lambda
{
	/// <summary>
	/// ライセンス情報（ライセンスサービスのクライアント）
	/// </summary>
	public class LicenseDataManager
	{
		#region メンバ変数の定義

		/// <summary>ライセンスが確認できたか</summary>
		private bool _isLicensed = false;
		/// <summary>確認結果のメッセージ</summary>
		private string _message = "";

		#endregion

		#region プロパティ

		/// <summary>
		/// ライセンスが確認できたか
		/// </summary>
		public bool IsLicensed
		{
			get { return _isLicensed; }
		}

		/// <summary>
		/// 確認結果のメッセージ
		/// </summary>
		public string Message
		{
			get { return _message; }
		}

		#endregion

		#region パブリックメソッド

		/// <summary>
		/// 製品のライセンスをライセンスサービスに確認する
		/// </summary>
		/// <param name="product_">製品</param>
		/// <param name="productID_">製品ID</param>
		/// <returns>ライセンスが確認できたときは true（この代替では常に false）</returns>
		public bool CheckLicense(ProductType product_, string productID_)
		{
			_isLicensed = false;
			_message = "ライセンスサービスに接続できないため、" + product_.ToString() + " のライセンスを確認できませんでした。";
			return _isLicensed;
		}

		#endregion
	}
}
