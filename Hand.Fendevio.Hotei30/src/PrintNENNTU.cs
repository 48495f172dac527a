/*
 * Builds a report that prints ten rows per page from three row sets: KSYAIN1 in VIEWIDX order, and
 * the two KOBETU sets that HoteiUtility.GetSortKOBETU returns for "5" and "2". The constructor
 * sets DataRows and MaxPageNo, then hooks JyokenPrint to onJudgeJyoken. JyokenPrint receives a
 * record index and decides whether each field prints and what it shows. A record's C1005 comes
 * from DataRows[1] and its C401 from DataRows[2], both read at the same recno_.
 */
using System;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;
using System.Data;

namespace Hand.Fendevio.Hotei30
{
	/// <summary>
	/// 所得金額別人員一覧表
	/// </summary>
	class PrintNENNTU : PrintClass
	{
		public PrintNENNTU(string id_, DataManager dm_)
			: base(id_, dm_)
		{
			// Registers the only drawer; the name HoteiPrn30.dll goes to the DrawClass base
			// together with id_ and dm_.
			drawClasses.Add(new DrawNENNTU(id_, "HoteiPrn30.dll", dm_));
		}

		class DrawNENNTU : DrawClass
		{
			/// <summary>
			/// Rows per page. The page count and the recno_ slots are based on this value.
			/// </summary>
			private static readonly int _row1 = 10;

			// コンストラクタ
			public DrawNENNTU(string id_, string printdll_, DataManager dm_)
				: base(id_, printdll_, dm_)
			{
				// リレーション解除
				dm_.T.Relations.Clear();

				// 最大ページ数
				int rc = dm_.T.Tables["KOBETU5"].Rows.Count;
				if (dm_ != null && rc > 0)
				{
					// Ceiling division: 23 KOBETU5 rows give (23 + 9) / 10 = 3 pages. When there
					// are no rows, MaxPageNo keeps its base value.
					this.MaxPageNo = (int)((rc + (_row1 - 1)) / _row1);
				}

				// データテーブル
				DataRow[][] dataRows1 = new DataRow[3][];
				dataRows1[0] = dm_.T.Tables["KSYAIN1"].Select(string.Empty, "VIEWIDX");
				dataRows1[1] = HoteiUtility.GetSortKOBETU(dm_, "5");
				dataRows1[2] = HoteiUtility.GetSortKOBETU(dm_, "2");

				this.DataRows = dataRows1;

				// 帳票印字要素の条件判定
				this.onJudgeJyoken += new DrawClass.judgeJyoken(this.JyokenPrint);
			}

			// 条件印字
			private void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
			{
				switch (outrec_.FieldName.ToString())
				{
					// データ判定要素
					case "X_NENBUN":
					case "X_TYOSYUGIMUSYANM":
						// Record slots past the last KSYAIN1 row print nothing for these two
						// fields.
						if (this.DataRows[0].Length <= recno_)
							outrec_.IsPrint = false;
						break;

					// 特殊印字要素
					case "KSYAIN_D_1_C11":
						if (outrec_.Text[0] == "0")
							outrec_.IsPrint = false;
						break;
					case "KOBETU_D_2_C1005":
						// A null C1005 counts as 0. The field is hidden when C401 of the matching
						// DataRows[2] row is nonzero or when C1005 is above 20,000,000.
						decimal dc1005 = DataRows[1][recno_]["C1005"] != DBNull.Value ? (decimal)DataRows[1][recno_]["C1005"] : 0;
						decimal d1005 = dc1005;
						if ((byte)DataRows[2][recno_]["C401"] != 0 || d1005 > 20000000)
							outrec_.IsPrint = false;
						break;
					case "KOBETU_D_2_C1006":
					case "KOBETU_D_2_C1023":
						decimal d1005a = DataRows[1][recno_]["C1005"] != DBNull.Value ? (decimal)DataRows[1][recno_]["C1005"] : 0;
						decimal m1005 = d1005a;
						if ((byte)DataRows[2][recno_]["C401"] != 0 || m1005 > 20000000)
							outrec_.IsPrint = false;
						// A text of "0" is shown only when C401 is 0 and C1005 lies in (0,
						// 20,000,000]. For example, C1005 = 0 hides it and C1005 = 5,000,000 shows
						// it.
						if (outrec_.Text[0] == "0")
							outrec_.IsPrint = (byte)DataRows[2][recno_]["C401"] == 0 && m1005 > 0 && m1005 <= 20000000;
						break;
					case "KOBETU_D_2_C1024":
						decimal dc1005a = DataRows[1][recno_]["C1005"] != DBNull.Value ? (decimal)DataRows[1][recno_]["C1005"] : 0;
						decimal d1005b = dc1005a;
						decimal dc1006 = DataRows[1][recno_]["C1006"] != DBNull.Value ? (decimal)DataRows[1][recno_]["C1006"] : 0;
						decimal dc1023 = DataRows[1][recno_]["C1023"] != DBNull.Value ? (decimal)DataRows[1][recno_]["C1023"] : 0;

						// The same field prints either the amount by which C1023 exceeds C1006 or
						// the amount by which C1006 is at least C1023, chosen by 個別判定要素. With
						// C1023 = 120,000 and C1006 = 100,000, 不足税額 gives "20,000" and 還付税額 gives
						// blank.
						if (outrec_.Jyoken.個別判定要素 == "不足税額")	
						{
							if ((byte)DataRows[2][recno_]["C401"] == 0 && d1005b <= 20000000)
								outrec_.Text[0] = ((dc1023 - dc1006) > 0 ? Math.Abs(dc1023 - dc1006).ToString("N0") : string.Empty);
							else
								outrec_.IsPrint = false;
						}
						else if (outrec_.Jyoken.個別判定要素 == "還付税額")
						{
							if ((byte)DataRows[2][recno_]["C401"] == 0 && d1005b <= 20000000)
							{
								outrec_.Text[0] = ((dc1023 - dc1006) <= 0 ? Math.Abs(dc1006 - dc1023).ToString("N0") : string.Empty);
								// Equal C1006 and C1023 produce "0", which prints only when C1005
								// is above 0.
								if (outrec_.Text[0] == "0")
									outrec_.IsPrint = (byte)DataRows[2][recno_]["C401"] == 0 && d1005b > 0 && d1005b <= 20000000;
							}
							else
							{
								// When C401 is nonzero or C1005 is above 20,000,000, this slot
								// shows 年調未済 instead. Its box moves 2 left and 0.8 up and keeps
								// its size.
								outrec_.Range = new System.Drawing.RectangleF(new System.Drawing.PointF(outrec_.Range.X - 2, outrec_.Range.Y - (float)0.8), new System.Drawing.SizeF(outrec_.Range.Width, outrec_.Range.Height));
								outrec_.Text[0] = "年調未済";
							}
						}
						break;
				}
			}
		}
	}
}
