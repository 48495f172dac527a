/*
 * Builds the print data for a second payment-record form from SIYORY1 rows taken in VIEWIDX order.
 * The constructor expands each source row into one work row per non-empty detail from 2 to 6,
 * always including detail 2. It then renumbers the rows, sets ten rows a page and registers
 * JyokenPrint. JyokenPrint sets each field's visibility and text from the per-row IsPrint flag, or
 * from page totals, grand totals and counts when the field has a condition string. No running
 * totals are kept here; a zero total or count just leaves the text blank.
 */
using System;
using System.Data;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hotei30
{
	/// <summary>
	/// 配当・賞与支払調書の帳票情報
	/// </summary>
	internal class PrintSIYORN : PrintClass
	{
		public PrintSIYORN(string id_, DataManager dm_)
			: base(id_, dm_)
		{
			this.drawClasses.Add(new DrawSIYORN(id_, "HoteiPrn30.dll", dm_));
		}

		/// <summary>
		/// 配当・賞与支払調書データクラス
		/// </summary>
		private class DrawSIYORN : DrawClass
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
#endregion

#region コンストラクタ

			/// <summary>
			/// 配当・賞与支払調書データクラスのコンストラクタ
			/// </summary>
			/// <param name="id_">レポートID</param>
			/// <param name="printdll_">印刷Dll</param>
			/// <param name="dm_">データマネージャ</param>
			public DrawSIYORN(string id_, string printdll_, DataManager dm_)
				: base(id_, printdll_, dm_)
			{
				try
				{
					// Events stay suspended while the work table is built and are turned back on
					// in finally, even when a step throws.
					dm_.InvokeEvent = false;
					DataRow[] rows = dm_.T.Tables["SIYORY1"].Select("", "VIEWIDX");
					// Copy followed by Clear reuses the SIYORY1 schema without touching its rows;
					// IsPrint is then added for the header flags.
					_table = dm_.T.Tables["SIYORY1"].Copy();
					_table.Rows.Clear();
					_table.Columns.Add("IsPrint", typeof(bool));
					for (int i = 0; i < rows.Length; i++)
					{
						this.SetData(rows[i], _table);
					}
					for (int i = 0; i < _table.Rows.Count; i++)
					{
						// The renumbered VIEWIDX drives page-total selection: page p covers p*10-9
						// to p*10.
						_table.Rows[i]["VIEWIDX"] = 1 + i;
					}
					this.DataRows = new DataRow[1][];
					this.DataRows[0] = _table.Select(string.Empty, "VIEWIDX");
					int count = _table.Rows.Count;
					if (dm_ != null && count > 0)
					{
						// Ceiling division: 10 rows give one page and 11 rows give two.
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
				bool mode1 = true;
				DataRow nextrow;
				int mode2 = 0;

				// Details 2 to 6 are moved into C21..C25. Detail 2 is always emitted; later
				// details are skipped when empty.
				for (int i = 2; i < 7; i++)
				{
					if (!mode1 && this.IsEmptyMeisai(row_, i.ToString()))
					{
						continue;
					}
					mode2 = table_.Rows.Count;
					nextrow = table_.NewRow();
					nextrow.BeginEdit();
					// Header fields print on each source row's first line and on any line that
					// starts a page (position divisible by 10).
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
					nextrow["C16"] = row_["C16"];
					// C81, C82, C95 and C84–C87 are filled only on the detail-2 line, which is
					// always emitted first. Page sums of C87 therefore count each source row once.
					nextrow["C81"] = i == 2 ? row_["C81"] : "";
					nextrow["C82"] = i == 2 ? row_["C82"] : "";
					nextrow["C95"] = i == 2 ? row_["C95"] : "";
					nextrow["C84"] = i == 2 ? row_["C84"] : 0;
					nextrow["C85"] = i == 2 ? row_["C85"] : 0;
					nextrow["C86"] = i == 2 ? row_["C86"] : 0;
					nextrow["C87"] = i == 2 ? row_["C87"] : 0;
					nextrow["C21"] = row_[string.Format("C{0}1", i.ToString())];
					nextrow["C22"] = row_[string.Format("C{0}2", i.ToString())];
					nextrow["C23"] = row_[string.Format("C{0}3", i.ToString())];
					nextrow["C24"] = row_[string.Format("C{0}4", i.ToString())];
					nextrow["C25"] = row_[string.Format("C{0}5", i.ToString())];
					nextrow.EndEdit();
					table_.Rows.Add(nextrow);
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
				// Empty means C{i}1 to C{i}4 are empty strings and C{i}5 is zero.
				if (row_[string.Format("C{0}1", index_)].ToString() != "")
				{
					return false;
				}
				if (row_[string.Format("C{0}2", index_)].ToString() != "")
				{
					return false;
				}
				if (row_[string.Format("C{0}3", index_)].ToString() != "")
				{
					return false;
				}
				if (row_[string.Format("C{0}4", index_)].ToString() != "")
				{
					return false;
				}
				if ((decimal)row_[string.Format("C{0}5", index_)] != 0)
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
				string judg = outrec_.Jyoken.個別判定要素;
				int numOfPeople;
				switch (outrec_.FieldName.ToString())
				{
					case "PRINT_PageNo":
						outrec_.Text[0] = this.CurPageNo.ToString();
						break;
					case "SIYORY_D_1_C11":
					case "SIYORY_D_1_C12":
					case "SIYORY_D_1_C13":
					case "SIYORY_D_1_C14":
					case "SIYORY_D_1_C15":
					case "SIYORY_D_1_C81":
					case "SIYORY_D_1_C82":
					case "SIYORY_D_1_C95":
					case "SIYORY_D_1_C84":
					case "SIYORY_D_1_C85":
					case "SIYORY_D_1_C86":
						// Header and per-source fields print only on the rows flagged in SetData.
						outrec_.IsPrint = (bool)this.DataRows[0][recno_]["IsPrint"];
						break;
					case "SIYORY_D_1_C16":
						if (judg != "")
						{
							// With a condition, the count runs over all SIYORY1 source rows. あっせん
							// keeps rows with a non-zero C87, and 提出 keeps rows with C16 = 0. A
							// zero count leaves the text blank instead of hiding the field.
							numOfPeople = this.GetNumberOfPeople(dm_.T.Tables["SIYORY1"].Select(), judg.IndexOf("あっせん") != -1, judg.IndexOf("提出") != -1);
							outrec_.IsMinus = numOfPeople < 0;
							if (numOfPeople == 0)
							{
								outrec_.Text[0] = "";
							}
							else
							{
								outrec_.Text[0] = numOfPeople.ToString("N0");
                            }
						}
						else
						{
							outrec_.IsPrint = (bool)this.DataRows[0][recno_]["IsPrint"];
							// ○ is shown when C16 is 0.
							outrec_.Text[0] = (byte)this.DataRows[0][recno_]["C16"] == 0 ? "○" : "";
                        }
						break;
					case "SIYORY_D_1_C21":
						// With 固定, slots past the last work row are hidden.
						if (judg == "固定" && this.DataRows[0].Length <= recno_)
						{
							outrec_.IsPrint = false;
						}
						break;
					case "SIYORY_D_1_C25":
					case "SIYORY_D_1_C87":
						if (judg != "")
						{
							DataRow[] rows;
							if (judg.IndexOf("頁計") != -1)
							{
								rows = _table.Select(string.Format("VIEWIDX > {0} AND VIEWIDX <= {1}",
									this.CurPageNo * _row1 - _row1, this.CurPageNo * _row1));
							}
							else
							{
								rows = dm_.T.Tables["SIYORY1"].Select();
							}
							// Which column is summed depends on the あっせん keyword, not on whether
							// the field is C25 or C87.
							decimal num = this.GetKingakuKei(rows, judg.IndexOf("あっせん") != -1, judg.IndexOf("提出") != -1, judg.IndexOf("頁計") != -1);
							if (num != 0)
							{
								outrec_.IsMinus = num < 0;
								outrec_.Text[0] = string.Format(outrec_.OutFormat.FormatString, Math.Abs(num));
							}
							else
							{
								// A zero total is blanked, and IsPrint is left unchanged.
								outrec_.Text[0] = "";
                            }
						}
						else
						{
							outrec_.IsPrint = (bool)this.DataRows[0][recno_]["IsPrint"];
						}
						break;
				}
			}

			/// <summary>
			/// 動的な合計金額判別
			/// </summary>
			/// <param name="rows_">金額集計させるデータ</param>
			/// <param name="isAssen_">あっせんのみ集計するか？</param>
			/// <param name="isTeisyutu_">提出分のみ集計するか？</param>
			/// <param name="isPage_">頁計を集計するか？</param>
			/// <returns>集計金額</returns>
			private decimal GetKingakuKei(DataRow[] rows_, bool isAssen_, bool isTeisyutu_, bool isPage_)
			{
				decimal keikin = 0;
				try
				{
					foreach (DataRow row in rows_)
					{
						// あっせん skips rows with a zero C87, and 提出 skips rows with C16 ≠ 0.
						if (isAssen_ && (decimal)row["C87"] == 0)
						{
							continue;
						}
						if (isTeisyutu_ && (byte)row["C16"] != 0)
						{
							continue;
						}
						// Page totals read C87 or C25 of the work rows, where C25 holds a single
						// detail. Source rows add C87, or, without あっせん, the C{i}5 amounts of
						// details 2 to 6.
						if (isPage_)
						{
							keikin += (decimal)row[string.Format("C{0}", isAssen_ ? "87" : "25")];
						}
						else if (isAssen_)
						{
							keikin += (decimal)row["C87"];
						}
						else
						{
							for (int i = 2; i < 7; i++)
							{
								keikin += (decimal)row[string.Format("C{0}5", i)];
							}
						}
					}
				}
				catch { }
				// A row that fails to read ends the loop, and the partial sum is returned.
				return keikin;
			}

			/// <summary>
			/// 動的な調書枚数判別
			/// </summary>
			/// <param name="rows_">金額集計させるデータ</param>
			/// <param name="isAssen_">あっせんのみ集計するか？</param>
			/// <param name="isTeisyutu_">提出分のみ集計するか？</param>
			/// <returns>受入れ人数</returns>
			private int GetNumberOfPeople(DataRow[] rows_, bool isAssen_, bool isTeisyutu_)
			{
				int numOfPeople = 0;
				try
				{
					// Counts source rows that pass the same two filters as GetKingakuKei; an
					// exception returns the partial count.
					foreach (DataRow row in rows_)
					{
						if (isAssen_ && (decimal)row["C87"] == 0)
						{
							continue;
						}
						if (isTeisyutu_ && (byte)row["C16"] != 0)
						{
							continue;
						}
						numOfPeople++;
					}
				}
				catch { }
				return numOfPeople;
			}

#endregion

		}
	}
}
