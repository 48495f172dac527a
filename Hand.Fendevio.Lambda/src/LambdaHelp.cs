/*
 * Defines integer constants grouped by product under comment headings, plus one static lookup,
 * ZeirishiDialogHelpNo, that maps a ProductType and one of the six ZeirishiDialogType kinds to an
 * integer. The constants are compile-time values, so every place that names one, including the
 * returns inside the lookup, takes the number itself, and editing a constant changes all of those
 * results together. The lookup keeps no state and needs no setup. It returns 0 for any pair it
 * does not list.
 */
using System.Windows.Forms;

using Hand.Fendevio.FendevioCommon2;

namespace Hand.Fendevio.Lambda
{
	/// <summary>
	/// LambdaHelp の概要の説明です。
	/// </summary>
	public class LambdaHelp
	{
		
		#region ヘルプ番号
		//法人房
		public const int HP_HOJIN_START_TAIKEN = 597;
		/// <summary>
		/// Values repeat across groups: 134 here is also HP_SHOTOKU_OPTION_SETTING, and 61 serves
		/// HP_HOJIN_FILTER_SETTING, HP_UCHIWAKE_STATUS_EDIT and HP_SHOHI_STATUS_EDIT, so a bare
		/// number does not identify the group it came from.
		/// </summary>
		public const int HP_HOJIN_START1	= 162;	//制限機能起動
		public const int HP_HOJIN_START3	= 159;	//見習い起動１
		public const int HP_HOJIN_OPEN		= 59;	//摘要ファイル新規作成/事務所ファイル選択
		public const int HP_HOJIN_KURIKOSHI	= 84;	//新規作成（繰越申告）
		public const int HP_HOJIN_YOTEI		= 86;	//新規作成（予定申告）
		public const int HP_HOJIN_SHUSEI	= 88;	//新規作成（修正申告）
		public const int HP_HOJIN_FILTER_SETTING = 61;	//辞書修正
		public const int HP_HOJIN_OPTION_SETTING = 134;	//事務所環境設定
		public const int HP_HOJIN_BACKUP	= 64;	//バックアップ
		public const int HP_HOJIN_RESTORE	= 70;	//リストア
		public const int HP_HOJIN_STATUS_EDIT = 78;	//ステータス編集
		public const int HP_HOJIN_DELETE	= 75;	//削除
		public const int HP_HOJIN_PRINT_ADJUST	= 110;	//印刷位置調整
		public const int HP_HOJIN_PRINT_WHITE  = 102;
		public const int HP_HOJIN_PRINT_ATENA = 113;
		public const int HP_HOJIN_PRINT_OCR = 108;
		public const int HP_HOJIN_PRINT_PREVIEW = 39;
		public const int HP_HOJIN_SCHEMACHECK = 146;
		public const int HP_HOJIN_SCHEMAERRORLIST = 147;
		

		//内訳書
		public const int HP_UCHIWAKE_START_TAIKEN = 201;
		/// <summary>
		/// Each value is set on its own and declaration order means nothing; START1 is 104 while
		/// FILTER_SETTING just below is 45.
		/// </summary>
		public const int HP_UCHIWAKE_START1	= 104;	//制限機能起動
		public const int HP_UCHIWAKE_FILTER_SETTING	= 45;	//辞書修正
		public const int HP_UCHIWAKE_OPTION_SETTING	= 92;	//事務所環境設定
		public const int HP_UCHIWAKE_BACKUP	= 48;	//バックアップ
		public const int HP_UCHIWAKE_RESTORE = 54;	//リストア
		public const int HP_UCHIWAKE_STATUS_EDIT = 61;	//ステータス編集
		public const int HP_UCHIWAKE_DELETE	= 58;	//削除
		public const int HP_UCHIWAKE_PRINT_ADJUST = 77;	//印刷位置調整
		public const int HP_UCHIWAKE_PRINT_WHITE  = 70;
		public const int HP_UCHIWAKE_PRINT_PREVIEW = 29;
		public const int HP_UCHIWAKE_SCHEMACHECK = 99;
		public const int HP_UCHIWAKE_SCHEMAERRORLIST = 100;

		//消房

		public const int HP_SHOHI_START_TAIKEN = 302;
		public const int HP_SHOHI_START1	= 122;	//制限機能起動
		public const int HP_SHOHI_START2	= 311;	//見習い起動２
		public const int HP_SHOHI_OPEN		= 42;	//消費ファイル新規作成
		public const int HP_SHOHI_KURIKOSHI		= 67;	//新規作成（繰越申告）
		public const int HP_SHOHI_YOTEI		= 69;	//新規作成（予定申告）
		public const int HP_SHOHI_SHUSEI	= 71;	//新規作成（修正申告）
		public const int HP_SHOHI_FILTER_SETTING	= 44;	//辞書修正
		public const int HP_SHOHI_OPTION_SETTING	= 98;	//事務所環境設定
		public const int HP_SHOHI_BACKUP	= 47;	//バックアップ
		public const int HP_SHOHI_RESTORE	= 53;	//リストア
		public const int HP_SHOHI_STATUS_EDIT	= 61;	//ステータス編集
		public const int HP_SHOHI_DELETE	= 58;	//削除
		public const int HP_SHOHI_PRINT_ADJUST	= 80;	//印刷位置調整
		public const int HP_SHOHI_PRINT_WHITE = 73;
		public const int HP_SHOHI_PRINT_OCR = 78;
		public const int HP_SHOHI_PRINT_PREVIEW = 30;
		public const int HP_SHOHI_SCHEMACHECK = 106;
		public const int HP_SHOHI_SCHEMAERRORLIST = 107;

		//所得房
		public const int HP_SHOTOKU_START_TAIKEN = 432;//所得房
		public const int HP_SHOTOKU_START1	= 165;	//制限機能起動
		public const int HP_SHOTOKU_OPEN		= 45;	//摘要ファイル新規作成
		public const int HP_SHOTOKU_KURIKOSHI		= 69;	//新規作成（繰越申告）
		public const int HP_SHOTOKU_JUNBI_YOMIKOMI = 71; //準備P読込
		public const int HP_SHOTOKU_SHUSEI	= 73;	//新規作成（修正申告）
		public const int HP_SHOTOKU_FILTER_SETTING	= 47;	//辞書修正
		public const int HP_SHOTOKU_OPTION_SETTING	= 134;	//事務所環境設定
		public const int HP_SHOTOKU_BACKUP	= 50;	//バックアップ
		public const int HP_SHOTOKU_RESTORE	= 56;	//リストア
		public const int HP_SHOTOKU_STATUS_EDIT	= 63;	//ステータス編集
		public const int HP_SHOTOKU_DELETE	= 60;	//削除
		public const int HP_SHOTOKU_JUNBI_SAKUSEI	= 75;	//準備P作成
		public const int HP_SHOTOKU_JUNBI_INPUT	= 77;	//準備Pデータ入力
		/// <summary>
		/// 0 is also what ZeirishiDialogHelpNo returns when no pair matches, so a caller testing
		/// for 0 cannot tell this constant from that fallback.
		/// </summary>
		public const int HP_SHOTOKU_PRINT_ADJUST	= 0;	//印刷位置調整
		public const int HP_SHOTOKU_PRINT_WHITE = 82;
		public const int HP_SHOTOKU_PRINT_PREVIEW = 116;
		public const int HP_SHOTOKU_PRINT_PREVIEW_MYNUMBER = 157;
		public const int HP_SHOTOKU_SCHEMACHECK = 143;
		public const int HP_SHOTOKU_SCHEMAERRORLIST = 144;


		//相続税
		public const int HP_SINKOKUSHO_PRINT_ADJUST = 91;
		
		//青色申告
		public const int HP_AO_A3_PRINT_ADJUST = 96;
		/// <summary>
		/// HP_AO_A4_PRINT_ADJUST and HP_SHUSI_PRINT_ADJUST below both hold 101; they are two names
		/// for one number.
		/// </summary>
		public const int HP_AO_A4_PRINT_ADJUST = 101;

		//償却申告
		public const int HP_SHUSI_PRINT_ADJUST = 101;

		//住宅
		public const int HP_JUTAKU_PRINT_ADJUST = 105;	//印刷位置調整

		//国外財産
		public const int HP_KOKUGAI_PRINT_ADJUST = 110;	//印刷位置調整

		//財産総括
		public const int HP_ZAISAN_PRINT_ADJUST = 114;	//印刷位置調整

		//法定調書
		public const int HP_HOTEI_START_TAIKEN = 275;
		public const int HP_HOTEI_START1 = 176;
		public const int HP_HOTEI_FILTER_SETTING = 65;
		public const int HP_HOTEI_OPTION_SETTING = 149;
		public const int HP_HOTEI_BACKUP = 68;
		public const int HP_HOTEI_RESTORE = 74;
		public const int HP_HOTEI_STATUS_EDIT = 82;
		public const int HP_HOTEI_DELETE = 79;
		public const int HP_HOTEI_PRINT_ADJUST = 127;
		public const int HP_HOTEI_PRINT_WHITE = 113;
		public const int HP_HOTEI_PRINT_PREVIEW = 34;
		public const int HP_HOTEI_PRINT_PREVIEW_MYNUMBER = 170;
		public const int HP_HOTEI_SCHEMACHECK = 156;
		public const int HP_HOTEI_SCHEMAERRORLIST = 157;
		
		//原価房
		public const int HP_GENKA_START_TAIKEN = 403;
		public const int HP_GENKA_START1	= 116;	//制限機能起動
		public const int HP_GENKA_START2	= 421;	//見習い起動２
		public const int HP_GENKA_FILTER_SETTING	= 47;	//辞書修正
		public const int HP_GENKA_OPTION_SETTING	= 94;	//事務所環境設定
		public const int HP_GENKA_BACKUP	= 50;	//バックアップ
		public const int HP_GENKA_RESTORE	= 56;	//リストア
		public const int HP_GENKA_STATUS_EDIT	= 63;	//ステータス編集
		public const int HP_GENKA_DELETE	= 60;	//削除
		public const int HP_GENKA_PRINT_PREVIEW = 31;
		public const int HP_GENKA_SCHEMACHECK = 101;
		public const int HP_GENKA_SCHEMAERRORLIST = 102;
		
		//相続房
		public const int HP_SOZOK_START_TAIKEN = 309;
		public const int HP_SOZOK_START1	= 69;	//制限機能起動
		public const int HP_SOZOK_START2	= 323;	//見習い起動２
		public const int HP_SOZOK_OPEN		= 33;	//相続ファイル新規作成
		public const int HP_SOZOK_FILTER_SETTING	= 34;	//辞書修正
		public const int HP_SOZOK_OPTION_SETTING	= 63;	//事務所環境設定

		public const int HP_SOZOK_BACKUP	= 37;	//バックアップ
		public const int HP_SOZOK_RESTORE	= 38;	//リストア
		public const int HP_SOZOK_STATUS_EDIT	= 41;	//ステータス編集
		public const int HP_SOZOK_DELETE	= 39;	//削除
		public const int HP_SOZOK_PRINT_ADJUST	= 47;	//印刷位置調整
		public const int HP_SOZOK_PRINT_WHITE	= 45;	//白紙書類
		public const int HP_SOZOK_PRINT_PREVIEW = 51;

		/// <summary>
		/// This constant and the two SOZOK_ADJUST/ZOYO_ADJUST entries near it hold 47, the same as
		/// HP_SOZOK_PRINT_ADJUST, while the ZOYO OCR entry is 49.
		/// </summary>
		public const int HP_SOZOK_PRINT_SOZOK_OCR	=	47;	//相続税OCR用紙
		public const int HP_SOZOK_PRINT_SOZOK_ADJUST	=	47;	//相続税印刷位置調整
		public const int HP_SOZOK_PRINT_ZOYO_OCR	=	49;	//贈与税OCR用紙
		public const int HP_SOZOK_PRINT_ZOYO_ADJUST	=	47;	//贈与税印刷位置調整
		public const int HP_SOZOK_PRINT_ISAN	=	50;

		public const int HP_SOZOK_SCHEMACHECK = 59;
		public const int HP_SOZOK_SCHEMAERRORLIST = 60;

		#region 税理士ダイアログ関連

		/// <summary>
		/// The six members are matched by name in ZeirishiDialogHelpNo, not by their underlying
		/// values, so reordering them does not change any lookup result.
		/// </summary>
		public enum ZeirishiDialogType
		{
			税理士基本情報一括変更,
			税理士情報マスター,
			税理士情報マスター登録,
			税理士情報インポートファイル指定,
			税理士情報インポート選択,
			税理士情報エクスポート
		}
			
		/// <summary>
		/// Uses a nested switch, first on product_ and then on zeirishiDialog_, and each listed
		/// pair returns at once. A product not named in the outer switch, or a dialog value outside
		/// the six members (for example an int cast to the enum), reaches the final return 0.
		/// Results that name a constant depend on that constant's current value.
		/// </summary>
		public static int ZeirishiDialogHelpNo(ProductType product_, ZeirishiDialogType zeirishiDialog_)
		{
			switch (product_)
			{
				// The first two cases resolve to 80 (HP_SHOHI_PRINT_ADJUST) and 114
				// (HP_ZAISAN_PRINT_ADJUST), followed by the literals 116–119, so this product
				// gives 80, 114, 116, 117, 118, 119 in member order.
				case ProductType.消費税: 
					switch (zeirishiDialog_)
					{
						case ZeirishiDialogType.税理士基本情報一括変更: 
							return HP_SHOHI_PRINT_ADJUST;
						case ZeirishiDialogType.税理士情報マスター: 
							return HP_ZAISAN_PRINT_ADJUST;
						case ZeirishiDialogType.税理士情報マスター登録: 
							return 116;
						case ZeirishiDialogType.税理士情報インポートファイル指定: 
							return 117;
						case ZeirishiDialogType.税理士情報インポート選択: 
							return 118;
						case ZeirishiDialogType.税理士情報エクスポート: 
							return 119;
					}
					// This break is reached only when the inner switch matched no member. Control
					// then leaves the outer switch and returns 0.
					break;
				// The results are 76, then 100 (HP_UCHIWAKE_SCHEMAERRORLIST), 102, 103, 104
				// (HP_UCHIWAKE_START1) and 105 (HP_JUTAKU_PRINT_ADJUST). Changing either of those
				// grouped constants shifts these results too.
				case ProductType.内訳書: 
					switch (zeirishiDialog_)
					{
						case ZeirishiDialogType.税理士基本情報一括変更: 
							return 76;
						case ZeirishiDialogType.税理士情報マスター: 
							return HP_UCHIWAKE_SCHEMAERRORLIST;
						case ZeirishiDialogType.税理士情報マスター登録: 
							return 102;
						case ZeirishiDialogType.税理士情報インポートファイル指定: 
							return 103;
						case ZeirishiDialogType.税理士情報インポート選択: 
							return HP_UCHIWAKE_START1;
						case ZeirishiDialogType.税理士情報エクスポート: 
							return HP_JUTAKU_PRINT_ADJUST;
					}
					break;
				// Gives 65 through HP_HOTEI_FILTER_SETTING, then the literals 117–121 for the
				// remaining five kinds.
				case ProductType.法定調書: 
					switch (zeirishiDialog_)
					{
						case ZeirishiDialogType.税理士基本情報一括変更: 
							return HP_HOTEI_FILTER_SETTING;
						case ZeirishiDialogType.税理士情報マスター: 
							return 117;
						case ZeirishiDialogType.税理士情報マスター登録: 
							return 118;
						case ZeirishiDialogType.税理士情報インポートファイル指定: 
							return 119;
						case ZeirishiDialogType.税理士情報インポート選択: 
							return 120;
						case ZeirishiDialogType.税理士情報エクスポート: 
							return 121;
					}
					break;
				// The first kind resolves to 42 through HP_SHOHI_OPEN. The other five all return
				// the same literal 52.
				case ProductType.相続房: 
					switch (zeirishiDialog_)
					{
						case ZeirishiDialogType.税理士基本情報一括変更: 
							return HP_SHOHI_OPEN;
						case ZeirishiDialogType.税理士情報マスター: 
							return 52;
						case ZeirishiDialogType.税理士情報マスター登録: 
							return 52;
						case ZeirishiDialogType.税理士情報インポートファイル指定: 
							return 52;
						case ZeirishiDialogType.税理士情報インポート選択: 
							return 52;
						case ZeirishiDialogType.税理士情報エクスポート: 
							return 52;
					}
					break;
				// Gives 84 through HP_HOJIN_KURIKOSHI, then 133 and 135–138. 134 does not appear
				// here; it is the value of HP_HOJIN_OPTION_SETTING.
				case ProductType.法人房: 
					switch (zeirishiDialog_)
					{
						case ZeirishiDialogType.税理士基本情報一括変更: 
							return HP_HOJIN_KURIKOSHI;
						case ZeirishiDialogType.税理士情報マスター: 
							return 133;
						case ZeirishiDialogType.税理士情報マスター登録: 
							return 135;
						case ZeirishiDialogType.税理士情報インポートファイル指定: 
							return 136;
						case ZeirishiDialogType.税理士情報インポート選択: 
							return 137;
						case ZeirishiDialogType.税理士情報エクスポート: 
							return 138;
					}
					break;
				// The sequence is 63, 83, 85, 86, 87, 88. The 86 and 88 come from HP_HOJIN_YOTEI
				// and HP_HOJIN_SHUSEI in the 法人房 group, so editing those also changes this branch.
				case ProductType.原価房: 
					switch (zeirishiDialog_)
					{
						case ZeirishiDialogType.税理士基本情報一括変更: 
							return 63;
						case ZeirishiDialogType.税理士情報マスター: 
							return 83;
						case ZeirishiDialogType.税理士情報マスター登録: 
							return 85;
						case ZeirishiDialogType.税理士情報インポートファイル指定: 
							return HP_HOJIN_YOTEI;
						case ZeirishiDialogType.税理士情報インポート選択: 
							return 87;
						case ZeirishiDialogType.税理士情報エクスポート: 
							return HP_HOJIN_SHUSEI;
					}
					break;
				// The first three kinds borrow 65 (HP_HOTEI_FILTER_SETTING), 79 (HP_HOTEI_DELETE)
				// and 80 (HP_SHOHI_PRINT_ADJUST), giving the run 65, 79, 80, 81, 82, 83.
				case ProductType.所得房: 
					switch (zeirishiDialog_)
					{
						case ZeirishiDialogType.税理士基本情報一括変更: 
							return HP_HOTEI_FILTER_SETTING;
						case ZeirishiDialogType.税理士情報マスター: 
							return HP_HOTEI_DELETE;
						case ZeirishiDialogType.税理士情報マスター登録: 
							return HP_SHOHI_PRINT_ADJUST;
						case ZeirishiDialogType.税理士情報インポートファイル指定: 
							return 81;
						case ZeirishiDialogType.税理士情報インポート選択: 
							return 82;
						case ZeirishiDialogType.税理士情報エクスポート: 
							return 83;
					}
					break;
			}
			
			// Shared fallback for unlisted products and unmatched dialog kinds.
			return 0;
		}
	
		#endregion

		#endregion
	}
}
