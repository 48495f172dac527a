using System;
using Hand.Fendevio.Lambda.Print;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hotei30
{
	/// <summary>
	/// 源泉所得税納付管理表
	/// </summary>
	class PrintNKANRI : PrintClass
	{
		public PrintNKANRI(string id_, DataManager dm_) : base(id_, dm_)
		{
			// 描画クラス（帳票の様式）の作成
			throw new NotImplementedException("Printing: layouts, print dialogs and print jobs");
		}
	}
}
