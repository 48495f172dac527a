/*
 * Prints a single-form report whose draw class only rewrites flag fields. Each handled field holds
 * "1" for the negative choice, and any other value, empty included, prints the positive label.
 * Fields not listed pass through unchanged.
 */
using System.Windows.Forms;
using Hand.Fendevio.Lambda.Print;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hotei30
{
    class PrintKKIHON:PrintClass
    {
        public PrintKKIHON(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            drawClasses.Add(new DrawKKIHON(id_, "HoteiPrn30.dll", dm_));
        }

        private class DrawKKIHON : DrawClass
        {
            public DrawKKIHON(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                onJudgeJyoken += new judgeJyoken(JyokenPrint);
            }

            private void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                switch (outrec_.FieldName.ToString())
                {
                        //２　翌年以降の書面に関する事項
                    case "KKIHON_T_1_1_4":
                        // "1" prints "使用しない"; anything else prints "使用する".
                        outrec_.Text[0] = (outrec_.Text[0] == "1") ? "使用しない" : "使用する";
                        break;            

                        //３　翌年以降の光ディスク等による提出に関する事項
                    case "KKIHON_T_1_1_5":
                        // "1" prints "行わない"; anything else prints "行う".
                        outrec_.Text[0] = (outrec_.Text[0] == "1") ? "行わない" : "行う";
                        break;

                    case "KKIHON_T_1_1_6":
                    case "KKIHON_T_1_1_18":
                        // These two fields share one mapping: "1" prints "無", anything else "有".
                        outrec_.Text[0] = (outrec_.Text[0] == "1") ? "無" : "有";
                        break;


                        //４　翌年以降の書面に代えて書面に記載すべき事項を提供する方法に関する事項 
                    case "KKIHON_T_1_1_7":
                        // "1" prints "訂正分"; anything else prints "新規分".
                        outrec_.Text[0] = (outrec_.Text[0] == "1") ? "訂正分" : "新規分";
                        break;
                        

                        //５　翌年以降の電磁的方式による場合の代替措置を行う方法に関する事項 
                    case "KKIHON_T_1_1_8":
                        // "1" prints "利用しない"; anything else prints "利用する".
                        outrec_.Text[0] = (outrec_.Text[0] == "1") ? "利用しない" : "利用する";
                        break;
                                            
                    
                        //２　翌年以降の光ディスク等による提供の承諾（記録事項の提供について準用の承諾に関する事項）
                    case "KKIHON_T_1_1_19":
                        // Same labels as KKIHON_T_1_1_4, applied to a different field.
                        outrec_.Text[0] = (outrec_.Text[0] == "1") ? "使用しない" : "使用する";
                        break;
                        
                        //３　翌年以降の書類に代えて光ディスク等を提出する場合の作成に関する事項
                    case "KKIHON_T_1_1_20":
                        // "1" prints "作成しない"; anything else prints "作成する".
                        outrec_.Text[0] = (outrec_.Text[0] == "1") ? "作成しない" : "作成する";
                        break;


                }
            }

        }
    }
}
