using System;
using Hand.Fendevio.Lambda.Print;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hotei30
{
	/// <summary>
	/// 給与・賞与の支給明細（社員ごと、処理月ごと）
	/// </summary>
	class PrintKMESAI : PrintClass
	{
		public PrintKMESAI(string id_, DataManager dm_) : base(id_, dm_)
		{
		}

		/// <summary>
		/// 処理月を印刷対象にする（プレビュー）
		/// </summary>
		/// <param name="item_">処理月（画面の処理月の位置）</param>
		public override void SetSelectedItems(int item_)
		{
			throw new NotImplementedException("Printing: layouts, print dialogs and print jobs");
		}

		/// <summary>
		/// 範囲指定で印刷対象にする
		/// </summary>
		/// <param name="items_">印刷するか</param>
		public override void SetSelectedItems(bool[] items_)
		{
			throw new NotImplementedException("Printing: layouts, print dialogs and print jobs");
		}
	}
}
