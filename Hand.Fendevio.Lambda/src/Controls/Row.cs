using System;
using System.Collections.Generic;
using System.Globalization;

namespace Hand.Fendevio.Lambda.Controls
{
	/// <summary>
	/// セルの定義を持つ行です。RowList の明細・フッタ、または画面に直接置いて _T_ の項目を表示します。
	/// </summary>
	/// <remarks>
	/// 文字数の制限と数値の表示形式の規則も持ちます（取込・計算・印刷からも使います）。
	/// 文字数は半角1文字を1、全角1文字を2と数えます。
	/// </remarks>
	public class Row : Rows
	{
		#region プロパティ
		/// <summary>
		/// データセル
		/// </summary>
		public List<Cell> Cells
		{
			get { return _cells; }
		}

		/// <summary>
		/// 固定セル（画面に直接置いた行の見出し）
		/// </summary>
		public List<FixedCell> FixedCells
		{
			get { return _fixedCells; }
		}
		#endregion

		#region 内部
		/// <summary>
		/// RowList のセル一覧を使うようにします。
		/// </summary>
		internal void SetCells(List<Cell> cells_, List<FixedCell> fixedCells_)
		{
			_cells = cells_;
			_fixedCells = fixedCells_;
			AdjustSize();
		}
		#endregion

		#region 文字数・表示形式
		/// <summary>
		/// 半角文字だけか判定します。
		/// </summary>
		/// <param name="str_">文字列（通常は1文字）</param>
		/// <returns>すべて半角（ASCII・半角カナ）なら true</returns>
		public static bool IsHalfWidth(string str_)
		{
			foreach (char c in str_)
			{
				if (c <= '\u007E') continue;
				if (c >= '\uFF61' && c <= '\uFF9F') continue;
				return false;
			}
			return true;
		}

		/// <summary>
		/// 値をセルの表示形式にします。
		/// 数値は3桁区切りで小数部を MaxDec 桁にします。文字列・数字文字列（StringNum）・数値でない値は元のままです。
		/// </summary>
		/// <param name="cell_">セル</param>
		/// <param name="value_">値</param>
		/// <returns>表示する文字列</returns>
		public static string GetDisplayValue(Cell cell_, string value_)
		{
			if (cell_.ValueType == ValueType.文字列 || cell_.StringNum || value_ == null) return value_;
			if (value_.Trim() == "") return "";
			decimal d;
			if (!decimal.TryParse(value_.Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out d)) return value_;
			string format = "#,##0";
			if (cell_.MaxDec > 0) format += "." + new string('0', cell_.MaxDec);
			return d.ToString(format, CultureInfo.InvariantCulture);
		}
		#endregion
	}
}
