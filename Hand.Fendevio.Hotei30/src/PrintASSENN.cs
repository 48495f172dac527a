/*
 * Builds print jobs for the ASSENN1 table. The outer class turns a single view index, a selection
 * array or selection lists into DrawASSENN objects and adds them to drawClasses, each bound to
 * "HoteiPrn30.dll". Each DrawASSENN selects ASSENN1 rows by VIEWIDX into four DataRows slots. Its
 * constructors hook two handlers onto base events: JyokenPrint rewrites or hides field text and
 * sets font size, and Inji colours fields red. The MyNumber override hides or masks fields based
 * on the configured grouping mode and the DataManager print settings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text.RegularExpressions;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Controls;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hotei30
{
    class PrintASSENN : ShiharaiTyusyuPrintClass
    {
        /// <summary>
        /// 支払通知書印刷クラス
        /// </summary>
        /// <param name="id_"></param>
        /// <param name="dm_"></param>
        public PrintASSENN(string id_, DataManager dm_)
            : base(id_, dm_)
        { }
        /// <summary>
        /// 印刷画面プレビューあり
        /// </summary>
        /// <param name="id_">ＩＤ</param>
        /// <param name="dm_">データマネージャ</param>
        /// <param name="PreviewFlg_">プレビューフラグ</param>
        public PrintASSENN(string id_, DataManager dm_, bool PreviewFlg_)
            : base(id_, dm_, PreviewFlg_)
        { }
        /// <summary>
        /// 個別プリント用
        /// </summary>
        /// <param name="item_"></param>
        public override void SetSelectedItems(int item_)
        {
            // The single-item path is the one that passes this.previewFlg; the bool[] overload
            // below uses the constructor without a preview argument.
            DrawASSENN wAss1 = new DrawASSENN(base.ID, "HoteiPrn30.dll", base.DataManager, this.previewFlg);
            // Assigning ViewIndex runs SetViewIndex, which selects the ASSENN1 rows whose VIEWIDX
            // equals item_.
            wAss1.ViewIndex = item_;
            this.drawClasses.Add(wAss1);
        }
        /// <summary>
        /// 一括プリント用（bool型の配列）
        /// </summary>
        /// <param name="items_"></param>
        public override void SetSelectedItems(bool[] items_)
        {
            if (items_.Length > 0)
            {
                // The rows to print come from the selection flags together with ASSENN1; each one
                // becomes the source of a draw object.
                DataTable dt = ShiharaiTyosyoDrawClass.GetPrintData(items_, base.DataManager.T.Tables["ASSENN1"]);
                int i = 0;
                for (i = 0; i < dt.Rows.Count; i++)
                {
                    DrawASSENN wAss1 = new DrawASSENN(base.ID, "HoteiPrn30.dll", base.DataManager);
                    // i is passed by ref, so SetDrawClass can move it forward past the rows it
                    // consumes, and the loop's i++ then continues from there.
                    this.drawClasses.Add(ShiharaiTyosyoDrawClass.SetDrawClass(wAss1, dt, ref i));
                }
            }
            else
            {
                // An empty flag array still produces one draw object, fixed to VIEWIDX 1.
                DrawASSENN wAss1 = new DrawASSENN(base.ID, "HoteiPrn30.dll", base.DataManager);
                wAss1.ViewIndex = 1;
                this.drawClasses.Add(wAss1);
            }
        }
        /// <summary>
        /// 一括プリント用
        /// </summary>
        /// <param name="SelectItems_"></param>
        /// <param name="ViewIdx_"></param>
        /// <param name="TargetTeisei_"></param>
        public override void SetSelectedItems(List<bool> SelectItems_, List<int> ViewIdx_, List<string> TargetTeisei_)
        {
            // The helper adds the draw objects to drawClasses itself, so this overload adds
            // nothing directly.
            TeiseiControlClass.SetSelectedItems(base.ID, SelectItems_, ViewIdx_, TargetTeisei_, this.DataManager, this.drawClasses);
        }


        #region クラス DrawASSENN
        /// <summary>
        /// 印刷支払通知書クラス
        /// </summary>
        public class DrawASSENN : ShiharaiTyosyoDrawClass
        {
            /// <summary>
            /// ビューインデックス
            /// </summary>
            public int ViewIndex
            {
                // Write-only: there is no getter, and setting it reloads DataRows.
                set { this.SetViewIndex(value); }
            }
            public DrawASSENN(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                // Both constructors attach the same two handlers; a constructor that left them out
                // would print fields without the era, size and colour rules below.
                this.onJudgeJyoken += new DrawClass.judgeJyoken(JyokenPrint);
                base.onInjiColor += new DrawClass.InjiColor(Inji);
            }

            /// <summary>
            /// プレビューあり
            /// </summary>
            /// <param name="id_">ＩＤ</param>
            /// <param name="printdll_">印刷ＤＬＬ</param>
            /// <param name="dm_">データマネージャ</param>
            /// <param name="PreviewFlg_">True:プレビューを行う / False</param>
            public DrawASSENN(string id_, string printdll_, DataManager dm_, bool PreviewFlg_)
                : base(id_, printdll_, dm_, PreviewFlg_)
            {
                this.onJudgeJyoken += new DrawClass.judgeJyoken(JyokenPrint);
                base.onInjiColor += new DrawClass.InjiColor(Inji);
            }
            /// <summary>
            /// ビューインデックスを設定
            /// </summary>
            /// <param name="value_"></param>
            public void SetViewIndex(int value_)
            {
                // MaxPageNo is set to 1 only when ASSENN1 has at least one record; otherwise the
                // base value stays.
                int w = PrintUtility.RecordCount(base.DataManager.T.Tables["ASSENN1"], string.Empty);
                if (base.DataManager != null && w > 0)
                    base.MaxPageNo = 1;

                base.DataRows = new DataRow[4][];
                // The filter is built by concatenation, e.g. value_ 5 gives "VIEWIDX = 5", with
                // results sorted by VIEWIDX; all four slots then reference this same array.
                base.DataRows[0] = base.DataManager.T.Tables["ASSENN1"].Select("VIEWIDX = " + value_.ToString(), "VIEWIDX");
                base.DataRows[1] = base.DataRows[0];
                base.DataRows[2] = base.DataRows[0];
                base.DataRows[3] = base.DataRows[0];
            }
            /// <summary>
            /// ビューインデックスを設定
            /// </summary>
            /// <param name="value_"></param>
            public void SetViewIndex(int[] ViewIdx_, bool[] IsTeisei_)
            {
                DataRow[] rows = null;
                int idx = 0;

                int w = PrintUtility.RecordCount(base.DataManager.T.Tables["ASSENN1"], string.Empty);
                if (base.DataManager != null && w > 0)
                    base.MaxPageNo = 1;

                base.DataRows = new DataRow[4][];

                // DataRows has four slots, so ViewIdx_ may hold at most four entries, and
                // IsTeisei_ must be at least as long as ViewIdx_.
                for (int i = 0; i < ViewIdx_.Length; i++)
                {
                    idx = ViewIdx_[i];

                    rows = base.DataManager.T.Tables["ASSENN1"].Select("VIEWIDX = " + idx.ToString(), "VIEWIDX");
                    if (IsTeisei_[i])
                    {
                        // For a correction entry the first matched row is cast and replaced by the
                        // array SET_ASSENN1 returns; rows[0] needs at least one match for that
                        // index.
                        rows = TeiseiControlClass.SET_ASSENN1((DB.ASSENN1Row)rows[0], idx);
                    }
                    base.DataRows[i] = rows;
                    // Slot 0 sets no preview flag; for slots 1 to 3 the matching IsPreview flag
                    // becomes true exactly when the index is -1.
                    switch (i)
                    {
                        case 1:
                            this.IsPreview2 = (idx == -1);
                            break;
                        case 2:
                            this.IsPreview3 = (idx == -1);
                            break;
                        case 3:
                            this.IsPreview4 = (idx == -1);
                            break;
                    }
                }
            }
            #region プリント条件判定
            /// <summary>
            /// プリント条件判定
            /// </summary>
            /// <param name="outrec_"></param>
            /// <param name="dm_"></param>
            /// <param name="recno_"></param>
            private void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                switch (outrec_.FieldName.ToString())
                {
                    // The same C15 field in each of the four detail blocks gets the same sizing
                    // rule.
                    case "ASSENN_D_1_C15":
                    case "ASSENN_D_2_C15":
                    case "ASSENN_D_3_C15":
                    case "ASSENN_D_4_C15":
                        Row rowBase = new Hand.Fendevio.Lambda.Controls.Row();
                        Cell cell = new Cell();
                        cell.MaxInt = 34;
                        // If the limit check with MaxInt 34 leaves the text unchanged, it prints
                        // at 3.0 with stretch 1.0; otherwise it prints at 2.3 with a horizontal
                        // stretch of 1.2.
                        if (outrec_.Text[0] == rowBase.LimitInputCheckStr(cell, outrec_.Text[0]))
                        {
                            outrec_.Font = new Font(outrec_.Font.FontFamily, 3.0f, outrec_.Font.Style, outrec_.Font.Unit, outrec_.Font.GdiCharSet, outrec_.Font.GdiVerticalFont);
                            outrec_.Stretch = 1.0f;
                        }
                        else
                        {
                            outrec_.Font = new Font(outrec_.Font.FontFamily, 2.3f, outrec_.Font.Style, outrec_.Font.Unit, outrec_.Font.GdiCharSet, outrec_.Font.GdiVerticalFont);
                            outrec_.Stretch = 1.2f;
                        }
                        break;
                    case "X_NENBUN":
                        // Values up to 30 print as they are, and values above 30 print minus 30,
                        // e.g. 32 prints "2". Exactly 31 depends on PRINT28: 0 keeps "31", any
                        // other value prints "1".
                        if (dm_["X_NENBUN"].I <= 30)
                            outrec_.Text[0] = dm_["X_NENBUN"].S;
                        else
                        {
                            if (dm_["X_NENBUN"].I == 31)
                            {
                                outrec_.Text[0] = dm_[HoteiUtility.PRINT28].I == 0 ? dm_["X_NENBUN"].S : (dm_["X_NENBUN"].I - 30).ToString();
                            }
                            else
                                outrec_.Text[0] = (dm_["X_NENBUN"].I - 30).ToString();
                        }
                        break;
                    case "PRINT_WAREKI":
                        // The era label follows the same branches as X_NENBUN, so the label and
                        // the number stay consistent; change both together.
                        if (dm_["X_NENBUN"].I <= 30)
                            outrec_.Text[0] = "平成";
                        else
                        {
                            if (dm_["X_NENBUN"].I == 31)
                            {
                                outrec_.Text[0] = dm_[HoteiUtility.PRINT28].I == 0 ? "平成" : "令和";
                            }
                            else
                                outrec_.Text[0] = "令和";
                        }
                        break;
                }


                // These checks run after the switch, so they see any text already rewritten above.
                if (outrec_.FieldName.要素３ == "19")
                {
                    InjiHantei_Muko(ref outrec_, dm_);
                }

                // An element 17 field prints "訂正分" only when KKIHON_T_1_1_7 is nonzero and the
                // text is "1"; in any other case the field is hidden.
                if (outrec_.FieldName.要素３ == "17")
                {
                    if (dm_["KKIHON_T_1_1_7"].I != 0 && outrec_.Text[0] == "1")
                    {
                        outrec_.Text[0] = "訂正分";
                    }
                    else
                    {
                        outrec_.IsPrint = false;
                        return;
                    }

                }

            }
            #endregion
            #region 印字色
            /// <summary>
            /// 印字色
            /// </summary>
            /// <param name="outrec_"></param>
            private void Inji(ref OutRecClass outrec_)
            {
                switch (outrec_.FieldName.ToString())
                {
                    case "ASSENN_D_1_C17":
                    case "ASSENN_D_3_C17":
                    case "ASSENN_D_1_C19":
                    case "ASSENN_D_2_C19":
                    case "ASSENN_D_3_C19":
                    case "ASSENN_D_4_C19":
                        // Only non-empty text turns red, so blank fields keep their default
                        // colour; the C17 fields are red only in blocks 1 and 3.
                        if (outrec_.Text[0] != "")
                            outrec_.Color = Color.Red;
                        break;
                }
            }
            #endregion

            /// <summary>
            /// flg true leaves the field as it is; false applies the show, hide or mask rules at
            /// the end.
            /// </summary>
            protected override void onMyNumberPrintIsPrintSetting(ref OutRecClass outrec_, string str_, int recno_)
            {
                bool flg = true;
                //支払受者
                if (Lambda.ConfigManager.GetInstance().Setting.HoteiSetting.PrintOption.Hitokumi == 0)
                {
                    if (outrec_.Jyoken.個別判定要素.IndexOf("２枚１組") != -1)
                    {
                        flg = base.DataManager[HoteiUtility.PRINT15].I < 3;
                    }
                    else if (outrec_.Jyoken.個別判定要素.IndexOf("３枚１組") != -1)
                    {
                        flg = base.DataManager[HoteiUtility.PRINT15].I < 2;
                    }
                    else if (outrec_.Jyoken.個別判定要素.IndexOf("４枚１組") != -1)
                    {
                        flg = base.DataManager[HoteiUtility.PRINT15].I < 1;
                    }
                    else
                    {
                        flg = base.DataManager[HoteiUtility.PRINT15].I < 4;
                    }
                }
                //送り先
                else if (Lambda.ConfigManager.GetInstance().Setting.HoteiSetting.PrintOption.Hitokumi == 1)
                {
                    if (outrec_.Jyoken.個別判定要素.IndexOf("２枚１組") != -1 || outrec_.Jyoken.個別判定要素.IndexOf("４枚１組") != -1)
                    {
                        flg = base.DataManager[HoteiUtility.PRINT16].I < 1;
                    }
                    else
                    {
                        flg = base.DataManager[HoteiUtility.PRINT16].I < 2;
                    }

                }
                else
                {
                    flg = base.DataManager[HoteiUtility.PRINT17].I < 1;
                }


                if (!flg)
                {
                    //文字数
                    int numwordCnt = outrec_.Text[0].Replace(" ", "").Replace("\u3000", "").Length;
                    // The rules are tried in order: a 13-character payee value with PRINT21 = 1
                    // prints, a payer field with PRINT22 = 1 prints, PRINT18 = 0 hides the field,
                    // and otherwise each ASCII digit becomes '*', e.g. "1234 5678" becomes "****
                    // ****".
                    if ((base.DataManager[HoteiUtility.PRINT21].I == 1 && outrec_.Jyoken.個別判定要素.IndexOf("支払受者") > -1 && numwordCnt == 13))
                    {
                        outrec_.IsPrint = true;
                    }
                    else if ((base.DataManager[HoteiUtility.PRINT22].I == 1 && outrec_.Jyoken.個別判定要素.IndexOf("支払者") > -1))
                    {
                        outrec_.IsPrint = true;
                    }
                    else if (base.DataManager[HoteiUtility.PRINT18].I == 0)
                    {
                        outrec_.IsPrint = false;
                    }
                    else
                    {
                        outrec_.Text[0] = Regex.Replace(outrec_.Text[0], "[0-9]", "*");
                    }
                }
            }


        }
        #endregion
    }
}
