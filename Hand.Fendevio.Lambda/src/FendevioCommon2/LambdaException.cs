/*
 * Wraps framework errors and turns the exception chain into text and into a message code.
 * GetExceptionDetailString walks from this exception through every InnerException and lists each
 * cause. JudgmentException looks at a single exception and maps its type and Win32 error code to
 * one of M17 to M20.
 */
using System;
using System.IO;
using System.Text;

namespace Hand.Fendevio.FendevioCommon2
{
	/// <summary>
	/// フレームワークの例外
	/// </summary>
	public class LambdaException : Exception
	{
		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="message">メッセージ</param>
		public LambdaException(string message)
			: base(message)
		{
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="message">メッセージ</param>
		/// <param name="innerException">元の例外</param>
		public LambdaException(string message, Exception innerException)
			: base(message, innerException)
		{
		}

		#endregion

		#region パブリックメソッド

		/// <summary>
		/// 例外の詳細（種類、メッセージ、スタックトレース）を元の例外までたどって文字列にする
		/// </summary>
		/// <returns>詳細文字列</returns>
		public string GetExceptionDetailString()
		{
			StringBuilder sb = new StringBuilder();
			// Each level of the chain becomes its own block, and blocks are separated by a blank
			// line.
			for (Exception e = this; e != null; e = e.InnerException)
			{
				// Only this exception is skipped when its message is empty; inner exceptions are
				// always listed.
				if (e == this && string.IsNullOrEmpty(e.Message))
				{
					continue;
				}
				if (sb.Length > 0)
				{
					sb.AppendLine();
				}
				sb.AppendLine(e.GetType().FullName + ": " + e.Message);
				if (e.StackTrace != null)
				{
					sb.AppendLine(e.StackTrace);
				}
			}
			// Removes the newline left by the last AppendLine.
			return sb.ToString().TrimEnd();
		}

		/// <summary>
		/// 元の例外の原因を判定してメッセージコードを返す
		/// M17: メモリ不足など（再起動を促す）、M18: アクセス権・書込み禁止・ディスク未準備、
		/// M19: ネットワーク、M20: 空き容量不足、判定できないときは空文字
		/// </summary>
		/// <param name="situation">例外が発生した処理の状況</param>
		/// <returns>メッセージコード</returns>
		public string JudgmentException(ExceptionSituation situation)
		{
			// Only one level is examined, so a cause nested deeper than the direct inner exception
			// is not classified.
			Exception e = this.InnerException ?? this;

			if (e is OutOfMemoryException)
			{
				return "M17";
			}
			if (e is UnauthorizedAccessException || e is System.Security.SecurityException)
			{
				return "M18";
			}
			if (e is DriveNotFoundException)
			{
				return "M18";
			}
			if (e is IOException)
			{
				// The low 16 bits of an HResult hold the Win32 code, so 0x80070070 & 0xFFFF gives
				// 0x70 and returns M20.
				switch (e.HResult & 0xFFFF)
				{
					case 0x70:	// ERROR_DISK_FULL
					case 0x27:	// ERROR_HANDLE_DISK_FULL
						return "M20";
					case 0x13:	// ERROR_WRITE_PROTECT
					case 0x15:	// ERROR_NOT_READY
					case 0x20:	// ERROR_SHARING_VIOLATION
					case 0x21:	// ERROR_LOCK_VIOLATION
					case 0x05:	// ERROR_ACCESS_DENIED
						return "M18";
					case 0x35:	// ERROR_BAD_NETPATH
					case 0x33:	// ERROR_REM_NOT_LIST
					case 0x3B:	// ERROR_UNEXP_NET_ERR
					case 0x40:	// ERROR_NETNAME_DELETED
					case 0x43:	// ERROR_BAD_NET_NAME
						return "M19";
				}
				// Mono では ENOSPC がメッセージでしか分からない
				if (e.Message.IndexOf("Disk full", StringComparison.OrdinalIgnoreCase) >= 0)
				{
					return "M20";
				}
			}
			// Any other exception, including an IOException with an unlisted code, gives an empty
			// string.
			return "";
		}

		#endregion
	}
}
