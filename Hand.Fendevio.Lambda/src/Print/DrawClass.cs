/*
 * Renders pages of a report described by one layout file loaded through PrintLayout.Load. For each
 * page, DrawPage walks the layout items and skips those excluded by TargetFlags or IsZeimu. Detail
 * items repeat once per detail row, and each occurrence becomes an OutRecClass. SetValue fills the
 * text from DataRows, the DataManager or the layout text, with Format handling numbers and
 * onGetMynumber handling My Number IDs. The judge, color and edit hooks can then change the record
 * before Draw renders it in millimetres. Callers set DataRows, MaxPageNo and the flags before
 * drawing. DrawPage stores the page number that the header and footer text later use. The print
 * configuration is static and shared by every instance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;

using Hand.Fendevio.FendevioCipher;

namespace Hand.Fendevio.Lambda.Print
{
	/// <summary>
	/// 帳票描画クラス
	/// 設計書（PrintLayout.cs）を１つ読み込み、DataRows・DataManager の値を項目ごとに OutRecClass にして
	/// 判定デリゲートに渡し、ミリ単位で描画する。１オブジェクトが MaxPageNo 頁分を描く。
	/// </summary>
	public class DrawClass
	{
		#region デリゲート
		/// <summary>
		/// 項目ごとの印字条件判定
		/// </summary>
		public delegate void judgeJyoken(ref OutRecClass outrec_, DataManager dm_, int recno_);
		/// <summary>
		/// 数値が０のとき印字するか（true で "0" を印字、false で空欄）
		/// </summary>
		public delegate bool JyokenZero(FieldNameClass fieldname_, DataManager dm_, int recno_);
		/// <summary>
		/// 印字色の判定
		/// </summary>
		public delegate void InjiColor(ref OutRecClass outrec_);
		/// <summary>
		/// 個人番号の ID から個人番号を取得する
		/// </summary>
		public delegate string InvokeGetMynumber(ref OutRecClass outrec_, string id_, CipherDataManager cipherD_);
		#endregion

		#region 定数
		/// <summary>
		/// マイナスの印
		/// </summary>
		private const string MinusMark = "△";

		/// <summary>
		/// 文字を描くときの拡大率
		/// </summary>
		private const float TextScale = 10f;
		#endregion

		#region フィールド
		/// <summary>項目ごとの印字条件判定</summary>
		public judgeJyoken onJudgeJyoken;
		/// <summary>数値が０のときの判定</summary>
		public JyokenZero onJyokenZero;
		/// <summary>印字色の判定</summary>
		public InjiColor onInjiColor;
		/// <summary>個人番号の取得</summary>
		public InvokeGetMynumber onGetMynumber;

		/// <summary>印刷の動作（プレビュー／印刷）</summary>
		protected PrintAction printAction;

		/// <summary>
		/// One PrintConfig serves all instances and is passed to every PrintLayout.Load, so a
		/// change made through Config affects every report.
		/// </summary>
		private static PrintConfig _config = new PrintConfig();

		private string _id;
		private PrintLayout _layout;
		private DataManager _dataManager;
		private DataSet _dataSetManager;
		private DataRow[][] _dataRows;
		/// <summary>
		/// Used only as the page total in header and footer expansion. It does not limit which
		/// pages DrawPage is asked to draw.
		/// </summary>
		private int _maxPageNo = 1;
		private int _curPageNo = 1;
		private string _documentName = string.Empty;
		private string _documentNameForLog = string.Empty;
		/// <summary>
		/// The None value switches the target filter off entirely, see DrawPage.
		/// </summary>
		private int _targetFlags = PrintControl.None;
		private bool _isZeimu;
		private bool _isColor;
		private PointF _margin = new PointF(0, 0);
		#endregion

		#region コンストラクタ
		/// <summary>
		/// 設計書を持たないコンストラクタ（LoadLibrary 用）
		/// </summary>
		public DrawClass()
		{
		}

		/// <summary>
		/// データ画面の帳票
		/// </summary>
		/// <param name="id_">設計書 ID</param>
		/// <param name="printdll_">印刷データ DLL 名</param>
		/// <param name="dm_">データマネージャ</param>
		public DrawClass(string id_, string printdll_, DataManager dm_)
		{
			_dataManager = dm_;
			Init(id_, printdll_);
		}

		/// <summary>
		/// 管理画面（DataSet）の帳票
		/// </summary>
		/// <param name="id_">設計書 ID</param>
		/// <param name="printdll_">印刷データ DLL 名</param>
		/// <param name="ds_">データセット</param>
		public DrawClass(string id_, string printdll_, DataSet ds_)
		{
			_dataSetManager = ds_;
			Init(id_, printdll_);
		}

		/// <summary>
		/// Both document names start as the layout title, and their setters can later change them
		/// independently.
		/// </summary>
		private void Init(string id_, string printdll_)
		{
			_id = id_;
			_layout = PrintLayout.Load(id_, printdll_, _config);
			_documentName = _layout.Title;
			_documentNameForLog = _layout.Title;
		}
		#endregion

		#region プロパティ
		/// <summary>設計書 ID</summary>
		public string ID
		{
			get { return _id; }
		}

		/// <summary>データマネージャ</summary>
		public DataManager DataManager
		{
			get { return _dataManager; }
			set { _dataManager = value; }
		}

		/// <summary>データセット（管理画面の帳票）</summary>
		public DataSet DataSetManager
		{
			get { return _dataSetManager; }
		}

		/// <summary>データ枠ごとの行（DataRows[k] が要素１ = k+1 の枠）</summary>
		public DataRow[][] DataRows
		{
			get { return _dataRows; }
			set { _dataRows = value; }
		}

		/// <summary>頁数</summary>
		public int MaxPageNo
		{
			get { return _maxPageNo; }
			set { _maxPageNo = value; }
		}

		/// <summary>描画中の頁（1 から）</summary>
		public int CurPageNo
		{
			get { return _curPageNo; }
		}

		/// <summary>文書名（設計書の表題）</summary>
		public string DocumentName
		{
			get { return _documentName; }
			set { _documentName = value; }
		}

		/// <summary>ログに書く文書名</summary>
		public string DocumentNameForLog
		{
			get { return _documentNameForLog; }
			set { _documentNameForLog = value; }
		}

		/// <summary>印刷の動作。印刷開始時に HandDocument が設定する</summary>
		public virtual PrintAction PrintAction
		{
			get { return printAction; }
			set { printAction = value; }
		}

		/// <summary>印字対象区分（PrintControl.None で全項目）</summary>
		public int TargetFlags
		{
			get { return _targetFlags; }
			set { _targetFlags = value; }
		}

		/// <summary>税務署用項目を印字しない</summary>
		public bool IsZeimu
		{
			get { return _isZeimu; }
			set { _isZeimu = value; }
		}

		/// <summary>カラー印刷（見出し・罫線を設計書の色で印字）</summary>
		public bool IsColor
		{
			get { return _isColor; }
			set { _isColor = value; }
		}

		/// <summary>印字位置のずらし（ミリ）</summary>
		public PointF Margin
		{
			get { return _margin; }
			set { _margin = value; }
		}

		/// <summary>印刷の設定</summary>
		public PrintConfig Config
		{
			get { return _config; }
		}

		/// <summary>用紙</summary>
		internal string Paper
		{
			get { return _layout.Paper; }
		}

		/// <summary>横向き</summary>
		internal bool Landscape
		{
			get { return _layout.Landscape; }
		}

		/// <summary>個人番号の項目を持つ</summary>
		internal bool HasMynumber
		{
			// True when any layout item carries the MyNumber flag, whether or not that item is
			// drawn.
			get { return _layout.Items.Exists(delegate(LayoutItem i) { return i.MyNumber; }); }
		}
		#endregion

		#region 印刷データ
		/// <summary>
		/// 印刷データ DLL のリソースを文字列で返す
		/// </summary>
		/// <param name="resName_">名前</param>
		/// <param name="dllName_">印刷データ DLL 名</param>
		/// <param name="resType_">種類</param>
		public string LoadLibrary(string resName_, string dllName_, string resType_)
		{
			return PrintLayout.LoadResource(resName_, dllName_, resType_);
		}
		#endregion

		#region 仮想メソッド
		/// <summary>
		/// 個人番号の印字設定（マスク等）
		/// </summary>
		protected virtual void onMyNumberPrintIsPrintSetting(ref OutRecClass outrec_, string str_, int recno_)
		{
		}

		/// <summary>
		/// 印字文字の編集。改行（"\r\n"、"\n\r"、"\n"）で行に分ける
		/// </summary>
		public virtual void OnEditData(ref OutRecClass outrec_)
		{
			// SetValue has already split the text. Splitting again here handles line breaks
			// introduced by the judge or color hooks. Text without breaks passes through
			// unchanged.
			outrec_.Text = SplitLines(outrec_.Text);
		}

		/// <summary>
		/// この設計書 ID の個人番号出力ログを書くか
		/// </summary>
		/// <param name="id_">設計書 ID</param>
		/// <param name="logWrittenIDs_">この印刷で記録済みの設計書 ID</param>
		public virtual bool CheckWriteMynumberLog(string id_, List<string> logWrittenIDs_)
		{
			// Only checks the list and does not add id_ to it, so the caller must record the ID
			// after writing the log.
			return !logWrittenIDs_.Contains(id_);
		}

		/// <summary>
		/// ヘッダーの文字を決める。false のときは印刷ダイアログのヘッダー設定を使う
		/// </summary>
		protected virtual bool DrawHeader(ref OutRecClass outrec_)
		{
			return false;
		}

		/// <summary>
		/// フッターの文字を決める。false のときは印刷ダイアログのフッター設定を使う
		/// </summary>
		protected virtual bool DrawFooter(ref OutRecClass outrec_)
		{
			return false;
		}
		#endregion

		#region 描画
		/// <summary>
		/// １頁を描く。g_ はミリ単位の座標（原点は用紙の左上）にしてから渡す
		/// </summary>
		/// <param name="g_">描画先</param>
		/// <param name="pageNo_">頁（1 から）</param>
		internal void DrawPage(Graphics g_, int pageNo_)
		{
			_curPageNo = pageNo_;

			foreach (LayoutItem item in _layout.Items)
			{
				// An item is skipped only when both its Target and the flags are set and share no
				// bit. For example Target 2 with flags 1 is skipped, and with flags 3 it is drawn.
				if (item.Target != PrintControl.None && _targetFlags != PrintControl.None && (item.Target & _targetFlags) == 0)
				{
					continue;
				}
				if (_isZeimu && item.Tag.IndexOf("税務署用") != -1)
				{
					continue;
				}

				// Lines and boxes get a FieldNameClass built from null, so their 種別 never equals
				// "D".
				FieldNameClass field = new FieldNameClass(item.Kind == LayoutItemKind.Item ? item.Name : null);
				// データ枠：明細項目は要素１、それ以外は Slot 属性
				int dataSlot = field.種別 == "D" ? int.Parse(field.要素１) : Math.Max(item.Slot, 0);
				LayoutDetail detail;
				// With Slot -1 the detail is looked up by the data frame, otherwise by Slot
				// itself. An item with no detail entry is drawn once per page.
				if (!_layout.Details.TryGetValue(item.Slot == -1 ? dataSlot : item.Slot, out detail))
				{
					detail = null;
				}
				int rows = detail == null ? 1 : detail.Rows;

				for (int r = 0; r < rows; r++)
				{
					// Rows continue across pages. For example with 10 rows per detail, page 3 row
					// 0 reads record 20 and is moved down by 0 × Pitch.
					int recno = detail == null ? 0 : (pageNo_ - 1) * rows + r;
					OutRecClass rec = NewOutRec(item, field, detail == null ? 0f : r * detail.Pitch);

					// A detail row without data is dropped here, before any hook sees it.
					if (!SetValue(ref rec, item, field, dataSlot, recno))
					{
						continue;
					}
					if (onJudgeJyoken != null)
					{
						onJudgeJyoken(ref rec, _dataManager, recno);
					}
					if (onInjiColor != null)
					{
						onInjiColor(ref rec);
					}
					// The judge hook runs first and may clear IsPrint or change text, then the
					// color hook runs, and OnEditData comes last so it sees their results.
					OnEditData(ref rec);

					if (rec.IsPrint)
					{
						Draw(g_, item.Kind, item.LineWidth, rec);
					}
				}
			}

			// Header and footer are drawn after all items, so they appear on top of them.
			DrawHeaderFooter(g_, _layout.Header, true);
			DrawHeaderFooter(g_, _layout.Footer, false);
		}

		/// <summary>
		/// 設計書の要素から出力レコードを作る
		/// </summary>
		private OutRecClass NewOutRec(LayoutItem item_, FieldNameClass field_, float offsetY_)
		{
			OutRecClass rec = new OutRecClass();
			rec.FieldName = field_;
			rec.Text = new string[] { item_.Text };
			// Margin shifts every item in both directions. The per-row offset applies only
			// vertically.
			rec.Range = new RectangleF(item_.Range.X + _margin.X, item_.Range.Y + offsetY_ + _margin.Y, item_.Range.Width, item_.Range.Height);
			rec.Font = item_.Font;
			rec.Position.Alignment = item_.Alignment;
			rec.OutFormat.FormatString = item_.Format;
			rec.OutFormat.固定桁数 = item_.Digits;
			rec.Jyoken.個別判定要素 = item_.Tag;
			rec.Jyoken.実体なし = item_.NoData;
			rec.Stretch = item_.Stretch;
			// Lines, boxes and unnamed items are treated as frame. They print black unless IsColor
			// is set, while named data items always use the layout color.
			bool frame = item_.Kind != LayoutItemKind.Item || item_.Name.Length == 0;
			rec.Color = (frame && !_isColor) ? Color.Black : item_.Color;
			rec.IsPrint = true;
			return rec;
		}

		/// <summary>
		/// 項目の値を取得して書式を整える。データのない明細行は false
		/// </summary>
		private bool SetValue(ref OutRecClass rec_, LayoutItem item_, FieldNameClass field_, int slot_, int recno_)
		{
			// Frames and fixed labels keep the layout text from NewOutRec and are always drawn.
			if (item_.Kind != LayoutItemKind.Item || item_.Name.Length == 0)
			{
				return true;
			}

			// Items tagged 固定 still draw on detail rows that have no data.
			bool fixedItem = item_.Tag.IndexOf("固定") != -1;
			object value = null;
			DataRow row = null;

			if (slot_ > 0)
			{
				// Frame numbers are 1-based, so slot 1 reads _dataRows[0]. A missing array or
				// frame means no row data.
				DataRow[] rows = _dataRows != null && slot_ <= _dataRows.Length ? _dataRows[slot_ - 1] : null;
				if (rows == null || recno_ >= rows.Length)
				{
					// データのない行は、固定の項目だけ設計書の文字のまま判定に回す
					return fixedItem;
				}
				row = rows[recno_];
			}

			// NoData items keep the layout text and skip all value lookups.
			if (!item_.NoData)
			{
				if (field_.種別 == "D")
				{
					// 社員に合わせて並べた行では、対応する行のない位置が null。データ枠の表にない列は空欄
					value = row == null || !row.Table.Columns.Contains("C" + field_.要素３) ? null : row["C" + field_.要素３];
				}
				else if (row != null && row.Table.Columns.Contains(field_.要素１))
				{
					// A non-detail item in a data frame first tries the column named by 要素１ in
					// that frame's row, and only then the DataManager entry named after the item.
					value = row[field_.要素１];
				}
				else if (_dataManager != null)
				{
					value = _dataManager[item_.Name].D;
				}
			}

			// When no value is found, the layout text stays as the printed text.
			if (value != null)
			{
				rec_.Text = new string[] { Format(ref rec_, item_, field_, value, recno_) };
			}

			if (item_.MyNumber)
			{
				// 項目が持つのは個人番号の ID。番号が取れないときは何も印字しない
				string id = rec_.Text[0];
				// The ID is whatever text the item holds at this point, either the looked-up value
				// or the layout text. Without a handler the cell prints empty.
				rec_.Text[0] = onGetMynumber == null ? string.Empty
					: onGetMynumber(ref rec_, id, _dataManager != null ? _dataManager.CipherD : null);
				// The virtual hook receives the resolved number and the record index after the
				// lookup.
				onMyNumberPrintIsPrintSetting(ref rec_, rec_.Text[0], recno_);
			}

			rec_.Text = SplitLines(rec_.Text);
			return true;
		}

		/// <summary>
		/// 値を印字文字にする。数値は書式で整え、マイナスは絶対値にして IsMinus を立てる
		/// </summary>
		private string Format(ref OutRecClass rec_, LayoutItem item_, FieldNameClass field_, object value_, int recno_)
		{
			// A database null prints blank before any format or zero rule applies.
			if (value_ == DBNull.Value)
			{
				return string.Empty;
			}
			// Values without a format, and non-numeric values (including numeric strings), print
			// through plain ToString.
			if (item_.Format.Length == 0 || !IsNumber(value_))
			{
				return value_.ToString();
			}

			decimal d = Convert.ToDecimal(value_);
			if (d == 0)
			{
				// The zero hook overrides the layout's Zero setting when it is attached. A zero
				// that does print is formatted like any other value.
				bool print = onJyokenZero != null ? onJyokenZero(field_, _dataManager, recno_) : item_.Zero;
				if (!print)
				{
					return string.Empty;
				}
			}
			rec_.IsMinus = d < 0;
			// The sign is removed so that Draw can add △ instead. For example -1200 with "{0:#,0}"
			// gives "1,200" with IsMinus set, printed as "△1,200".
			return string.Format(item_.Format, Math.Abs(d));
		}

		private static bool IsNumber(object value_)
		{
			// Only boxed primitive numeric types count. Strings and other types fall back to
			// ToString.
			return value_ is decimal || value_ is int || value_ is long || value_ is short || value_ is byte
				|| value_ is double || value_ is float || value_ is sbyte || value_ is ushort || value_ is uint || value_ is ulong;
		}

		private static string[] SplitLines(string[] text_)
		{
			List<string> lines = new List<string>();
			foreach (string s in text_)
			{
				// "\r\n" is replaced first, then "\n\r", and a null entry becomes one empty line.
				// For example "a\r\nb" becomes ["a","b"].
				lines.AddRange((s ?? string.Empty).Replace("\r\n", "\n").Replace("\n\r", "\n").Split('\n'));
			}
			return lines.ToArray();
		}

		/// <summary>
		/// ヘッダー・フッターを描く
		/// </summary>
		private void DrawHeaderFooter(Graphics g_, LayoutItem item_, bool isHeader_)
		{
			if (item_ == null)
			{
				return;
			}
			OutRecClass rec = NewOutRec(item_, new FieldNameClass(isHeader_ ? "PRINT_Header" : "PRINT_Footer"), 0f);
			// An override may set its own text and return true. With false the text set by the
			// override is replaced by the print dialog setting.
			bool own = isHeader_ ? DrawHeader(ref rec) : DrawFooter(ref rec);
			if (!own)
			{
				// Expansion uses the document name plus the page stored by the last DrawPage call
				// and MaxPageNo.
				rec.Text = SplitLines(new string[] { HandHeaderFooter.Expand(isHeader_ ? HandHeaderFooter.HeaderText : HandHeaderFooter.FooterText,
					_documentName, _curPageNo, _maxPageNo) });
			}
			// IsPrint starts true in NewOutRec, so only an override can suppress the header or
			// footer.
			if (rec.IsPrint)
			{
				Draw(g_, LayoutItemKind.Item, 0f, rec);
			}
		}

		/// <summary>
		/// 出力レコードを描く（座標はミリ）
		/// </summary>
		private static void Draw(Graphics g_, LayoutItemKind kind_, float lineWidth_, OutRecClass rec_)
		{
			RectangleF r = rec_.Range;
			switch (kind_)
			{
				case LayoutItemKind.Line:
					using (Pen pen = new Pen(rec_.Color, lineWidth_))
					{
						// The line runs corner to corner across Range, so a horizontal rule needs
						// a Range height of zero.
						g_.DrawLine(pen, r.Left, r.Top, r.Right, r.Bottom);
					}
					return;
				case LayoutItemKind.Box:
					using (Pen pen = new Pen(rec_.Color, lineWidth_))
					{
						g_.DrawRectangle(pen, r.X, r.Y, r.Width, r.Height);
					}
					return;
			}

			string[] text = rec_.Text;
			if (text == null || text.Length == 0)
			{
				return;
			}
			if (rec_.IsMinus)
			{
				// A copy is made so the △ prefix never changes the record's own text, and only the
				// first line gets it.
				text = (string[])text.Clone();
				text[0] = MinusMark + text[0];
			}

			// A Stretch of zero or less means no horizontal squeeze.
			float stretch = rec_.Stretch <= 0 ? 1f : rec_.Stretch;
			// 文字は TextScale 倍の大きさで描いて縮める（libgdiplus はプリンタ面で文字送りを丸めるため、小さな文字の間隔が崩れる）
			float lineHeight = r.Height * TextScale / text.Length;
			// With GraphicsUnit.World the size is read in the scaled coordinate space, so after
			// ScaleTransform the glyphs come out at rec_.Font.Size page units. NoWrap and NoClip
			// let text run past its box instead of wrapping or being cut off.
			using (Font font = new Font(rec_.Font.FontFamily, rec_.Font.Size * TextScale, rec_.Font.Style, GraphicsUnit.World))
			using (SolidBrush brush = new SolidBrush(rec_.Color))
			using (StringFormat sf = new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.NoClip))
			{
				sf.LineAlignment = StringAlignment.Center;
				// The saved state is restored after the lines are drawn, so the scale and offset
				// do not carry over to the next item.
				GraphicsState state = g_.Save();
				g_.TranslateTransform(r.X, r.Y);
				g_.ScaleTransform(stretch / TextScale, 1f / TextScale);
				// The layout width is widened by TextScale / stretch, and the transform then
				// narrows it by stretch / TextScale. For example 30 mm at stretch 0.8 becomes 375
				// units, which renders back as 30 mm with the glyphs condensed to 80%. Line height
				// works the same way: an 8 mm box with two lines gives 40 units, or 4 mm, per
				// line.
				float width = r.Width * TextScale / stretch;
				for (int i = 0; i < text.Length; i++)
				{
					string line = text[i] ?? string.Empty;
					RectangleF lr = new RectangleF(0f, lineHeight * i, width, lineHeight);
					int digits = rec_.OutFormat.固定桁数;
					if (digits > 0)
					{
						// 固定桁数：１文字ずつ等間隔の枠に入れる
						float cell = width / digits;
						// The start cell follows the alignment. For example with 6 digits and
						// "123", Far starts at cell 3, Center at cell 1 and Near at cell 0.
						int start = rec_.Position.Alignment == StringAlignment.Far ? digits - line.Length
							: rec_.Position.Alignment == StringAlignment.Center ? (digits - line.Length) / 2 : 0;
						// Each character is centred within its own cell, whatever the item's
						// alignment.
						sf.Alignment = StringAlignment.Center;
						for (int c = 0; c < line.Length; c++)
						{
							g_.DrawString(line[c].ToString(), font, brush, new RectangleF(cell * (start + c), lr.Y, cell, lr.Height), sf);
						}
					}
					else
					{
						sf.Alignment = rec_.Position.Alignment;
						g_.DrawString(line, font, brush, lr, sf);
					}
				}
				// Restores the transform saved before the text was drawn.
				g_.Restore(state);
			}
		}
		#endregion
	}
}
