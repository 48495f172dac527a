/*
 * Shows a cell's stored number as a group of radio buttons and commits the checked button's index
 * back through the parent Rows. BeginInput binds the cell and record, optionally checks the button
 * matching the stored number, and sets _isInput. ShowValue syncs the checks only while not
 * editing. Leaving focus runs LeaveCell, which clears _isInput and passes the index to
 * Rows.EndInput. Enter and Tab on any child are routed to Rows.MoveByKey.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda.Controls
{
	/// <summary>
	/// セル専用の選択肢入力コンポーネントです（値は選んだ選択肢の番号 0, 1, 2 …）。
	/// Cell.Editor にこのコントロールの名前を書いたセルを入力します。
	/// </summary>
	public class laRadioGroup : Panel, IInputCompo
	{
		/// <summary>
		/// A button's index in this list is the value written to the cell, so the order of the list
		/// matters. Every item is cast to RadioButton, so only radio buttons may be added.
		/// </summary>
		private readonly ArrayList _radioButton = new ArrayList();

		/// <summary>入力中か</summary>
		private bool _isInput;

		#region プロパティ
		/// <summary>
		/// 選択肢（値 0, 1, 2 … の順）
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public IList RadioButton
		{
			get { return _radioButton; }
		}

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
		/// 入力を始めるときにデータの値で選択肢を選ぶか
		/// </summary>
		public bool IsDBFirstSetting { get; set; }
		#endregion

		#region 入力
		/// <summary>
		/// セルの値の選択肢を選んで入力を始めます（行の BeginInput から呼びます）。
		/// </summary>
		internal void BeginInput(Rows rows_, Cell cell_, int recordNum_)
		{
			this.Cell = cell_;
			this.CurrentRecordNum = recordNum_;
			this.DataItem = rows_.GetDataItem(cell_.FieldName);
			if (this.IsDBFirstSetting) RefreshChecked(rows_, cell_, recordNum_);
			// Set before Focus, so the OnEnter that focusing raises sees editing already started
			// and does not call Rows.EnterEditor again.
			_isInput = true;
			this.Visible = true;
			System.Windows.Forms.RadioButton rb = Selected();
			if (rb != null) rb.Focus();
			else this.Focus();
		}

		/// <summary>
		/// 選んでいる選択肢（なければ null）
		/// </summary>
		private System.Windows.Forms.RadioButton Selected()
		{
			foreach (System.Windows.Forms.RadioButton rb in _radioButton)
			{
				if (rb.Checked) return rb;
			}
			return null;
		}

		/// <summary>
		/// データの値（番号）の選択肢を選びます。
		/// </summary>
		private void RefreshChecked(Rows rows_, Cell cell_, int recordNum_)
		{
			int idx;
			// Text that is not an integer leaves the checks as they are. An integer outside the
			// list, such as 5 with three buttons, unchecks them all.
			if (!int.TryParse(rows_.GetInputText(cell_, recordNum_), out idx)) return;
			for (int i = 0; i < _radioButton.Count; i++)
			{
				((System.Windows.Forms.RadioButton)_radioButton[i]).Checked = (i == idx);
			}
		}

		/// <summary>
		/// 入力中でなければセルの値の選択肢を選びます（行の描画から呼びます）。
		/// </summary>
		internal void ShowValue(Rows rows_, Cell cell_, int recordNum_)
		{
			if (!_isInput) RefreshChecked(rows_, cell_, recordNum_);
		}

		/// <summary>
		/// 入力中か（入力していない選択肢はクリックしても選びません）
		/// </summary>
		internal bool IsInput
		{
			get { return _isInput; }
		}

		/// <summary>
		/// 選択肢の Enter・Tab でセルを移動します。
		/// </summary>
		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			e.Control.PreviewKeyDown += delegate(object sender, PreviewKeyDownEventArgs k)
			{
				// Claiming Tab as an input key keeps the form from moving focus itself, so the
				// KeyDown handler below can move the cell instead.
				if (k.KeyCode == Keys.Tab && _isInput) k.IsInputKey = true;
			};
			e.Control.KeyDown += delegate(object sender, KeyEventArgs k)
			{
				Rows rows = this.Parent as Rows;
				if (!_isInput || rows == null || (k.KeyCode != Keys.Return && k.KeyCode != Keys.Tab)) return;
				if (rows.MoveByKey(k)) k.Handled = k.SuppressKeyPress = true;
			};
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
			// Cleared first, so a LeaveCell reached again while EndInput runs returns at once and
			// does not commit twice.
			_isInput = false;
			Rows rows = this.Parent as Rows;
			System.Windows.Forms.RadioButton rb = Selected();
			// A checked button is committed as its index text; for example, the third button gives
			// "2". With none checked, the cell's current text goes back unchanged. Without a Rows
			// parent, editing ends but nothing is committed.
			if (rows != null) rows.EndInput(this, this.Cell, this.CurrentRecordNum, rb != null ? _radioButton.IndexOf(rb).ToString() : rows.GetInputText(this.Cell, this.CurrentRecordNum));
		}

		/// <summary>
		/// セルの値を読み直して表示し直します。
		/// </summary>
		public void RefreshCell()
		{
			Rows rows = this.Parent as Rows;
			if (!_isInput || rows == null) return;
			RefreshChecked(rows, this.Cell, this.CurrentRecordNum);
		}
		#endregion
	}
}
