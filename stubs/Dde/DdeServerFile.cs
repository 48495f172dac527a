// Part of the DDE stand-in (see DdeClient.cs): where a stand-in DDE server (the help viewer
// stand-in, stubs/HelpViewer) leaves the loopback port it listens on, so that DdeClient.Connect
// finds the server by its service and topic names as DDE does.
using System.IO;

namespace Hand.Fendevio.FendevioCommon2
{
	/// <summary>
	/// DDE サーバーの登録ファイル（代替）
	/// </summary>
	internal static class DdeServerFile
	{
		/// <summary>
		/// サービス名・トピック名の登録ファイルのパス（中身は「ポート番号 プロセスID」）
		/// </summary>
		/// <param name="service">サービス名</param>
		/// <param name="topic">トピック名</param>
		public static string GetPath(string service, string topic)
		{
			return Path.Combine(Path.GetTempPath(), "dde", service + "." + topic);
		}
	}
}
