/*
 * FormMain is the main window for this product edition and keeps the state shared between it and
 * the dialogs it opens. For the employee, recipient and deduction-name search screens it remembers
 * four things: whether the screen has been shown before, where it was placed, which item was
 * selected and which condition was used. The constructor fixes the product identity on
 * `_dataManager` and `LambdaMainProperty`, registers the `CalculateMain` and `ConvertMain`
 * callbacks, and hands the form's lists to `HoteiUtility`. `ThreadProc` builds the dataset from
 * embedded resources before it creates the calculation manager. `FormMain_Load` migrates settings
 * saved by older editions and sets up the toolbars, and `ToolBarVersionUp` adds or removes menu
 * buttons.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml.Schema;
using System.IO;
using System.Drawing;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.FendevioCommon2;
using Hand.Fendevio.SchemaCheck;
using Hand.Fendevio.FendevioCipher;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

namespace Hand.Fendevio.Hotei30
{
    public partial class FormMain : FormMainBase
    {
        #region トップメニュー情報

        /// <summary>
        /// トップメニュー情報
        /// </summary>
        public string[,] TOP_MENU_DATA = 
        {
            {"KIHON","基本情報"},
            {"NENTYO","年末調整"},
            {"TYOSYO","支払調書"},
            {"GOKEI","合計表"},
            {"NOFU","納付書"},
            {"HAITO","配当"},
            {"ITIRAN","一覧"},
            {"DENSHI","電子申告"},
            {"MYNUM","マイナンバー"}
        };

        #endregion

        #region 社員検索画面

        /// <summary>
        /// Starts true, so the employee search screen counts as not yet shown until a caller sets
        /// this to false.
        /// </summary>
        private bool _isFirstEmployeeSerch = true;
        /// <summary>
        /// Setting this to true also moves the saved position back to (0, 0). Setting it to false
        /// leaves the saved position as it is.
        /// </summary>
        public bool IsFirstEmployeeSerch
        {
            get { return _isFirstEmployeeSerch; }
            set
            {
                _isFirstEmployeeSerch = value;
                if (value)
                {
                    // The reset goes through the property, and that setter only stores the value.
                    this.EmployeeSerchLocation = new Point(0, 0);
                }
            }
        }

        /// <summary>
        /// Starts at (0, 0), the same point the first-show reset assigns.
        /// </summary>
        private Point _employeeSerchLocation = new Point(0, 0);
        public Point EmployeeSerchLocation
        {
            get { return _employeeSerchLocation; }
            set { _employeeSerchLocation = value; }
        }

        /// <summary>
        /// Starts at -1 until a caller stores a selection.
        /// </summary>
        private int _employeeSerchItem = -1;
        public int EmployeeSerchItem
        {
            get { return _employeeSerchItem; }
            set { _employeeSerchItem = value; }
        }

        /// <summary>
        /// Starts as an empty condition string, not null.
        /// </summary>
        private string _employeeSerchJyoken = "";
        public string EmployeeSerchJyoken
        {
            get { return _employeeSerchJyoken; }
            set { _employeeSerchJyoken = value; }
        }
        #endregion

        #region 受給者検索画面

        /// <summary>
        /// Same pattern as the employee search fields, kept separately for the recipient search
        /// screen.
        /// </summary>
        private bool _isFirstRecipientSerch = true;
        public bool IsFirstRecipientSerch
        {
            get { return _isFirstRecipientSerch; }
            set
            {
                // As with the employee flag, setting true resets `RecipientSerchLocation` to (0,
                // 0).
                _isFirstRecipientSerch = value;
                if (value)
                {
                    this.RecipientSerchLocation = new Point(0, 0);
                }
            }
        }

        private Point _recipientSerchLocation = new Point(0, 0);
        public Point RecipientSerchLocation
        {
            get { return _recipientSerchLocation; }
            set { _recipientSerchLocation = value; }
        }

        /// <summary>
        /// Starts at -1 until a caller stores a selection.
        /// </summary>
        private int _recipientSerchItem = -1;
        public int RecipientSerchItem
        {
            get { return _recipientSerchItem; }
            set { _recipientSerchItem = value; }
        }

        private string _recipientSerchJyoken = "";
        public string RecipientSerchJyoken
        {
            get { return _recipientSerchJyoken; }
            set { _recipientSerchJyoken = value; }
        }

        #endregion

        #region 控除名称画面

        /// <summary>
        /// 控除名称検索画面が初回表示であるか
        /// </summary>
        private bool _isFirstKFUDOUSearch = true;
        /// <summary>
        /// 控除名称画面が初回表示であるか
        /// </summary> 
        public bool IsFirstKFUDOUSearch
        {
            // Unlike the employee and recipient screens, this screen keeps its selection per MDI
            // name in `_KFUDOUSearchItem`, not in a single field.
            get { return _isFirstKFUDOUSearch; }
            set
            {
                // Setting true resets `KFUDOUSearchLocation` to (0, 0). The per-name selections in
                // the dictionary are left unchanged.
                _isFirstKFUDOUSearch = value;
                if (value)
                {
                    this.KFUDOUSearchLocation = new Point(0, 0);
                }
            }
        }

        /// <summary>
        /// One position shared by every MDI name; only the selected index and condition are kept
        /// per name.
        /// </summary>
        private Point _KFUDOUSearchLocation = new Point(0, 0);
        /// <summary>
        /// 控除名称画面の位置
        /// </summary>
        public Point KFUDOUSearchLocation
        {
            get { return _KFUDOUSearchLocation; }
            set { _KFUDOUSearchLocation = value; }
        }

        /// <summary>
        /// モードレス編集画面のインデックスと条件名Dictionaryのインスタンス
        /// </summary>
        private Dictionary<string, string[]> _KFUDOUSearchItem = new Dictionary<string, string[]>();
        /// <summary>
        /// モドレスのMDI名より、選択されていた検索画面のインデックスを取得します
        /// </summary>
        /// <param name="mdiName_">任意のモドレスのMDI名</param>
        /// <returns>選択されていたインデックス</returns>
        public string[] GetKFUDOUSearchItem(string mdiName_)
        {
            // An unknown name gets a new {"-1", ""} array on each call. A known name gets the
            // stored array itself, so changing its elements changes the remembered entry. The
            // index comes back as a string, and callers must parse it. Example: after
            // `SetKFUDOUSearchItem("A", 3, "x")`, `GetKFUDOUSearchItem("A")` returns {"3", "x"}. A
            // null name makes `ContainsKey` throw `ArgumentNullException`.
            if (_KFUDOUSearchItem.ContainsKey(mdiName_))
                return _KFUDOUSearchItem[mdiName_];
            else
                return new string[] { "-1", "" };
        }
        /// <summary>
        /// MDI名毎に選択されたインデックスを記憶しておきます。
        /// </summary>
        /// <param name="mdiName_">MDI名　インデックスを取得する時指定したMDI名と同じであること</param>
        /// <param name="itemIdx_">記録の対象となるインデックス</param>
        /// <param name="jyokenName_">記録の対象となる条件</param>
        public void SetKFUDOUSearchItem(string mdiName_, int itemIdx_, string jyokenName_)
        {
            // Both branches store a new two-element array of the index as text and the condition,
            // so a repeated name replaces its earlier entry rather than adding a second one.
            if (_KFUDOUSearchItem.ContainsKey(mdiName_))
                _KFUDOUSearchItem[mdiName_] = new string[] { itemIdx_.ToString(), jyokenName_ };
            else
                _KFUDOUSearchItem.Add(mdiName_, new string[] { itemIdx_.ToString(), jyokenName_ });
        }

        #endregion

        #region スキーマチェック関連

        /// <summary>
        /// スキーマ
        /// </summary>
        SchemaClass _schemaClass = null;
        /// <summary>
        /// スキーマチェック一括処理
        /// </summary>
        SchemaIkkatsuCheck _schemaIkkatsu = null;

        #endregion

        #region マイナンバー

        /// <summary>
        /// マスターで新規挿入対象となったマイナンバーリスト
        /// </summary>
        List<string> newMynumberIDList = new List<string>();
        /// <summary>
        /// マスターで発行となったマイナンバーリスト
        /// </summary>
        List<string> issuedMynumberIDList = new List<string>();

        #endregion

        #region コントロール

        /// <summary>
        /// Designer container; the message button and setting fields that follow are plain
        /// component references with no logic here.
        /// </summary>
        private IContainer components;
        private UCSchemaError ucSchemaError;
        private MessageButton messageButton1;
        private MessageButton messageButton2;
        private MessageButton messageButton3;
        private MessageButton messageButton4;
        private MessageButton messageButton5;
        private MessageButton messageButton6;
        private MessageButton messageButton7;
        private MessageButton messageButton8;
        private MessageButton messageButton9;
        private MessageButton messageButton10;
        private MessageSetting messageSetting1;
        private MessageSetting messageSetting2;
        private MessageSetting messageSetting3;
        private MessageSetting messageSetting4;
        private MessageSetting messageSetting5;
        private MessageSetting messageSetting6;
        private MessageSetting messageSetting7;
        private MessageSetting messageSetting8;
        private MessageSetting messageSetting9;
        private MessageSetting messageSetting10;
        private MessageSetting messageSetting11;
        private MessageSetting messageSetting12;
        private MessageSetting messageSetting13;
        private MessageSetting messageSetting14;
        private MessageSetting messageSetting15;
        private MessageSetting messageSetting16;
        private MessageSetting messageSetting17;
        private MessageSetting messageSetting18;
        private MessageSetting messageSetting19;
        private MessageSetting messageSetting20;
        private MessageSetting messageSetting21;
        private MessageSetting messageSetting22;
        private MessageSetting messageSetting23;
        private MessageSetting messageSetting24;
        private MessageSetting messageSetting25;
        private MessageSetting messageSetting26;
        private MessageSetting messageSetting27;
        private MessageSetting messageSetting28;
        private MessageSetting messageSetting29;
        private MessageSetting messageSetting30;
        private MessageSetting messageSetting31;
        private MessageSetting messageSetting32;
        private MessageSetting messageSetting33;
        private MessageSetting messageSetting34;
        private MessageSetting messageSetting35;
        private MessageSetting messageSetting36;
        private MessageSetting messageSetting37;
        private MessageSetting messageSetting38;
        private MessageSetting messageSetting39;
        private MessageSetting messageSetting40;
        private MessageSetting messageSetting41;
        private MessageSetting messageSetting42;
        private MessageSetting messageSetting43;
        private MessageSetting messageSetting44;
        private MessageSetting messageSetting45;
        private MessageSetting messageSetting46;
        private MessageSetting messageSetting47;
        private MessageSetting messageSetting48;
        private MessageSetting messageSetting49;
        private MessageSetting messageSetting50;
        private MessageSetting messageSetting51;
        private MessageSetting messageSetting52;
        private MessageSetting messageSetting53;
        private MessageSetting messageSetting54;
        private MessageSetting messageSetting55;
        private MessageSetting messageSetting56;
        private MessageSetting messageSetting57;
        private MessageSetting messageSetting58;
        private MessageSetting messageSetting59;
        private MessageSetting messageSetting60;
        private MessageSetting messageSetting61;
        private MessageSetting messageSetting62;
        private MessageSetting messageSetting63;
        private MessageSetting messageSetting64;
        private MessageSetting messageSetting65;
        private MessageSetting messageSetting66;
        private MessageSetting messageSetting67;
        private MessageSetting messageSetting68;
        private MessageSetting messageSetting69;
        private MessageSetting messageSetting70;
        private MessageSetting messageSetting71;
        private MessageSetting messageSetting72;
        private MessageSetting messageSetting73;
        private MessageSetting messageSetting74;
        private MessageSetting messageSetting75;
        private MessageSetting messageSetting76;
        private MessageSetting messageSetting77;
        private MessageSetting messageSetting78;
        private MessageSetting messageSetting79;
        private MessageSetting messageSetting80;
        private MessageSetting messageSetting81;
        private MessageSetting messageSetting82;
        private MessageSetting messageSetting83;
        private MessageSetting messageSetting84;
        private MessageSetting messageSetting85;
        private MessageSetting messageSetting86;
        private MessageSetting messageSetting87;
        private MessageSetting messageSetting88;
        private MessageSetting messageSetting89;
        private MessageSetting messageSetting90;

        #endregion

        #region フォームメソッド

        /// <summary>
        /// フォームのコンストラクタです
        /// </summary>
        public FormMain()
        {
            // Must run first, because the `Toolbars` event subscription and the `HoteiUtility`
            // calls below use controls and lists it creates.
            InitializeComponent();

            this.Text = "ステラ 法定調書･年末調整 平成30年改訂版";
            // Every toolbar click goes to `ultraToolbarsManager1_ToolClick`, including buttons
            // added later in `ToolBarVersionUp`.
            this.Toolbars.ToolClick += new ToolClickEventHandler(ultraToolbarsManager1_ToolClick);
            // The product type is set both in the static `LambdaMainProperty` and on this form's
            // data manager, and both are set to the same value.
            LambdaMainProperty.ProductType = ProductType.Hotei30;
            _dataManager.Product = ProductType.Hotei30;
            _dataManager.ProductID = "00000000-0000-0000-0000-000000000000";
            // Edition, version and Ban identify this edition to `_dataManager`. The Version string
            // "2.0" is the value that `FormMain_Load` later compares with the saved list version.
            _dataManager.Edition = 2018;
            _dataManager.Version = "2.0";
            _dataManager.Ban = "30";

            //コールバックメソッドの登録
            _dataManager.getListNameProc = new DataManager.GetListNameProc(CalculateMain.GetListName);
            // `DataManager` calls these delegates to reach calculation and conversion code it does
            // not reference directly. All but `notDeleteListItems` point at static methods of
            // `CalculateMain` or `ConvertMain`.
            _dataManager.getDenshiListProc = new DataManager.GetDenshiListProc(CalculateMain.GetDenshiList);
            _dataManager.getDenshiListViewProc = new DataManager.GetDenshiListViewProc(CalculateMain.GetDenshiListView);
            // This delegate is bound to this form's `NotDeleteListItems` rather than to
            // `CalculateMain`.
            _dataManager.notDeleteListItems = new DataManager.NotDeleteListItems(NotDeleteListItems);
            _dataManager.listDeleteClickAfter = new DataManager.ListDeleteClickAfter(CalculateMain.ListDeleteClickAfter);
            _dataManager.calculateAllExecute = new DataManager.CalculateAllExecute(CalculateMain.AllExecute);
            // Partial calculation is routed to `ZeirishiCalcExecute`, while full calculation uses
            // `AllExecute`.
            _dataManager.calculatePartExecute = new DataManager.CalculatePartExecute(CalculateMain.ZeirishiCalcExecute);
            // `ConvertMain` runs before a load through `BeforeLoadProc` and after it through
            // `Open`.
            _dataManager.beforeLoadProc = new DataManager.BeforeLoadProc(ConvertMain.BeforeLoadProc);
            _dataManager.afterLoadProc = new DataManager.AfterLoadProc(ConvertMain.Open);
            _dataManager.OldTSetVersionUpType = OldTSetVersionUpType.MoreOldTSet_25th;

            //ストレージの初期設定
            this.lambdaStorage = new LambdaStorage();
            // The new storage object becomes the save target, so it must exist before any save
            // runs.
            _dataManager.StorageForSave = this.lambdaStorage;

            // Passes the form's recent-file list and ID lists to `HoteiUtility`. One of them comes
            // from the base class's `ModificationCheckListLocal`.
            HoteiUtility.SetHoteiDataList(this.UCDataListRecentOpen, false);
            HoteiUtility.SetMynumberIDList(this.MynumberIDList);
            HoteiUtility.SetCautionIDList(this.cautionIDList);
            HoteiUtility.SetModificationCheckListLocal(base.ModificationCheckListLocal);
            HoteiUtility.SetMynumberIDListCloud(this.MynumberIDListCloud);

            // Stores the type only; no license manager instance is created here.
            this.licenseDataManagerType = typeof(LicenseDataManager);
        }

        /// <summary>
        /// データセット作成時処理
        /// </summary>
        void DataSetNewProc()
        {
            // Each call puts a new, empty `DB` in place of the previous dataset before the schema
            // is loaded into `_dataManager.T`.
            _dataManager.DataSet = new DB();
            // Resource names are the namespace prefix plus the file name. If a name does not
            // match, `GetManifestResourceStream` returns null and the `StreamReader` constructor
            // throws.
            Assembly myAssembly = Assembly.GetExecutingAssembly();

            //データセットの初期状態の内、固定のものを作成・取得します
            Stream xmlStream = myAssembly.GetManifestResourceStream("Hand.Fendevio.Hotei30.MenuData.xml");
            StreamReader xmlListStream = new StreamReader(xmlStream, Encoding.GetEncoding("UTF-8"));

            // Fills `mainMenuDataSet` with the fixed menu rows. Its `MainMenu` table is later
            // added to `_dataManager.T` as a copy, because a `DataTable` cannot belong to two
            // DataSets.
            mainMenuDataSet.ReadXml(xmlListStream);

            xmlStream = myAssembly.GetManifestResourceStream("Hand.Fendevio.Hotei30.Hotei2018.xsd");
            StreamReader xmlDataStream = new StreamReader(xmlStream, Encoding.GetEncoding("UTF-8"));
            // Loads only the structure of the data tables; no rows come from the .xsd. It has to
            // run before the change-event registration and before the menu table is added.
            _dataManager.T.ReadXmlSchema(xmlDataStream);

            //データセット事後処理(必ず行うこと)
            _dataManager.DBChangeEventEntry();

            //メインメニュー
            _dataManager.T.Tables.Add(mainMenuDataSet.Tables["MainMenu"].Copy());
        }

        /// <summary>
        /// フォームの初期化
        /// </summary>
        protected override void ThreadProc()
        {
            // The base setup runs first, then the dataset is built. `CalculateMain` is created
            // last so that it receives a `_dataManager` that already holds the dataset.
            base.ThreadProc();

            //データセットの初期状態を作成
            DataSetNewProc();

            //計算機械を作成
            this.InstanceOfCalcManager = new CalculateMain(_dataManager);
        }

        /// <summary>
        /// フォームロード時処理
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            // If the start check failed, the rest of the load, including config migration and
            // toolbar setup, is skipped.
            if (_isStartCheckOK == false)
            {
                return;
            }

            // Set before `configManager.Setting` is read, so the settings read below belong to
            // this product.
            configManager.ProductType = ProductType.Hotei30;

            #region 旧プラグインコンフィグレーション

            // Migration runs whenever the saved Ban is anything other than "30". A null or empty
            // value counts as old, because `Convert.ToInt32` returns 0 for a null string.
            if (configManager.Setting.Ban != "30")
            {
                configManager.Setting.OldConfigFix();

                // Any exception, such as a non-numeric Ban or a failed cast, is swallowed. The
                // remaining steps in the block, including the grid width changes, are then skipped
                // for this run.
                try
                {
                    //インデックスの追加
                    if (System.Convert.ToInt32(configManager.Setting.Ban) < 27)
                    {
                        // For settings older than Ban 27, every mapping index above 5 moves up by
                        // 2. For example, 6 becomes 8 and 9 becomes 11, while 0 to 5 stay
                        // unchanged. The same shift is repeated for `Syain2` and `Syain3`.
                        for (int i = 0; i < configManager.Setting.HoteiSetting.Syain1.MappingData.Items.Count; i++)
                        {
                            MappingItem item = (MappingItem)(configManager.Setting.HoteiSetting.Syain1.MappingData.Items[i]);
                            if (item.Index > 5)
                                item.Index = item.Index + 2;
                        }
                        // Same index shift as `Syain1`, applied to the second mapping set.
                        for (int i = 0; i < configManager.Setting.HoteiSetting.Syain2.MappingData.Items.Count; i++)
                        {
                            MappingItem item = (MappingItem)(configManager.Setting.HoteiSetting.Syain2.MappingData.Items[i]);
                            if (item.Index > 5)
                                item.Index = item.Index + 2;
                        }
                        // Same index shift again, applied to the third mapping set.
                        for (int i = 0; i < configManager.Setting.HoteiSetting.Syain3.MappingData.Items.Count; i++)
                        {
                            MappingItem item = (MappingItem)(configManager.Setting.HoteiSetting.Syain3.MappingData.Items[i]);
                            if (item.Index > 5)
                                item.Index = item.Index + 2;
                        }
                    }

                    //位置調整ミス
                    if (System.Convert.ToInt32(configManager.Setting.Ban) < 29)
                    {
                        // For settings older than Ban 29, only the X coordinate is reset. For
                        // example, (12.5, 30) becomes (0, 30).
                        configManager.Setting.PageLocationAddr = new PointF(0, configManager.Setting.PageLocationAddr.Y);
                    }

                    // Runs for every older Ban, but only if the numbered steps above did not
                    // throw.
                    Utility.AlterWidthOfBackupLogGrid(configManager.ProductType);
                    Utility.AlterWidthOfDataListGrid(configManager.ProductType);
                }
                catch { }
            }

            #endregion

            // Runs whether or not migration ran or failed. This sets `configManager.Ban`, which is
            // a different member from the `Setting.Ban` tested above.
            this.configManager.Ban = "30";

            //マイナンバー設定　ProductTypeの初期値、初起動時のメニュー用
            MynumberConfigManager.GetInstance().ProductType = ProductType.Hotei30;

            //Lambda内で使用するマネージャを受け渡す
            _dataManager.MessageManKobetu = this.messageManagerKobetu;

            // Toolbar and tree redraw are suspended while `ToolBarInitialize` runs. The `finally`
            // block ensures `EndUpdate` is called on both even if initialization throws.
            this.Toolbars.BeginUpdate();
            this.TreeTyohyo.BeginUpdate();
            try
            {
                //コントロールの初期化
                ToolBarInitialize();
            }
            finally
            {
                this.Toolbars.EndUpdate();
                this.TreeTyohyo.EndUpdate();
            }

            // The help viewer opens this PDF name.
            ShowHelp.pdfName = "Hotei30.pdf";

            #region 保存ファイル書き出し対象のDBリスト、Treeノードコード

            // The lists are created anew on each load, so entries from an earlier load do not
            // build up. Only the `MainMenu` table and the `X_STATUS` tree code are listed.
            _dataManager.CheckSaveFileDBList = new List<string>();
            _dataManager.CheckSaveFileDBList.Add("MainMenu");
            _dataManager.CheckSaveFileTreeList = new List<string>();
            _dataManager.CheckSaveFileTreeList.Add("X_STATUS");

            #endregion

            #region リストのバージョンアップ
            // The saved list version is compared with `_dataManager.Version`, which the
            // constructor set to "2.0".
            if (configManager.Setting.ListVersion != _dataManager.Version.ToString())
            {
                try
                {
                    // A failure here is swallowed, and the version is still recorded in `finally`.
                    // A failed update is therefore not retried on later starts for the same
                    // version.
                    ListManager.UpdateListInfo();
                }
                catch { }
                finally
                {
                    configManager.Setting.ListVersion = _dataManager.Version.ToString();
                }
            }
            #endregion
        }

        #endregion

        #region 初期化関数

        /// <summary>
        /// 既定値設定
        /// </summary>
        protected override void DefaultValueSet()
        {
            // 基底
            base.DefaultValueSet();

            // 起動時表示リスト
            DefaultValueSetProc(_dataManager.T.Tables["MainMenu"], null);
        }

        #endregion

        #region ツールバー初期化

        /// <summary>
        /// ツールバー版数連動
        /// </summary>
        protected override void ToolBarVersionUp()
        {
            // The base buttons are created first, so the parent groups used below already exist
            // when the new buttons are added.
            base.ToolBarVersionUp();

            //データ繰越メニュー
            UtilityToolbar.MakeNewToolButton(this.Toolbars, "データ繰越B", "データ繰越(&W)", "", "ファイル", "閉じる", true);

            // Adds the payment management table entry. Like the other calls, it gives
            // `MakeNewToolButton` a tool key, a caption, a tooltip, two placement names and a
            // flag.
            UtilityToolbar.MakeNewToolButton(this.Toolbars, "報酬等の源泉所得税納付管理表", "報酬等の源泉所得税納付管理表", "", "一覧", "源泉所得税納付管理表", true);

            #region 白紙印刷（A5）

            // The `Exists` check keeps `Remove` from being called for a tool key that is not
            // registered.
            if (this.Toolbars.Tools.Exists("合計表等"))
            {
                this.Toolbars.Tools.Remove(this.Toolbars.Tools["合計表等"]);
            }
            UtilityToolbar.MakeNewToolButton(this.Toolbars, "白紙A5印刷", "源泉徴収票／総括表・A5印刷(&F)", "源泉徴収票／総括表のA5印刷をします", "印刷", "白紙印刷", false);
            // The tool indexer works here only because `MakeNewToolButton` just registered this
            // key. The small image comes from `imageList1` and the large one from `imageList2`,
            // both looked up by the same key.
            this.Toolbars.Tools["白紙A5印刷"].SharedProps.AppearancesSmall.Appearance.Image = imageList1.Images["白紙印刷.png"];
            this.Toolbars.Tools["白紙A5印刷"].SharedProps.AppearancesLarge.Appearance.Image = imageList2.Images["白紙印刷.png"];
           
            #endregion
            
            //メモ・付箋メニュー
            this.TextMenuAdd();

            #region マイナンバー

            // 受給者(不動産)情報
            UtilityToolbar.MakeNewToolButton(this.Toolbars, "受給者(不動産)情報", "受給者(不動産)情報(&F)", "受給者(不動産)情報の読込をします", "読込2", "受給者(報酬料金等)情報", false);

            // Runs after the recipient (real estate) button is created. Any other My Number menu
            // setup is left to `InitMynumberInfo`.
            this.InitMynumberInfo();

            #endregion
        }

        #endregion
    }
}
