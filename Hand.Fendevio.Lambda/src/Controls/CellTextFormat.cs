/*
 * Reads and writes the "key=value;…" text shared by Cell and FixedCell. Parse undoes escapes and
 * splits into key/value pairs, and Append escapes one value and adds it. The Point, Size and Color
 * helpers convert single values in both directions. Writing with Append and reading with Parse
 * gives back the original value.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Text;

namespace Hand.Fendevio.Lambda.Controls
{
	/// <summary>
	/// Cell / FixedCell をリソース（.resx の &lt;value&gt;）に書く文字列の読み書きです。
	/// </summary>
	/// <remarks>
	/// 書式は「キー=値」を「;」で区切って並べたものです。
	/// 例: <c>FieldName=KSYAIN_D_1_C2;Location=10,0;Size=20,1;Attribute=Input;ValueType=文字列;MaxInt=20</c>
	/// 値の中の「\」「;」は「\\」「\;」、改行は「\n」と書きます。
	/// Location（列,行）と Size（幅,高さ）は RowList の升目（半角1文字 × 1行）の単位です。
	/// 書かれていないキーは既定値のままです。
	/// </remarks>
	internal static class CellTextFormat
	{
		/// <summary>
		/// 文字列をキーと値の組に分けます。
		/// </summary>
		internal static List<KeyValuePair<string, string>> Parse(string text_)
		{
			var list = new List<KeyValuePair<string, string>>();
			var sb = new StringBuilder();
			var items = new List<string>();
			// This is a single pass. A backslash takes the next character literally (n becomes a
			// newline), an unescaped ';' ends an item, and anything else is copied. For example,
			// "Text=a\;b;Size=2,1" yields the items "Text=a;b" and "Size=2,1".
			for (int i = 0; i < text_.Length; i++)
			{
				char c = text_[i];
				// A backslash at the very end has no next character, so it falls through and is
				// kept as a plain backslash.
				if (c == '\\' && i + 1 < text_.Length)
				{
					char n = text_[++i];
					sb.Append(n == 'n' ? '\n' : n);
				}
				else if (c == ';')
				{
					items.Add(sb.ToString());
					sb.Length = 0;
				}
				else
				{
					sb.Append(c);
				}
			}
			// The text after the last ';' is also an item, so no trailing separator is needed.
			// text_ must not be null.
			items.Add(sb.ToString());
			foreach (string item in items)
			{
				// Blank items, such as those from ";;" or a trailing ';', are skipped.
				if (item.Trim() == "") continue;
				int p = item.IndexOf('=');
				if (p < 0) throw new FormatException("\"キー=値\" の形ではありません: " + item);
				// Only the first '=' splits the item, so a value may contain '='. The key is
				// trimmed and the value is not.
				list.Add(new KeyValuePair<string, string>(item.Substring(0, p).Trim(), item.Substring(p + 1)));
			}
			return list;
		}

		/// <summary>
		/// キーと値を書式の文字列に加えます。
		/// </summary>
		internal static void Append(StringBuilder sb_, string key_, string value_)
		{
			if (sb_.Length > 0) sb_.Append(';');
			sb_.Append(key_).Append('=');
			// Backslashes are doubled first, so the backslashes added for ';' and newlines are not
			// doubled again. CRLF is folded to LF before LF becomes "\n", so "a;b\r\nc" is written
			// as a\;b\nc. value_ must not be null.
			sb_.Append(value_.Replace("\\", "\\\\").Replace(";", "\\;").Replace("\r\n", "\n").Replace("\n", "\\n"));
		}

		/// <summary>「x,y」を Point にします。</summary>
		internal static Point ToPoint(string value_)
		{
			int[] v = ToPair(value_);
			return new Point(v[0], v[1]);
		}

		/// <summary>「w,h」を Size にします。</summary>
		internal static Size ToSize(string value_)
		{
			int[] v = ToPair(value_);
			return new Size(v[0], v[1]);
		}

		private static int[] ToPair(string value_)
		{
			string[] s = value_.Split(',');
			// Exactly two parts are required, so "10,0" gives {10, 0}, while "10" or "1,2,3"
			// throws. int.Parse throws on non-numbers.
			if (s.Length != 2) throw new FormatException("\"数,数\" の形ではありません: " + value_);
			return new int[] { int.Parse(s[0].Trim(), CultureInfo.InvariantCulture), int.Parse(s[1].Trim(), CultureInfo.InvariantCulture) };
		}

		/// <summary>Point を「x,y」にします。</summary>
		internal static string FromPoint(Point p_)
		{
			return p_.X.ToString(CultureInfo.InvariantCulture) + "," + p_.Y.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>Size を「w,h」にします。</summary>
		internal static string FromSize(Size s_)
		{
			return s_.Width.ToString(CultureInfo.InvariantCulture) + "," + s_.Height.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>色の名前（Blue）または「#RRGGBB」を Color にします。</summary>
		internal static Color ToColor(string value_)
		{
			value_ = value_.Trim();
			// A leading '#' selects HTML parsing, as in "#FF0000". Otherwise the name must be a
			// known color, because FromName returns a non-known color for unknown names instead of
			// failing.
			if (value_.StartsWith("#")) return ColorTranslator.FromHtml(value_);
			Color c = Color.FromName(value_);
			if (!c.IsKnownColor) throw new FormatException("色の名前ではありません: " + value_);
			return c;
		}

		/// <summary>Color を名前または「#RRGGBB」にします。</summary>
		internal static string FromColor(Color c_)
		{
			// A named color is written by name. Any other color is rebuilt from its ARGB value and
			// written as #RRGGBB, so alpha is not kept.
			return c_.IsNamedColor ? c_.Name : ColorTranslator.ToHtml(Color.FromArgb(c_.ToArgb()));
		}
	}
}
