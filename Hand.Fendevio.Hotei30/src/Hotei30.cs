/*
 * Turns the rows of a source data table into numbered print lines and decides, field by field,
 * what each printed field shows, for two receipt-list layouts that work the same way. Each print
 * class adds one draw class, and that draw class's constructor does all the preparation. It
 * switches off data-manager events and copies the source table's schema. It splits each source row
 * into one print line per non-empty detail block, renumbers VIEWIDX from 1 and derives the page
 * count from 10 lines per page. It then registers JyokenPrint, which the base drawing code calls
 * with an output field and a line index into DataRows[0], and which sets visibility, text, sign
 * flag, record counts and per-page or whole-table totals.
 */
using Hand.Fendevio.Lambda.Print;
using System;

namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// 預り金 預り金領収証綴（氏名等リスト）
    /// </summary>
    internal class PrintYUZRRN : PrintClass
    {
        /// <summary>
        /// コンストラクター
        /// </summary>
        public PrintYUZRRN(string id_, Hand.Fendevio.Lambda.DataManager dm_)
            : base(id_, dm_)
        {
            // The draw class does its data preparation in its own constructor, so it is ready as
            // soon as it is added here.
            drawClasses.Add(new DrawYUZRRN(id_, "HoteiPrn30.dll", dm_));
        }

        /// <summary>
        /// 内部クラス 預り金 預り金領収証綴（氏名等リスト）
        /// </summary>
        private class DrawYUZRRN : DrawClass
        {
            /// <summary>
            /// Lines per page, used for the page count, for the repeated header lines and for the
            /// VIEWIDX range of the page totals.
            /// </summary>
            private static readonly int _row1 = 10;
            /// <summary>
            /// Holds the flattened print lines, one per detail block, with VIEWIDX renumbered 1..n
            /// and an extra IsPrint column. The page totals in JyokenPrint read it.
            /// </summary>
            private System.Data.DataTable _table = new System.Data.DataTable();
            /// <summary>
            /// All preparation happens here, with events off: build _table, fill DataRows[0], set
            /// MaxPageNo and hook JyokenPrint. Events are turned back on in finally, even when a
            /// step throws.
            /// </summary>
            public DrawYUZRRN(string id_, string printdll_,
                    Hand.Fendevio.Lambda.DataManager dm_)
                : base(id_, printdll_, dm_)
            {

                //イベントの起動状態を変更
                try
                {
                    //イベント起動抑止
                    dm_.InvokeEvent = false;

                    // Reads the source rows in VIEWIDX order before the copy below is cleared, so
                    // each record's lines come out in display order.
                    System.Data.DataRow[] outrecs = dm_.T.Tables["YZRIUK1"].Select("", "VIEWIDX");
                    // Copy followed by Rows.Clear leaves an empty table with the same columns as
                    // YZRIUK1, ready to take the split lines.
                    _table = dm_.T.Tables["YZRIUK1"].Copy();
                    _table.Rows.Clear();
                    // Marks which lines show the record-level fields; SetData fills it and
                    // JyokenPrint reads it.
                    _table.Columns.Add("IsPrint", typeof(System.Boolean));
                    for (int i = 0; i < outrecs.Length; i++)
                    {
                        SetData(outrecs[i], _table);
                    }
                    for (int i = 0; i < _table.Rows.Count; i++)
                    {
                        _table.Rows[i]["VIEWIDX"] = i + 1;
                    }

                    // Only one data group is used: index 0 holds every print line, sorted by the
                    // new VIEWIDX.
                    DataRows = new System.Data.DataRow[1][];
                    DataRows[0] = _table.Select(string.Empty, "VIEWIDX");
                    int rowcount_ = _table.Rows.Count;
                    if (dm_ != null && rowcount_ > 0)
                    {
                        // Rounds up to whole pages. For example, 23 lines gives (23 + 9) / 10 = 3
                        // pages. With no lines, MaxPageNo is not set here.
                        MaxPageNo = (rowcount_ + (_row1 - 1)) / _row1;
                    }
                    // The base drawing code calls JyokenPrint for each field it is about to print.
                    onJudgeJyoken +=
                       new judgeJyoken(JyokenPrint);
                }
                catch
                {
                    throw;
                }
                finally
                {
                    //イベント起動再開
                    dm_.InvokeEvent = true;
                }
            }

            /// <summary>
            /// 空データ除く
            /// </summary>
            private void SetData(System.Data.DataRow row_, System.Data.DataTable table_)
            {
                // first_ makes sure each source record gives at least its first line, even when
                // every detail block is empty. It is also the flag that turns on IsPrint for that
                // line.
                bool first_ = true;
                int viewidx_ = 0;
                System.Data.DataRow row;
                // Each source row holds three detail blocks. Block i uses the columns C(2+2i)1 to
                // C(3+2i)1, so block 0 is C21 to C31, block 1 is C41 to C51 and block 2 is C61 to
                // C71.
                for (int i = 0; i < 3; i++)
                {
                    if (first_ || false == IsEmptyMeisai(row_, i.ToString()))
                    {

                        // The current row count is the 0-based position the new line will have in
                        // _table.
                        viewidx_ = table_.Rows.Count;
                        row = table_.NewRow();
                        row.BeginEdit();
                        // IsPrint is true on a record's first line and on any line that starts a
                        // page (positions 0, 10, 20, and so on). So the shared columns C11 to C16
                        // show again at the top of a page when a record runs onto the next page.
                        if (first_ || viewidx_ % _row1 == 0)
                        {
                            row["IsPrint"] = true;
                            first_ = false;
                        }
                        else
                        {
                            row["IsPrint"] = false;
                        }
                        // The record-level columns are copied to every line. JyokenPrint hides
                        // them where IsPrint is false.
                        row["C11"] = row_["C11"];
                        row["C12"] = row_["C12"];
                        row["C13"] = row_["C13"];
                        row["C14"] = row_["C14"];
                        row["C15"] = row_["C15"];
                        row["C16"] = row_["C16"];

                        // Only the first line keeps C91, C92 and C105. Later lines get empty
                        // strings, so these values appear once per record.
                        row["C91"] = i == 0 ? row_["C91"] : "";
                        row["C92"] = i == 0 ? row_["C92"] : "";
                        row["C105"] = i == 0 ? row_["C105"] : "";

                        // Later lines get 0 in C94 to C97. This way the page totals over C97 count
                        // each record once, on its first line.
                        row["C94"] = i == 0 ? row_["C94"] : 0;
                        row["C95"] = i == 0 ? row_["C95"] : 0;
                        row["C96"] = i == 0 ? row_["C96"] : 0;
                        row["C97"] = i == 0 ? row_["C97"] : 0;

                        // Copies block i into the fixed C21 to C31 columns. For example, when i =
                        // 1, "C{0}1" with 2 + 1*2 gives C41.
                        row["C21"] = row_[string.Format("C{0}1", 2 + i * 2)];
                        row["C22"] = row_[string.Format("C{0}2", 2 + i * 2)];
                        row["C23"] = row_[string.Format("C{0}3", 2 + i * 2)];
                        row["C24"] = row_[string.Format("C{0}4", 2 + i * 2)];
                        row["C25"] = row_[string.Format("C{0}5", 2 + i * 2)];
                        row["C27"] = row_[string.Format("C{0}7", 2 + i * 2)];
                        row["C28"] = row_[string.Format("C{0}8", 2 + i * 2)];
                        row["C29"] = row_[string.Format("C{0}9", 2 + i * 2)];
                        // The tens column of the block moves to the next ten. For i = 0 this reads
                        // C30 and C31, for i = 2 it reads C70 and C71.
                        row["C30"] = row_[string.Format("C{0}0", 3 + i * 2)];
                        row["C31"] = row_[string.Format("C{0}1", 3 + i * 2)];

                        row.EndEdit();
                        table_.Rows.Add(row);
                    }
                }
            }

            /// <summary>
            /// 空明細判定
            /// </summary>
            private bool IsEmptyMeisai(System.Data.DataRow row_, string index_)
            {
                // A block counts as empty only if all ten of its columns are blank or zero. Any
                // value that is not blank or zero makes it non-empty.
                if (row_[string.Format("C{0}1", 2 + int.Parse(index_) * 2)].ToString() != "") return false;
                if (row_[string.Format("C{0}2", 2 + int.Parse(index_) * 2)].ToString() != "") return false;
                if (row_[string.Format("C{0}3", 2 + int.Parse(index_) * 2)].ToString() != "") return false;
                if (row_[string.Format("C{0}4", 2 + int.Parse(index_) * 2)].ToString() != "") return false;
                // These casts require the columns to hold decimal and int values. A value of
                // another type, DBNull included, throws, and the constructor then rethrows.
                if ((decimal)row_[string.Format("C{0}5", 2 + int.Parse(index_) * 2)] != 0) return false;

                if ((int)row_[string.Format("C{0}7", 2 + int.Parse(index_) * 2)] != 0) return false;
                if ((int)row_[string.Format("C{0}8", 2 + int.Parse(index_) * 2)] != 0) return false;
                if ((int)row_[string.Format("C{0}9", 2 + int.Parse(index_) * 2)] != 0) return false;
                if ((decimal)row_[string.Format("C{0}0", 3 + int.Parse(index_) * 2)] != 0) return false;
                if (row_[string.Format("C{0}1", 3 + int.Parse(index_) * 2)].ToString() != "") return false;
                return true;

            }

            /// <summary>
            ///　明細判定印字処理
            /// </summary>
            /// <param name="outrec_">判定対象クラス</param>
            /// <param name="dm_">判定対象データソース</param>
            /// <param name="recno_">判定対象レコード</param>
            private void JyokenPrint(ref OutRecClass outrec_,
                               Hand.Fendevio.Lambda.DataManager dm_, int recno_)
            {
                // Condition text set on the output field. Whether it is empty, or which substrings
                // it contains, picks between showing the line's own value and showing a computed
                // count or total.
                string kojinHantei_ = outrec_.Jyoken.個別判定要素;
                int rc_;
                System.Data.DataRow[] rows_;
                // Fields not listed here are left exactly as the caller set them up.
                switch (outrec_.FieldName.ToString())
                {
                    case "PRINT_PageNo":
                        outrec_.Text[0] = CurPageNo.ToString();
                        break;

                    // Record-level fields print only on lines marked IsPrint in SetData.
                    case "YZRIUK_D_1_C11":
                    case "YZRIUK_D_1_C12":
                    case "YZRIUK_D_1_C13":
                    case "YZRIUK_D_1_C14":
                    case "YZRIUK_D_1_C15":
                    case "YZRIUK_D_1_C91":
                    case "YZRIUK_D_1_C92":
                    case "YZRIUK_D_1_C105":
                    case "YZRIUK_D_1_C94":
                    case "YZRIUK_D_1_C95":
                    case "YZRIUK_D_1_C96":
                        outrec_.IsPrint = (bool)DataRows[0][recno_]["IsPrint"];
                        break;
                    case "YZRIUK_D_1_C16":
                        // With a condition text, this field prints a count of source records
                        // instead of the line's own value.
                        if (kojinHantei_ != "")
                        {
                            // Counts over all rows of the source YZRIUK1 table, not over _table,
                            // so each record is counted once whatever its number of lines. "あっせん"
                            // and "提出" in the condition text switch on the filters on C97 and C16.
                            rc_ = GetNumberOfPeople(dm_.T.Tables["YZRIUK1"].Select(),
                                 kojinHantei_.IndexOf("あっせん") != -1,
                                kojinHantei_.IndexOf("提出") != -1);
                            // A zero count prints blank. Other counts print with group separators
                            // (format N0).
                            outrec_.IsMinus = rc_ < 0;
                            if (rc_ == 0) outrec_.Text[0] = "";
                            else outrec_.Text[0] = rc_.ToString("N0");
                        }
                        else
                        {
                            outrec_.IsPrint = (bool)DataRows[0][recno_]["IsPrint"];
                            // Prints "○" when the line's C16 byte is 0 and blank otherwise. The
                            // cast requires C16 to be stored as a byte.
                            outrec_.Text[0] = (byte)DataRows[0][recno_]["C16"] == 0 ? "○" : "";
                        }
                        break;
                    case "YZRIUK_D_1_C21":
                        // With the "固定" condition, lines whose index is past the last data line
                        // are hidden.
                        if (kojinHantei_ == "固定")
                        {
                            if (DataRows[0].Length <= recno_) outrec_.IsPrint = false;
                        }
                        break;
                    case "YZRIUK_D_1_C30":
                    case "YZRIUK_D_1_C97":
                        // An empty condition text shows the line's own C30 or C97, only on IsPrint
                        // lines. Otherwise the field shows a total.
                        if (kojinHantei_ != "")
                        {
                            if (kojinHantei_.IndexOf("頁計") != -1)
                            {
                                // Picks the current page's lines by their renumbered VIEWIDX. For
                                // example, CurPageNo 2 gives VIEWIDX > 10 AND VIEWIDX <= 20.
                                rows_ = _table.Select(string.Format("VIEWIDX > {0} AND VIEWIDX <= {1}",
                                                       CurPageNo * _row1 - _row1, CurPageNo * _row1));
                            }
                            else
                            {
                                // A total that is not per page is taken from the source rows,
                                // where each record still has all three block amounts.
                                rows_ = dm_.T.Tables["YZRIUK1"].Select();
                            }
                            decimal goukei_ = GetKingakuKei(
                                    rows_,
                                   kojinHantei_.IndexOf("あっせん") != -1,
                                   kojinHantei_.IndexOf("提出") != -1,
                                   kojinHantei_.IndexOf("頁計") != -1
                                );
                            // A zero total prints blank and leaves IsMinus unchanged.
                            if (goukei_ == 0)
                            {
                                outrec_.Text[0] = "";
                            }
                            else
                            {
                                outrec_.IsMinus = goukei_ < 0;
                                // The text is the absolute value, so a negative total shows its
                                // sign only through IsMinus.
                                outrec_.Text[0] = string.Format(outrec_.OutFormat.FormatString, Math.Abs(goukei_));
                            }
                        }
                        else
                        {
                            outrec_.IsPrint = (bool)DataRows[0][recno_]["IsPrint"];
                        }
                        break;
                    default:
                        break;
                }
            }

            /// <summary>
            /// 金額取得
            /// </summary>
            private decimal GetKingakuKei(System.Data.DataRow[] rows_,
                bool isAssen_, bool isTeisyutu_, bool isPage_)
            {
                // Rows pass the filters only if C97 is non-zero (when isAssen_ is set) and C16 is
                // 0 (when isTeisyutu_ is set).
                decimal rt = 0;
                // Any exception, including null rows_ or a failed cast, is swallowed, and the
                // method returns the sum up to that point.
                try
                {
                    System.Data.DataRow row;
                    for (int i = 0; i < rows_.Length; i++)
                    {
                        row = rows_[i];

                        if (!isAssen_ || (decimal)row["C97"] != 0)
                        {
                            if (!isTeisyutu_ || (byte)row["C16"] == 0)
                            {
                                // Page totals run over _table lines, where C30 is each block's own
                                // amount and C97 is non-zero only on first lines. That is why one
                                // column is summed per line.
                                if (isPage_)
                                {
                                    rt = rt + (decimal)row[string.Format("C{0}", isAssen_ ? 97 : 30)];
                                }
                                else if (isAssen_)
                                {
                                    // Whole-table "あっせん" totals sum C97 once per source record.
                                    rt = rt + (decimal)row["C97"];
                                }
                                else
                                {
                                    // Otherwise the amounts of all three blocks are added: C30,
                                    // C50 and C70 (j = 0, 1, 2 gives 3, 5, 7).
                                    for (int j = 0; j < 3; j++)
                                    {
                                        rt = rt + (decimal)row[string.Format("C{0}0", j * 2 + 3)];
                                    }
                                }
                            }
                        }
                    }
                }
                catch
                {
                    ;
                }
                return rt;
            }

            /// <summary>
            /// 人数取得
            /// </summary>
            private int GetNumberOfPeople(System.Data.DataRow[] rows_,
                bool isAssen_, bool isTeisyutu_)
            {
                // Counts the rows that pass the same C97 and C16 filters as GetKingakuKei. An
                // exception returns the count reached so far, and null rows_ returns 0.
                int rt = 0;
                try
                {
                    System.Data.DataRow row;
                    for (int i = 0; i < rows_.Length; i++)
                    {
                        row = rows_[i];
                        if (!isAssen_ || (decimal)row["C97"] != 0)
                        {
                            if (!isTeisyutu_ || (byte)row["C16"] == 0)
                            {
                                rt++;
                            }
                        }
                    }
                }
                catch
                {
                    ;
                }
                return rt;
            }
        }
    }

    /// <summary>
    /// 預り金 預り金領収証綴（氏名等リスト）
    /// </summary>
    internal class PrintASENRN : PrintClass
    {
        /// <summary>
        /// コンストラクター
        /// </summary>
        public PrintASENRN(string id_, Hand.Fendevio.Lambda.DataManager dm_)
            : base(id_, dm_)
        {
            // This layout is built the same way as the one above, but from the ASSENN1 table with
            // two detail blocks per record.
            drawClasses.Add(new DrawASENRN(id_, "HoteiPrn30.dll", dm_));
        }

        /// <summary>
        /// 内部クラス 預り金 預り金領収証綴（氏名等リスト）
        /// </summary>
        private class DrawASENRN : DrawClass
        {
            /// <summary>
            /// Lines per page, used for the page count, the repeated header lines and the
            /// page-total range.
            /// </summary>
            private static readonly int _row1 = 10;
            private System.Data.DataTable _table = new System.Data.DataTable();
            /// <summary>
            /// Same steps as the other constructor: build the flattened table with events off,
            /// number the lines, work out the pages, hook JyokenPrint, and turn events back on in
            /// finally.
            /// </summary>
            public DrawASENRN(string id_, string printdll_,
                    Hand.Fendevio.Lambda.DataManager dm_)
                : base(id_, printdll_, dm_)
            {

                //イベントの起動状態を変更
                try
                {
                    //イベント起動抑止
                    dm_.InvokeEvent = false;

                    // Source rows are read in VIEWIDX order before the copied table is cleared.
                    System.Data.DataRow[] outrecs = dm_.T.Tables["ASSENN1"].Select("", "VIEWIDX");
                    _table = dm_.T.Tables["ASSENN1"].Copy();
                    _table.Rows.Clear();
                    _table.Columns.Add("IsPrint", typeof(System.Boolean));
                    for (int i = 0; i < outrecs.Length; i++)
                    {
                        SetData(outrecs[i], _table);
                    }
                    for (int i = 0; i < _table.Rows.Count; i++)
                    {
                        // Renumbering makes VIEWIDX a line position, which the page filter in
                        // JyokenPrint relies on.
                        _table.Rows[i]["VIEWIDX"] = i + 1;
                    }

                    DataRows = new System.Data.DataRow[1][];
                    DataRows[0] = _table.Select(string.Empty, "VIEWIDX");
                    int rowcount_ = _table.Rows.Count;
                    if (dm_ != null && rowcount_ > 0)
                    {
                        // Rounds up to whole pages of 10 lines. For example, 10 lines gives 1 page
                        // and 11 gives 2.
                        MaxPageNo = (rowcount_ + (_row1 - 1)) / _row1;
                    }
                    onJudgeJyoken +=
                       new judgeJyoken(JyokenPrint);
                }
                catch
                {
                    throw;
                }
                finally
                {
                    //イベント起動再開
                    dm_.InvokeEvent = true;
                }
            }

            /// <summary>
            /// 空データ除く
            /// </summary>
            private void SetData(System.Data.DataRow row_, System.Data.DataTable table_)
            {
                bool first_ = true;
                int viewidx_ = 0;
                System.Data.DataRow row;
                // Two detail blocks per record. Block i reads C(2+i)1, C(2+i)3 to C(2+i)7 and
                // C(4+i)1 to C(4+i)5, so block 0 reads C21 and C41 and block 1 reads C31 and C51.
                for (int i = 0; i < 2; i++)
                {
                    // The first block always makes a line. The second makes one only if it is not
                    // empty.
                    if (first_ || false == IsEmptyMeisai(row_, i.ToString()))
                    {

                        viewidx_ = table_.Rows.Count;
                        row = table_.NewRow();
                        row.BeginEdit();
                        // IsPrint is set on a record's first line and on lines at positions 0, 10,
                        // 20 and so on, which repeats C11 to C16 at the top of a page.
                        if (first_ || viewidx_ % _row1 == 0)
                        {
                            row["IsPrint"] = true;
                            first_ = false;
                        }
                        else
                        {
                            row["IsPrint"] = false;
                        }
                        row["C11"] = row_["C11"];
                        row["C12"] = row_["C12"];
                        row["C13"] = row_["C13"];
                        row["C14"] = row_["C14"];
                        row["C15"] = row_["C15"];
                        row["C16"] = row_["C16"];
                        
                        // The fields are copied into the block-0 columns. When i = 1, C31, C37 and
                        // C33 to C36 land in C21, C27 and C23 to C26.
                        row["C21"] = row_[string.Format("C{0}1", 2 + i)];
                        row["C27"] = row_[string.Format("C{0}7", 2 + i)];
                        row["C23"] = row_[string.Format("C{0}3", 2 + i)];
                        row["C24"] = row_[string.Format("C{0}4", 2 + i)];
                        row["C25"] = row_[string.Format("C{0}5", 2 + i)];
                        row["C26"] = row_[string.Format("C{0}6", 2 + i)];

                        // The second column group follows the same shift: C41 to C45 for block 0,
                        // C51 to C55 for block 1.
                        row["C41"] = row_[string.Format("C{0}1", 4 + i)];
                        row["C42"] = row_[string.Format("C{0}2", 4 + i)];
                        row["C43"] = row_[string.Format("C{0}3", 4 + i)];
                        row["C44"] = row_[string.Format("C{0}4", 4 + i)];
                        row["C45"] = row_[string.Format("C{0}5", 4 + i)];

                        row.EndEdit();
                        table_.Rows.Add(row);
                    }
                }
            }

            /// <summary>
            /// 空明細判定
            /// </summary>
            private bool IsEmptyMeisai(System.Data.DataRow row_, string index_)
            {
                // A block is empty only if every checked column is blank or zero. The casts need
                // int or decimal values, or they throw.
                if (row_[string.Format("C{0}1", 2 + int.Parse(index_))].ToString() != "") return false;
                if (row_[string.Format("C{0}7", 2 + int.Parse(index_))].ToString() != "") return false;
                if ((int)row_[string.Format("C{0}3", 2 + int.Parse(index_))] != 0) return false;
                if ((int)row_[string.Format("C{0}4", 2 + int.Parse(index_))] != 0) return false;
                if ((int)row_[string.Format("C{0}5", 2 + int.Parse(index_))] != 0) return false;
                if ((decimal)row_[string.Format("C{0}6", 2 + int.Parse(index_))] != 0) return false;
                if (row_[string.Format("C{0}1", 4 + int.Parse(index_))].ToString() != "") return false;
                if (row_[string.Format("C{0}2", 4 + int.Parse(index_))].ToString() != "") return false;
                if (row_[string.Format("C{0}3", 4 + int.Parse(index_))].ToString() != "") return false;
                if ((decimal)row_[string.Format("C{0}4", 4 + int.Parse(index_))] != 0) return false;
                if ((decimal)row_[string.Format("C{0}5", 4 + int.Parse(index_))] != 0) return false;
                return true;
            }

            /// <summary>
            ///　明細判定印字処理
            /// </summary>
            /// <param name="outrec_">判定対象クラス</param>
            /// <param name="dm_">判定対象データソース</param>
            /// <param name="recno_">判定対象レコード</param>
            private void JyokenPrint(ref OutRecClass outrec_,
                               Hand.Fendevio.Lambda.DataManager dm_, int recno_)
            {
                string kojinHantei_ = outrec_.Jyoken.個別判定要素;
                int rc_;
                System.Data.DataRow[] rows_;
                // Fields not listed here are left as the caller set them up.
                switch (outrec_.FieldName.ToString())
                {
                    case "PRINT_PageNo":
                        outrec_.Text[0] = CurPageNo.ToString();
                        break;

                    case "ASSENN_D_1_C11":
                    case "ASSENN_D_1_C12":
                    case "ASSENN_D_1_C13":
                    case "ASSENN_D_1_C14":
                    case "ASSENN_D_1_C15":
                        outrec_.IsPrint = (bool)DataRows[0][recno_]["IsPrint"];
                        break;
                    // With a condition text, this field prints a count of ASSENN1 records,
                    // filtered on C16 when the text contains "提出". Otherwise it prints "○" for a
                    // C16 byte of 0.
                    case "ASSENN_D_1_C16":
                        if (kojinHantei_ != "")
                        {
                            rc_ = GetNumberOfPeople(dm_.T.Tables["ASSENN1"].Select(),
                                 kojinHantei_.IndexOf("提出") != -1);
                            outrec_.IsMinus = rc_ < 0;
                            if (rc_ == 0) outrec_.Text[0] = "";
                            else outrec_.Text[0] = rc_.ToString("N0");
                        }
                        else
                        {
                            outrec_.IsPrint = (bool)DataRows[0][recno_]["IsPrint"];
                            outrec_.Text[0] = (byte)DataRows[0][recno_]["C16"] == 0 ? "○" : "";
                        }
                        break;
                    case "ASSENN_D_1_C21":
                        // With the "固定" condition, lines whose index is past the last data line
                        // are hidden.
                        if (kojinHantei_ == "固定")
                        {
                            if (DataRows[0].Length <= recno_) outrec_.IsPrint = false;
                        }
                        break;
                    // C26 holds each line's block amount. With a condition text the field prints a
                    // page total or a whole-table total. Otherwise it prints the line's own value
                    // on IsPrint lines only.
                    case "ASSENN_D_1_C26":
                        if (kojinHantei_ != "")
                        {
                            if (kojinHantei_.IndexOf("頁計") != -1)
                            {
                                // Current page range. For example, CurPageNo 1 gives VIEWIDX > 0
                                // AND VIEWIDX <= 10.
                                rows_ = _table.Select(string.Format("VIEWIDX > {0} AND VIEWIDX <= {1}",
                                                       CurPageNo * _row1 - _row1, CurPageNo * _row1));
                            }
                            else
                            {
                                rows_ = dm_.T.Tables["ASSENN1"].Select();
                            }
                            decimal goukei_ = GetKingakuKei(
                                    rows_,
                                   kojinHantei_.IndexOf("提出") != -1,
                                   kojinHantei_.IndexOf("頁計") != -1
                                );
                            // Unlike the other layout, IsMinus is set here before the zero check,
                            // so a zero total also clears it.
                            outrec_.IsMinus = goukei_ < 0;
                            if (goukei_ == 0)
                            {
                                outrec_.Text[0] = "";
                            }
                            else
                            {
                                // The absolute value is printed, and the sign shows only through
                                // IsMinus.
                                outrec_.Text[0] = string.Format(outrec_.OutFormat.FormatString, Math.Abs(goukei_));
                            }
                        }
                        else
                        {
                            outrec_.IsPrint = (bool)DataRows[0][recno_]["IsPrint"];
                        }
                        break;
                    default:
                        break;
                }
            }

            /// <summary>
            /// 金額取得
            /// </summary>
            private decimal GetKingakuKei(System.Data.DataRow[] rows_,
                bool isTeisyutu_, bool isPage_)
            {
                // An exception, including null rows_ or a failed cast, returns the sum up to that
                // point.
                decimal rt = 0;
                try
                {
                    System.Data.DataRow row;
                    for (int i = 0; i < rows_.Length; i++)
                    {
                        row = rows_[i];
                        if (!isTeisyutu_ || (byte)row["C16"] == 0)
                        {
                            if (isPage_)
                            {
                                // Page totals add the C26 of each line in _table, which is the
                                // block amount copied there by SetData.
                                rt = rt + (decimal)row[string.Format("C{0}",  26)];
                            }
                            else
                            {
                                // Whole-table totals add both block amounts of each source row,
                                // C26 and C36.
                                for (int j = 0; j < 2; j++)
                                {
                                    rt = rt + (decimal)row[string.Format("C{0}6", j + 2)];
                                }
                            }
                        }
                    }
                }
                catch
                {
                    ;
                }
                return rt;
            }

            /// <summary>
            /// 人数取得
            /// </summary>
            private int GetNumberOfPeople(System.Data.DataRow[] rows_,
                bool isTeisyutu_)
            {
                // Counts the source rows, filtered on a C16 byte of 0 when isTeisyutu_ is set. An
                // exception returns the count reached so far.
                int rt = 0;
                try
                {
                    System.Data.DataRow row;
                    for (int i = 0; i < rows_.Length; i++)
                    {
                        row = rows_[i];
                        if (!isTeisyutu_ || (byte)row["C16"] == 0)
                        {
                            rt++;
                        }
                    }
                }
                catch
                {
                    ;
                }
                return rt;
            }
        }
    }
}
