/*
 * Recalculates derived columns on every row of the KMESAI1 table and writes column totals into
 * named cells through the DataManager indexer. The columns form 18 groups, with prefixes 13
 * through 30, and each group has 15 columns with suffixes 01 to 15. In each group, five columns
 * are rebuilt per row from the others: 03 = 01 − 02, 08 = 04 + 05 + 06 + 07, 09 = 03 − 08, 14 = 08
 * + 11 + 12 + 13, and 15 = 01 − 14. All 15 columns of a group, including the freshly rebuilt ones,
 * are then added into one row of an 18 by 15 decimal grid. After the last table row, each grid
 * cell is copied into the total cell named KMESAI_T_1_r_c.
 */
using System.Security;

namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// Implements ICalculate: FormName supplies the fixed name KMESAI, and Calculate does all of
    /// the work in one pass over the table followed by one pass over the totals grid.
    /// </summary>
    public class CalculateKMESAI : Hand.Fendevio.Lambda.ICalculate 
    {
        /// <summary>
        /// Returns the fixed text KMESAI, which matches the table name KMESAI1 and the prefix of
        /// every total cell written by Calculate.
        /// </summary>
        public string FormName
        {
            get
            {
                return "KMESAI";
            }
        }

        /// <summary>
        /// Reads and rewrites every row of KMESAI1 in place and overwrites all 270 total cells (18
        /// groups times 15 columns); eventArgs_ is not read.
        /// </summary>
        public void Calculate(Hand.Fendevio.Lambda.DataManager D, System.EventArgs eventArgs_)
        {
            try
            {
                // Looks the table up by name in the Tables collection of D.T; an unknown name
                // yields null, and the Rows access on the next use then throws, which the catch
                // below passes on to the caller.
                System.Data.DataTable dataTable1 = D.T.Tables["KMESAI1"];
                DB.KMESAI1Row row1;
                // The count is read once, before the loop. With zero rows the loop body never
                // runs, W stays all zeros, and every total cell is still written with 0.
                int cnt1 = dataTable1.Rows.Count;
                // The first index is the group, found by subtracting 13 from the column prefix
                // (prefix 13 is index 0, prefix 30 is index 17). The second index is the column
                // suffix minus 1. Decimal array elements start at zero, so plain += accumulates
                // correctly from the first row.
                decimal[,] W = new decimal[18, 15];
                for (int i = 0; i < cnt1; i++)
                {
                    // The as cast gives null for a row of any other type, and the BeginEdit call
                    // below would then throw.
                    row1 = dataTable1.Rows[i] as DB.KMESAI1Row;
                    // Holds the row in a single edit so that the assignments below up to EndEdit
                    // are applied together rather than as separate committed changes.
                    row1.BeginEdit();

                    // Worked example for group 13: with C1301 = 100 and C1302 = 30, C1303 = 70.
                    // With C1304 through C1307 = 10, 5, 5 and 0, C1308 = 20 and C1309 = 70 − 20 =
                    // 50. With C1311 through C1313 = 1, 2 and 3, C1314 = 20 + 6 = 26 and C1315 =
                    // 100 − 26 = 74.
                    row1.C1303 = row1.C1301 - row1.C1302;
                    row1.C1308 = row1.C1304 + row1.C1305 + row1.C1306 + row1.C1307;
                    // Reads C1303 and C1308 from the two assignments above. Moving this line above
                    // them would subtract the values stored before this run instead of the new
                    // ones.
                    row1.C1309 = row1.C1303 - row1.C1308;
                    // Builds on the new C1308 rather than repeating 04 to 07. Column 10 is not
                    // part of this sum.
                    row1.C1314 = row1.C1308 + row1.C1311 + row1.C1312 + row1.C1313;
                    // Subtracts from the gross column 01, not from 03, so column 02 is not
                    // deducted in this result, unlike in 09.
                    row1.C1315 = row1.C1301 - row1.C1314;
                    // Accumulation happens after the five assignments, so the totals include the
                    // values just computed rather than stale stored ones.
                    W[0, 0] += row1.C1301;
                    W[0, 1] += row1.C1302;
                    W[0, 2] += row1.C1303;
                    W[0, 3] += row1.C1304;
                    W[0, 4] += row1.C1305;
                    W[0, 5] += row1.C1306;
                    W[0, 6] += row1.C1307;
                    W[0, 7] += row1.C1308;
                    W[0, 8] += row1.C1309;
                    // C1310 is never computed here. It only passes through as an input, and its
                    // sum lands in column index 9.
                    W[0, 9] += row1.C1310;
                    W[0, 10] += row1.C1311;
                    W[0, 11] += row1.C1312;
                    W[0, 12] += row1.C1313;
                    W[0, 13] += row1.C1314;
                    W[0, 14] += row1.C1315;
                    // Group 14 repeats the same five formulas in the same order and feeds W row 1;
                    // each later block follows this pattern with its prefix minus 13 as the W row.
                    row1.C1403 = row1.C1401 - row1.C1402;
                    row1.C1408 = row1.C1404 + row1.C1405 + row1.C1406 + row1.C1407;
                    row1.C1409 = row1.C1403 - row1.C1408;
                    row1.C1414 = row1.C1408 + row1.C1411 + row1.C1412 + row1.C1413;
                    row1.C1415 = row1.C1401 - row1.C1414;
                    W[1, 0] += row1.C1401;
                    W[1, 1] += row1.C1402;
                    W[1, 2] += row1.C1403;
                    W[1, 3] += row1.C1404;
                    W[1, 4] += row1.C1405;
                    W[1, 5] += row1.C1406;
                    W[1, 6] += row1.C1407;
                    W[1, 7] += row1.C1408;
                    W[1, 8] += row1.C1409;
                    W[1, 9] += row1.C1410;
                    W[1, 10] += row1.C1411;
                    W[1, 11] += row1.C1412;
                    W[1, 12] += row1.C1413;
                    W[1, 13] += row1.C1414;
                    W[1, 14] += row1.C1415;
                    // Group 15 feeds W row 2, so its sums end up in the cells named
                    // KMESAI_T_1_3_c.
                    row1.C1503 = row1.C1501 - row1.C1502;
                    row1.C1508 = row1.C1504 + row1.C1505 + row1.C1506 + row1.C1507;
                    row1.C1509 = row1.C1503 - row1.C1508;
                    row1.C1514 = row1.C1508 + row1.C1511 + row1.C1512 + row1.C1513;
                    row1.C1515 = row1.C1501 - row1.C1514;
                    W[2, 0] += row1.C1501;
                    W[2, 1] += row1.C1502;
                    W[2, 2] += row1.C1503;
                    W[2, 3] += row1.C1504;
                    W[2, 4] += row1.C1505;
                    W[2, 5] += row1.C1506;
                    W[2, 6] += row1.C1507;
                    W[2, 7] += row1.C1508;
                    W[2, 8] += row1.C1509;
                    W[2, 9] += row1.C1510;
                    W[2, 10] += row1.C1511;
                    W[2, 11] += row1.C1512;
                    W[2, 12] += row1.C1513;
                    W[2, 13] += row1.C1514;
                    W[2, 14] += row1.C1515;
                    row1.C1603 = row1.C1601 - row1.C1602;
                    row1.C1608 = row1.C1604 + row1.C1605 + row1.C1606 + row1.C1607;
                    row1.C1609 = row1.C1603 - row1.C1608;
                    row1.C1614 = row1.C1608 + row1.C1611 + row1.C1612 + row1.C1613;
                    row1.C1615 = row1.C1601 - row1.C1614;
                    W[3, 0] += row1.C1601;
                    W[3, 1] += row1.C1602;
                    W[3, 2] += row1.C1603;
                    W[3, 3] += row1.C1604;
                    W[3, 4] += row1.C1605;
                    W[3, 5] += row1.C1606;
                    W[3, 6] += row1.C1607;
                    W[3, 7] += row1.C1608;
                    W[3, 8] += row1.C1609;
                    W[3, 9] += row1.C1610;
                    W[3, 10] += row1.C1611;
                    W[3, 11] += row1.C1612;
                    W[3, 12] += row1.C1613;
                    W[3, 13] += row1.C1614;
                    W[3, 14] += row1.C1615;
                    // Group 17 feeds W row 4. Here too, 08 must be assigned before 09 and 14 read
                    // it.
                    row1.C1703 = row1.C1701 - row1.C1702;
                    row1.C1708 = row1.C1704 + row1.C1705 + row1.C1706 + row1.C1707;
                    row1.C1709 = row1.C1703 - row1.C1708;
                    row1.C1714 = row1.C1708 + row1.C1711 + row1.C1712 + row1.C1713;
                    row1.C1715 = row1.C1701 - row1.C1714;
                    W[4, 0] += row1.C1701;
                    W[4, 1] += row1.C1702;
                    W[4, 2] += row1.C1703;
                    W[4, 3] += row1.C1704;
                    W[4, 4] += row1.C1705;
                    W[4, 5] += row1.C1706;
                    W[4, 6] += row1.C1707;
                    W[4, 7] += row1.C1708;
                    W[4, 8] += row1.C1709;
                    W[4, 9] += row1.C1710;
                    W[4, 10] += row1.C1711;
                    W[4, 11] += row1.C1712;
                    W[4, 12] += row1.C1713;
                    W[4, 13] += row1.C1714;
                    W[4, 14] += row1.C1715;
                    row1.C1803 = row1.C1801 - row1.C1802;
                    row1.C1808 = row1.C1804 + row1.C1805 + row1.C1806 + row1.C1807;
                    row1.C1809 = row1.C1803 - row1.C1808;
                    row1.C1814 = row1.C1808 + row1.C1811 + row1.C1812 + row1.C1813;
                    row1.C1815 = row1.C1801 - row1.C1814;
                    W[5, 0] += row1.C1801;
                    W[5, 1] += row1.C1802;
                    W[5, 2] += row1.C1803;
                    W[5, 3] += row1.C1804;
                    W[5, 4] += row1.C1805;
                    W[5, 5] += row1.C1806;
                    W[5, 6] += row1.C1807;
                    W[5, 7] += row1.C1808;
                    W[5, 8] += row1.C1809;
                    W[5, 9] += row1.C1810;
                    W[5, 10] += row1.C1811;
                    W[5, 11] += row1.C1812;
                    W[5, 12] += row1.C1813;
                    W[5, 13] += row1.C1814;
                    W[5, 14] += row1.C1815;
                    row1.C1903 = row1.C1901 - row1.C1902;
                    row1.C1908 = row1.C1904 + row1.C1905 + row1.C1906 + row1.C1907;
                    row1.C1909 = row1.C1903 - row1.C1908;
                    row1.C1914 = row1.C1908 + row1.C1911 + row1.C1912 + row1.C1913;
                    row1.C1915 = row1.C1901 - row1.C1914;
                    W[6, 0] += row1.C1901;
                    W[6, 1] += row1.C1902;
                    W[6, 2] += row1.C1903;
                    W[6, 3] += row1.C1904;
                    W[6, 4] += row1.C1905;
                    W[6, 5] += row1.C1906;
                    W[6, 6] += row1.C1907;
                    W[6, 7] += row1.C1908;
                    W[6, 8] += row1.C1909;
                    W[6, 9] += row1.C1910;
                    W[6, 10] += row1.C1911;
                    W[6, 11] += row1.C1912;
                    W[6, 12] += row1.C1913;
                    W[6, 13] += row1.C1914;
                    W[6, 14] += row1.C1915;
                    row1.C2003 = row1.C2001 - row1.C2002;
                    row1.C2008 = row1.C2004 + row1.C2005 + row1.C2006 + row1.C2007;
                    row1.C2009 = row1.C2003 - row1.C2008;
                    row1.C2014 = row1.C2008 + row1.C2011 + row1.C2012 + row1.C2013;
                    row1.C2015 = row1.C2001 - row1.C2014;
                    W[7, 0] += row1.C2001;
                    W[7, 1] += row1.C2002;
                    W[7, 2] += row1.C2003;
                    W[7, 3] += row1.C2004;
                    W[7, 4] += row1.C2005;
                    W[7, 5] += row1.C2006;
                    W[7, 6] += row1.C2007;
                    W[7, 7] += row1.C2008;
                    W[7, 8] += row1.C2009;
                    W[7, 9] += row1.C2010;
                    W[7, 10] += row1.C2011;
                    W[7, 11] += row1.C2012;
                    W[7, 12] += row1.C2013;
                    W[7, 13] += row1.C2014;
                    W[7, 14] += row1.C2015;
                    // Group 21 feeds W row 8. A change to one group's formula does not carry over
                    // to the others, because each block is written out separately.
                    row1.C2103 = row1.C2101 - row1.C2102;
                    row1.C2108 = row1.C2104 + row1.C2105 + row1.C2106 + row1.C2107;
                    row1.C2109 = row1.C2103 - row1.C2108;
                    row1.C2114 = row1.C2108 + row1.C2111 + row1.C2112 + row1.C2113;
                    row1.C2115 = row1.C2101 - row1.C2114;
                    W[8, 0] += row1.C2101;
                    W[8, 1] += row1.C2102;
                    W[8, 2] += row1.C2103;
                    W[8, 3] += row1.C2104;
                    W[8, 4] += row1.C2105;
                    W[8, 5] += row1.C2106;
                    W[8, 6] += row1.C2107;
                    W[8, 7] += row1.C2108;
                    W[8, 8] += row1.C2109;
                    W[8, 9] += row1.C2110;
                    W[8, 10] += row1.C2111;
                    W[8, 11] += row1.C2112;
                    W[8, 12] += row1.C2113;
                    W[8, 13] += row1.C2114;
                    W[8, 14] += row1.C2115;
                    row1.C2203 = row1.C2201 - row1.C2202;
                    row1.C2208 = row1.C2204 + row1.C2205 + row1.C2206 + row1.C2207;
                    row1.C2209 = row1.C2203 - row1.C2208;
                    row1.C2214 = row1.C2208 + row1.C2211 + row1.C2212 + row1.C2213;
                    row1.C2215 = row1.C2201 - row1.C2214;
                    W[9, 0] += row1.C2201;
                    W[9, 1] += row1.C2202;
                    W[9, 2] += row1.C2203;
                    W[9, 3] += row1.C2204;
                    W[9, 4] += row1.C2205;
                    W[9, 5] += row1.C2206;
                    W[9, 6] += row1.C2207;
                    W[9, 7] += row1.C2208;
                    W[9, 8] += row1.C2209;
                    W[9, 9] += row1.C2210;
                    W[9, 10] += row1.C2211;
                    W[9, 11] += row1.C2212;
                    W[9, 12] += row1.C2213;
                    W[9, 13] += row1.C2214;
                    W[9, 14] += row1.C2215;
                    row1.C2303 = row1.C2301 - row1.C2302;
                    row1.C2308 = row1.C2304 + row1.C2305 + row1.C2306 + row1.C2307;
                    row1.C2309 = row1.C2303 - row1.C2308;
                    row1.C2314 = row1.C2308 + row1.C2311 + row1.C2312 + row1.C2313;
                    row1.C2315 = row1.C2301 - row1.C2314;
                    W[10, 0] += row1.C2301;
                    W[10, 1] += row1.C2302;
                    W[10, 2] += row1.C2303;
                    W[10, 3] += row1.C2304;
                    W[10, 4] += row1.C2305;
                    W[10, 5] += row1.C2306;
                    W[10, 6] += row1.C2307;
                    W[10, 7] += row1.C2308;
                    W[10, 8] += row1.C2309;
                    W[10, 9] += row1.C2310;
                    W[10, 10] += row1.C2311;
                    W[10, 11] += row1.C2312;
                    W[10, 12] += row1.C2313;
                    W[10, 13] += row1.C2314;
                    W[10, 14] += row1.C2315;
                    row1.C2403 = row1.C2401 - row1.C2402;
                    row1.C2408 = row1.C2404 + row1.C2405 + row1.C2406 + row1.C2407;
                    row1.C2409 = row1.C2403 - row1.C2408;
                    row1.C2414 = row1.C2408 + row1.C2411 + row1.C2412 + row1.C2413;
                    row1.C2415 = row1.C2401 - row1.C2414;
                    W[11, 0] += row1.C2401;
                    W[11, 1] += row1.C2402;
                    W[11, 2] += row1.C2403;
                    W[11, 3] += row1.C2404;
                    W[11, 4] += row1.C2405;
                    W[11, 5] += row1.C2406;
                    W[11, 6] += row1.C2407;
                    W[11, 7] += row1.C2408;
                    W[11, 8] += row1.C2409;
                    W[11, 9] += row1.C2410;
                    W[11, 10] += row1.C2411;
                    W[11, 11] += row1.C2412;
                    W[11, 12] += row1.C2413;
                    W[11, 13] += row1.C2414;
                    W[11, 14] += row1.C2415;
                    // Group 25 feeds W row 12. Column suffix 10 (C2510) again only passes through
                    // into the totals.
                    row1.C2503 = row1.C2501 - row1.C2502;
                    row1.C2508 = row1.C2504 + row1.C2505 + row1.C2506 + row1.C2507;
                    row1.C2509 = row1.C2503 - row1.C2508;
                    row1.C2514 = row1.C2508 + row1.C2511 + row1.C2512 + row1.C2513;
                    row1.C2515 = row1.C2501 - row1.C2514;
                    W[12, 0] += row1.C2501;
                    W[12, 1] += row1.C2502;
                    W[12, 2] += row1.C2503;
                    W[12, 3] += row1.C2504;
                    W[12, 4] += row1.C2505;
                    W[12, 5] += row1.C2506;
                    W[12, 6] += row1.C2507;
                    W[12, 7] += row1.C2508;
                    W[12, 8] += row1.C2509;
                    W[12, 9] += row1.C2510;
                    W[12, 10] += row1.C2511;
                    W[12, 11] += row1.C2512;
                    W[12, 12] += row1.C2513;
                    W[12, 13] += row1.C2514;
                    W[12, 14] += row1.C2515;
                    row1.C2603 = row1.C2601 - row1.C2602;
                    row1.C2608 = row1.C2604 + row1.C2605 + row1.C2606 + row1.C2607;
                    row1.C2609 = row1.C2603 - row1.C2608;
                    row1.C2614 = row1.C2608 + row1.C2611 + row1.C2612 + row1.C2613;
                    row1.C2615 = row1.C2601 - row1.C2614;
                    W[13, 0] += row1.C2601;
                    W[13, 1] += row1.C2602;
                    W[13, 2] += row1.C2603;
                    W[13, 3] += row1.C2604;
                    W[13, 4] += row1.C2605;
                    W[13, 5] += row1.C2606;
                    W[13, 6] += row1.C2607;
                    W[13, 7] += row1.C2608;
                    W[13, 8] += row1.C2609;
                    W[13, 9] += row1.C2610;
                    W[13, 10] += row1.C2611;
                    W[13, 11] += row1.C2612;
                    W[13, 12] += row1.C2613;
                    W[13, 13] += row1.C2614;
                    W[13, 14] += row1.C2615;
                    row1.C2703 = row1.C2701 - row1.C2702;
                    row1.C2708 = row1.C2704 + row1.C2705 + row1.C2706 + row1.C2707;
                    row1.C2709 = row1.C2703 - row1.C2708;
                    row1.C2714 = row1.C2708 + row1.C2711 + row1.C2712 + row1.C2713;
                    row1.C2715 = row1.C2701 - row1.C2714;
                    W[14, 0] += row1.C2701;
                    W[14, 1] += row1.C2702;
                    W[14, 2] += row1.C2703;
                    W[14, 3] += row1.C2704;
                    W[14, 4] += row1.C2705;
                    W[14, 5] += row1.C2706;
                    W[14, 6] += row1.C2707;
                    W[14, 7] += row1.C2708;
                    W[14, 8] += row1.C2709;
                    W[14, 9] += row1.C2710;
                    W[14, 10] += row1.C2711;
                    W[14, 11] += row1.C2712;
                    W[14, 12] += row1.C2713;
                    W[14, 13] += row1.C2714;
                    W[14, 14] += row1.C2715;
                    row1.C2803 = row1.C2801 - row1.C2802;
                    row1.C2808 = row1.C2804 + row1.C2805 + row1.C2806 + row1.C2807;
                    row1.C2809 = row1.C2803 - row1.C2808;
                    row1.C2814 = row1.C2808 + row1.C2811 + row1.C2812 + row1.C2813;
                    row1.C2815 = row1.C2801 - row1.C2814;
                    W[15, 0] += row1.C2801;
                    W[15, 1] += row1.C2802;
                    W[15, 2] += row1.C2803;
                    W[15, 3] += row1.C2804;
                    W[15, 4] += row1.C2805;
                    W[15, 5] += row1.C2806;
                    W[15, 6] += row1.C2807;
                    W[15, 7] += row1.C2808;
                    W[15, 8] += row1.C2809;
                    W[15, 9] += row1.C2810;
                    W[15, 10] += row1.C2811;
                    W[15, 11] += row1.C2812;
                    W[15, 12] += row1.C2813;
                    W[15, 13] += row1.C2814;
                    W[15, 14] += row1.C2815;
                    row1.C2903 = row1.C2901 - row1.C2902;
                    row1.C2908 = row1.C2904 + row1.C2905 + row1.C2906 + row1.C2907;
                    row1.C2909 = row1.C2903 - row1.C2908;
                    row1.C2914 = row1.C2908 + row1.C2911 + row1.C2912 + row1.C2913;
                    row1.C2915 = row1.C2901 - row1.C2914;
                    W[16, 0] += row1.C2901;
                    W[16, 1] += row1.C2902;
                    W[16, 2] += row1.C2903;
                    W[16, 3] += row1.C2904;
                    W[16, 4] += row1.C2905;
                    W[16, 5] += row1.C2906;
                    W[16, 6] += row1.C2907;
                    W[16, 7] += row1.C2908;
                    W[16, 8] += row1.C2909;
                    W[16, 9] += row1.C2910;
                    W[16, 10] += row1.C2911;
                    W[16, 11] += row1.C2912;
                    W[16, 12] += row1.C2913;
                    W[16, 13] += row1.C2914;
                    W[16, 14] += row1.C2915;
                    // Group 30 is the last block. Since 30 − 13 = 17, it fills the last row W can
                    // hold, so adding a group needs a larger first dimension for W and a larger
                    // bound in the outer totals loop.
                    row1.C3003 = row1.C3001 - row1.C3002;
                    row1.C3008 = row1.C3004 + row1.C3005 + row1.C3006 + row1.C3007;
                    row1.C3009 = row1.C3003 - row1.C3008;
                    row1.C3014 = row1.C3008 + row1.C3011 + row1.C3012 + row1.C3013;
                    row1.C3015 = row1.C3001 - row1.C3014;
                    W[17, 0] += row1.C3001;
                    W[17, 1] += row1.C3002;
                    W[17, 2] += row1.C3003;
                    W[17, 3] += row1.C3004;
                    W[17, 4] += row1.C3005;
                    W[17, 5] += row1.C3006;
                    W[17, 6] += row1.C3007;
                    W[17, 7] += row1.C3008;
                    W[17, 8] += row1.C3009;
                    W[17, 9] += row1.C3010;
                    W[17, 10] += row1.C3011;
                    W[17, 11] += row1.C3012;
                    W[17, 12] += row1.C3013;
                    W[17, 13] += row1.C3014;
                    W[17, 14] += row1.C3015;
                    // Closes the edit opened by BeginEdit, applying this row's new values before
                    // the next row is read. Rows already finished keep their new values even if a
                    // later row throws.
                    row1.EndEdit();
                }
    
                // Cell names are numbered from 1 while W is indexed from 0. The upper bound 19
                // gives r values 1 through 18, matching the 18 groups.
                for (int r = 1; r < 19; r++)
                {
                    // The bound 16 gives c values 1 through 15, matching the 15 column suffixes.
                    for (int c = 1; c < 16; c++)
                    {
                        // Example: r = 3 and c = 9 give the name KMESAI_T_1_3_9. That cell
                        // receives W[2, 8], the sum of C1509 over all rows. The total is assigned
                        // to the C member of the object the indexer returns for that name.
                        D[string.Format("KMESAI_T_1_{0}_{1}", r.ToString(), c.ToString())].C = W[r - 1, c - 1];
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Any failure passes to the caller. If it comes from the table lookup or a row, no
                // total cells have been written, but rows completed before it stay changed.
                throw ex;
            }
        }
    }
}
