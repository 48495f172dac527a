using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Controls;
using Xunit;

// The windows of every test share one display and one message loop per thread: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
// A click that a test set up for a dialog that never came must not answer the next test's dialogs.
[assembly: Hand.Fendevio.Hotei30.Tests.StopPendingClicks]

namespace Hand.Fendevio.Hotei30.Tests
{
	/// <summary>
	/// The main window as Program.Main starts it: the licence check, the menu, and the data-file jobs.
	/// FormMain builds its own CalculateMain, so these tests share the collection of the calculation tests.
	/// </summary>
	[Collection("CalculateMain")]
	public class FormMainTests
	{
		/// <summary>The clicks still waiting for their dialog.</summary>
		private static readonly List<Timer> _pendingClicks = new List<Timer>();

		/// <summary>Presses the button with the given text on the next dialog that shows it.</summary>
		internal static void ClickWhenShown(string buttonText)
		{
			Timer timer = new Timer { Interval = 50 };
			timer.Tick += (s, e) =>
			{
				foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
				{
					Button button = All(form).OfType<Button>().FirstOrDefault(b => b.Text == buttonText && b.Visible);
					if (button != null)
					{
						timer.Stop();
						_pendingClicks.Remove(timer);
						button.PerformClick();
						return;
					}
				}
			};
			_pendingClicks.Add(timer);
			timer.Start();
		}

		/// <summary>Starts the program as the trial version with new data, as the user does.</summary>
		internal static FormMain StartWithNewData()
		{
			ClickWhenShown("体験版で起動(&O)");
			FormMain main = new FormMain();
			main.Show();
			ClickTool(main, "新規作成");
			return main;
		}

		/// <summary>Drops the clicks that the last test left waiting.</summary>
		internal static void StopPendingClicks()
		{
			_pendingClicks.ForEach(t => t.Stop());
			_pendingClicks.Clear();
		}

		internal static IEnumerable<Control> All(Control parent)
		{
			foreach (Control c in parent.Controls)
			{
				yield return c;
				foreach (Control child in All(c))
				{
					yield return child;
				}
			}
		}

		/// <summary>Clicks the menu or toolbar tool with the given key, as the user does.</summary>
		internal static void ClickTool(Form form, string key)
		{
			All(form).OfType<ToolStrip>().SelectMany(s => Items(s.Items)).First(i => i.Name == key).PerformClick();
			Application.DoEvents();
		}

		private static IEnumerable<ToolStripItem> Items(ToolStripItemCollection items)
		{
			foreach (ToolStripItem item in items)
			{
				yield return item;
				ToolStripDropDownItem dropDown = item as ToolStripDropDownItem;
				if (dropDown == null) continue;
				foreach (ToolStripItem child in Items(dropDown.DropDownItems))
				{
					yield return child;
				}
			}
		}

		/// <summary>
		/// The field of the cell right of a label of the screen on its line (in the column of the column label, if one is given):
		/// the field a user reads or types under that label.
		/// </summary>
		internal static string LabelledField(Control form, string label, string column = null)
		{
			RowList list = All(form).OfType<RowList>().First(l => l.HeaderFixedCells.Concat(l.MeisaiFixedCells).Concat(l.FooterFixedCells).Any(f => f.Text == label));
			bool footer = list.FooterFixedCells.Any(f => f.Text == label);
			System.Drawing.Point at = list.HeaderFixedCells.Concat(list.MeisaiFixedCells).Concat(list.FooterFixedCells).First(f => f.Text == label).Location;
			int? x = column == null ? (int?)null : list.MeisaiFixedCells.First(f => f.Text == column).Location.X;
			return (footer ? list.FooterCells : list.MeisaiCells).Where(c => c.Location.Y == at.Y && (x == null ? c.Location.X >= at.X : c.Location.X == x)).OrderBy(c => c.Location.X).First().FieldName;
		}

		[Fact]
		public void Start_RefusedLicenceStartsAsTrialWithTheMenuGroups()
		{
			ClickWhenShown("体験版で起動(&O)");
			using (FormMain main = new FormMain())
			{
				main.Show();

				Assert.True(main.Visible);
				Assert.Contains("[体験版]", main.Text);
				TreeView tree = All(main).OfType<TreeView>().First();
				string[] groups = Enumerable.Range(0, main.TOP_MENU_DATA.GetLength(0)).Select(i => main.TOP_MENU_DATA[i, 1]).ToArray();
				Assert.Equal(groups, tree.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
				Assert.All(tree.Nodes.Cast<TreeNode>(), n => Assert.NotEmpty(n.Nodes));
				main.Close();
			}
		}

		[Fact]
		public void Start_ExitOnTheTrialQuestionClosesTheProgram()
		{
			ClickWhenShown("終了(&X)");
			FormMain main = new FormMain();
			main.Show();
			Application.DoEvents();

			Assert.True(main.IsDisposed);
		}

		[Fact]
		public void NewSaveCloseOpen_GivesBackTheSameDataAndTheCalculationRuns()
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
					FormMDIBase kihon = (FormMDIBase)main.ActiveMdiChild;
					Assert.Equal("KKIHON_KIHON", kihon.Name);
					DataManager D = kihon.D;

					// The year feeds the basic information through CalculateMain's cascade from X_ fields to KKIHON.
					D["X_NENBUN"].I = 31;
					Assert.Equal(31, D["KKIHON_T_1_1_9"].I);
					D["X_TYOSYUGIMUSYANM"].S = "法定商事";
					DB.KSYAIN1Row syain = ((DB)D.T).KSYAIN1.NewKSYAIN1Row();
					syain.C1 = 1;
					syain.C12 = "山田　太郎";
					((DB)D.T).KSYAIN1.AddKSYAIN1Row(syain);

					D.FilePath = Path.Combine(FormOpen.GetDataDirectory(), "法定調書" + FormOpen.DATA_FILE_EXT);
					ClickTool(main, "上書き保存");
					Assert.True(File.Exists(D.FilePath));
					ClickTool(main, "閉じる");
					Assert.Equal("", D["X_TYOSYUGIMUSYANM"].S);
					Assert.Equal(0, ((DB)D.T).KSYAIN1.Count);

					ClickWhenShown("開く(&O)");
					ClickTool(main, "開く");

					Assert.Equal("法定商事", D["X_TYOSYUGIMUSYANM"].S);
					Assert.Equal(31, D["KKIHON_T_1_1_9"].I);
					Assert.Equal("山田　太郎", ((DB)D.T).KSYAIN1[0].C12);
					Assert.False(D.Modified);
					Assert.Contains("法定調書", main.Text);
					main.Close();
				}
			}
			finally
			{
				setting.SelectDirectory = oldDirectory;
				if (Directory.Exists(folder)) Directory.Delete(folder, true);
			}
		}
	}

	/// <summary>Before each test, drops the clicks that the test before it left waiting.</summary>
	public sealed class StopPendingClicksAttribute : Xunit.Sdk.BeforeAfterTestAttribute
	{
		public override void Before(System.Reflection.MethodInfo methodUnderTest)
		{
			FormMainTests.StopPendingClicks();
		}
	}
}
