namespace Hand.Fendevio.SchemaCheck
{
	/// <summary>
	/// スキーマチェック一括処理
	/// </summary>
	public class SchemaIkkatsuCheck
	{
	}
}
