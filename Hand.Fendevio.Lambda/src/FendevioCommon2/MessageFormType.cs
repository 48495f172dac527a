namespace Hand.Fendevio.FendevioCommon2
{
	/// <summary>
	/// 変換ダイアログのメッセージの種類
	/// </summary>
	public enum MessageFormType
	{
		前年度登録未読込
	}
}
