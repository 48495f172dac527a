/*
 * Builds the print jobs for a corrected YZRIUK form. PrintYZRIUK_TEISEI turns a row ID or a
 * selection array into DrawYZRIUK_TEISEI objects in drawClasses. Each of those loads YZRIUK1 rows
 * into four identical DataRows slots. The nested class hooks a condition handler and a colour
 * handler. These shrink long reason text, rewrite the year and era, mark a field 無効 or hide it,
 * and colour number fields red. Its my-number override compares DataManager counters with limits
 * set by the Hitokumi option, then keeps, hides or masks the number.
 */
using System;
using System.Data;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;
using System.Collections.Generic;

using System.Drawing;
using System.Drawing.Printing;
using Hand.Fendevio.Lambda.Controls;
using System.Text.RegularExpressions;


namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// Fills the inherited drawClasses list with DrawYZRIUK_TEISEI instances; each SetSelectedItems
    /// overload decides how many and which rows.
    /// </summary>
    class PrintYZRIUK_TEISEI : PrintClass
    {
        public PrintYZRIUK_TEISEI(string id_, DataManager dm_)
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
            // The ViewIndex assignment loads the YZRIUK1 rows at once, before the object is added.
            DrawYZRIUK_TEISEI dc = new DrawYZRIUK_TEISEI(this.ID, "HoteiPrn30.dll", this.DataManager);
            dc.ViewIndex = item_;
            this.drawClasses.Add(dc);
        }

        /// <summary>
        /// 選択状態を印刷クラスにセットします
        /// </summary>
        /// <param name="items_"></param>
        public override void SetSelectedItems(bool[] items_)
        {
            // An empty array falls back to a single draw object at view index 1.
            if (items_.Length > 0)
            {
                //データ調整　//2007/09/11　SORT処理（提出者区分ＣＤ＋提出者区分ＣＤ想定値＋通信記録番号ＣＤ）を追加
                DataTable newtable = ShiharaiTyosyoDrawClass.GetPrintData(items_, DataManager.T.Tables["YZRIUK1"]);

                // newtable comes from GetPrintData using the flags and YZRIUK1. i is passed by
                // ref, so SetDrawClass can move the loop position, and the loop goes on from that
                // value.
                for (int i = 0; i < newtable.Rows.Count; i++)
                {
                    DrawYZRIUK_TEISEI dc = new DrawYZRIUK_TEISEI(this.ID, "HoteiPrn30.dll", this.DataManager);
                    //2010/10/18 メソッド化
                    this.drawClasses.Add(ShiharaiTyosyoDrawClass.SetDrawClass(dc, newtable, ref i));
                }
            }
            else
            {
                DrawYZRIUK_TEISEI dc = new DrawYZRIUK_TEISEI(this.ID, "HoteiPrn30.dll", this.DataManager);
                dc.ViewIndex = 1;
                this.drawClasses.Add(dc);
            }
        }

        /// <summary>
        /// Delegates unchanged to the base PrintClass.
        /// </summary>
        public override void SetSelectedItems(List<Boolean> SelectItems_, List<int> ViewIdx_, List<string> TargetTeisei_)
        {
            base.SetSelectedItems(SelectItems_, ViewIdx_, TargetTeisei_);
        }

        #endregion
        #region クラス: DrawYZRIUK_TEISEI
        /// <summary>
        /// 支払調書_印刷クラスです。
        /// </summary>
        class DrawYZRIUK_TEISEI : ShiharaiTyosyoDrawClass
        {
            #region プロパティ
            /// <summary>
            /// 入出力の区別をセット
            /// </summary>
            public override PrintAction PrintAction
            {
                get { return printAction; }
                // DocumentNameForLog is DocumentName without the （前回提出分） suffix, read when
                // PrintAction is assigned, so DocumentName must be set before that.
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
                // Write-only: assigning triggers SetViewIndex rather than storing the index.
                set { this.SetViewIndex(value); }
            }
            #endregion

            #region コンストラクタ
            /// <summary>
            /// 報酬支払: 支払調書_印刷クラス
            /// </summary>
            /// <param name="id_">Total: 項目表示ＩＤ</param>
            /// <param name="dm_">Total: データマネージャを参照</param>
            public DrawYZRIUK_TEISEI(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                // Only the condition and colour events are subscribed; onJyokenZero is left
                // unhooked by this class.
                this.onJudgeJyoken += new judgeJyoken(JyokenPrint);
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
                int RecordCount = PrintUtility.RecordCount(DataManager.T.Tables["YZRIUK1"], string.Empty);

                // Any record in YZRIUK1 forces the page count to 1.
                if (this.DataManager != null && RecordCount > 0)
                {
                    this.MaxPageNo = (short)1;
                }

                // All four slots point at the same YZRIUK1 result for VIEWIDX value_, so each slot
                // shows the same rows, and an empty array when nothing matches.
                this.DataRows = new DataRow[4][];
                DataRow[] aDataRows = this.DataManager.T.Tables["YZRIUK1"].Select("VIEWIDX = " + value_.ToString(), "VIEWIDX");
                this.DataRows[0] = aDataRows;
                this.DataRows[1] = aDataRows;
                this.DataRows[2] = aDataRows;
                this.DataRows[3] = aDataRows;
            }

            /// <summary>
            /// 表示する項目について特殊判定を処理します。
            /// </summary>
            /// <param name="outrec_">項目クラスを参照</param>
            private void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                switch (outrec_.FieldName.ToString())
                {
                    case "YZRIUK_D_1_C115":
                    case "YZRIUK_D_2_C115":
                    case "YZRIUK_D_3_C115":
                    case "YZRIUK_D_4_C115":
                        #region 印刷フォントを調整する処理

                        // 改行用
                        Row aRow = new Row();
                        // 訂正理由欄に入力しているかどうか
                        Cell aCell = new Cell();
                        aCell.MaxInt = 34;

                        float font_ = 3.0f;
                        float stretch_ = 1f;
                        // If LimitInputCheckStr at MaxInt 34 returns the text unchanged, size 3.0
                        // and stretch 1 are kept; otherwise size 2.3 and stretch 1.2 are used.
                        if (outrec_.Text[0] != aRow.LimitInputCheckStr(aCell, outrec_.Text[0]))
                        {
                            font_ = 2.3f;
                            stretch_ = 1.2f;
                        }
                        // フォントと幅の設定をします
                        outrec_.Font = new Font(outrec_.Font.FontFamily,
                                                font_,
                                                outrec_.Font.Style,
                                                outrec_.Font.Unit,
                                                outrec_.Font.GdiCharSet,
                                                outrec_.Font.GdiVerticalFont);
                        // Stretch is set on both paths, so it never keeps an earlier value.
                        outrec_.Stretch = stretch_;
                        #endregion
                        break;
                    // 年分の印字判定
                    case "X_NENBUN":
                        #region 令和の印字処理
                        // X_NENBUN up to 30 prints as stored, and above 31 it prints the value
                        // minus 30, so 34 gives 4. For 31, PRINT28 0 keeps 31 and any other value
                        // gives 1.
                        if (dm_["X_NENBUN"].I <= 30)
                        {
                            outrec_.Text[0] = dm_["X_NENBUN"].S;
                        }
                        else if (dm_["X_NENBUN"].I == 31)
                        {
                            outrec_.Text[0] = dm_[HoteiUtility.PRINT28].I == 0 ? dm_["X_NENBUN"].S :
                                                                        (dm_["X_NENBUN"].I - 30).ToString();
                        }
                        else
                        {
                            outrec_.Text[0] = (dm_["X_NENBUN"].I - 30).ToString();
                        }
                        #endregion
                        break;
                    case "PRINT_WAREKI":

                        // The era label uses the same thresholds and the same PRINT28 test for 31,
                        // so it always matches the year text.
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

                switch (outrec_.FieldName.要素３)
                {
                    // 年末調整実施の有無
                    case "17":
                        // Text 1 or 3 turns into 無効 only while KKIHON_T_1_1_7 is nonzero;
                        // otherwise the field is not printed.
                        if (dm_["KKIHON_T_1_1_7"].I != 0 && (outrec_.Text[0] == "1" || outrec_.Text[0] == "3"))
                        {//連携原本対象 or 手書き対象
                            outrec_.Text[0] = "無効";
                        }
                        else
                        {
                            outrec_.IsPrint = false;
                        }
                        break;
                }
            }

            /// <summary>
            /// 特定の項目IDに文字列がある場合、赤色に印刷します
            /// </summary>
            /// <param name="outrec_"></param>
            private void Inji(ref OutRecClass outrec_)
            {
                switch (outrec_.FieldName.ToString())
                {
                    //①支払を受ける者の個人番号及び法人番号
                    case "YZRIUK_D_1_C19":
                    case "YZRIUK_D_2_C19":
                    case "YZRIUK_D_3_C19":
                    case "YZRIUK_D_4_C19":
                    //⑤支払者の法人番号又は個人番号を訂正する場合
                    case "YZRIUK_D_1_C17":
                    case "YZRIUK_D_3_C17":
                        // Red applies only to non-empty text, for C19 in all four slots and C17 in
                        // slots 1 and 3.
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
                // result is overwritten by exactly one branch, and only false leads to changes.
                bool result = true;
                // ２枚以上（２億以上）印字判定
                if (ConfigManager.GetInstance().Setting.HoteiSetting.PrintOption.Hitokumi == 0)
                {
                    // With Hitokumi 0, the PRINT15 limit is 3 for ２枚１組, 2 for ３枚１組, 1 for ４枚１組 and
                    // 4 otherwise. Example: no set size named and PRINT15 4 gives false.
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
                    // With Hitokumi 1, ２枚１組 and ４枚１組 need PRINT16 below 1, and other cases below
                    // 2.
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
                    // Any other Hitokumi value checks PRINT17 below 1.
                    result = DataManager[HoteiUtility.PRINT17].I < 1;
                }

                if (!result)
                {
                    // A 支払受者 field is kept when PRINT21 is 1 and its text has 13 characters after
                    // spaces of both widths are stripped. A 支払者 field is kept when PRINT22 is 1.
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
                        // PRINT18 0 hides the field; any other value masks it instead.
                        outrec_.IsPrint = false;
                    }
                    else
                    {
                        // Each ASCII digit becomes an asterisk and other characters stay, so 1234
                        // becomes ****.
                        outrec_.Text[0] = Regex.Replace(outrec_.Text[0], "[0-9]", "*");
                    }
                }
            }

            #endregion
        }
        #endregion
    }
}
