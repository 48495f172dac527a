/*
 * Checks the data schema the program runs on, without any window. DataSetNewProc repeats
 * FormMain's new-data steps so the tests can inspect the DataManager and the menu table. The tests
 * confirm that typed tables survive the schema read and that new rows carry a default for every
 * column. They also check that the relations CalculateMain builds join columns of one type, and
 * that the menu data names exactly the listed screens.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Hand.Fendevio.Lambda;
using Xunit;

namespace Hand.Fendevio.Hotei30.Tests
{
	public class SchemaTests
	{
		/// <summary>
		/// FormMain.DataSetNewProc の手順（DB の作成、MenuData.xml と Hotei2018.xsd の読込、変更イベント登録、MainMenu の追加）
		/// </summary>
		private static DataManager DataSetNewProc(out MainMenuDataSet mainMenuDataSet)
		{
			DataManager dataManager = new DataManager();
			// The typed DB goes in first. The schema read then fills the existing typed tables, as
			// Assert.Same below shows, so typed rows and properties keep working.
			dataManager.DataSet = new DB();
			Assembly myAssembly = typeof(DB).Assembly;

			mainMenuDataSet = new MainMenuDataSet();
			Stream xmlStream = myAssembly.GetManifestResourceStream("Hand.Fendevio.Hotei30.MenuData.xml");
			// Both resources are read as UTF-8, and their names must match the embedded resource
			// names exactly, or GetManifestResourceStream returns null.
			mainMenuDataSet.ReadXml(new StreamReader(xmlStream, Encoding.GetEncoding("UTF-8")));

			xmlStream = myAssembly.GetManifestResourceStream("Hand.Fendevio.Hotei30.Hotei2018.xsd");
			dataManager.T.ReadXmlSchema(new StreamReader(xmlStream, Encoding.GetEncoding("UTF-8")));

			dataManager.DBChangeEventEntry();
			// Copy gives the DataManager its own MainMenu table, since a DataTable can belong to
			// only one DataSet.
			dataManager.T.Tables.Add(mainMenuDataSet.Tables["MainMenu"].Copy());
			return dataManager;
		}

		[Fact]
		public void DataSetNewProc_KeepsTypedTablesAndNewRowsReadTheirDefaults()
		{
			MainMenuDataSet menu;
			DataManager D = DataSetNewProc(out menu);

			// The DataManager's DataSet holds 25 tables in all, MainMenu included.
			Assert.Equal(25, D.T.Tables.Count);
			Assert.Same(((DB)D.T).KOBETU2, D.T.Tables["KOBETU2"]);
			Assert.True(D.T.Tables["MainMenu"].Rows.Count > 0);

			// DrawSHUYOU_2: a copy of KOBETU2 and NewKOBETU2Row, read without null checks
			DB.KOBETU2DataTable table = (DB.KOBETU2DataTable)((DB)D.T).KOBETU2.Copy();
			DB.KOBETU2Row row = table.NewKOBETU2Row();
			// Each cast throws InvalidCastException on DBNull, so these lines fail unless the
			// schema gives these columns defaults.
			Assert.Equal(0, (int)row["C440"]);
			Assert.Equal("", (string)row["C441"]);
			Assert.Equal(0m, (decimal)row["C447"]);

			// CalculateKOBETU6 reads the rows CreateInitDBRows made through their typed properties
			D.CreateInitDBRows("KOBETU2", 1);
			D.CreateInitDBRows("KOBETU6", 1);
			// Typed properties throw StrongTypingException on DBNull, so reading them proves that
			// CreateInitDBRows left no nulls; the first KOBETU6 row gets VIEWIDX 1.
			DB.KOBETU2Row row2_ = (DB.KOBETU2Row)D.T.Tables["KOBETU2"].Rows[0];
			DB.KOBETU6Row row6_ = (DB.KOBETU6Row)D.T.Tables["KOBETU6"].Rows[0];
			Assert.Equal(1, row6_.VIEWIDX);
			Assert.Equal(0, row2_.C401);
			Assert.Equal("", row2_.C1500);
			Assert.Equal(0, row6_.A_C1264);
			Assert.Equal(0, row6_.C1076);
		}

		[Fact]
		public void EveryColumnOfTheSchemaHasADefault()
		{
			DB db = new DB();
			List<string> noDefault = new List<string>();
			foreach (DataTable table in db.Tables)
			{
				DataRow row = table.NewRow();
				foreach (DataColumn column in table.Columns)
				{
					// Names are collected rather than asserted one by one, so a failure lists
					// every column that lacks a default.
					if (row.IsNull(column)) noDefault.Add(table.TableName + "." + column.ColumnName);
				}
			}
			Assert.Empty(noDefault);
		}

		[Fact]
		public void CalculateMainsRelationsJoinKeysOfOneType()
		{
			// CalculateMain.CreateRelation: parent table/column, child table/column
			string[,] relations = {
				{ "KSITYO1", "C1", "KSYAIN1", "C2" }, { "KMESAI1", "VIEWIDX", "KSYAIN1", "C1" },
				{ "KOBETU1", "VIEWIDX", "KSYAIN1", "C1" }, { "KOBETU1", "VIEWIDX", "KOBETU6", "VIEWIDX" },
				{ "KOBETU2", "VIEWIDX", "KOBETU1", "VIEWIDX" }, { "KOBETU2", "VIEWIDX", "KOBETU6", "VIEWIDX" },
				{ "KOBETU6", "VIEWIDX", "KSYAIN1", "C1" }, { "KOBETU7", "VIEWIDX", "KSYAIN1", "C1" },
				{ "HOUSYU1", "VIEWIDX", "KJUKYU1", "C1" } };
			DB T = new DB();
			for (int i = 0; i < relations.GetLength(0); i++)
			{
				// With createConstraints false only the relation is added. Relations.Add still
				// throws when parent and child columns differ in type, which is what this test
				// checks, and a misspelt name gives a null column, which also throws.
				T.Relations.Add("R" + i, T.Tables[relations[i, 0]].Columns[relations[i, 1]], T.Tables[relations[i, 2]].Columns[relations[i, 3]], false);
			}
			Assert.Equal(relations.GetLength(0), T.Relations.Count);
		}

		[Fact]
		public void MenuDataGivesEveryTopGroupItsScreens()
		{
			MainMenuDataSet menu;
			DataSetNewProc(out menu);
			// An empty filter selects every row, and the sort by MENU then VIEWIDX gives the menu
			// order.
			DataRow[] rows = menu.Tables["MainMenu"].Select("", "MENU, VIEWIDX");

			// FormMain.TOP_MENU_DATA
			foreach (string key in new[] { "KIHON", "NENTYO", "TYOSYO", "GOKEI", "NOFU", "HAITO", "ITIRAN", "DENSHI", "MYNUM" })
			{
				Assert.Contains(rows, r => (string)r["MENU"] == key);
			}

			// FormMain.GetForm's screens, each opened as "ID_KUBUN" (the names HoteiHelp.GetHelpPage knows)
			string[] screens = {
				"KKIHON_KIHON", "KSITYO_KIHON", "KSYAIN_KIHON", "KJUKYU_KIHON", "KFUDOU_KIHON", "KZKIHO_KIHON", "KZDAIS_KIHON",
				"KMESAI_NENTYO", "TMESAI_NENTYO", "KOBETU_NENTYO", "SOKATU_NENTYO",
				"TAISYK_TYOSYO", "GOTRAN_TYOSYO", "HOUSYU_TYOSYO", "SIYORY_TYOSYO", "YZRIUK_TYOSYO", "ASSENN_TYOSYO", "HIKYJU_TYOSYO",
				"GHOTEI_GOKEI", "GHKYJU_GOKEI", "NIPPAN_NOFU", "NNOTOK_NOFU", "NHOSYU_NOFU", "HAITOU_HAITO", "GHAITO_HAITO", "DKIHON_DENSHI" };
			// Each screen is keyed as ID_KUBUN, so ID KSYAIN with KUBUN KIHON becomes
			// KSYAIN_KIHON.
			HashSet<string> opened = new HashSet<string>(rows.Select(r => r["ID"] + "_" + r["KUBUN"]));
			Assert.All(screens, s => Assert.Contains(s, opened));
			// The reverse check keeps the menu from naming a screen outside the list, with
			// MEMO00_KIHON as the only extra allowed.
			Assert.All(opened, s => Assert.True(s == "MEMO00_KIHON" || screens.Contains(s), s));
		}
	}
}
