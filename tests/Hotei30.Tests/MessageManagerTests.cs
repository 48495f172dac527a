/*
 * Drives MessageManager, DialogProgress1 and the missing-PDF path of ShowHelp through real modal
 * dialogs. Each test arms ClickWhenShown before the blocking call. Its timer ticks on the UI
 * thread inside the dialog's message loop, records the texts of the form that holds the wanted
 * button, and presses that button. The returned list is empty when it is handed back and fills
 * only once the dialog appears, so it is read after the blocking call returns.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Hand.Fendevio.FendevioCommon2;
using Hand.Fendevio.Lambda;
using Xunit;

namespace Hand.Fendevio.Hotei30.Tests
{
	public class MessageManagerTests
	{
		/// <summary>
		/// 表示されたダイアログの文字列を集め、指定の文字列のボタンを押す
		/// </summary>
		private static List<string> ClickWhenShown(string buttonText)
		{
			List<string> texts = new List<string>();
			Timer timer = new Timer { Interval = 50 };
			timer.Tick += (s, e) =>
			{
				// OpenForms is copied with ToList first, because pressing the button can close a
				// form and change the collection during the loop.
				foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
				{
					List<Control> controls = All(form).ToList();
					Button button = controls.OfType<Button>().FirstOrDefault(b => b.Text == buttonText);
					if (button != null)
					{
						// Stopping at the first match keeps later ticks from pressing a button
						// with the same text on the next dialog.
						timer.Stop();
						texts.Add(form.Text);
						// The text of every control that is not a button is kept, so a test can
						// look for the filled-in message among them.
						texts.AddRange(controls.Where(c => !(c is Button)).Select(c => c.Text));
						button.PerformClick();
					}
				}
			};
			timer.Start();
			return texts;
		}

		/// <summary>
		/// Walks the control tree depth first, yielding each control before its children.
		/// </summary>
		private static IEnumerable<Control> All(Control parent)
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

		[Fact]
		public void MessageShow_FillsPlaceholdersAndReturnsPressedButtonId()
		{
			MessageManager manager = new MessageManager();
			manager.MessageButtons.AddRange(new MessageButton[] {
				new MessageButton { ID = "Yes", Text = "はい(&Y)" },
				new MessageButton { ID = "No", Text = "いいえ(&N)" } });
			MessageSetting setting = new MessageSetting { ID = "HOTEI049", Title = "確認", MessageMain = "<0>は<1>にあります", MessageDetail = "詳細<1>", AcceptButton = "Yes", CancelButton = "No" };
			setting.Button.AddRange(new[] { "Yes", "No" });
			manager.MessageSettings.AddRange(new MessageSetting[] { setting });
			manager.IsDetailMessageDisp = true;

			List<string> texts = ClickWhenShown("いいえ(&N)");
			// The arguments replace <0> and <1> in order, so the main text becomes
			// "\"a.csv\"は/tmpにあります" and the detail becomes "詳細/tmp". The result is the ID of the
			// pressed button, not its text.
			string result = manager.MessageShow("HOTEI049", "\"a.csv\"", "/tmp");

			Assert.Equal("No", result);
			Assert.Contains("\"a.csv\"は/tmpにあります", texts);
			Assert.Contains("詳細/tmp", texts);
		}

		[Fact]
		public void MessageShow_WithoutButtonListShowsAcceptAndCancelButtons()
		{
			MessageManager manager = new MessageManager();
			// Without a button list the dialog still offers the accept and cancel IDs, and since
			// no MessageButtons are defined the button is found by the ID text "No".
			manager.MessageSettings.Add(new MessageSetting { ID = "HOTEI002", Title = "前へ検索", MessageMain = "最後から検索を行いますか？", AcceptButton = "Yes", CancelButton = "No", Button = null });

			ClickWhenShown("No");

			Assert.Equal("No", manager.MessageShow("HOTEI002"));
		}

		[Fact]
		public void DialogProgress1_WorkerRunsOnTheUIThreadShowsMessageAndClosesDialog()
		{
			MessageManager manager = new MessageManager();
			manager.MessageSettings.Add(new MessageSetting { ID = "HOTEI049", MessageMain = "上書きしますか？", AcceptButton = "Yes", CancelButton = "No" });
			string answer = null;
			int workerThread = 0;

			using (DialogProgress1 dialog = new DialogProgress1())
			{
				// The worker runs once ShowDialog has started, may call MessageShow through the
				// dialog, and sets DialogResult itself to end the dialog.
				dialog.Worker = param =>
				{
					workerThread = System.Threading.Thread.CurrentThread.ManagedThreadId;
					dialog.SetPosition(50);
					answer = dialog.MessageShow(manager, "HOTEI049", new string[0]);
					dialog.DialogResult = DialogResult.OK;
				};
				ClickWhenShown("Yes");

				// ShowDialog returns only after the worker has set DialogResult to OK.
				Assert.Equal(DialogResult.OK, dialog.ShowDialog());
			}
			Assert.Equal("Yes", answer);
			// libgdiplus draws text through Pango, which must not be used from two threads at once
			Assert.Equal(System.Threading.Thread.CurrentThread.ManagedThreadId, workerThread);
		}

		[Fact]
		public void DialogProgress1_CancelStopsTheWorker()
		{
			int reached = 0;
			using (DialogProgress1 dialog = new DialogProgress1())
			{
				dialog.Worker = param =>
				{
					for (int i = 1; i <= 100; i++)
					{
						System.Threading.Thread.Sleep(20);
						dialog.SetPosition(i);
						reached = i;
					}
					dialog.DialogResult = DialogResult.OK;
				};
				ClickWhenShown("キャンセル");

				// Pressing キャンセル ends the dialog with Cancel before the loop finishes its 100
				// steps, so reached stays below 100.
				Assert.Equal(DialogResult.Cancel, dialog.ShowDialog());
			}
			Assert.InRange(reached, 0, 99);
		}

		[Fact]
		public void ShowHelp_MissingPdfShowsErrorMessage()
		{
			// The relative name points at no file, so ShowPDFHelp shows an error message, which
			// the armed OK click answers.
			ShowHelp.pdfName = "NoSuchHelp.pdf";
			List<string> texts = ClickWhenShown("OK");
			ShowHelp.ShowPDFHelp(1);

			Assert.Contains("魔法陣ヘルプファイルが見つかりません", texts);
		}
	}
}
