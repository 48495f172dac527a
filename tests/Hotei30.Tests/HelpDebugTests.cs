/*
 * Checks that asking for help on a dialog sends its PDF and page to the registered viewer, and
 * drives the debug screens on fresh data: the link check, the per-employee My Number list and the
 * test-data generator. The UI tests go through WithNewData, which opens FormMain on new data and
 * always closes it without the save question. They arm a click before any call that blocks on a
 * modal dialog. The class is in the CalculateMain collection, so xUnit runs its tests one at a
 * time with the other classes of that collection.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Xunit;

namespace Hand.Fendevio.Hotei30.Tests
{
	/// <summary>
	/// The help (the page of a screen or dialog, sent to the viewer) and the debug tools.
	/// </summary>
	[Collection("CalculateMain")]
	public class HelpDebugTests
	{
		[Fact]
		public void HelpMain_AsksTheRegisteredViewerForThePageOfTheDialog()
		{
			string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AcroRd32.exe");
			Hand.Fendevio.HelpViewer.Program.Register(exe);
			// where the viewer stand-in names its DDE port and keeps the pages it was asked for
			string server = Path.Combine(Path.GetTempPath(), "dde", "AcroviewR11.Control");
			// Deleting the old log lets the assertions below expect exactly one line, the request
			// this test makes.
			File.Delete(server + ".log");
			// FormMain names "Hotei30.pdf" beside the program; the test host runs from elsewhere
			ShowHelp.pdfName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Hotei30.pdf");
			try
			{
				// The test sees the outcome of HelpMain only through the log the viewer writes.
				HoteiHelp.HelpMain("FormTextIO3", 0);

				// Single throws unless the log holds exactly one request; the line is
				// tab-separated, with the PDF path first and the page second.
				string[] asked = File.ReadAllLines(server + ".log").Single().Split('\t');
				Assert.Equal("Hotei30.pdf", Path.GetFileName(asked[0]));
				// The page must equal what GetHelpPage computes for the same screen and index, so
				// the two stay in step.
				Assert.Equal(HoteiHelp.GetHelpPage("FormTextIO3", 0).ToString(), asked[1]);
			}
			finally
			{
				// The second space-separated word of the server file's text is the viewer's
				// process id; killing that process keeps it from outliving the test.
				if (File.Exists(server))
				{
					Process.GetProcessById(int.Parse(File.ReadAllText(server).Split(' ')[1])).Kill();
				}
			}
		}

		/// <summary>Starts FormMain as the trial version with new data, and runs the test on it.</summary>
		private static void WithNewData(Action<FormMain, DataManager> test_)
		{
			using (FormMain main = FormMainTests.StartWithNewData())
			{
				// Right after start the active child is the first screen, and its DataManager is
				// the one the test edits.
				DataManager D = ((FormMDIBase)main.ActiveMdiChild).D;
				try
				{
					test_(main, D);
				}
				finally
				{
					// Clearing Modified in the finally block lets Close skip the save question
					// even when the test fails, so no modal question is left to block the run.
					D.Modified = false;
					main.Close();
				}
			}
		}

		private static Button Button(Control form_, string text_)
		{
			// First throws when no button carries the text, which fails the test at that point.
			return FormMainTests.All(form_).OfType<Button>().First(b => b.Text == text_);
		}

		[Fact]
		public void FormDebug_LinkCheckFindsAPaymentWithNoPayee_AndTheMyNumberListShowsTheSpouse()
		{
			WithNewData((main, D) =>
			{
				// the rows as they stand, without the calculation that fills KOBETU6 from KOBETU2
				D.InvokeEvent = false;
				DB db = (DB)D.T;
				DB.HOUSYU1Row payment = db.HOUSYU1.NewHOUSYU1Row();
				payment.VIEWIDX = 1;
				db.HOUSYU1.AddHOUSYU1Row(payment);
				DB.KSYAIN1Row syain = db.KSYAIN1.NewKSYAIN1Row();
				syain.C1 = 1;
				syain.C14 = "山田　太郎";
				db.KSYAIN1.AddKSYAIN1Row(syain);
				DB.KOBETU6Row kobetu6 = db.KOBETU6.NewKOBETU6Row();
				kobetu6.VIEWIDX = 1;
				kobetu6.C1194 = "山田　花子";
				kobetu6.C1269 = "ID-0001";
				db.KOBETU6.AddKOBETU6Row(kobetu6);
				// Events are switched back on once the rows are in place, before the debug screen
				// opens.
				D.InvokeEvent = true;

				FormMainTests.ClickTool(main, "デバッグ画面");
				Form debug = Application.OpenForms.Cast<Form>().Single(f => f.Name == "FormDebug");
				try
				{
					// The OK click is armed before 連動チェック is pressed, because a modal message
					// would otherwise block the PerformClick below.
					FormMainTests.ClickWhenShown("OK");
					Button(debug, "連動チェック").PerformClick();
					string log = FormMainTests.All(debug).OfType<TextBox>().Single(t => t.Multiline).Text;
					// The payment row has VIEWIDX 1 but no KJUKYU1 row exists, so the log counts 0
					// payees against 1 payment.
					Assert.Contains("KJUKYU1レコード数：0件", log);
					Assert.Contains("HOUSYU1レコード数：1件", log);

					ComboBox tyohyo = FormMainTests.All(debug).OfType<ComboBox>().Single(c => c.Items.Contains("KOBETU6"));
					tyohyo.SelectedItem = "KOBETU6";
					Button(tyohyo.Parent, "表示").PerformClick();
					// The result grid is the one whose first header is blank. Its column 1 is
					// headed by the employee whose C1 matches the KOBETU6 row's VIEWIDX, and its
					// first two rows give the spouse's name and ID.
					DataGridView grid = FormMainTests.All(debug).OfType<DataGridView>().Single(g => g.ColumnCount > 0 && g.Columns[0].HeaderText == " ");
					Assert.Equal("山田　太郎", grid.Columns[1].HeaderText);
					Assert.Equal(new[] { "控除対象配偶者 氏名", "山田　花子" }, new[] { grid.Rows[0].Cells[0].Value, grid.Rows[0].Cells[1].Value });
					Assert.Equal(new[] { "控除対象配偶者 マイナンバーID", "ID-0001" }, new[] { grid.Rows[1].Cells[0].Value, grid.Rows[1].Cells[1].Value });
				}
				finally
				{
					debug.Close();
				}
			});
		}

		[Fact]
		public void DebugDataCreate_AddsNumberedRowsToTheChosenTable()
		{
			WithNewData((main, D) =>
			{
				// The dialog is modal, so a 50 ms timer on the UI thread is started before the
				// tool click. While ClickTool waits, the timer finds the dialog by its title,
				// fills it in and closes it.
				System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
				timer.Tick += (s, e) =>
				{
					Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "ＤＢデータ作成");
					if (dialog == null) return;
					timer.Stop();
					FormMainTests.All(dialog).OfType<ComboBox>().Single().SelectedItem = "KSYAIN1";
					FormMainTests.All(dialog).OfType<NumericUpDown>().Single().Value = 3;
					Button(dialog, "作成").PerformClick();
					// Two clicks with a count of 3 make six rows, and the assertions show the
					// second batch numbering on from 4 rather than starting again at 1.
					Button(dialog, "作成").PerformClick();
					Button(dialog, "閉じる").PerformClick();
				};
				timer.Start();
				FormMainTests.ClickTool(main, "ＤＢデータ作成");

				DB db = (DB)D.T;
				Assert.Equal(new[] { 1, 2, 3, 4, 5, 6 }, db.KSYAIN1.Cast<DB.KSYAIN1Row>().Select(r => r.C1).ToArray());
				Assert.Equal(new[] { 1, 2, 3, 4, 5, 6 }, db.KSYAIN1.Cast<DB.KSYAIN1Row>().Select(r => r.VIEWIDX).ToArray());
				// Creating rows marks the data as modified.
				Assert.True(D.Modified);
			});
		}
	}
}
