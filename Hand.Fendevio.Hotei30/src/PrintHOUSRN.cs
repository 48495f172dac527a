/*
 * Builds the print data for a payment-record form. The constructor expands each sorted HOUSYU1
 * source row into one work-table row per non-empty detail, always including the first detail. It
 * then numbers the rows, sets the page count at ten rows a page and registers JyokenPrint. The
 * printing framework calls JyokenPrint for each output field and row slot; it decides whether to
 * print and what text to show, from per-row flags or from page totals, grand totals and counts.
 * SetData also fills the two running-total arrays that IsZeroPrint reads later, so the constructor
 * must finish before any printing.
 */
using System;
using System.Data;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;
using Microsoft.VisualBasic;

namespace Hand.Fendevio.Hotei30
{
	/// <summary>
	/// 配当・賞与支払調書の帳票情報
	/// </summary>
	internal class PrintHOUSRN : PrintClass
	{
		public PrintHOUSRN(string id_, DataManager dm_)
			: base(id_, dm_)
		{
			// The drawing class prepares all its data in its own constructor, so the work table is
			// built as soon as this object is created.
			this.drawClasses.Add(new DrawHOUSRN(id_, "HoteiPrn30.dll", dm_));
		}

		/// <summary>
		/// 配当・賞与支払調書データクラス
		/// </summary>
		private class DrawHOUSRN : DrawClass
		{
#region プライベート変数

			/// <summary>
			/// 1頁当たりの行数
			/// </summary>
			private static readonly int _row1 = 10;

			/// <summary>
			/// 支払調書用作業テーブル
			/// </summary>
			private DataTable _table = new DataTable();

			/// <summary>
			/// 外書用合計額格納用変数（外書は６つある）
			/// </summary>
			private decimal[] _gaitokei = new decimal[8];

			/// <summary>
			/// 提出分合計額格納用変数
			/// </summary>
			private decimal[] _gokei = new decimal[2];
#endregion

#region コンストラクタ

			/// <summary>
			/// 配当・賞与支払調書データクラスのコンストラクタ
			/// </summary>
			/// <param name="id_">レポートID</param>
			/// <param name="printdll_">印刷Dll</param>
			/// <param name="dm_">データマネージャ</param>
			public DrawHOUSRN(string id_, string printdll_, DataManager dm_)
				: base(id_, printdll_, dm_)
			{
				try
				{
					// Events stay suspended while the work table is built and are turned back on
					// in finally, even when a step throws.
					dm_.InvokeEvent = false;
					DataRow[] rows = HoteiUtility.GetSortHOUSYU(dm_);
					// Copy followed by Clear reuses the HOUSYU1 column schema and leaves the
					// source rows untouched.
					_table = dm_.T.Tables["HOUSYU1"].Copy();
					_table.Rows.Clear();
					// IsPrint marks the rows whose header fields are to be printed; SetData sets
					// it and JyokenPrint reads it.
					_table.Columns.Add("IsPrint", typeof(bool));
					for (int i = 0; i < rows.Length; i++)
					{
						this.SetData(rows[i], _table);
                    }
					for (int i = 0; i < _table.Rows.Count; i++)
					{
						// VIEWIDX is renumbered 1..n in table order, and the page-total filters
						// rely on this: page p covers VIEWIDX p*10-9 to p*10.
						_table.Rows[i]["VIEWIDX"] = 1 + i;
					}
					this.DataRows = new DataRow[1][];
					this.DataRows[0] = _table.Select(string.Empty, "VIEWIDX");
					int count = _table.Rows.Count;
					if (dm_ != null && count > 0)
					{
						// Ceiling division: 21 rows give (21+9)/10 = 3 pages. With no rows,
						// MaxPageNo keeps its base value.
						this.MaxPageNo = (count + _row1 - 1) / _row1;
					}
					this.onJudgeJyoken += new judgeJyoken(JyokenPrint);
				}
				catch
				{
					throw;
				}
				finally
				{
					dm_.InvokeEvent = true;
				}
            }

			/// <summary>
			/// 行データ生成
			/// </summary>
			/// <param name="row_">行データ</param>
			/// <param name="table_">ワークテーブル</param>
			private void SetData(DataRow row_, DataTable table_)
			{
				// mode1 stays true until this source row's first line is emitted. mode2 holds the
				// work-table row count before the add, which is the new row's zero-based position.
				bool mode1 = true;
				DataRow nextrow;
				int mode2 = 0;

				// Details 1 to 6 use columns C1i1..C1i7. Detail 1 is always emitted even when
				// empty, so every source row gets at least one line.
				for (int i = 1; i < 7; i++)
				{
					if (!mode1 && this.IsEmptyMeisai(row_, i.ToString()))
					{
						continue;
					}
					mode2 = table_.Rows.Count;
					nextrow = table_.NewRow();
					nextrow.BeginEdit();
					// Header fields print on a source row's first line and again at the top of
					// each page. Example: with 19 rows already present, three details get
					// positions 19 (first line, printed), 20 (20 % 10 == 0, printed) and 21 (not
					// printed).
					if (mode1 || mode2 % _row1 == 0)
					{
						nextrow["IsPrint"] = true;
						mode1 = false;
					}
					else
					{
						nextrow["IsPrint"] = false;
					}
					nextrow["C11"] = row_["C11"];
					nextrow["C12"] = row_["C12"];
					nextrow["C13"] = row_["C13"];
					nextrow["C14"] = row_["C14"];
					nextrow["C15"] = row_["C15"];
					nextrow["C103"] = row_["C103"];
					nextrow["C104"] = row_["C104"];
					// The chosen detail's columns are moved into the fixed C111..C117 slots, so
					// each work row carries exactly one detail.
					nextrow["C111"] = row_[string.Format("C1{0}1", i.ToString())];
					nextrow["C112"] = row_[string.Format("C1{0}2", i.ToString())];
					nextrow["C113"] = row_[string.Format("C1{0}3", i.ToString())];
					nextrow["C114"] = row_[string.Format("C1{0}4", i.ToString())];
					nextrow["C115"] = row_[string.Format("C1{0}5", i.ToString())];
					nextrow["C116"] = row_[string.Format("C1{0}6", i.ToString())];
					nextrow["C117"] = row_[string.Format("C1{0}7", i.ToString())];
					nextrow["C172"] = row_["C172"];
					nextrow.EndEdit();
					table_.Rows.Add(nextrow);
					//外書計、提出分合計格納
					if ((byte)row_["C104"] == 0 || (byte)row_["C104"] == 1)
					{
						// Only rows whose C104 is 0 or 1 feed the running totals. The number in
						// the detail's C1i1 text picks the _gaitokei slot (number n goes to index
						// n-1), and the C1i5 amount is added there. The same amount is added to
						// _gokei at index C103, so C103 has to be 0 or 1.
						int gaitou = this.GetGaito(row_[string.Format("C1{0}1", i.ToString())].ToString());
						if (0 < gaitou)
						{
							_gaitokei[gaitou - 1] += (decimal)row_[string.Format("C1{0}5", i.ToString())];
						}
						_gokei[(byte)row_["C103"]] += (decimal)row_[string.Format("C1{0}5", i.ToString())];
					}
				}
			}

			/// <summary>
			/// 明細要素すべて空判別
			/// </summary>
			/// <param name="row_">行データ</param>
			/// <param name="index_">インデックス</param>
			/// <returns>空判定結果</returns>
			private bool IsEmptyMeisai(DataRow row_, string index_)
			{
				// A detail is empty only when its three text columns are empty strings and its
				// four amount columns are all zero; the first non-blank value returns false.
				if (row_[string.Format("C1{0}1", index_)].ToString() != "")
				{
					return false;
				}
				if (row_[string.Format("C1{0}2", index_)].ToString() != "")
				{
					return false;
				}
				if (row_[string.Format("C1{0}3", index_)].ToString() != "")
				{
					return false;
				}
				if ((decimal)row_[string.Format("C1{0}4", index_)] != 0)
				{
					return false;
				}
				if ((decimal)row_[string.Format("C1{0}5", index_)] != 0)
				{
					return false;
				}
				if ((decimal)row_[string.Format("C1{0}6", index_)] != 0)
				{
					return false;
				}
				if ((decimal)row_[string.Format("C1{0}7", index_)] != 0)
				{
					return false;
				}
				return true;
			}

			/// <summary>
			/// 動的判定
			/// </summary>
			/// <param name="outrec_">出力情報</param>
			/// <param name="dm_">データマネージャ</param>
			/// <param name="recno_">現在レコード数＋１</param>
			private void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
			{
				// judg is the field's condition string. When it is empty, the field is a per-row
				// detail field; keywords such as 頁計, 提出, 個人外, 該当 and 源泉 make it a total or count.
				string judg = outrec_.Jyoken.個別判定要素;
				int numOfPeople;
				DataRow[] rows;
				decimal num;
				string print = outrec_.FieldName.ToString();
				switch (print)
				{
					case "PRINT_PageNo":
						outrec_.Text[0] = this.CurPageNo.ToString();
						break;
					case "HOUSYU_D_1_C11":
					case "HOUSYU_D_1_C12":
					case "HOUSYU_D_1_C13":
					case "HOUSYU_D_1_C14":
						// Header columns print only on the rows flagged in SetData.
						outrec_.IsPrint = (bool)this.DataRows[0][recno_]["IsPrint"];
						break;
					case "HOUSYU_D_1_C15":
						outrec_.IsPrint = (bool)this.DataRows[0][recno_]["IsPrint"];
						// A ※ mark is appended to the preset text when the row has any C172 value.
						outrec_.Text[0] += this.DataRows[0][recno_]["C172"].ToString() == "" ? "" : "※";
						break;
					case "HOUSYU_D_1_C103":
						if (judg == "固定")
						{
							// With 固定, only a slot past the last work row is hidden; otherwise the
							// field keeps its settings.
							if (this.DataRows[0].Length <= recno_)
							{
								outrec_.IsPrint = false;
							}
							break;
						}
						outrec_.IsPrint = (bool)this.DataRows[0][recno_]["IsPrint"];
						outrec_.Text[0] = (byte)this.DataRows[0][recno_]["C103"] == 0 ? "○" : "";
						break;
					case "HOUSYU_D_1_C104":
						if (judg != "")
						{
							DataRow[] inrows = dm_.T.Tables["HOUSYU1"].Select();
							bool mode1 = judg.IndexOf("個人外") != -1;
							bool mode2 = judg.IndexOf("提出") != -1;
							bool mode3 = judg.IndexOf("該当") != -1;
							// With 該当, the single character at index 3 of the condition string is
							// the 外書 number to match. Matching uses IndexOf, so any C1i1 text
							// containing that character matches.
							string mode4 = (judg.IndexOf("該当") == -1) ? "" : judg.Substring(3, 1);
							// The count runs over all HOUSYU1 source rows, not the expanded work
							// table, and the field is hidden when the count is zero.
							numOfPeople = this.GetNumberOfPeople(inrows, mode1, mode2, mode3, mode4);
							outrec_.IsMinus = numOfPeople < 0;
							outrec_.Text[0] = numOfPeople.ToString("N0");
							outrec_.IsPrint = (numOfPeople == 0) ? false : true;
							break;
						}
						outrec_.IsPrint = (bool)this.DataRows[0][recno_]["IsPrint"];
						outrec_.Text[0] = (byte)this.DataRows[0][recno_]["C104"] == 0 ? "個人" : "法人";
						break;
					case "HOUSYU_D_1_C111":
						{
							string[] texts = outrec_.Text;
							// texts is the same array as outrec_.Text. When the row's C111 is
							// non-empty, only the first character of the preset text is kept;
							// otherwise the text is blanked.
							texts[0] = this.DataRows[0][recno_]["C111"].ToString() == "" ?
								"" : outrec_.Text[0].Substring(0, 1);
							break;
						}
					case "HOUSYU_D_1_C115":
					case "HOUSYU_D_1_C117":
						if (judg != "")
						{
							if (judg.IndexOf("頁計") != -1)
							{
								// Page totals read the expanded work rows of the current page; for
								// example, page 2 selects VIEWIDX 11 to 20. Other totals read the
								// HOUSYU1 source rows.
								rows = _table.Select(string.Format("VIEWIDX > {0} AND VIEWIDX <= {1}",
									this.CurPageNo * _row1 - _row1, this.CurPageNo * _row1));
							}
							else
							{
								rows = dm_.T.Tables["HOUSYU1"].Select();
							}
							bool mode1 = judg.IndexOf("個人外") != -1;
							bool mode2 = judg.IndexOf("提出") != -1;
							bool mode3 = judg.IndexOf("該当") != -1;
							string mode4 = (judg.IndexOf("該当") == -1) ? "" : judg.Substring(3, 1);
							// mode5 picks the amount: the C115 field sums C1i5 amounts and the
							// C117 field sums C1i7 amounts.
							bool mode5 = print == "HOUSYU_D_1_C115";
							bool mode6 = judg.IndexOf("頁計") != -1;
							num = GetKingakuKei(rows, mode1, mode2, mode3, mode4, mode5, mode6);
							// The absolute value is formatted, and the sign is passed separately
							// through IsMinus.
							outrec_.Text[0] = string.Format(outrec_.OutFormat.FormatString, Math.Abs(num));
							outrec_.IsMinus = num < 0;
							if (judg.IndexOf("源泉") != -1 && num == 0)
							{
								// A zero 源泉 total can still be printed. IsZeroPrint decides, from
								// the SetData running totals or the page sum of C115.
								outrec_.IsPrint = this.IsZeroPrint((judg.IndexOf("提出") != -1), (judg.IndexOf("該当") != -1), (judg.IndexOf("該当") == -1) ? "" : judg.Substring(3, 1), (judg.IndexOf("頁計") != -1));
							}
							else
							{
								outrec_.IsPrint = num == 0 ? false : true;
							}
						}
						else
						{
							// On detail rows, a zero C117 is hidden only when C115 is also zero.
							// Other detail fields keep their default visibility.
							if (print == "HOUSYU_D_1_C117" && (decimal)this.DataRows[0][recno_]["C117"] == 0)
							{
								outrec_.IsPrint = (decimal)this.DataRows[0][recno_]["C115"] == 0 ? false : true;
							}
						}
						break;
					case "HOUSYU_D_1_C172":
						// The C172 field prints only when at least one source row has a non-empty
						// C172.
						outrec_.IsPrint = (dm_.T.Tables["HOUSYU1"].Select("C172 <> ''", "").Length > 0) ? true : false;
						break;
				}
			}

			/// <summary>
			/// 外書判定用に外書番地の数字部分を数値型に変換
			/// </summary>
			/// <param name="gaitou_"></param>
			/// <returns></returns>
			private int GetGaito(string gaitou_)
			{
				// Returns -1 for null or empty input and for text with no digits; callers treat
				// that as no 外書 number.
				if (Utility.IsNullOrEmpty(gaitou_))
				{
					return -1;
				}
				System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("[^0-9]");
				// Full-width characters are narrowed first so full-width digits survive the
				// non-digit strip: "（１２）" becomes "12" and returns 12.
				string num = regex.Replace(Strings.StrConv(gaitou_, VbStrConv.Narrow, 0), "");
				if (Utility.IsNullOrEmpty(num))
				{
					return -1;
				}
				return int.Parse(num);
			}

			/// <summary>
			/// ０件の時の表示判定
			/// </summary>
			/// <param name="isTeisyutu_">提出分があるか？</param>
			/// <param name="isGou_">外書きがあるか？</param>
			/// <param name="gaitou_">外書き番号</param>
			/// <param name="isPage_">頁計があるか？</param>
			/// <returns></returns>
			private bool IsZeroPrint(bool isTeisyutu_, bool isGou_, string gaitou_, bool isPage_)
			{
				//判定要素なし
				if (!isGou_ && !isPage_)
				{
					// This branch runs without 該当 or 頁計. With 提出, only _gokei[0] (rows with C103 =
					// 0) is checked; otherwise both slots are added. The field is visible when
					// that total is non-zero.
					if (isTeisyutu_)
					{
						if (this._gokei[0] == 0)
						{
							return false;
						}
						return true;
					}
					if (this._gokei[0] + this._gokei[1] == 0)
					{
						return false;
					}
					return true;
				}
				else if (isGou_ && !isPage_)
				{
					// With 該当 only, the field is visible when the _gaitokei slot for that number
					// is non-zero. A number that cannot be parsed falls through to true.
					int num = this.GetGaito(gaitou_);
					if (0 < num)
					{
						if (this._gaitokei[num - 1] == 0)
						{
							return false;
						}
						return true;
					}
				}
				else if (!isGou_)
				{
					if (isPage_)
					{
						DataRow[] rows;
						// With 頁計 only, C115 is summed over the current page, skipping rows with
						// C103 ≠ 0 when 提出 is set. The field shows when the sum is non-zero.
						rows = _table.Select(string.Format("VIEWIDX > {0} AND VIEWIDX <= {1}",
							this.CurPageNo * _row1 - _row1, this.CurPageNo * _row1));
						decimal ukeotoshi = 0;
						foreach(DataRow row in rows)
						{
							if (isTeisyutu_ && (byte)row["C103"] != 0)
							{
                                continue;
							}
							ukeotoshi += (decimal)row["C115"];
						}
						if (ukeotoshi == 0)
						{
							return false;
						}
						return true;
					}
				}
				// Reached when both 該当 and 頁計 are set, or when the 外書 number cannot be parsed; the
				// field stays visible.
				return true;
			}

			/// <summary>
			/// 動的な合計金額判別
			/// </summary>
			/// <param name="rows_">金額集計させるデータ</param>
			/// <param name="isHojin_">法人のみ集計するか？</param>
			/// <param name="isTeisyutu_">提出分のみ集計するか？</param>
			/// <param name="isGou_">外書きのみ集計するか？</param>
			/// <param name="gaitou_">外書き番号</param>
			/// <param name="isShiharai_">支払金額のみ集計するか？</param>
			/// <param name="isPage_">頁計を集計するか？</param>
			/// <returns>集計金額</returns>
			private decimal GetKingakuKei(DataRow[] rows_, bool isHojin_, bool isTeisyutu_, bool isGou_, string gaitou_, bool isShiharai_, bool isPage_)
			{
				decimal keikin = 0;
				try
				{
					foreach (DataRow row in rows_)
					{
						// The C104 filter applies only to payment (C115) totals: 個人外 keeps rows
						// with C104 = 1, otherwise rows with C104 = 0. C117 totals include every
						// C104 value.
						if ((byte)row["C104"] != (isHojin_ ? 1 : 0) && isShiharai_)
						{
							continue;
						}
						if (isTeisyutu_ && (byte)row["C103"] != 0)
						{
							continue;
						}
						// Page totals read the single-detail C115 or C117 column of the work rows
						// and take priority over the 該当 filter. Source rows loop over details 1 to
						// 6; with 該当, only details whose C1i1 text contains gaitou_ are added.
						if (isPage_)
						{
							keikin += (decimal)row[string.Format("C11{0}", isShiharai_ ? "5" : "7")];
						}
						else if (isGou_)
						{
							for (int i = 1; i < 7; i++)
							{
								if (row[string.Format("C1{0}1", i)].ToString().IndexOf(gaitou_) == -1)
								{
									continue;
								}
								keikin += (decimal)row[string.Format("C1{0}{1}", i, isShiharai_ ? "5" : "7")];
							}
						}
						else
						{
							for (int i = 1; i < 7; i++)
							{
								keikin += (decimal)row[string.Format("C1{0}{1}", i, isShiharai_ ? "5" : "7")];
							}
						}
					}
				}
				catch { }
				// An exception while reading a row ends the loop, and the sum reached so far is
				// returned.
				return keikin;
			}

			/// <summary>
			/// 動的な調書枚数判別
			/// </summary>
			/// <param name="rows_">金額集計させるデータ</param>
			/// <param name="isHojin_">法人のみ集計するか？</param>
			/// <param name="isTeisyutu_">提出分のみ集計するか？</param>
			/// <param name="isGou_">外書きのみ集計するか？</param>
			/// <param name="gaitou_">外書き番号</param>
			/// <returns>受入れ人数</returns>
			private int GetNumberOfPeople(DataRow[] rows_, bool isHojin_, bool isTeisyutu_, bool isGou_, string gaitou_)
			{
				int numOfPeople = 0;
				try
				{
					foreach(DataRow row in rows_)
					{
						// Unlike the amount totals, the C104 filter always applies here.
						if ((byte)row["C104"] != (isHojin_ ? 1 : 0))
						{
							continue;
						}
						if (isTeisyutu_ && (byte)row["C103"] != 0)
						{
							continue;
						}
						// A row counts once. With 該当, it counts when some detail has a non-zero
						// C1i5 and gaitou_ in its C1i1. Otherwise it counts when some detail has a
						// non-zero C1i5 or C1i7.
						if (isGou_)
						{
							bool match = false;
							for (int i = 1; i < 7; i++)
							{
								if (((decimal)row[string.Format("C1{0}5", i)] != 0)
									&& row[string.Format("C1{0}1", i)].ToString().IndexOf(gaitou_) != -1)
								{
									match = true;
									break;
								}
							}
							if (!match)
							{
								continue;
							}
						}
						else
						{
							bool match = false;
							for (int i = 1; i < 7; i++)
							{
								if (((decimal)row[string.Format("C1{0}5", i)] != 0)
									|| ((decimal)row[string.Format("C1{0}7", i)] != 0))
								{
									match = true;
									break;
								}
							}
							if (!match)
							{
								continue;
							}
						}
						numOfPeople++;
					}
				}
				catch { }
				// As in GetKingakuKei, an exception ends the loop and the partial count is
				// returned.
				return numOfPeople;
			}

#endregion

		}
	}
}
