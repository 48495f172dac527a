/*
 * Builds the list by payment month: employees from KSYAIN1 in VIEWIDX order, four to a page,
 * paired with per-employee amounts from HoteiUtility.GetSortKOBETU with key "1", with the page
 * number filled in while drawing.
 */
using System;
using System.Data;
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
			drawClasses.Add(new DrawTUKIRN(id_, "HoteiPrn30.dll", dm_));
		}

		class DrawTUKIRN : DrawClass
		{
			/// <summary>
			/// １頁の社員数
			/// </summary>
			private static readonly int _row1 = 4;

			public DrawTUKIRN(string id_, string printdll_, DataManager dm_)
				: base(id_, printdll_, dm_)
			{
				// 社員と、社員の並びに合わせた個別情報（支給月ごとの金額）
				DataRows = new DataRow[2][];
				DataRows[0] = dm_.T.Tables["KSYAIN1"].Select(string.Empty, "VIEWIDX");
				DataRows[1] = HoteiUtility.GetSortKOBETU(dm_, "1");
				if (DataRows[0].Length > 0)
				{
					// With four to a page, 9 employees gives (9 + 3) / 4 = 3 pages. With no
					// employees, MaxPageNo keeps the base class value.
					MaxPageNo = (DataRows[0].Length + (_row1 - 1)) / _row1;
				}

				onJudgeJyoken += new judgeJyoken(JyokenPrint);
			}

			private void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
			{
				// Only PRINT_PageNo is replaced, with the page being drawn.
				if (outrec_.FieldName.ToString() == "PRINT_PageNo")
				{
					outrec_.Text[0] = this.CurPageNo.ToString();
				}
			}
		}
	}
}
