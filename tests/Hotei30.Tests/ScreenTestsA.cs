/*
 * Opens the main window's screens on data with one employee, payee, retiree and payment, and
 * checks their types, their fields and the figures the calculation shows on them. NewMain builds
 * that data and runs the calculation once. Open goes through MDIFormShow as the menu tree does and
 * returns the active child, and Close clears Modified so the window closes without a question.
 * Values are mostly written straight into the DataManager or into table rows and read back from
 * the screen's Rows controls, which shows that the calculation and the display follow changes made
 * in code.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Controls;
using Xunit;

namespace Hand.Fendevio.Hotei30.Tests
{
	/// <summary>
	/// The screens of 基本情報, 月別集計, 総括表, 退職所得, 支払毎入力, 法定調書合計表 and 電子申告:
	/// opened from the main window as the menu tree opens them (MDIFormShow → FormMain.GetForm), with data present.
	/// </summary>
	[Collection("CalculateMain")]
	public class ScreenTestsA
	{
		/// <summary>Starts the main window as the trial version with new data, one employee, payee, retiree and payment.</summary>
		private static FormMain NewMain()
		{
			// The trial-version choice is armed before the window is created, since a start-up
			// dialog that offers it blocks until it is answered.
			FormMainTests.ClickWhenShown("体験版で起動(&O)");
			FormMain main = new FormMain();
			main.Show();
			// 新規作成 opens the first screen, and every later step uses its DataManager.
			FormMainTests.ClickTool(main, "新規作成");
			DataManager D = ((FormMDIBase)main.ActiveMdiChild).D;
			// The year is set first, then one row goes into each table, and ForcedInvokeCalculate
			// fills the dependent values before any screen opens.
			D["X_NENBUN"].I = 30;
			D.CreateInitDBRows("KSYAIN1", 1);
			D.CreateInitDBRows("KSITYO1", 1);
			D.CreateInitDBRows("KJUKYU1", 1);
			D.CreateInitDBRows("TAISYK1", 1);
			D.CreateInitDBRows("GOTRAN1", 1);
			D.ForcedInvokeCalculate();
			return main;
		}

		/// <summary>Opens a screen as a menu-tree item does and returns it.</summary>
		private static FormMDIBase Open(FormMain main, string id_, string kubun_)
		{
			main.MDIFormShow(id_, kubun_, id_);
			Application.DoEvents();
			// The screen just opened becomes the active child, and the cast throws if that child
			// is not a FormMDIBase.
			return (FormMDIBase)main.ActiveMdiChild;
		}

		/// <summary>Closes the main window without the save question.</summary>
		private static void Close(FormMain main)
		{
			((FormMDIBase)main.ActiveMdiChild ?? main.MdiChildren.OfType<FormMDIBase>().First()).D.Modified = false;
			// Modified was cleared just above, on the first FormMDIBase child when none is active,
			// so Close asks nothing.
			main.Close();
		}

		/// <summary>The cell of a field on the screen (any row or row list on it).</summary>
		private static Cell CellOf(Form form_, string fno_)
		{
			// Each Rows control is asked for the field, and the first one with a cell for it wins;
			// the result is null when none has one.
			return FormMainTests.All(form_).OfType<Rows>().Select(r => r.GetCell(fno_)).FirstOrDefault(c => c != null);
		}

		[Theory]
		[InlineData("KKIHON", "KIHON", typeof(Table_KKIHON), "KKIHON_T_1_1_7")]
		[InlineData("KZKIHO", "KIHON", typeof(Table_KZKIHO), "X_ZEIRISHINM")]
		[InlineData("KZDAIS", "KIHON", typeof(Table_KZDAIS), "KZDAIR_T_3_1_1")]
		[InlineData("MEMO00", "KIHON", typeof(Table_MEMO), "MEMO00_T_1_1_1")]
		[InlineData("DKIHON", "DENSHI", typeof(Table_DKIHON), "DKIHON_T_1_1_3")]
		[InlineData("TMESAI", "NENTYO", typeof(Table_TMESAI), "TMESAI_T_1_18_4")]
		[InlineData("TAISYK", "TYOSYO", typeof(Table_TAISYK_0), "TAISYK_D_1_C31")]
		[InlineData("GOTRAN", "TYOSYO", typeof(Table_GOTRAN_0), "GOTRAN_D_1_C309")]
		[InlineData("GHOTEI", "GOKEI", typeof(Table_GHOTEI), "GHOTEI_T_4_3_9")]
		[InlineData("TAISYK", "TYOSYO", typeof(Table_TAISYK_1), "TAISYK_D_1_C131", 1)]
		[InlineData("GHOTEI", "GOKEI", typeof(Table_GHOTEI_1), "GHOTEI_T_34_3_9", 1)]
		[InlineData("SOKATU", "NENTYO", typeof(Table_SOKATU_1), "KSITYO_D_1_C32", 0, 1)]
		public void Open_ShowsTheScreenWithItsFields(string id_, string kubun_, Type type_, string field_, int teisei_ = 0, int eltax_ = 0)
		{
			using (FormMain main = NewMain())
			{
				DataManager D = ((FormMDIBase)main.ActiveMdiChild).D;
				// The two extra arguments set 提出区分 and eLTax before the screen opens, which picks
				// the layout. TAISYK with teisei_ 1 opens as Table_TAISYK_1 and SOKATU with eltax_
				// 1 as Table_SOKATU_1, while both at 0 give the base screens.
				D["KKIHON_T_1_1_7"].I = teisei_;
				D["KKIHON_T_1_1_8"].I = eltax_;
				FormMDIBase form = Open(main, id_, kubun_);

				// Besides the type, the form must be named ID_KUBUN and must show the expected
				// field.
				Assert.IsType(type_, form);
				Assert.Equal(id_ + "_" + kubun_, form.Name);
				Assert.NotNull(CellOf(form, field_));
				// Every cell on every row and tab reads its field: a _D_ cell names a column of the table shown.
				foreach (Row row in FormMainTests.All(form).OfType<Row>())
				{
					foreach (Cell cell in row.Cells)
					{
						// GetData must return a value for every cell, so a cell that names an
						// unknown field or column fails here.
						Assert.NotNull(row.GetData(cell.FieldName, 0));
					}
				}
				Close(main);
			}
		}
	
		[Fact]
		public void TMESAI_ShowsTheMonthTotalOfThePayEntered()
		{
			using (FormMain main = NewMain())
			{
				DataManager D = main.ActiveMdiChild is FormMDIBase ? ((FormMDIBase)main.ActiveMdiChild).D : null;
				// A KOBETU1 row is added before the screen opens, so there is a row to write into.
				D.CreateInitDBRows("KOBETU1", 1);
				FormMDIBase form = Open(main, "TMESAI", "NENTYO");

				// 給与１回目の総支給金額（源泉徴収簿 C141）
				D.T.Tables["KOBETU1"].Rows[0]["C141"] = 250000m;

				// The 250000 written into C141 reaches the month total without a calculate call,
				// and the screen shows it as "250000".
				Assert.Equal(250000m, D["TMESAI_T_1_1_1"].C);
				Rows rows = FormMainTests.All(form).OfType<Rows>().First(r => r.GetCell("TMESAI_T_1_1_1") != null);
				Assert.Equal("250000", rows.GetData("TMESAI_T_1_1_1", 0));
				Close(main);
			}
		}

		[Fact]
		public void TAISYK_PaymentEnteredOnTheScreenGivesTheTax()
		{
			using (FormMain main = NewMain())
			{
				Table_TAISYK_0 form = (Table_TAISYK_0)Open(main, "TAISYK", "TYOSYO");
				// 新規：障害者と特定役員退職手当等（0 が該当）は「該当しない」で始まる
				form.ToolBarDataSelect.buttonNew.PerformClick();
				// NewMain already made one retiree row, and the new record's Index reads "2".
				Assert.Equal("2", form.Index);
				Assert.Equal("TAISYK_D_1_C24", FormMainTests.LabelledField(form, "特定役員退職手当等（0：該当）"));
				Rows rows = FormMainTests.All(form).OfType<Rows>().First(r => r.GetCell("TAISYK_D_1_C31") != null);
				System.Data.DataRow row = rows.DataRows[0];

				// Both values go straight into the shown record's DataRow, and the results below
				// appear without a calculate call.
				row["C61"] = 10;
				row["C31"] = 5000000m;

				// 控除額 400万円（40万円×10年）、(500万円－400万円)×1/2 の税額に復興特別所得税、住民税 6%・4%
				Assert.Equal(400m, (decimal)row["C60"]);
				// 5,000,000 less the 4,000,000 deduction, halved, leaves 500,000 taxable. The 5%
				// tax on that is 25,000, and adding 2.1% of it (525) gives 25,525; 6% and 4% of
				// 500,000 give 30,000 and 20,000.
				Assert.Equal(25525m, (decimal)row["C32"]);
				Assert.Equal(30000m, (decimal)row["C33"]);
				Assert.Equal(20000m, (decimal)row["C34"]);
				// The screen cell shows the same figure as the row.
				Assert.Equal(row["C32"].ToString(), rows.GetData("TAISYK_D_1_C32", 0));
				Close(main);
			}
		}
	
		[Fact]
		public void GOTRAN_OnePersonDialog_PaymentReachesTheTotals()
		{
			using (FormMain main = NewMain())
			{
				DataManager D = ((FormMDIBase)main.ActiveMdiChild).D;
				// The payee gets code 1, a name and a category, and the new payment is expected to
				// copy the name and category.
				D.T.Tables["KJUKYU1"].Rows[0]["C1"] = 1;
				D.T.Tables["KJUKYU1"].Rows[0]["C15"] = "税理士　一郎";
				D.T.Tables["KJUKYU1"].Rows[0]["C16"] = "２ 弁護士・税理士等";
				int shown = 0;
				Timer timer = new Timer { Interval = 50 };
				timer.Tick += (s, e) =>
				{
					Table_GOTRAN_1 dialog = Application.OpenForms.OfType<Table_GOTRAN_1>().FirstOrDefault(f => f.Visible);
					if (dialog == null) return;
					timer.Stop();
					// The dialog shows the payee's rows and an empty row to enter into.
					Rows rows = FormMainTests.All(dialog).OfType<Rows>().First(r => r.GetCell("GOTRAN_D_1_C309") != null);
					// shown counts every row the dialog lists, and the last of them is the empty
					// row that takes the new payment.
					shown = rows.DataRows.Length;
					System.Data.DataRow row = rows.DataRows[rows.DataRows.Length - 1];
					// The first entry into the empty row gives it the payee's 区分.
					dialog.MoveFieldNo("GOTRAN_D_1_C301", rows.DataRows.Length - 1);
					dialog.Row.Editor.Text = "4";
					((IInputCompo)dialog.Row.Editor).LeaveCell();
					// The payment is 100000 with 10210 withheld, which is 10.21% of it.
					row["C309"] = 100000m;
					row["C310"] = 10210m;
					// Pressing 閉じる ends the ShowDialog call below.
					FormMainTests.All(dialog).OfType<Button>().First(b => b.Text == "閉じる").PerformClick();
				};
				timer.Start();

				// As Table_KJUKYU's 一人別入力 button opens it.
				string[,] list = { { D.T.Tables["KJUKYU1"].Rows[0]["C1"].ToString(), "税理士　一郎" } };
				using (Table_GOTRAN_1 t = new Table_GOTRAN_1(D, list))
				{
					main.SettingMdiDialog(t, "GOTRAN1", "TYOSYO", "報酬料金等・支払毎入力（一人別入力）");
					t.MainForm = main;
					t.SelectedIndex = 0;
					t.ShowDialog();
				}
				// AdjustDelRows with false, then a forced GOTRAN calculation, run after the dialog
				// and before the totals are read.
				Table_GOTRAN_0.AdjustDelRows(false, D);
				D.ForcedInvokeCalculate("GOTRAN");

				Assert.True(shown >= 1);
				// The filter matches on the payee's code and the amount, so Single proves that
				// exactly one such payment was made.
				System.Data.DataRow[] payments = D.T.Tables["GOTRAN1"].Select("C1 = " + D.T.Tables["KJUKYU1"].Rows[0]["C1"] + " AND C309 = 100000");
				Assert.Single(payments);
				Assert.Equal("税理士　一郎", payments[0]["C303"]);
				Assert.Equal("２ 弁護士・税理士等", payments[0]["C304"]);
				// C312 is the payment less the tax, 100000 − 10210 = 89790, and the totals equal
				// this payment alone because the GOTRAN1 row NewMain made holds 0.
				Assert.Equal(89790m, (decimal)payments[0]["C312"]);
				Assert.Equal(100000m, D["GOTRAN_T_1_1_1"].C);
				Assert.Equal(10210m, D["GOTRAN_T_1_1_2"].C);
				Close(main);
			}
		}
	
		[Fact]
		public void GHOTEI_TotalsTheRetirementPaymentOnTheScreen()
		{
			using (FormMain main = NewMain())
			{
				DataManager D = ((FormMDIBase)main.ActiveMdiChild).D;
				FormMDIBase form = Open(main, "GHOTEI", "GOKEI");

				// NewMain's single retiree row gets the payment, so the total screen shows 5000000
				// as the amount and 1 as the count.
				D.T.Tables["TAISYK1"].Rows[0]["C31"] = 5000000m;

				Rows rows = FormMainTests.All(form).OfType<Rows>().First(r => r.GetCell("GHOTEI_T_3_1_2") != null);
				Assert.Equal("5000000", rows.GetData("GHOTEI_T_3_1_2", 0));
				Assert.Equal("1", rows.GetData("GHOTEI_T_3_1_1", 0));
				Close(main);
			}
		}

		[Fact]
		public void KKIHON_CorrectionAndELTaxChoices_SwitchTheLayouts()
		{
			using (FormMain main = NewMain())
			{
				Table_KKIHON kihon = (Table_KKIHON)main.ActiveMdiChild;
				DataManager D = kihon.D;
				// New data starts out as 新規分.
				Assert.Equal(Table_KKIHON.DenshiTeisyutuKubun.新規分, Table_KKIHON.GetDenshiTeisyutuKubun(D));

				// 提出区分 1 (訂正分) and eLTax 1 (利用しない), entered on the 基本情報 screen's cells.
				D["KKIHON_T_1_1_7"].I = 1;
				D["KKIHON_T_1_1_8"].I = 1;
				Assert.NotNull(CellOf(kihon, "KKIHON_T_1_1_7"));
				Assert.NotNull(CellOf(kihon, "KKIHON_T_1_1_8"));
				// With both entries at 1, X_SOSINKUBUN follows as 1 and IsUseELTax turns false.
				Assert.Equal(1, D["X_SOSINKUBUN"].I);
				Assert.False(Table_KKIHON.IsUseELTax(D));

				Table_TAISYK_1 taisyk = (Table_TAISYK_1)Open(main, "TAISYK", "TYOSYO");
				// The correction layout has two tabs and shows both the 作成区分 cell C21 and C131.
				Assert.Equal(2, taisyk.tabControl1.TabCount);
				Assert.NotNull(CellOf(taisyk, "TAISYK_D_1_C21"));
				Assert.NotNull(CellOf(taisyk, "TAISYK_D_1_C131"));
				// 作成区分 (C21) names its codes as GetTeiseikubunName sorts them onto the 合計表: 1 訂正, 2 追加.
				string codes = FormMainTests.All(taisyk).OfType<RowList>().SelectMany(l => l.MeisaiFixedCells).First(f => f.Text.StartsWith("0：なし")).Text;
				Assert.Contains("1：" + HoteiUtility.GetTeiseikubunName(1, 1).Replace("　", "") + "　2：" + HoteiUtility.GetTeiseikubunName(2, 1).Replace("　", ""), codes);
				Table_GHOTEI_1 ghotei = (Table_GHOTEI_1)Open(main, "GHOTEI", "GOKEI");
				// GHOTEI opens as Table_GHOTEI_1 and shows the field GHOTEI_T_21_1_18.
				Assert.NotNull(CellOf(ghotei, "GHOTEI_T_21_1_18"));
				// The paper 総括表 shows the counts in the cells labelled as CalculateSOKATU fills them (as Table_SOKATU_0).
				Assert.Equal("KSITYO_D_1_C31", FormMainTests.LabelledField((Table_SOKATU_1)Open(main, "SOKATU", "NENTYO"), "報告人員の合計"));
				Close(main);
			}
		}
	
		[Fact]
		public void KZKIHO_TaxAccountantReachesThePowerOfAttorney()
		{
			using (FormMain main = NewMain())
			{
				DataManager D = ((FormMDIBase)main.ActiveMdiChild).D;
				Assert.NotNull(CellOf(Open(main, "KZKIHO", "KIHON"), "X_ZEIRISHINM"));
				// The tax accountant's division, name and office are set in code. The
				// power-of-attorney screen then shows the name in KZDAIR_T_1_1_6 and the office,
				// with 税務署長 appended, in KZDAIR_T_1_1_5.
				D["X_ZEIRISHIKBN"].C = 0;
				D["X_ZEIRISHINM"].S = "税理士　太郎";
				D["X_ZEIMUSHOzeimushoNM"].S = "麹町";

				FormMDIBase form = Open(main, "KZDAIS", "KIHON");
				Rows rows = FormMainTests.All(form).OfType<Rows>().First(r => r.GetCell("KZDAIR_T_1_1_6") != null);
				Assert.Equal("税理士　太郎", rows.GetData("KZDAIR_T_1_1_6", 0));
				Assert.Equal("麹町税務署長", rows.GetData("KZDAIR_T_1_1_5", 0));
				Close(main);
			}
		}

		[Fact]
		public void DKIHON_MailAddressCheckShowsOnTheScreen()
		{
			using (FormMain main = NewMain())
			{
				DataManager D = ((FormMDIBase)main.ActiveMdiChild).D;
				FormMDIBase form = Open(main, "DKIHON", "DENSHI");
				// Setting the address in code updates the check field DKIHON_T_1_1_5, which the
				// screen shows as "2".
				D["DKIHON_T_1_1_3"].S = "kyuyo@example.jp";

				Rows rows = FormMainTests.All(form).OfType<Rows>().First(r => r.GetCell("DKIHON_T_1_1_5") != null);
				Assert.Equal("2", rows.GetData("DKIHON_T_1_1_5", 0));
				Close(main);
			}
		}

		[Fact]
		public void GOTRAN_TheScreenShowsTheTotalsOfAllPayments()
		{
			using (FormMain main = NewMain())
			{
				DataManager D = ((FormMDIBase)main.ActiveMdiChild).D;
				// Rows 0 and 1 get 100000 and 50000 and any other row holds 0, so the total reads
				// 150000.
				D.CreateInitDBRows("GOTRAN1", 2);
				FormMDIBase form = Open(main, "GOTRAN", "TYOSYO");
				D.T.Tables["GOTRAN1"].Rows[0]["C309"] = 100000m;
				D.T.Tables["GOTRAN1"].Rows[1]["C309"] = 50000m;

				Assert.Equal("GOTRAN_T_1_1_1", FormMainTests.LabelledField(form, "支払金額計（全支払）"));
				Assert.Equal("150000", FormMainTests.All(form).OfType<Rows>().First(r => r.GetCell("GOTRAN_T_1_1_1") != null).GetData("GOTRAN_T_1_1_1", 0));
				Close(main);
			}
		}

		[Fact]
		public void GOTRAN_PayeeNameChosenOnTheScreenLinksThePaymentToThePayee()
		{
			using (FormMain main = NewMain())
			{
				DataManager D = ((FormMDIBase)main.ActiveMdiChild).D;
				// The payee gets code 7 and a name, so the link can be seen in the payment's C1.
				D.T.Tables["KJUKYU1"].Rows[0]["C1"] = 7;
				D.T.Tables["KJUKYU1"].Rows[0]["C15"] = "報酬　次郎";
				Table_GOTRAN_0 form = (Table_GOTRAN_0)Open(main, "GOTRAN", "TYOSYO");
				System.Data.DataRow row = FormMainTests.All(form).OfType<Rows>().First(r => r.GetCell("GOTRAN_D_1_C303") != null).DataRows[0];

				// The name cell's value goes through the screen's BeforeCalculate, as an entry does.
				form.FormMDIBase_BeforeCalculate(new CalcEventArgs("GOTRAN_D_1_C303", "報酬　次郎"));

				// BeforeCalculate received the name for the name cell, as an entry would pass it,
				// and the payee's code 7 ended up in the payment row's C1.
				Assert.Equal(7, (int)row["C1"]);
				Close(main);
			}
		}
	}
}
