/*
 * xUnit tests covering the Utility rounding helpers, the negative clamp and era-name lookups,
 * exception-to-message-code mapping, and a ConfigManager save and reload round trip. The config
 * test changes the instance returned by GetInstance, so it resets the values it touched before it
 * finishes.
 */
using System.IO;
using Hand.Fendevio.FendevioCommon2;
using Hand.Fendevio.Lambda;
using Xunit;

namespace Hand.Fendevio.Hotei30.Tests
{
	public class UtilityTests
	{
		[Fact]
		public void RoundDown_TruncatesToTenToTheNTowardZero()
		{
			// 源泉税 × 1.021 の 100 円未満切捨て（CalculateKOBETU6）
			Assert.Equal(12600m, Utility.RoundDown(12345m * 1.021m, 2));
			// 1,000 円未満切捨て、整数化
			Assert.Equal(123000m, Utility.RoundDown(123999m, 3));
			// 1799999 / 4000 is 449.99975, so truncation gives 449 even when the value is almost
			// at the next integer.
			Assert.Equal(449m, Utility.RoundDown(1799999m / 4000, 0));
			// 負の端数は 0 に向かって切り捨てる（銭の表示で Math.Abs を取る呼び出し側の前提）
			Assert.Equal(-23m, Utility.RoundDown(-1.234m % 1.0m * 100, 0));
		}

		[Fact]
		public void RoundUp_RaisesAnyFractionAwayFromZero()
		{
			// 1000001 × 0.5 + 12500 is 512500.5, and any fraction at all raises it to 512501.
			Assert.Equal(512501m, Utility.RoundUp(1000001m * 0.5m + 12500, 0));
			// A value with no fraction is returned unchanged.
			Assert.Equal(1000m, Utility.RoundUp(1000m, 0));
			// Rounding is away from zero, so -1.1 becomes -2 and not -1.
			Assert.Equal(-2m, Utility.RoundUp(-1.1m, 0));
		}

		[Fact]
		public void NegativeToZeroAndGengo_WorkAsExtensions()
		{
			Assert.Equal(0m, (-5m).NegativeToZero());
			Assert.Equal(4, "平".GengoNo());
			Assert.Equal(5, Utility.GengoNo("令和"));
			Assert.Equal(0, "".GengoNo());
			Assert.Equal("令和", Utility.GengoFromShort("令"));
			Assert.Equal("平成", Utility.GengoFromShort("平成"));
		}

		[Fact]
		public void JudgmentException_ClassifiesFileErrors()
		{
			// An IOException with this HResult maps to M20, while an exception type with no
			// mapping gets an empty code.
			Assert.Equal("M20", new LambdaException("", new IOException("full", unchecked((int)0x80070070))).JudgmentException(ExceptionSituation.FileOutput));
			Assert.Equal("M18", new LambdaException("", new System.UnauthorizedAccessException()).JudgmentException(ExceptionSituation.FileOutput));
			Assert.Equal("M17", new LambdaException("", new System.OutOfMemoryException()).JudgmentException(ExceptionSituation.OutOfMemory));
			Assert.Equal("", new LambdaException("", new System.FormatException()).JudgmentException(ExceptionSituation.FileOutput));
		}

		[Fact]
		public void ConfigManager_SavesAndReloadsSettings()
		{
			ConfigManager config = ConfigManager.GetInstance();
			config.Setting.TextEncoding = (int)TextEncodings.UTF8;
			config.Setting.HoteiSetting.PrintOption.Hitokumi = 2;
			// Clearing first makes the added item Items[0] after the reload.
			config.Setting.HoteiSetting.Syain1.MappingData.Items.Clear();
			config.Setting.HoteiSetting.Syain1.MappingData.Items.Add(new MappingItem(6, 3, "氏名"));
			config.Save();

			config.Setting.TextEncoding = 0;
			// Replacing these in memory before Load means the assertions can only pass if the
			// values were read back from the file.
			config.Setting.HoteiSetting = new HoteiSetting();
			config.Load();

			Assert.Equal((int)TextEncodings.UTF8, config.Setting.TextEncoding);
			Assert.Equal(2, config.Setting.HoteiSetting.PrintOption.Hitokumi);
			MappingItem item = (MappingItem)config.Setting.HoteiSetting.Syain1.MappingData.Items[0];
			Assert.Equal(6, item.Index);
			Assert.Equal("氏名", item.ColumnName);
			File.Delete(config.FilePath);
			// the other tests read the defaults
			config.Setting.TextEncoding = (int)TextEncodings.ShiftJIS;
			config.Setting.HoteiSetting = new HoteiSetting();
		}
	}
}
