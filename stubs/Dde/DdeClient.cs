// Stand-in for the DDE client (DDEML wrapper) of the framework's common library, which ShowHelp
// uses to send [DocOpen("…")][DocGoTo(NULL, n)] to Adobe Reader/Acrobat ("Acroview…", topic
// "Control"). There is no DDE here: Execute opens the PDF named in DocOpen with the system's
// viewer (xdg-open) when one exists; otherwise Connect fails with an exception, which
// ShowHelp.ConnectAdobeReader catches and reports.
using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;

namespace Hand.Fendevio.FendevioCommon2
{
	/// <summary>
	/// DDE クライアント（代替：システムのビューアで PDF を開く）
	/// </summary>
	public class DdeClient : IDisposable
	{
		/// <summary>
		/// 接続中か否か
		/// </summary>
		private bool _isConnected;

		/// <summary>
		/// クライアントとして初期化する
		/// </summary>
		/// <param name="flags">初期化フラグ</param>
		public void Initialize(int flags)
		{
		}

		/// <summary>
		/// サーバーへ接続する（xdg-open が無ければ失敗）
		/// </summary>
		/// <param name="service">サービス名</param>
		/// <param name="topic">トピック名</param>
		public void Connect(string service, string topic)
		{
			if (FindViewer() == null)
			{
				throw new InvalidOperationException("DDEサーバー " + service + "|" + topic + " に接続できません");
			}
			this._isConnected = true;
		}

		/// <summary>
		/// コマンドを実行する（DocOpen のファイルを開く）
		/// </summary>
		/// <param name="command">DDE コマンド</param>
		public void Execute(string command)
		{
			if (!this._isConnected)
			{
				throw new InvalidOperationException("DDEサーバーに接続していません");
			}
			Match m = Regex.Match(command, @"\[DocOpen\(""(?<path>[^""]*)""\)\]");
			if (!m.Success)
			{
				throw new ArgumentException("実行できないコマンドです: " + command);
			}
			ProcessStartInfo info = new ProcessStartInfo(FindViewer(), "\"" + m.Groups["path"].Value + "\"");
			info.UseShellExecute = false;
			Process.Start(info);
		}

		/// <summary>
		/// サーバーとの接続を終了する
		/// </summary>
		public void Disconnect()
		{
			this._isConnected = false;
		}

		/// <summary>
		/// クライアントとしての初期化を解除する
		/// </summary>
		public void Uninitialize()
		{
		}

		/// <summary>
		/// 破棄
		/// </summary>
		public void Dispose()
		{
			this._isConnected = false;
		}

		/// <summary>
		/// PATH から xdg-open を探す
		/// </summary>
		private static string FindViewer()
		{
			string path = Environment.GetEnvironmentVariable("PATH") ?? "";
			foreach (string dir in path.Split(Path.PathSeparator))
			{
				string file = Path.Combine(dir, "xdg-open");
				if (dir.Length > 0 && File.Exists(file))
				{
					return file;
				}
			}
			return null;
		}
	}
}
