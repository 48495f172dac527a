/*
 * Base form for the number-entry screens: it builds the list, OK and Cancel buttons and leaves
 * list data, preview and saving to virtual methods that derived screens override. OK first gives
 * new keys to rows that need them, copies NUMBER1, then calls CalculatePreSave, MynumberTableSave
 * and After_MynumberTableSave with that copy and marks both data sets modified; any exception
 * shows a message and keeps the form open. The ID lists and unityMynumberInfoList collect what
 * SetNewMynumberID created for the derived save steps. EnableControl ties OK and the Number and
 * DeleteDay columns to the read-only flag and the grid's error state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Windows.Forms;
using Hand.Fendevio.FendevioCipher;
using Hand.Fendevio.FendevioCommon2;
using Infragistics.Win.UltraWinDataSource;

namespace Hand.Fendevio.Lambda.MyNumberInput
{
	/// <summary>
	/// マイナンバー入力画面の基本クラスです。
	/// </summary>
	/// <remarks>
	/// 右上に［確認リスト］［OK］［キャンセル］があり、OK で保存して閉じます。
	/// 保存は CalculatePreSave → MynumberTableSave → After_MynumberTableSave の順に呼びます。
	/// </remarks>
	public class FormMyNumberBase : Form
	{
		#region コントロール
		private Button buttonList;
		private Button buttonOK;
		private Button buttonCancel;
		#endregion

		#region 変数
		/// <summary>表示の先頭に付ける区切り</summary>
		protected string Colon = "：";

		/// <summary>データマネージャ</summary>
		protected DataManager dataManager;

		/// <summary>操作中のグリッド</summary>
		protected MynumberGrid activeGrid;

		/// <summary>この画面のメッセージ</summary>
		protected MessageManager messageManagerKobetu;

		/// <summary>マイナンバーの表（NUMBER1）があるか</summary>
		protected bool IsNUMBER1Table;

		/// <summary>削除日を転記するか</summary>
		protected bool isDeleteDayTenki;

		/// <summary>取込中のファイル名（エラー表示用）</summary>
		protected string _errFileName = "";

		/// <summary>この画面で新しく作ったマイナンバーのID</summary>
		protected List<string> newMynumberIDList = new List<string>();

		/// <summary>この画面で新しく作った訂正前マイナンバーのID</summary>
		protected List<string> newTeiseiMynumberIDList = new List<string>();

		/// <summary>統合したマイナンバー情報</summary>
		protected List<UnityMynumberInfo> unityMynumberInfoList = new List<UnityMynumberInfo>();
		#endregion

		#region プロパティ
		/// <summary>
		/// データマネージャ
		/// </summary>
		public DataManager D
		{
			get { return dataManager; }
			set
			{
				dataManager = value;
				// Setting D also refreshes the per-screen message manager, and null clears it, so
				// both always come from the same data manager.
				messageManagerKobetu = value == null ? null : value.MessageManKobetu;
			}
		}

		/// <summary>
		/// 共通のメッセージ
		/// </summary>
		public MessageManager MessageMan
		{
			get { return dataManager == null ? null : dataManager.MessageMan; }
		}
		#endregion

		#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public FormMyNumberBase()
		{
			this.buttonList = new Button();
			this.buttonOK = new Button();
			this.buttonCancel = new Button();
			this.SuspendLayout();

			this.ClientSize = new System.Drawing.Size(800, 580);
			Button[] buttons = { this.buttonList, this.buttonOK, this.buttonCancel };
			string[] texts = { "確認リスト(&P)", "OK", "キャンセル" };
			for (int i = 0; i < buttons.Length; i++)
			{
				buttons[i].Text = texts[i];
				buttons[i].Size = new System.Drawing.Size(96, 25);
				// Buttons are 96 wide and 104 apart, so they sit at x 488, 592 and 696, ending at
				// 792 in the 800-wide client area; the right anchor keeps them in the corner on
				// resize.
				buttons[i].Location = new System.Drawing.Point(488 + 104 * i, 6);
				buttons[i].Anchor = AnchorStyles.Top | AnchorStyles.Right;
				this.Controls.Add(buttons[i]);
			}
			this.buttonList.Click += new EventHandler(buttonList_Click);
			this.buttonOK.Click += new EventHandler(buttonOK_Click);
			// Cancel closes through DialogResult alone, while OK sets it only after saving
			// succeeds.
			this.buttonCancel.DialogResult = DialogResult.Cancel;

			this.CancelButton = this.buttonCancel;
			this.FormBorderStyle = FormBorderStyle.Sizable;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}
		#endregion

		#region 画面
		/// <summary>
		/// ボタンなどの使用可否を現在の状態に合わせます。
		/// マイナンバーのデータが読み取り専用のときは保存できず、入力に誤りがある間は OK を押せません。
		/// </summary>
		protected void EnableControl()
		{
			// A missing data manager counts as read-only.
			bool isReadOnly = dataManager == null || dataManager.CipherD.IsReadOnly;
			this.buttonOK.Enabled = !isReadOnly && (activeGrid == null || !activeGrid.IsErr);
			if (activeGrid != null)
			{
				// Editing of Number and DeleteDay follows the same flag, so read-only data cannot
				// be changed in the grid either.
				activeGrid.DisplayLayout.Bands[0].Columns["Number"].CellActivation = isReadOnly ? Infragistics.Win.UltraWinGrid.Activation.NoEdit : Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
				activeGrid.DisplayLayout.Bands[0].Columns["DeleteDay"].CellActivation = isReadOnly ? Infragistics.Win.UltraWinGrid.Activation.NoEdit : Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
			}
		}

		/// <summary>
		/// 削除予定日を確認リストの行の年・月・日に設定します（日付でなければ空のまま）。
		/// </summary>
		/// <param name="deleteDay_">削除予定日</param>
		/// <param name="row_">確認リストの行</param>
		protected void SetDeleteDate(string deleteDay_, ref DataRow row_)
		{
			DateTime date;
			// Text that does not parse leaves Year, Month and Day as they were.
			if (DateTime.TryParse(deleteDay_, out date))
			{
				row_["Year"] = date.Year.ToString();
				row_["Month"] = date.Month.ToString();
				row_["Day"] = date.Day.ToString();
			}
		}

		/// <summary>
		/// 保存前後の差（登録・変更・削除予定日の変更）をログに書きます。番号そのものは書きません。
		/// </summary>
		/// <param name="beforeSave_">保存前の NUMBER1</param>
		/// <param name="uds_">タブのグリッドのデータ</param>
		/// <param name="tabName_">タブ名</param>
		protected void WriteLogCall(DataTable beforeSave_, UltraDataSource uds_, string tabName_)
		{
			foreach (UltraDataRow row in uds_.Rows)
			{
				string number = row.GetCellValue("Number").ToString();
				// Rows without a number are never logged, so clearing a number writes no entry.
				if (number == "") continue;

				// Single quotes are doubled so a key containing one still forms a valid Select
				// filter.
				DataRow[] before = beforeSave_.Select(string.Format("mynumber_id = '{0}'", row.GetCellValue("Key").ToString().Replace("'", "''")));
				string deleteDay = row.GetCellValue("DeleteDay") is DateTime ? ((DateTime)row.GetCellValue("DeleteDay")).ToString("yyyy年MM月dd日", CultureInfo.InvariantCulture) : "";
				// Checked in order: no saved row means registration, a different number means
				// change, else a different delete date; an unchanged row gets an empty kind and is
				// skipped.
				string kind = before.Length == 0 ? "登録" :
					before[0]["mynumber"].ToString() != number ? "変更" :
					before[0]["delete_date"].ToString() != deleteDay ? "削除予定日変更" : "";
				if (kind != "")
				{
					// Only time, kind, tab and name are written, never the number.
					Trace.WriteLine(string.Format("{0:yyyy/MM/dd HH:mm:ss} マイナンバー{1} {2} {3}", DateTime.Now, kind, tabName_, row.GetCellValue("shimei")));
				}
			}
		}

		/// <summary>
		/// 確認リスト：一覧のデータを作ってプレビューします。
		/// </summary>
		private void buttonList_Click(object sender, EventArgs e)
		{
			try
			{
				using (DataSet dataSet = new DataSet())
				{
					MakeDataSet(dataSet);
					MynumberCfmListPreview(dataSet);
				}
			}
			catch (Exception ex)
			{
				// Prefers the inner exception's message when there is one.
				MessageManager.SimpleMessageShow(this.Text, "確認リストを表示できませんでした。", ex.InnerException != null ? ex.InnerException.Message : ex.Message, "");
			}
		}

		/// <summary>
		/// OK：グリッドの内容を保存して閉じます。
		/// </summary>
		private void buttonOK_Click(object sender, EventArgs e)
		{
			// Errors in the grid stop the save without a message.
			if (activeGrid != null && activeGrid.IsErr) return;

			try
			{
				// Keys are assigned first so the save steps and the log can match rows by key.
				SetNewMynumberID();
				// The copy is taken before any save step changes NUMBER1, so
				// After_MynumberTableSave sees the old rows.
				DataTable beforeSave = dataManager.CipherD.T.Tables["NUMBER1"].Copy();
				CalculatePreSave();
				MynumberTableSave();
				After_MynumberTableSave(beforeSave);
				dataManager.CipherD.Modified = true;
				dataManager.Modified = true;
			}
			catch (Exception ex)
			{
				MessageManager.SimpleMessageShow(this.Text, "マイナンバーを保存できませんでした。", ex.Message, "");
				// Returns without setting DialogResult, so the form stays open with the edits.
				return;
			}
			this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// キーのない行に新しいマイナンバーのキーを振り、元の表のキーの列（基本情報は項目）へ書き戻すように記録します。
		/// 社員情報の家族の行は、本人の行のキーを扶養親族のキー（SubKey）に持ちます。
		/// </summary>
		private void SetNewMynumberID()
		{
			foreach (MynumberGrid grid in GetGrids(this))
			{
				// The parent's text becomes TableName for each new entry; a grid without a parent
				// gives an empty name.
				string tabName = grid.Parent != null ? grid.Parent.Text : "";
				foreach (UltraDataRow row in grid.Uds.Rows)
				{
					// 番号のある行と、家族の親になる本人の行にキーを振る
					if (row.GetCellValue("Key").ToString() != "") continue;
					// A row with ViewIndex 0 gets a key even without a number, because its family
					// rows need that key as SubKey.
					if (row.GetCellValue("Number").ToString() == "" && row.GetCellValue("ViewIndex").ToString() != "0") continue;

					string id;
					// New UUIDs are drawn until one is absent from NUMBER1 and from both lists
					// made on this screen.
					do
					{
						id = CipherUtility.UuidCreate();
					} while (dataManager.CipherD.T.Tables["NUMBER1"].Select(string.Format("mynumber_id = '{0}'", id)).Length > 0
						|| newMynumberIDList.Contains(id) || newTeiseiMynumberIDList.Contains(id));
					newMynumberIDList.Add(id);
					row["Key"] = id;

					// Rows with a mynumFno store the key through that data manager entry and skip
					// the unity entry and family update.
					if (row.GetCellValue("mynumFno").ToString() != "")
					{
						dataManager[row.GetCellValue("mynumFno").ToString()].SS = id;
						continue;
					}
					unityMynumberInfoList.Add(new UnityMynumberInfo
					{
						TableName = tabName,
						Key = id,
						SubKey = row.GetCellValue("SubKey").ToString(),
						SrcViewIdx = row.GetCellValue("srcVIEWIDX").ToString(),
						FieldNo = row.GetCellValue("mynumColumn").ToString(),
					});
					// 本人のキーが新しくなったら、同じ従業員の家族の行の SubKey にする
					if (row.GetCellValue("ViewIndex").ToString() == "0")
					{
						foreach (UltraDataRow family in grid.Uds.Rows)
						{
							// Family rows share the person's filter value; the person's own row is
							// excluded by ViewIndex 0.
							if (family.GetCellValue("filter").ToString() == row.GetCellValue("filter").ToString() && family.GetCellValue("ViewIndex").ToString() != "0")
							{
								family["SubKey"] = id;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// 画面のグリッドをすべて返します。
		/// </summary>
		private static List<MynumberGrid> GetGrids(Control parent_)
		{
			List<MynumberGrid> grids = new List<MynumberGrid>();
			// Searches depth first, but does not look inside a grid's own children.
			foreach (Control control in parent_.Controls)
			{
				if (control is MynumberGrid)
				{
					grids.Add((MynumberGrid)control);
				}
				else
				{
					grids.AddRange(GetGrids(control));
				}
			}
			return grids;
		}
		#endregion

		#region 派生クラスで実装
		/// <summary>
		/// 確認リストのデータを作ります。
		/// </summary>
		protected virtual void MakeDataSet(DataSet dataSet_)
		{
		}

		/// <summary>
		/// 確認リストをプレビューします。
		/// </summary>
		protected virtual void MynumberCfmListPreview(DataSet dataSet_)
		{
		}

		/// <summary>
		/// 保存前に元の表へキーを書き戻します。
		/// </summary>
		protected virtual void CalculatePreSave()
		{
		}

		/// <summary>
		/// グリッドの内容を NUMBER1 に書きます。
		/// </summary>
		protected virtual void MynumberTableSave()
		{
		}

		/// <summary>
		/// 保存した後に呼びます。
		/// </summary>
		/// <param name="beforeSave_">保存前の NUMBER1</param>
		protected virtual void After_MynumberTableSave(DataTable beforeSave_)
		{
		}
		#endregion
	}
}
