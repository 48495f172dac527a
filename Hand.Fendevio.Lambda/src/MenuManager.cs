using System.Data;

namespace Hand.Fendevio.Lambda
{
	/// <summary>
	/// メインメニューの管理
	/// </summary>
	public static class MenuManager
	{
		/// <summary>
		/// メニューデータを追加する（追加先に無い列は作ってから写す）
		/// </summary>
		/// <param name="source_">メニューデータ（MenuData.xml の MainMenu）</param>
		/// <param name="destination_">追加先（データセットの MainMenu）</param>
		public static void AddMenuData(DataTable source_, DataTable destination_)
		{
			foreach (DataColumn column in source_.Columns)
			{
				if (!destination_.Columns.Contains(column.ColumnName))
				{
					destination_.Columns.Add(column.ColumnName, column.DataType);
				}
			}
			foreach (DataRow row in source_.Rows)
			{
				destination_.ImportRow(row);
			}
		}
	}
}
