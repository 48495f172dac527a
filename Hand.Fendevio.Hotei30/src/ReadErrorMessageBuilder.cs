/*
 * Collects read-time errors from two fixed message tables, groups them by error number and then by
 * file name, and turns them into one indented text block shown through a MessageManager. Callers
 * add errors with AddErrorMessage, where each parameter row is formatted into a template. A
 * repeated error number extends the existing ErrorMessage instead of creating a new one.
 * GetErrorMessageString walks the list in insertion order. It first re-pads employee-style entries
 * with tabs so the name column lines up in the Meiryo font, then writes the title, description and
 * numbered file sections. MessageShowCritical and MessageShowAlert pass that text under a critical
 * or alert message id.
 */
using Hand.Fendevio.FendevioCommon2;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Linq;
using System.Text;


namespace Hand.Fendevio.Hotei30 {

    /// <summary>
    /// 読み込み時のエラーメッセージを構築するクラス
    /// </summary>
    public class ReadErrorMessageBuilder
    {
        /// <summary>
        /// Each row is one error number, used as the first index. Column 0 is the title, column 1
        /// the description (empty for row 0), and column 2 the composite format template filled
        /// from the caller's parameter row.
        /// </summary>
        private string[,] ERROR_MESSAGE_CRITICAL = {
            {"文字数(桁数)の超過", "", "{0}({1}行目)が「{2}文字(半角サイズ)」を超えています。"},
            {"データ型変換エラー", "数値項目に、文字が入力されています。", "{0}({1}行目)"},
            {"不正な日付", "日付は「平成8年4月1日」という形式で入力してください。", "{0}({1}行目)"},
            {"不正な日付", "日付は「平080401」という形式で入力してください。", "{0}({1}行目)"},
            {"不正な日付", "日付は「H08/04/01」という形式で入力してください。", "{0}({1}行目)"},
            {"不正な日付", "日付は「1996/04/01」という形式で入力してください。", "{0}({1}行目)"},
            {"社員の未登録", "社員情報に登録されていない社員の給与データ（賞与データ）が入力されています。", "社員No.：{0}\t氏名：{1}"},
            {"複数の給与データ（賞与データ）", "一社員につき、複数の給与データ（賞与データ）が入力されています。", "社員No.：{0}\t氏名：{1}"},
            {"市町村データの重複", "市町村が重複しています。", "市町村名：{0}"},
            {"社員データの重複", "「社員No.」及び「氏名」の同じ社員が複数存在しています。", "社員No.：{0}\t氏名：{1}"},
            {"受給者データの重複", "受給者が重複しています。", "氏名：{0}"},
        };

        /// <summary>
        /// Same three-column layout as the critical table, selected when isCritical_ is false. Row
        /// numbers overlap with the critical table, and rows 0 and 1 hold the same text in both.
        /// </summary>
        private string[,] ERROR_MESSAGE_ALART = {
            {"文字数(桁数)の超過", "", "{0}({1}行目)が「{2}文字(半角サイズ)」を超えています。"},
            {"データ型変換エラー", "数値項目に、文字が入力されています。","{0}({1}行目)"},
            {"提出市町村の未登録", "市町村情報に登録されていない市町村が、社員データの「提出市町村」に入力されています。", "提出市町村：{0}"},
            {"対象外の年号の入力","入社年月日、退職年月日に読込対象外の年号が入力されています。" + System.Environment.NewLine + "　（対象となる年号：入社年月日…昭和／平成／令和、退職年月日…平成／令和）","{0}({1}行目)"},
            {"郵便番号の形式不正","郵便番号は「123-0001」という形式で入力してください。","{0}({1}行目)"}
        };

        public MessageManager MessageMan { get; set; }

        /// <summary>
        /// エラーメッセージリスト
        /// </summary>
        private List<ErrorMessage> _errorMessageList;
        public List<ErrorMessage> ErrorMessageList
        {
            get { return _errorMessageList; }
            set { _errorMessageList = value; }
        }

        /// <summary>
        /// Maps an error number to the ErrorMessage already in the list, so a later add with the
        /// same number extends it. The key is the number alone, not which table it came from.
        /// </summary>
        private Dictionary<int, ErrorMessage> AddedMessageDictionary;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ReadErrorMessageBuilder(MessageManager mm_)
        {
            this._errorMessageList = new List<ErrorMessage>();
            this.AddedMessageDictionary = new Dictionary<int, ErrorMessage>();
            this.MessageMan = mm_;
        }

        /// <summary>
        /// エラーメッセージを追加する
        /// </summary>
        /// <param name="errNo_">エラー番号</param>
        /// <param name="fileName_">ファイル名　※XML、CSVなどの拡張子無しで</param>
        /// <param name="errInfoParam_">エラー情報（๑Φ௰Φ๑）</param>
        public void AddErrorMessage(int errNo_, string fileName_, string[][] errInfoParam_, bool isCritical_)
        {
            ErrorMessage addMessage = null;
            string errTitle = "";
            List<string> errStrList = new List<string>();
            string[,] errInfo = isCritical_ ? ERROR_MESSAGE_CRITICAL : ERROR_MESSAGE_ALART;

            try
            {
                // Any exception in this block is swallowed, such as an errNo_ beyond the table or
                // a format failure. The title then stays empty, strings formatted so far are kept,
                // and later parameter rows are skipped.
                errTitle = "【" + errInfo[errNo_, 0] + "】";
                if (errInfoParam_ == null)
                {
                    // With no parameters, the raw template is stored with its placeholders
                    // unfilled.
                    errStrList.Add(errInfo[errNo_, 2]);
                }
                else
                {
                    foreach (string[] strList in errInfoParam_)
                    {
                        //複数箇所の場合は、XMLファイルの行番号が2つ目にある
                        try
                        {
                            // Adds one to the second element and writes it back into the caller's
                            // array. A missing or non-numeric element leaves the row unchanged.
                            // Example: {"給与", "4", "10"} becomes {"給与", "5", "10"}.
                            int xmlRowNo = int.Parse(strList[1]) + 1;
                            strList[1] = xmlRowNo.ToString();
                        }
                        catch { }
                        // The string array is passed as the format argument array, so {0}, {1} and
                        // {2} take its elements in order. A row with fewer elements than the
                        // template needs throws, and the outer catch then ends the loop.
                        errStrList.Add(string.Format(errInfo[errNo_, 2], strList));
                    }
                }
            }
            catch { }

            //エラー内容がすでに登録されているかどうか
            if (AddedMessageDictionary.TryGetValue(errNo_, out addMessage))
            {
                //エラー内容が一致する場合は結合する
                foreach (string str in errStrList)
                {
                    // Appends under the file name key. NameValueCollection keeps several values
                    // per key, so one file can gather many lines, and a new file becomes a new
                    // numbered section.
                    addMessage.ErrInfoCollection.Add(fileName_, str);
                }
            }
            else
            {
                // The description is read outside the try, so an errNo_ outside the selected table
                // throws from here.
                addMessage = new ErrorMessage(errTitle, errInfo[errNo_, 1], fileName_, errStrList);
                this._errorMessageList.Add(addMessage);
                AddedMessageDictionary.Add(errNo_, addMessage);
            }
        }

        /// <summary>
        /// メッセージを結合する
        /// </summary>
        /// <returns></returns>
        public string GetErrorMessageString()
        {
            StringBuilder msgBuilder = new StringBuilder();
            foreach (ErrorMessage emObj in this._errorMessageList)
            {
                // Re-pads the values in place before writing. Repeated calls produce the same
                // padding, because earlier padding tabs split into empty segments that the rebuild
                // concatenates away.
                AdjustErrInfoTabLength(emObj);
                string errInfoTabLeft = "　　";
                msgBuilder.AppendLine(emObj.ErrTitle);
                // Keys are indented with full-width spaces: two when there is no description,
                // three when one is written.
                if (emObj.ErrDescription != string.Empty)
                {
                    msgBuilder.Append(errInfoTabLeft);
                    msgBuilder.AppendLine(emObj.ErrDescription);
                    errInfoTabLeft += "　";
                }

                for (int i = 0; i < emObj.ErrInfoCollection.AllKeys.Length; i++)
                {
                    string key = emObj.ErrInfoCollection.AllKeys[i];
                    msgBuilder.Append(errInfoTabLeft);
                    msgBuilder.Append((i + 1).ToString());
                    msgBuilder.Append(". ");
                    msgBuilder.AppendLine(key);

                    // GetValues(i) uses the same index as AllKeys[i], so each file's values stay
                    // under its own numbered heading.
                    string[] values = emObj.ErrInfoCollection.GetValues(i);
                    foreach (string str in values)
                    {
                        // Values always end up four full-width spaces deep: two plus two with no
                        // description, or three plus one with one.
                        msgBuilder.Append(errInfoTabLeft + (emObj.ErrDescription == string.Empty ? "　　" : "　"));
                        msgBuilder.AppendLine(str);
                    }
                }

                // A blank line separates one error message from the next.
                msgBuilder.AppendLine();
            }

            return msgBuilder.ToString();
        }

        private void AdjustErrInfoTabLength(ErrorMessage em_)
        {
            // Only these three titles use templates whose number and name are separated by a tab,
            // so only they get aligned. The case labels must match the bracketed titles built in
            // AddErrorMessage.
            switch (em_.ErrTitle)
            {
                case "【社員の未登録】":
                case "【複数の給与データ（賞与データ）】":
                case "【社員データの重複】":
                    string maxLengthStr = string.Empty;
                    for (int i = 0; i < em_.ErrInfoCollection.AllKeys.Length; i++)
                    {
                        //コレクションから値を取得
                        string[] values = em_.ErrInfoCollection.GetValues(i);

                        //最大の長さを持つ値を取得する
                        foreach (string str in values)
                        {
                            string splitStr = str.Split('\t')[0];
                            // The longest segment is chosen by character count, not rendered
                            // width; on a tie the earlier value stays.
                            maxLengthStr = (splitStr.Length > maxLengthStr.Length) ? splitStr : maxLengthStr;
                        }
                    }

                    //仕方なくFontクラスを使用して表示幅を取得する
                    Font font = null;
                    Bitmap bmp = null;
                    Graphics g = null;
                    try
                    {
                        float fontWidth = 0;
                        // The target width is the widest first segment with the same four-space
                        // prefix plus a trailing tab and character, measured in Meiryo 9.75pt on a
                        // throwaway bitmap.
                        font = new Font("メイリオ", 9.75f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
                        bmp = new Bitmap(400, 400);
                        g = Graphics.FromImage(bmp);
                        fontWidth = g.MeasureString("　　　　" + maxLengthStr + "\tあ", font).Width;

                        NameValueCollection newColl = new NameValueCollection();
                        for (int i = 0; i < em_.ErrInfoCollection.AllKeys.Length; i++)
                        {
                            var tmpStgList = new List<string>();
                            //コレクションから値を取得
                            string[] values = em_.ErrInfoCollection.GetValues(i);

                            //表示幅に合わせてタブ文字を追加していく
                            foreach (string str in values)
                            {
                                string[] splitStr = str.Split('\t');
                                string firstStr = splitStr[0];
                                // Tabs are added until the measured width reaches the target. The
                                // 100-character cap stops the loop if the width never grows.
                                while (g.MeasureString("　　　　" + firstStr + "\tあ", font).Width < fontWidth && firstStr.Length < 100)
                                {
                                    firstStr += "\t";
                                }
                                string addStr = string.Empty;
                                // The padded first segment gets one more tab, then the remaining
                                // segments are joined with no separator. Example: "社員No.：12" +
                                // padding tabs + "\t" + "氏名：…".
                                for (int j = 0; j < splitStr.Length; j++)
                                {
                                    if (j == 0)
                                    {
                                        addStr = firstStr + "\t";
                                    }
                                    else
                                    {
                                        addStr += splitStr[j];
                                    }
                                }
                                tmpStgList.Add(addStr);
                            }

                            string key = em_.ErrInfoCollection.AllKeys[i];
                            foreach (string str in tmpStgList)
                            {
                                newColl.Add(key, str);
                            }
                        }
                        // The replacement collection keeps the keys in the same order, so
                        // numbering in GetErrorMessageString is unchanged.
                        em_.ErrInfoCollection = newColl;
                    }
                    finally
                    {
                        // The font, graphics and bitmap are released even when measuring throws.
                        if (font != null) font.Dispose();
                        if (g != null) g.Dispose();
                        if (bmp != null) bmp.Dispose();
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// エラーメッセージがあるかどうか
        /// </summary>
        /// <returns></returns>
        public bool ErrorExists()
        {
            // Counts grouped messages, one per distinct error number, not individual lines.
            return (ErrorMessageList.Count > 0);
        }

        /// <summary>
        /// エラーメッセージのメッセージ表示
        /// </summary>
        private string MessageShow(bool isCritical_)
        {
            string errId = isCritical_ ? "HOTEI032" : "HOTEI033";
            // The detail flag is set only around this call and cleared afterwards. The whole built
            // text goes in as the single message parameter.
            this.MessageMan.IsDetailMessageDisp = true;
            string ret = this.MessageMan.MessageShow(errId, new string[] { GetErrorMessageString() });
            this.MessageMan.IsDetailMessageDisp = false;
            return ret;
        }
        public string MessageShowCritical()
        {
            return MessageShow(true);
        }
        public string MessageShowAlert()
        {
            return MessageShow(false);
        }

        /// <summary>
        /// メッセージIDを返す
        /// </summary>
        /// <param name="isCritical_"></param>
        /// <returns></returns>
        private string GetErrID(bool isCritical_)
        {
            // Uses the same id mapping as MessageShow: HOTEI032 for critical, HOTEI033 otherwise.
            return (isCritical_ == false) ? "HOTEI033" : "HOTEI032";
        }

        /// <summary>
        /// エラーメッセージ値
        /// </summary>
        public class ErrorMessage
        {
            /// <summary>
            /// Keyed by file name, with one value per formatted error line.
            /// </summary>
            private NameValueCollection _errInfoCollection = new NameValueCollection();

            public string ErrTitle { get; set; }
            public string ErrDescription { get; set; }
            public NameValueCollection ErrInfoCollection
            {
                get { return _errInfoCollection; }
                set { _errInfoCollection = value; }
            }

            /// <summary>
            /// An empty errStrList leaves the collection empty, so the message prints its title and
            /// description but no numbered sections.
            /// </summary>
            public ErrorMessage(string errTitle_, string errDescription_, string fileName_, List<string> errStrList_)
            {
                this.ErrTitle = errTitle_;
                this.ErrDescription = errDescription_;

                foreach (string str in errStrList_)
                {
                    _errInfoCollection.Add(fileName_, str);
                }
            }
        }
    }
}
