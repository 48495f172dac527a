/*
 * Recomputes the attribute columns of every KSYAIN1 row from its own values and X_NENBUN, clears
 * four contact columns on all rows, then refills them on rows that are children of a KSITYO1 row
 * through R_KSITYO1. Clearing runs first, so a row without such a parent ends with those columns
 * empty.
 */
using System;

namespace Hand.Fendevio.Hotei30
{
	/// <summary>
	/// CalculateKSYAIN の概要の説明です。
	/// </summary>
	public class CalculateKSYAIN : Hand.Fendevio.Lambda.ICalculate
	{
		#region ICalculate メンバ

		/// <summary>
		/// フォーム名
		/// </summary>
		public string FormName { get { return "KSYAIN"; } }

		/// <summary>
		/// 計算処理
		/// </summary>
		/// <param name="D"></param>
		/// <param name="eventArgs_"></param>
		public void Calculate(
			Hand.Fendevio.Lambda.DataManager D,
			EventArgs eventArgs_
		)
		{
			try
			{
				DB.KSYAIN1Row[] rows = D.T.Tables[ "KSYAIN1" ].Select( "" ) as DB.KSYAIN1Row[];
				int i;
				for ( i = 0; i < rows.Length; i++ )
				{
					rows[ i ].BeginEdit();

					// C23 of 0 sets A_C39 and A_C40 to 1 and empties C39 and C40; any other value
					// sets both to 2 and keeps the text.
					if ( rows[ i ].C23 == 0 )
					{
						rows[ i ].A_C39 = 1;
						rows[ i ].A_C40 = 1;
						rows[ i ].C39 = "";
						rows[ i ].C40 = "";
					}
					else
					{
						rows[ i ].A_C39 = 2;
						rows[ i ].A_C40 = 2;
					}

					// A_C41 is 2 only when C33 is set, C28 is positive and C28 is within the
					// limit: X_NENBUN for "平", X_NENBUN-30 otherwise. With X_NENBUN 31 and C28 5,
					// "平" gives 2, while another C33 exceeds 1 and gives 1 with C41 reset to 0.
					if ( rows[ i ].C33 != string.Empty && rows[ i ].C28 > 0 )
					{
						if ( rows[ i ].C33 == "平" )
						{
							if ( rows[ i ].C28 <= D[ "X_NENBUN" ].I )
							{
								rows[ i ].A_C41 = 2;
							}
							else
							{
								rows[ i ].A_C41 = 1;
								rows[ i ].C41 = 0;
							}
						}
						else
						{
							if ( rows[ i ].C28 <= D[ "X_NENBUN" ].I - 30 )
							{
								rows[ i ].A_C41 = 2;
							}
							else
							{
								rows[ i ].A_C41 = 1;
								rows[ i ].C41 = 0;
							}
						}
					}
					else
					{
						rows[ i ].A_C41 = 1;
						rows[ i ].C41 = 0;
					}

					// 委任先氏名、所属事務所名、所在地、電話番号をクリアする
					rows[ i ].C19 = "";
					rows[ i ].C21 = "";
					rows[ i ].C22 = "";
					rows[ i ].C24 = "";

					rows[ i ].EndEdit();

				}

                //「指定情報」の委任先氏名、所属事務所名、所在地、電話番号を子行に上書きする。
                System.Data.DataTable dt = D.T.Tables["KSITYO1"];
                int cntdt = dt.Rows.Count;
                for (int k = 0; k < cntdt; k++)
                {
                    // テーブルの行からデータ行を得る
                    DB.KSITYO1Row ksiRow = dt.Rows[k] as DB.KSITYO1Row;

                    // 子行（ リレーションシップ R_KSITYO1 ）の編集
                    rows = ksiRow.GetChildRows("R_KSITYO1") as DB.KSYAIN1Row[];
                    for (int j = 0; j < rows.Length; j ++)
                    {
                        rows[j].BeginEdit();

                        // These are the KSITYO1 columns CalculateKSITYO fills or clears, so its
                        // results reach the child rows here.
                        rows[j].C19 = ksiRow.C11;
                        rows[j].C21 = ksiRow.C17;
                        rows[j].C22 = ksiRow.C18;
                        rows[j].C24 = ksiRow.C20;

                        rows[j].EndEdit();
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
