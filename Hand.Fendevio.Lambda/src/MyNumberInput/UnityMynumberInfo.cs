namespace Hand.Fendevio.Lambda.MyNumberInput
{
	/// <summary>
	/// 統合したマイナンバー情報（保存時に元の表のキー列を書き換える）です。
	/// </summary>
	public class UnityMynumberInfo
	{
		/// <summary>タブ名（社員情報・退職所得 など）</summary>
		public string TableName { get; set; }

		/// <summary>統合先のマイナンバーのキー</summary>
		public string Key { get; set; }

		/// <summary>扶養親族のキー（社員情報で扶養親族のとき）</summary>
		public string SubKey { get; set; }

		/// <summary>元の行の VIEWIDX</summary>
		public string SrcViewIdx { get; set; }

		/// <summary>キーを書く列名</summary>
		public string FieldNo { get; set; }
	}
}
