/*
 * Print-settings dialog around an InjiControl, sharing one DataManager between loading and saving.
 * On form load the control is filled from that DataManager and set to its default tab, then the ID
 * string picks which tab group to show. Clicking OK writes the control's values back into the same
 * DataManager.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hotei30
{
	/// <summary>
	///     FormPrintSetting の概要の説明です。
	/// </summary>
	public class FormPrintSetting : FormDialogBaseHotei
	{
		/// <summary>
		/// Set only by the constructors that take a DataManager; both load and OK pass it to the
		/// control.
		/// </summary>
		private DataManager D;

		/// <summary>
		/// Picks the tab shown on load; a null or unlisted value matches no case and keeps the
		/// default tab.
		/// </summary>
		private string ID;

		private InjiControl injiControl1;

		#region << base >>

		public FormPrintSetting()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

		public FormPrintSetting(DataManager D_)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			D = D_;
		}

		public FormPrintSetting(DataManager D_, string ID_)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			D = D_;
			ID = ID_;
		}

		#endregion

		#region << 設 定 >>

		#region << フォーム設定 >>

		protected override void BeforeLoadFormSetting()
		{
			base.BeforeLoadFormSetting();

			// Minimum is applied before size, both matching the designer's MinimumSize, so the
			// size request is not below the minimum.
			Utility.FormMinimumSizeChange(this, new Size(533, 685));
			Utility.FormSizeChange(this, new Size(533, 685));
		}

		#endregion

		#endregion

		#region 使用しているリソースをすべてクリーンアップします。

		private IContainer components;

		/// <summary>
		///     使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Windows フォーム デザイナで生成されたコード

		private void InitializeComponent()
		{
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("ヘルプを表示します", Infragistics.Win.ToolTipImage.Default, "ヘルプ", Infragistics.Win.DefaultableBoolean.Default);
			this.injiControl1 = new InjiControl();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
			this.ultraGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox7)).BeginInit();
			this.ultraGroupBox7.SuspendLayout();
			this.SuspendLayout();
			//
			// ultraGroupBox1
			//
			this.ultraGroupBox1.Controls.Add(this.injiControl1);
			this.ultraGroupBox1.Size = new System.Drawing.Size(517, 558);
			//
			// buttonCancel
			//
			this.buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.buttonCancel.Location = new System.Drawing.Point(389, 11);
			//
			// buttonOK
			//
			this.buttonOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.buttonOK.Location = new System.Drawing.Point(278, 11);
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			//
			// buttonHelp
			//
			ultraToolTipInfo1.ToolTipText = "ヘルプを表示します";
			ultraToolTipInfo1.ToolTipTitle = "ヘルプ";
			this.ultraToolTipManagerBase.SetUltraToolTip(this.buttonHelp, ultraToolTipInfo1);
			//
			// titleLabel
			//
			this.titleLabel.Size = new System.Drawing.Size(517, 38);
			this.titleLabel.Text = "印字設定";
			//
			// ultraGroupBox7
			//
			this.ultraGroupBox7.Location = new System.Drawing.Point(0, 596);
			this.ultraGroupBox7.Size = new System.Drawing.Size(517, 50);
			//
			// injiControl1
			//
			this.injiControl1.BackColor = System.Drawing.Color.White;
			this.injiControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.injiControl1.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.injiControl1.Location = new System.Drawing.Point(1, 0);
			this.injiControl1.Margin = new System.Windows.Forms.Padding(37, 287, 37, 287);
			this.injiControl1.Name = "injiControl1";
			this.injiControl1.Size = new System.Drawing.Size(515, 557);
			this.injiControl1.TabIndex = 0;
			this.injiControl1.Load += new System.EventHandler(this.injiControl1_Load);
			//
			// FormPrintSetting
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.ClientSize = new System.Drawing.Size(517, 646);
			this.MinimumSize = new System.Drawing.Size(533, 685);
			this.Name = "FormPrintSetting";
			this.Text = "印字設定";
			this.Load += new System.EventHandler(this.FormPrintSetting_Load);
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
			this.ultraGroupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox7)).EndInit();
			this.ultraGroupBox7.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		#region << コントロール処理 >>

		/// <summary>
		///     フォームロード
		/// </summary>
		private void FormPrintSetting_Load(object sender, EventArgs e)
		{
			// Settings load first and the default tab is reset, so each ID case below starts from
			// the same tab.
			injiControl1.SetteiLoad(D);
			injiControl1.DefaultTab();

			// Withholding-slip IDs call ChangeTab, supporting-document IDs call ChangeTab2, and
			// SHOKEN calls ChangeTabMynumber.
			switch (ID)
			{
					#region 源泉徴収票

				case "GHOTEI":
				case "GHOTEI_1":
				case "GHOTEI_2":
				case "GHOTEI_3":
				case "GHOTEI_4":
				case "GHOTEI_C":
				case "GHOTEI_C1":
				case "GHOTEI_C2":
				case "GHOTEI_C3":
				case "GHOTEI_C4":
				case "GHAITO":
				case "GHAITO_90":
				case "GHAITO_91":
				case "GHAITO_92":
				case "GHAITO_93":
				case "GHAITO_94":
				case "GHKYJU":
				case "GHKYJU_1":
				case "GHKYJU_2":
				case "GHKYJU_3":
				case "GHKYJU_4":
					injiControl1.ChangeTab(true);
					break;

					#endregion

					#region 根拠書類

				case "KOBETU":
				case "KGENBO":
				case "SHUYOU_1":
				case "SHUYOU_2":
				case "SHAIGU":
				case "GENHYO_5_C":
				case "GENHYO_9_C":
				case "GENHYO_5":
				case "GENHYO_6":
				case "GENHYO_7":
				case "GENHYO_8":
				case "GENHYO_9":
				case "GENHYO_4":
				case "KSYAIN":
				case "NIPPAN":
				case "NNOTOK":
				case "NHOSYU":
					injiControl1.ChangeTab2(true);
					break;

					#endregion

					#region 所得税徴収高計算書

				case "SHOKEN":
					injiControl1.ChangeTabMynumber();
					break;

					#endregion
			}
		}

		/// <summary>
		///     OKボタン
		/// </summary>
		private void buttonOK_Click(object sender, EventArgs e)
		{
			// Settings are written back only on this click.
			injiControl1.SetteiSave(D);
		}

		#endregion

		private void injiControl1_Load(object sender, EventArgs e)
		{
		}
	}
}
