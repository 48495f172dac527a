/*
 * Handles main-window events and helper checks for the legal-report screens, and collects one My
 * Number history row per person for XML output. When an MDI child becomes active, the form brings
 * its name-list pane into line with the saved setting, redraws it and refreshes the menu states.
 * Screen names are read as a report ID before the first underscore, and that ID drives both the
 * name-list check and the print-setting ID. Each per-table XML routine passes a name column and an
 * ID column from a data row to MakeXMLDataSubRow. The correction variants first add the submitter
 * and then read the previous-submission columns. MakeXMLDataSubRow adds to the mynumber table and
 * to ListNotExistMynumber together, so both grow in the same order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// フォームメインクラス
    /// </summary>
    public partial class FormMain : FormMainBase
    {
        #region フォームイベント

        /// <summary>
        /// フォーム表示時処理
        /// </summary>
        private void FormMain_Shown(object sender, EventArgs e)
        {
            // 起動確認が通らなかったときは基底が閉じる
            if (_isStartCheckOK == false)
            {
                // Returning here skips Activate, so a form that failed its start check is not
                // brought to the front.
                return;
            }

            // スプラッシュは別プロセスなので、表示されたメイン画面を前に出す
            this.Activate();
        }

        /// <summary>
        /// 子フォームのアクティブ切替時処理
        /// </summary>
        private void FormMain_MdiChildActivate(object sender, EventArgs e)
        {
            // 氏名一覧の表示は開いた画面にも設定に合わせて反映する
            // （設定と同じときは分割位置をそのままにする）
            FormMDIBaseHotei child = this.ActiveMdiChild as FormMDIBaseHotei;
            // The setting is read again on every activation, so a change made while another screen
            // was active takes effect on the next screen brought to the front.
            bool isSimeiItiran = configManager.Setting.HoteiSetting.IsSimeiItiran;
            // ActiveMdiChild is null when no child is active, and the "as" cast gives null for
            // other form types, so both checks guard on null; screens whose report ID is not
            // listed in IsSimeiItiranSettei keep their own pane state.
            if (child != null && IsSimeiItiranSettei(child.Name) && child.IsSelectDataVisible != isSimeiItiran)
            {
                child.IsSelectDataVisible = isSimeiItiran;
            }

            // 開いていた画面に切り替えたときは、ほかの画面で変えたデータで描き直す（切り替え時に再描画する）
            if (child != null && child.Created) child.ReDraw();

            // 印刷プレビュー・印字設定はアクティブな子フォームで使用可否が変わる
            MenuEnableSet();
        }

        #endregion

        #region 画面表示

        /// <summary>
        /// 基本情報の画面を表示します
        /// </summary>
        private void ShowKihonJohoTable()
        {
            MDIFormShow("KKIHON", "KIHON", "基本情報");
        }

        /// <summary>
        /// 氏名一覧（左側のデータ一覧）を持つ画面か
        /// </summary>
        /// <param name="name_">子フォーム名（帳票ID_区分）</param>
        /// <returns>データ一覧を持つ画面のときは true</returns>
        private bool IsSimeiItiranSettei(string name_)
        {
            // Only the text before the first underscore is compared. For example, "KOBETU_2" gives
            // "KOBETU" and returns true, while "KKIHON" has no underscore, is compared whole and
            // returns false.
            switch (name_.Split('_')[0])
            {
                case "KSITYO":
                case "KSYAIN":
                case "KJUKYU":
                case "KFUDOU":
                case "KOBETU":
                case "TAISYK":
                case "GOTRAN":
                case "HOUSYU":
                case "SIYORY":
                case "YZRIUK":
                case "ASSENN":
                case "HIKYJU":
                case "HAITOU":
                case "SOKATU":
                case "NIPPAN":
                case "NNOTOK":
                case "NHOSYU":
                    // Every listed ID shares this result, and the match is exact and
                    // case-sensitive.
                    return true;
            }
            return false;
        }

        /// <summary>
        /// 印字設定画面に渡す帳票ID
        /// </summary>
        /// <param name="name_">子フォーム名（帳票ID_区分）</param>
        /// <returns>帳票ID（子フォーム名の先頭）</returns>
        private string GetPrintSettingID(string name_)
        {
            // This uses the same split as IsSimeiItiranSettei, so a name such as "HOUSYU_1" yields
            // "HOUSYU", and a name without an underscore is returned unchanged.
            return name_.Split('_')[0];
        }

        /// <summary>
        /// 訂正分の画面で、項番が今回提出分のタブの項目か
        /// </summary>
        /// <param name="ID_">帳票ID</param>
        /// <param name="idx_">項番（"C" を除いた番号。明細以外は 0）</param>
        /// <returns>今回提出分の項目のときは true、前回提出分の項目のときは false</returns>
        private bool Is今回提出分(string ID_, int idx_)
        {
            // 前回提出分の項目は C111 以降（報酬料金等は C201 以降）
            if (ID_ == "HOUSYU")
            {
                // HOUSYU uses a higher boundary: item 150 gives true (current tab) and item 201
                // gives false.
                return idx_ < 200;
            }
            // This boundary applies to every other report ID. For example, item 25 gives true and
            // item 115 gives false; non-detail items passed as 0 always count as current.
            return idx_ < 110;
        }

        #endregion

        #region コールバック

        /// <summary>
        /// リスト編集で削除できない項目を返します
        /// 法定調書の選択リストには削除を制限する項目はありません
        /// </summary>
        /// <param name="D">データマネージャ</param>
        /// <param name="listName_">リスト名</param>
        /// <returns>削除できない項目</returns>
        private List<string> NotDeleteListItems(DataManager D, string listName_)
        {
            // A new empty list is returned on every call, whatever the data manager or list name,
            // so no list item is protected from deletion.
            return new List<string>();
        }

        /// <summary>
        /// 税理士基本情報一括変更のデータ一覧の列設定
        /// </summary>
        /// <param name="list_">データ一覧</param>
        private void formZeirishiIkkatu_DataListColumnSet(UserControlDataList list_)
        {
            // 一括変更では変更するデータをチェックで選ぶ
            HoteiUtility.SetHoteiDataList(list_, true);
        }

        #endregion

        #region XML出力

        #region 表８
        /// <summary>
        /// XML出力処理
        /// </summary>
        /// <param name="row_">処理対象行</param>
        /// <param name="id_">一覧表ID</param>
        /// <param name="title_">タイトル</param>
        private void MakeXMLDataSub_SIYORY(DataRow row_, string id_, string title_)
        {
            //支払を受ける者
            MakeXMLDataSubRow(title_, row_["C15"].ToString(), row_["C90"].ToString());

            //あっせんをした者
            MakeXMLDataSubRow(title_, row_["C82"].ToString(), row_["C92"].ToString());
        }
        #endregion

        #region 表８訂正
        /// <summary>
        /// XML出力処理
        /// </summary>
        /// <param name="row_">処理対象行</param>
        /// <param name="id_">一覧表ID</param>
        /// <param name="title_">タイトル</param>
        private void MakeXMLDataSub_SIYORY_Teisei(DataRow row_, string id_, string title_)
        {
            //提出者
            MakeXMLDataSubTeisyutusya(title_);

            //支払を受ける者（前回提出分）
            MakeXMLDataSubRow(title_, row_["C115"].ToString(), row_["C189"].ToString());

            //あっせんをした者（前回提出分）
            MakeXMLDataSubRow(title_, row_["C182"].ToString(), row_["C191"].ToString());
        }
        #endregion

        #region 表９
        /// <summary>
        /// XML出力処理
        /// </summary>
        /// <param name="row_">処理対象行</param>
        /// <param name="id_">一覧表ID</param>
        /// <param name="title_">タイトル</param>
        private void MakeXMLDataSub_YZRIUK(DataRow row_, string id_, string title_)
        {
            //支払を受ける者
            MakeXMLDataSubRow(title_, row_["C15"].ToString(), row_["C100"].ToString());

            //あっせんをした者
            MakeXMLDataSubRow(title_, row_["C92"].ToString(), row_["C102"].ToString());
        }
        #endregion

        #region 表９訂正
        /// <summary>
        /// XML出力処理
        /// </summary>
        /// <param name="row_">処理対象行</param>
        /// <param name="id_">一覧表ID</param>
        /// <param name="title_">タイトル</param>
        private void MakeXMLDataSub_YZRIUK_Teisei(DataRow row_, string id_, string title_)
        {
            //提出者
            MakeXMLDataSubTeisyutusya(title_);

            //支払を受ける者（前回提出分）
            MakeXMLDataSubRow(title_, row_["C115"].ToString(), row_["C199"].ToString());

            //あっせんをした者（前回提出分）
            MakeXMLDataSubRow(title_, row_["C192"].ToString(), row_["C201"].ToString());
        }
        #endregion

        #region 表10
        /// <summary>
        /// XML出力処理
        /// </summary>
        /// <param name="row_">処理対象行</param>
        /// <param name="id_">一覧表ID</param>
        /// <param name="title_">タイトル</param>
        private void MakeXMLDataSub_ASSENN(DataRow row_, string id_, string title_)
        {
            //支払を受ける者
            MakeXMLDataSubRow(title_, row_["C15"].ToString(), row_["C63"].ToString());
        }
        #endregion

        #region 表10訂正
        /// <summary>
        /// XML出力処理
        /// </summary>
        /// <param name="row_">処理対象行</param>
        /// <param name="id_">一覧表ID</param>
        /// <param name="title_">タイトル</param>
        private void MakeXMLDataSub_ASSENN_Teisei(DataRow row_, string id_, string title_)
        {
            //提出者
            MakeXMLDataSubTeisyutusya(title_);

            //支払を受ける者（前回提出分）
            MakeXMLDataSubRow(title_, row_["C115"].ToString(), row_["C162"].ToString());
        }
        #endregion

        #region 表11
        /// <summary>
        /// XML出力処理
        /// </summary>
        /// <param name="row_">処理対象行</param>
        /// <param name="id_">一覧表ID</param>
        /// <param name="title_">タイトル</param>
        private void MakeXMLDataSub_HIKYJU(DataRow row_, string id_, string title_)
        {
            //支払を受ける者
            MakeXMLDataSubRow(title_, row_["C15"].ToString(), row_["C86"].ToString());
        }
        #endregion

        #region 表11訂正
        /// <summary>
        /// XML出力処理
        /// </summary>
        /// <param name="row_">処理対象行</param>
        /// <param name="id_">一覧表ID</param>
        /// <param name="title_">タイトル</param>
        private void MakeXMLDataSub_HIKYJU_Teisei(DataRow row_, string id_, string title_)
        {
            //提出者
            MakeXMLDataSubTeisyutusya(title_);

            //支払を受ける者（前回提出分）
            MakeXMLDataSubRow(title_, row_["C115"].ToString(), row_["C186"].ToString());
        }
        #endregion

        #region 表12
        /// <summary>
        /// XML出力処理
        /// </summary>
        /// <param name="row_">処理対象行</param>
        /// <param name="id_">一覧表ID</param>
        /// <param name="title_">タイトル</param>
        private void MakeXMLDataSub_HAITOU(DataRow row_, string id_, string title_)
        {
            //支払を受ける者
            MakeXMLDataSubRow(title_, row_["C15"].ToString(), row_["C48"].ToString());
        }
        #endregion

        #region 表12訂正
        /// <summary>
        /// XML出力処理
        /// </summary>
        /// <param name="row_">処理対象行</param>
        /// <param name="id_">一覧表ID</param>
        /// <param name="title_">タイトル</param>
        private void MakeXMLDataSub_HAITOU_Teisei(DataRow row_, string id_, string title_)
        {
            //提出者
            MakeXMLDataSubTeisyutusya(title_);

            //支払を受ける者（前回提出分）
            MakeXMLDataSubRow(title_, row_["C115"].ToString(), row_["C150"].ToString());
        }
        #endregion

        #region 共通
        /// <summary>
        /// 訂正分の提出者のマイナンバー履歴を作る
        /// </summary>
        /// <param name="title_">タイトル</param>
        private void MakeXMLDataSubTeisyutusya(string title_)
        {
            //提出者名とマイナンバーが共に空の場合は作らない
            MakeXMLDataSubRow(title_, _dataManager["X_TYOSYUGIMUSYANM"].S, _dataManager["KKIHON_T_3_1_4"].S);
        }

        /// <summary>
        /// 一人分のマイナンバー履歴を作り、リストに格納する（氏名とマイナンバーが共に空の場合は作らない）
        /// </summary>
        /// <param name="title_">タイトル</param>
        /// <param name="name_">氏名</param>
        /// <param name="mynumberIdCloud_">マイナンバーID</param>
        private void MakeXMLDataSubRow(string title_, string name_, string mynumberIdCloud_)
        {
            // Columns holding DBNull arrive here as "" through ToString, so a row with both cells
            // empty adds nothing to either collection. If only one of them is empty, the entry is
            // still made with the other value.
            if (name_ == "" && mynumberIdCloud_ == "") return;

            //マイナンバー履歴データテーブル取得
            DataTable dtMyNumber = _dataManager.LinkD.mynumberT.mynumber;

            // NewRow gives a detached row with the table's schema; only mynumber_id_cloud is set,
            // and the other columns keep their defaults.
            DataRow dr = dtMyNumber.NewRow();
            dr["mynumber_id_cloud"] = mynumberIdCloud_;
            // Rows.Add attaches the row, so each call adds one row even when the same ID was
            // already added for another person or table.
            dtMyNumber.Rows.Add(dr);
            // The list entry is added right after the table row, so the list and the rows added
            // here keep the same count and order. Each entry holds the title, the name and the ID
            // in that order.
            _dataManager.ListNotExistMynumber.Add(new string[] { title_, name_, mynumberIdCloud_ });
        }
        #endregion

        #endregion
    }
}
