/*
 * Tests the places where screens, their input controls and the calculation meet, each on a main
 * window started with new data. Open and Enter act as the user would: Open does a menu-tree open
 * and then processes messages, and Enter types a value into a cell and commits it by leaving the
 * cell. Before closing the main window, each test arms a click on いいえ, which answers the question
 * Close shows while data is modified. Modal dialogs are handled by a UI-thread timer that is armed
 * before the call that shows them.
 */
using System.Linq;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Controls;
using Xunit;

namespace Hand.Fendevio.Hotei30.Tests
{
	/// <summary>
	/// Where the screens meet the controls and the calculation: a screen opened on new data, an input the
	/// calculation keeps, an editor that closes after code changed its value, and KKIHON's choice of layout.
	/// </summary>
	[Collection("CalculateMain")]
	public class ScreenSeamTests
	{
		/// <summary>Opens a screen the way a menu-tree item does (null when GetForm refuses it).</summary>
		private static FormMDIBase Open(FormMain main, string id, string kubun)
		{
			// MDIFormShow gets the ID again as its third argument, and DoEvents runs pending
			// messages before the child is looked up by its ID_KUBUN name.
			main.MDIFormShow(id, kubun, id);
			Application.DoEvents();
			// Returns null when no child has that name.
			return main.MdiChildren.OfType<FormMDIBase>().FirstOrDefault(f => f.Name == id + "_" + kubun);
		}

		/// <summary>Types a value into a cell of the screen and leaves the cell.</summary>
		private static void Enter(FormMDIBase form, string fno, string value)
		{
			form.MoveFieldNo(fno, 0);
			// LeaveCell commits the text as leaving the cell would, and DoEvents runs whatever
			// that posts.
			form.Row.Editor.Text = value;
			((IInputCompo)form.Row.Editor).LeaveCell();
			Application.DoEvents();
		}

		[Fact]
		public void PaymentEntry_OpensFromTheMenuOnNewData()
		{
			using (FormMain main = FormMainTests.StartWithNewData())
			{
				Assert.IsType<Table_GOTRAN_0>(Open(main, "GOTRAN", "TYOSYO"));
				FormMainTests.ClickWhenShown("いいえ(&N)");
				main.Close();
			}
		}

		[Fact]
		public void Input_IsKeptByTheCalculation_AndAnUnchangedEditorKeepsWhatCodeSet()
		{
			using (FormMain main = FormMainTests.StartWithNewData())
			{
				DataManager D = ((FormMDIBase)main.ActiveMdiChild).D;
				FormMDIBase kihon = (FormMDIBase)main.ActiveMdiChild;
				kihon.MoveFieldNo("X_NENBUN", 0);
				// Code sets the field while the editor sits on it, and LeaveCell then runs with
				// the editor's text untouched; the assertion shows the editor does not overwrite
				// the 30.
				D["X_NENBUN"].I = 30;
				((IInputCompo)kihon.Row.Editor).LeaveCell();
				Assert.Equal(30, D["X_NENBUN"].I);

				// 所得税徴収高計算書: January's salary typed by hand, though 月別集計 has none
				Enter(Open(main, "NIPPAN", "NOFU"), "NIPPAN_D_1_C15", "300000");
				// The forced calculation must keep the 300000 typed into January's row, which is
				// the first NIPPAN1 row by VIEWIDX.
				D.ForcedInvokeCalculate();
				DB.NIPPAN1Row january = ((DB)D.T).NIPPAN1.Select("", "VIEWIDX").Cast<DB.NIPPAN1Row>().First();
				Assert.Equal(300000m, january.C15);
				FormMainTests.ClickWhenShown("いいえ(&N)");
				main.Close();
			}
		}

		[Fact]
		public void ChangingTheFilingKind_ReopensAnOpenStatementInTheCorrectionLayout()
		{
			using (FormMain main = FormMainTests.StartWithNewData())
			{
				FormMDIBase kihon = (FormMDIBase)main.ActiveMdiChild;
				Assert.IsType<Table_SIYORY_0>(Open(main, "SIYORY", "TYOSYO"));
				// The entry goes to the 基本情報 screen, and afterwards the same menu open yields the
				// correction layout Table_SIYORY_1 instead of Table_SIYORY_0.
				kihon.Activate();
				Enter(kihon, "KKIHON_T_1_1_7", "1");
				Assert.IsType<Table_SIYORY_1>(Open(main, "SIYORY", "TYOSYO"));
				FormMainTests.ClickWhenShown("いいえ(&N)");
				main.Close();
			}
		}

		[Fact]
		public void PresentationDivisionOfAStatement_IsSetInItsDialog()
		{
			using (FormMain main = FormMainTests.StartWithNewData())
			{
				FormMDIBaseHotei siyory = (FormMDIBaseHotei)Open(main, "SIYORY", "TYOSYO");
				Timer timer = new Timer { Interval = 50 };
				timer.Tick += (s, e) =>
				{
					FormPresentationDivisionSettei dialog = Application.OpenForms.OfType<FormPresentationDivisionSettei>().FirstOrDefault(f => f.Visible);
					if (dialog == null) return;
					timer.Stop();
					DataGridView grid = FormMainTests.All(dialog).OfType<DataGridView>().First();
					// The last column of the first row is unchecked before OK is pressed;
					// afterwards the first SIYORY1 row's C16 reads "1".
					grid.Rows[0].Cells[grid.ColumnCount - 1].Value = false;
					FormMainTests.All(dialog).OfType<Button>().First(b => b.Text == "&OK").PerformClick();
				};
				timer.Start();
				// The toolbar handler shows the dialog modally, so the timer above is what answers
				// it.
				siyory.ToolBarExecuteTeisyutuKubun(null, System.EventArgs.Empty);
				Assert.Equal("1", ((DB)siyory.D.T).SIYORY1[0]["C16"].ToString());
				FormMainTests.ClickWhenShown("いいえ(&N)");
				main.Close();
			}
		}

		[Fact]
		public void EnterInTheOnePersonDialog_MovesToTheNextCellInsteadOfClosingIt()
		{
			using (FormMain main = FormMainTests.StartWithNewData())
			{
				DataManager D = ((FormMDIBase)main.ActiveMdiChild).D;
				D.CreateInitDBRows("KJUKYU1", 1);
				string next = null;
				Timer timer = new Timer { Interval = 50 };
				timer.Tick += (s, e) =>
				{
					Table_GOTRAN_1 dialog = Application.OpenForms.OfType<Table_GOTRAN_1>().FirstOrDefault(f => f.Visible);
					if (dialog == null) return;
					timer.Stop();
					// Enter is pressed in C301 of the only payee's row, and the expected outcome
					// is a move to C302 rather than the dialog closing.
					dialog.MoveFieldNo("GOTRAN_D_1_C301", 0);
					Control editor = dialog.Row.Editor;
					editor.Text = "4";
					// Enter as the message loop hands it on: the screen's keys first (AcceptButton is 閉じる), then the editor's KeyDown.
					Message m = Message.Create(editor.Handle, 0x0100 /* WM_KEYDOWN */, (System.IntPtr)Keys.Return, System.IntPtr.Zero);
					// If the form's preprocessing, where AcceptButton acts, consumes the key,
					// OnKeyDown never runs. Otherwise OnKeyDown is called through reflection,
					// because it is not public.
					if (editor.PreProcessControlMessage(ref m) != PreProcessControlState.MessageProcessed)
					{
						editor.GetType().GetMethod("OnKeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(editor, new object[] { new KeyEventArgs(Keys.Return) });
					}
					// The editor's parent is the Rows control, and its active cell shows where
					// Enter moved the input.
					next = ((Rows)editor.Parent).ActiveCell.FieldName;
					dialog.DialogResult = DialogResult.OK;
				};
				timer.Start();
				// The dialog's list holds one payee: its C1 code and an empty name.
				string[,] list = { { D.T.Tables["KJUKYU1"].Rows[0]["C1"].ToString(), "" } };
				using (Table_GOTRAN_1 t = new Table_GOTRAN_1(D, list))
				{
					// SettingMdiDialog sets the dialog up as a screen of the main window, and
					// MainForm and SelectedIndex choose the owner and the first payee before the
					// modal show.
					main.SettingMdiDialog(t, "GOTRAN1", "TYOSYO", "GOTRAN1");
					t.MainForm = main;
					t.SelectedIndex = 0;
					t.ShowDialog();
				}
				Assert.Equal("GOTRAN_D_1_C302", next);
				FormMainTests.ClickWhenShown("いいえ(&N)");
				main.Close();
			}
		}
	}
}
