/*
 * Builds the print jobs for the fees, charges, contract money and prize-money payment-record form,
 * appending DrawHOUSYU objects to the inherited drawClasses list. Records come from the HOUSYU1
 * table, located either directly by VIEWIDX or through a KJUKYU1 row whose C1 gives the HOUSYU1
 * VIEWIDX, and are held in up to four DataRows slots. Each DrawHOUSYU registers JyokenPrint, Zero
 * and Inji on the base class's onJudgeJyoken, onJyokenZero and onInjiColor events. These adjust
 * text and font size, decide zero-amount output and set color per field. Its override of
 * onMyNumberPrintIsPrintSetting shows, hides or masks fields from configuration and print
 * settings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;
using Hand.Fendevio.Lambda.Controls;

namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// 報酬、料金、契約金及び賞金……支払調書 印刷クラス
    /// </summary>
    class PrintHOUSYU : ShiharaiTyusyuPrintClass
    {
        public PrintHOUSYU(string id_, Hand.Fendevio.Lambda.DataManager dm_) : base(id_, dm_) { }

        public PrintHOUSYU(string id_, Hand.Fendevio.Lambda.DataManager dm_, bool PreviewFlg_)
            : base(id_, dm_, PreviewFlg_) { }


        public override void SetSelectedItems(int item_)
        {
            //共通処理を前、後に作らないなら、オーバーライドさせる必要なし
            DrawHOUSYU p = new DrawHOUSYU(base.ID, "HoteiPrn30.dll", base.DataManager,previewFlg);
            // Assigning ViewIndex runs SetViewIndex(int), so the rows are in place before the
            // object is queued.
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
            DataRow[] datarow;

            // With no flags, a single form for VIEWIDX 1 is queued instead.
            if (items_.Length > 0)
            {
                // The i-th flag selects the i-th row of the array GetSortHOUSYU returns, so that
                // array must hold at least items_.Length rows.
                datarow = Hand.Fendevio.Hotei30.HoteiUtility.GetSortHOUSYU(base.DataManager);

                DataTable tmp = new DataTable();
                // Copy followed by Rows.Clear keeps the HOUSYU1 columns with no rows. Checked rows
                // are then copied in by value through ItemArray, and the original table's rows are
                // not changed.
                tmp = base.DataManager.T.Tables["HOUSYU1"].Copy();
                tmp.Rows.Clear();

                for (int i = 0; i < items_.Length; i++)
                {
                    if (items_[i] == true)
                    {
                        DataRow newrow = tmp.NewRow();
                        newrow.ItemArray = datarow[i].ItemArray;
                        tmp.Rows.Add(newrow);
                    }
                }

                for (int cnt = 0; cnt < tmp.Rows.Count; cnt++)
                {
                    //特殊な印刷にしていない限り、同じ処理で行ける。
                    DrawHOUSYU p = new DrawHOUSYU(base.ID, "HoteiPrn30.dll", base.DataManager);
                    // cnt goes by ref, so SetDrawClass may advance it over the rows one draw
                    // object takes before the loop increments it again.
                    drawClasses.Add(ShiharaiTyosyoDrawClass.SetDrawClass(p, tmp, ref cnt));
                }
            }
            else
            {
                //特殊な印刷にしていない限り、同じ処理で行ける。
                DrawHOUSYU p = new DrawHOUSYU(base.ID, "HoteiPrn30.dll", base.DataManager);
                p.ViewIndex = 1;
                drawClasses.Add(p);
            }
        }
        /// <summary>
        /// 報酬、料金、契約金及び賞金 10月以降
        /// </summary>
        /// <param name="SelectItems_"></param>
        /// 
        public override void SetSelectedItems(List<bool> SelectItems_, List<int> ViewIdx_, List<string> TargetTeisei_)
        {
            // Correction-aware selection is left entirely to TeiseiControlClass, which receives
            // the same drawClasses list the other overloads fill.
            TeiseiControlClass.SetSelectedItems(base.ID, SelectItems_, ViewIdx_, TargetTeisei_, base.DataManager, drawClasses);
        }
        /// <summary>
        /// 報酬、料金、契約金及び賞金の支払調書
        /// </summary>
        public class DrawHOUSYU : ShiharaiTyosyoDrawClass
        {
            /// <summary>
            /// 処理する対象のレコードのindex
            /// </summary>
            public int ViewIndex
            {
                // The property is write-only; only the rows chosen by SetViewIndex are kept.
                set
                {
                    SetViewIndex(value);
                }
            }

            public DrawHOUSYU(string id_, string printdll_, Hand.Fendevio.Lambda.DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                // Three handlers are registered here: besides text adjustment and coloring, Zero
                // is attached to onJyokenZero. Both constructors register the same set.
                this.onJudgeJyoken += new Hand.Fendevio.Lambda.Print.DrawClass.judgeJyoken(JyokenPrint);
                this.onJyokenZero += new Hand.Fendevio.Lambda.Print.DrawClass.JyokenZero(Zero);
                this.onInjiColor += new Hand.Fendevio.Lambda.Print.DrawClass.InjiColor(Inji);
            }
            public DrawHOUSYU(string id_, string printdll_, Hand.Fendevio.Lambda.DataManager dm_,bool PreviewFlg_)
                : base(id_, printdll_, dm_, PreviewFlg_)
            {
                this.onJudgeJyoken += new Hand.Fendevio.Lambda.Print.DrawClass.judgeJyoken(JyokenPrint);
                this.onJyokenZero += new Hand.Fendevio.Lambda.Print.DrawClass.JyokenZero(Zero);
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
                    // MaxPageNo is set to 1 only when KJUKYU1, not HOUSYU1, holds records;
                    // otherwise it keeps its prior value.
                    if (Hand.Fendevio.Lambda.Print.PrintUtility.RecordCount(this.DataManager.T.Tables["KJUKYU1"], string.Empty) > 0)
                    {
                        this.MaxPageNo = 1;
                    }
                }

                // A KJUKYU1 row with VIEWIDX equal to value_ supplies C1, which then serves as the
                // HOUSYU1 VIEWIDX. For example, value 3 whose KJUKYU1 row has C1 = 7 loads the
                // HOUSYU1 rows with VIEWIDX 7. Without such a row, value_ is used directly.
                System.Data.DataRow[] datarow = DataManager.T.Tables["KJUKYU1"].Select("VIEWIDX = " + value_.ToString(), "VIEWIDX");
                // Both branches point all four slots at one array, so every slot shows the same
                // record.
                this.DataRows = new DataRow[4][];
                if (datarow.Length > 0)
                {
                    this.DataRows[0] = DataManager.T.Tables["HOUSYU1"].Select(
                    "VIEWIDX = " + datarow[0]["C1"].ToString(), "VIEWIDX");
                    this.DataRows[1] = this.DataRows[0];
                    this.DataRows[2] = this.DataRows[0];
                    this.DataRows[3] = this.DataRows[0];
                }
                else
                {
                    this.DataRows[0] = DataManager.T.Tables["HOUSYU1"].Select(
                    "VIEWIDX = " + value_.ToString(), "VIEWIDX");
                    this.DataRows[1] = this.DataRows[0];
                    this.DataRows[2] = this.DataRows[0];
                    this.DataRows[3] = this.DataRows[0];
                }
            }
            /// <summary>
            /// 報酬、料金、契約金及び賞金 チェック付き
            /// </summary>
            /// <param name="ViewIdx_"></param>
            /// <param name="IsTeisei_"></param>
            public void SetViewIndex(int[] ViewIdx_, bool[] IsTeisei_)
            {
                System.Data.DataRow[] datarow = null;
                System.Data.DataRow[] kjukyuDatarow = null;

                int viewIndex = 0;
                // Counted once before the loop and used only to decide whether MaxPageNo becomes
                // 1.
                int RecordCount = Hand.Fendevio.Lambda.Print.PrintUtility.RecordCount(this.DataManager.T.Tables["KJUKYU1"], string.Empty);

                //帳票の枚数
                if (this.DataManager != null)
                {
                    if (RecordCount > 0)
                    {
                        this.MaxPageNo = 1;
                    }
                }

                this.DataRows = new DataRow[4][];
                for (int i = 0; i < ViewIdx_.Length; i++)
                {
                    viewIndex = ViewIdx_[i];
                    //対象レコードの番号を取得
                    kjukyuDatarow = DataManager.T.Tables["KJUKYU1"].Select("C1 = " + viewIndex.ToString(), "VIEWIDX");
                    if (kjukyuDatarow.Length > 0)
                    {
                        datarow = DataManager.T.Tables["HOUSYU1"].Select(
                        "VIEWIDX = " + kjukyuDatarow[0]["C1"].ToString(), "VIEWIDX");
                    }
                    else
                    {
                        datarow = DataManager.T.Tables["HOUSYU1"].Select("VIEWIDX = " + viewIndex.ToString(), "VIEWIDX");
                    }

                    // For a correction, the first selected row is passed to SET_HOUSYU1 and its
                    // result replaces the selection, so at least one HOUSYU1 row must match.
                    if (IsTeisei_[i] == true)
                    {
                        datarow = TeiseiControlClass.SET_HOUSYU1((Hand.Fendevio.Hotei30.DB.HOUSYU1Row)datarow[0],viewIndex);
                    }

                    // Slots beyond ViewIdx_.Length stay null, and more than four indices would
                    // overrun DataRows; IsTeisei_ needs an entry for every index.
                    this.DataRows[i] = datarow;

                    // Slot 0 has no preview flag; for slots 1 to 3, an index of -1 marks
                    // IsPreview2, 3 or 4 true, and any other index marks it false.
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
            /// （報酬調書）年分・和暦、要素３の107（無効）、15を特殊印刷 
            /// </summary>
            /// <param name="outrec_"></param>
            /// <param name="dm_"></param>
            /// <param name="recno_"></param>
            private void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                // Same era-year rule as the dividend form, with the PRINT28 test written the other
                // way round: 31 prints 1 when PRINT28 is nonzero and 31 when it is zero; 32 prints
                // 2, and 30 or less prints unchanged.
                switch (outrec_.FieldName.ToString())
                {
                    case "X_NENBUN":
                        if (dm_["X_NENBUN"].I <= 30)
                        {
                            outrec_.Text[0] = dm_["X_NENBUN"].S;
                        }
                        else if (dm_["X_NENBUN"].I == 31)
                        {
                            outrec_.Text[0] = (dm_[HoteiUtility.PRINT28].I != 0) ? (dm_["X_NENBUN"].I - 30).ToString() : dm_["X_NENBUN"].S;
                        }
                        else
                        {
                            outrec_.Text[0] = (dm_["X_NENBUN"].I - 30).ToString();
                        }
                        break;
                    // Era name matches the year rule: 平成 up to 30, 令和 above 31, and for 31 PRINT28
                    // decides.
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

                switch (outrec_.FieldName.要素３)
                {
                    case "107":
                        // Field 107 is delegated to the inherited InjiHantei_Muko with the current
                        // DataManager.
                        InjiHantei_Muko(ref outrec_, dm_);
                        break;
                    case "15":
                        System.Drawing.Font tmpFont;

                        // The Row and the Cell with MaxInt 34 exist only to call
                        // LimitInputCheckStr. If the call returns the text unchanged the font size
                        // is 3, otherwise 2.5.
                        Hand.Fendevio.Lambda.Controls.Row tmpRow = new Hand.Fendevio.Lambda.Controls.Row();
                        Hand.Fendevio.Lambda.Controls.Cell tmpCell = new Hand.Fendevio.Lambda.Controls.Cell();
                        tmpCell.MaxInt = 34;
                        float size = (outrec_.Text[0] == tmpRow.LimitInputCheckStr(tmpCell, outrec_.Text[0]) ? 3f : 2.5f);

                        // The new Font copies the family, style, unit, GDI charset and vertical
                        // flag from the current font, so only the size changes.
                        tmpFont = new System.Drawing.Font(outrec_.Font.FontFamily, size, outrec_.Font.Style, outrec_.Font.Unit, outrec_.Font.GdiCharSet, outrec_.Font.GdiVerticalFont);
                        outrec_.Font = tmpFont;
                        break;
                    default:
                        break;
                }
            }

            /// <summary>
            /// （報酬調書）0円出力項目
            /// </summary>
            /// <param name="fieldname_"></param>
            /// <param name="dm_"></param>
            /// <param name="recno_"></param>
            /// <returns></returns>
            bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
            {
                // Returns true only for 要素３ values 117, 127, 137, 147, 157 and 167 whose amount
                // column is nonzero. The second character picks the column, so "137" reads C135
                // from DataRows[要素１ - 1][recno_]. A zero amount returns false, and every other
                // field returns false at once.
                switch (fieldname_.要素３)
                {
                    case "117":
                    case "127":
                    case "137":
                    case "147":
                    case "157":
                    case "167":
                        if ((decimal)DataRows[int.Parse(fieldname_.要素１) - 1][recno_]
                            [string.Format("C1{0}5", fieldname_.要素３.Substring(1, 1))] == 0)
                        {
                            return false;
                        }
                        break;
                    default:
                        return false;
                }
                return true;
            }
            /// <summary>
            /// （報酬調書）印刷色
            /// </summary>
            /// <param name="outrec_"></param>
            private void Inji(ref OutRecClass outrec_)
            {
                // Red is set only when the field has text: C107 with suffixes 1 to 4, and C101
                // only with suffixes 1 and 3.
                switch (outrec_.FieldName.ToString())
                {
                    case "HOUSYU_D_1_C107":
                    case "HOUSYU_D_2_C107":
                    case "HOUSYU_D_3_C107":
                    case "HOUSYU_D_4_C107":
                    case "HOUSYU_D_1_C101":
                    case "HOUSYU_D_3_C101":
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

                // p says whether the field prints unchanged. With Hitokumi 0, PRINT15 is compared
                // against a limit chosen by the set size in the rule: 3 for 2 per set, 2 for 3 per
                // set, 1 for 4 per set, and 4 when none is named. For example, PRINT15 = 1 on a
                // 4-per-set field gives p false.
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

                // When p is true nothing changes. Otherwise the first matching rule wins: a 支払受者
                // field with PRINT21 = 1 and 13 characters once half- and full-width spaces are
                // removed is shown; a 支払者 field with PRINT22 = 1 is shown; PRINT18 = 0 hides the
                // field; otherwise its digits are masked.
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
                        // The pattern matches only ASCII 0-9, so each such digit becomes "*" and
                        // full-width digits are kept.
                        outrec_.Text[0] = System.Text.RegularExpressions.Regex.Replace(outrec_.Text[0], "[0-9]", "*");
                    }
                }
            }
        }
    }
}
