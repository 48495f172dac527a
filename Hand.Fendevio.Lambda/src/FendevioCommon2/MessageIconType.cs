/*
 * Chooses the system icon shown by MessageManager's dialog; unknown values show Information.
 */
namespace Hand.Fendevio.FendevioCommon2
{
	/// <summary>
	/// メッセージのアイコンの種類
	/// </summary>
	public enum MessageIconType
	{
		Question,
		Information,
		Warning,
		Error
	}
}
