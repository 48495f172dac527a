/*
 * Implements ICalculate for the form named HAITOU. Calculate calls Table_KKIHON.GetNenbun on the
 * DataManager, then walks every row of the HAITOU1 table and rewrites each one in place between
 * BeginEdit and EndEdit. For each row it may reset C18, then copies values from GHAITO entries in
 * D into the row, picking the source keys by KKIHON_T_1_1_7 and the row's C19. From those copied
 * values it derives C27 and C28, fills name, address and text fields, stamps one shared flag onto
 * a fixed set of A_ fields and converts six fields with Utility.GengoNo. The steps inside a row
 * feed each other, so their order decides the results.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hotei30
{
	/// <summary>
	/// CalculateHAITOU 帳票計算処理クラスの概要の説明です。
	/// HAITOU(部出力)
	/// </summary>
	public class CalculateHAITOU : Hand.Fendevio.Lambda.ICalculate
	{
		#region ICalc メンバ

		// これを Formに実装することで、ScreenManagerからCalc関数を呼び出せるinterface
		// 各帳票画面にて以下のプロパティを定義する
		public string FormName
		{
			get
			{	
				// FormName is a fixed string, while Calculate looks its table up as "HAITOU1", so
				// this name is not the table key.
				return "HAITOU";
			}
		}

		/// <summary>
		/// Returns nothing: its whole result is written into the rows of D.T.Tables["HAITOU1"].
		/// With an empty table the loop body never runs.
		/// </summary>
		public void Calculate(Hand.Fendevio.Lambda.DataManager D,
			System.EventArgs eventArgs_)
		{
			try
			{
                // 年分
                Table_KKIHON.GetNenbun(D);

                DB.HAITOU1Row r;

				// Rows.Count is read once before the loop, so the loop covers the rows present at
				// that moment.
				System.Data.DataTable Dtbl = D.T.Tables["HAITOU1"];
				int COUNT = Dtbl.Rows.Count;

                // Computed once and shared by all rows: 1 when DKIHON_T_1_1_2 is 0, and 2 for any
                // other value, so -1 and 5 both give 2. It is copied to the A_C1xx fields further
                // down.
                byte Tokurei = (D["DKIHON_T_1_1_2"].I == 0)
                    ? (byte)1 : (byte)2;

				for (int i = 0; i < COUNT; i++)
				{
					r = Dtbl.Rows[i] as DB.HAITOU1Row;
					// BeginEdit holds the row's changes until EndEdit at the end of the loop body,
					// so the row is updated as one edit rather than field by field.
					r.BeginEdit();

					//c18は常に計算される
					if(r.C17.ToString()=="0")
					{
						// Both tests compare the text of the values. When C17 is 0 and C18 is 2,
						// C18 becomes 0, and this must come before C28 is computed, because C28 is
						// only non-zero when C18 is 0.
						if(r.C18.ToString()=="2")
						{
							r.C18 = 0;
						}
					}


                    // 20040207
                    if (D["KKIHON_T_1_1_7"].I == 0)
                    {
                        // With KKIHON_T_1_1_7 equal to 0, every row takes its values from the
                        // GHAITO_T_1_1 and GHAITO_T_3_1 entries whatever its C19 is. Each copy
                        // runs only when Utility.DataFieldInputCheck returns true for the matching
                        // A_ field, and otherwise the row keeps its current value. C51–C53 are
                        // read through .S, C31–C39 through .I and C40–C41 through .C.
                        if (Utility.DataFieldInputCheck(r.A_C51))
                        {
                            r.C51 = D["GHAITO_T_1_1_23"].S;
                        }
                        if (Utility.DataFieldInputCheck(r.A_C31))
                        {
                            r.C31 = D["GHAITO_T_1_1_4"].I;
                        }
                        if (Utility.DataFieldInputCheck(r.A_C32))
                        {
                            r.C32 = D["GHAITO_T_1_1_5"].I;
                        }
                        if (Utility.DataFieldInputCheck(r.A_C33))
                        {
                            r.C33 = D["GHAITO_T_1_1_6"].I;
                        }
                        if (Utility.DataFieldInputCheck(r.A_C52))
                        {
                            r.C52 = D["GHAITO_T_1_1_25"].S;
                        }
                        if (Utility.DataFieldInputCheck(r.A_C34))
                        {
                            r.C34 = D["GHAITO_T_1_1_7"].I;
                        }
                        if (Utility.DataFieldInputCheck(r.A_C35))
                        {
                            r.C35 = D["GHAITO_T_1_1_8"].I;
                        }
                        if (Utility.DataFieldInputCheck(r.A_C36))
                        {
                            r.C36 = D["GHAITO_T_1_1_9"].I;
                        }
                        if (Utility.DataFieldInputCheck(r.A_C53))
                        {
                            r.C53 = D["GHAITO_T_1_1_27"].S;
                        }
                        if (Utility.DataFieldInputCheck(r.A_C37))
                        {
                            r.C37 = D["GHAITO_T_1_1_10"].I;
                        }
                        if (Utility.DataFieldInputCheck(r.A_C38))
                        {
                            r.C38 = D["GHAITO_T_1_1_11"].I;
                        }
                        if (Utility.DataFieldInputCheck(r.A_C39))
                        {
                            r.C39 = D["GHAITO_T_1_1_12"].I;
                        }
                        if (Utility.DataFieldInputCheck(r.A_C40))
                        {
                            // C40 and C41 are the multipliers used for C27 below, so they have to
                            // be filled before that step.
                            r.C40 = D["GHAITO_T_3_1_1"].C;
                        }
                        if (Utility.DataFieldInputCheck(r.A_C41))
                        {
                            r.C41 = D["GHAITO_T_3_1_2"].C;
                        }

                    }
                    else
                    {
                        // With a non-zero KKIHON_T_1_1_7, the row's C19 picks the source entries.
                        // A value of 1 selects GHAITO_T_21_1 and GHAITO_T_23_1, 2 selects
                        // GHAITO_T_11_1 and GHAITO_T_13_1, and any other value goes to default.
                        // For example, C19 = 2 sets C31 from GHAITO_T_11_1_4 and C40 from
                        // GHAITO_T_13_1_1.
                        switch (r.C19)
                        {
                            case 1:
                                if (Utility.DataFieldInputCheck(r.A_C51))
                                {
                                    r.C51 = D["GHAITO_T_21_1_23"].S;
                                }
                                if (Utility.DataFieldInputCheck(r.A_C31))
                                {
                                    r.C31 = D["GHAITO_T_21_1_4"].I;
                                }
                                if (Utility.DataFieldInputCheck(r.A_C32))
                                {
                                    r.C32 = D["GHAITO_T_21_1_5"].I;
                                }
                                if (Utility.DataFieldInputCheck(r.A_C33))
                                {
                                    r.C33 = D["GHAITO_T_21_1_6"].I;
                                }
                                if (Utility.DataFieldInputCheck(r.A_C52))
                                {
                                    r.C52 = D["GHAITO_T_21_1_25"].S;
                                }
                                if (Utility.DataFieldInputCheck(r.A_C34))
                                {
                                    r.C34 = D["GHAITO_T_21_1_7"].I;
                                }
                                if (Utility.DataFieldInputCheck(r.A_C35))
                                {
                                    r.C35 = D["GHAITO_T_21_1_8"].I;
                                }
                                if (Utility.DataFieldInputCheck(r.A_C36))
                                {
                                    r.C36 = D["GHAITO_T_21_1_9"].I;
                                }
                                if (Utility.DataFieldInputCheck(r.A_C53))
                                {
                                    r.C53 = D["GHAITO_T_21_1_27"].S;
                                }
                                if (Utility.DataFieldInputCheck(r.A_C37))
                                {
                                    r.C37 = D["GHAITO_T_21_1_10"].I;
                                }
                                if (Utility.DataFieldInputCheck(r.A_C38))
                                {
                                    r.C38 = D["GHAITO_T_21_1_11"].I;
                                }
                                if (Utility.DataFieldInputCheck(r.A_C39))
                                {
                                    r.C39 = D["GHAITO_T_21_1_12"].I;
                                }
                                if (Utility.DataFieldInputCheck(r.A_C40))
                                {
                                    r.C40 = D["GHAITO_T_23_1_1"].C;
                                }
                                if (Utility.DataFieldInputCheck(r.A_C41))
                                {
                                    r.C41 = D["GHAITO_T_23_1_2"].C;
                                }

                                break;


                            case 2:
                                if (Utility.DataFieldInputCheck(r.A_C51))
                                {
                                    r.C51 = D["GHAITO_T_11_1_23"].S;
                                }
                                if (Utility.DataFieldInputCheck(r.A_C31))
                                {
                                    r.C31 = D["GHAITO_T_11_1_4"].I;
                                }
                                if (Utility.DataFieldInputCheck(r.A_C32))
                                {
                                    r.C32 = D["GHAITO_T_11_1_5"].I;
                                }
                                if (Utility.DataFieldInputCheck(r.A_C33))
                                {
                                    r.C33 = D["GHAITO_T_11_1_6"].I;
                                }
                                if (Utility.DataFieldInputCheck(r.A_C52))
                                {
                                    r.C52 = D["GHAITO_T_11_1_25"].S;
                                }
                                if (Utility.DataFieldInputCheck(r.A_C34))
                                {
                                    r.C34 = D["GHAITO_T_11_1_7"].I;
                                }
                                if (Utility.DataFieldInputCheck(r.A_C35))
                                {
                                    r.C35 = D["GHAITO_T_11_1_8"].I;
                                }
                                if (Utility.DataFieldInputCheck(r.A_C36))
                                {
                                    r.C36 = D["GHAITO_T_11_1_9"].I;
                                }
                                if (Utility.DataFieldInputCheck(r.A_C53))
                                {
                                    r.C53 = D["GHAITO_T_11_1_27"].S;
                                }
                                if (Utility.DataFieldInputCheck(r.A_C37))
                                {
                                    r.C37 = D["GHAITO_T_11_1_10"].I;
                                }
                                if (Utility.DataFieldInputCheck(r.A_C38))
                                {
                                    r.C38 = D["GHAITO_T_11_1_11"].I;
                                }
                                if (Utility.DataFieldInputCheck(r.A_C39))
                                {
                                    r.C39 = D["GHAITO_T_11_1_12"].I;
                                }
                                if (Utility.DataFieldInputCheck(r.A_C40))
                                {
                                    r.C40 = D["GHAITO_T_13_1_1"].C;
                                }
                                if (Utility.DataFieldInputCheck(r.A_C41))
                                {
                                    r.C41 = D["GHAITO_T_13_1_2"].C;
                                }

                                break;

                            // Uses the same keys as the KKIHON_T_1_1_7 = 0 branch, so a row whose
                            // C19 is neither 1 nor 2 ends up as it would with that flag at 0. The
                            // two lists must match for that to keep holding.
                            default:

                                if (Utility.DataFieldInputCheck(r.A_C51))
                                {
                                    r.C51 = D["GHAITO_T_1_1_23"].S;
                                }
                                if (Utility.DataFieldInputCheck(r.A_C31))
                                {
                                    r.C31 = D["GHAITO_T_1_1_4"].I;
                                }
                                if (Utility.DataFieldInputCheck(r.A_C32))
                                {
                                    r.C32 = D["GHAITO_T_1_1_5"].I;
                                }
                                if (Utility.DataFieldInputCheck(r.A_C33))
                                {
                                    r.C33 = D["GHAITO_T_1_1_6"].I;
                                }
                                if (Utility.DataFieldInputCheck(r.A_C52))
                                {
                                    r.C52 = D["GHAITO_T_1_1_25"].S;
                                }
                                if (Utility.DataFieldInputCheck(r.A_C34))
                                {
                                    r.C34 = D["GHAITO_T_1_1_7"].I;
                                }
                                if (Utility.DataFieldInputCheck(r.A_C35))
                                {
                                    r.C35 = D["GHAITO_T_1_1_8"].I;
                                }
                                if (Utility.DataFieldInputCheck(r.A_C36))
                                {
                                    r.C36 = D["GHAITO_T_1_1_9"].I;
                                }
                                if (Utility.DataFieldInputCheck(r.A_C53))
                                {
                                    r.C53 = D["GHAITO_T_1_1_27"].S;
                                }
                                if (Utility.DataFieldInputCheck(r.A_C37))
                                {
                                    r.C37 = D["GHAITO_T_1_1_10"].I;
                                }
                                if (Utility.DataFieldInputCheck(r.A_C38))
                                {
                                    r.C38 = D["GHAITO_T_1_1_11"].I;
                                }
                                if (Utility.DataFieldInputCheck(r.A_C39))
                                {
                                    r.C39 = D["GHAITO_T_1_1_12"].I;
                                }
                                if (Utility.DataFieldInputCheck(r.A_C40))
                                {
                                    r.C40 = D["GHAITO_T_3_1_1"].C;
                                }
                                if (Utility.DataFieldInputCheck(r.A_C41))
                                {
                                    r.C41 = D["GHAITO_T_3_1_2"].C;
                                }
                                break;

                        }
                    }

                    // end 20040207

					if(Utility.DataFieldInputCheck(r.A_C27))
					{
						// Each product goes through Utility.RoundDown at 0 digits on its own
						// before the two are added. Two products of 0.5 are therefore rounded as
						// two separate 0.5 values, not as one 1.0. C40 and C41 used here are the
						// values just copied from D.
						r.C27=Utility.RoundDown(r.C23*r.C40, 0)+Utility.RoundDown(r.C25*r.C41, 0);
					}

					if(Utility.DataFieldInputCheck(r.A_C28))
					{
						// Reads C27 and C18 as just set above. When C18 is 0 the value is C27 ×
						// 0.2042 passed through RoundDown at 0 digits, so C27 = 12345 gives
						// 2520.849 before rounding. Any other C18 gives 0.
						r.C28=r.C18==0?Utility.RoundDown(r.C27*0.2042m,0):new decimal(0);
					}


					// 住所（納税地）(代表者)
					r.C49 = D["KKIHON_T_3_1_1"].S;
					// 氏名（代表者）
					r.C50 = D["KKIHON_T_3_1_2"].S;

					// 帳票２ の特例制度利用フラグによって切り替える項目

					r.C20=
						HoteiUtility.GetTeiseiKubunText(r.C19,true);
					// C20 and C46 both come from the row's C19 with true and 1 as the second
					// argument. C120 and C146 below use false and 2 for the same C19.
					r.C46=
						HoteiUtility.GetTeiseikubunName(r.C19,1);


					// 特例制度利用フラグ = 数式
                    r.A_C112 = Tokurei;
                    // Like A_C112 above, each field down to A_C156 gets the one Tokurei value
                    // computed before the loop, so every row carries the same 1 or 2. A_C115 below
                    // is fixed at 1 instead.
                    r.A_C113 = Tokurei;
                    r.A_C114 = Tokurei;
                    r.A_C121 = Tokurei;
                    r.A_C122 = Tokurei;
                    r.A_C123 = Tokurei;
                    r.A_C124 = Tokurei;
                    r.A_C125 = Tokurei;
                    r.A_C126 = Tokurei;
                    r.A_C127 = Tokurei;
                    r.A_C128 = Tokurei;
                    r.A_C131 = Tokurei;
                    r.A_C132 = Tokurei;
                    r.A_C133 = Tokurei;
                    r.A_C134 = Tokurei;
                    r.A_C135 = Tokurei;
                    r.A_C136 = Tokurei;
                    r.A_C137 = Tokurei;
                    r.A_C138 = Tokurei;
                    r.A_C139 = Tokurei;
                    r.A_C140 = Tokurei;
                    r.A_C141 = Tokurei;
                    r.A_C142 = Tokurei;
                    r.A_C147 = Tokurei;
                    r.A_C148 = Tokurei;
                    r.A_C154 = Tokurei;
                    r.A_C155 = Tokurei;
                    r.A_C156 = Tokurei;
					// 特例利用者フッター = 数式
					r.A_C115=1;
					// 特例利用者フッター = 数式 〔特例制度利用者用】
					r.C120=
						HoteiUtility.GetTeiseiKubunText(r.C19,false);
					r.C146=
						HoteiUtility.GetTeiseikubunName(r.C19,2);


					// 年号（74）= 年号関数(item2)
					r.C43=Utility.GengoNo(r.C51);
					// 年号（79）= 年号関数(item3)
					r.C44=Utility.GengoNo(r.C52);
					// 年号（79-1）= 年号関数(item4)
					r.C45=Utility.GengoNo(r.C53);

					// 年号（174）= 年号関数(item2)
					r.C143=Utility.GengoNo(r.C154);
					// 年号（179）= 年号関数(item3)
					r.C144=Utility.GengoNo(r.C155);
					// 年号（179-1）= 年号関数(item4)
					r.C145=Utility.GengoNo(r.C156);


					// 住所（納税地）(法定代理人)
					r.C151 = D["KKIHON_T_3_1_3"].S;
					// 氏名（法定代理人）
					r.C152 = D["KKIHON_T_3_1_4"].S;

					// C43–C45 are derived from C51–C53 after those may have been overwritten from
					// the GHAITO entries, so they match the copied values. C143–C145 use
					// C154–C156, which this method does not write. EndEdit then applies all of the
					// row's changes together.
					r.EndEdit();
				}
			}
			catch (System.Exception e)
			{
				// An exception from any row leaves the loop, so the rows after it are not
				// processed, and the exception goes to the caller.
				throw e;
			}
		}

		#endregion
	}
}
