/*
 * Checks the store that keeps NUMBER1 rows in a separate ".mynumber" file beside the data file.
 * Open on a file that does not exist gives an empty NUMBER1 table. Save writes the rows so that
 * neither the stored number nor the table name appears when the file is read as UTF-8. A second
 * store opened on the same path reads the rows back, and a read-only store writes no file.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using Hand.Fendevio.FendevioCipher;
using Xunit;

namespace Hand.Fendevio.Hotei30.Tests
{
	public class CipherDataManagerTests
	{
		[Fact]
		public void SavedNumbersReadBackAfterReopenAndTheFileIsNotPlainText()
		{
			string dataFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".dat");
			try
			{
				CipherDataManager store = new CipherDataManager();
				store.Open(dataFile);
				Assert.True(store.IsDataAlive);
				Assert.Equal(0, store.T.Tables["NUMBER1"].Rows.Count);

				string id = CipherUtility.UuidCreate();
				DataRow row = store.T.Tables["NUMBER1"].NewRow();
				// VIEWIDX is written as the string "2" and reads back as the integer 2. memo is
				// never set and reads back as an empty string.
				row["VIEWIDX"] = "2";
				row["mynumber_id"] = id;
				row["name"] = "山田太郎";
				row["mynumber"] = "123456789018";
				store.T.Tables["NUMBER1"].Rows.Add(row);
				store.Modified = true;
				store.Save(dataFile);
				Assert.False(store.Modified);

				string onDisk = Encoding.UTF8.GetString(File.ReadAllBytes(dataFile + ".mynumber"));
				Assert.DoesNotContain("123456789018", onDisk);
				Assert.DoesNotContain("NUMBER1", onDisk);

				CipherDataManager reopened = new CipherDataManager();
				reopened.Open(dataFile);
				DataRow[] rows = reopened.T.Tables["NUMBER1"].Select("mynumber_id = '" + id + "'");
				Assert.Single(rows);
				Assert.Equal("123456789018", rows[0]["mynumber"]);
				Assert.Equal("山田太郎", rows[0]["name"]);
				Assert.Equal(2, rows[0]["VIEWIDX"]);
				Assert.Equal("", rows[0]["memo"]);
			}
			finally
			{
				File.Delete(dataFile + ".mynumber");
			}
		}

		[Fact]
		public void ReadOnlyStoreIsNotWritten()
		{
			string dataFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".dat");
			CipherDataManager store = new CipherDataManager();
			store.Open(dataFile);
			store.T.Tables["NUMBER1"].Rows.Add(store.T.Tables["NUMBER1"].NewRow());
			// IsReadOnly is set after a row has been added, so the missing ".mynumber" file comes
			// from the flag alone.
			store.IsReadOnly = true;
			store.Save(dataFile);
			Assert.False(File.Exists(dataFile + ".mynumber"));
		}
	}
}
