/*
 * A TextBox that can limit input to the digits 0–9 and cap its length by display width, counting
 * each character as 1 or 2 through Row.IsHalfWidth. OnKeyPress screens typed keys, while
 * OnTextChanged re-filters the whole text so pasted or assigned text obeys the same rules.
 */
using System;
using System.Windows.Forms;
using Hand.Fendevio.Lambda.Controls;

namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// 検索ダイアログ用テキストボックス
    /// 入力文字数（半角１、全角２で数える）を制限し、数字のみの入力にもできます
    /// </summary>
    public class DialogTextBox : TextBox
    {
        #region メンバ変数の定義

        /// <summary>入力できる文字数（半角換算）</summary>
        private int _inputSize = 0;

        /// <summary>数字のみ入力</summary>
        private bool _isNum = false;

        #endregion

        #region プロパティ

        /// <summary>
        /// 入力できる文字数（半角換算、0以下は制限なし）
        /// </summary>
        public int InputSize
        {
            get { return _inputSize; }
            set { _inputSize = value; }
        }

        /// <summary>
        /// 数字のみ入力
        /// </summary>
        public bool IsNum
        {
            get { return _isNum; }
            set
            {
                // _isNum is set first so the OnTextChanged pass raised by assigning Text filters
                // to digits and also trims to InputSize.
                _isNum = value;
                // 切り替えた時点で数字以外を取り除く
                if (_isNum) this.Text = GetNumber(this.Text);
            }
        }

        #endregion

        #region イベント

        /// <summary>
        /// 数字のみの場合は数字と制御文字以外を受け付けない
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Control characters such as Backspace pass through; any other character outside
            // '0'–'9', full-width digits included, is swallowed.
            if (_isNum && !char.IsControl(e.KeyChar) && (e.KeyChar < '0' || e.KeyChar > '9'))
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        /// <summary>
        /// 貼り付けなども含めて、数字のみ・入力文字数を守る
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            string text = _isNum ? GetNumber(this.Text) : this.Text;
            text = LimitSize(text);
            // Assigning Text re-enters this method; that second pass finds nothing to change and
            // calls base, so TextChanged is raised once, with the corrected text.
            if (text != this.Text)
            {
                int pos = Math.Min(this.SelectionStart, text.Length);
                this.Text = text;
                this.SelectionStart = pos;
                return;
            }
            base.OnTextChanged(e);
        }

        #endregion

        #region 文字列

        /// <summary>
        /// 数字だけを取り出す
        /// </summary>
        private static string GetNumber(string text_)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (char c in text_)
            {
                if (c >= '0' && c <= '9') sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>
        /// 入力できる文字数までに切り詰める
        /// </summary>
        private string LimitSize(string text_)
        {
            if (_inputSize <= 0) return text_;
            int len = 0;
            for (int i = 0; i < text_.Length; i++)
            {
                len += Row.IsHalfWidth(text_[i].ToString()) ? 1 : 2;
                // With InputSize 5 and "ab漢字", if 漢 and 字 count as 2, the totals run 1, 2, 4, 6,
                // so at i = 3 the result is "ab漢"; a character that would overflow is dropped
                // whole.
                if (len > _inputSize) return text_.Substring(0, i);
            }
            return text_;
        }

        #endregion
    }
}
