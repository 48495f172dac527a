/*
 * Builds print jobs for the KOBETU-based form by creating one DrawGENHYO_TEISEI per selected
 * index. SetViewIndex resolves the rows: it looks the index up in KSYAIN1, and if a row is found
 * it uses that row's C1 as the VIEWIDX for KOBETU7 and KOBETU6. The KOBETU7 rows become the draw's
 * only data slot, and C1051 of the first KOBETU6 row sets TeiseiFlg. While printing, the callbacks
 * registered in the constructor adjust the void marker, year and era, tick marks, era of birth,
 * which address field of each pair prints, the font of the multi-line summary, the zero judgement,
 * red colouring, and my-number lookup and masking.
 */
using System;
using System.Text;
using Hand.Fendevio.Lambda.Print;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Controls;

namespace Hand.Fendevio.Hotei30 {
	/// <summary>
	/// 給与所得の源泉徴収票or同合計表
	/// </summary>
	internal class PrintGNEHYO_TEISEI : PrintClass {
		public PrintGNEHYO_TEISEI(string id_, DataManager dm_)
			: base(id_, dm_) {
		}

		/// <summary>
		/// 選択している印刷オブジェクトからそれぞれの印刷セット(DrawClass)を作る
		/// </summary>
		/// <param name="item_">選択した印刷オブジェクトのインデックス </param>
		public override void SetSelectedItems(int item_) {
			//印刷ドローを作成
			DrawGENHYO_TEISEI drawClass = new DrawGENHYO_TEISEI(base.ID, "HoteiPrn30.dll", base.DataManager);
			//印刷ドローに印刷オブジェクトのインデックスを設定
			drawClass.ViewIndex = item_;
			//印刷ドローを登録
			drawClasses.Add(drawClass);
		}

		/*************************************************************************/
		private class DrawGENHYO_TEISEI : DrawClass {
			/// <summary>
			/// Written only by SetViewIndex and read by JyokenPrint. It stays false when KOBETU6
			/// has no matching row.
			/// </summary>
			private bool TeiseiFlg = false;

			/// <summary>
			/// この書類を印刷するか、プレビューするかを取得、設定する
			/// </summary>
			public override System.Drawing.Printing.PrintAction PrintAction {
				set {
					this.printAction = value;
					// The log name is fixed and does not depend on DocumentName.
					DocumentNameForLog = "給与所得の源泉徴収票";
				}
				get {
					return this.printAction;
				}
			}
			/// <summary>
			/// この印刷クラスの印刷対象インデックスを設定する
			/// </summary>
			public int ViewIndex {
				set {
					SetViewIndex(value);
				}
			}
			/// <summary>
			/// コンストラク
			/// </summary>
			/// <param name="id_">印刷ID</param>
			/// <param name="printdll_">印刷ロジックを含んだDLL</param>
			/// <param name="dm_">データマネージャ</param>
			public DrawGENHYO_TEISEI(string id_, string printdll_, DataManager dm_)
				: base(id_, printdll_, dm_) {
				// Both handlers run in subscription order on the same ref outrec_. JyokenGuid
				// therefore sees what JyokenPrint changed, and it still runs after JyokenPrint
				// returns early.
				this.onJudgeJyoken += new judgeJyoken(JyokenPrint);
				this.onJudgeJyoken += new judgeJyoken(ShiharaiTyosyoDrawClass.JyokenGuid);
				this.onJyokenZero += new JyokenZero(Zero);
				this.onInjiColor += new InjiColor(Inji);
				this.onGetMynumber += new InvokeGetMynumber(GetMynumber);
			}

			/// <summary>
			/// 対象のデータセットのインデックスを指定する
			/// </summary>
			/// <param name="value_"></param>
			public void SetViewIndex(int value_) {
				//対象のデータセットを指定
				System.Data.DataRow[] dataRow = null;
				// Any row in KSYAIN1 limits the draw to a single page.
				if (base.DataManager != null && base.DataManager.T.Tables["KSYAIN1"].Rows.Count > 0) {
					//おそらく同時印刷の対象データがすでにセットされているから、ページ数の指定をする
					base.MaxPageNo = 1;
				}

				// Example: value 5 finds a KSYAIN1 row whose C1 is 12, so KOBETU7 and KOBETU6 are
				// selected with VIEWIDX = 12. With no KSYAIN1 match, 5 is used directly. Only the
				// first match's C1 is used.
				dataRow = base.DataManager.T.Tables["KSYAIN1"].Select("VIEWIDX = " + value_.ToString(), "VIEWIDX");
				// There is only one slot, which is why JyokenPrint reads slot 0 and why Zero can
				// only index it when 要素１ is "1".
				base.DataRows = new System.Data.DataRow[1][];
				if (dataRow.Length == 0) {
					base.DataRows[0] = base.DataManager.T.Tables["KOBETU7"].Select("VIEWIDX = " + value_.ToString(), "VIEWIDX");
					dataRow = base.DataManager.T.Tables["KOBETU6"].Select("VIEWIDX = " + value_.ToString(), "VIEWIDX");
				} else {
					base.DataRows[0] = base.DataManager.T.Tables["KOBETU7"].Select("VIEWIDX = " + dataRow[0]["C1"].ToString(), "VIEWIDX");
					dataRow = base.DataManager.T.Tables["KOBETU6"].Select("VIEWIDX = " + dataRow[0]["C1"].ToString(), "VIEWIDX");
				}
				if (dataRow.Length > 0) {
					// C1051 is unboxed as byte, so the column must hold a byte value. A value of 1
					// or 3 sets the flag.
					if (((byte)dataRow[0]["C1051"] == 1 || (byte)dataRow[0]["C1051"] == 3)) {
						TeiseiFlg = true;
					} else {
						TeiseiFlg = false;
					}
				}
			}

			/// <summary>
			/// 条件項目部分を判定する
			/// </summary>
			/// <param name="outrec_">エディターデータ備忘録</param>
			/// <param name="dm_">データマネージャ</param>
			/// <param name="recno_">印刷対象データのインデックス</param>
			private void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_) {
				// Always 0, the only row slot that SetViewIndex creates.
				int j = 0;

				switch (outrec_.FieldName.ToString()) {
					case "KKIHON_T_1_1_7": outrec_.IsPrint = TeiseiFlg; outrec_.Text[0] = TeiseiFlg ? "無　効" : string.Empty; if (TeiseiFlg) { outrec_.Color = System.Drawing.Color.Red; } break;
					case "X_NENBUN":
						// Same year mapping as the ASSENN form: 31 depends on PRINT28, and above
						// 31 the value has 30 subtracted.
						if (dm_["X_NENBUN"].I <= 30)
							outrec_.Text[0] = dm_["X_NENBUN"].S;
						else if (dm_["X_NENBUN"].I == 31)
							outrec_.Text[0] = dm_[HoteiUtility.PRINT28].I == 0 ? dm_["X_NENBUN"].S : (dm_["X_NENBUN"].I - 30).ToString();
						else
							outrec_.Text[0] = (dm_["X_NENBUN"].I - 30).ToString();
						break;
					case "PRINT_WAREKI":
						// Keep these thresholds in step with X_NENBUN so the era matches the
						// printed year.
						if (dm_["X_NENBUN"].I <= 30)
							outrec_.Text[0] = "平成";
						else if (dm_["X_NENBUN"].I == 31)
							outrec_.Text[0] = dm_[HoteiUtility.PRINT28].I == 0 ? "平成" : "令和";
						else
							outrec_.Text[0] = "令和";
						break;
				}
				// The remaining rules apply only to KOBETU fields and are keyed by 要素３.
				if (outrec_.FieldName.タグ名 == "KOBETU") {
					switch (outrec_.FieldName.要素３) {
						case "1211":
						case "1212":
						case "1213":
						case "1214":
						case "1215":
						case "1235":
						case "1236":
						case "1237":
						case "1238":
						case "1239":
						case "1240":
						case "1241":
						case "1242":
						case "1243":
						case "1244":
						case "1245":
						case "1246":
						case "1247":
						case "1345":
						case "1349":
						case "1353":
						case "1357":
						case "1361":
						case "1365":
						case "1369":
						case "1373":
						case "1377":
							// A "○" becomes "＊" when GaitouUmu is non-zero. Any other text is left
							// as is.
							if (outrec_.Text[0] == "○") {
								outrec_.Text[0] = ConfigManager.GetInstance().Setting.HoteiSetting.PrintOption.GaitouUmu == 0 ? "○" : "＊";
							} break;
						//元号
						case "1252":
							// The era character is replaced by the tick mark, and only the field
							// whose 個別判定要素 names the matching era prints. For example, "昭" shows
							// only the 昭和 field. Any other character, such as "令", hides the
							// field.
							switch (outrec_.Text[0]) {
								case "明": outrec_.Text[0] = ConfigManager.GetInstance().Setting.HoteiSetting.PrintOption.GaitouUmu == 0 ? "○" : "＊"; outrec_.IsPrint = outrec_.Jyoken.個別判定要素 == "明治"; break;
								case "大": outrec_.Text[0] = ConfigManager.GetInstance().Setting.HoteiSetting.PrintOption.GaitouUmu == 0 ? "○" : "＊"; outrec_.IsPrint = outrec_.Jyoken.個別判定要素 == "大正"; break;
								case "昭": outrec_.Text[0] = ConfigManager.GetInstance().Setting.HoteiSetting.PrintOption.GaitouUmu == 0 ? "○" : "＊"; outrec_.IsPrint = outrec_.Jyoken.個別判定要素 == "昭和"; break;
								case "平": outrec_.Text[0] = ConfigManager.GetInstance().Setting.HoteiSetting.PrintOption.GaitouUmu == 0 ? "○" : "＊"; outrec_.IsPrint = outrec_.Jyoken.個別判定要素 == "平成"; break;
								default: outrec_.IsPrint = false; break;
							}
							break;
						//住所又所在地
						case "1379":
						case "1380":
						case "1428":

							//検認チェック
							if (dm_[HoteiUtility.PRINT12].I == 2 || dm_["X_CloudID"].I == 9 || ((dm_["X_CloudID"].I == 0) && !dm_.CipherD.IsDataAlive) || ((dm_["X_CloudID"].I == 1) && !(dm_.LinkD.IsLogin))) {
								outrec_.IsPrint = false;
								return;
							}

							//個人別 1379と1380は条件つき印刷のためどちらか一方を印刷する。1428は1380を印刷する場合要印刷になるので本条件では常に要印刷・空白になる
							if (outrec_.Jyoken.個別判定要素.IndexOf("3行以下") != -1) {
								outrec_.IsPrint = (string)base.DataRows[j][recno_]["C1385"] == "";
								return;
							}
							outrec_.IsPrint = (string)base.DataRows[j][recno_]["C1385"] != "";
							return;

						//異動動前所在地
						case "1381":
						case "1382":
						case "1429":
							//検認チェック
							if (dm_[HoteiUtility.PRINT12].I == 2 || dm_["X_CloudID"].I == 9 || ((dm_["X_CloudID"].I == 0) && !dm_.CipherD.IsDataAlive) || ((dm_["X_CloudID"].I == 1) && !(dm_.LinkD.IsLogin))) {
								outrec_.IsPrint = false;
								return;
							}
							//個人別 1381と1382は条件つき印刷のためどちらか一方を印刷する。1429は1382を印刷する場合要印刷になるので本条件では常に要印刷・空白になる
							//個人別 1381と1382は条件つき印刷のためどちらか一方を印刷する。1429は1382を印刷する場合要印刷になるので本条件では常に要印刷・空白になる
							if (outrec_.Jyoken.個別判定要素.IndexOf("3行以下") != -1) {
								outrec_.IsPrint = (string)base.DataRows[j][recno_]["C1385"] == "";
								return;
							}
							outrec_.IsPrint = (string)base.DataRows[j][recno_]["C1385"] != "";
							return;
						//異動年月日
						case "1383":
						case "1384":
						case "1430":
							//検認チェック
							if (dm_[HoteiUtility.PRINT12].I == 2 || dm_["X_CloudID"].I == 9 || ((dm_["X_CloudID"].I == 0) && !dm_.CipherD.IsDataAlive) || ((dm_["X_CloudID"].I == 1) && !(dm_.LinkD.IsLogin))) {
								outrec_.IsPrint = false;
								return;
							}
							//個人別 1383と1384は条件つき印刷のためどちらか一方を印刷する。1430は1384を印刷する場合要印刷になるので本条件では常に要印刷・空白になる
							//個人別 1383と1384は条件つき印刷のためどちらか一方を印刷する。1430は1384を印刷する場合要印刷になるので本条件では常に要印刷・空白になる
							if (outrec_.Jyoken.個別判定要素.IndexOf("3行以下") != -1) {
								outrec_.IsPrint = (string)base.DataRows[j][recno_]["C1385"] == "";
								return;
							}
							outrec_.IsPrint = (string)base.DataRows[j][recno_]["C1385"] != "";
							return;

						//住所又所在地
						case "1385":
						case "1386":
						case "1431":
							//検認チェック
							if (dm_[HoteiUtility.PRINT12].I == 2 || dm_["X_CloudID"].I == 9 || ((dm_["X_CloudID"].I == 0) && !dm_.CipherD.IsDataAlive) || ((dm_["X_CloudID"].I == 1) && !(dm_.LinkD.IsLogin))) {
								outrec_.IsPrint = false;
								return;
							}
							//個人別 1385と1386は条件つき印刷のためどちらか一方を印刷する。1431は1386を印刷する場合要印刷になる
							//個人別 1385と1386は条件つき印刷のためどちらか一方を印刷する。1431は1386を印刷する場合要印刷になる
							break;
						//異動動前所在地
						case "1387":
						case "1388":
						case "1432":
							//検認チェック
							if (dm_[HoteiUtility.PRINT12].I == 2 || dm_["X_CloudID"].I == 9 || ((dm_["X_CloudID"].I == 0) && !dm_.CipherD.IsDataAlive) || ((dm_["X_CloudID"].I == 1) && !(dm_.LinkD.IsLogin))) {
								outrec_.IsPrint = false;
								return;
							}
							//個人別 1387と1388は条件つき印刷のためどちらか一方を印刷する。1432は1388を印刷する場合要印刷になる
							//個人別 1387と1388は条件つき印刷のためどちらか一方を印刷する。1432は1388を印刷する場合要印刷になる
							break;
						//異動年月日
						case "1389":
						case "1390":
						case "1433":
							//検認チェック
							if (dm_[HoteiUtility.PRINT12].I == 2 || dm_["X_CloudID"].I == 9 || ((dm_["X_CloudID"].I == 0) && !dm_.CipherD.IsDataAlive) || ((dm_["X_CloudID"].I == 1) && !(dm_.LinkD.IsLogin))) {
								outrec_.IsPrint = false;
								return;
							}
							//個人別 1389と1390は条件つき印刷のためどちらか一方を印刷する。1433は1390を印刷する場合要印刷になる
							//個人別 1389と1390は条件つき印刷のためどちらか一方を印刷する。1433は1390を印刷する場合要印刷になる
							break;
						case "1258":
							float fontsize = 2.9f;
							int linecount = 0;
							System.Text.StringBuilder sb = new System.Text.StringBuilder();
							// Non-empty columns are joined one per line. Width counts half-width
							// characters as 1 and others as 2. Any line over 80, or five or more
							// lines, switches the font to 2.5. For example, three lines of 40
							// full-width characters each count exactly 80, so the font stays at
							// 2.9.
							foreach (string s in new string[] { "C1258", "C1259", "C1260", "C1261", "C1325", "C1326" }) {
								string buf = (string)base.DataRows[j][recno_][s];
								if (!buf.Equals(string.Empty)) {
									int charcnt = 0;
									foreach (char c in buf) {
										charcnt += (Row.IsHalfWidth(c.ToString()) ? 1 : 2);
									}
									if (charcnt > 80) {
										fontsize = 2.5f;
									}
									sb.AppendLine(buf);
									linecount++;
								}
							}
							//6行表示できるから、5行を超えたらフォントを小さくしてみる
							if (linecount > 4) {
								fontsize = 2.5f;
							}
							// Exact float comparison works because fontsize is only ever assigned
							// the literals 2.9f or 2.5f. The larger font is shifted down by 0.5.
							if (fontsize == 2.9f) {
								outrec_.Range = new System.Drawing.RectangleF(outrec_.Range.X, outrec_.Range.Y + 0.5f, outrec_.Range.Width, outrec_.Range.Height);
							}
							// Drops the trailing line break that AppendLine added. Math.Max gives
							// an empty string when no column had text.
							outrec_.Text[0] = sb.ToString(0, Math.Max(0, sb.Length - Environment.NewLine.Length));
							outrec_.Font = new  System.Drawing.Font(outrec_.Font.FontFamily, fontsize, outrec_.Font.Style, outrec_.Font.Unit, outrec_.Font.GdiCharSet, outrec_.Font.GdiVerticalFont);
							break;
						//法定調書合計表での令和表記の制御(なぜかEditCheckCodeが働いていなかったから、ここで入れる
						case "1253":
							// The 平 field prints unless C1252 is "令". The 令 field prints only when
							// C1252 is "令", and its text gets the prefix "令 ". Other 個別判定要素 values
							// leave the field untouched.
							if (outrec_.Jyoken.個別判定要素 == "平") {
								//令和用の紐づけデータに表示まち文字が入っていたら印字
								outrec_.IsPrint = ((string)base.DataRows[j][recno_]["C1252"]) != "令";
							} else if (outrec_.Jyoken.個別判定要素 == "令") {
								outrec_.IsPrint = ((string)base.DataRows[j][recno_]["C1252"]) == "令";
								outrec_.Text[0] = ((string)base.DataRows[j][recno_]["C1252"]) + " " + outrec_.Text[0];
							}
							break;
					}
				}
			}

			private bool Zero(Hand.Fendevio.Lambda.Print.FieldNameClass fieldname_, Hand.Fendevio.Lambda.DataManager dm_, int recno_) {
				int index;
				// 要素１ is 1-based, so "1" selects slot 0. Both 要素１ and 要素３ must be numeric, or
				// int.Parse throws FormatException.
				index = int.Parse(fieldname_.要素１) - 1;
				int o;
				o = int.Parse(fieldname_.要素３);
				switch (fieldname_.要素３) {
					//16歳未満扶養親族数
					case "1207":
						//特定扶養親族の数、その他の扶養親族の数
						if (((string)base.DataRows[index][recno_]["C1302"]) == "甲欄") {
							// True only on 甲欄 rows with 0 < C1206 ≤ 20,000,000. For example,
							// 5,000,000 gives true and 25,000,000 gives false.
							if ((decimal)base.DataRows[index][recno_]["C1206"] > 0 && (decimal)base.DataRows[index][recno_]["C1206"] <= 20000000) {
								return true;
							}
						}
						return false;
					//人の数
					case "1210":
						return ((decimal)base.DataRows[index][recno_]["C1206"] != 0);
					//社会保険料等の金額
					case "1234":
						return ((decimal)base.DataRows[index][recno_]["C1230"] != 0);
					// 保険料控除額
					case "1232":
						return ((decimal)base.DataRows[index][recno_]["C1216"] != 0);
				}
				// Any 要素３ not listed above returns false.
				return false;
			}

			/// <summary>
			/// 編集イベント。行フィールドデータを編集できる
			/// </summary>
			/// <param name="outrec_">印刷フィールドデータ</param>
			public override void OnEditData(ref OutRecClass outrec_) {
				switch (outrec_.FieldName.ToString()) {
					//摘要
					case "KOBETU_D_1_C1294":
						// The summary text is rewrapped by MojiLineChanges with 12, and the base
						// edit always runs afterwards.
						outrec_.Text[0] = HoteiUtility.MojiLineChanges(outrec_.Text[0], 12);
						break;
				}
				base.OnEditData(ref outrec_);
			}

			/// <summary>
			/// 訂正印文字を赤にする
			/// </summary>
			/// <param name="outrec_">印刷データフィールド</param>
			private void Inji(ref OutRecClass outrec_) {
				switch (outrec_.FieldName.ToString()) {
					case "KOBETU_D_2_C1050":
					case "KOBETU_D_6_C1050":
					case "KOBETU_D_4_C1050":
					case "KOBETU_D_8_C1050":
					case "KKIHON_T_1_1_7":
					case "KOBETU_D_2_C1051":
						// These fields turn red only when they carry text.
						if (outrec_.Text[0] != "") {
							outrec_.Color = System.Drawing.Color.Red;
						}
						break;
				}
			}

			/// <summary>
			/// マイナンバー印刷
			/// </summary>
			/// <param name="outrec_">印刷データフィールド</param>
			/// <param name="id_">ID</param>
			/// <param name="cipherD_">暗号化</param>
			private string GetMynumber(ref OutRecClass outrec_, string id_, Hand.Fendevio.FendevioCipher.CipherDataManager cipherD_)
			{
				// The cipherD_ argument is not used; the lookup goes through HoteiUtility with
				// this draw's DataManager.
				return HoteiUtility.GetMynumber(ref outrec_, id_, base.DataManager);
			}
			protected override void onMyNumberPrintIsPrintSetting(ref OutRecClass outrec_, string str_, int recno_)
			{
				// Unlike the ASSENN form, which applies its own set-size rules, visibility and
				// masking here are decided entirely by HoteiUtility, using PRINT12.
				HoteiUtility.MaskMynumberPRINT(base.ID, ref outrec_, base.DataManager[HoteiUtility.PRINT12].I);
			}
		}
	}
}
