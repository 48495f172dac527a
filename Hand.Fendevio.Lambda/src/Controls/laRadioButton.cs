using System.Windows.Forms;

namespace Hand.Fendevio.Lambda.Controls
{
	/// <summary>
	/// laRadioGroup の選択肢です。
	/// </summary>
	public class laRadioButton : RadioButton
	{
		/// <summary>
		/// Mono は文字の行より低いボタン（高さ 18）に文字を描かないため、上下の余白を詰めます（ＭＳ ゴシックに代わる字形は行が高い）。
		/// </summary>
		public laRadioButton()
		{
			if (System.Type.GetType("Mono.Runtime") != null) this.Padding = new Padding(0, -3, 0, -3);
		}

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
