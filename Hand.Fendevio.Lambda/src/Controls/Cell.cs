/*
 * Describes one data cell of a RowList and converts it to and from the single-line "key=value;…"
 * text kept in resources. ToString writes every property in a fixed order through CellTextFormat,
 * which handles escaping. Parse starts from a default Cell and overwrites only the keys present.
 * CellConverter plugs both directions into the TypeConverter mechanism, so the designer can read
 * and write Cell lists as strings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text;

namespace Hand.Fendevio.Lambda.Controls
{
	/// <summary>
	/// RowList のデータセル（入力・表示する項目）の定義です。
	/// </summary>
	/// <remarks>
	/// デザイナではリソースから読み込みます。書式は「キー=値」を「;」で区切って並べたもので、キーはプロパティ名です。
	/// 例: <c>FieldName=KSYAIN_D_1_C2;Location=10,0;Size=20,1;Attribute=Input;ValueType=文字列;MaxInt=20;MoveNext=KSYAIN_D_1_C3</c>
	/// </remarks>
	[Serializable]
	[TypeConverter(typeof(CellConverter))]
	public class Cell
	{
		#region プロパティ
		/// <summary>フィールド番号（例: KSYAIN_D_1_C2, GHOTEI_T_1_1_1）</summary>
		public string FieldName { get; set; } = "";

		/// <summary>位置（升目の列, 行）</summary>
		public Point Location { get; set; }

		/// <summary>大きさ（升目の幅, 高さ）</summary>
		public Size Size { get; set; } = new Size(1, 1);

		/// <summary>属性（入力／表示）</summary>
		public FieldAttribute Attribute { get; set; } = FieldAttribute.Input;

		/// <summary>値の型</summary>
		public ValueType ValueType { get; set; } = ValueType.文字列;

		/// <summary>文字列は最大の半角文字数、数値は整数部の桁数</summary>
		public short MaxInt { get; set; }

		/// <summary>数値の小数部の桁数</summary>
		public short MaxDec { get; set; }

		/// <summary>複数行の文字列か</summary>
		public bool MultiLine { get; set; }

		/// <summary>数字だけの文字列か（郵便番号など。桁区切りをせず、先頭の0を残す）</summary>
		public bool StringNum { get; set; }

		/// <summary>Shift+Tab で移る先のフィールド番号</summary>
		public string MovePrev { get; set; } = "";

		/// <summary>Tab / Enter で移る先のフィールド番号</summary>
		public string MoveNext { get; set; } = "";

		/// <summary>← で移る先のフィールド番号</summary>
		public string MoveLeft { get; set; } = "";

		/// <summary>→ で移る先のフィールド番号</summary>
		public string MoveRight { get; set; } = "";

		/// <summary>↑ で移る先のフィールド番号</summary>
		public string MoveUp { get; set; } = "";

		/// <summary>↓ で移る先のフィールド番号</summary>
		public string MoveDown { get; set; } = "";

		/// <summary>入力に使うコントロールの名前（laCheckBox・laRadioGroup など。空なら laTextBox / laComboBox）</summary>
		public string Editor { get; set; } = "";
		#endregion

		/// <summary>
		/// 書式の文字列にします。
		/// </summary>
		public override string ToString()
		{
			// All keys except Editor are always written, so the text is complete even when values
			// equal their defaults. Numbers use the invariant culture, so the text reads the same
			// under any locale.
			var sb = new StringBuilder();
			CellTextFormat.Append(sb, "FieldName", FieldName);
			CellTextFormat.Append(sb, "Location", CellTextFormat.FromPoint(Location));
			CellTextFormat.Append(sb, "Size", CellTextFormat.FromSize(Size));
			CellTextFormat.Append(sb, "Attribute", Attribute.ToString());
			CellTextFormat.Append(sb, "ValueType", ValueType.ToString());
			CellTextFormat.Append(sb, "MaxInt", MaxInt.ToString(CultureInfo.InvariantCulture));
			CellTextFormat.Append(sb, "MaxDec", MaxDec.ToString(CultureInfo.InvariantCulture));
			CellTextFormat.Append(sb, "MultiLine", MultiLine.ToString());
			CellTextFormat.Append(sb, "StringNum", StringNum.ToString());
			CellTextFormat.Append(sb, "MovePrev", MovePrev);
			CellTextFormat.Append(sb, "MoveNext", MoveNext);
			CellTextFormat.Append(sb, "MoveLeft", MoveLeft);
			CellTextFormat.Append(sb, "MoveRight", MoveRight);
			CellTextFormat.Append(sb, "MoveUp", MoveUp);
			CellTextFormat.Append(sb, "MoveDown", MoveDown);
			// Editor is left out when empty. Parse keeps its default of "" in that case, so the
			// round trip is unchanged.
			if (Editor != "") CellTextFormat.Append(sb, "Editor", Editor);
			return sb.ToString();
		}

		/// <summary>
		/// 書式の文字列から Cell を作ります。
		/// </summary>
		/// <param name="text_">「キー=値;…」の文字列</param>
		public static Cell Parse(string text_)
		{
			// Missing keys keep the property defaults, so "FieldName=A;Size=20,1" gives Location
			// (0,0), Attribute Input and ValueType 文字列. A key given twice is applied twice, and
			// the last value wins.
			var cell = new Cell();
			// Escapes are already resolved at this point, but values are not trimmed, so each case
			// below trims for itself.
			foreach (var kv in CellTextFormat.Parse(text_))
			{
				string v = kv.Value;
				switch (kv.Key)
				{
					case "FieldName": cell.FieldName = v.Trim(); break;
					case "Location": cell.Location = CellTextFormat.ToPoint(v); break;
					case "Size": cell.Size = CellTextFormat.ToSize(v); break;
					// Enum.Parse matches the exact name written by ToString, such as Input. An
					// unknown name throws ArgumentException.
					case "Attribute": cell.Attribute = (FieldAttribute)Enum.Parse(typeof(FieldAttribute), v.Trim()); break;
					case "ValueType": cell.ValueType = (ValueType)Enum.Parse(typeof(ValueType), v.Trim()); break;
					// short.Parse throws FormatException on non-numbers and OverflowException
					// outside −32768 to 32767.
					case "MaxInt": cell.MaxInt = short.Parse(v.Trim(), CultureInfo.InvariantCulture); break;
					case "MaxDec": cell.MaxDec = short.Parse(v.Trim(), CultureInfo.InvariantCulture); break;
					// bool.Parse ignores case, so both the True written by ToString and a
					// hand-written true are accepted.
					case "MultiLine": cell.MultiLine = bool.Parse(v.Trim()); break;
					case "StringNum": cell.StringNum = bool.Parse(v.Trim()); break;
					case "MovePrev": cell.MovePrev = v.Trim(); break;
					case "MoveNext": cell.MoveNext = v.Trim(); break;
					case "MoveLeft": cell.MoveLeft = v.Trim(); break;
					case "MoveRight": cell.MoveRight = v.Trim(); break;
					case "MoveUp": cell.MoveUp = v.Trim(); break;
					case "MoveDown": cell.MoveDown = v.Trim(); break;
					case "Editor": cell.Editor = v.Trim(); break;
					// An unknown key stops the whole parse, so a misspelled key is reported
					// instead of being silently dropped.
					default: throw new FormatException("Cell にないキーです: " + kv.Key);
				}
			}
			return cell;
		}
	}

	/// <summary>
	/// リソースの文字列と Cell を変換します。
	/// </summary>
	public class CellConverter : TypeConverter
	{
		/// <summary>文字列から変換できます。</summary>
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			// Only string sources are handled here; other types go to the base converter.
			return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
		}

		/// <summary>文字列から Cell にします。</summary>
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			// Formatting errors from Cell.Parse propagate to the caller, such as the resource
			// reader.
			if (value is string) return Cell.Parse((string)value);
			return base.ConvertFrom(context, culture, value);
		}

		/// <summary>Cell を文字列にします。</summary>
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			// The string form is the same text that ConvertFrom accepts, so a value written by the
			// designer can be read back.
			if (destinationType == typeof(string) && value is Cell) return value.ToString();
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
