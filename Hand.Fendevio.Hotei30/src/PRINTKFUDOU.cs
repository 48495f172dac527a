/*
 * Prints the KFUDOU1 table, 15 rows per page, in VIEWIDX order, through one draw class. Its
 * callback blanks fixed slots past the data, prints the current page number and wraps column C15
 * in parentheses.
 */
using System;
using System.Data;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hotei30
{
    class PrintKFUDOU : PrintClass
    {
        public PrintKFUDOU(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            drawClasses.Add(new DrawKFUDOU(id_, "HoteiPrn30.dll", dm_));        
        }

        private class DrawKFUDOU : DrawClass
        {

            public DrawKFUDOU(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                int UnitsPerPage = 15;
                int rowCount = PrintUtility.RecordCount(dm_.T.Tables["KFUDOU1"], string.Empty);

                if (dm_ != null && rowCount > 0)
                {
                    // Ceiling division: 31 rows give (31 + 14) / 15 = 3 pages.
                    MaxPageNo = (rowCount + (UnitsPerPage - 1)) / UnitsPerPage;
                }

                DataRows = new DataRow[1][];
                DataRows[0] = dm_.T.Tables["KFUDOU1"].Select(string.Empty, "VIEWIDX");
                onJudgeJyoken += new judgeJyoken(JyokenPrint);
            }

            private void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                // Fields marked "固定" still render in slots past the last data row, so their text
                // is cleared there.
                if (outrec_.Jyoken.個別判定要素 == "固定" && this.DataRows[0].Length <= recno_)
                {
                    outrec_.Text[0] = "";
                }


                switch (outrec_.FieldName.ToString())
                {
                    case "PRINT_PageNo":
                        outrec_.Text[0] = this.CurPageNo.ToString();
                        break;

                    case "KFUDOU_D_1_C15":
                        // A non-blank value is wrapped in full-width parentheses, so "abc" becomes
                        // "（abc）". A blank value prints nothing.
                        outrec_.Text[0] = (outrec_.Text[0].Trim() == ""? "" : "（" + outrec_.Text[0] +"）");
                        break;

                    default:
                        break;

                }
            }

        }


    }
}
