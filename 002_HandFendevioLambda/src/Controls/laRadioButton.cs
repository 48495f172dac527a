using System.Windows.Forms;

namespace Hand.Fendevio.Lambda.Controls
{
	/// <summary>
	/// laRadioGroup の選択肢です。
	/// </summary>
	public class laRadioButton : RadioButton
	{
		/// <summary>
		/// 選択肢のグループが入力中でないとき（表示だけのセル）は、クリックしても選びません。
		/// </summary>
		protected override void OnClick(System.EventArgs e)
		{
			laRadioGroup group = this.Parent as laRadioGroup;
			if (group == null || group.IsInput) base.OnClick(e);
		}
	}
}
