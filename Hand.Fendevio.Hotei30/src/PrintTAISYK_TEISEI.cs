/*
 * Prints the correction version of the TAISYK1 form. PrintTAISYK_TEISEI turns a view index or
 * selection flags into DrawTAISYK_TEISEI objects in drawClasses. Each draw object keeps the
 * TAISYK1 rows of one VIEWIDX in DataRows and registers JyokenPrint, Zero and Inji as handlers of
 * the base class's field events. The handlers rewrite, hide or recolor single output fields by
 * reading DataRows through the field's 要素１ and the record number. The individual number decision
 * is handed to HoteiUtility.MaskMynumberPRINT.
 */
using System.Data;
using System.Drawing.Printing;
using System.Collections.Generic;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hotei30 {
	internal class PrintTAISYK_TEISEI : PrintClass {

		#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public PrintTAISYK_TEISEI(string id_, DataManager dm_) : base(id_, dm_) { }
		#endregion

		#region PublicMethod

		/// <summary>
		/// 選択されている帳票を追加します
		/// PrintCtrl30より。（現在の様式のみを出力する場合。）
		/// </summary>
		public override void SetSelectedItems(int item_)
		{
			DrawTAISYK_TEISEI DC = new DrawTAISYK_TEISEI(this.ID, "HoteiPrn30.dll", this.DataManager);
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
				DataTable dt = ShiharaiTyosyoDrawClass.GetPrintData(items_, this.DataManager.T.Tables["TAISYK1"]);
				for (int recno = 0; recno < dt.Rows.Count; recno++)
				{
					DrawTAISYK_TEISEI DC = new DrawTAISYK_TEISEI(this.ID, "HoteiPrn30.dll", this.DataManager);
					// recno is passed by ref, so SetDrawClass can advance it, and one draw object
					// may then cover several rows.
					this.drawClasses.Add(ShiharaiTyosyoDrawClass.SetDrawClass(DC, dt, ref recno));
				}
			}
			else
			{
				DrawTAISYK_TEISEI DC = new DrawTAISYK_TEISEI(this.ID, "HoteiPrn30.dll", this.DataManager);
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
		/// 文書区分「退職所得の源泉徴収票・支払通知書　訂正」専用ＰｇｃＤｒａｗクラス
		/// </summary>
		private class DrawTAISYK_TEISEI : ShiharaiTyosyoDrawClass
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
					// The log name is a fixed string, whatever DocumentName holds.
					this.DocumentNameForLog = "退職所得の源泉徴収票・特別徴収票";
				}
				get
				{
					return printAction;
				}
			}
			#endregion
			#region ViewIndex プロパティ
			/// <summary>
			/// ViewIndexを設定します。
			/// </summary>
			public int ViewIndex
			{
				set
				{
					// This property is write-only, and each assignment reloads DataRows at once
					// through the private SetViewIndex.
					this.SetViewIndex(value);
				}
			}
			#endregion
			#endregion

			#region コンストラクタ
			/// <summary>
			/// コンストラクタ
			/// </summary>
			/// <param name="id_"></param>
			/// <param name="printdll_"></param>
			/// <param name="dm_"></param>
			public DrawTAISYK_TEISEI(string id_, string printdll_, DataManager dm_) :
				base(id_, printdll_, dm_)
			{
				//描画チェックイベントにモジュールローカルなメソッドを設定
				this.onJudgeJyoken += new judgeJyoken(JyokenPrint);
				//金額０の場合の印刷制御イベントにモジュールローカルなメソッドを設定
				this.onJyokenZero += new JyokenZero(Zero);
				//訂正事由行印字条件チェックイベントにモジュールローカルなメソッドを設定
				this.onInjiColor += new InjiColor(Inji);
			}
			#endregion

			#region privateMethod

			#region SetViewIndex
			/// <summary>
			/// 印刷するビューインデックスの設定を行います。
			/// </summary>
			/// <param name="value_">ビューインデックス</param>
			private void SetViewIndex(int value_)
			{
				int RecordCount = PrintUtility.RecordCount(this.DataManager.T.Tables["TAISYK1"], string.Empty);
				// MaxPageNo becomes 1 only when TAISYK1 has any record; otherwise the base value
				// stays.
				if ((this.DataManager != null) && (RecordCount > 0))
					this.MaxPageNo = 1;
				// Callbacks index DataRows by 要素１ minus 1, so all four slots share one array, and
				// 要素１ values 1 to 4 read the same rows.
				this.DataRows = new DataRow[4][];
				this.DataRows[0] = this.DataManager.T.Tables["TAISYK1"].Select("VIEWIDX = " + value_.ToString(), "VIEWIDX");
				this.DataRows[1] = this.DataRows[0];
				this.DataRows[2] = this.DataRows[0];
				this.DataRows[3] = this.DataRows[0];
			}
			#endregion

			#region JyokenPrint
			/// <summary>
			/// 文書区分「退職所得の源泉徴収票・特別徴収票」印刷時の帳票固有の値チェックイベント（描画チェックイベント）で呼ばれます。
			/// </summary>
			/// <param name="outrec_"></param>
			/// <param name="dm_"></param>
			private void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
			{
				switch (outrec_.FieldName.ToString())
				{
					//西暦／年号判定部分の年号表示位置に年
					case "X_NENBUN":
						//表題
						if (outrec_.Jyoken.個別判定要素 == "帳票表題")
						{
							// Only the 帳票表題 field uses the PRINT28 rule. Values up to 30 print as
							// stored, 31 prints as stored or as 1 depending on PRINT28, and above
							// 31, 30 is subtracted.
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
						}
						else
						{
							// Other year fields skip PRINT28 and treat 31 like the lower values,
							// so 31 prints 31 and 32 prints 2.
							outrec_.Text[0] = (dm_["X_NENBUN"].I <= 31) ? dm_["X_NENBUN"].S : (dm_["X_NENBUN"].I - 30).ToString();
						}
						break;
					//西暦／年号判定部分の年号表示位置に平成or令和
					case "PRINT_WAREKI":
						if (outrec_.Jyoken.個別判定要素 == "帳票表題")
						{
							if (dm_["X_NENBUN"].I <= 30)
								outrec_.Text[0] = "平成";
							else
							{
								if (dm_["X_NENBUN"].I == 31)
									outrec_.Text[0] = dm_[HoteiUtility.PRINT28].I == 0 ? "平成" : "令和";
								else
									outrec_.Text[0] = "令和";
							}
						}
						else
						{
							// Outside the title, 31 always takes 平成, which matches the year number
							// chosen for the same field type.
							outrec_.Text[0] = (dm_["X_NENBUN"].I <= 31) ? "平成" : "令和";
						}
						break;
				}
				// This switch runs after the name switch for every field and is keyed on 要素３.
				switch (outrec_.FieldName.要素３)
				{
					case "118":
						// Joins C118 and C119 of the current record with two full-width spaces; a
						// DBNull value becomes empty text in the concatenation.
						outrec_.Text[0] = DataRows[int.Parse(outrec_.FieldName.要素１) - 1][recno_]["C118"] + "　　" + DataRows[int.Parse(outrec_.FieldName.要素１) - 1][recno_]["C119"];
						break;

					//旧データの「○（内書き）」は常に印字
					case "130":
					case "140":
					case "150":
						// The mark is set only when the field's 実体なし flag is on; other fields keep
						// their text.
						if (outrec_.Jyoken.実体なし)
						{
							// The column is C1, the second digit of 要素３, then 0, e.g. "130" reads
							// C130. A zero amount leaves the mark blank.
							outrec_.Text[0] = ((decimal)DataRows[int.Parse(outrec_.FieldName.要素１) - 1][recno_][string.Format("C1{0}0", outrec_.FieldName.要素３.Substring(1, 1))] == 0) ? "" : "内";
						}
						break;

					//支払い調書用訂正理由部分は８ビットOneだけを表示
					case "21":
						// 無効 is shown only when KKIHON_T_1_1_7 is nonzero and the text is 1 or 3.
						// Any other text hides the field.
						if (dm_["KKIHON_T_1_1_7"].I != 0 && (outrec_.Text[0] == "1" || outrec_.Text[0] == "3"))
							outrec_.Text[0] = "無効";
						else
							outrec_.IsPrint = false;
						break;
					//提出用は年号を漢字表記に変換する。
					case "163":	//訂正申告書又は修正申告書の作成理由
					case "168":	//提出先
						// Both fields are replaced in place by what GengoFromShort returns.
						outrec_.Text[0] = Utility.GengoFromShort(outrec_.Text[0]);
						break;
				}
			}
			#endregion

			#region Zero
			/// <summary>
			/// 文書区分「退職所得の源泉徴収票・支払通知書」で、金額が０円の為印刷しない場所を制御します。
			/// </summary>
			/// <param name="fieldname_"></param>
			/// <param name="dm_"></param>
			/// <returns></returns>
			private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
			{
				switch (fieldname_.要素３)
				{
					case "132":
					case "133":
					case "134":
						// The column is C1, then digit 2 of 要素３, then 1, so 132, 133 and 134 all
						// read C131. A nonzero amount returns true.
						if ((decimal)DataRows[int.Parse(fieldname_.要素１) - 1][recno_][string.Format("C1{0}1", fieldname_.要素３.Substring(1, 1))] != 0)
						{
							return true;
						}
						break;
					case "142":
					case "143":
					case "144":
						// The same rule applies to the 14x fields, which all read C141.
						if ((decimal)DataRows[int.Parse(fieldname_.要素１) - 1][recno_][string.Format("C1{0}1", fieldname_.要素３.Substring(1, 1))] != 0)
						{
							return true;
						}
						break;
					case "152":
					case "153":
					case "154":
						// The 15x fields all read C151. Zero amounts and any field not listed
						// return false.
						if ((decimal)DataRows[int.Parse(fieldname_.要素１) - 1][recno_][string.Format("C1{0}1", fieldname_.要素３.Substring(1, 1))] != 0)
						{
							return true;
						}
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
			/// 文書区分「源泉徴収票・支払調書兼報告書　訂正」で、訂正事由行印字条件チェックイベントの実装です。
			/// </summary>
			/// <param name="OutRecClass">文字属性</param>
			//==========================================================================
			private void Inji(ref OutRecClass outrec_)
			{
				switch (outrec_.FieldName.ToString())
				{
					case "TAISYK_D_1_C23":
					case "TAISYK_D_2_C23":
					case "TAISYK_D_3_C23":
					case "TAISYK_D_4_C23":
					case "TAISYK_D_1_C21":
					case "TAISYK_D_3_C21":
						// Only these six full field names are matched, and only non-empty text
						// turns red.
						if (outrec_.Text[0] != "")
							outrec_.Color = System.Drawing.Color.Red;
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
				// The whole decision is delegated along with the form ID and the PRINT12 setting.
				// outrec_ is passed by ref, so the helper can change it.
				HoteiUtility.MaskMynumberPRINT(this.ID, ref outrec_, DataManager[HoteiUtility.PRINT12].I);
			}
			#endregion
			#endregion
		}
		#endregion
	}
}
