/*
 * Sets the name field C11 of each KSITYO1 row under the KKIHON_T_1_1_8 switch, empties the entry
 * columns when that switch is off, then refreshes a custom list from C11.
 */
using System;

namespace Hand.Fendevio.Hotei30
{
	/// <summary>
	/// CalculateKSITYO の概要の説明です。
	/// </summary>
	public class CalculateKSITYO : Hand.Fendevio.Lambda.ICalculate
	{
		#region ICalculate メンバ

		/// <summary>
		/// フォーム名
		/// </summary>
		public string FormName { get { return "KSITYO"; } }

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
				System.Data.DataRow[] rows = D.T.Tables[ "KSITYO1" ].Select( "" );
				DB.KSITYO1Row row;
				int cnt = rows.Length;
				bool editable = D[ "KKIHON_T_1_1_8" ].I == 0;
				for ( int i = 0; i < cnt; i++ )
				{
					row = rows[ i ] as DB.KSITYO1Row;
					row.BeginEdit();

					// 指定情報.所属部署・役職・氏名.所属名.空白でない場合を編集可能とする
					row.A_C11 = editable && row.C17 != "" ? (byte)1 : (byte)2;

					// 入力可能な場合は、氏名を設定する
					if( Hand.Fendevio.Lambda.Utility.DataFieldInputCheck( row.A_C11 ) )
					{
						// A_C11 was computed from C17 before any clearing, and C11 takes C19 only
						// when DataFieldInputCheck accepts that value.
						row.C11 = row.C19;
					}

					// 編集不可の場合には、記載内容を空白にする
					if( !editable )
					{
						// With the switch off A_C11 is already 2, so clearing here only empties
						// C16 to C20.
						row.C16 = "";
						row.C17 = "";
						row.C18 = "";
						row.C19 = "";
						row.C20 = "";
					}

					row.EndEdit();
				}
				// カスタムリストの更新
				CalculateMain.SetCustomList( D, "KSYAIN_D_1_C19", "KSITYO1", "C11" );
			}
			catch(Exception e)
			{
				throw e;
			}
		}

		#endregion
	}
}
