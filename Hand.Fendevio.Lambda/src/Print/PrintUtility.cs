using System.Data;

namespace Hand.Fendevio.Lambda.Print
{
	/// <summary>
	/// 印刷用ユーティリティ
	/// </summary>
	public static class PrintUtility
	{
		/// <summary>
		/// 条件に合うレコード数を返す
		/// </summary>
		/// <param name="table_">テーブル</param>
		/// <param name="filter_">抽出条件（"" は全件）</param>
		/// <returns>レコード数</returns>
		public static int RecordCount(DataTable table_, string filter_)
		{
			return table_.Select(filter_).Length;
		}
	}

	/// <summary>
	/// 印字対象区分（DrawClass.TargetFlags に入れる値）
	/// 1 提出用、4 白黒・合計表等、8 OCR。None は区分なし（全項目を印字）。
	/// </summary>
	public class PrintControl
	{
		/// <summary>
		/// 区分なし
		/// </summary>
		public const int None = 0;
	}

	/// <summary>
	/// 印刷モード
	/// </summary>
	public enum PrintMode
	{
		/// <summary>プレビュー</summary>
		Preview,
		/// <summary>用紙へ印刷</summary>
		PrintToPaper,
		/// <summary>OCR用紙へ印刷</summary>
		OCR,
		/// <summary>A5用紙へ印刷</summary>
		A5,
	}

	/// <summary>
	/// 印刷の設定
	/// </summary>
	public class PrintConfig
	{
		/// <summary>
		/// OCR項目に使うフォント名（設計書の Font="OCR"）
		/// </summary>
		public string OcrFontName
		{
			get { return "OCRB"; }
		}
	}
}
