using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shared
{
	/// <summary>
	/// 計算状態の定数（A_Cxx 列の項目属性と、区分の値）
	/// </summary>
	public class DKControl
	{
		/// <summary>
		/// 計算するか否か（項目属性）
		/// </summary>
		public enum KeiSanFlg : byte
		{
			/// <summary>計算しない（表示のみ）</summary>
			KeisanSinai = (byte)FieldAttribute.DISPLAY,
			/// <summary>計算済み（入力）</summary>
			Keisanzumi = (byte)FieldAttribute.EDIT,
			/// <summary>入力以後（入力した値を計算で書き換えない）</summary>
			NyuryokuIhou = (byte)FieldAttribute.DISABLED
		}

		/// <summary>
		/// 計算の状態（項目属性）
		/// </summary>
		public enum KeiStatus : byte
		{
			/// <summary>確定（利用者が値を確定）</summary>
			FlagOn = (byte)FieldAttribute.DISABLED,
			/// <summary>対象外（表示のみ）</summary>
			FlagOff = (byte)FieldAttribute.DISPLAY,
			/// <summary>計算未確定（計算値、利用者が上書き可）</summary>
			KeisanMiSinaki = (byte)FieldAttribute.CALC
		}

		/// <summary>
		/// 源泉徴収の区分（KOBETU2.C401）
		/// </summary>
		public enum EnteiTaisyoSoufu : byte
		{
			/// <summary>甲欄</summary>
			Kouran = 0,
			/// <summary>甲欄（年調なし）</summary>
			Kouranenchouki = 1,
			/// <summary>乙欄</summary>
			Otsuran = 2,
			/// <summary>丙欄</summary>
			Heiran = 3
		}
	}
}
