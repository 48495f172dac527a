/*
 * Modal confirmation shown before printing that lists the forms and names whose numbers will not
 * be printed and returns Yes to continue or No to stop, with Enter and Esc mapped to those
 * buttons. The constructor chooses the message and list from the data manager by the authority
 * type.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using Hand.Fendevio.FendevioCommon2;

namespace Hand.Fendevio.Lambda.MyNumberAPI
{
	/// <summary>
	/// マイナンバーの確認ダイアログ
	/// 権限のない、または登録されていないマイナンバーの一覧を示し、印刷を続けるか確認する（はい：続ける）
	/// </summary>
	public class DialogMyNumberErr : Form
	{
		#region メンバ変数の定義

		private Label labelMessage;
		private ListView listViewNumber;
		private Button buttonYes;
		private Button buttonNo;

		#endregion

		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="D">データ管理</param>
		/// <param name="type_">ダイアログの種類</param>
		public DialogMyNumberErr(DataManager D, authorityType type_)
		{
			InitializeComponent();

			List<string[]> list;
			// Public, OCR and 撤回権限なし use the authority-error list; every other type uses the
			// not-registered list.
			switch (type_)
			{
				case authorityType.Public:
				case authorityType.OCR:
				case authorityType.撤回権限なし:
					list = D.ListAuthorityErr;
					this.labelMessage.Text = "権限のないマイナンバーがあります。これらのマイナンバーは印字されません。" +
						"\n印刷を続けますか？";
					break;
				default:
					list = D.ListNotExistMynumber;
					this.labelMessage.Text = "マイナンバー管理に登録されていないマイナンバーがあります。これらのマイナンバーは印字されません。" +
						"\n印刷を続けますか？";
					break;
			}

			// 一覧の各行は {帳票名, 氏名, ID}
			foreach (string[] item in list)
			{
				// Only the first two fields are shown; the third is not displayed.
				this.listViewNumber.Items.Add(new ListViewItem(new string[] { item[0], item[1] }));
			}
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
			this.labelMessage = new Label();
			this.listViewNumber = new ListView();
			this.buttonYes = new Button();
			this.buttonNo = new Button();
			this.SuspendLayout();
			// 
			// labelMessage
			// 
			this.labelMessage.Location = new System.Drawing.Point(12, 12);
			this.labelMessage.Name = "labelMessage";
			this.labelMessage.Size = new System.Drawing.Size(460, 48);
			// 
			// listViewNumber
			// 
			this.listViewNumber.FullRowSelect = true;
			this.listViewNumber.GridLines = true;
			this.listViewNumber.Location = new System.Drawing.Point(12, 64);
			this.listViewNumber.Name = "listViewNumber";
			this.listViewNumber.Size = new System.Drawing.Size(460, 200);
			this.listViewNumber.View = View.Details;
			this.listViewNumber.Columns.Add("帳票", 220);
			this.listViewNumber.Columns.Add("氏名", 220);
			// 
			// buttonYes
			// 
			this.buttonYes.DialogResult = DialogResult.Yes;
			this.buttonYes.Location = new System.Drawing.Point(292, 276);
			this.buttonYes.Name = "buttonYes";
			this.buttonYes.Size = new System.Drawing.Size(86, 28);
			this.buttonYes.Text = "はい";
			// 
			// buttonNo
			// 
			this.buttonNo.DialogResult = DialogResult.No;
			this.buttonNo.Location = new System.Drawing.Point(386, 276);
			this.buttonNo.Name = "buttonNo";
			this.buttonNo.Size = new System.Drawing.Size(86, 28);
			this.buttonNo.Text = "いいえ";
			// 
			// DialogMyNumberErr
			// 
			this.AcceptButton = this.buttonYes;
			this.CancelButton = this.buttonNo;
			this.ClientSize = new System.Drawing.Size(484, 316);
			this.Controls.Add(this.labelMessage);
			this.Controls.Add(this.listViewNumber);
			this.Controls.Add(this.buttonYes);
			this.Controls.Add(this.buttonNo);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DialogMyNumberErr";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "マイナンバーの確認";
			this.ResumeLayout(false);
		}

		#endregion
	}
}
