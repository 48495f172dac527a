/*
 * Prints the correction version of the HIKYJU1 form. PrintHIKYJU_TEISEI turns a view index or
 * selection flags into DrawHIKYJU_TEISEI objects in drawClasses. Each draw object keeps the
 * HIKYJU1 rows of one VIEWIDX in DataRows and registers JyokenPrint, Zero and Inji as handlers of
 * the base class's field events; it also overrides the individual number check. The handlers
 * rewrite, resize, hide, recolor or mask single output fields. All of them read DataRows through
 * the field's 要素１ and the record number, so DataRows must be loaded before any field is handled.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;
using Hand.Fendevio.Lambda.Controls;

namespace Hand.Fendevio.Hotei30 {

	internal class PrintHIKYJU_TEISEI : PrintClass {

		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public PrintHIKYJU_TEISEI(string id_, DataManager dm_) : base(id_, dm_) { }
		#endregion
		#region パブリック メソッド


		/// <summary>
		/// 選択されている帳票を追加します
		/// PrintCtrl30より。（現在の様式のみを出力する場合。）
		/// </summary>
		public override void SetSelectedItems(int item_)
		{
			DrawHIKYJU_TEISEI DC = new DrawHIKYJU_TEISEI(this.ID, "HoteiPrn30.dll", this.DataManager);
			DC.ViewIndex = item_;
			this.drawClasses.Add(DC);
		}

		/// <summary>
		/// 選択されている帳票を追加します
		/// PrintCtrl30より。
		/// </summary>
		public override void SetSelectedItems(bool[] items_)
		{
			// An empty flag array falls back to one draw object for VIEWIDX 1.
			if (items_.Length > 0)
			{
				DataTable dt = ShiharaiTyosyoDrawClass.GetPrintData(items_, this.DataManager.T.Tables["HIKYJU1"]);
				for (int recno = 0; recno < dt.Rows.Count; recno++)
				{
					DrawHIKYJU_TEISEI DC = new DrawHIKYJU_TEISEI(this.ID, "HoteiPrn30.dll", this.DataManager);
					// recno is passed by ref, so SetDrawClass can advance it, and one draw object
					// may then cover several rows.
					this.drawClasses.Add(ShiharaiTyosyoDrawClass.SetDrawClass(DC, dt, ref recno));
				}
			}
			else
			{
				DrawHIKYJU_TEISEI DC = new DrawHIKYJU_TEISEI(this.ID, "HoteiPrn30.dll", this.DataManager);
				DC.ViewIndex = 1;
				this.drawClasses.Add(DC);
			}
		}

        /// <summary>
        /// 「訂正」画面の旧データ／新データの「印刷」ボタン押下時に呼ばれます。
        /// </summary>
        /// <param name="SelectItems_">引数がtrueの物は印刷する。</param>
        /// <param name="ViewIdx_">印刷するデータのビューインデックス一覧。</param>
        /// <param name="TargetTeisei_">旧データまたは新データのテーブル一覧。</param>
        public override void SetSelectedItems(List<bool> SelectItems_, List<int> ViewIdx_, List<string> TargetTeisei_)
        {
            base.SetSelectedItems(SelectItems_, ViewIdx_, TargetTeisei_);
        }
		#endregion

		#region 源泉徴収票・支払調書用ＰｇｃＤｒａｗクラス

		/// <summary>
		/// 文書区分「源泉徴収票・支払調書　訂正」専用ＰｇｃＤｒａｗクラス
		/// </summary>
		private class DrawHIKYJU_TEISEI : ShiharaiTyosyoDrawClass
		{
			#region プロパティ


			#region PrintAction プロパティ
			/// <summary>
			/// 印刷状態を取得、設定をします。
			/// </summary>
			public override PrintAction PrintAction
			{
				set
				{
					this.printAction = value;
					// The log name is DocumentName with the text （前回提出分） removed.
					this.DocumentNameForLog = this.DocumentName.Replace("（前回提出分）", "");
				}
				get
				{
					return printAction;
				}
			}
			#endregion
			#region ViewIndex プロパティ
			/// <summary>
			/// 印刷するデータのビューインデックスを設定します。
			/// </summary> 
			public int ViewIndex
			{
				set
				{
					this.SetViewIndex(value);
				}
			}
			#endregion
			#endregion
			#region コンストラクタ

			/// <summary>
			/// コンストラクタ
			/// </summary>
			public DrawHIKYJU_TEISEI(string id_, string printdll_, DataManager dm_) : base(id_, printdll_, dm_)
			{
				//描画チェックイベントにモジュールローカルなメソッドを設定
				this.onJudgeJyoken += new judgeJyoken(JyokenPrint);
				//金額０の場合の印刷制御イベントにモジュールローカルなメソッドを設定
				this.onJyokenZero += new JyokenZero(Zero);
				//訂正事由行印字条件チェックイベントにモジュールローカルなメソッドを設定
				this.onInjiColor += new InjiColor(Inji);
			}
			#endregion
			#region パブリック メソッド


			#region SetViewIndex
			/// <summary>
			/// 印刷するビューインデックスの設定を行います。
			/// </summary>
			/// <param name="value_">ビューインデックス</param>
			public void SetViewIndex(int value_)
			{
				int RecordCount = PrintUtility.RecordCount(this.DataManager.T.Tables["HIKYJU1"], string.Empty);
				// MaxPageNo becomes 1 only when HIKYJU1 has any record counted with an empty
				// filter; otherwise the base value stays.
				if ((this.DataManager != null) && (RecordCount > 0))
					this.MaxPageNo = 1;

				// Callbacks index DataRows by 要素１ minus 1, so all four slots share one array, and
				// 要素１ values 1 to 4 all read the same rows.
				this.DataRows = new DataRow[4][];
				this.DataRows[0] = this.DataManager.T.Tables["HIKYJU1"].Select("VIEWIDX = " + value_.ToString(), "VIEWIDX");
				this.DataRows[1] = this.DataRows[0];
				this.DataRows[2] = this.DataRows[0];
				this.DataRows[3] = this.DataRows[0];
			}

			#endregion
			#endregion
			#region プライベート メソッド

			#region JyokenPrint
			/// <summary>
			/// 文書区分「源泉徴収票・支払調書」印刷時の帳票固有の値チェックイベント（描画チェックイベント）で呼ばれます。
			/// </summary>
			/// <param name="outrec_"></param>
			/// <param name="dm_"></param>
			private void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
			{
				switch (outrec_.FieldName.ToString())
				{
					//西暦／年号判定部分の年号表示位置に年
					case "X_NENBUN":
						// X_NENBUN up to 30 prints as stored. 31 prints as stored when PRINT28 is
						// 0 and as 1 otherwise. Above 31, 30 is subtracted, so 32 prints 2.
						if (dm_["X_NENBUN"].I <= 30)
						{
							outrec_.Text[0] = dm_["X_NENBUN"].S;
						}
						else
						{
							if (dm_["X_NENBUN"].I == 31)
								outrec_.Text[0] = dm_[HoteiUtility.PRINT28].I == 0 ? dm_["X_NENBUN"].S : (dm_["X_NENBUN"].I - 30).ToString();
							else
								outrec_.Text[0] = (dm_["X_NENBUN"].I - 30).ToString();
						}
						break;
					//西暦／年号判定部分の年号表示位置に平成or令和
					case "PRINT_WAREKI":
						// The era label follows the same split as the year number, with PRINT28
						// deciding only for 31.
						if (dm_["X_NENBUN"].I <= 30)
							outrec_.Text[0] = "平成";
						else
						{
							if (dm_["X_NENBUN"].I == 31)
								outrec_.Text[0] = dm_[HoteiUtility.PRINT28].I == 0 ? "平成" : "令和";
							else
								outrec_.Text[0] = "令和";
						}
						break;
				}
				// This switch runs after the name switch for every field and is keyed on 要素３.
				switch (outrec_.FieldName.要素３)
				{
					//旧データの「○（内書き）」は常に印字
					case "123":
					case "133":
					case "143":
					case "153":
						// The mark is set only when the field's 実体なし flag is on; other fields in
						// this group keep their text.
						if (outrec_.Jyoken.実体なし)
						{
							// The column is C1, then the second digit of 要素３, then 4, e.g. "123"
							// reads C124. A zero amount leaves the mark blank.
							outrec_.Text[0] = ((decimal)DataRows[int.Parse(outrec_.FieldName.要素１) - 1][recno_][string.Format("C1{0}4", outrec_.FieldName.要素３.Substring(1, 1))] == 0) ? "" : "内";
						}
						break;
					//支払い調書用訂正理由部分は８ビットOneだけを表示
					case "18":
						// 無効 is shown only when KKIHON_T_1_1_7 is nonzero and the text is 1 or 3.
						// Any other text hides the field.
						if (dm_["KKIHON_T_1_1_7"].I != 0 && (outrec_.Text[0] == "1" || outrec_.Text[0] == "3"))
							outrec_.Text[0] = "無効";
						else
							outrec_.IsPrint = false;
						break;
					//支払い調書兼報告書用の場合訂正理由部分初期文字サイズ2.5
					case "115":
						// The text is compared with what LimitInputCheckStr returns for a cell
						// with MaxInt 36. Equal text prints at size 2.8, and text that the check
						// changes prints at 2.5.
						Row RW = new Row();
						Cell C = new Cell();
						C.MaxInt = 36;
						if (outrec_.Text[0] == RW.LimitInputCheckStr(C, outrec_.Text[0]))
						{
							// Only the size changes; family, style, unit, charset and the vertical
							// flag come from the current font.
							outrec_.Font = new Font(outrec_.Font.FontFamily, 2.8F, outrec_.Font.Style, outrec_.Font.Unit,
								outrec_.Font.GdiCharSet, outrec_.Font.GdiVerticalFont);
						}
						else
						{
							outrec_.Font = new Font(outrec_.Font.FontFamily, 2.5F, outrec_.Font.Style, outrec_.Font.Unit,
								outrec_.Font.GdiCharSet, outrec_.Font.GdiVerticalFont);
						}
						break;
					//提出用は年号を漢字表記に変換する。
					case "174":	//提出先
					case "179":	//所轄税務署
						// Both fields are replaced in place by what GengoFromShort returns.
						outrec_.Text[0] = Utility.GengoFromShort(outrec_.Text[0]);
						break;
				}
			}
			#endregion

			#region Zero
			/// <summary>
			/// 文書区分「源泉徴収票・支払調書」で、金額が０円の為印刷しない場所を制御します。
			/// </summary>
			/// <param name="fieldname_"></param>
			/// <param name="dm_"></param>
			/// <returns></returns>
			private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
			{
				switch (fieldname_.要素３)
				{
					case "126":
					case "136":
					case "146":
					case "156":
						// For 126, 136, 146 and 156 the column is C1, then digit 2 of 要素３, then 5,
						// so 146 reads C145. A nonzero amount gives true; zero and every other
						// field give false.
						if ((decimal)DataRows[int.Parse(fieldname_.要素１) - 1][recno_][string.Format("C1{0}5", fieldname_.要素３.Substring(1, 1))] != 0)
							return true;
						break;
					default:
						return false;
				}
				return false;
			}

			#endregion

			#region Inji
			//==========================================================================
			/// <summary>
			/// 文書区分「源泉徴収票・支払調書兼報告書」で、訂正事由行印字条件チェックイベントの実装です。
			/// </summary>
			/// <param name="OutRecClass">文字属性</param>
			//==========================================================================
			private void Inji(ref OutRecClass outrec_)
			{
				switch (outrec_.FieldName.ToString())
				{
					case "HIKYJU_D_1_C20":
					case "HIKYJU_D_2_C20":
					case "HIKYJU_D_3_C20":
					case "HIKYJU_D_4_C20":
					case "HIKYJU_D_1_C18":
					case "HIKYJU_D_3_C18":
						// Only these six full field names are matched, and only non-empty text
						// turns red.
						if (outrec_.Text[0] != "")
							outrec_.Color = Color.Red;
						break;
				}
			}
			#endregion

			#region onMyNumberPrintIsPrintSetting
			/// <summary>
			/// 個人番号を印刷するかどうかの判定
			/// </summary>
			/// <param name="outrec"></param>
			/// <param name="str"></param>
			/// <param name="recno"></param>
			protected override void onMyNumberPrintIsPrintSetting(ref OutRecClass outrec_, string str_, int recno_)
			{
				// The flag starts true, so masking runs only if a branch below turns it false.
				// Hitokumi 0 compares PRINT15, 1 compares PRINT16, and any other value compares
				// PRINT17. The cutoff is set by the marker found in 個別判定要素.
				bool mynumberShoudPrint = true; // 個人番号を印刷する場合is true

				// 分離の場合
				if (ConfigManager.GetInstance().Setting.HoteiSetting.PrintOption.Hitokumi == 0)
				{
					// 支払調書（素帳票）の場合
					if (outrec_.Jyoken.個別判定要素.IndexOf("２枚１組") != -1)
					{
						// With Hitokumi 0 the cutoffs are 3 for ２枚１組, 2 for ３枚１組, 1 for ４枚１組 and 4
						// otherwise. For example, a PRINT15 of 2 prints on ２枚１組 but hides on ３枚１組.
						mynumberShoudPrint = (DataManager[HoteiUtility.PRINT15].I < 3);
					}
					// 報告書の場合
					else if (outrec_.Jyoken.個別判定要素.IndexOf("３枚１組") != -1)
					{
						mynumberShoudPrint = (DataManager[HoteiUtility.PRINT15].I < 2);
					}
					// もともと１枚帳票の場合
					else if (outrec_.Jyoken.個別判定要素.IndexOf("４枚１組") != -1)
					{
						mynumberShoudPrint = (DataManager[HoteiUtility.PRINT15].I < 1);
					}
					// 支払調書兼報告書の場合
					else
					{
						mynumberShoudPrint = (DataManager[HoteiUtility.PRINT15].I < 4);
					}
				}
				else if (ConfigManager.GetInstance().Setting.HoteiSetting.PrintOption.Hitokumi == 1)
				{
					// 支払調書、もともと１枚帳票の場合
					if (outrec_.Jyoken.個別判定要素.IndexOf("２枚１組") != -1 ||
						outrec_.Jyoken.個別判定要素.IndexOf("４枚１組") != -1)
					{
						// Here ２枚１組 and ４枚１組 share cutoff 1, so only a PRINT16 of 0 prints; other
						// markers print for 0 or 1.
						mynumberShoudPrint = (DataManager[HoteiUtility.PRINT16].I < 1);
					}
					// 報告書、支払調書兼報告書の場合
					else
					{
						mynumberShoudPrint = (DataManager[HoteiUtility.PRINT16].I < 2);
					}
				}
				else
				{
					mynumberShoudPrint = (DataManager[HoteiUtility.PRINT17].I < 1);
				}

				// A hidden number first gets the two exceptions below. Otherwise a PRINT18 of 0
				// drops the field, and any other value replaces each ASCII digit with *, so 1234
				// 5678 becomes **** ****.
				if (!mynumberShoudPrint)
				{
					// A 支払受者 number prints unmasked when PRINT21 is 1 and the text is 13
					// characters after half- and full-width spaces are removed. A 支払者 number
					// prints when PRINT22 is 1.
					if ((outrec_.Jyoken.個別判定要素.IndexOf("支払受者") != -1) &&
						(DataManager[HoteiUtility.PRINT21].I == 1) &&
						(outrec_.Text[0].Replace(" ", "").Replace("　", "").Length == 13))
					{
						outrec_.IsPrint = true;
						return;
					}
					else if ((outrec_.Jyoken.個別判定要素.IndexOf("支払者") != -1) &&
						(DataManager[HoteiUtility.PRINT22].I == 1))
					{
						outrec_.IsPrint = true;
						return;
					}

					// そのまま印字指定の場合
					if (DataManager[HoteiUtility.PRINT18].I == 0)
					{
						// 印字しない
						outrec_.IsPrint = false;
					}
					// マスク指定の場合
					else
					{
						// ダミー文字に置換して印字
						outrec_.Text[0] = Regex.Replace(outrec_.Text[0], "[0-9]", "*");
					}
				}
			}
			#endregion
			#endregion
		}
		#endregion
	}
}
