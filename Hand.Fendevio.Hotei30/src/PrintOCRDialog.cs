/*
 * Prints a form loaded under the key "GHOTEI" to paper as an OCR print, on top of the shared print
 * dialog base. Before printing, MessageShowCautionPrint runs a chain of warning messages and
 * confirmation dialogs, and any refusal cancels the print. OnPrintOut then loads the form's draw
 * classes, applies the "印刷対象" radio/check choices and the DataManager print flags to each one, and
 * prints them as one HandDocument. OnGetTestDocument builds a test document from the first draw
 * class only. InjiControl settings are read from DataManager on Load and written back on print, on
 * close and through SaveInjiSettei.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolTip;
using Hand.Fendevio.Lambda.MyNumberAPI;

namespace Hand.Fendevio.Hotei30
{
    public class PrintOCRDialog : HandPrintDialogBase
    {
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraGroupBox groupBoxFormID;
        private Infragistics.Win.Misc.UltraLabel labelTitle;
        private Infragistics.Win.Misc.UltraGroupBox groupBoxTarget;
        private System.Windows.Forms.CheckBox checkBoxNenbun;
        private System.Windows.Forms.RadioButton radioButtonExcept;
        private System.Windows.Forms.RadioButton radioButtonAll;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private InjiControl injiControl1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;

        /// <summary>
        /// InitializeComponent must run first, since it fills tabPrint's tabs before Tabs[2] is
        /// hidden.
        /// </summary>
        public PrintOCRDialog()
            : base()
        {
            this.InitializeComponent();

            //印刷モードを変更する
            this.PrintMode = PrintMode.PrintToPaper;

            //設定タブの項目を非表示にする
            this.tabPrint.Tabs[2].Visible = false;
        }

        /// <summary>
        /// Both sizes add 80 to a height of 500, giving 685x580 and 780x580. These calls replace
        /// the MinimumSize 685x500 and ClientSize 784x512 set in the designer code.
        /// </summary>
        protected override void BeforeLoadFormSetting()
        {
            base.BeforeLoadFormSetting();

            //最小サイズの変更
            Utility.FormMinimumSizeChange(this, new Size(685, 500 + 80));
            //メインサイズの変更
            Utility.FormSizeChange(this, new Size(780, 500 + 80));
        }

        /// <summary>
        /// Returning false cancels the print, and returning true lets it go on. The first warning
        /// shows only when X_NENBUN is 31, PRINT28 is 0 and the year checkbox is unchecked, and any
        /// answer other than "OK" stops the print.
        /// </summary>
        protected override bool MessageShowCautionPrint()
        {
            string result = string.Empty;
            // 差出人情報の入力より前に給報データを作成するとき（画面に給報作成表示または自動作成）、社員の年末調整の入力が無い場合の警告
            if (this.DataManager["X_NENBUN"].I == 31
                && this.DataManager[HoteiUtility.PRINT28].I == 0
                && !this.checkBoxNenbun.Checked
                )
            {
                // The shared message manager's detail flag is turned on only for HOTEI092 and then
                // put back, so later messages keep the caller's setting.
                bool saveIsDetailMessageDisp = this.formMainBase.messageManagerKobetu.IsDetailMessageDisp;
                this.formMainBase.messageManagerKobetu.IsDetailMessageDisp = true;
                result = this.formMainBase.messageManagerKobetu.MessageShow("HOTEI092");
                this.formMainBase.messageManagerKobetu.IsDetailMessageDisp = saveIsDetailMessageDisp;
                if (result != "OK")
                {
                    return false;
                }
            }

            //警告対象帳票印刷メッセージ(共通バージョン)
            if (this.formMainBase != null && this.formMainBase.MessageShowCautionPrePrint())
            {
                // The three collections are cleared before the form is loaded and the message is
                // shown, so the counts checked below hold no entries from an earlier call.
                result = "";
                this.DataManager.myHash.Clear();
                this.DataManager.ListAuthorityErr.Clear();              // M197対象の名前
                this.DataManager.ListNotExistMynumber.Clear();          // M224対象の名前

                PrintClass pHotei = PrintHotei.Load("GHOTEI", this.DataManager, false);
                result = this.formMainBase.MessageShowCautionPrint("GHOTEI_OCR", pHotei.DocumentName);

                // With X_Cloud 0, only "M219Cancel" stops the print. With 1, "M187Cancel" or
                // "M221No" stops it, and each non-empty name list then needs a Yes in its dialog.
                // Any other X_Cloud value lets every result through.
                if (this.DataManager["X_Cloud"].I == 0)          // 初期設定は「紙・PDF作成のみ」を選択している。
                {
                    if (result == "M219Cancel")                             //ＯＣＲデータダウンロードしない
                        return false;
                }
                else if (this.DataManager["X_Cloud"].I == 1)     // 初期設定は「紙・PDF・法定調書データを作成」を選択している。
                {
                    if (result == "M187Cancel" || result == "M221No")       //M187(中止) M221(いいえ)
                        return false;

                    //M197 権限エラーメッセージ
                    if (this.DataManager.ListAuthorityErr.Count > 0)
                    {
                        // The using block disposes the dialog whether it returns Yes or not.
                        using (DialogMyNumberErr ma = new DialogMyNumberErr(this.DataManager, authorityType.撤回権限なし))
                        {
                            ma.MessageMan = this.MessageMan;
                            if (ma.ShowDialog() != DialogResult.Yes)            //M197ヘ権限エラーはい(Yes)
                            {
                                return false;
                            }
                        }
                    }

                    //M224 存在チェック メッセージ
                    if (this.DataManager.ListNotExistMynumber.Count > 0)
                    {
                        using (DialogMyNumberErr ma = new DialogMyNumberErr(this.DataManager, authorityType.存在チェックなし))
                        {
                            ma.MessageMan = this.MessageMan;
                            if (ma.ShowDialog() != DialogResult.Yes)          //M224 マイナンバー存在しない(Yes)
                            {
                                return false;
                            }
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 印刷を実行する関数
        /// </summary>
        /// <returns>エラーコード（'0'：正常終了 ⇒ PrePrintDocument()へ ／ '-1'：エラー発生 ⇒ 印刷ダイアログを閉じる</returns>
        protected override int OnPrintOut()
        {
            //印字設定を保存する
            this.injiControl1.SetteiSave(this.DataManager);

            // Each print builds a new document from freshly loaded draw classes, so options set
            // here don't carry over to the next print.
            HandDocument d = new HandDocument();
            d.PrintMode = PrintMode.PrintToPaper;
            PrintClass pc = PrintHotei.Load("GHOTEI", this.DataManager, false);

            foreach (DrawClass dc in pc.DrawClasses)
            {
                // The margin is reset to zero on every draw class, so no margin from the load is
                // kept for OCR output.
                dc.Margin = new PointF(0, 0);
                dc.TargetFlags = 8;           // OCR帳票

                //税務署用を印字するか
                if (this.radioButtonExcept.Checked)
                {
                    // IsZeimu is only set to true here and never cleared, so with "全部印刷" it keeps
                    // whatever value the load gave it.
                    dc.IsZeimu = true;
                }

                (dc as COMMONGOKEIH).IsZeirishiPrint = (this.DataManager[HoteiUtility.PRINT7].I == 0);      // ['18.12.07] 税理士の印字
                (dc as COMMONGOKEIH).IsZeirishiJimushoPrint = (this.DataManager[HoteiUtility.PRINT8].I == 0);      // ['18.12.07] 税理士事務所の印字
                (dc as COMMONGOKEIH).IsZeirishiTelPrint = (this.DataManager[HoteiUtility.PRINT20].I == 0);         // ['19.03.28] 税理士電話番号の印字

                //年分を印字するか
                if (this.radioButtonExcept.Checked && this.checkBoxNenbun.Checked)
                {
                    (dc as COMMONGOKEIH).IsNenbun = true;
                }

                d.DrawClassList.Add(dc);
            }

            d.DocumentName = pc.DocumentName + "（OCR印刷）";
            d.PrinterSettings.PrinterName = this.Printer.PrinterName;
            d.PrinterSettings = this.Printer.PrinterSettings;
            d.PrintableRect = this.Printer.PrintableRect;

            // ここで印刷を行う
            d.Print();

            // A return of -1 closes the dialog, and 0 goes on to PrePrintDocument(), as the
            // summary above states.
            if (d.IsAbort)
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Only DrawClasses[0] is used for the test page. The "テスト印刷・" title is assigned to that
        /// draw class and to the document together.
        /// </summary>
        protected override PrintDocument OnGetTestDocument()
        {
            HandDocument d = new HandDocument();
            try
            {
                d.PrintMode = PrintMode.PrintToPaper;

                d.PrinterSettings.PrinterName = this.Printer.PrinterName;
                d.PrinterSettings = this.Printer.PrinterSettings;
                d.PrintableRect = this.Printer.PrintableRect;

                PrintClass pc = PrintHotei.Load("GHOTEI", this.DataManager, false);

                ((DrawClass)pc.DrawClasses[0]).DocumentName = ((PrintDocument)d).DocumentName = "テスト印刷・" + this.labelTitle.Text;

                d.DrawClassList.Add((DrawClass)pc.DrawClasses[0]);
            }
            catch
            {
                throw;
            }
            return d;
        }

        private void buttonHelp_Click_1(object sender, EventArgs e)
        {
            HoteiHelp.HelpMain(this.Name, 0);
        }

        private void PrintOCRDialog_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F1: // F1:ヘルプ
                    // The Click handler is reused for F1 with null event args, since it ignores
                    // both arguments.
                    this.buttonHelp_Click_1(sender, null);
                    break;
            }
        }

        /// <summary>
        /// Unchecking also clears the year checkbox, so a hidden checked state can't reach IsNenbun
        /// in OnPrintOut or skip the first warning in MessageShowCautionPrint.
        /// </summary>
        private void radioButtonExcept_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButtonExcept.Checked)
            {
                this.checkBoxNenbun.Enabled = true;
            }
            else
            {
                this.checkBoxNenbun.Enabled = false;
                this.checkBoxNenbun.Checked = false;
            }
        }

        /// <summary>
        /// The saved settings are read into injiControl1 before ChangeTab(true) picks its initial
        /// tab.
        /// </summary>
        private void PrintOCRDialog_Load(object sender, EventArgs e)
        {
            //ツールチップの表示設定
            this.ultraToolTipManagerBase.Enabled = ConfigManager.GetInstance().Setting.IsTooltipShow;

            //印字設定を取得
            this.injiControl1.SetteiLoad(this.DataManager);

            //初期表示タブの設定
            this.injiControl1.ChangeTab(true);
        }

        /// <summary>
        /// The same save runs from the base hook, from OnPrintOut and from the close button, so
        /// edits are kept on each of these paths.
        /// </summary>
        protected override void SaveInjiSettei()
        {
            this.injiControl1.SetteiSave(this.DataManager);
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.injiControl1.SetteiSave(this.DataManager);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout adds a single "印字設定" tab page holding injiControl1 under a header label.
        /// It also adds the "印刷対象" group, where radioButtonAll starts checked and checkBoxNenbun
        /// starts disabled, which matches radioButtonExcept_CheckedChanged.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("入力のある全ての帳票を選択します", Infragistics.Win.ToolTipImage.Default, "全選択", Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo2 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("ヘルプを表示します", Infragistics.Win.ToolTipImage.Default, "ヘルプ", Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo3 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("入力のある控用の帳票を選択します", Infragistics.Win.ToolTipImage.Default, "控用選択", Infragistics.Win.DefaultableBoolean.True);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo4 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("入力のある提出用の帳票を選択します", Infragistics.Win.ToolTipImage.Default, "提出用選択", Infragistics.Win.DefaultableBoolean.True);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo5 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("使用するプリンタを選択してください", Infragistics.Win.ToolTipImage.Default, "使用するプリンタ", Infragistics.Win.DefaultableBoolean.True);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo6 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("印字位置調整を行います\r\n印刷した時に印字位置がずれてしまう場合にご使用ください", Infragistics.Win.ToolTipImage.Default, "印字位置調整", Infragistics.Win.DefaultableBoolean.True);
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.injiControl1 = new InjiControl();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.groupBoxFormID = new Infragistics.Win.Misc.UltraGroupBox();
            this.labelTitle = new Infragistics.Win.Misc.UltraLabel();
            this.groupBoxTarget = new Infragistics.Win.Misc.UltraGroupBox();
            this.checkBoxNenbun = new System.Windows.Forms.CheckBox();
            this.radioButtonExcept = new System.Windows.Forms.RadioButton();
            this.radioButtonAll = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.tabPrint)).BeginInit();
            this.tabPrint.SuspendLayout();
            this.tabPagePrint.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxCopies)).BeginInit();
            this.panelPrinter.SuspendLayout();
            this.panel2.SuspendLayout();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxFormID)).BeginInit();
            this.groupBoxFormID.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxTarget)).BeginInit();
            this.groupBoxTarget.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPrint
            // 
            appearance1.BackColor = System.Drawing.Color.Navy;
            appearance1.BackColor2 = System.Drawing.Color.CornflowerBlue;
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalWithGlassTop50;
            appearance1.FontData.BoldAsString = "True";
            appearance1.ForeColor = System.Drawing.Color.White;
            this.tabPrint.ActiveTabAppearance = appearance1;
            this.tabPrint.Controls.Add(this.ultraTabPageControl1);
            this.tabPrint.Size = new System.Drawing.Size(784, 462);
            this.tabPrint.TabPadding = new System.Drawing.Size(20, 1);
            this.tabPrint.TabPageMargins.ForceSerialization = true;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "印字設定";
            this.tabPrint.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1});
            this.tabPrint.Controls.SetChildIndex(this.ultraTabPageControl1, 0);
            this.tabPrint.Controls.SetChildIndex(this.tabPagePrint, 0);
            // 
            // tabPagePrint
            // 
            this.tabPagePrint.Location = new System.Drawing.Point(171, 1);
            this.tabPagePrint.Size = new System.Drawing.Size(612, 460);
            // 
            // buttonPrintOut
            // 
            this.buttonPrintOut.Location = new System.Drawing.Point(530, 11);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.groupBoxTarget);
            this.panel3.Controls.Add(this.groupBoxFormID);
            this.panel3.Size = new System.Drawing.Size(608, 261);
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(645, 11);
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // buttonAllSelect
            // 
            this.buttonAllSelect.Location = new System.Drawing.Point(415, 11);
            ultraToolTipInfo1.ToolTipText = "入力のある全ての帳票を選択します";
            ultraToolTipInfo1.ToolTipTitle = "全選択";
            this.ultraToolTipManagerBase.SetUltraToolTip(this.buttonAllSelect, ultraToolTipInfo1);
            // 
            // buttonHelp
            // 
            ultraToolTipInfo2.ToolTipText = "ヘルプを表示します";
            ultraToolTipInfo2.ToolTipTitle = "ヘルプ";
            this.ultraToolTipManagerBase.SetUltraToolTip(this.buttonHelp, ultraToolTipInfo2);
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click_1);
            // 
            // groupBoxCopies
            // 
            this.groupBoxCopies.Location = new System.Drawing.Point(455, 0);
            this.groupBoxCopies.Visible = false;
            // 
            // HeaderFooter
            // 
            this.HeaderFooter.Size = new System.Drawing.Size(612, 460);
            // 
            // buttonHikaeSelect
            // 
            this.buttonHikaeSelect.Location = new System.Drawing.Point(185, 11);
            ultraToolTipInfo3.Enabled = Infragistics.Win.DefaultableBoolean.True;
            ultraToolTipInfo3.ToolTipText = "入力のある控用の帳票を選択します";
            ultraToolTipInfo3.ToolTipTitle = "控用選択";
            this.ultraToolTipManagerBase.SetUltraToolTip(this.buttonHikaeSelect, ultraToolTipInfo3);
            // 
            // buttonTeishutsuSelect
            // 
            this.buttonTeishutsuSelect.Location = new System.Drawing.Point(300, 11);
            ultraToolTipInfo4.Enabled = Infragistics.Win.DefaultableBoolean.True;
            ultraToolTipInfo4.ToolTipText = "入力のある提出用の帳票を選択します";
            ultraToolTipInfo4.ToolTipTitle = "提出用選択";
            this.ultraToolTipManagerBase.SetUltraToolTip(this.buttonTeishutsuSelect, ultraToolTipInfo4);
            // 
            // panelPrinter
            // 
            this.panelPrinter.Size = new System.Drawing.Size(449, 74);
            // 
            // panel2
            // 
            this.panel2.Size = new System.Drawing.Size(608, 195);
            // 
            // comboBoxPrinters
            // 
            this.comboBoxPrinters.Size = new System.Drawing.Size(317, 28);
            ultraToolTipInfo5.Enabled = Infragistics.Win.DefaultableBoolean.True;
            ultraToolTipInfo5.ToolTipText = "使用するプリンタを選択してください";
            ultraToolTipInfo5.ToolTipTitle = "使用するプリンタ";
            this.ultraToolTipManagerBase.SetUltraToolTip(this.comboBoxPrinters, ultraToolTipInfo5);
            // 
            // buttonAdjust
            // 
            this.buttonAdjust.Size = new System.Drawing.Size(316, 30);
            ultraToolTipInfo6.Enabled = Infragistics.Win.DefaultableBoolean.True;
            ultraToolTipInfo6.ToolTipText = "印字位置調整を行います\r\n印刷した時に印字位置がずれてしまう場合にご使用ください";
            ultraToolTipInfo6.ToolTipTitle = "印字位置調整";
            this.ultraToolTipManagerBase.SetUltraToolTip(this.buttonAdjust, ultraToolTipInfo6);
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.injiControl1);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel1);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(612, 460);
            // 
            // injiControl1
            // 
            this.injiControl1.BackColor = System.Drawing.Color.White;
            this.injiControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.injiControl1.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.injiControl1.Location = new System.Drawing.Point(0, 40);
            this.injiControl1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.injiControl1.Name = "injiControl1";
            this.injiControl1.Size = new System.Drawing.Size(612, 420);
            this.injiControl1.TabIndex = 5;
            // 
            // ultraLabel1
            // 
            appearance2.BackColor = System.Drawing.Color.Navy;
            appearance2.BackColor2 = System.Drawing.Color.White;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance2.FontData.BoldAsString = "True";
            appearance2.ForeColor = System.Drawing.Color.White;
            appearance2.TextVAlignAsString = "Middle";
            this.ultraLabel1.Appearance = appearance2;
            this.ultraLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabel1.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel1.Location = new System.Drawing.Point(0, 0);
            this.ultraLabel1.Margin = new System.Windows.Forms.Padding(4);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Padding = new System.Drawing.Size(4, 0);
            this.ultraLabel1.Size = new System.Drawing.Size(612, 40);
            this.ultraLabel1.TabIndex = 4;
            this.ultraLabel1.Text = "印字設定を行います";
            this.ultraLabel1.UseAppStyling = false;
            // 
            // groupBoxFormID
            // 
            this.groupBoxFormID.Controls.Add(this.labelTitle);
            this.groupBoxFormID.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxFormID.Location = new System.Drawing.Point(0, 0);
            this.groupBoxFormID.Name = "groupBoxFormID";
            this.groupBoxFormID.Size = new System.Drawing.Size(608, 68);
            this.groupBoxFormID.TabIndex = 0;
            this.groupBoxFormID.Text = "印刷帳票";
            this.groupBoxFormID.UseAppStyling = false;
            // 
            // labelTitle
            // 
            appearance3.TextVAlignAsString = "Middle";
            this.labelTitle.Appearance = appearance3;
            this.labelTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTitle.Location = new System.Drawing.Point(3, 24);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Padding = new System.Drawing.Size(10, 0);
            this.labelTitle.Size = new System.Drawing.Size(602, 41);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "給与所得の源泉徴収票等の法定調書合計表";
            this.labelTitle.UseAppStyling = false;
            // 
            // groupBoxTarget
            // 
            this.groupBoxTarget.Controls.Add(this.checkBoxNenbun);
            this.groupBoxTarget.Controls.Add(this.radioButtonExcept);
            this.groupBoxTarget.Controls.Add(this.radioButtonAll);
            this.groupBoxTarget.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxTarget.Location = new System.Drawing.Point(0, 68);
            this.groupBoxTarget.Name = "groupBoxTarget";
            this.groupBoxTarget.Size = new System.Drawing.Size(608, 85);
            this.groupBoxTarget.TabIndex = 1;
            this.groupBoxTarget.Text = "印刷対象";
            this.groupBoxTarget.UseAppStyling = false;
            // 
            // checkBoxNenbun
            // 
            this.checkBoxNenbun.AutoSize = true;
            this.checkBoxNenbun.Enabled = false;
            this.checkBoxNenbun.Location = new System.Drawing.Point(162, 52);
            this.checkBoxNenbun.Name = "checkBoxNenbun";
            this.checkBoxNenbun.Size = new System.Drawing.Size(132, 24);
            this.checkBoxNenbun.TabIndex = 5;
            this.checkBoxNenbun.Text = "年分も印刷しない";
            this.checkBoxNenbun.UseVisualStyleBackColor = true;
            // 
            // radioButtonExcept
            // 
            this.radioButtonExcept.AutoSize = true;
            this.radioButtonExcept.Location = new System.Drawing.Point(162, 26);
            this.radioButtonExcept.Name = "radioButtonExcept";
            this.radioButtonExcept.Size = new System.Drawing.Size(157, 24);
            this.radioButtonExcept.TabIndex = 4;
            this.radioButtonExcept.Text = "税務署印字項目を除く";
            this.radioButtonExcept.UseVisualStyleBackColor = true;
            this.radioButtonExcept.CheckedChanged += new System.EventHandler(this.radioButtonExcept_CheckedChanged);
            // 
            // radioButtonAll
            // 
            this.radioButtonAll.AutoSize = true;
            this.radioButtonAll.Checked = true;
            this.radioButtonAll.Location = new System.Drawing.Point(10, 26);
            this.radioButtonAll.Name = "radioButtonAll";
            this.radioButtonAll.Size = new System.Drawing.Size(79, 24);
            this.radioButtonAll.TabIndex = 3;
            this.radioButtonAll.TabStop = true;
            this.radioButtonAll.Text = "全部印刷";
            this.radioButtonAll.UseVisualStyleBackColor = true;
            // 
            // PrintOCRDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(784, 512);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.MinimumSize = new System.Drawing.Size(685, 500);
            this.Name = "PrintOCRDialog";
            this.Text = "OCR印刷";
            this.Load += new System.EventHandler(this.PrintOCRDialog_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PrintOCRDialog_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.tabPrint)).EndInit();
            this.tabPrint.ResumeLayout(false);
            this.tabPagePrint.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxCopies)).EndInit();
            this.panelPrinter.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxFormID)).EndInit();
            this.groupBoxFormID.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxTarget)).EndInit();
            this.groupBoxTarget.ResumeLayout(false);
            this.groupBoxTarget.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
