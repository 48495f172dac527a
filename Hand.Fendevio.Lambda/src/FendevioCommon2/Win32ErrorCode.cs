namespace Hand.Fendevio.FendevioCommon2
{
	/// <summary>
	/// Win32 のエラーコード（データファイルを読み取り専用で開いた理由）
	/// </summary>
	public enum Win32ErrorCode
	{
		/// <summary>
		/// 正常
		/// </summary>
		SuccessCode = 0
	}
}
