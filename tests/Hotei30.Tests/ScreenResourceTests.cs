using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Controls;
using Infragistics.Win.UltraWinTabControl;
using Xunit;
using static Hand.Fendevio.Hotei30.Tests.FormMainTests;

namespace Hand.Fendevio.Hotei30.Tests
{
	/// <summary>
	/// The data-entry screens with the cells of their .resx: a bad entry fails only when the screen is built,
	/// so each screen is opened from FormMain, and each bound cell must name a column of its table.
	/// </summary>
	[Collection("CalculateMain")]
	public class ScreenResourceTests
	{
		/// <summary>
		/// Starts FormMain as the trial version with new data holding one employee, payee, real-estate payee and
		/// municipality, runs the test and closes everything.
		/// </summary>
		private static void WithNewData(Action<FormMain, DataManager> test_)
		{
			ConfigSetting setting = ConfigManager.GetInstance().Setting;
			string oldDirectory = setting.SelectDirectory;
			string folder = Path.Combine(Path.GetTempPath(), "Hotei30Tests-" + Guid.NewGuid().ToString("N"));
			setting.SelectDirectory = folder;
			try
			{
				ClickWhenShown("体験版で起動(&O)");
				using (FormMain main = new FormMain())
				{
					main.Show();
					ClickTool(main, "新規作成");
					DataManager D = ((FormMDIBase)main.ActiveMdiChild).D;
					foreach (string table in new[] { "KSITYO1", "KJUKYU1", "KFUDOU1" })
					{
						D.CreateInitDBRows(table, 1);
					}
					// An employee is made as 社員情報's 新規 makes one: with the KOBETU1-8 and KMESAI1 rows keyed by C1.
					HoteiUtility.CreateNewData(D, 1, "KSYAIN1");
					test_(main, D);
					D.Modified = false;
					main.Close();
				}
			}
			finally
			{
				setting.SelectDirectory = oldDirectory;
				if (Directory.Exists(folder)) Directory.Delete(folder, true);
			}
		}

		/// <summary>Every cell of the screen; each _D_ cell names a column of its table.</summary>
		private static List<Cell> CheckedCells(FormMDIBase form_)
		{
			List<Cell> cells = All(form_).OfType<RowList>().SelectMany(r => r.MeisaiCells.Concat(r.FooterCells)).ToList();
			Assert.NotEmpty(cells);
			foreach (Cell cell in cells)
			{
				string[] part = cell.FieldName.Split('_');
				if (part[1] != "D") continue;
				DataTable table = form_.D.T.Tables[(part[0] == "KBOETU" ? "KOBETU" : part[0]) + part[2]];
				Assert.True(table != null && table.Columns.Contains(part[3]), cell.FieldName);
			}
			return cells;
		}

		private static FormMDIBase Open(FormMain main_, string id_, string kubun_, string title_)
		{
			main_.MDIFormShow(id_, kubun_, title_);
			Application.DoEvents();
			FormMDIBase form = (FormMDIBase)main_.ActiveMdiChild;
			Assert.Equal(id_ + "_" + kubun_, form.Name);
			return form;
		}

		/// <summary>Shows a screen that FormMain builds only for the other layout, as a child of the main window.</summary>
		private static FormMDIBase Show(FormMain main_, FormMDIBase form_)
		{
			form_.MdiParent = main_;
			form_.Show();
			Application.DoEvents();
			return form_;
		}

		/// <summary>The record shown by the row that holds the field's cell.</summary>
		private static DataRow Record(FormMDIBase form_, string fieldName_)
		{
			return form_.RowList.First(r => r.GetCell(fieldName_) != null).DataRows[0];
		}

		/// <summary>The value the screen shows for a field (the first record of the row holding its cell).</summary>
		private static string Shown(FormMDIBase form_, string fieldName_)
		{
			Rows rows = form_.RowList.First(r => r.GetCell(fieldName_) != null);
			return rows.GetData(fieldName_, 0);
		}

		[Fact]
		public void KSYAIN_OpensWithItsCells_AndTheCollectionMethodClearsTheSwitchReason()
		{
			WithNewData((main, D) =>
			{
				FormMDIBase form = Open(main, "KSYAIN", "KIHON", "社員情報");
				Assert.IsType<Table_KSYAIN>(form);
				CheckedCells(form);
				Assert.Equal(Lambda.Controls.ValueType.文字列, form.GetCell("KSYAIN_D_1_C14").ValueType);

				// 普通徴収の切替理由 is kept only for 普通徴収 (C23 = 1); 特別徴収 empties it (CalculateKSYAIN).
				DataRow row = Record(form, "KSYAIN_D_1_C39");
				row["C23"] = 1;
				row["C39"] = "A";
				Assert.Equal("A", Shown(form, "KSYAIN_D_1_C39"));
				row["C23"] = 0;
				Assert.Equal("", Shown(form, "KSYAIN_D_1_C39"));
			});
		}
			[Fact]
		public void KJUKYU_OpensWithItsCells_AndTheLawyerCategoryClearsThePaymentCode()
		{
			WithNewData((main, D) =>
			{
				FormMDIBase form = Open(main, "KJUKYU", "KIHON", "受給者(報酬料金等)情報");
				CheckedCells(form);
				DataRow row = Record(form, "KJUKYU_D_1_C18");
				row["C18"] = "X";
				row["C16"] = "２ 弁護士・税理士等";
				Assert.Equal("", Shown(form, "KJUKYU_D_1_C18"));
			});
		}

		[Fact]
		public void KMESAI_OpensWithItsCells_AndShowsTheComputedAmountAndTheTotal()
		{
			WithNewData((main, D) =>
			{
				FormMDIBase form = Open(main, "KMESAI", "NENTYO", "給与・賞与入力");
				CheckedCells(form);
				DataRow row = Record(form, "KMESAI_D_1_C1301");
				// 差引 = 総支給金額 - 非課税分: 300,000 - 20,000 = 280,000; the footer totals it over all employees (one here).
				row["C1301"] = 300000m;
				row["C1302"] = 20000m;
				form.ReDraw();
				Assert.Equal("280000", Shown(form, "KMESAI_D_1_C1303").Split('.')[0]);
				RowList list = All(form).OfType<RowList>().First();
				Assert.Equal("280000", list.footer.GetData("KMESAI_T_1_1_3", 0).Split('.')[0]);
			});
		}

		[Fact]
		public void KMESAI_AfterAPeriodChange_所得税AndThe税率OfABonusKeepTheirCells()
		{
			WithNewData((main, D) =>
			{
				FormMDIBase form = Open(main, "KMESAI", "NENTYO", "給与・賞与入力");
				Record(form, "KMESAI_D_1_C1301")["C1311"] = 6750m;
				// Table_KMESAI renames cell 11 of the row (税率) for each period and links cells 10 and 12 around it.
				ComboBox period = All(form).OfType<ComboBox>().First(c => c.Name == "comboBoxSyoriTuki");
				period.SelectedIndex = 1;
				period.SelectedIndex = 0;
				Assert.Equal("KMESAI_D_1_C1311", LabelledField(form, "所得税"));
				Assert.Equal("6750", Shown(form, "KMESAI_D_1_C1311").Split('.')[0]);
				period.SelectedIndex = 13;	// 賞与１回目: 税率 is an input of its own
				Assert.Equal("KMESAI_D_1_C2610", LabelledField(form, "税率"));
				Assert.Equal("KMESAI_D_1_C2611", LabelledField(form, "所得税"));
			});
		}

		[Fact]
		public void KSITYO_BothLayoutsOpenWithTheirCells_AndTheELTaxNameBecomesTheMunicipalityName()
		{
			WithNewData((main, D) =>
			{
				FormMDIBase form = Open(main, "KSITYO", "KIHON", "市町村情報");
				Assert.IsType<Table_KSITYO_0>(form);
				CheckedCells(form);
				// While the paper layout is chosen (KKIHON_T_1_1_8 = 0), the name of the eLTax municipality (C19) is the name (CalculateKSITYO).
				DataRow row = Record(form, "KSITYO_D_1_C11");
				row["C17"] = "011002";
				row["C19"] = "札幌市";
				Assert.Equal("札幌市", Shown(form, "KSITYO_D_1_C11"));

				CheckedCells(Show(main, new Table_KSITYO_2(D)));
				CheckedCells(Show(main, new Table_KSITYO_3(D)));
			});
		}

		[Theory]
		[InlineData("KFUDOU", "KIHON", "受給者(不動産)情報")]
		[InlineData("SOKATU", "NENTYO", "給与支払報告書(総括表)")]
		public void ScreenWithoutCalculatedFields_OpensWithItsCells(string id_, string kubun_, string title_)
		{
			WithNewData((main, D) => CheckedCells(Open(main, id_, kubun_, title_)));
		}
			/// <summary>
		/// InitTab keeps the tabs the basic information asks for: KKIHON_T_1_1_7 new (0) or correction (1),
		/// KKIHON_T_1_1_8 eLTax (0) or paper (1), KKIHON_T_1_1_4 / _19 without (1) the 保険料控除申告書 and 配偶者控除等申告書.
		/// The four settings below show every tab once.
		/// </summary>
		[Theory]
		[InlineData(0, 0, 0, "付表,扶養控除等,配偶者控除等申告書,保険料控除申告書,年末調整,源泉徴収票_新規_eLTax")]
		[InlineData(0, 1, 1, "付表,扶養控除等,保険料控除等,年末調整,源泉徴収票_新規")]
		[InlineData(1, 1, 0, "付表,扶養控除等,配偶者控除等申告書,保険料控除申告書,年末調整,源泉徴収票_訂正,前回提出分")]
		[InlineData(1, 0, 0, "付表,扶養控除等,配偶者控除等申告書,保険料控除申告書,年末調整,源泉徴収票_訂正_eLTax,前回提出分_eLTax")]
		public void KOBETU_OpensWithTheCellsOfEveryTab_AndShowsThePagesTheSettingsAskFor(int correction_, int paper_, int withoutDeclarations_, string keys_)
		{
			WithNewData((main, D) =>
			{
				D["KKIHON_T_1_1_7"].I = correction_;
				D["KKIHON_T_1_1_8"].I = paper_;
				D["KKIHON_T_1_1_4"].I = withoutDeclarations_;
				D["KKIHON_T_1_1_19"].I = withoutDeclarations_;
				FormMDIBase form = Open(main, "KOBETU", "NENTYO", "個別入力");
				Assert.IsType<Table_KOBETU>(form);
				CheckedCells(form);
				UltraTabControl tabs = All(form).OfType<UltraTabControl>().First();
				Assert.Equal(keys_, string.Join(",", tabs.Tabs.Cast<UltraTab>().Where(t => t.Visible).Select(t => t.Key)));
				foreach (UltraTab tab in tabs.Tabs.Cast<UltraTab>().Where(t => t.Visible).ToList())
				{
					tab.Selected = true;
					Application.DoEvents();
					Assert.True(tab.TabPage.Visible, tab.Key);
					RowList list = All(tab.TabPage).OfType<RowList>().First();
					Assert.True(list.Visible && list.MeisaiCells.Count > 0 && list.DataRows.Length == 1, tab.Key);
				}
			});
		}

		[Fact]
		public void KOBETU_YearEndEntryReachesTheAdjustedTaxOnTheYearEndTab()
		{
			WithNewData((main, D) =>
			{
				D["X_NENBUN"].I = 31;
				FormMDIBase form = Open(main, "KOBETU", "NENTYO", "個別入力");
				// 給料・手当等: 250,000 a month and 40,000 of social insurance, January to December.
				DataRow pay = Record(form, "KOBETU_D_1_C141");
				for (int i = 0; i < 12; i++)
				{
					pay["C" + (141 + i)] = 250000m;
					pay["C" + (161 + i)] = 40000m;
				}
				// 家族情報: one dependant born 平成1 (30 years old in 平成31), no income: 一般, 380,000.
				DataRow family = Record(form, "KOBETU_D_2_C441");
				family["C441"] = "山田　一郎";
				family["C443"] = "平";
				family["C444"] = 1;
				family["C445"] = 5;
				family["C446"] = 10;
				form.ReDraw();

				// Worked by hand:
				//   給与所得控除後   3,000,000 × 0.7 − 180,000                      = 1,920,000
				//   所得控除の合計   社会保険料 480,000 + 扶養 380,000 + 基礎 380,000 = 1,240,000
				//   課税給与所得     1,920,000 − 1,240,000 (1,000 円未満切捨て)     =   680,000
				//   算出所得税額     680,000 × 5%                                  =    34,000
				//   年調年税額       34,000 × 102.1% = 34,714 (100 円未満切捨て)    =    34,700
				Assert.Equal("1920000", Shown(form, "KOBETU_D_5_C1007").Split('.')[0]);
				Assert.Equal("1240000", Shown(form, "KOBETU_D_5_C1016").Split('.')[0]);
				Assert.Equal("34000", Shown(form, "KOBETU_D_5_C1018").Split('.')[0]);
				Assert.Equal("34700", Shown(form, "KOBETU_D_5_C1023").Split('.')[0]);
			});
		}

		[Fact]
		public void KOBETU_TheSlipsRadioGroupEditsItsCell()
		{
			WithNewData((main, D) =>
			{
				FormMDIBase form = Open(main, "KOBETU", "NENTYO", "個別入力");
				All(form).OfType<UltraTabControl>().First().Tabs.Cast<UltraTab>().First(t => t.Visible && t.Key.StartsWith("源泉徴収票")).Selected = true;
				Application.DoEvents();
				laRadioGroup group = All(form).OfType<laRadioGroup>().First(g => g.Visible && g.Controls.OfType<RadioButton>().Any(b => b.Text == "連動しない"));
				// As a click on the group does: its cell (連動 C1061) takes the input, 連動しない is chosen and the cursor leaves.
				typeof(Rows).GetMethod("EnterEditor", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).Invoke(null, new object[] { group });
				((RadioButton)group.RadioButton[1]).Checked = true;
				((IInputCompo)group).LeaveCell();
				Assert.Equal("1", D.T.Tables["KOBETU6"].Rows[0]["C1061"].ToString());
			});
		}
			[Fact]
		public void KOBETU_EmployeeComboListsTheEmployees_AndChoosingOneShowsTheirRecords()
		{
			WithNewData((main, D) =>
			{
				HoteiUtility.CreateNewData(D, 2, "KSYAIN1");
				D.T.Tables["KSYAIN1"].Rows[0]["C14"] = "山田　太郎";
				D.T.Tables["KSYAIN1"].Rows[1]["C14"] = "鈴木　花子";
				D.T.Tables["KOBETU1"].Select("VIEWIDX = " + D.T.Tables["KSYAIN1"].Rows[1]["C1"])[0]["C141"] = 123000m;
				Table_KOBETU form = (Table_KOBETU)Open(main, "KOBETU", "NENTYO", "個別入力");
				ComboBox combo = form.ToolBarDataSelect.comboBoxKobetu;

				Assert.Equal(new[] { "山田　太郎", "鈴木　花子" }, combo.Items.Cast<string>().ToArray());
				Assert.Equal("0", Shown(form, "KOBETU_D_1_C141").Split('.')[0]);
				combo.SelectedIndex = 1;
				Application.DoEvents();
				Assert.Equal("123000", Shown(form, "KOBETU_D_1_C141").Split('.')[0]);
			});
		}
			[Fact]
		public void KOBETU_AboveTheIncomeLimitsTheWidowAndStudentChecksAreCleared_WithTheirMessages()
		{
			WithNewData((main, D) =>
			{
				D["X_NENBUN"].I = 31;
				FormMDIBase form = Open(main, "KOBETU", "NENTYO", "個別入力");
				// 700,000 a month: 8,400,000 × 0.9 − 1,200,000 = 6,360,000 after the employment deduction,
				// above both the 5,000,000 of 特別の寡婦 (HOTEI008) and the 650,000 of 勤労学生 (HOTEI030).
				DataRow pay = Record(form, "KOBETU_D_1_C141");
				for (int i = 0; i < 12; i++)
				{
					pay["C" + (141 + i)] = 700000m;
				}
				DataRow self = Record(form, "KOBETU_D_2_C413");
				self["C413"] = (byte)1;
				self["C416"] = (byte)1;

				List<string> messages = new List<string>();
				Timer ok = new Timer { Interval = 50 };
				ok.Tick += (s, e) =>
				{
					foreach (Form dialog in Application.OpenForms.Cast<Form>().ToList())
					{
						Button button = All(dialog).OfType<Button>().FirstOrDefault(b => b.Text == "&OK" && b.Visible);
						if (button == null) continue;
						messages.Add(string.Join(" ", All(dialog).OfType<Label>().Select(l => l.Text)));
						button.PerformClick();
					}
				};
				ok.Start();
				// As after an edit on the tab: CalculatedCell runs the income checks.
				form.FormMDIBase_CalculatedCell("KOBETU_D_2_C413");
				ok.Stop();

				Assert.Equal("0", Shown(form, "KOBETU_D_2_C413"));
				Assert.Equal("1", Shown(form, "KOBETU_D_2_C412"));
				Assert.Equal("0", Shown(form, "KOBETU_D_2_C416"));
				Assert.Equal(2, messages.Count);
				Assert.Contains("特別の寡婦", messages[0]);
			});
		}
	}
}
