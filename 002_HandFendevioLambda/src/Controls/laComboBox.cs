using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda.Controls
{
	/// <summary>
	/// セルのリスト入力コンポーネントです。入力するセルの上に置いて使います。
	/// </summary>
	public class laComboBox : ComboBox, IInputCompo
	{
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
		/// true のとき、計算前の処理（BeforeCalculate）で値を変更しません。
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

		#region IInputCompo
		/// <summary>
		/// 入力中の値を確定し、セルから離れます。
		/// </summary>
		public void LeaveCell()
		{
			if (this.Cell == null && this.DataItem == null) return;
			throw new NotImplementedException("Data-entry screens and their controls");
		}

		/// <summary>
		/// セルの値を読み直して表示し直します。
		/// </summary>
		public void RefreshCell()
		{
			if (this.Cell == null && this.DataItem == null) return;
			throw new NotImplementedException("Data-entry screens and their controls");
		}
		#endregion
	}
}
