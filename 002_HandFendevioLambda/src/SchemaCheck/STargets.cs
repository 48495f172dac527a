namespace Hand.Fendevio.SchemaCheck
{
	/// <summary>
	/// スキーマチェックの対象帳票
	/// </summary>
	public struct STargets
	{
	}
}
