/*
 * Computes the GHKYJU report from the HIKYJU1 table held in a DataManager and writes counts,
 * payment amounts and tax amounts into GHKYJU_T_* fields. Calculate is the only entry point. It
 * resets the instance's decimal accumulators and then either zeroes the added, corrected and
 * cancelled sections or runs Mainasu_Calculate, SumCalculate, CommonCalculate for added and then
 * corrected rows, and finally MukoCalculate. Each row has four payment slots, each with a kind, a
 * payment and a tax. Rows are read through DataTable.Select sorted by VIEWIDX. The accumulator
 * fields carry values from Mainasu_Calculate and the Muko steps into the subtractions made in
 * SetTuikaSum and MukoCalculate.
 */
#region 使用するNamespace

using System;

using Hand.Fendevio.Lambda;

#endregion

namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// CalculateGHKYJU1 の概要の説明です。
    /// </summary>
    public class CalculateGHKYJU1 : ICalculate
    {
        #region 定数
        /// <summary>
        /// Chooses which pair of tests MukouSyukeiSub applies. Each value pairs a C184 text on the
        /// C1x side with a C17 code on the current side: 軽減分 with 1, 課税分 with 0 or 1, and 免税分 with
        /// 2. The code only switches on the names and never reads the numeric values.
        /// </summary>
        private enum KazeiKubun : int
        {
            軽減分 = 0,
            課税分 = 1,
            免税分 = 2,
        }

        private const string CKyojyu = "居住者";

        private const string CHiKyojyu = "非居住者";

        /// <summary>
        /// CKazei and CKeigen are compared with the C184 text and also serve as case labels in
        /// Mainasu_Calculate. They must therefore match the stored text exactly. The Select filters
        /// in MukoCalculate_Keigen and MukoCalculate_KazeiKeigen spell the same words inline, so
        /// all of these have to change together.
        /// </summary>
        const string CKazei = "課税分";
        const string CHiKazei = "非課税分";

        const string CIppan = "一般分";
        const string CKeigen = "軽減分";
        #endregion


        #region 使用クラス
        /// <summary>
        /// Shared working fields. Every step reassigns them from its own Select and loop before
        /// reading them, so no step depends on what another step left here. After Calculate returns
        /// they still refer to the last rows that were read.
        /// </summary>
        DB.HIKYJU1Row rowHIKYJU;
        System.Data.DataRow[] rowsHIKYJU;
        #endregion

        #region 集計用変数
        /// <summary>
        /// Filled by the first pass of Mainasu_Calculate from the current slots (C2x to C5x) of C18
        /// = 3 rows and subtracted in MukoCalculate. Each name ends in the section 32 field it
        /// offsets: 2_x are payments, 3_x are taxes and 5_x are exempt payments. Odd x is a reduced
        /// column and even x is a taxable column, so salary uses 1/2, retirement 3/4, services 5/6
        /// and prize money 7/8.
        /// </summary>
        private decimal M_32_2_1;
        private decimal M_32_2_2;
        private decimal M_32_3_1;
        private decimal M_32_3_2;
        private decimal M_32_5_1;
        private decimal M_32_2_3;
        private decimal M_32_2_4;
        private decimal M_32_3_3;
        private decimal M_32_3_4;
        private decimal M_32_5_2;
        private decimal M_32_2_5;
        private decimal M_32_2_6;
        private decimal M_32_3_5;
        private decimal M_32_3_6;
        private decimal M_32_5_3;
        private decimal M_32_2_7;
        private decimal M_32_2_8;
        private decimal M_32_3_7;
        private decimal M_32_3_8;
        private decimal M_32_5_4;

        /// <summary>
        /// Reduced-column accumulators, filled by the second pass of MukoCalculate_Keigen from the
        /// C1x5 payment and C1x6 tax slots. A last suffix of _1 collects C18 = 1 rows and _2
        /// collects C18 = 3 rows. MukoCalculate adds the _1 figure as it is and nets the _2 figure
        /// against the matching M_32_* value.
        /// </summary>
        private decimal _32_2_1_1;
        private decimal _32_2_1_2;
        private decimal _32_3_1_1;
        private decimal _32_3_1_2;
        private decimal _32_2_3_1;
        private decimal _32_2_3_2;
        private decimal _32_3_3_1;
        private decimal _32_3_3_2;
        private decimal _32_2_5_1;
        private decimal _32_2_5_2;
        private decimal _32_3_5_1;
        private decimal _32_3_5_2;
        private decimal _32_2_7_1;
        private decimal _32_2_7_2;
        private decimal _32_3_7_1;
        private decimal _32_3_7_2;

        /// <summary>
        /// Taxable-column accumulators following the same _1/_2 scheme, filled only by
        /// MukoCalculate_KazeiKeigen. The even middle number matches the even-suffixed section 32
        /// field that MukoCalculate assigns from them.
        /// </summary>
        private decimal _32_2_2_1;
        private decimal _32_2_2_2;
        private decimal _32_3_2_1;
        private decimal _32_3_2_2;
        private decimal _32_2_4_1;
        private decimal _32_2_4_2;
        private decimal _32_3_4_1;
        private decimal _32_3_4_2;
        private decimal _32_2_6_1;
        private decimal _32_2_6_2;
        private decimal _32_3_6_1;
        private decimal _32_3_6_2;
        private decimal _32_2_8_1;
        private decimal _32_2_8_2;
        private decimal _32_3_8_1;
        private decimal _32_3_8_2;

        /// <summary>
        /// Exempt payment accumulators, filled only by MukoCalculate_Menzei. The middle number is
        /// the income type from 1 to 4, the same numbering as select3 in Syukei, and the last
        /// suffix again splits C18 = 1 from C18 = 3.
        /// </summary>
        private decimal _32_5_1_1;
        private decimal _32_5_1_2;
        private decimal _32_5_2_1;
        private decimal _32_5_2_2;
        private decimal _32_5_3_1;
        private decimal _32_5_3_2;
        private decimal _32_5_4_1;
        private decimal _32_5_4_2;

        private decimal _M_12_2_1;
        private decimal _M_12_2_2;
        private decimal _M_12_3_1;
        private decimal _M_12_3_2;
        private decimal _M_12_5_1;
        private decimal _M_12_2_3;
        private decimal _M_12_2_4;
        private decimal _M_12_3_3;
        private decimal _M_12_3_4;
        private decimal _M_12_5_2;
        private decimal _M_12_2_5;
        private decimal _M_12_2_6;
        private decimal _M_12_3_5;
        private decimal _M_12_3_6;
        private decimal _M_12_5_3;
        private decimal _M_12_2_7;
        private decimal _M_12_2_8;
        private decimal _M_12_3_7;
        private decimal _M_12_3_8;
        private decimal _M_12_5_4;
        #endregion

        #region フォーム名[ 外部・呼び出し用 ]
        #region フォーム名
        /// <summary>
        /// Returns fixed text on every call. It shares the GHKYJU stem with the field keys this
        /// class writes.
        /// </summary>
        public string FormName
        {
            get 
            {
                return "GHKYJU1";
            }
        }
        #endregion
        #endregion

        #region 計算処理
        /// <summary>
        /// Runs the whole report. Clear must come first because every accumulator field is added to
        /// with += and would otherwise carry totals over from an earlier call on the same instance.
        /// Mainasu_Calculate must run before CommonCalculate(“1”), which subtracts the _M_12_*
        /// fields in SetTuikaSum, and before MukoCalculate, which subtracts the M_32_* fields.
        /// Moving it later would subtract zeros and leave the added and cancelled totals too high.
        /// </summary>
        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            Clear();
            // When KKIHON_T_1_1_7 is zero the report has no rows. Every added, corrected and
            // cancelled field is then zeroed and no other step runs, so nothing from an earlier
            // calculation survives.
            if(D["KKIHON_T_1_1_7"].I == 0)
            {
                AllZeroCalculate(D);
                return;
            }
            // SumCalculate does not read what Mainasu_Calculate gathers, so the ordering rule
            // applies only to the two steps that subtract those fields.
            Mainasu_Calculate(D);
            // SumCalculate fills section 2 from every row regardless of C20. The two
            // CommonCalculate calls that follow write sections 11/12 and 21/22 from filtered rows,
            // and each call changes only the fields carrying its own prefix digit.
            SumCalculate(D);
            // Only this first call runs SyukeiSub and SetTuikaSum, since both are guarded by
            // DataCounterFlg_ == “1”. The corrected call below therefore counts through Syukei
            // with the once-per-row flags and is never netted.
            CommonCalculate(D, "1", "追　加");
            CommonCalculate(D, "2", "訂　正");
            // MukoCalculate reads the table again on its own. Of the earlier work it uses only the
            // M_32_* accumulators, not any field that SumCalculate or CommonCalculate wrote.
            MukoCalculate(D);
        }
        #endregion

        #region 集計
        /// <summary>
        /// Builds section 2 from every row in two passes. The first pass calls Syukei once per slot
        /// to add per-type counts and amounts, then adds them up into the _9, _10, 4_5 and 5_5
        /// totals. The second pass builds the 2_6 to 2_11 summary lines one row at a time under its
        /// own hasPay and C16 rules, so the summary and the per-type figures need not agree.
        /// </summary>
        private void SumCalculate(DataManager D)
        {
            try
            {
                // Select with an empty filter takes every row, sorted by VIEWIDX. The totals do
                // not depend on order, but later loops in this class read rows in the same order.
                rowsHIKYJU = D.T.Tables["HIKYJU1"].Select(string.Empty, "VIEWIDX");

                // These fields are zeroed here because Syukei only adds to them. Without this, a
                // second Calculate would double the figures.
                D["GHKYJU_T_2_1_1"].C = 0;
                D["GHKYJU_T_2_1_2"].C = 0;
                D["GHKYJU_T_2_2_1"].C = 0;
                D["GHKYJU_T_2_2_2"].C = 0;
                D["GHKYJU_T_2_3_1"].C = 0;
                D["GHKYJU_T_2_3_2"].C = 0;
                D["GHKYJU_T_2_4_1"].C = 0;
                D["GHKYJU_T_2_5_1"].C = 0;

                // Within each clearing group, suffixes 1–2 are salary, 3–4 retirement, 5–6
                // services and 7–8 prize money for the 2_1 to 2_3 fields. The exempt 2_4 and 2_5
                // fields use 1 to 4 for the same four types, matching select1, select2 and select3
                // in Syukei.
                D["GHKYJU_T_2_1_3"].C = 0;
                D["GHKYJU_T_2_1_4"].C = 0;
                D["GHKYJU_T_2_2_3"].C = 0;
                D["GHKYJU_T_2_2_4"].C = 0;
                D["GHKYJU_T_2_3_3"].C = 0;
                D["GHKYJU_T_2_3_4"].C = 0;
                D["GHKYJU_T_2_4_2"].C = 0;
                D["GHKYJU_T_2_5_2"].C = 0;

                D["GHKYJU_T_2_1_5"].C = 0;
                D["GHKYJU_T_2_1_6"].C = 0;
                D["GHKYJU_T_2_2_5"].C = 0;
                D["GHKYJU_T_2_2_6"].C = 0;
                D["GHKYJU_T_2_3_5"].C = 0;
                D["GHKYJU_T_2_3_6"].C = 0;
                D["GHKYJU_T_2_4_3"].C = 0;
                D["GHKYJU_T_2_5_3"].C = 0;

                D["GHKYJU_T_2_1_7"].C = 0;
                D["GHKYJU_T_2_1_8"].C = 0;
                D["GHKYJU_T_2_2_7"].C = 0;
                D["GHKYJU_T_2_2_8"].C = 0;
                D["GHKYJU_T_2_3_7"].C = 0;
                D["GHKYJU_T_2_3_8"].C = 0;
                D["GHKYJU_T_2_4_4"].C = 0;
                D["GHKYJU_T_2_5_4"].C = 0;

                int i;
                // isDiscovery is indexed [income type, column], with four types and three columns:
                // reduced, taxable and exempt. The array allocated here is replaced before its
                // first use inside the loop.
                bool[,] isDiscovery = new bool[4, 3];

                for(i = 0; i < rowsHIKYJU.Length; i++)
                {
                    // A new flag array for each row makes the counts per row. Reusing the previous
                    // one would stop counting a type once any earlier row had it.
                    isDiscovery = new bool[4, 3];

                    rowHIKYJU = rowsHIKYJU[i] as DB.HIKYJU1Row;
                    // Between BeginEdit and EndEdit this loop only reads the row and assigns none
                    // of its columns. All writes go to DataManager fields.
                    rowHIKYJU.BeginEdit();
                    // Each row has four payment slots: kind in C21/C31/C41/C51, payment in
                    // C25..C55, tax in C26..C56. C17 gives the treatment for the whole row.
                    isDiscovery = Syukei(D, rowHIKYJU.C21, rowHIKYJU.C17, rowHIKYJU.C25, rowHIKYJU.C26, isDiscovery);
                    isDiscovery = Syukei(D, rowHIKYJU.C31, rowHIKYJU.C17, rowHIKYJU.C35, rowHIKYJU.C36, isDiscovery);
                    isDiscovery = Syukei(D, rowHIKYJU.C41, rowHIKYJU.C17, rowHIKYJU.C45, rowHIKYJU.C46, isDiscovery);
                    isDiscovery = Syukei(D, rowHIKYJU.C51, rowHIKYJU.C17, rowHIKYJU.C55, rowHIKYJU.C56, isDiscovery);
                    rowHIKYJU.EndEdit();
                }
                // Each type total sums the four income-type columns. Odd suffixes (1, 3, 5, 7)
                // give the reduced columns into _9, and even ones (2, 4, 6, 8) give the taxable
                // columns into _10. Example: 2_1_1..2_1_7 of 2, 0, 1, 0 give 2_1_9 = 3.
                D["GHKYJU_T_2_1_9"].C = D["GHKYJU_T_2_1_1"].C + D["GHKYJU_T_2_1_3"].C + D["GHKYJU_T_2_1_5"].C + D["GHKYJU_T_2_1_7"].C;
                D["GHKYJU_T_2_1_10"].C = D["GHKYJU_T_2_1_2"].C + D["GHKYJU_T_2_1_4"].C + D["GHKYJU_T_2_1_6"].C + D["GHKYJU_T_2_1_8"].C;
                D["GHKYJU_T_2_2_9"].C = D["GHKYJU_T_2_2_1"].C + D["GHKYJU_T_2_2_3"].C + D["GHKYJU_T_2_2_5"].C + D["GHKYJU_T_2_2_7"].C;
                D["GHKYJU_T_2_2_10"].C = D["GHKYJU_T_2_2_2"].C + D["GHKYJU_T_2_2_4"].C + D["GHKYJU_T_2_2_6"].C + D["GHKYJU_T_2_2_8"].C;
                D["GHKYJU_T_2_3_9"].C = D["GHKYJU_T_2_3_1"].C + D["GHKYJU_T_2_3_3"].C + D["GHKYJU_T_2_3_5"].C + D["GHKYJU_T_2_3_7"].C;
                D["GHKYJU_T_2_3_10"].C = D["GHKYJU_T_2_3_2"].C + D["GHKYJU_T_2_3_4"].C + D["GHKYJU_T_2_3_6"].C + D["GHKYJU_T_2_3_8"].C;
                // Exempt counts (2_4) and amounts (2_5) use suffixes 1 to 4 directly, because
                // select3 has only one column per type.
                D["GHKYJU_T_2_4_5"].C = D["GHKYJU_T_2_4_1"].C + D["GHKYJU_T_2_4_2"].C + D["GHKYJU_T_2_4_3"].C + D["GHKYJU_T_2_4_4"].C;
                // 2_5_5 is the one exempt amount total. Exempt income has a single column per
                // type, so there is no reduced and taxable pair as there is for 2_2 and 2_3.
                D["GHKYJU_T_2_5_5"].C = D["GHKYJU_T_2_5_1"].C + D["GHKYJU_T_2_5_2"].C + D["GHKYJU_T_2_5_3"].C + D["GHKYJU_T_2_5_4"].C;
                
                // The summary block (2_6 to 2_11) is rebuilt by the loop below with +=, so it has
                // to start at zero.
                D["GHKYJU_T_2_6_1"].C = 0;
                D["GHKYJU_T_2_6_2"].C = 0;
                D["GHKYJU_T_2_7_1"].C = 0;
                D["GHKYJU_T_2_7_2"].C = 0;
                D["GHKYJU_T_2_8_1"].C = 0;
                D["GHKYJU_T_2_8_2"].C = 0;
                D["GHKYJU_T_2_9_1"].C = 0;
                D["GHKYJU_T_2_10_1"].C = 0;
                D["GHKYJU_T_2_11_1"].C = 0;
            
                D["GHKYJU_T_1_1_8"].S = string.Empty;
                // Stores the number Utility.GengoNo gives for the text held in 1_1_12 and 1_1_14.
                // It has to be redone on every calculation so the number follows any change to
                // that text.
                D["GHKYJU_T_1_1_11"].I = Utility.GengoNo(D["GHKYJU_T_1_1_12"].S);
                D["GHKYJU_T_1_1_13"].I = Utility.GengoNo(D["GHKYJU_T_1_1_14"].S);

                // This pass ignores C18 and C20, so added, corrected and cancelled rows all reach
                // the summary when C16 is 0. That differs from CommonCalculate, which sees only
                // one C20 value at a time.
                for(i = 0; i < rowsHIKYJU.Length; i++)
                {
                    rowHIKYJU = rowsHIKYJU[i] as DB.HIKYJU1Row;
                    rowHIKYJU.BeginEdit();
                    // A slot counts only when its kind is filled in and its payment is nonzero. A
                    // slot with tax but no payment adds nothing to the summary.
                    bool hasPay2 = rowHIKYJU.C21 != "" && rowHIKYJU.C25 != 0;
                    bool hasPay3 = rowHIKYJU.C31 != "" && rowHIKYJU.C35 != 0;
                    bool hasPay4 = rowHIKYJU.C41 != "" && rowHIKYJU.C45 != 0;
                    bool hasPay5 = rowHIKYJU.C51 != "" && rowHIKYJU.C55 != 0;
                    // A row in which no slot passes hasPay adds nothing at all here, not even to
                    // the row count 2_11_1.
                    if(hasPay2 || hasPay3 || hasPay4 || hasPay5)
                    {
                        // One flag per income type in the order salary, retirement, services,
                        // prize money. kubunCount is the number of distinct types in the row.
                        // Example: salary in two slots plus services in one gives 2, not 3.
                        bool[] kubunFlags = new bool[4];

                        // The four switch blocks differ only in the slot column they test. A
                        // change to the type labels must be made in all four, in the matching
                        // blocks of CommonCalculate, in Syukei, SyukeiSub, the Muko steps and
                        // Mainasu_Calculate.
                        if(hasPay2)
                        {
                            switch(rowHIKYJU.C21)
                            {
                                case "給料賞与等":
                                    kubunFlags[0] = true;
                                    break;
                                case "退職手当等":
                                    kubunFlags[1] = true;
                                    break;
                                case "役務の報酬":
                                    kubunFlags[2] = true;
                                    break;
                                case "賞　　　金":
                                    kubunFlags[3] = true;
                                    break;
                                // A kind outside the four names still passes hasPay and so adds
                                // its payment and tax to the amounts below, but it sets no flag
                                // and adds nothing to kubunCount.
                                default:
                                    break;
                            }
                        }
                        if(hasPay3)
                        {
                            switch(rowHIKYJU.C31)
                            {
                                case "給料賞与等":
                                    kubunFlags[0] = true;
                                    break;
                                case "退職手当等":
                                    kubunFlags[1] = true;
                                    break;
                                case "役務の報酬":
                                    kubunFlags[2] = true;
                                    break;
                                case "賞　　　金":
                                    kubunFlags[3] = true;
                                    break;
                                default:
                                    break;
                            }
                        }
                        if(hasPay4)
                        {
                            switch(rowHIKYJU.C41)
                            {
                                case "給料賞与等":
                                    kubunFlags[0] = true;
                                    break;
                                case "退職手当等":
                                    kubunFlags[1] = true;
                                    break;
                                case "役務の報酬":
                                    kubunFlags[2] = true;
                                    break;
                                case "賞　　　金":
                                    kubunFlags[3] = true;
                                    break;
                                default:
                                    break;
                            }
                        }
                        if(hasPay5)
                        {
                            switch(rowHIKYJU.C51)
                            {
                                case "給料賞与等":
                                    kubunFlags[0] = true;
                                    break;
                                case "退職手当等":
                                    kubunFlags[1] = true;
                                    break;
                                case "役務の報酬":
                                    kubunFlags[2] = true;
                                    break;
                                case "賞　　　金":
                                    kubunFlags[3] = true;
                                    break;
                                default:
                                    break;
                            }
                        }
                        // kubunCount lies between 0 and 4. It is 0 when every counted slot has an
                        // unknown kind, and such a row still adds its amounts and its 2_11_1
                        // count.
                        int kubunCount = 0;
                        for(int idx = 0; idx < kubunFlags.Length; idx++)
                        {
                            if(kubunFlags[idx])
                            {
                                kubunCount++;
                            }
                        }

                        // Only rows with C16 equal to zero reach the summary. Other rows still
                        // counted in the per-type totals above.
                        if(rowHIKYJU.C16 == 0)
                        {
                            // Treatment 1 goes into the reduced line and, through the next test,
                            // into the taxable line as well. So reduced figures are always
                            // included in the taxable ones.
                            if(rowHIKYJU.C17 == 1)
                            {
                                D["GHKYJU_T_2_6_1"].C += kubunCount;
                                // Example: with C16 = 0 and C17 = 1, salary of 100000 with tax
                                // 10210 in slot 2 and services of 50000 with tax 5105 in slot 3
                                // add 2 to 2_6_1 and 2_6_2, 150000 to 2_7_1 and 2_7_2, 15315 to
                                // 2_8_1 and 2_8_2, and 1 to 2_11_1.
                                D["GHKYJU_T_2_7_1"].C += (hasPay2 ? rowHIKYJU.C25 : 0) + (hasPay3 ? rowHIKYJU.C35 : 0) + (hasPay4 ? rowHIKYJU.C45 : 0) + (hasPay5 ? rowHIKYJU.C55 : 0);
                                D["GHKYJU_T_2_8_1"].C += (hasPay2 ? rowHIKYJU.C26 : 0) + (hasPay3 ? rowHIKYJU.C36 : 0) + (hasPay4 ? rowHIKYJU.C46 : 0) + (hasPay5 ? rowHIKYJU.C56 : 0);
                            }
                            if(rowHIKYJU.C17 == 0 || rowHIKYJU.C17 == 1)
                            {
                                D["GHKYJU_T_2_6_2"].C += kubunCount;
                                D["GHKYJU_T_2_7_2"].C += (hasPay2 ? rowHIKYJU.C25 : 0) + (hasPay3 ? rowHIKYJU.C35 : 0) + (hasPay4 ? rowHIKYJU.C45 : 0) + (hasPay5 ? rowHIKYJU.C55 : 0);
                                D["GHKYJU_T_2_8_2"].C += (hasPay2 ? rowHIKYJU.C26 : 0) + (hasPay3 ? rowHIKYJU.C36 : 0) + (hasPay4 ? rowHIKYJU.C46 : 0) + (hasPay5 ? rowHIKYJU.C56 : 0);
                            }
                            // Exempt rows record only a count and a payment total. There is no tax
                            // line for them.
                            if(rowHIKYJU.C17 == 2)
                            {
                                D["GHKYJU_T_2_9_1"].C += kubunCount;
                                D["GHKYJU_T_2_10_1"].C += (hasPay2 ? rowHIKYJU.C25 : 0) + (hasPay3 ? rowHIKYJU.C35 : 0) + (hasPay4 ? rowHIKYJU.C45 : 0) + (hasPay5 ? rowHIKYJU.C55 : 0);
                            }
                            // 2_11_1 counts rows, not slots: one per row with C16 = 0 and at least
                            // one slot that counts.
                            D["GHKYJU_T_2_11_1"].C++;
                        }
                    }
                    rowHIKYJU.EndEdit();
                }
            }catch(Exception e) {
                throw e;
            }
        }
        #endregion

        #region 集計[CommonCalculate]
        /// <summary>
        /// Totals one record type. DataCounterFlg_ is put in front of the section number, so “1”
        /// writes GHKYJU_T_12_… and “2” writes GHKYJU_T_22_…. JokenName_ is the C20 value the rows
        /// are filtered on. It is also written as the record-type label in 1_1_8.
        /// </summary>
        private void CommonCalculate(DataManager D, string DataCounterFlg_, string JokenName_)
        {
            try
            {
                // All 32 per-type fields of the chosen section are zeroed because Syukei and
                // SyukeiSub only add to them. With “1” the keys read GHKYJU_T_12_…, and with “2”
                // they read GHKYJU_T_22_….
                D[string.Format("GHKYJU_T_{0}2_1_1", DataCounterFlg_)].C = 0;
                D[string.Format("GHKYJU_T_{0}2_1_2", DataCounterFlg_)].C = 0;
                D[string.Format("GHKYJU_T_{0}2_2_1", DataCounterFlg_)].C = 0;
                D[string.Format("GHKYJU_T_{0}2_2_2", DataCounterFlg_)].C = 0;
                D[string.Format("GHKYJU_T_{0}2_3_1", DataCounterFlg_)].C = 0;
                D[string.Format("GHKYJU_T_{0}2_3_2", DataCounterFlg_)].C = 0;
                D[string.Format("GHKYJU_T_{0}2_4_1", DataCounterFlg_)].C = 0;
                D[string.Format("GHKYJU_T_{0}2_5_1", DataCounterFlg_)].C = 0;

                D[string.Format("GHKYJU_T_{0}2_1_3", DataCounterFlg_)].C = 0;
                D[string.Format("GHKYJU_T_{0}2_1_4", DataCounterFlg_)].C = 0;
                D[string.Format("GHKYJU_T_{0}2_2_3", DataCounterFlg_)].C = 0;
                D[string.Format("GHKYJU_T_{0}2_2_4", DataCounterFlg_)].C = 0;
                D[string.Format("GHKYJU_T_{0}2_3_3", DataCounterFlg_)].C = 0;
                D[string.Format("GHKYJU_T_{0}2_3_4", DataCounterFlg_)].C = 0;
                D[string.Format("GHKYJU_T_{0}2_4_2", DataCounterFlg_)].C = 0;
                D[string.Format("GHKYJU_T_{0}2_5_2", DataCounterFlg_)].C = 0;

                D[string.Format("GHKYJU_T_{0}2_1_5", DataCounterFlg_)].C = 0;
                D[string.Format("GHKYJU_T_{0}2_1_6", DataCounterFlg_)].C = 0;
                D[string.Format("GHKYJU_T_{0}2_2_5", DataCounterFlg_)].C = 0;
                D[string.Format("GHKYJU_T_{0}2_2_6", DataCounterFlg_)].C = 0;
                D[string.Format("GHKYJU_T_{0}2_3_5", DataCounterFlg_)].C = 0;
                D[string.Format("GHKYJU_T_{0}2_3_6", DataCounterFlg_)].C = 0;
                D[string.Format("GHKYJU_T_{0}2_4_3", DataCounterFlg_)].C = 0;
                D[string.Format("GHKYJU_T_{0}2_5_3", DataCounterFlg_)].C = 0;

                D[string.Format("GHKYJU_T_{0}2_1_7", DataCounterFlg_)].C = 0;
                D[string.Format("GHKYJU_T_{0}2_1_8", DataCounterFlg_)].C = 0;
                D[string.Format("GHKYJU_T_{0}2_2_7", DataCounterFlg_)].C = 0;
                D[string.Format("GHKYJU_T_{0}2_2_8", DataCounterFlg_)].C = 0;
                D[string.Format("GHKYJU_T_{0}2_3_7", DataCounterFlg_)].C = 0;
                D[string.Format("GHKYJU_T_{0}2_3_8", DataCounterFlg_)].C = 0;
                D[string.Format("GHKYJU_T_{0}2_4_4", DataCounterFlg_)].C = 0;
                D[string.Format("GHKYJU_T_{0}2_5_4", DataCounterFlg_)].C = 0;

                // The filter is built by pasting in JokenName_ between single quotes. A value
                // holding a quote would change the DataTable expression, so only the fixed labels
                // from Calculate are passed in.
                rowsHIKYJU = D.T.Tables["HIKYJU1"].Select("C20 = '" + JokenName_ + "'", "VIEWIDX");

                int i;
                bool[,] isDiscovery = new bool[4, 3];

                for(i = 0; i < rowsHIKYJU.Length; i++)
                {
                    // A fresh array is made for each row as in SumCalculate. For “1” the overload
                    // never sets a flag, so the array stays all false and serves only to satisfy
                    // the signature.
                    isDiscovery = new bool[4, 3];

                    rowHIKYJU = rowsHIKYJU[i] as DB.HIKYJU1Row;
                    rowHIKYJU.BeginEdit();
                    // This overload gets DataCounterFlg_. For “1” it adds only the amounts and
                    // leaves the counts to SyukeiSub below, because added records are counted net
                    // of the values in the C1x1 slots.
                    isDiscovery = Syukei(D, rowHIKYJU.C21, rowHIKYJU.C17, rowHIKYJU.C25, rowHIKYJU.C26, isDiscovery, DataCounterFlg_);
                    isDiscovery = Syukei(D, rowHIKYJU.C31, rowHIKYJU.C17, rowHIKYJU.C35, rowHIKYJU.C36, isDiscovery, DataCounterFlg_);
                    isDiscovery = Syukei(D, rowHIKYJU.C41, rowHIKYJU.C17, rowHIKYJU.C45, rowHIKYJU.C46, isDiscovery, DataCounterFlg_);
                    isDiscovery = Syukei(D, rowHIKYJU.C51, rowHIKYJU.C17, rowHIKYJU.C55, rowHIKYJU.C56, isDiscovery, DataCounterFlg_);
                    rowHIKYJU.EndEdit();
                }
                // Counting for added records looks at each income type once per row, in the fixed
                // order of the four type names. The sign rules are in SyukeiSub.
                if(DataCounterFlg_ == "1")
                {
                    // The same filtered rows are walked a second time, once for each income type.
                    // Each SyukeiSub call moves a type's count by at most +1 from the current
                    // slots and −1 from the C1x slots, so one row changes a count by −1, 0 or +1.
                    for(i = 0; i < rowsHIKYJU.Length; i++)
                    {
                        rowHIKYJU = rowsHIKYJU[i] as DB.HIKYJU1Row;
                        rowHIKYJU.BeginEdit();
                        SyukeiSub(D, "給料賞与等", rowHIKYJU);
                        SyukeiSub(D, "退職手当等", rowHIKYJU);
                        SyukeiSub(D, "役務の報酬", rowHIKYJU);
                        SyukeiSub(D, "賞　　　金", rowHIKYJU);
                        rowHIKYJU.EndEdit();
                    }
                }
                // These totals are taken before SetTuikaSum, which changes only amount fields
                // (2_x, 3_x, 5_x). The count totals 1_9, 1_10 and 4_5 are therefore final here.
                D[string.Format("GHKYJU_T_{0}2_1_9", DataCounterFlg_)].C = D[string.Format("GHKYJU_T_{0}2_1_1", DataCounterFlg_)].C + D[string.Format("GHKYJU_T_{0}2_1_3", DataCounterFlg_)].C + D[string.Format("GHKYJU_T_{0}2_1_5", DataCounterFlg_)].C + D[string.Format("GHKYJU_T_{0}2_1_7", DataCounterFlg_)].C;
                D[string.Format("GHKYJU_T_{0}2_1_10", DataCounterFlg_)].C = D[string.Format("GHKYJU_T_{0}2_1_2", DataCounterFlg_)].C + D[string.Format("GHKYJU_T_{0}2_1_4", DataCounterFlg_)].C + D[string.Format("GHKYJU_T_{0}2_1_6", DataCounterFlg_)].C + D[string.Format("GHKYJU_T_{0}2_1_8", DataCounterFlg_)].C;

                D[string.Format("GHKYJU_T_{0}2_4_5", DataCounterFlg_)].C = D[string.Format("GHKYJU_T_{0}2_4_1", DataCounterFlg_)].C + D[string.Format("GHKYJU_T_{0}2_4_2", DataCounterFlg_)].C + D[string.Format("GHKYJU_T_{0}2_4_3", DataCounterFlg_)].C + D[string.Format("GHKYJU_T_{0}2_4_4", DataCounterFlg_)].C;

                // This summary block is rebuilt from zero below in the same way as the 2_6 to 2_11
                // block of SumCalculate. It draws on the current slots only, and SetTuikaSum does
                // not change it, so the added-record summary is not netted against the C1x slots.
                D[string.Format("GHKYJU_T_{0}2_6_1", DataCounterFlg_)].C = 0;
                D[string.Format("GHKYJU_T_{0}2_6_2", DataCounterFlg_)].C = 0;
                D[string.Format("GHKYJU_T_{0}2_7_1", DataCounterFlg_)].C = 0;
                D[string.Format("GHKYJU_T_{0}2_7_2", DataCounterFlg_)].C = 0;
                D[string.Format("GHKYJU_T_{0}2_8_1", DataCounterFlg_)].C = 0;
                D[string.Format("GHKYJU_T_{0}2_8_2", DataCounterFlg_)].C = 0;
                D[string.Format("GHKYJU_T_{0}2_9_1", DataCounterFlg_)].C = 0;
                D[string.Format("GHKYJU_T_{0}2_10_1", DataCounterFlg_)].C = 0;
                D[string.Format("GHKYJU_T_{0}2_11_1", DataCounterFlg_)].C = 0;

                D[string.Format("GHKYJU_T_{0}1_1_8", DataCounterFlg_)].S = JokenName_;
                // GengoNo is applied to each section's own 1_1_12 and 1_1_14 text, so sections 11
                // and 21 each keep their own pair of numbers, apart from the main section's pair.
                D[string.Format("GHKYJU_T_{0}1_1_11", DataCounterFlg_)].I = Utility.GengoNo(D[string.Format("GHKYJU_T_{0}1_1_12", DataCounterFlg_)].S);
                D[string.Format("GHKYJU_T_{0}1_1_13", DataCounterFlg_)].I = Utility.GengoNo(D[string.Format("GHKYJU_T_{0}1_1_14", DataCounterFlg_)].S);

                // Follows the same summary rules as the second loop of SumCalculate, limited to
                // rows with this C20 value. A row with C16 not equal to 0 has still given its
                // amounts to the per-type fields through Syukei above.
                for(i = 0; i < rowsHIKYJU.Length; i++)
                {
                    rowHIKYJU = rowsHIKYJU[i] as DB.HIKYJU1Row;
                    rowHIKYJU.BeginEdit();
                    bool hasPay2 = rowHIKYJU.C21 != "" && rowHIKYJU.C25 != 0;
                    bool hasPay3 = rowHIKYJU.C31 != "" && rowHIKYJU.C35 != 0;
                    bool hasPay4 = rowHIKYJU.C41 != "" && rowHIKYJU.C45 != 0;
                    bool hasPay5 = rowHIKYJU.C51 != "" && rowHIKYJU.C55 != 0;
                    if(hasPay2 || hasPay3 || hasPay4 || hasPay5)
                    {
                        bool[] kubunFlags = new bool[4];

                        if(hasPay2)
                        {
                            switch(rowHIKYJU.C21)
                            {
                                case "給料賞与等":
                                    kubunFlags[0] = true;
                                    break;
                                case "退職手当等":
                                    kubunFlags[1] = true;
                                    break;
                                case "役務の報酬":
                                    kubunFlags[2] = true;
                                    break;
                                case "賞　　　金":
                                    kubunFlags[3] = true;
                                    break;
                                default:
                                    break;
                            }
                        }
                        if(hasPay3)
                        {
                            switch(rowHIKYJU.C31)
                            {
                                case "給料賞与等":
                                    kubunFlags[0] = true;
                                    break;
                                case "退職手当等":
                                    kubunFlags[1] = true;
                                    break;
                                case "役務の報酬":
                                    kubunFlags[2] = true;
                                    break;
                                case "賞　　　金":
                                    kubunFlags[3] = true;
                                    break;
                                default:
                                    break;
                            }
                        }
                        if(hasPay4)
                        {
                            switch(rowHIKYJU.C41)
                            {
                                case "給料賞与等":
                                    kubunFlags[0] = true;
                                    break;
                                case "退職手当等":
                                    kubunFlags[1] = true;
                                    break;
                                case "役務の報酬":
                                    kubunFlags[2] = true;
                                    break;
                                case "賞　　　金":
                                    kubunFlags[3] = true;
                                    break;
                                default:
                                    break;
                            }
                        }
                        if(hasPay5)
                        {
                            switch(rowHIKYJU.C51)
                            {
                                case "給料賞与等":
                                    kubunFlags[0] = true;
                                    break;
                                case "退職手当等":
                                    kubunFlags[1] = true;
                                    break;
                                case "役務の報酬":
                                    kubunFlags[2] = true;
                                    break;
                                case "賞　　　金":
                                    kubunFlags[3] = true;
                                    break;
                                default:
                                    break;
                            }
                        }
                        int kubunCount = 0;
                        for(int idx = 0; idx < kubunFlags.Length; idx++)
                        {
                            if(kubunFlags[idx])
                            {
                                kubunCount++;
                            }
                        }

                        if(rowHIKYJU.C16 == 0)
                        {
                            if(rowHIKYJU.C17 == 1)
                            {
                                D[string.Format("GHKYJU_T_{0}2_6_1", DataCounterFlg_)].C += kubunCount;
                                D[string.Format("GHKYJU_T_{0}2_7_1", DataCounterFlg_)].C += (hasPay2 ? rowHIKYJU.C25 : 0) + (hasPay3 ? rowHIKYJU.C35 : 0) + (hasPay4 ? rowHIKYJU.C45 : 0) + (hasPay5 ? rowHIKYJU.C55 : 0);
                                D[string.Format("GHKYJU_T_{0}2_8_1", DataCounterFlg_)].C += (hasPay2 ? rowHIKYJU.C26 : 0) + (hasPay3 ? rowHIKYJU.C36 : 0) + (hasPay4 ? rowHIKYJU.C46 : 0) + (hasPay5 ? rowHIKYJU.C56 : 0);
                            }
                            if(rowHIKYJU.C17 == 0 || rowHIKYJU.C17 == 1)
                            {
                                D[string.Format("GHKYJU_T_{0}2_6_2", DataCounterFlg_)].C += kubunCount;
                                D[string.Format("GHKYJU_T_{0}2_7_2", DataCounterFlg_)].C += (hasPay2 ? rowHIKYJU.C25 : 0) + (hasPay3 ? rowHIKYJU.C35 : 0) + (hasPay4 ? rowHIKYJU.C45 : 0) + (hasPay5 ? rowHIKYJU.C55 : 0);
                                D[string.Format("GHKYJU_T_{0}2_8_2", DataCounterFlg_)].C += (hasPay2 ? rowHIKYJU.C26 : 0) + (hasPay3 ? rowHIKYJU.C36 : 0) + (hasPay4 ? rowHIKYJU.C46 : 0) + (hasPay5 ? rowHIKYJU.C56 : 0);
                            }
                            if(rowHIKYJU.C17 == 2)
                            {
                                D[string.Format("GHKYJU_T_{0}2_9_1", DataCounterFlg_)].C += kubunCount;
                                D[string.Format("GHKYJU_T_{0}2_10_1", DataCounterFlg_)].C += (hasPay2 ? rowHIKYJU.C25 : 0) + (hasPay3 ? rowHIKYJU.C35 : 0) + (hasPay4 ? rowHIKYJU.C45 : 0) + (hasPay5 ? rowHIKYJU.C55 : 0);
                            }
                            D[string.Format("GHKYJU_T_{0}2_11_1", DataCounterFlg_)].C++;
                        }
                    }
                    rowHIKYJU.EndEdit();
                }
                // For added records, the C1x5/C1x6 amounts collected by Mainasu_Calculate are
                // subtracted, so the figures are net. This must come before the amount totals
                // below, otherwise 2_9, 2_10, 3_9, 3_10 and 5_5 would leave the subtraction out.
                if(DataCounterFlg_ == "1")
                {
                    SetTuikaSum(D);
                }

                // Amount totals use the same odd and even split as the count totals, now taken
                // after any net adjustment.
                D[string.Format("GHKYJU_T_{0}2_2_9", DataCounterFlg_)].C = D[string.Format("GHKYJU_T_{0}2_2_1", DataCounterFlg_)].C + D[string.Format("GHKYJU_T_{0}2_2_3", DataCounterFlg_)].C + D[string.Format("GHKYJU_T_{0}2_2_5", DataCounterFlg_)].C + D[string.Format("GHKYJU_T_{0}2_2_7", DataCounterFlg_)].C;
                D[string.Format("GHKYJU_T_{0}2_2_10", DataCounterFlg_)].C = D[string.Format("GHKYJU_T_{0}2_2_2", DataCounterFlg_)].C + D[string.Format("GHKYJU_T_{0}2_2_4", DataCounterFlg_)].C + D[string.Format("GHKYJU_T_{0}2_2_6", DataCounterFlg_)].C + D[string.Format("GHKYJU_T_{0}2_2_8", DataCounterFlg_)].C;
                D[string.Format("GHKYJU_T_{0}2_3_9", DataCounterFlg_)].C = D[string.Format("GHKYJU_T_{0}2_3_1", DataCounterFlg_)].C + D[string.Format("GHKYJU_T_{0}2_3_3", DataCounterFlg_)].C + D[string.Format("GHKYJU_T_{0}2_3_5", DataCounterFlg_)].C + D[string.Format("GHKYJU_T_{0}2_3_7", DataCounterFlg_)].C;
                D[string.Format("GHKYJU_T_{0}2_3_10", DataCounterFlg_)].C = D[string.Format("GHKYJU_T_{0}2_3_2", DataCounterFlg_)].C + D[string.Format("GHKYJU_T_{0}2_3_4", DataCounterFlg_)].C + D[string.Format("GHKYJU_T_{0}2_3_6", DataCounterFlg_)].C + D[string.Format("GHKYJU_T_{0}2_3_8", DataCounterFlg_)].C;
                D[string.Format("GHKYJU_T_{0}2_5_5", DataCounterFlg_)].C = D[string.Format("GHKYJU_T_{0}2_5_1", DataCounterFlg_)].C + D[string.Format("GHKYJU_T_{0}2_5_2", DataCounterFlg_)].C + D[string.Format("GHKYJU_T_{0}2_5_3", DataCounterFlg_)].C + D[string.Format("GHKYJU_T_{0}2_5_4", DataCounterFlg_)].C;
            }catch(Exception e) {
                throw e;
            }
        }
        #endregion

        #region 追加集計をセット
        /// <summary>
        /// Takes the C1x5/C1x6 amounts of added rows, gathered in Mainasu_Calculate, away from the
        /// added-record amounts. Each field has its own total, so the order of the lines does not
        /// matter. It relies on Mainasu_Calculate and Clear having set the _M_12_* fields during
        /// the same Calculate.
        /// </summary>
        private void SetTuikaSum(DataManager D)
        {
            try
            {
                // Example: if the added rows' current slots gave 12_2_1 = 300000 and their C1x5
                // salary slots under 軽減分 gave _M_12_2_1 = 120000, the field becomes 180000. The
                // result falls below zero when the C1x slots hold more than the current slots.
                D["GHKYJU_T_12_2_1"].C -= _M_12_2_1;
                D["GHKYJU_T_12_2_2"].C -= _M_12_2_2;
                D["GHKYJU_T_12_3_1"].C -= _M_12_3_1;
                D["GHKYJU_T_12_3_2"].C -= _M_12_3_2;
                D["GHKYJU_T_12_5_1"].C -= _M_12_5_1;
                D["GHKYJU_T_12_2_3"].C -= _M_12_2_3;
                D["GHKYJU_T_12_2_4"].C -= _M_12_2_4;
                D["GHKYJU_T_12_3_3"].C -= _M_12_3_3;
                D["GHKYJU_T_12_3_4"].C -= _M_12_3_4;
                D["GHKYJU_T_12_5_2"].C -= _M_12_5_2;
                D["GHKYJU_T_12_2_5"].C -= _M_12_2_5;
                D["GHKYJU_T_12_2_6"].C -= _M_12_2_6;
                D["GHKYJU_T_12_3_5"].C -= _M_12_3_5;
                D["GHKYJU_T_12_3_6"].C -= _M_12_3_6;
                D["GHKYJU_T_12_5_3"].C -= _M_12_5_3;
                D["GHKYJU_T_12_2_7"].C -= _M_12_2_7;
                D["GHKYJU_T_12_2_8"].C -= _M_12_2_8;
                D["GHKYJU_T_12_3_7"].C -= _M_12_3_7;
                D["GHKYJU_T_12_3_8"].C -= _M_12_3_8;
                D["GHKYJU_T_12_5_4"].C -= _M_12_5_4;
            }catch
            {
            }
        }
        #endregion

        #region 無効計算
        /// <summary>
        /// Builds the cancelled-record section 32. The fields are zeroed first because the three
        /// Muko steps only add to them. The amounts are then put together from the three kinds of
        /// gathered values.
        /// </summary>
        private void MukoCalculate(DataManager D)
        {
            try
            {
                MukoDataClear(D);
                // Each of the three steps reselects the rows itself and writes its own set of
                // fields: reduced columns and the 6_1 to 8_1 lines, taxable columns and the 6_2 to
                // 8_2 lines, and exempt counts with the 9_1 and 10_1 lines. Their order among
                // themselves therefore does not change the result.
                MukoCalculate_Keigen(D);
                MukoCalculate_KazeiKeigen(D);
                MukoCalculate_Menzei(D);

                // Cancelled amount = C18 = 1 total + (C18 = 3 total − current-slot total of C18 =
                // 3 rows). Example: _32_2_1_1 = 500000, _32_2_1_2 = 300000 and M_32_2_1 = 200000
                // give 600000.
                D["GHKYJU_T_32_2_1"].C = _32_2_1_1 + (_32_2_1_2 - M_32_2_1);
                D["GHKYJU_T_32_2_2"].C = _32_2_2_1 + (_32_2_2_2 - M_32_2_2);
                D["GHKYJU_T_32_3_1"].C = _32_3_1_1 + (_32_3_1_2 - M_32_3_1);
                D["GHKYJU_T_32_3_2"].C = _32_3_2_1 + (_32_3_2_2 - M_32_3_2);
                // The exempt lines use the same formula with the _32_5_n_* accumulators, which
                // only MukoCalculate_Menzei fills, and the M_32_5_* values from C17 = 2 rows.
                D["GHKYJU_T_32_5_1"].C = _32_5_1_1 + (_32_5_1_2 - M_32_5_1);
                D["GHKYJU_T_32_2_3"].C = _32_2_3_1 + (_32_2_3_2 - M_32_2_3);
                D["GHKYJU_T_32_2_4"].C = _32_2_4_1 + (_32_2_4_2 - M_32_2_4);
                D["GHKYJU_T_32_3_3"].C = _32_3_3_1 + (_32_3_3_2 - M_32_3_3);
                D["GHKYJU_T_32_3_4"].C = _32_3_4_1 + (_32_3_4_2 - M_32_3_4);
                D["GHKYJU_T_32_5_2"].C = _32_5_2_1 + (_32_5_2_2 - M_32_5_2);
                D["GHKYJU_T_32_2_5"].C = _32_2_5_1 + (_32_2_5_2 - M_32_2_5);
                D["GHKYJU_T_32_2_6"].C = _32_2_6_1 + (_32_2_6_2 - M_32_2_6);
                D["GHKYJU_T_32_3_5"].C = _32_3_5_1 + (_32_3_5_2 - M_32_3_5);
                D["GHKYJU_T_32_3_6"].C = _32_3_6_1 + (_32_3_6_2 - M_32_3_6);
                D["GHKYJU_T_32_5_3"].C = _32_5_3_1 + (_32_5_3_2 - M_32_5_3);
                D["GHKYJU_T_32_2_7"].C = _32_2_7_1 + (_32_2_7_2 - M_32_2_7);
                D["GHKYJU_T_32_2_8"].C = _32_2_8_1 + (_32_2_8_2 - M_32_2_8);
                D["GHKYJU_T_32_3_7"].C = _32_3_7_1 + (_32_3_7_2 - M_32_3_7);
                D["GHKYJU_T_32_3_8"].C = _32_3_8_1 + (_32_3_8_2 - M_32_3_8);
                D["GHKYJU_T_32_5_4"].C = _32_5_4_1 + (_32_5_4_2 - M_32_5_4);

                // The count totals take the 1_x fields that the Muko steps built up with += on top
                // of the values MukoDataClear set.
                D["GHKYJU_T_32_1_9"].C = D["GHKYJU_T_32_1_1"].C + D["GHKYJU_T_32_1_3"].C + D["GHKYJU_T_32_1_5"].C + D["GHKYJU_T_32_1_7"].C;
                D["GHKYJU_T_32_1_10"].C = D["GHKYJU_T_32_1_2"].C + D["GHKYJU_T_32_1_4"].C + D["GHKYJU_T_32_1_6"].C + D["GHKYJU_T_32_1_8"].C;
                D["GHKYJU_T_32_2_9"].C = D["GHKYJU_T_32_2_1"].C + D["GHKYJU_T_32_2_3"].C + D["GHKYJU_T_32_2_5"].C + D["GHKYJU_T_32_2_7"].C;
                D["GHKYJU_T_32_2_10"].C = D["GHKYJU_T_32_2_2"].C + D["GHKYJU_T_32_2_4"].C + D["GHKYJU_T_32_2_6"].C + D["GHKYJU_T_32_2_8"].C;
                D["GHKYJU_T_32_3_9"].C = D["GHKYJU_T_32_3_1"].C + D["GHKYJU_T_32_3_3"].C + D["GHKYJU_T_32_3_5"].C + D["GHKYJU_T_32_3_7"].C;
                D["GHKYJU_T_32_3_10"].C = D["GHKYJU_T_32_3_2"].C + D["GHKYJU_T_32_3_4"].C + D["GHKYJU_T_32_3_6"].C + D["GHKYJU_T_32_3_8"].C;
                // 4_5 adds up the exempt counts built by MukoCalculate_Menzei. 5_5 adds up the
                // exempt amounts assigned above, so both exempt totals come from one step.
                D["GHKYJU_T_32_4_5"].C = D["GHKYJU_T_32_4_1"].C + D["GHKYJU_T_32_4_2"].C + D["GHKYJU_T_32_4_3"].C + D["GHKYJU_T_32_4_4"].C;
                D["GHKYJU_T_32_5_5"].C = D["GHKYJU_T_32_5_1"].C + D["GHKYJU_T_32_5_2"].C + D["GHKYJU_T_32_5_3"].C + D["GHKYJU_T_32_5_4"].C;

                // The row count comes after the other figures and has no effect on them.
                Muko_Kensu(D);

                // Section 31 gets a fixed label because cancelled rows are chosen by C18 and C120
                // rather than by a C20 filter text, as CommonCalculate does.
                D["GHKYJU_T_31_1_8"].S = "無　効";
                D["GHKYJU_T_31_1_11"].I = Utility.GengoNo(D["GHKYJU_T_31_1_12"].S);
                D["GHKYJU_T_31_1_13"].I = Utility.GengoNo(D["GHKYJU_T_31_1_14"].S);
            }catch(Exception e) {
                throw e;
            }
        }
        #endregion

        #region 無効集計[MukouSyukeiSub]
        /// <summary>
        /// Gives the net count for one income type on one C18 = 3 row: +1 if a C1x1 slot holds the
        /// type with a nonzero C1x5, and −1 if a current slot holds it with a nonzero payment. The
        /// result is always −1, 0 or +1. The reduced, taxable or exempt choice is applied to each
        /// side separately: C184 text for the first test and C17 for the second. Example: a row
        /// with C184 = 課税分 and C17 = 0, both holding services, returns 0 for 課税分.
        /// </summary>
        private int MukouSyukeiSub(DataManager d_, string kubun_, DB.HIKYJU1Row row_, KazeiKubun kazeiKubun_)
        {
            int count = 0;

            bool aFlg = false;
            bool bFlg = false;

            switch(kazeiKubun_)
            {
                case KazeiKubun.軽減分: //軽減
                    aFlg = (row_.C184 == CKeigen);
                    bFlg = (row_.C17 == 1);
                    break;
                case KazeiKubun.課税分: //課税
                    // 課税分 also takes 軽減分 rows, keeping reduced figures inside the taxable ones, as
                    // in the main totals.
                    aFlg = (row_.C184 == CKazei || row_.C184 == CKeigen);
                    bFlg = (row_.C17 == 0 || row_.C17 == 1);
                    break;
                case KazeiKubun.免税分: //免税
                    // 免税分 is written inline rather than through a constant, so it must match the
                    // text in the filter of MukoCalculate_Menzei and the tests in SyukeiSub and
                    // Mainasu_Calculate.
                    aFlg = (row_.C184 == "免税分");
                    bFlg = (row_.C17 == 2);
                    break;
            }

            // Within each side the four slots are joined by OR, so a type held in several slots
            // still changes count by only one. A slot with a zero payment never counts, whatever
            // its kind.
            if(aFlg)
            {
                if((row_.C121 == kubun_ && row_.C125 != 0) ||
                (row_.C131 == kubun_ && row_.C135 != 0) ||
                (row_.C141 == kubun_ && row_.C145 != 0) ||
                (row_.C151 == kubun_ && row_.C155 != 0))
                {
                    count++;
                }
            }
            if(bFlg)
            {
                if((row_.C21 == kubun_ && row_.C25 != 0) ||
                (row_.C31 == kubun_ && row_.C35 != 0) ||
                (row_.C41 == kubun_ && row_.C45 != 0) ||
                (row_.C51 == kubun_ && row_.C55 != 0))
                {
                    count--;
                }
            }
            return count;
        }
        #endregion

        #region 無効計算軽減[MukoCalculate_Keigen]
        /// <summary>
        /// Builds the reduced columns of section 32. The first pass adds the net counts of C18 = 3
        /// rows. The second pass, over rows with C184 = 軽減分, adds the amounts and further counts.
        /// </summary>
        private void MukoCalculate_Keigen(DataManager D)
        {
            bool[] isFugaiHakken = new bool[4];
            bool[] isMukoHakken = new bool[4];

            try
            {
                // The first pass goes over every row but acts only on C18 = 3 rows through
                // MukouSyukeiSub. Its net −1/0/+1 results share the 32_1_x fields with the +1
                // counts added in the second pass, so both passes together build the final counts.
                rowsHIKYJU = D.T.Tables["HIKYJU1"].Select(string.Empty, "VIEWIDX");
                int i, j;

                for(i = 0; i < rowsHIKYJU.Length; i++)
                {
                    rowHIKYJU = rowsHIKYJU[i] as DB.HIKYJU1Row;
                    rowHIKYJU.BeginEdit();
                    // C18 = 3 rows are the ones whose C1x slots and current slots are netted
                    // against each other. Rows with any other C18 value add nothing in this pass.
                    if(rowHIKYJU.C18 == 3)
                    {
                        D["GHKYJU_T_32_1_1"].C += MukouSyukeiSub(D, "給料賞与等", rowHIKYJU, KazeiKubun.軽減分);
                        D["GHKYJU_T_32_1_3"].C += MukouSyukeiSub(D, "退職手当等", rowHIKYJU, KazeiKubun.軽減分);
                        D["GHKYJU_T_32_1_5"].C += MukouSyukeiSub(D, "役務の報酬", rowHIKYJU, KazeiKubun.軽減分);
                        D["GHKYJU_T_32_1_7"].C += MukouSyukeiSub(D, "賞　　　金", rowHIKYJU, KazeiKubun.軽減分);
                    }
                    rowHIKYJU.EndEdit();
                }

                // The filter value uses the same text as CKeigen. Both have to change together.
                rowsHIKYJU = D.T.Tables["HIKYJU1"].Select("C184 = '軽減分'", "VIEWIDX");

                for(i = 0; i < rowsHIKYJU.Length; i++)
                {
                    // The flags are reset for each row, so each income type is counted at most
                    // once per row. A row with two types can still add 2.
                    isFugaiHakken[0] = false;
                    isFugaiHakken[1] = false;
                    isFugaiHakken[2] = false;
                    isFugaiHakken[3] = false;

                    isMukoHakken[0] = false;
                    isMukoHakken[1] = false;
                    isMukoHakken[2] = false;
                    isMukoHakken[3] = false;

                    rowHIKYJU = rowsHIKYJU[i] as DB.HIKYJU1Row;
                    rowHIKYJU.BeginEdit();
                    // j covers slot numbers 2 to 5, so the built names read C121 to C151 for the
                    // kind, C125 to C155 for the payment and C126 to C156 for the tax.
                    for(j = 2; j <= 5; j++)
                    {
                        // The casts expect C1x1 to be a string, C18 a byte and C1x5/C1x6 decimals.
                        // A DBNull or a different type throws, and the catch passes it on to
                        // Calculate.
                        switch((string)rowHIKYJU[string.Format("C1{0}1", j)])
                        {
                            // A slot whose kind is empty or matches none of the four labels falls
                            // through this switch and adds nothing, because there is no default
                            // case.
                            case "給料賞与等":
                                switch((byte)rowHIKYJU["C18"])
                                {
                                    // C18 = 1 rows go into the _1 totals and are counted. C18 = 3
                                    // rows go only into the _2 totals, because their counts
                                    // already came from the net first pass. Other C18 values add
                                    // nothing to these totals.
                                    case 1:
                                        // Example: a C18 = 1 row with salary of 200000 and tax
                                        // 40840 in C125/C126 and salary of 100000 and tax 20420 in
                                        // C135/C136 adds 300000 to _32_2_1_1 and 61260 to
                                        // _32_3_1_1, but raises 32_1_1 by only one.
                                        _32_2_1_1 += (decimal)rowHIKYJU[string.Format("C1{0}5", j)];
                                        _32_3_1_1 += (decimal)rowHIKYJU[string.Format("C1{0}6", j)];
                                        if(!isFugaiHakken[0] && (decimal)rowHIKYJU[string.Format("C1{0}5", j)] != 0)
                                        {
                                            D["GHKYJU_T_32_1_1"].C++;
                                            isFugaiHakken[0] = true;
                                        }

                                        break;
                                    case 3:
                                        // C18 = 3 amounts are kept apart so that MukoCalculate can
                                        // net them against M_32_*. The tax is added here even when
                                        // the payment is zero, because no nonzero test guards
                                        // these two lines.
                                        _32_2_1_2 += (decimal)rowHIKYJU[string.Format("C1{0}5", j)];
                                        _32_3_1_2 += (decimal)rowHIKYJU[string.Format("C1{0}6", j)];
                                        break;
                                }
                                if((string)rowHIKYJU["C120"] == "無　効")
                                {
                                    if((decimal)rowHIKYJU[string.Format("C1{0}5", j)] != 0)
                                    {
                                        D["GHKYJU_T_32_7_1"].C += (decimal)rowHIKYJU[string.Format("C1{0}5", j)];
                                        D["GHKYJU_T_32_8_1"].C += (decimal)rowHIKYJU[string.Format("C1{0}6", j)];
                                        if(!isMukoHakken[0])
                                        {
                                            D["GHKYJU_T_32_6_1"].C++;
                                            isMukoHakken[0] = true;
                                        }
                                    }
                                }
                                break;
                            case "退職手当等":
                                switch((byte)rowHIKYJU["C18"])
                                {
                                    case 1:
                                        _32_2_3_1 += (decimal)rowHIKYJU[string.Format("C1{0}5", j)];
                                        _32_3_3_1 += (decimal)rowHIKYJU[string.Format("C1{0}6", j)];
                                        if(!isFugaiHakken[1] && (decimal)rowHIKYJU[string.Format("C1{0}5", j)] != 0)
                                        {
                                            D["GHKYJU_T_32_1_3"].C++;
                                            isFugaiHakken[1] = true;
                                        }
                                        break;
                                    case 3:
                                        _32_2_3_2 += (decimal)rowHIKYJU[string.Format("C1{0}5", j)];
                                        _32_3_3_2 += (decimal)rowHIKYJU[string.Format("C1{0}6", j)];
                                        break;
                                }
                                if((string)rowHIKYJU["C120"] == "無　効")
                                {
                                    if((decimal)rowHIKYJU[string.Format("C1{0}5", j)] != 0)
                                    {
                                        D["GHKYJU_T_32_7_1"].C += (decimal)rowHIKYJU[string.Format("C1{0}5", j)];
                                        D["GHKYJU_T_32_8_1"].C += (decimal)rowHIKYJU[string.Format("C1{0}6", j)];
                                        if(!isMukoHakken[1])
                                        {
                                            D["GHKYJU_T_32_6_1"].C++;
                                            isMukoHakken[1] = true;
                                        }
                                    }
                                }
                                break;
                            case "役務の報酬":
                                switch((byte)rowHIKYJU["C18"])
                                {
                                    case 1:
                                        _32_2_5_1 += (decimal)rowHIKYJU[string.Format("C1{0}5", j)];
                                        _32_3_5_1 += (decimal)rowHIKYJU[string.Format("C1{0}6", j)];
                                        if(!isFugaiHakken[2] && (decimal)rowHIKYJU[string.Format("C1{0}5", j)] != 0)
                                        {
                                            D["GHKYJU_T_32_1_5"].C++;
                                            isFugaiHakken[2] = true;
                                        }
                                        break;
                                    case 3:
                                        _32_2_5_2 += (decimal)rowHIKYJU[string.Format("C1{0}5", j)];
                                        _32_3_5_2 += (decimal)rowHIKYJU[string.Format("C1{0}6", j)];
                                        break;
                                }
                                if((string)rowHIKYJU["C120"] == "無　効")
                                {
                                    if((decimal)rowHIKYJU[string.Format("C1{0}5", j)] != 0)
                                    {
                                        D["GHKYJU_T_32_7_1"].C += (decimal)rowHIKYJU[string.Format("C1{0}5", j)];
                                        D["GHKYJU_T_32_8_1"].C += (decimal)rowHIKYJU[string.Format("C1{0}6", j)];
                                        if(!isMukoHakken[2])
                                        {
                                            D["GHKYJU_T_32_6_1"].C++;
                                            isMukoHakken[2] = true;
                                        }
                                    }
                                }
                                break;
                            case "賞　　　金":
                                switch((byte)rowHIKYJU["C18"])
                                {
                                    case 1:
                                        _32_2_7_1 += (decimal)rowHIKYJU[string.Format("C1{0}5", j)];
                                        _32_3_7_1 += (decimal)rowHIKYJU[string.Format("C1{0}6", j)];
                                        if(!isFugaiHakken[3] && !isFugaiHakken[3] && (decimal)rowHIKYJU[string.Format("C1{0}5", j)] != 0)
                                        {
                                            D["GHKYJU_T_32_1_7"].C++;
                                            isFugaiHakken[3] = true;
                                        }
                                        break;
                                    case 3:
                                        _32_2_7_2 += (decimal)rowHIKYJU[string.Format("C1{0}5", j)];
                                        _32_3_7_2 += (decimal)rowHIKYJU[string.Format("C1{0}6", j)];
                                        break;
                                }
                                if((string)rowHIKYJU["C120"] == "無　効")
                                {
                                    if((decimal)rowHIKYJU[string.Format("C1{0}5", j)] != 0)
                                    {
                                        D["GHKYJU_T_32_7_1"].C += (decimal)rowHIKYJU[string.Format("C1{0}5", j)];
                                        D["GHKYJU_T_32_8_1"].C += (decimal)rowHIKYJU[string.Format("C1{0}6", j)];
                                        if(!isMukoHakken[3])
                                        {
                                            D["GHKYJU_T_32_6_1"].C++;
                                            isMukoHakken[3] = true;
                                        }
                                    }
                                }
                                break;
                        }
                    }
                    rowHIKYJU.EndEdit();
                }
            }catch(Exception e) {
                throw e;
            }
        }
        #endregion

        #region 無効計算課税軽減[MukoCalculate_KazeiKeigen]
        /// <summary>
        /// The same as the reduced step but for the taxable columns (even suffixes and _2 lines).
        /// The row filter takes both 軽減分 and 課税分.
        /// </summary>
        private void MukoCalculate_KazeiKeigen(DataManager D)
        {
            bool[] isFugaiHakken = new bool[4];
            bool[] isMukoHakken = new bool[4];
            int i, j;
            try
            {
                // The first pass passes 課税分 to MukouSyukeiSub. That accepts either 軽減分 or 課税分 text
                // on the C1x side and C17 of 0 or 1 on the current side, so the net counts in
                // 32_1_2 to 32_1_8 take in reduced rows as well.
                rowsHIKYJU = D.T.Tables["HIKYJU1"].Select(string.Empty, "VIEWIDX");

                for(i = 0; i < rowsHIKYJU.Length; i++)
                {
                    rowHIKYJU = rowsHIKYJU[i] as DB.HIKYJU1Row;
                    rowHIKYJU.BeginEdit();
                    if(rowHIKYJU.C18 == 3)
                    {
                        D["GHKYJU_T_32_1_2"].C += MukouSyukeiSub(D, "給料賞与等", rowHIKYJU, KazeiKubun.課税分);
                        D["GHKYJU_T_32_1_4"].C += MukouSyukeiSub(D, "退職手当等", rowHIKYJU, KazeiKubun.課税分);
                        D["GHKYJU_T_32_1_6"].C += MukouSyukeiSub(D, "役務の報酬", rowHIKYJU, KazeiKubun.課税分);
                        D["GHKYJU_T_32_1_8"].C += MukouSyukeiSub(D, "賞　　　金", rowHIKYJU, KazeiKubun.課税分);
                    }
                    rowHIKYJU.EndEdit();
                }

                // 軽減分 rows are selected here as well as in MukoCalculate_Keigen. Their amounts
                // therefore go into both the odd and the even accumulators, which keeps the
                // taxable cancelled totals inclusive of the reduced ones.
                rowsHIKYJU = D.T.Tables["HIKYJU1"].Select("(C184 = '軽減分' OR C184 = '課税分')", "VIEWIDX");

                for(i = 0; i < rowsHIKYJU.Length; i++)
                {
                    isFugaiHakken[0] = false;
                    isFugaiHakken[1] = false;
                    isFugaiHakken[2] = false;
                    isFugaiHakken[3] = false;

                    isMukoHakken[0] = false;
                    isMukoHakken[1] = false;
                    isMukoHakken[2] = false;
                    isMukoHakken[3] = false;

                    rowHIKYJU = rowsHIKYJU[i] as DB.HIKYJU1Row;
                    rowHIKYJU.BeginEdit();
                    for(j = 2; j <= 5; j++)
                    {
                        // Each type block below follows the reduced step with the even suffixes 2,
                        // 4, 6 and 8. The per-row flags again limit each type to one count on each
                        // side.
                        switch((string)rowHIKYJU[string.Format("C1{0}1", j)])
                        {
                            case "給料賞与等":
                                switch((byte)rowHIKYJU["C18"])
                                {
                                    case 1:
                                        _32_2_2_1 += (decimal)rowHIKYJU[string.Format("C1{0}5", j)];
                                        _32_3_2_1 += (decimal)rowHIKYJU[string.Format("C1{0}6", j)];
                                        if(!isFugaiHakken[0] && (decimal)rowHIKYJU[string.Format("C1{0}5", j)] != 0)
                                        {
                                            D["GHKYJU_T_32_1_2"].C++;
                                            isFugaiHakken[0] = true;
                                        }
                                        break;
                                    case 3:
                                        _32_2_2_2 += (decimal)rowHIKYJU[string.Format("C1{0}5", j)];
                                        _32_3_2_2 += (decimal)rowHIKYJU[string.Format("C1{0}6", j)];
                                        break;
                                }
                                if((string)rowHIKYJU["C120"] == "無　効")
                                {
                                    if((decimal)rowHIKYJU[string.Format("C1{0}5", j)] != 0)
                                    {
                                        D["GHKYJU_T_32_7_2"].C += (decimal)rowHIKYJU[string.Format("C1{0}5", j)];
                                        D["GHKYJU_T_32_8_2"].C += (decimal)rowHIKYJU[string.Format("C1{0}6", j)];
                                        if(!isMukoHakken[0])
                                        {
                                            D["GHKYJU_T_32_6_2"].C++;
                                            isMukoHakken[0] = true;
                                        }
                                    }
                                }
                                break;
                            case "退職手当等":
                                switch((byte)rowHIKYJU["C18"])
                                {
                                    case 1:
                                        _32_2_4_1 += (decimal)rowHIKYJU[string.Format("C1{0}5", j)];
                                        _32_3_4_1 += (decimal)rowHIKYJU[string.Format("C1{0}6", j)];
                                        if(!isFugaiHakken[1] && (decimal)rowHIKYJU[string.Format("C1{0}5", j)] != 0)
                                        {
                                            D["GHKYJU_T_32_1_4"].C++;
                                            isFugaiHakken[1] = true;
                                        }
                                        break;
                                    case 3:
                                        _32_2_4_2 += (decimal)rowHIKYJU[string.Format("C1{0}5", j)];
                                        _32_3_4_2 += (decimal)rowHIKYJU[string.Format("C1{0}6", j)];
                                        break;
                                }
                                if((string)rowHIKYJU["C120"] == "無　効")
                                {
                                    if((decimal)rowHIKYJU[string.Format("C1{0}5", j)] != 0)
                                    {
                                        D["GHKYJU_T_32_7_2"].C += (decimal)rowHIKYJU[string.Format("C1{0}5", j)];
                                        D["GHKYJU_T_32_8_2"].C += (decimal)rowHIKYJU[string.Format("C1{0}6", j)];
                                        if(!isMukoHakken[1])
                                        {
                                            D["GHKYJU_T_32_6_2"].C++;
                                            isMukoHakken[1] = true;
                                        }
                                    }
                                }
                                break;
                            case "役務の報酬":
                                switch((byte)rowHIKYJU["C18"])
                                {
                                    case 1:
                                        _32_2_6_1 += (decimal)rowHIKYJU[string.Format("C1{0}5", j)];
                                        _32_3_6_1 += (decimal)rowHIKYJU[string.Format("C1{0}6", j)];
                                        if(!isFugaiHakken[2] && (decimal)rowHIKYJU[string.Format("C1{0}5", j)] != 0)
                                        {
                                            D["GHKYJU_T_32_1_6"].C++;
                                            isFugaiHakken[2] = true;
                                        }
                                        break;
                                    case 3:
                                        _32_2_6_2 += (decimal)rowHIKYJU[string.Format("C1{0}5", j)];
                                        _32_3_6_2 += (decimal)rowHIKYJU[string.Format("C1{0}6", j)];
                                        break;
                                }
                                if((string)rowHIKYJU["C120"] == "無　効")
                                {
                                    if((decimal)rowHIKYJU[string.Format("C1{0}5", j)] != 0)
                                    {
                                        D["GHKYJU_T_32_7_2"].C += (decimal)rowHIKYJU[string.Format("C1{0}5", j)];
                                        D["GHKYJU_T_32_8_2"].C += (decimal)rowHIKYJU[string.Format("C1{0}6", j)];
                                        if(!isMukoHakken[2])
                                        {
                                            D["GHKYJU_T_32_6_2"].C++;
                                            isMukoHakken[2] = true;
                                        }
                                    }
                                }
                                break;
                            case "賞　　　金":
                                switch((byte)rowHIKYJU["C18"])
                                {
                                    case 1:
                                        _32_2_8_1 += (decimal)rowHIKYJU[string.Format("C1{0}5", j)];
                                        _32_3_8_1 += (decimal)rowHIKYJU[string.Format("C1{0}6", j)];
                                        if(!isFugaiHakken[3] && !isFugaiHakken[3] && (decimal)rowHIKYJU[string.Format("C1{0}5", j)] != 0)
                                        {
                                            D["GHKYJU_T_32_1_8"].C++;
                                            isFugaiHakken[3] = true;
                                        }
                                        break;
                                    case 3:
                                        _32_2_8_2 += (decimal)rowHIKYJU[string.Format("C1{0}5", j)];
                                        _32_3_8_2 += (decimal)rowHIKYJU[string.Format("C1{0}6", j)];
                                        break;
                                }
                                if((string)rowHIKYJU["C120"] == "無　効")
                                {
                                    if((decimal)rowHIKYJU[string.Format("C1{0}5", j)] != 0)
                                    {
                                        D["GHKYJU_T_32_7_2"].C += (decimal)rowHIKYJU[string.Format("C1{0}5", j)];
                                        D["GHKYJU_T_32_8_2"].C += (decimal)rowHIKYJU[string.Format("C1{0}6", j)];
                                        if(!isMukoHakken[3])
                                        {
                                            D["GHKYJU_T_32_6_2"].C++;
                                            isMukoHakken[3] = true;
                                        }
                                    }
                                }
                                break;
                        }
                    }
                    rowHIKYJU.EndEdit();
                }
            }catch(Exception e) {
                throw e;
            }
        }
        #endregion

        #region 無効計算免税[MukoCalculate_Menzei]
        /// <summary>
        /// Exempt columns of section 32. Only payments are collected because there is no tax line
        /// for exempt income. Counts go into 4_x and cancelled-row figures into 9_1/10_1.
        /// </summary>
        private void MukoCalculate_Menzei(DataManager D)
        {
            bool[] isFugaiHakken = new bool[4];
            bool[] isMukoHakken = new bool[4];
            int i, j;
            try
            {
                // Here MukouSyukeiSub compares C184 = 免税分 with C17 = 2, and the net counts go to
                // 4_1 to 4_4 rather than to the 1_x fields used for reduced and taxable columns.
                rowsHIKYJU = D.T.Tables["HIKYJU1"].Select(string.Empty, "VIEWIDX");

                for(i = 0; i < rowsHIKYJU.Length; i++)
                {
                    rowHIKYJU = rowsHIKYJU[i] as DB.HIKYJU1Row;
                    rowHIKYJU.BeginEdit();
                    if(rowHIKYJU.C18 == 3)
                    {
                        D["GHKYJU_T_32_4_1"].C += MukouSyukeiSub(D, "給料賞与等", rowHIKYJU, KazeiKubun.免税分);
                        D["GHKYJU_T_32_4_2"].C += MukouSyukeiSub(D, "退職手当等", rowHIKYJU, KazeiKubun.免税分);
                        D["GHKYJU_T_32_4_3"].C += MukouSyukeiSub(D, "役務の報酬", rowHIKYJU, KazeiKubun.免税分);
                        D["GHKYJU_T_32_4_4"].C += MukouSyukeiSub(D, "賞　　　金", rowHIKYJU, KazeiKubun.免税分);
                    }
                    rowHIKYJU.EndEdit();
                }

                // Only 免税分 rows are read in this pass, so a 軽減分 or 課税分 row never reaches the
                // exempt figures.
                rowsHIKYJU = D.T.Tables["HIKYJU1"].Select("C184 = '免税分'", "VIEWIDX");

                for(i = 0; i < rowsHIKYJU.Length; i++)
                {
                    isFugaiHakken[0] = false;
                    isFugaiHakken[1] = false;
                    isFugaiHakken[2] = false;
                    isFugaiHakken[3] = false;

                    isMukoHakken[0] = false;
                    isMukoHakken[1] = false;
                    isMukoHakken[2] = false;
                    isMukoHakken[3] = false;

                    rowHIKYJU = rowsHIKYJU[i] as DB.HIKYJU1Row;
                    rowHIKYJU.BeginEdit();
                    for(j = 2; j <= 5; j++)
                    {
                        // Each type writes the exempt fields numbered by type from 1 to 4, as
                        // select3 does in Syukei. Only the C1x5 payment is read, and the C1x6 tax
                        // column is never used in this step.
                        switch((string)rowHIKYJU[string.Format("C1{0}1", j)])
                        {
                            case "給料賞与等":
                                switch((byte)rowHIKYJU["C18"])
                                {
                                    case 1:
                                        _32_5_1_1 += (decimal)rowHIKYJU[string.Format("C1{0}5", j)];
                                        if(!isFugaiHakken[0] && (decimal)rowHIKYJU[string.Format("C1{0}5", j)] != 0)
                                        {
                                            D["GHKYJU_T_32_4_1"].C++;
                                            isFugaiHakken[0] = true;
                                        }
                                        break;
                                    case 3:
                                        _32_5_1_2 += (decimal)rowHIKYJU[string.Format("C1{0}5", j)];
                                        break;
                                }
                                if((string)rowHIKYJU["C120"] == "無　効")
                                {
                                    if((decimal)rowHIKYJU[string.Format("C1{0}5", j)] != 0)
                                    {
                                        // Cancelled exempt rows add their payments to 10_1 and one
                                        // count per type to 9_1. Only the _1 lines are written,
                                        // because exempt income has a single column.
                                        D["GHKYJU_T_32_10_1"].C += (decimal)rowHIKYJU[string.Format("C1{0}5", j)];
                                        if(!isMukoHakken[0])
                                        {
                                            D["GHKYJU_T_32_9_1"].C++;
                                            isMukoHakken[0] = true;
                                        }
                                    }
                                }
                                break;
                            case "退職手当等":
                                switch((byte)rowHIKYJU["C18"])
                                {
                                    case 1:
                                        _32_5_2_1 += (decimal)rowHIKYJU[string.Format("C1{0}5", j)];
                                        if(!isFugaiHakken[1] && (decimal)rowHIKYJU[string.Format("C1{0}5", j)] != 0)
                                        {
                                            D["GHKYJU_T_32_4_2"].C++;
                                            isFugaiHakken[1] = true;
                                        }
                                        break;
                                    case 3:
                                        _32_5_2_2 += (decimal)rowHIKYJU[string.Format("C1{0}5", j)];
                                        break;
                                }
                                if((string)rowHIKYJU["C120"] == "無　効")
                                {
                                    if((decimal)rowHIKYJU[string.Format("C1{0}5", j)] != 0)
                                    {
                                        D["GHKYJU_T_32_10_1"].C += (decimal)rowHIKYJU[string.Format("C1{0}5", j)];
                                        if(!isMukoHakken[1])
                                        {
                                            D["GHKYJU_T_32_9_1"].C++;
                                            isMukoHakken[1] = true;
                                        }
                                    }
                                }
                                break;
                            case "役務の報酬":
                                switch((byte)rowHIKYJU["C18"])
                                {
                                    case 1:
                                        _32_5_3_1 += (decimal)rowHIKYJU[string.Format("C1{0}5", j)];
                                        if(!isFugaiHakken[2] && (decimal)rowHIKYJU[string.Format("C1{0}5", j)] != 0)
                                        {
                                            D["GHKYJU_T_32_4_3"].C++;
                                            isFugaiHakken[2] = true;
                                        }
                                        break;
                                    case 3:
                                        _32_5_3_2 += (decimal)rowHIKYJU[string.Format("C1{0}5", j)];
                                        break;
                                }
                                if((string)rowHIKYJU["C120"] == "無　効")
                                {
                                    if((decimal)rowHIKYJU[string.Format("C1{0}5", j)] != 0)
                                    {
                                        D["GHKYJU_T_32_10_1"].C += (decimal)rowHIKYJU[string.Format("C1{0}5", j)];
                                        if(!isMukoHakken[2])
                                        {
                                            D["GHKYJU_T_32_9_1"].C++;
                                            isMukoHakken[2] = true;
                                        }
                                    }
                                }
                                break;
                            case "賞　　　金":
                                switch((byte)rowHIKYJU["C18"])
                                {
                                    case 1:
                                        _32_5_4_1 += (decimal)rowHIKYJU[string.Format("C1{0}5", j)];
                                        if(!isFugaiHakken[3] && (decimal)rowHIKYJU[string.Format("C1{0}5", j)] != 0)
                                        {
                                            D["GHKYJU_T_32_4_4"].C++;
                                            isFugaiHakken[3] = true;
                                        }
                                        break;
                                    case 3:
                                        _32_5_4_2 += (decimal)rowHIKYJU[string.Format("C1{0}5", j)];
                                        break;
                                }
                                if((string)rowHIKYJU["C120"] == "無　効")
                                {
                                    if((decimal)rowHIKYJU[string.Format("C1{0}5", j)] != 0)
                                    {
                                        D["GHKYJU_T_32_10_1"].C += (decimal)rowHIKYJU[string.Format("C1{0}5", j)];
                                        if(!isMukoHakken[3])
                                        {
                                            D["GHKYJU_T_32_9_1"].C++;
                                            isMukoHakken[3] = true;
                                        }
                                    }
                                }
                                break;
                        }
                    }
                    rowHIKYJU.EndEdit();
                }
            }catch(Exception e) {
                throw e;
            }
        }
        #endregion

        #region 無効件数
        private void Muko_Kensu(DataManager D)
        {
            string query = string.Empty;
            try
            {
                // The loop builds ((C121 <> '' AND C125 <> 0) OR (C131 <> '' AND C135 <> 0) OR
                // (C141 <> '' AND C145 <> 0) OR (C151 <> '' AND C155 <> 0)). The first pass opens
                // the outer bracket, and the last pass closes it instead of adding OR.
                for(int i = 2; i <= 5; i++)
                {
                    if(query == string.Empty)
                    {
                        query = "(";
                    }

                    query += string.Format("(C1{0}1", i) + " <> '' AND " + string.Format("C1{0}5", i) + " <> 0)";

                    if(i != 5)
                    {
                        query += " OR ";
                    }
                    else
                    {
                        query += ")";
                    }
                }

                // The C120 test is joined to the OR group, so a row needs both the cancel mark and
                // one qualifying slot. Only Length is used, so the sort order has no effect. C18
                // and C184 play no part here, unlike in the three Muko steps, so this row count
                // can differ from the per-type counts.
                D["GHKYJU_T_32_11_1"].C = D.T.Tables["HIKYJU1"].Select("(C120 = '無　効') AND " + query, "VIEWIDX").Length;
            }catch(Exception e) {
                throw e;
            }
        }
        #endregion

        #region マイナス処理
        private void Mainasu_Calculate(DataManager D)
        {
            string query = string.Empty;
            System.Data.DataRow[] dataRows = null;

            try
            {
                query = "C18 = 3";

                dataRows = D.T.Tables["HIKYJU1"].Select(query, "VIEWIDX");

                for(int i = 0; i < dataRows.Length; i++)
                {
                    rowHIKYJU = dataRows[i] as DB.HIKYJU1Row;

                    for(int j = 2; j <= 5; j++)
                    {
                        // Column names are built from j = 2..5. Here “C{0}5” gives C25..C55, while
                        // the second pass uses “C1{0}5” for C125..C155. Changing the pattern moves
                        // the figures to the other set of slots.
                        switch((string)rowHIKYJU[string.Format("C{0}1", j)])
                        {
                            case "給料賞与等":
                                // The cast needs C17 to be stored as a byte value. A value of
                                // another type or DBNull throws, and that throw is caught at the
                                // end of this method.
                                switch((byte)rowHIKYJU["C17"])
                                {
                                    // C17 = 0 adds only to the taxable (even) fields. A C17 value
                                    // outside 0 to 2 matches no case and adds nothing for that
                                    // slot.
                                    case 0:
                                        M_32_2_2 += (decimal)rowHIKYJU[string.Format("C{0}5", j)];
                                        M_32_3_2 += (decimal)rowHIKYJU[string.Format("C{0}6", j)];
                                        break;
                                    // Treatment 1 adds to both the reduced (odd) and the taxable
                                    // (even) fields, so the later subtraction comes off both
                                    // lines. Example: 50000 here raises M_32_2_1 and M_32_2_2 by
                                    // 50000 each.
                                    case 1:
                                        M_32_2_1 += (decimal)rowHIKYJU[string.Format("C{0}5", j)];
                                        M_32_2_2 += (decimal)rowHIKYJU[string.Format("C{0}5", j)];

                                        M_32_3_1 += (decimal)rowHIKYJU[string.Format("C{0}6", j)];
                                        M_32_3_2 += (decimal)rowHIKYJU[string.Format("C{0}6", j)];
                                        break;
                                    // Exempt rows add only payment, because the exempt section has
                                    // no tax line.
                                    case 2:
                                        M_32_5_1 += (decimal)rowHIKYJU[string.Format("C{0}5", j)];
                                        break;
                                }
                                break;
                            case "退職手当等":
                                switch((byte)rowHIKYJU["C17"])
                                {
                                    case 0:
                                        M_32_2_4 += (decimal)rowHIKYJU[string.Format("C{0}5", j)];
                                        M_32_3_4 += (decimal)rowHIKYJU[string.Format("C{0}6", j)];
                                        break;
                                    case 1:
                                        M_32_2_3 += (decimal)rowHIKYJU[string.Format("C{0}5", j)];
                                        M_32_2_4 += (decimal)rowHIKYJU[string.Format("C{0}5", j)];

                                        M_32_3_3 += (decimal)rowHIKYJU[string.Format("C{0}6", j)];
                                        M_32_3_4 += (decimal)rowHIKYJU[string.Format("C{0}6", j)];
                                        break;
                                    case 2:
                                        M_32_5_2 += (decimal)rowHIKYJU[string.Format("C{0}5", j)];
                                        break;
                                }
                                break;
                            case "役務の報酬":
                                switch((byte)rowHIKYJU["C17"])
                                {
                                    case 0:
                                        M_32_2_6 += (decimal)rowHIKYJU[string.Format("C{0}5", j)];
                                        M_32_3_6 += (decimal)rowHIKYJU[string.Format("C{0}6", j)];
                                        break;
                                    case 1:
                                        M_32_2_5 += (decimal)rowHIKYJU[string.Format("C{0}5", j)];
                                        M_32_2_6 += (decimal)rowHIKYJU[string.Format("C{0}5", j)];

                                        M_32_3_5 += (decimal)rowHIKYJU[string.Format("C{0}6", j)];
                                        M_32_3_6 += (decimal)rowHIKYJU[string.Format("C{0}6", j)];
                                        break;
                                    case 2:
                                        M_32_5_3 += (decimal)rowHIKYJU[string.Format("C{0}5", j)];
                                        break;
                                }
                                break;
                            case "賞　　　金":
                                switch((byte)rowHIKYJU["C17"])
                                {
                                    case 0:
                                        M_32_2_8 += (decimal)rowHIKYJU[string.Format("C{0}5", j)];
                                        M_32_3_8 += (decimal)rowHIKYJU[string.Format("C{0}6", j)];
                                        break;
                                    case 1:
                                        M_32_2_7 += (decimal)rowHIKYJU[string.Format("C{0}5", j)];
                                        M_32_2_8 += (decimal)rowHIKYJU[string.Format("C{0}5", j)];

                                        M_32_3_7 += (decimal)rowHIKYJU[string.Format("C{0}6", j)];
                                        M_32_3_8 += (decimal)rowHIKYJU[string.Format("C{0}6", j)];
                                        break;
                                    case 2:
                                        M_32_5_4 += (decimal)rowHIKYJU[string.Format("C{0}5", j)];
                                        break;
                                }
                                break;
                        }
                    }
                }

                // This pass does not look at C18. An added row that is also C18 = 3 therefore
                // feeds both passes, from different slots: current slots in the first and C1x
                // slots here.
                query = "C20 = '追　加'";

                dataRows = D.T.Tables["HIKYJU1"].Select(query, "VIEWIDX");

                for(int k = 0; k < dataRows.Length; k++)
                {
                    rowHIKYJU = dataRows[k] as DB.HIKYJU1Row;

                    for(int j = 2; j <= 5; j++)
                    {
                        switch((string)rowHIKYJU[string.Format("C1{0}1", j)])
                        {
                            case "給料賞与等":
                                // C184 = CKeigen adds to both odd and even fields, as C17 = 1 does
                                // in the first pass. CKazei adds only to the even fields, and 免税分
                                // only to the 5_x payment field. Any other text adds nothing.
                                switch((string)rowHIKYJU["C184"])
                                {
                                    case CKeigen:
                                        // Example: a 軽減分 salary slot with payment 80000 and tax
                                        // 16336 raises _M_12_2_1 and _M_12_2_2 by 80000 each, and
                                        // _M_12_3_1 and _M_12_3_2 by 16336 each.
                                        _M_12_2_1 += (decimal)rowHIKYJU[string.Format("C1{0}5", j)];
                                        _M_12_2_2 += (decimal)rowHIKYJU[string.Format("C1{0}5", j)];

                                        _M_12_3_1 += (decimal)rowHIKYJU[string.Format("C1{0}6", j)];
                                        _M_12_3_2 += (decimal)rowHIKYJU[string.Format("C1{0}6", j)];
                                        break;
                                    case CKazei:
                                        _M_12_2_2 += (decimal)rowHIKYJU[string.Format("C1{0}5", j)];
                                        _M_12_3_2 += (decimal)rowHIKYJU[string.Format("C1{0}6", j)];
                                        break;
                                    case "免税分":
                                        _M_12_5_1 += (decimal)rowHIKYJU[string.Format("C1{0}5", j)];
                                        break;
                                }
                                break;
                            case "退職手当等":
                                switch((string)rowHIKYJU["C184"])
                                {
                                    case CKeigen:
                                        _M_12_2_3 += (decimal)rowHIKYJU[string.Format("C1{0}5", j)];
                                        _M_12_2_4 += (decimal)rowHIKYJU[string.Format("C1{0}5", j)];

                                        _M_12_3_3 += (decimal)rowHIKYJU[string.Format("C1{0}6", j)];
                                        _M_12_3_4 += (decimal)rowHIKYJU[string.Format("C1{0}6", j)];
                                        break;
                                    case CKazei:
                                        _M_12_2_4 += (decimal)rowHIKYJU[string.Format("C1{0}5", j)];
                                        _M_12_3_4 += (decimal)rowHIKYJU[string.Format("C1{0}6", j)];
                                        break;
                                    case "免税分":
                                        _M_12_5_2 += (decimal)rowHIKYJU[string.Format("C1{0}5", j)];
                                        break;
                                }
                                break;
                            case "役務の報酬":
                                switch((string)rowHIKYJU["C184"])
                                {
                                    case CKeigen:
                                        _M_12_2_5 += (decimal)rowHIKYJU[string.Format("C1{0}5", j)];
                                        _M_12_2_6 += (decimal)rowHIKYJU[string.Format("C1{0}5", j)];

                                        _M_12_3_5 += (decimal)rowHIKYJU[string.Format("C1{0}6", j)];
                                        _M_12_3_6 += (decimal)rowHIKYJU[string.Format("C1{0}6", j)];
                                        break;
                                    case CKazei:
                                        _M_12_2_6 += (decimal)rowHIKYJU[string.Format("C1{0}5", j)];
                                        _M_12_3_6 += (decimal)rowHIKYJU[string.Format("C1{0}6", j)];
                                        break;
                                    case "免税分":
                                        _M_12_5_3 += (decimal)rowHIKYJU[string.Format("C1{0}5", j)];
                                        break;
                                }
                                break;
                            case "賞　　　金":
                                switch((string)rowHIKYJU["C184"])
                                {
                                    case CKeigen:
                                        _M_12_2_7 += (decimal)rowHIKYJU[string.Format("C1{0}5", j)];
                                        _M_12_2_8 += (decimal)rowHIKYJU[string.Format("C1{0}5", j)];

                                        _M_12_3_7 += (decimal)rowHIKYJU[string.Format("C1{0}6", j)];
                                        _M_12_3_8 += (decimal)rowHIKYJU[string.Format("C1{0}6", j)];
                                        break;
                                    case CKazei:
                                        _M_12_2_8 += (decimal)rowHIKYJU[string.Format("C1{0}5", j)];
                                        _M_12_3_8 += (decimal)rowHIKYJU[string.Format("C1{0}6", j)];
                                        break;
                                    case "免税分":
                                        _M_12_5_4 += (decimal)rowHIKYJU[string.Format("C1{0}5", j)];
                                        break;
                                }
                                break;
                        }
                    }
                }
            }catch(Exception e) {
                string message = e.Message;
            }
        }
        #endregion  

        #region 全データ0(全行0の場合)
        /// <summary>
        /// Zeroes every count, amount, total and summary field for added (12/11), corrected (22/21)
        /// and cancelled (32/31) records, and clears their labels. The main section 2 fields and
        /// the accumulator fields are left alone.
        /// </summary>
        private void AllZeroCalculate(DataManager D)
        {
            // Besides the per-type fields that CommonCalculate and MukoDataClear would clear, each
            // section's totals _9, _10, 4_5 and 5_5 are zeroed here as well, because no step that
            // would assign them runs on this path.
            D["GHKYJU_T_12_1_1"].C = 0;
            D["GHKYJU_T_12_1_2"].C = 0;
            D["GHKYJU_T_12_2_1"].C = 0;
            D["GHKYJU_T_12_2_2"].C = 0;
            D["GHKYJU_T_12_3_1"].C = 0;
            D["GHKYJU_T_12_3_2"].C = 0;
            D["GHKYJU_T_12_4_1"].C = 0;
            D["GHKYJU_T_12_5_1"].C = 0;

            D["GHKYJU_T_12_1_3"].C = 0;
            D["GHKYJU_T_12_1_4"].C = 0;
            D["GHKYJU_T_12_2_3"].C = 0;
            D["GHKYJU_T_12_2_4"].C = 0;
            D["GHKYJU_T_12_3_3"].C = 0;
            D["GHKYJU_T_12_3_4"].C = 0;
            D["GHKYJU_T_12_4_2"].C = 0;
            D["GHKYJU_T_12_5_2"].C = 0;

            D["GHKYJU_T_12_1_5"].C = 0;
            D["GHKYJU_T_12_1_6"].C = 0;
            D["GHKYJU_T_12_2_5"].C = 0;
            D["GHKYJU_T_12_2_6"].C = 0;
            D["GHKYJU_T_12_3_5"].C = 0;
            D["GHKYJU_T_12_3_6"].C = 0;
            D["GHKYJU_T_12_4_3"].C = 0;
            D["GHKYJU_T_12_5_3"].C = 0;

            D["GHKYJU_T_12_1_7"].C = 0;
            D["GHKYJU_T_12_1_8"].C = 0;
            D["GHKYJU_T_12_2_7"].C = 0;
            D["GHKYJU_T_12_2_8"].C = 0;
            D["GHKYJU_T_12_3_7"].C = 0;
            D["GHKYJU_T_12_3_8"].C = 0;
            D["GHKYJU_T_12_4_4"].C = 0;
            D["GHKYJU_T_12_5_4"].C = 0;

            D["GHKYJU_T_12_1_9"].C = 0;
            D["GHKYJU_T_12_1_10"].C = 0;
            D["GHKYJU_T_12_2_9"].C = 0;
            D["GHKYJU_T_12_2_10"].C = 0;
            D["GHKYJU_T_12_3_9"].C = 0;
            D["GHKYJU_T_12_3_10"].C = 0;
            D["GHKYJU_T_12_4_5"].C = 0;
            D["GHKYJU_T_12_5_5"].C = 0;

            // The summary lines are zeroed because CommonCalculate, which would otherwise reset
            // and rebuild them, does not run when the report has no rows.
            D["GHKYJU_T_12_6_1"].C = 0;
            D["GHKYJU_T_12_6_2"].C = 0;
            D["GHKYJU_T_12_7_1"].C = 0;
            D["GHKYJU_T_12_7_2"].C = 0;
            D["GHKYJU_T_12_8_1"].C = 0;
            D["GHKYJU_T_12_8_2"].C = 0;
            D["GHKYJU_T_12_9_1"].C = 0;
            D["GHKYJU_T_12_10_1"].C = 0;
            D["GHKYJU_T_12_11_1"].C = 0;
            
            // The label is blanked and the 1_1_11 and 1_1_13 numbers are set to zero, since
            // GengoNo is not called on this path.
            D["GHKYJU_T_11_1_8"].S = string.Empty;
            D["GHKYJU_T_11_1_11"].C = 0;
            D["GHKYJU_T_11_1_13"].C = 0;


            // Section 22 and its label section 21 are cleared in the same pattern as 12 and 11.
            D["GHKYJU_T_22_1_1"].C = 0;
            D["GHKYJU_T_22_1_2"].C = 0;
            D["GHKYJU_T_22_2_1"].C = 0;
            D["GHKYJU_T_22_2_2"].C = 0;
            D["GHKYJU_T_22_3_1"].C = 0;
            D["GHKYJU_T_22_3_2"].C = 0;
            D["GHKYJU_T_22_4_1"].C = 0;
            D["GHKYJU_T_22_5_1"].C = 0;

            D["GHKYJU_T_22_1_3"].C = 0;
            D["GHKYJU_T_22_1_4"].C = 0;
            D["GHKYJU_T_22_2_3"].C = 0;
            D["GHKYJU_T_22_2_4"].C = 0;
            D["GHKYJU_T_22_3_3"].C = 0;
            D["GHKYJU_T_22_3_4"].C = 0;
            D["GHKYJU_T_22_4_2"].C = 0;
            D["GHKYJU_T_22_5_2"].C = 0;

            D["GHKYJU_T_22_1_5"].C = 0;
            D["GHKYJU_T_22_1_6"].C = 0;
            D["GHKYJU_T_22_2_5"].C = 0;
            D["GHKYJU_T_22_2_6"].C = 0;
            D["GHKYJU_T_22_3_5"].C = 0;
            D["GHKYJU_T_22_3_6"].C = 0;
            D["GHKYJU_T_22_4_3"].C = 0;
            D["GHKYJU_T_22_5_3"].C = 0;

            D["GHKYJU_T_22_1_7"].C = 0;
            D["GHKYJU_T_22_1_8"].C = 0;
            D["GHKYJU_T_22_2_7"].C = 0;
            D["GHKYJU_T_22_2_8"].C = 0;
            D["GHKYJU_T_22_3_7"].C = 0;
            D["GHKYJU_T_22_3_8"].C = 0;
            D["GHKYJU_T_22_4_4"].C = 0;
            D["GHKYJU_T_22_5_4"].C = 0;

            D["GHKYJU_T_22_1_9"].C = 0;
            D["GHKYJU_T_22_1_10"].C = 0;
            D["GHKYJU_T_22_2_9"].C = 0;
            D["GHKYJU_T_22_2_10"].C = 0;
            D["GHKYJU_T_22_3_9"].C = 0;
            D["GHKYJU_T_22_3_10"].C = 0;
            D["GHKYJU_T_22_4_5"].C = 0;
            D["GHKYJU_T_22_5_5"].C = 0;

            D["GHKYJU_T_22_6_1"].C = 0;
            D["GHKYJU_T_22_6_2"].C = 0;
            D["GHKYJU_T_22_7_1"].C = 0;
            D["GHKYJU_T_22_7_2"].C = 0;
            D["GHKYJU_T_22_8_1"].C = 0;
            D["GHKYJU_T_22_8_2"].C = 0;
            D["GHKYJU_T_22_9_1"].C = 0;
            D["GHKYJU_T_22_10_1"].C = 0;
            D["GHKYJU_T_22_11_1"].C = 0;
            
            D["GHKYJU_T_21_1_8"].S = string.Empty;
            D["GHKYJU_T_21_1_11"].C = 0;
            D["GHKYJU_T_21_1_13"].C = 0;



            // This section 32 list covers the fields MukoDataClear resets and also the totals 1_9
            // to 5_5, which on the full path MukoCalculate assigns outright.
            D["GHKYJU_T_32_1_1"].C = 0;
            D["GHKYJU_T_32_1_2"].C = 0;
            D["GHKYJU_T_32_2_1"].C = 0;
            D["GHKYJU_T_32_2_2"].C = 0;
            D["GHKYJU_T_32_3_1"].C = 0;
            D["GHKYJU_T_32_3_2"].C = 0;
            D["GHKYJU_T_32_4_1"].C = 0;
            D["GHKYJU_T_32_5_1"].C = 0;

            D["GHKYJU_T_32_1_3"].C = 0;
            D["GHKYJU_T_32_1_4"].C = 0;
            D["GHKYJU_T_32_2_3"].C = 0;
            D["GHKYJU_T_32_2_4"].C = 0;
            D["GHKYJU_T_32_3_3"].C = 0;
            D["GHKYJU_T_32_3_4"].C = 0;
            D["GHKYJU_T_32_4_2"].C = 0;
            D["GHKYJU_T_32_5_2"].C = 0;

            D["GHKYJU_T_32_1_5"].C = 0;
            D["GHKYJU_T_32_1_6"].C = 0;
            D["GHKYJU_T_32_2_5"].C = 0;
            D["GHKYJU_T_32_2_6"].C = 0;
            D["GHKYJU_T_32_3_5"].C = 0;
            D["GHKYJU_T_32_3_6"].C = 0;
            D["GHKYJU_T_32_4_3"].C = 0;
            D["GHKYJU_T_32_5_3"].C = 0;

            D["GHKYJU_T_32_1_7"].C = 0;
            D["GHKYJU_T_32_1_8"].C = 0;
            D["GHKYJU_T_32_2_7"].C = 0;
            D["GHKYJU_T_32_2_8"].C = 0;
            D["GHKYJU_T_32_3_7"].C = 0;
            D["GHKYJU_T_32_3_8"].C = 0;
            D["GHKYJU_T_32_4_4"].C = 0;
            D["GHKYJU_T_32_5_4"].C = 0;

            D["GHKYJU_T_32_1_9"].C = 0;
            D["GHKYJU_T_32_1_10"].C = 0;
            D["GHKYJU_T_32_2_9"].C = 0;
            D["GHKYJU_T_32_2_10"].C = 0;
            D["GHKYJU_T_32_3_9"].C = 0;
            D["GHKYJU_T_32_3_10"].C = 0;
            D["GHKYJU_T_32_4_5"].C = 0;
            D["GHKYJU_T_32_5_5"].C = 0;

            D["GHKYJU_T_32_6_1"].C = 0;
            D["GHKYJU_T_32_6_2"].C = 0;
            D["GHKYJU_T_32_7_1"].C = 0;
            D["GHKYJU_T_32_7_2"].C = 0;
            D["GHKYJU_T_32_8_1"].C = 0;
            D["GHKYJU_T_32_8_2"].C = 0;
            D["GHKYJU_T_32_9_1"].C = 0;
            D["GHKYJU_T_32_10_1"].C = 0;
            D["GHKYJU_T_32_11_1"].C = 0;
            
            // Section 31 gets an empty label here, whereas on the full path MukoCalculate writes a
            // fixed one.
            D["GHKYJU_T_31_1_8"].S = string.Empty;
            D["GHKYJU_T_31_1_11"].C = 0;
            D["GHKYJU_T_31_1_13"].C = 0;
        }
        #endregion


        #region 集計[Syukei]
        /// <summary>
        /// Adds one payment slot of one row to the main totals. kubun_ picks the income-type
        /// columns, and kazeiKubun_ is the row's C17 value. Only 0, 1 and 2 have any effect. 1
        /// counts in both the reduced column (select1) and the taxable column (select2). 0 counts
        /// only in the taxable column, and 2 counts only in the exempt section (2_4 counts, 2_5
        /// amounts). Example: C17 = 1 with payment 100000 and tax 20420 adds 100000 to 2_2_1 and to
        /// 2_2_2, and 20420 to 2_3_1 and to 2_3_2.
        /// </summary>
        private bool[,] Syukei(DataManager D, string kubun_, byte kazeiKubun_, decimal shiharai_, decimal gensen_, bool[,] isDiscovery_)
        {
            // For the four income types, select1 is 1, 3, 5, 7, select2 is select1 + 1, and
            // select3 is 1 to 4. The field keys are built from these numbers, so the mapping must
            // stay in step with the report's column layout.
            int select1 = 0;        // 居住者週計欄インデックス1
            int select2 = 0;        // 英文州計欄インデックス1
            int select3 = 0;        // 免除対象所得集計欄インデックス1

            switch(kubun_)
            {
                case "給料賞与等":
                    select1 = 1;
                    select2 = 2;
                    select3 = 1;
                    break;
                case "退職手当等":
                    select1 = 3;
                    select2 = 4;
                    select3 = 2;
                    break;
                case "役務の報酬":
                    select1 = 5;
                    select2 = 6;
                    select3 = 3;
                    break;
                case "賞　　　金":
                    select1 = 7;
                    select2 = 8;
                    select3 = 4;
                    break;
            }
            // Every call writes all five amount fields. The conditional adds 0 to those that do
            // not match the C17 value, so a slot with a zero payment and zero tax changes nothing.
            D["GHKYJU_T_2_2_" + select1.ToString()].C += (kazeiKubun_ == 1) ? shiharai_ : 0; //課税者支払金額(軽減税率ありの場合はこちらに該当金額を計上) -> 支払金額過年度修正前(支給額小計)
            D["GHKYJU_T_2_2_" + select2.ToString()].C += (kazeiKubun_ == 0 || kazeiKubun_ == 1) ? shiharai_ : 0; //支払金額過年度修正後　(支給額計)
            D["GHKYJU_T_2_3_" + select1.ToString()].C += (kazeiKubun_ == 1) ? gensen_ : 0;     //源泉徴収額 -> 源泉徴収税額過年度修正前 (徴収税額Ａ)
            D["GHKYJU_T_2_3_" + select2.ToString()].C += (kazeiKubun_ == 0 || kazeiKubun_ == 1) ? gensen_ : 0;     //源泉徴収税額過年度修正後 (徴収税額Ｂ)
            D["GHKYJU_T_2_5_" + select3.ToString()].C += (kazeiKubun_ == 2) ? shiharai_ : 0;

            // isDiscovery_ has one row per income type, since select1 / 2 gives 0 to 3. Its
            // columns are reduced, taxable and exempt. A flag is set the first time a nonzero
            // payment of that type and treatment is seen, so a row with the same income type in
            // several slots adds 1 to the count, not one per slot.
            if(!isDiscovery_[select1 / 2, 0] && kazeiKubun_ == 1 && shiharai_ != 0)
            {
                isDiscovery_[select1 / 2, 0] = true;
                D["GHKYJU_T_2_1_" + select1.ToString()].C++;
            }
            // The taxable count takes C17 = 0 and C17 = 1 alike, which matches the amounts above
            // where reduced payments also go into the taxable column.
            if(!isDiscovery_[select1 / 2, 1])
            {
                if(kazeiKubun_ == 0 || kazeiKubun_ == 1)
                {
                    // The nonzero test decides whether a slot is counted. A zero-payment slot
                    // leaves the flag unset, so a later slot of the same type can still count.
                    // Example: salary of 0 in slot 2 and 300000 in slot 3, both with C17 = 0,
                    // leave slot 2 uncounted, and slot 3 raises 2_1_2 by one.
                    if(shiharai_ != 0)
                    {
                        isDiscovery_[select1 / 2, 1] = true;
                        D["GHKYJU_T_2_1_" + select2.ToString()].C++;
                    }

                }
            }
            if(!isDiscovery_[select1 / 2, 2] && kazeiKubun_ == 2 && shiharai_ != 0)
            {
                isDiscovery_[select1 / 2, 2] = true;
                D["GHKYJU_T_2_4_" + select3.ToString()].C++;
            }
            // The same array is returned and passed into the next slot's call. Callers create a
            // fresh array for each row so that the once-per-row counting rule holds.
            return isDiscovery_;
        }
        #endregion

        #region 集計[Syukei][CommonCalculate用]
        /// <summary>
        /// Same as the main Syukei, but the key carries DataCounterFlg_ as the first digit of the
        /// section. The count block is skipped when that value is “1”.
        /// </summary>
        private bool[,] Syukei(DataManager D, string kubun_, byte kazeiKubun_, decimal shiharai_, decimal gensen_, bool[,] isDiscovery_, string DataCounterFlg_)
        {
            int select1 = 0;        // 居住者週計欄インデックス1
            int select2 = 0;        // 英文州計欄インデックス1
            int select3 = 0;        // 免除対象所得集計欄インデックス1

            switch(kubun_)
            {
                case "給料賞与等":
                    select1 = 1;
                    select2 = 2;
                    select3 = 1;
                    break;
                case "退職手当等":
                    select1 = 3;
                    select2 = 4;
                    select3 = 2;
                    break;
                case "役務の報酬":
                    select1 = 5;
                    select2 = 6;
                    select3 = 3;
                    break;
                case "賞　　　金":
                    select1 = 7;
                    select2 = 8;
                    select3 = 4;
                    break;
            }
            // With DataCounterFlg_ = “2” the keys read GHKYJU_T_22_2_n and similar, and with “1”
            // they read GHKYJU_T_12_2_n. The five amount lines run for both values.
            D["GHKYJU_T_" + DataCounterFlg_ + "2_2_" + select1.ToString()].C += (kazeiKubun_ == 1) ? shiharai_ : 0; //課税者支払金額(軽減税率ありの場合はこちらに該当金額を計上)
            D["GHKYJU_T_" + DataCounterFlg_ + "2_2_" + select2.ToString()].C += (kazeiKubun_ == 0 || kazeiKubun_ == 1) ? shiharai_ : 0;
            D["GHKYJU_T_" + DataCounterFlg_ + "2_3_" + select1.ToString()].C += (kazeiKubun_ == 1) ? gensen_ : 0;     //源泉徴収額
            D["GHKYJU_T_" + DataCounterFlg_ + "2_3_" + select2.ToString()].C += (kazeiKubun_ == 0 || kazeiKubun_ == 1) ? gensen_ : 0;     //源泉徴収額
            D["GHKYJU_T_" + DataCounterFlg_ + "2_5_" + select3.ToString()].C += (kazeiKubun_ == 2) ? shiharai_ : 0;
            // For “1” the count block is skipped because SyukeiSub adds the counts with a net
            // sign. The flags in isDiscovery_ then stay false for the whole row.
            if(!(DataCounterFlg_ == "1"))
            {
                if(!isDiscovery_[select1 / 2, 0] && kazeiKubun_ == 1 && shiharai_ != 0)
                {
                    isDiscovery_[select1 / 2, 0] = true;
                    D["GHKYJU_T_" + DataCounterFlg_ + "2_1_" + select1.ToString()].C++;
                }
                if(!isDiscovery_[select1 / 2, 1])
                {
                    if(kazeiKubun_ == 0 || kazeiKubun_ == 1)
                    {
                        if(shiharai_ != 0)
                        {
                            isDiscovery_[select1 / 2, 1] = true;
                            D["GHKYJU_T_" + DataCounterFlg_ + "2_1_" + select2.ToString()].C++;
                        }
                    }
                }
                if(!isDiscovery_[select1 / 2, 2] && kazeiKubun_ == 2 && shiharai_ != 0)
                {
                    isDiscovery_[select1 / 2, 2] = true;
                    D["GHKYJU_T_" + DataCounterFlg_ + "2_4_" + select3.ToString()].C++;
                }
            }
            return isDiscovery_;
        }
        #endregion

        #region 集計(サブ関数)
        /// <summary>
        /// Counts one income type for one added row and gives a net figure. The current slots
        /// (C21..C55) add 1 to the column for the row's C17. The C121..C155 slots take 1 from the
        /// column chosen by the row's C184 text. Example: a row with salary in both sets, C17 = 1
        /// and C184 = 軽減分, adds +1 and −1 to 12_1_1 and 12_1_2, so nothing changes.
        /// </summary>
        private void SyukeiSub(DataManager D, string kubun_, DB.HIKYJU1Row row_)
        {
            // select3 gives the exempt count suffix 4_1 to 4_4. CommonCalculate passes only the
            // four fixed type labels, so every call gets a matching case.
            int select1 = 0;	// 居住者週計欄インデックス1
            int select2 = 0;	// 英文州計欄インデックス1
            int select3 = 0;
            int tmp = 0;
            switch(kubun_)
            {
                case "給料賞与等":
                    select1 = 1;
                    select2 = 2;
                    select3 = 1;
                    break;
                case "退職手当等":
                    select1 = 3;
                    select2 = 4;
                    select3 = 2;
                    break;
                case "役務の報酬":
                    select1 = 5;
                    select2 = 6;
                    select3 = 3;
                    break;
                case "賞　　　金":
                    select1 = 7;
                    select2 = 8;
                    select3 = 4;
                    break;
            }

            // The type counts once however many of the four slots hold it with a nonzero payment,
            // so tmp here is only 0 or 1.
            if((row_.C21 == kubun_ && row_.C25 != 0) ||
                (row_.C31 == kubun_ && row_.C35 != 0) ||
                (row_.C41 == kubun_ && row_.C45 != 0) ||
                (row_.C51 == kubun_ && row_.C55 != 0))
            {
                tmp++;
            }
            // Counts are written straight to GHKYJU_T_12_* whatever the caller, since only the
            // added-record path of CommonCalculate calls this method.
            if(row_.C17 == 1)
            {
                D["GHKYJU_T_12_1_" + select1.ToString()].C += tmp;
            }
            if(row_.C17 == 0 || row_.C17 == 1)
            {
                D["GHKYJU_T_12_1_" + select2.ToString()].C += tmp;
            }
            if(row_.C17 == 2)
            {
                D["GHKYJU_T_12_4_" + select3.ToString()].C += tmp;
            }

            // tmp is reset before the second set of slots so that the two sets stay separate. It
            // is 0 or −1 here.
            tmp = 0;
            // The two sides are chosen independently, so their columns can differ. Example: a row
            // with C17 = 2 and C184 = 課税分 holding salary in both C21 and C121 adds +1 to 12_4_1
            // and −1 to 12_1_2.
            if((row_.C121 == kubun_ && row_.C125 != 0) ||
                (row_.C131 == kubun_ && row_.C135 != 0) ||
                (row_.C141 == kubun_ && row_.C145 != 0) ||
                (row_.C151 == kubun_ && row_.C155 != 0))
            {
                tmp--;
            }
            // C184 uses text where C17 uses numbers: 軽減分 matches 1, 課税分 and 軽減分 match the taxable
            // column, and 免税分 matches 2. Text outside these three adds nothing.
            if(row_.C184 == CKeigen)
            {
                D["GHKYJU_T_12_1_" + select1.ToString()].C += tmp;
            }
            if(row_.C184 == CKeigen || row_.C184 == CKazei)
            {
                D["GHKYJU_T_12_1_" + select2.ToString()].C += tmp;
            }
            if(row_.C184 == "免税分")
            {
                D["GHKYJU_T_12_4_" + select3.ToString()].C += tmp;
            }
        }
        #endregion

        #region 無効データクリア
        /// <summary>
        /// Zeroes the section 32 fields that the Muko steps add to. The amount fields are zeroed
        /// too even though MukoCalculate sets them with plain assignment afterwards.
        /// </summary>
        private void MukoDataClear(DataManager D)
        {
            // The totals 1_9, 1_10 and 2_9 to 5_5 are not touched here. MukoCalculate assigns
            // those outright after the three steps.
            D["GHKYJU_T_32_1_1"].C = 0;
            D["GHKYJU_T_32_1_2"].C = 0;
            D["GHKYJU_T_32_2_1"].C = 0;
            D["GHKYJU_T_32_2_2"].C = 0;
            D["GHKYJU_T_32_3_1"].C = 0;
            D["GHKYJU_T_32_3_2"].C = 0;
            D["GHKYJU_T_32_4_1"].C = 0;
            D["GHKYJU_T_32_5_1"].C = 0;

            D["GHKYJU_T_32_1_3"].C = 0;
            D["GHKYJU_T_32_1_4"].C = 0;
            D["GHKYJU_T_32_2_3"].C = 0;
            D["GHKYJU_T_32_2_4"].C = 0;
            D["GHKYJU_T_32_3_3"].C = 0;
            D["GHKYJU_T_32_3_4"].C = 0;
            D["GHKYJU_T_32_4_2"].C = 0;
            D["GHKYJU_T_32_5_2"].C = 0;

            D["GHKYJU_T_32_1_5"].C = 0;
            D["GHKYJU_T_32_1_6"].C = 0;
            D["GHKYJU_T_32_2_5"].C = 0;
            D["GHKYJU_T_32_2_6"].C = 0;
            D["GHKYJU_T_32_3_5"].C = 0;
            D["GHKYJU_T_32_3_6"].C = 0;
            D["GHKYJU_T_32_4_3"].C = 0;
            D["GHKYJU_T_32_5_3"].C = 0;

            D["GHKYJU_T_32_1_7"].C = 0;
            D["GHKYJU_T_32_1_8"].C = 0;
            D["GHKYJU_T_32_2_7"].C = 0;
            D["GHKYJU_T_32_2_8"].C = 0;
            D["GHKYJU_T_32_3_7"].C = 0;
            D["GHKYJU_T_32_3_8"].C = 0;
            D["GHKYJU_T_32_4_4"].C = 0;
            D["GHKYJU_T_32_5_4"].C = 0;

            D["GHKYJU_T_32_6_1"].C = 0;
            D["GHKYJU_T_32_6_2"].C = 0;
            D["GHKYJU_T_32_7_1"].C = 0;
            D["GHKYJU_T_32_7_2"].C = 0;
            D["GHKYJU_T_32_8_1"].C = 0;
            D["GHKYJU_T_32_8_2"].C = 0;
            D["GHKYJU_T_32_9_1"].C = 0;
            D["GHKYJU_T_32_10_1"].C = 0;
            D["GHKYJU_T_32_11_1"].C = 0;
        }
        #endregion

        #region 初期化
        /// <summary>
        /// Resets every accumulator field. Both the main path and the empty-report path need this,
        /// since the fields stay on the instance between calls.
        /// </summary>
        private void Clear()
        {
            
            // Only the instance accumulators are reset here, and no DataManager field is changed.
            // The main path and the empty-report path both rely on this running first.
            M_32_2_1 = 0;
            M_32_2_2 = 0;
            M_32_3_1 = 0;
            M_32_3_2 = 0;
            M_32_5_1 = 0;
            M_32_2_3 = 0;
            M_32_2_4 = 0;
            M_32_3_3 = 0;
            M_32_3_4 = 0;
            M_32_5_2 = 0;
            M_32_2_5 = 0;
            M_32_2_6 = 0;
            M_32_3_5 = 0;
            M_32_3_6 = 0;
            M_32_5_3 = 0;
            M_32_2_7 = 0;
            M_32_2_8 = 0;
            M_32_3_7 = 0;
            M_32_3_8 = 0;
            M_32_5_4 = 0;

            _32_2_1_1 = 0;
            _32_2_1_2 = 0;
            _32_3_1_1 = 0;
            _32_3_1_2 = 0;
            _32_2_3_1 = 0;
            _32_2_3_2 = 0;
            _32_3_3_1 = 0;
            _32_3_3_2 = 0;
            _32_2_5_1 = 0;
            _32_2_5_2 = 0;
            _32_3_5_1 = 0;
            _32_3_5_2 = 0;
            _32_2_7_1 = 0;
            _32_2_7_2 = 0;
            _32_3_7_1 = 0;
            _32_3_7_2 = 0;

            _32_2_2_1 = 0;
            _32_2_2_2 = 0;
            _32_3_2_1 = 0;
            _32_3_2_2 = 0;
            _32_2_4_1 = 0;
            _32_2_4_2 = 0;
            _32_3_4_1 = 0;
            _32_3_4_2 = 0;
            _32_2_6_1 = 0;
            _32_2_6_2 = 0;
            _32_3_6_1 = 0;
            _32_3_6_2 = 0;
            _32_2_8_1 = 0;
            _32_2_8_2 = 0;
            _32_3_8_1 = 0;
            _32_3_8_2 = 0;

            _32_5_1_1 = 0;
            _32_5_1_2 = 0;
            _32_5_2_1 = 0;
            _32_5_2_2 = 0;
            _32_5_3_1 = 0;
            _32_5_3_2 = 0;
            _32_5_4_1 = 0;
            _32_5_4_2 = 0;

            // The _M_12_* fields are reset with the rest. SetTuikaSum subtracts them
            // unconditionally, so stale values would lower the added-record amounts again on every
            // later Calculate.
            _M_12_2_1 = 0;
            _M_12_2_2 = 0;
            _M_12_3_1 = 0;
            _M_12_3_2 = 0;
            _M_12_5_1 = 0;
            _M_12_2_3 = 0;
            _M_12_2_4 = 0;
            _M_12_3_3 = 0;
            _M_12_3_4 = 0;
            _M_12_5_2 = 0;
            _M_12_2_5 = 0;
            _M_12_2_6 = 0;
            _M_12_3_5 = 0;
            _M_12_3_6 = 0;
            _M_12_5_3 = 0;
            _M_12_2_7 = 0;
            _M_12_2_8 = 0;
            _M_12_3_7 = 0;
            _M_12_3_8 = 0;
            _M_12_5_4 = 0;
        }
        #endregion
    }
}
