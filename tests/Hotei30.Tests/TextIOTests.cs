using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Hand.Fendevio.FendevioCommon2;
using Hand.Fendevio.Lambda;
using Xunit;

namespace Hand.Fendevio.Hotei30.Tests
{
	/// <summary>
	/// Text import (読込 menu keys, FormTextIO3 with a saved import pattern, ImportClass) and export (出力, FormTextIO),
	/// driven through FormMain with new data in a temporary folder.
	/// </summary>
	[Collection("CalculateMain")]
	public class TextIOTests
	{
		private static readonly Encoding ShiftJis = Encoding.GetEncoding("Shift_JIS");

		/// <summary>Runs the action on the next shown form of type T (while it is modal).</summary>
		private static void WhenShown<T>(Action<T> action) where T : Form
		{
			Timer timer = new Timer { Interval = 50 };
			timer.Tick += (s, e) =>
			{
				T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
				if (form == null) return;
				timer.Stop();
				action(form);
			};
			timer.Start();
		}

		/// <summary>Presses the button on the next message that shows it and keeps the texts that message showed.</summary>
		private static List<string> AnswerWhenShown(string buttonText)
		{
			List<string> texts = new List<string>();
			Timer timer = new Timer { Interval = 50 };
			timer.Tick += (s, e) =>
			{
				foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageForm").ToList())
				{
					Button button = FormMainTests.All(form).OfType<Button>().FirstOrDefault(b => b.Text == buttonText && b.Visible);
					if (button == null) continue;
					timer.Stop();
					texts.AddRange(FormMainTests.All(form).Select(c => c.Text));
					button.PerformClick();
					return;
				}
			};
			timer.Start();
			return texts;
		}

		private static T Find<T>(Control form, string name) where T : Control
		{
			return FormMainTests.All(form).OfType<T>().First(c => c.Name == name);
		}

		/// <summary>Opens the 読込 key's dialog, names the files (one per row of the pay grid when given by period) and presses 開始.</summary>
		private static void Import(FormMain main, string key, params string[] files)
		{
			WhenShown<FormTextIO3>(form =>
			{
				if (key == "給与データ" || key == "賞与データ")
				{
					DataGridView grid = Find<DataGridView>(form, "gridFiles");
					for (int i = 0; i < files.Length; i++) grid.Rows[i].Cells[1].Value = files[i];
				}
				else
				{
					Find<TextBox>(form, "txtFileName").Text = files[0];
				}
				// Pressed from the message loop, not from inside the timer's tick, so the answering timers still run.
				form.BeginInvoke((MethodInvoker)(() =>
				{
					FormMainTests.All(form).OfType<Button>().First(b => b.Text == "開始").PerformClick();
					if (form.Visible) form.Close();
				}));
			});
			FormMainTests.ClickTool(main, key);
		}

		private static HoteiImportPattern Pattern(int yubin, params int[] itemAndColumn)
		{
			HoteiImportPattern pattern = new HoteiImportPattern { IsEmpty = false, PaternName = "テスト", StartRowIndex = 1, Address = 0, Yubin = yubin, Date = 3 };
			for (int i = 0; i < itemAndColumn.Length; i += 2)
			{
				pattern.MappingData.Items.Add(new MappingItem(itemAndColumn[i], itemAndColumn[i + 1], ""));
			}
			return pattern;
		}

		/// <summary>Starts FormMain as the trial version with new data and the settings' text folder in a temporary folder.</summary>
		private static void WithNewData(Action<FormMain, DataManager, string> test)
		{
			ConfigSetting setting = ConfigManager.GetInstance().Setting;
			string oldInput = setting.InputDirectory;
			HoteiImportPattern oldSityou = setting.HoteiSetting.Sityou1, oldSyain = setting.HoteiSetting.Syain1, oldKyuyo = setting.HoteiSetting.Kyuyo1;
			string folder = Path.Combine(Path.GetTempPath(), "Hotei30TextIO-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			setting.InputDirectory = folder;
			try
			{
				FormMainTests.ClickWhenShown("体験版で起動(&O)");
				using (FormMain main = new FormMain())
				{
					main.Show();
					FormMainTests.ClickTool(main, "新規作成");
					DataManager D = ((FormMDIBase)main.ActiveMdiChild).D;
					test(main, D, folder);
					D.Modified = false;
					main.Close();
				}
			}
			finally
			{
				setting.InputDirectory = oldInput;
				setting.HoteiSetting.Sityou1 = oldSityou;
				setting.HoteiSetting.Syain1 = oldSyain;
				setting.HoteiSetting.Kyuyo1 = oldKyuyo;
				Directory.Delete(folder, true);
			}
		}

		private static void ImportEmployees(FormMain main, string folder)
		{
			// 社員No., 氏名, 郵便番号 (123-4567), 住所, 生年月日 (1996/04/01)
			ConfigManager.GetInstance().Setting.HoteiSetting.Syain1 = Pattern(1, 0, 1, 5, 2, 11, 3, 14, 4, 18, 5);
			string file = Path.Combine(folder, "社員.csv");
			File.WriteAllText(file,
				"社員No.,氏名,郵便番号,住所,生年月日\r\n" +
				"1,山田太郎,100-0001,東京都千代田区千代田1-1,1980/04/01\r\n" +
				"2,佐藤花子,1000002,東京都港区芝公園1-2,1985/05/05\r\n" +
				"3,鈴木一郎,150-0002,東京都渋谷区渋谷2-3,1990/01/01\r\n", ShiftJis);
			Import(main, "社員情報", file);
		}

		private static void ImportMarchSalary(FormMain main, string folder)
		{
			// 社員No., 氏名, 総支給金額, 非課税分, 健康保険, 厚生年金, 雇用保険, 所得税, 住民税, 扶養者数
			ConfigManager.GetInstance().Setting.HoteiSetting.Kyuyo1 = Pattern(0, 0, 1, 1, 2, 2, 3, 3, 4, 5, 5, 6, 6, 7, 7, 12, 8, 13, 9, 17, 10);
			string file = Path.Combine(folder, "給与3月.csv");
			File.WriteAllText(file,
				"社員No.,氏名,総支給金額,非課税分,健康保険,厚生年金,雇用保険,所得税,住民税,扶養者数\r\n" +
				"1,山田太郎,\"300,000\",10000,15000,27000,900,6000,12000,1\r\n" +
				"3,鈴木一郎,250000,0,12000,22000,750,5000,9000,0\r\n", ShiftJis);
			Import(main, "給与データ", "", "", file);
		}

		/// <summary>The cities, then each employee's items that the export writes with that employee's March salary.</summary>
		private static string[] Snapshot(DataManager D)
		{
			string[] sityo = { "C11", "C12", "C13", "C14", "C15" };
			string[] syain = { "C11", "C12", "C13", "C14", "C15", "C16", "C17", "C18", "C20", "C23", "C33", "C28", "C29", "C30" };
			return ((DB)D.T).KSITYO1.Select("", "VIEWIDX").Select(r => string.Join("|", sityo.Select(c => r[c].ToString()))).Concat(
				((DB)D.T).KSYAIN1.Select("", "C11").Select(r =>
			{
				DataRow march = ((DB)D.T).KMESAI1.Select("VIEWIDX=" + r["C1"]).Single();
				return string.Join("|", syain.Select(c => r[c].ToString()))
					+ "|" + string.Join("|", Enumerable.Range(1, 16).Select(i => march["C15" + i.ToString("00")].ToString()));
			})).ToArray();
		}

		[Fact]
		public void ImportEmployees_ReportsTheBadRowAndLoadsAndCalculatesTheRest()
		{
			WithNewData((main, D, folder) =>
			{
				List<string> alert = AnswerWhenShown("はい(&Y)");
				List<string> done = AnswerWhenShown("&OK");
				ImportEmployees(main, folder);

				// The postal code without a hyphen (3rd line of the file) is listed and the user goes on.
				string report = string.Join("\n", alert);
				Assert.Contains("郵便番号の形式不正", report);
				Assert.Contains("郵便番号(3行目)", report);
				Assert.Contains("テキストファイルの読込が完了しました", done);

				DB.KSYAIN1Row[] rows = ((DB)D.T).KSYAIN1.Select("", "C11").Cast<DB.KSYAIN1Row>().ToArray();
				Assert.Equal(new[] { "山田太郎", "佐藤花子", "鈴木一郎" }, rows.Select(r => r.C14));
				Assert.Equal(new[] { "100", "150" }, new[] { rows[0].C16, rows[2].C16 });
				Assert.Equal(new[] { "0001", "0002" }, new[] { rows[0].C17, rows[2].C17 });
				Assert.Equal("東京都渋谷区渋谷2-3", rows[2].C18);
				// Calculated: every employee has its year-end row, and C23 0 (特別徴収) locks C39/C40.
				Assert.All(rows, r => Assert.Single(((DB)D.T).KOBETU1.Select("VIEWIDX=" + r.C1)));
				Assert.All(rows, r => Assert.Equal(1, r.A_C39));
				Assert.True(D.Modified);
			});
		}

		[Fact]
		public void ImportFileWithAnUnclosedQuote_ShowsTheReadError()
		{
			WithNewData((main, D, folder) =>
			{
				ConfigManager.GetInstance().Setting.HoteiSetting.Syain1 = Pattern(1, 0, 1, 5, 2);
				string file = Path.Combine(folder, "社員.csv");
				File.WriteAllText(file, "社員No.,氏名\r\n1,\"山田太郎\r\n", ShiftJis);
				// The reading dialog closes itself (Cancel) before it asks for HOTEI041.
				List<string> error = AnswerWhenShown("&OK");
				Import(main, "社員情報", file);

				Assert.Contains("ファイルの読込時にエラーが発生しました\r\nファイルの読込ができませんでした", error);
				Assert.Equal(0, ((DB)D.T).KSYAIN1.Count);
			});
		}

		[Fact]
		public void ImportSalaryOfOneMonth_WritesThatMonthsColumnsAndCalculates()
		{
			WithNewData((main, D, folder) =>
			{
				FormMainTests.ClickWhenShown("はい(&Y)");
				FormMainTests.ClickWhenShown("&OK");
				ImportEmployees(main, folder);

				List<string> done = AnswerWhenShown("&OK");
				ImportMarchSalary(main, folder);

				Assert.Contains("テキストファイルの読込が完了しました", done);
				DB.KSYAIN1Row yamada = ((DB)D.T).KSYAIN1.Select("C11=1").Cast<DB.KSYAIN1Row>().Single();
				DB.KMESAI1Row march = ((DB)D.T).KMESAI1.Select("VIEWIDX=" + yamada.C1).Cast<DB.KMESAI1Row>().Single();
				Assert.Equal(300000m, march.C1501);
				Assert.Equal(10000m, march.C1502);
				Assert.Equal(6000m, march.C1511);
				Assert.Equal(1m, march.C1516);
				// Calculated: 差引 and 差引支給額 (300,000 - 15,000 - 27,000 - 900 - 6,000 - 12,000).
				Assert.Equal(290000m, march.C1503);
				Assert.Equal(239100m, march.C1515);
				Assert.Equal(0m, march.C1301);				// other months untouched
			});
		}

		[Fact]
		public void ImportSalaryWithARowThatCannotBeWritten_StopsWithTheErrorAndReportsNoCompletion()
		{
			WithNewData((main, D, folder) =>
			{
				FormMainTests.ClickWhenShown("はい(&Y)");
				FormMainTests.ClickWhenShown("&OK");
				ImportEmployees(main, folder);

				// 社員No., 氏名, 総支給金額, 非課税分: 非課税分 "-" (a spreadsheet's zero) is listed, the user goes on
				// and the row cannot be written.
				ConfigManager.GetInstance().Setting.HoteiSetting.Kyuyo1 = Pattern(0, 0, 1, 1, 2, 2, 3, 3, 4);
				string file = Path.Combine(folder, "給与3月.csv");
				File.WriteAllText(file, "社員No.,氏名,総支給金額,非課税分\r\n1,山田太郎,300000,-\r\n", ShiftJis);
				FormMainTests.ClickWhenShown("はい(&Y)");
				List<string> end = AnswerWhenShown("&OK");
				Import(main, "給与データ", "", "", file);

				Assert.Contains("読込中にエラーが発生しました（※詳細参照）\r\n読込処理を中止します", end);
				Assert.DoesNotContain("テキストファイルの読込が完了しました", end);
			});
		}

		[Fact]
		public void Export_WritesFilesThatReadBackIntoTheSameData()
		{
			WithNewData((main, D, folder) =>
			{
				// 市町村名, 郵便番号 (123-4567), 所在地
				ConfigManager.GetInstance().Setting.HoteiSetting.Sityou1 = Pattern(1, 0, 1, 3, 2, 8, 3);
				string cities = Path.Combine(folder, "市町村.csv");
				File.WriteAllText(cities, "市町村名,郵便番号,所在地\r\n千代田区,100-8111,東京都千代田区九段南1-2-1\r\n渋谷区,150-8010,東京都渋谷区宇田川町1-1\r\n", ShiftJis);
				FormMainTests.ClickWhenShown("&OK");
				Import(main, "市町村情報", cities);
				FormMainTests.ClickWhenShown("はい(&Y)");
				FormMainTests.ClickWhenShown("&OK");
				ImportEmployees(main, folder);
				FormMainTests.ClickWhenShown("&OK");
				ImportMarchSalary(main, folder);
				D.Modified = false;

				string output = Directory.CreateDirectory(Path.Combine(folder, "出力")).FullName;
				List<string> done = AnswerWhenShown("&OK");
				WhenShown<FormTextIO>(form =>
				{
					Find<Label>(form, "lblFileDirectory").Text = output;
					Find<CheckBox>(form, "chkKSITYO").Checked = true;
					Find<CheckBox>(form, "chkKSYAIN").Checked = true;
					Find<CheckBox>(form, "chkKMESAI3").Checked = true;
					form.BeginInvoke((MethodInvoker)(() => FormMainTests.All(form).OfType<Button>().First(b => b.Name == "buttonOK").PerformClick()));
				});
				FormMainTests.ClickTool(main, "出力");

				Assert.Contains("テキストファイルの出力が完了しました", done);
				Assert.False(D.Modified);
				string[] before = Snapshot(D);
				Assert.Contains(before, line => line.StartsWith("千代田区|100|8111|"));

				// New data, then the written files read back with import patterns of the export's columns.
				FormMainTests.ClickTool(main, "閉じる");
				FormMainTests.ClickTool(main, "新規作成");
				Assert.Equal(0, ((DB)D.T).KSYAIN1.Count);
				HoteiSetting patterns = ConfigManager.GetInstance().Setting.HoteiSetting;
				patterns.Sityou1 = Pattern(2, 0, 1, 1, 2, 2, 3, 4, 4, 5, 5, 6, 6, 7, 7);
				patterns.Sityou1.Address = 1;
				patterns.Syain1 = Pattern(2, 0, 1, 1, 2, 2, 3, 5, 4, 8, 5, 9, 6, 10, 7, 12, 8, 13, 9, 16, 11, 17, 12, 18, 15, 19, 16, 20, 17, 21, 18, 22, 19, 23, 20);
				patterns.Syain1.Address = 1;
				patterns.Syain1.Date = 0;
				patterns.Kyuyo1 = Pattern(0, 0, 1, 1, 2, 2, 3, 3, 4, 5, 6, 6, 7, 7, 8, 8, 9, 12, 12, 13, 13, 14, 14, 17, 17);
				FormMainTests.ClickWhenShown("&OK");
				Import(main, "市町村情報", Path.Combine(output, "市町村.csv"));
				FormMainTests.ClickWhenShown("&OK");
				Import(main, "社員情報", Path.Combine(output, "社員.csv"));
				FormMainTests.ClickWhenShown("&OK");
				Import(main, "給与データ", "", "", Path.Combine(output, "給与(３月分).csv"));

				Assert.Equal(before, Snapshot(D));
			});
		}
	}
}
