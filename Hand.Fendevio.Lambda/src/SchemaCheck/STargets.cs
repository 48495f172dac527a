namespace Hand.Fendevio.SchemaCheck
{
	/// <summary>
	/// スキーマチェックの対象帳票
	/// </summary>
	public struct STargets
	{
		#region フィールド

		/// <summary>帳票ID</summary>
		public string ID;

		/// <summary>処理の区分</summary>
		public string Kubun;

		/// <summary>帳票名</summary>
		public string Text;

		#endregion
	}
}
