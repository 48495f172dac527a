/*
 * Prints a data list report from the DataSet table named by id_, 30 rows to a page, with a centred
 * "current/max" page footer and no header. The outer class adds one draw class and sets its
 * TargetFlags to 1. That draw class sets the page count, hands every table row over as one row
 * group, and registers JokenPrint, which fills the folder field with the configured directory and
 * scales its text by its Shift_JIS byte length.
 */
using System.Data;
using System.Text;
using System.Windows.Forms;

using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;
using Hand.Fendevio.SchemaCheck;

namespace Hand.Fendevio.Hotei30 {
	// *****************************************************************************
	// * DATLST（ﾃﾞｰﾀ一覧書）帳票クラス
	// *****************************************************************************
	internal class PrintDATLST : PrintClass {

		public DataSet datasetManager;
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="id_"></param>
		/// <param name="ds_"></param>
		public PrintDATLST( string id_, DataSet ds_ ) : base( id_, ds_ ) {
			this.drawClasses.Add( new DrawDATLST( id_, "HoteiPrn30.dll", ds_ ) );
		
			// The cast at index 0 assumes the draw class added just above is the first entry in
			// drawClasses.
			DrawClass draw = (DrawClass)drawClasses[0];
			draw.TargetFlags=1;
		}

		// *****************************************************************************
		// * DrawDATLST（ﾃﾞｰﾀ一覧表）帳票表示クラス
		// *****************************************************************************
		class DrawDATLST : DrawClass {

			/// <summary>
			/// DrawDATLSTコンストラクタ
			/// </summary>
			/// <param name="id_"></param>
			/// <param name="printdll_"></param>
			/// <param name="ds_"></param>
			public DrawDATLST( string id_, string printdll_, DataSet ds_ ) : 
			base( id_, printdll_, ds_ ) {
				const int printRows = 30;
				int maxrow = ds_.Tables[id_].Rows.Count;									// DataTableの行数を取得

				// 全体の件数をセットする
				if ( ds_ != null && maxrow > 0 ) {
					// Ceiling division: 61 rows give (61 + 29) / 30 = 3 pages. With no rows,
					// MaxPageNo keeps whatever the base class set.
					base.MaxPageNo = (maxrow + (printRows - 1)) / printRows;
				}
				DataRow[][] rows = new DataRow[1][];
				// Select with no filter returns every row, and they go in as the single group
				// DataRows[0].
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
				switch ( outrec_.FieldName.ToString() ) {
					case "DATLST_Folder":	// フォルダパス
						outrec_.Text[0] = Utility.GetEllipsisString( ConfigManager.GetInstance().Setting.SelectDirectory, 100 );
						// Shift_JIS counts full-width characters as two bytes, so Japanese text
						// weighs double. Under 300 bytes the text stretches to 1.2, from 300 to
						// 399 it stays at 1.0, and from 400 up it narrows to 0.85.
						int bytecount = Encoding.GetEncoding( "Shift_JIS" ).GetByteCount( outrec_.Text[0] );
						if ( bytecount < 300 ) {
							outrec_.Stretch = 1.2f;
						} else if ( bytecount < 400 ) {
							outrec_.Stretch = 1f;
						} else {
							outrec_.Stretch = 0.85f;
						}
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
				outrec_.Text[0] = string.Format( "{0}/{1}", base.CurPageNo, base.MaxPageNo );
				return true;
			}

		}

	}
}
