using System;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hotei30
{
	/// <summary>
	/// あて名印刷ダイアログ
	/// </summary>
	public class PrintAtenaDialog : HandPrintDialogBase
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public PrintAtenaDialog()
		{
			this.Name = "PrintAtenaDialog";
			this.Text = "あて名印刷";
		}

		/// <summary>
		/// 表示前の設定
		/// </summary>
		protected override void BeforeLoadFormSetting()
		{
			base.BeforeLoadFormSetting();
			throw new NotImplementedException("Printing: layouts, print dialogs and print jobs");
		}
	}
}
