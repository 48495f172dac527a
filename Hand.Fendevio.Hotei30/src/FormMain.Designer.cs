using System;
using System.Collections.Generic;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinTabbedMdi;
using Hand.Fendevio.FendevioCommon2;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hotei30
{
	public partial class FormMain : FormMainBase
    {
        private void InitializeComponent()
        {
			Lambda.DataManager dataManager1 = new Lambda.DataManager();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
			this.messageSetting1 = new MessageSetting ();
			this.messageSetting2 = new MessageSetting ();
			this.messageSetting3 = new MessageSetting ();
			this.messageSetting4 = new MessageSetting ();
			this.messageSetting5 = new MessageSetting ();
			this.messageSetting6 = new MessageSetting ();
			this.messageSetting7 = new MessageSetting ();
			this.messageSetting8 = new MessageSetting ();
			this.messageSetting9 = new MessageSetting ();
			this.messageSetting10 = new MessageSetting ();
			this.messageSetting11 = new MessageSetting ();
			this.messageSetting12 = new MessageSetting ();
			this.messageSetting13 = new MessageSetting ();
			this.messageSetting14 = new MessageSetting ();
			this.messageSetting15 = new MessageSetting ();
			this.messageSetting16 = new MessageSetting ();
			this.messageSetting17 = new MessageSetting ();
			this.messageSetting18 = new MessageSetting ();
			this.messageSetting19 = new MessageSetting ();
			this.messageSetting20 = new MessageSetting ();
			this.messageSetting21 = new MessageSetting ();
			this.messageSetting22 = new MessageSetting ();
			this.messageSetting23 = new MessageSetting ();
			this.messageSetting24 = new MessageSetting ();
			this.messageSetting25 = new MessageSetting ();
			this.messageSetting26 = new MessageSetting ();
			this.messageSetting27 = new MessageSetting ();
			this.messageSetting28 = new MessageSetting ();
			this.messageSetting29 = new MessageSetting ();
			this.messageSetting30 = new MessageSetting ();
			this.messageSetting31 = new MessageSetting ();
			this.messageSetting32 = new MessageSetting ();
			this.messageSetting33 = new MessageSetting ();
			this.messageSetting34 = new MessageSetting ();
			this.messageSetting35 = new MessageSetting ();
			this.messageSetting36 = new MessageSetting ();
			this.messageSetting37 = new MessageSetting ();
			this.messageSetting38 = new MessageSetting ();
			this.messageSetting39 = new MessageSetting ();
			this.messageSetting40 = new MessageSetting ();
			this.messageSetting41 = new MessageSetting ();
			this.messageSetting42 = new MessageSetting ();
			this.messageSetting43 = new MessageSetting ();
			this.messageSetting44 = new MessageSetting ();
			this.messageSetting45 = new MessageSetting ();
			this.messageSetting46 = new MessageSetting ();
			this.messageSetting47 = new MessageSetting ();
			this.messageSetting48 = new MessageSetting ();
			this.messageSetting49 = new MessageSetting ();
			this.messageSetting50 = new MessageSetting ();
			this.messageSetting51 = new MessageSetting ();
			this.messageSetting52 = new MessageSetting ();
			this.messageSetting53 = new MessageSetting ();
			this.messageSetting54 = new MessageSetting ();
			this.messageSetting55 = new MessageSetting ();
			this.messageSetting56 = new MessageSetting ();
			this.messageSetting57 = new MessageSetting ();
			this.messageSetting58 = new MessageSetting ();
			this.messageSetting59 = new MessageSetting ();
			this.messageSetting60 = new MessageSetting ();
			this.messageSetting61 = new MessageSetting ();
			this.messageSetting62 = new MessageSetting ();
			this.messageSetting63 = new MessageSetting ();
			this.messageSetting64 = new MessageSetting ();
			this.messageSetting65 = new MessageSetting ();
			this.messageSetting66 = new MessageSetting ();
			this.messageSetting67 = new MessageSetting ();
			this.messageSetting68 = new MessageSetting ();
			this.messageSetting69 = new MessageSetting ();
			this.messageSetting70 = new MessageSetting ();
			this.messageSetting71 = new MessageSetting ();
			this.messageSetting72 = new MessageSetting ();
			this.messageSetting73 = new MessageSetting ();
			this.messageSetting74 = new MessageSetting ();
			this.messageSetting75 = new MessageSetting ();
			this.messageSetting76 = new MessageSetting ();
			this.messageSetting77 = new MessageSetting ();
			this.messageSetting78 = new MessageSetting ();
			this.messageSetting79 = new MessageSetting ();
			this.messageSetting80 = new MessageSetting ();
			this.messageSetting81 = new MessageSetting ();
			this.messageSetting82 = new MessageSetting ();
			this.messageSetting83 = new MessageSetting ();
			this.messageSetting84 = new MessageSetting ();
			this.messageSetting85 = new MessageSetting ();
			this.messageSetting86 = new MessageSetting ();
			this.messageSetting87 = new MessageSetting ();
			this.messageSetting88 = new MessageSetting ();
			this.messageSetting89 = new MessageSetting ();
			this.messageSetting90 = new MessageSetting ();
			this.messageButton1 = new MessageButton ();
			this.messageButton2 = new MessageButton ();
			this.messageButton3 = new MessageButton ();
			this.messageButton4 = new MessageButton ();
			this.messageButton5 = new MessageButton ();
			this.messageButton6 = new MessageButton ();
			this.messageButton7 = new MessageButton ();
			this.messageButton8 = new MessageButton ();
			this.messageButton9 = new MessageButton ();
			this.messageButton10 = new MessageButton ();
			FendevioCipher.CipherDataManager cipherDataManager1 = new FendevioCipher.CipherDataManager();
			this.ucSchemaError = new Hand.Fendevio.SchemaCheck.UCSchemaError();
			((System.ComponentModel.ISupportInitialize)(this.mainMenuDataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
			this.ultraGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraTabbedMdiManager1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraDockManager1)).BeginInit();
			this.windowDockingArea2.SuspendLayout();
			this.panel2.SuspendLayout();
			this.dockableWindow1.SuspendLayout();
			this.SuspendLayout();
			// 
			// dataManager1
			// 
			dataManager1.AllCalculate = true;
			dataManager1.Ban = "";
			dataManager1.CheckSaveFileDBList = null;
			dataManager1.CheckSaveFileTreeList = null;
			cipherDataManager1.DataFile = null;
			cipherDataManager1.FilePath = "";
			cipherDataManager1.FileVersion = "";
			cipherDataManager1.IsInUse = false;
			cipherDataManager1.IsKanriTool = false;
			cipherDataManager1.IsReadOnly = false;
			cipherDataManager1.Modified = false;
			cipherDataManager1.Procuct = FendevioCommon2.ProductType.YenAhead;
			cipherDataManager1.ReadOnlyErrorMode = FendevioCommon2.Win32ErrorCode.SuccessCode;
			dataManager1.CipherD = cipherDataManager1;
			dataManager1.DataFile = null;
			dataManager1.Edition = 0;
			dataManager1.ExcludeReCalcChange = false;
			dataManager1.FileEdition = "";
			dataManager1.FilePath = "";
			dataManager1.FileVersion = "";
			dataManager1.InitialShinkokuKubun = "";
			dataManager1.InvokeEvent = true;
			dataManager1.IsCautionAccessAuthority = true;
			dataManager1.IsCautionCloudPrint = true;
			dataManager1.IsCautionCloudPrintPreview = true;
			dataManager1.IsCautionMynumberPreview = true;
			dataManager1.IsCautionMynumberPreview2 = true;
			dataManager1.IsCautionMynumberPrint = true;
			dataManager1.IsCautionMynumberPrint2 = true;
			dataManager1.IsCompress = true;
			dataManager1.IsExistCloudData = true;
			dataManager1.IsHenkanMode = false;
			dataManager1.IsInUse = false;
			dataManager1.IsOldEdition = false;
			dataManager1.IsOverUploadData = false;
			dataManager1.IsReadOnly = false;
			dataManager1.IsSaveSameDirectory = Lambda.CurrentDirecotryConfirmType.CurrentDirectory;
			MyNumberAPI.LinkDataManager linkDataManager1 = new MyNumberAPI.LinkDataManager();
			linkDataManager1.CustomerID = "";
			linkDataManager1.CustomerIDLambda = "";
			linkDataManager1.DataID = "";
			linkDataManager1.Hash = "";
			linkDataManager1.IsAccessAuthority = "";
			linkDataManager1.IsEditAuthority = "";
			linkDataManager1.IsGroupAuthority = true;
			linkDataManager1.IsLogin = false;
			linkDataManager1.IsMenuSignIn = true;
			linkDataManager1.IsUseProxyServer = false;
			linkDataManager1.PaID = "";
			linkDataManager1.Password = "";
			linkDataManager1.ProxyPassword = null;
			linkDataManager1.ProxyUserName = null;
			linkDataManager1.UserID = "";
			linkDataManager1.VerifyKey = "";
			dataManager1.LinkD = linkDataManager1;
			dataManager1.ListAuthorityErr = ((System.Collections.Generic.List<string[]>)(resources.GetObject("dataManager1.ListAuthorityErr")));
			dataManager1.ListBirthErr = ((System.Collections.Generic.List<string[]>)(resources.GetObject("dataManager1.ListBirthErr")));
			dataManager1.ListNotExistMynumber = ((System.Collections.Generic.List<string[]>)(resources.GetObject("dataManager1.ListNotExistMynumber")));
			dataManager1.LoadDBType = Lambda.DBType.SQLite;
			dataManager1.MessageMan = this.messageManagerLambda;
			dataManager1.MessageManKobetu = null;
			dataManager1.ModeSettei = "";
			dataManager1.Modified = false;
			dataManager1.myHash = ((System.Collections.Generic.Dictionary<string, string[]>)(resources.GetObject("dataManager1.myHash")));
			dataManager1.OldTSetVersionUpType = Lambda.OldTSetVersionUpType.HTSET;
			dataManager1.Operation = Lambda.MahoujinOperationType.Normal;
			dataManager1.Product = FendevioCommon2.ProductType.YenAhead;
			dataManager1.ProductID = "";
			dataManager1.ProgressDialog2 = null;
			dataManager1.ReadOnlyErrorMode = FendevioCommon2.Win32ErrorCode.SuccessCode;
			dataManager1.RecalculateFlag = false;
			dataManager1.SaveDBType = Lambda.DBType.SQLiteEncrypt;
			dataManager1.StorageForLoad = null;
			dataManager1.StorageForSave = null;
			dataManager1.Version = "";
			// 
			// UCDataListRecentOpen
			// 
			this.UCDataListRecentOpen.DataManager = dataManager1;
			this.UCDataListRecentOpen.Location = new System.Drawing.Point(222, 193);
			this.UCDataListRecentOpen.Size = new System.Drawing.Size(515, 166);
			// 
			// messageManagerKobetu
			// 
			this.messageManagerKobetu.MessageButtons.AddRange(new MessageButton[] {
            this.messageButton1,
            this.messageButton2,
            this.messageButton3,
            this.messageButton4,
            this.messageButton5,
            this.messageButton6,
            this.messageButton7,
            this.messageButton8,
            this.messageButton9,
            this.messageButton10});
			this.messageManagerKobetu.MessageSettings.AddRange(new MessageSetting[] {
            this.messageSetting1,
            this.messageSetting2,
            this.messageSetting3,
            this.messageSetting4,
            this.messageSetting5,
            this.messageSetting6,
            this.messageSetting7,
            this.messageSetting8,
            this.messageSetting9,
            this.messageSetting10,
            this.messageSetting11,
            this.messageSetting12,
            this.messageSetting13,
            this.messageSetting14,
            this.messageSetting15,
            this.messageSetting16,
            this.messageSetting17,
            this.messageSetting18,
            this.messageSetting19,
            this.messageSetting20,
            this.messageSetting21,
            this.messageSetting22,
            this.messageSetting23,
            this.messageSetting24,
            this.messageSetting25,
            this.messageSetting26,
            this.messageSetting27,
            this.messageSetting28,
            this.messageSetting29,
            this.messageSetting30,
            this.messageSetting31,
            this.messageSetting32,
            this.messageSetting33,
            this.messageSetting34,
            this.messageSetting35,
            this.messageSetting36,
            this.messageSetting37,
            this.messageSetting38,
            this.messageSetting39,
            this.messageSetting40,
            this.messageSetting41,
            this.messageSetting42,
            this.messageSetting43,
            this.messageSetting44,
            this.messageSetting45,
            this.messageSetting46,
            this.messageSetting47,
            this.messageSetting48,
            this.messageSetting49,
            this.messageSetting50,
            this.messageSetting51,
            this.messageSetting52,
            this.messageSetting53,
            this.messageSetting54,
            this.messageSetting55,
            this.messageSetting56,
            this.messageSetting57,
            this.messageSetting58,
            this.messageSetting59,
            this.messageSetting60,
            this.messageSetting61,
            this.messageSetting62,
            this.messageSetting63,
            this.messageSetting64,
            this.messageSetting65,
            this.messageSetting66,
            this.messageSetting67,
            this.messageSetting68,
            this.messageSetting69,
            this.messageSetting70,
            this.messageSetting71,
            this.messageSetting72,
            this.messageSetting73,
            this.messageSetting74,
            this.messageSetting75,
            this.messageSetting76,
            this.messageSetting77,
            this.messageSetting78,
            this.messageSetting79,
            this.messageSetting80,
            this.messageSetting81,
            this.messageSetting82,
            this.messageSetting83,
            this.messageSetting84,
            this.messageSetting85,
            this.messageSetting86,
            this.messageSetting87,
            this.messageSetting88,
            this.messageSetting89,
            this.messageSetting90});
			// 
			// ultraTabbedMdiManager1
			// 
			this.ultraTabbedMdiManager1.TabGroupSettings.ButtonStyle = (Infragistics.Win.UIElementButtonStyle)15;
			this.ultraTabbedMdiManager1.TabGroupSettings.CloseButtonLocation = (Infragistics.Win.UltraWinTabs.TabCloseButtonLocation)2;
			this.ultraTabbedMdiManager1.TabGroupSettings.TabButtonStyle = (Infragistics.Win.UIElementButtonStyle)15;
			this.ultraTabbedMdiManager1.TabGroupSettings.TabStyle = (Infragistics.Win.UltraWinTabs.TabStyle)9;
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			appearance1.BackColor = System.Drawing.Color.AliceBlue;
			appearance1.BackColor2 = System.Drawing.Color.LightBlue;
			appearance1.BackGradientStyle = (Infragistics.Win.GradientStyle)25;
			appearance1.FontData.BoldAsString = "True";
			this.ultraTabbedMdiManager1.TabSettings.ActiveTabAppearance = appearance1;
			this.ultraTabbedMdiManager1.TabSettings.AllowClose = Infragistics.Win.DefaultableBoolean.True;
			this.ultraTabbedMdiManager1.TabSettings.DisplayFormIcon = Infragistics.Win.DefaultableBoolean.True;
			this.ultraTabbedMdiManager1.TabSettings.HotTrack = Infragistics.Win.DefaultableBoolean.True;
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			appearance2.FontData.BoldAsString = "True";
			appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ultraTabbedMdiManager1.TabSettings.HotTrackTabAppearance = appearance2;
			// 
			// ultraDockManager1
			// 
			this.ultraDockManager1.DefaultGroupSettings.ForceSerialization = true;
			this.ultraDockManager1.DefaultPaneSettings.ForceSerialization = true;
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			appearance3.BackColor = System.Drawing.Color.White;
			this.ultraDockManager1.NavigatorSettings.ItemDescriptionAreaAppearance = appearance3;
			this.ultraDockManager1.NavigatorSettings.MdiListCaption = "帳票一覧";
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			appearance4.BackColor = System.Drawing.Color.MidnightBlue;
			appearance4.BackColor2 = System.Drawing.Color.SteelBlue;
			appearance4.BackGradientStyle = (Infragistics.Win.GradientStyle)11;
			appearance4.FontData.SizeInPoints = 12F;
			appearance4.ForeColor = System.Drawing.Color.White;
			this.ultraDockManager1.NavigatorSettings.SelectedItemAppearance = appearance4;
			// 
			// _FormMainBaseAutoHideControl
			// 
			this._FormMainBaseAutoHideControl.Location = new System.Drawing.Point(0, 0);
			this._FormMainBaseAutoHideControl.Size = new System.Drawing.Size(334, 981);
			// 
			// _FormMainBaseUnpinnedTabAreaTop
			// 
			this._FormMainBaseUnpinnedTabAreaTop.Location = new System.Drawing.Point(0, 188);
			this._FormMainBaseUnpinnedTabAreaTop.Size = new System.Drawing.Size(764, 0);
			// 
			// _FormMainBaseUnpinnedTabAreaBottom
			// 
			this._FormMainBaseUnpinnedTabAreaBottom.Size = new System.Drawing.Size(764, 0);
			// 
			// _FormMainBaseUnpinnedTabAreaRight
			// 
			this._FormMainBaseUnpinnedTabAreaRight.Location = new System.Drawing.Point(764, 188);
			this._FormMainBaseUnpinnedTabAreaRight.Size = new System.Drawing.Size(0, 322);
			// 
			// _FormMainBaseUnpinnedTabAreaLeft
			// 
			this._FormMainBaseUnpinnedTabAreaLeft.Location = new System.Drawing.Point(0, 188);
			this._FormMainBaseUnpinnedTabAreaLeft.Size = new System.Drawing.Size(0, 322);
			// 
			// windowDockingArea2
			// 
			this.windowDockingArea2.Location = new System.Drawing.Point(0, 188);
			this.windowDockingArea2.Size = new System.Drawing.Size(205, 322);
			// 
			// dockableWindow2
			// 
			this.dockableWindow2.TabIndex = 56;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.ucSchemaError);
			this.panel2.Size = new System.Drawing.Size(559, 135);
			// 
			// dockableWindow1
			// 
			this.dockableWindow1.Size = new System.Drawing.Size(559, 161);
			this.dockableWindow1.TabIndex = 57;
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.Images.SetKeyName(0, "データの上書き保存.png");
			this.imageList1.Images.SetKeyName(1, "データの新規作成.png");
			this.imageList1.Images.SetKeyName(2, "データを開く.png");
			this.imageList1.Images.SetKeyName(3, "印刷プレビュー.png");
			this.imageList1.Images.SetKeyName(4, "最近開いたデータを開く.png");
			this.imageList1.Images.SetKeyName(5, "魔法陣を終了する.png");
			this.imageList1.Images.SetKeyName(6, "データのステータス変更.png");
			this.imageList1.Images.SetKeyName(7, "データのバックアップ.png");
			this.imageList1.Images.SetKeyName(8, "データのリストア.png");
			this.imageList1.Images.SetKeyName(9, "データを管理する.png");
			this.imageList1.Images.SetKeyName(10, "データを削除.png");
			this.imageList1.Images.SetKeyName(11, "OCR印刷.png");
			this.imageList1.Images.SetKeyName(12, "宛名印刷.png");
			this.imageList1.Images.SetKeyName(13, "印刷.png");
			this.imageList1.Images.SetKeyName(14, "個別印刷.png");
			this.imageList1.Images.SetKeyName(15, "白紙印刷.png");
			this.imageList1.Images.SetKeyName(16, "テキストのコピー.png");
			this.imageList1.Images.SetKeyName(17, "テキストの切り取り.png");
			this.imageList1.Images.SetKeyName(18, "テキストの貼付.png");
			this.imageList1.Images.SetKeyName(19, "リスト選択用のデータ編集.png");
			this.imageList1.Images.SetKeyName(20, "行の挿入.png");
			this.imageList1.Images.SetKeyName(21, "行の削除.png");
			this.imageList1.Images.SetKeyName(22, "行のコピー.png");
			this.imageList1.Images.SetKeyName(23, "行の貼付.png");
			this.imageList1.Images.SetKeyName(24, "行を上へ移動.png");
			this.imageList1.Images.SetKeyName(25, "行を下へ移動.png");
			this.imageList1.Images.SetKeyName(26, "列を挿入.png");
			this.imageList1.Images.SetKeyName(27, "列を削除.png");
			this.imageList1.Images.SetKeyName(28, "列をコピー.png");
			this.imageList1.Images.SetKeyName(29, "列の貼付.png");
			this.imageList1.Images.SetKeyName(30, "列を左へ移動.png");
			this.imageList1.Images.SetKeyName(31, "列を右へ移動.png");
			this.imageList1.Images.SetKeyName(32, "上書き属性の切り替え.png");
			this.imageList1.Images.SetKeyName(33, "帳票の選択、表示順序の設定.png");
			this.imageList1.Images.SetKeyName(34, "バージョン情報画面を開く.png");
			this.imageList1.Images.SetKeyName(35, "ヘルプを開く.png");
			this.imageList1.Images.SetKeyName(36, "ヘルプ目次を開く.png");
			this.imageList1.Images.SetKeyName(37, "プログラムの各種設定.png");
			this.imageList1.Images.SetKeyName(38, "処理の選択.png");
			this.imageList1.Images.SetKeyName(39, "アクティブなウィンドウを閉じる.png");
			this.imageList1.Images.SetKeyName(40, "子ウィンドウのタブ表示オンオフ.png");
			this.imageList1.Images.SetKeyName(41, "ページ設定.png");
			this.imageList1.Images.SetKeyName(42, "次へS.png");
			this.imageList1.Images.SetKeyName(43, "戻るS.png");
			this.imageList1.Images.SetKeyName(44, "help16.gif");
			// 
			// imageList2
			// 
			this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
			this.imageList2.Images.SetKeyName(0, "データの上書き保存.png");
			this.imageList2.Images.SetKeyName(1, "データの新規作成.png");
			this.imageList2.Images.SetKeyName(2, "データを開く.png");
			this.imageList2.Images.SetKeyName(3, "印刷プレビュー.png");
			this.imageList2.Images.SetKeyName(4, "最近開いたデータを開く.png");
			this.imageList2.Images.SetKeyName(5, "魔法陣を終了する.png");
			this.imageList2.Images.SetKeyName(6, "データのステータス変更.png");
			this.imageList2.Images.SetKeyName(7, "データのバックアップ.png");
			this.imageList2.Images.SetKeyName(8, "データのリストア.png");
			this.imageList2.Images.SetKeyName(9, "データを管理する.png");
			this.imageList2.Images.SetKeyName(10, "データを削除.png");
			this.imageList2.Images.SetKeyName(11, "OCR印刷.png");
			this.imageList2.Images.SetKeyName(12, "宛名印刷.png");
			this.imageList2.Images.SetKeyName(13, "印刷.png");
			this.imageList2.Images.SetKeyName(14, "個別印刷.png");
			this.imageList2.Images.SetKeyName(15, "白紙印刷.png");
			this.imageList2.Images.SetKeyName(16, "テキストのコピー.png");
			this.imageList2.Images.SetKeyName(17, "テキストの切り取り.png");
			this.imageList2.Images.SetKeyName(18, "テキストの貼付.png");
			this.imageList2.Images.SetKeyName(19, "リスト選択用のデータ編集.png");
			this.imageList2.Images.SetKeyName(20, "行の挿入.png");
			this.imageList2.Images.SetKeyName(21, "行の削除.png");
			this.imageList2.Images.SetKeyName(22, "行のコピー.png");
			this.imageList2.Images.SetKeyName(23, "行の貼付.png");
			this.imageList2.Images.SetKeyName(24, "行を上へ移動.png");
			this.imageList2.Images.SetKeyName(25, "行を下へ移動.png");
			this.imageList2.Images.SetKeyName(26, "列を挿入.png");
			this.imageList2.Images.SetKeyName(27, "列を削除.png");
			this.imageList2.Images.SetKeyName(28, "列をコピー.png");
			this.imageList2.Images.SetKeyName(29, "列の貼付.png");
			this.imageList2.Images.SetKeyName(30, "列を左へ移動.png");
			this.imageList2.Images.SetKeyName(31, "列を右へ移動.png");
			this.imageList2.Images.SetKeyName(32, "上書き属性の切り替え.png");
			this.imageList2.Images.SetKeyName(33, "帳票の選択、表示順序の設定.png");
			this.imageList2.Images.SetKeyName(34, "バージョン情報画面を開く.png");
			this.imageList2.Images.SetKeyName(35, "ヘルプを開く.png");
			this.imageList2.Images.SetKeyName(36, "ヘルプ目次を開く.png");
			this.imageList2.Images.SetKeyName(37, "プログラムの各種設定.png");
			this.imageList2.Images.SetKeyName(38, "処理の選択.png");
			this.imageList2.Images.SetKeyName(39, "アクティブなウィンドウを閉じる.png");
			this.imageList2.Images.SetKeyName(40, "子ウィンドウのタブ表示オンオフ.png");
			this.imageList2.Images.SetKeyName(41, "ページ設定.png");
			this.imageList2.Images.SetKeyName(42, "次へL.png");
			this.imageList2.Images.SetKeyName(43, "戻るL.png");
			this.imageList2.Images.SetKeyName(44, "help32.gif");
			// 
			// ucSchemaError
			// 
			this.ucSchemaError.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ucSchemaError.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.ucSchemaError.Location = new System.Drawing.Point(0, 0);
			this.ucSchemaError.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.ucSchemaError.MessageMan = null;
			this.ucSchemaError.Name = "ucSchemaError";
			this.ucSchemaError.Size = new System.Drawing.Size(559, 135);
			this.ucSchemaError.TabIndex = 0;
			// 
			// messageSetting1
			// 
			this.messageSetting1.AcceptButton = "OK";
			this.messageSetting1.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting1.Button")));
			this.messageSetting1.CancelButton = "Cancel";
			this.messageSetting1.CheckBoxText = "";
			this.messageSetting1.IconType = FendevioCommon2.MessageIconType.Question;
			this.messageSetting1.ID = "HOTEI001";
			this.messageSetting1.MessageDetail = "";
			this.messageSetting1.MessageMain = "データを削除します。\r\n実行してもよろしいですか？";
			this.messageSetting1.Title = "確認";
			// 
			// messageSetting2
			// 
			this.messageSetting2.AcceptButton = "Yes";
			this.messageSetting2.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting2.Button")));
			this.messageSetting2.CancelButton = "No";
			this.messageSetting2.CheckBoxText = "";
			this.messageSetting2.IconType = FendevioCommon2.MessageIconType.Question;
			this.messageSetting2.ID = "HOTEI002";
			this.messageSetting2.MessageDetail = "";
			this.messageSetting2.MessageMain = "これより前に検索条件に合致するデータはありません\r\n引き続き、最後から検索を行いますか？";
			this.messageSetting2.Title = "前へ検索";
			// 
			// messageSetting3
			// 
			this.messageSetting3.AcceptButton = "Yes";
			this.messageSetting3.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting3.Button")));
			this.messageSetting3.CancelButton = "No";
			this.messageSetting3.CheckBoxText = "";
			this.messageSetting3.IconType = FendevioCommon2.MessageIconType.Question;
			this.messageSetting3.ID = "HOTEI003";
			this.messageSetting3.MessageDetail = "";
			this.messageSetting3.MessageMain = "これより先に検索条件に合致するデータはありません\r\n引き続き、最初から検索を行いますか？";
			this.messageSetting3.Title = "次へ検索";
			// 
			// messageSetting4
			// 
			this.messageSetting4.AcceptButton = "OK";
			this.messageSetting4.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting4.Button")));
			this.messageSetting4.CancelButton = "";
			this.messageSetting4.CheckBoxText = "";
			this.messageSetting4.IconType = FendevioCommon2.MessageIconType.Question;
			this.messageSetting4.ID = "HOTEI004";
			this.messageSetting4.MessageDetail = "";
			this.messageSetting4.MessageMain = "並べ替えが完了しました。";
			this.messageSetting4.Title = "並べ替え";
			// 
			// messageSetting5
			// 
			this.messageSetting5.AcceptButton = "OK";
			this.messageSetting5.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting5.Button")));
			this.messageSetting5.CancelButton = "Cancel";
			this.messageSetting5.CheckBoxText = "";
			this.messageSetting5.IconType = FendevioCommon2.MessageIconType.Question;
			this.messageSetting5.ID = "HOTEI005";
			this.messageSetting5.MessageDetail = "";
			this.messageSetting5.MessageMain = "家族情報に既に入力されている配偶者の所得金額、本人の合計所得の見積額はクリアされます\r\nよろしいですか？";
			this.messageSetting5.Title = "基本情報・確認";
			// 
			// messageSetting6
			// 
			this.messageSetting6.AcceptButton = "OK";
			this.messageSetting6.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting6.Button")));
			this.messageSetting6.CancelButton = "Cancel";
			this.messageSetting6.CheckBoxText = "";
			this.messageSetting6.IconType = FendevioCommon2.MessageIconType.Question;
			this.messageSetting6.ID = "HOTEI006";
			this.messageSetting6.MessageDetail = "";
			this.messageSetting6.MessageMain = "報酬等の支払調書及び所得税徴収高計算書（報酬等）に\r\n既に入力してあるデータはクリアされます。\r\nよろしいですか？";
			this.messageSetting6.Title = "基本情報・確認";
			// 
			// messageSetting7
			// 
			this.messageSetting7.AcceptButton = "OK";
			this.messageSetting7.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting7.Button")));
			this.messageSetting7.CancelButton = "";
			this.messageSetting7.CheckBoxText = "";
			this.messageSetting7.IconType = FendevioCommon2.MessageIconType.Question;
			this.messageSetting7.ID = "HOTEI007";
			this.messageSetting7.MessageDetail = "";
			this.messageSetting7.MessageMain = "合計所得金額が500万円を超えました。\r\n寡婦区分の”寡夫”チェックをクリアします。";
			this.messageSetting7.Title = "源泉徴収簿";
			// 
			// messageSetting8
			// 
			this.messageSetting8.AcceptButton = "OK";
			this.messageSetting8.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting8.Button")));
			this.messageSetting8.CancelButton = "";
			this.messageSetting8.CheckBoxText = "";
			this.messageSetting8.IconType = FendevioCommon2.MessageIconType.Question;
			this.messageSetting8.ID = "HOTEI008";
			this.messageSetting8.MessageDetail = "";
			this.messageSetting8.MessageMain = "合計所得金額が500万円を超えました。\r\n寡婦区分の”特別の寡婦”から”寡婦”へ変更します。";
			this.messageSetting8.Title = "源泉徴収簿";
			// 
			// messageSetting9
			// 
			this.messageSetting9.AcceptButton = "OK";
			this.messageSetting9.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting9.Button")));
			this.messageSetting9.CancelButton = "Cancel";
			this.messageSetting9.CheckBoxText = "";
			this.messageSetting9.IconType = FendevioCommon2.MessageIconType.Question;
			this.messageSetting9.ID = "HOTEI009";
			this.messageSetting9.MessageDetail = "";
			this.messageSetting9.MessageMain = "法定の提出範囲に従って自動設定を行います。よろしいですか？\r\nなお、弁護士等所得税法第204条1項2号に規定する者については、\r\n自動設定を行っていませんので、自動設定後に手動で設定を\r\n行ってください。";
			this.messageSetting9.Title = "税務署提出区分";
			// 
			// messageSetting10
			// 
			this.messageSetting10.AcceptButton = "OK";
			this.messageSetting10.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting10.Button")));
			this.messageSetting10.CancelButton = "Cancel";
			this.messageSetting10.CheckBoxText = "";
			this.messageSetting10.IconType = FendevioCommon2.MessageIconType.Question;
			this.messageSetting10.ID = "HOTEI010";
			this.messageSetting10.MessageDetail = "";
			this.messageSetting10.MessageMain = "実行した場合には、削除した社員の源泉徴収簿など\r\n年末調整のデータも削除されます。\r\n実行してもよろしいですか？";
			this.messageSetting10.Title = "確認";
			// 
			// messageSetting11
			// 
			this.messageSetting11.AcceptButton = "OK";
			this.messageSetting11.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting11.Button")));
			this.messageSetting11.CancelButton = "Cancel";
			this.messageSetting11.CheckBoxText = "";
			this.messageSetting11.IconType = FendevioCommon2.MessageIconType.Question;
			this.messageSetting11.ID = "HOTEI011";
			this.messageSetting11.MessageDetail = "";
			this.messageSetting11.MessageMain = "実行した場合には、削除した受給者の支払調書（報酬料金等）\r\nや支払毎入力のデータも削除されます。\r\n実行してもよろしいですか？";
			this.messageSetting11.Title = "確認";
			// 
			// messageSetting12
			// 
			this.messageSetting12.AcceptButton = "OK";
			this.messageSetting12.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting12.Button")));
			this.messageSetting12.CancelButton = "Cancel";
			this.messageSetting12.CheckBoxText = "";
			this.messageSetting12.IconType = FendevioCommon2.MessageIconType.Question;
			this.messageSetting12.ID = "HOTEI012";
			this.messageSetting12.MessageDetail = "";
			this.messageSetting12.MessageMain = "eLTAXを利用する場合、市町村情報にeLTAX用の提出先地方\r\n公共団体の設定が必要になります。　\r\n市町村情報の入力画面を開きます。よろしいですか？";
			this.messageSetting12.Title = "基本情報";
			// 
			// messageSetting13
			// 
			this.messageSetting13.AcceptButton = "OK";
			this.messageSetting13.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting13.Button")));
			this.messageSetting13.CancelButton = "Cancel";
			this.messageSetting13.CheckBoxText = "";
			this.messageSetting13.IconType = FendevioCommon2.MessageIconType.Question;
			this.messageSetting13.ID = "HOTEI013";
			this.messageSetting13.MessageDetail = "";
			this.messageSetting13.MessageMain = "データを上書きしてもよろしいですか？";
			this.messageSetting13.Title = "源泉徴収簿・個別入力";
			// 
			// messageSetting14
			// 
			this.messageSetting14.AcceptButton = "OK";
			this.messageSetting14.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting14.Button")));
			this.messageSetting14.CancelButton = "";
			this.messageSetting14.CheckBoxText = "";
			this.messageSetting14.IconType = FendevioCommon2.MessageIconType.Question;
			this.messageSetting14.ID = "HOTEI014";
			this.messageSetting14.MessageDetail = "";
			this.messageSetting14.MessageMain = "データが多くてこれ以上挿入できません。";
			this.messageSetting14.Title = "行挿入";
			// 
			// messageSetting15
			// 
			this.messageSetting15.AcceptButton = "OK";
			this.messageSetting15.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting15.Button")));
			this.messageSetting15.CancelButton = "Cancel";
			this.messageSetting15.CheckBoxText = "";
			this.messageSetting15.IconType = FendevioCommon2.MessageIconType.Question;
			this.messageSetting15.ID = "HOTEI015";
			this.messageSetting15.MessageDetail = "";
			this.messageSetting15.MessageMain = "データを上書きしますか？";
			this.messageSetting15.Title = "行コピー";
			// 
			// messageSetting16
			// 
			this.messageSetting16.AcceptButton = "OK";
			this.messageSetting16.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting16.Button")));
			this.messageSetting16.CancelButton = "Cancel";
			this.messageSetting16.CheckBoxText = "";
			this.messageSetting16.IconType = FendevioCommon2.MessageIconType.Question;
			this.messageSetting16.ID = "HOTEI016";
			this.messageSetting16.MessageDetail = "";
			this.messageSetting16.MessageMain = "市町村情報のeLTAX用地方公共団体の設定が\r\nすべてクリアされます。　よろしいですか？";
			this.messageSetting16.Title = "基本情報";
			// 
			// messageSetting17
			// 
			this.messageSetting17.AcceptButton = "Yes";
			this.messageSetting17.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting17.Button")));
			this.messageSetting17.CancelButton = "No";
			this.messageSetting17.CheckBoxText = "";
			this.messageSetting17.IconType = FendevioCommon2.MessageIconType.Question;
			this.messageSetting17.ID = "HOTEI017";
			this.messageSetting17.MessageDetail = "";
			this.messageSetting17.MessageMain = "源泉徴収票や支払調書の[前回提出分]に表示されている内容について、編集を行えるように属性を変更します\r\nよろしいですか？\r\n\r\n編集を行えるようにした場合、入力属性に変更された項目は、元の計算属性に戻すことができませんのでご注意ください";
			this.messageSetting17.Title = "基本情報";
			// 
			// messageSetting18
			// 
			this.messageSetting18.AcceptButton = "OK";
			this.messageSetting18.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting18.Button")));
			this.messageSetting18.CancelButton = "";
			this.messageSetting18.CheckBoxText = "";
			this.messageSetting18.IconType = FendevioCommon2.MessageIconType.Information;
			this.messageSetting18.ID = "HOTEI018";
			this.messageSetting18.MessageDetail = "テキストファイルの出力時にエラーが発生しました。\r\nパソコンが不安定になっている可能性もありますので、いったんパソコンを再起動して、再度魔法陣を起動しなおしてください。\r\n\r\n<0>\r\n\r\n<1>";
			this.messageSetting18.MessageMain = "テキストファイルの出力時にエラーが発生しました\r\nテキストファイルの出力ができませんでした";
			this.messageSetting18.Title = "テキストファイルの出力エラー";
			// 
			// messageSetting19
			// 
			this.messageSetting19.AcceptButton = "OK";
			this.messageSetting19.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting19.Button")));
			this.messageSetting19.CancelButton = "";
			this.messageSetting19.CheckBoxText = "";
			this.messageSetting19.IconType = FendevioCommon2.MessageIconType.Information;
			this.messageSetting19.ID = "HOTEI019";
			this.messageSetting19.MessageDetail = "テキストファイルの出力場所にデータを書き込むアクセス権限があるか\r\nライトプロテクトされていないか\r\nディスクの準備ができているか\r\n\r\n確認してください。\r\n\r\n<0>\r\n\r\n<1>";
			this.messageSetting19.MessageMain = "テキストファイルの出力時にエラーが発生しました\r\nテキストファイルの出力ができませんでした";
			this.messageSetting19.Title = "テキストファイルの出力エラー";
			// 
			// messageSetting20
			// 
			this.messageSetting20.AcceptButton = "OK";
			this.messageSetting20.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting20.Button")));
			this.messageSetting20.CancelButton = "";
			this.messageSetting20.CheckBoxText = "";
			this.messageSetting20.IconType = FendevioCommon2.MessageIconType.Information;
			this.messageSetting20.ID = "HOTEI020";
			this.messageSetting20.MessageDetail = "データ保存場所がネットワーク上の他のパソコンにある場合、ネットワークの接続、そのパソコンの準備ができているか\r\n\r\n確認してください。\r\n\r\n<0>\r\n\r\n<1>";
			this.messageSetting20.MessageMain = "テキストファイルの出力時にエラーが発生しました\r\nテキストファイルの出力ができませんでした";
			this.messageSetting20.Title = "テキストファイルの出力エラー";
			// 
			// messageSetting21
			// 
			this.messageSetting21.AcceptButton = "OK";
			this.messageSetting21.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting21.Button")));
			this.messageSetting21.CancelButton = "";
			this.messageSetting21.CheckBoxText = "";
			this.messageSetting21.IconType = FendevioCommon2.MessageIconType.Information;
			this.messageSetting21.ID = "HOTEI021";
			this.messageSetting21.MessageDetail = "テキストファイルの出力場所の空き容量が十分あるか確認してください。\r\n空き容量を確保した後、再度データ保存してください。\r\n\r\n<0>\r\n\r\n<1>";
			this.messageSetting21.MessageMain = "テキストファイルの出力時にエラーが発生しました\r\nテキストファイルの出力ができませんでした";
			this.messageSetting21.Title = "テキストファイルの出力エラー";
			// 
			// messageSetting22
			// 
			this.messageSetting22.AcceptButton = "OK";
			this.messageSetting22.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting22.Button")));
			this.messageSetting22.CancelButton = "";
			this.messageSetting22.CheckBoxText = "";
			this.messageSetting22.IconType = FendevioCommon2.MessageIconType.Information;
			this.messageSetting22.ID = "HOTEI022";
			this.messageSetting22.MessageDetail = "テキストファイルの出力時にエラーが発生しました。\r\n確認後、再度テキストファイルの出力を実行してください。\r\n\r\n<0>\r\n\r\n<1>";
			this.messageSetting22.MessageMain = "テキストファイルの出力時にエラーが発生しました\r\nテキストファイルの出力ができませんでした";
			this.messageSetting22.Title = "テキストファイルの出力エラー";
			// 
			// messageSetting23
			// 
			this.messageSetting23.AcceptButton = "OK";
			this.messageSetting23.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting23.Button")));
			this.messageSetting23.CancelButton = "";
			this.messageSetting23.CheckBoxText = "";
			this.messageSetting23.IconType = FendevioCommon2.MessageIconType.Question;
			this.messageSetting23.ID = "HOTEI023";
			this.messageSetting23.MessageDetail = "テキストファイルの出力が完了しました\r\n\r\nファイル名：<0>\r\nパス名：<1>";
			this.messageSetting23.MessageMain = "テキストファイルの出力が完了しました";
			this.messageSetting23.Title = "テキストファイルの出力";
			// 
			// messageSetting24
			// 
			this.messageSetting24.AcceptButton = "Yes024";
			this.messageSetting24.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting24.Button")));
			this.messageSetting24.CancelButton = "Cancel024";
			this.messageSetting24.CheckBoxText = "";
			this.messageSetting24.IconType = FendevioCommon2.MessageIconType.Warning;
			this.messageSetting24.ID = "HOTEI024";
			this.messageSetting24.MessageDetail = "出力先のフォルダに同じ名前のファイルが存在します。\r\n\r\nファイル名：<0>\r\nパス名：<1>";
			this.messageSetting24.MessageMain = "このフォルダには既に<0>ファイルが存在します。\r\n上書きしますか？";
			this.messageSetting24.Title = "上書確認";
			// 
			// messageSetting25
			// 
			this.messageSetting25.AcceptButton = "OK";
			this.messageSetting25.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting25.Button")));
			this.messageSetting25.CancelButton = "";
			this.messageSetting25.CheckBoxText = "";
			this.messageSetting25.IconType = FendevioCommon2.MessageIconType.Information;
			this.messageSetting25.ID = "HOTEI025";
			this.messageSetting25.MessageDetail = "データが選択されていません。";
			this.messageSetting25.MessageMain = "データが選択されていません。";
			this.messageSetting25.Title = "確認";
			// 
			// messageSetting26
			// 
			this.messageSetting26.AcceptButton = "OK";
			this.messageSetting26.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting26.Button")));
			this.messageSetting26.CancelButton = "";
			this.messageSetting26.CheckBoxText = "";
			this.messageSetting26.IconType = FendevioCommon2.MessageIconType.Information;
			this.messageSetting26.ID = "HOTEI026";
			this.messageSetting26.MessageDetail = "市町村データがありませんのでテキスト出力ができません。";
			this.messageSetting26.MessageMain = "市町村データがありませんのでテキスト出力ができません。";
			this.messageSetting26.Title = "テキストファイルの出力エラー";
			// 
			// messageSetting27
			// 
			this.messageSetting27.AcceptButton = "OK";
			this.messageSetting27.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting27.Button")));
			this.messageSetting27.CancelButton = "Cancel";
			this.messageSetting27.CheckBoxText = "";
			this.messageSetting27.IconType = FendevioCommon2.MessageIconType.Question;
			this.messageSetting27.ID = "HOTEI027";
			this.messageSetting27.MessageDetail = "";
			this.messageSetting27.MessageMain = "この市町村名をブランクにすると、社員情報の提出市町村で既にその市町村が設定されている社員がいる場合、その設定が解除されますが、よろしいですか？　　　　　";
			this.messageSetting27.Title = "市町村情報";
			// 
			// messageSetting28
			// 
			this.messageSetting28.AcceptButton = "OK";
			this.messageSetting28.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting28.Button")));
			this.messageSetting28.CancelButton = "";
			this.messageSetting28.CheckBoxText = "";
			this.messageSetting28.IconType = FendevioCommon2.MessageIconType.Information;
			this.messageSetting28.ID = "HOTEI028";
			this.messageSetting28.MessageDetail = "基本情報で法人名が入力されていません。処理を中断します。";
			this.messageSetting28.MessageMain = "基本情報で法人名が入力されていません。処理を中断します。";
			this.messageSetting28.Title = "テキストファイルの出力エラー";
			// 
			// messageSetting29
			// 
			this.messageSetting29.AcceptButton = "OK";
			this.messageSetting29.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting29.Button")));
			this.messageSetting29.CancelButton = "Cancel";
			this.messageSetting29.CheckBoxText = "";
			this.messageSetting29.IconType = FendevioCommon2.MessageIconType.Question;
			this.messageSetting29.ID = "HOTEI029";
			this.messageSetting29.MessageDetail = "";
			this.messageSetting29.MessageMain = "一人別入力の内容が変更されています。支払毎入力の並べ替えを行いますか？　　　　";
			this.messageSetting29.Title = "一人別入力";
			// 
			// messageSetting30
			// 
			this.messageSetting30.AcceptButton = "OK";
			this.messageSetting30.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting30.Button")));
			this.messageSetting30.CancelButton = "";
			this.messageSetting30.CheckBoxText = "";
			this.messageSetting30.IconType = FendevioCommon2.MessageIconType.Question;
			this.messageSetting30.ID = "HOTEI030";
			this.messageSetting30.MessageDetail = "";
			this.messageSetting30.MessageMain = "合計所得金額が65万円を超えました。\r\n勤労学生チェックをクリアします。";
			this.messageSetting30.Title = "源泉徴収簿";
			// 
			// messageSetting31
			// 
			this.messageSetting31.AcceptButton = "OK";
			this.messageSetting31.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting31.Button")));
			this.messageSetting31.CancelButton = "";
			this.messageSetting31.CheckBoxText = "";
			this.messageSetting31.IconType = FendevioCommon2.MessageIconType.Question;
			this.messageSetting31.ID = "HOTEI031";
			this.messageSetting31.MessageDetail = "異動があった法定調書の異動区分を異動なし以外に変更してください。";
			this.messageSetting31.MessageMain = "異動があった法定調書とその合計表はありません。";
			this.messageSetting31.Title = "白紙印刷";
			// 
			// messageSetting32
			// 
			this.messageSetting32.AcceptButton = "OK";
			this.messageSetting32.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting32.Button")));
			this.messageSetting32.CancelButton = "";
			this.messageSetting32.CheckBoxText = "";
			this.messageSetting32.IconType = FendevioCommon2.MessageIconType.Information;
			this.messageSetting32.ID = "HOTEI032";
			this.messageSetting32.MessageDetail = "<0>";
			this.messageSetting32.MessageMain = "読込中にエラーが発生しました（※詳細参照）\r\n読込処理を中止します";
			this.messageSetting32.Title = "テキストファイルの読込エラー";
			// 
			// messageSetting33
			// 
			this.messageSetting33.AcceptButton = "Yes";
			this.messageSetting33.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting33.Button")));
			this.messageSetting33.CancelButton = "No";
			this.messageSetting33.CheckBoxText = "";
			this.messageSetting33.IconType = FendevioCommon2.MessageIconType.Warning;
			this.messageSetting33.ID = "HOTEI033";
			this.messageSetting33.MessageDetail = resources.GetString("messageSetting33.MessageDetail");
			this.messageSetting33.MessageMain = "読込中にエラーが発生しました（※詳細参照）\r\n読込処理を続行しますか？";
			this.messageSetting33.Title = "テキストファイルの読込エラー";
			// 
			// messageSetting34
			// 
			this.messageSetting34.AcceptButton = "OK";
			this.messageSetting34.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting34.Button")));
			this.messageSetting34.CancelButton = "";
			this.messageSetting34.CheckBoxText = "";
			this.messageSetting34.IconType = FendevioCommon2.MessageIconType.Question;
			this.messageSetting34.ID = "HOTEI034";
			this.messageSetting34.MessageDetail = "テキストファイルの読込が完了しました\r\n\r\nファイル名：<0>\r\nパス名：<1>";
			this.messageSetting34.MessageMain = "テキストファイルの読込が完了しました";
			this.messageSetting34.Title = "テキストファイルの読込";
			// 
			// messageSetting35
			// 
			this.messageSetting35.AcceptButton = "OK";
			this.messageSetting35.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting35.Button")));
			this.messageSetting35.CancelButton = "";
			this.messageSetting35.CheckBoxText = "";
			this.messageSetting35.IconType = FendevioCommon2.MessageIconType.Question;
			this.messageSetting35.ID = "HOTEI035";
			this.messageSetting35.MessageDetail = "";
			this.messageSetting35.MessageMain = "<0>へのアクセスが拒否されました。\r\nデータ格納場所の準備ができていません。\r\n処理を中止します。";
			this.messageSetting35.Title = "データ格納場所の指定";
			// 
			// messageSetting36
			// 
			this.messageSetting36.AcceptButton = "OK";
			this.messageSetting36.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting36.Button")));
			this.messageSetting36.CancelButton = "";
			this.messageSetting36.CheckBoxText = "";
			this.messageSetting36.IconType = FendevioCommon2.MessageIconType.Question;
			this.messageSetting36.ID = "HOTEI036";
			this.messageSetting36.MessageDetail = "";
			this.messageSetting36.MessageMain = "対象となるファイルが存在しません。\r\n読込処理を中止します。";
			this.messageSetting36.Title = "テキストファイルの読込エラー";
			// 
			// messageSetting37
			// 
			this.messageSetting37.AcceptButton = "Yes";
			this.messageSetting37.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting37.Button")));
			this.messageSetting37.CancelButton = "No";
			this.messageSetting37.CheckBoxText = "";
			this.messageSetting37.IconType = FendevioCommon2.MessageIconType.Question;
			this.messageSetting37.ID = "HOTEI037";
			this.messageSetting37.MessageDetail = "";
			this.messageSetting37.MessageMain = "年調区分を「甲欄（年調なし）」にしますか？";
			this.messageSetting37.Title = "確認";
			// 
			// messageSetting38
			// 
			this.messageSetting38.AcceptButton = "OK";
			this.messageSetting38.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting38.Button")));
			this.messageSetting38.CancelButton = "Cancel";
			this.messageSetting38.CheckBoxText = "";
			this.messageSetting38.IconType = FendevioCommon2.MessageIconType.Question;
			this.messageSetting38.ID = "HOTEI038";
			this.messageSetting38.MessageDetail = "";
			this.messageSetting38.MessageMain = "報酬等の支払調書を作成するには受給者の登録が必要となります。\r\n受給者(報酬料金等)情報の画面を開きます。　よろしいですか？";
			this.messageSetting38.Title = "確認";
			// 
			// messageSetting39
			// 
			this.messageSetting39.AcceptButton = "OK";
			this.messageSetting39.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting39.Button")));
			this.messageSetting39.CancelButton = "";
			this.messageSetting39.CheckBoxText = "";
			this.messageSetting39.IconType = FendevioCommon2.MessageIconType.Error;
			this.messageSetting39.ID = "HOTEI039";
			this.messageSetting39.MessageDetail = "<1>。\r\n再度ファイルを指定しなおして下さい。";
			this.messageSetting39.MessageMain = "指定されたファイルを読み込みできません\r\nファイルパス名：<0>";
			this.messageSetting39.Title = "テキストファイルの読込エラー";
			// 
			// messageSetting40
			// 
			this.messageSetting40.AcceptButton = "OK";
			this.messageSetting40.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting40.Button")));
			this.messageSetting40.CancelButton = "";
			this.messageSetting40.CheckBoxText = "";
			this.messageSetting40.IconType = FendevioCommon2.MessageIconType.Error;
			this.messageSetting40.ID = "HOTEI040";
			this.messageSetting40.MessageDetail = "指定されたファイルはインポートできません。\r\n<1>";
			this.messageSetting40.MessageMain = "指定されたファイルはインポートできません\r\nファイルパス名：<0>";
			this.messageSetting40.Title = "テキストファイルの読込エラー";
			// 
			// messageSetting41
			// 
			this.messageSetting41.AcceptButton = "OK";
			this.messageSetting41.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting41.Button")));
			this.messageSetting41.CancelButton = "";
			this.messageSetting41.CheckBoxText = "";
			this.messageSetting41.IconType = FendevioCommon2.MessageIconType.Information;
			this.messageSetting41.ID = "HOTEI041";
			this.messageSetting41.MessageDetail = "ファイルの読込時にエラーが発生しました。\r\n確認後、再度ファイルを指定しなおして下さい。\r\n\r\n<0>\r\n\r\n<1>";
			this.messageSetting41.MessageMain = "ファイルの読込時にエラーが発生しました\r\nファイルの読込ができませんでした";
			this.messageSetting41.Title = "テキストファイルの読込エラー";
			// 
			// messageSetting42
			// 
			this.messageSetting42.AcceptButton = "OK";
			this.messageSetting42.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting42.Button")));
			this.messageSetting42.CancelButton = "";
			this.messageSetting42.CheckBoxText = "";
			this.messageSetting42.IconType = FendevioCommon2.MessageIconType.Error;
			this.messageSetting42.ID = "HOTEI042";
			this.messageSetting42.MessageDetail = "";
			this.messageSetting42.MessageMain = "インポートファイルの指定がありません\r\n";
			this.messageSetting42.Title = "テキストファイルの読込エラー";
			// 
			// messageSetting43
			// 
			this.messageSetting43.AcceptButton = "OK";
			this.messageSetting43.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting43.Button")));
			this.messageSetting43.CancelButton = "";
			this.messageSetting43.CheckBoxText = "";
			this.messageSetting43.IconType = FendevioCommon2.MessageIconType.Error;
			this.messageSetting43.ID = "HOTEI043";
			this.messageSetting43.MessageDetail = "";
			this.messageSetting43.MessageMain = "必須項目が選択されていません\r\n必須項目を選択し、再度［開始］ボタンを押してください";
			this.messageSetting43.Title = "テキストファイルの読込エラー";
			// 
			// messageSetting44
			// 
			this.messageSetting44.AcceptButton = "Yes";
			this.messageSetting44.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting44.Button")));
			this.messageSetting44.CancelButton = "No";
			this.messageSetting44.CheckBoxText = "";
			this.messageSetting44.IconType = FendevioCommon2.MessageIconType.Question;
			this.messageSetting44.ID = "HOTEI044";
			this.messageSetting44.MessageDetail = "「はい」・・・選択している「インポート形式」を削除します\r\n「いいえ」・・・削除を中止します";
			this.messageSetting44.MessageMain = "インポート形式「<0>」\r\nを削除しますか？";
			this.messageSetting44.Title = "形式の削除確認";
			// 
			// messageSetting45
			// 
			this.messageSetting45.AcceptButton = "OK";
			this.messageSetting45.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting45.Button")));
			this.messageSetting45.CancelButton = "Cancel";
			this.messageSetting45.CheckBoxText = "";
			this.messageSetting45.IconType = FendevioCommon2.MessageIconType.Question;
			this.messageSetting45.ID = "HOTEI045";
			this.messageSetting45.MessageDetail = "";
			this.messageSetting45.MessageMain = "不動産関係の支払調書を作成するには受給者の登録が必要となります。\r\n受給者(不動産)情報の画面を開きます。　よろしいですか？";
			this.messageSetting45.Title = "確認";
			// 
			// messageSetting46
			// 
			this.messageSetting46.AcceptButton = "OK";
			this.messageSetting46.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting46.Button")));
			this.messageSetting46.CancelButton = "";
			this.messageSetting46.CheckBoxText = "";
			this.messageSetting46.IconType = FendevioCommon2.MessageIconType.Question;
			this.messageSetting46.ID = "HOTEI046";
			this.messageSetting46.MessageDetail = "";
			this.messageSetting46.MessageMain = "提出日が28年以降になったため、「提出媒体」をクリアします。\r\n「MT」「CMT」以外の提出媒体をリストから選択し直してください。";
			this.messageSetting46.Title = "<0>";
			// 
			// messageSetting47
			// 
			this.messageSetting47.AcceptButton = "OK";
			this.messageSetting47.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting47.Button")));
			this.messageSetting47.CancelButton = "";
			this.messageSetting47.CheckBoxText = "";
			this.messageSetting47.IconType = FendevioCommon2.MessageIconType.Question;
			this.messageSetting47.ID = "HOTEI047";
			this.messageSetting47.MessageDetail = "テキストファイルの出力が完了しました\n\nファイル名：<0>\nパス名：<1>";
			this.messageSetting47.MessageMain = "ＣＳＶファイルの出力が完了しました";
			this.messageSetting47.Title = "ファイルの出力";
			// 
			// messageSetting48
			// 
			this.messageSetting48.AcceptButton = "OK";
			this.messageSetting48.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting48.Button")));
			this.messageSetting48.CancelButton = "";
			this.messageSetting48.CheckBoxText = "";
			this.messageSetting48.IconType = FendevioCommon2.MessageIconType.Question;
			this.messageSetting48.ID = "HOTEI048";
			this.messageSetting48.MessageDetail = "ＣＳＶファイルの読込が完了しました\n\nファイル名：<0>\nパス名：<1>";
			this.messageSetting48.MessageMain = "ＣＳＶファイルの読込が完了しました";
			this.messageSetting48.Title = "ファイルの読込";
			// 
			// messageSetting49
			// 
			this.messageSetting49.AcceptButton = "Yes024";
			this.messageSetting49.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting49.Button")));
			this.messageSetting49.CancelButton = "Cancel024";
			this.messageSetting49.CheckBoxText = "";
			this.messageSetting49.IconType = FendevioCommon2.MessageIconType.Warning;
			this.messageSetting49.ID = "HOTEI049";
			this.messageSetting49.MessageDetail = "出力先のフォルダに同じ名前のファイルが存在します。\n\nファイル名：<0>\nパス名：<1>";
			this.messageSetting49.MessageMain = "このフォルダには既に<0>ファイルが存在します。\r\n上書きしますか？";
			this.messageSetting49.Title = "上書確認";
			// 
			// messageSetting50
			// 
			this.messageSetting50.AcceptButton = "Yes";
			this.messageSetting50.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting50.Button")));
			this.messageSetting50.CancelButton = "No";
			this.messageSetting50.CheckBoxText = "";
			this.messageSetting50.IconType = FendevioCommon2.MessageIconType.Warning;
			this.messageSetting50.ID = "HOTEI050";
			this.messageSetting50.MessageDetail = resources.GetString("messageSetting50.MessageDetail");
			this.messageSetting50.MessageMain = "読込中にエラーが発生しました（※詳細参照）\n読込処理を続行しますか？";
			this.messageSetting50.Title = "ファイルの読込エラー";
			// 
			// messageSetting51
			// 
			this.messageSetting51.AcceptButton = "Yes";
			this.messageSetting51.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting51.Button")));
			this.messageSetting51.CancelButton = "";
			this.messageSetting51.CheckBoxText = "";
			this.messageSetting51.IconType = FendevioCommon2.MessageIconType.Warning;
			this.messageSetting51.ID = "HOTEI051";
			this.messageSetting51.MessageDetail = resources.GetString("messageSetting51.MessageDetail");
			this.messageSetting51.MessageMain = "個人番号（法人番号）の登録履歴がある者の氏名が変更されました\r\n個人番号（法人番号）を引き継ぎますか？";
			this.messageSetting51.Title = "確認";
			// 
			// messageSetting52
			// 
			this.messageSetting52.AcceptButton = "OK";
			this.messageSetting52.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting52.Button")));
			this.messageSetting52.CancelButton = "";
			this.messageSetting52.CheckBoxText = "";
			this.messageSetting52.IconType = FendevioCommon2.MessageIconType.Question;
			this.messageSetting52.ID = "HOTEI052";
			this.messageSetting52.MessageDetail = "";
			this.messageSetting52.MessageMain = "<0>対象となる<1>が存在しません";
			this.messageSetting52.Title = "確認";
			// 
			// messageSetting53
			// 
			this.messageSetting53.AcceptButton = "OK";
			this.messageSetting53.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting53.Button")));
			this.messageSetting53.CancelButton = "";
			this.messageSetting53.CheckBoxText = "";
			this.messageSetting53.IconType = FendevioCommon2.MessageIconType.Question;
			this.messageSetting53.ID = "HOTEI053";
			this.messageSetting53.MessageDetail = "";
			this.messageSetting53.MessageMain = "28年分以降の訂正データの作成は27年改訂版では未対応です";
			this.messageSetting53.Title = "確認";
			// 
			// messageSetting54
			// 
			this.messageSetting54.AcceptButton = "OK";
			this.messageSetting54.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting54.Button")));
			this.messageSetting54.CancelButton = "Cancel";
			this.messageSetting54.CheckBoxText = "";
			this.messageSetting54.IconType = FendevioCommon2.MessageIconType.Question;
			this.messageSetting54.ID = "HOTEI054";
			this.messageSetting54.MessageDetail = "給与所得の源泉徴収票の摘要欄は、旧様式と新様式で文字数が異なります。\r\n　・旧様式（27年以前）…各行全角40文字（１行目は全角20文字）\r\n　・新様式（28年以降）…各行全角46文字";
			this.messageSetting54.MessageMain = "年分を27年以前に変更した場合には、給与所得の源泉徴収票の摘要欄のうち、各行全角40文字（１行目は全角20文字）を超える部分は削除されます\r\n変更してもよろしいですか？";
			this.messageSetting54.Title = "確認";
			// 
			// messageSetting55
			// 
			this.messageSetting55.AcceptButton = "OK";
			this.messageSetting55.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting55.Button")));
			this.messageSetting55.CancelButton = "";
			this.messageSetting55.CheckBoxText = "";
			this.messageSetting55.IconType = FendevioCommon2.MessageIconType.Question;
			this.messageSetting55.ID = "HOTEI055";
			this.messageSetting55.MessageDetail = "";
			this.messageSetting55.MessageMain = "同名の市区町村が既に登録されています\r\n登録内容の確認を行ってください";
			this.messageSetting55.Title = "確認";
			// 
			// messageSetting56
			// 
			this.messageSetting56.AcceptButton = "Yes";
			this.messageSetting56.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting56.Button")));
			this.messageSetting56.CancelButton = "No";
			this.messageSetting56.CheckBoxText = "";
			this.messageSetting56.IconType = FendevioCommon2.MessageIconType.Question;
			this.messageSetting56.ID = "HOTEI056";
			this.messageSetting56.MessageDetail = "";
			this.messageSetting56.MessageMain = "この市町村は社員情報の「提出市町村」に使用されています\r\n削除してもよろしいですか？";
			this.messageSetting56.Title = "確認";
			// 
			// messageSetting57
			// 
			this.messageSetting57.AcceptButton = "OK";
			this.messageSetting57.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting57.Button")));
			this.messageSetting57.CancelButton = "";
			this.messageSetting57.CheckBoxText = "";
			this.messageSetting57.IconType = FendevioCommon2.MessageIconType.Error;
			this.messageSetting57.ID = "HOTEI057";
			this.messageSetting57.MessageDetail = "";
			this.messageSetting57.MessageMain = "「<0>個人(法人)番号」が未入力です\r\n入力内容の確認を行ってください";
			this.messageSetting57.Title = "確認";
			// 
			// messageSetting58
			// 
			this.messageSetting58.AcceptButton = "OK";
			this.messageSetting58.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting58.Button")));
			this.messageSetting58.CancelButton = "";
			this.messageSetting58.CheckBoxText = "";
			this.messageSetting58.IconType = FendevioCommon2.MessageIconType.Question;
			this.messageSetting58.ID = "HOTEI059";
			this.messageSetting58.MessageDetail = "以下の支払調書で使用（選択）されている受給者は削除することができません。\r\n削除するには、まず支払調書から削除した上で処理を行ってください。\r\n　・不動産の使用料等の支払調書\r\n　・不動産等の譲受けの対価の支払調書\r\n　・不動産等のあっせん手数料の支払調書";
			this.messageSetting58.MessageMain = "この受給者は「不動産の使用料等の支払調書」などで使用されているため、削除することができません";
			this.messageSetting58.Title = "確認";
			// 
			// messageSetting59
			// 
			this.messageSetting59.AcceptButton = "Yes";
			this.messageSetting59.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting59.Button")));
			this.messageSetting59.CancelButton = "";
			this.messageSetting59.CheckBoxText = "";
			this.messageSetting59.IconType = FendevioCommon2.MessageIconType.Warning;
			this.messageSetting59.ID = "HOTEI060";
			this.messageSetting59.MessageDetail = "「はい」・・・・誤字の訂正等による氏名変更の場合に選択します\r\n「いいえ」・・・別の者として登録しなおす場合に選択します\r\n　　　　　　　　変更前の氏名で登録していたマイナンバー等の情報が不要となる場合には、\r\n　　　　　　　　魔法陣会員サイトから削除してください";
			this.messageSetting59.MessageMain = "魔法陣会員サイトに登録されている者の氏名が変更されました\r\nマイナンバーなどの登録情報を引き続きますか？";
			this.messageSetting59.Title = "確認";
			// 
			// messageSetting60
			// 
			this.messageSetting60.AcceptButton = "OK";
			this.messageSetting60.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting60.Button")));
			this.messageSetting60.CancelButton = "Cancel";
			this.messageSetting60.CheckBoxText = "";
			this.messageSetting60.IconType = FendevioCommon2.MessageIconType.Question;
			this.messageSetting60.ID = "HOTEI061";
			this.messageSetting60.MessageDetail = "";
			this.messageSetting60.MessageMain = "特別徴収税額通知の受取方法に入力してある「格納通知先\r\nメールアドレス」はクリアされます\r\nよろしいですか？";
			this.messageSetting60.Title = "確認";
			// 
			// messageSetting61
			// 
			this.messageSetting61.AcceptButton = "OK";
			this.messageSetting61.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting61.Button")));
			this.messageSetting61.CancelButton = "";
			this.messageSetting61.CheckBoxText = "";
			this.messageSetting61.IconType = FendevioCommon2.MessageIconType.Question;
			this.messageSetting61.ID = "HOTEI062";
			this.messageSetting61.MessageDetail = "";
			this.messageSetting61.MessageMain = "検索条件に合致する者はいません\r\n検索条件を指定し直してください";
			this.messageSetting61.Title = "絞込表示";
			// 
			// messageSetting62
			// 
			this.messageSetting62.AcceptButton = "OK";
			this.messageSetting62.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting62.Button")));
			this.messageSetting62.CancelButton = "";
			this.messageSetting62.CheckBoxText = "";
			this.messageSetting62.IconType = FendevioCommon2.MessageIconType.Question;
			this.messageSetting62.ID = "HOTEI064";
			this.messageSetting62.MessageDetail = "受入処理を行う場合には、「新規」ボタンよりデータを新たに追加した上で処理を行ってください。";
			this.messageSetting62.MessageMain = "既にマイナンバーが登録されている退職者については、受入処理を行うことはできません";
			this.messageSetting62.Title = "確認";
			// 
			// messageSetting63
			// 
			this.messageSetting63.AcceptButton = "Cancel";
			this.messageSetting63.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting63.Button")));
			this.messageSetting63.CancelButton = "Cancel";
			this.messageSetting63.CheckBoxText = "";
			this.messageSetting63.IconType = FendevioCommon2.MessageIconType.Question;
			this.messageSetting63.ID = "HOTEI065";
			this.messageSetting63.MessageDetail = "マイナンバーの訂正を行う者が次のいずれかに該当する場合には、帳票に前回記載されていたマイナンバーが必要となりますので、[マイナンバーに誤りがあった場合]ボタンから処理を行ってください。\r\n\r\n　・税務署への提出義務がある場合\r\n　・市町村への提出を行った者でその提出を取り消す場合";
			this.messageSetting63.MessageMain = "マイナンバーを直接変更すると、源泉徴収票や支払調書に前回記載されていたマイナンバーも変更されます\r\n\r\nマイナンバーをこのまま変更してもよろしいですか？";
			this.messageSetting63.Title = "確認";
			// 
			// messageSetting64
			// 
			this.messageSetting64.AcceptButton = "OK";
			this.messageSetting64.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting64.Button")));
			this.messageSetting64.CancelButton = "";
			this.messageSetting64.CheckBoxText = "";
			this.messageSetting64.IconType = FendevioCommon2.MessageIconType.Information;
			this.messageSetting64.ID = "HOTEI066";
			this.messageSetting64.MessageDetail = "印刷するものが選択されていません。";
			this.messageSetting64.MessageMain = "印刷するものが選択されていません";
			this.messageSetting64.Title = "確認";
			// 
			// messageSetting65
			// 
			this.messageSetting65.AcceptButton = "OK";
			this.messageSetting65.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting65.Button")));
			this.messageSetting65.CancelButton = "";
			this.messageSetting65.CheckBoxText = "";
			this.messageSetting65.IconType = FendevioCommon2.MessageIconType.Question;
			this.messageSetting65.ID = "HOTEI067";
			this.messageSetting65.MessageDetail = resources.GetString("messageSetting65.MessageDetail");
			this.messageSetting65.MessageMain = "保険料控除申告書「個人型及び企業型年金加入者掛金」欄に入力があります\r\n上記金額は「個人型年金加入者掛金」欄に読込を行います\r\n※下記詳細参照";
			this.messageSetting65.Title = "確認";
			// 
			// messageSetting66
			// 
			this.messageSetting66.AcceptButton = "Yes";
			this.messageSetting66.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting66.Button")));
			this.messageSetting66.CancelButton = "No";
			this.messageSetting66.CheckBoxText = "";
			this.messageSetting66.IconType = FendevioCommon2.MessageIconType.Question;
			this.messageSetting66.ID = "HOTEI068";
			this.messageSetting66.MessageDetail = "";
			this.messageSetting66.MessageMain = "この市町村は社員情報の「提出市町村」に使用されています\r\n削除してもよろしいですか？\r\n※削除した場合には、社員情報で選択されている普通徴収切替理由の符号もクリアされます";
			this.messageSetting66.Title = "確認";
			// 
			// messageSetting67
			// 
			this.messageSetting67.AcceptButton = "OK";
			this.messageSetting67.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting67.Button")));
			this.messageSetting67.CancelButton = "Cancel";
			this.messageSetting67.CheckBoxText = "";
			this.messageSetting67.IconType = FendevioCommon2.MessageIconType.Question;
			this.messageSetting67.ID = "HOTEI069";
			this.messageSetting67.MessageDetail = "";
			this.messageSetting67.MessageMain = "家族情報に既に入力してある配偶者の所得金額はクリアされます\r\nよろしいですか？";
			this.messageSetting67.Title = "確認";
			// 
			// messageSetting68
			// 
			this.messageSetting68.AcceptButton = "Yes";
			this.messageSetting68.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting68.Button")));
			this.messageSetting68.CancelButton = "No";
			this.messageSetting68.CheckBoxText = "";
			this.messageSetting68.IconType = FendevioCommon2.MessageIconType.Question;
			this.messageSetting68.ID = "HOTEI070";
			this.messageSetting68.MessageDetail = "特別徴収税額通知の受取方法にて「電子データ（正本）」又は「書面（正本）＋電子データ（副本）」が選択されている場合には、格納通知先メールアドレスの入力が必要です。\r\n※「格納通知先メールアドレス（確認用）」にも必ず入力を行ってください。";
			this.messageSetting68.MessageMain = "「格納通知先メールアドレス」が入力されていません\r\nメールアドレスの入力を行いますか？";
			this.messageSetting68.Title = "確認";
			// 
			// messageSetting69
			// 
			this.messageSetting69.AcceptButton = "Yes";
			this.messageSetting69.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting69.Button")));
			this.messageSetting69.CancelButton = "No";
			this.messageSetting69.CheckBoxText = "";
			this.messageSetting69.IconType = FendevioCommon2.MessageIconType.Question;
			this.messageSetting69.ID = "HOTEI071";
			this.messageSetting69.MessageDetail = "「格納先メールアドレス」に、次の入力が行われていないか確認してください。\r\n・半角英数字又は「@」「.」「-」「_」以外の文字が設定されている\r\n・「@」が存在しない\r\n・「@」が複数存在する\r\n・「@」より前に文字が存在しない\r\n・「@」より後に４文字以上（ドットを含む）存在しない\r\n・「@」より後に「.（ドット）」が存在しない";
			this.messageSetting69.MessageMain = "「格納通知先メールアドレス」が正しい形式で入力されていません\r\n再度、メールアドレスの入力を行いますか？";
			this.messageSetting69.Title = "確認";
			// 
			// messageSetting70
			// 
			this.messageSetting70.AcceptButton = "Yes";
			this.messageSetting70.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting70.Button")));
			this.messageSetting70.CancelButton = "No";
			this.messageSetting70.CheckBoxText = "";
			this.messageSetting70.IconType = FendevioCommon2.MessageIconType.Question;
			this.messageSetting70.ID = "HOTEI072";
			this.messageSetting70.MessageDetail = "";
			this.messageSetting70.MessageMain = "「格納通知先メールアドレス」と「格納通知先メールアドレス（確認用）」が一致しません\r\n再度、メールアドレスの入力を行いますか？";
			this.messageSetting70.Title = "確認";
			// 
			// messageSetting71
			// 
			this.messageSetting71.AcceptButton = "OK";
			this.messageSetting71.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting71.Button")));
			this.messageSetting71.CancelButton = "";
			this.messageSetting71.CheckBoxText = "";
			this.messageSetting71.IconType = FendevioCommon2.MessageIconType.Question;
			this.messageSetting71.ID = "HOTEI073";
			this.messageSetting71.MessageDetail = "同じ符号を複数登録することはできません。\r\n内容を確認の上、再度入力を行ってください。";
			this.messageSetting71.MessageMain = "同じ符号が既に入力されています\r\n入力内容の確認を行ってください";
			this.messageSetting71.Title = "確認";
			// 
			// messageSetting72
			// 
			this.messageSetting72.AcceptButton = "OK";
			this.messageSetting72.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting72.Button")));
			this.messageSetting72.CancelButton = "";
			this.messageSetting72.CheckBoxText = "";
			this.messageSetting72.IconType = FendevioCommon2.MessageIconType.Question;
			this.messageSetting72.ID = "HOTEI074";
			this.messageSetting72.MessageDetail = "社員情報の普通徴収切替理由に使用されている「符号」は削除することができません。\r\n削除するには、まず社員情報からこの符号の削除を行ってください。";
			this.messageSetting72.MessageMain = "この符号は社員情報の普通徴収切替理由に使用されているため、削除することができません";
			this.messageSetting72.Title = "確認";
			// 
			// messageSetting73
			// 
			this.messageSetting73.AcceptButton = "OK";
			this.messageSetting73.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting73.Button")));
			this.messageSetting73.CancelButton = "Cancel";
			this.messageSetting73.CheckBoxText = "";
			this.messageSetting73.IconType = FendevioCommon2.MessageIconType.Question;
			this.messageSetting73.ID = "HOTEI075";
			this.messageSetting73.MessageDetail = "普通徴収切替理由書を作成する場合には、市町村情報への普通徴収切替理由の登録が必要となります。\r\nその後、社員情報でそれぞれの切替理由を選択してください。";
			this.messageSetting73.MessageMain = "社員情報に既に入力されている普通徴収切替理由の「符号」はクリアされます\r\nよろしいですか？";
			this.messageSetting73.Title = "確認";
			// 
			// messageSetting74
			// 
			this.messageSetting74.AcceptButton = "OK";
			this.messageSetting74.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting74.Button")));
			this.messageSetting74.CancelButton = "Cancel";
			this.messageSetting74.CheckBoxText = "";
			this.messageSetting74.IconType = FendevioCommon2.MessageIconType.Question;
			this.messageSetting74.ID = "HOTEI076";
			this.messageSetting74.MessageDetail = "普通徴収切替理由書を「作成しない」に変更した場合には、市町村情報の「普通徴収切替理由書」欄は表示されなくなります。\r\nそのため、普通徴収切替理由は社員情報に直接入力してください。\r\n※社員情報で既に選択されている普通徴収の切替理由はクリアされずにそのまま残ります。";
			this.messageSetting74.MessageMain = "普通徴収切替理由書を「作成しない」に変更した場合には、普通徴収切替理由の入力方法が変更されますが、よろしいですか？\r\n※詳細は下記参照";
			this.messageSetting74.Title = "確認";
			// 
			// messageSetting75
			// 
			this.messageSetting75.AcceptButton = "OK";
			this.messageSetting75.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting75.Button")));
			this.messageSetting75.CancelButton = "";
			this.messageSetting75.CheckBoxText = "";
			this.messageSetting75.IconType = FendevioCommon2.MessageIconType.Question;
			this.messageSetting75.ID = "HOTEI077";
			this.messageSetting75.MessageDetail = "";
			this.messageSetting75.MessageMain = "普通徴収切替理由書はeLTAXでは非対応の帳票であるため、eLTAXを利用する場合には作成できません\r\n各社員の普通徴収切替理由は、社員情報に直接入力を行ってください";
			this.messageSetting75.Title = "確認";
			// 
			// messageSetting76
			// 
			this.messageSetting76.AcceptButton = "OK";
			this.messageSetting76.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting76.Button")));
			this.messageSetting76.CancelButton = "Cancel";
			this.messageSetting76.CheckBoxText = "";
			this.messageSetting76.IconType = FendevioCommon2.MessageIconType.Question;
			this.messageSetting76.ID = "HOTEI078";
			this.messageSetting76.MessageDetail = "";
			this.messageSetting76.MessageMain = "普通徴収切替理由書はeLTAXでは非対応の帳票であるため、eLTAXを利用する場合には作成できません\r\nこのまま処理を続行すると、普通徴収切替理由書が作成しない設定に変更されますが、よろしいですか？\r\n※社員情報に入力されている普通徴収の切替理由はクリアされずにそのまま残ります";
			this.messageSetting76.Title = "確認";
			// 
			// messageSetting77
			// 
			this.messageSetting77.AcceptButton = "OK";
			this.messageSetting77.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting77.Button")));
			this.messageSetting77.CancelButton = "Cancel";
			this.messageSetting77.CheckBoxText = "";
			this.messageSetting77.IconType = FendevioCommon2.MessageIconType.Question;
			this.messageSetting77.ID = "HOTEI079";
			this.messageSetting77.MessageDetail = "";
			this.messageSetting77.MessageMain = "既に入力されている「普通徴収の切替理由」はクリアされますが、特別徴収に変更してもよろしいですか？";
			this.messageSetting77.Title = "確認";
			// 
			// messageSetting78
			// 
			this.messageSetting78.AcceptButton = "OK";
			this.messageSetting78.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting78.Button")));
			this.messageSetting78.CancelButton = "";
			this.messageSetting78.CheckBoxText = "";
			this.messageSetting78.IconType = FendevioCommon2.MessageIconType.Question;
			this.messageSetting78.ID = "HOTEI080";
			this.messageSetting78.MessageDetail = "普通徴収切替理由書を作成するには、【基本情報】普通徴収切替理由書を「作成する」に変更してください。";
			this.messageSetting78.MessageMain = "普通徴収切替理由書を作成するには、基本情報の設定の変更が必要です";
			this.messageSetting78.Title = "確認";
			// 
			// messageSetting79
			// 
			this.messageSetting79.AcceptButton = "OK";
			this.messageSetting79.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting79.Button")));
			this.messageSetting79.CancelButton = "";
			this.messageSetting79.CheckBoxText = "";
			this.messageSetting79.IconType = FendevioCommon2.MessageIconType.Question;
			this.messageSetting79.ID = "HOTEI081";
			this.messageSetting79.MessageDetail = "普通徴収切替理由書の画面は、市町村情報に普通徴収切替理由書の「符号」や「普通徴収切替理由」が登録されている場合に開くことができます。";
			this.messageSetting79.MessageMain = "普通徴収切替理由書の画面を開くには、市町村情報への普通徴収切替理由の登録が必要です";
			this.messageSetting79.Title = "確認";
			// 
			// messageSetting80
			// 
			this.messageSetting80.AcceptButton = "OK";
			this.messageSetting80.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting80.Button")));
			this.messageSetting80.CancelButton = "";
			this.messageSetting80.CheckBoxText = "";
			this.messageSetting80.IconType = FendevioCommon2.MessageIconType.Question;
			this.messageSetting80.ID = "HOTEI082";
			this.messageSetting80.MessageDetail = "普通徴収切替理由書を作成するには、次の操作を行ってください。\r\n　①【基本情報】普通徴収切替理由書を「作成する」に変更する。\r\n　②【市町村情報】普通徴収切替理由書の「符号」や「普通徴収切替理由書」を登録する。";
			this.messageSetting80.MessageMain = "普通徴収切替理由書を作成する設定になっていない、もしくは普通徴収切替理由書が登録されていません";
			this.messageSetting80.Title = "確認";
			// 
			// messageSetting81
			// 
			this.messageSetting81.AcceptButton = "OK";
			this.messageSetting81.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting81.Button")));
			this.messageSetting81.CancelButton = "Cancel";
			this.messageSetting81.CheckBoxText = "";
			this.messageSetting81.IconType = FendevioCommon2.MessageIconType.Question;
			this.messageSetting81.ID = "HOTEI083";
			this.messageSetting81.MessageDetail = "";
			this.messageSetting81.MessageMain = "提出市町村が変更されたため、普通徴収切替理由（符号）をクリアします\r\nこのまま処理を続けてもよろしいですか？";
			this.messageSetting81.Title = "確認";
			// 
			// messageSetting82
			// 
			this.messageSetting82.AcceptButton = "Yes";
			this.messageSetting82.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting82.Button")));
			this.messageSetting82.CancelButton = "No";
			this.messageSetting82.CheckBoxText = "";
			this.messageSetting82.IconType = FendevioCommon2.MessageIconType.Question;
			this.messageSetting82.ID = "HOTEI084";
			this.messageSetting82.MessageDetail = "「はい」・・・・マイナンバーデータへの追加登録は行わず、既に登録されているマイナンバーを参照します。\r\n「いいえ」・・・既に登録されているマイナンバーとは別に、新たにマイナンバーデータへ登録が行われます。\r\n\r\n※マイナンバーデータに登録されている内容は、以下の通りです。\r\n　　対象画面：<1>\r\n　　No. 　　：<2>\r\n　　氏名　　：<0>";
			this.messageSetting82.MessageMain = "この番号は「<0>」の番号として、マイナンバーデータに既に登録されています\r\n同一の者として処理してもよろしいですか？";
			this.messageSetting82.Title = "確認";
			// 
			// messageSetting83
			// 
			this.messageSetting83.AcceptButton = "Yes";
			this.messageSetting83.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting83.Button")));
			this.messageSetting83.CancelButton = "No";
			this.messageSetting83.CheckBoxText = "";
			this.messageSetting83.IconType = FendevioCommon2.MessageIconType.Question;
			this.messageSetting83.ID = "HOTEI085";
			this.messageSetting83.MessageDetail = "「はい」・・・・同一の者としてマイナンバーデータへの登録が行われます。\r\n「いいえ」・・・既に登録されているマイナンバーとは別に、マイナンバーデータへの登録が行われます。\r\n\r\n※登録されている内容は、以下の通りです。\r\n　　No. 　　：<1>\r\n　　氏名　　：<0>";
			this.messageSetting83.MessageMain = "この番号は「<0>」の番号として既に登録されています\r\n同一の者として処理してもよろしいですか？";
			this.messageSetting83.Title = "確認";
			// 
			// messageSetting84
			// 
			this.messageSetting84.AcceptButton = "OK";
			this.messageSetting84.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting84.Button")));
			this.messageSetting84.CancelButton = "Cancel";
			this.messageSetting84.CheckBoxText = "";
			this.messageSetting84.IconType = FendevioCommon2.MessageIconType.Question;
			this.messageSetting84.ID = "HOTEI086";
			this.messageSetting84.MessageDetail = "同一の者として１つのマイナンバーを参照している場合、個別にマイナンバーを変更することはできません。\r\n※別の者として登録する場合には、社員情報や受給者情報に登録されている氏名を入力し直し、マイナンバー\r\nを引き継がないように選択を行った上で、再度マイナンバーを入力してください。";
			this.messageSetting84.MessageMain = "このマイナンバーは「<0>」の番号としても使用されています\r\nマイナンバーを変更した場合には、上の者のマイナンバーも変更されます\r\nよろしいですか？";
			this.messageSetting84.Title = "確認";
			// 
			// messageSetting85
			// 
			this.messageSetting85.AcceptButton = "OK";
			this.messageSetting85.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting85.Button")));
			this.messageSetting85.CancelButton = "";
			this.messageSetting85.CheckBoxText = "";
			this.messageSetting85.IconType = FendevioCommon2.MessageIconType.Question;
			this.messageSetting85.ID = "HOTEI087";
			this.messageSetting85.MessageDetail = "同一の者として１つのマイナンバーを参照している場合、個別に「削除予定日」を変更することはできません。";
			this.messageSetting85.MessageMain = "削除予定日が変更されました\r\n同じマイナンバーを使用している「<0>」の削除予定日も更新します";
			this.messageSetting85.Title = "確認";
			// 
			// messageSetting86
			// 
			this.messageSetting86.AcceptButton = "OK";
			this.messageSetting86.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting86.Button")));
			this.messageSetting86.CancelButton = "";
			this.messageSetting86.CheckBoxText = "";
			this.messageSetting86.IconType = FendevioCommon2.MessageIconType.Question;
			this.messageSetting86.ID = "HOTEI088";
			this.messageSetting86.MessageDetail = "市町村から格納通知先メールアドレス宛に送信されるメールには、従業員の個人番号が記載された「特別徴収税額通知」を参照するための保護番号(パスワード)が記載されています。\r\n個人番号保護の観点より、データ繰越や訂正データを作成した場合などには、格納通知先メールアドレスを再確認していただくためにクリアしています。";
			this.messageSetting86.MessageMain = "電子申告 基本情報の「格納通知先メールアドレス(確認用)」をクリアします\r\n\r\n格納通知先メールアドレスを確認のうえ、再度入力してください";
			this.messageSetting86.Title = "確認";
			// 
			// messageSetting87
			// 
			this.messageSetting87.AcceptButton = "OK";
			this.messageSetting87.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting87.Button")));
			this.messageSetting87.CancelButton = "Cancel";
			this.messageSetting87.CheckBoxText = "";
			this.messageSetting87.IconType = FendevioCommon2.MessageIconType.Question;
			this.messageSetting87.ID = "HOTEI089";
			this.messageSetting87.MessageDetail = "";
			this.messageSetting87.MessageMain = "配偶者控除等申告書の使用区分を変更すると、配偶者の所得金額の再入力が必要となります\r\nよろしいですか？";
			this.messageSetting87.Title = "基本情報・確認";
			// 
			// messageSetting88
			// 
			this.messageSetting88.AcceptButton = "OK";
			this.messageSetting88.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting88.Button")));
			this.messageSetting88.CancelButton = "Cancel";
			this.messageSetting88.CheckBoxText = "";
			this.messageSetting88.IconType = FendevioCommon2.MessageIconType.Question;
			this.messageSetting88.ID = "HOTEI090";
			this.messageSetting88.MessageDetail = "";
			this.messageSetting88.MessageMain = "保険料控除申告書の使用区分を変更すると、生命保険料などの再入力が必要となります\r\nよろしいですか？";
			this.messageSetting88.Title = "基本情報・確認";
			// 
			// messageSetting89
			// 
			this.messageSetting89.AcceptButton = "OK";
			this.messageSetting89.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting89.Button")));
			this.messageSetting89.CancelButton = "";
			this.messageSetting89.CheckBoxText = "";
			this.messageSetting89.IconType = FendevioCommon2.MessageIconType.Error;
			this.messageSetting89.ID = "HOTEI091";
			this.messageSetting89.MessageDetail = "平成30年改訂版の基本情報「年分」には、新元号の年分ではなく、対応する平成の年分を入力してください。\r\n（例：令和元年の処理を行う場合には「平成31年分」と入力します。）";
			this.messageSetting89.MessageMain = "基本情報の「年分」に、平成30年分よりも前の年分が入力されています\r\n令和元年の処理を行う場合には、年分を「平成31年分」としてください";
			this.messageSetting89.Title = "基本情報の年分";
			// 
			// messageSetting90
			// 
			this.messageSetting90.AcceptButton = "OK";
			this.messageSetting90.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting90.Button")));
			this.messageSetting90.CancelButton = "Cancel";
			this.messageSetting90.CheckBoxText = "";
			this.messageSetting90.IconType = FendevioCommon2.MessageIconType.Question;
			this.messageSetting90.ID = "HOTEI092";
			this.messageSetting90.MessageDetail = "法定調書合計表のOCR印刷にあたって、帳票表題の年分欄に「01」と印字するには、印字設定の元号タブを開き、「帳票の表題に印刷する元号」を「令和」に変更してください。";
			this.messageSetting90.MessageMain = "印字設定の「帳票の表題に印刷する元号」が「平成」となっているため、帳票表題の年分欄に「31」と印字されます\r\nよろしいですか？";
			this.messageSetting90.Title = "確認";
			// 
			// messageButton1
			// 
			this.messageButton1.Enable = false;
            this.messageButton1.ID = "OK";
			this.messageButton1.Text = "&OK";
			this.messageButton1.Tooltip = "";
			// 
			// messageButton2
			// 
			this.messageButton2.Enable = false;
            this.messageButton2.ID = "Cancel";
			this.messageButton2.Text = "キャンセル";
			this.messageButton2.Tooltip = "";
			// 
			// messageButton3
			// 
			this.messageButton3.Enable = false;
            this.messageButton3.ID = "Yes";
			this.messageButton3.Text = "はい(&Y)";
			this.messageButton3.Tooltip = "";
			// 
			// messageButton4
			// 
			this.messageButton4.Enable = false;
            this.messageButton4.ID = "No";
			this.messageButton4.Text = "いいえ(&N)";
			this.messageButton4.Tooltip = "";
			// 
			// messageButton5
			// 
			this.messageButton5.Enable = false;
            this.messageButton5.ID = "AllYes";
			this.messageButton5.Text = "すべてはい(&A)";
			this.messageButton5.Tooltip = "";
			// 
			// messageButton6
			// 
			this.messageButton6.Enable = false;
            this.messageButton6.ID = "AllNo";
			this.messageButton6.Text = "すべていいえ(&B)";
			this.messageButton6.Tooltip = "";
			// 
			// messageButton7
			// 
			this.messageButton7.Enable = false;
            this.messageButton7.ID = "AllYes024";
			this.messageButton7.Text = "すべてはい(&A)";
			this.messageButton7.Tooltip = "出力先に同名ファイルがあった場合にはすべて上書きします";
			// 
			// messageButton8
			// 
			this.messageButton8.Enable = false;
            this.messageButton8.ID = "Cancel024";
			this.messageButton8.Text = "キャンセル";
			this.messageButton8.Tooltip = "テキストファイルの出力を中止します";
			// 
			// messageButton9
			// 
			this.messageButton9.Enable = false;
            this.messageButton9.ID = "No024";
			this.messageButton9.Text = "いいえ(&N)";
			this.messageButton9.Tooltip = "このファイルは出力しません";
			// 
			// messageButton10
			// 
			this.messageButton10.Enable = false;
            this.messageButton10.ID = "Yes024";
			this.messageButton10.Text = "はい(&Y)";
			this.messageButton10.Tooltip = "このファイルは上書きします";
			// 
			// FormMain
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.ClientSize = new System.Drawing.Size( 764, 543);
			this.Margin = new System.Windows.Forms.Padding(36, 24, 36, 24);
			this.Name = "FormMain";
			this.Load += new System.EventHandler(this.FormMain_Load);
			this.MdiChildActivate += new System.EventHandler(this.FormMain_MdiChildActivate);

			this.Shown += new System.EventHandler(this.FormMain_Shown);

			this.Controls.SetChildIndex(this._FormMainBaseUnpinnedTabAreaRight, 0);
			this.Controls.SetChildIndex(this._FormMainBaseUnpinnedTabAreaLeft, 0);
			this.Controls.SetChildIndex(this._FormMainBaseUnpinnedTabAreaBottom, 0);
			this.Controls.SetChildIndex(this._FormMainBaseUnpinnedTabAreaTop, 0);
			this.Controls.SetChildIndex(this.windowDockingArea2, 0);
			this.Controls.SetChildIndex(this.UCDataListRecentOpen, 0);
			this.Controls.SetChildIndex(this._FormMainBaseAutoHideControl, 0);
			((System.ComponentModel.ISupportInitialize)(this.mainMenuDataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
			this.ultraGroupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraTabbedMdiManager1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraDockManager1)).EndInit();
			this.windowDockingArea2.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.dockableWindow1.ResumeLayout(false);
			this.ResumeLayout(false);
        }
    }
}
