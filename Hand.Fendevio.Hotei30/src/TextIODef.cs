/*
 * Holds one text import/export file type: comma-separated strings of titles and identifiers, plus
 * a dictionary from identifier to field number. The dictionary is filled once from arrays of
 * two-column tables at construction. SetMappings is shared with TextIOTable, which copies this
 * dictionary and then layers per-file pairs on top with the same method.
 */
using System.Collections.Generic;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// テキスト入出力のファイル種別ごとの定義
    /// 識別子（"B008" など）と表題の並び、識別子から項番への対応、読込時の必須・警告の識別子を持ちます
    /// </summary>
    public class TextIODef
    {
        #region メンバ変数の定義

        /// <summary>識別子から項番への対応</summary>
        private Dictionary<string, string> _mappings = new Dictionary<string, string>();

        #endregion

        #region プロパティ

        /// <summary>定義ID（KSITYO, KSYAIN, KMESAI, KJUKYU, KFUDOU, TUKIRN）</summary>
        public string Id { get; private set; }

        /// <summary>出力する表題（カンマ区切り。IdentifierOut と同じ並び）</summary>
        public string Title { get; private set; }

        /// <summary>出力する識別子（カンマ区切り）</summary>
        public string IdentifierOut { get; private set; }

        /// <summary>読込める識別子（カンマ区切り）</summary>
        public string IdentifierIn { get; private set; }

        /// <summary>読込で必須の識別子（カンマ区切り）</summary>
        public string IdentifierInKey { get; private set; }

        /// <summary>読込で誤りがあれば中止する識別子（カンマ区切り）</summary>
        public string IdentifierInImportant { get; private set; }

        /// <summary>読込で無ければ警告する識別子（カンマ区切り）</summary>
        public string IdentifierInAlert { get; private set; }

        /// <summary>識別子から項番への対応</summary>
        public Dictionary<string, string> Mappings
        {
            // Returns the live dictionary itself, so any change made through it changes the
            // definition for every user. TextIOTable takes a copy instead.
            get { return _mappings; }
        }

        /// <summary>主テーブル名</summary>
        public string TableName_Main { get; set; }

        /// <summary>副テーブル名</summary>
        public string TableName_Sub { get; set; }

        /// <summary>並び順の列</summary>
        public string SortCol { get; set; }

        /// <summary>主テーブルのセル定義を持つ画面</summary>
        public FormMDIBase FormMDI_Main { get; set; }

        /// <summary>副テーブルのセル定義を持つ画面</summary>
        public FormMDIBase FormMDI_Sub { get; set; }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="id_">定義ID</param>
        /// <param name="titleCsv_">出力する表題</param>
        /// <param name="identifierOutCsv_">出力する識別子</param>
        /// <param name="mappings_">識別子と項番の組（{識別子, 項番} の配列）</param>
        /// <param name="identifierInCsv_">読込める識別子</param>
        /// <param name="keyCsv_">読込で必須の識別子</param>
        /// <param name="importantCsv_">読込で誤りがあれば中止する識別子</param>
        /// <param name="alertCsv_">読込で無ければ警告する識別子</param>
        public TextIODef(string id_, string titleCsv_, string identifierOutCsv_, string[][,] mappings_,
            string identifierInCsv_, string keyCsv_, string importantCsv_, string alertCsv_)
        {
            // The CSV strings are stored exactly as given; they are neither split nor checked
            // here.
            this.Id = id_;
            this.Title = titleCsv_;
            this.IdentifierOut = identifierOutCsv_;
            this.IdentifierIn = identifierInCsv_;
            this.IdentifierInKey = keyCsv_;
            this.IdentifierInImportant = importantCsv_;
            this.IdentifierInAlert = alertCsv_;
            // Mappings are filled only here, so a definition's pairs are fixed once it is
            // constructed.
            SetMappings(_mappings, mappings_);
        }

        #endregion

        #region 対応の設定

        /// <summary>
        /// 識別子と項番の組を対応に設定します（同じ識別子は後の組で置き換えます）
        /// </summary>
        /// <param name="dic_">対応</param>
        /// <param name="mappings_">識別子と項番の組</param>
        internal static void SetMappings(Dictionary<string, string> dic_, string[][,] mappings_)
        {
            // Each string[,] holds rows of {identifier, field number}. Column 0 is the key and
            // column 1 the value, and any further columns are ignored. Because the indexer
            // assigns, a repeated identifier never throws and the last pair wins: {{"X","3"}}
            // followed by {{"X","5"}} leaves "X" mapped to "5". Empty arrays add nothing, and a
            // null array throws when enumerated.
            foreach (string[,] mapping in mappings_)
            {
                for (int i = 0; i < mapping.GetLength(0); i++)
                {
                    dic_[mapping[i, 0]] = mapping[i, 1];
                }
            }
        }

        #endregion
    }
}
