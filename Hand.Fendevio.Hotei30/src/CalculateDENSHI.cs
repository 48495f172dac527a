/*
 * Keeps the name columns of a KSITYO row in step with their number columns: when PreProcedure is
 * told C17 changed, it writes the city name for the new value into C19, and for C18 it writes the
 * office name into C20. Calculate leaves the data unchanged.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Athena.DenshiMaster2;
using MasterDB = Hand.Fendevio.Athena.DenshiMaster2.DataSets.MasterData;

namespace Hand.Fendevio.Hotei30
{
    class CalculateDENSHI : ICalculate
    {
        #region ICalculateメンバー

        public string FormName
        {
            get
            {
                return "KSITYO";
            }
        }

        public void PreProcedure(DataManager D_, string formName_, string columnName_, DataRow row_)
        {
            if(formName_ == "KSITYO")
            {
                if (columnName_ == "C17") // 市町村番号変更
                {
                    // 市町村名取得
                    row_["C19"] = new MasterFileLibrary().GetCityName(row_[columnName_].ToString());
                }
                else if (columnName_ == "C18") // 事務所番号変更
                {
                    // 事務所名取得
                    row_["C20"] = new MasterFileLibrary().GetJimusyoName(row_[columnName_].ToString());
                }
            }
        }

        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
        }

        #endregion
    }
}
