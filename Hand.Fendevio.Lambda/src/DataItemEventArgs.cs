using System;

namespace Hand.Fendevio.Lambda
{
	/// <summary>
	/// 単一項目（T/X 項目）変更時のイベント引数
	/// </summary>
	public class DataItemEventArgs : EventArgs
	{
		/// <summary>
		/// 変更された項目名
		/// </summary>
		public string fieldName;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="fieldName_">項目名</param>
		public DataItemEventArgs(string fieldName_)
		{
			fieldName = fieldName_;
		}
	}
}
