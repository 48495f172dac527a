/*
 * Extends DrawClass with three print flags derived from stored settings, a year-fraction flag and
 * a log-name cleanup. Setting PrintAction also records a log document name with four bracketed
 * suffixes removed. The constructor hooks GetMynumber into the base's onGetMynumber delegate.
 * Hantei must run before any read of the three flags is meant to reflect the settings.
 */
using System;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;
using System.Drawing.Printing;
using Hand.Fendevio.FendevioCipher;

namespace Hand.Fendevio.Hotei30
{
    public class COMMONGOKEIH : DrawClass
    {
        public override System.Drawing.Printing.PrintAction PrintAction
        {
            get
            {
                return this.printAction;
            }
            set
            {
                this.printAction = value;
                // DocumentName is read at the moment PrintAction is assigned, so a name changed
                // afterwards is not reflected in DocumentNameForLog. Each suffix is removed
                // wherever it occurs.
                this.DocumentNameForLog = this.DocumentName.Replace("（追加）", "").Replace("（訂正）", "").Replace("（無効）", "").Replace("（合計）", "");
            }
        }

        bool isNenbun;
        public bool IsNenbun
        {
            set { this.isNenbun = value; }
            get { return this.isNenbun; }
        }

        protected bool isZeirishiPrint;
        public bool IsZeirishiPrint
        {
            get { return this.isZeirishiPrint; }
            set { this.isZeirishiPrint = value; }
        }

        protected bool isZeirishiJimushoPrint;
        public bool IsZeirishiJimushoPrint
        {
            get { return this.isZeirishiJimushoPrint; }
            set { this.isZeirishiJimushoPrint = value; }
        }

        protected bool isZeirishiTelPrint;
        public bool IsZeirishiTelPrint
        {
            get { return this.isZeirishiTelPrint; }
            set { this.isZeirishiTelPrint = value; }
        }

        public COMMONGOKEIH(string id_, string printdll_, DataManager dm_) : base(id_, printdll_, dm_)
        {
            // Registered once per instance; derived classes change the lookup by overriding
            // GetMynumber rather than re-subscribing.
            this.onGetMynumber += this.GetMynumber;
        }

        protected virtual string GetMynumber(ref OutRecClass outrec_, string id_, CipherDataManager cipherD_)
        {
            // cipherD_ is ignored; the lookup uses this instance's DataManager, while outrec_ and
            // id_ are passed through unchanged.
            return HoteiUtility.GetMynumber(ref outrec_, id_, this.DataManager);
        }

        /// <summary>
        /// Each flag is true when its setting is empty or exactly "0" and false for any other
        /// value, so PRINT7 = "1" gives IsZeirishiPrint false.
        /// </summary>
        protected void Hantei()
        {
            if (this.DataManager[HoteiUtility.PRINT8].S == string.Empty)
            {
                IsZeirishiJimushoPrint = true;
            }
            else
            {
                IsZeirishiJimushoPrint = this.DataManager[HoteiUtility.PRINT8].S == "0";
            }

            if (this.DataManager[HoteiUtility.PRINT7].S == string.Empty)
            {
                IsZeirishiPrint = true;
            }
            else
            {
                IsZeirishiPrint = this.DataManager[HoteiUtility.PRINT7].S == "0";
            }

            if (this.DataManager[HoteiUtility.PRINT20].S == string.Empty)
            {
                IsZeirishiTelPrint = true;
            }
            else
            {
                IsZeirishiTelPrint = this.DataManager[HoteiUtility.PRINT20].S == "0";
            }
        }
    }
}
