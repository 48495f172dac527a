using System;
using System.Data;
using System.Linq;
using Hand.Fendevio.Lambda;
using DB = Hand.Fendevio.Hotei30.DB;

namespace Hand.Fendevio.Hotei30
{
	/// <summary>
	/// 帳票の計算処理を行うクラスです。
	/// </summary>
	public partial class CalculateGHOTEI1 : ICalculate {

		/// <summary>
		/// 帳票の計算処理を行います。
		/// </summary>
		/// <param name="D">
		/// 様式に対応するデータマネージャーオブジェクト
		/// </param>
		private void MukoCalculate(DataManager D)
		{
			//再計算対応
			try {
				// Every accumulator below is changed only with += or ++, so the totals depend on
				// the starting values in place when this call returns; a second run without that
				// reset would add onto the first run's figures.
				Clear();
				
				//【総括表】無効事由のチェックの集計処理です。
				workRows = D.T.Tables["KOBETU6"].Select("","VIEWIDX");
				// The Select above, with an empty filter and "VIEWIDX" as the sort, returns every
				// KOBETU6 row in VIEWIDX order. workRows and workCount are reused by each later
				// pass.
				workCount = workRows.Length;
				for (int i = 0; i < workCount; i++)
				{
					rowKOBETU6 = workRows[i] as DB.KOBETU6Row;
					// The KOBETU7 row is dereferenced below with no null check, so each KOBETU6
					// row needs a KOBETU7 partner with the same VIEWIDX. The KOBETU2 and KOBETU1
					// rows are read only in case 3.
					rowKOBETU7 = FindKobetu7Row(D, rowKOBETU6.VIEWIDX.ToString());
					rowKOBETU2 = FindKobetu2Row(D, rowKOBETU6.VIEWIDX.ToString());
					rowKOBETU1 = FindKobetu1Row(D, rowKOBETU6.VIEWIDX.ToString());

					//総括表1(２) 無効　[無効]　２つ以上該当する場合がある が、１として集計する。
					if (rowKOBETU7.C1200=="無　効") {
						if (rowKOBETU7.C1206!=0) GHOTEI_T_2_1_7++;
						GHOTEI_T_2_1_8 += rowKOBETU7.C1206;
						GHOTEI_T_2_1_9 += rowKOBETU7.C1210;
					}
					//総括表(3)(6) 無効　[無効]

					switch (rowKOBETU6.C1051) {
						// Only C1051 values 1 and 3 add anything, because there is no default
						// case. In each branch, C1302 "丙欄" rows feed the _5/_6 pair, and every
						// other row feeds the counts and the _3/_4 pair.
						case 1://内訳書提出有
							switch(rowKOBETU7.C1302){
								// 丙欄 rows add amounts only, net of C1299 and C1301, and no count.
								// With C1206 = 1000 and C1299 = 300, 700 goes into _5. A row can
								// add a negative net, which is handled only after the loop.
								case "丙欄":
									// [(36)-無効(行５)の(丙欄)1-5 - 無効(行５)の(丙欄)1-7 - 無効(行５)の(丙欄)1-9]
									GHOTEI_T_2_1_5 += rowKOBETU7.C1206 - rowKOBETU7.C1299;
									// [(37)-無効(行５)の(丙欄)1-6 - 無効(行５)の(丙欄)1-8 - 無効(行５)の(丙欄)2-0]
									GHOTEI_T_2_1_6 += rowKOBETU7.C1210 - rowKOBETU7.C1301;
									break;
								// _1 counts rows with nonzero C1206. _2 counts the subset of those
								// whose C1210 is zero. The two amounts use the same net-of-C1299
								// and net-of-C1301 rule as the 丙欄 branch, but they go into the
								// _3/_4 pair.
								default:
									// １　(総括表3) 無効者の数
									GHOTEI_T_2_1_1 += rowKOBETU7.C1206 == 0 ? 0 :1;
									// ２　(総括表3) 年少者の　うち該当者の数
									GHOTEI_T_2_1_2 += (rowKOBETU7.C1206 != 0 && rowKOBETU7.C1210 == 0) ? 1 : 0;
									// ３　(総括表3) 年少者を除く　所得の合計額
									GHOTEI_T_2_1_3 += rowKOBETU7.C1206 - rowKOBETU7.C1299;
									// ４　(総括表3) 年少者の　所得の合計額
									GHOTEI_T_2_1_4 += rowKOBETU7.C1210 - rowKOBETU7.C1301;
									break;
							}
							break;
						// In this branch the void count depends on C1066 of the KOBETU6 row,
						// not on C1206 as in case 1, so a row with zero income can still be
						// counted there.
						case 3: //補完決定　その他の場合
							// Same split as case 1, but the results go into the _A fields, which
							// are later combined with the case-1 fields.
							switch (rowKOBETU7.C1302) {
								case "丙欄":
									// [(41)-無効(行５)の(丙欄)8-5 - 無効(行５)の(丙欄)8-7 - 無効(行５)の(丙欄)8-9]
									GHOTEI_T_2_1_5_A += rowKOBETU7.C1206 - rowKOBETU7.C1299;
									// [(42)-無効(行５)の(丙欄)8-6 - 無効(行５)の(丙欄)8-8 - 無効(行５)の(丙欄)9-0]
									GHOTEI_T_2_1_6_A += rowKOBETU7.C1210 - rowKOBETU7.C1301;
									break;
								// _1_A counts on KOBETU6.C1066 being zero. _2_B counts rows with
								// nonzero C1206, nonzero C1066 and zero C1070, and it is
								// subtracted from _2_A when cell 32_1_2 is written.
								default:
									// ７　(「９ 補完決定等に関する調書」の該当の有無が「有」の場合)
									// 　無効者数　補完決定
									GHOTEI_T_2_1_1_A += rowKOBETU6.C1066 == 0 ? 1 :0;
									// ８　(「９ 補完決定等に関する調書」の該当の有無が「有」の場合
									// 　うち年少者数　補完決定
									GHOTEI_T_2_1_2_A += (rowKOBETU7.C1206 != 0 && rowKOBETU7.C1210 == 0) ? 1 : 0;
									// ９　年少者を除く 補完決定等の税額（6月1日以降決定・更正等に係る年分の合計表）		
									GHOTEI_T_2_1_2_B += (rowKOBETU7.C1206 != 0 && rowKOBETU6.C1066 != 0 && rowKOBETU6.C1070==0) ? 1 : 0;
									// The net amounts use the same formula as in case 1, so the
									// _3_A/_4_A pair lines up with _3/_4 in the final sums.
									GHOTEI_T_2_1_3_A += rowKOBETU7.C1206 - rowKOBETU7.C1299;
									GHOTEI_T_2_1_4_A += rowKOBETU7.C1210 - rowKOBETU7.C1301;
									break;
							}
							
							// ※　改正があって
							if (rowKOBETU2.C401 == 3) {
								//今年が修正後だったので、去年は修正前
								// １０　申告のあった者
								//補完決定のマイナス
								GHOTEI_T_2_1_5_B += rowKOBETU6.C1066 - rowKOBETU1.C326;
								// Both branches add KOBETU6.C1066 minus KOBETU1.C326 and
								// KOBETU6.C1070 minus KOBETU1.C327; the C401 test only picks the
								// target pair. The _5_B/_6_B pair goes through NegativeToZero
								// after the loop. The _3_B/_4_B pair is only added into the
								// grouped sums of cells 32_1_3 and 32_1_4. With C1066 = 4000 and
								// C326 = 6000, -2000 is added to whichever pair is picked.
								GHOTEI_T_2_1_6_B += rowKOBETU6.C1070 - rowKOBETU1.C327;
							} else {
								//今年は修正前だった
								// １０　申告のあった者
								//補完決定のマイナス
								GHOTEI_T_2_1_3_B  += rowKOBETU6.C1066 - rowKOBETU1.C326;
								GHOTEI_T_2_1_4_B  += rowKOBETU6.C1070 - rowKOBETU1.C327;
							}
							break;
					}
				}
				//#3850 場合によっては
				GHOTEI_T_2_1_5	= GHOTEI_T_2_1_5.NegativeToZero();
				GHOTEI_T_2_1_5_A= GHOTEI_T_2_1_5_A.NegativeToZero();
				GHOTEI_T_2_1_5_B = GHOTEI_T_2_1_5_B.NegativeToZero();
				GHOTEI_T_2_1_6	= GHOTEI_T_2_1_6.NegativeToZero();
				GHOTEI_T_2_1_6_A= GHOTEI_T_2_1_6_A.NegativeToZero();
				GHOTEI_T_2_1_6_B = GHOTEI_T_2_1_6_B.NegativeToZero();

				//総括表(4)(7) 無効　[無効]
				D["GHOTEI_T_32_1_1"].C = GHOTEI_T_2_1_1 + GHOTEI_T_2_1_1_A;
				// Branch-3 young-person count minus the _2_B subset. With _2 = 2, _2_A = 3 and
				// _2_B = 1, the cell gets 2 + (3 - 1) = 4.
				D["GHOTEI_T_32_1_2"].C = GHOTEI_T_2_1_2 + (GHOTEI_T_2_1_2_A - GHOTEI_T_2_1_2_B);
				D["GHOTEI_T_32_1_7"].C = GHOTEI_T_2_1_7;
				D["GHOTEI_T_32_1_8"].C = GHOTEI_T_2_1_8;
				D["GHOTEI_T_32_1_9"].C = GHOTEI_T_2_1_9;
				//総括表(5)(8) 無効　[無効] 総括表１行目
				//補完の方がマイナスだった時
				D["GHOTEI_T_32_1_5"].C = GHOTEI_T_2_1_5 + (GHOTEI_T_2_1_5_A - GHOTEI_T_2_1_5_B);
				D["GHOTEI_T_32_1_6"].C = GHOTEI_T_2_1_6 + (GHOTEI_T_2_1_6_A - GHOTEI_T_2_1_6_B);
				//（６）　１０，（３）　１１
				D["GHOTEI_T_32_1_3"].C = (GHOTEI_T_2_1_3 	+ GHOTEI_T_2_1_5 	).NegativeToZero() + ((GHOTEI_T_2_1_3_A + GHOTEI_T_2_1_5_A).NegativeToZero() - (GHOTEI_T_2_1_3_B + GHOTEI_T_2_1_5_B).NegativeToZero());
				D["GHOTEI_T_32_1_4"].C = (GHOTEI_T_2_1_4 	+ GHOTEI_T_2_1_6 	).NegativeToZero() + ((GHOTEI_T_2_1_4_A + GHOTEI_T_2_1_6_A).NegativeToZero() - (GHOTEI_T_2_1_4_B + GHOTEI_T_2_1_6_B).NegativeToZero());

			
				//総括表2-2 対象年分の所得税　非　該当者　その他の事由
				//補完決定がどの角度からきても総括表考慮
				workRows = D.T.Tables["TAISYK1"].Select("", "VIEWIDX");
				// The TAISYK1 pass uses the same empty filter and VIEWIDX order. workSum and
				// workSum2 are reused from the first pass but overwritten on every row.
				workCount = workRows.Length;
				for (int i = 0; i < workCount; i++)
				{
					rowTAISYK = workRows[i] as DB.TAISYK1Row;
					// workSum (C131, C141, C151) drives the counts and the first amount. workSum2
					// (C132, C142, C152) is the second amount. workSum3 and workSum4 (C31…C52) are
					// read only in case 3, where they are subtracted.
					workSum = rowTAISYK.C131 + rowTAISYK.C141 + rowTAISYK.C151;
					workSum2 = rowTAISYK.C132 + rowTAISYK.C142 + rowTAISYK.C152;
					workSum3 = rowTAISYK.C31 + rowTAISYK.C41 + rowTAISYK.C51;
					workSum4 = rowTAISYK.C32 + rowTAISYK.C42 + rowTAISYK.C52;

					if (rowTAISYK.C123 =="無　効")
					{
						GHOTEI_T_3_1_4 += workSum == 0 ? 0 : 1;
						GHOTEI_T_3_1_5 += workSum;
						GHOTEI_T_3_1_6 += workSum2;
					}
					switch ( rowTAISYK.C21 ) {
					case 1:
						// Counts one per row with a nonzero workSum. Rows with a zero workSum add
						// nothing to the count or to either amount.
						GHOTEI_T_3_1_1 += workSum == 0 ? 0 : 1;
						GHOTEI_T_3_1_2 += workSum;
						GHOTEI_T_3_1_3 += workSum2;
						break;
					case 3:
						// Here the count goes up when the earlier sum workSum3 is zero, which is
						// the reverse of the test in case 1. The amounts are the current sums
						// minus the earlier ones.
						GHOTEI_T_3_1_1_A += workSum3 == 0 ? 1 : 0;
						GHOTEI_T_3_1_2_A += workSum - workSum3;
						GHOTEI_T_3_1_3_A += workSum2 - workSum4;
						break;
					default:
						break;
					}
				}
				D["GHOTEI_T_33_1_1"].C = GHOTEI_T_3_1_1 + GHOTEI_T_3_1_1_A;
				D["GHOTEI_T_33_1_2"].C = GHOTEI_T_3_1_2 + GHOTEI_T_3_1_2_A;
				D["GHOTEI_T_33_1_3"].C = GHOTEI_T_3_1_3 + GHOTEI_T_3_1_3_A;
				D["GHOTEI_T_33_1_4"].C = GHOTEI_T_3_1_4;
				D["GHOTEI_T_33_1_5"].C = GHOTEI_T_3_1_5;
				D["GHOTEI_T_33_1_6"].C = GHOTEI_T_3_1_6;


				//総括表3-1 支払調書 
				//補完決定がどの角度からきても支払調書考慮
				workRows = D.T.Tables["HOUSYU1"].Select("", "VIEWIDX");
				// For each HOUSYU1 row, six lines are checked (j = 1 to 6), and each line's label
				// picks one of eight categories.
				workCount = workRows.Length;
				for (int i = 0; i < workCount; i++)
				{
					// The three flag arrays are created fresh for each row, one slot per category
					// (index 0 to 7). A row therefore adds at most 1 to any category count,
					// however many of its lines carry that category.
					bool[] Jushun = new bool[8];
					bool[] Kosetsu = new bool[8];
					bool[] Houjin = new bool[8];
					rowHOUSYU = workRows[i] as DB.HOUSYU1Row;

					#region 支払調書毎の集計
					// j builds the column names: "C2" + j + "0" is the label, "C2" + j + "4" the
					// amount and "C2" + j + "6" the tax; for j = 3 these are C230, C234 and C236.
					// The (decimal) unboxing throws if a column holds DBNull or another type.
					for (int j = 1; j <= 6; j++)
					{
						//名称が１～８じゃなかったらやめる
						switch (rowHOUSYU["C2" + j + "0"].ToString())
						{
							case "１ 原稿料・作曲料等":
								//無効事由　調書
								if (rowHOUSYU.C207 == "無　効")
								{
									if ((decimal)rowHOUSYU["C2" + j +"4"] != 0)
									{
										Jushun[0] = true;
									}
									//金額
									GHOTEI_T_4_3_1 += (decimal)rowHOUSYU["C2" + j +"4"];
									//所得税額
									GHOTEI_T_4_4_1 += (decimal)rowHOUSYU["C2" + j +"6"];
								}
								// A flag is set only for a nonzero amount and a C272 of exactly
								// "個人" or "法人". The _A amounts are added whatever C272 holds.
								if (rowHOUSYU.C101 == 1)
								{
									if ((decimal)rowHOUSYU["C2" + j + "4"] != 0 && rowHOUSYU.C272 == "個人")
									{
										Kosetsu[0] = true;
									}
									if ((decimal)rowHOUSYU["C2" + j + "4"] != 0 && rowHOUSYU.C272 == "法人")
									{
										Houjin[0] = true;
									}
									GHOTEI_T_4_3_1_A += (decimal)rowHOUSYU["C2" + j + "4"];
									GHOTEI_T_4_4_1_A += (decimal)rowHOUSYU["C2" + j + "6"];
								}
								if (rowHOUSYU.C101==3)
								{
									GHOTEI_T_4_3_1_B += (decimal)rowHOUSYU["C2" + j + "4"];
									GHOTEI_T_4_4_1_B += (decimal)rowHOUSYU["C2" + j + "6"];
								}
								break;
							// Same pattern as category 1, using slot 1 and the _2 fields. Each of
							// the following cases shifts both the slot and the field suffix by
							// one.
							case "２ 弁護士・税理士等":
								if (rowHOUSYU.C207 == "無　効")
								{
									if ((decimal)rowHOUSYU["C2" + j + "4"] != 0)
									{
										Jushun[1] = true;
									}
									GHOTEI_T_4_3_2 += (decimal)rowHOUSYU["C2" + j + "4"];
									GHOTEI_T_4_4_2 += (decimal)rowHOUSYU["C2" + j + "6"];
								}
								if (rowHOUSYU.C101 == 1)
								{
									if ((decimal)rowHOUSYU["C2" + j + "4"] != 0 && rowHOUSYU.C272 == "個人")
									{
										Kosetsu[1] = true;
									}
									if ((decimal)rowHOUSYU["C2" + j + "4"] != 0 && rowHOUSYU.C272 == "法人")
									{
										Houjin[1] = true;
									}
									GHOTEI_T_4_3_2_A += (decimal)rowHOUSYU["C2" + j + "4"];
									GHOTEI_T_4_4_2_A += (decimal)rowHOUSYU["C2" + j + "6"];
								}
								if (rowHOUSYU.C101 == 3)
								{
									GHOTEI_T_4_3_2_B += (decimal)rowHOUSYU["C2" + j + "4"];
									GHOTEI_T_4_4_2_B += (decimal)rowHOUSYU["C2" + j + "6"];
								}
								break;
							case "３ 社会保険診療報酬":
								if (rowHOUSYU.C207 == "無　効")
								{
									if ((decimal)rowHOUSYU["C2" + j + "4"] != 0)
									{
										Jushun[2] = true;
									}
									GHOTEI_T_4_3_3 += (decimal)rowHOUSYU["C2" + j + "4"];
									GHOTEI_T_4_4_3 += (decimal)rowHOUSYU["C2" + j + "6"];
								}
								if (rowHOUSYU.C101 == 1)
								{
									if ((decimal)rowHOUSYU["C2" + j + "4"] != 0 && rowHOUSYU.C272 == "個人")
									{
										Kosetsu[2] = true;
									}
									if ((decimal)rowHOUSYU["C2" + j + "4"] != 0 && rowHOUSYU.C272 == "法人")
									{
										Houjin[2] = true;
									}
									GHOTEI_T_4_3_3_A += (decimal)rowHOUSYU["C2" + j + "4"];
									GHOTEI_T_4_4_3_A += (decimal)rowHOUSYU["C2" + j + "6"];
								}
								if (rowHOUSYU.C101 == 3)
								{
									GHOTEI_T_4_3_3_B += (decimal)rowHOUSYU["C2" + j + "4"];
									GHOTEI_T_4_4_3_B += (decimal)rowHOUSYU["C2" + j + "6"];
								}
								break;
							case "４ 野球選手・外交員等":
								if (rowHOUSYU.C207 == "無　効")
								{
									if ((decimal)rowHOUSYU["C2" + j + "4"] != 0)
									{
										Jushun[3] = true;
									}
									GHOTEI_T_4_3_4 += (decimal)rowHOUSYU["C2" + j + "4"];
									GHOTEI_T_4_4_4 += (decimal)rowHOUSYU["C2" + j + "6"];
								}
								if (rowHOUSYU.C101 == 1)
								{
									if ((decimal)rowHOUSYU["C2" + j + "4"] != 0 && rowHOUSYU.C272 == "個人")
									{
										Kosetsu[3] = true;
									}
									if ((decimal)rowHOUSYU["C2" + j + "4"] != 0 && rowHOUSYU.C272 == "法人")
									{
										Houjin[3] = true;
									}
									GHOTEI_T_4_3_4_A += (decimal)rowHOUSYU["C2" + j + "4"];
									GHOTEI_T_4_4_4_A += (decimal)rowHOUSYU["C2" + j + "6"];
								}
								if (rowHOUSYU.C101 == 3)
								{
									GHOTEI_T_4_3_4_B += (decimal)rowHOUSYU["C2" + j + "4"];
									GHOTEI_T_4_4_4_B += (decimal)rowHOUSYU["C2" + j + "6"];
								}
								break;
							case "５ 芸能等の出演等":
								if (rowHOUSYU.C207 == "無　効")
								{
									if ((decimal)rowHOUSYU["C2" + j + "4"] != 0)
									{
										Jushun[4] = true;
									}
									GHOTEI_T_4_3_5 += (decimal)rowHOUSYU["C2" + j + "4"];
									GHOTEI_T_4_4_5 += (decimal)rowHOUSYU["C2" + j + "6"];
								}
								if (rowHOUSYU.C101 == 1)
								{
									if ((decimal)rowHOUSYU["C2" + j + "4"] != 0 && rowHOUSYU.C272 == "個人")
									{
										Kosetsu[4] = true;
									}
									if ((decimal)rowHOUSYU["C2" + j + "4"] != 0 && rowHOUSYU.C272 == "法人")
									{
										Houjin[4] = true;
									}
									GHOTEI_T_4_3_5_A += (decimal)rowHOUSYU["C2" + j + "4"];
									GHOTEI_T_4_4_5_A += (decimal)rowHOUSYU["C2" + j + "6"];
								}
								if (rowHOUSYU.C101 == 3)
								{
									GHOTEI_T_4_3_5_B += (decimal)rowHOUSYU["C2" + j + "4"];
									GHOTEI_T_4_4_5_B += (decimal)rowHOUSYU["C2" + j + "6"];
								}
								break;
							case "６ ホステス等":
								if (rowHOUSYU.C207 == "無　効")
								{
									if ((decimal)rowHOUSYU["C2" + j + "4"] != 0)
									{
										Jushun[5] = true;
									}
									GHOTEI_T_4_3_6 += (decimal)rowHOUSYU["C2" + j + "4"];
									GHOTEI_T_4_4_6 += (decimal)rowHOUSYU["C2" + j + "6"];
								}
								if (rowHOUSYU.C101 == 1)
								{
									if ((decimal)rowHOUSYU["C2" + j + "4"] != 0 && rowHOUSYU.C272 == "個人")
									{
										Kosetsu[5] = true;
									}
									if ((decimal)rowHOUSYU["C2" + j + "4"] != 0 && rowHOUSYU.C272 == "法人")
									{
										Houjin[5] = true;
									}
									GHOTEI_T_4_3_6_A += (decimal)rowHOUSYU["C2" + j + "4"];
									GHOTEI_T_4_4_6_A += (decimal)rowHOUSYU["C2" + j + "6"];
								}
								if (rowHOUSYU.C101 == 3)
								{
									GHOTEI_T_4_3_6_B += (decimal)rowHOUSYU["C2" + j + "4"];
									GHOTEI_T_4_4_6_B += (decimal)rowHOUSYU["C2" + j + "6"];
								}
								break;
							case "７ 契約金":
								if (rowHOUSYU.C207 == "無　効")
								{
									if ((decimal)rowHOUSYU["C2" + j + "4"] != 0)
									{
										Jushun[6] = true;
									}
									GHOTEI_T_4_3_7 += (decimal)rowHOUSYU["C2" + j + "4"];
									GHOTEI_T_4_4_7 += (decimal)rowHOUSYU["C2" + j + "6"];
								}
								if (rowHOUSYU.C101 == 1)
								{
									if ((decimal)rowHOUSYU["C2" + j + "4"] != 0 && rowHOUSYU.C272 == "個人")
									{
										Kosetsu[6] = true;
									}
									if ((decimal)rowHOUSYU["C2" + j + "4"] != 0 && rowHOUSYU.C272 == "法人")
									{
										Houjin[6] = true;
									}
									GHOTEI_T_4_3_7_A += (decimal)rowHOUSYU["C2" + j + "4"];
									GHOTEI_T_4_4_7_A += (decimal)rowHOUSYU["C2" + j + "6"];
								}
								if (rowHOUSYU.C101 == 3)
								{
									GHOTEI_T_4_3_7_B += (decimal)rowHOUSYU["C2" + j + "4"];
									GHOTEI_T_4_4_7_B += (decimal)rowHOUSYU["C2" + j + "6"];
								}
								break;
							// The else-if here acts the same as the separate ifs in the other
							// cases, because C101 cannot equal 1 and 3 at once.
							case "８ 賞金":
								if (rowHOUSYU.C207 == "無　効")
								{
									if ((decimal)rowHOUSYU["C2" + j + "4"] != 0)
									{
										Jushun[7] = true;
									}
									GHOTEI_T_4_3_8 += (decimal)rowHOUSYU["C2" + j + "4"];
									GHOTEI_T_4_4_8 += (decimal)rowHOUSYU["C2" + j + "6"];
								}
								if (rowHOUSYU.C101 == 1)
								{
									if ((decimal)rowHOUSYU["C2" + j + "4"] != 0 && rowHOUSYU.C272 == "個人")
									{
										Kosetsu[7] = true;
									}
									if ((decimal)rowHOUSYU["C2" + j + "4"] != 0 && rowHOUSYU.C272 == "法人")
									{
										Houjin[7] = true;
									}
									GHOTEI_T_4_3_8_A += (decimal)rowHOUSYU["C2" + j + "4"];
									GHOTEI_T_4_4_8_A += (decimal)rowHOUSYU["C2" + j + "6"];
								}
								else if (rowHOUSYU.C101 == 3)
								{
									GHOTEI_T_4_3_8_B += (decimal)rowHOUSYU["C2" + j + "4"];
									GHOTEI_T_4_4_8_B += (decimal)rowHOUSYU["C2" + j + "6"];
								}
								break;
						}//スイッチ
						//この調書は
						//補完の時考慮
						if (rowHOUSYU.C101 == 3)
						{
							// For C101 = 3 rows, a second set of columns is read for every j, even
							// when the first switch matched nothing: "C1" + j + "1" is the label,
							// "C1" + j + "5" the amount and "C1" + j + "7" the tax (C121, C125 and
							// C127 for j = 2). These _C sums are subtracted from the _B sums
							// later.
							switch (rowHOUSYU["C1" + j + "1"].ToString())
							{
								case "１ 原稿料・作曲料等":
									GHOTEI_T_4_3_1_C += (decimal)rowHOUSYU["C1" + j + "5"];
									GHOTEI_T_4_4_1_C += (decimal)rowHOUSYU["C1" + j + "7"];
									break;
								case "２ 弁護士・税理士等":
									GHOTEI_T_4_3_2_C += (decimal)rowHOUSYU["C1" + j + "5"];
									GHOTEI_T_4_4_2_C += (decimal)rowHOUSYU["C1" + j + "7"];
									break;
								case "３ 社会保険診療報酬":
									GHOTEI_T_4_3_3_C += (decimal)rowHOUSYU["C1" + j + "5"];
									GHOTEI_T_4_4_3_C += (decimal)rowHOUSYU["C1" + j + "7"];
									break;
								case "４ 野球選手・外交員等":
									GHOTEI_T_4_3_4_C += (decimal)rowHOUSYU["C1" + j + "5"];
									GHOTEI_T_4_4_4_C += (decimal)rowHOUSYU["C1" + j + "7"];
									break;
								case "５ 芸能等の出演等":
									GHOTEI_T_4_3_5_C += (decimal)rowHOUSYU["C1" + j + "5"];
									GHOTEI_T_4_4_5_C += (decimal)rowHOUSYU["C1" + j + "7"];
									break;
								case "６ ホステス等":
									GHOTEI_T_4_3_6_C += (decimal)rowHOUSYU["C1" + j + "5"];
									GHOTEI_T_4_4_6_C += (decimal)rowHOUSYU["C1" + j + "7"];
									break;
								case "７ 契約金":
									GHOTEI_T_4_3_7_C += (decimal)rowHOUSYU["C1" + j + "5"];
									GHOTEI_T_4_4_7_C += (decimal)rowHOUSYU["C1" + j + "7"];
									break;
								case "８ 賞金":
									GHOTEI_T_4_3_8_C += (decimal)rowHOUSYU["C1" + j + "5"];
									GHOTEI_T_4_4_8_C += (decimal)rowHOUSYU["C1" + j + "7"];
									break;
							}
						}
					}//ループ
					#endregion
					#region 支払調書全体の集計
					//(1)
					if (rowHOUSYU.C101 == 3)
					{
						// Runs once per C101 = 3 row for each of the eight categories. The true
						// calls add into the 4_1 count fields and the false calls into the 4_2
						// count fields, the same rows that the 個人 and 法人 flags count into.
						GHOTEI_T_4_1_1_A += MukouSyukeiSub(D, "１ 原稿料・作曲料等",rowHOUSYU, true);
						GHOTEI_T_4_2_1_A += MukouSyukeiSub(D, "１ 原稿料・作曲料等",rowHOUSYU, false);
						GHOTEI_T_4_1_2_A += MukouSyukeiSub(D, "２ 弁護士・税理士等",rowHOUSYU, true);
						GHOTEI_T_4_2_2_A += MukouSyukeiSub(D, "２ 弁護士・税理士等",rowHOUSYU, false);
						GHOTEI_T_4_1_3_A += MukouSyukeiSub(D, "３ 社会保険診療報酬",rowHOUSYU, true);
						GHOTEI_T_4_2_3_A += MukouSyukeiSub(D, "３ 社会保険診療報酬",rowHOUSYU, false);
						GHOTEI_T_4_1_4_A += MukouSyukeiSub(D, "４ 野球選手・外交員等",rowHOUSYU, true);
						GHOTEI_T_4_2_4_A += MukouSyukeiSub(D, "４ 野球選手・外交員等",rowHOUSYU, false);
						GHOTEI_T_4_1_5_A += MukouSyukeiSub(D, "５ 芸能等の出演等",rowHOUSYU, true);
						GHOTEI_T_4_2_5_A += MukouSyukeiSub(D, "５ 芸能等の出演等",rowHOUSYU, false);
						GHOTEI_T_4_1_6_A += MukouSyukeiSub(D, "６ ホステス等",rowHOUSYU, true);
						GHOTEI_T_4_2_6_A += MukouSyukeiSub(D, "６ ホステス等",rowHOUSYU, false);
						GHOTEI_T_4_1_7_A += MukouSyukeiSub(D, "７ 契約金",rowHOUSYU, true);
						GHOTEI_T_4_2_7_A += MukouSyukeiSub(D, "７ 契約金",rowHOUSYU, false);
						GHOTEI_T_4_1_8_A += MukouSyukeiSub(D, "８ 賞金",rowHOUSYU, true);
						GHOTEI_T_4_2_8_A += MukouSyukeiSub(D, "８ 賞金",rowHOUSYU, false);
					}
					#endregion

					//関連集計に使う
					if (Kosetsu[0]) GHOTEI_T_4_1_1++;
					// Each set flag adds exactly 1 per row. Two lines labelled "２ 弁護士・税理士等" with
					// nonzero amounts on a 個人 row still add only 1 to GHOTEI_T_4_1_2.
					if (Kosetsu[1]) GHOTEI_T_4_1_2++;
					if (Kosetsu[2]) GHOTEI_T_4_1_3++;
					if (Kosetsu[3]) GHOTEI_T_4_1_4++;
					if (Kosetsu[4]) GHOTEI_T_4_1_5++;
					if (Kosetsu[5]) GHOTEI_T_4_1_6++;
					if (Kosetsu[6]) GHOTEI_T_4_1_7++;
					if (Kosetsu[7]) GHOTEI_T_4_1_8++;
					if (Houjin[0]) GHOTEI_T_4_2_1++;
					if (Houjin[1]) GHOTEI_T_4_2_2++;
					if (Houjin[2]) GHOTEI_T_4_2_3++;
					if (Houjin[3]) GHOTEI_T_4_2_4++;
					if (Houjin[4]) GHOTEI_T_4_2_5++;
					if (Houjin[5]) GHOTEI_T_4_2_6++;
					if (Houjin[6]) GHOTEI_T_4_2_7++;
					if (Houjin[7]) GHOTEI_T_4_2_8++;

					//(12)確認：{③無効金額の入った行ごとに判定}
					bool haveKosu1 = rowHOUSYU.C210!="" && rowHOUSYU.C214 != 0 && rowHOUSYU.C207=="無　効";
					bool haveKosu2 = rowHOUSYU.C220!="" && rowHOUSYU.C224 != 0 && rowHOUSYU.C207=="無　効";
					bool haveKosu3 = rowHOUSYU.C230!="" && rowHOUSYU.C234 != 0 && rowHOUSYU.C207=="無　効";
					bool haveKosu4 = rowHOUSYU.C240!="" && rowHOUSYU.C244 != 0 && rowHOUSYU.C207=="無　効";
					bool haveKosu5 = rowHOUSYU.C250!="" && rowHOUSYU.C254 != 0 && rowHOUSYU.C207=="無　効";
					bool haveKosu6 = rowHOUSYU.C260!="" && rowHOUSYU.C264 != 0 && rowHOUSYU.C207=="無　効";
					// Row 10 counts a row once if any category flag is set. Rows whose C272 is
					// neither "個人" nor "法人" are counted in neither total, but their per-line
					// amounts below are still added.
					if (rowHOUSYU.C272 == "個人") {
						for (int k = 0; k < Jushun.Length; k++) {
							if (Jushun[k]) {
								GHOTEI_T_4_1_10++;
								break;
							}
						}
					} else if (rowHOUSYU.C272 == "法人") {
						for (int k = 0; k < Jushun.Length; k++) {
							if (Jushun[k]) {
								GHOTEI_T_4_2_10++;
								break;
							}
						}
					}
					GHOTEI_T_4_3_10 += (haveKosu1 ? (rowHOUSYU.C214) : 0) + 
						(haveKosu2 ? (rowHOUSYU.C224) : 0) +
						(haveKosu3 ? (rowHOUSYU.C234) : 0) +
						(haveKosu4 ? (rowHOUSYU.C244) : 0) +
						(haveKosu5 ? (rowHOUSYU.C254) : 0) +
						(haveKosu6 ? (rowHOUSYU.C264) : 0) ;
					GHOTEI_T_4_4_10 += (haveKosu1 ? (rowHOUSYU.C216) : 0) +
						(haveKosu2 ? (rowHOUSYU.C226) : 0) +
						(haveKosu3 ? (rowHOUSYU.C236) : 0) +
						(haveKosu4 ? (rowHOUSYU.C246) : 0) +
						(haveKosu5 ? (rowHOUSYU.C256) : 0) +
						(haveKosu6 ? (rowHOUSYU.C266) : 0);
				}//ループ

				#region 支払調書全体の集計
				// Each count cell is the flag count plus the MukouSyukeiSub sum. Each amount cell
				// is _A + (_B - _C): with _A = 100000, _B = 50000 and _C = 70000 the cell gets
				// 80000.
				D["GHOTEI_T_34_1_1"].C = GHOTEI_T_4_1_1 + GHOTEI_T_4_1_1_A;
				D["GHOTEI_T_34_2_1"].C = GHOTEI_T_4_2_1 + GHOTEI_T_4_2_1_A;
				D["GHOTEI_T_34_3_1"].C = GHOTEI_T_4_3_1_A + (GHOTEI_T_4_3_1_B - GHOTEI_T_4_3_1_C);
				D["GHOTEI_T_34_4_1"].C = GHOTEI_T_4_4_1_A + (GHOTEI_T_4_4_1_B - GHOTEI_T_4_4_1_C);
				D["GHOTEI_T_34_1_2"].C = GHOTEI_T_4_1_2 + GHOTEI_T_4_1_2_A;
				D["GHOTEI_T_34_2_2"].C = GHOTEI_T_4_2_2 + GHOTEI_T_4_2_2_A;
				D["GHOTEI_T_34_3_2"].C = GHOTEI_T_4_3_2_A + (GHOTEI_T_4_3_2_B - GHOTEI_T_4_3_2_C);
				D["GHOTEI_T_34_4_2"].C = GHOTEI_T_4_4_2_A + (GHOTEI_T_4_4_2_B - GHOTEI_T_4_4_2_C);
				D["GHOTEI_T_34_1_3"].C = GHOTEI_T_4_1_3 + GHOTEI_T_4_1_3_A;
				D["GHOTEI_T_34_2_3"].C = GHOTEI_T_4_2_3 + GHOTEI_T_4_2_3_A;
				D["GHOTEI_T_34_3_3"].C = GHOTEI_T_4_3_3_A + (GHOTEI_T_4_3_3_B - GHOTEI_T_4_3_3_C);
				D["GHOTEI_T_34_4_3"].C = GHOTEI_T_4_4_3_A + (GHOTEI_T_4_4_3_B - GHOTEI_T_4_4_3_C);
				D["GHOTEI_T_34_1_4"].C = GHOTEI_T_4_1_4 + GHOTEI_T_4_1_4_A;
				D["GHOTEI_T_34_2_4"].C = GHOTEI_T_4_2_4 + GHOTEI_T_4_2_4_A;
				D["GHOTEI_T_34_3_4"].C = GHOTEI_T_4_3_4_A + (GHOTEI_T_4_3_4_B - GHOTEI_T_4_3_4_C);
				D["GHOTEI_T_34_4_4"].C = GHOTEI_T_4_4_4_A + (GHOTEI_T_4_4_4_B - GHOTEI_T_4_4_4_C);
				D["GHOTEI_T_34_1_5"].C = GHOTEI_T_4_1_5 + GHOTEI_T_4_1_5_A;
				D["GHOTEI_T_34_2_5"].C = GHOTEI_T_4_2_5 + GHOTEI_T_4_2_5_A;
				D["GHOTEI_T_34_3_5"].C = GHOTEI_T_4_3_5_A + (GHOTEI_T_4_3_5_B - GHOTEI_T_4_3_5_C);
				D["GHOTEI_T_34_4_5"].C = GHOTEI_T_4_4_5_A + (GHOTEI_T_4_4_5_B - GHOTEI_T_4_4_5_C);
				D["GHOTEI_T_34_1_6"].C = GHOTEI_T_4_1_6 + GHOTEI_T_4_1_6_A;
				D["GHOTEI_T_34_2_6"].C = GHOTEI_T_4_2_6 + GHOTEI_T_4_2_6_A;
				D["GHOTEI_T_34_3_6"].C = GHOTEI_T_4_3_6_A + (GHOTEI_T_4_3_6_B - GHOTEI_T_4_3_6_C);
				D["GHOTEI_T_34_4_6"].C = GHOTEI_T_4_4_6_A + (GHOTEI_T_4_4_6_B - GHOTEI_T_4_4_6_C);
				D["GHOTEI_T_34_1_7"].C = GHOTEI_T_4_1_7 + GHOTEI_T_4_1_7_A;
				D["GHOTEI_T_34_2_7"].C = GHOTEI_T_4_2_7 + GHOTEI_T_4_2_7_A;
				D["GHOTEI_T_34_3_7"].C = GHOTEI_T_4_3_7_A + (GHOTEI_T_4_3_7_B - GHOTEI_T_4_3_7_C);
				D["GHOTEI_T_34_4_7"].C = GHOTEI_T_4_4_7_A + (GHOTEI_T_4_4_7_B - GHOTEI_T_4_4_7_C);
				D["GHOTEI_T_34_1_8"].C = GHOTEI_T_4_1_8 + GHOTEI_T_4_1_8_A;
				D["GHOTEI_T_34_2_8"].C = GHOTEI_T_4_2_8 + GHOTEI_T_4_2_8_A;
				D["GHOTEI_T_34_3_8"].C = GHOTEI_T_4_3_8_A + (GHOTEI_T_4_3_8_B - GHOTEI_T_4_3_8_C);
				D["GHOTEI_T_34_4_8"].C = GHOTEI_T_4_4_8_A + (GHOTEI_T_4_4_8_B - GHOTEI_T_4_4_8_C);
				// The row-9 totals are read back from the category cells just written, so this
				// loop must stay after those assignments. The += relies on the _9 fields starting
				// from their reset values.
				for (int j = 1; j < 9; j++)
				{
					GHOTEI_T_4_1_9 += D["GHOTEI_T_34_1_" + j].C;
					GHOTEI_T_4_2_9 += D["GHOTEI_T_34_2_" + j].C;
					GHOTEI_T_4_3_9 += D["GHOTEI_T_34_3_" + j].C;
					GHOTEI_T_4_4_9 += D["GHOTEI_T_34_4_" + j].C;
				}
				D["GHOTEI_T_34_1_9"].C = GHOTEI_T_4_1_9;
				D["GHOTEI_T_34_2_9"].C = GHOTEI_T_4_2_9;
				D["GHOTEI_T_34_3_9"].C = GHOTEI_T_4_3_9;
				D["GHOTEI_T_34_4_9"].C = GHOTEI_T_4_4_9;
				D["GHOTEI_T_34_1_10"].C = GHOTEI_T_4_1_10;
				D["GHOTEI_T_34_2_10"].C = GHOTEI_T_4_2_10;
				D["GHOTEI_T_34_3_10"].C = GHOTEI_T_4_3_10;
				D["GHOTEI_T_34_4_10"].C = GHOTEI_T_4_4_10;
				#endregion
				
				#region 申告，修正，補完，更正，再更正の順
				//総括表4-1 申請
				workRows = D.T.Tables["SIYORY1"].Select("", "VIEWIDX");
				// For the SIYORY1 pass, workSum totals five columns (C125 to C165) and workSum2
				// the matching five (C25 to C65). workSum2 is subtracted only in case 3.
				workCount = workRows.Length;
				for (int i = 0; i < workCount; i++)
				{
					rowSIYORY = workRows[i] as DB.SIYORY1Row;
					workSum = rowSIYORY.C125 + rowSIYORY.C135 + rowSIYORY.C145 + rowSIYORY.C155 + rowSIYORY.C165;
					workSum2 = rowSIYORY.C25 + rowSIYORY.C35 + rowSIYORY.C45 + rowSIYORY.C55 + rowSIYORY.C65;
					//申告
					if (rowSIYORY.C119=="無　効") {
						GHOTEI_T_5_1_4 += workSum;
						// GHOTEI_T_7_2_2_B also collects C197 from YZRIUK1 rows and is written as
						// the yen figure of the 37_2_2 text.
						GHOTEI_T_7_2_2_B += rowSIYORY.C187;
					}
					switch(rowSIYORY.C17){
						case 1:
							GHOTEI_T_5_1_2 += workSum;
							// C187 goes into GHOTEI_T_7_1_2, which the YZRIUK1 and ASSENN1 passes
							// also add to. The combined value reaches cell 37_1_2 only after all
							// three passes.
							GHOTEI_T_7_1_2 += rowSIYORY.C187;
							break;
						case 3:
							GHOTEI_T_5_1_2_A += workSum - workSum2;
							GHOTEI_T_7_1_2_A += rowSIYORY.C187 - rowSIYORY.C87;
							break;
						default:
							break;
					}
				}
				// Cells 35_1_1 and 35_1_3 come from methods that take D, not from this loop's
				// accumulators.
				D["GHOTEI_T_35_1_1"].C = GHOTEI_T_35_1_1(D);
				D["GHOTEI_T_35_1_2"].C = GHOTEI_T_5_1_2 + GHOTEI_T_5_1_2_A;
				D["GHOTEI_T_35_1_3"].C = GHOTEI_T_35_1_3(D);
				D["GHOTEI_T_35_1_4"].C = GHOTEI_T_5_1_4;
				#endregion
				
				#region ６ 補完決定等に関する調書／修正申告書／死亡者の還付請求申告書
				//総括表5-1 補完決定等に関する調書 
				workRows = D.T.Tables["YZRIUK1"].Select("", "VIEWIDX");
				workCount = workRows.Length;
				for (int i = 0; i < workCount; i++)
				{
					rowYZRIUK = workRows[i] as DB.YZRIUK1Row;
					// For YZRIUK1, workSum and workSum2 cover three columns each, and C197 plays
					// the role that C187 plays in the SIYORY1 pass.
					workSum = rowYZRIUK.C130 + rowYZRIUK.C150 + rowYZRIUK.C170;
					workSum2 = rowYZRIUK.C30 + rowYZRIUK.C50 + rowYZRIUK.C70;
					//申告
					if (rowYZRIUK.C119=="無　効") {
						GHOTEI_T_6_1_4 += workSum;
						GHOTEI_T_7_2_2_B += rowYZRIUK.C197;
					}
					switch(rowYZRIUK.C17){
						case 1:
							GHOTEI_T_6_1_2 += workSum;
							GHOTEI_T_7_1_2 += rowYZRIUK.C197;
							break;
						case 3:
							//本来のこのフォームの集計
							//(３)この後(2)に足して請求行(１)とつきあわせる
							GHOTEI_T_6_1_2_A += workSum - workSum2;
							// Case 3 adds the difference C197 - C97 into the shared
							// GHOTEI_T_7_1_2_A, matching the C187 - C87 difference from SIYORY1.
							GHOTEI_T_7_1_2_A += rowYZRIUK.C197 - rowYZRIUK.C97;
							break;
						default:
							break;
					}
				}
				D["GHOTEI_T_36_1_1"].C = GHOTEI_T_36_1_1(D);
				D["GHOTEI_T_36_1_2"].C = GHOTEI_T_6_1_2 + GHOTEI_T_6_1_2_A;
				D["GHOTEI_T_36_1_3"].C = GHOTEI_T_36_1_3(D);
				D["GHOTEI_T_36_1_4"].C = GHOTEI_T_6_1_4;
				#endregion
				
				#region 7 死亡者
				//総括表6-1 死亡者の還付請求申告書 
				workRows = D.T.Tables["ASSENN1"].Select("", "VIEWIDX");
				workCount = workRows.Length;
				for (int i = 0; i < workCount; i++)
				{
					rowASSENN = workRows[i] as DB.ASSENN1Row;
					// For ASSENN1, workSum and workSum2 cover two columns each. These rows add
					// nothing to GHOTEI_T_7_2_2_B.
					workSum = rowASSENN.C126 + rowASSENN.C136;
					workSum2 = rowASSENN.C26 + rowASSENN.C36;
					//申告
					if (rowASSENN.C119=="無　効") {
						GHOTEI_T_7_1_4 += workSum;
					}
					switch(rowASSENN.C17){
						case 1:
							GHOTEI_T_7_1_2 += workSum;
							break;
						case 3:
							GHOTEI_T_7_1_2_A += workSum - workSum2;
							break;
						default:
							break;
					}
				}
				D["GHOTEI_T_37_1_1"].C = GetAssennPersonnel(D, 2);
				// This is the only place the shared 7_1_2 fields are written to a cell. It
				// therefore carries the SIYORY1 and YZRIUK1 amounts as well as the ASSENN1 sums.
				D["GHOTEI_T_37_1_2"].C = GHOTEI_T_7_1_2 + GHOTEI_T_7_1_2_A;
				D["GHOTEI_T_37_1_3"].C = GHOTEI_T_37_1_3(D);
				D["GHOTEI_T_37_1_4"].C = GHOTEI_T_7_1_4;
				GHOTEI_T_7_2_2_A = GHOTEI_T_37_2_2(D);
				// The text is written only when either part is nonzero, and otherwise set to "",
				// so no text from an earlier run is left behind. With 3 and 1234567 the "#,0"
				// format gives "外3人、1,234,567円".
				if (GHOTEI_T_7_2_2_A != 0 || GHOTEI_T_7_2_2_B != 0) {
					D["GHOTEI_T_37_2_2"].S = String.Format("外{0:#,0}人、{1:#,0}円", GHOTEI_T_7_2_2_A, GHOTEI_T_7_2_2_B);
				} else {
					D["GHOTEI_T_37_2_2"].S = "";
				}
				#endregion

				//総括表8(７) 無効
				D["GHOTEI_T_31_1_8"].S = "無　効";
				//総括表8(９) 階層番号
				D["GHOTEI_T_31_1_17"].I = D["GHOTEI_T_31_1_18"].S.GengoNo();
				D["GHOTEI_T_31_1_19"].I = D["GHOTEI_T_31_1_20"].S.GengoNo();

			}
			//再計算対応
			catch (System.Exception ex) {
				// The caught exception is rethrown to the caller. Cells already written before the
				// failure keep their new values.
				throw ex;
			}
		}
	}
}
