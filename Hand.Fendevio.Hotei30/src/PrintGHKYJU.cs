/*
 * Prints one form by adding a single drawing class to the base print class, built with the form
 * id, the DataManager and the print library named in the constructor. The drawing class hooks two
 * base-class events. One handler adjusts each output record's text, visibility, position and font
 * before it is drawn; the other answers yes or no for certain fields from a paired value in the
 * DataManager. Fields are matched by name as strings, and most rules repeat across four blocks of
 * fields whose names differ only in the leading block number.
 */
using System;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;

using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hotei30
{
    class PrintGHKYJU : Hand.Fendevio.Lambda.Print.PrintClass
    {
        public PrintGHKYJU(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            // This is the only drawing class added here, so each field of this form that reaches
            // the two handlers below comes through DrawGHKYJU.
            drawClasses.Add(new DrawGHKYJU(id_, "HoteiPrn30.dll", dm_));
        }

        /// <summary>
        /// Drawing class that takes its behavior from COMMONGOKEIH plus the two handlers attached
        /// in its constructor.
        /// </summary>
        class DrawGHKYJU : COMMONGOKEIH
        {
            public DrawGHKYJU(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                // The handlers are attached with += in the constructor, so they are in place
                // before any drawing can raise the events, and they are added to the events rather
                // than replacing them.
                this.onJyokenZero += new JyokenZero(Zero);
                this.onJudgeJyoken += new judgeJyoken(JyokenPrint);
            }

            /// <summary>
            /// Runs once per output record. It changes outrec_ in place through the ref parameter:
            /// Text[0], IsPrint, Range or Font, depending on which field name matches. A field name
            /// that no case lists is left exactly as the base class prepared it.
            /// </summary>
            private void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                // buf starts empty and each code-mapping case below writes it back
                // unconditionally, so a value that matches no entry prints as an empty string
                // rather than as the raw value.
                string buf = string.Empty;
                // When the record's condition element is this marker, Hantei runs first. The field
                // switch below still runs for the same record afterwards.
                if (outrec_.Jyoken.個別判定要素 == "DrawClass初期設定")
                {
                    Hantei();
                }
                switch (outrec_.FieldName.ToString())
                {
                    // Same rule for all four blocks: an integer value of 0 prints "有" and any
                    // other value, negative included, prints "無".
                    case "GHKYJU_T_1_1_10":
                    case "GHKYJU_T_11_1_10":
                    case "GHKYJU_T_21_1_10":
                    case "GHKYJU_T_31_1_10":
                        outrec_.Text[0] = dm_[outrec_.FieldName.ToString()].I == 0 ? "有" : "無";
                        break;
                    case "GHKYJU_T_1_1_8":
                    case "GHKYJU_T_11_1_8":
                    case "GHKYJU_T_21_1_8":
                    case "GHKYJU_T_31_1_8":
                        switch (dm_[outrec_.FieldName.ToString()].S)
                        {
                            case "新　規":
                                buf = "１";
                                break;
                            case "追　加":
                                buf = "２";
                                break;
                            case "訂　正":
                                buf = "３";
                                break;
                            case "無　効":
                                buf = "４";
                                break;
                        }
                        outrec_.Text[0] = buf;
                        break;
                    case "GHKYJU_T_1_1_9":
                    case "GHKYJU_T_11_1_9":
                    case "GHKYJU_T_21_1_9":
                    case "GHKYJU_T_31_1_9":
                        // Both half-width and full-width spellings are accepted for FD, MO, CD and
                        // DVD, e.g. "MO" and "ＭＯ" both give "１６". "電子", "書面" and "他" match only as
                        // written.
                        switch (dm_[outrec_.FieldName.ToString()].S)
                        {
                            case "電子":
                                buf = "１４";
                                break;
                            case "FD":
                            case "ＦＤ":
                                buf = "１５";
                                break;
                            case "MO":
                            case "ＭＯ":
                                buf = "１６";
                                break;
                            case "CD":
                            case "ＣＤ":
                                buf = "１７";
                                break;
                            case "DVD":
                            case "ＤＶＤ":
                                buf = "１８";
                                break;
                            case "書面":
                                buf = "３０";
                                break;
                            case "他":
                                buf = "９９";
                                break;
                        }
                        outrec_.Text[0] = buf;
                        break;
                    case "X_ZEIRISHINumber":
                        // The current text is replaced by the result of
                        // HoteiUtility.ZeimushoNumber, which is called with 6 and true.
                        outrec_.Text[0] = HoteiUtility.ZeimushoNumber(outrec_.Text[0], 6, true);
                        break;
                    case "X_ZEIRISHIJIMUSYONM":
                        // Only visibility is set for this field; its position and font stay as
                        // laid out.
                        outrec_.IsPrint = this.isZeirishiJimushoPrint;
                        break;
                    // The next three cases read one another's DataManager values. When
                    // X_ZEIRISHIJIMUSYONM is not printed, each field is moved up by 2.0. When the
                    // neighbouring field is empty, the field slides left to a fixed X and its font
                    // size changes. The fixed X values 213, 230 and 245.5 only make sense
                    // together, so change them as a set.
                    case "X_ZEIRISHIKATAGAKI":
                        outrec_.IsPrint = this.isZeirishiPrint;
                        if (!this.isZeirishiJimushoPrint)
                        {
                            if (this.DataManager["X_ZEIRISHITYOKUSETUZYUNIN"].S != string.Empty)
                            {
                                // RectangleF is rebuilt with the same X, width and height, so only
                                // Y moves.
                                outrec_.Range = new System.Drawing.RectangleF(outrec_.Range.X, outrec_.Range.Y - 2.0F,
                                                                              outrec_.Range.Width, outrec_.Range.Height);

                            }
                            else
                            {
                                // Example: with X_ZEIRISHITYOKUSETUZYUNIN empty and the office
                                // line hidden, a rectangle at Y 50 becomes X 213, Y 48, and the
                                // font becomes 2.8.
                                outrec_.Range = new System.Drawing.RectangleF(213f, outrec_.Range.Y - 2.0F,
                                                                              outrec_.Range.Width, outrec_.Range.Height);
                                // Only the font family is taken from the existing font; the size
                                // is fixed at 2.8.
                                outrec_.Font = new System.Drawing.Font(outrec_.Font.FontFamily, 2.8f);
                            }
                        }
                        else
                        {
                            // With the office line printed, Y is kept and only the empty-neighbour
                            // case moves the field to X 213.
                            if (this.DataManager["X_ZEIRISHITYOKUSETUZYUNIN"].S == string.Empty)
                            {
                                outrec_.Range = new System.Drawing.RectangleF(213f, outrec_.Range.Y,
                                                                              outrec_.Range.Width, outrec_.Range.Height);
                                outrec_.Font = new System.Drawing.Font(outrec_.Font.FontFamily, 2.8f);
                            }
                        }
                        break;
                    // X_ZEIRISHINM always ends at font 3.5 whenever it is moved to a fixed X, and
                    // at its laid-out font otherwise.
                    case "X_ZEIRISHINM":
                        outrec_.IsPrint = this.isZeirishiPrint;
                        if (!this.isZeirishiJimushoPrint)
                        {
                            // Trace with the office line hidden: X_ZEIRISHIKATAGAKI filled and
                            // X_ZEIRISHITYOKUSETUZYUNIN empty gives X 230 and Y-2. Both filled
                            // keeps X and gives Y-2. X_ZEIRISHIKATAGAKI empty gives X 213 and Y-2,
                            // whatever X_ZEIRISHITYOKUSETUZYUNIN holds.
                            if (this.DataManager["X_ZEIRISHIKATAGAKI"].S != string.Empty)
                            {
                                if (this.DataManager["X_ZEIRISHITYOKUSETUZYUNIN"].S == string.Empty)
                                {
                                    outrec_.Range = new System.Drawing.RectangleF(230f, outrec_.Range.Y - 2.0F,
                                                                                  outrec_.Range.Width, outrec_.Range.Height);
                                    outrec_.Font = new System.Drawing.Font(outrec_.Font.FontFamily, 3.5f);
                                }
                                else
                                {
                                    outrec_.Range = new System.Drawing.RectangleF(outrec_.Range.X, outrec_.Range.Y - 2.0F,
                                                                                  outrec_.Range.Width, outrec_.Range.Height);
                                }
                            }
                            else
                            {
                                outrec_.Range = new System.Drawing.RectangleF(213f, outrec_.Range.Y - 2.0F,
                                                                              outrec_.Range.Width, outrec_.Range.Height);
                                outrec_.Font = new System.Drawing.Font(outrec_.Font.FontFamily, 3.5f);
                            }
                        }
                        else
                        {
                            // With the office line printed, Y is kept. The field goes to X 213
                            // when X_ZEIRISHIKATAGAKI is empty, to X 230 when only
                            // X_ZEIRISHITYOKUSETUZYUNIN is empty, and stays put when both are
                            // filled.
                            if (this.DataManager["X_ZEIRISHIKATAGAKI"].S == string.Empty)
                            {
                                outrec_.Range = new System.Drawing.RectangleF(213f, outrec_.Range.Y,
                                                                              outrec_.Range.Width, outrec_.Range.Height);
                                outrec_.Font = new System.Drawing.Font(outrec_.Font.FontFamily, 3.5f);
                            }
                            else if (this.DataManager["X_ZEIRISHITYOKUSETUZYUNIN"].S == string.Empty)
                            {
                                outrec_.Range = new System.Drawing.RectangleF(230f, outrec_.Range.Y,
                                                                              outrec_.Range.Width, outrec_.Range.Height);
                                outrec_.Font = new System.Drawing.Font(outrec_.Font.FontFamily, 3.5f);
                            }
                        }
                        break;
                    case "X_ZEIRISHITYOKUSETUZYUNIN":
                        outrec_.IsPrint = this.isZeirishiPrint;
                        // With the office line hidden, this field always moves up 2.0. It also
                        // moves to X 245.5 at font 2.8 when X_ZEIRISHIKATAGAKI is empty.
                        if (!this.isZeirishiJimushoPrint)
                        {
                            if (this.DataManager["X_ZEIRISHIKATAGAKI"].S != string.Empty)
                            {
                                outrec_.Range = new System.Drawing.RectangleF(outrec_.Range.X, outrec_.Range.Y - 2.0F,
                                                                              outrec_.Range.Width, outrec_.Range.Height);
                            }
                            else
                            {
                                outrec_.Range = new System.Drawing.RectangleF(245.5f, outrec_.Range.Y - 2.0F,
                                                                              outrec_.Range.Width, outrec_.Range.Height);
                                outrec_.Font = new System.Drawing.Font(outrec_.Font.FontFamily, 2.8f);
                            }
                        }
                        else
                        {
                            // With the office line printed, the field moves only when
                            // X_ZEIRISHIKATAGAKI is empty, and Y is kept.
                            if (this.DataManager["X_ZEIRISHIKATAGAKI"].S == string.Empty)
                            {
                                outrec_.Range = new System.Drawing.RectangleF(245.5f, outrec_.Range.Y,
                                                                              outrec_.Range.Width, outrec_.Range.Height);
                                outrec_.Font = new System.Drawing.Font(outrec_.Font.FontFamily, 2.8f);
                            }
                        }
                        break;
                    case "X_ZEIRISHITELtel1":
                    case "X_ZEIRISHITELtel2":
                    case "X_ZEIRISHITELtel3":
                        // All three parts of the telephone number share one flag, so they show or
                        // hide together.
                        outrec_.IsPrint = this.isZeirishiTelPrint;
                        break;
                    case "X_OHTOSYANM":
                        // Font size is fixed at 3.5 for this field regardless of its content.
                        outrec_.Font = new System.Drawing.Font(outrec_.Font.FontFamily, 3.5f);
                        break;
                    case "X_NENBUN":
                        // Values up to 30 print as stored. Values above 31 print the value minus
                        // 30, e.g. 33 prints "3". Exactly 31 depends on PRINT28: 0 prints "31",
                        // any other value prints "1".
                        if (dm_["X_NENBUN"].I <= 30)
                        {
                            outrec_.Text[0] = dm_["X_NENBUN"].S;
                        }
                        else if (dm_["X_NENBUN"].I == 31)
                        {
                            outrec_.Text[0] = dm_[HoteiUtility.PRINT28].I == 0 ? dm_["X_NENBUN"].S : (dm_["X_NENBUN"].I - 30).ToString();
                        }
                        else
                        {
                            outrec_.Text[0] = (dm_["X_NENBUN"].I - 30).ToString();
                        }
                        break;
                    case "PRINT_WAREKI":
                        // Uses the same thresholds and the same PRINT28 test as X_NENBUN, so the
                        // era label and the year number stay consistent. For example, 31 with
                        // PRINT28 nonzero prints "令和" beside "1". A change to either case must be
                        // mirrored in the other.
                        if (dm_["X_NENBUN"].I <= 30)
                        {
                            outrec_.Text[0] = "平成";
                        }
                        else if (dm_["X_NENBUN"].I == 31)
                        {
                            outrec_.Text[0] = dm_[HoteiUtility.PRINT28].I == 0 ? "平成" : "令和";
                        }
                        else
                        {
                            outrec_.Text[0] = "令和";
                        }
                        break;
                    case "GHKYJU_T_1_1_12":
                    case "GHKYJU_T_11_1_12":
                    case "GHKYJU_T_21_1_12":
                    case "GHKYJU_T_31_1_12":
                        // The current text is replaced by the result of GengoFromShort for all
                        // four blocks.
                        outrec_.Text[0] = Hand.Fendevio.Lambda.Utility.GengoFromShort(outrec_.Text[0]);
                        break;
                }
            }
            /// <summary>
            /// Handler for the onJyokenZero event. Each listed field in blocks 2, 12, 22 and 32 is
            /// paired with one other field, and true is returned when that partner's C value is
            /// nonzero. Fields _3_2, _3_4, _3_6, _3_8 and _3_10 look at _2_ with the same last
            /// number, and _8_2 looks at _7_2.
            /// </summary>
            private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
            {
                switch (fieldname_.ToString())
                {
                    case "GHKYJU_T_2_3_2":
                        // Example: GHKYJU_T_2_3_2 returns true when GHKYJU_T_2_2_2 has a nonzero C
                        // value, such as 5 or -1.
                        if (dm_["GHKYJU_T_2_2_2"].C != 0) { return true; }
                        break;
                    case "GHKYJU_T_2_3_4":
                        if (dm_["GHKYJU_T_2_2_4"].C != 0) { return true; }
                        break;
                    case "GHKYJU_T_2_3_6":
                        if (dm_["GHKYJU_T_2_2_6"].C != 0) { return true; }
                        break;
                    case "GHKYJU_T_2_3_8":
                        if (dm_["GHKYJU_T_2_2_8"].C != 0) { return true; }
                        break;
                    case "GHKYJU_T_2_3_10":
                        if (dm_["GHKYJU_T_2_2_10"].C != 0) { return true; }
                        break;
                    case "GHKYJU_T_2_8_2":
                        if (dm_["GHKYJU_T_2_7_2"].C != 0) { return true; }
                        break;
                    case "GHKYJU_T_12_3_2":
                        if (dm_["GHKYJU_T_12_2_2"].C != 0) { return true; }
                        break;
                    case "GHKYJU_T_12_3_4":
                        if (dm_["GHKYJU_T_12_2_4"].C != 0) { return true; }
                        break;
                    case "GHKYJU_T_12_3_6":
                        if (dm_["GHKYJU_T_12_2_6"].C != 0) { return true; }
                        break;
                    case "GHKYJU_T_12_3_8":
                        if (dm_["GHKYJU_T_12_2_8"].C != 0) { return true; }
                        break;
                    case "GHKYJU_T_12_3_10":
                        if (dm_["GHKYJU_T_12_2_10"].C != 0) { return true; }
                        break;
                    case "GHKYJU_T_12_8_2":
                        if (dm_["GHKYJU_T_12_7_2"].C != 0) { return true; }
                        break;
                    case "GHKYJU_T_22_3_2":
                        if (dm_["GHKYJU_T_22_2_2"].C != 0) { return true; }
                        break;
                    case "GHKYJU_T_22_3_4":
                        if (dm_["GHKYJU_T_22_2_4"].C != 0) { return true; }
                        break;
                    case "GHKYJU_T_22_3_6":
                        if (dm_["GHKYJU_T_22_2_6"].C != 0) { return true; }
                        break;
                    case "GHKYJU_T_22_3_8":
                        if (dm_["GHKYJU_T_22_2_8"].C != 0) { return true; }
                        break;
                    case "GHKYJU_T_22_3_10":
                        if (dm_["GHKYJU_T_22_2_10"].C != 0) { return true; }
                        break;
                    case "GHKYJU_T_22_8_2":
                        if (dm_["GHKYJU_T_22_7_2"].C != 0) { return true; }
                        break;
                    case "GHKYJU_T_32_3_2":
                        if (dm_["GHKYJU_T_32_2_2"].C != 0) { return true; }
                        break;
                    case "GHKYJU_T_32_3_4":
                        if (dm_["GHKYJU_T_32_2_4"].C != 0) { return true; }
                        break;
                    case "GHKYJU_T_32_3_6":
                        if (dm_["GHKYJU_T_32_2_6"].C != 0) { return true; }
                        break;
                    case "GHKYJU_T_32_3_8":
                        if (dm_["GHKYJU_T_32_2_8"].C != 0) { return true; }
                        break;
                    case "GHKYJU_T_32_3_10":
                        if (dm_["GHKYJU_T_32_2_10"].C != 0) { return true; }
                        break;
                    case "GHKYJU_T_32_8_2":
                        if (dm_["GHKYJU_T_32_7_2"].C != 0) { return true; }
                        break;
                }
                // Any field name not listed, and any listed field whose partner's C value is 0,
                // returns false.
                return false;
            }
            /// <summary>
            /// Overrides the base hook for the My Number record. Only the form id, the record and
            /// the integer value of the PRINT12 setting are handed on; str_ and recno_ are not
            /// passed along.
            /// </summary>
            protected override void onMyNumberPrintIsPrintSetting(ref OutRecClass outrec_, string str_, int recno_)
            {
                // outrec_ is passed by ref, so any changes MaskMynumberPRINT makes to the record
                // reach the caller.
                HoteiUtility.MaskMynumberPRINT(this.ID, ref outrec_, base.DataManager[HoteiUtility.PRINT12].I);
            }
        }
    }
}
