using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using Hand.Fendevio.FendevioCommon2;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;

namespace Hand.Fendevio.Lambda.MyNumberInput
{
	/// <summary>
	/// マイナンバーを入力するグリッドです。行のデータは Uds（UltraDataSource）に持ちます。
	/// </summary>
	public class MynumberGrid : UltraGrid
	{
		/// <summary>
		/// 行の移動先
		/// </summary>
		public enum MoveType
		{
			/// <summary>先頭</summary>
			First,
			/// <summary>前</summary>
			Previous,
			/// <summary>次</summary>
			Next,
			/// <summary>最後</summary>
			Last,
		}

		private readonly UltraDataSource _uds = new UltraDataSource();

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public MynumberGrid()
		{
			this.IsDoubleCheck = true;
			this.DataSource = _uds;
		}

		#region プロパティ
		/// <summary>
		/// 行のデータ
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public UltraDataSource Uds
		{
			get { return _uds; }
		}

		/// <summary>
		/// 番号の重複をチェックするか
		/// </summary>
		public bool IsDoubleCheck { get; set; }

		/// <summary>
		/// 現在の番号が重複しているか（重複のメッセージを出すか）
		/// </summary>
		public bool IsShowMessageDoubleCheck { get; set; }

		/// <summary>
		/// 入力に誤りがあるか
		/// </summary>
		public bool IsErr { get; set; }

		/// <summary>
		/// 入出力するファイルが CSV（true）かタブ区切り（false）か
		/// </summary>
		public bool IsCSV { get; set; }
		#endregion

		#region 入出力
		/// <summary>
		/// グリッドの行をファイルの文字列に書き出します。
		/// </summary>
		/// <param name="outPutItem_">書き出す列</param>
		/// <param name="text_">書き出し先</param>
		/// <param name="progress_">進捗ダイアログ</param>
		/// <returns>書き出したら true</returns>
		public bool OutPutExecute(string[] outPutItem_, ref StringBuilder text_, DialogProgress1 progress_)
		{
			throw new NotImplementedException("My Number input and store");
		}

		/// <summary>
		/// グリッドの行をファイルの文字列に書き出します（一括出力）。
		/// </summary>
		/// <param name="outPutItem_">書き出す列</param>
		/// <param name="text_">書き出し先</param>
		/// <param name="isEmptyNumber_">番号が空の行も書き出すか</param>
		/// <returns>書き出したら true</returns>
		public bool OutPutExecute(string[] outPutItem_, ref StringBuilder text_, bool isEmptyNumber_)
		{
			throw new NotImplementedException("My Number input and store");
		}

		/// <summary>
		/// 読み込んだファイルの内容をグリッドの行に反映します。
		/// </summary>
		/// <param name="table_">読み込んだ内容</param>
		/// <param name="progress_">進捗ダイアログ</param>
		/// <param name="count_">行数</param>
		/// <param name="tabName_">タブ名</param>
		/// <param name="fileName_">ファイル名</param>
		/// <returns>反映したら true</returns>
		public bool InPutExecute(DataTable table_, DialogProgress1 progress_, int count_, string tabName_, string fileName_)
		{
			throw new NotImplementedException("My Number input and store");
		}
		#endregion

		#region チェック
		/// <summary>
		/// 数字だけの文字列か判定します。
		/// </summary>
		/// <param name="str_">文字列</param>
		/// <returns>1文字以上の半角数字だけなら true</returns>
		public static bool IsNumeric(string str_)
		{
			if (string.IsNullOrEmpty(str_)) return false;
			foreach (char c in str_)
			{
				if (c < '0' || c > '9') return false;
			}
			return true;
		}

		/// <summary>
		/// 番号の重複をチェックし、備考に表示します。
		/// </summary>
		public virtual void SetDoubleCheck()
		{
			throw new NotImplementedException("My Number input and store");
		}

		/// <summary>
		/// 番号の桁数をチェックし、備考に表示します。
		/// </summary>
		public void SetDigitOverCheck()
		{
			throw new NotImplementedException("My Number input and store");
		}

		/// <summary>
		/// 区分を設定します。
		/// </summary>
		public void SetKubun()
		{
			throw new NotImplementedException("My Number input and store");
		}

		/// <summary>
		/// 区分と備考を表示し直します。
		/// </summary>
		public void RefreshKubunBikou()
		{
			throw new NotImplementedException("My Number input and store");
		}
		#endregion

		#region 移動
		/// <summary>
		/// 行を移動します。
		/// </summary>
		/// <param name="moveType_">移動先</param>
		public void MoveRow(MoveType moveType_)
		{
			throw new NotImplementedException("My Number input and store");
		}

		/// <summary>
		/// 番号の列にフォーカスを移します。
		/// </summary>
		public void SetFocus()
		{
			throw new NotImplementedException("My Number input and store");
		}
		#endregion
	}
}
