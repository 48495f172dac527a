using System;
using System.IO;

namespace Hand.Fendevio.FendevioCommon2
{
	/// <summary>
	/// 製品共通の設定管理クラス
	/// </summary>
	public class FendevioCommonConfigManager
	{
		/// <summary>
		/// 唯一のインスタンス
		/// </summary>
		private static FendevioCommonConfigManager _instance;

		/// <summary>
		/// インスタンスを取得する
		/// </summary>
		/// <returns>インスタンス</returns>
		public static FendevioCommonConfigManager GetInstance()
		{
			if (_instance == null)
			{
				_instance = new FendevioCommonConfigManager();
			}
			return _instance;
		}

		/// <summary>
		/// 電子申告マスタファイル（プログラムと同じフォルダの Master.xml）のパス
		/// </summary>
		public string MasterFilePath
		{
			get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Master.xml"); }
		}
	}
}
