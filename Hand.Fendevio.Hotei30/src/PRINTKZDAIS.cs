/*
 * Prints a single form whose draw class adjusts a few fields before output. The reference number
 * is converted to full-width characters. The address field goes through a length adjustment, and a
 * group of fields goes through a era conversion, both Utility helpers. Every other field prints
 * unchanged.
 */
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hotei30
{
    class PrintKZDAIS : PrintClass
    {
        public PrintKZDAIS(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            drawClasses.Add(new DrawKZDAIS(id_, "HoteiPrn30.dll", dm_));         
        }

        private class DrawKZDAIS : DrawClass
        {
            public DrawKZDAIS(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                onJudgeJyoken += new judgeJyoken(JokenPrint);
            }

            private void JokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                switch (outrec_.FieldName.ToString())
                {
                    case "X_SEIRIBANGO":
                        // StrConv with VbStrConv.Wide turns half-width characters into full-width,
                        // so "12A" becomes "１２Ａ".
                        outrec_.Text[0] =   Microsoft.VisualBasic.Strings.StrConv(outrec_.Text[0], Microsoft.VisualBasic.VbStrConv.Wide, 0);
                        break;

                    case "KZDAIR_T_1_1_8":
                        // The helper rewrites the record in place through the ref argument, with
                        // 48 passed as its second argument.
                        Utility.ZeirishiAddressStringAdjust(ref outrec_, 48);
                        break;

                    case "KZDAIR_T_1_1_101":
                    case "KZDAIR_T_2_1_102":
                    case "KZDAIR_T_5_1_102":
                    case "KZDAIR_T_5_2_102":
                    case "KZDAIR_T_5_2_106":
                    case "KZDAIR_T_5_3_102":
                    case "KZDAIR_T_5_3_106":
                    case "KZDAIR_T_5_4_102":
                    case "KZDAIR_T_5_4_106":
                        // Each of these fields is replaced by whatever Utility.GengoFromShort
                        // returns for its text.
                        outrec_.Text[0] = Utility.GengoFromShort(outrec_.Text[0]);
                        break;
                }
            }
        }
    }
}
