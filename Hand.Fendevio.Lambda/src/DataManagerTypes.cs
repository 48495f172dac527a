namespace Hand.Fendevio.Lambda
{
	/// <summary>
	/// データの状態（X_STATUS に名前で保存）
	/// </summary>
	public enum DataStatusType
	{
		NEW,
		Saved,
		CALC
	}

	/// <summary>
	/// DBRowEdit の操作
	/// </summary>
	public enum DBEditType
	{
		/// <summary>行削除</summary>
		Delete,
		/// <summary>表示順を一つ上へ</summary>
		Up,
		/// <summary>表示順を一つ下へ</summary>
		Down
	}

	/// <summary>
	/// データファイルの形式
	/// </summary>
	public enum DBType
	{
		/// <summary>SQLite ファイルそのまま</summary>
		SQLite,
		/// <summary>SQLite ファイルを圧縮(GZip)して AES で暗号化</summary>
		SQLiteEncrypt
	}

	/// <summary>
	/// 旧レイアウトのデータを OldT へ読み込む方式
	/// </summary>
	public enum OldTSetVersionUpType
	{
		HTSET,
		MoreOldTSet_25th
	}

	/// <summary>
	/// 三状態値
	/// </summary>
	public enum TriStateType
	{
		/// <summary>削除</summary>
		DEL = 2
	}

	/// <summary>
	/// 操作モード
	/// </summary>
	public enum MahoujinOperationType
	{
		Normal
	}

	/// <summary>
	/// 保存先ディレクトリの確認方法
	/// </summary>
	public enum CurrentDirecotryConfirmType
	{
		CurrentDirectory
	}

	/// <summary>
	/// 行編集ツールの使用可否
	/// </summary>
	public class RowEditState
	{
		/// <summary>行数の変更可</summary>
		public bool IsLength { get; set; }
		/// <summary>先頭方向への移動可</summary>
		public bool IsTop { get; set; }
		/// <summary>末尾方向への移動可</summary>
		public bool IsBottom { get; set; }
		/// <summary>複写可</summary>
		public bool IsCopy { get; set; }
		/// <summary>挿入可</summary>
		public bool IsInsert { get; set; }
		/// <summary>削除可</summary>
		public bool IsDelete { get; set; }
	}
}
