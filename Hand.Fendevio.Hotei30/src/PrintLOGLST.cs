/*
 * Prints an operation list report from the DataSet table named by id_, 20 rows to a page. It
 * numbers each row and draws a centred "current/max" page footer and no header. The outer class
 * adds one draw class and sets its TargetFlags to 1. That class computes the page count, passes
 * every table row as the single group DataRows[0], and registers JokenPrint for the row number.
 */
using System.Data;
using System.Windows.Forms;

using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;
using Hand.Fendevio.SchemaCheck;

namespace Hand.Fendevio.Hotei30 {
	// *****************************************************************************
	// * LOGLST（操作一覧書）帳票クラス
	// *****************************************************************************
	internal class PrintLOGLST : PrintClass {

		public DataSet datasetManager;
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="id_"></param>
		/// <param name="ds_"></param>
		public PrintLOGLST( string id_, DataSet ds_ ) : base( id_, ds_ ) {
			this.drawClasses.Add( new DrawLOGLST( id_, "HoteiPrn30.dll", ds_ ) );
		
			DrawClass draw = (DrawClass)drawClasses[0];
			draw.TargetFlags=1;
		}

		// *****************************************************************************
		// * DrawLOGLST（操作一覧表）帳票表示クラス
		// *****************************************************************************
		class DrawLOGLST : DrawClass {

			/// <summary>
			/// DrawLOGLSTコンストラクタ
			/// </summary>
			/// <param name="id_"></param>
			/// <param name="printdll_"></param>
			/// <param name="ds_"></param>
			public DrawLOGLST( string id_, string printdll_, DataSet ds_ ) : 
			base( id_, printdll_, ds_ ) {
				const int printRows = 20;	//20行表示にする
				int maxrow = ds_.Tables[id_].Rows.Count;									// DataTableの行数を取得

				// 全体の件数をセットする
				if ( ds_ != null && maxrow > 0 ) {
					// Ceiling division: 45 rows give (45 + 19) / 20 = 3 pages. With no rows,
					// MaxPageNo keeps the base class's value.
					base.MaxPageNo = (maxrow + (printRows - 1)) / printRows;
				}
				DataRow[][] rows = new DataRow[1][];
				rows[0] = ds_.Tables[id_].Select();
				base.DataRows = rows;

				// 判定メソッドの登録
				this.onJudgeJyoken += new DrawClass.judgeJyoken( this.JokenPrint );
			}

			/// <summary>
			/// 反映条件判定メソッド
			/// </summary>
			/// <param name="outrec_"></param>
			/// <param name="dm_"></param>
			/// <param name="recno_"></param>
			private void JokenPrint( ref OutRecClass outrec_, DataManager dm_, int recno_ ) {
				// The match uses only the first field-name element, so every field whose first
				// element is INDEX gets the number. recno_ is zero-based, hence the + 1.
				switch ( outrec_.FieldName.要素１ ) {
					case "INDEX":			//帳票用行番号
						outrec_.Text[0] = (recno_ + 1).ToString();
						break;
				}
			}

			/// <summary>
			/// ヘッダー反映用デリゲート
			/// </summary>
			/// <param name="outrec"></param>
			/// <returns></returns>
			protected override bool DrawHeader( ref OutRecClass outrec_ ) {
				return false;
			}

			/// <summary>
			/// フッター反映用デリゲート
			/// </summary>
			/// <returns></returns>
			protected override bool DrawFooter( ref OutRecClass outrec_ ) {
				outrec_.Position.Alignment |= System.Drawing.StringAlignment.Center;
				// Page 2 of 3 prints as "2/3".
				outrec_.Text[0] = string.Format( "{0}/{1}", base.CurPageNo, base.MaxPageNo );
				return true;
			}

		}

	}
}
