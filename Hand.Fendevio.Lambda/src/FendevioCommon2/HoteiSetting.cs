namespace Hand.Fendevio.FendevioCommon2
{
	/// <summary>
	/// 法定調書の設定
	/// </summary>
	public class HoteiSetting
	{
		/// <summary>
		/// 印刷の設定
		/// </summary>
		public PrintOption PrintOption { get; set; } = new PrintOption();

		/// <summary>
		/// 氏名一覧の表示
		/// </summary>
		public bool IsSimeiItiran { get; set; }

		#region 取込みパターン

		/// <summary>社員情報 パターン1</summary>
		public HoteiImportPattern Syain1 { get; set; } = new HoteiImportPattern();
		/// <summary>社員情報 パターン2</summary>
		public HoteiImportPattern Syain2 { get; set; } = new HoteiImportPattern();
		/// <summary>社員情報 パターン3</summary>
		public HoteiImportPattern Syain3 { get; set; } = new HoteiImportPattern();
		/// <summary>市町村情報 パターン1</summary>
		public HoteiImportPattern Sityou1 { get; set; } = new HoteiImportPattern();
		/// <summary>市町村情報 パターン2</summary>
		public HoteiImportPattern Sityou2 { get; set; } = new HoteiImportPattern();
		/// <summary>市町村情報 パターン3</summary>
		public HoteiImportPattern Sityou3 { get; set; } = new HoteiImportPattern();
		/// <summary>受給者情報 パターン1</summary>
		public HoteiImportPattern Jukyu1 { get; set; } = new HoteiImportPattern();
		/// <summary>受給者情報 パターン2</summary>
		public HoteiImportPattern Jukyu2 { get; set; } = new HoteiImportPattern();
		/// <summary>受給者情報 パターン3</summary>
		public HoteiImportPattern Jukyu3 { get; set; } = new HoteiImportPattern();
		/// <summary>不動産情報 パターン1</summary>
		public HoteiImportPattern Fudou1 { get; set; } = new HoteiImportPattern();
		/// <summary>不動産情報 パターン2</summary>
		public HoteiImportPattern Fudou2 { get; set; } = new HoteiImportPattern();
		/// <summary>不動産情報 パターン3</summary>
		public HoteiImportPattern Fudou3 { get; set; } = new HoteiImportPattern();
		/// <summary>給与データ パターン1</summary>
		public HoteiImportPattern Kyuyo1 { get; set; } = new HoteiImportPattern();
		/// <summary>給与データ パターン2</summary>
		public HoteiImportPattern Kyuyo2 { get; set; } = new HoteiImportPattern();
		/// <summary>給与データ パターン3</summary>
		public HoteiImportPattern Kyuyo3 { get; set; } = new HoteiImportPattern();
		/// <summary>賞与データ パターン1</summary>
		public HoteiImportPattern Syoyo1 { get; set; } = new HoteiImportPattern();
		/// <summary>賞与データ パターン2</summary>
		public HoteiImportPattern Syoyo2 { get; set; } = new HoteiImportPattern();
		/// <summary>賞与データ パターン3</summary>
		public HoteiImportPattern Syoyo3 { get; set; } = new HoteiImportPattern();

		#endregion
	}

	/// <summary>
	/// 印刷の設定（データの PRINT_T_0_* に写される）
	/// </summary>
	public class PrintOption
	{
		/// <summary>該当有無</summary>
		public int GaitouUmu { get; set; }
		/// <summary>整理番号</summary>
		public int SeiriNumber { get; set; }
		/// <summary>年分</summary>
		public int Nenbun { get; set; }
		/// <summary>総員内</summary>
		public int Souinai { get; set; }
		/// <summary>配偶者合計</summary>
		public int HaigusyaGoukei { get; set; }
		/// <summary>所得税徴収簿</summary>
		public int SyotokuzeiCyo { get; set; }
		/// <summary>社員の印刷順</summary>
		public int SyainPrintSort { get; set; }
		/// <summary>源泉徴収票の色1</summary>
		public int Color1Genhyo { get; set; }
		/// <summary>源泉徴収票の色2</summary>
		public int Color2Genhyo { get; set; }
		/// <summary>総括表の印刷形式</summary>
		public int SokatuPrintStyle { get; set; }
		/// <summary>ガイド</summary>
		public int Guid { get; set; }
		/// <summary>一組</summary>
		public int Hitokumi { get; set; }
	}
}
