/*
 * A check box that edits a cell whose Editor names it. Rows.BeginInput reparents it into the row
 * and calls BeginInput, and while _isInput is true it holds the checked state. LeaveCell runs when
 * focus leaves or when the row calls it, and reports "1" or "0" to Rows.EndInput. Outside input
 * the row's paint calls ShowValue and clicks don't toggle it. Entering it directly makes
 * Rows.EnterEditor start input on its cell.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda.Controls
{
	/// <summary>
	/// セル専用のチェック入力コンポーネントです（値は 0 / 1）。Cell.Editor にこのコントロールの名前を書いたセルを入力します。
	/// </summary>
	public class laCheckBox : CheckBox, IInputCompo
	{
		/// <summary>入力中か</summary>
		private bool _isInput;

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
		#endregion

		#region 入力
		/// <summary>
		/// セルの値を表示して入力を始めます（行の BeginInput から呼びます）。
		/// </summary>
		internal void BeginInput(Rows rows_, Cell cell_, int recordNum_)
		{
			this.Cell = cell_;
			this.CurrentRecordNum = recordNum_;
			this.DataItem = rows_.GetDataItem(cell_.FieldName);
			// Only the text "1" counts as checked; any other value, empty included, starts
			// unchecked.
			this.Checked = rows_.GetInputText(cell_, recordNum_) == "1";
			_isInput = true;
			this.Visible = true;
			this.Focus();
		}

		/// <summary>
		/// 入力中でなければセルの値を表示します（行の描画から呼びます）。
		/// 表示だけのセル（計算が入力を止めた勤労学生など）は、入力できないことが分かるよう淡色にします。
		/// </summary>
		internal void ShowValue(Rows rows_, Cell cell_, int recordNum_)
		{
			if (_isInput) return;
			this.Checked = rows_.GetInputText(cell_, recordNum_) == "1";
			// Enabled only while the cell isn't Read, so values that can't be input look dimmed.
			this.Enabled = rows_.GetAttribute(cell_, recordNum_) != FieldAttribute.Read;
		}

		/// <summary>
		/// 入力していないとき（表示だけのセル）は、クリックしてもチェックを変えません。
		/// </summary>
		protected override void OnClick(EventArgs e)
		{
			if (_isInput) base.OnClick(e);
		}

		/// <summary>
		/// Tab・Enter も移動のキーとして受け取ります（画面の AcceptButton に渡しません）。
		/// </summary>
		protected override bool IsInputKey(Keys keyData)
		{
			if (((keyData & Keys.KeyCode) == Keys.Tab || (keyData & Keys.KeyCode) == Keys.Return) && _isInput) return true;
			return base.IsInputKey(keyData);
		}

		/// <summary>
		/// 移動のキーでセルを移動します。
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			Rows rows = this.Parent as Rows;
			// Keys are routed to the row only during input and only when the parent is a Rows;
			// otherwise the normal check box handling runs.
			if (_isInput && rows != null && rows.MoveByKey(e))
			{
				e.Handled = e.SuppressKeyPress = true;
				return;
			}
			base.OnKeyDown(e);
		}

		/// <summary>
		/// 直接クリックしたときは、このコントロールのセルの入力を始めます。
		/// </summary>
		protected override void OnEnter(EventArgs e)
		{
			if (!_isInput) Rows.EnterEditor(this);
			base.OnEnter(e);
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
			if (!_isInput) return;
			// The flag drops before EndInput, so a LeaveCell reached again when EndInput moves
			// focus returns at once.
			_isInput = false;
			Rows rows = this.Parent as Rows;
			if (rows != null) rows.EndInput(this, this.Cell, this.CurrentRecordNum, this.Checked ? "1" : "0");
		}

		/// <summary>
		/// セルの値を読み直して表示し直します。
		/// </summary>
		public void RefreshCell()
		{
			Rows rows = this.Parent as Rows;
			if (!_isInput || rows == null) return;
			this.Checked = rows.GetInputText(this.Cell, this.CurrentRecordNum) == "1";
		}
		#endregion
	}
}
