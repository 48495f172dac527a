/*
 * Ties calculation to the FUTSUU form; its Calculate makes no change to the DataManager, so
 * arriving on that form recomputes nothing.
 */
using System;
using System.Windows.Forms;
using MasterDB = Hand.Fendevio.Athena.DenshiMaster2.DataSets.MasterData;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Athena.DenshiMaster2;


namespace Hand.Fendevio.Hotei30
{
    public class CalculateFUTSUU : ICalculate
    {
        //【対象の画面名】
        public string FormName
        {
            get
            {
                return "FUTSUU";
            }
        }

        //【計算時の処理】
        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
        }
    }
}
