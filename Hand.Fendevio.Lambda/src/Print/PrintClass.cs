using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace Hand.Fendevio.Lambda.Print
{
	/// <summary>
	/// 帳票クラス
	/// 帳票 ID ごとに描画クラス（DrawClass）を集める。派生クラスはコンストラクタか SetSelectedItems で
	/// drawClasses に描画クラスを足す。
	/// </summary>
	public class PrintClass
	{
		#region フィールド
		/// <summary>
		/// 描画クラスの一覧
		/// </summary>
		protected DrawClassCollection drawClasses = new DrawClassCollection();

		private string _id;
		private DataManager _dataManager;
		private DataSet _dataSet;
		#endregion

		#region コンストラクタ
		/// <summary>
		/// データ画面の帳票
		/// </summary>
		/// <param name="id_">帳票 ID</param>
		/// <param name="dm_">データマネージャ</param>
		public PrintClass(string id_, DataManager dm_)
		{
			_id = id_;
			_dataManager = dm_;
		}

		/// <summary>
		/// 管理画面（DataSet）の帳票
		/// </summary>
		/// <param name="id_">帳票 ID</param>
		/// <param name="ds_">データセット</param>
		public PrintClass(string id_, DataSet ds_)
		{
			_id = id_;
			_dataSet = ds_;
		}
		#endregion

		#region プロパティ
		/// <summary>帳票 ID</summary>
		public string ID
		{
			get { return _id; }
		}

		/// <summary>データマネージャ</summary>
		public DataManager DataManager
		{
			get { return _dataManager; }
		}

		/// <summary>描画クラスの一覧</summary>
		public DrawClassCollection DrawClasses
		{
			get { return drawClasses; }
		}

		/// <summary>
		/// 文書名（先頭の描画クラスの文書名）
		/// </summary>
		public string DocumentName
		{
			get { return drawClasses.Count > 0 ? drawClasses[0].DocumentName : string.Empty; }
		}

		/// <summary>
		/// 印字対象区分。すべての描画クラスに設定する
		/// </summary>
		public int TargetFlags
		{
			set
			{
				foreach (DrawClass dc in drawClasses)
				{
					dc.TargetFlags = value;
				}
			}
		}
		#endregion

		#region 印刷対象の選択
		/// <summary>
		/// １レコードを印刷対象にする（プレビュー）
		/// </summary>
		/// <param name="item_">VIEWIDX</param>
		public virtual void SetSelectedItems(int item_)
		{
		}

		/// <summary>
		/// 範囲指定で印刷対象にする（テーブルの VIEWIDX 順に１行１つ）
		/// </summary>
		/// <param name="items_">印刷するか</param>
		public virtual void SetSelectedItems(bool[] items_)
		{
		}

		/// <summary>
		/// 訂正用の範囲指定で印刷対象にする
		/// </summary>
		/// <param name="SelectItems_">印刷するか</param>
		/// <param name="ViewIdx_">VIEWIDX</param>
		/// <param name="TargetTeisei_">訂正区分</param>
		public virtual void SetSelectedItems(List<bool> SelectItems_, List<int> ViewIdx_, List<string> TargetTeisei_)
		{
		}
		#endregion
	}

	/// <summary>
	/// 描画クラスの一覧
	/// </summary>
	public class DrawClassCollection : ArrayList
	{
		/// <summary>
		/// 描画クラス
		/// </summary>
		public new DrawClass this[int index]
		{
			get { return (DrawClass)base[index]; }
			set { base[index] = value; }
		}
	}
}
