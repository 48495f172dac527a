/*
 * Drives FormMain the way a user does. Each test starts the trial version with new data in a
 * temporary folder, opens screens from the menu tree, types into cells through their editors and
 * presses side buttons. It then checks both the DB rows and what the screens show. Modal dialogs
 * cannot be worked from the test's own call, so ClickInTurn and WhenShown start a WinForms timer
 * that finds the dialog on a later tick and acts on it through BeginInvoke. Application.DoEvents
 * follows most steps so that focus changes and redraws have run before the next check.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Controls;
using Infragistics.Win.UltraWinTabControl;
using Xunit;
using static Hand.Fendevio.Hotei30.Tests.FormMainTests;

namespace Hand.Fendevio.Hotei30.Tests
{
	/// <summary>
	/// The data-entry screens as a user works them: cells and their editors, the record grid and its strip,
	/// the side buttons and the dialogs they open.
	/// </summary>
	[Collection("CalculateMain")]
	public class DataEntryTests
	{
		/// <summary>Starts FormMain as the trial version with new data, runs the test and closes everything.</summary>
		private static void WithNewData(Action<FormMain> test_)
		{
			// SelectDirectory points to a fresh temporary folder for the test. In finally it is
			// restored and the folder is deleted, even when the test fails.
			ConfigSetting setting = ConfigManager.GetInstance().Setting;
			string oldDirectory = setting.SelectDirectory;
			string folder = Path.Combine(Path.GetTempPath(), "Hotei30Tests-" + Guid.NewGuid().ToString("N"));
			setting.SelectDirectory = folder;
			try
			{
				// The trial-start button is armed before FormMain is created, so it is pressed
				// whenever it appears while the form starts.
				ClickWhenShown("体験版で起動(&O)");
				using (FormMain main = new FormMain())
				{
					main.Show();
					ClickTool(main, "新規作成");
					test_(main);
					((FormMDIBase)main.MdiChildren[0]).D.Modified = false;
					main.Close();
				}
			}
			finally
			{
				setting.SelectDirectory = oldDirectory;
				if (Directory.Exists(folder)) Directory.Delete(folder, true);
			}
		}

		/// <summary>Opens a screen from the menu tree as the user does.</summary>
		private static FormMDIBase Open(FormMain main_, string text_, string name_)
		{
			// Only the second level of the tree is searched. The node's Tag is a string array
			// whose first three items are passed to MDIFormShow, and the check on Name confirms
			// which screen became the active MDI child.
			TreeView tree = All(main_).OfType<TreeView>().First();
			TreeNode node = tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).First(n => n.Text == text_);
			main_.MDIFormShow(((string[])node.Tag)[0], ((string[])node.Tag)[1], ((string[])node.Tag)[2]);
			Application.DoEvents();
			FormMDIBase form = (FormMDIBase)main_.ActiveMdiChild;
			Assert.Equal(name_, form.Name);
			return form;
		}

		/// <summary>Enters a value into a cell through its editor, as typing and leaving the cell does.</summary>
		private static void Enter(FormMDIBase form_, string fno_, string text_)
		{
			// MoveFieldNo and DoEvents come first, so that Row.Editor is the editor of this cell.
			// A null editor means the cell is display-only, and the assertion then fails with the
			// field number.
			form_.MoveFieldNo(fno_);
			Application.DoEvents();
			Control editor = form_.Row.Editor;
			Assert.True(editor != null, fno_);
			// A check box is ticked only for "1". A radio group takes text_ as the index of the
			// button to check. Any other editor gets the text. LeaveCell then commits the value,
			// as leaving the cell does.
			if (editor is laCheckBox) ((laCheckBox)editor).Checked = text_ == "1";
			else if (editor is laRadioGroup) ((RadioButton)((laRadioGroup)editor).RadioButton[int.Parse(text_)]).Checked = true;
			else editor.Text = text_;
			((IInputCompo)editor).LeaveCell();
			Application.DoEvents();
		}

		/// <summary>Presses the buttons with the given texts, one after another, each on the newest window that shows it.</summary>
		private static void ClickInTurn(params string[] texts_)
		{
			// next is the index in texts_ of the button wanted next, and last is the button just
			// clicked. Excluding last stops two dialogs with the same text, such as two "&OK"
			// buttons, from being answered by the same button before its window has closed.
			int next = 0;
			Button last = null;
			Timer timer = new Timer { Interval = 50 };
			timer.Tick += (s, e) =>
			{
				// Forms are searched newest first, so the topmost dialog's button is found before
				// a same-text button on a window behind it. The timer stops once the last text has
				// been clicked.
				Button button = Application.OpenForms.Cast<Form>().Reverse().ToList().SelectMany(f => All(f)).OfType<Button>()
					.FirstOrDefault(b => b.Text == texts_[next] && b.Visible && b != last);
				if (button == null) return;
				last = button;
				if (++next == texts_.Length) timer.Stop();
				// Clicked after this tick, so the next dialog's modal loop does not run inside it.
				button.BeginInvoke(new Action(button.PerformClick));
			};
			timer.Start();
		}

		/// <summary>Works the next dialog of the given type when it shows (the action closes it).</summary>
		private static void WhenShown<T>(Action<T> action_) where T : Form
		{
			Timer timer = new Timer { Interval = 50 };
			timer.Tick += (s, e) =>
			{
				// Takes the first visible form of type T and stops the timer before acting, so the
				// action runs only once, after this tick has returned.
				T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
				if (dialog == null) return;
				timer.Stop();
				dialog.BeginInvoke(new Action(() => action_(dialog)));
			};
			timer.Start();
		}

		private static Button SideButton(Form form_, string text_)
		{
			// Side buttons are matched by their full text, accelerator included, and First throws
			// when none matches.
			return All(form_).OfType<Button>().First(b => b.Text == text_);
		}

		[Fact]
		public void Employee_CellsCheckBoxAndRadioGroupWriteTheRecordAndInputIsChecked()
		{
			WithNewData(main =>
			{
				FormMDIBase form = Open(main, "社員情報", "KSYAIN_KIHON");
				DB.KSYAIN1Row row = ((DB)form.D.T).KSYAIN1[0];

				// "1,234" with a thousands separator is stored as 1234, and the name keeps its
				// full-width space.
				Enter(form, "KSYAIN_D_1_C11", "1,234");
				Enter(form, "KSYAIN_D_1_C14", "山田　太郎");
				Enter(form, "KSYAIN_D_1_C20", "1");

				// The calculated A_ attribute decides input or display: 普通徴収の切替理由 opens with 普通徴収.
				form.MoveFieldNo("KSYAIN_D_1_C40");
				Application.DoEvents();
				Assert.Null(form.Row.Editor);
				Enter(form, "KSYAIN_D_1_C23", "1");
				Enter(form, "KSYAIN_D_1_C40", "退職");
				Assert.Equal("退職", row.C40);

				// 符号 lists the reasons registered for the employee's municipality.
				DB.KSITYO1Row sityo = ((DB)form.D.T).KSITYO1.NewKSITYO1Row();
				sityo.C1 = 7;
				sityo.C69 = "A";
				sityo.C70 = "転勤";
				((DB)form.D.T).KSITYO1.AddKSITYO1Row(sityo);
				row.C2 = 7;
				form.MoveFieldNo("KSYAIN_D_1_C39");
				Application.DoEvents();
				Assert.Contains(Assert.IsType<laComboBox>(form.Row.Editor).Items.Cast<string>(), i => i.StartsWith("A ") && i.EndsWith("転勤"));
				Assert.Equal(1234m, row.C11);
				Assert.Equal("山田　太郎", row.C14);
				Assert.Equal(1, row.C20);
				Assert.Equal(1, row.C23);

				// A number cell keeps its value when the text is not a number or has more digits than MaxInt;
				// a text cell is cut at MaxInt.
				Enter(form, "KSYAIN_D_1_C11", "abc");
				Assert.Equal(1234m, row.C11);
				Enter(form, "KSYAIN_D_1_C11", new string('9', form.GetCell("KSYAIN_D_1_C11").MaxInt + 1));
				Assert.Equal(1234m, row.C11);
				Cell name = form.GetCell("KSYAIN_D_1_C14");
				Enter(form, "KSYAIN_D_1_C14", new string('山', name.MaxInt));
				Assert.Equal(new string('山', name.MaxInt / 2), row.C14);
			});
		}

		[Fact]
		public void Employee_GetsItsSubmissionMunicipalityFromTheMunicipalitiesEntered()
		{
			WithNewData(main =>
			{
				// Two municipalities are entered. The employee's combo then offers an empty item
				// followed by the names in entry order, and picking index 2 stores the name in C19
				// and 2 in C2.
				FormMDIBase sityo = Open(main, "市町村情報", "KSITYO_KIHON");
				Enter(sityo, "KSITYO_D_1_C11", "千代田区");
				SideButton(sityo, "新規(&I)").PerformClick();
				Enter(sityo, "KSITYO_D_1_C11", "港区");

				FormMDIBase form = Open(main, "社員情報", "KSYAIN_KIHON");
				form.MoveFieldNo("KSYAIN_D_1_C19");
				Application.DoEvents();
				laComboBox combo = Assert.IsType<laComboBox>(form.Row.Editor);
				Assert.Equal(new[] { "", "千代田区", "港区" }, combo.Items.Cast<string>());
				combo.SelectedIndex = 2;
				((IInputCompo)combo).LeaveCell();
				DB db = (DB)form.D.T;
				Assert.Equal("港区", db.KSYAIN1[0].C19);
				Assert.Equal(2, db.KSYAIN1[0].C2);
			});
		}

		[Fact]
		public void Employees_AddedSortedSearchedAndDeletedWithTheirDetailRows()
		{
			WithNewData(main =>
			{
				FormMDIBaseHotei form = (FormMDIBaseHotei)Open(main, "社員情報", "KSYAIN_KIHON");
				DB db = (DB)form.D.T;
				foreach (string[] employee in new[] { new[] { "30", "佐藤" }, new[] { "10", "鈴木" }, new[] { "20", "高橋" } })
				{
					// The first employee uses the empty record that new data starts with. A new
					// record is added only when the last one already has a name, which gives three
					// records.
					if (db.KSYAIN1[db.KSYAIN1.Count - 1].C14 != "") SideButton(form, "新規(&I)").PerformClick();
					Application.DoEvents();
					Enter(form, "KSYAIN_D_1_C11", employee[0]);
					Enter(form, "KSYAIN_D_1_C14", employee[1]);
				}
				// The record grid follows each edit.
				Assert.Equal(new[] { "佐藤", "鈴木", "高橋" }, form.dataGridView1.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].Value.ToString()).ToArray());
				// 氏名一覧 draws each number and name: no shown cell is a plain fill.
				form.IsSelectDataVisible = true;
				Application.DoEvents();
				DataGridView grid = form.dataGridView1;
				using (Bitmap bitmap = new Bitmap(grid.Width, grid.Height))
				{
					grid.DrawToBitmap(bitmap, new Rectangle(Point.Empty, grid.Size));
					foreach (DataGridViewCell cell in grid.Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>()).Where(c => c.Visible))
					{
						Rectangle box = new Rectangle(grid.GetCellDisplayRectangle(cell.ColumnIndex, cell.RowIndex, false).Location, cell.Size);
						box.Inflate(-2, -2);
						box.Intersect(grid.ClientRectangle);
						Assert.True(Enumerable.Range(box.Left, box.Width).SelectMany(x => Enumerable.Range(box.Top, box.Height).Select(y => bitmap.GetPixel(x, y))).Distinct().Count() > 1, cell.Value.ToString());
					}
				}
				Assert.Equal(3, db.KOBETU1.Count);
				Assert.Equal(3, db.KMESAI1.Count);

				// 並べ替え by 社員No.: the display order follows C11 and the grid shows it.
				ClickInTurn("&OK", "&OK");
				SideButton(form, "並べ替え(&L)").PerformClick();
				Application.DoEvents();
				Assert.Equal(new[] { "鈴木", "高橋", "佐藤" }, db.KSYAIN1.Select("", "VIEWIDX").Select(r => r["C14"].ToString()).ToArray());
				Assert.Equal(new[] { "10", "20", "30" }, form.dataGridView1.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value.ToString()).ToArray());

				// The strip moves between records; 下へ移動 moves the shown employee down one place.
				ToolBarDataSelect1 strip = All(form).OfType<ToolBarDataSelect1>().First();
				// buttonFirst and then buttonNext show the second record in display order. 下へ移動
				// then swaps it with the record below, and the shown record stays the one that
				// moved.
				strip.buttonFirst.PerformClick();
				strip.buttonNext.PerformClick();
				Application.DoEvents();
				Assert.Equal("高橋", All(form).OfType<RowList>().First().DataRows[0]["C14"]);
				SideButton(form, "下へ移動(&B)").PerformClick();
				Application.DoEvents();
				Assert.Equal(new[] { "鈴木", "佐藤", "高橋" }, db.KSYAIN1.Select("", "VIEWIDX").Select(r => r["C14"].ToString()).ToArray());
				Assert.Equal("高橋", All(form).OfType<RowList>().First().DataRows[0]["C14"]);

				// 検索 and 絞込: only the matching employee stays in the grid until the filter is cleared.
				SideButton(form, "検索(&R)").PerformClick();
				Application.DoEvents();
				FormEmployeeSerch search = Application.OpenForms.OfType<FormEmployeeSerch>().Single();
				ComboBox item = All(search).OfType<ComboBox>().First();
				item.SelectedItem = "氏名";
				All(search).OfType<DialogTextBox>().First().Text = "高橋";
				// buttonRefine filters the grid by the typed name, so only the third row, where
				// the searched employee sits after the move, stays visible.
				All(search).OfType<Button>().First(b => b.Name == "buttonRefine").PerformClick();
				Application.DoEvents();
				Assert.Equal(new[] { false, false, true }, form.dataGridView1.Rows.Cast<DataGridViewRow>().Select(r => r.Visible).ToArray());
				Assert.Equal("高橋", All(form).OfType<RowList>().First().DataRows[0]["C14"]);
				search.Close();
				SideButton(form, "絞込解除(&C)").PerformClick();
				Assert.True(form.dataGridView1.Rows.Cast<DataGridViewRow>().All(r => r.Visible));

				// 削除 of the second employee takes the employee's KOBETU and KMESAI rows with it.
				int key = db.KSYAIN1.Cast<DB.KSYAIN1Row>().First(r => r.C14 == "高橋").C1;
				form.SelectReDraw(3);
				Application.DoEvents();
				ClickWhenShown("&OK");
				SideButton(form, "削除(&D)").PerformClick();
				Application.DoEvents();
				Assert.Equal(new[] { "鈴木", "佐藤" }, db.KSYAIN1.Select("", "VIEWIDX").Select(r => r["C14"].ToString()).ToArray());
				foreach (DataTable table in new DataTable[] { db.KOBETU1, db.KOBETU2, db.KOBETU3, db.KOBETU4, db.KOBETU5, db.KOBETU6, db.KOBETU7, db.KOBETU8, db.KMESAI1 })
				{
					Assert.Equal(2, table.Rows.Count);
					Assert.Empty(table.Select("VIEWIDX = " + key));
				}
				Assert.Equal(2, form.dataGridView1.Rows.Count);
			});
		}

		[Fact]
		public void Salaries_EnteredPerPeriodCalculateAndCopyToTheNextPeriodAndTheWithholdingBook()
		{
			WithNewData(main =>
			{
				Open(main, "社員情報", "KSYAIN_KIHON");
				Table_KMESAI form = (Table_KMESAI)Open(main, "給与・賞与入力", "KMESAI_NENTYO");
				DB db = (DB)form.D.T;

				// C1303 is C1301 minus C1302 (300,000 − 10,000 = 290,000), and its display text
				// gets thousands separators.
				Enter(form, "KMESAI_D_1_C1301", "300000");
				Enter(form, "KMESAI_D_1_C1302", "10000");
				Assert.Equal(290000m, db.KMESAI1[0].C1303);
				Assert.Equal("290,000", Row.GetDisplayValue(form.GetCell("KMESAI_D_1_C1303"), All(form).OfType<RowList>().First().meisai.GetData("KMESAI_D_1_C1303", 0)));

				// 前月コピー into the second period, then 源泉コピー of that period into the withholding book (KOBETU1).
				form.toolBarDataSelect41.comboBoxSyoriTuki.SelectedIndex = 1;
				Application.DoEvents();
				ClickWhenShown("&OK");
				form.toolBarDataSelect41.buttonZengetsuCopy.PerformClick();
				Application.DoEvents();
				Assert.Equal(300000m, db.KMESAI1[0].C1401);
				Assert.Equal(290000m, db.KMESAI1[0].C1403);

				ClickWhenShown("&OK");
				form.toolBarDataSelect41.buttonGensenCopy.PerformClick();
				Application.DoEvents();
				Assert.Equal(290000m, db.KOBETU1[0].C142);
			});
		}

		[Fact]
		public void DataListAndPresentationDivision_SelectTheRecordAndSetTheSubmission()
		{
			WithNewData(main =>
			{
				FormMDIBaseHotei form = (FormMDIBaseHotei)Open(main, "社員情報", "KSYAIN_KIHON");
				DB db = (DB)form.D.T;
				Enter(form, "KSYAIN_D_1_C14", "佐藤");
				SideButton(form, "新規(&I)").PerformClick();
				Application.DoEvents();
				Enter(form, "KSYAIN_D_1_C14", "鈴木");
				form.SelectReDraw(1);
				Application.DoEvents();

				// データ一覧: the chosen record is shown on the screen.
				WhenShown<FormDataList>(dialog =>
				{
					DataGridView list = All(dialog).OfType<DataGridView>().First();
					// The list's current cell is set on row 1, the second record, before OK is
					// pressed, so the screen switches to that employee.
					list.CurrentCell = list[1, 1];
					All(dialog).OfType<Button>().First(b => b.Text == "&OK").PerformClick();
				});
				form.ToolBarExecuteList(null, EventArgs.Empty);
				Application.DoEvents();
				Assert.Equal("鈴木", All(form).OfType<RowList>().First().DataRows[0]["C14"]);

				// 提出区分 自動設定 for the withholding slips: above 5,000,000 yen an adjusted employee is submitted.
				form.D.InvokeEvent = false;
				((DB.KOBETU6Row)db.KOBETU6.Select("VIEWIDX = " + db.KSYAIN1[0].C1)[0]).C1066 = 6000000;
				((DB.KOBETU6Row)db.KOBETU6.Select("VIEWIDX = " + db.KSYAIN1[1].C1)[0]).C1066 = 1000000;
				form.D.InvokeEvent = true;
				TeisyutuKubunSettei settei = new TeisyutuKubunSettei { TeisyutuKubun = "C1062" };
				using (FormPresentationDivisionSettei dialog = new FormPresentationDivisionSettei(form.D, settei, "KOBETU6", "VIEWIDX"))
				{
					// The three clicks are armed before ShowDialog, which blocks until the last OK
					// closes the dialog.
					ClickInTurn("自動設定(&A)", "&OK", "&OK");
					Assert.Equal(DialogResult.OK, dialog.ShowDialog());
				}
				Assert.Equal(0, ((DB.KOBETU6Row)db.KOBETU6.Select("VIEWIDX = " + db.KSYAIN1[0].C1)[0]).C1062);
				Assert.Equal(1, ((DB.KOBETU6Row)db.KOBETU6.Select("VIEWIDX = " + db.KSYAIN1[1].C1)[0]).C1062);
			});
		}

		[Fact]
		public void Municipalities_OpenInTheLayoutOfTheBasicInformationAndOpenTheSummary()
		{
			WithNewData(main =>
			{
				FormMDIBase form = Open(main, "市町村情報", "KSITYO_KIHON");
				Assert.IsType<Table_KSITYO_0>(form);
				// buttonTeisyutu on the municipality strip opens the summary screen as the active
				// MDI child. After that screen is closed, setting KKIHON_T_1_1_8 to 1 makes the
				// same menu entry open the Table_KSITYO_2 layout.
				All(form).OfType<ToolBarDataSelect1>().First().buttonTeisyutu.PerformClick();
				Application.DoEvents();
				Assert.IsType<Table_SOKATU_0>(main.ActiveMdiChild);
				Assert.Equal("SOKATU_NENTYO", main.ActiveMdiChild.Name);

				main.CloseMdiChild();
				form.D["KKIHON_T_1_1_8"].I = 1;
				Assert.IsType<Table_KSITYO_2>(Open(main, "市町村情報", "KSITYO_KIHON"));
			});
		}

		[Fact]
		public void Payees_CategoryListsFollowTheCategoryAndPayeesAreSortedAndSearched()
		{
			WithNewData(main =>
			{
				FormMDIBaseHotei form = (FormMDIBaseHotei)Open(main, "受給者(報酬料金等)情報", "KJUKYU_KIHON");
				DB db = (DB)form.D.T;

				// 区分 is chosen from the 号 list, and 細目 offers the items of the chosen 号.
				form.MoveFieldNo("KJUKYU_D_1_C16");
				Application.DoEvents();
				laComboBox kubun = Assert.IsType<laComboBox>(form.Row.Editor);
				// The 区分 combo holds nine items. Once 区分 is entered, the 細目 combo offers the items
				// of that category.
				Assert.Equal(9, kubun.Items.Count);
				Enter(form, "KJUKYU_D_1_C16", "２ 弁護士・税理士等");
				form.MoveFieldNo("KJUKYU_D_1_C17");
				Application.DoEvents();
				Assert.Contains("税理士報酬", Assert.IsType<laComboBox>(form.Row.Editor).Items.Cast<string>());
				Enter(form, "KJUKYU_D_1_C17", "税理士報酬");
				Assert.Equal("税理士報酬", db.KJUKYU1[0].C17);

				Enter(form, "KJUKYU_D_1_C15", "山本");
				Enter(form, "KJUKYU_D_1_C20", "ﾔﾏﾓﾄ");
				SideButton(form, "新規(&I)").PerformClick();
				Application.DoEvents();
				Enter(form, "KJUKYU_D_1_C15", "青木");
				Enter(form, "KJUKYU_D_1_C20", "ｱｵｷ");
				// Each payee has one HOUSYU1 row, so two payees give two rows.
				Assert.Equal(2, db.HOUSYU1.Count);

				ClickInTurn("&OK", "&OK");
				using (FormSort1 sort = new FormSort1(form, FormSort1.SortID.JUKYU))
				{
					// Sorting by フリガナ puts the second payee's kana before the first's, which
					// reverses the display order.
					All(sort).OfType<ComboBox>().First().SelectedItem = "フリガナ";
					sort.ShowDialog();
				}
				Assert.Equal(new[] { "青木", "山本" }, db.KJUKYU1.Select("", "VIEWIDX").Select(r => r["C15"].ToString()).ToArray());

				SideButton(form, "検索(&R)").PerformClick();
				Application.DoEvents();
				FormRecipientSerch search = Application.OpenForms.OfType<FormRecipientSerch>().Single();
				All(search).OfType<ComboBox>().First().SelectedItem = "氏名";
				All(search).OfType<DialogTextBox>().First().Text = "山本";
				All(search).OfType<Button>().First(b => b.Name == "buttonRefine").PerformClick();
				Application.DoEvents();
				// The rows are in the sorted order, so the refined name is now the second row.
				Assert.Equal(new[] { false, true }, form.dataGridView1.Rows.Cast<DataGridViewRow>().Select(r => r.Visible).ToArray());
				search.Close();
				SideButton(form, "絞込解除(&C)").PerformClick();
				Assert.True(form.dataGridView1.Rows.Cast<DataGridViewRow>().All(r => r.Visible));
			});
		}

		/// <summary>Opens 社員情報 with two employees, the first of them 法人役員 (C20, a check box).</summary>
		private static FormMDIBaseHotei OpenTwoEmployees(FormMain main_)
		{
			FormMDIBaseHotei form = (FormMDIBaseHotei)Open(main_, "社員情報", "KSYAIN_KIHON");
			Enter(form, "KSYAIN_D_1_C14", "佐藤");
			SideButton(form, "新規(&I)").PerformClick();
			Application.DoEvents();
			Enter(form, "KSYAIN_D_1_C14", "鈴木");
			((DB)form.D.T).KSYAIN1[0].C20 = 1;
			return form;
		}

		[Fact]
		public void CheckBox_ShowsTheCellOfEachRecordShownWithoutBeingEntered()
		{
			WithNewData(main =>
			{
				FormMDIBaseHotei form = OpenTwoEmployees(main);
				DB db = (DB)form.D.T;
				// The check box follows the record that SelectReDraw shows: ticked for the first
				// employee (C20 = 1) and unticked for the second, with nothing entered.
				laCheckBox box = All(form).OfType<laCheckBox>().First(b => b.Name == "laCheckBox1");
				form.SelectReDraw(db.KSYAIN1[0].C1);
				Application.DoEvents();
				Assert.True(box.Checked);
				form.SelectReDraw(db.KSYAIN1[1].C1);
				Application.DoEvents();
				Assert.False(box.Checked);
			});
		}

		[Fact]
		public void CheckBoxCell_DrawsNoTextOfItsValue()
		{
			WithNewData(main =>
			{
				FormMDIBaseHotei form = OpenTwoEmployees(main);
				DB db = (DB)form.D.T;
				Rows rows = All(form).OfType<Rows>().First(r => r.GetCell("KSYAIN_D_1_C20") != null);
				// draw sets the second record's C20 and returns the Rows control drawn as PNG
				// bytes. Equal bytes for 0 and 1 mean the value itself is never drawn as text in
				// the cell.
				Func<byte, byte[]> draw = value =>
				{
					db.KSYAIN1[1].C20 = value;
					using (Bitmap bitmap = new Bitmap(rows.Width, rows.Height))
					using (MemoryStream stream = new MemoryStream())
					{
						rows.DrawToBitmap(bitmap, new Rectangle(Point.Empty, rows.Size));
						bitmap.Save(stream, ImageFormat.Png);
						return stream.ToArray();
					}
				};
				Assert.Equal(draw(0), draw(1));
			});
		}

		[Fact]
		public void CheckBox_OfADisplayOnlyCellIsNotTickedByAClick()
		{
			WithNewData(main =>
			{
				FormMDIBaseHotei form = OpenTwoEmployees(main);
				DB.KSYAIN1Row row = ((DB)form.D.T).KSYAIN1[1];
				// The display-only attribute is set on the record shown last. OnClick is invoked
				// through reflection because it is protected; the box must stay unticked and C20
				// must stay 0.
				row["A_C20"] = (byte)FieldAttribute.DISPLAY;
				laCheckBox box = All(form).OfType<laCheckBox>().First(b => b.Name == "laCheckBox1");
				box.Focus();
				typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { EventArgs.Empty });
				Application.DoEvents();
				Assert.False(box.Checked);
				Assert.Equal(0, row.C20);
			});
		}

		[Fact]
		public void KOBETU_ChangingTheTabStartsInputOnItsFirstField()
		{
			WithNewData(main =>
			{
				Open(main, "社員情報", "KSYAIN_KIHON");
				Table_KOBETU form = (Table_KOBETU)Open(main, "個別入力", "KOBETU_NENTYO");
				// Focus starts on the employee combo, outside the cells, so the assertion shows
				// that selecting the tab by itself moves focus into an editor.
				form.ToolBarDataSelect.comboBoxKobetu.Focus();
				Application.DoEvents();
				All(form).OfType<UltraTabControl>().First().Tabs.Cast<UltraTab>().First(t => t.Key == "保険料控除申告書").Selected = true;
				Application.DoEvents();
				Assert.True(form.Row.Editor != null && form.Row.Editor.ContainsFocus);
			});
		}
	
		[Fact]
		public void KOBETU_LifeInsurancePremiumsOfANewAndAnOldContractGiveTheirDeduction()
		{
			WithNewData(main =>
			{
				Open(main, "社員情報", "KSYAIN_KIHON");
				Table_KOBETU form = (Table_KOBETU)Open(main, "個別入力", "KOBETU_NENTYO");
				All(form).OfType<UltraTabControl>().First().Tabs.Cast<UltraTab>().First(t => t.Key == "保険料控除申告書").Selected = true;
				Application.DoEvents();
				Enter(form, "KOBETU_D_4_C807", "60000");
				form.MoveFieldNo("KOBETU_D_4_C808");
				Application.DoEvents();
				Assert.Equal(new[] { "", "新", "旧" }, Assert.IsType<laComboBox>(form.Row.Editor).Items.Cast<string>());
				Enter(form, "KOBETU_D_4_C808", "新");
				DB.KOBETU5Row k5 = ((DB)form.D.T).KOBETU5[0];
				Assert.Equal(35000m, k5.C1012);	// 新 60,000×1/4＋20,000
				Enter(form, "KOBETU_D_4_C817", "60000");
				Enter(form, "KOBETU_D_4_C818", "旧");
				Assert.Equal(40000m, k5.C1012);	// 旧 60,000×1/4＋25,000 = 40,000, 新と合わせて 40,000 まで
				// LabelledField is checked against the label texts, so the 新, 旧 and combined
				// amounts must each sit under their own label.
				Assert.Equal("KOBETU_D_4_C866", FormMainTests.LabelledField(form, "一般の生命保険料(新) 計算額"));
				Assert.Equal("KOBETU_D_4_C863", FormMainTests.LabelledField(form, "一般の生命保険料(旧) 計算額"));
				Assert.Equal("KOBETU_D_4_C868", FormMainTests.LabelledField(form, "一般の生命保険料(新旧) 計算額"));
			});
		}

		[Fact]
		public void KOBETU_ComeBackToFromTheEmployeesListsTheEmployeeAddedThere()
		{
			WithNewData(main =>
			{
				FormMDIBaseHotei employees = (FormMDIBaseHotei)Open(main, "社員情報", "KSYAIN_KIHON");
				Enter(employees, "KSYAIN_D_1_C14", "佐藤");
				Table_KOBETU form = (Table_KOBETU)Open(main, "個別入力", "KOBETU_NENTYO");
				// buttonSyain takes the user to 社員情報. ToolBarExecuteTeisyutuKubun there returns to
				// the KOBETU screen, whose employee combo must now also list the employee added in
				// the meantime.
				form.ToolBarDataSelect.buttonSyain.PerformClick();
				Application.DoEvents();
				SideButton(employees, "新規(&I)").PerformClick();
				Application.DoEvents();
				Enter(employees, "KSYAIN_D_1_C14", "鈴木");
				employees.ToolBarExecuteTeisyutuKubun(null, EventArgs.Empty);
				Application.DoEvents();
				Assert.Same(form, main.ActiveMdiChild);
				Assert.Equal(new[] { "佐藤", "鈴木" }, form.ToolBarDataSelect.comboBoxKobetu.Items.Cast<string>().ToArray());
			});
		}

		[Fact]
		public void KOBETU_FamilyEnteredOnTheInnerListReachesTheAdjustmentAndItsKeysStayOnTheScreen()
		{
			WithNewData(main =>
			{
				OpenTwoEmployees(main);
				Table_KOBETU form = (Table_KOBETU)Open(main, "個別入力", "KOBETU_NENTYO");
				DB db = (DB)form.D.T;
				DB.KOBETU1Row k1 = (DB.KOBETU1Row)db.KOBETU1.Select("VIEWIDX = " + db.KSYAIN1[0].C1)[0];
				form.D.InvokeEvent = false;
				form.D["X_NENBUN"].SS = "30";	// 平成30年分（基本情報）
				form.D["KKIHON_T_1_1_19"].SS = "1";	// 配偶者控除等申告書は使用しない：配偶者の所得はこの画面で入力
				// January to November go in with events off, and December's C152 starts the
				// calculation, giving 3,600,000 of salary.
				for (int m = 0; m < 11; m++) k1["C" + (141 + m)] = 300000m;
				form.D.InvokeEvent = true;
				k1.C152 = 300000m;	// 給与 12×300,000：給与所得控除後 2,340,000

				All(form).OfType<UltraTabControl>().First().Tabs.Cast<UltraTab>().First(t => t.Key == "扶養控除等").Selected = true;
				Application.DoEvents();
				// Tab from the spouse's name goes on to フリガナ of the same list, not to the list below that has the field too.
				form.MoveFieldNo("KOBETU_D_2_C421");
				Application.DoEvents();
				// OnKeyDown is invoked through reflection with Tab on the name's editor. The next
				// field must be C1503 on the 家族情報 page, not the same field in the list below.
				typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form.Row.Editor, new object[] { new KeyEventArgs(Keys.Tab) });
				Application.DoEvents();
				Assert.Equal("KOBETU_D_2_C1503", form.GetActiveFldNo());
				Assert.True(All(form).OfType<TabPage>().First(p => p.Text == "家族情報").Contains(form.Row.Editor));
				// 配偶者（昭和55年生 38歳、所得 0）、扶養1（平成25年生 5歳：年少）、扶養2（平成10年生 20歳：特定）
				foreach (string[] cell in new[] { new[] { "C421", "佐藤花子" }, new[] { "C423", "昭" }, new[] { "C424", "55" },
					new[] { "C441", "佐藤一郎" }, new[] { "C443", "平" }, new[] { "C444", "25" },
					new[] { "C461", "佐藤次郎" }, new[] { "C463", "平" }, new[] { "C464", "10" } })
					Enter(form, "KOBETU_D_2_" + cell[0], cell[1]);
				DB.KOBETU5Row k5 = (DB.KOBETU5Row)db.KOBETU5.Select("VIEWIDX = " + k1.VIEWIDX)[0];
				Assert.Equal(380000m, k5.C1014);	// 配偶者控除
				Assert.Equal(1010000m, k5.C1015);	// 扶養控除 特定 630,000（年少 0）＋基礎控除 380,000
				Assert.Equal(950000m, k5.C1017);	// 2,340,000−380,000−1,010,000
				Assert.Equal(48400m, k5.C1023);	// 950,000×5%×102.1%=48,497（百円未満切捨）
				// The spouse's income being typed (500,000) shows 配偶者特別 on the list before the cell is left.
				DB.KOBETU2Row k2 = (DB.KOBETU2Row)db.KOBETU2.Select("VIEWIDX = " + k1.VIEWIDX)[0];
				Assert.Equal("一般", k2.C429);
				form.MoveFieldNo("KOBETU_D_2_C427");
				Application.DoEvents();
				// Only Text is set here, with no LeaveCell, yet C429 already reads 配偶者特別.
				// LeaveCell afterwards commits the value.
				form.Row.Editor.Text = "500000";
				Assert.Equal("配偶者特別", k2.C429);
				((IInputCompo)form.Row.Editor).LeaveCell();

				// A key typed on a display-only cell of the list presses no button of 社員情報 behind it (削除(&D)).
				form.MoveFieldNo("KOBETU_D_2_C440");
				Application.DoEvents();
				Rows list = All(form).OfType<Rows>().Single(r => r.Focused);
				ClickWhenShown("&OK");
				// The focused Rows list gets the message built with 'd' through
				// PreProcessControlMessage. The OK is armed in case a delete confirmation appears,
				// and the two employees still present show that 削除(&D) was not pressed.
				Message key = Message.Create(list.Handle, 0x102, (IntPtr)'d', IntPtr.Zero);
				list.PreProcessControlMessage(ref key);
				Application.DoEvents();
				Assert.Equal(2, db.KSYAIN1.Count);
			});
		}

		[Fact]
		public void BasicInformation_ADigitTypedAfterAClickIntoAOneDigitCellIsKept()
		{
			WithNewData(main =>
			{
				FormMDIBase form = (FormMDIBase)main.ActiveMdiChild;
				form.MoveFieldNo("KKIHON_T_1_1_7");
				Control editor = form.Row.Editor;
				MethodInfo wndProc = typeof(TextBox).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
				Action<int, int, int> send = (msg, w, l) => wndProc.Invoke(editor, new object[] { Message.Create(editor.Handle, msg, (IntPtr)w, (IntPtr)l) });
				// A click at each point of the editor holding 0, then 1 typed (the messages of Mono's X11 driver; the clicks
				// on alternate rows, so that no two make a double click). The last click, right of the 0, makes 01: the value 1.
				for (int x = 0; x < editor.Width; x++)
				{
					Enter(form, "KKIHON_T_1_1_7", "0");
					form.MoveFieldNo("KKIHON_T_1_1_7");
					Application.DoEvents();
					int point = x % 2 * (editor.Height - 1) << 16 | x;
					send(0x0201, 1, point);
					send(0x0202, 0, point);
					send(0x0102, '1', 0);
					((IInputCompo)editor).LeaveCell();
				}
				Assert.Equal(1, form.D["KKIHON_T_1_1_7"].I);
			});
		}

		[Fact]
		public void KOBETU_TheFirstEmployeesMonthStaysOnReopeningAndAClickOnTheCurrentCellTakesInput()
		{
			WithNewData(main =>
			{
				OpenTwoEmployees(main);
				Table_KOBETU form = (Table_KOBETU)Open(main, "個別入力", "KOBETU_NENTYO");
				DB db = (DB)form.D.T;
				DB.KOBETU1Row k1 = (DB.KOBETU1Row)db.KOBETU1.Select("VIEWIDX = " + db.KSYAIN1[0].C1)[0];
				// C101 is entered as 11, the screen is closed and Modified is cleared. The checks
				// after reopening then show both that 11 stayed and that reopening alone marks
				// nothing as modified.
				Enter(form, "KOBETU_D_1_C101", "11");
				form.Close();
				form.D.Modified = false;
				form = (Table_KOBETU)Open(main, "個別入力", "KOBETU_NENTYO");
				Assert.Equal(11, k1.C101);
				Assert.False(form.D.Modified);

				// A click on the current cell (C101, where the screen opens), then 12 typed.
				Rows rows = All(form).OfType<Rows>().First(r => r.GetCell("KOBETU_D_1_C101") != null);
				Point cell = rows.GetCell("KOBETU_D_1_C101").Location;
				ControlsManager cm = ControlsManager.GetInstance();
				// The cell's Location is scaled to pixels: the row at 18 pixels per unit at 96
				// DPI, the column by AdjustmentWidth, each taken at its middle (+0.5). At 96 DPI a
				// Y of 2 gives 2.5 × 18 = 45. point packs y into the high 16 bits and x into the
				// low.
				IntPtr point = (IntPtr)((int)((cell.Y + 0.5) * 18 * cm.DPI / 96) << 16 | (int)((cell.X + 0.5) * cm.AdjustmentWidth));
				MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
				// The two messages go straight to the Rows control's WndProc, as a click on the
				// cell that already holds the editor; that editor must then accept 12.
				foreach (int msg in new[] { 0x0201, 0x0202 }) wndProc.Invoke(rows, new object[] { Message.Create(rows.Handle, msg, (IntPtr)1, point) });
				Application.DoEvents();
				form.Row.Editor.Text = "12";
				((IInputCompo)form.Row.Editor).LeaveCell();
				Assert.Equal(12, k1.C101);
			});
		}

		[Fact]
		public void Payments_APayeePickedWithTheMouseFromTheListIsStoredWithItsCategory()
		{
			WithNewData(main =>
			{
				FormMDIBaseHotei jukyu = (FormMDIBaseHotei)Open(main, "受給者(報酬料金等)情報", "KJUKYU_KIHON");
				Enter(jukyu, "KJUKYU_D_1_C15", "山田");
				Enter(jukyu, "KJUKYU_D_1_C16", "１ 原稿料・作曲料等");
				Enter(jukyu, "KJUKYU_D_1_C17", "原稿料");
				SideButton(jukyu, "新規(&I)").PerformClick();
				Application.DoEvents();
				Enter(jukyu, "KJUKYU_D_1_C15", "鈴木");
				// The button whose text starts with 支払毎入力 opens the GOTRAN screen as the active
				// MDI child.
				All(jukyu).OfType<Button>().First(b => b.Text.StartsWith("支払毎入力")).PerformClick();
				Application.DoEvents();
				FormMDIBase form = (FormMDIBase)main.ActiveMdiChild;
				Assert.Equal("GOTRAN_TYOSYO", form.Name);
				DB db = (DB)form.D.T;

				// The 受給者 list opened, and a click on its second line (山田) as the mouse sends it to the drop-down window.
				form.MoveFieldNo("GOTRAN_D_1_C303");
				Application.DoEvents();
				laComboBox combo = Assert.IsType<laComboBox>(form.Row.Editor);
				combo.DroppedDown = true;
				Application.DoEvents();
				// The drop-down's list control is a private field of ComboBox, read here through
				// reflection. The click point is 1.5 item heights plus 1 down, the middle of the
				// second line, and 10 pixels in.
				Control list = (Control)typeof(ComboBox).GetField("listbox_ctrl", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(combo);
				IntPtr point = (IntPtr)((int)(combo.ItemHeight * 1.5 + 1) << 16 | 10);
				MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
				foreach (int msg in new[] { 0x0201, 0x0202 }) wndProc.Invoke(list, new object[] { Message.Create(list.Handle, msg, (IntPtr)1, point) });
				Application.DoEvents();
				Assert.False(combo.DroppedDown);
				Assert.Same(combo, form.Row.Editor);
				Assert.Equal("山田", combo.Text);

				// Moving on to 支払金額 stores the payee and copies the payee's 区分/細目.
				form.MoveFieldNo("GOTRAN_D_1_C309");
				Application.DoEvents();
				Assert.Equal("山田", db.GOTRAN1[0].C303);
				Assert.Equal("１ 原稿料・作曲料等", db.GOTRAN1[0].C304);
				Assert.Equal("原稿料", db.GOTRAN1[0].C305);
			});
		}
	}
}
