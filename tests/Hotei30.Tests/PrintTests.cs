using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Hand.Fendevio.FendevioCommon2;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Controls;
using Hand.Fendevio.Lambda.MyNumberInput;
using Hand.Fendevio.Lambda.Print;
using Xunit;

namespace Hand.Fendevio.Hotei30.Tests
{
	/// <summary>
	/// The print jobs as the program starts them: PrintHotei.Load gives the report's print class, its draw
	/// classes go into a HandDocument, and the document is rendered (preview controller) or printed to the
	/// CUPS PDF printer. Needs the printer of README ("Printing").
	/// </summary>
	[Collection("CalculateMain")]
	public class PrintTests
	{
		private readonly ProgramDataManager _program;

		public PrintTests(ProgramDataManager program_)
		{
			_program = program_;
		}

		/// <summary>PrintHotei.Load(id, dm, preview), then SetSelectedItems(row) for the one-record reports, as PrintHotei.Preview does.</summary>
		private static PrintClass Load(string id_, DataManager dm_, int row_ = -1)
		{
			Type printHotei = typeof(FormMain).Assembly.GetType("Hand.Fendevio.Hotei30.PrintHotei");
			PrintClass pc = (PrintClass)printHotei.GetMethod("Load", new[] { typeof(string), typeof(DataManager), typeof(bool) }).Invoke(null, new object[] { id_, dm_, true });
			if (row_ >= 0)
			{
				pc.SetSelectedItems(row_);
			}
			return pc;
		}

		/// <summary>Renders the document page by page and returns, per page, each printed slot's text.</summary>
		private static List<Dictionary<string, string>> Render(PrintClass pc_, int fromPage_ = 0, int toPage_ = 0)
		{
			List<Dictionary<string, string>> pages = new List<Dictionary<string, string>>();
			foreach (DrawClass dc in pc_.DrawClasses)
			{
				DrawClass draw = dc;
				int page = 0;
				draw.onJudgeJyoken += (ref OutRecClass rec, DataManager dm, int recno) =>
				{
					if (draw.CurPageNo != page)
					{
						page = draw.CurPageNo;
						pages.Add(new Dictionary<string, string>());
					}
					string name = rec.FieldName.ToString();
					if (name.Length > 0 && rec.IsPrint && !pages[pages.Count - 1].ContainsKey(name + "#" + recno))
					{
						pages[pages.Count - 1][name + "#" + recno] = string.Join("", rec.Text);
					}
				};
			}
			using (HandDocument d = new HandDocument())
			{
				d.DrawClassList.AddRange(pc_.DrawClasses);
				if (fromPage_ > 0)
				{
					// 印刷する頁の指定（PrintKobetsuDialog の「表示中の頁」）
					d.PrinterSettings.PrintRange = PrintRange.SomePages;
					d.PrinterSettings.FromPage = fromPage_;
					d.PrinterSettings.ToPage = toPage_;
				}
				d.PrintController = new PreviewPrintController();
				((PrintDocument)d).Print();
			}
			return pages;
		}

		private static void AddSyain(DataManager D, int no_, string name_)
		{
			DB.KSYAIN1Row syain = ((DB)D.T).KSYAIN1.NewKSYAIN1Row();
			syain.VIEWIDX = no_;
			syain.C1 = no_;
			syain.C12 = name_;
			((DB)D.T).KSYAIN1.AddKSYAIN1Row(syain);
		}

		private static void AddSityo(DataManager D, string name_)
		{
			DataRow row = D.T.Tables["KSITYO1"].NewRow();
			row["VIEWIDX"] = D.T.Tables["KSITYO1"].Rows.Count + 1;
			row["C11"] = name_;
			D.T.Tables["KSITYO1"].Rows.Add(row);
		}

		[Fact]
		public void EveryReportOfTheCatalogue_LoadsItsLayoutsAndDrawsItsPages()
		{
			DataManager D = _program.NewData();
			AddSyain(D, 1, "山田");
			string xml = new DrawClass().LoadLibrary("FORMINFO", "HoteiPrn30.dll", "XML");
			System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
			doc.LoadXml(xml);
			List<string> ids = doc.DocumentElement.GetElementsByTagName("FORM").Cast<System.Xml.XmlNode>().Select(n => n["ID"].InnerText).ToList();
			Assert.Contains("NKANRI_1", ids);

			List<string> failed = new List<string>();
			foreach (string id in ids)
			{
				try
				{
					Render(Load(id, D, 1));
				}
				catch (TargetInvocationException e) when (e.InnerException is FormatException)
				{
					// ids the dialogs hide (IsID) and Load does not map
				}
				catch (Exception e)
				{
					Exception inner = e.InnerException ?? e;
					failed.Add(id + ": " + inner.Message + " " + inner.StackTrace.Split('\n').FirstOrDefault(l => l.Contains("Hotei30.Print") || l.Contains("Draw")));
				}
			}
			Assert.True(failed.Count == 0, string.Join(Environment.NewLine, failed));
		}

		[Fact]
		public void EmployeeList_FifteenToAPage_NamesInTheirSlots()
		{
			DataManager D = _program.NewData();
			for (int i = 1; i <= 16; i++)
			{
				AddSyain(D, i, "社員" + i);
			}

			PrintClass pc = Load("KSYAIN", D);
			List<Dictionary<string, string>> pages = Render(pc);

			Assert.Equal("KSYAIN_1", pc.DrawClasses[0].ID);     // KKIHON_T_1_1_8 is 0
			Assert.Equal(2, pages.Count);
			Assert.Equal("社員1", pages[0]["KSYAIN_D_1_C12#0"]);
			Assert.Equal("社員15", pages[0]["KSYAIN_D_1_C12#14"]);
			Assert.Equal("社員16", pages[1]["KSYAIN_D_1_C12#15"]);
			Assert.False(pages[1].ContainsKey("KSYAIN_D_1_C12#16"));

			// printing the page shown in the preview prints that page alone
			pages = Render(Load("KSYAIN", D), 2, 2);
			Assert.Single(pages);
			Assert.Equal("社員16", pages[0]["KSYAIN_D_1_C12#15"]);
		}

		[Fact]
		public void PaymentList_MonthOfTheScreenMovesIntoTheLayoutColumns()
		{
			DataManager D = _program.NewData();
			AddSyain(D, 1, "山田");
			DataRow kmesai = D.T.Tables["KMESAI1"].Select("C1 = 1").Single();   // the calculation gives each employee a row
			kmesai["C1301"] = 300000m;
			kmesai["C1501"] = 310000m;

			List<Dictionary<string, string>> pages = Render(Load("KMESAI", D, 2));   // 給与３回目

			Assert.Single(pages);
			Assert.Equal("310,000", pages[0]["KMESAI_D_1_C1301#0"]);
			Assert.Equal("給与３回目", pages[0]["PRINT_SyoriTuki#0"]);
		}

		[Fact]
		public void PaymentEntryList_SubtotalSettingAddsAMonthTotalAfterEachMonth()
		{
			DataManager D = _program.NewData();
			int[,] payments = { { 1, 1000 }, { 1, 2000 }, { 2, 5000 } };     // 支払月, 支払金額
			for (int i = 0; i < payments.GetLength(0); i++)
			{
				DataRow row = D.T.Tables["GOTRAN1"].NewRow();
				row["VIEWIDX"] = i + 1;
				row["C301"] = payments[i, 0];
				row["C309"] = (decimal)payments[i, 1];
				D.T.Tables["GOTRAN1"].Rows.Add(row);
			}

			// 小計設定 (the preview's subtotal button): subtotals by month
			using (FormSubTotalSettei form = new FormSubTotalSettei(D))
			{
				form.Show();
				FormMainTests.All(form).OfType<CheckBox>().Single(c => c.Name == "checkBoxSyoukei").Checked = true;
				FormMainTests.All(form).OfType<RadioButton>().Single(r => r.Name == "radioButtonTuki").Checked = true;
				FormMainTests.All(form).OfType<Button>().Single(b => b.Text == "&OK").PerformClick();
			}
			List<Dictionary<string, string>> pages = Render(Load("GOTRAN", D));

			Assert.Equal("　1月計", pages[0]["GOTRAN_D_1_C303#2"]);
			Assert.Equal("3,000", pages[0]["GOTRAN_D_1_C309#2"]);
			Assert.Equal("　2月計", pages[0]["GOTRAN_D_1_C303#4"]);
		}

		[Fact]
		public void PaymentManagementTable_ThreeCategoriesToAPage_TotalsOnTheLastPage()
		{
			DataManager D = _program.NewData();
			// The monthly totals by category (CalculateMSYKEI's results) of the categories 01, 02, 04 and 05:
			// four categories give two pages. Put in without the calculation, which would total them afresh.
			D.InvokeEvent = false;
			foreach (int kubun in new[] { 1, 2, 4, 5 })
			{
				D["MSYKEI_T_1_" + kubun + "_1"].I = kubun;
				D["MSYKEI_T_2_" + kubun + "_1"].C = 1000m * kubun;
				D["MSYKEI_T_3_" + kubun + "_1"].C = 100m * kubun;
			}
			D.InvokeEvent = true;

			List<Dictionary<string, string>> pages = Render(Load("NKANRI_1", D));

			Assert.Equal(2, pages.Count);
			Assert.Equal("500", pages[1]["NHOSYU_D_1_C14#3"]);       // 区分 05, January's tax
		}

		[Fact]
		public void PaymentSlip_OneRecordFillsTheFourCopies()
		{
			DataManager D = _program.NewData();
			DataRow row = D.T.Tables["YZRIUK1"].NewRow();
			row["VIEWIDX"] = 1;
			row["C1"] = 1;
			row["C15"] = "千代田区千代田１－１";     // C11～C14 come from the payee (C1) through the calculation
			D.T.Tables["YZRIUK1"].Rows.Add(row);

			List<Dictionary<string, string>> pages = Render(Load("YZRIUK", D, 1));

			Assert.Single(pages);
			for (int copy = 1; copy <= 4; copy++)
			{
				Assert.Equal("千代田区千代田１－１", pages[0]["YZRIUK_D_" + copy + "_C15#0"]);
			}
		}

		[Fact]
		public void CorrectionSlip_AVoidRowPrintsTheFiledValuesAndACorrectedRowTheNewOnes()
		{
			DataManager D = _program.NewData();
			foreach (int i in new[] { 1, 2 })
			{
				DataRow row = D.T.Tables["YZRIUK1"].NewRow();
				row["VIEWIDX"] = i;
				row["C1"] = i;
				row["C15"] = "新住所" + i;
				row["C115"] = "旧住所" + i;       // 前回提出分
				D.T.Tables["YZRIUK1"].Rows.Add(row);
			}

			// as the correction dialog (PrintHakushiDialogTeisei) selects them: 訂正 and 無効
			PrintClass pc = Load("YZRIUK", D);
			pc.SetSelectedItems(new List<bool> { true, true }, new List<int> { 1, 2 }, new List<string> { "訂　正", "無　効" });
			List<Dictionary<string, string>> pages = Render(pc);

			Assert.Equal(2, pages.Count);
			Assert.Equal("新住所1", pages[0]["YZRIUK_D_4_C15#0"]);
			Assert.Equal("旧住所2", pages[1]["YZRIUK_D_4_C15#0"]);
		}

		[Fact]
		public void ValuesThePrintCodeFormats_TheLayoutGivesThemAFormat()
		{
			DataManager D = _program.NewData();
			AddSyain(D, 1, "山田");
			((DB)D.T).KSYAIN1[0].C11 = 7;     // 整理番号; setting 0 prints it
			D.T.Tables["KOBETU5"].Select("VIEWIDX = 1").Single()["C1009"] = 12345m;

			Dictionary<string, string> page = Render(Load("KGENBO", D, 1))[0];
			Assert.Equal("7", page["PRINT_NUMBER#0"]);
			Assert.Equal("12,345", page["PRINT_KINGAKU4#0"]);

			// the 合計表's year, two digits
			page = Render(Load("GHOTEI", D))[0];
			Assert.Matches("^[0-9]{2}$", page["X_NENBUN#0"]);
		}

		[Fact]
		public void PrintSettings_OkStoresTheOptionsThePrintsRead()
		{
			DataManager D = _program.NewData();
			using (FormPrintSetting form = new FormPrintSetting(D, "SHOKEN"))
			{
				form.Show();
				Application.DoEvents();
				// SHOKEN opens the My Number tab
				Assert.Equal("マイナンバー", FormMainTests.All(form).OfType<TabControl>().Single().SelectedTab.Text);
				FormMainTests.All(form).OfType<NumericUpDown>().Single(n => n.Name == "PRINT_T_0_MASKGENSEN").Value = 2;
				FormMainTests.All(form).OfType<NumericUpDown>().Single(n => n.Name == "PRINT_T_0_SEIRINUMBER").Value = 1;
				FormMainTests.All(form).OfType<Button>().Single(b => b.Text == "&OK").PerformClick();
			}
			Assert.Equal(2, D["PRINT_T_0_MASKGENSEN"].I);
			// 整理番号 is one of the options the calculation copies from the settings (SetConfigToUserData): reopened, it is kept
			PrintOption option = ConfigManager.GetInstance().Setting.HoteiSetting.PrintOption;
			try
			{
				using (FormPrintSetting form = new FormPrintSetting(D, "SHOKEN"))
				{
					form.Show();
					Application.DoEvents();
					Assert.Equal(1, FormMainTests.All(form).OfType<NumericUpDown>().Single(n => n.Name == "PRINT_T_0_SEIRINUMBER").Value);
				}
				Assert.Equal(1, option.SeiriNumber);
			}
			finally
			{
				option.SeiriNumber = 0;
			}
		}

		[Fact]
		public void PrintCaution_UnsavedDataAsksFirstAndTheTrialVersionNext()
		{
			ConfigSetting setting = ConfigManager.GetInstance().Setting;
			string oldDirectory = setting.SelectDirectory;
			setting.SelectDirectory = Path.Combine(Path.GetTempPath(), "Hotei30Tests-" + Guid.NewGuid().ToString("N"));
			try
			{
				FormMainTests.ClickWhenShown("体験版で起動(&O)");
				using (FormMain main = new FormMain())
				{
					main.Show();
					Assert.False(main.MessageShowCautionPrePrint());
					FormMainTests.ClickTool(main, "新規作成");
					DataManager D = ((FormMDIBase)main.ActiveMdiChild).D;
					Assert.True(main.MessageShowCautionPrePrint());

					D["X_TYOSYUGIMUSYANM"].S = "法定商事";
					FormMainTests.ClickWhenShown("いいえ(&N)");
					Assert.Equal("M160No", main.MessageShowCautionPrint("GENHYO_5", "源泉徴収票"));

					D.Modified = false;
					// the answer decides for all the reports ticked (PrintHakushiA5Dialog asks no more after M168Yes)
					FormMainTests.ClickWhenShown("はい(&Y)");
					Assert.Equal("M168Yes", main.MessageShowCautionPrint("GENHYO_5", "源泉徴収票"));
					main.Close();
				}
			}
			finally
			{
				if (Directory.Exists(setting.SelectDirectory)) Directory.Delete(setting.SelectDirectory, true);
				setting.SelectDirectory = oldDirectory;
			}
		}

		[Fact]
		public void BlankPaperPrint_TheTickedReportGoesToThePdfPrinter()
		{
			DataManager D = _program.NewData();
			AddSyain(D, 1, "山田");
			AddSyain(D, 2, "佐藤");
			foreach (DataRow syain in D.T.Tables["KSYAIN1"].Rows)
			{
				syain["C14"] = syain["C12"];   // 氏名
			}

			// 白紙印刷: tick 源泉徴収簿 (landscape, all employees by default) and 源泉徴収票 (portrait) in one job, print, close
			DateTime start = DateTime.Now.AddSeconds(-1);
			WhenShown("PrintHakushiDialog", dialog =>
			{
				DataGridViewRow[] rows = FormMainTests.All(dialog).OfType<HandDataGridView>().SelectMany(g => g.Rows.Cast<DataGridViewRow>()).ToArray();
				DataGridViewRow genbo = rows.First(r => (string)r.Cells[r.Cells.Count - 1].Value == "KGENBO");
				genbo.Cells[3].Value = true;
				rows.First(r => (string)r.Cells[r.Cells.Count - 1].Value == "GENHYO_8").Cells[4].Value = true;
				// 源泉徴収簿 選択 (400 wide): 全選択/選択解除 beside the message, not under it; 選択解除, 全選択, untick 佐藤, OK
				WhenShown("PrintRangeDialog", range =>
				{
					Button all = FormMainTests.All(range).OfType<Button>().Single(b => b.Text == "選択解除");
					Assert.True(range.ClientRectangle.Contains(range.RectangleToClient(all.RectangleToScreen(all.ClientRectangle))));
					Assert.Same(all, all.Parent.GetChildAtPoint(new System.Drawing.Point(all.Left + all.Width / 2, all.Top + all.Height / 2)));
					CheckedListBox names = FormMainTests.All(range).OfType<CheckedListBox>().Single();
					Click(range, "選択解除");
					Assert.Empty(names.CheckedIndices);
					Click(range, "全選択");
					Assert.Equal(2, names.CheckedIndices.Count);
					names.SetItemChecked(1, false);
					Click(range, "&OK");
				});
				ClickCell(genbo, 7);
				Click(dialog, "印刷(&P)");
				Click(dialog, "閉じる");
			});
			PrintHotei(D, "Hakushi", new object[] { null });

			string text = PrintedPdfText(start);
			Assert.Contains("源泉徴収簿", text);
			Assert.Contains("山田", text);
			Assert.Contains("佐藤", text);
			// every landscape page whole, its right column (年分の元号) too: pdftotext ends each page with \f
			Assert.All(text.Split('\f').Where(p => p.Contains("源泉徴収簿")), p => Assert.Contains("令和", p));
			// 源泉徴収簿 of the employees ticked in 選択 alone
			Assert.Contains(text.Split('\f'), p => p.Contains("源泉徴収簿") && p.Contains("山田"));
			Assert.DoesNotContain(text.Split('\f'), p => p.Contains("源泉徴収簿") && p.Contains("佐藤"));
		}

		[Fact]
		public void BlankPaperPrint_CorrectionListsTheRetirementSlipsWithTheirFilingMark()
		{
			DataManager D = _program.NewData();
			D["KKIHON_T_1_1_7"].I = 1;     // 訂正: PrintHakushiDialogTeisei
			foreach (string name in new[] { "退職一郎", "退職二郎" })
			{
				DataRow row = D.T.Tables["TAISYK1"].NewRow();
				row["VIEWIDX"] = D.T.Tables["TAISYK1"].Rows.Count + 1;
				row["C19"] = name;
				row["C20"] = D.T.Tables["TAISYK1"].Rows.Count;     // 源泉徴収票の提出: 一郎 0 (提出), 二郎 1
				D.T.Tables["TAISYK1"].Rows.Add(row);
			}

			// no message box before the dialog; 退職所得の源泉徴収票（特別徴収票） 選択 lists both, 一郎 as 提出; tick 二郎, print
			bool boxShown = false;
			System.Windows.Forms.Timer box = WhenShown("MessageBoxForm", f => { boxShown = true; f.Close(); });
			string[] lines = null;
			DateTime start = DateTime.Now.AddSeconds(-1);
			WhenShown("PrintHakushiDialogTeisei", dialog =>
			{
				DataGridViewRow taisyk = FormMainTests.All(dialog).OfType<HandDataGridView>().SelectMany(g => g.Rows.Cast<DataGridViewRow>())
					.First(r => (string)r.Cells[r.Cells.Count - 1].Value == "TAISYK_3");
				taisyk.Cells[3].Value = true;
				WhenShown("HandPrintRangeDialog", range =>
				{
					CheckedListBox names = FormMainTests.All(range).OfType<CheckedListBox>().Single();
					lines = names.Items.Cast<object>().Select(o => o.ToString()).ToArray();
					names.SetItemChecked(1, true);
					Click(range, "&OK");
				});
				ClickCell(taisyk, 7);
				Click(dialog, "印刷(&P)");
				Click(dialog, "閉じる");
			});
			PrintHotei(D, "Hakushi", new object[] { null });
			box.Stop();

			Assert.False(boxShown);
			Assert.Equal(2, lines.Length);
			Assert.Contains("退職一郎", lines[0]);
			Assert.Contains("提出", lines[0]);
			Assert.Contains("退職二郎", lines[1]);
			Assert.DoesNotContain("提出", lines[1]);
			string text = PrintedPdfText(start);
			Assert.Contains("退職二郎", text);
			Assert.DoesNotContain("退職一郎", text);
		}

		[Fact]
		public void RetirementRecipientTypedOnTheScreen_NamesItsSelectionLineAndItsMyNumberRow()
		{
			using (FormMain main = FormMainTests.StartWithNewData())
			{
				main.MDIFormShow("TAISYK", "TYOSYO", "TAISYK");
				Application.DoEvents();
				FormMDIBase taisyk = (FormMDIBase)main.ActiveMdiChild;
				taisyk.MoveFieldNo(FormMainTests.LabelledField(taisyk, "　　　　　　　　氏名"), 0);
				taisyk.Row.Editor.Text = "退職一郎";
				((IInputCompo)taisyk.Row.Editor).LeaveCell();

				// 白紙印刷 → 退職所得の源泉徴収票・特別徴収票 選択: the line holds the name
				string line = null;
				WhenShown("PrintHakushiDialog", dialog =>
				{
					DataGridViewRow row = FormMainTests.All(dialog).OfType<HandDataGridView>().SelectMany(g => g.Rows.Cast<DataGridViewRow>())
						.First(r => (string)r.Cells[r.Cells.Count - 1].Value == "TAISYK_2");
					row.Cells[3].Value = true;
					WhenShown("PrintRangeDialog", range =>
					{
						line = FormMainTests.All(range).OfType<CheckedListBox>().Single().Items[0].ToString();
						Click(range, "キャンセル");
					});
					ClickCell(row, 7);
					Click(dialog, "閉じる");
				});
				FormMainTests.ClickTool(main, "白紙印刷");
				Assert.Contains("退職一郎", line);

				// マイナンバー → 退職所得: the recipient's row holds the name
				string[] names = null;
				WhenShown("MyNumberInputDialogHotei2", dialog =>
				{
					TabControl tabs = FormMainTests.All(dialog).OfType<TabControl>().First();
					tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().First(p => p.Text == "退職所得");
					names = FormMainTests.All(tabs.SelectedTab).OfType<MynumberGrid>().First().Rows.Select(r => r.Cells["shimei"].Value.ToString()).ToArray();
					dialog.Close();
				});
				FormMainTests.ClickTool(main, "マイナンバー");
				Assert.Equal(new[] { "退職一郎" }, names);
				taisyk.D.Modified = false;
				main.Close();
			}
		}

		[Fact]
		public void BlankPaperPrint_OfUnsavedDataAsksBeforePrintingAndNoPrintsNothing()
		{
			using (FormMain main = FormMainTests.StartWithNewData())
			{
				((FormMDIBase)main.ActiveMdiChild).D["X_TYOSYUGIMUSYANM"].S = "法定商事";
				string asked = null;
				DateTime start = DateTime.Now.AddSeconds(-1);
				WhenShown("PrintHakushiDialog", dialog =>
				{
					FormMainTests.All(dialog).OfType<HandDataGridView>().SelectMany(g => g.Rows.Cast<DataGridViewRow>())
						.First(r => (string)r.Cells[r.Cells.Count - 1].Value == "GENHYO_8").Cells[4].Value = true;    // 受給者交付用, 提出用
					WhenShown("MessageForm", message =>
					{
						asked = string.Join(" ", FormMainTests.All(message).OfType<Label>().Select(l => l.Text));
						Click(message, "いいえ(&N)");
					});
					Click(dialog, "印刷(&P)");
					Click(dialog, "閉じる");
				});
				FormMainTests.ClickTool(main, "白紙印刷");

				Assert.Contains("M160", asked);
				Thread.Sleep(3000);
				Assert.DoesNotContain(Directory.GetFiles(PdfFolder(), "*.pdf"), f => File.GetLastWriteTime(f) >= start);
				FormMainTests.ClickWhenShown("いいえ(&N)");     // not saving the changed data
				main.Close();
			}
		}

		[Fact]
		public void A5Print_TheStatementsOfEachEmployeeOnA5()
		{
			DataManager D = _program.NewData();
			AddSyain(D, 1, "山田");
			AddSyain(D, 2, "佐藤");
			foreach (DataRow syain in D.T.Tables["KSYAIN1"].Rows)
			{
				syain["C14"] = syain["C12"];   // 氏名
			}
			// 山田's slip is filed (提出区分 0, a new employee's is 1): he gets the copy for the 税務署, both get their own
			D.T.Tables["KOBETU6"].Select("VIEWIDX = 1")[0]["C1062"] = (byte)0;
			// 佐藤's filed slip is made 無効 (異動区分 3): the copy for the 税務署 is GENHYO_14, the 前回提出分 (KOBETU7) filed
			DataRow sato = D.T.Tables["KOBETU6"].Select("VIEWIDX = 2")[0];
			sato["C1062"] = (byte)0;
			sato["C1051"] = (byte)3;
			DataRow satoFiled = D.T.Tables["KOBETU7"].Select("VIEWIDX = 2")[0];
			satoFiled["C1200"] = "無　効";
			satoFiled["C1269"] = "前回商事";    // 前回 前職 氏名
			AddSityo(D, "千代田区");
			AddSityo(D, "港区");

			// 源泉徴収票／総括表・A5印刷 lists the A5 statements and summaries by name; tick the 白黒 statement (GENHYO_10_M)
			// and the 白黒 総括表 (SOKATU_4_M) of the 市町村 chosen in 範囲指定, print, close
			DateTime start = DateTime.Now.AddSeconds(-1);
			WhenShown("PrintHakushiA5Dialog", dialog =>
			{
				DataGridViewRow[] rows = FormMainTests.All(dialog).OfType<HandDataGridView>().SelectMany(g => g.Rows.Cast<DataGridViewRow>()).ToArray();
				Assert.Equal(new[] { "給与所得の源泉徴収票／給与支払報告書（A5用紙）【白黒】", "給与所得の源泉徴収票／給与支払報告書（A5用紙）【カラー】", "給与支払報告書（総括表）（A5用紙）【カラー】", "給与支払報告書（総括表）（A5用紙）【白黒】" },
					rows.Select(r => (string)r.Cells[1].Value));
				DataGridViewRow row = rows.First(r => (string)r.Cells[r.Cells.Count - 1].Value == "GENHYO_10_M");
				row.Cells[2].Value = true;
				DataGridViewRow sokatu = rows.First(r => (string)r.Cells[r.Cells.Count - 1].Value == "SOKATU_4_M");
				sokatu.Cells[2].Value = true;
				// 範囲指定: 選択解除, 全選択, untick 港区, OK; then again 選択解除 and キャンセル, which keeps 千代田区 alone
				foreach (string close in new[] { "&OK", "キャンセル" })
				{
					WhenShown("HandPrintRangeDialog", range =>
					{
						Button[] buttons = FormMainTests.All(range).OfType<Button>().ToArray();
						Assert.Equal(new[] { "&OK", "キャンセル", "選択解除" }, buttons.Select(b => b.Text).OrderBy(t => t, StringComparer.Ordinal));
						Assert.All(buttons, b => Assert.True(range.ClientRectangle.Contains(range.RectangleToClient(b.RectangleToScreen(b.ClientRectangle))), b.Text));
						CheckedListBox cities = FormMainTests.All(range).OfType<CheckedListBox>().Single();
						Click(range, "選択解除");
						Assert.Empty(cities.CheckedIndices);
						if (close == "&OK")
						{
							Click(range, "全選択");
							Assert.Equal(2, cities.CheckedIndices.Count);
							cities.SetItemChecked(1, false);
						}
						Click(range, close);
					});
					ClickCell(sokatu, 3);
				}
				Click(dialog, "印刷(&P)");
				Click(dialog, "閉じる");
			});
			// the 無効 slip asks the program's My Number store (FormMain's) whether it is open
			D.CipherD = new FendevioCipher.CipherDataManager();
			try
			{
				PrintHotei(D, "HakushiA5", new object[] { null });
			}
			finally
			{
				D.CipherD = null;
			}

			string text = PrintedPdfText(start);
			Assert.Contains("給与支払報告書", text);
			Assert.Contains("山田", text);
			// each copy of the slip titled for whom it is (GENHYO_11 and its 無効 GENHYO_14 税務署, GENHYO_12 受給者)
			string[] pages = text.Split('\f');
			string[] zeimu = pages.Where(p => p.Contains("給与所得の源泉徴収票（税務署提出用）")).ToArray();
			Assert.Equal(2, zeimu.Length);
			Assert.Contains("山田", zeimu[0]);
			Assert.DoesNotContain("佐藤", zeimu[0]);
			Assert.Contains("前回商事", zeimu[1]);
			Assert.Equal(2, pages.Count(p => p.Contains("給与所得の源泉徴収票（受給者交付用）")));
			// one 総括表 page, for the 市町村 chosen
			string[] sokatuPages = pages.Where(p => p.Contains("給与支払報告書（総括表）")).ToArray();
			Assert.Single(sokatuPages);
			Assert.Contains("千代田区", sokatuPages[0]);
			Assert.DoesNotContain("港区", sokatuPages[0]);
		}

		[Fact]
		public void AddressPrint_OneSheetPerCityWithTheSender()
		{
			DataManager D = _program.NewData();
			D["X_TYOSYUGIMUSYANM"].S = "法定商事";
			AddSityo(D, "千代田区");
			AddSityo(D, "港区");

			DateTime start = DateTime.Now.AddSeconds(-1);
			WhenShown("PrintAtenaDialog", dialog =>
			{
				Click(dialog, "印刷(&P)");
				Click(dialog, "閉じる");
			});
			PrintHotei(D, "Atena", new object[0]);

			string text = PrintedPdfText(start);
			Assert.Equal(2, text.Split('\f').Count(page => page.Contains("法定商事")));
			Assert.Contains("千代田区", text);
			Assert.Contains("港区", text);
		}

		[Fact]
		public void OcrPrint_TheSummaryTableGoesToThePrinter()
		{
			DataManager D = _program.NewData();
			DateTime start = DateTime.Now.AddSeconds(-1);
			WhenShown("PrintOCRDialog", dialog =>
			{
				Click(dialog, "印刷(&P)");
				Click(dialog, "閉じる");
			});
			PrintHotei(D, "OCR", new object[] { null });

			Assert.Contains("給与所得の源泉徴収票等の法定調書合計表", PrintedPdfText(start));
		}

		[Fact]
		public void Preview_PrintFromThePreviewOfTheActiveScreen()
		{
			ConfigSetting setting = ConfigManager.GetInstance().Setting;
			string oldDirectory = setting.SelectDirectory;
			setting.SelectDirectory = Path.Combine(Path.GetTempPath(), "Hotei30Tests-" + Guid.NewGuid().ToString("N"));
			try
			{
				FormMainTests.ClickWhenShown("体験版で起動(&O)");
				using (FormMain main = new FormMain())
				{
					main.Show();
					FormMainTests.ClickTool(main, "新規作成");
					((FormMDIBase)main.ActiveMdiChild).D["X_TYOSYUGIMUSYANM"].S = "法定商事";

					// 印刷プレビュー of 基本情報, 印刷 in it, 印刷 in the print dialog, close the preview
					DateTime start = DateTime.Now.AddSeconds(-1);
					WhenShown("PrintPreviewDialog", preview =>
					{
						WhenShown("PrintKobetsuDialog", dialog => Click(dialog, "印刷(&P)"));
						FormMainTests.All(preview).OfType<ToolStrip>().SelectMany(t => t.Items.Cast<ToolStripItem>()).Single(i => i.Text == "印刷(&P)").PerformClick();
						FormMainTests.All(preview).OfType<ToolStrip>().SelectMany(t => t.Items.Cast<ToolStripItem>()).Single(i => i.Text == "閉じる(&C)").PerformClick();
					});
					FormMainTests.ClickTool(main, "印刷プレビュー");

					string text = PrintedPdfText(start);
					Assert.Contains("基本情報", text);
					Assert.Contains("法定商事", text);
					FormMainTests.ClickWhenShown("いいえ(&N)");     // not saving the changed data
					main.Close();
				}
			}
			finally
			{
				if (Directory.Exists(setting.SelectDirectory)) Directory.Delete(setting.SelectDirectory, true);
				setting.SelectDirectory = oldDirectory;
			}
		}

		/// <summary>Calls a PrintHotei job (they open modal dialogs) for the data.</summary>
		private static void PrintHotei(DataManager D, string job_, object[] args_)
		{
			Type printHotei = typeof(FormMain).Assembly.GetType("Hand.Fendevio.Hotei30.PrintHotei");
			printHotei.GetMethod(job_).Invoke(Activator.CreateInstance(printHotei, D), args_);
		}

		/// <summary>Runs act_ on the form of the given class once it is shown.</summary>
		private static System.Windows.Forms.Timer WhenShown(string formType_, Action<Form> act_)
		{
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
			timer.Tick += (s, e) =>
			{
				Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == formType_ && f.Visible);
				if (form == null) return;
				timer.Stop();
				act_(form);
			};
			timer.Start();
			return timer;
		}

		private static void Click(Form form_, string text_)
		{
			FormMainTests.All(form_).OfType<Button>().Single(b => b.Text == text_ && b.Visible).PerformClick();
		}

		/// <summary>Clicks a button cell of a dialog's report row (選択, 範囲指定) as the mouse does.</summary>
		private static void ClickCell(DataGridViewRow row_, int column_)
		{
			typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.Instance | BindingFlags.NonPublic)
				.Invoke(row_.DataGridView, new object[] { new DataGridViewCellEventArgs(column_, row_.Index) });
		}

		/// <summary>cups-pdf's Out: ${HOME}/PDF of the printing user, HOME as /etc/passwd has it.</summary>
		private static string PdfFolder()
		{
			return Path.Combine(File.ReadAllLines("/etc/passwd").Select(l => l.Split(':')).First(f => f[0] == Environment.UserName)[5], "PDF");
		}

		/// <summary>The text of the PDF that the CUPS PDF printer wrote since start_ (pdftotext).</summary>
		private static string PrintedPdfText(DateTime start_)
		{
			string folder = PdfFolder();
			string pdf = null;
			for (int i = 0; i < 100 && pdf == null; i++)
			{
				Thread.Sleep(200);
				pdf = Directory.Exists(folder) ? Directory.GetFiles(folder, "*.pdf").Where(f => File.GetLastWriteTime(f) >= start_).OrderBy(File.GetLastWriteTime).LastOrDefault() : null;
			}
			Assert.NotNull(pdf);
			Thread.Sleep(500);
			Process p = Process.Start(new ProcessStartInfo("pdftotext", "\"" + pdf + "\" -") { RedirectStandardOutput = true, UseShellExecute = false });
			string text = p.StandardOutput.ReadToEnd();
			p.WaitForExit();
			return text;
		}
	}
}
