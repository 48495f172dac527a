/*
 * Prints a list of records from the dataset table named by the print ID, 20 per page, with a
 * nested draw class. Its constructor builds a row filter from the print settings item and selects
 * the matching rows in VIEWIDX order. It also sets the page count and hooks a per-field callback.
 * That callback fills the name, year and page fields from the DataManager and decides which number
 * and name fields appear. It also formats and, unless the settings allow printing, masks the
 * personal number.
 */
using System;
using System.Data;
using System.Text.RegularExpressions;
using Hand.Fendevio.Lambda.Print;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hotei30
{
    class PrintCFMLST : PrintClass
    {
        public DataSet datasetManager;

        public PrintCFMLST(string id_, DataSet ds_, DataManager dm_, InjiSetteiItemCFMLST item_)
            :base(id_, ds_)
        {
            // The draw class is the only entry, so later code addresses it as drawClasses[0].
            drawClasses.Add(new DrawCFMLST(id_, "HoteiPrn30.dll", ds_,dm_, item_));
            drawClasses[0].TargetFlags = PrintControl.None;            
        }

        private class DrawCFMLST : DrawClass
        {
            InjiSetteiItemCFMLST injiItem;

            public DrawCFMLST(string id_, string printdll_, DataSet ds_, DataManager dm_, InjiSetteiItemCFMLST item_)
                : base(id_, printdll_, ds_)
            {
                DataManager = dm_;
                injiItem = item_;
                DataRows = new DataRow[1][];

                string strWhere;
                // NUMBER_INPUT keeps rows with an empty Mynumber. NUMBER_ERROR keeps rows whose
                // Error is set, excluding '未登録' and '無効分', and also '重複' or '番号誤り' unless the
                // matching flag is on. Any other target applies no filter.
                switch (injiItem.InjiTarget)
                {
                    case TARGETFLAGS.NUMBER_INPUT:
                        strWhere = "Mynumber = ''";
                        break;
                    case TARGETFLAGS.NUMBER_ERROR:
                        strWhere = "Error <> '' AND Error <> '未登録' AND Error <> '無効分'"; ;
                        strWhere += (injiItem.IsDuplicateError ? "" : " AND Error <> '重複'");
                        strWhere += (injiItem.IsNumberError ? "" : " AND Error <> '番号誤り'");
                        break;
                    default:
                        strWhere = "";
                        break;

                }

                // The items of InjiTyohyoList are joined with commas as they stand, so each must
                // already be a valid literal for a DataTable IN list.
                if (injiItem.InjiTyohyoList != null && injiItem.InjiTyohyoList.Count > 0)
                {
                    strWhere += ((strWhere.Length > 0) ? "AND Target IN (" + string.Join(",", injiItem.InjiTyohyoList.ToArray()) + ")" : "Target IN (" + string.Join(",", injiItem.InjiTyohyoList.ToArray()) + ")");
                }

                DataRows[0] = DataSetManager.Tables[ID].Select(strWhere, "VIEWIDX");

                int UnitsPerPage = 20;
                int recordCount = DataRows[0].Length;
                if (recordCount > 0)
                {
                    // Ceiling division: 41 rows at 20 per page give (41 + 19) / 20 = 3 pages. With
                    // no rows MaxPageNo is left at the base class value.
                    MaxPageNo = (recordCount + (UnitsPerPage - 1)) / UnitsPerPage;
                }

                onJudgeJyoken += new judgeJyoken(JokenPrint);
            }

            private void JokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                switch (outrec_.FieldName.ToString())
                { 
                    case "X_TYOSYUGIMUSYANM":
                        outrec_.Text[0] = dm_["X_TYOSYUGIMUSYANM"].S;
                        break;

                    case "X_NENBUN":
                        outrec_.Text[0] = dm_["X_NENBUN"].S;
                        break;
                    
                    case "PRINT_PageNo":
                        outrec_.Text[0] = string.Format("{0}/{1}", CurPageNo, MaxPageNo);
                        // The page number appears only when there is more than one page.
                        outrec_.IsPrint = (MaxPageNo > 1);
                        break;

                    case "CFMLST_No":
                        // The number prints only when it is not "0" and the row's FuyoName is
                        // empty.
                        outrec_.IsPrint = ! (outrec_.Text[0] == "0" || this.DataRows[0][recno_]["FuyoName"].ToString() != "");
                        break;

                    case "CFMLST_FuyoName":
                        outrec_.IsPrint = (this.DataRows[0][recno_]["FuyoName"].ToString() != "");
                        break;

                    case "CFMLST_Mynumber":
                        //設定ファイルで指定された場合のみ、帳票に番号.国税納税地の個人番号を印字する
                        if (outrec_.Text[0] != "" && outrec_.IsPrint)
                        {
                            string mn = outrec_.Text[0];
                            // A 12-character value splits as 4-4-4, so "123456789012" becomes
                            // "1234 5678 9012". Any other length is split as 1-4-4-4, which
                            // expects 13 characters.
                            outrec_.Text[0] = mn.Length == 12 ?
                                string.Format("{0} {1} {2}", mn.Substring(0, 4), mn.Substring(4, 4), mn.Substring(8, 4)) :
                                string.Format("{0} {1} {2} {3}", mn.Substring(0, 1), mn.Substring(1, 4), mn.Substring(5, 4), mn.Substring(9, 4));

                            if (!injiItem.IsPrintMynumber)
                            {
                                // With number printing off, each digit becomes "*" and the spacing
                                // is kept.
                                outrec_.Text[0] = Regex.Replace(outrec_.Text[0], "[0-9]", "*");
                            }
                        }
                        break;

                    case "CFMLST_DeleteDate":
                        // The delete date prints only for rows whose Year column is not empty.
                        outrec_.IsPrint = (this.DataRows[0][recno_]["Year"].ToString() != "");
                        break;
                        
                }          
            }
        }

    }
}
