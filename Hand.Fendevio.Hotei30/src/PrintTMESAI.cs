/*
 * Builds a one-page table of monthly totals for salary and bonus runs. The constructor adds no
 * draw class; one is created only when SetSelectedItems is called. That draw class turns the
 * per-run total items held in the DataManager into an in-memory table with one row per selected
 * run.
 */
using System;
using System.Data;
using Hand.Fendevio.Lambda.Print;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hotei30
{
	/// <summary>
	/// 給与・賞与の月別合計（処理月ごと）
	/// </summary>
	class PrintTMESAI : PrintClass
	{
		public PrintTMESAI(string id_, DataManager dm_) : base(id_, dm_)
		{
		}

		/// <summary>
		/// 処理月を印刷対象にする（プレビュー）。月別合計は全処理月を１枚に並べる
		/// </summary>
		/// <param name="item_">処理月（画面の処理月の位置）</param>
		public override void SetSelectedItems(int item_)
		{
			// The item_ position is ignored: all 18 runs are selected, so preview always shows
			// every run.
			bool[] items = new bool[18];
			for (int i = 0; i < items.Length; i++)
			{
				items[i] = true;
			}
			SetSelectedItems(items);
		}

		/// <summary>
		/// 範囲指定で印刷対象にする
		/// </summary>
		/// <param name="items_">印刷するか（処理月ごと）</param>
		public override void SetSelectedItems(bool[] items_)
		{
			// Each call appends a draw class built from the flags as they are at this point.
			drawClasses.Add(new DrawTMESAI(ID, "HoteiPrn30.dll", DataManager, items_));
		}

		class DrawTMESAI : DrawClass
		{
			/// <summary>
			/// 処理月の名前（画面の処理月の並び）
			/// </summary>
			private static readonly string[] _syoriTuki = { "給与１回目", "給与２回目", "給与３回目", "給与４回目", "給与５回目", "給与６回目", "給与７回目", "給与８回目", "給与９回目", "給与１０回目", "給与１１回目", "給与１２回目", "給与１３回目", "賞与１回目", "賞与２回目", "賞与３回目", "賞与４回目", "賞与５回目" };

			public DrawTMESAI(string id_, string printdll_, DataManager dm_, bool[] items_)
				: base(id_, printdll_, dm_)
			{
				// 月別合計（TMESAI_T_1_{処理月}_{1～4}）を処理月ごとの行にする：C1 処理月、C2～C5 合計
				DataTable table = new DataTable("TMESAI1");
				table.Columns.Add("VIEWIDX", typeof(int));
				table.Columns.Add("C1", typeof(string));
				for (int j = 1; j <= 4; j++)
				{
					table.Columns.Add("C" + (j + 1).ToString(), typeof(decimal));
				}
				// The loop stops at 18 or at the end of items_, whichever comes first, so a
				// shorter array covers fewer runs; an unselected run gets no row.
				for (int i = 1; i <= 18 && i <= items_.Length; i++)
				{
					if (!items_[i - 1])
					{
						continue;
					}
					DataRow r = table.NewRow();
					// VIEWIDX keeps the run position, so the order holds when runs in between are
					// skipped, e.g. runs 2 and 14 sort as 2 then 14.
					r["VIEWIDX"] = i;
					r["C1"] = _syoriTuki[i - 1];
					for (int j = 1; j <= 4; j++)
					{
						// Item names follow run and column: run 2, column 3 reads TMESAI_T_1_2_3
						// into C4.
						r["C" + (j + 1).ToString()] = dm_[string.Format("TMESAI_T_1_{0}_{1}", i, j)].C;
					}
					table.Rows.Add(r);
				}

				DataRows = new DataRow[1][];
				DataRows[0] = table.Select("", "VIEWIDX");
				// MaxPageNo is fixed at 1, whatever the number of selected runs.
				MaxPageNo = 1;
			}
		}
	}
}
