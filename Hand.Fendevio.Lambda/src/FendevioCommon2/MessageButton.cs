namespace Hand.Fendevio.FendevioCommon2
{
	/// <summary>
	/// メッセージのボタン定義（IDごとの表示文字列）
	/// </summary>
	public class MessageButton
	{
		/// <summary>
		/// 使用可否
		/// </summary>
		public bool Enable { get; set; }

		/// <summary>
		/// ボタンID（押されたときに MessageShow が返す値）
		/// </summary>
		public string ID { get; set; } = "";

		/// <summary>
		/// ボタンの表示文字列
		/// </summary>
		public string Text { get; set; } = "";

		/// <summary>
		/// ボタンのツールチップ
		/// </summary>
		public string Tooltip { get; set; } = "";
	}
}
