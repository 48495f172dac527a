using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda.Controls
{
	/// <summary>
	/// 固定セルの表示を変更する際のイベントハンドラです。
	/// </summary>
	/// <param name="row_">表示している行</param>
	/// <param name="fixedCell_">表示する固定セル</param>
	/// <param name="rowNum_">表示している行番号</param>
	public delegate void ChangeFixedCellEventHandler(Rows row_, FixedCell fixedCell_, int rowNum_);

	/// <summary>
	/// セルの定義に従ってデータを升目に表示する行の基本クラスです。
	/// </summary>
	/// <remarks>
	/// DataRows の各行（レコード）を、セルの定義を1組として縦に並べて表示します。
	/// _D_ のフィールドは DataRows の列、それ以外（_T_ / X_）は DataManager の項目を表示します。
	/// </remarks>
	public class Rows : Control
	{
		#region 定数・変数
		/// <summary>96DPI での1行の高さ</summary>
		private const int BASE_LINE_HEIGHT = 18;

		/// <summary>入力中のコンポーネント（画面に一つ）</summary>
		protected static Control _editor;

		/// <summary>データセル</summary>
		protected List<Cell> _cells = new List<Cell>();

		/// <summary>固定セル</summary>
		protected List<FixedCell> _fixedCells = new List<FixedCell>();

		private DataRow[] _dataRows;
		#endregion

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public Rows()
		{
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
			this.CalcColor = LaColorIndex.IndexFGMacro;
		}

		#region プロパティ
		/// <summary>
		/// 入力中のコンポーネント（IInputCompo）。入力していないときは null です。
		/// </summary>
		public Control Editor
		{
			get { return _editor; }
		}

		/// <summary>
		/// 表示するレコード
		/// </summary>
		public DataRow[] DataRows
		{
			get { return _dataRows; }
			set
			{
				_dataRows = value;
				AdjustSize();
				Invalidate();
			}
		}

		/// <summary>
		/// _T_ / X_ の項目を読むデータマネージャ
		/// </summary>
		public DataManager DataManager { get; set; }

		/// <summary>
		/// 計算（マクロ）セルの文字色
		/// </summary>
		public Color CalcColor { get; set; }

		/// <summary>
		/// 1件おきのレコードの背景色（Color.Empty は背景色のまま）
		/// </summary>
		public Color AlternatingRowColor { get; set; }

		/// <summary>
		/// 現在のセル
		/// </summary>
		public Cell ActiveCell { get; private set; }

		/// <summary>
		/// 現在のセルのレコード番号
		/// </summary>
		public int ActiveRecordNum { get; private set; }
		#endregion

		#region イベント
		/// <summary>
		/// 固定セルを表示する前に発生します。
		/// </summary>
		public event ChangeFixedCellEventHandler ChangeFixedCell;
		#endregion

		#region データ
		/// <summary>
		/// フィールドの値を文字列で取得します。
		/// </summary>
		/// <param name="fieldName_">フィールド番号</param>
		/// <param name="recordNum_">レコード番号（_D_ のフィールドのとき）</param>
		/// <returns>値。レコードがなければ空文字</returns>
		public string GetData(string fieldName_, int recordNum_)
		{
			string[] s = fieldName_.Split('_');
			if (s.Length >= 4 && s[1] == "D")
			{
				if (_dataRows == null || recordNum_ < 0 || recordNum_ >= _dataRows.Length) return "";
				return _dataRows[recordNum_][s[3]].ToString();
			}
			if (this.DataManager == null) return "";
			return this.DataManager[fieldName_].S;
		}

		/// <summary>
		/// フィールド番号のセルを取得します。
		/// </summary>
		/// <param name="fno_">フィールド番号</param>
		/// <returns>セル。なければ null</returns>
		public Cell GetCell(string fno_)
		{
			foreach (Cell c in _cells)
			{
				if (c.FieldName == fno_) return c;
			}
			return null;
		}

		/// <summary>
		/// フィールド番号のセル（現在のレコード）に移動します。
		/// </summary>
		/// <param name="fno_">フィールド番号</param>
		/// <returns>この行にセルがあれば true</returns>
		public bool MoveFieldNo(string fno_)
		{
			return MoveFieldNo(fno_, this.ActiveRecordNum);
		}

		/// <summary>
		/// フィールド番号のセルの、指定したレコードに移動します。
		/// </summary>
		/// <param name="fno_">フィールド番号</param>
		/// <param name="recordNum_">レコード番号</param>
		/// <returns>この行にセルがあれば true</returns>
		public bool MoveFieldNo(string fno_, int recordNum_)
		{
			Cell c = GetCell(fno_);
			if (c == null) return false;
			this.ActiveCell = c;
			this.ActiveRecordNum = recordNum_;
			Invalidate();
			return true;
		}
		#endregion

		#region 表示
		/// <summary>升目の幅（ピクセル）</summary>
		protected static float UnitWidth
		{
			get { return (float)ControlsManager.GetInstance().AdjustmentWidth; }
		}

		/// <summary>1行の高さ（ピクセル）</summary>
		protected static float LineHeight
		{
			get { return BASE_LINE_HEIGHT * ControlsManager.GetInstance().DPI / 96f; }
		}

		/// <summary>
		/// 1レコードの大きさ（升目）
		/// </summary>
		private Size RecordSize()
		{
			int w = 1, h = 1;
			foreach (Cell c in _cells)
			{
				w = Math.Max(w, c.Location.X + c.Size.Width);
				h = Math.Max(h, c.Location.Y + c.Size.Height);
			}
			foreach (FixedCell c in _fixedCells)
			{
				w = Math.Max(w, c.Location.X + c.Size.Width);
				h = Math.Max(h, c.Location.Y + c.Size.Height);
			}
			return new Size(w, h);
		}

		/// <summary>
		/// 表示するレコードの数。_D_ のセルがなければ1件です。
		/// </summary>
		private int RecordCount()
		{
			foreach (Cell c in _cells)
			{
				if (c.FieldName.Contains("_D_")) return _dataRows == null ? 0 : _dataRows.Length;
			}
			return 1;
		}

		/// <summary>
		/// 全レコードが入る大きさにします。
		/// </summary>
		protected internal void AdjustSize()
		{
			Size rs = RecordSize();
			int n = Math.Max(1, RecordCount());
			int w = (int)Math.Ceiling(rs.Width * UnitWidth) + 1;
			int h = (int)Math.Ceiling(rs.Height * LineHeight * n) + 1;
			this.Size = new Size(w, h);
		}

		/// <summary>
		/// セルとデータを描画します。
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;
			float lh = LineHeight;
			Size rs = RecordSize();
			int n = RecordCount();
			for (int r = 0; r < n; r++)
			{
				float ox = 0f;
				float oy = r * rs.Height * lh;
				Color back = (r % 2 == 1 && !AlternatingRowColor.IsEmpty) ? AlternatingRowColor : Color.White;
				foreach (FixedCell fc in _fixedCells)
				{
					if (ChangeFixedCell != null) ChangeFixedCell(this, fc, r);
					Rectangle rect = CellRectangle(fc.Location, fc.Size, ox, oy);
					g.FillRectangle(SystemBrushes.Control, rect);
					TextRenderer.DrawText(g, fc.Text, this.Font, rect, fc.ForeColor.IsEmpty ? SystemColors.ControlText : fc.ForeColor,
						TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
				}
				foreach (Cell c in _cells)
				{
					Rectangle rect = CellRectangle(c.Location, c.Size, ox, oy);
					string text = Row.GetDisplayValue(c, GetData(c.FieldName, r));
					Color fore = c.Attribute == FieldAttribute.Read ? this.CalcColor : LaColorIndex.IndexFGInput;
					TextFormatFlags align = c.ValueType == ValueType.文字列 || c.StringNum ? TextFormatFlags.Left : TextFormatFlags.Right;
					using (var b = new SolidBrush(back))
					{
						g.FillRectangle(b, rect);
					}
					TextRenderer.DrawText(g, text, this.Font, rect, fore, align | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
					if (c == this.ActiveCell && r == this.ActiveRecordNum)
					{
						g.DrawRectangle(Pens.Red, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
					}
				}
			}
		}

		/// <summary>
		/// クリックしたセルに移動します。
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			Size rs = RecordSize();
			int r = (int)(e.Y / (rs.Height * LineHeight));
			float oy = r * rs.Height * LineHeight;
			foreach (Cell c in _cells)
			{
				if (!CellRectangle(c.Location, c.Size, 0f, oy).Contains(e.Location)) continue;
				MoveFieldNo(c.FieldName, r);
				break;
			}
			this.Focus();
			base.OnMouseDown(e);
		}

		private static Rectangle CellRectangle(Point location_, Size size_, float ox_, float oy_)
		{
			float uw = UnitWidth, lh = LineHeight;
			// 升目の間を1ピクセル空けて、背景色を罫線にします。
			return new Rectangle((int)(ox_ + location_.X * uw), (int)(oy_ + location_.Y * lh), (int)(size_.Width * uw) - 1, (int)(size_.Height * lh) - 1);
		}
		#endregion
	}
}
