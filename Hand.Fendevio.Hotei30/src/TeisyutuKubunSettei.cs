/*
 * Settings holder for one submission: two flags, a category code and three identifying text
 * fields. Every member is an independent property with a default: IsPostMei false, IsAutoSettei
 * true and every string empty. Nothing here ties TeisyutuKubun to the other fields, so callers
 * must keep them consistent. Setters accept null, which replaces the empty-string defaults.
 */
namespace Hand.Fendevio.Hotei30
{
    public class TeisyutuKubunSettei
    {
        private bool _isPostMei = false;
        /// <summary>
        /// 明細を投稿する．
        /// </summary>
        public bool IsPostMei
        {
            get { return _isPostMei; }
            set { _isPostMei = value; }
        }

        /// <summary>
        /// Starts true, so a new instance counts as automatic until a caller clears it.
        /// </summary>
        private bool _isAutoSettei = true;
        /// <summary>
        /// 自動設定か。
        /// </summary>
        public bool IsAutoSettei
        {
            get { return _isAutoSettei; }
            set { _isAutoSettei = value; }
        }

        /// <summary>
        /// Because the default is an empty string, a fresh instance is treated as new until a code
        /// is set.
        /// </summary>
        private string _teisyutuKubun = "";
        /// <summary>
        /// １：訂正、３：取消。未入力のときは新規。
        /// </summary>
        public string TeisyutuKubun
        {
            get { return _teisyutuKubun; }
            set { _teisyutuKubun = value; }
        }

        private string _jyukyusyaNo = "";
        public string JyukyusyaNo
        {
            get { return _jyukyusyaNo; }
            set { _jyukyusyaNo = value; }
        }

        private string _yakusyokuMei = "";
        public string YakusyokuMei
        {
            get { return _yakusyokuMei; }
            set { _yakusyokuMei = value; }
        }

        private string _simei = "";
        /// <summary>
        /// 重複の場合のみ
        /// </summary>
        public string Simei
        {
            get { return _simei; }
            set { _simei = value; }
        }

        /// <summary>
        /// Held as a string, so an empty value stays distinct from "0".
        /// </summary>
        private string _kingaku = "";
        /// <summary>
        /// 重複、ゼロの場合のみ
        /// </summary>
        public string Kingaku
        {
            get { return _kingaku; }
            set { _kingaku = value; }
        }
    }
}
