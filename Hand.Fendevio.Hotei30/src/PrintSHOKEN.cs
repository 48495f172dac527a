/*
 * Builds the print jobs for one form per selected KSYAIN1 row. The selection methods create a
 * DrawSHOKEN for each chosen row and add it to drawClasses. Setting a drawer's ViewIndex loads
 * that row and its matching KOBETU4 row into DataRows. While printing, the base class raises
 * onJudgeJyoken for each output field, and JyokenPrint then joins text, shrinks fonts for long
 * values, picks one-line or two-line variants by column C925, and fills in the year and era label.
 * My Number fields are fetched through HoteiUtility, blanked unless 13 characters long, and masked
 * again after the base class has judged them.
 */
using System;
using System.Drawing;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;
using Hand.Fendevio.FendevioCipher;
using Hand.Fendevio;
using System.Data;

namespace Hand.Fendevio.Hotei30
{
    class PrintSHOKEN : PrintClass
    {
        public PrintSHOKEN(string id_, DataManager dm_) : base(id_, dm_) { }
        /// <summary>
        /// Prints a single row: item_ is used directly as the VIEWIDX to look up, not as a position
        /// in a list.
        /// </summary>
        public override void SetSelectedItems(int item_)
        {
            DrawSHOKEN d = new DrawSHOKEN(ID, "HoteiPrn30.dll", DataManager);
            d.ViewIndex = item_;
            drawClasses.Add(d);
            
        }
        public override void SetSelectedItems(bool[] items_)
        {
            // Rows are sorted by VIEWIDX, so position i in items_ maps to the i-th row in display
            // order; that row's VIEWIDX, not i, is handed to the drawer.
            DataRow[] tRow = DataManager.T.Tables["KSYAIN1"].Select(String.Empty, "VIEWIDX");
            if (items_.Length > 0)
            {
                // One drawer is added per true entry, so three checked entries give three separate
                // drawers, each with its own page set.
                for (int i = 0; i < items_.Length; i++)
                {
                    if (items_[i])
                    {
                        DrawSHOKEN d = new DrawSHOKEN(ID, "HoteiPrn30.dll", DataManager);
                        d.ViewIndex = (int)tRow[i]["VIEWIDX"];
                        drawClasses.Add(d);
                    }
                }
            }
            else
            {
                // An empty selection array still creates one drawer for VIEWIDX 1, so one form is
                // printed.
                DrawSHOKEN d = new DrawSHOKEN(ID, "HoteiPrn30.dll", DataManager);
                d.ViewIndex = 1;
                drawClasses.Add(d);
            }
        }

        #region -- DrawSHOKEN

        class DrawSHOKEN : DrawClass
        {
            /// <summary>
            /// Write-only property; assigning it runs SetViewIndex at once, so the data is loaded
            /// when the index is set rather than at print time.
            /// </summary>
            public int ViewIndex { set { SetViewIndex(value); } }

            public DrawSHOKEN(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                // Hooks the handlers the base DrawClass raises: JyokenPrint for each field's print
                // condition and GetMynumber when a My Number value is needed.
                onJudgeJyoken += JyokenPrint;
                onGetMynumber += GetMynumber;
            }
            #region SetViewIndex setting
            public void SetViewIndex(int value_)
            {
                if (DataManager != null &&
                    DataManager.T.Tables["KSYAIN1"].Rows.Count > 0)
                {
                    MaxPageNo = 1;//印刷回数を１に、ここを１にしないとページ番号がおかしくなる
                }

                // Slot 0 holds the KSYAIN1 rows and slot 1 the KOBETU4 rows; JyokenPrint reaches
                // them through the field name's 要素１ minus one, or directly through DataRows[1].
                DataRows = new DataRow[2][];
                DataRows[0] = DataManager.T.Tables["KSYAIN1"].Select("VIEWIDX = " + value_.ToString(), "VIEWIDX");

                // 2012/03/09 社員の見かただけ欠番になっていても印刷できるように変更
                // 社員の見かたは KSYAIN1/VIEWIDX を参照（公益法人の場合は、これが欠番になる）
                // 個別の見かたは KOBETU4/C1 を参照
                if (DataRows[0].Length == 0)
                {
                    // There is no KSYAIN1 row for this index, so the index itself is used to find
                    // the KOBETU4 row.
                    DataRows[1] = DataManager.T.Tables["KOBETU4"].Select("VIEWIDX = " + value_.ToString(), "VIEWIDX");
                }
                else
                {
                    // Otherwise KOBETU4 is joined through the C1 column of the first KSYAIN1 row:
                    // for value_ 3 whose row has C1 = 5, the KOBETU4 row with VIEWIDX 5 is loaded.
                    DataRows[1] = DataManager.T.Tables["KOBETU4"].Select("VIEWIDX = " + DataRows[0][0]["C1"].ToString(), "VIEWIDX");
                }
            }

            #endregion

            #region --指定条件印刷不可処理

            ///<summary>判定条件による印字制御</summary>
            ///<param name="recno_">レコード番号</param>
            void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                switch (outrec_.FieldName.ToString())
                {
                    // A value that arrives as exactly two strings is joined into one element, so
                    // {"AB","CD"} becomes {"ABCD"}; any other count of strings is left unchanged.
                    case "KSYAIN_D_1_C18":
                        if (outrec_.Text.Length != 2)
                        {
                            break;
                        }

                        string str = outrec_.Text[0] + outrec_.Text[1];
                        outrec_.Text = new string[] { str };

                        break;

                    case "KOBETU_D_2_C801":
                    case "KOBETU_D_2_C811":
                    case "KOBETU_D_2_C821":
                    case "KOBETU_D_2_C1401":
                    case "KOBETU_D_2_C1411":
                    case "KOBETU_D_2_C1421":
                    case "KOBETU_D_2_C831":
                    case "KOBETU_D_2_C841":
                    case "KOBETU_D_2_C1431":
                        // Values over 16 bytes, as counted by HoteiUtility.GetStringByteSize, get
                        // a smaller font with horizontal stretch 1.2; shorter values get the
                        // normal size and no stretch.
                        if (HoteiUtility.GetStringByteSize(outrec_.Text[0]) > 16)
                        {
                            SetFontSize(outrec_, 2.2f, 1.2f);
                        }
                        else
                        {
                            SetFontSize(outrec_, 2.7f, 1f);
                        }
                        break;

                    case "KOBETU_D_2_C902":
                        if (HoteiUtility.GetStringByteSize(outrec_.Text[0]) > 16)
                        {
                            SetFontSize(outrec_, 2.1f, 1.2f);
                        }
                        else
                        {
                            SetFontSize(outrec_, 2.6f, 1f);
                        }
                        break;

                    case "KOBETU_D_2_C911":
                    case "KOBETU_D_2_C913":
                    case "KOBETU_D_2_C914":
                    case "KOBETU_D_2_C915":                  
                            // C925 of the current record picks the layout: when it is non-zero,
                            // only the variant whose 個別判定要素 is "2行" stays printable, and when it
                            // is zero only the "1行" variant stays. The record comes from the
                            // DataRows slot named by 要素１ minus one.
                            if ((decimal)DataRows[int.Parse(outrec_.FieldName.要素１) - 1][recno_]["C925"] != 0)
                            {
                                if (outrec_.Jyoken.個別判定要素 != "2行")
                                {
                                    outrec_.IsPrint = false;
                                    return;
                                }
                            }
                            else if (outrec_.Jyoken.個別判定要素 != "1行")
                            {
                                outrec_.IsPrint = false;
                            }
                            break;
                    case "KOBETU_D_2_C921":
                   case  "KOBETU_D_2_C923":
                   case  "KOBETU_D_2_C924":
                   case  "KOBETU_D_2_C925":
                        // These fields print only when C925 is non-zero; with C925 = 0 they are
                        // suppressed whatever their text.
                        if ((decimal)DataRows[int.Parse(outrec_.FieldName.要素１) - 1][recno_]["C925"] != 0)
                            {
                            break;

                         }

                        outrec_.IsPrint = false;
                        break;


                    // C912 falls through to C922: both follow the same one-line/two-line rule and
                    // then also get the byte-length font sizing.
                    case "KOBETU_D_2_C912":
                        
                    case "KOBETU_D_2_C922":
                        if ((decimal)DataRows[int.Parse(outrec_.FieldName.要素１) - 1][recno_]["C925"] != 0)
                        {
                            if (outrec_.Jyoken.個別判定要素 != "2行")
                            {
                                outrec_.IsPrint = false;
                            }
                        }
                        else if (outrec_.Jyoken.個別判定要素 != "1行")
                        {
                            outrec_.IsPrint = false;
                        }
                        if (HoteiUtility.GetStringByteSize(outrec_.Text[0]) > 16)
                        {
                            SetFontSize(outrec_, 2.1f, 1.2f);
                        }
                        else
                        {
                            SetFontSize(outrec_, 2.6f, 1f);
                        }
                        break;

                    case "KOBETU_D_2_C871":
                    case "KOBETU_D_2_C881":
                        // Two variants of the field exist: over 10 bytes the "5文字" variant is
                        // hidden, otherwise the "5文字超" variant is hidden, which leaves the other
                        // variant to print.
                        if (HoteiUtility.GetStringByteSize(outrec_.Text[0]) > 10)
                        {
                            if (outrec_.Jyoken.個別判定要素 == "5文字")
                            {
                                outrec_.IsPrint = false;
                            }
                        }
                        else
                        {
                            if (outrec_.Jyoken.個別判定要素 == "5文字超")
                            {
                                outrec_.IsPrint = false;
                            }
                        }
                        break;

                    case "KOBETU_D_2_C851":
                        // For a non-empty value, IsPrint is assigned outright from the paired
                        // column C852: true when it is 99 or less, false otherwise. An empty value
                        // leaves IsPrint as it was.
                        if (outrec_.Text[0] != String.Empty)
                        {
                            outrec_.IsPrint = ((int)DataRows[1][recno_]["C852"] <= 99) ? true : false;
                        }
                        break;

                    // Same rule as C851, paired with C856 of the KOBETU4 record.
                    case "KOBETU_D_2_C855":
                        if (outrec_.Text[0] != String.Empty)
                        {
                            outrec_.IsPrint = ((int)DataRows[1][recno_]["C856"] <= 99) ? true : false;
                        }
                        break;

                    // Same rule as C851, paired with C1442 of the KOBETU4 record.
                    case "KOBETU_D_2_C1441":
                        if (outrec_.Text[0] != String.Empty)
                        {
                            outrec_.IsPrint = ((int)DataRows[1][recno_]["C1442"] <= 99) ? true : false;
                        }
                        break;


                    case "X_NENBUN":
                        // X_NENBUN above 30 prints with 30 taken off, so 32 gives "2". Exactly 31
                        // keeps its own string S when the PRINT28 setting is 0 and becomes "1"
                        // otherwise. Values of 30 or less print S unchanged.
                        if (dm_["X_NENBUN"].I > 30)
                        {
                            string wengo;

                            if (dm_["X_NENBUN"].I == 31)
                            {
                                wengo = (dm_[HoteiUtility.PRINT28].I == 0) ? dm_["X_NENBUN"].S : (dm_["X_NENBUN"].I - 30).ToString();
                            }
                            else
                            {
                                wengo = (dm_["X_NENBUN"].I - 30).ToString();
                            }
                            outrec_.Text[0] = wengo;
                        }
                        else
                        {
                            outrec_.Text[0] = dm_["X_NENBUN"].S;
                        }
                        break;

                    case "PRINT_WAREKI":

                        // Uses the same thresholds as X_NENBUN so the label matches the number
                        // beside it: 31 with PRINT28 = 0 stays 平成, while 31 otherwise and anything
                        // above 31 use 令和.
                        if (dm_["X_NENBUN"].I > 30)
                        {
                            string wareki;
                            if (dm_["X_NENBUN"].I == 31)
                            {
                                wareki = (dm_[HoteiUtility.PRINT28].I == 0) ? "平成" : "令和";
                            }
                            else
                            {
                                wareki = "令和";
                            }
                            outrec_.Text[0] = wareki;
                        }
                        else
                        {
                            outrec_.Text[0] = "平成";
                        }
                        break;
                }
            }

            /// <summary>
            /// Replaces the font with a copy that differs only in size, keeping its family, style,
            /// unit, GDI charset and vertical flag, then sets the horizontal stretch factor.
            /// </summary>
            private static void SetFontSize(OutRecClass outrec_, float font_, float stretch_)
            {
                outrec_.Font = new Font(
                                        outrec_.Font.FontFamily,
                                        font_,
                                        outrec_.Font.Style,
                                        outrec_.Font.Unit,
                                        outrec_.Font.GdiCharSet,
                                        outrec_.Font.GdiVerticalFont);
                outrec_.Stretch = stretch_;
            }
            #endregion

            #region マイナンバー取得+チェック
            private string GetMynumber(ref OutRecClass outrec_, string id_,CipherDataManager cipherD_)
            {

                // The raw number comes from HoteiUtility.GetMynumber, using this drawer's
                // DataManager.
                string str = HoteiUtility.GetMynumber(ref outrec_, id_, DataManager);

                #region --マイナンバーチェック処理
                // Only the two recipient number fields are length-checked; a result of any other
                // length than 13 characters, such as a 12-character value, prints as an empty
                // string.
                switch (outrec_.FieldName.ToString())
                {
                    case "KKIHON_T_3_1_1":   //支払受ける者番号
                    case "KKIHON_T_3_1_2":
                        //桁数チェックをする
                        if (str.Length != 13)
                        {
                            //出力可能桁数ない場合は空白
                            str = "";
                        }
                        break;
                }
                #endregion

                return str;
            }

            #endregion

            #region IsPrint再判定（マイナンバーマスキングによるIsPrintFalse判定後、PrintClass処理による判定破壊への対策）

            /// <summary>IsPrint再判定処理（Mynumber）</summary>
            protected override void onMyNumberPrintIsPrintSetting(ref OutRecClass outrec_, string str_, int recno_)
            {
                // Only the two recipient fields are masked again, using the PRINT13 output
                // setting; every other field keeps the result the base class gave it.
                switch (outrec_.FieldName.ToString())
                {
                    case "KKIHON_T_3_1_1":   //支払受ける者番号ID
                    case "KKIHON_T_3_1_2":
                        //選択された出力条件で再度判定
                        HoteiUtility.MaskMynumberPRINT(ID,ref outrec_, DataManager[HoteiUtility.PRINT13].I);
                        break;
                }
            }
            #endregion

        }

        #endregion
    }
}
