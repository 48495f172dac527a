using System.Windows.Forms;
using System.Data;
using Hand.Fendevio.Hotei30;

namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// フォームメインクラス
    /// </summary>
    public partial class FormMain : Lambda.FormMainBase
    {
        #region XML出力

        #region XML出力処理
        /// <summary>
        /// XML出力処理
        /// </summary>
        /// <param name="id_">一覧表ID</param>
        /// <param name="title_">タイトル</param>
        /// <param name="rangeItems_">指定範囲対象データフラグ</param>
        /// <param name="rowIndex_">処理対象行</param>
        /// <param name="rangeItemsTeisei_">訂正対象フラグ</param>
        private void MakeXMLDataSub_Download(string id_, string title_, bool[] rangeItems_, int rowIndex_, string[] rangeItemsTeisei_)
        {
            // In the Selection menu the method returns before anything is recorded, so neither
            // shared collection is touched.
            if (this.MenuType == Lambda.menuType.Selection) return;

            //マイナンバー履歴データテーブル取得
            DataTable dtMyNumber = _dataManager.LinkD.mynumberT.mynumber;

            // dr is reused for every new history row; ds receives the rows picked in the second
            // switch.
            DataRow dr;
            DataRow[] ds;

            //表１
            //提出者の過去同意情報作成
            //提出者情報で申告書の印字設定が表示しない場合以外は同意情報出力対象とする
            if (id_.Substring(0, 6) != "SHUYOU" || _dataManager[HoteiUtility.PRINT13].I != (int)Lambda.syotikiTblKbn.NotDisp)
            {
                // This block is reached unless the id starts with "SHUYOU" and PRINT13 is NotDisp,
                // so SHUYOU forms record the submitter only when that print setting shows it. The
                // Substring test needs id_ to have at least six characters, or it throws before
                // any entry is made.
                switch (id_)
                {
                    //表１の場合（1人）
                    case "GHOTEI_4":
                    // These one-person forms take the submitter number from KKIHON_T_3_1_4, while
                    // the default branch uses KKIHON_T_3_1_2. In both, the name comes from
                    // X_TYOSYUGIMUSYANM.
                    case "GHOTEI_C4":
                    case "GHKYJU_4":
                    case "GHAITO_94":

                        //提出者名とマイナンバーが共に空の場合は作らない
                        if (_dataManager["X_TYOSYUGIMUSYANM"].S == "" && _dataManager["KKIHON_T_3_1_4"].S == "")
                        {

                        }
                        //それ以外の場合は登録してリストに格納
                        else
                        {
                            // Only mynumber_id_cloud is set on the new table row. The list entry
                            // added next puts the title and name beside the same number, for
                            // example {title_, name, ""} when only the name is filled in.
                            dr = dtMyNumber.NewRow();
                            dr["mynumber_id_cloud"] = _dataManager["KKIHON_T_3_1_4"].S;
                            dtMyNumber.Rows.Add(dr);
                            _dataManager.ListNotExistMynumber.Add(new string[] { title_, _dataManager["X_TYOSYUGIMUSYANM"].S, _dataManager["KKIHON_T_3_1_4"].S });
                        }
                        break;

                    //訂正対象の帳票の場合はここでは作らない
                    case "GENHYO_4":
                    // No submitter entry is made here for correction ids. For GENHYO_4, GENHYO_14,
                    // TAISYK_1 and HOUSYU_1, the Teisei builders called from the second switch add
                    // the submitter from KKIHON_T_3_1_4 themselves. An entry here would record it
                    // a second time.
                    case "GENHYO_14":
                    case "TAISYK_1":
                    case "HOUSYU_1":
                    case "SIYORY_1":
                    case "YZRIUK_1":
                    case "ASSENN_1":
                    case "HIKYJU_1":
                    case "HAITOU_1":
                        break;

                    // Every other id records the submitter from KKIHON_T_3_1_2, including the
                    // normal GENHYO, TAISYK, HOUSYU, SIYORY, YZRIUK, ASSENN, HIKYJU and HAITOU
                    // ids.
                    default:

                        //提出者名とマイナンバーが共に空の場合は作らない
                        if (_dataManager["X_TYOSYUGIMUSYANM"].S == "" && _dataManager["KKIHON_T_3_1_2"].S == "")
                        {

                        }
                        //それ以外の場合は登録してリストに格納
                        else
                        {
                            // This is the same two-step append as the one-person branch, with the
                            // other number key.
                            dr = dtMyNumber.NewRow();
                            dr["mynumber_id_cloud"] = _dataManager["KKIHON_T_3_1_2"].S;
                            dtMyNumber.Rows.Add(dr);
                            _dataManager.ListNotExistMynumber.Add(new string[] { title_, _dataManager["X_TYOSYUGIMUSYANM"].S, _dataManager["KKIHON_T_3_1_2"].S });
                        }
                        break;
                }
            }

            // Chooses the source table and builder for the form id. Most groups have two modes. A
            // non-null rangeItems_ selects rows by their position in display order. A null
            // rangeItems_ processes only the row whose VIEWIDX equals rowIndex_. Ids not listed
            // here add nothing beyond the submitter entry from the first switch.
            switch (id_)
            {
                //表２の場合（特定ページ）
                case "GENHYO_5":
                // These GENHYO ids all read KSYAIN1 rows. They use the normal builder, except for
                // rows flagged for correction in range mode.
                case "GENHYO_5_C":
                case "GENHYO_6":
                case "GENHYO_7":
                case "GENHYO_9":
                case "GENHYO_9_C":

                    //対象行指定の場合
                    if (rangeItems_ != null)
                    {
                        // An empty filter returns every KSYAIN1 row sorted by VIEWIDX, so
                        // rangeItems_[i] and rangeItemsTeisei_[i] refer to the i-th row in display
                        // order. Both arrays need at least as many entries as the table has rows,
                        // or the indexing throws.
                        ds = _dataManager.T.Tables["KSYAIN1"].Select("", "VIEWIDX");
                        for (int i = 0; i < ds.Length; i++)
                        {
                            //処理対象行の場合
                            if (rangeItems_[i])
                            {
                                //ページ訂正対象行の場合
                                if (rangeItemsTeisei_ != null && rangeItemsTeisei_[i] == "無\u3000効")
                                {
                                    MakeXMLDataSub_GENHYO_Teisei(ds[i], id_, title_);
                                }
                                //ページ訂正対象でない行の場合
                                else
                                {
                                    MakeXMLDataSub_GENHYO(ds[i], id_, title_);
                                }
                            }
                        }
                    }
                    //行指定でない場合
                    else
                    {
                        //指定された行のデータを取得
                        ds = _dataManager.T.Tables["KSYAIN1"].Select("VIEWIDX = " + rowIndex_, "VIEWIDX");
                        // The filter above matches VIEWIDX exactly against rowIndex_, and only the
                        // first match is used. If no row matches, nothing is added. Single-row
                        // mode never calls the correction builder for these ids.
                        if (ds.Length > 0)
                        {
                            MakeXMLDataSub_GENHYO(ds[0], id_, title_);
                        }
                    }
                    break;

                //表２訂正の場合（特定ページ）
                case "GENHYO_4":
                    // GENHYO_4 is a correction id with only a single-row mode. The row at
                    // rowIndex_ always goes to the correction builder, and rangeItems_ is not
                    // consulted.
                    ds = _dataManager.T.Tables["KSYAIN1"].Select("VIEWIDX = " + rowIndex_, "VIEWIDX");
                    if (ds.Length > 0)
                    {
                        MakeXMLDataSub_GENHYO_Teisei(ds[0], id_, title_);
                    }
                    break;

                //表２の場合（対象行指定のみ）
                case "GENHYO_10":
                // These ids work only in range mode: when rangeItems_ is null, nothing beyond the
                // submitter entry is recorded. No correction flags are checked, so each selected
                // row uses the normal builder.
                case "GENHYO_10_M":
                case "GENHYO_10_C":
                case "GENHYO_11":
                    if (rangeItems_ != null)
                    {
                        ds = _dataManager.T.Tables["KSYAIN1"].Select("", "VIEWIDX");
                        for (int i = 0; i < ds.Length; i++)
                        {
                            //処理対象行の場合
                            if (rangeItems_[i])
                            {
                                MakeXMLDataSub_GENHYO(ds[i], id_, title_);
                            }
                        }
                    }
                    break;

                //表２訂正の場合（対象行指定のみ）
                case "GENHYO_14":
                    if (rangeItems_ != null)
                    {
                        ds = _dataManager.T.Tables["KSYAIN1"].Select("", "VIEWIDX");
                        for (int i = 0; i < ds.Length; i++)
                        {
                            //処理対象行の場合
                            if (rangeItems_[i])
                            {
                                //ページ訂正対象行の場合
                                if (rangeItemsTeisei_ != null && rangeItemsTeisei_[i] == "無\u3000効")
                                {
                                    MakeXMLDataSub_GENHYO_Teisei(ds[i], id_, title_);
                                }
                            }
                        }
                    }
                    break;

                //表１の場合
                case "SHUYOU":
                // SHUYOU ids have no correction builder, so both modes call MakeXMLDataSub_SHUYOU.
                // That builder can still add nothing, because it returns early when PRINT14 is
                // NotDisp.
                case "SHUYOU_1":
                    if (rangeItems_ != null)
                    {
                        ds = _dataManager.T.Tables["KSYAIN1"].Select("", "VIEWIDX");
                        for (int i = 0; i < ds.Length; i++)
                        {
                            //処理対象行の場合
                            if (rangeItems_[i])
                            {
                                MakeXMLDataSub_SHUYOU(ds[i], id_, title_);
                            }
                        }
                    }
                    else
                    {
                        //指定された行のデータを取得
                        ds = _dataManager.T.Tables["KSYAIN1"].Select("VIEWIDX = " + rowIndex_, "VIEWIDX");
                        if (ds.Length > 0)
                        {
                            MakeXMLDataSub_SHUYOU(ds[0], id_, title_);
                        }
                    }
                    break;

                //表６の場合（特定ページ）
                case "TAISYK_2":
                // TAISYK_2 and TAISYK_3 follow the GENHYO_5 pattern against TAISYK1, using
                // MakeXMLDataSub_TAISYK and its correction variant.
                case "TAISYK_3":

                    //対象行指定の場合
                    if (rangeItems_ != null)
                    {
                        // Here the positions in rangeItems_ and rangeItemsTeisei_ index TAISYK1
                        // rows in VIEWIDX order. For these ids, the arrays must cover this table's
                        // row count rather than KSYAIN1's.
                        ds = _dataManager.T.Tables["TAISYK1"].Select("", "VIEWIDX");
                        for (int i = 0; i < ds.Length; i++)
                        {
                            //処理対象行の場合
                            if (rangeItems_[i])
                            {
                                //訂正対象行の場合
                                if (rangeItemsTeisei_ != null && rangeItemsTeisei_[i] == "無\u3000効")
                                {
                                    MakeXMLDataSub_TAISYK_Teisei(ds[i], id_, title_);
                                }
                                //訂正対象でない行の場合
                                else
                                {
                                    MakeXMLDataSub_TAISYK(ds[i], id_, title_);
                                }
                            }
                        }
                    }
                    //行指定でない場合
                    else
                    {
                        ds = _dataManager.T.Tables["TAISYK1"].Select("VIEWIDX = " + rowIndex_, "VIEWIDX");
                        if (ds.Length > 0)
                        {
                            MakeXMLDataSub_TAISYK(ds[0], id_, title_);
                        }
                    }
                    break;

                //表６訂正の場合（特定ページ）
                case "TAISYK_1":
                    // Like GENHYO_4, TAISYK_1 sends the row at rowIndex_ straight to the
                    // correction builder and ignores rangeItems_.
                    ds = _dataManager.T.Tables["TAISYK1"].Select("VIEWIDX = " + rowIndex_, "VIEWIDX");
                    if (ds.Length > 0)
                    {
                        MakeXMLDataSub_TAISYK_Teisei(ds[0], id_, title_);
                    }
                    break;

                //表７の場合（特定ページ）
                case "HOUSYU":

                    //対象行指定の場合
                    if (rangeItems_ != null)
                    {
                        // HOUSYU uses the same two modes and the same flag rule, against HOUSYU1
                        // rows.
                        ds = _dataManager.T.Tables["HOUSYU1"].Select("", "VIEWIDX");
                        for (int i = 0; i < ds.Length; i++)
                        {
                            //処理対象行の場合
                            if (rangeItems_[i])
                            {
                                //訂正対象行の場合
                                if (rangeItemsTeisei_ != null && rangeItemsTeisei_[i] == "無\u3000効")
                                {
                                    MakeXMLDataSub_HOUSYU_Teisei(ds[i], id_, title_);
                                }
                                //訂正対象でない行の場合
                                else
                                {
                                    MakeXMLDataSub_HOUSYU(ds[i], id_, title_);
                                }
                            }
                        }
                    }
                    //行指定でない場合
                    else
                    {
                        ds = _dataManager.T.Tables["HOUSYU1"].Select("VIEWIDX = " + rowIndex_, "VIEWIDX");
                        if (ds.Length > 0)
                        {
                            MakeXMLDataSub_HOUSYU(ds[0], id_, title_);
                        }
                    }
                    break;

                //表７訂正の場合（特定ページ）
                case "HOUSYU_1":
                    // HOUSYU_1 always uses the correction builder, for the single row at
                    // rowIndex_.
                    ds = _dataManager.T.Tables["HOUSYU1"].Select("VIEWIDX = " + rowIndex_, "VIEWIDX");
                    if (ds.Length > 0)
                    {
                        MakeXMLDataSub_HOUSYU_Teisei(ds[0], id_, title_);
                    }
                    break;

                //表８の場合（特定ページ）
                case "SIYORY":

                    //対象行指定の場合
                    if (rangeItems_ != null)
                    {
                        // SIYORY reads SIYORY1 in VIEWIDX order, with the same selection and flag
                        // rules as the groups above.
                        ds = _dataManager.T.Tables["SIYORY1"].Select("", "VIEWIDX");
                        for (int i = 0; i < ds.Length; i++)
                        {
                            //処理対象行の場合
                            if (rangeItems_[i])
                            {
                                //訂正対象行の場合
                                if (rangeItemsTeisei_ != null && rangeItemsTeisei_[i] == "無\u3000効")
                                {
                                    MakeXMLDataSub_SIYORY_Teisei(ds[i], id_, title_);
                                }
                                //訂正対象でない行の場合
                                else
                                {
                                    MakeXMLDataSub_SIYORY(ds[i], id_, title_);
                                }
                            }
                        }
                    }
                    //行指定でない場合
                    else
                    {
                        ds = _dataManager.T.Tables["SIYORY1"].Select("VIEWIDX = " + rowIndex_, "VIEWIDX");
                        if (ds.Length > 0)
                        {
                            MakeXMLDataSub_SIYORY(ds[0], id_, title_);
                        }
                    }
                    break;

                //表８訂正の場合（特定ページ）
                case "SIYORY_1":
                    // SIYORY_1 handles only the row at rowIndex_, always with the correction
                    // builder.
                    ds = _dataManager.T.Tables["SIYORY1"].Select("VIEWIDX = " + rowIndex_, "VIEWIDX");
                    if (ds.Length > 0)
                    {
                        MakeXMLDataSub_SIYORY_Teisei(ds[0], id_, title_);
                    }
                    break;

                //表９の場合（特定ページ）
                case "YZRIUK":

                    //対象行指定の場合
                    if (rangeItems_ != null)
                    {
                        // YZRIUK reads YZRIUK1 in the same way; a flagged row goes to the
                        // correction builder.
                        ds = _dataManager.T.Tables["YZRIUK1"].Select("", "VIEWIDX");
                        for (int i = 0; i < ds.Length; i++)
                        {
                            //処理対象行の場合
                            if (rangeItems_[i])
                            {
                                //訂正対象行の場合
                                if (rangeItemsTeisei_ != null && rangeItemsTeisei_[i] == "無\u3000効")
                                {
                                    MakeXMLDataSub_YZRIUK_Teisei(ds[i], id_, title_);
                                }
                                //訂正対象でない行の場合
                                else
                                {
                                    MakeXMLDataSub_YZRIUK(ds[i], id_, title_);
                                }
                            }
                        }
                    }
                    //行指定でない場合
                    else
                    {
                        ds = _dataManager.T.Tables["YZRIUK1"].Select("VIEWIDX = " + rowIndex_, "VIEWIDX");
                        if (ds.Length > 0)
                        {
                            MakeXMLDataSub_YZRIUK(ds[0], id_, title_);
                        }
                    }
                    break;

                //表９訂正の場合（特定ページ）
                case "YZRIUK_1":
                    // YZRIUK_1 handles only the row at rowIndex_, always with the correction
                    // builder.
                    ds = _dataManager.T.Tables["YZRIUK1"].Select("VIEWIDX = " + rowIndex_, "VIEWIDX");
                    if (ds.Length > 0)
                    {
                        MakeXMLDataSub_YZRIUK_Teisei(ds[0], id_, title_);
                    }
                    break;

                //表10の場合（特定ページ）
                case "ASSENN":

                    //対象行指定の場合
                    if (rangeItems_ != null)
                    {
                        // ASSENN reads ASSENN1 in the same way; a flagged row goes to the
                        // correction builder.
                        ds = _dataManager.T.Tables["ASSENN1"].Select("", "VIEWIDX");
                        for (int i = 0; i < ds.Length; i++)
                        {
                            //処理対象行の場合
                            if (rangeItems_[i])
                            {
                                //訂正対象行の場合
                                if (rangeItemsTeisei_ != null && rangeItemsTeisei_[i] == "無\u3000効")
                                {
                                    MakeXMLDataSub_ASSENN_Teisei(ds[i], id_, title_);
                                }
                                //訂正対象でない行の場合
                                else
                                {
                                    MakeXMLDataSub_ASSENN(ds[i], id_, title_);
                                }
                            }
                        }
                    }
                    //行指定でない場合
                    else
                    {
                        ds = _dataManager.T.Tables["ASSENN1"].Select("VIEWIDX = " + rowIndex_, "VIEWIDX");
                        if (ds.Length > 0)
                        {
                            MakeXMLDataSub_ASSENN(ds[0], id_, title_);
                        }
                    }
                    break;

                //表10訂正の場合（特定ページ）
                case "ASSENN_1":
                    // ASSENN_1 handles only the row at rowIndex_, always with the correction
                    // builder.
                    ds = _dataManager.T.Tables["ASSENN1"].Select("VIEWIDX = " + rowIndex_, "VIEWIDX");
                    if (ds.Length > 0)
                    {
                        MakeXMLDataSub_ASSENN_Teisei(ds[0], id_, title_);
                    }
                    break;

                //表11の場合（特定ページ）
                case "HIKYJU":

                    //対象行指定の場合
                    if (rangeItems_ != null)
                    {
                        // HIKYJU reads HIKYJU1 in the same way; a flagged row goes to the
                        // correction builder.
                        ds = _dataManager.T.Tables["HIKYJU1"].Select("", "VIEWIDX");
                        for (int i = 0; i < ds.Length; i++)
                        {
                            //処理対象行の場合
                            if (rangeItems_[i])
                            {
                                //訂正対象行の場合
                                if (rangeItemsTeisei_ != null && rangeItemsTeisei_[i] == "無\u3000効")
                                {
                                    MakeXMLDataSub_HIKYJU_Teisei(ds[i], id_, title_);
                                }
                                //訂正対象でない行の場合
                                else
                                {
                                    MakeXMLDataSub_HIKYJU(ds[i], id_, title_);
                                }
                            }
                        }
                    }
                    //行指定でない場合
                    else
                    {
                        ds = _dataManager.T.Tables["HIKYJU1"].Select("VIEWIDX = " + rowIndex_, "VIEWIDX");
                        if (ds.Length > 0)
                        {
                            MakeXMLDataSub_HIKYJU(ds[0], id_, title_);
                        }
                    }
                    break;

                //表11訂正の場合（特定ページ）
                case "HIKYJU_1":
                    // HIKYJU_1 handles only the row at rowIndex_, always with the correction
                    // builder.
                    ds = _dataManager.T.Tables["HIKYJU1"].Select("VIEWIDX = " + rowIndex_, "VIEWIDX");
                    if (ds.Length > 0)
                    {
                        MakeXMLDataSub_HIKYJU_Teisei(ds[0], id_, title_);
                    }
                    break;

                //表12の場合（特定ページ）
                case "HAITOU_3":

                    //対象行指定の場合
                    if (rangeItems_ != null)
                    {
                        // In this group the normal id is HAITOU_3 and the correction id is
                        // HAITOU_2. Both read HAITOU1 rows.
                        ds = _dataManager.T.Tables["HAITOU1"].Select("", "VIEWIDX");
                        for (int i = 0; i < ds.Length; i++)
                        {
                            //処理対象行の場合
                            if (rangeItems_[i])
                            {
                                //訂正対象行の場合
                                if (rangeItemsTeisei_ != null && rangeItemsTeisei_[i] == "無\u3000効")
                                {
                                    MakeXMLDataSub_HAITOU_Teisei(ds[i], id_, title_);
                                }
                                //訂正対象でない行の場合
                                else
                                {
                                    MakeXMLDataSub_HAITOU(ds[i], id_, title_);
                                }
                            }
                        }
                    }
                    //行指定でない場合
                    else
                    {
                        ds = _dataManager.T.Tables["HAITOU1"].Select("VIEWIDX = " + rowIndex_, "VIEWIDX");
                        if (ds.Length > 0)
                        {
                            MakeXMLDataSub_HAITOU(ds[0], id_, title_);
                        }
                    }
                    break;

                //表12訂正の場合（特定ページ）
                case "HAITOU_2":
                    // HAITOU_2 handles only the row at rowIndex_, always with the correction
                    // builder.
                    ds = _dataManager.T.Tables["HAITOU1"].Select("VIEWIDX = " + rowIndex_, "VIEWIDX");
                    if (ds.Length > 0)
                    {
                        MakeXMLDataSub_HAITOU_Teisei(ds[0], id_, title_);
                    }
                    break;

            }
        }
        #endregion

        #region 表２（通常）
        /// <summary>
        /// XML出力処理
        /// </summary>
        /// <param name="row_">処理対象行</param>
        /// <param name="id_">一覧表ID</param>
        /// <param name="title_">タイトル</param>
        private void MakeXMLDataSub_GENHYO(DataRow row_, string id_, string title_)
        {
            //マイナンバー履歴データテーブル取得
            DataTable dtMyNumber = _dataManager.LinkD.mynumberT.mynumber;

            // Builder for the normal GENHYO forms. It records the person on the KSYAIN1 row, then
            // checks up to 21 further pairs in the matching KOBETU6 row: 11 always, and 10 more
            // for every id except GENHYO_6 and GENHYO_7.
            DataRow dr;
            DataRow[] ds;

            //P1
            //個別ページ(K06)抽出
            //被提出者の過去同意情報作成
            if (row_["C14"].ToString() != "" || row_["C35"].ToString() != "")
            {
                // The person pair is C14 (name) and C35 (number) of the KSYAIN1 row. It is
                // recorded when either value is non-empty.
                dr = dtMyNumber.NewRow();
                dr["mynumber_id_cloud"] = row_["C35"].ToString();
                dtMyNumber.Rows.Add(dr);
                _dataManager.ListNotExistMynumber.Add(new string[] { title_, row_["C14"].ToString(), row_["C35"].ToString() });
            }

            //個別ページ（6）
            ds = _dataManager.T.Tables["KOBETU6"].Select("VIEWIDX = " + row_["C1"]);
            // The KOBETU6 lookup above matches VIEWIDX against this row's C1 value, without
            // sorting. If no KOBETU6 row matches, the person entry is the only one made.
            if (ds.Length > 0)
            {
                // Only the first match is read; any further KOBETU6 rows with the same VIEWIDX are
                // ignored.
                DataRow kobetuRow = ds[0];
                //P2：給与支払者情報
                //給与支払者情報（１人目）のマイナンバー履歴を作る
                if (kobetuRow["C1194"].ToString() != "" || kobetuRow["C1269"].ToString() != "")
                {
                    // The first payer pairs name C1194 with number C1269.
                    dr = dtMyNumber.NewRow();
                    dr["mynumber_id_cloud"] = kobetuRow["C1269"].ToString();
                    dtMyNumber.Rows.Add(dr);
                    _dataManager.ListNotExistMynumber.Add(new string[] { title_, kobetuRow["C1194"].ToString(), kobetuRow["C1269"].ToString() });
                }

                //給与支払者情報（２～５人目）のマイナンバー履歴を作る
                for (int i = 0; i < 4; i++)
                {
                    // Name columns are four apart and number columns one apart. i = 0..3 gives
                    // C1198/C1270, C1202/C1271, C1206/C1272 and C1210/C1273.
                    if (kobetuRow["C" + (i * 4 + 1198)].ToString() != "" || kobetuRow["C" + (i + 1270)].ToString() != "")
                    {
                        dr = dtMyNumber.NewRow();
                        dr["mynumber_id_cloud"] = kobetuRow["C" + (i + 1270)].ToString();
                        dtMyNumber.Rows.Add(dr);
                        _dataManager.ListNotExistMynumber.Add(new string[] { title_, kobetuRow["C" + (i * 4 + 1198)].ToString(), kobetuRow["C" + (i + 1270)].ToString() });
                    }
                }

                //給与支払者情報（６～１１人目）のマイナンバー履歴を作る
                for (int i = 0; i < 6; i++)
                {
                    // Both columns step by one here, with the name column first in the test. i =
                    // 0..5 pairs C1291..C1296 with C1278..C1283; for example, i = 2 reads C1293
                    // and C1280.
                    if (kobetuRow["C" + (i + 1291)].ToString() != "" || kobetuRow["C" + (i + 1278)].ToString() != "")
                    {
                        dr = dtMyNumber.NewRow();
                        dr["mynumber_id_cloud"] = kobetuRow["C" + (i + 1278)].ToString();
                        dtMyNumber.Rows.Add(dr);
                        _dataManager.ListNotExistMynumber.Add(new string[] { title_, kobetuRow["C" + (i + 1291)].ToString(), kobetuRow["C" + (i + 1278)].ToString() });
                    }
                }

                //表25・表26のとき
                if (id_ != "GENHYO_6" && id_ != "GENHYO_7")
                {
                    //P3：年少扶養親族等に関する事項
                    //年少扶養親族等に関する事項（１～４人目）のマイナンバー履歴を作る
                    for (int i = 0; i < 4; i++)
                    {
                        // This block runs for every id except GENHYO_6 and GENHYO_7. The pairs are
                        // C1214/C1274, C1218/C1275, C1222/C1276 and C1226/C1277 for i = 0..3.
                        if (kobetuRow["C" + (i * 4 + 1214)].ToString() != "" || kobetuRow["C" + (i + 1274)].ToString() != "")
                        {
                            dr = dtMyNumber.NewRow();
                            dr["mynumber_id_cloud"] = kobetuRow["C" + (i + 1274)].ToString();
                            dtMyNumber.Rows.Add(dr);
                            _dataManager.ListNotExistMynumber.Add(new string[] { title_, kobetuRow["C" + (i * 4 + 1214)].ToString(), kobetuRow["C" + (i + 1274)].ToString() });
                        }
                    }

                    //年少扶養親族等に関する事項（５～１０人目）のマイナンバー履歴を作る
                    for (int i = 0; i < 6; i++)
                    {
                        // i = 0..5 pairs name C1297..C1302 with number C1284..C1289; for example,
                        // i = 5 reads C1302 and C1289.
                        if (kobetuRow["C" + (i + 1297)].ToString() != "" || kobetuRow["C" + (i + 1284)].ToString() != "")
                        {
                            dr = dtMyNumber.NewRow();
                            dr["mynumber_id_cloud"] = kobetuRow["C" + (i + 1284)].ToString();
                            dtMyNumber.Rows.Add(dr);
                            _dataManager.ListNotExistMynumber.Add(new string[] { title_, kobetuRow["C" + (i + 1297)].ToString(), kobetuRow["C" + (i + 1284)].ToString() });
                        }
                    }
                }
            }
        }
        #endregion

        #region 表２（訂正）
        /// <summary>
        /// XML出力処理
        /// </summary>
        /// <param name="row_">処理対象行</param>
        /// <param name="id_">一覧表ID</param>
        /// <param name="title_">タイトル</param>
        private void MakeXMLDataSub_GENHYO_Teisei(DataRow row_, string id_, string title_)
        {
            //マイナンバー履歴データテーブル取得
            DataTable dtMyNumber = _dataManager.LinkD.mynumberT.mynumber;

            // Correction builder for GENHYO. Unlike the normal builder, it records the submitter
            // itself and takes no person pair from the KSYAIN1 row. All further pairs come from
            // KOBETU7.
            DataRow dr;
            DataRow[] ds;

            //P1
            //個別ページ(K07)抽出
            //提出者の過去同意情報作成

            //提出者名とマイナンバーが共に空の場合は作らない
            if (_dataManager["X_TYOSYUGIMUSYANM"].S == "" && _dataManager["KKIHON_T_3_1_4"].S == "")
            {

            }
            //それ以外の場合は登録してリストに格納
            else
            {
                // This submitter entry is added on every call. In range mode, several flagged rows
                // therefore record it once per row.
                dr = dtMyNumber.NewRow();
                dr["mynumber_id_cloud"] = _dataManager["KKIHON_T_3_1_4"].S;
                dtMyNumber.Rows.Add(dr);
                _dataManager.ListNotExistMynumber.Add(new string[] { title_, _dataManager["X_TYOSYUGIMUSYANM"].S, _dataManager["KKIHON_T_3_1_4"].S });
            }

            //被提出者の過去同意情報作成
            ds = _dataManager.T.Tables["KOBETU7"].Select("VIEWIDX = " + row_["C1"]);
            // The KOBETU7 row is matched on VIEWIDX equal to row_["C1"]. When none matches, the
            // submitter entry above is the only one made.
            if (ds.Length > 0)
            {
                // As in the normal builder, only the first KOBETU7 match is used.
                DataRow kobetuRow = ds[0];

                //給与所得者の扶養控除等（異動）申告書
                if (kobetuRow["C1297"].ToString() != "" || kobetuRow["C1418"].ToString() != "")
                {
                    // Pairs name C1297 with number C1418.
                    dr = dtMyNumber.NewRow();
                    dr["mynumber_id_cloud"] = kobetuRow["C1418"].ToString();
                    dtMyNumber.Rows.Add(dr);
                    _dataManager.ListNotExistMynumber.Add(new string[] { title_, kobetuRow["C1297"].ToString(), kobetuRow["C1418"].ToString() });
                }

                //（２）従たる給与の扶養控除等の申告
                if (kobetuRow["C1344"].ToString() != "" || kobetuRow["C1419"].ToString() != "")
                {
                    // Pairs name C1344 with number C1419.
                    dr = dtMyNumber.NewRow();
                    dr["mynumber_id_cloud"] = kobetuRow["C1419"].ToString();
                    dtMyNumber.Rows.Add(dr);
                    _dataManager.ListNotExistMynumber.Add(new string[] { title_, kobetuRow["C1344"].ToString(), kobetuRow["C1419"].ToString() });
                }

                //（３）従たる給与以外の給与等に係る支払者
                for (int i = 0; i < 4; i++)
                {
                    // Names are four columns apart: i = 0..3 pairs C1348, C1352, C1356 and C1360
                    // with numbers C1420..C1423.
                    if (kobetuRow["C" + (i * 4 + 1348)].ToString() != "" || kobetuRow["C" + (i + 1420)].ToString() != "")
                    {
                        dr = dtMyNumber.NewRow();
                        dr["mynumber_id_cloud"] = kobetuRow["C" + (i + 1420)].ToString();
                        dtMyNumber.Rows.Add(dr);
                        _dataManager.ListNotExistMynumber.Add(new string[] { title_, kobetuRow["C" + (i * 4 + 1348)].ToString(), kobetuRow["C" + (i + 1420)].ToString() });
                    }
                }

                //（４）指定配偶者等で配偶者特別控除の適用を受けている方の合計所得金額等
                for (int i = 0; i < 6; i++)
                {
                    // i = 0..5 pairs names C1442..C1447 with numbers C1428..C1433; for example, i
                    // = 1 reads C1443 and C1429.
                    if (kobetuRow["C" + (i + 1442)].ToString() != "" || kobetuRow["C" + (i + 1428)].ToString() != "")
                    {
                        dr = dtMyNumber.NewRow();
                        dr["mynumber_id_cloud"] = kobetuRow["C" + (i + 1428)].ToString();
                        dtMyNumber.Rows.Add(dr);
                        _dataManager.ListNotExistMynumber.Add(new string[] { title_, kobetuRow["C" + (i + 1442)].ToString(), kobetuRow["C" + (i + 1428)].ToString() });
                    }
                }

                //表27以外
                if (id_ != "GENHYO_6" && id_ != "GENHYO_7" && id_ != "GENHYO_4")
                {
                    //（５）年少扶養親族
                    for (int i = 0; i < 4; i++)
                    {
                        // This block is skipped for GENHYO_6, GENHYO_7 and GENHYO_4, so it runs
                        // for the other callers such as GENHYO_14 and GENHYO_5. i = 0..3 pairs
                        // names C1364, C1368, C1372 and C1376 with numbers C1424..C1427.
                        if (kobetuRow["C" + (i * 4 + 1364)].ToString() != "" || kobetuRow["C" + (i + 1424)].ToString() != "")
                        {
                            dr = dtMyNumber.NewRow();
                            dr["mynumber_id_cloud"] = kobetuRow["C" + (i + 1424)].ToString();
                            dtMyNumber.Rows.Add(dr);
                            _dataManager.ListNotExistMynumber.Add(new string[] { title_, kobetuRow["C" + (i * 4 + 1364)].ToString(), kobetuRow["C" + (i + 1424)].ToString() });
                        }
                    }

                    //（１５）変更後の扶養親族等に関する事項
                    for (int i = 0; i < 6; i++)
                    {
                        // i = 0..5 pairs names C1448..C1453 with numbers C1434..C1439; for
                        // example, i = 3 reads C1451 and C1437.
                        if (kobetuRow["C" + (i + 1448)].ToString() != "" || kobetuRow["C" + (i + 1434)].ToString() != "")
                        {
                            dr = dtMyNumber.NewRow();
                            dr["mynumber_id_cloud"] = kobetuRow["C" + (i + 1434)].ToString();
                            dtMyNumber.Rows.Add(dr);
                            _dataManager.ListNotExistMynumber.Add(new string[] { title_, kobetuRow["C" + (i + 1448)].ToString(), kobetuRow["C" + (i + 1434)].ToString() });
                        }
                    }
                }
            }
        }
        #endregion

        #region 表１
        /// <summary>
        /// XML出力処理
        /// </summary>
        /// <param name="row_">処理対象行</param>
        /// <param name="id_">一覧表ID</param>
        /// <param name="title_">タイトル</param>
        private void MakeXMLDataSub_SHUYOU(DataRow row_, string id_, string title_)
        {
            //選択がない場合は計算しない
            if (_dataManager[HoteiUtility.PRINT14].I == (int)Lambda.syotikiTblKbn.NotDisp) return;

            //マイナンバー履歴データテーブル取得
            DataTable dtMyNumber = _dataManager.LinkD.mynumberT.mynumber;

            // When PRINT14 is NotDisp, the early return leaves both collections untouched. This
            // check is separate from the PRINT13 check that controls the submitter entry.
            // Otherwise the builder records the person from C14/C35, then up to 11 pairs from
            // KOBETU2.
            DataRow dr;
            DataRow[] ds;

            //Q1
            //個別ページ(K2)抽出
            //被提出者の過去同意情報作成
            if (row_["C14"].ToString() != "" || row_["C35"].ToString() != "")
            {
                dr = dtMyNumber.NewRow();
                dr["mynumber_id_cloud"] = row_["C35"].ToString();
                dtMyNumber.Rows.Add(dr);
                _dataManager.ListNotExistMynumber.Add(new string[] { title_, row_["C14"].ToString(), row_["C35"].ToString() });
            }

            // The KOBETU2 row is matched on VIEWIDX equal to row_["C1"]; with no match, only the
            // person entry is made.
            ds = _dataManager.T.Tables["KOBETU2"].Select("VIEWIDX = " + row_["C1"]);
            if (ds.Length > 0)
            {
                // Only the first KOBETU2 match is read.
                DataRow kobetuRow = ds[0];

                // Pairs name C421 with number C1505.
                if (kobetuRow["C421"].ToString() != "" || kobetuRow["C1505"].ToString() != "")
                {
                    dr = dtMyNumber.NewRow();
                    dr["mynumber_id_cloud"] = kobetuRow["C1505"].ToString();
                    dtMyNumber.Rows.Add(dr);
                    _dataManager.ListNotExistMynumber.Add(new string[] { title_, kobetuRow["C421"].ToString(), kobetuRow["C1505"].ToString() });
                }

                //給与所得者の特定增改築資金借入金等の住宅取得等資金に係る控除を受けられる方のマイナンバー
                for (int i = 0; i < 10; i++)
                {
                    // Both columns step by 20. i = 0..9 gives C441/C1524, C461/C1544, and so on up
                    // to C621/C1704; for example, i = 4 reads C521 and C1604.
                    if (kobetuRow["C" + (i * 20 + 441)].ToString() != "" || kobetuRow["C" + (i * 20 + 1524)].ToString() != "")
                    {
                        dr = dtMyNumber.NewRow();
                        dr["mynumber_id_cloud"] = kobetuRow["C" + (i * 20 + 1524)].ToString();
                        dtMyNumber.Rows.Add(dr);
                        _dataManager.ListNotExistMynumber.Add(new string[] { title_, kobetuRow["C" + (i * 20 + 441)].ToString(), kobetuRow["C" + (i * 20 + 1524)].ToString() });
                    }
                }
            }
        }
        #endregion

        #region 表６
        /// <summary>
        /// XML出力処理
        /// </summary>
        /// <param name="row_">処理対象行</param>
        /// <param name="id_">一覧表ID</param>
        /// <param name="title_">タイトル</param>
        private void MakeXMLDataSub_TAISYK(DataRow row_, string id_, string title_)
        {
            //マイナンバー履歴データテーブル取得
            DataTable dtMyNumber = _dataManager.LinkD.mynumberT.mynumber;

            //退職所得の受給に関する申告書
            if (row_["C19"].ToString() != "" || row_["C103"].ToString() != "")
            {
                //マイナンバー履歴を作る
                DataRow dr = dtMyNumber.NewRow();
                // The pair comes straight from the TAISYK1 row, name C19 with number C103, with no
                // further table lookup. A row with both empty adds nothing.
                dr["mynumber_id_cloud"] = row_["C103"].ToString();
                dtMyNumber.Rows.Add(dr);
                _dataManager.ListNotExistMynumber.Add(new string[] { title_, row_["C19"].ToString(), row_["C103"].ToString() });
            }
        }
        #endregion

        #region 表６訂正
        /// <summary>
        /// XML出力処理
        /// </summary>
        /// <param name="row_">処理対象行</param>
        /// <param name="id_">一覧表ID</param>
        /// <param name="title_">タイトル</param>
        private void MakeXMLDataSub_TAISYK_Teisei(DataRow row_, string id_, string title_)
        {
            //マイナンバー履歴データテーブル取得
            DataTable dtMyNumber = _dataManager.LinkD.mynumberT.mynumber;

            //提出者の過去同意情報作成
            DataRow dr;

            //提出者名とマイナンバーが共に空の場合は作らない
            if (_dataManager["X_TYOSYUGIMUSYANM"].S == "" && _dataManager["KKIHON_T_3_1_4"].S == "")
            {

            }
            //それ以外の場合は登録してリストに格納
            else
            {
                // Like the GENHYO correction builder, this adds the submitter from KKIHON_T_3_1_4
                // on each call, before the row's own pair.
                dr = dtMyNumber.NewRow();
                dr["mynumber_id_cloud"] = _dataManager["KKIHON_T_3_1_4"].S;
                dtMyNumber.Rows.Add(dr);
                _dataManager.ListNotExistMynumber.Add(new string[] { title_, _dataManager["X_TYOSYUGIMUSYANM"].S, _dataManager["KKIHON_T_3_1_4"].S });
            }

            //退職所得の受給に関する申告書（訂正後）
            if (row_["C119"].ToString() != "" || row_["C182"].ToString() != "")
            {
                // The corrected values sit in other columns of the same TAISYK1 row: name C119
                // with number C182.
                dr = dtMyNumber.NewRow();
                dr["mynumber_id_cloud"] = row_["C182"].ToString();
                dtMyNumber.Rows.Add(dr);
                _dataManager.ListNotExistMynumber.Add(new string[] { title_, row_["C119"].ToString(), row_["C182"].ToString() });
            }
        }
        #endregion

        #region 表７
        /// <summary>
        /// XML出力処理
        /// </summary>
        /// <param name="row_">処理対象行</param>
        /// <param name="id_">一覧表ID</param>
        /// <param name="title_">タイトル</param>
        private void MakeXMLDataSub_HOUSYU(DataRow row_, string id_, string title_)
        {
            //マイナンバー履歴データテーブル取得
            DataTable dtMyNumber = _dataManager.LinkD.mynumberT.mynumber;

            //支払を受ける者
            if (row_["C15"].ToString() != "" || row_["C175"].ToString() != "")
            {
                //マイナンバー履歴を作る
                DataRow dr = dtMyNumber.NewRow();
                // The pair comes straight from the HOUSYU1 row: name C15 with number C175. Nothing
                // is added when both are empty.
                dr["mynumber_id_cloud"] = row_["C175"].ToString();
                dtMyNumber.Rows.Add(dr);
                _dataManager.ListNotExistMynumber.Add(new string[] { title_, row_["C15"].ToString(), row_["C175"].ToString() });
            }
        }
        #endregion

        #region 表７訂正
        /// <summary>
        /// XML出力処理
        /// </summary>
        /// <param name="row_">処理対象行</param>
        /// <param name="id_">一覧表ID</param>
        /// <param name="title_">タイトル</param>
        private void MakeXMLDataSub_HOUSYU_Teisei(DataRow row_, string id_, string title_)
        {
            //マイナンバー履歴データテーブル取得
            DataTable dtMyNumber = _dataManager.LinkD.mynumberT.mynumber;

            //提出者の過去同意情報作成
            DataRow dr;

            //提出者名とマイナンバーが共に空の場合は作らない
            if (_dataManager["X_TYOSYUGIMUSYANM"].S == "" && _dataManager["KKIHON_T_3_1_4"].S == "")
            {

            }
            //それ以外の場合は登録してリストに格納
            else
            {
                // The submitter entry is added once per call, as in the other correction builders.
                dr = dtMyNumber.NewRow();
                dr["mynumber_id_cloud"] = _dataManager["KKIHON_T_3_1_4"].S;
                dtMyNumber.Rows.Add(dr);
                _dataManager.ListNotExistMynumber.Add(new string[] { title_, _dataManager["X_TYOSYUGIMUSYANM"].S, _dataManager["KKIHON_T_3_1_4"].S });
            }

            //支払を受ける者（訂正後）
            if (row_["C205"].ToString() != "" || row_["C274"].ToString() != "")
            {
                // The corrected pair sits in the same HOUSYU1 row: name C205 with number C274.
                dr = dtMyNumber.NewRow();
                dr["mynumber_id_cloud"] = row_["C274"].ToString();
                dtMyNumber.Rows.Add(dr);
                _dataManager.ListNotExistMynumber.Add(new string[] { title_, row_["C205"].ToString(), row_["C274"].ToString() });
            }
        }
        #endregion

        #endregion
    }
}
