/*
 * Checks entered data against the input limits of screen cells and against required-item rules for
 * each form. GetCells collects the checkable cells from a form's control tree. CheckValue tests
 * one value against a cell's character or digit limits. CheckTyohyo reads stored values through
 * the DataManager given at construction and reports form-level errors. Every check returns an
 * empty string or an empty list when nothing is wrong, so callers treat any non-empty result as an
 * error.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Controls;

namespace Hand.Fendevio.SchemaCheck
{
	/// <summary>
	/// スキーマ（電子申告の XML スキーマ）
	/// 画面のセルの入力制限（文字数・桁数）と帳票ごとの必須項目を規則として、データをチェックする
	/// </summary>
	public class SchemaClass
	{
		#region メンバ変数の定義

		/// <summary>
		/// データ管理
		/// </summary>
		private DataManager _d;

		#endregion

		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="D">データ管理</param>
		public SchemaClass(DataManager D)
		{
			_d = D;
		}

		#endregion

		#region パブリックメソッド

		/// <summary>
		/// 画面の入力するセルを取得する（RowList の明細・フッタ、画面に直接置いた行）
		/// </summary>
		/// <param name="controls_">画面のコントロール</param>
		/// <returns>セルの一覧</returns>
		public static List<Cell> GetCells(Control.ControlCollection controls_)
		{
			List<Cell> cells = new List<Cell>();
			// A RowList adds its detail and footer cells and a Row adds its own cells; the search
			// does not go into their child controls. Any other control is searched recursively
			// through its children.
			foreach (Control c in controls_)
			{
				if (c is RowList)
				{
					cells.AddRange(((RowList)c).MeisaiCells);
					cells.AddRange(((RowList)c).FooterCells);
				}
				else if (c is Row)
				{
					cells.AddRange(((Row)c).Cells);
				}
				else
				{
					cells.AddRange(GetCells(c.Controls));
				}
			}
			// Only Input and CALC cells are kept. The filter runs at every level of the recursion,
			// so nested results are already filtered when they are added.
			return cells.FindAll(delegate(Cell cell_) { return cell_.Attribute == FieldAttribute.Input || cell_.Attribute == FieldAttribute.CALC; });
		}

		/// <summary>
		/// 値がセルの入力制限に合うか確認する
		/// 文字列は半角単位の文字数（MaxInt、複数行は行ごと）と数字だけの文字列、数値は整数部・小数部の桁数
		/// </summary>
		/// <param name="cell_">セル</param>
		/// <param name="value_">値</param>
		/// <returns>合えば空文字、合わなければエラー内容</returns>
		public string CheckValue(Cell cell_, string value_)
		{
			// An empty value always passes, so a blank field never gets a length or number error.
			if (value_ == "") return "";

			if (cell_.ValueType == Lambda.Controls.ValueType.文字列)
			{
				// Trim removes only leading and trailing digits, so anything left over means a
				// non-digit is present. For example, "12a3" trims to "a".
				if (cell_.StringNum && value_.Trim("0123456789".ToCharArray()) != "")
				{
					return "数字以外の文字が入力されています。";
				}
				// CRLF is changed to LF so each line is measured on its own. With MaxInt 10, two
				// lines of ten half-width characters each both pass.
				foreach (string line in value_.Replace("\r\n", "\n").Split('\n'))
				{
					if (cell_.MaxInt > 0 && GetLength(line) > cell_.MaxInt)
					{
						return string.Format("文字数が制限（半角{0}文字）を超えています。", cell_.MaxInt);
					}
				}
				return "";
			}

			decimal d;
			// NumberStyles.Number accepts a sign and thousands separators, and the invariant
			// culture fixes '.' as the decimal point. For example, "1,234.5" parses.
			if (!decimal.TryParse(value_, NumberStyles.Number, CultureInfo.InvariantCulture, out d))
			{
				return "数値以外の値が入力されています。";
			}
			// Abs drops the minus sign so it is not counted as a digit. Splitting on '.' gives the
			// integer part and, if there is one, the fraction part.
			string[] parts = System.Math.Abs(d).ToString(CultureInfo.InvariantCulture).Split('.');
			// When MaxInt is not set, the 数値 type has no integer-digit limit and every other
			// numeric type is limited to 9 digits.
			int maxInt = cell_.MaxInt > 0 ? cell_.MaxInt : (cell_.ValueType == Lambda.Controls.ValueType.数値 ? 0 : 9);
			if (maxInt > 0 && parts[0].Length > maxInt)
			{
				return string.Format("桁数が制限（整数部{0}桁）を超えています。", maxInt);
			}
			// Trailing zeros are ignored, so "1.50" passes with MaxDec 1.
			if (parts.Length > 1 && parts[1].TrimEnd('0').Length > cell_.MaxDec)
			{
				return string.Format("桁数が制限（小数部{0}桁）を超えています。", cell_.MaxDec);
			}
			return "";
		}

		/// <summary>
		/// 帳票ごとの必須項目を確認する
		/// 電子申告基本情報（DKIHON）は、eLTax を利用するときの格納通知先メールアドレス（CalculateDKIHON が DKIHON_T_1_1_5 に設定した状態）
		/// </summary>
		/// <param name="ID_">帳票ID</param>
		/// <returns>{フィールド番号, エラー内容} の一覧</returns>
		public List<string[]> CheckTyohyo(string ID_)
		{
			List<string[]> errors = new List<string[]>();
			switch (ID_)
			{
				case "DKIHON":
					// KKIHON_T_1_1_8：0 eLTax を利用する、1 利用しない
					if (_d["KKIHON_T_1_1_8"].I == 1) break;
					// DKIHON_T_1_1_5 is a state code. Only 0, 2, 3 and 4 add an entry; any other
					// value adds nothing.
					switch (_d["DKIHON_T_1_1_5"].I)
					{
						case 0:
							errors.Add(new string[] { "DKIHON_T_1_1_3", "格納通知先メールアドレスが未入力です。" });
							break;
						case 2:
							if (_d["DKIHON_T_1_1_3"].S == "")
								errors.Add(new string[] { "DKIHON_T_1_1_3", "格納通知先メールアドレスが未入力です。" });
							else
								errors.Add(new string[] { "DKIHON_T_1_1_4", "格納通知先メールアドレス(確認用)が未入力です。" });
							break;
						case 3:
							// Case 3 reports whatever message the eLTax address rule check returns
							// for the entered address.
							errors.Add(new string[] { "DKIHON_T_1_1_3", SchemaUtility.CheckMailAddress_eLTAX(_d["DKIHON_T_1_1_3"].S) });
							break;
						case 4:
							errors.Add(new string[] { "DKIHON_T_1_1_4", "格納通知先メールアドレスと確認用が一致しません。" });
							break;
					}
					break;
			}
			return errors;
		}

		#endregion

		#region プライベートメソッド

		/// <summary>
		/// 半角1文字を1、全角1文字を2と数えた文字数
		/// </summary>
		private static int GetLength(string str_)
		{
			int len = 0;
			foreach (char c in str_)
			{
				// Row.IsHalfWidth decides the width of each character. For example, "AB" plus one
				// full-width character gives 4.
				len += Row.IsHalfWidth(c.ToString()) ? 1 : 2;
			}
			return len;
		}

		#endregion
	}
}
