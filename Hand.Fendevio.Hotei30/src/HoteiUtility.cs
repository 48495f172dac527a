/*
 * Static helpers for a Lambda.DataManager document whose DataSet tables are linked by matching an
 * owner row's C1 to a related row's VIEWIDX, such as KSYAIN1 to KOBETU1–8 and KMESAI1, and KJUKYU1
 * to HOUSYU1. Setup methods fill caller-owned dictionaries and lists with field-name tables and
 * arrange list and header controls. A group of row helpers maps a form's name and selected tab to
 * a row count and per-row field numbers; GetRowIndex, GetMoveFieldNo and ChangeRowEditStateEx
 * build on them to move the cursor between rows and enable row commands. CreateNewData,
 * AdjustRelationSyain and AdjustRelationJyukyusya add the partner rows each owner row needs, and
 * GetSortKOBETU and GetSortHOUSYU return those partners in owner order. The remaining methods
 * compute ages, income after deduction, era codes and correction labels, lay out Shift-JIS text by
 * byte width, and decide how identification numbers are printed.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Design;
using Microsoft.Win32;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;

namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// Holds only static members and no instance state. The readonly fields at the end are shared
    /// by the methods above; for example, the PRINT keys are the DataManager field names that
    /// SetConfigToUserData and SetUserData write.
    /// </summary>
    public class HoteiUtility
    {

        #region データ初期化処理
        /// <summary>
        /// データ初期化処理dataListの初期化プロパティ
        /// </summary>
        /// <param name="list_">対象とするデータ初期化プロパティコントロール</param>
        /// <param name="check_">初期化済フラグ</param>
        public static void SetHoteiDataList(Lambda.UserControlDataList list_, bool check_)
        {
            // check_ drives both the check column and the button panel, so the list's selection
            // controls appear or disappear together.
            list_.Check.IsUse = check_;
            list_.IsUseButtonPanel = check_;
            list_.HojinName.StrCount = 30;
            list_.SinkokuKubun.IsUse = false;
            list_.SinkokuKubun.IsDefaultVisible = false;
            // The format maps a stored 0 to 新規分 and a stored 1 to 訂正分. SinkokuKubun above is
            // switched off and hidden, so this column replaces it in the list and is tied to
            // labelShinkokuKubun a few lines below.
            list_.SinkokuKind.Format = "<X_SOSINKUBUN=0:新規分,1:訂正分>";
            list_.SinkokuKind.Caption = Lambda.LambdaMainProperty.SinkokuKindCaption;
            list_.SinkokuKind.IsUse = true;
            list_.SinkokuKind.IsDefaultVisible = true;
            list_.SinkokuKind.StrCount = 6;
            list_.SinkokuKind.Label = list_.labelShinkokuKubun; 
            // The fiscal-year column is shown through the X_NENBUN format with a width of two.
            list_.JigyoNendo.Format = "<X_NENBUN>";
            list_.JigyoNendo.StrCount = 2;
            // The memo column stays usable but starts hidden; the user can still show it.
            list_.Memo.IsDefaultVisible = false;
            list_.Memo.IsUse = true;
            list_.Status.StrCount = 8;
        }
        #endregion

        #region マイナンバー対応
        /// <summary>
        /// フィールドNo対応マイナンバーIDリスト
        /// </summary>
        /// <param name="dic_">対象リスト</param>
        public static void SetMynumberIDList(Dictionary<string, string[]> dic_)
        {
            //  フィールド名［マイナンバーID変換テーブル］
            dic_.Add("X_TYOSYUGIMUSYANM", new string[] { "KKIHON_T_3_1_1", "KKIHON_T_3_1_2" });
            // Dictionary.Add throws ArgumentException on a key that is already present. The caller
            // must therefore pass a dictionary that holds none of these keys, and a second call on
            // the same dictionary fails at its first entry.
            dic_.Add("KSYAIN_D_1_C14", new string[] { "KSYAIN_D_1_C34", "KSYAIN_D_1_C35" });
            //  -------- 障害者等の特別障害者以外の障害者 --------
            dic_.Add("KOBETU_D_2_C421", new string[] { "KOBETU_D_2_C1502", "KOBETU_D_2_C1505" });
            // Keys and values both advance by 20 per row: C441 maps to C1522/C1524, C461 to
            // C1542/C1544, and so on up to C621 to C1702/C1704. This is the same 20-column stride
            // that GetRowFieldNoKOBETU2 uses for its rows.
            dic_.Add("KOBETU_D_2_C441", new string[] { "KOBETU_D_2_C1522", "KOBETU_D_2_C1524" });
            dic_.Add("KOBETU_D_2_C461", new string[] { "KOBETU_D_2_C1542", "KOBETU_D_2_C1544" });
            dic_.Add("KOBETU_D_2_C481", new string[] { "KOBETU_D_2_C1562", "KOBETU_D_2_C1564" });
            dic_.Add("KOBETU_D_2_C501", new string[] { "KOBETU_D_2_C1582", "KOBETU_D_2_C1584" });
            dic_.Add("KOBETU_D_2_C521", new string[] { "KOBETU_D_2_C1602", "KOBETU_D_2_C1604" });
            dic_.Add("KOBETU_D_2_C541", new string[] { "KOBETU_D_2_C1622", "KOBETU_D_2_C1624" });
            dic_.Add("KOBETU_D_2_C561", new string[] { "KOBETU_D_2_C1642", "KOBETU_D_2_C1644" });
            dic_.Add("KOBETU_D_2_C581", new string[] { "KOBETU_D_2_C1662", "KOBETU_D_2_C1664" });
            dic_.Add("KOBETU_D_2_C601", new string[] { "KOBETU_D_2_C1682", "KOBETU_D_2_C1684" });
            dic_.Add("KOBETU_D_2_C621", new string[] { "KOBETU_D_2_C1702", "KOBETU_D_2_C1704" });
            //--------------------------------
            dic_.Add("TAISYK_D_1_C19", new string[] { "TAISYK_D_1_C102", "TAISYK_D_1_C103" });
            //--------------------------------
            dic_.Add("KJUKYU_D_1_C15", new string[] { "KJUKYU_D_1_C21", "KJUKYU_D_1_C22" });
            // Each remaining entry pairs one field with two ID fields from the same table group;
            // their order inside the array is kept as written.
            dic_.Add("KFUDOU_D_1_C16", new string[] { "KFUDOU_D_1_C17", "KFUDOU_D_1_C18" });
            dic_.Add("HIKYJU_D_1_C15", new string[] { "HIKYJU_D_1_C85", "HIKYJU_D_1_C86" });
            dic_.Add("HAITOU_D_1_C15", new string[] { "HAITOU_D_1_C47", "HAITOU_D_1_C48" });
        }
        /// <summary>
        /// 入力チェック用変数追加
        /// 新規入力が必要なメイン画面の文言を追加する
        /// </summary>
        public static void SetCautionIDList(List<string> list_)
        {
            // The names are appended in this order, and no duplicate check is made. A list that
            // already holds some of them ends up with repeats, and the caller's existing entries
            // are kept in front.
            list_.AddRange(new string[] { "SHUYOU_1", "SHUYOU_2", "SHOKEN", "SHAIGU", "GENHYO_5","GENHYO_6","GENHYO_7", 
                "GENHYO_9", "GENHYO_4", "GENHYO_5_C", "GENHYO_9_C","GENHYO_10","GENHYO_11","GENHYO_10_M", "GENHYO_10_C", "TAISYK_2","TAISYK_3","TAISYK_1",
                "SOKATU_C" ,"SOKATU_2" ,"SOKATU_3" ,"SOKATU_4" ,"SOKATU_5","SOKATU_4_C","SOKATU_4_M",
                "HOUSYU", "HOUSYU_1", "SIYORY", "SIYORY_1", "YZRIUK", "YZRIUK_1", "ASSENN", "ASSENN_1", 
                "GHOTEI", "GHOTEI_1", "GHOTEI_2", "GHOTEI_3", "GHOTEI_4", "GHOTEI_C", "GHOTEI_C1", "GHOTEI_C2", "GHOTEI_C3","GHOTEI_C4","GHOTEI_OCR",
                "HIKYJU", "HIKYJU_1", "GHKYJU", "GHKYJU_1", "GHKYJU_2", "GHKYJU_3","GHKYJU_4", "HAITOU_3", "HAITOU_2",
                "GHAITO_90","GHAITO_91","GHAITO_92","GHAITO_93","GHAITO_94"});
        }

        /// <summary>
        /// Fills a caller-owned dictionary that maps a field name to the single ID field it is
        /// paired with. Several fields of one record share a target; for example, five KSYAIN_D_1
        /// fields all map to KSYAIN_D_1_C34. Duplicate keys make Add throw, so the dictionary must
        /// not already hold them.
        /// </summary>
        public static void SetModificationCheckListLocal(Dictionary<string, string> dic_)
        {
            dic_.Add("X_Number", "KKIHON_T_3_1_1");
            dic_.Add("KSYAIN_D_1_C11", "KSYAIN_D_1_C34");
            dic_.Add("KSYAIN_D_1_C28", "KSYAIN_D_1_C34");
            dic_.Add("KSYAIN_D_1_C29", "KSYAIN_D_1_C34");
            dic_.Add("KSYAIN_D_1_C30", "KSYAIN_D_1_C34");
            dic_.Add("KSYAIN_D_1_C33", "KSYAIN_D_1_C34");

            // Generates 11 entries with a stride of 20 on both sides. i = 0 gives KOBETU_D_2_C422
            // → C1502, i = 1 gives C442 → C1522, and i = 10 gives C622 → C1702.
            for (int i = 0; i < 11; i++)
            {
                dic_.Add("KOBETU_D_2_C" + ((i * 20) + 422).ToString(), "KOBETU_D_2_C" + ((i * 20) + 1502).ToString());
            }

            // Five TAISYK fields (C11 and C68–C71) all point at the same ID field C102.
            dic_.Add("TAISYK_D_1_C11", "TAISYK_D_1_C102");
            dic_.Add("TAISYK_D_1_C68", "TAISYK_D_1_C102");
            dic_.Add("TAISYK_D_1_C69", "TAISYK_D_1_C102");
            dic_.Add("TAISYK_D_1_C70", "TAISYK_D_1_C102");
            dic_.Add("TAISYK_D_1_C71", "TAISYK_D_1_C102");

            // The last four groups each pair exactly one field with one ID field of the same
            // table.
            dic_.Add("KJUKYU_D_1_C11", "KJUKYU_D_1_C21");
            dic_.Add("KFUDOU_D_1_C11", "KFUDOU_D_1_C17");
            dic_.Add("HIKYJU_D_1_C11", "HIKYJU_D_1_C85");
            dic_.Add("HAITOU_D_1_C11", "HAITOU_D_1_C47");
        }
        /// <summary>
        /// フィールドNo対応マイナンバーIDリスト
        /// </summary>
        /// <param name="dic_">対象リスト</param>
        public static void SetMynumberIDListCloud(Dictionary<string, string> dic_)
        {

            //  フィールド名［マイナンバーID変換テーブル］
            dic_.Add("X_TYOSYUGIMUSYAADR", "KKIHON_T_3_1_1");
            dic_.Add("KSYAIN_D_1_C18", "KSYAIN_D_1_C34");
            dic_.Add("KJUKYU_D_1_C14", "KJUKYU_D_1_C21");
            dic_.Add("KFUDOU_D_1_C14", "KFUDOU_D_1_C17");

            // C433 → C1502 is the row just before the loop's first entry. The loop then adds i =
            // 0: C453 → C1522, up to i = 9: C633 → C1702, all 20 apart on both sides.
            dic_.Add("KOBETU_D_2_C433", "KOBETU_D_2_C1502");
            for (int i = 0; i < 10; i++)
            {
                dic_.Add("KOBETU_D_2_C" + ((i * 20) + 453).ToString(), "KOBETU_D_2_C" + ((i * 20) + 1522).ToString());
            }

            dic_.Add("TAISYK_D_1_C16", "TAISYK_D_1_C102");
            dic_.Add("HIKYJU_D_1_C14", "HIKYJU_D_1_C86");
            dic_.Add("HAITOU_D_1_C14", "HAITOU_D_1_C48");

            // These four consecutive KOBETU_D_2 fields map to the employee table's ID field
            // KSYAIN_D_1_C34, not to a KOBETU ID field.
            dic_.Add("KOBETU_D_2_C402", "KSYAIN_D_1_C34");
            dic_.Add("KOBETU_D_2_C403", "KSYAIN_D_1_C34");
            dic_.Add("KOBETU_D_2_C404", "KSYAIN_D_1_C34");
            dic_.Add("KOBETU_D_2_C405", "KSYAIN_D_1_C34");

            // C423–C426 map to C1502, the first row's ID. The loop below repeats this four-field
            // pattern for each of the next ten rows.
            dic_.Add("KOBETU_D_2_C423", "KOBETU_D_2_C1502");
            dic_.Add("KOBETU_D_2_C424", "KOBETU_D_2_C1502");
            dic_.Add("KOBETU_D_2_C425", "KOBETU_D_2_C1502");
            dic_.Add("KOBETU_D_2_C426", "KOBETU_D_2_C1502");

            // Each pass adds four keys for one row: i = 0 adds C443–C446 → C1522, and i = 9 adds
            // C623–C626 → C1702. None of these keys repeats one added earlier, which
            // Dictionary.Add would reject with an exception.
            for (int i = 0; i < 10; i++)
            {
                dic_.Add("KOBETU_D_2_C" + ((i * 20) + 443).ToString(), "KOBETU_D_2_C" + ((i * 20) + 1522).ToString());
                dic_.Add("KOBETU_D_2_C" + ((i * 20) + 444).ToString(), "KOBETU_D_2_C" + ((i * 20) + 1522).ToString());
                dic_.Add("KOBETU_D_2_C" + ((i * 20) + 445).ToString(), "KOBETU_D_2_C" + ((i * 20) + 1522).ToString());
                dic_.Add("KOBETU_D_2_C" + ((i * 20) + 446).ToString(), "KOBETU_D_2_C" + ((i * 20) + 1522).ToString());
            }

            // A third set of per-record fields maps to the same ID targets that the first set
            // used.
            dic_.Add("X_TYOSYUGIMUSYANMKN", "KKIHON_T_3_1_1");
            dic_.Add("KSYAIN_D_1_C13", "KSYAIN_D_1_C34");
            dic_.Add("KJUKYU_D_1_C20", "KJUKYU_D_1_C21");
            dic_.Add("KFUDOU_D_1_C15", "KFUDOU_D_1_C17");

            // C1503 and the loop's keys C1523 through C1703 each point at the ID field one column
            // before them, C1502 through C1702, using the 20-column row stride.
            dic_.Add("KOBETU_D_2_C1503", "KOBETU_D_2_C1502");
            for (int i = 0; i < 10; i++)
            {
                dic_.Add("KOBETU_D_2_C" + ((i * 20) + 1523).ToString(), "KOBETU_D_2_C" + ((i * 20) + 1522).ToString());
            }
        }

        /// <summary>
        /// ヘッダーフッターをOCRプリント仕様にする
        /// </summary>
        /// <param name="HandHeaderFooter_"></param>
        public static void SetHeaderFooter(Lambda.Print.HandHeaderFooter HandHeaderFooter_)
        {
            // The assignments run in this order so that each button reads its neighbour's location
            // before that neighbour moves. Time ends at Date's old place, Date at Name's, Name at
            // Nendo's and Nendo at Kubun's. Running them in reverse would copy locations that had
            // already been overwritten.
            HandHeaderFooter_.buttonTime1.Location = HandHeaderFooter_.buttonDate1.Location;
            HandHeaderFooter_.buttonDate1.Location = HandHeaderFooter_.buttonName1.Location;
            HandHeaderFooter_.buttonName1.Location = HandHeaderFooter_.buttonNendo1.Location;
            HandHeaderFooter_.buttonNendo1.Location = HandHeaderFooter_.buttonKubun1.Location;

            // Nendo now sits where Kubun was, so the Kubun button is hidden instead of overlapping
            // it. The second row of buttons repeats the same shift with the same ordering rule.
            HandHeaderFooter_.buttonKubun1.Visible = false;
            HandHeaderFooter_.buttonTime2.Location = HandHeaderFooter_.buttonDate2.Location;
            HandHeaderFooter_.buttonDate2.Location = HandHeaderFooter_.buttonName2.Location;
            HandHeaderFooter_.buttonName2.Location = HandHeaderFooter_.buttonNendo2.Location;
            HandHeaderFooter_.buttonNendo2.Location = HandHeaderFooter_.buttonKubun2.Location;
            HandHeaderFooter_.buttonKubun2.Visible = false;
        }



        #endregion

        #region デバッグメッセージ
        /// <summary>
        /// デバッグメッセージ表示
        /// </summary>
        /// <param name="msg_">デバッグメッセージ</param>
        public static void DebugMessageShow(string msg_)
        {
        }
        #endregion

        #region 参照情報←→ユーザー情報データ処理
        /// <summary>
        /// 参照情報のデータを格納する
        /// </summary>
        /// <param name="D"></param>
        public static void SetConfigToUserData(Lambda.DataManager D)
        {
            // Set whenever any stored option differs from the configured one, so that D.Modified
            // is raised only on a real change and an unchanged document is not marked dirty.
            bool modified = false;
            // Any exception ends the copy without a message, and fields already copied keep their
            // new values. No rollback is done.
            try
            {
                //参照情報を取得する
                FendevioCommon2.HoteiSetting s_ = Lambda.ConfigManager.GetInstance().Setting.HoteiSetting;

                //通常ハード参照情報を格納
                if (D[PRINT1].I != s_.PrintOption.GaitouUmu) { D[PRINT1].I = s_.PrintOption.GaitouUmu; modified = true; }
                // Each line compares before writing, so only differing fields are assigned and
                // counted as modifications. This is the same pattern for every PRINT key.
                if (D[PRINT3].I != s_.PrintOption.SeiriNumber) { D[PRINT3].I = s_.PrintOption.SeiriNumber; modified = true; }
                if (D[PRINT4].I != s_.PrintOption.Nenbun) { D[PRINT4].I = s_.PrintOption.Nenbun; modified = true; }
                if (D[PRINT19].I != s_.PrintOption.Souinai) { D[PRINT19].I = s_.PrintOption.Souinai; modified = true; }
                if (D[PRINT25].I != s_.PrintOption.HaigusyaGoukei) { D[PRINT25].I = s_.PrintOption.HaigusyaGoukei; modified = true; }
                if (D[PRINT26].I != s_.PrintOption.SyotokuzeiCyo) { D[PRINT26].I = s_.PrintOption.SyotokuzeiCyo; modified = true; }
                if (D[PRINT27].I != s_.PrintOption.SyainPrintSort) { D[PRINT27].I = s_.PrintOption.SyainPrintSort; modified = true; }
                if (D[PRINT23].I != s_.PrintOption.Color1Genhyo) { D[PRINT23].I = s_.PrintOption.Color1Genhyo; modified = true; }
                if (D[PRINT24].I != s_.PrintOption.Color2Genhyo) { D[PRINT24].I = s_.PrintOption.Color2Genhyo; modified = true; }
                if (D[PRINT10].I != s_.PrintOption.SokatuPrintStyle) { D[PRINT10].I = s_.PrintOption.SokatuPrintStyle; modified = true; }

                //高速ハード参照情報を格納
                if (D[PRINT0].I != s_.PrintOption.Guid) { D[PRINT0].I = s_.PrintOption.Guid; modified = true; }
                // This second group is read from the same PrintOption object as the first and
                // follows the same compare-then-write rule.
                if (D[PRINT6].I != s_.PrintOption.Hitokumi) { D[PRINT6].I = s_.PrintOption.Hitokumi; modified = true; }

                //変更があれば変更ありとする
                if (modified && !D.Modified)
                {
                    // The flag is only ever raised here, never cleared. A document that was
                    // already modified stays modified even when nothing changed in this call.
                    D.Modified = true;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes three caller-supplied values into PRINT7, PRINT8 and PRINT20, in that order.
        /// Option_ needs at least three entries; a shorter array throws on the missing index, the
        /// catch swallows it, and the fields after that point are left as they were.
        /// </summary>
        public static void SetUserData(Lambda.DataManager D, int[] Option_, bool Save_)
        {
            bool modified = false;
            try
            {
                //通常ハード参照情報を格納
                if (D[PRINT7].I != Option_[0]) { D[PRINT7].I = Option_[0]; modified = true; }
                if (D[PRINT8].I != Option_[1]) { D[PRINT8].I = Option_[1]; modified = true; }

                //高速ハード参照情報を格納
                if (D[PRINT20].I != Option_[2]) { D[PRINT20].I = Option_[2]; modified = true; }

                // A change marks the document modified only when Save_ is true. With Save_ false,
                // the new values are still written into D, but D.Modified keeps its previous
                // state.
                if (modified)
                {
                    //保存指定時のみ変更ありとする
                    if (Save_)
                    {
                        if (!D.Modified)
                        {
                            D.Modified = true;
                        }
                    }
                }
            }
            catch
            {
            }
        }
        #endregion

        #region 画面ハンドリング
        /// <summary>
        /// 情報一覧画面→入力画面
        /// </summary>
        /// <param name="index_"></param>
        /// <param name="openFormID_"></param>
        /// <param name="openParentFormID_"></param>
        /// <param name="openTagNm_"></param>
        public static void ChangeSelectForm(FormMain FrmMain_, int index_, string openFormID_, string openParentFormID_, string openTagNm_)
        {
            FormMDIBaseHotei mdiForm = null;

            //同じ画面を再処理しないため、一旦画面を閉じる
            FrmMain_.RelationChildFormClose(openFormID_);
            // After the reopen, the child form is looked up by the two IDs joined with an
            // underscore. For example, form "A" under parent "B" is searched as "A_B", so both IDs
            // must be the ones just passed to MDIFormShow.
            FrmMain_.MDIFormShow(openFormID_, openParentFormID_, openTagNm_);
            mdiForm = FrmMain_.SearchChildForm(openFormID_ + "_" + openParentFormID_) as FormMDIBaseHotei;
            // A null result, meaning not found or not a FormMDIBaseHotei, skips the selection.
            // index_ must be a valid row of dataGridView1, because an out-of-range index is not
            // caught here.
            if (mdiForm != null)
            {
                mdiForm.dataGridView1.Rows[index_].Selected = true;
                // SelectedReDraw is called only after the row's Selected flag is set, so the form
                // redraws from the new selection.
                mdiForm.SelectedReDraw();
            }
        }

        /// <summary>
        /// Scans rows from the top and returns the first selected index. It returns 0 when nothing
        /// is selected or the grid is empty, which is the same value as a selection on row 0.
        /// </summary>
        public static int GetSelectedIndex(System.Windows.Forms.DataGridView gvw_)
        {
            for (int i = 0; i < gvw_.RowCount; i++)
            {
                if (gvw_.Rows[i].Selected == true)
                {
                    return i;
                }
            }
            return 0;
        }
        #endregion

        #region 行の移動、追加、削除の状態
        /// <summary>
        /// 行の移動、追加、削除の状態
        /// RowEditStateEx から返されたオブジェクトの各プロパティは 
        /// その行処理ができる場合は true、できない場合は false を返います。
        /// </summary>
        /// <param name="mdi_"></param>
        /// <returns></returns>
        public static Lambda.RowEditState ChangeRowEditStateEx(Lambda.FormMDIBase mdi_)
        {
            string FNo = mdi_.GetActiveFldNo();

            Lambda.RowEditState ret = new Lambda.RowEditState();

            // GetRowIndex returns -1 when the active field is on no row of this form's grid. In
            // that case every flag of ret keeps its default value.
            int row_index = GetRowIndex(mdi_, FNo);
            if (row_index != -1)
            {
                // A field on a row first enables the length flag and both moves, and then the
                // edges are trimmed: row 0 cannot move up and the last row cannot move down.
                ret.IsLength = true;
                ret.IsTop = true;
                ret.IsBottom = true;

                if (row_index <= 0)
                    ret.IsTop = false;
                // On the 13-row 住宅ローン tab, row 12 meets row_index >= 12 and loses IsBottom. On the
                // 10-row 扶養控除等 tab, row 9 does.
                if (row_index >= GetRowCount(mdi_) - 1)
                    ret.IsBottom = false;

                switch (mdi_.Name)
                {
                    // 個別情報-年調
                    case "KOBETU_NENTYO":
                        // This is reached only after GetRowIndex found a row, and that search
                        // already needed this same tab key to parse through GetRowCount.
                        string keyText = ((Table_KOBETU)mdi_).ultraTabControl1.SelectedTab.Key;
                        Table_KOBETU.KobetuTabKey key = (Table_KOBETU.KobetuTabKey)System.Enum.Parse(typeof(Table_KOBETU.KobetuTabKey), keyText, true);

                        switch (key)
                        {
                            // 住宅ローン
                            case Table_KOBETU.KobetuTabKey.住宅ローン:
                                // On 住宅ローン, copying is allowed exactly where moving up was,
                                // meaning any row but 0, and both move flags are then cleared. So
                                // row 0 gives IsCopy false and row 5 gives IsCopy true, with no
                                // moves on either.
                                ret.IsCopy = ret.IsTop;
                                ret.IsTop = false;
                                ret.IsBottom = false;
                                break;
                            // 扶養控除等
                            case Table_KOBETU.KobetuTabKey.扶養控除等:
                                // On 扶養控除等, copying is off and deleting is always on. Inserting
                                // follows IsBottom, so the last of the ten rows (index 9) cannot
                                // insert and rows 0–8 can.
                                ret.IsCopy = false;
                                ret.IsInsert = ret.IsBottom;
                                ret.IsDelete = true;
                                break;
                        }
                        break;
                }
            }
            return ret;
        }
        #endregion

        #region 行移動処理
        /// <summary>
        /// 現在編集しているフィールドがグリッド上何行目にあるかを返す
        /// </summary>
        /// <param name="mdi_">該当の入力画面</param>
        /// <param name="fieldNo_">対象フィールドNo</param>
        /// <returns></returns>
        public static int GetRowIndex(Lambda.FormMDIBase mdi_, string fieldNo_)
        {
            // -1 is the not-found result; ChangeRowEditStateEx tests for it before enabling any
            // row command.
            int ret = -1;
            int row_ct = GetRowCount(mdi_);
            try
            {
                // Searches row by row through GetRowFieldNo, and the first row whose field array
                // contains fieldNo_ wins. Forms with no known rows give a count of 0, so the loop
                // never runs and -1 is returned.
                for (int i = 0; i < row_ct; i++)
                {
                    string[] fld_nos = GetRowFieldNo(mdi_, i);
                    for (int j = 0; j < fld_nos.Length; j++)
                    {
                        if (fieldNo_ == fld_nos[j])
                        {
                            return i;
                        }
                    }
                }
            }
            catch
            {
            }
            return ret;
        }

        /// <summary>
        /// 移動先のフィールドNoを取得する
        /// </summary>
        /// <param name="mdi_">FormMDIオブジェクト</param>
        /// <param name="fieldNo_">現在編集中のフィールド名</param>
        /// <param name="isUp_">up：true／down：false</param>
        /// <returns></returns>
        public static string GetMoveFieldNo(Lambda.FormMDIBase mdi_, string fieldNo_, bool isUp_)
        {
            try
            {
                // If fieldNo_ is on no row, row is -1 and place stays 0, so the lookups below fall
                // through to each table's default array.
                int row = GetRowIndex(mdi_, fieldNo_);
                string[] fldNo1 = GetRowFieldNo(mdi_, row);
                int place = 0;
                for (int i = 0; i < fldNo1.Length; i++)
                {
                    if (fieldNo_ == fldNo1[i])
                    {
                        place = i; break;
                    }
                }
                // Returns the field at the same column position in the neighbouring row.
                // Out-of-range rows hit the default case of the per-table methods, which return
                // row 0. For example, moving down from HOUSYU row 5 asks for row 6 and yields row
                // 0's field, while moving up from row 0 stays on row 0.
                return GetRowFieldNo(mdi_, isUp_ ? row - 1 : row + 1)[place];
            }
            catch
            {
            }
            // Reached only after an exception, for example a place beyond the neighbour array's
            // length. The current field is then returned, so the cursor does not move.
            return fieldNo_;
        }

        /// <summary>
        /// 行数を返す
        /// </summary>
        /// <param name="mdi_">該当の入力画面</param>
        /// <returns></returns>
        public static int GetRowCount(Lambda.FormMDIBase mdi_)
        {
            // 0 is returned for any other form name or tab, and also when parsing the tab key
            // throws. GetRowIndex then reports -1 and row editing is disabled.
            int ret = 0;
            try
            {
                switch (mdi_.Name)
                {
                    // 源泉徴収簿 - 控除内訳書
                    case "HOUSYU_TYOSYO":
                        // 6 matches the row cases 0–5 of GetRowFieldNoHOUSYU; both must change
                        // together.
                        ret = 6;
                        break;
                    // 個別情報-年調
                    case "KOBETU_NENTYO":
                        // The tab key text is parsed case-insensitively into KobetuTabKey. A key
                        // that is not a member throws, and the catch leaves ret at 0.
                        string keyText = ((Table_KOBETU)mdi_).ultraTabControl1.SelectedTab.Key;
                        Table_KOBETU.KobetuTabKey key = (Table_KOBETU.KobetuTabKey)System.Enum.Parse(typeof(Table_KOBETU.KobetuTabKey), keyText, true);

                        switch (key)
                        {
                            // 住宅ローン
                            case Table_KOBETU.KobetuTabKey.住宅ローン:
                                // 13 matches the row cases 0–12 of GetRowFieldNoKOBETU1.
                                ret = 13;
                                break;
                            // 扶養控除等
                            case Table_KOBETU.KobetuTabKey.扶養控除等:
                                // 10 matches the row cases 0–9 of GetRowFieldNoKOBETU2.
                                ret = 10;
                                break;
                        }
                        break;
                    // 報酬・料金等
                    case "NHOSYU_NOFU":
                        // 12 matches the row cases 0–11 of GetRowFieldNoNHOSYU.
                        ret = 12;
                        break;
                }
            }
            catch
            {
            }
            return ret;
        }

        /// <summary>
        /// 行ごとのフィールドNo配列を返す
        /// </summary>
        /// <param name="mdi_">該当の入力画面</param>
        /// <param name="rowIndex_">行数</param>
        /// <returns>行ごとのフィールドNo配列</returns>
        public static string[] GetRowFieldNo(Lambda.FormMDIBase mdi_, int rowIndex_)
        {
            // The default is a one-element array holding null. It is returned for unknown forms
            // and for Table_HOUSYU_1 when a tab other than index 0 is selected, so no real field
            // number can match it.
            string[] ret = new string[1];
            try
            {
                switch (mdi_.Name)
                {
                    // 源泉徴収簿 - 控除内訳書
                    case "HOUSYU_TYOSYO":
                        // Two form types share the HOUSYU_TYOSYO name. Table_HOUSYU_0 uses these
                        // rows on any tab, while Table_HOUSYU_1 uses them only on its first tab.
                        if (mdi_ is Table_HOUSYU_0)
                        {
                            ret = GetRowFieldNoHOUSYU(rowIndex_);
                        }
                        else if (mdi_ is Table_HOUSYU_1 && ((Table_HOUSYU_1)mdi_).tabControl1.SelectedIndex == 0)
                        {
                            ret = GetRowFieldNoHOUSYU(rowIndex_);
                        }
                        break;
                    // 個別情報-年調
                    case "KOBETU_NENTYO":
                        string keyText = ((Table_KOBETU)mdi_).ultraTabControl1.SelectedTab.Key;
                        Table_KOBETU.KobetuTabKey key = (Table_KOBETU.KobetuTabKey)System.Enum.Parse(typeof(Table_KOBETU.KobetuTabKey), keyText, true);

                        switch (key)
                        {
                            // 住宅ローン
                            case Table_KOBETU.KobetuTabKey.住宅ローン:
                                ret = GetRowFieldNoKOBETU1(rowIndex_);
                                break;
                            // 扶養控除等
                            case Table_KOBETU.KobetuTabKey.扶養控除等:
                                ret = GetRowFieldNoKOBETU2(rowIndex_);
                                break;
                        }
                        break;
                    // 報酬・料金等
                    case "NHOSYU_NOFU":
                        ret = GetRowFieldNoNHOSYU(rowIndex_);
                        break;
                }
            }
            catch
            {
            }
            return ret;
        }

        /// <summary>
        /// 源泉徴収簿 - 控除内訳書の
        /// 行数に対応するフィールドNOをリストでかえす
        /// </summary>
        /// <param name="rowIndex_">行数</param>
        /// <returns>行ごとのフィールドNo配列</returns>
        public static string[] GetRowFieldNoHOUSYU(int rowIndex_)
        {
            string[] ret;
            try
            {
                // The index is matched as text, so any value outside 0–5, including -1 or 6,
                // misses every case. The row-0 array after the catch is then returned.
                switch (rowIndex_.ToString())
                {
                    case "0":
                        // Row r lists HOUSYU_D_1_C1(r+1)1 through C1(r+1)7. So row 0 is C111–C117
                        // and row 5 is C161–C167, always seven fields in the same column order.
                        ret = new string[] {"HOUSYU_D_1_C111", "HOUSYU_D_1_C112", "HOUSYU_D_1_C113", "HOUSYU_D_1_C114", "HOUSYU_D_1_C115",
                                            "HOUSYU_D_1_C116", "HOUSYU_D_1_C117"};
                        return ret;
                    case "1":
                        ret = new string[] {"HOUSYU_D_1_C121", "HOUSYU_D_1_C122", "HOUSYU_D_1_C123", "HOUSYU_D_1_C124", "HOUSYU_D_1_C125",
                                            "HOUSYU_D_1_C126", "HOUSYU_D_1_C127"};
                        return ret;
                    case "2":
                        ret = new string[] {"HOUSYU_D_1_C131", "HOUSYU_D_1_C132", "HOUSYU_D_1_C133", "HOUSYU_D_1_C134", "HOUSYU_D_1_C135",
                                            "HOUSYU_D_1_C136", "HOUSYU_D_1_C137"};
                        return ret;
                    case "3":
                        ret = new string[] {"HOUSYU_D_1_C141", "HOUSYU_D_1_C142", "HOUSYU_D_1_C143", "HOUSYU_D_1_C144", "HOUSYU_D_1_C145",
                                            "HOUSYU_D_1_C146", "HOUSYU_D_1_C147"};
                        return ret;
                    case "4":
                        ret = new string[] {"HOUSYU_D_1_C151", "HOUSYU_D_1_C152", "HOUSYU_D_1_C153", "HOUSYU_D_1_C154", "HOUSYU_D_1_C155",
                                            "HOUSYU_D_1_C156", "HOUSYU_D_1_C157"};
                        return ret;
                    case "5":
                        ret = new string[] {"HOUSYU_D_1_C161", "HOUSYU_D_1_C162", "HOUSYU_D_1_C163", "HOUSYU_D_1_C164", "HOUSYU_D_1_C165",
                                            "HOUSYU_D_1_C166", "HOUSYU_D_1_C167"};
                        return ret;
                }
            }
            catch
            {

            }
            return new string[] {"HOUSYU_D_1_C111", "HOUSYU_D_1_C112", "HOUSYU_D_1_C113", "HOUSYU_D_1_C114", "HOUSYU_D_1_C115",
                                 "HOUSYU_D_1_C116", "HOUSYU_D_1_C117"};
        }

        /// <summary>
        /// 個別情報-年調-住宅ローンの
        /// 行数に対応するフィールドNOをリストでかえす
        /// </summary>
        /// <param name="rowIndex_">行数</param>
        /// <returns>行ごとのフィールドNo配列</returns>
        public static string[] GetRowFieldNoKOBETU1(int rowIndex_)
        {
            string[] ret;
            try
            {
                // Values outside 0–12 skip every case and fall through to the row-0 array at the
                // end.
                switch (rowIndex_.ToString())
                {
                    case "0":
                        // Each row holds four fields from four column groups: row r uses C(141+r),
                        // C(161+r), C(211+r) and C(231+r). So row 12 is C153, C173, C223 and C243.
                        ret = new string[] {"KOBETU_D_1_C141", "KOBETU_D_1_C161", "KOBETU_D_1_C211", "KOBETU_D_1_C231"};
                        return ret;
                    case "1":
                        ret = new string[] {"KOBETU_D_1_C142", "KOBETU_D_1_C162", "KOBETU_D_1_C212", "KOBETU_D_1_C232"};
                        return ret;
                    case "2":
                        ret = new string[] {"KOBETU_D_1_C143", "KOBETU_D_1_C163", "KOBETU_D_1_C213", "KOBETU_D_1_C233"};
                        return ret;
                    case "3":
                        ret = new string[] {"KOBETU_D_1_C144", "KOBETU_D_1_C164", "KOBETU_D_1_C214", "KOBETU_D_1_C234"};
                        return ret;
                    case "4":
                        ret = new string[] {"KOBETU_D_1_C145", "KOBETU_D_1_C165", "KOBETU_D_1_C215", "KOBETU_D_1_C235"};
                        return ret;
                    case "5":
                        ret = new string[] {"KOBETU_D_1_C146", "KOBETU_D_1_C166", "KOBETU_D_1_C216", "KOBETU_D_1_C236"};
                        return ret;
                    case "6":
                        ret = new string[] {"KOBETU_D_1_C147", "KOBETU_D_1_C167", "KOBETU_D_1_C217", "KOBETU_D_1_C237"};
                        return ret;
                    case "7":
                        ret = new string[] {"KOBETU_D_1_C148", "KOBETU_D_1_C168", "KOBETU_D_1_C218", "KOBETU_D_1_C238"};
                        return ret;
                    case "8":
                        ret = new string[] {"KOBETU_D_1_C149", "KOBETU_D_1_C169", "KOBETU_D_1_C219", "KOBETU_D_1_C239"};
                        return ret;
                    case "9":
                        ret = new string[] {"KOBETU_D_1_C150", "KOBETU_D_1_C170", "KOBETU_D_1_C220", "KOBETU_D_1_C240"};
                        return ret;
                    case "10":
                        ret = new string[] {"KOBETU_D_1_C151", "KOBETU_D_1_C171", "KOBETU_D_1_C221", "KOBETU_D_1_C241"};
                        return ret;
                    case "11":
                        ret = new string[] {"KOBETU_D_1_C152", "KOBETU_D_1_C172", "KOBETU_D_1_C222", "KOBETU_D_1_C242"};
                        return ret;
                    case "12":
                        ret = new string[] {"KOBETU_D_1_C153", "KOBETU_D_1_C173", "KOBETU_D_1_C223", "KOBETU_D_1_C243"};
                        return ret;
                }
            }
            catch
            {
            }
            // Out-of-range indexes, including -1 and 13, return row 0's fields.
            return new string[] {"KOBETU_D_1_C141", "KOBETU_D_1_C161", "KOBETU_D_1_C211", "KOBETU_D_1_C231"};
        }


        /// <summary>
        /// 個別情報-年調-扶養控除等の
        /// 行数に対応するフィールドNOをリストでかえす
        /// </summary>
        /// <param name="rowIndex_">行数</param>
        /// <returns>行ごとのフィールドNo配列</returns>
        public static string[] GetRowFieldNoKOBETU2(int rowIndex_)
        {
            string[] ret;
            try
            {
                // Rows 0–9 only; any other index returns row 0's array after the catch.
                switch (rowIndex_.ToString())
                {
                    case "0":
                        // Row r is built from the C441–C454 block and the C1520–C1528 block, each
                        // shifted by 20 × r, so row 9 starts with C621 and C1703. Every row lists
                        // its 21 fields in the same order, because GetMoveFieldNo moves by
                        // position within the array.
                        ret = new string[] {"KOBETU_D_2_C441", "KOBETU_D_2_C1523", "KOBETU_D_2_C442", "KOBETU_D_2_C443", "KOBETU_D_2_C444",
                            "KOBETU_D_2_C445", "KOBETU_D_2_C446", "KOBETU_D_2_C447", "KOBETU_D_2_C448", "KOBETU_D_2_C449",
                            "KOBETU_D_2_C450", "KOBETU_D_2_C451", "KOBETU_D_2_C453", "KOBETU_D_2_C1520", "KOBETU_D_2_C1521",
                            "KOBETU_D_2_C1522", "KOBETU_D_2_C454", "KOBETU_D_2_C1524", "KOBETU_D_2_C1525", "KOBETU_D_2_C1526", "KBOETU_D_2_C1528"};
                        return ret;
                    case "1":
                        ret = new string[] {"KOBETU_D_2_C461", "KOBETU_D_2_C1543", "KOBETU_D_2_C462", "KOBETU_D_2_C463", "KOBETU_D_2_C464",
                            "KOBETU_D_2_C465", "KOBETU_D_2_C466", "KOBETU_D_2_C467", "KOBETU_D_2_C468", "KOBETU_D_2_C469",
                            "KOBETU_D_2_C470", "KOBETU_D_2_C471", "KOBETU_D_2_C473", "KOBETU_D_2_C1540", "KOBETU_D_2_C1541",
                            "KOBETU_D_2_C1542", "KOBETU_D_2_C474", "KOBETU_D_2_C1544", "KOBETU_D_2_C1545", "KOBETU_D_2_C1546", "KBOETU_D_2_C1548"};
                        return ret;
                    case "2":
                        ret = new string[] {"KOBETU_D_2_C481", "KOBETU_D_2_C1563", "KOBETU_D_2_C482", "KOBETU_D_2_C483", "KOBETU_D_2_C484",
                            "KOBETU_D_2_C485", "KOBETU_D_2_C486", "KOBETU_D_2_C487", "KOBETU_D_2_C488", "KOBETU_D_2_C489",
                            "KOBETU_D_2_C490", "KOBETU_D_2_C491", "KOBETU_D_2_C493", "KOBETU_D_2_C1560", "KOBETU_D_2_C1561",
                            "KOBETU_D_2_C1562", "KOBETU_D_2_C494", "KOBETU_D_2_C1564", "KOBETU_D_2_C1565", "KOBETU_D_2_C1566", "KBOETU_D_2_C1568"};
                        return ret;
                    case "3":
                        ret = new string[] {"KOBETU_D_2_C501", "KOBETU_D_2_C1583", "KOBETU_D_2_C502", "KOBETU_D_2_C503", "KOBETU_D_2_C504",
                            "KOBETU_D_2_C505", "KOBETU_D_2_C506", "KOBETU_D_2_C507", "KOBETU_D_2_C508", "KOBETU_D_2_C509",
                            "KOBETU_D_2_C510", "KOBETU_D_2_C511", "KOBETU_D_2_C513", "KOBETU_D_2_C1580", "KOBETU_D_2_C1581",
                            "KOBETU_D_2_C1582", "KOBETU_D_2_C514", "KOBETU_D_2_C1584", "KOBETU_D_2_C1585", "KOBETU_D_2_C1586", "KBOETU_D_2_C1588"};
                        return ret;
                    case "4":
                        ret = new string[] {"KOBETU_D_2_C521", "KOBETU_D_2_C1603", "KOBETU_D_2_C522", "KOBETU_D_2_C523", "KOBETU_D_2_C524",
                            "KOBETU_D_2_C525", "KOBETU_D_2_C526", "KOBETU_D_2_C527", "KOBETU_D_2_C528", "KOBETU_D_2_C529",
                            "KOBETU_D_2_C530", "KOBETU_D_2_C531", "KOBETU_D_2_C533", "KOBETU_D_2_C1600", "KOBETU_D_2_C1601",
                            "KOBETU_D_2_C1602", "KOBETU_D_2_C534", "KOBETU_D_2_C1604", "KOBETU_D_2_C1605", "KOBETU_D_2_C1606", "KBOETU_D_2_C1608"};
                        return ret;
                    case "5":
                        ret = new string[] {"KOBETU_D_2_C541", "KOBETU_D_2_C1623", "KOBETU_D_2_C542", "KOBETU_D_2_C543", "KOBETU_D_2_C544",
                            "KOBETU_D_2_C545", "KOBETU_D_2_C546", "KOBETU_D_2_C547", "KOBETU_D_2_C548", "KOBETU_D_2_C549",
                            "KOBETU_D_2_C550", "KOBETU_D_2_C551", "KOBETU_D_2_C553", "KOBETU_D_2_C1620", "KOBETU_D_2_C1621",
                            "KOBETU_D_2_C1622", "KOBETU_D_2_C554", "KOBETU_D_2_C1624", "KOBETU_D_2_C1625", "KOBETU_D_2_C1626", "KBOETU_D_2_C1628"};
                        return ret;
                    case "6":
                        ret = new string[] {"KOBETU_D_2_C561", "KOBETU_D_2_C1643", "KOBETU_D_2_C562", "KOBETU_D_2_C563", "KOBETU_D_2_C564",
                            "KOBETU_D_2_C565", "KOBETU_D_2_C566", "KOBETU_D_2_C567", "KOBETU_D_2_C568", "KOBETU_D_2_C569",
                            "KOBETU_D_2_C570", "KOBETU_D_2_C571", "KOBETU_D_2_C573", "KOBETU_D_2_C1640", "KOBETU_D_2_C1641",
                            "KOBETU_D_2_C1642", "KOBETU_D_2_C574", "KOBETU_D_2_C1644", "KOBETU_D_2_C1645", "KOBETU_D_2_C1646", "KBOETU_D_2_C1648"};
                        return ret;
                    case "7":
                        ret = new string[] {"KOBETU_D_2_C581", "KOBETU_D_2_C1663", "KOBETU_D_2_C582", "KOBETU_D_2_C583", "KOBETU_D_2_C584",
                            "KOBETU_D_2_C585", "KOBETU_D_2_C586", "KOBETU_D_2_C587", "KOBETU_D_2_C588", "KOBETU_D_2_C589",
                            "KOBETU_D_2_C590", "KOBETU_D_2_C591", "KOBETU_D_2_C593", "KOBETU_D_2_C1660", "KOBETU_D_2_C1661",
                            "KOBETU_D_2_C1662", "KOBETU_D_2_C594", "KOBETU_D_2_C1664", "KOBETU_D_2_C1665", "KOBETU_D_2_C1666", "KBOETU_D_2_C1668"};
                        return ret;
                    case "8":
                        ret = new string[] {"KOBETU_D_2_C601", "KOBETU_D_2_C1683", "KOBETU_D_2_C602", "KOBETU_D_2_C603", "KOBETU_D_2_C604",
                            "KOBETU_D_2_C605", "KOBETU_D_2_C606", "KOBETU_D_2_C607", "KOBETU_D_2_C608", "KOBETU_D_2_C609",
                            "KOBETU_D_2_C610", "KOBETU_D_2_C611", "KOBETU_D_2_C613", "KOBETU_D_2_C1680", "KOBETU_D_2_C1681",
                            "KOBETU_D_2_C1682", "KOBETU_D_2_C614", "KOBETU_D_2_C1684", "KOBETU_D_2_C1685", "KOBETU_D_2_C1686", "KBOETU_D_2_C1688"};
                        return ret;
                    case "9":
                        ret = new string[] {"KOBETU_D_2_C621", "KOBETU_D_2_C1703", "KOBETU_D_2_C622", "KOBETU_D_2_C623", "KOBETU_D_2_C624",
                            "KOBETU_D_2_C625", "KOBETU_D_2_C626", "KOBETU_D_2_C627", "KOBETU_D_2_C628", "KOBETU_D_2_C629",
                            "KOBETU_D_2_C630", "KOBETU_D_2_C631", "KOBETU_D_2_C633", "KOBETU_D_2_C1700", "KOBETU_D_2_C1701",
                            "KOBETU_D_2_C1702", "KOBETU_D_2_C634", "KOBETU_D_2_C1704", "KOBETU_D_2_C1705", "KOBETU_D_2_C1706", "KBOETU_D_2_C1708"};
                        return ret;
                }
            }
            catch
            {
            }
            // Out-of-range indexes return row 0's 21 fields, keeping the same positions as every
            // other row.
            return new string[] {"KOBETU_D_2_C441", "KOBETU_D_2_C1523", "KOBETU_D_2_C442", "KOBETU_D_2_C443", "KOBETU_D_2_C444",
                            "KOBETU_D_2_C445", "KOBETU_D_2_C446", "KOBETU_D_2_C447", "KOBETU_D_2_C448", "KOBETU_D_2_C449",
                            "KOBETU_D_2_C450", "KOBETU_D_2_C451", "KOBETU_D_2_C453", "KOBETU_D_2_C1520", "KOBETU_D_2_C1521",
                            "KOBETU_D_2_C1522", "KOBETU_D_2_C454", "KOBETU_D_2_C1524", "KOBETU_D_2_C1525", "KOBETU_D_2_C1526", "KBOETU_D_2_C1528"};
        }

        /// <summary>
        /// 報酬・料金等の　行数に対応するフィールドNOをリストでかえす
        /// </summary>
        /// <param name="rowIndex_">行数</param>
        /// <returns>行ごとのフィールドNo配列</returns>
        public static string[] GetRowFieldNoNHOSYU(int rowIndex_)
        {
            string[] ret;
            try
            {
                // Rows 0–11 only; other values fall through to the row-0 array at the end.
                switch (rowIndex_.ToString())
                {
                    case "0":
                        // Row r uses NHOSYU_D_1_C(r+1)1 through C(r+1)4. So row 9 is C101–C104 and
                        // row 11 is C121–C124.
                        ret = new string[] { "NHOSYU_D_1_C11", "NHOSYU_D_1_C12", "NHOSYU_D_1_C13", "NHOSYU_D_1_C14" };
                        return ret;
                    case "1":
                        ret = new string[] { "NHOSYU_D_1_C21", "NHOSYU_D_1_C22", "NHOSYU_D_1_C23", "NHOSYU_D_1_C24" };
                        return ret;
                    case "2":
                        ret = new string[] { "NHOSYU_D_1_C31", "NHOSYU_D_1_C32", "NHOSYU_D_1_C33", "NHOSYU_D_1_C34" };
                        return ret;
                    case "3":
                        ret = new string[] { "NHOSYU_D_1_C41", "NHOSYU_D_1_C42", "NHOSYU_D_1_C43", "NHOSYU_D_1_C44" };
                        return ret;
                    case "4":
                        ret = new string[] { "NHOSYU_D_1_C51", "NHOSYU_D_1_C52", "NHOSYU_D_1_C53", "NHOSYU_D_1_C54" };
                        return ret;
                    case "5":
                        ret = new string[] { "NHOSYU_D_1_C61", "NHOSYU_D_1_C62", "NHOSYU_D_1_C63", "NHOSYU_D_1_C64" };
                        return ret;
                    case "6":
                        ret = new string[] { "NHOSYU_D_1_C71", "NHOSYU_D_1_C72", "NHOSYU_D_1_C73", "NHOSYU_D_1_C74" };
                        return ret;
                    case "7":
                        ret = new string[] { "NHOSYU_D_1_C81", "NHOSYU_D_1_C82", "NHOSYU_D_1_C83", "NHOSYU_D_1_C84" };
                        return ret;
                    case "8":
                        ret = new string[] { "NHOSYU_D_1_C91", "NHOSYU_D_1_C92", "NHOSYU_D_1_C93", "NHOSYU_D_1_C94" };
                        return ret;
                    case "9":
                        ret = new string[] { "NHOSYU_D_1_C101", "NHOSYU_D_1_C102", "NHOSYU_D_1_C103", "NHOSYU_D_1_C104" };
                        return ret;
                    case "10":
                        ret = new string[] { "NHOSYU_D_1_C111", "NHOSYU_D_1_C112", "NHOSYU_D_1_C113", "NHOSYU_D_1_C114" };
                        return ret;
                    case "11":
                        ret = new string[] { "NHOSYU_D_1_C121", "NHOSYU_D_1_C122", "NHOSYU_D_1_C123", "NHOSYU_D_1_C124" };
                        return ret;
                }
            }
            catch
            {
            }
            // Indexes outside 0–11 return row 0's four fields.
            return new string[] { "NHOSYU_D_1_C11", "NHOSYU_D_1_C12", "NHOSYU_D_1_C13", "NHOSYU_D_1_C14" };
        }
        #endregion

        #region 行の削除
        /// <summary>
        /// rows_配列内のデータテーブル行を削除する
        /// </summary>
        /// <param name="table_">破棄対象のデータテーブル</param>
        /// <param name="rows_">破棄対象の行配列</param>
        public static void DeleteRows(DataTable table_, DataRow[] rows_)
        {
            // Rows are removed one by one. If an exception occurs, the loop stops: earlier
            // removals stay done and the remaining rows stay in the table.
            try
            {
                foreach (DataRow dr in rows_)
                {
                    table_.Rows.Remove(dr);
                }
            }
            catch
            {
            }
        }
        #endregion

        #region ボタンのイベント
        /// <summary>
        /// ボタン押下
        /// </summary>
        /// <param name="button_">ボタン</param>
        public static void StartButtonClick(System.Windows.Forms.Button button_)
        {
            // Gray shows the button as pressed; EndButtonClick restores black, so each call is
            // meant to be paired with it.
            button_.ForeColor = Color.Gray;
        }

        /// <summary>
        /// ボタン押下解除
        /// </summary>
        /// <param name="button_">ボタン</param>
        public static void EndButtonClick(System.Windows.Forms.Button button_)
        {
            button_.ForeColor = Color.Black;
        }
        #endregion

        #region レコード数取得
        /// <summary>
        /// 未使用のVIEWIDXを取得する(常に最小値から取得する仕様)
        /// </summary>
        /// <param name="rows_"></param>
        /// <returns></returns>
        public static int GetUnUsedVIEWIDX(DataRow[] rows_)
        {
            // The rows must come sorted by VIEWIDX for the gap search in GetUnUsedNo to find the
            // smallest free value.
            return GetUnUsedNo(rows_, "VIEWIDX");
        }

        /// <summary>
        /// 未使用の任意データカラムの最小値を返す
        /// </summary>
        /// <param name="rows_"></param>
        /// <param name="columnName_"></param>
        /// <returns></returns>
        public static int GetUnUsedNo(DataRow[] rows_, string columnName_)
        {
            // Starts at one past the row count, which is the answer when the values are exactly 1
            // to n with no gap.
            int ret = rows_.Length + 1;
            try
            {
                // Compares each row's value, as text, with its 1-based position. Values 1, 2, 4
                // give 3; values 1, 2, 3 give 4; values 2, 3 give 1; an empty array gives 1. Rows
                // must be sorted ascending on the column and free of duplicates for the result to
                // be the smallest unused number.
                for (int no = 1; no < rows_.Length + 1; no++)
                {
                    if (rows_[no - 1][columnName_].ToString() != no.ToString())
                    {
                        ret = no;
                        break;
                    }
                }
            }
            catch
            {
            }
            return ret;
        }
        #endregion

        #region 紐付整合性調整

        /// <summary>
        /// 社員・受給者の紐付整合性を調整する
        /// </summary>
        /// <param name="D"></param>
        public static void AdjustRelation(Lambda.DataManager D)
        {
            // Employee-side tables are adjusted first and recipient-side tables second. Each call
            // catches its own errors, so a failure in the first does not stop the second.
            Hotei30.HoteiUtility.AdjustRelationSyain(D);
            Hotei30.HoteiUtility.AdjustRelationJyukyusya(D);
        }

        /// <summary>
        /// 受給者テーブルと源泉徴収テーブルの紐付整合性調整
        /// </summary>
        /// <param name="D"></param>
        public static void AdjustRelationJyukyusya(Lambda.DataManager D)
        {
            try
            {
                // Recipient numbers come from KJUKYU1.C1 and are matched against HOUSYU1.VIEWIDX.
                DataRow[] JyukyusyaRows = D.T.Tables["KJUKYU1"].Select("", "C1");
                // HousyuRows is a snapshot taken once, so rows added inside the loop are not part
                // of later searches.
                DataRow[] HousyuRows = D.T.Tables["HOUSYU1"].Select("", "VIEWIDX");

                for (int i = 0; i < JyukyusyaRows.Length; i++)
                {
                    // The int cast needs C1 to hold an int. A DBNull or other type throws, and the
                    // catch ends the whole adjustment, keeping rows already added.
                    int Jr = (int)JyukyusyaRows[i]["C1"];
                    bool hit = false;

                    foreach (DataRow hrow in HousyuRows)
                    {
                        if ((int)hrow["VIEWIDX"] == Jr)
                        {
                            hit = true; break;
                        }
                    }
                    if (hit == false)
                    {
                        // A missing partner row gets VIEWIDX set to the recipient number and C103
                        // = 1. C105 and C106 are copied from the header fields KKIHON_T_1_1_5 and
                        // KKIHON_T_1_1_17 as they stand at the time of the call.
                        DataRow nrow = D.T.Tables["HOUSYU1"].NewRow();
                        nrow.BeginEdit();
                        nrow["VIEWIDX"] = Jr;
                        nrow["C103"] = 1;
                        nrow["C105"] = D["KKIHON_T_1_1_5"].I;
                        nrow["C106"] = D["KKIHON_T_1_1_17"].I;
                        nrow.EndEdit();

                        D.T.Tables["HOUSYU1"].Rows.Add(nrow);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 支払調書データテーブルの不正？紐付修正
        /// </summary>
        /// <param name="D"></param>
        public static void AdjustRelationSyain(Lambda.DataManager D)
        {
            try
            {
                // Every array is a snapshot sorted by its key column, so the last element of each
                // holds that table's highest number.
                DataRow[] Rows = D.T.Tables["KSYAIN1"].Select("", "C1");
                DataRow[] K1Rows = D.T.Tables["KOBETU1"].Select("", "VIEWIDX");
                DataRow[] K2Rows = D.T.Tables["KOBETU2"].Select("", "VIEWIDX");
                DataRow[] K3Rows = D.T.Tables["KOBETU3"].Select("", "VIEWIDX");
                DataRow[] K4Rows = D.T.Tables["KOBETU4"].Select("", "VIEWIDX");
                DataRow[] K5Rows = D.T.Tables["KOBETU5"].Select("", "VIEWIDX");
                DataRow[] K6Rows = D.T.Tables["KOBETU6"].Select("", "VIEWIDX");
                DataRow[] K7Rows = D.T.Tables["KOBETU7"].Select("", "VIEWIDX");
                DataRow[] K8Rows = D.T.Tables["KOBETU8"].Select("", "VIEWIDX");
                DataRow[] KSRows = D.T.Tables["KMESAI1"].Select("", "VIEWIDX");

                int sl = Rows.Length;
                // An empty KSYAIN1 makes Rows[sl - 1] throw, and the catch turns that into doing
                // nothing. Otherwise r is the highest employee number. For example, employees 1, 2
                // and 5 pass the quick check below only if each linked table has three rows and
                // its highest VIEWIDX is 5.
                int r = (int)Rows[sl - 1]["C1"];

                //全テーブルの件数に過不足なければ処理終了
                if (sl == K1Rows.Length && r == (int)K1Rows[K1Rows.Length - 1]["VIEWIDX"]
                    && sl == K2Rows.Length && r == (int)K2Rows[K2Rows.Length - 1]["VIEWIDX"]
                    && sl == K3Rows.Length && r == (int)K3Rows[K3Rows.Length - 1]["VIEWIDX"]
                    && sl == K4Rows.Length && r == (int)K4Rows[K4Rows.Length - 1]["VIEWIDX"]
                    && sl == K5Rows.Length && r == (int)K5Rows[K5Rows.Length - 1]["VIEWIDX"]
                    && sl == K6Rows.Length && r == (int)K6Rows[K6Rows.Length - 1]["VIEWIDX"]
                    && sl == K7Rows.Length && r == (int)K7Rows[K7Rows.Length - 1]["VIEWIDX"]
                    && sl == K8Rows.Length && r == (int)K8Rows[K8Rows.Length - 1]["VIEWIDX"]
                    && sl == KSRows.Length && r == (int)KSRows[KSRows.Length - 1]["VIEWIDX"])
                {
                    return;
                }

                // Otherwise every employee is checked against all nine linked tables, and only the
                // missing partners are added.
                for (int i = 0; i < Rows.Length; i++)
                {
                    // The flag order is KOBETU1–KOBETU8 and then KMESAI1, set by table name in
                    // CheckRelation. A fresh array per employee starts all false.
                    bool[] isExistence = new bool[9];
                    r = (int)Rows[i]["C1"];

                    isExistence = CheckRelation(isExistence, K1Rows, r);
                    isExistence = CheckRelation(isExistence, K2Rows, r);
                    isExistence = CheckRelation(isExistence, K3Rows, r);
                    isExistence = CheckRelation(isExistence, K4Rows, r);
                    isExistence = CheckRelation(isExistence, K5Rows, r);
                    isExistence = CheckRelation(isExistence, K6Rows, r);
                    isExistence = CheckRelation(isExistence, K7Rows, r);
                    isExistence = CheckRelation(isExistence, K8Rows, r);
                    isExistence = CheckRelation(isExistence, KSRows, r);

                    // j runs from 1 to 9 so that its text matches the KOBETU table suffix: flag j
                    // - 1 belongs to table j, and 9 stands for KMESAI1.
                    for (int j = 1; j < isExistence.Length + 1; j++)
                    {
                        if (isExistence[j - 1] == false)
                        {
                            switch (j.ToString())
                            {
                                case "1":
                                case "2":
                                case "3":
                                case "4":
                                case "5":
                                case "8":
                                    // Tables without defaults get a row with only VIEWIDX set to
                                    // the employee number. The rows are added immediately, while
                                    // the snapshots above stay unchanged.
                                    DataRow Kobetu = D.T.Tables["KOBETU" + j.ToString()].NewRow();
                                    Kobetu.BeginEdit();
                                    Kobetu["VIEWIDX"] = r;
                                    Kobetu.EndEdit();
                                    D.T.Tables["KOBETU" + j.ToString()].Rows.Add(Kobetu);
                                    break;
                                case "6":
                                    // KOBETU6 and KOBETU7 rows receive the same default column
                                    // values that CreateNewData gives them.
                                    DataRow Kobetu6 = D.T.Tables["KOBETU6"].NewRow();
                                    Kobetu6.BeginEdit();
                                    Kobetu6["VIEWIDX"] = r;
                                    Kobetu6["C1062"] = 1;
                                    Kobetu6["C1064"] = "給料・賞与";
                                    Kobetu6["C1108"] = 1;
                                    Kobetu6["C1112"] = 4;
                                    Kobetu6.EndEdit();
                                    D.T.Tables["KOBETU6"].Rows.Add(Kobetu6);
                                    break;
                                case "7":
                                    DataRow Kobetu7 = D.T.Tables["KOBETU7"].NewRow();
                                    Kobetu7.BeginEdit();
                                    Kobetu7["VIEWIDX"] = r;
                                    Kobetu7["C1248"] = 1;
                                    Kobetu7["C1281"] = 4;
                                    Kobetu7.EndEdit();
                                    D.T.Tables["KOBETU7"].Rows.Add(Kobetu7);
                                    break;
                                case "9":
                                    DataRow Kmesai = D.T.Tables["KMESAI1"].NewRow();
                                    Kmesai.BeginEdit();
                                    Kmesai["VIEWIDX"] = r;
                                    Kmesai.EndEdit();
                                    D.T.Tables["KMESAI1"].Rows.Add(Kmesai);
                                    break;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 対象の行配列に指定VIEWIDXの行があれば、テーブルに対応するフラグを立てる
        /// </summary>
        /// <param name="isExistence_"></param>
        /// <param name="rows_"></param>
        /// <param name="index_"></param>
        /// <returns></returns>
        public static bool[] CheckRelation(bool[] isExistence_, DataRow[] rows_, int index_)
        {
            // Flags are set on the passed array, which is also returned. A row whose table name is
            // not one of the nine listed, or whose VIEWIDX does not match, leaves the array
            // unchanged.
            try
            {
                // A VIEWIDX that is not an int makes the cast throw. The catch then returns the
                // flags found so far.
                foreach (DataRow r in rows_)
                {
                    if ((int)r["VIEWIDX"] == index_)
                    {
                        switch (r.Table.TableName)
                        {
                            case "KOBETU1":
                                isExistence_[0] = true; break;
                            case "KOBETU2":
                                isExistence_[1] = true; break;
                            case "KOBETU3":
                                isExistence_[2] = true; break;
                            case "KOBETU4":
                                isExistence_[3] = true; break;
                            case "KOBETU5":
                                isExistence_[4] = true; break;
                            case "KOBETU6":
                                isExistence_[5] = true; break;
                            case "KOBETU7":
                                isExistence_[6] = true; break;
                            case "KOBETU8":
                                isExistence_[7] = true; break;
                            case "KMESAI1":
                                isExistence_[8] = true; break;
                        }
                    }
                }
            }
            catch
            {
            }
            return isExistence_;
        }
        #endregion

        #region 個別画面コンボボックス処理
        /// <summary>
        /// 提出先署等を設定
        /// </summary>
        /// <param name="DM_"></param>
        /// <param name="frm_"></param>
        public static void SetComboTeisyutuSityo(Lambda.DataManager DM_, Table_KSYAIN frm_)
        {
            // rows is in VIEWIDX order, and combo item i maps to rows[i - 1]. So item 1 pairs with
            // the first row and item 0 has no row; for example, selecting item 3 writes rows[2].C1
            // into C2.
            DataRow[] rows = DM_.T.Tables["KSITYO1"].Select("", "VIEWIDX");
            // Index 0, no selection (-1) or empty text clears the reference instead of looking one
            // up.
            if (frm_.laComboBox1.SelectedIndex > 0 && !String.IsNullOrEmpty(frm_.laComboBox1.Text))
            {
                for (int i = 0; i < frm_.laComboBox1.Items.Count; i++)
                {
                    // The item is located again by its text, so when two items have the same text,
                    // the first one's row is used.
                    if (frm_.laComboBox1.Text == frm_.laComboBox1.Items[i].ToString())
                    {
                        // Nothing here catches errors: an item index beyond the row count makes
                        // rows[i - 1] throw out of the method.
                        frm_.GetActiveRow()["C2"] = rows[i - 1]["C1"]; break;
                    }
                }
            }
            else
            {
                // Written only when non-zero, so an already-cleared row is not touched. The int
                // cast needs C2 to hold an int.
                if ((int)frm_.GetActiveRow()["C2"] != 0)
                {
                    frm_.GetActiveRow()["C2"] = 0;
                }
            }
        }
        #endregion

        #region 勤め先入力
        /// <summary>
        /// 月ごとの入力可否を返す
        /// </summary>
        /// <param name="DM_"></param>
        /// <returns></returns>
        public static bool[] GetIsInputNIPPAN(Lambda.DataManager DM_)
        {
            // One flag per month, indexes 0–11 for months 1–12.
            bool[] ret = new bool[12];

            // When both _6 and _18 are non-zero, every flag is true. Otherwise each half of the
            // year is handled by its own field below.
            if (DM_["KKIHON_T_1_1_6"].I == 0 || DM_["KKIHON_T_1_1_18"].I == 0)
            {
                for (int i = 0; i < 12; i++) ret[i] = true;

                if (DM_["KKIHON_T_1_1_6"].I == 0)
                {
                    // Months start to end (1-based) are cleared; for example, start 4 and end 6
                    // clear indexes 3, 4 and 5. Start below 1 or end above 12 throws, and nothing
                    // here catches it; start above end clears nothing.
                    int start = DM_["KKIHON_T_1_1_10"].I;
                    int end = DM_["KKIHON_T_1_1_12"].I;
                    for (int i = start - 1; i < end; i++)
                    {
                        ret[i] = false;
                    }
                }
                else
                {
                    // Sets indexes 0–5, which are already true from the fill above.
                    for (int i = 0; i < 6; i++) ret[i] = true;
                }

                if (DM_["KKIHON_T_1_1_18"].I == 0)
                {
                    // The second range uses _14 and _16 and can reach any month, not only 7–12.
                    // For example, start 2 and end 3 clear indexes 1 and 2.
                    int start = DM_["KKIHON_T_1_1_14"].I;
                    int end = DM_["KKIHON_T_1_1_16"].I;
                    for (int i = start - 1; i < end; i++)
                    {
                        ret[i] = false;
                    }
                }
                else
                {
                    for (int i = 6; i < 12; i++) ret[i] = true;
                }
            }
            else
            {
                for (int i = 0; i < 12; i++) ret[i] = true;
            }
            return ret;
        }
        #endregion

        #region 新規データ作成
        /// <summary>
        /// 指定テーブルの行数が指定件数になるまで、関連する個別情報とともに新規行を追加する
        /// </summary>
        /// <param name="D_"></param>
        /// <param name="count_">必要な件数</param>
        /// <param name="TableName_">対象テーブル名</param>
        public static void CreateNewData(Lambda.DataManager D_, int count_, string TableName_)
        {
            // The nine linked tables that get one partner row per new entry; the same set is
            // checked in AdjustRelationSyain.
            string[] relationTables = new string[] { "KOBETU1", "KOBETU2", "KOBETU3", "KOBETU4", "KOBETU5", "KOBETU6", "KOBETU7", "KOBETU8", "KMESAI1" };
            try
            {
                // InvokeEvent is set false for the bulk add, and the finally block sets it back to
                // true on every exit, including the early return.
                D_.InvokeEvent = false;
                // Nothing is added when the table already has count_ rows or more; for example,
                // five rows with count_ 3 adds none.
                if (D_.T.Tables[TableName_].Rows.Count >= count_)
                {
                    return;
                }

                DataTable table = D_.T.Tables[D_.T.Tables.IndexOf(TableName_)];
                // Each pass adds one row to table, so the loop adds count_ minus the starting row
                // count.
                for (int i = table.Rows.Count; i < count_; i++)
                {
                    // no is the smallest unused C1, searched over the current rows sorted by C1,
                    // including rows added by earlier passes. C1 values 1, 2 and 4 give 3.
                    int no = GetUnUsedNo(table.Select("", "C1"), "C1");
                    // viewIdx is one more than the current maximum VIEWIDX, or 1 for an empty
                    // table. So C1 numbering fills gaps, while display order always appends; for
                    // example, max VIEWIDX 3 gives 4.
                    int viewIdx = table.Rows.Count == 0 ? 1 : (int)table.Compute("Max(VIEWIDX)", null) + 1;

                    List<DataRow> newRows = new List<DataRow>();
                    foreach (string name in relationTables)
                    {
                        DataRow row = D_.T.Tables[D_.T.Tables.IndexOf(name)].NewRow();
                        row.BeginEdit();
                        // Linked rows are keyed by the new entry's C1 number, not by its VIEWIDX;
                        // this is the same pairing that AdjustRelationSyain checks.
                        row["VIEWIDX"] = no;
                        switch (name)
                        {
                            case "KOBETU2":
                                row["C406"] = 1;
                                break;
                            case "KOBETU6":
                                row["C1062"] = 1;
                                row["C1064"] = "給料・賞与";
                                row["C1108"] = 1;
                                row["C1112"] = 4;
                                break;
                            case "KOBETU7":
                                row["C1248"] = 1;
                                row["C1281"] = 4;
                                break;
                        }
                        row.EndEdit();
                        newRows.Add(row);
                    }

                    DataRow mainRow = table.NewRow();
                    mainRow.BeginEdit();
                    mainRow["VIEWIDX"] = viewIdx;
                    mainRow["C1"] = no;
                    mainRow.EndEdit();

                    // Linked rows are added before the main row, each to its own table through
                    // row.Table.
                    foreach (DataRow row in newRows)
                    {
                        row.Table.Rows.Add(row);
                    }
                    table.Rows.Add(mainRow);
                }
            }
            catch (Exception ex)
            {
                // DebugMessageShow has an empty body, so the exception is dropped. Rows added
                // before the failure stay in their tables.
                DebugMessageShow(ex.ToString());
            }
            finally
            {
                D_.InvokeEvent = true;
            }
        }
        #endregion

        #region 訂正区分
        /// <summary>
        /// 訂正区分の表示文字列を返す
        /// </summary>
        /// <param name="kubun_"></param>
        /// <param name="thisTime_"></param>
        /// <returns></returns>
        public static string GetTeiseiKubunText(byte kubun_, bool thisTime_)
        {
            // With thisTime_ true, 1 or 2 gives その他. With false, 1 or 3 gives 無効分. Every other
            // combination, such as (3, true) or (2, false), gives an empty string.
            string ret = "";
            if (thisTime_)
            {
                if (kubun_ == 1 || kubun_ == 2)
                {
                    ret = "その他";
                }
            }
            else if (kubun_ == 1 || kubun_ == 3)
            {
                ret = "無効分";
            }
            return ret;
        }

        /// <summary>
        /// 源泉の訂正区分の表示文字列を返す
        /// </summary>
        /// <param name="kubun_"></param>
        /// <param name="thisTime_"></param>
        /// <returns></returns>
        public static string GetGensenTeiseiKubunText(byte kubun_, bool thisTime_)
        {
            // With thisTime_ true, 1 or 3 gives 無効分. With false, 3 or 4 gives 取消. Anything else,
            // such as (4, true), gives an empty string.
            string ret = "";
            if (thisTime_)
            {
                if (kubun_ == 1 || kubun_ == 3)
                {
                    ret = "無効分";
                }
            }
            else if (kubun_ == 3 || kubun_ == 4)
            {
                ret = "取消";
            }
            return ret;
        }

        /// <summary>
        /// 源泉の訂正区分の表示文字列を返す（訂正・追加）
        /// </summary>
        /// <param name="kubun_"></param>
        /// <param name="thisTime_"></param>
        /// <returns></returns>
        public static string GetGensenTeiseiKubunText2(byte kubun_, bool thisTime_)
        {
            // With thisTime_ true, 1 or 2 gives その他. With false, 1 gives 訂正 and 2 or 3 gives 追加.
            // Other codes give an empty string.
            string ret = "";
            if (thisTime_)
            {
                if (kubun_ == 1 || kubun_ == 2)
                {
                    ret = "その他";
                }
            }
            else
            {
                if (kubun_ == 1)
                {
                    ret = "訂正";
                }
                if (kubun_ == 2 || kubun_ == 3)
                {
                    ret = "追加";
                }
            }
            return ret;
        }
        #endregion

        #region 並び替え
        /// <summary>
        /// 社員の並び順に合わせた個別情報の行を返す
        /// </summary>
        /// <param name="D_"></param>
        /// <param name="index_">個別情報テーブル番号</param>
        /// <returns></returns>
        public static DataRow[] GetSortKOBETU(Lambda.DataManager D_, string index_)
        {
            DataRow[] ret = null;
            try
            {
                // All relations on the dataset are cleared before and after the lookup, so any
                // relation defined elsewhere on D_.T is removed by this call.
                D_.T.Relations.Clear();
                DataRow[] syainRows = D_.T.Tables["KSYAIN1"].Select(string.Empty, "VIEWIDX");
                // The relation takes KOBETU{index_}.VIEWIDX as parent and KSYAIN1.C1 as child,
                // without constraints. Each employee then finds the linked row whose VIEWIDX
                // equals its C1.
                D_.T.Relations.Add("R_KOBETU" + index_, D_.T.Tables["KOBETU" + index_].Columns["VIEWIDX"], D_.T.Tables["KSYAIN1"].Columns["C1"], false);
                // One slot per employee, in KSYAIN1 VIEWIDX order. An employee without a linked
                // row gets null in its slot, and an unknown index_ or any other exception makes
                // the whole result null.
                ret = new DataRow[syainRows.Length];
                for (int i = 0; i < ret.Length; i++)
                {
                    ret[i] = syainRows[i].GetParentRow("R_KOBETU" + index_);
                }
            }
            catch
            {
            }
            finally
            {
                D_.T.Relations.Clear();
            }
            return ret;
        }

        /// <summary>
        /// 受給者の並び順に合わせた源泉徴収の行を返す
        /// </summary>
        /// <param name="D_"></param>
        /// <returns></returns>
        public static DataRow[] GetSortHOUSYU(Lambda.DataManager D_)
        {
            DataRow[] ret = null;
            try
            {
                // Same pattern as GetSortKOBETU: every relation on the dataset is cleared, here
                // and again in finally.
                D_.T.Relations.Clear();
                DataRow[] jyukyuRows = D_.T.Tables["KJUKYU1"].Select(string.Empty, "VIEWIDX");
                // HOUSYU1.VIEWIDX is the parent and KJUKYU1.C1 the child, so each recipient's slot
                // holds its HOUSYU1 row or null.
                D_.T.Relations.Add("R_HOUSYU1", D_.T.Tables["HOUSYU1"].Columns["VIEWIDX"], D_.T.Tables["KJUKYU1"].Columns["C1"], false);
                ret = new DataRow[jyukyuRows.Length];
                for (int i = 0; i < ret.Length; i++)
                {
                    ret[i] = jyukyuRows[i].GetParentRow("R_HOUSYU1");
                }
            }
            catch
            {
            }
            finally
            {
                D_.T.Relations.Clear();
            }
            return ret;
        }
        #endregion

        #region 年調

        /// <summary>
        /// 本人の年齢を返す（１月１日・１月２日生まれは１歳加算）
        /// </summary>
        /// <param name="nengo_">元号</param>
        /// <param name="nen_">年</param>
        /// <param name="tuki_">月</param>
        /// <param name="hi">日</param>
        /// <param name="X_NENBUN">年分</param>
        /// <returns>年齢（算出できない場合は-1）</returns>
        public static int GetNenreiHonin(string nengo_, int nen_, int tuki_, int hi, int X_NENBUN)
        {
            // A birthday on 1 or 2 January adds one year here; GetNenrei adds one only for 1
            // January.
            bool addOne = tuki_ == 1 && (hi == 1 || hi == 2);
            return GetNenreiCore(nengo_, nen_, X_NENBUN, addOne);
        }

        /// <summary>
        /// 年齢を返す（１月１日生まれは１歳加算）
        /// </summary>
        /// <param name="nengo_">元号</param>
        /// <param name="nen_">年</param>
        /// <param name="tuki_">月</param>
        /// <param name="hi">日</param>
        /// <param name="X_NENBUN">年分</param>
        /// <returns>年齢（算出できない場合は-1）</returns>
        public static int GetNenrei(string nengo_, int nen_, int tuki_, int hi, int X_NENBUN)
        {
            // Same calculation as GetNenreiHonin, except that 2 January gets no extra year.
            bool addOne = tuki_ == 1 && hi == 1;
            return GetNenreiCore(nengo_, nen_, X_NENBUN, addOne);
        }

        private static int GetNenreiCore(string nengo_, int nen_, int X_NENBUN, bool addOne_)
        {
            int ret = -1;
            // nen_ of 0 or below, an era character other than the five listed, or a negative
            // result all give -1.
            if (nen_ > 0)
            {
                int offset;
                switch (nengo_)
                {
                    // The offset puts the era year on the scale of X_NENBUN. For example, 昭 year
                    // 50 with X_NENBUN 30 gives 30 + 63 − 50 = 43, and 平 year 5 with X_NENBUN 30
                    // gives 25.
                    case "令": offset = -30; break;
                    case "平": offset = 0; break;
                    case "昭": offset = 63; break;
                    case "大": offset = 77; break;
                    case "明": offset = 121; break;
                    default: return ret;
                }

                int age = X_NENBUN + offset - nen_;
                if (age >= 0)
                {
                    // The extra year is added after the sign check, so a result of 0 with addOne_
                    // becomes 1.
                    ret = age + (addOne_ ? 1 : 0);
                }
            }
            return ret;
        }

        /// <summary>
        /// 給与等の金額から給与所得控除後の金額を返す
        /// </summary>
        /// <param name="kingaku_">給与等の金額</param>
        /// <returns></returns>
        public static decimal GetKyuyoSyotokuKoujyo(decimal kingaku_)
        {
            // Brackets are tested from the bottom up, so each branch only sees amounts at or above
            // the previous limit.
            decimal ret = kingaku_;
            try
            {
                // Worked values: 600,000 gives 0; 1,000,000 gives 350,000; 1,619,500 gives
                // 969,000; 2,000,000 gives 500 × 4000 × 0.7 − 180,000 = 1,220,000; 15,000,000
                // gives 12,800,000; anything above 20,000,000 gives 0.
                if (ret < 651000) ret = 0;
                else if (ret < 1619000) ret -= 650000;
                else if (ret < 1620000) ret = 969000;
                else if (ret < 1622000) ret = 970000;
                else if (ret < 1624000) ret = 972000;
                else if (ret < 1628000) ret = 974000;
                else if (ret < 1800000) ret = Lambda.Utility.RoundDown(ret / 4000, 0) * 4000 * 6 * 0.1M;
                else if (ret < 3600000) ret = Lambda.Utility.RoundDown(ret / 4000, 0) * 4000 * 7 * 0.1M - 180000;
                else if (ret < 6600000) ret = Lambda.Utility.RoundDown(ret / 4000, 0) * 4000 * 8 * 0.1M - 540000;
                else if (ret < 10000000) ret = Lambda.Utility.RoundDown(ret * 9 * 0.1M - 1200000, 0);
                else if (ret <= 20000000) ret -= 2200000;
                else ret = 0;

                Lambda.Utility.NegativeToZero(ret);
            }
            catch
            {
            }
            // An exception from a RoundDown call happens before ret is assigned, so the input
            // amount is returned unchanged.
            return ret;
        }

        /// <summary>
        /// 給与等の金額から給与所得控除後の金額を返す（上限なし）
        /// </summary>
        /// <param name="kingaku_">給与等の金額</param>
        /// <returns></returns>
        public static decimal GetKyuyoSyotokuKoujyo_AnataGokeiSyotoku(decimal kingaku_)
        {
            // Same table as GetKyuyoSyotokuKoujyo up to 10,000,000. Above that there is no
            // cut-off, so 25,000,000 gives 22,800,000 instead of 0.
            decimal ret = kingaku_;
            try
            {
                if (ret < 651000) ret = 0;
                else if (ret < 1619000) ret = ret - 650000;
                else if (ret < 1620000) ret = 969000;
                else if (ret < 1622000) ret = 970000;
                else if (ret < 1624000) ret = 972000;
                else if (ret < 1628000) ret = 974000;
                else if (ret < 1800000) ret = Lambda.Utility.RoundDown(ret / 4000, 0) * 4000 * 6 * 0.1M;
                else if (ret < 3600000) ret = Lambda.Utility.RoundDown(ret / 4000, 0) * 4000 * 7 * 0.1M - 180000;
                else if (ret < 6600000) ret = Lambda.Utility.RoundDown(ret / 4000, 0) * 4000 * 8 * 0.1M - 540000;
                else if (ret < 10000000) ret = Lambda.Utility.RoundDown(ret * 9 * 0.1M - 1200000, 0);
                else ret = ret - 2200000;

                Lambda.Utility.NegativeToZero(ret);
            }
            catch
            {
            }
            return ret;
        }

        /// <summary>
        /// 年分と年から電子申告用の元号コードを返す
        /// </summary>
        /// <param name="nenbun_">年分</param>
        /// <param name="nen_">年</param>
        /// <returns></returns>
        public static int GengoNoNoufushoDenshi(int nenbun_, int nen_)
        {
            // nen_ of 0 or below gives 0 in every branch.
            int ret = 0;
            // Up to nenbun_ 30, a positive year gives 4; from 32 on, it gives 5. For 31 the year
            // decides: 1–15 give 5, and 16 or more give 4. For example, (31, 1) gives 5, (31, 31)
            // gives 4 and (28, 10) gives 4.
            if (nenbun_ <= 30)
            {
                ret = nen_ > 0 ? 4 : 0;
            }
            else if (nenbun_ == 31)
            {
                if (nen_ > 0)
                    ret = nen_ <= 15 ? 5 : 4;
                else
                    ret = 0;
            }
            else
                ret = nen_ > 0 ? 5 : 0;

            return ret;
        }
        /// <summary>
        /// 元号の文字から元号コードを返す
        /// </summary>
        /// <param name="nengo_"></param>
        /// <returns></returns>
        public static int GetDenshNendoCode(string nengo_)
        {
            // Only 明, 大, 昭 and 平 map to codes 1–4. Any other text, including 令, which
            // GetNenreiCore does accept, returns 0.
            switch (nengo_)
            {
                case "明": return 1;
                case "大": return 2;
                case "昭": return 3;
                case "平": return 4;
                default: return 0;
            }
        }
        #endregion

        #region 電子申告
        /// <summary>
        /// 訂正区分の名称を返す
        /// </summary>
        /// <param name="Option_"></param>
        /// <param name="Hantei_"></param>
        /// <returns></returns>
        public static string GetTeiseikubunName(byte Option_, byte Hantei_)
        {
            string ret = String.Empty;
            if (Hantei_ == 1)
            {
                switch (Option_)
                {
                    case 1://訂正
                        ret = "訂　正";
                        break;
                    case 2://追加
                        ret = "追　加";
                        break;
                }
            }
            else if (Hantei_ == 2)
            {
                switch (Option_)
                {
                    case 1:
                    case 3://無効
                        ret = "無　効";
                        break;
                }
            }
            return ret;

        }

        /// <summary>
        /// 入力があるデータを取得
        /// </summary>
        /// <param name="dm_"></param>
        /// <returns></returns>
        public static List<string> GetInputFutsuu(Lambda.DataManager dm_)
        {
            List<string> ret = new List<string>();
            try
            {
                // Rows are walked in VIEWIDX order, so the returned list follows that order too.
                DataRow[] _K1 = dm_.T.Tables["KSITYO1"].Select("", "VIEWIDX");
                if (_K1.Length > 0)
                {
                    for (int i = 0; i < _K1.Length; i++)
                    {
                        bool flg = false;

                        // Columns C69 through C88, twenty in all, are checked, and the first
                        // non-empty value marks the row. DBNull converts to an empty string, so
                        // null cells count as empty.
                        for (int j = 69; j <= 88; j++)
                        {
                            string Column = string.Format("C{0}", j.ToString());

                            if (!String.IsNullOrEmpty(_K1[i][Column].ToString()))
                            {
                                flg = true;
                                break;
                            }
                        }

                        // The VIEWIDX is added as text. An exception, such as a missing column,
                        // returns the list built so far.
                        if (flg) ret.Add(_K1[i]["VIEWIDX"].ToString());
                    }
                }
            }
            catch
            {
            }

            return ret;
        }

        /// <summary>
        /// 文字列を一行の文字数ごとに改行で区切る
        /// </summary>
        /// <param name="StrMoji_">文字列</param>
        /// <param name="MojiLen_">一行文字数</param>
        /// <returns>文字列</returns>
        public static string MojiLineChanges(string StrMoji_, int MojiLen_)
        {
            String strmoji = String.Empty;//一行分の文字列
            String oldmoji = String.Empty;//指定文字数で編集

            int gStart = 0;//文字列スタート位置
            // Widths are measured in Shift_JIS bytes, and MojiLen_ counts two-byte characters, so
            // one line holds MojiLen_ * 2 bytes.
            System.Text.Encoding MyShiftJIS = System.Text.Encoding.GetEncoding("Shift_JIS");

            strmoji = StrMoji_;
            // Empty input is returned as it is. StrMoji_ must not be null, because GetByteCount
            // below runs outside the try and throws on null.
            if (strmoji == String.Empty)
            {
                return StrMoji_;
            }

            // Text that fits within one line's byte width is returned unchanged, without any line
            // break.
            if ((MyShiftJIS.GetByteCount(StrMoji_) > MojiLen_ * 2))
            {
                try
                {
                    // The line count is the byte length divided by the line width, rounded up; for
                    // example, 50 bytes with MojiLen_ 10 gives 3 lines. MojiLen_ 0 makes the
                    // modulo throw, and the catch returns an empty string.
                    for (int i = 0; i < (MyShiftJIS.GetByteCount(StrMoji_) % (MojiLen_ * 2) == 0 ? MyShiftJIS.GetByteCount(StrMoji_) / (MojiLen_ * 2) : (MyShiftJIS.GetByteCount(StrMoji_) / (MojiLen_ * 2)) + 1); i++)
                    {
                        // 最終行以外は改行を付ける
                        if (i != ((MyShiftJIS.GetByteCount(StrMoji_) % (MojiLen_ * 2) == 0 ? MyShiftJIS.GetByteCount(StrMoji_) / (MojiLen_ * 2) : (MyShiftJIS.GetByteCount(StrMoji_) / (MojiLen_ * 2)) + 1)) - 1)
                        {
                            // gStart is passed by ref and advanced by MojiSubString, so successive
                            // calls walk through the string without overlap.
                            oldmoji += MojiSubString(ref gStart, MojiLen_, strmoji) + "\n\r";
                        }
                        else
                        {
                            oldmoji += MojiSubString(ref gStart, MojiLen_, strmoji);
                        }
                    }
                }
                catch
                {
                }
            }
            else
            {
                return StrMoji_;
            }
            return oldmoji;
        }

        /// <summary>
        /// 指定文字数で編集し、一行分の文字列を返す
        /// </summary>
        /// <param name="Start_">文字列開始位置</param>
        /// <param name="MojiLen_">一行文字数</param>
        /// <param name="Moji_">文字列</param>
        /// <returns></returns>
        private static string MojiSubString(ref int Start_, int MojiLen_, string Moji_)
        {
            int gMojiCt = 0;
            int MojiLenCt = 0;
            String strMoji = String.Empty;

            System.Text.Encoding MyShiftJIS = System.Text.Encoding.GetEncoding("Shift_JIS");

            try
            {
                // Characters are counted until the running byte total passes MojiLen_ * 2, and the
                // character that pushed it over is dropped again by the - 1 below. With MojiLen_
                // 10 and all two-byte characters, the loop stops at 22 bytes and returns 10
                // characters; with one-byte characters, it returns 20.
                while (gMojiCt <= MojiLen_ * 2)
                {
                    // 文字列の終端に到達
                    if (Moji_.Length <= Start_ + MojiLenCt)
                    {
                        // At the end of the string, MojiLenCt is bumped once so that the - 1 below
                        // keeps all remaining characters. When Start_ is already at the end, the
                        // result is an empty string.
                        MojiLenCt += 1;
                        break;
                    }
                    gMojiCt += MyShiftJIS.GetByteCount(Moji_.Substring(Start_ + MojiLenCt, 1));
                    MojiLenCt += 1;
                }
                // MojiLenCt - 1 is the number of characters that fit. The extra count from the
                // loop is always removed here.
                strMoji = Moji_.Substring(Start_, MojiLenCt - 1);
                // Start_ moves past the returned characters, so the dropped overflow character
                // becomes the first one of the next line.
                Start_ = Start_ + MojiLenCt - 1;//文字列スタート位置
            }
            catch
            {
            }
            return strMoji;
        }

        /// <summary>
        /// 半角・全角スペースを除き、指定文字数以下であれば右詰めにする
        /// </summary>
        /// <param name="Str_">文字列</param>
        /// <param name="MojiLine_">文字数</param>
        /// <param name="Right_">右詰め：True 左詰め：False</param>
        /// <returns></returns>
        public static string ZeimushoNumber(string Str_, int MojiLine_, bool Right_)
        {
            String strmoji = string.Empty;
            String oldmoji = string.Empty;
            System.Text.Encoding MyShiftJIS = System.Text.Encoding.GetEncoding("Shift_JIS");

            try
            {
                // Empty input returns as it is. Null throws on Str_.Length, and the catch returns
                // an empty string.
                if (Str_ == String.Empty)
                {
                    return Str_;
                }

                // スペース以外の文字を残す
                for (int i = 0; i < Str_.Length; i++)
                {
                    // Each character is kept unless ToShiftCode gives 32 or 33088, and the kept
                    // characters stay in their original order.
                    strmoji = Str_.Substring(i, 1);
                    if (ToShiftCode(strmoji) != 32 && ToShiftCode(strmoji) != 33088)
                    {
                        oldmoji += strmoji;
                    }
                }
                // Stripped text no longer than MojiLine_ is padded on the left with spaces to
                // exactly MojiLine_ characters; for example, "12 3" with 5 gives "  123". Longer
                // text is returned stripped but unpadded.
                if (oldmoji.Length <= MojiLine_)
                {
                    oldmoji = oldmoji.PadLeft(MojiLine_);
                }
            }
            catch
            {
            }
            return oldmoji;
        }

        /// <summary>
        /// 文字のShift-JISコードを返す
        /// </summary>
        /// <param name="Str_"></param>
        /// <returns></returns>
        private static int ToShiftCode(string Str_)
        {
            // ユニコードへのエンコーディング
            System.Text.Encoding unicode
                           = System.Text.Encoding.Unicode;

            // Shift-JISのエンコーディングの取得
            System.Text.Encoding sjis
                    = System.Text.Encoding.GetEncoding("shift_jis");
            // An empty string gives 0. Null is not equal to String.Empty, and GetBytes throws on
            // it, with nothing here catching.
            if (Str_ == String.Empty)
            {
                return 0;
            }
            // 変換するテキストをバイト配列に変換する
            byte[] unicodeBytes = unicode.GetBytes(Str_);

            // ユニコード → Shift-JIS にバイト配列を変換する
            byte[] sjisBytes = System.Text.Encoding.Convert(unicode, sjis, unicodeBytes);

            // 半角英数字
            if (sjisBytes.Length == 1 && unicodeBytes[1] == 0)
            {
                // Encoding.Unicode is UTF-16 little-endian, so unicodeBytes[1] is the high byte of
                // the first character. A one-byte Shift-JIS result is returned as that byte when
                // the high byte is 0 or 255; for example, 'A' (bytes 41 00) gives 65.
                return (int)sjisBytes[0];
            }
            // 半角カナ
            else if (sjisBytes.Length == 1 && unicodeBytes[1] == 255)
            {
                return (int)sjisBytes[0];
            }
            // それ以外の1バイト文字
            else if (sjisBytes.Length == 1 && unicodeBytes[1] != 0)
            {
                // Any other character that becomes a single Shift-JIS byte gives -1.
                return -1;
            }

            // Shift-JIS の2バイトを UInt16 にして値を返す
            Array.Reverse(sjisBytes);
            // Two-byte results are reversed and read by BitConverter. On little-endian machines
            // this yields lead byte × 256 + trail byte; for example, the bytes 0x82, 0xA0 give
            // 0x82A0 = 33440.
            return BitConverter.ToUInt16(sjisBytes, 0);
        }
        #endregion

        #region 源泉徴収票（支払）認諾書 データ処理
        /// <summary>
        /// 源泉データの入力有無をチェックする
        /// </summary>
        /// <param name="Field_">フィールドNo</param>
        /// <param name="StyleName_">スタイル選択</param>
        /// <param name="dm_">データマネージャ</param>
        /// <returns></returns>
        public static bool Gokei_Check(string Field_, string StyleName_, Lambda.DataManager dm_)
        {
            // Field_ is inserted right after T_ in each key, so for GHOTEI with Field_ "X" the
            // first key is GHOTEI_T_X1_1_1. True is returned at the first field whose text is
            // neither "0" nor empty. False is returned when every listed field is blank or zero,
            // or when the style is not one of the three names.
            switch (StyleName_)
            {
                case "GHOTEI":
                    for (int i = 1; i <= 20; i++)
                    {
                        // Item 8 of the first group is skipped, so a value there never makes the
                        // form count as filled.
                        if (i == 8) continue;
                        if ((dm_[string.Format("GHOTEI_T_{0}1_1_{1}", Field_, i.ToString())].S != "0") && (dm_[string.Format("GHOTEI_T_{0}1_1_{1}", Field_, i.ToString())].S != string.Empty))
                        {
                            return true;
                        }
                    }

                    for (int i = 1; i <= 11; i++)
                    {
                        if ((dm_[string.Format("GHOTEI_T_{0}2_1_{1}", Field_, i.ToString())].S != "0") && (dm_[string.Format("GHOTEI_T_{0}2_1_{1}", Field_, i.ToString())].S != string.Empty))
                        {
                            return true;
                        }
                    }
                    if ((dm_[string.Format("GHOTEI_T_{0}2_2_1", Field_)].S != "0") && (dm_[string.Format("GHOTEI_T_{0}2_2_1", Field_)].S != string.Empty))
                    {
                        return true;
                    }

                    for (int i = 1; i <= 6; i++)
                    {
                        if ((dm_[string.Format("GHOTEI_T_{0}3_1_{1}", Field_, i.ToString())].S != "0") && (dm_[string.Format("GHOTEI_T_{0}3_1_{1}", Field_, i.ToString())].S != string.Empty))
                        {
                            return true;
                        }
                    }

                    if ((dm_[string.Format("GHOTEI_T_{0}3_2_1", Field_)].S != "0") && (dm_[string.Format("GHOTEI_T_{0}3_2_1", Field_)].S != string.Empty))
                    {
                        return true;
                    }

                    // In group 4, rows 1–4 have ten items each; row 5 has five and row 6 has one,
                    // checked separately below.
                    for (int j = 1; j <= 4; j++)
                    {
                        for (int i = 1; i <= 10; i++)
                        {
                            if ((dm_[string.Format("GHOTEI_T_{0}4_{1}_{2}", Field_, j.ToString(), i.ToString())].S != "0") && (dm_[string.Format("GHOTEI_T_{0}4_{1}_{2}", Field_, j.ToString(), i.ToString())].S != string.Empty))
                            {
                                return true;
                            }
                        }
                    }

                    for (int i = 1; i <= 5; i++)
                    {
                        if ((dm_[string.Format("GHOTEI_T_{0}4_5_{1}", Field_, i.ToString())].S != "0") && (dm_[string.Format("GHOTEI_T_{0}4_5_{1}", Field_, i.ToString())].S != string.Empty))
                        {
                            return true;
                        }
                    }

                    if ((dm_[string.Format("GHOTEI_T_{0}4_6_1", Field_)].S != "0") && (dm_[string.Format("GHOTEI_T_{0}4_6_1", Field_)].S != string.Empty))
                    {
                        return true;
                    }

                    for (int i = 1; i <= 4; i++)
                    {
                        if ((dm_[string.Format("GHOTEI_T_{0}5_1_{1}", Field_, i.ToString())].S != "0") && (dm_[string.Format("GHOTEI_T_{0}5_1_{1}", Field_, i.ToString())].S != string.Empty))
                        {
                            return true;
                        }
                    }

                    if ((dm_[string.Format("GHOTEI_T_{0}5_2_1", Field_)].S != "0") && (dm_[string.Format("GHOTEI_T_{0}5_2_1", Field_)].S != string.Empty))
                    {
                        return true;
                    }

                    for (int i = 1; i <= 4; i++)
                    {
                        if ((dm_[string.Format("GHOTEI_T_{0}6_1_{1}", Field_, i.ToString())].S != "0") && (dm_[string.Format("GHOTEI_T_{0}6_1_{1}", Field_, i.ToString())].S != string.Empty))
                        {
                            return true;
                        }
                    }

                    if ((dm_[string.Format("GHOTEI_T_{0}6_2_1", Field_)].S != "0") && (dm_[string.Format("GHOTEI_T_{0}6_2_1", Field_)].S != string.Empty))
                    {
                        return true;
                    }

                    for (int i = 1; i <= 4; i++)
                    {
                        if ((dm_[string.Format("GHOTEI_T_{0}7_1_{1}", Field_, i.ToString())].S != "0") && (dm_[string.Format("GHOTEI_T_{0}7_1_{1}", Field_, i.ToString())].S != string.Empty))
                        {
                            return true;
                        }
                    }

                    for (int i = 1; i <= 2; i++)
                    {
                        if ((dm_[string.Format("GHOTEI_T_{0}7_2_{1}", Field_, i.ToString())].S != "0") && (dm_[string.Format("GHOTEI_T_{0}7_2_{1}", Field_, i.ToString())].S != string.Empty))
                        {
                            return true;
                        }
                    }
                    break;
                case "GHKYJU":
                    for (int i = 1; i <= 14; i++)
                    {
                        // Item 8 is skipped here as in the GHOTEI case, leaving items 1–7 and
                        // 9–14.
                        if (i == 8) continue;
                        if ((dm_[string.Format("GHKYJU_T_{0}1_1_{1}", Field_, i.ToString())].S != "0") && (dm_[string.Format("GHKYJU_T_{0}1_1_{1}", Field_, i.ToString())].S != string.Empty))
                        {
                            return true;
                        }
                    }

                    // In group 2, rows 1–3 have ten items, rows 4–5 have five, row 11 has one,
                    // rows 6–8 have two, and rows 9 and 10 have one each. The checks below follow
                    // that order.
                    for (int j = 1; j <= 3; j++)
                    {
                        for (int i = 1; i <= 10; i++)
                        {
                            if ((dm_[string.Format("GHKYJU_T_{0}2_{1}_{2}", Field_, j.ToString(), i.ToString())].S != "0") && (dm_[string.Format("GHKYJU_T_{0}2_{1}_{2}", Field_, j.ToString(), i.ToString())].S != string.Empty))
                            {
                                return true;
                            }
                        }
                    }

                    for (int j = 4; j <= 5; j++)
                    {
                        for (int i = 1; i <= 5; i++)
                        {
                            if ((dm_[string.Format("GHKYJU_T_{0}2_{1}_{2}", Field_, j.ToString(), i.ToString())].S != "0") && (dm_[string.Format("GHKYJU_T_{0}2_{1}_{2}", Field_, j.ToString(), i.ToString())].S != string.Empty))
                            {
                                return true;
                            }
                        }
                    }
                    if ((dm_[string.Format("GHKYJU_T_{0}2_11_1", Field_)].S != "0") && (dm_[string.Format("GHKYJU_T_{0}2_11_1", Field_)].S != string.Empty))
                    {
                        return true;
                    }

                    for (int j = 6; j <= 8; j++)
                    {
                        for (int i = 1; i <= 2; i++)
                        {
                            if ((dm_[string.Format("GHKYJU_T_{0}2_{1}_{2}", Field_, j.ToString(), i.ToString())].S != "0") && (dm_[string.Format("GHKYJU_T_{0}2_{1}_{2}", Field_, j.ToString(), i.ToString())].S != string.Empty))
                            {
                                return true;
                            }
                        }
                    }

                    if ((dm_[string.Format("GHKYJU_T_{0}2_9_1", Field_)].S != "0") && (dm_[string.Format("GHKYJU_T_{0}2_9_1", Field_)].S != string.Empty))
                    {
                        return true;
                    }
                    if ((dm_[string.Format("GHKYJU_T_{0}2_10_1", Field_)].S != "0") && (dm_[string.Format("GHKYJU_T_{0}2_10_1", Field_)].S != string.Empty))
                    {
                        return true;
                    }
                    if ((dm_[string.Format("GHKYJU_T_{0}3_1_1", Field_)].S != "0") && (dm_[string.Format("GHKYJU_T_{0}3_1_1", Field_)].S != string.Empty))
                    {
                        return true;
                    }
                    break;
                case "GHAITO":
                    // Only items 13–16, 18–21, 28 and 29 of the first group are tested. Listed
                    // values break out of the switch to the test below, and every other value
                    // continues to the next i.
                    for (int i = 4; i <= 29; i++)
                    {
                        switch (i)
                        {
                            case 13:
                            case 14:
                            case 15:
                            case 16:
                            case 18:
                            case 19:
                            case 20:
                            case 21:
                            case 28:
                            case 29:
                                break;
                            default:
                                continue;
                        }
                        if ((dm_[string.Format("GHAITO_T_{0}1_1_{1}", Field_, i.ToString())].S != "0") && (dm_[string.Format("GHAITO_T_{0}1_1_{1}", Field_, i.ToString())].S != string.Empty))
                        {
                            return true;
                        }
                    }

                    for (int i = 1; i <= 6; i++)
                    {
                        if ((dm_[string.Format("GHAITO_T_{0}2_1_{1}", Field_, i.ToString())].S != "0") && (dm_[string.Format("GHAITO_T_{0}2_1_{1}", Field_, i.ToString())].S != string.Empty))
                        {
                            return true;
                        }
                    }

                    for (int i = 1; i <= 2; i++)
                    {
                        if ((dm_[string.Format("GHAITO_T_{0}2_2_{1}", Field_, i.ToString())].S != "0") && (dm_[string.Format("GHAITO_T_{0}2_2_{1}", Field_, i.ToString())].S != string.Empty))
                        {
                            return true;
                        }
                    }

                    for (int i = 1; i <= 6; i++)
                    {
                        if ((dm_[string.Format("GHAITO_T_{0}2_3_{1}", Field_, i.ToString())].S != "0") && (dm_[string.Format("GHAITO_T_{0}2_3_{1}", Field_, i.ToString())].S != string.Empty))
                        {
                            return true;
                        }
                    }

                    for (int i = 1; i <= 4; i++)
                    {
                        if ((dm_[string.Format("GHAITO_T_{0}2_4_{1}", Field_, i.ToString())].S != "0") && (dm_[string.Format("GHAITO_T_{0}2_4_{1}", Field_, i.ToString())].S != string.Empty))
                        {
                            return true;
                        }
                    }

                    for (int i = 1; i <= 6; i++)
                    {
                        if ((dm_[string.Format("GHAITO_T_{0}2_5_{1}", Field_, i.ToString())].S != "0") && (dm_[string.Format("GHAITO_T_{0}2_5_{1}", Field_, i.ToString())].S != string.Empty))
                        {
                            return true;
                        }
                    }

                    for (int i = 1; i <= 2; i++)
                    {
                        if ((dm_[string.Format("GHAITO_T_{0}2_6_{1}", Field_, i.ToString())].S != "0") && (dm_[string.Format("GHAITO_T_{0}2_6_{1}", Field_, i.ToString())].S != string.Empty))
                        {
                            return true;
                        }
                    }

                    for (int i = 1; i <= 6; i++)
                    {
                        if ((dm_[string.Format("GHAITO_T_{0}2_7_{1}", Field_, i.ToString())].S != "0") && (dm_[string.Format("GHAITO_T_{0}2_7_{1}", Field_, i.ToString())].S != string.Empty))
                        {
                            return true;
                        }
                    }

                    for (int i = 1; i <= 4; i++)
                    {
                        if ((dm_[string.Format("GHAITO_T_{0}2_8_{1}", Field_, i.ToString())].S != "0") && (dm_[string.Format("GHAITO_T_{0}2_8_{1}", Field_, i.ToString())].S != string.Empty))
                        {
                            return true;
                        }
                    }

                    // Group 3 checks only its row 2. The group-2 rows above hold 6, 2, 6, 4, 6, 2,
                    // 6 and 4 items in row order.
                    if ((dm_[string.Format("GHAITO_T_{0}3_2_1", Field_)].S != "0") && (dm_[string.Format("GHAITO_T_{0}3_2_1", Field_)].S != string.Empty))
                    {
                        return true;
                    }
                    break;
            }

            return false;
        }

        /// <summary>
        /// 社員の氏名を返す
        /// </summary>
        /// <param name="dm_"></param>
        /// <returns></returns>
        public static string SyainName(Lambda.DataManager dm_, int VIEWIDX_)
        {
            //社員番号から氏名を返す
            DataRow[] row_k1 = null;

            try
            {
                // C1 is matched by a filter built from the integer's text, and the first match
                // supplies the name from C14.
                row_k1 = dm_.T.Tables["KSYAIN1"].Select("C1 = " + VIEWIDX_.ToString());
                if (row_k1.Length != 0)
                {
                    // The cast needs C14 to hold a string. A DBNull value throws, and the catch
                    // returns an empty string, as happens when there is no match or the table is
                    // missing.
                    return (String)row_k1[0]["C14"];
                }
            }
            catch
            {
            }
            return string.Empty;
        }

        /// <summary>
        /// 訂正区分
        /// </summary>
        /// <param name="dm_"></param>
        /// <param name="VIEWIDX_"></param>
        /// <returns></returns>
        public static string TeiseiName(Lambda.DataManager dm_, int VIEWIDX_)
        {
            //個別情報から訂正区分を返す
            DataRow[] row_k1 = null;

            try
            {
                // Looks up the KOBETU7 row by VIEWIDX and returns its C1200 text, with the same
                // string-cast and empty-result rules as SyainName.
                row_k1 = dm_.T.Tables["KOBETU7"].Select("VIEWIDX = " + VIEWIDX_.ToString());
                if (row_k1.Length != 0)
                {
                    return (String)row_k1[0]["C1200"];
                }
            }
            catch
            {
            }
            return string.Empty;
        }

        /// <summary>
        /// 氏名のByteを数える
        /// </summary>
        /// <param name="str_"></param>
        /// <returns></returns>
        public static int GetStringByteSize(String str_)
        {
            try
            {
                // Counts bytes in code page 932: ASCII letters take one byte and most full-width
                // characters take two. Null makes GetByteCount throw ArgumentNullException, which
                // the catch turns into 0.
                return System.Text.Encoding.GetEncoding(932).GetByteCount(str_);
            }
            catch (Exception)
            {
            }
            return 0;
        }
        #region 摘要欄出力

        /// <summary>
        /// 摘要欄入力判定
        /// </summary>
        /// <param name="row_"></param>
        /// <param name="ColumnName1_"></param>
        /// <param name="ColumnName2_"></param>
        /// <param name="ColumnName3_"></param>
        /// <param name="ColumnName4_"></param>
        /// <param name="ColumnName5_"></param>
        /// <returns>0:入力なし 2:人数・金額のみ 3:摘要文字のみ 5:両方入力</returns>
        public static int GetTekiyoHyoji(DataRow row_, string ColumnName1_, string ColumnName2_, string ColumnName3_, string ColumnName4_, string ColumnName5_)
        {
            // All five columns are read as trimmed text, so DBNull values and blank strings both
            // count as no input.
            String moji1 = row_[ColumnName1_].ToString().Trim();
            String moji2 = row_[ColumnName2_].ToString().Trim();
            String moji3 = row_[ColumnName3_].ToString().Trim();

            String ninzu = row_[ColumnName4_].ToString().Trim();
            String kazei = row_[ColumnName5_].ToString().Trim();

            //摘要文字のみ入力
            if (!(moji1 == "" && moji2 == "" && moji3 == ""))
            {
                if (ninzu == "" && kazei == "")
                {
                    // Text with no count or amount gives 3, count or amount with no text gives 2,
                    // both give 5, and neither gives 0. For example, moji1 "abc" with ninzu "2"
                    // reaches the third test and gives 5.
                    return 3;
                }
            }

            //人数・金額のみ入力
            if (moji1 == "" && moji2 == "" && moji3 == "")
            {
                if (!(ninzu == "" && kazei == ""))
                {
                    return 2;
                }
            }

            //摘要文字と人数・金額が同時に入力
            if (!(moji1 == "" && moji2 == "" && moji3 == "") && !(ninzu == "" && kazei == ""))
            {
                return 5;
            }

            // Reached only when all three text columns and both number columns are empty.
            return 0;
        }

        /// <summary>
        /// 摘要文字が30文字（60バイト）を超えるかを判定し、フォントサイズを縮小させる
        /// </summary>
        /// <param name="row_"></param>
        /// <param name="outrec_"></param>
        /// <param name="ColumnName1_"></param>
        /// <param name="ColumnName2_"></param>
        /// <param name="ColumnName3_"></param>
        public static void JudgeTekiyoFontSize(DataRow row_, ref Lambda.Print.OutRecClass outrec_, String ColumnName1_, String ColumnName2_, String ColumnName3_)
        {
            int flg = 0;

            // A non-empty 要素１ must hold integer text, because int.Parse throws a FormatException
            // that is not caught here.
            if (outrec_.FieldName.要素１ != "" && outrec_.FieldName.要素１ != null)
            {
                flg = int.Parse(outrec_.FieldName.要素１);
            }

            float fontSize = outrec_.Font.Size;

            // The columns are cast to string, so each must hold text, and a DBNull value throws
            // out of the method. An empty ColumnName3_ counts as 60 bytes, which is not over the
            // limit and so never triggers the shrink by itself.
            int gMoji1Count = GetStringByteSize((String)row_[ColumnName1_]);
            int gMoji2Count = GetStringByteSize((String)row_[ColumnName2_]);
            int gMoji3Count = ColumnName3_ != "" ? GetStringByteSize((String)row_[ColumnName3_]) : 60;

            // Any line over 60 bytes, or 30 two-byte characters, sets the size to 1.45 in the
            // font's own unit. Otherwise the current size is kept.
            if (gMoji1Count > 60 || gMoji2Count > 60 || gMoji3Count > 60)
            {
                fontSize = 1.45f;
            }

            // A new Font is created only when the size differs, copying the family, style, unit,
            // charset and vertical flag, so unchanged records keep their Font object.
            if (fontSize != outrec_.Font.Size)
            {
                outrec_.Font = new Font(outrec_.Font.FontFamily, fontSize,
                                            outrec_.Font.Style, outrec_.Font.Unit,
                                            outrec_.Font.GdiCharSet, outrec_.Font.GdiVerticalFont);
            }
        }
        #endregion

        #region マイナンバー
        /// <summary>
        /// Applies the print setting to outrec_.Text[0]. 0 prints it unchanged, 1 replaces every
        /// ASCII digit with an asterisk, 2 suppresses the record, and any other value leaves the
        /// record untouched.
        /// </summary>
        public static void MaskMynumberPRINT(String id_, ref Lambda.Print.OutRecClass outrec_, int injiSettei_)
        {
            //印字設定
            //１：＊または＊＊で印字
            //２：印字しない
            //それ以外：そのまま印字

            switch (injiSettei_)
            {
                case 0://そのまま印字する
                    return;
                case 1:
                    //＊で印字
                    {
                        String mask;

                        if (outrec_.Font.FontFamily.Name == "OCRB")
                        {
                            mask = "＊";
                            outrec_.Text[0] = outrec_.Text[0].Replace(" ", "　");
                        }
                        else
                        {
                            mask = "*";
                        }

                        // Only the digits 0–9 are matched; hyphens, letters and other characters
                        // stay as they are.
                        outrec_.Text[0] = System.Text.RegularExpressions.Regex.Replace(outrec_.Text[0], "[0-9]", mask);
                    }
                    break;
                case 2:
                    //印字しない
                    outrec_.IsPrint = false;
                    break;
            }
        }

        /// <summary>
        /// Returns the stored number for id_ and sets outrec_.IsPrint. An empty id_ returns an
        /// empty string and leaves IsPrint as it was.
        /// </summary>
        public static String GetMynumber(ref Lambda.Print.OutRecClass outrec_, String id_, Lambda.DataManager dm_)
        {
            String ret = "";
            if (id_ != "")
            {
                // A record whose 個別判定要素 contains クラウド prints only when X_Cloud is 1; any other
                // record prints only when X_Cloud is 0. X_Cloud values other than 0 and 1 suppress
                // both and also skip both lookups below.
                if (outrec_.Jyoken.個別判定要素.IndexOf("クラウド") == -1)
                {
                    outrec_.IsPrint = dm_["X_Cloud"].I == 0 ? true : false;
                }
                else
                {
                    outrec_.IsPrint = dm_["X_Cloud"].I == 1 ? true : false;
                }

                if (dm_["X_Cloud"].I == 0)
                {
                    // Single quotes are doubled so that the id can sit inside the quoted literal
                    // of the DataTable.Select filter. The first matching NUMBER1 row supplies the
                    // result.
                    string escapedId = id_ == null ? null : id_.Replace("'", "''");
                    DataRow[] dt = dm_.CipherD.T.Tables["NUMBER1"].Select("mynumber_id = '" + escapedId + "'");

                    if (dt.Length > 0)
                    {
                        ret = dt[0]["mynumber"].ToString();
                    }
                }
                else if (dm_["X_Cloud"].I == 1)
                {
                    string[] mynumbers;
                    // In cloud mode the value is the first element of the myHash entry for id_, or
                    // an empty string when there is no entry.
                    ret = dm_.myHash.TryGetValue(id_, out mynumbers) ? mynumbers[0] : "";
                }
            }
            return ret;
        }
        #endregion
        #endregion

        #region 定数
        /// <summary>
        /// Sizes shared as static readonly fields, so callers read the values at run time rather
        /// than compiling them in as constants.
        /// </summary>
        public static readonly int GO_LIST_SIZE = 23;
        public static readonly int NOFUCODE_LIST_SIZE = 52;
        public static readonly int JUKYUSYA_LIST_SIZE = 38;
        public static readonly int TEKIYO4_LIST_SIZE = 60;
        public static readonly int FUTSUU_LIST_SIZE = 94;
        public static readonly int SYAIN_SIMEI_SIZE = 132;
        public static readonly int SYAIN_SIMEI_SIZE_MEIRYO = 230;
        public static readonly int JYUKYUSYA_SIMEI_SIZE = 300;
        public static readonly int JYUKYUSYAFUDOUSAN_SIMEI_SIZE = 320;
        public static readonly int SITYOUSON_SIMEI_SIZE = 160;

        /// <summary>
        /// Four fully opaque ARGB colours, alpha 255, kept in a fixed array order.
        /// </summary>
        public static readonly Color[] COLOR_GENHYO = new Color[]
        {
            Color.FromArgb(255, 0, 132, 214),
            Color.FromArgb(255, 0, 128, 0),
            Color.FromArgb(255, 255, 90, 0),
            Color.FromArgb(255, 152, 88, 2)
        };

        /// <summary>
        /// DataManager field keys for print options. SetConfigToUserData writes the ones copied
        /// from HoteiSetting, and SetUserData writes PRINT7, PRINT8 and PRINT20; the numbers in the
        /// names do not follow the key order.
        /// </summary>
        public static readonly string PRINT1 = "PRINT_T_0_UMU";
        public static readonly string PRINT3 = "PRINT_T_0_SEIRINUMBER";
        public static readonly string PRINT4 = "PRINT_T_0_NENBUN";
        public static readonly string PRINT19 = "PRINT_T_0_SOUINAI";
        public static readonly string PRINT25 = "PRINT_T_0_HAIGUSYA_GOUKEISYOTOKU";
        public static readonly string PRINT26 = "PRINT_T_0_SYOTOKU_GOUKEIRAN";
        public static readonly string PRINT27 = "PRINT_T_0_SYAIN_PRINTSORT";
        public static readonly string PRINT23 = "PRINT_T_0_COLOR1_GENHYO";
        public static readonly string PRINT24 = "PRINT_T_0_COLOR2_GENHYO";
        public static readonly string PRINT10 = "PRINT_T_0_UTIWAKE";
        public static readonly string PRINT0 = "PRINT_T_0_GUID";
        public static readonly string PRINT6 = "PRINT_T_0_4MAI";
        public static readonly string PRINT7 = "PRINT_T_0_ZEIRISHI";
        public static readonly string PRINT8 = "PRINT_T_0_ZEIRISHIJIMU";
        public static readonly string PRINT20 = "PRINT_T_0_ZEIRISHITEL";
        public static readonly string PRINT12 = "PRINT_T_0_MASKGENSEN";
        public static readonly string PRINT13 = "PRINT_T_0_MASKFUYOSHIHARAI";
        public static readonly string PRINT14 = "PRINT_T_0_MASKFUYOSHAIN";
        public static readonly string PRINT15 = "PRINT_T_0_HAITOU4INJI";
        public static readonly string PRINT16 = "PRINT_T_0_HAITOU2INJI";
        public static readonly string PRINT17 = "PRINT_T_0_HAITOU1INJI";
        public static readonly string PRINT18 = "PRINT_T_0_MASKHAITOU";
        public static readonly string PRINT21 = "PRINT_T_0_MASKHAITOU_SHIHARAIUKE";
        public static readonly string PRINT22 = "PRINT_T_0_MASKHAITOU_SHIHARAI";
        public static readonly string PRINT28 = "PRINT_T_0_GENGO";
        #endregion
    }
}
