/*
 * Puts one form back to its starting values in two separate parts. AllZeroCalculate writes
 * straight into the DataManager passed to it, going through three blocks of cells that share one
 * suffix layout. Clear touches only this object's own fields and lists and never reads or writes
 * D. Neither method calls the other, so a caller that wants both the form cells and the working
 * state reset must call both, and because they share no state their order does not matter. Every
 * step is a plain assignment or List.Clear, so running either method twice gives the same result
 * as running it once.
 */
using System;
using System.Collections.Generic;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hotei30
{
    public partial class CalculateGHOTEI1 : ICalculate
    {
        /// <summary>
        /// Resets this form's cells in D. Each numeric cell listed gets 0 through C. The three _1_8
        /// cells are text, so they get String.Empty through S. Fields of this class are left alone;
        /// Clear resets those.
        /// </summary>
        void AllZeroCalculate(DataManager D)
        {
            // First block, 70 writes: nine cells of 12, six of 13, the 4 × 10 grid of 14, four
            // each of 15, 16 and 17, then three cells of 11. Blocks 2x and 3x below use the same
            // suffixes, so 3 × 70 = 210 writes in all.
            D["GHOTEI_T_12_1_1"].C = 0;
            D["GHOTEI_T_12_1_2"].C = 0;
            D["GHOTEI_T_12_1_3"].C = 0;
            D["GHOTEI_T_12_1_4"].C = 0;
            D["GHOTEI_T_12_1_5"].C = 0;
            D["GHOTEI_T_12_1_6"].C = 0;
            D["GHOTEI_T_12_1_7"].C = 0;
            D["GHOTEI_T_12_1_8"].C = 0;
            D["GHOTEI_T_12_1_9"].C = 0;
            // Group 13 holds six cells, _1_1 to _1_6, against nine in group 12. Groups 23 and 33
            // in the later blocks keep the same counts, so a cell added to one block's group has
            // to be added to the other two as well to keep the three blocks alike.
            D["GHOTEI_T_13_1_1"].C = 0;
            D["GHOTEI_T_13_1_2"].C = 0;
            D["GHOTEI_T_13_1_3"].C = 0;
            D["GHOTEI_T_13_1_4"].C = 0;
            D["GHOTEI_T_13_1_5"].C = 0;
            D["GHOTEI_T_13_1_6"].C = 0;
            // In the 14 grid the second number runs 1 to 4 within each value of the third, which
            // runs 1 to 10. The 40 cells go 14_1_1, 14_2_1, 14_3_1, 14_4_1, 14_1_2, and so on.
            D["GHOTEI_T_14_1_1"].C = 0;
            D["GHOTEI_T_14_2_1"].C = 0;
            D["GHOTEI_T_14_3_1"].C = 0;
            D["GHOTEI_T_14_4_1"].C = 0;
            D["GHOTEI_T_14_1_2"].C = 0;
            D["GHOTEI_T_14_2_2"].C = 0;
            D["GHOTEI_T_14_3_2"].C = 0;
            D["GHOTEI_T_14_4_2"].C = 0;
            D["GHOTEI_T_14_1_3"].C = 0;
            D["GHOTEI_T_14_2_3"].C = 0;
            D["GHOTEI_T_14_3_3"].C = 0;
            D["GHOTEI_T_14_4_3"].C = 0;
            D["GHOTEI_T_14_1_4"].C = 0;
            D["GHOTEI_T_14_2_4"].C = 0;
            D["GHOTEI_T_14_3_4"].C = 0;
            D["GHOTEI_T_14_4_4"].C = 0;
            D["GHOTEI_T_14_1_5"].C = 0;
            D["GHOTEI_T_14_2_5"].C = 0;
            D["GHOTEI_T_14_3_5"].C = 0;
            D["GHOTEI_T_14_4_5"].C = 0;
            D["GHOTEI_T_14_1_6"].C = 0;
            D["GHOTEI_T_14_2_6"].C = 0;
            D["GHOTEI_T_14_3_6"].C = 0;
            D["GHOTEI_T_14_4_6"].C = 0;
            D["GHOTEI_T_14_1_7"].C = 0;
            D["GHOTEI_T_14_2_7"].C = 0;
            D["GHOTEI_T_14_3_7"].C = 0;
            D["GHOTEI_T_14_4_7"].C = 0;
            D["GHOTEI_T_14_1_8"].C = 0;
            D["GHOTEI_T_14_2_8"].C = 0;
            D["GHOTEI_T_14_3_8"].C = 0;
            D["GHOTEI_T_14_4_8"].C = 0;
            D["GHOTEI_T_14_1_9"].C = 0;
            D["GHOTEI_T_14_2_9"].C = 0;
            D["GHOTEI_T_14_3_9"].C = 0;
            D["GHOTEI_T_14_4_9"].C = 0;
            // The third number reaches two digits only in these last four names. Each cell is
            // looked up by its full string, so 14_1_10 is a different key from 14_1_1, and the
            // grid ends here after 40 writes.
            D["GHOTEI_T_14_1_10"].C = 0;
            D["GHOTEI_T_14_2_10"].C = 0;
            D["GHOTEI_T_14_3_10"].C = 0;
            D["GHOTEI_T_14_4_10"].C = 0;
            // Groups 15, 16 and 17 each hold four cells, _1_1 to _1_4, with no grid. That makes 12
            // writes, and the same 12 are repeated in each of the later blocks.
            D["GHOTEI_T_15_1_1"].C = 0;
            D["GHOTEI_T_15_1_2"].C = 0;
            D["GHOTEI_T_15_1_3"].C = 0;
            D["GHOTEI_T_15_1_4"].C = 0;
            D["GHOTEI_T_16_1_1"].C = 0;
            D["GHOTEI_T_16_1_2"].C = 0;
            D["GHOTEI_T_16_1_3"].C = 0;
            D["GHOTEI_T_16_1_4"].C = 0;
            D["GHOTEI_T_17_1_1"].C = 0;
            D["GHOTEI_T_17_1_2"].C = 0;
            D["GHOTEI_T_17_1_3"].C = 0;
            D["GHOTEI_T_17_1_4"].C = 0;
            // This is the only text cell in the block, so it is emptied with S rather than set to
            // 0 with C.
            D["GHOTEI_T_11_1_8"].S = String.Empty;
            // The other two group-11 cells are numeric like everything else in the block, so
            // within group 11 only _1_8 takes the string path. The blocks 21 and 31 keep the same
            // split.
            D["GHOTEI_T_11_1_17"].C = 0;
            D["GHOTEI_T_11_1_19"].C = 0;
            // Second block. It has the same suffixes as the first, with 2 in place of 1 as the
            // leading digit.
            D["GHOTEI_T_22_1_1"].C = 0;
            D["GHOTEI_T_22_1_2"].C = 0;
            D["GHOTEI_T_22_1_3"].C = 0;
            D["GHOTEI_T_22_1_4"].C = 0;
            D["GHOTEI_T_22_1_5"].C = 0;
            D["GHOTEI_T_22_1_6"].C = 0;
            D["GHOTEI_T_22_1_7"].C = 0;
            D["GHOTEI_T_22_1_8"].C = 0;
            D["GHOTEI_T_22_1_9"].C = 0;
            D["GHOTEI_T_23_1_1"].C = 0;
            D["GHOTEI_T_23_1_2"].C = 0;
            D["GHOTEI_T_23_1_3"].C = 0;
            D["GHOTEI_T_23_1_4"].C = 0;
            D["GHOTEI_T_23_1_5"].C = 0;
            D["GHOTEI_T_23_1_6"].C = 0;
            // The 24 grid keeps the order of the 14 grid. The second number cycles 1 to 4 before
            // the third steps on, so 24_4_1 is followed by 24_1_2 and the grid closes with
            // 24_4_10.
            D["GHOTEI_T_24_1_1"].C = 0;
            D["GHOTEI_T_24_2_1"].C = 0;
            D["GHOTEI_T_24_3_1"].C = 0;
            D["GHOTEI_T_24_4_1"].C = 0;
            D["GHOTEI_T_24_1_2"].C = 0;
            D["GHOTEI_T_24_2_2"].C = 0;
            D["GHOTEI_T_24_3_2"].C = 0;
            D["GHOTEI_T_24_4_2"].C = 0;
            D["GHOTEI_T_24_1_3"].C = 0;
            D["GHOTEI_T_24_2_3"].C = 0;
            D["GHOTEI_T_24_3_3"].C = 0;
            D["GHOTEI_T_24_4_3"].C = 0;
            D["GHOTEI_T_24_1_4"].C = 0;
            D["GHOTEI_T_24_2_4"].C = 0;
            D["GHOTEI_T_24_3_4"].C = 0;
            D["GHOTEI_T_24_4_4"].C = 0;
            D["GHOTEI_T_24_1_5"].C = 0;
            D["GHOTEI_T_24_2_5"].C = 0;
            D["GHOTEI_T_24_3_5"].C = 0;
            D["GHOTEI_T_24_4_5"].C = 0;
            D["GHOTEI_T_24_1_6"].C = 0;
            D["GHOTEI_T_24_2_6"].C = 0;
            D["GHOTEI_T_24_3_6"].C = 0;
            D["GHOTEI_T_24_4_6"].C = 0;
            D["GHOTEI_T_24_1_7"].C = 0;
            D["GHOTEI_T_24_2_7"].C = 0;
            D["GHOTEI_T_24_3_7"].C = 0;
            D["GHOTEI_T_24_4_7"].C = 0;
            D["GHOTEI_T_24_1_8"].C = 0;
            D["GHOTEI_T_24_2_8"].C = 0;
            D["GHOTEI_T_24_3_8"].C = 0;
            D["GHOTEI_T_24_4_8"].C = 0;
            D["GHOTEI_T_24_1_9"].C = 0;
            D["GHOTEI_T_24_2_9"].C = 0;
            D["GHOTEI_T_24_3_9"].C = 0;
            D["GHOTEI_T_24_4_9"].C = 0;
            D["GHOTEI_T_24_1_10"].C = 0;
            D["GHOTEI_T_24_2_10"].C = 0;
            D["GHOTEI_T_24_3_10"].C = 0;
            D["GHOTEI_T_24_4_10"].C = 0;
            D["GHOTEI_T_25_1_1"].C = 0;
            D["GHOTEI_T_25_1_2"].C = 0;
            D["GHOTEI_T_25_1_3"].C = 0;
            D["GHOTEI_T_25_1_4"].C = 0;
            D["GHOTEI_T_26_1_1"].C = 0;
            D["GHOTEI_T_26_1_2"].C = 0;
            D["GHOTEI_T_26_1_3"].C = 0;
            D["GHOTEI_T_26_1_4"].C = 0;
            D["GHOTEI_T_27_1_1"].C = 0;
            D["GHOTEI_T_27_1_2"].C = 0;
            D["GHOTEI_T_27_1_3"].C = 0;
            D["GHOTEI_T_27_1_4"].C = 0;
            // As in the first block, the text cell 21_1_8 is emptied with S while its neighbours
            // 21_1_17 and 21_1_19 are set with C. A cell that changed from one kind to the other
            // would need its line switched in all three blocks.
            D["GHOTEI_T_21_1_8"].S = String.Empty;
            D["GHOTEI_T_21_1_17"].C = 0;
            D["GHOTEI_T_21_1_19"].C = 0;
            // Third block, the same layout again with leading digit 3.
            D["GHOTEI_T_32_1_1"].C = 0;
            D["GHOTEI_T_32_1_2"].C = 0;
            D["GHOTEI_T_32_1_3"].C = 0;
            D["GHOTEI_T_32_1_4"].C = 0;
            D["GHOTEI_T_32_1_5"].C = 0;
            D["GHOTEI_T_32_1_6"].C = 0;
            D["GHOTEI_T_32_1_7"].C = 0;
            D["GHOTEI_T_32_1_8"].C = 0;
            D["GHOTEI_T_32_1_9"].C = 0;
            D["GHOTEI_T_33_1_1"].C = 0;
            D["GHOTEI_T_33_1_2"].C = 0;
            D["GHOTEI_T_33_1_3"].C = 0;
            D["GHOTEI_T_33_1_4"].C = 0;
            D["GHOTEI_T_33_1_5"].C = 0;
            D["GHOTEI_T_33_1_6"].C = 0;
            // The 34 grid has the same 40 cells in the same order as 14 and 24, from 34_1_1 to
            // 34_4_10.
            D["GHOTEI_T_34_1_1"].C = 0;
            D["GHOTEI_T_34_2_1"].C = 0;
            D["GHOTEI_T_34_3_1"].C = 0;
            D["GHOTEI_T_34_4_1"].C = 0;
            D["GHOTEI_T_34_1_2"].C = 0;
            D["GHOTEI_T_34_2_2"].C = 0;
            D["GHOTEI_T_34_3_2"].C = 0;
            D["GHOTEI_T_34_4_2"].C = 0;
            D["GHOTEI_T_34_1_3"].C = 0;
            D["GHOTEI_T_34_2_3"].C = 0;
            D["GHOTEI_T_34_3_3"].C = 0;
            D["GHOTEI_T_34_4_3"].C = 0;
            D["GHOTEI_T_34_1_4"].C = 0;
            D["GHOTEI_T_34_2_4"].C = 0;
            D["GHOTEI_T_34_3_4"].C = 0;
            D["GHOTEI_T_34_4_4"].C = 0;
            D["GHOTEI_T_34_1_5"].C = 0;
            D["GHOTEI_T_34_2_5"].C = 0;
            D["GHOTEI_T_34_3_5"].C = 0;
            D["GHOTEI_T_34_4_5"].C = 0;
            D["GHOTEI_T_34_1_6"].C = 0;
            D["GHOTEI_T_34_2_6"].C = 0;
            D["GHOTEI_T_34_3_6"].C = 0;
            D["GHOTEI_T_34_4_6"].C = 0;
            D["GHOTEI_T_34_1_7"].C = 0;
            D["GHOTEI_T_34_2_7"].C = 0;
            D["GHOTEI_T_34_3_7"].C = 0;
            D["GHOTEI_T_34_4_7"].C = 0;
            D["GHOTEI_T_34_1_8"].C = 0;
            D["GHOTEI_T_34_2_8"].C = 0;
            D["GHOTEI_T_34_3_8"].C = 0;
            D["GHOTEI_T_34_4_8"].C = 0;
            D["GHOTEI_T_34_1_9"].C = 0;
            D["GHOTEI_T_34_2_9"].C = 0;
            D["GHOTEI_T_34_3_9"].C = 0;
            D["GHOTEI_T_34_4_9"].C = 0;
            D["GHOTEI_T_34_1_10"].C = 0;
            D["GHOTEI_T_34_2_10"].C = 0;
            D["GHOTEI_T_34_3_10"].C = 0;
            D["GHOTEI_T_34_4_10"].C = 0;
            D["GHOTEI_T_35_1_1"].C = 0;
            D["GHOTEI_T_35_1_2"].C = 0;
            D["GHOTEI_T_35_1_3"].C = 0;
            D["GHOTEI_T_35_1_4"].C = 0;
            D["GHOTEI_T_36_1_1"].C = 0;
            D["GHOTEI_T_36_1_2"].C = 0;
            D["GHOTEI_T_36_1_3"].C = 0;
            D["GHOTEI_T_36_1_4"].C = 0;
            D["GHOTEI_T_37_1_1"].C = 0;
            D["GHOTEI_T_37_1_2"].C = 0;
            D["GHOTEI_T_37_1_3"].C = 0;
            D["GHOTEI_T_37_1_4"].C = 0;
            // Together with 11_1_8 and 21_1_8, this is one of only three S writes among the 210 in
            // this method. All the other writes set C to 0.
            D["GHOTEI_T_31_1_8"].S = String.Empty;
            D["GHOTEI_T_31_1_17"].C = 0;
            D["GHOTEI_T_31_1_19"].C = 0;
        }

        /// <summary>
        /// Resets this object's working state: the GHOTEI_T_ fields of groups 2 to 7 and the seven
        /// lists. Nothing in D is written here, so the form cells still need AllZeroCalculate.
        /// </summary>
        void Clear()
        {
            // Each base value is reset together with its lettered variants (_A, _B, _C) where it
            // has them. A variant left out here would keep its previous value after Clear.
            GHOTEI_T_2_1_1 = 0;
            GHOTEI_T_2_1_1_A = 0;
            GHOTEI_T_2_1_2 = 0;
            GHOTEI_T_2_1_2_A = 0;
            GHOTEI_T_2_1_2_B = 0;
            GHOTEI_T_2_1_3 = 0;
            GHOTEI_T_2_1_3_A = 0;
            GHOTEI_T_2_1_3_B = 0;
            GHOTEI_T_2_1_4 = 0;
            GHOTEI_T_2_1_4_A = 0;
            GHOTEI_T_2_1_4_B = 0;
            GHOTEI_T_2_1_5 = 0;
            GHOTEI_T_2_1_5_A = 0;
            GHOTEI_T_2_1_5_B = 0;
            GHOTEI_T_2_1_6 = 0;
            GHOTEI_T_2_1_6_A = 0;
            GHOTEI_T_2_1_6_B = 0;
            // _1_7 to _1_9 are bases only, so there are no lettered variants to reset after them.
            GHOTEI_T_2_1_7 = 0;
            GHOTEI_T_2_1_8 = 0;
            GHOTEI_T_2_1_9 = 0;

            // Group 3 holds nine fields. _1_1 to _1_3 each pair with an _A, and _1_4 to _1_6 stand
            // alone. The six bases have the same suffixes as the six cells of group 13.
            GHOTEI_T_3_1_1 = 0;
            GHOTEI_T_3_1_1_A = 0;
            GHOTEI_T_3_1_2 = 0;
            GHOTEI_T_3_1_2_A = 0;
            GHOTEI_T_3_1_3 = 0;
            GHOTEI_T_3_1_3_A = 0;
            GHOTEI_T_3_1_4 = 0;
            GHOTEI_T_3_1_5 = 0;
            GHOTEI_T_3_1_6 = 0;

            // Group 4 is a 4 × 10 grid. Rows 1 to 8 have an _A variant in every column, and
            // columns 3 and 4 also have _B and _C. Rows 9 and 10 have no variants.
            GHOTEI_T_4_1_1 = 0;
            GHOTEI_T_4_1_1_A = 0;
            GHOTEI_T_4_2_1 = 0;
            GHOTEI_T_4_2_1_A = 0;
            GHOTEI_T_4_3_1 = 0;
            GHOTEI_T_4_3_1_A = 0;
            GHOTEI_T_4_3_1_B = 0;
            GHOTEI_T_4_3_1_C = 0;
            GHOTEI_T_4_4_1 = 0;
            GHOTEI_T_4_4_1_A = 0;
            GHOTEI_T_4_4_1_B = 0;
            GHOTEI_T_4_4_1_C = 0;
            // After row 1 has been reset across all four columns, rows 2 to 8 go column by column:
            // column 1 here, column 2 from 4_2_2, then columns 3 and 4. The order has no effect,
            // because no assignment reads another field.
            GHOTEI_T_4_1_2 = 0;
            GHOTEI_T_4_1_2_A = 0;
            GHOTEI_T_4_1_3 = 0;
            GHOTEI_T_4_1_3_A = 0;
            GHOTEI_T_4_1_4 = 0;
            GHOTEI_T_4_1_4_A = 0;
            GHOTEI_T_4_1_5 = 0;
            GHOTEI_T_4_1_5_A = 0;
            GHOTEI_T_4_1_6 = 0;
            GHOTEI_T_4_1_6_A = 0;
            GHOTEI_T_4_1_7 = 0;
            GHOTEI_T_4_1_7_A = 0;
            GHOTEI_T_4_1_8 = 0;
            GHOTEI_T_4_1_8_A = 0;
            GHOTEI_T_4_2_2 = 0;
            GHOTEI_T_4_2_2_A = 0;
            GHOTEI_T_4_2_3 = 0;
            GHOTEI_T_4_2_3_A = 0;
            GHOTEI_T_4_2_4 = 0;
            GHOTEI_T_4_2_4_A = 0;
            GHOTEI_T_4_2_5 = 0;
            GHOTEI_T_4_2_5_A = 0;
            GHOTEI_T_4_2_6 = 0;
            GHOTEI_T_4_2_6_A = 0;
            GHOTEI_T_4_2_7 = 0;
            GHOTEI_T_4_2_7_A = 0;
            GHOTEI_T_4_2_8 = 0;
            GHOTEI_T_4_2_8_A = 0;
            // Columns 3 and 4 carry four fields per row (base, _A, _B and _C). Rows 2 to 8 of
            // these two columns therefore take 56 assignments, against 14 each for columns 1 and
            // 2.
            GHOTEI_T_4_3_2 = 0;
            GHOTEI_T_4_3_2_A = 0;
            GHOTEI_T_4_3_2_B = 0;
            GHOTEI_T_4_3_2_C = 0;
            GHOTEI_T_4_3_3 = 0;
            GHOTEI_T_4_3_3_A = 0;
            GHOTEI_T_4_3_3_B = 0;
            GHOTEI_T_4_3_3_C = 0;
            GHOTEI_T_4_3_4 = 0;
            GHOTEI_T_4_3_4_A = 0;
            GHOTEI_T_4_3_4_B = 0;
            GHOTEI_T_4_3_4_C = 0;
            GHOTEI_T_4_3_5 = 0;
            GHOTEI_T_4_3_5_A = 0;
            GHOTEI_T_4_3_5_B = 0;
            GHOTEI_T_4_3_5_C = 0;
            GHOTEI_T_4_3_6 = 0;
            GHOTEI_T_4_3_6_A = 0;
            GHOTEI_T_4_3_6_B = 0;
            GHOTEI_T_4_3_6_C = 0;
            GHOTEI_T_4_3_7 = 0;
            GHOTEI_T_4_3_7_A = 0;
            GHOTEI_T_4_3_7_B = 0;
            GHOTEI_T_4_3_7_C = 0;
            GHOTEI_T_4_3_8 = 0;
            GHOTEI_T_4_3_8_A = 0;
            GHOTEI_T_4_3_8_B = 0;
            GHOTEI_T_4_3_8_C = 0;
            GHOTEI_T_4_4_2 = 0;
            GHOTEI_T_4_4_2_A = 0;
            GHOTEI_T_4_4_2_B = 0;
            GHOTEI_T_4_4_2_C = 0;
            GHOTEI_T_4_4_3 = 0;
            GHOTEI_T_4_4_3_A = 0;
            GHOTEI_T_4_4_3_B = 0;
            GHOTEI_T_4_4_3_C = 0;
            GHOTEI_T_4_4_4 = 0;
            GHOTEI_T_4_4_4_A = 0;
            GHOTEI_T_4_4_4_B = 0;
            GHOTEI_T_4_4_4_C = 0;
            GHOTEI_T_4_4_5 = 0;
            GHOTEI_T_4_4_5_A = 0;
            GHOTEI_T_4_4_5_B = 0;
            GHOTEI_T_4_4_5_C = 0;
            GHOTEI_T_4_4_6 = 0;
            GHOTEI_T_4_4_6_A = 0;
            GHOTEI_T_4_4_6_B = 0;
            GHOTEI_T_4_4_6_C = 0;
            GHOTEI_T_4_4_7 = 0;
            GHOTEI_T_4_4_7_A = 0;
            GHOTEI_T_4_4_7_B = 0;
            GHOTEI_T_4_4_7_C = 0;
            GHOTEI_T_4_4_8 = 0;
            GHOTEI_T_4_4_8_A = 0;
            GHOTEI_T_4_4_8_B = 0;
            GHOTEI_T_4_4_8_C = 0;
            // Rows 9 and 10 are bases only, four per row. The 104 fields of group 4 add up as 96
            // for rows 1 to 8 (2 + 2 + 4 + 4 = 12 per row, times 8) plus these 8.
            GHOTEI_T_4_1_9 = 0;
            GHOTEI_T_4_2_9 = 0;
            GHOTEI_T_4_3_9 = 0;
            GHOTEI_T_4_4_9 = 0;
            GHOTEI_T_4_1_10 = 0;
            GHOTEI_T_4_2_10 = 0;
            GHOTEI_T_4_3_10 = 0;
            GHOTEI_T_4_4_10 = 0;

            // Groups 5 and 6 share one shape: four bases, with an _A only on _1_1 and _1_2. Their
            // lists, siyory5_* and yzriuk6_*, are emptied at the end of this method.
            GHOTEI_T_5_1_1 = 0;
            GHOTEI_T_5_1_1_A = 0;
            GHOTEI_T_5_1_2 = 0;
            GHOTEI_T_5_1_2_A = 0;
            GHOTEI_T_5_1_3 = 0;
            GHOTEI_T_5_1_4 = 0;

            GHOTEI_T_6_1_1 = 0;
            GHOTEI_T_6_1_1_A = 0;
            GHOTEI_T_6_1_2 = 0;
            GHOTEI_T_6_1_2_A = 0;
            GHOTEI_T_6_1_3 = 0;
            GHOTEI_T_6_1_4 = 0;

            // Group 7 has four bases, an _A only on _1_2, and the pair 7_2_2_A and 7_2_2_B, whose
            // second number 2 appears in no other group reset here.
            GHOTEI_T_7_1_1 = 0;
            GHOTEI_T_7_1_2 = 0;
            GHOTEI_T_7_1_2_A = 0;
            GHOTEI_T_7_1_3 = 0;
            GHOTEI_T_7_1_4 = 0;
            GHOTEI_T_7_2_2_A = 0;
            GHOTEI_T_7_2_2_B = 0;

            // The lists are emptied in place rather than replaced, so the instances created with
            // the fields stay in use. Entries from an earlier run are not carried over.
            siyory5_1_1List.Clear();
            siyory5_1_3List.Clear();
            yzriuk6_1_1List.Clear();
            yzriuk6_1_3List.Clear();
            assenn7_1_1List.Clear();
            assenn7_1_3List.Clear();
            // This is the only list whose suffix has 2 as its second number, matching the 7_2_2
            // fields above.
            assenn7_2_2List.Clear();
        }

        /// <summary>
        /// These are created with the object, so Clear can empty them without a null check. The
        /// name suffixes match the field groups 5_1_1, 5_1_3, 6_1_1, 6_1_3, 7_1_1, 7_1_3 and 7_2_2.
        /// </summary>
        List<int> siyory5_1_1List = new List<int>();
        List<int> siyory5_1_3List = new List<int>();
        List<int> yzriuk6_1_1List = new List<int>();
        List<int> yzriuk6_1_3List = new List<int>();
        /// <summary>
        /// The three assenn lists go with group 7, which has one list more than groups 5 and 6
        /// because of its 7_2_2 suffix.
        /// </summary>
        List<int> assenn7_1_1List = new List<int>();
        List<int> assenn7_1_3List = new List<int>();
        List<int> assenn7_2_2List = new List<int>();
    }
}
