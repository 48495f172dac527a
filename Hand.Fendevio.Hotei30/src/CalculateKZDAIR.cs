/*
 * Fills the KZDAIR header fields from X_ prefixed source fields in the DataManager and derives era
 * values from date fields. Calculate writes each target directly, taking the requester name from
 * GetIraishaSimei, which is public and static and can also be called alone.
 */
using System;

namespace Hand.Fendevio.Hotei30
{
	//***************************************
	//　ブロック名：　KZDAIR
	//　説明　　：　計算ツールで作られたソースプログラム
	//　　　　　　　この中への手書きによる変更は行わないこと
	//　　　　　　　次回更新時に変更が消える可能性がある
	//***************************************
	/// <summary>
	/// 代理者 ブロック(1)
	/// </summary>
	public class CalculateKZDAIR : Hand.Fendevio.Lambda.ICalculate
	{
		/// <summary>
		/// 依頼者氏名を取得する
		/// </summary>
		/// <param name="D"></param>
		/// <returns></returns>
		public static string GetIraishaSimei( Hand.Fendevio.Lambda.DataManager D )
		{
			// The catch below swallows any exception, so an error in the body returns this initial
			// empty string.
			string ret = string.Empty;
			try
			{
				Hand.Fendevio.Lambda.Controls.Row row = new Hand.Fendevio.Lambda.Controls.Row();
				Hand.Fendevio.Lambda.Controls.Cell cell = new Hand.Fendevio.Lambda.Controls.Cell();
				cell.MaxInt = 60;
				// Joins the two names with a full-width space and passes them through
				// LimitInputCheckStr with a cell whose MaxInt is 60; its return value becomes the
				// name.
				ret = row.LimitInputCheckStr( cell, D["X_TYOSYUGIMUSYANM"].S + "　" + D["X_DAIHYONM"].S );
			}
			catch
			{
			}
			return ret;
		}

		#region ICalculate メンバ

		/// <summary>
		/// フォーム名
		/// </summary>
		public string FormName { get { return "KZDAIR"; } }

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
			// When X_ZEIRISHIKBN is 0 the recipient title and reference number come from
			// X_ZEIRISHINM and X_ZEIRISHINumber, otherwise from X_ZEIRISHIJIMUSYONM and
			// X_ZEIRISHIHOJINNumber, so in the second case KZDAIR_T_1_1_6 and KZDAIR_T_1_1_7 hold
			// the same office name.
			try
			{
				// ヘッダ記載日付_元
				D[ "KZDAIR_T_1_1_1" ].C = Hand.Fendevio.Lambda.Utility.GengoNo( D[ "KZDAIR_T_1_1_101" ].S );
				// ヘッダ氏名
				D[ "KZDAIR_T_1_1_5" ].S = D[ "X_ZEIMUSHOzeimushoNM" ].S + "税務署長";
				// ヘッダ受取者（受取先）の職名
				D[ "KZDAIR_T_1_1_6" ].S = D[ "X_ZEIRISHIKBN" ].C == 0 ? D[ "X_ZEIRISHINM" ].S : D[ "X_ZEIRISHIJIMUSYONM" ].S;
				// ヘッダ受取者（受取先）の氏名
				D[ "KZDAIR_T_1_1_7" ].S = D[ "X_ZEIRISHIJIMUSYONM" ].S;
				// ヘッダ（受取先）の住所
				D[ "KZDAIR_T_1_1_8" ].S = D[ "X_ZEIRISHIADR" ].S;
				// ヘッダ（受取先）の電話番号（市外局番）
				D[ "KZDAIR_T_1_1_9" ].S = D[ "X_ZEIRISHITELtel1" ].S;
				// ヘッダ（受取先）の電話番号（市内局番）
				D[ "KZDAIR_T_1_1_10" ].S = D[ "X_ZEIRISHITELtel2" ].S;
				// ヘッダ（受取先）の電話番号（電話番号）
				D[ "KZDAIR_T_1_1_11" ].S = D[ "X_ZEIRISHITELtel3" ].S;
				// ヘッダ（受取先）の所属属
				D[ "KZDAIR_T_1_1_16" ].S = D[ "X_ZEIRISHISYOZOKU" ].S;
				// ヘッダ（受取先）の所属部
				D[ "KZDAIR_T_1_1_17" ].S = D[ "X_ZEIRISHISHIBU" ].S;
				// ヘッダ（受取先）の整理番号
				D[ "KZDAIR_T_1_1_18" ].S = D[ "X_ZEIRISHIKBN" ].C == 0 ? D[ "X_ZEIRISHINumber" ].S : D[ "X_ZEIRISHIHOJINNumber" ].S;
				// ヘッダ記載日付_元
				D[ "KZDAIR_T_2_1_2" ].C = Hand.Fendevio.Lambda.Utility.GengoNo( D[ "KZDAIR_T_2_1_102" ].S );
                // ヘッダ貴方の氏名
                D["KZDAIR_T_2_1_6"].S = GetIraishaSimei(D);
				// ヘッダ貴方の住所
				D[ "KZDAIR_T_2_1_7" ].S = D[ "X_TYOSYUGIMUSYAADR" ].S;
				// ヘッダ貴方の電話番号（市外局番）
				D[ "KZDAIR_T_2_1_8" ].S = D[ "X_TYOSYUGIMUSYAtel1" ].S;
				// ヘッダ貴方の電話番号（市内局番）
				D[ "KZDAIR_T_2_1_9" ].S = D[ "X_TYOSYUGIMUSYAtel2" ].S;
				// ヘッダ貴方の電話番号（加入者番号）
				D[ "KZDAIR_T_2_1_10" ].S = D[ "X_TYOSYUGIMUSYAtel3" ].S;

				// 日付_元号
				D[ "KZDAIR_T_5_1_2" ].I = Hand.Fendevio.Lambda.Utility.GengoNo( D[ "KZDAIR_T_5_1_102" ].S );
				// Each era field takes GengoNo of the date field numbered 100 higher:
				// KZDAIR_T_5_3_6 comes from KZDAIR_T_5_3_106. The header era fields store the
				// result through C, these section 5 fields through I.
				D[ "KZDAIR_T_5_2_2" ].I = Hand.Fendevio.Lambda.Utility.GengoNo( D[ "KZDAIR_T_5_2_102" ].S );
				D[ "KZDAIR_T_5_2_6" ].I = Hand.Fendevio.Lambda.Utility.GengoNo( D[ "KZDAIR_T_5_2_106" ].S );
				D[ "KZDAIR_T_5_3_2" ].I = Hand.Fendevio.Lambda.Utility.GengoNo( D[ "KZDAIR_T_5_3_102" ].S );
				D[ "KZDAIR_T_5_3_6" ].I = Hand.Fendevio.Lambda.Utility.GengoNo( D[ "KZDAIR_T_5_3_106" ].S );
				D[ "KZDAIR_T_5_4_2" ].I = Hand.Fendevio.Lambda.Utility.GengoNo( D[ "KZDAIR_T_5_4_102" ].S );
				D[ "KZDAIR_T_5_4_6" ].I = Hand.Fendevio.Lambda.Utility.GengoNo( D[ "KZDAIR_T_5_4_106" ].S );
			}
			catch(Exception e)
			{
				throw e;
			}
		}

		#endregion
	}
}
