/*
 * Builds print pages for the NNOTOK1 data the same way. PrintNNOTOK maps a selection to DrawNNOTOK
 * pages, and each page holds the NNOTOK1 rows whose VIEWIDX matches its index. In the bool[] form,
 * selection positions count only the months that GetNNOTOKEffectivelyMonth marks true. Each page
 * hooks JyokenPrint and Zero into its DrawClass base, and both read the DataRows that setting
 * ViewIndex fills, so that setter has to run first.
 */
using System;
using Hand.Fendevio.Lambda.Print;
using Hand.Fendevio.Lambda;
using Infragistics.Win.UltraWinTree;
using Microsoft.VisualBasic;


namespace Hand.Fendevio.Hotei30
{
	class PrintNNOTOK : PrintClass
	{
		public PrintNNOTOK( string id_,DataManager dm_ ) : base( id_, dm_ )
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
			// The index is used directly as the VIEWIDX filter.
			DrawNNOTOK page = new DrawNNOTOK( this.ID,"HoteiPrn30.dll",DataManager );
			page.ViewIndex = item_;
			this.drawClasses.Add( page );
		}
		/// <summary>
		/// 概要印刷は8枚セットだから復元して渡して刷ります
		/// </summary>
		/// <param name="items_"></param>
		public override void SetSelectedItems( bool[] items_ )
		{
			// With nothing selected, one page filtering on VIEWIDX -1 is added.
			if ( items_.Length > 0 )
			{
				bool[] months = PrintHakushiDialog.GetNNOTOKEffectivelyMonth( DataManager );
				int cnt = 0;
				for ( int i = 0; i < items_.Length; i++ )
				{
					if ( items_[ i ] )
					{
						// The count restarts for each selected i, and the i-th true month at
						// position j gives ViewIndex j+1. For example, months {T,F,T} with i = 1
						// stops at j = 2 and gives ViewIndex 3. A position beyond the number of
						// true months adds no page.
						cnt = 0;
						for ( int j = 0; j < months.Length; j++ )
						{
							if ( months[ j ] )
							{
								if ( cnt==i )
								{
									DrawNNOTOK page = new DrawNNOTOK( this.ID,"HoteiPrn30.dll",DataManager );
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
				DrawNNOTOK page = new DrawNNOTOK( this.ID,"HoteiPrn30.dll",DataManager );
				page.ViewIndex = -1;
				this.drawClasses.Add( page );
			}
		}
		#endregion
		#region DrawNNOTOK
		private class DrawNNOTOK : DrawClass
		{
			public int ViewIndex
			{
				set{ this.SetViewIndex( value );}
			}

			public DrawNNOTOK( string id_,string printdll_,DataManager dm_ ):base( id_,printdll_,dm_ )
			{
				onJudgeJyoken += new judgeJyoken( JyokenPrint );
				onJyokenZero += new JyokenZero( Zero );				
			}

			public void SetViewIndex( int value_ )
			{
				// MaxPageNo is set to 1 when NNOTOK1 holds any rows at all, regardless of value_.
				int cnt = this.DataManager.T.Tables[ "NNOTOK1" ].Rows.Count;
				if( this.DataManager != null && cnt > 0 )
				{
					this.MaxPageNo = 1;
				}

				// The single row group is what recno_ indexes in JyokenPrint and Zero.
				this.DataRows					= new System.Data.DataRow[1][];
				this.DataRows[ 0 ]				=this.DataManager.T.Tables[ "NNOTOK1" ].Select( "VIEWIDX = " + value_.ToString(),"VIEWIDX" );
			}

			/// <summary>
			/// Called for every output field. Hiding by the element checks comes first, and later
			/// text changes leave IsPrint false.
			/// </summary>
			private void JyokenPrint( ref OutRecClass outrec_, DataManager dm_, int recno_ )
			{
				//印刷しない判定（最優先）
				if ( outrec_.Jyoken.個別判定要素 == "切り取り線" )
				{
					outrec_.IsPrint = false ;
				}

				if ( outrec_.Jyoken.個別判定要素 == "ハイフン" )
				{
					// The hyphen stays visible if either postal-code part has text.
					if ( dm_[ "X_TYOSYUGIMUSYAzip1" ].S == "" && dm_[ "X_TYOSYUGIMUSYAzip2" ].S == "" )
					{
						outrec_.IsPrint=false;
					}
				}			

				string strGo = string.Empty;
				// 和暦対応
				switch ( outrec_.FieldName.ToString() )
				{
					case "X_SEIRIBANGO":
					// This form also handles the NIPPAN_T_1_1_1 field name. Full-width spaces
					// become two spaces, the text is narrowed, then it is right-padded to the
					// field width.
					case "NIPPAN_T_1_1_1":
						strGo = Strings.StrConv( dm_[ outrec_.FieldName.ToString() ].S.Replace( "　", "  " ), VbStrConv.Narrow );
						outrec_.Text[ 0 ] = strGo.PadRight( outrec_.OutFormat.固定桁数 );
						break;
					case "NNOTOK_D_1_C76":
						// With SyotokuzeiCyo 0, a zero C76 shows "\0" only if one of C17..C67 is
						// nonzero, and is hidden otherwise. Other option values always show "\0".
						// These columns must be decimals.
						if ( (decimal)DataRows[ 0 ][ recno_ ][ "C76" ] == 0 )
						{
							//ゼロサプレス（出力オプション）
							if ( ConfigManager.GetInstance().Setting.HoteiSetting.PrintOption.SyotokuzeiCyo == 0 )
							{	
								if ( (decimal)DataRows[ 0 ][ recno_ ][ "C17" ] != 0 ||
									 (decimal)DataRows[ 0 ][ recno_ ][ "C27" ] != 0 ||
									 (decimal)DataRows[ 0 ][ recno_ ][ "C37" ] != 0 ||
									 (decimal)DataRows[ 0 ][ recno_ ][ "C47" ] != 0 ||
									 (decimal)DataRows[ 0 ][ recno_ ][ "C57" ] != 0 ||
									 (decimal)DataRows[ 0 ][ recno_ ][ "C67" ] != 0 )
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
							// Leading spaces are trimmed, a backslash is prefixed and the text is
							// padded on the left. With width 6, "  500" becomes "  \500".
							strGo = "\\" + outrec_.Text[ 0 ].TrimStart();
							outrec_.Text[ 0 ] = strGo.PadLeft( outrec_.OutFormat.固定桁数 );
						}
						break;
						case "PRINT_WAREKI":
						// 31 or less selects 平成; larger values select 令和.
						if (dm_[ "X_NENBUN" ].I <= 31){ outrec_.Text[0] = "平成"; }
						else{ outrec_.Text[0] = "令和";  }
						break;
					default:
						break;
				}
			}

			/// <summary>
			/// Returns true when the column behind the field is nonzero. C74 checks all six of
			/// C17..C67, and C90 checks that C89 is a non-empty string. Any other field returns
			/// false.
			/// </summary>
			private bool Zero( FieldNameClass fieldname_, DataManager dm_, int recno_ )
			{
				switch ( fieldname_.ToString() )
				{
					case "NNOTOK_D_1_C18":
						return( decimal )DataRows[ 0 ][ recno_ ][ "C17" ] != 0;

					case "NNOTOK_D_1_C28":	
						return( decimal )DataRows[ 0 ][ recno_ ][ "C27" ] != 0;

					case "NNOTOK_D_1_C38":	
						return (decimal )DataRows[ 0 ][ recno_ ][ "C37" ] != 0;
						
					case "NNOTOK_D_1_C48":	
						return (decimal)DataRows[ 0 ][ recno_ ][ "C47" ] != 0;
						
					case "NNOTOK_D_1_C58":
						return (decimal)DataRows[ 0 ][ recno_ ][ "C57" ] != 0;

					case "NNOTOK_D_1_C68":
						return (decimal)DataRows[ 0 ][ recno_ ][ "C67" ] != 0;

					case "NNOTOK_D_1_C74":
						if ( (decimal)DataRows[ 0 ][ recno_ ][ "C17" ] != 0 ||
							(decimal)DataRows[ 0 ][ recno_ ][ "C27" ] != 0 ||
							(decimal)DataRows[ 0 ][ recno_ ][ "C37" ] != 0 ||
							(decimal)DataRows[ 0 ][ recno_ ][ "C47" ] != 0 ||
							(decimal)DataRows[ 0 ][ recno_ ][ "C57" ] != 0 ||
							(decimal)DataRows[ 0 ][ recno_ ][ "C67" ] != 0 )
						{
							return true;
							}
						return false;
					
					case "NNOTOK_D_1_C90":
						// The cast requires C89 to hold a string.
						if ( (string)DataRows[ 0 ][ recno_ ][ "C89" ] != string.Empty )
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
