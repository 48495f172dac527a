/*
 * Validates a delimited text file that has already been read into DataTables and, when allowed,
 * writes its rows into the application's data tables. Execute runs one check routine chosen by the
 * import type. Each routine walks the import rows inside a modal progress dialog, compares values
 * with limits taken from form cell definitions or built inline, and collects messages in a
 * critical builder and an alert builder. Critical errors or an exception stop the import, and
 * alerts ask the user; only then does Load write every row through SetTextDataToDataRow, which
 * finds or creates the target rows with GetDBRows, and finally recalculates. Load reads the forms
 * that the check left in _formMDI and _formMDI2, so a check of the same type must run first. The
 * static ImportData is separate and turns a CSV or tab-separated file into the numbered-column
 * table that the rest of the code works on.
 */
using Hand.Fendevio.Hotei30;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Controls;
using Hand.Fendevio.FendevioCommon2;
using Microsoft.VisualBasic.FileIO;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ValueType = Hand.Fendevio.Lambda.Controls.ValueType;

namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// POWER TEXTインポートクラス
    /// 20150308 ：市町村インポート対応で大幅に修正
    /// </summary>
    public class ImportClass
    {
        /// <summary>
        /// 和暦6年はどのデータ範囲で制定されたかを判定
        /// </summary>
        #region 和暦6年用のデータ範囲        
        private const int M_START = 18770000;
        /// <summary>
        /// Era start boundaries are yyyymmdd integers, so a date string turned into "yyyy" + "mm" +
        /// "dd" compares directly against them. GetDate takes the first four digits of each
        /// constant as the era's first western year.
        /// </summary>
        private const int T_START = 19120730;
        /// <summary>
        /// The boundaries ascend from M_START to R_START. GetDate assigns each yyyymmdd value to
        /// the era whose start it has reached but whose successor's start it has not, so adding a
        /// new boundary also means adding a branch there.
        /// </summary>
        private const int S_START = 19261225;
        /// <summary>
        /// H_START is also the lower bound for western-calendar retirement dates in CheckDateSub,
        /// so 1989/01/07 is rejected there and 1989/01/08 is accepted.
        /// </summary>
        private const int H_START = 19890108;
        /// <summary>
        /// From R_START on, GetDate returns 令. For example, 2019/04/30 is still 平 year 31, and
        /// 2019/05/01 is 令 year 1.
        /// </summary>
        private const int R_START = 20190501;
        /// <summary>
        /// Upper bound for the western-calendar date checks. Its month and day digits are 99, so
        /// every date in 2050 passes, and anything after 2050 is rejected.
        /// </summary>
        private const int R_END = 20509999;        //令和終了日
        #endregion
        
        /// <summary>
        /// データベースクラス
        /// </summary>
        Lambda.DataManager D;

        // 20150309 市町村インポート対応
        /// <summary>
        /// テキストインポートの種類
        /// </summary>
        TextImportManager.InputType InputType;
        /// <summary>
        /// インポート管理クラス
        /// </summary>
        TextImportManager ImportManager;
        /// <summary>
        /// インポートテーブル
        /// </summary>
        DataTable importTable;

        /// <summary>
        /// エラーメッセージ作成クラス(Critical)
        /// </summary>
        ReadErrorMessageBuilder errMsgCritical;
        /// <summary>
        /// エラーメッセージ作成クラス(Alert)
        /// </summary>
        ReadErrorMessageBuilder errMsgAlert;
        /// <summary>
        /// アクティブフォーム退避用
        /// </summary>
        FormMDIBase _formMDI;

        /// <summary>
        /// Second form used only for cell definitions. CheckSyain fills it with Table_KOBETU and
        /// CheckKyuyo with Table_KMESAI, so which KOBETU or KMESAI cells GetCell can resolve
        /// depends on which check ran last.
        /// </summary>
        FormMDIBase _formMDI2;
        /// <summary>
        /// 検査処理が例外で中断されたか
        /// </summary>
        bool checkAborted;
        /// <summary>
        /// エラーメッセージID：Alert
        /// </summary>
        enum ErrID_Alert
        {
            /// <summary>
            /// The order of these members is significant. The int value of each member is passed to
            /// ReadErrorMessageBuilder as the message ID, so reordering or inserting members
            /// changes which message is shown.
            /// </summary>
            文字数_桁数_の超過,
            /// <summary>
            /// Value 1. checkInputVal chooses this or ErrID_Critical.データ型変換エラー by isCritical_, and
            /// both are 1, so the numeric ID does not change with that flag.
            /// </summary>
            データ型変換エラー,
            /// <summary>
            /// Value 2. Raised only by the employee check for item 15 when no KSITYO1 row has that
            /// code in C11. Its message carries the code alone, with no column name or row.
            /// </summary>
            提出市町村の未登録,
            /// <summary>
            /// Value 3. Raised when CheckDateSub rejects a hire or retirement date, after that date
            /// has already passed the format check of CheckDate.
            /// </summary>
            対象外の日付の入力,
            /// <summary>
            /// Value 4. Used for the full postal code item only when the pattern's postal format is
            /// 1. Other formats report a length error instead.
            /// </summary>
            不正な郵便番号の形式,
        }
        /// <summary>
        /// エラーメッセージID：Caution
        /// </summary>
        enum ErrID_Critical
        {
            /// <summary>
            /// The int values are used as message IDs, like the Alert enum. They overlap
            /// numerically with ErrID_Alert, so the builder instance (critical or alert) is what
            /// separates the two sets. GetDateErrID depends on 不正な日付1 to 不正な日付4 staying consecutive
            /// at 2 to 5.
            /// </summary>
            文字数_桁数_の超過,
            /// <summary>
            /// Value 1, the same number as its alert twin.
            /// </summary>
            データ型変換エラー,
            /// <summary>
            /// Reported for date format 0, where the era name is written out, as in 平成1年2月3日.
            /// </summary>
            不正な日付1,
            /// <summary>
            /// Reported for date format 1: one era character followed by six digits.
            /// </summary>
            不正な日付2,
            /// <summary>
            /// Reported for date format 2: slash-separated, with an era letter in front.
            /// </summary>
            不正な日付3,
            /// <summary>
            /// Reported for date format 3: a western yyyy/mm/dd date.
            /// </summary>
            不正な日付4,
            /// <summary>
            /// Value 6. Raised by the pay check when no KSYAIN1 row matches the code and name. Such
            /// a row could not be loaded, because the pay branch of GetDBRows needs that employee
            /// row.
            /// </summary>
            社員の未登録,
            /// <summary>
            /// Value 7. Raised once for each repeated code_name key within a single pay file.
            /// </summary>
            複数の給与データ,
            /// <summary>
            /// Value 8. Raised once for each repeated Key1 text in a municipality import.
            /// </summary>
            市町村データの重複,
            /// <summary>
            /// Value 9. Raised once for each repeated code_name key in an employee import.
            /// </summary>
            社員データの重複,
            /// <summary>
            /// Value 10. Shared by 受給者情報 and 不動産情報 imports for a repeated Key1 text.
            /// </summary>
            受給者データの重複,
        }

        #region コンストラクタ...ImportClass

        /// <summary>
        /// ImportClassのコンストラクタ
        /// </summary>
        /// <param name="importManager_">インポート管理クラス</param>
        /// <param name="D_">データベースクラス</param>
        public ImportClass(TextImportManager importManager_, Lambda.DataManager D_)
        {
            // D is used for every table lookup, row creation, recalculation and message in this
            // class.
            D = D_;
            ImportManager = importManager_;
            // The type is copied once here. It drives Execute's dispatch and the form choice in
            // Checkjukyu, while GetDBRows, Load and SetTextDataToDataRow read
            // ImportManager.ImportType instead.
            InputType = ImportManager.ImportType;
            // importTable is the single-file table used by the non-pay checks and by Load for
            // non-pay types. Pay imports read each file from ImportManager.ImportDataSet instead.
            importTable = importManager_.ImportTable;

            // Both builders share D.MessageManKobetu. Which builder an error goes into, not its
            // ID, decides whether it blocks the import or only asks for confirmation.
            errMsgCritical = new ReadErrorMessageBuilder(D.MessageManKobetu);
            errMsgAlert = new ReadErrorMessageBuilder(D.MessageManKobetu);
        }
        #endregion

        /// <summary>
        /// 必要なすべてのチェックを実行する
        /// </summary>
        /// <returns>成功か失敗か</returns>
        public bool Execute()
        {
            // Returns false when a check did not complete, critical errors were found, the user
            // declined to continue after alerts, or Load() failed.
            bool isOK = true;
            // Cleared before dispatch. Only the catch blocks of the check workers set it to true.
            checkAborted = false;
            // チェック
            try
            {
                // 受給者情報 and 不動産情報 share Checkjukyu, and 給与データ and 賞与データ share CheckKyuyo. The
                // shared methods branch on the type internally.
                switch (InputType)
                {
                    // An InputType not listed here runs no check, so with no errors recorded it
                    // goes straight to Load.
                    case TextImportManager.InputType.社員情報:
                        CheckSyain();
                        break;
                    // ShowDialog inside each check does not return until its dialog is closed, so
                    // the flags and builders read below are final.
                    case TextImportManager.InputType.市町村情報:
                        CheckSityo();
                        break;
                    // 受給者情報 and 不動産情報 go to the same routine, which picks its form by InputType.
                    case TextImportManager.InputType.受給者情報:
                        Checkjukyu();
                        break;
                    case TextImportManager.InputType.不動産情報:
                        Checkjukyu();
                        break;

                    // Pay imports are checked file by file from ImportDataSet rather than from
                    // importTable.
                    case TextImportManager.InputType.給与データ:
                        CheckKyuyo();
                        break;
                    case TextImportManager.InputType.賞与データ:
                        CheckKyuyo();
                        break;
                }

                //エラーメッセージ表示
                if (checkAborted)
                    isOK = false;
                //重大エラー
                else if (errMsgCritical.ErrorExists())
                {
                    // isOK is set to false right after this, so a critical error always stops the
                    // import, whatever the dialog returns.
                    errMsgCritical.MessageShowCritical();
                    isOK = false;
                }
                    //不整合
                else if (errMsgAlert.ErrorExists())
                {
                    // The comparison is against the literal string "Yes" returned by
                    // MessageShowAlert. Any other answer, including closing the dialog, cancels
                    // the import.
                    if (errMsgAlert.MessageShowAlert() != "Yes")
                        isOK = false;
                    else
                        isOK = Load();
                }
                    //問題なし
                else
                    isOK = Load();
            }
            catch
            {
                // The check workers catch their own exceptions, so anything reaching this point
                // comes from the surrounding calls and is passed on unchanged.
                throw;
            }

            return isOK;
        }

        /// <summary>
        /// 社員情報のチェック
        /// </summary>
        private void CheckSyain()
        {
            #region 実行する処理

            // The dialog is disposed when ShowDialog returns. The worker below does all the work
            // and reports only through the error builders, checkAborted and the _formMDI fields.
            using (DialogProgress1 _dialog = new DialogProgress1())
            {
                _dialog.Text = "テキストファイルの検査中";
                _dialog.SetFileName("");
                _dialog.SetCopySize("");
                // With the cancel button hidden, the worker runs to the end of the table or until
                // an exception.
                _dialog.SetCancelButtonVisible(false);

                _dialog.Worker = (param0) =>
                {
                    try
                    {
                        // The forms are created only so their cell definitions (length and type
                        // limits) can be borrowed through GetCell. RowList is cleared before
                        // RowSetting so the definitions are rebuilt from the controls.
                        _formMDI = new Table_KSYAIN();
                        // RowList is emptied so that RowSetting rebuilds the cell list from the
                        // freshly created controls only.
                        _formMDI.RowList.Clear();
                        _formMDI.RowSetting(_formMDI.Controls);
                        // Items 19 to 21 belong to the KOBETU2 row, so their limits come from the
                        // KOBETU form rather than the employee form.
                        _formMDI2 = new Table_KOBETU();
                        _formMDI2.RowList.Clear();
                        _formMDI2.RowSetting(_formMDI2.Controls);

                        // Reused by the cases whose limits are set inline. Each such case assigns
                        // a new Cell before filling it.
                        Cell cell = new Cell();

                        //入力判定
                        MappingItems mi = ImportManager.ImportPatern.MappingData;
                        string val = "";
                        string columnName = "";

                        #region 基本情報ループ
                        // flgYubin and araChk make sure the paired items 3/4 and 6/7 are checked
                        // only once per row. Both are reset at the start of every row.
                        bool flgYubin = false;
                        bool araChk = false;

                        // The employee key is the code with commas removed, then "_", then Key2
                        // concatenated with the optional Key3. For example, code "1,234" with name
                        // parts "山田" and "太郎" becomes "1234_山田太郎". GetDBRows builds its lookup
                        // from the same pieces.
                        string syainKey = "";
                        // Kept apart from syainKey because the duplicate message shows the joined
                        // name on its own.
                        string nameKey = "";
                        //20150414 make Key重複チェック時使用の配列を整備
                        Dictionary<string, object> keyValues = new Dictionary<string, object>();
                        // Records which duplicate keys already produced an error, so a key seen
                        // three or more times is reported only once.
                        Dictionary<string, object> keyErrorAlreadyRecorded = new Dictionary<string, object>();

                        // i counts every row of the table from 0, including rows before
                        // StartRowIndex, and is the row number quoted in messages.
                        for (int i = 0; i < importTable.Rows.Count; i++)
                        {
                            flgYubin = false;
                            araChk = false;

                            //プログレスバー
                            if (i != 0)
                                _dialog.SetPosition(i * 100 / importTable.Rows.Count);
                            //開始行を超えたら
                            if (i >= ImportManager.ImportPatern.StartRowIndex)
                            {
                                //最終行をカウントしない場合は、合計行は無視
                                if (!(ImportManager.ImportPatern.IsGokeiRow && i == importTable.Rows.Count - 1))
                                {
                                    //キーが重複していないか
                                    syainKey = importTable.Rows[i][ImportManager.Key1Index].ToString().Trim().Replace(",", "");
                                    if (syainKey == string.Empty)
                                    {
                                        // A blank employee code is keyed as "0". Load uses the
                                        // same substitution, so blank-code rows all collide as one
                                        // employee.
                                        syainKey = "0";
                                    }

                                    // A Key3Index of -1 means there is no third key column, so the
                                    // name part is Key2 alone. For example, Key2 "山田" with no Key3
                                    // gives the key "1234_山田".
                                    nameKey = importTable.Rows[i][ImportManager.Key2Index].ToString() +
                                        (ImportManager.Key3Index != -1 ? importTable.Rows[i][ImportManager.Key3Index].ToString() : "");
                                    syainKey += "_" + nameKey;
                                    // The first row with a key is recorded, and every later row
                                    // with the same key is a duplicate.
                                    if (keyValues.ContainsKey(syainKey))
                                    {
                                        //まだ登録されていなければ、社員番号と氏名を、社員番号が同じだけの重大エラーデータとして登録する。
                                        if (!keyErrorAlreadyRecorded.ContainsKey(syainKey))
                                        {
                                            // The message shows the trimmed code with its commas
                                            // kept, plus the joined name, so a blank code appears
                                            // blank rather than as 0.
                                            errMsgCritical.AddErrorMessage(
                                                (int)ErrID_Critical.社員データの重複, ImportManager.FileName, new string[][]{ new string[]{
                                                        importTable.Rows[i][ImportManager.Key1Index].ToString().Trim(),
                                                        nameKey,
                                                        }}, true);
                                            keyErrorAlreadyRecorded.Add(syainKey, null);
                                        }
                                    }
                                    else
                                    {
                                        keyValues.Add(syainKey, null);
                                    }


                                    // Phase one validates key fields (items 0, 5, 6/7, 18, 22, 23)
                                    // as critical. Phase two runs the remaining items only while
                                    // no critical error exists in the whole import so far, not
                                    // just in this row.
                                    for (int j = 0; j < mi.Items.Count; j++)
                                    {
                                        // Items are visited in mapping order, not by Index. The
                                        // switch picks the rule for each one.
                                        MappingItem item = (MappingItem)mi.Items[j];
                                        // A cell missing from a short line is DBNull, and its
                                        // ToString gives an empty string.
                                        val = importTable.Rows[i][item.ColumnIndex].ToString();
                                        // The display name is used in the messages and, in
                                        // checkInputVal, in the rename of split name items.
                                        columnName = ImportManager.GetItemMei(item.Index.ToString());

                                        switch (item.Index)
                                        {
                                            // Item 0 is checked against the KSYAIN C11 cell, the
                                            // same cell that Load passes to InputCheck before
                                            // converting the code to decimal.
                                            case 0:
                                                checkInputVal(val, columnName, ImportManager.FileName, i,
                                                    errMsgCritical, true, _formMDI.GetCell("KSYAIN_D_1_C11"));
                                                break;
                                            // Load writes item 5 and the 6/7 pair to C14, so
                                            // whichever comes later in the mapping decides the
                                            // stored value. Both are checked against the same C14
                                            // limit.
                                            case 5:
                                                checkInputVal(val, columnName, ImportManager.FileName, i,
                                                    errMsgCritical, true, _formMDI.GetCell("KSYAIN_D_1_C14"));
                                                break;
                                            case 6:
                                            // Items 6 and 7 are two halves of one field. Their
                                            // text is joined and checked once against the C14
                                            // limit. araChk stops a second check when both items
                                            // are mapped.
                                            case 7:
                                                // The first of item 6 or 7 met in the mapping
                                                // performs the check, and its display name is the
                                                // one reported.
                                                if (araChk)
                                                    break;

                                                string str = "";
                                                // A column index of 0 is treated as "not mapped".
                                                // Column 0 of the import table is the 行番号 column
                                                // added in ImportData, so real data never sits
                                                // there.
                                                if (ImportManager.GetColumnIndex(6) != 0)
                                                    str = importTable.Rows[i][ImportManager.GetColumnIndex(6)].ToString();
                                                if (ImportManager.GetColumnIndex(7) != 0)
                                                    str += importTable.Rows[i][ImportManager.GetColumnIndex(7)].ToString();

                                                // The joined text is measured once. For example, 6 =
                                                // "山田" and 7 = "太郎" are measured as "山田太郎", which is
                                                // 8 widths.
                                                checkInputVal(str, columnName, ImportManager.FileName, i,
                                                    errMsgCritical, true, _formMDI.GetCell("KSYAIN_D_1_C14"));
                                                araChk = true;
                                                break;
                                            // Item 18 is checked with _isHeiseiOnly false, so the
                                            // era prefix (or, for format 3, the M_START to R_END
                                            // range) is validated too. Load writes it to KOBETU2
                                            // C402 to C405.
                                            case 18:
                                                if (!CheckDate(val, false))
                                                {
                                                    // The ID follows the configured date format, so each
                                                    // format raises its own message.
                                                    errMsgCritical.AddErrorMessage(
                                                        GetDateErrID(), ImportManager.FileName,
                                                        new string[][] { new string[] { columnName, i.ToString() } }, true);
                                                }
                                                break;
                                            // Items 22 and 23 pass true, which skips the era-name
                                            // check here. Their era is judged in phase two.
                                            case 22:
                                                if (!CheckDate(val, true))
                                                {
                                                    errMsgCritical.AddErrorMessage(
                                                        GetDateErrID(), ImportManager.FileName,
                                                        new string[][] { new string[] { columnName, i.ToString() } }, true);
                                                }
                                                break;
                                            // Items 22 and 23 are checked twice: here for format
                                            // as a critical error, and again in phase two through
                                            // CheckDateSub for the allowed era as an alert.
                                            case 23:
                                                if (CheckDate(val, true))
                                                    break;

                                                // Reached only when CheckDate has rejected the
                                                // value.
                                                errMsgCritical.AddErrorMessage(
                                                    GetDateErrID(), ImportManager.FileName,
                                                    new string[][] { new string[] { columnName, i.ToString() } }, true);
                                                break;
                                            default:
                                                break;
                                        }

                                        // ErrorExists covers all errors accumulated so far. Once
                                        // any row has a critical error, the alert checks are
                                        // skipped for all later rows.
                                        if (!errMsgCritical.ErrorExists())
                                        {
                                            // Phase-two failures go to the alert builder, so the
                                            // user may still choose to import.
                                            switch (item.Index)
                                            {
                                                // Items 12 and 13 are the two lines of C18. Each is
                                                // limited to 24 widths, the same limit Load applies
                                                // before merging them.
                                                case 12:
                                                case 13:
                                                    cell = new Cell();
                                                    cell.ValueType = ValueType.文字列;
                                                    cell.MaxInt = 24;
                                                    checkInputVal(val, columnName, ImportManager.FileName, i,
                                                        errMsgAlert, true, cell);
                                                    break;

                                                case 14:
                                                    // Line breaks are collapsed to single spaces before
                                                    // measuring, the same way Load builds C18, so the
                                                    // 48-width limit is checked against the stored form.
                                                    val = val.Replace("\r\n", "\n");
                                                    string[] list = val.Split('\n');
                                                    string singleLine = "";
                                                    foreach (string str1 in list)
                                                    {
                                                        // While singleLine is still empty, the next piece
                                                        // replaces it, so leading blank lines add no space.
                                                        // A blank line later still adds one; for example,
                                                        // "a\n\nb" becomes "a  b".
                                                        singleLine = singleLine == "" ? str1 : singleLine + " " + str1;
                                                    }

                                                    cell = new Cell();
                                                    cell.ValueType = ValueType.文字列;
                                                    cell.MaxInt = 48;
                                                    checkInputVal(singleLine, columnName, ImportManager.FileName, i,
                                                        errMsgAlert, true, cell);
                                                    break;

                                                // Items 1 and 2 use the C12 and C13 cells that Load
                                                // writes them to. Items 3/4, if mapped, also write
                                                // C13.
                                                case 1:
                                                    checkInputVal(val, columnName, ImportManager.FileName, i,
                                                        errMsgAlert, true, _formMDI.GetCell("KSYAIN_D_1_C12"));
                                                    break;
                                                case 2:
                                                    checkInputVal(val, columnName, ImportManager.FileName, i,
                                                        errMsgAlert, true, _formMDI.GetCell("KSYAIN_D_1_C13"));
                                                    break;

                                                case 3:
                                                case 4:
                                                    // Same joining rule as items 6/7: both halves are
                                                    // checked once as one value against the C13 limit.
                                                    if (flgYubin)
                                                        break;
                                                    string str2 = "";
                                                    if (ImportManager.GetColumnIndex(3) != 0)
                                                        str2 = importTable.Rows[i][ImportManager.GetColumnIndex(3)].ToString();
                                                    if (ImportManager.GetColumnIndex(4) != 0)
                                                        str2 += importTable.Rows[i][ImportManager.GetColumnIndex(4)].ToString();

                                                    checkInputVal(str2, columnName, ImportManager.FileName, i,
                                                        errMsgAlert, true, _formMDI.GetCell("KSYAIN_D_1_C13"));
                                                    flgYubin = true;
                                                    break;

                                                case 8:
                                                    checkInputVal(val, columnName, ImportManager.FileName, i,
                                                        errMsgAlert, true, _formMDI.GetCell("KSYAIN_D_1_C15"));
                                                    break;
                                                // Item 9 is passed as the front part. The result
                                                // follows the pattern's postal format, and under
                                                // format 2 the value must fit in 3 widths.
                                                case 9:
                                                    if (CheckYubin(val, ""))
                                                        break;
                                                    // The quoted limit "3" is the width of the front
                                                    // part.
                                                    errMsgAlert.AddErrorMessage((int)ErrID_Alert.文字数_桁数_の超過,
                                                        ImportManager.FileName, new string[][] { new string[] { columnName, i.ToString(), "3" } }, false);
                                                    break;

                                                // Item 10 is passed as the back part. Under formats
                                                // 0 and 1 the empty front makes CheckYubin return
                                                // true, and under format 2 only the 4-width back
                                                // limit applies.
                                                case 10:
                                                    if (CheckYubin("", val))
                                                        break;
                                                    errMsgAlert.AddErrorMessage((int)ErrID_Alert.文字数_桁数_の超過,
                                                        ImportManager.FileName, new string[][] { new string[] { columnName, i.ToString(), "4" } }, false);
                                                    break;

                                                // Item 11 holds the whole code. Outside format 1,
                                                // the quoted limit is 7 for format 0 and 8 for every
                                                // other value.
                                                case 11:
                                                    if (CheckYubin(val, ""))
                                                        break;
                                                    else
                                                    {
                                                        //ハイフンで分けて入力
                                                        if (ImportManager.ImportPatern.Yubin.ToString() == "1")
                                                            errMsgAlert.AddErrorMessage((int)ErrID_Alert.不正な郵便番号の形式,
                                                                ImportManager.FileName, new string[][] { new string[] { columnName, i.ToString() } }, false);
                                                        else
                                                            errMsgAlert.AddErrorMessage((int)ErrID_Alert.文字数_桁数_の超過,
                                                                ImportManager.FileName, new string[][] { new string[] { columnName, i.ToString(), ImportManager.ImportPatern.Yubin.ToString() == "0" ? "7" : "8" } }, false);
                                                    }
                                                    break;
                                                case 15:
                                                    checkInputVal(val, columnName, ImportManager.FileName, i,
                                                        errMsgAlert, true, _formMDI.GetCell("KSYAIN_D_1_C19"));

                                                    // A blank code is not looked up, and Load then sets
                                                    // C2 to 0.
                                                    if (val != "")
                                                    {
                                                        // The code is put straight into a DataTable.Select
                                                        // expression. A quote character in val makes the
                                                        // filter invalid, and the resulting exception is
                                                        // caught by the worker handler.
                                                        int cnt = D.T.Tables["KSITYO1"].Select("C11='" + val + "'").Length;
                                                        if (cnt == 0)
                                                            errMsgAlert.AddErrorMessage((int)ErrID_Alert.提出市町村の未登録,
                                                                ImportManager.FileName, new string[][] { new string[] { val } }, false);
                                                    }
                                                    break;
                                                // Only the length is checked for items 16 and 17.
                                                // Load keeps just "0" or "1" and stores 0 for
                                                // anything else.
                                                case 16:
                                                    checkInputVal(val, columnName, ImportManager.FileName, i,
                                                        errMsgAlert, true, _formMDI.GetCell("KSYAIN_D_1_C20"));
                                                    break;
                                                case 17:
                                                    checkInputVal(val, columnName, ImportManager.FileName, i,
                                                        errMsgAlert, true, _formMDI.GetCell("KSYAIN_D_1_C23"));
                                                    break;
                                                // Items 19 to 21 use the KOBETU cells in _formMDI2,
                                                // matching the KOBETU2 columns C406 to C408 that
                                                // Load writes.
                                                case 19:
                                                    checkInputVal(val, columnName, ImportManager.FileName, i,
                                                        errMsgAlert, true, _formMDI2.GetCell("KOBETU_D_2_C406"));
                                                    break;
                                                case 20:
                                                    checkInputVal(val, columnName, ImportManager.FileName, i,
                                                        errMsgAlert, true, _formMDI2.GetCell("KOBETU_D_2_C407"));
                                                    break;
                                                case 21:
                                                    checkInputVal(val, columnName, ImportManager.FileName, i,
                                                        errMsgAlert, true, _formMDI2.GetCell("KOBETU_D_2_C408"));
                                                    break;
                                                // Hire-date rule. A failure here is only an alert,
                                                // and Load then leaves C32 and C25 to C27 as they
                                                // were.
                                                case 22:
                                                    if (CheckDateSub(val, false))
                                                        break;

                                                    errMsgAlert.AddErrorMessage((int)ErrID_Alert.対象外の日付の入力,
                                                        ImportManager.FileName, new string[][] { new string[] { columnName, i.ToString() } }, false);
                                                    break;
                                                // Retirement-date rule. A failure here is only an
                                                // alert, and Load then leaves C33 and C28 to C30 as
                                                // they were.
                                                case 23:
                                                    if (CheckDateSub(val, true))
                                                        break;

                                                    errMsgAlert.AddErrorMessage((int)ErrID_Alert.対象外の日付の入力,
                                                        ImportManager.FileName, new string[][] { new string[] { columnName, i.ToString() } }, false);
                                                    break;
                                                default:
                                                    break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        #endregion

                        // Reached only when every row was checked. Setting DialogResult closes the
                        // modal dialog and lets ShowDialog return.
                        _dialog.SetPosition(100); // 100%
                        _dialog.DialogResult = System.Windows.Forms.DialogResult.OK;
                    }
                    catch (Exception ex)
                    {
                        // The wrapper is used only to build the detail text shown with the
                        // message.
                        LambdaException le = new LambdaException("", ex);

                        // Detail display is turned on just for this message and off again
                        // afterwards, because the message manager is shared through D.
                        D.MessageManKobetu.IsDetailMessageDisp = true;
                        _dialog.MessageShow(D.MessageManKobetu,
                            "HOTEI032", new string[] { ex.Message, le.GetExceptionDetailString() });
                        D.MessageManKobetu.IsDetailMessageDisp = false;
                        // Execute sees this flag and returns false without showing the collected
                        // errors.
                        checkAborted = true;
                        _dialog.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                    } 
                };

                _dialog.ShowDialog();
            }
            #endregion
        }
        /// <summary>
        /// 市町村情報のチェック
        /// </summary>
        private void CheckSityo()
        {
            #region 実行する処理
            // Same dialog-and-worker layout as the employee check, run over importTable with the
            // KSITYO form's limits.
            using (DialogProgress1 _dialog = new DialogProgress1())
            {
                _dialog.Text = "テキストファイルの検査中";
                _dialog.SetFileName("");
                _dialog.SetCopySize("");
                _dialog.SetCancelButtonVisible(false);

                _dialog.Worker = (param0) =>
                {
                    try
                    {
                        // Only the KSITYO form is needed here, because every limit in this method
                        // is either a KSITYO cell or built inline.
                        _formMDI = new Table_KSITYO_0();
                        _formMDI.RowList.Clear();
                        _formMDI.RowSetting(_formMDI.Controls);

                        MappingItems mi = ImportManager.ImportPatern.MappingData;

                        //入力判定
                        Cell cell = new Cell();
                        string val = "";
                        string columnName = "";
                        // uniqueKey is the raw Key1 text, neither trimmed nor stripped of commas,
                        // so " 1" and "1" count as different. GetDBRows looks rows up by the same
                        // raw text.
                        string uniqueKey = "";

                        Dictionary<string, object> keyValues = new Dictionary<string, object>();
                        Dictionary<string, object> keyErrorAlreadyRecorded = new Dictionary<string, object>();

                        #region 基本情報ループ
                        for (int i = 0; i < importTable.Rows.Count; i++)
                        {

                            //プログレスバー
                            if (i != 0)
                                _dialog.SetPosition(i * 100 / importTable.Rows.Count);
                            //開始行を超えたら
                            if (i >= ImportManager.ImportPatern.StartRowIndex)
                            {
                                //最終行をカウントしない場合は、合計行は無視
                                if (!(ImportManager.ImportPatern.IsGokeiRow && i == importTable.Rows.Count - 1))
                                {
                                    //キーが重複していないか
                                    uniqueKey = importTable.Rows[i][ImportManager.Key1Index].ToString();
                                    // The key here is the code alone, with no name part.
                                    if (keyValues.ContainsKey(uniqueKey))
                                    {
                                        //まだ登録されていなければ、重大エラーデータとして登録する。
                                        if (!keyErrorAlreadyRecorded.ContainsKey(uniqueKey))
                                        {
                                            // The message gives the raw code as it appears in the
                                            // file.
                                            errMsgCritical.AddErrorMessage(
                                                (int)ErrID_Critical.市町村データの重複, ImportManager.FileName, new string[][]{ new string[]{
                                                        importTable.Rows[i][ImportManager.Key1Index].ToString(),
                                                        }}, true);
                                            keyErrorAlreadyRecorded.Add(uniqueKey, null);
                                        }
                                    }
                                    else
                                    {
                                        keyValues.Add(uniqueKey, null);
                                    }

                                    //文字数オーバーチェック
                                    for (int j = 0; j < mi.Items.Count; j++)
                                    {
                                        MappingItem item = (MappingItem)mi.Items[j];
                                        val = importTable.Rows[i][item.ColumnIndex].ToString();
                                        columnName = ImportManager.GetItemMei(item.Index.ToString());

                                        // Item 0 is the only field check here that can produce a
                                        // critical error.
                                        switch (item.Index)
                                        {
                                            case 0:
                                                checkInputVal(val, columnName, ImportManager.FileName, i,
                                                    errMsgCritical, true, _formMDI.GetCell("KSITYO_D_1_C11"));
                                                break;
                                            default:
                                                break;
                                        }

                                        // Once any critical error exists, the remaining field
                                        // checks are skipped for this row and all later rows.
                                        if (!errMsgCritical.ErrorExists())
                                        {
                                            switch (item.Index)
                                            {
                                                // Items 6 and 7 are the two lines of C15. They get
                                                // the 30-width limit that Load uses for juusyo3 and
                                                // juusyo4.
                                                case 6:
                                                case 7:
                                                    cell = new Cell();
                                                    cell.ValueType = ValueType.文字列;
                                                    cell.MaxInt = 30;
                                                    checkInputVal(val, columnName, ImportManager.FileName, i,
                                                       errMsgAlert, true, cell);
                                                    break;

                                                // Item 8 is measured against 60 after its lines are
                                                // joined, while Load stores it through the KSITYO
                                                // C15 cell.
                                                case 8:
                                                    val = val.Replace("\r\n", "\n");
                                                    string[] list = val.Split('\n');
                                                    string singleLine = "";
                                                    foreach (string str in list)
                                                    {
                                                        singleLine = singleLine == "" ? str : singleLine + " " + str;
                                                    }

                                                    cell = new Cell();
                                                    cell.ValueType = ValueType.文字列;
                                                    cell.MaxInt = 60;
                                                    checkInputVal(singleLine, columnName, ImportManager.FileName, i,
                                                       errMsgAlert, true, cell);
                                                    break;

                                                // Items 1 to 3 follow the same postal rules as
                                                // employee items 9 to 11.
                                                case 1:
                                                    if (!CheckYubin(val, ""))
                                                    {
                                                        errMsgAlert.AddErrorMessage((int)ErrID_Alert.文字数_桁数_の超過, ImportManager.FileName,
                                                            new string[][] { new string[] { columnName, i.ToString(), "3" } }, false);

                                                    }
                                                    break;

                                                case 2:
                                                    if (!CheckYubin("", val))
                                                    {
                                                        errMsgAlert.AddErrorMessage((int)ErrID_Alert.文字数_桁数_の超過, ImportManager.FileName,
                                                            new string[][] { new string[] { columnName, i.ToString(), "4" } }, false);
                                                    }
                                                    break;

                                                case 3:
                                                    if (!CheckYubin(val, ""))
                                                    {
                                                        //ハイフンで分けて入力
                                                        if (ImportManager.ImportPatern.Yubin.ToString() == "1")
                                                            errMsgAlert.AddErrorMessage((int)ErrID_Alert.不正な郵便番号の形式,
                                                                ImportManager.FileName, new string[][] { new string[] { columnName, i.ToString() } }, false);
                                                        else
                                                            errMsgAlert.AddErrorMessage((int)ErrID_Alert.文字数_桁数_の超過, ImportManager.FileName,
                                                                new string[][] { new string[] { 
                                                                    columnName, i.ToString(), 
                                                                    ImportManager.ImportPatern.Yubin.ToString() == "0" ? "7" : "8" } }, false);
                                                    }
                                                    break;

                                                case 4:
                                                case 5:
                                                    // Address parts 4 and 5 are checked with the
                                                    // 30-width limit that Load uses for juusyo1 and
                                                    // juusyo2.
                                                    cell = new Cell();
                                                    cell.ValueType = ValueType.文字列;
                                                    cell.MaxInt = 30;
                                                    // With isCritical_ false, the alert enum supplies
                                                    // the ID. For length errors both enums give 0, so
                                                    // only the last AddErrorMessage argument differs
                                                    // from the other alert calls here.
                                                    checkInputVal(val, columnName, ImportManager.FileName, i,
                                                       errMsgAlert, false, cell);
                                                    break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        #endregion

                        _dialog.SetPosition(100); // 100%
                        _dialog.DialogResult = System.Windows.Forms.DialogResult.OK;
                    }
                    catch (Exception ex)
                    {
                        LambdaException le = new LambdaException("", ex);

                        D.MessageManKobetu.IsDetailMessageDisp = true;
                        _dialog.MessageShow(D.MessageManKobetu,
                            "HOTEI032", new string[] { ex.Message, le.GetExceptionDetailString() });
                        D.MessageManKobetu.IsDetailMessageDisp = false;
                        checkAborted = true;
                        _dialog.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                    }
                };

                _dialog.ShowDialog();
            }
            #endregion
        }
        /// <summary>
        /// 給与情報のチェック
        /// </summary>
        private void CheckKyuyo()
        {
            #region 実行する処理
            // Checks every pay file in turn and reports errors under that file's own name rather
            // than ImportManager.FileName.
            using (DialogProgress1 _dialog = new DialogProgress1())
            {
                _dialog.Text = "テキストファイルの検査中";
                _dialog.SetFileName("");
                _dialog.SetCopySize("");
                _dialog.SetCancelButtonVisible(false);

                _dialog.Worker = (param0) =>
                {
                    try
                    {
                        _formMDI = new Table_KSYAIN();
                        _formMDI.RowList.Clear();
                        _formMDI.RowSetting(_formMDI.Controls);
                        // _formMDI2 now holds the KMESAI cell limits. They are used here and read
                        // again by Load for the pay columns.
                        _formMDI2 = new Table_KMESAI();
                        _formMDI2.RowList.Clear();
                        _formMDI2.RowSetting(_formMDI2.Controls);

                        MappingItems mi = ImportManager.ImportPatern.MappingData;

                        //入力判定
                        DataTable importTable = new DataTable();
                        Cell cell = new Cell();
                        int progressMax = 0;
                        string val = "";
                        string columnName = "";
                        string uniqueKey = "";
                        // SCode and SEDBN are the code and name parts recovered from uniqueKey for
                        // the employee lookup.
                        string SCode = "";
                        string SEDBN = "";

                        Dictionary<string, object> keyValues = new Dictionary<string, object>();
                        Dictionary<string, object> keyErrorAlreadyRecorded = new Dictionary<string, object>();

                        #region ループ処理
                        // loopFileCount indexes FilesIndex, ImportDataSet.Tables and FileNames
                        // together, so the three lists must have the same order and length.
                        for (int loopFileCount = 0; loopFileCount < ImportManager.FilesIndex.Count; loopFileCount++)
                        {
                            // This FilesIndex entry is what Load later passes to
                            // SetTextDataToDataRow as the column-group offset.
                            int fileIndex = ImportManager.FilesIndex[loopFileCount];
                            // This local importTable hides the field of the same name for the rest
                            // of the worker.
                            importTable = ImportManager.ImportDataSet.Tables[loopFileCount];
                            // Only the file name, without its folder, appears in messages.
                            string fileName = Path.GetFileName(ImportManager.FileNames[loopFileCount]);
                            // Gives each file an upper progress bound. With 3 files, file 1
                            // reaches 33, file 2 reaches 66 and file 3 reaches 100. Rows are
                            // scaled from 0 each time, so the bar moves back to the start at every
                            // new file.
                            progressMax = (int)(Convert.ToDecimal((loopFileCount + 1)) / ImportManager.FilesIndex.Count * 100);

                            // Duplicate detection is reset for each file, so the same employee may
                            // appear once in each file. Each file writes to its own column group
                            // (see SetTextDataToDataRow index_).
                            keyValues = new Dictionary<string, object>();
                            keyErrorAlreadyRecorded = new Dictionary<string, object>();
                            for (int i = 0; i < importTable.Rows.Count; i++)
                            {
                                //プログレスバー
                                if (i != 0)
                                    _dialog.SetPosition(i * progressMax / importTable.Rows.Count);
                                //開始行を超えたら
                                if (i >= ImportManager.ImportPatern.StartRowIndex)
                                {
                                    //最終行をカウントしない場合は、合計行は無視
                                    if (!(ImportManager.ImportPatern.IsGokeiRow && i == importTable.Rows.Count - 1))
                                    {
                                        //キーが重複していないか
                                        uniqueKey = importTable.Rows[i][ImportManager.Key1Index].ToString().Trim().Replace(",", "");
                                        // A blank code becomes "0", as in the employee check and
                                        // in GetDBRows.
                                        if (uniqueKey == string.Empty)
                                        {
                                            uniqueKey = "0";
                                        }

                                        // Only Key2 is appended here, not Key3, which matches the
                                        // pay branch of GetDBRows.
                                        uniqueKey += "_" + importTable.Rows[i][ImportManager.Key2Index].ToString();

                                        if (keyValues.ContainsKey(uniqueKey))
                                        {
                                            //まだ登録されていなければ、社員番号と氏名を、社員番号が同じだけの重大エラーデータとして登録する。
                                            if (!keyErrorAlreadyRecorded.ContainsKey(uniqueKey))
                                            {
                                                // The message gives the trimmed code and the name as
                                                // they appear in the file.
                                                errMsgCritical.AddErrorMessage(
                                                    (int)ErrID_Critical.複数の給与データ, fileName, new string[][]{new string[]{
                                                        importTable.Rows[i][ImportManager.Key1Index].ToString().Trim(),
                                                        importTable.Rows[i][ImportManager.Key2Index].ToString(),
                                                        }}, true);
                                                keyErrorAlreadyRecorded.Add(uniqueKey, null);
                                            }
                                        }
                                        else
                                        {
                                            keyValues.Add(uniqueKey, null);
                                        }

                                        // Splits at the first "_". Commas were stripped from the
                                        // code, but an underscore inside the code would move the
                                        // split point.
                                        SCode = uniqueKey.Substring(0, uniqueKey.IndexOf('_'));
                                        SEDBN = uniqueKey.Substring(uniqueKey.IndexOf('_') + 1);


                                        // kekka counts the KSYAIN1 rows that match both code and
                                        // name. At least one is needed for Load to find the
                                        // employee.
                                        int kekka = 0;
                                        try
                                        {
                                            // SCode goes into the filter unquoted, as a number. A
                                            // non-numeric code makes Select throw, which is caught
                                            // and counted as "not registered".
                                            kekka = D.T.Tables["KSYAIN1"].Select("C11=" + SCode + " AND C14='" + SEDBN + "'").Length;
                                        }
                                        catch { kekka = 0; }

                                        // This runs for every data row, including rows already
                                        // reported as duplicates, so each row of an unknown
                                        // employee adds its own message.
                                        if (kekka == 0)
                                        {
                                            // The message shows the code after blank-to-0
                                            // conversion and comma removal, unlike the duplicate
                                            // message above.
                                            errMsgCritical.AddErrorMessage(
                                                (int)ErrID_Critical.社員の未登録,
                                                fileName, new string[][]{ new string[]{
                                            SCode, SEDBN}}, true);
                                        }

                                        for (int j = 0; j < mi.Items.Count; j++)
                                        {
                                            MappingItem item = (MappingItem)mi.Items[j];
                                            val = importTable.Rows[i][item.ColumnIndex].ToString();
                                            columnName = ImportManager.GetItemMei(item.Index.ToString());

                                            // Field-level alerts run only while no critical error
                                            // exists. One unregistered employee therefore
                                            // suppresses the alert checks for every later row and
                                            // file.
                                            if (!errMsgCritical.ErrorExists())
                                            {

                                                // The index is compared as a string here, while the
                                                // other checks switch on the integer.
                                                switch (item.Index.ToString())
                                                {
                                                    // Items 0, 1, 4, 9, 10, 15 and 16 fall to default.
                                                    // Load does not write them either.
                                                    case "2":
                                                        checkInputVal(val, columnName, fileName, i,
                                                            errMsgAlert, false, _formMDI2.GetCell("KMESAI_D_1_C1301"));
                                                        break;
                                                    case "3":
                                                        checkInputVal(val, columnName, fileName, i,
                                                            errMsgAlert, false, _formMDI2.GetCell("KMESAI_D_1_C1302"));
                                                        break;
                                                    case "5":
                                                        checkInputVal(val, columnName, fileName, i,
                                                            errMsgAlert, false, _formMDI2.GetCell("KMESAI_D_1_C1304"));
                                                        break;
                                                    case "6":
                                                        checkInputVal(val, columnName, fileName, i,
                                                            errMsgAlert, false, _formMDI2.GetCell("KMESAI_D_1_C1305"));
                                                        break;
                                                    case "7":
                                                        checkInputVal(val, columnName, fileName, i,
                                                            errMsgAlert, false, _formMDI2.GetCell("KMESAI_D_1_C1306"));
                                                        break;
                                                    case "8":
                                                        checkInputVal(val, columnName, fileName, i,
                                                            errMsgAlert, false, _formMDI2.GetCell("KMESAI_D_1_C1307"));
                                                        break;
                                                    case "11":
                                                        // Item 11 is checked only for bonus data. Load
                                                        // writes 0 for salary data regardless of the input.
                                                        if (ImportManager.ImportType == TextImportManager.InputType.賞与データ)
                                                        {
                                                            cell = new Cell();
                                                            cell.ValueType = ValueType.数値;
                                                            cell.MaxInt = 2;
                                                            cell.MaxDec = 3;
                                                            checkInputVal(val, columnName, fileName, i,
                                                                errMsgAlert, false, cell);
                                                        }
                                                        break;
                                                    case "12":
                                                        checkInputVal(val, columnName, fileName, i,
                                                            errMsgAlert, false, _formMDI2.GetCell("KMESAI_D_1_C1311"));
                                                        break;
                                                    case "13":
                                                        checkInputVal(val, columnName, fileName, i,
                                                            errMsgAlert, false, _formMDI2.GetCell("KMESAI_D_1_C1312"));
                                                        break;
                                                    case "14":
                                                        checkInputVal(val, columnName, fileName, i,
                                                            errMsgAlert, false, _formMDI2.GetCell("KMESAI_D_1_C1313"));
                                                        break;
                                                    case "17":
                                                        checkInputVal(val, columnName, fileName, i,
                                                            errMsgAlert, false, _formMDI2.GetCell("KMESAI_D_1_C1316"));
                                                        break;
                                                    default:
                                                        break;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        #endregion

                        _dialog.SetPosition(100); // 100%
                        _dialog.DialogResult = System.Windows.Forms.DialogResult.OK;
                    }
                    catch (Exception ex)
                    {
                        LambdaException le = new LambdaException("", ex);

                        D.MessageManKobetu.IsDetailMessageDisp = true;
                        _dialog.MessageShow(D.MessageManKobetu,
                            "HOTEI032", new string[] { ex.Message, le.GetExceptionDetailString() });
                        D.MessageManKobetu.IsDetailMessageDisp = false;
                        checkAborted = true;
                        _dialog.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                    }
                };

                _dialog.ShowDialog();
            }
            #endregion
        }
        /// <summary>
        /// 受給者情報のチェック
        /// </summary>
        private void Checkjukyu()
        {
            #region 実行する処理
            // Checks 受給者 or 不動産 rows from importTable. Both types share item numbers but map them
            // to different cells.
            using (DialogProgress1 _dialog = new DialogProgress1())
            {
                _dialog.Text = "テキストファイルの検査中";
                _dialog.SetFileName("");
                _dialog.SetCopySize("");
                _dialog.SetCancelButtonVisible(false);

                _dialog.Worker = (param0) =>
                {
                    try
                    {
                        // 受給者情報 and 不動産情報 share this routine. The form, and so the cell limits,
                        // are chosen by InputType.
                        if (InputType == TextImportManager.InputType.受給者情報)
                        {
                            _formMDI = new Table_KJUKYU();
                        }
                        else
                        {
                            _formMDI = new Table_KFUDOU();
                        }
                        _formMDI.RowList.Clear();
                        _formMDI.RowSetting(_formMDI.Controls);

                        MappingItems mi = ImportManager.ImportPatern.MappingData;

                        //入力判定
                        Cell cell = new Cell();
                        string val = "";
                        string columnName = "";
                        string uniqueKey = "";
                        // flgYubin and araChk here only record that item 6 or item 5 was seen, and
                        // scode and jusyo hold their trimmed text. All four are declared once for
                        // the whole table, and each row overwrites them while the phase-two checks
                        // run.
                        bool flgYubin = false;
                        bool araChk = false;
                        string scode = string.Empty;
                        string jusyo = string.Empty;


                        Dictionary<string, object> keyValues = new Dictionary<string, object>();
                        Dictionary<string, object> keyErrorAlreadyRecorded = new Dictionary<string, object>();

                        #region ループ処理
                        for (int i = 0; i < importTable.Rows.Count; i++)
                        {

                            //プログレスバー
                            if (i != 0)
                                _dialog.SetPosition(i * 100 / this.importTable.Rows.Count);
                            //開始行を超えたら
                            if (i >= ImportManager.ImportPatern.StartRowIndex)
                            {
                                //最終行をカウントしない場合は、合計行は無視
                                if (!(ImportManager.ImportPatern.IsGokeiRow && i == importTable.Rows.Count - 1))
                                {
                                    //キーが重複していないか
                                    uniqueKey = importTable.Rows[i][ImportManager.Key1Index].ToString();
                                    // Key1 is used as is. GetDBRows matches it against KJUKYU1 C15
                                    // or KFUDOU1 C16.
                                    if (keyValues.ContainsKey(uniqueKey))
                                    {
                                        //まだ登録されていなければ、重大エラーデータとして登録する。
                                        if (!keyErrorAlreadyRecorded.ContainsKey(uniqueKey))
                                        {
                                            errMsgCritical.AddErrorMessage(
                                                (int)ErrID_Critical.受給者データの重複, ImportManager.FileName, new string[][]{ new string[]{
                                                        importTable.Rows[i][ImportManager.Key1Index].ToString(),
                                                        }}, true);
                                            keyErrorAlreadyRecorded.Add(uniqueKey, null);
                                        }
                                    }
                                    else
                                    {
                                        keyValues.Add(uniqueKey, null);
                                    }

                                    //基本情報取得
                                    for (int j = 0; j < mi.Items.Count; j++)
                                    {
                                        MappingItem item = (MappingItem)mi.Items[j];
                                        val = importTable.Rows[i][item.ColumnIndex].ToString();
                                        columnName = ImportManager.GetItemMei(item.Index.ToString());

                                        switch (item.Index)
                                        {
                                            // Item 8 is written to the column that GetDBRows
                                            // searches. It is the only field check here that can
                                            // produce a critical error.
                                            case 8:
                                                if (InputType == TextImportManager.InputType.受給者情報)
                                                {
                                                    checkInputVal(val, columnName, ImportManager.FileName, i,
                                                        errMsgCritical, true, _formMDI.GetCell("KJUKYU_D_1_C15"));
                                                }
                                                else
                                                {
                                                    checkInputVal(val, columnName, ImportManager.FileName, i,
                                                        errMsgCritical, true, _formMDI.GetCell("KFUDOU_D_1_C16"));
                                                }
                                                break;
                                            default:
                                                break;
                                        }

                                        if (!errMsgCritical.ErrorExists())
                                        {


                                            switch (item.Index)
                                            {
                                                // Items 5 and 6 are only collected here. Their
                                                // trimmed texts are joined after the item loop and
                                                // checked once as a single 48-width address,
                                                // matching how Load builds C14.
                                                case 5:
                                                    araChk = true;
                                                    scode = val.TrimEnd();
                                                    break;
                                                case 6:
                                                    flgYubin = true;
                                                    jusyo = val.TrimEnd();
                                                    break;
                                                // Line breaks become single spaces before the 48
                                                // limit is applied. For example, "a\r\nb" is
                                                // measured as "a b".
                                                case 4:
                                                    val = val.Replace("\r\n", "\n");
                                                    string[] list = val.Split('\n');
                                                    string singleLine = "";
                                                    foreach (string str1 in list)
                                                    {
                                                        singleLine = singleLine == "" ? str1 : singleLine + " " + str1;
                                                    }

                                                    cell = new Cell();
                                                    cell.ValueType = ValueType.文字列;
                                                    cell.MaxInt = 48;
                                                    checkInputVal(singleLine, columnName, ImportManager.FileName, i,
                                                        errMsgAlert, true, cell);
                                                    break;

                                                // Item 0 is only an alert here, even though Load
                                                // converts it with Convert.ToDecimal after
                                                // InputCheck.
                                                case 0:
                                                    if (InputType == TextImportManager.InputType.受給者情報)
                                                    {
                                                        checkInputVal(val, columnName, ImportManager.FileName, i,
                                                            errMsgAlert, false, _formMDI.GetCell("KJUKYU_D_1_C11"));
                                                    }
                                                    else
                                                    {
                                                        checkInputVal(val, columnName, ImportManager.FileName, i,
                                                            errMsgAlert, false, _formMDI.GetCell("KFUDOU_D_1_C11"));
                                                    }
                                                    break;
                                                // Items 1 to 3 follow the same postal rules as in
                                                // the municipality check.
                                                case 1:
                                                    if (!CheckYubin(val, ""))
                                                    {
                                                        errMsgAlert.AddErrorMessage((int)ErrID_Alert.文字数_桁数_の超過, ImportManager.FileName,
                                                            new string[][] { new string[] { columnName, i.ToString(), "3" } }, false);

                                                    }
                                                    break;

                                                case 2:
                                                    if (!CheckYubin("", val))
                                                    {
                                                        errMsgAlert.AddErrorMessage((int)ErrID_Alert.文字数_桁数_の超過, ImportManager.FileName,
                                                            new string[][] { new string[] { columnName, i.ToString(), "4" } }, false);
                                                    }
                                                    break;

                                                case 3:
                                                    if (!CheckYubin(val, ""))
                                                    {
                                                        //ハイフンで分けて入力
                                                        if (ImportManager.ImportPatern.Yubin.ToString() == "1")
                                                            errMsgAlert.AddErrorMessage((int)ErrID_Alert.不正な郵便番号の形式,
                                                                ImportManager.FileName, new string[][] { new string[] { columnName, i.ToString() } }, false);
                                                        else
                                                            errMsgAlert.AddErrorMessage((int)ErrID_Alert.文字数_桁数_の超過, ImportManager.FileName,
                                                                new string[][] { new string[] { 
                                                                    columnName, i.ToString(), 
                                                                    ImportManager.ImportPatern.Yubin.ToString() == "0" ? "7" : "8" } }, false);
                                                    }
                                                    break;
                                                // Item 7 goes to KJUKYU C20 or to KFUDOU C15.
                                                case 7:
                                                    if (InputType == TextImportManager.InputType.受給者情報)
                                                    {
                                                        checkInputVal(val, columnName, ImportManager.FileName, i,
                                                            errMsgAlert, false, _formMDI.GetCell("KJUKYU_D_1_C20"));
                                                    }
                                                    else
                                                    {
                                                        checkInputVal(val, columnName, ImportManager.FileName, i,
                                                            errMsgAlert, false, _formMDI.GetCell("KFUDOU_D_1_C15"));
                                                    }
                                                    break;
                                            }
                                        }
                                    }
                                    // Runs once per row, after all items, and reports under the
                                    // fixed label 住所 rather than a mapped column name.
                                    if (araChk || flgYubin)
                                    {
                                        cell = new Cell();
                                        cell.ValueType = ValueType.文字列;
                                        cell.MaxInt = 48;

                                        // Both branches of the ternary produce scode + jusyo, so
                                        // the value checked is always the plain concatenation.
                                        checkInputVal(scode != string.Empty ? scode + jusyo : scode + jusyo, "住所", ImportManager.FileName, i,
                                            errMsgAlert, true, cell);
                                    }
                                }
                            }
                        }
                        #endregion

                        _dialog.SetPosition(100); // 100%
                        _dialog.DialogResult = System.Windows.Forms.DialogResult.OK;
                    }
                    catch (Exception ex)
                    {
                        LambdaException le = new LambdaException("", ex);

                        D.MessageManKobetu.IsDetailMessageDisp = true;
                        _dialog.MessageShow(D.MessageManKobetu,
                            "HOTEI032", new string[] { ex.Message, le.GetExceptionDetailString() });
                        D.MessageManKobetu.IsDetailMessageDisp = false;
                        checkAborted = true;
                        _dialog.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                    }
                };

                _dialog.ShowDialog();
            }
            #endregion
        }

        /// <summary>
        /// Dataテーブルの読み込み
        /// </summary>
        /// <returns>成功か失敗か</returns>
        private bool Load()
        {
            // _isEnd starts true and is cleared by either catch. The worker's catch covers rows
            // and recalculation; the outer catch covers failures around the dialog itself.
            bool _isEnd = true;
            // Turns off change events during the bulk write. The finally block restores them even
            // if loading throws.
            D.InvokeEvent = false;
            try
            {
                try
                {
                    using (DialogProgress1 _dialog = new DialogProgress1())
                    {
                        _dialog.Text = "テキストファイルを読込中";
                        _dialog.SetFileName("");
                        _dialog.SetCopySize("");
                        _dialog.SetCancelButtonVisible(false);

                        _dialog.Worker = (param0) =>
                        {
                            try
                            {
                                //給与賞与ファイルだけは複数ファイルから取り込む
                                if (ImportManager.ImportType == TextImportManager.InputType.給与データ ||
                                    ImportManager.ImportType == TextImportManager.InputType.賞与データ)
                                {
                                    // A local table per file, which hides the importTable field,
                                    // as in the pay check.
                                    DataTable importTable = new DataTable();
                                    int fileID = 0;
                                    int progressMax = 0;
                                    for (int loopFileCount = 0; loopFileCount < ImportManager.FilesIndex.Count; loopFileCount++)
                                    {
                                        // fileID is the column-group offset, so the file with
                                        // entry k writes salary columns C(13+k)xx or bonus columns
                                        // C(26+k)xx.
                                        fileID = ImportManager.FilesIndex[loopFileCount];
                                        importTable = ImportManager.ImportDataSet.Tables[loopFileCount];
                                        string fileName = Path.GetFileName(ImportManager.FileNames[loopFileCount]);
                                        // The load uses 0..90 for rows and saves the last 10% for
                                        // recalculation. With 2 files, the bounds are 45 and 90.
                                        progressMax = (int)(Convert.ToDecimal((loopFileCount + 1)) / ImportManager.FilesIndex.Count * 90);

                                        // StartRowIndex and the total-row rule apply to each file
                                        // separately, so every file may carry its own header and
                                        // total lines.
                                        for (int i = 0; i < importTable.Rows.Count; i++)
                                        {
                                            //プログレスバー
                                            if (i != 0)
                                                _dialog.SetPosition(i * progressMax / importTable.Rows.Count);
                                            //開始行を超えたら
                                            if (i >= ImportManager.ImportPatern.StartRowIndex)
                                            {
                                                //最終行をカウントしない場合は、合計行は無視
                                                if (!(ImportManager.ImportPatern.IsGokeiRow && i == importTable.Rows.Count - 1))
                                                {
                                                    // A row that fails to write stops the load with an
                                                    // error message. Rows written before it are kept.
                                                    try
                                                    {
                                                        SetTextDataToDataRow(importTable.Rows[i], fileID);
                                                    }
                                                    catch
                                                    {
                                                        throw;
                                                    }
                                                }
                                            }
                                        }
                                    } //fileIDループ
                                }
                                else
                                {
                                    //入力判定
                                    //1行目に作成した空データを削除
                                    //データ操作前に不要な空データを削除
                                    DeleteInitialEmptyRow();

                                    //プログレスバー
                                    for (int i = 0; i < importTable.Rows.Count; i++)
                                    {
                                        // This loop runs after DeleteInitialEmptyRow, so a lone
                                        // blank row removed there is not found by GetDBRows. Rows
                                        // use up to 90 of the progress bar.
                                        if (i != 0)
                                            _dialog.SetPosition(i * 90 / this.importTable.Rows.Count);
                                        //開始行を超えたら
                                        if (i >= ImportManager.ImportPatern.StartRowIndex)
                                        {
                                            //最終行をカウントしない場合は、合計行は無視
                                            if (!(ImportManager.ImportPatern.IsGokeiRow && i == importTable.Rows.Count - 1))
                                            {
                                                try
                                                {
                                                    // The one-argument overload passes offset 0.
                                                    SetTextDataToDataRow(importTable.Rows[i]);
                                                }
                                                catch
                                                {
                                                    throw;
                                                }
                                            }
                                        }
                                    }
                                }

                                // Reached only if every row was written without an exception.
                                _dialog.SetPosition(90); // 90%
                                _dialog.SetFileName("再計算中");
                                // Totals are recalculated once after all rows are written, while
                                // events are still off.
                                CalculateMain.AllExecute(D, new EventArgs());
                                _dialog.DialogResult = System.Windows.Forms.DialogResult.OK;
                            }
                            catch (Exception ex)
                            {
                                LambdaException le = new LambdaException("", ex);

                                D.MessageManKobetu.IsDetailMessageDisp = true;
                                _dialog.MessageShow(D.MessageManKobetu,
                                    "HOTEI032", new string[] { ex.Message, le.GetExceptionDetailString() });
                                D.MessageManKobetu.IsDetailMessageDisp = false;
                                _dialog.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                                _isEnd = false;
                            }
                        };

                        _dialog.ShowDialog();
                    }
                }
                catch (Exception ex)
                {
                    // Catches failures outside the worker, such as creating or showing the dialog,
                    // and reports them through D's message manager directly.
                    LambdaException le = new LambdaException("", ex);

                    D.MessageManKobetu.IsDetailMessageDisp = true;
                    D.MessageManKobetu.MessageShow(
                        "HOTEI032", new string[] { ex.Message, le.GetExceptionDetailString() });
                    _isEnd = false;
                }
            }
            finally
            {
                D.InvokeEvent = true;
            }
            return _isEnd;
        }

        /// <summary>
        /// 各インポート種別によって、社員データ、市町村データ、受給者データを取得できる型
        /// </summary>
        class KSITYO_DataRows
        {
            /// <summary>
            /// 市町村
            /// </summary>
            public DB.KSITYO1Row KSITYO1Row { get; set; }
        }
        /// <summary>
        /// KOBETU2Row may be null when no KOBETU2 row shares the employee's VIEWIDX.
        /// </summary>
        class KSYAIN_DataRows
        {
            /// <summary>
            /// 社員
            /// </summary>
            public DB.KSYAIN1Row KSYAIN1Row { get; set; }
            /// <summary>
            /// 個別情報（届出年月日のみ使用のため）
            /// </summary>
            public DB.KOBETU2Row KOBETU2Row { get; set; }
        }
        /// <summary>
        /// Either property can be null when no matching row exists. GetDBRows does not create rows
        /// for pay data.
        /// </summary>
        class KMESAI_DataRows
        {
            /// <summary>
            /// 社員
            /// </summary>
            public DB.KSYAIN1Row KSYAIN1Row { get; set; }
            /// <summary>
            /// 給与明細
            /// </summary>
            public DB.KMESAI1Row KMESAI1Row { get; set; }
        }
        /// <summary>
        /// Holds the KJUKYU1 row that GetDBRows found by C15 or appended. SetTextDataToDataRow
        /// casts the returned object to this type for 受給者情報.
        /// </summary>
        class KJUKYU_DataRows
        {
            /// <summary>
            /// 受給者
            /// </summary>
            public DB.KJUKYU1Row KJUKYU1Row { get; set; }
        }
        /// <summary>
        /// Holds the KFUDOU1 row that GetDBRows found by C16 or appended, for 不動産情報 imports.
        /// </summary>
        class KFUDOU_DataRows
        {
            /// <summary>
            /// 不動産
            /// </summary>
            public DB.KFUDOU1Row KFUDOU1Row { get; set; }
        }

        /// <summary>
        /// インポートデータの行からデータベースに登録できる型で取得する
        /// </summary>
        /// <param name="row_">インポートデータの行</param>
        /// <returns>各インポート種別によって、社員データ、市町村データ、受給者データを取得できる型</returns>
        private object GetDBRows(DataRow row_)
        {
            string code;
            string shimei;
            string shimeiMei;
            string shimeiSei;
            string filter = string.Empty;
            DataRow[] row = null;
            KSITYO_DataRows RowKSITYO;
            KSYAIN_DataRows RowKSYAIN;

            KMESAI_DataRows RowKMESAI;

            KJUKYU_DataRows RowKJUKYU;
            KFUDOU_DataRows RowKFUDOU;

            // Each branch returns its own holder type, and SetTextDataToDataRow casts by the same
            // ImportType, so the two switches must list matching types.
            switch (ImportManager.ImportType)
            {
                case TextImportManager.InputType.市町村情報:
                    RowKSITYO = new KSITYO_DataRows();
                    code = row_[ImportManager.Key1Index].ToString();

                    // The same key text used in CheckSityo duplicate detection is used to look the
                    // row up. An existing match is updated and a missing one is appended.
                    filter = "C11='" + code + "'";
                    // Sorted by VIEWIDX, so when several rows share the code, the one with the
                    // lowest VIEWIDX is updated.
                    row = D.T.Tables["KSITYO1"].Select(filter, "VIEWIDX");

                    if (row.Length > 0)
                    {
                        DB.KSITYO1Row rw = (DB.KSITYO1Row)row[0];
                        RowKSITYO.KSITYO1Row = rw;
                    }
                    else
                    {
                        // The new row is already in KSITYO1 when it is returned, before any field
                        // is set.
                        DB.KSITYO1Row rw = (DB.KSITYO1Row)CreateNewDataRow("KSITYO1");
                        RowKSITYO.KSITYO1Row = rw;
                    }

                    return RowKSITYO;
                case TextImportManager.InputType.社員情報:
                    RowKSYAIN = new KSYAIN_DataRows();

                    // Same normalization as the employee check: trimmed, commas removed, and blank
                    // read as 0. For example, " 1,234 " becomes 1234.
                    code = row_[ImportManager.Key1Index].ToString().Trim().Replace(",", "");
                    shimeiSei = row_[ImportManager.Key2Index].ToString();
                    shimeiMei = ImportManager.Key3Index != -1 ? row_[ImportManager.Key3Index].ToString() : "";

                    if (code == string.Empty)
                    {
                        code = "0";
                    }

                    // The name is matched as Key2+Key3 concatenated, with the code as a number.
                    // This must stay in step with the duplicate key built in CheckSyain.
                    filter = "C11=" + code + " AND C14='" + shimeiSei + shimeiMei + "'";
                    // If several employees share code and name, the one with the lowest VIEWIDX is
                    // updated.
                    row = D.T.Tables["KSYAIN1"].Select(filter, "VIEWIDX");

                    if (row != null && row.Length > 0)
                    {    
                        DB.KSYAIN1Row rw = (DB.KSYAIN1Row)row[0];
                        RowKSYAIN.KSYAIN1Row = rw;
                    }
                    else
                    {
                        // A new employee row is added through HoteiUtility.CreateNewData inside
                        // CreateNewDataRow.
                        DB.KSYAIN1Row rw = (DB.KSYAIN1Row)CreateNewDataRow("KSYAIN1");
                        RowKSYAIN.KSYAIN1Row = rw;
                    }
                    // 個別情報
                    // VIEWIDXは全テーブル共通のインデックスキーになっている
                    filter = "VIEWIDX=" + RowKSYAIN.KSYAIN1Row.C1.ToString();
                    row = D.T.Tables["KOBETU2"].Select(filter, "VIEWIDX");
                    if (row.Length > 0)
                    {
                        RowKSYAIN.KOBETU2Row = (DB.KOBETU2Row)row[0];
                    }

                    return RowKSYAIN;
                case TextImportManager.InputType.給与データ:
                case TextImportManager.InputType.賞与データ:
                    RowKMESAI = new KMESAI_DataRows();

                    code = row_[ImportManager.Key1Index].ToString().Trim().Replace(",", "");
                    shimei = row_[ImportManager.Key2Index].ToString();

                    if (code == string.Empty)
                    {
                        code = "0";
                    }

                    // Only Key2 makes up the name, as in the pay check. Key3 is not consulted.
                    filter = "C11=" + code + " AND C14='" + shimei + "'";
                    row = D.T.Tables["KSYAIN1"].Select(filter, "VIEWIDX");
                    if (row.Length > 0)
                    {
                        RowKMESAI.KSYAIN1Row = (DB.KSYAIN1Row)row[0];
                    }

                    // If no employee matched, KSYAIN1Row is null and this line throws.
                    // SetTextDataToDataRow rethrows, and Load stops with an error message.
                    filter = "VIEWIDX=" + RowKMESAI.KSYAIN1Row.C1.ToString();
                    // KMESAI1 is joined to the employee the same way, with the employee's C1 used
                    // as VIEWIDX.
                    row = D.T.Tables["KMESAI1"].Select(filter, "VIEWIDX");
                    if (row.Length > 0)
                    {
                        RowKMESAI.KMESAI1Row = (DB.KMESAI1Row)row[0];
                    }

                    return RowKMESAI;
                case TextImportManager.InputType.受給者情報:
                    RowKJUKYU = new KJUKYU_DataRows();
                    code = row_[ImportManager.Key1Index].ToString();

                    // C15 is where SetTextDataToDataRow writes item 8, so importing the same file
                    // again updates the same rows.
                    filter = "C15='" + code + "'";
                    row = D.T.Tables["KJUKYU1"].Select(filter, "VIEWIDX");

                    if (row.Length > 0)
                    {
                        DB.KJUKYU1Row rw = (DB.KJUKYU1Row)row[0];
                        RowKJUKYU.KJUKYU1Row = rw;
                    }
                    else
                    {
                        DB.KJUKYU1Row rw = (DB.KJUKYU1Row)CreateNewDataRow("KJUKYU1");
                        RowKJUKYU.KJUKYU1Row = rw;
                    }
                    return RowKJUKYU;
                case TextImportManager.InputType.不動産情報:
                    RowKFUDOU = new KFUDOU_DataRows();
                    code = row_[ImportManager.Key1Index].ToString();

                    // C16 is where item 8 is written for 不動産情報, which gives the same
                    // update-on-reimport behaviour.
                    filter = "C16='" + code + "'";
                    row = D.T.Tables["KFUDOU1"].Select(filter, "VIEWIDX");

                    if (row.Length > 0)
                    {
                        DB.KFUDOU1Row rw = (DB.KFUDOU1Row)row[0];
                        RowKFUDOU.KFUDOU1Row = rw;
                    }
                    else
                    {
                        DB.KFUDOU1Row rw = (DB.KFUDOU1Row)CreateNewDataRow("KFUDOU1");
                        RowKFUDOU.KFUDOU1Row = rw;
                    }
                    return RowKFUDOU;

                // Other types get null. SetTextDataToDataRow has no case for them, so the null is
                // never cast.
                default:
                    return null;

            }


        }

        /// <summary>
        /// データベーステーブルにデータをセットする
        /// </summary>
        /// <param name="row_">インポートデータの行</param>
        private void SetTextDataToDataRow(DataRow row_)
        {
            // Index 0 leaves the pay column numbers unshifted. Non-pay types ignore it.
            SetTextDataToDataRow(row_, 0);
        }
        /// <summary>
        /// データベーステーブルにデータをセットする
        /// </summary>
        /// <param name="row_">インポートデータの行</param>
        /// <param name="index_">ファイル番号(給与・賞与の列番号に加算する値)</param>
        private void SetTextDataToDataRow(DataRow row_, int index_)
        {
            try
            {
                //検索条件のRowが無ければ新規作成する
                object row = GetDBRows(row_);

                //入力判定
                Cell cell = null;
                // This is the same mapping the check used, so items are visited in the same order.
                MappingItems mi = ImportManager.ImportPatern.MappingData;

                string val = "";
                // Dispatches on ImportManager.ImportType. A type without a case writes nothing.
                switch (ImportManager.ImportType)
                {
                    #region 市町村情報
                    case TextImportManager.InputType.市町村情報:
                        //住所フラグ
                        bool flgJuusyo1 = false;
                        bool flgJuusyo2 = false;
                        bool flgJuusyo3 = false;
                        bool flgJuusyo4 = false;
                        // juusyo1 to juusyo4 hold the limited text of items 4 to 7 until all items
                        // are read, because each pair is merged with the stored value only after
                        // the loop.
                        string juusyo1 = string.Empty;
                        string juusyo2 = string.Empty;
                        string juusyo3 = string.Empty;
                        string juusyo4 = string.Empty;



                        KSITYO_DataRows rowk = (KSITYO_DataRows)row;
                        DB.KSITYO1Row rowKsityo = rowk.KSITYO1Row;
                        // BeginEdit keeps the assignments below as a proposed version until
                        // EndEdit at the end of this case.
                        rowKsityo.BeginEdit();
                        for (int i = 0; i < mi.Items.Count; i++)
                        {
                            MappingItem item = (MappingItem)mi.Items[i];
                            val = row_[item.ColumnIndex].ToString();
                            switch (item.Index)
                            {
                                // InputCheck normalizes line breaks, trims trailing spaces and
                                // applies the cell's own input rule before each value is stored.
                                case 0:
                                    rowKsityo.C11 = InputCheck(val, _formMDI.GetCell("KSITYO_D_1_C11"));
                                    break;
                                // Items 1 and 2 write C12 and C13 directly. Item 3, if also
                                // mapped, overwrites both, so mapping order decides the result.
                                case 1:
                                    rowKsityo.C12 = InputCheck(val, _formMDI.GetCell("KSITYO_D_1_C12"));
                                    break;
                                case 2:
                                    rowKsityo.C13 = InputCheck(val, _formMDI.GetCell("KSITYO_D_1_C13"));
                                    break;
                                case 3:
                                    //郵便番号(全部一緒)
                                    if (ImportManager.ImportPatern.Yubin.ToString() == "0")
                                    {
                                        // In joined format the front 3 widths and the next 4 are
                                        // split out by display width. For example, "1234567" gives
                                        // "123" and "4567".
                                        rowKsityo.C12 = InputCheck(GetYubinStr(val, true), _formMDI.GetCell("KSITYO_D_1_C12"));
                                        rowKsityo.C13 = InputCheck(GetYubinStr(val, false), _formMDI.GetCell("KSITYO_D_1_C13"));
                                    }
                                    else
                                    {
                                        // Hyphen-containing values are written only if they pass
                                        // CheckYubin. Otherwise the previous C12/C13 values are
                                        // left unchanged.
                                        if (val.IndexOf('-') != -1)
                                        {
                                            // For example, "123-4567" passes under format 1 and is
                                            // split into C12 "123" and C13 "4567".
                                            if (CheckYubin(val, ""))
                                            {
                                                string[] yubins = val.Split('-');

                                                rowKsityo.C12 = InputCheck(yubins[0], _formMDI.GetCell("KSITYO_D_1_C12"));
                                                if (yubins.Length > 1)
                                                    rowKsityo.C13 = InputCheck(yubins[1], _formMDI.GetCell("KSITYO_D_1_C13"));
                                                else
                                                    rowKsityo.C13 = "";
                                            }
                                        }
                                        else
                                        {
                                            // A blank value clears both halves instead of leaving
                                            // the old postal code.
                                            if (val.Trim() == "")
                                            {
                                                rowKsityo.C12 = "";
                                                rowKsityo.C13 = "";
                                            }
                                            else
                                            {
                                                // A value without a hyphen is split by display
                                                // width, as in format 0.
                                                rowKsityo.C12 = InputCheck(GetYubinStr(val, true), _formMDI.GetCell("KSITYO_D_1_C12"));
                                                rowKsityo.C13 = InputCheck(GetYubinStr(val, false), _formMDI.GetCell("KSITYO_D_1_C13"));
                                            }
                                        }
                                    }
                                    break;
                                // Items 4 and 5 are limited to 30 widths each and merged into C14
                                // after the loop.
                                case 4:
                                    flgJuusyo1 = true;
                                    cell = new Cell();
                                    cell.ValueType = ValueType.文字列;
                                    cell.MaxInt = 30;
                                    juusyo1 = InputCheck(val, cell);
                                    break;
                                case 5:
                                    flgJuusyo2 = true;
                                    cell = new Cell();
                                    cell.ValueType = ValueType.文字列;
                                    cell.MaxInt = 30;
                                    juusyo2 = InputCheck(val, cell);
                                    break;
                                case 6:
                                    flgJuusyo3 = true;
                                    cell = new Cell();
                                    cell.ValueType = ValueType.文字列;
                                    cell.MaxInt = 30;
                                    juusyo3 = InputCheck(val, cell);
                                    break;
                                case 7:
                                    flgJuusyo4 = true;
                                    cell = new Cell();
                                    cell.ValueType = ValueType.文字列;
                                    cell.MaxInt = 30;
                                    juusyo4 = InputCheck(val, cell);
                                    break;
                                case 8:
                                    //改行は空白に置き換えて一行にする
                                    val = val.Replace("\r\n", "\n");
                                    string[] list = val.Split('\n');
                                    string singleLine = "";
                                    foreach (string str in list)
                                    {
                                        singleLine = singleLine == "" ? str : singleLine + " " + str;
                                    }
                                    rowKsityo.C15 = InputCheck(singleLine, _formMDI.GetCell("KSITYO_D_1_C15"));
                                    break;
                            }
                        }

                        if (flgJuusyo1 || flgJuusyo2)
                        {
                            // Items 4/5 become the two lines of C14. A line not present in the
                            // file keeps that line of the existing value.
                            rowKsityo.C14 = GetMultilineStr_ForSetTextDataProc(flgJuusyo1, flgJuusyo2, juusyo1, juusyo2, rowKsityo.C14);
                        }
                        if (flgJuusyo3 || flgJuusyo4)
                        {
                            // Items 6/7 become the two lines of C15. This runs after item 8 and so
                            // replaces any value item 8 set.
                            rowKsityo.C15 = GetMultilineStr_ForSetTextDataProc(flgJuusyo3, flgJuusyo4, juusyo3, juusyo4, rowKsityo.C15);
                        }

                        // EndEdit commits all the fields set above at once.
                        rowKsityo.EndEdit();
                        break;
                    #endregion

                    #region 社員情報
                    case TextImportManager.InputType.社員情報:
                        bool flgJuusyo11 = false;
                        bool flgJuusyo12 = false;
                        bool flgJuusyo21 = false;
                        bool flgJuusyo22 = false;
                        string juusyo21 = string.Empty;
                        string juusyo22 = string.Empty;
                        DB.KSYAIN1Row rowKsyain = ((KSYAIN_DataRows)row).KSYAIN1Row;
                        DB.KOBETU2Row rowKobetu2 = ((KSYAIN_DataRows)row).KOBETU2Row;
                        NameValueCollection kyotaKeitaiCod = null;

                        rowKsyain.BeginEdit();
                        // rowKobetu2 is null when no KOBETU2 row matched. This throws, and Load stops
                        // with an error message.
                        rowKobetu2.BeginEdit();
                        for (int i = 0; i < mi.Items.Count; i++)
                        {
                            MappingItem item = (MappingItem)mi.Items[i];
                            val = row_[item.ColumnIndex].ToString();
                            switch (item.Index)
                            {
                                case 0:
                                    // Convert.ToDecimal needs numeric text. InputCheck turns empty
                                    // numeric input into "0", but other non-numeric text throws
                                    // here.
                                    rowKsyain.C11 = Convert.ToDecimal(InputCheck(val, _formMDI.GetCell("KSYAIN_D_1_C11")));
                                    break;
                                case 1:
                                    rowKsyain.C12 = InputCheck(val, _formMDI.GetCell("KSYAIN_D_1_C12"));
                                    break;
                                case 2:
                                    rowKsyain.C13 = InputCheck(val, _formMDI.GetCell("KSYAIN_D_1_C13"));
                                    break;
                                case 3:
                                case 4:
                                    // Joined once from whichever of columns 3/4 are mapped, like
                                    // the check phase. The result goes into C13.
                                    if (flgJuusyo11) break;

                                    if (ImportManager.GetColumnIndex(3) != 0)
                                        val = row_[ImportManager.GetColumnIndex(3)].ToString();
                                    if (ImportManager.GetColumnIndex(4) != 0)
                                        val += row_[ImportManager.GetColumnIndex(4)].ToString();

                                    rowKsyain.C13 = InputCheck(val, _formMDI.GetCell("KSYAIN_D_1_C13"));
                                    flgJuusyo11 = true;
                                    break;
                                // Same C14 target as items 6/7. Whichever comes later in the
                                // mapping wins.
                                case 5:
                                    rowKsyain.C14 = InputCheck(val, _formMDI.GetCell("KSYAIN_D_1_C14"));
                                    break;
                                case 6:
                                case 7:
                                    if (flgJuusyo12) break;

                                    if (ImportManager.GetColumnIndex(6) != 0)
                                        val = row_[ImportManager.GetColumnIndex(6)].ToString();
                                    if (ImportManager.GetColumnIndex(7) != 0)
                                        val += row_[ImportManager.GetColumnIndex(7)].ToString();

                                    rowKsyain.C14 = InputCheck(val, _formMDI.GetCell("KSYAIN_D_1_C14"));
                                    flgJuusyo12 = true;
                                    break;
                                case 8:
                                    rowKsyain.C15 = InputCheck(val, _formMDI.GetCell("KSYAIN_D_1_C15"));
                                    break;
                                // Items 9 and 10 write the postal halves C16 and C17 directly.
                                // Item 11 writes both from one value.
                                case 9:
                                    rowKsyain.C16 = InputCheck(val, _formMDI.GetCell("KSYAIN_D_1_C16"));
                                    break;
                                case 10:
                                    rowKsyain.C17 = InputCheck(val, _formMDI.GetCell("KSYAIN_D_1_C17"));
                                    break;
                                case 11:
                                    //郵便番号(全部一緒)
                                    if (ImportManager.ImportPatern.Yubin.ToString() == "0")
                                    {
                                        rowKsyain.C16 = InputCheck(GetYubinStr(val, true), _formMDI.GetCell("KSYAIN_D_1_C16"));
                                        rowKsyain.C17 = InputCheck(GetYubinStr(val, false), _formMDI.GetCell("KSYAIN_D_1_C17"));
                                    }
                                    else
                                    {
                                        if (val.IndexOf('-') != -1)
                                        {
                                            if (CheckYubin(val, ""))
                                            {

                                                string[] yubins = val.Split('-');

                                                rowKsyain.C16 = InputCheck(yubins[0], _formMDI.GetCell("KSYAIN_D_1_C16"));
                                                if (yubins.Length > 1)
                                                    rowKsyain.C17 = InputCheck(yubins[1], _formMDI.GetCell("KSYAIN_D_1_C17"));
                                                else
                                                    rowKsyain.C17 = "";
                                            }
                                        }
                                        else
                                        {
                                            // Under formats 1 and 2, a blank value clears both
                                            // halves, as in the municipality case.
                                            if (val.Trim() == "")
                                            {
                                                rowKsyain.C16 = "";
                                                rowKsyain.C17 = "";
                                            }
                                            else
                                            {
                                                rowKsyain.C16 = InputCheck(GetYubinStr(val, true), _formMDI.GetCell("KSYAIN_D_1_C16"));
                                                rowKsyain.C17 = InputCheck(GetYubinStr(val, false), _formMDI.GetCell("KSYAIN_D_1_C17"));
                                            }
                                        }
                                    }
                                    break;
                                // Items 12 and 13 are merged into C18 after the loop, so they win
                                // over item 14. A line that is not mapped is taken from C18 as it
                                // is at that point, which may be item 14's text.
                                case 12:
                                    flgJuusyo21 = true;
                                    cell = new Cell();
                                    cell.ValueType = ValueType.文字列;
                                    cell.MaxInt = 24;
                                    juusyo21 = InputCheck(val, cell);
                                    break;
                                case 13:
                                    flgJuusyo22 = true;
                                    cell = new Cell();
                                    cell.ValueType = ValueType.文字列;
                                    cell.MaxInt = 24;
                                    juusyo22 = InputCheck(val, cell);
                                    break;
                                case 14:
                                    val = val.Replace("\r\n", "\n");
                                    string[] list = val.Split('\n');
                                    string singleLine = "";
                                    foreach (string str in list)
                                    {
                                        singleLine = singleLine == "" ? str : singleLine + " " + str;
                                    }
                                    rowKsyain.C18 = InputCheck(singleLine, _formMDI.GetCell("KSYAIN_D_1_C18"));
                                    break;
                                case 15:
                                    rowKsyain.C19 = InputCheck(val, _formMDI.GetCell("KSYAIN_D_1_C19"));
                                    // C19 is tested after InputCheck, so a code made only of
                                    // trailing spaces counts as empty.
                                    if (rowKsyain.C19 != string.Empty)
                                    {
                                        if (kyotaKeitaiCod == null)
                                        {
                                            kyotaKeitaiCod = new NameValueCollection();
                                            // Maps each municipality code to its C1 ID, built once
                                            // per row from the KSITYO1 table.
                                            DB.KSITYO1Row[] rws = (DB.KSITYO1Row[])D.T.Tables["KSITYO1"].Select("", "VIEWIDX");
                                            foreach (DB.KSITYO1Row rw1 in rws)
                                            {
                                                kyotaKeitaiCod.Add(rw1.C11, rw1.C1.ToString());
                                            }
                                        }
                                        // GetValues gives null for a code not in KSITYO1, and
                                        // several entries for a code shared by several rows.
                                        string[] keitaiId = kyotaKeitaiCod.GetValues(rowKsyain.C19);
                                        // Links only when the code maps to exactly one
                                        // municipality. A missing or duplicated code clears C19
                                        // and sets C2 to 0.
                                        if (keitaiId != null && keitaiId.Length <= 1)
                                        {
                                            // The ID is parsed back from text because the
                                            // collection stores strings.
                                            rowKsyain.C2 = Convert.ToInt32(kyotaKeitaiCod.GetValues(rowKsyain.C19)[0]);
                                        }
                                        else
                                        {
                                            rowKsyain.C2 = 0;
                                            rowKsyain.C19 = string.Empty;
                                        }
                                    }
                                    else
                                    {
                                        // With an empty code, C2 is reset to 0 so that no
                                        // municipality stays linked.
                                        rowKsyain.C2 = 0;
                                    }
                                    break;
                                case 16:
                                    // Only "0" and "1" are accepted. Anything else becomes 0 here,
                                    // while item 19 falls back to 1.
                                    if (val == "0" || val == "1")
                                    {
                                        // Only "0" or "1" reach Convert.ToByte, so C20 always ends
                                        // up 0 or 1.
                                        rowKsyain.C20 = Convert.ToByte(val);
                                    }
                                    else
                                    {
                                        rowKsyain.C20 = 0;
                                    }

                                    break;
                                case 17:
                                    if (val == "0" || val == "1")
                                    {
                                        rowKsyain.C23 = Convert.ToByte(val);
                                    }
                                    else
                                    {
                                        rowKsyain.C23 = 0;
                                    }
                                    break;
                                case 18:
                                    //和暦文字列を元号・年・月・日に分ける
                                    string f_nengo = string.Empty; int f_nen = 0; int f_tuki = 0; int f_h = 0;

                                    String tmp = val.Trim();
                                    // An empty value or "0" clears the four date fields instead of
                                    // parsing.
                                    if (!(tmp == string.Empty || tmp == "0"))
                                    {
                                        GetDate(val, out f_nengo, out f_nen, out f_tuki, out f_h);
                                        // C402 receives the one-character era, such as 平. C403 to
                                        // C405 get the era year, month and day.
                                        rowKobetu2.C402 = f_nengo;
                                        rowKobetu2.C403 = f_nen;
                                        rowKobetu2.C404 = f_tuki;
                                        rowKobetu2.C405 = f_h;
                                    }
                                    else
                                    {
                                        rowKobetu2.C402 = "";
                                        rowKobetu2.C403 = 0;
                                        rowKobetu2.C404 = 0;
                                        rowKobetu2.C405 = 0;
                                    }
                                    break;
                                case 19:
                                    if (val == "0" || val == "1")
                                    {
                                        rowKobetu2.C406 = Convert.ToByte(val);
                                    }
                                    else
                                    {
                                        rowKobetu2.C406 = 1;
                                    }
                                    break;
                                // Items 20 and 21 read the KOBETU cells that the employee check
                                // left in _formMDI2, so that check must have run first.
                                case 20:
                                    rowKobetu2.C407 = InputCheck(val, _formMDI2.GetCell("KOBETU_D_2_C407"));
                                    break;
                                case 21:
                                    rowKobetu2.C408 = InputCheck(val, _formMDI2.GetCell("KOBETU_D_2_C408"));
                                    break;
                                case 22:
                                    // A date outside the allowed eras is skipped, so the stored
                                    // value stays unchanged. The check phase reported it only as
                                    // an alert.
                                    if (!CheckDateSub(val, false)) break;

                                    // The hire date is stored in the employee row: the era in C32,
                                    // and year, month and day in C25 to C27.
                                    string t_nengo = string.Empty; int t_nen = 0; int t_tuki = 0; int t_h = 0;

                                    String tmp1 = val.Trim();
                                    // An empty value or "0" clears the hire-date fields.
                                    if (!(tmp1 == string.Empty || tmp1 == "0"))
                                    {
                                        GetDate(val, out t_nengo, out t_nen, out t_tuki, out t_h);

                                        rowKsyain.C32 = t_nengo;
                                        rowKsyain.C25 = t_nen;
                                        rowKsyain.C26 = t_tuki;
                                        rowKsyain.C27 = t_h;
                                    }
                                    else
                                    {
                                        rowKsyain.C32 = "";
                                        rowKsyain.C25 = 0;
                                        rowKsyain.C26 = 0;
                                        rowKsyain.C27 = 0;
                                    }

                                    break;
                                case 23:
                                    // The retirement date uses C33 and C28 to C30, under the
                                    // stricter era rule.
                                    if (!CheckDateSub(val, true)) break;

                                    string t2_nengo = string.Empty; int t2_nen = 0; int t2_tuki = 0; int t2_h = 0;

                                    String tmp2 = val.Trim();
                                    if (!(tmp2 == string.Empty || tmp2 == "0"))
                                    {
                                        GetDate(val, out t2_nengo, out t2_nen, out t2_tuki, out t2_h);

                                        rowKsyain.C33 = t2_nengo;
                                        rowKsyain.C28 = t2_nen;
                                        rowKsyain.C29 = t2_tuki;
                                        rowKsyain.C30 = t2_h;
                                    }
                                    else
                                    {
                                        rowKsyain.C33 = "";
                                        rowKsyain.C28 = 0;
                                        rowKsyain.C29 = 0;
                                        rowKsyain.C30 = 0;
                                    }
                                    break;
                            }
                        }

                        if (flgJuusyo21 || flgJuusyo22)
                        {
                            rowKsyain.C18 = GetMultilineStr_ForSetTextDataProc(flgJuusyo21, flgJuusyo22, juusyo21, juusyo22, rowKsyain.C18);
                        }

                        rowKsyain.EndEdit();
                        rowKobetu2.EndEdit();

                        break;
                    #endregion

                    #region 給与データ(or)賞与データ
                    case TextImportManager.InputType.給与データ:
                    case TextImportManager.InputType.賞与データ:
                        // Salary uses column group C13xx and bonus uses C26xx, shifted by the file
                        // number. For example, bonus file index 1 writes C2701, C2702 and so on.
                        string num = (ImportManager.ImportType == TextImportManager.InputType.給与データ ? 13 + index_ : 26 + index_).ToString();
                        // col is the column prefix, for example "C13" for salary offset 0. Each
                        // case appends a two-digit suffix.
                        string col = "C" + num;
                        // If GetDBRows found no KMESAI1 row, this is null, and BeginEdit below
                        // throws, which ends Load with an error message.
                        DataRow rowKmesai = ((KMESAI_DataRows)row).KMESAI1Row;

                        rowKmesai.BeginEdit();
                        for (int i = 0; i < mi.Items.Count; i++)
                        {
                            MappingItem item = (MappingItem)mi.Items[i];
                            val = row_[item.ColumnIndex].ToString();
                            switch (item.Index)
                            {
                                case 2:
                                    // The KMESAI C13xx cell definitions are used for every group,
                                    // on the assumption that all column groups share the same
                                    // limits.
                                    rowKmesai[col + "01"] = InputCheck(val, _formMDI2.GetCell("KMESAI_D_1_C1301"));
                                    break;
                                case 3:
                                    rowKmesai[col + "02"] = InputCheck(val, _formMDI2.GetCell("KMESAI_D_1_C1302"));
                                    break;
                                // Throughout, the suffix is the item index minus 1. For example,
                                // item 17 writes xx16.
                                case 5:
                                    rowKmesai[col + "04"] = InputCheck(val, _formMDI2.GetCell("KMESAI_D_1_C1304"));
                                    break;
                                case 6:
                                    rowKmesai[col + "05"] = InputCheck(val, _formMDI2.GetCell("KMESAI_D_1_C1305"));
                                    break;
                                case 7:
                                    rowKmesai[col + "06"] = InputCheck(val, _formMDI2.GetCell("KMESAI_D_1_C1306"));
                                    break;
                                case 8:
                                    rowKmesai[col + "07"] = InputCheck(val, _formMDI2.GetCell("KMESAI_D_1_C1307"));
                                    break;
                                case 11:
                                    if (ImportManager.ImportType == TextImportManager.InputType.賞与データ)
                                    {
                                        cell = new Cell();
                                        cell.ValueType = ValueType.数値;
                                        cell.MaxInt = 2;
                                        cell.MaxDec = 3;
                                        rowKmesai[col + "10"] = InputCheck(val, cell);
                                    }
                                    else
                                    {
                                        // Salary rows always get 0 in the xx10 column, whatever
                                        // the file contains.
                                        rowKmesai[col + "10"] = 0;
                                    }
                                    break;
                                case 12:
                                    rowKmesai[col + "11"] = InputCheck(val, _formMDI2.GetCell("KMESAI_D_1_C1311"));
                                    break;
                                case 13:
                                    rowKmesai[col + "12"] = InputCheck(val, _formMDI2.GetCell("KMESAI_D_1_C1312"));
                                    break;
                                case 14:
                                    rowKmesai[col + "13"] = InputCheck(val, _formMDI2.GetCell("KMESAI_D_1_C1313"));
                                    break;
                                case 17:
                                    rowKmesai[col + "16"] = InputCheck(val, _formMDI2.GetCell("KMESAI_D_1_C1316"));
                                    break;
                            }
                        }
                        rowKmesai.EndEdit();
                        break;
                    #endregion

                    #region 受給者情報
                    case TextImportManager.InputType.受給者情報:
                        bool flgJuukyy1 = false;
                        bool flgJuukyy2 = false;
                        // jukyy1 and jukyy2 keep items 5 and 6, with trailing whitespace removed,
                        // until the loop ends.
                        string jukyy1 = string.Empty;
                        string jukyy2 = string.Empty;

                        DB.KJUKYU1Row rowjukyuu = ((KJUKYU_DataRows)row).KJUKYU1Row;
                        rowjukyuu.BeginEdit();
                        for (int i = 0; i < mi.Items.Count; i++)
                        {
                            MappingItem item = (MappingItem)mi.Items[i];
                            val = row_[item.ColumnIndex].ToString();
                            switch (item.Index)
                            {
                                // Item 0 is stored as a decimal in C11, and empty text becomes 0
                                // through InputCheck.
                                case 0:
                                    rowjukyuu.C11 = Convert.ToDecimal(InputCheck(val, _formMDI.GetCell("KJUKYU_D_1_C11")));
                                    break;
                                case 1:
                                    rowjukyuu.C12 = InputCheck(val, _formMDI.GetCell("KJUKYU_D_1_C12"));
                                    break;
                                case 2:
                                    rowjukyuu.C13 = InputCheck(val, _formMDI.GetCell("KJUKYU_D_1_C13"));
                                    break;
                                // Same three-way postal handling as the municipality case, writing
                                // C12 and C13.
                                case 3:
                                    //郵便番号(全部一緒)
                                    if (ImportManager.ImportPatern.Yubin.ToString() == "0")
                                    {
                                        rowjukyuu.C12 = InputCheck(GetYubinStr(val, true), _formMDI.GetCell("KJUKYU_D_1_C12"));
                                        rowjukyuu.C13 = InputCheck(GetYubinStr(val, false), _formMDI.GetCell("KJUKYU_D_1_C13"));
                                    }
                                    else
                                    {
                                        if (val.IndexOf('-') != -1)
                                        {
                                            if (CheckYubin(val, ""))
                                            {
                                                string[] yubins = val.Split('-');

                                                rowjukyuu.C12 = InputCheck(yubins[0], _formMDI.GetCell("KJUKYU_D_1_C12"));
                                                if (yubins.Length > 1)
                                                    rowjukyuu.C13 = InputCheck(yubins[1], _formMDI.GetCell("KJUKYU_D_1_C13"));
                                                else
                                                    rowjukyuu.C13 = "";
                                            }
                                        }
                                        else
                                        {
                                            if (val.Trim() == "")
                                            {
                                                rowjukyuu.C12 = "";
                                                rowjukyuu.C13 = "";
                                            }
                                            else
                                            {
                                                rowjukyuu.C12 = InputCheck(GetYubinStr(val, true), _formMDI.GetCell("KJUKYU_D_1_C12"));
                                                rowjukyuu.C13 = InputCheck(GetYubinStr(val, false), _formMDI.GetCell("KJUKYU_D_1_C13"));
                                            }
                                        }
                                    }
                                    break;
                                case 4:
                                    val = val.Replace("\r\n", "\n");
                                    string[] list = val.Split('\n');
                                    string singleLine = "";
                                    foreach (string str in list)
                                    {
                                        singleLine = singleLine == "" ? str : singleLine + " " + str;
                                    }
                                    rowjukyuu.C14 = InputCheck(singleLine, _formMDI.GetCell("KJUKYU_D_1_C14"));
                                    break;
                                case 5:
                                    flgJuukyy1 = true;
                                    jukyy1 = val.TrimEnd();
                                    break;
                                case 6:
                                    flgJuukyy2 = true;
                                    jukyy2 = val.TrimEnd();
                                    break;
                                // Item 7 goes to C20, and item 8 goes to C15, the column GetDBRows
                                // searches.
                                case 7:
                                    rowjukyuu.C20 = InputCheck(val, _formMDI.GetCell("KJUKYU_D_1_C20"));
                                    break;

                                case 8:
                                    rowjukyuu.C15 = InputCheck(val, _formMDI.GetCell("KJUKYU_D_1_C15"));
                                    break;

                            }

                        }
                        if (flgJuukyy1 || flgJuukyy2)
                        {
                            cell = new Cell();
                            cell.ValueType = ValueType.文字列;
                            cell.MaxInt = 48;
                            // Both branches of the ternary produce jukyy1 + jukyy2. The joined
                            // address overwrites C14 after item 4 has been processed.
                            rowjukyuu.C14 = InputCheck(jukyy1 != string.Empty ? jukyy1 + jukyy2 : jukyy1 + jukyy2, cell);
                        }
                        rowjukyuu.EndEdit();

                        break;
                    #endregion

                    #region  不動産情報
                    case TextImportManager.InputType.不動産情報:

                        bool flgJuukyy11 = false;
                        bool flgJuukyy22 = false;
                        string jukyy11 = string.Empty;
                        string jukyy22 = string.Empty;

                        // Same layout as 受給者情報, except that item 7 goes to C15 and item 8, the
                        // lookup column, goes to C16.
                        DB.KFUDOU1Row rowFu = ((KFUDOU_DataRows)row).KFUDOU1Row;
                        rowFu.BeginEdit();
                        for (int i = 0; i < mi.Items.Count; i++)
                        {
                            MappingItem item = (MappingItem)mi.Items[i];
                            val = row_[item.ColumnIndex].ToString();
                            switch (item.Index)
                            {
                                case 0:
                                    // Item 0 becomes a decimal in C11, as for 受給者情報.
                                    rowFu.C11 = Convert.ToDecimal(InputCheck(val, _formMDI.GetCell("KFUDOU_D_1_C11")));
                                    break;
                                case 1:
                                    rowFu.C12 = InputCheck(val, _formMDI.GetCell("KFUDOU_D_1_C12"));
                                    break;
                                case 2:
                                    rowFu.C13 = InputCheck(val, _formMDI.GetCell("KFUDOU_D_1_C13"));
                                    break;
                                case 3:
                                    //郵便番号(全部一緒)
                                    if (ImportManager.ImportPatern.Yubin.ToString() == "0")
                                    {
                                        rowFu.C12 = InputCheck(GetYubinStr(val, true), _formMDI.GetCell("KFUDOU_D_1_C12"));
                                        rowFu.C13 = InputCheck(GetYubinStr(val, false), _formMDI.GetCell("KFUDOU_D_1_C13"));
                                    }
                                    else
                                    {
                                        if (val.IndexOf('-') != -1)
                                        {
                                            if (CheckYubin(val, ""))
                                            {
                                                string[] yubins = val.Split('-');

                                                rowFu.C12 = InputCheck(yubins[0], _formMDI.GetCell("KFUDOU_D_1_C12"));
                                                if (yubins.Length > 1)
                                                    rowFu.C13 = InputCheck(yubins[1], _formMDI.GetCell("KFUDOU_D_1_C13"));
                                                else
                                                    rowFu.C13 = "";
                                            }
                                        }
                                        else
                                        {
                                            if (val.Trim() == "")
                                            {
                                                rowFu.C12 = "";
                                                rowFu.C13 = "";
                                            }
                                            else
                                            {
                                                rowFu.C12 = InputCheck(GetYubinStr(val, true), _formMDI.GetCell("KFUDOU_D_1_C12"));
                                                rowFu.C13 = InputCheck(GetYubinStr(val, false), _formMDI.GetCell("KFUDOU_D_1_C13"));
                                            }
                                        }
                                    }
                                    break;
                                case 4:
                                    val = val.Replace("\r\n", "\n");
                                    string[] list = val.Split('\n');
                                    string singleLine = "";
                                    foreach (string str in list)
                                    {
                                        singleLine = singleLine == "" ? str : singleLine + " " + str;
                                    }
                                    rowFu.C14 = InputCheck(singleLine, _formMDI.GetCell("KFUDOU_D_1_C14"));
                                    break;
                                case 5:
                                    flgJuukyy11 = true;
                                    jukyy11 = val.TrimEnd();
                                    break;
                                case 6:
                                    flgJuukyy22 = true;
                                    jukyy22 = val.TrimEnd();
                                    break;
                                case 7:
                                    rowFu.C15 = InputCheck(val, _formMDI.GetCell("KFUDOU_D_1_C15"));
                                    break;

                                case 8:
                                    rowFu.C16 = InputCheck(val, _formMDI.GetCell("KFUDOU_D_1_C16"));
                                    break;

                            }

                        }
                        if (flgJuukyy11 || flgJuukyy22)
                        {
                            cell = new Cell();
                            cell.ValueType = ValueType.文字列;
                            cell.MaxInt = 48;
                            // Both branches produce jukyy11 + jukyy22. The joined address
                            // overwrites C14 after item 4.
                            rowFu.C14 = InputCheck(jukyy11 != string.Empty ? jukyy11 + jukyy22 : jukyy11 + jukyy22, cell);
                        }
                        rowFu.EndEdit();

                        break;
                        #endregion
                }
            }
            catch (Exception)
            {
                // Rethrown unchanged so that Load's worker catch reports the failure and stops.
                throw;
            }

        }

        /// <summary>
        /// 新規データ作成時に、空白データがすでに入っているか確認
        /// </summary>
        /// <param name="Row_">比較するデータ</param>
        /// <param name="InitialRow_">新規作成した空白データ</param>
        /// <param name="ExcludeColumn_">比較しない列</param>
        /// <returns>差が無ければtrue</returns>
        private bool IsEmptyRow_CompareData(DataRow Row_, DataRow InitialRow_, string[] ExcludeColumn_)
        {
            string s;
            // Walks Row_'s columns and reads the same names from InitialRow_, so both rows must
            // have those columns.
            for (int i = 0; i < Row_.Table.Columns.Count; i++)
            {
                s = Row_.Table.Columns[i].ColumnName;
                // Only columns whose names start with 'C' are compared, so VIEWIDX and similar
                // columns are ignored. An empty column name would throw here.
                if (s[0] == 'C')
                {
                    // Callers exclude C1, the value their child tables are matched on through
                    // VIEWIDX, so two rows that differ only there still count as equal.
                    if (Array.IndexOf<string>(ExcludeColumn_, s) < 0)
                    {
                        // Values are compared as text, so DBNull and an empty string are treated
                        // as equal.
                        if (InitialRow_[s].ToString() != Row_[s].ToString())
                        {
                            // Stops at the first column that differs.
                            return (false);
                        }
                    }
                }
            }
            // Also true when no column name starts with C.
            return (true);
        }
        /// <summary>
        /// 文字列の入力チェック
        /// </summary>
        /// <param name="text_">手入力文字列</param>
        /// <param name="cell_">入力先のセル定義</param>
        /// <returns>結果文字列</returns>
        private string InputCheck(string text_, Cell cell_)
        {
            try
            {
                // Normalizes every line break to Environment.NewLine. Lone "\n" and "\r\n" both
                // end up as "\r\n".
                text_ = text_.Replace(Environment.NewLine, "\n");
                text_ = text_.Replace("\n", Environment.NewLine);
                // Trailing half-width and full-width spaces are removed before the limit is
                // applied.
                text_ = text_.TrimEnd(new char[] { ' ', '　' });
                // Text cells go through Row's limit routines, with MultiLine choosing which one.
                // Every other value type is treated as a number.
                if (cell_.ValueType == ValueType.文字列)
                {
                    // A new Row is created on each call only to reach these instance methods.
                    Row row = new Row();
                    if (cell_.MultiLine == false)
                    {
                        text_ = row.LimitInputCheckStr(cell_, text_);
                    }
                    else
                    {
                        text_ = row.MultiInputCheckStr(cell_, text_);
                    }
                }
                else
                {
                    //桁送りを考慮し数値入力
                    text_ = text_.Replace(",", string.Empty);
                    // Commas are removed both before and after GetDisplayValue, so a formatted
                    // result such as "1,234" is returned as "1234".
                    text_ = Row.GetDisplayValue(cell_, text_);
                    text_ = text_.Replace(",", string.Empty);
                    // StringNum cells keep an empty string empty. Only plain numeric cells get the
                    // "0" default below.
                    if (cell_.StringNum == true)
                    {
                        if (text_.IndexOf(".") != -1)
                        {
                            // For string-numbers, a trailing dot is removed. For example, "12."
                            // becomes "12".
                            if (text_.IndexOf(".") == text_.Length - 1)
                            {
                                text_ = text_.Substring(0, text_.Length - 1);
                            }
                        }
                    }
                    else
                    {
                        if (text_ == string.Empty)
                        {
                            // Empty numeric input becomes "0" so that Convert.ToDecimal in the
                            // caller does not fail.
                            text_ = "0";
                        }
                    }
                }
                return text_;
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// 配列を考慮したデータ作成
        /// </summary>       
        /// <param name="upperRowTextExists_">上段行に対応するテキストファイルのデータが存在するかどうか</param>
        /// <param name="lowerRowTextExists_">下段行に対応するテキストファイルのデータが存在するかどうか</param>
        /// <param name="upperRowNewText_">新規に作成する上段行データ</param>
        /// <param name="lowerRowNewText_">新規に作成する下段行データ</param>
        /// <param name="oldData_">登録現在データ</param>
        /// <returns>新規に作成するデータ</returns>
        private string GetMultilineStr_ForSetTextDataProc(bool upperRowTextExists_, bool lowerRowTextExists_, string upperRowNewText_, string lowerRowNewText_, string oldData_)
        {
            // The callers test the same flags first, so oldData_ comes back unchanged only if this
            // is called with both flags false.
            if (upperRowTextExists_ || lowerRowTextExists_)
            {
                // The existing value is split on NewLine. Only lines 0 and 1 are kept, so any
                // third or later line is dropped.
                string[] Row = oldData_.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
                string upper = string.Empty, lower = string.Empty;
                if (upperRowTextExists_)
                {
                    upper = upperRowNewText_;
                }
                else
                {
                    // Upper line kept from the old data: old "A\r\nB" with only the lower line new
                    // ("C") gives "A\r\nC".
                    upper = Row.Length > 0 ? Row[0] : string.Empty;
                }

                if (lowerRowTextExists_)
                {
                    lower = lowerRowNewText_;
                }
                else
                {
                    // Lower line kept from the old data: new upper "X" with old "A\r\nB" gives
                    // "X\r\nB".
                    lower = Row.Length > 1 ? Row[1] : string.Empty;
                }

                // A trailing line break is never produced. An empty lower line yields only the
                // upper text.
                return upper + (lower != string.Empty ? Environment.NewLine + lower : string.Empty);
            }
            return oldData_;
        }

        /// <summary>
        /// 新規データ行を作成してテーブルに追加
        /// </summary>
        /// <param name="tableIndex_">テーブルインデックス</param>        
        /// <returns>DataRow</returns>
        private DataRow CreateInitDBRow(int tableIndex_)
        {
            try
            {
                DataTable table = D.T.Tables[tableIndex_];
                if (table == null)
                    return null;

                // The new row's VIEWIDX is the table's row count plus 1.
                int viewidx = table.Rows.Count;

                // NewRow gives a detached row with the table's defaults. It joins the table only
                // at Rows.Add.
                DataRow row = table.NewRow();

                // For example, a table with 5 rows gives the new row VIEWIDX 6.
                row["VIEWIDX"] = viewidx + 1;
                switch (tableIndex_)
                {
                    case 0:     //KSITYO１
                        // Table index 0 is assumed to be KSITYO1. New rows there start with C66
                        // set to 1.
                        row["C66"] = 1;
                        break;
                }

                table.Rows.Add(row);

                return row;
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 新規にデータを作成する(追加プログラム専用)
        /// </summary>
        /// <param name="tableName_">追加するDataテーブル</param>
        private DataRow CreateNewDataRow(string tableName_)
        {
            try
            {
                // index finds the table again after a helper adds the row, so the new row can be
                // read back by position.
                int index = D.T.Tables.IndexOf(tableName_);
                DataRow row = null;
                switch (tableName_)
                {
                    case "KSITYO1":
                        // KSITYO1 rows are built directly. The other tables go through their own
                        // creation routines.
                        row = CreateInitDBRow(index);
                        // Renumbering runs after the row is added.
                        Table_KSITYO_0.Saiban(D);
                        break;
                    case "KSYAIN1":
                        // The new row is expected to appear last when sorted by VIEWIDX, so it is
                        // picked at index count. HoteiUtility.CreateNewData also turns events back
                        // on, so they are switched off again.
                        int next_viewidx = D.T.Tables[index].Rows.Count + 1;
                        HoteiUtility.CreateNewData(D, next_viewidx, tableName_);
                        D.InvokeEvent = false;
                        // With 5 rows before the call, next_viewidx is 6, and position 5 of the
                        // sorted rows is returned.
                        row = D.T.Tables[index].Select("", "VIEWIDX")[next_viewidx - 1];
                        break;
                    case "KJUKYU1":
                        // Counted before the form's routine adds the new row.
                        int next_viewidx2 = D.T.Tables[index].Rows.Count + 1;
                        // When the table is empty, only constructing the form is done. This is
                        // assumed to create the first row itself; otherwise the indexing below
                        // would fail.
                        if (next_viewidx2 != 1)
                        {
                            Table_KJUKYU form = new Table_KJUKYU(D);
                            form.CreateNewData();
                        }
                        else
                        {
                            new Table_KJUKYU(D);
                        }
                        // Turned off again after the form's creation routine, as in the employee
                        // case.
                        D.InvokeEvent = false;
                        row = D.T.Tables[index].Select("", "VIEWIDX")[next_viewidx2 - 1];
                        break;
                    case "KFUDOU1":
                        int next_viewidx3 = D.T.Tables[index].Rows.Count + 1;
                        if (next_viewidx3 != 1)
                        {
                            Table_KFUDOU form = new Table_KFUDOU(D);
                            form.CreateNewData();
                        }
                        else
                        {
                            new Table_KFUDOU(D);
                        }
                        D.InvokeEvent = false;
                        row = D.T.Tables[index].Select("", "VIEWIDX")[next_viewidx3 - 1];
                        break;

                    // Any other table name returns null.
                    default:
                        break;
                }
                return row;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// 依存関係のないテーブルの空白データを削除
        /// </summary>
        private void DeleteInitialEmptyRow()
        {
            // Called by Load for non-pay types, before any imported row is written.
            try
            {
                DataTable table = null;
                switch (ImportManager.ImportType)
                {
                    case TextImportManager.InputType.受給者情報:
                        table = D.T.Tables["KJUKYU1"];
                        // Only a lone first row is examined. A fresh blank row is created as a
                        // reference, compared against it, and then removed.
                        if (table.Rows.Count == 1)
                        {
                            DB.KJUKYU1Row row1 = (DB.KJUKYU1Row)table.Rows[0];
                            // The reference row is made through CreateNewDataRow, so it gets the
                            // same defaults as any new row.
                            DB.KJUKYU1Row row2 = (DB.KJUKYU1Row)CreateNewDataRow("KJUKYU1");
                            // Recalculation is run so the reference row gets the same computed
                            // values as the existing one before they are compared.
                            CalculateMain.AllExecute(D, new EventArgs());
                            // HOUSYU1 is the only child table compared for 受給者情報. Its rows are
                            // matched by VIEWIDX equal to the parent's C1.
                            string[] tableName = { "HOUSYU1" };
                            List<DataRow> delChild = new List<DataRow>();
                            // flag starts true, so the first comparison does not decide anything.
                            // Only the child-row comparisons and the final parent comparison set
                            // it.
                            bool flag = true;
                            string[] ignoreColumn = { "C1" };
                            if (IsEmptyRow_CompareData(row1, row2, ignoreColumn))
                            {
                                flag = true;
                            }
                            if (flag == true)
                            {
                                string filter1 = "VIEWIDX = " + row1.C1.ToString();
                                string filter2 = "VIEWIDX = " + row2.C1.ToString();
                                foreach (string s in tableName)
                                {
                                    DataTable t = D.T.Tables[s];
                                    DataRow[] rows1 = t.Select(filter1, "");
                                    // At least one reference child row must exist, because
                                    // rows2[0] is read below for every table.
                                    DataRow[] rows2 = t.Select(filter2, "");
                                    if (flag == true)
                                    {
                                        if (s == "HOUSYU1")
                                            ignoreColumn = new string[] { "C1"};
                                        else
                                            ignoreColumn = new string[] { };
                                        //指定列を除く他のColumnがすべて空白ならば削除対象
                                        if (rows1.Length > 0)
                                        {
                                            if (IsEmptyRow_CompareData(rows1[0], rows2[0], ignoreColumn))
                                            {
                                                // Blank child rows are only collected here. They are
                                                // removed only if the whole record turns out to be
                                                // blank.
                                                delChild.Add(rows1[0]);
                                            }
                                            else
                                            {
                                                flag = false;
                                            }
                                        }
                                    }
                                    // The reference child row is removed for each table, whether
                                    // or not the comparison ran.
                                    rows2[0].Table.Rows.Remove(rows2[0]);
                                }
                                // The final decision uses the last ignoreColumn set in the loop,
                                // not the parent's original {"C1"}.
                                if (IsEmptyRow_CompareData(row1, row2, ignoreColumn))
                                {
                                    flag = true;
                                }
                                else
                                {
                                    flag = false;
                                }
                            }
                            //比較用に作成した空白行を削除
                            table.Rows.Remove(row2);
                            //子テーブルの削除フラグがTRUEならば、子テーブルのDataRowを削除
                            if (flag == true)
                            {
                                foreach (DataRow delData in delChild)
                                {
                                    delData.Table.Rows.Remove(delData);
                                }

                                //親テーブルのDataRowを削除
                                table.Rows.Remove(row1);
                            }
                        }
                        break;
                    case TextImportManager.InputType.不動産情報:
                        // No child tables are compared here, only the two parent rows.
                        table = D.T.Tables["KFUDOU1"];
                        if (table.Rows.Count == 1)
                        {
                            DB.KFUDOU1Row row1 = (DB.KFUDOU1Row)table.Rows[0];
                            DB.KFUDOU1Row row2 = (DB.KFUDOU1Row)CreateNewDataRow("KFUDOU1");
                            CalculateMain.AllExecute(D, new EventArgs());
                            // 指定列を除く他のColumnがすべて空白ならば削除

                            string[] ignoreColumn = { "C1" };
                            if (IsEmptyRow_CompareData(row1, row2, ignoreColumn))
                            {
                                // The placeholder is removed only if every C column except C1
                                // matches the fresh row after recalculation.
                                table.Rows.Remove((DataRow)row1);
                            }
                            table.Rows.Remove((DataRow)row2);
                        }

                        break;
                    case TextImportManager.InputType.市町村情報:
                        // Same parent-only comparison as for 不動産情報.
                        table = D.T.Tables["KSITYO1"];
                        if (table.Rows.Count == 1)
                        {
                            DB.KSITYO1Row row1 = (DB.KSITYO1Row)table.Rows[0];
                            DB.KSITYO1Row row2 = (DB.KSITYO1Row)CreateNewDataRow("KSITYO1");
                            CalculateMain.AllExecute(D, new EventArgs());
                            // 指定列を除く他のColumnがすべて空白ならば削除
                            string[] ignoreColumn = { "C1" };
                            if (IsEmptyRow_CompareData(row1, row2, ignoreColumn))
                            {
                                table.Rows.Remove((DataRow)row1);
                            }
                            table.Rows.Remove((DataRow)row2);
                        }
                        break;
                    case TextImportManager.InputType.社員情報:
                        table = D.T.Tables["KSYAIN1"];
                        DataTable table2;
                        if (table.Rows.Count == 1)
                        {
                            DB.KSYAIN1Row row1 = (DB.KSYAIN1Row)table.Rows[0];
                            DB.KSYAIN1Row row2 = (DB.KSYAIN1Row)CreateNewDataRow("KSYAIN1");
                            CalculateMain.AllExecute(D, new EventArgs());
                            // Child tables keyed by the employee's VIEWIDX. The placeholder
                            // employee is deleted only if every existing child row is blank, along
                            // with those children.
                            string[] tableName = { "KOBETU1", "KOBETU2", "KOBETU3", "KOBETU4", "KOBETU5",
                                                     "KOBETU6", "KOBETU7", "KOBETU8", "KMESAI1" };
                            List<DataRow> delChild = new List<DataRow>();
                            bool flag = true;
                            string[] ignoreColumn = { "C1" };
                            if (IsEmptyRow_CompareData(row1, row2, ignoreColumn))
                            {
                                flag = true;
                            }
                            if (flag == true)
                            {
                                string filter1 = "VIEWIDX = " + row1.C1.ToString();
                                string filter2 = "VIEWIDX = " + row2.C1.ToString();
                                foreach (string s in tableName)
                                {
                                    table2 = D.T.Tables[s];
                                    DataRow[] rows1 = table2.Select(filter1, "");
                                    DataRow[] rows2 = table2.Select(filter2, "");
                                    if (flag == true)
                                    {
                                        // KMESAI1 and KOBETU1 rows ignore C1. The other KOBETU
                                        // tables compare every C column.
                                        if (s == "KMESAI1" || s == "KOBETU1")
                                            ignoreColumn = new string[] { "C1" };
                                        else
                                            ignoreColumn = new string[] { };
                                        // 指定列を除く他のColumnがすべて空白ならば削除対象
                                        if (rows1.Length > 0)
                                        {

                                            if (IsEmptyRow_CompareData(rows1[0], rows2[0], ignoreColumn))
                                            {
                                                delChild.Add(rows1[0]);
                                            }
                                            else
                                            {
                                                flag = false;
                                            }
                                        }
                                    }
                                    rows2[0].Table.Rows.Remove(rows2[0]);
                                }
                                if (IsEmptyRow_CompareData(row1, row2, ignoreColumn))
                                {
                                    flag = true;
                                }
                                else
                                {
                                    flag = false;
                                }
                            }
                            //比較用に作成した空白行を削除
                            table.Rows.Remove(row2);
                            //子テーブルの削除フラグがTRUEならば、子テーブルのDataRowを削除
                            if (flag == true)
                            {
                                foreach (DataRow delData in delChild)
                                {
                                    delData.Table.Rows.Remove(delData);
                                }

                                //親テーブルのDataRowを削除
                                table.Rows.Remove(row1);
                            }
                        }
                        break;
                }
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// FormMDI.csのcheckInputVal相当の関数 但し、エラーチェックだけして値はセットしない。
        /// </summary>
        /// <param name="text_">チェック対象</param>
        /// <param name="columnName_">検査対象の項目名</param>
        /// <param name="fileName_">ファイル名</param>
        /// <param name="rowNo_">行番号</param>
        /// <param name="em_">エラーメッセージ作成クラス</param>
        /// <param name="isCritical_">重大エラーとして扱うか</param>
        /// <param name="cell_">入力先のセル定義</param>
        /// <returns>エラーが無ければtrue</returns>
        private bool checkInputVal(string text_, string columnName_, string fileName_, int rowNo_, ReadErrorMessageBuilder em_, bool isCritical_, Cell cell_)
        {
            //エラーチェック用
            bool isOK = true;

            //姓・名に分かれた項目は、まとめた項目名で表示する
            switch (columnName_)
            {
                // Split name parts are reported under the combined name, because the combined text
                // is what was measured.
                case "氏名・姓":
                case "氏名・名":
                    columnName_ = "氏名";
                    break;
                case "氏名(カナ)・姓":
                case "氏名(カナ)・名":
                    columnName_ = "氏名(カナ)";
                    break;
            }

            Cell m = cell_;

            // Cells of any other ValueType pass without a check.
            if (m.ValueType == ValueType.文字列)
            {
                int maxInt = m.MaxInt;
                if (!isStrLengthOK(text_, maxInt))
                {
                    // The message carries the column name, the row number and the limit. For
                    // example, a 30-width limit quotes "30".
                    em_.AddErrorMessage(
                        isCritical_ ? (int)ErrID_Critical.文字数_桁数_の超過 : (int)ErrID_Alert.文字数_桁数_の超過, fileName_,
                        new string[][]{ new string[]{
                            columnName_, 
                            rowNo_.ToString(),
                            maxInt.ToString()}}, isCritical_);


                    isOK = false;
                }
            }
            else if (m.ValueType == ValueType.数値)
            {
                //空文字ならスルーさせる。
                if (text_ == string.Empty)
                {
                    // An empty numeric value always passes. Load stores it as "0".
                    return true;
                }

                // MaxDec 0 marks an integer cell: the text must parse as a whole number once
                // commas are removed.
                if (m.MaxDec == 0)
                {
                    long intval_ = 0;
                    //整数型
                    if (isSeisu(text_, out intval_))
                    {
                        // Digits are counted without the sign. For example, -123 with MaxInt 2
                        // fails.
                        if (!isSeisuLengthOK(intval_, m.MaxInt))
                        {
                            em_.AddErrorMessage(
                                isCritical_ ? (int)ErrID_Critical.文字数_桁数_の超過 : (int)ErrID_Alert.文字数_桁数_の超過, fileName_,
                                new string[][]{ new string[]{
                            columnName_, 
                            rowNo_.ToString(),
                            m.MaxInt.ToString()}}, isCritical_);
                            isOK = false;
                        }
                    }
                    else
                    {
                        // Text that is not a whole number, such as "1.5" or "abc", reports a type
                        // error instead of a length error.
                        em_.AddErrorMessage(
                            isCritical_ ? (int)ErrID_Critical.データ型変換エラー : (int)ErrID_Alert.データ型変換エラー, fileName_,
                            new string[][]{ new string[]{
                            columnName_, 
                            rowNo_.ToString()}}, isCritical_);
                        isOK = false;
                    }
                }
                else
                {
                    //小数点型
                    if (isSyosu(text_))
                    {
                        // For example, "12.345" with MaxInt 2 and MaxDec 3 passes, and "123.4"
                        // fails.
                        if (!isSyosuLengthOK(text_, m.MaxInt, m.MaxDec))
                        {
                            // The limit is quoted as integer and decimal digits, for example
                            // "2.3".
                            em_.AddErrorMessage(
                                isCritical_ ? (int)ErrID_Critical.文字数_桁数_の超過 : (int)ErrID_Alert.文字数_桁数_の超過, fileName_,
                                new string[][]{ new string[]{
                            columnName_, 
                            rowNo_.ToString(),
                            m.MaxInt.ToString()+"."+m.MaxDec.ToString()}}, isCritical_);

                            isOK = false;
                        }

                    }
                    else
                    {
                        em_.AddErrorMessage(
                            isCritical_ ? (int)ErrID_Critical.データ型変換エラー : (int)ErrID_Alert.データ型変換エラー, fileName_,
                            new string[][]{ new string[]{
                            columnName_, 
                            rowNo_.ToString()}}, isCritical_);
                        isOK = false;
                    }
                }
            }

            return isOK;
        }

        /// <summary>
        /// 郵便番号のフォーマットチェック
        /// </summary>
        /// <param name="front_">郵便番号；先</param>
        /// <param name="end_">郵便番号：後</param>
        /// <returns>妥当性</returns>
        private bool CheckYubin(string front_, string end_)
        {
            // Any exception, including one from a null argument, makes the result false.
            bool isOK = true;
            try
            {
                // The format comes from the import pattern, not from the caller, so the same call
                // checks different things depending on the format.
                int yubinFormat = ImportManager.ImportPatern.Yubin;
                string moji;
                string mojiBan;
                switch (yubinFormat.ToString())
                {
                    case "0":   //全部結合して入力
                        // Each character is assigned to the front part until 3 display widths are
                        // used, and the rest go to the back part. A full-width character counts as
                        // 2. The result fails if the front exceeds 3 or the back exceeds 4.
                        string newFront = front_.Replace("\r", "").Replace("\n", "");
                        moji = "";
                        mojiBan = "";
                        int suuji_kasan = 0;
                        int i = 0;
                        int minji_kasan = 0;
                        for (i = 0; i < newFront.Length; i++)
                        {
                            minji_kasan = Row.IsHalfWidth(newFront[i].ToString()) ? 1 : 2;
                            // A character that would push the front past 3 widths goes to the
                            // back, and so do all later characters, since the running width only
                            // grows. "1234567" gives "123" and "4567", while "12345678" leaves 5
                            // widths in the back and fails.
                            if ((suuji_kasan + minji_kasan) <= 3)
                            {
                                moji += newFront[i].ToString();
                                suuji_kasan += minji_kasan;
                            }
                            else
                            {
                                mojiBan += newFront[i].ToString();
                                suuji_kasan += minji_kasan;
                            }
                            // Checked after every character, and once false it stays false.
                            if (!isStrLengthOK(moji, 3) || !isStrLengthOK(mojiBan, 4))
                                isOK = false;
                        }
                        break;
                    case "1":   //ハイフンで分けて入力
                        // An empty value passes under format 1.
                        if (front_ != "")
                        {
                            // The limit of 8 includes the hyphen. For example, "123-4567" is
                            // accepted.
                            if (!isStrLengthOK(front_, 8))
                                isOK = false;

                            // Without a hyphen, the value fails even if it is short.
                            if (front_.IndexOf("-") == -1)
                                isOK = false;

                            string[] yubins = front_.Split('-');

                            // yubins[1] is read even when Split produced only one part. The
                            // resulting exception is caught below and counted as invalid.
                            if (yubins.Length != 2)
                                isOK = false;

                            if (!isStrLengthOK(yubins[0], 3) || !isStrLengthOK(yubins[1], 4))
                                isOK = false;
                        }
                        break;
                    case "2":   //前後に分けて入力
                        // In split format the front part is limited to 3 widths and the back to 4.
                        // Callers pass "" for the half they are not checking.
                        if (!isStrLengthOK(front_, 3) || !isStrLengthOK(end_, 4))
                            isOK = false;
                        break;
                }
            }
            catch
            {
                isOK = false;
            }

            return isOK;
        }

        /// <summary>
        /// 日付エラー用のエラーメッセージコードの取得
        /// </summary>
        /// <returns>エラーメッセージID</returns>
        private int GetDateErrID()
        {
            int d = ImportManager.ImportPatern.Date;
            switch (d.ToString())
            {
                case "0": return (int)ErrID_Critical.不正な日付1;
                case "1": return (int)ErrID_Critical.不正な日付2;
                case "2": return (int)ErrID_Critical.不正な日付3;
                case "3": return (int)ErrID_Critical.不正な日付4;
            }
            // An unknown date format maps to ID 0, which is the ErrID_Critical value of
            // 文字数_桁数_の超過.
            return 0;
        }
        /// <summary>
        /// 和暦インポートのチェック処理
        /// </summary>
        /// <param name="_isHeiseiOnly">元号のチェックを行わない</param>
        /// <returns>妥当性</returns>
        private bool CheckDate(string date_, bool _isHeiseiOnly)
        {
            String val = string.Empty;
            string[] sb;
            long result = 0;
            String tmp = date_.Trim();
            // An empty value or "0" means no date and always passes. GetDate and Load treat it the
            // same way.
            if (tmp == string.Empty || tmp == "0")
            {
                return true;
            }

            try
            {
                int d = ImportManager.ImportPatern.Date;
                switch (d.ToString())
                {
                    case "0":   //元号文字列混在(平成1年2月3日)
                        // For example, "平成31年4月30日" is 4+2+2+1+2+2+2 = 15 widths and passes.
                        if (!isStrLengthOK(tmp, 16))//明治１２年４月３２日 明治36年2月2日
                        {
                            return false;
                        }
                        // With _isHeiseiOnly true, only the numeric parts are checked.
                        if (!_isHeiseiOnly)
                        {
                            switch (tmp.Substring(0, 2))
                            {
                                case "明治":
                                case "大正":
                                case "昭和":
                                case "平成":
                                case "令和":
                                    break;
                                default: return false;
                            }
                        }

                        // The year is the text between the two-character era and 年. "元" counts as
                        // year 1. A missing 年 throws and fails the check.
                        val = tmp.Substring(2, tmp.IndexOf("年") - 2);

                        if (val.Replace(",", "").Replace("-", "") != "元")
                        {
                            if (!isSeisu(val, out result))
                            {
                                return false;
                            }
                            // The era year may have at most 2 digits, so "平成100年" fails.
                            if (!isSeisuLengthOK(result, 2))
                            {
                                return false;
                            }
                        }

                        //月
                        val = tmp.Substring(tmp.IndexOf("年") + 1, tmp.IndexOf("月") - (tmp.IndexOf("年") + 1));
                        // The month must be an integer of at most 2 digits, not counting the sign.
                        if (!isSeisu(val, out result))
                        {
                            return false;
                        }
                        if (!isSeisuLengthOK(result, 2))
                        {
                            return false;
                        }
                        //日
                        if (tmp.IndexOf("日") > 0)
                        {
                            // The day is optional, so "平成1年2月" passes.
                            val = tmp.Substring(tmp.IndexOf("月") + 1, tmp.IndexOf("日") - (tmp.IndexOf("月") + 1));
                            if (!isSeisu(val, out result))
                            {
                                return false;
                            }
                            if (!isSeisuLengthOK(result, 2))
                            {
                                return false;
                            }
                        }
                        break;
                    case "1":   //元号1文字と数字6桁(平010203)
                        if (!isStrLengthOK2(tmp, 8))
                        {
                            return false;
                        }
                        // Exactly 7 characters. Combined with the width of 8 checked above, the
                        // era character must be full-width. For example, "平010203" passes.
                        if (tmp.Length != 7)
                        {
                            return false;
                        }
                        if (!_isHeiseiOnly)
                        {
                            switch (tmp.Substring(0, 1))
                            {
                                case "明":
                                case "大":
                                case "昭":
                                case "平":
                                case "令":
                                    break;
                                default: return false;
                            }
                        }
                        // The six digits must be exactly 6 widths, so full-width digits fail.
                        if (!isStrLengthOK2(tmp.Substring(1), 6))
                        {
                            return false;
                        }
                        if (!isSeisu(tmp.Substring(1), out result))
                        {
                            return false;
                        }
                        break;
                    case "2":   //スラッシュ区切り(H01/02/03)
                        // At most 9 widths. "H01/02/03" is exactly 9, and "H1/2/3" also passes,
                        // since month and day may be one digit.
                        if (!isStrLengthOK(tmp, 9))
                        {
                            return false;
                        }
                        sb = tmp.Split('/');
                        // Exactly three slash-separated parts are required.
                        if (sb.Length != 3) return false;
                        if (!_isHeiseiOnly)
                        {
                            switch (tmp.Substring(0, 1))
                            {
                                case "M":
                                case "T":
                                case "S":
                                case "H":
                                case "R":
                                    break;
                                default: return false;
                            }
                        }


                        if (!isStrLengthOK(sb[0], 3)) return false;
                        // The first segment is an era letter followed by the year digits.
                        // isStrLengthOK with 3 allows, for example, "H01".
                        if (!isSeisu(sb[0].Substring(1), out result)) return false;
                        if (!isStrLengthOK(sb[1], 2)) return false;
                        if (!isSeisu(sb[1], out result)) return false;

                        if (!isStrLengthOK(sb[2], 2)) return false;
                        if (!isSeisu(sb[2], out result)) return false;
                        break;
                    case "3":   //西暦8桁(yyyy/mm/dd)
                        // At most 10 widths, as in "2019/05/01".
                        if (!isStrLengthOK(tmp, 10))
                        {
                            return false;
                        }
                        sb = tmp.Split('/');
                        if (sb.Length != 3) return false;
                        if (!_isHeiseiOnly)
                        {
                            // A non-numeric part throws and fails the check through the catch. The
                            // range is checked only when _isHeiseiOnly is false.
                            int yyyymmdd = int.Parse(sb[0] + int.Parse(sb[1]).ToString("D2") + int.Parse(sb[2]).ToString("D2"));
                            if (yyyymmdd < M_START) return false;
                            if (yyyymmdd > R_END) return false;
                        }

                        // The year must be exactly 4 digits wide. Month and day are allowed 1 or 2
                        // digits.
                        if (!isStrLengthOK2(sb[0], 4)) return false;
                        if (!isSeisu(sb[0], out result)) return false;
                        if (!isStrLengthOK(sb[1], 2)) return false;
                        if (!isSeisu(sb[1], out result)) return false;
                        if (!isStrLengthOK(sb[2], 2)) return false;
                        if (!isSeisu(sb[2], out result)) return false;
                        break;
                }
            }
            catch
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// 和暦インポートのチェック処理(入退日付のみ)
        /// </summary>
        /// <param name="_IsTaisyoku">退職日付のチェック処理</param>
        /// <returns>妥当性</returns>
        private bool CheckDateSub(string date_, bool _IsTaisyoku)
        {
            // Only the era prefix (or, for format 3, the date range) is tested. In the employee
            // check, the layout has already been checked by CheckDate before this is called.
            String tmp = date_.Trim();
            if (tmp == string.Empty || tmp == "0")
            {
                return true;
            }
            string[] sb;
            int targetDate;
            try
            {
                // Retirement dates are limited to the last two eras, and the western-calendar form
                // is checked against H_START. Hire dates also allow the era before them, from
                // S_START.
                if (_IsTaisyoku)
                {
                    int d = ImportManager.ImportPatern.Date;
                    switch (d.ToString())
                    {
                        case "0":
                            // For format 0, the first two characters must be 平成 or 令和.
                            if (tmp.Substring(0, 2) != "平成" && tmp.Substring(0, 2) != "令和") return false;
                            break;
                        case "1":
                            if (tmp.Substring(0, 1) != "平" && tmp.Substring(0, 1) != "令") return false;
                            break;
                        case "2":
                            if (tmp.Substring(0, 1) != "H" && tmp.Substring(0, 1) != "R") return false;
                            break;
                        case "3":
                            sb = tmp.Split('/');
                            // For example, "2019/5/1" becomes 20190501, which is not below
                            // H_START, so it passes.
                            targetDate = int.Parse(sb[0] + int.Parse(sb[1]).ToString("D2") + int.Parse(sb[2]).ToString("D2"));
                            if (targetDate < H_START) return false;
                            if (targetDate > R_END) return false;//令和

                            break;
                    }
                }
                else
                {
                    int d = ImportManager.ImportPatern.Date;
                    switch (d.ToString())
                    {
                        case "0":
                            // Hire dates also accept 昭和.
                            if (!(tmp.Substring(0, 2) == "昭和" || tmp.Substring(0, 2) == "平成" || tmp.Substring(0, 2) == "令和")) return false;
                            break;
                        case "1":
                            if (!(tmp.Substring(0, 1) == "昭" || tmp.Substring(0, 1) == "平" || tmp.Substring(0, 1) == "令")) return false;
                            break;
                        case "2":
                            if (!(tmp.Substring(0, 1) == "S" || tmp.Substring(0, 1) == "H" || tmp.Substring(0, 1) == "R")) return false;
                            break;
                        case "3":
                            sb = tmp.Split('/');
                            // For example, "1926/12/24" gives 19261224, which is below S_START and
                            // is rejected, while "1926/12/25" passes.
                            targetDate = int.Parse(sb[0] + int.Parse(sb[1]).ToString("D2") + int.Parse(sb[2]).ToString("D2"));
                            if (targetDate < S_START) return false;
                            if (targetDate > R_END) return false;//令和

                            break;
                    }
                }
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 和暦から年月日を取り出し、元号、年数値、月日値を返す
        /// </summary>
        /// <param name="date_">分割する対象の元号込みの年月日文字列</param>
        /// <param name="nengo_">元号</param>
        /// <param name="nen_">和暦年数値</param>
        /// <param name="tuki_">月数値</param>
        /// <param name="hi_">日数値</param>
        private void GetDate(String date_, out String nengo_, out int nen_, out int tuki_, out int hi_)
        {
            // The outputs start empty or zero, so if parsing throws part-way, the fields not yet
            // set keep these values.
            nengo_ = "";
            nen_ = tuki_ = hi_ = 0;
            try
            {
                int d = ImportManager.ImportPatern.Date;
                switch (d.ToString())
                {
                    case "0":
                        // An unknown era leaves nengo_ empty, while the numbers are still parsed.
                        switch (date_.Substring(0, 2))
                        {
                            case "明治":
                                nengo_ = "明";
                                break;
                            case "大正":
                                nengo_ = "大";
                                break;
                            case "昭和":
                                nengo_ = "昭";
                                break;
                            case "平成":
                                nengo_ = "平";
                                break;
                            case "令和":
                                nengo_ = "令";
                                break;
                        }
                        // "元年" becomes year 1. Any parse failure leaves the fields at the values
                        // already assigned, because of the empty catch.
                        if (date_.Substring(2, date_.IndexOf("年") - 2) == "元")
                        {
                            // For example, "平成元年5月1日" gives year 1.
                            nen_ = 1;
                        }
                        else
                        {
                            // For example, "平成31年4月30日" gives year 31, month 4 and day 30.
                            nen_ = Convert.ToInt32(date_.Substring(2, date_.IndexOf("年") - 2));
                        }
                        tuki_ = Convert.ToInt32(date_.Substring(date_.IndexOf("年") + 1, date_.IndexOf("月") - (date_.IndexOf("年") + 1)));
                        if (date_.IndexOf("日") > 0)
                        {
                            hi_ = Convert.ToInt32(date_.Substring(date_.IndexOf("月") + 1, date_.IndexOf("日") - (date_.IndexOf("月") + 1)));
                        }
                        break;
                    case "1":
                        switch (date_.Substring(0, 1))
                        {
                            case "明":
                                nengo_ = "明";
                                break;
                            case "大":
                                nengo_ = "大";
                                break;
                            case "昭":
                                nengo_ = "昭";
                                break;
                            case "平":
                                nengo_ = "平";
                                break;
                            case "令":
                                nengo_ = "令";
                                break;
                        }
                        // Fixed positions: era at 0, year at 1–2, month at 3–4, day at 5–6. For
                        // example, "平010203" gives year 1, month 2, day 3.
                        nen_ = Convert.ToInt32(date_.Substring(1, 2));
                        tuki_ = Convert.ToInt32(date_.Substring(3, 2));
                        hi_ = Convert.ToInt32(date_.Substring(5, 2));

                        break;
                    case "2":
                        // For example, "H01/02/03" gives 平, 1, 2 and 3.
                        string[] sb = date_.Split('/');
                        switch (sb[0].Substring(0, 1))
                        {
                            case "M":
                                nengo_ = "明";
                                break;
                            case "T":
                                nengo_ = "大";
                                break;
                            case "S":
                                nengo_ = "昭";
                                break;
                            case "H":
                                nengo_ = "平";
                                break;
                            case "R":
                                nengo_ = "令";
                                break;
                        }
                        // The era letter is dropped and the rest is parsed, so "H1" and "H01" both
                        // give 1.
                        nen_ = Convert.ToInt32(sb[0].Substring(1));
                        tuki_ = Convert.ToInt32(sb[1]);
                        hi_ = Convert.ToInt32(sb[2]);
                        break;
                    case "3":
                        sb = date_.Split('/');
                        int wyyyymmdd = int.Parse(sb[0] + int.Parse(sb[1]).ToString("D2") + int.Parse(sb[2]).ToString("D2"));
                        // wyyyy takes the first four characters of the raw text, so the year must
                        // start the string.
                        int wyyyy = Convert.ToInt32(date_.Substring(0, 4));
                        if (M_START <= wyyyymmdd && wyyyymmdd < T_START)            //明治
                        {
                            nengo_ = "明";
                            // Meiji adds 10 because M_START's year is not the era's first year.
                            // For example, 1900 gives 1900-1877+10 = 33.
                            nen_ = wyyyy - int.Parse(M_START.ToString().Substring(0, 4)) + 10;
                        }
                        else if (T_START <= wyyyymmdd && wyyyymmdd < S_START)         //大正
                        {
                            nengo_ = "大";
                            // For example, 1926-12-01 is before S_START, so it falls here and
                            // gives 1926-1912+1 = 15.
                            nen_ = wyyyy - int.Parse(T_START.ToString().Substring(0, 4)) + 1;
                        }
                        else if (S_START <= wyyyymmdd && wyyyymmdd < H_START)         //昭和
                        {
                            nengo_ = "昭";
                            nen_ = wyyyy - int.Parse(S_START.ToString().Substring(0, 4)) + 1;
                        }
                        else if (H_START <= wyyyymmdd && wyyyymmdd < R_START)         //平成
                        {
                            nengo_ = "平";
                            // For example, 2019/04/30 is 20190430, before R_START, so it gives 平
                            // and 2019-1989+1 = 31.
                            nen_ = wyyyy - int.Parse(H_START.ToString().Substring(0, 4)) + 1;
                        }
                        else if (R_START <= wyyyymmdd && wyyyymmdd < R_END)         //令和
                        {
                            nengo_ = "令";
                            // For example, 2020/01/01 gives 2020-2019+1 = 2.
                            nen_ = wyyyy - int.Parse(R_START.ToString().Substring(0, 4)) + 1;
                        }
                        // A date before M_START matches no branch, so nengo_ and nen_ keep their
                        // defaults while month and day are still set.
                        tuki_ = Convert.ToInt32(sb[1]);
                        hi_ = Convert.ToInt32(sb[2]);
                        break;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 文字列の２バイト含めた長さが指定の長さと一致するかのチェック
        /// </summary>
        /// <param name="val_">チェック対象</param>
        /// <param name="maxlength_">長さ</param>
        /// <returns>一致すればtrue</returns>
        private bool isStrLengthOK2(string val_, int maxlength_)
        {
            // For example, "平010203" measures 2+6 = 8.
            bool isOK = true;
            try
            {
                int len = 0;

                for (int i = 0; i < val_.Length; i++)
                {
                    len += Row.IsHalfWidth(val_[i].ToString()) ? 1 : 2;
                }

                // Requires an exact display width, not a maximum. A full-width character counts as
                // 2.
                if (len != maxlength_)
                {
                    isOK = false;
                }
            }
            catch
            {
                isOK = false;
            }
            return isOK;
        }
        /// <summary>
        /// 結合した郵便番号を前後に分けて取得する
        /// </summary>
        /// <param name="val_">結合された文字列</param>
        /// <param name="_isFront">前か後か</param>
        /// <returns>結果文字列</returns>
        private string GetYubinStr(string val_, bool _isFront)
        {
            // Used by Load for format 0 and for hyphen-free values under the other formats.
            string sakiStr = string.Empty;
            string atoStr = string.Empty;

            int len = 0;
            try
            {
                for (int i = 0; i < val_.Length; i++)
                {
                    // A full-width character takes 2 widths. In "１２３4567", only "１" fits the
                    // front, "２３4" goes to the back, and the rest passes 7 and is dropped.
                    len += Row.IsHalfWidth(val_[i].ToString()) ? 1 : 2;
                    // Characters after 7 display widths are dropped. For example, "12345678" gives
                    // front "123" and back "4567".
                    if (len <= 3)
                    {
                        sakiStr += val_[i].ToString();
                    }
                    else if (len <= 7)
                    {
                        atoStr += val_[i].ToString();
                    }
                }
            }
            catch { }

            // Returns only the requested half, so callers call this twice, once for each half.
            return _isFront ? sakiStr : atoStr;
        }
        /// <summary>
        /// 文字列の長さのチェック
        /// </summary>
        /// <param name="val_">チェック対象</param>
        /// <param name="maxlength_">最大長</param>
        /// <returns>最大長以下ならtrue</returns>
        private bool isStrLengthOK(string val_, int maxlength_)
        {
            // Line breaks are removed first, so a two-line value is measured as one line.
            string newVal = val_.Replace("\r", "").Replace("\n", "");

            int len;
            try
            {
                len = 0;
                // With maxlength_ 0 or below, no width is counted, so every string passes.
                if (maxlength_ > 0)
                {
                    for (int i = 0; i < newVal.Length; i++)
                    {
                        // Half-width characters count 1 and others count 2, so "山田A" measures 5.
                        len += Row.IsHalfWidth(newVal[i].ToString()) ? 1 : 2;
                    }
                }
                if (len > maxlength_)
                {
                    return false;
                }
            }
            catch
            {
                throw;
            }
            return true;
        }
        /// <summary>
        /// 整数かどうか
        /// </summary>
        /// <param name="val_">チェック対象</param>
        /// <param name="intval_">変換後の値</param>
        /// <returns>整数ならtrue</returns>
        private bool isSeisu(string val_, out long intval_)
        {
            string nums = val_.Replace(",", "");

            // With commas removed, "1,234" parses as 1234. long.TryParse still accepts surrounding
            // whitespace and a sign.
            return long.TryParse(nums, out intval_);
        }
        /// <summary>
        /// 整数の長さのチェック(少数点を含まない)
        /// </summary>
        /// <param name="val_">チェック対象</param>
        /// <param name="maxlength_">最大桁数</param>
        /// <returns>最大桁数以下ならtrue</returns>
        private bool isSeisuLengthOK(long val_, int maxlength_)
        {
            // Digits of the parsed value are counted, so leading zeros are lost: "007" counts as
            // one digit.
            string text = val_.ToString().Replace("-", "");
            text = text.ToString().Replace(",", "");

            return (text.ToString().Length <= maxlength_);
        }
        /// <summary>
        /// 小数点を含む数値かどうか
        /// </summary>
        /// <param name="val_">チェック対象</param>
        /// <returns>数値ならtrue</returns>
        private bool isSyosu(string val_)
        {
            decimal result;
            // NumberStyles.Any with the current culture accepts, for example, currency symbols,
            // thousands separators and exponents.
            return decimal.TryParse(val_, System.Globalization.NumberStyles.Any, null, out result);
        }
        /// <summary>
        /// 小数点を含む数値の長さのチェック
        /// </summary>
        /// <param name="val_">チェック対象</param>
        /// <param name="maxInt_">整数部の最大桁数</param>
        /// <param name="maxDec_">小数部の最大桁数</param>
        /// <returns>桁数以内ならtrue</returns>
        private bool isSyosuLengthOK(string val_, int maxInt_, int maxDec_)
        {
            string keisanX = string.Empty;
            //小数点以下がある場合と無い場合で動作を変える。
            if (val_.IndexOf(".") >= 0)
            {
                // For example, "-1,2.5" gives the integer part "-1,2", which becomes "12" below.
                keisanX = val_.Substring(0, val_.IndexOf("."));
            }
            else
            {
                keisanX = val_;
            }

            keisanX = keisanX.Replace("-", "").Replace(",", "");

            if (keisanX.Length > maxInt_)
            {
                return false;
            }

            //小数点以下の最大桁数制限
            if (val_.Substring(val_.IndexOf(".") + 1).Length > maxDec_)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// CSVファイル、TXTファイルをデータテーブルに読み込む
        /// </summary>
        /// <param name="fileName_">ファイル名</param>
        /// <param name="table_">読み込み先のデータテーブル</param>
        /// <param name="isCSV_">CSVファイルかどうか</param>
        /// <param name="M_">メッセージ管理クラス</param>
        /// <returns>成功か失敗か</returns>
        public static bool ImportData(string fileName_, DataTable table_, bool isCSV_, MessageManager M_)
        {
            // Fields beyond 300 in a line are dropped. The output table never has more than 300
            // data columns.
            int maxReadColumn = 300;       //読み込む最大列数

            // FolderCheck is given the file's folder, so a folder problem is reported before the
            // file itself is looked at.
            FileSystemError fsRet = FSManager.FolderCheck(Path.GetDirectoryName(fileName_));
            // Only the low four bits of the folder check result count as errors.
            if (((int)fsRet & 0x0F) != 0)
            {
                M_.MessageShow("HOTEI039", new string[] { fileName_, 
                    FSManager.GetFileSystemErrorString(fsRet) });
                return false;
            }

            // Existence is checked after the folder, so each case gets its own message.
            if (File.Exists(fileName_) == false)
            {
                M_.MessageShow("HOTEI039", new string[] { fileName_, 
                    "ファイルが存在しません" });
                return false;
            }
            FileInfo info = new FileInfo(fileName_);
            if (info.Length <= 0)
            {
                M_.MessageShow("HOTEI040", new string[] { fileName_, 
                    "ファイルが空（から）です。ファイルの内容を確認してください。" });
                return false;
            }

            // The extension must match the chosen mode. For example, a .txt file in CSV mode is
            // rejected.
            if ((isCSV_ && (string.Compare(info.Extension, ".csv", true) != 0)) ||
                ((!isCSV_) && (string.Compare(info.Extension, ".txt", true) != 0)))
            {
                M_.MessageShow("HOTEI040", new string[] { fileName_, 
                    "指定されたエクセル（" + info.Extension + "）形式のファイルをインポートすることはできません。" });
                return false;
            }

            try
            {
                //行数の取得用
                string[] inputFileStrings = File.ReadAllLines(fileName_,
                ConfigManager.GetInstance().Setting.TextEncoding == (int)TextEncodings.UTF8 ? Encoding.UTF8 : Encoding.GetEncoding("Shift_JIS"));

                // _isEnd becomes true only after the whole table is copied, so any failure or
                // early exit returns false.
                bool _isEnd = false;
                // The stream is opened here, read by the parser inside the worker, and closed in
                // the finally block below.
                FileStream _inputFileStream = new FileStream(fileName_, FileMode.Open, FileAccess.Read);

                try
                {
                    using (DialogProgress1 _dialog = new DialogProgress1())
                    {
                        _dialog.Text = "読込中";
                        _dialog.SetFileName(Environment.NewLine + "インポートファイル処理中(" + Path.GetFileName(fileName_) + ").....");
                        _dialog.SetCopySize("");
                        // The cancel button is shown only for this file read.
                        _dialog.SetCancelButtonVisible(true);

                        _dialog.Worker = (param0) =>
                        {
                            try
                            {
                                // The encoding follows the configured setting: UTF-8, or otherwise
                                // Shift_JIS, the same choice used for the line count.
                                TextFieldParser Parser = new TextFieldParser(
                                    _inputFileStream,
                                    ConfigManager.GetInstance().Setting.TextEncoding == (int)TextEncodings.UTF8 ? Encoding.UTF8 : Encoding.GetEncoding("Shift_JIS"));

                                Parser.TextFieldType = FieldType.Delimited;
                                // Field whitespace is kept here. Only trailing spaces are trimmed
                                // below, so leading spaces survive.
                                Parser.TrimWhiteSpace = false;
                                // TextFieldParser honours quoted fields by default, so a delimiter
                                // inside quotes stays in its field.
                                Parser.SetDelimiters(new string[] { isCSV_ ? "," : "\t" });

                                //読み込みカウント
                                decimal progresscount = new Decimal(100) / inputFileStrings.LongLength;
                                decimal progresscountBuff = new decimal(0);
                                int progressat = 0;
                                int maxcount = 0;
                                DataTable tableTemp = new DataTable();
                                // 行番号 is an Int32 column, so the later Select sorts it numerically
                                // and row 10 comes after row 2.
                                tableTemp.Columns.Add("行番号", typeof(Int32));
                                for (int cnt1 = 1; cnt1 <= maxReadColumn; cnt1++)
                                {
                                    tableTemp.Columns.Add("列" + cnt1.ToString(), typeof(string));
                                }

                                int currentRowCount = 0;
                                while (!Parser.EndOfData)
                                {
                                    //行データ取得
                                    string[] Row = Parser.ReadFields();

                                    DataRow rowTemp = tableTemp.NewRow();
                                    rowTemp.BeginEdit();
                                    // The first column holds a 1-based record number. Downstream
                                    // code treats column 0 as "not mapped", so data starts at
                                    // column 1.
                                    rowTemp[0] = currentRowCount + 1;

                                    // maxcount tracks the widest line and is capped at 300 next.
                                    if (maxcount < Row.Length)
                                    {
                                        maxcount = Row.Length;
                                    }

                                    if (maxcount >= maxReadColumn)
                                    {
                                        maxcount = maxReadColumn;
                                    }

                                    for (int i = 0; i < Row.Length; i++)
                                    {
                                        if (i >= maxReadColumn)
                                        {
                                            break;
                                        }

                                        // Trailing whitespace of each field is removed, so "abc  "
                                        // is stored as "abc".
                                        rowTemp[i + 1] = Row[i].TrimEnd();
                                        // Embedded tabs are removed from field values in both CSV
                                        // and tab modes.
                                        rowTemp[i + 1] = rowTemp[i + 1].ToString().Replace("\t", "");
                                    }
                                    rowTemp.EndEdit();

                                    tableTemp.Rows.Add(rowTemp);

                                    currentRowCount++;

                                    progresscountBuff = progresscountBuff + progresscount;

                                    // The bar moves only when the rounded percentage increases.
                                    if (progressat < (int)Decimal.Round(progresscountBuff))
                                    {
                                        progressat = (int)Decimal.Round(progresscountBuff);
                                        _dialog.SetPosition(progressat);
                                    }
                                }

                                // table_ must not already contain these column names, because
                                // adding a duplicate column name throws.
                                table_.Columns.Add("行番号", typeof(Int32));
                                // The output is built with only as many columns as the widest
                                // line. Shorter lines get DBNull in their missing cells.
                                for (int cnt1 = 1; cnt1 <= maxcount; cnt1++)
                                {
                                    table_.Columns.Add("列" + cnt1.ToString(), typeof(string));
                                }

                                // Rows are added first and filled cell by cell afterwards.
                                for (int cnt1 = 0; cnt1 < tableTemp.Rows.Count; cnt1++)
                                {
                                    DataRow rowTemp = table_.NewRow();
                                    table_.Rows.Add(rowTemp);
                                }

                                // Copied in 行番号 order into pre-added rows, so row positions match
                                // the record order.
                                DataRow[] rows = tableTemp.Select("", "行番号");
                                // The outer loop runs over table_.Rows, which has exactly as many
                                // rows as tableTemp.
                                for (int cnt1 = 0; cnt1 < table_.Rows.Count; cnt1++)
                                {
                                    for (int cnt2 = 0; cnt2 < table_.Columns.Count; cnt2++)
                                    {
                                        if (cnt2 == 0)
                                        {
                                            table_.Rows[cnt1]["行番号"] = rows[cnt1]["行番号"];
                                        }
                                        else
                                        {
                                            // Column names line up: 列n in table_ takes 列n from the
                                            // sorted temporary row.
                                            table_.Rows[cnt1]["列" + cnt2.ToString()] = rows[cnt1]["列" + cnt2.ToString()];
                                        }
                                    }
                                }

                                _dialog.SetPosition(100); // 100%
                                _dialog.DialogResult = System.Windows.Forms.DialogResult.OK;
                                _isEnd = true;
                            }
                            catch (Exception ex)
                            {
                                try
                                {
                                    // If showing the message through the dialog throws, the
                                    // fallback shows it through M_ and closes the dialog directly.
                                    _dialog.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                                    _dialog.MessageShow(M_, "HOTEI041", new string[] { "Err1: ", ex.Message });
                                }
                                catch
                                {
                                    M_.MessageShow("HOTEI041", new string[] { "Err1: ", ex.Message });
                                    _dialog.Close();
                                }
                            }
                        };

                        _dialog.ShowDialog();
                    }
                }
                catch (Exception ex)
                {
                    // Err2 covers failures in creating or showing the dialog.
                    M_.MessageShow("HOTEI041", new string[] { "Err2: ", ex.Message });
                }
                finally
                {
                    // Closed here whether the worker succeeded or not.
                    _inputFileStream.Close();
                }
                return _isEnd;
            }
            catch (Exception ex)
            {
                // Err3 covers failures before the dialog, such as reading the lines for the count
                // or opening the stream.
                M_.MessageShow("HOTEI041", new string[] { "Err3: ", ex.Message });
                return false;
            }


        }
    }
}
