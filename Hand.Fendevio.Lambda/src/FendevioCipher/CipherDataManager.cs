using System;
using System.ComponentModel;
using System.Data;
using System.IO;

using Hand.Fendevio.FendevioCommon2;

namespace Hand.Fendevio.FendevioCipher
{
	/// <summary>
	/// マイナンバーデータ管理クラス
	/// マイナンバー（テーブル NUMBER1）を、データファイルと同じフォルダの暗号化ファイルに保存する
	/// </summary>
	public class CipherDataManager : Component
	{
		#region メンバ変数の定義

		/// <summary>
		/// マイナンバーファイルの拡張子（データファイル名の後ろに付ける）
		/// </summary>
		internal const string FILE_EXT = ".mynumber";

		/// <summary>
		/// マイナンバーのテーブル名
		/// </summary>
		private const string TABLE_NAME = "NUMBER1";

		/// <summary>
		/// NUMBER1 の列（VIEWIDX 以外は文字列）
		/// </summary>
		private static readonly string[] COLUMNS = new string[]
		{
			"data_id", "mynumber_id", "mynumber_id_cloud", "parent_id", "parent_id_invalid",
			"name", "namekana", "number", "zokugara", "taishoku_date", "mynumber",
			"tablename", "delete_date", "bikou", "memo"
		};

		#endregion

		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CipherDataManager()
		{
			T = CreateDataSet();
		}

		#endregion

		#region プロパティ

		/// <summary>
		/// マイナンバーのデータ（テーブル NUMBER1）
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DataSet T { get; private set; }

		/// <summary>
		/// マイナンバーのデータを読み込んでいるか否か（Open から Close まで）
		/// </summary>
		[Browsable(false)]
		public bool IsDataAlive { get; private set; }

		/// <summary>
		/// データファイル
		/// </summary>
		public object DataFile { get; set; }

		/// <summary>
		/// マイナンバーファイルのパス
		/// </summary>
		public string FilePath { get; set; }

		/// <summary>
		/// マイナンバーファイルのバージョン
		/// </summary>
		public string FileVersion { get; set; }

		/// <summary>
		/// 他で使用中か否か
		/// </summary>
		public bool IsInUse { get; set; }

		/// <summary>
		/// 管理ツールから開いているか否か
		/// </summary>
		public bool IsKanriTool { get; set; }

		/// <summary>
		/// 読み取り専用か否か（読み取り専用の間は保存しない）
		/// </summary>
		public bool IsReadOnly { get; set; }

		/// <summary>
		/// 変更されたか否か
		/// </summary>
		public bool Modified { get; set; }

		/// <summary>
		/// 製品の種類
		/// </summary>
		public ProductType Procuct { get; set; }

		/// <summary>
		/// 読み取り専用で開いた理由
		/// </summary>
		public Win32ErrorCode ReadOnlyErrorMode { get; set; }

		#endregion

		#region パブリックメソッド

		/// <summary>
		/// データファイルに対応するマイナンバーファイルを読み込む
		/// ファイルがなければ空のテーブルで始める
		/// </summary>
		/// <param name="dataFilePath_">データファイルのパス（新規データは空文字）</param>
		public void Open(string dataFilePath_)
		{
			DataSet ds = CreateDataSet();
			string path = string.IsNullOrEmpty(dataFilePath_) ? "" : dataFilePath_ + FILE_EXT;

			if (path != "" && File.Exists(path))
			{
				byte[] xml = CipherUtility.Decrypt(File.ReadAllBytes(path));
				using (MemoryStream ms = new MemoryStream(xml))
				{
					ds.ReadXml(ms, XmlReadMode.IgnoreSchema);
				}
				ds.AcceptChanges();
			}

			T = ds;
			FilePath = path;
			Modified = false;
			IsDataAlive = true;
		}

		/// <summary>
		/// マイナンバーをデータファイルに対応するマイナンバーファイルへ暗号化して保存する
		/// </summary>
		/// <param name="dataFilePath_">データファイルのパス</param>
		public void Save(string dataFilePath_)
		{
			if (IsReadOnly || !IsDataAlive)
			{
				return;
			}

			string path = dataFilePath_ + FILE_EXT;
			using (MemoryStream ms = new MemoryStream())
			{
				T.WriteXml(ms, XmlWriteMode.IgnoreSchema);
				File.WriteAllBytes(path, CipherUtility.Encrypt(ms.ToArray()));
			}

			T.AcceptChanges();
			FilePath = path;
			Modified = false;
		}

		/// <summary>
		/// マイナンバーのデータを閉じる
		/// </summary>
		public void Close()
		{
			T = CreateDataSet();
			FilePath = "";
			Modified = false;
			IsDataAlive = false;
		}

		#endregion

		#region プライベートメソッド

		/// <summary>
		/// テーブル NUMBER1 を持つ DataSet を作成する
		/// </summary>
		private static DataSet CreateDataSet()
		{
			DataSet ds = new DataSet("MYNUMBER");
			DataTable t = ds.Tables.Add(TABLE_NAME);
			t.Columns.Add("VIEWIDX", typeof(int)).DefaultValue = 0;
			foreach (string name in COLUMNS)
			{
				t.Columns.Add(name, typeof(string)).DefaultValue = "";
			}
			return ds;
		}

		#endregion
	}
}
