/*
 * Builds the GHKYJU summary from the rows of the HIKYJU1 table, storing per-kind totals and counts
 * in DataManager cells named GHKYJU_T_*. Calculate does the work only when cell KKIHON_T_1_1_7 is
 * 0. MainCalculate zeroes the first-stage cells, then passes each row's four payment slots through
 * Syukei, which adds amounts and counts into cells chosen by the slot's kind string and the row's
 * C17 category. It then sums across the four kinds, zeroes the second-stage cells, and makes a
 * second pass over the rows to total distinct kinds and amounts for rows whose C16 is 0, split by
 * C17.
 */
using System;
using System.Data;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hotei30
{
	/// <summary>
	/// Supplies the form name GHKYJU and the calculation entry point for ICalculate.
	/// </summary>
	public class CalculateGHKYJU : ICalculate
	{
		//■プロパティ

		public string FormName
		{
			get { return "GHKYJU"; }
		}

		//■パブリック メソッド

		public void Calculate(DataManager D, EventArgs eventArgs_)
		{
			// Any nonzero value in KKIHON_T_1_1_7 leaves every GHKYJU cell as it was.
			if (D["KKIHON_T_1_1_7"].I == 0)	//帳票コードの確定
			{
				MainCalculate(D);
			}
		}

		//■メイン処理

		private void MainCalculate(DataManager D)
		{
			try
			{
				DataTable tbl = D.T.Tables["HIKYJU1"];
				DB.HIKYJU1Row row;
				int numRows = tbl.Rows.Count;

				//欄内集計部
				D["GHKYJU_T_2_1_1"].C = 0;
				// Syukei only adds with +=, so every cell it touches is zeroed first. Without
				// this, each recalculation would pile onto the previous totals.
				D["GHKYJU_T_2_1_2"].C = 0;
				D["GHKYJU_T_2_2_1"].C = 0;
				D["GHKYJU_T_2_2_2"].C = 0;
				D["GHKYJU_T_2_3_1"].C = 0;
				D["GHKYJU_T_2_3_2"].C = 0;
				D["GHKYJU_T_2_4_1"].C = 0;
				D["GHKYJU_T_2_5_1"].C = 0;

				D["GHKYJU_T_2_1_3"].C = 0;
				D["GHKYJU_T_2_1_4"].C = 0;
				D["GHKYJU_T_2_2_3"].C = 0;
				D["GHKYJU_T_2_2_4"].C = 0;
				D["GHKYJU_T_2_3_3"].C = 0;
				D["GHKYJU_T_2_3_4"].C = 0;
				D["GHKYJU_T_2_4_2"].C = 0;
				D["GHKYJU_T_2_5_2"].C = 0;

				D["GHKYJU_T_2_1_5"].C = 0;
				D["GHKYJU_T_2_1_6"].C = 0;
				D["GHKYJU_T_2_2_5"].C = 0;
				D["GHKYJU_T_2_2_6"].C = 0;
				D["GHKYJU_T_2_3_5"].C = 0;
				D["GHKYJU_T_2_3_6"].C = 0;
				D["GHKYJU_T_2_4_3"].C = 0;
				D["GHKYJU_T_2_5_3"].C = 0;

				D["GHKYJU_T_2_1_7"].C = 0;
				D["GHKYJU_T_2_1_8"].C = 0;
				D["GHKYJU_T_2_2_7"].C = 0;
				D["GHKYJU_T_2_2_8"].C = 0;
				D["GHKYJU_T_2_3_7"].C = 0;
				D["GHKYJU_T_2_3_8"].C = 0;
				D["GHKYJU_T_2_4_4"].C = 0;
				D["GHKYJU_T_2_5_4"].C = 0;

				//枠集計エリア集計

				for (int i = 0; i < numRows; i++)
				{
					// 1行ごとの発見チェック用配列の初期化
					bool[,] isDiscovery = new bool[4, 3];

					// データテーブルから行を取得する
					row = tbl.Rows[i] as DB.HIKYJU1Row;
					// All four slots share the row's C17 as their category, and one isDiscovery
					// array is threaded through the calls. A kind appearing in two slots of a row
					// therefore adds both amounts but is counted once.
					row.BeginEdit();

					//一次集計
					//種類：給料賞与等
					isDiscovery = Syukei(D, row.C21, row.C17, row.C25, row.C26, isDiscovery);
					//種類：退職手当等
					isDiscovery = Syukei(D, row.C31, row.C17, row.C35, row.C36, isDiscovery);
					//種類：役務の報酬
					isDiscovery = Syukei(D, row.C41, row.C17, row.C45, row.C46, isDiscovery);
					//種類：賞金
					isDiscovery = Syukei(D, row.C51, row.C17, row.C55, row.C56, isDiscovery);

					row.EndEdit();
				}

				//横計算
				D["GHKYJU_T_2_1_9"].C = D["GHKYJU_T_2_1_1"].C + D["GHKYJU_T_2_1_3"].C + D["GHKYJU_T_2_1_5"].C + D["GHKYJU_T_2_1_7"].C;
				// Column 9 of rows 2_1 to 2_3 totals the C17 = 1 columns (1, 3, 5, 7), and column
				// 10 totals the C17 0-or-1 columns (2, 4, 6, 8). These sums run after the row loop
				// so that every row is included.
				D["GHKYJU_T_2_1_10"].C = D["GHKYJU_T_2_1_2"].C + D["GHKYJU_T_2_1_4"].C + D["GHKYJU_T_2_1_6"].C + D["GHKYJU_T_2_1_8"].C;

				D["GHKYJU_T_2_2_9"].C = D["GHKYJU_T_2_2_1"].C + D["GHKYJU_T_2_2_3"].C + D["GHKYJU_T_2_2_5"].C + D["GHKYJU_T_2_2_7"].C;
				D["GHKYJU_T_2_2_10"].C = D["GHKYJU_T_2_2_2"].C + D["GHKYJU_T_2_2_4"].C + D["GHKYJU_T_2_2_6"].C + D["GHKYJU_T_2_2_8"].C;

				D["GHKYJU_T_2_3_9"].C = D["GHKYJU_T_2_3_1"].C + D["GHKYJU_T_2_3_3"].C + D["GHKYJU_T_2_3_5"].C + D["GHKYJU_T_2_3_7"].C;
				D["GHKYJU_T_2_3_10"].C = D["GHKYJU_T_2_3_2"].C + D["GHKYJU_T_2_3_4"].C + D["GHKYJU_T_2_3_6"].C + D["GHKYJU_T_2_3_8"].C;

				// Rows 2_4 and 2_5 hold one column per kind for C17 = 2, so column 5 is their sum.
				D["GHKYJU_T_2_4_5"].C = D["GHKYJU_T_2_4_1"].C + D["GHKYJU_T_2_4_2"].C + D["GHKYJU_T_2_4_3"].C + D["GHKYJU_T_2_4_4"].C;
				D["GHKYJU_T_2_5_5"].C = D["GHKYJU_T_2_5_1"].C + D["GHKYJU_T_2_5_2"].C + D["GHKYJU_T_2_5_3"].C + D["GHKYJU_T_2_5_4"].C;

				//2次集計クリア
				D["GHKYJU_T_2_6_1"].C = 0;
				// The second pass also accumulates with += and ++, so these cells are zeroed for
				// the same reason as the first-stage cells.
				D["GHKYJU_T_2_6_2"].C = 0;
				D["GHKYJU_T_2_7_1"].C = 0;
				D["GHKYJU_T_2_7_2"].C = 0;
				D["GHKYJU_T_2_8_1"].C = 0;
				D["GHKYJU_T_2_8_2"].C = 0;
				D["GHKYJU_T_2_9_1"].C = 0;
				D["GHKYJU_T_2_10_1"].C = 0;
				D["GHKYJU_T_2_11_1"].C = 0;

				//欄外集計部

				//2次集計
				D["GHKYJU_T_1_1_8"].S = "新　規";

				D["GHKYJU_T_1_1_11"].I = Lambda.Utility.GengoNo(D["GHKYJU_T_1_1_12"].S);
				D["GHKYJU_T_1_1_13"].I = Lambda.Utility.GengoNo(D["GHKYJU_T_1_1_14"].S);

				for (int i = 0; i < numRows; i++)
				{
					// データテーブルから行を取得する
					row = tbl.Rows[i] as DB.HIKYJU1Row;
					row.BeginEdit();

					bool[] kubunInclude = new bool[4];
					// A slot takes part in the second pass only when it has a kind string and a
					// nonzero payment; a withholding amount alone does not qualify it.
					bool include1 = (row.C21 != "" && row.C25 != 0);
					bool include2 = (row.C31 != "" && row.C35 != 0);
					bool include3 = (row.C41 != "" && row.C45 != 0);
					bool include4 = (row.C51 != "" && row.C55 != 0);

					if (include1 || include2 || include3 || include4)
					{
						bool[] kubunInclude_ = new bool[4];
						kubunInclude = kubunInclude_;

						if (include1)
						{
							// Each slot marks its kind in kubunInclude, so two slots of the same
							// kind set one flag, and a kind string outside the four cases sets
							// none.
							switch (row.C21)
							{
								case "給料賞与等":
									kubunInclude[0] = true;
									break;
								case "退職手当等":
									kubunInclude[1] = true;
									break;
								case "役務の報酬":
									kubunInclude[2] = true;
									break;
								case "賞　　　金":
									kubunInclude[3] = true;
									break;
							}
						}
						if (include2)
						{
							switch (row.C31)
							{
								case "給料賞与等":
									kubunInclude[0] = true;
									break;
								case "退職手当等":
									kubunInclude[1] = true;
									break;
								case "役務の報酬":
									kubunInclude[2] = true;
									break;
								case "賞　　　金":
									kubunInclude[3] = true;
									break;
							}
						}
						if (include3)
						{
							switch (row.C41)
							{
								case "給料賞与等":
									kubunInclude[0] = true;
									break;
								case "退職手当等":
									kubunInclude[1] = true;
									break;
								case "役務の報酬":
									kubunInclude[2] = true;
									break;
								case "賞　　　金":
									kubunInclude[3] = true;
									break;
							}
						}
						if (include4)
						{
							switch (row.C51)
							{
								case "給料賞与等":
									kubunInclude[0] = true;
									break;
								case "退職手当等":
									kubunInclude[1] = true;
									break;
								case "役務の報酬":
									kubunInclude[2] = true;
									break;
								case "賞　　　金":
									kubunInclude[3] = true;
									break;
							}
						}

						int pCount = 0;
						for (int j = 0; j < kubunInclude.Length; j++)
						{
							if (kubunInclude[j] == true)
							{
								pCount++;
							}
						}

						// Only rows with C16 equal to 0 add to the second-stage cells.
						if (row.C16 == 0)
						{
							//non p
							if (row.C17 == 1)
							{
								//a
								D["GHKYJU_T_2_6_1"].C += pCount;
								// Amounts come from every included slot, even one whose kind
								// matched no case, so these totals need not line up with pCount.
								D["GHKYJU_T_2_7_1"].C += (include1 ? row.C25 : 0) + (include2 ? row.C35 : 0) + (include3 ? row.C45 : 0) + (include4 ? row.C55 : 0);
								D["GHKYJU_T_2_8_1"].C += (include1 ? row.C26 : 0) + (include2 ? row.C36 : 0) + (include3 ? row.C46 : 0) + (include4 ? row.C56 : 0);
							}
							// A C17 = 1 row lands in both the _1 and _2 columns, while a C17 = 0
							// row lands only in _2. For example, C17 = 1 with two 給料賞与等 slots
							// paying 500 and 300 adds 1 to 2_6_1 and 2_6_2, and 800 to 2_7_1 and
							// 2_7_2.
							if (row.C17 == 0 || row.C17 == 1)
							{
								//b
								D["GHKYJU_T_2_6_2"].C += pCount;
								D["GHKYJU_T_2_7_2"].C += (include1 ? row.C25 : 0) + (include2 ? row.C35 : 0) + (include3 ? row.C45 : 0) + (include4 ? row.C55 : 0);
								D["GHKYJU_T_2_8_2"].C += (include1 ? row.C26 : 0) + (include2 ? row.C36 : 0) + (include3 ? row.C46 : 0) + (include4 ? row.C56 : 0);
							}
							if (row.C17 == 2)
							{
								//c
								D["GHKYJU_T_2_9_1"].C += pCount;
								D["GHKYJU_T_2_10_1"].C += (include1 ? row.C25 : 0) + (include2 ? row.C35 : 0) + (include3 ? row.C45 : 0) + (include4 ? row.C55 : 0);
							}
							// Counts each C16 = 0 row that has at least one included slot,
							// whatever its C17.
							D["GHKYJU_T_2_11_1"].C++;
						}

					}
					row.EndEdit();
				}
			}
			catch (System.Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Adds one slot's payment and withholding into the cells for its kind. It returns the same
		/// isDiscovery array it was given, with a flag set for each count it made.
		/// </summary>
		private bool[,] Syukei(DataManager D, string kubun_, byte kazeiKubun_, decimal shiharai_, decimal gensen_, bool[,] isDiscovery_)
		{
			int i = 0;		//欄内集計用
			int j = 0;		//欄内集計用
			int k = 0;		//欄外集計用
			// The kind picks column i (odd, used for C17 = 1), column j = i + 1 (used for C17 0 or
			// 1) and column k (1 to 4, used for C17 = 2). Integer division i / 2 maps the kinds to
			// isDiscovery rows 0 to 3.
			switch (kubun_)
			{
				case "給料賞与等":
					i = 1;		//欄内集計用
					j = 2;		//欄内集計用
					k = 1;		//欄外集計用
					break;
				case "退職手当等":
					i = 3;		//欄内集計用
					j = 4;		//欄内集計用
					k = 2;		//欄外集計用
					break;
				case "役務の報酬":
					i = 5;		//欄内集計用
					j = 6;		//欄内集計用
					k = 3;		//欄外集計用
					break;
				case "賞　　　金":
					i = 7;		//欄内集計用
					j = 8;		//欄内集計用
					k = 4;		//欄外集計用
					break;
			}

			//支払金額

			D["GHKYJU_T_2_2_" + i.ToString()].C += (kazeiKubun_ == 1 ? shiharai_ : 0);
			// For example, 給料賞与等 with C17 = 1, payment 1000 and withholding 100 adds 1000 to 2_2_1
			// and 2_2_2, 100 to 2_3_1 and 2_3_2, and 0 to 2_5_1.
			D["GHKYJU_T_2_2_" + j.ToString()].C += (kazeiKubun_ == 0 || kazeiKubun_ == 1 ? shiharai_ : 0);

			//源泉徴収徴収税額

			D["GHKYJU_T_2_3_" + i.ToString()].C += (kazeiKubun_ == 1 ? gensen_ : 0);
			D["GHKYJU_T_2_3_" + j.ToString()].C += (kazeiKubun_ == 0 || kazeiKubun_ == 1 ? gensen_ : 0);

			//欄外集計

			D["GHKYJU_T_2_5_" + k.ToString()].C += (kazeiKubun_ == 2 ? shiharai_ : 0);

			//件数
			
			if (isDiscovery_[i/2, 0] == false && kazeiKubun_ == 1 && shiharai_ != 0)
			{
				// isDiscovery column 0 guards the C17 = 1 count, column 1 the C17 0-or-1 count and
				// column 2 the C17 = 2 count. Each kind is counted at most once per row in each,
				// and a zero payment never counts.
				isDiscovery_[i / 2, 0] = true;
				D["GHKYJU_T_2_1_" + i.ToString()].C++;
			}

			if (isDiscovery_[i / 2, 1] == false)
			{
				if (kazeiKubun_ == 0 || kazeiKubun_ == 1)
				{
					if (shiharai_ != 0)
					{
						isDiscovery_[i/2, 1] = true;
						D["GHKYJU_T_2_1_" + j.ToString()].C++;
					}
				}
			}

			// This count goes to row 2_4, the counterpart of the C17 = 2 amounts added to row 2_5
			// above.
			if (isDiscovery_[i / 2, 2] == false && kazeiKubun_ == 2 && shiharai_ != 0)
			{
				isDiscovery_[i / 2, 2] = true;
				D["GHKYJU_T_2_4_" + k.ToString()].C++;
			}

			return isDiscovery_;
		}
	}
}
