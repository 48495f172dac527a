/*
 * Runs the OCR print dialog for the 法定調書合計表 in four variants (追加分, 訂正分, 無効分, 合計分) by overriding
 * hooks of HandPrintDialogBase. MessageShowCautionPrint asks the user to confirm and can stop
 * printing; OnPrintOut loads the PrintClass for the chosen variant, sets up each DrawClass from
 * the 印刷対象 options and prints it through a HandDocument; OnGetTestDocument builds a one-page test
 * document from the same choice. The injiControl1 adjustment values are read from DataManager on
 * Load and written back before printing, on close and in SaveInjiSettei.
 */
namespace Hand.Fendevio.Hotei30
{
    using System;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Windows.Forms;
    using Infragistics.Win.Misc;
    using Hand.Fendevio.Lambda;
    using Hand.Fendevio.Lambda.Print;
    using Hand.Fendevio.Lambda.MyNumberAPI;

    /// <summary>
    /// 印刷・OCR用ダイアログ
    /// </summary>
    public class PrintOCRDialogTeisei : HandPrintDialogBase
    {
        /// <summary>
        /// Container disposed in Dispose only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private UltraGroupBox groupBoxFormID;
        private UltraGroupBox groupBoxTarget;
        private CheckBox checkBoxNenbun;
        private RadioButton radioButtonExcept;
        private RadioButton radioButtonAll;
        private UltraLabel labelTitle;
        private RadioButton radioOption4;
        private RadioButton radioOption3;
        private RadioButton radioOption2;
        private RadioButton radioOption1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private InjiControl injiControl1;
        private UltraLabel ultraLabel1;

        /// <summary>
        /// 帳票作成クラスのコンストラクタ
        /// </summary>
        public PrintOCRDialogTeisei()
        {
            // Must run before the lines below, which use tabPrint.
            this.InitializeComponent();

            // 扱い属性「OCR」固定としておく（当クラスにて使う）
            base.PrintMode = PrintMode.OCR;

            // 3番目の左タブを非表示とする
            this.tabPrint.Tabs[2].Visible = false;
        }

        /// <summary>
        /// フォームのリサイズ前に保存されているダイアログサイズをロードする
        /// </summary>
        protected override void BeforeLoadFormSetting()
        {
            // Runs after the base so these sizes override it; the 685x580 minimum matches the
            // MinimumSize set in InitializeComponent, while the width grows to 780.
            base.BeforeLoadFormSetting();

            // フォームの最小サイズを変更
            Utility.FormMinimumSizeChange(this, new Size(685, 580));

            // フォームのサイズを変更
            Utility.FormSizeChange(this, new Size(780, 580));
        }

        /// <summary>
        /// 印刷前の確認メッセージを表示
        /// </summary>
        /// <returns></returns>
        protected override bool MessageShowCautionPrint()
        {
            // 年分が31の場合の確認メッセージ
            String ans1 = "";
            // The HOTEI092 confirmation appears only when X_NENBUN is 31, PRINT28 is 0 and
            // 年分も印刷しない is unchecked; any answer other than "OK" cancels printing.
            if (DataManager["X_NENBUN"].I == 31 && DataManager[HoteiUtility.PRINT28].I == 0 && !this.checkBoxNenbun.Checked)
            {
                // The detail-message flag is forced on for this one message and then restored, so
                // the shared setting is unchanged afterwards.
                bool isDetailChecked = formMainBase.messageManagerKobetu.IsDetailMessageDisp;
                formMainBase.messageManagerKobetu.IsDetailMessageDisp = true;
                ans1 = formMainBase.messageManagerKobetu.MessageShow("HOTEI092");
                formMainBase.messageManagerKobetu.IsDetailMessageDisp = isDetailChecked;
                if (ans1 != "OK")
                {
                    return false;
                }
            }

            // 印刷前の確認メッセージ
            if (formMainBase != null && formMainBase.MessageShowCautionPrePrint())
            {
                String ans2 = "";
                // The lists are cleared first so that the count checks below see only entries
                // added during this check, not ones left from an earlier run.
                DataManager.myHash.Clear();
                DataManager.ListAuthorityErr.Clear();

                // 帳票・法定調書合計表
                DataManager.ListNotExistMynumber.Clear();
                // Loads "GHOTEI" whatever variant is selected; only its DocumentName is used here,
                // for the caution message.
                PrintClass pc = PrintHotei.Load("GHOTEI", DataManager, false);
                ans2 = formMainBase.MessageShowCautionPrint("GHOTEI_OCR", pc.DocumentName, null, null);
                // Which answers cancel depends on X_Cloud: for 0 only "M219Cancel"; for 1
                // "M187Cancel" or "M221No". Any other X_Cloud value skips both the cancel test and
                // the MyNumber dialogs.
                if (DataManager["X_Cloud"].I == 0)
                {
                    if (ans2 == "M219Cancel")
                    {
                        return false;
                    }
                }
                else if (DataManager["X_Cloud"].I == 1)
                {
                    if (ans2 == "M187Cancel" || ans2 == "M221No")
                    {
                        return false;
                    }

                    // 利用届出番号の印字チェック
                    if (DataManager.ListAuthorityErr.Count > 0)
                    {
                        // Only a Yes from this dialog lets printing go on; the using block
                        // disposes the dialog on every path.
                        using (var diag = new DialogMyNumberErr(DataManager, authorityType.OCR))
                        {
                            diag.MessageMan = MessageMan;
                            if (diag.ShowDialog() != DialogResult.Yes)
                            {
                                return false; // 処理中断
                            }
                        }
                    }

                    // OCRデータチェック
                    if (DataManager.ListNotExistMynumber.Count > 0)
                    {
                        // Same pattern as the dialog above, but for OcrDataErr; any answer other
                        // than Yes stops printing.
                        using (var diag = new DialogMyNumberErr(DataManager, authorityType.OcrDataErr))
                        {
                            diag.MessageMan = MessageMan;
                            if (diag.ShowDialog() != DialogResult.Yes)
                            {
                                return false; // 処理中断
                            }
                        }
                    }
                }
            }

            // Also reached when formMainBase is null or MessageShowCautionPrePrint returns false,
            // in which case the second block of checks is skipped.
            return true;
        }

        /// <summary>
        /// 「印刷」ボタンを押した時の動作
        /// </summary>
        /// <returns></returns>
        protected override int OnPrintOut()
        {
            // 印字初期調整を設定
            this.injiControl1.SetteiSave(this.DataManager);

            // 法定調書合計表
            HandDocument doc = new HandDocument();
            // OCR mode is set on the document just as the constructor sets it on the dialog.
            doc.PrintMode = PrintMode.OCR;
            // The variant maps to a form ID: option1→GHOTEI_2, option2→GHOTEI_3, option3→GHOTEI_4,
            // option4→GHOTEI. option1 is checked by default.
            PrintClass pc = null;
            if (radioOption1.Checked == true)
            {
                pc = PrintHotei.Load("GHOTEI_2", DataManager, false);
            }
            else if (radioOption2.Checked == true)
            {
                pc = PrintHotei.Load("GHOTEI_3", DataManager, false);
            }
            else if (radioOption3.Checked == true)
            {
                pc = PrintHotei.Load("GHOTEI_4", DataManager, false);
            }
            else if (radioOption4.Checked == true)
            {
                pc = PrintHotei.Load("GHOTEI", DataManager, false);
            }
            // Every DrawClass is cast to COMMONGOKEIH below, so every draw class the loaded form
            // holds must be of that type.
            foreach (DrawClass draw in pc.DrawClasses)
            {
                draw.Margin = new PointF(0, 0);
                // OCR印刷用ヘッダ・フッタを使わない場合のヘッダ・フッタ独自設定
                draw.TargetFlags = 8;
                // With 税務署印字項目を除く selected, IsZeimu marks the page so that the 税務署 items are left
                // off.
                if (this.radioButtonExcept.Checked == true)
                {
                    draw.IsZeimu = true;
                }

                ((COMMONGOKEIH)draw).IsZeirishiJimushoPrint = (DataManager[HoteiUtility.PRINT8].I == 0);

                // 「税務署印字項目を除く」「年分も印刷しない」を選択の場合、「年分」を印刷しない
                if (this.radioButtonExcept.Checked == true && this.checkBoxNenbun.Checked == true)
                { 
                    ((COMMONGOKEIH)draw).IsNenbun = true;
                }

                // Draws are added in the order of pc.DrawClasses, which becomes the page order.
                doc.DrawClassList.Add(draw);
            }
            // The suffix tells the OCR job apart from the form's normal name, e.g. a form named X
            // is printed as "X（OCR印刷）".
            doc.DocumentName = pc.DocumentName + "（OCR印刷）";
            doc.PrinterSettings.PrinterName = this.Printer.PrinterName;
            doc.PrinterSettings = this.Printer.PrinterSettings;
            // The printable area comes from the selected printer so the OCR layout is placed
            // within it.
            doc.PrintableRect = this.Printer.PrintableRect;
            doc.Print();

            // Maps the result to the base class's code: 0 when printing finished, -1 when it was
            // aborted.
            if (doc.IsAbort == false)
            {
                return 0;
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// 試し印刷を行う直前にプレビュー用PrintDocument
        /// </summary>
        protected override PrintDocument OnGetTestDocument()
        {
            // Unlike OnPrintOut, only the first DrawClass is used and no 印刷対象 options are applied.
            HandDocument doc = new HandDocument();
            PrintClass pc = null;
            try
            {
                doc.PrintMode = PrintMode.OCR;
                doc.PrinterSettings.PrinterName = this.Printer.PrinterName;
                doc.PrinterSettings = this.Printer.PrinterSettings;
                doc.PrintableRect = this.Printer.PrintableRect;

                if (radioOption1.Checked == true)
                {
                    pc = PrintHotei.Load("GHOTEI_2", DataManager, false);
                }
                else if (radioOption2.Checked == true)
                {
                    pc = PrintHotei.Load("GHOTEI_3", DataManager, false);
                }
                else if (radioOption3.Checked == true)
                {
                    pc = PrintHotei.Load("GHOTEI_4", DataManager, false);
                }
                else if (radioOption4.Checked == true)
                {
                    pc = PrintHotei.Load("GHOTEI", DataManager, false);
                }
                // The draw class and the document both get the same title, e.g.
                // "テスト印刷・給与所得の源泉徴収票等の法定調書合計表".
                pc.DrawClasses[0].DocumentName = doc.DocumentName = "テスト印刷・" + labelTitle.Text;

                doc.DrawClassList.Add(pc.DrawClasses[0]);
            }
            catch
            {
                // Rethrows the exception unchanged, so the caller sees any load failure.
                throw;
            }

            return (PrintDocument)doc;
        }

        private void buttonHelp_Click_1(object sender, EventArgs e)
        {
            // Help is chosen by the form's Name, set to "PrintOCRDialogTeisei" in
            // InitializeComponent.
            HoteiHelp.HelpMain(Name, 0);
        }

        private void PrintOCRDialog_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F1:
                    // F1 reuses the help button handler and passes null as the EventArgs, which
                    // that handler never reads.
                    buttonHelp_Click_1(sender, null);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 年分を印刷しないチェックボックスの状態更新
        /// </summary>
        private void radioButtonExcept_CheckedChanged(object sender, EventArgs e)
        {
            // 年分も印刷しない is enabled only while 税務署印字項目を除く is selected; leaving that option also
            // clears the box, so neither OnPrintOut's IsNenbun setting nor the year-31 check sees
            // a leftover tick.
            if (this.radioButtonExcept.Checked == true)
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
        /// 印刷ダイアログ読み込み時
        /// </summary>
        private void PrintOCRDialog_Load(object sender, EventArgs e)
        {
            //  ツールチップの状態を反映
            this.ultraToolTipManagerBase.Enabled = ConfigManager.GetInstance().Setting.IsTooltipShow;

            // 印字初期調整値の表示
            this.injiControl1.SetteiLoad(this.DataManager);

            // 調整項目の選択タブへ移動
            this.injiControl1.ChangeTab(true);
        }

        /// <summary>
        /// 前回の印字微調整値を保存する
        /// </summary>
        protected override void SaveInjiSettei()
        {
            // Same save as in OnPrintOut and buttonClose_Click, so the adjustment values are
            // written to DataManager on each of these paths.
            this.injiControl1.SetteiSave(this.DataManager);
        }

        /// <summary>
        /// 印字微調整値を保存する
        /// </summary>
        private void buttonClose_Click(object sender, EventArgs e)
        {
            // 印字初期調整を設定
            this.injiControl1.SetteiSave(this.DataManager);
        }

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, never from the
            // finalizer path.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("入力のある全ての帳票を選択します", Infragistics.Win.ToolTipImage.Default, "全選択", Infragistics.Win.DefaultableBoolean.True);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo2 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("ヘルプを表示します", Infragistics.Win.ToolTipImage.Default, "ヘルプ", Infragistics.Win.DefaultableBoolean.True);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo3 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("入力のある控用の帳票を選択します", Infragistics.Win.ToolTipImage.Default, "控用選択", Infragistics.Win.DefaultableBoolean.True);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo4 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("入力のある提出用の帳票を選択します", Infragistics.Win.ToolTipImage.Default, "提出用選択", Infragistics.Win.DefaultableBoolean.True);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo5 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("使用するプリンタを選択してください", Infragistics.Win.ToolTipImage.Default, "使用するプリンタ", Infragistics.Win.DefaultableBoolean.True);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo6 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("印字位置調整を行います\r\n印刷した時に印字位置がずれてしまう場合にご使用ください", Infragistics.Win.ToolTipImage.Default, "印字位置調整", Infragistics.Win.DefaultableBoolean.True);
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.injiControl1 = new Hand.Fendevio.Hotei30.InjiControl();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.groupBoxFormID = new Infragistics.Win.Misc.UltraGroupBox();
            this.radioOption4 = new System.Windows.Forms.RadioButton();
            this.radioOption3 = new System.Windows.Forms.RadioButton();
            this.radioOption2 = new System.Windows.Forms.RadioButton();
            this.radioOption1 = new System.Windows.Forms.RadioButton();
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
            appearance4.BackColor = System.Drawing.Color.Navy;
            appearance4.BackColor2 = System.Drawing.Color.CornflowerBlue;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
            appearance4.FontData.BoldAsString = "True";
            appearance4.ForeColor = System.Drawing.Color.White;
            this.tabPrint.ActiveTabAppearance = appearance4;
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
            ultraToolTipInfo1.Enabled = Infragistics.Win.DefaultableBoolean.True;
            ultraToolTipInfo1.ToolTipText = "入力のある全ての帳票を選択します";
            ultraToolTipInfo1.ToolTipTitle = "全選択";
            this.ultraToolTipManagerBase.SetUltraToolTip(this.buttonAllSelect, ultraToolTipInfo1);
            // 
            // buttonHelp
            // 
            ultraToolTipInfo2.Enabled = Infragistics.Win.DefaultableBoolean.True;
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
            this.injiControl1.TabIndex = 7;
            // 
            // ultraLabel1
            // 
            appearance7.BackColor = System.Drawing.Color.Navy;
            appearance7.BackColor2 = System.Drawing.Color.White;
            appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance7.FontData.BoldAsString = "True";
            appearance7.ForeColor = System.Drawing.Color.White;
            appearance7.TextVAlignAsString = "Middle";
            this.ultraLabel1.Appearance = appearance7;
            this.ultraLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabel1.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel1.Location = new System.Drawing.Point(0, 0);
            this.ultraLabel1.Margin = new System.Windows.Forms.Padding(4);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Padding = new System.Drawing.Size(4, 0);
            this.ultraLabel1.Size = new System.Drawing.Size(612, 40);
            this.ultraLabel1.TabIndex = 6;
            this.ultraLabel1.Text = "印字設定を行います";
            this.ultraLabel1.UseAppStyling = false;
            // 
            // groupBoxFormID
            // 
            this.groupBoxFormID.Controls.Add(this.radioOption4);
            this.groupBoxFormID.Controls.Add(this.radioOption3);
            this.groupBoxFormID.Controls.Add(this.radioOption2);
            this.groupBoxFormID.Controls.Add(this.radioOption1);
            this.groupBoxFormID.Controls.Add(this.labelTitle);
            this.groupBoxFormID.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxFormID.Location = new System.Drawing.Point(0, 0);
            this.groupBoxFormID.Name = "groupBoxFormID";
            this.groupBoxFormID.Size = new System.Drawing.Size(608, 80);
            this.groupBoxFormID.TabIndex = 0;
            this.groupBoxFormID.Text = "印刷帳票";
            this.groupBoxFormID.UseAppStyling = false;
            // 
            // radioOption4
            // 
            this.radioOption4.AutoSize = true;
            this.radioOption4.Location = new System.Drawing.Point(288, 47);
            this.radioOption4.Name = "radioOption4";
            this.radioOption4.Size = new System.Drawing.Size(66, 24);
            this.radioOption4.TabIndex = 7;
            this.radioOption4.Text = "合計分";
            this.radioOption4.UseVisualStyleBackColor = true;
            // 
            // radioOption3
            // 
            this.radioOption3.AutoSize = true;
            this.radioOption3.Location = new System.Drawing.Point(204, 47);
            this.radioOption3.Name = "radioOption3";
            this.radioOption3.Size = new System.Drawing.Size(66, 24);
            this.radioOption3.TabIndex = 6;
            this.radioOption3.Text = "無効分";
            this.radioOption3.UseVisualStyleBackColor = true;
            // 
            // radioOption2
            // 
            this.radioOption2.AutoSize = true;
            this.radioOption2.Location = new System.Drawing.Point(120, 47);
            this.radioOption2.Name = "radioOption2";
            this.radioOption2.Size = new System.Drawing.Size(66, 24);
            this.radioOption2.TabIndex = 5;
            this.radioOption2.Text = "訂正分";
            this.radioOption2.UseVisualStyleBackColor = true;
            // 
            // radioOption1
            // 
            this.radioOption1.AutoSize = true;
            this.radioOption1.Checked = true;
            this.radioOption1.Location = new System.Drawing.Point(36, 47);
            this.radioOption1.Name = "radioOption1";
            this.radioOption1.Size = new System.Drawing.Size(66, 24);
            this.radioOption1.TabIndex = 4;
            this.radioOption1.TabStop = true;
            this.radioOption1.Text = "追加分";
            this.radioOption1.UseVisualStyleBackColor = true;
            // 
            // labelTitle
            // 
            appearance8.TextVAlignAsString = "Middle";
            this.labelTitle.Appearance = appearance8;
            this.labelTitle.Location = new System.Drawing.Point(3, 19);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Padding = new System.Drawing.Size(10, 0);
            this.labelTitle.Size = new System.Drawing.Size(582, 33);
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
            this.groupBoxTarget.Location = new System.Drawing.Point(0, 80);
            this.groupBoxTarget.Name = "groupBoxTarget";
            this.groupBoxTarget.Size = new System.Drawing.Size(608, 78);
            this.groupBoxTarget.TabIndex = 1;
            this.groupBoxTarget.Text = "印刷対象";
            this.groupBoxTarget.UseAppStyling = false;
            // 
            // checkBoxNenbun
            // 
            this.checkBoxNenbun.AutoSize = true;
            this.checkBoxNenbun.Enabled = false;
            this.checkBoxNenbun.Location = new System.Drawing.Point(162, 49);
            this.checkBoxNenbun.Name = "checkBoxNenbun";
            this.checkBoxNenbun.Size = new System.Drawing.Size(132, 24);
            this.checkBoxNenbun.TabIndex = 5;
            this.checkBoxNenbun.Text = "年分も印刷しない";
            this.checkBoxNenbun.UseVisualStyleBackColor = true;
            // 
            // radioButtonExcept
            // 
            this.radioButtonExcept.AutoSize = true;
            this.radioButtonExcept.Location = new System.Drawing.Point(162, 22);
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
            this.radioButtonAll.Location = new System.Drawing.Point(10, 22);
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
            this.MinimumSize = new System.Drawing.Size(685, 580);
            this.Name = "PrintOCRDialogTeisei";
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
            this.groupBoxFormID.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxTarget)).EndInit();
            this.groupBoxTarget.ResumeLayout(false);
            this.groupBoxTarget.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
