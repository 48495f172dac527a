/*
 * Represents one target file in a text import/export run. It pairs the file name, its selection
 * checkbox and its TextIODef with a private copy of the definition's identifier-to-field mapping,
 * which addMappings can extend for this file alone. Lists with public setters hold the per-read
 * identifiers, field numbers and row numbers.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// テキスト入出力の対象ファイル１つ分
    /// ファイル名、選択のチェックボックス、定義と、１回の読込で集めた識別子・項番・行番号を持ちます
    /// </summary>
    public class TextIOTable
    {
        #region メンバ変数の定義

        /// <summary>識別子から項番への対応</summary>
        private Dictionary<string, string> _mappings;

        #endregion

        #region プロパティ

        /// <summary>定義ID</summary>
        public string Id { get; private set; }

        /// <summary>ファイル名（拡張子なし）</summary>
        public string FileName { get; private set; }

        /// <summary>対象にするかのチェックボックス</summary>
        public CheckBox CheckBox { get; private set; }

        /// <summary>ファイル種別の定義</summary>
        public TextIODef TextIODef { get; private set; }

        /// <summary>識別子から項番への対応（定義の対応に、このファイルの対応を重ねたもの）</summary>
        public Dictionary<string, string> Mappings
        {
            // Returns this table's own copy, never the definition's dictionary.
            get { return _mappings; }
        }

        /// <summary>読込：列ごとの項番</summary>
        public List<string> FieldNoList { get; set; } = new List<string>();

        /// <summary>読込：列ごとの識別子</summary>
        public List<string> IdentifierList { get; set; } = new List<string>();

        /// <summary>読込：誤りのあった行番号</summary>
        public List<int> ErrRowNoList { get; set; } = new List<int>();

        /// <summary>読込：空でない行番号</summary>
        public List<int> NotEmptyRowNoList { get; set; } = new List<int>();

        /// <summary>読込：識別子の行番号（見つかるまでは 0）</summary>
        public int IdentifierRowNo { get; set; }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="id_">定義ID</param>
        /// <param name="fileName_">ファイル名（拡張子なし）</param>
        /// <param name="checkBox_">対象にするかのチェックボックス</param>
        /// <param name="textIODef_">ファイル種別の定義</param>
        public TextIOTable(string id_, string fileName_, CheckBox checkBox_, TextIODef textIODef_)
        {
            // The arguments are stored as given; only textIODef_ is dereferenced, so a null there
            // throws.
            this.Id = id_;
            this.FileName = fileName_;
            this.CheckBox = checkBox_;
            this.TextIODef = textIODef_;
            // The copy constructor creates a separate dictionary. Later addMappings calls
            // therefore never alter TextIODef.Mappings or any other table built from the same
            // definition.
            _mappings = new Dictionary<string, string>(textIODef_.Mappings);
        }

        #endregion

        #region 対応の設定

        /// <summary>
        /// このファイルの識別子と項番の組を重ねます（同じ識別子は置き換えます）
        /// </summary>
        /// <param name="mappings_">識別子と項番の組</param>
        public void addMappings(string[][,] mappings_)
        {
            // Applies the same last-wins rule as the definition. If the definition maps "X" to "3"
            // and this call passes {"X","7"}, only this table then maps "X" to "7".
            TextIODef.SetMappings(_mappings, mappings_);
        }

        #endregion
    }
}
