namespace Hand.Fendevio.Lambda.MyNumberInput
{
	/// <summary>
	/// マイナンバーを CSV で入出力する帳票（タブ）の種類です。
	/// </summary>
	public enum CSVTyohyo
	{
		社員情報,
		退職所得,
		報酬料金等,
		不動産,
		非居住者等,
		配当等,
	}
}
