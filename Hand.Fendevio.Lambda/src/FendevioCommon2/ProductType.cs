/*
 * Names the product kinds; the values count from zero in declared order.
 */
namespace Hand.Fendevio.FendevioCommon2
{
	/// <summary>
	/// 製品の種類
	/// </summary>
	public enum ProductType
	{
		YenAhead,
		Hotei30,
		消費税,
		内訳書,
		法定調書,
		相続房,
		法人房,
		原価房,
		所得房
	}
}
