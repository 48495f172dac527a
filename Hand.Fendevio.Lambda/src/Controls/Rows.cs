/*
 * Draws a grid of cells for each record, stacking the records vertically or placing them side by
 * side, and edits one cell at a time by laying a shared input control over it. A field name split
 * on underscores picks the source: when the second part is D, the fourth part names a column of
 * the record in DataRows, and any other name is looked up whole in DataManager. Input starts when
 * the row gets focus, a cell is clicked or a key moves to it. BeginInput closes the open editor,
 * then places a text box, a combo box or the cell's own control. That control later calls
 * EndInput, which checks the text, raises BeforeCalculate, writes through SetData and raises
 * CalculatedCell. The editor and its starting text are static, so only one cell across all Rows
 * instances is edited at a time.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Text;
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
		private static Control _editor;

		/// <summary>入力を始めたときに表示した値（入力中にコードが書き換えた値を、閉じるときに戻さないため）</summary>
		private static string _beginText;

		/// <summary>データセル</summary>
		protected List<Cell> _cells = new List<Cell>();

		/// <summary>固定セル</summary>
		protected List<FixedCell> _fixedCells = new List<FixedCell>();

		/// <summary>
		/// Records to show. Every accessor treats null like no records, and RecordCount then gives
		/// 0 when any cell is a _D_ field.
		/// </summary>
		private DataRow[] _dataRows;

		/// <summary>入力を確定してフォーカスを行に戻す間は入力を始めない</summary>
		private bool _isParking;
		#endregion

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public Rows()
		{
			// UserPaint with AllPaintingInWmPaint and OptimizedDoubleBuffer lets OnPaint draw the
			// whole grid without flicker. ResizeRedraw repaints after AdjustSize changes Size, and
			// Selectable lets the row take focus, which OnGotFocus turns into input.
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
			this.CalcColor = LaColorIndex.IndexFGMacro;
		}

		#region プロパティ
		/// <summary>
		/// 入力中のコンポーネント（IInputCompo）。入力していないときは null です。
		/// </summary>
		public Control Editor
		{
			// _editor is static, so every Rows instance returns the same editor, even one placed
			// on another row.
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
				// Size follows the record count, so the control grows or shrinks before it
				// repaints.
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
		/// レコードを横に並べるか（表型の RowList の明細）
		/// </summary>
		internal bool IsHorizontal { get; set; }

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

		/// <summary>
		/// セルに入ったときに発生します。
		/// </summary>
		public event EventHandler EnterCell;

		/// <summary>
		/// 入力コンポーネントを表示する前に発生します（e.Handled が true なら e.Width の幅にします）。
		/// </summary>
		public event EventHandler<SizeChangeEventArgs> InputAreaSizeChange;

		/// <summary>
		/// コンボボックスに項目を読み込んだ後に発生します。
		/// </summary>
		public event EventHandler ComboBoxLoadCell;

		/// <summary>
		/// 入力した値を書き込む前に発生します（e.Handled が true なら書き込みません）。
		/// </summary>
		public event EventHandler<CalcEventArgs> BeforeCalculate;

		/// <summary>
		/// 入力した値を書き込んで計算した後に発生します。
		/// </summary>
		public event EventHandler<CalcEventArgs> CalculatedCell;

		/// <summary>
		/// キーでセルを移動する前に発生します（e.Handled が true なら Cell.Move* の移動をしません）。
		/// </summary>
		public event EventHandler<MoveEventArgs> MovingCell;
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
			// For a name like "a_D_b_c" the split gives four parts, s[1] is "D" and s[3], "c", is
			// the column name. Any other shape reads DataManager with the whole name.
			string[] s = fieldName_.Split('_');
			if (s.Length >= 4 && s[1] == "D")
			{
				// A null DataRows or an out of range record number gives an empty string instead
				// of throwing.
				if (_dataRows == null || recordNum_ < 0 || recordNum_ >= _dataRows.Length) return "";
				return _dataRows[recordNum_][s[3]].ToString();
			}
			if (this.DataManager == null) return "";
			return this.DataManager[fieldName_].S;
		}

		/// <summary>
		/// フィールドに値を書き込みます（_D_ は DataRows の列の型に変換、それ以外は DataManager の項目）。
		/// </summary>
		/// <param name="fieldName_">フィールド番号</param>
		/// <param name="recordNum_">レコード番号（_D_ のフィールドのとき）</param>
		/// <param name="value_">値</param>
		internal void SetData(string fieldName_, int recordNum_, string value_)
		{
			string[] s = fieldName_.Split('_');
			if (s.Length >= 4 && s[1] == "D")
			{
				if (_dataRows == null || recordNum_ < 0 || recordNum_ >= _dataRows.Length) return;
				DataColumn col = _dataRows[recordNum_].Table.Columns[s[3]];
				// 属性は値より先に（計算を起動せずに）書き、値の変更で動く計算に入力した値と分かるようにします。
				if (col.Table.Columns.Contains("A_" + s[3]))
				{
					// Remembers whether DataManager raises events and turns them off while the A_
					// column is written, so the attribute change starts no calculation, then
					// restores the setting. With no DataManager there is nothing to suppress.
					bool invoke = this.DataManager == null || this.DataManager.InvokeEvent;
					if (this.DataManager != null) this.DataManager.InvokeEvent = false;
					// The A_ column holds a byte. It is read as a FieldAttribute, mapped by
					// InputAttribute and written back as a byte.
					_dataRows[recordNum_]["A_" + s[3]] = (byte)InputAttribute((FieldAttribute)Convert.ToByte(_dataRows[recordNum_]["A_" + s[3]]));
					if (this.DataManager != null) this.DataManager.InvokeEvent = invoke;
				}
				// String columns take the text as it is. Other column types convert with the
				// invariant culture, and empty text becomes "0", so numeric columns get zero. Text
				// that doesn't convert makes Convert.ChangeType throw here.
				_dataRows[recordNum_][col] = col.DataType == typeof(string) ? (object)value_
					: Convert.ChangeType(value_ == "" ? "0" : value_, col.DataType, CultureInfo.InvariantCulture);
				return;
			}
			if (this.DataManager == null) return;
			// As for records, the attribute is updated before the value.
			this.DataManager[fieldName_].A = InputAttribute(this.DataManager[fieldName_].A);
			this.DataManager[fieldName_].SS = value_;
		}

		/// <summary>
		/// 入力した値の属性。通常（0）は入力（2）、計算値（4）は確定（3）にして、計算で書き換えないようにします。
		/// </summary>
		private static FieldAttribute InputAttribute(FieldAttribute a_)
		{
			if (a_ == FieldAttribute.NORMAL) return FieldAttribute.EDIT;
			if (a_ == FieldAttribute.CALC) return FieldAttribute.DISABLED;
			// Any other attribute, such as one already input or fixed, is returned unchanged, so
			// entering a value again keeps it.
			return a_;
		}

		/// <summary>
		/// セルの属性。レコードの A_ 列（_T_ / X_ は項目の属性）が 0（通常）ならセルの Attribute、
		/// 1（表示のみ）は Read、5（非表示）は GRAY、それ以外（入力・確定・計算値の上書き）は Input です。
		/// </summary>
		/// <param name="cell_">セル</param>
		/// <param name="recordNum_">レコード番号</param>
		/// <returns>Read・GRAY・Input のいずれか</returns>
		public FieldAttribute GetAttribute(Cell cell_, int recordNum_)
		{
			// Starts as NORMAL, so a record without an A_ column or an out of range record behaves
			// like a normal field.
			FieldAttribute a = FieldAttribute.NORMAL;
			string[] s = cell_.FieldName.Split('_');
			if (s.Length >= 4 && s[1] == "D")
			{
				if (_dataRows != null && recordNum_ >= 0 && recordNum_ < _dataRows.Length && _dataRows[recordNum_].Table.Columns.Contains("A_" + s[3]))
				{
					a = (FieldAttribute)Convert.ToByte(_dataRows[recordNum_]["A_" + s[3]]);
				}
			}
			else if (this.DataManager != null)
			{
				a = this.DataManager[cell_.FieldName].A;
			}
			// For a normal field the cell definition decides: Read stays Read and every other
			// attribute becomes Input.
			if (a == FieldAttribute.NORMAL) return cell_.Attribute == FieldAttribute.Read ? FieldAttribute.Read : FieldAttribute.Input;
			if (a == FieldAttribute.DISPLAY || a == FieldAttribute.GRAY) return a;
			// DISPLAY and GRAY pass through; every other attribute, such as EDIT, DISABLED or
			// CALC, counts as Input.
			return FieldAttribute.Input;
		}

		/// <summary>
		/// フィールド番号のセルを取得します。
		/// </summary>
		/// <param name="fno_">フィールド番号</param>
		/// <returns>セル。なければ null</returns>
		public Cell GetCell(string fno_)
		{
			// Linear search in definition order. The first cell with the name wins, so if a row
			// has duplicate field names only the first of them is reached.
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
			// The record number isn't range checked here.
			this.ActiveRecordNum = recordNum_;
			Invalidate();
			// フォーカスがなければ行が受け取り、OnGotFocus で入力を始めます。
			if (this.ContainsFocus) BeginInput();
			else this.Focus();
			return true;
		}
		#endregion

		#region 文字数
		/// <summary>
		/// 文字列をセルの最大文字数（MaxInt、半角単位）までに切り詰めます。
		/// </summary>
		/// <param name="cell_">セル</param>
		/// <param name="str_">文字列</param>
		/// <returns>収まる文字列。MaxInt が0以下なら元のまま</returns>
		public string LimitInputCheckStr(Cell cell_, string str_)
		{
			// Counts one for each half width character and two for any other, and cuts before the
			// first character that would pass MaxInt. Example: with MaxInt 5 and full, full, half,
			// full, the totals are 2, 4, 5 and then 7 > 5, so the first three characters are kept.
			if (cell_.MaxInt <= 0 || str_ == null) return str_;
			int len = 0;
			for (int i = 0; i < str_.Length; i++)
			{
				len += Row.IsHalfWidth(str_[i].ToString()) ? 1 : 2;
				if (len > cell_.MaxInt) return str_.Substring(0, i);
			}
			return str_;
		}

		/// <summary>
		/// 複数行の文字列を、行ごとにセルの最大文字数までに切り詰めます。
		/// 行数はセルの高さ（Size.Height が2以上のとき）までです。
		/// </summary>
		/// <param name="cell_">セル</param>
		/// <param name="str_">文字列</param>
		/// <returns>収まる文字列（改行は Environment.NewLine）</returns>
		public string MultiInputCheckStr(Cell cell_, string str_)
		{
			if (str_ == null) return str_;
			// CRLF is normalised to LF before the split, so each line is limited on its own. The
			// lines are joined again with Environment.NewLine.
			string[] lines = str_.Replace("\r\n", "\n").Split('\n');
			// With Height 3 and five lines only the first three are kept. A height of 1 or less
			// keeps every line.
			int count = cell_.Size.Height > 1 ? Math.Min(lines.Length, cell_.Size.Height) : lines.Length;
			var sb = new StringBuilder();
			for (int i = 0; i < count; i++)
			{
				if (i > 0) sb.Append(Environment.NewLine);
				sb.Append(LimitInputCheckStr(cell_, lines[i]));
			}
			return sb.ToString();
		}
		#endregion

		#region 入力
		/// <summary>
		/// フォーカスを受けたら現在のセルの入力を始めます。
		/// </summary>
		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			// EndInput sets _isParking while it moves focus from the editor back to the row.
			// Without this check that focus change would at once reopen an editor on the same
			// cell.
			if (!_isParking) BeginInput();
		}

		/// <summary>
		/// 現在のセルの入力を始めます。入力コンポーネントは同じコンテナにある、Cell.Editor の名前のコントロール、
		/// なければ選択肢のあるセルは laComboBox、それ以外は laTextBox で、セルに重ねて表示します。
		/// 表示だけのセル（Read）は入力しません。
		/// </summary>
		internal void BeginInput()
		{
			Cell c = this.ActiveCell;
			// Closing the open editor first runs its EndInput, which may write data and raise
			// events before the new cell opens.
			if (_editor != null) ((IInputCompo)_editor).LeaveCell();
			// A Read cell stops here after the old editor has been closed, so no editor stays open
			// on it.
			if (c == null || GetAttribute(c, this.ActiveRecordNum) == FieldAttribute.Read) return;
			// EndInput compares the final text with this starting text to skip writing a value
			// that wasn't changed.
			_beginText = GetInputText(c, this.ActiveRecordNum);

			if (c.Editor != "")
			{
				// セル専用のコントロール（チェックボックス・ラジオボタン）は、画面上の位置のまま行の子にします。
				Control own = FindEditor(c.Editor);
				// If no control has that name, the cell simply gets no editor.
				if (own == null) return;
				// Converts the control's position from its current parent to this row's client
				// coordinates, so reparenting doesn't move it on screen. When it is already a
				// child of this row the point is unchanged.
				Point p = this.PointToClient(own.Parent.PointToScreen(own.Location));
				_editor = own;
				// 行の背景色（罫線の色）にならないよう、置いていた場所の背景色のままにします。
				own.BackColor = own.BackColor;
				own.Parent = this;
				own.Location = p;
				// The row grows if the control reaches past the grid.
				AdjustSize();
				if (own is laCheckBox) ((laCheckBox)own).BeginInput(this, c, this.ActiveRecordNum);
				else if (own is laRadioGroup) ((laRadioGroup)own).BeginInput(this, c, this.ActiveRecordNum);
				return;
			}

			string[] list = GetList(c.FieldName, this.ActiveRecordNum);
			// A field with any list entries uses the combo box and every other field the text box,
			// found by type name in the container.
			Control editor = FindEditor(list.Length > 0 ? typeof(laComboBox).Name : typeof(laTextBox).Name);
			if (editor == null) return;

			// The editor covers the cell in the active record. For example, in a vertical layout
			// record 2 is drawn two record heights down.
			PointF o = RecordOffset(this.ActiveRecordNum);
			Rectangle rect = CellRectangle(c.Location, c.Size, o.X, o.Y);
			var e = new SizeChangeEventArgs(c.FieldName, rect.Width);
			if (InputAreaSizeChange != null) InputAreaSizeChange(this, e);
			// A handler may make the editor wider than the cell; AdjustSize then widens the row,
			// up to the visible width of its parent.
			if (e.Handled) rect.Width = e.Width;

			_editor = editor;
			// Once the editor is reparented into the row, FindEditor has to search the whole
			// container tree to find it again.
			editor.Parent = this;
			editor.Bounds = rect;
			AdjustSize();
			if (editor is laComboBox)
			{
				((laComboBox)editor).BeginInput(this, c, this.ActiveRecordNum, list);
				if (ComboBoxLoadCell != null) ComboBoxLoadCell(this, EventArgs.Empty);
			}
			else
			{
				((laTextBox)editor).BeginInput(this, c, this.ActiveRecordNum);
			}
		}

		/// <summary>
		/// セル専用のコントロールを直接クリックしたとき、そのコントロールを Cell.Editor に持つセルの入力を始めます
		/// （入力コンポーネントの Enter から呼びます）。
		/// </summary>
		/// <param name="editor_">セル専用のコントロール</param>
		internal static void EnterEditor(Control editor_)
		{
			// Returns when the control is already the open editor or isn't on a form yet.
			if (_editor == editor_ || editor_.FindForm() == null) return;
			// The owner is the first row on the form, in depth first order, whose cells name this
			// control as Editor.
			Rows rows = FindRowsByEditor(editor_.FindForm(), editor_.Name);
			if (rows == null) return;
			foreach (Cell c in rows._cells)
			{
				if (c.Editor != editor_.Name) continue;
				rows.ActiveCell = c;
				// A negative record number is raised to 0.
				rows.ActiveRecordNum = Math.Max(0, rows.ActiveRecordNum);
				rows.Invalidate();
				rows.BeginInput();
				if (rows.EnterCell != null) rows.EnterCell(rows, EventArgs.Empty);
				return;
			}
		}

		/// <summary>
		/// 入力コンポーネントの値を確定します（入力コンポーネントの LeaveCell から呼びます）。
		/// </summary>
		/// <param name="editor_">入力コンポーネント</param>
		/// <param name="cell_">セル</param>
		/// <param name="recordNum_">レコード番号</param>
		/// <param name="text_">入力した文字列</param>
		internal void EndInput(Control editor_, Cell cell_, int recordNum_, string text_)
		{
			// The shared editor is cleared only when it is this control, so a late call from an
			// editor that was already replaced keeps the new one.
			if (_editor == editor_) _editor = null;
			if (editor_.ContainsFocus)
			{
				// Focus moves to the row so the editor gives it up, and _isParking stops
				// OnGotFocus from opening a new editor meanwhile.
				_isParking = true;
				this.Focus();
				_isParking = false;
			}
			// Only the shared text and combo boxes hide. A cell's own check box or radio group
			// stays visible to show the value.
			if (editor_ is laTextBox || editor_ is laComboBox) editor_.Visible = false;

			string value = text_;
			if (cell_.ValueType == ValueType.文字列)
			{
				value = cell_.MultiLine ? MultiInputCheckStr(cell_, value) : LimitInputCheckStr(cell_, value);
			}
			else
			{
				// Commas and outer spaces are removed first, so "1,234.5" parses as 1234.5 with
				// the invariant culture.
				value = value.Replace(",", "").Trim();
				decimal d;
				// 数値でないとき、桁数（整数部 MaxInt・小数部 MaxDec）を超えるときは元の値のままにします。
				if (value != "" && (!decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out d) || !IsInDigits(cell_, d))) value = GetInputText(cell_, recordNum_);
				// Empty numeric input becomes "0" unless StringNum lets it stay empty.
				if (value == "" && !cell_.StringNum) value = "0";
			}
			// Only a combo box with IsNoChangeBeforeCalc false writes a value that hasn't changed;
			// every other editor skips it.
			bool isNoChangeBeforeCalc = !(editor_ is laComboBox) || ((laComboBox)editor_).IsNoChangeBeforeCalc;
			// 入力を始めてから変えていない値は、その間にコードが書き換えた値（行にレコードを設定する前に始めた入力欄では、後から設定したレコードの値）を上書きしません。
			if (isNoChangeBeforeCalc && (value == GetInputText(cell_, recordNum_) || value == _beginText || text_ == _beginText)) return;
			// The value passes through DataManager.GetDenshiListCode with its field and record;
			// the record is null for fields that aren't _D_.
			if (this.DataManager != null) value = this.DataManager.GetDenshiListCode(cell_.FieldName, GetDataRow(cell_.FieldName, recordNum_), value);

			var e = new CalcEventArgs(cell_.FieldName, value);
			if (BeforeCalculate != null) BeforeCalculate(this, e);
			// A handler can cancel the write. SetData writes e.Value, so whatever the event args
			// hold after the handler is what gets stored.
			if (e.Handled) return;
			SetData(cell_.FieldName, recordNum_, e.Value);
			if (CalculatedCell != null) CalculatedCell(this, new CalcEventArgs(cell_.FieldName, e.Value));
			Invalidate();
		}

		/// <summary>
		/// 数値がセルの桁数（整数部 MaxInt 桁・小数部 MaxDec 桁。MaxInt が0以下なら制限なし）に収まるか
		/// </summary>
		private static bool IsInDigits(Cell cell_, decimal d_)
		{
			// MaxDec is checked only when MaxInt is positive.
			if (cell_.MaxInt <= 0) return true;
			decimal a = Math.Abs(d_);
			// The integer part counts the digits of the truncated absolute value, and the decimal
			// part passes only if rounding to MaxDec places leaves the value unchanged. With
			// MaxInt 3 and MaxDec 1, 123.4 passes, 1234 fails on length and 12.34 fails on
			// rounding.
			return Math.Truncate(a).ToString(CultureInfo.InvariantCulture).Length <= cell_.MaxInt && decimal.Round(a, cell_.MaxDec) == a;
		}

		/// <summary>
		/// キーでセルを移動します（入力コンポーネントの KeyDown から呼びます）。
		/// Enter・Tab は MoveNext、Shift+Tab は MovePrev、↑↓ は MoveUp / MoveDown、←→ は MoveLeft / MoveRight へ移ります。
		/// 空のときは、縦に並べたレコードでは ↑↓ が前後のレコード（←→ は移動しない）、
		/// 横に並べたレコードでは ↑↓ が MovePrev / MoveNext、←→ が前後のレコードです。
		/// </summary>
		/// <param name="k_">キー</param>
		/// <returns>移動のキーなら true</returns>
		internal bool MoveByKey(KeyEventArgs k_)
		{
			Cell c = this.ActiveCell;
			if (c == null) return false;
			string target;
			int record = this.ActiveRecordNum;
			switch (k_.KeyCode)
			{
				case Keys.Return: target = c.MoveNext; break;
				case Keys.Tab: target = k_.Shift ? c.MovePrev : c.MoveNext; break;
				// With no MoveUp target, a horizontal layout goes to MovePrev, and a vertical one
				// stays on the same field one record up.
				case Keys.Up: target = c.MoveUp; if (target == "" && this.IsHorizontal) target = c.MovePrev; else if (target == "") { target = c.FieldName; record--; } break;
				case Keys.Down: target = c.MoveDown; if (target == "" && this.IsHorizontal) target = c.MoveNext; else if (target == "") { target = c.FieldName; record++; } break;
				// With no target in a vertical layout, Left and Right return false, so the
				// editor's own key handling runs.
				case Keys.Left: target = c.MoveLeft; if (target == "" && !this.IsHorizontal) return false; if (target == "") { target = c.FieldName; record--; } break;
				case Keys.Right: target = c.MoveRight; if (target == "" && !this.IsHorizontal) return false; if (target == "") { target = c.FieldName; record++; } break;
				default: return false;
			}
			var e = new MoveEventArgs(c.FieldName, k_);
			if (MovingCell != null) MovingCell(this, e);
			// A move cancelled by a MovingCell handler still returns true, so the editor
			// suppresses the key.
			if (e.Handled) return true;

			// The editor is closed and its value committed before the move, even when the move
			// then stops at the first or last record.
			if (_editor != null) ((IInputCompo)_editor).LeaveCell();
			// A target record out of range stops without moving. Math.Max(1, …) lets a row with no
			// records, or no _D_ cell, still use record 0.
			if (record < 0 || record >= Math.Max(1, RecordCount())) return true;
			// 移動先のセルがこの行にあればこの行（同じフィールドを持つ別の一覧ではなく）です。
			Rows rows = GetCell(target) != null ? this : FindRows(this.FindForm() ?? (Control)this, target);
			if (rows == null) return true;
			// Another row is entered at record 0, since this row's record number has no meaning
			// there.
			rows.MoveFieldNo(target, rows == this ? record : 0);
			if (!rows.ContainsFocus) rows.Focus();
			if (rows.EnterCell != null) rows.EnterCell(rows, EventArgs.Empty);
			return true;
		}

		/// <summary>
		/// 入力コンポーネントに表示する値（数値は桁区切りなしの表示形式）
		/// </summary>
		internal string GetInputText(Cell cell_, int recordNum_)
		{
			// Text from DataManager.GetDenshiListView, when it isn't null, replaces the stored
			// value. Otherwise text fields and StringNum fields return the raw value, and numbers
			// go through Row.GetDisplayValue with commas removed, so the editor starts with plain
			// digits.
			string value = GetData(cell_.FieldName, recordNum_);
			string view = this.DataManager == null ? null : this.DataManager.GetDenshiListView(cell_.FieldName, GetDataRow(cell_.FieldName, recordNum_));
			if (view != null) return view;
			if (cell_.ValueType == ValueType.文字列 || cell_.StringNum) return value;
			return Row.GetDisplayValue(cell_, value).Replace(",", "");
		}

		/// <summary>
		/// 入力に使う項目（_T_ / X_ のとき）
		/// </summary>
		internal DataItem GetDataItem(string fieldName_)
		{
			// _D_ fields have no DataItem, so editors get null for them.
			if (fieldName_.Contains("_D_") || this.DataManager == null) return null;
			return this.DataManager[fieldName_];
		}

		/// <summary>
		/// _D_ のフィールドのレコード（_T_ / X_ のフィールド、レコードがないときは null）
		/// </summary>
		private DataRow GetDataRow(string fieldName_, int recordNum_)
		{
			return fieldName_.Contains("_D_") && _dataRows != null && recordNum_ >= 0 && recordNum_ < _dataRows.Length ? _dataRows[recordNum_] : null;
		}

		/// <summary>
		/// フィールドの選択肢（リストがなければ空）。先頭は空の選択肢です。
		/// </summary>
		private string[] GetList(string fieldName_, int recordNum_)
		{
			if (this.DataManager == null) return new string[0];
			// Fields that aren't _D_, and missing records, use Utility.GetDummyDataRow as the row
			// for the list lookup.
			DataRow row = fieldName_.Contains("_D_") && _dataRows != null && recordNum_ >= 0 && recordNum_ < _dataRows.Length ? _dataRows[recordNum_] : Utility.GetDummyDataRow();
			string[,] list = this.DataManager[fieldName_].L[row];
			// Two or fewer list rows count as no list, so the field gets a text box.
			if (list == null || list.GetLength(0) <= 2) return new string[0];
			// 先頭2行は空行：1行を空の選択肢にします。
			string[] items = new string[list.GetLength(0) - 1];
			for (int i = 1; i < list.GetLength(0); i++) items[i - 1] = list[i, 0];
			return items;
		}

		/// <summary>
		/// 行と同じコンテナ（RowList のときはその親）にある入力コンポーネントを、型名またはコントロール名で探します。
		/// 入力中は行の子になっているので、コンテナの中を順にたどります。
		/// </summary>
		private Control FindEditor(string name_)
		{
			// Walks up to the nearest RowList and searches from that RowList's parent, so editors
			// placed beside it are found. Without a RowList the search starts at this row's
			// parent.
			Control container = this.Parent;
			while (container != null && !(container is RowList)) container = container.Parent;
			container = container != null ? container.Parent : this.Parent;
			return container == null ? null : FindControl(container, name_);
		}

		/// <summary>
		/// Depth first search that checks each child before its descendants. The first match by
		/// type name or by control name wins.
		/// </summary>
		private static Control FindControl(Control control_, string name_)
		{
			foreach (Control ctrl in control_.Controls)
			{
				if (ctrl.GetType().Name == name_ || ctrl.Name == name_) return ctrl;
				Control found = FindControl(ctrl, name_);
				if (found != null) return found;
			}
			return null;
		}

		/// <summary>
		/// Cell.Editor にコントロール名を書いたセルを持つ行を探します。
		/// </summary>
		private static Rows FindRowsByEditor(Control control_, string name_)
		{
			foreach (Control ctrl in control_.Controls)
			{
				Rows rows = ctrl as Rows;
				// Same depth first order as FindControl; the first row found wins.
				if (rows != null && rows._cells.Exists(c => c.Editor == name_)) return rows;
				rows = FindRowsByEditor(ctrl, name_);
				if (rows != null) return rows;
			}
			return null;
		}

		/// <summary>
		/// フィールド番号のセルを持つ、表示している行を探します（隠れたタブページの行はフォーカスを受け取れません）。
		/// </summary>
		private static Rows FindRows(Control control_, string fno_)
		{
			foreach (Control ctrl in control_.Controls)
			{
				// Hidden controls and everything under them are skipped.
				if (!ctrl.Visible) continue;
				Rows rows = ctrl as Rows;
				if (rows != null && rows.GetCell(fno_) != null) return rows;
				rows = FindRows(ctrl, fno_);
				if (rows != null) return rows;
			}
			return null;
		}
		#endregion

		#region 表示
		/// <summary>升目の幅（ピクセル）</summary>
		private static float UnitWidth
		{
			get { return (float)ControlsManager.GetInstance().AdjustmentWidth; }
		}

		/// <summary>1行の高さ（ピクセル）</summary>
		private static float LineHeight
		{
			// At 144 DPI a line is 18 × 144 / 96 = 27 pixels.
			get { return BASE_LINE_HEIGHT * ControlsManager.GetInstance().DPI / 96f; }
		}

		/// <summary>
		/// 1レコードの大きさ（升目）
		/// </summary>
		private Size RecordSize()
		{
			// Starts at 1 × 1, so a row with no cells still has one grid unit. A cell at (2,0)
			// sized 3 × 2 makes the record 5 wide and 2 high.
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
				// A single _D_ cell makes the count the number of records, or 0 when DataRows is
				// null.
				if (c.FieldName.Contains("_D_")) return _dataRows == null ? 0 : _dataRows.Length;
			}
			return 1;
		}

		/// <summary>
		/// レコードを表示する位置（横並びなら左から、それ以外は上から順）
		/// </summary>
		private PointF RecordOffset(int recordNum_)
		{
			Size rs = RecordSize();
			// In a vertical layout with record height 2 and LineHeight 18, record 3 starts at y =
			// 3 × 2 × 18 = 108.
			return this.IsHorizontal ? new PointF(recordNum_ * rs.Width * UnitWidth, 0f) : new PointF(0f, recordNum_ * rs.Height * LineHeight);
		}

		/// <summary>
		/// 全レコードが入る大きさにします。
		/// </summary>
		internal void AdjustSize()
		{
			Size rs = RecordSize();
			int n = Math.Max(1, RecordCount());
			int w = (int)Math.Ceiling(rs.Width * UnitWidth * (this.IsHorizontal ? n : 1)) + 1;
			// Three vertical records of height 2 at 18 pixels give h = 108 + 1 = 109.
			int h = (int)Math.Ceiling(rs.Height * LineHeight * (this.IsHorizontal ? 1 : n)) + 1;
			// 行の子にしたセル専用のコントロールがセルからはみ出すときは、それも入る大きさにします（切れて見えないように）。
			foreach (Control c in this.Controls)
			{
				if (!(c is laCheckBox || c is laRadioGroup)) continue;
				w = Math.Max(w, c.Right);
				h = Math.Max(h, c.Bottom);
			}
			// 画面がセルより広げた入力欄（InputAreaSizeChange）も、一覧の見える幅の中で入る大きさにします（右端の▼が切れないように）。
			if (_editor != null && _editor.Parent == this && this.Parent != null)
				w = Math.Max(w, Math.Min(_editor.Right, this.Parent.ClientSize.Width - this.Left));
			this.Size = new Size(w, h);
		}

		/// <summary>
		/// セルとデータを描画します。
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;
			// Even with no records one record is drawn; out of range reads give empty data.
			int n = Math.Max(1, RecordCount());
			for (int r = 0; r < n; r++)
			{
				float ox = RecordOffset(r).X;
				float oy = RecordOffset(r).Y;
				// Odd records use AlternatingRowColor when it is set, and all other records are
				// white.
				Color back = (r % 2 == 1 && !AlternatingRowColor.IsEmpty) ? AlternatingRowColor : Color.White;
				foreach (FixedCell fc in _fixedCells)
				{
					// Raised for every fixed cell in every record before it is drawn, so a handler
					// can change the text or colour for each record.
					if (ChangeFixedCell != null) ChangeFixedCell(this, fc, r);
					Rectangle rect = CellRectangle(fc.Location, fc.Size, ox, oy);
					g.FillRectangle(SystemBrushes.Control, rect);
					TextRenderer.DrawText(g, fc.Text, this.Font, rect, fc.ForeColor.IsEmpty ? SystemColors.ControlText : fc.ForeColor,
						TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
				}
				foreach (Cell c in _cells)
				{
					Rectangle rect = CellRectangle(c.Location, c.Size, ox, oy);
					FieldAttribute attribute = GetAttribute(c, r);
					// セル専用のコントロール（チェックボックス・ラジオボタン）のセルは、値を文字でなくコントロールに表示します。
					if (c.Editor != "" && r == this.ActiveRecordNum) ShowEditorValue(c, r);
					// GRAY cells and cells with their own control draw no text.
					string text = attribute == FieldAttribute.GRAY || c.Editor != "" ? "" : Row.GetDisplayValue(c, GetInputText(c, r));
					// Input cells use the input colour; Read, DISPLAY and GRAY cells use
					// CalcColor.
					Color fore = attribute != FieldAttribute.Input ? this.CalcColor : LaColorIndex.IndexFGInput;
					TextFormatFlags align = c.ValueType == ValueType.文字列 || c.StringNum ? TextFormatFlags.Left : TextFormatFlags.Right;
					using (var b = new SolidBrush(back))
					{
						g.FillRectangle(b, rect);
					}
					// 複数行のセルは上から書きます（入力欄と同じ位置）。
					TextRenderer.DrawText(g, text, this.Font, rect, fore, align | (c.MultiLine ? TextFormatFlags.Top : TextFormatFlags.VerticalCenter) | TextFormatFlags.WordBreak);
					if (c == this.ActiveCell && r == this.ActiveRecordNum)
					{
						// The red frame marks the active cell and is drawn one pixel in, so it
						// stays inside the cell rectangle.
						g.DrawRectangle(Pens.Red, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
					}
				}
			}
		}

		/// <summary>
		/// セル専用のコントロールに、入力中でなければセルの値を表示します。
		/// 値はコントロールだけに表示するので、画面のコードが隠したコントロールも表示します。
		/// </summary>
		private void ShowEditorValue(Cell cell_, int recordNum_)
		{
			Control own = FindEditor(cell_.Editor);
			if (own != null) own.Visible = true;
			if (own is laCheckBox) ((laCheckBox)own).ShowValue(this, cell_, recordNum_);
			else if (own is laRadioGroup) ((laRadioGroup)own).ShowValue(this, cell_, recordNum_);
		}

		/// <summary>
		/// クリックしたセルに移動します。
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			Size rs = RecordSize();
			// The record index is the click position divided by one record's size in pixels. At y
			// = 50, with record height 2 at 18 pixels, 50 / 36 gives record 1.
			int r = this.IsHorizontal ? (int)(e.X / (rs.Width * UnitWidth)) : (int)(e.Y / (rs.Height * LineHeight));
			PointF o = RecordOffset(r);
			foreach (Cell c in _cells)
			{
				// Only the first cell that contains the point is entered. Clicks on fixed cells or
				// gaps move nothing.
				if (!CellRectangle(c.Location, c.Size, o.X, o.Y).Contains(e.Location)) continue;
				MoveFieldNo(c.FieldName, r);
				if (!this.ContainsFocus) this.Focus();
				if (EnterCell != null) EnterCell(this, EventArgs.Empty);
				break;
			}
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
