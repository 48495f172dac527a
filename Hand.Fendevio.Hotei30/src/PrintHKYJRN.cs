/*
 * Prepares the withholding-record form from the HIKYJU1 table. One source row holds a person plus
 * up to four payment-category detail groups in C21–C26, C31–C36, C41–C46 and C51–C56. The draw
 * class expands each source row into one private-table row per non-empty group, always at least
 * one. It moves that group into C21–C26 and copies the person's other columns. Extra columns mark
 * which rows show the shared person fields (IsPrint) and which categories count on a page. After
 * VIEWIDX is renumbered and the rows are paged 10 to a page, JyokenPrint prints the fields and
 * computes head counts and amounts per page or in total, filtered by category, tax class and
 * submission flag.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;
using Hand.Fendevio.SchemaCheck;
using System.Text.RegularExpressions;

namespace Hand.Fendevio.Hotei30 {
	// *****************************************************************************
	// * HKYJRN（源泉徴収票）帳票クラス
	// *****************************************************************************
	internal class PrintHKYJRN : PrintClass {
		public PrintHKYJRN( string id_, DataManager dm_ ) : base( id_, dm_ ) {
			this.drawClasses.Add( new DrawHKYJRN( id_, "HoteiPrn30.dll", dm_ ) );
		}

		// *****************************************************************************
		// * DrawHKYJRN（源泉徴収票）帳票表示クラス
		// *****************************************************************************
		class DrawHKYJRN : DrawClass {

			//２頁目以降印刷時の各行を取得しやすくするため、原票ではなくテンポラリのテーブルを使用する
			private DataTable _table = new DataTable();
			private static readonly int _row1 = 10;	//ページあたり最大行数

			// *****************************************************************************
			// * DrawHKYJRN（源泉徴収票）帳票表示クラスコンストラクタ
			// *****************************************************************************
			public DrawHKYJRN( string id_, string printdll_, DataManager dm_ ) : base( id_, printdll_, dm_ ) {
			
				try {
					// フィルタ処理中は、イベントが発生しないようにする
					dm_.InvokeEvent = false;

					// HIKYJU1テーブルの全行を取得（条件を指定しないのは、ZEIMENというビューが存在するため・・・）
					DataRow[] rows = dm_.T.Tables["HIKYJU1"].Select("", "VIEWIDX");
					this._table = dm_.T.Tables["HIKYJU1"].Copy();
					this._table.Rows.Clear();
					// Marks the rows that print the person's shared fields. JyokenPrint hides
					// those fields wherever it is false.
					this._table.Columns.Add( "IsPrint", typeof( bool ) );

					// Per-category flag columns holding 0 or 1, which GetNumberOfPeople sums to
					// count people on a page. A person's first row carries the flags, and so does
					// a continuation row that starts a new page.
					this._table.Columns.Add( "給料", typeof( int ) );
					this._table.Columns.Add( "退職", typeof( int ) );
					this._table.Columns.Add( "役務", typeof( int ) );
					this._table.Columns.Add( "賞金", typeof( int ) );

					for ( int i = 0 ; i < rows.Length ; i++ ) {
						this.SetData( rows[i], this._table );
					}

					for ( int i = 0 ; i < this._table.Rows.Count ; i++ ) {
						this._table.Rows[i]["VIEWIDX"] = 1 + i;	//VIEWIDXを振りなおす
					}

					DataRow[][] rows1 = new DataRow[1][];
					rows1[0] = _table.Select( string.Empty, "VIEWIDX" );
					base.DataRows = rows1;

					int maxrow;	// 最大行数の取得
					maxrow = this._table.Rows.Count;

					if ( dm_ != null && maxrow > 0 ) {
						// 全体の頁数を設定する
						base.MaxPageNo = (maxrow + (_row1 - 1)) / _row1;
					}

					// 判定メソッドの登録
					this.onJudgeJyoken += new DrawClass.judgeJyoken( this.JyokenPrint );
				} catch {
					throw;
				} finally {
					// イベントの復帰
					dm_.InvokeEvent = true;
				}
			}

			/// <summary>
			/// HIKYJU1テーブルを元に、1行につき支払人区分４件分を格納したtable_を新たに作る
			/// </summary>
			/// <param name="row_"></param>
			/// <param name="table_"></param>
			private void SetData( DataRow row_, DataTable table_ ) {
				// isEmpty stays true until the person's first row is built, so group 0 always
				// produces a row, even when all four groups are empty. Later groups add a row only
				// when they are non-empty.
				bool isEmpty = true;
				int row = 0;
				for ( int i = 0; i < 4; i++ ) {
					// すべて空白の場合は１行目のみ追加する
					if ( isEmpty || !this.IsEmptyMeisai( row_, ( i ).ToString() ) ) {
						// This is the row's zero-based index in _table. After renumbering, its
						// VIEWIDX is index + 1, so index % 10 == 0 means the row is the first slot
						// of a page.
						row = this._table.Rows.Count;
						DataRow newRow = this._table.NewRow();
						newRow.BeginEdit();
						// 備考に表示する金額カラムはまず0で初期化
						// ※この後、必要に応じて1に置き換える
						newRow["給料"] = 0;
						newRow["退職"] = 0;
						newRow["役務"] = 0;
						newRow["賞金"] = 0;

						// 備考欄は２頁目以降にも表示されるため、１行目だけ設定している
						// ※isEmpty
						// 備考欄が1行の場合でもページ内最終行の場合だけは備考欄を設定する必要がある
						// ※row % _row1 == 0
						if ( isEmpty || row % _row1 == 0 ) {
							// Scans the groups from this one onward and flags each non-empty
							// group's category, found by comparing its C21/C31/C41/C51 text with
							// GetKubunFull's full name. Setting 1 rather than adding means a
							// person counts once per category on a page. On the first row, row
							// counts ahead through the slots the groups will take and the scan
							// stops at a page boundary, so later groups are flagged on the next
							// page's first row. Example: a first row at index 8 with four
							// non-empty groups flags groups 0 and 1 (row reaches 10), and the row
							// at index 10 flags groups 2 and 3.
							int[] idx = {2, 3, 4, 5};
							string[] kubun = { "給料", "退職", "役務", "賞金" };
							for ( int j = i; j < idx.Length; j++ ) {
								if ( !this.IsEmptyMeisai( row_, ( j ).ToString() ) ) {
									for ( int k = 0; k < kubun.Length; k++ ) {
										if ( row_["C" + idx[j] + "1"].ToString() == this.GetKubunFull( kubun[k] ) ) {
											newRow[kubun[k]] = 1;
											break;
										}
									}

									row++;
									if ( isEmpty ) {
										if ( row != 0 && (row) % _row1 == 0) {
											break;
										}
									}
								}
							}
							isEmpty = false;
							newRow["IsPrint"] = true;
						} else {
							newRow["IsPrint"] = false;
						}
						newRow["C11"] = row_["C11"];
						newRow["C15"] = row_["C15"];
						newRow["C12"] = row_["C12"];
						newRow["C13"] = row_["C13"];
						newRow["C14"] = row_["C14"];
						newRow["C16"] = row_["C16"];
						newRow["C17"] = row_["C17"];
						// Group i's columns C(2+i)1 to C(2+i)6 land in C21 to C26, so every
						// expanded row reads its group from the same columns. For i = 2 they come
						// from C41 to C46.
						newRow["C21"] = row_["C" + (2 + i).ToString() + "1"];
						newRow["C22"] = row_["C" + (2 + i).ToString() + "2"];
						newRow["C23"] = row_["C" + (2 + i).ToString() + "3"];
						newRow["C24"] = row_["C" + (2 + i).ToString() + "4"];
						newRow["C25"] = row_["C" + (2 + i).ToString() + "5"];
						newRow["C26"] = row_["C" + (2 + i).ToString() + "6"];
						newRow["C61"] = row_["C61"];
						newRow["C62"] = row_["C62"];
						newRow["C71"] = row_["C71"];
						newRow["C72"] = row_["C72"];
						newRow["C74"] = row_["C74"];
						newRow["C75"] = row_["C75"];
						newRow["C76"] = row_["C76"];
						newRow["C77"] = row_["C77"];
						newRow["C79"] = row_["C79"];
						newRow["C80"] = row_["C80"];
						newRow["C81"] = row_["C81"];
						newRow["C82"] = row_["C82"];
						newRow.EndEdit();
						this._table.Rows.Add( newRow );
					}
				}
			}

			/// <summary>
			/// この１行の支払い区分の４行分がすべて空白かどうかを調べる
			/// </summary>
			/// <param name="row_"></param>
			/// <param name="index_"></param>
			/// <returns></returns>
			private bool IsEmptyMeisai( DataRow row_, string index_) {
				// Group n ("0" to "3") covers C(2+n)1 to C(2+n)6. The three text columns count as
				// empty when ToString gives "", which includes DBNull. The three amount columns
				// are unboxed as decimal and must not be DBNull.
				if ( row_["C" + (2 + int.Parse( index_ )).ToString() + "1"].ToString() != "" ) {
					return false;
				} else if ( row_["C" + (2 + int.Parse( index_ )).ToString() + "2"].ToString() != "" ) {
					return false;
				} else if ( row_["C" + (2 + int.Parse( index_ )).ToString() + "3"].ToString() != "" ) {
					return false;
				} else if ( (decimal)row_["C" + (2 + int.Parse( index_ )).ToString() + "4"] != 0 ) {
					return false;
				} else if ( (decimal)row_["C" + (2 + int.Parse( index_ )).ToString() + "5"] != 0 ) {
					return false;
				} else if ( (decimal)row_["C" + (2 + int.Parse( index_ )).ToString() + "6"] != 0 ) {
					return false;
				} else {
					return true;
				}
			}

			// *****************************************************************************
			// * 反映条件判定メソッド
			// *****************************************************************************
			private void JyokenPrint( ref OutRecClass outrec_, DataManager dm_, int recno_ ) {
				string keisan = outrec_.Jyoken.個別判定要素;

				switch ( outrec_.FieldName.ToString() ) {
					#region PrintClass OutRec
					// **************************************************
					// * PrintClass帳票共通要素
					// **************************************************
					case "PRINT_PageNo":			// ページ番号
						outrec_.Text[0] = base.CurPageNo.ToString();
						break;
					#endregion

					#region HIKYJU_D OutRec
					// **************************************************
					// * 指定単位データ群分岐：源泉徴収票
					// **************************************************
					case "HIKYJU_D_1_C11":			// カード番号（マイナンバー）
					case "HIKYJU_D_1_C12":			// 整理番号
					case "HIKYJU_D_1_C13":			// 住所
					case "HIKYJU_D_1_C14":			// 氏名
					case "HIKYJU_D_1_C15":			// 電子データ提出送り状
					case "HIKYJU_D_1_C61":			// 支払を受ける者の住所又は居所（外書）
					case "HIKYJU_D_1_C62":			// 支払を受ける者の氏名（外書）
					case "HIKYJU_D_1_C71":			// 摘要欄
					case "HIKYJU_D_1_C72":			// 摘要欄
					case "HIKYJU_D_1_C74":			// 摘要欄
					case "HIKYJU_D_1_C75":			// 摘要欄
					case "HIKYJU_D_1_C76":			// 摘要欄
					case "HIKYJU_D_1_C77":			// 摘要欄
					case "HIKYJU_D_1_C79":			// 備考欄
					case "HIKYJU_D_1_C80":			// 備考欄
					case "HIKYJU_D_1_C81":			// 備考欄
					case "HIKYJU_D_1_C82":			// 備考
						// Shared fields print only on rows flagged IsPrint, so a person's
						// continuation rows leave them blank.
						outrec_.IsPrint = (bool)this.DataRows[0][recno_]["IsPrint"];
						break;
					case "HIKYJU_D_1_C16":			// 提出書類
						// A non-empty condition turns this field into a head count. Characters 4–5
						// of the condition are a category key for GetKubunFull and characters 6–7
						// are a tax key for GetKazeiKubun, so a condition shorter than 8
						// characters throws. 提出 anywhere in it limits the count to rows with C16 =
						// 0.
						if (keisan != "") {
							int numOfPeople = 0;
							if (keisan.IndexOf( "頁計" ) != -1) {
								// Page 2 selects VIEWIDX > 10 AND VIEWIDX <= 20, and the count is
								// the sum of that category's flag over those rows.
								DataRow[] rows = this._table.Select( string.Format( "VIEWIDX > {0} AND VIEWIDX <= {1}", (base.CurPageNo * _row1) - _row1, base.CurPageNo * _row1 ) );
								numOfPeople = this.GetNumberOfPeople( rows, (keisan.IndexOf( "提出" ) != -1), keisan.Substring( 4, 2 ), keisan.Substring( 6, 2 ) );
							} else {
								// The grand total is counted only on the last page, from the
								// unexpanded HIKYJU1 rows, so each person counts once. On other
								// pages the count stays 0 and is hidden.
								if ( keisan.IndexOf( "合計" ) != -1 && base.CurPageNo == base.MaxPageNo ) {
									string jouken = string.Format( "(C21 = '{0}' OR C31 = '{0}' OR C41 = '{0}' OR C51 = '{0}') AND C17 = '{1}'", GetKubunFull( keisan.Substring( 4, 2 ) ), GetKazeiKubun( keisan.Substring( 6, 2 ) ) );
									jouken = (keisan.IndexOf( "提出" ) != -1) ? jouken + " AND C16 = '0'" : jouken;
									DataRow[] rows = dm_.T.Tables["HIKYJU1"].Select( jouken );
									numOfPeople = rows.Length;
								}
							}
							outrec_.Text[0] = numOfPeople.ToString("N0");
							outrec_.IsMinus = numOfPeople < 0;
							outrec_.IsPrint = (numOfPeople == 0) ? false : true;
						} else {
							// Without a condition the field shows ○ when C16 is 0.
							outrec_.Text[0] = ((byte)(this.DataRows[0][recno_]["C16"]) == 0) ? "○" : "";
							outrec_.IsPrint = (bool)this.DataRows[0][recno_]["IsPrint"];
						}
						break;
					case "HIKYJU_D_1_C17":			// 課税区分
						// Codes other than 0, 1 and 2 leave the text unchanged.
						switch ( ((byte)this.DataRows[0][recno_]["C17"]) ) {
							case 0:		//課税分
								outrec_.Text[0] = "課税分";
								break;
							case 1:		//軽減分
								outrec_.Text[0] = "軽減分";
								break;
							case 2:		//免税分
								outrec_.Text[0] = "免税分";
								break;
						}
						outrec_.IsPrint = (bool)this.DataRows[0][recno_]["IsPrint"];
						break;
					case "HIKYJU_D_1_C23":			// 内書（報酬・料金等）
						if ( keisan == "内書" ) {
							// The index check comes first, so slots past the last row never index
							// DataRows. 内 shows only when C24 is non-zero.
							outrec_.Text[0] = recno_ >= this.DataRows[0].Length || (decimal)this.DataRows[0][recno_]["C24"] == 0 ? "" : "内";
							outrec_.IsPrint = recno_ < this.DataRows[0].Length;
						}
						break;
					case "HIKYJU_D_1_C25":			// 源泉徴収税額
					case "HIKYJU_D_1_C26":			// 内書（源泉徴収税額）
						if ( keisan != "" ) {
							DataRow[] rows;
							if ( keisan.IndexOf( "頁計" ) != -1 ) {
								rows = this._table.Select( string.Format( "VIEWIDX > {0} AND VIEWIDX <= {1}", (base.CurPageNo * _row1) - _row1, base.CurPageNo * _row1 ) );
							} else {
								rows = this._table.Select();
							}
							// The amount column is C followed by the integer from the field name's
							// third element. The category and tax keys come from the condition, as
							// for the head count.
							decimal kei = this.GetKingakuKei( rows, (keisan.IndexOf( "提出" ) != -1), keisan.Substring( 4, 2 ), keisan.Substring( 6, 2 ), "C" + int.Parse( outrec_.FieldName.要素３ ) );
							// The amount is printed without its sign, and IsMinus carries the
							// sign.
							outrec_.Text[0] = string.Format( outrec_.OutFormat.FormatString, Math.Abs( kei ) );
							outrec_.IsMinus = kei < 0;
							if ( outrec_.FieldName.ToString() == "HIKYJU_D_1_C25" ) {
								// 最終頁の金額合計について源泉徴収税額が0の場合は印字しない
								outrec_.IsPrint = (kei == 0) ? false : true;
							} else {
								// 源泉徴収税額を印字するタイミングではない時には内書欄が印字がないように印字状態にする
								// 内書欄が0しか持たない場合には印刷されないようにする
								if ( kei == 0 ) {
									decimal naigakiKei = this.GetKingakuKei( rows, (keisan.IndexOf( "提出" ) != -1), keisan.Substring( 4, 2 ), keisan.Substring( 6, 2 ), "C25" );
									outrec_.IsPrint = (naigakiKei == 0) ? false : true;
								}
							}
						}
						break;
					#endregion
				}
			}

			private decimal GetKingakuKei( DataRow[] rows_, bool isTeisyutu_, string kubun_, string kazeiKubun_, string columnName_ ) {
				decimal kingaku = 0;
				byte kazei = this.GetKazeiKubun( kazeiKubun_ );
				try {
					foreach (DataRow row in rows_) {
						// 提出用で作成ボタンが押された場合
						if ( !isTeisyutu_ || ((byte)row["C16"]) == 0 ) {
							if ( ((byte)row["C17"]) == kazei ) {
								if ( Regex.Replace( row["C21"].ToString(), @"[ 　]+", "" ).IndexOf(kubun_) != -1 ) {
									kingaku = kingaku + ((decimal)row[columnName_]);
								}
							}
						}
					}
				} catch {
				}
				return kingaku;
			}

			/// <summary>
			/// Adds up the int flag column named by the short key. An unknown key throws on the
			/// column lookup, and the exception is swallowed, giving the sum so far.
			/// </summary>
			private int GetNumberOfPeople( DataRow[] rows_, bool isTeisyutu_, string kubun_, string kazeiKubun_ ) {
				int kei = 0;
				byte kazei = this.GetKazeiKubun( kazeiKubun_ );
				try {
					foreach (DataRow row in rows_) {
						// 提出用で作成ボタンが押された場合
						if ( !isTeisyutu_ || ((byte)row["C16"]) == 0 ) {
							if ( ((byte)row["C17"]) == kazei ) {
								kei = kei + ((int)row[kubun_]);
							}
						}
					}
				} catch {
				}
				return kei;
			}

			/// <summary>
			/// Unknown keys give 99, a code none of the three named tax classes use.
			/// </summary>
			private byte GetKazeiKubun( string kazei_ ) {
				switch ( kazei_ ) {
					case "課税":
						return 0;
					case "軽減":
						return 1;
					case "免税":
						return 2;
					default:
						return 99;
				}
			}
			
			/// <summary>
			/// Maps a short category key to the full text stored in a group's first column. Unknown
			/// keys give an empty string.
			/// </summary>
			private string GetKubunFull( string kubun_ ) {
				switch ( kubun_ ) {
					case "給料":
						return "給料賞与等";
					case "退職":
						return "退職手当等";
					case "役務":
						return "役務の報酬";
					case "賞金":
						return "賞　　　金";
					default:
						return "";
				}
			}
		}
	}
}
