using System;

using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// 給与支払報告書(総括表)の計算
    /// </summary>
    /// <remarks>
    /// The summary sheet is kept in the KSITYO1 rows, one per municipality, and every value on it
    /// is entered on the screen (Table_SOKATU_0) and printed as entered (PrintSOKATU); the
    /// municipality fields it shares with KSITYO are set by CalculateKSITYO. There are no derived
    /// fields; the class registers the screen name in the calculation order.
    /// </remarks>
    public class CalculateSOKATU : ICalculate
    {
        //【対象の画面名】
        public string FormName
        {
            get
            {
                return "SOKATU";
            }
        }

        //【計算時の処理】
        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
        }
    }
}
