using System;

namespace Hand.Fendevio.Lambda
{
	/// <summary>
	/// 計算マネージャー（製品ごとの計算メインの基底）
	/// </summary>
	/// <remarks>
	/// 作成時にデータマネージャーへ自分を登録し、データマネージャーはデータ変更のたびに Execute を呼ぶ
	/// </remarks>
	public class CalcManager
	{
		private DataManager _dataManager;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="dataManager_">計算対象のデータマネージャー</param>
		public CalcManager(DataManager dataManager_)
		{
			_dataManager = dataManager_;
			if (_dataManager != null)
			{
				_dataManager.CalcManager = this;
			}
		}

		/// <summary>
		/// 計算対象のデータマネージャー
		/// </summary>
		protected DataManager D
		{
			get { return _dataManager; }
		}

		/// <summary>
		/// データ変更時の計算
		/// </summary>
		/// <param name="sender_">データマネージャー</param>
		/// <param name="eventArgs_">DataItemEventArgs / DataColumnChangeEventArgs / DataRowChangeEventArgs</param>
		public virtual void Execute(object sender_, EventArgs eventArgs_)
		{
		}

		/// <summary>
		/// 全計算
		/// </summary>
		/// <param name="eventArgs_">イベント引数</param>
		public virtual void AllExecute(EventArgs eventArgs_)
		{
		}
	}
}
