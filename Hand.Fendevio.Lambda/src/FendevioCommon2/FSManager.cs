using System;
using System.IO;

namespace Hand.Fendevio.FendevioCommon2
{
	/// <summary>
	/// フォルダの確認結果（下位4ビットがエラー）
	/// </summary>
	[Flags]
	public enum FileSystemError
	{
		/// <summary>
		/// エラーなし
		/// </summary>
		None = 0x00,

		/// <summary>
		/// フォルダ（ドライブ）が見つからない
		/// </summary>
		UnMounted = 0x01,

		/// <summary>
		/// 確認中に不明なエラー
		/// </summary>
		Unknown = 0x08
	}

	/// <summary>
	/// ファイルシステム管理クラス
	/// </summary>
	public static class FSManager
	{
		/// <summary>
		/// フォルダが使えるか確認する
		/// </summary>
		/// <param name="dir">フォルダのパス（空のときはカレントフォルダ）</param>
		/// <returns>確認結果</returns>
		public static FileSystemError FolderCheck(string dir)
		{
			try
			{
				if (string.IsNullOrEmpty(dir))
				{
					dir = Environment.CurrentDirectory;
				}
				return Directory.Exists(dir) ? FileSystemError.None : FileSystemError.UnMounted;
			}
			catch (Exception)
			{
				return FileSystemError.Unknown;
			}
		}

		/// <summary>
		/// 確認結果のエラー内容を文字列にする
		/// </summary>
		/// <param name="error">確認結果</param>
		/// <returns>エラー内容</returns>
		public static string GetFileSystemErrorString(FileSystemError error)
		{
			if ((error & FileSystemError.UnMounted) != 0)
			{
				return "フォルダが見つかりません。ドライブやネットワークの準備ができているか確認してください。";
			}
			if ((error & FileSystemError.Unknown) != 0)
			{
				return "フォルダの確認中にエラーが発生しました。";
			}
			return "";
		}
	}
}
