using System;
using Hand.Fendevio.Lambda.Print;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hotei30
{
	/// <summary>
	/// 支給月別一覧表
	/// </summary>
	class PrintTUKIRN : PrintClass
	{
		public PrintTUKIRN(string id_, DataManager dm_) : base(id_, dm_)
		{
			// 描画クラス（帳票の様式）の作成
			throw new NotImplementedException("Printing: layouts, print dialogs and print jobs");
		}
	}
}
