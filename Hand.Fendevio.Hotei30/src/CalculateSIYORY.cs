/*
 * Fills the derived columns of every row of the SIYORY1 table. For each row it looks up the codes
 * C1 to C4 in KFUDOU1 and copies columns from the matching master row, or blanks them when nothing
 * matches. It then copies four KKIHON cells, sets the A_ flag columns, builds text from C17 and
 * era numbers from C95 and C195. Every row gets the same flag value, worked out once before the
 * loop from DKIHON_T_1_1_2. Each row is edited between BeginEdit and EndEdit, so its changes are
 * committed together.
 */
using System;
using System.Data;

using Hand.Fendevio.Lambda;
using Hand.Fendevio.Shared;

namespace Hand.Fendevio.Hotei30
{
	/// <summary>
	/// SIYORYフォーム（不動産の使用料等の支払調書）の独自計算
	/// </summary>
	public class CalculateSIYORY : ICalculate
	{
		/// <summary>
		/// ネームマスターフォーム名を返します
		/// </summary>
		public string FormName
		{
			get { return "SIYORY"; }
		}

		/// <summary>
		/// 独自計算を実行
		/// </summary>
		/// <param name="D">DataManagerオブジェクト</param>
		/// <param name="eventArgs_">イベント引数</param>
		public void Calculate(DataManager D, EventArgs eventArgs_)
		{
			try
			{
				var siyory1Table = D.T.Tables["SIYORY1"];
				// One flag for the whole table, as in YZRIUK and ASSENN: 1 when DKIHON_T_1_1_2 is
				// 0, otherwise 2.
				var cellAttribute = D["DKIHON_T_1_1_2"].I == 0 ? (byte)DKControl.KeiSanFlg.KeisanSinai : (byte)DKControl.KeiSanFlg.Keisanzumi;

				// The count is read once before the loop. The loop only edits rows and never adds
				// or removes them, so the count stays valid throughout.
				var rowCount = siyory1Table.Rows.Count;	//行の数
				for(var curNo = 0; curNo < rowCount; curNo++)
				{
					//行を取得
					var row = siyory1Table.Rows[curNo] as DB.SIYORY1Row;

					row.BeginEdit();
					//***** 自動設定項目の処理 *****

					// 支払を受ける者（C1）
					var masters = D.T.Tables["KFUDOU1"].Select("C1 = " + row.C1, "VIEWIDX");
					if (masters.Length > 0)
					{
						// Each cast needs the first match to hold a non-null value of that type in
						// the column. If it does not, the cast throws and the exception leaves
						// Calculate.
						row.C11 = (decimal)masters[0]["C11"];
						row.C12 = (string)masters[0]["C12"];
						row.C13 = (string)masters[0]["C13"];
						row.C14 = (string)masters[0]["C14"];
						row.C89 = (string)masters[0]["C17"];
						row.C90 = (string)masters[0]["C18"];
					}
					else
					{
						row.C11 = 0;
						row.C12 = string.Empty;
						row.C13 = string.Empty;
						row.C14 = string.Empty;
						row.C89 = string.Empty;
						row.C90 = string.Empty;
					}

					// 訂正前の支払を受ける者（C3）。TeiseiControlClass.SET_SIYORY1 prints C188 and
					// C189 in the places of C89 and C90.
					masters = D.T.Tables["KFUDOU1"].Select("C1 = " + row.C3, "VIEWIDX");
					if (masters.Length > 0)
					{
						row.C188 = (string)masters[0]["C19"];
						row.C189 = (string)masters[0]["C20"];
					}
					else
					{
						row.C188 = string.Empty;
						row.C189 = string.Empty;
					}

					// あっせんをした者（C2）。The name C82 is kept by Table_KFUDOU, not here.
					masters = D.T.Tables["KFUDOU1"].Select("C1 = " + row.C2, "VIEWIDX");
					if (masters.Length > 0)
					{
						row.C81 = (string)masters[0]["C14"];
						row.C91 = (string)masters[0]["C17"];
						row.C92 = (string)masters[0]["C18"];
					}
					else
					{
						row.C81 = string.Empty;
						row.C91 = string.Empty;
						row.C92 = string.Empty;
					}

					// 訂正前のあっせんをした者（C4）
					masters = D.T.Tables["KFUDOU1"].Select("C1 = " + row.C4, "VIEWIDX");
					if (masters.Length > 0)
					{
						row.C190 = (string)masters[0]["C19"];
						row.C191 = (string)masters[0]["C20"];
					}
					else
					{
						row.C190 = string.Empty;
						row.C191 = string.Empty;
					}

					// 支払者
					row.C93 = D["KKIHON_T_3_1_1"].S;
					row.C94 = D["KKIHON_T_3_1_2"].S;
					row.C192 = D["KKIHON_T_3_1_3"].S;
					row.C193 = D["KKIHON_T_3_1_4"].S;

					// The flag computed before the loop is written to all 35 of these columns in
					// every row.
					row.A_C112 = cellAttribute;
					row.A_C113 = cellAttribute;
					row.A_C114 = cellAttribute;
					row.A_C121 = cellAttribute;
					row.A_C122 = cellAttribute;
					row.A_C123 = cellAttribute;
					row.A_C124 = cellAttribute;
					row.A_C125 = cellAttribute;
					row.A_C131 = cellAttribute;
					row.A_C132 = cellAttribute;
					row.A_C133 = cellAttribute;
					row.A_C134 = cellAttribute;
					row.A_C135 = cellAttribute;
					row.A_C141 = cellAttribute;
					row.A_C142 = cellAttribute;
					row.A_C143 = cellAttribute;
					row.A_C144 = cellAttribute;
					row.A_C145 = cellAttribute;
					row.A_C151 = cellAttribute;
					row.A_C152 = cellAttribute;
					row.A_C153 = cellAttribute;
					row.A_C154 = cellAttribute;
					row.A_C155 = cellAttribute;
					row.A_C161 = cellAttribute;
					row.A_C162 = cellAttribute;
					row.A_C163 = cellAttribute;
					row.A_C164 = cellAttribute;
					row.A_C165 = cellAttribute;
					row.A_C170 = cellAttribute;
					row.A_C181 = cellAttribute;
					row.A_C184 = cellAttribute;
					row.A_C185 = cellAttribute;
					row.A_C186 = cellAttribute;
					row.A_C187 = cellAttribute;
					row.A_C195 = cellAttribute;

					// 訂正前の氏名（C115, C182）は常に計算しない
					row.A_C115 = (byte)DKControl.KeiSanFlg.KeisanSinai;
					row.A_C182 = (byte)DKControl.KeiSanFlg.KeisanSinai;
					//***** END *****

					//***** 編集項目の処理 *****

					//作成区分表示用
					row.C18 = HoteiUtility.GetTeiseiKubunText(row.C17, true);
					row.C19 = HoteiUtility.GetTeiseikubunName(row.C17, 1);
					row.C118 = HoteiUtility.GetTeiseiKubunText(row.C17, false);
					row.C119 = HoteiUtility.GetTeiseikubunName(row.C17, 2);

					//和暦番号（あっせん手数料の支払年月、元号は C95, C195）
					row.C83 = Utility.GengoNo(row.C95);
					row.C183 = Utility.GengoNo(row.C195);
					//***** END *****

					row.EndEdit();
				}
			}
			catch(Exception e_)
			{
				throw e_;
			}
		}
	}
}
