/*
 * Runs the schema check in one batch over a list of forms. Execute clears the error list, takes
 * each form ID once from the menu rows, asks the caller's delegate whether that form is a
 * submission target, and passes each target to Check. Check first adds the form-level
 * required-item errors, then builds the form through the caller's delegate to get its input cells.
 * It checks single items once and detail items once per table record. Each error carries its field
 * number and a 1-based record position, so that activating it in UCSchemaError can open the form
 * at that place through the TyohyoOpen delegate set in the constructor.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Windows.Forms;

using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Controls;

namespace Hand.Fendevio.SchemaCheck
{
	#region デリゲート

	/// <summary>
	/// 帳票を提出の対象とするか判定する処理
	/// </summary>
	/// <param name="ID_">帳票ID</param>
	/// <param name="kubun_">処理の区分</param>
	/// <param name="target_">対象帳票</param>
	/// <returns>対象とするときは true</returns>
	public delegate bool TyohyoKobetuCheckProc(string ID_, string kubun_, ref STargets target_);

	/// <summary>
	/// 帳票の画面を開いて項目に移動する処理
	/// </summary>
	/// <param name="ID_">帳票ID</param>
	/// <param name="kubun_">処理の区分</param>
	/// <param name="text_">帳票名</param>
	/// <param name="fieldNo_">フィールド番号</param>
	/// <param name="viewidx_">レコードの順番（1から。_T_ の項目は 0）</param>
	public delegate void TyohyoOpenProc(string ID_, string kubun_, string text_, string fieldNo_, int viewidx_);

	/// <summary>
	/// レコードを示す文字列（No.・氏名など）を取得する処理
	/// </summary>
	/// <param name="columnName_">列名</param>
	/// <param name="ID_">帳票ID</param>
	/// <param name="row_">レコード</param>
	/// <returns>列の文字列（その帳票にない列は空文字）</returns>
	public delegate string SetCellValueProc(string columnName_, string ID_, DataRow row_);

	/// <summary>
	/// 帳票IDの画面を作成する処理（表示はしない）
	/// </summary>
	/// <param name="ID_">帳票ID</param>
	/// <returns>画面（作成しないときは null）</returns>
	public delegate Form GetTyohyoFormProc(string ID_);

	#endregion

	/// <summary>
	/// スキーマチェック一括処理
	/// 帳票の一覧のうち提出の対象とする帳票のデータをスキーマの規則でチェックし、エラー一覧に表示する
	/// </summary>
	public class SchemaIkkatsuCheck
	{
		#region 定数

		/// <summary>
		/// レコードを示す列（帳票にない列は空文字になる）
		/// </summary>
		private static readonly string[] ROW_COLUMNS = { "No.", "社員No.", "受給者No.", "氏名又は名称", "氏名", "市町村名", "該当月" };

		#endregion

		#region メンバ変数の定義

		/// <summary>データ管理</summary>
		private DataManager _d;
		/// <summary>スキーマ</summary>
		private SchemaClass _schema;
		/// <summary>エラー一覧</summary>
		private UCSchemaError _errorList;
		/// <summary>提出の対象とするかの判定</summary>
		private TyohyoKobetuCheckProc _tyohyoKobetuCheck;
		/// <summary>レコードを示す文字列の取得</summary>
		private SetCellValueProc _setCellValue;
		/// <summary>画面の作成</summary>
		private GetTyohyoFormProc _getForm;

		#endregion

		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="D">データ管理</param>
		/// <param name="schema_">スキーマ</param>
		/// <param name="errorList_">エラー一覧</param>
		/// <param name="tyohyoKobetuCheck_">提出の対象とするかの判定</param>
		/// <param name="setCellValue_">レコードを示す文字列の取得</param>
		/// <param name="tyohyoOpen_">エラーを選んだときに画面を開く処理</param>
		/// <param name="getForm_">画面の作成</param>
		public SchemaIkkatsuCheck(DataManager D, SchemaClass schema_, UCSchemaError errorList_, TyohyoKobetuCheckProc tyohyoKobetuCheck_,
			SetCellValueProc setCellValue_, TyohyoOpenProc tyohyoOpen_, GetTyohyoFormProc getForm_)
		{
			_d = D;
			_schema = schema_;
			_errorList = errorList_;
			// The open delegate is passed straight to the error list, which calls it when the user
			// activates an error.
			_errorList.TyohyoOpen = tyohyoOpen_;
			_tyohyoKobetuCheck = tyohyoKobetuCheck_;
			_setCellValue = setCellValue_;
			_getForm = getForm_;
		}

		#endregion

		#region パブリックメソッド

		/// <summary>
		/// 一括チェックする
		/// </summary>
		/// <param name="menu_">帳票の一覧（ID, KUBUN, TEXT 列。同じ帳票IDは最初の行だけ）</param>
		/// <returns>エラーの件数</returns>
		public int Execute(DataTable menu_)
		{
			_errorList.Clear();
			List<string> done = new List<string>();
			foreach (DataRow row in menu_.Rows)
			{
				STargets target = new STargets();
				target.ID = row["ID"].ToString();
				target.Kubun = row["KUBUN"].ToString();
				target.Text = row["TEXT"].ToString();
				// Only the first row for each form ID is used; later rows with the same ID are
				// skipped even if their KUBUN differs.
				if (done.Contains(target.ID)) continue;
				done.Add(target.ID);

				// The delegate receives the target by ref, so any change it makes is what Check
				// sees.
				if (_tyohyoKobetuCheck(target.ID, target.Kubun, ref target))
				{
					Check(target);
				}
			}
			// The count covers every row in the error list, including form-level errors.
			return _errorList.Count;
		}

		#endregion

		#region プライベートメソッド

		/// <summary>
		/// 帳票のデータをチェックする
		/// </summary>
		/// <param name="target_">対象帳票</param>
		private void Check(STargets target_)
		{
			foreach (string[] error in _schema.CheckTyohyo(target_.ID))
			{
				// Form-level errors use record position 0, the value used for single items.
				_errorList.AddError(target_, error[0], error[1], error[0], 0);
			}

			// The form is used only to read its cells and is disposed afterwards. A null form
			// means only the required-item errors above are reported.
			using (Form form = _getForm(target_.ID))
			{
				if (form == null) return;

				// 画面の一覧のテーブル（個別入力の一覧は社員情報の KSYAIN1）
				PropertyInfo listName = form.GetType().GetProperty("TableName");
				// Form has no TableName member, so the property is read by reflection; when the
				// form lacks it, list is null.
				DataTable list = listName == null ? null : _d.T.Tables[(string)listName.GetValue(form, null)];

				List<string> checkedFields = new List<string>();
				foreach (Cell cell in SchemaClass.GetCells(form.Controls))
				{
					// The same field can appear in more than one cell. Each field name is checked
					// once, using the limits of the first cell found.
					if (checkedFields.Contains(cell.FieldName)) continue;
					checkedFields.Add(cell.FieldName);

					string[] s = cell.FieldName.Split('_');
					// Names are split on '_'. "KOBETU_D_1_C155" is a detail item, while
					// "DKIHON_T_1_1_3" has "T" in second place and is checked as a single value
					// through _d.
					if (s.Length < 4 || s[1] != "D")
					{
						string error = _schema.CheckValue(cell, _d[cell.FieldName].S);
						if (error != "") _errorList.AddError(target_, cell.FieldName, error, cell.FieldName, 0);
						continue;
					}

					// 明細の項目は、テーブル（帳票ID＋番号）のレコードごと
					DataTable table = _d.T.Tables[s[0] + s[2]];
					// The table name joins the first and third parts (KOBETU + 1 = KOBETU1).
					// Fields whose table or column is missing are skipped.
					if (table == null || !table.Columns.Contains(s[3])) continue;
					// Rows are ordered by VIEWIDX when the table has that column and otherwise
					// kept in table order, so i + 1 is the record's position on screen.
					DataRow[] rows = table.Select("", table.Columns.Contains("VIEWIDX") ? "VIEWIDX" : "");
					// The form's first table (ID + "1") is used only by GetRowText to label the
					// record.
					DataTable first = _d.T.Tables[s[0] + "1"];
					// 一覧が別の帳票のテーブルのときは、その一覧の VIEWIDX 順の行を開く
					DataRow[] listRows = list == null || list.TableName.StartsWith(s[0]) ? null : list.Select("", "VIEWIDX");
					// listRows is null when there is no list table or when the list belongs to
					// this same form (its name starts with s[0]); the position is then simply i +
					// 1.
					for (int i = 0; i < rows.Length; i++)
					{
						// 表示のみ・非表示のレコードは入力しないので対象外
						if (table.Columns.Contains("A_" + s[3]))
						{
							// The A_ column holds the record's attribute byte. Display-only and
							// gray records are not user input, so they are skipped.
							byte attribute = System.Convert.ToByte(rows[i]["A_" + s[3]]);
							if (attribute == (byte)FieldAttribute.DISPLAY || attribute == (byte)FieldAttribute.GRAY) continue;
						}
						string error = _schema.CheckValue(cell, rows[i][s[3]].ToString());
						if (error == "") continue;
						// 一覧の行は、画面が選んだ行の C1 で VIEWIDX を絞り込むレコードの行
						DataRow row = rows[i];
						// When a list from another form is used, the position is the 1-based index
						// of the list row whose C1 equals this record's VIEWIDX as text. For
						// example, VIEWIDX 5 with sorted C1 values "3","5" gives 2; with no match,
						// FindIndex returns -1 and the position is 0.
						int index = listRows == null ? i + 1 : Array.FindIndex(listRows, r => r["C1"].ToString() == row["VIEWIDX"].ToString()) + 1;
						// The item text puts the record label before the field name, for example
						// "No.3 KOBETU_D_1_C155".
						_errorList.AddError(target_, GetRowText(target_.ID, first, rows[i]) + " " + cell.FieldName, error, cell.FieldName, index);
					}
				}
			}
		}

		/// <summary>
		/// レコードを示す文字列（例：「社員No.1 山田 太郎」）。
		/// 帳票の２番目以降のテーブル（帳票ID＋2～）のレコードは、画面が同じ VIEWIDX で読む最初のテーブル（帳票ID＋1）のレコードで示す
		/// </summary>
		private string GetRowText(string ID_, DataTable first_, DataRow row_)
		{
			// A record from the second or a later table is labelled by the first-table row with
			// the same VIEWIDX. If several rows match, the last one wins; if none match, the label
			// is empty.
			if (row_.Table != first_)
			{
				DataRow owner = null;
				if (first_ != null && first_.Columns.Contains("VIEWIDX"))
				{
					foreach (DataRow row in first_.Select())
					{
						// Equals compares the boxed values, so both VIEWIDX columns must hold the
						// same type to match.
						if (row["VIEWIDX"].Equals(row_["VIEWIDX"])) owner = row;
					}
				}
				if (owner == null) return "";
				row_ = owner;
			}
			List<string> texts = new List<string>();
			foreach (string column in ROW_COLUMNS)
			{
				string value = _setCellValue(column, ID_, row_);
				// Empty values are left out. Columns ending in "No." get the column name in front,
				// so "社員No." and "12" become "社員No.12"; other values appear on their own, all
				// joined by spaces.
				if (value != "") texts.Add(column.EndsWith("No.") ? column + value : value);
			}
			return string.Join(" ", texts.ToArray());
		}

		#endregion
	}
}
