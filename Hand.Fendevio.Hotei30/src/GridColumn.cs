using System;
using System.Windows.Forms;

namespace Hand.Fendevio.Hotei30
{
	/// <summary>
	/// 一般データテーブルのグリッドバインド時に列位置による属性制御を行うためのスキーマ
	/// </summary>
	public class GridColumn
	{
		/// <summary>
		/// 表示の有無を示す論理値
		/// </summary>
		public bool IsVisible { get { return _isVisible; } set { _isVisible = value; } }
		/// <summary>
		/// These field initializers only matter for code paths that skip the constructor, since the
		/// only constructor overwrites every one of them.
		/// </summary>
		private bool _isVisible=true;
		/// <summary>
		/// 列幅
		/// </summary>
		public int Width { get { return _width; } set { _width = value; } }
		private int _width = 100;
		/// <summary>
		/// 列のヘッダーテキスト
		/// </summary>
		public string Name { get { return _name; } set { _name = value; } }
		/// <summary>
		/// The constructor assigns its argument as given, so a null header text can replace this
		/// empty default.
		/// </summary>
		private string _name = String.Empty;
		/// <summary>
		/// データテーブルの列名
		/// </summary>
		public string ColumnName { get { return _columnName; } set { _columnName = value; } }
		private string _columnName = String.Empty;
		/// <summary>
		/// データグリッドビューの列の配置構成
		/// </summary>
		public DataGridViewContentAlignment Alignment { get { return _alignment; } set { _alignment = value; } }
		/// <summary>
		/// Defaults to right-aligned, which the constructor also overrides.
		/// </summary>
		private DataGridViewContentAlignment _alignment = DataGridViewContentAlignment.MiddleRight;
		/// <summary>
		/// 一般データテーブルのグリッドバインド時に列位置による属性制御を行うためのスキーマ
		/// </summary>
		/// <param name="IsVisible_">可視性</param>
		/// <param name="Width_">幅</param>
		/// <param name="Name_">列ヘッダー</param>
		/// <param name="ColumnName_">データテーブル内の列名</param>
		/// <param name="Alignment_">配置</param>
		public GridColumn(bool IsVisible_, int Width_, string Name_, string ColumnName_, DataGridViewContentAlignment Alignment_)
		{
			_isVisible = IsVisible_;
			_width = Width_;
			_name = Name_;
			_columnName = ColumnName_;
			_alignment = Alignment_;
		}
		/// <summary>
		/// 列番号を取る/設定する
		/// </summary>
		public int ColumnIndex { get { return _columnIndex; } set { _columnIndex = value; } }
		/// <summary>
		/// Not set by the constructor, so it stays 0 until assigned; callers that rely on position
		/// must set it after construction.
		/// </summary>
		private int _columnIndex;
	}
}
