/*
 * Marks rows of a number-entry grid whose number appears more than once. SetDoubleCheck makes two
 * passes over the rows. The first pass records the first row index seen for each non-empty Number
 * and collects the numbers judged duplicated, comparing names and then Key/SubKey values. The
 * second pass writes the Bikou cell of each row from that list. It then sets
 * IsShowMessageDoubleCheck from whether the active cell's text is a flagged number. The
 * constructor and Dispose only create and release the components container.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Hand.Fendevio.Hotei30
{
    public class MynumberGridKSYAIN : Hand.Fendevio.Lambda.MyNumberInput.MynumberGrid
    {
        private System.ComponentModel.IContainer components;
        
        public MynumberGridKSYAIN()
        {
            InitializeComponent();
        }

        #region "二重チェック"
        public override void SetDoubleCheck()
        {
            // Maps each number to the index, stored as a string, of the first row that carried it;
            // later rows are compared only with that first row.
            Dictionary<string, string> dicBefore = new Dictionary<string, string>();
            // Numbers already judged duplicated; once a number is here, later rows with it are not
            // compared again, and every row with it is marked in the second pass.
            List<string> otherPairs = new List<string>();
            System.Collections.Specialized.NameValueCollection nameValue = new System.Collections.Specialized.NameValueCollection();
            
            string key = string.Empty;

            // 二重チェック不要の場合ここでめしあげ
            if (!IsDoubleCheck) return;

            #region 同一番号検索
            try
            {
                //同一番号検索
                for (int i = 0; i < Uds.Rows.Count; i++)
                {

                    // Rows are read by index up to Uds.Rows.Count, so this grid's rows and the Uds
                    // rows are taken to line up one to one.
                    key = this.Rows[i].GetCellValue("Number").ToString();
                    if (key != "")
				    {						
                        if (dicBefore.ContainsKey(key))
                        {
                            //乗っかってたら

                            if (otherPairs.IndexOf(key) == -1)
                            {
                                //未使用であれば、key値を使用して、dicから先行の名前を引っ張り出し

                                int befKey = Convert.ToInt32(dicBefore[key]);
                                //先行の人と今の人の名前を空白を除いて比較
                                string befName = this.Rows[befKey].GetCellValue("shimei").ToString().Replace(" ", "").Replace("　", "");
                                string nowName = this.Rows[i].GetCellValue("shimei").ToString().Replace(" ", "").Replace("　", "");

                                if (befName == nowName)
                                {
                                    //同じ名前だった場合 個人IDの組み合わせで判定

                                    //先行の個人IDを取得
                                    string befKojin = this.Rows[befKey].GetCellValue("Key").ToString();
                                    string befSubKojin = this.Rows[befKey].GetCellValue("SubKey").ToString();
                                    //今の人の個人IDを取得
                                    string nowKojin = this.Rows[i].GetCellValue("Key").ToString();
                                    string nowSubKojin = this.Rows[i].GetCellValue("SubKey").ToString();

                                    //個人IDの比較
                                    if ( 
                                        //先行のみ扶養IDありで、先行の扶養IDと今の個人IDが相違する場合は重複としない
                                        !(befSubKojin != "" && nowSubKojin == "" && befSubKojin != nowKojin) &&
                                        //今のみ扶養IDありで、先行の個人IDと今の扶養IDが相違する場合は重複としない
                                        !(befSubKojin == "" && nowSubKojin != "" && befKojin != nowSubKojin)
                                        )
                                        {
                                            // Reached unless exactly one of the two rows has a
                                            // SubKey and that SubKey differs from the other row's
                                            // Key; if both SubKeys are empty or both are set, a
                                            // matching name always flags the number. Example:
                                            // earlier Key "A", SubKey ""; later SubKey "A" equals
                                            // the earlier Key, so the number is flagged, while a
                                            // later SubKey of "C" is not flagged.
                                            otherPairs.Add(key);
                                        }
                                }
                                else
                                {
                                    //名前違ったらその時点で番号重複
                                    otherPairs.Add(key);
                                }
                            }
                        }
                        else
                        {
                            //乗っかってなかったら

                            //今の行を先行の行としてdicに追加
                            dicBefore.Add(key,i.ToString());

                        }
                    }

                }
                #endregion
                #region "要フォーカス"

                // This pass runs after every number is classified, so the first row of a
                // duplicated number is marked too, not only the later rows.
                for (int i = 0; i < Uds.Rows.Count; i++)
                {
                    key = this.Rows[i].GetCellValue("Number").ToString();
                    if (key == "") continue;
                    string bikou = this.Rows[i].GetCellValue("Bikou").ToString();

                    switch (bikou)
                    {
                        // Rows already marked "番号誤り" keep that mark and are neither cleared nor
                        // marked "重複".
                        case "番号誤り":
                            continue;
                        default:

                            if (otherPairs.IndexOf(key) == -1)
                            {
                                // Clearing overwrites any other Bikou text, so a "重複" left from an
                                // earlier check is removed once the number is no longer
                                // duplicated.
                                this.Rows[i].Cells["Bikou"].Value = "";
                            }
                            else
                            {
                                this.Rows[i].Cells["Bikou"].Value = "重複";
                            }
                            break;

                    }
                }

                //2013/09/24 単票モードの次票遷移の抑止判定はここで絞る
                IsShowMessageDoubleCheck = !(otherPairs.IndexOf(ActiveCell.Text) == -1);
                #endregion
            }
            catch
            {
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // components is created in InitializeComponent and is released only on managed
            // disposal; base.Dispose runs in either case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

        }
        #endregion
    }
}
