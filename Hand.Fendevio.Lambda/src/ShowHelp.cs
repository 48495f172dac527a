/*
 * Opens a PDF help file from the application's startup folder in an installed Adobe viewer and
 * moves it to a page. ShowPDFHelp and ShowPDFHelp2 both depend on the static pdfName, which must
 * be set first, and both pass into OpenPDFHelp. OpenPDFHelp takes the viewer's executable from the
 * registry App Paths entries, Reader first and then Acrobat. It builds a version tag such as "R11"
 * from Adobe's registry subkeys, which GetMaxVersion may replace with a DC tag. It then starts the
 * viewer and sends DDE commands through ConnectAdobeReader to the server "Acroview" plus that tag.
 * Registry failures are mostly swallowed and lead to the next fallback.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;

using Hand.Fendevio.FendevioCommon2;
using Microsoft.Win32;

namespace Hand.Fendevio.Lambda
{
	/// <summary>
	/// ヘルプ表示クラス
	/// </summary>
	public static class ShowHelp
	{
		#region メンバ変数の定義

		/// <summary>
		/// 不動産パラメータ 
		/// </summary>
		public static string stkOcrDlgName = string.Empty;

		/// <summary>
		/// ヘルプPDFファイル名
		/// </summary>
		public static string pdfName = string.Empty;
		
		#endregion

		#region パブリックメソッド
		/// <summary>
		/// ヘルプファイルを表示する
		/// </summary>
		/// <param name="PageNum_">指定のページ</param>
		public static void ShowPDFHelp(int PageNum_)
		{

			//ヘルプ表示
			ShowHelp.OpenPDFHelp(ShowHelp.pdfName,PageNum_);
		}
		/// <summary>
		/// 商品購入ごとのヘルプファイルを表示する
		/// </summary>
		public static void ShowPDFHelp2()
		{
			//ファイルが無ければ終了
			if(ShowHelp.pdfName == string.Empty)
			{
				// An empty pdfName means no help is configured, so nothing is shown.
				return;
			}

			//ポップアップヘルプ
			string[] itemName = ShowHelp.pdfName.Split('.');
			// Keeps only the text before the first dot and appends "2.pdf". For example "help.pdf"
			// becomes "help2.pdf" and "a.b.pdf" becomes "a2.pdf", always opened at page 1.
			OpenPDFHelp(itemName[0] + "2.pdf", 1);
		}

		/// <summary>
		/// ヘルプPDFの起動  
		/// </summary>
		/// <param name="pdfName_">起動するPDFファイル名</param>
		/// <param name="PageNum_">指定のページ</param>
		private static void OpenPDFHelp(string pdfName_,int PageNum_)
		{
			if(pdfName_ == string.Empty)
			{
				return;
			}

			//Acrobat.exe,AcroRd32.exeの起動
			//アドビのexeファイルのパス
			string path="";

			System.Diagnostics.Process p = null;

			// The name is resolved against Application.StartupPath; a rooted pdfName_ makes
			// Path.Combine return it unchanged.
			string pdfPath = System.IO.Path.Combine(Application.StartupPath, pdfName_);
			// A missing file shows a message and returns before any registry access.
			if( ! File.Exists(pdfPath) )
			{
				MessageManager.SimpleMessageShow("エラー","魔法陣ヘルプファイルが見つかりません","もう一度、魔法陣CD-ROMよりプログラムをインストールしてください。","HELP ERROR");
				return;
			}


				//Adobe Readerを起動
				string findKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\AcroRd32.exe";
				//Acrobatを起動
				string findKey2 = @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\Acrobat.exe";

				// An empty value name reads the key's default value, which for App Paths entries
				// holds the executable's full path.
				string keyName = "";

			// Stays "" unless a version is found. It becomes the suffix of the DDE server name,
			// e.g. "R11" gives "AcroviewR11", and its first letter chooses the Reader or Acrobat
			// connect path below.
			string maxVersion= "";
				// Selects the Wow6432Node branch of HKLM for every Adobe key read below.
				bool is64 = Is64BitOS();
				// One try covers both the path and the version scan. A missing App Paths key makes
				// OpenSubKey return null, and the dereference throws, leaving path "" so the
				// Acrobat lookup runs. A failure after the path was read keeps the path but may
				// leave maxVersion "".
				try
				{
					//Readerから起動する
					RegistryKey regKey;

					regKey = Registry.LocalMachine.OpenSubKey(findKey);

					path = (string) regKey.GetValue(keyName);

					regKey.Close();

						double readerVersion=0d;
						if( is64 )
						{
							string[] subKeys = Registry.LocalMachine.
								OpenSubKey("SOFTWARE").
								OpenSubKey("Wow6432Node").
								OpenSubKey("Adobe").
								OpenSubKey("Acrobat Reader").GetSubKeyNames();

							foreach(string strSubKey in subKeys)
							{
								Double temp;
								// Subkey names that do not parse as numbers, such as "DC", give 0
								// and can never beat readerVersion. A number only wins if its
								// subkey also has an InstallPath child. With "10.0" and "11.0"
								// both installed, 11.0 is kept.
								Double.TryParse(strSubKey,out temp);
								if( readerVersion < temp )
								{
									RegistryKey tempRegKey = Registry.LocalMachine.
										OpenSubKey("SOFTWARE").
										OpenSubKey("Wow6432Node").
										OpenSubKey("Adobe").
										OpenSubKey("Acrobat Reader").
										OpenSubKey(strSubKey).OpenSubKey("InstallPath");

									if(tempRegKey != null)
									{
										readerVersion = temp;
										tempRegKey.Close();
									}

								}
							}
						}
						else
						{
							string[] subKeys = Registry.LocalMachine.
								OpenSubKey("SOFTWARE").
								OpenSubKey("Adobe").
								OpenSubKey("Acrobat Reader").GetSubKeyNames();

							foreach(string strSubKey in subKeys)
							{
								Double temp;
								Double.TryParse(strSubKey,out temp);
								if( readerVersion < temp )
								{
									RegistryKey tempRegKey = Registry.LocalMachine.
										OpenSubKey("SOFTWARE").
										OpenSubKey("Adobe").
										OpenSubKey("Acrobat Reader").
										OpenSubKey(strSubKey).OpenSubKey("InstallPath");

									if(tempRegKey != null)
									{
										readerVersion = temp;
										tempRegKey.Close();
									}

								}
							}
						}
						// Only versions above 9.0 make a tag, taking the integer part: 11.0 gives
						// "R11". A result of 9.0 or below leaves maxVersion "".
						if( readerVersion > 9.0 )
						{
							maxVersion = "R"+readerVersion.ToString().Split('.')[0];
						}
					maxVersion = GetMaxVersion(maxVersion,true,is64);
				}
				catch(Exception )
				{
				}

				{					
					// The Acrobat lookup runs only when no Reader executable path was read.
					if( path == "" )
					{
						try
						{		
							//Acrobatにおける起動方法のPATHを取得する
							RegistryKey regKey;
							regKey = Registry.LocalMachine.OpenSubKey(findKey2);
							path = (string) regKey.GetValue(keyName);
							regKey.Close();

							{
								double acrobatVersion=0d;	
								if( is64 )
								{
									string[] subKeys = Registry.LocalMachine.
										OpenSubKey("SOFTWARE").
										OpenSubKey("Wow6432Node").
										OpenSubKey("Adobe").
										OpenSubKey("Adobe Acrobat").GetSubKeyNames();

									foreach(string strSubKey in subKeys)
									{
										Double temp;
										Double.TryParse(strSubKey,out temp);
										if( acrobatVersion < temp )
										{
											RegistryKey tempRegKey = Registry.LocalMachine.
												OpenSubKey("SOFTWARE").
												OpenSubKey("Wow6432Node").
												OpenSubKey("Adobe").
												OpenSubKey("Adobe Acrobat").
												OpenSubKey(strSubKey).OpenSubKey("InstallPath");

											if(tempRegKey != null)
											{
												acrobatVersion = temp;
												tempRegKey.Close();
											}

										}
									}
								}
								else
								{
									string[] subKeys = Registry.LocalMachine.
										OpenSubKey("SOFTWARE").
										OpenSubKey("Adobe").
										OpenSubKey("Adobe Acrobat").GetSubKeyNames();

									foreach(string strSubKey in subKeys)
									{
										Double temp;
										Double.TryParse(strSubKey,out temp);
										if( acrobatVersion < temp )
										{
											RegistryKey tempRegKey = Registry.LocalMachine.
												OpenSubKey("SOFTWARE").
												OpenSubKey("Adobe").
												OpenSubKey("Adobe Acrobat").
												OpenSubKey(strSubKey).OpenSubKey("InstallPath");

											if(tempRegKey != null)
											{
												acrobatVersion = temp;
												tempRegKey.Close();
											}

										}
									}
								}
								if( acrobatVersion > 9.0 )
								{
									maxVersion = "A"+acrobatVersion.ToString().Split('.')[0];
								}
							maxVersion = GetMaxVersion(maxVersion,false,is64);
							// Reaching here with no Acrobat version and an empty tag throws into
							// the catch below, which reports that the viewer is missing and stops.
							if( acrobatVersion == 0d && maxVersion == "" )
							{
								throw new Exception();//すべて見つからなかったら、エラーに通す
							}
							}
						}
						catch(Exception )
						{
							MessageManager.SimpleMessageShow("エラー","Adobe Readerが見つかりません","魔法陣のヘルプをご覧になるにはAdobe Reader10.0以上が必要です。","HELP ERROR");
							return;					
						}
					}
					
					//exeファイル名指定で起動
					p = System.Diagnostics.Process.Start(path, " \"" + pdfPath + "\"");
					//ファイルが開くのを待機
					try
					{
						// Lets the viewer finish starting before DDE is attempted. The
						// InvalidOperationException thrown for a process without a GUI is ignored,
						// and the connect attempts still go ahead.
						p.WaitForInputIdle( );
					}
					catch(InvalidOperationException)
					{
					}

					string serverName = "Acroview"+maxVersion;

					//Reader起動の場合
					if( maxVersion.StartsWith("R") )
					{
						// With a Reader tag there are up to three silent attempts, one second
						// apart, and then the method returns whatever the outcome; no message is
						// shown if all three fail.
						if(!ConnectAdobeReader(pdfPath,PageNum_,serverName,false))
						{
							//サーバーとのコネクトに失敗したら　一時待機して再度コネクトを試みる。
							System.Threading.Thread.Sleep(1000);

							//内訳の１回目はサーバー名が存在しないため初回起動エラーとなる
							if(!ConnectAdobeReader(pdfPath,PageNum_,serverName,false))
							{
								System.Threading.Thread.Sleep(1000);
								ConnectAdobeReader(pdfPath,PageNum_,serverName,false);
							}
						}
						return;
					}
				}
				
				// Reached for an Acrobat tag or an empty tag. It makes one attempt and reports any
				// error.
				ConnectAdobeReader(pdfPath,PageNum_,"Acroview"+maxVersion,true);

			}
		/// <summary>
		/// サーバへの接続処理
		/// </summary>
		/// <param name="pathPDF_">PDFファイルのフルパス</param>
		/// <param name="ServerName_"></param>
		/// <returns></returns>
		static public bool ConnectAdobeReader(string pathPDF_,int PageNum_,string serverName_,bool isError_)
		{
			// Becomes true only if every DDE step completes without an exception.
			bool result = false;

			// The page is sent zero-based. Path "C:\x\h.pdf" with page 5 gives
			// [DocOpen("C:\x\h.pdf")][DocGoTo(NULL, 4)], executed on topic "Control" between
			// Initialize/Connect and Disconnect/Uninitialize.
			try
			{
				// DDE送信開始
				// AdobeReaderのトピック、アイテムを指定 ( [DocOpen("∼.pdf")]  ･･･ Documentを開く )
				string DDEStr = @"[DocOpen(" + "\"" + pathPDF_ + "\")][DocGoTo(NULL, " + (PageNum_-1).ToString() + ")]";

				//DDE通信（処理が終わる際に接続終了）
				using (DdeClient Dde = new DdeClient())
				{
					// クライアントとして初期化
					Dde.Initialize(0);

					// サーバーへ接続
					Dde.Connect(serverName_, "Control");

					// 送信実行
					Dde.Execute(DDEStr);

					// サーバーへの接続を終了
					Dde.Disconnect();

					//　クライアントとしての初期化を解除
					Dde.Uninitialize();
				}
	
				result = true;

			}
			catch(Exception ex_)
			{
				// The retries pass false so that a failed attempt stays silent.
				if(isError_)
				{
					MessageBox.Show("ヘルプ処理中にエラーが発生しました" + Environment.NewLine + ex_.Message, "エラー");
				}
			}

			return result;
		}
		#endregion

		#region ヘルプ実装関連メソッド
		/// <summary>
		/// 64ビットシステム？
		/// </summary>
		/// <returns></returns>
		static private bool Is64BitOS()
		{
			// A missing value or "x86" may still be a 32-bit process on 64-bit Windows, which
			// PROCESSOR_ARCHITEW6432 reveals. Any other architecture value counts as 64-bit.
			string isWin64 = Environment.GetEnvironmentVariable("PROCESSOR_ARCHITECTURE");
			if (isWin64 == null || isWin64 == "x86")
			{
				string isWow64 = Environment.GetEnvironmentVariable("PROCESSOR_ARCHITEW6432");
				if (isWow64 == null || isWow64 == "x86")
				{
					//x86環境
					return false;
				}
				else
				{
					//x64環境
					return true;
				}
			}
			return true;
		}

		/// <summary>
		/// ADOBE のバージョンをGetAdobeDCVersionで取得できたものを優先するかどうか判別
		/// </summary>
		/// <param name="version_"></param>
		/// <param name="isReader_"></param>
		/// <param name="is64bit_"></param>
		/// <returns></returns>
		static private string GetMaxVersion(string version_, bool isReader_, bool is64bit_)
		{
			// When a DC key exists, the DC tag replaces version_. If no matching ARM product is
			// found, that tag is "", so an existing "R11" becomes "".
			string result = version_;

			try
			{
				if (IsAdobeDC(isReader_, is64bit_))
				{
					result = GetAdobeDCVersion(isReader_, is64bit_);
				}
			}
			catch
			{
				result = version_;
			}

			return result;
		}

		/// <summary>
		/// AdobeのDCを入れているかどうか判別
		/// </summary>
		/// <param name="isReader_"></param>
		/// <param name="is64bit_"></param>
		/// <returns></returns>
		static private bool IsAdobeDC(bool isReader_, bool is64bit_)
		{
			// Any missing key on the path throws on the chained OpenSubKey and yields false.
			bool result = false;

			try
			{
				if (is64bit_)
				{
					if (Registry.LocalMachine.OpenSubKey("SOFTWARE").OpenSubKey("Wow6432Node").OpenSubKey("Adobe").OpenSubKey(isReader_ ? "Acrobat Reader" : "Adobe Acrobat").OpenSubKey("DC") != null)
					{
						result = true;
					}
				}
				else
				{
					if (Registry.LocalMachine.OpenSubKey("SOFTWARE").OpenSubKey("Adobe").OpenSubKey(isReader_ ? "Acrobat Reader" : "Adobe Acrobat").OpenSubKey("DC") != null)
					{
						result = true;
					}
				}
			}
			catch
			{
				result = false;
			}

			return result;
		}

		/// <summary>
		/// Adobe DCのバージョンを取得する
		/// </summary>
		/// <param name="isReader_"></param>
		/// <param name="is64bit_"></param>
		/// <returns></returns>
		static private string GetAdobeDCVersion(bool isReader_, bool is64bit_)
		{
			// Scans the Adobe ARM Products subkeys for ProductName "ReaderServices" or
			// "AcrobatServices" and keeps the largest major version: ProductVersion "15.7.20033"
			// gives 15, then "R15". A product with no ProductName or ProductVersion throws, which
			// ends the scan but keeps the maximum found so far.
			string[] subkey;
			int verVal = 0;
			int maxVal = 0;
			string result = "";

			try
			{
				if (is64bit_)
				{
					//Adobe ARMの製品情報からバージョンを取得する
					subkey = Registry.LocalMachine.
						OpenSubKey("SOFTWARE").
						OpenSubKey("Wow6432Node").
						OpenSubKey("Adobe").
						OpenSubKey("Adobe ARM").
						OpenSubKey("Products").GetSubKeyNames();

					foreach(string s in subkey)
					{
						if (Registry.LocalMachine.
							OpenSubKey("SOFTWARE").
							OpenSubKey("Wow6432Node").
							OpenSubKey("Adobe").
							OpenSubKey("Adobe ARM").
							OpenSubKey("Products").
							OpenSubKey(s).GetValue("ProductName").ToString() == (isReader_ ? "ReaderServices" : "AcrobatServices"))
						{
							int.TryParse(Registry.LocalMachine.
								OpenSubKey("SOFTWARE").
								OpenSubKey("Wow6432Node").
								OpenSubKey("Adobe").
								OpenSubKey("Adobe ARM").
								OpenSubKey("Products").
								OpenSubKey(s).GetValue("ProductVersion").ToString().Split('.')[0], out verVal);
			
							if (maxVal < verVal)
							{
								maxVal = verVal;
							}
						}
					}
				}
				else
				{
					//Adobe ARMの製品情報からバージョンを取得する
					subkey = Registry.LocalMachine.
						OpenSubKey("SOFTWARE").
						OpenSubKey("Adobe").
						OpenSubKey("Adobe ARM").
						OpenSubKey("Products").GetSubKeyNames();

					foreach(string s in subkey)
					{
						if (Registry.LocalMachine.
							OpenSubKey("SOFTWARE").
							OpenSubKey("Adobe").
							OpenSubKey("Adobe ARM").
							OpenSubKey("Products").
							OpenSubKey(s).GetValue("ProductName").ToString() == (isReader_ ? "ReaderServices" : "AcrobatServices"))
						{
							int.TryParse(Registry.LocalMachine.
								OpenSubKey("SOFTWARE").
								OpenSubKey("Adobe").
								OpenSubKey("Adobe ARM").
								OpenSubKey("Products").
								OpenSubKey(s).GetValue("ProductVersion").ToString().Split('.')[0], out verVal);

							if (maxVal < verVal)
							{
								maxVal = verVal;
							}

						}
					}
				}
			}
			catch
			{	}
			
			// No match leaves maxVal at 0 and returns "".
			if (maxVal > 0)
			{
				result = (isReader_ ? "R" : "A") + maxVal.ToString();
			}
			return result;
		}
		#endregion
	}
}
