/*
 * Builds the withholding tax payment management report from the monthly rows of NIPPAN1 in VIEWIDX
 * order, six to a page, filling in the page number while drawing.
 */
using System;
using System.Data;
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
			drawClasses.Add(new DrawNKANRI(id_, "HoteiPrn30.dll", dm_));
		}

		class DrawNKANRI : DrawClass
		{
			/// <summary>
			/// １頁の月数
			/// </summary>
			private static readonly int _row1 = 6;

			public DrawNKANRI(string id_, string printdll_, DataManager dm_)
				: base(id_, printdll_, dm_)
			{
				// 所得税徴収高計算書（一般）の月ごとの行
				DataRows = new DataRow[1][];
				DataRows[0] = dm_.T.Tables["NIPPAN1"].Select(string.Empty, "VIEWIDX");
				if (DataRows[0].Length > 0)
				{
					// 12 rows gives (12 + 5) / 6 = 2 pages and 13 rows gives 3. An empty table
					// leaves MaxPageNo as the base class set it.
					MaxPageNo = (DataRows[0].Length + (_row1 - 1)) / _row1;
				}

				onJudgeJyoken += new judgeJyoken(JyokenPrint);
			}

			private void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
			{
				// Only PRINT_PageNo is replaced, with the current page.
				if (outrec_.FieldName.ToString() == "PRINT_PageNo")
				{
					outrec_.Text[0] = this.CurPageNo.ToString();
				}
			}
		}
	}
}
