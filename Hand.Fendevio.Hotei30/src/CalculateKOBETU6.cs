/*
 * Recomputes the KOBETU6 row of every record from the matching rows of KOBETU1 to KOBETU5 and from
 * the first child row reached through the R_KOBETU6 relation. The results are amounts, counts, ○
 * flags, era codes and remark text. For each row it first sets the A_ attribute of many columns by
 * whether C1061 equals 1. It then takes one of four branches chosen by C1061, C401 and an amount
 * compared with 20,000,000, and writes most columns only where Utility.DataFieldInputCheck passes
 * on their attribute. Each branch ends with Tekiyoran_eTax, which places dependents in fixed
 * columns and two width-limited text lines, and Tekiyoran_eLTAX, which copies those lines; the
 * remark columns C1267 and C1268 are then joined from the results.
 */
using System;
using System.Linq;
using System.Data;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Controls;
using static Hand.Fendevio.Hotei30.DB;

namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// Holds no per-record state in fields; every input is read from the DataManager's tables and
    /// every result is written back into them.
    /// </summary>
    public class CalculateKOBETU6 : Hand.Fendevio.Lambda.ICalculate
    {
        #region ■proterty

        /// <summary>
        /// Returns the fixed name KOBETU6, the same name as the table whose rows Calculate
        /// rewrites.
        /// </summary>
        public string FormName { get { return "KOBETU6"; } }

        #endregion proterty


        #region ■public function

        /// <summary>
        /// Walks the KOBETU6 rows in VIEWIDX order and rewrites each one in place; nothing is
        /// returned, so results are visible only through the rows of D.T.
        /// </summary>
        public void Calculate(Hand.Fendevio.Lambda.DataManager D, EventArgs eventArgs_)
        {
            try
            {
                // All six tables are sorted by VIEWIDX and paired by array position, so row i of
                // each table is taken to belong to the same record; every table must hold at least
                // as many rows as KOBETU6, or the indexing in the loop throws.
                DataRow[] rows1_ = D.T.Tables["KOBETU1"].Select("", "VIEWIDX");
                DataRow[] rows2_ = D.T.Tables["KOBETU2"].Select("", "VIEWIDX");
                DataRow[] rows3_ = D.T.Tables["KOBETU3"].Select("", "VIEWIDX");
                DataRow[] rows4_ = D.T.Tables["KOBETU4"].Select("", "VIEWIDX");
                DataRow[] rows5_ = D.T.Tables["KOBETU5"].Select("", "VIEWIDX");
                DataRow[] rows6_ = D.T.Tables["KOBETU6"].Select("", "VIEWIDX");
                KOBETU1Row row1_;
                KOBETU2Row row2_;
                KOBETU3Row row3_;
                KOBETU4Row row4_;
                KOBETU5Row row5_;
                KOBETU6Row row6_;
                KSYAIN1Row rowKsyain1_;
                // The loop count comes from KOBETU6 alone, so an empty KOBETU6 table means no row
                // is touched.
                int dataCount_ = rows6_.Length;
                // Attribute codes written into the A_ columns: kakutei_ 2, naiyo_ 1, miTouroku_ 3
                // and automanual_ 4. Wherever the code below would set automanual_, a column
                // already at miTouroku_ keeps that code; naiyo_ and kakutei_ are written without
                // that check.
                byte kakutei_ = 2;
                byte naiyo_ = 1;
                byte miTouroku_ = 3;
                byte automanual_ = 4;
                // These values are read from D once per call and shared by every row;
                // isKijyunWariate_ later chooses KOBETU4 or KOBETU3 as the source of several
                // amounts and of C1118.
                bool isYoken6Field1Selected_ = Table_KKIHON.IsUseELTax(D);
                bool is8_17Selected_ = Table_KKIHON.GetDenshiTeisyutuKubun(D) == Table_KKIHON.DenshiTeisyutuKubun.新規分;        // 電子提出区分：新規分
                bool isKijyunWariate_ = Table_KKIHON.IsHokenryokojoSinkokusyo(D);
                int nenbun_ = Table_KKIHON.GetNenbun(D);

                for (int i = 0; i < dataCount_; i++)
                {
                    // The casts assume the typed row classes; a row of another type in any of the
                    // six tables makes the cast throw.
                    row1_ = (KOBETU1Row)rows1_[i];
                    row2_ = (KOBETU2Row)rows2_[i];
                    row3_ = (KOBETU3Row)rows3_[i];
                    row4_ = (KOBETU4Row)rows4_[i];
                    row5_ = (KOBETU5Row)rows5_[i];
                    row6_ = (KOBETU6Row)rows6_[i];
                    // BeginEdit on all six rows holds the writes of this pass as proposed values
                    // until the EndEdit calls at the end of the loop body.
                    row1_.BeginEdit();
                    row2_.BeginEdit();
                    row3_.BeginEdit();
                    row4_.BeginEdit();
                    row5_.BeginEdit();
                    row6_.BeginEdit();
                    // C1061 equal to 1 selects the outer branch below and also decides most of the
                    // attribute codes set next.
                    bool isShowing6_ = row6_.C1061 == 1;
                    // Both lines take the first child row through the R_KOBETU6 relation; with no
                    // child row the index throws, and rowKsyain1_ is null when that row is not a
                    // KSYAIN1Row.
                    string social_id_ = row6_.GetChildRows("R_KOBETU6")[0]["C23"].ToString();
                    rowKsyain1_ = row6_.GetChildRows("R_KOBETU6")[0] as KSYAIN1Row;
                    // The attributes are set before any value is computed, because each value step
                    // below tests its column's attribute through Utility.DataFieldInputCheck; for
                    // most columns C1061 equal to 1 gives kakutei_ and any other value gives
                    // naiyo_.
                    row6_.A_C1066 = isShowing6_ ? kakutei_ : naiyo_;
                    // C1067, C1068 and C1076 use a different rule: with C1061 equal to 1 the
                    // attribute becomes automanual_ unless it is already miTouroku_, and otherwise
                    // naiyo_.
                    if (isShowing6_) { if (row6_.A_C1067 != miTouroku_) { row6_.A_C1067 = automanual_; } } else { row6_.A_C1067 = naiyo_; }
                    if (isShowing6_) { if (row6_.A_C1068 != miTouroku_) { row6_.A_C1068 = automanual_; } } else { row6_.A_C1068 = naiyo_; }
                    // C1070 follows the automanual_ rule only when C401 is 0 and C1066 is above 0
                    // and at most 20,000,000; with C1061 equal to 1 outside that range it becomes
                    // kakutei_, and with C1061 not 1 it becomes naiyo_. For example, C1066 of
                    // 25,000,000 gives kakutei_.
                    if (isShowing6_) { if (row2_.C401 == 0 && row6_.C1066 > 0 && row6_.C1066 <= 20000000) { if (row6_.A_C1070 != miTouroku_) { row6_.A_C1070 = automanual_; } } else { row6_.A_C1070 = kakutei_; } } else { row6_.A_C1070 = naiyo_; }
                    row6_.A_C1071 = isShowing6_ ? kakutei_ : naiyo_;
                    row6_.A_C1075 = isShowing6_ ? kakutei_ : naiyo_;
                    if (isShowing6_) { if (row6_.A_C1076 != miTouroku_) { row6_.A_C1076 = automanual_; } } else { row6_.A_C1076 = naiyo_; }
                    row6_.A_C1077 = isShowing6_ ? kakutei_ : naiyo_;
                    row6_.A_C1079 = isShowing6_ ? kakutei_ : naiyo_;
                    row6_.A_C1080 = isShowing6_ ? kakutei_ : naiyo_;
                    row6_.A_C1082 = isShowing6_ ? kakutei_ : naiyo_;
                    row6_.A_C1084 = isShowing6_ ? kakutei_ : naiyo_;
                    row6_.A_C1085 = isShowing6_ ? kakutei_ : naiyo_;
                    row6_.A_C1086 = isShowing6_ ? kakutei_ : naiyo_;
                    // C1087 reverses the usual pattern: kakutei_ when C1061 is 1, otherwise
                    // automanual_ unless already miTouroku_.
                    if (isShowing6_) { row6_.A_C1087 = kakutei_; } else { if (row6_.A_C1087 != miTouroku_) { row6_.A_C1087 = automanual_; } }
                    row6_.A_C1088 = isShowing6_ ? kakutei_ : naiyo_;
                    row6_.A_C1089 = isShowing6_ ? kakutei_ : naiyo_;
                    row6_.A_C1090 = isShowing6_ ? kakutei_ : naiyo_;
                    row6_.A_C1091 = isShowing6_ ? kakutei_ : naiyo_;
                    row6_.A_C1092 = isShowing6_ ? kakutei_ : naiyo_;
                    row6_.A_C1154 = isShowing6_ ? kakutei_ : naiyo_;
                    row6_.A_C1155 = isShowing6_ ? kakutei_ : naiyo_;
                    row6_.A_C1156 = isShowing6_ ? kakutei_ : naiyo_;
                    row6_.A_C1157 = isShowing6_ ? kakutei_ : naiyo_;
                    row6_.A_C1093 = isShowing6_ ? kakutei_ : naiyo_;
                    row6_.A_C1094 = isShowing6_ ? kakutei_ : naiyo_;
                    row6_.A_C1097 = isShowing6_ ? kakutei_ : naiyo_;
                    row6_.A_C1098 = isShowing6_ ? kakutei_ : naiyo_;
                    row6_.A_C1099 = isShowing6_ ? kakutei_ : naiyo_;
                    row6_.A_C1100 = isShowing6_ ? kakutei_ : naiyo_;
                    row6_.A_C1101 = isShowing6_ ? kakutei_ : naiyo_;
                    row6_.A_C1102 = isShowing6_ ? kakutei_ : naiyo_;
                    row6_.A_C1153 = isShowing6_ ? kakutei_ : naiyo_;
                    row6_.A_C1264 = isShowing6_ ? kakutei_ : naiyo_;
                    // The fifteen columns in this block follow the reversed rule of C1087:
                    // kakutei_ for C1061 equal to 1, and for any other value automanual_ unless
                    // already miTouroku_.
                    if (isShowing6_)
                    {
                        row6_.A_C1118 = kakutei_;
                        row6_.A_C1119 = kakutei_;
                        row6_.A_C1120 = kakutei_;
                        row6_.A_C1121 = kakutei_;
                        row6_.A_C1122 = kakutei_;
                        row6_.A_C1125 = kakutei_;
                        row6_.A_C1129 = kakutei_;
                        row6_.A_C1130 = kakutei_;
                        row6_.A_C1131 = kakutei_;
                        row6_.A_C1132 = kakutei_;
                        row6_.A_C1133 = kakutei_;
                        row6_.A_C1309 = kakutei_;
                        row6_.A_C1134 = kakutei_;
                        row6_.A_C1135 = kakutei_;
                        row6_.A_C1136 = kakutei_;
                    }
                    else
                    {
                        if (row6_.A_C1118 != miTouroku_) { row6_.A_C1118 = automanual_; }
                        if (row6_.A_C1119 != miTouroku_) { row6_.A_C1119 = automanual_; }
                        if (row6_.A_C1120 != miTouroku_) { row6_.A_C1120 = automanual_; }
                        if (row6_.A_C1121 != miTouroku_) { row6_.A_C1121 = automanual_; }
                        if (row6_.A_C1122 != miTouroku_) { row6_.A_C1122 = automanual_; }
                        if (row6_.A_C1125 != miTouroku_) { row6_.A_C1125 = automanual_; }
                        if (row6_.A_C1129 != miTouroku_) { row6_.A_C1129 = automanual_; }
                        if (row6_.A_C1130 != miTouroku_) { row6_.A_C1130 = automanual_; }
                        if (row6_.A_C1131 != miTouroku_) { row6_.A_C1131 = automanual_; }
                        if (row6_.A_C1132 != miTouroku_) { row6_.A_C1132 = automanual_; }
                        if (row6_.A_C1133 != miTouroku_) { row6_.A_C1133 = automanual_; }
                        if (row6_.A_C1309 != miTouroku_) { row6_.A_C1309 = automanual_; }
                        if (row6_.A_C1134 != miTouroku_) { row6_.A_C1134 = automanual_; }
                        if (row6_.A_C1135 != miTouroku_) { row6_.A_C1135 = automanual_; }
                        if (row6_.A_C1136 != miTouroku_) { row6_.A_C1136 = automanual_; }
                    }
                    if (isYoken6Field1Selected_) { row6_.A_C1052 = kakutei_; } else { if (is8_17Selected_) { row6_.A_C1052 = naiyo_; } row6_.A_C1052 = kakutei_; }
                    // C1178 takes the same reversed rule; its value step later tests for
                    // automanual_ directly instead of going through Utility.DataFieldInputCheck.
                    if (isShowing6_) { row6_.A_C1178 = kakutei_; } else { if (row6_.A_C1178 != miTouroku_) { row6_.A_C1178 = automanual_; } }
                    // Four value branches follow. C1061 not 1 with C401 0 and C1005 at most
                    // 20,000,000 copies amounts from KOBETU5; C1061 not 1 otherwise zeroes most
                    // amounts. C1061 equal to 1 with C401 0 and C1066 at most 20,000,000 computes
                    // the amounts inside this row, and the last case only clears a few amounts.
                    if (!isShowing6_)
                    {
                        // C1005 of exactly 20,000,000 still takes this branch; 20,000,001 falls to
                        // the else branch.
                        if (row2_.C401 == 0 && row5_.C1005 <= 20000000)
                        {
                            // Totals come straight from KOBETU5: C1066 from C1005, C1067 from
                            // C1007, C1068 from C1016 and C1070 from C1023, each only where its
                            // attribute check passes.
                            if (Utility.DataFieldInputCheck(row6_.A_C1066)) { row6_.C1066 = row5_.C1005; }
                            if (Utility.DataFieldInputCheck(row6_.A_C1067)) { row6_.C1067 = row5_.C1007; }
                            if (Utility.DataFieldInputCheck(row6_.A_C1068)) { row6_.C1068 = row5_.C1016; }
                            if (Utility.DataFieldInputCheck(row6_.A_C1070)) { row6_.C1070 = row5_.C1023; }
                            if (Utility.DataFieldInputCheck(row6_.A_C1071)) { row6_.C1071 = (row2_.C401 == 0 || row2_.C401 == 1) && row2_.C429 == "老人" || row2_.C429 == "一般" ? "○" : ""; }
                            // C1075 reads C1071, so the C1071 step must come first; with C1071 ○
                            // and C420 at 70 or more it becomes ○.
                            if (Utility.DataFieldInputCheck(row6_.A_C1075)) { row6_.C1075 = row6_.C1071 == "○" && row2_.C420 >= 70 ? "○" : ""; }
                            if (Utility.DataFieldInputCheck(row6_.A_C1076)) { row6_.C1076 = row5_.C1014; }
                            // Counts how many of the ten kind columns C449, C469, … C629 (every
                            // twentieth column) equal 特定; each term also requires C401 to be 0 or
                            // 1, so any other C401 value gives 0. For example, 特定 in C449 and C509
                            // gives 2.
                            if (Utility.DataFieldInputCheck(row6_.A_C1077)) { int c = 0; c += row2_.C401 == 0 || row2_.C401 == 1 ? row2_.C449 == "特定" ? 1 : 0 : 0; c += row2_.C401 == 0 || row2_.C401 == 1 ? row2_.C469 == "特定" ? 1 : 0 : 0; c += row2_.C401 == 0 || row2_.C401 == 1 ? row2_.C489 == "特定" ? 1 : 0 : 0; c += row2_.C401 == 0 || row2_.C401 == 1 ? row2_.C509 == "特定" ? 1 : 0 : 0; c += row2_.C401 == 0 || row2_.C401 == 1 ? row2_.C529 == "特定" ? 1 : 0 : 0; c += row2_.C401 == 0 || row2_.C401 == 1 ? row2_.C549 == "特定" ? 1 : 0 : 0; c += row2_.C401 == 0 || row2_.C401 == 1 ? row2_.C569 == "特定" ? 1 : 0 : 0; c += row2_.C401 == 0 || row2_.C401 == 1 ? row2_.C589 == "特定" ? 1 : 0 : 0; c += row2_.C401 == 0 || row2_.C401 == 1 ? row2_.C609 == "特定" ? 1 : 0 : 0; c += row2_.C401 == 0 || row2_.C401 == 1 ? row2_.C629 == "特定" ? 1 : 0 : 0; row6_.C1077 = c; }
                            // Same count for the kind 老親等.
                            if (Utility.DataFieldInputCheck(row6_.A_C1079)) { int c = 0; c += row2_.C401 == 0 || row2_.C401 == 1 ? row2_.C449 == "老親等" ? 1 : 0 : 0; c += row2_.C401 == 0 || row2_.C401 == 1 ? row2_.C469 == "老親等" ? 1 : 0 : 0; c += row2_.C401 == 0 || row2_.C401 == 1 ? row2_.C489 == "老親等" ? 1 : 0 : 0; c += row2_.C401 == 0 || row2_.C401 == 1 ? row2_.C509 == "老親等" ? 1 : 0 : 0; c += row2_.C401 == 0 || row2_.C401 == 1 ? row2_.C529 == "老親等" ? 1 : 0 : 0; c += row2_.C401 == 0 || row2_.C401 == 1 ? row2_.C549 == "老親等" ? 1 : 0 : 0; c += row2_.C401 == 0 || row2_.C401 == 1 ? row2_.C569 == "老親等" ? 1 : 0 : 0; c += row2_.C401 == 0 || row2_.C401 == 1 ? row2_.C589 == "老親等" ? 1 : 0 : 0; c += row2_.C401 == 0 || row2_.C401 == 1 ? row2_.C609 == "老親等" ? 1 : 0 : 0; c += row2_.C401 == 0 || row2_.C401 == 1 ? row2_.C629 == "老親等" ? 1 : 0 : 0; row6_.C1079 = c; }
                            // Counts 老親等 and 老人 together; the deduction sum in the C1061-equal-1
                            // branch subtracts C1079 from this count to get the 老人 entries alone.
                            if (Utility.DataFieldInputCheck(row6_.A_C1080)) { int c = 0; c += row2_.C401 == 0 || row2_.C401 == 1 ? row2_.C449 == "老親等" || row2_.C449 == "老人" ? 1 : 0 : 0; c += row2_.C401 == 0 || row2_.C401 == 1 ? row2_.C469 == "老親等" || row2_.C469 == "老人" ? 1 : 0 : 0; c += row2_.C401 == 0 || row2_.C401 == 1 ? row2_.C489 == "老親等" || row2_.C489 == "老人" ? 1 : 0 : 0; c += row2_.C401 == 0 || row2_.C401 == 1 ? row2_.C509 == "老親等" || row2_.C509 == "老人" ? 1 : 0 : 0; c += row2_.C401 == 0 || row2_.C401 == 1 ? row2_.C529 == "老親等" || row2_.C529 == "老人" ? 1 : 0 : 0; c += row2_.C401 == 0 || row2_.C401 == 1 ? row2_.C549 == "老親等" || row2_.C549 == "老人" ? 1 : 0 : 0; c += row2_.C401 == 0 || row2_.C401 == 1 ? row2_.C569 == "老親等" || row2_.C569 == "老人" ? 1 : 0 : 0; c += row2_.C401 == 0 || row2_.C401 == 1 ? row2_.C589 == "老親等" || row2_.C589 == "老人" ? 1 : 0 : 0; c += row2_.C401 == 0 || row2_.C401 == 1 ? row2_.C609 == "老親等" || row2_.C609 == "老人" ? 1 : 0 : 0; c += row2_.C401 == 0 || row2_.C401 == 1 ? row2_.C629 == "老親等" || row2_.C629 == "老人" ? 1 : 0 : 0; row6_.C1080 = c; }
                            // Same count for the kind 一般.
                            if (Utility.DataFieldInputCheck(row6_.A_C1082)) { int c = 0; c += row2_.C401 == 0 || row2_.C401 == 1 ? row2_.C449 == "一般" ? 1 : 0 : 0; c += row2_.C401 == 0 || row2_.C401 == 1 ? row2_.C469 == "一般" ? 1 : 0 : 0; c += row2_.C401 == 0 || row2_.C401 == 1 ? row2_.C489 == "一般" ? 1 : 0 : 0; c += row2_.C401 == 0 || row2_.C401 == 1 ? row2_.C509 == "一般" ? 1 : 0 : 0; c += row2_.C401 == 0 || row2_.C401 == 1 ? row2_.C529 == "一般" ? 1 : 0 : 0; c += row2_.C401 == 0 || row2_.C401 == 1 ? row2_.C549 == "一般" ? 1 : 0 : 0; c += row2_.C401 == 0 || row2_.C401 == 1 ? row2_.C569 == "一般" ? 1 : 0 : 0; c += row2_.C401 == 0 || row2_.C401 == 1 ? row2_.C589 == "一般" ? 1 : 0 : 0; c += row2_.C401 == 0 || row2_.C401 == 1 ? row2_.C609 == "一般" ? 1 : 0 : 0; c += row2_.C401 == 0 || row2_.C401 == 1 ? row2_.C629 == "一般" ? 1 : 0 : 0; row6_.C1082 = c; }
                            // Counts eleven slots pairing C430 with C428, then C450 with C448 and
                            // so on to C630 with C628, adding one where the first is 特別 and the
                            // second is 同居. C430 and C428 sit before the ten dependent slots, so
                            // they form an extra, eleventh entry.
                            if (Utility.DataFieldInputCheck(row6_.A_C1084)) { int c = 0; c += row2_.C401 == 0 || row2_.C401 == 1 ? row2_.C430 == "特別" && row2_.C428 == "同居" ? 1 : 0 : 0; c += row2_.C401 == 0 || row2_.C401 == 1 ? row2_.C450 == "特別" && row2_.C448 == "同居" ? 1 : 0 : 0; c += row2_.C401 == 0 || row2_.C401 == 1 ? row2_.C470 == "特別" && row2_.C468 == "同居" ? 1 : 0 : 0; c += row2_.C401 == 0 || row2_.C401 == 1 ? row2_.C490 == "特別" && row2_.C488 == "同居" ? 1 : 0 : 0; c += row2_.C401 == 0 || row2_.C401 == 1 ? row2_.C510 == "特別" && row2_.C508 == "同居" ? 1 : 0 : 0; c += row2_.C401 == 0 || row2_.C401 == 1 ? row2_.C530 == "特別" && row2_.C528 == "同居" ? 1 : 0 : 0; c += row2_.C401 == 0 || row2_.C401 == 1 ? row2_.C550 == "特別" && row2_.C548 == "同居" ? 1 : 0 : 0; c += row2_.C401 == 0 || row2_.C401 == 1 ? row2_.C570 == "特別" && row2_.C568 == "同居" ? 1 : 0 : 0; c += row2_.C401 == 0 || row2_.C401 == 1 ? row2_.C590 == "特別" && row2_.C588 == "同居" ? 1 : 0 : 0; c += row2_.C401 == 0 || row2_.C401 == 1 ? row2_.C610 == "特別" && row2_.C608 == "同居" ? 1 : 0 : 0; c += row2_.C401 == 0 || row2_.C401 == 1 ? row2_.C630 == "特別" && row2_.C628 == "同居" ? 1 : 0 : 0; row6_.C1084 = c; }
                            // Counts 特別 in the same eleven columns regardless of the 同居 column, so
                            // an entry counted in C1084 is counted here as well.
                            if (Utility.DataFieldInputCheck(row6_.A_C1085)) { int c = 0; c += row2_.C401 == 0 || row2_.C401 == 1 ? row2_.C430 == "特別" ? 1 : 0 : 0; c += row2_.C401 == 0 || row2_.C401 == 1 ? row2_.C450 == "特別" ? 1 : 0 : 0; c += row2_.C401 == 0 || row2_.C401 == 1 ? row2_.C470 == "特別" ? 1 : 0 : 0; c += row2_.C401 == 0 || row2_.C401 == 1 ? row2_.C490 == "特別" ? 1 : 0 : 0; c += row2_.C401 == 0 || row2_.C401 == 1 ? row2_.C510 == "特別" ? 1 : 0 : 0; c += row2_.C401 == 0 || row2_.C401 == 1 ? row2_.C530 == "特別" ? 1 : 0 : 0; c += row2_.C401 == 0 || row2_.C401 == 1 ? row2_.C550 == "特別" ? 1 : 0 : 0; c += row2_.C401 == 0 || row2_.C401 == 1 ? row2_.C570 == "特別" ? 1 : 0 : 0; c += row2_.C401 == 0 || row2_.C401 == 1 ? row2_.C590 == "特別" ? 1 : 0 : 0; c += row2_.C401 == 0 || row2_.C401 == 1 ? row2_.C610 == "特別" ? 1 : 0 : 0; c += row2_.C401 == 0 || row2_.C401 == 1 ? row2_.C630 == "特別" ? 1 : 0 : 0; row6_.C1085 = c; }
                            // Counts 一般 in the same eleven columns.
                            if (Utility.DataFieldInputCheck(row6_.A_C1086)) { int c = 0; c += row2_.C401 == 0 || row2_.C401 == 1 ? row2_.C430 == "一般" ? 1 : 0 : 0; c += row2_.C401 == 0 || row2_.C401 == 1 ? row2_.C450 == "一般" ? 1 : 0 : 0; c += row2_.C401 == 0 || row2_.C401 == 1 ? row2_.C470 == "一般" ? 1 : 0 : 0; c += row2_.C401 == 0 || row2_.C401 == 1 ? row2_.C490 == "一般" ? 1 : 0 : 0; c += row2_.C401 == 0 || row2_.C401 == 1 ? row2_.C510 == "一般" ? 1 : 0 : 0; c += row2_.C401 == 0 || row2_.C401 == 1 ? row2_.C530 == "一般" ? 1 : 0 : 0; c += row2_.C401 == 0 || row2_.C401 == 1 ? row2_.C550 == "一般" ? 1 : 0 : 0; c += row2_.C401 == 0 || row2_.C401 == 1 ? row2_.C570 == "一般" ? 1 : 0 : 0; c += row2_.C401 == 0 || row2_.C401 == 1 ? row2_.C590 == "一般" ? 1 : 0 : 0; c += row2_.C401 == 0 || row2_.C401 == 1 ? row2_.C610 == "一般" ? 1 : 0 : 0; c += row2_.C401 == 0 || row2_.C401 == 1 ? row2_.C630 == "一般" ? 1 : 0 : 0; row6_.C1086 = c; }
                            // Adds one when C1076 is not 0 and C1500 is ○. It then adds one for
                            // each of the ten slots whose kind column C(449+20k) is not empty and
                            // whose column C(1520+20k) is ○; k = 0 reads C449 and C1520, k = 9
                            // reads C629 and C1700. rows2_[i] reached by column name is the same
                            // row as row2_.
                            if (Utility.DataFieldInputCheck(row6_.A_C1264)) { int c = 0; c += row6_.C1076 != 0 && row2_.C1500 == "○" ? 1 : 0; for (int k = 0; k <= 9; k++) { c += (string)rows2_[i]["C" + Convert.ToString(449 + 20 * k)] != "" && (string)rows2_[i]["C" + Convert.ToString(1520 + 20 * k)] == "○" ? 1 : 0; } row6_.C1264 = c; }
                            // C1011 is added into both C1087 and C1088.
                            if (Utility.DataFieldInputCheck(row6_.A_C1087)) { row6_.C1087 = row5_.C1009 + row5_.C1011; }
                            if (Utility.DataFieldInputCheck(row6_.A_C1088)) { row6_.C1088 = row5_.C1008 + row5_.C1010 + row5_.C1011; }
                            if (Utility.DataFieldInputCheck(row6_.A_C1089)) { row6_.C1089 = row5_.C1012; }
                            if (Utility.DataFieldInputCheck(row6_.A_C1090)) { row6_.C1090 = row5_.C1013; }
                            // Takes the smaller of C1022 and C1018. C1178 below holds the whole C1022
                            // (住宅借入金等特別控除可能額) when it exceeds C1018.
                            if (Utility.DataFieldInputCheck(row6_.A_C1091)) { row6_.C1091 = Utility.Smallest(new decimal[] { row5_.C1022, row5_.C1018 }); }
                            // C1092 is copied from C427 only when C1076 is not 0, so this step
                            // must follow the C1076 step; otherwise it is 0.
                            if (Utility.DataFieldInputCheck(row6_.A_C1092)) { row6_.C1092 = row6_.C1076 != 0 ? row2_.C427 : 0; }
                            // isKijyunWariate_ picks the source of these six amounts: KOBETU4
                            // columns C1451, C1452, C1454, C1455, C1456 and C892, or KOBETU3
                            // columns C764, C751, C772, C768, C753 and C758 in the same order.
                            if (Utility.DataFieldInputCheck(row6_.A_C1154)) { row6_.C1154 = isKijyunWariate_ ? row4_.C1451 : row3_.C764; }
                            if (Utility.DataFieldInputCheck(row6_.A_C1155)) { row6_.C1155 = isKijyunWariate_ ? row4_.C1452 : row3_.C751; }
                            if (Utility.DataFieldInputCheck(row6_.A_C1156)) { row6_.C1156 = isKijyunWariate_ ? row4_.C1454 : row3_.C772; }
                            if (Utility.DataFieldInputCheck(row6_.A_C1157)) { row6_.C1157 = isKijyunWariate_ ? row4_.C1455 : row3_.C768; }
                            if (Utility.DataFieldInputCheck(row6_.A_C1093)) { row6_.C1093 = isKijyunWariate_ ? row4_.C1456 : row3_.C753; }
                            if (Utility.DataFieldInputCheck(row6_.A_C1094)) { row6_.C1094 = isKijyunWariate_ ? row4_.C892 : row3_.C758; }
                            // C1095 is written here without an attribute check: ○ when C418 is 0
                            // up to 19, so 19 gives ○ and 20 or a negative value gives empty text.
                            row6_.C1095 = 0 <= row2_.C418 && row2_.C418 < 20 ? "○" : "";
                            if (Utility.DataFieldInputCheck(row6_.A_C1096)) { row6_.C1096 = ""; }
                            // Each of these six flags becomes ○ when C401 is 0 or 1 and its source
                            // column equals 1: C410 for C1097, C409 for C1098, then C412, C413,
                            // C414 and C416 for C1099 to C1102.
                            if (Utility.DataFieldInputCheck(row6_.A_C1097)) { row6_.C1097 = ((row2_.C401 == 0 || row2_.C401 == 1) && row2_.C410 == 1) ? "○" : ""; }
                            if (Utility.DataFieldInputCheck(row6_.A_C1098)) { row6_.C1098 = ((row2_.C401 == 0 || row2_.C401 == 1) && row2_.C409 == 1) ? "○" : ""; }
                            if (Utility.DataFieldInputCheck(row6_.A_C1099)) { row6_.C1099 = ((row2_.C401 == 0 || row2_.C401 == 1) && row2_.C412 == 1) ? "○" : ""; }
                            if (Utility.DataFieldInputCheck(row6_.A_C1100)) { row6_.C1100 = ((row2_.C401 == 0 || row2_.C401 == 1) && row2_.C413 == 1) ? "○" : ""; }
                            if (Utility.DataFieldInputCheck(row6_.A_C1101)) { row6_.C1101 = ((row2_.C401 == 0 || row2_.C401 == 1) && row2_.C414 == 1) ? "○" : ""; }
                            if (Utility.DataFieldInputCheck(row6_.A_C1102)) { row6_.C1102 = ((row2_.C401 == 0 || row2_.C401 == 1) && row2_.C416 == 1) ? "○" : ""; }
                            // SixteenUnder_FuyoSinzoku counts the 年少 entries among the ten kind
                            // columns.
                            if (Utility.DataFieldInputCheck(row6_.A_C1153)) { row6_.C1153 = SixteenUnder_FuyoSinzoku(row2_); }
                            {
                                // Picks at most one of two era dates from the KSYAIN1 row. C1107
                                // becomes ○ when C28 is positive and not after the year: with era
                                // 平 it compares C28 to GetNenbun directly, with 令 to GetNenbun −
                                // 30, and any other era leaves it empty. For example, GetNenbun of
                                // 36 accepts a 令 value of 6, because 6 ≤ 36 − 30.
                                string jibunNen_ = "";
                                if (rowKsyain1_.C28 > 0)
                                {
                                    if (rowKsyain1_.C33 == "平") { jibunNen_ = (rowKsyain1_.C28 <= Table_KKIHON.GetNenbun(D) ? "○" : ""); }
                                    else if (rowKsyain1_.C33 == "令") { jibunNen_ = (rowKsyain1_.C28 <= (Table_KKIHON.GetNenbun(D) - 30) ? "○" : ""); }
                                }
                                row6_.C1107 = jibunNen_;
                                // C1106 is tested only when C1107 stayed empty, and it needs C25
                                // to equal the year exactly rather than be at or before it; so
                                // C1106 and C1107 are never both ○.
                                string tsukiNen_ = "";
                                if (row6_.C1107 == "" && rowKsyain1_.C25 > 0)
                                {
                                    if (rowKsyain1_.C32 == "平") { tsukiNen_ = (rowKsyain1_.C25 == Table_KKIHON.GetNenbun(D) ? "○" : ""); }
                                    else if (rowKsyain1_.C32 == "令") { tsukiNen_ = (rowKsyain1_.C25 == (Table_KKIHON.GetNenbun(D) - 30) ? "○" : ""); }
                                }
                                row6_.C1106 = tsukiNen_;
                                // These three-way choices copy the era, year, month and day of
                                // whichever date matched: C32 and C25 to C27 when C1106 is ○, C33
                                // and C28 to C30 when C1107 is ○, or empty text and zeros when
                                // neither did.
                                if (row6_.C1106 == "○") { row6_.C1307 = rowKsyain1_.C32; }
                                else if (row6_.C1107 == "○") { row6_.C1307 = rowKsyain1_.C33; }
                                else { row6_.C1307 = ""; }
                                if (row6_.C1106 == "○") { row6_.C1109 = rowKsyain1_.C25; }
                                else if (row6_.C1107 == "○") { row6_.C1109 = rowKsyain1_.C28; }
                                else { row6_.C1109 = 0; }
                                if (row6_.C1106 == "○") { row6_.C1110 = rowKsyain1_.C26; }
                                else if (row6_.C1107 == "○") { row6_.C1110 = rowKsyain1_.C29; }
                                else { row6_.C1110 = 0; }
                                if (row6_.C1106 == "○") { row6_.C1111 = rowKsyain1_.C27; }
                                else if (row6_.C1107 == "○") { row6_.C1111 = rowKsyain1_.C30; }
                                else { row6_.C1111 = 0; }
                            }
                            // C1113 to C1116 are copied from C402 to C405 in every branch; C1113
                            // is turned into C1112 after the branches.
                            row6_.C1113 = row2_.C402;
                            row6_.C1114 = row2_.C403;
                            row6_.C1115 = row2_.C404;
                            row6_.C1116 = row2_.C405;
                            // With isKijyunWariate_, C1118 sums C905, C915 and C925, each only
                            // where its flag C906, C916 or C926 equals 1; for example, flags 1, 0
                            // and 1 over 10,000, 5,000 and 2,000 give 12,000. Without it, C1118 is
                            // C761 from KOBETU3.
                            if (Utility.DataFieldInputCheck(row6_.A_C1118))
                            {
                                if (isKijyunWariate_)
                                {
                                    row6_.C1118 = 0;
                                    row6_.C1118 += row4_.C906 == 1 ? row4_.C905 : 0;
                                    row6_.C1118 += row4_.C916 == 1 ? row4_.C915 : 0;
                                    row6_.C1118 += row4_.C926 == 1 ? row4_.C925 : 0;
                                }
                                else { row6_.C1118 = row3_.C761; }
                            }
                            // Builds 普通徴収 text only when C23 is 1: with C39 set it appends C39
                            // and, when C40 is set, C40 in parentheses, as in 普通徴収：A(B); with C39
                            // empty it is 普通徴収 alone. Any other C23 gives empty text.
                            if (Utility.DataFieldInputCheck(row6_.A_C1119)) { if (rowKsyain1_.C23 == 1) { if (rowKsyain1_.C39 != "") { row6_.C1119 = rowKsyain1_.C40 != "" ? "普通徴収：" + rowKsyain1_.C39 + "(" + rowKsyain1_.C40 + ")" : "普通徴収：" + rowKsyain1_.C39; } else { row6_.C1119 = "普通徴収"; } } else { row6_.C1119 = ""; } }
                            // C1120 is the marker (前職分), a full-width space and C321 whenever
                            // either C321 or C322 is non-empty, so a set C322 with an empty C321
                            // still yields the marker.
                            if (Utility.DataFieldInputCheck(row6_.A_C1120)) { row6_.C1120 = row1_.C321 != "" || row1_.C322 != "" ? "(前職分)\u3000" + row1_.C321 : ""; }
                            if (Utility.DataFieldInputCheck(row6_.A_C1121))
                            {
                                // The text is written only when any of C323 to C328 is non-zero;
                                // the date part is added only when C323, C324 or C325 is non-zero,
                                // so amounts alone yield just C322 and a full-width space.
                                if (row1_.C323 != 0 || row1_.C324 != 0 || row1_.C325 != 0 || row1_.C326 != 0 || row1_.C327 != 0 || row1_.C328 != 0)
                                {
                                    string str_ = row1_.C322 + "\u3000";
                                    if (row1_.C323 != 0 || row1_.C324 != 0 || row1_.C325 != 0)
                                    {
                                        // Each number is left-padded with spaces to width 2, and
                                        // the era text from Utility.GengoFromShort on C338 is
                                        // padded with full-width spaces to width 2; for C323 5,
                                        // C324 3 and C325 31 the numeric part reads " 5年 3月31日退職".
                                        // Values of three or more digits are not cut.
                                        str_ += string.Format("{0}{1}年{2}月{3}日退職", Utility.GengoFromShort(row1_.C338).PadLeft(2, '\u3000'), row1_.C323.ToString().PadLeft(2, ' '), row1_.C324.ToString().PadLeft(2, ' '), row1_.C325.ToString().PadLeft(2, ' '));
                                    }
                                    row6_.C1121 = str_;
                                }
                                else { row6_.C1121 = ""; }
                            }
                            // Formats the three amounts with N0, which groups digits and drops
                            // decimals; under a culture that groups with commas, 1234567 becomes
                            // 1,234,567. All three appear whenever any of C326, C327 or C328 is
                            // non-zero.
                            if (Utility.DataFieldInputCheck(row6_.A_C1122)) { row6_.C1122 = row1_.C326 != 0 || row1_.C327 != 0 || row1_.C328 != 0 ? "支払金額\u3000" + row1_.C326.ToString("N0") + "円\u3000徴収税額\u3000" + row1_.C327.ToString("N0") + "円\u3000社会保険料等\u3000" + row1_.C328.ToString("N0") + "円" : ""; }
                            // Unlike C1119, an empty C39 gives empty text here rather than 普通徴収.
                            if (Utility.DataFieldInputCheck(row6_.A_C1125)) { if (rowKsyain1_.C23 == 1) { if (rowKsyain1_.C39 != "") { row6_.C1125 = rowKsyain1_.C40 != "" ? "普通徴収：" + rowKsyain1_.C39 + "(" + rowKsyain1_.C40 + ")" : "普通徴収：" + rowKsyain1_.C39; } else { row6_.C1125 = ""; } } else { row6_.C1125 = ""; } }
                            // C1129 to C1136 and C1309 copy the KOBETU1 fields C321 to C328 and
                            // C338 one by one.
                            if (Utility.DataFieldInputCheck(row6_.A_C1129)) { row6_.C1129 = row1_.C321; }
                            if (Utility.DataFieldInputCheck(row6_.A_C1130)) { row6_.C1130 = row1_.C322; }
                            if (Utility.DataFieldInputCheck(row6_.A_C1309)) { row6_.C1309 = row1_.C338; }
                            if (Utility.DataFieldInputCheck(row6_.A_C1131)) { row6_.C1131 = row1_.C323; }
                            if (Utility.DataFieldInputCheck(row6_.A_C1132)) { row6_.C1132 = row1_.C324; }
                            if (Utility.DataFieldInputCheck(row6_.A_C1133)) { row6_.C1133 = row1_.C325; }
                            if (Utility.DataFieldInputCheck(row6_.A_C1134)) { row6_.C1134 = row1_.C326; }
                            if (Utility.DataFieldInputCheck(row6_.A_C1135)) { row6_.C1135 = row1_.C327; }
                            if (Utility.DataFieldInputCheck(row6_.A_C1136)) { row6_.C1136 = row1_.C328; }
                            // C1137 is ○ exactly when C23 of the KSYAIN1 row is 1, the same test
                            // that gates the 普通徴収 text.
                            row6_.C1137 = rowKsyain1_.C23 == 1 ? "○" : "";
                            // In state 4, takes the whole C1022 when it exceeds C1018; for example,
                            // 300,000 and 250,000 give 300,000 before rounding. It is 0 when C1022
                            // does not exceed C1018. In any other state the stored value is
                            // rounded down at the same position.
                            if (row6_.A_C1178 == automanual_) { if (row5_.C1022 > row5_.C1018) { row6_.C1178 = Utility.RoundDown(row5_.C1022, 2); } else { row6_.C1178 = 0; } }
                            else { row6_.C1178 = Utility.RoundDown(row6_.C1178, 2); }
                            // C1179 and, further down, C1186 are Utility.GengoNo of C1305 and
                            // C1306.
                            row6_.C1179 = Utility.GengoNo(row6_.C1305);
                            // Maps the text in C1183 to a two-character code: 住, 認, 増 and 震 to 01
                            // to 04, and their (特) forms to 11 to 13. Any other text, including an
                            // empty one, clears C1184. The same mapping from C1190 to C1191
                            // follows.
                            switch (row6_.C1183)
                            {
                                case "住": row6_.C1184 = "01"; break;
                                case "認": row6_.C1184 = "02"; break;
                                case "増": row6_.C1184 = "03"; break;
                                case "震": row6_.C1184 = "04"; break;
                                case "住(特)": row6_.C1184 = "11"; break;
                                case "認(特)": row6_.C1184 = "12"; break;
                                case "増(特)": row6_.C1184 = "13"; break;
                                default: row6_.C1184 = ""; break;
                            }
                            row6_.C1186 = Utility.GengoNo(row6_.C1306);
                            switch (row6_.C1190)
                            {
                                case "住": row6_.C1191 = "01"; break;
                                case "認": row6_.C1191 = "02"; break;
                                case "増": row6_.C1191 = "03"; break;
                                case "震": row6_.C1191 = "04"; break;
                                case "住(特)": row6_.C1191 = "11"; break;
                                case "認(特)": row6_.C1191 = "12"; break;
                                case "増(特)": row6_.C1191 = "13"; break;
                                default: row6_.C1191 = ""; break;
                            }
                            // The two flags passed to Tekiyoran_eTax identify the branch, true and
                            // true here. Tekiyoran_eLTAX must come after it, since it copies the
                            // two lines eTax has just built.
                            Tekiyoran_eTax(row2_, row6_, true, true, (int)D["X_NENBUN"].I);
                            Tekiyoran_eLTAX(row2_, row6_);
                            // Sets C1255 to C1263 to 00 or 01 by whether C1195, C1199, … C1227
                            // (every fourth column) is empty. j = 0 reads the C1500 value copied
                            // into C1195, j = 1 to 4 the first four dependents, and j = 5 to 8 the
                            // first four 年少 entries, so this loop must run after Tekiyoran_eTax
                            // fills those columns.
                            for (int j = 0; j <= 8; j++) { row6_["C" + Convert.ToString(1255 + j)] = (object)(((string)row6_["C" + Convert.ToString(1195 + 4 * j)] == "" ? "00" : "01")); }
                        }
                        else
                        {
                            // Reached for C1061 not 1 when C401 is not 0 or C1005 exceeds
                            // 20,000,000: C1066 and C1070 come from C1005 and C1006, and most
                            // other amounts are set to 0.
                            if (Utility.DataFieldInputCheck(row6_.A_C1066)) { row6_.C1066 = row5_.C1005; }
                            if (Utility.DataFieldInputCheck(row6_.A_C1067)) { row6_.C1067 = 0; }
                            if (Utility.DataFieldInputCheck(row6_.A_C1068)) { row6_.C1068 = 0; }
                            if (Utility.DataFieldInputCheck(row6_.A_C1070)) { row6_.C1070 = row5_.C1006; }
                            if (Utility.DataFieldInputCheck(row6_.A_C1071))
                            {
                                string s = "";
                                // ○ requires C401 0 or 1, a non-empty C421 and C420 of 0 or more;
                                // then the first non-empty value among C672, C651 and C642 must be
                                // 有. For example, C672 empty and C651 無 give empty text even when
                                // C642 is 有.
                                if (row2_.C401 == 0 || row2_.C401 == 1) { if (row2_.C421 != "" && row2_.C420 >= 0) { if (row2_.C672 == "有" || row2_.C672 == "" && row2_.C651 == "有" || row2_.C672 == "" && row2_.C651 == "" && row2_.C642 == "有") { s = "○"; } } }
                                row6_.C1071 = s;
                            }
                            if (Utility.DataFieldInputCheck(row6_.A_C1075))
                            {
                                string s = "";
                                // C401 of 2 uses C1073 in place of C1071; both paths need C420 of
                                // at least 70.
                                if ((row2_.C401 == 0 || row2_.C401 == 1) && row6_.C1071 == "○" && row2_.C420 >= 70) { s = "○"; }
                                else if (row2_.C401 == 2 && row6_.C1073 == "○" && row2_.C420 >= 70) { s = "○"; }
                                row6_.C1075 = s;
                            }
                            if (Utility.DataFieldInputCheck(row6_.A_C1076)) { row6_.C1076 = 0; }
                            // The counts match those of the other branch, but the C401 test is
                            // made once around all ten or eleven terms instead of inside each one.
                            if (Utility.DataFieldInputCheck(row6_.A_C1077)) { int c = 0; if (row2_.C401 == 0 || row2_.C401 == 1) { c += row2_.C449 == "特定" ? 1 : 0; c += row2_.C469 == "特定" ? 1 : 0; c += row2_.C489 == "特定" ? 1 : 0; c += row2_.C509 == "特定" ? 1 : 0; c += row2_.C529 == "特定" ? 1 : 0; c += row2_.C549 == "特定" ? 1 : 0; c += row2_.C569 == "特定" ? 1 : 0; c += row2_.C589 == "特定" ? 1 : 0; c += row2_.C609 == "特定" ? 1 : 0; c += row2_.C629 == "特定" ? 1 : 0; } row6_.C1077 = c; }
                            if (Utility.DataFieldInputCheck(row6_.A_C1079)) { int c = 0; if (row2_.C401 == 0 || row2_.C401 == 1) { c += row2_.C449 == "老親等" ? 1 : 0; c += row2_.C469 == "老親等" ? 1 : 0; c += row2_.C489 == "老親等" ? 1 : 0; c += row2_.C509 == "老親等" ? 1 : 0; c += row2_.C529 == "老親等" ? 1 : 0; c += row2_.C549 == "老親等" ? 1 : 0; c += row2_.C569 == "老親等" ? 1 : 0; c += row2_.C589 == "老親等" ? 1 : 0; c += row2_.C609 == "老親等" ? 1 : 0; c += row2_.C629 == "老親等" ? 1 : 0; } row6_.C1079 = c; }
                            if (Utility.DataFieldInputCheck(row6_.A_C1080)) { int c = 0; if (row2_.C401 == 0 || row2_.C401 == 1) { c += row2_.C449 == "老親等" || row2_.C449 == "老人" ? 1 : 0; c += row2_.C469 == "老親等" || row2_.C469 == "老人" ? 1 : 0; c += row2_.C489 == "老親等" || row2_.C489 == "老人" ? 1 : 0; c += row2_.C509 == "老親等" || row2_.C509 == "老人" ? 1 : 0; c += row2_.C529 == "老親等" || row2_.C529 == "老人" ? 1 : 0; c += row2_.C549 == "老親等" || row2_.C549 == "老人" ? 1 : 0; c += row2_.C569 == "老親等" || row2_.C569 == "老人" ? 1 : 0; c += row2_.C589 == "老親等" || row2_.C589 == "老人" ? 1 : 0; c += row2_.C609 == "老親等" || row2_.C609 == "老人" ? 1 : 0; c += row2_.C629 == "老親等" || row2_.C629 == "老人" ? 1 : 0; } row6_.C1080 = c; }
                            if (Utility.DataFieldInputCheck(row6_.A_C1082)) { int c = 0; if (row2_.C401 == 0 || row2_.C401 == 1) { c += row2_.C449 == "一般" ? 1 : 0; c += row2_.C469 == "一般" ? 1 : 0; c += row2_.C489 == "一般" ? 1 : 0; c += row2_.C509 == "一般" ? 1 : 0; c += row2_.C529 == "一般" ? 1 : 0; c += row2_.C549 == "一般" ? 1 : 0; c += row2_.C569 == "一般" ? 1 : 0; c += row2_.C589 == "一般" ? 1 : 0; c += row2_.C609 == "一般" ? 1 : 0; c += row2_.C629 == "一般" ? 1 : 0; } row6_.C1082 = c; }
                            if (Utility.DataFieldInputCheck(row6_.A_C1084)) { int c = 0; if (row2_.C401 == 0 || row2_.C401 == 1) { c += row2_.C430 == "特別" && row2_.C428 == "同居" ? 1 : 0; c += row2_.C450 == "特別" && row2_.C448 == "同居" ? 1 : 0; c += row2_.C470 == "特別" && row2_.C468 == "同居" ? 1 : 0; c += row2_.C490 == "特別" && row2_.C488 == "同居" ? 1 : 0; c += row2_.C510 == "特別" && row2_.C508 == "同居" ? 1 : 0; c += row2_.C530 == "特別" && row2_.C528 == "同居" ? 1 : 0; c += row2_.C550 == "特別" && row2_.C548 == "同居" ? 1 : 0; c += row2_.C570 == "特別" && row2_.C568 == "同居" ? 1 : 0; c += row2_.C590 == "特別" && row2_.C588 == "同居" ? 1 : 0; c += row2_.C610 == "特別" && row2_.C608 == "同居" ? 1 : 0; c += row2_.C630 == "特別" && row2_.C628 == "同居" ? 1 : 0; } row6_.C1084 = c; }
                            if (Utility.DataFieldInputCheck(row6_.A_C1085)) { int c = 0; if (row2_.C401 == 0 || row2_.C401 == 1) { c += row2_.C430 == "特別" ? 1 : 0; c += row2_.C450 == "特別" ? 1 : 0; c += row2_.C470 == "特別" ? 1 : 0; c += row2_.C490 == "特別" ? 1 : 0; c += row2_.C510 == "特別" ? 1 : 0; c += row2_.C530 == "特別" ? 1 : 0; c += row2_.C550 == "特別" ? 1 : 0; c += row2_.C570 == "特別" ? 1 : 0; c += row2_.C590 == "特別" ? 1 : 0; c += row2_.C610 == "特別" ? 1 : 0; c += row2_.C630 == "特別" ? 1 : 0; } row6_.C1085 = c; }
                            if (Utility.DataFieldInputCheck(row6_.A_C1086)) { int c = 0; if (row2_.C401 == 0 || row2_.C401 == 1) { c += row2_.C430 == "一般" ? 1 : 0; c += row2_.C450 == "一般" ? 1 : 0; c += row2_.C470 == "一般" ? 1 : 0; c += row2_.C490 == "一般" ? 1 : 0; c += row2_.C510 == "一般" ? 1 : 0; c += row2_.C530 == "一般" ? 1 : 0; c += row2_.C550 == "一般" ? 1 : 0; c += row2_.C570 == "一般" ? 1 : 0; c += row2_.C590 == "一般" ? 1 : 0; c += row2_.C610 == "一般" ? 1 : 0; c += row2_.C630 == "一般" ? 1 : 0; } row6_.C1086 = c; }
                            // Here the first term is counted when C1071 or C1073 is ○ and C1500 is
                            // ○, instead of testing C1076.
                            if (Utility.DataFieldInputCheck(row6_.A_C1264)) { int c = 0; c += (row6_.C1071 == "○" || row6_.C1073 == "○") && row2_.C1500 == "○" ? 1 : 0; for (int k = 0; k <= 9; k++) { c += (string)rows2_[i]["C" + Convert.ToString(449 + 20 * k)] != "" && (string)rows2_[i]["C" + Convert.ToString(1520 + 20 * k)] == "○" ? 1 : 0; } row6_.C1264 = c; }
                            // C1087 and C1088 take only C1009 and C1008 here, without the C1010
                            // and C1011 parts added in the other branch.
                            if (Utility.DataFieldInputCheck(row6_.A_C1087)) { row6_.C1087 = row5_.C1009; }
                            if (Utility.DataFieldInputCheck(row6_.A_C1088)) { row6_.C1088 = row5_.C1008; }
                            if (Utility.DataFieldInputCheck(row6_.A_C1089)) { row6_.C1089 = 0; }
                            if (Utility.DataFieldInputCheck(row6_.A_C1090)) { row6_.C1090 = 0; }
                            if (Utility.DataFieldInputCheck(row6_.A_C1091)) { row6_.C1091 = 0; }
                            // C1092 copies C427 when C1071 or C1073 is ○, else 0.
                            if (Utility.DataFieldInputCheck(row6_.A_C1092)) { row6_.C1092 = row6_.C1071 == "○" || row6_.C1073 == "○" ? row2_.C427 : 0; }
                            if (Utility.DataFieldInputCheck(row6_.A_C1154)) { row6_.C1154 = 0; }
                            if (Utility.DataFieldInputCheck(row6_.A_C1155)) { row6_.C1155 = 0; }
                            if (Utility.DataFieldInputCheck(row6_.A_C1156)) { row6_.C1156 = 0; }
                            if (Utility.DataFieldInputCheck(row6_.A_C1157)) { row6_.C1157 = 0; }
                            if (Utility.DataFieldInputCheck(row6_.A_C1093)) { row6_.C1093 = 0; }
                            if (Utility.DataFieldInputCheck(row6_.A_C1094)) { row6_.C1094 = 0; }
                            // Unlike the earlier branch, C1095 here is written only when its
                            // attribute check passes.
                            if (Utility.DataFieldInputCheck(row6_.A_C1095)) { row6_.C1095 = 0 <= row2_.C418 && row2_.C418 < 20 ? "○" : ""; }
                            // C1096 is ○ only when C401 is 2.
                            if (Utility.DataFieldInputCheck(row6_.A_C1096)) { row6_.C1096 = row2_.C401 == 2 ? "○" : ""; }
                            if (Utility.DataFieldInputCheck(row6_.A_C1097)) { string s = string.Empty; if (row2_.C401 == 0 || row2_.C401 == 1) { if (row2_.C410 == 1) { s = "○"; } } row6_.C1097 = s; }
                            if (Utility.DataFieldInputCheck(row6_.A_C1098)) { string s = string.Empty; if (row2_.C401 == 0 || row2_.C401 == 1) { if (row2_.C409 == 1) { s = "○"; } } row6_.C1098 = s; }
                            if (Utility.DataFieldInputCheck(row6_.A_C1099)) { string s = string.Empty; if (row2_.C401 == 0 || row2_.C401 == 1) { if (row2_.C412 == 1) { s = "○"; } } row6_.C1099 = s; }
                            if (Utility.DataFieldInputCheck(row6_.A_C1100)) { string s = string.Empty; if (row2_.C401 == 0 || row2_.C401 == 1) { if (row2_.C413 == 1) { s = "○"; } } row6_.C1100 = s; }
                            if (Utility.DataFieldInputCheck(row6_.A_C1101)) { string s = string.Empty; if (row2_.C401 == 0 || row2_.C401 == 1) { if (row2_.C414 == 1) { s = "○"; } } row6_.C1101 = s; }
                            if (Utility.DataFieldInputCheck(row6_.A_C1102)) { string s = string.Empty; if (row2_.C401 == 0 || row2_.C401 == 1) { if (row2_.C416 == 1) { s = "○"; } } row6_.C1102 = s; }
                            if (Utility.DataFieldInputCheck(row6_.A_C1153)) { row6_.C1153 = SixteenUnder_FuyoSinzoku(row2_); }
                            {
                                row6_.C1107 = 0 < rowKsyain1_.C28 && rowKsyain1_.C28 <= Table_KKIHON.GetNenbun(D) ? "○" : "";
                                string jibunNen_ = "";
                                if (rowKsyain1_.C28 > 0)
                                {
                                    if (rowKsyain1_.C33 == "平") { jibunNen_ = (rowKsyain1_.C28 <= Table_KKIHON.GetNenbun(D) ? "○" : ""); }
                                    else if (rowKsyain1_.C33 == "令") { jibunNen_ = (rowKsyain1_.C28 <= (Table_KKIHON.GetNenbun(D) - 30) ? "○" : ""); }
                                }
                                row6_.C1107 = jibunNen_;
                                string tsukiNen_ = "";
                                if (row6_.C1107 == "" && rowKsyain1_.C25 > 0)
                                {
                                    if (rowKsyain1_.C32 == "平") { tsukiNen_ = (rowKsyain1_.C25 == Table_KKIHON.GetNenbun(D) ? "○" : ""); }
                                    else if (rowKsyain1_.C32 == "令") { tsukiNen_ = (rowKsyain1_.C25 == (Table_KKIHON.GetNenbun(D) - 30) ? "○" : ""); }
                                }
                                row6_.C1106 = tsukiNen_;
                                if (row6_.C1106 == "○") { row6_.C1307 = rowKsyain1_.C32; }
                                else if (row6_.C1107 == "○") { row6_.C1307 = rowKsyain1_.C33; }
                                else { row6_.C1307 = ""; }
                                if (row6_.C1106 == "○") { row6_.C1109 = rowKsyain1_.C25; }
                                else if (row6_.C1107 == "○") { row6_.C1109 = rowKsyain1_.C28; }
                                else { row6_.C1109 = 0; }
                                if (row6_.C1106 == "○") { row6_.C1110 = rowKsyain1_.C26; }
                                else if (row6_.C1107 == "○") { row6_.C1110 = rowKsyain1_.C29; }
                                else { row6_.C1110 = 0; }
                                if (row6_.C1106 == "○") { row6_.C1111 = rowKsyain1_.C27; }
                                else if (row6_.C1107 == "○") { row6_.C1111 = rowKsyain1_.C30; }
                                else { row6_.C1111 = 0; }
                            }
                            row6_.C1113 = row2_.C402;
                            row6_.C1114 = row2_.C403;
                            row6_.C1115 = row2_.C404;
                            row6_.C1116 = row2_.C405;
                            // Without the KOBETU1 amounts of the first branch, C1118 is 0 and the
                            // copies from KOBETU1 below are cleared to empty text or 0.
                            if (Utility.DataFieldInputCheck(row6_.A_C1118)) { row6_.C1118 = 0; }
                            if (Utility.DataFieldInputCheck(row6_.A_C1119)) { if (rowKsyain1_.C23 == 1) { if (rowKsyain1_.C39 != "") { row6_.C1119 = rowKsyain1_.C40 != "" ? "普通徴収：" + rowKsyain1_.C39 + "(" + rowKsyain1_.C40 + ")" : "普通徴収：" + rowKsyain1_.C39; } else { row6_.C1119 = "普通徴収"; } } else { row6_.C1119 = ""; } }
                            // C401 of 3 adds 丙欄適用 after 年調未済, with a full-width space between
                            // them.
                            if (Utility.DataFieldInputCheck(row6_.A_C1120)) { row6_.C1120 = row2_.C401 == 3 ? "年調未済\u3000丙欄適用" : "年調未済"; }
                            if (Utility.DataFieldInputCheck(row6_.A_C1121)) { row6_.C1121 = ""; }
                            if (Utility.DataFieldInputCheck(row6_.A_C1122)) { row6_.C1122 = ""; }
                            if (Utility.DataFieldInputCheck(row6_.A_C1125)) { if (row2_.C401 == 3) { if (rowKsyain1_.C23 == 1) { if (rowKsyain1_.C39 != "") { row6_.C1125 = rowKsyain1_.C40 != "" ? "年調未済\u3000丙欄適用\u3000普通徴収：" + rowKsyain1_.C39 + "(" + rowKsyain1_.C40 + ")" : "年調未済\u3000丙欄適用\u3000普通徴収：" + rowKsyain1_.C39; } else { row6_.C1125 = "年調未済\u3000丙欄適用"; } } else { row6_.C1125 = "年調未済\u3000丙欄適用"; } } else { if (rowKsyain1_.C23 == 1) { if (rowKsyain1_.C39 != "") { row6_.C1125 = rowKsyain1_.C40 != "" ? "年調未済\u3000普通徴収：" + rowKsyain1_.C39 + "(" + rowKsyain1_.C40 + ")" : "年調未済\u3000普通徴収：" + rowKsyain1_.C39; } else { row6_.C1125 = "年調未済"; } } else { row6_.C1125 = "年調未済"; } } }
                            if (Utility.DataFieldInputCheck(row6_.A_C1129)) { row6_.C1129 = ""; }
                            if (Utility.DataFieldInputCheck(row6_.A_C1130)) { row6_.C1130 = ""; }
                            if (Utility.DataFieldInputCheck(row6_.A_C1309)) { row6_.C1309 = ""; }
                            if (Utility.DataFieldInputCheck(row6_.A_C1131)) { row6_.C1131 = 0; }
                            if (Utility.DataFieldInputCheck(row6_.A_C1132)) { row6_.C1132 = 0; }
                            if (Utility.DataFieldInputCheck(row6_.A_C1133)) { row6_.C1133 = 0; }
                            if (Utility.DataFieldInputCheck(row6_.A_C1134)) { row6_.C1134 = 0; }
                            if (Utility.DataFieldInputCheck(row6_.A_C1135)) { row6_.C1135 = 0; }
                            if (Utility.DataFieldInputCheck(row6_.A_C1136)) { row6_.C1136 = 0; }
                            row6_.C1137 = rowKsyain1_.C23 == 1 ? "○" : "";
                            // With the attribute at automanual_, C1178 is 0 in this branch; any
                            // other attribute keeps the stored value rounded by Utility.RoundDown
                            // with 2.
                            if (row6_.A_C1178 == automanual_) { row6_.C1178 = 0; }
                            else { row6_.C1178 = Utility.RoundDown(row6_.C1178, 2); }
                            row6_.C1179 = Utility.GengoNo(row6_.C1305);
                            switch (row6_.C1183)
                            {
                                case "住": row6_.C1184 = "01"; break;
                                case "認": row6_.C1184 = "02"; break;
                                case "増": row6_.C1184 = "03"; break;
                                case "震": row6_.C1184 = "04"; break;
                                case "住(特)": row6_.C1184 = "11"; break;
                                case "認(特)": row6_.C1184 = "12"; break;
                                case "増(特)": row6_.C1184 = "13"; break;
                                default: row6_.C1184 = ""; break;
                            }
                            row6_.C1186 = Utility.GengoNo(row6_.C1306);
                            switch (row6_.C1190)
                            {
                                case "住": row6_.C1191 = "01"; break;
                                case "認": row6_.C1191 = "02"; break;
                                case "増": row6_.C1191 = "03"; break;
                                case "震": row6_.C1191 = "04"; break;
                                case "住(特)": row6_.C1191 = "11"; break;
                                case "認(特)": row6_.C1191 = "12"; break;
                                case "増(特)": row6_.C1191 = "13"; break;
                                default: row6_.C1191 = ""; break;
                            }
                            // true and false mark this branch for Tekiyoran_eTax: the spouse line
                            // depends on C401 being 0 or 1, and the spouse columns on C1071 or
                            // C1073 being ○.
                            Tekiyoran_eTax(row2_, row6_, true, false, (int)D["X_NENBUN"].I);
                            Tekiyoran_eLTAX(row2_, row6_);
                            for (int j = 0; j <= 8; j++) { row6_["C" + Convert.ToString(1255 + j)] = (object)(((string)row6_["C" + Convert.ToString(1195 + 4 * j)] == "" ? "00" : "01")); }
                        }
                    }
                    else
                    {
                        // For C1061 equal to 1 the amounts are computed from the stored C1066
                        // rather than from KOBETU5. The steps must stay in this order, because
                        // C1076 reads C1067, C1068 reads C1076, and C1070 reads C1067, C1068 and
                        // C1091.
                        if (row2_.C401 == 0 && row6_.C1066 <= 20000000)
                        {
                            // C1067 is derived from C1066 through
                            // HoteiUtility.GetKyuyoSyotokuKoujyo.
                            if (Utility.DataFieldInputCheck(row6_.A_C1067)) { row6_.C1067 = HoteiUtility.GetKyuyoSyotokuKoujyo(row6_.C1066); }
                            if (Utility.DataFieldInputCheck(row6_.A_C1095)) { row6_.C1095 = 0 <= row2_.C418 && row2_.C418 < 20 ? "○" : ""; }
                            if (Utility.DataFieldInputCheck(row6_.A_C1096)) { row6_.C1096 = ""; }
                            if (Utility.DataFieldInputCheck(row6_.A_C1076))
                            {
                                // When C1071 is ○, the amount comes from C1067 with two tables
                                // chosen by C1075: 480,000, 320,000, 160,000 or 380,000, 260,000,
                                // 130,000 up to 9,000,000, 9,500,000 and 10,000,000, and 0 above
                                // that. Otherwise C1067 picks one of three tables and C1092 the
                                // step within it, with 0 at 380,000 or less and above 1,230,000;
                                // C1067 above 10,000,000 leaves 0. For example, C1067 of 5,000,000
                                // and C1092 of 920,000 give 310,000.
                                decimal tokuteiKisoKoujyo_ = 0, tokuteiShunyuKingaku_ = 0, tokuteiShotokuKingaku_ = 0;
                                if (row6_.C1071 == "○") { tokuteiShunyuKingaku_ = row6_.C1067; if (row6_.C1075 == "○") { if (tokuteiShunyuKingaku_ <= 9000000) { tokuteiKisoKoujyo_ = 480000; } else if (tokuteiShunyuKingaku_ <= 9500000) { tokuteiKisoKoujyo_ = 320000; } else if (tokuteiShunyuKingaku_ <= 10000000) { tokuteiKisoKoujyo_ = 160000; } else { tokuteiKisoKoujyo_ = 0; } } else { if (tokuteiShunyuKingaku_ <= 9000000) { tokuteiKisoKoujyo_ = 380000; } else if (tokuteiShunyuKingaku_ <= 9500000) { tokuteiKisoKoujyo_ = 260000; } else if (tokuteiShunyuKingaku_ <= 10000000) { tokuteiKisoKoujyo_ = 130000; } else { tokuteiKisoKoujyo_ = 0; } } }
                                else { tokuteiShunyuKingaku_ = row6_.C1092; tokuteiShotokuKingaku_ = row6_.C1067; if (tokuteiShotokuKingaku_ <= 9000000) { if (tokuteiShunyuKingaku_ <= 380000) { tokuteiKisoKoujyo_ = 0; } else if (tokuteiShunyuKingaku_ <= 850000) { tokuteiKisoKoujyo_ = 380000; } else if (tokuteiShunyuKingaku_ <= 900000) { tokuteiKisoKoujyo_ = 360000; } else if (tokuteiShunyuKingaku_ <= 950000) { tokuteiKisoKoujyo_ = 310000; } else if (tokuteiShunyuKingaku_ <= 1000000) { tokuteiKisoKoujyo_ = 260000; } else if (tokuteiShunyuKingaku_ <= 1050000) { tokuteiKisoKoujyo_ = 210000; } else if (tokuteiShunyuKingaku_ <= 1100000) { tokuteiKisoKoujyo_ = 160000; } else if (tokuteiShunyuKingaku_ <= 1150000) { tokuteiKisoKoujyo_ = 110000; } else if (tokuteiShunyuKingaku_ <= 1200000) { tokuteiKisoKoujyo_ = 60000; } else if (tokuteiShunyuKingaku_ <= 1230000) { tokuteiKisoKoujyo_ = 30000; } else { tokuteiKisoKoujyo_ = 0; } } else if (tokuteiShotokuKingaku_ <= 9500000) { if (tokuteiShunyuKingaku_ <= 380000) { tokuteiKisoKoujyo_ = 0; } else if (tokuteiShunyuKingaku_ <= 850000) { tokuteiKisoKoujyo_ = 260000; } else if (tokuteiShunyuKingaku_ <= 900000) { tokuteiKisoKoujyo_ = 240000; } else if (tokuteiShunyuKingaku_ <= 950000) { tokuteiKisoKoujyo_ = 210000; } else if (tokuteiShunyuKingaku_ <= 1000000) { tokuteiKisoKoujyo_ = 180000; } else if (tokuteiShunyuKingaku_ <= 1050000) { tokuteiKisoKoujyo_ = 140000; } else if (tokuteiShunyuKingaku_ <= 1100000) { tokuteiKisoKoujyo_ = 110000; } else if (tokuteiShunyuKingaku_ <= 1150000) { tokuteiKisoKoujyo_ = 80000; } else if (tokuteiShunyuKingaku_ <= 1200000) { tokuteiKisoKoujyo_ = 40000; } else if (tokuteiShunyuKingaku_ <= 1230000) { tokuteiKisoKoujyo_ = 20000; } else { tokuteiKisoKoujyo_ = 0; } } else if (tokuteiShotokuKingaku_ <= 10000000) { if (tokuteiShunyuKingaku_ <= 380000) { tokuteiKisoKoujyo_ = 0; } else if (tokuteiShunyuKingaku_ <= 850000) { tokuteiKisoKoujyo_ = 130000; } else if (tokuteiShunyuKingaku_ <= 900000) { tokuteiKisoKoujyo_ = 120000; } else if (tokuteiShunyuKingaku_ <= 950000) { tokuteiKisoKoujyo_ = 110000; } else if (tokuteiShunyuKingaku_ <= 1000000) { tokuteiKisoKoujyo_ = 90000; } else if (tokuteiShunyuKingaku_ <= 1050000) { tokuteiKisoKoujyo_ = 70000; } else if (tokuteiShunyuKingaku_ <= 1100000) { tokuteiKisoKoujyo_ = 60000; } else if (tokuteiShunyuKingaku_ <= 1150000) { tokuteiKisoKoujyo_ = 40000; } else if (tokuteiShunyuKingaku_ <= 1200000) { tokuteiKisoKoujyo_ = 20000; } else if (tokuteiShunyuKingaku_ <= 1230000) { tokuteiKisoKoujyo_ = 10000; } else { tokuteiKisoKoujyo_ = 0; } } }
                                row6_.C1076 = tokuteiKisoKoujyo_;
                            }
                            // Sums the deductions into C1068 when C1066 is above 0 and at most
                            // 20,000,000, else 0. The sum is C1076; 630,000 per C1077, 580,000 per
                            // C1079, 480,000 per C1080 − C1079, 380,000 per C1082, 350,000 per
                            // C1084, 400,000 per C1085 and 270,000 per C1086; C1088 to C1090; a
                            // fixed amount for each ○ among C1097 to C1102; and a constant
                            // 380,000. For example, one 特定 and one 老人 entry alone give 630,000 +
                            // 480,000 + 380,000 = 1,490,000.
                            if (Utility.DataFieldInputCheck(row6_.A_C1068)) { if (row6_.C1066 > 0 && row6_.C1066 <= 20000000) { decimal shotokuKoujyoGokeiGaku_ = 0; shotokuKoujyoGokeiGaku_ += row6_.C1076; shotokuKoujyoGokeiGaku_ += (decimal)(row6_.C1077 * 630000 + row6_.C1079 * 580000 + (row6_.C1080 - row6_.C1079) * 480000 + row6_.C1082 * 380000); shotokuKoujyoGokeiGaku_ += (decimal)(row6_.C1084 * 350000 + row6_.C1085 * 400000 + row6_.C1086 * 270000); shotokuKoujyoGokeiGaku_ += row6_.C1088; shotokuKoujyoGokeiGaku_ += row6_.C1089; shotokuKoujyoGokeiGaku_ += row6_.C1090; shotokuKoujyoGokeiGaku_ += row6_.C1097 == "○" ? 400000 : 0; shotokuKoujyoGokeiGaku_ += row6_.C1098 == "○" ? 270000 : 0; shotokuKoujyoGokeiGaku_ += row6_.C1099 == "○" ? 270000 : 0; shotokuKoujyoGokeiGaku_ += row6_.C1100 == "○" ? 350000 : 0; shotokuKoujyoGokeiGaku_ += row6_.C1101 == "○" ? 270000 : 0; shotokuKoujyoGokeiGaku_ += row6_.C1102 == "○" ? 270000 : 0; shotokuKoujyoGokeiGaku_ += 380000; row6_.C1068 = shotokuKoujyoGokeiGaku_; } else { row6_.C1068 = 0; } }
                            // Starts from C1067 − C1068 rounded by Utility.RoundDown with 3 and
                            // raised to 0 if negative, then applies a banded rate and subtraction.
                            // It takes off C1091 rounded with 2, floors the result at 0,
                            // multiplies by 1.021 and rounds with 2. For example, a base of
                            // 4,000,000 falls in the 6,950,000 band: 4,000,000 × 0.2 − 427,500 =
                            // 372,500, and with C1091 of 0 that gives 380,322.5 before the last
                            // RoundDown.
                            if (Utility.DataFieldInputCheck(row6_.A_C1070)) { decimal zoueki_ = Utility.NegativeToZero(Utility.RoundDown(row6_.C1067 - row6_.C1068, 3)); if (zoueki_ <= 1950000) { zoueki_ *= 0.05M; } else if (zoueki_ <= 3300000) { zoueki_ = zoueki_ * 0.1M - 97500; } else if (zoueki_ <= 6950000) { zoueki_ = zoueki_ * 0.2M - 427500; } else if (zoueki_ <= 9000000) { zoueki_ = zoueki_ * 0.23M - 636000; } else if (zoueki_ <= 18000000) { zoueki_ = zoueki_ * 0.33M - 1536000; } else if (zoueki_ <= 40000000) { zoueki_ = zoueki_ * 0.4M - 2796000; } else { zoueki_ = zoueki_ * 0.45M - 4796000; } zoueki_ = Utility.RoundDown(Utility.NegativeToZero(zoueki_ - Utility.RoundDown(row6_.C1091, 2)) * 1.021M, 2); row6_.C1070 = zoueki_; }
                            {
                                string jibunNen_ = "";
                                if (rowKsyain1_.C28 > 0)
                                {
                                    if (rowKsyain1_.C33 == "平") { jibunNen_ = (rowKsyain1_.C28 <= Table_KKIHON.GetNenbun(D) ? "○" : ""); }
                                    else if (rowKsyain1_.C33 == "令") { jibunNen_ = (rowKsyain1_.C28 <= (Table_KKIHON.GetNenbun(D) - 30) ? "○" : ""); }
                                }
                                row6_.C1107 = jibunNen_;
                                string tsukiNen_ = "";
                                if (row6_.C1107 == "" && rowKsyain1_.C25 > 0)
                                {
                                    if (rowKsyain1_.C32 == "平") { tsukiNen_ = (rowKsyain1_.C25 == Table_KKIHON.GetNenbun(D) ? "○" : ""); }
                                    else if (rowKsyain1_.C32 == "令") { tsukiNen_ = (rowKsyain1_.C25 == (Table_KKIHON.GetNenbun(D) - 30) ? "○" : ""); }
                                }
                                row6_.C1106 = tsukiNen_;
                                if (row6_.C1106 == "○") { row6_.C1307 = rowKsyain1_.C32; }
                                else if (row6_.C1107 == "○") { row6_.C1307 = rowKsyain1_.C33; }
                                else { row6_.C1307 = ""; }
                                if (row6_.C1106 == "○") { row6_.C1109 = rowKsyain1_.C25; }
                                else if (row6_.C1107 == "○") { row6_.C1109 = rowKsyain1_.C28; }
                                else { row6_.C1109 = 0; }
                                if (row6_.C1106 == "○") { row6_.C1110 = rowKsyain1_.C26; }
                                else if (row6_.C1107 == "○") { row6_.C1110 = rowKsyain1_.C29; }
                                else { row6_.C1110 = 0; }
                                if (row6_.C1106 == "○") { row6_.C1111 = rowKsyain1_.C27; }
                                else if (row6_.C1107 == "○") { row6_.C1111 = rowKsyain1_.C30; }
                                else { row6_.C1111 = 0; }
                            }
                            row6_.C1113 = row2_.C402;
                            row6_.C1114 = row2_.C403;
                            row6_.C1115 = row2_.C404;
                            row6_.C1116 = row2_.C405;
                            row6_.C1137 = rowKsyain1_.C23 == 1 ? "○" : "";
                            // Unlike the C1061-not-1 branches, C1178 is only rounded here,
                            // whatever its attribute.
                            row6_.C1178 = Utility.RoundDown(row6_.C1178, 2);
                            row6_.C1179 = Utility.GengoNo(row6_.C1305);
                            switch (row6_.C1183)
                            {
                                case "住": row6_.C1184 = "01"; break;
                                case "認": row6_.C1184 = "02"; break;
                                case "増": row6_.C1184 = "03"; break;
                                case "震": row6_.C1184 = "04"; break;
                                case "住(特)": row6_.C1184 = "11"; break;
                                case "認(特)": row6_.C1184 = "12"; break;
                                case "増(特)": row6_.C1184 = "13"; break;
                                default: row6_.C1184 = ""; break;
                            }
                            row6_.C1186 = Utility.GengoNo(row6_.C1306);
                            switch (row6_.C1190)
                            {
                                case "住": row6_.C1191 = "01"; break;
                                case "認": row6_.C1191 = "02"; break;
                                case "増": row6_.C1191 = "03"; break;
                                case "震": row6_.C1191 = "04"; break;
                                case "住(特)": row6_.C1191 = "11"; break;
                                case "認(特)": row6_.C1191 = "12"; break;
                                case "増(特)": row6_.C1191 = "13"; break;
                                default: row6_.C1191 = ""; break;
                            }
                            // false and true mark this branch for Tekiyoran_eTax: the spouse line
                            // also needs C1092 of at most 380,000, and the spouse columns are
                            // filled when C1076 is not 0.
                            Tekiyoran_eTax(row2_, row6_, false, true, (int)D["X_NENBUN"].I);
                            Tekiyoran_eLTAX(row2_, row6_);
                            for (int j = 0; j <= 8; j++) { row6_["C" + Convert.ToString(1255 + j)] = (object)(((string)row6_["C" + Convert.ToString(1195 + 4 * j)] == "" ? "00" : "01")); }
                        }
                        else
                        {
                            // Reached when C401 is not 0 or C1066 exceeds 20,000,000: C1067, C1076
                            // and C1068 are zeroed, and C1070 keeps its value while its attribute
                            // is set to kakutei_.
                            if (Utility.DataFieldInputCheck(row6_.A_C1067)) { row6_.C1067 = 0; }
                            if (Utility.DataFieldInputCheck(row6_.A_C1095)) { row6_.C1095 = 0 <= row2_.C418 && row2_.C418 < 20 ? "○" : ""; }
                            if (Utility.DataFieldInputCheck(row6_.A_C1096)) { row6_.C1096 = row2_.C401 == 2 ? "○" : ""; }
                            if (Utility.DataFieldInputCheck(row6_.A_C1076)) { row6_.C1076 = 0; }
                            if (Utility.DataFieldInputCheck(row6_.A_C1068)) { row6_.C1068 = 0; }
                            row6_.A_C1070 = kakutei_;
                            {
                                string jibunNen_ = "";
                                if (rowKsyain1_.C28 > 0)
                                {
                                    if (rowKsyain1_.C33 == "平") { jibunNen_ = (rowKsyain1_.C28 <= Table_KKIHON.GetNenbun(D) ? "○" : ""); }
                                    else if (rowKsyain1_.C33 == "令") { jibunNen_ = (rowKsyain1_.C28 <= (Table_KKIHON.GetNenbun(D) - 30) ? "○" : ""); }
                                }
                                row6_.C1107 = jibunNen_;
                                string tsukiNen_ = "";
                                if (row6_.C1107 == "" && rowKsyain1_.C25 > 0)
                                {
                                    if (rowKsyain1_.C32 == "平") { tsukiNen_ = (rowKsyain1_.C25 == Table_KKIHON.GetNenbun(D) ? "○" : ""); }
                                    else if (rowKsyain1_.C32 == "令") { tsukiNen_ = (rowKsyain1_.C25 == (Table_KKIHON.GetNenbun(D) - 30) ? "○" : ""); }
                                }
                                row6_.C1106 = tsukiNen_;
                                if (row6_.C1106 == "○") { row6_.C1307 = rowKsyain1_.C32; }
                                else if (row6_.C1107 == "○") { row6_.C1307 = rowKsyain1_.C33; }
                                else { row6_.C1307 = ""; }
                                if (row6_.C1106 == "○") { row6_.C1109 = rowKsyain1_.C25; }
                                else if (row6_.C1107 == "○") { row6_.C1109 = rowKsyain1_.C28; }
                                else { row6_.C1109 = 0; }
                                if (row6_.C1106 == "○") { row6_.C1110 = rowKsyain1_.C26; }
                                else if (row6_.C1107 == "○") { row6_.C1110 = rowKsyain1_.C29; }
                                else { row6_.C1110 = 0; }
                                if (row6_.C1106 == "○") { row6_.C1111 = rowKsyain1_.C27; }
                                else if (row6_.C1107 == "○") { row6_.C1111 = rowKsyain1_.C30; }
                                else { row6_.C1111 = 0; }
                            }
                            row6_.C1113 = row2_.C402;
                            row6_.C1114 = row2_.C403;
                            row6_.C1115 = row2_.C404;
                            row6_.C1116 = row2_.C405;
                            row6_.C1137 = rowKsyain1_.C23 == 1 ? "○" : "";
                            row6_.C1178 = Utility.RoundDown(row6_.C1178, 2);
                            row6_.C1179 = Utility.GengoNo(row6_.C1305);
                            switch (row6_.C1183)
                            {
                                case "住": row6_.C1184 = "01"; break;
                                case "認": row6_.C1184 = "02"; break;
                                case "増": row6_.C1184 = "03"; break;
                                case "震": row6_.C1184 = "04"; break;
                                case "住(特)": row6_.C1184 = "11"; break;
                                case "認(特)": row6_.C1184 = "12"; break;
                                case "増(特)": row6_.C1184 = "13"; break;
                                default: row6_.C1184 = ""; break;
                            }
                            row6_.C1186 = Utility.GengoNo(row6_.C1306);
                            switch (row6_.C1190)
                            {
                                case "住": row6_.C1191 = "01"; break;
                                case "認": row6_.C1191 = "02"; break;
                                case "増": row6_.C1191 = "03"; break;
                                case "震": row6_.C1191 = "04"; break;
                                case "住(特)": row6_.C1191 = "11"; break;
                                case "認(特)": row6_.C1191 = "12"; break;
                                case "増(特)": row6_.C1191 = "13"; break;
                                default: row6_.C1191 = ""; break;
                            }
                            // false and false: the spouse line needs C401 to be 0 or 1, and the
                            // spouse columns need C1071 or C1073 to be ○.
                            Tekiyoran_eTax(row2_, row6_, false, false, (int)D["X_NENBUN"].I);
                            Tekiyoran_eLTAX(row2_, row6_);
                            for (int j = 0; j <= 8; j++) { row6_["C" + Convert.ToString(1255 + j)] = (object)(((string)row6_["C" + Convert.ToString(1195 + 4 * j)] == "" ? "00" : "01")); }
                        }
                    }
                    // Joins six text parts with Environment.NewLine into C1267 and keeps empty
                    // lines, so an empty C1121 still leaves a blank line between C1120 and C1122.
                    // C1175 and C1176 are the two lines set by Tekiyoran_eTax in this pass.
                    row6_.C1267 = row6_.C1119 + System.Environment.NewLine + row6_.C1120 + System.Environment.NewLine + row6_.C1121 + System.Environment.NewLine + row6_.C1122 + System.Environment.NewLine + row6_.C1175 + System.Environment.NewLine + row6_.C1176;
                    // C1268 is first joined the same way from C1125 and the two lines
                    // Tekiyoran_eLTAX copied, then rebuilt below without empty lines.
                    row6_.C1268 = row6_.C1125 + System.Environment.NewLine + row6_.C1265 + System.Environment.NewLine + row6_.C1266;
                    string[] lineFix_A_ = row6_.C1268.Split(new string[] { System.Environment.NewLine }, StringSplitOptions.None);
                    // Keeps the first part as it is, even when empty, and appends each later
                    // non-empty part, with a line break only when something is already present.
                    // For example, the parts empty, A and empty give A; the parts X, empty and B
                    // give X, a line break and B.
                    for (int li_ = 0; li_ < lineFix_A_.Length; li_++) { if (li_ == 0) { row6_.C1268 = lineFix_A_[li_]; } else { if (lineFix_A_[li_] != "") { row6_.C1268 += (row6_.C1268 == "" ? "" : System.Environment.NewLine) + lineFix_A_[li_]; } } }
                    // C1053 and C1050 are both derived from C1051 through HoteiUtility.
                    row6_.C1053 = HoteiUtility.GetGensenTeiseiKubunText2(row6_.C1051, true);
                    row6_.C1050 = HoteiUtility.GetTeiseikubunName(row6_.C1051, 1);
                    // Era numbers are taken here, after all branches: C1108 from C1307, which the
                    // era selection set; C1112 from C1113, copied from C402; and C1308 from C1309.
                    row6_.C1108 = Utility.GengoNo(row6_.C1307);
                    row6_.C1112 = Utility.GengoNo(row6_.C1113);
                    row6_.C1308 = Utility.GengoNo(row6_.C1309);
                    // C1303 and C1304 copy the string values held in D under the keys
                    // KKIHON_T_3_1_1 and KKIHON_T_3_1_2.
                    row6_.C1303 = D["KKIHON_T_3_1_1"].S;
                    row6_.C1304 = D["KKIHON_T_3_1_2"].S;
                    // EndEdit commits the pending changes on all six rows, including KOBETU1 to
                    // KOBETU5, which this method reads but does not write.
                    row1_.EndEdit();
                    row2_.EndEdit();
                    row3_.EndEdit();
                    row4_.EndEdit();
                    row5_.EndEdit();
                    row6_.EndEdit();
                }
            }
            catch (Exception ex) { throw ex; }
        }

        #endregion public function


        #region ■private function

        //３．計算に必要なデータ
        private int SixteenUnder_FuyoSinzoku(KOBETU2Row row2_)
        {
            // Counts the ten kind columns C449, C469, … C629 that equal 年少, so the result lies
            // between 0 and 10.
            int ret = 0;
            for (int i = 0; i <= 9; i++) { if ((string)row2_["C" + Convert.ToString(449 + 20 * i)] == "年少") { ret++; } }
            return ret;
        }
        /// <summary>
        /// Formats one entry as relation, colon, name and (年少). The result is empty when Name_ is
        /// empty, the colon appears only when Zokugara_ is non-empty, and (年少) appears only when
        /// FuyoKubun_ equals 年少. For example, 太郎, 子 and 年少 give 子:太郎(年少); 太郎, empty and 一般 give 太郎.
        /// </summary>
        private string Tekiyoran(string Name_, string Zokugara_, string FuyoKubun_)
        {
            return string.Format("{0}{1}{2}{3}", Name_ != string.Empty ? Zokugara_ : string.Empty, Name_ != string.Empty ? Zokugara_ != string.Empty ? ":" : string.Empty : string.Empty, Name_ != string.Empty ? Name_ : string.Empty, Name_ != string.Empty ? FuyoKubun_ == "年少" ? "(年少)" : string.Empty : string.Empty);
        }
        /// <summary>
        /// Builds the dependent columns and the two remark lines C1175 and C1176 for one record.
        /// isYoken1_A_ and isYoken2_a_ decide when a spouse entry from C421 opens the first line,
        /// and whether C1076 or C1071 and C1073 gate the spouse columns. The first four entries of
        /// each kind go to fixed column groups. Later ones are numbered (1), (2), … and packed into
        /// the two lines, each at most totalMaxLength_ width units.
        /// </summary>
        private void Tekiyoran_eTax(KOBETU2Row row2_, KOBETU6Row row6_, bool isYoken1_A_, bool isYoken2_a_, int nenbun_)
        {
            // The width budget per line is 92 units: a half-width character counts 1 and any other
            // counts 2, so a line holds 46 full-width or 92 half-width characters.
            int totalMaxLength_ = 92;
            int j = 1, i2_ = 0, i3_ = 0, i5_ = 0, i1_ = 0, i4_ = 0, length_ = 0, length2_ = 0, length3_ = 0, length5_ = 0;
            string s1_ = "", s2_ = "", s3_ = "", s5_ = "";
            // Clears every column this method may write, so entries from an earlier run do not
            // survive; C1290 lies outside all written ranges and is left as it is.
            row6_.C1175 = "";
            row6_.C1176 = "";
            for (int i = 1193; i <= 1252; i++) { row6_["C" + Convert.ToString(i)] = (object)(""); }
            for (int i = 1269; i <= 1302; i++) { if (i != 1290) { row6_["C" + Convert.ToString(i)] = (object)(""); } }
            // i1_ tracks the line state shared by both loops below: 0 nothing written, 1 first
            // line open, 2 second line open, and 3 both lines full, so further overflow entries
            // are skipped.
            if (isYoken1_A_ && isYoken2_a_)
            {
                if (row2_.C430 != "" && row6_.C1071 == "")
                {
                    // The spouse entry is C421 plus (同配), with (非居住者) added when C1500 is ○; its
                    // width seeds length_ for the first line.
                    s1_ = row2_.C1500 == "○" ? row2_.C421 + "(同配)(非居住者)" : row2_.C421 + "(同配)";
                    // Counts 1 for each character that Row.IsHalfWidth accepts and 2 for any
                    // other; for example, (5)山田 measures 3 + 2 + 2 = 7.
                    foreach (var tmp_ in s1_) { length_ += Hand.Fendevio.Lambda.Controls.Row.IsHalfWidth(tmp_.ToString()) ? 1 : 2; }
                    i1_ = 1;
                }
            }
            else if (!isYoken1_A_ && isYoken2_a_)
            {
                // In this case the spouse entry also needs C1092 of at most 380,000.
                if (row2_.C430 != "" && row6_.C1071 == "" && row6_.C1092 <= 380000)
                {
                    s1_ = row2_.C1500 == "○" ? row2_.C421 + "(同配)(非居住者)" : row2_.C421 + "(同配)";
                    foreach (var tmp_ in s1_) { length_ += Hand.Fendevio.Lambda.Controls.Row.IsHalfWidth(tmp_.ToString()) ? 1 : 2; }
                    i1_ = 1;
                }
            }
            else if (row2_.C401 == 0 || row2_.C401 == 1)
            {
                // Reached when isYoken2_a_ is false: here the spouse entry also needs C401 to be 0
                // or 1.
                if (row2_.C430 != "" && row6_.C1071 == "")
                {
                    s1_ = row2_.C1500 == "○" ? row2_.C421 + "(同配)(非居住者)" : row2_.C421 + "(同配)";
                    foreach (var tmp_ in s1_) { length_ += Hand.Fendevio.Lambda.Controls.Row.IsHalfWidth(tmp_.ToString()) ? 1 : 2; }
                    i1_ = 1;
                }
            }
            // The five spouse columns C1193 to C1196 and C1269 copy C1503, C421, C1500, C1502 and
            // C1505. With isYoken2_a_ false they are filled when C1071 or C1073 is ○; otherwise
            // they are filled when C1076 is not 0.
            if (!isYoken2_a_) { if (row6_.C1071 == "○" || row6_.C1073 == "○") { row6_.C1193 = row2_.C1503; row6_.C1194 = row2_.C421; row6_.C1195 = row2_.C1500; row6_.C1196 = row2_.C1502; row6_.C1269 = row2_.C1505; } }
            else
            {
                if (row6_.C1076 != 0)
                {
                    row6_.C1193 = row2_.C1503;
                    row6_.C1194 = row2_.C421;
                    row6_.C1195 = row2_.C1500;
                    row6_.C1196 = row2_.C1502;
                    row6_.C1269 = row2_.C1505;
                }
            }
            // The first pass over the ten slots takes the kinds 老親等, 老人, 一般 and 特定; any other
            // kind, including 年少 and empty text, is skipped here.
            for (int i = 0; i < 10; i++)
            {
                switch ((string)row2_["C" + Convert.ToString(449 + 20 * i)])
                {
                    case "老親等":
                    case "老人":
                    case "一般":
                    case "特定":
                        // The first four such entries fill groups of four columns from C1197 on
                        // (C1197 to C1200 for the first, C1201 to C1204 for the second) plus one
                        // of C1270 to C1273. The values come from C1523, C441, C1520, C1522 and
                        // C1524 of the same slot.
                        if (i5_ < 4)
                        {
                            row6_["C" + Convert.ToString(1197 + 4 * i5_)] = (object)(row2_["C" + Convert.ToString(1523 + 20 * i)]);
                            row6_["C" + Convert.ToString(1198 + 4 * i5_)] = (object)(row2_["C" + Convert.ToString(441 + 20 * i)]);
                            row6_["C" + Convert.ToString(1199 + 4 * i5_)] = (object)(row2_["C" + Convert.ToString(1520 + 20 * i)]);
                            row6_["C" + Convert.ToString(1200 + 4 * i5_)] = (object)(row2_["C" + Convert.ToString(1522 + 20 * i)]);
                            row6_["C" + Convert.ToString(1270 + i5_)] = (object)(row2_["C" + Convert.ToString(1524 + 20 * i)]);
                        }
                        else
                        {
                            // Once both lines are full, the entry is dropped without taking a
                            // number.
                            if (i1_ == 3) { continue; }
                            // The overflow text is the number in parentheses, the name from
                            // C441+20i, and (非居住者) when C1520+20i is ○; its width is counted
                            // afresh.
                            s2_ = string.Concat("(", j, ")", row2_["C" + Convert.ToString(441 + 20 * i)], (string)row2_["C" + Convert.ToString(1520 + 20 * i)] == "○" ? "(非居住者)" : "");
                            length2_ = 0;
                            foreach (var tmp_ in s2_) { length2_ += Hand.Fendevio.Lambda.Controls.Row.IsHalfWidth(tmp_.ToString()) ? 1 : 2; }
                            switch (i1_)
                            {
                                case 0:
                                    // The first overflow entry, when there is no spouse line,
                                    // opens the first line; its number goes to C1229+2·i2_ and its
                                    // name to C1291+i2_.
                                    row6_["C" + Convert.ToString(1229 + 2 * i2_)] = (object)("(" + j + ")");
                                    row6_["C" + Convert.ToString(1291 + i2_)] = (object)(row2_["C" + Convert.ToString(441 + 20 * i)]);
                                    row6_["C" + Convert.ToString(1230 + 2 * i2_)] = (object)(row2_["C" + Convert.ToString(1522 + 20 * i)]);
                                    row6_["C" + Convert.ToString(1278 + i2_)] = (object)(row2_["C" + Convert.ToString(1524 + 20 * i)]);
                                    s1_ = s2_;
                                    length_ = length2_;
                                    i1_ = 1;
                                    break;
                                case 1:
                                    row6_["C" + Convert.ToString(1229 + 2 * i2_)] = (object)("(" + j + ")");
                                    row6_["C" + Convert.ToString(1291 + i2_)] = (object)(row2_["C" + Convert.ToString(441 + 20 * i)]);
                                    row6_["C" + Convert.ToString(1230 + 2 * i2_)] = (object)(row2_["C" + Convert.ToString(1522 + 20 * i)]);
                                    row6_["C" + Convert.ToString(1278 + i2_)] = (object)(row2_["C" + Convert.ToString(1524 + 20 * i)]);
                                    // The entry is joined with one space when the total stays
                                    // within 92; otherwise it opens the second line. For example,
                                    // a first line of width 88 and an entry of width 7 need 96, so
                                    // the entry starts the second line.
                                    if (length_ + length2_ + 1 <= totalMaxLength_) { s1_ += " " + s2_; length_ += length2_ + 1; }
                                    else { s5_ = s2_; length5_ = length2_; i1_ = 2; }
                                    break;
                                // On the second line, an entry that does not fit sets i1_ to 3 and
                                // leaves its columns unwritten, while j and i2_ still advance.
                                case 2:
                                    if (length5_ + length2_ + 1 <= totalMaxLength_)
                                    {
                                        row6_["C" + Convert.ToString(1229 + 2 * i2_)] = (object)("(" + j + ")");
                                        row6_["C" + Convert.ToString(1291 + i2_)] = (object)(row2_["C" + Convert.ToString(441 + 20 * i)]);
                                        row6_["C" + Convert.ToString(1230 + 2 * i2_)] = (object)(row2_["C" + Convert.ToString(1522 + 20 * i)]);
                                        row6_["C" + Convert.ToString(1278 + i2_)] = (object)(row2_["C" + Convert.ToString(1524 + 20 * i)]);
                                        s5_ += " " + s2_;
                                        length5_ += length2_ + 1;
                                    }
                                    else
                                    {
                                        i1_ = 3;
                                    }
                                    break;
                            }
                            j++;
                            i2_++;
                        }
                        i5_++;
                        break;
                    default:
                        break;
                }
            }
            // The second pass takes only 年少 entries, with their own four fixed groups from C1213
            // and C1274 on. It continues the numbering j and the line state left by the first
            // pass, so 年少 entries follow the others in the text.
            for (int i = 0; i < 10; i++)
            {
                if ((string)row2_["C" + Convert.ToString(449 + 20 * i)] == "年少")
                {
                    if (i4_ < 4)
                    {
                        row6_["C" + Convert.ToString(1213 + 4 * i4_)] = (object)(row2_["C" + Convert.ToString(1523 + 20 * i)]);
                        row6_["C" + Convert.ToString(1214 + 4 * i4_)] = (object)(row2_["C" + Convert.ToString(441 + 20 * i)]);
                        row6_["C" + Convert.ToString(1215 + 4 * i4_)] = (object)(row2_["C" + Convert.ToString(1520 + 20 * i)]);
                        row6_["C" + Convert.ToString(1216 + 4 * i4_)] = (object)(row2_["C" + Convert.ToString(1522 + 20 * i)]);
                        row6_["C" + Convert.ToString(1274 + i4_)] = (object)(row2_["C" + Convert.ToString(1524 + 20 * i)]);
                    }
                    else
                    {
                        if (i1_ == 3) { continue; }
                        // The 年少 overflow text adds (年少) after the name; the overflow columns
                        // start at C1241, C1242, C1297 and C1284.
                        s3_ = string.Concat("(", j, ")", row2_["C" + Convert.ToString(441 + 20 * i)], "(年少)", (string)row2_["C" + Convert.ToString(1520 + 20 * i)] == "○" ? "(非居住者)" : "");
                        length3_ = 0;
                        foreach (var tmp_ in s3_) { length3_ += Hand.Fendevio.Lambda.Controls.Row.IsHalfWidth(tmp_.ToString()) ? 1 : 2; }
                        switch (i1_)
                        {
                            case 0:
                                row6_["C" + Convert.ToString(1241 + 2 * i3_)] = (object)("(" + j + ")");
                                row6_["C" + Convert.ToString(1297 + i3_)] = (object)(row2_["C" + Convert.ToString(441 + 20 * i)]);
                                row6_["C" + Convert.ToString(1242 + 2 * i3_)] = (object)(row2_["C" + Convert.ToString(1522 + 20 * i)]);
                                row6_["C" + Convert.ToString(1284 + i3_)] = (object)(row2_["C" + Convert.ToString(1524 + 20 * i)]);
                                s1_ = s3_;
                                length_ = length3_;
                                i1_ = 1;
                                break;
                            case 1:
                                row6_["C" + Convert.ToString(1241 + 2 * i3_)] = (object)("(" + j + ")");
                                row6_["C" + Convert.ToString(1297 + i3_)] = (object)(row2_["C" + Convert.ToString(441 + 20 * i)]);
                                row6_["C" + Convert.ToString(1242 + 2 * i3_)] = (object)(row2_["C" + Convert.ToString(1522 + 20 * i)]);
                                row6_["C" + Convert.ToString(1284 + i3_)] = (object)(row2_["C" + Convert.ToString(1524 + 20 * i)]);
                                if (length_ + length3_ + 1 <= totalMaxLength_) { s1_ += " " + s3_; length_ += length3_ + 1; }
                                else { s5_ = s3_; length5_ = length3_; i1_ = 2; }
                                break;
                            case 2:
                                if (length5_ + length3_ + 1 <= totalMaxLength_)
                                {
                                    row6_["C" + Convert.ToString(1241 + 2 * i3_)] = (object)("(" + j + ")");
                                    row6_["C" + Convert.ToString(1297 + i3_)] = (object)(row2_["C" + Convert.ToString(441 + 20 * i)]);
                                    row6_["C" + Convert.ToString(1242 + 2 * i3_)] = (object)(row2_["C" + Convert.ToString(1522 + 20 * i)]);
                                    row6_["C" + Convert.ToString(1284 + i3_)] = (object)(row2_["C" + Convert.ToString(1524 + 20 * i)]);
                                    s5_ += " " + s3_;
                                    length5_ += length3_ + 1;
                                }
                                else
                                {
                                    i1_ = 3;
                                }
                                break;
                        }
                        j++;
                        i3_++;
                    }
                    i4_++;
                }
            }
            // C1175 receives the first line and C1176 the second; either is empty when nothing was
            // placed on it.
            row6_.C1175 = s1_;
            row6_.C1176 = s5_;
        }
        private void Tekiyoran_eLTAX(KOBETU2Row row2_, KOBETU6Row row6_)
        {
            // Copies the two lines built by Tekiyoran_eTax, so it yields current text only when
            // called after it, as each branch of Calculate does.
            row6_.C1265 = row6_.C1175;
            row6_.C1266 = row6_.C1176;
        }

        #endregion private function


        #region ■object

        private Hand.Fendevio.Lambda.Controls.Row rowTemp = new Hand.Fendevio.Lambda.Controls.Row();
        private Hand.Fendevio.Lambda.Controls.Cell cellTemp = new Hand.Fendevio.Lambda.Controls.Cell();

        #endregion object
    }
}
