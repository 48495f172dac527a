/*
 * Re-wraps an output record's text so that no line is longer than limit_ bytes in Shift_JIS, where
 * a full-width character counts as two bytes.
 */
using System.Collections.Generic;
using System.Text;

using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Lambda
{
	/// <summary>
	/// ユーティリティ（印刷）
	/// </summary>
	public static partial class Utility
	{
		/// <summary>
		/// 税理士の住所を欄に合わせる。１行が limit_ バイト（Shift_JIS、全角２）を超えるときは
		/// limit_ バイトごとに行を分ける
		/// </summary>
		/// <param name="outrec_">出力レコード</param>
		/// <param name="limit_">１行のバイト数</param>
		public static void ZeirishiAddressStringAdjust(ref OutRecClass outrec_, int limit_)
		{
			Encoding sjis = Encoding.GetEncoding("Shift_JIS");
			// The record's lines are joined with no separator, so the existing line breaks are
			// dropped and the whole text is split again from the start.
			string text = string.Join(string.Empty, outrec_.Text);
			if (sjis.GetByteCount(text) <= limit_)
			{
				return;
			}

			List<string> lines = new List<string>();
			StringBuilder line = new StringBuilder();
			int bytes = 0;
			foreach (char c in text)
			{
				int n = sjis.GetByteCount(c.ToString());
				// A character that would push the line over the limit starts a new line. For
				// example, with limit 10, five full-width characters (10 bytes) fill one line and
				// the sixth begins the next.
				if (bytes + n > limit_)
				{
					lines.Add(line.ToString());
					line.Length = 0;
					bytes = 0;
				}
				line.Append(c);
				bytes += n;
			}
			lines.Add(line.ToString());
			outrec_.Text = lines.ToArray();
		}
	}
}
