/*
 * Edits a cell as text by overlaying a TextBox that stays hidden except while editing. BeginInput
 * loads the cell's text from the parent Rows and selects it all. Tab and Enter are claimed as
 * input keys and handed to Rows.MoveByKey, Escape reloads the stored text, and losing focus
 * commits the text through LeaveCell and Rows.EndInput. IsInput is the flag that gates each of
 * these paths.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda.Controls
{
	/// <summary>
	/// セルのテキスト入力コンポーネントです。入力するセルの上に重ねて使い、入力していないときは表示しません。
	/// </summary>
	public class laTextBox : TextBox, IInputCompo
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public laTextBox()
		{
			this.Visible = false;
		}

		#region プロパティ
		/// <summary>
		/// 入力するセル
		/// </summary>
		[Browsable(false)]
		public Cell Cell { get; set; }

		/// <summary>
		/// 入力するレコード番号
		/// </summary>
		public int CurrentRecordNum { get; set; }

		/// <summary>
		/// 入力する項目（_T_ / X_ のとき）
		/// </summary>
		[Browsable(false)]
		public DataItem DataItem { get; set; }

		/// <summary>
		/// 入力中か
		/// </summary>
		public bool IsInput { get; set; }
		#endregion

		/// <summary>
		/// 入力するセルのフィールド番号を取得します。
		/// </summary>
		/// <returns>フィールド番号。セルがなければ空文字</returns>
		public string GetFldNo()
		{
			return this.Cell == null ? "" : this.Cell.FieldName;
		}

		#region 入力
		/// <summary>
		/// セルの値を表示して入力を始めます（行の BeginInput から呼びます）。
		/// </summary>
		internal void BeginInput(Rows rows_, Cell cell_, int recordNum_)
		{
			this.Cell = cell_;
			this.CurrentRecordNum = recordNum_;
			this.DataItem = rows_.GetDataItem(cell_.FieldName);
			// One box serves many cells, so Multiline is reset from each cell when editing starts.
			this.Multiline = cell_.MultiLine;
			this.Text = rows_.GetInputText(cell_, recordNum_);
			this.IsInput = true;
			this.Visible = true;
			this.BringToFront();
			this.Focus();
			this.SelectAll();
		}

		/// <summary>
		/// Tab・Enter も移動のキーとして受け取ります（画面の AcceptButton に渡しません）。
		/// </summary>
		protected override bool IsInputKey(Keys keyData)
		{
			// Outside editing, Tab and Enter fall back to the default handling, so the form can
			// still use them for focus and AcceptButton.
			if (((keyData & Keys.KeyCode) == Keys.Tab || (keyData & Keys.KeyCode) == Keys.Return) && this.IsInput) return true;
			return base.IsInputKey(keyData);
		}

		/// <summary>
		/// 移動のキーでセルを移動し、Esc で入力を取り消します。
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			Rows rows = this.Parent as Rows;
			if (this.IsInput && rows != null)
			{
				if (e.KeyCode == Keys.Escape)
				{
					// Escape reloads the stored text instead of committing it, and the box stays
					// open with the cell still in editing.
					RefreshCell();
					e.Handled = e.SuppressKeyPress = true;
					return;
				}
				// ←→ は文字の端（選択なし）にあるときだけセルを移動します。
				bool isInText = (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right) && this.SelectionLength > 0
					|| e.KeyCode == Keys.Left && this.SelectionStart > 0 || e.KeyCode == Keys.Right && this.SelectionStart < this.TextLength;
				// In a multi-line box only Tab moves the cell, so Enter and the arrows keep
				// working on the lines.
				if (!(this.Multiline && e.KeyCode != Keys.Tab) && !isInText && rows.MoveByKey(e))
				{
					e.Handled = e.SuppressKeyPress = true;
					return;
				}
			}
			base.OnKeyDown(e);
		}

		/// <summary>
		/// クリックしたカーソルを文字の後ろより先に置きません（Mono の TextBox は1文字の右端のクリックでカーソルを
		/// 文字数 + 1 の位置に置き、次に入力した文字で ArgumentOutOfRangeException になります）。
		/// </summary>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (this.SelectionStart > this.TextLength) this.SelectionStart = this.TextLength;
		}

		/// <summary>
		/// フォーカスが離れたら入力を確定します。
		/// </summary>
		protected override void OnLeave(EventArgs e)
		{
			base.OnLeave(e);
			LeaveCell();
		}
		#endregion

		#region IInputCompo
		/// <summary>
		/// 入力中の値を確定し、セルから離れます。
		/// </summary>
		public void LeaveCell()
		{
			if (!this.IsInput) return;
			// Cleared first, so a LeaveCell reached again during EndInput returns at once.
			this.IsInput = false;
			Rows rows = this.Parent as Rows;
			if (rows != null) rows.EndInput(this, this.Cell, this.CurrentRecordNum, this.Text);
		}

		/// <summary>
		/// セルの値を読み直して表示し直します。
		/// </summary>
		public void RefreshCell()
		{
			Rows rows = this.Parent as Rows;
			if (!this.IsInput || rows == null) return;
			this.IsInput = false;
			this.Text = rows.GetInputText(this.Cell, this.CurrentRecordNum);
			this.IsInput = true;
			this.SelectAll();
		}
		#endregion
	}
}
