using System;

namespace Hand.Fendevio.Hotei30
{
	//***************************************
	//　ブロック名：　KZKIHO
	//　説明　　：　計算ツールで作られたソースプログラム
	//　　　　　　　この中への手書きによる変更は行わないこと
	//　　　　　　　次回更新時に変更が消える可能性がある
	//***************************************
	/// <summary>
	/// 記録媒体 ブロック(ヘッダ)
	/// </summary>
	public class CalculateKZKIHO : Hand.Fendevio.Lambda.ICalculate
	{
		#region ICalculate メンバ

		/// <summary>
		/// フォーム名
		/// </summary>
		public string FormName { get { return "KZKIHO"; } }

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
			// This block has no derived fields, so the method does nothing while still filling the
			// ICalculate contract for the KZKIHO form.
			try
			{
			}
			catch(Exception e)
			{
				throw e;
			}
		}

		#endregion
	}
}
