using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Hand.Fendevio;
using Hand.Fendevio.Lambda;
using DB = Hand.Fendevio.Hotei30.DB;

namespace Hand.Fendevio.Hotei30
{
	public partial class CalculateGHOTEI1 : ICalculate
	{
		#region　給与の未入力チェック

		private decimal GHOTEI_T_15_1_1(DataManager D)
		{
			decimal retVal = 0m;
			foreach (DataRow row in D.T.Tables["KFUDOU1"].Rows)
			{
				// Copies this entry's SIYORY1 rows, matched on C1, into a table holding just the
				// columns the later filters use; ToTable(false, ...) keeps duplicate rows.
				var DV1 = new DataView(D.T.Tables["SIYORY1"]) { RowFilter = string.Format("C1 = {0}", row["C1"]) }.ToTable(false, new string[] {
							"C17"
							,"C19"
							,"C25"
							,"C35"
							,"C45"
							,"C55"
							,"C65"
							,"C125"
							,"C135"
							,"C145"
							,"C155"
							,"C165"
				});
				var DV2 = new DataView(DV1) { RowFilter = @"(C19 = '追　加')" }.ToTable();
				if (DV2.Select().Length != 0)
				{
					DV2 = new DataView(DV1) { RowFilter = @"(C17 = 0) AND ((C125+C135+C145+C155+C165) <> 0)" }.ToTable();
					if (DV2.Select().Length <= 0)
					{
						DV2 = new DataView(DV1) { RowFilter = @"(C17 = 1) AND ((C125+C135+C145+C155+C165) <> 0)" }.ToTable();
						if (DV2.Select().Length <= 0)
						{
							DV2 = new DataView(DV1) { RowFilter = @"(C17 = 2) AND ((C125+C135+C145+C155+C165) <> 0)" }.ToTable();
							if (DV2.Select().Length <= 0)
							{
								DV2 = new DataView(DV1) { RowFilter = @"(C17 = 3) AND ((C25+C35+C45+C55+C65) <> 0)" }.ToTable();
								if (DV2.Select().Length <= 0)
								{
									// Reached only when all four amount filters matched no row.
									retVal++;
								}
							}
						}
					}
				}
			}

			return retVal;
		}

		#endregion

		private decimal GHOTEI_T_15_1_3(DataManager D)
		{
			decimal retVal = 0m;
			foreach (DataRow row in D.T.Tables["KFUDOU1"].Rows)
			{
				var DV1 = new DataView(D.T.Tables["SIYORY1"]) { RowFilter = string.Format("C1 = {0}", row["C1"]) }.ToTable(false, new string[] {
							"C16"
							,"C17"
							,"C19"
							,"C25"
							,"C35"
							,"C45"
							,"C55"
							,"C65"
				});
				var DV2 = new DataView(DV1) { RowFilter = @"(C19 = '追　加')" }.ToTable();
				if (DV2.Select().Length != 0)
				{
					DV2 = new DataView(DV1) { RowFilter = @"(C19 = '訂　正') AND (C16 = 0) AND ((C25+C35+C45+C55+C65) <> 0)" }.ToTable();
					if (DV2.Select().Length <= 0)
					{
						DV2 = new DataView(DV1) { RowFilter = @"(C17 = 0) AND (C16 = 0) AND ((C25+C35+C45+C55+C65) <> 0)" }.ToTable();
						if (DV2.Select().Length <= 0)
						{
							retVal++;
						}
					}
				}
			}
			return retVal;
		}

		#region　年金の未入力チェック

		private decimal GHOTEI_T_16_1_1(DataManager D)
		{
			decimal retVal = 0m;
			foreach (DataRow row in D.T.Tables["KFUDOU1"].Rows)
			{
				var DV1 = new DataView(D.T.Tables["YZRIUK1"]) { RowFilter = string.Format("C1 = {0}", row["C1"]) }.ToTable(false, new string[] {
							"C17"
							,"C19"
							,"C30"
							,"C50"
							,"C70"
							,"C130"
							,"C150"
							,"C170"
				});
				var DV2 = new DataView(DV1) { RowFilter = @"(C19 = '追　加')" }.ToTable();
				if (DV2.Select().Length != 0)
				{
					DV2 = new DataView(DV1) { RowFilter = @"(C17 = 0) AND ((C130+C150+C170) <> 0)" }.ToTable();
					if (DV2.Select().Length <= 0)
					{
						DV2 = new DataView(DV1) { RowFilter = @"(C17 = 1) AND ((C130+C150+C170) <> 0)" }.ToTable();
						if (DV2.Select().Length <= 0)
						{
							DV2 = new DataView(DV1) { RowFilter = @"(C17 = 2) AND ((C130+C150+C170) <> 0)" }.ToTable();
							if (DV2.Select().Length <= 0)
							{
								DV2 = new DataView(DV1) { RowFilter = @"(C17 = 3) AND ((C30+C50+C70) <> 0)" }.ToTable();
								if (DV2.Select().Length <= 0)
								{
									retVal++;
								}
							}
						}
					}
				}
			}

			return retVal;
		}

		#endregion

		/// <summary>
		/// Same shape as GHOTEI_T_15_1_3, run over YZRIUK1 and summing C30, C50 and C70.
		/// </summary>
		private decimal GHOTEI_T_16_1_3(DataManager D)
		{
			decimal retVal = 0m;
			foreach (DataRow row in D.T.Tables["KFUDOU1"].Rows)
			{
				var DV1 = new DataView(D.T.Tables["YZRIUK1"]) { RowFilter = string.Format("C1 = {0}", row["C1"]) }.ToTable(false, new string[] {
							"C16"
							,"C17"
							,"C19"
							,"C30"
							,"C50"
							,"C70"
				});
				var DV2 = new DataView(DV1) { RowFilter = @"(C19 = '追　加')" }.ToTable();
				if (DV2.Select().Length != 0)
				{
					DV2 = new DataView(DV1) { RowFilter = @"(C19 = '訂　正') AND (C16 = 0) AND ((C30+C50+C70) <> 0)" }.ToTable();
					if (DV2.Select().Length <= 0)
					{
						DV2 = new DataView(DV1) { RowFilter = @"(C17 = 0) AND (C16 = 0) AND ((C30+C50+C70) <> 0)" }.ToTable();
						if (DV2.Select().Length <= 0)
						{
							retVal++;
						}
					}
				}
			}
			return retVal;
		}

		/// <summary>
		/// Same shape as GHOTEI_T_15_1_3, run over ASSENN1 with only C26 and C36 summed.
		/// </summary>
		private decimal GHOTEI_T_17_1_3(DataManager D)
		{
			decimal retVal = 0m;
			foreach (DataRow row in D.T.Tables["KFUDOU1"].Rows)
			{
				var DV1 = new DataView(D.T.Tables["ASSENN1"]) { RowFilter = string.Format("C1 = {0}", row["C1"]) }.ToTable(false, new string[] {
							"C16"
							,"C17"
							,"C19"
							,"C26"
							,"C36"
				});
				var DV2 = new DataView(DV1) { RowFilter = @"(C19 = '追　加')" }.ToTable();
				if (DV2.Select().Length != 0)
				{
					DV2 = new DataView(DV1) { RowFilter = @"(C19 = '訂　正') AND (C16 = 0) AND ((C26+C36) <> 0)" }.ToTable();
					if (DV2.Select().Length <= 0)
					{
						DV2 = new DataView(DV1) { RowFilter = @"(C17 = 0) AND (C16 = 0) AND ((C26+C36) <> 0)" }.ToTable();
						if (DV2.Select().Length <= 0)
						{
							retVal++;
						}
					}
				}
			}

			return retVal;
		}

		private decimal GHOTEI_T_17_2_2(DataManager D)
		{
			decimal retVal = 0m;
			foreach (DataRow row in D.T.Tables["KFUDOU1"].Rows)
			{
				if ((D.T.Tables["SIYORY1"].Select(@"C2 = '" + row["C1"].ToString() + @"' AND C19 = '追　加'").Length != 0) || (D.T.Tables["YZRIUK1"].Select(@"C2 = '" + row["C1"].ToString() + @"' AND C19 = '追　加'").Length != 0))
				{
					// The && short-circuits, so later Select calls run only while the earlier ones
					// come back empty.
					if (
						(D.T.Tables["SIYORY1"].Select(@"C2 = '" + row["C1"].ToString() + @"' AND C19 = '訂　正' AND C16 = '0' AND C87 <> '0'").Length <= 0)
						&& (D.T.Tables["SIYORY1"].Select(@"C2 = '" + row["C1"].ToString() + @"' AND C17 = '0' AND C16 = '0' AND C87 <> '0'").Length <= 0)
						&& (D.T.Tables["YZRIUK1"].Select(@"C2 = '" + row["C1"].ToString() + @"' AND C19 = '訂　正' AND C16 = '0' AND C97 <> '0'").Length <= 0)
						&& (D.T.Tables["YZRIUK1"].Select(@"C2 = '" + row["C1"].ToString() + @"' AND C17 = '0' AND C16 = '0' AND C97 <> '0'").Length <= 0)
						)
					{
						retVal++;
					}
				}
			}
			return retVal;
		}

		/// <summary>
		/// Adds 1 when the first group matches: C104 equals 0 for individuals or 1 otherwise, and a
		/// C111..C161 code equals kubun_ with a nonzero paired amount. Subtracts 1 when the second
		/// group matches: C272 equals '個人' or '法人', and a C210..C260 code equals kubun_ with a
		/// nonzero amount. Example: isKojin_ true, C104 = 0, C121 = kubun_, C125 = 300 gives +1; if
		/// C272 = '個人', C230 = kubun_ and C234 = 300 as well, the result is 0.
		/// </summary>
		private int TuikaSyukeiSub(DataManager d_, string kubun_, DB.HOUSYU1Row row_, Boolean isKojin_)
		{
			int iRet = 0;
			int kobetu = isKojin_ ? 0 : 1;
			string houzinkojin = isKojin_ ? "個人" : "法人";
			if (row_.C104 == kobetu)
			{
				if ((row_.C111 == kubun_ && row_.C115 != 0M)
					|| (row_.C121 == kubun_ && row_.C125 != 0M)
					|| (row_.C131 == kubun_ && row_.C135 != 0M)
					|| (row_.C141 == kubun_ && row_.C145 != 0M)
					|| (row_.C151 == kubun_ && row_.C155 != 0M)
					|| (row_.C161 == kubun_ && row_.C165 != 0M))
				{
					iRet++;
				}
			}
			if (row_.C272 == houzinkojin)
			{
				if ((row_.C210 == kubun_ && row_.C214 != 0M)
					|| (row_.C220 == kubun_ && row_.C224 != 0M)
					|| (row_.C230 == kubun_ && row_.C234 != 0M)
					|| (row_.C240 == kubun_ && row_.C244 != 0M)
					|| (row_.C250 == kubun_ && row_.C254 != 0M)
					|| (row_.C260 == kubun_ && row_.C264 != 0M))
				{
					iRet--;
				}

			}
			return iRet;
		}

		/// <summary>
		/// Mirror of TuikaSyukeiSub with the two groups' signs swapped, so for the same arguments
		/// it always returns the negation of that method's result.
		/// </summary>
		int MukouSyukeiSub(DataManager d_, string kubun_, DB.HOUSYU1Row row_, Boolean isKojin_)
		{
			int iRet = 0;
			int kobetu = isKojin_ ? 0 : 1;
			string houzinkojin = isKojin_ ? "個人" : "法人";
			if (row_.C272 == houzinkojin)
			{
				if ((row_.C210 == kubun_ && row_.C214 != 0M)
					|| (row_.C220 == kubun_ && row_.C224 != 0M)
					|| (row_.C230 == kubun_ && row_.C234 != 0M)
					|| (row_.C240 == kubun_ && row_.C244 != 0M)
					|| (row_.C250 == kubun_ && row_.C254 != 0M)
					|| (row_.C260 == kubun_ && row_.C264 != 0M))
				{
					iRet++;
				}
			}
			if (row_.C104 == kobetu)
			{
				if ((row_.C111 == kubun_ && row_.C115 != 0M)
					|| (row_.C121 == kubun_ && row_.C125 != 0M)
					|| (row_.C131 == kubun_ && row_.C135 != 0M)
					|| (row_.C141 == kubun_ && row_.C145 != 0M)
					|| (row_.C151 == kubun_ && row_.C155 != 0M)
					|| (row_.C161 == kubun_ && row_.C165 != 0M))
				{
					iRet--;
				}
			}
			return iRet;
		}

		/// <summary>
		/// Returns the first KOBETU7 row whose VIEWIDX equals VIEWIDX_, or null. VIEWIDX_ goes
		/// unquoted into the Select expression, so it must be a valid literal for that column. Any
		/// exception from Select is caught and also yields null, as does a matching row that is not
		/// a KOBETU7Row.
		/// </summary>
		private DB.KOBETU7Row FindKobetu7Row(DataManager D, string VIEWIDX_)
		{
			DB.KOBETU7Row row = null;
			try
			{
				DataRow[] rows = D.T.Tables["KOBETU7"].Select(@"VIEWIDX = " + VIEWIDX_);
				if (rows.Length != 0)
				{
					row = rows[0] as DB.KOBETU7Row;
				}
			}
			catch
			{
			}
			return row;
		}

		/// <summary>
		/// Same lookup as FindKobetu7Row, against KOBETU2.
		/// </summary>
		private DB.KOBETU2Row FindKobetu2Row(DataManager D, string VIEWIDX_)
		{
			DB.KOBETU2Row row = null;
			try
			{
				// As in FindKobetu7Row, a failing expression leaves row null instead of throwing.
				DataRow[] rows = D.T.Tables["KOBETU2"].Select(@"VIEWIDX = " + VIEWIDX_);
				if (rows.Length != 0)
				{
					row = rows[0] as DB.KOBETU2Row;
				}
			}
			catch
			{
			}
			return row;
		}

		/// <summary>
		/// Same lookup as FindKobetu7Row, against KOBETU1.
		/// </summary>
		private DB.KOBETU1Row FindKobetu1Row(DataManager D, string VIEWIDX_)
		{
			DB.KOBETU1Row row = null;
			try
			{
				// As in FindKobetu7Row, a failing expression leaves row null instead of throwing.
				DataRow[] rows = D.T.Tables["KOBETU1"].Select(@"VIEWIDX = " + VIEWIDX_);
				if (rows.Length != 0)
				{
					row = rows[0] as DB.KOBETU1Row;
				}
			}
			catch
			{
			}
			return row;
		}
	}
}
