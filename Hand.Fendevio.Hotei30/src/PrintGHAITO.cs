/*
 * Prints one form. The constructor gives the print class one nested drawing class. The drawing
 * class adds two handlers to its base class's events. JyokenPrint is called with each output
 * record and changes its text, visibility, font or position, based on the record's field name and
 * values read from the DataManager. Zero returns true for certain fields when a paired field's C
 * member is nonzero. Records for fields that neither switch names pass through unchanged.
 */
using System;
using System.Drawing;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// The only drawing class this print class adds is DrawGHAITO, which is given the fixed name
    /// "HoteiPrn30.dll".
    /// </summary>
    class PrintGHAITO : PrintClass
    {
        /// <summary>
        /// The base constructor runs before this body, so the drawing class is added after anything
        /// the base class sets up.
        /// </summary>
        public PrintGHAITO(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            this.drawClasses.Add(new DrawGHAITO(id_, "HoteiPrn30.dll", dm_));
        }

        /// <summary>
        /// Nested and private, so only PrintGHAITO creates it; the shared drawing behaviour comes
        /// from COMMONGOKEIH, and this class adds only the per-field rules below.
        /// </summary>
        private class DrawGHAITO : COMMONGOKEIH
        {
            /// <summary>
            /// Both handlers run only when the base class raises these events; if a subscription is
            /// removed, its field rules stop applying.
            /// </summary>
            public DrawGHAITO(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                this.onJudgeJyoken += new Hand.Fendevio.Lambda.Print.DrawClass.judgeJyoken(JyokenPrint);
                this.onJyokenZero += new Hand.Fendevio.Lambda.Print.DrawClass.JyokenZero(Zero);
            }

            /// <summary>
            /// Looks up the record's field name once for each case and changes outrec_ in place
            /// through the ref parameter. No record is skipped here, and unmatched names leave the
            /// record untouched.
            /// </summary>
            void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                // This one variable serves both code-mapping cases and starts empty, so a label
                // that no case matches writes an empty string, not a stale code.
                string str = string.Empty;
                // This check runs before the field switch, so anything Hantei changes is already
                // in place for the cases handled later in this same call.
                if (outrec_.Jyoken.個別判定要素 == "DrawClass初期設定")
                {
                    this.Hantei();
                }

                switch (((FieldNameClass)outrec_.FieldName).ToString())
                {
                    case "GHAITO_T_1_1_19":
                        outrec_.Text[0] = dm_[((FieldNameClass)outrec_.FieldName).ToString()].I == 0 ? "有" : "無";
                        break;

                    case "GHAITO_T_1_1_17":
                    case "GHAITO_T_11_1_17":
                    case "GHAITO_T_21_1_17":
                    case "GHAITO_T_31_1_17":
                        switch (dm_[((FieldNameClass)outrec_.FieldName).ToString()].S)
                        {
                            case "新　規": str = "１"; break;
                            case "追　加": str = "２"; break;
                            case "訂　正": str = "３"; break;
                            case "無　効": str = "４"; break;
                            default: break;
                        }
                        outrec_.Text[0] = str;

                        break;

                    case "GHAITO_T_1_1_18":
                    case "GHAITO_T_11_1_18":
                    case "GHAITO_T_21_1_18":
                    case "GHAITO_T_31_1_18":
                        // Half-width and full-width spellings of each label give the same
                        // full-width code, so both "CD" and "ＣＤ" become "１７". Any other label,
                        // including an empty one, prints as an empty string.
                        switch (dm_[((FieldNameClass)outrec_.FieldName).ToString()].S)
                        {
                            case "MT": case "ＭＴ": str = "１１"; break;
                            case "CMT": case "ＣＭＴ": str = "１２"; break;
                            case "電子": str = "１４"; break;
                            case "FD": case "ＦＤ": str = "１５"; break;
                            case "MO": case "ＭＯ": str = "１６"; break;
                            case "CD": case "ＣＤ": str = "１７"; break;
                            case "DVD": case "ＤＶＤ": str = "１８"; break;
                            case "書面": str = "３０"; break;
                            case "他": str = "９９"; break;
                            default: break;
                        }
                        outrec_.Text[0] = str;
                        break;

                    case "X_ZEIRISHINumber":
                        // 税務署入力番号だけ後前についてるゼロを表示
                        outrec_.Text[0] = HoteiUtility.ZeimushoNumber(outrec_.Text[0], 6, true);
                        break;

                    case "X_ZEIRISHIJIMUSYONM":
                        // Only visibility changes here; position and font stay as the layout
                        // defines them.
                        outrec_.IsPrint = this.isZeirishiJimushoPrint;
                        break;

                    case "X_ZEIRISHIKATAGAKI":
                        // When the office name is hidden, this line moves up 2 units and shrinks
                        // to 2.8, taking up the space the office name would have used.
                        outrec_.IsPrint = this.isZeirishiPrint;

                        if (this.isZeirishiJimushoPrint == false)
                        {
                            // A new RectangleF is built because only Y changes; X, width and
                            // height are copied from the current range.
                            outrec_.Range = new RectangleF(outrec_.Range.X, outrec_.Range.Y - 2, outrec_.Range.Width, outrec_.Range.Height);
                            outrec_.Font = new Font(outrec_.Font.FontFamily, 2.8f);
                        }
                        break;

                    // There are four layouts, depending on the office flag and on whether
                    // X_ZEIRISHIKATAGAKI is empty. Office hidden, title empty: X becomes 204, Y
                    // moves up 2, size 3.5. Office hidden, title set: Y moves up 2, and the size
                    // is 3.5 only when X_ZEIRISHITYOKUSETUZYUNIN is empty. Office shown, title
                    // empty: X becomes 204 and Y is kept. Office shown, title set: no change.
                    case "X_ZEIRISHINM":
                        outrec_.IsPrint = this.isZeirishiPrint;

                        if (this.isZeirishiJimushoPrint == false)
                        {
                            // These reads go through the DataManager property, not the dm_
                            // parameter; both are used in this method.
                            if (this.DataManager["X_ZEIRISHIKATAGAKI"].S == string.Empty)
                            {
                                outrec_.Range = new RectangleF(204, outrec_.Range.Y - 2, outrec_.Range.Width, outrec_.Range.Height);
                                outrec_.Font = new Font(outrec_.Font.FontFamily, 3.5f);
                            }
                            else
                            {
                                outrec_.Range = new RectangleF(outrec_.Range.X, outrec_.Range.Y - 2, outrec_.Range.Width, outrec_.Range.Height);

                                if (this.DataManager["X_ZEIRISHITYOKUSETUZYUNIN"].S == string.Empty)
                                {
                                    outrec_.Font = new Font(outrec_.Font.FontFamily, 3.5f);
                                }
                            }
                        }
                        else
                        {
                            if (this.DataManager["X_ZEIRISHIKATAGAKI"].S == string.Empty)
                            {
                                outrec_.Range = new RectangleF(204, outrec_.Range.Y, outrec_.Range.Width, outrec_.Range.Height);
                            }
                        }
                        break;

                    // Follows the same branching as X_ZEIRISHINM, but uses X = 234 and size 2.8.
                    // The size changes only when the title is empty, whether or not the office is
                    // shown; with the office hidden and a title present, only Y moves up 2.
                    case "X_ZEIRISHITYOKUSETUZYUNIN":
                        outrec_.IsPrint = this.isZeirishiPrint;

                        if (this.isZeirishiJimushoPrint == false)
                        {
                            if (this.DataManager["X_ZEIRISHIKATAGAKI"].S == string.Empty)
                            {
                                outrec_.Range = new RectangleF(234, outrec_.Range.Y - 2, outrec_.Range.Width, outrec_.Range.Height);
                                outrec_.Font = new Font(outrec_.Font.FontFamily, 2.8f);
                            }
                            else
                            {
                                outrec_.Range = new RectangleF(outrec_.Range.X, outrec_.Range.Y - 2, outrec_.Range.Width, outrec_.Range.Height);
                            }
                        }
                        else
                        {
                            if (this.DataManager["X_ZEIRISHIKATAGAKI"].S == string.Empty)
                            {
                                outrec_.Range = new RectangleF(234, outrec_.Range.Y, outrec_.Range.Width, outrec_.Range.Height);
                                outrec_.Font = new Font(outrec_.Font.FontFamily, 2.8f);
                            }
                        }
                        break;
                    // All three phone-number parts share one flag, so they are shown or hidden
                    // together.
                    case "X_ZEIRISHITELtel1":
                    case "X_ZEIRISHITELtel2":
                    case "X_ZEIRISHITELtel3":
                        outrec_.IsPrint = this.isZeirishiTelPrint;
                        break;

                    case "X_OHTOSYANM":
                        // Sets a fixed size of 3.5 every time, whatever the layout's own font size
                        // was.
                        outrec_.Font = new Font(outrec_.Font.FontFamily, 3.5f);
                        break;

                    case "X_NENBUN":
                        if (dm_["X_NENBUN"].I > 30)
                        {
                            if (dm_["X_NENBUN"].I == 31)
                            {
                                outrec_.Text[0] = dm_[HoteiUtility.PRINT28].I == 0 ? dm_["X_NENBUN"].S : (dm_["X_NENBUN"].I - 30).ToString();
                            }
                            else
                            {
                                outrec_.Text[0] = (dm_["X_NENBUN"].I - 30).ToString();
                            }
                        }
                        else
                        {
                            outrec_.Text[0] = dm_["X_NENBUN"].S;
                        }
                        break;

                    // Uses the same thresholds and the same PRINT28 test as X_NENBUN, so the era
                    // label always matches how the year number was printed. For example, 31 with
                    // PRINT28 at 0 gives "平成" next to the stored year text.
                    case "PRINT_WAREKI":
                        if (dm_["X_NENBUN"].I > 30)
                        {
                            if (dm_["X_NENBUN"].I == 31)
                            {
                                outrec_.Text[0] = dm_[HoteiUtility.PRINT28].I == 0 ? "平成" : "令和";
                            }
                            else
                            {
                                outrec_.Text[0] = "令和";
                            }
                        }
                        else
                        {
                            outrec_.Text[0] = "平成";
                        }
                        break;

                    // Unlike the other cases, this one converts the text already on the record
                    // instead of reading dm_ again, so it depends on that text being filled before
                    // this handler runs.
                    case "GHAITO_T_1_1_21":
                    case "GHAITO_T_11_1_21":
                    case "GHAITO_T_21_1_21":
                    case "GHAITO_T_31_1_21":
                        outrec_.Text[0] = Utility.GengoFromShort(outrec_.Text[0]);
                        break;
                }
            }

            /// <summary>
            /// Pairs each row-4 field with a row-3 field, and each row-8 field with a row-7 field,
            /// in blocks 2, 12, 22 and 32. Positions map as 1→1, 2→3, 3→4 and 4→6; for example,
            /// GHAITO_T_12_8_3 checks GHAITO_T_12_7_4.
            /// </summary>
            bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
            {
                switch (fieldname_.ToString())
                {
                    case "GHAITO_T_2_4_1":
                        // Returns true only when the paired field's C is nonzero; a zero value
                        // breaks out and falls through to the final false.
                        if (dm_["GHAITO_T_2_3_1"].C != 0)
                        {
                            return true;
                        }
                        break;

                    case "GHAITO_T_2_4_2":
                        if (dm_["GHAITO_T_2_3_3"].C != 0)
                        {
                            return true;
                        }
                        break;

                    case "GHAITO_T_2_4_3":
                        if (dm_["GHAITO_T_2_3_4"].C != 0)
                        {
                            return true;
                        }
                        break;

                    case "GHAITO_T_2_4_4":
                        if (dm_["GHAITO_T_2_3_6"].C != 0)
                        {
                            return true;
                        }
                        break;

                    case "GHAITO_T_2_8_1":
                        if (dm_["GHAITO_T_2_7_1"].C != 0)
                        {
                            return true;
                        }
                        break;

                    case "GHAITO_T_2_8_2":
                        if (dm_["GHAITO_T_2_7_3"].C != 0)
                        {
                            return true;
                        }
                        break;

                    case "GHAITO_T_2_8_3":
                        if (dm_["GHAITO_T_2_7_4"].C != 0)
                        {
                            return true;
                        }
                        break;

                    case "GHAITO_T_2_8_4":
                        if (dm_["GHAITO_T_2_7_6"].C != 0)
                        {
                            return true;
                        }
                        break;

                    // Block 12 repeats block 2's pairing, with the block number changed.
                    case "GHAITO_T_12_4_1":
                        if (dm_["GHAITO_T_12_3_1"].C != 0)
                        {
                            return true;
                        }
                        break;

                    case "GHAITO_T_12_4_2":
                        if (dm_["GHAITO_T_12_3_3"].C != 0)
                        {
                            return true;
                        }
                        break;

                    case "GHAITO_T_12_4_3":
                        if (dm_["GHAITO_T_12_3_4"].C != 0)
                        {
                            return true;
                        }
                        break;

                    case "GHAITO_T_12_4_4":
                        if (dm_["GHAITO_T_12_3_6"].C != 0)
                        {
                            return true;
                        }
                        break;

                    case "GHAITO_T_12_8_1":
                        if (dm_["GHAITO_T_12_7_1"].C != 0)
                        {
                            return true;
                        }
                        break;

                    case "GHAITO_T_12_8_2":
                        if (dm_["GHAITO_T_12_7_3"].C != 0)
                        {
                            return true;
                        }
                        break;

                    case "GHAITO_T_12_8_3":
                        if (dm_["GHAITO_T_12_7_4"].C != 0)
                        {
                            return true;
                        }
                        break;

                    case "GHAITO_T_12_8_4":
                        if (dm_["GHAITO_T_12_7_6"].C != 0)
                        {
                            return true;
                        }
                        break;

                    // Block 22 follows the same pattern.
                    case "GHAITO_T_22_4_1":
                        if (dm_["GHAITO_T_22_3_1"].C != 0)
                        {
                            return true;
                        }
                        break;

                    case "GHAITO_T_22_4_2":
                        if (dm_["GHAITO_T_22_3_3"].C != 0)
                        {
                            return true;
                        }
                        break;

                    case "GHAITO_T_22_4_3":
                        if (dm_["GHAITO_T_22_3_4"].C != 0)
                        {
                            return true;
                        }
                        break;

                    case "GHAITO_T_22_4_4":
                        if (dm_["GHAITO_T_22_3_6"].C != 0)
                        {
                            return true;
                        }
                        break;

                    case "GHAITO_T_22_8_1":
                        if (dm_["GHAITO_T_22_7_1"].C != 0)
                        {
                            return true;
                        }
                        break;

                    case "GHAITO_T_22_8_2":
                        if (dm_["GHAITO_T_22_7_3"].C != 0)
                        {
                            return true;
                        }
                        break;

                    case "GHAITO_T_22_8_3":
                        if (dm_["GHAITO_T_22_7_4"].C != 0)
                        {
                            return true;
                        }
                        break;

                    case "GHAITO_T_22_8_4":
                        if (dm_["GHAITO_T_22_7_6"].C != 0)
                        {
                            return true;
                        }
                        break;

                    // Block 32 follows the same pattern, the last one handled here.
                    case "GHAITO_T_32_4_1":
                        if (dm_["GHAITO_T_32_3_1"].C != 0)
                        {
                            return true;
                        }
                        break;

                    case "GHAITO_T_32_4_2":
                        if (dm_["GHAITO_T_32_3_3"].C != 0)
                        {
                            return true;
                        }
                        break;

                    case "GHAITO_T_32_4_3":
                        if (dm_["GHAITO_T_32_3_4"].C != 0)
                        {
                            return true;
                        }
                        break;

                    case "GHAITO_T_32_4_4":
                        if (dm_["GHAITO_T_32_3_6"].C != 0)
                        {
                            return true;
                        }
                        break;

                    case "GHAITO_T_32_8_1":
                        if (dm_["GHAITO_T_32_7_1"].C != 0)
                        {
                            return true;
                        }
                        break;

                    case "GHAITO_T_32_8_2":
                        if (dm_["GHAITO_T_32_7_3"].C != 0)
                        {
                            return true;
                        }
                        break;

                    case "GHAITO_T_32_8_3":
                        if (dm_["GHAITO_T_32_7_4"].C != 0)
                        {
                            return true;
                        }
                        break;

                    case "GHAITO_T_32_8_4":
                        if (dm_["GHAITO_T_32_7_6"].C != 0)
                        {
                            return true;
                        }
                        break;
                }

                // Reached by every field name not listed above, and by listed fields whose paired
                // C is 0.
                return false;
            }

            /// <summary>
            /// 個人番号欄のマスク印字設定
            /// </summary>
            protected override void onMyNumberPrintIsPrintSetting(ref OutRecClass outrec_, string str_, int recno_)
            {
                // マスク印字用メソッド呼び出し
                HoteiUtility.MaskMynumberPRINT(this.ID, ref outrec_, base.DataManager[HoteiUtility.PRINT12].I);
            }
        }
    }
}
