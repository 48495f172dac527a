namespace Hand.Fendevio.FendevioCommon2
{
	/// <summary>
	/// 例外が発生した処理の状況
	/// </summary>
	public enum ExceptionSituation
	{
		/// <summary>
		/// ファイル出力中
		/// </summary>
		FileOutput,

		/// <summary>
		/// メモリを多く使う処理中
		/// </summary>
		OutOfMemory
	}
}
