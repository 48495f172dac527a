/*
 * Builds the print jobs for a spouse deduction declaration form. The outer class turns a selection
 * into one DrawSHAIGU per chosen record and adds each to drawClasses. Each DrawSHAIGU loads that
 * record's rows from KSYAIN1, KOBETU2, KOBETU8 and KOBETU5 into DataRows. While printing, the
 * instance answers three hooks it registers in its constructor plus one override: JyokenPrint
 * decides per output field whether and what to print, Zero decides whether a zero amount still
 * prints, GetMynumber supplies the personal number, and onMyNumberPrintIsPrintSetting applies
 * masking. JyokenPrint recomputes the shared condition flags when it meets the X_PRINT_INITIALIZE
 * field, so that field must be handled before the others for the flags to match the current
 * record.
 */
namespace Hand.Fendevio.Hotei30 {
    using System;
    using System.Data;
    using System.Windows.Forms;

    using Infragistics.Win.UltraWinGrid;

    using Hand.Fendevio.Lambda;
    using Hand.Fendevio.Lambda.Print;
    using Hand.Fendevio.FendevioCipher;

    /// <summary>
    /// 配偶者控除申告書クラス（平成30年用）
    /// </summary>
    internal class PrintSHAIGU : PrintClass {
        #region CONSTコンストラクタPrintSHAIGU
        /// <summary>
        /// 初期化
        /// </summary>
        public PrintSHAIGU(string id_, DataManager dm_)
            : base(id_, dm_) {
        }
        #endregion

        #region PrintClassインターフェース
        /// <summary>
        /// 選択リストの中より、ViewIndex指定のDrawSHAIGUクラスのリストを追加（プレビュー用）
        /// </summary>
        public override void SetSelectedItems(int item_) {
            // Preview path: the caller passes a VIEWIDX value directly, so exactly one draw object
            // is queued and no lookup in KSYAIN1 is done here.
            DrawSHAIGU ds = new DrawSHAIGU(base.ID, "HoteiPrn30.dll", base.DataManager);
            ds.ViewIndex = item_;

            drawClasses.Add(ds);
        }
        /// <summary>
        /// 選択リストの中より、印刷対象のDrawSHAIGUクラスのリストを追加
        /// </summary>
        public override void SetSelectedItems(bool[] items_) {
            // Entries in items_ are matched by position to KSYAIN1 rows sorted by VIEWIDX, so
            // items_ must not be longer than that row list. For example, items_ = {false, true}
            // with rows sorted as VIEWIDX 3, 7 queues one draw object for VIEWIDX 7.
            DataRow[] dr;

            if (items_.Length > 0) {
                // The empty filter selects every row; the sort by VIEWIDX fixes the order that the
                // positions in items_ refer to.
                dr = base.DataManager.T.Tables["KSYAIN1"].Select(string.Empty, "VIEWIDX");

                for (int i = 0; i < items_.Length; i++) {
                    if (items_[i]) {
                        DrawSHAIGU ds = new DrawSHAIGU(base.ID, "HoteiPrn30.dll", base.DataManager);
                        // VIEWIDX is unboxed straight to Int32, so the column must hold non-null
                        // Int32 values; anything else throws InvalidCastException.
                        ds.ViewIndex = (Int32)dr[i]["VIEWIDX"];

                        drawClasses.Add(ds);
                    }
                }
            }
            else {
                // With an empty selection array, a single form for VIEWIDX 1 is still queued, so
                // printing never produces an empty job.
                DrawSHAIGU ds = new DrawSHAIGU(base.ID, "HoteiPrn30.dll", base.DataManager);
                ds.ViewIndex = 1;

                drawClasses.Add(ds);
            }
        }
        #endregion

        #region DrawSHAIGU印刷クラス
        /// <summary>
        /// 配偶者控除申告書印刷クラス
        /// </summary>
        private class DrawSHAIGU : DrawClass {

            #region CONST印刷時の条件判定変数
            // 総員（内・書無し）印刷制御
            private bool _IsPrint_injiSettei_souinai;
            // 合計所得金額等の印刷制御
            private bool _IsPrint_injiSettei_goukeiShotok;

            // 判定「条件１」
            // ・KOBETU2 C401 = 0 「千円単位なし」
            // ・源泉徴収簿 給与所得控除後の金額 C1005 <= 20,000,000
            // ・KOBETU2 C421 NULL以外
            // ・KOBETU2 C420 ≠ -1
            private bool _IsPrintZero_jyoken1;

            // 判定「条件２」
            // ・「条件１」
            // ・ 控除対象配偶者控除後の所得金額 C1857 <= 10,000,000
            private bool _IsPrintZero_jyoken2;
            #endregion

            #region CONST DrawSHAIGUインスタンス生成
            /// <summary>
            /// Wires this instance's handlers into the base class hooks for the print condition,
            /// personal number retrieval and zero check; each instance registers its own handlers,
            /// so the condition flags it keeps stay per record.
            /// </summary>
            public DrawSHAIGU(string id_, string printdll_, DataManager dm_) : base(id_, printdll_, dm_) {
                // 印刷時の条件判定メソッド 追加
                this.onJudgeJyoken += new judgeJyoken(this.JyokenPrint);
                // 個人番号マスク抜取ロジック 拡張部品 生成
                this.onGetMynumber += new InvokeGetMynumber(this.GetMynumber);
                // 印刷時の０チェックメソッド 追加
                this.onJyokenZero += new JyokenZero(this.Zero);
            }
            #endregion

            #region CONST ViewIndexプロパティ
            /// <summary>
            /// Write-only property: assigning it reloads all row sets through SetViewIndex rather
            /// than storing the number.
            /// </summary>
            public int ViewIndex {
                set {
                    SetViewIndex(value);
                }
            }
            #endregion

            #region METHOD SetViewIndex配列データ設定メソッド
            /// <summary>
            /// Fills DataRows with four row sets: [0] KSYAIN1, [1] KOBETU2, [2] KOBETU8 and [3]
            /// KOBETU5. Zero and JyokenPrint later index these sets by recno_ and read KOBETU2
            /// (index 1), KOBETU8 (index 2) and KOBETU5 (index 3).
            /// </summary>
            public void SetViewIndex(int value_) {
                // 配列データ取得
                if( (base.DataManager != null) && 
                    (base.DataManager.T.Tables["KSYAIN1"].Rows.Count > 0) ) {
                    // MaxPageNo is set to 1 only when KSYAIN1 has rows; otherwise it keeps
                    // whatever value the base class already holds.
                    base.MaxPageNo = 1;
                }
                // A fresh array replaces any earlier row sets, so setting ViewIndex again fully
                // switches the record instead of mixing two records.
                base.DataRows = new DataRow[4][];

                // 元データ
                base.DataRows[0] = base.DataManager.T.Tables["KSYAIN1"].Select(
                                                                    "VIEWIDX = " + value_.ToString(),
                                                                    "VIEWIDX");
                // 扶養控除等・元データ
                if (base.DataRows[0].Length == 0) {
                    // No KSYAIN1 row matches this VIEWIDX, so the detail tables are filtered by
                    // the same VIEWIDX value that was passed in.
                    base.DataRows[1] = base.DataManager.T.Tables["KOBETU2"].Select(
                                                                        "VIEWIDX = " + value_.ToString(),
                                                                        "VIEWIDX");
                    base.DataRows[2] = base.DataManager.T.Tables["KOBETU8"].Select(
                                                                        "VIEWIDX = " + value_.ToString(),
                                                                        "VIEWIDX");
                    base.DataRows[3] = base.DataManager.T.Tables["KOBETU5"].Select(
                                                                        "VIEWIDX = " + value_.ToString(),
                                                                        "VIEWIDX");
                } else {
                    // A matching KSYAIN1 row exists, so its C1 value, not the passed VIEWIDX,
                    // selects the detail rows. For example, a KSYAIN1 row with VIEWIDX 5 and C1 =
                    // 12 loads the KOBETU rows whose VIEWIDX is 12.
                    base.DataRows[1] = base.DataManager.T.Tables["KOBETU2"].Select(
                                                                        "VIEWIDX = " + base.DataRows[0][0]["C1"].ToString(),
                                                                        "VIEWIDX");
                    base.DataRows[2] = base.DataManager.T.Tables["KOBETU8"].Select(
                                                                        "VIEWIDX = " + base.DataRows[0][0]["C1"].ToString(),
                                                                        "VIEWIDX");
                    base.DataRows[3] = base.DataManager.T.Tables["KOBETU5"].Select(
                                                                        "VIEWIDX = " + base.DataRows[0][0]["C1"].ToString(),
                                                                        "VIEWIDX");
                }
            }
            #endregion

            #region METHOD Zeroゼロ印刷制御
            /// <summary>
            /// Decides per field whether a zero amount is still printed. A figure prints as 0 when
            /// its partner figure in the same group is non-zero, so a filled line never shows a
            /// gap. The flags read here are the ones JyokenPrint last set at X_PRINT_INITIALIZE;
            /// before that, all flags are false.
            /// </summary>
            private bool Zero(FieldNameClass fieldname_,
                              DataManager dm_, int recno_) {

                // 合計所得金額等を印刷しない場合はゼロ印刷を行わない
                if (!_IsPrint_injiSettei_goukeiShotok) {
                    // While the total-income print setting (PRINT25) is off, no zero is ever
                    // printed for any field, whatever the partner values are.
                    return false;
                }

                // Every branch reads KOBETU8 (DataRows[2]), and each value is unboxed as decimal,
                // so these columns must hold non-null decimals.
                switch (fieldname_.ToString()) {
                    // 源泉 変動あり
                    case "KOBETU_D_3_C1832":
                        // Pairs are checked crosswise. For example, with C1831 = 50000 and the
                        // field's own value C1832 = 0, this returns true and a 0 is printed.
                        return ((decimal)DataRows[2][recno_]["C1831"] != 0);
                    case "KOBETU_D_3_C1833":
                        return ((decimal)DataRows[2][recno_]["C1834"] != 0);
                    case "KOBETU_D_3_C1834":
                        return ((decimal)DataRows[2][recno_]["C1833"] != 0);
                    case "KOBETU_D_3_C1835":
                        // Total-style fields print their zero when either of the two component
                        // figures is non-zero. For example, C1833 = 0 and C1834 = 1200 returns
                        // true.
                        return ((decimal)DataRows[2][recno_]["C1833"] != 0 ||
                                (decimal)DataRows[2][recno_]["C1834"] != 0);

                    // 源泉 変動後
                    case "KOBETU_D_3_C1842":
                        return ((decimal)DataRows[2][recno_]["C1843"] != 0);
                    case "KOBETU_D_3_C1843":
                        return ((decimal)DataRows[2][recno_]["C1842"] != 0);
                    case "KOBETU_D_3_C1844":
                        return ((decimal)DataRows[2][recno_]["C1842"] != 0 ||
                                (decimal)DataRows[2][recno_]["C1843"] != 0);
                    case "KOBETU_D_3_C1845":
                        return ((decimal)DataRows[2][recno_]["C1846"] != 0);
                    case "KOBETU_D_3_C1846":
                        return ((decimal)DataRows[2][recno_]["C1845"] != 0);
                    case "KOBETU_D_3_C1847":
                        return ((decimal)DataRows[2][recno_]["C1845"] != 0 ||
                                (decimal)DataRows[2][recno_]["C1846"] != 0);

                    // 給与 変動あり
                    case "KOBETU_D_3_C1849":
                        return ((decimal)DataRows[2][recno_]["C1851"] != 0);
                    case "KOBETU_D_3_C1851":
                        return ((decimal)DataRows[2][recno_]["C1849"] != 0);
                    case "KOBETU_D_3_C1852":
                        return ((decimal)DataRows[2][recno_]["C1849"] != 0 ||
                                (decimal)DataRows[2][recno_]["C1851"] != 0);
                    case "KOBETU_D_3_C1853":
                        return ((decimal)DataRows[2][recno_]["C1855"] != 0);
                    case "KOBETU_D_3_C1855":
                        return ((decimal)DataRows[2][recno_]["C1853"] != 0);
                    case "KOBETU_D_3_C1856":
                        return ((decimal)DataRows[2][recno_]["C1853"] != 0 ||
                                (decimal)DataRows[2][recno_]["C1855"] != 0);
                    // C1857 is tied to condition 1 from JyokenPrint: its zero prints only when
                    // condition 1 holds and C1831 is non-zero.
                    case "KOBETU_D_3_C1857":
                        if (_IsPrintZero_jyoken1) {
                            return ((decimal)DataRows[2][recno_]["C1831"] != 0);
                        }
                        else {
                            return false;
                        }
                    // 給与 源泉 変動あり
                    case "KOBETU_D_3_C1862":
                        return ((decimal)DataRows[2][recno_]["C1861"] != 0);
                    case "KOBETU_D_3_C1863":
                        return ((decimal)DataRows[2][recno_]["C1864"] != 0);
                    case "KOBETU_D_3_C1864":
                        return ((decimal)DataRows[2][recno_]["C1863"] != 0);
                    case "KOBETU_D_3_C1865":
                        return ((decimal)DataRows[2][recno_]["C1863"] != 0 ||
                                (decimal)DataRows[2][recno_]["C1864"] != 0);

                    // 給与 源泉 変動後
                    case "KOBETU_D_3_C1872":
                        return ((decimal)DataRows[2][recno_]["C1873"] != 0);
                    case "KOBETU_D_3_C1873":
                        return ((decimal)DataRows[2][recno_]["C1872"] != 0);
                    case "KOBETU_D_3_C1874":
                        return ((decimal)DataRows[2][recno_]["C1872"] != 0 ||
                                (decimal)DataRows[2][recno_]["C1873"] != 0);
                    case "KOBETU_D_3_C1875":
                        return ((decimal)DataRows[2][recno_]["C1876"] != 0);
                    case "KOBETU_D_3_C1876":
                        return ((decimal)DataRows[2][recno_]["C1875"] != 0);
                    case "KOBETU_D_3_C1877":
                        return ((decimal)DataRows[2][recno_]["C1875"] != 0 ||
                                (decimal)DataRows[2][recno_]["C1876"] != 0);

                    // 給与 賞与 変動あり
                    case "KOBETU_D_3_C1879":
                        return ((decimal)DataRows[2][recno_]["C1881"] != 0);
                    case "KOBETU_D_3_C1881":
                        return ((decimal)DataRows[2][recno_]["C1879"] != 0);
                    case "KOBETU_D_3_C1882":
                        return ((decimal)DataRows[2][recno_]["C1879"] != 0 ||
                                (decimal)DataRows[2][recno_]["C1881"] != 0);
                    case "KOBETU_D_3_C1883":
                        return ((decimal)DataRows[2][recno_]["C1885"] != 0);
                    case "KOBETU_D_3_C1885":
                        return ((decimal)DataRows[2][recno_]["C1883"] != 0);
                    case "KOBETU_D_3_C1886":
                        return ((decimal)DataRows[2][recno_]["C1883"] != 0 ||
                                (decimal)DataRows[2][recno_]["C1885"] != 0);
                    // 源泉合計税額＜内＞
                    case "KOBETU_D_3_C1887":
                        // For this field, condition 2 alone decides, regardless of any amount; it
                        // is reached only when the PRINT25 setting is on.
                        if (_IsPrintZero_jyoken2) {
                            return true;
                        }
                        else {
                            return false;
                        }
                    // 控除対象配偶者控除後の所得金額
                    case "KOBETU_D_3_C1801":
                        // These two fields return the condition flags directly; any field not
                        // listed falls through and returns false.
                        return _IsPrintZero_jyoken1;
                    // 配偶者控除の額
                    case "KOBETU_D_3_C1816":
                        return _IsPrintZero_jyoken2;
                    default:
                        break;
                }
                return false;
            }
            #endregion

            #region METHOD JyokenPrint判定印刷条件メソッド(OverRide)
            /// <summary>
            /// 印刷時の条件判定メソッド
            /// </summary>
            /// <param name="outrec_"></param>
            /// <param name="dm_"></param>
            /// <param name="recno_"></param>
            private void JyokenPrint(ref OutRecClass outrec_,
                                    DataManager dm_,
                                    int recno_) {

                // ■ 「X_PRINT_INITIALIZE」にはゼロ抑止の初期化判定処理を記述する

                // ゼロ抑止の初期化判定処理
                if (outrec_.FieldName.ToString() == "X_PRINT_INITIALIZE") {

                    // 印刷判定初期化
                    _IsPrintZero_jyoken1 = false;
                    _IsPrintZero_jyoken2 = false;

                    // 判定「条件１」
                    // ・源泉徴収簿「受給者生年月日入力単位」C401 "0" = "0" 「千円単位なし」
                    // ・源泉徴収簿 給与所得控除後の金額 C1005 <= 20,000,000
                    // ・源泉徴収簿「所定の控除を受けた後に残額が出来た場合」C421 NULL以外 ★「C420と守備が同じ」
                    // ・源泉徴収簿「控除対象配偶者との所得関係の金額見積」C420 （所得変動有区分） ≠ -1
                    _IsPrintZero_jyoken1 =
                                (byte)DataRows[1][recno_]["C401"] == 0
                                && (decimal)(DataRows[3][recno_]["C1005"]) <= 20000000
                                && DataRows[1][recno_]["C421"].ToString() != string.Empty
                                && (int)DataRows[1][recno_]["C420"] != -1;

                    // 判定「条件２」
                    // ・ 「条件１」
                    // ・ 控除対象配偶者控除後の所得金額 C1857 <= 10,000,000
                    _IsPrintZero_jyoken2 =
                                _IsPrintZero_jyoken1
                                && (decimal)DataRows[2][recno_]["C1857"] <= 10000000;
                    
                    // 印刷制御フラグ設定
                    _IsPrint_injiSettei_souinai = 
                                dm_[HoteiUtility.PRINT19].I == 1;
                    // Both settings are read only here, at X_PRINT_INITIALIZE, so every other
                    // field, and Zero, use the values from the most recent initialize: PRINT19
                    // drives PRINT_SOUINAI and PRINT25 drives most amount fields.
                    _IsPrint_injiSettei_goukeiShotok =
                                dm_[HoteiUtility.PRINT25].I == 1;
                }

                // ====================================================== 
                // 帳票印刷直前の値による印刷制御
                // ====================================================== 
                switch (outrec_.FieldName.ToString()) {
                    // Printing of this field depends only on the PRINT19 setting captured at
                    // initialize.
                    case "PRINT_SOUINAI":        // 総員　内・書無し有無印刷制御
                        outrec_.IsPrint = _IsPrint_injiSettei_souinai;
                        break;
                    case "KOBETU_D_3_C1802":
                    case "KOBETU_D_3_C1803":
                    case "KOBETU_D_3_C1804":
                    case "KOBETU_D_3_C1817":
                    case "KOBETU_D_3_C1818":
                    case "KOBETU_D_3_C1819":
                    case "KOBETU_D_3_C1820":
                        outrec_.IsPrint = _IsPrint_injiSettei_goukeiShotok;
                        // A leading "○" in these fields is swapped for "ν" before output; any
                        // other text is left as it is.
                        if (outrec_.Text[0] == "○")
                            outrec_.Text[0] = "ν";
                        break;
                    case "KOBETU_D_3_C1808":
                        // Two text parts are joined into one so the value prints as a single
                        // string, for example {"AB", "CD"} becomes {"ABCD"}.
                        if (outrec_.Text.Length == 2) {
                            string joined = outrec_.Text[0] + outrec_.Text[1];
                            outrec_.Text = new string[1];
                            outrec_.Text[0] = joined;
                        }
                        // Printed only when KOBETU8 C1807 is non-empty, the same test used for the
                        // name field below.
                        outrec_.IsPrint = DataRows[2][recno_]["C1807"].ToString() != string.Empty;
                        break;
                    // 氏名
                    case "KOBETU_D_2_C1502":
                        outrec_.IsPrint = DataRows[2][recno_]["C1807"].ToString() != string.Empty;
                        break;

                    // ★====================================================== 
                    // ★合計税額
                    // ★====================================================== 
                    #region 合計税額

                    // 「源泉＜内＞」合計税額
                    case "KOBETU_D_3_C1836":
                        // The printed total is the sum of two columns. For example, C1836 = -3000
                        // and C1839 = 1000 give -2000, which sets IsMinus and formats 2000,
                        // leaving the sign to the minus mark.
                        decimal if36 = (decimal)DataRows[2][recno_]["C1836"]
                                        + (decimal)DataRows[2][recno_]["C1839"];
                        outrec_.IsMinus = (if36 < 0);
                        outrec_.Text[0] = string.Format(outrec_.OutFormat.FormatString, Math.Abs(if36));
                        // With the setting on, the total still prints as 0 if any of the related
                        // C1837 or C1840 figures is non-zero, so a zero sum next to filled figures
                        // is shown.
                        if (_IsPrint_injiSettei_goukeiShotok) {
                            outrec_.IsPrint = if36 != 0
                                                || (decimal)DataRows[2][recno_]["C1837"] != 0
                                                || (decimal)DataRows[2][recno_]["C1840"] != 0;
                        }
                        else {
                            outrec_.IsPrint = false;
                        }
                        break;

                    case "KOBETU_D_3_C1837":
                        decimal if37 = (decimal)DataRows[2][recno_]["C1837"]
                                        + (decimal)DataRows[2][recno_]["C1840"];
                        outrec_.IsMinus = (if37 < 0);
                        outrec_.Text[0] = string.Format(outrec_.OutFormat.FormatString, Math.Abs(if37));
                        if (_IsPrint_injiSettei_goukeiShotok) {
                            outrec_.IsPrint = if37 != 0
                                                || (decimal)DataRows[2][recno_]["C1836"] != 0
                                                || (decimal)DataRows[2][recno_]["C1839"] != 0;
                        }
                        else {
                            outrec_.IsPrint = false;
                        }
                        break;
                    case "KOBETU_D_3_C1838":
                        decimal if38 = (decimal)DataRows[2][recno_]["C1838"]
                                        + (decimal)DataRows[2][recno_]["C1841"];
                        // Unlike the two totals above, IsMinus is not set here, and a negative sum
                        // is hidden instead of printed with a sign.
                        outrec_.Text[0] = string.Format(outrec_.OutFormat.FormatString, Math.Abs(if38));
                        if (_IsPrint_injiSettei_goukeiShotok) {
                            // A non-zero sum prints only when it is positive; a zero sum prints
                            // only if any of the four source figures is non-zero. For example,
                            // if38 = -100 is hidden, while if38 = 0 with C1836 = 5 prints 0.
                            outrec_.IsPrint = (if38 != 0) ? !(if38 < 0)
                                                : ((decimal)DataRows[2][recno_]["C1836"] != 0
                                                || (decimal)DataRows[2][recno_]["C1837"] != 0
                                                || (decimal)DataRows[2][recno_]["C1839"] != 0
                                                || (decimal)DataRows[2][recno_]["C1840"] != 0);
                        }
                        else {
                            outrec_.IsPrint = false;
                        }

                        break;
                    // Same pattern as C1836: C1866 plus C1869, sign carried in IsMinus, and a zero
                    // shown when C1867 or C1870 is filled.
                    case "KOBETU_D_3_C1866":
                        decimal if66 = (decimal)DataRows[2][recno_]["C1866"]
                                        + (decimal)DataRows[2][recno_]["C1869"];
                        outrec_.IsMinus = (if66 < 0);
                        outrec_.Text[0] = string.Format(outrec_.OutFormat.FormatString, Math.Abs(if66));
                        if (_IsPrint_injiSettei_goukeiShotok) {
                            outrec_.IsPrint = if66 != 0
                                                || (decimal)DataRows[2][recno_]["C1867"] != 0
                                                || (decimal)DataRows[2][recno_]["C1870"] != 0;
                        }
                        else {
                            outrec_.IsPrint = false;
                        }
                        break;
                    case "KOBETU_D_3_C1867":
                        decimal if67 = (decimal)DataRows[2][recno_]["C1867"]
                                        + (decimal)DataRows[2][recno_]["C1870"];
                        outrec_.IsMinus = (if67 < 0);
                        outrec_.Text[0] = string.Format(outrec_.OutFormat.FormatString, Math.Abs(if67));
                        if (_IsPrint_injiSettei_goukeiShotok) {
                            outrec_.IsPrint = if67 != 0
                                                || (decimal)DataRows[2][recno_]["C1866"] != 0
                                                || (decimal)DataRows[2][recno_]["C1869"] != 0;
                        }
                        else {
                            outrec_.IsPrint = false;
                        }
                        break;
                    // Same rule as C1838: IsMinus is not set, a negative sum is hidden, and a zero
                    // sum prints only if any of C1866, C1867, C1869 or C1870 is non-zero.
                    case "KOBETU_D_3_C1868":
                        decimal if68 = (decimal)DataRows[2][recno_]["C1868"]
                                        + (decimal)DataRows[2][recno_]["C1871"];
                        outrec_.Text[0] = string.Format(outrec_.OutFormat.FormatString, Math.Abs(if68));
                        if (_IsPrint_injiSettei_goukeiShotok) {
                            outrec_.IsPrint = (if68 != 0) ? !(if68 < 0)
                                                : ((decimal)DataRows[2][recno_]["C1866"] != 0
                                                || (decimal)DataRows[2][recno_]["C1867"] != 0
                                                || (decimal)DataRows[2][recno_]["C1869"] != 0
                                                || (decimal)DataRows[2][recno_]["C1870"] != 0);
                        }
                        else {
                            outrec_.IsPrint = false;
                        }

                        break;
                    #endregion

                    #region カタカナ保管
                    // フリガナ
                    case "KSYAIN_D_1_C18":
                        // The reading field may arrive split in two parts; joining them keeps the
                        // text as one string, as with C1808.
                        if (outrec_.Text.Length == 2) {
                            string outstr = outrec_.Text[0] + outrec_.Text[1];
                            outrec_.Text = new string[1];
                            outrec_.Text[0] = outstr;
                        }
                        break;
                    #endregion

                    // 和暦／年分
                    case "X_NENBUN":
                        // 帳票表題の場合
                        if (outrec_.Jyoken.個別判定要素 == "帳票表題") {
                            // 30年
                            if (dm_["X_NENBUN"].I > 30) {
                                // 31年
                                if (dm_["X_NENBUN"].I == 31) {
                                    // 令和元年
                                    string val = dm_[HoteiUtility.PRINT28].I != 0 ?
                                            (dm_["X_NENBUN"].I - 30).ToString() :
                                            dm_["X_NENBUN"].S;
                                    // For year 31 the title shows 1 when PRINT28 is non-zero and
                                    // the raw year text otherwise. For example, 31 - 30 = 1.
                                    outrec_.Text[0] = val;
                                }
                                else {
                                    // 32年以上
                                    outrec_.Text[0] = (dm_["X_NENBUN"].I - 30).ToString();
                                }
                            }
                            else {
                                outrec_.Text[0] = dm_["X_NENBUN"].S;
                            }
                        }
                        else {
                            // Outside the title the year is shifted by 6. For example, X_NENBUN 30
                            // prints 24.
                            outrec_.Text[0] = (dm_["X_NENBUN"].I - 6).ToString();
                        }
                        break;
                    // 事前印刷チェック　ＣＤヘッダー　令ト
                    case "KOBETU_D_3_C1809":
                        if (outrec_.Jyoken.個別判定要素 == "令") {
                            // When the condition element is "令", the field prints only if its own
                            // text is exactly "令"; for other elements IsPrint is left unchanged.
                            outrec_.IsPrint = outrec_.Text[0] == "令";
                        }
                        break;
                    // 和暦
                    case "PRINT_WAREKI":
                        // 30年
                        if (dm_["X_NENBUN"].I > 30) {
                            // 31年
                            if (dm_["X_NENBUN"].I == 31) {
                                // 令和元年
                                outrec_.Text[0] = dm_[HoteiUtility.PRINT28].I == 0 ? "平成" : "令和";
                            }
                            else {
                                // 32年以上
                                outrec_.Text[0] = "令和";
                            }
                        } else {
                            // Years of 30 or below always print "平成"; year 31 follows the PRINT28
                            // setting, and 32 or later always print "令和".
                            outrec_.Text[0] = "平成";
                        }
                        break;
                    // マスク個人番号印刷
                    case "KKIHON_T_3_1_1":      // 基本情報　個人番号
                    // These personal number fields deliberately skip the default rule, so PRINT25
                    // does not hide them; their printing is set by onMyNumberPrintIsPrintSetting.
                    case "KOBETU_D_3_C1810":
                    case "KOBETU_D_3_C1811":
                    case "KOBETU_D_3_C1812":
                        break;
                    // その他の印刷
                    default:
                        // Any field not named above prints only when the PRINT25 total-income
                        // setting is on, so a new form field lands here unless it gets its own
                        // case.
                        outrec_.IsPrint = _IsPrint_injiSettei_goukeiShotok;
                        break;
                }
            }
            #endregion

            #region MNメソッド GetMynumber個人番号抜き取りロジック
            /// <summary>
            /// 個人番号抜きとり拡張処理
            /// </summary>
            /// <param name="outrec_">出力レイアウトクラス</param>
            /// <param name="id_">試算ＩＤ</param>
            /// <param name="cipherD_">暗号化クラス</param>
            /// <returns>個人番号</returns>
            private string GetMynumber(ref OutRecClass outrec_, string id_, CipherDataManager cipherD_) {
                // 個人番号の取得
                string value = HoteiUtility.GetMynumber(ref outrec_, id_, base.DataManager);

                // フィールド名の確認
                switch (outrec_.FieldName.ToString()) {
                    // 基本情報個人番号の場合
                    case "KKIHON_T_3_1_1":
                        // 13桁以外の場合はブランク
                        value = (value.Length != 13) ? "" : value;
                        // Only the basic-information number is length checked: anything but 13
                        // characters prints blank, while the other fields return the value
                        // unchanged.
                        break;
                    default:
                        break;
                }
                return value;
            }
            #endregion

            #region OVメソッド OnMyNumberPrintIsPrintSetting個人番号及び収受欄印刷制御
            /// <summary>
            /// マスキング印刷印刷制御
            /// </summary>
            /// <param name="outrec_"></param>
            /// <param name="str_"></param>
            protected override void onMyNumberPrintIsPrintSetting(ref OutRecClass outrec_, string str_, int recno_) {
                // デフォルトは印刷をすることにします
                outrec_.IsPrint = true;

                // IsPrint is forced true first, so only the masking helper can suppress or alter
                // these two fields; the personal number follows the PRINT13 setting and the name
                // follows PRINT14.
                switch (outrec_.FieldName.ToString()) {

                    // 個人番号
                    case "KKIHON_T_3_1_1":
                        HoteiUtility.MaskMynumberPRINT(base.ID, ref outrec_, DataManager[HoteiUtility.PRINT13].I);
                        break;

                    // 氏名
                    case "KOBETU_D_2_C1502":
                        HoteiUtility.MaskMynumberPRINT(base.ID, ref outrec_, DataManager[HoteiUtility.PRINT14].I);
                        break;
                }
            }
            #endregion
        }
        #endregion

    }
}
