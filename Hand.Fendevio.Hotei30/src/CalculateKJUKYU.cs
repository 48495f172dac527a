/*
 * Walks every row of the KJUKYU1 table in D.T and sets each row's A_C18 from its C16 text,
 * clearing C18 for one specific entry. Each row's changes are made between BeginEdit and EndEdit.
 */
using System;
using System.Data;

using Hand.Fendevio.Lambda;
using static Hand.Fendevio.Hotei30.DB;

namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// 事業概況書（第１表）／給与計算
    /// 給与計算
    /// </summary>
    public class CalculateKJUKYU : ICalculate
    {
        public string FormName
        {
            get { return "KJUKYU"; }
        }

        public void Calculate(DataManager D, System.EventArgs eventArgs_)
        {
            try
            {
                DataTable TH2 = D.T.Tables["KJUKYU1"];

                KJUKYU1Row dr1;

                int cnt=0;

                cnt = TH2.Rows.Count;

                for (int i=0; i<cnt; i++)
                {
                    dr1 = (KJUKYU1Row)TH2.Rows[i];
                    dr1.BeginEdit();

                    // Exact string match, including the full-width digit and space; any other
                    // text, empty included, gets A_C18 = 2 and keeps its C18.
                    if (dr1.C16 == "２ 弁護士・税理士等")
                    {
                        dr1.C18 = "";
                        dr1.A_C18 = 1;
                    }else{
                        dr1.A_C18 = 2;
                    }
                    dr1.EndEdit();
                }

                return;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
