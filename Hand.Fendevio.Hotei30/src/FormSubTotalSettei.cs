/*
 * Edits three integer settings in the DataManager that control how subtotals are printed.
 * BeforeLoadFormSetting copies the stored values into the check boxes and radio buttons, and the
 * OK handler writes them back through SetValue.
 */
using System;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hotei30
{
	/// <summary>
	/// 小計設定ダイアログ（支払毎入力の一覧を印刷するときの小計の取り方）
	/// GOTRAN_T_1_1_5（小計する）、GOTRAN_T_1_1_4（0 月ごと、1 受給者ごと）、GOTRAN_T_1_1_9（未払の小計）を編集する
	/// </summary>
	public class FormSubTotalSettei : FormDialogBaseHotei
	{
		private DataManager _dataManager;

		private CheckBox checkBoxSyoukei;
		private RadioButton radioButtonTuki;
		private RadioButton radioButtonJyukyu;
		private CheckBox checkBoxMibarai;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="dataManager_">データマネージャ</param>
		public FormSubTotalSettei(DataManager dataManager_)
		{
			InitializeComponent();
			_dataManager = dataManager_;
		}

		/// <summary>
		/// 表示前の設定
		/// </summary>
		protected override void BeforeLoadFormSetting()
		{
			base.BeforeLoadFormSetting();
			checkBoxSyoukei.Checked = _dataManager["GOTRAN_T_1_1_5"].I == 1;
			// Any value other than 0 selects the per-recipient button, because radioButtonJyukyu
			// is set to the opposite of radioButtonTuki.
			radioButtonTuki.Checked = _dataManager["GOTRAN_T_1_1_4"].I == 0;
			radioButtonJyukyu.Checked = !radioButtonTuki.Checked;
			checkBoxMibarai.Checked = _dataManager["GOTRAN_T_1_1_9"].I == 1;
		}

		/// <summary>
		/// OK：設定を保存する
		/// </summary>
		private void buttonOK_Click(object sender, EventArgs e)
		{
			// These mirror the load: check boxes store 1 or 0, and radioButtonTuki stores 0 while
			// the other choice stores 1.
			SetValue("GOTRAN_T_1_1_5", checkBoxSyoukei.Checked ? 1 : 0);
			SetValue("GOTRAN_T_1_1_4", radioButtonTuki.Checked ? 0 : 1);
			SetValue("GOTRAN_T_1_1_9", checkBoxMibarai.Checked ? 1 : 0);
		}

		private void SetValue(string fieldName_, int value_)
		{
			// The field is assigned only when the value changes, so an unchanged setting is never
			// written.
			if (_dataManager[fieldName_].I != value_)
			{
				_dataManager[fieldName_].I = value_;
			}
		}

		#region Windows フォーム デザイナで生成されたコード

		private void InitializeComponent()
		{
			this.checkBoxSyoukei = new CheckBox();
			this.radioButtonTuki = new RadioButton();
			this.radioButtonJyukyu = new RadioButton();
			this.checkBoxMibarai = new CheckBox();
			this.SuspendLayout();
			// 
			// titleLabel
			// 
			this.titleLabel.Text = "小計設定";
			// 
			// checkBoxSyoukei
			// 
			this.checkBoxSyoukei.AutoSize = true;
			this.checkBoxSyoukei.Location = new System.Drawing.Point(16, 24);
			this.checkBoxSyoukei.Name = "checkBoxSyoukei";
			this.checkBoxSyoukei.Text = "小計を印刷する";
			// 
			// radioButtonTuki
			// 
			this.radioButtonTuki.AutoSize = true;
			this.radioButtonTuki.Location = new System.Drawing.Point(36, 52);
			this.radioButtonTuki.Name = "radioButtonTuki";
			this.radioButtonTuki.Text = "支払月ごと";
			// 
			// radioButtonJyukyu
			// 
			this.radioButtonJyukyu.AutoSize = true;
			this.radioButtonJyukyu.Location = new System.Drawing.Point(36, 78);
			this.radioButtonJyukyu.Name = "radioButtonJyukyu";
			this.radioButtonJyukyu.Text = "受給者ごと";
			// 
			// checkBoxMibarai
			// 
			this.checkBoxMibarai.AutoSize = true;
			this.checkBoxMibarai.Location = new System.Drawing.Point(16, 108);
			this.checkBoxMibarai.Name = "checkBoxMibarai";
			this.checkBoxMibarai.Text = "未払分の小計を印刷する";
			// 
			// ultraGroupBox1
			// 
			this.ultraGroupBox1.Controls.Add(this.checkBoxSyoukei);
			this.ultraGroupBox1.Controls.Add(this.radioButtonTuki);
			this.ultraGroupBox1.Controls.Add(this.radioButtonJyukyu);
			this.ultraGroupBox1.Controls.Add(this.checkBoxMibarai);
			// 
			// buttonOK
			// 
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// FormSubTotalSettei
			// 
			this.Name = "FormSubTotalSettei";
			this.Text = "小計設定";
			this.ResumeLayout(false);
		}

		#endregion
	}
}
