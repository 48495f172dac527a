/*
 * Imports and exports this program's tables as comma- or tab-separated text files, one file per
 * IOTable entry: municipalities (KSITYO), employees (KSYAIN), KJUKYU, KFUDOU, the monthly list
 * (TUKIRN) and eighteen salary or bonus periods (KMESAI). The constructor builds TextIODef and
 * TextIOTable objects from the title, identifier and mapping constants, then sets the form up for
 * read or output mode; in read mode only the check boxes whose file exists in the chosen folder
 * are enabled. On OK, Execute checks the selection and the folder. A read then runs CheckInput, a
 * validating pass that records each file's identifier row, field numbers and non-empty rows on its
 * TextIOTable, followed by InputExecute, which replays those row numbers to write values into
 * D.T.Tables. Output runs OutPutExecute, which formats rows through cell definitions taken from
 * the form objects that SetFormMDI creates; each long pass runs as the Worker of a DialogProgress1
 * and hands its results back through captured locals.
 */
using System;
using System.IO;
using System.Text;
using System.Data;
using System.Drawing;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows.Forms;
using System.Threading;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.FileIO;
using Hand.Fendevio.FendevioCommon2;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Controls;
using ValueType = Hand.Fendevio.Lambda.Controls.ValueType;



namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// テキストファイルの入出力を行うフォーム。
    /// </summary>
    public class FormTextIO : FormDialogBaseHotei
    {
        #region 変数

        private const int PROGRESS_INCREMENT = 5;
        /// <summary>
        /// Header titles for the municipality file, in the same order as KSITYO_IDENTIFIER_CSV.
        /// Titles and identifiers are matched only by position (GetIdentifierAndTitleForErrMsg,
        /// GetColumnTitleFromIdentifier), so an entry added here needs an identifier at the same
        /// index. OutPutExecute writes this line as the header, turning commas into tabs in text
        /// mode.
        /// </summary>
        private const string KSITYO_TITLE_CSV = "市町村名,郵便番号(前),郵便番号(後),提出先名称(上段),提出先名称(下段),提出先所在地(上段),提出先所在地(下段)";
        /// <summary>
        /// Twenty employee titles paired by position with B001–B020. B004 is the fourth identifier
        /// and 氏名 the fourth title, so a message about the key identifiers B001,B004 names 社員No.
        /// and 氏名.
        /// </summary>
        private const string KSYAIN_TITLE_CSV = "社員No.,所属,氏名(カナ),氏名,役職名,郵便番号(前),郵便番号(後),住所(上段),住所(下段),提出市町村,法人役員該当,住民税の徴収方法,普通徴収の切替理由(符号),普通徴収の切替理由(退職予定日等),生年月日,配偶者の有無,世帯主氏名,世帯主続柄,入社年月日,退職年月日";
        /// <summary>
        /// Eighteen salary titles for C001–C018. For the non-bonus periods chkKMESAI1–13
        /// OutPutExecute removes ",税率," from this header and also skips the C012 column, so the
        /// header and the data lines keep the same number of cells.
        /// </summary>
        private const string KMESAI_TITLE_CSV = "社員No.,氏名,総支給金額,非課税分,差引,健康保険,厚生年金,雇用保険,その他保険料,計,社保控除後,税率,所得税,住民税,その他控除額,控除額計,差引支給額,扶養者数";
        /// <summary>
        /// Used as the header for both the KJUKYU and the KFUDOU file, since MakeIOTable passes it
        /// to both definitions; each of their identifier lists also has six entries, so the
        /// positional pairing of titles and identifiers holds for both.
        /// </summary>
        private const string KJUKYU_TITLE_CSV = "受給者No.,郵便番号(前),郵便番号(後),住所,氏名(カナ),氏名";
        /// <summary>
        /// Sixty titles in twenty groups of three. OutPutExecute does not write this as a header
        /// row: each title starts its own output line, followed by one value per employee and, for
        /// KOBETU1 columns, a total.
        /// </summary>
        private const string TUKIRN_TITLE_CSV = "No.,所属,氏名,１月・給与,１月・社保,１月・源泉,２月・給与,２月・社保,２月・源泉,３月・給与,３月・社保,３月・源泉,４月・給与,４月・社保,４月・源泉,５月・給与,５月・社保,５月・源泉,６月・給与,６月・社保,６月・源泉,７月・給与,７月・社保,７月・源泉,８月・給与,８月・社保,８月・源泉,９月・給与,９月・社保,９月・源泉,１０月・給与,１０月・社保,１０月・源泉,１１月・給与,１１月・社保,１１月・源泉,１２月・給与,１２月・社保,１２月・源泉,１２月・給与,１２月・社保,１２月・源泉,賞１・賞与,賞１・社保,賞１・源泉,賞２・賞与,賞２・社保,賞２・源泉,賞３・賞与,賞３・社保,賞３・源泉,賞４・賞与,賞４・社保,賞４・源泉,賞５・賞与,賞５・社保,賞５・源泉,合計・給与賞与,合計・社保,合計・源泉";

        /// <summary>
        /// Output identifiers for the municipality file. A007 sits between A004 and A005 so that it
        /// pairs with the fifth title, 提出先名称(下段); A004/A007 and A005/A006 are the upper and lower
        /// lines of one stored two-line value each (see KSITYO_MAPPING).
        /// </summary>
        private const string KSITYO_IDENTIFIER_CSV = "A001,A002,A003,A004,A007,A005,A006";
        /// <summary>
        /// Employee output identifiers; B008 and B009 are the upper and lower lines of the single
        /// field KSYAIN_D_1_C18, split into two cells on output and joined again on read.
        /// </summary>
        private const string KSYAIN_IDENTIFIER_CSV = "B001,B002,B003,B004,B005,B006,B007,B008,B009,B010,B011,B012,B013,B014,B015,B016,B017,B018,B019,B020";
        /// <summary>
        /// Salary output identifiers shared by all eighteen periods; which period's columns a value
        /// comes from is decided by the table's own mapping, built from its check box.
        /// </summary>
        private const string KMESAI_IDENTIFIER_CSV = "C001,C002,C003,C004,C005,C006,C007,C008,C009,C010,C011,C012,C013,C014,C015,C016,C017,C018";
        /// <summary>
        /// Identifiers of the KJUKYU file; their columns come from KJUKYU_MAPPING and their titles
        /// from KJUKYU_TITLE_CSV.
        /// </summary>
        private const string KJUKYU_IDENTIFIER_CSV = "D001,D002,D003,D004,D005,D006";
        /// <summary>
        /// Six identifiers for the KFUDOU file, matched by position to the same six titles used for
        /// KJUKYU.
        /// </summary>
        private const string KFUDOU_IDENTIFIER_CSV = "E001,E002,E003,E004,E005,E006";
        /// <summary>
        /// F001–F060; each one is looked up in TUKIRN_MAPPING to find the column whose values fill
        /// its output line.
        /// </summary>
        private const string TUKIRN_IDENTIFIER_CSV = "F001,F002,F003,F004,F005,F006,F007,F008,F009,F010,F011,F012,F013,F014,F015,F016,F017,F018,F019,F020,F021,F022,F023,F024,F025,F026,F027,F028,F029,F030,F031,F032,F033,F034,F035,F036,F037,F038,F039,F040,F041,F042,F043,F044,F045,F046,F047,F048,F049,F050,F051,F052,F053,F054,F055,F056,F057,F058,F059,F060";
            
        /// <summary>
        /// Identifiers accepted when reading the municipality file; checkIdentifier tests each
        /// identifier-row cell against this list. It equals the output list, so every column
        /// written can be read back.
        /// </summary>
        private const string KSITYO_IDENTIFIER_READ_CSV = "A001,A002,A003,A004,A007,A005,A006";
        /// <summary>
        /// Identifiers accepted when reading the employee file; again identical to the output list.
        /// </summary>
        private const string KSYAIN_IDENTIFIER_READ_CSV = "B001,B002,B003,B004,B005,B006,B007,B008,B009,B010,B011,B012,B013,B014,B015,B016,B017,B018,B019,B020";
        /// <summary>
        /// Readable salary identifiers. C005, C010, C011, C016 and C017 are left out:
        /// checkIdentifier finds their mapping but clears the field number, so such a column raises
        /// no error and is not imported. Example: a file with all eighteen identifiers reads with
        /// those five columns ignored.
        /// </summary>
        private const string KMESAI_IDENTIFIER_READ_CSV = "C001,C002,C003,C004,C006,C007,C008,C009,C012,C013,C014,C015,C018";

        /// <summary>
        /// Key identifier for municipalities; CheckInput uses the A001 value alone as the row key
        /// when looking for repeated rows, and GetDBRows finds the existing KSITYO1 row by the same
        /// value.
        /// </summary>
        private const string KSITYO_IDENTIFIER_READ_KEY_CSV = "A001";
        /// <summary>
        /// Employee key: B001 and B004 values joined with "_", e.g. number "1,234" and name 山田 give
        /// "1234_山田" once commas are stripped from the number. Every key identifier must appear in
        /// the identifier row, otherwise checkIdentifier reports 必須識別子の未入力.
        /// </summary>
        private const string KSYAIN_IDENTIFIER_READ_KEY_CSV = "B001,B004";
        /// <summary>
        /// Salary key, built exactly like the employee key, so CheckInput can look a salary key up
        /// directly in the employee file's valid keys or, failing that, in KSYAIN1.
        /// </summary>
        private const string KMESAI_IDENTIFIER_READ_KEY_CSV = "C001,C002";

        /// <summary>
        /// Identifiers whose values get critical checks in CheckInput; a failing value adds the row
        /// to ErrRowNoList and, through the critical message builder, blocks the import.
        /// </summary>
        private const string KSITYO_IDENTIFIER_READ_IMPORTANT_CSV = "A001";
        /// <summary>
        /// For employees the number and name are critical, the same pair that forms the key.
        /// </summary>
        private const string KSYAIN_IDENTIFIER_READ_IMPORTANT_CSV = "B001,B004";
        /// <summary>
        /// An empty list: no salary value is checked as critical, so problems in salary values end
        /// up as alerts the user can accept.
        /// </summary>
        private const string KMESAI_IDENTIFIER_READ_IMPORTANT_CSV = "";

        /// <summary>
        /// Identifiers whose absence from the identifier row raises only an alert (識別子の未入力); empty
        /// here and for employees, so nothing is warned about for those files.
        /// </summary>
        private const string KSITYO_IDENTIFIER_READ_ALERT_CSV = "";
        private const string KSYAIN_IDENTIFIER_READ_ALERT_CSV = "";
        /// <summary>
        /// Salary columns whose absence triggers only a warning; checkIdentifier adds it only when
        /// no critical error has been recorded so far.
        /// </summary>
        private const string KMESAI_IDENTIFIER_READ_ALERT_CSV = "C003,C006,C007,C008,C013,C018";

        //エラーメッセージ
        private enum ErrID_Critical
        {
            /// <summary>
            /// Message ids for errors that stop a read: CheckInput casts them to int for
            /// ReadErrorMessageBuilder.AddErrorMessage and, if any was added, shows
            /// MessageShowCritical and aborts. The numbers follow declaration order, e.g. 必須識別子の未入力
            /// is 3 and 社員の未登録 is 6.
            /// </summary>
            文字数_桁数_の超過,
            データ型変換エラー,
            不正な日付,
            必須識別子の未入力,
            不正な識別子,
            識別子の重複,
            社員の未登録,
            複数の給与データ,
            市町村データの重複,
            社員データの重複,
        }
        /// <summary>
        /// Message ids for warnings collected in a second builder; the user sees them through
        /// MessageShowAlert and the read continues unless that returns "No" or an empty string. The
        /// first two names share the numbers 0 and 1 with ErrID_Critical; checkInputVal picks the
        /// enum by its isCritical_ argument.
        /// </summary>
        private enum ErrID_Alert
        {
            文字数_桁数_の超過,
            データ型変換エラー,
            提出市町村の未登録,
            識別子の未入力,
        }
        //フォーム種別
        public enum TextIO
        {
            /// <summary>
            /// 読込 reads files into the tables and 出力 writes them; the constructor stores the choice
            /// in Type, and every later branch tests it.
            /// </summary>
            読込,
            出力
        }
        /// <summary>
        /// File format chosen by the radio buttons: CSV means a "," delimiter and ".csv", TAB means
        /// a tab delimiter and ".txt" (GetFileType, GetExtension).
        /// </summary>
        public enum FileType
        {
            CSV,
            TAB
        }

        /// <summary>
        /// File base names; the full path is lblFileDirectory.Text + "\\" + base name +
        /// GetExtension(), e.g. 市町村.csv in CSV mode or 市町村.txt in text mode, so switching the
        /// format changes which files are found.
        /// </summary>
        private const string KSITYO_FILENAME = "市町村";
        private const string KSYAIN_FILENAME = "社員";
        private const string KJUKYU_FILENAME = "受給者(報酬料金等)";
        private const string KFUDOU_FILENAME = "受給者(不動産)";
        /// <summary>
        /// Pattern with one placeholder, filled once in MakeIOTable with D["X_NENBUN"].S; the
        /// resulting name is fixed on the TextIOTable for the life of the form.
        /// </summary>
        private const string TUKIRN_FILENAME = "支給月別一覧(" + "{0}" + "年分)";

        private Lambda.DataManager D;
        private Lambda.CalcManager C;
        /// <summary>
        /// Read or output mode from the constructor; it decides FormSetting's layout, Execute's
        /// branch and whether a folder or format change re-runs InputSetting.
        /// </summary>
        private TextIO Type;

        /// <summary>
        /// One entry per selectable file in the order MakeIOTable adds them: KSITYO, KSYAIN,
        /// KJUKYU, KFUDOU, TUKIRN, then the eighteen KMESAI periods. CheckInput, InputExecute and
        /// OutPutExecute all walk it in this order, so municipalities are imported before employees
        /// (the employee import looks names up in KSITYO1) and employees before any salary file
        /// (the salary import looks employees up in KSYAIN1).
        /// </summary>
        private List<TextIOTable> IOTable = new List<TextIOTable>();
        private List<TextIODef> IODef = new List<TextIODef>();

        /// <summary>
        /// Starts true and is overwritten with Execute's result in buttonOK_Click; the form closes
        /// with OK only while it is true.
        /// </summary>
        private bool IsEnd = true;                      //テキストファイルの入出力成功判定フラグ

        /// <summary>
        /// The calling form; after a successful read or output it is cast to FormMain to call
        /// RedrawMDIChildren, and on closing it is tested with "is FormMain" before
        /// RemoveOwnedForm.
        /// </summary>
        private object Sender = new object();
        
        //データ取得時のフィールド定義
        private string[,] KSITYO_MAPPING = { 
                                             { "A001", "KSITYO_D_1_C11" }
                                            ,{ "A002", "KSITYO_D_1_C12" }
                                            ,{ "A003", "KSITYO_D_1_C13" }
                                            ,{ "A004", "KSITYO_D_1_C14" }
                                            ,{ "A007", "KSITYO_D_1_C14" }
                                            ,{ "A005", "KSITYO_D_1_C15" }
                                            ,{ "A006", "KSITYO_D_1_C15" } };

        /// <summary>
        /// Employee identifiers mapped to KSYAIN1 fields. B008 and B009 both map to KSYAIN_D_1_C18,
        /// which is why SetTextDataToDataRow switches on the identifier, not the field, to tell the
        /// two lines apart.
        /// </summary>
        private string[,] KSYAIN_KSYAIN_MAPPING = { { "B001", "KSYAIN_D_1_C11" }
                                                   ,{ "B002", "KSYAIN_D_1_C12" }
                                                   ,{ "B003", "KSYAIN_D_1_C13" }
                                                   ,{ "B004", "KSYAIN_D_1_C14" }
                                                   ,{ "B005", "KSYAIN_D_1_C15" }
                                                   ,{ "B006", "KSYAIN_D_1_C16" }
                                                   ,{ "B007", "KSYAIN_D_1_C17" }
                                                   ,{ "B008", "KSYAIN_D_1_C18" }
                                                   ,{ "B009", "KSYAIN_D_1_C18" }
                                                   ,{ "B010", "KSYAIN_D_1_C19" }
                                                   ,{ "B011", "KSYAIN_D_1_C20" }
                                                   ,{ "B012", "KSYAIN_D_1_C23" }
                                                   ,{ "B013", "KSYAIN_D_1_C39" }
                                                   ,{ "B014", "KSYAIN_D_1_C40" } };

        /// <summary>
        /// Second employee mapping. GetFieldNo searches KSYAIN_KSYAIN_MAPPING first and then this
        /// one, taking the first match; B015–B018 name KOBETU fields while B019 and B020 name
        /// KSYAIN fields again.
        /// </summary>
        private string[,] KSYAIN_KOBETU_MAPPING = { { "B015", "KOBETU_D_2_C402" }
                                                   ,{ "B016", "KOBETU_D_2_C406" }
                                                   ,{ "B017", "KOBETU_D_2_C407" }
                                                   ,{ "B018", "KOBETU_D_2_C408" }
                                                   ,{ "B019", "KSYAIN_D_1_C25" }
                                                   ,{ "B020", "KSYAIN_D_1_C28" } };
        
        /// <summary>
        /// Employee number and name columns of the salary table; they are shared by every period,
        /// so the key columns do not move with the check box.
        /// </summary>
        private string[,] KMESAI_KSYAIN_MAPPING = { { "C001", "KMESAI_D_1_C11" }
                                                   ,{ "C002", "KMESAI_D_1_C14" } };

        /// <summary>
        /// Builds the per-period salary mapping: C003–C018 become "KMESAI_D_1_C" + clm + a
        /// two-digit suffix 01–16, where clm runs from 13 for chkKMESAI1 to 30 for chkKMESAI18.
        /// With isDef_ true the check box is not read, clm is "13" and C012 maps to KMESAI_D_1_C2;
        /// MakeIOTable uses that form for the shared definition, whose Mappings supply the cell
        /// definitions for every period.
        /// </summary>
        private string[,] KMESAI_KMESAI_MAPPING(CheckBox chkbox_, bool isDef_)
        {
            string clm = "";
            if (isDef_ == true) { clm = "13"; }
            else
            {
                switch (chkbox_.Name)
                {
                    case "chkKMESAI1": clm = "13"; break;
                    case "chkKMESAI2": clm = "14"; break;
                    case "chkKMESAI3": clm = "15"; break;
                    case "chkKMESAI4": clm = "16"; break;
                    case "chkKMESAI5": clm = "17"; break;
                    case "chkKMESAI6": clm = "18"; break;
                    case "chkKMESAI7": clm = "19"; break;
                    case "chkKMESAI8": clm = "20"; break;
                    case "chkKMESAI9": clm = "21"; break;
                    case "chkKMESAI10": clm = "22"; break;
                    case "chkKMESAI11": clm = "23"; break;
                    case "chkKMESAI12": clm = "24"; break;
                    case "chkKMESAI13": clm = "25"; break;
                    case "chkKMESAI14": clm = "26"; break;
                    case "chkKMESAI15": clm = "27"; break;
                    case "chkKMESAI16": clm = "28"; break;
                    case "chkKMESAI17": clm = "29"; break;
                    case "chkKMESAI18": clm = "30"; break;
                }
            }

            // Example: chkKMESAI5 gives clm "17", so C003 maps to KMESAI_D_1_C1701, C012 to
            // KMESAI_D_1_C1710 and C018 to KMESAI_D_1_C1716. There are sixteen rows in all, which
            // ClearKMESAI relies on when it walks Length / 2 entries.
            string[,] rc = { { "C003", "KMESAI_D_1_C" + clm + "01" }
                            ,{ "C004", "KMESAI_D_1_C" + clm + "02" }
                            ,{ "C005", "KMESAI_D_1_C" + clm + "03" }
                            ,{ "C006", "KMESAI_D_1_C" + clm + "04" }
                            ,{ "C007", "KMESAI_D_1_C" + clm + "05" }
                            ,{ "C008", "KMESAI_D_1_C" + clm + "06" }
                            ,{ "C009", "KMESAI_D_1_C" + clm + "07" }
                            ,{ "C010", "KMESAI_D_1_C" + clm + "08" }
                            ,{ "C011", "KMESAI_D_1_C" + clm + "09" }
                            ,{ "C012", (isDef_) ? "KMESAI_D_1_C2" : ("KMESAI_D_1_C" + clm + "10") }
                            ,{ "C013", "KMESAI_D_1_C" + clm + "11" }
                            ,{ "C014", "KMESAI_D_1_C" + clm + "12" }
                            ,{ "C015", "KMESAI_D_1_C" + clm + "13" }
                            ,{ "C016", "KMESAI_D_1_C" + clm + "14" }
                            ,{ "C017", "KMESAI_D_1_C" + clm + "15" }
                            ,{ "C018", "KMESAI_D_1_C" + clm + "16" }};
            return rc;
        }
        /// <summary>
        /// File base name for each salary check box, from 給与(１月分) to 賞与(５回目); CheckInput also
        /// reports unregistered employees per file under this name. An unknown check box name gives
        /// an empty string.
        /// </summary>
        private string KMESAI_FILENAME(string chkname_)
        {
            switch (chkname_)
            {
                case "chkKMESAI1": return "給与(１月分)";
                case "chkKMESAI2": return "給与(２月分)";
                case "chkKMESAI3": return "給与(３月分)";
                case "chkKMESAI4": return "給与(４月分)";
                case "chkKMESAI5": return "給与(５月分)";
                case "chkKMESAI6": return "給与(６月分)";
                case "chkKMESAI7": return "給与(７月分)";
                case "chkKMESAI8": return "給与(８月分)";
                case "chkKMESAI9": return "給与(９月分)";
                case "chkKMESAI10": return "給与(１０月分)";
                case "chkKMESAI11": return "給与(１１月分)";
                case "chkKMESAI12": return "給与(１２月分１回目)";
                case "chkKMESAI13": return "給与(１２月分２回目)";
                case "chkKMESAI14": return "賞与(１回目)";
                case "chkKMESAI15": return "賞与(２回目)";
                case "chkKMESAI16": return "賞与(３回目)";
                case "chkKMESAI17": return "賞与(４回目)";
                case "chkKMESAI18": return "賞与(５回目)";
                default: return "";
            }
        }

        /// <summary>
        /// KJUKYU identifiers mapped to KJUKYU1 fields; D005 maps to C20 and D006 to C15, so the
        /// order in the file and the field numbers differ for those two.
        /// </summary>
        private string[,] KJUKYU_MAPPING = { { "D001", "KJUKYU_D_1_C11" }
                                            ,{ "D002", "KJUKYU_D_1_C12" }
                                            ,{ "D003", "KJUKYU_D_1_C13" }
                                            ,{ "D004", "KJUKYU_D_1_C14" }
                                            ,{ "D005", "KJUKYU_D_1_C20" }
                                            ,{ "D006", "KJUKYU_D_1_C15" } };
        /// <summary>
        /// Identifiers E001–E006 mapped in order to KFUDOU1 fields C11–C16.
        /// </summary>
        private string[,] KFUDOU_MAPPING = { { "E001", "KFUDOU_D_1_C11" }
                                            ,{ "E002", "KFUDOU_D_1_C12" }
                                            ,{ "E003", "KFUDOU_D_1_C13" }
                                            ,{ "E004", "KFUDOU_D_1_C14" }
                                            ,{ "E005", "KFUDOU_D_1_C15" }
                                            ,{ "E006", "KFUDOU_D_1_C16" } };
        /// <summary>
        /// Monthly list mapping. F001–F003 read KSYAIN1 fields and the rest read KOBETU1 fields,
        /// since SetFormMDI gives this definition KOBETU1 as its sub table. F058–F060 map to C154,
        /// C174 and C244, which OutPutExecute prints after adding C160, C180 and C250 respectively.
        /// </summary>
        private string[,] TUKIRN_MAPPING = {{ "F001", "KSYAIN_D_1_C11" }
                                           ,{ "F002", "KSYAIN_D_1_C12" }
                                           ,{ "F003", "KSYAIN_D_1_C14" }
                                           ,{ "F004", "KOBETU_D_1_C141" }
                                           ,{ "F005", "KOBETU_D_1_C161" }
                                           ,{ "F006", "KOBETU_D_1_C231" }
                                           ,{ "F007", "KOBETU_D_1_C142" }
                                           ,{ "F008", "KOBETU_D_1_C162" }
                                           ,{ "F009", "KOBETU_D_1_C232" }
                                           ,{ "F010", "KOBETU_D_1_C143" }
                                           ,{ "F011", "KOBETU_D_1_C163" }
                                           ,{ "F012", "KOBETU_D_1_C233" }
                                           ,{ "F013", "KOBETU_D_1_C144" }
                                           ,{ "F014", "KOBETU_D_1_C164" }
                                           ,{ "F015", "KOBETU_D_1_C234" }
                                           ,{ "F016", "KOBETU_D_1_C145" }
                                           ,{ "F017", "KOBETU_D_1_C165" }
                                           ,{ "F018", "KOBETU_D_1_C235" }
                                           ,{ "F019", "KOBETU_D_1_C146" }
                                           ,{ "F020", "KOBETU_D_1_C166" }
                                           ,{ "F021", "KOBETU_D_1_C236" }
                                           ,{ "F022", "KOBETU_D_1_C147" }
                                           ,{ "F023", "KOBETU_D_1_C167" }
                                           ,{ "F024", "KOBETU_D_1_C237" }
                                           ,{ "F025", "KOBETU_D_1_C148" }
                                           ,{ "F026", "KOBETU_D_1_C168" }
                                           ,{ "F027", "KOBETU_D_1_C238" }
                                           ,{ "F028", "KOBETU_D_1_C149" }
                                           ,{ "F029", "KOBETU_D_1_C169" }
                                           ,{ "F030", "KOBETU_D_1_C239" }
                                           ,{ "F031", "KOBETU_D_1_C150" }
                                           ,{ "F032", "KOBETU_D_1_C170" }
                                           ,{ "F033", "KOBETU_D_1_C240" }
                                           ,{ "F034", "KOBETU_D_1_C151" }
                                           ,{ "F035", "KOBETU_D_1_C171" }
                                           ,{ "F036", "KOBETU_D_1_C241" }
                                           ,{ "F037", "KOBETU_D_1_C152" }
                                           ,{ "F038", "KOBETU_D_1_C172" }
                                           ,{ "F039", "KOBETU_D_1_C242" }
                                           ,{ "F040", "KOBETU_D_1_C153" }
                                           ,{ "F041", "KOBETU_D_1_C173" }
                                           ,{ "F042", "KOBETU_D_1_C243" }
                                           ,{ "F043", "KOBETU_D_1_C155" }
                                           ,{ "F044", "KOBETU_D_1_C175" }
                                           ,{ "F045", "KOBETU_D_1_C245" }
                                           ,{ "F046", "KOBETU_D_1_C156" }
                                           ,{ "F047", "KOBETU_D_1_C176" }
                                           ,{ "F048", "KOBETU_D_1_C246" }
                                           ,{ "F049", "KOBETU_D_1_C157" }
                                           ,{ "F050", "KOBETU_D_1_C177" }
                                           ,{ "F051", "KOBETU_D_1_C247" }
                                           ,{ "F052", "KOBETU_D_1_C158" }
                                           ,{ "F053", "KOBETU_D_1_C178" }
                                           ,{ "F054", "KOBETU_D_1_C248" }
                                           ,{ "F055", "KOBETU_D_1_C159" }
                                           ,{ "F056", "KOBETU_D_1_C179" }
                                           ,{ "F057", "KOBETU_D_1_C249" }
                                           ,{ "F058", "KOBETU_D_1_C154" }
                                           ,{ "F059", "KOBETU_D_1_C174" }
                                           ,{ "F060", "KOBETU_D_1_C244" }};

        /// <summary>
        /// チェックボックスのテーブルの検索条件
        /// </summary>
        private string[] KSITYO_TABLES = new string[] { "KSITYO1" };
        private string[] KSYAIN_TABLES = new string[] { "KSYAIN1", "KOBETU2" };
        private string[] KMESAI_TABLES = new string[] { "KMESAI1", "KSYAIN1" };
        private string[] KJUKYU_TABLES = new string[] { "KJUKYU1" };
        private string[] KFUDOU_TABLES = new string[] { "KFUDOU1" };
        private string[] TUKIRN_TABLES = new string[] { "KSYAIN1", "KOBETU2" };

        // 給与の全選択を管理するためのチェックボックス配列
        private CheckBox[] KMESAICheckBoxList;

        /// <summary>
        /// Full path of the file being written at the moment; the output error handler for the M20
        /// case deletes it if it was left at zero length.
        /// </summary>
        private string _errFileName = string.Empty;      //出力エラー時のファイル名

        #endregion

        #region コントロール

        private System.ComponentModel.IContainer components;
        protected System.Windows.Forms.GroupBox grpFileFolder;
        protected System.Windows.Forms.Label lblFileDirectory;
        protected System.Windows.Forms.Button btnChangeFolder;
        protected System.Windows.Forms.GroupBox grpLoadOption;
        /// <summary>
        /// Read option shown only in read mode: when checked, InputExecute zeroes the chosen
        /// periods' columns in every KMESAI1 row before importing. InputSetting unchecks and
        /// disables it when no salary file exists.
        /// </summary>
        protected System.Windows.Forms.CheckBox chkDelDataBeforeReadFile;
        protected System.Windows.Forms.GroupBox grpReadableData;
        protected System.Windows.Forms.CheckBox chkKSITYO;
        protected System.Windows.Forms.GroupBox grpFileType;
        protected System.Windows.Forms.RadioButton rdoFileTypeText;
        /// <summary>
        /// Whether this is checked decides the delimiter and the extension everywhere; FormSetting
        /// checks it on every open.
        /// </summary>
        protected System.Windows.Forms.RadioButton rdoFileTypeCSV;
        protected System.Windows.Forms.FolderBrowserDialog folderDialog;
        protected System.Windows.Forms.CheckBox chkKSYAIN;
        private System.Windows.Forms.Panel panel1;
        protected System.Windows.Forms.CheckBox chkKJUKYU;
        protected System.Windows.Forms.CheckBox chkKFUDOU;
        protected System.Windows.Forms.CheckBox chkTUKIRN;
        protected System.Windows.Forms.GroupBox grpReadableData_Kyuyo;
        /// <summary>
        /// Laid over the salary group's title by the constructor; its CheckedChanged event is bound
        /// to chkKMESAIAll_Click in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.CheckBox chkKMESAIAll;
        protected System.Windows.Forms.CheckBox chkKMESAI18;
        protected System.Windows.Forms.CheckBox chkKMESAI17;
        protected System.Windows.Forms.CheckBox chkKMESAI16;
        protected System.Windows.Forms.CheckBox chkKMESAI15;
        protected System.Windows.Forms.CheckBox chkKMESAI14;
        protected System.Windows.Forms.CheckBox chkKMESAI13;
        protected System.Windows.Forms.CheckBox chkKMESAI12;
        protected System.Windows.Forms.CheckBox chkKMESAI11;
        protected System.Windows.Forms.CheckBox chkKMESAI10;
        protected System.Windows.Forms.CheckBox chkKMESAI9;
        protected System.Windows.Forms.CheckBox chkKMESAI8;
        protected System.Windows.Forms.CheckBox chkKMESAI7;
        protected System.Windows.Forms.CheckBox chkKMESAI6;
        protected System.Windows.Forms.CheckBox chkKMESAI5;
        protected System.Windows.Forms.CheckBox chkKMESAI4;
        protected System.Windows.Forms.CheckBox chkKMESAI3;
        protected System.Windows.Forms.CheckBox chkKMESAI2;
        protected System.Windows.Forms.CheckBox chkKMESAI1;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// フォームの新規インスタンスを初期化して、フォームを作成します。
        /// </summary>
        public FormTextIO()
        {
            // Builds only the controls: IOTable stays empty and MakeIOTable is not run.
            InitializeComponent();
        }

        /// <summary>
        /// フォームの新規インスタンスを初期化して、フォームを作成します。
        /// </summary>
        /// <param name="sender_">呼出元フォーム</param>
        /// <param name="type_">読込・出力の種別</param>
        /// <param name="D_">データマネージャ</param>
        /// <param name="M_">メッセージマネージャ</param>
        /// <param name="C_">計算マネージャ</param>
        public FormTextIO(object sender_, TextIO type_
                                        , Lambda.DataManager D_
                                        , FendevioCommon2.MessageManager M_
                                        , Lambda.CalcManager C_)
        {
            InitializeComponent();
            Sender = sender_;
            Type = type_;
            D = D_;
            C = C_;
            MessageMan = M_;

            // MakeIOTable has to run before FormSetting: InputSetting walks IOTable and
            // OutPutSetting walks KMESAICheckBoxList, both filled by MakeIOTable.
            MakeIOTable();
            FormSetting();
            
            //「全選択」チェックボックスの位置をグループボックスのタイトルに合わせて調整する
            Bitmap objBitmap = new Bitmap(100, 100);
            // The bitmap only supplies a Graphics for TextRenderer.MeasureText; nothing is drawn
            // on it.
            Graphics graphics = Graphics.FromImage(objBitmap);
            // Places 全選択 over the group title, 10 pixels plus the measured width of the text
            // 給与明細入力（ from the group's left edge.
            chkKMESAIAll.Left = 10 + TextRenderer.MeasureText(
                graphics, "給与明細入力（", this.grpReadableData_Kyuyo.Font).Width;

            // Full-width spaces are appended until the blank run is at least as wide as the check
            // box, with a cap of 10 spaces. Example: if the box is 67 pixels wide and one
            // full-width space measures 14 pixels, the loop stops after five spaces (70 pixels).
            string target = "";
            while (chkKMESAIAll.Size.Width
                    > (TextRenderer.MeasureText(graphics, target, this.grpReadableData_Kyuyo.Font).Width)
                    && target.Length < 10)
            {
                target += "　"; //全角空白
            }
            grpReadableData_Kyuyo.Text = "給与明細入力（" + target + "　）";

            //ファイル内容説明
            string description = type_==TextIO.出力 ? "でファイルを出力します" : "のファイルを読込みます";
            // Tooltip wording follows the mode: each format button says the file is written, or
            // read, in that format.
            SetTooltip(rdoFileTypeCSV
                        , "CSV形式（カンマ区切り）" + description
                        ,"CSV形式");
            SetTooltip(rdoFileTypeText
                        , "テキスト形式（タブ区切り）" + description
                        , "テキスト形式");
            // The folder button's tooltip names the output folder (出力先) or the source folder (読込元)
            // to match the mode.
            SetTooltip(btnChangeFolder
                        , (type_ == TextIO.出力 ? "出力先" : "読込元") + "のフォルダを変更します"
                        , "フォルダ変更");
        }

        #endregion

        #region 画面イベント

        /// <summary>
        /// フォルダ変更ボタン
        /// </summary>
        private void button_SelectDir_Click(object sender, EventArgs e)
        {
            // The folder dialog starts at the folder currently shown in the label.
            folderDialog.SelectedPath = this.lblFileDirectory.Text;
            folderDialog.Description = "フォルダの選択";
            DialogResult dialogResult = this.folderDialog.ShowDialog();
            if (dialogResult == DialogResult.OK)
            {
                this.lblFileDirectory.Text = folderDialog.SelectedPath;

                //入力時のみ読込データ選択の初期化
                if (Type == TextIO.読込)
                {
                    // Only read mode needs this: whether each file exists in the new folder
                    // decides which check boxes are enabled and checked.
                    InputSetting();
                }
            }
        }
        /// <summary>
        /// ファイル形式ボタン
        /// </summary>
        private void rdoFileType_Click(object sender, EventArgs e)
        {
            // Switching between .csv and .txt changes which files exist, so DataTypeChange
            // re-evaluates the check boxes in read mode.
            DataTypeChange();
        }

        #endregion

        #region データ定義

        /// <summary>
        /// Builds the six definitions and the twenty-three file entries. Each definition gets an
        /// id, a header, the output identifiers and mappings, then the READ, READ_KEY,
        /// READ_IMPORTANT and READ_ALERT constants; KJUKYU, KFUDOU and TUKIRN get empty strings for
        /// the last four.
        /// </summary>
        private void MakeIOTable()
        {
            TextIODef kSITYOIODef = new TextIODef("KSITYO", KSITYO_TITLE_CSV, KSITYO_IDENTIFIER_CSV, new string[][,] { KSITYO_MAPPING }, KSITYO_IDENTIFIER_READ_CSV, KSITYO_IDENTIFIER_READ_KEY_CSV, KSITYO_IDENTIFIER_READ_IMPORTANT_CSV, KSITYO_IDENTIFIER_READ_ALERT_CSV);
            TextIODef kSYAINIODef = new TextIODef("KSYAIN", KSYAIN_TITLE_CSV, KSYAIN_IDENTIFIER_CSV, new string[][,] { KSYAIN_KSYAIN_MAPPING, KSYAIN_KOBETU_MAPPING }, KSYAIN_IDENTIFIER_READ_CSV, KSYAIN_IDENTIFIER_READ_KEY_CSV, KSYAIN_IDENTIFIER_READ_IMPORTANT_CSV, KSYAIN_IDENTIFIER_READ_ALERT_CSV);
            // The shared salary definition gets the default mapping (isDef_ true); the
            // period-specific columns are attached to each table in the loop below.
            TextIODef kMESAIIODef = new TextIODef("KMESAI", KMESAI_TITLE_CSV, KMESAI_IDENTIFIER_CSV, new string[][,] { KMESAI_KSYAIN_MAPPING, KMESAI_KMESAI_MAPPING(null, true) }, KMESAI_IDENTIFIER_READ_CSV, KMESAI_IDENTIFIER_READ_KEY_CSV, KMESAI_IDENTIFIER_READ_IMPORTANT_CSV, KMESAI_IDENTIFIER_READ_ALERT_CSV);
            TextIODef kJUKYUIODef = new TextIODef("KJUKYU", KJUKYU_TITLE_CSV, KJUKYU_IDENTIFIER_CSV, new string[][,] { KJUKYU_MAPPING }, "", "", "", "");
            // KFUDOU reuses KJUKYU_TITLE_CSV as its header.
            TextIODef kFUDOUIODef = new TextIODef("KFUDOU", KJUKYU_TITLE_CSV, KFUDOU_IDENTIFIER_CSV, new string[][,] { KFUDOU_MAPPING }, "", "", "", "");
            TextIODef tukiRNIODef = new TextIODef("TUKIRN", TUKIRN_TITLE_CSV, TUKIRN_IDENTIFIER_CSV, new string[][,] { TUKIRN_MAPPING }, "", "", "", "");

            IODef.Add(kSITYOIODef);
            IODef.Add(kSYAINIODef);
            IODef.Add(kMESAIIODef);
            IODef.Add(kJUKYUIODef);
            IODef.Add(kFUDOUIODef);
            IODef.Add(tukiRNIODef);

            // Each TextIOTable ties an id, a file base name and its check box to a definition; the
            // check box decides whether the file is processed and, for salary files, which
            // period's mapping is used.
            IOTable.Add(new TextIOTable("KSITYO", KSITYO_FILENAME, this.chkKSITYO, kSITYOIODef));
            IOTable.Add(new TextIOTable("KSYAIN", KSYAIN_FILENAME, this.chkKSYAIN, kSYAINIODef));
            IOTable.Add(new TextIOTable("KJUKYU", KJUKYU_FILENAME, this.chkKJUKYU, kJUKYUIODef));
            IOTable.Add(new TextIOTable("KFUDOU", KFUDOU_FILENAME, this.chkKFUDOU, kFUDOUIODef));
            // The year text is read once here, so the TUKIRN file name does not follow later
            // changes to D["X_NENBUN"].
            IOTable.Add(new TextIOTable("TUKIRN", string.Format(TUKIRN_FILENAME, D["X_NENBUN"].S), this.chkTUKIRN, tukiRNIODef));

            // Array order matches chkKMESAI1–18; it fixes the order of the salary entries in
            // IOTable and the set of boxes that the 全選択 logic and OutPutSetting walk.
            KMESAICheckBoxList = new CheckBox[] { this.chkKMESAI1, this.chkKMESAI2, this.chkKMESAI3, this.chkKMESAI4, this.chkKMESAI5, this.chkKMESAI6, this.chkKMESAI7, this.chkKMESAI8, this.chkKMESAI9, this.chkKMESAI10, this.chkKMESAI11, this.chkKMESAI12, this.chkKMESAI13, this.chkKMESAI14, this.chkKMESAI15, this.chkKMESAI16, this.chkKMESAI17, this.chkKMESAI18 };

            TextIOTable tableDef;
            foreach (CheckBox checkbox in KMESAICheckBoxList)
            {
                // All eighteen salary entries share kMESAIIODef; through addMappings each is given
                // KMESAI_KSYAIN_MAPPING and the period mapping for its own check box.
                // OutPutExecute reads columns through t_.Mappings and cell definitions through
                // t_.TextIODef.Mappings.
                tableDef = new TextIOTable("KMESAI", KMESAI_FILENAME(checkbox.Name), checkbox, kMESAIIODef);
                tableDef.addMappings(new string[][,]{KMESAI_KSYAIN_MAPPING, KMESAI_KMESAI_MAPPING(checkbox, false)});
                IOTable.Add(tableDef);
            }
        }

        #endregion

        #region 画面処理

        /// <summary>
        /// Sets the defaults each time the form opens: CSV format, the delete option off, and the
        /// folder stored in ConfigManager's InputDirectory setting.
        /// </summary>
        private void FormSetting()
        {
            this.rdoFileTypeCSV.Checked = true;
            this.chkDelDataBeforeReadFile.Checked = false;
            // Both InputExecute and OutPutExecute store lblFileDirectory.Text in this same setting
            // after a success, so the label shows the last folder used by either mode.
            this.lblFileDirectory.Text = ConfigManager.GetInstance().Setting.InputDirectory;

            //入力時
            if (Type == TextIO.読込)
            {
                //対象ファイルが存在しない読込チェックボックスは使用不可にする
                InputSetting();
            }
            //出力時
            else
            {
                OutPutSetting();
            }
        }

        /// <summary>
        /// 入力時セッティング
        /// </summary>
        private void InputSetting()
        {
            //対象ファイルの存在判定
            try
            {
                //給与を含めた状態にして判定する（グループボックスが使用不可時の「給与のみ」削除処理オプションの状態を正常にするため）
                grpReadableData_Kyuyo.Enabled = true;
                // Each entry is enabled and checked exactly when its file exists in the current
                // folder under the current extension; e.g. with only 社員.csv present in CSV mode,
                // only chkKSYAIN is usable.
                foreach (TextIOTable textIOTable in IOTable)
                {
                    string sfile = this.lblFileDirectory.Text + "\\" + textIOTable.FileName + GetExtension();
                    if (File.Exists(sfile))
                    {
                        textIOTable.CheckBox.Enabled = true;
                        textIOTable.CheckBox.Checked = true;
                    }
                    else
                    {
                        textIOTable.CheckBox.Enabled = false;
                        textIOTable.CheckBox.Checked = false;
                    }
                }
                // The load option group is shown only when the scan above finished without an
                // exception.
                this.grpLoadOption.Visible = true;
            }
            catch
            {
                // Any exception during the scan leaves every check box disabled and unchecked.
                foreach (TextIOTable textIOTable in IOTable)
                {
                    textIOTable.CheckBox.Enabled = false;
                    textIOTable.CheckBox.Checked = false;
                }
            }

            // With no salary file found, the salary group, 全選択 and the delete option, which only
            // affects salary data, are all switched off.
            if (this.isKMESAICheckBoxAllDisabled())
            { //給与の全チェックボックスが使用不可になっていれば、給与の使用可否も判定の上、関連する制御を行う
                chkKMESAIAll.Checked = false;
                chkKMESAIAll.Enabled = false;
                grpReadableData_Kyuyo.Enabled = false;
                chkDelDataBeforeReadFile.Checked = false;
                chkDelDataBeforeReadFile.Enabled = false;
            }
            else
            {
                grpReadableData_Kyuyo.Enabled = true;
                // Otherwise 全選択 mirrors whether every enabled salary box is checked, which right
                // after the scan is true.
                chkKMESAIAll.Checked = this.isKMESAICheckBoxAllChecked();
                chkKMESAIAll.Enabled = true;
                chkDelDataBeforeReadFile.Enabled = true;
            }
        }

        /// <summary>
        /// 出力時セッティング
        /// </summary>
        private void OutPutSetting()
        {
            //レイアウトに合わせて画面サイズ調整
            //フォーム名
            Name = "FormTextIO2";
            //フォームタイトル
            this.Text = "テキストファイルの出力";
            // The title label repeats the form text set just above.
            this.titleLabel.Text = this.Text;
            //グループボックスタイトル
            grpReadableData.Text = "出力データ選択";
            grpFileFolder.Text = "出力先フォルダ";
            //フォームサイズ
            int targetHeight = base.Height - grpLoadOption.Height;
            // Output has no load options, so the group is hidden and the form shrinks by its
            // height; with the designer's 46-pixel group the form becomes 46 pixels shorter.
            grpLoadOption.Visible = false;
            // MinimumSize is lowered first, otherwise the new, smaller Height would be held at the
            // old minimum.
            this.MinimumSize = new System.Drawing.Size(this.MinimumSize.Width, targetHeight);
            base.Height = targetHeight;

            //チェックボックス初期化
            foreach (System.Windows.Forms.CheckBox kmesaiCheckBox in this.KMESAICheckBoxList)
            {
                // In output mode nothing is pre-checked; every salary period has to be picked
                // explicitly.
                kmesaiCheckBox.Checked = false;
            }
            this.chkKMESAIAll.Checked = false;
        }

        #endregion

        #region 実行処理

        /// <summary>
        /// 読込または出力を実行する。
        /// </summary>
        /// <returns>実行結果。正常にできれば、trueを返す。</returns>
        private bool Execute()
        {
            //実行
            bool ret = false;

            //処理対象データが無ければ終了
            if (IsProcessingData() == false)
            {
                // Nothing checked: message HOTEI025 and no further checks.
                MessageMan.MessageShow("HOTEI025", this);
                return false;
            }

            //フォルダ・ファイルの存在チェック
            if (CheckFolderAndFileExists() == false)
            {
                // CheckFolderAndFileExists shows its own message before returning false.
                return false;
            }
            
            //入力時
            if (Type == TextIO.読込)
            {
                //データチェック
                if (CheckInput() == false)
                {
                    return false;
                }

                //取込み実行
                ret = InputExecute();
            }
            //出力時
            else
            {
                //出力実行
                ret = OutPutExecute();
            }
            // On read, a false from CheckInput returns before any table is touched; otherwise this
            // is InputExecute's or OutPutExecute's result.
            return ret;
        }

        #region 入力

        /// <summary>
        /// 入力データのチェックを行う
        /// </summary>
        /// <returns>取込みを続行してよければtrue</returns>
        private bool CheckInput()
        {
            // Set by the worker's catch block and by the message results after the dialog; the
            // method returns its negation, so true means the import may go ahead.
            bool _abort = false;
            // Two builders: critical messages stop the import, alert messages let the user choose.
            // Both collect across all files before anything is shown.
            ReadErrorMessageBuilder _errMsgCritical = new ReadErrorMessageBuilder(MessageMan);
            ReadErrorMessageBuilder _errMsgAlert = new ReadErrorMessageBuilder(MessageMan);
            // Valid keys of the KSITYO and KSYAIN files, kept after each file's pass; they stay
            // null when that file is not read, and the later checks test for that.
            Dictionary<string, object> _keyDicKSITYO = null;
            Dictionary<string, object> _keyDicKSYAIN = null;


            //KMESAIは各mesaiチェックボックスのファイル名毎に検査する
            Dictionary<string, List<string>> _keyDicKMESAI = new Dictionary<string, List<string>>();
            // Keys of salary rows that failed a critical value check, mapped to the file names
            // they occur in; _keyDicKMESAI above does the same for the valid salary keys. Both are
            // reported per file as 社員の未登録 below.
            Dictionary<string, List<string>> _keyDicKMESAI_InputCheckErrorKey = new Dictionary<string, List<string>>();
            // Submission-municipality names from the employee file, each stored with the data row
            // numbers it was seen on; its distinct names are checked against KSITYO after the
            // scan.
            NameValueCollection _KSYAIN_TeisyutsuSityoCollection = new NameValueCollection();

            //ダイアログの表示（処理全体で表示し続ける）
            using (DialogProgress1 _dialog = new DialogProgress1())
            {
                // _step counts the files scanned and _tblcnt is all twenty-three entries, so this
                // phase moves the bar within 0–60; e.g. the third file scanned sets (int)(3 / 23 *
                // 60) = 7.
                double _step = 0d;
                int _tblcnt = this.IOTable.Count;
                _dialog.Text = "テキストファイルの検査中";
                _dialog.SetFileName("");
                _dialog.SetCopySize("");
                // The check cannot be cancelled midway.
                _dialog.SetCancelButtonVisible(false);

                //ダイアログのスレッドに渡す処理を指定する
                _dialog.Worker = new ParameterizedThreadStart(param =>
                {
                    // The worker writes into the locals declared above; the code after ShowDialog
                    // reads them once the worker has set DialogResult.
                    try
                    {
                        foreach (TextIOTable t_ in IOTable)
                        {
                            string fullfilePath = this.lblFileDirectory.Text + "\\" + t_.FileName + GetExtension();
                            // Only checked entries whose file exists are scanned, the same test
                            // InputExecute applies, so both passes see the same files.
                            if (t_.CheckBox.Checked && File.Exists(fullfilePath))
                            {
                                _step++;
                                _dialog.SetFileName(t_.FileName + GetExtension());
                                _dialog.SetPosition((int)(_step / _tblcnt * 60d));

                                // The encoding comes from the shared TextEncoding setting, UTF-8
                                // or Shift_JIS, the same choice OutPutExecute writes with.
                                // TextFieldParser treats quoted fields as single values, which is
                                // how quoted cells written by OutPutExecute come back whole.
                                TextFieldParser parser = new TextFieldParser(fullfilePath, ConfigManager.GetInstance().Setting.TextEncoding == (int)TextEncodings.UTF8 ? Encoding.UTF8 : Encoding.GetEncoding("Shift_JIS"));
                                parser.TextFieldType = FieldType.Delimited;
                                // Leading white space is kept here; only trailing white space is
                                // removed, further down.
                                parser.TrimWhiteSpace = false;
                                if (GetFileType() == FileType.CSV)
                                {
                                    parser.SetDelimiters(new string[] { "," });
                                }
                                else
                                {
                                    parser.SetDelimiters(new string[] { "\t" });
                                }

                                // Per-file state on the TextIOTable is reset because InputExecute
                                // later reads IdentifierRowNo and NotEmptyRowNoList from this
                                // pass, and an earlier OK press that was aborted may have left
                                // values behind.
                                int rowNo = 0;
                                if (t_.FieldNoList.Count > 0)
                                {
                                    t_.FieldNoList = new List<string>();
                                }
                                if (t_.IdentifierList.Count > 0)
                                {
                                    t_.IdentifierList = new List<string>();
                                }
                                if (t_.ErrRowNoList.Count > 0)
                                {
                                    t_.ErrRowNoList = new List<int>();
                                }
                                if (t_.NotEmptyRowNoList.Count > 0)
                                {
                                    t_.NotEmptyRowNoList = new List<int>();
                                }
                                t_.IdentifierRowNo = 0;

                                // Per-file key sets: allKeys holds every key seen, validKeys those
                                // from rows without a critical value error, errorKeys the others,
                                // duplicatedKeys the keys already reported as repeated.
                                Dictionary<string, object> allKeys = new Dictionary<string, object>();
                                Dictionary<string, object> validKeys = new Dictionary<string, object>();
                                Dictionary<string, object> errorKeys = new Dictionary<string, object>();
                                Dictionary<string, object> duplicatedKeys = new Dictionary<string, object>();

                                while (!parser.EndOfData)
                                {
                                    // isEmptyRow can only turn false once the identifier row is
                                    // known; rows before that are handled by the identifier branch
                                    // instead.
                                    bool isEmptyRow = true;
                                    string[] fields = parser.ReadFields();
                                    for (int i = 0; i < fields.Length; i++)
                                    {
                                        // Embedded tabs and line breaks are removed and trailing
                                        // spaces trimmed, so a value written by OutPutExecute with
                                        // a leading tab reads back without it. InputExecute cleans
                                        // fields the same way before storing them.
                                        fields[i] = fields[i].Replace("\t", "");
                                        fields[i] = fields[i].Replace("\r", "").Replace("\n", "");
                                        fields[i] = fields[i].TrimEnd();
                                        if (isEmptyRow && t_.IdentifierRowNo != 0 && fields[i] != string.Empty)
                                        {
                                            isEmptyRow = false;
                                        }
                                    }
                                    // rowNo counts parser records, not physical lines, so a quoted
                                    // value spanning lines counts once; InputExecute counts the
                                    // same way, which keeps NotEmptyRowNoList aligned.
                                    rowNo++;

                                    //識別子行は1行目または2行目
                                    if (t_.IdentifierRowNo == 0 && rowNo <= 2)
                                    {
                                        // The identifier row must be row 1 or row 2.
                                        // checkIdentifier returns true for any row holding a
                                        // readable identifier, even one with errors, which it
                                        // records itself.
                                        if (checkIdentifier(fields, t_, _errMsgCritical, _errMsgAlert))
                                        {
                                            t_.IdentifierRowNo = rowNo;
                                            continue;
                                        }
                                        // A first row without identifiers, such as a title row, is
                                        // skipped and row 2 is tried.
                                        if (rowNo == 1)
                                        {
                                            continue;
                                        }
                                        if (rowNo == 2)
                                        {
                                            // Neither row 1 nor row 2 held identifiers: one
                                            // 必須識別子の未入力 error listing every key identifier with
                                            // its title, and the scan of this file stops.
                                            _errMsgCritical.AddErrorMessage((int)ErrID_Critical.必須識別子の未入力, t_.FileName + GetExtension(), GetIdentifierAndTitleForErrMsg(t_.TextIODef.IdentifierInKey, t_.TextIODef), true);
                                            break;
                                        }
                                    }
                                    // Empty data rows are skipped and left out of
                                    // NotEmptyRowNoList, so InputExecute never reads them.
                                    if (t_.IdentifierRowNo != 0)
                                    {
                                        if (isEmptyRow)
                                        {
                                            continue;
                                        }
                                        // The numbers stored here are absolute parser record
                                        // numbers, which InputExecute matches against its own
                                        // count.
                                        t_.NotEmptyRowNoList.Add(rowNo);
                                    }

                                    // Makes sure the definition's form objects exist before
                                    // checkInputVal calls GetCell; after the first call SetFormMDI
                                    // returns at once.
                                    SetFormMDI(t_.TextIODef);
                                    // Column i of the data row is read with FieldNoList[i] and
                                    // IdentifierList[i], which checkIdentifier filled with one
                                    // entry per identifier-row cell; an empty field number marks a
                                    // column that is ignored.
                                    for (int i = 0; i < t_.FieldNoList.Count; i++)
                                    {
                                        if (t_.FieldNoList[i] == string.Empty)
                                        {
                                            continue;
                                        }
                                        // A short row ends the check at its last cell; the columns
                                        // it lacks are not reported.
                                        if (fields.Length <= i)
                                        {
                                            break;
                                        }
                                        // Important identifiers (A001, or B001 and B004) are
                                        // checked as critical, and a failure marks this row as
                                        // erroneous, which puts its key into errorKeys below.
                                        if (Array.IndexOf(t_.TextIODef.IdentifierInImportant.Split(','), t_.IdentifierList[i]) > -1)
                                        {
                                            if (!checkInputVal(fields[i], t_.IdentifierList[i], t_.FieldNoList[i], t_, rowNo - t_.IdentifierRowNo, _errMsgCritical, true))
                                            {
                                                t_.ErrRowNoList.Add(rowNo);
                                            }
                                        }
                                        else if (t_.FieldNoList[i] == "KOBETU_D_2_C402")
                                        {
                                            // The birth date column B015 is checked with isDateStr
                                            // whether or not other errors exist; the error carries
                                            // the column title and the row number relative to the
                                            // identifier row, e.g. identifier row 1 and data on
                                            // record 4 give 3.
                                            if (!isDateStr(fields[i]))
                                            {
                                                _errMsgCritical.AddErrorMessage((int)ErrID_Critical.不正な日付
                                                                                , t_.FileName + GetExtension()
                                                                                , new string[][] { new string[] { GetColumnTitleFromIdentifier(t_.IdentifierList[i], t_.TextIODef), (rowNo - t_.IdentifierRowNo).ToString() } }, true);
                                            }
                                        }
                                        else if (!_errMsgCritical.ErrorExists())
                                        {
                                            // Other columns are checked only while no critical
                                            // error exists in any file, and only as alerts. B012
                                            // is checked as an integer of at most one digit.
                                            if (t_.FieldNoList[i] == "KSYAIN_D_1_C23")
                                            {
                                                Cell cell = new Cell();
                                                cell.ValueType = ValueType.Int;
                                                cell.MaxInt = 1;
                                                cell.MaxDec = 0;
                                                checkInputVal(fields[i], t_.IdentifierList[i], t_.FieldNoList[i], t_, rowNo - t_.IdentifierRowNo, _errMsgAlert, false, cell);
                                            }
                                            else if (t_.IdentifierList[i] == "C012")
                                            {
                                                // The tax-rate column C012 is checked only for the
                                                // bonus periods chkKMESAI14–18, as a number with up
                                                // to two integer and three decimal digits; an empty
                                                // value counts as 0. Monthly files skip it, and the
                                                // import stores 0 for them.
                                                if (t_.CheckBox.Name == "chkKMESAI14"
                                                    || t_.CheckBox.Name == "chkKMESAI15"
                                                    || t_.CheckBox.Name == "chkKMESAI16"
                                                    || t_.CheckBox.Name == "chkKMESAI17"
                                                    || t_.CheckBox.Name == "chkKMESAI18")
                                                {
                                                    Cell cell = new Cell();
                                                    cell.ValueType = ValueType.Int;
                                                    cell.MaxInt = 2;
                                                    cell.MaxDec = 3;
                                                    checkInputVal(fields[i] == string.Empty ? "0" : fields[i], t_.IdentifierList[i], t_.FieldNoList[i], t_, rowNo - t_.IdentifierRowNo, _errMsgAlert, false, cell);
                                                }
                                            }
                                            else
                                            {
                                                // Remaining columns use the cell definition looked
                                                // up through the definition's mapping.
                                                checkInputVal(fields[i], t_.IdentifierList[i], t_.FieldNoList[i], t_, rowNo - t_.IdentifierRowNo, _errMsgAlert, false);
                                            }
                                        }
                                    }

                                    //キー項目の重複チェック
                                    if (!t_.ErrRowNoList.Contains(-1))
                                    {
                                        // The whole key check is skipped for the file when
                                        // checkIdentifier marked a missing key identifier with -1.
                                        bool keyExists = true;
                                        string key = string.Empty;
                                        int keyCount = 0;
                                        // Builds the key from the key identifiers' values in list
                                        // order; if one of them has no column in this file, the
                                        // row gets no key and is not checked.
                                        foreach (string keyIdentifier in t_.TextIODef.IdentifierInKey.Split(','))
                                        {
                                            int index = t_.IdentifierList.IndexOf(keyIdentifier);
                                            if (index >= 0)
                                            {
                                                if (keyCount > 0)
                                                {
                                                    key += "_";
                                                }
                                                keyCount++;
                                                // Numbers (B001, C001) are trimmed, stripped of
                                                // commas and turned into "0" when empty, so "1,234"
                                                // and " 1234" give the same key, matching how
                                                // GetDBRows looks the employee up.
                                                if (keyIdentifier == "B001" || keyIdentifier == "C001")
                                                {
                                                    if (fields[index].Trim().Replace(",", "") == string.Empty)
                                                    {
                                                        key += "0";
                                                    }
                                                    else
                                                    {
                                                        key += fields[index].Trim().Replace(",", "");
                                                    }
                                                }
                                                else
                                                {
                                                    // A municipality name is used as is, after the
                                                    // trailing trim applied to every field.
                                                    key += fields[index];
                                                }
                                            }
                                            else
                                            {
                                                keyExists = false;
                                                break;
                                            }
                                        }
                                        if (keyExists)
                                        {
                                            // First sighting of a key in this file: it goes into
                                            // validKeys or errorKeys depending on whether the row
                                            // failed a critical check.
                                            if (!allKeys.ContainsKey(key))
                                            {
                                                allKeys.Add(key, t_);
                                                if (!t_.ErrRowNoList.Contains(rowNo))
                                                {
                                                    validKeys.Add(key, t_);
                                                    // Salary keys are gathered across all eighteen
                                                    // salary files together with the file names they
                                                    // appear in, so an unknown employee can be reported
                                                    // once per file.
                                                    if (t_.Id == "KMESAI")
                                                    {
                                                        if (!_keyDicKMESAI.ContainsKey(key))
                                                        {
                                                            _keyDicKMESAI.Add(key, new List<string>() { t_.FileName });
                                                        }
                                                        else if (!_keyDicKMESAI[key].Contains(t_.FileName))
                                                        {
                                                            _keyDicKMESAI[key].Add(t_.FileName);
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    errorKeys.Add(key, t_);
                                                    if (t_.Id == "KMESAI")
                                                    {
                                                        if (!_keyDicKMESAI_InputCheckErrorKey.ContainsKey(key))
                                                        {
                                                            _keyDicKMESAI_InputCheckErrorKey.Add(key, new List<string>() { t_.FileName });
                                                        }
                                                        else if (!_keyDicKMESAI_InputCheckErrorKey[key].Contains(t_.FileName))
                                                        {
                                                            _keyDicKMESAI_InputCheckErrorKey[key].Add(t_.FileName);
                                                        }
                                                    }
                                                }
                                            }
                                            else if (!duplicatedKeys.ContainsKey(key))
                                            {
                                                // A key repeated within one file is a critical
                                                // error, reported once per key as a repeated
                                                // municipality, employee or salary row. The same
                                                // employee in two different salary files is no
                                                // repeat, since allKeys belongs to one file.
                                                switch (t_.Id)
                                                {
                                                    case "KSITYO":
                                                        _errMsgCritical.AddErrorMessage((int)ErrID_Critical.市町村データの重複, t_.FileName + GetExtension()
                                                                                        , new string[][] { new string[] { fields[t_.IdentifierList.IndexOf("A001")] } }, true);
                                                        break;
                                                    case "KSYAIN":
                                                        _errMsgCritical.AddErrorMessage((int)ErrID_Critical.社員データの重複, t_.FileName + GetExtension()
                                                                                        , new string[][] { new string[] { fields[t_.IdentifierList.IndexOf("B001")], fields[t_.IdentifierList.IndexOf("B004")] } }, true);
                                                        break;
                                                    case "KMESAI":
                                                        _errMsgCritical.AddErrorMessage((int)ErrID_Critical.複数の給与データ, t_.FileName + GetExtension()
                                                                                        , new string[][] { new string[] { fields[t_.IdentifierList.IndexOf("C001")], fields[t_.IdentifierList.IndexOf("C002")] } }, true);
                                                        break;
                                                }
                                                // Later repeats of the same key add no further
                                                // message.
                                                duplicatedKeys.Add(key, null);
                                            }
                                            // Every employee row that has a key, repeats included,
                                            // records its submission-municipality name with its
                                            // data row number.
                                            if (t_.Id == "KSYAIN")
                                            {
                                                int sityoIndex = t_.FieldNoList.IndexOf("KSYAIN_D_1_C19");
                                                if (sityoIndex >= 0)
                                                {
                                                    string sityoName = fields[sityoIndex];
                                                    if (sityoName != string.Empty)
                                                    {
                                                        // The value stored is the row number relative to the
                                                        // identifier row.
                                                        _KSYAIN_TeisyutsuSityoCollection.Add(sityoName, (rowNo - t_.IdentifierRowNo).ToString());
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                // Only the KSITYO and KSYAIN valid keys are kept past the file
                                // loop; the other files' key sets are dropped.
                                switch (t_.Id)
                                {
                                    case "KSITYO":
                                        _keyDicKSITYO = validKeys;
                                        break;
                                    case "KSYAIN":
                                        _keyDicKSYAIN = validKeys;
                                        break;
                                }
                            }
                        }

                        //給与データと社員データの整合性チェック
                        _dialog.SetPosition(60);
                        // Second phase, 60–80 on the bar: each salary key must match an employee
                        // either in the employee file being read or already in KSYAIN1.
                        _step = 0d;
                        foreach (string key in _keyDicKMESAI.Keys)
                        {
                            _dialog.SetFileName("給与データと社員データの整合性チェック");
                            _step++;
                            _dialog.SetPosition((int)(_step / _keyDicKMESAI.Count * 20d) + 60);
                            if (_keyDicKSYAIN == null || !_keyDicKSYAIN.ContainsKey(key))
                            {
                                // The key has the form number_name; splitting at the first "_"
                                // turns "1234_山田" into number 1234 and name 山田.
                                string syainNo = key.Substring(0, key.IndexOf('_'));
                                string syainName = key.Substring(key.IndexOf('_') + 1);
                                int count = 0;
                                try
                                {
                                    // Quotes in the name are doubled for the DataTable filter; a
                                    // filter that throws, e.g. because the number part is not
                                    // numeric, counts as no match.
                                    count = D.T.Tables["KSYAIN1"].Select("C11=" + syainNo + " AND C14='" + syainName.Replace("'", "''") + "'").Length;
                                }
                                catch
                                {
                                    count = 0;
                                }
                                // No matching employee: one 社員の未登録 error per salary file that
                                // contains the key.
                                if (count == 0)
                                {
                                    foreach (string fileName in _keyDicKMESAI[key])
                                    {
                                        _errMsgCritical.AddErrorMessage((int)ErrID_Critical.社員の未登録, fileName + GetExtension()
                                                                        , new string[][] { new string[] { syainNo, syainName } }, true);
                                    }
                                }
                            }
                        }
                        // Keys of salary rows that failed a critical value check are reported as
                        // 社員の未登録 too, once per file.
                        foreach (string key in _keyDicKMESAI_InputCheckErrorKey.Keys)
                        {
                            string syainNo = key.Substring(0, key.IndexOf('_'));
                            string syainName = key.Substring(key.IndexOf('_') + 1);
                            foreach (string fileName in _keyDicKMESAI_InputCheckErrorKey[key])
                            {
                                _errMsgCritical.AddErrorMessage((int)ErrID_Critical.社員の未登録, fileName + GetExtension()
                                                                , new string[][] { new string[] { syainNo, syainName } }, true);
                            }
                        }

                        //提出市町村名の整合性チェック
                        _dialog.SetPosition(80);
                        // Third phase, 80–100: it runs only when no critical error exists.
                        if (!_errMsgCritical.ErrorExists())
                        {
                            if (_KSYAIN_TeisyutsuSityoCollection.Keys.Count > 0)
                            {
                                _dialog.SetFileName(KSYAIN_FILENAME + GetExtension() + " の提出市町村名データ整合性チェック");
                            }
                            _step = 0d;
                            // AllKeys holds each distinct name once, so a municipality used by
                            // many employees is looked up once.
                            foreach (string sityoName in _KSYAIN_TeisyutsuSityoCollection.AllKeys)
                            {
                                _step++;
                                _dialog.SetPosition((int)(_step / _KSYAIN_TeisyutsuSityoCollection.Count * 20d) + 80);
                                // A name must exist in KSITYO1 or among the valid keys of the
                                // municipality file being read; otherwise only a warning is added.
                                // If the user goes on, SetTextDataToDataRow clears names it cannot
                                // find in KSITYO1.
                                int count = D.T.Tables["KSITYO1"].Select("C11='" + sityoName.Replace("'", "''") + "'").Length;
                                int errId = -1;
                                if (count == 0)
                                {
                                    if (_keyDicKSITYO == null || !_keyDicKSITYO.ContainsKey(sityoName))
                                    {
                                        errId = (int)ErrID_Alert.提出市町村の未登録;
                                    }
                                }
                                if (errId != -1)
                                {
                                    _errMsgAlert.AddErrorMessage(errId, KSYAIN_FILENAME + GetExtension()
                                                                , new string[][] { new string[] { sityoName } }, false);
                                }
                            }
                        }
                        _dialog.SetPosition(100);
                        // Setting DialogResult ends the progress dialog with OK.
                        _dialog.DialogResult = DialogResult.OK;
                    }
                    catch (Exception ex)
                    {
                        // Any exception aborts the check: its details are shown through the dialog
                        // with message HOTEI032, detail display switched on only for that message.
                        LambdaException lex = new LambdaException("", ex);
                        MessageMan.IsDetailMessageDisp = true;
                        _dialog.MessageShow(MessageMan, "HOTEI032", new string[] { ex.Message, lex.GetExceptionDetailString() });
                        MessageMan.IsDetailMessageDisp = false;
                        _dialog.DialogResult = DialogResult.Cancel;
                        _abort = true;
                    }
                });

                // Runs the worker; the code below sees its results only after the dialog closes.
                _dialog.ShowDialog();
            }
            // Critical errors take precedence: they are shown and the import stops, and alerts
            // collected alongside are not shown.
            if (_errMsgCritical.ErrorExists())
            {
                _errMsgCritical.MessageShowCritical();
                _abort = true;
            }
            else if (_errMsgAlert.ErrorExists())
            {
                // With only alerts, the user decides; "No" or an empty answer stops the import.
                string judResult = _errMsgAlert.MessageShowAlert();
                if (judResult == "No" || judResult == string.Empty)
                {
                    _abort = true;
                }
            }
            return (!_abort);
        }

        /// <summary>
        /// 識別子判定処理
        /// </summary>
        /// <param name="row_">テキストファイルの一行</param>
        /// <param name="t_">対象ファイルの出力定義</param>
        /// <param name="emCritical_">致命的エラー用エラーメッセージビルダ</param>
        /// <param name="emAlert_">警告用エラーメッセージビルダ</param>
        /// <returns>識別子行であればtrue</returns>
        private bool checkIdentifier(string[] row_
                                    , TextIOTable t_
                                    , ReadErrorMessageBuilder emCritical_, ReadErrorMessageBuilder emAlert_)
        {
            // The result: true means "this is the identifier row", whether or not it carries
            // errors.
            bool IsErrEnd = false;

            bool isIdentifierExists = false;
            // Both lists are rebuilt from this row, one entry per cell, so index i later refers to
            // column i of every data row.
            if (t_.FieldNoList.Count > 0)
            {
                t_.FieldNoList = new List<string>();
            }
            if (t_.IdentifierList.Count > 0)
            {
                t_.IdentifierList = new List<string>();
            }

            //必須識別子と警告対象識別子
            List<string> checkedIdentifiers = new List<string>(t_.TextIODef.IdentifierInKey.Split(','));
            // checkedIdentifiers starts as all key identifiers and checkedIdentifiers_Alert as all
            // alert identifiers; each one found is removed, so whatever is left at the end is
            // absent from the row.
            List<string> checkedIdentifiers_Alert = new List<string>();
            if (t_.TextIODef.IdentifierInAlert != string.Empty)
            {
                checkedIdentifiers_Alert.AddRange(t_.TextIODef.IdentifierInAlert.Split(','));
            }
            // Non-blank cells that match no mapping (reported as 不正な識別子), identifiers seen once,
            // and identifiers seen again (reported as 識別子の重複).
            List<string> dupExistsIdentifier = new List<string>();
            Dictionary<string, object> uniqueIdentifier = new Dictionary<string, object>();
            List<string> illegalIdentifier = new List<string>();

            string fno = string.Empty;
            foreach (string identifier in row_)
            {
                //識別子に対応するフィールド＃
                fno = GetFieldNo(t_.Id, identifier, t_.CheckBox);
                // GetFieldNo uses the check box for salary files, so the same C003 cell maps to a
                // different column in each period's file.
                if (fno != string.Empty)
                {
                    // A mapped identifier that is not in the read list, such as C005, is ignored:
                    // its field number is cleared and no error is raised.
                    if (Array.IndexOf(t_.TextIODef.IdentifierIn.Split(','), identifier) > -1)
                    {
                        isIdentifierExists = true;
                        // A repeat is recorded as a duplicate, yet its column still gets the field
                        // number below.
                        if (uniqueIdentifier.ContainsKey(identifier) == false)
                        {
                            uniqueIdentifier.Add(identifier, null);
                            checkedIdentifiers.Remove(identifier);
                            checkedIdentifiers_Alert.Remove(identifier);
                        }
                        else
                        {
                            if (illegalIdentifier.IndexOf(identifier) == -1)
                            {
                                illegalIdentifier.Add(identifier);
                            }
                        }
                    }
                    else
                    {
                        fno = "";
                    }
                }
                else if (fno == string.Empty && identifier.Trim() != string.Empty)
                {   //識別子項目に非空白文字で該当項目が見付からない
                    // A non-blank cell with no mapping; blank cells are simply ignored columns.
                    dupExistsIdentifier.Add(identifier);
                }


                // Both lists grow by exactly one per cell, ignored or not, to keep column
                // positions.
                t_.FieldNoList.Add(fno);
                t_.IdentifierList.Add(fno == string.Empty ? string.Empty : identifier);
            }

            //データ取込用識別子項目が無い
            if (isIdentifierExists == false)
            {
                // No readable identifier at all: not the identifier row, and no message, which
                // lets a title row pass.
                IsErrEnd = false;
            }
            if (isIdentifierExists == true && checkedIdentifiers.Count > 0)
            {
                //必須識別子がない
                IsErrEnd = true;
                // -1 in ErrRowNoList tells CheckInput to skip building keys for this file, as a
                // key identifier has no column.
                t_.ErrRowNoList.Add(-1);
                // The message lists each absent key identifier with its title, e.g. a file lacking
                // B004 gets B004 with 氏名.
                emCritical_.AddErrorMessage((int)ErrID_Critical.必須識別子の未入力, t_.FileName + GetExtension(), GetIdentifierAndTitleForErrMsg(string.Join(",", checkedIdentifiers.ToArray()), t_.TextIODef), true);
            }
            if (isIdentifierExists == true && dupExistsIdentifier.Count > 0)
            {
                //不正な識別子がある
                IsErrEnd = true;
                // These errors are only reported when the row has readable identifiers, so a title
                // row full of unknown text is not flagged.
                emCritical_.AddErrorMessage((int)ErrID_Critical.不正な識別子, t_.FileName + GetExtension(), GetParamArrayFromListString(dupExistsIdentifier), true);
            }
            if (isIdentifierExists == true && illegalIdentifier.Count > 0)
            {
                //識別子の項目名が重複している
                IsErrEnd = true;
                emCritical_.AddErrorMessage((int)ErrID_Critical.識別子の重複, t_.FileName + GetExtension(), GetParamArrayFromListString(illegalIdentifier), true);
            }
            // Absent alert identifiers give a warning only when no critical error has been
            // recorded in any file so far.
            if (isIdentifierExists == true && checkedIdentifiers_Alert.Count > 0 && emCritical_.ErrorExists() == false)
            {
                //警告メッセージ
                emAlert_.AddErrorMessage((int)ErrID_Alert.識別子の未入力, t_.FileName + GetExtension(), GetIdentifierAndTitleForErrMsg(string.Join(",", checkedIdentifiers_Alert.ToArray()), t_.TextIODef), false);
            }
            // A clean identifier row also returns true.
            if (isIdentifierExists == true && checkedIdentifiers.Count == 0 && dupExistsIdentifier.Count == 0 && illegalIdentifier.Count == 0)
            {
                IsErrEnd = true;
            }


            return IsErrEnd;
        }

        /// <summary>
        /// 入力値チェック処理
        /// </summary>
        /// <param name="text_">テキストファイルから抜出したテキスト</param>
        /// <param name="s_">処理対象ファイルの識別子名。例："A005"</param>
        /// <param name="realfno_">データベースのフィールド名。例："KSITYO_D_1_C11"</param>
        /// <param name="t_">処理対象ファイルの出力定義</param>
        /// <param name="rowNo_">対象ファイルでの現在処理中の行番号</param>
        /// <param name="em_">エラーメッセージビルダ</param>
        /// <param name="isCritical_">エラー型決定フラグ</param>
        /// <param name="cell_">チェックに使用するセル。省略時はフィールド名から取得する。</param>
        /// <returns></returns>
        private bool checkInputVal(string text_
                                    , string s_, string realfno_
                                    , TextIOTable t_
                                    , int rowNo_
                                    , ReadErrorMessageBuilder em_
                                    , bool isCritical_
                                    , Cell cell_ = null)
        {
            bool ret = true;
            FormMDIBase formMDI = null;

            //指定したセルの情報を取得する
            Cell c = null;
            // Without an explicit cell, the definition is found through the identifier's entry in
            // the definition's Mappings, on the main form when the field's table is the main table
            // and on the sub form otherwise; SetFormMDI must already have run for the definition.
            if (cell_ == null)
            {
                if (Utility.GetTableName(realfno_) == t_.TextIODef.TableName_Main)
                {
                    formMDI = t_.TextIODef.FormMDI_Main;
                }
                else
                {
                    formMDI = t_.TextIODef.FormMDI_Sub;
                }
                // For salary files this is the shared mapping, so every period is checked against
                // the same cell definitions.
                c = formMDI.GetCell(t_.TextIODef.Mappings[s_]);
            }
            else
            {
                c = cell_;
            }

            //入力チェックを行う
            if (c.ValueType == ValueType.String)
            {
                //文字列型

                //文字数チェック
                int maxInt = c.MaxInt;
                // A MaxInt of 0 means no length limit for strings.
                if (maxInt != 0)
                {
                    // The message carries the column title, the data row number and the limit;
                    // e.g. a limit of 10 fails for six characters that each count 2.
                    if (isStrLengthOK(text_, maxInt) == false)
                    {
                        ret = false;
                        //エラーメッセージ
                        string Title = GetColumnTitleFromIdentifier(s_, t_.TextIODef);
                        em_.AddErrorMessage(isCritical_ ? (int)ErrID_Critical.文字数_桁数_の超過 : (int)ErrID_Alert.文字数_桁数_の超過
                                            , t_.FileName + GetExtension()
                                            , new string[][] { new string[] { Title, rowNo_.ToString(), maxInt.ToString() } }, isCritical_);
                    }
                }
            }
            else if (c.ValueType == ValueType.Int)
            {
                // An empty number is accepted; InputCheck later stores it as "0" unless the cell
                // is a numeric string.
                if (text_ == string.Empty)
                {
                    return true;
                }
                //整数or小数型

                if (c.MaxDec == 0)
                {
                    //整数型チェック
                    long intVal = 0;
                    // Integer cells: commas are ignored and the value must parse as a long; "12a"
                    // is a type error and "1,234" parses as 1234.
                    if (isSeisu(text_, out intVal) == false)
                    {
                        //エラーメッセージ
                        string Title = GetColumnTitleFromIdentifier(s_, t_.TextIODef);
                        em_.AddErrorMessage(isCritical_ ? (int)ErrID_Critical.データ型変換エラー : (int)ErrID_Alert.データ型変換エラー
                                            , t_.FileName + GetExtension()
                                            , new string[][] { new string[] { Title, rowNo_.ToString() } }, isCritical_);
                        ret = false;
                    }
                    else
                    {
                        //整数の場合は、整数型の文字数チェック
                        if (isSeisuLengthOK(intVal, c.MaxInt) == false)
                        {
                            //エラーメッセージ
                            string Title = GetColumnTitleFromIdentifier(s_, t_.TextIODef);
                            // The digit count leaves out the sign: with MaxInt 3, "-999" passes
                            // and "1,234" fails.
                            em_.AddErrorMessage(isCritical_ ? (int)ErrID_Critical.文字数_桁数_の超過 : (int)ErrID_Alert.文字数_桁数_の超過
                                                , t_.FileName + GetExtension()
                                                , new string[][] { new string[] { Title, rowNo_.ToString(), c.MaxInt.ToString() } }, isCritical_);
                            ret = false;
                        }
                    }
                }
                else
                {
                    //小数型チェック
                    if (isSyosu(text_) == false)
                    {
                        //エラーメッセージ
                        string Title = GetColumnTitleFromIdentifier(s_, t_.TextIODef);
                        // Decimal cells: the text must parse as a decimal under NumberStyles.Any.
                        em_.AddErrorMessage(isCritical_ ? (int)ErrID_Critical.データ型変換エラー : (int)ErrID_Alert.データ型変換エラー
                                            , t_.FileName + GetExtension()
                                            , new string[][] { new string[] { Title, rowNo_.ToString() } }, isCritical_);
                        ret = false;
                    }
                    else
                    {
                        //文字数チェック
                        if (isSyosuLengthOK(text_, c.MaxInt, c.MaxDec) == false)
                        {
                            //エラーメッセージ
                            string Title = GetColumnTitleFromIdentifier(s_, t_.TextIODef);
                            // Integer and decimal parts are limited separately, and the message
                            // shows the limit as MaxInt.MaxDec, e.g. "2.3".
                            em_.AddErrorMessage(isCritical_ ? (int)ErrID_Critical.文字数_桁数_の超過 : (int)ErrID_Alert.文字数_桁数_の超過
                                                , t_.FileName + GetExtension()
                                                , new string[][] { new string[] { Title, rowNo_.ToString(), c.MaxInt.ToString() + "." + c.MaxDec.ToString() } }, isCritical_);
                            ret = false;
                        }
                    }
                }
            }
            // True when no message was added; the caller uses false to mark the row.
            return ret;
        }

        /// <summary>
        /// 文字列の文字数チェック
        /// </summary>
        private bool isStrLengthOK(string val_, int maxlength_)
        {
            // Line breaks do not count toward the length.
            string val = val_.Replace("\r", "").Replace("\n", "");
            try
            {
                //文字数
                int len = 0;
                // With a limit of 0 or less, len stays 0 and the check passes.
                if (maxlength_ > 0)
                {
                    for (int i = 0; i < val.Length; i++)
                    {
                        // Characters for which Row.IsHalfWidth holds count 1 and all others 2;
                        // e.g. three characters that are not half-width need a limit of at least
                        // 6.
                        len += (Row.IsHalfWidth(val[i].ToString())) ? 1 : 2;
                    }
                }
                if (maxlength_ < len)
                {
                    return false;
                }
                return true;
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// 文字列の整数型チェック
        /// </summary>
        private bool isSeisu(string val_, out long intval_)
        {
            //桁区切りを消して判定する
            string target = val_.Replace(",", "");
            // Example: "1,000" gives 1000; "" and "1.5" fail, as long.TryParse rejects them.
            return long.TryParse(target, out intval_);
        }
        /// <summary>
        /// 文字列の整数型の文字数チェック
        /// </summary>
        private bool isSeisuLengthOK(long val_, int maxlength_)
        {//符号付の整数,長さチェック
            // Only the sign is removed before counting, so -1234 counts 4 digits.
            string s = val_.ToString().Replace("-", "");
            if (s.ToString().Length <= maxlength_)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 文字列の小数型チェック
        /// </summary>
        private bool isSyosu(string val_)
        {
            decimal intval;
            // NumberStyles.Any also admits group separators, a currency symbol, parentheses and
            // exponents, read in the current culture because the provider is null.
            return decimal.TryParse(val_, System.Globalization.NumberStyles.Any, null, out intval);
        }
        /// <summary>
        /// 文字列の小数型での文字数チェック
        /// </summary>
        private bool isSyosuLengthOK(string val_, int maxInt_, int maxDec_)
        {//符号付小数,長さチェック
            // The integer part is the text before the first "." with "-" and "," removed, and the
            // fraction is everything after it; e.g. "-1,234.56" gives 4 integer and 2 decimal
            // digits, which fails with MaxInt 3 and passes with 4 and 2.
            string intStr = string.Empty;
            if (val_.IndexOf(".") >= 0)
            {
                intStr = val_.Substring(0, val_.IndexOf("."));
            }
            else
            {
                intStr = val_;
            }
            intStr = intStr.Replace("-", "").Replace(",", "");
            if (intStr.Length > maxInt_)
            {
                return false;
            }
            //小数部の長さチェック
            if (val_.IndexOf(".") >= 0 && val_.Substring(val_.IndexOf(".") + 1).Length > maxDec_)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 文字列が年号かを判定する
        /// </summary>
        private bool IsNengo(string val)
        {
            // A character counts as an era when HoteiUtility.GetDenshNendoCode returns non-zero
            // for it.
            if (HoteiUtility.GetDenshNendoCode(val) == 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 文字列が日付かを判定する
        /// </summary>
        private bool isDateStr(string datestr_)
        {
            string val = datestr_.Trim();
            // Empty and "0" mean no date and pass; the import stores them as an empty era and 0
            // for year, month and day.
            if (datestr_ == string.Empty || datestr_ == "0")
            {
                return true;
            }
            int len = datestr_.Length;
            try
            {
                // Accepted forms are six digits, or one era character followed by six digits. Only
                // this form is checked, not whether the month and day exist.
                if (len != (6) && len !=(7))
                {
                    return false;
                }
                // The last six characters must all be the digits 0–9.
                string hizuke = datestr_.Substring(len - 6, 6);
                for (int i = 0; i < hizuke.Length; i++)
                {
                    char ch = hizuke[i];
                    if (ch < '0' || '9' < ch)
                    {
                        return false;
                    }
                }
                // With seven characters, the first one must pass IsNengo.
                if (len == 7 && IsNengo(val.Substring(0, 1)) == false)
                {
                    return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// エラーメッセージ用の識別子配列とその表示名の二次元配列を取得
        /// </summary>
        /// <param name="_identifierCSV">エラー表示用識別子</param>
        /// <param name="_def">定義（エラー表示に使用することから、出力定義を持つこと）</param>
        /// <returns></returns>
        private string[][] GetIdentifierAndTitleForErrMsg(string _identifierCSV, Hand.Fendevio.Hotei30.TextIODef _def)
        {
            // Each identifier is paired with the title at its position in IdentifierOut; e.g.
            // "B001,B004" with the employee definition gives {B001, 社員No.} and {B004, 氏名}.
            string[] identifiers = _identifierCSV.Split(',');
            string[] titles = _def.Title.Split(',');
            string[] outids = _def.IdentifierOut.Split(',');
            string[][] ret = new string[identifiers.Length][];

            for (int i = 0; i < identifiers.Length; i++)
            {
                int index = Array.IndexOf(outids, identifiers[i]);
                ret[i] = new string[] { identifiers[i], titles[index] };
            }
            return ret;
        }
        /// <summary>
        /// 文字列リストからエラーメッセージの引数を取得
        /// </summary>
        /// <param name="list_">文字列リスト</param>
        /// <returns></returns>
        private string[][] GetParamArrayFromListString(List<string> list_)
        {
            // One message parameter set per entry, each a one-element array; {"X1","X2"} becomes
            // {{"X1"},{"X2"}}.
            string[][] ret = new string[list_.Count][];
            for (int i = 0; i < list_.Count; i++)
            {
                ret[i] = new string[] { list_[i] };
            }
            return ret;
        }

        /// <summary>
        /// テキストファイルの読込実行
        /// </summary>
        /// <returns>実行結果</returns>
        private bool InputExecute()
        {
            bool ret = true;
            StringBuilder _endFiles = new StringBuilder();

            // D.InvokeEvent is off for the whole import and restored in the finally block even
            // when an exception escapes.
            D.InvokeEvent = false;
            try
            {
                try
                {
                    using (DialogProgress1 _dialog = new DialogProgress1())
                    {
                        // Here _step counts every entry, checked or not, so the bar moves through
                        // 0–90 in IOTable order and recalculation takes the last 10.
                        double _step = 0d;
                        int _tblcnt = IOTable.Count;
                        _dialog.Text = "テキストファイルを読込中";
                        _dialog.SetFileName("");
                        _dialog.SetCopySize("");
                        _dialog.SetCancelButtonVisible(false);
                        _dialog.Worker = new ParameterizedThreadStart(param =>
                        {
                            try
                            {
                                foreach (TextIOTable t_ in IOTable)
                                {
                                    _step++;
                                    string fullfilePath = this.lblFileDirectory.Text + "\\" + t_.FileName + GetExtension();
                                    // The same condition as in CheckInput, so exactly the files
                                    // that were checked are imported.
                                    if (t_.CheckBox.Checked && File.Exists(fullfilePath))
                                    {
                                        _dialog.SetFileName(t_.FileName + GetExtension());
                                        _dialog.SetPosition((int)(_step / _tblcnt * 90d));

                                        // Parser settings match CheckInput exactly, so record
                                        // numbers line up with IdentifierRowNo and
                                        // NotEmptyRowNoList.
                                        TextFieldParser parser = new TextFieldParser(fullfilePath, ConfigManager.GetInstance().Setting.TextEncoding == (int)TextEncodings.UTF8 ? Encoding.UTF8 : Encoding.GetEncoding("Shift_JIS"));
                                        parser.TextFieldType = FieldType.Delimited;
                                        parser.TrimWhiteSpace = false;
                                        if (GetFileType() == FileType.CSV)
                                        {
                                            parser.SetDelimiters(new string[] { "," });
                                        }
                                        else
                                        {
                                            parser.SetDelimiters(new string[] { "\t" });
                                        }

                                        //給与のみ既存データを削除
                                        if (chkDelDataBeforeReadFile.Checked)
                                        {
                                            // Zeroes this period's salary columns before its rows
                                            // are read; ClearKMESAI does nothing for other files.
                                            ClearKMESAI(t_);
                                        }
                                        // Removes a lone existing row of KSITYO1 or KSYAIN1 when
                                        // it matches a freshly created row; see
                                        // DeleteInitialEmptyRow.
                                        DeleteInitialEmptyRow(t_);

                                        int rowNo = 0;
                                        while (!parser.EndOfData)
                                        {
                                            string[] fields = parser.ReadFields();
                                            rowNo++;
                                            // Only the data rows CheckInput recorded are imported:
                                            // rows after the identifier row that were not empty.
                                            if (rowNo > t_.IdentifierRowNo && t_.NotEmptyRowNoList.Contains(rowNo))
                                            {
                                                for (int i = 0; i < fields.Length; i++)
                                                {
                                                    fields[i] = fields[i].Replace("\t", "");
                                                    fields[i] = fields[i].Replace("\r", "").Replace("\n", "");
                                                    fields[i] = fields[i].TrimEnd();
                                                    // Besides the cleaning CheckInput did, each value
                                                    // also goes through Utility.SpaceConvert before
                                                    // storing.
                                                    fields[i] = Utility.SpaceConvert(fields[i]);
                                                }
                                                try
                                                {
                                                    // A row that throws while being stored is skipped
                                                    // silently; the remaining rows and files go on, and
                                                    // the file still appears in the completion message.
                                                    SetTextDataToDataRow(t_, fields);
                                                }
                                                catch
                                                {
                                                }
                                            }
                                        }
                                        // File names are listed comma-separated for the HOTEI034
                                        // message.
                                        if (!string.IsNullOrEmpty(_endFiles.ToString()))
                                        {
                                            _endFiles.Append(",");
                                        }
                                        _endFiles.Append(t_.FileName + GetExtension());
                                    }
                                }
                                _dialog.SetPosition(90);
                                _dialog.SetFileName("再計算中");
                                // One recalculation after all files, then the dialog ends with OK.
                                CalculateMain.AllExecute(D, new EventArgs());
                                _dialog.DialogResult = DialogResult.OK;
                            }
                            catch (Exception ex)
                            {
                                // On an exception the file list is emptied, so no completion
                                // message is shown and the folder is not saved, while rows already
                                // stored remain.
                                _endFiles = new StringBuilder();
                                LambdaException lex = new LambdaException("", ex);
                                MessageMan.IsDetailMessageDisp = true;
                                _dialog.MessageShow(MessageMan, "HOTEI032", new string[] { ex.Message, lex.GetExceptionDetailString() });
                                MessageMan.IsDetailMessageDisp = false;
                                _dialog.DialogResult = DialogResult.Cancel;
                            }
                        });
                        _dialog.ShowDialog();
                    }

                    // Only when at least one file was read: save the folder, redraw the main
                    // window's child forms and report the files.
                    if (!string.IsNullOrEmpty(_endFiles.ToString()))
                    {
                        Lambda.ConfigManager.GetInstance().Setting.InputDirectory = lblFileDirectory.Text;
                        //FormMainの更新
                        (Sender as FormMain).RedrawMDIChildren();
                        MessageMan.MessageShow("HOTEI034", _endFiles.ToString(), this.lblFileDirectory.Text);
                    }
                }
                catch (Exception ex)
                {
                    _endFiles = new StringBuilder();
                    LambdaException lex = new LambdaException("", ex);
                    MessageMan.IsDetailMessageDisp = true;
                    MessageMan.MessageShow("HOTEI032", ex.Message, lex.GetExceptionDetailString());
                }
            }
            finally
            {
                // InvokeEvent goes back on in every case.
                D.InvokeEvent = true;
            }
            return ret;
        }

        /// <summary>
        /// テキストファイルの行データ一行から対象テーブルでのデータ検索を実行する
        /// </summary>
        /// <param name="t_">テキストファイル定義のクラスのオブジェクト。</param>
        /// <param name="row_">テキストファイルの一行。</param>
        /// <returns></returns>
        private object GetDBRows(TextIOTable t_, string[] row_)
        {
            // Returns one of the nested *_DataRows holders with the rows a file line writes to, or
            // null for ids other than KSITYO, KSYAIN and KMESAI.
            string ret1 = "", ret2 = "";

            DataRow[] drs = null;
            switch (t_.Id)
            {
                case "KSITYO":
                    {
                        FormTextIO.KSITYO_DataRows rows = new FormTextIO.KSITYO_DataRows();
                        // Municipality: matched on C11 equal to the A001 value, the first row by
                        // VIEWIDX winning; a new row is created when none matches.
                        ret1 = row_[t_.IdentifierList.IndexOf("A001")];
                        string kikan = "C11='" + ret1.Replace("'", "''") + "'";
                        drs = D.T.Tables["KSITYO1"].Select(kikan, "VIEWIDX");
                        if (drs.Length > 0)
                        {
                            rows.KSITYO1Row = (DB.KSITYO1Row)drs[0];
                        }
                        else
                        {
                            rows.KSITYO1Row = (DB.KSITYO1Row)CreateNewDataRow("KSITYO1");
                        }
                        return rows;
                    }
                case "KSYAIN":
                    {
                        FormTextIO.KSYAIN_DataRows rows = new FormTextIO.KSYAIN_DataRows();
                        // Employee: matched on number C11 and name C14, the number cleaned as in
                        // CheckInput's key; "1,234" and 山田 filter on C11=1234 AND C14='山田'.
                        ret1 = row_[t_.IdentifierList.IndexOf("B001")].Trim().Replace(",", "");
                        ret2 = row_[t_.IdentifierList.IndexOf("B004")];
                        if (ret1 == string.Empty)
                        {
                            ret1 = "0";
                        }
                        string kikan = "C11=" + ret1 + " AND C14='" + ret2.Replace("'", "''") + "'";
                        drs = D.T.Tables["KSYAIN1"].Select(kikan, "VIEWIDX");
                        if (drs != null && drs.Length > 0)
                        {
                            rows.KSYAIN1Row = (DB.KSYAIN1Row)drs[0];
                        }
                        else
                        {
                            // A new employee row is created through CreateNewDataRow when none
                            // matches.
                            rows.KSYAIN1Row = (DB.KSYAIN1Row)CreateNewDataRow("KSYAIN1");
                        }

                        // The KOBETU2 row whose VIEWIDX equals the employee's C1 receives the
                        // KOBETU fields.
                        kikan = "VIEWIDX=" + rows.KSYAIN1Row.C1;
                        drs = D.T.Tables["KOBETU2"].Select(kikan, "VIEWIDX");
                        if (drs.Length > 0)
                        {
                            rows.KOBETU2Row = (DB.KOBETU2Row)drs[0];
                        }
                        return rows;
                    }
                case "KMESAI":
                    {
                        FormTextIO.KMESAI_DataRows rows = new FormTextIO.KMESAI_DataRows();
                        // Salary: the employee is found the same way but never created; CheckInput
                        // has already required each salary key to match an employee.
                        ret1 = row_[t_.IdentifierList.IndexOf("C001")].Trim().Replace(",", "");
                        ret2 = row_[t_.IdentifierList.IndexOf("C002")];
                        if (ret1 == string.Empty)
                        {
                            ret1 = "0";
                        }
                        string kikan = "C11=" + ret1 + " AND C14='" + ret2.Replace("'", "''") + "'";
                        drs = D.T.Tables["KSYAIN1"].Select(kikan, "VIEWIDX");
                        if (drs.Length > 0)
                        {
                            rows.KSYAIN1Row = (DB.KSYAIN1Row)drs[0];
                        }

                        // The salary row is the KMESAI1 row whose VIEWIDX equals the employee's
                        // C1.
                        kikan = "VIEWIDX=" + rows.KSYAIN1Row.C1;
                        drs = D.T.Tables["KMESAI1"].Select(kikan, "VIEWIDX");
                        if (drs.Length > 0)
                        {
                            rows.KMESAI1Row = (DB.KMESAI1Row)drs[0];
                        }
                        return rows;
                    }
                default:
                    return null;
            }
        }
        /// <summary>
        /// 指定したテーブルの一行を空データで返す
        /// </summary>
        /// <param name="tableName_"></param>
        /// <returns></returns>
        private DataRow CreateNewDataRow(string tableName_)
        {
            try
            {
                int index = D.T.Tables.IndexOf(tableName_);
                DataRow row = null;
                switch (tableName_)
                {
                    case "KSITYO1":
                        {
                            // Municipality: an empty row is appended, then
                            // Table_KSITYO_0.Saiban(D) is called.
                            row = CreateInitDBRow(index);
                            Table_KSITYO_0.Saiban(D);
                            break;
                        }
                    case "KSYAIN1":
                        {
                            // Employee: identify is one past the current count, e.g. 3 rows give
                            // 4; HoteiUtility.CreateNewData is called with it and the new row is
                            // taken as the identify-th row in VIEWIDX order.
                            int identify = D.T.Tables[index].Rows.Count + 1;
                            HoteiUtility.CreateNewData(D, identify, tableName_);
                            // InvokeEvent is set back to false after that call, keeping it off for
                            // the rest of the import.
                            D.InvokeEvent = false;
                            row = D.T.Tables[index].Select("", "VIEWIDX")[identify - 1];
                            break;
                        }
                }
                // Table names other than these two give null.
                return row;
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// テーブルの空行作成処理
        /// </summary>
        /// <param name="tableIndex_"></param>
        /// <returns></returns>
        private DataRow CreateInitDBRow(int tableIndex_)
        {
            try
            {
                DataTable tbl = D.T.Tables[tableIndex_];

                if (tbl == null)
                {
                    return null;
                }

                // VIEWIDX is the row count plus one, so an empty table gets 1 and a table of five
                // rows gets 6.
                int identify = tbl.Rows.Count;

                DataRow row = tbl.NewRow();

                row["VIEWIDX"] = identify + 1;
                tbl.Rows.Add(row);
                return row;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// テキストファイルから読込んだ値をテーブルの指定行に設定します。
        /// </summary>
        /// <param name="t_">テキストファイル定義のクラスのオブジェクト。</param>
        /// <param name="row_">テキストファイルの行データ</param>
        private void SetTextDataToDataRow(TextIOTable t_, string[] row_)
        {
            try
            {
                // Finds or creates the target rows, then writes each mapped column through
                // InputCheck with the column's cell definition.
                object obj = GetDBRows(t_, row_);
                Cell c = null;
                switch (t_.Id)
                {
                    case "KSITYO":
                        {
                            //A005(上段),A006(下段)は同じKSITYO_D_1_C15に格納するため、結合して更新する
                            DB.KSITYO1Row dbrow = ((FormTextIO.KSITYO_DataRows)obj).KSITYO1Row;
                            
                            // BeginEdit and EndEdit bracket all changes to the row.
                            dbrow.BeginEdit();   
                            
                            // Two-line fields are put together after the loop: A004/A007 into C14
                            // and A005/A006 into C15, each line taken from the file when its
                            // column exists.
                            bool A004fnoExists = false;
                            bool A007fnoExists = false;
                            string A004ret = string.Empty;
                            string A007ret = string.Empty;
                            bool A005fnoExists = false;
                            bool A006fnoExists = false;
                            string A005ret = string.Empty;
                            string A006ret = string.Empty;
                            int i = 0;
                            for (i = 0; i < t_.FieldNoList.Count; i++)
                            {
                                // Columns beyond a short row leave the stored values unchanged.
                                if (row_.Length <= i)
                                {
                                    break;
                                }
                                if (t_.FieldNoList[i] != string.Empty)
                                {
                                    // c is set for every mapped column and reused by the
                                    // identifier switch below.
                                    c = t_.TextIODef.FormMDI_Main.GetCell(t_.FieldNoList[i]);

                                    switch (t_.FieldNoList[i])
                                    {
                                        case "KSITYO_D_1_C11":
                                            {
                                                dbrow.C11 = InputCheck(row_[i], c);
                                                break;
                                            }
                                        case "KSITYO_D_1_C12":
                                            {
                                                dbrow.C12 = InputCheck(row_[i], c);
                                                break;
                                            }
                                        case "KSITYO_D_1_C13":
                                            {
                                                dbrow.C13 = InputCheck(row_[i], c);
                                                break;
                                            }
                                        case "KSITYO_D_1_C14":
                                            {
                                                if (t_.IdentifierList[i] == "A004")
                                                {
                                                    A004fnoExists = true;
                                                    A004ret = InputCheck(row_[i], c);
                                                }
                                                else
                                                {
                                                    A007fnoExists = true;
                                                    A007ret = InputCheck(row_[i], c);
                                                }
                                                break;
                                            }
                                    }
                                    // A005 and A006 share KSITYO_D_1_C15, so they are told apart
                                    // by identifier.
                                    switch (t_.IdentifierList[i])
                                    {
                                        case "A005":
                                            {
                                                A005fnoExists = true;
                                                A005ret = InputCheck(row_[i], c);
                                                break;
                                            }
                                        case "A006":
                                            {
                                                A006fnoExists = true;
                                                A006ret = InputCheck(row_[i], c);
                                                break;
                                            }
                                    }
                                }
                            }
                            // Example: stored C14 is "X" + NewLine + "Y" and the file has only
                            // A004 = "Z"; the result is "Z" + NewLine + "Y".
                            if (A004fnoExists || A007fnoExists)
                            {
                                dbrow.C14 = GetMultilineStr_ForSetTextDataProc(A004fnoExists, A007fnoExists, A004ret, A007ret, dbrow.C14);
                            }
                            if (A005fnoExists || A006fnoExists)
                            {
                                //一方（もしくは両方）のフィールドが存在していたら、不足分は既存データを流用して更新する
                                dbrow.C15 = GetMultilineStr_ForSetTextDataProc(A005fnoExists, A006fnoExists, A005ret, A006ret, dbrow.C15);
                            }
                            dbrow.EndEdit();
                            break;
                        }
                    case "KSYAIN":
                        {
                            // The employee row and its KOBETU2 row are edited together.
                            DB.KSYAIN1Row srow = ((FormTextIO.KSYAIN_DataRows)obj).KSYAIN1Row;
                            DB.KOBETU2Row irow = ((FormTextIO.KSYAIN_DataRows)obj).KOBETU2Row;
                            //提出市町村名確認用
                            NameValueCollection nameValCol = null;

                            srow.BeginEdit();   
                            irow.BeginEdit();   
                            // C08NoHon and C09NoHon collect the B008 and B009 lines of C18, joined
                            // after the loop like the municipality pairs.
                            string C08NoHon = string.Empty;
                            string C09NoHon = string.Empty;
                            bool C08NoHonCheck = false;
                            bool C09NoHonCheck = false;

                            int i = 0;
                            for (i = 0; i < t_.FieldNoList.Count; i++)
                            {
                                if (row_.Length <= i)
                                {
                                    break;
                                }
                                if (t_.FieldNoList[i] != string.Empty)
                                {
                                    // Employee fields are matched first on the main form's cell;
                                    // each KSYAIN case ends with continue, skipping the identifier
                                    // and KOBETU switches.
                                    c = t_.TextIODef.FormMDI_Main.GetCell(t_.FieldNoList[i]);

                                    switch (t_.FieldNoList[i])
                                    {
                                        case "KSYAIN_D_1_C11":
                                            {
                                                // The number is stored as a decimal; InputCheck has
                                                // already turned an empty value into "0" unless the
                                                // cell is a numeric string.
                                                srow.C11 = Convert.ToDecimal(InputCheck(row_[i], c));
                                                continue;
                                            }
                                        case "KSYAIN_D_1_C12":
                                            {
                                                srow.C12 = InputCheck(row_[i], c);
                                                continue;
                                            }
                                        case "KSYAIN_D_1_C13":
                                            {
                                                srow.C13 = InputCheck(row_[i], c);
                                                continue;
                                            }
                                        case "KSYAIN_D_1_C14":
                                            {
                                                srow.C14 = InputCheck(row_[i], c);
                                                continue;
                                            }
                                        case "KSYAIN_D_1_C15":
                                            {
                                                srow.C15 = InputCheck(row_[i], c);
                                                continue;
                                            }
                                        case "KSYAIN_D_1_C16":
                                            {
                                                srow.C16 = InputCheck(row_[i], c);
                                                continue;
                                            }
                                        case "KSYAIN_D_1_C17":
                                            {
                                                srow.C17 = InputCheck(row_[i], c);
                                                continue;
                                            }
                                        case "KSYAIN_D_1_C19":
                                            {
                                                srow.C19 = InputCheck(row_[i], c);
                                                // A non-empty name is resolved to a municipality: C2
                                                // gets the C1 of the only KSITYO1 row whose C11
                                                // equals the name.
                                                if (srow.C19 != string.Empty)
                                                {
                                                    //提出市町村データを取得（2つ以上あれば、未設定とする）
                                                    if (nameValCol == null)
                                                    {//初期化
                                                        // The name lookup is built once per stored row from
                                                        // all KSITYO1 rows, including rows imported earlier
                                                        // in this run.
                                                        nameValCol = new NameValueCollection();
                                                        DB.KSITYO1Row[] kSITYO1Rows = (DB.KSITYO1Row[])D.T.Tables["KSITYO1"].Select("", "VIEWIDX");
                                                        foreach (DB.KSITYO1Row kSITYO1Row in kSITYO1Rows)
                                                        {
                                                            nameValCol.Add(kSITYO1Row.C11, kSITYO1Row.C1.ToString());
                                                        }
                                                    }
                                                    string[] matchStr = nameValCol.GetValues(srow.C19);
                                                    // No match, or two rows with the same name: C2
                                                    // becomes 0 and the name is cleared.
                                                    if (matchStr == null || matchStr.Length > 1)
                                                    {
                                                        srow.C2 = 0;
                                                        srow.C19 = string.Empty;
                                                    }
                                                    else
                                                    {
                                                        //提出市町村VIEWIDX取得
                                                        srow.C2 = Convert.ToInt32(nameValCol.GetValues(srow.C19)[0]);
                                                    }
                                                }
                                                else
                                                {
                                                    // An empty name also sets C2 to 0.
                                                    srow.C2 = 0;
                                                }
                                                continue;
                                            }
                                        case "KSYAIN_D_1_C20":
                                            {
                                                // B011 keeps "0" or "1"; anything else is stored as
                                                // 0.
                                                if (row_[i] == "0" || row_[i] == "1")
                                                {
                                                    srow.C20 = Convert.ToByte(row_[i]);
                                                }
                                                else
                                                {
                                                    srow.C20 = 0;
                                                }
                                                continue;
                                            }
                                        case "KSYAIN_D_1_C23":
                                            {
                                                // B012, like B011, stores "0" or "1" and 0 for anything else.
                                                if (row_[i] == "0" || row_[i] == "1")
                                                {
                                                    srow.C23 = Convert.ToByte(row_[i]);
                                                }
                                                else
                                                {
                                                    srow.C23 = 0;
                                                }
                                                continue;
                                            }
                                    }
                                    switch (t_.IdentifierList[i])//同じフィールドに二つの識別子が対応するため、識別子をキーにする
                                    {
                                        case "B008":
                                            {
                                                C08NoHonCheck = true;
                                                C08NoHon = InputCheck(row_[i], c);
                                                break;
                                            }
                                        case "B009":
                                            {
                                                C09NoHonCheck = true;
                                                C09NoHon = InputCheck(row_[i], c);
                                                break;
                                            }
                                    }
                                    // The same field is now looked up on the KOBETU form for the
                                    // KOBETU cases below.
                                    c = t_.TextIODef.FormMDI_Sub.GetCell(t_.FieldNoList[i]);

                                    switch (t_.FieldNoList[i])
                                    {
                                        case "KOBETU_D_2_C402":
                                            {
                                                //生年月日（日付型）
                                                string nengo = string.Empty;
                                                string nen = "0";
                                                string tuki = "0";
                                                string hi = "0";

                                                // The date is taken from the right: last two digits
                                                // day, next two month, next two year, and with seven
                                                // characters the first is the era. Example:
                                                // "昭450102" stores era 昭, year 45, month 1, day 2;
                                                // empty or "0" stores an empty era and 0, 0, 0.
                                                string dateStr = row_[i].Trim();
                                                if (dateStr != string.Empty && dateStr != "0")
                                                {
                                                    int xlen = dateStr.Length;
                                                    hi = dateStr.Substring(xlen - 2, 2);
                                                    tuki = dateStr.Substring(xlen - 4, 2);
                                                    nen = dateStr.Substring(xlen - 6, 2);
                                                    if (xlen == 7)
                                                    {
                                                        nengo = dateStr.Substring(0, 1);
                                                    }

                                                }
                                                irow.C402 = nengo;
                                                irow.C403 = Convert.ToInt32(nen);
                                                irow.C404 = Convert.ToInt32(tuki);
                                                irow.C405 = Convert.ToInt32(hi);
                                                break;
                                            }
                                        case "KOBETU_D_2_C406":
                                            {
                                                // B016 keeps "0" or "1"; anything else is stored as
                                                // 1, unlike the employee flags, which fall back to
                                                // 0.
                                                if (row_[i] == "0" || row_[i] == "1")
                                                {
                                                    irow.C406 = Convert.ToByte(row_[i]);
                                                }
                                                else
                                                {
                                                    irow.C406 = 1;
                                                }
                                                break;
                                            }
                                        case "KOBETU_D_2_C407":
                                            {
                                                irow.C407 = InputCheck(row_[i], c);
                                                break;
                                            }
                                        case "KOBETU_D_2_C408":
                                            {
                                                irow.C408 = InputCheck(row_[i], c);
                                                break;
                                            }
                                    }
                                }
                            }
                            // The two lines are merged into C18 the same way as the municipality
                            // pairs.
                            if (C08NoHonCheck || C09NoHonCheck)
                            {

                                //一方（もしくは両方）のフィールドが存在していたら、不足分は既存データを流用して更新する
                                srow.C18 = GetMultilineStr_ForSetTextDataProc(C08NoHonCheck, C09NoHonCheck, C08NoHon, C09NoHon, srow.C18);
                            }
                            srow.EndEdit();
                            irow.EndEdit();
                            break;

                        }
                    case "KMESAI":
                        {
                            // Salary: every mapped column goes into the salary row found for the
                            // employee.
                            DB.KMESAI1Row row = ((FormTextIO.KMESAI_DataRows)obj).KMESAI1Row;
                            row.BeginEdit();
                            for (int i = 0; i < t_.IdentifierList.Count; i++)
                            {
                                if (t_.FieldNoList[i] != string.Empty)
                                {
                                    string val = row_[i];
                                    // realfno comes from the shared definition and gives the cell
                                    // definition; columnName comes from this table's field number
                                    // and gives the period's own column. Example: for chkKMESAI5
                                    // and C003, realfno is KMESAI_D_1_C1301 and the value goes to
                                    // the column Utility.GetColumnName derives from
                                    // KMESAI_D_1_C1701.
                                    string realfno = t_.TextIODef.Mappings[t_.IdentifierList[i]];
                                    string columnName = Utility.GetColumnName(t_.FieldNoList[i]);
                                    c = t_.TextIODef.FormMDI_Main.GetCell(realfno);
                                    //税率は賞与のみ取込む
                                    if (realfno == "KMESAI_D_1_C2")
                                    {
                                        // Bonus periods keep the file's tax rate, read through an
                                        // integer-type cell; monthly periods always store 0.
                                        if (t_.CheckBox.Name == "chkKMESAI14"
                                            || t_.CheckBox.Name == "chkKMESAI15"
                                            || t_.CheckBox.Name == "chkKMESAI16"
                                            || t_.CheckBox.Name == "chkKMESAI17"
                                            || t_.CheckBox.Name == "chkKMESAI18")
                                        {
                                            c.ValueType = ValueType.Int;
                                            val = row_[i];
                                        }
                                        else
                                        {
                                            val = "0";
                                        }

                                    }

                                    row[columnName] = InputCheck(val, c);
                                }

                            }
                            row.EndEdit();
                            break;
                        }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// 選択した給与明細テーブルの中身をクリアする。
        /// </summary>
        /// <param name="t_"></param>
        private void ClearKMESAI(TextIOTable t_)
        {
            // Only salary entries are cleared, and only when checked with an existing file, the
            // same condition as the import.
            if (t_.Id == "KMESAI")
            {
                string fullfilePath = this.lblFileDirectory.Text + "\\" + t_.FileName + GetExtension();
                if (t_.CheckBox.Checked && File.Exists(fullfilePath))
                {
                    int index = D.T.Tables.IndexOf("KMESAI1");
                    DataTable tbl = D.T.Tables[index];
                    string[,] fnoMapping = KMESAI_KMESAI_MAPPING(t_.CheckBox, false);
                    foreach (DataRow row in tbl.Rows)
                    {
                        // Each of the sixteen period columns in every KMESAI1 row is set to 0;
                        // e.g. chkKMESAI3 clears the columns of KMESAI_D_1_C1501 to C1516. Rows of
                        // employees that are not in the file keep those zeros.
                        for (int i = 0; i < fnoMapping.Length / 2; i++)
                        {
                            string columnName = Utility.GetColumnName(fnoMapping[i, 1]);
                            row[columnName] = 0;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// テキストファイル読込み前に、初期状態の空行が1件だけ存在していれば削除する
        /// </summary>
        private void DeleteInitialEmptyRow(TextIOTable t_)
        {
            try
            {
                string fullfilePath = this.lblFileDirectory.Text + "\\" + t_.FileName + GetExtension();
                if (t_.CheckBox.Checked && File.Exists(fullfilePath))
                {
                    //取込対象の行が無ければ何もしない
                    if (t_.NotEmptyRowNoList.Count == 0)
                    {
                        // A file without data rows leaves the table alone.
                        return;
                    }

                    DataTable tbl = null;

                    switch (t_.Id)
                    {
                        case "KSITYO":
                            string[] targetColumnSityo = { "C1" };
                            tbl = D.T.Tables["KSITYO1"];
                            // Only a table with exactly one row is considered.
                            if (tbl.Rows.Count == 1)
                            {
                                //新規作成した空行と比較し、差異がなければ既存の1行を削除する
                                DB.KSITYO1Row targetRowSityo = (DB.KSITYO1Row)tbl.Rows[0];
                                // A fresh row is created as a template; after recalculation the
                                // existing row is compared with it on every column starting with C
                                // except C1 and removed if no value differs. The template is
                                // removed in any case.
                                DB.KSITYO1Row emptyRowSityo = (DB.KSITYO1Row)CreateNewDataRow("KSITYO1");

                                CalculateMain.AllExecute(D, new EventArgs());
                                if (IsEmptyRow_CompareData(targetRowSityo, emptyRowSityo, targetColumnSityo))
                                {
                                    tbl.Rows.Remove(targetRowSityo);
                                }
                                tbl.Rows.Remove(emptyRowSityo);
                            }
                            break;
                        case "KSYAIN":
                            tbl = D.T.Tables["KSYAIN1"];
                            if (tbl.Rows.Count == 1)
                            {
                                //KSYAIN1グループの判定
                                DB.KSYAIN1Row targetRow = (DB.KSYAIN1Row)tbl.Rows[0];
                                DB.KSYAIN1Row emptyRow = (DB.KSYAIN1Row)CreateNewDataRow("KSYAIN1");
                                CalculateMain.AllExecute(D, new EventArgs());
                                // Rows of these tables are tied to a KSYAIN1 row by VIEWIDX; those
                                // of the template and of the existing row are compared pairwise.
                                string[] relatedTables
                                    = new string[]{"KOBETU1","KOBETU2"
                                                    ,"KOBETU3","KOBETU4","KOBETU5"
                                                    ,"KOBETU6","KOBETU7","KOBETU8"
                                                    ,"KMESAI1" };
                                // deletingRows collects the existing row's related rows that equal
                                // their template counterpart; one that differs sets deleting to
                                // false, which stops further comparisons and keeps the existing
                                // rows.
                                List<DataRow> deletingRows = new List<DataRow>();
                                bool deleting = true;

                                string[] targetColumn = { "C1" };
                                if (IsEmptyRow_CompareData(targetRow, emptyRow, targetColumn))
                                {
                                    deleting = true;
                                }
                                if (deleting == true)
                                {
                                    string keyFilterTarget = "VIEWIDX = " + targetRow.C1;
                                    string keyFilterEmpty = "VIEWIDX = " + emptyRow.C1;
                                    foreach (string rTable in relatedTables)
                                    {
                                        DataTable rDataTable = D.T.Tables[rTable];
                                        DataRow[] rTargetRows = rDataTable.Select(keyFilterTarget, "");
                                        DataRow[] rEmptyRows = rDataTable.Select(keyFilterEmpty, "");
                                        //一つでも空行でなければ、以降の判定は行わない
                                        if (deleting == true)
                                        {
                                            // KMESAI1 and KOBETU1 rows are compared without C1;
                                            // the other KOBETU tables on every C column.
                                            if (rTable == "KMESAI1" || rTable == "KOBETU1")
                                            {
                                                string[] targetColumnMesai = { "C1" };
                                                targetColumn = targetColumnMesai;
                                            }
                                            else
                                            {
                                                targetColumn = new string[] { };
                                            }

                                            if (rTargetRows.Length > 0)
                                            {
                                                if (IsEmptyRow_CompareData(rTargetRows[0], rEmptyRows[0], targetColumn))
                                                {
                                                    deletingRows.Add(rTargetRows[0]);
                                                }
                                                else
                                                {
                                                    deleting = false;
                                                }
                                            }
                                        }
                                        // The template's related row is removed in every pass.
                                        rEmptyRows[0].Table.Rows.Remove(rEmptyRows[0]);
                                    }
                                }
                                tbl.Rows.Remove(emptyRow);                                                                                   //比較のために作成した新規作成行を削除する
                                // Related rows are removed first, then the existing employee row.
                                if (deleting == true)
                                {
                                    foreach (DataRow deletingRow in deletingRows)
                                    {
                                        deletingRow.Table.Rows.Remove(deletingRow);
                                    }
                                    tbl.Rows.Remove(targetRow);
                                }
                            }
                            break;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// 行のデータが空かどうかを判定する。
        /// </summary>
        /// <param name="Data_"></param>
        /// <param name="Table_"></param>
        /// <param name="ExcludeColumn_"></param>
        /// <returns></returns>
        private bool IsEmptyRow_ForTextIO(DataRow Data_, DataTable Table_, string[] ExcludeColumn_)
        {
            foreach (DataColumn column in Table_.Columns)
            {
                if (column.ColumnName[0] == 'C' && Array.IndexOf(ExcludeColumn_, column.ColumnName) < 0)
                {
                    if (column.DataType.Equals(typeof(short))
                        ||
                        column.DataType.Equals(typeof(int))
                        ||
                        column.DataType.Equals(typeof(long)))
                    {
                        if ((int)Data_[column] != 0)
                        {
                            return false;
                        }
                        continue;
                    }
                    if (column.DataType.Equals(typeof(decimal)))
                    {
                        if ((decimal)Data_[column] != 0)
                        {
                            return false;
                        }
                        continue;
                    }
                    if (column.DataType.Equals(typeof(string)))
                    {
                        if ((string)Data_[column] != string.Empty)
                        {
                            return false;
                        }
                        continue;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// テーブルのデータを比較し、等しいかどうかを判定する。
        /// </summary>
        /// <param name="Row_"></param>
        /// <param name="InitialRow_"></param>
        /// <param name="ExcludeColumn_"></param>
        /// <returns></returns>
        private bool IsEmptyRow_CompareData(DataRow Row_, DataRow InitialRow_, string[] ExcludeColumn_)
        {
            // Columns whose names start with C and are not excluded are compared as strings;
            // VIEWIDX and other names are skipped. Example: C11 "" against "" is equal, C12 "0"
            // against "5" differs, giving false.
            for (int i = 0; i < Row_.Table.Columns.Count; i++)
            {
                string columnName = Row_.Table.Columns[i].ColumnName;
                if ((columnName[0] == 'C') && (Array.IndexOf(ExcludeColumn_, columnName) < 0))
                {
                    if (InitialRow_[columnName].ToString() != Row_[columnName].ToString())
                    {
                        return false;
                    }
                }
            }
            return true;
        }


        /// <summary>
        /// 文字列をセルの定義に合わせて格納用の値に変換する。
        /// </summary>
        /// <param name="text_">入力文字列</param>
        /// <param name="cell_">入力項目</param>
        /// <returns></returns>
        private string InputCheck(string text_, Cell cell_)
        {
            try
            {
                // Line breaks are normalised: Environment.NewLine is first turned into "\n" and
                // every "\n" back into Environment.NewLine, so "a\nb" and "a" + NewLine + "b" end
                // up the same.
                text_ = text_.Replace(Environment.NewLine, "\n");
                text_ = text_.Replace("\n", Environment.NewLine);

                // Trailing half-width and full-width spaces are cut.
                text_ = text_.TrimEnd(' ', '　');

                if (cell_.ValueType == ValueType.String)
                {
                    //格納先の文字数を超えていれば、短くして格納する
                    Row row = new Row();
                    // Strings go through Row.LimitInputCheckStr with the cell's definition.
                    text_ = row.LimitInputCheckStr(cell_, text_);
                }
                else
                {
                    // Numbers: commas are removed before and after Row.GetDisplayValue, so the
                    // stored text carries no group separators.
                    text_ = text_.Replace(",", string.Empty);
                    text_ = Row.GetDisplayValue(cell_, text_);
                    text_ = text_.Replace(",", string.Empty);
                    
                    if (cell_.StringNum == false)
                    {
                        // Plain numeric cells store "0" for an empty value.
                        if (text_ == string.Empty)
                        {
                            text_ = "0";
                        }
                    }
                    else
                    {
                        // Numeric-string cells drop a trailing point: "12." becomes "12".
                        if (text_.IndexOf(".") != -1 && text_.IndexOf(".") == (text_.Length - 1))
                        {
                            text_ = text_.Substring(0, text_.Length - 1);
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
        /// 上段・下段の二行からなる文字列を作成する。テキストファイルに無い側は既存の情報を採用する。
        /// </summary>
        /// <param name="upperRowTextExists_">テキストファイルに上段に相当するフィールドが存在するか</param>
        /// <param name="lowerRowTextExists_">テキストファイルに下段に相当するフィールドが存在するか</param>
        /// <param name="upperRowNewText_">テキストファイルから読み込んだ上段の文字列</param>
        /// <param name="lowerRowNewText_">テキストファイルから読み込んだ下段の文字列</param>
        /// <param name="oldData_">既存の情報</param>
        /// <returns>更新後の文字列</returns>
        private string GetMultilineStr_ForSetTextDataProc(bool upperRowTextExists_, bool lowerRowTextExists_, string upperRowNewText_, string lowerRowNewText_, string oldData_)
        {
            if (upperRowTextExists_ || lowerRowTextExists_)
            {
                string[] oldDatas = oldData_.Split(new[] {Environment.NewLine }, StringSplitOptions.None);// 1行ごとに分割する
                string upperRowData = string.Empty, lowerRowData = string.Empty;
                if (upperRowTextExists_)
                {
                    upperRowData = upperRowNewText_;
                }
                else
                {
                    upperRowData = oldDatas.Length > 0 ? oldDatas[0] : string.Empty;
                }
                if (lowerRowTextExists_)
                {
                    lowerRowData = lowerRowNewText_;
                }
                else
                {
                    lowerRowData = oldDatas.Length > 1 ? oldDatas[1] : string.Empty;
                }
                // The lower line is appended only when non-empty: upper "A" with lower "" gives
                // "A", while upper "" with lower "B" gives NewLine + "B".
                return upperRowData + ((lowerRowData != string.Empty) ? ( Environment.NewLine + lowerRowData ) : string.Empty);
            }
            return oldData_;
        }
        #endregion

        #region 出力

        /// <summary>
        /// テキスト出力実行
        /// </summary>
        /// <returns>実行結果。正常にできれば、trueを返す。</returns>

        private bool OutPutExecute()
        {
            // isEnd turns false when a file is declined, the run is cancelled or an exception
            // occurs; it is the method's result.
            bool isEnd = true;
            bool isReplaceAll = false;          //上書き保存確認で「すべて上書きする」を選んだか否か
            System.Text.StringBuilder endFiles = new System.Text.StringBuilder();

            try
            {
                ParameterizedThreadStart pts = null;

                using (DialogProgress1 _dialog = new DialogProgress1())
                {
                    _dialog.Text = "テキストファイルへ出力中";
                    _dialog.SetCopySize("");
                    _dialog.SetCancelButtonVisible(false);
                    _dialog.Worker = pts ?? (pts = new ParameterizedThreadStart(param =>
                     {
                         try
                         {
                             string currentId = "";
                             StringBuilder txtStr = null;
                             string[] identifiers = null;
                             //日付が未入力の場合の出力文字列
                             string hokanStr = "\t";
                             hokanStr += "0年0月0日";
                             hokanStr = "\"" + hokanStr + "\"";

                             // identify counts the checked entries so the bar advances per file;
                             // with four files it shows 25, 50, 75 and 100.
                             int identify = 0;
                             foreach (TextIOTable t_ in IOTable)
                             {
                                 if (t_.CheckBox.Checked)
                                 {
                                     identify++;
                                 }
                             }
                             int current = 0;
                             foreach (TextIOTable t_ in IOTable)
                             {
                                 if (t_.CheckBox.Checked)
                                 {
                                     // "Yes024" is the default answer, so a file that does not
                                     // exist yet is written without asking.
                                     string movetoTableName = "Yes024";
                                     _dialog.SetFileName(t_.FileName + GetExtension());
                                     string filePath = this.lblFileDirectory.Text
                                                        + "\\"
                                                        + t_.FileName
                                                        + GetExtension();
                                     _errFileName = filePath;

                                     // An existing file is asked about only until the user chooses
                                     // to overwrite all.
                                     if (isReplaceAll == false && File.Exists(filePath) == true)
                                     {
                                         //上書き確認
                                         try
                                         {
                                             movetoTableName = _dialog.MessageShow(MessageMan, "HOTEI024"
                                                                            , new string[] { "\"" + t_.FileName + GetExtension() + "\"", this.lblFileDirectory.Text });
                                                                
                                             if (movetoTableName == "AllYes024")
                                             {//全ファイル上書き保存
                                                 isReplaceAll = true;
                                             }
                                         }
                                         catch
                                         {
                                             // If the prompt throws, the file loop ends.
                                             break;
                                         }
                                     }
                                     // "No024" skips this file only; the run goes on but the
                                     // result becomes false.
                                     if (movetoTableName == "No024")
                                     {
                                         isEnd = false;
                                     }
                                     else
                                     {
                                         // Cancel or an empty answer stops the run and clears the
                                         // file list, so no completion message follows, even for
                                         // files already written.
                                         if (movetoTableName == "Cancel024" || movetoTableName == string.Empty)
                                         {
                                             isEnd = false;
                                             endFiles = new System.Text.StringBuilder();
                                             break;
                                         }

                                         //フィルタリング対象テーブルの取得
                                         TextIODef iodef = t_.TextIODef;

                                         txtStr = new StringBuilder();

                                         //ヘッダ行
                                         string title = iodef.Title;

                                         #region チェックボックスによる非表示制御

                                         //給与は税率を出力しない
                                         if (t_.CheckBox.Name == "chkKMESAI1"
                                            || t_.CheckBox.Name == "chkKMESAI2"
                                            || t_.CheckBox.Name == "chkKMESAI3"
                                            || t_.CheckBox.Name == "chkKMESAI4"
                                            || t_.CheckBox.Name == "chkKMESAI5"
                                            || t_.CheckBox.Name == "chkKMESAI6"
                                            || t_.CheckBox.Name == "chkKMESAI7"
                                            || t_.CheckBox.Name == "chkKMESAI8"
                                            || t_.CheckBox.Name == "chkKMESAI9"
                                            || t_.CheckBox.Name == "chkKMESAI10"
                                            || t_.CheckBox.Name == "chkKMESAI11"
                                            || t_.CheckBox.Name == "chkKMESAI12"
                                            || t_.CheckBox.Name == "chkKMESAI13")
                                         {
                                             // Matches the C012 skip further down, so monthly
                                             // salary files have seventeen cells in the header and
                                             // in every data line.
                                             title = title.Replace(",税率,", ",");
                                         }
                                         #endregion

                                         //定義が変わったときだけ、画面定義と識別子を初期化する
                                         if (currentId != iodef.Id)
                                         {
                                             currentId = iodef.Id;
                                             this.SetFormMDI(iodef);
                                             identifiers = iodef.IdentifierOut.Split(',');
                                         }

                                         DataRow kobetuRow = null;

                                         //特別処理：支給月別一覧
                                         if (t_.Id == "TUKIRN")
                                         {
                                             // The monthly list is written transposed. Each line
                                             // is one title of TUKIRN_TITLE_CSV, followed by one
                                             // value per employee in VIEWIDX order and, for
                                             // KOBETU1 items, a total. With two employees a line
                                             // reads "１月・給与,v1,v2,sum". identifiers[i] is paired
                                             // with src0[i], so the title and identifier lists
                                             // need the same 60 entries.
                                             string[] src0 = TUKIRN_TITLE_CSV.Split(',');
                                             for (int i = 0; i < src0.Length; i++)
                                             {
                                                 txtStr.Append(src0[i]);
                                                 // Employees are read in SortCol (VIEWIDX) order for
                                                 // every line, and each employee's KOBETU1 row is the
                                                 // one whose VIEWIDX equals its C1.
                                                 foreach (DataRow kinmuRow in D.T.Tables[iodef.TableName_Main].Select("", iodef.SortCol))
                                                 {
                                                     if (t_.Id == "TUKIRN")
                                                     {
                                                         DB.KSYAIN1Row kinmuRow2 = (DB.KSYAIN1Row)kinmuRow;
                                                         DataRow[] tmps = D.T.Tables[iodef.TableName_Sub].Select("VIEWIDX=" + kinmuRow2.C1, "VIEWIDX");
                                                         if (tmps != null && tmps.Length > 0)
                                                         {
                                                             kobetuRow = tmps[0];
                                                         }
                                                     }
                                                     // t_.Mappings picks the column; the form and the row
                                                     // read from are chosen by the table the column
                                                     // belongs to.
                                                     string mapping = t_.Mappings[identifiers[i]];
                                                     FormMDIBase formMDI = null;
                                                     DataRow readdata = null;
                                                     if (Utility.GetTableName(mapping) == iodef.TableName_Main)
                                                     {
                                                         formMDI = iodef.FormMDI_Main;
                                                         readdata = kinmuRow;
                                                     }
                                                     else
                                                     {
                                                         formMDI = iodef.FormMDI_Sub;
                                                         readdata = kobetuRow;
                                                     }

                                                     string value = string.Empty;

                                                     switch (t_.Mappings[identifiers[i]])
                                                     {
                                                         // The totals columns add a second column: e.g. C154
                                                         // = 300000 and C160 = 50000 print as 350,000, which
                                                         // SetDoubleQuotation then quotes because of the
                                                         // comma.
                                                         case "KOBETU_D_1_C154":
                                                             DB.KOBETU1Row kyuyoGokeiRow = (DB.KOBETU1Row)readdata;
                                                             value += (kyuyoGokeiRow.C154 + kyuyoGokeiRow.C160).ToString("N0");
                                                             value = GetOutTextEx(value, null, readdata);
                                                             value = SetDoubleQuotation(value, null);
                                                             break;
                                                         case "KOBETU_D_1_C174":
                                                             DB.KOBETU1Row syahoGokeiRow = (DB.KOBETU1Row)readdata;
                                                             value += (syahoGokeiRow.C174 + syahoGokeiRow.C180).ToString("N0");
                                                             value = GetOutTextEx(value, null, readdata);
                                                             value = SetDoubleQuotation(value, null);
                                                             break;
                                                         case "KOBETU_D_1_C244":
                                                             DB.KOBETU1Row gensenGokeiRow = (DB.KOBETU1Row)readdata;
                                                             value += (gensenGokeiRow.C244 + gensenGokeiRow.C250).ToString("N0");
                                                             value = GetOutTextEx(value, null, readdata);
                                                             value = SetDoubleQuotation(value, null);
                                                             break;
                                                         default:
                                                             // Other values are formatted through the cell
                                                             // definition with Row.GetDisplayValue, then quoted
                                                             // when needed.
                                                             Cell c = formMDI.GetCell(t_.TextIODef.Mappings[identifiers[i]]);
                                                             value += Row.GetDisplayValue(c, readdata[Utility.GetColumnName(mapping)].ToString());
                                                             value = GetOutTextEx(value, c, readdata);
                                                             value = SetDoubleQuotation(value, c);
                                                             break;
                                                     }


                                                     // Each value is preceded by the separator, since the
                                                     // title cell already starts the line.
                                                     value = GetFileType() == FileType.CSV ? "," + value : "\t" + value;
                                                     txtStr.Append(value);
                                                 }
                                                 // A total cell follows only when there is at least
                                                 // one employee.
                                                 if (D.T.Tables[iodef.TableName_Main].Select("", iodef.SortCol).Length > 0)
                                                 {
                                                     // For KOBETU1 columns the total is DataTable.Compute
                                                     // over the whole KOBETU1 table, an empty result
                                                     // counting as 0; the three totals columns again add
                                                     // C160, C180 or C250.
                                                     if (Utility.GetTableName(t_.Mappings[identifiers[i]]) == iodef.TableName_Sub)
                                                     {
                                                         decimal sum = 0;
                                                         string assemble = string.Empty;
                                                         switch (t_.Mappings[identifiers[i]])
                                                         {
                                                             case "KOBETU_D_1_C154":
                                                                 sum = D.T.Tables[iodef.TableName_Sub].Compute("SUM(C154)", null) == DBNull.Value ? 0 : (decimal)D.T.Tables[iodef.TableName_Sub].Compute("SUM(C154)", null);
                                                                 sum += D.T.Tables[iodef.TableName_Sub].Compute("SUM(C160)", null) == DBNull.Value ? 0 : (decimal)D.T.Tables[iodef.TableName_Sub].Compute("SUM(C160)", null);
                                                                 break;
                                                             case "KOBETU_D_1_C174":
                                                                 sum = D.T.Tables[iodef.TableName_Sub].Compute("SUM(C174)", null) == DBNull.Value ? 0 : (decimal)D.T.Tables[iodef.TableName_Sub].Compute("SUM(C174)", null);
                                                                 sum += D.T.Tables[iodef.TableName_Sub].Compute("SUM(C180)", null) == DBNull.Value ? 0 : (decimal)D.T.Tables[iodef.TableName_Sub].Compute("SUM(C180)", null);
                                                                 break;
                                                             case "KOBETU_D_1_C244":
                                                                 sum = D.T.Tables[iodef.TableName_Sub].Compute("SUM(C244)", null) == DBNull.Value ? 0 : (decimal)D.T.Tables[iodef.TableName_Sub].Compute("SUM(C244)", null);
                                                                 sum += D.T.Tables[iodef.TableName_Sub].Compute("SUM(C250)", null) == DBNull.Value ? 0 : (decimal)D.T.Tables[iodef.TableName_Sub].Compute("SUM(C250)", null);
                                                                 break;
                                                             default:
                                                                 sum = D.T.Tables[iodef.TableName_Sub].Compute(string.Format("SUM({0})", Utility.GetColumnName(t_.Mappings[identifiers[i]])), null) == DBNull.Value
                                                                         ? 0
                                                                         : (decimal)D.T.Tables[iodef.TableName_Sub].Compute(string.Format("SUM({0})", Utility.GetColumnName(t_.Mappings[identifiers[i]])), null);
                                                                 break;
                                                         }
                                                         // Example: a sum of 1234567 is formatted as
                                                         // 1,234,567 and then quoted.
                                                         assemble = sum.ToString("N0");
                                                         assemble = SetDoubleQuotation(assemble, null);
                                                         assemble = GetFileType() == FileType.CSV ? "," + assemble : "\t" + assemble;
                                                         txtStr.Append(assemble);
                                                     }
                                                     else if (t_.Mappings[identifiers[i]] == "KSYAIN_D_1_C14")
                                                     {
                                                         // The 氏名 line gets 合計 as the heading of the totals
                                                         // column; the No. and 所属 lines get nothing there.
                                                         txtStr.Append(GetFileType() == FileType.CSV ? "," + "合計" : "\t" + "合計");
                                                     }
                                                 }
                                                 txtStr.Append(Environment.NewLine);
                                             }
                                         }
                                         else
                                         {
                                             // A header line, then one line per main row in
                                             // SortCol order.
                                             txtStr.Append(GetFileType() == FileType.CSV
                                                  ? title
                                                  : title.Replace(',', '\t'));
                                             txtStr.Append(Environment.NewLine);
                                             foreach (DataRow mainRow in D.T.Tables[iodef.TableName_Main].Select("", iodef.SortCol))
                                             {
                                                 // For employees, the KOBETU2 row with VIEWIDX equal
                                                 // to the employee's C1 supplies the KOBETU columns.
                                                 if (t_.Id == "KSYAIN")
                                                 {
                                                     DB.KSYAIN1Row ksyain1Row = (DB.KSYAIN1Row)mainRow;
                                                     DataRow[] tmps = D.T.Tables[iodef.TableName_Sub].Select("VIEWIDX=" + ksyain1Row.C1, "VIEWIDX");
                                                     if (tmps != null && tmps.Length > 0)
                                                     {
                                                         kobetuRow = tmps[0];
                                                     }
                                                 }
                                                 // isFirst keeps the first value from being preceded
                                                 // by a separator.
                                                 bool isFirst = true;
                                                 foreach (string identifier in identifiers)
                                                 {
                                                     string mapping = t_.Mappings[identifier];
                                                     FormMDIBase formMDI = null;
                                                     DataRow readdata = null;
                                                     if (Utility.GetTableName(mapping) == iodef.TableName_Main)
                                                     {
                                                         formMDI = iodef.FormMDI_Main;
                                                         readdata = mainRow;
                                                     }
                                                     else
                                                     {
                                                         formMDI = iodef.FormMDI_Sub;
                                                         readdata = kobetuRow;
                                                     }

                                                     string value = string.Empty;
                                                     switch (t_.TextIODef.Mappings[identifier])
                                                     {
                                                         //税率は賞与のみ出力する
                                                         case "KMESAI_D_1_C2":
                                                             // For bonus periods the rate comes from the period's
                                                             // own column, formatted through an integer-type
                                                             // cell; monthly periods leave the column out with
                                                             // continue, which also leaves isFirst unchanged.
                                                             if (t_.CheckBox.Name == "chkKMESAI14"
                                                                 || t_.CheckBox.Name == "chkKMESAI15"
                                                                 || t_.CheckBox.Name == "chkKMESAI16"
                                                                 || t_.CheckBox.Name == "chkKMESAI17"
                                                                 || t_.CheckBox.Name == "chkKMESAI18")
                                                             {
                                                                 Cell c = formMDI.GetCell(t_.TextIODef.Mappings[identifier]);
                                                                 c.ValueType = ValueType.Int;
                                                                 value += Row.GetDisplayValue(c, readdata[Utility.GetColumnName(mapping)].ToString());
                                                                 break;
                                                             }
                                                             continue;
                                                         case "KSITYO_D_1_C12":
                                                         case "KSITYO_D_1_C13":
                                                         case "KSYAIN_D_1_C16":
                                                         case "KSYAIN_D_1_C17":
                                                         case "KJUKYU_D_1_C12":
                                                         case "KJUKYU_D_1_C13":
                                                         case "KFUDOU_D_1_C12":
                                                         case "KFUDOU_D_1_C13":
                                                             // These values are always quoted and, when not
                                                             // empty, start with a tab inside the quotes; the
                                                             // read side strips tabs, so a value v written as
                                                             // quote, tab, v, quote reads back as v.
                                                             Cell c2 = formMDI.GetCell(t_.TextIODef.Mappings[identifier]);
                                                             value += Row.GetDisplayValue(c2, readdata[Utility.GetColumnName(mapping)].ToString());
                                                             if (value != "")
                                                             {
                                                                 value = "\t" + value;
                                                             }
                                                             value = "\"" + value + "\"";
                                                             break;
                                                         case "KOBETU_D_2_C402":
                                                             DB.KOBETU2Row dr = (DB.KOBETU2Row)readdata;
                                                             string nengo = "";
                                                             // The era letter becomes its full name (明→明治 …
                                                             // 令→令和); any other value, empty included, becomes a
                                                             // tab.
                                                             switch (dr.C402)
                                                             {
                                                                 case "明":
                                                                     nengo = "明治";
                                                                     break;
                                                                 case "大":
                                                                     nengo = "大正";
                                                                     break;
                                                                 case "昭":
                                                                     nengo = "昭和";
                                                                     break;
                                                                 case "平":
                                                                     nengo = "平成";
                                                                     break;
                                                                 case "令":
                                                                     nengo = "令和";
                                                                     break;
                                                                 default:
                                                                     nengo = "\t";
                                                                     break;
                                                             }
                                                             // Example: 昭, 45, 1, 2 gives the quoted text
                                                             // 昭和45年1月2日, while an empty date equals hokanStr and
                                                             // is written as an empty field.
                                                             value = nengo + dr.C403 + "年" + dr.C404 + "月" + dr.C405 + "日";

                                                             value = "\"" + value + "\"";
                                                             if (value == hokanStr)
                                                             {
                                                                 value = "";
                                                             }
                                                             break;
                                                         // B019 is built the same way from C32 (era), C25,
                                                         // C26 and C27.
                                                         case "KSYAIN_D_1_C25":
                                                             DB.KSYAIN1Row sr = (DB.KSYAIN1Row)readdata;
                                                             string nengo2 = "";
                                                             switch (sr.C32)
                                                             {
                                                                 case "明":
                                                                     nengo2 = "明治";
                                                                     break;
                                                                 case "大":
                                                                     nengo2 = "大正";
                                                                     break;
                                                                 case "昭":
                                                                     nengo2 = "昭和";
                                                                     break;
                                                                 case "平":
                                                                     nengo2 = "平成";
                                                                     break;
                                                                 case "令":
                                                                     nengo2 = "令和";
                                                                     break;
                                                                 default:
                                                                     nengo2 = "\t";
                                                                     break;
                                                             }
                                                             value = nengo2 + sr.C25 + "年" + sr.C26 + "月" + sr.C27 + "日";
                                                             value = "\"" + value + "\"";
                                                             if (value == hokanStr)
                                                             {
                                                                 value = "";
                                                             }
                                                             break;
                                                         // B020 is built the same way from C33 (era), C28,
                                                         // C29 and C30.
                                                         case "KSYAIN_D_1_C28":
                                                             DB.KSYAIN1Row sr2 = (DB.KSYAIN1Row)readdata;
                                                             string nengo3 = "";
                                                             switch (sr2.C33)
                                                             {
                                                                 case "明":
                                                                     nengo3 = "明治";
                                                                     break;
                                                                 case "大":
                                                                     nengo3 = "大正";
                                                                     break;
                                                                 case "昭":
                                                                     nengo3 = "昭和";
                                                                     break;
                                                                 case "平":
                                                                     nengo3 = "平成";
                                                                     break;
                                                                 case "令":
                                                                     nengo3 = "令和";
                                                                     break;
                                                                 default:
                                                                     nengo3 = "\t";
                                                                     break;
                                                             }
                                                             value = nengo3 + sr2.C28 + "年" + sr2.C29 + "月" + sr2.C30 + "日";
                                                             value = "\"" + value + "\"";
                                                             if (value == hokanStr)
                                                             {
                                                                 value = "";
                                                             }
                                                             break;
                                                         case "KSYAIN_D_1_C23":
                                                             DB.KSYAIN1Row sr3 = (DB.KSYAIN1Row)readdata;
                                                             // B012 is written as its raw number.
                                                             value = sr3.C23.ToString();
                                                             break;
                                                         case "KSITYO_D_1_C15":
                                                         case "KSYAIN_D_1_C18":
                                                         case "KSITYO_D_1_C14":
                                                             //上段・下段の二行からなる項目
                                                             string[] textLines = readdata[Utility.GetColumnName(mapping)].ToString().Split(new[] { Environment.NewLine }, System.StringSplitOptions.None);
                                                             if (textLines.Length < 2)
                                                             {
                                                                 textLines = readdata[Utility.GetColumnName(mapping)].ToString().Split(new[] { "\n" }, System.StringSplitOptions.None);
                                                             }

                                                             switch (identifier)
                                                             {
                                                                 case "A005":
                                                                 case "B008":
                                                                 case "A004":
                                                                     value = (textLines.Length > 0) ? textLines[0] : string.Empty;
                                                                     break;
                                                                 case "A006":
                                                                 case "B009":
                                                                 case "A007":
                                                                     value = (textLines.Length > 1) ? textLines[1] : string.Empty;
                                                                     break;
                                                             }
                                                             break;
                                                         default:
                                                             // Default: formatted through the cell definition,
                                                             // then passed through GetOutTextEx and
                                                             // SetDoubleQuotation.
                                                             Cell c3 = formMDI.GetCell(t_.TextIODef.Mappings[identifier]);
                                                             value += Row.GetDisplayValue(c3, readdata[Utility.GetColumnName(mapping)].ToString());
                                                             value = GetOutTextEx(value, c3, readdata);
                                                             value = SetDoubleQuotation(value, c3);
                                                             break;
                                                     }

                                                     if (!isFirst)
                                                     {
                                                         value = GetFileType() == FileType.CSV ? "," + value : "\t" + value;
                                                     }
                                                     txtStr.Append(value);
                                                     isFirst = false;
                                                 }
                                                 txtStr.Append(Environment.NewLine);
                                             }
                                         }

                                         // The text always holds at least the header, so every
                                         // selected and confirmed file is written.
                                         if (!string.IsNullOrEmpty(txtStr.ToString()))
                                         {
                                             // The file is overwritten (append false) in UTF-8 or
                                             // Shift_JIS per the same setting the read uses; with
                                             // Encoding.UTF8 the StreamWriter writes a byte order
                                             // mark first.
                                             using (StreamWriter writer = new StreamWriter(filePath, false, ConfigManager.GetInstance().Setting.TextEncoding == (int)TextEncodings.UTF8 ? System.Text.Encoding.UTF8 : System.Text.Encoding.GetEncoding("Shift_JIS")))
                                             {
                                                 writer.Write((object)txtStr);
                                                 if (!string.IsNullOrEmpty(endFiles.ToString()))
                                                 {
                                                     endFiles.Append(",");
                                                 }
                                                 endFiles.Append(t_.FileName + GetExtension());
                                             }
                                         }
                                     }
                                     current++;
                                     _dialog.SetPosition(current < identify ? current * 100 / identify : 100);
                                 }
                             }
                             _dialog.DialogResult = DialogResult.OK;
                         }
                         catch (Exception ex)
                         {
                             isEnd = false;
                             endFiles = new System.Text.StringBuilder();
                             // HOTEI022 is the general message; LambdaException.JudgmentException
                             // with ExceptionSituation.FileOutput can select another code.
                             string messageCode = "HOTEI022";
                             LambdaException lex = new LambdaException("", ex);
                             switch (lex.JudgmentException(ExceptionSituation.FileOutput))
                             {
                                 case "M17":
                                     messageCode = "HOTEI018";
                                     break;
                                 case "M18":
                                     messageCode = "HOTEI019";
                                     break;
                                 case "M19":
                                     messageCode = "HOTEI020";
                                     break;
                                 case "M20":
                                     messageCode = "HOTEI021";
                                     //作成途中の空ファイルを削除する
                                     try
                                     {
                                         // For M20 a zero-length file left at _errFileName is
                                         // deleted; any failure while deleting is ignored.
                                         FileInfo fileInfo = new FileInfo(_errFileName);
                                         if (fileInfo.Exists && fileInfo.Length == 0L)
                                         {
                                             fileInfo.Delete();
                                         }
                                     }
                                     catch
                                     {
                                     }
                                     break;
                             }
                             MessageMan.IsDetailMessageDisp = true;
                             _dialog.MessageShow(MessageMan, messageCode, new string[] { ex.Message, lex.GetExceptionDetailString() });
                             MessageMan.IsDetailMessageDisp = false;
                             _dialog.DialogResult = DialogResult.Cancel;
                         }
                     }));
                    _dialog.ShowDialog();
                }

                // Only when some file was written: save the folder, redraw the main window's child
                // forms and report the files with HOTEI023.
                if (!string.IsNullOrEmpty(endFiles.ToString()))
                {
                    Lambda.ConfigManager.GetInstance().Setting.InputDirectory = lblFileDirectory.Text;
                    //FormMainの更新
                    (Sender as FormMain).RedrawMDIChildren();
                    MessageMan.MessageShow("HOTEI023", endFiles.ToString(), this.lblFileDirectory.Text);
                }
            }
            catch
            {
            }
            return isEnd;
        }

        /// <summary>
        /// 出力用テキストの拡張処理。
        /// </summary>
        /// <param name="text_"></param>
        /// <param name="c_"></param>
        /// <param name="r_"></param>
        /// <returns></returns>
        private string GetOutTextEx(string text_, Cell c_, DataRow r_)
        {
            // Quotes inside a value are doubled only when it also contains a comma, e.g. a,"b
            // becomes a,""b, which SetDoubleQuotation then encloses. The cell and row arguments
            // are not read.
            if (text_.IndexOf(",") != -1)
            {
                //ダブルクォーテーション
                text_ = text_.Replace("\"", "\"\"");
            }
            return text_;
        }
        /// <summary>
        /// CSV用 ダブルクォーテーション囲み
        /// </summary>
        /// <param name="text_"></param>
        /// <returns></returns>
        private string SetDoubleQuotation(string text_, Cell cell_)
        {
            bool IsNeedDQ = false;
            // A value containing a tab, a line break or a comma is enclosed in quotes: 1,234
            // becomes "1,234", while 1234 stays bare. The rule is the same in CSV and text mode.
            if (text_.IndexOf("\t") != -1 || text_.IndexOf(Environment.NewLine) != -1 || text_.IndexOf(",") != -1)
            {
                IsNeedDQ = true;
            }
            if (IsNeedDQ)
            {
                text_ = "\"" + text_ + "\"";
            }

            return text_;
        }

        #endregion

        #region チェック

        /// <summary>
        /// 処理対象のチェックボックスにチェックがあるか確認。
        /// </summary>
        /// <returns></returns>
        private bool IsProcessingData()
        {
            // True as soon as one entry's box is checked, in either mode.
            bool go = false;
            foreach (TextIOTable t_ in IOTable)
            {
                if (t_.CheckBox.Checked)
                {
                    go = true;
                    break;
                }
            }
            return go;
        }
        /// <summary>
        /// フォルダ・ファイルの存在をチェック。
        /// </summary>
        /// <returns>true：存在する、false：存在しない</returns>
        private bool CheckFolderAndFileExists()
        {
            // The folder must exist in both modes (HOTEI035); on read each checked file must also
            // still exist (HOTEI036), since files may have gone after InputSetting ran.
            if (Directory.Exists(lblFileDirectory.Text) == false)
            {
                MessageMan.MessageShow("HOTEI035", this.lblFileDirectory.Text);
                return false;
            }
            if (Type == TextIO.読込)
            {
                foreach (TextIOTable t_ in IOTable)
                {
                    string fullfilePath = this.lblFileDirectory.Text
                                            + "\\"
                                            + t_.FileName
                                            + GetExtension();
                    if (t_.CheckBox.Checked && File.Exists(fullfilePath) == false)
                    {
                        MessageMan.MessageShow("HOTEI036");
                        return false;
                    }
                }
            }
            return true;
        }

        #endregion

        #endregion

        #region 画面関数

        /// <summary>
        /// ファイル形式変更
        /// </summary>
        private void DataTypeChange()
        {
            // Output mode keeps the current selection when the format changes.
            if (Type == TextIO.読込)
            {
                InputSetting();
            }
        }

        /// <summary>
        /// ファイル形式を取得
        /// </summary>
        /// <returns></returns>
        private FileType GetFileType()
        {
            // The CSV radio button alone decides; any other state means TAB.
            if (this.rdoFileTypeCSV.Checked)
            {
                return FileType.CSV;
            }
            return FileType.TAB;
        }

        /// <summary>
        /// ファイル形式の区切り文字を取得
        /// </summary>
        /// <returns></returns>
        private string GetSeparator()
        {
            return (GetFileType() == FileType.CSV) ? "," : "\t";
        }
        /// <summary>
        /// ファイルの拡張子を取得
        /// </summary>
        /// <returns></returns>
        private string GetExtension()
        {
            // Extension used for every path built in this form: .csv or .txt.
            return (GetFileType() == FileType.CSV) ? ".csv" : ".txt";
        }
        /// <summary>
        /// テーブルの名前を取得
        /// </summary>
        /// <param name="id_"></param>
        /// <returns></returns>
        private string GetTableName(string id_)
        {
            return id_ + "1";
        }
        /// <summary>
        /// Creates, once per definition, the form objects whose cells describe its columns; later
        /// calls return at once. KSYAIN and TUKIRN both get a KSYAIN main form and a KOBETU sub
        /// form, with KOBETU2 and KOBETU1 as their sub tables respectively.
        /// </summary>
        private void SetFormMDI(TextIODef iodef_)
        {
            if (iodef_.FormMDI_Main != null)
            {
                return;
            }
            try
            {
                switch (iodef_.Id)
                {
                    case "KSITYO":
                        iodef_.FormMDI_Main = new Table_KSITYO_2();
                        iodef_.TableName_Main = "KSITYO1";
                        iodef_.SortCol = "VIEWIDX";
                        break;
                    case "KSYAIN":
                        iodef_.FormMDI_Main = new Table_KSYAIN();
                        iodef_.TableName_Main = "KSYAIN1";
                        iodef_.SortCol = "VIEWIDX";

                        iodef_.FormMDI_Sub = new Table_KOBETU();
                        iodef_.TableName_Sub = "KOBETU2";
                        break;
                    case "KMESAI":
                        iodef_.FormMDI_Main = new Table_KMESAI();
                        iodef_.TableName_Main = "KMESAI1";
                        // Salary rows are written in C1 order, the other files in VIEWIDX order.
                        iodef_.SortCol = "C1";
                        break;
                    case "KJUKYU":
                        iodef_.FormMDI_Main = new Table_KJUKYU();
                        iodef_.TableName_Main = "KJUKYU1";
                        iodef_.SortCol = "VIEWIDX";
                        break;
                    case "KFUDOU":
                        iodef_.FormMDI_Main = new Table_KFUDOU();
                        iodef_.TableName_Main = "KFUDOU1";
                        iodef_.SortCol = "VIEWIDX";
                        break;
                    case "TUKIRN":
                        iodef_.FormMDI_Main = new Table_KSYAIN();
                        iodef_.TableName_Main = "KSYAIN1";
                        iodef_.SortCol = "VIEWIDX";
                        iodef_.FormMDI_Sub = new Table_KOBETU();
                        iodef_.TableName_Sub = "KOBETU1";
                        break;
                }

                // The row list of the main form, and of the sub form when there is one, is cleared
                // and built again through RowSetting from the form's own controls.
                iodef_.FormMDI_Main.RowList.Clear();
                iodef_.FormMDI_Main.RowSetting(iodef_.FormMDI_Main.Controls);
                if (iodef_.FormMDI_Sub != null)
                {
                    iodef_.FormMDI_Sub.RowList.Clear();
                    iodef_.FormMDI_Sub.RowSetting(iodef_.FormMDI_Sub.Controls);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Like GetIdentifierAndTitleForErrMsg but for one identifier; an identifier not in
        /// IdentifierOut gives an empty title.
        /// </summary>
        private string GetColumnTitleFromIdentifier(string s_, TextIODef def_)
        {
            string Title = string.Empty;
            int identify = -1;
            string[] keys = def_.IdentifierOut.Split(',');
            identify = Array.IndexOf(keys, s_);
            if (identify >= 0)
            {
                string[] titles = def_.Title.Split(',');
                Title = titles[identify];
            }
            return Title;
        }
        /// <summary>
        /// Returns the field number for one identifier cell, or an empty string for blank cells,
        /// for ids with no read mapping (KJUKYU, KFUDOU, TUKIRN) and for unknown identifiers. For
        /// salary files the check box selects the period, e.g. C003 in chkKMESAI2's file gives
        /// KMESAI_D_1_C1401.
        /// </summary>
        private string GetFieldNo(string id_, string identifier_, CheckBox chk_ = null)
        {
            string fno = string.Empty;

            if (identifier_.Trim() == string.Empty)
            {
                return string.Empty;
            }
            try
            {
                List<string[,]> maps = new List<string[,]>();
                switch (id_)
                {
                    case "KSITYO":
                        maps.Add(KSITYO_MAPPING);
                        break;
                    case "KSYAIN":
                        maps.Add(KSYAIN_KSYAIN_MAPPING);
                        maps.Add(KSYAIN_KOBETU_MAPPING);
                        break;
                    case "KMESAI":
                        maps.Add(KMESAI_KSYAIN_MAPPING);
                        maps.Add(KMESAI_KMESAI_MAPPING(chk_, false));
                        break;
                }

                int index;
                foreach (string[,] map in maps)
                {
                    // Length / 2 is the row count of the two-column array; the first match in the
                    // first map that has one wins.
                    for (index = 0; index < map.Length / 2; index++)
                    {
                        if (identifier_ == map[index, 0])
                        {
                            fno = map[index, 1];
                            break;
                        }
                    }
                    if (fno != string.Empty)
                    {
                        break;
                    }
                }
            }
            catch
            {
            }
            return fno;
        }

        #endregion

        #region 画面イベント


        /// <summary>
        /// OKボタン処理。
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // A read is skipped when D.IsReadOnly is set; output always runs.
            if (!D.IsReadOnly || Type != TextIO.読込)
            {
                IsEnd = Execute();

                if (IsEnd)
                {
                    // A successful run sets D.Modified.
                    D.Modified = true;
                }
            }

            // When the read is skipped IsEnd keeps its previous value, true at first, so the form
            // closes with OK; since buttonOK's DialogResult is None in the designer, the form
            // stays open whenever IsEnd is false.
            if (IsEnd)
            {
                base.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// キャンセルボタン処理。
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// フォームクローズ時処理。
        /// </summary>
        private void FormTextIO_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
        /// <summary>
        /// フォームクローズ後処理。呼出元フォームの所有から外す。
        /// </summary>
        private void FormTextIO_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Removes this form from FormMain's owned forms; exceptions are ignored.
                if (Sender is FormMain)
                {
                    (Sender as FormMain).RemoveOwnedForm(this);
                }
            }
            catch { }
            return;
        }
        /// <summary>
        /// 給与の全選択
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkKMESAIAll_Click(object sender, EventArgs e)
        {
            // Bound to CheckedChanged, so it also runs when code sets Checked. Checking 全選択 checks
            // every enabled salary box.
            if (chkKMESAIAll.Checked)
            {
                foreach (CheckBox kmesaiCheckBox in this.KMESAICheckBoxList)
                {
                    if (kmesaiCheckBox.Enabled)
                    {
                        kmesaiCheckBox.Checked = true;
                    }
                }
            }
            else
            {
                //全チェック状態の時にこのボタンを押した場合（=全チェック外し）だけ動作
                if (this.isKMESAICheckBoxAllChecked())
                {
                    // Unchecking clears all boxes only when every enabled box is checked; when
                    // chkKMESAI_Click unchecks 全選択 because one box was cleared, this test fails
                    // and the other boxes keep their state.
                    foreach (CheckBox kmesaiCheckBox in this.KMESAICheckBoxList)
                    {
                        kmesaiCheckBox.Checked = false;
                    }
                }
            }
        }

        /// <summary>
        /// 給与の全選択処理判定
        /// </summary>
        /// <returns></returns>
        private bool isKMESAICheckBoxAllChecked()
        {
            // Disabled boxes are ignored; with every box disabled the result is true.
            bool ret = true;
            foreach (CheckBox kmesaiCheckBox in this.KMESAICheckBoxList)
            {
                if (kmesaiCheckBox.Enabled && !kmesaiCheckBox.Checked)
                {
                    ret = false;
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// 給与のチェックボックスがすべて使用不可かの判定
        /// </summary>
        /// <returns></returns>
        private bool isKMESAICheckBoxAllDisabled()
        {
            // True only when no salary box is enabled; InputSetting uses this to switch the whole
            // salary area off.
            bool ret = true;
            foreach (CheckBox kmesaiCheckBox in this.KMESAICheckBoxList)
            {
                if (kmesaiCheckBox.Enabled)
                {
                    ret = false;
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// 給与の個別チェックボックスのチェック後の判定処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkKMESAI_Click(object sender, EventArgs e)
        {
            //個別チェック後の状態が全チェック状態になったら全選択を書き換える
            if (isKMESAICheckBoxAllChecked())
            {
                // Setting 全選択 here fires chkKMESAIAll_Click; checking it changes no box, since all
                // enabled ones are already checked.
                chkKMESAIAll.Checked = true;
            }
            else
            {
                chkKMESAIAll.Checked = false;
            }
        }

        /// <summary>
        /// フォルダ変更ボタンの位置調整
        /// </summary>
        private void panel1_Resize(object sender, EventArgs e)
        {
            // Centres the folder button vertically: a 112-pixel panel and a 30-pixel button give
            // Top 41.
            btnChangeFolder.Top = (panel1.Height - btnChangeFolder.Height) / 2;
        }
        /// <summary>
        /// 形崩れを直す
        /// </summary>
        private void FormTextIO_Shown(object sender, EventArgs e)
        {
            // The same centring, applied once the form is first shown.
            btnChangeFolder.Top = (panel1.Height - btnChangeFolder.Height) / 2;
        }
        #endregion

        #region データ行クラス

        /// <summary>
        /// Holder returned by GetDBRows; SetTextDataToDataRow casts the object back according to
        /// t_.Id.
        /// </summary>
        private class KSITYO_DataRows
        {
            public DB.KSITYO1Row KSITYO1Row { get; set; }
        }

        /// <summary>
        /// The employee row and the KOBETU2 row with the same VIEWIDX.
        /// </summary>
        private class KSYAIN_DataRows
        {
            public DB.KSYAIN1Row KSYAIN1Row { get; set; }
            public DB.KOBETU2Row KOBETU2Row { get; set; }
        }

        /// <summary>
        /// The employee row, used only to find the salary row with VIEWIDX equal to its C1.
        /// </summary>
        private class KMESAI_DataRows
        {
            public DB.KSYAIN1Row KSYAIN1Row { get; set; }
            public DB.KMESAI1Row KMESAI1Row { get; set; }
        }

        #endregion

        #region デザイナ

        /// <summary>
        /// Disposes the designer's component container before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. buttonOK's DialogResult is None, so only buttonOK_Click closes the
        /// form; both format radio buttons call rdoFileType_Click, chkKMESAIAll is bound through
        /// CheckedChanged, and the texts set here are the read-mode ones that OutPutSetting
        /// replaces.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("ヘルプを表示します", Infragistics.Win.ToolTipImage.Default, "ヘルプ", Infragistics.Win.DefaultableBoolean.Default);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTextIO));
            this.grpFileFolder = new System.Windows.Forms.GroupBox();
            this.lblFileDirectory = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnChangeFolder = new System.Windows.Forms.Button();
            this.grpLoadOption = new System.Windows.Forms.GroupBox();
            this.chkDelDataBeforeReadFile = new System.Windows.Forms.CheckBox();
            this.grpReadableData = new System.Windows.Forms.GroupBox();
            this.grpReadableData_Kyuyo = new System.Windows.Forms.GroupBox();
            this.chkKMESAIAll = new System.Windows.Forms.CheckBox();
            this.chkKMESAI18 = new System.Windows.Forms.CheckBox();
            this.chkKMESAI17 = new System.Windows.Forms.CheckBox();
            this.chkKMESAI16 = new System.Windows.Forms.CheckBox();
            this.chkKMESAI15 = new System.Windows.Forms.CheckBox();
            this.chkKMESAI14 = new System.Windows.Forms.CheckBox();
            this.chkKMESAI13 = new System.Windows.Forms.CheckBox();
            this.chkKMESAI12 = new System.Windows.Forms.CheckBox();
            this.chkKMESAI11 = new System.Windows.Forms.CheckBox();
            this.chkKMESAI10 = new System.Windows.Forms.CheckBox();
            this.chkKMESAI9 = new System.Windows.Forms.CheckBox();
            this.chkKMESAI8 = new System.Windows.Forms.CheckBox();
            this.chkKMESAI7 = new System.Windows.Forms.CheckBox();
            this.chkKMESAI6 = new System.Windows.Forms.CheckBox();
            this.chkKMESAI5 = new System.Windows.Forms.CheckBox();
            this.chkKMESAI4 = new System.Windows.Forms.CheckBox();
            this.chkKMESAI3 = new System.Windows.Forms.CheckBox();
            this.chkKMESAI2 = new System.Windows.Forms.CheckBox();
            this.chkKMESAI1 = new System.Windows.Forms.CheckBox();
            this.chkTUKIRN = new System.Windows.Forms.CheckBox();
            this.chkKFUDOU = new System.Windows.Forms.CheckBox();
            this.chkKJUKYU = new System.Windows.Forms.CheckBox();
            this.chkKSYAIN = new System.Windows.Forms.CheckBox();
            this.chkKSITYO = new System.Windows.Forms.CheckBox();
            this.grpFileType = new System.Windows.Forms.GroupBox();
            this.rdoFileTypeText = new System.Windows.Forms.RadioButton();
            this.rdoFileTypeCSV = new System.Windows.Forms.RadioButton();
            this.folderDialog = new System.Windows.Forms.FolderBrowserDialog();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox7)).BeginInit();
            this.ultraGroupBox7.SuspendLayout();
            this.grpFileFolder.SuspendLayout();
            this.panel1.SuspendLayout();
            this.grpLoadOption.SuspendLayout();
            this.grpReadableData.SuspendLayout();
            this.grpReadableData_Kyuyo.SuspendLayout();
            this.grpFileType.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.ContentPadding.Bottom = 2;
            this.ultraGroupBox1.ContentPadding.Left = 7;
            this.ultraGroupBox1.ContentPadding.Right = 7;
            this.ultraGroupBox1.ContentPadding.Top = 2;
            this.ultraGroupBox1.Controls.Add(this.grpFileFolder);
            this.ultraGroupBox1.Controls.Add(this.grpLoadOption);
            this.ultraGroupBox1.Controls.Add(this.grpReadableData);
            this.ultraGroupBox1.Controls.Add(this.grpFileType);
            this.ultraGroupBox1.Size = new System.Drawing.Size(714, 454);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(598, 12);
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonOK.Location = new System.Drawing.Point(487, 12);
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonHelp
            // 
            ultraToolTipInfo1.ToolTipText = "ヘルプを表示します";
            ultraToolTipInfo1.ToolTipTitle = "ヘルプ";
            this.ultraToolTipManagerBase.SetUltraToolTip(this.buttonHelp, ultraToolTipInfo1);
            // 
            // titleLabel
            // 
            this.titleLabel.Size = new System.Drawing.Size(714, 38);
            this.titleLabel.Text = "テキストファイルの読込";
            // 
            // ultraGroupBox7
            // 
            this.ultraGroupBox7.Location = new System.Drawing.Point(0, 492);
            this.ultraGroupBox7.Size = new System.Drawing.Size(714, 50);
            this.ultraGroupBox7.TabIndex = 4;
            // 
            // grpFileFolder
            // 
            this.grpFileFolder.BackColor = System.Drawing.Color.Transparent;
            this.grpFileFolder.Controls.Add(this.lblFileDirectory);
            this.grpFileFolder.Controls.Add(this.panel1);
            this.grpFileFolder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpFileFolder.Location = new System.Drawing.Point(8, 267);
            this.grpFileFolder.Name = "grpFileFolder";
            this.grpFileFolder.Size = new System.Drawing.Size(698, 138);
            this.grpFileFolder.TabIndex = 2;
            this.grpFileFolder.TabStop = false;
            this.grpFileFolder.Text = "読込元フォルダ";
            // 
            // lblFileDirectory
            // 
            this.lblFileDirectory.AutoEllipsis = true;
            this.lblFileDirectory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFileDirectory.Location = new System.Drawing.Point(140, 23);
            this.lblFileDirectory.Name = "lblFileDirectory";
            this.lblFileDirectory.Size = new System.Drawing.Size(555, 112);
            this.lblFileDirectory.TabIndex = 1;
            this.lblFileDirectory.Text = resources.GetString("lblFileDirectory.Text");
            this.lblFileDirectory.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnChangeFolder);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(3, 23);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(137, 112);
            this.panel1.TabIndex = 2;
            this.panel1.Resize += new System.EventHandler(this.panel1_Resize);
            // 
            // btnChangeFolder
            // 
            this.btnChangeFolder.Location = new System.Drawing.Point(6, 40);
            this.btnChangeFolder.MaximumSize = new System.Drawing.Size(126, 30);
            this.btnChangeFolder.Name = "btnChangeFolder";
            this.btnChangeFolder.Size = new System.Drawing.Size(126, 30);
            this.btnChangeFolder.TabIndex = 0;
            this.btnChangeFolder.Text = "フォルダ変更(&F)";
            this.btnChangeFolder.UseVisualStyleBackColor = true;
            this.btnChangeFolder.Click += new System.EventHandler(this.button_SelectDir_Click);
            // 
            // grpLoadOption
            // 
            this.grpLoadOption.BackColor = System.Drawing.Color.Transparent;
            this.grpLoadOption.Controls.Add(this.chkDelDataBeforeReadFile);
            this.grpLoadOption.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.grpLoadOption.Location = new System.Drawing.Point(8, 405);
            this.grpLoadOption.Name = "grpLoadOption";
            this.grpLoadOption.Size = new System.Drawing.Size(698, 46);
            this.grpLoadOption.TabIndex = 3;
            this.grpLoadOption.TabStop = false;
            // 
            // chkDelDataBeforeReadFile
            // 
            this.chkDelDataBeforeReadFile.AutoSize = true;
            this.chkDelDataBeforeReadFile.Location = new System.Drawing.Point(24, 17);
            this.chkDelDataBeforeReadFile.Name = "chkDelDataBeforeReadFile";
            this.chkDelDataBeforeReadFile.Size = new System.Drawing.Size(314, 24);
            this.chkDelDataBeforeReadFile.TabIndex = 0;
            this.chkDelDataBeforeReadFile.Text = "既存のデータを削除してから読込む（給与のみ）";
            this.chkDelDataBeforeReadFile.UseVisualStyleBackColor = true;
            // 
            // grpReadableData
            // 
            this.grpReadableData.BackColor = System.Drawing.Color.Transparent;
            this.grpReadableData.Controls.Add(this.grpReadableData_Kyuyo);
            this.grpReadableData.Controls.Add(this.chkTUKIRN);
            this.grpReadableData.Controls.Add(this.chkKFUDOU);
            this.grpReadableData.Controls.Add(this.chkKJUKYU);
            this.grpReadableData.Controls.Add(this.chkKSYAIN);
            this.grpReadableData.Controls.Add(this.chkKSITYO);
            this.grpReadableData.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpReadableData.Location = new System.Drawing.Point(8, 48);
            this.grpReadableData.Name = "grpReadableData";
            this.grpReadableData.Size = new System.Drawing.Size(698, 219);
            this.grpReadableData.TabIndex = 1;
            this.grpReadableData.TabStop = false;
            this.grpReadableData.Text = "読込データ選択";
            // 
            // grpReadableData_Kyuyo
            // 
            this.grpReadableData_Kyuyo.Controls.Add(this.chkKMESAIAll);
            this.grpReadableData_Kyuyo.Controls.Add(this.chkKMESAI18);
            this.grpReadableData_Kyuyo.Controls.Add(this.chkKMESAI17);
            this.grpReadableData_Kyuyo.Controls.Add(this.chkKMESAI16);
            this.grpReadableData_Kyuyo.Controls.Add(this.chkKMESAI15);
            this.grpReadableData_Kyuyo.Controls.Add(this.chkKMESAI14);
            this.grpReadableData_Kyuyo.Controls.Add(this.chkKMESAI13);
            this.grpReadableData_Kyuyo.Controls.Add(this.chkKMESAI12);
            this.grpReadableData_Kyuyo.Controls.Add(this.chkKMESAI11);
            this.grpReadableData_Kyuyo.Controls.Add(this.chkKMESAI10);
            this.grpReadableData_Kyuyo.Controls.Add(this.chkKMESAI9);
            this.grpReadableData_Kyuyo.Controls.Add(this.chkKMESAI8);
            this.grpReadableData_Kyuyo.Controls.Add(this.chkKMESAI7);
            this.grpReadableData_Kyuyo.Controls.Add(this.chkKMESAI6);
            this.grpReadableData_Kyuyo.Controls.Add(this.chkKMESAI5);
            this.grpReadableData_Kyuyo.Controls.Add(this.chkKMESAI4);
            this.grpReadableData_Kyuyo.Controls.Add(this.chkKMESAI3);
            this.grpReadableData_Kyuyo.Controls.Add(this.chkKMESAI2);
            this.grpReadableData_Kyuyo.Controls.Add(this.chkKMESAI1);
            this.grpReadableData_Kyuyo.Location = new System.Drawing.Point(240, 17);
            this.grpReadableData_Kyuyo.Name = "grpReadableData_Kyuyo";
            this.grpReadableData_Kyuyo.Size = new System.Drawing.Size(428, 197);
            this.grpReadableData_Kyuyo.TabIndex = 5;
            this.grpReadableData_Kyuyo.TabStop = false;
            this.grpReadableData_Kyuyo.Text = "給与明細入力（\u3000\u3000\u3000\u3000\u3000\u3000）";
            // 
            // chkKMESAIAll
            // 
            this.chkKMESAIAll.AutoSize = true;
            this.chkKMESAIAll.Location = new System.Drawing.Point(108, -1);
            this.chkKMESAIAll.Name = "chkKMESAIAll";
            this.chkKMESAIAll.Size = new System.Drawing.Size(67, 24);
            this.chkKMESAIAll.TabIndex = 0;
            this.chkKMESAIAll.Text = "全選択";
            this.chkKMESAIAll.UseVisualStyleBackColor = false;
            this.chkKMESAIAll.CheckedChanged += new System.EventHandler(this.chkKMESAIAll_Click);
            // 
            // chkKMESAI18
            // 
            this.chkKMESAI18.AutoSize = true;
            this.chkKMESAI18.Location = new System.Drawing.Point(302, 120);
            this.chkKMESAI18.Name = "chkKMESAI18";
            this.chkKMESAI18.Size = new System.Drawing.Size(93, 24);
            this.chkKMESAI18.TabIndex = 18;
            this.chkKMESAI18.Text = "賞与５回目";
            this.chkKMESAI18.UseVisualStyleBackColor = true;
            // 
            // chkKMESAI17
            // 
            this.chkKMESAI17.AutoSize = true;
            this.chkKMESAI17.Location = new System.Drawing.Point(302, 96);
            this.chkKMESAI17.Name = "chkKMESAI17";
            this.chkKMESAI17.Size = new System.Drawing.Size(93, 24);
            this.chkKMESAI17.TabIndex = 17;
            this.chkKMESAI17.Text = "賞与４回目";
            this.chkKMESAI17.UseVisualStyleBackColor = true;
            // 
            // chkKMESAI16
            // 
            this.chkKMESAI16.AutoSize = true;
            this.chkKMESAI16.Location = new System.Drawing.Point(302, 72);
            this.chkKMESAI16.Name = "chkKMESAI16";
            this.chkKMESAI16.Size = new System.Drawing.Size(93, 24);
            this.chkKMESAI16.TabIndex = 16;
            this.chkKMESAI16.Text = "賞与３回目";
            this.chkKMESAI16.UseVisualStyleBackColor = true;
            // 
            // chkKMESAI15
            // 
            this.chkKMESAI15.AutoSize = true;
            this.chkKMESAI15.Location = new System.Drawing.Point(302, 48);
            this.chkKMESAI15.Name = "chkKMESAI15";
            this.chkKMESAI15.Size = new System.Drawing.Size(93, 24);
            this.chkKMESAI15.TabIndex = 15;
            this.chkKMESAI15.Text = "賞与２回目";
            this.chkKMESAI15.UseVisualStyleBackColor = true;
            // 
            // chkKMESAI14
            // 
            this.chkKMESAI14.AutoSize = true;
            this.chkKMESAI14.Location = new System.Drawing.Point(302, 24);
            this.chkKMESAI14.Name = "chkKMESAI14";
            this.chkKMESAI14.Size = new System.Drawing.Size(93, 24);
            this.chkKMESAI14.TabIndex = 14;
            this.chkKMESAI14.Text = "賞与１回目";
            this.chkKMESAI14.UseVisualStyleBackColor = true;
            // 
            // chkKMESAI13
            // 
            this.chkKMESAI13.AutoSize = true;
            this.chkKMESAI13.Location = new System.Drawing.Point(151, 168);
            this.chkKMESAI13.Name = "chkKMESAI13";
            this.chkKMESAI13.Size = new System.Drawing.Size(119, 24);
            this.chkKMESAI13.TabIndex = 13;
            this.chkKMESAI13.Text = "１２月分２回目";
            this.chkKMESAI13.UseVisualStyleBackColor = true;
            // 
            // chkKMESAI12
            // 
            this.chkKMESAI12.AutoSize = true;
            this.chkKMESAI12.Location = new System.Drawing.Point(151, 144);
            this.chkKMESAI12.Name = "chkKMESAI12";
            this.chkKMESAI12.Size = new System.Drawing.Size(119, 24);
            this.chkKMESAI12.TabIndex = 12;
            this.chkKMESAI12.Text = "１２月分１回目";
            this.chkKMESAI12.UseVisualStyleBackColor = true;
            // 
            // chkKMESAI11
            // 
            this.chkKMESAI11.AutoSize = true;
            this.chkKMESAI11.Location = new System.Drawing.Point(151, 120);
            this.chkKMESAI11.Name = "chkKMESAI11";
            this.chkKMESAI11.Size = new System.Drawing.Size(80, 24);
            this.chkKMESAI11.TabIndex = 11;
            this.chkKMESAI11.Text = "１１月分";
            this.chkKMESAI11.UseVisualStyleBackColor = true;
            // 
            // chkKMESAI10
            // 
            this.chkKMESAI10.AutoSize = true;
            this.chkKMESAI10.Location = new System.Drawing.Point(151, 96);
            this.chkKMESAI10.Name = "chkKMESAI10";
            this.chkKMESAI10.Size = new System.Drawing.Size(80, 24);
            this.chkKMESAI10.TabIndex = 10;
            this.chkKMESAI10.Text = "１０月分";
            this.chkKMESAI10.UseVisualStyleBackColor = true;
            // 
            // chkKMESAI9
            // 
            this.chkKMESAI9.AutoSize = true;
            this.chkKMESAI9.Location = new System.Drawing.Point(151, 72);
            this.chkKMESAI9.Name = "chkKMESAI9";
            this.chkKMESAI9.Size = new System.Drawing.Size(67, 24);
            this.chkKMESAI9.TabIndex = 9;
            this.chkKMESAI9.Text = "９月分";
            this.chkKMESAI9.UseVisualStyleBackColor = true;
            // 
            // chkKMESAI8
            // 
            this.chkKMESAI8.AutoSize = true;
            this.chkKMESAI8.Location = new System.Drawing.Point(151, 48);
            this.chkKMESAI8.Name = "chkKMESAI8";
            this.chkKMESAI8.Size = new System.Drawing.Size(67, 24);
            this.chkKMESAI8.TabIndex = 8;
            this.chkKMESAI8.Text = "８月分";
            this.chkKMESAI8.UseVisualStyleBackColor = true;
            // 
            // chkKMESAI7
            // 
            this.chkKMESAI7.AutoSize = true;
            this.chkKMESAI7.Location = new System.Drawing.Point(151, 24);
            this.chkKMESAI7.Name = "chkKMESAI7";
            this.chkKMESAI7.Size = new System.Drawing.Size(67, 24);
            this.chkKMESAI7.TabIndex = 7;
            this.chkKMESAI7.Text = "７月分";
            this.chkKMESAI7.UseVisualStyleBackColor = true;
            // 
            // chkKMESAI6
            // 
            this.chkKMESAI6.AutoSize = true;
            this.chkKMESAI6.Location = new System.Drawing.Point(19, 144);
            this.chkKMESAI6.Name = "chkKMESAI6";
            this.chkKMESAI6.Size = new System.Drawing.Size(67, 24);
            this.chkKMESAI6.TabIndex = 6;
            this.chkKMESAI6.Text = "６月分";
            this.chkKMESAI6.UseVisualStyleBackColor = true;
            // 
            // chkKMESAI5
            // 
            this.chkKMESAI5.AutoSize = true;
            this.chkKMESAI5.Location = new System.Drawing.Point(19, 120);
            this.chkKMESAI5.Name = "chkKMESAI5";
            this.chkKMESAI5.Size = new System.Drawing.Size(67, 24);
            this.chkKMESAI5.TabIndex = 5;
            this.chkKMESAI5.Text = "５月分";
            this.chkKMESAI5.UseVisualStyleBackColor = true;
            // 
            // chkKMESAI4
            // 
            this.chkKMESAI4.AutoSize = true;
            this.chkKMESAI4.Location = new System.Drawing.Point(19, 96);
            this.chkKMESAI4.Name = "chkKMESAI4";
            this.chkKMESAI4.Size = new System.Drawing.Size(67, 24);
            this.chkKMESAI4.TabIndex = 4;
            this.chkKMESAI4.Text = "４月分";
            this.chkKMESAI4.UseVisualStyleBackColor = true;
            // 
            // chkKMESAI3
            // 
            this.chkKMESAI3.AutoSize = true;
            this.chkKMESAI3.Location = new System.Drawing.Point(19, 72);
            this.chkKMESAI3.Name = "chkKMESAI3";
            this.chkKMESAI3.Size = new System.Drawing.Size(67, 24);
            this.chkKMESAI3.TabIndex = 3;
            this.chkKMESAI3.Text = "３月分";
            this.chkKMESAI3.UseVisualStyleBackColor = true;
            // 
            // chkKMESAI2
            // 
            this.chkKMESAI2.AutoSize = true;
            this.chkKMESAI2.Location = new System.Drawing.Point(19, 48);
            this.chkKMESAI2.Name = "chkKMESAI2";
            this.chkKMESAI2.Size = new System.Drawing.Size(67, 24);
            this.chkKMESAI2.TabIndex = 2;
            this.chkKMESAI2.Text = "２月分";
            this.chkKMESAI2.UseVisualStyleBackColor = true;
            // 
            // chkKMESAI1
            // 
            this.chkKMESAI1.AutoSize = true;
            this.chkKMESAI1.Location = new System.Drawing.Point(19, 24);
            this.chkKMESAI1.Name = "chkKMESAI1";
            this.chkKMESAI1.Size = new System.Drawing.Size(67, 24);
            this.chkKMESAI1.TabIndex = 1;
            this.chkKMESAI1.Text = "１月分";
            this.chkKMESAI1.UseVisualStyleBackColor = true;
            // 
            // chkTUKIRN
            // 
            this.chkTUKIRN.AutoSize = true;
            this.chkTUKIRN.Location = new System.Drawing.Point(24, 146);
            this.chkTUKIRN.Name = "chkTUKIRN";
            this.chkTUKIRN.Size = new System.Drawing.Size(106, 24);
            this.chkTUKIRN.TabIndex = 4;
            this.chkTUKIRN.Text = "支給月別一覧";
            this.chkTUKIRN.UseVisualStyleBackColor = true;
            // 
            // chkKFUDOU
            // 
            this.chkKFUDOU.AutoSize = true;
            this.chkKFUDOU.Location = new System.Drawing.Point(24, 117);
            this.chkKFUDOU.Name = "chkKFUDOU";
            this.chkKFUDOU.Size = new System.Drawing.Size(144, 24);
            this.chkKFUDOU.TabIndex = 3;
            this.chkKFUDOU.Text = "受給者(不動産)情報";
            this.chkKFUDOU.UseVisualStyleBackColor = true;
            // 
            // chkKJUKYU
            // 
            this.chkKJUKYU.AutoSize = true;
            this.chkKJUKYU.Location = new System.Drawing.Point(24, 88);
            this.chkKJUKYU.Name = "chkKJUKYU";
            this.chkKJUKYU.Size = new System.Drawing.Size(170, 24);
            this.chkKJUKYU.TabIndex = 2;
            this.chkKJUKYU.Text = "受給者(報酬料金等)情報";
            this.chkKJUKYU.UseVisualStyleBackColor = true;
            // 
            // chkKSYAIN
            // 
            this.chkKSYAIN.AutoSize = true;
            this.chkKSYAIN.Location = new System.Drawing.Point(24, 59);
            this.chkKSYAIN.Name = "chkKSYAIN";
            this.chkKSYAIN.Size = new System.Drawing.Size(80, 24);
            this.chkKSYAIN.TabIndex = 1;
            this.chkKSYAIN.Text = "社員情報";
            this.chkKSYAIN.UseVisualStyleBackColor = true;
            // 
            // chkKSITYO
            // 
            this.chkKSITYO.AutoSize = true;
            this.chkKSITYO.Location = new System.Drawing.Point(24, 30);
            this.chkKSITYO.Name = "chkKSITYO";
            this.chkKSITYO.Size = new System.Drawing.Size(93, 24);
            this.chkKSITYO.TabIndex = 0;
            this.chkKSITYO.Text = "市町村情報";
            this.chkKSITYO.UseVisualStyleBackColor = true;
            // 
            // grpFileType
            // 
            this.grpFileType.BackColor = System.Drawing.Color.Transparent;
            this.grpFileType.Controls.Add(this.rdoFileTypeText);
            this.grpFileType.Controls.Add(this.rdoFileTypeCSV);
            this.grpFileType.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpFileType.Location = new System.Drawing.Point(8, 2);
            this.grpFileType.Name = "grpFileType";
            this.grpFileType.Size = new System.Drawing.Size(698, 46);
            this.grpFileType.TabIndex = 0;
            this.grpFileType.TabStop = false;
            this.grpFileType.Text = "ファイル形式";
            // 
            // rdoFileTypeText
            // 
            this.rdoFileTypeText.AutoSize = true;
            this.rdoFileTypeText.Location = new System.Drawing.Point(232, 19);
            this.rdoFileTypeText.Name = "rdoFileTypeText";
            this.rdoFileTypeText.Size = new System.Drawing.Size(105, 24);
            this.rdoFileTypeText.TabIndex = 1;
            this.rdoFileTypeText.TabStop = true;
            this.rdoFileTypeText.Text = "テキスト形式";
            this.rdoFileTypeText.UseVisualStyleBackColor = true;
            this.rdoFileTypeText.Click += new System.EventHandler(this.rdoFileType_Click);
            // 
            // rdoFileTypeCSV
            // 
            this.rdoFileTypeCSV.AutoSize = true;
            this.rdoFileTypeCSV.Location = new System.Drawing.Point(24, 18);
            this.rdoFileTypeCSV.Name = "rdoFileTypeCSV";
            this.rdoFileTypeCSV.Size = new System.Drawing.Size(79, 24);
            this.rdoFileTypeCSV.TabIndex = 0;
            this.rdoFileTypeCSV.TabStop = true;
            this.rdoFileTypeCSV.Text = "CSV形式";
            this.rdoFileTypeCSV.UseVisualStyleBackColor = true;
            this.rdoFileTypeCSV.Click += new System.EventHandler(this.rdoFileType_Click);
            // 
            // FormTextIO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(714, 542);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MinimumSize = new System.Drawing.Size(730, 580);
            this.Name = "FormTextIO";
            this.Text = "テキストファイルの読込";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormTextIO_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormTextIO_FormClosed);
            this.Shown += new System.EventHandler(this.FormTextIO_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox7)).EndInit();
            this.ultraGroupBox7.ResumeLayout(false);
            this.grpFileFolder.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.grpLoadOption.ResumeLayout(false);
            this.grpLoadOption.PerformLayout();
            this.grpReadableData.ResumeLayout(false);
            this.grpReadableData.PerformLayout();
            this.grpReadableData_Kyuyo.ResumeLayout(false);
            this.grpReadableData_Kyuyo.PerformLayout();
            this.grpFileType.ResumeLayout(false);
            this.grpFileType.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
