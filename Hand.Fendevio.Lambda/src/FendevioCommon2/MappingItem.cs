using System.Collections;
using System.Xml.Serialization;

namespace Hand.Fendevio.FendevioCommon2
{
	/// <summary>
	/// 取込み項目とファイルの列の対応（列 0 は対応なし）
	/// </summary>
	public class MappingItem
	{
		/// <summary>
		/// コンストラクタ（設定ファイルの読込み用）
		/// </summary>
		public MappingItem()
		{
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="index">取込み項目のインデックス</param>
		/// <param name="columnIndex">ファイルの列番号</param>
		/// <param name="columnName">ファイルの列名</param>
		public MappingItem(int index, int columnIndex, string columnName)
		{
			this.Index = index;
			this.ColumnIndex = columnIndex;
			this.ColumnName = columnName;
		}

		/// <summary>
		/// 取込み項目のインデックス
		/// </summary>
		public int Index { get; set; }

		/// <summary>
		/// ファイルの列番号
		/// </summary>
		public int ColumnIndex { get; set; }

		/// <summary>
		/// ファイルの列名
		/// </summary>
		public string ColumnName { get; set; } = "";
	}

	/// <summary>
	/// 取込み項目とファイルの列の対応の一覧
	/// </summary>
	public class MappingItems
	{
		/// <summary>
		/// 対応の一覧（MappingItem）
		/// </summary>
		[XmlArrayItem(typeof(MappingItem))]
		public ArrayList Items { get; set; } = new ArrayList();
	}
}
