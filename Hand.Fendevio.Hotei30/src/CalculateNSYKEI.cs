/*
 * Builds the NSYKEI form's monthly summary tables from three DataTables in D.T and writes them
 * into D's named cells. Calculate makes one pass per table. KOBETU1 rows feed ra20 when their
 * parent row's C401 is 3, and feed ra01, ra02 and ra05 otherwise; TAISYK1 rows feed ra03; GOTRAN1
 * rows feed ra04 and the per-category ra06_17. The arrays hold per-month counts, ranges and sums,
 * and are copied to cells keyed NSYKEI_T_{table}_{column}_{month} only after all three passes. The
 * arrays and key lists are local, so each call starts from zero.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hotei30
{
	/// <summary>
	/// Implements ICalculate for the form whose cell keys begin with the FormName value.
	/// </summary>
	public class CalculateNSYKEI : ICalculate
	{
		/// <summary>
		/// Marker in GOTRAN1's C311 column; rows carrying it are left out of both ra04 and ra06_17.
		/// </summary>
		const string NOPAY = "当年未払";

		#region ICalculate メンバ

		public string FormName
		{ get { return "NSYKEI"; } }

		/// <summary>
		/// Needs D.T to hold typed KOBETU1, TAISYK1 and GOTRAN1 tables, with each KOBETU1 row
		/// linked to a parent through R_KOBETU2. D must resolve every NSYKEI_T key built below;
		/// eventArgs_ is not read.
		/// </summary>
		public void Calculate(DataManager D, EventArgs eventArgs_)
		{
			try
			{
				//
				// T[-1]
				//
				DataTable table = D.T.Tables["KOBETU1"];
				DB.KOBETU1Row row;

				int rowCount = table.Rows.Count;
				// ra01 columns per month: 0/7 = smallest pair, 1/8 = largest pair, 2 = payee
				// count, 3 = salary, 4 = gensen, 5 = positive insure, 6 = negative insure.
				decimal[,] ra01 = new decimal[12, 9];
				// Per month taken from C114 to C118 for entries without the flag: 0/1 = smallest
				// and largest nofm, 2 = payee count, 3 = salary, 4 = gensen, 5/6 = positive and
				// negative insure.
				decimal[,] ra02 = new decimal[12, 7];
				decimal[,] ra20 = new decimal[12, 4];  // {r_jnk, r_genk, r_minus, r_plus}
				// Per TAISYK1 month: 0/1 = smallest and largest C13, 2 = payee count, 3 =
				// C31+C41+C51 total, 4 = C32+C42+C52 total.
				decimal[,] ra03 = new decimal[12, 5];
				// Per GOTRAN1 month for the one C304 category: 0/1 = smallest and largest C302, 2
				// = distinct key count, 3 = C309 total, 4 = C310 total.
				decimal[,] ra04 = new decimal[12, 5];
				// Same layout as ra02, but only for entries whose flag column is 1.
				decimal[,] ra05 = new decimal[12, 7];
				// Indexed by [C306 category 0-11, month, slot]: slot 0 = presence flag, 1 =
				// distinct key count, 2 = C309 total, 3 = C310 total.
				decimal[,,] ra06_17 = new decimal[12, 12, 4];
				for (int q = 0; q < rowCount; q++)
				{
					row = table.Rows[q] as DB.KOBETU1Row;
					row.BeginEdit();

					// A parent C401 of 3 sends all twelve months of the row into ra20 totals only,
					// with no count or range. Any other value feeds ra01, ra02 and ra05 instead.
					if ((byte)row.GetParentRow("R_KOBETU2")["C401"] == 3) // 専従者控除
					{
						for (int m = 0; m < 12; m++)
						{
							decimal salary = 0;
							decimal gensen = 0;
							decimal insure = 0;
							// Month index m picks one column from each run: salary from C141 to
							// C152, gensen from C231 to C242, insure from C271 to C282.
							switch (m.ToString())
							{
								case "0":
									salary = row.C141;
									gensen = row.C231;
									insure = row.C271;
									break;
								case "1":
									salary = row.C142;
									gensen = row.C232;
									insure = row.C272;
									break;
								case "2":
									salary = row.C143;
									gensen = row.C233;
									insure = row.C273;
									break;
								case "3":
									salary = row.C144;
									gensen = row.C234;
									insure = row.C274;
									break;
								case "4":
									salary = row.C145;
									gensen = row.C235;
									insure = row.C275;
									break;
								case "5":
									salary = row.C146;
									gensen = row.C236;
									insure = row.C276;
									break;
								case "6":
									salary = row.C147;
									gensen = row.C237;
									insure = row.C277;
									break;
								case "7":
									salary = row.C148;
									gensen = row.C238;
									insure = row.C278;
									break;
								case "8":
									salary = row.C149;
									gensen = row.C239;
									insure = row.C279;
									break;
								case "9":
									salary = row.C150;
									gensen = row.C240;
									insure = row.C280;
									break;
								case "10":
									salary = row.C151;
									gensen = row.C241;
									insure = row.C281;
									break;
								case "11":
									salary = row.C152;
									gensen = row.C242;
									insure = row.C282;
									break;
							}
							if (m != 11)
							{
								ra20[m, 0] += salary;
								ra20[m, 1] += gensen;
								ra20[m, 2] += (insure > 0) ? insure : 0;
								// Negative insure keeps its sign in a column of its own, so
								// ra20[m, 3] never rises above zero.
								ra20[m, 3] += (insure < 0) ? insure : 0;
							}
							else
							{
								ra20[m, 0] += salary;
								ra20[m, 1] += gensen;
								ra20[m, 2] += (insure > 0) ? insure : 0;
								ra20[m, 3] += (insure < 0) ? insure : 0;
								//
								ra20[m, 0] += row.C153;
								ra20[m, 1] += row.C243;
								ra20[m, 2] += (row.C283 > 0) ? row.C283 : 0;
								ra20[m, 3] += (row.C283 < 0) ? row.C283 : 0;
							}
						} // for m
					} // if 専従者控除

					else
					{ // 専従者控除でない場合
						//----------------------------------------------
						// 上表作成 全体 -- 第一表 RA01,RA02
						//----------------------------------------------
						for (int cnt = 0; cnt < 12; cnt++)
						{
							// kishi and shuryo form the row's two-part key for the month, taken
							// from C101 to C112 and C119 to C130. They only take part in the range
							// when salary is nonzero.
							int kishi = 0;
							int shuryo = 0;
							int kishi_min, shuryo_max, sum;
							//
							decimal salary = 0;
							decimal gensen = 0;
							decimal insure = 0;

							switch (cnt.ToString())
							{
								case "0":
									kishi = row.C101;
									shuryo = row.C119;
									//
									salary = row.C141;
									gensen = row.C231;
									insure = row.C271;
									break;
								case "1":
									kishi = row.C102;
									shuryo = row.C120;
									//
									salary = row.C142;
									gensen = row.C232;
									insure = row.C272;
									break;
								case "2":
									kishi = row.C103;
									shuryo = row.C121;
									//
									salary = row.C143;
									gensen = row.C233;
									insure = row.C273;
									break;
								case "3":
									kishi = row.C104;
									shuryo = row.C122;
									//
									salary = row.C144;
									gensen = row.C234;
									insure = row.C274;
									break;
								case "4":
									kishi = row.C105;
									shuryo = row.C123;
									//
									salary = row.C145;
									gensen = row.C235;
									insure = row.C275;
									break;
								case "5":
									kishi = row.C106;
									shuryo = row.C124;
									//
									salary = row.C146;
									gensen = row.C236;
									insure = row.C276;
									break;
								case "6":
									kishi = row.C107;
									shuryo = row.C125;
									//
									salary = row.C147;
									gensen = row.C237;
									insure = row.C277;
									break;
								case "7":
									kishi = row.C108;
									shuryo = row.C126;
									//
									salary = row.C148;
									gensen = row.C238;
									insure = row.C278;
									break;
								case "8":
									kishi = row.C109;
									shuryo = row.C127;
									//
									salary = row.C149;
									gensen = row.C239;
									insure = row.C279;
									break;
								case "9":
									kishi = row.C110;
									shuryo = row.C128;
									//
									salary = row.C150;
									gensen = row.C240;
									insure = row.C280;
									break;
								case "10":
									kishi = row.C111;
									shuryo = row.C129;
									//
									salary = row.C151;
									gensen = row.C241;
									insure = row.C281;
									break;
								case "11":
									kishi = row.C112;
									shuryo = row.C130;
									//
									salary = row.C152;
									gensen = row.C242;
									insure = row.C282;
									break;
							}

							// Months 0 to 10 have one set of columns; December (cnt 11) has a
							// second set as well, handled in the else branch.
							if (cnt != 11)  // 中核
							{
								if (salary != 0)
								{
									// The month's first payee sets both the smallest and the
									// largest pair, since there is nothing yet to compare against.
									if (ra01[cnt, 2] == 0)
									{
										ra01[cnt, 7] = kishi;
										ra01[cnt, 0] = shuryo;
										ra01[cnt, 8] = kishi;
										ra01[cnt, 1] = shuryo;
									}
									else
									{
										// Pairs are compared as one number made by joining both
										// parts as two-digit text, so the first part ranks first:
										// (3,15) gives 315 and (4,2) gives 402. With a min of 315
										// and a max of 402, a new (2,30) = 230 replaces the min,
										// while (3,20) = 320 changes neither.
										kishi_min = int.Parse(ra01[cnt, 7].ToString("00") + ra01[cnt, 0].ToString("00"));
										shuryo_max = int.Parse(ra01[cnt, 8].ToString("00") + ra01[cnt, 1].ToString("00"));
										sum = int.Parse(kishi.ToString("00") + shuryo.ToString("00"));
										//
										if (kishi_min > sum)
										{
											ra01[cnt, 7] = kishi;
											ra01[cnt, 0] = shuryo;
										}
										if (shuryo_max < sum)
										{
											ra01[cnt, 8] = kishi;
											ra01[cnt, 1] = shuryo;
										}
									}
									// Counts rows with nonzero salary for the month; the same
									// count is the first-payee test above.
									ra01[cnt, 2]++;
								}
								// Amounts are added even when salary is 0, so gensen and insure
								// from non-paying rows still reach the totals.
								ra01[cnt, 3] += salary;
								ra01[cnt, 4] += gensen;
								ra01[cnt, 5] += (insure > 0) ? insure : 0;
								ra01[cnt, 6] += (insure < 0) ? insure : 0;
							}

							else // 12月
							{
								// When both the regular December salary and C153 are nonzero, the
								// row is counted once. Both its regular pair and its C113/C131
								// pair can still widen the range.
								if (salary != 0 && row.C153 != 0)
								{
									if (ra01[cnt, 2] == 0)
									{
										ra01[cnt, 7] = kishi;
										ra01[cnt, 0] = shuryo;
										ra01[cnt, 8] = kishi;
										ra01[cnt, 1] = shuryo;
									}
									else
									{
										kishi_min = int.Parse(ra01[cnt, 7].ToString("00") + ra01[cnt, 0].ToString("00"));
										shuryo_max = int.Parse(ra01[cnt, 8].ToString("00") + ra01[cnt, 1].ToString("00"));
										sum = int.Parse(kishi.ToString("00") + shuryo.ToString("00"));
										//
										if (kishi_min > sum)
										{
											ra01[cnt, 7] = kishi;
											ra01[cnt, 0] = shuryo;
										}
										if (shuryo_max < sum)
										{
											ra01[cnt, 8] = kishi;
											ra01[cnt, 1] = shuryo;
										}
									}

									// Re-read after the first comparison so the second pair is
									// tested against the range as just updated.
									kishi_min = int.Parse(ra01[cnt, 7].ToString("00") + ra01[cnt, 0].ToString("00"));
									shuryo_max = int.Parse(ra01[cnt, 8].ToString("00") + ra01[cnt, 1].ToString("00"));
									kishi = row.C113;
									shuryo = row.C131;
									sum = int.Parse(kishi.ToString("00") + shuryo.ToString("00"));
									//
									if (kishi_min > sum)
									{
										ra01[cnt, 7] = kishi;
										ra01[cnt, 0] = shuryo;
									}
									if (shuryo_max < sum)
									{
										ra01[cnt, 8] = kishi;
										ra01[cnt, 1] = shuryo;
									}
									ra01[cnt, 2]++;
								}

								else if (salary != 0 || row.C153 != 0)
								{
									if (row.C153 != 0)
									{
										kishi = row.C113;
										shuryo = row.C131;
									}

									if (ra01[cnt, 2] == 0)
									{
										ra01[cnt, 7] = kishi;
										ra01[cnt, 0] = shuryo;
										ra01[cnt, 8] = kishi;
										ra01[cnt, 1] = shuryo;
									}
									else
									{
										kishi_min = int.Parse(ra01[cnt, 7].ToString("00") + ra01[cnt, 0].ToString("00"));
										shuryo_max = int.Parse(ra01[cnt, 8].ToString("00") + ra01[cnt, 1].ToString("00"));
										sum = int.Parse(kishi.ToString("00") + shuryo.ToString("00"));
										//
										if (kishi_min > sum)
										{
											ra01[cnt, 7] = kishi;
											ra01[cnt, 0] = shuryo;
										}
										if (shuryo_max < sum)
										{
											ra01[cnt, 8] = kishi;
											ra01[cnt, 1] = shuryo;
										}
									}
									ra01[cnt, 2]++;
								}
								ra01[cnt, 3] += salary;
								ra01[cnt, 4] += gensen;
								ra01[cnt, 5] += (insure > 0) ? insure : 0;
								ra01[cnt, 6] += (insure < 0) ? insure : 0;

								// The second December set is summed whether or not it had a payee,
								// just like the regular amounts.
								ra01[cnt, 3] += row.C153;
								ra01[cnt, 4] += row.C243;
								ra01[cnt, 5] += (row.C283 > 0) ? row.C283 : 0;
								ra01[cnt, 6] += (row.C283 < 0) ? row.C283 : 0;
							} //12月
						} //for month

						//----------------------------------------------
						// 上表作成 給与所得のあるもの
						//----------------------------------------------
						for (int c = 0; c < 5; c++)
						{
							// Each KOBETU1 row has five further entries, c = 0 to 4, each with its
							// own month (C114 to C118), nofm (C132 to C136), amounts and flag
							// column (C311 to C315).
							int month = 0;
							int nofm = 0;
							decimal salary = 0;
							decimal gensen = 0;
							decimal insure = 0;
							bool z32 = false;

							switch (c.ToString())
							{
								case "0":
									month = row.C114;
									nofm = row.C132;
									//
									salary = row.C155;
									gensen = row.C245;
									insure = row.C285;
									z32 = (row.C311 == 1);
									break;
								case "1":
									month = row.C115;
									nofm = row.C133;
									//
									salary = row.C156;
									gensen = row.C246;
									insure = row.C286;
									z32 = (row.C312 == 1);
									break;
								case "2":
									month = row.C116;
									nofm = row.C134;
									//
									salary = row.C157;
									gensen = row.C247;
									insure = row.C287;
									z32 = (row.C313 == 1);
									break;
								case "3":
									month = row.C117;
									nofm = row.C135;
									//
									salary = row.C158;
									gensen = row.C248;
									insure = row.C288;
									z32 = (row.C314 == 1);
									break;
								case "4":
									month = row.C118;
									nofm = row.C136;
									//
									salary = row.C159;
									gensen = row.C249;
									insure = row.C289;
									z32 = (row.C315 == 1);
									break;
							}

							// Entries whose month is outside 1 to 12 are dropped entirely, amounts
							// included.
							if (1 <= month && month <= 12)
							{
								// A flag value of 1 routes the entry to ra05 and any other value
								// routes it to ra02; both arrays use the same layout.
								if (z32)
								{
									if (salary != 0)
									{
										// A zero count means this is the month's first payee, so
										// nofm is stored as-is. After that, the stored bound is
										// combined with nofm through Utility.Smallest or
										// Utility.Biggest.
										ra05[month - 1, 0] = (ra05[month - 1, 2] != 0) ? Utility.Smallest((decimal)ra05[month - 1, 0], nofm) : nofm;
										ra05[month - 1, 1] = (ra05[month - 1, 2] != 0) ? Utility.Biggest((decimal)ra05[month - 1, 1], nofm) : nofm;
										ra05[month - 1, 2]++;
									}
									ra05[month - 1, 3] += salary;
									ra05[month - 1, 4] += gensen;
									ra05[month - 1, 5] += (insure > 0) ? insure : 0;
									ra05[month - 1, 6] += (insure < 0) ? insure : 0;
								}

								else
								{
									if (salary != 0)
									{
										ra02[month - 1, 0] = (ra02[month - 1, 2] != 0) ? Utility.Smallest((decimal)ra02[month - 1, 0], nofm) : nofm;
										ra02[month - 1, 1] = (ra02[month - 1, 2] != 0) ? Utility.Biggest((decimal)ra02[month - 1, 1], nofm) : nofm;
										ra02[month - 1, 2]++;
									}
									ra02[month - 1, 3] += salary;
									ra02[month - 1, 4] += gensen;
									ra02[month - 1, 5] += (insure > 0) ? insure : 0;
									ra02[month - 1, 6] += (insure < 0) ? insure : 0;
								}

							} // if 1 to 12

						} // for c
					} // if 専従者控除でない場合
					row.EndEdit();
				}

				//
				// 表３作成
				//
				table = D.T.Tables["TAISYK1"];
				rowCount = table.Rows.Count;
				for (int n = 0; n < rowCount; n++)
				{
					DB.TAISYK1Row row2 = table.Rows[n] as DB.TAISYK1Row;
					row2.BeginEdit();
					// C12 is the month and C13 the value ranged in ra03; rows with a month outside
					// 1 to 12 are skipped.
					int k = row2.C12;
					int h = row2.C13;

					if (1 <= k && k <= 12)
					{
						// A row counts as a payee when any of C31, C41 or C51 is nonzero; the
						// three amount pairs are summed into single columns either way.
						if (row2.C31 != 0 || row2.C41 != 0 || row2.C51 != 0)
						{
							ra03[k - 1, 0] = (ra03[k - 1, 2] != 0) ? Utility.Smallest((decimal)ra03[k - 1, 0], h) : h;
							ra03[k - 1, 1] = (ra03[k - 1, 2] != 0) ? Utility.Biggest((decimal)ra03[k - 1, 1], h) : h;
							ra03[k - 1, 2]++;
						}
						ra03[k - 1, 3] += (row2.C31 + row2.C41 + row2.C51);
						ra03[k - 1, 4] += (row2.C32 + row2.C42 + row2.C52);
					}
					row2.EndEdit();
				}

				//
				// 表４作成
				//
				table = D.T.Tables["GOTRAN1"];
				rowCount = table.Rows.Count;
				// Keys already counted for ra04 and ra06_17. A payee appearing on several rows
				// adds one to the count but adds all of its amounts to the sums.
				List<string> list_p1 = new List<string>();
				List<string> list_p2 = new List<string>();
				for (int s = 0; s < rowCount; s++)
				{
					DB.GOTRAN1Row row3 = table.Rows[s] as DB.GOTRAN1Row;
					row3.BeginEdit();
					int month = row3.C301;
					int amount = row3.C302;
					// code is month plus C303; code2 also carries the C306 category, so the same
					// C303 is counted once per category and month.
					string code = month.ToString() + "***" + row3.C303;
					string code2 = row3.C306 + "***" + month.ToString() + "***" + row3.C303;
					bool w = false;

					//1													
					if (1 <= month && month <= 12 &&
						 row3.C304 == "２ 弁護士・税理士等" &&
						 row3.C311 != NOPAY)
					{
						// Only rows with nonzero C309 enter the range and the count. The range
						// takes the amount from every such row, even one with a repeated key.
						if (row3.C309 != 0)
						{
							ra04[month - 1, 0] = (ra04[month - 1, 2] != 0) ? Utility.Smallest((decimal)ra04[month - 1, 0], amount) : amount;
							ra04[month - 1, 1] = (ra04[month - 1, 2] != 0) ? Utility.Biggest((decimal)ra04[month - 1, 1], amount) : amount;

							w = false;
							foreach (string str in list_p1)
							{
								if (str == code) { w = true; break; }
							}

							if (!w)
							{
								ra04[month - 1, 2]++;
								list_p1.Add(code);
							}
						}
						ra04[month - 1, 3] += row3.C309;
						ra04[month - 1, 4] += row3.C310;
					}

					//2	
					if (1 <= month && month <= 12)
					{
						// The C304 filter above does not apply here: any row with a month in range
						// and a listed C306 category feeds ra06_17, including a row just counted
						// in ra04.
						int k = 0;
						switch (row3.C306)
						{
							case "01 原稿料、著作権の使用料、放送謝金等":
								k = 0;
								break;
							case "02 診療報酬":
								k = 1;
								break;
							case "03 職業野球の選手等の報酬・料金":
								k = 2;
								break;
							case "04 職業拳闘家の報酬":
								k = 3;
								break;
							case "05 外交員等の報酬・料金":
								k = 4;
								break;
							case "06 映画、演劇の俳優等の報酬・料金":
								k = 5;
								break;
							case "07 芸能人の役務の提供を内容とする事業を行う個人の報酬・料金":
								k = 6;
								break;
							case "08 ホステス等の報酬・料金":
								k = 7;
								break;
							case "21 役務提供についての契約金":
								k = 8;
								break;
							case "31 広告宣伝のための賞金":
								k = 9;
								break;
							case "32 個人馬主が受ける競馬の賞金":
								k = 10;
								break;
							case "81 法人の馬主が受ける競馬の賞金":
								k = 11;
								break;
							// A C306 text not listed here sends the loop straight on to the next
							// GOTRAN1 row.
							default:
								continue;
						}

						if (row3.C311 != NOPAY)
						{
							// Slot 0 only marks that the category has an entry this month; it
							// decides later whether the label is written.
							ra06_17[k, month - 1, 0] = 1;

							if (row3.C309 != 0)
							{
								w = false;
								foreach (string str in list_p2)
								{
									if (str == code2) { w = true; break; }
								}

								if (!w)
								{
									ra06_17[k, month - 1, 1]++;
									list_p2.Add(code2);
								}
							}
							ra06_17[k, month - 1, 2] += row3.C309;
							ra06_17[k, month - 1, 3] += row3.C310;
						}
					}
					row3.EndEdit();
				}

				//
				// T[0] 作成
				//
				for (int i = 0; i < 12; i++)
				{
					for (int j = 0; j < 9; j++)
					{
						// ra01 column j goes to cell column j + 1; for example, ra01[0, 2], the
						// January payee count, goes to NSYKEI_T_1_3_1.
						D[string.Format("NSYKEI_T_1_{0}_{1}", j + 1, i + 1)].C = ra01[i, j];
					}
				}

				for (int i = 0; i < 12; i++)
				{
					for (int j = 0; j < 7; j++)
					{
						D[string.Format("NSYKEI_T_2_{0}_{1}", j + 1, i + 1)].C = ra02[i, j];
					}
				}

				for (int i = 0; i < 12; i++)
				{
					for (int j = 0; j < 4; j++)
					{
						// ra20 columns are offset by 4, so its four columns land in cell columns 4
						// to 7; for example, ra20[11, 0] goes to NSYKEI_T_20_4_12.
						D[string.Format("NSYKEI_T_20_{0}_{1}", j + 4, i + 1)].C = ra20[i, j];
					}
				}

				for (int i = 0; i < 12; i++)
				{
					for (int j = 0; j < 5; j++)
					{
						D[string.Format("NSYKEI_T_3_{0}_{1}", j + 1, i + 1)].C = ra03[i, j];
					}
				}

				for (int i = 0; i < 12; i++)
				{
					for (int j = 0; j < 5; j++)
					{
						D[string.Format("NSYKEI_T_4_{0}_{1}", j + 1, i + 1)].C = ra04[i, j];
					}
				}

				for (int i = 0; i < 12; i++)
				{
					for (int j = 0; j < 7; j++)
					{
						D[string.Format("NSYKEI_T_5_{0}_{1}", j + 1, i + 1)].C = ra05[i, j];
					}
				}

				string kf = "";
				for (int i = 0; i < 12; i++)
				{
					for (int j = 0; j < 12; j++)
					{
						for (int k = 0; k < 4; k++)
						{
							// Categories become tables 6 to 17. For example, category 1 in March
							// (j = 2) writes its slot 1 count to NSYKEI_T_7_2_3.
							kf = string.Format("NSYKEI_T_{0}_{1}_{2}", i + 6, k + 1, j + 1);
							// Slot 0 is written as text: the category label when flagged and an
							// empty string otherwise. Slots 1 to 3 are written as numbers.
							if (k == 0)
							{
								if (ra06_17[i, j, k] == 1)
								{
									// These labels repeat the C306 texts mapped to i in the
									// GOTRAN1 pass, so an index and its label must change
									// together.
									switch (i.ToString())
									{
										case "0":
											D[kf].S = "01 原稿料、著作権の使用料、放送謝金等";
											break;
										case "1":
											D[kf].S = "02 診療報酬";
											break;
										case "2":
											D[kf].S = "03 職業野球の選手等の報酬・料金";
											break;
										case "3":
											D[kf].S = "04 職業拳闘家の報酬";
											break;
										case "4":
											D[kf].S = "05 外交員等の報酬・料金";
											break;
										case "5":
											D[kf].S = "06 映画、演劇の俳優等の報酬・料金";
											break;
										case "6":
											D[kf].S = "07 芸能人の役務の提供を内容とする事業を行う個人の報酬・料金";
											break;
										case "7":
											D[kf].S = "08 ホステス等の報酬・料金";
											break;
										case "8":
											D[kf].S = "21 役務提供についての契約金";
											break;
										case "9":
											D[kf].S = "31 広告宣伝のための賞金";
											break;
										case "10":
											D[kf].S = "32 個人馬主が受ける競馬の賞金";
											break;
										case "11":
											D[kf].S = "81 法人の馬主が受ける競馬の賞金";
											break;
									}
								}
								else
								{
									D[kf].S = "";
								}
							}
							else
							{
								D[kf].C = ra06_17[i, j, k];
							}
						}
					}
				}
			} // try

			catch (Exception e)
			{
				throw e;
			}

		}

		#endregion
	} // class
} // namespace
