/*
 * Prints payroll detail for a single processing slot, with 15 employees per page. For each chosen
 * slot, PrintKMESAI adds a DrawKMESAI, which copies KMESAI1 into a print table that has the slot's
 * sixteen columns moved into the C13xx columns the layout reads. JyokenPrint fills in the slot
 * name and the page numbers while printing.
 */
using System;
using System.Data;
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
			drawClasses.Add(new DrawKMESAI(ID, "HoteiPrn30.dll", DataManager, item_));
		}

		/// <summary>
		/// 範囲指定で印刷対象にする
		/// </summary>
		/// <param name="items_">印刷するか</param>
		public override void SetSelectedItems(bool[] items_)
		{
			// The index i is the slot position, so items_[0] selects 給与１回目 and items_[13] selects
			// 賞与１回目.
			for (int i = 0; i < items_.Length; i++)
			{
				if (items_[i])
				{
					SetSelectedItems(i);
				}
			}
		}

		class DrawKMESAI : DrawClass
		{
			/// <summary>
			/// １頁の社員数
			/// </summary>
			private static readonly int _row1 = 15;

			/// <summary>
			/// 処理月の名前（画面の処理月の並び）
			/// </summary>
			private static readonly string[] _syoriTuki = { "給与１回目", "給与２回目", "給与３回目", "給与４回目", "給与５回目", "給与６回目", "給与７回目", "給与８回目", "給与９回目", "給与１０回目", "給与１１回目", "給与１２回目", "給与１３回目", "賞与１回目", "賞与２回目", "賞与３回目", "賞与４回目", "賞与５回目" };

			/// <summary>
			/// Indexes _syoriTuki and must stay within 0 to 17.
			/// </summary>
			private int _syoriTukiIndex;

			public DrawKMESAI(string id_, string printdll_, DataManager dm_, int syoriTuki_)
				: base(id_, printdll_, dm_)
			{
				_syoriTukiIndex = syoriTuki_;

				// 処理月の列（C{13+処理月}01～16）を設計書の C1301～C1316 に移した印刷用の表
				DataTable table = dm_.T.Tables["KMESAI1"].Clone();
				// Slot 0 gives C13, which copies C1301 to C1316 onto themselves. Slot 2 gives C15,
				// so C1501 to C1516 go into C1301 to C1316.
				string from = "C" + (13 + syoriTuki_).ToString();
				foreach (DataRow src in dm_.T.Tables["KMESAI1"].Select("", "C1"))
				{
					DataRow r = table.NewRow();
					// Copies every column first, so only the C13xx columns differ from the source
					// row.
					r.ItemArray = src.ItemArray;
					for (int i = 1; i <= 16; i++)
					{
						// The "00" format turns i = 1 into 01, matching names such as C1301.
						r["C13" + i.ToString("00")] = src[from + i.ToString("00")];
					}
					table.Rows.Add(r);
				}

				DataRows = new DataRow[1][];
				DataRows[0] = table.Select("", "C1");
				if (DataRows[0].Length > 0)
				{
					// Rounds up: 31 rows give (31 + 14) / 15 = 3 pages. With no rows, MaxPageNo
					// keeps its inherited value.
					MaxPageNo = (DataRows[0].Length + (_row1 - 1)) / _row1;
				}

				onJudgeJyoken += new judgeJyoken(JyokenPrint);
			}

			private void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
			{
				switch (outrec_.FieldName.ToString())
				{
					case "PRINT_SyoriTuki":
						// Looks up the slot name by the index passed to the constructor.
						outrec_.Text[0] = _syoriTuki[_syoriTukiIndex];
						break;
					case "PRINT_PageNo":
						outrec_.Text[0] = this.CurPageNo.ToString();
						break;
					case "PRINT_MaxPageNo":
						outrec_.Text[0] = this.MaxPageNo.ToString();
						break;
				}
			}
		}
	}
}
