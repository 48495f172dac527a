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
				var checkEqual = D["DKIHON_T_1_1_2"].I == 0 ? (byte)1 : (byte)2;

				var siyory1Rows = siyory1Table.Rows.Count;	//行の数
				for(var curNo = 0; curNo < siyory1Rows; curNo++)
				{
					//行を取得
					var g = siyory1Table.Rows[curNo] as DB.SIYORY1Row;

					g.BeginEdit();
					//***** 自動設定項目の処理 *****

					// 支払を受ける者（C1）
					var masters = D.T.Tables["KFUDOU1"].Select("C1 = " + g.C1, "VIEWIDX");
					if (masters.Length > 0)
					{
						g.C11 = (decimal)masters[0]["C11"];
						g.C12 = (string)masters[0]["C12"];
						g.C13 = (string)masters[0]["C13"];
						g.C14 = (string)masters[0]["C14"];
						g.C89 = (string)masters[0]["C17"];
						g.C90 = (string)masters[0]["C18"];
					}
					else
					{
						g.C11 = 0;
						g.C12 = string.Empty;
						g.C13 = string.Empty;
						g.C14 = string.Empty;
						g.C89 = string.Empty;
						g.C90 = string.Empty;
					}

					// 訂正前の支払を受ける者（C3）。TeiseiControlClass.SET_SIYORY1 prints C188 and
					// C189 in the places of C89 and C90.
					masters = D.T.Tables["KFUDOU1"].Select("C1 = " + g.C3, "VIEWIDX");
					if (masters.Length > 0)
					{
						g.C188 = (string)masters[0]["C19"];
						g.C189 = (string)masters[0]["C20"];
					}
					else
					{
						g.C188 = string.Empty;
						g.C189 = string.Empty;
					}

					// あっせんをした者（C2）。The name C82 is kept by Table_KFUDOU, not here.
					masters = D.T.Tables["KFUDOU1"].Select("C1 = " + g.C2, "VIEWIDX");
					if (masters.Length > 0)
					{
						g.C81 = (string)masters[0]["C14"];
						g.C91 = (string)masters[0]["C17"];
						g.C92 = (string)masters[0]["C18"];
					}
					else
					{
						g.C81 = string.Empty;
						g.C91 = string.Empty;
						g.C92 = string.Empty;
					}

					// 訂正前のあっせんをした者（C4）
					masters = D.T.Tables["KFUDOU1"].Select("C1 = " + g.C4, "VIEWIDX");
					if (masters.Length > 0)
					{
						g.C190 = (string)masters[0]["C19"];
						g.C191 = (string)masters[0]["C20"];
					}
					else
					{
						g.C190 = string.Empty;
						g.C191 = string.Empty;
					}

					// 支払者
					g.C93 = D["KKIHON_T_3_1_1"].S;
					g.C94 = D["KKIHON_T_3_1_2"].S;
					g.C192 = D["KKIHON_T_3_1_3"].S;
					g.C193 = D["KKIHON_T_3_1_4"].S;

					g.A_C112 = checkEqual;
					g.A_C113 = checkEqual;
					g.A_C114 = checkEqual;
					g.A_C121 = checkEqual;
					g.A_C122 = checkEqual;
					g.A_C123 = checkEqual;
					g.A_C124 = checkEqual;
					g.A_C125 = checkEqual;
					g.A_C131 = checkEqual;
					g.A_C132 = checkEqual;
					g.A_C133 = checkEqual;
					g.A_C134 = checkEqual;
					g.A_C135 = checkEqual;
					g.A_C141 = checkEqual;
					g.A_C142 = checkEqual;
					g.A_C143 = checkEqual;
					g.A_C144 = checkEqual;
					g.A_C145 = checkEqual;
					g.A_C151 = checkEqual;
					g.A_C152 = checkEqual;
					g.A_C153 = checkEqual;
					g.A_C154 = checkEqual;
					g.A_C155 = checkEqual;
					g.A_C161 = checkEqual;
					g.A_C162 = checkEqual;
					g.A_C163 = checkEqual;
					g.A_C164 = checkEqual;
					g.A_C165 = checkEqual;
					g.A_C170 = checkEqual;
					g.A_C181 = checkEqual;
					g.A_C184 = checkEqual;
					g.A_C185 = checkEqual;
					g.A_C186 = checkEqual;
					g.A_C187 = checkEqual;
					g.A_C195 = checkEqual;

					// 訂正前の氏名（C115, C182）は常に計算しない
					g.A_C115 = (byte)DKControl.KeiSanFlg.KeisanSinai;
					g.A_C182 = (byte)DKControl.KeiSanFlg.KeisanSinai;
					//***** END *****

					//***** 編集項目の処理 *****

					//作成区分表示用
					g.C18 = HoteiUtility.GetTeiseiKubunText(g.C17, true);
					g.C19 = HoteiUtility.GetTeiseikubunName(g.C17, 1);
					g.C118 = HoteiUtility.GetTeiseiKubunText(g.C17, false);
					g.C119 = HoteiUtility.GetTeiseikubunName(g.C17, 2);

					//和暦番号（あっせん手数料の支払年月、元号は C95, C195）
					g.C83 = Utility.GengoNo(g.C95);
					g.C183 = Utility.GengoNo(g.C195);
					//***** END *****

					g.EndEdit();
				}
			}
			catch(Exception e_)
			{
				throw e_;
			}
		}
	}
}
