/*
 * Print class for the payment-extraction and payment-record adjustment pages that passes its ID
 * and DataManager to PrintClass and, through one constructor, stores a preview flag that only
 * derived classes can read.
 */
using System.Drawing.Printing;
using System.Windows.Forms;

using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hotei30 {
	/// <summary>
	/// 支払摘出変換ページ,支払調書印刷調整ページの印刷クラス
	/// </summary>
	public class ShiharaiTyusyuPrintClass : PrintClass {
		protected bool previewFlg;		//プレヴューのみ・印刷の制御フラグ

		#region public ShiharaiTyusyuPrintClass(string id_,DataManager dm_)
		/// <summary>
		/// This constructor leaves previewFlg at false.
		/// </summary>
		public ShiharaiTyusyuPrintClass(string id_, DataManager dm_)
			: base(id_, dm_) {
		}
		#endregion

		#region public ShiharaiTyusyuPrintClass(string id_, DataManager dm_ , bool Preview)
		/// <summary>
		/// 支払摘出変換ページ,支払調書印刷調整ページの印刷クラス　コンストラクタ
		/// </summary>
		/// <param name="id_">処理ID</param>
		/// <param name="dm_">各テーブルを含むDataManager</param>
		/// <param name="Preview_">プレビューのみ（印刷のみ・もしくは判断しない）場合は、true </param>
		public ShiharaiTyusyuPrintClass(string id_, DataManager dm_, bool Preview_)
			: base(id_, dm_) {
			// The base constructor runs before this line, so it cannot see the flag's value.
			previewFlg = Preview_;
		}
		#endregion

	}
}
