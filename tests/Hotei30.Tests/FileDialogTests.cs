/*
 * UI tests that drive the main window through its toolbar: new data, save, open with properties,
 * the recent list, backup and restore, delete, status change, batch tax-accountant change,
 * carry-over, conversion and correction data, options, view toggles and information. A module
 * initializer points XDG_CONFIG_HOME at a temporary folder before any test code runs. Each test
 * instance redirects the data folder to a fresh temporary folder and restores it in Dispose.
 * Dialogs are modal, so each handler is queued with WhenShown before the tool that shows the
 * dialog is clicked; a WinForms timer then finds the window by title inside the dialog's message
 * loop and acts on it. The Collection attribute keeps these tests from running in parallel with
 * other tests in CalculateMain.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Xunit;
using static Hand.Fendevio.Hotei30.Tests.FormMainTests;

namespace System.Runtime.CompilerServices
{
	/// <summary>Marks the method that runs when the test assembly is loaded (C# 9; net48 lacks the attribute).</summary>
	[AttributeUsage(AttributeTargets.Method)]
	internal sealed class ModuleInitializerAttribute : Attribute
	{
	}
}

namespace Hand.Fendevio.Hotei30.Tests
{
	/// <summary>
	/// The test run keeps its own settings folder, so that the settings and the recent-file list the
	/// program writes while tested never reach the user's own.
	/// </summary>
	internal static class TestSettingsFolder
	{
		[ModuleInitializer]
		internal static void Use()
		{
			// The module initializer runs before any other code in the assembly, including the
			// ConfigManager field initializer below; a new GUID gives each run its own folder.
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Path.GetTempPath(), "Hotei30Tests-settings-" + Guid.NewGuid().ToString("N")));
		}
	}

	/// <summary>
	/// The main window's file-management, settings and information jobs, run from the menu on files
	/// made in a temporary data folder.
	/// </summary>
	[Collection("CalculateMain")]
	public class FileDialogTests : IDisposable
	{
		/// <summary>
		/// Tests change SelectDirectory on this object and check the values the program writes into
		/// it.
		/// </summary>
		private readonly ConfigSetting _setting = ConfigManager.GetInstance().Setting;
		private readonly string _oldDirectory;
		/// <summary>
		/// A new folder name for each test instance; Dispose deletes it, with its contents, only if
		/// it exists.
		/// </summary>
		private readonly string _folder = Path.Combine(Path.GetTempPath(), "Hotei30Tests-" + Guid.NewGuid().ToString("N"));

		public FileDialogTests()
		{
			// The previous directory is kept so Dispose can put it back.
			_oldDirectory = _setting.SelectDirectory;
			_setting.SelectDirectory = _folder;
		}

		public void Dispose()
		{
			_setting.SelectDirectory = _oldDirectory;
			if (Directory.Exists(_folder)) Directory.Delete(_folder, true);
		}

		/// <summary>Runs <paramref name="action"/> on the next window shown with the given title.</summary>
		private static void WhenShown(string title, Action<Form> action)
		{
			// A WinForms Timer ticks on the UI thread, so it keeps running while a modal dialog's
			// message loop blocks the test; it polls every 50 ms for a visible window with exactly
			// this title, then stops before acting, so the action runs at most once.
			Timer timer = new Timer { Interval = 50 };
			timer.Tick += (s, e) =>
			{
				Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == title && f.Visible);
				if (form == null) return;
				timer.Stop();
				action(form);
			};
			timer.Start();
		}

		/// <summary>Closes every message that says a job failed, until stopped, so a failing job ends the test instead of waiting.</summary>
		private static Timer CloseFailures()
		{
			// Unlike WhenShown, this timer never stops itself; the caller stops it by disposing
			// it. On every tick it closes each visible window that has a label ending in
			// できませんでした。.
			Timer timer = new Timer { Interval = 50 };
			timer.Tick += (s, e) =>
			{
				foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && All(f).OfType<Label>().Any(l => l.Text.EndsWith("できませんでした。"))).ToList()) form.Close();
			};
			timer.Start();
			return timer;
		}

		private static void Click(Form form, string text)
		{
			// First throws if no button has exactly this text, which fails the test.
			All(form).OfType<Button>().First(b => b.Text == text).PerformClick();
		}

		/// <summary>Checks the listed data file of the given name.</summary>
		private static void Check(Form form, string name)
		{
			// Checking the item, rather than selecting it, is what the delete and status dialogs
			// act on.
			All(form).OfType<ListView>().First().Items.Cast<ListViewItem>().First(i => i.Text == name).Checked = true;
		}

		private static FormMain Start()
		{
			// The handler for the startup choice is queued before the window is created and shown.
			ClickWhenShown("体験版で起動(&O)");
			FormMain main = new FormMain();
			main.Show();
			return main;
		}

		/// <summary>Creates new data from the menu and returns the program's data manager.</summary>
		private static DataManager New(FormMain main)
		{
			ClickTool(main, "新規作成");
			// Tests keep this manager and later see reopened data through it, so opening reuses
			// the same manager.
			return ((FormMDIBase)main.ActiveMdiChild).D;
		}

		/// <summary>Saves the open data in the data folder under <paramref name="name"/> and closes it.</summary>
		private static string SaveAndClose(FormMain main, DataManager D, string name)
		{
			// FilePath is set first so the overwrite save goes to this path in the data folder.
			string path = Path.Combine(FormOpen.GetDataDirectory(), name + FormOpen.DATA_FILE_EXT);
			D.FilePath = path;
			ClickTool(main, "上書き保存");
			ClickTool(main, "閉じる");
			return path;
		}

		/// <summary>Opens the data file of the given name through the open dialog.</summary>
		private static void Open(FormMain main, string title, string name)
		{
			// Selecting the item, rather than checking it, is what 開く(&O) opens; the caller clicks
			// the tool that shows the dialog afterwards.
			WhenShown(title, open =>
			{
				All(open).OfType<ListView>().First().Items.Cast<ListViewItem>().First(i => i.Text == name).Selected = true;
				Click(open, "開く(&O)");
			});
		}

		[Fact]
		public void OpenWithProperties_TheMemoIsSavedInTheFileAndTheRecentListOpensIt()
		{
			using (FormMain main = Start())
			{
				DataManager D = New(main);
				D["X_TYOSYUGIMUSYANM"].S = "法定商事";
				string path = SaveAndClose(main, D, "メモ付き");

				// Handlers nest: the properties dialog is awaited from inside the open dialog's
				// handler, and 開く(&O) runs only after that modal dialog closes, so the memo is
				// written before the file is opened.
				WhenShown("データを開く", open =>
				{
					WhenShown("データのプロパティ", property =>
					{
						All(property).OfType<TextBox>().First().Text = "前年と同じ";
						Click(property, "OK");
					});
					Click(open, "プロパティ(&P)...");
					Click(open, "開く(&O)");
				});
				ClickTool(main, "開く");
				// The same manager now holds the reopened file, with the memo in X_MEMO.
				Assert.Equal(path, D.FilePath);
				Assert.Equal("前年と同じ", D["X_MEMO"].S);

				ClickTool(main, "閉じる");
				// After closing, the visible grid is the recent-file list, and its first row holds
				// the file just used.
				DataGridView recent = All(main).OfType<DataGridView>().First(g => g.Visible);
				Assert.Equal(path, recent.Rows[0].Cells["PATH"].Value);
				// OnCellDoubleClick is protected, so it is called by reflection to act as a double
				// click on row 0, column 0, which reopens the file.
				typeof(DataGridView).GetMethod("OnCellDoubleClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
					.Invoke(recent, new object[] { new DataGridViewCellEventArgs(0, 0) });
				Assert.Equal(path, D.FilePath);
				Assert.Equal("法定商事", D["X_TYOSYUGIMUSYANM"].S);
				main.Close();
			}
		}

		[Fact]
		public void BackupThenRestore_GivesTheFileAndItsMyNumberStoreBack()
		{
			using (FormMain main = Start())
			{
				DataManager D = New(main);
				D["X_TYOSYUGIMUSYANM"].S = "法定商事";
				string path = SaveAndClose(main, D, "控え");
				// Saving also wrote the .mynumber file beside the data file; backup and restore
				// must bring both back.
				Assert.True(File.Exists(path + ".mynumber"));

				WhenShown("バックアップ", backup => { ClickWhenShown("OK"); Click(backup, "バックアップ"); });
				ClickTool(main, "バックアップ");
				// Both files are deleted, so only the restore can bring them back.
				File.Delete(path);
				File.Delete(path + ".mynumber");

				WhenShown("リストア", restore => { ClickWhenShown("OK"); Click(restore, "リストア"); });
				ClickTool(main, "リストア");
				Assert.True(File.Exists(path + ".mynumber"));
				Open(main, "データを開く", "控え");
				ClickTool(main, "開く");
				Assert.Equal("法定商事", D["X_TYOSYUGIMUSYANM"].S);
				main.Close();
			}
		}

		[Fact]
		public void DeleteAndStatusChange_TouchOnlyTheFilesChecked()
		{
			using (FormMain main = Start())
			{
				DataManager D = New(main);
				string kept = SaveAndClose(main, D, "残す");
				New(main);
				string deleted = SaveAndClose(main, D, "削除する");

				// The confirmation handler is queued before 削除(&D), because the click blocks until
				// the question is answered.
				WhenShown("データの削除", delete => { Check(delete, "削除する"); ClickWhenShown("はい(&Y)"); Click(delete, "削除(&D)"); });
				ClickTool(main, "削除");
				Assert.False(File.Exists(deleted));
				Assert.False(File.Exists(deleted + ".mynumber"));
				Assert.True(File.Exists(kept));
				// The deleted file also leaves the recent list.
				Assert.DoesNotContain(deleted, All(main).OfType<DataGridView>().First(g => g.Visible).Rows.Cast<DataGridViewRow>().Select(r => r.Cells["PATH"].Value));

				WhenShown("ステータス変更", status =>
				{
					Check(status, "残す");
					// CALC is chosen by item text and read back through X_STATUS after reopening.
					All(status).OfType<ComboBox>().First().SelectedItem = "CALC";
					Click(status, "変更(&U)");
				});
				ClickTool(main, "ステータス変更");
				Open(main, "データを開く", "残す");
				ClickTool(main, "開く");
				Assert.Equal("CALC", D["X_STATUS"].S);
				main.Close();
			}
		}

		[Fact]
		public void ZeirishiIkkatu_WritesTheOpenDatasTaxAccountantIntoTheFilesChecked()
		{
			using (FormMain main = Start())
			{
				DataManager D = New(main);
				// 甲 and 乙 are saved with the old name; the third file stays open with the new name
				// and address.
				D["X_ZEIRISHINM"].S = "旧 税理士";
				SaveAndClose(main, D, "甲");
				New(main);
				D["X_ZEIRISHINM"].S = "旧 税理士";
				SaveAndClose(main, D, "乙");
				New(main);
				D["X_ZEIRISHINM"].S = "新 税理士";
				D["X_ZEIRISHIADR"].S = "東京都千代田区";
				D.FilePath = Path.Combine(FormOpen.GetDataDirectory(), "元" + FormOpen.DATA_FILE_EXT);
				ClickTool(main, "上書き保存");

				WhenShown("税理士基本情報一括変更", form =>
				{
					DataGridView list = All(form).OfType<DataGridView>().First();
					Assert.Equal(2, list.Rows.Count);	// the open data is not listed
					// Only 甲 is checked; 乙 must keep its old name and its empty address.
					list.Rows.Cast<DataGridViewRow>().First(r => ((string)r.Cells["PATH"].Value).EndsWith("甲" + FormOpen.DATA_FILE_EXT)).Cells["CHECK"].Value = true;
					ClickWhenShown("OK");
					Click(form, "変更(&U)");
				});
				ClickTool(main, "税理士基本情報一括変更");
				ClickTool(main, "閉じる");

				Open(main, "データを開く", "甲");
				ClickTool(main, "開く");
				Assert.Equal("新 税理士", D["X_ZEIRISHINM"].S);
				Assert.Equal("東京都千代田区", D["X_ZEIRISHIADR"].S);
				Assert.Equal("新 税理士", D["KZDAIR_T_1_1_6"].S);	// the agent header follows through the partial calculation
				Open(main, "データを開く", "乙");
				ClickTool(main, "開く");
				Assert.Equal("旧 税理士", D["X_ZEIRISHINM"].S);
				Assert.Equal("", D["X_ZEIRISHIADR"].S);
				main.Close();
			}
		}

		[Fact]
		public void Kurikoshi_TurnsLastYearsFileIntoNewUnsavedDataOfThisYear()
		{
			using (FormMain main = Start())
			{
				DataManager D = New(main);
				// Saved with Ban 29, year 29 and one employee row; carry-over must give year 30
				// and Ban 30 and keep the employee.
				D["X_Ban"].SS = "29";
				D["X_NENBUN"].I = 29;
				DB.KSYAIN1Row syain = ((DB)D.T).KSYAIN1.NewKSYAIN1Row();
				syain.C1 = 1;
				syain.C12 = "山田　太郎";
				((DB)D.T).KSYAIN1.AddKSYAIN1Row(syain);
				string path = SaveAndClose(main, D, "平成29年");

				// The source file is picked in a second dialog opened from inside the carry-over
				// dialog, queued before &OK is clicked.
				WhenShown("データ繰越", convert => { Open(main, "データ繰越（元のデータを選択）", "平成29年"); Click(convert, "&OK"); });
				ClickTool(main, "データ繰越B");

				Assert.Equal(30, D["X_NENBUN"].I);
				Assert.Equal("30", D["X_Ban"].S);
				Assert.Equal("山田　太郎", ((DB)D.T).KSYAIN1[0].C12);
				Assert.Equal("", D.FilePath);	// a new file: the last year's stays as it was
				Assert.True(D.Modified);
				// Closing unsaved data asks whether to save; いいえ(&N) is queued first so the close
				// does not block.
				ClickWhenShown("いいえ(&N)");
				ClickTool(main, "閉じる");
				Open(main, "データを開く", "平成29年");
				ClickTool(main, "開く");
				Assert.Equal(29, D["X_NENBUN"].I);
				main.Close();
			}
		}

		[Fact]
		public void HenkanAndTeisei_ReadOnlyLastEditionsFilesAndMakeCorrectionData()
		{
			using (FormMain main = Start())
			{
				DataManager D = New(main);
				((DB)D.T).TAISYK1.AddTAISYK1Row(((DB)D.T).TAISYK1.NewTAISYK1Row());	// 退職者の番号（文字列）も前回提出分へ写す
				string thisYear = SaveAndClose(main, D, "今年度版");
				New(main);
				D["X_Ban"].SS = "29";
				// Edition 2017 makes this a last-edition file; finally resets 2018, even if saving
				// throws, because the same manager is used afterwards.
				D.Edition = 2017;
				try
				{
					SaveAndClose(main, D, "前年度版");
				}
				finally
				{
					D.Edition = 2018;
				}

				// A file of this edition is refused and closed again.
				WhenShown("前年度データ読込", convert => { Open(main, "前年度データ読込（元のデータを選択）", "今年度版"); ClickWhenShown("OK"); Click(convert, "&OK"); });
				ClickTool(main, "データ変換");
				// After the refusal no file is open: FilePath is empty, the data list is shown,
				// the title has no file name and overwrite save is disabled.
				Assert.Equal("", D.FilePath);
				Assert.Contains(All(main).OfType<UserControlDataList>(), l => l.Visible);
				Assert.DoesNotContain("今年度版", main.Text);
				Assert.False(main.Toolbars.Tools["上書き保存"].SharedProps.Enabled);

				WhenShown("前年度データ読込", convert => { Open(main, "前年度データ読込（元のデータを選択）", "前年度版"); Click(convert, "&OK"); });
				ClickTool(main, "データ変換");
				// The last edition's file comes in as 2018 data with Ban 30, still unsaved.
				Assert.Equal("2018", D["X_Nendo"].S);
				Assert.Equal("30", D["X_Ban"].S);
				Assert.Equal("", D.FilePath);
				ClickWhenShown("いいえ(&N)");
				ClickTool(main, "閉じる");

				WhenShown("訂正データ作成", convert => { Open(main, "訂正データ作成（元のデータを選択）", "今年度版"); Click(convert, "&OK"); });
				// CloseFailures runs only around the correction step, so a failure message there
				// is closed and the asserts below report it instead of the test waiting.
				using (CloseFailures())
				{
					ClickTool(main, "修正申告データ作成");
				}
				Assert.Equal(1, D["KKIHON_T_1_1_7"].I);	// 訂正分
				Assert.Equal("", D.FilePath);
				// Correction data is new and unsaved; the source file stays where it was.
				Assert.True(File.Exists(thisYear));
				ClickWhenShown("いいえ(&N)");
				main.Close();
			}
		}

		[Fact]
		public void OptionsViewAndInformation_FollowTheTools()
		{
			using (FormMain main = Start())
			{
				string other = Path.Combine(_folder, "別のフォルダ");
				// The first text box holds the data folder; after OK, the new folder must be in
				// both the settings object and the settings file.
				WhenShown("各種設定", option => { All(option).OfType<TextBox>().First().Text = other; Click(option, "OK"); });
				ClickTool(main, "設定");
				Assert.Equal(other, _setting.SelectDirectory);
				Assert.Contains(other, File.ReadAllText(ConfigManager.GetInstance().FilePath));

				New(main);
				// Each toggle tool flips its setting, checked against the value read just before.
				bool simei = _setting.HoteiSetting.IsSimeiItiran;
				ClickTool(main, "氏名一覧");
				Assert.Equal(!simei, _setting.HoteiSetting.IsSimeiItiran);
				bool tab = main.ultraTabbedMdiManager1.Enabled;
				ClickTool(main, "タブ表示");
				Assert.Equal(!tab, main.ultraTabbedMdiManager1.Enabled);

				string version = null;
				// The handler joins the label texts and closes the dialog itself, because it is
				// modal.
				WhenShown("バージョン情報", info => { version = string.Join(" ", All(info).OfType<Label>().Select(l => l.Text)); info.Close(); });
				ClickTool(main, "バージョン情報");
				Assert.Contains("体験版", version);

				// The OK handler is queued before SystemInfo, whose clipboard text must start with
				// Hotei30.exe and list Lambda.dll after &br;.
				ClickWhenShown("OK");
				ClickTool(main, "SystemInfo");
				Assert.StartsWith("Hotei30.exe,", Clipboard.GetText());
				Assert.Contains("&br;Lambda.dll,", Clipboard.GetText());
				ClickWhenShown("いいえ(&N)");
				main.Close();
			}
		}
	}
}
