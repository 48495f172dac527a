/*
 * Shows schema check errors in a details list, one row per error with the form name, the item and
 * the message. Each row's Tag stores the target form, field number and record position. Activating
 * a row reads these back and calls the TyohyoOpen delegate, which the batch checker sets. Count
 * and Clear work directly on the list's items.
 */
using System.Windows.Forms;

using Hand.Fendevio.FendevioCommon2;

namespace Hand.Fendevio.SchemaCheck
{
	/// <summary>
	/// スキーマチェックのエラー一覧（メイン画面の下部にドッキングする）
	/// エラーを選ぶ（ダブルクリック・Enter）と、その帳票の画面を開いて項目に移動する
	/// </summary>
	public class UCSchemaError : UserControl
	{
		#region メンバ変数の定義

		/// <summary>
		/// エラーの一覧
		/// </summary>
		private ListView listViewError;

		#endregion

		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public UCSchemaError()
		{
			// Builds the list view and hooks ItemActivate, which opens the selected error.
			InitializeComponent();
		}

		#endregion

		#region プロパティ

		/// <summary>
		/// メッセージ管理
		/// </summary>
		public MessageManager MessageMan { get; set; }

		/// <summary>
		/// エラーを選んだときに画面を開く処理
		/// </summary>
		public TyohyoOpenProc TyohyoOpen { get; set; }

		/// <summary>
		/// エラーの件数
		/// </summary>
		public int Count
		{
			get { return this.listViewError.Items.Count; }
		}

		#endregion

		#region パブリックメソッド

		/// <summary>
		/// エラーを消す
		/// </summary>
		public void Clear()
		{
			this.listViewError.Items.Clear();
		}

		/// <summary>
		/// エラーを追加する
		/// </summary>
		/// <param name="target_">対象帳票</param>
		/// <param name="koumoku_">項目</param>
		/// <param name="naiyou_">エラー内容</param>
		/// <param name="fieldNo_">フィールド番号</param>
		/// <param name="viewidx_">レコードの順番（1から。_T_ の項目は 0）</param>
		public void AddError(STargets target_, string koumoku_, string naiyou_, string fieldNo_, int viewidx_)
		{
			ListViewItem item = new ListViewItem(new string[] { target_.Text, koumoku_, naiyou_ });
			// The Tag layout {STargets, field number string, int position} must match the casts in
			// OpenError.
			item.Tag = new object[] { target_, fieldNo_, viewidx_ };
			this.listViewError.Items.Add(item);
		}

		/// <summary>
		/// エラーの帳票の画面を開いて項目に移動する
		/// </summary>
		/// <param name="index_">エラーの番号</param>
		public void OpenError(int index_)
		{
			// The casts assume the item was added by AddError. index_ must be a valid item index.
			object[] tag = (object[])this.listViewError.Items[index_].Tag;
			STargets target = (STargets)tag[0];
			// When TyohyoOpen is not set, activating an error does nothing.
			if (this.TyohyoOpen != null) this.TyohyoOpen(target.ID, target.Kubun, target.Text, (string)tag[1], (int)tag[2]);
		}

		#endregion

		#region プライベートメソッド

		/// <summary>
		/// コントロールを作成する
		/// </summary>
		private void InitializeComponent()
		{
			this.listViewError = new ListView();
			this.SuspendLayout();
			// 
			// listViewError
			// 
			this.listViewError.Dock = DockStyle.Fill;
			this.listViewError.FullRowSelect = true;
			this.listViewError.GridLines = true;
			this.listViewError.MultiSelect = false;
			this.listViewError.Name = "listViewError";
			this.listViewError.View = View.Details;
			this.listViewError.Columns.Add("帳票", 160);
			this.listViewError.Columns.Add("項目", 240);
			this.listViewError.Columns.Add("エラー内容", 400);
			this.listViewError.ItemActivate += new System.EventHandler(listViewError_ItemActivate);
			// 
			// UCSchemaError
			// 
			this.Controls.Add(this.listViewError);
			this.Name = "UCSchemaError";
			this.ResumeLayout(false);
		}

		/// <summary>
		/// エラーを選んだとき：画面を開いて項目に移動する
		/// </summary>
		private void listViewError_ItemActivate(object sender, System.EventArgs e)
		{
			// MultiSelect is off, so at most one index is selected.
			if (this.listViewError.SelectedIndices.Count > 0) OpenError(this.listViewError.SelectedIndices[0]);
		}

		#endregion
	}
}
