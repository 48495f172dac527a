using System.Windows.Forms;

namespace Hand.Fendevio.Lambda.Controls
{
	/// <summary>
	/// laRadioGroup の選択肢です。
	/// </summary>
	public class laRadioButton : RadioButton
	{
	}
}
