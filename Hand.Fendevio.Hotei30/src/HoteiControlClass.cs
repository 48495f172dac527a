namespace Hand.Fendevio.Hotei30
{
	/// <summary>
	/// 法定調書の作成区分（基本情報 KKIHON_T_1_1_7）の値
	/// </summary>
	public class HoteiControlClass
	{
		/// <summary>新規分の作成（訂正分でない）</summary>
		public const int SAKUSEI = 0;
	}
}
