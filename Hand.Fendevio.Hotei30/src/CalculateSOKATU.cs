/*
 * Counts, for every KSITYO1 row, the KSYAIN1 rows reached through relation R_KSITYO1 by collection
 * method, switch code, paid month, bonus and the C1107 mark, and writes those counts back into the
 * same KSITYO1 row. Each counted row needs a KOBETU6 parent through R_KOBETU6 and a KOBETU1 parent
 * through R_KOBETU1, or reading them throws. C30 holds the size of the whole KSYAIN1 table, so
 * every KSITYO1 row gets the same value there.
 */
using System;

using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hotei30
{
	/// <summary>
	/// 給与支払報告書(総括表)の計算
	/// </summary>
	public class CalculateSOKATU : ICalculate
	{
		#region ICalculate メンバ

		/// <summary>
		/// フォーム名
		/// </summary>
		public string FormName { get { return "SOKATU"; } }

		/// <summary>
		/// 計算処理。市町村ごと（KSITYO1 の行）に、関連する社員の人数を数える
		/// </summary>
		/// <param name="D"></param>
		/// <param name="eventArgs_"></param>
		public void Calculate(DataManager D, EventArgs eventArgs_)
		{
			try
			{
				// 受給者総人員は全社員（他の市町村の社員も含む）
				int jukyusya = D.T.Tables["KSYAIN1"].Rows.Count;

				System.Data.DataRow[] ksiRows = D.T.Tables["KSITYO1"].Select("");
				for (int k = 0; k < ksiRows.Length; k++)
				{
					DB.KSITYO1Row ksiRow = ksiRows[k] as DB.KSITYO1Row;

					int tokubetu = 0;			// 特別徴収対象者
					int futuuTaisyoku = 0;		// 普通徴収対象者(退職者)
					int futuu = 0;				// 普通徴収対象者(退職者を除く)
					int[] kirikae = new int[6];	// 普通徴収の切替理由 A～F
					int[] tuki = new int[12];	// 月別の支払人員 1月～12月
					int syoyo = 0;				// 賞与の支払人員
					int taisyoku = 0;			// 退職者数(本年中)

					// 子行（ リレーションシップ R_KSITYO1 ）の社員を数える
					DB.KSYAIN1Row[] rows = ksiRow.GetChildRows("R_KSITYO1") as DB.KSYAIN1Row[];
					for (int j = 0; j < rows.Length; j++)
					{
						// 源泉徴収票の退職欄（○）を退職者とする
						DB.KOBETU6Row k6 = rows[j].GetParentRow("R_KOBETU6") as DB.KOBETU6Row;
						bool isTaisyoku = k6.C1107 == "○";
						if (isTaisyoku) taisyoku++;

						// 住民税の徴収方法 0:特別徴収 1:普通徴収
						if (rows[j].C23 == 0)
						{
							tokubetu++;
						}
						else
						{
							if (isTaisyoku) futuuTaisyoku++;
							else futuu++;

							// 切替理由の符号 A～F（全角のＡ～Ｆも）を数える
							string fugo = rows[j].C39.Normalize(System.Text.NormalizationForm.FormKC);
							// After NFKC normalization a full-width "Ｃ" becomes "C" and gives
							// index 2, while a longer code such as "AB" gives -1 and is not
							// counted.
							int idx = fugo.Length == 1 ? "ABCDEF".IndexOf(fugo) : -1;
							if (idx >= 0) kirikae[idx]++;
						}

						// 源泉徴収簿の給与 1月～12月（C141～C152）、12月(2)（C153）は12月に数える
						DB.KOBETU1Row k1 = rows[j].GetParentRow("R_KOBETU1") as DB.KOBETU1Row;
						for (int m = 0; m < 12; m++)
						{
							// For m = 11 the test also looks at C153, so a row with amounts in
							// both C152 and C153 still adds only 1 to December.
							if ((decimal)k1["C" + (141 + m)] != 0 || (m == 11 && k1.C153 != 0)) tuki[m]++;
						}

						// 賞与 1回目～5回目（C155～C159）
						if (k1.C155 != 0 || k1.C156 != 0 || k1.C157 != 0 || k1.C158 != 0 || k1.C159 != 0) syoyo++;
					}

					ksiRow.BeginEdit();

					ksiRow.C30 = jukyusya;
					ksiRow.C32 = tokubetu;
					ksiRow.C33 = futuuTaisyoku;
					ksiRow.C34 = futuu;
					// 報告人員の合計
					ksiRow.C31 = ksiRow.C32 + ksiRow.C33 + ksiRow.C34;

					// 切替理由 A～F は C35～C40、1月～12月は C46～C57
					for (int i = 0; i < 6; i++) ksiRow["C" + (35 + i)] = kirikae[i];
					for (int i = 0; i < 12; i++) ksiRow["C" + (46 + i)] = tuki[i];
					ksiRow.C58 = syoyo;
					ksiRow.C59 = taisyoku;

					ksiRow.EndEdit();
				}
			}
			catch (Exception e)
			{
				throw e;
			}
		}

		#endregion
	}
}
