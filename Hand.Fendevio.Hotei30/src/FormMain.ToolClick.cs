/*
 * Handles each click on the main window's toolbar by first passing it to the base form's handler
 * and then switching on the tool's key string. The keys cover new and open, backup and restore,
 * delete, status change, carry-over, conversion, text import and export, printing, settings, debug
 * screens, system info and help. Most dialogs are created in using blocks, shown modally and
 * disposed when the case ends. After new, open, carry-over, conversion and correction, the three
 * IsFirst…Serch flags are set back to true. Print keys share the static PrintHotei.IsActived
 * guard, and the print preview case derives a form number and a row from the active MDI child's
 * name and tab state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Hand.Fendevio.Athena.DenshiMaster2;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Controls;
using System.Management;
using Hand.Fendevio.FendevioCommon2;
using Infragistics.Shared;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinToolbars;

namespace Hand.Fendevio.Hotei30
{
    public partial class FormMain : FormMainBase
    {
        /// <summary>
        /// Runs for every tool key, including keys that only the base handler acts on: the base
        /// call always comes first, and keys with no case in the switch below get nothing further
        /// here.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            // The wait cursor is shown for the whole handler, including modal dialogs, and the
            // outer finally puts back the default cursor even when a case throws.
            Cursor = Cursors.WaitCursor;
            try
            {
                //tabボタン表示で、子ウィンドウがひとつだったら子ウィンドウを空開く　#18180
                if (e.Tool.Key == "タブ表示" && MdiChildren.Length == 1)
                {
                    try
                    {
                        // For tab display with exactly one MDI child, a plain fixed-dialog form is
                        // attached as a second MDI child just for the base handler's call and is
                        // closed right after it. The empty catch swallows any exception here, so
                        // the key dispatch below still runs.
                        Form form = new Form();
                        form.FormBorderStyle = FormBorderStyle.FixedDialog;
                        form.MdiParent = this;
                        form.Show();
                        base.ultraToolbarsManager1_ToolClick(sender, e);
                        form.Close();
                    }
                    catch{}
                }
                else
                {
                    base.ultraToolbarsManager1_ToolClick(sender, e);
                }

                // The tool key is matched as an exact string, so a renamed tool key silently falls
                // through with no action here.
                switch (e.Tool.Key)
                {
                    case "新規作成":
                        // New data is shown first, then the three search flags go back to true,
                        // the same reset that follows open, carry-over, conversion and correction
                        // below.
                        ShowKihonJohoTable();
                        IsFirstEmployeeSerch = true;
                        IsFirstRecipientSerch = true;
                        IsFirstKFUDOUSearch = true;
                        // The MYNUM menu list is refreshed here and again in the print finally
                        // block.
                        SetMenuList("MYNUM", "マイナンバー");
                        break;

                    case "開く":
                        using (FormOpen openForm = new FormOpen())
                        using (DialogPropertyEdit provider = new DialogPropertyEdit())
                        {
                            // The basic info table is shown only when FormOpenShowProc returns
                            // true, but the search flags are reset whether or not a file was
                            // opened.
                            if (FormOpenShowProc(openForm, "データを開く", "02", provider)) ShowKihonJohoTable();
                            IsFirstEmployeeSerch = true;
                            IsFirstRecipientSerch = true;
                            IsFirstKFUDOUSearch = true;
                        }
                        break;

                    case "バックアップ":
                        // Backup and restore share FormBackup. The third constructor argument is
                        // true for backup here and false for restore below. The search and log
                        // forms are handed over through properties before the dialog is shown, and
                        // all three are disposed together when the using block ends.
                        using (FormBackup backupForm = new FormBackup(_dataManager, messageManagerLambda, true))
                        using (FormSearch searchForm = new FormSearch())
                        using (FormBackupLog backupLogForm = new FormBackupLog())
                        {
                            backupForm.SearchForm = searchForm;
                            backupForm.BackupLogForm = backupLogForm;
                            FormBackUpShowProc(backupForm, "バックアップ");
                        }
                        break;

                    case "リストア":
                        using (FormBackup backupForm = new FormBackup(_dataManager, messageManagerLambda, false))
                        using (FormSearch searchForm = new FormSearch())
                        using (FormBackupLog backupLogForm = new FormBackupLog())
                        {
                            backupForm.SearchForm = searchForm;
                            backupForm.BackupLogForm = backupLogForm;
                            FormBackUpShowProc(backupForm, "リストア");
                        }
                        break;

                    // Delete and status change both go through DeleteStatusFormShowProc, each with
                    // its own form and a fresh DialogPropertyEdit.
                    case "削除":
                        using (FormDelete deleteForm = new FormDelete())
                        using (DialogPropertyEdit provider = new DialogPropertyEdit())
                        {
                            DeleteStatusFormShowProc(deleteForm, provider);
                        }
                        break;

                    case "ステータス変更":
                        using (FormStatusEdit statuseditForm = new FormStatusEdit())
                        using (DialogPropertyEdit provider = new DialogPropertyEdit())
                        {
                            DeleteStatusFormShowProc(statuseditForm, provider);
                        }
                        break;

                    case "税理士基本情報一括変更":
                        using (FormSearch searchForm = new FormSearch())
                        {
                            // The bulk tax-accountant change gets a search form and the
                            // column-setup method formZeirishiIkkatu_DataListColumnSet, passed as
                            // a method group.
                            ZeirishiIkkatuProc(searchForm, formZeirishiIkkatu_DataListColumnSet);
                        }
                        break;

                        //#18287 データ繰越 
                    case "データ繰越B":
                        //データ繰越 #18330修正
                        using (FormConvert kurikoshiForm = new FormConvert(ConvertType.繰越))
                        using (DialogPropertyEdit provider = new DialogPropertyEdit())
                        {
                            // ConvertMain.Kurikoshi is wrapped as the DataManager.ConvertProc
                            // delegate that does the conversion. The caption and the key string
                            // are passed through as they stand.
                            FormKurikoshiShowProc(kurikoshiForm, new DataManager.ConvertProc(ConvertMain.Kurikoshi), "データ繰越", "04-1", provider);
                            IsFirstEmployeeSerch = true;
                            IsFirstRecipientSerch = true;
                            IsFirstKFUDOUSearch = true;
                        }
                        break;

                    case "データ変換":
                        //#18387 税務署の押印欄が表示されるかどうか OCR等印刷の際のメッセージボックスを表示しないフラグを立てる
                        ConvertMain.IsShowHenkanMsg = false;
                        using (FormConvert henkanForm = new FormConvert(ConvertType.変換))
                        using (DialogPropertyEdit provider = new DialogPropertyEdit())
                        {
                            // Unlike carry-over, this goes through FormHenkanShowProc with
                            // ConvertMain.New_Henkan. It also passes messageManagerKobetu and the
                            // 前年度登録未読込 message type.
                            FormHenkanShowProc(henkanForm,
                                new DataManager.ConvertProc(ConvertMain.New_Henkan),
                                "前年度データ読込", "04-3", provider, messageManagerKobetu, MessageFormType.前年度登録未読込);
                            IsFirstEmployeeSerch = true;
                            IsFirstRecipientSerch = true;
                            IsFirstKFUDOUSearch = true;
                        }
                        break;

                    case "修正申告データ作成":
                        //#18387 税務署の押印欄が表示されるかどうか OCR等印刷の際のメッセージボックスを表示しないフラグを立てる
                        ConvertMain.IsShowTeiseiMsg = false;
                        // Correction data reuses the carry-over flow, with ConvertType.訂正 and
                        // ConvertMain.DenshiTeisei as the delegate. The message flag is cleared
                        // before the form is built.
                        using (FormConvert kurikoshiForm = new FormConvert(ConvertType.訂正))
                        using (DialogPropertyEdit provider = new DialogPropertyEdit())
                        {
                            FormKurikoshiShowProc(kurikoshiForm, new DataManager.ConvertProc(ConvertMain.DenshiTeisei), "訂正データ作成", "04-4", provider);
                            IsFirstEmployeeSerch = true;
                            IsFirstRecipientSerch = true;
                            IsFirstKFUDOUSearch = true;
                        }
                        break;

                    case "白紙印刷":
                    case "白紙A5印刷":
                    case "OCR印刷":
                    case "あて名印刷":
                    case "印刷プレビュー":
                    case "報酬等の源泉所得税納付管理表":
                        //印刷側での　IsDisposed制御とボタンクリック時の二重起動抑止
                        if (PrintHotei.IsActived) break;
                        // The flag is raised before the try, so the finally block always clears
                        // it, even if building PrintHotei or printing throws.
                        PrintHotei.IsActived = true;
                        try
                        {
                            PrintHotei printHotei = new PrintHotei(_dataManager);
                            // MenuType is set to Other before any print method runs, and the
                            // finally block re-enables menus afterwards.
                            MenuType = menuType.Other;
                            switch (e.Tool.Key)
                            {
                                case "白紙印刷": printHotei.Hakushi(this); break;
                                case "白紙A5印刷": printHotei.HakushiA5(this); break;
                                case "OCR印刷":
                                    // An integer value of 0 in KKIHON_T_1_1_7 selects OCR and any
                                    // other value selects OCR_TEISEI. The same field gates the
                                    // tab-based form choice in the preview branch below.
                                    if (_dataManager["KKIHON_T_1_1_7"].I == 0) printHotei.OCR(this);
                                    else printHotei.OCR_TEISEI(this);
                                    break;
                                case "あて名印刷": printHotei.Atena(); break;
                                // The row argument -1 is also the preview branch's default when no
                                // row is determined.
                                case "報酬等の源泉所得税納付管理表": printHotei.Preview("NKANRI_1", -1, this); break;
                                case "印刷プレビュー":
                                    // An MDI child must be active here, because its Name is read
                                    // directly. The part before the first '_' picks the branch and
                                    // is also the starting form number, e.g. "HOUSYU_1" gives
                                    // tableName[0] "HOUSYU" and hyoNo "HOUSYU".
                                    string[] tableName = ActiveMdiChild.Name.Split('_');
                                    int selectRow = -1;
                                    string hyoNo = tableName[0];
                                    switch (tableName[0])
                                    {
                                        // Monthly detail screens take the row from the
                                        // processing-month combo's SelectedIndex and keep the bare
                                        // prefix as the form number.
                                        case "KMESAI": selectRow = (ActiveMdiChild as Table_KMESAI).toolBarDataSelect41.comboBoxSyoriTuki.SelectedIndex; break;
                                        case "TMESAI": selectRow = (ActiveMdiChild as Table_TMESAI).toolBarDataSelect41.comboBoxSyoriTuki.SelectedIndex; break;
                                        case "KOBETU":
                                            // Index is parsed as an integer and throws if it is
                                            // not numeric. The selected tab key is parsed
                                            // case-insensitively into KobetuTabKey, and Enum.Parse
                                            // throws if no member matches.
                                            selectRow = Int32.Parse((ActiveMdiChild as Table_KOBETU).Index);
                                            String TabKey = (ActiveMdiChild as Table_KOBETU).ultraTabControl1.SelectedTab.Key;
                                            Table_KOBETU.KobetuTabKey eTabKey = (Table_KOBETU.KobetuTabKey)Enum.Parse(typeof(Table_KOBETU.KobetuTabKey), TabKey, true);
                                            // Several tabs map to the same form, such as KGENBO or
                                            // GENHYO_5. A tab with no case here keeps hyoNo as
                                            // "KOBETU".
                                            switch (eTabKey)
                                            {
                                                case Table_KOBETU.KobetuTabKey.平成26年度源泉所得税徴収高計算書:
                                                    hyoNo = "KGENBO";
                                                    break;
                                                case Table_KOBETU.KobetuTabKey.扶養控除等:
                                                    hyoNo = "SHUYOU_1";
                                                    break;
                                                case Table_KOBETU.KobetuTabKey.保険料控除等:
                                                    hyoNo = "KGENBO";
                                                    break;
                                                case Table_KOBETU.KobetuTabKey.保険料控除申告書:
                                                    hyoNo = "SHOKEN";
                                                    break;
                                                case Table_KOBETU.KobetuTabKey.配偶者控除等申告書:
                                                    hyoNo = "SHAIGU";
                                                    break;
                                                case Table_KOBETU.KobetuTabKey.年末調整:
                                                    hyoNo = "KGENBO";
                                                    break;
                                                case Table_KOBETU.KobetuTabKey.源泉徴収票_訂正:
                                                case Table_KOBETU.KobetuTabKey.源泉徴収票_訂正_eLTax:
                                                    hyoNo = "GENHYO_5";
                                                    break;
                                                case Table_KOBETU.KobetuTabKey.源泉徴収票_新規:
                                                case Table_KOBETU.KobetuTabKey.源泉徴収票_新規_eLTax:
                                                    hyoNo = "GENHYO_5";
                                                    break;
                                                case Table_KOBETU.KobetuTabKey.前回提出分:
                                                case Table_KOBETU.KobetuTabKey.前回提出分_eLTax:
                                                    hyoNo = "GENHYO_4";
                                                    break;
                                            }
                                            break;
                                        case "GHOTEI":
                                            // With the field at 0, the preview uses the bare
                                            // "GHOTEI" and row -1. Otherwise the tab index becomes
                                            // the row and also picks GHOTEI_2 to GHOTEI_4; any
                                            // other index keeps "GHOTEI".
                                            if (_dataManager["KKIHON_T_1_1_7"].I == 0) break;
                                            selectRow = (ActiveMdiChild as Table_GHOTEI_1).tabControl1.SelectedIndex;
                                            switch (selectRow)
                                            {
                                                case 0:
                                                    hyoNo = "GHOTEI_2";
                                                    break;

                                                case 1:
                                                    hyoNo = "GHOTEI_3";
                                                    break;

                                                case 2:
                                                    hyoNo = "GHOTEI_4";
                                                    break;
                                            }
                                            break;
                                        case "GHAITO":
                                            // Unlike GHOTEI, the default GHAITO_90 is set before
                                            // the field check, so both the 0 case and a tab index
                                            // outside 0–2 preview GHAITO_90.
                                            hyoNo = "GHAITO_90";
                                            if (_dataManager["KKIHON_T_1_1_7"].I == 0) break;
                                            selectRow = (ActiveMdiChild as Table_GHAITO_1).tabControl1.SelectedIndex;
                                            switch (selectRow)
                                            {
                                                case 0:
                                                    hyoNo = "GHAITO_92";
                                                    break;

                                                case 1:
                                                    hyoNo = "GHAITO_93";
                                                    break;

                                                case 2:
                                                    hyoNo = "GHAITO_94";
                                                    break;
                                            }
                                            break;

                                        case "GHKYJU":
                                            // Same pattern as GHOTEI: the field at 0 keeps
                                            // "GHKYJU" with row -1, and tab indexes 0–2 map to
                                            // GHKYJU_2 to GHKYJU_4.
                                            if (_dataManager["KKIHON_T_1_1_7"].I == 0) break;
                                            selectRow = (ActiveMdiChild as Table_GHKYJU_1).tabControl1.SelectedIndex;
                                            switch (selectRow)
                                            {
                                                case 0:
                                                    hyoNo = "GHKYJU_2";
                                                    break;

                                                case 1:
                                                    hyoNo = "GHKYJU_3";
                                                    break;

                                                case 2:
                                                    hyoNo = "GHKYJU_4";
                                                    break;
                                            }
                                            break;

                                        case "ASSENN":
                                            // The row comes from the child's Index. The "_1"
                                            // suffix is added only when the field is nonzero and
                                            // tab 1 is selected, giving "ASSENN_1"; otherwise the
                                            // form stays "ASSENN". HIKYJU, YZRIUK, SIYORY and
                                            // HOUSYU follow the same rule.
                                            selectRow = int.Parse((ActiveMdiChild as FormMDIBaseHotei).Index);
                                            if (_dataManager["KKIHON_T_1_1_7"].I == 0 || (ActiveMdiChild as Table_ASSENN_1).tabControl1.SelectedIndex != 1) break;
                                            hyoNo += "_1";
                                            break;

                                        case "HIKYJU":
                                            selectRow = int.Parse((ActiveMdiChild as FormMDIBaseHotei).Index);
                                            if (_dataManager["KKIHON_T_1_1_7"].I == 0 || (ActiveMdiChild as Table_HIKYJU_1).tabControl1.SelectedIndex != 1) break;
                                            hyoNo += "_1";
                                            break;

                                        case "HAITOU":
                                            selectRow = int.Parse((ActiveMdiChild as FormMDIBaseHotei).Index);
                                            // HAITOU always gets a suffix. "_2" is used only when
                                            // the field is nonzero and tab 1 is selected;
                                            // otherwise it is "_3". For example, field 1 with tab
                                            // 0 gives "HAITOU_3".
                                            if (_dataManager["KKIHON_T_1_1_7"].I == 0) hyoNo += "_3";
                                            else if ((ActiveMdiChild as Table_HAITOU_1).tabControl1.SelectedIndex == 1) hyoNo += "_2";
                                            else hyoNo += "_3";
                                            break;

                                        case "YZRIUK":
                                            selectRow = int.Parse((ActiveMdiChild as FormMDIBaseHotei).Index);
                                            if (_dataManager["KKIHON_T_1_1_7"].I == 0 || (ActiveMdiChild as Table_YZRIUK_1).tabControl1.SelectedIndex != 1) break;
                                            hyoNo += "_1"; break;

                                        case "SIYORY":
                                            selectRow = int.Parse((ActiveMdiChild as FormMDIBaseHotei).Index);
                                            if (_dataManager["KKIHON_T_1_1_7"].I == 0 || (ActiveMdiChild as Table_SIYORY_1).tabControl1.SelectedIndex != 1) break;
                                            hyoNo += "_1"; break;

                                        case "TAISYK":
                                            selectRow = int.Parse((ActiveMdiChild as FormMDIBaseHotei).Index);
                                            // TAISYK always gets a suffix as well. "_1" is used
                                            // for a nonzero field with tab 1 selected, and "_2" in
                                            // every other case.
                                            if (_dataManager["KKIHON_T_1_1_7"].I == 0) hyoNo += "_2";
                                            else if ((ActiveMdiChild as Table_TAISYK_1).tabControl1.SelectedIndex == 1) hyoNo += "_1";
                                            else hyoNo += "_2";
                                            break;

                                        case "HOUSYU":
                                            selectRow = int.Parse((ActiveMdiChild as FormMDIBaseHotei).Index);
                                            if (_dataManager["KKIHON_T_1_1_7"].I == 0 || (ActiveMdiChild as Table_HOUSYU_1).tabControl1.SelectedIndex != 1) break;
                                            hyoNo += "_1"; break;

                                        // These three screens only set the row from Index and
                                        // preview under the bare prefix.
                                        case "NIPPAN": selectRow = Int32.Parse((ActiveMdiChild as FormMDIBaseHotei).Index); break;

                                        case "NNOTOK": selectRow = Int32.Parse((ActiveMdiChild as FormMDIBaseHotei).Index); break;

                                        case "NHOSYU": selectRow = Int32.Parse((ActiveMdiChild as FormMDIBaseHotei).Index); break;

                                        case "SOKATU":
                                            selectRow = Int32.Parse((ActiveMdiChild as FormMDIBaseHotei).Index);
                                            // SOKATU always previews its "_2" form, with the row
                                            // taken from Index.
                                            hyoNo += "_2";
                                            break;
                                    }
                                    // GOTRAN has no case above, so it previews under "GOTRAN" with
                                    // row -1 and is the only screen that gets the subtotal button.
                                    // The print-setting button is enabled according to the 印字設定
                                    // tool's state for the child's full name.
                                    printHotei.IsSyoukeiButton = tableName[0] == "GOTRAN";
                                    printHotei.IsInjiSetteiButton = this.GetProcessSelectToolEnable("印字設定", ActiveMdiChild.Name);
                                    printHotei.Preview(hyoNo, selectRow, this);
                                    break;
                            }
                        }
                        finally
                        {
                            // Runs whatever the print outcome: the guard is released, the MYNUM
                            // menu list is rebuilt and menu enabling is recomputed.
                            PrintHotei.IsActived = false;
                            SetMenuList("MYNUM", "マイナンバー");
                            MenuEnableSet();
                        }
                        break;

                    case "社員情報":
                        // Each text import opens FormTextIO3 for its input type, appends the tool
                        // key in parentheses to the title and shows it modally. Recalculation is
                        // forced only when the dialog reports IsCalc.
                        using (FormTextIO3 form = new FormTextIO3(TextImportManager.InputType.社員情報, _dataManager, _dataManager.MessageManKobetu, this))
                        {
                            form.Text = form.Text + "(" + e.Tool.Key + ")";
                            form.ShowDialog();
                            if (form.IsCalc)
                            {
                                // After an employee import, the NENTYO menu list and menu enabling
                                // are refreshed before the forced recalculation.
                                SetMenuList("NENTYO", "年末調整");
                                MenuEnableSet();
                                _dataManager.ForcedInvokeCalculate();
                            }
                        }
                        break;

                    case "市町村情報":
                        using (FormTextIO3 form = new FormTextIO3(TextImportManager.InputType.市町村情報, _dataManager, _dataManager.MessageManKobetu, this))
                        {
                            form.Text = form.Text + "(" + e.Tool.Key + ")";
                            form.ShowDialog();
                            if (form.IsCalc) _dataManager.ForcedInvokeCalculate();
                        }
                        break;

                    case "受給者(報酬料金等)情報":
                        using (FormTextIO3 form = new FormTextIO3(TextImportManager.InputType.受給者情報, _dataManager, _dataManager.MessageManKobetu, this))
                        {
                            form.Text = form.Text + "(" + e.Tool.Key + ")";
                            form.ShowDialog();
                            if (form.IsCalc)
                            {
                                // A recipient import refreshes the TYOSYO menu list before
                                // recalculating, without calling MenuEnableSet.
                                SetMenuList("TYOSYO", "支払調書");
                                _dataManager.ForcedInvokeCalculate();
                            }
                        }
                        break;

                    case "受給者(不動産)情報":
                        using (FormTextIO3 form = new FormTextIO3(TextImportManager.InputType.不動産情報, _dataManager, _dataManager.MessageManKobetu, this))
                        {
                            form.Text = form.Text + "(" + e.Tool.Key + ")";
                            form.ShowDialog();
                            if (form.IsCalc) _dataManager.ForcedInvokeCalculate();
                        }
                        break;

                    case "給与データ":
                        using (FormTextIO3 form = new FormTextIO3(TextImportManager.InputType.給与データ, _dataManager, _dataManager.MessageManKobetu, this))
                        {
                            form.Text = form.Text + "(" + e.Tool.Key + ")";
                            form.ShowDialog();
                            if (form.IsCalc) _dataManager.ForcedInvokeCalculate();
                        }
                        break;

                    case "賞与データ":
                        using (FormTextIO3 form = new FormTextIO3(TextImportManager.InputType.賞与データ, _dataManager, _dataManager.MessageManKobetu, this))
                        {
                            form.Text = form.Text + "(" + e.Tool.Key + ")";
                            form.ShowDialog();
                            if (form.IsCalc) _dataManager.ForcedInvokeCalculate();
                        }
                        break;

                    case "出力":
                        {
                            //2018 #22871 ファイル出力処理　出力前と後のデータ状態（Modified）をチェックし、出力の際に表示変更が入っても
                            //保存しなくてよいように修正
                            bool pre_Modified = _dataManager.Modified;
                            // The Modified value captured above is put back after the export
                            // dialog has been disposed. Whatever the dialog changed, the data
                            // keeps the save state it had before the export.
                            using (FormTextIO FormTextIOForm = new FormTextIO(this, FormTextIO.TextIO.出力, _dataManager, messageManagerKobetu, _calcManager))
                            {
                                FormTextIOForm.ShowDialog(this);
                            }
                            _dataManager.Modified = pre_Modified;
                            break;
                        }

                    case "スキーマチェック":
                        SchemaCheck();
                        break;

                    case "設定":
                        using (FormOptionSetting optionSettingForm = new FormOptionSetting())
                        {
                            OptionFormShowProc(optionSettingForm);
                        }
                        break;

                    case "氏名一覧":
                        // The tool with this key must be a StateButtonTool, or the cast throws.
                        // Its Checked state is stored in the HoteiSetting config and then pushed
                        // to the open MDI children.
                        bool isUclMaskEdit = ((StateButtonTool)e.Tool).Checked;

                        ConfigManager.GetInstance().Setting.HoteiSetting.IsSimeiItiran = isUclMaskEdit;

                        {
                            foreach (System.Windows.Forms.Form form in MdiChildren)
                            {
                                // Errors are caught for each child: a child that passes
                                // IsSimeiItiranSettei but is not a FormMDIBaseHotei gives null
                                // from the as cast, and the exception is swallowed so the loop
                                // continues.
                                try
                                {
                                    if (IsSimeiItiranSettei(form.Name))
                                    {
                                        (form as FormMDIBaseHotei).IsSelectDataVisible = isUclMaskEdit;
                                    }
                                }
                                catch { }
                            }
                        }
                        break;

                    case "印字設定":
                        // The print-setting ID comes from the active MDI child's name, so a child
                        // must be active.
                        using (FormPrintSetting printSettingForm = new FormPrintSetting(_dataManager, GetPrintSettingID(ActiveMdiChild.Name)))
                        {
                            printSettingForm.ShowDialog();
                        }
                        break;

                    case "デバッグ画面":
                        // The debug form is shown modeless and not disposed here, so it stays open
                        // after the handler returns.
                        FormDebug form1 = new FormDebug(_dataManager, this);
                        form1.Show();
                        break;

                    case "RowDataMonitor":
                        // Only an active child derived from FormMDIBase can be monitored;
                        // otherwise the key does nothing.
                        if (ActiveMdiChild == null || !(ActiveMdiChild is FormMDIBase)) break;
                        using (RowDebugForm mntr = new RowDebugForm(ActiveMdiChild as FormMDIBase))
                        {
                            mntr.ShowDialog();
                        }
                        break;

                    case "ＤＢデータ作成":
                        using (DebugDataCreateForm formDataCreate = new DebugDataCreateForm(_dataManager))
                        {
                            formDataCreate.ShowDialog();
                            // After test data has been created, every MDI child is redrawn to show
                            // it.
                            RedrawMDIChildren();
                        }
                        break;

                    case "バージョン情報":
                        using (FormVersionInfo form = new FormVersionInfo())
                        {
                            form.DM = this._dataManager;
                            form.LicenseDataManager = this.licenseDataManager;
                            form.ShowDialog();
                        }
                        break;

                    case "SystemInfo":
                        {
                            // Builds "name,value" lines grouped by blank lines: module and master
                            // file versions, then OS and runtime versions, then the processors,
                            // then screen size and DPI.
                            string systemInfo = "Hotei30.exe," + FormVersionInfo.ProgramVersion + Environment.NewLine;
                            systemInfo += "Lambda.dll," + FormVersionInfo.LambdaDLLVersion + Environment.NewLine;
                            systemInfo += "Print.dll," + FormVersionInfo.PrintDLLVersion + Environment.NewLine;
                            systemInfo += "DenshiMaster.dll," + FormVersionInfo.DenshiMasterDLLVersion + Environment.NewLine;
                            systemInfo += "MahoujinCommon.dll," + FormVersionInfo.MahoujinCommonDLLVersion + Environment.NewLine;
                            systemInfo += "Master.xml," + MasterFileLibrary.GetMasterFileVersion() + Environment.NewLine;
                            systemInfo += Environment.NewLine;

                            systemInfo += "Windows," + Environment.OSVersion.VersionString + Environment.NewLine;
                            systemInfo += ".Net Framework," + Environment.Version.ToString() + Environment.NewLine;
                            systemInfo += Environment.NewLine;
                            // WMI Win32_Processor yields one instance per processor, and each adds
                            // a Name line and a MaxClockSpeed line, the latter in MHz.
                            ManagementClass managementClass = new ManagementClass("Win32_Processor");
                            ManagementObjectCollection ins = managementClass.GetInstances();
                            foreach (ManagementObject miPO in ins)
                            {
                                systemInfo += "Processor Name," + miPO["Name"].ToString() + Environment.NewLine;
                                systemInfo += "Processor ClockSpeed," + miPO["MaxClockSpeed"].ToString() + Environment.NewLine;
                            }
                            systemInfo += Environment.NewLine;
                            // Resolution is the primary screen's pixel bounds, e.g.
                            // "Resolution,1920×1080". DPI is the horizontal DPI of this window's
                            // graphics.
                            systemInfo += "Resolution," + System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width.ToString() + "×" + System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height.ToString() + Environment.NewLine;
                            systemInfo += "DPI," + System.Drawing.Graphics.FromHwnd(this.Handle).DpiX.ToString();

                            // For the clipboard every newline becomes "&br;", making one line,
                            // e.g. "Windows,X\r\n" becomes "Windows,X&br;". The message box still
                            // shows the multi-line text.
                            string systemInfoClipboard = systemInfo.Replace(Environment.NewLine, "&br;");
                            Clipboard.SetText(systemInfoClipboard);

                            MessageManager.SimpleMessageShow("システム情報", "システム情報", systemInfo, "", MessageIconType.Information);
                        }
                        break;

                    case "目次":
                        // The help opens at the "Mokuji" topic with 0 as its second argument.
                        HoteiHelp.HelpMain("Mokuji", 0);
                        break;
                }
            }
            finally
            {
                // This runs on every path, including exceptions from any case, so the wait cursor
                // from the start of the handler never stays on.
                this.Cursor = Cursors.Default;
            }
        }
    }
}
