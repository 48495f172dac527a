/*
 * Builds the draw objects for the YZRIUK1 form, in the same way as the HIKYJU1 printer.
 * PrintYZRIUK turns a view index, a bool mask or list selections into DrawYZRIUK instances in
 * drawClasses. Each DrawYZRIUK fills four DataRows slots and registers two callbacks: JyokenPrint
 * adjusts text, font size and stretch, and Inji colors some fields red. Unlike HIKYJU, no Zero
 * callback is registered, so the print-condition hook is left to the base class.
 * onMyNumberPrintIsPrintSetting applies the same count limits and PRINT21, PRINT22 and PRINT18
 * rules to number fields.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Data;
using System.Drawing;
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
    class PrintYZRIUK : ShiharaiTyusyuPrintClass
    {
        public PrintYZRIUK(string id_, DataManager dm_)
            : base(id_, dm_)
        {
        }

        public PrintYZRIUK(string id_, DataManager dm_, bool PreviewFlg_)
            : base(id_, dm_, PreviewFlg_)
        {
        }

        public override void SetSelectedItems(int item_)
        {

            // Single-record print. This is the only overload that passes previewFlg on to the
            // draw class.
            DrawYZRIUK drawYZRIUK = new DrawYZRIUK(this.ID, "HoteiPrn30.dll", this.DataManager, previewFlg);
            // The setter runs SetViewIndex, loading every slot with the YZRIUK1 rows whose VIEWIDX
            // equals item_.
            drawYZRIUK.ViewIndex = item_;
            this.drawClasses.Add(drawYZRIUK);

        }

        public override void SetSelectedItems(bool[] items_)
        {
            // An empty mask still yields one draw class, bound to VIEWIDX 1.
            if (items_.Length > 0)
            {

                // Only rows selected by the mask end up in swaps; one draw class is made per loop
                // pass.
                DataTable swaps = ShiharaiTyosyoDrawClass.GetPrintData(items_, this.DataManager.T.Tables["YZRIUK1"]);
                for (int i = 0; i < swaps.Rows.Count; i++)
                {
                    DrawYZRIUK drawYZRIUK = new DrawYZRIUK(this.ID, "HoteiPrn30.dll", this.DataManager);
                    // Because i goes by ref, SetDrawClass can move the counter forward so a single
                    // draw class covers several rows before the loop's i++.
                    this.drawClasses.Add(ShiharaiTyosyoDrawClass.SetDrawClass(drawYZRIUK, swaps, ref i));
                }
            }
            else
            {
                DrawYZRIUK drawYZRIUK = new DrawYZRIUK(this.ID, "HoteiPrn30.dll", this.DataManager);
                drawYZRIUK.ViewIndex = 1;
                this.drawClasses.Add(drawYZRIUK);

            }
        }

        public override void SetSelectedItems(List<bool> SelectItems_, List<int> ViewIdx_, List<string> TargetTeisei_)
        {
            // The list form hands selection, view indexes, targets, DataManager and drawClasses to
            // TeiseiControlClass.
            TeiseiControlClass.SetSelectedItems(this.ID, SelectItems_, ViewIdx_, TargetTeisei_, this.DataManager, this.drawClasses);
        }


        #region DrawYZRIUK


        /// <summary>
        /// DrawYZRIUKクラス
        /// </summary>
        public class DrawYZRIUK : ShiharaiTyosyoDrawClass
        {
            /// <summary>
            /// 表示する№を設定するプロパティ
            /// </summary>
            public int ViewIndex
            {
                // No getter exists; the index lives on only through the DataRows that SetViewIndex
                // builds.
                set
                {
                    this.SetViewIndex(value);
                }
            }

            /// <summary>
            /// DrawYZRIUKコンストラクタ
            /// </summary>
            /// <param name="id_">業務メニューID</param>
            /// <param name="printdll_">実行中のDLL名</param>
            /// <param name="dm_">DataManager</param>
            public DrawYZRIUK(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                //判定要素を出力設定用のデリゲートを結合(+=)する
                this.onJudgeJyoken += new DrawClass.judgeJyoken(this.JyokenPrint);
                //印字色の判定設定用のデリゲートを結合(+=)する
                this.onInjiColor += new DrawClass.InjiColor(this.Inji);
            }

            /// <summary>
            /// DrawYZRIUKコンストラクタ
            /// </summary>
            /// <param name="id_">業務メニューID</param>
            /// <param name="printdll_">実行中のDLL名</param>
            /// <param name="dm_">DataManager</param>
            /// <param name="PreviewFlg_">プレビューを表示するかを示すフラグ</param>
            public DrawYZRIUK(string id_, string printdll_, DataManager dm_, bool PreviewFlg_)
                : base(id_, printdll_, dm_, PreviewFlg_)
            {
                //判定要素を出力設定用のデリゲートを結合(+=)する
                this.onJudgeJyoken += new DrawClass.judgeJyoken(this.JyokenPrint);
                //印字色の判定設定用のデリゲートを結合(+=)する
                this.onInjiColor += new DrawClass.InjiColor(this.Inji);
            }
            /// <summary>
            /// 表示するレコードのviewidxを設定する
            /// </summary>
            /// <param name="value_">viewidxの値</param>
            public void SetViewIndex(int value_)
            {

                // MaxPageNo is set to 1 only when YZRIUK1 has rows; otherwise the base value
                // stays.
                int count = PrintUtility.RecordCount(this.DataManager.T.Tables["YZRIUK1"], string.Empty);

                if (this.DataManager != null && count > 0)
                {
                    this.MaxPageNo = 1;
                }

                this.DataRows = new DataRow[4][];

                this.DataRows[0] = this.DataManager.T.Tables["YZRIUK1"].Select("VIEWIDX = " + value_.ToString(), "VIEWIDX");
                // Every slot refers to the same array, so a field in any of the four positions
                // prints the same record; an unmatched VIEWIDX gives empty arrays in all slots.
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
                int count = PrintUtility.RecordCount(this.DataManager.T.Tables["YZRIUK1"], string.Empty);

                if (this.DataManager != null && count > 0)
                {
                    this.MaxPageNo = 1;
                }

                // Slots not reached by the loop remain null; ViewIdx_ can have at most four
                // entries and IsTeisei_ must cover each of them.
                this.DataRows = new DataRow[4][];

                for (int i = 0; i < ViewIdx_.Length; i++)
                {
                    viewidx_ = ViewIdx_[i];
                    dr = this.DataManager.T.Tables["YZRIUK1"].Select("VIEWIDX = " + viewidx_.ToString(), "VIEWIDX");

                    if (IsTeisei_[i])
                    {
                        // A flagged entry swaps the selected rows for what SET_YZRIUK1 builds from
                        // the first match, which requires at least one match.
                        dr = TeiseiControlClass.SET_YZRIUK1((DB.YZRIUK1Row)dr[0], viewidx_);
                    }
                    this.DataRows[i] = dr;

                    // IsPreview2 to IsPreview4 follow slots 1 to 3 and become true exactly when
                    // that slot's index is -1; slot 0 sets nothing.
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
                    case "YZRIUK_D_1_C15":
                    case "YZRIUK_D_2_C15":
                    case "YZRIUK_D_3_C15":
                    case "YZRIUK_D_4_C15":
                        Row paraclass = new Row();
                        Cell paracell = new Cell();

                        paracell.MaxInt = 34;

                        // C15 in all four slots is checked with a MaxInt of 34: when
                        // LimitInputCheckStr returns the text unchanged the field uses size 3 with
                        // stretch 1, otherwise size 2.3 with stretch 1.2.
                        if (outrec_.Text[0] == paraclass.LimitInputCheckStr(paracell, outrec_.Text[0]))
                        {
                            outrec_.Font = new System.Drawing.Font(outrec_.Font.FontFamily, 3f, outrec_.Font.Style, outrec_.Font.Unit, outrec_.Font.GdiCharSet, outrec_.Font.GdiVerticalFont);
                            outrec_.Stretch =1f;
                        }
                        else
                        {
                            outrec_.Font = new System.Drawing.Font(outrec_.Font.FontFamily, 2.3f, outrec_.Font.Style, outrec_.Font.Unit, outrec_.Font.GdiCharSet, outrec_.Font.GdiVerticalFont);
                            outrec_.Stretch =1.2f;
                        }
                        break;

                    case "X_NENBUN":
                        // Year 30 or less prints as stored, 32 and above prints minus 30 (e.g. 34
                        // gives 4), and 31 prints 31 when PRINT28 is 0, else 1.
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
                        // Keeps the era name in step with X_NENBUN: 平成 up to 30, 令和 from 32, and
                        // for 31 the choice follows PRINT28.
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

                //支払調書番号
                if (outrec_.FieldName.要素３ == "19")
                {
                    InjiHantei_Muko(ref outrec_, dm_);
                }

            }

            /// <summary>
            /// 印字色を変更するデリゲートその１に登録するメソッド
            /// </summary>
            /// <param name="outrec_">OutRecClass</param>
            void Inji(ref OutRecClass outrec_)
            {
                // C19 in every slot and C17 in slots 1 and 3 are drawn in red whenever their text
                // is not empty.
                switch (outrec_.FieldName.ToString())
                {
                    case "YZRIUK_D_1_C19":
                    case "YZRIUK_D_2_C19":
                    case "YZRIUK_D_3_C19":
                    case "YZRIUK_D_4_C19":
                    case "YZRIUK_D_1_C17":
                    case "YZRIUK_D_3_C17":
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
                // Stays true when the relevant counter is under its limit, in which case the field
                // is not touched here.
                bool b = true;

                //人組
                if (ConfigManager.GetInstance().Setting.HoteiSetting.PrintOption.Hitokumi == 0)
                {
                    // Hitokumi 0 tests PRINT15: below 3 for ２枚１組, below 2 for ３枚１組, below 1 for
                    // ４枚１組, below 4 otherwise; e.g. a ２枚１組 field with PRINT15 at 3 fails.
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
                    // Hitokumi 1 tests PRINT16 below 1 for ２枚１組 or ４枚１組 and below 2 otherwise;
                    // every other Hitokumi value tests PRINT17 below 1.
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
                    // Past the limit, a 支払受者 field prints if PRINT21 is 1 and its text without
                    // half- or full-width spaces has 13 characters; a 支払者 field prints if PRINT22
                    // is 1.
                    if (this.DataManager[HoteiUtility.PRINT21].I == 1 && outrec_.Jyoken.個別判定要素.IndexOf("支払受者") != -1 && outrec_.Text[0].Replace(" ", "").Replace("　", "").Length == 13)
                        outrec_.IsPrint = true;
                    else if (this.DataManager[HoteiUtility.PRINT22].I == 1 && outrec_.Jyoken.個別判定要素.IndexOf("支払者") != -1)
                        outrec_.IsPrint = true;

                    else
                    {
                        // In all remaining cases PRINT18 0 suppresses the field, and any other
                        // value masks ASCII digits with *, turning 12 34 into ** **.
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
