/*
 * Builds print jobs for the TAISYK forms from the TAISYK1 table, with behaviour branching on the
 * ID TAISYK_2, TAISYK_3 or TAISYK_4. The outer class turns a selection into DrawTAISYK objects.
 * For TAISYK_2 each object holds one record in all four page slots, while TAISYK_3 and TAISYK_4
 * pack up to four records per object. During drawing, the base class calls JyokenPrint, Zero and
 * Inji on each draw object. These hide empty slots, set era, address and tenure text, rewrite
 * status labels and colour fields. The PrintAction setter also chooses the document name used for
 * logging.
 */
using System;

using System.Collections.Generic;
using System.Data;
using System.Drawing;

using System.Security.Cryptography.X509Certificates;

using Hand.Fendevio.SchemaCheck;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;


using Hand.Fendevio.MyNumberAPI;

namespace Hand.Fendevio.Hotei30 {
	/// <summary>
	/// Form-specific print class; each SetSelectedItems overload ends by filling the inherited
	/// drawClasses list.
	/// </summary>
	internal class PrintTAISYK : ShiharaiTyusyuPrintClass {
		/// <summary>
		/// クラスのコンストラクタです。
		/// </summary>
		public PrintTAISYK(string id_, DataManager dm_)
			: base(id_,dm_) {
		}

		/// <summary>
		/// プレビューフラグを指定して、クラスのコンストラクタです。
		/// </summary>
		public PrintTAISYK(string id_, DataManager dm_, bool PreviewFlg_)
			: base(id_, dm_, PreviewFlg_) {
		}

		/// <summary>
		/// 印刷すべきビューを個別に指定するメソッドです。
		/// </summary>
		/// <param name="item_">
		/// 印刷すべきビューインデックス値
		/// </param>
		public override void SetSelectedItems(int item_) {
			DrawTAISYK Draw = new DrawTAISYK(this.ID,"HoteiPrn30.dll",this.DataManager,previewFlg);

			Draw.ViewIndex = item_;

			drawClasses.Add(Draw);
		}

		public override void SetSelectedItems(bool[] items_) {
			if (items_.Length > 0) {
				// Only the IDs TAISYK_2, TAISYK_3 and TAISYK_4 produce draw objects here; any
				// other ID leaves drawClasses unchanged.
				if (this.ID == "TAISYK_2") {
					var DT = ShiharaiTyosyoDrawClass.GetPrintData(items_, this.DataManager.T.Tables["TAISYK1"]);
					// TAISYK_2 gets one draw object per selected row, in VIEWIDX order.
					foreach (var R in DT.Select("", "VIEWIDX")) {
						var Draw = new DrawTAISYK(this.ID, "HoteiPrn30.dll", this.DataManager);
						Draw.ViewIndex = (int)R["VIEWIDX"];
						drawClasses.Add(Draw);
					}
				} else if (this.ID == "TAISYK_3" || this.ID == "TAISYK_4") {
					var DT = ShiharaiTyosyoDrawClass.GetPrintData(items_, this.DataManager.T.Tables["TAISYK1"]);
					var R = DT.Select("", "VIEWIDX");
					int[] Idx = new int[4];
					// Rows are packed four per draw object, with missing slots padded as INVALID.
					// For example, six rows give two objects: rows 0 to 3, then rows 4, 5,
					// INVALID, INVALID.
					for (int i = 0; i < R.Length; i += 4) {
						var Draw = new DrawTAISYK(this.ID, "HoteiPrn30.dll", this.DataManager);

						// Idx is reused on every pass, but its values are passed as separate ints,
						// so each draw object keeps its own four indices.
						Idx[0] = i < R.Length ? (int)R[i]["VIEWIDX"] : (int)UriageControlClass.VIEWINDEX.INVALID;
						Idx[1] = i + 1 < R.Length ? (int)R[i + 1]["VIEWIDX"] : (int)UriageControlClass.VIEWINDEX.INVALID;
						Idx[2] = i + 2 < R.Length ? (int)R[i + 2]["VIEWIDX"] : (int)UriageControlClass.VIEWINDEX.INVALID;
						Idx[3] = i + 3 < R.Length ? (int)R[i + 3]["VIEWIDX"] : (int)UriageControlClass.VIEWINDEX.INVALID;

						Draw.SetViewIndex(Idx[0],Idx[1],Idx[2],Idx[3]);
						drawClasses.Add(Draw);
					}
				}
			} else {
				// Even with an empty selection, one form is still produced: view 1 for TAISYK_2,
				// or four INVALID slots for TAISYK_3 and TAISYK_4.
				if (this.ID == "TAISYK_2") {
					var Draw = new DrawTAISYK(this.ID, "HoteiPrn30.dll", this.DataManager);

					Draw.ViewIndex = 1;
					drawClasses.Add(Draw);
				} else if (this.ID == "TAISYK_3" || this.ID == "TAISYK_4") {
					var Draw = new DrawTAISYK(this.ID, "HoteiPrn30.dll", this.DataManager);

					Draw.SetViewIndex((int)UriageControlClass.VIEWINDEX.INVALID, (int)UriageControlClass.VIEWINDEX.INVALID, (int)UriageControlClass.VIEWINDEX.INVALID, (int)UriageControlClass.VIEWINDEX.INVALID);
					drawClasses.Add(Draw);
				}
			}
		}

		/// <summary>
		/// 印刷するビューを訂正の設定を考慮して外部からセットするためのメソッドです。
		/// </summary>
		/// <param name="SelectItems_">選択リスト</param>
		/// <param name="ViewIdx_">伝票Indexリスト</param>
		/// <param name="TargetTeisei_">対象訂正状態リスト(空文字:正常伝票,"1":訂正伝票,"2":無効伝票,"3":追加伝票)</param>
		public override void SetSelectedItems(List<bool> SelectItems_, List<int> ViewIdx_, List<string> TargetTeisei_) {
			// Correction-aware selection is delegated to TeiseiControlClass, which is given
			// drawClasses directly.
			TeiseiControlClass.SetSelectedItems(this.ID, SelectItems_, ViewIdx_, TargetTeisei_, this.DataManager, drawClasses);
		}

		public class DrawTAISYK : ShiharaiTyosyoDrawClass {
			/// <summary>
			/// Setting the action also sets DocumentNameForLog. TAISYK_2 gets a longer name unless
			/// the action is PrintToPreview, and every other ID gets the plain name.
			/// </summary>
			public override System.Drawing.Printing.PrintAction PrintAction {
				set {
					printAction = value;
					switch (this.ID) {
						case "TAISYK_2":
							this.DocumentNameForLog = value == System.Drawing.Printing.PrintAction.PrintToPreview ? "退職所得の源泉徴収票・特別徴収票" : "退職所得の源泉徴収票・特別徴収票（各人別に印刷）";
							break;
						case "TAISYK_3":
						default:
							this.DocumentNameForLog = "退職所得の源泉徴収票・特別徴収票";
							break;
					}
				}
				get { return printAction; }
			}

			/// <summary>
			/// Viewインデックスをセットするメソッドです。
			/// </summary>
			public int ViewIndex {
				set { SetViewIndex(value); }
			}

			/// <summary>
			/// クラスのコンストラクタです。
			/// </summary>
			public DrawTAISYK(string id_, string printdll_, DataManager dm_)
				: base(id_, printdll_, dm_) {
				// Unlike SIYORY, a JyokenZero callback is attached as well, so Zero is consulted
				// by the base class alongside JyokenPrint and Inji.
				this.onJudgeJyoken += new judgeJyoken(this.JyokenPrint);
				this.onJyokenZero += new JyokenZero(this.Zero);
				this.onInjiColor += new InjiColor(this.Inji);
			}

			/// <summary>
			/// プレビューフラグを指定して、クラスのコンストラクタです
			/// </summary>
			public DrawTAISYK(string id_, string printdll_, DataManager dm_, bool PreviewFlg_)
				: base(id_, printdll_, dm_, PreviewFlg_) {
				this.onJudgeJyoken += new judgeJyoken(this.JyokenPrint);
				this.onJyokenZero += new JyokenZero(this.Zero);
				this.onInjiColor += new InjiColor(this.Inji);
			}

			private void SetViewIndex(int value_) {
				int Count = PrintUtility.RecordCount(this.DataManager.T.Tables["TAISYK1"],
					string.Empty);

				// MaxPageNo is set to 1 only when TAISYK1 has records; otherwise it keeps the base
				// class value.
				if (this.DataManager != null && Count > 0) {
					this.MaxPageNo = 1;
				}

				// All four slots share one row array, so every slot draws the same record.
				this.DataRows = new DataRow[4][];
				this.DataRows[0] = this.DataManager.T.Tables["TAISYK1"].Select("VIEWIDX = " + value_.ToString(), "VIEWIDX");
				this.DataRows[1] = this.DataRows[0];
				this.DataRows[2] = this.DataRows[0];
				this.DataRows[3] = this.DataRows[0];
			}

			public void SetViewIndex(int value1_, int value2_, int value3_, int value4_) {
				int Count = PrintUtility.RecordCount(this.DataManager.T.Tables["TAISYK1"],
					string.Empty);

				if (this.DataManager != null && Count > 0) {
					this.MaxPageNo = 1;
				}

				// Each slot is selected separately. An INVALID index gets whatever rows match that
				// VIEWIDX, and JyokenPrint hides fields of later slots when that array is empty.
				this.DataRows = new DataRow[4][];
				this.DataRows[0] = this.DataManager.T.Tables["TAISYK1"].Select("VIEWIDX = " + value1_.ToString(), "VIEWIDX");
				this.DataRows[1] = this.DataManager.T.Tables["TAISYK1"].Select("VIEWIDX = " + value2_.ToString(), "VIEWIDX");
				this.DataRows[2] = this.DataManager.T.Tables["TAISYK1"].Select("VIEWIDX = " + value3_.ToString(), "VIEWIDX");
				this.DataRows[3] = this.DataManager.T.Tables["TAISYK1"].Select("VIEWIDX = " + value4_.ToString(), "VIEWIDX");
			}

			public void SetViewIndex(int[] ViewIdx_, bool[] IsTeisei_) {
				DataRow[] DRows = null;
				int viewIndex = 0;
				int Count = PrintUtility.RecordCount(this.DataManager.T.Tables["TAISYK1"],
					string.Empty);

				if (this.DataManager != null && Count > 0) {
					this.MaxPageNo = 1;
				}

				this.DataRows = new DataRow[4][];
				// ViewIdx_ may hold at most four entries, and IsTeisei_ must be at least as long.
				// Slots past the end of ViewIdx_ stay null.
				for (int i = 0; i < ViewIdx_.Length; i++) {
					viewIndex = ViewIdx_[i];
					DRows = this.DataManager.T.Tables["TAISYK1"].Select("VIEWIDX = " + viewIndex.ToString(), "VIEWIDX");

					// For a corrected form, the rows are replaced by what TeiseiControlClass
					// builds from the first selected row.
					if (IsTeisei_[i]) {
						DRows = TeiseiControlClass.SET_TAISYK1((DB.TAISYK1Row)DRows[0], viewIndex);
					}

					this.DataRows[i] = DRows;

					// For slots PAGE_2 to PAGE_4, the preview flag is true only when that slot
					// received INVALID.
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
				// These checks run first, so a field tagged for sheets two to four is hidden
				// whenever that slot has no rows, and none of the rewriting below runs for it.
				if (outrec_.Jyoken.個別判定要素.IndexOf("２枚目") != -1 && this.DataRows[(int)UriageControlClass.VIEW_PAGE.PAGE_2].Length == 0) {
					outrec_.IsPrint = false;
					return;
				}

				if (outrec_.Jyoken.個別判定要素.IndexOf("３枚目") != -1 && this.DataRows[(int)UriageControlClass.VIEW_PAGE.PAGE_3].Length == 0) {
					outrec_.IsPrint = false;
					return;
				}

				if (outrec_.Jyoken.個別判定要素.IndexOf("４枚目") != -1 && this.DataRows[(int)UriageControlClass.VIEW_PAGE.PAGE_4].Length == 0) {
					outrec_.IsPrint = false;
					return;
				}

				switch (outrec_.FieldName.ToString()) {
					case "X_NENBUN":
						// Only title fields get the three-way year split that uses PRINT28 for 31;
						// every other field uses a simpler rule.
						if (outrec_.Jyoken.個別判定要素 == "帳票表題") {
							if (dm_["X_NENBUN"].I <= 30) {
								outrec_.Text[0] = dm_["X_NENBUN"].S;
							} else {
								if (dm_["X_NENBUN"].I == 31) {
									outrec_.Text[0] = dm_[HoteiUtility.PRINT28].I == 0 ? dm_["X_NENBUN"].S : (dm_["X_NENBUN"].I - 30).ToString();
								} else {
									outrec_.Text[0] = (dm_["X_NENBUN"].I - 30).ToString();
								}
							}
						} else {
							// Outside the title, 31 or less prints as stored and above 31 prints
							// minus 30, e.g. 32 gives 2.
							if (dm_["X_NENBUN"].I <= 31) {
								outrec_.Text[0] = dm_["X_NENBUN"].S;
							} else {
								outrec_.Text[0] = (dm_["X_NENBUN"].I - 30).ToString();
							}
						}
						break;
					case "PRINT_WAREKI":
						if (outrec_.Jyoken.個別判定要素 == "帳票表題") {
							if (dm_["X_NENBUN"].I <= 30) {
								outrec_.Text[0] = "平成";
							} else {
								if (dm_["X_NENBUN"].I == 31) {
									outrec_.Text[0] = dm_[HoteiUtility.PRINT28].I == 0 ? "平成" : "令和";
								} else {
									outrec_.Text[0] = "令和";
								}
							}
						} else {
							// The era label pairs with the non-title year rule: 平成 up to 31, 令和
							// above.
							outrec_.Text[0] = dm_["X_NENBUN"].I <= 31 ? "平成" : "令和";
						}
						break;
				}

				switch (outrec_.FieldName.要素３) {
					case "18": // 受給者の住所または居所
						// The first name element picks the slot, e.g. "2" reads DataRows[1]. C18
						// and C19 of row recno_ are joined with two full-width spaces.
						outrec_.Text[0] = string.Format("{0}{1}{2}", this.DataRows[int.Parse(outrec_.FieldName.要素１) - 1][recno_]["C18"].ToString(), "　　", this.DataRows[int.Parse(outrec_.FieldName.要素１) - 1][recno_]["C19"].ToString());
						break;
					case "30": // 勤続年数(一般)
					case "40": // 勤続年数(５年以下短期退職手当)
					case "50": // 勤続年数(特定役員等短期退職手当)
						if (outrec_.Jyoken.実体なし) {
							// Only for fields without their own data: the column is C plus the
							// first digit of the element plus 0, e.g. 40 reads C40. A zero value
							// prints empty; any other value prints 内.
							outrec_.Text[0] = (decimal)this.DataRows[int.Parse(outrec_.FieldName.要素１) - 1][recno_][string.Format("C{0}0", outrec_.FieldName.要素３.Substring(0, 1))] == 0 ? "" : "内";
						}
						break;
					case "23":
						InjiHantei_Muko(ref outrec_, dm_);
						break;
					case "63":
					case "68":
						// Era-year text in fields 63 and 68 is converted with GengoFromShort.
						outrec_.Text[0] = Hand.Fendevio.Lambda.Utility.GengoFromShort(outrec_.Text[0]);
						break;
				}
			}

			protected override void InjiHantei_Muko(ref OutRecClass outrec_, DataManager dm_) {
				try {
					if (dm_["KKIHON_T_1_1_7"].I != HoteiControlClass.SAKUSEI) {
						// Only the part of the condition before the first ';' matters, and an
						// empty condition gives an empty string.
						string[] jyokens = outrec_.Jyoken.個別判定要素.Split(';');
						string jyoken = jyokens.Length > 0 ? jyokens[0] : "";

						// In preview, TAISYK_4 is not matched, so its text stays unchanged.
						if (previewFlg) {
							//プレビュー
							switch (this.ID) {
								case "TAISYK_2":
									switch (outrec_.Text[0]) {
										case "訂　正":
											outrec_.Text[0] = "訂正分";
											break;
										case "無　効":
											outrec_.Text[0] = "無効";
											break;
										case "追　加":
										default:
											outrec_.Text[0] = string.Empty;
											break;
									}
									break;
								case "TAISYK_3":
									// In TAISYK_3 preview, a field with a non-empty condition is
									// hidden rather than relabelled.
									switch (jyoken) {
										case "":
											switch (outrec_.Text[0]) {
												case "訂　正":
													outrec_.Text[0] = "訂正分";
													break;
												case "無　効":
													outrec_.Text[0] = "無効";
													break;
												case "追　加":
												default:
													outrec_.Text[0] = string.Empty;
													break;
											}
											break;
										default:
											outrec_.IsPrint = false;
											break;
									}
									break;
							}
						} else {
							// When not previewing, TAISYK_2 and TAISYK_3 are relabelled the same
							// way, and TAISYK_4 is again left untouched.
							switch (this.ID) {
								case "TAISYK_2":
								case "TAISYK_3":
									switch (outrec_.Text[0]) {
										case "訂　正":
											outrec_.Text[0] = "訂正分";
											break;
										case "無　効":
											outrec_.Text[0] = "無効";
											break;
										case "追　加":
										default:
											outrec_.Text[0] = string.Empty;
											break;
									}
									break;
							}
						}
					} else {
						outrec_.IsPrint = false;
					}
				} catch {
				}
			}

			/// <summary>
			/// Returns true only for element 32 to 34, 42 to 44 or 52 to 54 when the companion
			/// column ending in 1 is non-zero. Every other field returns false.
			/// </summary>
			private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_) {
				switch (fieldname_.要素３) {
					case "32":
					case "33":
					case "34":
					case "42":
					case "43":
					case "44":
					case "52":
					case "53":
					case "54":
						// For example, element 43 in slot 2 reads C41 of DataRows[1] at recno_; a
						// value of 0 gives false.
						if ((decimal)this.DataRows[int.Parse(fieldname_.要素１) - 1][recno_][string.Format("C{0}1", fieldname_.要素３.Substring(0, 1))] == 0) {
							return false;
						}
						break;
					default:
						return false;
				}
				return true;
			}

			/// <summary>
			/// Colours the listed fields red only when they carry text. C23 applies to all four
			/// slots, but C21 only to slots 1 and 3.
			/// </summary>
			private void Inji(ref OutRecClass outrec_) {
				switch (outrec_.FieldName.ToString()) {
					case "TAISYK_D_1_C23":
					case "TAISYK_D_2_C23":
					case "TAISYK_D_3_C23":
					case "TAISYK_D_4_C23":
					case "TAISYK_D_1_C21":
					case "TAISYK_D_3_C21":
						if (outrec_.Text[0] != "") {
							outrec_.Color = Color.Red;
						}
						break;
				}
			}
			protected override void onMyNumberPrintIsPrintSetting(ref OutRecClass outrec_, string str_, int recno_) {
				// My Number handling is delegated to the shared utility, driven by the PRINT12
				// setting and this form's ID.
				HoteiUtility.MaskMynumberPRINT(this.ID, ref outrec_, this.DataManager[HoteiUtility.PRINT12].I);
			}
		}
	}
}
