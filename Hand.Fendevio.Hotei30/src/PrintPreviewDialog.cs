/*
 * Shows a print preview with a print button and two option buttons, and rebuilds the previewed
 * document whenever a settings form closes with OK. When the dialog loads, it stores a snapshot of
 * the current print settings for its ID. After the print-settings form closes with OK,
 * CheckModifiedMynumberInjiSettei compares the DataManager values with that snapshot. The result
 * goes to the caution message on the main form, and the snapshot is then replaced. The Load
 * handler reads DataManager, so ID and DataManager must be set before the dialog is shown.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Data;

using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// 印刷プレビューダイアログ
    /// </summary>
    public class PrintPreviewDialog : HandPreviewDialog
    {
        #region fields...

        /// <summary>
        /// Shared with every settings form opened from here; its indexed values are what those
        /// forms change and what the snapshot and comparison methods read.
        /// </summary>
        DataManager dataManager;
        /// <summary>
        /// Row chosen before the preview opened. It is passed to the individual-print dialog and
        /// the caution message, and reapplied on rebuild for SHUYOU_1/2 and SOKATU_2/3.
        /// </summary>
        int rowIndex = 0;

        /// <summary>
        /// Keyed by PRINT13 and PRINT14, and filled only for SHUYOU IDs. An entry is true once its
        /// value has been something other than 2, at load or after a settings change; it never goes
        /// back to false.
        /// </summary>
        Dictionary<string, bool> fuyoKojoInjiMnDic;
        /// <summary>
        /// Snapshot from GetInjiSettei whose layout depends on ID; CheckModifiedMynumberInjiSettei
        /// reads it and then overwrites it through its ref parameter.
        /// </summary>
        int[] injiSetteiArray;

        /// <summary>
        /// Kept for the dialog's lifetime so the CFMLST settings form reopens with the last
        /// choices, including ones made before a cancel.
        /// </summary>
        InjiSetteiItemCFMLST injiItem = new InjiSetteiItemCFMLST();//一覧表印刷設定
        #endregion

        #region Constructors...

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PrintPreviewDialog()
        {
            // Also hooks the Load handler, which builds the snapshot and relabels option button 2
            // for CFMLST.
            InitializeComponent();

            //イベントハンドラ
            ButtonPrintOut.Click += new EventHandler(ButtonPrintOut_Click);
            ButtonPrintOption1.Click += new EventHandler(ButtonPrintOption1_Click);
            ButtonPrintOption1.ToolTipText = "小計の設定をします";
            ButtonPrintOption1.Text = "小計の設定(&L)"; ;
            // The text and tooltip set here are replaced in the Load handler when ID is CFMLST.
            ButtonPrintOption2.Click += new EventHandler(ButtonPrintOption2_Click);
            ButtonPrintOption2.ToolTipText = "印字設定をします";
            ButtonPrintOption2.Text = "印字設定(&Q)";
        }
        #endregion

        #region Properties...

        /// <summary>
        /// データマネージャ
        /// </summary>
        public DataManager DataManager
        {
            get
            {
                return dataManager;
            }
            set
            {
                dataManager = value;
            }
        }

        /// <summary>
        /// Write-only; visibility and enabled state are always set together, so false both hides
        /// and disables the subtotal button.
        /// </summary>
        public bool Option1
        {
            set
            {
                ButtonPrintOption1.Visible = value;
                ButtonPrintOption1.Enabled = value;
            }
        }

        /// <summary>
        /// Same pairing as Option1, for the print-settings button.
        /// </summary>
        public bool Option2
        {
            set
            {
                ButtonPrintOption2.Visible = value;
                ButtonPrintOption2.Enabled = value;
            }
        }

        /// <summary>
        /// Must be set before the print or settings buttons are used, since rebuilds and the print
        /// dialog read it.
        /// </summary>
        public int RowIndex
        {
            get
            {
                return rowIndex;
            }
            set
            {
                rowIndex = value;
            }
        }
        #endregion

        #region Handlers...

        /// <summary>
        /// 印刷設定ボタンイベントハンドラ
        /// </summary>
        void ButtonPrintOption1_Click(object sender, EventArgs e)
        {
            // The result is captured inside the using block so the form is disposed before the
            // document is rebuilt.
            bool res = false;
            using (var frm = new FormSubTotalSettei(this.DataManager))
            {
                res = frm.ShowDialog() == DialogResult.OK;
            }
            if (res)
            {
                // Rebuild first and invalidate second; invalidating alone would redraw the old
                // draw classes.
                this.PrintDocumentRefresh();
                this.PreviewControl.InvalidatePreview();
            }
        }
        /// <summary>
        /// Opens the print-settings form for the current ID; CFMLST has a separate form and
        /// rebuilds from a copy of the existing data set.
        /// </summary>
        void ButtonPrintOption2_Click(object sender, EventArgs e)
        {
            bool res = false;

            if (this.ID != "CFMLST")
            {
                //main
                using (var frm = new FormPrintSetting(this.DataManager, this.ID))
                {
                    res = frm.ShowDialog() == DialogResult.OK;
                }
                if (res)
                {
                    // Example: if PRINT13 was 2 at load (flag false) and is now 3, the DataManager
                    // caches are cleared and the flag becomes true, so later changes do not clear
                    // them again.
                    if (this.ID.StartsWith("SHUYOU"))
                    {
                        if (!fuyoKojoInjiMnDic[HoteiUtility.PRINT13] &&
                            !(DataManager[HoteiUtility.PRINT13].I == 2))
                        {
                            // When both PRINT13 and PRINT14 move away from 2 in the same click,
                            // these clears run twice; that repeat has no further effect.
                            this.DataManager.myHash.Clear();
                            this.DataManager.ListAuthorityErr.Clear();
                            this.DataManager.ListNotExistMynumber.Clear();

                            fuyoKojoInjiMnDic[HoteiUtility.PRINT13] = true;
                        }

                        if (!fuyoKojoInjiMnDic[HoteiUtility.PRINT14] &&
                            !(DataManager[HoteiUtility.PRINT14].I == 2))
                        {
                            this.DataManager.myHash.Clear();
                            this.DataManager.ListAuthorityErr.Clear();
                            this.DataManager.ListNotExistMynumber.Clear();

                            fuyoKojoInjiMnDic[HoteiUtility.PRINT14] = true;
                        }
                    }	
	
                    //個人番号有り印刷選択不可チェック
                    if (!this.formMainBase.MessageShowCautionPrintPreview(this.ID, ((PrintDocument)this.Document).DocumentName, this.RowIndex, false
                        , this.CheckModifiedMynumberInjiSettei(this.ID, ref injiSetteiArray)))
                    {
                        this.Close();
                        return;
                    }
                    // These IDs rebuild so the selected row is reapplied; other IDs only repaint
                    // with the existing draw classes.
                    if (this.ID == "SHUYOU_1" || this.ID == "SHUYOU_2")
                    {
                        //印刷対象列及び、追記・訂正対象者の行の情報が変わる可能性があるので更新する
                        this.PrintDocumentRefresh();
                    }
                    if (this.ID == "SOKATU_2" || this.ID == "SOKATU_3")
                    {
                        //印刷対象列及び、追記・訂正対象者の行の情報が変わる可能性があるので更新する
                        this.PrintDocumentRefresh();
                    }

                    //被扶養者状態欄を更新させる
                    if (this.ID == "KSYAIN")
                    {
                        this.PrintDocumentRefresh();
                    }

                    // Runs for every non-CFMLST ID, whether or not a rebuild happened.
                    this.PreviewControl.InvalidatePreview();
                }
            }
            else
            {
                //一覧表印刷設定
                using (var frm = new FormPrintSettingCFMLST(this.injiItem, this.dataManager))
                {
                    // The four fields are copied back after ShowDialog even when the result is not
                    // OK, so cancelled edits still carry over to the next opening.
                    res = frm.ShowDialog() == DialogResult.OK;

                    injiItem.InjiTarget = frm.InjiItem.InjiTarget;
                    injiItem.IsDuplicateError = frm.InjiItem.IsDuplicateError;
                    injiItem.IsNumberError = frm.InjiItem.IsNumberError;
                    injiItem.IsPrintMynumber = frm.InjiItem.IsPrintMynumber;
                }
                if (res)
                {
                    //データセットを今の状態のままコピーする

                    System.Data.DataSet copy = ((DrawClass)this.Document.DrawClassList[0]).DataSetManager.Copy();

                    this.Document.DrawClassList.Clear();
                    // This overload builds from the copied data set plus the CFMLST settings
                    // instead of reloading through the DataManager-only overload.
                    PrintClass pc = PrintHotei.Load(this.ID, copy, this.DataManager, injiItem);
                    this.Document.DrawClassList.AddRange(pc.DrawClasses);
                    this.PreviewControl.InvalidatePreview();
                }
            }
        }
        /// <summary>
        /// ロードイベントハンドラ
        /// </summary>
        void PrintPreviewDialog_Load(object sender, EventArgs e)
        {
            // CFMLST gets new labels and no snapshot; its handler branch never reads the
            // dictionary or array.
            if (this.ID == "CFMLST")
            {
                //LOG41003:プリンタの設定の文言を追記
                this.ButtonPrintOption2.ToolTipText = "印刷の設定をします";
                //LOG41003:プリンタの設定の文言を追記
                this.ButtonPrintOption2.Text = "印刷の設定(&L)";
            }
            else
            {
                // Only SHUYOU IDs add entries, matching the only branch that reads them.
                this.fuyoKojoInjiMnDic = new Dictionary<string, bool>();
                if (this.ID.StartsWith("SHUYOU"))
                {
                    fuyoKojoInjiMnDic.Add(HoteiUtility.PRINT13, !(DataManager[HoteiUtility.PRINT13].I == 2));
                    fuyoKojoInjiMnDic.Add(HoteiUtility.PRINT14, !(DataManager[HoteiUtility.PRINT14].I == 2));
                }

                // Baseline for the first change check; later checks compare against the values
                // accepted on the previous OK.
                this.injiSetteiArray = GetInjiSettei(this.ID);
            }
        }
        /// <summary>
        /// 印刷ボタンイベントハンドラ
        /// </summary>
        void ButtonPrintOut_Click(object sender, EventArgs e)
        {
            // The button is disabled and the wait cursor shown while the dialog runs; the finally
            // block restores both even after an exception.
            this.Cursor = Cursors.WaitCursor;
            this.ButtonPrintOut.Enabled = false;
            try
            {
                //個別印刷ダイアログを表示
                using (var frm = new PrintKobetsuDialog())
                {
                    // The child dialog gets the live document and current page, so its printing
                    // works on what is being previewed.
                    frm.ID = this.ID;
                    frm.Document = this.Document;
                    frm.DataManager = this.DataManager;
                    frm.MessageMan = this.MessageMan;
                    frm.CurrentPageNo = base.CurrentPageNo;
                    frm.RowIndex = this.RowIndex;

                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        //現在のプリンタが、利用出来るプリンタを持つかどうか判定
                        if (frm.Printer.IsValid(frm.Printer.PrinterName))
                        {
                            this.Printer = frm.Printer;
                            //親プレビュー画面の設定を更新して
                            ((PrintDocument)this.Document).PrinterSettings = frm.Printer.PrinterSettings;
                            // The printable area changes with the printer, so the preview is
                            // invalidated to re-layout the pages.
                            this.Document.PrintableRect = frm.Printer.PrintableRect;

                            this.PreviewControl.InvalidatePreview();
                        }
                    }
                }
            }
            catch
            {
                // Any exception from the child dialog or from applying its printer is reduced to
                // message M64.
                this.MessageMan.MessageShow("M64");
            }
            finally
            {
                this.ButtonPrintOut.Enabled = true;
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// PrintDocument書き直し
        /// </summary>
        void PrintDocumentRefresh()
        {
            // Clears and reloads from DataManager for every caller, so draw-class state not stored
            // in DataManager is lost.
            this.Document.DrawClassList.Clear();
            PrintClass pc = PrintHotei.Load(this.ID, DataManager,true);

            // Rebuilding drops the row selection, so it is reapplied from RowIndex for these
            // forms.
            if (this.ID == "SHUYOU_1" || this.ID == "SHUYOU_2")
            {
                //OpenPageDialogで選択された行を、印刷対象として取っておく
                pc.SetSelectedItems(this.RowIndex);
            }

            // Same row reapplication as for SHUYOU_1/2; without it these forms lose the selection
            // made before the preview opened.
            if (this.ID == "SOKATU_2" || this.ID == "SOKATU_3")
            {
                //OpenPageDialogで選択された行を、印刷対象として取っておく
                pc.SetSelectedItems(this.RowIndex);
            }
            // Adding happens last, after any row selection, so the document receives configured
            // draw classes.
            this.Document.DrawClassList.AddRange(pc.DrawClasses);
        }

        /// <summary>
        /// Returns whether the settings relevant to ID differ from the snapshot in injiSettei_,
        /// then replaces the snapshot with current values. Example: for SHOKEN the snapshot is
        /// [PRINT13]; a change from 1 to 3 returns true.
        /// </summary>
        bool CheckModifiedMynumberInjiSettei(string id_, ref int[] injiSettei_)
        {
            bool ret;

            switch (id_)
            {
                //テーブル出力
                case "DATLST"://標準報酬データ一覧（表）
                // Table outputs never report a change, and their snapshot is empty.
                case "LOGLST"://資格確認結果通知書（リスト）
                    ret = false;
                    break;

                //個人番号印字あり
                case "SHUYOU_1"://資格取得届（用紙のみ）
                // Slot 0 is PRINT13 and slot 1 is PRINT14; a change in either one reports true.
                case "SHUYOU_2":
                case "SHAIGU":
                    ret = DataManager[HoteiUtility.PRINT13].I != injiSettei_[0] ||
                          DataManager[HoteiUtility.PRINT14].I != injiSettei_[1];
                    break;

                case "SHOKEN":
                    ret = DataManager[HoteiUtility.PRINT13].I != injiSettei_[0];
                    break;

                //一人帳票
                case "HOUSYU":
                case "HOUSYU_1":
                case "SIYORY":
                case "SIYORY_1":
                case "YZRIUK":
                case "YZRIUK_1":
                case "ASSENN":
                case "ASSENN_1":
                case "HIKYJU":
                case "HIKYJU_1":
                case "HAITOU_3":
                case "HAITOU_2":

                    // The configured Hitokumi option picks which of PRINT15, PRINT16 or PRINT17
                    // fills slot 0; slot 2 stores the option that was current when the snapshot
                    // was taken.
                    int opt = ConfigManager.GetInstance().Setting.HoteiSetting.PrintOption.Hitokumi;

                    // When the option has changed since the snapshot, slot 0 refers to a different
                    // key, so values are not compared one by one. Each side is tested against
                    // fixed values for its own option instead.
                    if (opt != injiSettei_[2])
                    {
                        bool before;
                        // before is true when the old snapshot differed from the fixed values for
                        // its option: slot 0 must equal 4, 2 or 1 for options 0, 1 or 2, and slots
                        // 1, 3 and 4 must equal 0.
                        switch (injiSettei_[2])
                        {
                            case 0:
                                before = injiSettei_[0] != 4 || injiSettei_[1] != 0
                                    || injiSettei_[3] != 0 || injiSettei_[4] != 0;
                                break;
                            case 1:
                                before = injiSettei_[0] != 2 || injiSettei_[1] != 0
                                    || injiSettei_[3] != 0 || injiSettei_[4] != 0;
                                break;
                            case 2:
                                before = injiSettei_[0] != 1 || injiSettei_[1] != 0
                                    || injiSettei_[3] != 0 || injiSettei_[4] != 0;
                                break;
                            default:
                                before = false;
                                break;
                        }

                        // True only if the current values differ from the new option's fixed
                        // values and the old ones did not. Example: snapshot [4,0,0,0,0] with
                        // option 0 gives before false; under option 1 with PRINT16=2, PRINT18=0,
                        // PRINT21=1 and PRINT22=0 the result is true.
                        switch (opt)
                        {
                            case 0:
                                ret = (DataManager[HoteiUtility.PRINT15].I != 4 || DataManager[HoteiUtility.PRINT18].I != 0
                                    || DataManager[HoteiUtility.PRINT21].I != 0 || DataManager[HoteiUtility.PRINT22].I != 0)
                                    && !before;
                                break;
                            case 1:
                                ret = (DataManager[HoteiUtility.PRINT16].I != 2 || DataManager[HoteiUtility.PRINT18].I != 0
                                    || DataManager[HoteiUtility.PRINT21].I != 0 || DataManager[HoteiUtility.PRINT22].I != 0)
                                    && !before;
                                break;
                            case 2:
                                ret = (DataManager[HoteiUtility.PRINT17].I != 1 || DataManager[HoteiUtility.PRINT18].I != 0
                                    || DataManager[HoteiUtility.PRINT21].I != 0 || DataManager[HoteiUtility.PRINT22].I != 0)
                                    && !before;
                                break;
                            // With an option outside 0–2, the result falls back to whether the old
                            // snapshot differed.
                            default:
                                ret = before;
                                break;
                        }
                    }
                    else
                    {
                        // With the same option, slots 0, 1, 3 and 4 are compared one by one; slot
                        // 2 is skipped because it holds the option itself.
                        switch (opt)
                        {
                            case 0:
                                ret = DataManager[HoteiUtility.PRINT15].I != injiSettei_[0] || DataManager[HoteiUtility.PRINT18].I != injiSettei_[1]
                                    || DataManager[HoteiUtility.PRINT21].I != injiSettei_[3] || DataManager[HoteiUtility.PRINT22].I != injiSettei_[4];
                                break;
                            case 1:
                                ret = DataManager[HoteiUtility.PRINT16].I != injiSettei_[0] || DataManager[HoteiUtility.PRINT18].I != injiSettei_[1]
                                    || DataManager[HoteiUtility.PRINT21].I != injiSettei_[3] || DataManager[HoteiUtility.PRINT22].I != injiSettei_[4];
                                break;
                            case 2:
                                ret = DataManager[HoteiUtility.PRINT17].I != injiSettei_[0] || DataManager[HoteiUtility.PRINT18].I != injiSettei_[1]
                                    || DataManager[HoteiUtility.PRINT21].I != injiSettei_[3] || DataManager[HoteiUtility.PRINT22].I != injiSettei_[4];
                                break;
                            default:
                                ret = false;
                                break;
                        }
                    }

                    break;

                // Any other ID uses a one-element snapshot holding PRINT12.
                default:
                    ret = DataManager[HoteiUtility.PRINT12].I != injiSettei_[0];
                    break;
            }

            // Replaced after every comparison, so the next OK is measured against the values
            // accepted this time.
            injiSettei_ = GetInjiSettei(id_);

            return ret;
        }
        /// <summary>
        /// Builds the snapshot whose layout CheckModifiedMynumberInjiSettei expects: empty,
        /// [PRINT13, PRINT14], [PRINT13], five slots for single-person forms, or [PRINT12].
        /// </summary>
        private int[] GetInjiSettei(string id_)
        {
            switch (id_)
            {
                //テーブル出力
                case "DATLST"://標準報酬データ一覧（表）
                case "LOGLST"://資格確認結果通知書（リスト）
                    return new int[] { };

                //個人番号印字あり
                case "SHUYOU_1"://資格取得届（用紙のみ）
                case "SHUYOU_2":
                case "SHAIGU":
                    return new int[] { DataManager[HoteiUtility.PRINT13].I,
                        DataManager[HoteiUtility.PRINT14].I };

                case "SHOKEN":
                    return new int[] { DataManager[HoteiUtility.PRINT13].I };

                //一人帳票
                case "HOUSYU":
                case "HOUSYU_1":
                case "SIYORY":
                case "SIYORY_1":
                case "YZRIUK":
                case "YZRIUK_1":
                case "ASSENN":
                case "ASSENN_1":
                case "HIKYJU":
                case "HIKYJU_1":
                case "HAITOU_3":
                case "HAITOU_2":

                    // Read from configuration on each call, so a configuration change between
                    // snapshot and check shows up as a changed slot 2.
                    int opt = ConfigManager.GetInstance().Setting.HoteiSetting.PrintOption.Hitokumi;

                    switch (opt)
                    {
                        case 0:
                            return new int[] { DataManager[HoteiUtility.PRINT15].I,
                        DataManager[HoteiUtility.PRINT18].I, opt,DataManager[HoteiUtility.PRINT21].I,DataManager[HoteiUtility.PRINT22].I };
                        case 1:
                            return new int[] { DataManager[HoteiUtility.PRINT16].I,
                        DataManager[HoteiUtility.PRINT18].I, opt,DataManager[HoteiUtility.PRINT21].I,DataManager[HoteiUtility.PRINT22].I };
                        case 2:
                            return new int[] { DataManager[HoteiUtility.PRINT17].I,
                        DataManager[HoteiUtility.PRINT18].I, opt,DataManager[HoteiUtility.PRINT21].I,DataManager[HoteiUtility.PRINT22].I };
                    }

                    // An option outside 0–2 reaches this break, and the method returns null.
                    break;

                default:
                    return new int[] { DataManager[HoteiUtility.PRINT12].I };
            }

            return null;
        }
        #endregion

        #region IDisposable...

        /// <summary>
        /// 破棄
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing from code; base.Dispose runs in both
            // cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Designer...

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// デザイナでサポートされているメソッド ― コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.PreviewControl)).BeginInit();
            this.SuspendLayout();
            // 
            // PreviewControl
            // 
            this.PreviewControl.Settings.Columns = 1;
            this.PreviewControl.Settings.Rows = 1;
            this.PreviewControl.Settings.ScrollMode = Infragistics.Win.UltraWinScrollBar.ScrollMode.Deferred;
            this.PreviewControl.Size = new System.Drawing.Size(561, 449);
            // 
            // PrintPreviewDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(764, 543);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Name = "PrintPreviewDialog";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.PrintPreviewDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.PreviewControl)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
