/*
 * Helpers for schema checks: a test for whether any KZKIHO data exists, and an eLTax mail address
 * check that returns an empty string on success or the message of the first rule that fails.
 */
using System.Collections.Generic;

using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.SchemaCheck
{
	/// <summary>
	/// スキーマチェックのユーティリティ
	/// </summary>
	public static class SchemaUtility
	{
		#region 定数

		/// <summary>
		/// eLTAX のメールアドレスの最大文字数
		/// </summary>
		private const int MAIL_ADDRESS_MAX_LENGTH = 64;

		#endregion

		#region パブリックメソッド

		/// <summary>
		/// 給与所得者の扶養控除等申告書等（KZKIHO）のデータがあるか否か
		/// </summary>
		/// <param name="D">データ管理</param>
		public static bool IsExistKZKIHOData(DataManager D)
		{
			// 税理士情報（KZKIHO_T_～）のいずれかに 0・空以外の値があればデータあり
			return D.IsExistHashData("KZKIHO", new Dictionary<string, string>(), new List<string>(D.Values.Keys));
		}

		/// <summary>
		/// メールアドレスが eLTAX の規則に合うか確認する
		/// </summary>
		/// <param name="mailAddress_">メールアドレス</param>
		/// <returns>合えば空文字、合わなければエラー内容</returns>
		public static string CheckMailAddress_eLTAX(string mailAddress_)
		{
			// Length is checked first and counts UTF-16 characters.
			if (mailAddress_.Length > MAIL_ADDRESS_MAX_LENGTH)
			{
				return "メールアドレスは" + MAIL_ADDRESS_MAX_LENGTH + "文字以内で入力してください。";
			}
			// Any character outside the allowed set stops the check with the character message, so
			// full-width characters fail here before the format is checked.
			foreach (char c in mailAddress_)
			{
				// 半角英数字と記号（. - _ @）のみ
				if (!((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9') || c == '.' || c == '-' || c == '_' || c == '@'))
				{
					return "メールアドレスは半角英数字と記号（. - _ @）で入力してください。";
				}
			}
			string[] parts = mailAddress_.Split('@');
			// 「@」は一つ、その前後は空でなく、ドメインは「.」で区切られ空の部分がない
			if (parts.Length != 2 || parts[0] == "" || parts[1].IndexOf('.') < 0
				|| parts[1].StartsWith(".") || parts[1].EndsWith(".") || parts[1].Contains(".."))
			{
				return "メールアドレスの形式が正しくありません。";
			}
			return "";
		}

		#endregion
	}
}
