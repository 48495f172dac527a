namespace Hand.Fendevio.Lambda
{
	/// <summary>
	/// 項目属性（A_Cxx 列と単一項目の属性バイト）
	/// </summary>
	/// <remarks>
	/// 0:通常（計算値） 1:表示のみ 2:入力 3:計算対象外（利用者が値を確定） 4:計算値（利用者が上書き可） 5:非表示<br />
	/// 大文字・小文字の名前は同じ値の別名。計算で書き換えてよいかは Utility.DataFieldInputCheck が判定する
	/// </remarks>
	public enum FieldAttribute : byte
	{
		/// <summary>通常（計算値）</summary>
		NORMAL = 0,
		/// <summary>通常（NORMAL の別名）</summary>
		Normal = NORMAL,
		/// <summary>表示のみ（入力不可の計算値）</summary>
		DISPLAY = 1,
		/// <summary>読込専用（DISPLAY の別名）</summary>
		Read = DISPLAY,
		/// <summary>既定値表示（DISPLAY の別名）</summary>
		Default = DISPLAY,
		/// <summary>入力</summary>
		EDIT = 2,
		/// <summary>入力（EDIT の別名）</summary>
		Input = EDIT,
		/// <summary>計算対象外（利用者が確定した値）</summary>
		DISABLED = 3,
		/// <summary>確定（DISABLED の別名）</summary>
		FIXED = DISABLED,
		/// <summary>計算値（利用者が上書き可）</summary>
		CALC = 4,
		/// <summary>非表示</summary>
		GRAY = 5
	}
}
