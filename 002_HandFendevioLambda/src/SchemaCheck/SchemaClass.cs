namespace Hand.Fendevio.SchemaCheck
{
	/// <summary>
	/// スキーマ（電子申告の XML スキーマ）
	/// </summary>
	public class SchemaClass
	{
	}
}
