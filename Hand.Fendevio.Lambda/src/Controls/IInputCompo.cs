namespace Hand.Fendevio.Lambda.Controls
{
	/// <summary>
	/// セルの入力コンポーネント（la* コントロール）が実装するインターフェースです。
	/// </summary>
	public interface IInputCompo
	{
		/// <summary>
		/// 入力中の値を確定し、セルから離れます。
		/// </summary>
		void LeaveCell();

		/// <summary>
		/// セルの値を読み直して表示し直します。
		/// </summary>
		void RefreshCell();
	}
}
