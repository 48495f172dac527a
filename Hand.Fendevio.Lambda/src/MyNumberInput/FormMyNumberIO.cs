/*
 * Shows a small modal dialog for moving the grid's My Number data to or from a CSV or
 * tab-separated file. The dialog does no file work of its own. It picks a file, or a folder for
 * bulk output, and then calls public methods on the owning input form by reflection, passing the
 * chosen format, path and report. EnableControl keeps the checkboxes and the report combo
 * consistent with the output/input choice, and it must run again whenever either choice changes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Hand.Fendevio.FendevioCommon2;

namespace Hand.Fendevio.Lambda.MyNumberInput
{
	/// <summary>
	/// マイナンバーの CSV 入出力ダイアログです。
	/// 出力・読込は、マイナンバー入力画面の OutPutExecute・InPutExecute（出力の前に IsOutPutData）が行います。
	/// </summary>
	public class FormMyNumberIO : Form
	{
		#region コントロール
		private RadioButton radioButtonOutput;
		private RadioButton radioButtonInput;
		private Label labelTyohyo;
		private ComboBox comboBoxTyohyo;
		private CheckBox checkBoxAll;
		private CheckBox checkBoxEmpty;
		private RadioButton radioButtonCSV;
		private RadioButton radioButtonTab;
		private Button buttonExecute;
		private Button buttonClose;
		#endregion

		#region 変数
		/// <summary>マイナンバー入力画面</summary>
		private FormMyNumberBase _owner;
		#endregion

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="owner_">マイナンバー入力画面</param>
		public FormMyNumberIO(FormMyNumberBase owner_)
		{
			InitializeComponent();

			_owner = owner_;
			// The combo holds the enum values themselves, so SelectedItem can be cast straight
			// back to CSVTyohyo in buttonExecute_Click.
			foreach (CSVTyohyo tyohyo in Enum.GetValues(typeof(CSVTyohyo)))
			{
				this.comboBoxTyohyo.Items.Add(tyohyo);
			}
			// 表示中のタブの帳票を選んでおく
			MethodInfo activeTab = owner_.GetType().GetMethod("GetActiveTabpage");
			// The owner's GetActiveTabpage method is looked up by name at run time, so an owner
			// without it falls back to an empty tab name.
			string tabName = activeTab != null ? (string)activeTab.Invoke(owner_, null) : "";
			// If the tab name is not an enum member name, IndexOf(null) returns -1 and Math.Max
			// turns that into 0, so the first report is selected. If the active tab is named after
			// a member, that member is selected instead.
			this.comboBoxTyohyo.SelectedIndex = Math.Max(0, this.comboBoxTyohyo.Items.IndexOf(Enum.IsDefined(typeof(CSVTyohyo), tabName) ? Enum.Parse(typeof(CSVTyohyo), tabName) : null));
			// Runs once here so the initial Output + not-bulk state enables the combo and disables
			// the empty-number checkbox.
			EnableControl();
		}

		/// <summary>
		/// マイナンバー入力画面のメッセージ
		/// </summary>
		public MessageManager MessageManKobetu { get; set; }

		#region イベント
		/// <summary>
		/// 実行：ファイル（一括出力はフォルダ）を選んで出力・読込する
		/// </summary>
		private void buttonExecute_Click(object sender, EventArgs e)
		{
			bool isCSV = this.radioButtonCSV.Checked;
			string ext = isCSV ? "csv" : "txt";
			string filter = isCSV ? "CSVファイル (*.csv)|*.csv" : "テキストファイル (*.txt)|*.txt";
			CSVTyohyo tyohyo = (CSVTyohyo)this.comboBoxTyohyo.SelectedItem;

			// Input is tested first because checkBoxAll keeps its Checked value while it is
			// disabled, and a leftover tick must not turn a read into a bulk output.
			if (this.radioButtonInput.Checked)
			{
				using (OpenFileDialog dialog = new OpenFileDialog())
				{
					dialog.Filter = filter;
					dialog.InitialDirectory = FormOpen.GetDataDirectory();
					if (dialog.ShowDialog(this) != DialogResult.OK) return;
					// CallOwner resolves this as InPutExecute(bool, string, CSVTyohyo) from the
					// argument types.
					CallOwner("InPutExecute", isCSV, dialog.FileName, tyohyo);
				}
			}
			else if (this.checkBoxAll.Checked)
			{
				using (FolderBrowserDialog dialog = new FolderBrowserDialog())
				{
					dialog.SelectedPath = FormOpen.GetDataDirectory();
					if (dialog.ShowDialog(this) != DialogResult.OK) return;
					// Each file name is the report's enum name plus the extension, for example a
					// member Foo with CSV becomes "Foo.csv". Reports for which IsOutPutData
					// returns false are left out, so the dictionary can be empty.
					Dictionary<string, CSVTyohyo> files = new Dictionary<string, CSVTyohyo>();
					foreach (CSVTyohyo item in Enum.GetValues(typeof(CSVTyohyo)))
					{
						if ((bool)CallOwner("IsOutPutData", item)) files.Add(item.ToString() + "." + ext, item);
					}
					// Resolves to the owner's OutPutExecute(bool, Dictionary<string, CSVTyohyo>,
					// string, bool) overload. The last argument carries the include-empty-numbers
					// choice.
					CallOwner("OutPutExecute", isCSV, files, dialog.SelectedPath, this.checkBoxEmpty.Checked);
				}
			}
			else
			{
				// The single-report path checks for data before opening the save dialog, so the
				// user is not asked for a file name that would not be written.
				if (!(bool)CallOwner("IsOutPutData", tyohyo))
				{
					MessageManager.SimpleMessageShow(this.Text, "出力する行がありません。", "", "", MessageIconType.Information);
					return;
				}
				using (SaveFileDialog dialog = new SaveFileDialog())
				{
					dialog.Filter = filter;
					dialog.InitialDirectory = FormOpen.GetDataDirectory();
					dialog.FileName = tyohyo.ToString() + "." + ext;
					// The save dialog itself never asks before replacing an existing file.
					dialog.OverwritePrompt = false;
					if (dialog.ShowDialog(this) != DialogResult.OK) return;
					CallOwner("OutPutExecute", isCSV, dialog.FileName, tyohyo);
				}
			}
		}

		/// <summary>
		/// 出力・読込の切替
		/// </summary>
		private void radioButton_CheckedChanged(object sender, EventArgs e)
		{
			// Input's CheckedChanged is not wired, but radio buttons in the same container uncheck
			// each other, so switching to Input still raises Output's CheckedChanged and lands
			// here.
			EnableControl();
		}
		#endregion

		#region 処理
		/// <summary>
		/// 一括出力は出力のときだけ、帳票は一括出力でないときだけ選べる
		/// </summary>
		private void EnableControl()
		{
			this.checkBoxAll.Enabled = this.radioButtonOutput.Checked;
			// The empty-number option applies only to bulk output.
			this.checkBoxEmpty.Enabled = this.radioButtonOutput.Checked && this.checkBoxAll.Checked;
			// In bulk mode every report is written, so the single-report choice is locked.
			this.comboBoxTyohyo.Enabled = !(this.radioButtonOutput.Checked && this.checkBoxAll.Checked);
		}

		/// <summary>
		/// マイナンバー入力画面の公開メソッドを呼ぶ
		/// </summary>
		private object CallOwner(string name_, params object[] args_)
		{
			// The method is matched by name together with the runtime types of the arguments, so
			// every call site must pass values whose types match a public overload on the owner.
			Type[] types = Array.ConvertAll(args_, a => a.GetType());
			return _owner.GetType().GetMethod(name_, types).Invoke(_owner, args_);
		}

		/// <summary>
		/// コントロールを作成する
		/// </summary>
		private void InitializeComponent()
		{
			this.radioButtonOutput = new RadioButton();
			this.radioButtonInput = new RadioButton();
			this.labelTyohyo = new Label();
			this.comboBoxTyohyo = new ComboBox();
			this.checkBoxAll = new CheckBox();
			this.checkBoxEmpty = new CheckBox();
			this.radioButtonCSV = new RadioButton();
			this.radioButtonTab = new RadioButton();
			this.buttonExecute = new Button();
			this.buttonClose = new Button();
			Panel panelFormat = new Panel();
			this.SuspendLayout();

			this.radioButtonOutput.Location = new Point(12, 12);
			this.radioButtonOutput.Size = new Size(120, 22);
			this.radioButtonOutput.Text = "出力(&O)";
			this.radioButtonOutput.Checked = true;
			this.radioButtonOutput.CheckedChanged += new EventHandler(radioButton_CheckedChanged);
			this.radioButtonInput.Location = new Point(140, 12);
			this.radioButtonInput.Size = new Size(120, 22);
			this.radioButtonInput.Text = "読込(&I)";
			this.labelTyohyo.Location = new Point(12, 46);
			this.labelTyohyo.Size = new Size(60, 20);
			this.labelTyohyo.Text = "帳票：";
			this.comboBoxTyohyo.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxTyohyo.Font = new Font("ＭＳ ゴシック", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.comboBoxTyohyo.Location = new Point(76, 43);
			this.comboBoxTyohyo.Size = new Size(180, 23);
			this.checkBoxAll.Location = new Point(12, 76);
			this.checkBoxAll.Size = new Size(300, 22);
			this.checkBoxAll.Text = "すべての帳票を一括で出力する(&A)";
			this.checkBoxAll.CheckedChanged += new EventHandler(radioButton_CheckedChanged);
			this.checkBoxEmpty.Location = new Point(32, 100);
			this.checkBoxEmpty.Size = new Size(280, 22);
			this.checkBoxEmpty.Text = "番号が未入力の者も出力する(&E)";
			this.radioButtonCSV.Location = new Point(0, 0);
			this.radioButtonCSV.Size = new Size(120, 22);
			this.radioButtonCSV.Text = "CSV形式(&C)";
			this.radioButtonCSV.Checked = true;
			this.radioButtonTab.Location = new Point(128, 0);
			this.radioButtonTab.Size = new Size(140, 22);
			this.radioButtonTab.Text = "タブ区切り形式(&T)";
			panelFormat.Location = new Point(12, 132);
			panelFormat.Size = new Size(300, 24);
			panelFormat.Controls.Add(this.radioButtonCSV);
			panelFormat.Controls.Add(this.radioButtonTab);
			this.buttonExecute.Location = new Point(136, 172);
			this.buttonExecute.Size = new Size(86, 28);
			this.buttonExecute.Text = "実行(&R)";
			this.buttonExecute.Click += new EventHandler(buttonExecute_Click);
			this.buttonClose.DialogResult = DialogResult.Cancel;
			this.buttonClose.Location = new Point(230, 172);
			this.buttonClose.Size = new Size(86, 28);
			this.buttonClose.Text = "閉じる";

			this.CancelButton = this.buttonClose;
			this.ClientSize = new Size(328, 212);
			this.Controls.AddRange(new Control[] { this.radioButtonOutput, this.radioButtonInput, this.labelTyohyo, this.comboBoxTyohyo,
				this.checkBoxAll, this.checkBoxEmpty, panelFormat, this.buttonExecute, this.buttonClose });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Name = "FormMyNumberIO";
			this.Text = "マイナンバーのCSV入出力";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
