/*
 * Builds the print jobs for a summary form whose pages each have two slots filled from KSITYO1
 * rows. The selection methods turn the chosen rows into DrawSOKATU instances through SetDataRow.
 * SetDataRow loads each slot's row by VIEWIDX and records which slots hold data. IDs SOKATU_4 and
 * SOKATU_5 get one row per page, and the other IDs pair rows. While printing, JyokenPrint adjusts
 * fonts and era text, hides listed fields for empty slots and rewrites the year. Zero answers the
 * zero-printing check, and My Number fields are masked again using the PRINT12 setting.
 */
using System;
using System.Text;
using System.Drawing;
using System.Data;
using System.Drawing.Printing;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

using Hand.Fendevio.FendevioCipher;

namespace Hand.Fendevio.Hotei30
{
    class PrintSOKATU : PrintClass
    {
        public PrintSOKATU(string id_, DataManager dm_) : base(id_ , dm_){ }

        public override void SetSelectedItems(int item_)
        {
            DrawSOKATU d = new DrawSOKATU(ID, "HoteiPrn30.dll", DataManager);

            // -1 marks an empty slot. Both stay -1 if no row matches, if C67 has another value, or
            // if the lookup throws, because the catch swallows every exception.
            int[] point = {-1,-1 };
          
            try
            {
                DataRow[] nRow = DataManager.T.Tables["KSITYO1"].Select("VIEWIDX = " + item_.ToString());
                if (nRow.Length>0)
                {
                    // C67 = 0 fills only the first slot; C67 = 1 puts the same row in both slots,
                    // so it prints twice on one page.
                    if ((byte)nRow[0]["C67"]==0)
                    {
                        //C67=0　表示する
                        point[0] = item_;
                        point[1] = -1;
                    }
                    else if ((byte)nRow[0]["C67"] == 1)
                    {
                        //C67=1　表示しない（提出用）
                        point[0] = item_;
                        point[1] = item_;
                    }
                }
            }
            catch 
            {
            }

            d.SetDataRow(point[0],point[1]);

            drawClasses.Add(d);
        }

        public override void SetSelectedItems(bool[] items_)
        {
            DataRow[] tRow = DataManager.T.Tables["KSITYO1"].Select(String.Empty, "VIEWIDX");

            if (items_.Length > 0)
            {

                // Each selected row with C67 = 1 appears twice in the filtered table, so such a
                // row takes two slots below.
                DataTable tPrintData = GetPrintData(items_);
                
                tRow = tPrintData.Select("","VIEWIDX");

                // SOKATU_4 and SOKATU_5 put one row per page and leave the second slot at -1, so a
                // duplicated row yields two pages.
                if (ID =="SOKATU_4" || ID =="SOKATU_5")
                {
                    for (int i = 0; i < tRow.Length; i++)
                    {
                        DrawSOKATU d = new DrawSOKATU(ID, "HoteiPrn30.dll", DataManager);
                        d.SetDataRow((int)tRow[i]["VIEWIDX"], -1);
                        drawClasses.Add(d);
                    }
                }
                else
                {
                    int[] point = new int[2];
                    // Other IDs pair consecutive rows. Selected VIEWIDX 1 (C67 = 0) and 2 (C67 =
                    // 1) give the rows 1, 2, 2, and so the pages (1, 2) and (2, -1).
                    for (int i = 0; i < tRow.Length; i += 2)
                    {
                        DrawSOKATU d = new DrawSOKATU(ID, "HoteiPrn30.dll", DataManager);

                        point[0] = i < tRow.Length ? (int)tRow[i]["VIEWIDX"] : -1;
                        point[1] = i + 1 < tRow.Length ? (int)tRow[i + 1]["VIEWIDX"] : -1;

                        d.SetDataRow(point[0], point[1]);

                        drawClasses.Add(d);
                    }
                }

            }
            else
            {
                // An empty selection still yields one page, with both slots empty.
                DrawSOKATU d = new DrawSOKATU(ID, "HoteiPrn30.dll", DataManager);
                d.SetDataRow(-1, -1);
                drawClasses.Add(d);
            }

        }

        /// <summary>
        /// Returns a table with the columns of KSITYO1 that holds only the checked rows, where
        /// items_[i] refers to the i-th row in VIEWIDX order.
        /// </summary>
        private DataTable GetPrintData(bool[] items_)
        {
            DataTable dt = DataManager.T.Tables["KSITYO1"];

            DataRow[] tRow = dt.Select(String.Empty, "VIEWIDX");

            DataTable newDt = new DataTable();
            // Copy followed by Clear gives an empty table with the same columns as KSITYO1.
            newDt = dt.Copy();
            newDt.Rows.Clear();

            for (int i = 0; i < items_.Length; i += 1)
            {
                if (items_[i] == true)
                {
                    DataRow dr = newDt.NewRow();
                    // ItemArray copies the column values into a row that belongs to newDt, which
                    // the source row does not.
                    dr.ItemArray = tRow[i].ItemArray;   //.ItemArrayを使うのが実行・指定に近い
                    newDt.Rows.Add(dr);
                    // A row with C67 = 1 is imported a second time, so the result holds it twice.
                    if ((byte)dr["C67"] == 1)
                    {
                        newDt.ImportRow(dr);
                    }

                }
            }
            return newDt;
        }
        private class DrawSOKATU : DrawClass
        {
            #region 出力ログに記録する書類名を得る　総務書類＝取込書類名

            //ログに出力する取込ファイルを作成した書類名を返します
            /// <summary>ログに出力する取込ファイルを作成した書類名を返します</summary>
            public override PrintAction PrintAction
            {
                get
                {
                    // Setting the action also fixes the document name written to the log, so the
                    // log shows this summary form's name.
                    return printAction;
                }
                set
                {
                    printAction = value;
                    this.DocumentNameForLog = "給与支払報告書（総括表）";
                }
            }
            #endregion

            /// <summary>
            /// Per-slot flags for slots 0 and 1, set to true by SetKanyoZeirishi when the slot has
            /// a row; JyokenPrint reads them to hide fields of an empty slot. They start false and
            /// nothing here sets them back.
            /// </summary>
            private bool[] Isprint = new bool[2] ;

            public DrawSOKATU(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                // Both judge handlers are attached. ShiharaiTyosyoDrawClass.JyokenGuid is
                // subscribed first, so the multicast delegate runs it before JyokenPrint.
                onJudgeJyoken += ShiharaiTyosyoDrawClass.JyokenGuid;
                onJudgeJyoken += JyokenPrint;
                onJyokenZero += Zero;
                onGetMynumber += GetMynumber;
            }

            public void SetDataRow(int one_, int two_)
            {
                if ((object)DataManager != null &&
                    DataManager.T.Tables["KSITYO1"].Rows.Count > 0)
                {
                    MaxPageNo = 1;//印刷回数を１に、ここを１にしないとページ番号がおかしくなる
                }

                DataRows = new DataRow[2][];
                // Each slot is loaded by VIEWIDX from the full KSITYO1 table; -1 matches no row
                // and leaves that slot as an empty array.
                DataRows[0] = DataManager.T.Tables["KSITYO1"].Select("VIEWIDX = " + one_.ToString(),"VIEWIDX");
                DataRows[1] = DataManager.T.Tables["KSITYO1"].Select("VIEWIDX = " + two_.ToString(),"VIEWIDX");

                SetKanyoZeirishi(new int[] { one_, two_ });
            }
            #region --各要素がNullの時印字しないようなするには
            private void SetKanyoZeirishi(int[] IndexNum_)
            {                
                //[0]に関与税理士区分がどう入っているかにより
                for (int i = 0; i < IndexNum_.Length; i++)
                {
                    // A slot counts as printable only when its index is not -1 and at least one
                    // row was found.
                    if (DataRows[i].Length != 0
                        && IndexNum_[i]!= -1)
                    {                       
                        Isprint[i] = true;
                    }
                }
            }

            #endregion

            private void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {

                // The first ';'-separated part of 個別判定要素 names a slot, so "1;..." refers to slot
                // 1. When that part is not an integer, the masking case below leaves IsPrint
                // alone.
                string[] getJyokens = outrec_.Jyoken.個別判定要素.Split(';');

                string htigetJyoken = getJyokens.Length > 0 ? getJyokens[0] : "";

                int Index = 0;

                switch ((string)outrec_.FieldName.要素３)
                {
                     //氏名(フリガナ)
                    case "21":

                        // The byte count is taken in code page 932 (Shift_JIS). A value of 12
                        // bytes or fewer gets the 3.9 font size, and longer values keep the
                        // layout's size.
                        if (Encoding.GetEncoding(932).GetByteCount(outrec_.Text[0]) <= 12)
                        {
                            outrec_.Font = new Font(
                                                     outrec_.Font.FontFamily,
                                                     3.9f,
                                                     outrec_.Font.Style,
                                                     outrec_.Font.Unit,
                                                     outrec_.Font.GdiCharSet,
                                                     outrec_.Font.GdiVerticalFont);
                        }                        
                        break;

                    //（前職中途）
                    case "69":
                    //③死亡     
                    case "71":
                        // Fields 69 and 71 have their text converted with Utility.GengoFromShort
                        // before printing.
                        outrec_.Text[0] = Utility.GengoFromShort(outrec_.Text[0]);
                        break;
                }

                switch (outrec_.FieldName.ToString())
                {
                    #region マスキング

                    //マスキング時はIsPrintをfalseにするだけ(PrintClass)
                    case "KKIHON_T_3_1_1":
                    case "KKIHON_T_3_1_2":
                    case "X_ZEIRISHIJIMUSYONM":
                    case "X_ZEIRISHIKATAGAKI":
                    case "X_ZEIRISHINM":
                    case "X_ZEIRISHITYOKUSETUZYUNIN":
                    case "X_ZEIRISHITELtel1":
                    case "X_ZEIRISHITELtel2":
                    case "X_ZEIRISHITELtel3":

                        // These fields are hidden when the slot named by the condition holds no
                        // data, so an empty half of the page prints none of them.
                        if (int.TryParse(htigetJyoken, out Index))
                        {
                            if (!Isprint[Index])
                            {
                                outrec_.IsPrint = false;
                            }
                        }
                        break;
                    #endregion
                    case "X_NENBUN"://事務所送付年分

                        // The printed year is X_NENBUN plus one, or X_NENBUN minus 29 when it is
                        // above 30: 30 gives "31" and 31 gives "2".
                        outrec_.Text[0] = (dm_["X_NENBUN"].I > 30) ? (dm_["X_NENBUN"].I - 29).ToString() : (dm_["X_NENBUN"].I + 1).ToString();
                        break;
                }
            }

            #region 0印字判定

            /// <summary>0印字判定処理</summary>
            private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
            {
                // The result goes back to DrawClass through onJyokenZero; X_NENBUN answers true
                // without further checks.
                if (fieldname_.ToString() == "X_NENBUN")//事務所送付年分は表示しない
                    return true;

                // For SOKATU_3 and SOKATU_5, the 要素３ values 47, 48, 49, 58 and 59 answer true; for
                // other IDs only 47, 48 and 49 do. Every other value answers false.
                if ((ID =="SOKATU_3")||(ID =="SOKATU_5"))
                {
                    switch (fieldname_.要素３)
                    {
                        case "47":
                        case "49":
                        case "58":
                        case "59":
                   
                        case "48":
                            return true;
                        default:
                            return false;
                    }
                }
                else 
                {
                    switch (fieldname_.要素３)
                    {
                        case "47":
                        case "49":
                        case "48":
                            return true;
                        default:
                            return false;
                    }                
                }
            }
            #endregion

            #region マイナンバー取得＋チェック

            /// <summary>マイナンバー取得＋チェック</summary>
            private string GetMynumber(ref OutRecClass outrec_, string id_,CipherDataManager cipherD_)
            {
                // Unlike PrintSHOKEN, no length check is applied; the value from
                // HoteiUtility.GetMynumber is returned unchanged.
                string str = HoteiUtility.GetMynumber(ref outrec_, id_, DataManager);

                return str;
            }

            #endregion
            /// <summary>
            /// Masking is rerun for every field, not only the number fields, using the PRINT12
            /// output setting.
            /// </summary>
            protected override void onMyNumberPrintIsPrintSetting(ref OutRecClass outrec_, string str_, int recno_)
            {
                //選択された出力条件で再度判定
                HoteiUtility.MaskMynumberPRINT(ID,ref outrec_, DataManager[HoteiUtility.PRINT12].I);
            }
        }
    }

}
