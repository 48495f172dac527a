/*
 * Dialog for correcting the number on the active grid row. It shows the row's name and current
 * number and starts with that number as CorrectMynumber and an empty InvalidMynumber. OK accepts
 * only numeric input and, when the first option is checked, records an invalid number before
 * storing the new one. Callers read both properties after DialogResult.OK; Cancel leaves them
 * unchanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda.MyNumberInput
{
	/// <summary>
	/// 誤ったマイナンバーを無効にし、正しい番号を記録するダイアログです。
	/// 前回提出した番号に誤りがあったときは、その番号を無効分として残します。
	/// </summary>
	public class DialogMynumberInvalid : Form
	{
		#region コントロール
		private Label labelName;
		private Label labelNumber;
		private RadioButton radioButtonInvalid;
		private RadioButton radioButtonDirect;
		private Label labelCorrect;
		private TextBox textBoxCorrect;
		private Button buttonOK;
		private Button buttonCancel;
		#endregion

		#region 変数
		/// <summary>操作中のグリッド</summary>
		private MynumberGrid _activeGrid;
		#endregion

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="dataManager_">データマネージャ</param>
		/// <param name="activeGrid_">操作中のグリッド</param>
		/// <param name="tabName_">タブ名</param>
		public DialogMynumberInvalid(DataManager dataManager_, MynumberGrid activeGrid_, string tabName_)
		{
			InitializeComponent();

			_activeGrid = activeGrid_;
			this.Text = "マイナンバーの訂正（" + tabName_ + "）";
			this.labelName.Text = "氏名：" + activeGrid_.ActiveRow.Cells["shimei"].Text;
			this.labelNumber.Text = "現在の番号：" + activeGrid_.ActiveRow.Cells["Number"].Text;
			this.CorrectMynumber = activeGrid_.ActiveRow.Cells["Number"].Text;
			this.InvalidMynumber = "";
		}

		/// <summary>
		/// 正しいマイナンバー
		/// </summary>
		public string CorrectMynumber { get; private set; }

		/// <summary>
		/// 無効にしたマイナンバー
		/// </summary>
		public string InvalidMynumber { get; private set; }

		/// <summary>
		/// OK：数字だけの番号なら、正しい番号と無効にした番号を記録して閉じる
		/// </summary>
		private void buttonOK_Click(object sender, EventArgs e)
		{
			// Non-numeric input keeps the dialog open with the text selected, because DialogResult
			// is not set.
			if (!MynumberGrid.IsNumeric(this.textBoxCorrect.Text))
			{
				this.textBoxCorrect.Focus();
				this.textBoxCorrect.SelectAll();
				return;
			}

			if (this.radioButtonInvalid.Checked)
			{
				// 既に無効分があるときは、最初に提出した番号を無効分のままにする
				string teiseiNumber = _activeGrid.ActiveRow.Cells["teiseiNumber"].Value.ToString();
				// A teiseiNumber already on the row stays the invalid one; otherwise the current
				// number, still held in CorrectMynumber until the next step overwrites it, becomes
				// invalid, so this must run first.
				this.InvalidMynumber = teiseiNumber != "" ? teiseiNumber : this.CorrectMynumber;
			}
			this.CorrectMynumber = this.textBoxCorrect.Text;
			this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// コントロールを作成する
		/// </summary>
		private void InitializeComponent()
		{
			this.labelName = new Label();
			this.labelNumber = new Label();
			this.radioButtonInvalid = new RadioButton();
			this.radioButtonDirect = new RadioButton();
			this.labelCorrect = new Label();
			this.textBoxCorrect = new TextBox();
			this.buttonOK = new Button();
			this.buttonCancel = new Button();
			this.SuspendLayout();

			this.labelName.Location = new Point(12, 12);
			this.labelName.Size = new Size(400, 20);
			this.labelNumber.Location = new Point(12, 36);
			this.labelNumber.Size = new Size(400, 20);
			this.radioButtonInvalid.Location = new Point(12, 64);
			this.radioButtonInvalid.Size = new Size(400, 22);
			this.radioButtonInvalid.Text = "提出した番号に誤りがあった（現在の番号を無効分として残す）";
			this.radioButtonInvalid.Checked = true;
			this.radioButtonDirect.Location = new Point(12, 88);
			this.radioButtonDirect.Size = new Size(400, 22);
			this.radioButtonDirect.Text = "番号を直接修正する（無効分を残さない）";
			this.labelCorrect.Location = new Point(12, 122);
			this.labelCorrect.Size = new Size(96, 20);
			this.labelCorrect.Text = "正しい番号：";
			this.textBoxCorrect.Location = new Point(112, 120);
			this.textBoxCorrect.Size = new Size(140, 23);
			this.textBoxCorrect.MaxLength = 13;
			this.buttonOK.Location = new Point(236, 160);
			this.buttonOK.Size = new Size(86, 28);
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new EventHandler(buttonOK_Click);
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Location = new Point(330, 160);
			this.buttonCancel.Size = new Size(86, 28);
			this.buttonCancel.Text = "キャンセル";

			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new Size(428, 200);
			this.Controls.AddRange(new Control[] { this.labelName, this.labelNumber, this.radioButtonInvalid, this.radioButtonDirect,
				this.labelCorrect, this.textBoxCorrect, this.buttonOK, this.buttonCancel });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Name = "DialogMynumberInvalid";
			this.ResumeLayout(false);
		}
	}
}
