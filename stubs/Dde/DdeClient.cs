// Stand-in for the DDE client (DDEML wrapper) of the framework's common library, which ShowHelp
// uses to send [DocOpen("…")][DocGoTo(NULL, n)] to Adobe Reader/Acrobat ("Acroview…", topic
// "Control"). There is no DDE here: a stand-in server (the help viewer stand-in, stubs/HelpViewer)
// names the loopback port it listens on in DdeServerFile; Connect fails with an exception when no
// such server runs, which ShowHelp.ConnectAdobeReader catches (and retries), and Execute sends the
// command there and fails with the server's answer when it is not "OK".
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace Hand.Fendevio.FendevioCommon2
{
	/// <summary>
	/// DDE クライアント（代替：DdeServerFile に登録されたサーバーへループバックで送る）
	/// </summary>
	public class DdeClient : IDisposable
	{
		/// <summary>
		/// 接続先のポート（0 は未接続）
		/// </summary>
		private int _port;

		/// <summary>
		/// クライアントとして初期化する
		/// </summary>
		/// <param name="flags">初期化フラグ</param>
		public void Initialize(int flags)
		{
		}

		/// <summary>
		/// サーバーへ接続する（サーバーが登録されていなければ失敗）
		/// </summary>
		/// <param name="service">サービス名</param>
		/// <param name="topic">トピック名</param>
		public void Connect(string service, string topic)
		{
			string file = DdeServerFile.GetPath(service, topic);
			if (!File.Exists(file))
			{
				throw new InvalidOperationException("DDEサーバー " + service + "|" + topic + " に接続できません");
			}
			this._port = int.Parse(File.ReadAllText(file).Split(' ')[0]);
		}

		/// <summary>
		/// コマンドを実行する
		/// </summary>
		/// <param name="command">DDE コマンド</param>
		public void Execute(string command)
		{
			if (this._port == 0)
			{
				throw new InvalidOperationException("DDEサーバーに接続していません");
			}
			using (TcpClient client = new TcpClient())
			{
				client.Connect(IPAddress.Loopback, this._port);
				NetworkStream stream = client.GetStream();
				StreamWriter writer = new StreamWriter(stream, new UTF8Encoding(false)) { AutoFlush = true };
				writer.WriteLine(command);
				string result = new StreamReader(stream, Encoding.UTF8).ReadLine();
				if (result != "OK")
				{
					throw new InvalidOperationException(result ?? "DDEサーバーから応答がありません");
				}
			}
		}

		/// <summary>
		/// サーバーとの接続を終了する
		/// </summary>
		public void Disconnect()
		{
			this._port = 0;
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
			this._port = 0;
		}
	}
}
