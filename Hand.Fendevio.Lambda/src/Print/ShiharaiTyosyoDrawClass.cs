/*
 * Draws a four-sheet payment record set and decides which parts of it print. GetPrintData keeps
 * the rows the user selected. SetDrawClass fills the four sheet slots from those rows according to
 * the Hitokumi setting and marks empty sheets. The JyokenMaisu handler registered in the
 * constructor then stops output on those empty sheets.
 */
using System.Data;

namespace Hand.Fendevio.Lambda.Print
{
	/// <summary>
	/// 支払調書（４枚１組の用紙）の描画クラス
	/// DataRows[0]～[3] が１枚目～４枚目。１組に何件載せるかは印刷設定の Hitokumi
	/// （0：１件を４枚に、1：２件を２枚ずつ、2：４件を１枚ずつ）で決まる。
	/// </summary>
	public class ShiharaiTyosyoDrawClass : DrawClass
	{
		#region フィールド
		/// <summary>プレビューから作られた</summary>
		protected bool previewFlg;

		private bool _isPreview2;
		private bool _isPreview3;
		private bool _isPreview4;
		#endregion

		#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ShiharaiTyosyoDrawClass(string id_, string printdll_, DataManager dm_)
			: base(id_, printdll_, dm_)
		{
			// Registers the handler that hides output on sheets marked empty.
			this.onJudgeJyoken += new judgeJyoken(this.JyokenMaisu);
		}

		/// <summary>
		/// プレビュー用のコンストラクタ
		/// </summary>
		public ShiharaiTyosyoDrawClass(string id_, string printdll_, DataManager dm_, bool PreviewFlg_)
			: this(id_, printdll_, dm_)
		{
			this.previewFlg = PreviewFlg_;
		}
		#endregion

		#region プロパティ
		/// <summary>２枚目が空き（印字しない）</summary>
		public bool IsPreview2
		{
			set { _isPreview2 = value; }
		}

		/// <summary>３枚目が空き（印字しない）</summary>
		public bool IsPreview3
		{
			set { _isPreview3 = value; }
		}

		/// <summary>４枚目が空き（印字しない）</summary>
		public bool IsPreview4
		{
			set { _isPreview4 = value; }
		}
		#endregion

		#region 判定
		/// <summary>
		/// 空きの枚目（"２枚目"～"４枚目" のタグ）は印字しない
		/// </summary>
		private void JyokenMaisu(ref OutRecClass outrec_, DataManager dm_, int recno_)
		{
			string tag = outrec_.Jyoken.個別判定要素;
			// The Is flags are set by SetDrawClass. Matching is done by text within the record's
			// tag.
			if ((_isPreview2 && tag.IndexOf("２枚目") != -1)
				|| (_isPreview3 && tag.IndexOf("３枚目") != -1)
				|| (_isPreview4 && tag.IndexOf("４枚目") != -1))
			{
				outrec_.IsPrint = false;
			}
		}

		/// <summary>
		/// 訂正区分（"追　加"・"訂　正"・"無　効"）の印字。作成時（訂正でない）は印字しない
		/// </summary>
		protected virtual void InjiHantei_Muko(ref OutRecClass outrec_, DataManager dm_)
		{
			if (dm_["KKIHON_T_1_1_7"].I == 0)
			{
				outrec_.IsPrint = false;
				return;
			}
			switch (outrec_.Text[0])
			{
				case "訂　正":
					outrec_.Text[0] = "訂正分";
					break;
				case "無　効":
					outrec_.Text[0] = "無効";
					break;
				default:
					outrec_.Text[0] = string.Empty;
					break;
			}
		}
		#endregion

		#region 静的メソッド
		/// <summary>
		/// 選んだ行だけのテーブルを返す（VIEWIDX 順の添字で選ぶ）
		/// </summary>
		/// <param name="items_">印刷するか</param>
		/// <param name="table_">元のテーブル</param>
		public static DataTable GetPrintData(bool[] items_, DataTable table_)
		{
			// Clone copies only the schema. Selected rows are imported in VIEWIDX order, so items
			// {true, false, true} keep the first and third rows.
			DataTable dt = table_.Clone();
			DataRow[] rows = table_.Select("", "VIEWIDX");
			for (int i = 0; i < rows.Length && i < items_.Length; i++)
			{
				if (items_[i])
				{
					dt.ImportRow(rows[i]);
				}
			}
			return dt;
		}

		/// <summary>
		/// dt_ の i_ 行目から１組分を描画クラスの枠に入れる。i_ は最後に入れた行に進む
		/// </summary>
		/// <param name="draw_">描画クラス</param>
		/// <param name="dt_">GetPrintData のテーブル</param>
		/// <param name="i_">行</param>
		public static DrawClass SetDrawClass(ShiharaiTyosyoDrawClass draw_, DataTable dt_, ref int i_)
		{
			int persons;
			// Hitokumi 1 gives 2 people per set and 2 gives 4. Any other value gives 1.
			switch (ConfigManager.GetInstance().Setting.HoteiSetting.PrintOption.Hitokumi)
			{
				case 1:
					persons = 2;
					break;
				case 2:
					persons = 4;
					break;
				default:
					persons = 1;
					break;
			}
			int copies = 4 / persons;

			draw_.DataRows = new DataRow[4][];
			for (int p = 0; p < persons; p++)
			{
				// For example, with Hitokumi 1 there are 2 copies: slots 0 and 1 get row i_, and
				// slots 2 and 3 get row i_+1. If i_+1 is past the end, slots 2 and 3 get an empty
				// array.
				DataRow[] rows = i_ + p < dt_.Rows.Count ? new DataRow[] { dt_.Rows[i_ + p] } : new DataRow[0];
				for (int c = 0; c < copies; c++)
				{
					draw_.DataRows[p * copies + c] = rows;
				}
			}
			// Sheets with no row are flagged so that JyokenMaisu suppresses their output.
			draw_.IsPreview2 = draw_.DataRows[1].Length == 0;
			draw_.IsPreview3 = draw_.DataRows[2].Length == 0;
			draw_.IsPreview4 = draw_.DataRows[3].Length == 0;
			draw_.MaxPageNo = 1;
			// Leaves i_ on the last row used. For example, i_=0 with 2 people and 3 rows gives 1,
			// so the next set starts at i_+1.
			i_ = System.Math.Min(i_ + persons, dt_.Rows.Count) - 1;
			return draw_;
		}

		/// <summary>
		/// 記入の手引き（"ガイド" のタグ）は印刷設定 PRINT_T_0_GUID が 0 のときだけ印字する
		/// </summary>
		public static void JyokenGuid(ref OutRecClass outrec_, DataManager dm_, int recno_)
		{
			// Guide records print only when PRINT_T_0_GUID is 0.
			if (outrec_.Jyoken.個別判定要素.IndexOf("ガイド") != -1 && dm_["PRINT_T_0_GUID"].I != 0)
			{
				outrec_.IsPrint = false;
			}
		}
		#endregion
	}
}
