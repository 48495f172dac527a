/*
 * Builds the print jobs for a corrected HOUSYU form. PrintHOUSYU_TEISEI turns a row ID or a
 * selection array into DrawHOUSYU_TEISEI objects in drawClasses. Each of those loads HOUSYU1 rows
 * into four identical DataRows slots, going through KJUKYU1 first when it has a matching entry.
 * The nested class subscribes three handlers. They rewrite the year and era text, mark a field 無効
 * or hide it, shrink long reason text, decide the zero check for six amount fields, and colour
 * some number fields red. Its my-number override hides, keeps or masks digits by comparing
 * DataManager counters with limits that depend on the Hitokumi print setting.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;
using System.Drawing.Printing;
using Hand.Fendevio.Lambda.Controls;
using System.Drawing;
using System.Text.RegularExpressions;


namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// Fills the inherited drawClasses list with DrawHOUSYU_TEISEI instances; each SetSelectedItems
    /// overload decides how many are created and which rows they show.
    /// </summary>
    class PrintHOUSYU_TEISEI : PrintClass
    {
        public PrintHOUSYU_TEISEI(string id_, DataManager dm_)
            : base(id_, dm_)
        {
        }

        #region
        /// <summary>
        /// 指定行IDを印刷クラスにセットします。
        /// </summary>
        /// <param name="item_">行ID</param>
        public override void SetSelectedItems(int item_)
        {
            // Assigning ViewIndex runs SetViewIndex at once, so the rows for item_ are loaded
            // before the object is added to drawClasses.
            DrawHOUSYU_TEISEI dc = new DrawHOUSYU_TEISEI(this.ID, "HoteiPrn30.dll", this.DataManager);
            dc.ViewIndex = item_;
            this.drawClasses.Add(dc);
        }

        /// <summary>
        /// 選択状態を印刷クラスにセットします
        /// </summary>
        /// <param name="items_"></param>
        public override void SetSelectedItems(bool[] items_)
        {
            // An empty array still yields one draw object: the else branch falls back to view
            // index 1.
            if (items_.Length > 0)
            {
                //データ調整 //2007/09/11　SORT処理（業者ＣＤ＋支払日＋通信記録番号）を追加
                DataRow[] newrows = HoteiUtility.GetSortHOUSYU(DataManager);

                DataTable newtable = new DataTable();
                // Copy brings the HOUSYU1 schema together with its rows, and clearing the rows
                // keeps only the column layout, so the selected rows can be added with matching
                // columns.
                newtable = DataManager.T.Tables["HOUSYU1"].Copy();
                newtable.Rows.Clear();
                // Flags are read by position against the sorted rows from GetSortHOUSYU, so flag i
                // selects newrows[i], and items_ must not be longer than newrows. Example: flags
                // {true, false, true} copy sorted rows 0 and 2 into newtable in that order.
                for (int i = 0; i < items_.Length; i++)
                {
                    if (items_[i] == true)
                    {
                        DataRow newrow = newtable.NewRow();
                        // Values are copied through ItemArray into a row owned by newtable,
                        // because DataTable refuses a row that already belongs to another table.
                        newrow.ItemArray = newrows[i].ItemArray;
                        newtable.Rows.Add(newrow);
                    }
                }

                // i is passed to SetDrawClass by ref, so that call can move the loop position; the
                // loop goes on from whatever value it leaves, and the object it returns is the one
                // added.
                for (int i = 0; i < newtable.Rows.Count; i++)
                {
                    DrawHOUSYU_TEISEI dc = new DrawHOUSYU_TEISEI(this.ID, "HoteiPrn30.dll", this.DataManager);
                    //2007/10/18 メソッド化
                    this.drawClasses.Add(ShiharaiTyosyoDrawClass.SetDrawClass(dc, newtable, ref i));
                }

            }
            else
            {
                DrawHOUSYU_TEISEI dc = new DrawHOUSYU_TEISEI(this.ID, "HoteiPrn30.dll", this.DataManager);
                dc.ViewIndex = 1;
                this.drawClasses.Add(dc);
            }


        }

        /// <summary>
        /// Adds nothing of its own; the list-based selection goes straight to the base PrintClass.
        /// </summary>
        public override void SetSelectedItems(List<Boolean> SelectItems_, List<int> ViewIdx_, List<string> TargetTeisei_)
        {
            base.SetSelectedItems(SelectItems_, ViewIdx_, TargetTeisei_);
        }
        #endregion


        #region クラス: DrawHOUSYU_TEISEI
        /// <summary>
        /// 報酬支払訂正_印刷クラスです。
        /// </summary>
        class DrawHOUSYU_TEISEI : ShiharaiTyosyoDrawClass
        {
            #region プロパティ
            /// <summary>
            /// 入出力の区別をセット
            /// </summary>
            public override PrintAction PrintAction
            {
                get { return printAction; }
                // The setter derives DocumentNameForLog by removing the （前回提出分） suffix from
                // DocumentName, read at the moment PrintAction is assigned, so DocumentName should
                // already hold its value by then.
                set
                {
                    printAction = value;
                    //2007/09/11 注）報酬支払訂正の場合、ドキュメント名末尾に【（前回提出分）】が付せられているが、
                    //　ログ出力段階では、その査定は不要なので削除します。
                    DocumentNameForLog = DocumentName.Replace("（前回提出分）", "");
                }
            }

            /// <summary>
            /// 表示する行ＩＤをセットします。
            /// </summary>
            public int ViewIndex
            {
                // Write-only: the index is not stored, and assigning it loads the rows right away
                // through SetViewIndex.
                set { this.SetViewIndex(value); }
            }
            #endregion


            #region コンストラクタ
            /// <summary>
            /// 報酬支払: 報酬支払訂正_印刷クラス
            /// </summary>
            /// <param name="id_">Total: 項目表示ＩＤ</param>
            /// <param name="dm_">Total: データマネージャを参照</param>
            public DrawHOUSYU_TEISEI(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                // The three handlers below are private and are connected only here, so without
                // these subscriptions none of their adjustments run for this form.
                this.onJudgeJyoken += new judgeJyoken(JyokenPrint);
                this.onJyokenZero += new JyokenZero(Zero);
                this.onInjiColor += new InjiColor(Inji);
            }
            #endregion
            #region メソッド

            /// <summary>
            /// 自ドキュメントの行を表示します。
            /// </summary>
            /// <param name="value_">表示する行ＩＤ</param>
            public void SetViewIndex(int value_)
            {
                //2007/02/06 訂正時のページ数を自動的に１に設定する処理を追加
                int RecordCount = PrintUtility.RecordCount(DataManager.T.Tables["KJUKYU1"], string.Empty);

                // Only the KJUKYU1 record count is consulted: when it is above zero, the page
                // count is forced to 1.
                if (this.DataManager != null && RecordCount > 0)
                {
                    this.MaxPageNo = (short)1;
                }

                // KJUKYU1 is searched first, because a match redirects the HOUSYU1 lookup to the
                // value in its C1 column.
                DataRow[] aDataRows = this.DataManager.T.Tables["KJUKYU1"].Select("VIEWIDX = " + value_.ToString(), "VIEWIDX");

                // Four slots exist because Zero reads DataRows[要素１ − 1], so 要素１ values 1 to 4
                // reach slots 0 to 3; every slot gets the same row array.
                this.DataRows = new DataRow[4][];
                if (aDataRows.Length > 0)
                {
                    // Example: value_ 5 finds a KJUKYU1 row with VIEWIDX 5 and C1 12, so the
                    // HOUSYU1 rows with VIEWIDX 12 are used. Only the first KJUKYU1 match counts.
                    DataRow[] aDataRows_priviewidx = this.DataManager.T.Tables["HOUSYU1"].Select("VIEWIDX = " + aDataRows[0]["C1"].ToString(), "VIEWIDX");
                    this.DataRows[0] = aDataRows_priviewidx;
                    this.DataRows[1] = aDataRows_priviewidx;
                    this.DataRows[2] = aDataRows_priviewidx;
                    this.DataRows[3] = aDataRows_priviewidx;
                }
                else
                {
                    // With no KJUKYU1 match, value_ itself is the HOUSYU1 VIEWIDX; if nothing
                    // matches there either, all four slots hold empty arrays.
                    DataRow[] aDataRows_priviewidx = this.DataManager.T.Tables["HOUSYU1"].Select("VIEWIDX = " + value_.ToString(), "VIEWIDX");
                    this.DataRows[0] = aDataRows_priviewidx;
                    this.DataRows[1] = aDataRows_priviewidx;
                    this.DataRows[2] = aDataRows_priviewidx;
                    this.DataRows[3] = aDataRows_priviewidx;
                }
            }

            /// <summary>
            /// 表示する項目について特殊判定を処理します。
            /// </summary>
            /// <param name="outrec_">項目クラスを参照</param>
            private void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                // 年分の印字制御
                switch (outrec_.FieldName.ToString())
                {
                    // X_NENBUN up to 30 prints unchanged. Exactly 31 prints unchanged when PRINT28
                    // is 0 and as 1 otherwise. Above 31 it prints the value minus 30, so 33
                    // becomes 3.
                    case "X_NENBUN":
                        if (dm_["X_NENBUN"].I <= 30)
                        {
                            outrec_.Text[0] = dm_["X_NENBUN"].S;
                        }
                        else if (dm_["X_NENBUN"].I == 31)
                        {
                            outrec_.Text[0] = dm_[HoteiUtility.PRINT28].I == 0 ? outrec_.Text[0] = dm_["X_NENBUN"].S :
                                                                        outrec_.Text[0] = (dm_["X_NENBUN"].I - 30).ToString();
                        }
                        else
                        {
                            outrec_.Text[0] = (dm_["X_NENBUN"].I - 30).ToString();
                        }
                        break;
                    // The era label follows the same thresholds: 平成 up to 30 and 令和 above 31. For
                    // 31 the same PRINT28 test pairs 平成 with 31, or 令和 with 1.
                    case "PRINT_WAREKI":
                        if (dm_["X_NENBUN"].I <= 30)
                        {
                            outrec_.Text[0] = "平成";
                        }
                        else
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
                        break;
                }
                // This second switch runs after the first, so one field can be changed by both.
                switch (outrec_.FieldName.要素３)
                {
                    case "101":
                        // Text 1 or 3 becomes 無効 only while KKIHON_T_1_1_7 is nonzero; any other
                        // text, or a zero flag, stops the field from printing.
                        if (dm_["KKIHON_T_1_1_7"].I != 0 && (outrec_.Text[0] == "1" || outrec_.Text[0] == "3"))
                        {//連携原本対象 or 手書き対象
                            outrec_.Text[0] = "無効";
                        }
                        else
                        {
                            outrec_.IsPrint = false;
                        }
                        break;

                    case "205":
                        #region 訂正理由欄の先頭２文字３文字未満の時に印刷フォントを調整する処理

                        // 改行用
                        Row aRow = new Row();
                        // 訂正理由欄に入力しているかどうか
                        Cell aCell = new Cell();
                        aCell.MaxInt = 34;

                        // LimitInputCheckStr with MaxInt 34 is compared against the original text:
                        // an unchanged result keeps size 3, and any change drops the size to 2.5.
                        float font_ = (outrec_.Text[0] == aRow.LimitInputCheckStr(aCell, outrec_.Text[0]) ? 3 : 2.5f);
                        // A Font's size cannot be changed in place, so a new one is built that
                        // copies the family, style, unit, character set and vertical flag.
                        outrec_.Font = new Font(outrec_.Font.FontFamily,
                                                font_,
                                                outrec_.Font.Style,
                                                outrec_.Font.Unit,
                                                outrec_.Font.GdiCharSet,
                                                outrec_.Font.GdiVerticalFont);
                        break;

                        #endregion
                }
            }

            /// <summary>
            /// 符号が“０”で且つ、金額項目に０が含まれていたら、見え消し線をセットする
            /// </summary>
            /// <param name="fieldname_">２７－２</param>
            /// <param name="dm_">２７－１</param>
            private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
            {

                // Returns true only for the six 要素３ codes 216 to 266 when their amount is nonzero;
                // a zero amount and every other field return false.
                if (fieldname_.要素３ == "216" ||
                   fieldname_.要素３ == "226" ||
                   fieldname_.要素３ == "236" ||
                   fieldname_.要素３ == "246" ||
                   fieldname_.要素３ == "256" ||
                   fieldname_.要素３ == "266")
                {
                    // The amount column comes from the middle digit of 要素３, so 236 reads C234,
                    // from slot 要素１ − 1 at recno_. The cast expects a decimal value in that cell.
                    if ((decimal)this.DataRows[int.Parse(fieldname_.要素１) - 1][recno_]["C2" + fieldname_.要素３.Substring(1, 1) + "4"] == 0)
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
                return true;

            }

            /// <summary>
            /// 特定の項目IDに文字列がある場合、赤色に印刷します
            /// </summary>
            /// <param name="outrec_"></param>
            private void Inji(ref OutRecClass outrec_)
            {
                // 支払明細書３（訂正）
                switch (outrec_.FieldName.ToString())
                {
                    case "HOUSYU_D_1_C107":
                    case "HOUSYU_D_2_C107":
                    case "HOUSYU_D_3_C107":
                    case "HOUSYU_D_4_C107":
                    case "HOUSYU_D_1_C101":
                    case "HOUSYU_D_3_C101":
                        // Listed fields turn red only when they carry text, and an empty string
                        // keeps the default colour; C101 is listed for slots 1 and 3 only.
                        if (outrec_.Text[0] != "")
                        {
                            outrec_.Color = Color.Red;
                        }
                        break;
                }
            }

            /// <summary>
            /// 納付情報のマイナンバー印字判定
            /// </summary>
            /// <param name="outrec_"></param>
            /// <param name="str_"></param>
            protected override void onMyNumberPrintIsPrintSetting(ref OutRecClass outrec_, string str_, int recno_)
            {
                // result starts true and every branch overwrites it; outrec_ changes only when it
                // ends up false.
                bool result = true;
                // ２枚以上（２億以上）印字判定
                if (ConfigManager.GetInstance().Setting.HoteiSetting.PrintOption.Hitokumi == 0)
                {
                    // With Hitokumi 0, PRINT15 is compared with a limit chosen by the set size
                    // named in 個別判定要素: 3 for ２枚１組, 2 for ３枚１組, 1 for ４枚１組, 4 otherwise. Example:
                    // ３枚１組 with PRINT15 2 gives 2 < 2, which is false.
                    if (outrec_.Jyoken.個別判定要素.IndexOf("２枚１組") != -1)
                    {
                        result = DataManager[HoteiUtility.PRINT15].I < 3;
                    }
                    else if (outrec_.Jyoken.個別判定要素.IndexOf("３枚１組") != -1)
                    {
                        result = DataManager[HoteiUtility.PRINT15].I < 2;
                    }
                    else if (outrec_.Jyoken.個別判定要素.IndexOf("４枚１組") != -1)
                    {
                        result = DataManager[HoteiUtility.PRINT15].I < 1;
                    }
                    else
                    {
                        result = DataManager[HoteiUtility.PRINT15].I < 4;
                    }
                }
                // ２枚１組以上（４枚以上）印字判定
                else if (ConfigManager.GetInstance().Setting.HoteiSetting.PrintOption.Hitokumi == 1)
                {
                    // With Hitokumi 1, ２枚１組 and ４枚１組 both use the PRINT16 limit 1, and the other
                    // cases use 2.
                    if (outrec_.Jyoken.個別判定要素.IndexOf("２枚１組") != -1 || outrec_.Jyoken.個別判定要素.IndexOf("４枚１組") != -1)
                    {
                        result = DataManager[HoteiUtility.PRINT16].I < 1;
                    }
                    else
                    {
                        result = DataManager[HoteiUtility.PRINT16].I < 2;
                    }
                }
                // ３枚１組以上（６枚以上）印字判定
                else
                {
                    // Any other Hitokumi value tests PRINT17 against 1 whatever 個別判定要素 holds.
                    result = DataManager[HoteiUtility.PRINT17].I < 1;
                }
         
                if (!result)
                {
                    // On failure the checks run in order. A 支払受者 field stays printed when PRINT21
                    // is 1 and the text is 13 characters long once half-width and full-width
                    // spaces are removed. That marker does not contain 支払者, so it is not caught by
                    // the next test. Otherwise PRINT18 0 hides the field.
                    if (outrec_.Jyoken.個別判定要素.IndexOf("支払受者") != -1 && DataManager[HoteiUtility.PRINT21].I == 1 && outrec_.Text[0].Replace(" ", "").Replace("　", "").Length == 13)
                    {
                        outrec_.IsPrint = true;
                    }
                    else if (outrec_.Jyoken.個別判定要素.IndexOf("支払者") != -1 && DataManager[HoteiUtility.PRINT22].I == 1)
                    {
                        outrec_.IsPrint = true;
                    }
                    else if (DataManager[HoteiUtility.PRINT18].I == 0)
                    {
                        outrec_.IsPrint = false;
                    }
                    else
                    {
                        // Any other PRINT18 value masks each ASCII digit 0 to 9 with an asterisk
                        // and keeps every other character, so 1234 5678 becomes **** ****.
                        outrec_.Text[0] = Regex.Replace(outrec_.Text[0], "[0-9]", "*");
                    }
                }
            }
            #endregion

        }
        #endregion
    }
}
