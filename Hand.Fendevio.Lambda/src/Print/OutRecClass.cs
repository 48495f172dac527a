using System.Drawing;

namespace Hand.Fendevio.Lambda.Print
{
	/// <summary>
	/// 出力レコード
	/// 設計書の１項目×１レコード分の出力内容。描画前に各判定デリゲートへ ref で渡され、
	/// 判定側で文字・位置・フォント・色・印字可否を書き換える。
	/// </summary>
	public class OutRecClass
	{
		#region フィールド
		private string[] _text = new string[] { string.Empty };
		private bool _isPrint = true;
		private Jyoken _jyoken = new Jyoken();
		private FieldNameClass _fieldName = new FieldNameClass(string.Empty);
		private RectangleF _range;
		private Font _font;
		private OutFormat _outFormat = new OutFormat();
		private bool _isMinus;
		private Position _position = new Position();
		private Color _color = Color.Black;
		private float _stretch = 1f;
		#endregion

		#region プロパティ
		/// <summary>
		/// 印字文字（１要素１行）
		/// </summary>
		public string[] Text
		{
			get { return _text; }
			set { _text = value; }
		}

		/// <summary>
		/// 印字するか
		/// </summary>
		public bool IsPrint
		{
			get { return _isPrint; }
			set { _isPrint = value; }
		}

		/// <summary>
		/// 設計書の判定条件
		/// </summary>
		public Jyoken Jyoken
		{
			get { return _jyoken; }
			set { _jyoken = value; }
		}

		/// <summary>
		/// 項目名
		/// </summary>
		public FieldNameClass FieldName
		{
			get { return _fieldName; }
			set { _fieldName = value; }
		}

		/// <summary>
		/// 印字範囲（ミリ）
		/// </summary>
		public RectangleF Range
		{
			get { return _range; }
			set { _range = value; }
		}

		/// <summary>
		/// フォント（サイズはミリとして扱う）
		/// </summary>
		public Font Font
		{
			get { return _font; }
			set { _font = value; }
		}

		/// <summary>
		/// 書式
		/// </summary>
		public OutFormat OutFormat
		{
			get { return _outFormat; }
			set { _outFormat = value; }
		}

		/// <summary>
		/// マイナス値（絶対値で印字し、マイナス記号を付ける）
		/// </summary>
		public bool IsMinus
		{
			get { return _isMinus; }
			set { _isMinus = value; }
		}

		/// <summary>
		/// 配置
		/// </summary>
		public Position Position
		{
			get { return _position; }
			set { _position = value; }
		}

		/// <summary>
		/// 印字色
		/// </summary>
		public Color Color
		{
			get { return _color; }
			set { _color = value; }
		}

		/// <summary>
		/// 横方向の伸縮率
		/// </summary>
		public float Stretch
		{
			get { return _stretch; }
			set { _stretch = value; }
		}
		#endregion
	}

	/// <summary>
	/// 判定条件
	/// </summary>
	public class Jyoken
	{
		private string _個別判定要素 = string.Empty;
		private bool _実体なし;

		/// <summary>
		/// 個別判定要素（設計書に書かれたタグ。';' 区切りのこともある）
		/// </summary>
		public string 個別判定要素
		{
			get { return _個別判定要素; }
			set { _個別判定要素 = value; }
		}

		/// <summary>
		/// 実体なし（データを持たない項目。設計書の文字をそのまま使う）
		/// </summary>
		public bool 実体なし
		{
			get { return _実体なし; }
			set { _実体なし = value; }
		}
	}

	/// <summary>
	/// 書式
	/// </summary>
	public class OutFormat
	{
		private string _formatString = string.Empty;
		private int _固定桁数;

		/// <summary>
		/// 数値の書式（string.Format 形式 例 "{0:#,0}"）
		/// </summary>
		public string FormatString
		{
			get { return _formatString; }
			set { _formatString = value; }
		}

		/// <summary>
		/// 固定桁数（0 以外のとき、１文字ずつ等間隔の枠に印字する）
		/// </summary>
		public int 固定桁数
		{
			get { return _固定桁数; }
			set { _固定桁数 = value; }
		}
	}

	/// <summary>
	/// 配置
	/// </summary>
	public class Position
	{
		private StringAlignment _alignment = StringAlignment.Near;

		/// <summary>
		/// 横位置
		/// </summary>
		public StringAlignment Alignment
		{
			get { return _alignment; }
			set { _alignment = value; }
		}
	}

	/// <summary>
	/// 項目名クラス
	/// 項目名を '_' で分解したもの。
	///   明細項目 "KSYAIN_D_1_C18"   → タグ名 "KSYAIN"、要素１ "1"、要素３ "18"
	///   単票項目 "GHOTEI_T_17_2_1"  → タグ名 "GHOTEI"、要素１ "17"、要素３ "1"
	///   その他   "LOGLST_INDEX"     → タグ名 "LOGLST"、要素１ "INDEX"
	///   "X_…"・"PRINT_…"（データ・印刷の単一項目）は要素１ ""
	///   名前なし（罫線・見出し）     → タグ名 null（見出しは ""）
	/// </summary>
	public class FieldNameClass
	{
		private string _name;
		private string _タグ名;
		private string _種別 = string.Empty;
		private string _要素１ = string.Empty;
		private string _要素３ = string.Empty;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="name_">項目名（null は罫線）</param>
		internal FieldNameClass(string name_)
		{
			_name = name_ == null ? string.Empty : name_;
			if (name_ == null)
			{
				return;
			}
			string[] parts = name_.Split('_');
			_タグ名 = parts[0];
			if (parts.Length >= 3 && (parts[1] == "D" || parts[1] == "T"))
			{
				_種別 = parts[1];
				_要素１ = parts[2];
				if (_種別 == "D")
				{
					_要素３ = parts.Length > 3 ? parts[3].TrimStart('C') : string.Empty;
				}
				else
				{
					_要素３ = parts.Length > 4 ? parts[4] : string.Empty;
				}
			}
			else if (parts.Length >= 2 && _タグ名 != "X" && _タグ名 != "PRINT")
			{
				_要素１ = name_.Substring(parts[0].Length + 1);
			}
		}

		/// <summary>
		/// タグ名（名前の先頭部分。罫線は null）
		/// </summary>
		public string タグ名
		{
			get { return _タグ名; }
		}

		/// <summary>
		/// 種別（"D" 明細、"T" 単票、それ以外は ""）
		/// </summary>
		internal string 種別
		{
			get { return _種別; }
		}

		/// <summary>
		/// 要素１（明細はデータ枠番号、単票は第１番号）
		/// </summary>
		public string 要素１
		{
			get { return _要素１; }
		}

		/// <summary>
		/// 要素３（明細は "C" を除いた列番号）
		/// </summary>
		public string 要素３
		{
			get { return _要素３; }
		}

		/// <summary>
		/// 項目名そのもの
		/// </summary>
		public override string ToString()
		{
			return _name;
		}
	}
}
