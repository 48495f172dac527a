using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda.Controls
{
	/// <summary>
	/// セルの値（選択肢の番号）を選択肢で入力するコンポーネントです。
	/// </summary>
	public class laRadioGroup : Panel, IInputCompo
	{
		private readonly ArrayList _radioButton = new ArrayList();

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
		/// 表示するときにデータの値で選択肢を選ぶか
		/// </summary>
		public bool IsDBFirstSetting { get; set; }
		#endregion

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
