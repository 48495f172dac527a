/*
 * Holds the My Number entry grid: an UltraGrid bound to its own UltraDataSource, whose fixed
 * column list mixes a few visible columns with many hidden carrier columns. Editing the Number
 * column triggers a chain of steps. BeforeExitEditMode rejects non-digits, and AfterExitEditMode
 * recomputes the 区分 and 備考 columns (check-digit errors first, then duplicates) and marks the
 * owner's data as modified. The OutPutExecute overloads turn rows into delimited text using IsCSV
 * for the separator, while InPutExecute copies numbers from an imported table onto rows whose
 * names match. SetDigitOverCheck and SetKubun switch the grid into the individual-only or the
 * 区分-showing mode, and they feed the same 備考 logic.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Hand.Fendevio.FendevioCommon2;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;

namespace Hand.Fendevio.Lambda.MyNumberInput
{
	/// <summary>
	/// マイナンバーを入力するグリッドです。行のデータは Uds（UltraDataSource）に持ちます。
	/// </summary>
	public class MynumberGrid : UltraGrid
	{
		/// <summary>
		/// 行の移動先
		/// </summary>
		public enum MoveType
		{
			/// <summary>先頭</summary>
			First,
			/// <summary>前</summary>
			Previous,
			/// <summary>次</summary>
			Next,
			/// <summary>最後</summary>
			Last,
		}

		/// <summary>
		/// This data source is the only row store. Every read and write below goes through its
		/// rows, not through the grid's UltraGridRow objects.
		/// </summary>
		private readonly UltraDataSource _uds = new UltraDataSource();

		/// <summary>
		/// 行の列（キー、表示名。表示名が空の列は表示しない）
		/// </summary>
		private static readonly string[,] COLUMNS = new string[,]
		{
			{ "Kubun", "区分" }, { "shimei", "氏名" }, { "zokugara", "続柄" }, { "Number", "個人番号" },
			{ "DeleteDay", "削除予定日" }, { "IsCorrected", "変更" }, { "Bikou", "備考" },
			{ "Key", "" }, { "SubKey", "" }, { "No", "" }, { "shimei2", "" }, { "furigana", "" }, { "yakushoku", "" },
			{ "gengo", "" }, { "year", "" }, { "month", "" }, { "day", "" }, { "mynumColumn", "" }, { "mynumFno", "" },
			{ "srcVIEWIDX", "" }, { "teiseiKey", "" }, { "teiseiSrcKey", "" }, { "teiseiNumber", "" },
			{ "filter", "" }, { "ViewIndex", "" }, { "oldFuyou", "" },
		};

		/// <summary>個人番号（12桁）だけを受け付けるか（false のときは法人番号（13桁）も受け付ける）</summary>
		private bool _isKojinOnly = false;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public MynumberGrid()
		{
			// Duplicate checking is on by default. With it off, SetDoubleCheck does nothing, so
			// only 番号誤り is ever written to 備考.
			this.IsDoubleCheck = true;
			for (int i = 0; i < COLUMNS.GetLength(0); i++)
			{
				// 削除予定日は日付、ほかは文字列（未設定は空文字）
				if (COLUMNS[i, 0] == "DeleteDay")
				{
					// DeleteDay is the only typed column and gets no default. Every other column
					// defaults to "", so ToString() on those cells yields "" for a new row.
					_uds.Band.Columns.Add(COLUMNS[i, 0], typeof(DateTime));
				}
				else
				{
					_uds.Band.Columns.Add(COLUMNS[i, 0]).DefaultValue = "";
				}
			}
			// The data source must be bound before DisplayLayout.Bands[0] exists, so the column
			// setup below has to follow this line.
			this.DataSource = _uds;

			ColumnsCollection columns = this.DisplayLayout.Bands[0].Columns;
			for (int i = 0; i < COLUMNS.GetLength(0); i++)
			{
				UltraGridColumn column = columns[COLUMNS[i, 0]];
				column.Header.Caption = COLUMNS[i, 1];
				// Kubun has a caption but starts hidden, and only SetKubun shows it.
				column.Hidden = COLUMNS[i, 1] == "" || COLUMNS[i, 0] == "Kubun";
				// 入力できるのは番号と削除予定日だけ
				if (COLUMNS[i, 0] != "Number" && COLUMNS[i, 0] != "DeleteDay")
				{
					column.CellActivation = Activation.NoEdit;
				}
			}
			columns["Kubun"].Width = 50;
			columns["shimei"].Width = 110;
			columns["zokugara"].Width = 50;
			columns["Number"].Width = 110;
			// The limit of 13 allows 法人番号 until SetDigitOverCheck lowers it to 12.
			columns["Number"].MaxLength = 13;
			columns["DeleteDay"].Width = 90;
			columns["IsCorrected"].Width = 40;
			columns["Bikou"].Width = 70;

			// These two handlers form the validate-then-recompute cycle for every edit of a cell.
			this.BeforeExitEditMode += new BeforeExitEditModeEventHandler(MynumberGrid_BeforeExitEditMode);
			this.AfterExitEditMode += new EventHandler(MynumberGrid_AfterExitEditMode);
		}

		#region プロパティ
		/// <summary>
		/// 行のデータ
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public UltraDataSource Uds
		{
			get { return _uds; }
		}

		/// <summary>
		/// 番号の重複をチェックするか
		/// </summary>
		public bool IsDoubleCheck { get; set; }

		/// <summary>
		/// 現在の番号が重複しているか（重複のメッセージを出すか）
		/// </summary>
		public bool IsShowMessageDoubleCheck { get; set; }

		/// <summary>
		/// 入力に誤りがあるか
		/// </summary>
		public bool IsErr { get; set; }

		/// <summary>
		/// 入出力するファイルが CSV（true）かタブ区切り（false）か
		/// </summary>
		public bool IsCSV { get; set; }
		#endregion

		#region 入出力
		/// <summary>
		/// グリッドの行をファイルの文字列に書き出します。
		/// </summary>
		/// <param name="outPutItem_">書き出す列</param>
		/// <param name="text_">書き出し先</param>
		/// <param name="progress_">進捗ダイアログ</param>
		/// <returns>書き出したら true</returns>
		public bool OutPutExecute(string[] outPutItem_, ref StringBuilder text_, DialogProgress1 progress_)
		{
			// Each row advances the bar, for example 3 rows give 33, 66, 100. With no rows the
			// loop body never runs, so there is no division by zero.
			for (int i = 0; i < _uds.Rows.Count; i++)
			{
				AppendLine(outPutItem_, _uds.Rows[i], text_);
				progress_.SetPosition((i + 1) * 100 / _uds.Rows.Count);
			}
			return true;
		}

		/// <summary>
		/// グリッドの行をファイルの文字列に書き出します（一括出力）。
		/// </summary>
		/// <param name="outPutItem_">書き出す列</param>
		/// <param name="text_">書き出し先</param>
		/// <param name="isEmptyNumber_">番号が空の行も書き出すか</param>
		/// <returns>書き出したら true</returns>
		public bool OutPutExecute(string[] outPutItem_, ref StringBuilder text_, bool isEmptyNumber_)
		{
			foreach (UltraDataRow row in _uds.Rows)
			{
				// Bulk output drops rows whose Number is "" unless isEmptyNumber_ is set, and it
				// does not report progress.
				if (isEmptyNumber_ || row.GetCellValue("Number").ToString() != "")
				{
					AppendLine(outPutItem_, row, text_);
				}
			}
			return true;
		}

		/// <summary>
		/// 読み込んだファイルの内容をグリッドの行に反映します。
		/// 誤りのない行（errType が 0）の番号を、氏名（空白を除く）が同じ行に設定します。
		/// </summary>
		/// <param name="table_">読み込んだ内容</param>
		/// <param name="progress_">進捗ダイアログ</param>
		/// <param name="count_">行数</param>
		/// <param name="tabName_">タブ名</param>
		/// <param name="fileName_">ファイル名</param>
		/// <returns>反映したら true</returns>
		public bool InPutExecute(DataTable table_, DialogProgress1 progress_, int count_, string tabName_, string fileName_)
		{
			for (int i = 0; i < table_.Rows.Count; i++)
			{
				// Rows with a nonzero errType are skipped before SetPosition, so they do not
				// advance the progress bar.
				if (table_.Rows[i]["errType"].ToString() != "0") continue;

				string shimei = table_.Rows[i]["adjust_shimei"].ToString();
				foreach (UltraDataRow row in _uds.Rows)
				{
					// Both half-width and full-width spaces are removed from the grid name before
					// comparing, so "山田 太郎" matches an adjust_shimei of "山田太郎". Every matching row
					// receives the number, so rows with the same name all get it.
					if (row.GetCellValue("shimei").ToString().Replace(" ", "").Replace("　", "") == shimei)
					{
						row["Number"] = table_.Rows[i]["myNumber"].ToString();
					}
				}
				// count_ is used as the divisor, not the table's row count. Math.Max keeps a
				// count_ of 0 from dividing by zero.
				progress_.SetPosition((i + 1) * 100 / Math.Max(count_, 1));
			}
			return true;
		}

		/// <summary>
		/// 1行を区切り文字（CSV はカンマ、それ以外はタブ）でつないで書き出します。
		/// </summary>
		private void AppendLine(string[] outPutItem_, UltraDataRow row_, StringBuilder text_)
		{
			// IsCSV must be set on the grid before output, because it is read here for every line.
			string delimiter = IsCSV ? "," : "\t";
			for (int i = 0; i < outPutItem_.Length; i++)
			{
				string value = row_.GetCellValue(outPutItem_[i]).ToString();
				// 区切り文字や引用符を含む値は引用符で囲む
				if (value.Contains(delimiter) || value.Contains("\""))
				{
					// Embedded quotes are doubled and the value is wrapped, for example a"b
					// becomes "a""b". In tab mode a comma alone does not cause quoting, but a tab
					// does.
					value = "\"" + value.Replace("\"", "\"\"") + "\"";
				}
				text_.Append(i == 0 ? value : delimiter + value);
			}
			// Every row, including the last, ends with a newline.
			text_.Append(Environment.NewLine);
		}
		#endregion

		#region チェック
		/// <summary>
		/// 数字だけの文字列か判定します。
		/// </summary>
		/// <param name="str_">文字列</param>
		/// <returns>1文字以上の半角数字だけなら true</returns>
		public static bool IsNumeric(string str_)
		{
			if (string.IsNullOrEmpty(str_)) return false;
			foreach (char c in str_)
			{
				// Only ASCII '0'–'9' pass, so full-width digits, signs and spaces all give false.
				if (c < '0' || c > '9') return false;
			}
			return true;
		}

		/// <summary>
		/// 番号の桁数とチェックデジットが正しいか判定します。
		/// 個人番号（12桁）は末尾、法人番号（13桁）は先頭がチェックデジットです。
		/// </summary>
		/// <param name="number_">番号</param>
		/// <param name="isKojinOnly_">個人番号だけを受け付けるか</param>
		/// <returns>正しければ true</returns>
		private static bool IsCorrectNumber(string number_, bool isKojinOnly_)
		{
			if (!IsNumeric(number_)) return false;

			int sum = 0;
			if (number_.Length == 12)
			{
				// 個人番号：下から n 桁目（チェックデジットを除く）に n+1（n≦6）または n-5（n≧7）を掛けた和を 11 で割った余り
				for (int n = 1; n <= 11; n++)
				{
					// Weights for number_[10] down to number_[0] are 2,3,4,5,6,7,2,3,4,5,6. For
					// example "12345678901" sums to 212, and 212 % 11 = 3.
					sum += (number_[11 - n] - '0') * (n <= 6 ? n + 1 : n - 5);
				}
				// A remainder of 0 or 1 maps to check digit 0, and otherwise to 11 minus the
				// remainder. So 212 gives 8, and "123456789018" is accepted.
				int check = sum % 11 <= 1 ? 0 : 11 - sum % 11;
				return number_[11] - '0' == check;
			}
			if (number_.Length == 13 && !isKojinOnly_)
			{
				// 法人番号：下から n 桁目に 1（n が奇数）または 2（n が偶数）を掛けた和を 9 で割った余り
				for (int n = 1; n <= 12; n++)
				{
					// number_[12] down to number_[1] get weights 1,2,1,2,…, and the leading digit
					// is left out of the sum.
					sum += (number_[13 - n] - '0') * (n % 2 == 1 ? 1 : 2);
				}
				// A remainder of 0 requires a leading 9. For example "8000000000001" sums to 1,
				// and 9 − 1 = 8 matches.
				return number_[0] - '0' == 9 - sum % 9;
			}
			// Reached for any length other than 12 or 13, and for 13 digits when only individual
			// numbers are allowed.
			return false;
		}

		/// <summary>
		/// 番号の重複をチェックし、備考に表示します。
		/// 同じ番号が複数の行にあれば「重複」とします（「番号誤り」の行はそのまま）。
		/// </summary>
		public virtual void SetDoubleCheck()
		{
			if (!IsDoubleCheck) return;

			// The first pass counts each non-empty number. Rows already marked 番号誤り are left out,
			// so an invalid number never makes a valid row look duplicated.
			Dictionary<string, int> count = new Dictionary<string, int>();
			foreach (UltraDataRow row in _uds.Rows)
			{
				string number = row.GetCellValue("Number").ToString();
				if (number == "" || row.GetCellValue("Bikou").ToString() == "番号誤り") continue;
				count[number] = count.ContainsKey(number) ? count[number] + 1 : 1;
			}
			foreach (UltraDataRow row in _uds.Rows)
			{
				string number = row.GetCellValue("Number").ToString();
				if (number == "" || row.GetCellValue("Bikou").ToString() == "番号誤り") continue;
				// This overwrites any other 備考 text on counted rows. For example numbers A, A, B
				// give 重複, 重複, "".
				row["Bikou"] = count[number] > 1 ? "重複" : "";
			}
			// True only when the active cell's text is a number counted more than once. The text
			// is compared as is, whichever column is active.
			IsShowMessageDoubleCheck = this.ActiveCell != null && count.ContainsKey(this.ActiveCell.Text) && count[this.ActiveCell.Text] > 1;
		}

		/// <summary>
		/// 個人番号（12桁）だけを受け付けるようにし、番号の桁数とチェックデジットをチェックして備考に表示します。
		/// </summary>
		public void SetDigitOverCheck()
		{
			_isKojinOnly = true;
			// After this, 13-digit entries are cut off while typing and existing ones fail
			// IsCorrectNumber.
			this.DisplayLayout.Bands[0].Columns["Number"].MaxLength = 12;
			foreach (UltraDataRow row in _uds.Rows)
			{
				SetNumberErr(row);
			}
		}

		/// <summary>
		/// 区分（個人・法人）の列を表示し、区分と備考を設定します（法人番号も受け付けるグリッドは番号の列名を「法人(個人)番号」にします）。
		/// </summary>
		public void SetKubun()
		{
			this.DisplayLayout.Bands[0].Columns["Kubun"].Hidden = false;
			this.DisplayLayout.Bands[0].Columns["zokugara"].Hidden = true;
			// The caption changes only while 13-digit numbers are still accepted.
			if (!_isKojinOnly) this.DisplayLayout.Bands[0].Columns["Number"].Header.Caption = "法人(個人)番号";
			RefreshKubunBikou();
		}

		/// <summary>
		/// 区分と備考を表示し直します。
		/// </summary>
		public void RefreshKubunBikou()
		{
			foreach (UltraDataRow row in _uds.Rows)
			{
				string number = row.GetCellValue("Number").ToString();
				// The 区分 is chosen by length only: 13 digits give 法人, any other non-empty value
				// gives 個人, and empty gives blank.
				row["Kubun"] = number.Length == 13 ? "法人" : (number == "" ? "" : "個人");
				SetNumberErr(row);
			}
			// Runs after SetNumberErr so that rows just marked 番号誤り are excluded from the
			// duplicate count.
			SetDoubleCheck();
		}

		/// <summary>
		/// 番号が誤っている行の備考を「番号誤り」にし、正しくなった行の「番号誤り」を消します。
		/// </summary>
		private void SetNumberErr(UltraDataRow row_)
		{
			string number = row_.GetCellValue("Number").ToString();
			if (number != "" && !IsCorrectNumber(number, _isKojinOnly))
			{
				row_["Bikou"] = "番号誤り";
			}
			else if (row_.GetCellValue("Bikou").ToString() == "番号誤り")
			{
				// Only a 番号誤り mark is cleared. 重複 or other 備考 text is left for SetDoubleCheck.
				row_["Bikou"] = "";
			}
		}

		/// <summary>
		/// 番号の入力の確定前：数字以外が入力されていれば確定しない。
		/// </summary>
		private void MynumberGrid_BeforeExitEditMode(object sender, BeforeExitEditModeEventArgs e)
		{
			// Only Number is validated here. DeleteDay edits exit freely.
			if (this.ActiveCell == null || this.ActiveCell.Column.Key != "Number") return;

			string text = this.ActiveCell.Text;
			IsErr = text != "" && !IsNumeric(text);
			// Cancelling keeps the editor open on the bad text. Empty input is allowed, and length
			// is limited only by MaxLength.
			e.Cancel = IsErr;
		}

		/// <summary>
		/// 入力の確定後：区分と備考を表示し直し、マイナンバーのデータを変更ありにする。
		/// </summary>
		private void MynumberGrid_AfterExitEditMode(object sender, EventArgs e)
		{
			// Runs after every edit exit, including DeleteDay, so 区分 and 備考 always reflect the
			// current numbers.
			RefreshKubunBikou();
			FormMyNumberBase owner = this.FindForm() as FormMyNumberBase;
			if (owner != null && owner.D != null)
			{
				// Sets Modified only when the grid sits on a FormMyNumberBase whose D is not null.
				owner.D.CipherD.Modified = true;
			}
		}
		#endregion

		#region 移動
		/// <summary>
		/// 行を移動します。
		/// </summary>
		/// <param name="moveType_">移動先</param>
		public void MoveRow(MoveType moveType_)
		{
			switch (moveType_)
			{
				case MoveType.First:
					this.PerformAction(UltraGridAction.FirstRowInGrid);
					break;
				case MoveType.Previous:
					this.PerformAction(UltraGridAction.PrevRow);
					break;
				case MoveType.Next:
					this.PerformAction(UltraGridAction.NextRow);
					break;
				case MoveType.Last:
					this.PerformAction(UltraGridAction.LastRowInGrid);
					break;
			}
			// After any move the Number cell of the new row goes into edit mode.
			SetFocus();
		}

		/// <summary>
		/// 番号の列にフォーカスを移します（行がなければ最初に表示している行）。
		/// </summary>
		public void SetFocus()
		{
			this.Focus();
			UltraGridRow row = this.ActiveRow;
			if (row == null)
			{
				// Without an active row, the first row that is not hidden is used, so filtered-out
				// rows are passed over.
				foreach (UltraGridRow r in this.Rows)
				{
					if (!r.Hidden)
					{
						row = r;
						break;
					}
				}
			}
			if (row != null && row.Cells["Number"].Activate())
			{
				// Edit mode is entered only when Activate returns true.
				this.PerformAction(UltraGridAction.EnterEditMode);
			}
		}
		#endregion
	}
}
