/*
 * Queries the master data file through MasterFileLibrary: prefecture and city codes, the cities of
 * a prefecture, the offices of a city, and what comes back for unknown input. The constructor
 * loads the file before each test, since xUnit builds a new instance of the class for every test.
 */
using System;
using Hand.Fendevio.Athena.DenshiMaster2;
using Hand.Fendevio.FendevioCommon2;
using Xunit;

namespace Hand.Fendevio.Hotei30.Tests
{
	public class MasterFileLibraryTests
	{
		public MasterFileLibraryTests()
		{
			// the Master.xml shipped next to the program
			MasterFileLibrary.Load(FendevioCommonConfigManager.GetInstance().MasterFilePath);
		}

		[Fact]
		public void MunicipalityScreenListsCitiesOfThePrefectureAndTheirOffices()
		{
			MasterFileLibrary lib = new MasterFileLibrary();
			string pref = lib.GetPrefectureCode("東京都");
			Assert.Equal("13", pref);

			string[,] cities = lib.GetCityList(pref, true);
			// Row 0 of the city list has an empty code, so real cities start at row 1, which is
			// where the search and the prefix check begin.
			Assert.Equal("", cities[0, 1]);
			int i = 1;
			while (i < cities.GetLength(0) && cities[i, 1] != "131016") i++;
			Assert.True(i < cities.GetLength(0));
			Assert.Equal("千代田区", cities[i, 0]);
			for (int j = 1; j < cities.GetLength(0); j++)
			{
				Assert.StartsWith("13", cities[j, 1]);
			}
			Assert.Equal("千代田区", lib.GetCityName("131016"));

			string today = DateTime.Now.ToString("yyyyMMdd");
			string[,] offices = lib.GetJimusyoList("131016", today, "502");
			// The list has two rows, and row 1 holds an office whose name GetJimusyoName finds
			// again from its code.
			Assert.Equal(2, offices.GetLength(0));
			Assert.Equal(offices[1, 0], lib.GetJimusyoName(offices[1, 1]));
			Assert.NotEqual("", offices[1, 0]);
		}

		[Fact]
		public void UnknownCodesAndOtherProceduresFindNothing()
		{
			MasterFileLibrary lib = new MasterFileLibrary();
			Assert.Equal("", lib.GetPrefectureCode("東京"));
			Assert.Equal("", lib.GetCityName("999999"));
			// For unknown input the lists keep only their first row, and lookups of codes and
			// names return empty strings.
			Assert.Equal(1, lib.GetJimusyoList("131016", "20180101", "999").GetLength(0));
			Assert.Equal(1, lib.GetCityList("", true).GetLength(0));
			Assert.NotEqual("", MasterFileLibrary.GetMasterFileVersion());
		}
	}
}
