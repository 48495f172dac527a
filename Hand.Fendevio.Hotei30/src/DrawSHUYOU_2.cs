/*
 * Builds the print data for one employee's dependent declaration form and decides, field by field,
 * whether each value prints and what text it shows. SetViewIndex runs first. It loads the KSYAIN1
 * row and its linked KOBETU2 row, then sorts up to ten dependent slots into an under-16 group and
 * an other group. Each group is packed into a one-row table, and the page count comes from the
 * group sizes. The base DrawClass then calls JyokenPrint for each output field. Several flags set
 * by earlier fields are read by later ones, so the layout's field order matters.
 */
using System;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;
using Hand.Fendevio.FendevioCipher;
using System.Drawing;
using System.Data;
using System.Collections.Generic;

namespace Hand.Fendevio.Hotei30
{
    partial class PrintSHUYOU_1
    {
        /// <summary>
        /// Receives rows through DataRows: slot 0 holds the KSYAIN1 rows, slot 1 the KOBETU2 rows,
        /// slot 2 the packed 16-and-over dependents and slot 3 the packed under-16 dependents.
        /// </summary>
        private class DrawSHUYOU_2 : DrawClass
        {
            #region field

            /// <summary>
            /// True when the PrintOption.Nenbun setting is 0. In that mode ages and the year are
            /// raised by one, and the C447, C454, C1521, C427, C434 and C636 fields are suppressed.
            /// </summary>
            bool isPlusItinen;
            /// <summary>
            /// Set to true by any of the C409, C410, C430, C428, C691, C696 or C701 fields that
            /// ends up printed, and never reset. PRINT_SYOGAI shows this value, so those fields
            /// have to be judged before it.
            /// </summary>
            bool isSyogaiPrint = false;

            /// <summary>
            /// Age worked out in the initial-setup step from C423 to C426 and nenbun. A value of -1
            /// means no usable age, and then no spouse name is printed.
            /// </summary>
            int haigusyaNenrei = 0;
            /// <summary>
            /// Fixed in the constructor. Unlike isPlusItinen, it is not recomputed in the
            /// initial-setup step.
            /// </summary>
            int nenbun = 0;
            bool isHaigusyaName = false;
            /// <summary>
            /// Count of under-16 dependents, which also serves as the next key into
            /// nensyoTargetIndex.
            /// </summary>
            int nensyoCount = 0;
            /// <summary>
            /// Count of other dependents, which also serves as the next key into
            /// nonNensyoTargetIndex.
            /// </summary>
            int kojyoCount = 0;
            /// <summary>
            /// Maps a packed position (0, 1, 2, ...) to the original slot index 0..9 in the KOBETU2
            /// row, in slot order. The other dictionary does the same for the 16-and-over group.
            /// </summary>
            Dictionary<int,int> nensyoTargetIndex = new Dictionary<int,int>();
            Dictionary<int,int> nonNensyoTargetIndex = new Dictionary<int,int>();
            /// <summary>
            /// Result of the KOBETU_D_2_C421 decision. Several spouse fields copy it, so C421 must
            /// be judged before them.
            /// </summary>
            bool isPrintHaigusyaName = false;
            /// <summary>
            /// Copied from the first KOBETU5 row with the same VIEWIDX during the initial-setup
            /// step, and left at 0 when no row matches. C1005 feeds the income thresholds in the
            /// C421 decision.
            /// </summary>
            decimal _KOBETU_D_5_C1007;
            decimal _KOBETU_D_5_C1005;

            #endregion

            #region Property

            /// <summary>
            /// Write-only entry point: assigning a view index loads all rows for that employee
            /// through SetViewIndex.
            /// </summary>
            public int ViewIndex
            {
                set { SetViewIndex(value); }
            }

            #endregion

            #region constructor

            /// <summary>
            /// Hooks JyokenPrint in as the per-field print judge and GetMynumber as the number
            /// source. For example, with the Nenbun setting at 0 and X_NENBUN at 5, nenbun becomes
            /// 6.
            /// </summary>
            public DrawSHUYOU_2(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                //判定要素メソッド登録(個別)
                onJudgeJyoken += this.JyokenPrint;
                
                //マイナンバー文字列を取得するメソッド登録
                onGetMynumber += this.GetMynumber;

                // Read here for nenbun and read again in the initial-setup step of JyokenPrint.
                isPlusItinen = ConfigManager.GetInstance().Setting.HoteiSetting.PrintOption.Nenbun == 0;
                nenbun = isPlusItinen ? dm_["X_NENBUN"].I + 1 : dm_["X_NENBUN"].I;
            }

            #endregion

            #region Method

            /// <summary>
            /// Must run before any field is judged, because JyokenPrint indexes DataRows[1][0] and
            /// DataRows[2] and [3], and reads MaxPageNo.
            /// </summary>
            public void SetViewIndex(int value_)
            {
                // Any nonzero count sets this. The page calculation at the end replaces it when a
                // matching employee row exists, so the value lasts only on the early-return path.
                if (DataManager != null && DataManager.T.Tables["KSYAIN1"].Rows.Count > 0)
                {
                    MaxPageNo = 1; //force old behavior
                }

                //Rowsの初期化
                DataRows = new DataRow[7][];

                // The filter is built from the integer view index, and the result is cast to the
                // typed row array.
                DB.KSYAIN1Row[] ksyain1Rows = (DB.KSYAIN1Row[])DataManager.T.Tables["KSYAIN1"].Select(
                                        "VIEWIDX = " + value_.ToString(), "VIEWIDX");

                DataRows[0] = ksyain1Rows; //in order to work core program properly
                // When no employee row matches, KOBETU2 is looked up by the same view index. Slots
                // 2 and 3 get a single blank row so that indexing [0] later still works.
                // GetTargetIndex is not run, so both counts stay 0.
                if (DataRows[0].Length == 0) //if guard
                {
                    //publicを選択
                    DataRows[1] = DataManager.T.Tables["KOBETU2"].Select("VIEWIDX = " + value_.ToString(), "VIEWIDX");

                    DataRows[2] = MakeNoDataRow();
                    DataRows[3] = MakeNoDataRow();

                    return;
                }

                // Only the first matching employee row is used. Its C1 value is the VIEWIDX of the
                // KOBETU2 row.
                DB.KSYAIN1Row ksyain1Row = ksyain1Rows[0];

                //public
                DB.KOBETU2Row[] kobetu2Rows = (DB.KOBETU2Row[])DataManager.T.Tables["KOBETU2"].Select(
                                        "VIEWIDX = " + ksyain1Row.C1.ToString(), "VIEWIDX");
                // Expects at least one KOBETU2 row for that C1. With none, indexing [0] throws.
                DB.KOBETU2Row kobetu2Row = kobetu2Rows[0];

                // GetTargetIndex must run before the two Make calls, because they read the
                // dictionaries it fills.
                DataRows[1] = kobetu2Rows;

                //対象インデックスを取得
                GetTargetIndex(kobetu2Row);

                //扶養控除から成る新しいテーブル
                DataRows[2] = MakeFuyoKojoRow(kobetu2Row);
                // The page count is the larger of ceil(kojyoCount/4) and ceil(nensyoCount/3), each
                // at least 1. For example, 5 others and 2 under-16 give max((5+3)/4=2, (2+2)/3=1)
                // = 2 pages.
                DataRows[3] = MakeFuyoKojo16Row(kobetu2Row);

                //Max Page No
                MaxPageNo = Math.Max(
                    kojyoCount != 0 ? (kojyoCount + 3) / 4 : 1, // 4 = list count in a page (扶養控除)
                    nensyoCount != 0 ? (nensyoCount + 2) / 3 : 1  // 3 = list count in a page (16歳未満)
                    );
            }

            /// <summary>
            /// Returns a single KOBETU2-shaped row with VIEWIDX 1 and every other column at its
            /// default, so that field lookups on the fallback path have a row to read.
            /// </summary>
            DataRow[] MakeNoDataRow()
            {
                // Copy brings both schema and data, so the rows are cleared and only the typed
                // column layout is kept.
                DB.KOBETU2DataTable table = (DB.KOBETU2DataTable)((DB)DataManager.T).KOBETU2.Copy();

                //get schema
                table.Rows.Clear();

                // Any exception while building the row is swallowed. The row is then not added,
                // and an empty array is returned.
                try
                {
                    DB.KOBETU2Row row = table.NewKOBETU2Row();
                    row.BeginEdit();

                    row.VIEWIDX = 1;

                    row.EndEdit();

                    table.Rows.Add(row);
                }
                catch
                {
                }

                // Select() without a filter returns every row in the table, here one or none.
                return table.Select();
            }

            /// <summary>
            /// 対象インデックスをセット
            /// </summary>
            /// <param name="kobetu2Row_"></param>
            void GetTargetIndex(DB.KOBETU2Row kobetu2Row_) 
            {
                // Each dependent slot takes 20 columns. Slot i keeps its presence column at
                // C441+20i and its age at C440+20i, so i=2 reads C481 and C480.
                for (int i = 0; i < 10; i++)
                {
                    // Only slots with a non-empty C441-group value are classified. Empty slots
                    // leave no gap in the packed numbering.
                    if (((string)kobetu2Row_[string.Format("C{0}", 441 + i * 20)]) != string.Empty)
                    {
                        // CheckNensyo returning -1 (no age, or a negative age) puts the slot in
                        // neither group.
                        int nensyo = CheckNensyo((int)kobetu2Row_[string.Format("C{0}", 440 + i * 20)]);
                        if (nensyo == 1) //年少
                        {
                            // The running count is the key, so keys run 0..n-1 in ascending slot
                            // order.
                            nensyoTargetIndex.Add(nensyoCount++, i); //インデックスを保存
                        }
                        else if (nensyo == 2) //その他
                        {
                            nonNensyoTargetIndex.Add(kojyoCount++, i); //インデックスを保存
                        }
                    }
                }
            }

            /// <summary>
            /// 扶養控除だけから成るデータテーブルを作成する
            /// </summary>
            /// <param name="sourceKobetu2Row_"></param>
            /// <returns></returns>
            DataRow[] MakeFuyoKojoRow(DB.KOBETU2Row sourceKobetu2Row_)
            {
                // Builds one row that holds only the 16-and-over dependents, moved down into
                // consecutive slots from 0 so that the form fills its first positions.
                DB.KOBETU2DataTable table = (DB.KOBETU2DataTable)((DB)DataManager.T).KOBETU2.Copy();

                //get schema
                table.Rows.Clear();

                try
                {
                    DB.KOBETU2Row row = table.NewKOBETU2Row();
                    row.BeginEdit();

                    row.VIEWIDX = 1;

                    // Each entry copies columns from source slot Value to target slot Key at the
                    // same offset. For Key 0 and Value 3, C501 goes to C441 and C1583 goes to
                    // C1523.
                    foreach (KeyValuePair<int,int> item in nonNensyoTargetIndex)
                    {
                        row["C" + Convert.ToString(1523 + item.Key * 20)] = sourceKobetu2Row_["C" + Convert.ToString(1523 + item.Value * 20)].ToString();
                        row["C" + Convert.ToString(441 + item.Key * 20)] = sourceKobetu2Row_["C" + Convert.ToString(441 + item.Value * 20)].ToString();
                        row["C" + Convert.ToString(1522 + item.Key * 20)] = sourceKobetu2Row_["C" + Convert.ToString(1522 + item.Value * 20)].ToString();
                        row["C" + Convert.ToString(1524 + item.Key * 20)] = sourceKobetu2Row_["C" + Convert.ToString(1524 + item.Value * 20)].ToString();
                        row["C" + Convert.ToString(442 + item.Key * 20)] = sourceKobetu2Row_["C" + Convert.ToString(442 + item.Value * 20)].ToString();
                        row["C" + Convert.ToString(443 + item.Key * 20)] = sourceKobetu2Row_["C" + Convert.ToString(443 + item.Value * 20)].ToString();
                        // These three columns are cast to int and C447 to decimal; the others are
                        // stored as strings. A cast failure ends up in the empty catch, and no row
                        // is returned.
                        row["C" + Convert.ToString(444 + item.Key * 20)] = (int)sourceKobetu2Row_["C" + Convert.ToString(444 + item.Value * 20)];
                        row["C" + Convert.ToString(445 + item.Key * 20)] = (int)sourceKobetu2Row_["C" + Convert.ToString(445 + item.Value * 20)];
                        row["C" + Convert.ToString(446 + item.Key * 20)] = (int)sourceKobetu2Row_["C" + Convert.ToString(446 + item.Value * 20)];

                        string fuyoKojo = string.Empty;
                        // The slot's age plus one, used only in the isPlusItinen branch. A C440 of
                        // 69 gives 70.
                        int nenkinRirekEndNenrei = (int)sourceKobetu2Row_["C" + Convert.ToString(440 + item.Value * 20)] + 1;

                        // In isPlusItinen mode the label is derived and not copied. It applies
                        // only when the C447 amount is at most 380000. Above 70 the C449 text
                        // decides, and at exactly 70 the C448 text decides. Under 70, or over the
                        // amount, the label stays empty.
                        if (isPlusItinen)
                        {
                            if ((decimal)sourceKobetu2Row_["C" + Convert.ToString(447 + item.Value * 20)] <= 380000m)
                            {
                                if (nenkinRirekEndNenrei > 70)
                                {
                                    fuyoKojo = (string)sourceKobetu2Row_["C" + Convert.ToString(449 + item.Value * 20)] == "老親等" ? "同居老親等" : "その他老人";
                                }
                                else if (nenkinRirekEndNenrei == 70)
                                {
                                    fuyoKojo = (string)sourceKobetu2Row_["C" + Convert.ToString(448 + item.Value * 20)] == "同居" ? "同居老親等" : "その他老人";
                                }
                            }
                        }
                        else
                        {
                            // Otherwise the source's own C449 text is taken as the label.
                            fuyoKojo = (string)sourceKobetu2Row_["C" + Convert.ToString(449 + item.Value * 20)];
                        }

                        // Reduces the label to one of two values the form knows, or empty.
                        // JyokenPrint's 448 case compares against these exact strings.
                        switch (fuyoKojo)
                        {
                            case "老人":
                            case "その他老人":
                                fuyoKojo = "その他老人";
                                break;
                            case "同居老親等":
                            case "老親等":
                                fuyoKojo = "同居老親等";
                                break;
                            default:
                                fuyoKojo = string.Empty;
                                break;
                        }

                        // The target's C448 gets the normalized label. The statement after this
                        // one overwrites the target's C449 with ○ or empty from CheckFuyo, so C449
                        // no longer holds the source text.
                        row["C" + Convert.ToString(448 + item.Key * 20)] = fuyoKojo;

                        //ν印刷判定
                        row["C" + Convert.ToString(449 + item.Key * 20)] = CheckFuyo((int)sourceKobetu2Row_["C" + Convert.ToString(440 + item.Value * 20)], (decimal)sourceKobetu2Row_["C" + Convert.ToString(447 + item.Value * 20)]) ? "○" : string.Empty;
                        row["C" + Convert.ToString(453 + item.Key * 20)] = sourceKobetu2Row_["C" + Convert.ToString(453 + item.Value * 20)].ToString();
                        row["C" + Convert.ToString(447 + item.Key * 20)] = (decimal)sourceKobetu2Row_["C" + Convert.ToString(447 + item.Value * 20)];
                        row["C" + Convert.ToString(1520 + item.Key * 20)] = sourceKobetu2Row_["C" + Convert.ToString(1520 + item.Value * 20)].ToString();
                        row["C" + Convert.ToString(1521 + item.Key * 20)] = sourceKobetu2Row_["C" + Convert.ToString(1521 + item.Value * 20)].ToString();
                        row["C" + Convert.ToString(454 + item.Key * 20)] = sourceKobetu2Row_["C" + Convert.ToString(454 + item.Value * 20)].ToString();
                    }

                    // The row is added only after every slot copies without error.
                    row.EndEdit();

                    table.Rows.Add(row);
                }
                catch
                {
                }

                return table.Select();
            }

            /// <summary>
            /// Same packing as MakeFuyoKojoRow for the under-16 group, but C448, C449 and C1521 are
            /// not copied, so they keep their defaults in this row.
            /// </summary>
            DataRow[] MakeFuyoKojo16Row(DB.KOBETU2Row sourceKobetu2Row_)
            {
                DB.KOBETU2DataTable table = (DB.KOBETU2DataTable)((DB)DataManager.T).KOBETU2.Copy();

                //get schema
                table.Rows.Clear();

                try
                {
                    DB.KOBETU2Row row = table.NewKOBETU2Row();
                    row.BeginEdit();

                    row.VIEWIDX = 1;

                    foreach (KeyValuePair<int, int> item in nensyoTargetIndex)
                    {
                        row["C" + Convert.ToString(1523 + item.Key * 20)] = sourceKobetu2Row_["C" + Convert.ToString(1523 + item.Value * 20)].ToString();
                        row["C" + Convert.ToString(441 + item.Key * 20)] = sourceKobetu2Row_["C" + Convert.ToString(441 + item.Value * 20)].ToString();
                        row["C" + Convert.ToString(1522 + item.Key * 20)] = sourceKobetu2Row_["C" + Convert.ToString(1522 + item.Value * 20)].ToString();
                        row["C" + Convert.ToString(1524 + item.Key * 20)] = sourceKobetu2Row_["C" + Convert.ToString(1524 + item.Value * 20)].ToString();
                        row["C" + Convert.ToString(442 + item.Key * 20)] = sourceKobetu2Row_["C" + Convert.ToString(442 + item.Value * 20)].ToString();
                        row["C" + Convert.ToString(443 + item.Key * 20)] = sourceKobetu2Row_["C" + Convert.ToString(443 + item.Value * 20)].ToString();
                        row["C" + Convert.ToString(444 + item.Key * 20)] = (int)sourceKobetu2Row_["C" + Convert.ToString(444 + item.Value * 20)];
                        row["C" + Convert.ToString(445 + item.Key * 20)] = (int)sourceKobetu2Row_["C" + Convert.ToString(445 + item.Value * 20)];
                        row["C" + Convert.ToString(446 + item.Key * 20)] = (int)sourceKobetu2Row_["C" + Convert.ToString(446 + item.Value * 20)];
                        row["C" + Convert.ToString(453 + item.Key * 20)] = sourceKobetu2Row_["C" + Convert.ToString(453 + item.Value * 20)].ToString();
                        row["C" + Convert.ToString(447 + item.Key * 20)] = (decimal)sourceKobetu2Row_["C" + Convert.ToString(447 + item.Value * 20)];
                        row["C" + Convert.ToString(1520 + item.Key * 20)] = sourceKobetu2Row_["C" + Convert.ToString(1520 + item.Value * 20)].ToString();
                        row["C" + Convert.ToString(454 + item.Key * 20)] = sourceKobetu2Row_["C" + Convert.ToString(454 + item.Value * 20)].ToString();
                    }

                    row.EndEdit();

                    table.Rows.Add(row);
                }
                catch
                {
                }

                return table.Select();
            }
            

            /// <summary>
            /// 16歳以下判定
            /// </summary>
            /// <param name="Nenrei_"></param>
            /// <returns></returns>
            int CheckNensyo(int Nenrei_)
            {
                // -1 marks a missing age and is passed through unchanged.
                if (Nenrei_ == -1)
                {
                    return -1;
                }

                //年令判定
                Nenrei_ = isPlusItinen ? Nenrei_ + 1 : Nenrei_;

                // With isPlusItinen an age of 14 becomes 15 and returns 1, and 15 becomes 16 and
                // returns 2. Without it, 15 returns 1.
                if (Nenrei_ >= 0 && Nenrei_ < 16)
                {
                    return 1; //年少
                }

                if (Nenrei_ >= 16)
                {
                    return 2; //その他
                }

                // Reached only for negative ages after the adjustment, such as -2 without
                // isPlusItinen.
                return -1; //それ以外の場合          
            }

            /// <summary>
            /// ν 印刷判定
            /// </summary>
            /// <param name="Nenrei_"></param>
            /// <returns></returns>
            bool CheckFuyo(int Nenrei_, decimal kingaku_)
            {
                //年令判定
                Nenrei_ = isPlusItinen ? Nenrei_ + 1 : Nenrei_;
                // Adjusted age 19 to 22 inclusive and amount at most 380000. With isPlusItinen, an
                // age of 18 and 380000 returns true.
                if (Nenrei_ >= 19 && Nenrei_ < 23
                    && kingaku_ <= 380000m)
                {
                    return true;
                }
                return false;
            }
            #endregion

            #region メソッド(個別)

            /// <summary>
            /// Called by the base class for each output field and record. Jyoken.個別判定要素 first
            /// selects control steps (page count, initial setup, page selection). Surviving fields
            /// are then judged either as packed dependent columns (要素１ "3" or "4") or by their full
            /// field name. It reads and writes the isPrintHaigusyaName and isSyogaiPrint flags, so
            /// field order affects results.
            /// </summary>
            private void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                // Elements keyed this way print only on multi-page output.
                if (outrec_.Jyoken.個別判定要素 == "ページ数")
                {
                    //ページ数を見て表示切替え
                    outrec_.IsPrint = MaxPageNo > 1;
                    return;
                }
                else if (outrec_.Jyoken.個別判定要素 == "DrawClass初期設定")
                {
                    // Initial-setup step that prints nothing. It must come before KOBETU_D_2_C421,
                    // which reads isHaigusyaName and _KOBETU_D_5_C1005 set here.
                    isPlusItinen = ConfigManager.GetInstance().Setting.HoteiSetting.PrintOption.Nenbun == 0;
                    // Reads the era text and year, month and day from C423 to C426 of the KOBETU2
                    // row, together with nenbun.
                    haigusyaNenrei = HoteiUtility.GetNenrei(DataRows[1][0]["C423"].ToString(), (int)DataRows[1][0]["C424"], (int)DataRows[1][0]["C425"], (int)DataRows[1][0]["C426"], nenbun);
                    isHaigusyaName = haigusyaNenrei != -1 && DataRows[1][0]["C421"].ToString() != "";
                    // KOBETU5 is joined on the KOBETU2 row's VIEWIDX.
                    DataRow[] kobetu5Rows = DataManager.T.Tables["KOBETU5"].Select("VIEWIDX = " + DataRows[1][0]["VIEWIDX"]);
                    if(kobetu5Rows.Length > 0)
                    {
                        _KOBETU_D_5_C1005 = (decimal)kobetu5Rows[0]["C1005"];
                        _KOBETU_D_5_C1007 = (decimal)kobetu5Rows[0]["C1007"];
                    }
                    // Setup elements never print.
                    outrec_.IsPrint = false;
                    return;
                }
                else if ((outrec_.Jyoken.個別判定要素.IndexOf("16以上") >= 0 || outrec_.Jyoken.個別判定要素.IndexOf("16未満") >= 0)) //利用済
                {
                    // The key has the form group;page, optionally followed by a third part, for
                    // example "16以上;2", which prints only on page 2. Both groups use the same page
                    // test, and any page after 4 prints nothing.
                    string[] temp = outrec_.Jyoken.個別判定要素.Split(';');
                    if (temp[0] == "16以上")
                    {
                        switch (CurPageNo) //ページ判定
                        {
                            case 1:
                                outrec_.IsPrint = temp[1] == "1";
                                break;
                            case 2:
                                outrec_.IsPrint = temp[1] == "2";
                                break;
                            case 3:
                                outrec_.IsPrint = temp[1] == "3";
                                break;
                            case 4:
                                outrec_.IsPrint = temp[1] == "4";
                                break;
                            default:
                                outrec_.IsPrint = false;
                                break;
                        }
                    }
                    else if (temp[0] == "16未満")
                    {
                        switch (CurPageNo) //ページ判定
                        {
                            case 1:
                                outrec_.IsPrint = temp[1] == "1";
                                break;
                            case 2:
                                outrec_.IsPrint = temp[1] == "2";
                                break;
                            case 3:
                                outrec_.IsPrint = temp[1] == "3";
                                break;
                            case 4:
                                outrec_.IsPrint = temp[1] == "4";
                                break;
                            default:
                                outrec_.IsPrint = false;
                                break;
                        }
                    }
                }

                // Fields already marked not to print, by the base class or by the page test above,
                // skip every check below.
                if (!outrec_.IsPrint) return;

                // 要素１ names the DataRows slot plus one, so "3" reads the 16-and-over row and "4"
                // the under-16 row. 要素３ is a column number folded back to slot 0. For example, 487
                // gives (487-440)%20+440 = 447.
                if (outrec_.FieldName.要素１ == "3" || outrec_.FieldName.要素１ == "4")
                {
                    int checker = Convert.ToInt32(outrec_.FieldName.要素３);
                    checker = (checker - 440) % 20 + 440;

                    switch (checker)
                    {
                        // Joins two-line text into one line.
                        case 453:
                            KaigyoDelete(ref outrec_);
                            break;

                        // Suppressed in isPlusItinen mode. Otherwise a "0" is hidden when the same
                        // slot's C441-group column is empty; for column 487 that is C481
                        // (487-447+441).
                        case 447:
                            if (isPlusItinen) //申告書Bには年金保険料印刷なし
                            {
                                outrec_.IsPrint = false;
                                break;
                            }

                            string 構成４要素 = string.Format("C{0}", Convert.ToInt32(outrec_.FieldName.要素３) - checker + 441);
                            if ((outrec_.Text[0] == "0") && ((string)DataRows[Convert.ToInt32(outrec_.FieldName.要素１) - 1][recno_][構成４要素] == string.Empty))
                            {
                                outrec_.IsPrint = false;
                            }
                            break;

                        // In isPlusItinen mode this column never prints.
                        case 454:
                            if (isPlusItinen) //申告書Bには年金保険料備考印刷なし
                                outrec_.IsPrint = false;
                            break;

                        // The third key part selects an era; the field prints only when its text
                        // matches. Keys without a third part, or with another value, leave IsPrint
                        // as it was.
                        case 443:
                            string[] args = outrec_.Jyoken.個別判定要素.Split(';');

                            if (args.Length == 3)
                            {
                                switch (args[2])
                                {
                                    case "明":
                                        outrec_.IsPrint = outrec_.Text[0] == "明";
                                        break;
                                    case "大":
                                        outrec_.IsPrint = outrec_.Text[0] == "大";
                                        break;
                                    case "昭":
                                        outrec_.IsPrint = outrec_.Text[0] == "昭";
                                        break;
                                    case "平":
                                        outrec_.IsPrint = outrec_.Text[0] == "平";
                                        break;
                                    case "令":
                                        outrec_.IsPrint = outrec_.Text[0] == "令";
                                        break;
                                }
                            }
                            
                            break;

                        // Zero values in these three columns are hidden.
                        case 444:
                        case 445:
                        case 446:
                            if (outrec_.Text[0] == "0")
                                outrec_.IsPrint = false;
                            break;
                        // The third key part picks one of the two normalized labels, and a
                        // matching field prints "ν" in place of the label. A third part that
                        // matches neither case leaves IsPrint true, so the text still becomes "ν".
                        case 448:
                            args = outrec_.Jyoken.個別判定要素.Split(';');

                            if (args.Length == 3)
                            {
                                switch (args[2])
                                {
                                    case "老親等":
                                        outrec_.IsPrint = outrec_.Text[0] == "同居老親等";
                                        break;
                                    case "その他":
                                        outrec_.IsPrint = outrec_.Text[0] == "その他老人";
                                        break;
                                }

                                if (!outrec_.IsPrint)
                                    break;

                                outrec_.Text[0] = "ν";
                            }
                            break;

                        // Prints "ν" only where MakeFuyoKojoRow stored ○.
                        case 449:
                            outrec_.IsPrint = outrec_.Text[0] == "○";
                            if (!outrec_.IsPrint)
                                break;

                            outrec_.Text[0] = "ν";
                            break;

                        // Handles the 1520-range columns. For example, 1561 folds to
                        // (1561-1520)%20+1520 = 1521, and the matching C441-group column is
                        // 1561-1521+441 = C481. Lower columns fold to a negative remainder, such
                        // as 442 giving 1502, match no case and stay printed.
                        default:
                            int checker_2 = (Convert.ToInt32(outrec_.FieldName.要素３) - 1520) % 20 + 1520;

                            switch (checker_2)
                            {
                                case 1520:
                                case 1523:
                                    構成４要素 = string.Format("C{0}", Convert.ToInt32(outrec_.FieldName.要素３) - checker_2 + 441);
                                    // C1520- and C1523-group values print only when their slot is
                                    // occupied.
                                    if ((string)DataRows[Convert.ToInt32(outrec_.FieldName.要素１) - 1][recno_][構成４要素] == string.Empty)
                                        outrec_.IsPrint = false;
                                   break;

                                case 1521:
                                    構成４要素 = string.Format("C{0}", Convert.ToInt32(outrec_.FieldName.要素３) - checker_2 + 441);
                                    // C1521-group values are always hidden in isPlusItinen mode,
                                    // and otherwise only for empty slots.
                                    if (isPlusItinen || (string)DataRows[Convert.ToInt32(outrec_.FieldName.要素１) - 1][recno_][構成４要素] == string.Empty)
                                        outrec_.IsPrint = false;
                                    break;

                                // Always printed as is.
                                case 1522:
                                    break;
                            }
                            break;
                    }
                    return;
                }

                // Fields not in the packed dependent rows are judged by their full name.
                switch (outrec_.FieldName.ToString())
                {
                    // With isPlusItinen, 30 prints "31" and 31 prints "2" (31-29). Without it, 31
                    // prints its own text and 32 prints "2" (32-30).
                    case "X_NENBUN":
                        outrec_.Text[0] = isPlusItinen ?
                            (dm_["X_NENBUN"].I > 30 ? (dm_["X_NENBUN"].I - 29).ToString() : (dm_["X_NENBUN"].I + 1).ToString())
                            : (dm_["X_NENBUN"].I > 31
                            ? (dm_["X_NENBUN"].I - 30).ToString()
                            : dm_["X_NENBUN"].S);
                        break;
                    // Decides whether the spouse name prints. In isPlusItinen mode an empty C1504
                    // falls through to the tests, and only the exact text "翌年分には印刷する" forces
                    // printing. Otherwise only "印刷しない" suppresses it. The tests need
                    // isHaigusyaName and C427 at most 850000. When C401 is 0 and C1005 is at most
                    // 20000000, C1711 at most 9000000 decides; otherwise C1005 at most 11200000
                    // decides.
                    case "KOBETU_D_2_C421":
                        if (isPlusItinen)
                        {
                            if (DataRows[1][recno_]["C1504"].ToString() == "")
                            {
                                if (isHaigusyaName && (decimal)DataRows[1][recno_]["C427"] <= 850000)
                                {
                                    if ((byte)DataRows[1][recno_]["C401"] == 0 && _KOBETU_D_5_C1005 <= 20000000)
                                        outrec_.IsPrint = (decimal)DataRows[1][recno_]["C1711"] <= 9000000;
                                    else
                                        outrec_.IsPrint = _KOBETU_D_5_C1005 <= 11200000;
                                }
                                else
                                {
                                    outrec_.IsPrint = false;
                                }
                            }
                            else
                            {
                                if (DataRows[1][recno_]["C1504"].ToString() == "翌年分には印刷する")
                                    outrec_.IsPrint = true;
                                else
                                    outrec_.IsPrint = false;
                            }

                        }
                        else
                        {
                            if (DataRows[1][recno_]["C1504"].ToString() == "印刷しない")
                            {
                                outrec_.IsPrint = false;
                            }
                            else
                            {
                                if (isHaigusyaName && (decimal)DataRows[1][recno_]["C427"] <= 850000)
                                {
                                    if ((byte)DataRows[1][recno_]["C401"] == 0 && _KOBETU_D_5_C1005 <= 20000000)
                                        outrec_.IsPrint = (decimal)DataRows[1][recno_]["C1711"] <= 9000000;
                                    else
                                        outrec_.IsPrint = _KOBETU_D_5_C1005 <= 11200000;
                                }
                                else
                                {
                                    outrec_.IsPrint = false;
                                }
                            }
                        }
                        // Stored for the spouse fields judged after this one.
                        isPrintHaigusyaName = outrec_.IsPrint;
                        break;

                    // Spouse detail fields follow the name decision.
                    case "KOBETU_D_2_C1503":
                    case "KOBETU_D_2_C1502":
                    case "KOBETU_D_2_C1505":
                    case "KOBETU_D_2_C424":
                    case "KOBETU_D_2_C425":
                    case "KOBETU_D_2_C426":
                    case "KOBETU_D_2_C1500":
                        outrec_.IsPrint = isPrintHaigusyaName;
                        break;

                    // Only a key of "令" filters this field; other keys leave it unchanged.
                    case "KOBETU_D_2_C402":
                        if (outrec_.Jyoken.個別判定要素 == "令")
                            outrec_.IsPrint = outrec_.Text[0] == "令";
                        break;

                    // The era text must match the key. An unmatched key leaves IsPrint as it was,
                    // and the spouse-name decision then applies.
                    case "KOBETU_D_2_C423":
                        switch (outrec_.Jyoken.個別判定要素)
                        {
                            case "明":
                                outrec_.IsPrint = outrec_.Text[0] == "明";
                                break;
                            case "大":
                                outrec_.IsPrint = outrec_.Text[0] == "大";
                                break;
                            case "昭":
                                outrec_.IsPrint = outrec_.Text[0] == "昭";
                                break;
                            case "平":
                                outrec_.IsPrint = outrec_.Text[0] == "平";
                                break;
                            case "令":
                                outrec_.IsPrint = outrec_.Text[0] == "令";
                                break;
                        }
                        if (!outrec_.IsPrint)
                            break;

                        outrec_.IsPrint = isPrintHaigusyaName;
                        break;
                    // Joins two-line text into one line.
                    case "KSYAIN_D_1_C18":

                        KaigyoDelete(ref outrec_);
                        break;

                    // Joined to one line and shown only with the spouse name.
                    case "KOBETU_D_2_C433":
                        KaigyoDelete(ref outrec_);
                        outrec_.IsPrint = isPrintHaigusyaName;
                        break;

                    // Shown only with the spouse name, and never in isPlusItinen mode.
                    case "KOBETU_D_2_C427":
                        outrec_.IsPrint = isPrintHaigusyaName;
                        if (isPlusItinen) //申告書Bには年金保険料印刷なし
                            outrec_.IsPrint = false;
                        break;

                    case "KOBETU_D_2_C434":
                        outrec_.IsPrint = isPrintHaigusyaName;
                        if (isPlusItinen) //申告書Bには年金保険料備考印刷なし
                            outrec_.IsPrint = false;
                        break;

                    // This column is hidden only in isPlusItinen mode; otherwise it prints as the
                    // base class set it.
                    case "KOBETU_D_2_C636":
                        if (isPlusItinen) //申告書Bには備考印刷なし
                        {
                            outrec_.IsPrint = false;
                        }
                        break;

                    // The print decision is left unchanged; a printed value only sets
                    // isSyogaiPrint.
                    case "KOBETU_D_2_C409":
                    case "KOBETU_D_2_C410":

                        if (outrec_.IsPrint)
                        {
                            if (!isSyogaiPrint)
                            {
                                isSyogaiPrint = true;
                            }
                        }

                        break;

                    // The C1504 rule matches the spouse name's: in isPlusItinen mode empty or
                    // "翌年分には印刷する" prints, and otherwise anything but "印刷しない" prints. With key
                    // "特別", C430 must be "特別" while C428 is not "同居".
                    case "KOBETU_D_2_C430":
                        {
                            bool isPrint = isPlusItinen ? (DataRows[1][recno_]["C1504"].ToString() == "" ? true : DataRows[1][recno_]["C1504"].ToString() == "翌年分には印刷する") : DataRows[1][recno_]["C1504"].ToString() != "印刷しない";
                            //特別障害者の場合
                            if (outrec_.Jyoken.個別判定要素 == "特別")
                            {
                                outrec_.IsPrint =
                                    (DataRows[1][recno_]["C428"].ToString() != "同居")
                                    && (DataRows[1][recno_]["C430"].ToString() == "特別") ?
                                    isPrint : false;
                            }
                            else
                            {
                                outrec_.IsPrint = isPrint;
                            }

                            if (outrec_.IsPrint)
                            {
                                if (!isSyogaiPrint)
                                {
                                    isSyogaiPrint = true;
                                }
                            }
                        }
                        break;

                    // Prints only when C428 is "同居" and C430 is "特別", subject to the same C1504
                    // rule as C430.
                    case "KOBETU_D_2_C428":
                        {
                            bool isPrint = isPlusItinen ? (DataRows[1][recno_]["C1504"].ToString() == "" ? true : DataRows[1][recno_]["C1504"].ToString() == "翌年分には印刷する") : DataRows[1][recno_]["C1504"].ToString() != "印刷しない";
                            //同居特別障害者の場合
                            outrec_.IsPrint =
                                (DataRows[1][recno_]["C428"].ToString() == "同居")
                                && (DataRows[1][recno_]["C430"].ToString() == "特別") ?
                                isPrint : false;

                            if (outrec_.IsPrint)
                            {
                                if (!isSyogaiPrint)
                                {
                                    isSyogaiPrint = true;
                                }
                            }
                        }
                        break;

                    // Hidden when C695 is 0; a printed value sets isSyogaiPrint. C696 with C700
                    // and C701 with C704 work the same way.
                    case "KOBETU_D_2_C691":
                        if ((int)DataRows[1][recno_]["C695"] == 0)
                        {
                            outrec_.IsPrint = false;
                        }

                        if (outrec_.IsPrint)
                        {
                            if (!isSyogaiPrint)
                            {
                                isSyogaiPrint = true;
                            }
                        }

                        break;

                    case "KOBETU_D_2_C696":
                        if ((int)DataRows[1][recno_]["C700"] == 0)
                        {
                            outrec_.IsPrint = false;
                        }

                        if (outrec_.IsPrint)
                        {
                            if (!isSyogaiPrint)
                            {
                                isSyogaiPrint = true;
                            }
                        }

                        break;

                    case "KOBETU_D_2_C701":
                        if ((int)DataRows[1][recno_]["C704"] == 0)
                        {
                            outrec_.IsPrint = false;
                        }

                        if (outrec_.IsPrint)
                        {
                            if (!isSyogaiPrint)
                            {
                                isSyogaiPrint = true;
                            }
                        }

                        break;

                    // Always prints this fixed era text.
                    case "PRINT_NENGO1":
                        outrec_.Text[0] = "昭";
                        break;
                    
                    // The era comes from 41 plus the year. With X_NENBUN 23 and no isPlusItinen,
                    // 64 is below 65 and gives 昭; 24 gives 65 and 平.
                    case "PRINT_NENGO2":
                        if (isPlusItinen)
                        {
                            if (41 + (dm_["X_NENBUN"].I + 1) < 65)
                                outrec_.Text[0] = "昭";
                            else
                                outrec_.Text[0] = "平";
                        }
                        else
                        {
                            if (41 + (dm_["X_NENBUN"].I) < 65)
                                outrec_.Text[0] = "昭";
                            else
                                outrec_.Text[0] = "平";
                        }
                        break;
                    
                    case "PRINT_NENGO3":
                        if (isPlusItinen)
                        {
                            if (48 + (dm_["X_NENBUN"].I + 1) < 65)
                                outrec_.Text[0] = "昭";
                            else
                                outrec_.Text[0] = "平";
                        }
                        else
                        {
                            if (48 + (dm_["X_NENBUN"].I) < 65)
                                outrec_.Text[0] = "昭";
                            else
                                outrec_.Text[0] = "平";
                        }
                        break;
                    
                    // Year minus 6, plus one in isPlusItinen mode; for example 10 prints "4", or
                    // "5" with isPlusItinen.
                    case "PRINT_NEN1":
                        if (isPlusItinen)
                            outrec_.Text[0] = (dm_["X_NENBUN"].I + 1 - 6).ToString();
                        else
                            outrec_.Text[0] = (dm_["X_NENBUN"].I - 6).ToString();
                        break;
                    
                    // Below 65, 41 plus the year prints as is; otherwise 63 is subtracted.
                    // X_NENBUN 30 without isPlusItinen gives 71 and prints "8".
                    case "PRINT_NEN2":
                        if (isPlusItinen)
                        {
                            if (41 + (dm_["X_NENBUN"].I + 1) < 65)
                                outrec_.Text[0] = (41 + (dm_["X_NENBUN"].I + 1)).ToString();
                            else
                                outrec_.Text[0] = (41 + (dm_["X_NENBUN"].I + 1) - 63).ToString();
                        }
                        else
                        {
                            if (41 + (dm_["X_NENBUN"].I) < 65)
                                outrec_.Text[0] = (41 + (dm_["X_NENBUN"].I)).ToString();
                            else
                                outrec_.Text[0] = (41 + (dm_["X_NENBUN"].I) - 63).ToString();
                        }
                        break;
                    
                    // Same as PRINT_NEN2 with a base of 48, but 66 is subtracted. X_NENBUN 20
                    // gives 68 and prints "2".
                    case "PRINT_NEN3":
                        if (isPlusItinen)
                        {
                            if (48 + (dm_["X_NENBUN"].I + 1) < 65)
                                outrec_.Text[0] = (48 + (dm_["X_NENBUN"].I + 1)).ToString();
                            else
                                outrec_.Text[0] = (48 + (dm_["X_NENBUN"].I + 1) - 66).ToString();
                        }
                        else
                        {
                            if (48 + (dm_["X_NENBUN"].I) < 65)
                                outrec_.Text[0] = (48 + (dm_["X_NENBUN"].I)).ToString();
                            else
                                outrec_.Text[0] = (48 + (dm_["X_NENBUN"].I) - 66).ToString();
                        }
                        break;
                    
                    // Year minus 15, plus one in isPlusItinen mode; for example 20 prints "5".
                    case "PRINT_NEN4":
                    case "PRINT_NEN5":
                        if (isPlusItinen)
                            outrec_.Text[0] = (dm_["X_NENBUN"].I + 1 - 15).ToString();
                        else
                            outrec_.Text[0] = (dm_["X_NENBUN"].I - 15).ToString();
                        break;

                    // Shows "ν" only if an earlier disability field printed, so it must come after
                    // them in the layout.
                    case "PRINT_SYOGAI":
                        outrec_.IsPrint = isSyogaiPrint;
                        outrec_.Text[0] = "ν";
                        break;

                    // Driven by the PRINT19 setting in the data manager.
                    case "PRINT_SOUINAI":
                        outrec_.IsPrint = dm_[HoteiUtility.PRINT19].I == 1;
                        break;

                    // Page numbers appear only when MaxPageNo is above 1.
                    case "PRINT_PageNo":
                        outrec_.Text[0] = CurPageNo.ToString();
                        outrec_.IsPrint = MaxPageNo > 1;
                        break;

                    case "PRINT_MaxPageNo":
                        outrec_.Text[0] = MaxPageNo.ToString();
                        outrec_.IsPrint = MaxPageNo > 1;
                        break;

                    // Adds 1988 to the year, or 1989 in isPlusItinen mode; X_NENBUN 5 prints 1993
                    // or 1994.
                    case "PRINT_SEIREKI":
                        if (isPlusItinen)
                            outrec_.Text[0] = (dm_["X_NENBUN"].I + 1989).ToString();
                        else
                            outrec_.Text[0] = (dm_["X_NENBUN"].I + 1988).ToString();
                        break;

                    // The cutover is 30 in isPlusItinen mode and 31 otherwise, matching the
                    // X_NENBUN case.
                    case "PRINT_WAREKI":
                        if (isPlusItinen)
                            outrec_.Text[0] = dm_["X_NENBUN"].I <= 30 ? "平成" : "令和";
                        else
                            outrec_.Text[0] = dm_["X_NENBUN"].I <= 31 ? "平成" : "令和";
                        break;
                    default:
                        break;
                }
            }

            /// <summary>
            /// Two-element text is joined into one string; text of any other length is left as is.
            /// </summary>
            private void KaigyoDelete(ref OutRecClass outrec_)
            {
                if (outrec_.Text.Length == 2)
                {
                    string tmp = outrec_.Text[0] + outrec_.Text[1];
                    outrec_.Text = new string[1];
                    outrec_.Text[0] = tmp;
                }
            }

            /// <summary>
            /// EditData内メソッド
            /// フォント変更等
            /// </summary>
            /// <param name="outrec_">EditData内メソッドの引数</param>
            public override void OnEditData(ref OutRecClass outrec_)
            {
                // A size of 0 means the font stays as it is. Only the two name and address fields
                // shrink, when their text is longer than 18 characters.
                float fontsize = 0;
                switch(outrec_.FieldName.ToString())
                {
                    case "X_TYOSYUGIMUSYANM": //徴収に関する書類送付義務者氏名(法人名)
                        if (outrec_.Text[0].Length > 18)
                        {
                            fontsize = 2.9f;                                
                        }
                        break;
                    case "X_TYOSYUGIMUSYAADR":  //徴収に関する書類送付義務者(本店又は主たる事務所の)所在地
                        if (outrec_.Text[0].Length > 18)
                        {
                            fontsize = 2.4f;
                        }
                        break;
                }

                if (fontsize != 0)
                {
                    // Builds a new font that keeps family, style, unit, character set and vertical
                    // flag, changing only the size.
                    outrec_.Font = new Font(outrec_.Font.FontFamily, fontsize, outrec_.Font.Style,
                        outrec_.Font.Unit, outrec_.Font.GdiCharSet, outrec_.Font.GdiVerticalFont);
                }
            }

            /// <summary>
            /// マイナンバー文字列を返す
            /// </summary>
            /// <param name="outrec_">印刷出力文字列情報格納クラス</param>
            /// <param name="id_">ID</param>
            /// <returns>マイナンバー文字列</returns>
            private string GetMynumber(ref OutRecClass outrec_, string id_, CipherDataManager cipherD_)
            {
                // Delegates to HoteiUtility with this drawer's DataManager.
                return HoteiUtility.GetMynumber(ref outrec_, id_, DataManager);
            }
            #endregion

            #region override

            /// <summary>
            /// The two KKIHON_T_3_1 fields are masked by the PRINT13 setting; every other number
            /// field uses PRINT14.
            /// </summary>
            protected override void onMyNumberPrintIsPrintSetting(ref OutRecClass outrec_, string str_, int recno_)
            {
                switch (outrec_.FieldName.ToString())
                {
                    case "KKIHON_T_3_1_1":
                    case "KKIHON_T_3_1_2":
                        HoteiUtility.MaskMynumberPRINT(ID, ref outrec_, DataManager[HoteiUtility.PRINT13].I);
                        break;
                    default:
                        HoteiUtility.MaskMynumberPRINT(ID, ref outrec_, DataManager[HoteiUtility.PRINT14].I);
                        break;
                }
            }

            #endregion
        }
    }
}
