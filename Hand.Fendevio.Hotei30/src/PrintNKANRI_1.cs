/*
 * Builds the data for a multi-page report and formats it while it prints. PrintNKANRI_1 registers
 * one drawing class, DrawNKANRI_1, which does all the work. Its constructor reads values from the
 * DataManager into three row sets in DataRows: DataRows[0] holds one row per category with any
 * nonzero value, and DataRows[1] and DataRows[2] are layout tables that are zero-filled except on
 * the last page. The page count is set from the number of category rows, at three per page. During
 * printing the base class calls back into JyokenPrint, which turns a stored category code into
 * label text and adjusts its placement. It also calls Zero, which decides per field and record
 * from the same DataRows.
 */
using System;
using System.Data;
using System.Drawing;
using Infragistics.Win;
using Hand.Fendevio.Lambda;
using DB=Hand.Fendevio.Hotei30.DB;

namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// Print entry point; all of its behaviour comes from the drawing class it adds in the
    /// constructor.
    /// </summary>
    class PrintNKANRI_1 : Hand.Fendevio.Lambda.Print.PrintClass
    {
        /// <summary>
        /// Adds the single drawing class, passing on the same id and DataManager along with the
        /// print library name.
        /// </summary>
        public PrintNKANRI_1(string id_, DataManager dm_) : base(id_, dm_)
        {
            drawClasses.Add(new DrawNKANRI_1(id_, "HoteiPrn30.dll", dm_));
        }
        /// <summary>
        /// Prepares the report rows when constructed and then answers two print-time callbacks.
        /// DataRows, MaxPageNo and CurPageNo are used here but defined in the base class.
        /// </summary>
        class DrawNKANRI_1 : Hand.Fendevio.Lambda.Print.DrawClass
        {
            /// <summary>
            /// Twelve category codes; index i belongs to category number i + 1. GetPrintTable
            /// writes _Kubun[i] into C11 and JyokenPrint matches these same strings, so both places
            /// must be changed together.
            /// </summary>
            string[] _Kubun = { "０１", "０２", "０３", "０４", "０５", "０６", "０７", "０８", "２１", "３１", "３２", "８１" };
            public DrawNKANRI_1(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                // Three row sets. ZeroCheck indexes them with the field's 要素１ minus one, so that
                // value must be 1, 2 or 3.
                DataRows = new System.Data.DataRow[3][];
                // Category rows must exist before the page count below can be worked out.
                DataTable table1 = GetPrintTable();
                // An empty filter selects every row, sorted by VIEWIDX, which is the category
                // number and not a position.
                DataRows[0] = table1.Select("", "VIEWIDX");

                // Ceiling of rows / 3, but never below 1, so that an empty report still prints one
                // page.
                int _MaxPage; // 最大ページ数
                // Example: 0 rows gives 1 page, 6 rows give 6 / 3 = 2 pages, and 7 rows give 7 / 3
                // + 1 = 3 pages.
                if (DataRows[0].Length == 0)
                {
                    _MaxPage = 1;
                }
                else if (DataRows[0].Length % 3 == 0)
                {
                    _MaxPage = DataRows[0].Length / 3;
                }
                else
                {
                    _MaxPage = DataRows[0].Length / 3 + 1;
                }

                // Both layout tables take the same page count. They add 13 and 12 rows per page
                // respectively, and only the rows for the last page carry real values.
                DataTable tableWk1 = GetPrintsSumTable_1(_MaxPage);
                DataTable tableWk2 = GetPrintsSumTable_2(_MaxPage);

                // Sorted by VIEWIDX, like DataRows[0].
                DataRows[1] = tableWk1.Select("", "VIEWIDX");
                DataRows[2] = tableWk2.Select("", "VIEWIDX");
                // Stored in the base class. ZeroCheck compares CurPageNo with it to detect the
                // last page.
                MaxPageNo = _MaxPage;

                // Registers the print-time hooks. They read DataRows, so they must be attached
                // only after all three sets above are filled.
                onJudgeJyoken += new judgeJyoken(JyokenPrint);
                onJyokenZero += new JyokenZero(Zero);
            }

            /// <summary>
            /// 印刷用のデータテーブルを作成
            /// </summary>
            /// <returns></returns>
            private DataTable GetPrintTable()
            {
                // Copy followed by Clear keeps only the schema, so NewRow returns rows that can be
                // cast to the typed NHOSYU1Row used below.
                DataTable table = DataManager.T.Tables["NHOSYU1"].Copy();
                table.Rows.Clear();
                // Visits all twelve categories but adds rows only for those that pass
                // DbEnableCheck. The table therefore holds 0 to 12 rows, and VIEWIDX can have
                // gaps; for example, categories 1 and 4 alone give VIEWIDX 1 and 4.
                for (int i = 0; i < 12; i++)
                {
                    if (DbEnableCheck(i + 1))
                    {
                        // Each field is set between BeginEdit and EndEdit before the row is added
                        // to the table.
                        DB.NHOSYU1Row r = (DB.NHOSYU1Row)table.NewRow();
                        r.BeginEdit();
                        // Keeps the category number rather than the row position. The Select in
                        // the constructor sorts on this value.
                        r.VIEWIDX = i + 1;
                        // Category code as text. JyokenPrint later reads it back from the printed
                        // field NHOSYU_D_1_C11.
                        r.C11 = _Kubun[i];
                        // Keys follow "MSYKEI_T_{a}_{category}_{b}". For each sub-column b from 1
                        // to 12, a = 1 is read through .I into column Cb2, and a = 2 and a = 3 are
                        // read through .C into Cb3 and Cb4. For example, category 3 and sub-column
                        // 2 read MSYKEI_T_1_3_2 into C22.
                        r.C12 = DataManager["MSYKEI_T_1_" + (i + 1).ToString() + "_1"].I;    // 支払金額①
                        // The Cb3 columns filled here are the ones ZeroCheck tests when deciding
                        // on the matching Cb4 field.
                        r.C13 = DataManager["MSYKEI_T_2_" + (i + 1).ToString() + "_1"].C;
                        r.C14 = DataManager["MSYKEI_T_3_" + (i + 1).ToString() + "_1"].C;    // 源泉徴収税額①
                        r.C22 = DataManager["MSYKEI_T_1_" + (i + 1).ToString() + "_2"].I;    // 支払金額②
                        r.C23 = DataManager["MSYKEI_T_2_" + (i + 1).ToString() + "_2"].C;
                        r.C24 = DataManager["MSYKEI_T_3_" + (i + 1).ToString() + "_2"].C;    // 源泉徴収税額②
                        r.C32 = DataManager["MSYKEI_T_1_" + (i + 1).ToString() + "_3"].I;    // 支払金額③
                        r.C33 = DataManager["MSYKEI_T_2_" + (i + 1).ToString() + "_3"].C;
                        r.C34 = DataManager["MSYKEI_T_3_" + (i + 1).ToString() + "_3"].C;    // 源泉徴収税額③
                        r.C42 = DataManager["MSYKEI_T_1_" + (i + 1).ToString() + "_4"].I;    // 支払金額④
                        r.C43 = DataManager["MSYKEI_T_2_" + (i + 1).ToString() + "_4"].C;
                        r.C44 = DataManager["MSYKEI_T_3_" + (i + 1).ToString() + "_4"].C;    // 源泉徴収税額④
                        r.C52 = DataManager["MSYKEI_T_1_" + (i + 1).ToString() + "_5"].I;    // 支払金額⑤
                        r.C53 = DataManager["MSYKEI_T_2_" + (i + 1).ToString() + "_5"].C;
                        r.C54 = DataManager["MSYKEI_T_3_" + (i + 1).ToString() + "_5"].C;    // 源泉徴収税額⑤
                        r.C62 = DataManager["MSYKEI_T_1_" + (i + 1).ToString() + "_6"].I;    // 支払金額⑥
                        r.C63 = DataManager["MSYKEI_T_2_" + (i + 1).ToString() + "_6"].C;
                        r.C64 = DataManager["MSYKEI_T_3_" + (i + 1).ToString() + "_6"].C;    // 源泉徴収税額⑥
                        r.C72 = DataManager["MSYKEI_T_1_" + (i + 1).ToString() + "_7"].I;    // 支払金額⑦
                        r.C73 = DataManager["MSYKEI_T_2_" + (i + 1).ToString() + "_7"].C;
                        r.C74 = DataManager["MSYKEI_T_3_" + (i + 1).ToString() + "_7"].C;    // 源泉徴収税額⑦
                        r.C82 = DataManager["MSYKEI_T_1_" + (i + 1).ToString() + "_8"].I;    // 支払金額⑧
                        r.C83 = DataManager["MSYKEI_T_2_" + (i + 1).ToString() + "_8"].C;
                        r.C84 = DataManager["MSYKEI_T_3_" + (i + 1).ToString() + "_8"].C;    // 源泉徴収税額⑧
                        r.C92 = DataManager["MSYKEI_T_1_" + (i + 1).ToString() + "_9"].I;    // 支払金額⑨
                        r.C93 = DataManager["MSYKEI_T_2_" + (i + 1).ToString() + "_9"].C;
                        r.C94 = DataManager["MSYKEI_T_3_" + (i + 1).ToString() + "_9"].C;    // 源泉徴収税額⑨
                        r.C102 = DataManager["MSYKEI_T_1_" + (i + 1).ToString() + "_10"].I;    // 支払金額⑩
                        r.C103 = DataManager["MSYKEI_T_2_" + (i + 1).ToString() + "_10"].C;
                        r.C104 = DataManager["MSYKEI_T_3_" + (i + 1).ToString() + "_10"].C;    // 源泉徴収税額⑩
                        r.C112 = DataManager["MSYKEI_T_1_" + (i + 1).ToString() + "_11"].I;    // 支払金額⑪
                        r.C113 = DataManager["MSYKEI_T_2_" + (i + 1).ToString() + "_11"].C;
                        r.C114 = DataManager["MSYKEI_T_3_" + (i + 1).ToString() + "_11"].C;    // 源泉徴収税額⑪
                        r.C122 = DataManager["MSYKEI_T_1_" + (i + 1).ToString() + "_12"].I;    // 支払金額⑫
                        r.C123 = DataManager["MSYKEI_T_2_" + (i + 1).ToString() + "_12"].C;
                        r.C124 = DataManager["MSYKEI_T_3_" + (i + 1).ToString() + "_12"].C;    // 源泉徴収税額⑫
                        // Sub-column 13 does not follow the Cb2–Cb4 pattern; its three values go
                        // into C151, C152 and C153 instead.
                        r.C151 = DataManager["MSYKEI_T_1_" + (i + 1).ToString() + "_13"].C;    // 対価の支払をする者の氏名又は名称
                        r.C152 = DataManager["MSYKEI_T_2_" + (i + 1).ToString() + "_13"].C;    // 対価の支払をする者の住所又は所在地
                        r.C153 = DataManager["MSYKEI_T_3_" + (i + 1).ToString() + "_13"].C;    // 対価の支払をする者の電話番号
                        r.EndEdit();
                        // Added only after EndEdit, so the row enters the table complete.
                        table.Rows.Add(r);
                    }
                }

                // The caller selects from this table sorted by VIEWIDX.
                return table;
            }

            /// <summary>
            /// 印刷配置用 - 1
            /// </summary>
            /// <param name="MaxPage_"></param>
            /// <returns></returns>
            private DataTable GetPrintsSumTable(int MaxPage_)
            {
                try
                {
                    // Same schema-only copy of NHOSYU1 as in GetPrintTable, so the rows can be
                    // cast to NHOSYU1Row.
                    DataTable table = DataManager.T.Tables["NHOSYU1"].Copy();
                    table.Rows.Clear();

                    // Every page except the last gets 13 rows of zeros; only the last page gets
                    // real values.
                    for (int i = 1; i <= MaxPage_; i++)
                    {
                        if (i == MaxPage_)
                        {
                            // On the last page j runs from 1 to 13 and matches the suffix of the
                            // MSYKEI_T_4 keys and the VIEWIDX passed to NofuDate.
                            for (int j = 1; j <= 13; j++)
                            {
                                DB.NHOSYU1Row r = (DB.NHOSYU1Row)table.NewRow();
                                r.BeginEdit();
                                // With MaxPage_ = 2, the earlier page produces VIEWIDX 0 to 12 and
                                // the last page 14 to 26.
                                r.VIEWIDX = (i - 1) * 13 + j;
                                r.C151 = DataManager["MSYKEI_T_4_1_" + j].C;
                                r.C152 = DataManager["MSYKEI_T_4_2_" + j].C;
                                r.C153 = DataManager["MSYKEI_T_4_3_" + j].C;
                                // NofuDate runs a new Select on every call, so each of these two
                                // lines queries the source table separately.
                                r.C162 = NofuDate(j)[0];
                                r.C163 = NofuDate(j)[1];
                                r.EndEdit();
                                table.Rows.Add(r);
                            }
                        }
                        else
                        {
                            // Earlier pages use j from 0 to 12, so their VIEWIDX starts at (i - 1)
                            // * 13.
                            for (int j = 0; j < 13; j++)
                            {
                                DB.NHOSYU1Row r = (DB.NHOSYU1Row)table.NewRow();
                                r.BeginEdit();
                                r.VIEWIDX = (i - 1) * 13 + j;
                                r.C151 = 0;
                                r.C152 = 0;
                                r.C153 = 0;
                                r.C162 = 0;
                                r.C163 = 0;
                                r.EndEdit();
                                table.Rows.Add(r);
                            }
                        }
                    }

                    return table;
                }
                catch { throw; }
            }

            /// <summary>
            /// 印刷配置用 - 2
            /// </summary>
            /// <param name="MaxPage_"></param>
            /// <returns></returns>
            private DataTable GetPrintsSumTable_1(int MaxPage_)
            {
                try
                {
                    // Standalone table with its own schema (VIEWIDX plus three decimal columns),
                    // unlike the NHOSYU1 copies. It becomes DataRows[1] and is indexed when a
                    // field's 要素１ is 2.
                    DataTable table = new System.Data.DataTable("NHOSYU2");
                    table.Columns.Add("VIEWIDX", typeof(int));
                    table.Columns.Add("C151", typeof(decimal));
                    table.Columns.Add("C152", typeof(decimal));
                    table.Columns.Add("C153", typeof(decimal));

                    // Buffers reused on every pass. Rows.Add below takes them positionally, in the
                    // column order VIEWIDX, C151, C152, C153.
                    decimal C151 = 0;
                    decimal C152 = 0;
                    decimal C153 = 0;
                    int VIEWIDX = 0;
                    // Same paging as the table above: 13 zero rows per earlier page, and 13 filled
                    // rows on the last page.
                    for (int i = 1; i <= MaxPage_; i++)
                    {
                        if (i == MaxPage_)
                        {
                            for (int j = 1; j <= 13; j++)
                            {
                                DataRow r = table.NewRow();
                                r.BeginEdit();
                                // On the last page VIEWIDX = (i - 1) * 13 + j; with one page that
                                // gives 1 to 13.
                                VIEWIDX = (i - 1) * 13 + j;
                                // Reads "MSYKEI_T_4_{k}_{j}" for k from 1 to 3 into C151 to C153.
                                C151 = DataManager["MSYKEI_T_4_1_" + j].C;
                                C152 = DataManager["MSYKEI_T_4_2_" + j].C;
                                C153 = DataManager["MSYKEI_T_4_3_" + j].C;
                                r.EndEdit();
                                // The value overload of Rows.Add builds and appends a new row from
                                // these four values.
                                table.Rows.Add(VIEWIDX, C151, C152, C153);
                            }
                        }
                        else
                        {
                            for (int j = 0; j < 13; j++)
                            {
                                DataRow r = table.NewRow();
                                r.BeginEdit();
                                // Earlier pages start at (i - 1) * 13, so page 1 gives VIEWIDX 0
                                // to 12.
                                VIEWIDX = (i - 1) * 13 + j;
                                C151 = 0;
                                C152 = 0;
                                C153 = 0;
                                r.EndEdit();
                                table.Rows.Add(VIEWIDX, C151, C152, C153);
                            }
                        }
                    }

                    return table;
                }
                catch { throw; }
            }

            /// <summary>
            /// 印刷配置用 - 3
            /// </summary>
            /// <param name="MaxPage_"></param>
            /// <returns></returns>
            private DataTable GetPrintsSumTable_2(int MaxPage_)
            {
                try
                {
                    // Standalone table with two int columns. It becomes DataRows[2] and is indexed
                    // when a field's 要素１ is 3.
                    DataTable table = new System.Data.DataTable("NHOSYU3");
                    table.Columns.Add("VIEWIDX", typeof(int));
                    table.Columns.Add("C162", typeof(int));
                    table.Columns.Add("C163", typeof(int));

                    int VIEWIDX = 0;
                    int C162 = 0;
                    int C163 = 0;
                    // Twelve rows per page, but VIEWIDX still steps by 13 per page. With MaxPage_
                    // = 2, page 1 gives 0 to 11 and page 2 gives 14 to 25.
                    for (int i = 1; i <= MaxPage_; i++)
                    {
                        if (i == MaxPage_)
                        {
                            for (int j = 1; j <= 12; j++)
                            {
                                DataRow r = table.NewRow();
                                r.BeginEdit();
                                VIEWIDX = (i - 1) * 13 + j;
                                // Both parts come from the source NHOSYU1 row whose VIEWIDX equals
                                // j. A missing row gives 0 and 0.
                                C162 = NofuDate(j)[0];
                                C163 = NofuDate(j)[1];
                                r.EndEdit();
                                // Positional values, in the order VIEWIDX, C162, C163.
                                table.Rows.Add(VIEWIDX, C162, C163);
                            }
                        }
                        else
                        {
                            for (int j = 0; j < 12; j++)
                            {
                                DataRow r = table.NewRow();
                                r.BeginEdit();
                                // Filler rows for pages before the last, with both values zero.
                                VIEWIDX = (i - 1) * 13 + j;
                                C162 = 0;
                                C163 = 0;
                                r.EndEdit();
                                table.Rows.Add(VIEWIDX, C162, C163);
                            }
                        }
                    }

                    return table;
                }
                catch { throw; }
            }

            /// <summary>
            /// 納付年月を返す
            /// </summary>
            /// <param name="Count_"></param>
            /// <returns></returns>
            private int[] NofuDate(int Count_)
            {
                // Both elements default to 0, and that is the result whenever no single match is
                // found.
                int[] Nengetsu = new int[2];

                // 保険･報酬支払調書集計表データ検索
                try
                {
                    // Reads the live NHOSYU1 table from the DataManager, not the copies built
                    // above. The filter is an equality on the int Count_.
                    DataRow[] selrow = DataManager.T.Tables["NHOSYU1"].
                        Select("VIEWIDX = " + Count_.ToString(), "VIEWIDX");
                    // Exactly one match is required. With zero or several matches the result stays
                    // [0, 0].
                    if (1 == selrow.Length)
                    {
                        // These unboxing casts need C166 and C167 to hold int. If the second cast
                        // throws after the first succeeds, the catch below returns the first value
                        // with a 0 beside it.
                        Nengetsu[0] = (int)selrow[0]["C166"];
                        Nengetsu[1] = (int)selrow[0]["C167"];
                    }
                }
                catch { }

                return Nengetsu;
            }

            /// <summary>
            /// DB存在チェック
            /// </summary>
            /// <param name="Count_"></param>
            private bool DbEnableCheck(int Count_)
            {
                // False unless some value is found to be nonzero.
                bool retBool = false;

                try
                {
                    // Only sub-columns 1 to 12 are checked. A category whose values appear only in
                    // sub-column 13 gets no row in GetPrintTable.
                    for (int i = 1; i <= 12; i++)
                    {
                        // A single nonzero value among the three kinds (a = 1, 2 or 3) qualifies
                        // the category. Evaluation stops at the first nonzero value.
                        if (DataManager["MSYKEI_T_1_" + Count_.ToString() + "_" + i.ToString()].C != 0 ||
                            DataManager["MSYKEI_T_2_" + Count_.ToString() + "_" + i.ToString()].C != 0 ||
                            DataManager["MSYKEI_T_3_" + Count_.ToString() + "_" + i.ToString()].C != 0)
                        {
                            retBool = true;
                            // The first hit is enough, so the remaining sub-columns are skipped.
                            break;
                        }
                    }
                }
                catch { }

                // Any exception in the loop is swallowed. If it happens before a hit, the category
                // is treated as empty.
                return retBool;
            }

            /// <summary>
            /// Print-time hook for field values. outrec_ is passed by ref, so the changes to Text,
            /// Range and Position made here reach the caller. Only the field NHOSYU_D_1_C11 is
            /// handled, and all other fields pass through unchanged.
            /// </summary>
            private void JyokenPrint(ref Hand.Fendevio.Lambda.Print.OutRecClass outrec_, DataManager dm_, int recno_)
            {
                switch (outrec_.FieldName.ToString())
                {
                    case "NHOSYU_D_1_C11":
                        {
                            // Text[0] holds the category code stored in C11 from _Kubun, and each
                            // case below is one of those twelve codes. An unknown code, or an
                            // unlisted 個別判定要素, leaves the output untouched.
                            string Kubun = outrec_.Text[0];
                            switch (Kubun)
                            {
                                case "０１":
                                    // 個別判定要素 selects which piece of the category's label this
                                    // output slot prints. For most codes, "1" is the description,
                                    // "2" the item-number text and "3" a blank.
                                    switch (outrec_.Jyoken.個別判定要素)
                                    {
                                        case "1":
                                            outrec_.Text[0] = "原稿料、著作権の使用料、放送謝金等";
                                            // Moves the text down 1 unit and fixes the width at
                                            // 50, keeping X and Height. Unlike the other codes,
                                            // this case leaves Alignment as it was.
                                            outrec_.Range = new RectangleF(outrec_.Range.X, outrec_.Range.Y + 1, 50, (float)(outrec_.Range.Height));
                                            break;

                                        case "2":
                                            outrec_.Text[0] = "(1号該当)";
                                            outrec_.Range = new RectangleF(outrec_.Range.X, outrec_.Range.Y + 1, 50, (float)(outrec_.Range.Height));
                                            // Centred within the 50-unit-wide box set on the line
                                            // above.
                                            outrec_.Position.Alignment = StringAlignment.Center;
                                            break;

                                        case "3":
                                            // Blanks the third slot so that no code text is
                                            // printed there.
                                            outrec_.Text[0] = "";
                                            break;
                                    }
                                    break;

                                case "０２":
                                    // Same three-slot pattern as the code above, but "1" also
                                    // centres its text.
                                    switch (outrec_.Jyoken.個別判定要素)
                                    {
                                        case "1":
                                            // Centred like every other "1" slot except the one for
                                            // code ０１.
                                            outrec_.Text[0] = "診療報酬";
                                            outrec_.Range = new RectangleF(outrec_.Range.X, outrec_.Range.Y + 1, 50, (float)(outrec_.Range.Height));
                                            outrec_.Position.Alignment = StringAlignment.Center;
                                            break;

                                        case "2":
                                            outrec_.Text[0] = "(3号該当)";
                                            outrec_.Range = new RectangleF(outrec_.Range.X, outrec_.Range.Y + 1, 50, (float)(outrec_.Range.Height));
                                            outrec_.Position.Alignment = StringAlignment.Center;
                                            break;

                                        case "3":
                                            // The third slot is blank for every code except ０７.
                                            outrec_.Text[0] = "";
                                            break;
                                    }
                                    break;

                                case "０３":
                                    switch (outrec_.Jyoken.個別判定要素)
                                    {
                                        case "1":
                                            outrec_.Text[0] = "職業野球の選手等の報酬・料金";
                                            outrec_.Range = new RectangleF(outrec_.Range.X, outrec_.Range.Y + 1, 50, (float)(outrec_.Range.Height));
                                            outrec_.Position.Alignment = StringAlignment.Center;
                                            break;

                                        case "2":
                                            outrec_.Text[0] = "(4号該当)";
                                            outrec_.Range = new RectangleF(outrec_.Range.X, outrec_.Range.Y + 1, 50, (float)(outrec_.Range.Height));
                                            outrec_.Position.Alignment = StringAlignment.Center;
                                            break;

                                        case "3":
                                            outrec_.Text[0] = "";
                                            break;
                                    }
                                    break;

                                // Codes ０３, ０４ and ０５ all print "(4号該当)" in slot "2".
                                case "０４":
                                    switch (outrec_.Jyoken.個別判定要素)
                                    {
                                        case "1":
                                            outrec_.Text[0] = "職業拳闘家の報酬";
                                            outrec_.Range = new RectangleF(outrec_.Range.X, outrec_.Range.Y + 1, 50, (float)(outrec_.Range.Height));
                                            outrec_.Position.Alignment = StringAlignment.Center;
                                            break;

                                        case "2":
                                            outrec_.Text[0] = "(4号該当)";
                                            outrec_.Range = new RectangleF(outrec_.Range.X, outrec_.Range.Y + 1, 50, (float)(outrec_.Range.Height));
                                            outrec_.Position.Alignment = StringAlignment.Center;
                                            break;

                                        case "3":
                                            outrec_.Text[0] = "";
                                            break;
                                    }
                                    break;

                                case "０５":
                                    switch (outrec_.Jyoken.個別判定要素)
                                    {
                                        case "1":
                                            outrec_.Text[0] = "外交員等の報酬・料金";
                                            outrec_.Range = new RectangleF(outrec_.Range.X, outrec_.Range.Y + 1, 50, (float)(outrec_.Range.Height));
                                            outrec_.Position.Alignment = StringAlignment.Center;
                                            break;

                                        case "2":
                                            outrec_.Text[0] = "(4号該当)";
                                            outrec_.Range = new RectangleF(outrec_.Range.X, outrec_.Range.Y + 1, 50, (float)(outrec_.Range.Height));
                                            outrec_.Position.Alignment = StringAlignment.Center;
                                            break;

                                        case "3":
                                            outrec_.Text[0] = "";
                                            break;
                                    }
                                    break;

                                case "０６":
                                    switch (outrec_.Jyoken.個別判定要素)
                                    {
                                        case "1":
                                            outrec_.Text[0] = "映画、演劇の俳優等の報酬・料金";
                                            outrec_.Range = new RectangleF(outrec_.Range.X, outrec_.Range.Y + 1, 50, (float)(outrec_.Range.Height));
                                            outrec_.Position.Alignment = StringAlignment.Center;
                                            break;

                                        case "2":
                                            outrec_.Text[0] = "(5号該当)";
                                            outrec_.Range = new RectangleF(outrec_.Range.X, outrec_.Range.Y + 1, 50, (float)(outrec_.Range.Height));
                                            outrec_.Position.Alignment = StringAlignment.Center;
                                            break;

                                        case "3":
                                            outrec_.Text[0] = "";
                                            break;
                                    }
                                    break;

                                case "０７":
                                    // This code is laid out differently: its description is split
                                    // over slots "1" and "2", and its item-number text goes in
                                    // slot "3".
                                    switch (outrec_.Jyoken.個別判定要素)
                                    {
                                        case "1":
                                            outrec_.Text[0] = "芸能人の役務の提供を内容とする";
                                            // Shifts right by 3, keeping Y and the original width,
                                            // and left-aligns the text so that the two description
                                            // lines line up.
                                            outrec_.Range = new RectangleF(outrec_.Range.X + 3, outrec_.Range.Y, outrec_.Range.Width, (float)(outrec_.Range.Height));
                                            outrec_.Position.Alignment = StringAlignment.Near;
                                            break;
                                            
                                        case "2":
                                            // Second half of the description, placed the same way
                                            // as slot "1".
                                            outrec_.Text[0] = "事業を行う個人の報酬・料金";
                                            outrec_.Range = new RectangleF(outrec_.Range.X + 3, outrec_.Range.Y, outrec_.Range.Width, (float)(outrec_.Range.Height));
                                            outrec_.Position.Alignment = StringAlignment.Near;
                                            break;

                                        case "3":
                                            // Sets only the text; Range and Alignment stay as
                                            // defined for the field.
                                            outrec_.Text[0] = "(5号該当)";
                                            break;
                                    }
                                    break;

                                case "０８":
                                    switch (outrec_.Jyoken.個別判定要素)
                                    {
                                        case "1":
                                            outrec_.Text[0] = "ホステス等の報酬・料金";
                                            outrec_.Range = new RectangleF(outrec_.Range.X, outrec_.Range.Y + 1, 50, (float)(outrec_.Range.Height));
                                            outrec_.Position.Alignment = StringAlignment.Center;
                                            break;

                                        case "2":
                                            outrec_.Text[0] = "(6号該当)";
                                            outrec_.Range = new RectangleF(outrec_.Range.X, outrec_.Range.Y + 1, 50, (float)(outrec_.Range.Height));
                                            outrec_.Position.Alignment = StringAlignment.Center;
                                            break;

                                        case "3":
                                            outrec_.Text[0] = "";
                                            break;
                                    }
                                    break;

                                // From here on the codes are no longer consecutive: ２１, ３１, ３２ and
                                // ８１ follow ０８.
                                case "２１":
                                    switch (outrec_.Jyoken.個別判定要素)
                                    {
                                        case "1":
                                            outrec_.Text[0] = "役務提供についての契約金";
                                            outrec_.Range = new RectangleF(outrec_.Range.X, outrec_.Range.Y + 1, 50, (float)(outrec_.Range.Height));
                                            outrec_.Position.Alignment = StringAlignment.Center;
                                            break;

                                        case "2":
                                            outrec_.Text[0] = "(7号該当)";
                                            outrec_.Range = new RectangleF(outrec_.Range.X, outrec_.Range.Y + 1, 50, (float)(outrec_.Range.Height));
                                            outrec_.Position.Alignment = StringAlignment.Center;
                                            break;

                                        case "3":
                                            outrec_.Text[0] = "";
                                            break;
                                    }
                                    break;

                                case "３１":
                                    switch (outrec_.Jyoken.個別判定要素)
                                    {
                                        case "1":
                                            outrec_.Text[0] = "広告宣伝のための賞金";
                                            outrec_.Range = new RectangleF(outrec_.Range.X, outrec_.Range.Y + 1, 50, (float)(outrec_.Range.Height));
                                            outrec_.Position.Alignment = StringAlignment.Center;
                                            break;

                                        case "2":
                                            outrec_.Text[0] = "(8号該当)";
                                            outrec_.Range = new RectangleF(outrec_.Range.X, outrec_.Range.Y + 1, 50, (float)(outrec_.Range.Height));
                                            outrec_.Position.Alignment = StringAlignment.Center;
                                            break;

                                        case "3":
                                            outrec_.Text[0] = "";
                                            break;
                                    }
                                    break;

                                // Codes ３１, ３２ and ８１ share "(8号該当)" in slot "2".
                                case "３２":
                                    switch (outrec_.Jyoken.個別判定要素)
                                    {
                                        case "1":
                                            outrec_.Text[0] = "個人馬主が受ける競馬の賞金";
                                            outrec_.Range = new RectangleF(outrec_.Range.X, outrec_.Range.Y + 1, 50, (float)(outrec_.Range.Height));
                                            outrec_.Position.Alignment = StringAlignment.Center;
                                            break;

                                        case "2":
                                            outrec_.Text[0] = "(8号該当)";
                                            outrec_.Range = new RectangleF(outrec_.Range.X, outrec_.Range.Y + 1, 50, (float)(outrec_.Range.Height));
                                            outrec_.Position.Alignment = StringAlignment.Center;
                                            break;

                                        case "3":
                                            outrec_.Text[0] = "";
                                            break;
                                    }
                                    break;

                                // Last of the twelve _Kubun codes.
                                case "８１":
                                    switch (outrec_.Jyoken.個別判定要素)
                                    {
                                        case "1":
                                            outrec_.Text[0] = "法人の馬主が受ける競馬の賞金";
                                            outrec_.Range = new RectangleF(outrec_.Range.X, outrec_.Range.Y + 1, 50, (float)(outrec_.Range.Height));
                                            outrec_.Position.Alignment = StringAlignment.Center;
                                            break;

                                        case "2":
                                            outrec_.Text[0] = "(8号該当)";
                                            outrec_.Range = new RectangleF(outrec_.Range.X, outrec_.Range.Y + 1, 50, (float)(outrec_.Range.Height));
                                            outrec_.Position.Alignment = StringAlignment.Center;
                                            break;

                                        case "3":
                                            outrec_.Text[0] = "";
                                            break;
                                    }
                                    break;
                            }
                            // Ends the only case of the outer switch on the field name.
                            break;
                        }
                }
            }

            /// <summary>
            /// Hook registered through onJyokenZero. Fifteen listed field names are passed to
            /// ZeroCheck with 要素１ minus one as the DataRows index; any other field returns false.
            /// </summary>
            private bool Zero(Hand.Fendevio.Lambda.Print.FieldNameClass fieldname_, DataManager dm_, int recno_)
            {
                // The fieldname_ text is passed on as it is, so ZeroCheck's case labels must match
                // these exactly.
                switch (fieldname_.ToString())
                {
                    case "NHOSYU_D_1_C14":
                        // Convert.ToInt32 must succeed on 要素１, and the result minus one must index
                        // DataRows (0 to 2). Otherwise an exception leaves this method.
                        return ZeroCheck(fieldname_.ToString(), Convert.ToInt32(fieldname_.要素１) - 1, recno_);
                    case "NHOSYU_D_1_C24":
                        return ZeroCheck(fieldname_.ToString(), Convert.ToInt32(fieldname_.要素１) - 1, recno_);
                    case "NHOSYU_D_1_C34":
                        return ZeroCheck(fieldname_.ToString(), Convert.ToInt32(fieldname_.要素１) - 1, recno_);
                    case "NHOSYU_D_1_C44":
                        return ZeroCheck(fieldname_.ToString(), Convert.ToInt32(fieldname_.要素１) - 1, recno_);
                    case "NHOSYU_D_1_C54":
                        return ZeroCheck(fieldname_.ToString(), Convert.ToInt32(fieldname_.要素１) - 1, recno_);
                    case "NHOSYU_D_1_C64":
                        return ZeroCheck(fieldname_.ToString(), Convert.ToInt32(fieldname_.要素１) - 1, recno_);
                    case "NHOSYU_D_1_C74":
                        return ZeroCheck(fieldname_.ToString(), Convert.ToInt32(fieldname_.要素１) - 1, recno_);
                    case "NHOSYU_D_1_C84":
                        return ZeroCheck(fieldname_.ToString(), Convert.ToInt32(fieldname_.要素１) - 1, recno_);
                    case "NHOSYU_D_1_C94":
                        return ZeroCheck(fieldname_.ToString(), Convert.ToInt32(fieldname_.要素１) - 1, recno_);
                    case "NHOSYU_D_1_C104":
                        return ZeroCheck(fieldname_.ToString(), Convert.ToInt32(fieldname_.要素１) - 1, recno_);
                    case "NHOSYU_D_1_C114":
                        return ZeroCheck(fieldname_.ToString(), Convert.ToInt32(fieldname_.要素１) - 1, recno_);
                    case "NHOSYU_D_1_C124":
                        return ZeroCheck(fieldname_.ToString(), Convert.ToInt32(fieldname_.要素１) - 1, recno_);
                    case "NHOSYU_D_1_C153":
                        // C153 is routed here like the Cb4 tax fields, but ZeroCheck tests C152
                        // for it.
                        return ZeroCheck(fieldname_.ToString(), Convert.ToInt32(fieldname_.要素１) - 1, recno_);
                    case "NHOSYU_D_2_C151":
                        // The two NHOSYU_D_2 fields share a single branch in ZeroCheck that looks
                        // at all category rows.
                        return ZeroCheck(fieldname_.ToString(), Convert.ToInt32(fieldname_.要素１) - 1, recno_);
                    case "NHOSYU_D_2_C153":
                        return ZeroCheck(fieldname_.ToString(), Convert.ToInt32(fieldname_.要素１) - 1, recno_);
                    default:
                        // Unlisted fields are never reported as true.
                        return false;
                }
            }

            /// <summary>
            /// フィールド名を判定して必要に応じて非表示を設定する
            /// </summary>
            /// <param name="FildName_"></param>
            /// <param name="Yoso1_"></param>
            /// <param name="recno_"></param>
            /// <returns></returns>
            private bool ZeroCheck(string FildName_, int Yoso1, int recno_)
            {
                // Stays false if recno_ is past the end of the chosen row set or if the field name
                // is not listed.
                bool retBool = false;
                // This guard uses recno_ before the last-page adjustment below.
                if (DataRows[Yoso1].Length > recno_)
                {
                    switch (FildName_)
                    {
                        // Each Cb4 field is decided by the Cb3 value of the same row. This returns
                        // true when that value is zero. The unboxing cast requires the column to
                        // hold decimal.
                        case "NHOSYU_D_1_C14":
                            retBool = (decimal)DataRows[Yoso1][recno_]["C13"] == 0;
                            break;
                        case "NHOSYU_D_1_C24":
                            retBool = (decimal)DataRows[Yoso1][recno_]["C23"] == 0;
                            break;
                        case "NHOSYU_D_1_C34":
                            retBool = (decimal)DataRows[Yoso1][recno_]["C33"] == 0;
                            break;
                        case "NHOSYU_D_1_C44":
                            retBool = (decimal)DataRows[Yoso1][recno_]["C43"] == 0;
                            break;
                        case "NHOSYU_D_1_C54":
                            retBool = (decimal)DataRows[Yoso1][recno_]["C53"] == 0;
                            break;
                        case "NHOSYU_D_1_C64":
                            retBool = (decimal)DataRows[Yoso1][recno_]["C63"] == 0;
                            break;
                        case "NHOSYU_D_1_C74":
                            retBool = (decimal)DataRows[Yoso1][recno_]["C73"] == 0;
                            break;
                        case "NHOSYU_D_1_C84":
                            retBool = (decimal)DataRows[Yoso1][recno_]["C83"] == 0;
                            break;
                        case "NHOSYU_D_1_C94":
                            retBool = (decimal)DataRows[Yoso1][recno_]["C93"] == 0;
                            break;
                        case "NHOSYU_D_1_C104":
                            retBool = (decimal)DataRows[Yoso1][recno_]["C103"] == 0;
                            break;
                        case "NHOSYU_D_1_C114":
                            retBool = (decimal)DataRows[Yoso1][recno_]["C113"] == 0;
                            break;
                        case "NHOSYU_D_1_C124":
                            retBool = (decimal)DataRows[Yoso1][recno_]["C123"] == 0;
                            break;
                        // C153 is decided by C152 of the same row.
                        case "NHOSYU_D_1_C153":
                            retBool = (decimal)DataRows[Yoso1][recno_]["C152"] == 0;
                            break;
                        // Unlike the cases above, these two fields return true only on the last
                        // page, and only when some category row has a nonzero value for that slot.
                        case "NHOSYU_D_2_C151":
                        case "NHOSYU_D_2_C153":
                            // 最終ページの時だけ記載
                            if (CurPageNo == MaxPageNo)
                            {
                                // With more than one page, recno_ is rebased to a position on the
                                // last page. For example, on page 3, recno_ 28 becomes 28 - 26 =
                                // 2.
                                if (MaxPageNo != 1)
                                {
                                    recno_ = recno_ - (CurPageNo - 1) * 13;
                                }
                                // Scans every category row in DataRows[0], whatever the value of
                                // Yoso1. The loop stops at the first nonzero value.
                                for (int i = 1; i <= DataRows[0].Length; i++)
                                {
                                    // Slot position 13 maps to column C152.
                                    if (recno_ + 1 == 13)
                                    {
                                        if ((decimal)DataRows[0][i - 1]["C152"] != 0)
                                        {
                                            retBool = true;
                                            break;
                                        }
                                    }
                                    else if ((decimal)DataRows[0][i - 1]["C" + (recno_ + 1).ToString() + "3"] != 0)
                                    {
                                        retBool = true;
                                        break;
                                    }
                                }
                            }
                            break;
                    }
                }

                // True means the tested value was zero for the NHOSYU_D_1 fields, but that a
                // nonzero value was found for the NHOSYU_D_2 fields.
                return retBool;
            }
        }
    }
}
