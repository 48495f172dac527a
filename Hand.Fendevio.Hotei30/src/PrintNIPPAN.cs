/*
 * Builds print pages for the NIPPAN1 data. PrintNIPPAN turns a selection into one DrawNIPPAN page
 * per chosen period, and each page filters NIPPAN1 rows by VIEWIDX. The bool[] selection is
 * indexed over only the months that GetNIPPANEffectivelyMonth marks true, so each position is
 * mapped back to a month position before its page is made. Each page registers two callbacks with
 * its DrawClass base: JyokenPrint adjusts the text or visibility of each output field, and Zero
 * answers per-field checks. ViewIndex must be set before drawing, because it fills DataRows, which
 * both callbacks read.
 */
using System;
using Hand.Fendevio.Lambda.Print;
using Hand.Fendevio.Lambda;
using Infragistics.Win.UltraWinTree;
using Microsoft.VisualBasic;


namespace Hand.Fendevio.Hotei30
{
	class PrintNIPPAN : PrintClass
	{
		public PrintNIPPAN( string id_,DataManager dm_ ) : base( id_, dm_ )
		{
		}
		#region 印刷対象の決定
		/// <summary>
		/// 捕捉表印刷の在処理。
		/// 配列版は在処理がめんどいから、ポリモーフィズムを破らない奴で
		/// スルーしちゃえ。
		/// </summary>
		/// <param name="item_"></param>
		public override void SetSelectedItems( int item_ )
		{
			// The index goes through unchanged as the VIEWIDX filter value.
			DrawNIPPAN page = new DrawNIPPAN( this.ID,"HoteiPrn30.dll",DataManager );
			page.ViewIndex = item_;
			this.drawClasses.Add( page );
		}
		/// <summary>
		/// 概要印刷は8枚セットだから復元して渡して刷ります
		/// </summary>
		/// <param name="items_"></param>
		public override void SetSelectedItems( bool[] items_ )
		{
			// An empty selection yields a single page with ViewIndex -1, so only rows whose
			// VIEWIDX is -1 are selected.
			if ( items_.Length > 0 )
			{
				// Position i in items_ means the i-th month marked true here, not month i.
				bool[] months = PrintHakushiDialog.GetNIPPANEffectivelyMonth( DataManager );
				int cnt = 0;
				for ( int i = 0; i < items_.Length; i++ )
				{
					if ( items_[ i ] )
					{
						// Walk the months, counting true entries until the count reaches i. For
						// example, months {F,T,F,T} with i = 1 gives j = 3 and ViewIndex 4. If
						// fewer than i+1 months are true, no page is added for that i.
						cnt = 0;
						for ( int j = 0; j < months.Length; j++ )
						{
							if ( months[ j ] )
							{
								if ( cnt==i )
								{
									DrawNIPPAN page = new DrawNIPPAN( this.ID,"HoteiPrn30.dll",DataManager );
									page.ViewIndex = j+1;
									this.drawClasses.Add( page );
									break;
								}
								cnt++;
							}
						}
					}
				}
			}
			else
			{
				DrawNIPPAN page = new DrawNIPPAN( this.ID,"HoteiPrn30.dll",DataManager );
				page.ViewIndex = -1;
				this.drawClasses.Add( page );
			}
		}
		#endregion
		#region DrawNIPPAN
		private class DrawNIPPAN : DrawClass
		{
			public int ViewIndex
			{
				set{ this.SetViewIndex( value );}
			}

			public DrawNIPPAN( string id_,string printdll_,DataManager dm_ ):base( id_,printdll_,dm_ )
			{
				onJudgeJyoken += new judgeJyoken( JyokenPrint );
				onJyokenZero += new JyokenZero( Zero );				
			}

			public void SetViewIndex( int value_ )
			{
				// MaxPageNo becomes 1 whenever NIPPAN1 has any rows, whether or not any of them
				// match value_. With no rows it keeps the base class value.
				int cnt = this.DataManager.T.Tables[ "NIPPAN1" ].Rows.Count;
				if( this.DataManager != null && cnt > 0 )
				{
					this.MaxPageNo = 1;
				}

				// One group holds the rows whose VIEWIDX equals value_. The recno_ argument of
				// both callbacks indexes into this array.
				this.DataRows					= new System.Data.DataRow[1][];
				this.DataRows[ 0 ]				=this.DataManager.T.Tables[ "NIPPAN1" ].Select( "VIEWIDX = " + value_.ToString(),"VIEWIDX" );
			}

			/// <summary>
			/// Runs per output field via onJudgeJyoken. The switch below may still rewrite Text[0],
			/// but it never sets IsPrint back to true.
			/// </summary>
			private void JyokenPrint( ref OutRecClass outrec_, DataManager dm_, int recno_ )
			{
				//印刷しない判定（最優先）
				if ( outrec_.Jyoken.個別判定要素 == "切り取り線" )
				{
					outrec_.IsPrint = false ;
				}

				// A hyphen is hidden only when both postal-code parts are empty strings.
				if ( outrec_.Jyoken.個別判定要素 == "ハイフン" )
				{
					if ( dm_[ "X_TYOSYUGIMUSYAzip1" ].S == "" && dm_[ "X_TYOSYUGIMUSYAzip2" ].S == "" )
					{
						outrec_.IsPrint=false;
					}
				}			

				string strGo = string.Empty;
				switch ( outrec_.FieldName.ToString() )
				{
					case "X_SEIRIBANGO":
					case "NIPPAN_T_1_1_1":
						// Each full-width space becomes two ordinary spaces before narrowing. The
						// result is right-padded to the fixed width.
						strGo = Strings.StrConv( dm_[ outrec_.FieldName.ToString() ].S.Replace( "　", "  " ), VbStrConv.Narrow );
						outrec_.Text[ 0 ] = strGo.PadRight( outrec_.OutFormat.固定桁数 );

						break;
					case "NIPPAN_D_1_C74":
						// C74 and C15..C65 must hold decimals for these casts. With SyotokuzeiCyo
						// 0, a zero C74 prints "\0" only when one of C15..C65 is nonzero, and is
						// hidden otherwise. Any other option value always prints "\0".
						if ( (decimal)DataRows[ 0 ][ recno_ ][ "C74" ] == 0 )
						{
							//ゼロサプレス（出力オプション）
							if ( ConfigManager.GetInstance().Setting.HoteiSetting.PrintOption.SyotokuzeiCyo == 0 )
							{	
								if ( (decimal)DataRows[ 0 ][ recno_ ][ "C15"  ] != 0 ||
									 (decimal)DataRows[ 0 ][ recno_ ][ "C25"  ] != 0 ||
									 (decimal)DataRows[ 0 ][ recno_ ][ "C35"  ] != 0 ||
									 (decimal)DataRows[ 0 ][ recno_ ][ "C45"  ] != 0 ||
									 (decimal)DataRows[ 0 ][ recno_ ][ "C55"  ] != 0 ||
									 (decimal)DataRows[ 0 ][ recno_ ][ "C65"  ] != 0 )
								{
									strGo = "\\0";
									outrec_.Text[ 0 ] = strGo.PadLeft( outrec_.OutFormat.固定桁数 );
								}else{
									outrec_.IsPrint = false ;
								}
							}else{
								strGo = "\\0";
								outrec_.Text[ 0 ] = strGo.PadLeft( outrec_.OutFormat.固定桁数 );
							}
						}else{
							// A nonzero amount keeps its formatted digits, gains a leading
							// backslash and is right-aligned again. With width 8, "   1200"
							// becomes "   \1200".
							strGo = "\\" + outrec_.Text[ 0 ].TrimStart();
							outrec_.Text[ 0 ] = strGo.PadLeft( outrec_.OutFormat.固定桁数 );
						}
						break;
						case "PRINT_WAREKI":
						// A year value up to 31 prints 平成; anything larger prints 令和.
						if (dm_[ "X_NENBUN" ].I <= 31)
						{
							outrec_.Text[ 0 ] = "平成";
							}
						else
						{
							outrec_.Text[ 0 ] = "令和";
						}
						break;
					default:
						break;
				}
			}

			/// <summary>
			/// Answers the onJyokenZero query from the current row. It returns true when the paired
			/// column is nonzero; for C72, when any of the six is nonzero; for C86, when C85 is a
			/// non-empty string. Unlisted fields get false.
			/// </summary>
			private bool Zero( FieldNameClass fieldname_, DataManager dm_, int recno_ )
			{
				switch ( fieldname_.ToString() )
				{
					case "NIPPAN_D_1_C16":
						return( decimal )DataRows[ 0 ][ recno_ ][ "C15" ] != 0;

					case "NIPPAN_D_1_C26":	
						return( decimal )DataRows[ 0 ][ recno_ ][ "C25" ] != 0;

					case "NIPPAN_D_1_C36":	
						return (decimal )DataRows[ 0 ][ recno_ ][ "C35" ] != 0;
						
					case "NIPPAN_D_1_C46":	
						return (decimal)DataRows[ 0 ][ recno_ ][ "C45" ] != 0;
						
					case "NIPPAN_D_1_C56":
						return (decimal)DataRows[ 0 ][ recno_ ][ "C55" ] != 0;

					case "NIPPAN_D_1_C66":
						return (decimal)DataRows[ 0 ][ recno_ ][ "C65" ] != 0;

					case "NIPPAN_D_1_C72":
					if ( (decimal)DataRows[ 0 ][ recno_ ][ "C15"  ] != 0 ||
						(decimal)DataRows[ 0 ][ recno_ ][ "C25"  ] != 0 ||
						(decimal)DataRows[ 0 ][ recno_ ][ "C35"  ] != 0 ||
						(decimal)DataRows[ 0 ][ recno_ ][ "C45"  ] != 0 ||
						(decimal)DataRows[ 0 ][ recno_ ][ "C55"  ] != 0 ||
						(decimal)DataRows[ 0 ][ recno_ ][ "C65"  ] != 0 )
					{
						return true;
					}
					return false;
					
					case "NIPPAN_D_1_C86":
					// C85 must hold a string for this cast.
					if ( (string)DataRows[ 0 ][ recno_ ][ "C85" ] != string.Empty )
					{
						return true;
					}
					return false;
						
					default:
						return false;
				}
			}
		}
		#endregion
	}
}
