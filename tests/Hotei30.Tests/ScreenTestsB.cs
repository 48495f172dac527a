using System;
using System.Linq;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Controls;
using Xunit;

namespace Hand.Fendevio.Hotei30.Tests
{
	/// <summary>
	/// The statement, total and tax-payment screens (報酬・不動産・非居住者・配当の支払調書, their 合計表,
	/// 所得税徴収高計算書): each opens from the menu through FormMain.GetForm in the layout KKIHON_T_1_1_7
	/// picks, and a value entered on it reaches the figure it feeds.
	/// </summary>
	[Collection("CalculateMain")]
	public class ScreenTestsB
	{
		/// <summary>Closes the program, answering no to saving the changed data.</summary>
		private static void CloseWithoutSaving(FormMain main)
		{
			FormMainTests.ClickWhenShown("いいえ(&N)");
			main.Close();
		}

		/// <summary>Opens a screen the way a menu-tree item does and returns it.</summary>
		private static FormMDIBase Open(FormMain main, string id, string kubun)
		{
			main.MDIFormShow(id, kubun, id);
			Application.DoEvents();
			FormMDIBase form = main.MdiChildren.OfType<FormMDIBase>().FirstOrDefault(f => f.Name == id + "_" + kubun);
			Assert.True(form != null, id + " did not open");
			return form;
		}

		/// <summary>Types a value into a cell of the screen and leaves the cell.</summary>
		private static void Enter(FormMDIBase form, string fno, string value)
		{
			form.MoveFieldNo(fno, 0);
			Control editor = form.Row.Editor;
			Assert.True(editor != null, fno + " is not an input cell of " + form.Name);
			editor.Text = value;
			((IInputCompo)editor).LeaveCell();
			Application.DoEvents();
		}

		/// <summary>Chooses a value from the list of a cell (its editor is a combo that offers the value) and leaves the cell.</summary>
		private static void Choose(FormMDIBase form, string fno, string value)
		{
			form.MoveFieldNo(fno, 0);
			laComboBox combo = Assert.IsType<laComboBox>(form.Row.Editor);
			combo.SelectedItem = value;
			Assert.Equal(value, combo.Text);
			combo.LeaveCell();
			Application.DoEvents();
		}

		/// <summary>A payee for the 報酬 statements, with the HOUSYU1 row the payee screen makes with it.</summary>
		private static void AddJukyusya(DataManager D)
		{
			DB db = (DB)D.T;
			DB.HOUSYU1Row housyu = db.HOUSYU1.NewHOUSYU1Row();
			housyu.VIEWIDX = 1;
			housyu.C103 = 0;
			db.HOUSYU1.AddHOUSYU1Row(housyu);
			DB.KJUKYU1Row jukyu = db.KJUKYU1.NewKJUKYU1Row();
			jukyu.VIEWIDX = 1;
			jukyu.C1 = 1;
			jukyu.C15 = "報酬　一郎";
			db.KJUKYU1.AddKJUKYU1Row(jukyu);
		}

		[Fact]
		public void EveryScreen_OpensFromTheMenuInTheLayoutOfKKIHON_T_1_1_7()
		{
			string[,] screens =
			{
				{ "HOUSYU", "TYOSYO", "Table_HOUSYU_0", "Table_HOUSYU_1" },
				{ "SIYORY", "TYOSYO", "Table_SIYORY_0", "Table_SIYORY_1" },
				{ "YZRIUK", "TYOSYO", "Table_YZRIUK_0", "Table_YZRIUK_1" },
				{ "ASSENN", "TYOSYO", "Table_ASSENN_0", "Table_ASSENN_1" },
				{ "HIKYJU", "TYOSYO", "Table_HIKYJU", "Table_HIKYJU_1" },
				{ "GHKYJU", "GOKEI", "Table_GHKYJU", "Table_GHKYJU_1" },
				{ "NIPPAN", "NOFU", "Table_NIPPAN", "Table_NIPPAN" },
				{ "NNOTOK", "NOFU", "Table_NNOTOK", "Table_NNOTOK" },
				{ "NHOSYU", "NOFU", "Table_NHOSYU", "Table_NHOSYU" },
				{ "HAITOU", "HAITO", "Table_HAITOU", "Table_HAITOU_1" },
				{ "GHAITO", "HAITO", "Table_GHAITO", "Table_GHAITO_1" },
			};
			using (FormMain main = FormMainTests.StartWithNewData())
			{
				DataManager D = ((FormMDIBase)main.ActiveMdiChild).D;
				AddJukyusya(D);
				foreach (int layout in new[] { 0, 1 })
				{
					D["KKIHON_T_1_1_7"].I = layout;
					for (int i = 0; i < screens.GetLength(0); i++)
					{
						FormMDIBase form = Open(main, screens[i, 0], screens[i, 1]);
						Assert.Equal(screens[i, 2 + layout], form.GetType().Name);
						// Every RowList of the screen holds the cells its .resx lists, labels included.
						RowList[] lists = FormMainTests.All(form).OfType<RowList>().ToArray();
						Assert.NotEmpty(lists);
						Assert.All(lists, l => Assert.NotEmpty(l.MeisaiCells));
						Assert.All(lists, l => Assert.NotEmpty(l.MeisaiFixedCells));
						form.Close();
					}
				}
				CloseWithoutSaving(main);
			}
		}

		[Fact]
		public void StatementEntries_ReachTheirTotals()
		{
			using (FormMain main = FormMainTests.StartWithNewData())
			{
				DataManager D = ((FormMDIBase)main.ActiveMdiChild).D;
				DB db = (DB)D.T;
				AddJukyusya(D);
				DB.KFUDOU1Row fudou = db.KFUDOU1.NewKFUDOU1Row();
				fudou.VIEWIDX = 1;
				fudou.C1 = 1;
				fudou.C11 = 7;
				fudou.C16 = "不動産　花子";
				db.KFUDOU1.AddKFUDOU1Row(fudou);

				// 報酬: a payment on the statement (not summed from 支払毎入力) → 法定調書合計表
				FormMDIBase housyu = Open(main, "HOUSYU", "TYOSYO");
				Enter(housyu, "HOUSYU_D_1_C105", "1");
				Choose(housyu, "HOUSYU_D_1_C111", "２ 弁護士・税理士等");
				Enter(housyu, "HOUSYU_D_1_C115", "300000");
				Enter(housyu, "HOUSYU_D_1_C117", "30630");
				Assert.Equal("２ 弁護士・税理士等", db.HOUSYU1[0].C111);
				Assert.Equal(300000m, D["GHOTEI_T_4_3_9"].C);
				Assert.Equal(30630m, D["GHOTEI_T_4_4_9"].C);

				// 不動産の使用料: the payee chosen by name links the property payee, and the rent reaches the total
				FormMDIBase siyory = Open(main, "SIYORY", "TYOSYO");
				Enter(siyory, "SIYORY_D_1_C15", "不動産　花子");
				Enter(siyory, "SIYORY_D_1_C25", "1200000");
				Assert.Equal(1, (int)db.SIYORY1[0]["C1"]);
				Assert.Equal(7m, db.SIYORY1[0].C11);
				Assert.Equal(1m, D["GHOTEI_T_5_1_1"].C);
				Assert.Equal(1200000m, D["GHOTEI_T_5_1_2"].C);

				// 譲受けの対価 and あっせん手数料
				Enter(Open(main, "YZRIUK", "TYOSYO"), "YZRIUK_D_1_C30", "5000000");
				Assert.Equal(5000000m, D["GHOTEI_T_6_1_2"].C);
				Enter(Open(main, "ASSENN", "TYOSYO"), "ASSENN_D_1_C26", "150000");
				Assert.Equal(150000m, D["GHOTEI_T_7_1_2"].C);

				// 非居住者等: a salary payment → 非居住者等の合計表
				FormMDIBase hikyju = Open(main, "HIKYJU", "TYOSYO");
				Choose(hikyju, "HIKYJU_D_1_C21", "給料賞与等");
				Enter(hikyju, "HIKYJU_D_1_C25", "400000");
				Enter(hikyju, "HIKYJU_D_1_C26", "81680");
				Assert.Equal(400000m, db.HIKYJU1[0].C84);
				Assert.Equal(400000m, D["GHKYJU_T_2_2_10"].C);
				Assert.Equal(81680m, D["GHKYJU_T_2_3_10"].C);

				// 配当: the dividend per share of the 合計表 × the shares of the statement → amount and
				// withholding → back to the 合計表
				Enter(Open(main, "GHAITO", "HAITO"), "GHAITO_T_3_1_1", "50");
				Enter(Open(main, "HAITOU", "HAITO"), "HAITOU_D_1_C23", "100");
				Assert.Equal(5000m, db.HAITOU1[0].C27);
				Assert.Equal(1021m, db.HAITOU1[0].C28);
				Assert.Equal(5000m, D["GHAITO_T_2_3_6"].C);
				// Each withheld-tax total stands under the column its 区分 names, and the row's total under 計.
				FormMDIBase ghaito = Open(main, "GHAITO", "HAITO");
				Assert.Equal("GHAITO_T_2_4_2", FormMainTests.LabelledField(ghaito, "源泉徴収税額", "非居住者課税"));
				Assert.Equal("GHAITO_T_2_4_4", FormMainTests.LabelledField(ghaito, "源泉徴収税額", "計"));
				Assert.Equal(1021m, D["GHAITO_T_2_4_4"].C);
				// Marked 非居住者 with 軽減 as the cells are labelled, the statement counts under 非居住者軽減 and, 提出 (C16 0), under うち再掲.
				FormMDIBase haitou = Open(main, "HAITOU", "HAITO");
				Assert.Equal("HAITOU_D_1_C16", FormMainTests.LabelledField(haitou, "提出区分（0:提出する）"));
				Assert.Equal("HAITOU_D_1_C17", FormMainTests.LabelledField(haitou, "居住者区分（0:居住者 1:非居住者）"));
				Assert.Equal("HAITOU_D_1_C18", FormMainTests.LabelledField(haitou, "課税区分（0:課税 1:非課税 2:軽減）"));
				Choose(haitou, "HAITOU_D_1_C21", "剰余金の配当");
				Enter(haitou, "HAITOU_D_1_C17", "1");
				Enter(haitou, "HAITOU_D_1_C18", "2");
				Assert.Equal(1m, D["GHAITO_T_2_1_4"].C);
				Assert.Equal(1m, D["GHAITO_T_2_5_4"].C);
				Assert.Equal(0m, D["GHAITO_T_2_1_1"].C);
				CloseWithoutSaving(main);
			}
		}

		[Fact]
		public void PaymentEntry_CategoryOfThePayeeOrFromTheListsReachesTheTaxSlipsAndTheTotal()
		{
			using (FormMain main = FormMainTests.StartWithNewData())
			{
				DataManager D = ((FormMDIBase)main.ActiveMdiChild).D;
				DB db = (DB)D.T;
				AddJukyusya(D);
				db.KJUKYU1[0].C16 = "２ 弁護士・税理士等";
				db.KJUKYU1[0].C17 = "税理士報酬";

				// The payee chosen gives the payment the payee's 区分: 弁護士・税理士等 → 徴収高計算書(一般) of April, 合計表
				Table_GOTRAN_0 gotran = (Table_GOTRAN_0)Open(main, "GOTRAN", "TYOSYO");
				Enter(gotran, "GOTRAN_D_1_C301", "4");
				Choose(gotran, "GOTRAN_D_1_C303", "報酬　一郎");
				Assert.Equal("税理士報酬", db.GOTRAN1[0].C305);
				Enter(gotran, "GOTRAN_D_1_C309", "100000");
				Enter(gotran, "GOTRAN_D_1_C310", "10210");
				DB.NIPPAN1Row april = (DB.NIPPAN1Row)db.NIPPAN1.Select("VIEWIDX = 4")[0];
				Assert.Equal(100000m, april.C55);
				Assert.Equal(10210m, april.C56);
				Assert.Equal(100000m, D["GHOTEI_T_4_3_2"].C);

				// 区分 and its 納付区分 from the lists: 原稿料 → 徴収高計算書(報酬・料金等) of May
				gotran.ToolBarDataSelect.buttonNew.PerformClick();
				Enter(gotran, "GOTRAN_D_1_C301", "5");
				Choose(gotran, "GOTRAN_D_1_C304", "１ 原稿料・作曲料等");
				Choose(gotran, "GOTRAN_D_1_C306", "01 原稿料、著作権の使用料、放送謝金等");
				Enter(gotran, "GOTRAN_D_1_C309", "30000");
				Enter(gotran, "GOTRAN_D_1_C310", "3063");
				DB.NHOSYU1Row may = (DB.NHOSYU1Row)db.NHOSYU1.Select("VIEWIDX = 5")[0];
				Assert.Equal("01 原稿料、著作権の使用料、放送謝金等", may.C11);
				Assert.Equal(30000m, may.C13);
				Assert.Equal(3063m, may.C14);
				CloseWithoutSaving(main);
			}
		}

		[Fact]
		public void CorrectionLayout_AnAddedStatementReachesTheAddedTabOfItsTotal()
		{
			using (FormMain main = FormMainTests.StartWithNewData())
			{
				DataManager D = ((FormMDIBase)main.ActiveMdiChild).D;
				D["KKIHON_T_1_1_7"].I = 1;
				FormMDIBase hikyju = Open(main, "HIKYJU", "TYOSYO");
				Enter(hikyju, "HIKYJU_D_1_C18", "2");
				Choose(hikyju, "HIKYJU_D_1_C21", "給料賞与等");
				Enter(hikyju, "HIKYJU_D_1_C25", "400000");
				Assert.Equal("追　加", ((DB)D.T).HIKYJU1[0].C20);

				Table_GHKYJU_1 gokei = (Table_GHKYJU_1)Open(main, "GHKYJU", "GOKEI");
				Assert.Equal(3, gokei.tabControl1.TabCount);
				Assert.Equal(400000m, D["GHKYJU_T_12_2_10"].C);
				Assert.Equal(0m, D["GHKYJU_T_22_2_10"].C);
				CloseWithoutSaving(main);
			}
		}

		[Fact]
		public void CorrectionLayout_AVoidedStatementOfTheReducedRateReachesTheReducedVoidCountOfItsTotal()
		{
			using (FormMain main = FormMainTests.StartWithNewData())
			{
				DataManager D = ((FormMDIBase)main.ActiveMdiChild).D;
				D["KKIHON_T_1_1_7"].I = 1;
				D["DKIHON_T_1_1_2"].I = 1;
				FormMDIBase hikyju = Open(main, "HIKYJU", "TYOSYO");
				Enter(hikyju, "HIKYJU_D_1_C18", "3");
				((Table_HIKYJU_1)hikyju).tabControl1.SelectedIndex = 1;	// 前回提出分
				Choose(hikyju, "HIKYJU_D_1_C121", "給料賞与等");
				Enter(hikyju, "HIKYJU_D_1_C125", "400000");
				Assert.Equal(0m, D["GHKYJU_T_32_1_1"].C);
				Choose(hikyju, "HIKYJU_D_1_C184", "軽減分");
				Assert.Equal(1m, D["GHKYJU_T_32_1_1"].C);
				// The codes of 課税区分 and the 合計表's columns read as the calculators count them: 1 and the odd columns are 軽減.
				Assert.Equal("HIKYJU_D_1_C17", FormMainTests.LabelledField(hikyju, "課税区分（0:課税 1:軽減 2:免税）"));
				Assert.Equal("GHKYJU_T_12_1_1", FormMainTests.LabelledField(Open(main, "GHKYJU", "GOKEI"), "人員", "給料賞与等 うち軽減"));
				CloseWithoutSaving(main);
			}
		}

		[Fact]
		public void TaxPaymentEntry_ReachesTheMonthTotal()
		{
			using (FormMain main = FormMainTests.StartWithNewData())
			{
				DataManager D = ((FormMDIBase)main.ActiveMdiChild).D;
				FormMDIBase nippan = Open(main, "NIPPAN", "NOFU");
				// The screen shows January (the first of the twelve months) and its 合計額 follows the entry.
				Enter(nippan, "NIPPAN_D_1_C73", "1500");
				DB.NIPPAN1Row january = ((DB)D.T).NIPPAN1.Select("", "VIEWIDX").Cast<DB.NIPPAN1Row>().First();
				Assert.Equal(1500m, january.C74);
				// 税額計 is the total of the tax column; 日 and 人員 head the pay day and the head count.
				Enter(nippan, "NIPPAN_D_1_C16", "51050");
				Assert.Equal(51050m, january.C82);
				Assert.Equal("NIPPAN_D_1_C82", FormMainTests.LabelledField(nippan, "税額計"));
				Assert.Equal("NIPPAN_D_1_C13", FormMainTests.LabelledField(nippan, "俸給・給料等", "日"));
				Assert.Equal("NIPPAN_D_1_C14", FormMainTests.LabelledField(nippan, "俸給・給料等", "人員"));
				Assert.Equal("NIPPAN_D_1_C70", FormMainTests.LabelledField(nippan, "年末調整（不足額・超過額・差引額）"));
				// 納期特例分 as CalculateNNOTOK fills it: the year, first and last month and day, the head count; C86 the tax total, C72 the 年末調整 不足額.
				FormMDIBase nnotok = Open(main, "NNOTOK", "NOFU");
				Assert.Equal(new[] { "NNOTOK_D_1_C11", "NNOTOK_D_1_C12", "NNOTOK_D_1_C13", "NNOTOK_D_1_C14", "NNOTOK_D_1_C15", "NNOTOK_D_1_C16" },
					new[] { "年", "自 月", "自 日", "至 月", "至 日", "人員" }.Select(h => FormMainTests.LabelledField(nnotok, "俸給・給料等", h)));
				Assert.Equal("NNOTOK_D_1_C86", FormMainTests.LabelledField(nnotok, "税額計"));
				Assert.Equal("NNOTOK_D_1_C72", FormMainTests.LabelledField(nnotok, "年末調整（不足額・超過額・差引額）"));

				// 報酬・料金等: 税額計 totals the tax column, and 延滞税等 typed adds to 合計額.
				FormMDIBase nhosyu = Open(main, "NHOSYU", "NOFU");
				Enter(nhosyu, "NHOSYU_D_1_C152", "500");
				Assert.Equal(500m, ((DB)D.T).NHOSYU1.Select("", "VIEWIDX").Cast<DB.NHOSYU1Row>().First().C153);
				Assert.Equal("NHOSYU_D_1_C151", FormMainTests.LabelledField(nhosyu, "税額計"));
				Assert.Equal("NHOSYU_D_1_C152", FormMainTests.LabelledField(nhosyu, "延滞税等"));
				CloseWithoutSaving(main);
			}
		}
	}
}
