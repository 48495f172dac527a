/*
 * Configures how one form prints. PrintGHOTEI passes its id and DataManager to PrintClass and
 * registers a single DrawGHOTEI, bound to "HoteiPrn30.dll", as its draw class. DrawGHOTEI hooks
 * two base-class events. Zero answers per field name with a flag for the zero case, by testing
 * partner values in the DataManager. JyokenPrint rewrites the text, visibility, position and font
 * of each output record. Both handlers look values up by field-name strings, so those names are
 * the contract between them and the data. Personal-number masking goes through an override that
 * delegates to HoteiUtility.
 */
using System;

using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hotei30 {

    #region PrintGHOTEI

    /// <summary>
    /// PrintGHOTEI の概略説明です。
    /// </summary>
    internal class PrintGHOTEI : PrintClass {

        #region コンストラクタ・デストラクタ

        /// <summary>
        /// Passes id_ and dm_ to PrintClass, then adds one DrawGHOTEI to drawClasses for the same
        /// id and DataManager. The drawer receives "HoteiPrn30.dll" as its print dll name, so
        /// changing that name means editing this literal.
        /// </summary>
        public PrintGHOTEI(string id_, DataManager dm_)
            : base(id_, dm_) {
            drawClasses.Add(new DrawGHOTEI(id_, "HoteiPrn30.dll", dm_));
        }

        #endregion

        #region DrawGHOTEI

        /// <summary>
        /// GHOTEIのframe上に文字描画を行うクラス
        /// </summary>
        public class DrawGHOTEI : COMMONGOKEIH {

            #region コンストラクタ・デストラクタ

            /// <summary>
            /// Forwards all three arguments to COMMONGOKEIH, then subscribes this instance's
            /// handlers to two base events. Nothing else in this file calls Zero or JyokenPrint, so
            /// these two lines are what make them run.
            /// </summary>
            public DrawGHOTEI(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_) {
                // JyokenPrint receives each OutRecClass by ref. Its changes to Text, Range, Font
                // and IsPrint are therefore visible to whoever raises onJudgeJyoken.
                onJudgeJyoken += new judgeJyoken(JyokenPrint);
                // Zero is raised through onJyokenZero, and its bool result is returned to the
                // raiser.
                onJyokenZero += new JyokenZero(Zero);
            }

            #endregion
            #region 条件印刷

            /// <summary>
            /// 指定されたFieldがゼロ時に何もしないかを戻す
            /// </summary>
            /// <param name="fieldname_"></param>
            /// <param name="dm_"></param>
            /// <param name="recno_"></param>
            /// <returns></returns>
            private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_) {
                // Starts false. Any field name not listed in the switch, and any listed field
                // whose partner check fails, yields false.
                bool nonPrint = false;

                // Dispatches on the field's full name. Each case reads the C value of one or two
                // partner fields from dm_ and sets nonPrint only when they are nonzero. Example:
                // for GHOTEI_T_2_1_2, a C of 3 in GHOTEI_T_2_1_1 returns true, while 0 returns
                // false. Partners are not always the preceding item: GHOTEI_T_2_1_7 checks
                // GHOTEI_T_2_1_1, and GHOTEI_T_2_1_8 and GHOTEI_T_2_1_9 both check GHOTEI_T_2_1_3.
                switch (fieldname_.ToString()) {

                    case "GHOTEI_T_2_1_2":
                        if (dm_["GHOTEI_T_2_1_1"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_2_1_4":
                        if (dm_["GHOTEI_T_2_1_3"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_2_1_6":
                        if (dm_["GHOTEI_T_2_1_5"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_2_1_7":
                        if (dm_["GHOTEI_T_2_1_1"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_2_1_8":
                        if (dm_["GHOTEI_T_2_1_3"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_2_1_9":
                        if (dm_["GHOTEI_T_2_1_3"].C != 0) nonPrint = true;
                        break;

                    // This group's mapping is not sequential. Items 3, 5 and 6 depend on
                    // GHOTEI_T_3_1_2, and item 4 depends on GHOTEI_T_3_1_1.
                    case "GHOTEI_T_3_1_3":
                        if (dm_["GHOTEI_T_3_1_2"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_3_1_4":
                        if (dm_["GHOTEI_T_3_1_1"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_3_1_5":
                        if (dm_["GHOTEI_T_3_1_2"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_3_1_6":
                        if (dm_["GHOTEI_T_3_1_2"].C != 0) nonPrint = true;
                        break;

                    // Each GHOTEI_T_4_4_n pairs with GHOTEI_T_4_3_n for n from 1 to 9. The _10
                    // item is handled in the next group and pairs with GHOTEI_T_4_3_9 instead.
                    case "GHOTEI_T_4_4_1":
                        if (dm_["GHOTEI_T_4_3_1"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_4_4_2":
                        if (dm_["GHOTEI_T_4_3_2"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_4_4_3":
                        if (dm_["GHOTEI_T_4_3_3"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_4_4_4":
                        if (dm_["GHOTEI_T_4_3_4"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_4_4_5":
                        if (dm_["GHOTEI_T_4_3_5"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_4_4_6":
                        if (dm_["GHOTEI_T_4_3_6"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_4_4_7":
                        if (dm_["GHOTEI_T_4_3_7"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_4_4_8":
                        if (dm_["GHOTEI_T_4_3_8"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_4_4_9":
                        if (dm_["GHOTEI_T_4_3_9"].C != 0) nonPrint = true;
                        break;

                    // The _10 items of rows 1 to 3 pair with the _9 item of their own row, and
                    // GHOTEI_T_4_4_10 also reads GHOTEI_T_4_3_9. GHOTEI_T_4_5_3 depends on
                    // GHOTEI_T_4_5_2.
                    case "GHOTEI_T_4_1_10":
                        if (dm_["GHOTEI_T_4_1_9"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_4_2_10":
                        if (dm_["GHOTEI_T_4_2_9"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_4_3_10":
                        if (dm_["GHOTEI_T_4_3_9"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_4_4_10":
                        if (dm_["GHOTEI_T_4_3_9"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_4_5_3":
                        if (dm_["GHOTEI_T_4_5_2"].C != 0) nonPrint = true;
                        break;

                    case "GHOTEI_T_5_1_3":
                        if (dm_["GHOTEI_T_5_1_1"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_5_1_4":
                        if (dm_["GHOTEI_T_5_1_2"].C != 0) nonPrint = true;
                        break;

                    case "GHOTEI_T_6_1_3":
                        if (dm_["GHOTEI_T_6_1_1"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_6_1_4":
                        if (dm_["GHOTEI_T_6_1_2"].C != 0) nonPrint = true;
                        break;

                    case "GHOTEI_T_7_1_3":
                        if (dm_["GHOTEI_T_7_1_1"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_7_1_4":
                        if (dm_["GHOTEI_T_7_1_2"].C != 0) nonPrint = true;
                        break;

                    // Stacked case labels share one test. Three items depend on GHOTEI_T_12_1_3,
                    // one on GHOTEI_T_12_1_5, and two on GHOTEI_T_12_1_8.
                    case "GHOTEI_T_12_1_1":
                    case "GHOTEI_T_12_1_2":
                    case "GHOTEI_T_12_1_4":
                        if (dm_["GHOTEI_T_12_1_3"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_12_1_6":
                        if (dm_["GHOTEI_T_12_1_5"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_12_1_7":
                    case "GHOTEI_T_12_1_9":
                        if (dm_["GHOTEI_T_12_1_8"].C != 0) nonPrint = true;
                        break;

                    // Uses the same shared-label layout as group 12: one pair of items depends on
                    // GHOTEI_T_13_1_2 and the other on GHOTEI_T_13_1_5.
                    case "GHOTEI_T_13_1_1":
                    case "GHOTEI_T_13_1_3":
                        if (dm_["GHOTEI_T_13_1_2"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_13_1_4":
                    case "GHOTEI_T_13_1_6":
                        if (dm_["GHOTEI_T_13_1_5"].C != 0) nonPrint = true;
                        break;

                    // Both partners must be nonzero here: GHOTEI_T_14_1_n needs GHOTEI_T_4_1_n and
                    // GHOTEI_T_14_3_n. Because of &&, the second lookup is skipped when the first
                    // C is 0, and the result stays false. Example: 4_1_1 = 2 with 14_3_1 = 0 gives
                    // false, while 2 and 2 gives true.
                    case "GHOTEI_T_14_1_1":
                        if (dm_["GHOTEI_T_4_1_1"].C != 0 && dm_["GHOTEI_T_14_3_1"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_14_1_2":
                        if (dm_["GHOTEI_T_4_1_2"].C != 0 && dm_["GHOTEI_T_14_3_2"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_14_1_3":
                        if (dm_["GHOTEI_T_4_1_3"].C != 0 && dm_["GHOTEI_T_14_3_3"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_14_1_4":
                        if (dm_["GHOTEI_T_4_1_4"].C != 0 && dm_["GHOTEI_T_14_3_4"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_14_1_5":
                        if (dm_["GHOTEI_T_4_1_5"].C != 0 && dm_["GHOTEI_T_14_3_5"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_14_1_6":
                        if (dm_["GHOTEI_T_4_1_6"].C != 0 && dm_["GHOTEI_T_14_3_6"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_14_1_7":
                        if (dm_["GHOTEI_T_4_1_7"].C != 0 && dm_["GHOTEI_T_14_3_7"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_14_1_8":
                        if (dm_["GHOTEI_T_4_1_8"].C != 0 && dm_["GHOTEI_T_14_3_8"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_14_1_9":
                        if (dm_["GHOTEI_T_4_1_9"].C != 0 && dm_["GHOTEI_T_14_3_9"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_14_1_10":
                        if (dm_["GHOTEI_T_4_1_10"].C != 0 && dm_["GHOTEI_T_14_3_10"].C != 0) nonPrint = true;
                        break;

                    // Row 2 repeats the two-partner rule. It reads GHOTEI_T_4_2_n together with
                    // the same GHOTEI_T_14_3_n that row 1 uses.
                    case "GHOTEI_T_14_2_1":
                        if (dm_["GHOTEI_T_4_2_1"].C != 0 && dm_["GHOTEI_T_14_3_1"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_14_2_2":
                        if (dm_["GHOTEI_T_4_2_2"].C != 0 && dm_["GHOTEI_T_14_3_2"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_14_2_3":
                        if (dm_["GHOTEI_T_4_2_3"].C != 0 && dm_["GHOTEI_T_14_3_3"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_14_2_4":
                        if (dm_["GHOTEI_T_4_2_4"].C != 0 && dm_["GHOTEI_T_14_3_4"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_14_2_5":
                        if (dm_["GHOTEI_T_4_2_5"].C != 0 && dm_["GHOTEI_T_14_3_5"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_14_2_6":
                        if (dm_["GHOTEI_T_4_2_6"].C != 0 && dm_["GHOTEI_T_14_3_6"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_14_2_7":
                        if (dm_["GHOTEI_T_4_2_7"].C != 0 && dm_["GHOTEI_T_14_3_7"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_14_2_8":
                        if (dm_["GHOTEI_T_4_2_8"].C != 0 && dm_["GHOTEI_T_14_3_8"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_14_2_9":
                        if (dm_["GHOTEI_T_4_2_9"].C != 0 && dm_["GHOTEI_T_14_3_9"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_14_2_10":
                        if (dm_["GHOTEI_T_4_2_10"].C != 0 && dm_["GHOTEI_T_14_3_10"].C != 0) nonPrint = true;
                        break;

                    // Row 4 depends only on GHOTEI_T_14_3_n. It returns true whenever that item is
                    // nonzero, whatever the GHOTEI_T_4_ values are.
                    case "GHOTEI_T_14_4_1":
                        if (dm_["GHOTEI_T_14_3_1"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_14_4_2":
                        if (dm_["GHOTEI_T_14_3_2"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_14_4_3":
                        if (dm_["GHOTEI_T_14_3_3"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_14_4_4":
                        if (dm_["GHOTEI_T_14_3_4"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_14_4_5":
                        if (dm_["GHOTEI_T_14_3_5"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_14_4_6":
                        if (dm_["GHOTEI_T_14_3_6"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_14_4_7":
                        if (dm_["GHOTEI_T_14_3_7"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_14_4_8":
                        if (dm_["GHOTEI_T_14_3_8"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_14_4_9":
                        if (dm_["GHOTEI_T_14_3_9"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_14_4_10":
                        if (dm_["GHOTEI_T_14_3_10"].C != 0) nonPrint = true;
                        break;

                    // Items _1 and _3 of row 5 share one test on GHOTEI_T_14_5_2.
                    case "GHOTEI_T_14_5_1":
                    case "GHOTEI_T_14_5_3":
                        if (dm_["GHOTEI_T_14_5_2"].C != 0) nonPrint = true;
                        break;

                    // In groups 15 to 17 the partner is the following item rather than the
                    // preceding one: _1 checks _2, and _3 checks _4.
                    case "GHOTEI_T_15_1_1":
                        if (dm_["GHOTEI_T_15_1_2"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_15_1_3":
                        if (dm_["GHOTEI_T_15_1_4"].C != 0) nonPrint = true;
                        break;

                    case "GHOTEI_T_16_1_1":
                        if (dm_["GHOTEI_T_16_1_2"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_16_1_3":
                        if (dm_["GHOTEI_T_16_1_4"].C != 0) nonPrint = true;
                        break;

                    case "GHOTEI_T_17_1_1":
                        if (dm_["GHOTEI_T_17_1_2"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_17_1_3":
                        if (dm_["GHOTEI_T_17_1_4"].C != 0) nonPrint = true;
                        break;

                    // Group 22 uses the preceding-item pattern for _2, _4, _6 and _9. Its other
                    // items have no case and return false.
                    case "GHOTEI_T_22_1_2":
                        if (dm_["GHOTEI_T_22_1_1"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_22_1_4":
                        if (dm_["GHOTEI_T_22_1_3"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_22_1_6":
                        if (dm_["GHOTEI_T_22_1_5"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_22_1_9":
                        if (dm_["GHOTEI_T_22_1_8"].C != 0) nonPrint = true;
                        break;

                    case "GHOTEI_T_23_1_3":
                        if (dm_["GHOTEI_T_23_1_2"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_23_1_6":
                        if (dm_["GHOTEI_T_23_1_5"].C != 0) nonPrint = true;
                        break;

                    // Group 24 mirrors rows 4 and 5 of group 4, except that GHOTEI_T_24_4_10 pairs
                    // with GHOTEI_T_24_3_10 rather than with the _9 item.
                    case "GHOTEI_T_24_4_1":
                        if (dm_["GHOTEI_T_24_3_1"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_24_4_2":
                        if (dm_["GHOTEI_T_24_3_2"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_24_4_3":
                        if (dm_["GHOTEI_T_24_3_3"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_24_4_4":
                        if (dm_["GHOTEI_T_24_3_4"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_24_4_5":
                        if (dm_["GHOTEI_T_24_3_5"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_24_4_6":
                        if (dm_["GHOTEI_T_24_3_6"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_24_4_7":
                        if (dm_["GHOTEI_T_24_3_7"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_24_4_8":
                        if (dm_["GHOTEI_T_24_3_8"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_24_4_9":
                        if (dm_["GHOTEI_T_24_3_9"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_24_4_10":
                        if (dm_["GHOTEI_T_24_3_10"].C != 0) nonPrint = true;
                        break;

                    case "GHOTEI_T_24_5_3":
                        if (dm_["GHOTEI_T_24_5_2"].C != 0) nonPrint = true;
                        break;

                    // Groups 32 and 33 use the same shared-label layout, with the same item
                    // positions, as groups 12 and 13.
                    case "GHOTEI_T_32_1_1":
                    case "GHOTEI_T_32_1_2":
                    case "GHOTEI_T_32_1_4":
                        if (dm_["GHOTEI_T_32_1_3"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_32_1_6":
                        if (dm_["GHOTEI_T_32_1_5"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_32_1_7":
                    case "GHOTEI_T_32_1_9":
                        if (dm_["GHOTEI_T_32_1_8"].C != 0) nonPrint = true;
                        break;

                    case "GHOTEI_T_33_1_1":
                    case "GHOTEI_T_33_1_3":
                        if (dm_["GHOTEI_T_33_1_2"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_33_1_4":
                    case "GHOTEI_T_33_1_6":
                        if (dm_["GHOTEI_T_33_1_5"].C != 0) nonPrint = true;
                        break;

                    // Rows 1 and 2 of group 34 follow the two-partner rule of group 14. The first
                    // partner is again a GHOTEI_T_4_ item rather than a GHOTEI_T_34_ one, so
                    // groups 14 and 34 read the same first partners.
                    case "GHOTEI_T_34_1_1":
                        if (dm_["GHOTEI_T_4_1_1"].C != 0 && dm_["GHOTEI_T_34_3_1"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_34_1_2":
                        if (dm_["GHOTEI_T_4_1_2"].C != 0 && dm_["GHOTEI_T_34_3_2"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_34_1_3":
                        if (dm_["GHOTEI_T_4_1_3"].C != 0 && dm_["GHOTEI_T_34_3_3"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_34_1_4":
                        if (dm_["GHOTEI_T_4_1_4"].C != 0 && dm_["GHOTEI_T_34_3_4"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_34_1_5":
                        if (dm_["GHOTEI_T_4_1_5"].C != 0 && dm_["GHOTEI_T_34_3_5"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_34_1_6":
                        if (dm_["GHOTEI_T_4_1_6"].C != 0 && dm_["GHOTEI_T_34_3_6"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_34_1_7":
                        if (dm_["GHOTEI_T_4_1_7"].C != 0 && dm_["GHOTEI_T_34_3_7"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_34_1_8":
                        if (dm_["GHOTEI_T_4_1_8"].C != 0 && dm_["GHOTEI_T_34_3_8"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_34_1_9":
                        if (dm_["GHOTEI_T_4_1_9"].C != 0 && dm_["GHOTEI_T_34_3_9"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_34_1_10":
                        if (dm_["GHOTEI_T_4_1_10"].C != 0 && dm_["GHOTEI_T_34_3_10"].C != 0) nonPrint = true;
                        break;

                    case "GHOTEI_T_34_2_1":
                        if (dm_["GHOTEI_T_4_2_1"].C != 0 && dm_["GHOTEI_T_34_3_1"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_34_2_2":
                        if (dm_["GHOTEI_T_4_2_2"].C != 0 && dm_["GHOTEI_T_34_3_2"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_34_2_3":
                        if (dm_["GHOTEI_T_4_2_3"].C != 0 && dm_["GHOTEI_T_34_3_3"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_34_2_4":
                        if (dm_["GHOTEI_T_4_2_4"].C != 0 && dm_["GHOTEI_T_34_3_4"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_34_2_5":
                        if (dm_["GHOTEI_T_4_2_5"].C != 0 && dm_["GHOTEI_T_34_3_5"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_34_2_6":
                        if (dm_["GHOTEI_T_4_2_6"].C != 0 && dm_["GHOTEI_T_34_3_6"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_34_2_7":
                        if (dm_["GHOTEI_T_4_2_7"].C != 0 && dm_["GHOTEI_T_34_3_7"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_34_2_8":
                        if (dm_["GHOTEI_T_4_2_8"].C != 0 && dm_["GHOTEI_T_34_3_8"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_34_2_9":
                        if (dm_["GHOTEI_T_4_2_9"].C != 0 && dm_["GHOTEI_T_34_3_9"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_34_2_10":
                        if (dm_["GHOTEI_T_4_2_10"].C != 0 && dm_["GHOTEI_T_34_3_10"].C != 0) nonPrint = true;
                        break;

                    // Row 4 of group 34 depends only on GHOTEI_T_34_3_n, just as row 4 of group 14
                    // depends on GHOTEI_T_14_3_n.
                    case "GHOTEI_T_34_4_1":
                        if (dm_["GHOTEI_T_34_3_1"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_34_4_2":
                        if (dm_["GHOTEI_T_34_3_2"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_34_4_3":
                        if (dm_["GHOTEI_T_34_3_3"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_34_4_4":
                        if (dm_["GHOTEI_T_34_3_4"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_34_4_5":
                        if (dm_["GHOTEI_T_34_3_5"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_34_4_6":
                        if (dm_["GHOTEI_T_34_3_6"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_34_4_7":
                        if (dm_["GHOTEI_T_34_3_7"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_34_4_8":
                        if (dm_["GHOTEI_T_34_3_8"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_34_4_9":
                        if (dm_["GHOTEI_T_34_3_9"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_34_4_10":
                        if (dm_["GHOTEI_T_34_3_10"].C != 0) nonPrint = true;
                        break;

                    // Items _1 and _3 of row 5 share one test on GHOTEI_T_34_5_2.
                    case "GHOTEI_T_34_5_1":
                    case "GHOTEI_T_34_5_3":
                        if (dm_["GHOTEI_T_34_5_2"].C != 0) nonPrint = true;
                        break;

                    // Groups 35 to 37 use the following-item pattern of groups 15 to 17.
                    case "GHOTEI_T_35_1_1":
                        if (dm_["GHOTEI_T_35_1_2"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_35_1_3":
                        if (dm_["GHOTEI_T_35_1_4"].C != 0) nonPrint = true;
                        break;

                    case "GHOTEI_T_36_1_1":
                        if (dm_["GHOTEI_T_36_1_2"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_36_1_3":
                        if (dm_["GHOTEI_T_36_1_4"].C != 0) nonPrint = true;
                        break;

                    case "GHOTEI_T_37_1_1":
                        if (dm_["GHOTEI_T_37_1_2"].C != 0) nonPrint = true;
                        break;
                    case "GHOTEI_T_37_1_3":
                        if (dm_["GHOTEI_T_37_1_4"].C != 0) nonPrint = true;
                        break;
                }
                // Only the flag is returned and dm_ is only read. Repeated calls for the same
                // field therefore give the same answer while the data is unchanged.
                return nonPrint;
            }

            /// <summary>
            /// 条件印刷
            /// </summary>
            /// <param name="outrec_"></param>
            /// <param name="dm_"></param>
            /// <param name="recno_"></param>
            private void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_) {
                // str collects the mapped code in the two lookup cases below. It starts empty, so
                // an unmatched value writes an empty string into Text[0].
                string str = string.Empty;

                // A record whose 個別判定要素 equals "DrawClass初期設定" calls Hantei before the field
                // switch runs, within the same call. Records without this marker skip it.
                if (outrec_.Jyoken.個別判定要素 == "DrawClass初期設定") {
                    Hantei();
                }

                // Each case changes the record in place. Field names that are not listed leave the
                // record exactly as the caller built it.
                switch (outrec_.FieldName.ToString()) {
                    case "X_ZEIRISHINumber":
                        // Replaces Text[0] with the result of HoteiUtility.ZeimushoNumber applied
                        // to the current text with the arguments 6 and true.
                        outrec_.Text[0] = HoteiUtility.ZeimushoNumber(outrec_.Text[0], 6, true);
                        break;

                    case "X_ZEIMUSHOzeimushoNUM":
                    case "X_SEIRIBANGO":
                        string value = Microsoft.VisualBasic.Strings.StrConv(outrec_.Text[0].Replace("　", "  "), Microsoft.VisualBasic.VbStrConv.Narrow, 0);
                        // Right-pads to 固定桁数 for a fixed width. If 固定桁数 is 8, "12  3" becomes "12
                        // 3   ". PadRight never truncates, so a longer value stays as it is.
                        outrec_.Text[0] = value.PadRight(outrec_.OutFormat.固定桁数);
                        break;

                    case "GHOTEI_T_1_1_8":
                    case "GHOTEI_T_11_1_8":
                    case "GHOTEI_T_21_1_8":
                    case "GHOTEI_T_31_1_8":
                        // The match uses the record's data value S from dm_, not outrec_.Text[0],
                        // so formatting already applied to Text[0] does not matter. Matching is
                        // exact, including the full-width space inside each label. Each label maps
                        // to a full-width digit from "１" to "４".
                        switch (dm_[outrec_.FieldName.ToString()].S) {
                            case "新　規":      //新規
                                str = "１";
                                break;
                            case "追　加":      //追加
                                str = "２";
                                break;
                            case "訂　正":      //訂正
                                str = "３";
                                break;
                            case "無　効":      //無効
                                str = "４";
                                break;
                        }
                        // Text[0] is assigned even when nothing matched, so an unknown value
                        // prints as blank rather than as the original label.
                        outrec_.Text[0] = str;
                        break;

                    case "GHOTEI_T_1_1_9":
                    case "GHOTEI_T_1_1_10":
                    case "GHOTEI_T_1_1_11":
                    case "GHOTEI_T_1_1_12":
                    case "GHOTEI_T_1_1_13":
                    case "GHOTEI_T_1_1_14":
                    case "GHOTEI_T_11_1_9":
                    case "GHOTEI_T_11_1_10":
                    case "GHOTEI_T_11_1_11":
                    case "GHOTEI_T_11_1_12":
                    case "GHOTEI_T_11_1_13":
                    case "GHOTEI_T_11_1_14":
                    case "GHOTEI_T_21_1_9":
                    case "GHOTEI_T_21_1_10":
                    case "GHOTEI_T_21_1_11":
                    case "GHOTEI_T_21_1_12":
                    case "GHOTEI_T_21_1_13":
                    case "GHOTEI_T_21_1_14":
                    case "GHOTEI_T_31_1_9":
                    case "GHOTEI_T_31_1_10":
                    case "GHOTEI_T_31_1_11":
                    case "GHOTEI_T_31_1_12":
                    case "GHOTEI_T_31_1_13":
                    case "GHOTEI_T_31_1_14":
                        // Maps each label to a two-digit code. Both half-width and full-width
                        // spellings are accepted for FD, MO, CD and DVD. "電子" gives 14 and "書面"
                        // gives 30. An unmatched value, such as lower-case "cd", leaves str empty.
                        switch (dm_[outrec_.FieldName.ToString()].S) {
                            case "電子":
                                str = "14";
                                break;
                            case "FD":
                            case "ＦＤ":
                                str = "15";
                                break;
                            case "MO":
                            case "ＭＯ":
                                str = "16";
                                break;
                            case "CD":
                            case "ＣＤ":
                                str = "17";
                                break;
                            case "DVD":
                            case "ＤＶＤ":
                                str = "18";
                                break;
                            case "書面":
                                str = "30";
                                break;
                            case "他":
                                str = "99";
                                break;
                        }
                        outrec_.Text[0] = str;
                        break;

                    case "GHOTEI_T_7_2_1":
                    case "GHOTEI_T_17_2_1":
                    case "GHOTEI_T_27_2_1":
                    case "GHOTEI_T_37_2_1":
                        // Builds the partner key from the record's 要素１: if 要素１ is 17, the key is
                        // GHOTEI_T_17_2_2. Its S value is then read from dm_.
                        string second = dm_[string.Format("GHOTEI_T_{0}_2_2", outrec_.FieldName.要素１)].S;
                        // There are three outcomes. If the own text is empty, the partner value is
                        // shown alone. If both have values, two lines print. If the own text has a
                        // value and the partner is empty, the record is left unchanged.
                        if (outrec_.Text[0] == string.Empty) {
                            outrec_.Text[0] = second;
                        }else if (second != string.Empty) {
                            // A new two-element array replaces Text so the record carries two
                            // lines. Text[0] is refilled from dm_, not from the existing text, so
                            // earlier changes to it are dropped.
                            outrec_.Text = new string[2];
                            outrec_.Text[0] = dm_[outrec_.FieldName.ToString()].S;
                            outrec_.Text[1] = second;
                        }
                        break;

                    case "X_ZEIRISHIJIMUSYONM":
                        // Visibility follows isZeirishiJimushoPrint, which this method reads but
                        // does not set.
                        outrec_.IsPrint = isZeirishiJimushoPrint;
                        break;

                    case "X_ZEIRISHIKATAGAKI":
                        // X_ZEIRISHIKATAGAKI, X_ZEIRISHINM and X_ZEIRISHITYOKUSETUZYUNIN share one
                        // layout scheme. Each field's X depends on which of the others are empty.
                        // When isZeirishiJimushoPrint is false, every branch also lowers Y by 1.5.
                        // All lookups go through this.DataManager rather than the dm_ argument.
                        outrec_.IsPrint = isZeirishiPrint;
                        // When isZeirishiJimushoPrint is true, only X moves, to 113, and only when
                        // X_ZEIRISHITYOKUSETUZYUNIN is empty. Otherwise the range is kept.
                        if (isZeirishiJimushoPrint) {
                            if (this.DataManager["X_ZEIRISHITYOKUSETUZYUNIN"].S == string.Empty) {
                                // A new RectangleF is built with only X replaced. Y, Width and
                                // Height are copied from the current Range.
                                outrec_.Range = new System.Drawing.RectangleF(113f, outrec_.Range.Y, outrec_.Range.Width, outrec_.Range.Height);
                            }
                        } else {
                            if (this.DataManager["X_ZEIRISHITYOKUSETUZYUNIN"].S == string.Empty) {
                                // If X_ZEIRISHITYOKUSETUZYUNIN is empty, X becomes 113, Y drops by
                                // 1.5, and the font shrinks to 2.8 in the same family. A new Font
                                // is created because a Font's size cannot be changed after
                                // construction.
                                outrec_.Range = new System.Drawing.RectangleF(113f, outrec_.Range.Y - 1.5f, outrec_.Range.Width, outrec_.Range.Height);
                                outrec_.Font = new System.Drawing.Font(outrec_.Font.FontFamily, 2.8f);
                            } else {
                                // Otherwise X is kept and only Y is lowered by 1.5.
                                outrec_.Range = new System.Drawing.RectangleF(outrec_.Range.X, outrec_.Range.Y - 1.5f, outrec_.Range.Width, outrec_.Range.Height);
                            }
                        }
                        break;

                    case "X_ZEIRISHINM":
                        // X comes from two checks. It is 113 when X_ZEIRISHIKATAGAKI is empty, and
                        // 130 when that has a value but X_ZEIRISHITYOKUSETUZYUNIN is empty. When
                        // both have values, X is unchanged.
                        outrec_.IsPrint = isZeirishiPrint;
                        if (isZeirishiJimushoPrint) {
                            if (this.DataManager["X_ZEIRISHIKATAGAKI"].S == string.Empty) {
                                outrec_.Range = new System.Drawing.RectangleF(113f, outrec_.Range.Y, outrec_.Range.Width, outrec_.Range.Height);
                            } else {
                                if (this.DataManager["X_ZEIRISHITYOKUSETUZYUNIN"].S == string.Empty) {
                                    outrec_.Range = new System.Drawing.RectangleF(130f, outrec_.Range.Y, outrec_.Range.Width, outrec_.Range.Height);
                                }
                            }
                        } else {
                            // Makes the same X choices and adds the 1.5 Y shift. The font drops to
                            // 3.5 whenever X is moved, and stays as it is when both neighbours
                            // have values.
                            if (this.DataManager["X_ZEIRISHIKATAGAKI"].S == string.Empty) {
                                outrec_.Range = new System.Drawing.RectangleF(113f, outrec_.Range.Y - 1.5f, outrec_.Range.Width, outrec_.Range.Height);
                                outrec_.Font = new System.Drawing.Font(outrec_.Font.FontFamily, 3.5f);
                            } else {
                                if (this.DataManager["X_ZEIRISHITYOKUSETUZYUNIN"].S == string.Empty) {
                                    outrec_.Range = new System.Drawing.RectangleF(130f, outrec_.Range.Y - 1.5f, outrec_.Range.Width, outrec_.Range.Height);
                                    outrec_.Font = new System.Drawing.Font(outrec_.Font.FontFamily, 3.5f);
                                } else {
                                    outrec_.Range = new System.Drawing.RectangleF(outrec_.Range.X, outrec_.Range.Y - 1.5f, outrec_.Range.Width, outrec_.Range.Height);
                                }
                            }
                        }
                        break;

                    case "X_ZEIRISHITYOKUSETUZYUNIN":
                        // The field moves only when X_ZEIRISHIKATAGAKI is empty. In the first
                        // branch it goes to X 139. In the second it goes to X 144, with the Y
                        // shift of 1.5 and a 2.8 font; otherwise only Y changes.
                        outrec_.IsPrint = isZeirishiPrint;
                        if (isZeirishiJimushoPrint) {
                            if (this.DataManager["X_ZEIRISHIKATAGAKI"].S == string.Empty) {
                                outrec_.Range = new System.Drawing.RectangleF(139f, outrec_.Range.Y, outrec_.Range.Width, outrec_.Range.Height);
                            }
                        } else {
                            if (this.DataManager["X_ZEIRISHIKATAGAKI"].S == string.Empty) {
                                outrec_.Range = new System.Drawing.RectangleF(144f, outrec_.Range.Y - 1.5f, outrec_.Range.Width, outrec_.Range.Height);
                                outrec_.Font = new System.Drawing.Font(outrec_.Font.FontFamily, 2.8f);
                            } else {
                                outrec_.Range = new System.Drawing.RectangleF(outrec_.Range.X, outrec_.Range.Y - 1.5f, outrec_.Range.Width, outrec_.Range.Height);
                            }
                        }
                        break;

                    case "X_ZEIRISHITELtel1":
                    case "X_ZEIRISHITELtel2":
                    case "X_ZEIRISHITELtel3":
                        // All three phone parts read one flag, so they print or hide together.
                        outrec_.IsPrint = isZeirishiTelPrint;
                        break;

                    case "X_OHTOSYANM":
                        // Only the size changes, to 3.5. The family is kept from the current font.
                        outrec_.Font = new System.Drawing.Font(outrec_.Font.FontFamily, 3.5f);
                        break;

                    case "X_NENBUN":
                        // 元号印刷判定
                        outrec_.IsPrint = IsNenbun == true ? false : true;
                        if (outrec_.IsPrint == true) {
                            // Values up to 30 print as they are. 31 prints as 31 when the PRINT28
                            // setting is 0, and as 1 otherwise. Larger values print minus 30, so
                            // 32 gives 2. Math.Abs drops the sign of a negative value, so -4 gives
                            // 4.
                            if (dm_["X_NENBUN"].I <= 30) {
                                outrec_.Text[0] = string.Format(outrec_.OutFormat.FormatString, Math.Abs(dm_["X_NENBUN"].I));
                            } else if (dm_["X_NENBUN"].I == 31) {
                                if (dm_[HoteiUtility.PRINT28].I == 0) {
                                    outrec_.Text[0] = string.Format(outrec_.OutFormat.FormatString, Math.Abs(dm_["X_NENBUN"].I));
                                } else {
                                    outrec_.Text[0] = string.Format(outrec_.OutFormat.FormatString, Math.Abs(dm_["X_NENBUN"].I - 30));
                                }
                            } else {
                                outrec_.Text[0] = string.Format(outrec_.OutFormat.FormatString, Math.Abs(dm_["X_NENBUN"].I - 30));
                            }
                            // The FormatString output is trimmed, then left-padded with zeros to
                            // two characters, so 1 becomes "01". Longer results are not cut.
                            outrec_.Text[0] = outrec_.Text[0].Trim().PadLeft(2, '0');
                        }
                        break;

                    case "PRINT_WAREKI":
                        // Uses the same thresholds and the same PRINT28 test as X_NENBUN, so the
                        // era text and the number stay consistent. Up to 30 gives "平成", 31 depends
                        // on PRINT28, and above 31 gives "令和".
                        if (dm_["X_NENBUN"].I <= 30) {
                            outrec_.Text[0] = "平成";
                        } else {
                            if (dm_["X_NENBUN"].I == 31) {
                                if (dm_[HoteiUtility.PRINT28].I == 0) {
                                    outrec_.Text[0] = "平成";
                                } else {
                                    outrec_.Text[0] = "令和";
                                }
                            } else {
                                outrec_.Text[0] = "令和";
                            }
                        }
                        break;

                    case "KKIHON_T_3_1_1":
                    case "KKIHON_T_3_1_2":
                    case "KKIHON_T_3_1_3":
                    case "KKIHON_T_3_1_4":
                        // Positions are nudged only when the PRINT12 setting is 1. Any other value
                        // leaves all four fields where the layout put them.
                        if (base.DataManager[HoteiUtility.PRINT12].I == 1) {   // OCR
                            // The nudge depends on Config.OcrFontName, matched exactly. "OCR-B
                            // 申告書【＋,－】" moves X +0.4 and Y +0.2. "OCRB" moves X -0.6 and Y +0.3
                            // and widens by 1.5. "ＭＳ ゴシック" moves X -1 and Y +0.2 and widens by
                            // 1.8. Any other name leaves the range unchanged.
                            switch (base.Config.OcrFontName) {

                                case "OCR-B 申告書【＋,－】":
                                    outrec_.Range = new System.Drawing.RectangleF(outrec_.Range.X + 0.4f, outrec_.Range.Y + 0.2f, outrec_.Range.Width, outrec_.Range.Height);
                                    break;
                                case "OCRB":
                                    outrec_.Range = new System.Drawing.RectangleF(outrec_.Range.X - 0.6f, outrec_.Range.Y + 0.3f, outrec_.Range.Width + 1.5f, outrec_.Range.Height);
                                    break;
                                case "ＭＳ ゴシック":
                                    outrec_.Range = new System.Drawing.RectangleF(outrec_.Range.X - 1f, outrec_.Range.Y + 0.2f, outrec_.Range.Width + 1.8f, outrec_.Range.Height);
                                    break;

                                default:
                                    break;
                            }
                        }

                        break;

                    case "GHOTEI_T_1_1_18":
                    case "GHOTEI_T_11_1_18":
                    case "GHOTEI_T_21_1_18":
                    case "GHOTEI_T_31_1_18":
                        // Passes the text already in the record through Utility.GengoFromShort and
                        // stores the result in its place.
                        outrec_.Text[0] = Utility.GengoFromShort(outrec_.Text[0]);
                        break;
                }
            }

            /// <summary>
            /// Replaces the base behaviour with one call to HoteiUtility.MaskMynumberPRINT. The
            /// call passes the drawer's ID, the record by ref so the helper can change it, and the
            /// PRINT12 setting value, which also gates the OCR nudges in JyokenPrint.
            /// </summary>
            protected override void onMyNumberPrintIsPrintSetting(ref OutRecClass outrec_, string str_, int recno_) {

                // 個人番号の伏字
                HoteiUtility.MaskMynumberPRINT(base.ID, ref outrec_, base.DataManager[HoteiUtility.PRINT12].I);
            }
            #endregion
        }

        #endregion
    }

    #endregion
}
