// Stand-in for Adobe Reader, the host program that shows the help PDF (Hotei30.pdf). ShowHelp
// finds it in the registry keys that Adobe Reader's installer writes (App Paths\AcroRd32.exe and
// Adobe\Acrobat Reader\<version>\InstallPath), which "AcroRd32.exe /register" writes into Mono's
// registry (start.sh runs it); it starts it with the PDF, then sends it
// [DocOpen("…")][DocGoTo(NULL, n)] through DdeClient. This window takes those commands on the
// DDE service "AcroviewR11", topic "Control" (a loopback port named in DdeServerFile), says which
// file and page were asked for, keeps them in a log beside the server file, and opens the PDF
// with the system's viewer (xdg-open) where a desktop is.
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

using Hand.Fendevio.FendevioCommon2;
using Microsoft.Win32;

namespace Hand.Fendevio.HelpViewer
{
	/// <summary>
	/// Adobe Reader の代替（ヘルプの PDF とページを表示する）
	/// </summary>
	public class Program : Form
	{
		#region 定数

		/// <summary>登録するバージョン（DDE のサービス名は "AcroviewR" + 主番号）</summary>
		public const string VERSION = "11.0";

		/// <summary>DDE のサービス名</summary>
		public const string SERVICE = "AcroviewR11";

		/// <summary>DDE のトピック名</summary>
		public const string TOPIC = "Control";

		#endregion

		#region 変数

		/// <summary>ファイルとページの表示</summary>
		private Label _label;

		/// <summary>DDE コマンドの受け口</summary>
		private TcpListener _listener;

		#endregion

		/// <summary>
		/// 起動する。「/register」ならレジストリに登録して終わる。
		/// </summary>
		[STAThread]
		public static void Main(string[] args)
		{
			if (args.Length > 0 && args[0] == "/register")
			{
				Register(typeof(Program).Assembly.Location);
				return;
			}
			Application.Run(new Program(args.Length > 0 ? args[0] : ""));
		}

		/// <summary>
		/// Adobe Reader のインストーラーと同じキーにこのプログラムを登録する
		/// </summary>
		/// <param name="exePath_">このプログラムのパス</param>
		public static void Register(string exePath_)
		{
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\AcroRd32.exe"))
			{
				key.SetValue("", exePath_);
			}
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Adobe\Acrobat Reader\" + VERSION + @"\InstallPath"))
			{
				key.SetValue("", Path.GetDirectoryName(exePath_));
			}
		}

		/// <summary>
		/// コンストラクタ（DDE の受け口を開き、登録ファイルに書く）
		/// </summary>
		/// <param name="pdfPath_">開く PDF</param>
		public Program(string pdfPath_)
		{
			this.Text = "Adobe Reader（代替）";
			this.ClientSize = new Size(480, 80);
			_label = new Label() { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Text = Path.GetFileName(pdfPath_) };
			this.Controls.Add(_label);

			_listener = new TcpListener(IPAddress.Loopback, 0);
			_listener.Start();
			string file = DdeServerFile.GetPath(SERVICE, TOPIC);
			Directory.CreateDirectory(Path.GetDirectoryName(file));
			File.WriteAllText(file, ((IPEndPoint)_listener.LocalEndpoint).Port + " " + Process.GetCurrentProcess().Id);
			new Thread(Listen) { IsBackground = true }.Start();
		}

		/// <summary>
		/// 閉じるときに登録ファイルを消す
		/// </summary>
		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			_listener.Stop();
			File.Delete(DdeServerFile.GetPath(SERVICE, TOPIC));
			base.OnFormClosed(e);
		}

		/// <summary>
		/// DDE コマンドを1行ずつ受けて実行し、結果（OK かエラー内容）を返す
		/// </summary>
		private void Listen()
		{
			while (true)
			{
				TcpClient client;
				try
				{
					client = _listener.AcceptTcpClient();
				}
				catch (SocketException)
				{
					return;
				}
				using (client)
				using (StreamReader reader = new StreamReader(client.GetStream(), Encoding.UTF8))
				using (StreamWriter writer = new StreamWriter(client.GetStream(), new UTF8Encoding(false)) { AutoFlush = true })
				{
					string command = reader.ReadLine();
					string result = "OK";
					try
					{
						this.Invoke((MethodInvoker)(() => Execute(command)));
					}
					catch (Exception ex)
					{
						result = ex.Message;
					}
					writer.WriteLine(result);
				}
			}
		}

		/// <summary>
		/// [DocOpen("…")][DocGoTo(NULL, n)] を実行する（n は 0 から数えたページ）
		/// </summary>
		/// <param name="command_">DDE コマンド</param>
		private void Execute(string command_)
		{
			Match open = Regex.Match(command_ ?? "", @"\[DocOpen\(""(?<path>[^""]*)""\)\]");
			Match goTo = Regex.Match(command_ ?? "", @"\[DocGoTo\(NULL, *(?<page>-?\d+)\)\]");
			if (!open.Success || !goTo.Success)
			{
				throw new ArgumentException("実行できないコマンドです: " + command_);
			}
			string path = open.Groups["path"].Value;
			int page = int.Parse(goTo.Groups["page"].Value) + 1;
			if (!File.Exists(path))
			{
				throw new FileNotFoundException("ファイルがありません: " + path);
			}

			string text = Path.GetFileName(path) + "  " + page + "ページ";
			_label.Text = text;
			File.AppendAllText(DdeServerFile.GetPath(SERVICE, TOPIC) + ".log", path + "\t" + page + Environment.NewLine);
			Console.WriteLine(text);
			this.Activate();

			string viewer = FindViewer();
			if (viewer != null && !string.IsNullOrEmpty(Environment.GetEnvironmentVariable("DISPLAY")))
			{
				Process.Start(new ProcessStartInfo(viewer, "\"" + path + "\"") { UseShellExecute = false });
			}
		}

		/// <summary>
		/// PATH から xdg-open を探す
		/// </summary>
		private static string FindViewer()
		{
			foreach (string dir in (Environment.GetEnvironmentVariable("PATH") ?? "").Split(Path.PathSeparator))
			{
				if (dir.Length > 0 && File.Exists(Path.Combine(dir, "xdg-open")))
				{
					return Path.Combine(dir, "xdg-open");
				}
			}
			return null;
		}
	}
}
