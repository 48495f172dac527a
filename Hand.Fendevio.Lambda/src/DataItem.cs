/*
 * Gives typed access to one named field held by DataManager and to the option lists attached to
 * it. DataItem is a light handle made on each indexer access. Its properties read and write
 * DataManager's value store, converting through ToDecimal and ToText so one stored object reads as
 * decimal, int or string. DataItemList looks up a field's list in order: getDenshiListProc when
 * IsDenshiList holds, lists stored per row, a static GetList on the calculation manager's type,
 * and finally ListManager.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Reflection;

namespace Hand.Fendevio.Lambda
{
	/// <summary>
	/// データマネージャーの項目（D["項目名"] で返る）
	/// </summary>
	/// <remarks>
	/// 単一項目（FFFFFF_T_a_b_c、X_…、PRINT_T_0_…）の値と属性はデータマネージャーが保持する。
	/// リスト（L）は項目名ごと・行ごとに保持する（テーブル項目 FFFFFF_D_n_Cxx やリスト名も可）
	/// </remarks>
	public class DataItem
	{
		private DataManager _dataManager;
		private string _fieldName;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="dataManager_">データマネージャー</param>
		/// <param name="fieldName_">項目名</param>
		internal DataItem(DataManager dataManager_, string fieldName_)
		{
			_dataManager = dataManager_;
			_fieldName = fieldName_;
		}

		#region 値

		/// <summary>
		/// 数値（decimal）
		/// </summary>
		public decimal C
		{
			get { return ToDecimal(_dataManager.GetValue(_fieldName)); }
			set { _dataManager.SetValue(_fieldName, value); }
		}

		/// <summary>
		/// 数値（int、小数部は切り捨て）
		/// </summary>
		public int I
		{
			// Truncation goes toward zero, so 2.9 gives 2 and -2.9 gives -2. decimal.ToInt32
			// throws OverflowException beyond the int range.
			get { return decimal.ToInt32(decimal.Truncate(C)); }
			set { _dataManager.SetValue(_fieldName, (decimal)value); }
		}

		/// <summary>
		/// 文字列（数値項目は数値の文字列、値なしは空文字）
		/// </summary>
		public string S
		{
			get { return ToText(_dataManager.GetValue(_fieldName)); }
			// null is stored as an empty string, which SetValue keeps as an entry, whereas D =
			// null removes the entry.
			set { _dataManager.SetValue(_fieldName, value ?? string.Empty); }
		}

		/// <summary>
		/// 文字列から設定（読む時に C/I/S それぞれの型へ変換される）
		/// </summary>
		public string SS
		{
			set { _dataManager.SetValue(_fieldName, value ?? string.Empty); }
		}

		/// <summary>
		/// 型を問わない値（値の複写用）
		/// </summary>
		public object D
		{
			get { return _dataManager.GetValue(_fieldName); }
			set { _dataManager.SetValue(_fieldName, value); }
		}

		/// <summary>
		/// 属性
		/// </summary>
		public FieldAttribute A
		{
			get { return _dataManager.GetAttribute(_fieldName); }
			set { _dataManager.SetAttribute(_fieldName, value); }
		}

		/// <summary>
		/// リスト（行ごと、単一項目は Utility.GetDummyDataRow() の行）
		/// </summary>
		public DataItemList L
		{
			get { return new DataItemList(_dataManager, _fieldName); }
		}

		#endregion

		#region 変換

		/// <summary>
		/// 保持値を decimal へ（値なし・数値でない文字列は 0）
		/// </summary>
		internal static decimal ToDecimal(object value_)
		{
			if (value_ is decimal)
			{
				return (decimal)value_;
			}
			if (value_ == null || value_ is DBNull)
			{
				return 0m;
			}
			decimal d;
			// Other values are formatted invariantly and parsed with NumberStyles.Number. So
			// "1,234.5" gives 1234.5, while "1e3" or "abc" gives 0.
			if (decimal.TryParse(Convert.ToString(value_, CultureInfo.InvariantCulture), NumberStyles.Number, CultureInfo.InvariantCulture, out d))
			{
				return d;
			}
			return 0m;
		}

		/// <summary>
		/// 保持値を文字列へ（decimal は末尾の 0 を除いた不変カルチャの表記）
		/// </summary>
		internal static string ToText(object value_)
		{
			if (value_ == null || value_ is DBNull)
			{
				return string.Empty;
			}
			if (value_ is decimal)
			{
				// The format drops trailing zeros and keeps up to 28 decimals, so 1.500m gives
				// "1.5" and 2.00m gives "2".
				return ((decimal)value_).ToString("0.############################", CultureInfo.InvariantCulture);
			}
			return Convert.ToString(value_, CultureInfo.InvariantCulture);
		}

		#endregion
	}

	/// <summary>
	/// 項目のリスト（行ごとの string[,]：0列目が表示/コード、1列目が第2の値、先頭2行は空行）
	/// </summary>
	public class DataItemList
	{
		private DataManager _dataManager;
		private string _fieldName;

		internal DataItemList(DataManager dataManager_, string fieldName_)
		{
			_dataManager = dataManager_;
			_fieldName = fieldName_;
		}

		/// <summary>
		/// 行のリスト。行に設定されていなければダミー行（項目全体）のリスト、それも無ければリスト定義（ListManager）の内容。
		/// 行から作るリストは計算マネージャーの public static GetList(DataManager, string, DataRow) が返し（null なら次へ）、
		/// リスト定義の名前は getListNameProc が行の値から決め（空なら項目名）、電子申告のリストは getDenshiListProc が作ります
		/// </summary>
		/// <param name="row_">行（単一項目は Utility.GetDummyDataRow()）</param>
		public string[,] this[DataRow row_]
		{
			get
			{
				Dictionary<DataRow, string[,]> lists;
				string[,] list;
				// Applies only to real rows, because IsDenshiList is false for null and for the
				// dummy row.
				if (_dataManager.IsDenshiList(_fieldName, row_))
				{
					// 電子申告マスタのリスト {表示, コード} を、空行2行に続けて並べる
					List<string[]> items = new List<string[]> { new string[] { "", "" }, new string[] { "", "" } };
					list = _dataManager.getDenshiListProc(_dataManager, _fieldName, row_);
					for (int i = 0; i < list.GetLength(0); i++)
					{
						// Entries with both columns empty are dropped, so the result is the two
						// blank rows followed by the non-empty entries.
						if (!string.IsNullOrEmpty(list[i, 0]) || !string.IsNullOrEmpty(list[i, 1])) items.Add(new string[] { list[i, 0], list[i, 1] });
					}
					list = new string[items.Count, 2];
					for (int i = 0; i < items.Count; i++)
					{
						list[i, 0] = items[i][0];
						list[i, 1] = items[i][1];
					}
					return list;
				}
				// A list stored for the exact row wins. Otherwise the list stored under the dummy
				// row serves every row of the field, and a null row looks up the dummy row
				// directly.
				if (_dataManager.Lists.TryGetValue(_fieldName, out lists)
					&& (lists.TryGetValue(row_ ?? Utility.GetDummyDataRow(), out list) || lists.TryGetValue(Utility.GetDummyDataRow(), out list)))
				{
					return list;
				}
				// GetList is found by reflection on the runtime type on every read. A null result
				// falls through to the next source.
				MethodInfo getList = _dataManager.CalcManager == null ? null : _dataManager.CalcManager.GetType().GetMethod("GetList",
					BindingFlags.Public | BindingFlags.Static, null, new Type[] { typeof(DataManager), typeof(string), typeof(DataRow) }, null);
				if (getList != null && row_ != null && (list = (string[,])getList.Invoke(null, new object[] { _dataManager, _fieldName, row_ })) != null)
				{
					return list;
				}
				string listName = string.Empty;
				bool isDenshi = false;
				if (_dataManager.getListNameProc != null)
				{
					listName = _dataManager.getListNameProc(_dataManager, _fieldName, row_ ?? Utility.GetDummyDataRow(), ref isDenshi);
				}
				if (isDenshi && _dataManager.getDenshiListProc != null)
				{
					return _dataManager.getDenshiListProc(_dataManager, _fieldName, row_);
				}
				// An empty list name falls back to the field name itself.
				return ListManager.GetListData(string.IsNullOrEmpty(listName) ? _fieldName : listName, string.Empty);
			}
			set
			{
				// 追加可能なリストだけ書き換えられる（SetCustomList は一時的に CAN_ADD を立てて書く）
				if (!ListManager.SelectDataRow(_fieldName, string.Empty).CAN_ADD)
				{
					throw new FendevioCommon2.LambdaException("リストを変更できません : " + _fieldName);
				}
				Dictionary<DataRow, string[,]> lists;
				if (!_dataManager.Lists.TryGetValue(_fieldName, out lists))
				{
					lists = new Dictionary<DataRow, string[,]>();
					_dataManager.Lists.Add(_fieldName, lists);
				}
				// A null row stores the list under the dummy row, which makes it the field-wide
				// fallback read by the getter.
				lists[row_ ?? Utility.GetDummyDataRow()] = value;
			}
		}
	}
}
