/*
 * Checks the help page ZeirishiDialogHelpNo gives for the tax accountant master dialog: 117 for
 * the 法定調書 product and 0 for the Hotei30 product type.
 */
using Hand.Fendevio.FendevioCommon2;
using Hand.Fendevio.Lambda;
using Xunit;

namespace Hand.Fendevio.Hotei30.Tests
{
	public class LambdaHelpTests
	{
		[Fact]
		public void ZeirishiDialogHelpNo_HoteiGivesItsOwnPagesAndUnknownProductGivesZero()
		{
			int page = LambdaHelp.ZeirishiDialogHelpNo(ProductType.法定調書, LambdaHelp.ZeirishiDialogType.税理士情報マスター);
			Assert.Equal(117, page);
			Assert.Equal(0, LambdaHelp.ZeirishiDialogHelpNo(ProductType.Hotei30, LambdaHelp.ZeirishiDialogType.税理士情報マスター));
		}
	}
}
