/*
 * Hosts an MDI main window that checks the license on load, offers a trial start or exit, and then
 * shows a menu and toolbar, a left-docked tree of forms, and a recent-files list that is visible
 * whenever no data is open. Data moves through NewData, OpenData, SaveData and CloseData, and each
 * path first calls CheckSave to settle unsaved changes, then re-syncs the tree, the title and
 * which tools are enabled. The data manager is not held in a field; it is read from the
 * recent-files control on every access. Derived forms supply the TOP_MENU_DATA field, a
 * GetForm(string) method, an optional MakeXMLDataSub_Download method and a FormMyNumberBase
 * subclass, and all of these are found by reflection. Conversion dialogs open a source file,
 * convert it under a progress dialog with data events off, then detach it from its file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using Hand.Fendevio.FendevioCommon2;

using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;

namespace Hand.Fendevio.Lambda
{
	/// <summary>
	/// メニューの種類
	/// </summary>
	public enum menuType
	{
		/// <summary>その他（通常）</summary>
		Other,
		/// <summary>選択処理中</summary>
		Selection
	}

	/// <summary>
	/// メインフォームの基底クラス（MDIコンテナ）
	/// ツールバー、帳票ツリー、MDI子フォーム、データの新規作成・開く・保存・閉じる、起動確認を受け持つ
	/// </summary>
	public class FormMainBase : Form
	{
		#region 列挙型

		/// <summary>
		/// トップメニューの初期化方法
		/// </summary>
		public enum TopMenuInitType
		{
			/// <summary>帳票ツリーを空にする</summary>
			MenuClear,
			/// <summary>帳票ツリーをトップメニュー情報とメニューテーブルから作る</summary>
			SetMenuList
		}

		#endregion

		#region デリゲート

		/// <summary>
		/// 帳票IDからMDI子フォームを作成する処理
		/// </summary>
		/// <param name="id_">帳票ID</param>
		/// <returns>作成したフォーム（作成しないときは null）</returns>
		protected delegate FormMDIBase GetFormProc(string id_);

		#endregion

		#region コントロール

		/// <summary>
		/// Owns the toolbar manager, tabbed MDI manager, dock manager, image lists and message
		/// managers created in InitializeComponent, and Dispose releases them all through it.
		/// </summary>
		private IContainer components;
		/// <summary>ツールバー・メニュー</summary>
		public UltraToolbarsManager Toolbars;
		/// <summary>帳票ツリー</summary>
		protected UltraTree TreeTyohyo;
		/// <summary>MDI子フォームのタブ表示</summary>
		public UltraTabbedMdiManager ultraTabbedMdiManager1;
		/// <summary>
		/// Of these docking fields, only windowDockingArea2 (tree) and dockableWindow1 (hidden
		/// bottom pane) hold content; the unpinned tab areas and auto-hide control are added empty
		/// on the form's edges.
		/// </summary>
		protected UltraDockManager ultraDockManager1;
		protected WindowDockingArea windowDockingArea2;
		protected DockableWindow dockableWindow1;
		protected DockableWindow dockableWindow2;
		protected AutoHideControl _FormMainBaseAutoHideControl;
		protected UnpinnedTabArea _FormMainBaseUnpinnedTabAreaTop;
		protected UnpinnedTabArea _FormMainBaseUnpinnedTabAreaBottom;
		protected UnpinnedTabArea _FormMainBaseUnpinnedTabAreaLeft;
		protected UnpinnedTabArea _FormMainBaseUnpinnedTabAreaRight;
		/// <summary>下側ペイン（エラー一覧など）</summary>
		protected Panel panel2;
		/// <summary>帳票ツリーの枠</summary>
		protected UltraGroupBox ultraGroupBox1;
		/// <summary>ツールの画像（小）</summary>
		protected ImageList imageList1;
		/// <summary>ツールの画像（大）</summary>
		protected ImageList imageList2;
		/// <summary>最近開いたデータの一覧</summary>
		protected UserControlDataList UCDataListRecentOpen;
		/// <summary>メニューデータ（MainMenu）</summary>
		protected DataSet mainMenuDataSet;
		/// <summary>製品個別のメッセージ</summary>
		public MessageManager messageManagerKobetu;
		/// <summary>Lambdaのメッセージ</summary>
		protected MessageManager messageManagerLambda;

		#endregion

		#region メンバ変数

		/// <summary>計算マネージャ</summary>
		protected CalcManager _calcManager;
		/// <summary>設定</summary>
		protected ConfigManager configManager;
		/// <summary>起動確認の結果（false のときは起動しない）</summary>
		protected bool _isStartCheckOK = false;
		/// <summary>保存先ストレージ</summary>
		protected LambdaStorage lambdaStorage;
		/// <summary>ライセンス情報</summary>
		protected LicenseDataManager licenseDataManager;
		/// <summary>ライセンス情報のクラス（派生フォームが指定する）</summary>
		protected Type licenseDataManagerType = typeof(LicenseDataManager);
		/// <summary>フィールドNo対応マイナンバーIDリスト</summary>
		protected Dictionary<string, string[]> MynumberIDList = new Dictionary<string, string[]>();
		/// <summary>フィールドNo対応マイナンバーIDリスト（クラウド）</summary>
		protected Dictionary<string, string> MynumberIDListCloud = new Dictionary<string, string>();
		/// <summary>注意表示するフィールドNoリスト</summary>
		protected List<string> cautionIDList = new List<string>();
		/// <summary>変更確認するフィールドNoリスト（ローカル）</summary>
		protected Dictionary<string, string> ModificationCheckListLocal = new Dictionary<string, string>();
		/// <summary>メニューの種類</summary>
		public menuType MenuType = menuType.Other;

		/// <summary>ライセンスが確認できず体験版で起動したか</summary>
		private bool _isTaiken = false;
		/// <summary>メインフォームの元のタイトル</summary>
		private string _baseTitle = null;
		/// <summary>帳票ツリーの元になるメニューテーブル名</summary>
		private string _menuTableName = "MainMenu";
		/// <summary>MDI子フォームの作成処理</summary>
		private GetFormProc _getFormProc = null;

		#endregion

		#region プロパティ

		/// <summary>
		/// データマネージャ（派生フォームのデザイナが最近開いたデータの一覧に設定したもの）
		/// </summary>
		protected DataManager _dataManager
		{
			// Read fresh on every access, so replacing UCDataListRecentOpen.DataManager changes
			// the data manager used by every method here; the control must exist before any member
			// reads this property.
			get { return this.UCDataListRecentOpen.DataManager; }
		}

		/// <summary>
		/// 計算マネージャ
		/// </summary>
		protected CalcManager InstanceOfCalcManager
		{
			// Only stores the reference; no method shown here reads _calcManager.
			get { return _calcManager; }
			set { _calcManager = value; }
		}

		#endregion

		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public FormMainBase()
		{
			// Must run first: it creates UCDataListRecentOpen and its DataManager, which
			// _dataManager depends on.
			InitializeComponent();

			// Shared settings object; ToolBarInitialize reads the 氏名一覧 flag from it and
			// OptionFormShowProc saves it.
			this.configManager = ConfigManager.GetInstance();
		}

		/// <summary>
		/// 基底のコントロールを作成する（派生フォームのデザイナが値を設定する）
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			this.Toolbars = new UltraToolbarsManager(this.components);
			this.ultraTabbedMdiManager1 = new UltraTabbedMdiManager(this.components);
			this.ultraDockManager1 = new UltraDockManager(this.components);
			this.imageList1 = new ImageList(this.components);
			this.imageList2 = new ImageList(this.components);
			this.messageManagerKobetu = new MessageManager(this.components);
			this.messageManagerLambda = new MessageManager(this.components);
			this.mainMenuDataSet = new DataSet("MainMenuDataSet");
			this.windowDockingArea2 = new WindowDockingArea();
			this.dockableWindow1 = new DockableWindow();
			this.dockableWindow2 = new DockableWindow();
			this._FormMainBaseAutoHideControl = new AutoHideControl();
			this._FormMainBaseUnpinnedTabAreaTop = new UnpinnedTabArea();
			this._FormMainBaseUnpinnedTabAreaBottom = new UnpinnedTabArea();
			this._FormMainBaseUnpinnedTabAreaLeft = new UnpinnedTabArea();
			this._FormMainBaseUnpinnedTabAreaRight = new UnpinnedTabArea();
			this.panel2 = new Panel();
			this.ultraGroupBox1 = new UltraGroupBox();
			this.TreeTyohyo = new UltraTree();
			this.UCDataListRecentOpen = new UserControlDataList();

			this.SuspendLayout();

			this.UCDataListRecentOpen.DataManager = new DataManager();
			this.UCDataListRecentOpen.DataManager.MessageMan = this.messageManagerLambda;

			// ツリー（左側ペイン）
			this.TreeTyohyo.Dock = DockStyle.Fill;
			this.TreeTyohyo.HideSelection = false;
			this.TreeTyohyo.NodeMouseClick += new TreeNodeMouseClickEventHandler(TreeTyohyo_NodeMouseClick);
			this.ultraGroupBox1.Dock = DockStyle.Fill;
			this.ultraGroupBox1.Controls.Add(this.TreeTyohyo);
			this.dockableWindow2.Dock = DockStyle.Fill;
			this.dockableWindow2.Controls.Add(this.ultraGroupBox1);
			this.windowDockingArea2.Dock = DockStyle.Left;
			this.windowDockingArea2.Width = 205;
			this.windowDockingArea2.Controls.Add(this.dockableWindow2);

			// 下側ペイン（表示するときに使う）
			this.panel2.Dock = DockStyle.Fill;
			this.dockableWindow1.Dock = DockStyle.Bottom;
			this.dockableWindow1.Visible = false;
			this.dockableWindow1.Controls.Add(this.panel2);

			this._FormMainBaseUnpinnedTabAreaTop.Dock = DockStyle.Top;
			this._FormMainBaseUnpinnedTabAreaBottom.Dock = DockStyle.Bottom;
			this._FormMainBaseUnpinnedTabAreaLeft.Dock = DockStyle.Left;
			this._FormMainBaseUnpinnedTabAreaRight.Dock = DockStyle.Right;

			// 最近開いたデータ
			this.UCDataListRecentOpen.ListDoubleClick += new EventHandler(UCDataListRecentOpen_ListDoubleClick);

			this.IsMdiContainer = true;
			this.Controls.Add(this.dockableWindow1);
			this.Controls.Add(this.UCDataListRecentOpen);
			this.Controls.Add(this.windowDockingArea2);
			this.Controls.Add(this._FormMainBaseUnpinnedTabAreaLeft);
			this.Controls.Add(this._FormMainBaseUnpinnedTabAreaRight);
			this.Controls.Add(this._FormMainBaseUnpinnedTabAreaTop);
			this.Controls.Add(this._FormMainBaseUnpinnedTabAreaBottom);
			this.Controls.Add(this._FormMainBaseAutoHideControl);

			this.Toolbars.DockWithinContainer = this;
			this.ultraTabbedMdiManager1.MdiParent = this;
			this.ultraTabbedMdiManager1.Enabled = false;

			this.StartPosition = FormStartPosition.CenterScreen;
			this.ResumeLayout(false);
		}

		#endregion

		#region 起動

		/// <summary>
		/// 起動時の処理：ライセンス確認、データセットの作成、既定値の設定を行ってから Load を起こす
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			// Runs before StartCheck because StartCheck reads licenseDataManager.IsLicensed, and
			// ThreadProc is where that object is created; an override must call the base to keep
			// this working.
			ThreadProc();

			// ライセンスが確認できないときは体験版として起動する
			_isStartCheckOK = StartCheck();
			if (_isStartCheckOK)
			{
				// Runs before base.OnLoad so handlers of the Load event already see the defaults
				// with Modified cleared.
				DefaultValueSet();
			}

			// Load is raised even when startup was refused, so Load handlers cannot assume the
			// form will stay open.
			base.OnLoad(e);

			if (!_isStartCheckOK)
			{
				// Close is posted with BeginInvoke, so it runs from the message loop after OnLoad
				// has returned rather than during it.
				this.BeginInvoke(new MethodInvoker(this.Close));
				return;
			}

			// The caption set by the designer is captured only here; SetTitle does nothing until
			// this is set, and every later title is built from it.
			_baseTitle = this.Text;
			SetTitle();
			// No data is open yet, so startup shows the recent-files list.
			ShowRecentOpen(true);
		}

		/// <summary>
		/// 起動時の初期化（スプラッシュ表示中に行う処理）
		/// 派生フォームはデータセットの作成と計算マネージャの作成を追加する
		/// </summary>
		protected virtual void ThreadProc()
		{
			//ライセンス情報の確認
			licenseDataManager = (LicenseDataManager)Activator.CreateInstance(licenseDataManagerType);
			// The instance was just created from licenseDataManagerType with Activator, which
			// needs a public parameterless constructor; the cast fails if the type is not a
			// LicenseDataManager. Product and ProductID are read from the data manager at this
			// moment.
			licenseDataManager.CheckLicense(_dataManager.Product, _dataManager.ProductID);
		}

		/// <summary>
		/// 起動確認
		/// ライセンスが確認できないときは、体験版で起動することを知らせる
		/// </summary>
		/// <returns>起動するときは true</returns>
		private bool StartCheck()
		{
			// A licensed start shows no dialog and clears the trial flag, which SetTitle and the
			// print caution both read.
			if (licenseDataManager.IsLicensed)
			{
				_isTaiken = false;
				return true;
			}

			_isTaiken = true;
			// A help number of 0 means there is no help, and the Help button is then left out of
			// the setting's button list.
			int helpNo = GetTaikenHelpNo(LambdaMainProperty.ProductType);
			MessageSetting setting = new MessageSetting();
			setting.ID = "START_TAIKEN";
			setting.Title = "体験版で起動";
			setting.MessageMain = "ライセンスが確認できないため、体験版として起動します。";
			setting.MessageDetail = licenseDataManager.Message;
			setting.IconType = MessageIconType.Information;
			setting.Button.Add("OK");
			if (helpNo != 0) setting.Button.Add("Help");
			setting.Button.Add("Cancel");
			setting.AcceptButton = "OK";
			setting.CancelButton = "Cancel";
			// A fresh MessageManager is built for this one dialog, so the designer's message
			// managers are not involved; all three buttons are registered even when the setting
			// omits Help.
			MessageManager startMessage = new MessageManager();
			startMessage.MessageSettings.Add(setting);
			startMessage.MessageButtons.Add(NewMessageButton("OK", "体験版で起動(&O)"));
			startMessage.MessageButtons.Add(NewMessageButton("Help", "ヘルプ(&H)"));
			startMessage.MessageButtons.Add(NewMessageButton("Cancel", "終了(&X)"));

			// Help opens the PDF help and shows the dialog again; any other answer ends the loop.
			// Only OK returns true, so Cancel or any other result refuses startup.
			while (true)
			{
				string ret = startMessage.MessageShow(setting.ID);
				if (ret != "Help")
				{
					return ret == "OK";
				}
				ShowHelp.ShowPDFHelp(helpNo);
			}
		}

		/// <summary>
		/// 体験版起動のヘルプ番号
		/// </summary>
		private static int GetTaikenHelpNo(ProductType product_)
		{
			// Only these two product types have a trial help page; every other product gets 0,
			// which hides the Help button.
			switch (product_)
			{
				case ProductType.Hotei30:
				case ProductType.法定調書:
					return LambdaHelp.HP_HOTEI_START_TAIKEN;
			}
			return 0;
		}

		/// <summary>
		/// メッセージのボタンを作成する
		/// </summary>
		private static MessageButton NewMessageButton(string id_, string text_)
		{
			// Enable is set explicitly so the button can be clicked in the dialog.
			MessageButton button = new MessageButton();
			button.ID = id_;
			button.Text = text_;
			button.Enable = true;
			return button;
		}

		/// <summary>
		/// 既定値設定（起動時と新規作成時）
		/// </summary>
		protected virtual void DefaultValueSet()
		{
			// 既定値は利用者の変更ではない
			_dataManager.Modified = false;
		}

		/// <summary>
		/// 帳票ツリーの元になるメニューテーブルを既定のメニューデータで作成する
		/// </summary>
		/// <param name="menuTable_">データセット上のメニューテーブル</param>
		/// <param name="startupList_">起動時に開く帳票（ID, KUBUN, TEXT 列。開かないときは null）</param>
		protected void DefaultValueSetProc(DataTable menuTable_, DataTable startupList_)
		{
			// Recorded even when nothing is copied, because SetMenuList and the メモ tool look up
			// this table name in _dataManager.T.
			_menuTableName = menuTable_.TableName;

			// The source is the designer's table of the same name in mainMenuDataSet. It is copied
			// only when it exists and is a different object, so a table is never cleared while it
			// is also the source.
			DataTable src = mainMenuDataSet.Tables[menuTable_.TableName];
			if (src != null && !object.ReferenceEquals(src, menuTable_))
			{
				// Change events are switched off for the bulk reload and the previous setting is
				// restored afterwards, so handlers do not run once per imported row.
				bool invoke = _dataManager.InvokeEvent;
				_dataManager.InvokeEvent = false;
				menuTable_.Clear();
				foreach (DataRow row in src.Rows)
				{
					menuTable_.ImportRow(row);
				}
				// AcceptChanges marks the imported rows Unchanged, so the copied menu is not
				// treated as pending edits.
				menuTable_.AcceptChanges();
				_dataManager.InvokeEvent = invoke;
			}

			// Each startup row goes through MDIFormShow, so a row whose ID_KUBUN is already open
			// only activates that window.
			if (startupList_ != null)
			{
				foreach (DataRow row in startupList_.Rows)
				{
					MDIFormShow(row["ID"].ToString(), row["KUBUN"].ToString(), row["TEXT"].ToString());
				}
			}
		}

		/// <summary>
		/// タイトルにデータ名と体験版の表示を付ける
		/// </summary>
		private void SetTitle()
		{
			// Calls made before OnLoad records the base caption leave the title as it is.
			if (_baseTitle == null) return;

			string title = _baseTitle;
			if (_isTaiken)
			{
				title += " [体験版]";
			}
			// Only the file name without folder or extension is appended. For example, a base
			// caption "Main" in trial mode with file C:\d\A2.dat gives "Main [体験版] - A2".
			if (!string.IsNullOrEmpty(_dataManager.FilePath))
			{
				title += " - " + Path.GetFileNameWithoutExtension(_dataManager.FilePath);
			}
			this.Text = title;
		}

		#endregion

		#region ツールバー

		/// <summary>
		/// ツールバーとメニューを作成し、帳票ツリーを初期化する
		/// </summary>
		protected void ToolBarInitialize()
		{
			// The main menu bar holds the popup menus, and the 標準 toolbar reuses their tools by
			// key.
			UltraToolbar menuBar = this.Toolbars.Toolbars.Add("メインメニュー");
			menuBar.IsMainMenuBar = true;
			UltraToolbar standard = this.Toolbars.Toolbars.Add("標準");

			// Each row is key, caption and image key. A leading "-" starts a new group and "*"
			// makes an on/off tool; AddMenu strips the prefix from the key.
			AddMenu(menuBar, "ファイル", "ファイル(&F)", new string[,] {
				{ "新規作成", "データの新規作成(&N)", "データの新規作成.png" },
				{ "開く", "データを開く(&O)...", "データを開く.png" },
				{ "最近開いたデータ", "最近開いたデータ(&R)", "最近開いたデータを開く.png" },
				{ "上書き保存", "データの上書き保存(&S)", "データの上書き保存.png" },
				{ "名前を付けて保存", "名前を付けて保存(&A)...", "" },
				{ "閉じる", "データを閉じる(&C)", "" },
				{ "データ変換", "前年度データ読込(&Y)...", "" },
				{ "修正申告データ作成", "訂正データ作成(&T)...", "" },
				{ "-バックアップ", "データのバックアップ(&B)...", "データのバックアップ.png" },
				{ "リストア", "データのリストア(&R)...", "データのリストア.png" },
				{ "削除", "データの削除(&D)...", "データを削除.png" },
				{ "ステータス変更", "ステータス変更(&U)...", "データのステータス変更.png" },
				{ "税理士基本情報一括変更", "税理士基本情報一括変更(&Z)...", "" },
				{ "-終了", "終了(&X)", "魔法陣を終了する.png" } });
			AddMenu(menuBar, "読込", "読込(&I)", new string[,] {
				{ "社員情報", "社員情報(&S)...", "" },
				{ "市町村情報", "市町村情報(&C)...", "" },
				{ "給与データ", "給与データ(&K)...", "" },
				{ "賞与データ", "賞与データ(&B)...", "" } });
			AddMenu(menuBar, "読込2", "受給者情報読込(&J)", new string[,] {
				{ "受給者(報酬料金等)情報", "受給者(報酬料金等)情報(&H)...", "" } });
			AddMenu(menuBar, "出力メニュー", "出力(&E)", new string[,] {
				{ "出力", "テキスト出力(&E)...", "" },
				{ "-スキーマチェック", "電子申告データのチェック(&K)", "" } });
			AddMenu(menuBar, "印刷", "印刷(&P)", new string[,] {
				{ "白紙印刷", "白紙印刷(&W)...", "白紙印刷.png" },
				{ "合計表等", "合計表等(&G)...", "" },
				{ "OCR印刷", "OCR印刷(&O)...", "OCR印刷.png" },
				{ "あて名印刷", "あて名印刷(&A)...", "宛名印刷.png" },
				{ "印刷プレビュー", "印刷プレビュー(&V)...", "印刷プレビュー.png" },
				{ "-印字設定", "印字設定(&S)...", "" } });
			// An empty two-dimensional array with 3 columns creates the 一覧 popup with no items.
			AddMenu(menuBar, "一覧", "一覧(&L)", new string[0, 3]);
			AddMenu(menuBar, "表示", "表示(&V)", new string[,] {
				{ "*タブ表示", "タブ表示(&T)", "子ウィンドウのタブ表示オンオフ.png" },
				{ "*氏名一覧", "氏名一覧(&N)", "" },
				{ "ウィンドウを閉じる", "アクティブなウィンドウを閉じる(&C)", "アクティブなウィンドウを閉じる.png" } });
			AddMenu(menuBar, "ツール", "ツール(&T)", new string[,] {
				{ "設定", "各種設定(&O)...", "プログラムの各種設定.png" },
				{ "-デバッグ画面", "デバッグ画面(&D)...", "" },
				{ "RowDataMonitor", "RowDataMonitor(&R)...", "" },
				{ "ＤＢデータ作成", "ＤＢデータ作成(&C)...", "" } });
			AddMenu(menuBar, "ヘルプ", "ヘルプ(&H)", new string[,] {
				{ "目次", "目次(&C)", "ヘルプ目次を開く.png" },
				{ "-SystemInfo", "システム情報(&S)", "" },
				{ "バージョン情報", "バージョン情報(&A)...", "バージョン情報画面を開く.png" } });

			// These keys must already exist in Toolbars.Tools, so the loop has to follow the
			// AddMenu calls; タブ表示 is written without "*" because AddMenu stored it without the
			// prefix.
			foreach (string key in new string[] { "新規作成", "開く", "上書き保存", "印刷プレビュー", "タブ表示", "ウィンドウを閉じる" })
			{
				standard.Tools.AddTool(key);
			}

			((StateButtonTool)this.Toolbars.Tools["氏名一覧"]).Checked = configManager.Setting.HoteiSetting.IsSimeiItiran;

			// 製品ごとの追加
			ToolBarVersionUp();

			// Clears the tree and then rebuilds the top nodes from TOP_MENU_DATA using whatever
			// menu table the data manager holds at this point.
			TopMenuInit(TopMenuInitType.MenuClear, true);
			TopMenuInit(TopMenuInitType.SetMenuList, true);
			// Leaves data-dependent tools disabled until data is opened or created.
			MenuEnableSet();
		}

		/// <summary>
		/// メニューを作成する
		/// </summary>
		/// <param name="bar_">メニューバー</param>
		/// <param name="key_">メニューのキー</param>
		/// <param name="caption_">メニューの表示名</param>
		/// <param name="tools_">ツール（キー、表示名、画像キー）。キーの先頭 "-" は区切り線、"*" はオンオフ</param>
		private void AddMenu(UltraToolbar bar_, string key_, string caption_, string[,] tools_)
		{
			// The popup is registered with the manager before it is placed on the bar, because
			// AddTool looks the tool up by key.
			PopupMenuTool menu = new PopupMenuTool(key_);
			menu.SharedProps.Caption = caption_;
			this.Toolbars.Tools.Add(menu);
			bar_.Tools.AddTool(key_);

			// Iterates the first dimension, so a [0, 3] array yields an empty popup.
			for (int i = 0; i < tools_.GetLength(0); i++)
			{
				string key = tools_[i, 0];
				// Only one leading character is checked and stripped. "-終了" becomes button "終了"
				// that starts a group; "*タブ表示" becomes state button "タブ表示".
				bool isFirstInGroup = key.StartsWith("-");
				bool isState = key.StartsWith("*");
				if (isFirstInGroup || isState) key = key.Substring(1);

				ToolBase tool = isState ? (ToolBase)new StateButtonTool(key) : new ButtonTool(key);
				tool.SharedProps.Caption = tools_[i, 1];
				// An empty image key means no image; otherwise the same key is looked up in both
				// image lists, and ImageList returns null for a key it does not hold.
				if (tools_[i, 2] != "")
				{
					tool.SharedProps.AppearancesSmall.Appearance.Image = imageList1.Images[tools_[i, 2]];
					tool.SharedProps.AppearancesLarge.Appearance.Image = imageList2.Images[tools_[i, 2]];
				}
				this.Toolbars.Tools.Add(tool);
				// IsFirstInGroup is an instance property, so the separator applies only to this
				// placement in this popup.
				menu.Tools.AddTool(key).InstanceProps.IsFirstInGroup = isFirstInGroup;
			}
		}

		/// <summary>
		/// 製品の版に合わせてツールを追加・削除する
		/// </summary>
		protected virtual void ToolBarVersionUp()
		{
			// 前年度版との違いがなければ追加するツールはない
		}

		/// <summary>
		/// メモ・付箋メニューを追加する
		/// </summary>
		protected void TextMenuAdd()
		{
			// The tool key メモ is the one ultraToolbarsManager1_ToolClick and MenuEnableSet handle.
			UtilityToolbar.MakeNewToolButton(this.Toolbars, "メモ", "メモ(&M)", "メモを開きます", "表示", "氏名一覧", true);
		}

		/// <summary>
		/// マイナンバーのメニューを初期化する
		/// </summary>
		protected void InitMynumberInfo()
		{
			// The tool key マイナンバー is handled by ultraToolbarsManager1_ToolClick and enabled or
			// disabled by MenuEnableSet.
			UtilityToolbar.MakeNewToolButton(this.Toolbars, "マイナンバー", "マイナンバー(&M)", "マイナンバーの入力をします", "ツール", "設定", true);
		}

		/// <summary>
		/// データの有無、子フォームに合わせてツールの有効・無効を設定する
		/// </summary>
		protected void MenuEnableSet()
		{
			// Read directly from the field, which NewData, OpenData and CloseData keep current.
			bool isData = _isDataOpen;
			// An empty string stands for "no active child", as GetProcessSelectToolEnable expects.
			string childName = this.ActiveMdiChild != null ? this.ActiveMdiChild.Name : "";

			// Keys that were never created are skipped by the Exists check, so this list may name
			// tools a derived form adds.
			foreach (string key in new string[] {
				"上書き保存", "名前を付けて保存", "閉じる",
				"社員情報", "市町村情報", "給与データ", "賞与データ", "受給者(報酬料金等)情報", "受給者(不動産)情報", "出力", "スキーマチェック",
				"白紙印刷", "白紙A5印刷", "合計表等", "OCR印刷", "あて名印刷", "印刷プレビュー", "印字設定",
				"ＤＢデータ作成", "メモ", "マイナンバー" })
			{
				if (this.Toolbars.Tools.Exists(key))
				{
					// A tool is enabled only when data is open and the per-tool rule allows it.
					// For example, 印刷プレビュー with data open but no child window is disabled.
					this.Toolbars.Tools[key].SharedProps.Enabled = isData && GetProcessSelectToolEnable(key, childName);
				}
			}
			// Tree clicks are blocked while no data is open.
			this.TreeTyohyo.Enabled = isData;
		}

		/// <summary>
		/// ツールが子フォームに対して使えるか
		/// </summary>
		/// <param name="toolKey_">ツールのキー</param>
		/// <param name="childName_">アクティブな子フォーム名（ないときは空文字）</param>
		/// <returns>使えるときは true</returns>
		protected bool GetProcessSelectToolEnable(string toolKey_, string childName_)
		{
			// Preview and print settings need an active child window; every other key is allowed.
			switch (toolKey_)
			{
				case "印刷プレビュー":
				case "印字設定":
					// 帳票を表示しているときだけ
					return childName_ != "";
			}
			return true;
		}

		/// <summary>
		/// ツールのクリック時処理（共通のツール）
		/// </summary>
		protected void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
		{
			// Keys not listed here fall through unchanged but still get the title and enable
			// refresh below.
			switch (e.Tool.Key)
			{
				case "新規作成":
					// A false result means the user cancelled or the save failed, so the current
					// data is kept.
					if (!CheckSave()) break;
					NewData();
					break;

				case "上書き保存":
					// Data that has never been saved has no path and goes to the save-as dialog.
					if (string.IsNullOrEmpty(_dataManager.FilePath))
					{
						SaveAs();
					}
					else
					{
						SaveData(_dataManager.FilePath);
					}
					break;

				case "名前を付けて保存":
					SaveAs();
					break;

				case "閉じる":
					// The data is only closed once unsaved changes are settled.
					if (!CheckSave()) break;
					CloseData();
					break;

				case "終了":
					this.Close();
					break;

				case "最近開いたデータ":
					ShowRecentOpen(true);
					break;

				case "タブ表示":
					// The state button's Checked value turns tabbed MDI on or off, and the
					// children are then redrawn for the new layout.
					this.ultraTabbedMdiManager1.Enabled = ((StateButtonTool)e.Tool).Checked;
					RedrawMDIChildren();
					break;

				case "メモ":
					// メニューテーブルのメモの帳票を開く
					DataTable menu = _dataManager.T.Tables[_menuTableName];
					// Takes the first menu row whose ID starts with MEMO; a missing table or no
					// match opens nothing.
					DataRow[] memo = menu != null ? menu.Select("ID LIKE 'MEMO%'") : new DataRow[0];
					if (memo.Length > 0) MDIFormShow(memo[0]["ID"].ToString(), memo[0]["KUBUN"].ToString(), memo[0]["TEXT"].ToString());
					break;

				case "マイナンバー":
					MyNumberInputShow(0);
					break;

				case "ウィンドウを閉じる":
					// Does nothing when no child window is open.
					if (this.ActiveMdiChild != null) this.ActiveMdiChild.Close();
					break;
			}
			// Every tool click ends by refreshing the title and the tool states, because most
			// actions change the file path or whether data is open.
			SetTitle();
			MenuEnableSet();
		}

		#endregion

		#region 帳票ツリー

		/// <summary>
		/// 帳票ツリーを初期化する
		/// </summary>
		/// <param name="type_">初期化の方法</param>
		/// <param name="isExpand_">処理のノードを展開するか</param>
		public void TopMenuInit(TopMenuInitType type_, bool isExpand_)
		{
			// MenuClear removes every node. SetMenuList adds or updates the top nodes from
			// TOP_MENU_DATA but never removes top nodes that are not in it.
			switch (type_)
			{
				case TopMenuInitType.MenuClear:
					this.TreeTyohyo.Nodes.Clear();
					break;

				case TopMenuInitType.SetMenuList:
					string[,] topMenu = GetTopMenuData();
					for (int i = 0; i < topMenu.GetLength(0); i++)
					{
						SetMenuList(topMenu[i, 0], topMenu[i, 1]);
						// The lookup by key works because SetMenuList created the top node with
						// that key.
						if (isExpand_) this.TreeTyohyo.Nodes[topMenu[i, 0]].Expand();
					}
					break;
			}
		}

		/// <summary>
		/// 派生フォームのトップメニュー情報（TOP_MENU_DATA：キー、表示名）
		/// </summary>
		private string[,] GetTopMenuData()
		{
			// Reflection finds a public instance field named TOP_MENU_DATA on the runtime type. If
			// it is absent or not a string[,], a [0, 2] array is returned and no top nodes are
			// built.
			FieldInfo field = this.GetType().GetField("TOP_MENU_DATA", BindingFlags.Instance | BindingFlags.Public);
			string[,] data = field != null ? field.GetValue(this) as string[,] : null;
			return data ?? new string[0, 2];
		}

		/// <summary>
		/// 帳票ツリーの処理のノードを、メニューテーブルの帳票で作り直す
		/// </summary>
		/// <param name="key_">処理のキー（メニューテーブルの MENU）</param>
		/// <param name="caption_">処理の表示名</param>
		public void SetMenuList(string key_, string caption_)
		{
			this.TreeTyohyo.BeginUpdate();
			try
			{
				// The string indexer returns null when no node has that key, and only then is a
				// new top node added.
				TreeNode top = this.TreeTyohyo.Nodes[key_];
				if (top == null)
				{
					top = this.TreeTyohyo.Nodes.Add(key_, caption_);
				}
				// The caption is refreshed even on an existing node, then its children are
				// cleared.
				top.Text = caption_;
				// Children are cleared before the table check, so a missing menu table leaves an
				// empty top node.
				top.Nodes.Clear();

				DataTable menu = _dataManager.T.Tables[_menuTableName];
				if (menu == null) return;

				List<DataRow> rows = new List<DataRow>();
				foreach (DataRow row in menu.Rows)
				{
					// Deleted rows are skipped because their current values cannot be read; only
					// rows whose MENU equals this top key are kept.
					if (row.RowState != DataRowState.Deleted && row["MENU"].ToString() == key_) rows.Add(row);
				}
				// Rows are ordered by VIEWIDX converted to an integer, so every kept row must have
				// a convertible VIEWIDX. List.Sort is not stable, so rows with equal values may
				// appear in any order.
				rows.Sort(delegate(DataRow a_, DataRow b_)
				{
					return Convert.ToInt32(a_["VIEWIDX"]).CompareTo(Convert.ToInt32(b_["VIEWIDX"]));
				});
				foreach (DataRow row in rows)
				{
					// The node key is ID_KUBUN, the same scheme used for child form names. The Tag
					// carries ID, KUBUN and TEXT for the click handler.
					TreeNode node = top.Nodes.Add(row["ID"].ToString() + "_" + row["KUBUN"].ToString(), row["TEXT"].ToString());
					node.Tag = new string[] { row["ID"].ToString(), row["KUBUN"].ToString(), row["TEXT"].ToString() };
				}
			}
			finally
			{
				this.TreeTyohyo.EndUpdate();
			}
		}

		/// <summary>
		/// 帳票ツリーのクリック：帳票を開く
		/// </summary>
		private void TreeTyohyo_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			// Top nodes have no Tag and are ignored, as are clicks with any button other than the
			// left.
			string[] item = e.Node.Tag as string[];
			if (item == null || e.Button != MouseButtons.Left) return;

			// 「マイナンバー」の帳票は、マイナンバー入力画面のその順のタブを開く
			if (e.Node.Parent.Name == "MYNUM")
			{
				// The node's zero-based position under the MYNUM top node chooses the tab to open.
				MyNumberInputShow(e.Node.Index);
				return;
			}
			MDIFormShow(item[0], item[1], item[2]);
		}

		#endregion

		#region MDI子フォーム

		/// <summary>
		/// 帳票を表示する（開いているときはその画面を前に出す）
		/// </summary>
		/// <param name="id_">帳票ID</param>
		/// <param name="kubun_">処理の区分</param>
		/// <param name="title_">画面のタイトル</param>
		public void MDIFormShow(string id_, string kubun_, string title_)
		{
			MakeMdiChild(id_, kubun_, title_);
			MenuEnableSet();
		}

		/// <summary>
		/// 帳票の子フォームを作成して表示する
		/// 子フォーム名は "帳票ID_区分"。同じ名前の子フォームが開いているときはそれを使う
		/// </summary>
		/// <param name="id_">帳票ID</param>
		/// <param name="kubun_">処理の区分</param>
		/// <param name="title_">画面のタイトル</param>
		protected void MakeMdiChild(string id_, string kubun_, string title_)
		{
			// Child names follow "ID_KUBUN"; for example, ID A01 with KUBUN 1 looks for "A01_1",
			// and a match is only brought to the front.
			Form child = SearchChildForm(id_ + "_" + kubun_);
			if (child != null)
			{
				child.Activate();
				return;
			}

			// Built once and cached. CreateDelegate binds to an instance method named GetForm with
			// a matching signature and throws ArgumentException when none exists.
			if (_getFormProc == null)
			{
				// 帳票の作成は派生フォームの GetForm(string) が行う
				_getFormProc = (GetFormProc)Delegate.CreateDelegate(typeof(GetFormProc), this, "GetForm");
			}
			FormMDIBase form = _getFormProc(id_);
			// A null form from GetForm means this ID has no window, and nothing changes.
			if (form == null) return;

			// The recent-files list is hidden so the new child window is not covered.
			ShowRecentOpen(false);
			// The name must be set before Show so SearchChildForm can find this window on the next
			// request.
			form.Name = id_ + "_" + kubun_;
			form.Text = title_;
			form.MdiParent = this;
			form.WindowState = FormWindowState.Maximized;
			form.Show();
			form.Activate();
		}

		/// <summary>
		/// モーダルで表示する帳票ダイアログの設定
		/// </summary>
		/// <param name="form_">ダイアログ</param>
		/// <param name="tableId_">テーブルID</param>
		/// <param name="kubun_">処理の区分</param>
		/// <param name="title_">タイトル</param>
		public void SettingMdiDialog(Form form_, string tableId_, string kubun_, string title_)
		{
			// Uses the same ID_KUBUN naming, but the dialog is owned, not an MDI child, so
			// SearchChildForm never returns it.
			form_.Name = tableId_ + "_" + kubun_;
			form_.Text = title_;
			form_.StartPosition = FormStartPosition.CenterParent;
			form_.ShowInTaskbar = false;
			form_.Owner = this;
		}

		/// <summary>
		/// 子フォームを名前で探す
		/// </summary>
		/// <param name="name_">子フォーム名（帳票ID_区分）</param>
		/// <returns>子フォーム（ないときは null）</returns>
		public Form SearchChildForm(string name_)
		{
			// Returns the first child whose name matches exactly.
			foreach (Form child in this.MdiChildren)
			{
				if (child.Name == name_) return child;
			}
			return null;
		}

		/// <summary>
		/// 帳票IDの子フォームを（区分にかかわらず）閉じる
		/// </summary>
		/// <param name="id_">帳票ID</param>
		public void RelationChildFormClose(string id_)
		{
			foreach (Form child in this.MdiChildren)
			{
				// Matches on the ID followed by "_". For example, "A01" closes "A01_1" and "A01_2"
				// but not "A010_1".
				if (child.Name.StartsWith(id_ + "_")) child.Close();
			}
		}

		/// <summary>
		/// すべての子フォームを閉じる
		/// </summary>
		public void CloseMdiChild()
		{
			// Closes every child and then refreshes the tool states, since preview and print
			// settings depend on having an active child.
			foreach (Form child in this.MdiChildren)
			{
				child.Close();
			}
			MenuEnableSet();
		}

		/// <summary>
		/// すべての子フォームを再描画する
		/// </summary>
		public void RedrawMDIChildren()
		{
			foreach (Form child in this.MdiChildren)
			{
				// Children derived from FormMDIBase redraw through ReDraw; any other form just
				// gets Refresh.
				FormMDIBase mdi = child as FormMDIBase;
				if (mdi != null)
				{
					mdi.ReDraw();
				}
				else
				{
					child.Refresh();
				}
			}
		}

		#endregion

		#region データの新規作成・開く・保存・閉じる

		/// <summary>データを開いているか（新規作成を含む）</summary>
		private bool _isDataOpen = false;

		/// <summary>
		/// データを新規作成する
		/// </summary>
		private void NewData()
		{
			// Child windows are closed before the data is replaced, so none keeps working on the
			// previous data.
			CloseMdiChild();
			_dataManager.NewData();
			DefaultValueSet();
			// Marks data as open, which enables the tools and the tree in MenuEnableSet.
			_isDataOpen = true;
			ShowRecentOpen(false);
			// Rebuilds the tree from the new data's menu table without clearing top nodes first.
			TopMenuInit(TopMenuInitType.SetMenuList, true);
		}

		/// <summary>
		/// データを閉じる
		/// </summary>
		private void CloseData()
		{
			// Closing still resets the manager with NewData and DefaultValueSet, so it holds blank
			// unmodified data rather than the old content.
			CloseMdiChild();
			_dataManager.NewData();
			DefaultValueSet();
			_isDataOpen = false;
			ShowRecentOpen(true);
			SetTitle();
			MenuEnableSet();
		}

		/// <summary>
		/// 変更されたデータを保存するか確認して保存する
		/// </summary>
		/// <returns>続けてよいときは true（キャンセルのときは false）</returns>
		private bool CheckSave()
		{
			// No prompt when no data is open, nothing is modified, or the data is read-only.
			if (!_isDataOpen || !_dataManager.Modified || _dataManager.IsReadOnly) return true;

			MessageSetting setting = new MessageSetting();
			setting.ID = "SAVE_CONFIRM";
			setting.Title = "データの保存";
			setting.MessageMain = "データが変更されています。保存しますか？";
			setting.IconType = MessageIconType.Question;
			setting.Button.AddRange(new string[] { "Yes", "No", "Cancel" });
			setting.AcceptButton = "Yes";
			setting.CancelButton = "Cancel";
			MessageManager confirm = new MessageManager();
			confirm.MessageSettings.Add(setting);
			confirm.MessageButtons.Add(NewMessageButton("Yes", "はい(&Y)"));
			confirm.MessageButtons.Add(NewMessageButton("No", "いいえ(&N)"));
			confirm.MessageButtons.Add(NewMessageButton("Cancel", "キャンセル"));

			// Yes saves and passes on the save result, so a cancelled dialog or a failed save
			// stops the caller. No continues without saving. Cancel or any other answer returns
			// false.
			switch (confirm.MessageShow(setting.ID, this))
			{
				case "Yes":
					if (string.IsNullOrEmpty(_dataManager.FilePath)) return SaveAs();
					return SaveData(_dataManager.FilePath);
				case "No":
					return true;
			}
			return false;
		}

		/// <summary>
		/// 名前を付けて保存する
		/// </summary>
		/// <returns>保存したときは true</returns>
		private bool SaveAs()
		{
			using (SaveFileDialog dialog = new SaveFileDialog())
			{
				dialog.Title = "名前を付けて保存";
				// DATA_FILE_EXT drives both the filter and the default extension, so a name typed
				// without an extension still gets it.
				dialog.InitialDirectory = FormOpen.GetDataDirectory();
				dialog.Filter = "データファイル (*" + FormOpen.DATA_FILE_EXT + ")|*" + FormOpen.DATA_FILE_EXT;
				dialog.DefaultExt = FormOpen.DATA_FILE_EXT;
				// A cancelled dialog saves nothing and returns false.
				if (dialog.ShowDialog(this) != DialogResult.OK) return false;

				return SaveData(dialog.FileName);
			}
		}

		/// <summary>
		/// データを保存する
		/// </summary>
		/// <param name="filePath_">保存先</param>
		/// <returns>保存したときは true</returns>
		private bool SaveData(string filePath_)
		{
			try
			{
				// 保存前に入力中の値を確定する
				FormMDIBase mdi = this.ActiveMdiChild as FormMDIBase;
				// The active grid editor is ended first so the value being typed is written into
				// the data before saving.
				if (mdi != null && mdi.Row.Editor != null) ((Controls.IInputCompo)mdi.Row.Editor).LeaveCell();

				// The status is set to Saved before Save, so the written file carries it.
				_dataManager["X_STATUS"].S = DataStatusType.Saved.ToString();
				_dataManager.Save(filePath_);
				// Reached only when Save did not throw, so a failed save never enters the recent
				// list.
				this.UCDataListRecentOpen.AddRecent(filePath_);
			}
			catch (Exception ex)
			{
				// On failure the error text is shown, false is returned and the title stays as it
				// was.
				MessageManager.SimpleMessageShow("データの保存", "データを保存できませんでした。", ex.Message, "");
				return false;
			}
			SetTitle();
			return true;
		}

		/// <summary>
		/// データを開く（最近開いたデータ・開くダイアログから）
		/// </summary>
		/// <param name="filePath_">データファイル</param>
		/// <returns>開いたときは true</returns>
		private bool OpenData(string filePath_)
		{
			// Children are closed before loading, so they are gone even if the load fails.
			CloseMdiChild();
			try
			{
				_dataManager.Load(filePath_);
			}
			catch (Exception ex)
			{
				MessageManager.SimpleMessageShow("データを開く", "データを開けませんでした。", ex.Message, "");
				// After a failed load, CloseData leaves blank closed data and shows the recent
				// list.
				CloseData();
				return false;
			}
			// Set only after a successful load; the rest of this method re-syncs the list, tree,
			// title and tools.
			_isDataOpen = true;
			this.UCDataListRecentOpen.AddRecent(filePath_);
			ShowRecentOpen(false);
			TopMenuInit(TopMenuInitType.SetMenuList, true);
			SetTitle();
			MenuEnableSet();
			return true;
		}

		/// <summary>
		/// 最近開いたデータの一覧を表示・非表示にする
		/// </summary>
		private void ShowRecentOpen(bool isShow_)
		{
			if (isShow_)
			{
				// The list is refreshed and brought in front of the docked panes only when it is
				// being shown.
				this.UCDataListRecentOpen.RefreshList();
				this.UCDataListRecentOpen.BringToFront();
			}
			this.UCDataListRecentOpen.Visible = isShow_;
		}

		/// <summary>
		/// 最近開いたデータのダブルクリック：データを開く
		/// </summary>
		private void UCDataListRecentOpen_ListDoubleClick(object sender, EventArgs e)
		{
			string filePath = this.UCDataListRecentOpen.SelectedFilePath;
			// Nothing is selected when the path is null; declining to continue in CheckSave also
			// keeps the current data.
			if (filePath == null || !CheckSave()) return;

			OpenData(filePath);
		}

		/// <summary>
		/// 終了時：変更されたデータの保存を確認する
		/// </summary>
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			// When startup was refused, no save prompt appears, so the Close posted from OnLoad
			// always proceeds.
			if (_isStartCheckOK && !CheckSave())
			{
				e.Cancel = true;
				return;
			}
			base.OnFormClosing(e);
		}

		#endregion

		#region ダイアログ

		/// <summary>
		/// データを開くダイアログを表示して、選んだデータを開く
		/// </summary>
		/// <param name="form_">データを開くダイアログ</param>
		/// <param name="title_">タイトル</param>
		/// <param name="helpNo_">ヘルプ番号</param>
		/// <param name="provider_">データのプロパティ編集</param>
		/// <returns>データを開いたときは true</returns>
		protected bool FormOpenShowProc(FormOpen form_, string title_, string helpNo_, DialogPropertyEdit provider_)
		{
			// Unsaved changes are settled before the dialog, since opening replaces the current
			// data.
			if (!CheckSave()) return false;

			form_.Text = title_;
			form_.HelpNo = helpNo_;
			// The dialog gets a separate work manager, so reading other files' properties leaves
			// the open data untouched.
			provider_.DataManager = CreateWorkDataManager();
			form_.PropertyEdit = provider_;
			if (form_.ShowDialog(this) != DialogResult.OK) return false;

			// The open result is returned, so false covers both a cancelled dialog and a failed
			// load.
			return OpenData(form_.FilePath);
		}

		/// <summary>
		/// バックアップ・リストアのダイアログを表示する
		/// </summary>
		/// <param name="form_">バックアップ・リストアのダイアログ</param>
		/// <param name="title_">タイトル</param>
		protected void FormBackUpShowProc(FormBackup form_, string title_)
		{
			form_.Text = title_;
			form_.ShowDialog(this);
			// Backup or restore may change the files on disk, so the recent list is refreshed only
			// when it is visible.
			if (this.UCDataListRecentOpen.Visible) ShowRecentOpen(true);
		}

		/// <summary>
		/// 削除・ステータス変更のダイアログを表示する（開いているデータは一覧に出さない）
		/// </summary>
		/// <param name="form_">削除・ステータス変更のダイアログ</param>
		/// <param name="provider_">データのプロパティ編集</param>
		protected void DeleteStatusFormShowProc(Form form_, DialogPropertyEdit provider_)
		{
			// The form must derive from FormDataFileListBase, or the cast throws.
			FormDataFileListBase listForm = (FormDataFileListBase)form_;
			listForm.DataManager = CreateWorkDataManager();
			provider_.DataManager = listForm.DataManager;
			listForm.PropertyEdit = provider_;
			// The currently open file is excluded so it cannot be deleted or changed while open.
			listForm.ExcludeFilePath = _dataManager.FilePath;
			if (form_.ShowDialog(this) != DialogResult.OK) return;

			FormDelete deleteForm = form_ as FormDelete;
			if (deleteForm != null)
			{
				// Only the delete dialog removes entries, taking every path it deleted out of the
				// recent list.
				foreach (string path in deleteForm.DeletedFilePaths) this.UCDataListRecentOpen.RemoveRecent(path);
			}
			if (this.UCDataListRecentOpen.Visible) ShowRecentOpen(true);
		}

		/// <summary>
		/// 税理士基本情報の一括変更で一覧に出す列を設定する処理
		/// </summary>
		protected delegate void DataListColumnSetProc(UserControlDataList list_);

		/// <summary>
		/// 税理士基本情報を一括変更する（開いているデータの税理士基本情報を、選んだデータへ書き込む）
		/// </summary>
		/// <param name="searchForm_">データの検索ダイアログ</param>
		/// <param name="columnSet_">一覧の列の設定</param>
		protected void ZeirishiIkkatuProc(FormSearch searchForm_, DataListColumnSetProc columnSet_)
		{
			// The form gets the open data manager, a fresh work manager and the search dialog;
			// using disposes it after the dialog closes.
			using (FormZeirishiIkkatu form = new FormZeirishiIkkatu(_dataManager, CreateWorkDataManager(), searchForm_))
			{
				// Columns are set before ShowDialog so the list is ready when the dialog appears.
				columnSet_(form.DataList);
				form.ShowDialog(this);
			}
		}

		/// <summary>
		/// データ繰越・訂正データ作成のダイアログを表示する
		/// 説明のダイアログの後に元のデータを選び、変換したデータを名前の無い新しいデータとして開く
		/// </summary>
		/// <param name="form_">説明のダイアログ</param>
		/// <param name="convert_">データの変換</param>
		/// <param name="title_">タイトル</param>
		/// <param name="helpNo_">ヘルプ番号</param>
		/// <param name="provider_">データのプロパティ編集</param>
		protected void FormKurikoshiShowProc(Form form_, DataManager.ConvertProc convert_, string title_, string helpNo_, DialogPropertyEdit provider_)
		{
			// A null source means the user cancelled at some step.
			string source = SelectConvertSource(form_, title_, helpNo_, provider_);
			if (source == null) return;

			// A null caution lets data of any edition be converted.
			ConvertData(source, convert_, title_, null);
		}

		/// <summary>
		/// 前年度データ読込のダイアログを表示する（前年度版のデータだけを変換する）
		/// </summary>
		/// <param name="form_">説明のダイアログ</param>
		/// <param name="convert_">データの変換</param>
		/// <param name="title_">タイトル</param>
		/// <param name="helpNo_">ヘルプ番号</param>
		/// <param name="provider_">データのプロパティ編集</param>
		/// <param name="messageManager_">変換中のメッセージ</param>
		/// <param name="messageFormType_">前年度版ではないデータを選んだときのメッセージの種類</param>
		protected void FormHenkanShowProc(Form form_, DataManager.ConvertProc convert_, string title_, string helpNo_, DialogPropertyEdit provider_, MessageManager messageManager_, MessageFormType messageFormType_)
		{
			string source = SelectConvertSource(form_, title_, helpNo_, provider_);
			if (source == null) return;

			// Set on the open data manager before the source is loaded, and left in place
			// afterwards.
			_dataManager.MessageManKobetu = messageManager_;
			string caution = null;
			// Only 前年度登録未読込 sets a caution; every other type leaves it null, and any edition is
			// then converted.
			switch (messageFormType_)
			{
				case MessageFormType.前年度登録未読込:
					caution = "前年度版で登録したデータではありません。前年度版のデータを選んでください。";
					break;
			}
			ConvertData(source, convert_, title_, caution);
		}

		/// <summary>
		/// 説明のダイアログを表示してから、変換する元のデータを選ぶ
		/// </summary>
		/// <returns>元のデータファイル（やめたときは null）</returns>
		private string SelectConvertSource(Form form_, string title_, string helpNo_, DialogPropertyEdit provider_)
		{
			// Unsaved work is settled first, since the source file will replace the open data.
			if (!CheckSave()) return null;

			form_.Text = title_;
			// The explanation dialog must end with OK before the source is chosen.
			if (form_.ShowDialog(this) != DialogResult.OK) return null;

			using (FormOpen openForm = new FormOpen())
			{
				openForm.Text = title_ + "（元のデータを選択）";
				openForm.HelpNo = helpNo_;
				provider_.DataManager = CreateWorkDataManager();
				openForm.PropertyEdit = provider_;
				// A cancelled file dialog returns null; the using block disposes the dialog either
				// way.
				if (openForm.ShowDialog(this) != DialogResult.OK) return null;

				return openForm.FilePath;
			}
		}

		/// <summary>
		/// 元のデータを読み込んで変換し、名前の無い新しいデータとして開く（保存は名前を付けて保存で行う）
		/// </summary>
		/// <param name="source_">元のデータファイル</param>
		/// <param name="convert_">データの変換（進捗ダイアログを表示して行う）</param>
		/// <param name="title_">タイトル</param>
		/// <param name="oldEditionCaution_">前年度版のデータだけを変換するときの、ほかの版のデータのメッセージ（null はどの版も変換する）</param>
		private void ConvertData(string source_, DataManager.ConvertProc convert_, string title_, string oldEditionCaution_)
		{
			// The source becomes the open data through OpenData, which closes children and adds it
			// to the recent list.
			if (!OpenData(source_)) return;
			// When a caution is given, a file whose edition string equals this program's Edition
			// is refused and closed. For example, FileEdition "5" with Edition 5 shows the
			// caution.
			if (oldEditionCaution_ != null && _dataManager.FileEdition == _dataManager.Edition.ToString())
			{
				MessageManager.SimpleMessageShow(title_, oldEditionCaution_, source_, "", MessageIconType.Information);
				CloseData();
				return;
			}

			// Captured by the worker delegate, so a failure inside it is reported after the dialog
			// closes.
			Exception error = null;
			using (DialogProgress1 progress = new DialogProgress1())
			{
				progress.Text = title_;
				progress.SetFileName(Path.GetFileName(source_));
				progress.SetCopySize("");
				progress.SetCancelButtonVisible(false);
				// The worker runs the conversion with data events off and restores the previous
				// setting, then sets DialogResult to OK to close the dialog whether or not it
				// failed.
				progress.Worker = delegate(object param_)
				{
					bool invokeEvent = _dataManager.InvokeEvent;
					_dataManager.InvokeEvent = false;
					try
					{
						convert_(_dataManager);
					}
					catch (Exception ex)
					{
						error = ex;
					}
					finally
					{
						_dataManager.InvokeEvent = invokeEvent;
					}
					progress.DialogResult = DialogResult.OK;
				};
				// Exposed to the data manager only for the duration of the dialog, then cleared.
				_dataManager.ProgressDialog2 = progress;
				progress.ShowDialog(this);
				_dataManager.ProgressDialog2 = null;
			}
			// A failed conversion shows the error and closes the data, discarding the
			// half-converted result.
			if (error != null)
			{
				MessageManager.SimpleMessageShow(title_, title_ + "できませんでした。", error.Message, "");
				CloseData();
				return;
			}

			// 変換したデータは元のデータとは別の新しいデータ
			_dataManager.ForcedInvokeCalculate();
			// Clearing the path and data file means 上書き保存 falls through to SaveAs, so the source
			// file is never overwritten; calculation is forced first so derived values match the
			// converted data.
			_dataManager.FilePath = string.Empty;
			_dataManager.DataFile = null;
			TopMenuInit(TopMenuInitType.SetMenuList, true);
			SetTitle();
			MenuEnableSet();
		}

		/// <summary>
		/// 各種設定のダイアログを表示する（OK のときは設定を保存する）
		/// </summary>
		/// <param name="form_">各種設定のダイアログ</param>
		protected void OptionFormShowProc(FormOptionSetting form_)
		{
			// A cancelled dialog does not save the settings.
			if (form_.ShowDialog(this) != DialogResult.OK) return;

			this.configManager.Save();
		}

		/// <summary>
		/// ほかのデータファイルを読み書きする作業用のデータマネージャ（開いているデータと同じデータセット・版・読込後処理。計算マネージャ・マイナンバーは持たない）
		/// </summary>
		/// <returns>作業用のデータマネージャ</returns>
		protected DataManager CreateWorkDataManager()
		{
			// DataSet.Clone copies the schema only, so the work manager starts with empty tables
			// of the same shape as the open data.
			DataManager work = new DataManager();
			work.DataSet = _dataManager.T.Clone();
			work.DBChangeEventEntry();
			work.Product = _dataManager.Product;
			work.ProductID = _dataManager.ProductID;
			work.Edition = _dataManager.Edition;
			work.Version = _dataManager.Version;
			work.Ban = _dataManager.Ban;
			work.SaveDBType = _dataManager.SaveDBType;
			work.StorageForSave = _dataManager.StorageForSave;
			work.StorageForLoad = _dataManager.StorageForLoad;
			work.MessageMan = _dataManager.MessageMan;
			work.MessageManKobetu = _dataManager.MessageManKobetu;
			work.beforeLoadProc = _dataManager.beforeLoadProc;
			work.afterLoadProc = _dataManager.afterLoadProc;
			work.calculatePartExecute = _dataManager.calculatePartExecute;
			return work;
		}

		#endregion

		#region 印刷

		/// <summary>
		/// 印刷前にマイナンバーの確認をするか
		/// </summary>
		/// <returns>データを開いていて、印刷前の注意（MessageShowCautionPrint）を出すときは true</returns>
		public bool MessageShowCautionPrePrint()
		{
			// Returns only whether data is open.
			return _isDataOpen;
		}

		/// <summary>
		/// 帳票の印刷前の注意を表示する
		/// </summary>
		/// <returns>押されたボタン（メッセージID＋ボタンID。表示しないときは空文字）</returns>
		public string MessageShowCautionPrint(string id_, string title_)
		{
			// Passing nulls means no row selection or extra targets are handed to the cloud check.
			return MessageShowCautionPrint(id_, title_, null, null);
		}

		/// <summary>
		/// 帳票の印刷前の注意を表示する（印刷する行と eLTax の対象を指定）
		/// 保存されていないデータ（M160）、体験版（M168）、マイナンバーのクラウド（MessageShowCautionCloud）の順に確かめる
		/// </summary>
		/// <returns>押されたボタン（最後に表示した注意のメッセージID＋ボタンID。表示しないときは空文字）</returns>
		public string MessageShowCautionPrint(string id_, string title_, bool[] rows_, string[] eLTax_)
		{
			// Holds the last caution the user accepted; it is returned when the cloud check shows
			// nothing.
			string shown = "";
			// Any answer other than Yes stops right away; for example, No returns "M160No".
			if (_dataManager.Modified && !_dataManager.IsReadOnly)
			{
				string ans = ShowCaution("M160", "印刷", "データが保存されていません。", "「" + title_ + "」を保存前のデータで印刷しますか？");
				if (ans != "Yes") return "M160" + ans;
				shown = "M160Yes";
			}
			// The trial caution is checked independently, so both M160 and M168 can appear in
			// sequence.
			if (_isTaiken)
			{
				string ans = ShowCaution("M168", "印刷", "体験版で起動しています。", "「" + title_ + "」を印刷しますか？");
				if (ans != "Yes") return "M168" + ans;
				shown = "M168Yes";
			}
			// -1 is passed as the row index because printing works from the rows_ array instead.
			string cloud = MessageShowCautionCloud(id_, title_, rows_, -1, eLTax_);
			// A cloud result wins over earlier ones. Unsaved data accepted, not cloud, gives
			// "M160Yes"; trial accepted and cloud cancelled gives "M187Cancel".
			return cloud != "" ? cloud : shown;
		}

		/// <summary>
		/// 印刷プレビュー前の注意を表示する
		/// </summary>
		/// <returns>プレビューを続けるときは true</returns>
		public bool MessageShowCautionPrintPreview(string id_, string documentName_, int rowIndex_, bool isPreview_, bool isMynumber_)
		{
			// Only a cancel in the cloud sign-in caution stops the preview; every other outcome,
			// including no dialog, continues.
			return MessageShowCautionCloud(id_, documentName_, null, rowIndex_, null) != "M187Cancel";
		}

		/// <summary>
		/// はい・いいえの注意を表示する
		/// </summary>
		/// <returns>押されたボタン（"Yes"／"No"）</returns>
		private string ShowCaution(string id_, string title_, string main_, string detail_)
		{
			MessageSetting setting = new MessageSetting();
			setting.ID = id_;
			setting.Title = title_;
			setting.MessageMain = main_;
			setting.MessageDetail = detail_;
			setting.IconType = MessageIconType.Warning;
			setting.Button.AddRange(new string[] { "Yes", "No" });
			setting.AcceptButton = "Yes";
			setting.CancelButton = "No";
			MessageManager caution = new MessageManager();
			// The detail text carries the question naming the form, so it is shown.
			caution.IsDetailMessageDisp = true;
			caution.MessageSettings.Add(setting);
			caution.MessageButtons.Add(NewMessageButton("Yes", "はい(&Y)"));
			caution.MessageButtons.Add(NewMessageButton("No", "いいえ(&N)"));
			// Returns the button ID, which the caller prefixes with the message ID.
			return caution.MessageShow(setting.ID, this);
		}

		#endregion

		#region マイナンバー

		/// <summary>
		/// マイナンバー入力画面（派生フォームのアセンブリの FormMyNumberBase の派生クラス）を表示する
		/// クラウドで管理するデータ（X_Cloud = 1）は、サインインしていれば帳票のデータをマイナンバーのデータへ反映してから表示する
		/// </summary>
		/// <param name="tabIndex_">開くタブ</param>
		private void MyNumberInputShow(int tabIndex_)
		{
			// For cloud-managed data (X_Cloud = 1), input requires sign-in, and the form data is
			// pushed to the number data before the screen opens.
			if (_dataManager["X_Cloud"].I == 1)
			{
				if (!_dataManager.LinkD.IsLogin)
				{
					MessageManager.SimpleMessageShow("マイナンバー", "マイナンバー管理にサインインしていません。", "クラウドでマイナンバーを管理するデータは、サインインしてから入力してください。", "", MessageIconType.Information);
					return;
				}
				SetDataFromLambdaToMyNumberData();
			}

			// Takes the first type in the derived form's assembly that subclasses
			// FormMyNumberBase; its constructor must accept the data manager.
			Type type = Array.Find(this.GetType().Assembly.GetTypes(), t => t.IsSubclassOf(typeof(MyNumberInput.FormMyNumberBase)));
			using (Form form = (Form)Activator.CreateInstance(type, _dataManager))
			{
				// タブの切替で操作中のグリッドが変わるように、画面ができてから選ぶ
				form.Load += delegate
				{
					// The tab is chosen in Load, after the controls exist, and the index is
					// applied to every top-level TabControl on the form.
					foreach (Control control in form.Controls)
					{
						if (control is TabControl) ((TabControl)control).SelectedIndex = tabIndex_;
					}
				};
				form.ShowDialog(this);
			}
			// Children are redrawn after the dialog so they show any changes made in it.
			RedrawMDIChildren();
		}

		/// <summary>
		/// 印刷前のマイナンバー管理（クラウド、X_Cloud = 1）の確認
		/// 派生フォームの MakeXMLDataSub_Download で帳票が必要とする者のマイナンバーIDを集め、
		/// サインインしていなければマイナンバーを印字しないことを知らせる（M187：続行・中止）
		/// </summary>
		/// <returns>押されたボタン（メッセージID＋ボタンID。クラウドでないとき、サインインしているときは空文字）</returns>
		private string MessageShowCautionCloud(string id_, string title_, bool[] rows_, int rowIndex_, string[] rowsTeisei_)
		{
			// Data not managed in the cloud skips the check and returns an empty string.
			if (_dataManager["X_Cloud"].I != 1) return "";

			// Looked up on the runtime type, including non-public methods; the argument array must
			// match its parameters in order, and the call is skipped when the method is absent.
			MethodInfo download = this.GetType().GetMethod("MakeXMLDataSub_Download", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (download != null) download.Invoke(this, new object[] { id_, title_, rows_, rowIndex_, rowsTeisei_ });
			// A signed-in user gets no caution.
			if (_dataManager.LinkD.IsLogin) return "";

			MessageSetting setting = new MessageSetting();
			setting.ID = "M187";
			setting.Title = title_;
			setting.MessageMain = "マイナンバー管理にサインインしていないため、マイナンバーは印字されません。\n印刷を続けますか？";
			setting.IconType = MessageIconType.Warning;
			setting.Button.AddRange(new string[] { "OK", "Cancel" });
			setting.AcceptButton = "OK";
			setting.CancelButton = "Cancel";
			MessageManager cloud = new MessageManager();
			cloud.MessageSettings.Add(setting);
			cloud.MessageButtons.Add(NewMessageButton("OK", "続行(&O)"));
			cloud.MessageButtons.Add(NewMessageButton("Cancel", "中止"));
			// The answer comes back as "M187OK" or "M187Cancel".
			return setting.ID + cloud.MessageShow(setting.ID, this);
		}

		/// <summary>
		/// 保存前に帳票のデータをマイナンバーのデータへ反映する
		/// </summary>
		public virtual void SetDataFromLambdaToMyNumberData()
		{
		}

		/// <summary>
		/// 帳票のデータからマイナンバーIDを削除する
		/// </summary>
		/// <param name="isLocalDel">ローカルのIDも削除するか</param>
		public virtual void DeleteMyNumberIDFromLambda(bool isLocalDel)
		{
		}

		/// <summary>
		/// マイナンバーIDが振られていない入力があるか
		/// </summary>
		public virtual bool CheckNewMyNumberId()
		{
			// The base reports no unassigned input; derived forms override this.
			return false;
		}

		#endregion

		#region 破棄

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components is null only if InitializeComponent never ran.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion
	}
}
