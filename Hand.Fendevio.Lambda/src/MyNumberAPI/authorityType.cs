namespace Hand.Fendevio.Lambda.MyNumberAPI
{
	/// <summary>
	/// マイナンバーの確認ダイアログ（DialogMyNumberErr）の種類
	/// </summary>
	public enum authorityType
	{
		/// <summary>
		/// 権限のないマイナンバーがある（白紙印刷）
		/// </summary>
		Public,

		/// <summary>
		/// 登録されていないマイナンバーがある（白紙印刷）
		/// </summary>
		NotExist,

		/// <summary>
		/// 権限のないマイナンバーがある（OCR印刷・訂正）
		/// </summary>
		OCR,

		/// <summary>
		/// 登録されていないマイナンバーがある（OCR印刷・訂正）
		/// </summary>
		OcrDataErr,

		/// <summary>
		/// 権限のないマイナンバーがある（OCR印刷）
		/// </summary>
		撤回権限なし,

		/// <summary>
		/// 登録されていないマイナンバーがある（OCR印刷）
		/// </summary>
		存在チェックなし
	}
}
