using System;

using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.SchemaCheck
{
	/// <summary>
	/// スキーマチェックのユーティリティ
	/// </summary>
	public static class SchemaUtility
	{
		#region パブリックメソッド

		/// <summary>
		/// 給与所得者の扶養控除等申告書等（KZKIHO）のデータがあるか否か
		/// </summary>
		/// <param name="D">データ管理</param>
		public static bool IsExistKZKIHOData(DataManager D)
		{
			throw new NotImplementedException("E-filing checks and output");
		}

		/// <summary>
		/// メールアドレスが eLTAX の規則に合うか確認する
		/// </summary>
		/// <param name="mailAddress_">メールアドレス</param>
		/// <returns>合えば空文字、合わなければエラー内容</returns>
		public static string CheckMailAddress_eLTAX(string mailAddress_)
		{
			throw new NotImplementedException("E-filing checks and output");
		}

		#endregion
	}
}
