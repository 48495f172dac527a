/*
 * Provides the data-file management dialogs: property and memo editing, search, backup and restore
 * with a backup history, deletion, status change, a bulk copy of 税理士 fields, and the option
 * settings. FormDataFileListBase supplies a checkable list of data files, shared layout helpers,
 * loading and copying helpers, and an OK flow that calls the virtual Execute and closes the dialog
 * only when Execute succeeds. Its subclasses fill the list in OnLoad and override Execute. The
 * search dialog, the history dialog and a shared work DataManager are passed in as properties or
 * constructor arguments, and must be set before the dialogs are shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Hand.Fendevio.FendevioCipher;
using Hand.Fendevio.FendevioCommon2;

namespace Hand.Fendevio.Lambda
{
	/// <summary>
	/// データのプロパティ（メモなど）を編集するダイアログの提供元
	/// データファイルを作業用のデータマネージャに読み込んで表示し、メモを変えたときは保存する
	/// </summary>
	public class DialogPropertyEdit : Component
	{
		/// <summary>メモの単一項目</summary>
		public const string MEMO_FIELD = "X_MEMO";

		/// <summary>作業用のデータマネージャ（メイン画面が設定する）</summary>
		public DataManager DataManager { get; set; }

		/// <summary>
		/// データファイルのプロパティを表示する。メモは今年度版のデータのときだけ変えられる
		/// </summary>
		/// <param name="owner_">親ウィンドウ</param>
		/// <param name="filePath_">データファイル</param>
		/// <returns>メモを変えて保存したときは true</returns>
		public bool ShowDialog(IWin32Window owner_, string filePath_)
		{
			// The file is loaded into the shared work data manager, so any data previously held
			// there is replaced.
			bool isCurrent = FormDataFileListBase.LoadData(this.DataManager, filePath_);
			using (Form form = new Form())
			{
				TextBox memo = new TextBox();
				memo.Multiline = true;
				memo.ScrollBars = ScrollBars.Vertical;
				memo.Location = new Point(12, 100);
				memo.Size = new Size(376, 90);
				// The memo value read here is also what the edited text is compared against after
				// the dialog closes.
				memo.Text = this.DataManager[MEMO_FIELD].S;
				// The memo is read-only for data that is not of the current edition, because
				// saving would change that data's edition.
				memo.ReadOnly = !isCurrent;
				Label info = new Label();
				info.Location = new Point(12, 9);
				info.Size = new Size(376, 88);
				info.Text = "データ：" + Path.GetFileNameWithoutExtension(filePath_) + Environment.NewLine
					+ "場所：" + Path.GetDirectoryName(filePath_) + Environment.NewLine
					+ "年度：" + this.DataManager.FileEdition + "（" + this.DataManager["X_Ban"].S + "）" + Environment.NewLine
					+ "ステータス：" + this.DataManager["X_STATUS"].S + Environment.NewLine + "メモ：";
				form.Text = "データのプロパティ";
				form.FormBorderStyle = FormBorderStyle.FixedDialog;
				form.MaximizeBox = false;
				form.MinimizeBox = false;
				form.ShowInTaskbar = false;
				form.StartPosition = FormStartPosition.CenterParent;
				form.ClientSize = new Size(400, 236);
				form.Controls.Add(info);
				form.Controls.Add(memo);
				// ClientSize is already set at this point, so AddOKCancel places the buttons in
				// the bottom-right corner of the final size.
				FormDataFileListBase.AddOKCancel(form, "OK");
				// Nothing is saved when the user cancels, when the data is not of the current
				// edition, or when the memo text is unchanged; each case returns false.
				if (form.ShowDialog(owner_) != DialogResult.OK || !isCurrent || memo.Text == this.DataManager[MEMO_FIELD].S) return false;

				this.DataManager[MEMO_FIELD].SS = memo.Text;
				this.DataManager.Save(filePath_);
				return true;
			}
		}
	}

	/// <summary>
	/// データファイルを一覧から選ぶダイアログの基底（削除・ステータス変更・バックアップ）
	/// </summary>
	public class FormDataFileListBase : FormDialogBase
	{
		#region コントロール

		/// <summary>データファイルの一覧（チェックで選ぶ）</summary>
		protected ListView listViewData;
		/// <summary>実行ボタン</summary>
		protected Button buttonOK;
		/// <summary>プロパティボタン</summary>
		private Button buttonProperty;

		#endregion

		#region プロパティ

		/// <summary>作業用のデータマネージャ（メイン画面が設定する）</summary>
		public DataManager DataManager { get; set; }
		/// <summary>データのプロパティ編集</summary>
		public DialogPropertyEdit PropertyEdit { get; set; }
		/// <summary>一覧に出さないデータファイル（開いているデータ）</summary>
		public string ExcludeFilePath { get; set; }

		/// <summary>
		/// チェックしたデータファイル
		/// </summary>
		protected List<string> CheckedFilePaths
		{
			// A new list is built on every read from the items checked at that moment, so callers
			// get a snapshot that later UI changes do not alter.
			get
			{
				List<string> paths = new List<string>();
				// Each item's Tag holds the full file path, as set in AddFile.
				foreach (ListViewItem item in this.listViewData.CheckedItems) paths.Add((string)item.Tag);
				return paths;
			}
		}

		#endregion

		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public FormDataFileListBase()
		{
			this.listViewData = new ListView();
			this.listViewData.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.listViewData.CheckBoxes = true;
			this.listViewData.FullRowSelect = true;
			this.listViewData.HideSelection = false;
			this.listViewData.MultiSelect = false;
			this.listViewData.View = View.Details;
			this.listViewData.Location = new Point(12, 12);
			this.listViewData.Size = new Size(536, 270);
			this.listViewData.Columns.Add("データ", 200);
			this.listViewData.Columns.Add("更新日時", 120);
			this.listViewData.Columns.Add("場所", 200);
			this.buttonProperty = new Button();
			this.buttonProperty.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.buttonProperty.Location = new Point(12, 326);
			this.buttonProperty.Size = new Size(110, 26);
			this.buttonProperty.Text = "プロパティ(&P)...";
			this.buttonProperty.Click += new EventHandler(buttonProperty_Click);
			// The client size must be set before AddOKCancel runs, because that method positions
			// the buttons from the current size.
			this.ClientSize = new Size(560, 364);
			this.Controls.Add(this.listViewData);
			this.Controls.Add(this.buttonProperty);
			this.buttonOK = AddOKCancel(this, "OK");
			// Setting DialogResult to None stops the OK button from closing the form on its own;
			// buttonOK_Click sets the result only when Execute succeeds.
			this.buttonOK.DialogResult = DialogResult.None;
			this.buttonOK.Click += new EventHandler(buttonOK_Click);
		}

		#endregion

		#region 一覧

		/// <summary>
		/// 表示時：プロパティボタンは編集の提供元があるときだけ
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// The property button is shown only when a PropertyEdit provider has been assigned;
			// buttonProperty_Click relies on this.
			this.buttonProperty.Visible = this.PropertyEdit != null;
		}

		/// <summary>
		/// 一覧をデータファイルで作り直す（新しい順）
		/// </summary>
		/// <param name="paths_">データファイル</param>
		/// <param name="isChecked_">チェックするか</param>
		protected void SetFiles(IEnumerable<string> paths_, bool isChecked_)
		{
			// The list is cleared first, so calling this again rebuilds it; the order of paths_
			// becomes the display order.
			this.listViewData.Items.Clear();
			foreach (string path in paths_) AddFile(path, isChecked_);
		}

		/// <summary>
		/// 一覧にデータファイルを加える（一覧にあるときはチェックだけ）
		/// </summary>
		/// <param name="path_">データファイル</param>
		/// <param name="isChecked_">チェックするか</param>
		protected void AddFile(string path_, bool isChecked_)
		{
			// The excluded file, which is the data currently open, is compared ignoring case and
			// is never listed.
			if (string.Equals(path_, this.ExcludeFilePath, StringComparison.OrdinalIgnoreCase)) return;
			foreach (ListViewItem old in this.listViewData.Items)
			{
				// Duplicates are found by exact string comparison of the path stored in Tag.
				if ((string)old.Tag == path_)
				{
					// For a path already listed the check can only be added, never removed; a
					// listed file stays checked even if false is passed.
					old.Checked |= isChecked_;
					return;
				}
			}
			ListViewItem item = new ListViewItem(new string[] { Path.GetFileNameWithoutExtension(path_),
				File.GetLastWriteTime(path_).ToString("yyyy/MM/dd HH:mm"), Path.GetDirectoryName(path_) });
			item.Tag = path_;
			item.Checked = isChecked_;
			this.listViewData.Items.Add(item);
		}

		/// <summary>
		/// フォルダのデータファイル（新しい順）
		/// </summary>
		/// <param name="folder_">フォルダ</param>
		/// <param name="isSubFolder_">サブフォルダも探すか</param>
		/// <returns>データファイル</returns>
		internal static List<string> GetDataFiles(string folder_, bool isSubFolder_)
		{
			List<string> paths = new List<string>();
			// A missing folder gives an empty list rather than an exception.
			if (!Directory.Exists(folder_)) return paths;
			paths.AddRange(Directory.GetFiles(folder_, "*" + FormOpen.DATA_FILE_EXT,
				isSubFolder_ ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly));
			// The comparison takes b before a, so files are sorted by last write time, newest
			// first.
			paths.Sort(delegate(string a_, string b_) { return File.GetLastWriteTime(b_).CompareTo(File.GetLastWriteTime(a_)); });
			return paths;
		}

		/// <summary>
		/// 作業用のデータマネージャにデータファイルを読み込む
		/// </summary>
		/// <returns>今年度版のデータのときは true（前年度版などは保存すると版が変わるので書き換えない）</returns>
		internal static bool LoadData(DataManager D, string filePath_)
		{
			D.Load(filePath_);
			// The result is true only when the file's edition string equals the running edition;
			// callers use false to leave older data untouched.
			return D.FileEdition == D.Edition.ToString();
		}

		/// <summary>
		/// 実行：派生クラスがチェックしたデータを処理する
		/// </summary>
		private void buttonOK_Click(object sender, EventArgs e)
		{
			// With nothing checked the click does nothing and the dialog stays open.
			if (this.CheckedFilePaths.Count == 0) return;
			try
			{
				if (!Execute()) return;
			}
			catch (Exception ex)
			{
				// Any exception from Execute is shown as a message headed with the dialog title
				// and the dialog stays open, so an operation that fails partway through leaves the
				// files it had already handled as they are.
				MessageManager.SimpleMessageShow(this.Text, this.Text + "できませんでした。", ex.Message, "");
				return;
			}
			this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// チェックしたデータを処理する
		/// </summary>
		/// <returns>処理したときは true（false のときはダイアログを閉じない）</returns>
		protected virtual bool Execute()
		{
			// The base Execute does nothing and returns true, so a plain base dialog simply closes
			// when at least one item is checked.
			return true;
		}

		/// <summary>
		/// プロパティ：選んだデータのプロパティを表示する
		/// </summary>
		private void buttonProperty_Click(object sender, EventArgs e)
		{
			if (this.listViewData.SelectedItems.Count == 0) return;
			// Only the first selected item is used, which matches MultiSelect being off. The click
			// handler assumes PropertyEdit is set, and OnLoad hides the button when it is not.
			this.PropertyEdit.ShowDialog(this, (string)this.listViewData.SelectedItems[0].Tag);
		}

		#endregion

		#region 共通

		/// <summary>
		/// 右下に実行・キャンセルボタンを加える
		/// </summary>
		/// <param name="form_">ダイアログ</param>
		/// <param name="okText_">実行ボタンの表示名</param>
		/// <returns>実行ボタン</returns>
		internal static Button AddOKCancel(Form form_, string okText_)
		{
			Button ok = new Button();
			ok.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			ok.DialogResult = DialogResult.OK;
			// The buttons are placed from the form's current client size and anchored
			// bottom-right. With a 560×364 client area, OK sits at (356, 326) and Cancel at (458,
			// 326).
			ok.Location = new Point(form_.ClientSize.Width - 204, form_.ClientSize.Height - 38);
			ok.Size = new Size(90, 26);
			ok.Text = okText_;
			Button cancel = new Button();
			cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			cancel.DialogResult = DialogResult.Cancel;
			cancel.Location = new Point(form_.ClientSize.Width - 102, form_.ClientSize.Height - 38);
			cancel.Size = new Size(90, 26);
			cancel.Text = "キャンセル";
			// Enter triggers the OK button and Escape triggers Cancel.
			form_.AcceptButton = ok;
			form_.CancelButton = cancel;
			form_.Controls.Add(ok);
			form_.Controls.Add(cancel);
			return ok;
		}

		/// <summary>
		/// フォルダの欄（ラベル・テキスト・参照ボタン）を加える
		/// </summary>
		/// <returns>フォルダのテキスト</returns>
		internal static TextBox AddFolderBox(Control parent_, string caption_, int y_)
		{
			Label label = new Label();
			label.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			label.Location = new Point(12, y_ + 4);
			label.Size = new Size(110, 18);
			label.Text = caption_;
			TextBox box = new TextBox();
			box.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			box.Location = new Point(124, y_);
			// The box stretches to leave room for the label on the left and the browse button on
			// the right. With a 480-wide parent the box runs from x 124 to 374, and the button
			// starts at x 382.
			box.Size = new Size(parent_.ClientSize.Width - 230, 22);
			Button browse = new Button();
			browse.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			browse.Location = new Point(parent_.ClientSize.Width - 98, y_ - 2);
			browse.Size = new Size(86, 26);
			browse.Text = "参照...";
			browse.Click += delegate
			{
				using (FolderBrowserDialog dialog = new FolderBrowserDialog())
				{
					// The folder browser opens at the folder already typed in, and the text is
					// replaced only when the user confirms a folder.
					dialog.SelectedPath = box.Text;
					if (dialog.ShowDialog(parent_) == DialogResult.OK) box.Text = dialog.SelectedPath;
				}
			};
			parent_.Controls.Add(label);
			parent_.Controls.Add(box);
			parent_.Controls.Add(browse);
			return box;
		}

		/// <summary>
		/// 確認のメッセージ（はい・いいえ）
		/// </summary>
		/// <returns>はいのときは true</returns>
		internal static bool Confirm(string title_, string main_, string detail_)
		{
			MessageSetting setting = new MessageSetting();
			setting.ID = "CONFIRM";
			setting.Title = title_;
			setting.MessageMain = main_;
			setting.MessageDetail = detail_;
			setting.IconType = MessageIconType.Question;
			setting.Button.AddRange(new string[] { "Yes", "No" });
			// Both the default and the cancel button are No, so Enter or Escape answers No and
			// only an explicit Yes confirms.
			setting.AcceptButton = "No";
			setting.CancelButton = "No";
			MessageManager confirm = new MessageManager();
			confirm.IsDetailMessageDisp = true;
			confirm.MessageSettings.Add(setting);
			confirm.MessageButtons.Add(new MessageButton { ID = "Yes", Text = "はい(&Y)", Enable = true });
			confirm.MessageButtons.Add(new MessageButton { ID = "No", Text = "いいえ(&N)", Enable = true });
			return confirm.MessageShow(setting.ID) == "Yes";
		}

		/// <summary>
		/// データファイルをマイナンバーの暗号化ファイルと一緒に複写する
		/// </summary>
		internal static void CopyData(string source_, string destination_)
		{
			File.Copy(source_, destination_, true);
			// The companion file for a data file is named by appending CipherDataManager.FILE_EXT
			// to the data file path.
			string mynumber = destination_ + CipherDataManager.FILE_EXT;
			// When the source has no companion file, any companion already at the destination is
			// deleted, so the copied data is never paired with an encrypted file left over from
			// other data.
			if (File.Exists(source_ + CipherDataManager.FILE_EXT)) File.Copy(source_ + CipherDataManager.FILE_EXT, mynumber, true);
			else if (File.Exists(mynumber)) File.Delete(mynumber);
		}

		#endregion
	}

	/// <summary>
	/// データの検索ダイアログ（フォルダとファイル名でデータファイルを探す）
	/// </summary>
	public class FormSearch : FormDialogBase
	{
		/// <summary>
		/// The folder box comes from AddFolderBox, so it has a browse button; the name box is a
		/// plain text field.
		/// </summary>
		private TextBox textBoxFolder;
		private TextBox textBoxName;
		private CheckBox checkBoxSubFolder;

		/// <summary>探すフォルダ</summary>
		public string Folder { get { return this.textBoxFolder.Text; } set { this.textBoxFolder.Text = value; } }
		/// <summary>サブフォルダも探すか</summary>
		public bool IsSubFolder { get { return this.checkBoxSubFolder.Checked; } set { this.checkBoxSubFolder.Checked = value; } }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public FormSearch()
		{
			// The size must be set before AddFolderBox and AddOKCancel, which position their
			// controls from it.
			this.ClientSize = new Size(480, 140);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Text = "データの検索";
			this.textBoxFolder = FormDataFileListBase.AddFolderBox(this, "探すフォルダ", 12);
			this.textBoxFolder.Text = FormOpen.GetDataDirectory();
			Label label = new Label();
			label.Location = new Point(12, 46);
			label.Size = new Size(110, 18);
			label.Text = "名前に含む文字";
			this.textBoxName = new TextBox();
			this.textBoxName.Location = new Point(124, 42);
			this.textBoxName.Size = new Size(250, 22);
			this.checkBoxSubFolder = new CheckBox();
			this.checkBoxSubFolder.Location = new Point(124, 70);
			this.checkBoxSubFolder.Size = new Size(250, 20);
			this.checkBoxSubFolder.Text = "サブフォルダも探す";
			this.Controls.Add(label);
			this.Controls.Add(this.textBoxName);
			this.Controls.Add(this.checkBoxSubFolder);
			FormDataFileListBase.AddOKCancel(this, "検索(&S)");
		}

		/// <summary>
		/// 条件に合うデータファイル（新しい順）
		/// </summary>
		public List<string> Search()
		{
			List<string> paths = FormDataFileListBase.GetDataFiles(this.Folder, this.IsSubFolder);
			// The result keeps only files whose name, without its extension, contains the entered
			// text, ignoring case. An empty search text matches every file, because IndexOf of an
			// empty string returns 0.
			paths.RemoveAll(delegate(string path_) { return Path.GetFileNameWithoutExtension(path_).IndexOf(this.textBoxName.Text, StringComparison.OrdinalIgnoreCase) < 0; });
			return paths;
		}
	}

	/// <summary>
	/// バックアップ・リストアのダイアログ
	/// バックアップはチェックしたデータを保存先フォルダの日時のフォルダへ、リストアはチェックしたバックアップを戻し先フォルダへ複写する
	/// </summary>
	public class FormBackup : FormDataFileListBase
	{
		/// <summary>データマネージャ</summary>
		private DataManager _dataManager;
		/// <summary>メッセージ</summary>
		private MessageManager _messageManager;
		/// <summary>バックアップ（true）かリストア（false）か</summary>
		private bool _isBackup;
		/// <summary>保存先・戻し先のフォルダ</summary>
		private TextBox textBoxFolder;

		/// <summary>データの検索ダイアログ</summary>
		public FormSearch SearchForm { get; set; }
		/// <summary>バックアップ履歴のダイアログ</summary>
		public FormBackupLog BackupLogForm { get; set; }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="dataManager_">データマネージャ</param>
		/// <param name="messageManager_">メッセージ</param>
		/// <param name="isBackup_">バックアップ（true）かリストア（false）か</param>
		public FormBackup(DataManager dataManager_, MessageManager messageManager_, bool isBackup_)
		{
			_dataManager = dataManager_;
			_messageManager = messageManager_;
			_isBackup = isBackup_;

			// The list is shortened by 30 pixels to make room for the folder row at y 256.
			this.listViewData.Height -= 30;
			this.textBoxFolder = AddFolderBox(this, isBackup_ ? "保存先フォルダ" : "戻し先フォルダ", 256);
			// Backup starts from the default backup folder, while restore starts from the data
			// folder as the place to copy back into.
			this.textBoxFolder.Text = isBackup_ ? BackupDirectory : FormOpen.GetDataDirectory();
			Button search = new Button();
			search.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			search.Location = new Point(128, 326);
			search.Size = new Size(90, 26);
			search.Text = "検索(&S)...";
			// A search result replaces the list. In backup mode every found file is checked; in
			// restore mode none are.
			search.Click += delegate { if (this.SearchForm.ShowDialog(this) == DialogResult.OK) SetFiles(this.SearchForm.Search(), _isBackup); };
			Button log = new Button();
			log.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			log.Location = new Point(224, 326);
			log.Size = new Size(90, 26);
			log.Text = "履歴(&L)...";
			log.Click += new EventHandler(log_Click);
			this.Controls.Add(search);
			this.Controls.Add(log);
			this.buttonOK.Text = isBackup_ ? "バックアップ" : "リストア";
		}

		/// <summary>
		/// 既定のバックアップ先（データフォルダの Backup）
		/// </summary>
		public static string BackupDirectory
		{
			// The backup folder is computed on each read, so it follows any change to the data
			// folder.
			get { return Path.Combine(FormOpen.GetDataDirectory(), "Backup"); }
		}

		/// <summary>
		/// 表示時：バックアップはデータフォルダのデータを全部、リストアはデータごとに一番新しいバックアップをチェックする
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// In restore mode the open file is no longer excluded, and the search is pointed at
			// the backup folder including its subfolders, because each backup sits in its own
			// time-stamped subfolder. This changes the shared search form's settings.
			if (!_isBackup)
			{
				this.ExcludeFilePath = null;
				this.SearchForm.Folder = BackupDirectory;
				this.SearchForm.IsSubFolder = true;
			}
			// SearchForm must be assigned before the dialog is shown; it supplies the initial list
			// in both modes.
			SetFiles(this.SearchForm.Search(), _isBackup);
			List<string> names = new List<string>();
			foreach (ListViewItem item in this.listViewData.Items)
			{
				// Search returns files newest first, and item.Text is the file name without its
				// extension. In restore mode, checking only the first occurrence of each name
				// therefore checks the newest backup of each data file.
				if (_isBackup || names.Contains(item.Text)) continue;
				names.Add(item.Text);
				item.Checked = true;
			}
		}

		/// <summary>
		/// 履歴：バックアップ履歴を表示する（リストアのときは選んだバックアップをチェックする）
		/// </summary>
		private void log_Click(object sender, EventArgs e)
		{
			// The history is only viewed in backup mode. In restore mode, the backups selected in
			// it are added to the list and checked.
			if (this.BackupLogForm.ShowDialog(this) != DialogResult.OK || _isBackup) return;
			foreach (string path in this.BackupLogForm.SelectedBackupFiles)
			{
				// History entries whose backup file no longer exists are skipped silently.
				if (File.Exists(path)) AddFile(path, true);
			}
		}

		/// <summary>
		/// バックアップ・リストアする
		/// </summary>
		protected override bool Execute()
		{
			string folder = this.textBoxFolder.Text;
			if (_isBackup)
			{
				// Each backup run goes into a new subfolder named with the current time down to
				// the second (14 digits), so earlier backups are never overwritten.
				folder = Path.Combine(folder, DateTime.Now.ToString("yyyyMMddHHmmss"));
			}
			else
			{
				List<string> exists = new List<string>();
				foreach (string path in this.CheckedFilePaths)
				{
					string target = Path.Combine(folder, Path.GetFileName(path));
					// Restoring over the file that is currently open is refused before anything is
					// copied, and the dialog stays open.
					if (string.Equals(target, _dataManager.FilePath, StringComparison.OrdinalIgnoreCase))
					{
						MessageManager.SimpleMessageShow(this.Text, "開いているデータにはリストアできません。", target, "");
						return false;
					}
					// Existing targets are only collected here, so the user is asked once about
					// all of them.
					if (File.Exists(target)) exists.Add(Path.GetFileName(target));
				}
				// Declining the overwrite returns false, so nothing is copied and the dialog stays
				// open.
				if (exists.Count > 0 && !Confirm(this.Text, "同じ名前のデータを上書きします。よろしいですか？", string.Join(Environment.NewLine, exists.ToArray()))) return false;
			}

			// The target folder is created when it is missing, whether it is the new time-stamped
			// folder or the restore folder.
			Directory.CreateDirectory(folder);
			foreach (string path in this.CheckedFilePaths)
			{
				string target = Path.Combine(folder, Path.GetFileName(path));
				CopyData(path, target);
				// Only backups are recorded in the history; restores leave no entry.
				if (_isBackup) FormBackupLog.AddLog(path, target);
			}
			MessageManager.SimpleMessageShow(this.Text, this.Text + "しました。", folder, "", MessageIconType.Information);
			return true;
		}
	}

	/// <summary>
	/// バックアップ履歴のダイアログ（設定フォルダの BackupLog.xml）
	/// </summary>
	public class FormBackupLog : FormDialogBase
	{
		private ListView listViewLog;

		/// <summary>選んだ履歴のバックアップファイル</summary>
		public List<string> SelectedBackupFiles { get; private set; }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public FormBackupLog()
		{
			this.SelectedBackupFiles = new List<string>();
			this.Text = "バックアップ履歴";
			this.ClientSize = new Size(640, 340);
			this.listViewLog = new ListView();
			this.listViewLog.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.listViewLog.FullRowSelect = true;
			this.listViewLog.View = View.Details;
			this.listViewLog.Location = new Point(12, 12);
			this.listViewLog.Size = new Size(616, 278);
			this.listViewLog.Columns.Add("日時", 120);
			this.listViewLog.Columns.Add("データ", 220);
			this.listViewLog.Columns.Add("バックアップ", 270);
			this.Controls.Add(this.listViewLog);
			FormDataFileListBase.AddOKCancel(this, "OK");
		}

		/// <summary>
		/// 履歴のファイル
		/// </summary>
		private static string LogFilePath
		{
			// The history file sits in the same folder as the configuration file.
			get { return Path.Combine(Path.GetDirectoryName(ConfigManager.GetInstance().FilePath), "BackupLog.xml"); }
		}

		/// <summary>
		/// 履歴を読む（ないときは空）
		/// </summary>
		private static DataTable ReadLog()
		{
			// The columns are defined before reading, so a missing file still produces an empty
			// table with the expected columns.
			DataTable log = new DataTable("BackupLog");
			log.Columns.Add("DATE", typeof(string));
			log.Columns.Add("SOURCE", typeof(string));
			log.Columns.Add("BACKUP", typeof(string));
			if (File.Exists(LogFilePath)) log.ReadXml(LogFilePath);
			return log;
		}

		/// <summary>
		/// 履歴に加える
		/// </summary>
		/// <param name="source_">元のデータファイル</param>
		/// <param name="backup_">バックアップファイル</param>
		internal static void AddLog(string source_, string backup_)
		{
			DataTable log = ReadLog();
			// Every call reads the whole history, appends one row and writes the whole file again.
			log.Rows.Add(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"), source_, backup_);
			Directory.CreateDirectory(Path.GetDirectoryName(LogFilePath));
			// The schema is written together with the data, so the string columns survive the next
			// read.
			log.WriteXml(LogFilePath, XmlWriteMode.WriteSchema);
		}

		/// <summary>
		/// 表示時：新しい順に履歴を出す
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			this.listViewLog.Items.Clear();
			DataTable log = ReadLog();
			// The loop runs from the last row back to the first, because rows are appended in time
			// order and the newest should be shown first.
			for (int i = log.Rows.Count - 1; i >= 0; i--)
			{
				ListViewItem item = new ListViewItem(new string[] { log.Rows[i]["DATE"].ToString(), log.Rows[i]["SOURCE"].ToString(), log.Rows[i]["BACKUP"].ToString() });
				this.listViewLog.Items.Add(item);
			}
		}

		/// <summary>
		/// 閉じるとき：選んだ履歴を覚える
		/// </summary>
		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			this.SelectedBackupFiles.Clear();
			// The selection is recorded on every close, including Cancel; callers check
			// DialogResult before using it. Column 2 holds the backup path.
			foreach (ListViewItem item in this.listViewLog.SelectedItems) this.SelectedBackupFiles.Add(item.SubItems[2].Text);
			base.OnFormClosed(e);
		}
	}

	/// <summary>
	/// データの削除ダイアログ（チェックしたデータをマイナンバーの暗号化ファイルと一緒に削除する）
	/// </summary>
	public class FormDelete : FormDataFileListBase
	{
		/// <summary>削除したデータファイル</summary>
		public List<string> DeletedFilePaths { get; private set; }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public FormDelete()
		{
			this.DeletedFilePaths = new List<string>();
			this.Text = "データの削除";
			this.buttonOK.Text = "削除(&D)";
		}

		/// <summary>
		/// 表示時：データフォルダのデータを一覧にする
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// Only the top level of the data folder is listed, and nothing starts out checked.
			SetFiles(GetDataFiles(FormOpen.GetDataDirectory(), false), false);
		}

		/// <summary>
		/// 削除する
		/// </summary>
		protected override bool Execute()
		{
			List<string> names = new List<string>();
			foreach (string path in this.CheckedFilePaths) names.Add(Path.GetFileNameWithoutExtension(path));
			// The list of names to confirm uses file names without extensions, one per line.
			if (!Confirm(this.Text, "選んだデータを削除します。削除したデータは元に戻せません。よろしいですか？", string.Join(Environment.NewLine, names.ToArray()))) return false;

			foreach (string path in this.CheckedFilePaths)
			{
				File.Delete(path);
				// The encrypted companion file is deleted together with the data file.
				File.Delete(path + CipherDataManager.FILE_EXT);
				// Each path is recorded right after its files are deleted, so if a later deletion
				// throws, the list still names the files that are already gone.
				this.DeletedFilePaths.Add(path);
			}
			return true;
		}
	}

	/// <summary>
	/// データのステータス変更ダイアログ（チェックしたデータの X_STATUS を書き換える）
	/// </summary>
	public class FormStatusEdit : FormDataFileListBase
	{
		private ComboBox comboBoxStatus;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public FormStatusEdit()
		{
			this.Text = "ステータス変更";
			this.buttonOK.Text = "変更(&U)";
			this.listViewData.Height -= 30;
			Label label = new Label();
			label.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			label.Location = new Point(12, 260);
			label.Size = new Size(110, 18);
			label.Text = "ステータス";
			this.comboBoxStatus = new ComboBox();
			this.comboBoxStatus.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.comboBoxStatus.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxStatus.Location = new Point(124, 256);
			this.comboBoxStatus.Size = new Size(160, 22);
			// The choices are the names of the DataStatusType values, and the first one is
			// selected by default.
			this.comboBoxStatus.Items.AddRange(Enum.GetNames(typeof(DataStatusType)));
			this.comboBoxStatus.SelectedIndex = 0;
			this.Controls.Add(label);
			this.Controls.Add(this.comboBoxStatus);
		}

		/// <summary>
		/// 表示時：データフォルダのデータを一覧にする
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			SetFiles(GetDataFiles(FormOpen.GetDataDirectory(), false), false);
		}

		/// <summary>
		/// ステータスを変える（今年度版のデータだけ）
		/// </summary>
		protected override bool Execute()
		{
			List<string> skipped = new List<string>();
			foreach (string path in this.CheckedFilePaths)
			{
				// Each file is loaded into the shared work data manager in turn. Data that is not
				// of the current edition is skipped and not saved, so its edition does not change.
				if (!LoadData(this.DataManager, path))
				{
					skipped.Add(Path.GetFileNameWithoutExtension(path));
					continue;
				}
				// The status is stored as the enum name shown in the combo box.
				this.DataManager["X_STATUS"].SS = this.comboBoxStatus.Text;
				this.DataManager.Save(path);
			}
			if (skipped.Count > 0)
			{
				MessageManager.SimpleMessageShow(this.Text, "今年度版ではないデータは変更しませんでした。", string.Join(Environment.NewLine, skipped.ToArray()), "", MessageIconType.Information);
			}
			// The method returns true even when some files were skipped, so the dialog closes
			// after showing the list of skipped files.
			return true;
		}
	}

	/// <summary>
	/// 税理士基本情報一括変更のダイアログ
	/// 開いているデータの税理士基本情報（X_ZEIRISHI の単一項目）を、チェックしたデータへ書き込み、部分計算をして保存する
	/// </summary>
	internal class FormZeirishiIkkatu : FormDialogBase
	{
		/// <summary>税理士基本情報の単一項目の頭</summary>
		private const string ZEIRISHI_PREFIX = "X_ZEIRISHI";

		/// <summary>
		/// The open data, which supplies the values to copy.
		/// </summary>
		private DataManager _dataManager;
		/// <summary>
		/// The work data manager, into which each target file is loaded, changed and saved.
		/// </summary>
		private DataManager _workDataManager;
		private FormSearch _searchForm;
		private ListView listViewItems;

		/// <summary>変更するデータの一覧</summary>
		public UserControlDataList DataList { get; private set; }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="dataManager_">開いているデータ（書き込む値）</param>
		/// <param name="workDataManager_">作業用のデータマネージャ</param>
		/// <param name="searchForm_">データの検索ダイアログ</param>
		public FormZeirishiIkkatu(DataManager dataManager_, DataManager workDataManager_, FormSearch searchForm_)
		{
			_dataManager = dataManager_;
			_workDataManager = workDataManager_;
			_searchForm = searchForm_;
			this.Text = "税理士基本情報一括変更";
			this.ClientSize = new Size(640, 520);
			this.listViewItems = new ListView();
			this.listViewItems.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.listViewItems.View = View.Details;
			this.listViewItems.Location = new Point(12, 30);
			this.listViewItems.Size = new Size(616, 150);
			this.listViewItems.Columns.Add("項目", 200);
			this.listViewItems.Columns.Add("書き込む値", 390);
			// The item list shows the 税理士 fields of the open data and the values that will be
			// written; it is filled once, at construction.
			foreach (string name in GetZeirishiFields(_dataManager))
			{
				this.listViewItems.Items.Add(new ListViewItem(new string[] { name, _dataManager[name].S }));
			}
			Label label = new Label();
			label.Location = new Point(12, 9);
			label.Size = new Size(616, 18);
			label.Text = "開いているデータの税理士基本情報を、チェックしたデータに書き込みます。";
			this.DataList = new UserControlDataList();
			this.DataList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.DataList.Location = new Point(12, 190);
			this.DataList.Size = new Size(616, 280);
			Button search = new Button();
			search.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			search.Location = new Point(12, 482);
			search.Size = new Size(90, 26);
			search.Text = "検索(&S)...";
			search.Click += delegate { if (_searchForm.ShowDialog(this) == DialogResult.OK) SetDataFiles(); };
			this.Controls.Add(label);
			this.Controls.Add(this.listViewItems);
			this.Controls.Add(this.DataList);
			this.Controls.Add(search);
			int helpNo = LambdaHelp.ZeirishiDialogHelpNo(LambdaMainProperty.ProductType, LambdaHelp.ZeirishiDialogType.税理士基本情報一括変更);
			// A help number of 0 means there is no help for this product, so no help button is
			// added.
			if (helpNo != 0)
			{
				Button help = new Button();
				help.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
				help.Location = new Point(108, 482);
				help.Size = new Size(90, 26);
				help.Text = "ヘルプ(&H)";
				help.Click += delegate { ShowHelp.ShowPDFHelp(helpNo); };
				this.Controls.Add(help);
			}
			Button ok = FormDataFileListBase.AddOKCancel(this, "変更(&U)");
			// OK must not close the dialog by itself; ok_Click sets the result after all files
			// have been written.
			ok.DialogResult = DialogResult.None;
			ok.Click += new EventHandler(ok_Click);
		}

		/// <summary>
		/// データの税理士基本情報の単一項目
		/// </summary>
		private static List<string> GetZeirishiFields(DataManager D)
		{
			List<string> names = new List<string>();
			foreach (string name in D.Values.Keys)
			{
				// The prefix match is case-sensitive and uses the keys of D.Values.
				if (name.StartsWith(ZEIRISHI_PREFIX)) names.Add(name);
			}
			// The ordinal sort keeps the field order stable regardless of the current culture.
			names.Sort(StringComparer.Ordinal);
			return names;
		}

		/// <summary>
		/// 表示時：検索の条件に合うデータを一覧にする
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			SetDataFiles();
		}

		/// <summary>
		/// 検索の条件に合う今年度版のデータを一覧にする（開いているデータは除く）
		/// </summary>
		private void SetDataFiles()
		{
			List<string> paths = _searchForm.Search();
			// The open data is removed from the list, compared ignoring case, so it is never
			// overwritten with its own values.
			paths.RemoveAll(delegate(string path_) { return string.Equals(path_, _dataManager.FilePath, StringComparison.OrdinalIgnoreCase); });
			this.DataList.SetDataFiles(paths, _workDataManager);
		}

		/// <summary>
		/// 変更：チェックしたデータに書き込んで保存する
		/// </summary>
		private void ok_Click(object sender, EventArgs e)
		{
			List<string> paths = this.DataList.CheckedFilePaths;
			if (paths.Count == 0) return;

			// The list of source fields is built once and reused for every target file.
			List<string> fields = GetZeirishiFields(_dataManager);
			foreach (string path in paths)
			{
				_workDataManager.Load(path);
				List<string> names = GetZeirishiFields(_workDataManager);
				// The target's own 税理士 fields are included as well as the source's, so fields that
				// exist only in the target are also written from the open data. A field present in
				// both is set twice with the same value.
				names.AddRange(fields);
				foreach (string name in names)
				{
					_workDataManager.SetValue(name, _dataManager.GetValue(name));
				}
				// The partial calculation runs only when a handler is attached, and it runs before
				// saving so that derived values are saved with the new fields.
				if (_workDataManager.calculatePartExecute != null) _workDataManager.calculatePartExecute(_workDataManager, EventArgs.Empty);
				_workDataManager.Save(path);
			}
			// The count in the message is the number of checked files.
			MessageManager.SimpleMessageShow(this.Text, paths.Count.ToString() + "件のデータを変更しました。", "", "", MessageIconType.Information);
			this.DialogResult = DialogResult.OK;
		}
	}

	/// <summary>
	/// 各種設定のダイアログ（データフォルダ、テキスト入出力のフォルダと文字コード、ツールチップ）
	/// </summary>
	public class FormOptionSetting : FormDialogBase
	{
		private TextBox textBoxDataFolder;
		private TextBox textBoxTextFolder;
		private ComboBox comboBoxEncoding;
		private CheckBox checkBoxTooltip;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public FormOptionSetting()
		{
			this.Text = "各種設定";
			this.ClientSize = new Size(520, 180);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.textBoxDataFolder = FormDataFileListBase.AddFolderBox(this, "データフォルダ", 12);
			this.textBoxTextFolder = FormDataFileListBase.AddFolderBox(this, "テキストのフォルダ", 42);
			Label label = new Label();
			label.Location = new Point(12, 76);
			label.Size = new Size(110, 18);
			label.Text = "文字コード";
			this.comboBoxEncoding = new ComboBox();
			this.comboBoxEncoding.DropDownStyle = ComboBoxStyle.DropDownList;
			// This combo box gets its own font so that its Japanese entries are drawn correctly.
			this.comboBoxEncoding.Font = new Font("ＭＳ ゴシック", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.comboBoxEncoding.Location = new Point(124, 72);
			this.comboBoxEncoding.Size = new Size(160, 22);
			this.comboBoxEncoding.Items.AddRange(new string[] { "シフトJIS", "UTF-8" });
			this.checkBoxTooltip = new CheckBox();
			this.checkBoxTooltip.Location = new Point(124, 102);
			this.checkBoxTooltip.Size = new Size(250, 20);
			this.checkBoxTooltip.Text = "ツールチップを表示する";
			this.Controls.Add(label);
			this.Controls.Add(this.comboBoxEncoding);
			this.Controls.Add(this.checkBoxTooltip);
			FormDataFileListBase.AddOKCancel(this, "OK");
		}

		/// <summary>
		/// 表示時：今の設定を出す
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			ConfigSetting setting = ConfigManager.GetInstance().Setting;
			this.textBoxDataFolder.Text = FormOpen.GetDataDirectory();
			this.textBoxTextFolder.Text = setting.InputDirectory;
			// Only UTF-8 maps to index 1; every other stored encoding value shows as シフトJIS.
			this.comboBoxEncoding.SelectedIndex = setting.TextEncoding == (int)TextEncodings.UTF8 ? 1 : 0;
			this.checkBoxTooltip.Checked = setting.IsTooltipShow;
		}

		/// <summary>
		/// OK で閉じるとき：設定に書き込む
		/// </summary>
		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			// Settings change only when the dialog closes with OK; Cancel or closing the window
			// leaves them untouched.
			if (this.DialogResult == DialogResult.OK)
			{
				ConfigSetting setting = ConfigManager.GetInstance().Setting;
				// The data folder is written to SelectDirectory, even though the form was filled
				// from FormOpen.GetDataDirectory().
				setting.SelectDirectory = this.textBoxDataFolder.Text;
				setting.InputDirectory = this.textBoxTextFolder.Text;
				// Any choice other than index 1 is stored as ShiftJIS.
				setting.TextEncoding = this.comboBoxEncoding.SelectedIndex == 1 ? (int)TextEncodings.UTF8 : (int)TextEncodings.ShiftJIS;
				setting.IsTooltipShow = this.checkBoxTooltip.Checked;
			}
			base.OnFormClosed(e);
		}
	}
}
