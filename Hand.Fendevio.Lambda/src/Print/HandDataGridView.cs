/*
 * Supplies the report-list grid and two kinds of cell that can be switched off or blanked per
 * cell. The grid commits a checkbox toggle as soon as the cell turns dirty, so code that reads
 * cell Value, such as the print dialog's selection buttons, sees the new state at once. The
 * checkbox and button cells keep their own enabled and visible flags and copy them in Clone, so
 * cells made from a column's CellTemplate start with the same flags. Each cell paints itself
 * greyed when disabled and as bare background when hidden.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda.Print
{
	/// <summary>
	/// 帳票一覧のグリッド
	/// </summary>
	public class HandDataGridView : DataGridView
	{
		/// <summary>
		/// Only stored and returned here; nothing in the grid acts on it.
		/// </summary>
		private bool _isHotei;

		/// <summary>
		/// 法定調書の一覧か
		/// </summary>
		public bool isHotei
		{
			get { return _isHotei; }
			set { _isHotei = value; }
		}

		/// <summary>
		/// チェックはその場で確定させる（印刷ボタンで Value を読むため）
		/// </summary>
		protected override void OnCurrentCellDirtyStateChanged(System.EventArgs e)
		{
			// The base call runs first so IsCurrentCellDirty reflects the pending change; only
			// checkbox cells are committed, so other cell edits stay in edit mode until the user
			// leaves the cell.
			base.OnCurrentCellDirtyStateChanged(e);
			if (this.IsCurrentCellDirty && this.CurrentCell is DataGridViewCheckBoxCell)
			{
				this.CommitEdit(DataGridViewDataErrorContexts.Commit);
			}
		}
	}

	#region チェックボックス
	/// <summary>
	/// 使用不可・非表示にできるチェックボックス列
	/// </summary>
	public class DataGridViewDisableCheckBoxColumn : DataGridViewCheckBoxColumn
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public DataGridViewDisableCheckBoxColumn()
		{
			// Every cell the column creates for new rows is a DataGridViewDisableCheckBoxCell,
			// which lets callers cast grid cells to it.
			this.CellTemplate = new DataGridViewDisableCheckBoxCell();
		}
	}

	/// <summary>
	/// 使用不可・非表示にできるチェックボックスセル
	/// </summary>
	public class DataGridViewDisableCheckBoxCell : DataGridViewCheckBoxCell
	{
		private bool _enabledCell = true;
		private bool _visibleCell = true;

		/// <summary>使用可（使用不可・非表示のセルは値を変えられない）</summary>
		public bool EnabledCell
		{
			get { return _enabledCell; }
			// ReadOnly is recomputed from both flags on each set, so the cell is editable only
			// while both are true; e.g. EnabledCell true with VisibleCell false gives ReadOnly
			// true.
			set { _enabledCell = value; this.ReadOnly = !(_enabledCell && _visibleCell); }
		}

		/// <summary>表示</summary>
		public bool VisibleCell
		{
			get { return _visibleCell; }
			set { _visibleCell = value; this.ReadOnly = !(_enabledCell && _visibleCell); }
		}

		/// <summary>
		/// 複製（行テンプレートからの作成で状態を引き継ぐ）
		/// </summary>
		public override object Clone()
		{
			DataGridViewDisableCheckBoxCell cell = (DataGridViewDisableCheckBoxCell)base.Clone();
			// The base copy knows nothing of these private flags, so they are set by hand;
			// ReadOnly is not recomputed here.
			cell._enabledCell = _enabledCell;
			cell._visibleCell = _visibleCell;
			return cell;
		}

		/// <summary>
		/// 非表示は背景だけ、使用不可は灰色で描く
		/// </summary>
		protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
			DataGridViewElementStates elementState, object value, object formattedValue, string errorText,
			DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
		{
			// A cell that is both enabled and visible uses the stock painting unchanged.
			if (_visibleCell && _enabledCell)
			{
				base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText,
					cellStyle, advancedBorderStyle, paintParts);
				return;
			}
			// ContentForeground is masked out, so the stock check glyph is never drawn while the
			// background and border still are.
			base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText,
				cellStyle, advancedBorderStyle, paintParts & ~DataGridViewPaintParts.ContentForeground);
			// A hidden cell stops here with only its background; a visible but disabled cell gets
			// a greyed box.
			if (_visibleCell)
			{
				// Centres a 13 by 13 box in the cell; e.g. a 60 by 22 cell at (0,0) puts the box
				// at (23,4).
				Rectangle box = new Rectangle(cellBounds.X + (cellBounds.Width - 13) / 2, cellBounds.Y + (cellBounds.Height - 13) / 2, 13, 13);
				// The box shows as checked only when the value is a boxed true, so null or any
				// non-bool value draws it unchecked.
				ControlPaint.DrawCheckBox(graphics, box, ButtonState.Inactive | ((value is bool && (bool)value) ? ButtonState.Checked : ButtonState.Normal));
			}
		}
	}
	#endregion

	#region ボタン
	/// <summary>
	/// 使用不可・非表示にできるボタン列
	/// </summary>
	public class DataGridViewDisableButtonColumn : DataGridViewButtonColumn
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public DataGridViewDisableButtonColumn()
		{
			// Same template arrangement as the checkbox column, so the grid's button cells can be
			// cast to DataGridViewDisableButtonCell.
			this.CellTemplate = new DataGridViewDisableButtonCell();
		}
	}

	/// <summary>
	/// 使用不可・非表示にできるボタンセル
	/// </summary>
	public class DataGridViewDisableButtonCell : DataGridViewButtonCell
	{
		private bool _enabledCell = true;
		private bool _visibleCell = true;

		/// <summary>使用可</summary>
		public bool EnabledCell
		{
			get { return _enabledCell; }
			// Unlike the checkbox cell, these setters leave ReadOnly alone; the flags only change
			// how the cell is painted.
			set { _enabledCell = value; }
		}

		/// <summary>表示</summary>
		public bool VisibleCell
		{
			get { return _visibleCell; }
			set { _visibleCell = value; }
		}

		/// <summary>
		/// 複製（行テンプレートからの作成で状態を引き継ぐ）
		/// </summary>
		public override object Clone()
		{
			DataGridViewDisableButtonCell cell = (DataGridViewDisableButtonCell)base.Clone();
			cell._enabledCell = _enabledCell;
			cell._visibleCell = _visibleCell;
			return cell;
		}

		/// <summary>
		/// 非表示は背景だけ、使用不可は灰色の文字で描く
		/// </summary>
		protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
			DataGridViewElementStates elementState, object value, object formattedValue, string errorText,
			DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
		{
			if (_visibleCell && _enabledCell)
			{
				base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText,
					cellStyle, advancedBorderStyle, paintParts);
				return;
			}
			// Both content parts are masked out, so the stock button face and text are not drawn
			// under the custom face.
			base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText,
				cellStyle, advancedBorderStyle, paintParts & ~(DataGridViewPaintParts.ContentForeground | DataGridViewPaintParts.ContentBackground));
			if (_visibleCell)
			{
				// Shrinks the cell by 2 px on every side; e.g. a 100 by 24 cell gives a 96 by 20
				// button.
				Rectangle r = Rectangle.Inflate(cellBounds, -2, -2);
				ButtonRenderer.DrawButton(graphics, r, System.Windows.Forms.VisualStyles.PushButtonState.Disabled);
				// The caption is drawn in the system grey-text colour over the disabled face.
				TextRenderer.DrawText(graphics, formattedValue as string, cellStyle.Font, r, SystemColors.GrayText);
			}
		}
	}
	#endregion
}
