using System;
using System.Data;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hotei30
{
	/// <summary>
	/// 月別集計（源泉所得税納付管理表）MSYKEI
	/// </summary>
	/// <remarks>
	/// 報酬・料金等の所得税徴収高計算書（NHOSYU1、VIEWIDX が月）を区分別・月別に集計する。<br />
	/// MSYKEI_T_{1:人員 2:支払額 3:税額}_{区分 1～12}_{月 1～12, 13:合計}<br />
	/// MSYKEI_T_4_{1:本税 2:延滞税 3:合計額}_{月 1～12, 13:合計}
	/// </remarks>
	public class CalculateMSYKEI : ICalculate
	{
		/// <summary>
		/// 区分コード（並びが MSYKEI_T の区分番号、PrintNKANRI_1 の _Kubun と同じ順）
		/// </summary>
		static readonly string[] KUBUN = { "01", "02", "03", "04", "05", "06", "07", "08", "21", "31", "32", "81" };

		#region ICalculate メンバ

		public string FormName
		{ get { return "MSYKEI"; } }

		public void Calculate(DataManager D, EventArgs eventArgs_)
		{
			try
			{
				// [区分, 月(12 = 合計), 項目(0:人員 1:支払額 2:税額)]
				decimal[,,] kubunKei = new decimal[KUBUN.Length, 13, 3];
				// [月(12 = 合計), 項目(0:本税 1:延滞税 2:合計額)]
				decimal[,] nofuKei = new decimal[13, 3];

				foreach (DataRow dataRow in D.T.Tables["NHOSYU1"].Rows)
				{
					DB.NHOSYU1Row row = dataRow as DB.NHOSYU1Row;
					int month = row.VIEWIDX;
					if (month < 1 || 12 < month)
					{
						continue;
					}

					// Each row holds up to 12 slots C{n}1..C{n}4 (label, count, amount, tax). The
					// label starts with the category code, e.g. "01 原稿料、著作権の使用料、放送謝金等".
					for (int n = 1; n <= 12; n++)
					{
						string label = ((string)row["C" + n + "1"]).Trim();
						int k = label.Length < 2 ? -1 : Array.IndexOf(KUBUN, label.Substring(0, 2));
						if (k < 0)
						{
							continue;
						}
						decimal[] values = { (int)row["C" + n + "2"], (decimal)row["C" + n + "3"], (decimal)row["C" + n + "4"] };
						for (int j = 0; j < 3; j++)
						{
							kubunKei[k, month - 1, j] += values[j];
							kubunKei[k, 12, j] += values[j];
						}
					}

					nofuKei[month - 1, 0] += row.C151;
					nofuKei[month - 1, 1] += row.C152;
					nofuKei[month - 1, 2] += row.C153;
					nofuKei[12, 0] += row.C151;
					nofuKei[12, 1] += row.C152;
					nofuKei[12, 2] += row.C153;
				}

				for (int k = 0; k < KUBUN.Length; k++)
				{
					for (int m = 0; m < 13; m++)
					{
						D[string.Format("MSYKEI_T_1_{0}_{1}", k + 1, m + 1)].I = (int)kubunKei[k, m, 0];
						D[string.Format("MSYKEI_T_2_{0}_{1}", k + 1, m + 1)].C = kubunKei[k, m, 1];
						D[string.Format("MSYKEI_T_3_{0}_{1}", k + 1, m + 1)].C = kubunKei[k, m, 2];
					}
				}

				for (int m = 0; m < 13; m++)
				{
					for (int j = 0; j < 3; j++)
					{
						D[string.Format("MSYKEI_T_4_{0}_{1}", j + 1, m + 1)].C = nofuKei[m, j];
					}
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
