/*
 * Builds the summary-table totals by reading the payment-record tables in the data manager's
 * DataSet one after another and writing counts and amounts back into named entries of that
 * manager. SumCalculate calls Clear first. For each table it then adds row values into instance
 * fields of this partial class and copies those fields into D["..."] entries, using C for numbers
 * and S for text. Some results read back entries written earlier in the same run, such as the
 * section 4 row-9 totals and the section 2 combined totals, so the write order matters. The
 * section 7 counters and de-duplication collections are shared by SIYORY1, YZRIUK1 and ASSENN1,
 * which are read in that order.
 */
namespace Hand.Fendevio.Hotei30 {
    using System;
    using System.Data;

    /// <summary>
    /// 法定調書作成ツールの合計表の計算を定義したクラスです。
    /// </summary>
    public partial class CalculateGHOTEI1 : Hand.Fendevio.Lambda.ICalculate {

        /// <summary>
        /// 「支払調書合計表」を集計します。
        /// </summary>
        /// <param name="D">データマネージャー</param>
        private void SumCalculate(Hand.Fendevio.Lambda.DataManager D) {
            // Every total below grows through ++ or += on instance fields and through Add on the
            // de-duplication collections, so the Clear call must run before any of them. Any
            // exception from these steps goes up to the caller, and entries already written into D
            // before the failure keep their new values.
            try {
                //テーブルをクリアします。
                this.Clear();

                // tab and cnt are reused by every section, and each section reassigns them before
                // its loop, so nothing carries from one table to the next through them.
                DataTable tab;
                int cnt, i;
                // One typed row variable per source table. Each loop casts with as, so a row that
                // is not of that typed class becomes null and the next member access on it throws.
                DB.KOBETU6Row KOBETU6Row;
                DB.TAISYK1Row TAISYKRow;
                DB.HOUSYU1Row HOUSYURow;
                DB.SIYORY1Row SIYORYRow;
                DB.YZRIUK1Row YZRIUKRow;
                DB.ASSENN1Row ASSENNRow;

                // sum and sum2 hold per-row totals of several amount columns and are overwritten
                // for each row in sections 3, 5, 6 and 7.
                decimal sum;
                decimal sum2;

#region 第2表１枚で作成された調書の合計 ++++++++++++++++++++++++++++++++++++++

                //「KOBETU6」テーブルの集計を行います。
                tab = D.T.Tables["KOBETU6"];
                cnt = tab.Rows.Count;

                // Each KOBETU6 row is split by the byte in column C401 of its parent through the
                // R_KOBETU2_1 relation: the value 3 goes to 2_1_5 and 2_1_6, and any other value
                // goes to 2_1_1 through 2_1_4. The C1062 checks further down apply to every row.
                for (i = 0; i < cnt; i++) {
                    KOBETU6Row = tab.Rows[i] as DB.KOBETU6Row;

                    // The (byte) cast unboxes the parent value, so it throws InvalidCastException
                    // unless the column holds a byte. GetParentRow returns null when no parent row
                    // exists, and the indexer then throws NullReferenceException.
                    if ((byte)KOBETU6Row.GetParentRow("R_KOBETU2_1")["C401"] != 3) {

                        // A row counts in 2_1_1 when C1066 is nonzero, and in 2_1_2 when C1066 is
                        // nonzero and C1070 is zero, so every row counted in 2_1_2 is also counted
                        // in 2_1_1.
                        if (KOBETU6Row.C1066 != 0) {
                            this.GHOTEI_T_2_1_1++;
                        }
                        if (KOBETU6Row.C1066 != 0 && KOBETU6Row.C1070 == 0) {
                            this.GHOTEI_T_2_1_2++;
                        }

                        // The amounts are net of the parent row reached through R_KOBETU1_1: C326
                        // is taken from C1066 and C327 from C1070. Example: C1066 1,000,000 and
                        // C326 200,000 add 800,000. A parent value larger than the row's value
                        // adds a negative amount, which stays in the field until the write-back
                        // below.
                        this.GHOTEI_T_2_1_3 += KOBETU6Row.C1066 -
                            (decimal)KOBETU6Row.GetParentRow("R_KOBETU1_1")["C326"];
                        this.GHOTEI_T_2_1_4 += KOBETU6Row.C1070 -
                            (decimal)KOBETU6Row.GetParentRow("R_KOBETU1_1")["C327"];
                    }
                    // This test is the exact opposite of the one above, so each row lands in
                    // exactly one of the two groups. The parent lookups run again here for the
                    // same row.
                    if ((byte)KOBETU6Row.GetParentRow("R_KOBETU2_1")["C401"] == 3) {
                        this.GHOTEI_T_2_1_5 += KOBETU6Row.C1066 -
                            (decimal)KOBETU6Row.GetParentRow("R_KOBETU1_1")["C326"];
                        this.GHOTEI_T_2_1_6 += KOBETU6Row.C1070 -
                            (decimal)KOBETU6Row.GetParentRow("R_KOBETU1_1")["C327"];
                    }

                    // These C1062 == 0 totals ignore the C401 split, so a row can count both here
                    // and in one of the groups above. 2_1_7 counts only rows with a nonzero C1066,
                    // while 2_1_8 and 2_1_9 add every row whose C1062 is zero.
                    if (KOBETU6Row.C1062 == 0 && KOBETU6Row.C1066 != 0) {
                        this.GHOTEI_T_2_1_7++;
                    }
                    if (KOBETU6Row.C1062 == 0) {
                        this.GHOTEI_T_2_1_8 += KOBETU6Row.C1066;
                    }
                    if (KOBETU6Row.C1062 == 0) {
                        this.GHOTEI_T_2_1_9 += KOBETU6Row.C1070;
                    }
                }

                D["GHOTEI_T_2_1_1"].C = this.GHOTEI_T_2_1_1;
                D["GHOTEI_T_2_1_2"].C = this.GHOTEI_T_2_1_2;
                // 2_1_5 and 2_1_6 are written first, through NegativeToZero, because the 2_1_3 and
                // 2_1_4 lines below read these stored entries back. If the lines were swapped,
                // 2_1_3 and 2_1_4 would add whatever those entries held before.
                D["GHOTEI_T_2_1_5"].C = Hand.Fendevio.Lambda.Utility.NegativeToZero(this.GHOTEI_T_2_1_5);
                D["GHOTEI_T_2_1_6"].C = Hand.Fendevio.Lambda.Utility.NegativeToZero(this.GHOTEI_T_2_1_6);
                // 2_1_3 is the non-3 net amount plus the stored 2_1_5, and 2_1_4 is the same with
                // 2_1_6. These give the combined figure for both groups, while 2_1_5 and 2_1_6
                // keep the C401 = 3 share on its own.
                D["GHOTEI_T_2_1_3"].C = Hand.Fendevio.Lambda.Utility.NegativeToZero(this.GHOTEI_T_2_1_3 +
                    D["GHOTEI_T_2_1_5"].C);
                D["GHOTEI_T_2_1_4"].C = Hand.Fendevio.Lambda.Utility.NegativeToZero(this.GHOTEI_T_2_1_4 +
                    D["GHOTEI_T_2_1_6"].C);
                D["GHOTEI_T_2_1_7"].C = this.GHOTEI_T_2_1_7;
                D["GHOTEI_T_2_1_8"].C = this.GHOTEI_T_2_1_8;
                D["GHOTEI_T_2_1_9"].C = this.GHOTEI_T_2_1_9;
#endregion

#region 第3表（退職所得の源泉徴収票）+++++++++++
                //「TAISYK1」テーブルの集計を行います。
                tab = D.T.Tables["TAISYK1"];
                cnt = tab.Rows.Count;

                // For each retirement row, sum adds C31, C41 and C51, and sum2 adds C32, C42 and
                // C52. Example: C31 3,000,000, C41 0 and C51 500,000 give sum 3,500,000, which
                // counts the row once in 3_1_1.
                for (i = 0; i < cnt; i++) {
                    TAISYKRow = tab.Rows[i] as DB.TAISYK1Row;
                    sum = TAISYKRow.C31 + TAISYKRow.C41 + TAISYKRow.C51;
                    sum2 = TAISYKRow.C32 + TAISYKRow.C42 + TAISYKRow.C52;

                    // A row counts in 3_1_1 only when sum is nonzero, but sum and sum2 are added
                    // to 3_1_2 and 3_1_3 in every case. A row with only sum2 amounts therefore
                    // adds money without adding to the count.
                    this.GHOTEI_T_3_1_1 += sum != 0 ? 1 : 0;
                    this.GHOTEI_T_3_1_2 += sum;
                    this.GHOTEI_T_3_1_3 += sum2;
                    // 3_1_4 to 3_1_6 repeat the count and both totals for the rows whose C20 is
                    // zero.
                    this.GHOTEI_T_3_1_4 += (TAISYKRow.C20 == 0 && sum != 0) ? 1 : 0;
                    this.GHOTEI_T_3_1_5 += TAISYKRow.C20 == 0 ? sum : 0;
                    this.GHOTEI_T_3_1_6 += TAISYKRow.C20 == 0 ? sum2 : 0;
                }

                D["GHOTEI_T_3_1_1"].C = this.GHOTEI_T_3_1_1;
                D["GHOTEI_T_3_1_2"].C = this.GHOTEI_T_3_1_2;
                D["GHOTEI_T_3_1_3"].C = this.GHOTEI_T_3_1_3;
                D["GHOTEI_T_3_1_4"].C = this.GHOTEI_T_3_1_4;
                D["GHOTEI_T_3_1_5"].C = this.GHOTEI_T_3_1_5;
                D["GHOTEI_T_3_1_6"].C = this.GHOTEI_T_3_1_6;
#endregion

#region 第4表（報酬、料金などの支払調書）++++++++++++++++++++++++++++++++++++
                //「HOUSYU1」テーブルの集計を行います。
                tab = D.T.Tables["HOUSYU1"];
                // flags[k] records whether the current row has a nonzero amount for label number
                // k+1 of the eight labels below. The array is created once and set back to all
                // false at the start of every row, so a category seen in one row never counts for
                // the next.
                cnt = tab.Rows.Count;

                //支払調書枚数のフラグ管理に使用します。
                bool[] flags = new bool[8];

                for (i = 0; i < cnt; i++) {
                    HOUSYURow = tab.Rows[i] as DB.HOUSYU1Row;

                    //フラグを初期化します。
                    for (var j = 0; j < 8; flags[j++] = false) ;

                    //動的フィールド参照を行い、6つのフィールドの集計を行います。
                    for (var j = 1; j < 7; j++) {
                        // Each row has six detail lines whose columns differ only in the middle
                        // digit: for j = 2, the category text is C121, the amount C125 and the
                        // second amount C127. The text must match one of the eight labels exactly,
                        // including its full-width digit and spacing. Any other text, including an
                        // empty one, matches no case, and that line's amounts stay out of 4_3_1..8
                        // and 4_4_1..8.
                        switch ((HOUSYURow[string.Format("C1{0}1", j)]).ToString()) {
                            case "１ 原稿料・作曲料等":
                                // The flag is only set for a nonzero C1j5, but C1j5 and C1j7 are
                                // both added even when C1j5 is zero. The (decimal) casts unbox, so
                                // they throw unless the columns hold decimals, and DBNull also
                                // fails the cast.
                                if ((decimal)HOUSYURow[string.Format("C1{0}5", j)] != 0) {
                                    flags[0] = true;
                                }
                                this.GHOTEI_T_4_3_1 += (decimal)HOUSYURow[string.Format("C1{0}5", j)];
                                this.GHOTEI_T_4_4_1 += (decimal)HOUSYURow[string.Format("C1{0}7", j)];
                                break;
                            // Labels two to eight follow the same pattern, each with its own flag
                            // index and pair of fields. The flag index is always one less than the
                            // label's number.
                            case "２ 弁護士・税理士等":
                                if ((decimal)HOUSYURow[string.Format("C1{0}5", j)] != 0) {
                                    flags[1] = true;
                                }
                                this.GHOTEI_T_4_3_2 += (decimal)HOUSYURow[string.Format("C1{0}5", j)];
                                this.GHOTEI_T_4_4_2 += (decimal)HOUSYURow[string.Format("C1{0}7", j)];
                                break;
                            case "３ 社会保険診療報酬":
                                if ((decimal)HOUSYURow[string.Format("C1{0}5", j)] != 0) {
                                    flags[2] = true;
                                }
                                this.GHOTEI_T_4_3_3 += (decimal)HOUSYURow[string.Format("C1{0}5", j)];
                                this.GHOTEI_T_4_4_3 += (decimal)HOUSYURow[string.Format("C1{0}7", j)];
                                break;
                            case "４ 野球選手・外交員等":
                                if ((decimal)HOUSYURow[string.Format("C1{0}5", j)] != 0) {
                                    flags[3] = true;
                                }
                                this.GHOTEI_T_4_3_4 += (decimal)HOUSYURow[string.Format("C1{0}5", j)];
                                this.GHOTEI_T_4_4_4 += (decimal)HOUSYURow[string.Format("C1{0}7", j)];
                                break;
                            case "５ 芸能等の出演等":
                                if ((decimal)HOUSYURow[string.Format("C1{0}5", j)] != 0) {
                                    flags[4] = true;
                                }
                                this.GHOTEI_T_4_3_5 += (decimal)HOUSYURow[string.Format("C1{0}5", j)];
                                this.GHOTEI_T_4_4_5 += (decimal)HOUSYURow[string.Format("C1{0}7", j)];
                                break;
                            case "６ ホステス等":
                                if ((decimal)HOUSYURow[string.Format("C1{0}5", j)] != 0) {
                                    flags[5] = true;
                                }
                                this.GHOTEI_T_4_3_6 += (decimal)HOUSYURow[string.Format("C1{0}5", j)];
                                this.GHOTEI_T_4_4_6 += (decimal)HOUSYURow[string.Format("C1{0}7", j)];
                                break;
                            case "７ 契約金":
                                if ((decimal)HOUSYURow[string.Format("C1{0}5", j)] != 0) {
                                    flags[6] = true;
                                }
                                this.GHOTEI_T_4_3_7 += (decimal)HOUSYURow[string.Format("C1{0}5", j)];
                                this.GHOTEI_T_4_4_7 += (decimal)HOUSYURow[string.Format("C1{0}7", j)];
                                break;
                            case "８ 賞金":
                                if ((decimal)HOUSYURow[string.Format("C1{0}5", j)] != 0) {
                                    flags[7] = true;
                                }
                                this.GHOTEI_T_4_3_8 += (decimal)HOUSYURow[string.Format("C1{0}5", j)];
                                this.GHOTEI_T_4_4_8 += (decimal)HOUSYURow[string.Format("C1{0}7", j)];
                                break;
                        }
                    }

                    // Counts go to the 4_1_k fields when C104 is zero and to 4_2_k otherwise.
                    // Because the flags are kept per row, a row with two lines of the same
                    // category counts once for it, while a row with lines in three categories
                    // counts once in each of three fields.
                    if (HOUSYURow.C104 == 0 /*←源泉：しない*/) {
                        if (flags[0]) {
                            this.GHOTEI_T_4_1_1++;
                        }
                        if (flags[1]) {
                            this.GHOTEI_T_4_1_2++;
                        }
                        if (flags[2]) {
                            this.GHOTEI_T_4_1_3++;
                        }
                        if (flags[3]) {
                            this.GHOTEI_T_4_1_4++;
                        }
                        if (flags[4]) {
                            this.GHOTEI_T_4_1_5++;
                        }
                        if (flags[5]) {
                            this.GHOTEI_T_4_1_6++;
                        }
                        if (flags[6]) {
                            this.GHOTEI_T_4_1_7++;
                        }
                        if (flags[7]) {
                            this.GHOTEI_T_4_1_8++;
                        }
                    } else {
                        if (flags[0]) {
                            this.GHOTEI_T_4_2_1++;
                        }
                        if (flags[1]) {
                            this.GHOTEI_T_4_2_2++;
                        }
                        if (flags[2]) {
                            this.GHOTEI_T_4_2_3++;
                        }
                        if (flags[3]) {
                            this.GHOTEI_T_4_2_4++;
                        }
                        if (flags[4]) {
                            this.GHOTEI_T_4_2_5++;
                        }
                        if (flags[5]) {
                            this.GHOTEI_T_4_2_6++;
                        }
                        if (flags[6]) {
                            this.GHOTEI_T_4_2_7++;
                        }
                        if (flags[7]) {
                            this.GHOTEI_T_4_2_8++;
                        }
                    }

                    // The row-10 figures come only from rows whose C103 is zero. Rows with any
                    // other value never reach 4_1_10, 4_2_10, 4_3_10 or 4_4_10.
                    if (HOUSYURow.C103 == 0 /*←印刷：しない*/) {

                        // cFlagN marks detail line N as usable when its category text is not the
                        // empty string and its C1N5 amount is nonzero. Unlike the switch above, it
                        // does not check the text against the eight labels, so a line with an
                        // unlisted category still adds to 4_3_10 and 4_4_10.
                        bool cFlag1 = HOUSYURow.C111 != "" && HOUSYURow.C115 != 0;
                        bool cFlag2 = HOUSYURow.C121 != "" && HOUSYURow.C125 != 0;
                        bool cFlag3 = HOUSYURow.C131 != "" && HOUSYURow.C135 != 0;
                        bool cFlag4 = HOUSYURow.C141 != "" && HOUSYURow.C145 != 0;
                        bool cFlag5 = HOUSYURow.C151 != "" && HOUSYURow.C155 != 0;
                        bool cFlag6 = HOUSYURow.C161 != "" && HOUSYURow.C165 != 0;

                        if (HOUSYURow.C104 == 0 /*←源泉：しない*/) {
                            // The row counts once in 4_1_10 or 4_2_10, split by C104 as above, if
                            // any of the eight flags is set. The break stops any further
                            // increments for that row.
                            for (var j = 0; j < flags.Length; j++) {
                                if (flags[j]) {
                                    this.GHOTEI_T_4_1_10++;
                                    break;
                                }
                            }
                        } else {
                            for (var j = 0; j < flags.Length; j++) {
                                if (flags[j]) {
                                    this.GHOTEI_T_4_2_10++;
                                    break;
                                }
                            }
                        }

                        this.GHOTEI_T_4_3_10 += (cFlag1 ? HOUSYURow.C115 : 0) +
                            (cFlag2 ? HOUSYURow.C125 : 0) + (cFlag3 ? HOUSYURow.C135 : 0) +
                            (cFlag4 ? HOUSYURow.C145 : 0) + (cFlag5 ? HOUSYURow.C155 : 0) +
                            (cFlag6 ? HOUSYURow.C165 : 0);

                        this.GHOTEI_T_4_4_10 += (cFlag1 ? HOUSYURow.C117 : 0) +
                            (cFlag2 ? HOUSYURow.C127 : 0) + (cFlag3 ? HOUSYURow.C137 : 0) +
                            (cFlag4 ? HOUSYURow.C147 : 0) + (cFlag5 ? HOUSYURow.C157 : 0) +
                            (cFlag6 ? HOUSYURow.C167 : 0);

                    }
                }

                // The category entries must be written before the loop below, because that loop
                // reads them back from D rather than from the fields.
                D["GHOTEI_T_4_1_1"].C = this.GHOTEI_T_4_1_1;
                D["GHOTEI_T_4_2_1"].C = this.GHOTEI_T_4_2_1;
                D["GHOTEI_T_4_3_1"].C = this.GHOTEI_T_4_3_1;
                D["GHOTEI_T_4_4_1"].C = this.GHOTEI_T_4_4_1;
                D["GHOTEI_T_4_1_2"].C = this.GHOTEI_T_4_1_2;
                D["GHOTEI_T_4_2_2"].C = this.GHOTEI_T_4_2_2;
                D["GHOTEI_T_4_3_2"].C = this.GHOTEI_T_4_3_2;
                D["GHOTEI_T_4_4_2"].C = this.GHOTEI_T_4_4_2;
                D["GHOTEI_T_4_1_3"].C = this.GHOTEI_T_4_1_3;
                D["GHOTEI_T_4_2_3"].C = this.GHOTEI_T_4_2_3;
                D["GHOTEI_T_4_3_3"].C = this.GHOTEI_T_4_3_3;
                D["GHOTEI_T_4_4_3"].C = this.GHOTEI_T_4_4_3;
                D["GHOTEI_T_4_1_4"].C = this.GHOTEI_T_4_1_4;
                D["GHOTEI_T_4_2_4"].C = this.GHOTEI_T_4_2_4;
                D["GHOTEI_T_4_3_4"].C = this.GHOTEI_T_4_3_4;
                D["GHOTEI_T_4_4_4"].C = this.GHOTEI_T_4_4_4;
                D["GHOTEI_T_4_1_5"].C = this.GHOTEI_T_4_1_5;
                D["GHOTEI_T_4_2_5"].C = this.GHOTEI_T_4_2_5;
                D["GHOTEI_T_4_3_5"].C = this.GHOTEI_T_4_3_5;
                D["GHOTEI_T_4_4_5"].C = this.GHOTEI_T_4_4_5;
                D["GHOTEI_T_4_1_6"].C = this.GHOTEI_T_4_1_6;
                D["GHOTEI_T_4_2_6"].C = this.GHOTEI_T_4_2_6;
                D["GHOTEI_T_4_3_6"].C = this.GHOTEI_T_4_3_6;
                D["GHOTEI_T_4_4_6"].C = this.GHOTEI_T_4_4_6;
                D["GHOTEI_T_4_1_7"].C = this.GHOTEI_T_4_1_7;
                D["GHOTEI_T_4_2_7"].C = this.GHOTEI_T_4_2_7;
                D["GHOTEI_T_4_3_7"].C = this.GHOTEI_T_4_3_7;
                D["GHOTEI_T_4_4_7"].C = this.GHOTEI_T_4_4_7;
                D["GHOTEI_T_4_1_8"].C = this.GHOTEI_T_4_1_8;
                D["GHOTEI_T_4_2_8"].C = this.GHOTEI_T_4_2_8;
                D["GHOTEI_T_4_3_8"].C = this.GHOTEI_T_4_3_8;
                D["GHOTEI_T_4_4_8"].C = this.GHOTEI_T_4_4_8;

                // Row 9 of each column is the sum of categories 1 to 8 taken from the stored
                // entries; for p = 3 the keys are GHOTEI_T_4_1_3, GHOTEI_T_4_2_3 and so on. The
                // 4_x_9 fields grow with +=, so they must start from zero.
                for (var p = 1; p < 9; p++) {
                    this.GHOTEI_T_4_1_9 += D["GHOTEI_T_4_1_" + p].C;
                    this.GHOTEI_T_4_2_9 += D["GHOTEI_T_4_2_" + p].C;
                    this.GHOTEI_T_4_3_9 += D["GHOTEI_T_4_3_" + p].C;
                    this.GHOTEI_T_4_4_9 += D["GHOTEI_T_4_4_" + p].C;
                }

                D["GHOTEI_T_4_1_9"].C = this.GHOTEI_T_4_1_9;
                D["GHOTEI_T_4_2_9"].C = this.GHOTEI_T_4_2_9;
                D["GHOTEI_T_4_3_9"].C = this.GHOTEI_T_4_3_9;
                D["GHOTEI_T_4_4_9"].C = this.GHOTEI_T_4_4_9;
                // Row 10 comes from the C103-filtered loop rather than from the categories, so it
                // can differ from row 9.
                D["GHOTEI_T_4_1_10"].C = this.GHOTEI_T_4_1_10;
                D["GHOTEI_T_4_2_10"].C = this.GHOTEI_T_4_2_10;
                D["GHOTEI_T_4_3_10"].C = this.GHOTEI_T_4_3_10;
                D["GHOTEI_T_4_4_10"].C = this.GHOTEI_T_4_4_10;

#endregion

#region 第5表（不動産の使用料等の支払調書）++++++++++++++++++++++++++++++++++++++

                //「SIYORY1」テーブルの集計を行います。
                tab = D.T.Tables["SIYORY1"];
                cnt = tab.Rows.Count;

                for (i = 0; i < cnt; i++) {
                    SIYORYRow = tab.Rows[i] as DB.SIYORY1Row;

                    // The five amounts C25, C35, C45, C55 and C65 make the row's sum. Rows whose
                    // sum is zero add nothing to section 5.
                    sum = SIYORYRow.C25 + SIYORYRow.C35 + SIYORYRow.C45 + SIYORYRow.C55 + SIYORYRow.C65;
                    if (sum != 0) {
                        // Payees are counted by distinct C1 value: the collection remembers each
                        // C1 already counted, so two rows with the same C1 add one to 5_1_1 but
                        // both sums to 5_1_2. The C16 == 0 subset keeps its own collection, so a
                        // C1 can count once in each.
                        if (!this.siyory5_1_1List.Contains(SIYORYRow.C1)) {
                            this.GHOTEI_T_5_1_1++;
                            this.siyory5_1_1List.Add(SIYORYRow.C1);
                        }
                        this.GHOTEI_T_5_1_2 += sum;

                        if (SIYORYRow.C16 == 0 /*未提出*/) {
                            if (!this.siyory5_1_3List.Contains(SIYORYRow.C1)) {
                                this.GHOTEI_T_5_1_3++;
                                this.siyory5_1_3List.Add(SIYORYRow.C1);
                            }
                            this.GHOTEI_T_5_1_4 += sum;
                        }
                    }

                    // C87 of the same row feeds section 7, not section 5. The count goes by C2,
                    // not C1, in a collection shared with the YZRIUK1 and ASSENN1 loops, so a C2
                    // counted here is not counted again by those later tables.
                    if (SIYORYRow.C87 != 0) {   //記載金額が0円の場合はスキップする
                        if (!this.assenn7_1_1List.Contains(SIYORYRow.C2)) {
                            this.GHOTEI_T_7_1_1++;
                            this.assenn7_1_1List.Add(SIYORYRow.C2);
                        }
                    }
                    // 7_1_2 takes C87 from every row; a zero amount adds nothing.
                    this.GHOTEI_T_7_1_2 += SIYORYRow.C87;
                    // 7_2_2_A counts distinct C2 values among rows with C16 zero and a nonzero
                    // C87, and 7_2_2_B totals their C87. Both are only turned into text after the
                    // ASSENN1 loop.
                    if (SIYORYRow.C16 == 0 /*未提出*/ && SIYORYRow.C87 != 0) {
                        if (!this.assenn7_2_2List.Contains(SIYORYRow.C2)) {
                            this.GHOTEI_T_7_2_2_A++;
                            this.assenn7_2_2List.Add(SIYORYRow.C2);
                        }
                        this.GHOTEI_T_7_2_2_B += SIYORYRow.C87;
                    }
                }

                D["GHOTEI_T_5_1_1"].C = this.GHOTEI_T_5_1_1;
                D["GHOTEI_T_5_1_2"].C = this.GHOTEI_T_5_1_2;
                D["GHOTEI_T_5_1_3"].C = this.GHOTEI_T_5_1_3;
                D["GHOTEI_T_5_1_4"].C = this.GHOTEI_T_5_1_4;
#endregion

#region 第6表（土地等の譲受けの対価の支払調書）++++++++++++++++++++++++++++++++++++++

                //「YZRIUK1」テーブルの集計を行います。
                tab = D.T.Tables["YZRIUK1"];
                cnt = tab.Rows.Count;

                for (i = 0; i < cnt; i++) {
                    YZRIUKRow = tab.Rows[i] as DB.YZRIUK1Row;

                    // Same scheme as section 5, with the three amounts C30, C50 and C70 and a
                    // separate pair of collections keyed by C1.
                    sum = YZRIUKRow.C30 + YZRIUKRow.C50 + YZRIUKRow.C70;
                    if (sum != 0) {
                        if (!this.yzriuk6_1_1List.Contains(YZRIUKRow.C1)) {
                            this.GHOTEI_T_6_1_1++;
                            this.yzriuk6_1_1List.Add(YZRIUKRow.C1);
                        }
                        this.GHOTEI_T_6_1_2 += sum;

                        if (YZRIUKRow.C16 == 0 /*未提出*/) {
                            if (!this.yzriuk6_1_3List.Contains(YZRIUKRow.C1)) {
                                this.GHOTEI_T_6_1_3++;
                                this.yzriuk6_1_3List.Add(YZRIUKRow.C1);
                            }
                            this.GHOTEI_T_6_1_4 += sum;
                        }
                    }

                    // C97 plays the part C87 has for SIYORY1 and adds into the same section 7
                    // counters and collections. The order SIYORY1, YZRIUK1, ASSENN1 therefore
                    // decides which table counts a shared value first.
                    if (YZRIUKRow.C97 != 0) {   //記載金額が0円の場合はスキップする
                        if (!this.assenn7_1_1List.Contains(YZRIUKRow.C2)) {
                            this.GHOTEI_T_7_1_1++;
                            this.assenn7_1_1List.Add(YZRIUKRow.C2);
                        }
                    }
                    this.GHOTEI_T_7_1_2 += YZRIUKRow.C97;
                    if (YZRIUKRow.C16 == 0 /*未提出*/ && YZRIUKRow.C97 != 0) {
                        if (!this.assenn7_2_2List.Contains(YZRIUKRow.C2)) {
                            this.GHOTEI_T_7_2_2_A++;
                            this.assenn7_2_2List.Add(YZRIUKRow.C2);
                        }
                        this.GHOTEI_T_7_2_2_B += YZRIUKRow.C97;
                    }
                }

                D["GHOTEI_T_6_1_1"].C = this.GHOTEI_T_6_1_1;
                D["GHOTEI_T_6_1_2"].C = this.GHOTEI_T_6_1_2;
                D["GHOTEI_T_6_1_3"].C = this.GHOTEI_T_6_1_3;
                D["GHOTEI_T_6_1_4"].C = this.GHOTEI_T_6_1_4;
#endregion

#region 第7表（不動産等の売買又は貸付けのあっせん手数料の支払調書）++++++++++++++++++++++++++++++++++++++

                //「ASSENN1」テーブルの集計を行います。
                tab = D.T.Tables["ASSENN1"];
                cnt = tab.Rows.Count;

                for (i = 0; i < cnt; i++) {
                    ASSENNRow = tab.Rows[i] as DB.ASSENN1Row;

                    // sum adds C26 and C36, and rows whose sum is zero are skipped entirely.
                    sum = ASSENNRow.C26 + ASSENNRow.C36;
                    if (sum != 0) {
                        // This check looks up C1 in the collection the two earlier tables filled
                        // with their C2 values. A value already counted from them adds no new
                        // count here, though its amount still goes into 7_1_2. 7_1_3 has its own
                        // collection, filled only from this table.
                        if (!this.assenn7_1_1List.Contains(ASSENNRow.C1)) {
                            this.GHOTEI_T_7_1_1++;
                            this.assenn7_1_1List.Add(ASSENNRow.C1);
                        }
                        this.GHOTEI_T_7_1_2 += sum;

                        if (ASSENNRow.C16 == 0 /*未提出*/) {
                            if (!this.assenn7_1_3List.Contains(ASSENNRow.C1)) {
                                this.GHOTEI_T_7_1_3++;
                                this.assenn7_1_3List.Add(ASSENNRow.C1);
                            }
                            this.GHOTEI_T_7_1_4 += sum;
                        }
                    }
                }

                // The 7_1_x fields now hold amounts gathered from all three tables, and they are
                // written only here.
                D["GHOTEI_T_7_1_1"].C = this.GHOTEI_T_7_1_1;
                D["GHOTEI_T_7_1_2"].C = this.GHOTEI_T_7_1_2;
                D["GHOTEI_T_7_1_3"].C = this.GHOTEI_T_7_1_3;
                D["GHOTEI_T_7_1_4"].C = this.GHOTEI_T_7_1_4;

                // 7_2_2 is stored as text, not a number. With A = 3 and B = 1234567 it reads
                // 外3人、1,234,567円, using the current culture's group separator, and it is the empty
                // string when no such payee was found.
                D["GHOTEI_T_7_2_2"].S = this.GHOTEI_T_7_2_2_A != 0 ?
                    string.Format("外{0:#,0}人、{1:#,0}円", this.GHOTEI_T_7_2_2_A, this.GHOTEI_T_7_2_2_B) : "";

#endregion


#region 法定調書合計表 3行目+++++++++++++++++++++++++++++
                // This entry's text is reset to the empty string on every run.
                D["GHOTEI_T_1_1_8"].S = string.Empty;
#endregion

#region 法定調書合計表 7行目+++++++++++++++++++++++++++++
                D["GHOTEI_T_1_1_17"].I = Hand.Fendevio.Lambda.Utility.GengoNo(D["GHOTEI_T_1_1_18"].S);
                D["GHOTEI_T_1_1_19"].I = Hand.Fendevio.Lambda.Utility.GengoNo(D["GHOTEI_T_1_1_20"].S);
#endregion
            } catch (Exception e) {
                // The caught exception object is thrown again, so callers see its original type
                // and message.
                throw e;
            }
        }

    }
}
