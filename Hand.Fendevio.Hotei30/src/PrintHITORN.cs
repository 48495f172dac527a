/*
 * Prepares the payment-record summary form from the HAITOU1 table. The draw class copies HAITOU1's
 * rows, in VIEWIDX order, into a private table of the same schema that holds only selected
 * columns, renumbers VIEWIDX from 1, and pages the rows 10 to a page. JyokenPrint then fills each
 * field per record. Flag codes such as residency and tax class become text, slots past the last
 * row are hidden, and page or grand totals are summed by GetKei over the private table.
 * DataManager events are off while the copy is built and are turned back on in finally, even if it
 * throws.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;
using Hand.Fendevio.SchemaCheck;

namespace Hand.Fendevio.Hotei30 {
	// *****************************************************************************
	// * HITORN（支払調書合計票）帳票クラス
	// *****************************************************************************
	internal class PrintHITORN : PrintClass {
		public PrintHITORN( string id_, DataManager dm_ ) : base( id_, dm_ ) {
			base.DrawClasses.Add( new DrawHITORN( id_, "HoteiPrn30.dll", dm_ ) );
		}

		// *****************************************************************************
		// * DrawHITORN（支払調書合計票）帳票表示クラス
		// *****************************************************************************
		class DrawHITORN : DrawClass {

			//２頁目以降印刷時の各行を取得しやすくするため、原票ではなくテンポラリのテーブルを使用する
			private DataTable _table = new DataTable();
			/// <summary>
			/// Rows per page. The same 10 sets MaxPageNo and the VIEWIDX range used for page
			/// totals.
			/// </summary>
			private static readonly int _row1 = 10;	//ページあたり最大行数

			// *****************************************************************************
			// * DrawHITORN（支払調書合計票）帳票表示クラスコンストラクタ
			// *****************************************************************************
			public DrawHITORN( string id_, string printdll_, DataManager dm_ ) : base( id_, printdll_, dm_ ) {

				try {
					// フィルタ処理中は、イベントが発生しないようにする
					dm_.InvokeEvent = false;

					// 全行を取得
					DataRow[] rows = dm_.T.Tables["HAITOU1"].Select("", "VIEWIDX");
					// Copy followed by Clear leaves an empty table with HAITOU1's columns, so
					// SetData can add rows of the same shape.
					this._table = dm_.T.Tables["HAITOU1"].Copy();
					this._table.Rows.Clear();

					for ( int i = 0 ; i < rows.Length ; i++ ) {
						// SetData adds to _table whatever its second argument is. Columns it does
						// not copy keep their defaults in the new row.
						this.SetData( rows[i], this._table );
					}

					for ( int i = 0 ; i < this._table.Rows.Count ; i++ ) {
						// Numbering 1..n in sorted order lets page k be picked by VIEWIDX >
						// (k-1)*10 AND VIEWIDX <= k*10.
						this._table.Rows[i]["VIEWIDX"] = 1 + i;	//VIEWIDXを振りなおす
					}

					DataRow[][] rows1 = new DataRow[1][];
					rows1[0] = _table.Select( string.Empty, "VIEWIDX" );
					base.DataRows = rows1;

					int maxrow;	// 最大行数の取得
					maxrow = this._table.Rows.Count;

					// Ceiling division: 25 rows give (25 + 9) / 10 = 3 pages.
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

			private void SetData( DataRow row_, DataTable table_ ) {
				DataRow newRow = this._table.NewRow();
				newRow.BeginEdit();
				newRow["C31"] = row_["C31"];
				newRow["C32"] = row_["C32"];
				newRow["C33"] = row_["C33"];
				newRow["C34"] = row_["C34"];
				newRow["C35"] = row_["C35"];
				newRow["C36"] = row_["C36"];
				newRow["C37"] = row_["C37"];
				newRow["C38"] = row_["C38"];
				newRow["C39"] = row_["C39"];

				newRow["C11"] = row_["C11"];
				newRow["C15"] = row_["C15"];
				newRow["C12"] = row_["C12"];
				newRow["C13"] = row_["C13"];
				newRow["C14"] = row_["C14"];
				newRow["C16"] = row_["C16"];
				newRow["C17"] = row_["C17"];
				newRow["C18"] = row_["C18"];
				newRow["C21"] = row_["C21"];
				newRow["C23"] = row_["C23"];
				newRow["C22"] = row_["C22"];
				newRow["C25"] = row_["C25"];
				newRow["C24"] = row_["C24"];
				newRow["C26"] = row_["C26"];
				newRow["C27"] = row_["C27"];
				newRow["C28"] = row_["C28"];
				newRow["C40"] = row_["C40"];
				newRow["C41"] = row_["C41"];
				newRow["C42"] = row_["C42"];
				newRow.EndEdit();
				this._table.Rows.Add( newRow );
			}

			// *****************************************************************************
			// * 反映条件判定メソッド
			// *****************************************************************************
			private void JyokenPrint( ref OutRecClass outrec_, DataManager dm_, int recno_ ) {
				// The field's individual condition picks the mode used below. 固定 or 内書 apply to
				// detail slots, 頁計 means a page total, and any other non-empty text on the total
				// fields means a sum over the whole table.
				string keisan = outrec_.Jyoken.個別判定要素;

				switch ( outrec_.FieldName.ToString() ) {
					#region PrintClass OutRec
					// **************************************************
					// * PrintClass帳票共通要素
					// **************************************************
					case "PRINT_PageNo":				// ページ番号
						outrec_.Text[0] = base.CurPageNo.ToString();
						break;
					#endregion

					#region HAITOU_D OutRec
					// **************************************************
					// * 指定単位データ群分岐：支払調書合計表
					// **************************************************
					case "HAITOU_D_1_C15":				// 固定
						if (keisan == "固定") {
							// A page has fixed slots, so recno_ can run past the last data row,
							// and those slots are hidden.
							outrec_.IsPrint = (recno_ < this.DataRows[0].Length) ? true : false;
						} else if (keisan == "内書") {
							outrec_.IsPrint = (recno_ < this.DataRows[0].Length) ? true : false;
							// In 内書 mode the 円 mark shows only when the row's C26 is non-zero.
							if ( outrec_.IsPrint ) outrec_.Text[0] = ((decimal)this.DataRows[0][recno_]["C26"] == 0) ? "" : "円";
						}
						break;
					case "HAITOU_D_1_C16":				// 提出
						// Unboxing casts such as (byte) require the column to hold exactly that
						// type. DBNull or any other type throws.
						outrec_.Text[0] = ((byte)this.DataRows[0][recno_]["C16"] == 0) ? "○" : "";
						break;
					case "HAITOU_D_1_C17":				// 居住者／非居住者
						outrec_.Text[0] = ((byte)this.DataRows[0][recno_]["C17"] == 0) ? "居住者" : "非居住者";
						break;
					case "HAITOU_D_1_C18":				// 課税区分
						// Code 0 reads 課税分 when C17 is 0 and 一般分 otherwise. An unknown code
						// returns at once and leaves the text as it was.
						switch ( ((byte)this.DataRows[0][recno_]["C18"]) ) {
							case 0:		//課税分
								outrec_.Text[0] = ((byte)this.DataRows[0][recno_]["C17"] == 0) ? "課税分" : "一般分";
								break;
							case 1:		//非課税分
								outrec_.Text[0] = "非課税分";
								break;
							case 2:		//軽減分
								outrec_.Text[0] = "軽減分";
								break;
							default:
								return;
						}
						break;
					case "HAITOU_D_1_C24":				// 内書（報酬・料金等）
						if ( keisan == "内書" ) {
							outrec_.IsPrint = (recno_ < this.DataRows[0].Length) ? true : false;
							if ( outrec_.IsPrint ) outrec_.Text[0] = ((decimal)this.DataRows[0][recno_]["C26"] == 0) ? "" : "内";
						}
						break;
					case "HAITOU_D_1_C23":				// 頁計
					case "HAITOU_D_1_C25":				// 頁計
					case "HAITOU_D_1_C27":				// 頁計
					case "HAITOU_D_1_C28":				// 合計
						if ( keisan != "" ) {
							DataRow[] rows;
							if ( keisan == "頁計" ) {
								// Page 2 selects VIEWIDX > 10 AND VIEWIDX <= 20.
								rows = this._table.Select( string.Format( "VIEWIDX > {0} AND VIEWIDX <= {1}", (base.CurPageNo * _row1) - _row1, base.CurPageNo * _row1 ) );
							} else {
								rows = this._table.Select();
							} 
							// The column to sum is C followed by the integer parsed from the field
							// name's third element. int.Parse throws if that element is not
							// numeric.
							decimal kei = this.GetKei( rows, "C" + int.Parse( outrec_.FieldName.要素３ ) );
							// The amount is printed without its sign, and IsMinus carries the
							// sign.
							outrec_.Text[0] = string.Format( outrec_.OutFormat.FormatString, Math.Abs( kei ) );
							outrec_.IsMinus = kei < 0;
							if ( kei == 0 ) {
								// A zero C28 total still prints when the C27 total over the same
								// rows is non-zero. The other zero totals are hidden.
								if ( outrec_.FieldName.ToString() == "HAITOU_D_1_C28" ) {
									decimal yen = this.GetKei( rows, "C27" );
									outrec_.IsPrint = (yen == 0) ? false : true;
								} else {
									outrec_.IsPrint = false;
								}
							}
						} else {
							// On a detail row, C28 is hidden only when both C28 and C27 are zero.
							if ( outrec_.FieldName.ToString() == "HAITOU_D_1_C28" ) {
								if ( (decimal)this.DataRows[0][recno_]["C28"] == 0 ) {
									outrec_.IsPrint = ((decimal)this.DataRows[0][recno_]["C27"] == 0) ? false : true;
								}
							}
						}
						break;
					#endregion
					#region GAITOU_T OutRec
					// **************************************************
					// * 指定単位データ群分岐：報酬支払内訳明細書
					// **************************************************						
					case "GHAITO_T_1_1_23":			// 元号表記変換
					case "GHAITO_T_1_1_25":
					case "GHAITO_T_1_1_27":
						// Rewrites the text already filled for these fields through
						// GengoFromShort.
						outrec_.Text[0] = Lambda.Utility.GengoFromShort( outrec_.Text[0] );
						break;
					#endregion
				}
			}

			private decimal GetKei( DataRow[] rows_, string columnName_ ) {
				decimal kei = 0;
				try {
					// Any exception in the loop, such as a DBNull or a non-decimal value, ends it
					// and returns the sum of the rows before that one.
					foreach (DataRow row in rows_) {
						kei = kei + ((decimal)row[columnName_]);
					}
				} catch {
				}
				return kei;
			}
		}
	}
}
