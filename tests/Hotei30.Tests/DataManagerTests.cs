/*
 * Unit tests for DataManager that build an in-memory DataSet with one KSYAIN1 table and check
 * saving and loading, loading of an older table layout, attribute checks, single-field
 * conversions, list fields and when a calculation starts. Every test calls MakeManager, which must
 * assign DataSet before DBChangeEventEntry and adds the MainMenu table afterwards. RecordingCalc,
 * once constructed with a manager, receives each calculation that manager starts, so tests can
 * count the calls and inspect their event arguments.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Hand.Fendevio.Lambda;
using Xunit;

namespace Hand.Fendevio.Hotei30.Tests
{
	public class DataManagerTests
	{
		/// <summary>Records every calculation the DataManager starts and writes a field while calculating.</summary>
		private class RecordingCalc : CalcManager
		{
			/// <summary>
			/// Each Execute call appends its event arguments in order, so tests can index the calls
			/// by position and check their concrete type.
			/// </summary>
			public List<EventArgs> Calls = new List<EventArgs>();

			public RecordingCalc(DataManager dm) : base(dm) { }

			/// <summary>
			/// Rows[0] needs at least one KSYAIN1 row, so tests using this class create one first;
			/// each run adds 1 to KKIHON_T_9_9_9, and the final count of 3 after three runs shows
			/// these writes inside Execute never start another calculation.
			/// </summary>
			public override void Execute(object sender_, EventArgs eventArgs_)
			{
				Calls.Add(eventArgs_);
				D["KKIHON_T_9_9_9"].C += 1;
				D.T.Tables["KSYAIN1"].Rows[0]["C11"] = 1m;
			}
		}

		/// <summary>
		/// withC12 adds the C12 string column, so the same table can be made in a newer and an
		/// older layout; the older-layout test saves one and loads it into the other.
		/// </summary>
		private static DataSet MakeDataSet(bool withC12)
		{
			DataSet ds = new DataSet("DB");
			DataTable t = ds.Tables.Add("KSYAIN1");
			t.Columns.Add("VIEWIDX", typeof(int)).DefaultValue = 0;
			t.Columns.Add("C1", typeof(int)).DefaultValue = 0;
			t.Columns.Add("C11", typeof(decimal)).DefaultValue = 0m;
			t.Columns.Add("A_C11", typeof(byte)).DefaultValue = (byte)0;
			if (withC12) t.Columns.Add("C12", typeof(string)).DefaultValue = "";
			return ds;
		}

		private static DataManager MakeManager(bool withC12)
		{
			DataManager dm = new DataManager();
			dm.DataSet = MakeDataSet(withC12);
			// DBChangeEventEntry runs only after DataSet is set; the tests that count calculations
			// depend on column changes in KSYAIN1 reaching the calculation.
			dm.DBChangeEventEntry();
			// The save-and-load test fills this ID column and expects it back after loading.
			dm.T.Tables.Add("MainMenu").Columns.Add("ID", typeof(string));
			dm.Edition = 2018;
			dm.Version = "2.0";
			dm.Ban = "30";
			// Encrypted saving is the default here; the older-layout test switches to plain SQLite
			// before saving.
			dm.SaveDBType = DBType.SQLiteEncrypt;
			return dm;
		}

		[Fact]
		public void SaveEncryptedAndLoad_GivesSameTablesFieldsAndVersionAndRunsAfterLoad()
		{
			// GetTempFileName creates an empty file that Save writes over; finally also removes
			// the .mynumber file saved beside it.
			string path = Path.GetTempFileName();
			try
			{
				DataManager dm = MakeManager(true);
				dm.CipherD = new FendevioCipher.CipherDataManager();
				dm.T.Tables["MainMenu"].Rows.Add("KIHON");
				dm.NewData();
				DataRow number = dm.CipherD.T.Tables["NUMBER1"].NewRow();
				number["mynumber_id"] = "id1";
				number["mynumber"] = "111111111111";
				dm.CipherD.T.Tables["NUMBER1"].Rows.Add(number);
				// Two rows are created; after loading they come back with VIEWIDX 1 and 2, so
				// rows[1] below is the second row written here.
				dm.CreateInitDBRows("KSYAIN1", 2);
				dm.T.Tables["KSYAIN1"].Rows[1]["C11"] = 1234.5m;
				dm.T.Tables["KSYAIN1"].Rows[1]["C12"] = "山田";
				dm.T.Tables["KSYAIN1"].Rows[1]["A_C11"] = (byte)3;
				dm["GHOTEI_T_2_1_1"].C = 98765.25m;
				dm["X_ZEIRISHINM"].S = "税理士";
				dm["KKIHON_T_1_1_10"].A = FieldAttribute.EDIT;
				dm.Save(path);

				// The first six bytes, read as ASCII, must not spell the start of the SQLite
				// header, so the encrypted save wrote no plain SQLite file.
				byte[] head = new byte[6];
				using (FileStream fs = File.OpenRead(path)) fs.Read(head, 0, head.Length);
				Assert.NotEqual("SQLite", System.Text.Encoding.ASCII.GetString(head));

				DataManager loaded = MakeManager(true);
				loaded.CipherD = new FendevioCipher.CipherDataManager();
				bool afterLoad = false;
				// afterLoadProc is called during Load: it must already see both KSYAIN1 rows and
				// FileEdition "2018", the Edition that MakeManager set before saving.
				loaded.afterLoadProc = d => afterLoad = d.T.Tables["KSYAIN1"].Rows.Count == 2 && d.FileEdition == "2018";
				loaded.Load(path);

				Assert.True(afterLoad);
				Assert.Equal("2.0", loaded.FileVersion);
				// An empty OldT means the file's layout matched and every table was loaded
				// directly.
				Assert.Equal(0, loaded.OldT.Tables.Count);
				// An empty filter sorted by VIEWIDX gives all rows in display order, independent
				// of storage order.
				DataRow[] rows = loaded.T.Tables["KSYAIN1"].Select("", "VIEWIDX");
				Assert.Equal(new object[] { 1, 2 }, new object[] { rows[0]["VIEWIDX"], rows[1]["VIEWIDX"] });
				Assert.Equal(1234.5m, rows[1]["C11"]);
				Assert.Equal("山田", rows[1]["C12"]);
				Assert.Equal((byte)3, rows[1]["A_C11"]);
				Assert.Equal("KIHON", loaded.T.Tables["MainMenu"].Rows[0]["ID"]);
				Assert.Equal(98765.25m, loaded["GHOTEI_T_2_1_1"].C);
				Assert.Equal("税理士", loaded["X_ZEIRISHINM"].S);
				Assert.Equal(FieldAttribute.EDIT, loaded["KKIHON_T_1_1_10"].A);
				// X_STATUS and X_Ban are never written by this test, yet they load back as NEW and
				// 30.
				Assert.Equal("NEW", loaded["X_STATUS"].S);
				Assert.Equal(30, loaded["X_Ban"].I);
				Assert.False(loaded.Modified);
				// NUMBER1 comes back through a fresh CipherD set before Load.
				Assert.Equal("111111111111", loaded.CipherD.T.Tables["NUMBER1"].Rows[0]["mynumber"]);
			}
			finally
			{
				File.Delete(path);
				File.Delete(path + ".mynumber");
			}
		}

		[Fact]
		public void LoadOfOlderLayout_GoesToOldTAndMoveToNewDBCopiesIt()
		{
			string path = Path.GetTempFileName();
			try
			{
				// Saved without C12 and unencrypted, so the manager below, made with C12, meets a
				// layout different from its own.
				DataManager old = MakeManager(false);
				old.SaveDBType = DBType.SQLite;
				old.CreateInitDBRows("KSYAIN1", 1);
				old.T.Tables["KSYAIN1"].Rows[0]["C11"] = 7m;
				old.Save(path);

				DataManager dm = MakeManager(true);
				dm.Load(path);
				// On a layout mismatch the loaded KSYAIN1 stays empty and the file's rows go to
				// OldT with their values.
				Assert.Equal(0, dm.T.Tables["KSYAIN1"].Rows.Count);
				Assert.Equal(7m, dm.OldT.Tables["KSYAIN1"].Rows[0]["C11"]);

				// MoveToNewDB copies OldT into the current tables and empties it; the new C12
				// column takes its default "" from MakeDataSet.
				Assert.True(Utility.MoveToNewDB(dm, null, true));
				Assert.Equal(0, dm.OldT.Tables.Count);
				Assert.Equal(7m, dm.T.Tables["KSYAIN1"].Rows[0]["C11"]);
				Assert.Equal("", dm.T.Tables["KSYAIN1"].Rows[0]["C12"]);
			}
			finally
			{
				File.Delete(path);
			}
		}

		[Fact]
		public void DataFieldInputCheck_OnlyUserOwnedAttributesBlockTheCalculation()
		{
			// Attribute values 0 to 5 give true, true, false, false, true, true: only 2 and 3
			// return false; FIXED also gives false and CALC gives true.
			bool[] expected = { true, true, false, false, true, true };
			for (byte a = 0; a <= 5; a++)
			{
				Assert.Equal(expected[a], Utility.DataFieldInputCheck(a));
			}
			Assert.False(Utility.DataFieldInputCheck((byte)FieldAttribute.FIXED));
			Assert.True(Utility.DataFieldInputCheck((byte)FieldAttribute.CALC));

			DataManager dm = MakeManager(false);
			dm.CreateInitDBRows("KSYAIN1", 1);
			// With column A_C11 set to EDIT, the row overload returns false for field C11.
			dm.T.Tables["KSYAIN1"].Rows[0]["A_C11"] = (byte)FieldAttribute.EDIT;
			Assert.False(Utility.DataFieldInputCheck(dm.T.Tables["KSYAIN1"].Rows[0], "C11"));
		}

		[Fact]
		public void SingleFields_ConvertBetweenTypesAndDeleteValueKeepsTheAttribute()
		{
			DataManager dm = MakeManager(false);
			// "30" written through SS, incremented through I, reads "31" through S: all of them
			// work on one stored value.
			dm["X_NENBUN"].SS = "30";
			dm["X_NENBUN"].I += 1;
			Assert.Equal("31", dm["X_NENBUN"].S);
			dm["GHOTEI_T_1_1_1"].C = 10.50m;
			// 10.50m reads as "10.5", without the trailing zero.
			Assert.Equal("10.5", dm["GHOTEI_T_1_1_1"].S);
			dm["GHAITO_T_13_1_1"].D = dm["GHOTEI_T_1_1_1"].D;
			// 10.5 copied across reads back as 10 through I.
			Assert.Equal(10, dm["GHAITO_T_13_1_1"].I);
			// A field never written reads as empty text with the NORMAL attribute.
			Assert.Equal("", dm["X_NENBUNera"].S);
			Assert.Equal(FieldAttribute.NORMAL, dm["X_NENBUNera"].A);

			dm["GHOTEI_T_1_1_1"].A = FieldAttribute.DISPLAY;
			// DeleteValue clears the value to 0 but keeps DISPLAY; DeleteField then also resets
			// the attribute to NORMAL.
			dm.DeleteValue("GHOTEI_T_1_1_1");
			Assert.Equal(0m, dm["GHOTEI_T_1_1_1"].C);
			Assert.Equal(FieldAttribute.DISPLAY, dm["GHOTEI_T_1_1_1"].A);
			dm.DeleteField("GHOTEI_T_1_1_1");
			Assert.Equal(FieldAttribute.NORMAL, dm["GHOTEI_T_1_1_1"].A);
		}

		[Fact]
		public void TableFieldList_IsWrittenOnlyWhileTheListAllowsAddingAndServesEveryRow()
		{
			DataManager dm = MakeManager(false);
			// CAN_ADD on the list definition decides whether the list may be written: false makes
			// the setter throw LambdaException, true lets it through, and it is set back to false
			// afterwards.
			LISTDB.LISTTABLERow definition = ListManager.SelectDataRow("GOTRAN_D_1_C303", "");
			string[,] list = { { "", "" }, { "", "" }, { "A社", "" } };
			DataRow row = dm.T.Tables["KSYAIN1"].NewRow();

			Assert.Throws<FendevioCommon2.LambdaException>(() => dm["GOTRAN_D_1_C303"].L[Utility.GetDummyDataRow()] = list);
			definition.CAN_ADD = true;
			// A list written through the dummy row serves every row: a new, unattached KSYAIN1 row
			// gets the very same array.
			dm["GOTRAN_D_1_C303"].L[Utility.GetDummyDataRow()] = list;
			definition.CAN_ADD = false;
			Assert.Same(list, dm["GOTRAN_D_1_C303"].L[row]);
			// TEKIYO_9_LIST is never written here, yet it gives two rows for any row.
			Assert.Equal(2, dm["TEKIYO_9_LIST"].L[row].GetLength(0));
		}

		[Fact]
		public void Changes_StartTheCalculationOnceUnlessEventsAreOff()
		{
			DataManager dm = MakeManager(false);
			dm.CreateInitDBRows("KSYAIN1", 1);
			RecordingCalc calc = new RecordingCalc(dm);
			// Constructing RecordingCalc starts no calculation.
			Assert.Empty(calc.Calls);

			dm["PRINT_T_0_UTIWAKE"].I = 0;	// 値なしの項目は 0 と読める：変更ではない
			Assert.Empty(calc.Calls);
			// A real change starts exactly one calculation, with DataItemEventArgs naming the
			// field, and marks the manager modified.
			dm["KKIHON_T_1_1_7"].I = 1;
			Assert.Equal("KKIHON_T_1_1_7", Assert.IsType<DataItemEventArgs>(Assert.Single(calc.Calls)).fieldName);
			Assert.True(dm.Modified);

			// A KSYAIN1 column write starts the calculation with DataColumnChangeEventArgs naming
			// the column.
			dm.T.Tables["KSYAIN1"].Rows[0]["C1"] = 5;
			Assert.Equal("C1", Assert.IsType<DataColumnChangeEventArgs>(calc.Calls[1]).Column.ColumnName);

			// ForcedInvokeCalculate("KOBETU") starts one calculation for the field
			// KOBETU_T_0_0_CALC.
			dm.ForcedInvokeCalculate("KOBETU");
			Assert.Equal("KOBETU_T_0_0_CALC", ((DataItemEventArgs)calc.Calls[2]).fieldName);
			Assert.Equal(3, calc.Calls.Count);

			// With InvokeEvent false, neither the field nor the column change is recorded;
			// KKIHON_T_9_9_9 ends at 3, one per Execute run.
			dm.InvokeEvent = false;
			dm["KKIHON_T_1_1_7"].I = 0;
			dm.T.Tables["KSYAIN1"].Rows[0]["C1"] = 6;
			dm.InvokeEvent = true;
			Assert.Equal(3, calc.Calls.Count);
			Assert.Equal(3m, dm["KKIHON_T_9_9_9"].C);
		}
	}
}
