/*
 * A combo box shared by list cells. Rows.BeginInput fills it with the field's list, sets the text
 * from the stored value and shows it over the cell. LeaveCell runs when focus leaves or when the
 * row calls it, and sends the text to Rows.EndInput, which hides the box. IsInput gates key
 * handling, and Escape reloads the stored value without leaving the cell.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda.Controls
{
	/// <summary>
	/// セルのリスト入力コンポーネントです。選択肢のあるセルの上に重ねて使い、入力していないときは表示しません。
	/// </summary>
	public class laComboBox : ComboBox, IInputCompo
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public laComboBox()
		{
			// Stays hidden until BeginInput shows it over a cell.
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

		/// <summary>
		/// true のとき、値を変えずに離れたら確定の処理（BeforeCalculate・書き込み）を行いません。
		/// </summary>
		public bool IsNoChangeBeforeCalc { get; set; }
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
		/// 選択肢を読み込み、セルの値を表示して入力を始めます（行の BeginInput から呼びます）。
		/// </summary>
		internal void BeginInput(Rows rows_, Cell cell_, int recordNum_, string[] items_)
		{
			this.Cell = cell_;
			this.CurrentRecordNum = recordNum_;
			this.DataItem = rows_.GetDataItem(cell_.FieldName);
			this.Items.Clear();
			this.Items.AddRange(items_);
			this.Text = rows_.GetInputText(cell_, recordNum_);
			this.IsInput = true;
			this.Visible = true;
			// Keeps it above the row's other child controls.
			this.BringToFront();
			this.Focus();
		}

		/// <summary>
		/// Tab・Enter も移動のキーとして受け取ります（画面の AcceptButton に渡しません）。
		/// </summary>
		protected override bool IsInputKey(Keys keyData)
		{
			if (((keyData & Keys.KeyCode) == Keys.Tab || (keyData & Keys.KeyCode) == Keys.Return) && this.IsInput) return true;
			return base.IsInputKey(keyData);
		}

		/// <summary>
		/// 移動のキー（リストを開いていないときの ↑↓ を含む。Alt+↓ はリストを開きます）でセルを移動し、Esc で入力を取り消します。
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			Rows rows = this.Parent as Rows;
			if (this.IsInput && rows != null)
			{
				if (e.KeyCode == Keys.Escape && !this.DroppedDown)
				{
					// Escape with the list closed reloads the stored value and stays in the cell.
					// With the list open, Escape is left to the base handling.
					RefreshCell();
					e.Handled = e.SuppressKeyPress = true;
					return;
				}
				// While the list is open, or with Alt held, keys go to the combo box itself, so ↑↓
				// pick items and Alt+↓ opens the list.
				if (!this.DroppedDown && !e.Alt && rows.MoveByKey(e))
				{
					e.Handled = e.SuppressKeyPress = true;
					return;
				}
			}
			base.OnKeyDown(e);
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
			// The flag drops before EndInput, so the LeaveCell reached again when EndInput moves
			// focus away returns at once.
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
		}
		#endregion
	}
}
