/*
 * Turns the selections from a batch-print dialog into an ordered list of A5 form drawers, and
 * supplies the field-level print rules those drawers apply. SetSelectedItems reads the check
 * states in RangeDataA5 and, when printing per municipality, an array of KSITYO1 keys; it then
 * calls one or more private builders that append DrawGENHYO_A5 or DrawGENHYO_A5_Teisei objects to
 * the inherited drawClasses list. Each drawer is bound to one record by setting ViewIndex, which
 * loads its DataRows from KSYAIN1 and the KOBETU tables. Two builders add a temporary DataRelation
 * between KSITYO1.C1 and KSYAIN1.C2 and clear every relation on the DataSet afterwards. Each
 * drawer's constructor hooks its condition, zero-check, colour and number handlers onto events
 * inherited from DrawClass.
 */
using System;
using System.Drawing;
using System.Data;
using System.Text;
using System.Collections.Generic;
using Hand.Fendevio.Hotei30;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Controls;
using Hand.Fendevio.Lambda.Print;
using Hand.Fendevio.FendevioCipher;

namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// PrintGENHYO - A5 の概要の説明です。
    /// </summary>
    public class PrintGENHYO_A5 : PrintClass
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PrintGENHYO_A5"/> class.
        /// </summary>
        /// <param name="id_">設計書ID</param>
        /// <param name="dm_">データマネージャ</param>
        public PrintGENHYO_A5(String id_, DataManager dm_) : base(id_, dm_)
        {
        }

        /// <summary>
        /// 一括印刷用のリスト作製
        /// </summary>
        /// <param name="rangeData_">印刷物選択のチェック（詳細ダイアログ）</param>
        /// <param name="checkItems_">自画面のチェック</param>
        public void SetSelectedItems(RangeDataA5 rangeData_, bool[] checkItems_)
        {
            // 印刷物作製選択ラジオボタンの
            // 0:源泉徴収票_給与支払報告書、1:給与所得の源泉徴収票_給与支払報告書
            bool perSyubetu = checkItems_[0];

            // Checked時、市町村ごとに印刷する
            bool perSityo = checkItems_[1];

            // 改修1-C:市町村ごとに次葉を出力するかしないか　はじめはnullで引き渡してくる
            int[] KSITYOARRY = null;
            // An empty IsSelectSITYO list means the dialog produced no rows, so the else branch
            // falls back to four fixed forms bound to view index 1; otherwise the dialog lists
            // drive the builders.
            if (rangeData_.IsSelectSITYO.Count > 0)
            {
                // When per-municipality printing is checked, the builders get an array of
                // KSITYO1.C1 keys; when it is not, they get null and make a single unfiltered
                // pass.
                if (perSityo)
                {
                    // 改修1-D:市町村ごとの印刷物を作製
                    DataRow[] drKSITYO = this.DataManager.T.Tables["KSITYO1"].Select("", "VIEWIDX");

                    // One slot longer than the row count so the last entry can hold 0. Example:
                    // KSITYO1 rows with C1 values 5, 7 and 9 in VIEWIDX order give {5, 7, 9, 0},
                    // and every builder's outer loop then runs four passes.
                    KSITYOARRY = new int[drKSITYO.Length + 1];
                    // Fills the slots in VIEWIDX order, so forms come out grouped by municipality
                    // in that order; the unboxing cast requires C1 to be stored as int.
                    for (int i = 0; i < drKSITYO.Length; i++)
                    {
                        // 覚書、結果用の源泉徴収データ番号
                        KSITYOARRY[i] = (int)drKSITYO[i]["C1"];
                    }
                    // The trailing 0 drives one extra pass whose filter is "C2 = 0", which matches
                    // the KSYAIN1 rows whose C2 is 0.
                    KSITYOARRY[KSITYOARRY.Length - 1] = 0;
                }

                // With the first check set, the three builders run one after another, so every
                // selected front page comes first, then every tax-office copy, then every
                // recipient copy; the else branch instead interleaves all three form types record
                // by record.
                if (perSyubetu)
                {
                    // 表、裏面の印刷物作製
                    this.SetSelecteditems_SITYO(rangeData_, KSITYOARRY); // 給与支払報告書作製選択
                    this.SetSelecteditems_ZEIMU(rangeData_, KSITYOARRY); // 源泉徴収票作製選択
                    // Adds GENHYO_12 for each record selected in the IsSelectJUKYU list.
                    this.SetSelecteditems_JUKYU(rangeData_, KSITYOARRY); // 源泉徴収票作製選択
                }
                else
                {
                    // 給与所得の源泉徴収票_給与支払報告書
                    this.SetSelectedItems_KSYAIN(rangeData_, KSITYOARRY);
                }
            }
            else
            {
                // 給与支払報告書　未作成でも、源泉徴収票は印刷できなければならない。
                DrawGENHYO_A5 d1 = new DrawGENHYO_A5("GENHYO_10", "HoteiPrn30.dll", DataManager);
                // SetViewIndex(1) runs here, so these fallback forms read the KSYAIN1 row with C1
                // = 1 or, failing that, the KOBETU6 rows with VIEWIDX 1.
                d1.ViewIndex = 1;
                this.drawClasses.Add(d1);
                // GENHYO_13 follows GENHYO_10 here, the same pairing the builders use when a
                // continuation page is wanted.
                DrawGENHYO_A5 d10 = new DrawGENHYO_A5("GENHYO_13", "HoteiPrn30.dll", DataManager);
                d10.ViewIndex = 1;
                this.drawClasses.Add(d10);

                // GENHYO_11 and GENHYO_12 complete the fallback set, so all four DrawGENHYO_A5
                // forms are queued even when no report data was created.
                DrawGENHYO_A5 d2 = new DrawGENHYO_A5("GENHYO_11", "HoteiPrn30.dll", DataManager);
                d2.ViewIndex = 1;
                this.drawClasses.Add(d2);
                DrawGENHYO_A5 d3 = new DrawGENHYO_A5("GENHYO_12", "HoteiPrn30.dll", DataManager);
                d3.ViewIndex = 1;
                this.drawClasses.Add(d3);
            }
        }

        /// <summary>
        /// 給与支払報告書　作成の設定
        /// </summary>
        /// <param name="rangeData_">詳細ダイアログのチェックの状態</param>
        /// <param name="ksityoArry_">作りたい市町村の源泉徴収者情報C1</param>
        private void SetSelecteditems_SITYO(RangeDataA5 rangeData_, int[] ksityoArry_)
        {

            // C1(源泉徴収票番号)調べ直す時はクリア
            this.DataManager.T.Relations.Clear();
            // The relation lets GetParentRow reach the KSITYO1 row from a KSYAIN1 row. Clearing
            // first matters because adding a relation whose name already exists in the collection
            // throws. The false argument creates no constraints, so KSYAIN1.C2 values without a
            // matching KSITYO1 row do not stop the relation from being added.
            this.DataManager.T.Relations.Add("R_KSITYO1", this.DataManager.T.Tables["KSITYO1"].Columns["C1"],
                this.DataManager.T.Tables["KSYAIN1"].Columns["C2"], false);
            
            // The length of this snapshot sets how far i runs, and rangeData_.VIEWIDX is read with
            // the same i, so the two lists are treated as parallel and VIEWIDX must be at least as
            // long.
            bool[] selectset = rangeData_.IsSelectSITYO.ToArray();

            // 市町村ごと印刷必要かどうか調べる  改修1-c
            for (int j = 0; j < ((ksityoArry_ != null) ? ksityoArry_.Length : 1); j++)
            {
                // The inner loop walks the dialog rows in list order, so within one pass the forms
                // follow the dialog order.
                for (int i = 0; i < selectset.Length; i++)
                {
                    // 以後、改修1-a修正前のものと同様に、次葉を付ける
                    // 改修1-C
                    if (ksityoArry_ != null)
                    {
                        // 改修1-d
                        DataRow[] cond = this.DataManager.T.Tables["KSYAIN1"].Select(
                            string.Format("C1 = {0} AND C2 = {1}", 
                            rangeData_.VIEWIDX[i], ksityoArry_[j]));

                        // No KSYAIN1 row matches both this record's C1 and the current key, so
                        // nothing is queued for this record in this pass. Example: record 12 with
                        // C2 = 7 is skipped in the passes for 5, 9 and 0 and handled only in the
                        // pass for 7.
                        if (cond.Length <= 0)
                            continue;
                    }

                    // The municipality filter runs first and the selection check second; an
                    // unchecked row queues nothing even when it matches the current key.
                    if (selectset[i])
                    {
                        // Defaults to 1, so a record whose C2 is 0, or that has no KSYAIN1 row,
                        // always gets the continuation page.
                        byte maegaki = 1;   // 改修1-b

                        // 改修1-b
                        DataRow[] ksyain1Rows = this.DataManager.T.Tables["KSYAIN1"].Select("C1 = " + rangeData_.VIEWIDX[i]);

                        // Looks up the parent only when the record has a positive C2. The first
                        // KSYAIN1 row decides, and C66 of the parent KSITYO1 row must be stored as
                        // a byte for the unboxing cast to succeed.
                        if (ksyain1Rows.Length > 0 && (int)ksyain1Rows[0]["C2"] > 0)
                        {
                            // Any parent value other than 1 turns off the continuation page for
                            // this record.
                            maegaki = (byte)(ksyain1Rows[0].GetParentRow("R_KSITYO1")["C66"]);

                        }

                        // The front page is queued for every selected record that passes the
                        // filter, whatever the C66 value.
                        DrawGENHYO_A5 d1 = new DrawGENHYO_A5("GENHYO_10", "HoteiPrn30.dll", DataManager);
                        d1.ViewIndex = rangeData_.VIEWIDX[i];
                        this.drawClasses.Add(d1);
                        // 改修1-b=0ならば、次葉は印刷しない
                        if (maegaki == 1)
                        {
                            // The continuation page is queued right after its front page and bound
                            // to the same view index, so the two stay adjacent in drawClasses.
                            DrawGENHYO_A5 d10 = new DrawGENHYO_A5("GENHYO_13", "HoteiPrn30.dll", DataManager);
                            d10.ViewIndex = rangeData_.VIEWIDX[i];
                            this.drawClasses.Add(d10);
                        }
                    }
                }
            }
            // C1(源泉徴収票番号)調べ直す時はクリア
            this.DataManager.T.Relations.Clear();
        }

        /// <summary>
        /// 源泉徴収票　作成の設定
        /// </summary>
        /// <param name="rangeData_">詳細ダイアログの状態</param>
        /// <param name="ksityoArry_">市町村ごと印刷するかどうか</param>
        private void SetSelecteditems_ZEIMU(RangeDataA5 rangeData_, int[] ksityoArry_)
        {
            // ZEIMU selections are read the same way as in the other builders; the loop reads
            // IdoZeimu and VIEWIDX at the same index i, so both must be at least as long as this
            // array.
            bool[] selectset = rangeData_.IsSelectZEIMU.ToArray();

            // Same pass structure as SetSelecteditems_SITYO: one unfiltered pass for null, one
            // filtered pass per key otherwise.
            for (int j = 0; j < ((ksityoArry_ != null) ? ksityoArry_.Length : 1); j++) // 市町村ごと印刷か
            {
                // This builder calls no GetParentRow, so it runs without the R_KSITYO1 relation
                // and never touches the relation collection.
                for (int i = 0; i < selectset.Length; i++)
                {
                    // KSITYOARRY[j]が0の時は全市町村
                    if (ksityoArry_ != null) // 市町村ごと印刷するか
                    {
                        DataRow[] cond = this.DataManager.T.Tables["KSYAIN1"].Select(
                            string.Format("C1 = {0} AND C2 = {1}", rangeData_.VIEWIDX[i], ksityoArry_[j]));

                        // A record outside the current municipality key is skipped for this pass
                        // only and can still be queued in its own pass.
                        if (cond.Length <= 0)
                            continue;
                    }

                    // Only selected rows reach the form choice below.
                    if (selectset[i])
                    {
                        // The comparison uses the full-width space exactly as written, so only
                        // that exact text picks the invalidation form; any other text, including
                        // an empty one, gets the normal form.
                        if (rangeData_.IdoZeimu[i] == "無　効")
                        {
                            // The invalidation form uses its own drawer class, which reads KOBETU7
                            // instead of KSYAIN1 and KOBETU6.
                            DrawGENHYO_A5_Teisei d2 = new DrawGENHYO_A5_Teisei(
                                "GENHYO_14", "HoteiPrn30.dll", DataManager);

                            // The view index is set after construction, so the drawer's DataRows
                            // stay unloaded until this line runs.
                            d2.ViewIndex = rangeData_.VIEWIDX[i];
                            this.drawClasses.Add(d2);
                        }
                        else
                        {
                            // Every other status value prints the ordinary GENHYO_11 form from the
                            // KOBETU6 data.
                            DrawGENHYO_A5 d2 = new DrawGENHYO_A5("GENHYO_11", "HoteiPrn30.dll", DataManager);
                            d2.ViewIndex = rangeData_.VIEWIDX[i];
                            this.drawClasses.Add(d2);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 給与支払報告書　作成の設定 裏面
        /// </summary>
        /// <param name="rangeData_">詳細ダイアログの状態</param>
        /// <param name="ksityoArry_">市町村ごと印刷するかどうか</param>
        private void SetSelecteditems_JUKYU(RangeDataA5 rangeData_, int[] ksityoArry_)
        {
            // JUKYU selections drive GENHYO_12 only; the list length sets the loop bound, and
            // VIEWIDX is read with the same index.
            bool[] selectset = rangeData_.IsSelectJUKYU.ToArray();

            // Same pass structure as the other builders, so with a key array this form is grouped
            // by municipality too.
            for (int j = 0; j < ((ksityoArry_ != null) ? ksityoArry_.Length : 1); j++) // 市町村ごと印刷か
            {
                for (int i = 0; i < selectset.Length; i++)
                {
                    // KSITYOARRY[j]が0の時は全市町村
                    if (ksityoArry_ != null)
                    {
                        // Uses the same filter as the other builders, so a record that matches no
                        // key is never queued in any pass.
                        DataRow[] cond = this.DataManager.T.Tables["KSYAIN1"].Select(
                            string.Format("C1 = {0} AND C2 = {1}",
                            rangeData_.VIEWIDX[i], ksityoArry_[j]));

                        // Skipping here leaves the selection check below unevaluated for this
                        // pass.
                        if (cond.Length <= 0)
                            continue;
                    }

                    // One GENHYO_12 drawer per selected record per matching pass.
                    if (selectset[i])
                    {
                        // Passes this.DataManager, the same manager the other builders pass
                        // without the prefix.
                        DrawGENHYO_A5 d3 = new DrawGENHYO_A5("GENHYO_12", "HoteiPrn30.dll", this.DataManager);
                        d3.ViewIndex = rangeData_.VIEWIDX[i];
                        this.drawClasses.Add(d3);
                    }
                }
            }
        }

        /// <summary>
        ///  給与支払報告書　作製には関係ない印刷物　源泉、受給者交付用
        /// </summary>
        /// <param name="rangeData_">詳細ダイアログの状態</param>
        /// <param name="ksityoArry_">市町村ごと印刷</param>
        private void SetSelectedItems_KSYAIN(RangeDataA5 rangeData_, int[] ksityoArry_)
        {
            // C1調べ直す時はクリア
            this.DataManager.T.Relations.Clear();
            // The same temporary relation as in SetSelecteditems_SITYO; it is needed for the C66
            // lookup in the first block below and is cleared again after the loops.
            this.DataManager.T.Relations.Add("R_KSITYO1", this.DataManager.T.Tables["KSITYO1"].Columns["C1"],
                this.DataManager.T.Tables["KSYAIN1"].Columns["C2"], false);

            // One unfiltered pass when the array is null, otherwise one pass per municipality key,
            // as in the other builders.
            for (int j = 0; j < ((ksityoArry_ != null) ? ksityoArry_.Length : 1); j++)
            {
                // The bound comes from IsSelectSITYO alone, yet IsSelectZEIMU, IsSelectJUKYU,
                // IdoZeimu and VIEWIDX are all read with the same i, so every one of those lists
                // must have at least as many entries.
                for (int i = 0; i < rangeData_.IsSelectSITYO.Count; i++)
                {
                    // KSITYOARRY[j]が0の時は全市町村
                    if (ksityoArry_ != null)
                    {
                        // The municipality filter applies once to all three form types of a
                        // record, so they are either all considered in this pass or all skipped.
                        DataRow[] cond = this.DataManager.T.Tables["KSYAIN1"].Select(
                            string.Format("C1 = {0} AND C2 = {1}",
                            rangeData_.VIEWIDX[i], ksityoArry_[j]));

                        // Skips every form type for this record in this pass.
                        if (cond.Length <= 0)
                            continue;
                    }

                    // Queues the front page and its optional continuation page first, so a
                    // record's forms come out in the order 10, 13, then 11 or 14, then 12.
                    if (rangeData_.IsSelectSITYO[i])
                    {
                        // Defaults to 1, so the continuation page is printed unless a linked
                        // KSITYO1 row says otherwise.
                        byte maegaki = 1;   // 改修1-b

                        // 改修1-b
                        DataRow[] ksyain1Rows = this.DataManager.T.Tables["KSYAIN1"].Select("C1 = " + rangeData_.VIEWIDX[i]);

                        // Same parent lookup as in SetSelecteditems_SITYO: only a positive C2 on
                        // the first KSYAIN1 row leads to reading C66 through the relation.
                        if (ksyain1Rows.Length > 0 && (int)ksyain1Rows[0]["C2"] > 0)
                        {
                            // The parent's C66 must be a byte column; any value other than 1
                            // suppresses GENHYO_13 for this record.
                            maegaki = (byte)(ksyain1Rows[0].GetParentRow("R_KSITYO1")["C66"]);

                        }

                        // The front page is added regardless of C66.
                        DrawGENHYO_A5 d1 = new DrawGENHYO_A5("GENHYO_10", "HoteiPrn30.dll", DataManager);
                        d1.ViewIndex = rangeData_.VIEWIDX[i];
                        this.drawClasses.Add(d1);
                        // 改修1-b=0ならば、次葉は印刷しない
                        if (maegaki == 1)
                        {
                            // The continuation page is bound to the same view index as the front
                            // page just added.
                            DrawGENHYO_A5 d10 = new DrawGENHYO_A5("GENHYO_13", "HoteiPrn30.dll", DataManager);
                            d10.ViewIndex = rangeData_.VIEWIDX[i];
                            this.drawClasses.Add(d10);
                        }
                    }

                    // Checked independently of the first block, so a record can get any
                    // combination of the three form types.
                    if (rangeData_.IsSelectZEIMU[i])
                    {
                        // The exact full-width-space text selects the invalidation drawer, as in
                        // SetSelecteditems_ZEIMU.
                        if (rangeData_.IdoZeimu[i] == "無　効")
                        {
                            // GENHYO_14 reads KOBETU7 through DrawGENHYO_A5_Teisei.
                            DrawGENHYO_A5_Teisei d2 = new DrawGENHYO_A5_Teisei(
                                "GENHYO_14", "HoteiPrn30.dll", DataManager);

                            // Binds the invalidation form to the same record as the forms queued
                            // above it.
                            d2.ViewIndex = rangeData_.VIEWIDX[i];
                            this.drawClasses.Add(d2);
                        }
                        else
                        {
                            // Any other status text gets the ordinary GENHYO_11 form.
                            DrawGENHYO_A5 d2 = new DrawGENHYO_A5("GENHYO_11", "HoteiPrn30.dll", DataManager);
                            d2.ViewIndex = rangeData_.VIEWIDX[i];
                            this.drawClasses.Add(d2);
                        }
                    }

                    // The recipient copy is queued last for the record.
                    if (rangeData_.IsSelectJUKYU[i])
                    {
                        // Passes this.DataManager, the same manager the other drawers use.
                        DrawGENHYO_A5 d3 = new DrawGENHYO_A5(
                            "GENHYO_12", "HoteiPrn30.dll", this.DataManager);

                        // Binds GENHYO_12 to the same record.
                        d3.ViewIndex = rangeData_.VIEWIDX[i];
                        this.drawClasses.Add(d3);
                    }
                }
            }

            // C1調べ直す時はクリア
            this.DataManager.T.Relations.Clear();
        }

        /// <summary>
        /// 表面
        /// </summary>
        public class DrawGENHYO_A5 : DrawClass
        {
            /// <summary>
            /// Initializes a new instance of the <see cref="DrawGENHYO_A5"/> class.
            /// </summary>
            /// <param name="id_">設計書ID</param>
            /// <param name="printdll_">印刷DLLファイル名</param>
            /// <param name="dm_">データマネージャ</param>
            public DrawGENHYO_A5(String id_, String printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                // Handlers on a multicast event run in subscription order and all share the ref
                // OutRecClass, so JyokenPrint's changes to IsPrint, Text or Font are already in
                // place when JyokenGuid runs.
                this.onJudgeJyoken += JyokenPrint;
                // A static handler from another class; it runs after JyokenPrint for every field.
                this.onJudgeJyoken += ShiharaiTyosyoDrawClass.JyokenGuid;
                // Zero answers the zero-value checks for the few columns it lists and returns
                // false for all others.
                this.onJyokenZero += Zero;
                // Inji decides the text colour for each field.
                this.onInjiColor += Inji;
                // GetMynumber hands the number lookup to HoteiUtility using this drawer's
                // DataManager.
                this.onGetMynumber += GetMynumber;
            }

            /// <summary>
            /// 印刷アクション設定
            /// </summary>
            /// <value><see cref="PrintAction"/>を設定します。</value>
            public override System.Drawing.Printing.PrintAction PrintAction
            {
                // Returns the stored action unchanged; only the setter has side effects.
                get
                {
                    return this.printAction;
                }
                // Assigning the action also sets the document name used for logging, so
                // DocumentNameForLog stays unset until PrintAction is assigned.
                set
                {
                    // Stores the action before the switch, so it is kept even for IDs that set no
                    // log name.
                    this.printAction = value;
                    // GENHYO_11 and GENHYO_14 share one log name, as do GENHYO_10 and GENHYO_13;
                    // GENHYO_12 matches no case and keeps whatever DocumentNameForLog already
                    // held.
                    switch (this.ID)
                    {
                        case "GENHYO_11":
                        case "GENHYO_14":
                            base.DocumentNameForLog = "給与所得の源泉徴収票";
                            break;

                        case "GENHYO_10":
                        case "GENHYO_13":
                            base.DocumentNameForLog = "給与支払報告書（個人別明細書）";
                            break;
                    }
                }
            }

            /// <summary>
            /// ビューインデックス　取込条件
            /// </summary>
            public int ViewIndex
            {
                // A write-only property; each assignment reloads DataRows for the new record.
                set { this.SetViewIndex(value); }
            }

            /// <summary>
            /// レコードセットビューの設定
            /// </summary>
            /// <param name="value_">デリゲートで渡した、取込条件</param>
            public void SetViewIndex(int value_)
            {

                // MaxPageNo is set to 1 only when KSYAIN1 has any row at all; otherwise it keeps
                // the value it had before. DataManager is checked for null here, but the lines
                // below read it without a check.
                if (this.DataManager != null && this.DataManager.T.Tables["KSYAIN1"].Rows.Count > 0)
                {
                    this.MaxPageNo = 1;
                }

                // DataRows has two slots: 0 for the KSYAIN1 rows and 1 for the KOBETU6 rows. Field
                // definitions pick the slot through 要素１ minus one.
                this.DataRows = new DataRow[2][];

                // 源泉取込
                this.DataRows[0] = this.DataManager.T.Tables["KSYAIN1"].Select("C1 = " + value_.ToString(), "VIEWIDX");

                // 源泉・支払報告書を作成したかどうか
                if (this.DataRows[0].Length == 0)
                {
                    // 支払報告書のみ取り込んでいる場合のみ
                    this.DataRows[1] = this.DataManager.T.Tables["KOBETU6"].Select("VIEWIDX = " + value_.ToString(), "VIEWIDX");
                }
                else
                {
                    // Because the KSYAIN1 filter is C1 = value_, the first row's C1 equals value_,
                    // so both branches select KOBETU6 by the same VIEWIDX.
                    this.DataRows[1] = this.DataManager.T.Tables["KOBETU6"].Select("VIEWIDX = " + this.DataRows[0][0]["C1"].ToString(), "VIEWIDX");
                }

                // Reads the KOBETU6 row a third time to set the correction flag; with no matching
                // row TeiseiFlg keeps its last value, which is false on a new drawer.
                DataRow[] row = this.DataManager.T.Tables["KOBETU6"].Select("VIEWIDX = " + value_.ToString(), "VIEWIDX");

                if (row.Length > 0)
                {
                    // C1051 must be stored as a byte; only the value 1 sets the flag.
                    this.TeiseiFlg = ((byte)row[0]["C1051"] == (byte)1) ? true : false;
                }
            }

            /// <summary>
            /// 源泉徴収票訂正分チェックがある場合
            /// </summary>
            private bool TeiseiFlg;

            /// <summary>
            /// 条件判定CLASS
            /// </summary>
            /// <param name="outrec_">出力レコードセットクラス</param>
            /// <param name="dm_">データマネージャー</param>
            /// <param name="recno_">レコード番号</param>
            private void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                // 市
                if (outrec_.Jyoken.個別判定要素.IndexOf("市区町村二人目") != -1)
                {
                    // For the 二人目 municipality fields, slot 2 is tested, but SetViewIndex creates
                    // only two slots, so DataRows.Length <= 2 is true and the field is hidden
                    // whenever slot 0 holds KSYAIN1 rows. The return skips every later rule for
                    // these fields, whether or not IsPrint was changed.
                    if (this.DataRows[0].Length > 0 && (this.DataRows.Length <= 2 || this.DataRows[2].Length == 0))
                    {
                        outrec_.IsPrint = false;
                    }
                    return;
                }

                // 署
                if (outrec_.Jyoken.個別判定要素.IndexOf("税務署二人目") != -1 ||
                    outrec_.Jyoken.個別判定要素.IndexOf("受給者二人目") != -1 ||
                    outrec_.Jyoken.個別判定要素.IndexOf("署番号二人目") != -1 ||
                    outrec_.Jyoken.個別判定要素.IndexOf("整理番号二人目") != -1)
                {
                    // The same rule for the second-person tax office, recipient, office number and
                    // reference number fields, keyed to slot 5. With two slots the length test is
                    // true, so these fields are hidden whenever KSYAIN1 rows exist.
                    if (this.DataRows[0].Length > 0 && (this.DataRows.Length <= 5 || this.DataRows[5].Length == 0))
                    {
                        outrec_.IsPrint = false;
                    }
                    return;
                }

                // 署
                if (outrec_.Jyoken.個別判定要素.IndexOf("税務署三人目") != -1 ||
                    outrec_.Jyoken.個別判定要素.IndexOf("受給者三人目") != -1 ||
                    outrec_.Jyoken.個別判定要素.IndexOf("署番号三人目") != -1 ||
                    outrec_.Jyoken.個別判定要素.IndexOf("整理番号三人目") != -1)
                {
                    // Third-person fields test slot 3. With two slots they are hidden whenever
                    // KSYAIN1 rows exist, and the return skips the rest.
                    if (this.DataRows[0].Length > 0 && (this.DataRows.Length <= 3 || this.DataRows[3].Length == 0))
                    {
                        outrec_.IsPrint = false;
                    }
                    return;
                }

                // 署
                if (outrec_.Jyoken.個別判定要素.IndexOf("税務署四人目") != -1 ||
                    outrec_.Jyoken.個別判定要素.IndexOf("受給者四人目") != -1 ||
                    outrec_.Jyoken.個別判定要素.IndexOf("署番号四人目") != -1 ||
                    outrec_.Jyoken.個別判定要素.IndexOf("整理番号四人目") != -1)
                {
                    // Fourth-person fields test slot 7, with the same outcome and the same early
                    // return.
                    if (this.DataRows[0].Length > 0 && (this.DataRows.Length <= 7 || this.DataRows[7].Length == 0))
                    {
                        outrec_.IsPrint = false;
                    }
                    return;
                }

                // 西暦から和暦
                switch (outrec_.FieldName.ToString())
                {
                    // The year number printed depends on the form. For GENHYO_10 and GENHYO_13, 30
                    // prints as "31" and 31 as "2". For GENHYO_11 and GENHYO_12, 30 prints as
                    // "30", 31 prints "31" when PRINT28 is 0 and "1" otherwise, and 32 prints "2".
                    // Other IDs leave the text as it is.
                    case "X_NENBUN":
                        switch (this.ID)
                        {
                            case "GENHYO_10":
                            case "GENHYO_13":
                                outrec_.Text[0] = dm_["X_NENBUN"].I <= 30 ? (dm_["X_NENBUN"].I + 1).ToString() : (dm_["X_NENBUN"].I - 29).ToString();
                                break;

                            case "GENHYO_11":
                            case "GENHYO_12":
                                if (dm_["X_NENBUN"].I <= 30)
                                {
                                    outrec_.Text[0] = dm_["X_NENBUN"].S;
                                }
                                else if (dm_["X_NENBUN"].I == 31)
                                    outrec_.Text[0] = dm_[HoteiUtility.PRINT28].I == 0 ? dm_["X_NENBUN"].S : (dm_["X_NENBUN"].I - 30).ToString();
                                else
                                    outrec_.Text[0] = (dm_["X_NENBUN"].I - 30).ToString();
                                break;

                        }
                        // After the year rewrite the method goes on to the checks below rather
                        // than returning.
                        break;
                    // Picks the era label from the same thresholds for every ID. Example: X_NENBUN
                    // 31 with PRINT28 nonzero prints "令和"; with PRINT28 0 it prints "平成".
                    case "PRINT_WAREKI":
                        if (dm_["X_NENBUN"].I <= 30)
                        {
                            outrec_.Text[0] = "平成";

                        }
                        else
                        {
                            if (dm_["X_NENBUN"].I == 31)
                                outrec_.Text[0] = dm_[HoteiUtility.PRINT28].I == 0 ? "平成" : "令和";
                            else
                                outrec_.Text[0] = "令和";
                        }

                        // The era label field needs no further rules, so the method stops here.
                        return;
                }

                // 要素１でレコードインデックスを指定
                int recordIndex = 0;
                // 要素１ holds a 1-based slot number. Empty or null selects slot 0; "2" selects slot
                // 1, the KOBETU6 rows; a non-numeric value makes int.Parse throw.
                if (outrec_.FieldName.要素１ != "" && outrec_.FieldName.要素１ != null)
                {
                    recordIndex = int.Parse(outrec_.FieldName.要素１) - 1;
                }

                // 適用の特記事項文章の行数置換
                if (outrec_.Jyoken.個別判定要素 == "2行" || outrec_.Jyoken.個別判定要素 == "3行" || outrec_.Jyoken.個別判定要素 == "5行")
                {
                    // Counts the note lines from the note columns. Variants of the same field are
                    // tagged 2行, 3行 or 5行, and only the variant whose count matches stays visible.
                    int intGyoKensakuCount = HoteiUtility.GetTekiyoHyoji(this.DataRows[recordIndex][recno_],
                        "C1120", "C1121", "C1122",  // 摘要
                        "C1158", "C1159");

                    if (outrec_.Jyoken.個別判定要素 == "2行")
                    {
                        // A two-line count keeps the 2行 variant and lets HoteiUtility choose its
                        // font from C1158 and C1159.
                        if (intGyoKensakuCount == 2)
                        {
                            HoteiUtility.JudgeTekiyoFontSize(this.DataRows[recordIndex][recno_],
                                ref outrec_,
                                "C1158", "C1159", "");
                        }
                        else
                        {
                            // Any other count hides the 2行 variant.
                            outrec_.IsPrint = false;
                        }
                    }
                    else if (outrec_.Jyoken.個別判定要素 == "3行")
                    {
                        // A three-line count keeps the 3行 variant, with its font chosen from the
                        // three note columns.
                        if (intGyoKensakuCount == 3)
                        {
                            HoteiUtility.JudgeTekiyoFontSize(this.DataRows[recordIndex][recno_],
                                ref outrec_,
                                "C1120", "C1121", "C1122"); // 摘要
                        }
                        else
                        {
                            // Any other count hides the 3行 variant.
                            outrec_.IsPrint = false;
                        }
                    }
                    else if (outrec_.Jyoken.個別判定要素 == "5行" && intGyoKensakuCount != 5)
                    {
                        // The 5行 variant needs no font change; it is shown only when the count is
                        // exactly 5.
                        outrec_.IsPrint = false;
                    }
                }

                // 源泉徴収票訂正分チェックがある場合
                switch (this.ID)
                {
                    // Only GENHYO_11 can print column 1050; for it the field depends on the
                    // KKIHON_T_1_1_7 setting.
                    case "GENHYO_11":
                        // Column 1050 holds the correction status text.
                        if (outrec_.FieldName.要素３ == "1050")
                        {
                            // When the setting is 1, the status text is rewritten for print; when
                            // it is not, the field is hidden.
                            if (this.DataManager["KKIHON_T_1_1_7"].I == 1)
                            {

                                // Text other than the three listed values is printed unchanged.
                                switch (outrec_.Text[0])
                                {
                                    case "訂　正":
                                        outrec_.Text[0] = "訂正分";

                                        break;
                                    case "追　加":
                                        outrec_.Text[0] = string.Empty;

                                        break;
                                    case "無　効":
                                        outrec_.Text[0] = "無効";

                                        break;
                                }

                            }
                            else
                            {
                                // With the setting off, column 1050 is not printed at all.
                                outrec_.IsPrint = false;
                            }
                        }
                        break;
                    // Every other ID always hides column 1050.
                    default:
                        if (outrec_.FieldName.要素３ == "1050")
                        {
                            outrec_.IsPrint = false;
                        }
                        break;
                }

                // 各欄設定
                if (outrec_.FieldName.タグ名 == "KOBETU")
                {
                    // 要素３ carries the column number; only fields tagged KOBETU reach these rules.
                    switch (outrec_.FieldName.要素３)
                    {

                        #region 給与所得の源泉徴収票　各欄設定

                        case "1071":
                        case "1072":
                        case "1073":
                        case "1074":
                        case "1075":

                        case "1095":
                        case "1096":
                        case "1097":
                        case "1098":
                        case "1099":
                        case "1100":
                        case "1101":
                        case "1102":
                        case "1103":
                        case "1104":
                        case "1105":
                        case "1106":
                        case "1107":

                        // 適用の年月日改正根拠法令チェックボックス
                        case "1195":
                        case "1199":

                        // 所得控除の額の合計額控除対象者数{一般・老人・特定従有・非従有}
                        case "1203":
                        case "1207":
                        case "1211":
                        case "1215":
                        case "1219":
                        case "1223":
                        case "1227":
                            // Only a field whose text is exactly "○" is rewritten: it stays "○"
                            // when GaitouUmu is 0 and becomes "＊" otherwise.
                            if (outrec_.Text[0] == "○")
                            {
                                outrec_.Text[0] =
                                    (ConfigManager.GetInstance().Setting.HoteiSetting.PrintOption.GaitouUmu == 0) ? "○" : "＊";
                            }
                            break;

                        // Column 1113 holds an era initial, and the form has one mark field per
                        // era. Example: text "昭" prints the mark only on the field whose 個別判定要素 is
                        // "昭和" and hides the 明治, 大正 and 平成 fields.
                        case "1113":
                            switch (outrec_.Text[0])
                            {
                                // Each era initial becomes the configured mark.
                                case "明":
                                    outrec_.Text[0] =
                                        (ConfigManager.GetInstance().Setting.HoteiSetting.PrintOption.GaitouUmu == 0) ? "○" : "＊";
                                    outrec_.IsPrint = (outrec_.Jyoken.個別判定要素 == "明治") ? true : false;
                                    break;

                                case "大":
                                    outrec_.Text[0] =
                                        (ConfigManager.GetInstance().Setting.HoteiSetting.PrintOption.GaitouUmu == 0) ? "○" : "＊";
                                    outrec_.IsPrint = (outrec_.Jyoken.個別判定要素 == "大正") ? true : false;

                                    break;
                                case "昭":
                                    outrec_.Text[0] =
                                        (ConfigManager.GetInstance().Setting.HoteiSetting.PrintOption.GaitouUmu == 0) ? "○" : "＊";
                                    outrec_.IsPrint = (outrec_.Jyoken.個別判定要素 == "昭和") ? true : false;

                                    break;
                                case "平":
                                    outrec_.Text[0] =
                                        (ConfigManager.GetInstance().Setting.HoteiSetting.PrintOption.GaitouUmu == 0) ? "○" : "＊";
                                    outrec_.IsPrint = (outrec_.Jyoken.個別判定要素 == "平成") ? true : false;

                                    break;

                                // An unknown or empty initial hides every era mark field.
                                default:
                                    outrec_.IsPrint = false;
                                    break;
                            }
                            break;


                        // 生命保険の控除額のマス（控除対象外の場合の数字）
                        case "1142":
                            // Only the first-line variant, or a field with no judgment key, is
                            // rewritten; other variants of column 1142 print as loaded.
                            if (outrec_.Jyoken.個別判定要素 == "" || outrec_.Jyoken.個別判定要素 == "１行目")
                            {
                                // Twelve spaces are printed when all three values are 0.
                                string str = "            ";

                                // The three columns must hold int values for these unboxing casts
                                // to succeed.
                                int jyo_g = (int)this.DataRows[recordIndex][recno_]["C1142"];
                                int jyo_m = (int)this.DataRows[recordIndex][recno_]["C1143"];
                                int jyo_hs = (int)this.DataRows[recordIndex][recno_]["C1144"];

                                // Any nonzero part triggers the formatted text.
                                if (jyo_g != 0 || jyo_m != 0 || jyo_hs != 0)
                                {
                                    // Each zero part becomes two spaces and each nonzero part is
                                    // right-aligned to width 2. Example: 5, 0, 12 gives "平 5･  ･12
                                    // ".
                                    str = string.Format("平{0}･{1}･{2}  ",
                                        (jyo_g == 0) ? "  " : jyo_g.ToString().PadLeft(2, ' '),
                                        (jyo_m == 0) ? "  " : jyo_m.ToString().PadLeft(2, ' '),
                                        (jyo_hs == 0) ? "  " : jyo_hs.ToString().PadLeft(2, ' '));
                                }
                                // The field's loaded text is always replaced in this branch.
                                outrec_.Text[0] = str;
                            }
                            break;

                        #endregion

                        #region 給与支払報告書各欄設定

                        // These columns share one rule: hidden under the secured-print conditions,
                        // otherwise shown by whether C1235 holds text.
                        case "1229":
                        case "1230":
                        case "1278":

                        case "1231":
                        case "1232":
                        case "1279":

                        case "1233":
                        case "1234":
                        case "1280":

                            // ｾｷｭﾘﾃｨ印刷だったら
                            if (dm_[HoteiUtility.PRINT12].I == 2 || dm_["X_Cloud"].I == 9 || ((dm_["X_Cloud"].I == 0 && !dm_.CipherD.IsDataAlive || dm_["X_Cloud"].I == 1 && !dm_.LinkD.IsLogin)))
                            {
                                outrec_.IsPrint = false;
                                // The break leaves the switch case, so the C1235 test below is
                                // skipped.
                                break;
                            }

                            // １寄付金のの項目
                            if (outrec_.Jyoken.個別判定要素.IndexOf("3行以下") != -1)
                            {
                                outrec_.IsPrint = ((string)this.DataRows[recordIndex][recno_]["C1235"] == "") ? true : false;
                            }
                            else
                            {
                                outrec_.IsPrint = ((string)this.DataRows[recordIndex][recno_]["C1235"] != "") ? true : false;
                            }
                            break;

                        // This group, which includes C1235 itself, has only the secured-print rule
                        // and prints normally otherwise.
                        case "1235": // ｾｷｭﾘﾃｨ印刷だったら

                        case "1236":
                        case "1281":

                        case "1237":
                        case "1238":
                        case "1282":

                        case "1239":
                        case "1240":
                        case "1283":

                            // ｾｷｭﾘﾃｨ印刷だったら
                            if (dm_[HoteiUtility.PRINT12].I == 2 || dm_["X_Cloud"].I == 9 || ((dm_["X_Cloud"].I == 0 && !dm_.CipherD.IsDataAlive || dm_["X_Cloud"].I == 1 && !dm_.LinkD.IsLogin)))
                            {
                                outrec_.IsPrint = false;
                                break;
                            }
                            break;

                        // Second group with the same layout switch, driven by C1247 instead of
                        // C1235.
                        case "1241":
                        case "1242":
                        case "1284":

                        case "1243":
                        case "1244":
                        case "1285":

                        case "1245":
                        case "1246":
                        case "1286":

                            // ｾｷｭﾘﾃｨ印刷だったら
                            if (dm_[HoteiUtility.PRINT12].I == 2 || dm_["X_Cloud"].I == 9 || ((dm_["X_Cloud"].I == 0 && !dm_.CipherD.IsDataAlive || dm_["X_Cloud"].I == 1 && !dm_.LinkD.IsLogin)))
                            {
                                outrec_.IsPrint = false;
                                break;
                            }

                            // １寄付金のの項目
                            if (outrec_.Jyoken.個別判定要素.IndexOf("3行以下") != -1)
                            {
                                outrec_.IsPrint = ((string)this.DataRows[recordIndex][recno_]["C1247"] == "") ? true : false;
                            }
                            else
                            {
                                outrec_.IsPrint = ((string)this.DataRows[recordIndex][recno_]["C1247"] != "") ? true : false;
                            }

                            break;

                        // Columns from C1247 on take only the secured-print rule.
                        case "1247":
                        case "1248":
                        case "1287":

                        case "1249":
                        case "1250":
                        case "1288":

                        case "1251":
                        case "1252":
                        case "1289":

                            // ｾｷｭﾘﾃｨ印刷だったら
                            if (dm_[HoteiUtility.PRINT12].I == 2 || dm_["X_Cloud"].I == 9 || ((dm_["X_Cloud"].I == 0 && !dm_.CipherD.IsDataAlive || dm_["X_Cloud"].I == 1 && !dm_.LinkD.IsLogin)))
                            {
                                outrec_.IsPrint = false;
                                break;
                            }
                            break;
                        #endregion

                        // 摘要読込み全て
                        case "1119":
                            if (this.ID != "GENHYO_10" && this.ID != "GENHYO_11" && this.ID != "GENHYO_12" &&
                                this.ID != "GENHYO_13" && this.ID != "GENHYO_14")
                            {
                                break;
                            }

                            string tmp = "";
                            // Starts at the normal size and drops to 2.5 if any line is too wide
                            // or there are too many lines.
                            float fontsize = 2.9F;
                            int Count_edaban = 0;
                            StringBuilder sb = new StringBuilder();

                            // Up to six note columns are joined; empty ones are left out and are
                            // not counted.
                            foreach (string tag in new string[] { "C1119", "C1120", "C1121", "C1122", "C1175", "C1176" })
                            {
                                tmp = (string)this.DataRows[recordIndex][recno_][tag];

                                if (tmp != "")
                                {
                                    int len_lines = 0;  // 1行ずつの文字数をカウント
                                    foreach (char c in tmp)
                                    {
                                        // Half-width characters count 1 and all others 2. Example:
                                        // a line of 41 full-width characters counts 82 and forces
                                        // the smaller size.
                                        len_lines += Row.IsHalfWidth(c.ToString()) ? 1 : 2;
                                    }
                                    if (len_lines > 80)
                                    {
                                        fontsize = 2.5F;
                                    }

                                    // AppendLine leaves a trailing newline after the last line,
                                    // which is trimmed below.
                                    sb.AppendLine(tmp);
                                    Count_edaban++;
                                }
                            }

                            // More than four non-empty columns, at most six being possible, also
                            // forces the smaller size.
                            if (Count_edaban > 4)// 枝番が4行より多い場合
                            {
                                fontsize = 2.5F;    // 2.5ﾎﾟｲﾝﾄ
                            }

                            // Exact float equality holds because fontsize is only ever assigned
                            // the literals 2.9F and 2.5F.
                            if (fontsize == 2.9F)//標準の大きさだったら
                            {
                                // At the normal size the text box is moved down by 0.5 in the
                                // form's units; width and height are unchanged.
                                outrec_.Range = new System.Drawing.RectangleF(
                                    outrec_.Range.X, outrec_.Range.Y + 0.5F, outrec_.Range.Width, outrec_.Range.Height);
                            }

                            // Drops only the last newline; Math.Max keeps the length at 0 when no
                            // column had text, giving an empty string.
                            outrec_.Text[0] = sb.ToString(0, Math.Max(0, sb.Length - Environment.NewLine.Length));
                            // Only the size changes; family, style, unit and charset come from the
                            // existing font, so the size is in that font's unit.
                            outrec_.Font = new Font(outrec_.Font.FontFamily, fontsize, outrec_.Font.Style,
                                outrec_.Font.Unit, outrec_.Font.GdiCharSet, outrec_.Font.GdiVerticalFont);

                            break;
                        case "1114": // 給与所得の源泉徴収票
                            // Era-split date fields: the "平" variant prints unless C1113 is "令".
                            if (outrec_.Jyoken.個別判定要素 == "平")
                            {
                                outrec_.IsPrint = ((string)this.DataRows[recordIndex][recno_]["C1113"] == "令") ? false : true;

                            }
                            else if (outrec_.Jyoken.個別判定要素 == "令")
                            {
                                // The "令" variant prints only when C1113 is "令", and prefixes the
                                // text with that initial and a space. Example: text "5" becomes "令
                                // 5".
                                outrec_.IsPrint = ((string)this.DataRows[recordIndex][recno_]["C1113"] == "令") ? true : false;
                                outrec_.Text[0] = (string)this.DataRows[recordIndex][recno_]["C1113"] + " " + outrec_.Text[0];
                            }
                            break;
                    }
                }
            }

            /// <summary>
            /// 版面チェック条件判定
            /// </summary>
            /// <param name="fieldname_">出力データ名</param>
            /// <param name="dm_">データマネージャー</param>
            /// <param name="recno_">レコード番号</param>
            /// <returns></returns>
            private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
            {
                // fieldname_.要素１:P1レコードのレコードインデックス
                int recordIndex = int.Parse(fieldname_.要素１) - 1;

                // Unlike JyokenPrint, 要素１ is parsed without an empty check, so both 要素１ and 要素３
                // must be numeric here or int.Parse throws.
                int intTag = int.Parse(fieldname_.要素３);

                DataRow[] rows = null;
                switch (intTag)
                {
                    #region 給与所得の源泉徴収票

                    // 年調年税額
                    case 1067:
                        // For invalidated records the test uses KOBETU7 instead of KOBETU2. Both
                        // paths need at least one row with this VIEWIDX, because rows[0] is read
                        // without a length check.
                        if ((string)this.DataRows[recordIndex][recno_]["C1050"] == "無　効")
                        {
                            rows = dm_.T.Tables["KOBETU7"].Select("VIEWIDX = " + this.DataRows[recordIndex][recno_]["VIEWIDX"].ToString(), "VIEWIDX");
                            // True only when C1302 is "甲欄" and C1066 is above 0 and at most
                            // 20000000. Example: 150000 passes; 0 or 20000001 fails.
                            return (string)rows[0]["C1302"] == "甲欄" &&
                                (decimal)this.DataRows[recordIndex][recno_]["C1066"] > 0 &&
                                (decimal)this.DataRows[recordIndex][recno_]["C1066"] <= 20000000;
                        }

                        // The ordinary path reads KOBETU2 C401, which must be a byte column.
                        rows = dm_.T.Tables["KOBETU2"].Select("VIEWIDX = " + this.DataRows[recordIndex][recno_]["VIEWIDX"].ToString(), "VIEWIDX");
                        // True only when C401 is 0 and C1066 lies in the same range.
                        return (byte)rows[0]["C401"] == 0 &&
                            (decimal)this.DataRows[recordIndex][recno_]["C1066"] > 0 &&
                            (decimal)this.DataRows[recordIndex][recno_]["C1066"] <= 20000000;

                    // 源泉徴収税額
                    case 1070:
                        // True whenever C1066 is nonzero, negative values included.
                        return ((decimal)this.DataRows[recordIndex][recno_]["C1066"] != 0) ? true : false;

                    #endregion

                    #region 給与支払報告書

                    // 退職所得に対する前年中支払済　退職所得
                    case 1092:
                        // True when C1194 holds any text.
                        return ((string)this.DataRows[recordIndex][recno_]["C1194"] != string.Empty) ? true : false;

                    // 退職所得に対する前年中支払済　特別徴収税額
                    case 1094:
                        // True when C1090 is nonzero.
                        return ((decimal)this.DataRows[recordIndex][recno_]["C1090"] != 0) ? true : false;
                    #endregion

                    default:
                        break;
                }

                // Every column not listed above answers false.
                return false;
            }

            /// <summary>
            /// 印字色の判定
            /// </summary>
            /// <param name="outrec_">OutrecClass</param>
            private void Inji(ref OutRecClass outrec_)
            {
                // The full field name decides the colour. Status-type fields turn red when they
                // have text; empty text keeps the default colour.
                switch (outrec_.FieldName.ToString())
                {
                    case "KOBETU_D_2_C1050":
                    case "KOBETU_D_6_C1050":
                    case "KOBETU_D_4_C1050":
                    case "KOBETU_D_8_C1050":
                    case "KKIHON_T_1_1_7":
                    case "KOBETU_D_2_C1051":
                        if (outrec_.Text[0] != "")
                        {
                            outrec_.Color = Color.Red;
                        }
                        break;

                    // The year field and fields with an empty name take the configured form
                    // colour, but only on GENHYO_10 and GENHYO_13.
                    case "X_NENBUN":
                    case "":
                        switch (this.ID)
                        {
                            case "GENHYO_10":
                                // Colour printing off, or no tag name, leaves the colour
                                // unchanged.
                                if (base.IsColor == false || outrec_.FieldName.タグ名 == null)
                                {
                                    break;
                                }

                                // The setting value is used as an index into COLOR_GENHYO, so it
                                // must lie within that array.
                                outrec_.Color = HoteiUtility.COLOR_GENHYO[ConfigManager.GetInstance().Setting.HoteiSetting.PrintOption.Color1Genhyo];

                                break;
                            case "GENHYO_13":
                                if (base.IsColor == false || outrec_.FieldName.タグ名 == null)
                                {
                                    break;
                                }
                                // GENHYO_13 uses the second colour setting, so the continuation
                                // page can differ from the front page.
                                outrec_.Color = HoteiUtility.COLOR_GENHYO[ConfigManager.GetInstance().Setting.HoteiSetting.PrintOption.Color2Genhyo];

                                break;

                        }

                        break;
                }
            }

            /// <summary>
            /// 出力データ変更
            /// </summary>
            /// <param name="outrec_">OutrecClass</param>
            public override void OnEditData(ref OutRecClass outrec_)
            {
                // 改行を入れて変更
                if (outrec_.FieldName.タグ名 == "KSYAIN" && outrec_.FieldName.要素３ == "18")
                {
                    // KSYAIN column 18 is rewrapped with a width of 12 before the base class does
                    // its own editing.
                    outrec_.Text[0] = HoteiUtility.MojiLineChanges(outrec_.Text[0], 12);
                }

                // The base edit always runs, after the local change.
                base.OnEditData(ref outrec_);
            }

            /// <summary>
            /// マイナンバー出力位置を取得
            /// </summary>
            /// <param name="outrec_">出力レコードセットクラス</param>
            /// <param name="id_">設計書ID</param>
            /// <param name="cipherD_">暗号化データマネージャ</param>
            /// <returns>マイナンバー印刷文字列</returns>
            private string GetMynumber(ref OutRecClass outrec_, string id_, CipherDataManager cipherD_)
            {
                // The cipher manager argument is not used; the lookup goes through this drawer's
                // DataManager.
                return HoteiUtility.GetMynumber(ref outrec_, id_, this.DataManager);
            }

            /// <summary>
            /// マイナンバー出力設定
            /// </summary>
            /// <param name="outrec_">出力レコードセットクラス</param>
            /// <param name="str_">マイナンバー文字列</param>
            /// <param name="recno_">レコードインデックス</param>
            protected override void onMyNumberPrintIsPrintSetting(ref OutRecClass outrec_, string str_, int recno_)
            {
                // Masking depends on the form ID and the PRINT12 setting.
                HoteiUtility.MaskMynumberPRINT(this.ID, ref outrec_, DataManager[HoteiUtility.PRINT12].I);
            }

            /// <summary>
            /// 源泉徴収票の出力でマイナンバーログの出力判定
            /// </summary>
            /// <param name="id_">設計書ID</param>
            /// <param name="logWrittenIDs_">記録済み設計書IDリスト</param>
            /// <returns>記録判定</returns>
            public override bool CheckWriteMynumberLog(string id_, List<string> logWrittenIDs_)
            {
                // Forms that share a log entry return true only when no member of their pair has
                // been logged yet.
                switch (id_)
                {
                    // GENHYO_10 and GENHYO_13 count as one document. Example: with "GENHYO_10"
                    // already logged, id "GENHYO_13" returns false.
                    case "GENHYO_10":
                    case "GENHYO_13":
                        // 給与支払報告書
                        return !logWrittenIDs_.Contains("GENHYO_10") && !logWrittenIDs_.Contains("GENHYO_13");

                    // GENHYO_11 pairs with GENHYO_14, the invalidation form handled by
                    // DrawGENHYO_A5_Teisei.
                    case "GENHYO_11":
                        // 給与所得の源泉徴収票
                        return !logWrittenIDs_.Contains("GENHYO_11") && !logWrittenIDs_.Contains("GENHYO_14");
                }

                // Other IDs, GENHYO_12 among them, always ask for a log entry.
                return true;
            }
        }

        /// <summary>
        /// 源泉徴収票（無効分）
        /// </summary>
        public class DrawGENHYO_A5_Teisei : DrawClass
        {
            /// <summary>
            /// Initializes a new instance of the <see cref="DrawGENHYO_A5_Teisei"/> class.
            /// </summary>
            /// <param name="id_">設計書ID</param>
            /// <param name="printdll_">印刷DLLファイル名</param>
            /// <param name="dm_">データマネージャ</param>
            public DrawGENHYO_A5_Teisei(String id_, String printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                // Same handler wiring as DrawGENHYO_A5, with this class's own handlers; JyokenGuid
                // again runs after JyokenPrint.
                this.onJudgeJyoken += JyokenPrint;
                this.onJudgeJyoken += ShiharaiTyosyoDrawClass.JyokenGuid;
                this.onJyokenZero += Zero;
                this.onInjiColor += Inji;
                this.onGetMynumber += GetMynumber;
            }

            /// <summary>
            /// 印刷アクション設定
            /// </summary>
            /// <value><see cref="PrintAction"/>を設定します。</value>
            public override System.Drawing.Printing.PrintAction PrintAction
            {
                get
                {
                    return this.printAction;
                }
                set
                {
                    this.printAction = value;
                    // Only GENHYO_14 gets a log name, the same one GENHYO_11 uses; any other ID
                    // leaves DocumentNameForLog unchanged.
                    switch (this.ID)
                    {
                        default:
                            break;
                        case "GENHYO_14":
                            base.DocumentNameForLog = "給与所得の源泉徴収票";
                            break;
                    }
                }
            }

            #region ビューインデックスプロパティ

            /// <summary>
            /// ビューインデックス
            /// </summary>
            public int ViewIndex
            {
                // Write-only; each assignment reloads the single DataRows slot.
                set { this.SetViewIndex(value); }
            }

            /// <summary>
            /// レコードセットビューの設定
            /// </summary>
            /// <param name="value_">デリゲートで渡した、取込条件</param>
            public void SetViewIndex(int value_)
            {
                DataRow[] KSYAIN1 = null;

                // MaxPageNo is set to 1 only when KSYAIN1 has rows, as in
                // DrawGENHYO_A5.SetViewIndex.
                if (this.DataManager != null && this.DataManager.T.Tables["KSYAIN1"].Rows.Count > 0)
                {
                    this.MaxPageNo = 1;
                }

                KSYAIN1 = this.DataManager.T.Tables["KSYAIN1"].Select("C1 = " + value_.ToString(), "VIEWIDX");

                // Only one slot exists, so every rule in this class reads DataRows[0].
                this.DataRows = new DataRow[1][];
                if (KSYAIN1.Length == 0)
                {
                    // With no KSYAIN1 row, KOBETU7 is read by the passed index directly.
                    this.DataRows[0] = this.DataManager.T.Tables["KOBETU7"].Select("VIEWIDX = " + value_.ToString(), "VIEWIDX");
                }
                else
                {
                    // The filter makes this C1 equal to value_, so both branches select the same
                    // KOBETU7 rows.
                    this.DataRows[0] = this.DataManager.T.Tables["KOBETU7"].Select("VIEWIDX = " + KSYAIN1[0]["C1"].ToString(), "VIEWIDX");

                }
            }

            #endregion

            /// <summary>
            /// 条件判定CLASS
            /// </summary>
            /// <param name="outrec_">出力レコードセットクラス</param>
            /// <param name="dm_">データマネージャー</param>
            /// <param name="recno_">レコード番号</param>
            private void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                // Reused below as the width counter while composing the note block.
                int tmp = 0;

                // 西暦から和暦
                switch (outrec_.FieldName.ToString())
                {
                    // Same year rule as GENHYO_11 in DrawGENHYO_A5: 31 prints "31" when PRINT28 is
                    // 0 and "1" otherwise, and 32 prints "2".
                    case "X_NENBUN":
                        if (dm_["X_NENBUN"].I <= 30)
                        {
                            outrec_.Text[0] = dm_["X_NENBUN"].S;
                        }
                        else
                        {
                            if (dm_["X_NENBUN"].I == 31)
                                outrec_.Text[0] = dm_[HoteiUtility.PRINT28].I == 0 ? dm_["X_NENBUN"].S : (dm_["X_NENBUN"].I - 30).ToString();
                            else
                                outrec_.Text[0] = (dm_["X_NENBUN"].I - 30).ToString();
                        }
                        break;
                    // Both cases break rather than return, so these fields still go on to the tag
                    // check below.
                    case "PRINT_WAREKI":
                        if (dm_["X_NENBUN"].I <= 30)
                        {
                            outrec_.Text[0] = "平成";
                        }
                        else
                        {
                            if (dm_["X_NENBUN"].I == 31)
                                outrec_.Text[0] = dm_[HoteiUtility.PRINT28].I == 0 ? "平成" : "令和";
                            else
                                outrec_.Text[0] = "令和";
                        }
                        break;
                }

                // タグ名を指定　給与所得の源泉徴収票
                if (outrec_.FieldName.タグ名 == "KOBETU")
                {
                    // Applies the DrawGENHYO_A5 rules to this table's own column numbers, reading
                    // from slot 0.
                    switch (outrec_.FieldName.要素３)
                    {
                        case "1211":
                        case "1213":
                        case "1215":

                        // 適用の年月日改正根拠法令チェックボックス
                        case "1345":
                        case "1349":

                        // 所得控除の額の合計額控除対象者数{一般・老人・特定従有・非従有}
                        case "1353":
                        case "1357":
                        case "1361":
                        case "1365":
                        case "1369":
                        case "1373":
                        case "1377":

                        case "1235":
                        case "1245":
                        case "1243":
                        case "1244":
                        case "1236":
                        case "1237":
                        case "1238":
                        case "1239":
                        case "1240":
                        case "1241":
                        case "1242":
                        case "1246":
                        case "1247":
                            // An exact "○" becomes "＊" when GaitouUmu is nonzero.
                            if (outrec_.Text[0] == "○")
                            {
                                outrec_.Text[0] = (ConfigManager.GetInstance().Setting.HoteiSetting.PrintOption.GaitouUmu == 0) ? "○" : "＊";
                            }
                            break;

                        // Era initial column for this table: the mark appears only on the field
                        // for the matching era, and an unknown initial hides all of them.
                        case "1252":
                            switch (outrec_.Text[0])
                            {
                                case "明":
                                    outrec_.Text[0] =
                                        (ConfigManager.GetInstance().Setting.HoteiSetting.PrintOption.GaitouUmu == 0) ? "○" : "＊";
                                    outrec_.IsPrint = (outrec_.Jyoken.個別判定要素 == "明治") ? true : false;
                                    break;

                                case "大":
                                    outrec_.Text[0] =
                                        (ConfigManager.GetInstance().Setting.HoteiSetting.PrintOption.GaitouUmu == 0) ? "○" : "＊";
                                    outrec_.IsPrint = (outrec_.Jyoken.個別判定要素 == "大正") ? true : false;

                                    break;
                                case "昭":
                                    outrec_.Text[0] =
                                        (ConfigManager.GetInstance().Setting.HoteiSetting.PrintOption.GaitouUmu == 0) ? "○" : "＊";
                                    outrec_.IsPrint = (outrec_.Jyoken.個別判定要素 == "昭和") ? true : false;

                                    break;
                                case "平":
                                    outrec_.Text[0] =
                                        (ConfigManager.GetInstance().Setting.HoteiSetting.PrintOption.GaitouUmu == 0) ? "○" : "＊";
                                    outrec_.IsPrint = (outrec_.Jyoken.個別判定要素 == "平成") ? true : false;

                                    break;

                                default:
                                    outrec_.IsPrint = false;
                                    break;
                            }
                            break;


                        // Hidden under the secured-print conditions; otherwise the "3行以下" variants
                        // print only when C1385 is empty and the others only when it has text.
                        case "1379":
                        case "1380": // 住所の項目
                        case "1428":

                        case "1381":
                        case "1382": // フリガナの項目
                        case "1429":

                        case "1383":
                        case "1384": // 氏名の項目
                        case "1430":

                            // ｾｷｭﾘﾃｨ印刷だったら
                            if (dm_[HoteiUtility.PRINT12].I == 2 || dm_["X_Cloud"].I == 9 || ((dm_["X_Cloud"].I == 0 && !dm_.CipherD.IsDataAlive || dm_["X_Cloud"].I == 1 && !dm_.LinkD.IsLogin)))
                            {
                                outrec_.IsPrint = false;
                                // The break skips the C1385 layout switch.
                                break;
                            }

                            if (outrec_.Jyoken.個別判定要素.IndexOf("3行以下") != -1)
                            {
                                outrec_.IsPrint = ((string)this.DataRows[0][recno_]["C1385"] == "") ? true : false;
                            }
                            else
                            {
                                outrec_.IsPrint = ((string)this.DataRows[0][recno_]["C1385"] != "") ? true : false;
                            }
                            break;

                        // Columns from C1385 on only apply the secured-print rule.
                        case "1385": // ｾｷｭﾘﾃｨ印刷だったら

                        case "1386":
                        case "1431": // ﾌﾘｶﾞﾅの項目

                        case "1387":
                        case "1388":
                        case "1432": // 氏名の項目

                        case "1389":
                        case "1390":
                        case "1433":

                            // ｾｷｭﾘﾃｨ印刷だったら
                            if (dm_[HoteiUtility.PRINT12].I == 2 || dm_["X_Cloud"].I == 9 || ((dm_["X_Cloud"].I == 0 && !dm_.CipherD.IsDataAlive || dm_["X_Cloud"].I == 1 && !dm_.LinkD.IsLogin)))
                            {
                                outrec_.IsPrint = false;
                                break;
                            }
                            break;


                        // 摘要読込み全て
                        case "1258":
                            float fontsize = 2.9F;
                            int Count_edaban = 0;
                            StringBuilder sb = new StringBuilder();

                            foreach (string tag in new string[] { "C1258", "C1259", "C1260", "C1261", "C1325", "C1326" })
                            {
                                string str = (String)this.DataRows[0][recno_][tag];

                                if (str != "")
                                {
                                    tmp = 0;
                                    foreach (char ck in str)
                                    {
                                        // Half-width characters count 1 and all others 2; a line
                                        // counting over 80 drops the size to 2.5.
                                        tmp += Row.IsHalfWidth(ck.ToString()) ? 1 : 2;
                                    }
                                    if (tmp > 80)
                                    {
                                        fontsize = 2.5F;
                                    }

                                    sb.AppendLine(str);
                                    Count_edaban++;
                                }
                            }

                            // More than four non-empty columns also forces 2.5.
                            if (Count_edaban > 4)// 枝番の行数
                            {
                                fontsize = 2.5F;
                            }

                            // Only the normal size moves the box down by 0.5.
                            if (fontsize == 2.9F)//標準の大きさだったら
                            {
                                outrec_.Range = new System.Drawing.RectangleF(
                                    outrec_.Range.X, outrec_.Range.Y + 0.5F, outrec_.Range.Width, outrec_.Range.Height);
                            }


                            // Trims the trailing newline; empty input yields an empty string.
                            outrec_.Text[0] = sb.ToString(0, Math.Max(0, sb.Length - Environment.NewLine.Length));
                            // Only the size changes; the other font attributes are carried over.
                            outrec_.Font = new Font(outrec_.Font.FontFamily, fontsize, outrec_.Font.Style,
                                outrec_.Font.Unit, outrec_.Font.GdiCharSet, outrec_.Font.GdiVerticalFont);
                            break;
                        case "1253":
                            // The "平" variant prints unless C1252 is "令"; the "令" variant prints
                            // only for "令" and is prefixed with "令 ".
                            if (outrec_.Jyoken.個別判定要素 == "平")
                            {
                                outrec_.IsPrint = ((string)this.DataRows[0][recno_]["C1252"] == "令") ? false : true;

                            }
                            else if (outrec_.Jyoken.個別判定要素 == "令")
                            {
                                outrec_.IsPrint = ((string)this.DataRows[0][recno_]["C1252"] == "令") ? true : false;
                                outrec_.Text[0] = (string)this.DataRows[0][recno_]["C1252"] + " " + outrec_.Text[0];
                            }
                            break;
                    }
                }
            }

            /// <summary>
            /// 版面チェック条件判定
            /// </summary>
            /// <param name="fieldname_">出力データ名</param>
            /// <param name="dm_">データマネージャー</param>
            /// <param name="recno_">レコード番号</param>
            /// <returns></returns>
            private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
            {
                // Only 要素３ is parsed here, and the rows always come from slot 0.
                int intTag = int.Parse(fieldname_.要素３);

                switch (intTag)
                {
                    // 給与支払報告書の源泉徴収税額
                    case 1207:
                        // True only when C1302 is "甲欄" and C1206 is above 0 and at most 20000000.
                        if ((string)this.DataRows[0][recno_]["C1302"] == "甲欄" && (decimal)this.DataRows[0][recno_]["C1206"] > 0 && (decimal)this.DataRows[0][recno_]["C1206"] <= 20000000)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }

                    // 退職所得の為の前年給与
                    case 1210:
                        // True whenever C1206 is nonzero.
                        return ((decimal)this.DataRows[0][recno_]["C1206"] != 0) ? true : false;

                    // 退職所得（給与）
                    case 1234:
                        // True whenever C1230 is nonzero.
                        return ((decimal)this.DataRows[0][recno_]["C1230"] != 0) ? true : false;


                    case 1232:
                        // True when C1344 holds any text.
                        return ((string)this.DataRows[0][recno_]["C1344"] != string.Empty) ? true : false;



                }

                // Unlisted columns answer false.
                return false;
            }



            /// <summary>
            /// 印字色の判定
            /// </summary>
            /// <param name="outrec_">OutrecClass</param>
            private void Inji(ref OutRecClass outrec_)
            {
                // Only the KKIHON_T_1_1_7 field is coloured, red when it has text.
                switch (outrec_.FieldName.ToString())
                {
                    case "KKIHON_T_1_1_7":
                        if (outrec_.Text[0] != "")
                        {
                            outrec_.Color = Color.Red;
                        }
                        break;
                }
            }

            /// <summary>
            /// マイナンバー出力位置を取得
            /// </summary>
            /// <param name="outrec_">出力レコードセットクラス</param>
            /// <param name="id_">設計書ID</param>
            /// <param name="cipherD_">暗号化データマネージャ</param>
            /// <returns>マイナンバー印刷文字列</returns>
            private string GetMynumber(ref OutRecClass outrec_, string id_, CipherDataManager cipherD_)
            {
                // Ignores the cipher manager argument, as in DrawGENHYO_A5.
                return HoteiUtility.GetMynumber(ref outrec_, id_, this.DataManager);
            }

            /// <summary>
            /// 出力データ変更
            /// </summary>
            /// <param name="outrec_">OutrecClass</param>
            public override void OnEditData(ref OutRecClass outrec_)
            {
                // 改行を入れて変更
                if (outrec_.FieldName.タグ名 == "KOBETU" && outrec_.FieldName.要素３ == "1297")
                {
                    // KOBETU column 1297 is rewrapped at 12 before the base edit runs.
                    outrec_.Text[0] = HoteiUtility.MojiLineChanges(outrec_.Text[0], 12);
                }

                base.OnEditData(ref outrec_);
            }

            /// <summary>
            /// マイナンバー出力設定
            /// </summary>
            /// <param name="outrec_">出力レコードセットクラス</param>
            /// <param name="str_">マイナンバー文字列</param>
            /// <param name="recno_">レコードインデックス</param>
            protected override void onMyNumberPrintIsPrintSetting(ref OutRecClass outrec_, string str_, int recno_)
            {
                // Masks the number by form ID and the PRINT12 setting.
                HoteiUtility.MaskMynumberPRINT(this.ID, ref outrec_, DataManager[HoteiUtility.PRINT12].I);
            }

            /// <summary>
            /// 源泉徴収票の出力でマイナンバーログの出力判定
            /// </summary>
            /// <param name="id_">設計書ID</param>
            /// <param name="logWrittenIDs_">記録済み設計書IDリスト</param>
            /// <returns>記録判定</returns>
            public override bool CheckWriteMynumberLog(string id_, List<string> logWrittenIDs_)
            {
                // GENHYO_14 shares its log entry with GENHYO_11, so only the first of the two
                // printed is logged; any other ID returns true.
                switch (id_)
                {
                    case "GENHYO_14":
                        // 給与所得の源泉徴収票
                        return !logWrittenIDs_.Contains("GENHYO_11") && !logWrittenIDs_.Contains("GENHYO_14");
                }

                return true;
            }
        }
    }
}
