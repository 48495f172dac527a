using System;
using System.Data;
using Microsoft.VisualBasic;

using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hotei30
{
	/// <summary>
	/// 帳票出力クラス（法定調書）
	/// </summary>
	internal class PrintNHOSYU : PrintClass
	{
		public PrintNHOSYU   (string id_, DataManager dm_) : base (id_, dm_) {}
		
		/// <summary>
		/// Adds one to three pages for the record whose VIEWIDX equals item_. The record must
		/// exist, because row[0] is read directly.
		/// </summary>
		public override void SetSelectedItems (int item_)
		{
			//明細行数
			int count = 0;
			DataRow[] row = DataManager.T.Tables [DataManager_Ex.DN.NHOSYU1].Select("VIEWIDX = " + item_.ToString () , "VIEWIDX");
			for (int index = 12; index > 4; index--)
			{
				count = index;
				if(row[0][string.Format ("C{0}1" , index)].ToString () != "" ||
					(int)row[0][string.Format ("C{0}2" , index)] != 0 ||
					(decimal)row[0][string.Format ("C{0}3" , index)] != 0 ||
					(decimal)row[0][string.Format ("C{0}4" , index)] != 0 )
				{
					break;
				}
			}
			//1ページ目
			DrawNHOSYU onepage = new DrawNHOSYU (ID , "HoteiPrn30.dll" , DataManager);
			onepage.ViewIndex = item_;
			onepage.Page = 0;
			this.drawClasses.Add (onepage);
			//2ページ目
			if (count > 5)
			{
				// Reached when some line from 6 to 10 holds data (count 6 to 12).
				DrawNHOSYU tw = new DrawNHOSYU (ID , "HoteiPrn30.dll" , DataManager);
				tw.ViewIndex = item_;
				tw.Page = 1;
				this.drawClasses.Add (tw);
			}
			//3ページ目
			if (count > 10)
			{
				DrawNHOSYU th = new DrawNHOSYU(ID , "HoteiPrn30.dll" , DataManager);
				th.ViewIndex = item_;
				th.Page = 2;
				this.drawClasses.Add (th);
			}
		}

		/// <summary>
		/// Position i in items_ refers to the i-th row in VIEWIDX order, so items_ must not be
		/// longer than the table.
		/// </summary>
		public override void SetSelectedItems (bool[] items_)
		{
			DataRow[] rows = DataManager.T.Tables [DataManager_Ex.DN.NHOSYU1].Select (string.Empty , "VIEWIDX");
			if (items_.Length > 0)
			{
				for (int i = 0 ; i < items_.Length ; i++)
				{
					if (items_[i])
					{
						this.SetSelectedItems((int)rows[i]["VIEWIDX"]);
					}
				}
			}
			else
			{
				// With no flags at all, a single page is added for VIEWIDX -1. Its page number
				// stays at the default 0.
				DrawNHOSYU dn = new DrawNHOSYU (ID , "HoteiPrn30.dll" , DataManager);
				dn.ViewIndex = -1;
				this.drawClasses.Add (dn);
			}		
		}

		
		/// <summary>
		/// 帳票出力クラス（法定調書用・明細）
		/// </summary>
		private class DrawNHOSYU : DrawClass
		{
			/// <summary>
			/// The page number, 0 to 2, chooses which five detail lines this instance prints
			/// through the column offset in JyokenPrint.
			/// </summary>
			private int _page;
			public int Page
			{
				get { return this._page; }
				set { this._page = value; }
			}

			/// <summary>
			/// Write-only. Setting it loads the rows for that VIEWIDX.
			/// </summary>
			public int ViewIndex
			{
				set
				{
					//ページ数計算
					SetViewIndex (value);
				}
			}

			public DrawNHOSYU (string id_ , string printdll_ , DataManager dm_) : base (id_ , printdll_ , dm_)
			{
				// JyokenPrint is called for every output record of this page.
				this.onJudgeJyoken += new judgeJyoken (this.JyokenPrint);
			}

			/// <summary>
			/// Sets MaxPageNo to 1 when the table has rows, so each instance draws a single page.
			/// It then stores the rows whose VIEWIDX matches value_ as the page's only data set.
			/// </summary>
			public void SetViewIndex (int value_)
			{
				//ページカウント
				int rowCount = this.DataManager.T.Tables [DataManager_Ex.DN.NHOSYU1].Rows.Count;
				if (this.DataManager != null && rowCount > 0)
				{
					this.MaxPageNo = 1;
				}
				//ここで帳票の要素のためのデータセットを初期化
				this.DataRows = new DataRow[1][];
				//ここで該当するデータを抽出
				this.DataRows[0] = this.DataManager.T.Tables [DataManager_Ex.DN.NHOSYU1].Select("VIEWIDX = " + value_.ToString () , "VIEWIDX");
			}

			/// <summary>
			/// Decides for one output record whether it prints and what text it shows. recno_
			/// indexes into the rows loaded by SetViewIndex.
			/// </summary>
			private void JyokenPrint (ref OutRecClass outrec_ , DataManager dm_ , int recno_)
			{ 
				//区切線は印刷しない
				if (outrec_.Jyoken.個別判定要素 == "切り取り線")
				{
					outrec_.IsPrint = false;
				}
				//ハイフンは、地番が空の場合は印刷しない
				if (outrec_.Jyoken.個別判定要素 == "ハイフン" && dm_[DataManager_Ex.DE.X_TYOSYUGIMUSYAzip1].S == ""
					&& dm_[DataManager_Ex.DE.X_TYOSYUGIMUSYAzip2].S == "")
				{
					outrec_.IsPrint = false;
				}
				//バーコード
				if(outrec_.FieldName.ToString () == DataManager_Ex.DE.X_SEIRIBANGO.ToString () || outrec_.FieldName.ToString () == DataManager_Ex.DE.NIPPAN_T_1_1_1.ToString ())
				{
					// Each full-width space becomes two half-width spaces before the string is
					// narrowed to half-width. The result is then right-padded to the fixed width.
					string e = Strings.StrConv (dm_[outrec_.FieldName.ToString ()].S.Replace ("　" , "  ") , Microsoft.VisualBasic.VbStrConv.Narrow , 0);
					outrec_.Text[0] = e.PadRight (outrec_.OutFormat.固定桁数);
					//管轄税務署							
					if(outrec_.FieldName.ToString () == DataManager_Ex.DE.X_ZEIMUSHOzeimushoNUM.ToString ())
					{
						outrec_.IsPrint = false;
					}
					// Barcode fields return here, so none of the rules below apply to them.
					return;
				}
				//3ページ目？
				if (this._page > 1)
				{
					switch (outrec_.FieldName.ToString ())
					{
						case  "NHOSYU_D_1_C31":
						case  "NHOSYU_D_1_C41":
						case  "NHOSYU_D_1_C51":
						case  "NHOSYU_D_1_C32":
						case  "NHOSYU_D_1_C42":
						case  "NHOSYU_D_1_C52":
						case  "NHOSYU_D_1_C33":
						case  "NHOSYU_D_1_C43":
						case  "NHOSYU_D_1_C53":
						case  "NHOSYU_D_1_C34":
						case  "NHOSYU_D_1_C44":
						case  "NHOSYU_D_1_C54":
							outrec_.IsPrint = false;
							return;
					}
				}
				//2ページ目以降の施設所在地
				if (outrec_.FieldName.ToString () != "")
				{
					string e = "";
					try
					{
						e = string.Format ("C{0}" , int.Parse (outrec_.FieldName.要素３) + (50 * this._page));
					}
					catch
					{
					}
					//施設所在地
					switch (outrec_.FieldName.ToString ())
					{
						case "NHOSYU_D_1_C11":
						case "NHOSYU_D_1_C21":
						case "NHOSYU_D_1_C31":
						case "NHOSYU_D_1_C41":
						case "NHOSYU_D_1_C51":
							// Column 1 is hidden when empty. Otherwise only its first two
							// characters are printed, so a non-empty value must be at least two
							// characters long.
							if(this.DataRows[0][recno_][e].ToString () == "")
							{
								outrec_.IsPrint = false;
							}
							else
							{
								outrec_.Text[0] = this.DataRows[0][recno_][e].ToString ().Substring (0 , 2);
							}
							break;
						case "NHOSYU_D_1_C12":
						case "NHOSYU_D_1_C22":
						case "NHOSYU_D_1_C32":
						case "NHOSYU_D_1_C42":
						case "NHOSYU_D_1_C52":
							// Column 2 is an int and is hidden when it is zero.
							outrec_.Text[0] = this.DataRows[0][recno_][e].ToString().PadLeft (outrec_.OutFormat.固定桁数);
							outrec_.IsPrint = ((int)this.DataRows[0][recno_][e] == 0) ? false : true;
							break;
						case "NHOSYU_D_1_C13":
						case "NHOSYU_D_1_C23":
						case "NHOSYU_D_1_C33":
						case "NHOSYU_D_1_C43":
						case "NHOSYU_D_1_C53":
							outrec_.Text[0] = this.DataRows[0][recno_][e].ToString().PadLeft (outrec_.OutFormat.固定桁数);
							// Column 3 is a decimal amount and is hidden when it is zero.
							outrec_.IsPrint = ((decimal)this.DataRows[0][recno_][e] != 0) ? true : false;
							break;
						case "NHOSYU_D_1_C14":
						case "NHOSYU_D_1_C24":
						case "NHOSYU_D_1_C34":
						case "NHOSYU_D_1_C44":
						case "NHOSYU_D_1_C54":
							// A zero in column 4 still prints as a padded "0", but only when
							// column 3 of the same line is non-zero. The column name one below e
							// gives that column-3 value.
							if ((decimal)this.DataRows[0][recno_][e] != 0)
							{
								outrec_.Text[0] = this.DataRows[0][recno_][e].ToString().PadLeft (outrec_.OutFormat.固定桁数);
							}
							else
							{
								string temp = "0";
								outrec_.Text[0] = temp.PadLeft (outrec_.OutFormat.固定桁数);
								outrec_.IsPrint = ((decimal)this.DataRows[0][recno_][string.Format ("C{0}" , int.Parse (outrec_.FieldName.要素３) + (50 * this._page) - 1)] != 0) ? true : false;
							}
							break;


						//記載事項（１ページ目）

						case "NHOSYU_D_1_C152":
							// Printed on the first page only.
							if(this._page != 0)
							{
								outrec_.IsPrint = false;
							}
							break;
						case "NHOSYU_D_1_C151":
						case "NHOSYU_D_1_C153":
							// Totals column 4 over the lines on the current page. C151 prints the
							// plain number; C153 prints it with a backslash prefix.
							decimal syotokuzeigakuwa = 0;
							switch (this._page.ToString ())
							{
								case "0":
									syotokuzeigakuwa = (decimal)this.DataRows[0][recno_]["C14"] + (decimal)this.DataRows[0][recno_]["C24"] + (decimal)this.DataRows[0][recno_]["C34"] + (decimal)this.DataRows[0][recno_]["C44"] + (decimal)this.DataRows[0][recno_]["C54"];
									if (outrec_.FieldName.ToString () == DataManager_Ex.DE.NHOSYU_D_1_C153.ToString ())
									{
										// Only the C153 total adds C152, which is printed on page
										// 0 alone.
										syotokuzeigakuwa += (decimal)this.DataRows[0][recno_]["C152"];
									}
									//マイナス表示なら0
									syotokuzeigakuwa = Utility.NegativeToZero (syotokuzeigakuwa);
									//所得税額が0由
									if (syotokuzeigakuwa == 0)
									{
										//所得税額が0円の場合印刷するかしないか
										if (ConfigManager.GetInstance ().Setting.HoteiSetting.PrintOption.SyotokuzeiCyo == 1 && outrec_.FieldName.ToString () == DataManager_Ex.DE.NHOSYU_D_1_C153.ToString ())
										{
											// With the SyotokuzeiCyo option set to 1, a zero C153
											// total still prints as a backslash and 0.
											string tempstr = "\\0";
											outrec_.Text[0] = tempstr.PadLeft(outrec_.OutFormat.固定桁数);
											break;
										}
										else
										{
											// Otherwise a zero total is shown only when some
											// column-3 amount on this page is non-zero. If all are
											// zero, the field is hidden.
											if ((decimal)this.DataRows[0][recno_]["C13"] != 0 || (decimal)this.DataRows[0][recno_]["C23"] != 0 || (decimal)this.DataRows[0][recno_]["C33"] != 0 || (decimal)this.DataRows[0][recno_]["C43"] != 0 || (decimal)this.DataRows[0][recno_]["C53"] != 0)
											{
												//所得税源泉徴収額のとき
												if (outrec_.FieldName.ToString () == DataManager_Ex.DE.NHOSYU_D_1_C151.ToString ())
												{
													outrec_.Text[0] = syotokuzeigakuwa.ToString ().PadLeft (outrec_.OutFormat.固定桁数);
													break;
												}
												string tempstr = "\\0";
												outrec_.Text[0] = tempstr.PadLeft(outrec_.OutFormat.固定桁数);
												break;
											}
										}
										outrec_.IsPrint = false;
										break;
									}
									else
									{
										//所得税源泉徴収額のとき
										if (outrec_.FieldName.ToString () == DataManager_Ex.DE.NHOSYU_D_1_C151.ToString ())
										{
											outrec_.Text[0] = syotokuzeigakuwa.ToString ().PadLeft (outrec_.OutFormat.固定桁数);
											break;
										}
										string tempstr = "\\" + syotokuzeigakuwa.ToString ();
										outrec_.Text[0] = tempstr.PadLeft (outrec_.OutFormat.固定桁数);									
									}
									break;
								case "1":
									syotokuzeigakuwa = (decimal)this.DataRows[0][recno_]["C64"] + (decimal)this.DataRows[0][recno_]["C74"] + (decimal)this.DataRows[0][recno_]["C84"] + (decimal)this.DataRows[0][recno_]["C94"] + (decimal)this.DataRows[0][recno_]["C104"];
									//マイナス表示なら0
									syotokuzeigakuwa = Utility.NegativeToZero (syotokuzeigakuwa);
									//所得税額が0由
									if (syotokuzeigakuwa == 0)
									{
										//所得税額が0円の場合印刷するかしないか
										if (ConfigManager.GetInstance ().Setting.HoteiSetting.PrintOption.SyotokuzeiCyo == 1 && outrec_.FieldName.ToString () == DataManager_Ex.DE.NHOSYU_D_1_C153.ToString ())
										{
											string tempstr = "\\0";
											outrec_.Text[0] = tempstr.PadLeft(outrec_.OutFormat.固定桁数);
											break;
										}
										else
										{
											if ((decimal)this.DataRows[0][recno_]["C63"] != 0 || (decimal)this.DataRows[0][recno_]["C73"] != 0 || (decimal)this.DataRows[0][recno_]["C83"] != 0 || (decimal)this.DataRows[0][recno_]["C93"] != 0 || (decimal)this.DataRows[0][recno_]["C103"] != 0)
											{
												//所得税源泉徴収額のとき
												if (outrec_.FieldName.ToString () == DataManager_Ex.DE.NHOSYU_D_1_C151.ToString ())
												{
													outrec_.Text[0] = syotokuzeigakuwa.ToString ().PadLeft (outrec_.OutFormat.固定桁数);
													break;
												}
												string tempstr = "\\0";
												outrec_.Text[0] = tempstr.PadLeft(outrec_.OutFormat.固定桁数);
												break;
											}
										}
										outrec_.IsPrint = false;
									}
									else
									{
										//所得税源泉徴収額のとき
										if (outrec_.FieldName.ToString () == DataManager_Ex.DE.NHOSYU_D_1_C151.ToString ())
										{
											outrec_.Text[0] = syotokuzeigakuwa.ToString ().PadLeft (outrec_.OutFormat.固定桁数);
											break;
										}
										string tempstr = "\\" + syotokuzeigakuwa.ToString ();
										outrec_.Text[0] = tempstr.PadLeft (outrec_.OutFormat.固定桁数);
									}
									break;
								case "2":
									syotokuzeigakuwa = (decimal)this.DataRows[0][recno_]["C114"] + (decimal)this.DataRows[0][recno_]["C124"];
									//マイナス表示なら0
									syotokuzeigakuwa = Utility.NegativeToZero (syotokuzeigakuwa);
									//所得税額が0由
									if (syotokuzeigakuwa == 0)
									{
										//所得税額が0円の場合印刷するかしないか
										if (ConfigManager.GetInstance ().Setting.HoteiSetting.PrintOption.SyotokuzeiCyo == 1 && outrec_.FieldName.ToString () == DataManager_Ex.DE.NHOSYU_D_1_C153.ToString ())
										{
											string tempstr = "\\0";
											outrec_.Text[0] = tempstr.PadLeft(outrec_.OutFormat.固定桁数);
											break;
										}
										else
										{
											if ((decimal)this.DataRows[0][recno_]["C113"] != 0 || (decimal)this.DataRows[0][recno_]["C123"] != 0)
											{
												//所得税源泉徴収額のとき
												if (outrec_.FieldName.ToString () == DataManager_Ex.DE.NHOSYU_D_1_C151.ToString ())
												{
													outrec_.Text[0] = syotokuzeigakuwa.ToString ().PadLeft (outrec_.OutFormat.固定桁数);
													break;
												}
												string tempstr = "\\0";
												outrec_.Text[0] = tempstr.PadLeft(outrec_.OutFormat.固定桁数);
												break;
											}
										}
										outrec_.IsPrint = false;
										break;
									}
									else
									{
										//所得税源泉徴収額のとき
										if (outrec_.FieldName.ToString () == DataManager_Ex.DE.NHOSYU_D_1_C151.ToString ())
										{
											outrec_.Text[0] = syotokuzeigakuwa.ToString ().PadLeft (outrec_.OutFormat.固定桁数);
											break;
										}
										string tempstr = "\\" + syotokuzeigakuwa.ToString ();
										outrec_.Text[0] = tempstr.PadLeft (outrec_.OutFormat.固定桁数);
									}
									break;
							}
							break;
						case "PRINT_WAREKI":
							// A year value of 31 or less prints 平成 and any larger value prints 令和.
							// For example, 30 gives 平成 and 32 gives 令和.
							outrec_.Text[0] = dm_[DataManager_Ex.DE.X_NENBUN].I <= 31 ? "平成" : "令和";
							break;
					}
				}

			}
		}		
	}
}
