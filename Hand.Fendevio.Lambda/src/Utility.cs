using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

using Hand.Fendevio.FendevioCommon2;

namespace Hand.Fendevio.Lambda
{
	/// <summary>
	/// ユーティリティクラス（計算・文字列・画面サイズ）
	/// </summary>
	public static partial class Utility
	{
		#region メンバ変数の定義

		/// <summary>
		/// 二重起動判定用のロックファイル（プロセスが終わるまで保持する）
		/// </summary>
		private static FileStream _duplexLock;

		/// <summary>
		/// 元号（短縮形と正式名、番号は 1 から）
		/// </summary>
		private static readonly string[,] GENGO = new string[,]
		{
			{ "明", "明治" },
			{ "大", "大正" },
			{ "昭", "昭和" },
			{ "平", "平成" },
			{ "令", "令和" },
		};

		#endregion

		#region 起動

		/// <summary>
		/// 同じ製品がすでに起動しているか判定する
		/// 最初の起動はロックを取得してプロセスが終わるまで保持する
		/// </summary>
		/// <param name="productName">製品名</param>
		/// <returns>すでに起動しているときは true</returns>
		public static bool IsDuplexExecution(string productName)
		{
			if (_duplexLock != null)
			{
				return false;
			}

			StringBuilder name = new StringBuilder();
			foreach (char c in productName)
			{
				name.Append(Array.IndexOf(Path.GetInvalidFileNameChars(), c) < 0 && c != ' ' ? c : '_');
			}
			string path = Path.Combine(Path.GetTempPath(), name.ToString() + ".lock");

			FileStream stream = null;
			try
			{
				stream = new FileStream(path, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
				stream.Lock(0, 1);
				_duplexLock = stream;
				return false;
			}
			catch (IOException)
			{
				if (stream != null)
				{
					stream.Dispose();
				}
				return true;
			}
		}

		#endregion

		#region 計算

		/// <summary>
		/// 10 の n 乗の単位未満を切り捨てる（0 に向かって）
		/// RoundDown(x, 0) は整数、RoundDown(x, 2) は 100 円未満切捨て
		/// </summary>
		/// <param name="value">値</param>
		/// <param name="digit">切り捨てる桁数</param>
		/// <returns>切り捨てた値</returns>
		public static decimal RoundDown(decimal value, int digit)
		{
			decimal unit = Pow10(digit);
			return decimal.Truncate(value / unit) * unit;
		}

		/// <summary>
		/// 10 の n 乗の単位未満を切り上げる（0 から離れる方向に）
		/// </summary>
		/// <param name="value">値</param>
		/// <param name="digit">切り上げる桁数</param>
		/// <returns>切り上げた値</returns>
		public static decimal RoundUp(decimal value, int digit)
		{
			decimal unit = Pow10(digit);
			decimal scaled = value / unit;
			decimal truncated = decimal.Truncate(scaled);
			if (scaled != truncated)
			{
				truncated += value > 0 ? 1 : -1;
			}
			return truncated * unit;
		}

		/// <summary>
		/// 負の値を 0 にする
		/// </summary>
		/// <param name="value">値</param>
		/// <returns>0 以上の値</returns>
		public static decimal NegativeToZero(this decimal value)
		{
			return value < 0 ? 0 : value;
		}

		/// <summary>
		/// 最小値を返す
		/// </summary>
		/// <param name="values">値</param>
		/// <returns>最小値</returns>
		public static decimal Smallest(params decimal[] values)
		{
			decimal result = values[0];
			foreach (decimal value in values)
			{
				if (value < result)
				{
					result = value;
				}
			}
			return result;
		}

		/// <summary>
		/// 最大値を返す
		/// </summary>
		/// <param name="values">値</param>
		/// <returns>最大値</returns>
		public static decimal Biggest(params decimal[] values)
		{
			decimal result = values[0];
			foreach (decimal value in values)
			{
				if (value > result)
				{
					result = value;
				}
			}
			return result;
		}

		/// <summary>
		/// 割り算をする（割る数が 0 のときは 0）
		/// </summary>
		/// <param name="dividend">割られる数</param>
		/// <param name="divisor">割る数</param>
		/// <returns>商</returns>
		public static decimal CalcDivision(decimal dividend, decimal divisor)
		{
			return divisor == 0 ? 0 : dividend / divisor;
		}

		/// <summary>
		/// 10 の n 乗
		/// </summary>
		private static decimal Pow10(int digit)
		{
			decimal unit = 1;
			for (int i = 0; i < digit; i++)
			{
				unit *= 10;
			}
			return unit;
		}

		#endregion

		#region 元号

		/// <summary>
		/// 元号（"平" または "平成" など）から元号番号を返す
		/// 明治 1、大正 2、昭和 3、平成 4、令和 5、それ以外は 0
		/// </summary>
		/// <param name="gengo">元号</param>
		/// <returns>元号番号</returns>
		public static int GengoNo(this string gengo)
		{
			for (int i = 0; i < GENGO.GetLength(0); i++)
			{
				if (gengo == GENGO[i, 0] || gengo == GENGO[i, 1])
				{
					return i + 1;
				}
			}
			return 0;
		}

		/// <summary>
		/// 短縮形の元号（"平" など）を正式名（"平成" など）にする
		/// 短縮形でないときはそのまま返す
		/// </summary>
		/// <param name="gengo">短縮形の元号</param>
		/// <returns>元号</returns>
		public static string GengoFromShort(string gengo)
		{
			for (int i = 0; i < GENGO.GetLength(0); i++)
			{
				if (gengo == GENGO[i, 0])
				{
					return GENGO[i, 1];
				}
			}
			return gengo;
		}

		#endregion

		#region 文字列

		/// <summary>
		/// null または空文字か判定する
		/// </summary>
		/// <param name="value">文字列</param>
		/// <returns>null または空文字のとき true</returns>
		public static bool IsNullOrEmpty(string value)
		{
			return string.IsNullOrEmpty(value);
		}

		/// <summary>
		/// 半角スペースを全角スペースにする
		/// </summary>
		/// <param name="value">文字列</param>
		/// <returns>変換した文字列</returns>
		public static string SpaceConvert(string value)
		{
			return value == null ? null : value.Replace(' ', '\u3000');
		}

		/// <summary>
		/// 文字数を超えるときは末尾を "..." にして切り詰める
		/// </summary>
		/// <param name="value">文字列</param>
		/// <param name="length">最大文字数</param>
		/// <returns>切り詰めた文字列</returns>
		public static string GetEllipsisString(string value, int length)
		{
			if (value == null || value.Length <= length)
			{
				return value;
			}
			return value.Substring(0, length - 3) + "...";
		}

		#endregion

		#region 画面

		/// <summary>
		/// バックアップログ一覧の列幅を製品に合わせる
		/// 列幅は設定に保存していないため、変える値はない
		/// </summary>
		/// <param name="product">製品</param>
		public static void AlterWidthOfBackupLogGrid(ProductType product)
		{
		}

		/// <summary>
		/// データ一覧の列幅を製品に合わせる
		/// 列幅は設定に保存していないため、変える値はない
		/// </summary>
		/// <param name="product">製品</param>
		public static void AlterWidthOfDataListGrid(ProductType product)
		{
		}

		/// <summary>
		/// 96 DPI での値を画面の DPI に合わせる
		/// </summary>
		/// <param name="hwnd">ウィンドウハンドル</param>
		/// <param name="value">96 DPI での値</param>
		/// <returns>画面の DPI での値</returns>
		public static int AdjustDPI(IntPtr hwnd, int value)
		{
			using (Graphics g = Graphics.FromHwnd(hwnd))
			{
				return (int)Math.Round(value * g.DpiX / 96f);
			}
		}

		/// <summary>
		/// フォームのサイズを 96 DPI でのサイズから画面の DPI に合わせて設定する
		/// </summary>
		/// <param name="form">フォーム</param>
		/// <param name="size">96 DPI でのサイズ</param>
		public static void FormSizeChange(this Form form, Size size)
		{
			form.Size = AdjustDPI(form, size);
		}

		/// <summary>
		/// フォームの最小サイズを 96 DPI でのサイズから画面の DPI に合わせて設定する
		/// </summary>
		/// <param name="form">フォーム</param>
		/// <param name="size">96 DPI でのサイズ</param>
		public static void FormMinimumSizeChange(this Form form, Size size)
		{
			form.MinimumSize = AdjustDPI(form, size);
		}

		/// <summary>
		/// フォームの最大サイズを 96 DPI でのサイズから画面の DPI に合わせて設定する
		/// </summary>
		/// <param name="form">フォーム</param>
		/// <param name="size">96 DPI でのサイズ</param>
		public static void FormMaximumSizeChange(this Form form, Size size)
		{
			form.MaximumSize = AdjustDPI(form, size);
		}

		/// <summary>
		/// 96 DPI でのサイズをフォームの画面の DPI に合わせる
		/// </summary>
		private static Size AdjustDPI(Form form, Size size)
		{
			return new Size(AdjustDPI(form.Handle, size.Width), AdjustDPI(form.Handle, size.Height));
		}

		#endregion
	}
}
