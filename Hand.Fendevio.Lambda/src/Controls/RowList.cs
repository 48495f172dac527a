/*
 * Places three bands in one control: a header, a scrolling detail area and a footer. GridType sets
 * whether they are stacked top to bottom or left to right. The designer fills the public cell
 * lists, which are the same list objects handed to the Row bands in the constructor, so edits to
 * the lists reach the bands. DataManager and DataRows pass straight through to the bands, and
 * OnLayout recomputes the band rectangles from the client area and the header and footer sizes on
 * every layout.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda.Controls
{
	/// <summary>
	/// ヘッダ・明細・フッタの3つの帯にセルを升目状に並べ、データを表示するコントロールです。
	/// </summary>
	/// <remarks>
	/// 標準型はヘッダを上、明細を中、フッタを下に、表型（TableType）はヘッダを左、明細を中、フッタを右に置きます。
	/// 明細はスクロール領域（scrollArea）の中で DataRows のレコードを並べて表示します。
	/// </remarks>
	public class RowList : UserControl
	{
		#region 変数
		/// <summary>明細</summary>
		public Rows meisai;

		/// <summary>ヘッダ</summary>
		public Row header;

		/// <summary>フッタ</summary>
		public Row footer;

		/// <summary>明細のスクロール領域</summary>
		public Panel scrollArea;

		/// <summary>
		/// These lists are created once and never replaced. The Row bands keep references to them,
		/// so designer edits reach the bands.
		/// </summary>
		private readonly List<Cell> _meisaiCells = new List<Cell>();
		private readonly List<FixedCell> _meisaiFixedCells = new List<FixedCell>();
		private readonly List<FixedCell> _headerFixedCells = new List<FixedCell>();
		private readonly List<Cell> _footerCells = new List<Cell>();
		private readonly List<FixedCell> _footerFixedCells = new List<FixedCell>();
		private MeisaiType _gridType;
		private int _headerHeight, _headerWidth, _footerHeight, _footerWidth;
		#endregion

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public RowList()
		{
			// The header gets a fresh empty data-cell list and only fixed cells, so GetCell never
			// searches it.
			Row m = new Row();
			m.SetCells(_meisaiCells, _meisaiFixedCells);
			this.meisai = m;
			this.header = new Row();
			this.header.SetCells(new List<Cell>(), _headerFixedCells);
			this.footer = new Row();
			this.footer.SetCells(_footerCells, _footerFixedCells);
			this.scrollArea = new Panel();
			this.scrollArea.AutoScroll = true;
			this.scrollArea.Controls.Add(this.meisai);
			this.Controls.Add(this.scrollArea);
			this.Controls.Add(this.header);
			this.Controls.Add(this.footer);
		}

		#region セル
		/// <summary>明細のデータセル</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public List<Cell> MeisaiCells { get { return _meisaiCells; } }

		/// <summary>明細の固定セル</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public List<FixedCell> MeisaiFixedCells { get { return _meisaiFixedCells; } }

		/// <summary>ヘッダの固定セル</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public List<FixedCell> HeaderFixedCells { get { return _headerFixedCells; } }

		/// <summary>フッタのデータセル</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public List<Cell> FooterCells { get { return _footerCells; } }

		/// <summary>フッタの固定セル</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public List<FixedCell> FooterFixedCells { get { return _footerFixedCells; } }

		/// <summary>
		/// フィールド番号のセルを明細・フッタから探します。
		/// </summary>
		/// <param name="fno_">フィールド番号</param>
		/// <returns>セル。なければ null</returns>
		public Cell GetCell(string fno_)
		{
			// The detail band is searched first, so a field number present in both bands resolves
			// to the detail cell. A result of null means neither band has it.
			return this.meisai.GetCell(fno_) ?? this.footer.GetCell(fno_);
		}
		#endregion

		#region プロパティ
		/// <summary>明細に表示するレコード</summary>
		public DataRow[] DataRows
		{
			get { return this.meisai.DataRows; }
			set { this.meisai.DataRows = value; }
		}

		/// <summary>_T_ / X_ の項目を読むデータマネージャ（明細・ヘッダ・フッタ共通）</summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DataManager DataManager
		{
			get { return this.meisai.DataManager; }
			set
			{
				// All three bands receive the same manager, so header and footer items read from
				// the same source as the detail.
				this.meisai.DataManager = value;
				this.header.DataManager = value;
				this.footer.DataManager = value;
			}
		}

		/// <summary>レイアウト種別</summary>
		public MeisaiType GridType
		{
			get { return _gridType; }
			set
			{
				_gridType = value;
				// 表型は明細のレコード（社員など）を横に並べます
				this.meisai.IsHorizontal = value == MeisaiType.TableType;
				// The detail size is recomputed for the new orientation before layout places the
				// bands.
				this.meisai.AdjustSize();
				PerformLayout();
			}
		}

		/// <summary>1件おきのレコードの背景色</summary>
		public Color AlternatingRowColor
		{
			get { return this.meisai.AlternatingRowColor; }
			set { this.meisai.AlternatingRowColor = value; }
		}

		/// <summary>ヘッダの高さ（ピクセル）</summary>
		public int HeaderHeight { get { return _headerHeight; } set { _headerHeight = value; PerformLayout(); } }

		/// <summary>ヘッダの幅（ピクセル）</summary>
		public int HeaderWidth { get { return _headerWidth; } set { _headerWidth = value; PerformLayout(); } }

		/// <summary>フッタの高さ（ピクセル）</summary>
		public int FooterHeight { get { return _footerHeight; } set { _footerHeight = value; PerformLayout(); } }

		/// <summary>フッタの幅（ピクセル）</summary>
		public int FooterWidth { get { return _footerWidth; } set { _footerWidth = value; PerformLayout(); } }

		/// <summary>デザイン時に表示するレコード数</summary>
		public int DesignRowCount { get; set; }

		/// <summary>現在のレコード番号</summary>
		public int CurrentRowNum { get; set; }

		/// <summary>列カーソルの高さ</summary>
		public int ColumnCursorHeight { get; set; }

		/// <summary>行カーソルの幅</summary>
		public int RowCursorWidth { get; set; }

		/// <summary>列カーソルを表示するか</summary>
		public bool ShowColumnCursor { get; set; }

		/// <summary>行カーソルを表示するか</summary>
		public bool ShowRowCursor { get; set; }
		#endregion

		#region レイアウト
		/// <summary>
		/// 帯を並べます。
		/// </summary>
		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			// This guards against a layout pass that runs before the constructor has created the
			// scroll area.
			if (this.scrollArea == null) return;
			// 明細は設計時に足したセル（単一項目だけのときはレコードの設定がない）に合わせた大きさにします。
			this.meisai.AdjustSize();
			Rectangle r = this.ClientRectangle;
			if (_gridType == MeisaiType.TableType)
			{
				// The header takes its width first, and the footer gets at most what remains. For
				// example, a width of 500 with widths of 100 and 80 gives the header 0–100, the
				// footer 420–500 and the scroll area 320. With a width of 150, the footer is cut
				// to 50 and the scroll area to 0.
				int hw = Math.Min(_headerWidth, r.Width);
				int fw = Math.Min(_footerWidth, Math.Max(0, r.Width - hw));
				this.header.Bounds = new Rectangle(0, 0, hw, r.Height);
				this.footer.Bounds = new Rectangle(r.Width - fw, 0, fw, r.Height);
				this.scrollArea.Bounds = new Rectangle(hw, 0, Math.Max(0, r.Width - hw - fw), r.Height);
			}
			else
			{
				// This is the same clamping in the vertical direction. The header height is capped
				// by the client height, the footer takes what remains, and the scroll area gets
				// the rest, never below 0.
				int hh = Math.Min(_headerHeight, r.Height);
				int fh = Math.Min(_footerHeight, Math.Max(0, r.Height - hh));
				this.header.Bounds = new Rectangle(0, 0, r.Width, hh);
				this.footer.Bounds = new Rectangle(0, r.Height - fh, r.Width, fh);
				this.scrollArea.Bounds = new Rectangle(0, hh, r.Width, Math.Max(0, r.Height - hh - fh));
			}
		}

		/// <summary>
		/// 明細・ヘッダ・フッタも描き直します。
		/// </summary>
		public override void Refresh()
		{
			// The detail is resized before the repaint, so the redraw uses the current size.
			this.meisai.AdjustSize();
			base.Refresh();
		}
		#endregion
	}
}
