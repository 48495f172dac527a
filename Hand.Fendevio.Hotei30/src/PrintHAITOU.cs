/*
 * Builds the print jobs for the dividend payment-record form: each SetSelectedItems overload turns
 * a selection into one or more DrawHAITOU objects and appends them to the inherited drawClasses
 * list. A DrawHAITOU keeps up to four arrays of HAITOU1 rows, chosen by VIEWIDX, in its DataRows
 * slots. Its constructors register JyokenPrint and Inji on the base class's onJudgeJyoken and
 * onInjiColor events, and these adjust field text, visibility and color per output record. Its
 * override of onMyNumberPrintIsPrintSetting uses configuration and DataManager print settings to
 * show a field, hide it, or print it with its digits masked.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Infragistics.Win.Misc;

using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;
using Hand.Fendevio.Lambda.Controls;

namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// 配当、剰余金の分配……支払調書 印刷クラス
    /// </summary>
    class PrintHAITOU :ShiharaiTyusyuPrintClass
    {
        public PrintHAITOU(string id_,Hand.Fendevio.Lambda.DataManager dm_) : base(id_,dm_){}

		public PrintHAITOU(string id_, Hand.Fendevio.Lambda.DataManager dm_,bool PreviewFlg_) : base(id_,dm_,PreviewFlg_){}

        /// <summary>
        /// 支払調書描画クラス実装
        /// </summary>
        /// <param name="item_"></param>
        public override void SetSelectedItems(int item_)
        {
            //共通処理を前、後に作らないなら、オーバーライドさせる必要なし
            string ID = base.ID;
            //HoteiPrn30.dllで制御
            DrawHAITOU p = new DrawHAITOU(ID, "HoteiPrn30.dll", base.DataManager,previewFlg);
            // Assigning ViewIndex runs SetViewIndex, so DataRows is filled before the object is
            // added to drawClasses.
            p.ViewIndex = item_;
            drawClasses.Add(p);
        }
        /// <summary>
        /// 支払調書描画クラス実装（チェック付き）
        /// </summary>
        /// <param name="items_"></param>
        public override void SetSelectedItems(bool[] items_)
        {
            //共通処理を前、後に作らないなら、オーバーライドさせる必要なし
            string ID = base.ID;
            // An empty flag array still yields one form: the else branch queues the record whose
            // VIEWIDX is 1.
            if(items_.Length > 0)
            {
                // GetPrintData receives the flags together with the HAITOU1 table and returns the
                // table whose rows the loop below turns into draw objects.
                DataTable sztbl = ShiharaiTyosyoDrawClass.GetPrintData(items_, base.DataManager.T.Tables["HAITOU1"]);
                for (int cnt = 0; cnt < sztbl.Rows.Count; cnt++)
                {
                    //特殊な印刷にしていない限り、同じ処理で行ける。
                    //HoteiPrn30.dllで制御
                    DrawHAITOU p = new DrawHAITOU(ID, "HoteiPrn30.dll", base.DataManager);
                    // cnt is passed by ref, so SetDrawClass can move it past the rows it consumes,
                    // and the loop increment continues from there; one draw object may therefore
                    // cover more than one row.
                    drawClasses.Add(ShiharaiTyosyoDrawClass.SetDrawClass(p, sztbl, ref cnt));
                }  
            }
            else
            {
                //HoteiPrn30.dllで制御
                DrawHAITOU p = new DrawHAITOU(ID, "HoteiPrn30.dll", base.DataManager);
                p.ViewIndex = 1;
                drawClasses.Add(p);
            }
        }
        /// <summary>
        /// 配当、剰余金の分配 印刷
        /// </summary>
        /// <param name="SelectItems_"></param>
        /// 
        public override void SetSelectedItems(List<bool> SelectItems_, List<int> ViewIdx_, List<string> TargetTeisei_)
        {
            // Correction-aware selection is handed entirely to TeiseiControlClass, together with
            // the ID, the DataManager and the drawClasses list that the other overloads fill.
            TeiseiControlClass.SetSelectedItems(base.ID, SelectItems_, ViewIdx_, TargetTeisei_, base.DataManager, drawClasses);
        }
        /// <summary>
        /// 配当、剰余金の分配 内部クラス
        /// </summary>
        public class DrawHAITOU : ShiharaiTyosyoDrawClass
        {
            /// <summary>
            /// 処理する対象のレコードのindex
            /// </summary>
            public int ViewIndex
            {
                // The property is write-only, so the index itself is not stored here; only the
                // rows that SetViewIndex selects are kept.
                set
                {
                    SetViewIndex(value);
                }
            }

            public DrawHAITOU(string id_, string printdll_, Hand.Fendevio.Lambda.DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                // Both constructors register the same two handlers, so field adjustments and
                // coloring apply whichever constructor SetSelectedItems uses.
                this.onJudgeJyoken += new Hand.Fendevio.Lambda.Print.DrawClass.judgeJyoken(JyokenPrint);
                this.onInjiColor += new Hand.Fendevio.Lambda.Print.DrawClass.InjiColor(Inji);                
            }
            public DrawHAITOU(string id_, string printdll_, Hand.Fendevio.Lambda.DataManager dm_, bool PreviewFlg_)
                : base(id_, printdll_, dm_, PreviewFlg_)
            {
                this.onJudgeJyoken += new Hand.Fendevio.Lambda.Print.DrawClass.judgeJyoken(JyokenPrint);
                this.onInjiColor += new Hand.Fendevio.Lambda.Print.DrawClass.InjiColor(Inji);                
            }

            /// <summary>
            /// ViewIndex プロパティの set が呼び出しの対象
            /// </summary>
            /// <param name="value_"></param>
            public void SetViewIndex(int value_)
            {
                //帳票の枚数
                if (this.DataManager != null)
                {
                    // MaxPageNo becomes 1 only when HAITOU1 holds at least one record; with an
                    // empty table it keeps whatever value it already had.
                    if (Hand.Fendevio.Lambda.Print.PrintUtility.RecordCount(this.DataManager.T.Tables["HAITOU1"], string.Empty) > 0)
                    {
                        this.MaxPageNo = 1;
                    }
                }

                // JyokenPrint addresses the four slots by a field's 要素１ minus one. For a single
                // index, all four slots refer to the same array.
                this.DataRows = new DataRow[4][];
                // Select filters on VIEWIDX equal to value_ and sorts by VIEWIDX; no match gives
                // an empty array, not null.
                this.DataRows[0] = DataManager.T.Tables["HAITOU1"].Select(
                    "VIEWIDX = " + value_.ToString(), "VIEWIDX");
                this.DataRows[1] = this.DataRows[0];
                this.DataRows[2] = this.DataRows[0];
                this.DataRows[3] = this.DataRows[0];
            }
            /// <summary>
            /// 配当、剰余金の分配帳票 チェック付き
            /// </summary>
            /// <param name="ViewIdx_"></param>
            /// <param name="IsTeisei_"></param>
            public void SetViewIndex(int[] ViewIdx_, bool[] IsTeisei_)
            {
                System.Data.DataRow[] datarow = null;
                int viewIndex = 0;

                //帳票の枚数
                if (this.DataManager != null)
                {
                    if (Hand.Fendevio.Lambda.Print.PrintUtility.RecordCount(this.DataManager.T.Tables["HAITOU1"], string.Empty) > 0)
                    {
                        this.MaxPageNo = 1;
                    }
                }

                // Slots past ViewIdx_.Length stay null, and more than four indices would overrun
                // this array; IsTeisei_ must be at least as long as ViewIdx_.
                this.DataRows = new DataRow[4][];
                for (int i = 0; i < ViewIdx_.Length; i++)
                {
                    viewIndex = ViewIdx_[i];
                    datarow = this.DataManager.T.Tables["HAITOU1"].Select(
                        string.Format("VIEWIDX = {0}", viewIndex.ToString()), "VIEWIDX");
                    // For a correction, the first matched row goes to SET_HAITOU1 and its result
                    // replaces the selection, so at least one row must match or datarow[0] throws.
                    if (IsTeisei_[i] == true)
                    {
                        datarow = TeiseiControlClass.SET_HAITOU1((Hand.Fendevio.Hotei30.DB.HAITOU1Row)datarow[0],viewIndex);
                    }
                    this.DataRows[i] = datarow;

                    // Slot 0 has no preview flag; for slots 1 to 3, an index of -1 sets
                    // IsPreview2, 3 or 4 to true, and any other index sets it to false.
                    switch (i)
                    {
                        case 1:
                            this.IsPreview2 = (viewIndex == -1 ? true : false);
                            break;
                        case 2:
                            this.IsPreview3 = (viewIndex == -1 ? true : false);
                            break;
                        case 3:
                            this.IsPreview4 = (viewIndex == -1 ? true : false);
                            break;
                        default:
                            break;
                    }                    
                }
            }


            /// <summary>
            /// （配当調書）年分・和暦、要素３の24（内書き)、28（年初の日）,40,41，46（無効）、51，52,53（名称）を特殊印刷 
            /// </summary>
            /// <param name="outrec_"></param>
            /// <param name="dm_"></param>
            /// <param name="recno_"></param>
            private void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                // Era year: an X_NENBUN of 30 or less prints as is, and values above 31 print less
                // 30 (33 gives 3). Exactly 31 prints 31 when PRINT28 is 0, otherwise 1.
                switch (outrec_.FieldName.ToString())
                {
                    case "X_NENBUN":
                        if (dm_["X_NENBUN"].I <= 30)
                        {
                            outrec_.Text[0] = dm_["X_NENBUN"].S;
                        }
                        else if (dm_["X_NENBUN"].I == 31)
                        {
                            outrec_.Text[0] = (dm_[HoteiUtility.PRINT28].I == 0) ? dm_["X_NENBUN"].S : (dm_["X_NENBUN"].I - 30).ToString();
                        }
                        else
                        {
                            outrec_.Text[0] = (dm_["X_NENBUN"].I - 30).ToString();
                        }
                        break;
                    // The era name follows the same split as X_NENBUN, so year and era agree: 平成
                    // up to 30, 令和 above 31, and for 31 PRINT28 chooses.
                    case "PRINT_WAREKI":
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
                        break;
                    default:
                        break;
                }

                // This second switch runs after the first, on the third name element; matching is
                // on exact strings, so "040" and "40" are different cases.
                switch (outrec_.FieldName.要素３)
                {
                    case "24":
                        // Only fields whose individual rule contains 内書 change: they show 内 unless
                        // column C26 is zero. The row is DataRows[要素１ - 1][recno_], so 要素１ "2"
                        // reads slot 1.
                        if (outrec_.Jyoken.個別判定要素.IndexOf("内書") != -1)
                        {
                            //内書きを印刷するか判定
                            outrec_.Text[0] = ((decimal)DataRows[int.Parse(outrec_.FieldName.要素１) - 1][recno_]["C26"] == 0) ? "" : "内";
                        }
                        break;
                    case "28":
                        // Only a text of exactly "0" is examined; if column C27 is also zero the
                        // field is hidden, otherwise IsPrint keeps its value.
                        if (outrec_.Text[0] == "0")
                        {
                            //0件は印刷しない
                            outrec_.IsPrint = ((decimal)DataRows[int.Parse(outrec_.FieldName.要素１) - 1][recno_]["C27"] == 0) ? false : outrec_.IsPrint;
                        }
                        break;
                    case "040":
                    case "041":
                        // Characters 1 and 2 of 要素３ name the column, so "040" reads C40 and "041"
                        // reads C41.
                        decimal val = (decimal)DataRows[int.Parse(outrec_.FieldName.要素１) - 1][recno_][string.Format("C{0}", outrec_.FieldName.要素３.Substring(1, 2))];
                        // This extracts the two decimal places as a non-negative number. For 12.05
                        // the remainder is 0.05, times 100 is 5, padded below to "05". For -3.25
                        // the remainder is -0.25, and Math.Abs turns it into 25.
                        decimal txt = Math.Abs(Utility.RoundDown((val % 1.0m) * 100, 0));

                        // A zero amount hides the field instead of printing its empty fraction.
                        if (val != 0)
                        {
                            outrec_.Text[0] = txt.ToString().PadLeft(2, '0');
                        }
                        else
                        {
                            outrec_.IsPrint = false;
                        }
                        break;
                    case "46":
                        // Field 46 is decided by the inherited InjiHantei_Muko, using the same
                        // record and DataManager.
                        InjiHantei_Muko(ref outrec_, dm_);
                        break;
                    case "51":
                    case "52":
                    case "53":
                        // Fields 51 to 53 replace their text with whatever Utility.GengoFromShort
                        // returns for it.
                        outrec_.Text[0] = Utility.GengoFromShort(outrec_.Text[0]);
                        break;
                    default:
                        break;
                }
            }
            /// <summary>
            /// （配当調書）印刷色
            /// </summary>
            /// <param name="outrec_"></param>
            private void Inji(ref OutRecClass outrec_)
            {
                // Red is applied only to fields that have text: C46 with suffixes 1 to 4, and C19
                // only with suffixes 1 and 3.
                switch (outrec_.FieldName.ToString())
                {
                    case "HAITOU_D_1_C46":
                    case "HAITOU_D_2_C46":
                    case "HAITOU_D_3_C46":
                    case "HAITOU_D_4_C46":
                    case "HAITOU_D_1_C19":
                    case "HAITOU_D_3_C19":
                        if (outrec_.Text[0] != "")
                        {
                            outrec_.Color = Color.Red;
                        }
                        break;
                    default:
                        break;
                }
            }

            /// <summary>
            /// 受給者の印刷可否判定オーバーライド
            /// </summary>
            /// <param name="outrec_"></param>
            protected override void onMyNumberPrintIsPrintSetting(ref OutRecClass outrec_, string str_, int recno_)
            {
                bool p = true;

                // p says whether the field may print unchanged. With Hitokumi 0, the PRINT15 limit
                // depends on the set size named in the rule: 2 per set allows values below 3, 3
                // below 2, 4 below 1, and no set size below 4. For example, a 3-per-set field with
                // PRINT15 = 2 gets p false.
                if (Hand.Fendevio.Lambda.ConfigManager.GetInstance().Setting.HoteiSetting.PrintOption.Hitokumi == 0)
                {
                    if (outrec_.Jyoken.個別判定要素.IndexOf("２枚１組") != -1)
                    {
                        p = base.DataManager[HoteiUtility.PRINT15].I < 3;
                    }
                    else if (outrec_.Jyoken.個別判定要素.IndexOf("３枚１組") != -1)
                    {
                        p = base.DataManager[HoteiUtility.PRINT15].I < 2;
                    }
                    else if (outrec_.Jyoken.個別判定要素.IndexOf("４枚１組") != -1)
                    {
                        p = base.DataManager[HoteiUtility.PRINT15].I < 1;
                    }
                    else
                    {
                        p = base.DataManager[HoteiUtility.PRINT15].I < 4;
                    }
                }
                else if (Hand.Fendevio.Lambda.ConfigManager.GetInstance().Setting.HoteiSetting.PrintOption.Hitokumi == 1)
                {
                    if ((outrec_.Jyoken.個別判定要素.IndexOf("２枚１組") != -1) ||
                        (outrec_.Jyoken.個別判定要素.IndexOf("４枚１組") != -1))
                    {
                        p = base.DataManager[HoteiUtility.PRINT16].I < 1;
                    }
                    else
                    {
                        p = base.DataManager[HoteiUtility.PRINT16].I < 2;
                    }
                }
                else
                {
                    p = base.DataManager[HoteiUtility.PRINT17].I < 1;
                }
                // When p is true the record is left untouched. Otherwise the checks run in order:
                // a 支払受者 field with PRINT21 = 1 is shown if its text, with half- and full-width
                // spaces removed, has 13 characters; a 支払者 field with PRINT22 = 1 is shown;
                // PRINT18 = 0 hides the field; otherwise its digits are masked.
                if (p == false)
                {
                    if ((base.DataManager[HoteiUtility.PRINT21].I == 1)
                        && (outrec_.Jyoken.個別判定要素.IndexOf("支払受者") != -1)
                        && (outrec_.Text[0].Replace(" ", "").Replace("　", "").Length == 13))
                    {
                        outrec_.IsPrint = true;
                    }
                    else if ((base.DataManager[HoteiUtility.PRINT22].I == 1)
                        && (outrec_.Jyoken.個別判定要素.IndexOf("支払者") != -1))
                    {
                        outrec_.IsPrint = true;
                    }
                    else if (base.DataManager[HoteiUtility.PRINT18].I == 0)
                    {
                        //全て非表示
                        outrec_.IsPrint = false;
                    }
                    else
                    {
                        // Only ASCII digits 0-9 become "*"; full-width digits and all other
                        // characters stay as they are.
                        outrec_.Text[0] = System.Text.RegularExpressions.Regex.Replace(outrec_.Text[0], "[0-9]", "*");
                    }
                }
            }
        }
    }
}
