using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.MyNumberInput;
using Xunit;
using static Hand.Fendevio.Hotei30.Tests.FormMainTests;

namespace Hand.Fendevio.Hotei30.Tests
{
	/// <summary>
	/// The My Number input dialog as the main window opens it (the マイナンバー tool), the encrypted store beside
	/// the data file, and FormMain's cloud hooks.
	/// </summary>
	[Collection("CalculateMain")]
	public class MyNumberTests : IDisposable
	{
		/// <summary>Valid check digits: a personal number (12 digits) and a corporate number (13 digits).</summary>
		private const string KOJIN1 = "123456789018";
		private const string KOJIN2 = "987654321093";
		private const string HOJIN = "8700110005901";

		private readonly string _folder = Path.Combine(Path.GetTempPath(), "Hotei30MyNumberTests-" + Guid.NewGuid().ToString("N"));
		private readonly string _oldDirectory;
		private readonly FormMain _main;
		private readonly DataManager D;

		/// <summary>Starts the main window as the trial version with new data: a filer, an employee with a spouse, a second employee and a payee.</summary>
		public MyNumberTests()
		{
			ConfigSetting setting = ConfigManager.GetInstance().Setting;
			_oldDirectory = setting.SelectDirectory;
			setting.SelectDirectory = _folder;

			ClickWhenShown("体験版で起動(&O)");
			_main = new FormMain();
			_main.Show();
			ClickTool(_main, "新規作成");
			D = ((FormMDIBase)_main.ActiveMdiChild).D;

			DB db = (DB)D.T;
			D["X_TYOSYUGIMUSYANM"].S = "法定商事";
			D.InvokeEvent = false;
			for (int i = 1; i <= 2; i++)
			{
				DB.KSYAIN1Row syain = db.KSYAIN1.NewKSYAIN1Row();
				syain.C1 = i;
				syain.VIEWIDX = i;
				syain.C11 = i;
				syain.C14 = i == 1 ? "山田　太郎" : "鈴木　次郎";
				db.KSYAIN1.AddKSYAIN1Row(syain);
				DB.KOBETU2Row kobetu = db.KOBETU2.NewKOBETU2Row();
				kobetu.VIEWIDX = i;
				if (i == 1)
				{
					kobetu.C421 = "山田　花子";
					kobetu.C422 = "妻";
				}
				db.KOBETU2.AddKOBETU2Row(kobetu);
			}
			DB.KJUKYU1Row jukyu = db.KJUKYU1.NewKJUKYU1Row();
			jukyu.C1 = 1;
			jukyu.VIEWIDX = 1;
			jukyu.C15 = "株式会社法定";
			db.KJUKYU1.AddKJUKYU1Row(jukyu);
			D.InvokeEvent = true;
		}

		public void Dispose()
		{
			D.Modified = false;
			_main.Close();
			_main.Dispose();
			ConfigManager.GetInstance().Setting.SelectDirectory = _oldDirectory;
			if (Directory.Exists(_folder)) Directory.Delete(_folder, true);
		}

		/// <summary>Runs <paramref name="action"/> on the My Number dialog once the マイナンバー tool has shown it.</summary>
		private void WithDialog(Action<FormMyNumberBase> action)
		{
			Exception error = null;
			Timer timer = new Timer { Interval = 50 };
			timer.Tick += (s, e) =>
			{
				FormMyNumberBase dialog = Application.OpenForms.OfType<FormMyNumberBase>().FirstOrDefault(f => f.Visible);
				if (dialog == null) return;
				timer.Stop();
				try
				{
					action(dialog);
				}
				catch (Exception ex)
				{
					error = ex;
				}
				if (dialog.Visible) dialog.Close();
			};
			timer.Start();
			ClickTool(_main, "マイナンバー");
			timer.Dispose();
			if (error != null) throw new Exception("in the dialog", error);
		}

		private static MynumberGrid Grid(Form dialog, string tab)
		{
			TabControl tabs = All(dialog).OfType<TabControl>().First();
			tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().First(p => p.Text == tab);
			return All(tabs.SelectedTab).OfType<MynumberGrid>().First();
		}

		/// <summary>Types <paramref name="text"/> into the number cell of grid row <paramref name="row"/>, as the user does; false when the grid refuses it.</summary>
		private static bool Type(MynumberGrid grid, int row, string text)
		{
			DataGridView view = All(grid).OfType<DataGridView>().First();
			view.CurrentCell = view.Rows[row].Cells["Number"];
			view.BeginEdit(true);
			view.EditingControl.Text = text;
			bool ended = view.EndEdit();
			if (!ended) view.CancelEdit();
			return ended;
		}

		/// <summary>Picks employee <paramref name="index"/> in the employee list of 社員情報, which shows that employee's rows.</summary>
		private static void PickEmployee(MynumberGrid syain, int index)
		{
			DataGridView list = syain.Parent.Controls.OfType<DataGridView>().First();
			list.CurrentCell = list.Rows[index].Cells[0];
		}

		private static string Cell(MynumberGrid grid, int row, string column)
		{
			return grid.Rows[row].Cells[column].Value.ToString();
		}

		private static void ClickButton(Form dialog, string text)
		{
			All(dialog).OfType<Button>().First(b => b.Text == text && b.Visible).PerformClick();
		}

		[Fact]
		public void EnteredNumbers_AreSavedEncryptedBesideTheDataAndReadBackAfterReopening()
		{
			WithDialog(dialog =>
			{
				MynumberGrid kihon = Grid(dialog, "基本情報");
				Assert.Equal("法定商事", Cell(kihon, 0, "shimei"));
				Assert.True(Type(kihon, 0, HOJIN));
				MynumberGrid syain = Grid(dialog, "社員情報");
				Assert.Equal(new[] { "山田　太郎", "山田　花子", "鈴木　次郎" }, syain.Rows.Select(r => r.Cells["shimei"].Value.ToString()).ToArray());
				Assert.True(Type(syain, 0, KOJIN1));
				Assert.True(Type(syain, 1, KOJIN2));
				ClickButton(dialog, "OK");
			});

			// The ids written back to the data: the employee's own, and the spouse's under the employee.
			DB db = (DB)D.T;
			string id = db.KSYAIN1[0].C34;
			Assert.NotEqual("", id);
			Assert.NotEqual("", D["KKIHON_T_3_1_1"].S);
			DataTable number1 = D.CipherD.T.Tables["NUMBER1"];
			Assert.Equal(KOJIN1, number1.Select("mynumber_id = '" + id + "'").Single()["mynumber"]);
			DataRow spouse = number1.Select("mynumber = '" + KOJIN2 + "'").Single();
			Assert.Equal(id, spouse["parent_id"]);
			Assert.Equal(spouse["mynumber_id"], db.KOBETU2[0].C1502);
			Assert.True(D.Modified);

			D.FilePath = Path.Combine(FormOpen.GetDataDirectory(), "番号" + FormOpen.DATA_FILE_EXT);
			ClickTool(_main, "上書き保存");
			byte[] stored = File.ReadAllBytes(D.FilePath + ".mynumber");
			Assert.DoesNotContain(KOJIN1, Encoding.UTF8.GetString(stored));
			Assert.DoesNotContain(KOJIN1, Encoding.Unicode.GetString(stored));
			ClickTool(_main, "閉じる");
			Assert.Equal(0, D.CipherD.T.Tables["NUMBER1"].Rows.Count);

			ClickWhenShown("開く(&O)");
			ClickTool(_main, "開く");
			WithDialog(dialog =>
			{
				Assert.Equal(HOJIN, Cell(Grid(dialog, "基本情報"), 0, "Number"));
				MynumberGrid syain = Grid(dialog, "社員情報");
				Assert.Equal(KOJIN1, Cell(syain, 0, "Number"));
				Assert.Equal(KOJIN2, Cell(syain, 1, "Number"));
				Assert.Equal("", Cell(syain, 2, "Number"));
			});
		}

		[Fact]
		public void NumberChecks_FlagWrongCheckDigitsLengthsAndDuplicates()
		{
			WithDialog(dialog =>
			{
				MynumberGrid syain = Grid(dialog, "社員情報");
				// Letters are refused while typing; the tab cannot be left until the input is mended.
				Assert.False(Type(syain, 0, "12345678901A"));
				Assert.True(syain.IsErr);

				Assert.True(Type(syain, 0, "123456789019"));
				Assert.Equal("番号誤り", Cell(syain, 0, "Bikou"));
				Assert.True(Type(syain, 0, KOJIN1));
				Assert.Equal("", Cell(syain, 0, "Bikou"));
				Assert.False(syain.IsErr);

				// Employees take personal numbers only.
				PickEmployee(syain, 1);
				Assert.True(Type(syain, 2, HOJIN));
				Assert.Equal("番号誤り", Cell(syain, 2, "Bikou"));

				// The same number for two different people marks both.
				Assert.True(Type(syain, 2, KOJIN1));
				Assert.Equal("重複", Cell(syain, 0, "Bikou"));
				Assert.Equal("重複", Cell(syain, 2, "Bikou"));
				Assert.True(Type(syain, 2, KOJIN2));
				Assert.Equal("", Cell(syain, 0, "Bikou"));

				// Payees may have a corporate number; its check digit leads.
				MynumberGrid housyu = Grid(dialog, "報酬料金等");
				Assert.True(Type(housyu, 0, HOJIN));
				Assert.Equal("", Cell(housyu, 0, "Bikou"));
				Assert.Equal("法人", Cell(housyu, 0, "Kubun"));
				Assert.True(Type(housyu, 0, "9700110005901"));
				Assert.Equal("番号誤り", Cell(housyu, 0, "Bikou"));
			});
		}

		[Fact]
		public void Invalidation_KeepsTheFiledNumberAsAnInvalidRowBesideTheCorrectOne()
		{
			// Correction data: the employee's number was filed under the key that is still its own.
			DB db = (DB)D.T;
			db.KSYAIN1[0].C34 = "K1";
			db.KSYAIN1[0].C38 = "K1";
			db.KSYAIN1[0].C36 = "K1";
			DataRow filed = D.CipherD.T.Tables["NUMBER1"].NewRow();
			filed["mynumber_id"] = "K1";
			filed["mynumber"] = KOJIN1;
			filed["tablename"] = "社員情報";
			D.CipherD.T.Tables["NUMBER1"].Rows.Add(filed);

			WithDialog(dialog =>
			{
				Grid(dialog, "社員情報");
				Timer timer = new Timer { Interval = 50 };
				timer.Tick += (s, e) =>
				{
					DialogMynumberInvalid invalid = Application.OpenForms.OfType<DialogMynumberInvalid>().FirstOrDefault(f => f.Visible);
					if (invalid == null) return;
					timer.Stop();
					All(invalid).OfType<TextBox>().First().Text = KOJIN2;
					ClickButton(invalid, "OK");
				};
				timer.Start();
				ClickButton(dialog, "番号訂正");
				timer.Dispose();
				ClickButton(dialog, "OK");
			});

			DataTable number1 = D.CipherD.T.Tables["NUMBER1"];
			Assert.Equal(KOJIN2, number1.Select("mynumber_id = 'K1'").Single()["mynumber"]);
			DataRow invalidRow = number1.Select("parent_id_invalid = 'K1'").Single();
			Assert.Equal(KOJIN1, invalidRow["mynumber"]);
			Assert.StartsWith("無効分", invalidRow["memo"].ToString());
			Assert.Equal(invalidRow["mynumber_id"], db.KSYAIN1[0].C36);
		}

		[Fact]
		public void Csv_WrittenNumbersReadBackByName()
		{
			string file = Path.Combine(Path.GetTempPath(), "mynumber-" + Guid.NewGuid().ToString("N") + ".csv");
			try
			{
				WithDialog(dialog =>
				{
					MynumberGrid syain = Grid(dialog, "社員情報");
					Assert.True(Type(syain, 0, KOJIN1));
					PickEmployee(syain, 1);
					Assert.True(Type(syain, 2, KOJIN2));

					ClickWhenShown("&OK");
					((MyNumberInputDialogHotei2)dialog).OutPutExecute(true, file, CSVTyohyo.社員情報);
					string[] lines = File.ReadAllLines(file, Encoding.GetEncoding("Shift_JIS"));
					Assert.Equal(new[] { "氏名,個人番号", "山田　太郎," + KOJIN1, "山田　花子,", "鈴木　次郎," + KOJIN2 }, lines);

					Assert.True(Type(syain, 2, ""));
					PickEmployee(syain, 0);
					Assert.True(Type(syain, 0, ""));
					// The spouse's empty number is reported as a wrong number; the others are read.
					ClickWhenShown("はい(&Y)");
					ClickWhenShown("&OK");
					((MyNumberInputDialogHotei2)dialog).InPutExecute(true, file, CSVTyohyo.社員情報);
					Assert.Equal(KOJIN1, Cell(syain, 0, "Number"));
					Assert.Equal("", Cell(syain, 1, "Number"));
					Assert.Equal(KOJIN2, Cell(syain, 2, "Number"));
				});
			}
			finally
			{
				File.Delete(file);
			}
		}

		[Fact]
		public void SetDataFromLambdaToMyNumberData_GivesTheCloudRowsTheIdsAndNamesOfTheData()
		{
			DB db = (DB)D.T;
			db.KSYAIN1[0].C34 = "L-SYAIN";
			db.KSYAIN1[0].C35 = "C-SYAIN";
			db.KJUKYU1[0].C21 = "L-JUKYU";
			db.KJUKYU1[0].C22 = "C-JUKYU";
			DataTable number1 = D.CipherD.T.Tables["NUMBER1"];
			foreach (string[] cloud in new[] { new[] { "C-SYAIN", KOJIN1 }, new[] { "C-JUKYU", HOJIN } })
			{
				DataRow row = number1.NewRow();
				row["mynumber_id_cloud"] = cloud[0];
				row["mynumber"] = cloud[1];
				number1.Rows.Add(row);
			}

			_main.SetDataFromLambdaToMyNumberData();

			DataRow syain = number1.Select("mynumber_id_cloud = 'C-SYAIN'").Single();
			Assert.Equal(new object[] { "L-SYAIN", "社員情報", "山田　太郎", "本人", KOJIN1 },
				new[] { syain["mynumber_id"], syain["tablename"], syain["name"], syain["zokugara"], syain["mynumber"] });
			DataRow jukyu = number1.Select("mynumber_id_cloud = 'C-JUKYU'").Single();
			Assert.Equal(new object[] { "L-JUKYU", "報酬料金等", "株式会社法定" }, new[] { jukyu["mynumber_id"], jukyu["tablename"], jukyu["name"] });
		}

		[Fact]
		public void Cloud_NotSignedInRefusesInputAndCautionsBeforePrinting()
		{
			D["X_Cloud"].I = 1;
			D["KKIHON_T_3_1_2"].S = "C-KIHON";
			((DB)D.T).KSYAIN1[0].C35 = "C-SYAIN";

			ClickWhenShown("OK");
			ClickTool(_main, "マイナンバー");
			Assert.Empty(Application.OpenForms.OfType<FormMyNumberBase>());

			// The print check gathers the cloud ids the report needs (the filer and the chosen employee), then stops or goes on as answered.
			// Before it, the data is saved and the trial version's caution is answered.
			D.Modified = false;
			ClickWhenShown("はい(&Y)");
			ClickWhenShown("中止");
			Assert.Equal("M187Cancel", _main.MessageShowCautionPrint("GENHYO_5", "源泉徴収票", new[] { true, false }, null));
			Assert.Equal(new[] { "C-KIHON", "C-SYAIN" }, D.LinkD.mynumberT.mynumber.Rows.Cast<DataRow>().Select(r => r["mynumber_id_cloud"].ToString()).ToArray());
			ClickWhenShown("はい(&Y)");
			ClickWhenShown("続行(&O)");
			Assert.Equal("M187OK", _main.MessageShowCautionPrint("GENHYO_5", "源泉徴収票", new[] { true, false }, null));
		}
	}
}
