/*
 * Prints the KSITYO1 branch table in VIEWIDX order. The layout ID gets a "_1" suffix when
 * KKIHON_T_1_1_8 is 0. The page size depends on that ID. The stored row count is shared with the
 * callback, which numbers data rows and hides the number column past the last row.
 */
using System.Data;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hotei30
{
    class PrintSTYORN : PrintClass
    {
        public PrintSTYORN(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            drawClasses.Add(new DrawSTYORN(dm_["KKIHON_T_1_1_8"].I==0 ? id_ + "_1" : id_, "HoteiPrn30.dll", dm_));        
        }

        private class DrawSTYORN : DrawClass
        {
            /// <summary>
            /// Set once in the constructor and read by JyokenPrint to tell data slots from empty
            /// slots.
            /// </summary>
            private int RowsCount;
            public DrawSTYORN(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                // Only the exact ID "STYORN" gets 20 per page. A suffixed "STYORN_1" gets 15, so
                // 21 rows give 2 pages or 2 pages respectively, (21 + 19) / 20 and (21 + 14) / 15.
                int UnitsPerPage = (id_ == "STYORN" ? 20 : 15);
                RowsCount = dm_.T.Tables["KSITYO1"].Rows.Count;
                if (dm_!=null && RowsCount > 0)
                {                
                    MaxPageNo = (RowsCount + (UnitsPerPage - 1)) / UnitsPerPage;
                }

                DataRows = new DataRow[1][];
                DataRows[0] = dm_.T.Tables["KSITYO1"].Select(string.Empty, "VIEWIDX");

                onJudgeJyoken += new judgeJyoken(JyokenPrint);
            }

            private void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                if (outrec_.Jyoken.個別判定要素 == "固定" && this.DataRows[0].Length <= recno_)
                {
                    outrec_.Text[0] = "";
                }

                switch (outrec_.FieldName.ToString())
                {
                    case "PRINT_No":
                        //出力レコード数をデータ数までに制限する
                        if( recno_ < this.RowsCount )
                        {
                            // Numbers are 1-based: recno_ 0 prints "1".
                            outrec_.Text[0] = (recno_ + 1).ToString();
                        }
                        else
                        {
                            // Slots past the data hide the number instead of printing an empty
                            // value.
                            outrec_.IsPrint = false;
                        }
                        break;

                    case "PRINT_PageNo":
                        outrec_.Text[0] = this.CurPageNo.ToString();
                        break;
                }
            }
        }
    }
}
