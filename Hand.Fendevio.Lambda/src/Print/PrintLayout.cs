// =====================================================================================================
// 設計書（帳票レイアウト）の読込み
//
// 設計書は印刷データ DLL（"HoteiPrn30.dll" など）に代わり、プログラムの埋め込みリソースとして持つ。
// リソース名は「<名前空間>.<DLL名から拡張子を除いたもの>.<名前>.<種類>」で、末尾で照合する。
//   例  Hand.Fendevio.Hotei30.HoteiPrn30.FORMINFO.xml   （帳票目録）
//       Hand.Fendevio.Hotei30.HoteiPrn30.KSYAIN_1.xml   （設計書 ID ごとに１つ）
// 探す順は、起動アセンブリ、それから読込み済みの各アセンブリ。
//
// 帳票目録 FORMINFO（DrawClass.LoadLibrary("FORMINFO", dll, "XML") が文字列で返す）
//   <帳票情報>
//     <FORM xmlns="法定調書"><ID>GENHYO_5</ID><FormNumber>1</FormNumber><Title>…</Title><Teishutsu>true</Teishutsu></FORM>
//     …（xmlns は区分名：基本情報／法定調書／所得税徴収高計算書／一覧表／合計表等）
//   </帳票情報>
//
// 設計書（座標と大きさはすべてミリ、原点は用紙の左上）
//   <LAYOUT ID="KSYAIN" Title="社員一覧表" Paper="A4" Landscape="false">
//     <DETAIL Slot="1" Rows="15" Pitch="12" />        明細：データ枠 Slot を１頁 Rows 行、行間 Pitch ミリで繰り返す
//     <ITEM Name="KSYAIN_D_1_C14" X="20" Y="40" W="50" H="5" />   項目（下の属性）
//     <LINE X1="10" Y1="30" X2="200" Y2="30" Width="0.2" />       罫線
//     <BOX X="10" Y="30" W="190" H="200" Width="0.3" />            枠
//     <HEADER X="10" Y="5" W="190" H="5" />  <FOOTER X="10" Y="287" W="190" H="5" />   ヘッダー・フッター
//   </LAYOUT>
//   ITEM の属性（省略時の値）
//     Name      項目名（""）。"" は見出し（Text をそのまま印字）。名前の読み方は FieldNameClass を参照
//     Text      見出し、または実体なし項目の文字（""）
//     Font      フォント名（"Noto Sans CJK JP"）。"OCR" は DrawClass.Config.OcrFontName
//     Size      文字の大きさ（ミリ、3）        Style  FontStyle 名（Regular）
//     Align     Near／Center／Far（Near）       Stretch  横方向の伸縮率（1）
//     Format    数値の書式 string.Format 形式（""：数値にしない）
//     Digits    固定桁数（0）                   Zero   数値が 0 のとき 0 を印字するか（true。onJyokenZero があればそちらで決める）
//     Tag       個別判定要素（""）              NoData 実体なし（false）
//     MyNumber  個人番号の ID を持つ項目（false） Slot  明細のデータ枠番号（明細項目は要素１。0 で明細にしない）
//   ITEM／LINE／BOX 共通
//     Color     色名または #RRGGBB（Black）。見出し・罫線・枠はカラー印刷（IsColor）のときだけこの色
//     Target    印字対象区分のビット（0：常に印字。1 提出用、2 控用、4 白黒・合計表等、8 OCR）
//     Tag       個別判定要素。描画クラス側で見るタグ：
//               "固定"      明細のデータがない行でも判定に回す
//               "税務署用"  IsZeimu のとき印字しない
//               "ガイド"    PRINT_T_0_GUID が 0 のときだけ印字（ShiharaiTyosyoDrawClass.JyokenGuid）
//               "２枚目"～"４枚目"  支払調書の空きの枚目（IsPreview2～4）は印字しない
// =====================================================================================================
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml;

namespace Hand.Fendevio.Lambda.Print
{
	/// <summary>
	/// 設計書
	/// </summary>
	internal class PrintLayout
	{
		#region 定数
		/// <summary>
		/// 既定のフォント
		/// </summary>
		internal const string DefaultFontName = "Noto Sans CJK JP";
		#endregion

		#region プロパティ
		/// <summary>表題</summary>
		internal string Title = string.Empty;
		/// <summary>用紙</summary>
		internal string Paper = "A4";
		/// <summary>横向き</summary>
		internal bool Landscape;
		/// <summary>明細（データ枠番号 → 明細）</summary>
		internal Dictionary<int, LayoutDetail> Details = new Dictionary<int, LayoutDetail>();
		/// <summary>項目（設計書の順）</summary>
		internal List<LayoutItem> Items = new List<LayoutItem>();
		/// <summary>ヘッダー</summary>
		internal LayoutItem Header;
		/// <summary>フッター</summary>
		internal LayoutItem Footer;
		#endregion

		#region 読込み
		/// <summary>
		/// 埋め込みリソースを文字列で返す
		/// </summary>
		/// <param name="resName_">名前（設計書 ID、"FORMINFO"）</param>
		/// <param name="dllName_">印刷データ DLL 名</param>
		/// <param name="resType_">種類（"XML"）</param>
		internal static string LoadResource(string resName_, string dllName_, string resType_)
		{
			string suffix = "." + Path.GetFileNameWithoutExtension(dllName_) + "." + resName_ + "." + resType_.ToLowerInvariant();

			List<Assembly> assemblies = new List<Assembly>();
			if (Assembly.GetEntryAssembly() != null)
			{
				assemblies.Add(Assembly.GetEntryAssembly());
			}
			assemblies.AddRange(AppDomain.CurrentDomain.GetAssemblies());

			foreach (Assembly asm in assemblies)
			{
				if (asm.IsDynamic)
				{
					continue;
				}
				foreach (string name in asm.GetManifestResourceNames())
				{
					if (name.EndsWith(suffix, StringComparison.Ordinal))
					{
						using (StreamReader sr = new StreamReader(asm.GetManifestResourceStream(name), Encoding.UTF8))
						{
							return sr.ReadToEnd();
						}
					}
				}
			}
			throw new FileNotFoundException(string.Format("設計書 {0} が {1} にありません。", resName_, dllName_), resName_);
		}

		/// <summary>
		/// 設計書を読み込む
		/// </summary>
		/// <param name="id_">設計書 ID</param>
		/// <param name="dllName_">印刷データ DLL 名</param>
		/// <param name="config_">印刷の設定（OCR フォント名）</param>
		internal static PrintLayout Load(string id_, string dllName_, PrintConfig config_)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(LoadResource(id_, dllName_, "XML"));
			XmlElement root = doc.DocumentElement;

			PrintLayout layout = new PrintLayout();
			layout.Title = Attr(root, "Title", string.Empty);
			layout.Paper = Attr(root, "Paper", "A4");
			layout.Landscape = bool.Parse(Attr(root, "Landscape", "false"));

			foreach (XmlNode node in root.ChildNodes)
			{
				XmlElement e = node as XmlElement;
				if (e == null)
				{
					continue;
				}
				switch (e.Name)
				{
					case "DETAIL":
						LayoutDetail d = new LayoutDetail();
						d.Rows = int.Parse(Attr(e, "Rows", "1"));
						d.Pitch = Num(e, "Pitch", 0f);
						layout.Details[int.Parse(Attr(e, "Slot", "1"))] = d;
						break;
					case "ITEM":
						layout.Items.Add(ReadItem(e, LayoutItemKind.Item, config_));
						break;
					case "LINE":
						layout.Items.Add(ReadItem(e, LayoutItemKind.Line, config_));
						break;
					case "BOX":
						layout.Items.Add(ReadItem(e, LayoutItemKind.Box, config_));
						break;
					case "HEADER":
						layout.Header = ReadItem(e, LayoutItemKind.Item, config_);
						break;
					case "FOOTER":
						layout.Footer = ReadItem(e, LayoutItemKind.Item, config_);
						break;
				}
			}
			return layout;
		}

		private static LayoutItem ReadItem(XmlElement e_, LayoutItemKind kind_, PrintConfig config_)
		{
			LayoutItem item = new LayoutItem();
			item.Kind = kind_;
			item.Name = Attr(e_, "Name", string.Empty);
			item.Text = Attr(e_, "Text", string.Empty);
			if (kind_ == LayoutItemKind.Line)
			{
				item.Range = RectangleF.FromLTRB(Num(e_, "X1", 0f), Num(e_, "Y1", 0f), Num(e_, "X2", 0f), Num(e_, "Y2", 0f));
			}
			else
			{
				item.Range = new RectangleF(Num(e_, "X", 0f), Num(e_, "Y", 0f), Num(e_, "W", 0f), Num(e_, "H", 0f));
			}
			string fontName = Attr(e_, "Font", DefaultFontName);
			if (fontName == "OCR")
			{
				fontName = config_.OcrFontName;
			}
			item.Font = new Font(fontName, Num(e_, "Size", 3f),
				(FontStyle)Enum.Parse(typeof(FontStyle), Attr(e_, "Style", "Regular")), GraphicsUnit.World);
			item.Alignment = (StringAlignment)Enum.Parse(typeof(StringAlignment), Attr(e_, "Align", "Near"));
			item.Stretch = Num(e_, "Stretch", 1f);
			item.Format = Attr(e_, "Format", string.Empty);
			item.Digits = int.Parse(Attr(e_, "Digits", "0"));
			item.Zero = bool.Parse(Attr(e_, "Zero", "true"));
			item.Tag = Attr(e_, "Tag", string.Empty);
			item.NoData = bool.Parse(Attr(e_, "NoData", "false"));
			item.MyNumber = bool.Parse(Attr(e_, "MyNumber", "false"));
			item.LineWidth = Num(e_, "Width", 0.2f);
			item.Target = int.Parse(Attr(e_, "Target", "0"));
			string color = Attr(e_, "Color", "Black");
			item.Color = color.StartsWith("#") ? ColorTranslator.FromHtml(color) : Color.FromName(color);
			item.Slot = -1;
			if (e_.HasAttribute("Slot"))
			{
				item.Slot = int.Parse(e_.GetAttribute("Slot"));
			}
			return item;
		}

		private static string Attr(XmlElement e_, string name_, string default_)
		{
			return e_.HasAttribute(name_) ? e_.GetAttribute(name_) : default_;
		}

		private static float Num(XmlElement e_, string name_, float default_)
		{
			return e_.HasAttribute(name_) ? float.Parse(e_.GetAttribute(name_), CultureInfo.InvariantCulture) : default_;
		}
		#endregion
	}

	/// <summary>
	/// 明細
	/// </summary>
	internal class LayoutDetail
	{
		/// <summary>１頁の行数</summary>
		internal int Rows;
		/// <summary>行間（ミリ）</summary>
		internal float Pitch;
	}

	/// <summary>
	/// 設計書の要素の種類
	/// </summary>
	internal enum LayoutItemKind
	{
		Item,
		Line,
		Box,
	}

	/// <summary>
	/// 設計書の要素
	/// </summary>
	internal class LayoutItem
	{
		internal LayoutItemKind Kind;
		internal string Name;
		internal string Text;
		internal RectangleF Range;
		internal Font Font;
		internal StringAlignment Alignment;
		internal float Stretch;
		internal string Format;
		internal int Digits;
		internal bool Zero;
		internal string Tag;
		internal bool NoData;
		internal bool MyNumber;
		internal float LineWidth;
		internal int Target;
		internal Color Color;
		internal int Slot;
	}
}
