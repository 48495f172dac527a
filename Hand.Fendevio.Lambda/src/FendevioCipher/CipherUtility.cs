/*
 * Compresses byte data and encrypts it with AES, reverses that, and makes new random IDs. Encrypt
 * gzips the input inside an AES CryptoStream and puts the random IV unencrypted in front of the
 * output. Decrypt reads that IV back and runs the same chain in reverse. Both get the same key
 * from GetKey, so Decrypt reads only data laid out the way Encrypt writes it.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Text;

namespace Hand.Fendevio.FendevioCipher
{
	/// <summary>
	/// 暗号化ユーティリティ
	/// </summary>
	public static class CipherUtility
	{
		#region メンバ変数の定義

		/// <summary>
		/// 暗号化キー（AES 256bit）の元になる文字列
		/// </summary>
		private const string KEY_SOURCE = "Hand.Fendevio.FendevioCipher.CipherDataManager";

		#endregion

		#region パブリックメソッド

		/// <summary>
		/// 新しい ID（UUID）を作成する
		/// </summary>
		/// <returns>ハイフン区切りの UUID 文字列</returns>
		public static string UuidCreate()
		{
			return Guid.NewGuid().ToString();
		}

		#endregion

		#region 内部メソッド

		/// <summary>
		/// データを圧縮(GZip)して AES で暗号化する（先頭に IV を付ける）
		/// </summary>
		/// <param name="data_">平文のデータ</param>
		/// <returns>暗号化したデータ</returns>
		internal static byte[] Encrypt(byte[] data_)
		{
			using (Aes aes = Aes.Create())
			using (MemoryStream ms = new MemoryStream())
			{
				aes.Key = GetKey();
				aes.GenerateIV();
				// The IV goes into ms before the CryptoStream is attached, so it stays plain as
				// the first 16 bytes, where Decrypt looks for it.
				ms.Write(aes.IV, 0, aes.IV.Length);
				using (CryptoStream cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
				using (GZipStream gz = new GZipStream(cs, CompressionMode.Compress))
				{
					gz.Write(data_, 0, data_.Length);
				}
				// Disposing gz first flushes the gzip trailer into cs, and disposing cs then
				// writes the final padded block; ToArray still works on ms after cs has closed it.
				return ms.ToArray();
			}
		}

		/// <summary>
		/// Encrypt で暗号化したデータを元に戻す
		/// </summary>
		/// <param name="data_">暗号化したデータ</param>
		/// <returns>平文のデータ</returns>
		internal static byte[] Decrypt(byte[] data_)
		{
			using (Aes aes = Aes.Create())
			{
				// AES BlockSize is 128 bits, so the IV is 16 bytes and the input must be at least
				// that long.
				byte[] iv = new byte[aes.BlockSize / 8];
				Array.Copy(data_, iv, iv.Length);
				aes.Key = GetKey();
				aes.IV = iv;
				using (MemoryStream src = new MemoryStream(data_, iv.Length, data_.Length - iv.Length))
				using (CryptoStream cs = new CryptoStream(src, aes.CreateDecryptor(), CryptoStreamMode.Read))
				using (GZipStream gz = new GZipStream(cs, CompressionMode.Decompress))
				using (MemoryStream dst = new MemoryStream())
				{
					gz.CopyTo(dst);
					return dst.ToArray();
				}
			}
		}

		/// <summary>
		/// 暗号化キーを取得する
		/// </summary>
		private static byte[] GetKey()
		{
			using (SHA256 sha = SHA256.Create())
			{
				// SHA-256 of the UTF-8 bytes of KEY_SOURCE gives exactly 32 bytes, the AES-256 key
				// size, and the same key on every call.
				return sha.ComputeHash(Encoding.UTF8.GetBytes(KEY_SOURCE));
			}
		}

		#endregion
	}
}
