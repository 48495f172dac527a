/*
 * Turns a caller's row selection into a list of print-drawing objects, and builds one-row data
 * tables from source rows for those drawings. SetSelectedItems dispatches on a form ID to a
 * per-form builder. Most builders pack each selected row's view index and a 無効 flag into four-slot
 * arrays and add one draw object per filled page to the caller's ArrayList. The page-filling mode
 * comes either from the shared ConfigManager print setting Hitokumi or, for TAISYK, from the ID
 * itself. The public SET_* methods each copy columns from a typed source row into a fresh one-row
 * table tagged with a VIEWIDX, returning null on failure.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinTabControl;
using Hand.Fendevio.Lambda;
using System.Data;
using System.Data.OleDb;
using System.Collections.Generic;

namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// Holds only static members and no state, so calls can happen in any order. Results go into
    /// the caller's ArrayList or come back as return values.
    /// </summary>
    public class TeiseiControlClass
    {

        /// <summary>
        /// Entry point: appends draw objects for form ID_ to drawClasses without clearing it first.
        /// SelectItems_, ViewIdx_ and TargetTeisei_ are parallel lists read by the same index, so
        /// the two other lists must be at least as long as SelectItems_. Any exception from a
        /// builder is swallowed here. Draw objects added before the failure stay in drawClasses and
        /// the caller gets no signal.
        /// </summary>
        public static void SetSelectedItems(string ID_, List<bool> SelectItems_, List<int> ViewIdx_, List<string> TargetTeisei_, DataManager dm_, System.Collections.ArrayList drawClasses)
        {
            try
            {
                // Matching is exact and case-sensitive. An ID that matches none of these labels
                // falls through the switch, adds nothing and returns normally.
                switch (ID_)
                {
                    // The GENHYO_7 builder pairs rows two per draw object and does not read the
                    // Hitokumi print setting at all.
                    case "GENHYO_7":
                        SetSelectedItems_GENHYO_7(ID_, SelectItems_, ViewIdx_, TargetTeisei_, dm_, drawClasses);
                        break;
                    case "HIKYJU":
                        SetSelectedItems_HIKYJU(ID_, SelectItems_, ViewIdx_, TargetTeisei_, dm_, drawClasses);
                        break;
                    case "HOUSYU":
                        SetSelectedItems_HOUSYU(ID_, SelectItems_, ViewIdx_, TargetTeisei_, dm_, drawClasses);
                        break;
                    // Only this exact label reaches the HAITOU builder. Any other HAITOU suffix is
                    // unmatched and produces no drawing.
                    case "HAITOU_3":
                        SetSelectedItems_HAITOU(ID_, SelectItems_, ViewIdx_, TargetTeisei_, dm_, drawClasses);
                        break;
                    case "ASSENN":
                        SetSelectedItems_ASSENN(ID_, SelectItems_, ViewIdx_, TargetTeisei_, dm_, drawClasses);
                        break;
                    case "SIYORY":
                        SetSelectedItems_SIYORY(ID_, SelectItems_, ViewIdx_, TargetTeisei_, dm_, drawClasses);
                        break;
                    // All three TAISYK labels share one builder. That builder branches on ID_
                    // again to choose its packing, so each label still lays out pages differently.
                    case "TAISYK_2":
                    case "TAISYK_3":
                    case "TAISYK_4":
                        SetSelectedItems_TAISYK(ID_, SelectItems_, ViewIdx_, TargetTeisei_, dm_, drawClasses);
                        break;
                    case "YZRIUK":
                        SetSelectedItems_YZRIUK(ID_, SelectItems_, ViewIdx_, TargetTeisei_, dm_, drawClasses);
                        break;
                }
            }
            catch
            {
            }

        }


        #region 非居住者

        /// <summary>
        /// Builds draw objects for the HIKYJU form. With a non-empty selection, the Hitokumi
        /// setting decides how many selected rows share one object. Mode 0 puts one row on each
        /// object, mode 1 puts two rows on each, and mode 2 puts four rows on each. With an empty
        /// selection, one object is added with its ViewIndex property set to 1. The HOUSYU, HAITOU,
        /// ASSENN, SIYORY and YZRIUK builders follow this same structure with their own draw type.
        /// </summary>
        private static void SetSelectedItems_HIKYJU(string ID_, List<bool> SelectItems_, List<int> ViewIdx_, List<string> TargetTeisei_, DataManager dm_, System.Collections.ArrayList drawClasses)
        {
            // The four slots are the positions on one draw object. isCorrect[n] marks whether the
            // row in slot n is flagged 無効. An index of -1 marks a slot with no row, which is how
            // partly filled pages reach SetViewIndex.
            bool[] isCorrect = new bool[] { false, false, false, false };
            int[] ViewIndex = new int[] { -1, -1, -1, -1 };
            // itr is the next free slot in the current arrays. Only modes 1 and 2 use it, and it
            // is reset to 0 after each flush.
            int itr = 0;
            try
            {
                // An empty SelectItems_ list skips the switch and reaches the single-object
                // fallback below. A non-empty list with nothing selected does not reach the
                // fallback: it returns having added nothing.
                if (SelectItems_.Count > 0)
                {
                    // Only the values 0, 1 and 2 are handled. Any other Hitokumi value matches no
                    // case, reaches the return below and leaves drawClasses unchanged.
                    switch (ConfigManager.GetInstance().Setting.HoteiSetting.PrintOption.Hitokumi)
                    {
                        case 0:
                            // Mode 0: every selected row gets its own draw object with the same
                            // index in all four slots. Example: selected rows with ViewIdx_ 10 and
                            // 12, the second flagged 無効, give two objects. The first gets
                            // [10,10,10,10] with all flags false, and the second gets
                            // [12,12,12,12] with all flags true.
                            for (int idx = 0; idx < SelectItems_.Count; idx++)
                            {
                                // Fresh arrays are allocated on every iteration. Each draw object
                                // is then handed its own arrays, and a later row cannot overwrite
                                // values passed to an earlier object if that object keeps the
                                // references.
                                ViewIndex = new int[] { -1, -1, -1, -1 };
                                isCorrect = new bool[] { false, false, false, false };

                                if (SelectItems_[idx])
                                {
                                    // Plain string equality against 無効 written with a full-width
                                    // space between the two characters. A half-width space,
                                    // trailing blanks or any other value counts as not flagged.
                                    if (TargetTeisei_[idx] == "無　効")
                                    {
                                        isCorrect[0] = true;
                                        isCorrect[1] = true;
                                        isCorrect[2] = true;
                                        isCorrect[3] = true;
                                    }
                                    else
                                    {
                                        isCorrect[0] = false;
                                        isCorrect[1] = false;
                                        isCorrect[2] = false;
                                        isCorrect[3] = false;
                                    }
                                    ViewIndex[0] = ViewIdx_[idx];
                                    ViewIndex[1] = ViewIdx_[idx];
                                    ViewIndex[2] = ViewIdx_[idx];
                                    ViewIndex[3] = ViewIdx_[idx];
                                    // Each object is built from the same ID_ and DataManager. The
                                    // library name string is identical in every constructor call
                                    // in this class.
                                    PrintHIKYJU.DrawHIKYJU drHIKYJU = new PrintHIKYJU.DrawHIKYJU(ID_, "HoteiPrn30.dll", dm_);
                                    drHIKYJU.SetViewIndex(ViewIndex, isCorrect);
                                    drawClasses.Add(drHIKYJU);
                                }
                            }
                            break;
                        case 1:
                            // Mode 1: each selected row fills two adjacent slots, so one object
                            // holds two rows. Example: SelectItems_ [true,false,true,true] with
                            // ViewIdx_ [5,6,7,8], row 2 flagged. Rows 0 and 2 give [5,5,7,7] with
                            // flags [F,F,T,T]. Row 3 is left over and is flushed after the loop as
                            // [8,8,-1,-1].
                            for (int idx = 0; idx < SelectItems_.Count; idx++)
                            {
                                if (SelectItems_[idx])
                                {
                                    ViewIndex[itr] = ViewIdx_[idx];
                                    ViewIndex[itr + 1] = ViewIdx_[idx];
                                    // Both slots of a row get the same flag, so a row is either
                                    // flagged on both of its halves or on neither.
                                    isCorrect[itr] = (TargetTeisei_[idx] == "無　効" ? true : false);
                                    isCorrect[itr + 1] = (TargetTeisei_[idx] == "無　効" ? true : false);
                                    // Because itr only takes the values 0, 2 and 4, the write to
                                    // itr + 1 always stays inside the four-slot arrays.
                                    itr += 2;
                                }
                                // The check runs on every iteration, including unselected ones. It
                                // can only be true right after a selected row completes the page,
                                // and the flush resets itr before the next write.
                                if (itr == 4)
                                {
                                    PrintHIKYJU.DrawHIKYJU drHIKYJU = new PrintHIKYJU.DrawHIKYJU(ID_, "HoteiPrn30.dll", dm_);
                                    drHIKYJU.SetViewIndex(ViewIndex, isCorrect);
                                    drawClasses.Add(drHIKYJU);
                                    itr = 0;
                                    // New arrays are allocated rather than cleared in place. The
                                    // object just added keeps the values it was given if it holds
                                    // the arrays, and the next page starts with -1 in every slot.
                                    ViewIndex = new int[] { -1, -1, -1, -1 };
                                    isCorrect = new bool[] { false, false, false, false };
                                }
                            }
                            // Flushes a page that is only partly filled when the loop ends. In
                            // mode 1, itr can only be 2 here, so the last two slots stay at -1.
                            if (itr != 0)
                            {
                                PrintHIKYJU.DrawHIKYJU drHIKYJU = new PrintHIKYJU.DrawHIKYJU(ID_, "HoteiPrn30.dll", dm_);
                                drHIKYJU.SetViewIndex(ViewIndex, isCorrect);
                                drawClasses.Add(drHIKYJU);
                            }
                            break;
                        case 2:
                            // Mode 2: each selected row takes one slot, so an object holds up to
                            // four rows. Example: six selected rows with ViewIdx_ 1 to 6 give
                            // [1,2,3,4], then [5,6,-1,-1] from the flush after the loop.
                            for (int idx = 0; idx < SelectItems_.Count; idx++)
                            {
                                if (SelectItems_[idx])
                                {
                                    ViewIndex[itr] = ViewIdx_[idx];
                                    isCorrect[itr] = (TargetTeisei_[idx] == "無　効" ? true : false);
                                    itr++;
                                }
                                if (itr == 4)
                                {
                                    PrintHIKYJU.DrawHIKYJU drHIKYJU = new PrintHIKYJU.DrawHIKYJU(ID_, "HoteiPrn30.dll", dm_);
                                    drHIKYJU.SetViewIndex(ViewIndex, isCorrect);
                                    drawClasses.Add(drHIKYJU);
                                    itr = 0;
                                    ViewIndex = new int[] { -1, -1, -1, -1 };
                                    isCorrect = new bool[] { false, false, false, false };

                                }
                            }
                            // Runs when one to three rows are left over after the last full page.
                            // The unused slots keep -1 and false.
                            if (itr != 0)
                            {
                                PrintHIKYJU.DrawHIKYJU drHIKYJU = new PrintHIKYJU.DrawHIKYJU(ID_, "HoteiPrn30.dll", dm_);
                                drHIKYJU.SetViewIndex(ViewIndex, isCorrect);
                                drawClasses.Add(drHIKYJU);
                            }
                            break;
                    }
                    // Returning here keeps the empty-selection fallback below from also adding an
                    // object, whatever the mode produced.
                    return;
                }
                // Reached only when SelectItems_ has no entries. The property ViewIndex is set to
                // 1 instead of calling SetViewIndex, so this object gets no slot arrays or flags
                // from this method.
                PrintHIKYJU.DrawHIKYJU drHIKYJU2 = new PrintHIKYJU.DrawHIKYJU(ID_, "HoteiPrn30.dll", dm_);
                drHIKYJU2.ViewIndex = 1;
                drawClasses.Add(drHIKYJU2);
            }
            catch
            {
            }

        }

        #endregion

        #region 報酬
        /// <summary>
        /// Builds draw objects for the HOUSYU form, with the same packing as the HIKYJU builder.
        /// Hitokumi mode 0 gives one row per object, mode 1 gives two rows per object in paired
        /// slots, and mode 2 gives four. An empty list adds one object with ViewIndex 1.
        /// </summary>
        private static void SetSelectedItems_HOUSYU(string ID_, List<bool> SelectItems_, List<int> ViewIdx_, List<string> TargetTeisei_, DataManager dm_, System.Collections.ArrayList drawClasses)
        {
            // The arrays and slot counter here have the same meaning as in the HIKYJU builder: -1
            // marks an empty slot and itr is the next free slot.
            bool[] isCorrect = new bool[] { false, false, false, false };
            int[] ViewIndex = new int[] { -1, -1, -1, -1 };
            int itr = 0;
            try
            {
                if (SelectItems_.Count > 0)
                {
                    // Values other than 0, 1 and 2 add nothing and go straight to the return.
                    switch (ConfigManager.GetInstance().Setting.HoteiSetting.PrintOption.Hitokumi)
                    {
                        case 0:
                            for (int idx = 0; idx < SelectItems_.Count; idx++)
                            {
                                // Allocated anew for each row, so every mode-0 object gets its own
                                // arrays.
                                ViewIndex = new int[] { -1, -1, -1, -1 };
                                isCorrect = new bool[] { false, false, false, false };

                                if (SelectItems_[idx])
                                {
                                    if (TargetTeisei_[idx] == "無　効")
                                    {
                                        isCorrect[0] = true;
                                        isCorrect[1] = true;
                                        isCorrect[2] = true;
                                        isCorrect[3] = true;
                                    }
                                    else
                                    {
                                        isCorrect[0] = false;
                                        isCorrect[1] = false;
                                        isCorrect[2] = false;
                                        isCorrect[3] = false;
                                    }
                                    ViewIndex[0] = ViewIdx_[idx];
                                    ViewIndex[1] = ViewIdx_[idx];
                                    ViewIndex[2] = ViewIdx_[idx];
                                    ViewIndex[3] = ViewIdx_[idx];
                                    PrintHOUSYU.DrawHOUSYU drHOUSYU = new PrintHOUSYU.DrawHOUSYU(ID_, "HoteiPrn30.dll", dm_);
                                    drHOUSYU.SetViewIndex(ViewIndex, isCorrect);
                                    drawClasses.Add(drHOUSYU);
                                }
                            }
                            break;
                        case 1:
                            // Two slots per selected row. For example, three selected rows A, B, C
                            // give [A,A,B,B], then [C,C,-1,-1] from the flush below.
                            for (int idx = 0; idx < SelectItems_.Count; idx++)
                            {
                                if (SelectItems_[idx])
                                {
                                    ViewIndex[itr] = ViewIdx_[idx];
                                    ViewIndex[itr + 1] = ViewIdx_[idx];
                                    isCorrect[itr] = (TargetTeisei_[idx] == "無　効" ? true : false);
                                    isCorrect[itr + 1] = (TargetTeisei_[idx] == "無　効" ? true : false);
                                    itr += 2;
                                }
                                if (itr == 4)
                                {
                                    PrintHOUSYU.DrawHOUSYU drHOUSYU = new PrintHOUSYU.DrawHOUSYU(ID_, "HoteiPrn30.dll", dm_);
                                    drHOUSYU.SetViewIndex(ViewIndex, isCorrect);
                                    drawClasses.Add(drHOUSYU);
                                    itr = 0;
                                    // Replaced rather than cleared, so the next page starts at -1
                                    // in every slot.
                                    ViewIndex = new int[] { -1, -1, -1, -1 };
                                    isCorrect = new bool[] { false, false, false, false };
                                }
                            }
                            if (itr != 0)
                            {
                                PrintHOUSYU.DrawHOUSYU drHOUSYU = new PrintHOUSYU.DrawHOUSYU(ID_, "HoteiPrn30.dll", dm_);
                                drHOUSYU.SetViewIndex(ViewIndex, isCorrect);
                                drawClasses.Add(drHOUSYU);
                            }
                            break;
                        case 2:
                            // One slot per selected row. For example, five rows give one full
                            // object and one object holding the fifth row plus three -1 slots.
                            for (int idx = 0; idx < SelectItems_.Count; idx++)
                            {
                                if (SelectItems_[idx])
                                {
                                    ViewIndex[itr] = ViewIdx_[idx];
                                    isCorrect[itr] = (TargetTeisei_[idx] == "無　効" ? true : false);
                                    itr++;
                                }
                                if (itr == 4)
                                {
                                    PrintHOUSYU.DrawHOUSYU drHOUSYU = new PrintHOUSYU.DrawHOUSYU(ID_, "HoteiPrn30.dll", dm_);
                                    drHOUSYU.SetViewIndex(ViewIndex, isCorrect);
                                    drawClasses.Add(drHOUSYU);
                                    itr = 0;
                                    ViewIndex = new int[] { -1, -1, -1, -1 };
                                    isCorrect = new bool[] { false, false, false, false };

                                }
                            }
                            if (itr != 0)
                            {
                                PrintHOUSYU.DrawHOUSYU drHOUSYU = new PrintHOUSYU.DrawHOUSYU(ID_, "HoteiPrn30.dll", dm_);
                                drHOUSYU.SetViewIndex(ViewIndex, isCorrect);
                                drawClasses.Add(drHOUSYU);
                            }
                            break;
                    }
                    // Prevents the empty-list fallback from running after a non-empty selection,
                    // even if nothing was selected.
                    return;
                }
                // Only for an empty SelectItems_. It sets the property ViewIndex to 1 and gives no
                // flags.
                PrintHOUSYU.DrawHOUSYU drHOUSYU2 = new PrintHOUSYU.DrawHOUSYU(ID_, "HoteiPrn30.dll", dm_);
                drHOUSYU2.ViewIndex = 1;
                drawClasses.Add(drHOUSYU2);
            }
            catch
            {
            }

        }
        #endregion

        #region 配当
        /// <summary>
        /// Builds draw objects for the HAITOU form. The dispatcher reaches it only for the HAITOU_3
        /// label. It uses the same Hitokumi-driven packing as the other builders: one, two or four
        /// rows per object, with -1 in unused slots and a single ViewIndex-1 object for an empty
        /// list.
        /// </summary>
        private static void SetSelectedItems_HAITOU(string ID_, List<bool> SelectItems_, List<int> ViewIdx_, List<string> TargetTeisei_, DataManager dm_, System.Collections.ArrayList drawClasses)
        {
            bool[] isCorrect = new bool[] { false, false, false, false };
            int[] ViewIndex = new int[] { -1, -1, -1, -1 };
            int itr = 0;
            try
            {
                if (SelectItems_.Count > 0)
                {
                    // Hitokumi is read once per call. A change to the setting affects only later
                    // calls.
                    switch (ConfigManager.GetInstance().Setting.HoteiSetting.PrintOption.Hitokumi)
                    {
                        case 0:
                            for (int idx = 0; idx < SelectItems_.Count; idx++)
                            {
                                // Mode 0 resets both arrays for each row, so every row's object
                                // starts from -1 and false.
                                ViewIndex = new int[] { -1, -1, -1, -1 };
                                isCorrect = new bool[] { false, false, false, false };

                                if (SelectItems_[idx])
                                {
                                    if (TargetTeisei_[idx] == "無　効")
                                    {
                                        isCorrect[0] = true;
                                        isCorrect[1] = true;
                                        isCorrect[2] = true;
                                        isCorrect[3] = true;
                                    }
                                    else
                                    {
                                        isCorrect[0] = false;
                                        isCorrect[1] = false;
                                        isCorrect[2] = false;
                                        isCorrect[3] = false;
                                    }
                                    ViewIndex[0] = ViewIdx_[idx];
                                    ViewIndex[1] = ViewIdx_[idx];
                                    ViewIndex[2] = ViewIdx_[idx];
                                    ViewIndex[3] = ViewIdx_[idx];
                                    PrintHAITOU.DrawHAITOU drHAITOU = new PrintHAITOU.DrawHAITOU(ID_, "HoteiPrn30.dll", dm_);
                                    drHAITOU.SetViewIndex(ViewIndex, isCorrect);
                                    drawClasses.Add(drHAITOU);
                                }
                            }
                            break;
                        case 1:
                            for (int idx = 0; idx < SelectItems_.Count; idx++)
                            {
                                if (SelectItems_[idx])
                                {
                                    // Mode 1 writes the row into the pair of slots starting at
                                    // itr, which is 0 or 2.
                                    ViewIndex[itr] = ViewIdx_[idx];
                                    ViewIndex[itr + 1] = ViewIdx_[idx];
                                    isCorrect[itr] = (TargetTeisei_[idx] == "無　効" ? true : false);
                                    isCorrect[itr + 1] = (TargetTeisei_[idx] == "無　効" ? true : false);
                                    itr += 2;
                                }
                                if (itr == 4)
                                {
                                    PrintHAITOU.DrawHAITOU drHAITOU = new PrintHAITOU.DrawHAITOU(ID_, "HoteiPrn30.dll", dm_);
                                    drHAITOU.SetViewIndex(ViewIndex, isCorrect);
                                    drawClasses.Add(drHAITOU);
                                    itr = 0;
                                    ViewIndex = new int[] { -1, -1, -1, -1 };
                                    isCorrect = new bool[] { false, false, false, false };
                                }
                            }
                            // A leftover half page is always exactly one row in mode 1, in slots 0
                            // and 1.
                            if (itr != 0)
                            {
                                PrintHAITOU.DrawHAITOU drHAITOU = new PrintHAITOU.DrawHAITOU(ID_, "HoteiPrn30.dll", dm_);
                                drHAITOU.SetViewIndex(ViewIndex, isCorrect);
                                drawClasses.Add(drHAITOU);
                            }
                            break;
                        case 2:
                            for (int idx = 0; idx < SelectItems_.Count; idx++)
                            {
                                if (SelectItems_[idx])
                                {
                                    // Mode 2 fills the slots in selection order, so slot order
                                    // matches the row order of SelectItems_.
                                    ViewIndex[itr] = ViewIdx_[idx];
                                    isCorrect[itr] = (TargetTeisei_[idx] == "無　効" ? true : false);
                                    itr++;
                                }
                                if (itr == 4)
                                {
                                    PrintHAITOU.DrawHAITOU drHAITOU = new PrintHAITOU.DrawHAITOU(ID_, "HoteiPrn30.dll", dm_);
                                    drHAITOU.SetViewIndex(ViewIndex, isCorrect);
                                    drawClasses.Add(drHAITOU);
                                    itr = 0;
                                    ViewIndex = new int[] { -1, -1, -1, -1 };
                                    isCorrect = new bool[] { false, false, false, false };

                                }
                            }
                            if (itr != 0)
                            {
                                PrintHAITOU.DrawHAITOU drHAITOU = new PrintHAITOU.DrawHAITOU(ID_, "HoteiPrn30.dll", dm_);
                                drHAITOU.SetViewIndex(ViewIndex, isCorrect);
                                drawClasses.Add(drHAITOU);
                            }
                            break;
                    }
                    return;
                }
                // Fallback for an empty list: one object with ViewIndex 1 and no slot arrays.
                PrintHAITOU.DrawHAITOU drHAITOU2 = new PrintHAITOU.DrawHAITOU(ID_, "HoteiPrn30.dll", dm_);
                drHAITOU2.ViewIndex = 1;
                drawClasses.Add(drHAITOU2);
            }
            catch
            {
            }

        }
        #endregion

        #region あっせん手数料
        /// <summary>
        /// Builds draw objects for the ASSENN form, with the same three Hitokumi modes as the other
        /// builders. An exception, such as ViewIdx_ being shorter than SelectItems_, is swallowed.
        /// Pages added before the failure stay in drawClasses.
        /// </summary>
        private static void SetSelectedItems_ASSENN(string ID_, List<bool> SelectItems_, List<int> ViewIdx_, List<string> TargetTeisei_, DataManager dm_, System.Collections.ArrayList drawClasses)
        {
            bool[] isCorrect = new bool[] { false, false, false, false };
            int[] ViewIndex = new int[] { -1, -1, -1, -1 };
            int itr = 0;
            try
            {
                if (SelectItems_.Count > 0)
                {
                    switch (ConfigManager.GetInstance().Setting.HoteiSetting.PrintOption.Hitokumi)
                    {
                        case 0:
                            for (int idx = 0; idx < SelectItems_.Count; idx++)
                            {
                                ViewIndex = new int[] { -1, -1, -1, -1 };
                                isCorrect = new bool[] { false, false, false, false };

                                if (SelectItems_[idx])
                                {
                                    // Only the exact 無効 text with a full-width space sets the
                                    // flag. Everything else prints unflagged.
                                    if (TargetTeisei_[idx] == "無　効")
                                    {
                                        isCorrect[0] = true;
                                        isCorrect[1] = true;
                                        isCorrect[2] = true;
                                        isCorrect[3] = true;
                                    }
                                    else
                                    {
                                        isCorrect[0] = false;
                                        isCorrect[1] = false;
                                        isCorrect[2] = false;
                                        isCorrect[3] = false;
                                    }
                                    ViewIndex[0] = ViewIdx_[idx];
                                    ViewIndex[1] = ViewIdx_[idx];
                                    ViewIndex[2] = ViewIdx_[idx];
                                    ViewIndex[3] = ViewIdx_[idx];
                                    PrintASSENN.DrawASSENN drASSENN = new PrintASSENN.DrawASSENN(ID_, "HoteiPrn30.dll", dm_);
                                    drASSENN.SetViewIndex(ViewIndex, isCorrect);
                                    drawClasses.Add(drASSENN);
                                }
                            }
                            break;
                        // Example for mode 1: with two rows selected, both share one object as
                        // [a,a,b,b] and nothing is left for the flush.
                        case 1:
                            for (int idx = 0; idx < SelectItems_.Count; idx++)
                            {
                                if (SelectItems_[idx])
                                {
                                    ViewIndex[itr] = ViewIdx_[idx];
                                    ViewIndex[itr + 1] = ViewIdx_[idx];
                                    isCorrect[itr] = (TargetTeisei_[idx] == "無　効" ? true : false);
                                    isCorrect[itr + 1] = (TargetTeisei_[idx] == "無　効" ? true : false);
                                    itr += 2;
                                }
                                if (itr == 4)
                                {
                                    PrintASSENN.DrawASSENN drASSENN = new PrintASSENN.DrawASSENN(ID_, "HoteiPrn30.dll", dm_);
                                    drASSENN.SetViewIndex(ViewIndex, isCorrect);
                                    drawClasses.Add(drASSENN);
                                    itr = 0;
                                    ViewIndex = new int[] { -1, -1, -1, -1 };
                                    isCorrect = new bool[] { false, false, false, false };
                                }
                            }
                            // If the selected count is odd in mode 1, this adds the last row alone
                            // with slots 2 and 3 at -1.
                            if (itr != 0)
                            {
                                PrintASSENN.DrawASSENN drASSENN = new PrintASSENN.DrawASSENN(ID_, "HoteiPrn30.dll", dm_);
                                drASSENN.SetViewIndex(ViewIndex, isCorrect);
                                drawClasses.Add(drASSENN);
                            }
                            break;
                        case 2:
                            // Example for mode 2: four selected rows fill exactly one object, and
                            // the flush below is skipped because itr was reset to 0.
                            for (int idx = 0; idx < SelectItems_.Count; idx++)
                            {
                                if (SelectItems_[idx])
                                {
                                    ViewIndex[itr] = ViewIdx_[idx];
                                    isCorrect[itr] = (TargetTeisei_[idx] == "無　効" ? true : false);
                                    itr++;
                                }
                                if (itr == 4)
                                {
                                    PrintASSENN.DrawASSENN drASSENN = new PrintASSENN.DrawASSENN(ID_, "HoteiPrn30.dll", dm_);
                                    drASSENN.SetViewIndex(ViewIndex, isCorrect);
                                    drawClasses.Add(drASSENN);
                                    itr = 0;
                                    ViewIndex = new int[] { -1, -1, -1, -1 };
                                    isCorrect = new bool[] { false, false, false, false };

                                }
                            }
                            if (itr != 0)
                            {
                                PrintASSENN.DrawASSENN drASSENN = new PrintASSENN.DrawASSENN(ID_, "HoteiPrn30.dll", dm_);
                                drASSENN.SetViewIndex(ViewIndex, isCorrect);
                                drawClasses.Add(drASSENN);
                            }
                            break;
                    }
                    return;
                }
                // Reached only when the list has no entries at all.
                PrintASSENN.DrawASSENN drASSENN2 = new PrintASSENN.DrawASSENN(ID_, "HoteiPrn30.dll", dm_);
                drASSENN2.ViewIndex = 1;
                drawClasses.Add(drASSENN2);
            }
            catch
            {
            }

        }
        #endregion

        #region 使用料
        /// <summary>
        /// Builds draw objects for the SIYORY form from the selection, with the same one-, two- or
        /// four-rows-per-object packing chosen by Hitokumi and the same ViewIndex-1 fallback for an
        /// empty list.
        /// </summary>
        private static void SetSelectedItems_SIYORY(string ID_, List<bool> SelectItems_, List<int> ViewIdx_, List<string> TargetTeisei_, DataManager dm_, System.Collections.ArrayList drawClasses)
        {
            bool[] isCorrect = new bool[] { false, false, false, false };
            int[] ViewIndex = new int[] { -1, -1, -1, -1 };
            int itr = 0;
            try
            {
                if (SelectItems_.Count > 0)
                {
                    // As in the other builders, only settings 0, 1 and 2 produce output.
                    switch (ConfigManager.GetInstance().Setting.HoteiSetting.PrintOption.Hitokumi)
                    {
                        case 0:
                            for (int idx = 0; idx < SelectItems_.Count; idx++)
                            {
                                ViewIndex = new int[] { -1, -1, -1, -1 };
                                isCorrect = new bool[] { false, false, false, false };

                                // Unselected rows are skipped in mode 0 and produce no object.
                                if (SelectItems_[idx])
                                {
                                    if (TargetTeisei_[idx] == "無　効")
                                    {
                                        isCorrect[0] = true;
                                        isCorrect[1] = true;
                                        isCorrect[2] = true;
                                        isCorrect[3] = true;
                                    }
                                    else
                                    {
                                        isCorrect[0] = false;
                                        isCorrect[1] = false;
                                        isCorrect[2] = false;
                                        isCorrect[3] = false;
                                    }
                                    ViewIndex[0] = ViewIdx_[idx];
                                    ViewIndex[1] = ViewIdx_[idx];
                                    ViewIndex[2] = ViewIdx_[idx];
                                    ViewIndex[3] = ViewIdx_[idx];
                                    PrintSIYORY.DrawSIYORY drSIYORY = new PrintSIYORY.DrawSIYORY(ID_, "HoteiPrn30.dll", dm_);
                                    drSIYORY.SetViewIndex(ViewIndex, isCorrect);
                                    drawClasses.Add(drSIYORY);
                                }
                            }
                            break;
                        case 1:
                            // itr advances by two for each selected row, so a page holds two rows.
                            for (int idx = 0; idx < SelectItems_.Count; idx++)
                            {
                                if (SelectItems_[idx])
                                {
                                    ViewIndex[itr] = ViewIdx_[idx];
                                    ViewIndex[itr + 1] = ViewIdx_[idx];
                                    isCorrect[itr] = (TargetTeisei_[idx] == "無　効" ? true : false);
                                    isCorrect[itr + 1] = (TargetTeisei_[idx] == "無　効" ? true : false);
                                    itr += 2;
                                }
                                if (itr == 4)
                                {
                                    PrintSIYORY.DrawSIYORY drSIYORY = new PrintSIYORY.DrawSIYORY(ID_, "HoteiPrn30.dll", dm_);
                                    drSIYORY.SetViewIndex(ViewIndex, isCorrect);
                                    drawClasses.Add(drSIYORY);
                                    itr = 0;
                                    ViewIndex = new int[] { -1, -1, -1, -1 };
                                    isCorrect = new bool[] { false, false, false, false };
                                }
                            }
                            if (itr != 0)
                            {
                                PrintSIYORY.DrawSIYORY drSIYORY = new PrintSIYORY.DrawSIYORY(ID_, "HoteiPrn30.dll", dm_);
                                drSIYORY.SetViewIndex(ViewIndex, isCorrect);
                                drawClasses.Add(drSIYORY);
                            }
                            break;
                        case 2:
                            // itr advances by one for each selected row, so a page holds four
                            // rows.
                            for (int idx = 0; idx < SelectItems_.Count; idx++)
                            {
                                if (SelectItems_[idx])
                                {
                                    ViewIndex[itr] = ViewIdx_[idx];
                                    isCorrect[itr] = (TargetTeisei_[idx] == "無　効" ? true : false);
                                    itr++;
                                }
                                if (itr == 4)
                                {
                                    PrintSIYORY.DrawSIYORY drSIYORY = new PrintSIYORY.DrawSIYORY(ID_, "HoteiPrn30.dll", dm_);
                                    drSIYORY.SetViewIndex(ViewIndex, isCorrect);
                                    drawClasses.Add(drSIYORY);
                                    itr = 0;
                                    ViewIndex = new int[] { -1, -1, -1, -1 };
                                    isCorrect = new bool[] { false, false, false, false };

                                }
                            }
                            // Adds the final page when the row count is not a multiple of four.
                            if (itr != 0)
                            {
                                PrintSIYORY.DrawSIYORY drSIYORY = new PrintSIYORY.DrawSIYORY(ID_, "HoteiPrn30.dll", dm_);
                                drSIYORY.SetViewIndex(ViewIndex, isCorrect);
                                drawClasses.Add(drSIYORY);
                            }
                            break;
                    }
                    return;
                }
                // Single object with ViewIndex 1 for an empty list.
                PrintSIYORY.DrawSIYORY drSIYORY2 = new PrintSIYORY.DrawSIYORY(ID_, "HoteiPrn30.dll", dm_);
                drSIYORY2.ViewIndex = 1;
                drawClasses.Add(drSIYORY2);
            }
            catch
            {
            }

        }
        #endregion

        #region 退職所得
        /// <summary>
        /// Builds draw objects for the three TAISYK labels. Unlike the other builders it ignores
        /// Hitokumi and packs by ID_. TAISYK_2 gets one row per object, repeated in all four slots,
        /// and TAISYK_3 and TAISYK_4 get four rows per object, one slot each. An empty list adds
        /// one object with ViewIndex 1.
        /// </summary>
        private static void SetSelectedItems_TAISYK(string ID_, List<bool> SelectItems_, List<int> ViewIdx_, List<string> TargetTeisei_, DataManager dm_, System.Collections.ArrayList drawClasses)
        {
            bool[] isCorrect = new bool[] { false, false, false, false };
            int[] ViewIndex = new int[] { -1, -1, -1, -1 };
            int itr = 0;
            try
            {
                if (SelectItems_.Count > 0)
                {
                    // Any ID_ other than the three labels adds nothing and returns. The dispatcher
                    // only sends these three, so that branch is not reached through
                    // SetSelectedItems.
                    switch (ID_)
                    {
                        // Same layout as Hitokumi mode 0 elsewhere: for example, row index 9
                        // becomes [9,9,9,9] on its own object.
                        case "TAISYK_2":
                            for (int idx = 0; idx < SelectItems_.Count; idx++)
                            {
                                ViewIndex = new int[] { -1, -1, -1, -1 };
                                isCorrect = new bool[] { false, false, false, false };

                                if (SelectItems_[idx])
                                {
                                    if (TargetTeisei_[idx] == "無　効")
                                    {
                                        isCorrect[0] = true;
                                        isCorrect[1] = true;
                                        isCorrect[2] = true;
                                        isCorrect[3] = true;
                                    }
                                    else
                                    {
                                        isCorrect[0] = false;
                                        isCorrect[1] = false;
                                        isCorrect[2] = false;
                                        isCorrect[3] = false;
                                    }
                                    ViewIndex[0] = ViewIdx_[idx];
                                    ViewIndex[1] = ViewIdx_[idx];
                                    ViewIndex[2] = ViewIdx_[idx];
                                    ViewIndex[3] = ViewIdx_[idx];
                                    PrintTAISYK.DrawTAISYK drTAISYK = new PrintTAISYK.DrawTAISYK(ID_, "HoteiPrn30.dll", dm_);
                                    drTAISYK.SetViewIndex(ViewIndex, isCorrect);
                                    drawClasses.Add(drTAISYK);
                                }
                            }
                            break;
                        // Same layout as Hitokumi mode 2 elsewhere: for example, rows 1, 2, 3 give
                        // one object [1,2,3,-1].
                        case "TAISYK_3":
                        case "TAISYK_4":
                            for (int idx = 0; idx < SelectItems_.Count; idx++)
                            {
                                if (SelectItems_[idx])
                                {
                                    ViewIndex[itr] = ViewIdx_[idx];
                                    isCorrect[itr] = (TargetTeisei_[idx] == "無　効" ? true : false);
                                    itr++;
                                }
                                if (itr == 4)
                                {
                                    PrintTAISYK.DrawTAISYK drTAISYK = new PrintTAISYK.DrawTAISYK(ID_, "HoteiPrn30.dll", dm_);
                                    drTAISYK.SetViewIndex(ViewIndex, isCorrect);
                                    drawClasses.Add(drTAISYK);
                                    itr = 0;
                                    ViewIndex = new int[] { -1, -1, -1, -1 };
                                    isCorrect = new bool[] { false, false, false, false };

                                }
                            }
                            // Adds the leftover one to three rows for TAISYK_3 and TAISYK_4. The
                            // TAISYK_2 branch never sets itr, so this does not run after it.
                            if (itr != 0)
                            {
                                PrintTAISYK.DrawTAISYK drTAISYK = new PrintTAISYK.DrawTAISYK(ID_, "HoteiPrn30.dll", dm_);
                                drTAISYK.SetViewIndex(ViewIndex, isCorrect);
                                drawClasses.Add(drTAISYK);
                            }
                            break;
                    }
                    // Returning here skips the empty-list fallback.
                    return;
                }
                // The object is built with the original ID_, so the empty-list drawing still knows
                // which of the three labels it came from.
                PrintTAISYK.DrawTAISYK drTAISYK2 = new PrintTAISYK.DrawTAISYK(ID_, "HoteiPrn30.dll", dm_);
                drTAISYK2.ViewIndex = 1;
                drawClasses.Add(drTAISYK2);
            }
            catch
            {
            }

        }
        #endregion

        #region 譲受け
        /// <summary>
        /// Builds draw objects for the YZRIUK form, following the same Hitokumi packing: mode 0
        /// gives one row per object, mode 1 two rows, mode 2 four rows. Unused slots are -1, and an
        /// empty list gives one ViewIndex-1 object.
        /// </summary>
        private static void SetSelectedItems_YZRIUK(string ID_, List<bool> SelectItems_, List<int> ViewIdx_, List<string> TargetTeisei_, DataManager dm_, System.Collections.ArrayList drawClasses)
        {
            bool[] isCorrect = new bool[] { false, false, false, false };
            int[] ViewIndex = new int[] { -1, -1, -1, -1 };
            int itr = 0;
            try
            {
                if (SelectItems_.Count > 0)
                {
                    // Settings outside 0 to 2 leave drawClasses unchanged.
                    switch (ConfigManager.GetInstance().Setting.HoteiSetting.PrintOption.Hitokumi)
                    {
                        case 0:
                            for (int idx = 0; idx < SelectItems_.Count; idx++)
                            {
                                ViewIndex = new int[] { -1, -1, -1, -1 };
                                isCorrect = new bool[] { false, false, false, false };

                                if (SelectItems_[idx])
                                {
                                    if (TargetTeisei_[idx] == "無　効")
                                    {
                                        isCorrect[0] = true;
                                        isCorrect[1] = true;
                                        isCorrect[2] = true;
                                        isCorrect[3] = true;
                                    }
                                    else
                                    {
                                        isCorrect[0] = false;
                                        isCorrect[1] = false;
                                        isCorrect[2] = false;
                                        isCorrect[3] = false;
                                    }
                                    ViewIndex[0] = ViewIdx_[idx];
                                    ViewIndex[1] = ViewIdx_[idx];
                                    ViewIndex[2] = ViewIdx_[idx];
                                    ViewIndex[3] = ViewIdx_[idx];
                                    PrintYZRIUK.DrawYZRIUK drYZRIUK = new PrintYZRIUK.DrawYZRIUK(ID_, "HoteiPrn30.dll", dm_);
                                    drYZRIUK.SetViewIndex(ViewIndex, isCorrect);
                                    drawClasses.Add(drYZRIUK);
                                }
                            }
                            break;
                        case 1:
                            // Example: three selected rows give [a,a,b,b] and then [c,c,-1,-1].
                            for (int idx = 0; idx < SelectItems_.Count; idx++)
                            {
                                if (SelectItems_[idx])
                                {
                                    ViewIndex[itr] = ViewIdx_[idx];
                                    ViewIndex[itr + 1] = ViewIdx_[idx];
                                    isCorrect[itr] = (TargetTeisei_[idx] == "無　効" ? true : false);
                                    isCorrect[itr + 1] = (TargetTeisei_[idx] == "無　効" ? true : false);
                                    itr += 2;
                                }
                                if (itr == 4)
                                {
                                    PrintYZRIUK.DrawYZRIUK drYZRIUK = new PrintYZRIUK.DrawYZRIUK(ID_, "HoteiPrn30.dll", dm_);
                                    drYZRIUK.SetViewIndex(ViewIndex, isCorrect);
                                    drawClasses.Add(drYZRIUK);
                                    itr = 0;
                                    ViewIndex = new int[] { -1, -1, -1, -1 };
                                    isCorrect = new bool[] { false, false, false, false };
                                }
                            }
                            if (itr != 0)
                            {
                                PrintYZRIUK.DrawYZRIUK drYZRIUK = new PrintYZRIUK.DrawYZRIUK(ID_, "HoteiPrn30.dll", dm_);
                                drYZRIUK.SetViewIndex(ViewIndex, isCorrect);
                                drawClasses.Add(drYZRIUK);
                            }
                            break;
                        case 2:
                            // Example: seven selected rows give one full page and one page with
                            // three rows and one -1 slot.
                            for (int idx = 0; idx < SelectItems_.Count; idx++)
                            {
                                if (SelectItems_[idx])
                                {
                                    ViewIndex[itr] = ViewIdx_[idx];
                                    isCorrect[itr] = (TargetTeisei_[idx] == "無　効" ? true : false);
                                    itr++;
                                }
                                if (itr == 4)
                                {
                                    PrintYZRIUK.DrawYZRIUK drYZRIUK = new PrintYZRIUK.DrawYZRIUK(ID_, "HoteiPrn30.dll", dm_);
                                    drYZRIUK.SetViewIndex(ViewIndex, isCorrect);
                                    drawClasses.Add(drYZRIUK);
                                    itr = 0;
                                    ViewIndex = new int[] { -1, -1, -1, -1 };
                                    isCorrect = new bool[] { false, false, false, false };

                                }
                            }
                            if (itr != 0)
                            {
                                PrintYZRIUK.DrawYZRIUK drYZRIUK = new PrintYZRIUK.DrawYZRIUK(ID_, "HoteiPrn30.dll", dm_);
                                drYZRIUK.SetViewIndex(ViewIndex, isCorrect);
                                drawClasses.Add(drYZRIUK);
                            }
                            break;
                    }
                    return;
                }
                // Used only when SelectItems_ is empty.
                PrintYZRIUK.DrawYZRIUK drYZRIUK2 = new PrintYZRIUK.DrawYZRIUK(ID_, "HoteiPrn30.dll", dm_);
                drYZRIUK2.ViewIndex = 1;
                drawClasses.Add(drYZRIUK2);
            }
            catch
            {
            }

        }
        #endregion

        #region 源泉徴収票
        /// <summary>
        /// Builds GENHYO draw objects holding two rows each, regardless of Hitokumi. Each selected
        /// row contributes its view index and a table name: KOBETU7 when flagged 無効, otherwise
        /// KOBETU6. Full pairs go to SetDataRow as two (index, name) pairs. A leftover single row
        /// is paired with -1 and an empty name. An empty list adds one object through the
        /// two-argument SetDataRow(-1, -1).
        /// </summary>
        private static void SetSelectedItems_GENHYO_7(string ID_, List<bool> SelectItems_, List<int> ViewIdx_, List<string> TargetTeisei_, DataManager dm_, System.Collections.ArrayList drawClasses)
        {
            // IDList and ViewIdxList grow in step, one entry each per selected row, so their
            // counts always match.
            List<string> IDList = new List<string>();
            List<int> ViewIdxList = new List<int>();
            try
            {
                if (SelectItems_.Count > 0)
                {
                    for (int idx = 0; idx < SelectItems_.Count; idx++)
                    {
                        if (SelectItems_[idx])
                        {
                            // A flagged row is tagged with the KOBETU7 name. SET_KOBETU6 and
                            // SET_KSYAIN1 below take a KOBETU7 row as their input.
                            if (TargetTeisei_[idx] == "無　効")
                                IDList.Add("KOBETU7");
                            else
                                IDList.Add("KOBETU6");

                            ViewIdxList.Add(ViewIdx_[idx]);
                        }
                        // Checked on every iteration, but it can only reach 2 right after a
                        // selected row is added. Clearing the lists afterwards starts the next
                        // pair.
                        if (IDList.Count == 2)
                        {
                            PrintGENHYO.DrawGENHYO dr = new PrintGENHYO.DrawGENHYO(ID_, "HoteiPrn30.dll", dm_);
                            // Example: selected rows with view indexes 3 and 8, the second
                            // flagged, give SetDataRow(3, "KOBETU6", 8, "KOBETU7").
                            dr.SetDataRow(ViewIdxList[0], IDList[0], ViewIdxList[1], IDList[1]);
                            drawClasses.Add(dr);
                            IDList.Clear();
                            ViewIdxList.Clear();
                        }
                    }
                    // With an odd number of selected rows, exactly one row is left here. For
                    // example, a third row with index 11 gives SetDataRow(11, "KOBETU6", -1, "").
                    if (IDList.Count == 1)
                    {
                        PrintGENHYO.DrawGENHYO dr = new PrintGENHYO.DrawGENHYO(ID_, "HoteiPrn30.dll", dm_);
                        dr.SetDataRow(ViewIdxList[0], IDList[0], -1, string.Empty);
                        drawClasses.Add(dr);
                    }
                }
                else
                {
                    // Only for an empty list. A non-empty list with nothing selected adds no
                    // object at all.
                    PrintGENHYO.DrawGENHYO dr = new PrintGENHYO.DrawGENHYO(ID_, "HoteiPrn30.dll", dm_);
                    dr.SetDataRow(-1, -1);
                    drawClasses.Add(dr);
                }
            }
            catch
            {
            }

        }
        /// <summary>
        /// Builds a one-row KOBETU6 table from a KOBETU7 row and tags it with ViewIDX_. The result
        /// is an array holding that single row, or null if any step throws.
        /// </summary>
        public static DataRow[] SET_KOBETU6(DB.KOBETU7Row row7_, int ViewIDX_)
        {
            // The table is local to this call, so each call returns a row from its own new table.
            DB.KOBETU6DataTable dt_ = new DB.KOBETU6DataTable();
            try
            {
                DB.KOBETU6Row row_ = dt_.NewKOBETU6Row();
                // BeginEdit and EndEdit bracket the column writes so they are committed to the row
                // together before it is added to the table.
                row_.BeginEdit();
                row_.VIEWIDX = ViewIDX_;
                // Most target columns read the source column 150 higher, as here. Several do not:
                // C1053 reads C1201, C1141 reads C1282, C1153 reads C1298, C1264 reads C1414,
                // C1303 reads C1440, and C1305 to C1307 read C1454 to C1456. Check the pairing
                // line by line before changing either schema.
                row_.C1050 = row7_.C1200;
                row_.C1053 = row7_.C1201;
                row_.C1063 = row7_.C1203;
                row_.C1064 = row7_.C1204;
                row_.C1065 = row7_.C1205;
                row_.C1066 = row7_.C1206;
                row_.C1067 = row7_.C1207;
                row_.C1068 = row7_.C1208;
                row_.C1069 = row7_.C1209;
                row_.C1070 = row7_.C1210;
                row_.C1071 = row7_.C1211;
                row_.C1073 = row7_.C1213;
                row_.C1075 = row7_.C1215;
                row_.C1076 = row7_.C1216;
                // These ten source columns are parsed from text into integers. An empty,
                // non-numeric or out-of-range value, or a null, makes Int32.Parse throw, and the
                // whole method then returns null instead of a partly filled row.
                row_.C1077 = Int32.Parse(row7_.C1217);
                row_.C1078 = Int32.Parse(row7_.C1218);
                row_.C1079 = Int32.Parse(row7_.C1219);
                row_.C1080 = Int32.Parse(row7_.C1220);
                row_.C1081 = Int32.Parse(row7_.C1221);
                row_.C1082 = Int32.Parse(row7_.C1222);
                row_.C1083 = Int32.Parse(row7_.C1223);
                row_.C1084 = Int32.Parse(row7_.C1224);
                row_.C1085 = Int32.Parse(row7_.C1225);
                row_.C1086 = Int32.Parse(row7_.C1226);
                row_.C1087 = row7_.C1227;
                row_.C1088 = row7_.C1228;
                row_.C1089 = row7_.C1229;
                row_.C1090 = row7_.C1230;
                row_.C1091 = row7_.C1231;
                row_.C1092 = row7_.C1232;
                // These four assignments are placed ahead of the C1093 run. Assignment order does
                // not matter because every write goes to a different column before EndEdit.
                row_.C1154 = row7_.C1305;
                row_.C1155 = row7_.C1306;
                row_.C1156 = row7_.C1307;
                row_.C1157 = row7_.C1308;
                row_.C1093 = row7_.C1233;
                row_.C1094 = row7_.C1234;
                row_.C1095 = row7_.C1235;
                row_.C1096 = row7_.C1236;
                row_.C1097 = row7_.C1237;
                row_.C1098 = row7_.C1238;
                row_.C1099 = row7_.C1239;
                row_.C1100 = row7_.C1240;
                row_.C1101 = row7_.C1241;
                row_.C1102 = row7_.C1242;
                row_.C1103 = row7_.C1243;
                row_.C1104 = row7_.C1244;
                row_.C1105 = row7_.C1245;
                row_.C1106 = row7_.C1246;
                row_.C1107 = row7_.C1247;
                row_.C1108 = row7_.C1248;
                row_.C1109 = row7_.C1249;
                row_.C1110 = row7_.C1250;
                row_.C1111 = row7_.C1251;
                row_.C1113 = row7_.C1252;
                row_.C1114 = row7_.C1253;
                row_.C1115 = row7_.C1254;
                row_.C1116 = row7_.C1255;
                row_.C1118 = row7_.C1257;
                row_.C1119 = row7_.C1258;
                row_.C1120 = row7_.C1259;
                row_.C1121 = row7_.C1260;
                row_.C1122 = row7_.C1261;
                row_.C1125 = row7_.C1264;                               //年調所得税源泉徴収額以降、
                row_.C1129 = row7_.C1268;
                row_.C1130 = row7_.C1269;
                row_.C1131 = row7_.C1270;
                row_.C1132 = row7_.C1271;
                row_.C1133 = row7_.C1272;
                row_.C1134 = row7_.C1273;
                row_.C1135 = row7_.C1274;
                row_.C1136 = row7_.C1275;
                row_.C1137 = row7_.C1276;
                row_.C1138 = row7_.C1277;
                row_.C1139 = row7_.C1278;
                row_.C1140 = row7_.C1279;
                row_.C1141 = row7_.C1282;
                row_.C1153 = row7_.C1298;
                // This assignment sits inside the C1150s and C1170s block but targets C1264. It
                // follows the same offset of 150 and is independent of its neighbours.
                row_.C1264 = row7_.C1414;
                row_.C1175 = row7_.C1325;
                row_.C1176 = row7_.C1326;                               //16横二号/96横三号
                row_.C1177 = row7_.C1327;
                row_.C1178 = row7_.C1328;
                row_.C1180 = row7_.C1330;
                row_.C1181 = row7_.C1331;
                row_.C1182 = row7_.C1332;
                row_.C1183 = row7_.C1333;
                row_.C1185 = row7_.C1335;
                row_.C1187 = row7_.C1337;
                row_.C1188 = row7_.C1338;
                row_.C1189 = row7_.C1339;
                row_.C1190 = row7_.C1340;
                row_.C1192 = row7_.C1342;                               //17横二号/97横三号
                row_.C1193 = row7_.C1343;
                row_.C1194 = row7_.C1344;
                row_.C1195 = row7_.C1345;
                row_.C1196 = row7_.C1346;
                row_.C1197 = row7_.C1347;
                row_.C1198 = row7_.C1348;
                row_.C1199 = row7_.C1349;
                row_.C1200 = row7_.C1350;
                row_.C1201 = row7_.C1351;
                row_.C1202 = row7_.C1352;
                row_.C1203 = row7_.C1353;
                row_.C1204 = row7_.C1354;
                row_.C1205 = row7_.C1355;
                row_.C1206 = row7_.C1356;
                row_.C1207 = row7_.C1357;
                row_.C1208 = row7_.C1358;
                row_.C1209 = row7_.C1359;
                row_.C1210 = row7_.C1360;
                row_.C1211 = row7_.C1361;
                row_.C1212 = row7_.C1362;
                row_.C1213 = row7_.C1363;
                row_.C1214 = row7_.C1364;
                row_.C1215 = row7_.C1365;
                row_.C1217 = row7_.C1367;
                row_.C1218 = row7_.C1368;
                row_.C1219 = row7_.C1369;
                row_.C1221 = row7_.C1371;
                row_.C1222 = row7_.C1372;
                row_.C1223 = row7_.C1373;
                row_.C1225 = row7_.C1375;
                row_.C1226 = row7_.C1376;
                row_.C1227 = row7_.C1377;
                row_.C1229 = row7_.C1379;
                row_.C1230 = row7_.C1380;
                row_.C1231 = row7_.C1381;
                row_.C1232 = row7_.C1382;
                row_.C1233 = row7_.C1383;
                row_.C1234 = row7_.C1384;
                row_.C1235 = row7_.C1385;
                row_.C1236 = row7_.C1386;
                row_.C1237 = row7_.C1387;
                row_.C1238 = row7_.C1388;
                row_.C1239 = row7_.C1389;
                row_.C1240 = row7_.C1390;
                row_.C1269 = row7_.C1419;
                row_.C1270 = row7_.C1420;
                row_.C1271 = row7_.C1421;
                row_.C1272 = row7_.C1422;
                row_.C1273 = row7_.C1423;
                row_.C1278 = row7_.C1428;
                row_.C1279 = row7_.C1429;
                row_.C1280 = row7_.C1430;
                row_.C1281 = row7_.C1431;
                row_.C1282 = row7_.C1432;
                row_.C1283 = row7_.C1433;
                // From here the offset changes: C1303 and C1304 read C1440 and C1441, and C1305 to
                // C1307 read C1454 to C1456.
                row_.C1303 = row7_.C1440;
                row_.C1304 = row7_.C1441;
                row_.C1305 = row7_.C1454;
                row_.C1306 = row7_.C1455;
                row_.C1307 = row7_.C1456;

                row_.EndEdit();
                // The row must be added to the table before Select, since Select only returns rows
                // that belong to the table.
                dt_.AddKOBETU6Row(row_);
                // Select with no filter returns every row in the table, here exactly the one just
                // added.
                return dt_.Select();
            }
            catch (Exception ex)
            {
                string msg = ex.Message;
                return null;
            }
        }
        /// <summary>
        /// Builds an untyped one-row table named KSYAIN1 with a VIEWIDX column and six text columns
        /// filled from a KOBETU7 row. It returns an array with that row, or an empty array if
        /// adding the row fails.
        /// </summary>
        public static DataRow[] SET_KSYAIN1(DB.KOBETU7Row row7_, int ViewIDX_)
        {
            try
            {
                // A plain DataTable is built by hand here, unlike the typed tables in the other
                // SET_ methods. The column names and types are therefore defined only by these
                // lines.
                DataTable dt_ = new DataTable("KSYAIN1");
                dt_.Columns.Add("VIEWIDX", typeof(int));
                dt_.Columns.Add("C13", typeof(string));
                dt_.Columns.Add("C14", typeof(string));
                dt_.Columns.Add("C15", typeof(string));
                dt_.Columns.Add("C18", typeof(string));
                dt_.Columns.Add("C34", typeof(string));
                dt_.Columns.Add("C35", typeof(string));
                try
                {
                    // Values are placed by position, so they must match the column order above:
                    // C13 reads C1296, C14 reads C1297, C15 reads C1295, C18 reads C1294, C34
                    // reads C1417 and C35 reads C1418. Adding or reordering a column requires
                    // changing this array in step.
                    dt_.Rows.Add(new object[] { ViewIDX_, row7_.C1296, row7_.C1297, row7_.C1295, row7_.C1294, row7_.C1417, row7_.C1418 });


                }
                catch (Exception ex)
                {
                    string msg = ex.Message;
                }
                // If the inner Rows.Add failed, the table has no rows and this returns an empty
                // array rather than null. Callers can see either result.
                return dt_.Select();
            }
            catch
            {

            }
            // Reached only if building the columns throws. Then the method returns null.
            return null;
        }

        #endregion

        #region 非居住者
        /// <summary>
        /// Builds a one-row HIKYJU1 table from a HIKYJU1 source row and sets VIEWIDX to ViewIDX_.
        /// It returns that row as a one-element array, or null when any exception occurs while
        /// copying, such as a column getter throwing on a missing value.
        /// </summary>
        public static DataRow[] SET_HIKYJU1(DB.HIKYJU1Row TargetRow_, int ViewIDX_)
        {
            DB.HIKYJU1DataTable dt_ = new DB.HIKYJU1DataTable();
            try
            {
                DB.HIKYJU1Row row_ = dt_.NewHIKYJU1Row();
                row_.BeginEdit();
                row_.VIEWIDX = ViewIDX_;
                // Most target columns read the source column 100 higher, as here. C16, C17 and C18
                // read the source columns of the same name instead. The numbers skip C27 to C30,
                // C37 to C40 and similar gaps, so those target columns stay at their defaults.
                row_.C12 = TargetRow_.C112;
                row_.C13 = TargetRow_.C113;
                row_.C14 = TargetRow_.C114;
                row_.C15 = TargetRow_.C115;
                row_.C16 = TargetRow_.C16;
                row_.C17 = TargetRow_.C17;
                row_.C18 = TargetRow_.C18;
                row_.C19 = TargetRow_.C119;
                row_.C20 = TargetRow_.C120;
                row_.C21 = TargetRow_.C121;
                row_.C22 = TargetRow_.C122;
                row_.C23 = TargetRow_.C123;
                row_.C24 = TargetRow_.C124;
                row_.C25 = TargetRow_.C125;
                row_.C26 = TargetRow_.C126;
                row_.C31 = TargetRow_.C131;
                row_.C32 = TargetRow_.C132;
                row_.C33 = TargetRow_.C133;
                row_.C34 = TargetRow_.C134;
                row_.C35 = TargetRow_.C135;
                row_.C36 = TargetRow_.C136;
                row_.C41 = TargetRow_.C141;
                row_.C42 = TargetRow_.C142;
                row_.C43 = TargetRow_.C143;
                row_.C44 = TargetRow_.C144;
                row_.C45 = TargetRow_.C145;
                row_.C46 = TargetRow_.C146;
                row_.C51 = TargetRow_.C151;
                row_.C52 = TargetRow_.C152;
                row_.C53 = TargetRow_.C153;
                row_.C54 = TargetRow_.C154;
                row_.C55 = TargetRow_.C155;
                row_.C56 = TargetRow_.C156;
                row_.C61 = TargetRow_.C161;
                row_.C62 = TargetRow_.C162;
                // From C71 to C88 the offset of 100 holds throughout, with C84 not copied.
                row_.C71 = TargetRow_.C171;
                row_.C72 = TargetRow_.C172;
                row_.C73 = TargetRow_.C173;
                row_.C74 = TargetRow_.C174;
                row_.C75 = TargetRow_.C175;
                row_.C76 = TargetRow_.C176;
                row_.C77 = TargetRow_.C177;
                row_.C78 = TargetRow_.C178;
                row_.C79 = TargetRow_.C179;
                row_.C80 = TargetRow_.C180;
                row_.C81 = TargetRow_.C181;
                row_.C82 = TargetRow_.C182;
                row_.C83 = TargetRow_.C183;
                row_.C85 = TargetRow_.C185;
                row_.C86 = TargetRow_.C186;
                row_.C87 = TargetRow_.C187;
                row_.C88 = TargetRow_.C188;
                row_.EndEdit();
                // The row joins the local table so that Select below can return it.
                dt_.AddHIKYJU1Row(row_);
                return dt_.Select();
            }
            catch
            {
            }
            // Returned only after an exception in the copy. The typed table is discarded.
            return null;
        }
        #endregion

        #region 譲受け
        /// <summary>
        /// Builds a one-row YZRIUK1 table from a YZRIUK1 source row, tagged with ViewIDX_. It
        /// returns the single row as an array, or null on any exception.
        /// </summary>
        public static DataRow[] SET_YZRIUK1(DB.YZRIUK1Row TargetRow_, int ViewIDX_)
        {
            DB.YZRIUK1DataTable dt_ = new DB.YZRIUK1DataTable();
            try
            {
                DB.YZRIUK1Row row_ = dt_.NewYZRIUK1Row();
                row_.BeginEdit();
                row_.VIEWIDX = ViewIDX_;
                // Mostly an offset of 100, for example C12 reads C112. C16 and C17 read the
                // columns of the same name, and C18 reads C118.
                row_.C12 = TargetRow_.C112;
                row_.C13 = TargetRow_.C113;
                row_.C14 = TargetRow_.C114;
                row_.C15 = TargetRow_.C115;
                row_.C16 = TargetRow_.C16;
                row_.C17 = TargetRow_.C17;
                row_.C18 = TargetRow_.C118;
                row_.C19 = TargetRow_.C119;
                row_.C21 = TargetRow_.C121;
                row_.C22 = TargetRow_.C122;
                row_.C23 = TargetRow_.C123;
                row_.C24 = TargetRow_.C124;
                row_.C25 = TargetRow_.C125;
                row_.C26 = TargetRow_.C126;
                row_.C27 = TargetRow_.C127;
                row_.C28 = TargetRow_.C128;
                row_.C29 = TargetRow_.C129;
                row_.C30 = TargetRow_.C130;
                row_.C41 = TargetRow_.C141;
                row_.C42 = TargetRow_.C142;
                row_.C43 = TargetRow_.C143;
                row_.C44 = TargetRow_.C144;
                row_.C45 = TargetRow_.C145;
                row_.C46 = TargetRow_.C146;
                row_.C47 = TargetRow_.C147;
                row_.C48 = TargetRow_.C148;
                row_.C49 = TargetRow_.C149;
                row_.C50 = TargetRow_.C150;
                row_.C61 = TargetRow_.C161;
                row_.C62 = TargetRow_.C162;
                row_.C63 = TargetRow_.C163;
                row_.C64 = TargetRow_.C164;
                row_.C65 = TargetRow_.C165;
                row_.C66 = TargetRow_.C166;
                row_.C67 = TargetRow_.C167;
                row_.C68 = TargetRow_.C168;
                row_.C69 = TargetRow_.C169;
                row_.C70 = TargetRow_.C170;
                row_.C80 = TargetRow_.C180;
                row_.C91 = TargetRow_.C191;
                row_.C92 = TargetRow_.C192;
                row_.C93 = TargetRow_.C193;
                row_.C94 = TargetRow_.C194;
                row_.C95 = TargetRow_.C195;
                row_.C96 = TargetRow_.C196;
                row_.C97 = TargetRow_.C197;
                // From here the offset becomes 99: C99 to C104 read C198 to C203. C98 is not
                // written, and C205 (not C204) feeds C105 below.
                row_.C99 = TargetRow_.C198;
                row_.C100 = TargetRow_.C199;
                row_.C101 = TargetRow_.C200;
                row_.C102 = TargetRow_.C201;
                row_.C103 = TargetRow_.C202;
                row_.C104 = TargetRow_.C203;
                // These three columns follow the usual offset of 100. Placing them after the
                // others does not change the result, because each column is written once.
                row_.C31 = TargetRow_.C131;
                row_.C51 = TargetRow_.C151;
                row_.C71 = TargetRow_.C171;
                row_.C105 = TargetRow_.C205;
                row_.EndEdit();
                dt_.AddYZRIUK1Row(row_);
                return dt_.Select();
            }
            catch
            {
            }
            return null;
        }
        #endregion

        #region 報酬

        /// <summary>
        /// Builds a one-row HOUSYU1 table from a HOUSYU1 source row with VIEWIDX set to ViewIDX_.
        /// The source-to-target numbering varies by block, so each group is described where it
        /// starts. It returns null on any exception.
        /// </summary>
        public static DataRow[] SET_HOUSYU1(DB.HOUSYU1Row TargetRow_, int ViewIDX_)
        {
            DB.HOUSYU1DataTable dt_ = new DB.HOUSYU1DataTable();
            try
            {
                DB.HOUSYU1Row row_ = dt_.NewHOUSYU1Row();
                row_.BeginEdit();
                row_.VIEWIDX = ViewIDX_;

                // C12 to C15 read C202 to C205, an offset of 190.
                row_.C12 = TargetRow_.C202;
                row_.C13 = TargetRow_.C203;
                row_.C14 = TargetRow_.C204;
                row_.C15 = TargetRow_.C205;

                // C101 to C106 copy the columns of the same name, and C107 reads C207.
                row_.C101 = TargetRow_.C101;
                row_.C102 = TargetRow_.C102;
                row_.C103 = TargetRow_.C103;
                row_.C104 = TargetRow_.C104;
                row_.C105 = TargetRow_.C105;
                row_.C106 = TargetRow_.C106;
                row_.C107 = TargetRow_.C207;

                // Each block of seven, from C111 to C167, reads the source 99 higher. For example
                // C111 reads C210 and C167 reads C266.
                row_.C111 = TargetRow_.C210;
                row_.C112 = TargetRow_.C211;
                row_.C113 = TargetRow_.C212;
                row_.C114 = TargetRow_.C213;
                row_.C115 = TargetRow_.C214;
                row_.C116 = TargetRow_.C215;
                row_.C117 = TargetRow_.C216;

                row_.C121 = TargetRow_.C220;
                row_.C122 = TargetRow_.C221;
                row_.C123 = TargetRow_.C222;
                row_.C124 = TargetRow_.C223;
                row_.C125 = TargetRow_.C224;
                row_.C126 = TargetRow_.C225;
                row_.C127 = TargetRow_.C226;

                row_.C131 = TargetRow_.C230;
                row_.C132 = TargetRow_.C231;
                row_.C133 = TargetRow_.C232;
                row_.C134 = TargetRow_.C233;
                row_.C135 = TargetRow_.C234;
                row_.C136 = TargetRow_.C235;
                row_.C137 = TargetRow_.C236;

                row_.C141 = TargetRow_.C240;
                row_.C142 = TargetRow_.C241;
                row_.C143 = TargetRow_.C242;
                row_.C144 = TargetRow_.C243;
                row_.C145 = TargetRow_.C244;
                row_.C146 = TargetRow_.C245;
                row_.C147 = TargetRow_.C246;

                row_.C151 = TargetRow_.C250;
                row_.C152 = TargetRow_.C251;
                row_.C153 = TargetRow_.C252;
                row_.C154 = TargetRow_.C253;
                row_.C155 = TargetRow_.C254;
                row_.C156 = TargetRow_.C255;
                row_.C157 = TargetRow_.C256;

                row_.C161 = TargetRow_.C260;
                row_.C162 = TargetRow_.C261;
                row_.C163 = TargetRow_.C262;
                row_.C164 = TargetRow_.C263;
                row_.C165 = TargetRow_.C264;
                row_.C166 = TargetRow_.C265;
                row_.C167 = TargetRow_.C266;

                // C171 reads C271, an offset of 100. C174 to C177 read C273 to C276, an offset of
                // 99. C172 and C173 are not written.
                row_.C171 = TargetRow_.C271;
                row_.C174 = TargetRow_.C273;
                row_.C175 = TargetRow_.C274;
                row_.C176 = TargetRow_.C275;
                row_.C177 = TargetRow_.C276;
                row_.EndEdit();
                dt_.AddHOUSYU1Row(row_);
                // Select returns the single added row, since the table is new and local to this
                // call.
                return dt_.Select();
            }
            catch
            {
            }
            return null;
        }
        #endregion

        #region 配当
        /// <summary>
        /// Builds a one-row HAITOU1 table from a HAITOU1 source row tagged with ViewIDX_. It
        /// returns that row as a one-element array, or null on any exception.
        /// </summary>
        public static DataRow[] SET_HAITOU1(DB.HAITOU1Row TargetRow_, int ViewIDX_)
        {
            DB.HAITOU1DataTable dt_ = new DB.HAITOU1DataTable();
            try
            {
                DB.HAITOU1Row row_ = dt_.NewHAITOU1Row();
                row_.BeginEdit();
                row_.VIEWIDX = ViewIDX_;
                // C12 to C15 and C20 to C46 read the source column 100 higher. C16 to C19 read the
                // columns of the same name.
                row_.C12 = TargetRow_.C112;
                row_.C13 = TargetRow_.C113;
                row_.C14 = TargetRow_.C114;
                row_.C15 = TargetRow_.C115;
                row_.C16 = TargetRow_.C16;
                row_.C17 = TargetRow_.C17;
                row_.C18 = TargetRow_.C18;
                row_.C19 = TargetRow_.C19;
                row_.C20 = TargetRow_.C120;
                row_.C21 = TargetRow_.C121;
                row_.C22 = TargetRow_.C122;
                row_.C23 = TargetRow_.C123;
                row_.C24 = TargetRow_.C124;
                row_.C25 = TargetRow_.C125;
                row_.C26 = TargetRow_.C126;
                row_.C27 = TargetRow_.C127;
                row_.C28 = TargetRow_.C128;
                row_.C31 = TargetRow_.C131;
                row_.C32 = TargetRow_.C132;
                row_.C33 = TargetRow_.C133;
                row_.C34 = TargetRow_.C134;
                row_.C35 = TargetRow_.C135;
                row_.C36 = TargetRow_.C136;
                row_.C37 = TargetRow_.C137;
                row_.C38 = TargetRow_.C138;
                row_.C39 = TargetRow_.C139;
                row_.C40 = TargetRow_.C140;
                row_.C41 = TargetRow_.C141;
                row_.C42 = TargetRow_.C142;
                row_.C43 = TargetRow_.C143;
                row_.C44 = TargetRow_.C144;
                row_.C45 = TargetRow_.C145;
                row_.C46 = TargetRow_.C146;
                // The offset shifts here: C47 to C50 read C149 to C152, an offset of 102, so the
                // source columns C147 and C148 are not copied.
                row_.C47 = TargetRow_.C149;
                row_.C48 = TargetRow_.C150;
                row_.C49 = TargetRow_.C151;
                row_.C50 = TargetRow_.C152;
                // The offset shifts again: C51 to C53 read C154 to C156, an offset of 103, leaving
                // C153 uncopied.
                row_.C51 = TargetRow_.C154;
                row_.C52 = TargetRow_.C155;
                row_.C53 = TargetRow_.C156;
                row_.EndEdit();
                dt_.AddHAITOU1Row(row_);
                return dt_.Select();
            }
            catch
            {
            }
            return null;
        }
        #endregion

        #region あっせん手数料
        /// <summary>
        /// Builds a one-row ASSENN1 table from an ASSENN1 source row with VIEWIDX set to ViewIDX_.
        /// It returns the single row, or null on any exception.
        /// </summary>
        public static DataRow[] SET_ASSENN1(DB.ASSENN1Row TargetRow_, int ViewIDX_)
        {
            DB.ASSENN1DataTable dt_ = new DB.ASSENN1DataTable();
            try
            {
                DB.ASSENN1Row row_ = dt_.NewASSENN1Row();
                row_.BeginEdit();
                row_.VIEWIDX = ViewIDX_;
                // The offset of 100 applies from C12 to C60. C16 and C17 read the columns of the
                // same name, and C20, C28 to C30, C38 to C40 and C46 to C50 are not written.
                row_.C12 = TargetRow_.C112;
                row_.C13 = TargetRow_.C113;
                row_.C14 = TargetRow_.C114;
                row_.C15 = TargetRow_.C115;
                row_.C16 = TargetRow_.C16;
                row_.C17 = TargetRow_.C17;
                row_.C18 = TargetRow_.C118;
                row_.C19 = TargetRow_.C119;
                row_.C21 = TargetRow_.C121;
                row_.C22 = TargetRow_.C122;
                row_.C23 = TargetRow_.C123;
                row_.C24 = TargetRow_.C124;
                row_.C25 = TargetRow_.C125;
                row_.C26 = TargetRow_.C126;
                row_.C31 = TargetRow_.C131;
                row_.C32 = TargetRow_.C132;
                row_.C33 = TargetRow_.C133;
                row_.C34 = TargetRow_.C134;
                row_.C35 = TargetRow_.C135;
                row_.C36 = TargetRow_.C136;
                row_.C41 = TargetRow_.C141;
                row_.C42 = TargetRow_.C142;
                row_.C43 = TargetRow_.C143;
                row_.C44 = TargetRow_.C144;
                row_.C45 = TargetRow_.C145;
                row_.C51 = TargetRow_.C151;
                row_.C52 = TargetRow_.C152;
                row_.C53 = TargetRow_.C153;
                row_.C54 = TargetRow_.C154;
                row_.C55 = TargetRow_.C155;
                row_.C60 = TargetRow_.C160;
                // From C62 the offset becomes 99: C62 to C65 read C161 to C164. C61 is not
                // written.
                row_.C62 = TargetRow_.C161;
                row_.C63 = TargetRow_.C162;
                row_.C64 = TargetRow_.C163;
                row_.C65 = TargetRow_.C164;

                // C27 and C37 use the usual offset of 100. Writing them last has no effect on the
                // result.
                row_.C27 = TargetRow_.C127;
                row_.C37 = TargetRow_.C137;
                row_.EndEdit();
                dt_.AddASSENN1Row(row_);
                return dt_.Select();
            }
            catch
            {
            }
            return null;
        }
        #endregion

        #region 使用料
        /// <summary>
        /// Builds a one-row SIYORY1 table from a SIYORY1 source row tagged with ViewIDX_. It
        /// returns that row as a one-element array, or null on any exception.
        /// </summary>
        public static DataRow[] SET_SIYORY1(DB.SIYORY1Row TargetRow_, int ViewIDX_)
        {
            DB.SIYORY1DataTable dt_ = new DB.SIYORY1DataTable();
            try
            {
                DB.SIYORY1Row row_ = dt_.NewSIYORY1Row();
                row_.BeginEdit();
                row_.VIEWIDX = ViewIDX_;
                // From C12 to C87 the offset is 100, except C16 and C17, which read the columns of
                // the same name.
                row_.C12 = TargetRow_.C112;
                row_.C13 = TargetRow_.C113;
                row_.C14 = TargetRow_.C114;
                row_.C15 = TargetRow_.C115;
                row_.C16 = TargetRow_.C16;
                row_.C17 = TargetRow_.C17;
                row_.C18 = TargetRow_.C118;
                row_.C19 = TargetRow_.C119;
                row_.C21 = TargetRow_.C121;
                row_.C22 = TargetRow_.C122;
                row_.C23 = TargetRow_.C123;
                row_.C24 = TargetRow_.C124;
                row_.C25 = TargetRow_.C125;
                row_.C31 = TargetRow_.C131;
                row_.C32 = TargetRow_.C132;
                row_.C33 = TargetRow_.C133;
                row_.C34 = TargetRow_.C134;
                row_.C35 = TargetRow_.C135;
                row_.C41 = TargetRow_.C141;
                row_.C42 = TargetRow_.C142;
                row_.C43 = TargetRow_.C143;
                row_.C44 = TargetRow_.C144;
                row_.C45 = TargetRow_.C145;
                row_.C51 = TargetRow_.C151;
                row_.C52 = TargetRow_.C152;
                row_.C53 = TargetRow_.C153;
                row_.C54 = TargetRow_.C154;
                row_.C55 = TargetRow_.C155;
                row_.C61 = TargetRow_.C161;
                row_.C62 = TargetRow_.C162;
                row_.C63 = TargetRow_.C163;
                row_.C64 = TargetRow_.C164;
                row_.C65 = TargetRow_.C165;
                row_.C70 = TargetRow_.C170;
                row_.C81 = TargetRow_.C181;
                row_.C82 = TargetRow_.C182;
                row_.C83 = TargetRow_.C183;
                row_.C84 = TargetRow_.C184;
                row_.C85 = TargetRow_.C185;
                row_.C86 = TargetRow_.C186;
                row_.C87 = TargetRow_.C187;
                // From here C89 to C94 read C188 to C193, an offset of 99. C88 is not written.
                row_.C89 = TargetRow_.C188;
                row_.C90 = TargetRow_.C189;
                row_.C91 = TargetRow_.C190;
                row_.C92 = TargetRow_.C191;
                row_.C93 = TargetRow_.C192;
                row_.C94 = TargetRow_.C193;
                // C95 reads C195, so the source column C194 is not copied.
                row_.C95 = TargetRow_.C195;
                row_.EndEdit();
                dt_.AddSIYORY1Row(row_);
                return dt_.Select();
            }
            catch
            {
            }
            return null;
        }
        #endregion

        #region 退職所得
        /// <summary>
        /// Builds a one-row TAISYK1 table from a TAISYK1 source row with VIEWIDX set to ViewIDX_.
        /// It returns the row as an array, or null if any copy or add throws.
        /// </summary>
        public static DataRow[] SET_TAISYK1(DB.TAISYK1Row TargetRow_, int ViewIDX_)
        {
            DB.TAISYK1DataTable dt_ = new DB.TAISYK1DataTable();
            try
            {
                DB.TAISYK1Row row_ = dt_.NewTAISYK1Row();
                row_.BeginEdit();
                row_.VIEWIDX = ViewIDX_;
                // C14 to C19, C23 and C30 to C80 read the source column 100 higher. C20 to C22
                // read the columns of the same name.
                row_.C14 = TargetRow_.C114;
                row_.C15 = TargetRow_.C115;
                row_.C16 = TargetRow_.C116;
                row_.C17 = TargetRow_.C117;
                row_.C18 = TargetRow_.C118;
                row_.C19 = TargetRow_.C119;
                row_.C20 = TargetRow_.C20;
                row_.C21 = TargetRow_.C21;
                row_.C22 = TargetRow_.C22;
                row_.C23 = TargetRow_.C123;
                row_.C30 = TargetRow_.C130;
                row_.C31 = TargetRow_.C131;
                row_.C32 = TargetRow_.C132;
                row_.C33 = TargetRow_.C133;
                row_.C34 = TargetRow_.C134;
                row_.C40 = TargetRow_.C140;
                row_.C41 = TargetRow_.C141;
                row_.C42 = TargetRow_.C142;
                row_.C43 = TargetRow_.C143;
                row_.C44 = TargetRow_.C144;
                row_.C50 = TargetRow_.C150;
                row_.C51 = TargetRow_.C151;
                row_.C52 = TargetRow_.C152;
                row_.C53 = TargetRow_.C153;
                row_.C54 = TargetRow_.C154;
                row_.C60 = TargetRow_.C160;
                row_.C61 = TargetRow_.C161;
                row_.C62 = TargetRow_.C162;
                row_.C63 = TargetRow_.C163;
                row_.C64 = TargetRow_.C164;
                row_.C65 = TargetRow_.C165;
                row_.C66 = TargetRow_.C166;
                row_.C67 = TargetRow_.C167;
                row_.C68 = TargetRow_.C168;
                row_.C69 = TargetRow_.C169;
                row_.C70 = TargetRow_.C170;
                row_.C71 = TargetRow_.C171;
                row_.C80 = TargetRow_.C180;
                // The last four target columns break the pattern: C102 to C105 read C181 to C184,
                // an offset of 79.
                row_.C102 = TargetRow_.C181;
                row_.C103 = TargetRow_.C182;
                row_.C104 = TargetRow_.C183;
                row_.C105 = TargetRow_.C184;
                row_.EndEdit();
                dt_.AddTAISYK1Row(row_);
                // The returned array holds only this row, because the table was created empty in
                // this call.
                return dt_.Select();
            }
            catch
            {
            }
            return null;
        }
        #endregion

    }

}
