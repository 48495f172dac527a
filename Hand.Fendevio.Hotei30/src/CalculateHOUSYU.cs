/*
 * Fills the derived fields of every row in the HOUSYU1 table from shared DataManager values and
 * from the matching lines of the GOTRAN1 table. For each row it sets display attributes from two
 * settings read once before the loop. When the row's C105 is 0, it groups the row's GOTRAN1 lines
 * into at most six slots, keyed by C304 and C305, plus C307 when C106 is nonzero. It sums paid and
 * unpaid amounts per slot and sets a warning if more keys exist. It then totals the slots into
 * C173 and copies header values and correction-category text into the row, all inside one
 * BeginEdit and EndEdit pair per row.
 */
using System;
using System.Data;

using Hand.Fendevio.Lambda;
using static Hand.Fendevio.Hotei30.DB;

namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// 調書　合計２関係を計算します。
    /// </summary>
    public class CalculateHOUSYU : ICalculate
    {
        /// <summary>
        /// Fixed key for this calculator; the rows it rewrites come from the HOUSYU1 table and
        /// their detail lines from GOTRAN1.
        /// </summary>
        public string FormName
        {
            get { return "HOUSYU"; }
        }

        /// <summary>
        /// Walks every HOUSYU1 row in table order and rewrites its derived fields in place, so the
        /// output lives in the rows of D.T and nothing is returned. Each row's result depends only
        /// on its own fields, the two settings read before the loop, the header values and the
        /// GOTRAN1 lines that point at it, never on another HOUSYU1 row.
        /// </summary>
        public void Calculate(DataManager D, System.EventArgs eventArgs_)
        {
            try
            {
                // Rows of this table are cast to HOUSYU1Row below, so it must be the typed table
                // whose rows are of that class.
                DataTable TH1 = D.T.Tables["HOUSYU1"];

                HOUSYU1Row drH1;

                // rowIdx walks the table; rowCnt is fixed before the loop starts.
                int rowIdx=0, rowCnt=0;

                // Read once for all rows: true when the integer value of KKIHON_T_1_1_5 is 0. It
                // decides the attributes of C105, C106 and every slot field below.
                bool pc_fuzaiflg = (D["KKIHON_T_1_1_5"].I == 0);

                // Also read once: 1 when DKIHON_T_1_1_2 is 0, otherwise 2. For example, a value of
                // 3 gives 2. Every C2xx attribute in the long chain below receives this value.
                byte No354 = (D["DKIHON_T_1_1_2"].I == 0) ? (byte)1 : (byte)2;

                // The loop only edits existing rows and never adds or removes any, so a count
                // taken once stays valid to the end.
                rowCnt = TH1.Rows.Count;

                for (rowIdx=0; rowIdx<rowCnt; rowIdx++) 
                {
                    // The cast lets the named columns below be used directly; a row of any other
                    // class would throw here.
                    drH1 = (HOUSYU1Row)TH1.Rows[rowIdx];
                    // All changes to this row are held as one edit until EndEdit at the end of the
                    // loop body.
                    drH1.BeginEdit();

                    // When KKIHON_T_1_1_5 is 0, C105 is set to 2 and the slot fields are set to 1
                    // only while C105 is also 0; otherwise they are set to 2.
                    drH1.A_C105 = (byte)(pc_fuzaiflg ? 2 : 1);
                    // A_C106 and W1 always take opposite values. With pc_fuzaiflg true and C105 at
                    // 0, A_C106 is 2 and W1 is 1. In every other case A_C106 is 1 and W1 is 2.
                    drH1.A_C106 = (byte)((pc_fuzaiflg && drH1.C105 == 0) ? 2 : 1);
                    byte W1 = (byte)((pc_fuzaiflg && drH1.C105 == 0) ? 1 : 2);

                    // One chained assignment gives all 42 slot fields the same attribute W1: seven
                    // fields per slot for each of the six slots C11x through C16x. The slots
                    // therefore always carry matching attributes.
                    drH1.A_C111
                    = drH1.A_C112
                    = drH1.A_C113
                    = drH1.A_C114
                    = drH1.A_C115
                    = drH1.A_C116
                    = drH1.A_C117
                    = drH1.A_C121
                    = drH1.A_C122
                    = drH1.A_C123
                    = drH1.A_C124
                    = drH1.A_C125
                    = drH1.A_C126
                    = drH1.A_C127
                    = drH1.A_C131
                    = drH1.A_C132
                    = drH1.A_C133
                    = drH1.A_C134
                    = drH1.A_C135
                    = drH1.A_C136
                    = drH1.A_C137
                    = drH1.A_C141
                    = drH1.A_C142
                    = drH1.A_C143
                    = drH1.A_C144
                    = drH1.A_C145
                    = drH1.A_C146
                    = drH1.A_C147
                    = drH1.A_C151
                    = drH1.A_C152
                    = drH1.A_C153
                    = drH1.A_C154
                    = drH1.A_C155
                    = drH1.A_C156
                    = drH1.A_C157
                    = drH1.A_C161
                    = drH1.A_C162
                    = drH1.A_C163
                    = drH1.A_C164
                    = drH1.A_C165
                    = drH1.A_C166
                    = drH1.A_C167 = W1;

                    // All of these share one attribute taken from DKIHON_T_1_1_2: 1 when it is 0,
                    // otherwise 2.
                    drH1.A_C202 = drH1.A_C203 = drH1.A_C204 = drH1.A_C210 = drH1.A_C211
                        = drH1.A_C212 = drH1.A_C213 = drH1.A_C214 = drH1.A_C215 = drH1.A_C216
                        = drH1.A_C220 = drH1.A_C221 = drH1.A_C222 = drH1.A_C223 = drH1.A_C224
                        = drH1.A_C225 = drH1.A_C226 = drH1.A_C230 = drH1.A_C231 = drH1.A_C232
                        = drH1.A_C233 = drH1.A_C234 = drH1.A_C235 = drH1.A_C236 = drH1.A_C240
                        = drH1.A_C241 = drH1.A_C242 = drH1.A_C243 = drH1.A_C244 = drH1.A_C245
                        = drH1.A_C246 = drH1.A_C250 = drH1.A_C251 = drH1.A_C252 = drH1.A_C253
                        = drH1.A_C254 = drH1.A_C255 = drH1.A_C256 = drH1.A_C260 = drH1.A_C261
                        = drH1.A_C262 = drH1.A_C263 = drH1.A_C264 = drH1.A_C265 = drH1.A_C266
                        = drH1.A_C271 = drH1.A_C272 = No354;

                    // A_C205 is fixed at 1 for every row, unlike its neighbours C202 to C204,
                    // which follow No354.
                    drH1.A_C205 = 1;

                    // Grouping runs only when C105 is 0; otherwise the slot fields keep whatever
                    // they already hold, and only the warning text is cleared.
                    if (drH1.C105 == 0)
                    {
                        // Lines for this payee are matched on C1 = VIEWIDX; lines marked 前年未払 are
                        // dropped here, so none of the sums below include them.
                        GOTRAN1Row[] G1rr = (GOTRAN1Row[])D.T.Tables["GOTRAN1"].Select("C1 = " + drH1.VIEWIDX + " AND C311 <> '前年未払'", "VIEWIDX");

                        // With no matching lines, cnt2 is 0 and both passes below do nothing. k
                        // stays 0, every slot keeps the cleared values, flg stays 0 and the
                        // warning ends up empty.
                        int cnt2 = G1rr.Length;

                        // k counts the distinct keys stored in sg and never exceeds 6. i and j are
                        // reused as indices in both passes, and cnt records whether the current
                        // slot has taken its label fields yet.
                        int i = 0, cnt = 0, j = 0, k = 0;

                        // sg holds one key per slot. Column 0 is C304 and column 1 is C305; column
                        // 2 is C307 and is filled only when C106 is nonzero. flg becomes 1 when a
                        // seventh distinct key is met, and flg1 marks whether the current line's
                        // key is already stored.
                        int flg = 0, flg1 = 0; string[,] sg = new string[6, 3];

                        // All six slots are cleared before summing because the += below would
                        // otherwise add to totals left from an earlier run.
                        drH1.C111="";
                        drH1.C112="";
                        drH1.C113="";
                        // From here the four amount fields of each slot are zeroed, while its
                        // three label fields, above and below, are set to empty text.
                        drH1.C114=0;
                        drH1.C115=0;
                        drH1.C116=0;
                        drH1.C117=0;
                        drH1.C121="";
                        drH1.C122="";
                        drH1.C123="";
                        drH1.C124=0;
                        drH1.C125=0;
                        drH1.C126=0;
                        drH1.C127=0;
                        drH1.C131="";
                        drH1.C132="";
                        drH1.C133="";
                        drH1.C134=0;
                        drH1.C135=0;
                        drH1.C136=0;
                        drH1.C137=0;
                        drH1.C141="";
                        drH1.C142="";
                        drH1.C143="";
                        drH1.C144=0;
                        drH1.C145=0;
                        drH1.C146=0;
                        drH1.C147=0;
                        drH1.C151="";
                        drH1.C152="";
                        drH1.C153="";
                        drH1.C154=0;
                        drH1.C155=0;
                        drH1.C156=0;
                        drH1.C157=0;
                        drH1.C161="";
                        drH1.C162="";
                        drH1.C163="";
                        drH1.C164=0;
                        drH1.C165=0;
                        drH1.C166=0;
                        drH1.C167=0;

                        // C106 picks the grouping key. At 0, lines are grouped on C304 and C305
                        // only; any other value adds C307 as a third key part in the branch
                        // further down.
                        if (drH1.C106 == 0)
                        {


                            // The first pass walks the lines in VIEWIDX order, the sort given to
                            // Select, and records each new key once, so slot order follows each
                            // key's first appearance. For example, keys A, B, A, C fill slots 0, 1
                            // and 2 with A, B and C.
                            for (j = 0; j < cnt2; j++) {

                                // The first line always opens slot 0 without a search, since no
                                // key is stored yet.
                                if (k == 0) {

                                    sg[k, 0] = G1rr[j].C304;

                                    sg[k, 1] = G1rr[j].C305;

                                    k++;

                                } else {

                                    flg1 = 0;



                                    // Linear search over the k stored keys. String == compares by
                                    // value, so two lines share a slot only when both key parts
                                    // are equal character for character.
                                    for (i = 0; i < k; i++) {

                                        if (G1rr[j].C304 == sg[i, 0]

                                        && G1rr[j].C305 == sg[i, 1]) {

                                            flg1 = 1;

                                            break;

                                        }

                                    }



                                    // Only a key not found among the stored ones either takes a
                                    // new slot or reaches the limit.
                                    if (flg1 == 0) {

                                        // A seventh distinct key stops collection: flg is set, the
                                        // loop breaks and later rows are left out of every total,
                                        // even rows whose key is already in sg.
                                        if (k > 5) {

                                            flg = 1;

                                            break;

                                        }

                                        // The limit check runs before this store, so k is at most
                                        // 5 here and sg is never indexed past row 5.
                                        sg[k, 0] = G1rr[j].C304;

                                        sg[k, 1] = G1rr[j].C305;

                                        k++;

                                    }

                                }

                            }



                            // Second pass sums every matching line into the slot of its key; slot
                            // j maps to fields C1(j+1)1..C1(j+1)7, e.g. j=2 fills C131..C137.
                            for (j = 0; j < k; j++) {

                                // cnt is cleared for each slot, so the first matching line of that
                                // slot sets its label fields.
                                cnt = 0;

                                // For each slot, every line in G1rr is scanned, from index 0 to
                                // cnt2, including lines after the point where the first pass
                                // stopped. A later line whose key already has a slot is still
                                // added to that slot. The work is k times cnt2 comparisons, at
                                // most 6 times cnt2.
                                for (i = 0; i < cnt2; i++) {

                                    if (G1rr[i].C304 == sg[j, 0]

                                    && G1rr[i].C305 == sg[j, 1]) {

                                        // The for(;;) runs once; the inner break leaves the switch
                                        // and the outer break leaves this loop.
                                        for (;;) {

                                            // j is always below k, which is at most 6, so cases 0
                                            // to 5 cover every slot that can exist.
                                            switch (j) {

                                                case 0:

                                                    // cnt is reset per key, so the label fields come
                                                    // from the first matching line only; C307 is taken
                                                    // from that line even though it is not part of the
                                                    // key in this branch.
                                                    if (cnt == 0) {

                                                       drH1.C111 = G1rr[i].C304;

                                                       drH1.C112 = G1rr[i].C305;

                                                       drH1.C113 = G1rr[i].C307;

                                                       cnt++;

                                                    }

                                                    // Unpaid totals (C114, C116) take only lines whose
                                                    // C311 equals NOPAY, while C115 and C117 take every
                                                    // line. Example: lines of 100 unpaid and 50 paid
                                                    // give C114=100, C115=150.
                                                    drH1.C114 += (G1rr[i].C311 == NOPAY) ? G1rr[i].C309 : 0;

                                                    drH1.C115 += G1rr[i].C309;

                                                    // C116 and C117 split C310 the same way that C114
                                                    // and C115 split C309. Example: C310 values of 30
                                                    // unpaid and 20 paid give C116=30 and C117=50.
                                                    drH1.C116 += (G1rr[i].C311 == NOPAY) ? G1rr[i].C310 : 0;

                                                    drH1.C117 += G1rr[i].C310;

                                                    break;
                                                // Cases 1 to 5 repeat case 0 on their own fields.
                                                // Slot 1 writes C121 to C127, taking its labels from
                                                // its first line and using the same split between
                                                // unpaid and all-lines totals.
                                                case 1:

                                                    if (cnt == 0) {

                                                       drH1.C121 = G1rr[i].C304;

                                                       drH1.C122 = G1rr[i].C305;

                                                       drH1.C123 = G1rr[i].C307;

                                                       cnt++;

                                                    }

                                                    drH1.C124 += (G1rr[i].C311 == NOPAY) ? G1rr[i].C309 : 0;

                                                    drH1.C125 += G1rr[i].C309;

                                                    drH1.C126 += (G1rr[i].C311 == NOPAY) ? G1rr[i].C310 : 0;

                                                    drH1.C127 += G1rr[i].C310;

                                                    break;
                                                // Slot 2 writes C131 to C137 the same way.
                                                case 2:

                                                    if (cnt == 0) {

                                                       drH1.C131 = G1rr[i].C304;

                                                       drH1.C132 = G1rr[i].C305;

                                                       drH1.C133 = G1rr[i].C307;

                                                       cnt++;

                                                    }

                                                    drH1.C134 += (G1rr[i].C311 == NOPAY) ? G1rr[i].C309 : 0;

                                                    drH1.C135 += G1rr[i].C309;

                                                    drH1.C136 += (G1rr[i].C311 == NOPAY) ? G1rr[i].C310 : 0;

                                                    drH1.C137 += G1rr[i].C310;

                                                    break;
                                                // Slot 3 writes C141 to C147 the same way.
                                                case 3:

                                                    if (cnt == 0) {

                                                       drH1.C141 = G1rr[i].C304;

                                                       drH1.C142 = G1rr[i].C305;

                                                       drH1.C143 = G1rr[i].C307;

                                                       cnt++;

                                                    }

                                                    drH1.C144 += (G1rr[i].C311 == NOPAY) ? G1rr[i].C309 : 0;

                                                    drH1.C145 += G1rr[i].C309;

                                                    drH1.C146 += (G1rr[i].C311 == NOPAY) ? G1rr[i].C310 : 0;

                                                    drH1.C147 += G1rr[i].C310;

                                                    break;
                                                // Slot 4 writes C151 to C157 the same way.
                                                case 4:

                                                    if (cnt == 0) {

                                                       drH1.C151 = G1rr[i].C304;

                                                       drH1.C152 = G1rr[i].C305;

                                                       drH1.C153 = G1rr[i].C307;

                                                       cnt++;

                                                    }

                                                    drH1.C154 += (G1rr[i].C311 == NOPAY) ? G1rr[i].C309 : 0;

                                                    drH1.C155 += G1rr[i].C309;

                                                    drH1.C156 += (G1rr[i].C311 == NOPAY) ? G1rr[i].C310 : 0;

                                                    drH1.C157 += G1rr[i].C310;

                                                    break;
                                                // Slot 5, the last slot, writes C161 to C167; no
                                                // seventh slot can reach this switch.
                                                case 5:

                                                    if (cnt == 0) {

                                                       drH1.C161 = G1rr[i].C304;

                                                       drH1.C162 = G1rr[i].C305;

                                                       drH1.C163 = G1rr[i].C307;

                                                       cnt++;

                                                    }

                                                    drH1.C164 += (G1rr[i].C311 == NOPAY) ? G1rr[i].C309 : 0;

                                                    drH1.C165 += G1rr[i].C309;

                                                    drH1.C166 += (G1rr[i].C311 == NOPAY) ? G1rr[i].C310 : 0;

                                                    drH1.C167 += G1rr[i].C310;

                                                    break;

                                            }

                                            break;

                                        }

                                    }

                                }

                            }

                        }

                        else
                        {

                            // When C106 is nonzero, C307 joins the key, so lines that share C304
                            // and C305 but differ in C307 take separate slots and use up the
                            // six-slot limit sooner.
                            for (j = 0; j < cnt2; j++) {

                                // The first line opens slot 0 and, in this branch, also stores its
                                // C307 as the third key part.
                                if (k == 0) {

                                    sg[k, 0] = G1rr[j].C304;

                                    sg[k, 1] = G1rr[j].C305;

                                    sg[k, 2] = G1rr[j].C307;

                                    k++;

                                } else {

                                    flg1 = 0;

                                    for (i = 0; i < k; i++) {

                                        // All three parts must match. For example, two lines equal
                                        // in C304 and C305 but with C307 values X and Y take two
                                        // slots here, while the two-part branch above would put
                                        // them in one.
                                        if (G1rr[j].C304 == sg[i, 0]

                                        && G1rr[j].C305 == sg[i, 1]

                                        && G1rr[j].C307 == sg[i, 2]) {

                                            flg1 = 1;

                                            break;

                                        }

                                    }



                                    if (flg1 == 0) {

                                        // Same limit as in the two-part branch: a seventh distinct
                                        // three-part key sets flg and ends the first pass.
                                        if (k > 5) {

                                            flg = 1;

                                            break;

                                        }

                                        // As above, k is at most 5 when a key is stored, so sg
                                        // stays within its six rows.
                                        sg[k, 0] = G1rr[j].C304;

                                        sg[k, 1] = G1rr[j].C305;

                                        sg[k, 2] = G1rr[j].C307;

                                        k++;

                                    }

                                }

                            }



                            // Second pass of this branch. It matches lines to slots on all three
                            // key parts, again scanning every line for each stored slot.
                            for (j = 0; j < k; j++) {

                                cnt = 0;

                                for (i = 0; i < cnt2; i++) {

                                    if (G1rr[i].C304 == sg[j, 0]

                                    && G1rr[i].C305 == sg[j, 1]

                                    && G1rr[i].C307 == sg[j, 2]) {

                                        for (;;) {

                                            switch (j) {

                                                case 0:

                                                    // Labels come from the first matching line. Every
                                                    // line in this slot shares C304, C305 and C307, so
                                                    // any of them would give the same labels.
                                                    if (cnt == 0) {

                                                       drH1.C111 = G1rr[i].C304;

                                                       drH1.C112 = G1rr[i].C305;

                                                       drH1.C113 = G1rr[i].C307;

                                                       cnt++;

                                                    }

                                                    // Same split as the two-part branch: the unpaid
                                                    // totals take only NOPAY lines, and the all-lines
                                                    // totals take every line of the slot.
                                                    drH1.C114 += (G1rr[i].C311 == NOPAY) ? G1rr[i].C309 : 0;

                                                    drH1.C115 += G1rr[i].C309;

                                                    drH1.C116 += (G1rr[i].C311 == NOPAY) ? G1rr[i].C310 : 0;

                                                    drH1.C117 += G1rr[i].C310;

                                                    break;
                                                // Cases 1 to 5 mirror case 0 on fields C12x to C16x,
                                                // exactly as in the two-part branch.
                                                case 1:

                                                    if (cnt == 0) {

                                                       drH1.C121 = G1rr[i].C304;

                                                       drH1.C122 = G1rr[i].C305;

                                                       drH1.C123 = G1rr[i].C307;

                                                       cnt++;

                                                    }

                                                    drH1.C124 += (G1rr[i].C311 == NOPAY) ? G1rr[i].C309 : 0;

                                                    drH1.C125 += G1rr[i].C309;

                                                    drH1.C126 += (G1rr[i].C311 == NOPAY) ? G1rr[i].C310 : 0;

                                                    drH1.C127 += G1rr[i].C310;

                                                    break;
                                                case 2:

                                                    if (cnt == 0) {

                                                       drH1.C131 = G1rr[i].C304;

                                                       drH1.C132 = G1rr[i].C305;

                                                       drH1.C133 = G1rr[i].C307;

                                                       cnt++;

                                                    }

                                                    drH1.C134 += (G1rr[i].C311 == NOPAY) ? G1rr[i].C309 : 0;

                                                    drH1.C135 += G1rr[i].C309;

                                                    drH1.C136 += (G1rr[i].C311 == NOPAY) ? G1rr[i].C310 : 0;

                                                    drH1.C137 += G1rr[i].C310;

                                                    break;
                                                case 3:

                                                    if (cnt == 0) {

                                                       drH1.C141 = G1rr[i].C304;

                                                       drH1.C142 = G1rr[i].C305;

                                                       drH1.C143 = G1rr[i].C307;

                                                       cnt++;

                                                    }

                                                    drH1.C144 += (G1rr[i].C311 == NOPAY) ? G1rr[i].C309 : 0;

                                                    drH1.C145 += G1rr[i].C309;

                                                    drH1.C146 += (G1rr[i].C311 == NOPAY) ? G1rr[i].C310 : 0;

                                                    drH1.C147 += G1rr[i].C310;

                                                    break;
                                                case 4:

                                                    if (cnt == 0) {

                                                       drH1.C151 = G1rr[i].C304;

                                                       drH1.C152 = G1rr[i].C305;

                                                       drH1.C153 = G1rr[i].C307;

                                                       cnt++;

                                                    }

                                                    drH1.C154 += (G1rr[i].C311 == NOPAY) ? G1rr[i].C309 : 0;

                                                    drH1.C155 += G1rr[i].C309;

                                                    drH1.C156 += (G1rr[i].C311 == NOPAY) ? G1rr[i].C310 : 0;

                                                    drH1.C157 += G1rr[i].C310;

                                                    break;
                                                case 5:

                                                    if (cnt == 0) {

                                                       drH1.C161 = G1rr[i].C304;

                                                       drH1.C162 = G1rr[i].C305;

                                                       drH1.C163 = G1rr[i].C307;

                                                       cnt++;

                                                    }

                                                    drH1.C164 += (G1rr[i].C311 == NOPAY) ? G1rr[i].C309 : 0;

                                                    drH1.C165 += G1rr[i].C309;

                                                    drH1.C166 += (G1rr[i].C311 == NOPAY) ? G1rr[i].C310 : 0;

                                                    drH1.C167 += G1rr[i].C310;

                                                    break;

                                            }

                                            break;

                                        }

                                    }

                                }

                            }

                        }

                        // The warning is set only when the first pass stopped at the six-slot
                        // limit; otherwise it is cleared, so a warning from an earlier run does
                        // not remain.
                        drH1.C172 = (flg == 1) ? "集計データが6件を超えました。集計方法等を変更してください。" : "";
                    }
                    else
                    {
                        drH1.C172 = "";
                    }

                    // C173 adds the all-lines totals (C1x5) of the six slots, paid and unpaid
                    // together, and does not include C1x7. It is computed even when C105 is
                    // nonzero, from whatever the slots hold.
                    drH1.C173 = drH1.C115 + drH1.C125 + drH1.C135 + drH1.C145 + drH1.C155 + drH1.C165
                        ;



                    // Header values are copied into every row whatever C105 holds, using the
                    // string form of each DataManager field. C176 and C177 take KKIHON_T_3_1_1 and
                    // KKIHON_T_3_1_2.
                    drH1.C176=D["KKIHON_T_3_1_1"].S;

                    drH1.C177=D["KKIHON_T_3_1_2"].S;

                    // C101 feeds four derived fields. GetTeiseiKubunText is called with true for
                    // C102 and with false for C201, and GetTeiseikubunName with 1 for C107 and
                    // with 2 for C207.
                    drH1.C102 = HoteiUtility.GetTeiseiKubunText(drH1.C101, true);

                    drH1.C107 = HoteiUtility.GetTeiseikubunName(drH1.C101, 1);

                    drH1.C201 = HoteiUtility.GetTeiseiKubunText(drH1.C101, false);

                    drH1.C207 = HoteiUtility.GetTeiseikubunName(drH1.C101, 2);

                    // C275 and C276 take the next two header values, KKIHON_T_3_1_3 and
                    // KKIHON_T_3_1_4.
                    drH1.C275=D["KKIHON_T_3_1_3"].S;

                    drH1.C276=D["KKIHON_T_3_1_4"].S;

                    // Commits all field changes made since BeginEdit as one edit of this row.
                    drH1.EndEdit();
                }

                // Reached once every row has been processed. The rows themselves carry the
                // results.
                return;
            }
            catch (Exception ex)
            {
                // Rethrowing with "throw ex" restarts the exception's stack trace at this method.
                throw ex;
            }
        }

        /// <summary>
        /// Marker used in C311 for lines unpaid in the current year; only these lines feed the
        /// unpaid totals.
        /// </summary>
        private const string NOPAY = "当年未払";
    }
}
