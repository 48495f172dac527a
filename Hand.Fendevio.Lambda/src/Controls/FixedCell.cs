/*
 * Describes a fixed text cell of a RowList and converts it to and from the "key=value;…" resource
 * text through CellTextFormat. FixedCellConverter connects this to the designer's TypeConverter
 * lookup. Keys that are not written keep the defaults, and an unknown key throws FormatException.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text;

namespace Hand.Fendevio.Lambda.Controls
{
	/// <summary>
	/// RowList の固定セル（見出しなどの文字）の定義です。
	/// </summary>
	/// <remarks>
	/// デザイナではリソースから読み込みます。書式は
	/// <c>Text=氏名;Location=0,1;Size=10,1</c>（ForeColor=Blue は省略可）です。
	/// </remarks>
	[Serializable]
	[TypeConverter(typeof(FixedCellConverter))]
	public class FixedCell
	{
		#region プロパティ
		/// <summary>表示する文字</summary>
		public string Text { get; set; } = "";

		/// <summary>位置（升目の列, 行）</summary>
		public Point Location { get; set; }

		/// <summary>大きさ（升目の幅, 高さ）</summary>
		public Size Size { get; set; } = new Size(1, 1);

		/// <summary>文字色（Color.Empty は RowList の文字色）</summary>
		public Color ForeColor { get; set; } = Color.Empty;
		#endregion

		/// <summary>
		/// 書式の文字列にします。
		/// </summary>
		public override string ToString()
		{
			var sb = new StringBuilder();
			CellTextFormat.Append(sb, "Text", Text);
			CellTextFormat.Append(sb, "Location", CellTextFormat.FromPoint(Location));
			CellTextFormat.Append(sb, "Size", CellTextFormat.FromSize(Size));
			// An empty color is not written, so parsing the text leaves ForeColor as Color.Empty
			// and the RowList text color stays in effect.
			if (!ForeColor.IsEmpty) CellTextFormat.Append(sb, "ForeColor", CellTextFormat.FromColor(ForeColor));
			return sb.ToString();
		}

		/// <summary>
		/// 書式の文字列から FixedCell を作ります。
		/// </summary>
		/// <param name="text_">「キー=値;…」の文字列</param>
		public static FixedCell Parse(string text_)
		{
			var cell = new FixedCell();
			foreach (var kv in CellTextFormat.Parse(text_))
			{
				switch (kv.Key)
				{
					// The text is kept untrimmed, so leading spaces survive. A stored "\n" becomes
					// Environment.NewLine here, and Append folds CRLF back to "\n" on writing,
					// which keeps the round trip stable.
					case "Text": cell.Text = kv.Value.Replace("\n", Environment.NewLine); break;
					case "Location": cell.Location = CellTextFormat.ToPoint(kv.Value); break;
					case "Size": cell.Size = CellTextFormat.ToSize(kv.Value); break;
					case "ForeColor": cell.ForeColor = CellTextFormat.ToColor(kv.Value); break;
					// Any key other than Text, Location, Size and ForeColor rejects the whole
					// string.
					default: throw new FormatException("FixedCell にないキーです: " + kv.Key);
				}
			}
			return cell;
		}
	}

	/// <summary>
	/// リソースの文字列と FixedCell を変換します。
	/// </summary>
	public class FixedCellConverter : TypeConverter
	{
		/// <summary>文字列から変換できます。</summary>
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
		}

		/// <summary>文字列から FixedCell にします。</summary>
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			// Format errors from Parse, ToPoint or ToColor propagate to the caller.
			if (value is string) return FixedCell.Parse((string)value);
			return base.ConvertFrom(context, culture, value);
		}

		/// <summary>FixedCell を文字列にします。</summary>
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(string) && value is FixedCell) return value.ToString();
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
