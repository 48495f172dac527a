using System.Collections.Generic;

namespace Hand.Fendevio.FendevioCommon2
{
	/// <summary>
	/// メッセージIDごとの表示設定
	/// </summary>
	public class MessageSetting
	{
		/// <summary>
		/// メッセージID
		/// </summary>
		public string ID { get; set; } = "";

		/// <summary>
		/// タイトル
		/// </summary>
		public string Title { get; set; } = "";

		/// <summary>
		/// メインメッセージ（&lt;0&gt;, &lt;1&gt;… は引数で置き換える）
		/// </summary>
		public string MessageMain { get; set; } = "";

		/// <summary>
		/// 詳細メッセージ（&lt;0&gt;, &lt;1&gt;… は引数で置き換える）
		/// </summary>
		public string MessageDetail { get; set; } = "";

		/// <summary>
		/// チェックボックスの文字列
		/// </summary>
		public string CheckBoxText { get; set; } = "";

		/// <summary>
		/// Enter で押されるボタンのID
		/// </summary>
		public string AcceptButton { get; set; } = "";

		/// <summary>
		/// Esc で押されるボタンのID
		/// </summary>
		public string CancelButton { get; set; } = "";

		/// <summary>
		/// 表示するボタンのID（表示順）
		/// </summary>
		public List<string> Button { get; set; } = new List<string>();

		/// <summary>
		/// アイコンの種類
		/// </summary>
		public MessageIconType IconType { get; set; }
	}
}
