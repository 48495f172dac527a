/*
 * Recalculates the NHOSYU1 table in place for the screen named NHOSYU. Calculate walks each
 * current row in VIEWIDX order and, per row, sets the A_ flag columns from KKIHON_T_1_1_5 and the
 * row's C165, then fills the era name and year columns (C169/C161 and C171/C162) from X_NENBUN,
 * VIEWIDX and C166. It then clears the twelve four-column slots when the flag is 1, and packs the
 * non-empty NSYKEI_T entries for that row position into consecutive slots, each column gated by
 * DataFieldInputCheck on its A_ flag. It finishes with the totals and era codes. Every outside
 * value is read through D by string key, and the steps run in a fixed order: flags, then clearing,
 * then copying, then totals.
 */
using System;
using System.Windows.Forms;
using Hand.Fendevio;

namespace Hand.Fendevio.Hotei30
{
	/// <summary>
	/// 計算処理「加算　NHOSYU」
	/// </summary>
	public class CalculateNHOSYU : Lambda.ICalculate
	{
		/// <summary>
		/// 画面名
		/// </summary>
		public string FormName
		{
			// このonly getPropertyは、削除しないでください。
			get
			{
				// The same string is the prefix of the NHOSYU1 table that Calculate reads.
				return "NHOSYU";
			}
		}
		/// <summary>
		/// 計算処理
		/// </summary>
		public void Calculate(
			Lambda.DataManager D,
			System.EventArgs eventArgs_)
		{
			// Any exception is rethrown to the caller. Rows already past EndEdit keep their
			// changes, and the loop does not continue to later rows.
			try
			{
                // 処理対象データセット抽出
                System.Data.DataRow[] rowArray = D.T.Tables["NHOSYU1"].Select("", "VIEWIDX");
                // Typed row reused across iterations. It is reassigned at the top of each pass.
                DB.NHOSYU1Row drow;

                // PVIEWIDX is 0-based, while the keys built from it use PVIEWIDX+1. The first
                // sorted row therefore reads keys ending in _1, the second _2, and so on.
                for (int PVIEWIDX = 0; PVIEWIDX < rowArray.Length; PVIEWIDX++)
                {
                    // Cast to the typed row so the many C and A_ columns are reached as
                    // properties.
                    drow = rowArray[PVIEWIDX] as DB.NHOSYU1Row;
                    // BeginEdit holds the row in edit mode until EndEdit at the bottom of the
                    // loop, so the dozens of column writes below are committed together rather
                    // than one by one.
                    drow.BeginEdit();

                    // 水道消火栓表示制御
                    byte NORYOKU = (D["KKIHON_T_1_1_5"].I == 0 ? (byte)2 : (byte)1);
                    // A_C165 takes 2 when KKIHON_T_1_1_5 is 0 and 1 otherwise. It is written
                    // before NORYOKU is reassigned for the slot flags, which use the opposite
                    // sense.
                    drow.A_C165 = NORYOKU;

                    // 消火栓番号１表示制御
                    NORYOKU = (D["KKIHON_T_1_1_5"].I == 0
                              && drow.C165 == 0) ? (byte)1 : (byte)2;
                    // NORYOKU is now 1 only when KKIHON_T_1_1_5 is 0 and the row's stored C165
                    // (not the A_C165 just set) is 0, and 2 in every other case. The value is
                    // copied to all 48 A_ flags of the twelve slots. It also decides whether the
                    // slots are cleared, and through DataFieldInputCheck it decides whether they
                    // are refilled.
                    drow.A_C11 = NORYOKU;
                    drow.A_C21 = NORYOKU;
                    drow.A_C31 = NORYOKU;
                    drow.A_C41 = NORYOKU;
                    drow.A_C51 = NORYOKU;
                    drow.A_C61 = NORYOKU;
                    drow.A_C71 = NORYOKU;
                    drow.A_C81 = NORYOKU;
                    drow.A_C91 = NORYOKU;
                    drow.A_C101 = NORYOKU;
                    drow.A_C111 = NORYOKU;
                    drow.A_C121 = NORYOKU;

                    drow.A_C12 = NORYOKU;
                    drow.A_C22 = NORYOKU;
                    drow.A_C32 = NORYOKU;
                    drow.A_C42 = NORYOKU;
                    drow.A_C52 = NORYOKU;
                    drow.A_C62 = NORYOKU;
                    drow.A_C72 = NORYOKU;
                    drow.A_C82 = NORYOKU;
                    drow.A_C92 = NORYOKU;
                    drow.A_C102 = NORYOKU;
                    drow.A_C112 = NORYOKU;
                    drow.A_C122 = NORYOKU;

                    drow.A_C13 = NORYOKU;
                    drow.A_C23 = NORYOKU;
                    drow.A_C33 = NORYOKU;
                    drow.A_C43 = NORYOKU;
                    drow.A_C53 = NORYOKU;
                    drow.A_C63 = NORYOKU;
                    drow.A_C73 = NORYOKU;
                    drow.A_C83 = NORYOKU;
                    drow.A_C93 = NORYOKU;
                    drow.A_C103 = NORYOKU;
                    drow.A_C113 = NORYOKU;
                    drow.A_C123 = NORYOKU;

                    drow.A_C14 = NORYOKU;
                    drow.A_C24 = NORYOKU;
                    drow.A_C34 = NORYOKU;
                    drow.A_C44 = NORYOKU;
                    drow.A_C54 = NORYOKU;
                    drow.A_C64 = NORYOKU;
                    drow.A_C74 = NORYOKU;
                    drow.A_C84 = NORYOKU;
                    drow.A_C94 = NORYOKU;
                    drow.A_C104 = NORYOKU;
                    drow.A_C114 = NORYOKU;
                    drow.A_C124 = NORYOKU;

                    // Becomes C169. When X_NENBUN is 31 or less, the name is 平成. When it equals
                    // 32, the name is 平成 only for early rows: VIEWIDX up to 2 when C166 is 0, or
                    // VIEWIDX up to 3 when C166 is 1, 2 or 3. Above 32, the name stays 令和.
                    string GENGO = "令和";              // 帳票出力で、使用
                    if (D["X_NENBUN"].I <= 31)
                    {
                        GENGO = "平成";
                    }
                    else if (D["X_NENBUN"].I == 32)
                    {
                        // Example with X_NENBUN 32 and C166 0: rows with VIEWIDX 1 and 2 get 平成,
                        // and VIEWIDX 3 onward get 令和. With C166 2, rows 1 to 3 get 平成. With C166
                        // 4 or any other value, no row does.
                        if (drow.C166 == 0)
                        {
                            if (drow.VIEWIDX <= 2)
                                GENGO = "平成";
                        }
                        else
                        {
                            if (drow.VIEWIDX <= 3)
                            {
                                if (drow.C166 == 1 || drow.C166 == 2 || drow.C166 == 3)
                                { GENGO = "平成"; }
                            }
                        }
                    }
                    drow.C169 = GENGO;
                    // C161 uses the same early-row test as GENGO to pick one of two offsets from
                    // X_NENBUN. For 31 or less it picks X−1 or X; for 32, X−1 or X−30; above 32,
                    // X−31 or X−30. When X_NENBUN is 32, the year therefore pairs with the era
                    // name chosen above.
                    if (D["X_NENBUN"].I <= 31)
                    {
                        if (drow.C166 == 0)
                        {
                            // Example with X_NENBUN 20 and C166 0: VIEWIDX 2 gives 19 and VIEWIDX
                            // 3 gives 20.
                            drow.C161 = (drow.VIEWIDX <= 2 ? D["X_NENBUN"].I - 1 : D["X_NENBUN"].I);
                         
                        }
                        else
                        {
                            // A C166 outside 1 to 3 (for example 5) never counts as early here, so
                            // even the first row takes X_NENBUN unchanged.
                            if (drow.VIEWIDX <= 3 && (drow.C166 == 1 || drow.C166 == 2 || drow.C166 == 3))
                            { drow.C161 = D["X_NENBUN"].I - 1; }
                            else
                            { drow.C161 = D["X_NENBUN"].I; }
                        }
                    }

                    else if (D["X_NENBUN"].I == 32)
                    {
                        if (drow.C166 == 0)
                        {
                            // Example with X_NENBUN 32: VIEWIDX 1 gives 31 (paired with 平成 above),
                            // and VIEWIDX 3 gives 2 (paired with 令和).
                            drow.C161 = (drow.VIEWIDX <= 2 ? D["X_NENBUN"].I - 1 : D["X_NENBUN"].I - 30);

                        }
                        else
                        {
                            if (drow.VIEWIDX <= 3 && (drow.C166 == 1 || drow.C166 == 2 || drow.C166 == 3))
                            { drow.C161 = D["X_NENBUN"].I - 1; }
                            else
                            { drow.C161 = D["X_NENBUN"].I - 30; }
                        }
                    }
                    else
                    {
                        if (drow.C166 == 0)
                        {
                            // Above 32, both branches are small offsets. With X_NENBUN 33 and C166
                            // 0, VIEWIDX 1 gives 2 and VIEWIDX 3 gives 3, while C169 is 令和 for
                            // every row.
                            drow.C161 = (drow.VIEWIDX <= 2 ? D["X_NENBUN"].I - 31 : D["X_NENBUN"].I - 30);
                        }
                        else
                        {
                            if (drow.VIEWIDX <= 3 && (drow.C166 == 1 || drow.C166 == 2 || drow.C166 == 3))
                            { drow.C161 = D["X_NENBUN"].I - 31; }
                            else
                            { drow.C161 = D["X_NENBUN"].I - 30; }
                        }
                    }

                    // The second pair, C171 and C162, uses a different boundary: the switch
                    // happens at X_NENBUN 31, with rows up to VIEWIDX 4 on the earlier side, and
                    // C166 plays no part.
                    if (D["X_NENBUN"].I <= 30)
                    {
                        drow.C171 = "平成";
                    }
                    else if (D["X_NENBUN"].I == 31)
                    {
                        // With X_NENBUN 31, rows with VIEWIDX 1 to 4 get 平成 and rows from 5 onward
                        // get 令和.
                        drow.C171 = (drow.VIEWIDX <= 4 ? "平成" : "令和");
                    }
                    else
                    {
                        drow.C171 = "令和";
                    }

                    if (D["X_NENBUN"].I <= 30)
                    {
                        drow.C162 = D["X_NENBUN"].I;
                    }
                    else if (D["X_NENBUN"].I == 31)
                    {
                        // Matches the name above. With X_NENBUN 31, VIEWIDX 4 gives 31 and VIEWIDX
                        // 5 gives 1.
                        drow.C162 = (drow.VIEWIDX <= 4 ? D["X_NENBUN"].I : D["X_NENBUN"].I - 30);
                    }
                    else
                    {
                        drow.C162 = D["X_NENBUN"].I - 30;
                    }
                    // The row's own VIEWIDX is stored. The NSYKEI_T keys use its sorted position
                    // instead, and the two agree only when VIEWIDX runs 1, 2, 3 without gaps.
                    drow.C163 = drow.VIEWIDX;

                    // 内容を抹消する場合
                    if (NORYOKU == 1)
                        {
                        // Runs only when NORYOKU is 1. It resets every slot's first column to an
                        // empty string and the other three to 0. Because this happens before the
                        // copy loop, a slot the loop does not refill ends up blank, and one it
                        // does refill shows only the new values.
                        drow.C11 = ""; drow.C12 = 0; drow.C13 = 0; drow.C14 = 0;
                        drow.C21 = ""; drow.C22 = 0; drow.C23 = 0; drow.C24 = 0;
                        drow.C31 = ""; drow.C32 = 0; drow.C33 = 0; drow.C34 = 0;
                        drow.C41 = ""; drow.C42 = 0; drow.C43 = 0; drow.C44 = 0;
                        drow.C51 = ""; drow.C52 = 0; drow.C53 = 0; drow.C54 = 0;
                        drow.C61 = ""; drow.C62 = 0; drow.C63 = 0; drow.C64 = 0;
                        drow.C71 = ""; drow.C72 = 0; drow.C73 = 0; drow.C74 = 0;
                        drow.C81 = ""; drow.C82 = 0; drow.C83 = 0; drow.C84 = 0;
                        drow.C91 = ""; drow.C92 = 0; drow.C93 = 0; drow.C94 = 0;
                        drow.C101 = ""; drow.C102 = 0; drow.C103 = 0; drow.C104 = 0;
                        drow.C111 = ""; drow.C112 = 0; drow.C113 = 0; drow.C114 = 0;
                        drow.C121 = ""; drow.C122 = 0; drow.C123 = 0; drow.C124 = 0;
                    }

                    // 消火栓工事番号 Start
                    int No = 0;
                    // Twelve source groups (NSYKEI 6 to 17) map onto twelve slots, so No can reach
                    // at most 11 and every case below is reachable.
                    for (int NSYKEI=6; NSYKEI < 18; NSYKEI++)
                    {
                        // Only groups whose first field is non-empty are taken. Empty groups are
                        // skipped without advancing No, which packs the entries together. For
                        // example, if only groups 6 and 9 are filled, they land in slot 0
                        // (C11–C14) and slot 1 (C21–C24).
                        if (D[string.Format("NSYKEI_T_{0}_1_{1}", NSYKEI, PVIEWIDX+1)].S != "")
                        {
                            // No is turned into a string to select the case. Slots the loop does
                            // not reach keep their values from before, or the cleared values when
                            // NORYOKU was 1.
                            switch (No.ToString())
                            {                               
                                case "0":

                                    // Each column is written only when DataFieldInputCheck accepts
                                    // its own A_ flag. Since all 48 flags were set to the same
                                    // NORYOKU, the four columns of a slot are normally all written
                                    // or all skipped together.
                                    if (Lambda.Utility.DataFieldInputCheck(drow.A_C11))
                                        drow.C11 = D[string.Format("NSYKEI_T_{0}_1_{1}", NSYKEI, PVIEWIDX+1)].S;
                                    // The field number in the key (_1 to _4) picks the source
                                    // column for the slot's first to fourth target. The fourth
                                    // one, C14 here, feeds the total C151.
                                    if (Lambda.Utility.DataFieldInputCheck(drow.A_C12))
                                        drow.C12 = D[string.Format("NSYKEI_T_{0}_2_{1}", NSYKEI, PVIEWIDX+1)].I;
                                    if (Lambda.Utility.DataFieldInputCheck(drow.A_C13))
                                        drow.C13 = D[string.Format("NSYKEI_T_{0}_3_{1}", NSYKEI, PVIEWIDX+1)].C;
                                    if (Lambda.Utility.DataFieldInputCheck(drow.A_C14))
                                        drow.C14 = D[string.Format("NSYKEI_T_{0}_4_{1}", NSYKEI, PVIEWIDX+1)].C;
                                    break;
                                case "1":
                                    // Every later case repeats the same four guarded copies one
                                    // slot further on: No 1 fills C21–C24, No 2 fills C31–C34, and
                                    // so on up to No 11 filling C121–C124.
                                    if (Lambda.Utility.DataFieldInputCheck(drow.A_C21))
                                        drow.C21 = D[string.Format("NSYKEI_T_{0}_1_{1}", NSYKEI, PVIEWIDX+1)].S;
                                    if (Lambda.Utility.DataFieldInputCheck(drow.A_C22))
                                        drow.C22 = D[string.Format("NSYKEI_T_{0}_2_{1}", NSYKEI, PVIEWIDX+1)].I;
                                    if (Lambda.Utility.DataFieldInputCheck(drow.A_C23))
                                        drow.C23 = D[string.Format("NSYKEI_T_{0}_3_{1}", NSYKEI, PVIEWIDX+1)].C;
                                    if (Lambda.Utility.DataFieldInputCheck(drow.A_C24))
                                        drow.C24 = D[string.Format("NSYKEI_T_{0}_4_{1}", NSYKEI, PVIEWIDX+1)].C;
                                    break;
                                case "2":
                                    if (Lambda.Utility.DataFieldInputCheck(drow.A_C31))
                                        drow.C31 = D[string.Format("NSYKEI_T_{0}_1_{1}", NSYKEI, PVIEWIDX+1)].S;
                                    if (Lambda.Utility.DataFieldInputCheck(drow.A_C32))
                                        drow.C32 = D[string.Format("NSYKEI_T_{0}_2_{1}", NSYKEI, PVIEWIDX+1)].I;
                                    if (Lambda.Utility.DataFieldInputCheck(drow.A_C33))
                                        drow.C33 = D[string.Format("NSYKEI_T_{0}_3_{1}", NSYKEI, PVIEWIDX+1)].C;
                                    if (Lambda.Utility.DataFieldInputCheck(drow.A_C34))
                                        drow.C34 = D[string.Format("NSYKEI_T_{0}_4_{1}", NSYKEI, PVIEWIDX+1)].C;
                                    break;
                                case "3":
                                    if (Lambda.Utility.DataFieldInputCheck(drow.A_C41))
                                        drow.C41 = D[string.Format("NSYKEI_T_{0}_1_{1}", NSYKEI, PVIEWIDX+1)].S;
                                    if (Lambda.Utility.DataFieldInputCheck(drow.A_C42))
                                        drow.C42 = D[string.Format("NSYKEI_T_{0}_2_{1}", NSYKEI, PVIEWIDX+1)].I;
                                    if (Lambda.Utility.DataFieldInputCheck(drow.A_C43))
                                        drow.C43 = D[string.Format("NSYKEI_T_{0}_3_{1}", NSYKEI, PVIEWIDX+1)].C;
                                    if (Lambda.Utility.DataFieldInputCheck(drow.A_C44))
                                        drow.C44 = D[string.Format("NSYKEI_T_{0}_4_{1}", NSYKEI, PVIEWIDX+1)].C;
                                    break;
                                case "4":
                                    if (Lambda.Utility.DataFieldInputCheck(drow.A_C51))
                                        drow.C51 = D[string.Format("NSYKEI_T_{0}_1_{1}", NSYKEI, PVIEWIDX+1)].S;
                                    if (Lambda.Utility.DataFieldInputCheck(drow.A_C52))
                                        drow.C52 = D[string.Format("NSYKEI_T_{0}_2_{1}", NSYKEI, PVIEWIDX+1)].I;
                                    if (Lambda.Utility.DataFieldInputCheck(drow.A_C53))
                                        drow.C53 = D[string.Format("NSYKEI_T_{0}_3_{1}", NSYKEI, PVIEWIDX+1)].C;
                                    if (Lambda.Utility.DataFieldInputCheck(drow.A_C54))
                                        drow.C54 = D[string.Format("NSYKEI_T_{0}_4_{1}", NSYKEI, PVIEWIDX+1)].C;
                                    break;
                                case "5":
                                    if (Lambda.Utility.DataFieldInputCheck(drow.A_C61))
                                        drow.C61 = D[string.Format("NSYKEI_T_{0}_1_{1}", NSYKEI, PVIEWIDX+1)].S;
                                    if (Lambda.Utility.DataFieldInputCheck(drow.A_C62))
                                        drow.C62 = D[string.Format("NSYKEI_T_{0}_2_{1}", NSYKEI, PVIEWIDX+1)].I;
                                    if (Lambda.Utility.DataFieldInputCheck(drow.A_C63))
                                        drow.C63 = D[string.Format("NSYKEI_T_{0}_3_{1}", NSYKEI, PVIEWIDX+1)].C;
                                    if (Lambda.Utility.DataFieldInputCheck(drow.A_C64))
                                        drow.C64 = D[string.Format("NSYKEI_T_{0}_4_{1}", NSYKEI, PVIEWIDX+1)].C;
                                    break;
                                case "6":
                                    if (Lambda.Utility.DataFieldInputCheck(drow.A_C71))
                                        drow.C71 = D[string.Format("NSYKEI_T_{0}_1_{1}", NSYKEI, PVIEWIDX+1)].S;
                                    if (Lambda.Utility.DataFieldInputCheck(drow.A_C72))
                                        drow.C72 = D[string.Format("NSYKEI_T_{0}_2_{1}", NSYKEI, PVIEWIDX+1)].I;
                                    if (Lambda.Utility.DataFieldInputCheck(drow.A_C73))
                                        drow.C73 = D[string.Format("NSYKEI_T_{0}_3_{1}", NSYKEI, PVIEWIDX+1)].C;
                                    if (Lambda.Utility.DataFieldInputCheck(drow.A_C74))
                                        drow.C74 = D[string.Format("NSYKEI_T_{0}_4_{1}", NSYKEI, PVIEWIDX+1)].C;
                                    break;
                                case "7":
                                    if (Lambda.Utility.DataFieldInputCheck(drow.A_C81))
                                        drow.C81 = D[string.Format("NSYKEI_T_{0}_1_{1}", NSYKEI, PVIEWIDX+1)].S;
                                    if (Lambda.Utility.DataFieldInputCheck(drow.A_C82))
                                        drow.C82 = D[string.Format("NSYKEI_T_{0}_2_{1}", NSYKEI, PVIEWIDX+1)].I;
                                    if (Lambda.Utility.DataFieldInputCheck(drow.A_C83))
                                        drow.C83 = D[string.Format("NSYKEI_T_{0}_3_{1}", NSYKEI, PVIEWIDX+1)].C;
                                    if (Lambda.Utility.DataFieldInputCheck(drow.A_C84))
                                        drow.C84 = D[string.Format("NSYKEI_T_{0}_4_{1}", NSYKEI, PVIEWIDX+1)].C;
                                    break;
                                case "8":
                                    if (Lambda.Utility.DataFieldInputCheck(drow.A_C91))
                                        drow.C91 = D[string.Format("NSYKEI_T_{0}_1_{1}", NSYKEI, PVIEWIDX+1)].S;
                                    if (Lambda.Utility.DataFieldInputCheck(drow.A_C92))
                                        drow.C92 = D[string.Format("NSYKEI_T_{0}_2_{1}", NSYKEI, PVIEWIDX+1)].I;
                                    if (Lambda.Utility.DataFieldInputCheck(drow.A_C93))
                                        drow.C93 = D[string.Format("NSYKEI_T_{0}_3_{1}", NSYKEI, PVIEWIDX+1)].C;
                                    if (Lambda.Utility.DataFieldInputCheck(drow.A_C94))
                                        drow.C94 = D[string.Format("NSYKEI_T_{0}_4_{1}", NSYKEI, PVIEWIDX+1)].C;
                                    break;
                                case "9":
                                    if (Lambda.Utility.DataFieldInputCheck(drow.A_C101))
                                        drow.C101 = D[string.Format("NSYKEI_T_{0}_1_{1}", NSYKEI, PVIEWIDX+1)].S;
                                    if (Lambda.Utility.DataFieldInputCheck(drow.A_C102))
                                        drow.C102 = D[string.Format("NSYKEI_T_{0}_2_{1}", NSYKEI, PVIEWIDX+1)].I;
                                    if (Lambda.Utility.DataFieldInputCheck(drow.A_C103))
                                        drow.C103 = D[string.Format("NSYKEI_T_{0}_3_{1}", NSYKEI, PVIEWIDX+1)].C;
                                    if (Lambda.Utility.DataFieldInputCheck(drow.A_C104))
                                        drow.C104 = D[string.Format("NSYKEI_T_{0}_4_{1}", NSYKEI, PVIEWIDX+1)].C;
                                    break;
                                case "10":
                                    if (Lambda.Utility.DataFieldInputCheck(drow.A_C111))
                                        drow.C111 = D[string.Format("NSYKEI_T_{0}_1_{1}", NSYKEI, PVIEWIDX+1)].S;
                                    if (Lambda.Utility.DataFieldInputCheck(drow.A_C112))
                                        drow.C112 = D[string.Format("NSYKEI_T_{0}_2_{1}", NSYKEI, PVIEWIDX+1)].I;
                                    if (Lambda.Utility.DataFieldInputCheck(drow.A_C113))
                                        drow.C113 = D[string.Format("NSYKEI_T_{0}_3_{1}", NSYKEI, PVIEWIDX+1)].C;
                                    if (Lambda.Utility.DataFieldInputCheck(drow.A_C114))
                                        drow.C114 = D[string.Format("NSYKEI_T_{0}_4_{1}", NSYKEI, PVIEWIDX+1)].C;
                                    break;
                                case "11":
                                    if (Lambda.Utility.DataFieldInputCheck(drow.A_C121))
                                        drow.C121 = D[string.Format("NSYKEI_T_{0}_1_{1}", NSYKEI, PVIEWIDX+1)].S;
                                    if (Lambda.Utility.DataFieldInputCheck(drow.A_C122))
                                        drow.C122 = D[string.Format("NSYKEI_T_{0}_2_{1}", NSYKEI, PVIEWIDX+1)].I;
                                    if (Lambda.Utility.DataFieldInputCheck(drow.A_C123))
                                        drow.C123 = D[string.Format("NSYKEI_T_{0}_3_{1}", NSYKEI, PVIEWIDX+1)].C;
                                    if (Lambda.Utility.DataFieldInputCheck(drow.A_C124))
                                        drow.C124 = D[string.Format("NSYKEI_T_{0}_4_{1}", NSYKEI, PVIEWIDX+1)].C;
                                    break;
                            }
                            // No advances only after a non-empty group has been copied. A group
                            // whose first field is filled but whose columns are all rejected by
                            // the check still uses up a slot.
                            No += 1;
                        }
                    }
                    // ----------------------------------------------　<End>
                    // 工事費合計
                    drow.C151 = drow.C14 + drow.C24 + drow.C34 + drow.C44 + drow.C54 + drow.C64 + drow.C74 + drow.C84 + drow.C94 + drow.C104 + drow.C114 + drow.C124;

                    // 総合計
                    drow.C153 = drow.C151 + drow.C152;

                    // 年号コード
                    drow.C168 = Lambda.Utility.GengoNo(drow.C169);
                    // The era codes come from the names set earlier, so they must follow C169 and
                    // C171. The totals just above likewise run after the copy loop: C151 adds up
                    // the fourth column of all twelve slots, and C153 adds C152, which this method
                    // reads but never writes.
                    drow.C170 = Lambda.Utility.GengoNo(drow.C171);

                    // Commits this row's edits before moving on to the next sorted row.
                    drow.EndEdit();
                }
			}
			catch (Exception ex)
			{
				// Rethrows the caught exception to the caller of Calculate.
				throw ex;
			}
		}
	}
}
//----------------------------------------------
// End of File
//----------------------------------------------
