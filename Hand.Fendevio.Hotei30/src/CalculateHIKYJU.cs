/*
 * Implements ICalculate for the form named HIKYJU: Calculate rewrites each row of the HIKYJU1
 * table in D in place between BeginEdit and EndEdit. For each row it sums four amounts into C84
 * and derives text fields from C18 through HoteiUtility. It also copies name and address strings
 * from KKIHON entries, stamps one shared flag onto a fixed set of A_ fields and converts C74, C79,
 * C174 and C179 with Utility.GengoNo. No field here is gated by DataFieldInputCheck, so every
 * listed field is overwritten on each call.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hotei30
{
	/// <summary>
	/// CalculateHIKYJU 帳票計算処理クラスの概要の説明です。
	/// HIKYJU(被控除住第3-2号)
	/// </summary>
	public class CalculateHIKYJU : Hand.Fendevio.Lambda.ICalculate
	{
		#region ICalc メンバ

		// これを Formに実装することで、ScreenManagerからCalc関数を呼び出せるinterface
		// 各帳票画面にて以下のプロパティを定義する
		public string FormName
		{
			get
			{	
				return "HIKYJU";
			}
		}

		public void Calculate(Hand.Fendevio.Lambda.DataManager D,
			System.EventArgs eventArgs_)
		{
			try
			{
				System.Data.DataTable Dtbl = D.T.Tables["HIKYJU1"];
				int COUNT = Dtbl.Rows.Count;

                DB.HIKYJU1Row r;

                // 1 when DKIHON_T_1_1_2 is 0 and 2 otherwise, computed once and shared by all
                // rows.
                byte Tokurei = (D["DKIHON_T_1_1_2"].I == 0)
                    ? (byte)1 : (byte)2;


				for (int i = 0; i < COUNT; i++)
				{
					r = Dtbl.Rows[i] as DB.HIKYJU1Row;
					r.BeginEdit();


                    // Overwritten on every call with no input check: C25 = 100, C35 = 200, C45 = 0
                    // and C55 = 50 give C84 = 350.
                    r.C84 = r.C25 + r.C35 + r.C45 + r.C55;

					// 帳票２ の特例制度利用フラグによって切り替える項目

					r.C19=
						HoteiUtility.GetTeiseiKubunText(r.C18,true);
					r.C20=
						HoteiUtility.GetTeiseikubunName(r.C18,1);


					// 住所（納税地）(代表者)
					r.C87 = D["KKIHON_T_3_1_1"].S;
					// 氏名（代表者）
					r.C88 = D["KKIHON_T_3_1_2"].S;


					// 特例制度利用フラグ = 数式
                    r.A_C112 = Tokurei;
                    r.A_C113 = Tokurei;
                    r.A_C114 = Tokurei;
                    r.A_C121 = Tokurei;
                    r.A_C122 = Tokurei;
                    r.A_C123 = Tokurei;
                    r.A_C124 = Tokurei;
                    r.A_C125 = Tokurei;
                    r.A_C126 = Tokurei;
                    r.A_C131 = Tokurei;
                    r.A_C132 = Tokurei;
                    r.A_C133 = Tokurei;
                    r.A_C134 = Tokurei;
                    r.A_C135 = Tokurei;
                    r.A_C136 = Tokurei;
                    r.A_C141 = Tokurei;
                    r.A_C142 = Tokurei;
                    r.A_C143 = Tokurei;
                    r.A_C144 = Tokurei;
                    r.A_C145 = Tokurei;
                    r.A_C146 = Tokurei;
                    r.A_C151 = Tokurei;
                    r.A_C152 = Tokurei;
                    r.A_C153 = Tokurei;
                    r.A_C154 = Tokurei;
                    r.A_C155 = Tokurei;
                    r.A_C156 = Tokurei;
                    r.A_C161 = Tokurei;
                    r.A_C162 = Tokurei;
                    r.A_C171 = Tokurei;
                    r.A_C172 = Tokurei;
                    r.A_C174 = Tokurei;
                    r.A_C175 = Tokurei;
                    r.A_C176 = Tokurei;
                    r.A_C177 = Tokurei;
                    r.A_C179 = Tokurei;
                    r.A_C180 = Tokurei;
                    r.A_C181 = Tokurei;
                    r.A_C182 = Tokurei;
                    r.A_C183 = Tokurei;
                    r.A_C184 = Tokurei;
					// 特例利用者フッター = 数式
					r.A_C115=1;
					// 特例利用者フッター = 数式 〔特例制度利用者用】
					r.C119=
						HoteiUtility.GetTeiseiKubunText(r.C18,false);
					r.C120=
						HoteiUtility.GetTeiseikubunName(r.C18,2);


					// 年号（74）= 年号関数(item2)
					r.C73=Utility.GengoNo(r.C74);


					// 年号（79-1）= 年号関数(item6)
					r.C78=Utility.GengoNo(r.C79);



					// 年号（174）= 年号関数(item2)
					r.C173=Utility.GengoNo(r.C174);
					// 年号（179-1）= 年号関数(item6)
                    r.C178 = Utility.GengoNo(r.C179);


					// 住所（納税地）(法定代理人)
					r.C187 = D["KKIHON_T_3_1_3"].S;
					// 氏名（法定代理人）
					r.C188 = D["KKIHON_T_3_1_4"].S;

					// Each GengoNo result is taken from the next-numbered field on the same row
					// (C74 to C73, C79 to C78, and so on). This method writes none of those source
					// fields.
					r.EndEdit();
				}
			}
			catch (System.Exception e)
			{
				throw e;
			}
		}

		#endregion
	}
}
