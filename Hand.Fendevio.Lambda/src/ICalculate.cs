using System;

namespace Hand.Fendevio.Lambda
{
	/// <summary>
	/// 計算モジュールのインターフェース
	/// </summary>
	public interface ICalculate
	{
		/// <summary>
		/// 計算対象のフォーム名（6文字のフォームID）
		/// </summary>
		string FormName { get; }

		/// <summary>
		/// 計算を行う
		/// </summary>
		/// <param name="D">データマネージャー</param>
		/// <param name="eventArgs_">計算のきっかけになったイベント引数</param>
		void Calculate(DataManager D, EventArgs eventArgs_);
	}
}
