/*
 * Builds print jobs for the ASSENN forms from rows of the ASSENN1 table. PrintASSENN_TEISEI turns
 * a selection (one index, a flag array, or the list form handled by the base class) into
 * DrawASSENN_TEISEI instances and adds them to drawClasses. Each draw instance points all four of
 * its row slots at the same VIEWIDX rows. While printing, its registered callbacks adjust fonts
 * for the date fields, map the year and era labels, set the "無効" marker, colour two fields red,
 * and decide whether my-number fields are shown, hidden or masked.
 */
using System;
using System.Collections.Generic;
using Hand.Fendevio.Lambda.Print;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.FendevioCipher;
using Hand.Fendevio.Lambda.Controls;
using System.Text.RegularExpressions;

namespace Hand.Fendevio.Hotei30 {
	internal class PrintASSENN_TEISEI : PrintClass {
		public PrintASSENN_TEISEI(string id_, DataManager dm_)
			: base(id_, dm_) {
		}
		/// <summary>
		/// 選択している印刷オブジェクトからそれぞれの印刷セット(DrawClass)を作る
		/// </summary>
		/// <param name="item_">選択した印刷オブジェクトのインデックス </param>
		public override void SetSelectedItems(int item_) {
			//印刷ドローを作成
			DrawASSENN_TEISEI drawClass = new DrawASSENN_TEISEI(base.ID, "HoteiPrn30.dll", base.DataManager);
			//印刷ドローに印刷オブジェクトのインデックスを設定
			drawClass.ViewIndex = item_;
			//印刷ドローを登録
			drawClasses.Add(drawClass);
		}

		/// <summary>
		/// With a non-empty flag array, GetPrintData builds a table from the flagged ASSENN1 rows.
		/// SetDrawClass receives the loop counter by ref and can move it forward, so the number of
		/// draws is not necessarily one per row.
		/// </summary>
		public override void SetSelectedItems(bool[] items_) {
			if (items_.Length > 0) {
				System.Data.DataTable dataBase = ShiharaiTyosyoDrawClass.GetPrintData(items_, base.DataManager.T.Tables["ASSENN1"]);
				for (int i = 0; i < dataBase.Rows.Count; i++) {
					//印刷ドローを作成
					DrawASSENN_TEISEI drawClass = new DrawASSENN_TEISEI(base.ID, "HoteiPrn30.dll", base.DataManager);
					drawClasses.Add(ShiharaiTyosyoDrawClass.SetDrawClass(drawClass, dataBase, ref i));
				}
			}
			else {
				//印刷ドローを作成
				DrawASSENN_TEISEI drawClass = new DrawASSENN_TEISEI(base.ID, "HoteiPrn30.dll", base.DataManager);
				// An empty flag array still produces one draw, fixed to VIEWIDX 1.
				drawClass.ViewIndex = 1;
				drawClasses.Add(drawClass);
			}
		}

		public override void SetSelectedItems(System.Collections.Generic.List<bool> SelectItems_, System.Collections.Generic.List<int> ViewIdx_, System.Collections.Generic.List<string> TargetTeisei_) {
			base.SetSelectedItems(SelectItems_, ViewIdx_, TargetTeisei_);
		}
		/*********************************************************************/
		private class DrawASSENN_TEISEI : ShiharaiTyosyoDrawClass {
			public override System.Drawing.Printing.PrintAction PrintAction {
				set {
					// Besides storing the action, the log name is set to DocumentName with
					// "（前回提出分）" removed, so the log does not show that suffix.
					this.printAction = value;
					//記録用ファイル名から（前回提出分）は削除する
					DocumentNameForLog = DocumentName.Replace("（前回提出分）", "");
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
			public DrawASSENN_TEISEI(string id_, string printdll_, DataManager dm_)
				: base(id_, printdll_, dm_) {
				// These subscriptions are the only way JyokenPrint and Inji get called; the base
				// class raises the events for each field as it prints.
				this.onJudgeJyoken += new judgeJyoken(JyokenPrint);
				this.onInjiColor += new InjiColor(Inji);

			}

			/// <summary>
			/// 対象のデータセットのインデックスを指定する
			/// </summary>
			/// <param name="value_"></param>
			public void SetViewIndex(int value_) {
				//対象のデータセットを指定

				int CNT = Hand.Fendevio.Lambda.Print.PrintUtility.RecordCount(base.DataManager.T.Tables["ASSENN1"], string.Empty);
				// RecordCount is called with an empty filter, so any row at all in ASSENN1 limits
				// the draw to a single page.
				if (base.DataManager != null && CNT > 0) {
					//おそらく同時印刷の対象データがすでにセットされているから、ページ数の指定をする
					base.MaxPageNo = 1;
				}
				//同じデータを表示する
				base.DataRows = new System.Data.DataRow[4][];
				base.DataRows[0] = base.DataManager.T.Tables["ASSENN1"].Select("VIEWIDX = " + value_.ToString(), "VIEWIDX");
				base.DataRows[1] = base.DataRows[0];
				base.DataRows[2] = base.DataRows[0];
				base.DataRows[3] = base.DataRows[0];
			}

			/// <summary>
			/// 条件項目部分を判定する
			/// </summary>
			/// <param name="outrec_">エディターデータ備忘録</param>
			/// <param name="dm_">データマネージャ</param>
			/// <param name="recno_">印刷対象データのインデックス</param>
			private void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_) {
				//書類作成日は文字数が多いときは2.3のフォントを使う
				switch (outrec_.FieldName.ToString()) {
					// The date text is run through LimitInputCheckStr with MaxInt 34. If it comes
					// back unchanged, the font is 3 with stretch 1; otherwise it is 2.3 with
					// stretch 1.2.
					case "ASSENN_D_1_C115":
					case "ASSENN_D_2_C115":
					case "ASSENN_D_3_C115":
					case "ASSENN_D_4_C115":
						Row r = new Row();
						Cell c = new Cell();
						c.MaxInt = (short)34;
						if (outrec_.Text[0] == r.LimitInputCheckStr(c, outrec_.Text[0])) {
							outrec_.Font = new  System.Drawing.Font(outrec_.Font.FontFamily, 3f, outrec_.Font.Style, outrec_.Font.Unit, outrec_.Font.GdiCharSet, outrec_.Font.GdiVerticalFont);
							outrec_.Stretch = 1f;
						} else {
							outrec_.Font = new  System.Drawing.Font(outrec_.Font.FontFamily, 2.3f, outrec_.Font.Style, outrec_.Font.Unit, outrec_.Font.GdiCharSet, outrec_.Font.GdiVerticalFont);
							outrec_.Stretch = 1.2f;
						}
						break;
					case "X_NENBUN":
						// Up to 30 the value prints as is. For 31 it prints "31" when PRINT28 is 0
						// and "1" otherwise. Above 31 it prints the value minus 30, so 32 prints
						// "2".
						if (dm_["X_NENBUN"].I <= 30)
							outrec_.Text[0] = dm_["X_NENBUN"].S;
						else if (dm_["X_NENBUN"].I == 31)
							outrec_.Text[0] = dm_[HoteiUtility.PRINT28].I == 0 ? dm_["X_NENBUN"].S : (dm_["X_NENBUN"].I - 30).ToString();
						else
							outrec_.Text[0] = (dm_["X_NENBUN"].I - 30).ToString();
						break;
					case "PRINT_WAREKI":
						// Uses the same thresholds as X_NENBUN so the era and the year number stay
						// consistent; change both cases together.
						if (dm_["X_NENBUN"].I <= 30)
							outrec_.Text[0] = "平成";
						else if (dm_["X_NENBUN"].I == 31)
							outrec_.Text[0] = dm_[HoteiUtility.PRINT28].I == 0 ? "平成" : "令和";
						else
							outrec_.Text[0] = "令和";
						break;
				}
				//摘要の訂正
				if (outrec_.FieldName.要素３ == "17") {
					// Runs for every field after the switch. A field whose 要素３ is "17" prints "無効"
					// only when KKIHON_T_1_1_7 is non-zero and its text is "1" or "3"; otherwise
					// the field is hidden.
					if (dm_["KKIHON_T_1_1_7"].I != 0 && (outrec_.Text[0] == "1" || outrec_.Text[0] == "3")) {
						outrec_.Text[0] = "無効";
					} else {
						outrec_.IsPrint = false;
					}
				}
			}

			/// <summary>
			/// 訂正印文字を赤にする
			/// </summary>
			/// <param name="outrec_">印刷データフィールド</param>
			private void Inji(ref OutRecClass outrec_) {
				switch (outrec_.FieldName.ToString()) {
					case "ASSENN_D_1_C17":
					case "ASSENN_D_3_C17":
						outrec_.Color = System.Drawing.Color.Red; break;
				}
			}

			protected override void onMyNumberPrintIsPrintSetting(ref OutRecClass outrec_, string str_, int recno_) {
				//固定範囲の特殊ケース
				bool flg = true;
				// Each branch overwrites flg. With Hitokumi 0, the PRINT15 limit depends on the
				// set size: 2-per-set < 3, 3-per-set < 2, 4-per-set < 1, and anything else < 4.
				// For example, PRINT15 = 2 shows 2-per-set fields but not 3-per-set fields.
				// Hitokumi 1 uses PRINT16, and any other value uses PRINT17 < 1.
				if (ConfigManager.GetInstance().Setting.HoteiSetting.PrintOption.Hitokumi == 0) {
					if (outrec_.Jyoken.個別判定要素.IndexOf("２枚１組") != -1) {
						flg = base.DataManager[HoteiUtility.PRINT15].I < 3;
					} else if (outrec_.Jyoken.個別判定要素.IndexOf("３枚１組") != -1) {
						flg = base.DataManager[HoteiUtility.PRINT15].I < 2;
					} else if (outrec_.Jyoken.個別判定要素.IndexOf("４枚１組") != -1) {
						flg = base.DataManager[HoteiUtility.PRINT15].I < 1;
					} else {
						flg = base.DataManager[HoteiUtility.PRINT15].I < 4;
					}
				} else if (ConfigManager.GetInstance().Setting.HoteiSetting.PrintOption.Hitokumi == 1) {
					if (outrec_.Jyoken.個別判定要素.IndexOf("２枚１組") != -1 || outrec_.Jyoken.個別判定要素.IndexOf("４枚１組") != -1) {
						flg = base.DataManager[HoteiUtility.PRINT16].I < 1;
					} else {
						flg = base.DataManager[HoteiUtility.PRINT16].I < 2;
					}
				} else {
					flg = base.DataManager[HoteiUtility.PRINT17].I < 1;
				}

				// When flg is true, nothing is changed here and the field keeps its current
				// visibility.
				if (!flg) {
					//個人番号を表示不可の場合の特殊ケース
					if (outrec_.Jyoken.個別判定要素.IndexOf("支払受者") != -1 && base.DataManager[HoteiUtility.PRINT21].I == 1 && outrec_.Text[0].Replace(" ", "").Replace("　", "").Length == 13) {
						outrec_.IsPrint = true;
						return;
					} else if (outrec_.Jyoken.個別判定要素.IndexOf("支払者") != -1 && base.DataManager[HoteiUtility.PRINT22].I == 1) {
						outrec_.IsPrint = true;
						return;
					}
					//マスクしない設定なら印刷しない
					if (base.DataManager[HoteiUtility.PRINT18].I == 0) {
						outrec_.IsPrint = false;
						return;
					} else {
						// When PRINT18 is non-zero, the field is masked rather than hidden. Every
						// ASCII digit becomes "*", so "1234 5678" becomes "**** ****".
						outrec_.Text[0] = Regex.Replace(outrec_.Text[0], "[0-9]", "*");
					}
				}
			}

		}
	}
}
