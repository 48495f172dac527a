/*
 * Builds print jobs for the SIYORY form from the SIYORY1 table. The outer class turns a selection
 * into DrawSIYORY objects and adds them to the inherited drawClasses list. Each draw object is
 * constructed, given its rows by VIEWIDX in four page slots, and only then added. During drawing,
 * the base class calls back into JyokenPrint and Inji to adjust text, font, era and colour for
 * each output record. The My Number override reads print settings to decide whether a number is
 * printed, suppressed or masked.
 */
using System;

using System.Collections.Generic;
using System.Data;
using System.Drawing;

using System.Security.Cryptography.X509Certificates;
using System.Text.RegularExpressions;

using Hand.Fendevio.SchemaCheck;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Controls;
using Hand.Fendevio.Lambda.Print;


using Hand.Fendevio.MyNumberAPI;

namespace Hand.Fendevio.Hotei30 {
	/// <summary>
	/// Form-specific print class; each SetSelectedItems overload ends by filling the inherited
	/// drawClasses list, normally one draw object per form.
	/// </summary>
	internal class PrintSIYORY : ShiharaiTyusyuPrintClass {
		/// <summary>
		/// クラスのコンストラクタです。
		/// </summary>
		public PrintSIYORY(string id_, DataManager dm_)
			: base(id_,dm_) {
		}

		/// <summary>
		/// プレビューフラグを指定して、クラスのコンストラクタです。
		/// </summary>
		public PrintSIYORY(string id_, DataManager dm_, bool PreviewFlg_)
			: base(id_, dm_, PreviewFlg_) {
		}

		/// <summary>
		/// 印刷すべきビューを個別に指定するメソッドです。
		/// </summary>
		/// <param name="item_">
		/// 印刷すべきビューインデックス値
		/// </param>
		public override void SetSelectedItems(int item_) {
			// This overload passes previewFlg on; the bool[] overload uses the constructor without
			// it.
			DrawSIYORY Draw = new DrawSIYORY(this.ID,"HoteiPrn30.dll",this.DataManager,previewFlg);

			Draw.ViewIndex = item_;

			drawClasses.Add(Draw);
		}

		public override void SetSelectedItems(bool[] items_) {
			if (items_.Length > 0) {
				// GetPrintData narrows SIYORY1 to the selected rows. SetDrawClass receives i by
				// reference, so it can move the loop forward when it places several rows on one
				// draw object.
				var DT = ShiharaiTyosyoDrawClass.GetPrintData(items_, this.DataManager.T.Tables["SIYORY1"]);
				for (int i = 0; i < DT.Rows.Count; i++) {
					var Draw = new DrawSIYORY(this.ID, "HoteiPrn30.dll", this.DataManager);
					drawClasses.Add(ShiharaiTyosyoDrawClass.SetDrawClass(Draw, DT, ref i));
				}
			} else {
				// Even with an empty selection, one form for view index 1 is still produced.
				var Draw = new DrawSIYORY(this.ID, "HoteiPrn30.dll", this.DataManager);

				Draw.ViewIndex = 1;
				drawClasses.Add(Draw);
			}
		}

		/// <summary>
		/// 印刷するビューを訂正の設定を考慮して外部からセットするためのメソッドです。
		/// </summary>
		/// <param name="SelectItems_">選択リスト</param>
		/// <param name="ViewIdx_">伝票Indexリスト</param>
		/// <param name="TargetTeisei_">対象訂正状態リスト(空文字:正常伝票,"1":訂正伝票,"2":無効伝票,"3":追加伝票)</param>
		public override void SetSelectedItems(List<bool> SelectItems_, List<int> ViewIdx_, List<string> TargetTeisei_) {
			// Correction-aware selection is delegated entirely to TeiseiControlClass, which is
			// given drawClasses directly.
			TeiseiControlClass.SetSelectedItems(this.ID, SelectItems_, ViewIdx_, TargetTeisei_, this.DataManager, drawClasses);
		}

		public class DrawSIYORY : ShiharaiTyosyoDrawClass {
			/// <summary>
			/// Viewインデックスをセットするメソッドです。
			/// </summary>
			public int ViewIndex {
				set { SetViewIndex(value); }
			}

			/// <summary>
			/// クラスのコンストラクタです。
			/// </summary>
			public DrawSIYORY(string id_, string printdll_, DataManager dm_)
				: base(id_, printdll_, dm_) {
				// Both constructors attach the same two callbacks, which the base class raises
				// with output records so JyokenPrint can rewrite text and font and Inji can set
				// colour.
				this.onJudgeJyoken += new judgeJyoken(this.JyokenPrint);
				this.onInjiColor += new InjiColor(this.Inji);
			}

			/// <summary>
			/// プレビューフラグを指定して、クラスのコンストラクタです
			/// </summary>
			public DrawSIYORY(string id_, string printdll_, DataManager dm_, bool PreviewFlg_)
				: base(id_, printdll_, dm_,PreviewFlg_) {
				this.onJudgeJyoken += new judgeJyoken(this.JyokenPrint);
				this.onInjiColor += new InjiColor(this.Inji);
			}

			private void SetViewIndex(int value_) {
				int Count = PrintUtility.RecordCount(this.DataManager.T.Tables["SIYORY1"],
					string.Empty);

				// MaxPageNo is set to 1 only when SIYORY1 has records; otherwise it keeps the base
				// class value.
				if (this.DataManager != null && Count > 0) {
					this.MaxPageNo = 1;
				}

				// All four page slots share one row array, so every slot draws the same record.
				this.DataRows = new DataRow[4][];
				this.DataRows[0] = this.DataManager.T.Tables["SIYORY1"].Select("VIEWIDX = " + value_.ToString(), "VIEWIDX");
				this.DataRows[1] = this.DataRows[0];
				this.DataRows[2] = this.DataRows[0];
				this.DataRows[3] = this.DataRows[0];
			}

			/// <summary>
			/// 印刷するビューを訂正の設定を考慮して外部からセットするためのメソッドです。
			/// </summary>
			/// <param name="ViewIdx_">伝票Indexリスト</param>
			/// <param name="IsTeisei_">伝票Indexリストごとの訂正伝票かどうかのリスト</param>
			public void SetViewIndex(int[] ViewIdx_, bool[] IsTeisei_) {
				DataRow[] DRows = null;
				int viewIndex = 0;
				int Count = PrintUtility.RecordCount(this.DataManager.T.Tables["SIYORY1"],
					string.Empty);

				if (this.DataManager != null && Count > 0) {
					this.MaxPageNo = 1;
				}

				this.DataRows = new DataRow[4][];
				// ViewIdx_ may hold at most four entries, and IsTeisei_ must be at least as long.
				// Slots past the end of ViewIdx_ stay null.
				for (int i = 0; i < ViewIdx_.Length; i++) {
					viewIndex = ViewIdx_[i];
					DRows = this.DataManager.T.Tables["SIYORY1"].Select("VIEWIDX = " + viewIndex.ToString(), "VIEWIDX");

					if (IsTeisei_[i]) {
						// For a corrected form, the rows are replaced by what TeiseiControlClass
						// builds from the first selected row for that view index.
						DRows = TeiseiControlClass.SET_SIYORY1((DB.SIYORY1Row)DRows[0], viewIndex);
					}

					this.DataRows[i] = DRows;

					// Slot 0 has no flag. For slots PAGE_2 to PAGE_4, the flag is true only when
					// that slot was given the INVALID index.
					switch (i) {
						case (int)UriageControlClass.VIEW_PAGE.PAGE_2:
							IsPreview2 = (viewIndex == (int)UriageControlClass.VIEWINDEX.INVALID) ? true : false;
							break;
						case (int)UriageControlClass.VIEW_PAGE.PAGE_3:
							IsPreview3 = (viewIndex == (int)UriageControlClass.VIEWINDEX.INVALID) ? true : false;
							break;
						case (int)UriageControlClass.VIEW_PAGE.PAGE_4:
							IsPreview4 = (viewIndex == (int)UriageControlClass.VIEWINDEX.INVALID) ? true : false;
							break;
					}
				}
			}

			private void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_) {
				switch (outrec_.FieldName.ToString()) {
					case "SIYORY_D_1_C22":
					case "SIYORY_D_1_C32":
					case "SIYORY_D_1_C42":
					case "SIYORY_D_1_C52":
					case "SIYORY_D_1_C62":
					case "SIYORY_D_2_C22":
					case "SIYORY_D_2_C32":
					case "SIYORY_D_2_C42":
					case "SIYORY_D_2_C52":
					case "SIYORY_D_2_C62":
					case "SIYORY_D_3_C22":
					case "SIYORY_D_3_C32":
					case "SIYORY_D_3_C42":
					case "SIYORY_D_3_C52":
					case "SIYORY_D_3_C62":
					case "SIYORY_D_4_C22":
					case "SIYORY_D_4_C32":
					case "SIYORY_D_4_C42":
					case "SIYORY_D_4_C52":
					case "SIYORY_D_4_C62":
						// Single-line text is left alone. Otherwise the second line is appended to
						// the first and then cleared, e.g. {"ab","cd"} becomes {"abcd",""}.
						if (outrec_.Text.Length > 1) {
							outrec_.Text[0] += outrec_.Text[1];
							outrec_.Text[1] = "";
						}
						break;
					case "SIYORY_D_1_C15":
					case "SIYORY_D_2_C15":
					case "SIYORY_D_3_C15":
					case "SIYORY_D_4_C15":
						// 多少長くても表示できるように文字幅とサイズを縮める
						Row Row = new Row();
						Cell Cell = new Cell();

						// The text is checked against a limit of 34. If LimitInputCheckStr returns
						// it unchanged, size 3 with stretch 1 is used; otherwise size 2.3 with
						// stretch 1.2.
						Cell.MaxInt = 34;

						if (outrec_.Text[0] == Row.LimitInputCheckStr(Cell, outrec_.Text[0])) {
							float FontSize = 3f;
							float FontStretch = 1f;

							outrec_.Font = new Font(outrec_.Font.FontFamily, FontSize, outrec_.Font.Style, outrec_.Font.Unit, outrec_.Font.GdiCharSet, outrec_.Font.GdiVerticalFont);
							outrec_.Stretch = FontStretch;
						} else {
							float FontSize = 2.3f;
							float FontStretch = 1.2f;

							outrec_.Font = new Font(outrec_.Font.FontFamily, FontSize, outrec_.Font.Style, outrec_.Font.Unit, outrec_.Font.GdiCharSet, outrec_.Font.GdiVerticalFont);
							outrec_.Stretch = FontStretch;
						}
						break;
					case "X_NENBUN":
						// Values up to 30 print as stored, and values above 31 print minus 30,
						// e.g. 33 gives 3. The value 31 prints as stored when PRINT28 is 0,
						// otherwise as 1.
						if (dm_["X_NENBUN"].I <= 30) {
							outrec_.Text[0] = dm_["X_NENBUN"].S;
						} else {
							if (dm_["X_NENBUN"].I == 31) {
								outrec_.Text[0] = dm_[HoteiUtility.PRINT28].I == 0 ? dm_["X_NENBUN"].S : (dm_["X_NENBUN"].I - 30).ToString();
							} else {
								outrec_.Text[0] = (dm_["X_NENBUN"].I - 30).ToString();
							}
						}
						break;
					case "PRINT_WAREKI":
						// Uses the same split as X_NENBUN so year and era stay paired: 平成 up to
						// 30, 令和 above 31, and 31 decided by PRINT28.
						if (dm_["X_NENBUN"].I <= 30) {
							outrec_.Text[0] = "平成";
						} else {
							if (dm_["X_NENBUN"].I == 31) {
								outrec_.Text[0] = dm_[HoteiUtility.PRINT28].I == 0 ? "平成" : "令和";
							} else {
								outrec_.Text[0] = "令和";
							}
						}
						break;
				}

				// Runs after the switch for every field whose third name element is 19, whatever
				// its slot.
				if (outrec_.FieldName.要素３ == "19") {
					InjiHantei_Muko(ref outrec_, dm_);
				}
			}

			/// <summary>
			/// Colours the listed fields red only when they carry text. C19 applies to all four
			/// slots, but C17 only to slots 1 and 3.
			/// </summary>
			private void Inji(ref OutRecClass outrec_) {
				switch (outrec_.FieldName.ToString()) {
					case "SIYORY_D_1_C19":
					case "SIYORY_D_2_C19":
					case "SIYORY_D_3_C19":
					case "SIYORY_D_4_C19":
					case "SIYORY_D_1_C17":
					case "SIYORY_D_3_C17":
						if (outrec_.Text[0] != "") {
							outrec_.Color = Color.Red;
						}
						break;
				}
			}

			protected override void onMyNumberPrintIsPrintSetting(ref OutRecClass outrec_, string str_, int recno_) {
				// The Hitokumi option and the set size named in the field condition choose which
				// print setting decides CheckPMKumi. For example, with Hitokumi 0 and a
				// three-sheet field, PRINT15 of 2 gives false because 2 < 2 fails.
				bool CheckPMKumi = true;
				if (Hand.Fendevio.Lambda.ConfigManager.GetInstance().Setting.HoteiSetting.PrintOption.Hitokumi == 0) {
					if (outrec_.Jyoken.個別判定要素.IndexOf("２枚１組") != -1) {
						CheckPMKumi = this.DataManager[HoteiUtility.PRINT15].I < 3;
					} else if (outrec_.Jyoken.個別判定要素.IndexOf("３枚１組") != -1) {
						CheckPMKumi = this.DataManager[HoteiUtility.PRINT15].I < 2;
					} else if (outrec_.Jyoken.個別判定要素.IndexOf("４枚１組") != -1) {
						CheckPMKumi = this.DataManager[HoteiUtility.PRINT15].I < 1;
					} else {
						CheckPMKumi = this.DataManager[HoteiUtility.PRINT15].I < 4;
					}
				} else if (Hand.Fendevio.Lambda.ConfigManager.GetInstance().Setting.HoteiSetting.PrintOption.Hitokumi == 1) {
					if (outrec_.Jyoken.個別判定要素.IndexOf("２枚１組") != -1 || outrec_.Jyoken.個別判定要素.IndexOf("４枚１組") != -1) {
						CheckPMKumi = this.DataManager[HoteiUtility.PRINT16].I < 1;
					} else {
						CheckPMKumi = this.DataManager[HoteiUtility.PRINT16].I < 2;
					}
				} else {
					CheckPMKumi = this.DataManager[HoteiUtility.PRINT17].I < 1;
				}
				// Only a false CheckPMKumi leads to suppression or masking; when it is true, the
				// record is left as it is.
				if (!CheckPMKumi) {
					// Here a text counts as the personal number when it is exactly 13 characters
					// long after removing half- and full-width spaces.
					if (this.DataManager[HoteiUtility.PRINT21].I == 1 && outrec_.Jyoken.個別判定要素.IndexOf("支払受者") != -1 && outrec_.Text[0].Replace(" ", "").Replace("　", "").Length == 13) {
						//個人番号を出力しない設定かつ支払受者かつ個人番号の場合は印字なし
						outrec_.IsPrint = true;
						return;
					} else {
						if (this.DataManager[HoteiUtility.PRINT22].I == 1 && outrec_.Jyoken.個別判定要素.IndexOf("支払者") != -1) {
							//法人番号を出力しないの設定かつ支払者の場合は印字なし
							outrec_.IsPrint = true;
							return;
						}
					}
					// Setting 0 sets IsPrint false. Any other value keeps the field and replaces
					// every digit with '*', e.g. 1234 5678 becomes **** ****.
					if (this.DataManager[HoteiUtility.PRINT18].I == 0) {
						//個人番号印字
						outrec_.IsPrint = false;
					} else {
						//個人番号マスキング
						outrec_.Text[0] = System.Text.RegularExpressions.Regex.Replace(outrec_.Text[0], @"[0-9]", "*");
					}
				}
			}
		}
	}
}
