/*
 * Builds print jobs for a per-employee form. PrintKGENBO turns a selection into DrawKGENBO drawers
 * and adds them to drawClasses, one drawer per chosen view index. Setting a drawer's ViewIndex
 * loads its rows into DataRows: first the KSYAIN1 row at that index, then the six KOBETU tables
 * keyed by that row's C1 value. The constructor hooks Zero and JyokenPrint into the base class's
 * delegates, and both read DataRows by recno_, so ViewIndex has to be set before drawing. Zero
 * decides from related amounts whether certain fields print, and JyokenPrint applies condition
 * tags, then fills or hides fields by name.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Hand;
using Hand.Fendevio.Lambda.Print;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hotei30
{
	/// <summary>
	/// Only creates the drawers; the rows and print rules live in the nested DrawKGENBO.
	/// </summary>
	internal class PrintKGENBO :PrintClass
	{
		//コンストラクタ
		public PrintKGENBO(string id_,DataManager dm_):base(id_,dm_)
		{
		}

		/// <summary>
		/// Queues one drawer for the given view index; each call adds another, so repeated calls
		/// print several forms.
		/// </summary>
		public override void SetSelectedItems(int item_)
		{
			DrawKGENBO drw = new DrawKGENBO( this.ID,"HoteiPrn30.dll",this.DataManager);
			drw.ViewIndex=item_;
			drawClasses.Add(drw);
		}

		public override void SetSelectedItems(bool[] items_)
		{

			// The rows are sorted by VIEWIDX, so flag i refers to the i-th employee in view order
			// rather than to the VIEWIDX value i; the chosen row's VIEWIDX becomes the drawer's
			// index.
			DataRow[] drws = DataManager.T.Tables["KSYAIN1"].Select("","VIEWIDX") ;

			// An empty flag array still prints one form, for view index 1, while a non-empty array
			// with no true flag adds no drawer.
			if( items_.Length > 0 )
			{
				for( int i = 0 ; i < items_.Length ; i ++ )
				{
					if( items_[i] == true )
					{
						DrawKGENBO drw = new DrawKGENBO( this.ID,"HoteiPrn30.dll",this.DataManager);
						drw.ViewIndex = (int)drws[i]["VIEWIDX"];
						drawClasses.Add(drw);
					}
				}
			}
			else
			{
				DrawKGENBO drw = new DrawKGENBO( this.ID,"HoteiPrn30.dll",this.DataManager);
				drw.ViewIndex=1;
				drawClasses.Add(drw);
			}
		}
		
		// PrintClass 紐づけ描画クラス
		private class DrawKGENBO:DrawClass
		{
			/// <summary>
			/// Write-only; assigning it reloads all of DataRows through SetViewIndex.
			/// </summary>
			public int ViewIndex{
				set{SetViewIndex(value);}
			}
			public DrawKGENBO(string id_,string printdll_,DataManager dm_) : base(id_,printdll_,dm_)
			{
				// 印刷処理
				this.onJyokenZero=onJyokenZero+new DrawClass.JyokenZero(Zero);
				this.onJudgeJyoken=onJudgeJyoken+new DrawClass.judgeJyoken(JyokenPrint);
			}
		
			// ビューインデックスが変わったとき
			public void SetViewIndex(int value_)
			{

				// 最大印刷枚数のセット(ビューインデックスリスト型や、タブ型の場合は &^tableName.Rows.Count^& に１をセットすればよい)
				if( DataManager!=null )
				{
					// Each drawer prints one page, set only when KSYAIN1 has any rows; otherwise
					// MaxPageNo keeps whatever value it already had.
					if(DataManager.T.Tables["KSYAIN1"].Rows.Count>0)
						MaxPageNo=1;
				}

				// The slot order is fixed and read by position everywhere below: 0 KSYAIN1, 1
				// KOBETU2, 2 KOBETU3, 3 KOBETU1, 4 KOBETU5, 5 KOBETU6, 6 KOBETU4.
				DataRows = new DataRow[7][];

				// 共通部
				DataRows[0]=DataManager.T.Tables["KSYAIN1"].Select("VIEWIDX = "+value_.ToString(),"VIEWIDX");		
				// With no KSYAIN1 row for this index, the KOBETU tables are looked up by the view
				// index itself and slot 0 stays an empty array.
				if(DataRows[0].Length==0)
				{
					DataRows[1]=DataManager.T.Tables["KOBETU2"].Select("VIEWIDX = "+value_.ToString(),"VIEWIDX");		
					DataRows[2]=DataManager.T.Tables["KOBETU3"].Select("VIEWIDX = "+value_.ToString(),"VIEWIDX");		
					DataRows[3]=DataManager.T.Tables["KOBETU1"].Select("VIEWIDX = "+value_.ToString(),"VIEWIDX");		
					DataRows[4]=DataManager.T.Tables["KOBETU5"].Select("VIEWIDX = "+value_.ToString(),"VIEWIDX");		
					DataRows[5]=DataManager.T.Tables["KOBETU6"].Select("VIEWIDX = "+value_.ToString(),"VIEWIDX");		
					DataRows[6]=DataManager.T.Tables["KOBETU4"].Select("VIEWIDX = "+value_.ToString(),"VIEWIDX");		
					return;
				}
				// Otherwise the first matching KSYAIN1 row's C1 value becomes the VIEWIDX searched
				// in every KOBETU table; for example, a C1 of 12 selects the rows whose VIEWIDX is
				// 12.
				DataRows[1]=DataManager.T.Tables["KOBETU2"].Select("VIEWIDX = "+DataRows[0][0]["C1"].ToString(),"VIEWIDX");
				DataRows[2]=DataManager.T.Tables["KOBETU3"].Select("VIEWIDX = "+DataRows[0][0]["C1"].ToString(),"VIEWIDX");
				DataRows[3]=DataManager.T.Tables["KOBETU1"].Select("VIEWIDX = "+DataRows[0][0]["C1"].ToString(),"VIEWIDX");
				DataRows[4]=DataManager.T.Tables["KOBETU5"].Select("VIEWIDX = "+DataRows[0][0]["C1"].ToString(),"VIEWIDX");
				DataRows[5]=DataManager.T.Tables["KOBETU6"].Select("VIEWIDX = "+DataRows[0][0]["C1"].ToString(),"VIEWIDX");
				DataRows[6]=DataManager.T.Tables["KOBETU4"].Select("VIEWIDX = "+DataRows[0][0]["C1"].ToString(),"VIEWIDX");
			}


			// ゼロだったら印字しない
			private bool Zero(FieldNameClass fieldname_,DataManager dm_,int recno_)
			{
				int colnum;
				string fieldname1,fieldname2;
	
				// A true result means print. Most cases test related KOBETU1 columns (slot 3) for
				// a non-zero value, and any field name not listed returns false.
				switch(fieldname_.ToString())
				{
						//源泉徴収税額
					case "KOBETU_D_4_C327":
						return Decimal.Equals((decimal)DataRows[3][recno_]["C326"],0) == false;
						//年末調整過不足1
					case "KOBETU_D_4_C334":
						return Decimal.Equals((decimal)DataRows[3][recno_]["C333"],0) == false;
						//年末調整過不足2
					case "KOBETU_D_4_C337":
						return Decimal.Equals((decimal)DataRows[3][recno_]["C336"],0) == false;
					case "KOBETU_D_4_C231":
					case "KOBETU_D_4_C232":
					case "KOBETU_D_4_C233":
					case "KOBETU_D_4_C234":
					case "KOBETU_D_4_C235":
					case "KOBETU_D_4_C236":
					case "KOBETU_D_4_C237":
					case "KOBETU_D_4_C238":
					case "KOBETU_D_4_C239":
					case "KOBETU_D_4_C240":
					case "KOBETU_D_4_C241":
					case "KOBETU_D_4_C242":
					case "KOBETU_D_4_C243":
						// Source columns are derived from 要素３. With 要素３ of 231 this tests C141 and
						// C271 and prints if either is non-zero; C245–C249 below use the same
						// offsets, while C244 and C250 test only the minus-90 column (C154, C160).
						colnum=int.Parse(fieldname_.要素３)-90;
						fieldname1=String.Format("C{0}",colnum.ToString());
						colnum=int.Parse(fieldname_.要素３)+40;
						fieldname2=String.Format("C{0}",colnum.ToString());
						return (Decimal.Equals((decimal)DataRows[3][recno_][fieldname1],0)==false  || Decimal.Equals((decimal)DataRows[3][recno_][fieldname2],0)==false);
						
					case "KOBETU_D_4_C244":
						return Decimal.Equals((decimal)DataRows[3][recno_]["C154"],0)==false;
					case "KOBETU_D_4_C245":
					case "KOBETU_D_4_C246":
					case "KOBETU_D_4_C247":
					case "KOBETU_D_4_C248":
					case "KOBETU_D_4_C249":
						colnum=int.Parse(fieldname_.要素３)-90;
						fieldname1=String.Format("C{0}",colnum.ToString());
						colnum=int.Parse(fieldname_.要素３)+40;
						fieldname2=String.Format("C{0}",colnum.ToString());
						return (Decimal.Equals((decimal)DataRows[3][recno_][fieldname1],0)==false  || Decimal.Equals((decimal)DataRows[3][recno_][fieldname2],0)==false);

					case "KOBETU_D_4_C250":
						colnum=int.Parse(fieldname_.要素３)-90;
						fieldname1=String.Format("C{0}",colnum.ToString());
						return (Decimal.Equals((decimal)DataRows[3][recno_][fieldname1],0)==false);

						//住宅ローン
					case "KOBETU_D_4_C291":
					case "KOBETU_D_4_C292":
					case "KOBETU_D_4_C293":
					case "KOBETU_D_4_C294":
					case "KOBETU_D_4_C295":
					case "KOBETU_D_4_C296":
					case "KOBETU_D_4_C297":
					case "KOBETU_D_4_C298":
					case "KOBETU_D_4_C299":
					case "KOBETU_D_4_C300":
					case "KOBETU_D_4_C301":
					case "KOBETU_D_4_C302":
					case "KOBETU_D_4_C303":
					case "KOBETU_D_4_C304":
					case "KOBETU_D_4_C305":
					case "KOBETU_D_4_C306":
					case "KOBETU_D_4_C307":
					case "KOBETU_D_4_C308":
					case "KOBETU_D_4_C309":
					case "KOBETU_D_4_C310":
						// Each housing-loan field reads the column 150 below its own number, so
						// C291 checks C141 and C310 checks C160.
						colnum=int.Parse(fieldname_.要素３)-150;
						fieldname1=String.Format("C{0}",colnum.ToString());
						return (Decimal.Equals((decimal)DataRows[3][recno_][fieldname1],0)==false);

					case "KOBETU_D_5_C1006"	:
					case "KOBETU_D_5_C1007"	:
					case "KOBETU_D_5_C1017"	:
					case "KOBETU_D_5_C1018"	:
					case "KOBETU_D_5_C1023"	:
					case "KOBETU_D_5_C1044"	:
						// These print only when KOBETU2 C401 is "0" and KOBETU5 C1005 is above
						// zero and at most 20,000,000; unlike the PRINT_KINGAKU gates in
						// JyokenPrint, a zero C1005 hides them.
						if(DataRows[1][recno_]["C401"].ToString()=="0" && 
						  (decimal)DataRows[4][recno_]["C1005"]>0 &&
						  (decimal)DataRows[4][recno_]["C1005"]<=20000000)
						{
							return true;
						}
						return false;
						
					case "KOBETU_D_5_C1024":
						return Decimal.Equals((decimal)DataRows[4][recno_]["C1023"],0)==false;

				}
	
				return false;
			}

			// 条件付印刷（true:印刷）
			// システムのFieldNameClass型の要素３はINT型ではないので注意
			private void JyokenPrint(ref OutRecClass outrec_,DataManager dm_,int recno_)
			{
				// The tag checks run first and each sets IsPrint. Only H30 and H31 return early on
				// false, so for the other tags the field switch below still runs and can overwrite
				// IsPrint.
				decimal d = 0;
				const decimal gaku2000Man = 20000000;
				//一段書き
				if(outrec_.Jyoken.個別判定要素 == "一段書き")
				{
					// 一段書き and 二段書き test the same four columns with opposite results, so exactly
					// one of the two layouts prints for a record; the single layout prints when
					// C159, C179, C249 and C289 are all zero.
					if((decimal)DataRows[3][recno_]["C159"] == 0
						&& (decimal)DataRows[3][recno_]["C179"] == 0
						&& (decimal)DataRows[3][recno_]["C249"] == 0
						&& (decimal)DataRows[3][recno_]["C289"] == 0)
					{
						outrec_.IsPrint = true; 
					}
					else
						outrec_.IsPrint = false; 
				}

				//二段書き
				if(outrec_.Jyoken.個別判定要素 == "二段書き")
				{
					if((decimal)DataRows[3][recno_]["C159"] == 0
						&& (decimal)DataRows[3][recno_]["C179"] == 0
						&& (decimal)DataRows[3][recno_]["C249"] == 0
						&& (decimal)DataRows[3][recno_]["C289"] == 0)
					{
						outrec_.IsPrint = false; 
					}
					else
						outrec_.IsPrint = true; 
				}

				if(outrec_.Jyoken.個別判定要素 == "取消線")
				{
					if(DataRows[1][recno_]["C401"].ToString()=="3")
						outrec_.IsPrint = true; 
					else
						outrec_.IsPrint = false;
				}

				if(outrec_.Jyoken.個別判定要素 == "超過額")
				{
					// 超過額 and 不足額 both require C401 "0" and C1005 at most 20,000,000; when C1006
					// equals C1023, neither prints.
					if(DataRows[1][recno_]["C401"].ToString()=="0" && 
						(decimal)DataRows[4][recno_]["C1005"] <= gaku2000Man &&
						(decimal)DataRows[4][recno_]["C1006"] > (decimal)DataRows[4][recno_]["C1023"])
					{
						outrec_.IsPrint = true;
					}
					else
					{
						outrec_.IsPrint = false;
					}
				}

				if(outrec_.Jyoken.個別判定要素 == "不足額")
				{
					if(DataRows[1][recno_]["C401"].ToString()=="0" && 
						(decimal)DataRows[4][recno_]["C1005"] <= gaku2000Man &&
						(decimal)DataRows[4][recno_]["C1006"] < (decimal)DataRows[4][recno_]["C1023"])
					{
						outrec_.IsPrint = true;
					}
					else
					{
						outrec_.IsPrint = false;
					}
				}

				if(outrec_.Jyoken.個別判定要素 == "H30")
				{
					// An X_NENBUN of 30 or less selects H30 items, and above 30 selects H31 items;
					// a false result skips the field formatting entirely.
					outrec_.IsPrint = dm_["X_NENBUN"].I <= 30; 
					if( outrec_.IsPrint == false )
						return ;
				}

				if(outrec_.Jyoken.個別判定要素 == "H31")
				{
					outrec_.IsPrint = dm_["X_NENBUN"].I > 30; 
					if( outrec_.IsPrint == false )
						return ;
				}

				switch(outrec_.FieldName.ToString())
				{
						//整理番号
					case "PRINT_NUMBER":
						// SeiriNumber "0" takes C11 from KSYAIN1 and hides a value that formats to
						// "0". "1" takes C1063 from KOBETU6, and any other setting hides the
						// number.
						switch(ConfigManager.GetInstance().Setting.HoteiSetting.PrintOption.SeiriNumber.ToString())
						{
							case "0":
								outrec_.Text[0] = String.Format(outrec_.OutFormat.FormatString,DataRows[0][recno_]["C11"]);
								if(outrec_.Text[0] == "0")
									outrec_.IsPrint = false;
								break;
							case "1":
								outrec_.Text[0] = String.Format(outrec_.OutFormat.FormatString,DataRows[5][recno_]["C1063"]);
								break;
							default:
								outrec_.IsPrint = false;
								break;
						}
						break;

						//前職分
					case "PRINT_ZENSYOKU":
					{
						string zensyoku = "";
						string zenText1 = DataRows[3][recno_]["C321"].ToString();
						string zenText2 = DataRows[3][recno_]["C322"].ToString();
						int nen = (int)DataRows[3][recno_]["C323"];
						int tuki = (int)DataRows[3][recno_]["C324"];
						int hi = (int)DataRows[3][recno_]["C325"];
						decimal siharai = (decimal)DataRows[3][recno_]["C326"];
						decimal tyousyu = (decimal)DataRows[3][recno_]["C327"];
						decimal syakai = (decimal)DataRows[3][recno_]["C328"];
						string gengo = Utility.GengoFromShort(DataRows[3][recno_]["C338"].ToString());

						// Each non-empty part is preceded by an ideographic space, and the "(前職分)"
						// prefix is added only if some part was appended.
						if(zenText1 != "")
							zensyoku = zensyoku + "\u3000" + zenText1;
						if(zenText2 != "")
							zensyoku = zensyoku + "\u3000" + zenText2;
						if(nen != 0 || tuki != 0 || hi != 0)
						{
							// A missing era prints as two ideographic spaces and each zero date
							// part as two spaces; for example, year 5, month 3, day 0 gives " 5年
							// 3月  日退職" after the era.
							zensyoku += String.Format("\u3000{0}{1}年{2}月{3}日退職",
								gengo == "" ? "\u3000\u3000" : gengo,
								nen == 0 ? "  " : nen.ToString().PadLeft(2,' '),
								tuki == 0 ? "  " : tuki.ToString().PadLeft(2,' '),
								hi == 0 ? "  " : hi.ToString().PadLeft(2,' '));
						}
						if(siharai != 0 || tyousyu != 0 || syakai != 0)
						{
							zensyoku += String.Format("\u3000支払金額\u3000{0}円\u3000徴収税額\u3000{1}円\u3000社会保険料等\u3000{2}円",
								siharai.ToString("N0"),tyousyu.ToString("N0"),syakai.ToString("N0"));
						}
						if(zensyoku != "")
							zensyoku = "(前職分)" + zensyoku;
						outrec_.Text[0] = zensyoku;
						break;
					}

					case "PRINT_KINGAKU1":
						// The PRINT_KINGAKU fields share this gate of C401 "0" and C1005 at most
						// 20,000,000. The sign goes to IsMinus and only the absolute value is
						// formatted.
						if(DataRows[1][recno_]["C401"].ToString()=="0" && 
							(decimal)DataRows[4][recno_]["C1005"] <= gaku2000Man)
						{
							d = (decimal)DataRows[1][recno_]["C427"];
							outrec_.IsMinus = d < 0;
							outrec_.Text[0] = String.Format(outrec_.OutFormat.FormatString,Math.Abs(d));
							// A zero C427 still prints when KOBETU5 C1014 is non-zero, unlike the
							// other amounts, which hide on zero.
							if(d == 0)
								outrec_.IsPrint = Decimal.Equals((decimal)DataRows[4][recno_]["C1014"],0)==false;
							else
								outrec_.IsPrint = true;
						}
						else
						{
							outrec_.IsPrint = false;
						}
						break;

					case "PRINT_KINGAKU2":
						if(DataRows[1][recno_]["C401"].ToString()=="0" && 
							(decimal)DataRows[4][recno_]["C1005"] <= gaku2000Man)
						{
							// KKIHON_T_1_1_4 picks the source. A value of 0 sums C1455 and C1456
							// from KOBETU4, 1 sums C753 and C768 from KOBETU3, and any other value
							// yields 0, which hides the field.
							if(dm_["KKIHON_T_1_1_4"].I == 0)
								d = (decimal)DataRows[6][recno_]["C1455"] + (decimal)DataRows[6][recno_]["C1456"];
							else if(dm_["KKIHON_T_1_1_4"].I == 1)
								d = (decimal)DataRows[2][recno_]["C753"] + (decimal)DataRows[2][recno_]["C768"];
							else
								d = 0;
							outrec_.IsMinus = d < 0;
							outrec_.Text[0] = String.Format(outrec_.OutFormat.FormatString,Math.Abs(d));
							outrec_.IsPrint = d != 0;
						}
						else
						{
							outrec_.IsPrint = false;
						}
						break;

					case "PRINT_KINGAKU3":
						if(DataRows[1][recno_]["C401"].ToString()=="0" && 
							(decimal)DataRows[4][recno_]["C1005"] <= gaku2000Man)
						{
							// Here any value other than 0 reads KOBETU3, unlike PRINT_KINGAKU2.
							if(dm_["KKIHON_T_1_1_4"].I == 0)
								d = (decimal)DataRows[6][recno_]["C892"];
							else
								d = (decimal)DataRows[2][recno_]["C758"];
							outrec_.IsMinus = d < 0;
							outrec_.Text[0] = String.Format(outrec_.OutFormat.FormatString,Math.Abs(d));
							outrec_.IsPrint = d != 0;
						}
						else
						{
							outrec_.IsPrint = false;
						}
						break;

					case "PRINT_KINGAKU4":
						if(DataRows[1][recno_]["C401"].ToString()=="0" && 
							(decimal)DataRows[4][recno_]["C1005"] <= gaku2000Man)
						{
							d = (decimal)DataRows[4][recno_]["C1009"];
							outrec_.IsMinus = d < 0;
							outrec_.Text[0] = String.Format(outrec_.OutFormat.FormatString,Math.Abs(d));
							outrec_.IsPrint = d != 0;
						}
						else
						{
							outrec_.IsPrint = false;
						}
						break;

					case "PRINT_KINGAKU5":
						if(DataRows[1][recno_]["C401"].ToString()=="0" && 
							(decimal)DataRows[4][recno_]["C1005"] <= gaku2000Man)
						{
							if(dm_["KKIHON_T_1_1_4"].I == 0)
							{
								// Each of C905, C915 and C925 counts only when its flag column
								// (C906, C916, C926) is "1"; for example, amounts 100, 200 and 300
								// with flags 1, 0 and 1 give 400.
								d = (DataRows[6][recno_]["C906"].ToString()=="1" ? (decimal)DataRows[6][recno_]["C905"] : 0)
									+ (DataRows[6][recno_]["C916"].ToString()=="1" ? (decimal)DataRows[6][recno_]["C915"] : 0)
									+ (DataRows[6][recno_]["C926"].ToString()=="1" ? (decimal)DataRows[6][recno_]["C925"] : 0);
							}
							else
							{
								d = (decimal)DataRows[2][recno_]["C761"];
							}
							outrec_.IsMinus = d < 0;
							outrec_.Text[0] = String.Format(outrec_.OutFormat.FormatString,Math.Abs(d));
							outrec_.IsPrint = d != 0;
						}
						else
						{
							outrec_.IsPrint = false;
						}
						break;

					case "KOBETU_D_2_C692":
					case "KOBETU_D_2_C693":
					case "KOBETU_D_2_C694":
					case "KOBETU_D_2_C697":
					case "KOBETU_D_2_C698":
					case "KOBETU_D_2_C699":
					case "KOBETU_D_2_C702":
					case "KOBETU_D_2_C703":
					case "KOBETU_D_2_C705":
					case "KOBETU_D_2_C706":
					case "KOBETU_D_2_C707":
					case "KOBETU_D_2_C708":
						// The field is hidden when the KOBETU2 column named A_C plus 要素３ holds 5.
						// The value is unboxed as byte, so that column must be byte-typed.
						outrec_.IsPrint = (byte)DataRows[1][recno_][String.Format("A_C{0}",outrec_.FieldName.要素３)] != 5;
						break;

					case "KSYAIN_D_1_C18":
						// Merges a two-part text into one element so it prints as a single string;
						// any other length passes through unchanged.
						if(outrec_.Text.Length == 2)
						{
							string text = outrec_.Text[0] + outrec_.Text[1];
							outrec_.Text = new string[1];
							outrec_.Text[0] = text;
						}
						break;

					case "PRINT_NENBUN":
					{
						// X_NENBUN is offset by 1988 to a western year; for example, 30 becomes
						// 2018.
						string seireki = (dm_["X_NENBUN"].I + 1988).ToString();
						outrec_.Text[0] = ConvertSeirekiToKansuji(seireki) + "年";
						break;
					}

					case "PRINT_NENBUNGENGO":
						// Only 31 maps to 平成; every other value, including 30 and below, prints
						// 令和.
						outrec_.Text[0] = dm_["X_NENBUN"].I == 31 ? "平成" : "令和";
						break;

					case "X_NENBUN":
					{
						string nenbun = "";
						// Above 31, the value shown is X_NENBUN minus 30, so 33 shows "3"; 31 and
						// anything up to 30 show the stored string S unchanged.
						if(dm_["X_NENBUN"].I > 30)
						{
							if(dm_["X_NENBUN"].I == 31)
								nenbun = dm_["X_NENBUN"].S;
							else if(dm_["X_NENBUN"].I > 31)
								nenbun = (dm_["X_NENBUN"].I - 30).ToString();
						}
						else
						{
							nenbun = dm_["X_NENBUN"].S;
						}
						outrec_.Text[0] = nenbun;
						break;
					}
				}
			}


			/// <summary>
			/// Converts the year digit by digit to kanji and copies non-digit characters as they
			/// are. A 1 in the third position becomes 十, so "2018" yields 二〇十八 while "2020" yields
			/// 二〇二〇.
			/// </summary>
			private string ConvertSeirekiToKansuji(string seireki_)
			{
				string[] KansujiArray={"〇", "一", "二", "三", "四", "五", "六", "七","八","九"};
				string[] KansujiArray2={"","十", "二十", "三十"};
				System.Text.StringBuilder src = new System.Text.StringBuilder();

				for (int i = 0; i < seireki_.Length; i++)
				{
					string s = seireki_[i].ToString();
					int buf;
					
					if (int.TryParse(s, out buf))
					{
						if (i == 2 && buf == 1)
						{
							src.Append(KansujiArray2[buf]);
						}
						else
						{
							src.Append(KansujiArray[buf]);
						}
					}
					else
					{
						src.Append(s);
					}
				}
				return src.ToString();
			}
		}

	}
}
