namespace Hand.Fendevio.Hotei30 {
	using System;
	using System.Collections.Generic;
	using System.Drawing.Printing;
	using System.Data;
	using System.Windows.Forms;

	using Hand.Fendevio.Lambda;
	using Hand.Fendevio.Lambda.Print;


	/// <summary>
	///	源泉徴収税額集計表兼納付書 用印刷クラス
	/// </summary>
	/// <hisotry>
	/// 作　成:	2009/07/30
	/// </hisotry>
	internal class PrintGOTRAN1 : PrintClass {
		#region コンストラクタ
		/// <summary>
		/// 初期化
		/// </summary>
		/// <param name="id_">
		/// 処理ID
		/// </param>
		/// <param name="dm_">
		/// DataManager
		/// </param>
		/// <history>
		/// 新規作成 2009/07/30
		/// </history>
		public PrintGOTRAN1 (string id_, DataManager dm_)
			: base (id_, dm_) {
		}
		#endregion
		#region SetSelectedItems
		/// <summary>
		/// 印刷対象項目の設定
		/// </summary>
		/// <remarks>
		/// 指定された表示順の項目を印刷する
		/// </remarks>
		/// <history>
		/// 作成 2008/04/23
		/// </history>
		/// <param name="item_">印刷対象項目</param>
		public override void SetSelectedItems (int item_) {
			// Queues one page for a single view index. Unlike the array overload, no lookup
			// against KJUKYU1 is made.
			DrawGOTRAN1 drawPage = new DrawGOTRAN1 (base.ID, "HoteiPrn30.dll", base.DataManager);
			drawPage.ViewIndex = item_;
			base.drawClasses.Add (drawPage);
		}
		/// <summary>
		/// 印刷対象項目の設定
		/// </summary>
		/// <remarks>
		/// 印刷対象項目を配列で受け取り印刷する
		/// </remarks>
		/// <history>
		/// 作成 2008/04/16
		/// 更新 2008/04/17 
		/// </history>
		/// <param name="items_">印刷対処項目の配列</param>
		public override void SetSelectedItems (bool[] items_) {
			DrawGOTRAN1 drawPage;
			// Rows sorted by VIEWIDX, so items_[i] selects the i-th row in display order. items_
			// must not be longer than this result.
			DataRow[] viewDataRows = base.DataManager.T.Tables["KJUKYU1"].Select ("", "VIEWIDX");

			if (items_.Length > 0) {
				for (int i = 0; i < items_.Length; i++) {
					if (items_[i]) {
						drawPage = new DrawGOTRAN1 (base.ID, "HoteiPrn30.dll", base.DataManager);
						drawPage.ViewIndex = (int)viewDataRows[i]["C1"];
						base.drawClasses.Add (drawPage);
					}
				}
			} else {
				// With an empty selection array, only view index 1 is printed.
				drawPage = new DrawGOTRAN1 (base.ID, "HoteiPrn30.dll", base.DataManager);
				drawPage.ViewIndex = 1;
				base.drawClasses.Add (drawPage);
			}
		}
		#endregion
		#region DrawGOTRAN1
		/// <summary>
		/// 内訳書 印刷ページ 描画クラス
		/// </summary>
		/// <history>
		/// 作成 2009/07/25
		/// </history>
		private class DrawGOTRAN1 : DrawClass {
			#region プロパティ
			public int ViewIndex {
				set {
					SetViewIndex (value);
				}
			}
			private static readonly int _row1 = 27;			// 明細行数(１行目：その94)
			#endregion
			#region コンストラクタ
			/// <summary>
			/// コンストラクタ
			/// </summary>
			/// <param name="id_">	
			/// 処理ＩＤ
			/// </param>
			/// <param name="printdll_">
			/// 帳票Ｘｍｌを含んだＤＬＬのパス
			/// </param>
			/// <param name="dm_">
			/// データマネージャー
			/// </param>
			/// <history>
			/// 作成:2009-07-25
			/// </history>
			public DrawGOTRAN1 (string id_, string printdll_, DataManager dm_) : base (id_, printdll_, dm_) {
				this.onJyokenZero += new JyokenZero (Zero);
				this.onJudgeJyoken += new judgeJyoken (JyokenPrint);
	
			}
			#endregion
			#region SetViewIndex
			/// <summary>
			/// 表示順を指定すると同時に印刷所定行数をセットする。
			/// </summary>
			/// <param name="value_">
			/// 表示順
			/// </param>
			/// <history>
			/// 作成:2009-07-25
			/// </history>
			public void SetViewIndex (int value_) {
				// Works on a copy so removing empty rows never alters the shared GOTRAN1 table.
				DataTable GOTRANDt = this.DataManager.T.Tables["GOTRAN1"].Copy ();		// GOTRAN1テーブル調整用

				// ページ数を調整するためにテーブルのレコード数をカウント
				DataRow[] TmpRows = GOTRANDt.Select ("C1 = " + value_.ToString (), "VIEWIDX");

				// Walks back from the last row by VIEWIDX and stops at the first non-empty one.
				// Only trailing empty rows are dropped; empty rows between filled ones stay.
				for (int i = TmpRows.Length - 1; i >= 0; i--) {
					if (Table_GOTRAN_0.IsGOTRANEmptyRow (TmpRows[i], this.DataManager, false)) {
						GOTRANDt.Rows.Remove (TmpRows[i]);		// 空レコードは除外する
					} else {
						break;
					}
				}


				int rowCount = PrintUtility.RecordCount (GOTRANDt, "C1 = " + value_.ToString ());
				if (this.DataManager != null && rowCount > 0) {

					// Ceiling division by 27 rows per page, e.g. 27 rows gives 1 page and 28 rows
					// gives (28+26)/27 = 2. With 0 rows MaxPageNo is left as the base class set
					// it.
					this.MaxPageNo = (rowCount + (_row1 - 1)) / _row1;
				}

				// recno_ in the handlers indexes DataRows[1], the trimmed detail rows.
				this.DataRows = new DataRow[2][];
				this.DataRows[0] = this.DataManager.T.Tables["KJUKYU1"].Select ("C1 = " + value_.ToString (), "VIEWIDX");	// 給与処理反映1
				this.DataRows[1] = GOTRANDt.Select ("C1 = " + value_.ToString (), "VIEWIDX");					// 源泉徴収簿2
			}
			#endregion
			#region Zero
			/// <summary>
			/// ゼロ印刷の判定
			/// </summary>
			/// <param name="fieldname_">	
			/// フィールド名称クラス
			/// </param>
			/// <param name="dm_">
			/// データマネージャー
			/// </param>
			/// <param name="recno_">
			/// レコードナンバー
			/// </param>
			/// <history>
			/// 作成:2009-07-25
			/// </history>
			private bool Zero (FieldNameClass fieldname_, DataManager dm_, int recno_) {
				switch (fieldname_.ToString ()) {
				case "GOTRAN_D_2_C310":						// 対象月の税額
					// The paid-tax field is printed even at zero whenever the same row's monthly
					// tax C309 is nonzero.
					if ((Decimal)this.DataRows[1][recno_]["C309"] != 0) {
						return true;
					}
					break;
				}
				return false;
			}
			#endregion
			#region JyokenPrint
			/// <summary>
			/// 条件分岐
			/// </summary>
			/// <param name="outrec_">	
			/// 出力レコード
			/// </param>
			/// <param name="dm_">
			/// データマネージャー
			/// </param>
			/// <param name="recno_">
			/// レコードナンバー
			/// </param>
			/// <history>
			/// 作成:2009-07-25
			/// </history>
			private void JyokenPrint (ref OutRecClass outrec_, DataManager dm_, int recno_) {
				decimal total3 = 0, total5 = 0;

				switch (outrec_.FieldName.ToString ()) {
				case "PRINT_PageNo":
					outrec_.Text[0] = this.CurPageNo.ToString ();
					break;

				case "GOTRAN_T_1_1_4":									// 対象月の所得税，復興特別所得税の額合計
				case "GOTRAN_T_1_1_5":									// 対象月の納付税額合計
					total3 = 0;
					total5 = 0;
					// Sums every detail row of this view index, not just the current page, so both
					// totals show the full-month figure on every page.
					for (int i = 0; i < this.DataRows[1].Length; i++) {
						total3 += (Decimal)this.DataRows[1][i]["C309"];
						total5 += (Decimal)this.DataRows[1][i]["C310"];
					}
					if (outrec_.FieldName.ToString () == "GOTRAN_T_1_1_4") {
						// Printed unsigned; the sign is carried by IsMinus instead.
						outrec_.Text[0] = string.Format (outrec_.OutFormat.FormatString, Math.Abs (total3));
						outrec_.IsMinus = (total3 < 0);
						outrec_.IsPrint = (total3 != 0);

					} else {
						outrec_.Text[0] = string.Format (outrec_.OutFormat.FormatString, Math.Abs (total5));
						outrec_.IsMinus = (total5 < 0);
						// A zero paid total is still shown when the monthly total is nonzero.
						// Otherwise IsPrint keeps its incoming value.
						if (total5 == 0) {
							outrec_.IsPrint = (total3 != 0);
						}
					}
					break;

				case "GOTRAN_D_1_C311":									// 未払額（再掲）
					// Only these two exact values produce text; any other value prints blank.
					if (this.DataRows[1][recno_]["C311"].ToString () == "当年未払") {
						outrec_.Text[0] = "(当年未払)";
					} else if (this.DataRows[1][recno_]["C311"].ToString () == "前年未払") {
						outrec_.Text[0] = "(前年未払)";
					} else {
						outrec_.Text[0] = "";
					}
					break;

				default:
					switch (outrec_.Jyoken.個別判定要素) {
					case "支払月日中点":
						// A detail row prints only if at least one of these columns holds a value.
						outrec_.IsPrint = ((int)this.DataRows[1][recno_]["C301"] != 0 ||	// 退職有無
						(int)this.DataRows[1][recno_]["C302"] != 0 ||						// 扶養家族の数
						this.DataRows[1][recno_]["C305"].ToString () != "" ||				// 社会保険等の金額
						this.DataRows[1][recno_]["C307"].ToString () != "" ||				// 社会保障協定適用開始年月
						(Decimal)this.DataRows[1][recno_]["C309"] != 0 ||					// 対象月の税額
						(Decimal)this.DataRows[1][recno_]["C310"] != 0 ||					// 納付税額
						this.DataRows[1][recno_]["C311"].ToString () != "" ||				// 未払い額（再掲）
						this.DataRows[1][recno_]["C308"].ToString () != "" ||				// 報酬・料金等の別（今年度）
						this.DataRows[1][recno_]["C304"].ToString () != "");				// 報酬・料金等の別（二年越し）	
						break;
					}
					break;
				}
			}
			#endregion
		}
		#endregion
	}
}
