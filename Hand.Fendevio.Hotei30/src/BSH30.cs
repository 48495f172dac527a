/*
 * Fills in derived values on tax form rows and copies summed totals into fixed header cells.
 * CalculateYZRIUK and CalculateTAISYK each walk every row of their table. For each row they look
 * up master data, set per-cell calculation flags and then compute amounts, Japanese-era numbers
 * and display texts, with each row bracketed by BeginEdit/EndEdit. CalculateTMESAI adds up 72
 * KOBETU1 columns into an 18×4 grid and writes the grid to the TMESAI_T_1_i_j cells.
 * ConvertHenkan.Execute stamps the data's edition, ban, version and saved status, then runs
 * Henkan1, Henkan2 and Henkan3 in that order to migrate stored rows.
 */
using System.Data;
using System;
using System.Linq;

using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Controls;
using Hand.Fendevio.Shared;

namespace Hand.Fendevio.Hotei30
{
	/// <summary>
    /// YZRIUKフォームの独自計算
    /// </summary>
    public class CalculateYZRIUK : ICalculate
	{
		/// <summary>
		/// ネームマスターフォーム名を返します
		/// </summary>
		public string FormName 
		{
			get {return "YZRIUK";}
		}

		/// <summary>
		/// 独自計算を実行
		/// </summary>
		/// <param name="D">DataManagerオブジェクト</param>
		/// <param name="eventArgs_">イベント引数</param>
		public void Calculate(DataManager D, EventArgs eventArgs_)
		{
			try
			{
				var yzriuk1Table = D.T.Tables["YZRIUK1"];
				// One flag is computed for the whole table. When DKIHON_T_1_1_2 is 0, every cell
				// in the auto-set list below gets KeisanSinai; otherwise they all get Keisanzumi.
				var cellAttribute = D["DKIHON_T_1_1_2"].I == 0 ? (byte)DKControl.KeiSanFlg.KeisanSinai : (byte)DKControl.KeiSanFlg.Keisanzumi;

				var rowCount = yzriuk1Table.Rows.Count;	//行の数
				for(var curNo = 0; curNo < rowCount; curNo++)
				{
					//行を取得
					var row = yzriuk1Table.Rows[curNo] as DB.YZRIUK1Row;

					row.BeginEdit();
					//***** 自動設定項目の処理 *****

					var masters = D.T.Tables["KFUDOU1"].Select("C1 = " + row.C1, "VIEWIDX");
					// Only the first KFUDOU1 match in VIEWIDX order is used. With no match the
					// targets are reset to 0 or empty, so values from an earlier run do not stay
					// on the row.
					if (masters.Length > 0)
					{
						row.C11 = (decimal)masters[0]["C11"];
						row.C12 = (string)masters[0]["C12"];
						row.C13 = (string)masters[0]["C13"];
						row.C14 = (string)masters[0]["C14"];
						row.C99 = (string)masters[0]["C17"];
						row.C100 = (string)masters[0]["C18"];
					}
					else
					{
						row.C11 = 0;
						row.C12 = string.Empty;
						row.C13 = string.Empty;
						row.C14 = string.Empty;
						row.C99 = string.Empty;
						row.C100 = string.Empty;
					}

					// Same master table, keyed this time by C3, and it fills only C198/C199 from
					// master columns C19/C20.
					masters = D.T.Tables["KFUDOU1"].Select("C1 = " + row.C3, "VIEWIDX");
					if (masters.Length > 0)
					{
						row.C198 = (string)masters[0]["C19"];
						row.C199 = (string)masters[0]["C20"];
					}
					else
					{
						row.C198 = string.Empty;
						row.C199 = string.Empty;
					}

					// Keyed by C2. Master C14, C17 and C18 go to C91, C101 and C102, which mirrors
					// the C1 lookup into C14, C99 and C100.
					masters = D.T.Tables["KFUDOU1"].Select("C1 = " + row.C2, "VIEWIDX");
					if (masters.Length > 0)
					{
						row.C91 = (string)masters[0]["C14"];
						row.C101 = (string)masters[0]["C17"];
						row.C102 = (string)masters[0]["C18"];
					}
					else
					{
						row.C91 = string.Empty;
						row.C101 = string.Empty;
						row.C102 = string.Empty;
					}

					// Keyed by C4. It fills C200/C201 from the same C19/C20 master columns as the
					// C3 lookup.
					masters = D.T.Tables["KFUDOU1"].Select("C1 = " + row.C4, "VIEWIDX");
					if (masters.Length > 0)
					{
						row.C200 = (string)masters[0]["C19"];
						row.C201 = (string)masters[0]["C20"];
					}
					else
					{
						row.C200 = string.Empty;
						row.C201 = string.Empty;
					}

					// Every row gets the same four header values from the KKIHON cells, so rows
					// always match the current header.
					row.C103 = D["KKIHON_T_3_1_1"].S;
					row.C104 = D["KKIHON_T_3_1_2"].S;
					row.C202 = D["KKIHON_T_3_1_3"].S;
					row.C203 = D["KKIHON_T_3_1_4"].S;

					// These assignments run on every pass, so changing DKIHON_T_1_1_2 and
					// recalculating flips all of these cells together.
					row.A_C112 = cellAttribute;
					row.A_C113 = cellAttribute;
					row.A_C114 = cellAttribute;
					row.A_C121 = cellAttribute;
					row.A_C122 = cellAttribute;
					row.A_C123 = cellAttribute;
					row.A_C124 = cellAttribute;
					row.A_C125 = cellAttribute;
					row.A_C127 = cellAttribute;
					row.A_C128 = cellAttribute;
					row.A_C129 = cellAttribute;
					row.A_C130 = cellAttribute;
					row.A_C131 = cellAttribute;
					row.A_C141 = cellAttribute;
					row.A_C142 = cellAttribute;
					row.A_C143 = cellAttribute;
					row.A_C144 = cellAttribute;
					row.A_C145 = cellAttribute;
					row.A_C147 = cellAttribute;
					row.A_C148 = cellAttribute;
					row.A_C149 = cellAttribute;
					row.A_C150 = cellAttribute;
					row.A_C151 = cellAttribute;
					row.A_C161 = cellAttribute;
					row.A_C162 = cellAttribute;
					row.A_C163 = cellAttribute;
					row.A_C164 = cellAttribute;
					row.A_C165 = cellAttribute;
					row.A_C167 = cellAttribute;
					row.A_C168 = cellAttribute;
					row.A_C169 = cellAttribute;
					row.A_C170 = cellAttribute;
					row.A_C171 = cellAttribute;
					row.A_C180 = cellAttribute;
					row.A_C191 = cellAttribute;
					row.A_C194 = cellAttribute;
					row.A_C195 = cellAttribute;
					row.A_C196 = cellAttribute;
					row.A_C197 = cellAttribute;
					row.A_C205 = cellAttribute;

					// These two columns are always marked as not calculated, whatever cellAttribute
					// is.
					row.A_C115 = (byte)DKControl.KeiSanFlg.KeisanSinai;
					row.A_C192 = (byte)DKControl.KeiSanFlg.KeisanSinai;
					//***** END *****

					//***** 計算処理 *****
					row.C98 = row.C30 + row.C50 + row.C70;
					//***** END *****

					//***** 編集項目の処理 *****

                    //作成区分表示用
                    row.C18 = HoteiUtility.GetTeiseiKubunText(row.C17, true);
					row.C19 = HoteiUtility.GetTeiseikubunName(row.C17, 1);
					row.C118 = HoteiUtility.GetTeiseiKubunText(row.C17, false);
					row.C119 = HoteiUtility.GetTeiseikubunName(row.C17, 2);

					//和暦番号
					row.C26 = Utility.GengoNo(row.C31);
					row.C46 = Utility.GengoNo(row.C51);
					row.C66 = Utility.GengoNo(row.C71);
					row.C93 = Utility.GengoNo(row.C105);
					row.C126 = Utility.GengoNo(row.C131);
					row.C146 = Utility.GengoNo(row.C151);
					row.C166 = Utility.GengoNo(row.C171);
					row.C193 = Utility.GengoNo(row.C205);
                    //***** END *****

                    row.EndEdit();
				}
			}
			catch(Exception e_)
			{
				throw e_;
			}
		}
	}
	
	/// <summary>
	/// 源泉退職所得
	/// </summary>
	public class CalculateTAISYK : ICalculate
	{
		/// <summary>
		/// ネームマスターフォーム名を返します
		/// </summary>
		public string FormName 
		{
			get {return "TAISYK";}
		}

		/// <summary>
		/// 独自計算を実行
		/// </summary>
		/// <param name="D">DataManagerオブジェクト</param>
		/// <param name="eventArgs_">イベント引数</param>
		public void Calculate(DataManager D, EventArgs eventArgs_)
		{
			try
			{
				var taisyk1Table = D.T.Tables["TAISYK1"];
				var rowCount = taisyk1Table.Rows.Count;	//行の数

				// Same rule as in CalculateYZRIUK: DKIHON_T_1_1_2 equal to 0 gives KeisanSinai for
				// the auto-set cells, and any other value gives Keisanzumi.
				var cellAttribute = D["DKIHON_T_1_1_2"].I == 0 ? (byte)DKControl.KeiSanFlg.KeisanSinai : (byte)DKControl.KeiSanFlg.Keisanzumi;

				for( int curNo_ = 0; curNo_ < rowCount; curNo_++ )
				{
					//行を取得
					var row_ = taisyk1Table.Rows[curNo_] as DB.TAISYK1Row;

					row_.BeginEdit();
					
					// The three conditions are read before the branch below resets C82/C91. The
					// bools keep the values as entered, while the flag rules below still make the
					// cleared fields consistent.
					bool C24 = row_.C24 == 0;
					bool C82 = row_.C82 == 1;
					bool C91 = row_.C91 == 1;

					// The checkboxes cascade. C82 is enabled only when C24 is 0, and C91 is
					// enabled only when C82 is also 1. A disabled checkbox is zeroed along with
					// the flag that locks it.
					if(C24)
					{
						row_.A_C82 = (byte)DKControl.KeiSanFlg.Keisanzumi;

						if(C82)
						{
							row_.A_C91 = (byte)DKControl.KeiSanFlg.Keisanzumi;
						}
						else
						{
							row_.C91 = 0;

							row_.A_C91 = (byte)DKControl.KeiSanFlg.KeisanSinai;
						}
					}
					else
					{
						row_.C82 = 0;

						row_.A_C82 = (byte)DKControl.KeiSanFlg.KeisanSinai;

						row_.C91 = 0;

						row_.A_C91 = (byte)DKControl.KeiSanFlg.KeisanSinai;
					}


					// C115_ governs the specific-payment period fields and needs C24 == 0 and C82
					// == 1. C116_ governs the overlapping-period fields and also needs C91 == 1.
					byte C115_ = C24 && C82 ? (byte)DKControl.KeiSanFlg.Keisanzumi : (byte)DKControl.KeiSanFlg.KeisanSinai;

					byte C116_ = C24 && C82 && C91 ? (byte)DKControl.KeiSanFlg.Keisanzumi : (byte)DKControl.KeiSanFlg.KeisanSinai;



					row_.A_C83 = C115_;
					row_.A_C106 = C115_;

					row_.A_C84 = C115_;
					row_.A_C85 = C115_;
					row_.A_C86 = C115_;
					row_.A_C107 = C115_;
					row_.A_C87 = C115_;
					row_.A_C88 = C115_;
					row_.A_C89 = C115_;
					row_.A_C90 = C115_;

					row_.A_C108 = C116_;
					row_.A_C92 = C116_;
					row_.A_C93 = C116_;
					row_.A_C94 = C116_;
					row_.A_C109 = C116_;
					row_.A_C95 = C116_;
					row_.A_C96 = C116_;
					row_.A_C97 = C116_;
					row_.A_C98 = C116_;

                    if (C24 && C82)
                    {
                        // An existing FlagOn on A_C80 is kept. Any other state is set to
                        // KeisanMiSinaki while the specific-payment case applies, and the flag is
                        // forced to FlagOff otherwise.
                        if (row_.A_C80 != (byte)DKControl.KeiStatus.FlagOn)
                        {
                            row_.A_C80 = (byte)DKControl.KeiStatus.KeisanMiSinaki;
                        }
                    }
                    else
                    {
                        row_.A_C80 = (byte)DKControl.KeiStatus.FlagOff;
                    }

                    //計算しない入力項目をクリア
                    for (int C_ = 83; C_ < 99; C_++)
                    {
                        // This runs after the flags above are set, so it zeroes exactly the period
                        // fields just locked. C91 is skipped because the branch above already
                        // handles it.
                        if (C_ != 91)
                        {
                            if ((byte)row_[string.Format("A_C{0}", C_)] == (byte)DKControl.KeiSanFlg.KeisanSinai)
                            {
                                row_[string.Format("C{0}", C_)] = "0";
                            }
                        }
                    }

                    // C106–C109 are string fields, so locked ones are cleared to an empty string
                    // rather than "0".
                    for (int C_ = 106; C_ <= 109; C_++)
					{
                        if ((byte)row_[string.Format("A_C{0}", C_)] == (byte)DKControl.KeiSanFlg.KeisanSinai)
                        {
                            row_[string.Format("C{0}", C_)] = "";
                        }
                    }


                    //***** 自動設定項目の処理 *****

                    row_.A_C114 = cellAttribute;

					// These cells follow the table-wide cellAttribute, while A_C119 below is
					// always locked.
					row_.A_C115 = cellAttribute;
					row_.A_C116 = cellAttribute;
					row_.A_C117 = cellAttribute;
					row_.A_C118 = cellAttribute;
					row_.A_C126 = cellAttribute;
					row_.A_C130 = cellAttribute;
					row_.A_C131 = cellAttribute;
					row_.A_C132 = cellAttribute;
					row_.A_C133 = cellAttribute;
					row_.A_C134 = cellAttribute;
					row_.A_C140 = cellAttribute;
					row_.A_C141 = cellAttribute;
					row_.A_C142 = cellAttribute;
					row_.A_C143 = cellAttribute;
					row_.A_C144 = cellAttribute;
					row_.A_C150 = cellAttribute;
					row_.A_C151 = cellAttribute;
					row_.A_C152 = cellAttribute;
					row_.A_C153 = cellAttribute;
					row_.A_C154 = cellAttribute;
					row_.A_C160 = cellAttribute;
					row_.A_C161 = cellAttribute;
					row_.A_C163 = cellAttribute;
					row_.A_C164 = cellAttribute;
					row_.A_C165 = cellAttribute;
					row_.A_C166 = cellAttribute;
					row_.A_C167 = cellAttribute;
					row_.A_C168 = cellAttribute;
					row_.A_C169 = cellAttribute;
					row_.A_C170 = cellAttribute;
					row_.A_C171 = cellAttribute;
					row_.A_C180 = cellAttribute;

					row_.A_C119 = (byte)DKControl.KeiSanFlg.KeisanSinai;
					//***** END *****


                    //***** 計算処理 *****
					Table_KKIHON.GetNenbun( D );

					//退職所得控除額（万円）
					if(Utility.DataFieldInputCheck(row_.A_C60))
					{
						decimal source1_ = 0;

						// A C61 of 0 gives a deduction of 0. Otherwise the amount is computed in
						// units of 10,000 yen through Utility.CalcDivision, and a result below 80
						// is raised to 80 in the branch for C61 of 20 or less.
						if(row_.C61 != 0)
						{
                            //勤続年数が20年以下であるとき
                            if (row_.C61 <= 20)
							{
                                //40万円×勤続年数（80万円に満たないときは80万円）
                                source1_ = Utility.CalcDivision(400000 * row_.C61, 10000);

                                // When C25 is not Toggle.ON, 100 is added after this minimum is
                                // applied, so the lowest possible result in that case is 180.
                                if (source1_ < 80) source1_ = 80;

								//障害者の場合
								if(row_.C25 != (byte)Toggle.ON)
								{
									source1_ += 100;
								}
							}
							//勤続年数が20年を超えるとき
							else
							{
                                // Above 20 years the base is 8,000,000 plus 700,000 for each year
                                // past 20, before division by 10,000.
                                source1_ = Utility.CalcDivision(700000 * (row_.C61 - 20) + 8000000, 10000);

                                //障害者の場合
                                if (row_.C25 != (byte)Toggle.ON)
								{
									source1_ += 100;
								}
							}
						}
						else
						{
							source1_ = 0;
						}

						row_.C60 = source1_;
					}


					if(C24 && C82 && row_.C61 >= row_.C90)
					{
						// C100 is nonzero only when C61 is at least C90. Example: C91 false and
						// C90 = 5 gives 2,000,000. C91 true, C90 = 5 and C98 = 2 gives 400000×3 +
						// 200000×2 = 1,600,000. If C98 is greater than C90, the result is 0.
						row_.C100 = C91 ? (row_.C90 >= row_.C98 ? (400000 * (row_.C90 - row_.C98) + 200000 * row_.C98) : 0) : 400000 * row_.C90;
					}
					else
					{
						row_.C100 = 0;
					}


					if(C24 && C82)
					{
						// The deduction C60 is scaled back to yen, and the smaller of C100 and C83
						// is subtracted from it, with the result passed through NegativeToZero.
						row_.C99 = Utility.NegativeToZero(row_.C60 * 10000 - (row_.C100 <= row_.C83 ? row_.C100 : row_.C83));
					}
					else
					{
						row_.C99 = 0;
					}
					

					if(C24 && C82)
					{
						// Unlike C99, this difference is not clamped and can be negative. The
						// source6_ branch below handles the negative case.
						row_.C101 = row_.C31 - row_.C83 - row_.C99;
					}
					else
					{
						row_.C101 = 0;
					}


					// This divisor is 1 when C24 is 0 and 2 otherwise. Example: C31 = 5,000,000
					// and C60 = 300 give 2,000,000, which becomes 1,000,000 when C24 is nonzero.
					var source5_ = row_.C24 == 0 ? 1.0m : 2.0m;


					decimal source6_ = 0;
					// The split formula is used only when C31 exceeds C83, C61 is at least C90,
					// and both C83 and C90 are nonzero. Every other case falls back to the plain
					// (C31 − deduction) / source5_ formula.
					if(C24 && C82 && row_.C31 > row_.C83 && row_.C61 >= row_.C90 && row_.C83 != 0 && row_.C90 != 0)
					{
						decimal item1_ = Utility.NegativeToZero(row_.C101 / 2.0m);
						decimal item2_ = Utility.NegativeToZero(row_.C83 - row_.C100);

						// If C101 is non-negative, half of C101 is added to the clamped C83 −
						// C100. Otherwise the negative C101 is added to C83 − C100 before
						// clamping.
						source6_ = Utility.RoundDown(row_.C101 >= 0 ? item1_ + item2_ : Utility.NegativeToZero(row_.C83 - row_.C100 + row_.C101), 3);
					}
					else
					{
						source6_ = Utility.NegativeToZero(Utility.RoundDown((row_.C31 - row_.C60 * 10000.0m) / source5_, 3));
					}



					if(Utility.DataFieldInputCheck(row_.A_C32))
					{
						decimal source7_ = 0;

						//[(1)－控除額]が195万円以下　　5％
						if (source6_ <= 1950000)
						{
							source7_ = source6_ * 0.05m;
						}
						//[(1)－控除額]が195万円を超え330万円以下 10％－9.75万円
						else if (1950000 < source6_ && source6_ <= 3300000)
						{
							// Example: source6_ = 2,000,000 falls in this bracket and gives
							// 200,000 − 97,500 = 102,500. This becomes 104,652.5 after the 1.021
							// factor below and before RoundDown.
							source7_ = source6_ * 0.1m - 975000 * 0.1m;
						}
						//[(1)－控除額]が330万円を超え695万円以下 20％－42.75万円
						else if (3300000 < source6_ && source6_ <= 6950000)
						{
							source7_ = source6_ * 0.2m - 4275000 * 0.1m;
						}
						//[(1)－控除額]が695万円を超え900万円以下 23％－63.6万円
						else if (6950000 < source6_ && source6_ <= 9000000)
						{
							source7_ = source6_ * 0.23m - 6360000 * 0.1m;
						}
						//[(1)－控除額]が900万円を超え1,800万円以下 33％－153.6万円
						else if (9000000 < source6_ && source6_ <= 18000000)
						{
							source7_ = source6_ * 0.33m - 15360000 * 0.1m;
						}
						//[(1)－控除額]が1,800万円を超え4,000万円以下 40％－279.6万円
						else if (18000000 < source6_ && source6_ <= 40000000)
						{
							source7_ = source6_ * 0.4m - 27960000 * 0.1m;
						}
						//[(1)－控除額]が4,000万円を超える 45％－479.6万円
						else if (40000000 < source6_)
						{
							source7_ = source6_ * 0.45m - 47960000 * 0.1m;
						}

						//算出所得税額（復興特別所得税を含む）
						row_.C32 = Utility.RoundDown(source7_ * 1.021m, 0);
					}


					if(Utility.DataFieldInputCheck(row_.A_C33))
					{
						// C33 and C34 are 6% and 4% of source6_, each passed through RoundDown
						// with 2 as the second argument. They are written only when
						// DataFieldInputCheck accepts the cell's attribute.
						row_.C33 = Utility.RoundDown(source6_ * 0.06m, 2);
					}


					if(Utility.DataFieldInputCheck(row_.A_C34))
					{
						row_.C34 = Utility.RoundDown(source6_ * 0.04m, 2);
					}


					if(Utility.DataFieldInputCheck(row_.A_C52))
					{
						// C52 is C51 × 0.2042 passed through RoundDown, and it does not depend on
						// source6_.
						row_.C52 = Utility.RoundDown(row_.C51 * 0.2042m, 0);
					}


					// source10_ repeats the C101 formula with C51 in place of C31. It is 0 unless
					// C24 is 0 and C82 is 1.
					decimal source10_ = row_.C24 == 0 ? (row_.C82 == 1 ? row_.C51 - row_.C83 - row_.C99 : 0) : 0;

					decimal source11_ = 0;
					// This mirrors the source6_ calculation using C51 and source10_ instead of C31
					// and C101, and it feeds C53/C54.
					if(C24 && C82 && row_.C51 > row_.C83 && row_.C61 >= row_.C90 && row_.C83 != 0 && row_.C90 != 0)
					{
						decimal item1_ = Utility.NegativeToZero(source10_ / 2.0m);
						decimal item2_ = Utility.NegativeToZero(row_.C83 - row_.C100);

						source11_ = Utility.RoundDown(source10_ >= 0 ? item1_ + item2_ : Utility.NegativeToZero(row_.C83 - row_.C100 + source10_), 3);
					}
					else
					{
						source11_ = Utility.NegativeToZero(Utility.RoundDown((row_.C51 - row_.C60 * 10000.0m) / source5_, 3));
					}


					if(Utility.DataFieldInputCheck(row_.A_C53))
					{
						row_.C53 = Utility.RoundDown(source11_ * 0.06m, 2);
					}

					
					if(Utility.DataFieldInputCheck(row_.A_C54))
					{
						row_.C54 = Utility.RoundDown(source11_ * 0.04m, 2);
					}


					if(Utility.DataFieldInputCheck(row_.A_C80))
					{
						if(C24 && C82)
						{
							// The summary text combines the C83 amount formatted with thousands
							// separators, the C90 years and the start–end dates from C106/C84–C86
							// and C107/C87–C89. It ends with a newline, so the overlap text below
							// starts on its own line.
							row_.C80 = "特定 支払金額" + string.Format("{0:#,0}", row_.C83) + "円 勤続年数" + row_.C90 + "年(" + row_.C106 + row_.C84 + "." + row_.C85 + "." + row_.C86 + "～"  + row_.C107 + row_.C87 + "." + row_.C88 + "." + row_.C89 + ")" + Environment.NewLine;
							
							//重複勤続年数
							if(C91)
							{
								row_.C80 += "重複勤続年数" + row_.C98 + "年(" + row_.C108 + row_.C92 + "." + row_.C93 + "." + row_.C94 + "～" + row_.C109 + row_.C95 + "." + row_.C96 + "." + row_.C97 + ")";

								//障害者の場合
								if(row_.C25 != (byte)Toggle.ON)
								{
									row_.C80 += "　(障)";
								}
							}
							else if(row_.C25 != (byte)Toggle.ON)
							{
								row_.C80 += "(障)";
							}
						}
						else
						{
							row_.C80 = string.Empty;
						}
					}

					// C81 is recalculated on every pass from the three amount columns, whatever
					// the checkbox state.
					row_.C81 = row_.C31 + row_.C41 + row_.C51;

					row_.C104 = D["KKIHON_T_3_1_1"].S;
					row_.C105 = D["KKIHON_T_3_1_2"].S;


					//作成区分表示用
					row_.C22 = HoteiUtility.GetTeiseiKubunText(row_.C21, true);
					row_.C23 = HoteiUtility.GetTeiseikubunName(row_.C21, 1);
					row_.C122 = HoteiUtility.GetTeiseiKubunText(row_.C21, false);
					row_.C123 = HoteiUtility.GetTeiseikubunName(row_.C21, 2);

					//和暦番号
					row_.C62 = Utility.GengoNo(row_.C63);
					row_.C67 = Utility.GengoNo(row_.C68);
					row_.C162 = Utility.GengoNo(row_.C163);
					row_.C167 = Utility.GengoNo(row_.C168);

					// Like C104/C105 above, these copy header cells onto every row on each run.
					row_.C183 = D["KKIHON_T_3_1_3"].S;
					row_.C184 = D["KKIHON_T_3_1_4"].S;
                    //***** END *****

                    row_.EndEdit();
				}
			}
			catch(Exception e_)
			{
				throw e_;
			}
		}
	}
	
	/// <summary>
	/// 個別情報の集計
	/// </summary>
	public class CalculateTMESAI : ICalculate
	{
		/// <summary>
		/// ネームマスターフォーム名を返します
		/// </summary>
		public string FormName 
		{
			get {return "KOBETU1";}
		}

		/// <summary>
		/// 独自計算を実行
		/// </summary>
		/// <param name="D">DataManagerオブジェクト</param>
		/// <param name="eventArgs_">イベント引数</param>
		public void Calculate(DataManager D, EventArgs eventArgs_)
		{
			try
			{
				var k_KobetuJoho_ = D.T.Tables["KOBETU1"];	//個別情報
				var k_KobetuJohoRows_ = k_KobetuJoho_.Rows.Count;	//行の数
				
				//計算結果テーブル
				var tmesai1_ = new decimal[18, 4];


				/***** 「個別情報」の処理 START ******/
				for(var curNo_ = 0; curNo_ < k_KobetuJohoRows_; curNo_++)
				{
					//行を取得
					var row_ = k_KobetuJoho_.Rows[curNo_] as DB.KOBETU1Row;

					row_.BeginEdit();

					//***** 計算処理 *****
					tmesai1_[0, 0] += row_.C141;
					// Grid row r sums C141+r, C161+r, C191+r and C231+r for r from 0 to 12. Rows
					// 13–17 skip 154/174/204/244 and continue from C155/C175/C205/C245. Columns
					// 0–3 always map to the base +0, +20, +50 and +90 column groups.
					tmesai1_[0, 1] += row_.C161;
					tmesai1_[0, 2] += row_.C191;
					tmesai1_[0, 3] += row_.C231;
					tmesai1_[1, 0] += row_.C142;
					tmesai1_[1, 1] += row_.C162;
					tmesai1_[1, 2] += row_.C192;
					tmesai1_[1, 3] += row_.C232;
					tmesai1_[2, 0] += row_.C143;
					tmesai1_[2, 1] += row_.C163;
					tmesai1_[2, 2] += row_.C193;
					tmesai1_[2, 3] += row_.C233;
					tmesai1_[3, 0] += row_.C144;
					tmesai1_[3, 1] += row_.C164;
					tmesai1_[3, 2] += row_.C194;
					tmesai1_[3, 3] += row_.C234;
					tmesai1_[4, 0] += row_.C145;
					tmesai1_[4, 1] += row_.C165;
					tmesai1_[4, 2] += row_.C195;
					tmesai1_[4, 3] += row_.C235;
					tmesai1_[5, 0] += row_.C146;
					tmesai1_[5, 1] += row_.C166;
					tmesai1_[5, 2] += row_.C196;
					tmesai1_[5, 3] += row_.C236;
					tmesai1_[6, 0] += row_.C147;
					tmesai1_[6, 1] += row_.C167;
					tmesai1_[6, 2] += row_.C197;
					tmesai1_[6, 3] += row_.C237;
					tmesai1_[7, 0] += row_.C148;
					tmesai1_[7, 1] += row_.C168;
					tmesai1_[7, 2] += row_.C198;
					tmesai1_[7, 3] += row_.C238;
					tmesai1_[8, 0] += row_.C149;
					tmesai1_[8, 1] += row_.C169;
					tmesai1_[8, 2] += row_.C199;
					tmesai1_[8, 3] += row_.C239;
					tmesai1_[9, 0] += row_.C150;
					tmesai1_[9, 1] += row_.C170;
					tmesai1_[9, 2] += row_.C200;
					tmesai1_[9, 3] += row_.C240;
					tmesai1_[10, 0] += row_.C151;
					tmesai1_[10, 1] += row_.C171;
					tmesai1_[10, 2] += row_.C201;
					tmesai1_[10, 3] += row_.C241;
					tmesai1_[11, 0] += row_.C152;
					tmesai1_[11, 1] += row_.C172;
					tmesai1_[11, 2] += row_.C202;
					tmesai1_[11, 3] += row_.C242;
					tmesai1_[12, 0] += row_.C153;
					tmesai1_[12, 1] += row_.C173;
					tmesai1_[12, 2] += row_.C203;
					tmesai1_[12, 3] += row_.C243;
					tmesai1_[13, 0] += row_.C155;
					tmesai1_[13, 1] += row_.C175;
					tmesai1_[13, 2] += row_.C205;
					tmesai1_[13, 3] += row_.C245;
					tmesai1_[14, 0] += row_.C156;
					tmesai1_[14, 1] += row_.C176;
					tmesai1_[14, 2] += row_.C206;
					tmesai1_[14, 3] += row_.C246;
					tmesai1_[15, 0] += row_.C157;
					tmesai1_[15, 1] += row_.C177;
					tmesai1_[15, 2] += row_.C207;
					tmesai1_[15, 3] += row_.C247;
					tmesai1_[16, 0] += row_.C158;
					tmesai1_[16, 1] += row_.C178;
					tmesai1_[16, 2] += row_.C208;
					tmesai1_[16, 3] += row_.C248;
					tmesai1_[17, 0] += row_.C159;
					tmesai1_[17, 1] += row_.C179;
					tmesai1_[17, 2] += row_.C209;
					tmesai1_[17, 3] += row_.C249;
					//***** END *****
					
					row_.EndEdit();
				}
				/***** 「個別情報」の処理 END ******/


				/***** 各計算結果を跳ねさせる START ******/
				for(var i_ = 1; i_ < 19; i_++)
				{
					for(var j_ = 1; j_ < 5; j_++)
					{
						// The indexes are 1-based in the cell names, so tmesai1_[0, 2] lands in
						// TMESAI_T_1_1_3. With no KOBETU1 rows, all 72 cells receive 0.
						D[string.Format("TMESAI_T_1_{0}_{1}", i_.ToString(), j_.ToString())].C = tmesai1_[i_ - 1, j_ - 1];
					}
				}
				/***** 各計算結果を跳ねさせる END ******/
			}
			catch(Exception e_)
			{
				throw e_;
			}
		}
	}


	/// <summary>
	/// ヘンカン
	/// </summary>
	public class ConvertHenkan
	{
		/// <summary>
		/// 実行
		/// </summary>
		/// <param name="D">DataManagerオブジェクト</param>
		/// <param name="isHenkan_">変換しない場合は false</param>
		public static void Execute(DataManager D, bool isHenkan_)
		{
			try
			{
				// The stored version is read before X_Version is overwritten on the next lines, so
				// Henkan1 receives the value the data was saved with.
				string X_Version_ = D["X_Version"].S;

				// These stamps are written before the conversion steps run, so the data carries
				// the current edition, ban, version and Saved status even though Henkan1–3 follow.
				D["X_Nendo"].SS = D.Edition.ToString();
				D["X_Ban"].SS = D.Ban.ToString();
				D["X_Version"].SS = D.Version.ToString();
				D["X_STATUS"].SS = DataStatusType.Saved.ToString();


				//ヘンカン１
				Henkan1(D, X_Version_, isHenkan_);

				//ヘンカン２
				Henkan2(D);

				//ヘンカン３
				Henkan3(D);
			}
			catch
			{
				throw;
			}
		}


		/// <summary>
		/// ヘンカン１
		/// </summary>
		/// <param name="D">DataManagerオブジェクト</param>
		/// <param name="X_Version_">バージョン</param>
		/// <param name="isHenkan_">変換しない場合は false</param>
		private static void Henkan1(DataManager D, string X_Version_, bool isHenkan_)
		{
			// The finally block clears D.T.Relations whether or not the steps below throw.
			try
			{
				int X_NENBUN_ = D["X_NENBUN"].I;
				// KKIHON_T_1_1_19 is derived only from whether KKIHON_T_1_1_4 is zero.
				D["KKIHON_T_1_1_19"].SS = D["KKIHON_T_1_1_4"].I == 0 ? "0" : "1";

				//***** 源泉徴収簿 *****
				var ksitype1_ = D.T.Tables["KSITYO1"];
				DataRow @ksitype1row_;

				for(var i = 0; i < ksitype1_.Rows.Count; i++)
				{
					@ksitype1row_ = ksitype1_.Rows[i];
					@ksitype1row_.BeginEdit();

					// Every KSITYO1 row gets C66 = 1 and C67 = 0. A_C64 is locked only for rows
					// whose C63 is Toggle.ON, and the flag is not unlocked otherwise.
					@ksitype1row_["C66"] = 1;

					@ksitype1row_["C67"] = 0;


					if((byte)@ksitype1row_["C63"] == (byte)Toggle.ON)
					{
						@ksitype1row_["A_C64"] = (byte)DKControl.KeiSanFlg.KeisanSinai;
					}


					@ksitype1row_.EndEdit();
				}
				//***** END *****


				ksitype1_ = D.T.Tables["KSYAIN1"];

				for(var i = 0; i < ksitype1_.Rows.Count; i++)
				{
					@ksitype1row_ = ksitype1_.Rows[i];
					@ksitype1row_.BeginEdit();

					// On every KSYAIN1 row, C24 is emptied and locked, and C41 is zeroed.
					@ksitype1row_["C24"] = string.Empty;
					@ksitype1row_["A_C24"] = (byte)DKControl.KeiSanFlg.KeisanSinai;

					@ksitype1row_["C41"] = 0;

					@ksitype1row_.EndEdit();
				}
				//***** END *****


				//***** 個別情報 *****
				ksitype1_ = D.T.Tables["KOBETU2"];

				//金額をカンマ区切り付きの文字列に変換する。
				for(var i = 0; i < ksitype1_.Rows.Count; i++)
				{
					@ksitype1row_ = ksitype1_.Rows[i];
					@ksitype1row_.BeginEdit();


					// The array is rebuilt for each row, but the column list is fixed at eleven
					// columns.
					string[] columnString = new string[]{"C1501", "C1521", "C1541", "C1561", "C1581", "C1601", "C1621", "C1641", "C1661", "C1681", "C1701" };

					//列をループ
					foreach(string item in columnString )
					{
						if (@ksitype1row_[item].ToString() != string.Empty)
						{
							decimal val = 0;

							// decimal.TryParse with its default style accepts group separators, so
							// a value already formatted as "1,234" parses again and stays the
							// same. Text that does not parse becomes empty, and so does 0, because
							// "#,#" prints nothing for zero.
							@ksitype1row_[item] = decimal.TryParse(@ksitype1row_[item].ToString(), out val) ? val.ToString("#,#") : string.Empty;
						}
						else
						{
							@ksitype1row_[item] = string.Empty;
						}
					}

					// Only a KeisanSinai flag is switched to Keisanzumi, and any other flag value
					// is left as is.
					if((byte)@ksitype1row_["A_C428"] == (byte)DKControl.KeiSanFlg.KeisanSinai)
					{
						@ksitype1row_["A_C428"] = (byte)DKControl.KeiSanFlg.Keisanzumi;
					}
					

					@ksitype1row_.EndEdit();
				}
				//***** END *****


				if(D["KKIHON_T_1_1_4"].I != 0)
				{
					// This step runs only when KKIHON_T_1_1_4 is nonzero, the same condition that
					// sets KKIHON_T_1_1_19 to "1" above.
					ksitype1_ = D.T.Tables["KOBETU5"];

					for(var i = 0; i < ksitype1_.Rows.Count; i++)
					{
						@ksitype1row_ = ksitype1_.Rows[i];
						@ksitype1row_.BeginEdit();
						@ksitype1row_["A_C1014"] = (byte)DKControl.KeiSanFlg.KeisanSinai;
						@ksitype1row_.EndEdit();
					}
				}
				//***** END *****


				
				ksitype1_ = D.T.Tables["KOBETU6"];

				for(var i = 0; i < ksitype1_.Rows.Count; i++)
				{
					@ksitype1row_ = ksitype1_.Rows[i];
					@ksitype1row_.BeginEdit();

					// Rows are marked NyuryokuIhou only when X_NENBUN is 29 or lower and C1061 is
					// Toggle.ON, and no other rows are changed.
					if (X_NENBUN_ <= 29 && (byte)@ksitype1row_["C1061"] == (byte)Toggle.ON)
					{
						@ksitype1row_["A_C1076"] = (byte)DKControl.KeiSanFlg.NyuryokuIhou;
					}


					@ksitype1row_.EndEdit();
				}
				//***** END *****



				if(isHenkan_)
				{
                    ksitype1_ = D.T.Tables["TAISYK1"];

					for(var i = 0; i < ksitype1_.Rows.Count; i++)
					{
						@ksitype1row_ = ksitype1_.Rows[i];
						@ksitype1row_.BeginEdit();
						// Every TAISYK1 row's C25 is overwritten with 1, but only when the caller
						// asks for conversion.
						@ksitype1row_["C25"] = 1;		
						@ksitype1row_.EndEdit();
					}
				}
				//***** END *****


				ksitype1_ = D.T.Tables["KSITYO1"];
				// DKIHON_T_1_1_3 takes C64 from the first KSITYO1 row in VIEWIDX order that has
				// C63 = '1' and a non-empty C64. It becomes empty when no row qualifies.
				var ksitorow_ = ksitype1_.Select("C63 = '1' AND C64 <> ''", "VIEWIDX");
				D["DKIHON_T_1_1_3"].SS = ksitorow_.Length > 0 ? ksitorow_[0]["C64"].ToString() : string.Empty;
				//***** END *****
			}
			catch
			{
				throw;
			}
			finally
			{
				//***** プログラムで他フォームへセットする子テーブルのクリア *****
				D.T.Relations.Clear();
				//***** END *****
			}
		}



		/// <summary>
		/// ヘンカン２
		/// </summary>
		/// <param name="D">更新対象DataSetオブジェクト</param>
		private static void Henkan2(DataManager D)
		{
			try
			{
				//***** 扶養控除、配偶者控除チェック *****

				DataRow[] C_KOBETU2_ = D.T.Tables["KOBETU2"].Select(string.Empty, "VIEWIDX");
				// Both row sets are taken in VIEWIDX order and shared by the two check calls that
				// follow.
				DataRow[] C_KOBETU5_ = D.T.Tables["KOBETU5"].Select(string.Empty, "VIEWIDX");

				Table_KOBETU.InputKafuCheckExecute(C_KOBETU2_, C_KOBETU5_, D, false);
				//***** END *****


				Table_KOBETU.InputKinroCheckExecute(C_KOBETU2_, C_KOBETU5_, D, false);
				//***** END *****

				//***** 退職金の行がないときは初期行を作成 *****
				if (D.T.Tables["TAISYK1"].Rows.Count == 0)
				{
					// This step guarantees TAISYK1 has at least one row, because one row is
					// created and given defaults when the table is empty. Existing rows are left
					// untouched.
					D.CreateInitDBRows("TAISYK1", 1);
					Table_TAISYK_0.DefaultValueSetProc(D);
				}
					
				//***** END *****

			}
			catch
			{
				throw;
			}
		}



		/// <summary>
		/// ヘンカン３
		/// </summary>
		/// <param name="D">更新対象DataSetオブジェクト</param>
		private static void Henkan3(DataManager D)
		{

		}



		/// <summary>
		/// 「年調なしへ」名称の取得
		/// </summary>
		/// <param name="VIEWIDX_"></param>
		/// <param name="D"></param>
		/// <returns></returns>
		private static string NentyokubunName(int VIEWIDX_, DataManager D)
		{
			string retVal_ = string.Empty;

			try
			{
				var sd1_3 = D.T.Tables["KOBETU2"].Select(@"VIEWIDX = " + VIEWIDX_.ToString());

				if(sd1_3.Length == 0)
				{
					return retVal_;
				}

				// Only the first KOBETU2 row with the given VIEWIDX is read.
				var kubun_ = (byte)sd1_3[0]["C401"];

				switch(kubun_)
				{
					case (byte)DKControl.EnteiTaisyoSoufu.Kouran:
						retVal_ = "甲欄";
						break;

					case (byte)DKControl.EnteiTaisyoSoufu.Kouranenchouki:
						retVal_ = "甲欄（年調なし）";
						break;
				
					case (byte)DKControl.EnteiTaisyoSoufu.Otsuran:
						retVal_ = "乙欄";
						break;

					case (byte)DKControl.EnteiTaisyoSoufu.Heiran:
						retVal_ = "丙欄";
						break;
				}
			}
			catch {}

			// An empty string is returned when no row matches, when C401 matches none of the four
			// cases, or when any exception occurs, including a failed cast.
			return retVal_;
		}
		#region tekiyoushuusei



		/// <summary>
		/// listの入力チェック
		/// </summary>
		/// <param name="row_"></param>
		/// <param name="cell_"></param>
		/// <param name="length_"></param>
		/// <param name="str_"></param>
		/// <returns></returns>
		private static string TekiyoCut(Row row_, Cell cell_, int length_, string str_)
		{
			try
			{
				// MaxInt is set on the cell before either return, so the limit stays on the cell
				// even when the string is returned unchanged.
				cell_.MaxInt = (short)length_;

				// Strings shorter than half the limit, rounded down, skip the check. Example: with
				// length_ = 20 the threshold is 10, so a 9-character string comes back unchanged
				// and a 10-character string goes through LimitInputCheckStr.
				if (str_.Length < Math.Floor((decimal)length_ * 0.5m))
				{
					return str_;
				}

				return row_.LimitInputCheckStr(cell_, str_);
			}
			catch (Exception)
			{
			}

			// Any exception inside the try yields an empty string rather than propagating.
			return "";
		}
		#endregion

	}
}
