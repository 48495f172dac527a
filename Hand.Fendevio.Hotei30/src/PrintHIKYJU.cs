/*
 * Builds the draw objects for the HIKYJU1 form. PrintHIKYJU turns a selection (one view index, a
 * bool mask, or lists handed to TeiseiControlClass) into DrawHIKYJU instances added to
 * drawClasses. Each DrawHIKYJU loads up to four record arrays into DataRows, one per slot, and
 * hooks three callbacks into the base draw class. JyokenPrint rewrites field text and font, Zero
 * answers the print-condition check, and Inji colors some fields red. These callbacks index
 * DataRows by the slot number in FieldName.要素１, so a SetViewIndex overload must run before
 * drawing. onMyNumberPrintIsPrintSetting decides per field whether the number is printed, hidden
 * or has its digits masked.
 */
using System;
using System.Collections.Generic;

using System.Data;
using System.Drawing;
using System.Text.RegularExpressions;
using Infragistics.Win.UltraWinGrid;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Hand;

using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;
using Hand.Fendevio.Lambda.Controls;
using Hand.Fendevio.Hotei30;

namespace Hand.Fendevio.Hotei30
{
    class PrintHIKYJU : ShiharaiTyusyuPrintClass
    {
        public PrintHIKYJU(string id_, DataManager dm_)
            : base(id_, dm_)
        {            
        }

        public PrintHIKYJU(string id_, DataManager dm_, bool PreviewFlg_)
            : base(id_, dm_, PreviewFlg_)
        {            
        }

        public override void SetSelectedItems(int item_)
        {

            // Single-record print. This is the only overload that passes previewFlg on to the
            // draw class.
            DrawHIKYJU drawHIKYJU = new DrawHIKYJU(this.ID, "HoteiPrn30.dll", this.DataManager, previewFlg);
            // Setting ViewIndex runs SetViewIndex, which fills all four DataRows slots with the
            // rows whose VIEWIDX equals item_.
            drawHIKYJU.ViewIndex = item_;
            this.drawClasses.Add(drawHIKYJU);
        }

        public override void SetSelectedItems(bool[] items_)
        {
            // An empty mask does not print nothing: it falls back to one draw class bound to
            // VIEWIDX 1.
            if (items_.Length > 0)
            {

                // GetPrintData reduces HIKYJU1 to the rows picked by the mask, and the loop then
                // creates one draw class per pass over that table.
                DataTable swaps = ShiharaiTyosyoDrawClass.GetPrintData(items_, this.DataManager.T.Tables["HIKYJU1"]);
                for (int i = 0; i < swaps.Rows.Count; i++)
                {
                    DrawHIKYJU drawHIKYJU = new DrawHIKYJU(this.ID, "HoteiPrn30.dll", this.DataManager);
                    // i is passed by ref, so SetDrawClass can advance the loop counter and let one
                    // draw class take several rows of swaps; the loop's own i++ still runs after
                    // it.
                    this.drawClasses.Add(ShiharaiTyosyoDrawClass.SetDrawClass(drawHIKYJU, swaps, ref i));
                }
            }
            else
            {
                DrawHIKYJU drawHIKYJU = new DrawHIKYJU(this.ID, "HoteiPrn30.dll", this.DataManager);
                drawHIKYJU.ViewIndex = 1;
                this.drawClasses.Add(drawHIKYJU);

            }
        }

        public override void SetSelectedItems(List<bool> SelectItems_, List<int> ViewIdx_, List<string> TargetTeisei_)
        {
            // List-based selections are delegated wholly to TeiseiControlClass, which is given
            // this class's drawClasses list and DataManager along with the selection lists.
            TeiseiControlClass.SetSelectedItems(this.ID, SelectItems_, ViewIdx_, TargetTeisei_, this.DataManager, this.drawClasses);
        }
        
        
        #region DrawHIKYJU

        /// <summary>
        /// DrawHIKYJUクラス
        /// </summary>
        public class DrawHIKYJU : ShiharaiTyosyoDrawClass
        {
            /// <summary>
            /// 表示する№を設定するプロパティ
            /// </summary>
            public int ViewIndex
            {
                // Write-only: there is no getter, so the chosen index is kept only in the DataRows
                // it produces.
                set 
                {
                    this.SetViewIndex(value);
                }
            }


            /// <summary>
            /// DrawHIKYJUコンストラクタ
            /// </summary>
            /// <param name="id_">業務メニューID</param>
            /// <param name="printdll_">実行中のDLL名</param>
            /// <param name="dm_">DataManager</param>
            public DrawHIKYJU(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                //判定要素を出力設定用のデリゲートを結合(+=)する
                this.onJudgeJyoken += new DrawClass.judgeJyoken(this.JyokenPrint);
                //印字条件チェック用のデリゲートを結合(+=)する
                this.onJyokenZero += new DrawClass.JyokenZero(this.Zero);
                //印字色の判定設定用のデリゲートを結合(+=)する
                this.onInjiColor += new DrawClass.InjiColor(this.Inji);
            }

            /// <summary>
            /// DrawHIKYJUコンストラクタ
            /// </summary>
            /// <param name="id_">業務メニューID</param>
            /// <param name="printdll_">実行中のDLL名</param>
            /// <param name="dm_">DataManager</param>
            /// <param name="PreviewFlg_">プレビューを表示するかを示すフラグ</param>
            public DrawHIKYJU(string id_, string printdll_, DataManager dm_, bool PreviewFlg_)
                : base(id_, printdll_, dm_, PreviewFlg_)
            {
                //判定要素を出力設定用のデリゲートを結合(+=)する
                this.onJudgeJyoken += new DrawClass.judgeJyoken(this.JyokenPrint);
                //印字条件チェック用のデリゲートを結合(+=)する
                this.onJyokenZero += new DrawClass.JyokenZero(this.Zero);
                //印字色の判定設定用のデリゲートを結合(+=)する
                this.onInjiColor += new DrawClass.InjiColor(this.Inji);
            }

            /// <summary>
            /// 表示するレコードのviewidxを設定する
            /// </summary>
            /// <param name="value_">viewidxの値</param>
            public void SetViewIndex(int value_)
            {
                // The record count only gates MaxPageNo; with no HIKYJU1 rows, MaxPageNo keeps
                // whatever value the base class holds.
                int count = PrintUtility.RecordCount(this.DataManager.T.Tables["HIKYJU1"], string.Empty);

                if (this.DataManager != null && count > 0)
                {
                    this.MaxPageNo = 1;
                }

                // Four slots, one per copy position; JyokenPrint and Zero reach them with
                // FieldName.要素１ minus one.
                this.DataRows = new DataRow[4][];

                this.DataRows[0] = this.DataManager.T.Tables["HIKYJU1"].Select("VIEWIDX = " + value_.ToString(), "VIEWIDX");
                // All four slots share one array instance, so whichever slot a field names (要素１
                // from 1 to 4) it reads the same record; a VIEWIDX with no match leaves every slot
                // empty.
                this.DataRows[1] = this.DataRows[0];
                this.DataRows[2] = this.DataRows[0];
                this.DataRows[3] = this.DataRows[0];
            }

            /// <summary>
            /// 表示するレコードのViewidxを設定するメソッド
            /// </summary>
            /// <param name="ViewIdx_">Viewidx-Array</param>
            /// <param name="IsTeisei_">procs-Array</param>
            public void SetViewIndex(int[] ViewIdx_, bool[] IsTeisei_)
            {
                DataRow[] dr = null;
                int viewidx_ = 0;
                int count = PrintUtility.RecordCount(this.DataManager.T.Tables["HIKYJU1"], string.Empty);

                if (this.DataManager != null && count > 0)
                {
                    this.MaxPageNo = 1;
                }

                // Slots past ViewIdx_.Length stay null, and ViewIdx_ may hold at most four
                // entries, with IsTeisei_ at least as long as ViewIdx_.
                this.DataRows = new DataRow[4][];

                for (int i = 0; i < ViewIdx_.Length; i++)
                {
                    viewidx_ = ViewIdx_[i];
                    dr = this.DataManager.T.Tables["HIKYJU1"].Select("VIEWIDX = " + viewidx_.ToString(), "VIEWIDX");

                    if (IsTeisei_[i])
                    {
                        // For a flagged entry the selected array is replaced by what SET_HIKYJU1
                        // builds from the first matching row, so a flagged VIEWIDX needs at least
                        // one match in HIKYJU1.
                        dr = TeiseiControlClass.SET_HIKYJU1((DB.HIKYJU1Row)dr[0], viewidx_);
                    }
                    this.DataRows[i] = dr;

                    // Slot 0 sets no flag; slots 1 to 3 set IsPreview2 to IsPreview4, true exactly
                    // when that slot's view index is -1. For example ViewIdx_ {5, -1, 7} sets
                    // IsPreview2 true, IsPreview3 false, and leaves IsPreview4 untouched.
                    switch (i)
                    {
                        case 1:
                            IsPreview2 = (viewidx_ == -1);
                            break;
                        case 2:
                            IsPreview3 = (viewidx_ == -1);
                            break;
                        case 3:
                            IsPreview4 = (viewidx_ == -1);
                            break;
                        default:
                            break;
                    }
                }
            }

            /// <summary>
            /// 判定要素を出力設定用のデリゲートに登録するメソッド
            /// </summary>
            /// <param name="outrec_">帳票定義体クラス</param>
            /// <param name="dm_">DataManager</param>
            /// <param name="recno_">dtindex0</param>
            void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                switch (outrec_.FieldName.ToString())
                {
                    case "X_NENBUN":
                        // Up to 30 the year prints as stored; above 31 it drops by 30, so 33
                        // prints 3. At exactly 31 PRINT28 decides: 0 keeps 31, any other value
                        // prints 1.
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

                    case "PRINT_WAREKI":
                        // Uses the same thresholds as X_NENBUN so era name and year agree: 31 with
                        // PRINT28 non-zero gives 令和 with year 1, 31 with PRINT28 0 gives 平成 with
                        // year 31.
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
                }

                // This second switch keys on 要素３ and runs for every field, after any rewrite done
                // by the first switch.
                switch (outrec_.FieldName.要素３)
                {
                    case "23":
                    case "33":
                    case "43":
                    case "53":
                        // Only fields marked 実体なし change: the text becomes 内 when column C plus
                        // the first digit of 要素３ plus 4 is non-zero in the slot's record, else
                        // empty. For example 要素１ 2 and 要素３ 33 read DataRows[1][recno_]["C34"]; the
                        // unboxing cast needs that value to be a decimal, not DBNull.
                        if (outrec_.Jyoken.実体なし)
                        {
                            outrec_.Text[0] = (((decimal)(this.DataRows[int.Parse(outrec_.FieldName.要素１) - 1][recno_]["C" + outrec_.FieldName.要素３.Substring(0, 1) + 4]) != 0) ? "内" : "");
                        }
                        break;

                    //支払調書番号
                    case "20":
                        // outrec_ is passed by ref, so the base method InjiHantei_Muko can change
                        // it in place.
                        InjiHantei_Muko(ref outrec_, dm_);                        
                        break;

                    case "15":
                        Row paraclass = new Row();
                        Cell paracell = new Cell();

                        // When LimitInputCheckStr, given a MaxInt of 36, returns the text
                        // unchanged, size 2.8 is used, otherwise 2.5. Only the size changes;
                        // family, style, unit, charset and vertical flag are copied from the
                        // current font.
                        paracell.MaxInt = 36;

                        if (outrec_.Text[0] == paraclass.LimitInputCheckStr(paracell, outrec_.Text[0]))
                        {
                            outrec_.Font = new System.Drawing.Font(outrec_.Font.FontFamily, 2.8f, outrec_.Font.Style, outrec_.Font.Unit, outrec_.Font.GdiCharSet, outrec_.Font.GdiVerticalFont);
                        }
                        else
                        {
                            outrec_.Font = new System.Drawing.Font(outrec_.Font.FontFamily, 2.5f, outrec_.Font.Style, outrec_.Font.Unit, outrec_.Font.GdiCharSet, outrec_.Font.GdiVerticalFont);
                        }
                        break;

                    case "74":
                    case "79":
                        // Fields with 要素３ 74 or 79 have their text replaced by what
                        // Utility.GengoFromShort returns for it.
                        outrec_.Text[0] = Utility.GengoFromShort(outrec_.Text[0]);                        
                        break;

                    default:
                        break;
                }
            }
                        
            /// <summary>
            /// 印字条件チェック用のデリゲートに登録するメソッド
            /// </summary>
            /// <param name="fieldname_">FieldNameClass</param>
            /// <param name="dm_">DataManager</param>
            /// <param name="recno_">dtindex0</param>
            /// <returns></returns>
            bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
            {
                // Returns true only for 要素３ 26, 36, 46 or 56 when the matching C?5 column of the
                // slot's record is non-zero. For example 要素１ 3 with 要素３ 46 tests
                // DataRows[2][recno_]["C45"]; every other field returns false.
                switch (fieldname_.要素３)
                {                    
                    case "26":
                    case "36":
                    case "46":
                    case "56":
                        if ((decimal)(this.DataRows[int.Parse(fieldname_.要素１) - 1][recno_]["C" + fieldname_.要素３.Substring(0, 1) + 5]) != 0)
                        {
                             return true;
                        } 
                        break;
                                                
                    default:
                        break;
                }

                return false;
            }

            /// <summary>
            /// 印字色を変更するデリゲートその１に登録するメソッド
            /// </summary>
            /// <param name="outrec_">OutRecClass</param>
            void Inji(ref OutRecClass outrec_)
            {
                // C20 in all four slots and C18 in slots 1 and 3 turn red when they carry any
                // text; empty text keeps the color already set.
                switch (outrec_.FieldName.ToString())
                {
                    case "HIKYJU_D_1_C20":
                    case "HIKYJU_D_2_C20":
                    case "HIKYJU_D_3_C20":
                    case "HIKYJU_D_4_C20":
                    case "HIKYJU_D_1_C18":
                    case "HIKYJU_D_3_C18":
                        if (outrec_.Text[0] != "")
                        {
                            outrec_.Color = Color.Red;
                        }

                        break;

                    default: break;
                }
            }

            //マイナンバー印刷範囲チェック
            protected override void onMyNumberPrintIsPrintSetting(ref OutRecClass outrec_, string str_, int recno_)
            {
                // b true means the counter is under its limit, and the field is then left as the
                // base class set it.
                bool b = true;

                //人組
                if (ConfigManager.GetInstance().Setting.HoteiSetting.PrintOption.Hitokumi == 0)
                {
                    // With Hitokumi 0 the PRINT15 limit falls as the set grows: ２枚１組 below 3, ３枚１組
                    // below 2, ４枚１組 below 1, any other field below 4. For example a ３枚１組 field
                    // with PRINT15 at 2 gives b false.
                    if (outrec_.Jyoken.個別判定要素.IndexOf("２枚１組") != -1)
                        b = this.DataManager[HoteiUtility.PRINT15].I < 3;
                    else if (outrec_.Jyoken.個別判定要素.IndexOf("３枚１組") != -1)
                        b = this.DataManager[HoteiUtility.PRINT15].I < 2;
                    else if (outrec_.Jyoken.個別判定要素.IndexOf("４枚１組") != -1)
                        b = this.DataManager[HoteiUtility.PRINT15].I < 1;
                    else
                        b = this.DataManager[HoteiUtility.PRINT15].I < 4;
                }

                //人
                else if (ConfigManager.GetInstance().Setting.HoteiSetting.PrintOption.Hitokumi == 1)
                {
                    // With Hitokumi 1, ２枚１組 and ４枚１組 fields allow PRINT16 below 1 and other fields
                    // below 2; any other Hitokumi value tests PRINT17 below 1 for every field.
                    if (outrec_.Jyoken.個別判定要素.IndexOf("２枚１組") != -1 || outrec_.Jyoken.個別判定要素.IndexOf("４枚１組") != -1)
                        b = this.DataManager[HoteiUtility.PRINT16].I < 1;
                    else
                        b = this.DataManager[HoteiUtility.PRINT16].I < 2;
                }

                //組
                else
                    b = this.DataManager[HoteiUtility.PRINT17].I < 1;

                if (!b)
                {
                    // Over the limit, a 支払受者 field still prints when PRINT21 is 1 and its text,
                    // stripped of half- and full-width spaces, is exactly 13 characters; a 支払者
                    // field prints when PRINT22 is 1. 支払者 is not a substring of 支払受者, so the two
                    // tests never match the same marker.
                    if (this.DataManager[HoteiUtility.PRINT21].I == 1 && outrec_.Jyoken.個別判定要素.IndexOf("支払受者") != -1 && outrec_.Text[0].Replace(" ", "").Replace("　", "").Length == 13)
                        outrec_.IsPrint = true;
                    else if (this.DataManager[HoteiUtility.PRINT22].I == 1 && outrec_.Jyoken.個別判定要素.IndexOf("支払者") != -1)
                        outrec_.IsPrint = true;

                    else
                    {
                        // Otherwise PRINT18 0 hides the field; any other value keeps it but
                        // replaces each ASCII digit with *, so 1234 5678 prints as **** **** while
                        // full-width digits are left as they are.
                        if (this.DataManager[HoteiUtility.PRINT18].I == 0)
                            outrec_.IsPrint = false;
                        else
                            outrec_.Text[0] = Regex.Replace(outrec_.Text[0], "[0-9]", "*");
                    }
                }
            }
        }
        #endregion
    }
}
