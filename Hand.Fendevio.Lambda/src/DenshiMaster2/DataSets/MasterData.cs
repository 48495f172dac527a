using System.Data;

namespace Hand.Fendevio.Athena.DenshiMaster2.DataSets
{
	/// <summary>
	/// 電子申告マスタ（Master.xml）のデータセット
	/// </summary>
	public class MasterData : DataSet
	{
		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public MasterData() : base("MasterData")
		{
			Info = AddTable("Info", "Version");
			Prefecture = AddTable("Prefecture", "Code", "Name");
			City = AddTable("City", "Code", "Name");
			Jimusyo = AddTable("Jimusyo", "Code", "Name", "City", "Start", "End", "Tetsuzuki");
		}

		#endregion

		#region プロパティ

		/// <summary>
		/// マスタの情報（Version）
		/// </summary>
		public DataTable Info { get; private set; }

		/// <summary>
		/// 都道府県（Code, Name）
		/// </summary>
		public DataTable Prefecture { get; private set; }

		/// <summary>
		/// 市区町村（Code, Name）
		/// </summary>
		public DataTable City { get; private set; }

		/// <summary>
		/// 事務所（Code, Name, 市区町村コード City, 有効期間 Start～End（yyyyMMdd）, 手続コード Tetsuzuki（カンマ区切り））
		/// </summary>
		public DataTable Jimusyo { get; private set; }

		#endregion

		#region プライベートメソッド

		/// <summary>
		/// 属性で読み書きする文字列列のテーブルを追加する
		/// </summary>
		private DataTable AddTable(string name_, params string[] columns_)
		{
			DataTable t = Tables.Add(name_);
			foreach (string column in columns_)
			{
				DataColumn c = t.Columns.Add(column, typeof(string));
				c.ColumnMapping = MappingType.Attribute;
				c.DefaultValue = "";
			}
			return t;
		}

		#endregion
	}
}
