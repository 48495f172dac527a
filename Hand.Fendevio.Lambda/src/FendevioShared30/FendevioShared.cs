using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.FendevioShared30
{
	/// <summary>
	/// 製品共通の印刷処理
	/// </summary>
	public static class FendevioShared
	{
		#region パブリックメソッド

		/// <summary>
		/// 帳票が全選択の対象であるか否か
		/// 製品の印刷ダイアログが個別に判定しない帳票は、すべて全選択の対象とする
		/// </summary>
		/// <param name="dm_">データ管理</param>
		/// <param name="cellID_">帳票のID</param>
		public static bool IsSelect(DataManager dm_, string cellID_)
		{
			return true;
		}

		#endregion
	}
}
