/*
 * Sets up one DataManager the way the main form does and checks, through xUnit tests, the figures
 * the calculation chain writes from the input tables into later forms and the summary totals.
 * Every test class in the "CalculateMain" collection gets the same ProgramDataManager, and each
 * test begins by calling NewData on it. Most tests follow one pattern: turn InvokeEvent off, enter
 * several values without calculating, turn it back on, then make one last change that calculates
 * from that form onward. ForcedInvokeCalculate starts a calculation at a named form without any
 * data change.
 */
using System.IO;
using System.Reflection;
using System.Text;
using Hand.Fendevio.Lambda;
using Xunit;

namespace Hand.Fendevio.Hotei30.Tests
{
	/// <summary>
	/// FormMain のデータマネージャー：コンストラクタ・Designer の設定と ThreadProc（DataSetNewProc → new CalculateMain）の手順。
	/// CalculateMain は計算順を static に持つので、FormMain と同じく一つだけ作る
	/// </summary>
	public class ProgramDataManager
	{
		/// <summary>
		/// Created once with the fixture, so every test in the collection works on this same
		/// manager and its DataSet.
		/// </summary>
		public readonly DataManager D = new DataManager();

		public ProgramDataManager()
		{
			D.AllCalculate = true;
			D.SaveDBType = DBType.SQLiteEncrypt;
			D.Edition = 2018;
			D.Version = "2.0";
			D.Ban = "30";
			// The calculation and load-conversion delegates are set before CalculateMain is built
			// on D at the end of the constructor.
			D.calculateAllExecute = new DataManager.CalculateAllExecute(CalculateMain.AllExecute);
			D.beforeLoadProc = new DataManager.BeforeLoadProc(ConvertMain.BeforeLoadProc);
			D.afterLoadProc = new DataManager.AfterLoadProc(ConvertMain.Open);
			D.StorageForSave = new LambdaStorage();

			D.DataSet = new DB();
			Assembly myAssembly = typeof(CalculateMain).Assembly;
			MainMenuDataSet mainMenuDataSet = new MainMenuDataSet();
			// Both resources come from the assembly holding CalculateMain; if a resource name does
			// not match, GetManifestResourceStream returns null and the StreamReader constructor
			// throws.
			mainMenuDataSet.ReadXml(new StreamReader(myAssembly.GetManifestResourceStream("Hand.Fendevio.Hotei30.MenuData.xml"), Encoding.UTF8));
			D.T.ReadXmlSchema(new StreamReader(myAssembly.GetManifestResourceStream("Hand.Fendevio.Hotei30.Hotei2018.xsd"), Encoding.UTF8));
			D.DBChangeEventEntry();
			// A DataTable can belong to only one DataSet, so the MainMenu table is copied rather
			// than moved out of mainMenuDataSet.
			D.T.Tables.Add(mainMenuDataSet.Tables["MainMenu"].Copy());

			// The instance is not stored; only building it with D matters, and because xUnit
			// builds the fixture once per collection, this runs once per test run.
			new CalculateMain(D);
		}

		/// <summary>新規作成（NewData は全計算する）して年分を平成30年にする</summary>
		public DataManager NewData()
		{
			// A test may end with InvokeEvent off; turning it on here means each test starts with
			// calculation enabled.
			D.InvokeEvent = true;
			D.NewData();
			D["X_NENBUN"].SS = "30";
			return D;
		}
	}

	/// <summary>
	/// xUnit creates ProgramDataManager once for this collection and injects it into every class
	/// marked [Collection("CalculateMain")]. Tests in one collection do not run in parallel, so the
	/// shared manager is never used by two tests at once.
	/// </summary>
	[CollectionDefinition("CalculateMain")]
	public class CalculateMainCollection : ICollectionFixture<ProgramDataManager> { }

	[Collection("CalculateMain")]
	public class CalculationTests
	{
		private readonly ProgramDataManager _program;

		public CalculationTests(ProgramDataManager program_)
		{
			_program = program_;
		}

		[Fact]
		public void YearEndAdjustmentOfOneEmployee_RunsFromSalaryToExcessAndIntoTheTotals()
		{
			DataManager D = _program.NewData();
			DB db = (DB)D.T;
			// The test then reads index 0 of KOBETU1 and KOBETU5, so those rows must exist after
			// this call.
			HoteiUtility.CreateNewData(D, 1, "KSYAIN1");
			DB.KOBETU1Row k1 = db.KOBETU1[0];
			DB.KOBETU5Row k5 = db.KOBETU5[0];

			// 一括入力：InvokeEvent が false の間は計算しない
			D.InvokeEvent = false;
			// Month m maps to salary column C(141+m), insurance C(161+m) and tax C(231+m); for
			// example, m = 11 gives C152 and C172. Tax is left unset for m = 11, so C242 can serve
			// as the triggering change below.
			for (int m = 0; m < 12; m++)
			{
				k1["C" + (141 + m)] = 300000m;	// 月々の給与
				k1["C" + (161 + m)] = 45000m;	// 社会保険料
				if (m < 11) k1["C" + (231 + m)] = 6100m;	// 徴収税額
			}
			D.InvokeEvent = true;
			// Confirms that switching InvokeEvent back on does not calculate by itself; only the
			// next change does.
			Assert.Equal(0m, k5.C1005);	// まだ計算されていない

			// 12月の徴収税額の入力で KOBETU1 から後がすべて計算される
			k1.C242 = 6100m;

			Assert.Equal(3600000m, k5.C1005);	// 給与等 12×300,000
			Assert.Equal(2340000m, k5.C1007);	// 給与所得控除後 3,600,000×0.8−540,000
			Assert.Equal(540000m, k5.C1008);	// 社会保険料等 12×45,000
			Assert.Equal(920000m, k5.C1016);	// 所得控除計 540,000＋基礎控除 380,000
			Assert.Equal(1420000m, k5.C1017);	// 課税給与所得 2,340,000−920,000（千円未満切捨）
			Assert.Equal(71000m, k5.C1018);	// 算出所得税 1,420,000×5%
			Assert.Equal(72400m, k5.C1023);	// 年調年税額 71,000×102.1%=72,491（百円未満切捨）
			Assert.Equal(73200m, k5.C1006);	// 徴収税額 12×6,100
			Assert.Equal(800m, k5.C1024);	// 差引超過額 73,200−72,400
			Assert.Equal(800m, k5.C1025);	// 12月で調整：12月の徴収税額 6,100 から還付 800
			Assert.Equal(0m, k5.C1030);	// 不足額なし

			// 源泉徴収票と合計表へ
			Assert.Equal(3600000m, db.KOBETU6[0].C1066);	// 支払金額 = C1005
			Assert.Equal(72400m, db.KOBETU6[0].C1070);	// 源泉徴収税額 = C1023
			Assert.Equal(1m, D["GHOTEI_T_2_1_1"].C);	// 給与所得の人員 1
			Assert.Equal(3600000m, D["GHOTEI_T_2_1_3"].C);	// 支払金額 3,600,000−前職 0
			Assert.Equal(72400m, D["GHOTEI_T_2_1_4"].C);	// 源泉徴収税額
		}

		[Fact]
		public void FeeLedgerLines_FillThePaymentStatementRowAndTheTotalsTable()
		{
			DataManager D = _program.NewData();
			DB db = (DB)D.T;
			// NewKJUKYU1Row returns a row that is not yet attached, so the column values are set
			// before adding it.
			DB.KJUKYU1Row jukyu = db.KJUKYU1.NewKJUKYU1Row();
			jukyu.VIEWIDX = 1;
			jukyu.C1 = 1;
			jukyu.C15 = "山田太郎";
			db.KJUKYU1.AddKJUKYU1Row(jukyu);	// 受給者の追加で HOUSYU1 の行ができる
			Assert.Single(db.HOUSYU1.Rows);	// AdjustRelationJyukyusya：受給者 1 人に 1 行

			// Only the fourth line is added while calculation is on, yet the totals below count
			// all four: 100,000 + 50,000 + 30,000 + 70,000 = 250,000.
			D.InvokeEvent = false;
			AddLine(db, 1, "２ 弁護士・税理士等", "税理士報酬", 100000m, 10210m, "");
			AddLine(db, 2, "２ 弁護士・税理士等", "税理士報酬", 50000m, 5105m, "当年未払");
			AddLine(db, 3, "１ 原稿料・作曲料等", "原稿料", 30000m, 3063m, "");
			D.InvokeEvent = true;
			AddLine(db, 4, "２ 弁護士・税理士等", "税理士報酬", 70000m, 7147m, "前年未払");	// この追加で GOTRAN から後を計算

			// Row 0 is the first line added, VIEWIDX 1.
			Assert.Equal(89790m, db.GOTRAN1[0].C312);	// 差引支払額 100,000−10,210
			Assert.Equal(250000m, D["GOTRAN_T_1_1_1"].C);	// 支払額計（前年未払も含む）
			Assert.Equal(25525m, D["GOTRAN_T_1_1_2"].C);	// 源泉徴収税額計 10,210＋5,105＋3,063＋7,147

			DB.HOUSYU1Row h = db.HOUSYU1[0];
			Assert.Equal("２ 弁護士・税理士等", h.C111);	// 1 行目：区分と細目が同じ明細をまとめる
			Assert.Equal("税理士報酬", h.C112);	// 細目
			Assert.Equal(50000m, h.C114);	// うち未払 50,000
			Assert.Equal(150000m, h.C115);	// 支払金額 100,000＋50,000（前年未払は除く）
			Assert.Equal(5105m, h.C116);	// うち未払の税額
			Assert.Equal(15315m, h.C117);	// 源泉徴収税額 10,210＋5,105
			Assert.Equal("１ 原稿料・作曲料等", h.C121);	// 2 行目
			Assert.Equal(30000m, h.C125);	// 原稿料 30,000
			Assert.Equal(180000m, h.C173);	// 支払金額計 150,000＋30,000
			Assert.Equal("", h.C172);	// 6 区分以内なので警告なし

			Assert.Equal(1m, D["GHOTEI_T_4_1_1"].C);	// 原稿料：人員 1
			Assert.Equal(30000m, D["GHOTEI_T_4_3_1"].C);	// 原稿料の支払金額
			Assert.Equal(1m, D["GHOTEI_T_4_1_2"].C);	// 弁護士・税理士等：人員 1
			Assert.Equal(150000m, D["GHOTEI_T_4_3_2"].C);	// = C115
			Assert.Equal(15315m, D["GHOTEI_T_4_4_2"].C);	// = C117
			Assert.Equal(2m, D["GHOTEI_T_4_1_9"].C);	// 計：区分ごとの人員 1＋1
			Assert.Equal(180000m, D["GHOTEI_T_4_3_9"].C);	// 30,000＋150,000
			Assert.Equal(18378m, D["GHOTEI_T_4_4_9"].C);	// 3,063＋15,315
			Assert.Equal(0m, D["GHOTEI_T_4_1_10"].C);	// うち：C103=1（新しい受給者の既定）の行は数えない
		}

		[Fact]
		public void SummaryTables_TotalTheFifthColumnsTax_AndNeverCountBelowZero()
		{
			DataManager D = _program.NewData();
			DB db = (DB)D.T;

			// 配当等の合計表：非居住者の非課税（C17=1、C18=1）の列
			DB.HAITOU1Row haitou = db.HAITOU1.NewHAITOU1Row();
			haitou.VIEWIDX = 1;
			haitou.C17 = 1;
			haitou.C18 = 1;
			// Both attributes are set before the values, so the calculation keeps 1,000 and 200 as
			// entered.
			haitou.A_C27 = haitou.A_C28 = (byte)FieldAttribute.FIXED;	// 利用者が金額と税額を確定
			haitou.C27 = 1000m;
			haitou.C28 = 200m;
			db.HAITOU1.AddHAITOU1Row(haitou);	// この追加で HAITOU から後を計算
			Assert.Equal(200m, D["GHAITO_T_2_4_5"].C);	// 5 列目の源泉徴収税額
			Assert.Equal(200m, D["GHAITO_T_2_4_4"].C);	// 計は 5 列目も足す
			Assert.Equal(200m, D["GHAITO_T_2_8_4"].C);	// 再掲（C16=0）の計も

			// 給与所得の合計表（訂正分の追加）：前回は税額 0、今回は税額のある人
			HoteiUtility.CreateNewData(D, 1, "KSYAIN1");
			D.InvokeEvent = false;
			D["KKIHON_T_1_1_7"].SS = "1";	// 訂正分の提出
			db.KOBETU6[0].C1051 = 2;	// 追加
			db.KOBETU7[0].C1206 = 500m;	// 前回の支払金額（前回の税額 C1210 は 0）
			D.InvokeEvent = true;
			db.KOBETU1[0].C141 = 3600000m;	// この変更で KOBETU1 から後を計算
			Assert.NotEqual(0m, db.KOBETU6[0].C1070);	// 今回の税額あり
			Assert.Equal(0m, D["GHOTEI_T_12_1_2"].C);	// 税額 0 の人員：税額のある人は引かない（負にならない）

			// 無効の集計（補完決定、丙欄以外）：支払金額も年少者の金額もない人
			D.InvokeEvent = false;
			db.KOBETU6[0].C1051 = 3;	// 補完決定
			db.KOBETU7[0].C1206 = 0m;
			db.KOBETU7[0].C1302 = "乙欄";
			D.InvokeEvent = true;
			// These values were entered with calculation off, so a forced calculation is needed to
			// pick them up.
			D.ForcedInvokeCalculate("KOBETU");
			Assert.Equal(0m, D["GHOTEI_T_32_1_2"].C);	// 年少者の人員に数えない
		}

		[Fact]
		public void AChange_RecalculatesItsFormAndTheFormsAfterIt_AndAForcedCalculationStartsAtTheNamedForm()
		{
			DataManager D = _program.NewData();
			DB db = (DB)D.T;
			HoteiUtility.CreateNewData(D, 1, "KSYAIN1");
			D.InvokeEvent = false;
			db.KOBETU1[0].C141 = 300000m;
			D.InvokeEvent = true;

			AddLine(db, 1, "１ 原稿料・作曲料等", "原稿料", 10000m, 1021m, "");
			Assert.Equal(10000m, D["GOTRAN_T_1_1_1"].C);	// GOTRAN の変更で GOTRAN は計算する
			// Shows that the chain runs only from the changed form forward: the earlier KOBETU1
			// input stays uncalculated until the forced run on the next line.
			Assert.Equal(0m, db.KOBETU5[0].C1005);	// 計算順で GOTRAN より前の KOBETU1 は計算しない

			D.ForcedInvokeCalculate("KOBETU");	// 画面からの強制計算（KOBETU_T_0_0_CALC → KOBETU1 から後）
			Assert.Equal(300000m, db.KOBETU5[0].C1005);	// 給与 300,000 の 1 か月分
		}

		/// <summary>
		/// Adds one fee ledger line to GOTRAN1: C304 is the category, C305 the detail, C309 the
		/// payment, C310 the tax and C311 the unpaid marker ("", "当年未払" or "前年未払"). It calculates
		/// only if InvokeEvent is on.
		/// </summary>
		private static void AddLine(DB db_, int viewIdx_, string kubun_, string saimoku_, decimal shiharai_, decimal zei_, string mibarai_)
		{
			DB.GOTRAN1Row row = db_.GOTRAN1.NewGOTRAN1Row();
			row.VIEWIDX = viewIdx_;
			row.C1 = 1;
			row.C304 = kubun_;
			row.C305 = saimoku_;
			row.C309 = shiharai_;
			row.C310 = zei_;
			row.C311 = mibarai_;
			db_.GOTRAN1.AddGOTRAN1Row(row);
		}

		[Fact]
		public void RetirementRows_GetTheirWithholdingAndGoToTheTotalsTable()
		{
			DataManager D = _program.NewData();
			DB db = (DB)D.T;
			D.InvokeEvent = false;
			AddRetirement(db, 1, 0, 10m, 5000000m);
			D.InvokeEvent = true;
			// The first row was added with calculation off; adding this second row calculates
			// both.
			DB.TAISYK1Row t2 = AddRetirement(db, 2, 1, 30m, 20000000m);	// この追加で TAISYK から後を計算

			Assert.Equal(400m, db.TAISYK1[0].C60);	// 退職所得控除額（万円）40 万×10 年
			Assert.Equal(25525m, db.TAISYK1[0].C32);	// (5,000,000−4,000,000)/2=500,000 の 5%、×102.1%
			Assert.Equal(1500m, t2.C60);	// 800 万＋70 万×(30−20) 年
			Assert.Equal(155702m, t2.C32);	// (20,000,000−15,000,000)/2=2,500,000×10%−97,500=152,500、×102.1%（円未満切捨）

			Assert.Equal(2m, D["GHOTEI_T_3_1_1"].C);	// 人員：支払のある 2 行
			Assert.Equal(25000000m, D["GHOTEI_T_3_1_2"].C);	// 支払金額 5,000,000＋20,000,000
			Assert.Equal(181227m, D["GHOTEI_T_3_1_3"].C);	// 源泉徴収税額 25,525＋155,702
			Assert.Equal(1m, D["GHOTEI_T_3_1_4"].C);	// うち（C20=0）の人員
			Assert.Equal(5000000m, D["GHOTEI_T_3_1_5"].C);	// うちの支払金額（1 行目）
			Assert.Equal(25525m, D["GHOTEI_T_3_1_6"].C);	// うちの税額（1 行目）

		}

		/// <summary>退職所得の行（申告書の区分 C24=1、障害者に該当しない C25=ON）</summary>
		private static DB.TAISYK1Row AddRetirement(DB db_, int viewIdx_, byte c20_, decimal kinzoku_, decimal shiharai_)
		{
			// C20 selects whether the row counts in the "うち" totals (0 is counted, as the
			// assertions below show), C61 holds the years of service and C31 the payment.
			DB.TAISYK1Row row = db_.TAISYK1.NewTAISYK1Row();
			row.VIEWIDX = viewIdx_;
			row.C20 = c20_;
			row.C24 = 1m;
			row.C25 = (byte)Hand.Fendevio.Shared.Toggle.ON;
			row.C61 = kinzoku_;
			row.C31 = shiharai_;
			db_.TAISYK1.AddTAISYK1Row(row);
			return row;
		}

		[Fact]
		public void MonthlyWithholding_GoesToTheMonthsRowOfTheGeneralPaymentSlip_AndAUserFixedValueStays()
		{
			DataManager D = _program.NewData();
			DB db = (DB)D.T;
			// With two employees, KOBETU1 has rows 0 and 1, and NIPPAN1 gets one row per month.
			HoteiUtility.CreateNewData(D, 2, "KSYAIN1");
			Assert.Equal(12, db.NIPPAN1.Count);	// AdjustCalc が 12 か月分の行を作る
			// VIEWIDX is the month number here; Select returns DataRow[], so the first match is
			// cast to the typed row.
			DB.NIPPAN1Row january = (DB.NIPPAN1Row)db.NIPPAN1.Select("VIEWIDX = 1")[0];
			DB.NIPPAN1Row february = (DB.NIPPAN1Row)db.NIPPAN1.Select("VIEWIDX = 2")[0];

			D.InvokeEvent = false;
			db.KOBETU1[0].C141 = 300000m;
			db.KOBETU1[0].C231 = 6000m;
			db.KOBETU1[1].C141 = 200000m;
			// February has no payments, so without the FIXED attribute the calculation would
			// replace 1,234 with its own figure.
			february.A_C16 = (byte)FieldAttribute.FIXED;	// 利用者が 2 月の税額を確定
			february.C16 = 1234m;
			D.InvokeEvent = true;
			// The only change made with calculation on; it brings in January's second tax amount,
			// 3,000.
			db.KOBETU1[1].C231 = 3000m;

			Assert.Equal(30, january.C11);	// 支払のある月は年分
			Assert.Equal(2, january.C14);	// 人員 2
			Assert.Equal(500000m, january.C15);	// 支給額 300,000＋200,000
			Assert.Equal(9000m, january.C16);	// 税額 6,000＋3,000
			Assert.Equal(0, february.C11);	// 支払のない月
			Assert.Equal(0m, february.C15);	// 2 月の支給なし
			Assert.Equal(1234m, february.C16);	// DataFieldInputCheck：確定した値は計算で書き換えない
		}

		[Fact]
		public void EmployeesOfAMunicipality_GiveTheCountsOfItsSummarySheet()
		{
			DataManager D = _program.NewData();
			DB db = (DB)D.T;
			HoteiUtility.CreateNewData(D, 2, "KSYAIN1");
			D.InvokeEvent = false;
			// Creates the single KSITYO1 row that the KSYAIN1 rows below are linked to through C2
			// = 1.
			D.CreateInitDBRows("KSITYO1", 1);
			DB.KSITYO1Row city = db.KSITYO1[0];
			city.C1 = 1;
			city.C11 = "千代田区";
			// Row 0 stays on the default collection (C23 = 0); row 1 switches to ordinary
			// collection and is marked as leaving in year 30.
			DB.KSYAIN1Row tokubetu = db.KSYAIN1[0], futuu = db.KSYAIN1[1];
			tokubetu.C2 = 1;	// 特別徴収（C23=0）
			futuu.C2 = 1;
			futuu.C23 = 1;	// 普通徴収
			futuu.C39 = "F";	// 切替理由の符号
			futuu.C33 = "平";
			futuu.C28 = 30;	// 平成30年に退職
			db.KOBETU1[0].C141 = 300000m;	// 1月の給与
			db.KOBETU1[0].C155 = 500000m;	// 賞与1回目
			D.InvokeEvent = true;
			// The two January payments give 2 payees in January (C46), and one bonus gives C58 =
			// 1.
			db.KOBETU1[1].C141 = 200000m;	// この変更で KOBETU1 から後（SOKATU も）を計算

			Assert.Equal(2, city.C30);	// 受給者総人員
			Assert.Equal(1, city.C32);	// 特別徴収対象者
			Assert.Equal(1, city.C33);	// 普通徴収対象者(退職者)
			Assert.Equal(0, city.C34);	// 普通徴収対象者(退職者を除く)
			Assert.Equal(2, city.C31);	// 報告人員の合計
			Assert.Equal(1, city.C40);	// 切替理由 F
			Assert.Equal(0, city.C35);	// 切替理由 A
			Assert.Equal(2, city.C46);	// 1月の支払人員
			Assert.Equal(0, city.C47);	// 2月
			Assert.Equal(1, city.C58);	// 賞与の支払人員
			Assert.Equal(1, city.C59);	// 退職者数(本年中)
		}
	}
}
