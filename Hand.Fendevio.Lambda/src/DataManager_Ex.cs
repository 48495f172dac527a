namespace Hand.Fendevio.Lambda
{
	/// <summary>
	/// データマネージャーのテーブル名・項目名の定数
	/// </summary>
	public static class DataManager_Ex
	{
		/// <summary>
		/// テーブル名
		/// </summary>
		public static class DN
		{
			public const string NHOSYU1 = "NHOSYU1";
		}

		/// <summary>
		/// 項目名
		/// </summary>
		public static class DE
		{
			public const string X_NENBUN = "X_NENBUN";
			public const string X_SEIRIBANGO = "X_SEIRIBANGO";
			public const string X_TYOSYUGIMUSYAzip1 = "X_TYOSYUGIMUSYAzip1";
			public const string X_TYOSYUGIMUSYAzip2 = "X_TYOSYUGIMUSYAzip2";
			public const string X_ZEIMUSHOzeimushoNUM = "X_ZEIMUSHOzeimushoNUM";
			public const string NIPPAN_T_1_1_1 = "NIPPAN_T_1_1_1";
			public const string NHOSYU_D_1_C151 = "NHOSYU_D_1_C151";
			public const string NHOSYU_D_1_C153 = "NHOSYU_D_1_C153";
		}
	}

	/// <summary>
	/// X_NENBUN（平成の年）の値
	/// </summary>
	public enum D_X_NENBUN
	{
		/// <summary>平成27年分（様式の新しい年分）</summary>
		新_平成27年 = 27
	}

	/// <summary>
	/// DKIHON_T_1_1_2（前回提出の有無）の値
	/// </summary>
	public enum D_DKIHON_T_1_1_2
	{
		/// <summary>前回提出あり（0 は前回なし）</summary>
		前回あり = 1
	}

	/// <summary>
	/// マイナンバーの印字設定（PRINT_T_0_MASKFUYO… の値：0 そのまま印字、1 ＊で印字、2 印字しない）
	/// </summary>
	public enum syotikiTblKbn
	{
		/// <summary>印字しない</summary>
		NotDisp = 2
	}
}
