/*
 * Checks what saving, loading and carrying over (Kurikoshi) do to the shared DataManager. A save
 * followed by a load must give back every table row for row. A file saved as version 1.0 must get
 * the era defaults and a rebuilt menu. Kurikoshi must move the data to the next year. Tests that
 * change shared state, such as Version or the KOBETU4 schema, put it back in finally blocks,
 * because the fixture's DataManager is reused by every test in the collection.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using Hand.Fendevio.Lambda;
using Xunit;

namespace Hand.Fendevio.Hotei30.Tests
{
	[Collection("CalculateMain")]
	public class ConversionTests
	{
		private readonly ProgramDataManager _program;

		public ConversionTests(ProgramDataManager program_)
		{
			_program = program_;
		}

		[Fact]
		public void SaveThenOpen_GivesBackTheSameData()
		{
			DataManager D = _program.NewData();
			DB db = (DB)D.T;
			HoteiUtility.CreateNewData(D, 1, "KSYAIN1");
			db.KSYAIN1[0].C14 = "山田太郎";
			db.KOBETU1[0].C141 = 300000m;
			D["X_TYOSYUGIMUSYANM"].S = "株式会社法定";
			D["KKIHON_T_1_1_10"].A = FieldAttribute.EDIT;
			// The snapshot is taken after the edits and their calculations, but before Save, so
			// Load and the full calculation after it must reproduce it exactly.
			Dictionary<string, List<object[]>> saved = Snapshot(D);

			string path = Path.GetTempFileName();
			try
			{
				D.Save(path);
				D.NewData();
				D.Load(path);	// 読込後に ConvertMain.Open、続いて全計算

				Assert.Equal(saved, Snapshot(D));	// どのテーブルも同じ行・同じ値（読込後の全計算でも変わらない）
				Assert.Equal(30, D["X_NENBUN"].I);	// 単一項目の値
				Assert.Equal("株式会社法定", D["X_TYOSYUGIMUSYANM"].S);	// 文字列の単一項目
				Assert.Equal(FieldAttribute.EDIT, D["KKIHON_T_1_1_10"].A);	// 単一項目の属性
				Assert.Equal(300000m, D["GHOTEI_T_2_1_3"].C);	// 1 月の給与 300,000 だけの支払金額
				Assert.False(D.Modified);	// 開いた直後は変更なし
			}
			finally
			{
				File.Delete(path);
			}
		}

		private static Dictionary<string, List<object[]>> Snapshot(DataManager D)
		{
			// Maps each table name to the ItemArray of each row, in table order. ItemArray returns
			// a new array on every read, so later edits cannot alter the snapshot, and
			// Assert.Equal compares the two maps by content.
			Dictionary<string, List<object[]>> tables = new Dictionary<string, List<object[]>>();
			foreach (DataTable table in D.T.Tables)
			{
				List<object[]> rows = new List<object[]>();
				foreach (DataRow row in table.Rows) rows.Add(row.ItemArray);
				tables.Add(table.TableName, rows);
			}
			return tables;
		}

		[Fact]
		public void OpeningAVersion1FileOf2018_SetsTheEraAndRebuildsTheMenu()
		{
			DataManager D = _program.NewData();
			int menuRows = D.T.Tables["MainMenu"].Rows.Count;
			// MainMenu is emptied before the save, so the file carries no menu rows. The row count
			// restored after Load can then only come from the menu being rebuilt.
			D.T.Tables["MainMenu"].Clear();
			string path = Path.GetTempFileName();
			try
			{
				D.Version = "1.0";	// 平成30年版 1.0 が保存したファイル
				D.Save(path);
				D.Version = "2.0";
				D.NewData();
				// The era is blanked after NewData, so Load is what sets it back to 4.
				D["X_NENBUNera"].SS = "";
				D.Load(path);

				Assert.Equal("4", D["X_NENBUNera"].S);	// 年分の元号が空なら初期値 4
				Assert.Equal(1, D[HoteiUtility.PRINT28].I);	// 元号の印刷設定 1
				Assert.Equal(menuRows, D.T.Tables["MainMenu"].Rows.Count);	// 2.0 より前のファイルはメニューを作り直す
			}
			finally
			{
				// Version is reset to 2.0 here too, so a failed assertion cannot leave the shared
				// fixture at 1.0.
				D.Version = "2.0";
				File.Delete(path);
			}
		}

		[Fact]
		public void KurikoshiOfACurrentLayoutFile_TakesNoKobetu4RowsFromAnOldLayoutFileOpenedBefore()
		{
			DataManager D = _program.NewData();
			DB db = (DB)D.T;
			HoteiUtility.CreateNewData(D, 1, "KSYAIN1");
			string oldPath = Path.GetTempFileName(), path = Path.GetTempFileName();
			// The extra column makes the first file an old-layout file. It is removed before the
			// second save, so that file has the current layout, and removed again in finally if an
			// exception came first.
			DataColumn c944 = db.KOBETU4.Columns.Add("C944", typeof(string));	// 旧レイアウト：KOBETU4 に市区町村の項目
			try
			{
				db.KOBETU4[0]["C944"] = "旧";
				D.Save(oldPath);
				db.KOBETU4.Columns.Remove(c944);
				D["X_Ban"].SS = "29";
				D.Save(path);	// 今のレイアウトの 29 年版
				// The old-layout file is loaded before the current one. The single KOBETU8 row
				// then shows that carrying over the second file takes nothing from KOBETU4 rows of
				// the first.
				D.Load(oldPath);	// 旧レイアウトのファイルを開く
				D.Load(path);

				D.InvokeEvent = false;	// 繰越はイベントを止めて変換する
				ConvertMain.Kurikoshi(D);	// 29 年版の繰越は旧 KOBETU4 を KOBETU8 へ写す
				D.InvokeEvent = true;

				Assert.Single(db.KOBETU8.Rows);	// 社員 1 人の行だけ：先に開いたファイルの行は写さない
			}
			finally
			{
				if (db.KOBETU4.Columns.Contains("C944")) db.KOBETU4.Columns.Remove(c944);
				File.Delete(oldPath);
				File.Delete(path);
			}
		}

		[Fact]
		public void Kurikoshi_AdvancesTheYearClearsLastYearsAmountsAndResetsTheAttributes()
		{
			DataManager D = _program.NewData();
			DB db = (DB)D.T;
			HoteiUtility.CreateNewData(D, 2, "KSYAIN1");

			// 前年のデータ
			D.InvokeEvent = false;
			db.KOBETU1[0].C141 = 300000m;
			db.KOBETU1[0].A_C101 = (byte)FieldAttribute.FIXED;
			db.KOBETU5[0].C1031 = 50000m;
			db.KOBETU5[0].C1029 = 30000m;
			db.KOBETU6[0].A_C1087 = (byte)FieldAttribute.GRAY;
			db.KOBETU6[0].C1087 = 5000m;
			db.KOBETU6[0].A_C1096 = (byte)FieldAttribute.DISABLED;
			db.KOBETU6[1].C1107 = "○";	// 2 人目は従たる給与
			D["KKIHON_T_2_1_2"].A = FieldAttribute.EDIT;
			D["KKIHON_T_1_1_7"].SS = "1";

			ConvertMain.Kurikoshi(D);
			D.InvokeEvent = true;

			Assert.Equal(31, D["X_NENBUN"].I);	// 年分 30 → 31
			Assert.Equal("CALC", D["X_STATUS"].S);	// 繰越したデータは CALC
			Assert.Equal(0, D["KKIHON_T_1_1_7"].I);	// 新規分に戻す
			Assert.Equal(FieldAttribute.NORMAL, D["KKIHON_T_2_1_2"].A);	// 支給日の入力属性を戻す
			Assert.Single(db.KSYAIN1.Rows);	// 従たる給与（C41=0）の社員は繰り越さない
			Assert.Single(db.KOBETU6.Rows);	// 明細も削除
			Assert.Equal(1, db.KSYAIN1[0].VIEWIDX);	// 表示順を振り直す
			Assert.Equal(0m, db.KOBETU1[0].C141);	// 月々の給与はクリア
			Assert.Equal((byte)FieldAttribute.NORMAL, db.KOBETU1[0].A_C101);	// 確定した支給日は計算値に戻す
			Assert.Equal(20000m, db.KOBETU1[0].C331);	// 前年の過不足 50,000−30,000 を繰越
			Assert.Equal(0m, db.KOBETU5[0].C1031);	// 第二段階でクリア
			Assert.Equal(0m, db.KOBETU5[0].C1029);	// 第二段階でクリア
			Assert.Equal(0m, db.KOBETU6[0].C1087);	// GRAY は値をクリアして GRAY のまま
			Assert.Equal((byte)FieldAttribute.GRAY, db.KOBETU6[0].A_C1087);
			Assert.Equal((byte)FieldAttribute.NORMAL, db.KOBETU6[0].A_C1096);	// DISABLED は NORMAL に戻す
		}
	}
}
