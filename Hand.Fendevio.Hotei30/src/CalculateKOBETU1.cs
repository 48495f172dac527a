/*
 * Recomputes the derived fields of every KOBETU1 row and its paired KOBETU2, 3, 4, 5 and 8 rows
 * held in DataManager D, ending in an income tax figure and its difference from C1006. Calculate
 * pairs rows by index after sorting each table by VIEWIDX. It then fills fields in a fixed order:
 * pay and bonus totals, ages, banded insurance amounts, two income worksheets, dependant and
 * spouse categories, the progressive tax, and the split of the difference into one pay or bonus
 * slot. Most writes happen only when Utility.DataFieldInputCheck accepts the field's A_ attribute,
 * and later steps read earlier results, so the order matters.
 */
using System;
using System.Data;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hotei30
{
	/// <summary>
	/// 所得税額の計算
	/// </summary>
	public class CalculateKOBETU1 : ICalculate
	{
        /// <summary>
        /// Returns the constant "KOBETU1", the same name as the first table that Calculate reads
        /// from D.
        /// </summary>
        public string FormName
        {
            get
            {
                return "KOBETU1";
            }
        }

		//------------------------//
		// 取込クラスの実体を得る //
		//------------------------//
		public void Calculate(DataManager D, EventArgs eventArgs_)
		{

				// All the per-row work runs inside this one try. Any exception, such as a missing
				// table, a row-count mismatch or a failed cast, goes to the catch block and is
				// thrown again. Rows already finished by earlier iterations keep their new values,
				// so a failure part-way through leaves some rows recalculated and the rest
				// untouched.
				try
				{
					//年分
					int nenbun = Table_KKIHON.GetNenbun(D);
					//所得者源泉徴収票作成対象かどうか
					bool isHokenryokojoSinkokusyoSakuseiTaisyo = Table_KKIHON.IsHokenryokojoSinkokusyo(D);
					//配偶者源泉徴収票作成対象かどうか
					bool isHaigushakojoSinkokusyoSakuseiTaisyo = Table_KKIHON.IsHaigushakojoSinkokusyo(D);
					//給与・賞与の按分方法取得
					Table_KKIHON.KihonNentyoHoho nentyoHoho = Table_KKIHON.GetNentyoHoho(D);

					// All six tables are read with no filter and sorted by VIEWIDX, so index i
					// selects the matching row in each. This pairs rows correctly only if every
					// table holds one row per VIEWIDX in the same order.
					DataRow[] rowsK1 = D.T.Tables["KOBETU1"].Select("", "VIEWIDX");
					DataRow[] rowsK2 = D.T.Tables["KOBETU2"].Select("", "VIEWIDX");
					DataRow[] rowsK3 = D.T.Tables["KOBETU3"].Select("", "VIEWIDX");
					DataRow[] rowsK4 = D.T.Tables["KOBETU4"].Select("", "VIEWIDX");
					DataRow[] rowsK5 = D.T.Tables["KOBETU5"].Select("", "VIEWIDX");
					DataRow[] rowsK8 = D.T.Tables["KOBETU8"].Select("", "VIEWIDX");

					// One iteration per KOBETU1 row. An empty KOBETU1 table means no work and no
					// exception, whatever the other tables hold.
					for (int i = 0; i < rowsK1.Length; i++)
					{
						// The casts assume the rows come from the typed DB dataset tables; a row
						// of another type raises InvalidCastException, which reaches the catch
						// block.
						DB.KOBETU1Row data1K = (DB.KOBETU1Row)rowsK1[i];
						// KOBETU2 to KOBETU8 must each have at least as many rows as KOBETU1;
						// otherwise rowsKn[i] throws IndexOutOfRangeException at the first missing
						// index.
						DB.KOBETU2Row data2K = (DB.KOBETU2Row)rowsK2[i];
						DB.KOBETU3Row data3K = (DB.KOBETU3Row)rowsK3[i];
						DB.KOBETU4Row data4K = (DB.KOBETU4Row)rowsK4[i];
						DB.KOBETU5Row data5K = (DB.KOBETU5Row)rowsK5[i];
						DB.KOBETU8Row data8K = (DB.KOBETU8Row)rowsK8[i];

						//編集はじめ
						data1K.BeginEdit();
						// Every row is put into edit mode before any write, and each stays there
						// until the matching EndEdit at the end of the iteration. DataRow
						// therefore treats the many intermediate assignments below as one edit per
						// row.
						data2K.BeginEdit();
						data3K.BeginEdit();
						data4K.BeginEdit();
						data5K.BeginEdit();
						// Next, the thirteen monthly fields C101–C113 and C119–C131 are refilled
						// from the shared KKIHON_T_2_1_n and KKIHON_T_2_2_n values, but set to 0
						// for any position whose payment C141–C153 is 0. The bonus fields
						// C114–C118 and C132–C136 are zeroed only when the bonus C155–C159 is 0
						// and nentyoHoho is not that bonus. Because && binds tighter than ?:, the
						// bonus named by nentyoHoho always keeps its KKIHON value, even when its
						// amount is 0.
						data8K.BeginEdit();

						//A101　←データチェック
						if (Utility.DataFieldInputCheck(data1K.A_C101)) data1K.C101 = (data1K.C141 == 0 ? 0 : D["KKIHON_T_2_1_1"].I);
						//A102　←データチェック
						if (Utility.DataFieldInputCheck(data1K.A_C102)) data1K.C102 = (data1K.C142 == 0 ? 0 : D["KKIHON_T_2_1_2"].I);
						//A103　←データチェック
						if (Utility.DataFieldInputCheck(data1K.A_C103)) data1K.C103 = (data1K.C143 == 0 ? 0 : D["KKIHON_T_2_1_3"].I);
						//A104　←データチェック
						if (Utility.DataFieldInputCheck(data1K.A_C104)) data1K.C104 = (data1K.C144 == 0 ? 0 : D["KKIHON_T_2_1_4"].I);
						//A105　←データチェック
						if (Utility.DataFieldInputCheck(data1K.A_C105)) data1K.C105 = (data1K.C145 == 0 ? 0 : D["KKIHON_T_2_1_5"].I);
						//A106　←データチェック
						if (Utility.DataFieldInputCheck(data1K.A_C106)) data1K.C106 = (data1K.C146 == 0 ? 0 : D["KKIHON_T_2_1_6"].I);
						//A107　←データチェック
						if (Utility.DataFieldInputCheck(data1K.A_C107)) data1K.C107 = (data1K.C147 == 0 ? 0 : D["KKIHON_T_2_1_7"].I);
						//A108　←データチェック
						if (Utility.DataFieldInputCheck(data1K.A_C108)) data1K.C108 = (data1K.C148 == 0 ? 0 : D["KKIHON_T_2_1_8"].I);
						//A109　←データチェック
						if (Utility.DataFieldInputCheck(data1K.A_C109)) data1K.C109 = (data1K.C149 == 0 ? 0 : D["KKIHON_T_2_1_9"].I);
						//A110　←データチェック
						if (Utility.DataFieldInputCheck(data1K.A_C110)) data1K.C110 = (data1K.C150 == 0 ? 0 : D["KKIHON_T_2_1_10"].I);
						//A111　←データチェック
						if (Utility.DataFieldInputCheck(data1K.A_C111)) data1K.C111 = (data1K.C151 == 0 ? 0 : D["KKIHON_T_2_1_11"].I);
						//A112　←データチェック
						if (Utility.DataFieldInputCheck(data1K.A_C112)) data1K.C112 = (data1K.C152 == 0 ? 0 : D["KKIHON_T_2_1_12"].I);
						//A113　←データチェック
						if (Utility.DataFieldInputCheck(data1K.A_C113)) data1K.C113 = (data1K.C153 == 0 ? 0 : D["KKIHON_T_2_1_13"].I);

                        //A119　←データチェック
                        if (Utility.DataFieldInputCheck(data1K.A_C119)) data1K.C119 = (data1K.C141 == 0 ? 0 : D["KKIHON_T_2_2_1"].I);
                        //A120　←データチェック
                        if (Utility.DataFieldInputCheck(data1K.A_C120)) data1K.C120 = (data1K.C142 == 0 ? 0 : D["KKIHON_T_2_2_2"].I);
                        //A121　←データチェック
                        if (Utility.DataFieldInputCheck(data1K.A_C121)) data1K.C121 = (data1K.C143 == 0 ? 0 : D["KKIHON_T_2_2_3"].I);
                        //A122　←データチェック
                        if (Utility.DataFieldInputCheck(data1K.A_C122)) data1K.C122 = (data1K.C144 == 0 ? 0 : D["KKIHON_T_2_2_4"].I);
                        //A123　←データチェック
                        if (Utility.DataFieldInputCheck(data1K.A_C123)) data1K.C123 = (data1K.C145 == 0 ? 0 : D["KKIHON_T_2_2_5"].I);
                        //A124　←データチェック
                        if (Utility.DataFieldInputCheck(data1K.A_C124)) data1K.C124 = (data1K.C146 == 0 ? 0 : D["KKIHON_T_2_2_6"].I);
                        //A125　←データチェック
                        if (Utility.DataFieldInputCheck(data1K.A_C125)) data1K.C125 = (data1K.C147 == 0 ? 0 : D["KKIHON_T_2_2_7"].I);
                        //A126　←データチェック
                        if (Utility.DataFieldInputCheck(data1K.A_C126)) data1K.C126 = (data1K.C148 == 0 ? 0 : D["KKIHON_T_2_2_8"].I);
                        //A127　←データチェック
                        if (Utility.DataFieldInputCheck(data1K.A_C127)) data1K.C127 = (data1K.C149 == 0 ? 0 : D["KKIHON_T_2_2_9"].I);
                        //A128　←データチェック
                        if (Utility.DataFieldInputCheck(data1K.A_C128)) data1K.C128 = (data1K.C150 == 0 ? 0 : D["KKIHON_T_2_2_10"].I);
                        //A129　←データチェック
                        if (Utility.DataFieldInputCheck(data1K.A_C129)) data1K.C129 = (data1K.C151 == 0 ? 0 : D["KKIHON_T_2_2_11"].I);
                        //A130　←データチェック
                        if (Utility.DataFieldInputCheck(data1K.A_C130)) data1K.C130 = (data1K.C152 == 0 ? 0 : D["KKIHON_T_2_2_12"].I);
                        //A131　←データチェック
                        if (Utility.DataFieldInputCheck(data1K.A_C131)) data1K.C131 = (data1K.C153 == 0 ? 0 : D["KKIHON_T_2_2_13"].I);

						//A114　←データチェック
						if (Utility.DataFieldInputCheck(data1K.A_C114)) data1K.C114 = (nentyoHoho != Table_KKIHON.KihonNentyoHoho.賞与１回目で調整 && data1K.C155 == 0 ? 0 : D["KKIHON_T_2_3_1"].I);

						//A132　←データチェック
						if (Utility.DataFieldInputCheck(data1K.A_C132)) data1K.C132 = (nentyoHoho != Table_KKIHON.KihonNentyoHoho.賞与１回目で調整 && data1K.C155 == 0 ? 0 : D["KKIHON_T_2_4_1"].I);

						//A115　←データチェック
						if (Utility.DataFieldInputCheck(data1K.A_C115)) data1K.C115 = (nentyoHoho != Table_KKIHON.KihonNentyoHoho.賞与２回目で調整 && data1K.C156 == 0 ? 0 : D["KKIHON_T_2_3_2"].I);

						//A133　←データチェック
						if (Utility.DataFieldInputCheck(data1K.A_C133)) data1K.C133 = (nentyoHoho != Table_KKIHON.KihonNentyoHoho.賞与２回目で調整 && data1K.C156 == 0 ? 0 : D["KKIHON_T_2_4_2"].I);

						//A116　←データチェック
						if (Utility.DataFieldInputCheck(data1K.A_C116)) data1K.C116 = (nentyoHoho != Table_KKIHON.KihonNentyoHoho.賞与３回目で調整 && data1K.C157 == 0 ? 0 : D["KKIHON_T_2_3_3"].I);

						//A134　←データチェック
						if (Utility.DataFieldInputCheck(data1K.A_C134)) data1K.C134 = (nentyoHoho != Table_KKIHON.KihonNentyoHoho.賞与３回目で調整 && data1K.C157 == 0 ? 0 : D["KKIHON_T_2_4_3"].I);

						//A117　←データチェック
						if (Utility.DataFieldInputCheck(data1K.A_C117)) data1K.C117 = (nentyoHoho != Table_KKIHON.KihonNentyoHoho.賞与４回目で調整 && data1K.C158 == 0 ? 0 : D["KKIHON_T_2_3_4"].I);

						//A135　←データチェック
						if (Utility.DataFieldInputCheck(data1K.A_C135)) data1K.C135 = (nentyoHoho != Table_KKIHON.KihonNentyoHoho.賞与４回目で調整 && data1K.C158 == 0 ? 0 : D["KKIHON_T_2_4_4"].I);

						//A118　←データチェック
						if (Utility.DataFieldInputCheck(data1K.A_C118)) data1K.C118 = (nentyoHoho != Table_KKIHON.KihonNentyoHoho.賞与５回目で調整 && data1K.C159 == 0 ? 0 : D["KKIHON_T_2_3_5"].I);

						//A136　←データチェック
						if (Utility.DataFieldInputCheck(data1K.A_C136)) data1K.C136 = (nentyoHoho != Table_KKIHON.KihonNentyoHoho.賞与５回目で調整 && data1K.C159 == 0 ? 0 : D["KKIHON_T_2_4_5"].I);

						//A154 T 2）支給①　12月合計
						data1K.C154 = data1K.C141 + data1K.C142 + data1K.C143 + data1K.C144 + data1K.C145 + data1K.C146 +
										  data1K.C147 + data1K.C148 + data1K.C149 + data1K.C150 + data1K.C151 + data1K.C152 + data1K.C153;

						//A160 T 3) 支給額① 1回目～5回目合計
						data1K.C160 = data1K.C155 + data1K.C156 + data1K.C157 + data1K.C158 + data1K.C159;

						//A174 T 4）支給②　12月合計
						data1K.C174 = data1K.C161 + data1K.C162 + data1K.C163 + data1K.C164 + data1K.C165 + data1K.C166 +
										  data1K.C167 + data1K.C168 + data1K.C169 + data1K.C170 + data1K.C171 + data1K.C172 + data1K.C173;

						//A180 T 5) 支給額② 1回目～5回目合計
						data1K.C180 = data1K.C175 + data1K.C176 + data1K.C177 + data1K.C178 + data1K.C179;

						//T 2) 12ヶ月支給の差額　上記合計の差額　A191～A203
						data1K.C191 = data1K.C141 - data1K.C161;		//praa191
						// Each of C191–C203 is the same position's C141–C153 minus C161–C173. For
						// example, C141 = 300,000 and C161 = 20,000 give C191 = 280,000. The
						// thirteen differences are summed into C204 below.
						data1K.C192 = data1K.C142 - data1K.C162;		//praa192
						data1K.C193 = data1K.C143 - data1K.C163;		//praa193
						data1K.C194 = data1K.C144 - data1K.C164;		//praa194
						data1K.C195 = data1K.C145 - data1K.C165;		//praa195
						data1K.C196 = data1K.C146 - data1K.C166;		//praa196
						data1K.C197 = data1K.C147 - data1K.C167;		//praa197
						data1K.C198 = data1K.C148 - data1K.C168;		//praa198
						data1K.C199 = data1K.C149 - data1K.C169;		//praa199
						data1K.C200 = data1K.C150 - data1K.C170;		//praa200
						data1K.C201 = data1K.C151 - data1K.C171;		//praa201
						data1K.C202 = data1K.C152 - data1K.C172;		//praa202
						data1K.C203 = data1K.C153 - data1K.C173;		//praa203

						//T 3) 賞与回数分の差額
						data1K.C205 = data1K.C155 - data1K.C175;
						// C205–C209 apply the same subtraction to the five bonus payments,
						// C155–C159 minus C175–C179, and are summed into C210. C244 and C250 then
						// total the paid amounts C231–C243 and C245–C249.
						data1K.C206 = data1K.C156 - data1K.C176;
						data1K.C207 = data1K.C157 - data1K.C177;
						data1K.C208 = data1K.C158 - data1K.C178;
						// Afterwards, C1001–C1004 are built from C154 + C326, C244 + C327, C160
						// and C250, but only when their checks pass. C1005 = C1001 + C1003 and
						// C1006 = C1002 + C1004 are always recomputed, so a kept manual C1001
						// still flows into C1005. The ages are also redone from nenbun on every
						// run: C418 from C402–C405, C420 from C423–C426, C440 from C443–C446, and
						// so on for each dependant.
						data1K.C209 = data1K.C159 - data1K.C179;

						//C204   p04p1 T 1) 給与収入金額計 [A204]
						data1K.C204 = data1K.C191 + data1K.C192 + data1K.C193 + data1K.C194 +
									   data1K.C195 + data1K.C196 + data1K.C197 + data1K.C198 +
									   data1K.C199 + data1K.C200 + data1K.C201 + data1K.C202 + data1K.C203;

						//C210   p04p1 T 2) 賞与収入金額計 [A210]
						data1K.C210 = data1K.C205 + data1K.C206 + data1K.C207 + data1K.C208 + data1K.C209;

						
						//C244   T 1) 所得支払額
						data1K.C244 = data1K.C231 + data1K.C232 + data1K.C233 + data1K.C234 + data1K.C235 + data1K.C236 +
									   data1K.C237 + data1K.C238 + data1K.C239 + data1K.C240 + data1K.C241 + data1K.C242 + data1K.C243;

						//C250		T 2) 所得賞与支払額
						data1K.C250 = data1K.C245 + data1K.C246 + data1K.C247 + data1K.C248 + data1K.C249;


						//A1001 T 1) 合計所得に計上した給与
						if (Utility.DataFieldInputCheck(data5K.A_C1001)) data5K.C1001 = data1K.C154 + data1K.C326;
						//A1002 T 2) 合計所得に計上した給与
						if (Utility.DataFieldInputCheck(data5K.A_C1002)) data5K.C1002 = data1K.C244 + data1K.C327;

						//A1003
						if (Utility.DataFieldInputCheck(data5K.A_C1003)) data5K.C1003 = data1K.C160;
						//A1004
						if (Utility.DataFieldInputCheck(data5K.A_C1004)) data5K.C1004 = data1K.C250;

						//A1005
						data5K.C1005 = data5K.C1001 + data5K.C1003;
						//A1006
						data5K.C1006 = data5K.C1002 + data5K.C1004;

						//A1008 T 2) 合計支給額に給与A
						if (Utility.DataFieldInputCheck(data5K.A_C1008)) data5K.C1008 = data1K.C174 + data1K.C180 + data1K.C328;

						//C418
						data2K.C418 = HoteiUtility.GetNenreiHonin(data2K.C402, data2K.C403, data2K.C404, data2K.C405, nenbun);


						//C420
						data2K.C420 = HoteiUtility.GetNenrei(data2K.C423, data2K.C424, data2K.C425, data2K.C426, nenbun);

						//C440
						data2K.C440 = HoteiUtility.GetNenrei(data2K.C443, data2K.C444, data2K.C445, data2K.C446, nenbun);

						//C460
						data2K.C460 = HoteiUtility.GetNenrei(data2K.C463, data2K.C464, data2K.C465, data2K.C466, nenbun);

						//C480
						data2K.C480 = HoteiUtility.GetNenrei(data2K.C483, data2K.C484, data2K.C485, data2K.C486, nenbun);

						//C500
						data2K.C500 = HoteiUtility.GetNenrei(data2K.C503, data2K.C504, data2K.C505, data2K.C506, nenbun);

						//C520
						data2K.C520 = HoteiUtility.GetNenrei(data2K.C523, data2K.C524, data2K.C525, data2K.C526, nenbun);

						//C540
						data2K.C540 = HoteiUtility.GetNenrei(data2K.C543, data2K.C544, data2K.C545, data2K.C546, nenbun);

						//C560
						data2K.C560 = HoteiUtility.GetNenrei(data2K.C563, data2K.C564, data2K.C565, data2K.C566, nenbun);

						//C580
						data2K.C580 = HoteiUtility.GetNenrei(data2K.C583, data2K.C584, data2K.C585, data2K.C586, nenbun);

						//C600
						data2K.C600 = HoteiUtility.GetNenrei(data2K.C603, data2K.C604, data2K.C605, data2K.C606, nenbun);

						//C620
						data2K.C620 = HoteiUtility.GetNenrei(data2K.C623, data2K.C624, data2K.C625, data2K.C626, nenbun);


						//A752 「６－（４）　社会保険料」　C752 社会保険料合計
						if (Utility.DataFieldInputCheck(data3K.A_C752))
						{
							// C752 is rebuilt from C751 in bands. Up to 25,000 the amount is kept;
							// up to 50,000 it becomes half plus 12,500; up to 100,000 a quarter
							// plus 25,000; above that a flat 50,000. For example, 40,000 gives
							// 32,500 and 80,000 gives 45,000 before Utility.RoundUp. The bands
							// meet at 25,000, 37,500 and 50,000.
							decimal kingaku = data3K.C751;

							// The empty branch leaves amounts of 25,000 or less unchanged,
							// including 0 and negative values.
							if (kingaku <= 25000)
							{
							}
							else if (kingaku <= 50000)
								kingaku = Utility.RoundUp((kingaku * (decimal)0.5 + 12500), 0);
							else if (kingaku <= 100000)
								kingaku = Utility.RoundUp((kingaku * (decimal)0.25 + 25000), 0);
							else
								kingaku = 50000;

							// When the check fails, the else branch below keeps the existing C752
							// but caps it at 50,000, the same ceiling the table produces.
							data3K.C752 = kingaku;
						}
						else if (data3K.C752 > 50000)
							data3K.C752 = 50000;


						//A765 「６－（５）　生命保険料」
						if (Utility.DataFieldInputCheck(data3K.A_C765))
						{
							// C765 follows a second band table on C764. Up to 20,000 is kept;
							// above 20,000 to 40,000 becomes half plus 10,000; above 40,000 to
							// 80,000 a quarter plus 20,000; above 80,000 a flat 40,000. For
							// example, 30,000 gives 25,000 and 60,000 gives 35,000.
							decimal kingaku = data3K.C764;

							// Amounts of 20,000 or less match no branch and are stored as they
							// are.
							if (kingaku > 20000 && kingaku <= 40000)
							{
								kingaku = Utility.RoundUp((kingaku * (decimal)0.5 + 10000), 0);
							}
							else if (kingaku > 40000 && kingaku <= 80000)
							{
								kingaku = Utility.RoundUp((kingaku * (decimal)0.25 + 20000), 0);
							}
							else if (kingaku > 80000)
							{
								kingaku = 40000;
							}
							data3K.C765 = kingaku;
						}
						else if (data3K.C765 > 40000)
						{
							// A kept manual C765 above 40,000 is reduced to the table's maximum.
							data3K.C765 = 40000;
						}



						//C775
						if (data3K.C752 + data3K.C765 <= 40000)
							data3K.C775 = data3K.C752 + data3K.C765;
						else
							data3K.C775 = 40000;

						//C767	「６－（５）　社会保険料」	一般 生命保険料
						data3K.C767 = data3K.C752 < data3K.C775 ? data3K.C775 : data3K.C752;


						//A754 「６－（４）　社会保険料」　C754 年金保険料の差
						if (Utility.DataFieldInputCheck(data3K.A_C754))
						{
							// Just before this block, C775 = min(C752 + C765, 40,000) and C767 is
							// the larger of C752 and C775. With C752 = 32,500 and C765 = 25,000,
							// both C775 and C767 become 40,000. With C752 = 45,000 and C765 = 0,
							// C775 is 40,000 and C767 is 45,000. C754 now repeats the C752 table
							// on C753.
							decimal kingaku = data3K.C753;
							// Same 25,000 / 50,000 / 100,000 band edges as C752, so C754 never
							// exceeds 50,000.
							if (kingaku <= 25000)
							{
							}
							else if (kingaku <= 50000)
								kingaku = Utility.RoundUp((kingaku * (decimal)0.5 + 12500), 0);
							else if (kingaku <= 100000)
								kingaku = Utility.RoundUp((kingaku * (decimal)0.25 + 25000), 0);
							else
								kingaku = 50000;
							data3K.C754 = kingaku;
						}
						else if (data3K.C754 > 50000)
							data3K.C754 = 50000;


						//A769 「６－（５）　生命保険料」介護医療保険料支払額
						if (Utility.DataFieldInputCheck(data3K.A_C769))
						{
							// C769 applies the 20,000 / 40,000 / 80,000 table to C768. It is then
							// paired with C754 just below: C776 = min(C754 + C769, 40,000), and
							// C771 is the larger of C754 and C776.
							decimal kingaku = data3K.C768;
							if (kingaku > 20000 && kingaku <= 40000)
							{
								kingaku = Utility.RoundUp((kingaku * (decimal)0.5 + 10000), 0);
							}
							else if (kingaku > 40000 && kingaku <= 80000)
							{
								kingaku = Utility.RoundUp((kingaku * (decimal)0.25 + 20000), 0);
							}
							else if (kingaku > 80000)
							{
								kingaku = 40000;
							}
							data3K.C769 = kingaku;
						}
						else if (data3K.C769 > 40000)
						{
							// A kept manual C769 is capped to the same 40,000 the table produces.
							data3K.C769 = 40000;
						}

						//C776
						//C776 = MIN(C754 + C769, 40000)
						data3K.C776 = Math.Min(data3K.C754 + data3K.C769, 40000);

						//C771	６－（５）　生命保険料	一般 生命保険料
						data3K.C771 = data3K.C754 < data3K.C776 ? data3K.C776 : data3K.C754;


						//A773 「６－（５）　生命保険料」新個人年金加入分
						if (Utility.DataFieldInputCheck(data3K.A_C773))
						{
							// C773 uses the same 20,000 / 40,000 / 80,000 table on C772 but has no
							// paired combination. It goes straight into C755 = min(C767 + C771 +
							// C773, 120,000); for example, 40,000 + 45,000 + 40,000 = 125,000 is
							// stored as 120,000.
							decimal kingaku = data3K.C772;
							if (kingaku > 20000 && kingaku <= 40000)
							{
								kingaku = Utility.RoundUp((kingaku * (decimal)0.5 + 10000), 0);
							}
							else if (kingaku > 40000 && kingaku <= 80000)
							{
								kingaku = Utility.RoundUp((kingaku * (decimal)0.25 + 20000), 0);
							}
							else if (kingaku > 80000)
							{
								kingaku = 40000;
							}
							data3K.C773 = kingaku;
						}
						else if (data3K.C773 > 40000)
						{
							data3K.C773 = 40000;
						}



						//C755	合計の算出
						data3K.C755 = Math.Min(data3K.C767 + data3K.C771 + data3K.C773, 120000);


                        //A757 「６－（３）　地震保険料」　CL757 地震保険料
                        if (Utility.DataFieldInputCheck(data3K.A_C757))
                        {
                            // C757 copies C756 capped at 50,000, with no banding.
                            data3K.C757 = (data3K.C756 > 50000) ? 50000 : data3K.C756;
                        }
                        else if (data3K.C757 > 50000)
                        {
                            data3K.C757 = 50000;
                        }

						//A759 「６－（３）　地震保険料」　C759 旧契約長期
						if (Utility.DataFieldInputCheck(data3K.A_C759))
						{
							// C759 uses a smaller table on C758. Up to 10,000 is kept; up to
							// 20,000 becomes half plus 5,000; above that a flat 15,000. For
							// example, 16,000 gives 13,000, and the bands meet at 10,000 and
							// 15,000.
							decimal kingaku = data3K.C758;
							if (kingaku <= 10000)
							{
							}
							else if (kingaku <= 20000)
								kingaku = Utility.RoundUp((kingaku * (decimal)0.5 + 5000), 0);
							else
								kingaku = 15000;
							data3K.C759 = kingaku;
						}
						else if (data3K.C759 > 15000)
						{
							// A kept C759 above 15,000 is reduced to that ceiling.
							data3K.C759 = 15000;
						}

						//A760 「６－（３）　地震保険料」　C760 地震保険料合計
						if (Utility.DataFieldInputCheck(data3K.A_C760))
						{
							// C760 sums the two settled values and caps the sum at 50,000 only
							// when this check passes. When the check fails, C760 is left as it
							// was, with no cap applied.
							data3K.C760 = data3K.C757 + data3K.C759;
							if (data3K.C760 > 50000) data3K.C760 = 50000;
						}



						//A1451 「７　給与所得者の（特定増改築等）住宅借入金等特別控除の額の計算書に関する事項」　C1451 新契約所得税および復興特別所得税の額の合計額
						if (Utility.DataFieldInputCheck(data4K.A_C1451))
							data4K.C1451 = (data4K.C808 == "新" ? data4K.C807 : 0) + (data4K.C818 == "新" ? data4K.C817 : 0) + (data4K.C828 == "新" ? data4K.C827 : 0) + (data4K.C1408 == "新" ? data4K.C1407 : 0);

						//A1452　「７　給与所得者の（特定増改築等）住宅借入金等特別控除の額の計算書に関する事項」　C1452 旧契約所得税および復興特別所得税の額の合計額
						if (Utility.DataFieldInputCheck(data4K.A_C1452))
							data4K.C1452 = (data4K.C808 == "旧" ? data4K.C807 : 0) + (data4K.C818 == "旧" ? data4K.C817 : 0) + (data4K.C828 == "旧" ? data4K.C827 : 0) + (data4K.C1408 == "旧" ? data4K.C1407 : 0);

						//A863 「１３－（２）旧長期・地震新」　C863 旧長期契約に係る年末残高×区分値
						if (Utility.DataFieldInputCheck(data4K.A_C863))
						{
							// When their checks pass, C1451 and C1452 split C807, C817, C827 and
							// C1407 by their partner labels: an amount counts toward C1451 when
							// its label is "新", toward C1452 when it is "旧", and toward neither
							// otherwise. C863 now applies the 25,000 / 50,000 / 100,000 table to
							// the "旧" total; for example, 30,000 becomes 27,500.
							decimal kingaku = data4K.C1452;
							// The bounds are written on both sides. Totals of 25,000 or less,
							// including 0, match no branch and pass through unchanged.
							if (25000 < kingaku && kingaku <= 50000)
								kingaku = Utility.RoundUp((kingaku * (decimal)0.5 + 12500), 0);
							else if (50000 < kingaku && kingaku <= 100000)
								kingaku = Utility.RoundUp((kingaku * (decimal)0.25 + 25000), 0);
							else if (kingaku > 100000)
								kingaku = 50000;
							data4K.C863 = kingaku;
						}
						else if (data4K.C863 > 50000)
						{
							data4K.C863 = 50000;
						}


						//A866 「１３－（２）旧長期・地震新」　C866 新契約地震保険料等に係る年末残高×区分値
						if (Utility.DataFieldInputCheck(data4K.A_C866))
						{
							// C866 applies the 20,000 / 40,000 / 80,000 table to the "新" total
							// C1451.
							decimal kingaku = data4K.C1451;
							if (20000 < kingaku && kingaku <= 40000)
								kingaku = Utility.RoundUp((kingaku * (decimal)0.5 + 10000), 0);
							else if (40000 < kingaku && kingaku <= 80000)
								kingaku = Utility.RoundUp((kingaku * (decimal)0.25 + 20000), 0);
							else if (kingaku > 80000)
								kingaku = 40000;
							data4K.C866 = kingaku;
						}
						else if (data4K.C866 > 40000)
						{
							data4K.C866 = 40000;
						}


						//C868 「１３－（２）旧長期・地震新」 ④ 新契約長期損害保険料等に係る金額合計
						data4K.C868 = data4K.C863 + data4K.C866 <= 40000 ? data4K.C863 + data4K.C866 : 40000;

						//C1453 「１３－（２）旧長期・地震新」　新契約長期損害保険料がある場合（④＞0023＞0026）
						data4K.C1453 = data4K.C863 < data4K.C868 ? data4K.C868 : data4K.C863;


						//A1455 「１３－（２）旧長期・地震新」　C1455 新契約所得税および復興特別所得税の額の合計額
						if (Utility.DataFieldInputCheck(data4K.A_C1455))
							data4K.C1455 = (data4K.C838 == "新" ? data4K.C837 : 0) + (data4K.C848 == "新" ? data4K.C847 : 0) + (data4K.C1438 == "新" ? data4K.C1437 : 0);

						//A1456　「１３－（２）旧長期・地震新」　C1456旧契約所得税および復興特別所得税の額の合計額
						if (Utility.DataFieldInputCheck(data4K.A_C1456))
							data4K.C1456 = (data4K.C838 == "旧" ? data4K.C837 : 0) + (data4K.C848 == "旧" ? data4K.C847 : 0) + (data4K.C1438 == "旧" ? data4K.C1437 : 0);

						//A864 「１３－（２）旧長期・地震新」　C864 旧長期契約に係る年末残高×区分値
						if (Utility.DataFieldInputCheck(data4K.A_C864))
						{
							// The same pair of tables repeats for a second group. C1455 and C1456
							// split C837, C847 and C1437 by the labels in C838, C848 and C1438.
							// Just before this, C868 = min(C863 + C866, 40,000) and C1453 is the
							// larger of C863 and C868. For example, C863 = 45,000 and C866 =
							// 10,000 give C868 = 40,000 and C1453 = 45,000.
							decimal kingaku = data4K.C1456;
							if (25000 < kingaku && kingaku <= 50000)
								kingaku = Utility.RoundUp((kingaku * (decimal)0.5 + 12500), 0);
							else if (50000 < kingaku && kingaku <= 100000)
								kingaku = Utility.RoundUp((kingaku * (decimal)0.25 + 25000), 0);
							else if (kingaku > 100000)
								kingaku = 50000;
							data4K.C864 = kingaku;
						}
						else if (data4K.C864 > 50000)
						{
							data4K.C864 = 50000;
						}


						//A867 「１３－（２）旧長期・地震新」　C867 新契約地震保険料等に係る年末残高×区分値
						if (Utility.DataFieldInputCheck(data4K.A_C867))
						{
							// Band for the "新" total of the second group, mirroring C866.
							decimal kingaku = data4K.C1455;
							if (20000 < kingaku && kingaku <= 40000)
								kingaku = Utility.RoundUp((kingaku * (decimal)0.5 + 10000), 0);
							else if (40000 < kingaku && kingaku <= 80000)
								kingaku = Utility.RoundUp((kingaku * (decimal)0.25 + 20000), 0);
							else if (kingaku > 80000)
								kingaku = 40000;
							data4K.C867 = kingaku;
						}
						else if (data4K.C867 > 40000)
						{
							data4K.C867 = 40000;
						}


						//C869 「１３－（２）旧長期・地震新」 ③ 新契約地震保険料等に係る金額合計
						data4K.C869 = data4K.C864 + data4K.C867 <= 40000 ? data4K.C864 + data4K.C867 : 40000;

						//C1457 「１３－（２）旧長期・地震新」　新契約長期損害保険料がある場合（⑨＞0023＞0026）
						data4K.C1457 = data4K.C864 < data4K.C869 ? data4K.C869 : data4K.C864;


						//A1454 「１３－（２）旧長期・地震新」　C1454 新長期契約に係る年末残高等　住宅貸付金残高
						if (Utility.DataFieldInputCheck(data4K.A_C1454))
							 data4K.C1454 = data4K.C1417 + data4K.C1427;

						//A979 「給与所得者の（特定増築等）住宅借入金等特別控除の額の計算書」　新築取得等　新築取得等又は認定住宅の新築等に係る年末残高（注３）欄　
						if (Utility.DataFieldInputCheck(data4K.A_C979))
						{
							// C1454 holds C1417 + C1427 when its own check passed; C979 bands it
							// with the 20,000 / 40,000 / 80,000 table. Just before, C869 and C1457
							// were derived from C864 and C867 exactly as C868 and C1453 were from
							// C863 and C866.
							decimal kingaku = data4K.C1454;
							if (kingaku > 20000 && kingaku <= 40000)
								kingaku = Utility.RoundUp((kingaku * (decimal)0.5 + 10000), 0);
							else if (kingaku > 40000 && kingaku <= 80000)
								kingaku = Utility.RoundUp((kingaku * (decimal)0.25 + 20000), 0);
							else if (kingaku > 80000)
								kingaku = 40000;
							data4K.C979 = kingaku;
						}
						else if (data4K.C979 > 40000)
						{
							// After this cap, C980 = min(C1453 + C1457 + C979, 120,000). This is
							// the value later copied into C1012 when
							// isHokenryokojoSinkokusyoSakuseiTaisyo is true.
							data4K.C979 = 40000;
						}


						//C980 「給与所得者の（特定増築等）住宅借入金等特別控除の額の計算書」　㉑の合計額
						data4K.C980 = data4K.C1453 + data4K.C1457 + data4K.C979 <= 120000 ? data4K.C1453 + data4K.C1457 + data4K.C979 : 120000;





						//C891 「１３－（４）　給与所得者の（特定増改築等）住宅借入金等特別控除の額の計算書」　年末残高等 増改築
						decimal kingaku_chikin = 0;
						// C878 and C888 are collected only for entries whose label in C877 or C887
						// is exactly "地震". The total is always computed but stored in C891 only
						// when the check passes.
						kingaku_chikin += (data4K.C877 == "地震") ? data4K.C878 : 0;
						kingaku_chikin += (data4K.C887 == "地震") ? data4K.C888 : 0;

						if (Utility.DataFieldInputCheck(data4K.A_C891))
						{
							data4K.C891 = kingaku_chikin;
						}


						//C892 「１３－（４）　給与所得者の（特定増改築等）住宅借入金等特別控除の額の計算書」　増改築 地震に係る金額を除く
						decimal kingaku_zoukaityku = 0;
						// Same collection for the label "旧長期"; an entry with any other label adds
						// to neither total.
						kingaku_zoukaityku += (data4K.C877 == "旧長期") ? data4K.C878 : 0;
						kingaku_zoukaityku += (data4K.C887 == "旧長期") ? data4K.C888 : 0;

						if (Utility.DataFieldInputCheck(data4K.A_C892))
						{
							data4K.C892 = kingaku_zoukaityku;
						}


						//A893 「１３－（４）　給与所得者の（特定増改築等）住宅借入金等特別控除の額の計算書」　増改築 Ａ 地震に係る金額 最大５万円
						if (Utility.DataFieldInputCheck(data4K.A_C893))
						{
							// C893 is the "地震" total capped at 50,000.
							data4K.C893 = (data4K.C891 > 50000) ? 50000 : data4K.C891;
						}
						else if (data4K.C893 > 50000)
						{
							data4K.C893 = 50000;
						}


						//A894 「１３－（４）　給与所得者の（特定増改築等）住宅借入金等特別控除の額の計算書」　増改築 Ｂ 地震に係る金額を除く 計算
						if (Utility.DataFieldInputCheck(data4K.A_C894))
						{
							// C894 bands the "旧長期" total. Up to 10,000 is kept; up to 20,000
							// becomes half plus 5,000; above 20,000 a flat 15,000. For example,
							// 16,000 gives 13,000.
							decimal kingaku = data4K.C892;
							if (kingaku <= 10000)
							{
							}
							else if (kingaku <= 20000)
								kingaku = Utility.RoundUp((kingaku * (decimal)0.5 + 5000), 0);
							else
								kingaku = 15000;
							data4K.C894 = kingaku;
						}
						else if (data4K.C894 > 15000)
						{
							data4K.C894 = 15000;
						}
						//A895 「１３－（４）　給与所得者の（特定増改築等）住宅借入金等特別控除の額の計算書」　増改築 合計 計算
						data4K.C895 = data4K.C893 + data4K.C894;
						// C895 is always recomputed from C893 and C894 and capped, whatever the
						// checks did; for example, 50,000 + 15,000 is stored as 50,000. Below,
						// C927 = C905 + C915 + C925 and C934 = C931 + C932 + C933 + C1465; these
						// later feed C1010 and C1011.
						if (data4K.C895 > 50000)
						{
							data4K.C895 = 50000;
						}

						//C927 「１３－（５）（特定・認定）　給与所得者の（特定増改築等）住宅借入金等特別控除の額の計算書」　特定 特定 計算
						data4K.C927 = data4K.C905 + data4K.C915 + data4K.C925;

						//C934 「１３－（６）（認定）　給与所得者の（特定増改築等）住宅借入金等特別控除の額の計算書」　認定 認定 計算
						data4K.C934 = data4K.C931 + data4K.C932 + data4K.C933 + data4K.C1465;

						//A1831 「７　給与所得者の（特定増改築等）住宅借入金等特別控除の額の計算書に関する事項」　④欄
						if (Utility.DataFieldInputCheck(data8K.A_C1831))
						{
							// C1831 takes C1005 only when C401 is 0, C1005 is at most 20,000,000
							// and C421 is not empty; otherwise it is 0. The same C401 and C1005
							// test later decides whether the tax is computed at all.
							if (data2K.C401 == 0 && data5K.C1005 <= 20000000)
							{
								data8K.C1831 = (data2K.C421 != "" ? data5K.C1005 : 0);
							}
							else
							{
								data8K.C1831 = 0;
							}
						}

						//A1832 「７　給与所得者の（特定増改築等）住宅借入金等特別控除の額の計算書に関する事項」　⑤欄
						if (Utility.DataFieldInputCheck(data8K.A_C1832))
						{
							// C1832 is derived from C1831 by
							// HoteiUtility.GetKyuyoSyotokuKoujyo_AnataGokeiSyotoku; it is one of
							// the terms summed into C1857.
							data8K.C1832 = HoteiUtility.GetKyuyoSyotokuKoujyo_AnataGokeiSyotoku(data8K.C1831);
						}

						//A1835 「７　給与所得者の（特定増改築等）住宅借入金等特別控除の額の計算書に関する事項」　⑧欄
						if (Utility.DataFieldInputCheck(data8K.A_C1835)) data8K.C1835 = data8K.C1833 - data8K.C1834;

						//A1837 「７　給与所得者の（特定増改築等）住宅借入金等特別控除の額の計算書に関する事項」　⑩欄
						if (Utility.DataFieldInputCheck(data8K.A_C1837))
						{
							// C1837 is computed from the amount C1836 and the age in C418.
							decimal kingaku = data8K.C1836;
							int age_ = data2K.C418;
							// When C404 is 1 and C405 is 2, the age used for the 65 test is one
							// lower than C418. This can move someone with C418 = 65 into the
							// under-65 branch.
							if (data2K.C404 == 1 && data2K.C405 == 2)
								age_--;
							// Zero or negative amounts give 0.
							if (kingaku <= 0)
							{
								kingaku = 0;
							}
							else if (kingaku < 3300000)
							{
								// Below 3,300,000 the result depends on age. Under 65, amounts
								// below 1,300,000 give a flat 700,000 and others a quarter plus
								// 375,000, so 2,000,000 gives 875,000. At 65 or over, the result
								// is a flat 1,200,000.
								if (age_ < 65)
								{
									if (kingaku < 1300000)
									{
										kingaku = 700000;
									}
									else
									{
										kingaku = (decimal)0.25 * kingaku + 375000;
									}
								}
								else
								{
									kingaku = 1200000;
								}
							}
							else if (kingaku < 4100000)
							{
								// From 3,300,000 to below 4,100,000 the quarter-plus-375,000 rule
								// applies regardless of age; for example, 3,500,000 gives
								// 1,250,000.
								kingaku = (decimal)0.25 * kingaku + 375000;
							}
							else if (kingaku < 7700000)
							{
								// From 4,100,000 to below 7,700,000 the rule is 15% plus 785,000,
								// so 5,000,000 gives 1,535,000.
								kingaku = (decimal)0.15 * kingaku + 785000;
							}
							else
							{
								// From 7,700,000 up the rule is 5% plus 1,555,000, so 10,000,000
								// gives 2,055,000.
								kingaku = (decimal)0.05 * kingaku + 1555000;
							}

							// Only this final value goes through Utility.RoundUp with 0;
							// intermediate products keep their fractions until here.
							data8K.C1837 = Utility.RoundUp(kingaku, 0);
						}

						//A1838 「７　給与所得者の（特定増改築等）住宅借入金等特別控除の額の計算書に関する事項」　㉒欄　
						if (Utility.DataFieldInputCheck(data8K.A_C1838))
						{
							// C1838 and C1841 share one rule. When C1839 − C1840 is not negative,
							// C1838 is C1836 − C1837 through Utility.NegativeToZero, and C1841 is
							// that difference. When it is negative, both keep these values only if
							// the C1836 − C1837 part plus the negative difference stays above 0;
							// otherwise both become 0. For example, 100,000 and −30,000 keep
							// 100,000 and −30,000 (net 70,000), while 100,000 and −150,000 give 0
							// and 0.
							if (data8K.C1839 - data8K.C1840 >= 0)
							{
								data8K.C1838 = Utility.NegativeToZero(data8K.C1836 - data8K.C1837);
							}
							else
							{
								if (Utility.NegativeToZero(data8K.C1836 - data8K.C1837) + (data8K.C1839 - data8K.C1840) > 0)
								{
									data8K.C1838 = Utility.NegativeToZero(data8K.C1836 - data8K.C1837);
								}
								else
								{
									data8K.C1838 = 0;
								}
							}
						}

						//A1841 「７　給与所得者の（特定増改築等）住宅借入金等特別控除の額の計算書に関する事項」　㉓欄　
						if (Utility.DataFieldInputCheck(data8K.A_C1841))
						{
							// Same condition as for C1838, so when both checks pass the two fields
							// are kept or zeroed together.
							if (data8K.C1839 - data8K.C1840 >= 0)
							{
								data8K.C1841 = data8K.C1839 - data8K.C1840;
							}
							else
							{
								if (Utility.NegativeToZero(data8K.C1836 - data8K.C1837) + (data8K.C1839 - data8K.C1840) > 0)
								{
									data8K.C1841 = data8K.C1839 - data8K.C1840;
								}
								else
								{
									data8K.C1841 = 0;
								}
							}
						}

						//A1844 「７　給与所得者の（特定増改築等）住宅借入金等特別控除の額の計算書に関する事項」　㉕欄　
						if (Utility.DataFieldInputCheck(data8K.A_C1844))
							data8K.C1844 = Utility.NegativeToZero(data8K.C1842 - data8K.C1843);

						//A1847 「７　給与所得者の（特定増改築等）住宅借入金等特別控除の額の計算書に関する事項」　㉗欄
						if (Utility.DataFieldInputCheck(data8K.A_C1847))
							data8K.C1847 = data8K.C1845 - data8K.C1846;

						//A1851 「７　給与所得者の（特定増改築等）住宅借入金等特別控除の額の計算書に関する事項」　㉜欄
						if (Utility.DataFieldInputCheck(data8K.A_C1851))
						{
							// C1851 maps C1850 to an amount only when C1849 is non-zero. A C1850
							// of 0 or less gives 0, exactly 1 gives 800,000, and 2 to 20 gives
							// 400,000 each (10 gives 4,000,000). Above 20 gives 8,000,000 plus
							// 700,000 for each one past 20, so 25 gives 11,500,000.
							decimal kingaku = 0;
							if (data8K.C1849 == 0)
							{
								kingaku = 0;
							}
							else if (data8K.C1850 <= 0)
							{
								kingaku = 0;
							}
							else if (data8K.C1850 == 1)
							{
								kingaku = 800000;
							}
							else if (data8K.C1850 <= 20)
							{
								kingaku = 400000 * data8K.C1850;
							}
							else
							{
								kingaku = 8000000 + 700000 * (data8K.C1850 - 20);
							}


							data8K.C1851 = kingaku;
						}

						//A1852 「７　給与所得者の（特定増改築等）住宅借入金等特別控除の額の計算書に関する事項」　㉝欄　
						if (Utility.DataFieldInputCheck(data8K.A_C1852))
						{
							// C1852 divides C1849 − C1851 by 1 when C1848 is 1 and by 2 for any
							// other value, then applies Utility.RoundDown with 0 and
							// Utility.NegativeToZero. For example, 5,000,000 − 4,000,000 with
							// C1848 = 2 gives 500,000.
							data8K.C1852 = Utility.NegativeToZero(Utility.RoundDown((data8K.C1849 - data8K.C1851) / (data8K.C1848 == 1 ? (decimal)1.0 : (decimal)2.0), 0));
						}

						//A1856 「７　給与所得者の（特定増改築等）住宅借入金等特別控除の額の計算書に関する事項」　㉘欄　左記の残高
						if (Utility.DataFieldInputCheck(data8K.A_C1856))
							data8K.C1856 = data8K.C1853 - data8K.C1855;

						//A1857 「７　給与所得者の（特定増改築等）住宅借入金等特別控除の額の計算書に関する事項」　㉙欄　残高合計
						if (Utility.DataFieldInputCheck(data8K.A_C1857))
							data8K.C1857 = Utility.NegativeToZero(data8K.C1832 + data8K.C1835 + ((data8K.C1838 + data8K.C1841 < 0) ? 0 : data8K.C1838 + data8K.C1841) + data8K.C1844 + data8K.C1847 + data8K.C1852 + data8K.C1856);


						//A1862 「７　給与所得者の（特定増改築等）住宅借入金等特別控除の額の計算書に関する事項」　32 給与等③欄
						if (Utility.DataFieldInputCheck(data8K.A_C1862))
						{
							// Just before this, C1857 summed C1832, C1835, the pair C1838 + C1841
							// (counted as 0 when negative), C1844, C1847, C1852 and C1856, then
							// applied Utility.NegativeToZero. C1835, C1847 and C1856 are plain
							// differences. The second worksheet starts here, with C1862 from
							// HoteiUtility.GetKyuyoSyotokuKoujyo on C1861.
							data8K.C1862 = HoteiUtility.GetKyuyoSyotokuKoujyo(data8K.C1861);
						}

						//A1865 「７　給与所得者の（特定増改築等）住宅借入金等特別控除の額の計算書に関する事項」　42 給与等⑧欄
						if (Utility.DataFieldInputCheck(data8K.A_C1865))
							data8K.C1865 = data8K.C1863 - data8K.C1864;

						//A1867 「７　給与所得者の（特定増改築等）住宅借入金等特別控除の額の計算書に関する事項」　44 給与等⑩欄
						if (Utility.DataFieldInputCheck(data8K.A_C1867))
						{
							// Same bands as C1837, but the age test reads C420, the age from
							// C423–C426, with no one-year adjustment.
							decimal kingaku = data8K.C1866;
							if (kingaku <= 0)
							{
								kingaku = 0;
							}
							else if (kingaku < 3300000)
							{
								// A negative C420 also falls into the under-65 branch.
								if (data2K.C420 < 65)
								{
									if (kingaku < 1300000)
									{
										kingaku = 700000;
									}
									else
									{
										kingaku = (decimal)0.25 * kingaku + 375000;
									}
								}
								else
								{
									kingaku = 1200000;
								}
							}
							else if (kingaku < 4100000)
							{
								kingaku = (decimal)0.25 * kingaku + 375000;
							}
							else if (kingaku < 7700000)
							{
								kingaku = (decimal)0.15 * kingaku + 785000;
							}
							else
							{
								kingaku = (decimal)0.05 * kingaku + 1555000;
							}


							// As with C1837, only the final figure goes through Utility.RoundUp.
							data8K.C1867 = Utility.RoundUp(kingaku, 0);
						}

						//A1868 「７　給与所得者の（特定増改築等）住宅借入金等特別控除の額の計算書に関する事項」　49 給与等㉒欄
						if (Utility.DataFieldInputCheck(data8K.A_C1868))
						{
							// C1868 and C1871 repeat the paired rule of C1838 and C1841, this time
							// on C1866 − C1867 and C1869 − C1870.
							if (data8K.C1869 - data8K.C1870 >= 0)
							{
								data8K.C1868 = Utility.NegativeToZero(data8K.C1866 - data8K.C1867);
							}
							else
							{
								if (Utility.NegativeToZero(data8K.C1866 - data8K.C1867) + (data8K.C1869 - data8K.C1870) > 0)
								{
									data8K.C1868 = Utility.NegativeToZero(data8K.C1866 - data8K.C1867);
								}
								else
								{
									data8K.C1868 = 0;
								}
							}
						}

						//A1871 「７　給与所得者の（特定増改築等）住宅借入金等特別控除の額の計算書に関する事項」　50 給与等㉓欄
						if (Utility.DataFieldInputCheck(data8K.A_C1871))
						{
							if (data8K.C1869 - data8K.C1870 >= 0)
							{
								data8K.C1871 = data8K.C1869 - data8K.C1870;
							}
							else
							{
								if (Utility.NegativeToZero(data8K.C1866 - data8K.C1867) + (data8K.C1869 - data8K.C1870) > 0)
								{
									data8K.C1871 = data8K.C1869 - data8K.C1870;
								}
								else
								{
									data8K.C1871 = 0;
								}
							}
						}

						//A1874 「７　給与所得者の（特定増改築等）住宅借入金等特別控除の額の計算書に関する事項」　51 給与等㉕欄　増改築　年末借入金等の残高
						if (Utility.DataFieldInputCheck(data8K.A_C1874))
							data8K.C1874 = Utility.NegativeToZero(data8K.C1872 - data8K.C1873);

						//A1877 「７　給与所得者の（特定増改築等）住宅借入金等特別控除の額の計算書に関する事項」　52 給与等㉗欄　　左記の借入金等の残高
						if (Utility.DataFieldInputCheck(data8K.A_C1877))
							data8K.C1877 = data8K.C1875 - data8K.C1876;

						//A1881 「７　給与所得者の（特定増改築等）住宅借入金等特別控除の額の計算書に関する事項」　57 給与等㉜欄
						if (Utility.DataFieldInputCheck(data8K.A_C1881))
						{
							// Same mapping as C1851, reading C1879 and C1880.
							decimal kingaku = 0;
							if (data8K.C1879 == 0)
							{
								kingaku = 0;
							}
							else if (data8K.C1880 <= 0)
							{
								kingaku = 0;
							}
							else if (data8K.C1880 == 1)
							{
								kingaku = 800000;
							}
							else if (data8K.C1880 <= 20)
							{
								kingaku = 400000 * data8K.C1880;
							}
							else
							{
								kingaku = 8000000 + 700000 * (data8K.C1880 - 20);
							}


							data8K.C1881 = kingaku;
						}

						//A1882 「７　給与所得者の（特定増改築等）住宅借入金等特別控除の額の計算書に関する事項」　58 給与等㉝欄
						if (Utility.DataFieldInputCheck(data8K.A_C1882))
						{
							// Same division as C1852: by 1 when C1878 is 1 and by 2 otherwise.
							data8K.C1882 = Utility.NegativeToZero(Utility.RoundDown((data8K.C1879 - data8K.C1881) / (data8K.C1878 == 1 ? (decimal)1.0 : (decimal)2.0), 0));
						}

						//A1886 「７　給与所得者の（特定増改築等）住宅借入金等特別控除の額の計算書に関する事項」　53 給与等㉘欄　左記の残高
						if (Utility.DataFieldInputCheck(data8K.A_C1886))
							data8K.C1886 = data8K.C1883 - data8K.C1885;

						//A1887 「７　給与所得者の（特定増改築等）住宅借入金等特別控除の額の計算書に関する事項」　54 給与等㉙欄
						if (Utility.DataFieldInputCheck(data8K.A_C1887))
							data8K.C1887 = Utility.NegativeToZero((data8K.C1862 + data8K.C1865) + ((data8K.C1868 + data8K.C1871 < 0) ? 0 : data8K.C1868 + data8K.C1871) + data8K.C1874 + data8K.C1877 + data8K.C1882 + data8K.C1886);

						//A427   T3) 配偶者特別控除分-所得額 の主たる受ける所得金額【配偶者】
						if (isHaigushakojoSinkokusyoSakuseiTaisyo)
						{
							// C1887 has just been totalled from the second worksheet in the same
							// way C1857 was from the first. When
							// isHaigushakojoSinkokusyoSakuseiTaisyo is true, A_C427 is set to 1
							// before the check below so that the check sees the new attribute.
							data2K.A_C427 = 1;	// 計算項目
						}
						else
						{
							// Otherwise A_C427 becomes 2 and C427 is cleared, but only once. On
							// later runs the attribute is already 2, so C427 keeps whatever value
							// it holds.
							if (data2K.A_C427 != 2)
							{
								data2K.A_C427 = 2;	// 計算項目
								data2K.C427 = 0;
							}
						}
						//A427   T3) 配偶者特別控除分-所得額=======================================================================================
						if (Utility.DataFieldInputCheck(data2K.A_C427))
						{
							data2K.C427 = data8K.C1887;         //住宅ローン控除の残高（③）
						}
						//A427   T3) 配偶者特別控除分-所得額=======================================================================================

						//A449   T5) 控除対象扶養親族の数欄
						if (Utility.DataFieldInputCheck(data2K.A_C449))
						{
							// This is the first pass over the ten dependants. Each is classified
							// from income (C447, C467 …), age (C440, C460 …) and living-together
							// label (C448, C468 …). The pass repeats after the attributes and
							// labels below are updated.
							data2K.C449 = GetFuyouKubun(nenbun, data2K.C447, data2K.C440, data2K.C448);
						}
						//A469
						if (Utility.DataFieldInputCheck(data2K.A_C469))
						{
							data2K.C469 = GetFuyouKubun(nenbun, data2K.C467, data2K.C460, data2K.C468);
						}
						//A489
						if (Utility.DataFieldInputCheck(data2K.A_C489))
						{
							data2K.C489 = GetFuyouKubun(nenbun, data2K.C487, data2K.C480, data2K.C488);
						}
						//A509
						if (Utility.DataFieldInputCheck(data2K.A_C509))
						{
							data2K.C509 = GetFuyouKubun(nenbun, data2K.C507, data2K.C500, data2K.C508);
						}
						//A529
						if (Utility.DataFieldInputCheck(data2K.A_C529))
						{
							data2K.C529 = GetFuyouKubun(nenbun, data2K.C527, data2K.C520, data2K.C528);
						}
						//A549
						if (Utility.DataFieldInputCheck(data2K.A_C549))
						{
							data2K.C549 = GetFuyouKubun(nenbun, data2K.C547, data2K.C540, data2K.C548);
						}
						//A569
						if (Utility.DataFieldInputCheck(data2K.A_C569))
						{
							data2K.C569 = GetFuyouKubun(nenbun, data2K.C567, data2K.C560, data2K.C568);
						}
						//A589
						if (Utility.DataFieldInputCheck(data2K.A_C589))
						{
							data2K.C589 = GetFuyouKubun(nenbun, data2K.C587, data2K.C580, data2K.C588);
						}
						//A609
						if (Utility.DataFieldInputCheck(data2K.A_C609))
						{
							data2K.C609 = GetFuyouKubun(nenbun, data2K.C607, data2K.C600, data2K.C608);
						}
						//A629
						if (Utility.DataFieldInputCheck(data2K.A_C629))
						{
							data2K.C629 = GetFuyouKubun(nenbun, data2K.C627, data2K.C620, data2K.C628);
						}

						//A429   T4) 控除対象扶養親族の数欄配偶者(注3)
						data2K.A_C429 = GetFuyoukubunAtr(data2K.C427, true, 0, string.Empty);

						//A431	半角スペースに入替
						if (data2K.A_C430 == 1 && GetDoukyoKubunAtr(data2K.C427) == 2)
							data2K.C430 = string.Empty;
						//A430   T4) 配偶者の所得金額欄 配偶者
						data2K.A_C430 = GetDoukyoKubunAtr(data2K.C427);
						// Just above, C430 is blanked when its attribute was 1 and
						// GetDoukyoKubunAtr now gives 2, so that test must run before A_C430 is
						// reassigned. A_C429 always becomes 1 because the spouse flag is true.
						// Above 380,000 the spouse's category and disability labels are cleared.
						if (data2K.C427 > 380000)
						{
							//	空白と判断してます
							data2K.C429 = string.Empty;
							//	半角スペース
							data2K.C430 = string.Empty;
						}

						//A448
						data2K.A_C448 = GetDoukyoKubunAtr(data2K.C447);
						//A449
						data2K.A_C449 = GetFuyoukubunAtr(data2K.C447, false, data2K.C440, data2K.C448);
						//A431	半角スペースに入替
						if (data2K.A_C450 == 1 && GetDoukyoKubunAtr(data2K.C447) == 2)
							data2K.C450 = string.Empty;
						//A450
						data2K.A_C450 = GetDoukyoKubunAtr(data2K.C447);
						// Each dependant repeats the spouse pattern. A_C448 and A_C450 follow the
						// 380,000 test, A_C449 comes from GetFuyoukubunAtr, and above 380,000 the
						// label, category and disability fields are all blanked; for example, C447
						// = 500,000 clears C448, C449 and C450.
						if (data2K.C447 > 380000)
						{
							//	空白と判断してます
							data2K.C448 = string.Empty;
							data2K.C449 = string.Empty;
							//	半角スペース
							data2K.C450 = string.Empty;
						}

						//A468
						data2K.A_C468 = GetDoukyoKubunAtr(data2K.C467);
						//A469
						data2K.A_C469 = GetFuyoukubunAtr(data2K.C467, false, data2K.C460, data2K.C468);
						//A431	半角スペースに入替
						if (data2K.A_C470 == 1 && GetDoukyoKubunAtr(data2K.C467) == 2)
							data2K.C470 = string.Empty;
						//A470
						data2K.A_C470 = GetDoukyoKubunAtr(data2K.C467);
						if (data2K.C467 > 380000)
						{
							//	空白と判断してます
							data2K.C468 = string.Empty;
							data2K.C469 = string.Empty;
							//	半角スペース
							data2K.C470 = string.Empty;
						}

						//A488
						data2K.A_C488 = GetDoukyoKubunAtr(data2K.C487);
						//A489
						data2K.A_C489 = GetFuyoukubunAtr(data2K.C487, false, data2K.C480, data2K.C488);
						//A431	半角スペースに入替
						if (data2K.A_C490 == 1 && GetDoukyoKubunAtr(data2K.C487) == 2)
							data2K.C490 = string.Empty;
						//A490
						data2K.A_C490 = GetDoukyoKubunAtr(data2K.C487);
						if (data2K.C487 > 380000)
						{
							//	空白と判断してます
							data2K.C488 = string.Empty;
							data2K.C489 = string.Empty;
							//	半角スペース
							data2K.C490 = string.Empty;
						}

						//A508
						data2K.A_C508 = GetDoukyoKubunAtr(data2K.C507);
						//A509
						data2K.A_C509 = GetFuyoukubunAtr(data2K.C507, false, data2K.C500, data2K.C508);
						//A431	半角スペースに入替
						if (data2K.A_C510 == 1 && GetDoukyoKubunAtr(data2K.C507) == 2)
							data2K.C510 = string.Empty;
						//A510
						data2K.A_C510 = GetDoukyoKubunAtr(data2K.C507);
						if (data2K.C507 > 380000)
						{
							//	空白と判断してます
							data2K.C508 = string.Empty;
							data2K.C509 = string.Empty;
							//	半角スペース
							data2K.C510 = string.Empty;
						}

						//A528
						data2K.A_C528 = GetDoukyoKubunAtr(data2K.C527);
						//A529
						data2K.A_C529 = GetFuyoukubunAtr(data2K.C527, false, data2K.C520, data2K.C528);
						//A431	半角スペースに入替
						if (data2K.A_C530 == 1 && GetDoukyoKubunAtr(data2K.C527) == 2)
							data2K.C530 = string.Empty;
						//A530
						data2K.A_C530 = GetDoukyoKubunAtr(data2K.C527);
						if (data2K.C527 > 380000)
						{
							//	空白と判断してます
							data2K.C528 = string.Empty;
							data2K.C529 = string.Empty;
							//	半角スペース
							data2K.C530 = string.Empty;
						}

						//A548
						data2K.A_C548 = GetDoukyoKubunAtr(data2K.C547);
						//A549
						data2K.A_C549 = GetFuyoukubunAtr(data2K.C547, false, data2K.C540, data2K.C548);
						//A431	半角スペースに入替
						if (data2K.A_C550 == 1 && GetDoukyoKubunAtr(data2K.C547) == 2)
							data2K.C550 = string.Empty;
						//A550
						data2K.A_C550 = GetDoukyoKubunAtr(data2K.C547);
						if (data2K.C547 > 380000)
						{
							//	空白と判断してます
							data2K.C548 = string.Empty;
							data2K.C549 = string.Empty;
							//	半角スペース
							data2K.C550 = string.Empty;
						}

						//A568
						data2K.A_C568 = GetDoukyoKubunAtr(data2K.C567);
						//A569
						data2K.A_C569 = GetFuyoukubunAtr(data2K.C567, false, data2K.C560, data2K.C568);
						//A431	半角スペースに入替
						if (data2K.A_C570 == 1 && GetDoukyoKubunAtr(data2K.C567) == 2)
							data2K.C570 = string.Empty;
						//A570
						data2K.A_C570 = GetDoukyoKubunAtr(data2K.C567);
						if (data2K.C567 > 380000)
						{
							//	空白と判断してます
							data2K.C568 = string.Empty;
							data2K.C569 = string.Empty;
							//	半角スペース
							data2K.C570 = string.Empty;
						}

						//A588
						data2K.A_C588 = GetDoukyoKubunAtr(data2K.C587);
						//A589
						data2K.A_C589 = GetFuyoukubunAtr(data2K.C587, false, data2K.C580, data2K.C588);
						//A431	半角スペースに入替
						if (data2K.A_C590 == 1 && GetDoukyoKubunAtr(data2K.C587) == 2)
							data2K.C590 = string.Empty;
						//A590
						data2K.A_C590 = GetDoukyoKubunAtr(data2K.C587);
						if (data2K.C587 > 380000)
						{
							//	空白と判断してます
							data2K.C588 = string.Empty;
							data2K.C589 = string.Empty;
							//	半角スペース
							data2K.C590 = string.Empty;
						}

						//A608
						data2K.A_C608 = GetDoukyoKubunAtr(data2K.C607);
						//A609
						data2K.A_C609 = GetFuyoukubunAtr(data2K.C607, false, data2K.C600, data2K.C608);
						//A431	半角スペースに入替
						if (data2K.A_C610 == 1 && GetDoukyoKubunAtr(data2K.C607) == 2)
							data2K.C610 = string.Empty;
						//A610
						data2K.A_C610 = GetDoukyoKubunAtr(data2K.C607);
						if (data2K.C607 > 380000)
						{
							//	空白と判断してます
							data2K.C608 = string.Empty;
							data2K.C609 = string.Empty;
							//	半角スペース
							data2K.C610 = string.Empty;
						}

						//A628
						data2K.A_C628 = GetDoukyoKubunAtr(data2K.C627);
						//A629
						data2K.A_C629 = GetFuyoukubunAtr(data2K.C627, false, data2K.C620, data2K.C628);
						//A431	半角スペースに入替
						if (data2K.A_C630 == 1 && GetDoukyoKubunAtr(data2K.C627) == 2)
							data2K.C630 = string.Empty;
						//A630
						data2K.A_C630 = GetDoukyoKubunAtr(data2K.C627);
						if (data2K.C627 > 380000)
						{
							//	空白と判断してます
							data2K.C628 = string.Empty;
							data2K.C629 = string.Empty;
							//	半角スペース
							data2K.C630 = string.Empty;
						}

						//A411
						if (Utility.DataFieldInputCheck(data2K.A_C411))
						{
							// C411 is 270,000 when C409 is 1 and 400,000 when C410 is 1. The
							// second test runs later, so both flags set gives 400,000. Both 0
							// gives 0, and any other combination leaves C411 as it was.
							if (data2K.C409 == 1) data2K.C411 = 270000;
							if (data2K.C410 == 1) data2K.C411 = 400000;
							if (data2K.C409 == 0 && data2K.C410 == 0) data2K.C411 = 0;
						}

						//	ここは2段になっている。
						if (data2K.C427 <= 380000 && data2K.C420 == -1)
							data2K.C430 = string.Empty;
						//A449   T5) 控除対象扶養親族の数欄
						if (Utility.DataFieldInputCheck(data2K.A_C449))
						{
						    // Second pass, using the attributes and cleared labels set above. Just
						    // before it, C430 is blanked when the spouse income C427 is at most
						    // 380,000 and C420 is −1.
						    data2K.C449 = GetFuyouKubun(nenbun, data2K.C447, data2K.C440, data2K.C448);
						}
						//A469
						if (Utility.DataFieldInputCheck(data2K.A_C469))
						{
						    data2K.C469 = GetFuyouKubun(nenbun, data2K.C467, data2K.C460, data2K.C468);
						}
						//A489
						if (Utility.DataFieldInputCheck(data2K.A_C489))
						{
						    data2K.C489 = GetFuyouKubun(nenbun, data2K.C487, data2K.C480, data2K.C488);
						}
						//A509
						if (Utility.DataFieldInputCheck(data2K.A_C509))
						{
						    data2K.C509 = GetFuyouKubun(nenbun, data2K.C507, data2K.C500, data2K.C508);
						}
						//A529
						if (Utility.DataFieldInputCheck(data2K.A_C529))
						{
						    data2K.C529 = GetFuyouKubun(nenbun, data2K.C527, data2K.C520, data2K.C528);
						}
						//A549
						if (Utility.DataFieldInputCheck(data2K.A_C549))
						{
						    data2K.C549 = GetFuyouKubun(nenbun, data2K.C547, data2K.C540, data2K.C548);
						}
						//A569
						if (Utility.DataFieldInputCheck(data2K.A_C569))
						{
						    data2K.C569 = GetFuyouKubun(nenbun, data2K.C567, data2K.C560, data2K.C568);
						}
						//A589
						if (Utility.DataFieldInputCheck(data2K.A_C589))
						{
						    data2K.C589 = GetFuyouKubun(nenbun, data2K.C587, data2K.C580, data2K.C588);
						}
						//A609
						if (Utility.DataFieldInputCheck(data2K.A_C609))
						{
						    data2K.C609 = GetFuyouKubun(nenbun, data2K.C607, data2K.C600, data2K.C608);
						}
						//A629
						if (Utility.DataFieldInputCheck(data2K.A_C629))
						{
						    data2K.C629 = GetFuyouKubun(nenbun, data2K.C627, data2K.C620, data2K.C628);
						}



						//	ここは2段になっている。
						if (data2K.C447 <= 380000 && data2K.C440 == -1)
							data2K.C450 = string.Empty;
						// The same clearing applies to each dependant: income of at most 380,000
						// with age −1 blanks the disability label, so it is neither counted nor
						// priced below.
						if (data2K.C467 <= 380000 && data2K.C460 == -1)
							data2K.C470 = string.Empty;
						if (data2K.C487 <= 380000 && data2K.C480 == -1)
							data2K.C490 = string.Empty;
						if (data2K.C507 <= 380000 && data2K.C500 == -1)
							data2K.C510 = string.Empty;
						if (data2K.C527 <= 380000 && data2K.C520 == -1)
							data2K.C530 = string.Empty;
						if (data2K.C547 <= 380000 && data2K.C540 == -1)
							data2K.C550 = string.Empty;
						if (data2K.C567 <= 380000 && data2K.C560 == -1)
							data2K.C570 = string.Empty;
						if (data2K.C587 <= 380000 && data2K.C580 == -1)
							data2K.C590 = string.Empty;
						if (data2K.C607 <= 380000 && data2K.C600 == -1)
							data2K.C610 = string.Empty;
						if (data2K.C627 <= 380000 && data2K.C620 == -1)
							data2K.C630 = string.Empty;



						//A451   T6) 控除額（一般）1人目分の金額
						data2K.C451 = GetKoujyoGaku(nenbun, data2K.C449, data2K.C448, data2K.C450);
						//A471 - 2人目分
						data2K.C471 = GetKoujyoGaku(nenbun, data2K.C469, data2K.C468, data2K.C470);
						//A491 - 3人目分
						data2K.C491 = GetKoujyoGaku(nenbun, data2K.C489, data2K.C488, data2K.C490);
						//A511 - 4人目分
						data2K.C511 = GetKoujyoGaku(nenbun, data2K.C509, data2K.C508, data2K.C510);
						//A531 - 5人目分
						data2K.C531 = GetKoujyoGaku(nenbun, data2K.C529, data2K.C528, data2K.C530);
						//A551      T6) 控除額（一般）6人目分の金額
						data2K.C551 = GetKoujyoGaku(nenbun, data2K.C549, data2K.C548, data2K.C550);
						//A571      T6) 控除額（一般）7人目分の金額
						data2K.C571 = GetKoujyoGaku(nenbun, data2K.C569, data2K.C568, data2K.C570);
						//A591      T6) 控除額（一般）8人目分の金額
						data2K.C591 = GetKoujyoGaku(nenbun, data2K.C589, data2K.C588, data2K.C590);
						//A611      T6) 控除額（一般）9人目分の金額
						data2K.C611 = GetKoujyoGaku(nenbun, data2K.C609, data2K.C608, data2K.C610);
						//A631      T6) 控除額（一般）10人目分の金額
						data2K.C631 = GetKoujyoGaku(nenbun, data2K.C629, data2K.C628, data2K.C630);

						//A638 「８ （１）控除対象扶養親族の数、（２）障害者の数等に関する事項　扶養控除の額の合計」
						if (Utility.DataFieldInputCheck(data2K.A_C638))
						{
							// C451 to C631 were priced just above by GetKoujyoGaku from the final
							// categories, so C638 is their sum. For example, three "一般" and one
							// "特定" give 3 × 380,000 + 630,000 = 1,770,000.
							data2K.C638 = data2K.C451 + data2K.C471 + data2K.C491 + data2K.C511 +
										   data2K.C531 + data2K.C551 + data2K.C571 + data2K.C591 + data2K.C611 + data2K.C631;
						}


						//A637   T6) 控除額（一般）小計(0～5人目分の障害者控除額)
						if (Utility.DataFieldInputCheck(data2K.A_C637))
						{
							// Index 0 of both arrays is the spouse (C430, C428) and indexes 1–10
							// are the dependants, so the arrays pair up position by position.
							data2K.C637 = GetSyougaiKoujyoGaku(nenbun, new string[] { data2K.C430, data2K.C450, data2K.C470, data2K.C490, data2K.C510, data2K.C530, data2K.C550, data2K.C570, data2K.C590, data2K.C610, data2K.C630 }, new string[] { data2K.C428, data2K.C448, data2K.C468, data2K.C488, data2K.C508, data2K.C528, data2K.C548, data2K.C568, data2K.C588, data2K.C608, data2K.C628 });
						}

						//A433   T6) 控除額（特別）配偶者の区分判定
						if (data2K.C428 == "同居")
						{
							// A "同居" label moves A_C433 to 4 unless it is already 3.
							if (data2K.A_C433 != 3)
								data2K.A_C433 = 4;
						}
						else
						{
							if (data2K.A_C433 != 2)
							{
								// Any other label sets A_C433 to 2 and clears C433, but only the
								// first time; once the attribute is 2, C433 is left alone.
								data2K.A_C433 = 2;
								data2K.C433 = string.Empty;
							}
						}
						//A453
						if (data2K.C448 == "同居")
						{
							if (data2K.A_C453 != 3)
								data2K.A_C453 = 4;
						}
						else
						{
							if (data2K.A_C453 != 2)
							{
								data2K.A_C453 = 2;
								data2K.C453 = string.Empty;
							}
						}
						//A473
						if (data2K.C468 == "同居")
						{
							if (data2K.A_C473 != 3)
								data2K.A_C473 = 4;
						}
						else
						{
							if (data2K.A_C473 != 2)
							{
								data2K.A_C473 = 2;
								data2K.C473 = string.Empty;
							}
						}
						//A493
						if (data2K.C488 == "同居")
						{
							if (data2K.A_C493 != 3)
								data2K.A_C493 = 4;
						}
						else
						{
							if (data2K.A_C493 != 2)
							{
								data2K.A_C493 = 2;
								data2K.C493 = string.Empty;
							}
						}
						//A513
						if (data2K.C508 == "同居")
						{
							if (data2K.A_C513 != 3)
								data2K.A_C513 = 4;
						}
						else
						{
							if (data2K.A_C513 != 2)
							{
								data2K.A_C513 = 2;
								data2K.C513 = string.Empty;
							}
						}
						//A533
						if (data2K.C528 == "同居")
						{
							if (data2K.A_C533 != 3)
								data2K.A_C533 = 4;
						}
						else
						{
							if (data2K.A_C533 != 2)
							{
								data2K.A_C533 = 2;
								data2K.C533 = string.Empty;
							}
						}
						//A553
						if (data2K.C548 == "同居")
						{
							if (data2K.A_C553 != 3)
								data2K.A_C553 = 4;
						}
						else
						{
							if (data2K.A_C553 != 2)
							{
								data2K.A_C553 = 2;
								data2K.C553 = string.Empty;
							}
						}
						//A573
						if (data2K.C568 == "同居")
						{
							if (data2K.A_C573 != 3)
								data2K.A_C573 = 4;
						}
						else
						{
							if (data2K.A_C573 != 2)
							{
								data2K.A_C573 = 2;
								data2K.C573 = string.Empty;
							}
						}
						//A593
						if (data2K.C588 == "同居")
						{
							if (data2K.A_C593 != 3)
								data2K.A_C593 = 4;
						}
						else
						{
							if (data2K.A_C593 != 2)
							{
								data2K.A_C593 = 2;
								data2K.C593 = string.Empty;
							}
						}
						//A613
						if (data2K.C608 == "同居")
						{
							if (data2K.A_C613 != 3)
								data2K.A_C613 = 4;
						}
						else
						{
							if (data2K.A_C613 != 2)
							{
								data2K.A_C613 = 2;
								data2K.C613 = string.Empty;
							}
						}
						//A633
						if (data2K.C628 == "同居")
						{
							if (data2K.A_C633 != 3)
								data2K.A_C633 = 4;
						}
						else
						{
							if (data2K.A_C633 != 2)
							{
								data2K.A_C633 = 2;
								data2K.C633 = string.Empty;
							}
						}


						//A433	作成日を入力する
						string sakuseiDate = data1K.GetChildRows("R_KOBETU1")[0]["C18"].ToString().Replace("\r", "").Replace("\n", "");
						// sakuseiDate, set just above, reads column C18 of the first child row
						// through relation R_KOBETU1 with CR and LF removed; that child row must
						// exist or the [0] index throws. The date is written into each of the
						// eleven date fields whose check passes.
						if (Utility.DataFieldInputCheck(data2K.A_C433))
						{
							data2K.C433 = sakuseiDate;
						}
						//A453
						if (Utility.DataFieldInputCheck(data2K.A_C453))
						{
							data2K.C453 = sakuseiDate;
						}

						//A473
						if (Utility.DataFieldInputCheck(data2K.A_C473))
						{
							data2K.C473 = sakuseiDate;
						}
						//A493
						if (Utility.DataFieldInputCheck(data2K.A_C493))
						{
							data2K.C493 = sakuseiDate;
						}
						//A513
						if (Utility.DataFieldInputCheck(data2K.A_C513))
						{
							data2K.C513 = sakuseiDate;
						}
						//A533
						if (Utility.DataFieldInputCheck(data2K.A_C533))
						{
							data2K.C533 = sakuseiDate;
						}
						//A553
						if (Utility.DataFieldInputCheck(data2K.A_C553))
						{
							data2K.C553 = sakuseiDate;
						}
						//A573
						if (Utility.DataFieldInputCheck(data2K.A_C573))
						{
							data2K.C573 = sakuseiDate;
						}
						//A593
						if (Utility.DataFieldInputCheck(data2K.A_C593))
						{
							data2K.C593 = sakuseiDate;
						}
						//A613
						if (Utility.DataFieldInputCheck(data2K.A_C613))
						{
							data2K.C613 = sakuseiDate;
						}
						//A633
						if (Utility.DataFieldInputCheck(data2K.A_C633))
						{
							data2K.C633 = sakuseiDate;
						}

						/////0809-02年分復興特別所得税
						if (data4K.C851 != string.Empty)
						{
							// C1466 combines the text C851 with the number C852. With text, 0
							// appends one full-width space, up to 99 appends the number, and above
							// 99 the number replaces the text. Without text, 0 gives an empty
							// string, up to 99 gives two spaces before the number (5 gives "  5"),
							// and above 99 the number alone. Negative numbers take the up-to-99
							// path.
							if (data4K.C852 == 0)
							{
								data4K.C1466 = data4K.C851 + "　";
							}
							else if (data4K.C852 <= 99)
							{
								data4K.C1466 = data4K.C851 + data4K.C852.ToString();
							}
							else
							{
								data4K.C1466 = data4K.C852.ToString();
							}
						}
						else
						{
							if (data4K.C852 == 0)
							{
								data4K.C1466 = string.Empty;
							}
							else if (data4K.C852 <= 99)
							{
								data4K.C1466 = "  " + data4K.C852.ToString();
							}
							else
							{
								data4K.C1466 = data4K.C852.ToString();
							}
						}

						/////0809-11年分復興特別所得税
						if (data4K.C855 != string.Empty)
						{
							// C1467 and C1468 use the same layout for C855/C856 and C1441/C1442,
							// except that a 0 number appends two half-width spaces instead of one
							// full-width space.
							if (data4K.C856 == 0)
							{
								data4K.C1467 = data4K.C855 + "  ";
							}
							else if (data4K.C856 <= 99)
							{
								data4K.C1467 = data4K.C855 + data4K.C856.ToString();
							}
							else
							{
								data4K.C1467 = data4K.C856.ToString();
							}
						}
						else
						{
							if (data4K.C856 == 0)
							{
								data4K.C1467 = string.Empty;
							}
							else if (data4K.C856 <= 99)
							{
								data4K.C1467 = "  " + data4K.C856.ToString();
							}
							else
							{
								data4K.C1467 = data4K.C856.ToString();
							}
						}

						/////0809-20年分復興特別所得税
						if (data4K.C1441 != string.Empty)
						{
							if (data4K.C1442 == 0)
							{
								data4K.C1468 = data4K.C1441 + "  ";
							}
							else if (data4K.C1442 <= 99)
							{
								data4K.C1468 = data4K.C1441 + data4K.C1442.ToString();
							}
							else
							{
								data4K.C1468 = data4K.C1442.ToString();
							}
						}
						else
						{
							if (data4K.C1442 == 0)
							{
								data4K.C1468 = string.Empty;
							}
							else if (data4K.C1442 <= 99)
							{
								data4K.C1468 = "  " + data4K.C1442.ToString();
							}
							else
							{
								data4K.C1468 = data4K.C1442.ToString();
							}
						}

						// Default captions for an empty C1045 or C1046; their A_ attributes are
						// set further down.
						if (data5K.C1045 == "") data5K.C1045 = "超過額";
						if (data5K.C1046 == "") data5K.C1046 = "不足額";

						// The tax is computed only when C401 is 0 and C1005 is at most 20,000,000;
						// otherwise the else branch resets the results. For example, C401 = 0 with
						// C1005 = 6,000,000 enters here.
						if (data2K.C401 == 0 && data5K.C1005 <= 20000000)
						{
							// C1007 is the base for the tax and for the thresholds used for
							// A_C413, A_C416 and C1711.
							data5K.C1007 = HoteiUtility.GetKyuyoSyotokuKoujyo(data5K.C1005);

							// The spouse fields below are filled only when C421 is not empty and
							// C420 is 0 or more. C1801 takes the total C1857.
							data8K.C1801 = (data2K.C421 != "" && data2K.C420 >= 0 ? data8K.C1857 : 0);
							// C1802–C1804 mark which band C1801 falls in: up to 9,000,000, above
							// that to 9,500,000, or above that to 10,000,000. At most one of them
							// gets "○".
							data8K.C1802 = (data2K.C421 != "" && data2K.C420 >= 0 ? (data8K.C1801 <= 9000000 ? "○" : "") : "");
							data8K.C1803 = (data2K.C421 != "" && data2K.C420 >= 0 ? (data8K.C1801 > 9000000 && data8K.C1801 <= 9500000 ? "○" : "") : "");
							data8K.C1804 = (data2K.C421 != "" && data2K.C420 >= 0 ? (data8K.C1801 > 9500000 && data8K.C1801 <= 10000000 ? "○" : "") : "");
							// C1805 turns the mark into "Ａ", "Ｂ" or "Ｃ" (9,200,000 gives "Ｂ"), or
							// into "1,000万円超" above 10,000,000. It is empty when the spouse
							// conditions fail.
							data8K.C1805 = (data8K.C1802 == "○" ? "Ａ" : data8K.C1803 == "○" ? "Ｂ" : data8K.C1804 == "○" ? "Ｃ" : (data2K.C421 != string.Empty && data2K.C420 >= 0 && data8K.C1801 > 10000000 ? "1,000万円超" : string.Empty));
							// C1806–C1816 copy spouse details only when C1857 is also at most
							// 10,000,000; otherwise they are blank or 0.
							data8K.C1806 = (data2K.C421 != "" && data2K.C420 >= 0 && data8K.C1857 <= 10000000 ? data2K.C1503 : "");
							data8K.C1807 = (data2K.C421 != "" && data2K.C420 >= 0 && data8K.C1857 <= 10000000 ? data2K.C421 : "");
							data8K.C1809 = (data2K.C421 != "" && data2K.C420 >= 0 && data8K.C1857 <= 10000000 ? data2K.C423 : "");
							data8K.C1810 = (data2K.C421 != "" && data2K.C420 >= 0 && data8K.C1857 <= 10000000 ? data2K.C424 : 0);
							data8K.C1811 = (data2K.C421 != "" && data2K.C420 >= 0 && data8K.C1857 <= 10000000 ? data2K.C425 : 0);
							data8K.C1812 = (data2K.C421 != "" && data2K.C420 >= 0 && data8K.C1857 <= 10000000 ? data2K.C426 : 0);

							data8K.C1814 = (data2K.C421 != "" && data2K.C420 >= 0 && data8K.C1857 <= 10000000 ? data2K.C1500 : "");
							data8K.C1815 = (data2K.C421 != "" && data2K.C420 >= 0 && data8K.C1857 <= 10000000 ? data2K.C1501 : "");
							// C1816 takes the second-worksheet total C1887, the same value C427
							// received when its check allowed.
							data8K.C1816 = (data2K.C421 != "" && data2K.C420 >= 0 && data8K.C1857 <= 10000000 ? data8K.C1887 : 0);
							// C1817–C1820 band C1816. Up to 380,000 it is split by age 70 or over
							// versus under 70; the other bands are above 380,000 to 850,000 and
							// above 850,000 to 1,230,000.
							data8K.C1817 = (data2K.C421 != "" && data2K.C420 >= 0 && data8K.C1857 <= 10000000 ? (data8K.C1816 <= 380000 && data2K.C420 >= 70 ? "○" : "") : "");
							data8K.C1818 = (data2K.C421 != "" && data2K.C420 >= 0 && data8K.C1857 <= 10000000 ? (data8K.C1816 <= 380000 && data2K.C420 < 70 ? "○" : "") : "");
							data8K.C1819 = (data2K.C421 != "" && data2K.C420 >= 0 && data8K.C1857 <= 10000000 ? (data8K.C1816 > 380000 && data8K.C1816 <= 850000 ? "○" : "") : "");
							data8K.C1820 = (data2K.C421 != "" && data2K.C420 >= 0 && data8K.C1857 <= 10000000 ? (data8K.C1816 > 850000 && data8K.C1816 <= 1230000 ? "○" : "") : "");
							// C1821 converts the mark to "①"–"④", or to "123万円超" when C1816 is
							// above 1,230,000.
							data8K.C1821 = (data8K.C1817 == "○" ? "①" : data8K.C1818 == "○" ? "②" : data8K.C1819 == "○" ? "③" : data8K.C1820 == "○" ? "④" : (data2K.C421 != string.Empty && data2K.C420 >= 0 && data8K.C1857 <= 10000000 && data8K.C1816 > 1230000 ? "123万円超" : string.Empty));

							decimal kingaku = 0;
							// C1888 is a fixed amount for ① and ② only: "Ａ" gives 480,000 or
							// 380,000, "Ｂ" 320,000 or 260,000, and "Ｃ" 160,000 or 130,000. Any
							// other pair, including ③, ④ or a blank, gives 0.
							if (data8K.C1805 != "" && data8K.C1821 != "")
							{
								if (data8K.C1805 == "Ａ")
								{
									if (data8K.C1821 == "①")
									{
										kingaku = 480000;
									}
									else if (data8K.C1821 == "②")
									{
										kingaku = 380000;
									}
								}
								else if (data8K.C1805 == "Ｂ")
								{
									if (data8K.C1821 == "①")
									{
										kingaku = 320000;
									}
									else if (data8K.C1821 == "②")
									{
										kingaku = 260000;
									}
								}
								else if (data8K.C1805 == "Ｃ")
								{
									if (data8K.C1821 == "①")
									{
										kingaku = 160000;
									}
									else if (data8K.C1821 == "②")
									{
										kingaku = 130000;
									}
								}
							}
							data8K.C1888 = kingaku;

							decimal kk = 0;
							// C1889 covers ③ and ④. ③ gives 380,000, 260,000 or 130,000 for "Ａ",
							// "Ｂ" or "Ｃ". ④ steps down as C1816 rises, in 50,000 bands up to
							// 1,200,000 and a last band to 1,230,000. For example, "Ａ" with C1816
							// = 1,000,000 gives 260,000, and "Ｃ" with 1,210,000 gives 10,000.
							if (data8K.C1805 != "" && data8K.C1821 != "")
							{
								decimal c = data8K.C1816;
								if (data8K.C1805 == "Ａ")
								{
									if (data8K.C1821 == "③")
									{
										kk = 380000;
									}
									else if (data8K.C1821 == "④")
									{
										// Because ④ is only marked for C1816 above 850,000, this
										// lookup always lands in one of the bands after the first.
										if (c <= 850000)
											kk = 0;
										else if (c <= 900000)
											kk = 360000;
										else if (c <= 950000)
											kk = 310000;
										else if (c <= 1000000)
											kk = 260000;
										else if (c <= 1050000)
											kk = 210000;
										else if (c <= 1100000)
											kk = 160000;
										else if (c <= 1150000)
											kk = 110000;
										else if (c <= 1200000)
											kk = 60000;
										else if (c <= 1230000)
											kk = 30000;
									}
								}
								else if (data8K.C1805 == "Ｂ")
								{
									if (data8K.C1821 == "③")
									{
										kk = 260000;
									}
									else if (data8K.C1821 == "④")
									{
										if (c <= 850000)
											kk = 0;
										else if (c <= 900000)
											kk = 240000;
										else if (c <= 950000)
											kk = 210000;
										else if (c <= 1000000)
											kk = 180000;
										else if (c <= 1050000)
											kk = 140000;
										else if (c <= 1100000)
											kk = 110000;
										else if (c <= 1150000)
											kk = 80000;
										else if (c <= 1200000)
											kk = 40000;
										else if (c <= 1230000)
											kk = 20000;
									}
								}
								else if (data8K.C1805 == "Ｃ")
								{
									if (data8K.C1821 == "③")
									{
										kk = 130000;
									}
									else if (data8K.C1821 == "④")
									{
										if (c <= 850000)
											kk = 0;
										else if (c <= 900000)
											kk = 120000;
										else if (c <= 950000)
											kk = 110000;
										else if (c <= 1000000)
											kk = 90000;
										else if (c <= 1050000)
											kk = 70000;
										else if (c <= 1100000)
											kk = 60000;
										else if (c <= 1150000)
											kk = 40000;
										else if (c <= 1200000)
											kk = 20000;
										else if (c <= 1230000)
											kk = 10000;
									}
								}
							}
							data8K.C1889 = kk;

							// A_C1711 is forced to 1 when isHaigushakojoSinkokusyoSakuseiTaisyo is
							// true; otherwise it becomes 4 unless it is already 3.
							if (isHaigushakojoSinkokusyoSakuseiTaisyo)
							{
								data2K.A_C1711 = 1;
							}
							else
							{
								if (data2K.A_C1711 != 3) data2K.A_C1711 = 4;
							}

							//A1711
							if (Utility.DataFieldInputCheck(data2K.A_C1711))
							{
								// C1711 takes C1857 in the first case. Otherwise it takes C1007,
								// or 0 when C420 is negative.
								if (isHaigushakojoSinkokusyoSakuseiTaisyo)
								{
									data2K.C1711 = data8K.C1857;
								}
								else
								{
									data2K.C1711 = data2K.C420 >= 0 ? data5K.C1007 : 0;
								}
							}

							//A429   T4) 控除対象扶養親族の数欄
							string kubun = "";
							// C429 stays empty when C1711 is above 10,000,000. Otherwise, C427 up
							// to 380,000 gives "老人" at age 70 or over and "一般" below, and 380,001
							// to 1,230,000 gives "配偶者特別". A negative C420 gives empty.
							if (data2K.C1711 <= 10000000)
							{
								if (data2K.C427 <= 380000 && data2K.C420 >= 0)
								{
									kubun = (data2K.C420 >= 70 ? "老人" : "一般");
								}
								else if (data2K.C427 > 380000 && data2K.C427 <= 1230000 && data2K.C420 >= 0)
								{
									kubun = "配偶者特別";
								}
							}
							data2K.C429 = kubun;

							//A430   T4) 配偶者の所得金額欄
							decimal kingaku_ = 0;
							// With isHaigushakojoSinkokusyoSakuseiTaisyo, C431 takes C1888, or
							// C1889 when C1888 is 0.
							if (isHaigushakojoSinkokusyoSakuseiTaisyo)
							{
								if (data8K.C1888 != 0)
									kingaku_ = data8K.C1888;
								else if (data8K.C1889 != 0)
									kingaku_ = data8K.C1889;
							}
							else
							{
								// Otherwise C431 is looked up from the category in C429 and from
								// C1711 in three bands up to 9,000,000, 9,500,000 and 10,000,000;
								// "配偶者特別" also uses C427. For example, "一般" with C1711 = 9,300,000
								// gives 260,000, and "配偶者特別" with C1711 = 8,000,000 and C427 =
								// 920,000 gives 310,000.
								decimal kotoku = data2K.C1711;
								decimal syotoku = data2K.C427;

								if (data2K.C429 == "一般")
								{
									if (kotoku <= 9000000) kingaku_ = 380000;
									else if (kotoku <= 9500000) kingaku_ = 260000;
									else if (kotoku <= 10000000) kingaku_ = 130000;
								}
								else if (data2K.C429 == "老人")
								{
									if (kotoku <= 9000000) kingaku_ = 480000;
									else if (kotoku <= 9500000) kingaku_ = 320000;
									else if (kotoku <= 10000000) kingaku_ = 160000;
								}
								else if (data2K.C429 == "配偶者特別")
								{
									// In each column the amount steps down as C427 rises. A C427
									// of 380,000 or less gives 0, and above 1,230,000 no step
									// matches, so 0 remains.
									if (kotoku <= 9000000)
									{
										if (syotoku <= 380000) kingaku_ = 0;
										else if (syotoku <= 850000) kingaku_ = 380000;
										else if (syotoku <= 900000) kingaku_ = 360000;
										else if (syotoku <= 950000) kingaku_ = 310000;
										else if (syotoku <= 1000000) kingaku_ = 260000;
										else if (syotoku <= 1050000) kingaku_ = 210000;
										else if (syotoku <= 1100000) kingaku_ = 160000;
										else if (syotoku <= 1150000) kingaku_ = 110000;
										else if (syotoku <= 1200000) kingaku_ = 60000;
										else if (syotoku <= 1230000) kingaku_ = 30000;
									}
									else if (kotoku <= 9500000)
									{
										if (syotoku <= 380000) kingaku_ = 0;
										else if (syotoku <= 850000) kingaku_ = 260000;
										else if (syotoku <= 900000) kingaku_ = 240000;
										else if (syotoku <= 950000) kingaku_ = 210000;
										else if (syotoku <= 1000000) kingaku_ = 180000;
										else if (syotoku <= 1050000) kingaku_ = 140000;
										else if (syotoku <= 1100000) kingaku_ = 110000;
										else if (syotoku <= 1150000) kingaku_ = 80000;
										else if (syotoku <= 1200000) kingaku_ = 40000;
										else if (syotoku <= 1230000) kingaku_ = 20000;
									}
									else if (kotoku <= 10000000)
									{
										if (syotoku <= 380000) kingaku_ = 0;
										else if (syotoku <= 850000) kingaku_ = 130000;
										else if (syotoku <= 900000) kingaku_ = 120000;
										else if (syotoku <= 950000) kingaku_ = 110000;
										else if (syotoku <= 1000000) kingaku_ = 90000;
										else if (syotoku <= 1050000) kingaku_ = 70000;
										else if (syotoku <= 1100000) kingaku_ = 60000;
										else if (syotoku <= 1150000) kingaku_ = 40000;
										else if (syotoku <= 1200000) kingaku_ = 20000;
										else if (syotoku <= 1230000) kingaku_ = 10000;
									}
								}
							}
							data2K.C431 = kingaku_;

							//配偶者
							if (data2K.C421 != "" && data2K.C420 >= 0 && data8K.C1857 <= 10000000 && data8K.C1887 <= 1230000)
							{
								// C1813 gets "○" only when the spouse category is "老人" and,
								// besides the spouse conditions, C1887 is at most 1,230,000.
								data8K.C1813 = (data2K.C429 == "老人" ? "○" : "");
							}
							else
							{
								data8K.C1813 = "";
							}

							//A413（配偶者（特別）控除（配偶者分）の対象となる額）判定
							if (data5K.C1007 > 5000000)
							{
								// A_C413 and A_C414 both become 1 when C1007 exceeds 5,000,000,
								// and 2 otherwise.
								data2K.A_C413 = 1;
								data2K.A_C414 = 1;
							}
							else
							{
								data2K.A_C413 = 2;
								data2K.A_C414 = 2;
							}

							//A415
							if (Utility.DataFieldInputCheck(data2K.A_C415))
							{
								// C415 is 270,000 when C412 or C414 is 1, else 350,000 when C413
								// is 1, else 0. C412 and C414 take priority, so C412 = 1 with C413
								// = 1 gives 270,000.
								if (data2K.C412 == 1 || data2K.C414 == 1)
								{
									data2K.C415 = 270000;
								}
								else if (data2K.C413 == 1)
								{
									data2K.C415 = 350000;
								}
								else
								{
									data2K.C415 = 0;

								}
							}

							//A416（障害者の区分判定対象者のみ）
							//給与所得者なので判定が必要。法令より。
							if (data5K.C1007 > 650000)
							{
								// A_C416 is 1 when C1007 exceeds 650,000, and 2 otherwise.
								data2K.A_C416 = 1;
							}
							else
							{
								data2K.A_C416 = 2;
							}

							//A417
							if (Utility.DataFieldInputCheck(data2K.A_C417))
							{
								// C417 is 270,000 only when C416 is 1.
								if (data2K.C416 == 1)
								{
									data2K.C417 = 270000;
								}
								else
								{
									data2K.C417 = 0;

								}
							}


							// C1010–C1013 take the KOBETU4 totals (C927, C934, C980, C895) when
							// isHokenryokojoSinkokusyoSakuseiTaisyo is true, and the KOBETU3
							// values (C762, C763, C755, C760) otherwise.
							if (isHokenryokojoSinkokusyoSakuseiTaisyo)
							{
								data5K.C1010 = data4K.C927;
								data5K.C1011 = data4K.C934;
								data5K.C1012 = data4K.C980;
								data5K.C1013 = data4K.C895;
							}
							else
							{
								data5K.C1010 = data3K.C762;
								data5K.C1011 = data3K.C763;
								data5K.C1012 = data3K.C755;
								data5K.C1013 = data3K.C760;
							}
							data5K.C1014 = data2K.C431;

							// C1015 adds C411, C415 and C417, the disability total C637, the
							// dependant total C638, and a fixed 380,000.
							data5K.C1015 = (decimal)(data2K.C411 + data2K.C415 + data2K.C417) + data2K.C637 + data2K.C638 +
							 380000;

							// C1016 sums every deduction, including C1008 and the spouse amount
							// C1014.
							data5K.C1016 = data5K.C1008 + data5K.C1010 + data5K.C1011 + data5K.C1012 + data5K.C1013 +
								data5K.C1014 + data5K.C1015;

							// C1007 minus C1016 goes through Utility.RoundDown with 3 and then
							// Utility.NegativeToZero, giving the amount the rate table reads.
							data5K.C1017 = Utility.NegativeToZero(Utility.RoundDown(data5K.C1007 - data5K.C1016, 3));
                            decimal kin = data5K.C1017;
							// Progressive table on C1017; each band is a rate minus a fixed
							// amount. For example, 3,000,000 gives 300,000 − 97,500 = 202,500, and
							// 5,000,000 gives 1,000,000 − 427,500 = 572,500. The formulas agree at
							// the band edges: 1,950,000 gives 97,500 from both the 5% and the 10%
							// lines.
							if (kin <= 1950000)
								kin = kin * (decimal)0.05;
							else if (kin <= 3300000)
								kin = kin * (decimal)0.1 - 97500;
							else if (kin <= 6950000)
								kin = kin * (decimal)0.2 - 427500;
							else if (kin <= 9000000)
								kin = kin * (decimal)0.23 - 636000;
							else if (kin <= 18000000)
								kin = kin * (decimal)0.33 - 1536000;
							else if (kin <= 40000000)
								kin = kin * (decimal)0.4 - 2796000;
							else
								kin = kin * (decimal)0.45 - 4796000;
							// Stored without rounding, so any fraction from the rate is carried
							// into C1044.
							data5K.C1018 = kin;

							// C1022 goes through Utility.RoundDown with 2 before it is subtracted.
							data5K.C1022 = Utility.RoundDown(data5K.C1022, 2);

							// C1044 is the tax less C1022, through Utility.NegativeToZero.
							if (Utility.DataFieldInputCheck(data5K.A_C1044))
								data5K.C1044 = Utility.NegativeToZero(data5K.C1018 - data5K.C1022);

							// C1044 is multiplied by 1.021 before Utility.RoundDown with 2; for
							// example, 202,500 becomes 206,752.5 before that call.
							if (Utility.DataFieldInputCheck(data5K.A_C1023))
								data5K.C1023 = Utility.RoundDown(data5K.C1044 * (decimal)1.021, 2);

							// A_C1045 is 1 when C1023 is at most C1006 and 5 otherwise; A_C1046 is
							// 1 when C1023 is at least C1006. Equal values set both to 1, so at
							// least one of them is always 1.
							data5K.A_C1045 = data5K.C1023 - data5K.C1006 <= 0 ? (byte)1 : (byte)5; // ←☆表示色
							data5K.A_C1046 = data5K.C1023 - data5K.C1006 >= 0 ? (byte)1 : (byte)5; // ←☆表示色

							// C1024 is the size of the difference without its sign; C1006 =
							// 250,000 with C1023 = 200,000 gives 50,000, as does the reverse.
							if (Utility.DataFieldInputCheck(data5K.A_C1024))
								data5K.C1024 = Math.Abs(data5K.C1006 - data5K.C1023);

							if (Utility.DataFieldInputCheck(data5K.A_C1025))
							{
								kingaku = 0;
								// An amount is assigned only when C1006 is at least C1023;
								// otherwise C1025 stays 0. The amount is C1024 limited to the
								// payment chosen by nentyoHoho.
								if (data5K.C1006 >= data5K.C1023)
								{
									switch (nentyoHoho)
									{
										case Table_KKIHON.KihonNentyoHoho.給与12月で調整:	//制度取得

											// For 給与12月で調整 the payment is C243 when C153, the last
											// of C141–C153, is non-zero, and C242 otherwise. For
											// example, C1024 = 50,000 with C243 = 30,000 gives
											// 30,000.
											if (data1K.C153 != 0)
												kingaku = data1K.C243 > data5K.C1024 ? data5K.C1024 : data1K.C243;
											else
												kingaku = data1K.C242 > data5K.C1024 ? data5K.C1024 : data1K.C242;
											break;

										// 現金支給で調整 assigns nothing here, and a nentyoHoho value
										// outside these cases also leaves 0.
										case Table_KKIHON.KihonNentyoHoho.現金支給で調整:	//制度取得
											kingaku = 0;
											break;
										case Table_KKIHON.KihonNentyoHoho.賞与１回目で調整:
											kingaku = data1K.C245 > data5K.C1024 ? data5K.C1024 : data1K.C245;
											break;
										case Table_KKIHON.KihonNentyoHoho.賞与２回目で調整:	//制度取得
											kingaku = data1K.C246 > data5K.C1024 ? data5K.C1024 : data1K.C246;
											break;
										case Table_KKIHON.KihonNentyoHoho.賞与３回目で調整:	//制度取得
											kingaku = data1K.C247 > data5K.C1024 ? data5K.C1024 : data1K.C247;
											break;
										case Table_KKIHON.KihonNentyoHoho.賞与４回目で調整:	//制度取得
											kingaku = data1K.C248 > data5K.C1024 ? data5K.C1024 : data1K.C248;
											break;
										case Table_KKIHON.KihonNentyoHoho.賞与５回目で調整:	//制度取得
											kingaku = data1K.C249 > data5K.C1024 ? data5K.C1024 : data1K.C249;
											break;
									}
								}
								data5K.C1025 = kingaku;
							}

							if (Utility.DataFieldInputCheck(data5K.A_C1027))
							{
								if (data5K.C1006 >= data5K.C1023)
								{
									// C1027 is C1024 less C1025 and C1026, through
									// Utility.NegativeToZero; it is 0 in the other case.
									data5K.C1027 = Utility.NegativeToZero(data5K.C1024 - data5K.C1025 - data5K.C1026);
								}
								else
								{
									data5K.C1027 = 0;
								}
							}

							if (Utility.DataFieldInputCheck(data5K.A_C1028))
							{
								if (data5K.C1006 >= data5K.C1023)
								{
									// C1028 reduces C1027 by C1029, through
									// Utility.NegativeToZero.
									data5K.C1028 = Utility.NegativeToZero(data5K.C1027 - data5K.C1029);
								}
								else
								{
									data5K.C1028 = 0;
								}
							}

							if (Utility.DataFieldInputCheck(data5K.A_C1030))
							{
								if (data5K.C1006 >= data5K.C1023)
								{
									// C1030 is set only when C1006 is below C1023, as C1024 less
									// C1031 through Utility.NegativeToZero.
									data5K.C1030 = 0;
								}
								else
								{
									data5K.C1030 = Utility.NegativeToZero(data5K.C1024 - data5K.C1031);
								}
							}

							// SYOR1–SYOR7 hold one amount in the slot chosen by nentyoHoho and 0
							// in all the others. They are written to C282, C283 and C285–C289
							// below.
							decimal SYOR1 = 0; decimal SYOR2 = 0; decimal SYOR3 = 0; decimal SYOR4 = 0; decimal SYOR5 = 0; decimal SYOR6 = 0; decimal SYOR7 = 0;
							if (data5K.C1006 >= data5K.C1023)
							{
								switch (nentyoHoho)
								{
									case Table_KKIHON.KihonNentyoHoho.給与12月で調整:
									case Table_KKIHON.KihonNentyoHoho.現金支給で調整:

										// For 給与12月で調整 and 現金支給で調整, the amount C1029 − C1024 goes
										// to SYOR1 when C153 is 0 and to SYOR2 otherwise.
										if (data1K.C153 == 0) SYOR1 = data5K.C1029 - data5K.C1024;
										if (data1K.C153 != 0) SYOR2 = data5K.C1029 - data5K.C1024;

										break;
									case Table_KKIHON.KihonNentyoHoho.賞与１回目で調整:
										SYOR3 = data5K.C1029 - data5K.C1024;
										break;
									case Table_KKIHON.KihonNentyoHoho.賞与２回目で調整:
										SYOR4 = data5K.C1029 - data5K.C1024;
										break;
									case Table_KKIHON.KihonNentyoHoho.賞与３回目で調整:
										SYOR5 = data5K.C1029 - data5K.C1024;
										break;
									case Table_KKIHON.KihonNentyoHoho.賞与４回目で調整:
										SYOR6 = data5K.C1029 - data5K.C1024;
										break;
									case Table_KKIHON.KihonNentyoHoho.賞与５回目で調整:
										SYOR7 = data5K.C1029 - data5K.C1024;
										break;
								}
							}
							else
							{
								// In the other case the slot receives C1030; both the 12月 and the
								// 現金 methods use the same C153 test.
								switch (nentyoHoho)
								{
									case Table_KKIHON.KihonNentyoHoho.給与12月で調整:

										if (data1K.C153 == 0) SYOR1 = data5K.C1030;
										if (data1K.C153 != 0) SYOR2 = data5K.C1030;

										break;
									case Table_KKIHON.KihonNentyoHoho.現金支給で調整:

										if (data1K.C153 == 0) SYOR1 = data5K.C1030;
										if (data1K.C153 != 0) SYOR2 = data5K.C1030;
										break;
									case Table_KKIHON.KihonNentyoHoho.賞与１回目で調整:
										SYOR3 = data5K.C1030;
										break;
									case Table_KKIHON.KihonNentyoHoho.賞与２回目で調整:
										SYOR4 = data5K.C1030;
										break;
									case Table_KKIHON.KihonNentyoHoho.賞与３回目で調整:
										SYOR5 = data5K.C1030;
										break;
									case Table_KKIHON.KihonNentyoHoho.賞与４回目で調整:
										SYOR6 = data5K.C1030;
										break;
									case Table_KKIHON.KihonNentyoHoho.賞与５回目で調整:
										SYOR7 = data5K.C1030;
										break;
								}
							}

							// Each slot is written only when its check passes, so a kept manual
							// value in C282–C289 survives.
							if (Utility.DataFieldInputCheck(data1K.A_C282))
								data1K.C282 = SYOR1;
							if (Utility.DataFieldInputCheck(data1K.A_C283))
								data1K.C283 = SYOR2;

							if (Utility.DataFieldInputCheck(data1K.A_C285))
								data1K.C285 = SYOR3;
							if (Utility.DataFieldInputCheck(data1K.A_C286))
								data1K.C286 = SYOR4;
							if (Utility.DataFieldInputCheck(data1K.A_C287))
								data1K.C287 = SYOR5;
							if (Utility.DataFieldInputCheck(data1K.A_C288))
								data1K.C288 = SYOR6;
							if (Utility.DataFieldInputCheck(data1K.A_C289))
								data1K.C289 = SYOR7;

							// C642 is "有" when C421 is not empty, C420 is non-negative, C427 is at
							// most 850,000 and C1711 is at most 9,000,000.
							if (Utility.DataFieldInputCheck(data2K.A_C642))
							{
								if (data2K.C421 != "" && data2K.C420 >= 0)
								{
									data2K.C642 = (data2K.C427 <= 850000) ? (data2K.C1711 <= 9000000 ? "有" : "無") : "無";
								}
								else
								{
									data2K.C642 = "無";
								}
							}
						}
						else
						{
							// Outside the computed case, the tax, spouse and slot results are
							// reset, and fields with a passing check are zeroed, so no result from
							// an earlier run remains.
							data5K.C1007 = 0;								//	A1007
							if (isHaigushakojoSinkokusyoSakuseiTaisyo)
							{
								data2K.A_C1711 = 1;
							}
							else
							{
								if (data2K.A_C1711 != 3) data2K.A_C1711 = 4;
							}
							//C1711 ⑮上記⑯以外の控除
							if (Utility.DataFieldInputCheck(data2K.A_C1711))
							{
								data2K.C1711 = 0;
							}

                            data2K.C429 = string.Empty;                     //	C429
							data2K.C431 = 0;								//	C431

							// These attributes are set to 2 directly, without the C1007 thresholds
							// used in the other branch.
							data2K.A_C412 = 2;								//	A412
							data2K.A_C413 = 2;								//	A413
							data2K.A_C414 = 2;								//	A414
							if (Utility.DataFieldInputCheck(data2K.A_C415))
								data2K.C415 = 0;							//	A415

							data2K.A_C416 = 2;								//	A416
							if (Utility.DataFieldInputCheck(data2K.A_C417))
								data2K.C417 = 0;							//	A417

							data5K.C1010 = 0;								//	A1010
							data5K.C1011 = 0;								//	A1011
							data5K.C1012 = 0;								//	A1012
							data5K.C1013 = 0;								//	A1013
							data5K.C1014 = 0;								//	A1014
							data5K.C1015 = 0;								//	A1015
							data5K.C1016 = 0;								//	A1016
							data5K.C1017 = 0;								//	A1017
							data5K.C1018 = 0;								//	A1018

							data5K.C1022 = Utility.RoundDown(data5K.C1022, 2);		//	A1022

							if (Utility.DataFieldInputCheck(data5K.A_C1044))
								data5K.C1044 = 0;							//	A1044

							if (Utility.DataFieldInputCheck(data5K.A_C1023))
								data5K.C1023 = 0;							//	A1023

							if (Utility.DataFieldInputCheck(data5K.A_C1024))
								data5K.C1024 = 0;							//	A1024

							// Both captions get attribute 1, the same as when C1023 equals C1006.
							data5K.A_C1045 = 1;
							data5K.A_C1046 = 1;

							if (Utility.DataFieldInputCheck(data5K.A_C1025))
								data5K.C1025 = 0;							//	A1025

							if (Utility.DataFieldInputCheck(data5K.A_C1027))
								data5K.C1027 = 0;							//	A1027

							if (Utility.DataFieldInputCheck(data5K.A_C1028))
								data5K.C1028 = 0;							//	A1028

							if (Utility.DataFieldInputCheck(data5K.A_C1030))
								data5K.C1030 = 0;							//	A1030

							data8K.C1801 = 0;								//	A1801
							data8K.C1802 = "";							//	A1802
							data8K.C1803 = "";							//	A1803
							data8K.C1804 = "";							//	A1804
							data8K.C1805 = "";							//	A1805
							data8K.C1806 = "";							//	A1806
							data8K.C1807 = "";							//	A1807
							data8K.C1809 = "";							//	A1809
							data8K.C1810 = 0;							//	A1810
							data8K.C1811 = 0;							//	A1811
							data8K.C1812 = 0;							//	A1812
							data8K.C1813 = "";                          //  A1813
							data8K.C1814 = "";							//	A1814
							data8K.C1815 = "";							//	A1815
							data8K.C1816 = 0;							//	A1816
							data8K.C1817 = "";							//	A1817
							data8K.C1818 = "";							//	A1818
							data8K.C1819 = "";							//	A1819
							data8K.C1820 = "";							//	A1820
							data8K.C1821 = "";							//	A1821

							data8K.C1888 = 0;							//	A1888
							data8K.C1889 = 0;							//	A1889

							//C282
							if (Utility.DataFieldInputCheck(data1K.A_C282))
								data1K.C282 = 0;
							//C283
							if (Utility.DataFieldInputCheck(data1K.A_C283))
								data1K.C283 = 0;
							//C285
							if (Utility.DataFieldInputCheck(data1K.A_C285))
								data1K.C285 = 0;
							//C286
							if (Utility.DataFieldInputCheck(data1K.A_C286))
								data1K.C286 = 0;
							//C287
							if (Utility.DataFieldInputCheck(data1K.A_C287))
								data1K.C287 = 0;
							//C288
							if (Utility.DataFieldInputCheck(data1K.A_C288))
								data1K.C288 = 0;
							//C289
							if (Utility.DataFieldInputCheck(data1K.A_C289))
								data1K.C289 = 0;

							//A642	配偶者特別控除
							if (Utility.DataFieldInputCheck(data2K.A_C642))
							{
								// C642 is decided only for C401 equal to 0, 1 or 2, from C1005 at
								// most 11,200,000 and C427 at most 850,000. With C401 = 0 this
								// branch is reached only when C1005 is above 20,000,000, so the
								// result is always "無". Other C401 values blank C642.
								if (data2K.C401 == 0 || data2K.C401 == 1 || data2K.C401 == 2)
								{
									if (data2K.C421 != "" && data2K.C420 >= 0)
									{
										data2K.C642 = (data5K.C1005 <= 11200000 && data2K.C427 <= 850000 ? "有" : "無");
									}
									else
									{
										data2K.C642 = "無";
									}
								}
								else
								{
									data2K.C642 = string.Empty;
								}
							}
						}

						// C641 is "有" for C401 equal to 0 or 1, whichever branch ran.
						data2K.C641 = (data2K.C401 == 0 || data2K.C401 == 1) ? "有" : "無";
						//A644
						if (Utility.DataFieldInputCheck(data2K.A_C644))
						{
							// C644–C647 count how many of the ten dependant categories equal "一般",
							// "特定", "老親等" and "老人" respectively. "年少" and blank categories are not
							// counted.
							data2K.C644 = 0;
							data2K.C644 += data2K.C449 == "一般" ? 1 : 0;
							data2K.C644 += data2K.C469 == "一般" ? 1 : 0;
							data2K.C644 += data2K.C489 == "一般" ? 1 : 0;
							data2K.C644 += data2K.C509 == "一般" ? 1 : 0;
							data2K.C644 += data2K.C529 == "一般" ? 1 : 0;
							data2K.C644 += data2K.C549 == "一般" ? 1 : 0;
							data2K.C644 += data2K.C569 == "一般" ? 1 : 0;
							data2K.C644 += data2K.C589 == "一般" ? 1 : 0;
							data2K.C644 += data2K.C609 == "一般" ? 1 : 0;
							data2K.C644 += data2K.C629 == "一般" ? 1 : 0;
						}

						//A645
						if (Utility.DataFieldInputCheck(data2K.A_C645))
						{
							data2K.C645 = 0;
							data2K.C645 += data2K.C449 == "特定" ? 1 : 0;
							data2K.C645 += data2K.C469 == "特定" ? 1 : 0;
							data2K.C645 += data2K.C489 == "特定" ? 1 : 0;
							data2K.C645 += data2K.C509 == "特定" ? 1 : 0;
							data2K.C645 += data2K.C529 == "特定" ? 1 : 0;
							data2K.C645 += data2K.C549 == "特定" ? 1 : 0;
							data2K.C645 += data2K.C569 == "特定" ? 1 : 0;
							data2K.C645 += data2K.C589 == "特定" ? 1 : 0;
							data2K.C645 += data2K.C609 == "特定" ? 1 : 0;
							data2K.C645 += data2K.C629 == "特定" ? 1 : 0;
						}

						//A646
						if (Utility.DataFieldInputCheck(data2K.A_C646))
						{
							data2K.C646 = 0;
							data2K.C646 += data2K.C449 == "老親等" ? 1 : 0;
							data2K.C646 += data2K.C469 == "老親等" ? 1 : 0;
							data2K.C646 += data2K.C489 == "老親等" ? 1 : 0;
							data2K.C646 += data2K.C509 == "老親等" ? 1 : 0;
							data2K.C646 += data2K.C529 == "老親等" ? 1 : 0;
							data2K.C646 += data2K.C549 == "老親等" ? 1 : 0;
							data2K.C646 += data2K.C569 == "老親等" ? 1 : 0;
							data2K.C646 += data2K.C589 == "老親等" ? 1 : 0;
							data2K.C646 += data2K.C609 == "老親等" ? 1 : 0;
							data2K.C646 += data2K.C629 == "老親等" ? 1 : 0;
						}

						//A647
						if (Utility.DataFieldInputCheck(data2K.A_C647))
						{
							data2K.C647 = 0;
							data2K.C647 += data2K.C449 == "老人" ? 1 : 0;
							data2K.C647 += data2K.C469 == "老人" ? 1 : 0;
							data2K.C647 += data2K.C489 == "老人" ? 1 : 0;
							data2K.C647 += data2K.C509 == "老人" ? 1 : 0;
							data2K.C647 += data2K.C529 == "老人" ? 1 : 0;
							data2K.C647 += data2K.C549 == "老人" ? 1 : 0;
							data2K.C647 += data2K.C569 == "老人" ? 1 : 0;
							data2K.C647 += data2K.C589 == "老人" ? 1 : 0;
							data2K.C647 += data2K.C609 == "老人" ? 1 : 0;
							data2K.C647 += data2K.C629 == "老人" ? 1 : 0;
						}

						//A648
						if (Utility.DataFieldInputCheck(data2K.A_C648))
						{
							// C648 counts each "一般" or "特別" disability label among the spouse and
							// the ten dependants, then counts a "特別" with "同居" a second time. It
							// also adds one for each of C409, C410, C412, C413, C414 and C416 that
							// equals 1. For example, a spouse with "特別" and "同居" plus C409 = 1
							// gives 3.
							int result_ = 0;
							result_ += data2K.C430 == "一般" ? 1 : 0;
							result_ += data2K.C450 == "一般" ? 1 : 0;
							result_ += data2K.C470 == "一般" ? 1 : 0;
							result_ += data2K.C490 == "一般" ? 1 : 0;
							result_ += data2K.C510 == "一般" ? 1 : 0;
							result_ += data2K.C530 == "一般" ? 1 : 0;
							result_ += data2K.C550 == "一般" ? 1 : 0;
							result_ += data2K.C570 == "一般" ? 1 : 0;
							result_ += data2K.C590 == "一般" ? 1 : 0;
							result_ += data2K.C610 == "一般" ? 1 : 0;
							result_ += data2K.C630 == "一般" ? 1 : 0;

							result_ += data2K.C430 == "特別" ? 1 : 0;
							result_ += data2K.C450 == "特別" ? 1 : 0;
							result_ += data2K.C470 == "特別" ? 1 : 0;
							result_ += data2K.C490 == "特別" ? 1 : 0;
							result_ += data2K.C510 == "特別" ? 1 : 0;
							result_ += data2K.C530 == "特別" ? 1 : 0;
							result_ += data2K.C550 == "特別" ? 1 : 0;
							result_ += data2K.C570 == "特別" ? 1 : 0;
							result_ += data2K.C590 == "特別" ? 1 : 0;
							result_ += data2K.C610 == "特別" ? 1 : 0;
							result_ += data2K.C630 == "特別" ? 1 : 0;

							result_ += data2K.C428 == "同居" && data2K.C430 == "特別" ? 1 : 0;
							result_ += data2K.C448 == "同居" && data2K.C450 == "特別" ? 1 : 0;
							result_ += data2K.C468 == "同居" && data2K.C470 == "特別" ? 1 : 0;
							result_ += data2K.C488 == "同居" && data2K.C490 == "特別" ? 1 : 0;
							result_ += data2K.C508 == "同居" && data2K.C510 == "特別" ? 1 : 0;
							result_ += data2K.C528 == "同居" && data2K.C530 == "特別" ? 1 : 0;
							result_ += data2K.C548 == "同居" && data2K.C550 == "特別" ? 1 : 0;
							result_ += data2K.C568 == "同居" && data2K.C570 == "特別" ? 1 : 0;
							result_ += data2K.C588 == "同居" && data2K.C590 == "特別" ? 1 : 0;
							result_ += data2K.C608 == "同居" && data2K.C610 == "特別" ? 1 : 0;
							result_ += data2K.C628 == "同居" && data2K.C630 == "特別" ? 1 : 0;

							result_ += data2K.C409 == 1 ? 1 : 0;
							result_ += data2K.C410 == 1 ? 1 : 0;
							result_ += data2K.C412 == 1 ? 1 : 0;
							result_ += data2K.C413 == 1 ? 1 : 0;
							result_ += data2K.C414 == 1 ? 1 : 0;
							result_ += data2K.C416 == 1 ? 1 : 0;

							data2K.C648 = result_;
						}

						///
						/// ここから行１年目
						///
						//A692	本人一般障害者								（一般障害者）			年間を通じて
						SetIppanSyougai(nenbun, data2K.C409, new string[] { data2K.C430, data2K.C450, data2K.C470, data2K.C490, data2K.C510, data2K.C530, data2K.C550, data2K.C570, data2K.C590, data2K.C610, data2K.C630 }, data2K);
						//A693	配偶者一般障害者							（一般障害者）			年間を通じて参考にする配偶者の一般障害者
						data2K.A_C692 = data2K.C409 == 1 ? (byte)1 : (byte)5;
						// SetIppanSyougai has just set A_C691 and C691. The A_C692–A_C708
						// attributes here are 1 when their condition holds and 5 otherwise, each
						// paired with a fixed caption or a count.
						data2K.C692 = "本人";
						//A694	扶養親族一般障害者							（一般障害者）			年間を通じて参考にする扶養親族の一般障害者
						data2K.A_C693 = data2K.C430 == "一般" ? (byte)1 : (byte)5;
						data2K.C693 = "配";
						//A695	扶養人数一般障害者							（一般障害者）			年間を通じて扶養人数
						int jinsuu = 0;
						// jinsuu counts only the dependants (not the spouse) labelled "一般". It
						// drives A_C694, A_C695 and C695.
						jinsuu += data2K.C450 == "一般" ? 1 : 0;
						jinsuu += data2K.C470 == "一般" ? 1 : 0;
						jinsuu += data2K.C490 == "一般" ? 1 : 0;
						jinsuu += data2K.C510 == "一般" ? 1 : 0;
						jinsuu += data2K.C530 == "一般" ? 1 : 0;
						jinsuu += data2K.C550 == "一般" ? 1 : 0;
						jinsuu += data2K.C570 == "一般" ? 1 : 0;
						jinsuu += data2K.C590 == "一般" ? 1 : 0;
						jinsuu += data2K.C610 == "一般" ? 1 : 0;
						jinsuu += data2K.C630 == "一般" ? 1 : 0;
						data2K.A_C694 = jinsuu > 0 ? (byte)1 : (byte)5;
						data2K.C694 = "扶";
						//A696	本人特別障害者								（特別障害者）			年間を通じて
						data2K.A_C695 = jinsuu > 0 ? (byte)1 : (byte)5;
						data2K.C695 = jinsuu;
						//A697	配偶者特別障害者							（特別障害者）			年間を通じて参考にする配偶者の特別障害者
						SetTokubetuSyougai(nenbun, data2K.C410, new string[] { data2K.C430, data2K.C450, data2K.C470, data2K.C490, data2K.C510, data2K.C530, data2K.C550, data2K.C570, data2K.C590, data2K.C610, data2K.C630 }, new string[] { data2K.C428, data2K.C448, data2K.C468, data2K.C488, data2K.C508, data2K.C528, data2K.C548, data2K.C568, data2K.C588, data2K.C608, data2K.C628 }, data2K);
						// SetTokubetuSyougai has just set A_C696 and C696 from C410 and the "特別"
						// labels not marked "同居".
						data2K.A_C697 = data2K.C410 == 1 ? (byte)1 : (byte)5;
						data2K.C697 = "本人";
						//A698	扶養親族特別障害者							（特別障害者）			年間を通じて参考にする扶養親族の特別障害者
						data2K.A_C698 = data2K.C428 != "同居" && data2K.C430 == "特別" ? (byte)1 : (byte)5;
						data2K.C698 = "配";
						//A699	扶養人数特別障害者							（特別障害者）			年間を通じて扶養人数
						int jin = 0;
						// jin here and umu below use the same test ("特別" without "同居" among
						// dependants), so C700 holds the same count that drives A_C699.
						jin += data2K.C448 != "同居" && data2K.C450 == "特別" ? 1 : 0;
						jin += data2K.C468 != "同居" && data2K.C470 == "特別" ? 1 : 0;
						jin += data2K.C488 != "同居" && data2K.C490 == "特別" ? 1 : 0;
						jin += data2K.C508 != "同居" && data2K.C510 == "特別" ? 1 : 0;
						jin += data2K.C528 != "同居" && data2K.C530 == "特別" ? 1 : 0;
						jin += data2K.C548 != "同居" && data2K.C550 == "特別" ? 1 : 0;
						jin += data2K.C568 != "同居" && data2K.C570 == "特別" ? 1 : 0;
						jin += data2K.C588 != "同居" && data2K.C590 == "特別" ? 1 : 0;
						jin += data2K.C608 != "同居" && data2K.C610 == "特別" ? 1 : 0;
						jin += data2K.C628 != "同居" && data2K.C630 == "特別" ? 1 : 0;
						data2K.A_C699 = jin > 0 ? (byte)1 : (byte)5;
						data2K.C699 = "扶";
						//A700	合計人数特別障害者							（特別障害者）			年間を通じて配偶者の特別障害者数等
						int umu = 0;
						umu += data2K.C448 != "同居" && data2K.C450 == "特別" ? 1 : 0;
						umu += data2K.C468 != "同居" && data2K.C470 == "特別" ? 1 : 0;
						umu += data2K.C488 != "同居" && data2K.C490 == "特別" ? 1 : 0;
						umu += data2K.C508 != "同居" && data2K.C510 == "特別" ? 1 : 0;
						umu += data2K.C528 != "同居" && data2K.C530 == "特別" ? 1 : 0;
						umu += data2K.C548 != "同居" && data2K.C550 == "特別" ? 1 : 0;
						umu += data2K.C568 != "同居" && data2K.C570 == "特別" ? 1 : 0;
						umu += data2K.C588 != "同居" && data2K.C590 == "特別" ? 1 : 0;
						umu += data2K.C608 != "同居" && data2K.C610 == "特別" ? 1 : 0;
						umu += data2K.C628 != "同居" && data2K.C630 == "特別" ? 1 : 0;
						data2K.A_C700 = umu > 0 ? (byte)1 : (byte)5;
						data2K.C700 = umu;
						//A701	同居特別障害者配偶者の特別障害者の情報		（特別障害者）			年間を通じて
						//A702	同居特別障害者配偶者の特別障害者の情報		（特別障害者）
						bool check = false;
						// check becomes true when anyone, spouse included, has "特別" with "同居";
						// A_C701 follows it.
						if (data2K.C428 == "同居" && data2K.C430 == "特別") check = true;
						if (data2K.C448 == "同居" && data2K.C450 == "特別") check = true;
						if (data2K.C468 == "同居" && data2K.C470 == "特別") check = true;
						if (data2K.C488 == "同居" && data2K.C490 == "特別") check = true;
						if (data2K.C508 == "同居" && data2K.C510 == "特別") check = true;
						if (data2K.C528 == "同居" && data2K.C530 == "特別") check = true;
						if (data2K.C548 == "同居" && data2K.C550 == "特別") check = true;
						if (data2K.C568 == "同居" && data2K.C570 == "特別") check = true;
						if (data2K.C588 == "同居" && data2K.C590 == "特別") check = true;
						if (data2K.C608 == "同居" && data2K.C610 == "特別") check = true;
						if (data2K.C628 == "同居" && data2K.C630 == "特別") check = true;
						data2K.A_C701 = check == true ? (byte)1 : (byte)5;
						data2K.C701 = "同居特別障害者";
						//A703	扶養親族の特別障害者（同居特別）			（特別障害者）			年間を通じて参考にする扶養親族の特別障害者の同居特別に該当する人数
						data2K.A_C702 = data2K.C428 == "同居" && data2K.C430 == "特別" ? (byte)1 : (byte)5;
						data2K.C702 = "配";
						//A704	扶養人数特別障害者（同居特別）			（特別障害者）			年間を通じて扶養人数に該当する人数
						int jinz = 0;
						// jinz counts only dependants with "特別" and "同居"; it drives A_C703 and
						// A_C704 and is stored in C704.
						jinz += data2K.C448 == "同居" && data2K.C450 == "特別" ? 1 : 0;
						jinz += data2K.C468 == "同居" && data2K.C470 == "特別" ? 1 : 0;
						jinz += data2K.C488 == "同居" && data2K.C490 == "特別" ? 1 : 0;
						jinz += data2K.C508 == "同居" && data2K.C510 == "特別" ? 1 : 0;
						jinz += data2K.C528 == "同居" && data2K.C530 == "特別" ? 1 : 0;
						jinz += data2K.C548 == "同居" && data2K.C550 == "特別" ? 1 : 0;
						jinz += data2K.C568 == "同居" && data2K.C570 == "特別" ? 1 : 0;
						jinz += data2K.C588 == "同居" && data2K.C590 == "特別" ? 1 : 0;
						jinz += data2K.C608 == "同居" && data2K.C610 == "特別" ? 1 : 0;
						jinz += data2K.C628 == "同居" && data2K.C630 == "特別" ? 1 : 0;
						data2K.A_C703 = jinz > 0 ? (byte)1 : (byte)5;
						data2K.C703 = "扶";
						data2K.A_C704 = jinz > 0 ? (byte)1 : (byte)5;
						data2K.C704 = jinz;
						//A705	寡婦										（寡婦）			年間を通じて
						data2K.A_C705 = data2K.C412 == 1 ? (byte)1 : (byte)5;
						data2K.C705 = "寡婦";
						//A706	特別寡婦									（特別寡婦）			年間を通じて
						data2K.A_C706 = data2K.C413 == 1 ? (byte)1 : (byte)5;
						data2K.C706 = "特別の寡婦";
						//A707	寡夫										（寡夫）			年間を通じて
						data2K.A_C707 = data2K.C414 == 1 ? (byte)1 : (byte)5;
						data2K.C707 = "寡夫";
						//A708	勤労学生									（勤労学生）			年間を通じて
						data2K.A_C708 = data2K.C416 == 1 ? (byte)1 : (byte)5;
						data2K.C708 = "勤労学生";
						//A713	非課税所得70万以上有 非課税所得合計70万円以上の配偶者（専従者）と年間を通じて同居の場合				年間を通じて
						data2K.C713 = data2K.C406 == 0 ? "有" : "無";

						// C334 and C337 are chained differences, C331 − C333 and then minus C336,
						// computed before C271 and C272 copy C333 and C336.
						data1K.C334 = data1K.C331 - data1K.C333;
						data1K.C337 = data1K.C334 - data1K.C336;

						//A271   T4) 小規模企業共済等掛金控除 税額の掛金を除く【1】
						if (Utility.DataFieldInputCheck(data1K.A_C271)) data1K.C271 = data1K.C333;
						//A272   T4) 小規模企業共済等掛金控除 税額となる掛金
						if (Utility.DataFieldInputCheck(data1K.A_C272)) data1K.C272 = data1K.C336;

						// C284 includes C282 and C283 written earlier in this iteration, so it
						// must come after the slot assignment; C290 likewise totals C285–C289.
						data1K.C284 = data1K.C271 + data1K.C272 + data1K.C273 + data1K.C274 + data1K.C275 + data1K.C276 + data1K.C277 + data1K.C278 + data1K.C279 + data1K.C280 + data1K.C281 + data1K.C282 + data1K.C283;
						data1K.C290 = data1K.C285 + data1K.C286 + data1K.C287 + data1K.C288 + data1K.C289;

						// C291–C303 add each position's deduction C271–C283 to its payment
						// C231–C243; C302 and C303 therefore include the SYOR1 and SYOR2 slots.
						data1K.C291 = data1K.C231 + data1K.C271;	// p04p1 T 4) 所得控除 - 小規模企業共済等掛金控除
						data1K.C292 = data1K.C232 + data1K.C272;	// p04p1 T 4) 所得控除 - 小規模企業共済等掛金控除
						data1K.C293 = data1K.C233 + data1K.C273;	// p04p1 T 4) 所得控除 - 小規模企業共済等掛金控除
						data1K.C294 = data1K.C234 + data1K.C274;	// p04p1 T 4) 所得控除 - 小規模企業共済等掛金控除
						data1K.C295 = data1K.C235 + data1K.C275;	// p04p1 T 4) 所得控除 - 小規模企業共済等掛金控除
						data1K.C296 = data1K.C236 + data1K.C276;	// p04p1 T 4) 所得控除 - 小規模企業共済等掛金控除
						data1K.C297 = data1K.C237 + data1K.C277;	// p04p1 T 4) 所得控除 - 小規模企業共済等掛金控除
						data1K.C298 = data1K.C238 + data1K.C278;	// p04p1 T 4) 所得控除 - 小規模企業共済等掛金控除
						data1K.C299 = data1K.C239 + data1K.C279;	// p04p1 T 4) 所得控除 - 小規模企業共済等掛金控除
						data1K.C300 = data1K.C240 + data1K.C280;	// p04p1 T 4) 所得控除 - 小規模企業共済等掛金控除
						data1K.C301 = data1K.C241 + data1K.C281;	// p04p1 T 4) 所得控除 - 小規模企業共済等掛金控除
						data1K.C302 = data1K.C242 + data1K.C282;	// p04p1 T 4) 所得控除 - 小規模企業共済等掛金控除
						data1K.C303 = data1K.C243 + data1K.C283;	// p04p1 T 4) 所得控除 - 小規模企業共済等掛金控除

						// C305–C309 do the same for the five bonus payments C245–C249 and the
						// slots C285–C289.
						data1K.C305 = data1K.C245 + data1K.C285;	// p04p1 T 5) 所得控除 - 小規模企業共済等掛金控除
						data1K.C306 = data1K.C246 + data1K.C286;	// p04p1 T 5) 所得控除 - 小規模企業共済等掛金控除
						data1K.C307 = data1K.C247 + data1K.C287;	// p04p1 T 5) 所得控除 - 小規模企業共済等掛金控除
						data1K.C308 = data1K.C248 + data1K.C288;	// p04p1 T 5) 所得控除 - 小規模企業共済等掛金控除
						data1K.C309 = data1K.C249 + data1K.C289;	// p04p1 T 5) 所得控除 - 小規模企業共済等掛金控除

						// C304 and C310 total these per-position sums.
						data1K.C304 = data1K.C291 + data1K.C292 + data1K.C293 + data1K.C294 + data1K.C295 + data1K.C296 +
									   data1K.C297 + data1K.C298 + data1K.C299 + data1K.C300 + data1K.C301 + data1K.C302 + data1K.C303;

						data1K.C310 = data1K.C305 + data1K.C306 + data1K.C307 + data1K.C308 + data1K.C309;

						//編集終了

						data1K.EndEdit();
						// Each EndEdit closes the edit opened on that row at the start of the
						// iteration, in table order.
						data2K.EndEdit();
						data3K.EndEdit();
						data4K.EndEdit();
						data5K.EndEdit();
						data8K.EndEdit();




					}
				}
				catch (Exception e)
				{
					throw e;
				}
			}


		/// <summary>
		/// 金額が38万円を超えていれば1
		/// </summary>
		/// <param name="kingaku_"></param>
		/// <returns></returns>
		private byte GetDoukyoKubunAtr(decimal kingaku_)
		{
			// Returns 1 above 380,000 and 2 otherwise, so 380,000 itself gives 2. Calculate
			// compares this result with the current attribute to decide whether to blank a
			// disability label.
			if (kingaku_ > 380000)
				return (byte)1;
			else
				return (byte)2;
		}

		/// <summary>
		/// 70歳以上で同居なら2
		/// </summary>
		/// <param name="kingaku_"></param>
		/// <param name="isHaigusya"></param>
		/// <param name="nenrei_"></param>
		/// <param name="kubun_"></param>
		/// <returns></returns>
		private byte GetFuyoukubunAtr(decimal kingaku_,bool isHaigusya, int nenrei_, string kubun_)
		{
			// For the spouse the result is always 1, whatever the other arguments.
			if (isHaigusya)
				return (byte)1;

			// For a dependant, income above 380,000 gives 1. Otherwise the result is 2 only for
			// age 70 or more with the label "同居", and 1 in every other case. For example, age 75
			// with 300,000 and "同居" gives 2, and age 60 gives 1.
			if (kingaku_ > 380000)
				return (byte)1;

			//老人と同居なら
			if (nenrei_ >= 70 && kubun_ == "同居")
				return (byte)2;

			return (byte)1;
		}

        /// <summary>
        /// Returns an empty string when income exceeds 380,000 or the age is negative. Otherwise it
        /// goes by age: under 16 "年少", 16–18 and 23–69 "一般", 19–22 "特定". At 70 or more it returns
        /// "老人" when the label is empty and "老親等" for any other label. For example, age 20 with
        /// 300,000 gives "特定", and age 72 with "同居" gives "老親等".
        /// </summary>
        public static string GetFuyouKubun(int Nenbun_, decimal kingaku_, int nenrei_, string kubun_)
        {
            // 年齢が０以上ならば
            bool isNenrei = (nenrei_ >= 0);
            // 金額が３８万以下かつ扶養家族の年齢が０以上ならば年齢区分を返す。もしくは空白を返す。
            if (kingaku_ <= 380000 && isNenrei)
            {
                // 扶養家族の年齢による区分
                if (nenrei_ < 16) return "年少";
                else if (16 <= nenrei_ && nenrei_ <= 18) return "一般";
                else if (19 <= nenrei_ && nenrei_ <= 22) return "特定";
                else if (23 <= nenrei_ && nenrei_ <= 69) return "一般";
                else if (70 <= nenrei_ && kubun_ == "") return "老人";
                else return "老親等";
            }
            // 該当しないとき
            else return "";
        }

        /// <summary>
        /// 扶養控除。親族の区分によって扶養控除額が変わる。
        /// </summary>
        /// <returns></returns>
        private decimal GetKoujyoGaku(int Nenbun_, string fuyouKubun_, string doukyoKubun_, string syougaisyaKubun_)
        {

            /* 所得税法第84条　（扶養控除） */
            decimal koujyoGaku = 0;
            // Fixed amounts per category: "老親等" 580,000, "老人" 480,000, "特定" 630,000 and "一般"
            // 380,000. "年少", a blank or any other text gives 0.
            switch (fuyouKubun_)
            {
                case "老親等":
                    koujyoGaku = 580000;
                    break;
                case "老人":
                    koujyoGaku = 480000;
                    break;
                case "特定":
                    koujyoGaku = 630000;
                    break;
                case "一般":
                    koujyoGaku = 380000;
                    break;
                default:
                    break;
            }


            return koujyoGaku;
        }

		/// <summary>
		/// 障害者控除額を特別と一般から計算する
		/// </summary>
		/// <param name="Nenbun_"></param>
		/// <param name="SyougaisyaKubun_"></param>
		/// <param name="doukyoKubun_"></param>
		/// <returns></returns>
		private decimal GetSyougaiKoujyoGaku(int Nenbun_, string[] SyougaisyaKubun_, string[] doukyoKubun_)
		{
			decimal koujyoGaku = 0;

			int iccount_ = 0;
			int tkcount_ = 0;
			int dkcount_ = 0;

            // Both arrays are read at the same index, so doukyoKubun_ must be at least as long as
            // SyougaisyaKubun_. "一般" adds 270,000, and "特別" adds 400,000 without "同居" or 750,000
            // with it. For example, one "一般" and one "特別" with "同居" give 1,020,000; blank labels
            // add nothing.
            for (int i = 0; i < SyougaisyaKubun_.Length; i++)
            {
                if (SyougaisyaKubun_[i] == "一般")
				{
					iccount_++;
				}
                else if (SyougaisyaKubun_[i] == "特別")
				{
					if (doukyoKubun_[i] != "同居")
					{
						tkcount_++;
					}
                    else if (doukyoKubun_[i] == "同居")
					{
						dkcount_++;
					}
				}
			}

			koujyoGaku += (iccount_ * 270000);
			koujyoGaku += (tkcount_ * 400000);
			koujyoGaku += (dkcount_ * 750000);

			return koujyoGaku;
		}

		/// <summary>
		/// 一般の障害をSetする
		/// </summary>
		/// <returns></returns>
		private void SetIppanSyougai(int Nenbun_, byte HonninSyogai_,  string[] syougaisyaKubun_, DB.KOBETU2Row row_)
		{
			string val = string.Empty;
			bool exists = false;

			//本人障害がONなら
			if (HonninSyogai_ == 1)
			{
				// exists is true when the person's own flag is 1 or any entry equals "一般". A_C691
				// then becomes 1, and 5 otherwise, while C691 always gets the same caption.
				exists = true;
			}
			else
			{
				for (int i = 0; i < syougaisyaKubun_.Length; i++)
				{
                    if (syougaisyaKubun_[i] == "一般")
					{
						exists = true;
						break;
					}
				}
			}

			val = "一般の障害者";
			row_.A_C691 = exists ? (byte)1 : (byte)5;
			row_.C691 = val;
		}

		/// <summary>
		/// 特別の障害をセットする
		/// </summary>
		/// <returns></returns>
		private void SetTokubetuSyougai(int Nenbun_, byte HonninTokubetuSyogai_, string[] syougaisyaKubun_, string[] doukyoKubun_, DB.KOBETU2Row row_)
		{
			string val = string.Empty;
			bool exists = false;

			//本人障害がONなら
			if (HonninTokubetuSyogai_ == 1)
			{
				exists = true;
			}
			else
			{
				for (int i = 0; i < syougaisyaKubun_.Length; i++)
				{
                    // Unlike the count in GetSyougaiKoujyoGaku, only "特別" entries not marked "同居"
                    // set exists here; the "同居" cases show up through A_C701 instead.
                    if (syougaisyaKubun_[i] == "特別" && doukyoKubun_[i] != "同居")
					{
						exists = true;
						break;
					}
				}
			}

			val = "特別障害者";
			row_.A_C696 = exists ? (byte)1 : (byte)5;
			row_.C696 = val;
		}
	}
}
