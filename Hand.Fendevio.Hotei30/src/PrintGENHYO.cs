/*
 * Turns a print selection into DrawGENHYO page objects for the 給与所得の源泉徴収票 and 給与支払報告書 forms. It
 * creates one object per printed sheet and appends each to the inherited drawClasses list. Each
 * page is bound to its data in one of two ways: ViewIndex binds one employee to two row slots, and
 * SetDataRow binds two employees to four slots. The rows come from KSYAIN1 and KOBETU6, or are
 * rebuilt from KOBETU7 for corrections. The DrawGENHYO constructor hooks its handlers into the
 * DrawClass events, and those handlers read the slots by a 1-based index taken from each field
 * name, so a page must be bound before its fields are judged. JyokenPrint hides, rewrites and
 * resizes fields, Zero answers per-column tests, Inji picks colours, and the my-number members
 * route masking and log checks to HoteiUtility.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;
using Hand.Fendevio.Lambda.Controls;

namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// 源泉徴収票印刷管理クラス
    /// </summary>
    class PrintGENHYO:PrintClass
    {
        #region コンストラクタ 

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="id_"></param>
        /// <param name="dm_">データマネージャクラスのインスタンス</param>
        public PrintGENHYO(string id_, DataManager dm_)
            :base(id_, dm_)
        { 
        }

        #endregion

        /// <summary>
        /// Adds two sheets for one employee, both bound to the same view index: one under this
        /// object's ID and one under GENHYO_6.
        /// </summary>
        public override void SetSelectedItems(int item_)
        {
            //1枚目
            DrawGENHYO dg = new DrawGENHYO(base.ID, "HoteiPrn30.dll", base.DataManager);
            // ViewIndex has only a setter; assigning it runs SetViewIndex, which selects and
            // stores this page's rows at once.
            dg.ViewIndex = item_;
            drawClasses.Add(dg);

            //2枚目
            dg = new DrawGENHYO("GENHYO_6", "HoteiPrn30.dll", base.DataManager);
            // The second sheet always uses the GENHYO_6 layout, whatever ID this print object
            // carries.
            dg.ViewIndex = item_;
            drawClasses.Add(dg);
        }

		/// <summary>
		/// Builds pages from a check list whose positions line up with the KSYAIN1 rows sorted by
		/// VIEWIDX. An empty list prints a single page bound to view index 1, and IDs other than
		/// GENHYO_5, 7, 8 and 9 add no pages at all.
		/// </summary>
		public override void SetSelectedItems(bool[] items_)
		{
            switch (base.ID)
            {
                case "GENHYO_9":
                    if (items_.Length > 0)
                    {
                        // An empty filter selects every row, and sorting by VIEWIDX makes
                        // items_[i] refer to the i-th employee in view order, so the check list
                        // has to be built in that same order.
                        DataRow[] dr = base.DataManager.T.Tables["KSYAIN1"].Select(String.Empty, "VIEWIDX");

                        for (int i = 0; i < items_.Length; i++)
                        {
                            if (!items_[i]) continue;

                            DrawGENHYO dg = new DrawGENHYO(base.ID, "HoteiPrn30.dll", base.DataManager);
                            // Example: checks {false, true} with rows at VIEWIDX 3 and 5 give one
                            // page bound to view index 5.
                            dg.ViewIndex = (int)dr[i]["VIEWIDX"];
                            drawClasses.Add(dg);
                        }
                    }
                    else
                    {
                        DrawGENHYO dg = new DrawGENHYO(base.ID, "HoteiPrn30.dll", base.DataManager);
                        dg.ViewIndex = 1;
                        drawClasses.Add(dg);
                    }
                    break;
                case "GENHYO_5":
                    if (items_.Length > 0)
                    {
                        DataRow[] dr = base.DataManager.T.Tables["KSYAIN1"].Select(String.Empty, "VIEWIDX");

                        for (int i = 0; i < items_.Length; i++)
                        {
                            // Each checked employee gets a pair of sheets, the GENHYO_5 face
                            // followed by a GENHYO_6 second sheet, added back to back so they stay
                            // together in the list.
                            if (!items_[i]) continue;

                            //１枚目
                            DrawGENHYO dg = new DrawGENHYO(base.ID, "HoteiPrn30.dll", base.DataManager);
                            dg.ViewIndex = (int)dr[i]["VIEWIDX"];
                            drawClasses.Add(dg);

                            //２枚目
                            dg = new DrawGENHYO("GENHYO_6", "HoteiPrn30.dll", base.DataManager);
                            dg.ViewIndex = (int)dr[i]["VIEWIDX"];
                            drawClasses.Add(dg);
                        }
                    }
                    else
                    {

                        //１枚目
                        DrawGENHYO dg = new DrawGENHYO(base.ID, "HoteiPrn30.dll", base.DataManager);
                        dg.ViewIndex = 1;
                        drawClasses.Add(dg);

                        //２枚目
                        dg = new DrawGENHYO("GENHYO_6", "HoteiPrn30.dll", base.DataManager);
                        dg.ViewIndex = 1;
                        drawClasses.Add(dg);
                    }
                    break;

                case ("GENHYO_7"):
                case ("GENHYO_8"):
                    {
                        // GENHYO_7 and GENHYO_8 put two employees on each sheet instead of one
                        // employee per sheet.
                        if (items_.Length > 0)
                        {
                            // GetPrintData narrows KSYAIN1 to the checked employees; their C1
                            // values then serve as the keys handed to SetDataRow.
                            DataTable dt = ShiharaiTyosyoDrawClass.GetPrintData(items_, base.DataManager.T.Tables["KSYAIN1"]);
                            // VIEWIDX order decides which two employees end up sharing a sheet.
                            DataRow[] dr = dt.Select("", "VIEWIDX");
                            int[] two = new int[2];
                            // Walks the sorted rows two at a time. Example: three rows with C1 10,
                            // 11 and 12 give two sheets, bound to (10, 11) and (12, -1).
                            for (int i = 0; i < dr.Length; i += 2)
                            {
                                DrawGENHYO dg = new DrawGENHYO(base.ID, "HoteiPrn30.dll", base.DataManager);
                                // Inside the loop the test on i always holds; only the second
                                // position can run past the end of the rows, and then it gets -1.
                                two[0] = i < dr.Length ? (int)dr[i]["C1"] : -1;
                                two[1] = i + 1 < dr.Length ? (int)dr[i + 1]["C1"] : -1;
                                // SetDataRow takes the two ints by value, so reusing the same two
                                // array on the next pass does not change pages already added.
                                dg.SetDataRow(two[0], two[1]);
                                drawClasses.Add(dg);
                            }
                        }
                        else
                        {
                            // With no check list, one sheet is bound to -1 for both employees.
                            DrawGENHYO dg = new DrawGENHYO(base.ID, "HoteiPrn30.dll", base.DataManager);
                            dg.SetDataRow(-1, -1);
                            drawClasses.Add(dg);
                        }

                        break;
                    }

            }//switch
            
		}

        /// <summary>
        /// 印刷選択
        /// </summary>
        /// <param name="SelectItems_">印刷チェック</param>
        /// <param name="ViewIdx_">保存用ビューインデックス</param>
        /// <param name="TargetTeisei_">訂正対象転記</param>
        public override void SetSelectedItems(List<bool> SelectItems_, List<int> ViewIdx_, List<string> TargetTeisei_)
        {
            // Correction printing hands the whole job to TeiseiControlClass, which receives
            // drawClasses so it can add its pages to the same list.
            TeiseiControlClass.SetSelectedItems(base.ID, SelectItems_, ViewIdx_, TargetTeisei_, base.DataManager, drawClasses);
        }

        #region 内部クラス 個別印刷制御クラス

        /// <summary>
        /// 源泉徴収票個別印刷制御クラス
        /// </summary>
        public class DrawGENHYO : DrawClass
        {
            /// <summary>
            /// Set by SetViewIndex from the C1051 byte of a KOBETU6 row; true only when that byte
            /// is 1.
            /// </summary>
            private bool TeiseiFlg;

            #region コンストラクタ

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="id_"></param>
            /// <param name="printdll_"></param>
            /// <param name="dm_"></param>
            public DrawGENHYO(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                // JyokenPrint is added to onJudgeJyoken first, then the shared
                // ShiharaiTyosyoDrawClass.JyokenGuid, so both judge each field.
                onJudgeJyoken += new DrawClass.judgeJyoken(JyokenPrint);
                onJudgeJyoken += new DrawClass.judgeJyoken(ShiharaiTyosyoDrawClass.JyokenGuid);
                // onJyokenZero, onInjiColor and onGetMynumber each get one handler from this
                // class.
                onJyokenZero += new DrawClass.JyokenZero(Zero);
                onInjiColor += new DrawClass.InjiColor(Inji);
                onGetMynumber += new InvokeGetMynumber(GetMynumber);
            }

            #endregion

            #region PrintActionプロパティ

            /// <summary>
            /// Setting the print action also chooses the document name written to the log for this
            /// ID. GENHYO_8 and any unlisted ID leave the previous name in place.
            /// </summary>
            public override System.Drawing.Printing.PrintAction PrintAction
            {
                set
                {
                    printAction = value;
                    switch (base.ID)
                    {
                        case ("GENHYO_5"):
                        case ("GENHYO_6"):
                            {
                                // GENHYO_5 and GENHYO_6 log the plain form name for previews and
                                // the per-person name for every other action.
                                base.DocumentNameForLog = (value == PrintAction.PrintToPreview) ?
                                                          "給与所得の源泉徴収票" : "給与所得の源泉徴収票（各人別に印刷）";
                            }
                            break;
                        case ("GENHYO_7"):
                            {
                                base.DocumentNameForLog = "給与所得の源泉徴収票";
                            }
                            break;
                        case ("GENHYO_9"):
                            {
                                base.DocumentNameForLog = "給与支払報告書（個人別明細書）";
                               }
                            break;
                    }
                }

                get { return printAction; }
            }

            #endregion

            #region ViewIndexプロパティ

            public int ViewIndex
            {
                // There is no getter, and the value is not kept anywhere apart from the rows it
                // selects.
                set { SetViewIndex(value); }
            }

            #endregion

            #region SetViewIndexメソッド

            /// <summary>
            /// Binds one employee to two row slots: slot 0 holds the KSYAIN1 rows and slot 1 the
            /// KOBETU6 rows.
            /// </summary>
            public void SetViewIndex(int value_)
            {
                // MaxPageNo is set to 1 only when KSYAIN1 has rows; otherwise the base value is
                // left as it was.
                if (base.DataManager != null && base.DataManager.T.Tables["KSYAIN1"].Rows.Count > 0)
                {
                    base.MaxPageNo = 1;
                }

                // A fresh array replaces any rows bound earlier, so the last ViewIndex or
                // SetDataRow call decides what the page prints.
                base.DataRows = new DataRow[2][];

                // KSYAIN1 is matched on VIEWIDX here, while both SetDataRow overloads match it on
                // C1.
                base.DataRows[0] = base.DataManager.T.Tables["KSYAIN1"].Select("VIEWIDX = " + value_.ToString(), "VIEWIDX");
                if (base.DataRows[0].Length == 0)
                {
                    // With no employee row, KOBETU6 is looked up by the view index itself.
                    base.DataRows[1] = base.DataManager.T.Tables["KOBETU6"].Select("VIEWIDX = " + value_.ToString(), "VIEWIDX");
                }
                else
                {
                    // KOBETU6 rows are keyed by the employee's C1, not by the view index. Example:
                    // view index 3 finding a KSYAIN1 row with C1 7 binds the KOBETU6 row whose
                    // VIEWIDX is 7.
                    base.DataRows[1] = base.DataManager.T.Tables["KOBETU6"].Select("VIEWIDX = " + base.DataRows[0][0]["C1"].ToString(), "VIEWIDX");
                }

                // The correction flag comes from the KOBETU6 row whose VIEWIDX equals value_
                // itself, not the C1-keyed row used for slot 1. When no row matches, TeiseiFlg
                // keeps its earlier value.
                DataRow[] ra = base.DataManager.T.Tables["KOBETU6"].Select("VIEWIDX = " + value_.ToString(), "VIEWIDX");
                if (ra.Length > 0)
                {
                    // C1051 is read as a byte; 1 sets the flag and any other value clears it.
                    TeiseiFlg = (((byte)ra[0]["C1051"] == 1) ? true : false);
                }
            }

            #endregion

            #region SetDataRowメソッド

            /// <summary>
            /// Binds two employees to four slots: slots 0 and 1 hold the first employee's KSYAIN1
            /// and KOBETU6 rows, slots 2 and 3 the second's. Both tables are matched on the given
            /// C1 value. The -1 passed by the callers finds nothing unless some row carries that
            /// key, leaving empty slots that JyokenPrint reads as an absent second employee.
            /// </summary>
            public void SetDataRow(int one_, int two_)
            {
                if (base.DataManager != null && base.DataManager.T.Tables["KSYAIN1"].Rows.Count > 0)
                {
                    base.MaxPageNo = 1;
                }

                // Four slots replace whatever layout was bound before.
                base.DataRows = new DataRow[4][];

                base.DataRows[0] = base.DataManager.T.Tables["KSYAIN1"].Select("C1 = " + one_.ToString(), "VIEWIDX");
                base.DataRows[1] = base.DataManager.T.Tables["KOBETU6"].Select("VIEWIDX = " + one_.ToString(), "VIEWIDX");

                base.DataRows[2] = base.DataManager.T.Tables["KSYAIN1"].Select("C1 = " + two_.ToString(), "VIEWIDX");
                base.DataRows[3] = base.DataManager.T.Tables["KOBETU6"].Select("VIEWIDX = " + two_.ToString(), "VIEWIDX");
            }

            /// <summary>
            /// 指定されたテーブルデータからデータロウの作成
            /// Ver3.0.1.2  BugNo.1306 訂正入力(源泉徴収票)で源泉徴収票を印刷しても"訂正分"の判定がおかしい
            /// </summary>
            public void SetDataRow(int one_, string one_TableName_, int two_, string two_TableName_)
            {
                // Uses the same four-slot layout as SetDataRow(int, int), but each employee can
                // come from the KOBETU7 correction table instead of the current data.
                if (base.DataManager != null && base.DataManager.T.Tables["KSYAIN1"].Rows.Count > 0)
                {
                    base.MaxPageNo = 1;
                }

                DataRow[] dr = null;
                base.DataRows = new DataRow[4][];

                // For KOBETU7 the rows are not selected but built by TeiseiControlClass from the
                // single correction row. If no KOBETU7 row has that VIEWIDX, slots 0 and 1 stay
                // null.
                if (one_TableName_ == "KOBETU7")
                {
                    dr = base.DataManager.T.Tables[one_TableName_].Select("VIEWIDX = " + one_.ToString(), "VIEWIDX");
                    if (dr.Length > 0)
                    {
                        // 訂正用データロウ 源泉徴収票　使用箇所：源泉徴収票　印刷
                        base.DataRows[0] = TeiseiControlClass.SET_KSYAIN1((DB.KOBETU7Row)dr[0], one_);
                        base.DataRows[1] = TeiseiControlClass.SET_KOBETU6((DB.KOBETU7Row)dr[0], one_);
                    }
                }
                else if (one_TableName_ == "KOBETU6")
                {
                    // GENHYOに指定されているのは、現データ
                    base.DataRows[0] = base.DataManager.T.Tables["KSYAIN1"].Select("C1 = " + one_.ToString(), "VIEWIDX");
                    // When one_TableName_ is KOBETU6 this is the same lookup as the final else
                    // branch, so any name other than KOBETU7 reads the current data.
                    base.DataRows[1] = base.DataManager.T.Tables[one_TableName_].Select("VIEWIDX = " + one_.ToString(), "VIEWIDX");
                }
                else
                {
                    // GENHYOに指定されているのは、現データ
                    base.DataRows[0] = base.DataManager.T.Tables["KSYAIN1"].Select("C1 = " + one_.ToString(), "VIEWIDX");
                    base.DataRows[1] = base.DataManager.T.Tables["KOBETU6"].Select("VIEWIDX = " + one_.ToString(), "VIEWIDX");
                }

                // The second employee follows the same three-way choice and fills slots 2 and 3.
                if (two_TableName_ == "KOBETU7")
                {
                    dr = base.DataManager.T.Tables[two_TableName_].Select("VIEWIDX = " + two_.ToString(), "VIEWIDX");
                    if (dr.Length > 0)
                    {
                        // 訂正用データロウ　源泉徴収票　使用箇所：源泉徴収票　印刷
                        base.DataRows[2] = TeiseiControlClass.SET_KSYAIN1((DB.KOBETU7Row)dr[0], two_);
                        base.DataRows[3] = TeiseiControlClass.SET_KOBETU6((DB.KOBETU7Row)dr[0], two_);
                    }
                }
                else if (two_TableName_ == "KOBETU6")
                {
                    // GENHYOに指定されているのは、現データ
                    base.DataRows[2] = base.DataManager.T.Tables["KSYAIN1"].Select("C1 = " + two_.ToString(), "VIEWIDX");
                    base.DataRows[3] = base.DataManager.T.Tables[two_TableName_].Select("VIEWIDX = " + two_.ToString(), "VIEWIDX");
                }
                else
                {
                    // GENHYOに指定されているのは、現データ
                    base.DataRows[2] = base.DataManager.T.Tables["KSYAIN1"].Select("C1 = " + two_.ToString(), "VIEWIDX");
                    base.DataRows[3] = base.DataManager.T.Tables["KOBETU6"].Select("VIEWIDX = " + two_.ToString(), "VIEWIDX");
                }
            }

            #endregion

            #region イベント定義

            /// <summary>
            /// Decides for each output field whether it prints and what text, font and position it
            /// gets; recno_ indexes into each slot's row array. The checks run in a fixed order:
            /// the 二人目, 三人目 and 四人目 markers first, each ending the method, then the year and era
            /// fields, then the 2行, 3行 and 5行 variants, the correction marks by ID, and last the
            /// KOBETU-tagged fields by column number.
            /// </summary>
            private void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                // This is matched as a substring of 個別判定要素. The field is hidden only when a first
                // employee exists and slot 2, the second employee's KSYAIN1 rows, is missing or empty. The
                // return skips every later rule for the field.
                if (outrec_.Jyoken.個別判定要素.IndexOf("市区町村二人目") != -1)
                {
                    if (base.DataRows[0].Length > 0 && (base.DataRows.Length <= 2 || base.DataRows[2].Length == 0))
                    {
                        outrec_.IsPrint = false;
                    }
                    return;
                }

                // The 二人目 markers listed here use the same slot 2 test as the block above.
                if (outrec_.Jyoken.個別判定要素.IndexOf("税務署二人目") != -1 ||
                   outrec_.Jyoken.個別判定要素.IndexOf("受給者二人目") != -1 ||
                   outrec_.Jyoken.個別判定要素.IndexOf("署番号二人目") != -1 ||
                   outrec_.Jyoken.個別判定要素.IndexOf("整理番号二人目") != -1)
                {
                    if (base.DataRows[0].Length > 0 && (base.DataRows.Length <= 2 || base.DataRows[2].Length == 0))
                    {
                        outrec_.IsPrint = false;
                    }
                    return;
                }
                // The 三人目 markers test slot 3, which in the four-slot layout holds the second
                // employee's KOBETU6 rows. With the two-slot layout Length <= 3 holds, so these
                // fields are hidden whenever slot 0 has rows.
                if (outrec_.Jyoken.個別判定要素.IndexOf("税務署三人目") != -1 ||
                   outrec_.Jyoken.個別判定要素.IndexOf("受給者三人目") != -1 ||
                   outrec_.Jyoken.個別判定要素.IndexOf("署番号三人目") != -1 ||
                   outrec_.Jyoken.個別判定要素.IndexOf("整理番号三人目") != -1)
                {
                    if (base.DataRows[0].Length > 0 && (base.DataRows.Length <= 3 || base.DataRows[3].Length == 0))
                    {
                        outrec_.IsPrint = false;
                    }
                    return;
                }

                // The 四人目 markers test slot 7. The layouts built in this class have at most four
                // slots, so for them the length test always holds and these fields are hidden
                // whenever slot 0 has rows.
                if (outrec_.Jyoken.個別判定要素.IndexOf("税務署四人目") != -1 ||
                   outrec_.Jyoken.個別判定要素.IndexOf("受給者四人目") != -1 ||
                   outrec_.Jyoken.個別判定要素.IndexOf("署番号四人目") != -1 ||
                   outrec_.Jyoken.個別判定要素.IndexOf("整理番号四人目") != -1)
                {
                    if (base.DataRows[0].Length > 0 && (base.DataRows.Length <= 7 || base.DataRows[7].Length == 0))
                    {
                        outrec_.IsPrint = false;
                    }
                    return;
                }

                // FieldName.ToString() gives the whole field name, which is compared against the
                // two special names below.
                switch (outrec_.FieldName.ToString())
                {
                    case ("X_NENBUN"):
                        {
                            switch (base.ID)
                            {
                                case ("GENHYO_5"):
                                case ("GENHYO_9"):
                                    // GENHYO_5 and GENHYO_9 print the following year: values above
                                    // 30 become value - 29, others value + 1. Example: 30 prints
                                    // 31, 31 prints 2, and 32 prints 3.
                                    outrec_.Text[0] = (dm_["X_NENBUN"].I > 30) ? (dm_["X_NENBUN"].I - 29).ToString() : (dm_["X_NENBUN"].I + 1).ToString();
                                    break;

                                case ("GENHYO_6"):
                                case ("GENHYO_7"):
                                case ("GENHYO_8"):
                                    // The other layouts print the year itself up to 30 and value -
                                    // 30 above 31. Example: 32 prints 2.
                                    if (dm_["X_NENBUN"].I <= 30)
                                    {
                                        outrec_.Text[0] = dm_["X_NENBUN"].S;
                                    }
                                    else if (dm_["X_NENBUN"].I == 31)
                                    {
                                        // At exactly 31 the PRINT28 option decides: nonzero prints
                                        // 1 and zero prints 31. This matches the era text
                                        // PRINT_WAREKI picks for the same settings.
                                        outrec_.Text[0] = (dm_[HoteiUtility.PRINT28].I != 0) ? (dm_["X_NENBUN"].I - 30).ToString() : dm_["X_NENBUN"].S;
                                    }
                                    else
                                    {
                                        outrec_.Text[0] = (dm_["X_NENBUN"].I - 30).ToString();
                                    }
                                    break;
                            }
                        }
                        break;

                    case ("PRINT_WAREKI"): // Ver3.0.1.6 BugNo.1335,1336 対応
                        {
                            // Era text follows the same thresholds as X_NENBUN on GENHYO_6 to 8:
                            // up to 30 gives 平成, above 31 gives 令和, and 31 depends on PRINT28.
                            // Unlike X_NENBUN, this case returns, so none of the later rules touch
                            // it.
                            if (dm_["X_NENBUN"].I <= 30)
                            {
                                outrec_.Text[0] = "平成";
                            }
                            else if (dm_["X_NENBUN"].I == 31)
                            {
                                outrec_.Text[0] = (dm_[HoteiUtility.PRINT28].I == 0) ? "平成" : "令和";
                            }
                            else
                            {
                                outrec_.Text[0] = "令和";
                            }
                        }
                        return;
                }//swich

                // Slot index taken from 要素１, which is 1-based. Example: "2" selects slot 1, the
                // first employee's KOBETU6 rows in a four-slot layout. An empty or null value
                // means slot 0, and a non-numeric value makes int.Parse throw.
                int target = 0;
                if (outrec_.FieldName.要素１ != "" && outrec_.FieldName.要素１ != null)
                {
                    target = int.Parse(outrec_.FieldName.要素１) - 1;
                }
                //上記で target に登録しているのは、複数枚印刷の場合に、印刷用データをたくさん抱えている配列に、適切な値を指定するため。

                switch (outrec_.Jyoken.個別判定要素)
                {
                    case ("2行"):
                    case ("3行"):
                    case ("5行"):
                        {
                            // GetTekiyoHyoji derives a line count from five columns of the row. Of
                            // the three field variants, only the one whose count matches stays
                            // printed.
                            int line = HoteiUtility.GetTekiyoHyoji(base.DataRows[target][recno_], "C1120", "C1121", "C1122", "C1158", "C1159");

                            if (outrec_.Jyoken.個別判定要素 == "2行")
                            {
                                if (line == 2)
                                {
                                    // The 2行 variant sizes its font from C1158 and C1159, and the
                                    // 3行 variant from C1120 to C1122. The 5行 variant keeps its
                                    // font.
                                    HoteiUtility.JudgeTekiyoFontSize(base.DataRows[target][recno_], ref outrec_, "C1158", "C1159", "");
                                }
                                else
                                {
                                    outrec_.IsPrint = false;
                                }
                            }
                            else if (outrec_.Jyoken.個別判定要素 == "3行")
                            {
                                if (line == 3)
                                {
                                    HoteiUtility.JudgeTekiyoFontSize(base.DataRows[target][recno_], ref outrec_, "C1120", "C1121", "C1122");
                                }
                                else
                                {
                                    outrec_.IsPrint = false;
                                }
                            }
                            else if (outrec_.Jyoken.個別判定要素 == "5行" && line != 5)
                            {
                                outrec_.IsPrint = false;
                            }
                        }
                        break;
                }

                // Correction marks: GENHYO_6 shows C1051 and GENHYO_7 shows C1050, both only when
                // KKIHON_T_1_1_7 is 1. Every other ID hides C1050.
                switch (base.ID)
                {
                    case ("GENHYO_6"):
                        if (outrec_.FieldName.要素３ == "1051")
                        {
                            if (base.DataManager["KKIHON_T_1_1_7"].I == 1)
                            {
                                // On GENHYO_6 a stored "1" becomes 訂正分, and any other value prints
                                // blank.
                                switch (outrec_.Text[0])
                                {
                                    case ("1"):
                                        outrec_.Text[0] = "訂正分";
                                        break;

                                    default:
                                        outrec_.Text[0] = String.Empty;
                                        break;
                                }
                            }
                            else
                            {
                                outrec_.IsPrint = false;
                            }
                        }
                        break;

                    case ("GENHYO_7"):
                        if (outrec_.FieldName.要素３ == "1050")
                        {
                            if (base.DataManager["KKIHON_T_1_1_7"].I == 1)
                            {
                                // Text values other than the three listed pass through unchanged.
                                switch (outrec_.Text[0])
                                {
                                    case ("訂　正"):
                                        outrec_.Text[0] = "訂正分";
                                        break;

                                    case ("追　加"):
                                        outrec_.Text[0] = String.Empty;
                                        break;

                                    case ("無　効"):
                                        outrec_.Text[0] = "無効";
                                        break;
                                }
                            }
                            else
                            {
                                outrec_.IsPrint = false;
                            }
                        }
                        break;

                    // The default case hides only C1050; a C1051 field on IDs other than GENHYO_6
                    // is left as is.
                    default:
                        if (outrec_.FieldName.要素３ == "1050")
                        {
                            outrec_.IsPrint = false;
                        }
                        break;
                }

                // The remaining rules apply only to fields tagged KOBETU and are chosen by the
                // column number in 要素３.
                if (outrec_.FieldName.タグ名 == "KOBETU")
                {
                    switch (outrec_.FieldName.要素３)
                    {
                        // 訂正対象印
                        case ("1071"):
                        case ("1072"):
                        case ("1073"):
                        case ("1074"):
                        case ("1075"):
                        case ("1095"):
                        case ("1096"):
                        case ("1097"):
                        case ("1098"):
                        case ("1099"):
                        case ("1100"):
                        case ("1101"):
                        case ("1102"):
                        case ("1103"):
                        case ("1104"):
                        case ("1105"):
                        case ("1106"):
                        case ("1107"):
                        case ("1195"):
                        case ("1199"):
                        case ("1203"):
                        case ("1207"):
                        case ("1211"):
                        case ("1215"):
                        case ("1219"):
                        case ("1223"):
                        case ("1227"):
                            // For these mark columns a ○ is kept when the GaitouUmu print option
                            // is 0 and replaced by ＊ otherwise; any other text is left unchanged.
                            if (outrec_.Text[0] == "○")
                            {
                                outrec_.Text[0] = (ConfigManager.GetInstance().Setting.HoteiSetting.PrintOption.GaitouUmu == 0) ? "○" : "＊";
                            }
                            break;

                        // 和暦
                        case ("1113"):
                            // Several fields share C1113, each marked with one era in 個別判定要素. Only
                            // the field whose era matches the stored character is marked and
                            // printed; any other value, 令 included, hides them all.
                            switch (outrec_.Text[0])
                            {
                                case ("明"):
                                    outrec_.Text[0] = (ConfigManager.GetInstance().Setting.HoteiSetting.PrintOption.GaitouUmu == 0) ? "○" : "＊";
                                    outrec_.IsPrint = (outrec_.Jyoken.個別判定要素 == "明治");
                                    break;
                                case ("大"):
                                    outrec_.Text[0] = (ConfigManager.GetInstance().Setting.HoteiSetting.PrintOption.GaitouUmu == 0) ? "○" : "＊";
                                    outrec_.IsPrint = (outrec_.Jyoken.個別判定要素 == "大正");
                                    break;
                                case ("昭"):
                                    outrec_.Text[0] = (ConfigManager.GetInstance().Setting.HoteiSetting.PrintOption.GaitouUmu == 0) ? "○" : "＊";
                                    outrec_.IsPrint = (outrec_.Jyoken.個別判定要素 == "昭和");
                                    break;
                                case ("平"):
                                    outrec_.Text[0] = (ConfigManager.GetInstance().Setting.HoteiSetting.PrintOption.GaitouUmu == 0) ? "○" : "＊";
                                    outrec_.IsPrint = (outrec_.Jyoken.個別判定要素 == "平成");
                                    break;
                                default:
                                    outrec_.IsPrint = false;
                                    break;
                            }
                            break;

                        // 異動後個人番号(非表示)
                        case ("1142"):
                            // Builds the date text from the year, month and day columns C1142 to
                            // C1144. Only the field with an empty 個別判定要素 or "１行目" is filled.
                            if (outrec_.Jyoken.個別判定要素 == "" || outrec_.Jyoken.個別判定要素 == "１行目")
                            {
                                DataRow dr_kobetu6 = base.DataRows[target][recno_];
                                // Twelve spaces are printed when all three parts are zero.
                                string str8 = "            ";
                                int year = (int)dr_kobetu6["C1142"];
                                int mon = (int)dr_kobetu6["C1143"];
                                int day = (int)dr_kobetu6["C1144"];

                                if (year != 0 || mon != 0 || day != 0)
                                {
                                    // Each non-zero part is padded to width 2, and each zero part
                                    // becomes two spaces. Example: year 5, month 12 and day 0 give
                                    // "平 5･12･" followed by four spaces.
                                    str8 = String.Format("平{0}･{1}･{2}  ", (year == 0) ? "  " : year.ToString().PadLeft(2, ' '),
                                                                            (mon == 0) ? "  " : mon.ToString().PadLeft(2, ' '),
                                                                            (day == 0) ? "  " : day.ToString().PadLeft(2, ' '));
                                }
                                outrec_.Text[0] = str8;
                            }
                            break;

                        case ("1229"):
                        case ("1230"):
                        case ("1278"):
                        case ("1231"):
                        case ("1232"):
                        case ("1279"):
                        case ("1233"):
                        case ("1234"):
                        case ("1280"):
                            // These fields are hidden in four cases: PRINT12 is 2, X_Cloud is 9,
                            // X_Cloud is 0 and CipherD holds no live data, or X_Cloud is 1 and
                            // LinkD is not logged in. The same test guards the next three groups.
                            if (dm_[HoteiUtility.PRINT12].I == 2 || dm_["X_Cloud"].I == 9 ||
                                (dm_["X_Cloud"].I == 0 && !dm_.CipherD.IsDataAlive) || (dm_["X_Cloud"].I == 1 && !dm_.LinkD.IsLogin))
                            {
                                outrec_.IsPrint = false;
                            }
                            else
                            {
                                // Otherwise C1235 picks the variant: fields marked 3行以下 print only
                                // when C1235 is empty, and the others only when it has text.
                                if (outrec_.Jyoken.個別判定要素.IndexOf("3行以下") != -1)
                                {
                                    outrec_.IsPrint = (string)base.DataRows[target][recno_]["C1235"] == "";
                                }
                                else
                                {
                                    outrec_.IsPrint = (string)base.DataRows[target][recno_]["C1235"] != "";
                                }
                            }
                            break;

                        case ("1235"):
                        case ("1236"):
                        case ("1281"):
                        case ("1237"):
                        case ("1238"):
                        case ("1282"):
                        case ("1239"):
                        case ("1240"):
                        case ("1283"):
                            // This group makes no variant choice; it only obeys the same hiding
                            // test.
                            if (dm_[HoteiUtility.PRINT12].I == 2 || dm_["X_Cloud"].I == 9 ||
                                (dm_["X_Cloud"].I == 0 && !dm_.CipherD.IsDataAlive) || (dm_["X_Cloud"].I == 1 && !dm_.LinkD.IsLogin))
                            {
                                outrec_.IsPrint = false;
                            }
                            break;

                        case ("1241"):
                        case ("1242"):
                        case ("1284"):
                        case ("1243"):
                        case ("1244"):
                        case ("1285"):
                        case ("1245"):
                        case ("1246"):
                        case ("1286"):
                            if (dm_[HoteiUtility.PRINT12].I == 2 || dm_["X_Cloud"].I == 9 ||
                                (dm_["X_Cloud"].I == 0 && !dm_.CipherD.IsDataAlive) || (dm_["X_Cloud"].I == 1 && !dm_.LinkD.IsLogin))
                            {
                                outrec_.IsPrint = false;
                            }
                            else
                            {
                                // Makes the same variant choice as above, keyed on C1247 instead
                                // of C1235.
                                if (outrec_.Jyoken.個別判定要素.IndexOf("3行以下") != -1)
                                {
                                    outrec_.IsPrint = (string)base.DataRows[target][recno_]["C1247"] == "";
                                }
                                else
                                {
                                    outrec_.IsPrint = (string)base.DataRows[target][recno_]["C1247"] != "";
                                }
                            }
                            break;

                        case ("1247"):
                        case ("1248"):
                        case ("1287"):
                        case ("1249"):
                        case ("1250"):
                        case ("1288"):
                        case ("1251"):
                        case ("1252"):
                        case ("1289"):
                            if (dm_[HoteiUtility.PRINT12].I == 2 || dm_["X_Cloud"].I == 9 ||
                                (dm_["X_Cloud"].I == 0 && !dm_.CipherD.IsDataAlive) || (dm_["X_Cloud"].I == 1 && !dm_.LinkD.IsLogin))
                            {
                                outrec_.IsPrint = false;
                            }
                            break;

                        case ("1114"):
                            // Fields marked 平 print unless C1113 holds 令.
                            if (outrec_.Jyoken.個別判定要素 == "平")
                            {
                                outrec_.IsPrint = (string)base.DataRows[target][recno_]["C1113"] != "令";
                            }
                            else if (outrec_.Jyoken.個別判定要素 == "令")
                            {
                                // The 令 field prints only when C1113 is 令 and gets that character
                                // and a space in front of its text. Example: text 3 becomes "令 3".
                                outrec_.IsPrint = (string)base.DataRows[target][recno_]["C1113"] == "令";
                                outrec_.Text[0] = (string)base.DataRows[target][recno_]["C1113"] + " " + outrec_.Text[0];
                            }
                            break;

                        // Joins up to six text columns into one multi-line field for the five
                        // listed IDs; other IDs keep their original text.
                        case ("1119"):
                            switch (base.ID)
                            {
                                case ("GENHYO_5"):
                                case ("GENHYO_6"):
                                case ("GENHYO_7"):
                                case ("GENHYO_8"):
                                case ("GENHYO_9"):
                                    {
                                        // The starting size of 2.9 is kept only when no line is
                                        // wider than 80 and at most four lines are non-empty;
                                        // otherwise the size is 2.5.
                                        float size = 2.9f;
                                        int cnt = 0;
                                        StringBuilder sb = new StringBuilder();
                                        string[] ayTagName = { "C1119", "C1120", "C1121", "C1122", "C1175", "C1176" };
                                        string strTekiyo;
                                        foreach (string tagName in ayTagName)
                                        {
                                            strTekiyo = (string)base.DataRows[target][recno_][tagName];
                                            if (strTekiyo != "")
                                            {
                                                int charCnt = 0;
                                                foreach (char ch in strTekiyo)
                                                {
                                                    // Width counts half-width characters as 1 and all
                                                    // others as 2, so 41 full-width characters (82)
                                                    // already force the smaller size.
                                                    charCnt += ((Row.IsHalfWidth(ch.ToString())) ? 1 : 2);
                                                }
                                                if (charCnt > 80)
                                                {
                                                    size = 2.5f;
                                                }
                                                sb.AppendLine(strTekiyo);
                                                cnt++;
                                            }
                                        }

                                        // Example: five non-empty lines give 2.5 even when each
                                        // line is short.
                                        if (cnt > 4)
                                        {
                                            size = 2.5f;
                                        }

                                        if (size == 2.9f)
                                        {
                                            // Only the larger size moves the field down by 0.5 in
                                            // the record's units.
                                            outrec_.Range = new RectangleF(outrec_.Range.X, outrec_.Range.Y + 0.5f, outrec_.Range.Width, outrec_.Range.Height);
                                        }

                                        // Drops the final line break that AppendLine added. With
                                        // no lines the builder is empty, and Math.Max keeps the
                                        // length at 0.
                                        outrec_.Text[0] = sb.ToString(0, Math.Max(0, sb.Length - System.Environment.NewLine.Length));
                                        // The new Font keeps the family, style, unit and GDI
                                        // settings and changes only the size.
                                        outrec_.Font = new System.Drawing.Font(outrec_.Font.FontFamily,
                                                                               size,
                                                                               outrec_.Font.Style,
                                                                               outrec_.Font.Unit,
                                                                               outrec_.Font.GdiCharSet,
                                                                               outrec_.Font.GdiVerticalFont);
                                    }
                                    break;
                            }
                            break;
                    }//switch
                }//if
            }

            /// <summary>
            /// フィールド内容建ゼロ判定
            /// </summary>
            /// <param name="fieldname_">フィールドネーム</param>
            /// <param name="dm_">データマネージャクラス</param>
            /// <param name="recno_">ページインデックス</param>
            /// <returns></returns>
            private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
            {
                // Answers onJyokenZero for four columns and returns false for all others. The slot
                // comes from 要素１ as in JyokenPrint, but here it must be present and numeric, since
                // int.Parse runs without a check.
                int target = int.Parse(fieldname_.要素１) - 1;
                int item = int.Parse(fieldname_.要素３);
                DataRow[] dr;
                switch (fieldname_.要素３)
                {
                    case ("1067"):
                        if ((string)base.DataRows[target][recno_]["C1050"] == "無　効")
                        {
                            dr = dm_.T.Tables["KOBETU7"].Select("VIEWIDX = " + base.DataRows[target][recno_]["VIEWIDX"].ToString(), "VIEWIDX");
                            if ((string)dr[0]["C1302"] == "甲欄" &&
                                (decimal)base.DataRows[target][recno_]["C1066"] > 0 &&
                                (decimal)base.DataRows[target][recno_]["C1066"] <= 20000000)
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }

                        // Otherwise the test uses the KOBETU2 row: it is true when that row's C401
                        // byte is 0 and C1066 lies in the same range. Example: 20,000,000
                        // qualifies and 20,000,001 does not. Both lookups read dr[0], so a
                        // matching row has to exist.
                        dr = dm_.T.Tables["KOBETU2"].Select("VIEWIDX = " + base.DataRows[target][recno_]["VIEWIDX"].ToString(), "VIEWIDX");
                        return (byte)dr[0]["C401"] == 0 &&
                               (decimal)base.DataRows[target][recno_]["C1066"] > 0 &&
                               (decimal)base.DataRows[target][recno_]["C1066"] <= 20000000;

                    case ("1070"):
                        // Columns 1070, 1094 and 1092 are true when C1066, C1090 or C1194
                        // respectively is non-zero or non-empty; otherwise they fall through to
                        // false.
                        if ((decimal)base.DataRows[target][recno_]["C1066"] != 0)
                        {
                            return true;
                        }
                        break;

                    case ("1094"):
                        if ((decimal)base.DataRows[target][recno_]["C1090"] != 0)
                        {
                            return true;
                        }
                        break;

                    case ("1092"):
                        if ((string)base.DataRows[target][recno_]["C1194"] != String.Empty)
                        {
                            return true;
                        }
                        break;
                }
                return false;
            }

            /// <summary>
            /// 印字色制御
            /// </summary>
            /// <param name="outrec_">OutRecClass</param>
            private void Inji(ref OutRecClass outrec_)
            {
                // Colours fields by their full name. The correction-mark fields turn red when they
                // have text and then return, so the configured colours below never reach them.
                switch (outrec_.FieldName.ToString())
                {
                    case ("KOBETU_D_2_C1050"):
                    case ("KOBETU_D_6_C1050"):
                    case ("KOBETU_D_4_C1050"):
                    case ("KOBETU_D_8_C1050"):
                    case ("KKIHON_T_1_1_7"):
                    case ("KOBETU_D_2_C1051"):
                        if (outrec_.Text[0] != "")
                        {
                            outrec_.Color = System.Drawing.Color.Red;
                        }
                        return;

                    // X_NENBUN and the unnamed field go on to the colour settings only for
                    // GENHYO_5 and GENHYO_9; every other field returns unchanged.
                    case ("X_NENBUN"):
                    case (""):
                        switch (base.ID)
                        {
                            case ("GENHYO_5"):
                            case ("GENHYO_9"):
                                break;

                            default:
                                return;
                        }
                        break;

                    default:
                        return;
                }

                // In colour mode a field left of 148.5 gets Color1Genhyo and one right of it gets
                // Color2Genhyo, both looked up in COLOR_GENHYO. A field at exactly 148.5, or one
                // with a null タグ名, keeps its colour.
                if (base.IsColor)
                {
                    RectangleF position = outrec_.Range;
                    if (position.X < 148.5f && outrec_.FieldName.タグ名 != null)
                    {
                        outrec_.Color = HoteiUtility.COLOR_GENHYO[ConfigManager.GetInstance().Setting.HoteiSetting.PrintOption.Color1Genhyo];
                    }
                    else
                    {
                        if (outrec_.Range.X > 148.5f && outrec_.FieldName.タグ名 != null)
                        {
                            outrec_.Color = HoteiUtility.COLOR_GENHYO[ConfigManager.GetInstance().Setting.HoteiSetting.PrintOption.Color2Genhyo];
                        }
                    }
                }
            }

            #endregion

            public override void OnEditData(ref OutRecClass outrec_)
            {
                // KSYAIN column 18 text goes through MojiLineChanges with 12 before the base
                // editing runs.
                if (outrec_.FieldName.タグ名 == "KSYAIN" && outrec_.FieldName.要素３ == "18")
                {
                    outrec_.Text[0] = HoteiUtility.MojiLineChanges(outrec_.Text[0], 12);
                }

                base.OnEditData(ref outrec_);
            }

            #region マイナンバー

            private string GetMynumber(ref Hand.Fendevio.Lambda.Print.OutRecClass outrec_, string id_, FendevioCipher.CipherDataManager cipherD_)
            {
                // Routes the my-number lookup to HoteiUtility with this page's DataManager; the
                // cipherD_ argument is not passed on.
                return HoteiUtility.GetMynumber(ref outrec_, id_, base.DataManager);
            }

            protected override void onMyNumberPrintIsPrintSetting(ref OutRecClass outrec_, string str_, int recno_)
            {
                // HoteiUtility decides the masking from the ID and the PRINT12 setting; str_ and
                // recno_ are not used here.
                HoteiUtility.MaskMynumberPRINT(base.ID, ref outrec_, base.DataManager[HoteiUtility.PRINT12].I);
            }

            public override bool CheckWriteMynumberLog(string id_, List<string> logWrittenIDs_)
            {
                // GENHYO_5 and GENHYO_6 share one log entry: either ID returns false once either
                // has been written. Example: with GENHYO_5 in the list, GENHYO_6 returns false.
                // Every other ID always returns true.
                switch (id_)
                {
                    case ("GENHYO_5"):
                    case ("GENHYO_6"):
                        return !(logWrittenIDs_.Contains("GENHYO_5") || logWrittenIDs_.Contains("GENHYO_6"));
                }
                return true;
            }

            #endregion
        }
        #endregion
    }
}
