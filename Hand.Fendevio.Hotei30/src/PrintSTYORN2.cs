using System.Data;
using System.Windows.Forms;

using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;
using Hand.Fendevio.SchemaCheck;

namespace Hand.Fendevio.Hotei30 {
	// *****************************************************************************
	// * STYORN2（消費税計算シート２）帳票クラス
	// *****************************************************************************
	internal class PrintSTYORN2 : PrintClass {
		public PrintSTYORN2( string id_, DataManager dm_ ) : base( id_, dm_ ) {
			// The id passed down selects both the layout and, in the draw class, the number of
			// rows per page.
			drawClasses.Add( new DrawSTYORN2(( dm_["KKIHON_T_1_1_8"].I == 0 ? "STYORN_3" : "STYORN_2" )
												, "HoteiPrn30.dll"
												, dm_ ) );			
		}

				
		// *****************************************************************************
		// * DrawSTYORN2（申告書２）帳票表示クラス
		// *****************************************************************************
		class DrawSTYORN2 : DrawClass {
			int RowsCount;
			int totalC48;
			int totalC58;
			int totalC49;
			int totalC59;

			int meisaiCount;

			// ************************************************************************
			// * DrawSTYORN2（申告書年月明細２）帳票表示クラスコンストラクタ
			// ************************************************************************
			public DrawSTYORN2( string id_, string printdll_, DataManager dm_ )
			: base( id_, printdll_, dm_ ) {
				// STYORN_2 takes 15 rows a page and the other layout 10.
				meisaiCount = (id_ == "STYORN_2" ? 15 : 10);
				
				DataTable dt = dm_.T.Tables["KSITYO1"] ;
				RowsCount = dt.Rows.Count ;
				if ( dm_ != null && RowsCount > 0 ) {
					// Ceiling division: 31 rows at 15 a page give (31 + 14) / 15 = 3 pages.
					base.MaxPageNo = (RowsCount + (meisaiCount -1)) / meisaiCount;
				}
				//全体の件数をセットする
				DataRow[][] rows = new DataRow[1][];
				rows[0]=dt.Select( string.Empty, "VIEWIDX" );
				base.DataRows = rows;
				
				// ////////////////////////////////////////////////////////////
				// * 反映条件判定メソッドの登録
				// ////////////////////////////////////////////////////////////
				this.onJudgeJyoken += new DrawClass.judgeJyoken( this.JyokenPrint );
				// ////////////////////////////////////////////////////////////
				// * ゼロ出力判定メソッドの登録
				// ////////////////////////////////////////////////////////////
				this.onJyokenZero += new DrawClass.JyokenZero( this.Zero );
			}

								
			// ************************************************************************
			// * ページの最終行かどうかを判定する
			// ************************************************************************
			private bool IsFinalPageKei( int recno_ ) {
				bool ret = false;
				return ret;
			}



			// ************************************************************************
			// * 反映条件判定メソッド
			// ************************************************************************
			private void JyokenPrint( ref OutRecClass outrec_, DataManager dm_, int recno_ ) {
			
				// Fixed-text fields on slots past the last data row are blanked, so empty slots
				// print nothing.
				if(outrec_.Jyoken.個別判定要素 == "固定"
					&& RowsCount <= recno_){
					outrec_.Text[0] = "";
				}
				switch ( outrec_.FieldName.ToString() ) {
					// ======================================================
					// * PrintClass 帳票共通要素
					// ======================================================
					case "PRINT_No":			// 行番号
						// Rows are numbered from 1, and slots past the data are hidden.
						if(recno_< RowsCount)
							outrec_.Text[0] = (recno_ + 1).ToString();
						else
							outrec_.IsPrint = false;
						break;
					case "PRINT_PageNo":		// ページ番号
						outrec_.Text[0] = base.CurPageNo.ToString();
						break;		

					// ======================================================
					// * 伝送情報（ヘッダー部）
					// ======================================================
					case "PRINT_UKETORI":
						// C63 must hold a byte. Codes other than 0, 1 and 2 leave the text as it
						// was.
						switch((byte)this.DataRows[0][recno_]["C63"]){
							case 0:
							outrec_.Text[0] = "書面";
							break;
							case 1:
							outrec_.Text[0] = "電子データ";
							break;
							case 2:
							outrec_.Text[0] = "書面＋電子データ";
							break;
						}
						break;
				}				
			}
			
			
			// ************************************************************************
			// * 個々の数値ゼロ非表示メソッド
			// ************************************************************************
			private bool Zero( FieldNameClass fieldname_, DataManager dm_, int recno_ ) {
			
				switch ( fieldname_.ToString() ) {
					case "KSITYO_D_1_C58":
					case "KSITYO_D_1_C49":
					case "KSITYO_D_1_C59":
						// C58, C49 and C59 return true only when the row's C48, unboxed as int, is
						// non-zero. Every other field returns false.
						return((int)this.DataRows[0][recno_]["C48"] == 0 ? false : true);
				}
				return false;
			}
		}

	}
}
