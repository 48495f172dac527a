/*
 * Fills every row of ASSENN1 when Calculate runs. For each row it copies columns from the first
 * KFUDOU1 row, by VIEWIDX, whose C1 equals the row's C1, then from the first one matching the
 * row's C2, and blanks those targets when nothing matches. It then copies four KKIHON_T_3_1_*
 * values, sets the A_ columns from one flag, and derives further columns from C17, C26, C36 and
 * four source columns. Each row's writes sit between BeginEdit and EndEdit so they apply as one
 * edit.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.SchemaCheck;
namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// ○●書式の計算ロジックを定義するクラス
    /// </summary>
    public class CalculateASSENN : ICalculate
    {
        /// <summary>
        /// 対象の画面名
        /// </summary>
        public string FormName
        {
            get
            {
                return "ASSENN";
            }
        }

        /// <summary>
        /// 着地点に到着した時の計算処理
        /// </summary>
        /// <param name="D">実処理を委譲された書式管理インスタンス</param>
        /// <param name="eventArgs_">着地点のイベント引数</param>
        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            try
            {
                DataTable table = D.T.Tables["ASSENN1"];

                int rowAllCount = table.Rows.Count;
                // flag is 1 when DKIHON_T_1_1_2 is 0 and 2 for any other value, so 0 gives 1 and 3
                // gives 2; every row gets the same flag.
                byte flag = (D["DKIHON_T_1_1_2"].I == 0) ? (byte)1 : (byte)2;

                DB.ASSENN1Row R = null;

                for(int index = 0; index < rowAllCount; index++)
                {
                    // Rows must be typed DB.ASSENN1Row; the as cast gives null for any other row.
                    R = table.Rows[index] as DB.ASSENN1Row;
                    R.BeginEdit();

                    // The filter compares KFUDOU1.C1 with R.C1 written as text into the
                    // expression, and sorting by VIEWIDX makes rows[0] the match with the lowest
                    // VIEWIDX when several match.
                    DataRow[] rows = D.T.Tables["KFUDOU1"].Select("C1 = " + R.C1, "VIEWIDX");
                    if(rows.Length > 0)
                    {
                        R.C11 = (decimal)rows[0]["C11"];
                        R.C12 = (string)rows[0]["C12"];
                        R.C13 = (string)rows[0]["C13"];
                        R.C14 = (string)rows[0]["C14"];
                        // KFUDOU1's C17 and C18 go into C62 and C63, not into same-named columns.
                        R.C62 = (string)rows[0]["C17"];
                        R.C63 = (string)rows[0]["C18"];
                    }
                    else
                    {
                        // With no match the six columns are reset to 0 and empty strings,
                        // overwriting any values left from an earlier run.
                        R.C11 = 0;
                        R.C12 = string.Empty;
                        R.C13 = string.Empty;
                        R.C14 = string.Empty;
                        R.C62 = string.Empty;
                        R.C63 = string.Empty;
                    }
                    // This lookup keys on the row's C2, not C1, and fills C161 and C162 from C19
                    // and C20.
                    rows = D.T.Tables["KFUDOU1"].Select("C1 = " + R.C2, "VIEWIDX");
                    if(rows.Length > 0)
                    {
                        R.C161 = (string)rows[0]["C19"];
                        R.C162 = (string)rows[0]["C20"];
                    }
                    else
                    {
                        R.C161 = string.Empty;
                        R.C162 = string.Empty;
                    }

                    R.C64 = D["KKIHON_T_3_1_1"].S;
                    R.C65 = D["KKIHON_T_3_1_2"].S;
                    R.C163 = D["KKIHON_T_3_1_3"].S;
                    R.C164 = D["KKIHON_T_3_1_4"].S;

                    R.A_C112 = flag;
                    R.A_C113 = flag;
                    R.A_C114 = flag;
                    R.A_C121 = flag;
                    R.A_C123 = flag;
                    R.A_C124 = flag;
                    R.A_C125 = flag;
                    R.A_C126 = flag;
                    R.A_C127 = flag;
                    R.A_C131 = flag;
                    R.A_C133 = flag;
                    R.A_C134 = flag;
                    R.A_C135 = flag;
                    R.A_C136 = flag;
                    R.A_C137 = flag;
                    R.A_C141 = flag;
                    R.A_C142 = flag;
                    R.A_C143 = flag;
                    R.A_C144 = flag;
                    R.A_C145 = flag;
                    R.A_C151 = flag;
                    R.A_C152 = flag;
                    R.A_C153 = flag;
                    R.A_C154 = flag;
                    R.A_C155 = flag;
                    R.A_C160 = flag;

                    // A_C115 is always 1, whatever the flag.
                    R.A_C115 = 1;

                    // For example, C26 = 3000 and C36 = 500 give C61 = 3500.
                    R.C61 = R.C26 + R.C36;

                    // C17 feeds four columns: the two text calls differ only in the bool argument,
                    // the two name calls only in 1 versus 2.
                    R.C18 = HoteiUtility.GetTeiseiKubunText(R.C17, true);
                    R.C19 = HoteiUtility.GetTeiseikubunName(R.C17, 1);
                    R.C118 = HoteiUtility.GetTeiseiKubunText(R.C17, false);
                    R.C119 = HoteiUtility.GetTeiseikubunName(R.C17, 2);

                    // Each GengoNo result goes to its own column: C27 to C22, C37 to C32, C127 to
                    // C122 and C137 to C132.
                    R.C22 = Utility.GengoNo(R.C27);
                    R.C32 = Utility.GengoNo(R.C37);
                    R.C122 = Utility.GengoNo(R.C127);
                    R.C132 = Utility.GengoNo(R.C137);

                    R.EndEdit();
                }
            }
            catch(Exception e_)
            {
                throw e_;
            }
        }
    }
}
