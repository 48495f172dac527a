/*
 * Moves name and number pairs between the dialog's grids and CSV or tab-separated files. On
 * export, the code picks a header and column names for each report type, has the grid append rows
 * to a StringBuilder, and writes the file in UTF-8 or Shift_JIS as configured; the batch overload
 * repeats this for each file name and report type in a dictionary. All work runs inside a progress
 * dialog's Worker delegate, which starts when ShowDialog is called. Import checks the file first,
 * then runs two progress dialogs in order: the first parses each record and tags it with an
 * errType code, and the user confirms any listed problems; the second hands the table to the grid.
 * After that the grid is refreshed and the data marked modified. The basic grid fill and the
 * row-activation labels live here too.
 */
namespace Hand.Fendevio.Hotei30 {
	using System;
	using System.IO;
	using System.Data;
	using System.Text;
	using System.Drawing;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using Microsoft.VisualBasic.FileIO;
	using Infragistics.Win;
	using Infragistics.Win.Misc;
	using Infragistics.Win.UltraWinTree;
	using Infragistics.Win.UltraWinGrid;
	using Infragistics.Win.UltraWinEditors;
	using Infragistics.Win.UltraWinDataSource;

	using Hand.Fendevio.Lambda;
	using Hand.Fendevio.Lambda.MyNumberInput;
	using Hand.Fendevio.FendevioCommon2;

	public partial class MyNumberInputDialogHotei2 : FormMyNumberBase {

		/// <summary>
		/// 指定帳票のデータをCSVファイルへ出力する
		/// </summary>
		/// <param name="isCSV_">CSV形式か否か</param>
		/// <param name="fileName_">出力先ファイル名</param>
		/// <param name="csvTyohyo_">出力対象の帳票</param>
		public void OutPutExecute(bool isCSV_, string fileName_, CSVTyohyo csvTyohyo_) {
			// Set inside the worker only after the file is written; it is read after the progress
			// dialog closes to decide whether to show HOTEI047.
			bool _isOutPut = false;
			try {
				using (DialogProgress1 _dialog = new DialogProgress1()) {
					_dialog.Text = "CSVファイルへ出力中";
					_dialog.SetCopySize("");
					_dialog.SetCancelButtonVisible(false);

					// The worker sets DialogResult on both the success and the failure path, since
					// that is what ends the progress dialog.
					_dialog.Worker = delegate (object param0) {
						bool _result = true;

						try {
							// Defaults to "Yes", so a file that does not exist yet is written
							// without a prompt; if showing the overwrite prompt throws, the
							// default also stands.
							string yesno = "Yes";
							_dialog.SetFileName(Path.GetFileName(fileName_));
							if (File.Exists(fileName_)) {
								try {
									yesno = _dialog.MessageShow(messageManagerKobetu, "HOTEI049",
										new string[] { "\"" + Path.GetFileName(fileName_) + "\"", Path.GetDirectoryName(fileName_) });
								}
								catch {/* 無視 */}
							}

							if (yesno == "Yes") {
								StringBuilder csvString = new StringBuilder();
								string[] outPutItem = null;
								// Every listed report type uses the same two grid columns, shimei
								// and Number; only the header text differs, with corporate-number
								// wording for the four payment-type reports.
								switch (csvTyohyo_) {
									case CSVTyohyo.社員情報:
										csvString.Append("氏名,個人番号");
										outPutItem = new string[] { "shimei", "Number" };
										break;
									case CSVTyohyo.退職所得:
										csvString.Append("氏名,個人番号");
										outPutItem = new string[] { "shimei", "Number" };
										break;
									case CSVTyohyo.報酬料金等:
									case CSVTyohyo.不動産:
									case CSVTyohyo.非居住者等:
									case CSVTyohyo.配当等:
										csvString.Append("氏名,法人(個人)番号");
										outPutItem = new string[] { "shimei", "Number" };
										break;
								}

								// Ends the header line before the grid appends its data rows to
								// the same builder by reference.
								csvString.Append(Environment.NewLine);
								MynumberGrid _grid = GetGrid(csvTyohyo_);
								_grid.IsCSV = isCSV_;
								_result = _grid.OutPutExecute(outPutItem, ref csvString, _dialog);
								// Writes only when the grid reports success; the file is
								// overwritten (append false) in UTF-8 when the configured encoding
								// is UTF8 and in Shift_JIS otherwise.
								if (_result && !String.IsNullOrEmpty(csvString.ToString())) {
									using (StreamWriter _stream = new StreamWriter(fileName_, false,
										(ConfigManager.GetInstance().Setting.TextEncoding == (int)TextEncodings.UTF8 ?
										Encoding.UTF8 : Encoding.GetEncoding("Shift_JIS")))) {
										_stream.Write(csvString);
										_isOutPut = true;
									}
								}

								_dialog.SetPosition(100);
							}

							_dialog.DialogResult = DialogResult.OK;
						}
						catch (Exception _err) {
							string code = "HOTEI022";
							LambdaException lambdaExc = new LambdaException("", _err);
							// Maps the result of JudgmentException to a message code: M17 to M20
							// become HOTEI018 to HOTEI021, and anything else keeps HOTEI022.
							switch (lambdaExc.JudgmentException(ExceptionSituation.OutOfMemory)) {
								case "M17":
									code = "HOTEI018";
									break;
								case "M18":
									code = "HOTEI019";
									break;
								case "M19":
									code = "HOTEI020";
									break;
								case "M20":
									code = "HOTEI021";
									break;
							}
							// Detail display is on only for this message and is turned off again,
							// so later messages from the same manager are unaffected.
							this.messageManagerKobetu.IsDetailMessageDisp = true;
							_dialog.MessageShow(messageManagerKobetu, code, new string[] { _err.Message, lambdaExc.GetExceptionDetailString() });
							this.messageManagerKobetu.IsDetailMessageDisp = false;

							_dialog.DialogResult = DialogResult.Cancel;
						}
					};

					_dialog.ShowDialog();
				}

				// Runs after ShowDialog returns, so the completion message appears once the
				// progress dialog is gone.
				if (_isOutPut) {
					this.messageManagerKobetu.IsDetailMessageDisp = true;
					this.messageManagerKobetu.MessageShow("HOTEI047",
						new string[] { Path.GetFileName(fileName_), Path.GetDirectoryName(fileName_) });
					this.messageManagerKobetu.IsDetailMessageDisp = false;
				}
			}
			catch {/* 無視 */}
		}

		/// <summary>
		/// 複数帳票をCSVファイルへ一括出力する
		/// </summary>
		/// <returns></returns>
		public bool OutPutExecute(bool isCSV_, Dictionary<string, CSVTyohyo> dic_, string dir_, bool IsEmptyNumber_) {
			// Keys of the dictionary that were actually written; used for the final message and
			// pruned when a write fails with M20.
			List<string> _outputFiles = new List<string>();
			// Carries the overwrite answer across loop iterations: "AllYes024" persists so later
			// files are overwritten without asking, and "Cancel024" ends the loop and makes the
			// method return false.
			string _result = "";
			try {
				using (DialogProgress1 _dialog = new DialogProgress1()) {
					_dialog.Text = "CSVファイルへ出力中";
					_dialog.SetCopySize("");
					_dialog.SetCancelButtonVisible(false);

					_dialog.Worker = delegate (object param0) {
						int _index = 0;
						try {
							foreach (KeyValuePair<string, CSVTyohyo> _kvp in dic_) {
								// Unless all-yes was chosen, each file starts from "Yes024", so a
								// file that does not exist is written without a prompt.
								if (_result != "AllYes024") {
									_result = "Yes024";
								}

								bool _result1 = true;
								var combineFileName = Path.Combine(dir_, _kvp.Key);
								// Stored in the shared field before writing, so the exception
								// handler knows which file was in progress.
								_errFileName = combineFileName;
								_dialog.SetFileName(_kvp.Key);
								if (File.Exists(combineFileName)) {
									try {
										if (_result != "AllYes024") { // 全てはいを選択して以降は確認のメッセージを出さないようにする。
											_result = _dialog.MessageShow(messageManagerKobetu, "HOTEI049",
												new string[] { "\"" + _kvp.Key + "\"", dir_ });
										}
									}
									catch {/* 無視 */}
								}

								if ((_result == "Yes024") || (_result == "AllYes024")) {
									StringBuilder csvString = new StringBuilder();
									string[] outPutItem = null;
									switch (_kvp.Value) {
										case CSVTyohyo.社員情報:
											csvString.Append("氏名,個人番号");
											outPutItem = new string[] { "shimei", "Number" };
											break;
										case CSVTyohyo.退職所得:
											csvString.Append("氏名,個人番号");
											outPutItem = new string[] { "shimei", "Number" };
											break;
										case CSVTyohyo.報酬料金等:
										case CSVTyohyo.不動産:
										case CSVTyohyo.非居住者等:
										case CSVTyohyo.配当等:
											csvString.Append("氏名,法人(個人)番号");
											outPutItem = new string[] { "shimei", "Number" };
											break;
									}

									csvString.Append(Environment.NewLine);
									MynumberGrid _grid = GetGrid(_kvp.Value);
									_grid.IsCSV = isCSV_;
									// Unlike the single-file overload, this grid call receives
									// IsEmptyNumber_ instead of the progress dialog.
									_result1 = _grid.OutPutExecute(outPutItem, ref csvString, IsEmptyNumber_);
									if (_result1 && !String.IsNullOrEmpty(csvString.ToString())) {
										using (StreamWriter _stream = new StreamWriter(combineFileName, false, 
											(ConfigManager.GetInstance().Setting.TextEncoding == (int)TextEncodings.UTF8 ? 
											Encoding.UTF8 : Encoding.GetEncoding("Shift_JIS")))) {
											_stream.Write(csvString);
											_outputFiles.Add(_kvp.Key);
										}
									}
								}
								else {
									// "No024" skips only this file; any other answer becomes
									// "Cancel024" and stops the remaining files.
									if (_result == "No024") {
										/* 何もしない */
									}
									else {
										_result = "Cancel024";
										break;
									}
								}

								_index++;
								// Progress is index*100/count in integer division; with 3 files it
								// shows 33 then 66, skips the last step, and sets 100 after the
								// loop unless cancelled.
								if (_index != dic_.Count) {
									_dialog.SetPosition((_index * 100) / dic_.Count);
								}
							}

							if (_result != "Cancel024") {
								_dialog.SetPosition(100);
							}

							_dialog.DialogResult = DialogResult.OK;
						}
						catch (Exception _err) {
							string code = "HOTEI022";
							LambdaException lambdaExc = new LambdaException("", _err);
							switch (lambdaExc.JudgmentException(ExceptionSituation.OutOfMemory)) {
								case "M17":
									code = "HOTEI018";
									break;
								case "M18":
									code = "HOTEI019";
									break;
								case "M19":
									code = "HOTEI020";
									break;
								case "M20":
									code = "HOTEI021";
									// Only in this case, a zero-length file left by the failed
									// write is deleted and its name removed from the written list,
									// so it is not reported as output.
									try {
										FileInfo fileInfo = new FileInfo(this._errFileName);
										if (fileInfo.Exists && fileInfo.Length == 0)
											fileInfo.Delete();
										if (_outputFiles.Contains(fileInfo.Name))
											_outputFiles.Remove(fileInfo.Name);
									}
									catch {/* 無視 */}
									break;
							}
							this.messageManagerKobetu.IsDetailMessageDisp = true;
							_dialog.MessageShow(messageManagerKobetu, code, new string[] { _err.Message, lambdaExc.GetExceptionDetailString() });
							this.messageManagerKobetu.IsDetailMessageDisp = false;

							_dialog.DialogResult = DialogResult.Cancel;
						}
					};

					_dialog.ShowDialog();
				}

				// The completion message lists every written file name, joined by ", ", together
				// with the target folder.
				if (_outputFiles.Count > 0) {
					this.messageManagerKobetu.IsDetailMessageDisp = true;
					this.messageManagerKobetu.MessageShow("HOTEI047",
						new string[] { String.Join(", ", _outputFiles.ToArray()), dir_ });
					this.messageManagerKobetu.IsDetailMessageDisp = false;
				}

			}
			catch {/* 無視 */}

			// True unless a cancel answer stopped the loop; an exception during writing still
			// returns true.
			return (_result != "Cancel024");
		}

		/// <summary>
		/// CSVファイルデータをDataTableに格納
		/// </summary>
		/// <param name="table_"></param>
		/// <param name="parser_"></param>
		/// <param name="grid_"></param>
		/// <param name="isKojinOnly_"></param>
		/// <param name="progress_"></param>
		private void SetCSVTable(DataTable table_, TextFieldParser parser_, MynumberGrid grid_, bool isKojinOnly_, DialogProgress1 progress_) {
			// Fills table_ from the parsed records and gives each row an errType in passes
			// reported at progress 25, 50, 75 and 100. Code 0 means no problem, 1 no matching grid
			// name, 3 a name matched more than once in the grid, 2 a duplicate name within the
			// file, 4 or 5 a wrong length, and 6 a non-numeric number.
			try {
				int _index = -1;
				string s = "";
				string t = "";
				while (!parser_.EndOfData) {
					var fields = parser_.ReadFields();
					try {
						_index++;
						// Record 0 is the header and is skipped, so the first data row gets
						// viewIndex 1.
						if (_index == 0) {
							continue;
						}

						// Tabs and line breaks are removed from the name; spaces are kept here and
						// stripped only in adjust_shimei.
						s = "";
						s = fields[0].ToString();
						s = s.Replace("\t", "");
						s = s.Replace("\r", "").Replace("\n", "");

						// A record with one field leaves t empty because it is reset before the
						// read; that empty number later fails the length check with code 4 or 5.
						try {
							t = "";
							t = fields[1].ToString();
							t = t.Replace("\t", "");
							t = t.Replace("\r", "").Replace("\n", "");
							// Both half-width and full-width (U+3000) spaces are stripped from the
							// number.
							t = t.Replace(" ", "").Replace("　", "");
						}
						catch {/* ※ 未入力も許可※ */}

						var row = table_.NewRow();
						row.BeginEdit();
						row["viewIndex"] = _index;
						row["shimei"] = s;
						row["myNumber"] = t;
						// Matching and duplicate detection use this space-free name, so "山田 太郎"
						// and "山田太郎" count as the same person.
						row["adjust_shimei"] = s.Replace(" ", "").Replace("　", "");
						row["errType"] = "0";
						row.EndEdit();
						table_.Rows.Add(row);
					}
					catch {/* 無視 */}
				}

				progress_.SetPosition(25);

				bool isOK = false;
				// Each row scans all grid rows: the first name match sets isOK, a second match
				// sets code 3 and stops, and no match sets code 1.
				for (int i = 0; i < table_.Rows.Count; i++) {
					isOK = false;
					s = table_.Rows[i]["adjust_shimei"].ToString();
					for (int j = 0; j < grid_.Uds.Rows.Count; j++) {
						if (s == grid_.Rows[j].GetCellValue("shimei").ToString().Replace(" ", "").Replace("　", "")) {
							if (isOK) {
								table_.Rows[i]["errType"] = "3";
								break;
							}
							isOK = true;
						}
					}
					if (!isOK) {
						table_.Rows[i]["errType"] = "1";
					}
				}

				progress_.SetPosition(50);

				// 重複チェック
				var _sortDataRow = table_.Select("", "adjust_shimei");
				// Sorting by adjusted name puts equal names next to each other; a row equal to its
				// predecessor or successor gets code 2 unless it already has code 1. With names A,
				// B, B, C, both B rows become 2, overwriting any code 3.
				for (int i = 0; i < _sortDataRow.Length; i++) {
					if ((i - 1) >= 0) {
						if ((_sortDataRow[i]["adjust_shimei"].ToString() == _sortDataRow[i - 1]["adjust_shimei"].ToString()) && _sortDataRow[i]["errType"].ToString() != "1") {
							_sortDataRow[i]["errType"] = "2";
						}
					}
					if ((i + 1) < _sortDataRow.Length) {
						if ((_sortDataRow[i]["adjust_shimei"].ToString() == _sortDataRow[i + 1]["adjust_shimei"].ToString()) && _sortDataRow[i]["errType"].ToString() != "1") {
							_sortDataRow[i]["errType"] = "2";
						}
					}
				}

				//*********************************
				// 個人番号/法人番号の検査
				//*********************************
				progress_.SetPosition(75);
				// Only rows still at code 0 get the number checks, and the first failure wins:
				// length first, then digits.
				for (int i = 0; i < table_.Rows.Count; i++) {
					string t_ = table_.Rows[i]["myNumber"].ToString();
					// For 社員情報 and 退職所得 the number must be exactly 12 characters, so an empty or
					// 13-digit value gets code 4; other reports accept 12 or 13 and use code 5.
					if (table_.Rows[i]["errType"].ToString() == "0") {
						// 桁数チェック
						if (isKojinOnly_) {
							// 個人番号
							if (t_.Length != 12) {
								table_.Rows[i]["errType"] = "4";
								continue; // for
							}
						}
						else {
							// 個人(法人)番号
							if (t_.Length != 12 && t_.Length != 13) {
								table_.Rows[i]["errType"] = "5";
								continue; // for
							}
						}

						// 数値チェック
						if (!MynumberGrid.IsNumeric(t_)) {
							// A value of the right length that contains a letter passes the length
							// check but gets code 6 here.
							table_.Rows[i]["errType"] = "6";
						}
					}
				}

				progress_.SetPosition(100);
			}
			catch {
				throw;
			}
		}

		/// <summary>
		/// AdjustErrMsg
		/// </summary>
		/// <param name="rows_"></param>
		/// <param name="msg_"></param>
		/// <returns></returns>
		private string AdjustErrMsg(DataRow[] rows_, string msg_) {
			// Appends one "氏名：" line for each distinct raw name to msg_, in the order of rows_, so
			// a person listed twice appears once; on an exception the text built so far is
			// returned.
			string _result = msg_;
			try {
				List<string> _adjusted = new List<string>();
				for (int i = 0; i < rows_.Length; i++) {
					string _shimei = rows_[i]["shimei"].ToString();
					if (!_adjusted.Contains(_shimei)) {
						_result += "氏名：" + _shimei + Environment.NewLine;
						_adjusted.Add(_shimei);
					}
				}
			} catch {
			}
			return _result;
		}

		/// <summary>
		/// GetErrMsg
		/// </summary>
		/// <param name="table_"></param>
		/// <returns></returns>
		private string GetErrMsg(DataTable table_) {
			// Builds one section per error code in the order 1 to 6, each with a heading, an
			// explanation and names sorted by viewIndex. Returns an empty string when no row has a
			// nonzero code, which InPutExecute reads as nothing to confirm.
			string _result = "";

			var rows = table_.Select("errType = '1'", "viewIndex");
			if (rows.Length > 0) {
				_result += "【読込対象者の不在】" + Environment.NewLine +
					"\u3000\u3000魔法陣に登録されていない者のマイナンバーデータが入力されています。" + Environment.NewLine;
				_result = AdjustErrMsg(rows, _result);
			}

			rows = table_.Select("errType = '2'", "viewIndex");
			if (rows.Length > 0) {
				// A blank separator line is added only after an earlier section, so the text never
				// starts with an empty line.
				if (_result != "") { _result += Environment.NewLine; }
				_result += "【CSVファイル内のレコード重複】" + Environment.NewLine +
					"\u3000\u3000CSVファイルにおいて、同一の者（氏名が同じ者）に対し複数の番号が登録されています。" + Environment.NewLine;
				_result = AdjustErrMsg(rows, _result);
			}

			rows = table_.Select("errType = '3'", "viewIndex");
			if (rows.Length > 0) {
				if (_result != "") { _result += Environment.NewLine; }
				_result += "【魔法陣内のレコード重複】" + Environment.NewLine +
					"\u3000\u3000魔法陣データに、同一の者（氏名が同じ者）が複数登録されています。" + Environment.NewLine;
				_result = AdjustErrMsg(rows, _result);
			}

			//
			// 個人番号/法人番号の形式チェック
			//
			// ４）	番号未入力または桁数誤りのチェック
			rows = table_.Select("errType = '4'", "viewIndex");
			if (rows.Length > 0) {
				if (_result != "") { _result += Environment.NewLine; }
				_result += "【番号エラー（未入力や桁数不正）】" + Environment.NewLine +
					"\u3000\u3000個人番号欄が未入力か、12桁以外の数値が入力されています。" + Environment.NewLine;
				_result = AdjustErrMsg(rows, _result);
			}

			// ５）	個人(法人)番号未入力または桁数誤りのチェック
			rows = table_.Select("errType = '5'", "viewIndex");
			if (rows.Length > 0) {
				if (_result != "") { _result += Environment.NewLine; }
				_result += "【番号エラー（未入力や桁数不正）】" + Environment.NewLine +
					"\u3000\u3000個人（法人）番号欄が未入力か、12桁又は13桁以外の数値が入力されています。" + Environment.NewLine;
				_result = AdjustErrMsg(rows, _result);
			}

			// ６）	個人(法人)番号の数値型チェック(型変換NG)
			rows = table_.Select("errType = '6'", "viewIndex");
			if (rows.Length > 0) {
				if (_result != "") { _result += Environment.NewLine; }
				_result += "【データ型変換エラー】" + Environment.NewLine +
					"\u3000\u3000個人（法人）番号に、文字が入力されています。" + Environment.NewLine;
				_result = AdjustErrMsg(rows, _result);
			}

			return _result;
		}

		/// <summary>
		/// CSVファイルから読み込む
		/// </summary>
		public void InPutExecute(bool isCSV_, string fileName_, CSVTyohyo csvTyohyo_) {
			// Set inside the workers; it stays null if the file cannot be opened or the first
			// worker fails before GetGrid, and then the final refresh is skipped.
			MynumberGrid _grid = null;
			bool _isInPut = false;
			FileSystemError error;

			// Three checks run before any reading: the folder is mounted and known, the file
			// exists, and it is not empty; each failure shows a message and returns.
			error = FSManager.FolderCheck(Path.GetDirectoryName(fileName_));
			if ((error & (FileSystemError.UnMounted | FileSystemError.Unknown)) != 0) {
				this.messageManagerKobetu.MessageShow("HOTEI039", new string[] { fileName_, FSManager.GetFileSystemErrorString(error) });
				return;
			}
			if (!File.Exists(fileName_)) {
				this.messageManagerKobetu.MessageShow("HOTEI039", new string[] { fileName_, "ファイルが存在しません" });
				return;
			}
			FileInfo fileInfo = new FileInfo(fileName_);
			if (fileInfo.Length <= 0) {
				this.messageManagerKobetu.MessageShow("HOTEI040", new string[] { fileName_, "ファイルが空（から）です。ファイルの内容を確認してください。" });
				return;
			}

			try {
				// FileShare.ReadWrite lets the file be read while another process has it open for
				// writing; the finally below closes the stream after both dialogs.
				FileStream _inputFileStream = new FileStream(
					fileName_, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

				DataTable _csvTable = new DataTable();
				_csvTable.Columns.Add("viewIndex", typeof(Int32));
				_csvTable.Columns.Add("shimei", typeof(string));
				_csvTable.Columns.Add("myNumber", typeof(string));
				_csvTable.Columns.Add("adjust_shimei", typeof(string));
				_csvTable.Columns.Add("errType", typeof(Int32));

				try {
					using (DialogProgress1 _dialog = new DialogProgress1()) {
						_dialog.Text = "CSVファイルの検査中";
						_dialog.SetFileName(Path.GetFileName(fileName_));
						_dialog.SetCopySize("");
						_dialog.SetCancelButtonVisible(true);

						// First pass: parse and classify only; grid data is not changed here, so
						// cancelling leaves the grid as it was.
						_dialog.Worker = delegate (object param0) {
							try {
								TextFieldParser tfp = new TextFieldParser(
									_inputFileStream,
									(ConfigManager.GetInstance().Setting.TextEncoding == (int)TextEncodings.UTF8 ?
									Encoding.UTF8 : Encoding.GetEncoding("Shift_JIS")));
								tfp.TextFieldType = FieldType.Delimited;
								tfp.TrimWhiteSpace = false;
								// Comma for CSV, tab otherwise; TrimWhiteSpace is off, so
								// SetCSVTable does its own stripping.
								tfp.SetDelimiters(isCSV_ ? "," : "\t");// tsv

								_grid = GetGrid(csvTyohyo_);
								_grid.IsCSV = isCSV_;

								// The 12-digit-only check applies to 社員情報 and 退職所得.
								SetCSVTable(_csvTable, tfp, _grid, csvTyohyo_ == CSVTyohyo.社員情報 || csvTyohyo_ == CSVTyohyo.退職所得, _dialog);
								_dialog.DialogResult = DialogResult.OK;
							}
							catch (Exception _err1) {
								// If showing the message through the progress dialog throws, the
								// message is shown directly and the dialog is closed.
								try {
									_dialog.DialogResult = DialogResult.Cancel;
									_dialog.MessageShow(messageManagerKobetu, "HOTEI041", new string[] { "Err1: ", _err1.Message });
								}
								catch {
									messageManagerKobetu.MessageShow("HOTEI041", new string[] { "Err1: ", _err1.Message });
									_dialog.Close();
								}
							}

							return;
						};

						// Any result other than OK returns before the load pass, which also skips
						// the grid refresh at the end.
						if (_dialog.ShowDialog() == DialogResult.OK) {
							string errMsg = GetErrMsg(_csvTable);
							if (errMsg != "") {
								this.messageManagerKobetu.IsDetailMessageDisp = true;
								// When errors exist, the user sees the list and must answer "Yes"
								// to load anyway.
								string answer = this.messageManagerKobetu.MessageShow("HOTEI050", new string[] { errMsg });
								this.messageManagerKobetu.IsDetailMessageDisp = false;
								if (answer != "Yes") {
									return;
								}
							}
						}
						else {
							return;
						}
					}

					// Second pass: the grid applies the classified table; _isInPut is set whenever
					// the call returns without an exception, and its bool result only decides the
					// 100 percent position.
					using (DialogProgress1 _dialog = new DialogProgress1()) {
						_dialog.Text = "CSVファイルの読込中";
						_dialog.SetFileName(Path.GetFileName(fileName_));
						_dialog.SetCopySize("");
						_dialog.SetCancelButtonVisible(true);

						_dialog.Worker = delegate (object param0) {
							try {
								_grid = GetGrid(csvTyohyo_);
								_grid.IsCSV = isCSV_;
								if (_grid.InPutExecute(_csvTable, _dialog, _csvTable.Rows.Count, csvTyohyo_.ToString(), fileName_)) {
									_dialog.SetPosition(100);
								}

								_dialog.DialogResult = DialogResult.OK;
								_isInPut = true;
							}
							catch (Exception _err1) {
								try {
									_dialog.DialogResult = DialogResult.Cancel;
									_dialog.MessageShow(messageManagerKobetu, "HOTEI041", new string[] { "Err1: ", _err1.Message });
								}
								catch {
									messageManagerKobetu.MessageShow("HOTEI041", new string[] { "Err1: ", _err1.Message });
									_dialog.Close();
								}
							}

							return;
						};
						_dialog.ShowDialog();
					}
				}
				catch (Exception _err2) {
					messageManagerKobetu.MessageShow("HOTEI041", new string[] { "Err2: ", _err2.Message });
				}
				finally {
					// Closes the stream even when a return inside the try leaves the method.
					_inputFileStream.Close();
				}
			}
			catch (Exception _err3) {
				messageManagerKobetu.MessageShow("HOTEI041", new string[] { "Err3: ", _err3.Message });
			}

			if (_grid == null) {
				return;
			}

			// Reached only when neither pass returned early; runs even if loading threw, as long
			// as a grid was obtained.
			_grid.RefreshKubunBikou();

			this.SetIsCorrected(_grid);

			_grid.Refresh();

			// Marks the data modified and shows HOTEI048 only after a load that did not throw.
			if (_isInPut) {
				D.CipherD.Modified = true;
				this.messageManagerKobetu.IsDetailMessageDisp = true;
				this.messageManagerKobetu.MessageShow("HOTEI048",
					new string[] { Path.GetFileName(fileName_), Path.GetDirectoryName(fileName_) });
				this.messageManagerKobetu.IsDetailMessageDisp = false;
			}
		}

		/// <summary>
		/// マイナンバー基本のグリッド初期化
		/// </summary>
		private void KihonInit() {
			// Rebuilds the basic grid: rows are cleared, then one row is added only when
			// X_TYOSYUGIMUSYANM is non-empty, filled from field keys and from NUMBER1 rows whose
			// mynumber_id matches.
			this.mynumberGrid3.SuspendLayout();
			try {
				// 初期設定前に必ずグリッドの表示を初期化
				this.mynumberGrid3.Uds.Rows.Clear();

				if (this.D["X_TYOSYUGIMUSYANM"].S != "") {
					#region マイナンバー基本

					UltraDataRow _row = this.mynumberGrid3.Uds.Rows.Add();
					DataRow _nRow = null;
					// The number row is looked up only when the NUMBER1 table flag is on and
					// KKIHON_T_3_1_1 is non-empty; otherwise SetGridSub gets null.
					string rowFilter = "mynumber_id = '" + this.D["KKIHON_T_3_1_1"].S + "'";
					if (this.IsNUMBER1Table && this.D["KKIHON_T_3_1_1"].S != "" &&
						this.D.CipherD.T.Tables["NUMBER1"].Select(rowFilter, "").Length > 0) {
						_nRow = this.D.CipherD.T.Tables["NUMBER1"].Select(rowFilter, "")[0];
					}
					SetGridSub(_row, _nRow, this.D["KKIHON_T_3_1_1"].S);
					_row["No"] = this.D["X_Number"].S;
					_row["shimei"] = this.D["X_TYOSYUGIMUSYANM"].S;
					_row["mynumFno"] = "KKIHON_T_3_1_1"; // マイナンバー基本はフィールド、なので5桁のFnoはセットしない(見つけられない)
					_row["teiseiKey"] = this.D["KKIHON_T_3_1_3"].S;
					_row["teiseiSrcKey"] = this.D["KKIHON_T_3_1_5"].S;
					_row["teiseiNumber"] = "";
					// teiseiNumber stays empty unless a NUMBER1 row has a mynumber_id equal to
					// KKIHON_T_3_1_3.
					if (this.IsNUMBER1Table && this.D["KKIHON_T_3_1_3"].S != "") {
						var teiseiRow = this.D.CipherD.T.Tables["NUMBER1"].Select(string.Format("mynumber_id = '{0}'", this.D["KKIHON_T_3_1_3"].S));
						if (teiseiRow.Length > 0) {
							_row["teiseiNumber"] = teiseiRow[0]["mynumber"];
						}
					}
					#endregion
				}

				// The name column gets a light-gray background and black text even when no row was
				// added.
				this.mynumberGrid3.DisplayLayout.Bands[0].Columns["shimei"].CellAppearance.BackColor = Color.LightGray;
				this.mynumberGrid3.DisplayLayout.Bands[0].Columns["shimei"].CellAppearance.ForeColor = Color.Black;
			}
			catch {/* 無視 */}

			// These run outside the try, so the grid is set up and its layout resumed even if
			// filling the row threw.
			this.mynumberGrid3.SetKubun();

			this.SetIsCorrected(this.mynumberGrid3);

			this.mynumberGrid3.ResumeLayout();
		}

		/// <summary>
		/// mynumberGrid3_AfterRowActivate
		/// </summary>
		private void mynumberGrid3_AfterRowActivate(object sender, System.EventArgs e) {
			// The labels are reset to Colon first, so they show no value when no row is active or
			// an exception occurs.
			this.labelNo.Text = Colon;
			this.labelMei.Text = Colon;
			try {
				if (this.mynumberGrid3.ActiveRow != null) {
					this.labelNo.Text = Colon + this.D["X_Number"].S;
					this.labelMei.Text = Colon + this.D["X_TYOSYUGIMUSYANM"].S;
					// The button is enabled only when teiseiSrcKey is non-empty and equal to the
					// row's Key.
					this.buttonInvalidKKIHON.Enabled = ((string)this.mynumberGrid3.ActiveRow.Cells["teiseiSrcKey"].Value != "")
						&& ((string)this.mynumberGrid3.ActiveRow.Cells["Key"].Value == (string)this.mynumberGrid3.ActiveRow.Cells["teiseiSrcKey"].Value);
				}
			} catch {
			}
			// Control enabling is refreshed on every activation, including the failure path.
			this.EnableControl();
		}
	}
}
