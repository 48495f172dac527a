/*
 * Keeps one shared ConfigSetting for the process, read from an XML file under the user's
 * application data folder the first time GetInstance is called. The settings are written back when
 * the process exits. FilePath is rebuilt on every access from the entry assembly's name, so each
 * program gets its own file. ConfigSetting holds the saved values with non-null defaults, and
 * OldConfigFix fills gaps left by files that lack newer items. TextEncodings gives the meaning of
 * the stored integer encoding, and LambdaMainProperty holds static values for the running product.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;

using Hand.Fendevio.FendevioCommon2;

namespace Hand.Fendevio.Lambda
{
	/// <summary>
	/// 設定管理クラス
	/// 設定はユーザーのアプリケーションデータフォルダに XML で保存し、プロセス終了時にも保存する
	/// </summary>
	public class ConfigManager
	{
		#region メンバ変数の定義

		/// <summary>
		/// 唯一のインスタンス
		/// </summary>
		private static ConfigManager _instance;

		#endregion

		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		private ConfigManager()
		{
			// Load runs before the exit hook is registered, so Setting is never null when Save
			// runs at exit.
			this.Load();
			// The handler captures this instance, so the same settings object is saved when the
			// process ends.
			AppDomain.CurrentDomain.ProcessExit += (sender, e) =>
			{
				// Any failure while saving at exit is absorbed so it cannot disturb shutdown; the
				// settings are simply not written.
				try
				{
					this.Save();
				}
				catch (Exception)
				{
				}
			};
		}

		/// <summary>
		/// インスタンスを取得する（初回は設定ファイルを読み込む）
		/// </summary>
		/// <returns>インスタンス</returns>
		public static ConfigManager GetInstance()
		{
			// The first call creates the instance and so reads the file. Later calls return that
			// same object without reading again.
			if (_instance == null)
			{
				_instance = new ConfigManager();
			}
			return _instance;
		}

		#endregion

		#region プロパティ

		/// <summary>
		/// 設定
		/// </summary>
		public ConfigSetting Setting { get; private set; }

		/// <summary>
		/// 製品の種類
		/// </summary>
		public ProductType ProductType { get; set; }

		/// <summary>
		/// 設定の版
		/// </summary>
		public string Ban
		{
			// This forwards to Setting, which Load always sets to a non-null object.
			get { return this.Setting.Ban; }
			set { this.Setting.Ban = value; }
		}

		/// <summary>
		/// 設定ファイルのパス（アプリケーションデータ\Fendevio\プログラム名\Config.xml）
		/// </summary>
		public string FilePath
		{
			get
			{
				Assembly entry = Assembly.GetEntryAssembly();
				// GetEntryAssembly can be null when the code is not started from a managed
				// executable, so "Lambda" is used as the folder name. For example, an entry
				// assembly named Foo gives ApplicationData\Fendevio\Foo\Config.xml.
				string program = entry != null ? entry.GetName().Name : "Lambda";
				return Path.Combine(Path.Combine(Path.Combine(
					Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Fendevio"), program), "Config.xml");
			}
		}

		#endregion

		#region パブリックメソッド

		/// <summary>
		/// 設定ファイルを読み込む（無いときや読めないときは初期値）
		/// </summary>
		public void Load()
		{
			ConfigSetting setting = null;
			try
			{
				// When there is no file, setting stays null and the defaults below are used.
				if (File.Exists(this.FilePath))
				{
					using (FileStream stream = new FileStream(this.FilePath, FileMode.Open, FileAccess.Read))
					{
						// XmlSerializer reports malformed or mismatched XML as
						// InvalidOperationException, which is caught so that such a file also
						// falls back to defaults.
						setting = (ConfigSetting)new XmlSerializer(typeof(ConfigSetting)).Deserialize(stream);
					}
				}
			}
			catch (InvalidOperationException)
			{
			}
			// Values missing from the XML keep the defaults set by ConfigSetting's property
			// initializers.
			this.Setting = setting ?? new ConfigSetting();
		}

		/// <summary>
		/// 設定ファイルに保存する
		/// </summary>
		public void Save()
		{
			// CreateDirectory does nothing if the folder already exists, so the first save also
			// creates the folder tree.
			Directory.CreateDirectory(Path.GetDirectoryName(this.FilePath));
			// FileMode.Create truncates an existing file, so a shorter document never leaves old
			// trailing XML behind.
			using (FileStream stream = new FileStream(this.FilePath, FileMode.Create, FileAccess.Write))
			{
				new XmlSerializer(typeof(ConfigSetting)).Serialize(stream, this.Setting);
			}
		}

		#endregion
	}

	/// <summary>
	/// 設定の内容
	/// </summary>
	public class ConfigSetting
	{
		/// <summary>
		/// 設定の版（旧版の設定の移行に使う）
		/// </summary>
		public string Ban { get; set; } = "";

		/// <summary>
		/// リスト定義の版
		/// </summary>
		public string ListVersion { get; set; } = "";

		/// <summary>
		/// 印刷位置の調整
		/// </summary>
		public PointF PageLocationAddr { get; set; }

		/// <summary>
		/// 選択したデータのフォルダ
		/// </summary>
		public string SelectDirectory { get; set; } = "";

		/// <summary>
		/// テキスト入出力のフォルダ
		/// </summary>
		public string InputDirectory { get; set; } = "";

		/// <summary>
		/// テキストの文字コード（TextEncodings）
		/// </summary>
		public int TextEncoding { get; set; } = (int)TextEncodings.ShiftJIS;

		/// <summary>
		/// ツールチップを表示するか否か
		/// </summary>
		public bool IsTooltipShow { get; set; } = true;

		/// <summary>
		/// 法定調書の設定
		/// </summary>
		public HoteiSetting HoteiSetting { get; set; } = new HoteiSetting();

		/// <summary>
		/// 旧版の設定を直す（旧版に無かった項目を初期値で補う）
		/// </summary>
		public void OldConfigFix()
		{
			// XmlSerializer can leave a property null when the file carries an empty or nil
			// element. Each check puts back the same default the initializer would have given.
			if (this.ListVersion == null) this.ListVersion = "";
			if (this.SelectDirectory == null) this.SelectDirectory = "";
			if (this.InputDirectory == null) this.InputDirectory = "";
			if (this.HoteiSetting == null) this.HoteiSetting = new HoteiSetting();
			if (this.HoteiSetting.PrintOption == null) this.HoteiSetting.PrintOption = new PrintOption();
			// Every HoteiSetting property of type HoteiImportPattern is repaired through
			// reflection, so newly added pattern properties are covered without editing this
			// method. A null pattern is replaced with a new one, and a pattern with null
			// MappingData gets an empty MappingItems.
			foreach (PropertyInfo property in typeof(HoteiSetting).GetProperties())
			{
				if (property.PropertyType != typeof(HoteiImportPattern))
				{
					continue;
				}
				HoteiImportPattern pattern = (HoteiImportPattern)property.GetValue(this.HoteiSetting, null);
				if (pattern == null)
				{
					property.SetValue(this.HoteiSetting, new HoteiImportPattern(), null);
				}
				else if (pattern.MappingData == null)
				{
					pattern.MappingData = new MappingItems();
				}
			}
		}
	}

	/// <summary>
	/// テキストの文字コード
	/// </summary>
	public enum TextEncodings
	{
		/// <summary>
		/// These numbers are what ConfigSetting.TextEncoding stores, so changing them changes the
		/// meaning of saved files.
		/// </summary>
		ShiftJIS = 0,
		UTF8 = 1
	}

	/// <summary>
	/// 動作中の製品の情報
	/// </summary>
	public static class LambdaMainProperty
	{
		/// <summary>
		/// 製品の種類
		/// </summary>
		public static ProductType ProductType { get; set; }

		/// <summary>
		/// データ一覧の申告種類欄の見出し
		/// </summary>
		public static string SinkokuKindCaption { get; set; } = "申告種類";
	}
}
