using System.Windows.Forms;

using Hand.Fendevio.FendevioCommon2;

namespace Hand.Fendevio.SchemaCheck
{
	/// <summary>
	/// スキーマチェックのエラー一覧（メイン画面の下部にドッキングする）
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
			InitializeComponent();
		}

		#endregion

		#region プロパティ

		/// <summary>
		/// メッセージ管理
		/// </summary>
		public MessageManager MessageMan { get; set; }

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
			this.listViewError.Name = "listViewError";
			this.listViewError.View = View.Details;
			this.listViewError.Columns.Add("帳票", 160);
			this.listViewError.Columns.Add("項目", 160);
			this.listViewError.Columns.Add("エラー内容", 400);
			// 
			// UCSchemaError
			// 
			this.Controls.Add(this.listViewError);
			this.Name = "UCSchemaError";
			this.ResumeLayout(false);
		}

		#endregion
	}
}
