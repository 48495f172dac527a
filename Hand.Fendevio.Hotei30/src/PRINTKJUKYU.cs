/*
 * Prints the KJUKYU1 table, 15 rows per page, in VIEWIDX order, through one draw class. It uses
 * the same per-field callback pattern as the other list prints. That callback blanks fixed slots
 * beyond the data, prints the current page number and wraps column C20 in parentheses when it is
 * non-blank.
 */
using System;
using System.Data;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hotei30
{
    class PrintKJUKYU : PrintClass
    {
        public PrintKJUKYU(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            drawClasses.Add(new DrawKJUKYU(id_, "HoteiPrn30.dll", dm_));
        }

        private class DrawKJUKYU : DrawClass
        {
            public DrawKJUKYU(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                int UnitsPerPage = 15;
                int rowCound = PrintUtility.RecordCount(dm_.T.Tables["KJUKYU1"], string.Empty);

                if (dm_ != null && rowCound > 0)
                {
                    // Ceiling division: 16 rows give (16 + 14) / 15 = 2 pages.
                    MaxPageNo = (rowCound + (UnitsPerPage - 1)) / UnitsPerPage;
                }

                DataRows = new DataRow[1][];
                DataRows[0] = dm_.T.Tables["KJUKYU1"].Select(string.Empty, "VIEWIDX");
                onJudgeJyoken += new judgeJyoken(JyokenPrint);
            }

            private void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                // Slots past the data keep fixed-field text unless it is cleared here.
                if (outrec_.Jyoken.個別判定要素 == "固定" && this.DataRows[0].Length <= recno_)
                {
                    outrec_.Text[0] = "";
                }

                switch (outrec_.FieldName.ToString())
                {
                    case "PRINT_PageNo":
                        outrec_.Text[0] = this.CurPageNo.ToString();
                        break;

                    case "KJUKYU_D_1_C20":
                        // A value that is only whitespace prints empty; any other value is wrapped
                        // as "（value）".
                        outrec_.Text[0] = (outrec_.Text[0].Trim()==""? "" : "（" + outrec_.Text[0] + "）");
                        break;

                    default:
                        break;

                }
            }

        }

    }
}
