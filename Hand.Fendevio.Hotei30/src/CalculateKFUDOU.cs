/*
 * Gives the KFUDOU form a Calculate step that changes no data and returns at once.
 */
using System;

using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hotei30
{
    class CalculateKFUDOU : ICalculate
    {
        public string FormName
        {
            get { return "KFUDOU"; }
        }

        public void Calculate(DataManager D, System.EventArgs eventArgs_)
        {
            return;
        }
    }
}
