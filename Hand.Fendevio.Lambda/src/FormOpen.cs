/*
 * Lists the data files (extension DATA_FILE_EXT) in the data folder, newest first, and returns the
 * chosen path in FilePath. GetDataDirectory resolves the folder from the shared configuration,
 * fills in a default under My Documents when none is set, and creates the folder. OnLoad then
 * fills the list and stores each file's full path in the item's Tag. Open, double-click and Enter
 * read that Tag, while Browse lets the user pick any file instead. FilePath is set only when the
 * dialog ends with OK.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda
{
	/// <summary>
	/// データを開くダイアログ（データフォルダのデータから選ぶ）
	/// </summary>
	public class FormOpen : FormDialogBase
	{
		#region 定数

		/// <summary>データファイルの拡張子</summary>
		public const string DATA_FILE_EXT = ".lmd";

		#endregion

		#region コントロール

		private ListView listViewData;
		private ColumnHeader columnName;
		private ColumnHeader columnDate;
		private Label labelFolder;
		private Button buttonOK;
		private Button buttonCancel;
		private Button buttonBrowse;
		private Button buttonProperty;

		#endregion

		#region プロパティ

		/// <summary>選んだデータファイル</summary>
		public string FilePath { get; private set; }
		/// <summary>ヘルプ番号</summary>
		public string HelpNo { get; set; }
		/// <summary>データのプロパティ編集</summary>
		public DialogPropertyEdit PropertyEdit { get; set; }

		#endregion

		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public FormOpen()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.labelFolder = new Label();
			this.listViewData = new ListView();
			this.columnName = new ColumnHeader();
			this.columnDate = new ColumnHeader();
			this.buttonOK = new Button();
			this.buttonCancel = new Button();
			this.buttonBrowse = new Button();
			this.buttonProperty = new Button();
			this.SuspendLayout();
			// 
			// labelFolder
			// 
			this.labelFolder.AutoEllipsis = true;
			this.labelFolder.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.labelFolder.Location = new Point(12, 9);
			this.labelFolder.Size = new Size(456, 18);
			// 
			// listViewData
			// 
			this.listViewData.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.listViewData.Columns.AddRange(new ColumnHeader[] { this.columnName, this.columnDate });
			this.listViewData.FullRowSelect = true;
			this.listViewData.HideSelection = false;
			this.listViewData.MultiSelect = false;
			this.listViewData.Location = new Point(12, 30);
			this.listViewData.Size = new Size(456, 250);
			this.listViewData.View = View.Details;
			this.listViewData.DoubleClick += new EventHandler(this.buttonOK_Click);
			this.columnName.Text = "データ";
			this.columnName.Width = 300;
			this.columnDate.Text = "更新日時";
			this.columnDate.Width = 130;
			// 
			// buttonBrowse
			// 
			this.buttonBrowse.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.buttonBrowse.Location = new Point(12, 290);
			this.buttonBrowse.Size = new Size(100, 26);
			this.buttonBrowse.Text = "参照(&R)...";
			this.buttonBrowse.Click += new EventHandler(this.buttonBrowse_Click);
			// 
			// buttonProperty
			// 
			this.buttonProperty.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.buttonProperty.Location = new Point(118, 290);
			this.buttonProperty.Size = new Size(110, 26);
			this.buttonProperty.Text = "プロパティ(&P)...";
			this.buttonProperty.Click += new EventHandler(this.buttonProperty_Click);
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.buttonOK.Location = new Point(282, 290);
			this.buttonOK.Size = new Size(90, 26);
			this.buttonOK.Text = "開く(&O)";
			this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Location = new Point(378, 290);
			this.buttonCancel.Size = new Size(90, 26);
			this.buttonCancel.Text = "キャンセル";
			// 
			// FormOpen
			// 
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new Size(480, 328);
			this.Controls.Add(this.labelFolder);
			this.Controls.Add(this.listViewData);
			this.Controls.Add(this.buttonBrowse);
			this.Controls.Add(this.buttonProperty);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.Name = "FormOpen";
			this.Text = "データを開く";
			this.ResumeLayout(false);
		}

		#endregion

		#region データフォルダ

		/// <summary>
		/// データフォルダ（設定の SelectDirectory。未設定のときはドキュメント\Fendevio\プログラム名）
		/// </summary>
		/// <returns>データフォルダ（なければ作る）</returns>
		public static string GetDataDirectory()
		{
			// The default path is written back into the shared setting, so later calls and the
			// Browse dialog get the same folder.
			ConfigSetting setting = ConfigManager.GetInstance().Setting;
			if (string.IsNullOrEmpty(setting.SelectDirectory))
			{
				Assembly entry = Assembly.GetEntryAssembly();
				// GetEntryAssembly can return null, and in that case the folder name falls back to
				// "Lambda".
				string program = entry != null ? entry.GetName().Name : "Lambda";
				setting.SelectDirectory = Path.Combine(Path.Combine(
					Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "Fendevio"), program);
			}
			// CreateDirectory does nothing when the folder already exists, so callers can always
			// list or save into the returned path.
			Directory.CreateDirectory(setting.SelectDirectory);
			return setting.SelectDirectory;
		}

		#endregion

		#region イベント

		/// <summary>
		/// 表示時：データフォルダのデータを一覧にする（新しい順）
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			string folder = GetDataDirectory();
			this.labelFolder.Text = folder;
			FileInfo[] files = new DirectoryInfo(folder).GetFiles("*" + DATA_FILE_EXT);
			// Comparing b to a gives descending order, so a file written at 10:00 sorts before one
			// written at 9:00.
			Array.Sort(files, delegate(FileInfo a_, FileInfo b_) { return b_.LastWriteTime.CompareTo(a_.LastWriteTime); });
			foreach (FileInfo file in files)
			{
				ListViewItem item = new ListViewItem(new string[] {
					Path.GetFileNameWithoutExtension(file.Name), file.LastWriteTime.ToString("yyyy/MM/dd HH:mm") });
				item.Tag = file.FullName;
				this.listViewData.Items.Add(item);
			}
			if (this.listViewData.Items.Count > 0)
			{
				// Preselecting the newest file lets Enter (AcceptButton) open it at once. In an
				// empty folder nothing is selected, and OK then does nothing.
				this.listViewData.Items[0].Selected = true;
			}
			// The button stays hidden when PropertyEdit is unset, so buttonProperty_Click is never
			// reached with a null PropertyEdit.
			this.buttonProperty.Visible = this.PropertyEdit != null;
		}

		/// <summary>
		/// プロパティ：選んだデータのプロパティ（メモなど）を表示する
		/// </summary>
		private void buttonProperty_Click(object sender, EventArgs e)
		{
			if (this.listViewData.SelectedItems.Count == 0) return;

			this.PropertyEdit.ShowDialog(this, (string)this.listViewData.SelectedItems[0].Tag);
		}

		/// <summary>
		/// 開く：選んだデータで閉じる
		/// </summary>
		private void buttonOK_Click(object sender, EventArgs e)
		{
			if (this.listViewData.SelectedItems.Count == 0) return;

			this.FilePath = (string)this.listViewData.SelectedItems[0].Tag;
			// Setting DialogResult closes the modal dialog. Double-clicking the list also comes
			// through this handler.
			this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// 参照：データフォルダ以外のデータを選ぶ
		/// </summary>
		private void buttonBrowse_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog dialog = new OpenFileDialog())
			{
				dialog.InitialDirectory = GetDataDirectory();
				dialog.Filter = "データファイル (*" + DATA_FILE_EXT + ")|*" + DATA_FILE_EXT;
				if (dialog.ShowDialog(this) != DialogResult.OK) return;

				// A file picked here may lie outside the data folder. Cancelling leaves FilePath
				// unchanged and keeps this dialog open.
				this.FilePath = dialog.FileName;
				this.DialogResult = DialogResult.OK;
			}
		}

		#endregion
	}
}
