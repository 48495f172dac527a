/*
 * Clears cloud-side ID fields across the header values and several tables of `_dataManager`, and
 * checks whether any record still lacks a cloud ID. Each clearing pass goes through
 * `ClearMynumberID`, which reads a cloud ID field and looks it up in the `NUMBER1` table of
 * `CipherD`. When deletion of local values is requested and no match is found, it also blanks the
 * paired local field. `CheckNewMyNumberId` tests the same cloud ID columns for rows whose paired
 * data column is filled. The file also holds a date-formatting helper and the form's `Dispose`.
 */
using System;
using System.Windows.Forms;

using Hand.Fendevio;
using Hand.Fendevio.Lambda;

using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;

namespace Hand.Fendevio.Hotei30
{
    public partial class FormMain : Lambda.FormMainBase
    {
        /// <summary>
        /// 退職日の日付を文字列に変換する
        /// </summary>
        /// <param name="gengo_"></param>
        /// <param name="year_"></param>
        /// <param name="month_"></param>
        /// <param name="day_"></param>
        /// <returns></returns>
        private string ConvertTaishokuDateString(string gengo_, int year_, int month_, int day_)
        {
            // Example: ("R", 5, 4, 1) gives "R05年04月01日". A null `gengo_` formats as an empty
            // string.
            string ret_ = String.Format("{0}{1:D2}年{2:D2}月{3:D2}日", gengo_, year_, month_, day_);
            // This matches only when the era part is empty and year, month and day are all zero,
            // so an unset date turns into "".
            if (ret_ == "00年00月00日")
            {
                return "";
            }

            return ret_;
        }

        /// <summary>
        /// クラウド管理の個人番号IDを削除する
        /// </summary>
        public override void DeleteMyNumberIDFromLambda(Boolean IsLocalDel)
        {
            #region データ処理

            // Switched off before the bulk edits and set back at the end of this method.
            _dataManager.InvokeEvent = false;

            // A null row makes `ClearMynumberID` read and clear these header fields through
            // `_dataManager` instead of a `DataRow`.
            ClearMynumberID((System.Data.DataRow)null, "KKIHON_T_3_1_1", "KKIHON_T_3_1_2", IsLocalDel);

            ClearMynumberID((System.Data.DataRow)null, "KKIHON_T_3_1_3", "KKIHON_T_3_1_4", IsLocalDel);

            foreach (System.Data.DataRow dr in _dataManager.T.Tables["KSYAIN1"].Rows)
            {
                // `BeginEdit` and `EndEdit` group both field clears into one row edit.
                // `RowChanged` is raised once, at `EndEdit`, not once per column.
                dr.BeginEdit();
                ClearMynumberID(dr, "C34", "C35", IsLocalDel);
                ClearMynumberID(dr, "C36", "C37", IsLocalDel);
                dr.EndEdit();
            }

            foreach (System.Data.DataRow dr in _dataManager.T.Tables["KOBETU2"].Rows)
            {
                dr.BeginEdit();
                ClearMynumberID(dr, "C1502", "C1505", IsLocalDel);
                ClearMynumberID(dr, "C1506", "C1507", IsLocalDel);

                // The ten repeated blocks sit 20 columns apart. For example, i=0 clears
                // C1522/C1524 and C1525/C1526, and i=9 clears C1702/C1704 and C1705/C1706.
                for (int i = 0; i < 10; i++)
                {
                    ClearMynumberID(dr, "C" + (i * 20 + 1522).ToString(), "C" + (i * 20 + 1524).ToString(), IsLocalDel);
                    ClearMynumberID(dr, "C" + (i * 20 + 1525).ToString(), "C" + (i * 20 + 1526).ToString(), IsLocalDel);
                }
                dr.EndEdit();
            }

            foreach (System.Data.DataRow dr in _dataManager.T.Tables["KOBETU7"].Rows)
            {
                dr.BeginEdit();

                // Local fields run C1350 to C1378 in steps of 4, paired with cloud fields C1420 to
                // C1427.
                for (int i = 0; i < 8; i++)
                {
                    ClearMynumberID(dr, "C" + (1350 + 4 * i).ToString(), "C" + (1420 + i).ToString(), IsLocalDel);
                }

                // Local fields run C1380 to C1402 in steps of 2, paired with cloud fields C1428 to
                // C1439. The cloud side continues straight on from the previous loop.
                for (int j = 0; j < 12; j++)
                {
                    ClearMynumberID(dr, "C" + (1380 + 2 * j).ToString(), "C" + (1428 + j).ToString(), IsLocalDel);
                }
                dr.EndEdit();

            }

            foreach (System.Data.DataRow dr in _dataManager.T.Tables["TAISYK1"].Rows)
            {
                dr.BeginEdit();
                ClearMynumberID(dr, "C102", "C103", IsLocalDel);
                ClearMynumberID(dr, "C181", "C182", IsLocalDel);
                dr.EndEdit();
            }

            foreach (System.Data.DataRow dr in _dataManager.T.Tables["KJUKYU1"].Rows)
            {
                dr.BeginEdit();
                ClearMynumberID(dr, "C21", "C22", IsLocalDel);
                ClearMynumberID(dr, "C23", "C24", IsLocalDel);
                dr.EndEdit();
            }

            foreach (System.Data.DataRow dr in _dataManager.T.Tables["KFUDOU1"].Rows)
            {
                dr.BeginEdit();
                ClearMynumberID(dr, "C17", "C18", IsLocalDel);
                ClearMynumberID(dr, "C19", "C20", IsLocalDel);
                dr.EndEdit();
            }

            foreach (System.Data.DataRow dr in _dataManager.T.Tables["HIKYJU1"].Rows)
            {
                dr.BeginEdit();
                ClearMynumberID(dr, "C85", "C86", IsLocalDel);
                ClearMynumberID(dr, "C187", "C188", IsLocalDel);
                dr.EndEdit();
            }

            foreach (System.Data.DataRow dr in _dataManager.T.Tables["HAITOU1"].Rows)
            {
                dr.BeginEdit();
                ClearMynumberID(dr, "C47", "C48", IsLocalDel);
                ClearMynumberID(dr, "C151", "C152", IsLocalDel);
                dr.EndEdit();
            }

            _dataManager.InvokeEvent = true;

            #endregion

        }

        /// <summary>
        /// クラウド管理の共通個人番号と一致するものを削除する
        /// </summary>
        /// <param name="localIDField_"></param>
        /// <param name="cloudIDField_"></param>
        private void ClearMynumberID(System.Data.DataRow row_, string localIDField_, string cloudIDField_, Boolean isLocalDel_)
        {
            // `NUMBER1` in the cipher data set is the list of known cloud IDs that the stored
            // value is matched against.
            System.Data.DataTable t = _dataManager.CipherD.T.Tables["NUMBER1"];

            if (row_ != null)
            {

                // クラウド管理で該当データが見つからなければローカルの個人番号も削除する
                if (isLocalDel_ && t.Select("mynumber_id_cloud <> '' AND mynumber_id_cloud = '" + String.Concat(row_[cloudIDField_]).Replace("'", "''") + "'").Length < 1)
                {
                    row_[localIDField_] = "";
                }
                // The cloud field is cleared whether or not the local one was.
                row_[cloudIDField_] = "";
             
            }
            else
            {
                // クラウド管理で該当データが見つからなければローカルの個人番号も削除する
                if (isLocalDel_ && t.Select("mynumber_id_cloud <> '' AND mynumber_id_cloud = '" + String.Concat(_dataManager[cloudIDField_].S).Replace("'", "''") + "'").Length < 1)
                {
                    _dataManager.DeleteValue(localIDField_);
                }
                _dataManager.DeleteValue(cloudIDField_);
            }
          
        }

        /// <summary>
        /// クラウドを利用できるか
        /// 未アップロードがあるか
        /// </summary>
        /// <returns></returns>
        public override bool CheckNewMyNumberId()
        {
            bool ret_ = false;

            // The header counts as unuploaded when `X_TYOSYUGIMUSYANM` is filled but its cloud ID
            // `KKIHON_T_3_1_2` is empty.
            if (_dataManager["X_TYOSYUGIMUSYANM"].S != ""
                && _dataManager["KKIHON_T_3_1_2"].S == "")
            {
                return true;
            }

            // Each test below returns true at the first table with a row whose data column is
            // filled but whose cloud ID column is empty. A `DBNull` ID does not satisfy `= ''` in
            // a `Select` expression.
            System.Data.DataRow[] drs = _dataManager.T.Tables["KSYAIN1"].Select("C14 <> '' AND C35 = ''");
            if (drs.Length > 0) return true;

            // The ID columns tested here are the cloud fields of the first pair
            // `DeleteMyNumberIDFromLambda` clears in each table.
            string filter_ = "(C421 <> '' AND C1505 = '')";

            for (int i = 0; i < 10; i++)
            {
                // i=0 adds "(C441 <> '' AND C1524 = '')" and i=9 adds "(C621 <> '' AND C1704 =
                // '')", the same 20-column stride as the clearing loop.
                filter_ += " OR (C" + (i * 20 + 441).ToString() + " <> '' AND C" + (i * 20 + 1524).ToString() + " = '')";
            }

            drs = _dataManager.T.Tables["KOBETU2"].Select(filter_);
            if (drs.Length > 0) return true;

            drs = _dataManager.T.Tables["TAISYK1"].Select("C19 <> '' AND C103 = ''");
            if (drs.Length > 0) return true;

            drs = _dataManager.T.Tables["KJUKYU1"].Select("C15 <> '' AND C22 = ''");
            if (drs.Length > 0) return true;

            drs = _dataManager.T.Tables["KFUDOU1"].Select("C16 <> '' AND C18 = ''");
            if (drs.Length > 0) return true;

            drs = _dataManager.T.Tables["HIKYJU1"].Select("C15 <> '' AND C86 = ''");
            if (drs.Length > 0) return true;

            drs = _dataManager.T.Tables["HAITOU1"].Select("C15 <> '' AND C48 = ''");
            if (drs.Length > 0) return true;

            // Reached only when every check above found nothing, so this returns false.
            return ret_;
        }

        protected override void Dispose(bool disposing)
        {
            // `components` is disposed only on an explicit dispose, not from finalization. The
            // base form then releases its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
