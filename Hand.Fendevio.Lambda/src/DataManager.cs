/*
 * Holds the data set's tables and a dictionary of standalone field values, and turns changes in
 * either into calls on the calculation manager. Table edits arrive through handlers wired by
 * DBChangeEventEntry and field edits through SetValue. Both funnel into OnDataChanged, which
 * ignores them while InvokeEvent is off or a calculation runs, and otherwise sets Modified and
 * calls Calculate. Bulk operations and calculations save their flag, change it and restore it in
 * finally, so nested calls leave both flags as they found them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

using Hand.Fendevio.FendevioCommon2;

namespace Hand.Fendevio.Lambda
{
	/// <summary>
	/// データマネージャー
	/// </summary>
	/// <remarks>
	/// 型付きデータセット（T）と単一項目（T/X/PRINT 項目）を保持し、データ変更時に計算マネージャーを起動する。<br />
	/// InvokeEvent が false の間と計算中は変更で計算を起動しない
	/// </remarks>
	public partial class DataManager : Component
	{
		#region デリゲート

		/// <summary>項目・行に対応するリスト名を返す（isDenshi_ = true で電子申告マスタのリスト）</summary>
		public delegate string GetListNameProc(DataManager D, string fieldName_, DataRow row_, ref bool isDenshi_);
		/// <summary>電子申告マスタのリストを返す</summary>
		public delegate string[,] GetDenshiListProc(DataManager D, string fieldName_, DataRow row_);
		/// <summary>電子申告マスタのリストで保存値の表示文字列を返す</summary>
		public delegate string GetDenshiListViewProc(DataManager D, string fieldName_, DataRow row_);
		/// <summary>削除できないリスト項目を返す</summary>
		public delegate List<string> NotDeleteListItems(DataManager D, string listName_);
		/// <summary>リスト項目削除の可否を返す</summary>
		public delegate bool ListDeleteClickAfter(DataManager D, string fieldName_, string deleteItem_);
		/// <summary>全計算</summary>
		public delegate void CalculateAllExecute(DataManager D, EventArgs eventArgs_);
		/// <summary>部分計算</summary>
		public delegate void CalculatePartExecute(DataManager D, EventArgs eventArgs_);
		/// <summary>読込前処理</summary>
		public delegate void BeforeLoadProc(DataManager D);
		/// <summary>読込後処理（データの版の更新）</summary>
		public delegate void AfterLoadProc(DataManager D);
		/// <summary>データ変換（繰越・変換・訂正）</summary>
		public delegate void ConvertProc(DataManager D);

		/// <summary>リスト名取得</summary>
		public GetListNameProc getListNameProc;
		/// <summary>電子申告マスタのリスト取得</summary>
		public GetDenshiListProc getDenshiListProc;
		/// <summary>電子申告マスタのリストの表示文字列取得</summary>
		public GetDenshiListViewProc getDenshiListViewProc;
		/// <summary>削除できないリスト項目取得</summary>
		public NotDeleteListItems notDeleteListItems;
		/// <summary>リスト項目削除の可否</summary>
		public ListDeleteClickAfter listDeleteClickAfter;
		/// <summary>全計算（計算マネージャーが無い時に使う）</summary>
		public CalculateAllExecute calculateAllExecute;
		/// <summary>部分計算</summary>
		public CalculatePartExecute calculatePartExecute;
		/// <summary>読込前処理</summary>
		public BeforeLoadProc beforeLoadProc;
		/// <summary>読込後処理</summary>
		public AfterLoadProc afterLoadProc;

		#endregion

		#region 変数

		/// <summary>
		/// Replaced through the DataSet setter. DBChangeEventEntry must run again afterwards so
		/// that the new tables reach the change handlers.
		/// </summary>
		private DataSet _dataSet = new DataSet();
		private DataSet _oldDataSet = new DataSet();
		private Dictionary<string, object> _values = new Dictionary<string, object>();
		/// <summary>
		/// Attributes are kept as bytes and cast to FieldAttribute on read. A missing entry reads
		/// as the enum's zero value.
		/// </summary>
		private Dictionary<string, byte> _attributes = new Dictionary<string, byte>();
		/// <summary>
		/// Keyed by field name, then by row. The row from Utility.GetDummyDataRow holds the
		/// field-wide list.
		/// </summary>
		private Dictionary<string, Dictionary<DataRow, string[,]>> _lists = new Dictionary<string, Dictionary<DataRow, string[,]>>();
		/// <summary>
		/// The tables wired by DBChangeEventEntry, which are the only ones NewData clears.
		/// </summary>
		private List<DataTable> _eventTables = new List<DataTable>();
		/// <summary>
		/// Together with _isCalculating, decides in OnDataChanged whether a change starts a
		/// calculation.
		/// </summary>
		private bool _invokeEvent = true;
		private bool _isCalculating;
		/// <summary>
		/// Set by data changes and forced calculations, and cleared at the end of NewData, Save and
		/// Load.
		/// </summary>
		private bool _modified;
		private List<string[]> _listAuthorityErr = new List<string[]>();
		private List<string[]> _listBirthErr = new List<string[]>();
		private List<string[]> _listNotExistMynumber = new List<string[]>();
		private Dictionary<string, string[]> _myHash = new Dictionary<string, string[]>();

		#endregion

		#region データセット

		/// <summary>
		/// データセット（型付きデータセット DB）
		/// </summary>
		[Browsable(false)]
		public DataSet T
		{
			get { return _dataSet; }
		}

		/// <summary>
		/// データセットを設定する
		/// </summary>
		[Browsable(false)]
		public DataSet DataSet
		{
			set { _dataSet = value; }
		}

		/// <summary>
		/// 旧レイアウトのデータを読み込んだ時のテーブル（読込後処理で新しいデータセットへ移す）
		/// </summary>
		[Browsable(false)]
		public DataSet OldT
		{
			get { return _oldDataSet; }
		}

		/// <summary>
		/// データセットの変更イベントを登録する（スキーマ読込後に必ず行う）。
		/// 登録したテーブルがデータのテーブルで、後から加えたテーブル（MainMenu）は新規作成でもクリアしない
		/// </summary>
		public void DBChangeEventEntry()
		{
			// Rebuilt from the current tables, so tables added after this call are neither wired
			// nor cleared by NewData.
			_eventTables.Clear();
			foreach (DataTable table in _dataSet.Tables)
			{
				_eventTables.Add(table);
				// Each handler is removed before it is added, so calling this again does not
				// attach the same handler twice. Removing a handler that is not attached does
				// nothing.
				table.ColumnChanged -= new DataColumnChangeEventHandler(Table_ColumnChanged);
				table.ColumnChanged += new DataColumnChangeEventHandler(Table_ColumnChanged);
				table.RowChanged -= new DataRowChangeEventHandler(Table_RowChanged);
				table.RowChanged += new DataRowChangeEventHandler(Table_RowChanged);
				table.RowDeleted -= new DataRowChangeEventHandler(Table_RowChanged);
				table.RowDeleted += new DataRowChangeEventHandler(Table_RowChanged);
			}
		}

		/// <summary>
		/// テーブルの行数が count_ に満たなければ初期化した行を追加する（表示順は最大＋１）
		/// </summary>
		/// <param name="tableName_">テーブル名</param>
		/// <param name="count_">行数</param>
		public void CreateInitDBRows(string tableName_, int count_)
		{
			// The name must exist: IndexOf gives -1 for an unknown name, and the Tables lookup in
			// the other overload then fails.
			CreateInitDBRows(_dataSet.Tables.IndexOf(tableName_), count_);
		}

		/// <summary>
		/// テーブルの行数が count_ に満たなければ初期化した行を追加する（表示順は最大＋１）
		/// </summary>
		/// <param name="tableIndex_">テーブル番号</param>
		/// <param name="count_">行数</param>
		public void CreateInitDBRows(int tableIndex_, int count_)
		{
			DataTable table = _dataSet.Tables[tableIndex_];
			bool invokeEvent = _invokeEvent;
			// Events are off while rows are added, so padding a table starts no calculation and
			// does not set Modified.
			_invokeEvent = false;
			try
			{
				int viewIdx = table.Columns.IndexOf("VIEWIDX");
				// A count_ at or below the current row count adds nothing, and rows are never
				// removed here.
				while (table.Rows.Count < count_)
				{
					DataRow row = table.NewRow();
					if (viewIdx >= 0)
					{
						// Each new row gets one more than the current maximum. With values 1, 2
						// and 5 the next row gets 6, and an empty table starts at 1. Compute runs
						// again for each row because every added row raises the maximum.
						row[viewIdx] = table.Rows.Count == 0 ? 1 : Convert.ToInt32(table.Compute("Max(VIEWIDX)", null)) + 1;
					}
					table.Rows.Add(row);
				}
			}
			finally
			{
				_invokeEvent = invokeEvent;
			}
		}

		/// <summary>
		/// 行の削除、表示順（VIEWIDX）の入れ替え
		/// </summary>
		/// <param name="row_">行</param>
		/// <param name="editType_">操作</param>
		public void DBRowEdit(DataRow row_, DBEditType editType_)
		{
			DataTable table = row_.Table;
			if (editType_ == DBEditType.Delete)
			{
				// Events stay on here, so the removal reaches Table_RowChanged as a Delete action
				// and starts a calculation.
				table.Rows.Remove(row_);
				return;
			}

			if (!table.Columns.Contains("VIEWIDX"))
			{
				return;
			}
			// Rows are taken in VIEWIDX order, and the row swaps values with its neighbour in that
			// order. With values 1, 3 and 7, moving the row at 3 Up gives it 1 and gives the other
			// row 3. Moving the first row Up or the last row Down changes nothing.
			DataRow[] rows = table.Select("", "VIEWIDX");
			int index = Array.IndexOf(rows, row_);
			// After Delete has been handled, any type other than Up moves the row down.
			int other = editType_ == DBEditType.Up ? index - 1 : index + 1;
			if (index < 0 || other < 0 || other >= rows.Length)
			{
				return;
			}
			object viewIdx = row_["VIEWIDX"];
			// Both writes raise ColumnChanged with events on, so each can start a calculation.
			row_["VIEWIDX"] = rows[other]["VIEWIDX"];
			rows[other]["VIEWIDX"] = viewIdx;
		}

		#endregion

		#region 単一項目

		/// <summary>
		/// 項目（単一項目の値・属性、項目ごとのリスト）
		/// </summary>
		/// <param name="fieldName_">項目名</param>
		public DataItem this[string fieldName_]
		{
			// A new handle is made on each access. It holds no value itself, so all handles for
			// one name see the same data.
			get { return new DataItem(this, fieldName_); }
		}

		/// <summary>
		/// 単一項目の値を消す（属性は残す）
		/// </summary>
		/// <param name="fieldName_">項目名</param>
		public void DeleteValue(string fieldName_)
		{
			// Only fields that have a value go through SetValue, so deleting an absent field
			// raises no change.
			if (_values.ContainsKey(fieldName_))
			{
				SetValue(fieldName_, null);
			}
		}

		/// <summary>
		/// 使わなくなった単一項目を値・属性ごと消す
		/// </summary>
		/// <param name="fieldName_">項目名</param>
		public void DeleteField(string fieldName_)
		{
			// Removes from the stores directly instead of through SetValue, so no calculation
			// starts.
			_values.Remove(fieldName_);
			_attributes.Remove(fieldName_);
			_lists.Remove(fieldName_);
		}

		/// <summary>
		/// フォームの単一項目にデータがあるか
		/// </summary>
		/// <param name="formName_">フォームID</param>
		/// <param name="condition_">条件（項目名と値）。すべて一致しなければ false</param>
		/// <param name="fieldNames_">調べる項目名</param>
		/// <returns>条件が一致し、いずれかの項目に 0・空以外の値がある</returns>
		public bool IsExistHashData(string formName_, Dictionary<string, string> condition_, List<string> fieldNames_)
		{
			// Conditions are compared as text through S, so an unset field matches "" and a
			// decimal 1.50 matches "1.5".
			foreach (KeyValuePair<string, string> item in condition_)
			{
				if (this[item.Key].S != item.Value)
				{
					return false;
				}
			}
			foreach (string name in fieldNames_)
			{
				// Only names that start with the form ID and an underscore are checked. For form
				// "F00001", "F00001_T_0_1" counts but "F000012_T_0_1" does not.
				if (!name.StartsWith(formName_ + "_"))
				{
					continue;
				}
				string value = this[name].S;
				// 0 and empty count as no data. A decimal 0.00 also reads as "0" here, because
				// ToText drops trailing zeros.
				if (value != string.Empty && value != "0")
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// 単一項目の値（値なしは null）
		/// </summary>
		internal object GetValue(string fieldName_)
		{
			object value;
			_values.TryGetValue(fieldName_, out value);
			return value;
		}

		/// <summary>
		/// 単一項目の値を設定し、変わった時は計算を起動する
		/// </summary>
		internal void SetValue(string fieldName_, object value_)
		{
			object old = GetValue(fieldName_);
			// null and DBNull remove the entry, so an unset field and a cleared one look the same
			// to GetValue.
			if (value_ == null || value_ is DBNull)
			{
				_values.Remove(fieldName_);
			}
			else
			{
				_values[fieldName_] = value_;
			}

			// 値なしの項目は 0（数値）・空文字と読めるので、同じ値を書いても変更ではない
			if ((old != null && value_ == null) || DataItem.ToText(old ?? (value_ is decimal ? (object)0m : string.Empty)) != DataItem.ToText(value_))
			{
				OnDataChanged(new DataItemEventArgs(fieldName_));
			}
		}

		/// <summary>
		/// 単一項目の属性（未設定は NORMAL）
		/// </summary>
		internal FieldAttribute GetAttribute(string fieldName_)
		{
			byte value;
			_attributes.TryGetValue(fieldName_, out value);
			return (FieldAttribute)value;
		}

		/// <summary>
		/// 単一項目の属性を設定する
		/// </summary>
		internal void SetAttribute(string fieldName_, FieldAttribute value_)
		{
			_attributes[fieldName_] = (byte)value_;
		}

		/// <summary>単一項目の値（保存用）</summary>
		internal Dictionary<string, object> Values
		{
			get { return _values; }
		}

		/// <summary>単一項目の属性（保存用）</summary>
		internal Dictionary<string, byte> Attributes
		{
			get { return _attributes; }
		}

		/// <summary>項目ごとのリスト</summary>
		internal Dictionary<string, Dictionary<DataRow, string[,]>> Lists
		{
			get { return _lists; }
		}

		#endregion

		#region 計算

		/// <summary>
		/// 計算マネージャー（CalcManager の作成時に登録される）
		/// </summary>
		[Browsable(false)]
		public CalcManager CalcManager { get; internal set; }

		/// <summary>
		/// データ変更で計算を起動するか（一括変更の間は false にする）
		/// </summary>
		[DefaultValue(true)]
		public bool InvokeEvent
		{
			get { return _invokeEvent; }
			set { _invokeEvent = value; }
		}

		/// <summary>
		/// 全計算を強制で行う
		/// </summary>
		public void ForcedInvokeCalculate()
		{
			// The earlier flag is restored, so a forced calculation started inside another
			// calculation leaves _isCalculating set. Changes the calculation makes reach
			// OnDataChanged and are ignored.
			bool isCalculating = _isCalculating;
			_isCalculating = true;
			try
			{
				// CalcManager takes precedence, and calculateAllExecute is used only when there is
				// none. With neither, nothing runs, but the data is still marked modified.
				if (CalcManager != null)
				{
					CalcManager.AllExecute(EventArgs.Empty);
				}
				else if (calculateAllExecute != null)
				{
					calculateAllExecute(this, EventArgs.Empty);
				}
			}
			finally
			{
				_isCalculating = isCalculating;
			}
			_modified = true;
		}

		/// <summary>
		/// フォームから後の計算を強制で行う（項目名 "フォームID_T_0_0_CALC" の変更として計算する）
		/// </summary>
		/// <param name="formName_">フォームID（6文字）</param>
		public void ForcedInvokeCalculate(string formName_)
		{
			// Form "F00001" is calculated as a change to "F00001_T_0_0_CALC". The call goes
			// straight to Calculate, so it runs even while InvokeEvent is off or a calculation is
			// in progress.
			Calculate(new DataItemEventArgs(formName_ + "_T_0_0_CALC"));
			_modified = true;
		}

		/// <summary>
		/// データ変更時：イベント起動中で計算中でなければ変更ありにして計算する
		/// </summary>
		private void OnDataChanged(EventArgs eventArgs_)
		{
			// A change made by a calculation is dropped here, which keeps one calculation from
			// starting another. Such changes also do not set Modified.
			if (!_invokeEvent || _isCalculating)
			{
				return;
			}
			_modified = true;
			Calculate(eventArgs_);
		}

		/// <summary>
		/// 計算マネージャーを起動する。計算中の変更では計算を起動しない
		/// </summary>
		private void Calculate(EventArgs eventArgs_)
		{
			if (CalcManager == null)
			{
				return;
			}
			bool isCalculating = _isCalculating;
			_isCalculating = true;
			try
			{
				// Execute receives the event args as they came: DataItemEventArgs for fields, and
				// DataColumnChangeEventArgs or DataRowChangeEventArgs for tables.
				CalcManager.Execute(this, eventArgs_);
			}
			finally
			{
				_isCalculating = isCalculating;
			}
		}

		private void Table_ColumnChanged(object sender, DataColumnChangeEventArgs e)
		{
			OnDataChanged(e);
		}

		private void Table_RowChanged(object sender, DataRowChangeEventArgs e)
		{
			// 列の変更は ColumnChanged で計算するので、ここでは行の追加・削除だけ
			if (e.Action == DataRowAction.Add || e.Action == DataRowAction.Delete)
			{
				OnDataChanged(e);
			}
		}

		#endregion

		#region 状態

		/// <summary>変更あり</summary>
		[DefaultValue(false)]
		public bool Modified
		{
			get { return _modified; }
			set { _modified = value; }
		}

		/// <summary>読込専用で開いている</summary>
		public bool IsReadOnly { get; set; }

		/// <summary>他で使用中</summary>
		public bool IsInUse { get; set; }

		/// <summary>全計算</summary>
		public bool AllCalculate { get; set; }

		/// <summary>再計算</summary>
		public bool RecalculateFlag { get; set; }

		/// <summary>再計算による変更を除外</summary>
		public bool ExcludeReCalcChange { get; set; }

		/// <summary>旧年度版</summary>
		public bool IsOldEdition { get; set; }

		/// <summary>変換モード</summary>
		public bool IsHenkanMode { get; set; }

		/// <summary>クラウドにデータあり</summary>
		public bool IsExistCloudData { get; set; }

		/// <summary>アップロード上限超過</summary>
		public bool IsOverUploadData { get; set; }

		/// <summary>注意表示：アクセス権限</summary>
		public bool IsCautionAccessAuthority { get; set; }

		/// <summary>注意表示：クラウド印刷</summary>
		public bool IsCautionCloudPrint { get; set; }

		/// <summary>注意表示：クラウド印刷プレビュー</summary>
		public bool IsCautionCloudPrintPreview { get; set; }

		/// <summary>注意表示：マイナンバープレビュー</summary>
		public bool IsCautionMynumberPreview { get; set; }

		/// <summary>注意表示：マイナンバープレビュー２</summary>
		public bool IsCautionMynumberPreview2 { get; set; }

		/// <summary>注意表示：マイナンバー印刷</summary>
		public bool IsCautionMynumberPrint { get; set; }

		/// <summary>注意表示：マイナンバー印刷２</summary>
		public bool IsCautionMynumberPrint2 { get; set; }

		/// <summary>操作モード</summary>
		public MahoujinOperationType Operation { get; set; }

		/// <summary>設定モード</summary>
		public string ModeSettei { get; set; }

		/// <summary>申告区分の初期値</summary>
		public string InitialShinkokuKubun { get; set; }

		#endregion

		#region 製品・版

		/// <summary>製品</summary>
		public ProductType Product { get; set; }

		/// <summary>製品ID</summary>
		public string ProductID { get; set; }

		/// <summary>年度（2018 など）</summary>
		public int Edition { get; set; }

		/// <summary>バージョン（"2.0" など）</summary>
		public string Version { get; set; }

		/// <summary>版（"30" など）</summary>
		public string Ban { get; set; }

		/// <summary>読み込んだファイルの年度</summary>
		public string FileEdition { get; set; }

		/// <summary>読み込んだファイルのバージョン</summary>
		public string FileVersion { get; set; }

		/// <summary>旧レイアウトのデータの読込方式</summary>
		public OldTSetVersionUpType OldTSetVersionUpType { get; set; }

		#endregion

		#region メッセージ・マイナンバー

		/// <summary>共通メッセージ</summary>
		public MessageManager MessageMan { get; set; }

		/// <summary>製品個別メッセージ</summary>
		public MessageManager MessageManKobetu { get; set; }

		/// <summary>変換中の進捗ダイアログ（変換中のメッセージはこの上に出す）</summary>
		[Browsable(false)]
		public DialogProgress1 ProgressDialog2 { get; set; }

		/// <summary>読込専用になった理由</summary>
		public Win32ErrorCode ReadOnlyErrorMode { get; set; }

		/// <summary>クラウドのマイナンバー（ID → 値、[0] が番号）</summary>
		public Dictionary<string, string[]> myHash
		{
			get { return _myHash; }
			// Null is replaced with an empty collection, here and in the three list setters below,
			// so readers never see null.
			set { _myHash = value ?? new Dictionary<string, string[]>(); }
		}

		/// <summary>クラウドに無いマイナンバー（{帳票名, 氏名, ID}）</summary>
		public List<string[]> ListNotExistMynumber
		{
			get { return _listNotExistMynumber; }
			set { _listNotExistMynumber = value ?? new List<string[]>(); }
		}

		/// <summary>権限エラー</summary>
		public List<string[]> ListAuthorityErr
		{
			get { return _listAuthorityErr; }
			set { _listAuthorityErr = value ?? new List<string[]>(); }
		}

		/// <summary>生年月日エラー</summary>
		public List<string[]> ListBirthErr
		{
			get { return _listBirthErr; }
			set { _listBirthErr = value ?? new List<string[]>(); }
		}

		#endregion

		#region 電子申告マスタのリスト

		/// <summary>
		/// 電子申告マスタのリストの項目か（getListNameProc が isDenshi_ を立てる項目）
		/// </summary>
		/// <param name="fieldName_">項目名</param>
		/// <param name="row_">行</param>
		internal bool IsDenshiList(string fieldName_, DataRow row_)
		{
			bool isDenshi = false;
			// getListNameProc is called only for its isDenshi_ flag, and the name it returns is
			// discarded. Both delegates must be set and the row must be a real row, so null or the
			// dummy row always gives false.
			if (getListNameProc != null && getDenshiListProc != null && row_ != null && row_ != Utility.GetDummyDataRow()) getListNameProc(this, fieldName_, row_, ref isDenshi);
			return isDenshi;
		}

		/// <summary>
		/// 電子申告マスタのリストの項目の、保存値（コード）の表示文字列（getDenshiListViewProc）
		/// </summary>
		/// <param name="fieldName_">項目名</param>
		/// <param name="row_">行</param>
		/// <returns>表示文字列（電子申告マスタのリストの項目でなければ null）</returns>
		internal string GetDenshiListView(string fieldName_, DataRow row_)
		{
			// Also null when getDenshiListViewProc is not set, even for a field that matches.
			return IsDenshiList(fieldName_, row_) && getDenshiListViewProc != null ? getDenshiListViewProc(this, fieldName_, row_) : null;
		}

		/// <summary>
		/// 電子申告マスタのリストの項目で選んだ表示文字列を、保存値（コード）にする
		/// </summary>
		/// <param name="fieldName_">項目名</param>
		/// <param name="row_">行</param>
		/// <param name="text_">表示文字列</param>
		/// <returns>コード（電子申告マスタのリストの項目でないとき、リストにないときは text_ のまま）</returns>
		internal string GetDenshiListCode(string fieldName_, DataRow row_, string text_)
		{
			// Empty text is returned as is, without calling either delegate.
			if (text_ == "" || !IsDenshiList(fieldName_, row_)) return text_;
			string[,] list = getDenshiListProc(this, fieldName_, row_);
			for (int i = 0; i < list.GetLength(0); i++)
			{
				// The first entry whose column 0 equals the text gives the code in column 1. With
				// rows {"A", "01"} and {"B", "02"}, "B" gives "02". Duplicate display texts
				// resolve to the first.
				if (list[i, 0] == text_) return list[i, 1];
			}
			return text_;
		}

		#endregion
	}
}
