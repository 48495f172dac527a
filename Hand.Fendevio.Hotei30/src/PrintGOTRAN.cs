/*
 * Builds the printable row table for a GOTRAN report and answers the print engine's per-field
 * callbacks for it. GetPrintTable copies table GOTRAN1, drops its trailing blank rows and rewrites
 * the rest in VIEWIDX order. While doing so it can insert a subtotal row each time the month
 * (C301) or recipient (C303) key changes, optional "うち前年未払"/"うち当年未払" breakdown rows, and a closing
 * 合計 row. One SyouKei instance carries the running sums, unpaid flags, current key and next
 * VIEWIDX through SetMeisai, SetSyoukei and the other Set methods, so they must be called in
 * output order. The DrawGOTRAN constructor builds this table once and derives the page count from
 * 22 rows per page. Zero and JyokenPrint then read the stored row array by record number.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinTree;

using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;



namespace Hand.Fendevio.Hotei30
{
    ///----------------------------------------------------------------
    ///
    /// PrintGOTRAN クラス（印刷処理）
    ///
    ///----------------------------------------------------------------
    ///
    internal class PrintGOTRAN : PrintClass
    {
        
        /// <summary>
        /// Registers one DrawGOTRAN with this print job, passing on the same id and DataManager
        /// along with the print DLL name.
        /// </summary>
        public PrintGOTRAN(string id_, DataManager dm_) : base(id_, dm_) {

            this.drawClasses.Add(new DrawGOTRAN(id_, "HoteiPrn30.dll", dm_));
        }        

        /// <summary>
        /// Drawing class for the GOTRAN pages; its DataRows[0] holds the rewritten rows that both
        /// callbacks index by recno_.
        /// </summary>
        private class DrawGOTRAN : DrawClass {
            //１ページ22行
            static readonly int _row1 = 22;

            /// <summary>
            /// Builds the print table once, here; the callbacks registered below read it later
            /// through DataRows, so the row order fixed here is the order they see.
            /// </summary>
            public DrawGOTRAN(string id_, string printdll_, DataManager dm_) : base(id_, printdll_, dm_) { 

                // Zero and JyokenPrint are attached to the base class's onJyokenZero and
                // onJudgeJyoken events.
                this.onJyokenZero += new JyokenZero(Zero);
                this.onJudgeJyoken += new judgeJyoken(JyokenPrint);

                System.Data.DataTable temp = GetPrintTable();
                // Counts the rewritten rows with an empty filter; the count includes the inserted
                // subtotal, breakdown and total rows, so paging covers them too.
                int g = PrintUtility.RecordCount(temp, "");
                if (this.DataManager != null && g > 0)
                {
                    // Ceiling division by 22: 44 rows give (44+21)/22 = 2 pages, 45 rows give
                    // 66/22 = 3. MaxPageNo is left unchanged when the count is zero or DataManager
                    // is null.
                    this.MaxPageNo = (g + (_row1 - 1)) / _row1;
                }

                this.DataRows = new DataRow[1][];
                // Sorted by VIEWIDX, which GetPrintTable numbered 1, 2, 3… in insertion order, so
                // recno_ in the callbacks follows the printed sequence of detail, subtotal and
                // total rows.
                this.DataRows[0] = temp.Select("", "VIEWIDX");
                
            }
            
            /// <summary>
            /// Returns true only for field GOTRAN_D_1_C310 when the same row's C309, the column
            /// summed into ShiharaiKei, is not zero. Any other field, or a zero C309, gives false.
            /// </summary>
            private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_ ) {
                foreach (string fn in new string[]
                        {
                            "GOTRAN_D_1_C310"
                        })
                {
                    if (fieldname_.ToString() == fn && (decimal)this.DataRows[0][recno_]["C309"] != 0)
                    {
                        return true;
                    }
                }
                return false;
            }

            /// <summary>
            /// Sets text or visibility for one output field of row recno_. The page-number and C311
            /// fields get their text and return at once. Other fields fall through to the 個別判定要素
            /// checks below, which set only IsPrint. Fields matching none of them are left as they
            /// are.
            /// </summary>
            private void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_) {
                switch (outrec_.FieldName.ToString()) {
                    //ページ数
                    case "PRINT_PageNo":
                        outrec_.Text[0] = this.CurPageNo.ToString();
                        return;
                    // Only the two unpaid markers are put in parentheses; any other C311 value,
                    // blank included, prints as empty text.
                    case "GOTRAN_D_1_C311":
                        if (this.DataRows[0][recno_]["C311"].ToString() == "当年未払")
                        {
                            outrec_.Text[0] = "(当年未払)";
                        }
                        else if (this.DataRows[0][recno_]["C311"].ToString() == "前年未払")
                        {
                            outrec_.Text[0] = "(前年未払)";
                        }
                        else
                        {
                            outrec_.Text[0] = "";
                        }
                        return;
                        
                    default:
                        break;
                }

                // These bracket elements show only when C1 is 0 and C303 contains one of the
                // unpaid breakdown labels written by SetSyoukeiMibarai or SetGoukeiMibarai.
                // IndexOf is used, so the leading full-width indentation of those labels does not
                // matter.
                if (outrec_.Jyoken.個別判定要素 == "支払金額括弧" || outrec_.Jyoken.個別判定要素 == "源泉税額括弧")
                {
                    if ((int)this.DataRows[0][recno_]["C1"] == 0 && ((this.DataRows[0][recno_]["C303"].ToString().IndexOf("（うち前年未払）") != -1 || this.DataRows[0][recno_]["C303"].ToString().IndexOf("（うち当年未払）") != -1)))
                    {
                        outrec_.IsPrint = true;
                    }
                    else
                    {
                        outrec_.IsPrint = false;
                    }
                }
                else if (outrec_.Jyoken.個別判定要素 == "支払月日中点")
                {
                    // A row with C1 equal to 0 and any text in C303 hides the separator outright;
                    // the generated subtotal, breakdown and total rows all carry C303 text.
                    if ((int)this.DataRows[0][recno_]["C1"] == 0 && (this.DataRows[0][recno_]["C303"].ToString() != ""))
                    {
                        outrec_.IsPrint = false;
                    }
                    else
                    {
                        // Otherwise the separator prints unless every listed column is empty or
                        // zero. Blank rows kept between filled ones therefore show none. Recipient
                        // detail rows whose C303 was cleared by SetMeisai also reach this test.
                        if ((int)this.DataRows[0][recno_]["C301"] == 0 && (int)this.DataRows[0][recno_]["C302"] == 0 && this.DataRows[0][recno_]["C303"].ToString() == "" && this.DataRows[0][recno_]["C304"].ToString() == "" && this.DataRows[0][recno_]["C305"].ToString() == "" && this.DataRows[0][recno_]["C307"].ToString() == "" && this.DataRows[0][recno_]["C308"].ToString() == "" && (decimal)this.DataRows[0][recno_]["C309"] == 0 && (decimal)this.DataRows[0][recno_]["C310"] == 0 && this.DataRows[0][recno_]["C311"].ToString() == "")
                        {
                            outrec_.IsPrint = false;
                        }
                        else
                        {
                            outrec_.IsPrint = true;
                        }
                    }
                }
            }
        
            /// <summary>
            /// Produces a new table in print order; the DataManager's GOTRAN1 table is only copied,
            /// never changed.
            /// </summary>
            private DataTable GetPrintTable() {

                // The first copy is trimmed of trailing blanks and read. The second keeps only the
                // schema after Clear and receives the output rows.
                DataTable table = base.DataManager.T.Tables["GOTRAN1"].Copy();
                DataTable returnTable = base.DataManager.T.Tables["GOTRAN1"].Copy();
                returnTable.Rows.Clear();

                SyouKei _sk = new SyouKei();
                
                // Subtotals are on when GOTRAN_T_1_1_5 is 1. Grouping is 月 when GOTRAN_T_1_1_4 is
                // 0, and 受給者 for any other value. The unpaid breakdown is on when GOTRAN_T_1_1_9
                // is 1.
                _sk.IsSyoukei = base.DataManager["GOTRAN_T_1_1_5"].I == 1;
                _sk.SyoukeiType = base.DataManager["GOTRAN_T_1_1_4"].I == 0 ? SubTotal.月 : SubTotal.受給者;
                // Month grouping breaks on C301; recipient grouping breaks on C303.
                _sk.KeyColumn = _sk.SyoukeiType == SubTotal.月 ? "C301" : "C303";
                _sk.IsMibarai = base.DataManager["GOTRAN_T_1_1_9"].I == 1;

                //空白レコードを削除 
                DataRow[] rows = table.Select("", "VIEWIDX");
                int rowsCount = rows.Length;
                // Walks backwards in VIEWIDX order and stops at the first non-blank row, so only
                // the trailing run of blank rows is removed; blank rows between filled ones stay.
                // If every row is blank, all are removed.
                for (int i = rowsCount - 1; i >= 0; i--)
                {
                    if (Table_GOTRAN_0.IsGOTRANEmptyRow(rows[i], base.DataManager, true)) 
                    {
                        table.Rows.Remove(rows[i]);
                    }
                    else
                    {
                        break;
                    }
                }
 
                
                // Selected again because the earlier array still holds the removed rows.
                rows = table.Select("", "VIEWIDX");
                for (int i = 0; rows.Length > i; i++) {
                    DataRow dr = rows[i];

                    if (_sk.IsSyoukei)
                    {
                        // ViewIDX starts at 1 and rises by one for each appended row, so it is 1
                        // only before anything has been added; this branch handles the first input
                        // row.
                        if (_sk.ViewIDX == 1)
                        {
                            _sk.Key = dr[_sk.KeyColumn].ToString();
                            _sk.ShiharaiKei = 0;
                            _sk.GensenKei = 0;
                            SetMeisai(returnTable, dr, _sk, true);
                            // A one-row input is both first and last, so its subtotal must be
                            // written here.
                            if (i == rows.Length - 1)  //最終行
                            {
                                SetSyoukei(returnTable, dr, _sk);
                                SetSyoukeiMibarai(returnTable, dr, _sk);
                            }
                        }
                        else if (_sk.Key == dr[_sk.KeyColumn].ToString())
                        {
                            // The row count includes subtotal and breakdown rows. With 22 rows
                            // already added, (22+1) % 22 = 1, so row 23 opens page 2 and repeats
                            // the recipient name. Otherwise SetMeisai gets false and clears C303
                            // under recipient grouping.
                            if ((returnTable.Rows.Count + 1) % _row1 == 1) //次の行が変わるページの最初の行の場合、科目名を出力する
                            {
                                SetMeisai(returnTable, dr, _sk, true);
                            }
                            else
                            {
                                SetMeisai(returnTable, dr, _sk, false);
                            }

                            if (i == rows.Length - 1)  //最終行
                            {
                                SetSyoukei(returnTable, dr, _sk);
                                SetSyoukeiMibarai(returnTable, dr, _sk);
                            }
                        }
                        else  //キーの変わり目
                        {
                            // SetSyoukei closes the previous group and switches Key to this row's
                            // key before SetMeisai adds the row. That order makes the row's
                            // amounts count toward the new group.
                            SetSyoukei(returnTable, dr, _sk);
                            SetSyoukeiMibarai(returnTable, dr, _sk);
                            SetMeisai(returnTable, dr, _sk, true);
                            if (i == rows.Length - 1)  //最終行
                            {
                                // When the key changes on the final row, that row forms a group of
                                // its own, so a second subtotal is written for it.
                                SetSyoukei(returnTable, dr, _sk);
                                SetSyoukeiMibarai(returnTable, dr, _sk);
                            }
                        }
                    }
                    else
                    {
                        // Without subtotals every row keeps its name and no group rows are
                        // inserted. SetMeisai still updates the grand-total unpaid sums and flags.
                        SetMeisai(returnTable, dr, _sk, true);
                    }
                }
                // The total row and its unpaid breakdown are appended even when no data rows
                // remain.
                SetGoukei(returnTable, _sk);
                SetGoukeiMibarai(returnTable, _sk);

                return returnTable;
            }

            /// <summary>
            /// Copies every value of inputRow_ and then renumbers VIEWIDX from the shared counter.
            /// A false isName_ clears C303 only under 受給者 grouping; under month grouping the name
            /// is always kept.
            /// </summary>
            private void SetMeisai(DataTable table_, DataRow inputRow_, SyouKei syouKei_, bool isName_)
            {
                DataRow newRow = table_.NewRow();
                newRow.ItemArray = inputRow_.ItemArray;
                newRow["VIEWIDX"] = syouKei_.ViewIDX;

                if (!isName_ && syouKei_.SyoukeiType == SubTotal.受給者)
                {
                    newRow["C303"] = "";
                }

                table_.Rows.Add(newRow);

                syouKei_.ViewIDX++;
                // Each detail row adds its C309 and C310 to the group sums. A row marked 前年未払 or
                // 当年未払 also adds to both that kind's group and grand-total unpaid sums. It sets
                // the flags that later make the breakdown rows appear.
                syouKei_.ShiharaiKei += (decimal)inputRow_["C309"];
                syouKei_.GensenKei += (decimal)inputRow_["C310"];
                if (newRow["C311"].ToString() == "前年未払")
                {
                    
                    syouKei_.IsKeiZenMibarai = true;
                    syouKei_.IsGokeiZenMibarai = true;
                    syouKei_.ShiharaiKeiZenMibarai += (decimal)inputRow_["C309"];
                    syouKei_.GensenKeiZenMibarai += (decimal)inputRow_["C310"];
                    syouKei_.ShiharaiGokeiZenMibarai += (decimal)inputRow_["C309"];
                    syouKei_.GensenGokeiZenMibarai += (decimal)inputRow_["C310"];


                }
                else if (newRow["C311"].ToString() == "当年未払")
                {
                    
                    syouKei_.IsKeiTouMibarai = true;
                    syouKei_.IsGokeiTouMibarai = true;
                    syouKei_.ShiharaiKeiTouMibarai += (decimal)inputRow_["C309"];
                    syouKei_.GensenKeiTouMibarai += (decimal)inputRow_["C310"];
                    syouKei_.ShiharaiGokeiTouMibarai += (decimal)inputRow_["C309"];
                    syouKei_.GensenGokeiTouMibarai += (decimal)inputRow_["C310"];


                }
            }

            /// <summary>
            /// Writes one subtotal row that holds only VIEWIDX, a label and the group sums. It then
            /// starts the next group from inputRow_: Key takes that row's key-column value and both
            /// sums return to zero.
            /// </summary>
            private void SetSyoukei(DataTable table_, DataRow inputRow_, SyouKei syouKei_)
            {
                DataRow tempRow = table_.NewRow();

                tempRow.BeginEdit();
                tempRow["VIEWIDX"] = syouKei_.ViewIDX;
                tempRow["C303"] = (syouKei_.SyoukeiType == SubTotal.受給者 ? "小計" : syouKei_.Key == "0" ? "　支払月未設定 計" : "　" + syouKei_.Key + "月計");
                tempRow["C309"] = syouKei_.ShiharaiKei;
                tempRow["C310"] = syouKei_.GensenKei;
                tempRow.EndEdit();

                table_.Rows.Add(tempRow);
                syouKei_.ViewIDX++;
                syouKei_.Key = inputRow_[syouKei_.KeyColumn].ToString();
                syouKei_.ShiharaiKei = 0;
                syouKei_.GensenKei = 0;
            }

            private void SetSyoukeiMibarai(DataTable table_, DataRow inputRow_, SyouKei syouKei_)
            {
                // Does nothing unless both the unpaid breakdown and subtotals are on. It writes a
                // 前年 line and then a 当年 line, each only if the closing group had such rows. It
                // resets that group's unpaid sums and flag; grand-total unpaid sums are untouched.
                if (syouKei_.IsMibarai && syouKei_.IsSyoukei)
                {
                    if (syouKei_.IsKeiZenMibarai)
                    {
                        DataRow tempRow = table_.NewRow();

                        tempRow.BeginEdit();
                        tempRow["VIEWIDX"] = syouKei_.ViewIDX;
                        // Month labels are indented by two full-width spaces and recipient labels
                        // by one; JyokenPrint finds them by substring, so the indentation does not
                        // affect its checks.
                        tempRow["C303"] = (syouKei_.SyoukeiType == SubTotal.月 ? "　　（うち前年未払）" : "　（うち前年未払）");
                        tempRow["C309"] = syouKei_.ShiharaiKeiZenMibarai;
                        tempRow["C310"] = syouKei_.GensenKeiZenMibarai;
                        tempRow.EndEdit();

                        table_.Rows.Add(tempRow);
                        syouKei_.ViewIDX++;
                        // Sets Key the same way SetSyoukei just did, so its value does not change
                        // here.
                        syouKei_.Key = inputRow_[syouKei_.KeyColumn].ToString();
                        syouKei_.ShiharaiKeiZenMibarai = 0;
                        syouKei_.GensenKeiZenMibarai = 0;
                        syouKei_.IsKeiZenMibarai = false;
                    }


                    if (syouKei_.IsKeiTouMibarai)
                    {
                        DataRow tempRow = table_.NewRow();

                        tempRow.BeginEdit();
                        tempRow["VIEWIDX"] = syouKei_.ViewIDX;
                        tempRow["C303"] = (syouKei_.SyoukeiType == SubTotal.月 ? "　　（うち当年未払）" : "　（うち当年未払）");
                        tempRow["C309"] = syouKei_.ShiharaiKeiTouMibarai;
                        tempRow["C310"] = syouKei_.GensenKeiTouMibarai;
                        tempRow.EndEdit();

                        table_.Rows.Add(tempRow);
                        syouKei_.ViewIDX++;
                        syouKei_.Key = inputRow_[syouKei_.KeyColumn].ToString();
                        syouKei_.ShiharaiKeiTouMibarai = 0;
                        syouKei_.GensenKeiTouMibarai = 0;
                        syouKei_.IsKeiTouMibarai = false;
                    }

                }


            }

            /// <summary>
            /// The total figures come from DataManager fields GOTRAN_T_1_1_1 and GOTRAN_T_1_1_2,
            /// not from amounts summed in this class.
            /// </summary>
            private void SetGoukei(DataTable table_, SyouKei syouKei_)
            {
                DataRow tempRow = table_.NewRow();

                tempRow.BeginEdit();
                tempRow["VIEWIDX"] = syouKei_.ViewIDX;
                tempRow["C303"] = "合計";
                tempRow["C309"] = base.DataManager["GOTRAN_T_1_1_1"].C;
                tempRow["C310"] = base.DataManager["GOTRAN_T_1_1_2"].C;
                tempRow.EndEdit();

                table_.Rows.Add(tempRow);
                syouKei_.ViewIDX++;
            }

            private void SetGoukeiMibarai(DataTable table_, SyouKei syouKei_)
            {
                // Depends only on IsMibarai, not IsSyoukei, so the grand-total unpaid lines can
                // appear even with subtotals off. The Gokei flags and sums are never reset during
                // one GetPrintTable run.
                if (syouKei_.IsMibarai)
                {
                    if (syouKei_.IsGokeiZenMibarai)
                    {
                        DataRow tempRow = table_.NewRow();

                        tempRow.BeginEdit();
                        tempRow["VIEWIDX"] = syouKei_.ViewIDX;
                        tempRow["C303"] = (syouKei_.SyoukeiType == SubTotal.月 ? "　　（うち前年未払）" : "　（うち前年未払）");
                        tempRow["C309"] = syouKei_.ShiharaiGokeiZenMibarai;
                        tempRow["C310"] = syouKei_.GensenGokeiZenMibarai;
                        tempRow.EndEdit();

                        table_.Rows.Add(tempRow);
                        syouKei_.ViewIDX++;
                    }

                    if (syouKei_.IsGokeiTouMibarai)
                    {
                        DataRow tempRow = table_.NewRow();

                        tempRow.BeginEdit();
                        tempRow["VIEWIDX"] = syouKei_.ViewIDX;
                        tempRow["C303"] = (syouKei_.SyoukeiType == SubTotal.月 ? "　　（うち当年未払）" : "　（うち当年未払）");
                        tempRow["C309"] = syouKei_.ShiharaiGokeiTouMibarai;
                        tempRow["C310"] = syouKei_.GensenGokeiTouMibarai;
                        tempRow.EndEdit();

                        table_.Rows.Add(tempRow);
                        syouKei_.ViewIDX++;
                    }

                }
            }

            //小計クラス
            private class SyouKei
            {
                //小計の判定に用いる文字列
                private string _key = "";
                /// <summary>
                /// Key-column value of the group being accumulated, compared as text with each
                /// row's value.
                /// </summary>
                public string Key
                {
                    get { return _key; }
                    set { _key = value; }
                }

                //小計の支払金額
                private decimal _shiharaiKei = 0;
                public decimal ShiharaiKei
                {
                    get { return _shiharaiKei; }
                    set { _shiharaiKei = value; }
                }

                //小計の源泉税額
                private decimal _gensenKei = 0;
                public decimal GensenKei
                {
                    get { return _gensenKei; }
                    set { _gensenKei = value; }
                }

                //小計の前年未払支払金額
                private decimal _shiharaiKeiZenMibarai = 0;
                public decimal ShiharaiKeiZenMibarai
                {
                    get { return _shiharaiKeiZenMibarai; }
                    set { _shiharaiKeiZenMibarai = value; }
                }

                //小計の前年未払源泉税額
                private decimal _gensenKeiZenMibarai = 0;
                public decimal GensenKeiZenMibarai
                {
                    get { return _gensenKeiZenMibarai; }
                    set { _gensenKeiZenMibarai = value; }
                }

                //合計の前年未払支払金額
                private decimal _shiharaiGokeiZenMibarai = 0;
                public decimal ShiharaiGokeiZenMibarai
                {
                    get { return _shiharaiGokeiZenMibarai; }
                    set { _shiharaiGokeiZenMibarai = value; }
                }

                //合計の前年未払源泉税額
                private decimal _gensenGokeiZenMibarai = 0;
                public decimal GensenGokeiZenMibarai
                {
                    get { return _gensenGokeiZenMibarai; }
                    set { _gensenGokeiZenMibarai = value; }
                }

                //小計の当年未払支払金額
                private decimal _shiharaiKeiTouMibarai = 0;
                public decimal ShiharaiKeiTouMibarai
                {
                    get { return _shiharaiKeiTouMibarai; }
                    set { _shiharaiKeiTouMibarai = value; }
                }

                 //小計の当年未払源泉税額
                private decimal _gensenKeiTouMibarai = 0;
                public decimal GensenKeiTouMibarai
                {
                    get { return _gensenKeiTouMibarai; }
                    set { _gensenKeiTouMibarai = value; }
                }

               
                //合計の当年未払支払金額
                private decimal _shiharaiGokeiTouMibarai = 0;
                public decimal ShiharaiGokeiTouMibarai
                {
                    get { return _shiharaiGokeiTouMibarai; }
                    set { _shiharaiGokeiTouMibarai = value; }
                }

                //合計の当年未払源泉税額
                private decimal _gensenGokeiTouMibarai = 0;
                public decimal GensenGokeiTouMibarai
                {
                    get { return _gensenGokeiTouMibarai; }
                    set { _gensenGokeiTouMibarai = value; }
                }


                //出力する行番号
                private int _viewIDX = 1;
                /// <summary>
                /// Next VIEWIDX to hand out, which is always one more than the number of rows
                /// appended so far.
                /// </summary>
                public int ViewIDX 
                {
                    get { return _viewIDX; }
                    set { _viewIDX = value; }
                }

                //小計の判定に用いるフィールド
                private string _keyColumn = "";
                /// <summary>
                /// Column name, C301 or C303, whose text is compared against Key.
                /// </summary>
                public string KeyColumn
                {
                    get { return _keyColumn; }
                    set { _keyColumn = value; }
                }

                //小計出力するかどうか
                private bool _isSyoukei = false;
                public bool IsSyoukei
                {
                    get { return _isSyoukei; }
                    set { _isSyoukei = value; }
                }

                //小計の科目
                private SubTotal _syoukeiType = SubTotal.月;
                public SubTotal SyoukeiType
                {
                    get { return _syoukeiType; }
                    set { _syoukeiType = value; }
                }

                //小計未払を算出するか
                private bool _isMibarai;
                /// <summary>
                /// Controls both the group and the grand-total breakdown rows.
                /// </summary>
                public bool IsMibarai
                {
                    get { return _isMibarai; }
                    set { _isMibarai = value; }
                }

                //小計欄で前年未払あり
                private bool _isKeiZenMibarai;
                public bool IsKeiZenMibarai
                {
                    get { return _isKeiZenMibarai; }
                    set { _isKeiZenMibarai = value; }
                }

                //小計欄で当年未払あり
                private bool _isKeiTouMibarai;
                public bool IsKeiTouMibarai
                {
                    get { return _isKeiTouMibarai; }
                    set { _isKeiTouMibarai = value; }
                }

                //合計欄で前年未払あり
                private bool _isGokeiZenMibarai;
                public bool IsGokeiZenMibarai
                {
                    get { return _isGokeiZenMibarai; }
                    set { _isGokeiZenMibarai = value; }
                }

                //合計欄で当年未払あり
                private bool _isGokeiTouMibarai;
                public bool IsGokeiTouMibarai
                {
                    get { return _isGokeiTouMibarai; }
                    set { _isGokeiTouMibarai = value; }
                }
            }

            //小計の種類を示すenum型
            enum SubTotal
            {
                /// <summary>
                /// Chosen when GOTRAN_T_1_1_4 is 0; any other value selects 受給者.
                /// </summary>
                月 = 0,       //支払月日
                受給者 = 1,   //受給者   
            }

        } //DrawGOTRAN
    }   //PrintGOTRAN
}       //Hand.Fendevio.Hotei30
