/*
 * Prints TAISYK1 rows in VIEWIDX order, ten per page, and JyokenPrint (hooked to onJudgeJyoken)
 * decides each field's text and visibility. Detail fields C32, C33 and C34 show the sum of three
 * columns, such as C32 + C42 + C52. Fields tagged 頁計 or 合計 aggregate with DataTable.Compute over
 * the current page window or the whole table. 頁計2 and 合計2 aggregate only over rows with C20 = 0.
 * The code reads CurPageNo and MaxPageNo from the base class, so the page sums and the
 * last-page-only totals follow the page being drawn.
 */
using System;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;
using System.Data;

namespace Hand.Fendevio.Hotei30
{
	/// <summary>
	/// 総括表
	/// </summary>
	class PrintTAISRN : PrintClass
	{
		public PrintTAISRN(string id_, DataManager dm_)
			: base(id_, dm_)
		{
			drawClasses.Add(new DrawTAISRN(id_, "HoteiPrn30.dll", dm_));
		}

		class DrawTAISRN : DrawClass
		{
			private static readonly int _row1 = 10;

			// コンストラクタ
			public DrawTAISRN(string id_, string printdll_, DataManager dm_)
				: base(id_, printdll_, dm_)
			{
				// 最大ページ数
				int rc = dm_.T.Tables["TAISYK1"].Rows.Count;
				if (dm_ != null && rc > 0)
				{
					// Ceiling division: 10 rows give (10 + 9) / 10 = 1 page and 11 rows give 2
					// pages.
					this.MaxPageNo = (int)((rc + (_row1 - 1)) / _row1);
				}

				// データテーブル
				DataRow[][] dataRows1 = new DataRow[1][];
				// The page filters below select VIEWIDX in ((page - 1) * 10, page * 10]. This
				// picks exactly the page's rows when VIEWIDX counts from 1 without gaps.
				dataRows1[0] = dm_.T.Tables["TAISYK1"].Select(string.Empty, "VIEWIDX");

				this.DataRows = dataRows1;

				// 帳票印字要素の条件判定
				this.onJudgeJyoken += new DrawClass.judgeJyoken(this.JyokenPrint);
			}

			// 条件印字
			private void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
			{
				if (outrec_.Jyoken.個別判定要素 == "頁計" || outrec_.Jyoken.個別判定要素 == "合計")
				{
					string ex = "";
					switch (outrec_.FieldName.ToString())
					{
						case "TAISYK_D_1_C32":
							ex = "Sum(C32) + Sum(C42) + Sum(C52)";
							break;
						case "TAISYK_D_1_C33":
							ex = "Sum(C33) + Sum(C43) + Sum(C53)";
							break;
						case "TAISYK_D_1_C34":
							ex = "Sum(C34) + Sum(C44) + Sum(C54)";
							break;
						default:
							// Any other field sums the column numbered by 要素３; for example, "35"
							// gives Sum(C35). A non-numeric value makes int.Parse throw
							// FormatException.
							ex = string.Format("Sum(C{0})", int.Parse(outrec_.FieldName.要素３));
							break;
					}

					// On page 2 the filter is VIEWIDX > 10 AND VIEWIDX <= 20, while 合計 uses an
					// empty filter covering all rows. When no row matches, Compute returns DBNull,
					// which is read as 0.
					object obj = dm_.T.Tables["TAISYK1"].Compute(ex, outrec_.Jyoken.個別判定要素 == "頁計"
						? string.Format("VIEWIDX > {0} AND VIEWIDX <= {1}", (base.CurPageNo * _row1) - _row1, base.CurPageNo * _row1)
						: "");

					decimal d = obj != DBNull.Value ? (decimal)obj : 0;

					// The sign goes to IsMinus and only the absolute value is formatted, so -1,500
					// is formatted as 1,500 with the minus flag set.
					outrec_.IsMinus = d < 0;
					outrec_.Text[0] = string.Format(outrec_.OutFormat.FormatString, Math.Abs(d));
					outrec_.IsPrint = d != 0;

					// A zero sum for C32–C34 still prints when C31 + C41 + C51 over the same rows
					// is nonzero.
					if (d == 0)
					{
						switch (outrec_.FieldName.ToString())
						{
							case "TAISYK_D_1_C32":
							case "TAISYK_D_1_C33":
							case "TAISYK_D_1_C34":

								string sumExpr = "SUM(C31) + Sum(C41) + Sum(C51)";

								object sumValue = dm_.T.Tables["TAISYK1"].Compute(sumExpr, outrec_.Jyoken.個別判定要素 == "頁計"
									? string.Format("VIEWIDX > {0} AND VIEWIDX <= {1}", (base.CurPageNo * _row1) - _row1, base.CurPageNo * _row1)
									: "");

								decimal total = sumValue != DBNull.Value ? (decimal)sumValue : 0;

								outrec_.IsPrint = total != 0 ? true : false;
								break;
						}
					}

					// Grand totals are hidden on every page except the last.
					if (outrec_.Jyoken.個別判定要素 == "合計" && base.CurPageNo != base.MaxPageNo)
						outrec_.IsPrint = false;
				}
				else if (outrec_.Jyoken.個別判定要素 == "頁計2" || outrec_.Jyoken.個別判定要素 == "合計2")
				{
					decimal d = 0;

					// For C11, the total is the number of matching rows rather than a sum.
					if (outrec_.FieldName.ToString() == "TAISYK_D_1_C11")
					{
						// 頁計2 counts only the rows in the page window; 合計2 counts every row.
						DataRow[] drs = dm_.T.Tables["TAISYK1"].Select(outrec_.Jyoken.個別判定要素 == "頁計2"
							? string.Format("VIEWIDX > {0} AND VIEWIDX <= {1} AND C20 = 0", (base.CurPageNo * _row1) - _row1, base.CurPageNo * _row1)
							: "C20 = 0", "VIEWIDX");
						d = (decimal)drs.Length;
					}
					else
					{
						string ex = "";
						// C30 sums C31, C41 and C51. C32 sums C32, C42 and C52.
						switch (outrec_.FieldName.ToString())
						{
							case "TAISYK_D_1_C30":
								ex = "Sum(C31) + Sum(C41) + Sum(C51)";
								break;
							case "TAISYK_D_1_C32":
								ex = "Sum(C32) + Sum(C42) + Sum(C52)";
								break;
						}

						object obj = dm_.T.Tables["TAISYK1"].Compute(ex, outrec_.Jyoken.個別判定要素 == "頁計2"
							? string.Format("VIEWIDX > {0} AND VIEWIDX <= {1} AND C20 = 0", (base.CurPageNo * _row1) - _row1, base.CurPageNo * _row1)
							: "C20 = 0");

						d = obj != DBNull.Value ? (decimal)obj : 0;
					}

					outrec_.IsMinus = d < 0;
					outrec_.Text[0] = string.Format(outrec_.OutFormat.FormatString, Math.Abs(d));
					outrec_.IsPrint = d != 0;

					// As in the first branch, a zero C32 total prints when C31 + C41 + C51 over
					// the same rows is nonzero.
					if (d == 0 && outrec_.FieldName.ToString() == "TAISYK_D_1_C32")
					{
						string sumExpr = "SUM(C31) + Sum(C41) + Sum(C51)";

						object sumValue = dm_.T.Tables["TAISYK1"].Compute(sumExpr, outrec_.Jyoken.個別判定要素 == "頁計2"
							? string.Format("VIEWIDX > {0} AND VIEWIDX <= {1} AND C20 = 0", (base.CurPageNo * _row1) - _row1, base.CurPageNo * _row1)
							: "C20 = 0");

						decimal total = sumValue != DBNull.Value ? (decimal)sumValue : 0;

						outrec_.IsPrint = total != 0 ? true : false;

					}


					if (outrec_.Jyoken.個別判定要素 == "合計2" && base.CurPageNo != base.MaxPageNo)
						outrec_.IsPrint = false;
				}
				else
				{
					if (outrec_.Jyoken.個別判定要素 == "固定")
					{
						// 固定 fields print only in slots that have a row.
						if (this.DataRows[0].Length <= recno_)
							outrec_.IsPrint = false;
					}
					else
					{
						decimal d = 0;

						switch (outrec_.FieldName.ToString())
						{
							case "PRINT_PageNo":
								outrec_.Text[0] = base.CurPageNo.ToString();
								break;

							case "TAISYK_D_1_C20":
								// A column value of 0 prints the mark; any other value leaves the
								// slot blank. C24 and C25 follow the same rule below.
								outrec_.Text[0] = base.DataRows[0][recno_]["C20"].ToString() == "0" ? "○" : "";
								break;
							case "TAISYK_D_1_C24":
								outrec_.Text[0] = base.DataRows[0][recno_]["C24"].ToString() == "0" ? "有" : "";
								break;
							case "TAISYK_D_1_C25":
								switch (outrec_.Jyoken.個別判定要素)
								{
									case "障":
										outrec_.Text[0] = base.DataRows[0][recno_]["C25"].ToString() == "0" ? "障" : "";
										break;
									case "○":
										outrec_.Text[0] = base.DataRows[0][recno_]["C25"].ToString() == "0" ? "○" : "";
										break;
								}
								break;
							case "TAISYK_D_1_C32":
								// Each column is cast directly to decimal, so these nine columns
								// need non-null decimal values in every row.
								d = (decimal)base.DataRows[0][recno_]["C32"] + (decimal)base.DataRows[0][recno_]["C42"] + (decimal)base.DataRows[0][recno_]["C52"];
								outrec_.IsMinus = d < 0;
								outrec_.Text[0] = string.Format(outrec_.OutFormat.FormatString, Math.Abs(d));
								// A zero sum prints only when C31 + C41 + C51 of the same row is
								// nonzero. Otherwise IsPrint keeps the value it had before this
								// call.
								if (d == 0)
									outrec_.IsPrint = (decimal)base.DataRows[0][recno_]["C31"] + (decimal)base.DataRows[0][recno_]["C41"] + (decimal)base.DataRows[0][recno_]["C51"] != 0;
								break;
							case "TAISYK_D_1_C33":
								d = (decimal)base.DataRows[0][recno_]["C33"] + (decimal)base.DataRows[0][recno_]["C43"] + (decimal)base.DataRows[0][recno_]["C53"];
								outrec_.IsMinus = d < 0;
								outrec_.Text[0] = string.Format(outrec_.OutFormat.FormatString, Math.Abs(d));
								if (d == 0)
									outrec_.IsPrint = (decimal)base.DataRows[0][recno_]["C31"] + (decimal)base.DataRows[0][recno_]["C41"] + (decimal)base.DataRows[0][recno_]["C51"] != 0;
								break;
							case "TAISYK_D_1_C34":
								d = (decimal)base.DataRows[0][recno_]["C34"] + (decimal)base.DataRows[0][recno_]["C44"] + (decimal)base.DataRows[0][recno_]["C54"];
								outrec_.IsMinus = d < 0;
								outrec_.Text[0] = string.Format(outrec_.OutFormat.FormatString, Math.Abs(d));
								if (d == 0)
									outrec_.IsPrint = (decimal)base.DataRows[0][recno_]["C31"] + (decimal)base.DataRows[0][recno_]["C41"] + (decimal)base.DataRows[0][recno_]["C51"] != 0;
								break;
						}
					}
				}
			}
		}
	}
}
