/*
 * Creates, saves and loads a DataManager's data, handing the file format to a LambdaStorage and
 * the companion file to CipherD. NewData and Load turn calculation events off while they rebuild
 * state and restore the earlier InvokeEvent setting in finally. They then run a full calculation
 * when AllCalculate is set and clear Modified last, so neither the reset nor the recalculation
 * leaves the data marked changed.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;

namespace Hand.Fendevio.Lambda
{
	/// <summary>
	/// データマネージャー（データファイルの新規作成・保存・読込）
	/// </summary>
	public partial class DataManager
	{
		#region プロパティ

		/// <summary>保存に使うストレージ</summary>
		public LambdaStorage StorageForSave { get; set; }

		/// <summary>読込に使うストレージ（null は LambdaStorage）</summary>
		public LambdaStorage StorageForLoad { get; set; }

		/// <summary>保存するファイル形式</summary>
		public DBType SaveDBType { get; set; }

		/// <summary>読み込むファイル形式（暗号化したファイルは先頭で見分けて読む）</summary>
		public DBType LoadDBType { get; set; }

		/// <summary>圧縮する</summary>
		public bool IsCompress { get; set; }

		/// <summary>開いているデータファイル</summary>
		[Browsable(false)]
		public FileInfo DataFile { get; set; }

		/// <summary>開いているデータファイルのパス（新規は空）</summary>
		public string FilePath { get; set; }

		/// <summary>保存先ディレクトリの確認方法</summary>
		public CurrentDirecotryConfirmType IsSaveSameDirectory { get; set; }

		/// <summary>保存ファイル書き出し対象のDBリスト</summary>
		public List<string> CheckSaveFileDBList { get; set; }

		/// <summary>保存ファイル書き出し対象のTreeノードコード</summary>
		public List<string> CheckSaveFileTreeList { get; set; }

		#endregion

		#region パブリックメソッド

		/// <summary>
		/// データを新規作成する（データのテーブルと単一項目をクリアし、年度・版・バージョンと状態 NEW を記録する。マイナンバーは空で始める）
		/// </summary>
		public void NewData()
		{
			bool invokeEvent = _invokeEvent;
			_invokeEvent = false;
			try
			{
				// Only the tables registered by DBChangeEventEntry are emptied, so tables added to
				// the data set later keep their rows.
				foreach (DataTable table in _eventTables)
				{
					table.Clear();
				}
				_oldDataSet.Tables.Clear();
				_values.Clear();
				_attributes.Clear();
				_lists.Clear();

				FilePath = string.Empty;
				DataFile = null;
				FileEdition = Edition.ToString();
				FileVersion = Version;
				IsReadOnly = false;

				// These writes go through SetValue but start no calculation, because events are
				// off here.
				this["X_Nendo"].SS = Edition.ToString();
				this["X_Ban"].SS = Ban;
				this["X_Version"].SS = Version;
				this["X_STATUS"].SS = DataStatusType.NEW.ToString();

				if (CipherD != null)
				{
					CipherD.Open(string.Empty);
				}
			}
			finally
			{
				_invokeEvent = invokeEvent;
			}
			if (AllCalculate)
			{
				ForcedInvokeCalculate();
			}
			// Cleared after the optional full calculation, since ForcedInvokeCalculate marks the
			// data modified.
			_modified = false;
		}

		/// <summary>
		/// データを保存する（マイナンバーはデータファイルの隣の暗号化ファイルへ）
		/// </summary>
		/// <param name="filePath_">保存先</param>
		public void Save(string filePath_)
		{
			(StorageForSave ?? new LambdaStorage()).Save(this, filePath_, SaveDBType);
			// CipherD saves after the main file, to the same path. If the storage throws, CipherD
			// and the path and version properties are left as they were.
			if (CipherD != null)
			{
				CipherD.Save(filePath_);
			}
			FilePath = filePath_;
			DataFile = new FileInfo(filePath_);
			FileEdition = Edition.ToString();
			FileVersion = Version;
			_modified = false;
		}

		/// <summary>
		/// データを読み込む（読込前処理 → 読込・マイナンバーの読込 → 読込後処理）
		/// </summary>
		/// <param name="filePath_">データファイル</param>
		public void Load(string filePath_)
		{
			bool invokeEvent = _invokeEvent;
			_invokeEvent = false;
			try
			{
				if (beforeLoadProc != null)
				{
					beforeLoadProc(this);
				}
				(StorageForLoad ?? new LambdaStorage()).Load(this, filePath_);
				FilePath = filePath_;
				DataFile = new FileInfo(filePath_);
				// A file that is read-only on disk opens the data read-only.
				IsReadOnly = DataFile.IsReadOnly;
				if (CipherD != null)
				{
					CipherD.Open(filePath_);
				}
				if (afterLoadProc != null)
				{
					afterLoadProc(this);
				}
			}
			finally
			{
				_invokeEvent = invokeEvent;
			}
			if (AllCalculate)
			{
				ForcedInvokeCalculate();
			}
			// Runs after the finally block, so a failed load leaves Modified untouched.
			_modified = false;
		}

		#endregion
	}
}
