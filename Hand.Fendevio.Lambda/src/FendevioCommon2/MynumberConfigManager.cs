namespace Hand.Fendevio.FendevioCommon2
{
	/// <summary>
	/// マイナンバー設定の管理クラス
	/// </summary>
	public class MynumberConfigManager
	{
		/// <summary>
		/// 唯一のインスタンス
		/// </summary>
		private static MynumberConfigManager _instance;

		/// <summary>
		/// インスタンスを取得する
		/// </summary>
		/// <returns>インスタンス</returns>
		public static MynumberConfigManager GetInstance()
		{
			if (_instance == null)
			{
				_instance = new MynumberConfigManager();
			}
			return _instance;
		}

		/// <summary>
		/// 製品の種類（初起動時のメニュー用）
		/// </summary>
		public ProductType ProductType { get; set; }
	}
}
