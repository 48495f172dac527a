/*
 * Edits one InjiSetteiItemCFMLST through a print-settings dialog. Load copies the item's fields
 * into a target radio group, two error-filter boxes, a masking box and the section check boxes in
 * groupBox2. OK refuses to close while no section is checked, and otherwise writes every control
 * back into the same item. checkBoxAll and the section boxes keep each other in step through their
 * CheckedChanged handlers. InjiSetteiItemCFMLST carries the values between openings, starting from
 * its field defaults.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hotei30
{
	/// <summary>
	/// FormPrintSettingCFMLST の概要の説明です。
	/// </summary>
	public class FormPrintSettingCFMLST : FormDialogBaseHotei
	{	
		#region フォームデザイナー
		/// <summary>
		/// Used here only to show the message when OK finds no section checked.
		/// </summary>
		private DataManager D;
		private InjiSetteiItemCFMLST injiItem;

		#region << プロパティ >>
		public InjiSetteiItemCFMLST InjiItem
		{
			get
			{
				return injiItem;
			}
			set
			{
				injiItem = value;
			}
		}
		#endregion

		#region Constructor
		/// <summary>
		/// item_ is kept by reference, so the values OK writes reach whoever holds the same object.
		/// It must not be null, because Load reads its fields.
		/// </summary>
		public FormPrintSettingCFMLST(InjiSetteiItemCFMLST item_, DataManager D_)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			injiItem = item_;
			D = D_;
		}
		#endregion
		#endregion

		#region 使用しているリソースをすべてクリーンアップします。
		private IContainer components;

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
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
		/// <summary>
		/// Besides layout, this wires Load, OK and every CheckedChanged handler the rest of the
		/// class relies on. The Checked defaults set here are overwritten when Load runs.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("ヘルプを表示します", Infragistics.Win.ToolTipImage.Default, "ヘルプ", Infragistics.Win.DefaultableBoolean.Default);
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.chkNumError = new System.Windows.Forms.CheckBox();
			this.chkDuplicateError = new System.Windows.Forms.CheckBox();
			this.rdButtonError = new System.Windows.Forms.RadioButton();
			this.rdButtonBlank = new System.Windows.Forms.RadioButton();
			this.rdButtonAll = new System.Windows.Forms.RadioButton();
			this.chkPrint = new System.Windows.Forms.CheckBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.checkBoxHaitou = new System.Windows.Forms.CheckBox();
			this.checkBoxHikyoju = new System.Windows.Forms.CheckBox();
			this.checkBoxFudou = new System.Windows.Forms.CheckBox();
			this.checkBoxHoushu = new System.Windows.Forms.CheckBox();
			this.checkBoxTaishoku = new System.Windows.Forms.CheckBox();
			this.checkBoxShain = new System.Windows.Forms.CheckBox();
			this.checkBoxKihon = new System.Windows.Forms.CheckBox();
			this.checkBoxAll = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
			this.ultraGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox7)).BeginInit();
			this.ultraGroupBox7.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			//
			// ultraGroupBox1
			//
			this.ultraGroupBox1.Controls.Add(this.groupBox2);
			this.ultraGroupBox1.Controls.Add(this.groupBox1);
			this.ultraGroupBox1.Controls.Add(this.chkPrint);
			this.ultraGroupBox1.Size = new System.Drawing.Size(484, 391);
			//
			// buttonCancel
			//
			this.buttonCancel.Location = new System.Drawing.Point(366, 12);
			this.buttonCancel.TabIndex = 16;
			//
			// buttonOK
			//
			this.buttonOK.Location = new System.Drawing.Point(255, 12);
			this.buttonOK.TabIndex = 15;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			//
			// buttonHelp
			//
			ultraToolTipInfo1.ToolTipText = "ヘルプを表示します";
			ultraToolTipInfo1.ToolTipTitle = "ヘルプ";
			this.ultraToolTipManagerBase.SetUltraToolTip(this.buttonHelp, ultraToolTipInfo1);
			this.buttonHelp.Visible = false;
			//
			// titleLabel
			//
			this.titleLabel.Size = new System.Drawing.Size(484, 38);
			this.titleLabel.Text = "印刷の設定";
			//
			// ultraGroupBox7
			//
			this.ultraGroupBox7.Location = new System.Drawing.Point(0, 429);
			this.ultraGroupBox7.Size = new System.Drawing.Size(484, 50);
			//
			// groupBox1
			//
			this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.groupBox1.BackColor = System.Drawing.Color.Transparent;
			this.groupBox1.Controls.Add(this.chkNumError);
			this.groupBox1.Controls.Add(this.chkDuplicateError);
			this.groupBox1.Controls.Add(this.rdButtonError);
			this.groupBox1.Controls.Add(this.rdButtonBlank);
			this.groupBox1.Controls.Add(this.rdButtonAll);
			this.groupBox1.Location = new System.Drawing.Point(12, 193);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(459, 146);
			this.groupBox1.TabIndex = 8;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "対象者を選択して下さい。";
			//
			// chkNumError
			//
			this.chkNumError.AutoSize = true;
			this.chkNumError.Checked = true;
			this.chkNumError.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkNumError.Location = new System.Drawing.Point(274, 104);
			this.chkNumError.Name = "chkNumError";
			this.chkNumError.Size = new System.Drawing.Size(80, 24);
			this.chkNumError.TabIndex = 5;
			this.chkNumError.Text = "番号誤り";
			this.chkNumError.UseVisualStyleBackColor = true;
			//
			// chkDuplicateError
			//
			this.chkDuplicateError.AutoSize = true;
			this.chkDuplicateError.Checked = true;
			this.chkDuplicateError.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkDuplicateError.Location = new System.Drawing.Point(214, 104);
			this.chkDuplicateError.Name = "chkDuplicateError";
			this.chkDuplicateError.Size = new System.Drawing.Size(54, 24);
			this.chkDuplicateError.TabIndex = 4;
			this.chkDuplicateError.Text = "重複";
			this.chkDuplicateError.UseVisualStyleBackColor = true;
			//
			// rdButtonError
			//
			this.rdButtonError.AutoSize = true;
			this.rdButtonError.Location = new System.Drawing.Point(24, 104);
			this.rdButtonError.Name = "rdButtonError";
			this.rdButtonError.Size = new System.Drawing.Size(352, 24);
			this.rdButtonError.TabIndex = 2;
			this.rdButtonError.Text = "エラーが出ている者のみ（\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000）";
			this.rdButtonError.UseVisualStyleBackColor = true;
			this.rdButtonError.CheckedChanged += new System.EventHandler(this.rdButtonError_CheckedChanged);
			//
			// rdButtonBlank
			//
			this.rdButtonBlank.AutoSize = true;
			this.rdButtonBlank.Location = new System.Drawing.Point(24, 68);
			this.rdButtonBlank.Name = "rdButtonBlank";
			this.rdButtonBlank.Size = new System.Drawing.Size(209, 24);
			this.rdButtonBlank.TabIndex = 1;
			this.rdButtonBlank.Text = "番号が登録されていない者のみ";
			this.rdButtonBlank.UseVisualStyleBackColor = true;
			//
			// rdButtonAll
			//
			this.rdButtonAll.AutoSize = true;
			this.rdButtonAll.Checked = true;
			this.rdButtonAll.Location = new System.Drawing.Point(24, 32);
			this.rdButtonAll.Name = "rdButtonAll";
			this.rdButtonAll.Size = new System.Drawing.Size(92, 24);
			this.rdButtonAll.TabIndex = 8;
			this.rdButtonAll.TabStop = true;
			this.rdButtonAll.Text = "すべての者";
			this.rdButtonAll.UseVisualStyleBackColor = true;
			//
			// chkPrint
			//
			this.chkPrint.AutoSize = true;
			this.chkPrint.BackColor = System.Drawing.Color.Transparent;
			this.chkPrint.Location = new System.Drawing.Point(36, 354);
			this.chkPrint.Name = "chkPrint";
			this.chkPrint.Size = new System.Drawing.Size(274, 24);
			this.chkPrint.TabIndex = 13;
			this.chkPrint.Text = "個人(法人)番号をアスタリスクで印刷する";
			this.chkPrint.UseVisualStyleBackColor = false;
			//
			// groupBox2
			//
			this.groupBox2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.groupBox2.BackColor = System.Drawing.Color.Transparent;
			this.groupBox2.Controls.Add(this.checkBoxHaitou);
			this.groupBox2.Controls.Add(this.checkBoxHikyoju);
			this.groupBox2.Controls.Add(this.checkBoxFudou);
			this.groupBox2.Controls.Add(this.checkBoxHoushu);
			this.groupBox2.Controls.Add(this.checkBoxTaishoku);
			this.groupBox2.Controls.Add(this.checkBoxShain);
			this.groupBox2.Controls.Add(this.checkBoxKihon);
			this.groupBox2.Controls.Add(this.checkBoxAll);
			this.groupBox2.Location = new System.Drawing.Point(12, 14);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(459, 165);
			this.groupBox2.TabIndex = 4;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "印刷するものを選択して下さい。（\u3000\u3000\u3000\u3000\u3000\u3000）";
			//
			// checkBoxHaitou
			//
			this.checkBoxHaitou.AutoSize = true;
			this.checkBoxHaitou.Checked = true;
			this.checkBoxHaitou.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxHaitou.Location = new System.Drawing.Point(226, 92);
			this.checkBoxHaitou.Name = "checkBoxHaitou";
			this.checkBoxHaitou.Size = new System.Drawing.Size(67, 24);
			this.checkBoxHaitou.TabIndex = 7;
			this.checkBoxHaitou.Text = "配当等";
			this.checkBoxHaitou.UseVisualStyleBackColor = true;
			this.checkBoxHaitou.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
			//
			// checkBoxHikyoju
			//
			this.checkBoxHikyoju.AutoSize = true;
			this.checkBoxHikyoju.Checked = true;
			this.checkBoxHikyoju.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxHikyoju.Location = new System.Drawing.Point(226, 61);
			this.checkBoxHikyoju.Name = "checkBoxHikyoju";
			this.checkBoxHikyoju.Size = new System.Drawing.Size(93, 24);
			this.checkBoxHikyoju.TabIndex = 6;
			this.checkBoxHikyoju.Text = "非居住者等";
			this.checkBoxHikyoju.UseVisualStyleBackColor = true;
			this.checkBoxHikyoju.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
			//
			// checkBoxFudou
			//
			this.checkBoxFudou.AutoSize = true;
			this.checkBoxFudou.Checked = true;
			this.checkBoxFudou.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxFudou.Location = new System.Drawing.Point(226, 30);
			this.checkBoxFudou.Name = "checkBoxFudou";
			this.checkBoxFudou.Size = new System.Drawing.Size(67, 24);
			this.checkBoxFudou.TabIndex = 5;
			this.checkBoxFudou.Text = "不動産";
			this.checkBoxFudou.UseVisualStyleBackColor = true;
			this.checkBoxFudou.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
			//
			// checkBoxHoushu
			//
			this.checkBoxHoushu.AutoSize = true;
			this.checkBoxHoushu.Checked = true;
			this.checkBoxHoushu.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxHoushu.Location = new System.Drawing.Point(24, 123);
			this.checkBoxHoushu.Name = "checkBoxHoushu";
			this.checkBoxHoushu.Size = new System.Drawing.Size(93, 24);
			this.checkBoxHoushu.TabIndex = 4;
			this.checkBoxHoushu.Text = "報酬料金等";
			this.checkBoxHoushu.UseVisualStyleBackColor = true;
			this.checkBoxHoushu.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
			//
			// checkBoxTaishoku
			//
			this.checkBoxTaishoku.AutoSize = true;
			this.checkBoxTaishoku.Checked = true;
			this.checkBoxTaishoku.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxTaishoku.Location = new System.Drawing.Point(24, 92);
			this.checkBoxTaishoku.Name = "checkBoxTaishoku";
			this.checkBoxTaishoku.Size = new System.Drawing.Size(80, 24);
			this.checkBoxTaishoku.TabIndex = 3;
			this.checkBoxTaishoku.Text = "退職所得";
			this.checkBoxTaishoku.UseVisualStyleBackColor = true;
			this.checkBoxTaishoku.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
			//
			// checkBoxShain
			//
			this.checkBoxShain.AutoSize = true;
			this.checkBoxShain.Checked = true;
			this.checkBoxShain.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxShain.Location = new System.Drawing.Point(24, 61);
			this.checkBoxShain.Name = "checkBoxShain";
			this.checkBoxShain.Size = new System.Drawing.Size(80, 24);
			this.checkBoxShain.TabIndex = 2;
			this.checkBoxShain.Text = "社員情報";
			this.checkBoxShain.UseVisualStyleBackColor = true;
			this.checkBoxShain.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
			//
			// checkBoxKihon
			//
			this.checkBoxKihon.AutoSize = true;
			this.checkBoxKihon.Checked = true;
			this.checkBoxKihon.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxKihon.Location = new System.Drawing.Point(24, 30);
			this.checkBoxKihon.Name = "checkBoxKihon";
			this.checkBoxKihon.Size = new System.Drawing.Size(80, 24);
			this.checkBoxKihon.TabIndex = 1;
			this.checkBoxKihon.Text = "基本情報";
			this.checkBoxKihon.UseVisualStyleBackColor = true;
			this.checkBoxKihon.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
			//
			// checkBoxAll
			//
			this.checkBoxAll.AutoSize = true;
			this.checkBoxAll.Checked = true;
			this.checkBoxAll.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxAll.Location = new System.Drawing.Point(226, -1);
			this.checkBoxAll.Name = "checkBoxAll";
			this.checkBoxAll.Size = new System.Drawing.Size(67, 24);
			this.checkBoxAll.TabIndex = 0;
			this.checkBoxAll.Text = "全選択";
			this.checkBoxAll.UseVisualStyleBackColor = true;
			this.checkBoxAll.CheckedChanged += new System.EventHandler(this.checkBoxAll_CheckedChanged);
			//
			// FormPrintSettingCFMLST
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.ClientSize = new System.Drawing.Size(484, 479);
			this.MinimumSize = new System.Drawing.Size(431, 357);
			this.Name = "FormPrintSettingCFMLST";
			this.Text = "印刷の設定";
			this.Load += new System.EventHandler(this.FormPrintSettingCFMLST_Load);
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
			this.ultraGroupBox1.ResumeLayout(false);
			this.ultraGroupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox7)).EndInit();
			this.ultraGroupBox7.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

		#region << 設 定 >>
		#region << フォーム設定 >>
		/// <summary>
		/// Both calls get 500x518, so the form starts at the same size it is held to as a minimum.
		/// </summary>
		protected override void BeforeLoadFormSetting()
		{
			Utility.FormMinimumSizeChange(this, new Size(500, 518));
			Utility.FormSizeChange(this, new Size(500, 518));
		}
		#endregion
		#endregion

		#region コントロール処理
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox chkPrint;
		private RadioButton rdButtonError;
		private RadioButton rdButtonBlank;
		private RadioButton rdButtonAll;
		private CheckBox chkNumError;
		private CheckBox chkDuplicateError;
		/// <summary>
		/// The handlers and GetCheckedTyohyoList walk groupBox2.Controls and skip checkBoxAll only
		/// by its Name. Any other CheckBox placed in this box therefore counts as a section.
		/// </summary>
		private GroupBox groupBox2;
		private CheckBox checkBoxHaitou;
		private CheckBox checkBoxHikyoju;
		private CheckBox checkBoxFudou;
		private CheckBox checkBoxHoushu;
		private CheckBox checkBoxTaishoku;
		private CheckBox checkBoxShain;
		private CheckBox checkBoxKihon;
		private CheckBox checkBoxAll;

		/// <summary>
		/// フォームロード
		/// </summary>
		private void FormPrintSettingCFMLST_Load(object sender, System.EventArgs e)
		{
			// 0 is all persons, 1 is persons without a number and 2 is persons with errors. Any
			// other value falls back to all.
			switch(injiItem.InjiTarget)
			{
				case 1:
					rdButtonBlank.Checked = true;
					break;
				case 2:
					rdButtonError.Checked = true;
					break;
				default:
					rdButtonAll.Checked = true;
					break;
			}
			// Enabled is set here because rdButtonError_CheckedChanged only runs when that
			// button's Checked actually changes. The All and Blank cases would otherwise leave
			// both boxes enabled.
			chkDuplicateError.Enabled = injiItem.InjiTarget == 2;
			chkDuplicateError.Checked = injiItem.IsDuplicateError;
			chkNumError.Enabled = injiItem.InjiTarget == 2;
			chkNumError.Checked = injiItem.IsNumberError;
			// chkPrint means masked with asterisks, so it is the inverse of IsPrintMynumber.
			chkPrint.Checked = !injiItem.IsPrintMynumber;
			checkBoxAll.Checked = injiItem.IsCheckBoxAll;
			// This runs after checkBoxAll is set so the saved section list decides each box. The
			// child handlers then bring checkBoxAll back in line.
			this.checkBoxSetteiInjiItem();
		}

		/// <summary>
		/// OKボタン
		/// </summary>
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			//チェックボックスでどれか1つ以上チェック入っているかチェック
			if (this.GetCheckedTyohyoList().Count == 0)
			{
				//メッセージ内容
				//どの印刷も選ばれておりません。
				bool tmpIsDetailMessageDisp = D.MessageManKobetu.IsDetailMessageDisp;
				// The detail display is turned off only for this message, and the previous value
				// is restored after it.
				D.MessageManKobetu.IsDetailMessageDisp = false;
				D.MessageManKobetu.MessageShow("HOTEI066");
				D.MessageManKobetu.IsDetailMessageDisp = tmpIsDetailMessageDisp;
				// None cancels the close set by the OK button, so the dialog stays open.
				this.DialogResult = DialogResult.None;
				return;
			}

			// Same 0/1/2 mapping that Load reads back.
			injiItem.InjiTarget = (rdButtonAll.Checked ? 0 : (rdButtonBlank.Checked ? 1 : 2));
			injiItem.IsDuplicateError = chkDuplicateError.Checked;
			injiItem.IsNumberError = chkNumError.Checked;
			injiItem.IsPrintMynumber = !chkPrint.Checked;
			injiItem.IsCheckBoxAll = checkBoxAll.Checked;
			// Each entry is the box label in single quotes, and Load matches on that exact form.
			// Renaming a box's Text drops it from saved selections.
			injiItem.InjiTyohyoList = this.GetCheckedTyohyoList();
		}
		#endregion

		/// <summary>
		/// This fires on both check and uncheck, so leaving the error option disables the two
		/// filter boxes. Their Checked values are kept and are still saved by OK.
		/// </summary>
		private void rdButtonError_CheckedChanged(object sender, EventArgs e)
		{
			chkDuplicateError.Enabled = rdButtonError.Checked;
			chkNumError.Enabled = rdButtonError.Checked;
		}

		/// <summary>
		/// Checking All sets every section to true. Each section's handler then sees All already
		/// checked and returns, so the handlers do not recurse.
		/// </summary>
		private void checkBoxAll_CheckedChanged(object sender, EventArgs e)
		{
			//全選択CheckBoxがcheckされているか
			if (!checkBoxAll.Checked)
			{
				//他が全てチェックされているときのみ、他のチェックを外す
				//そうでなければチェックを変えない
				bool isChange = true;
				// The children are cleared only when every one was checked. When a child handler
				// unchecks All because one box went off, the others keep their state.
				foreach (Control obj in groupBox2.Controls)
				{
					// Example: with seven sections all checked, the user unchecks one. Its handler
					// finds the other six checked and clears All. This scan then finds that
					// section off, so isChange is false.
					if (obj is CheckBox && obj.Name != "checkBoxAll" && !((CheckBox)obj).Checked)
					{
						isChange = false;
						break;
					}
				}
				// With isChange false, each section keeps its own Checked value. With isChange
				// true, the expression yields false for every section.
				foreach (Control obj in groupBox2.Controls)
				{
					if (obj is CheckBox && obj.Name != "checkBoxAll")
					{
						((CheckBox)obj).Checked = checkBoxAll.Checked || (!isChange && ((CheckBox)obj).Checked);
					}
				}
			}
			else
			{
				foreach (Control obj in groupBox2.Controls)
				{
					if (obj is CheckBox && obj.Name != "checkBoxAll")
					{
						((CheckBox)obj).Checked = checkBoxAll.Checked;
					}
				}
			}
		}

		/// <summary>
		/// Only a change that makes every child checked, or breaks a fully checked set, toggles
		/// checkBoxAll. Setting it true re-checks children that are already checked, so nothing
		/// changes.
		/// </summary>
		private void checkBox_CheckedChanged(object sender, EventArgs e)
		{
			//全てチェックOnならCheckAllをチェックOn
			//他が全てチェックOnのまま1つをOffにしたらCheckAllをチェックOff
			if (((CheckBox)sender).Checked)
			{
				if (!checkBoxAll.Checked)
				{
					foreach (Control obj in groupBox2.Controls)
					{
						// The sender is skipped because its new state is already known from the
						// branch taken.
						if (obj is CheckBox && obj.Name != "checkBoxAll" && obj.Name != ((CheckBox)sender).Name
							&& !((CheckBox)obj).Checked)
						{
							return;
						}
					}
					checkBoxAll.Checked = true;
				}
			}
			else
			{
				if (checkBoxAll.Checked)
				{
					foreach (Control obj in groupBox2.Controls)
					{
						if (obj is CheckBox && obj.Name != "checkBoxAll" && obj.Name != ((CheckBox)sender).Name
							&& !((CheckBox)obj).Checked)
						{
							return;
						}
					}
					checkBoxAll.Checked = false;
				}
			}
		}

		/// <summary>
		/// チェックボックスでチェックの入っている帳票の一覧を取得
		/// </summary>
		private List<string> GetCheckedTyohyoList()
		{
			List<string> inputTyohyoList = new List<string>();
			foreach (Control obj in groupBox2.Controls)
			{
				if (obj is CheckBox && obj.Name != "checkBoxAll" && ((CheckBox)obj).Checked)
				{
					// Order follows groupBox2.Controls. The list is empty when nothing is checked,
					// which OK rejects.
					inputTyohyoList.Add("'" + obj.Text + "'");
				}
			}
			return inputTyohyoList;
		}

		/// <summary>
		/// チェックボックスで、設定を行う
		/// </summary>
		private void checkBoxSetteiInjiItem()
		{
			// Setting each box fires checkBox_CheckedChanged. As a result, checkBoxAll ends in
			// step with the restored sections rather than with the saved IsCheckBoxAll.
			foreach (Control obj in groupBox2.Controls)
			{
				if (obj is CheckBox && obj.Name != "checkBoxAll")
				{
					// A null list gives every section checked. An empty list gives none checked,
					// which OK would then reject until one is chosen.
					if (injiItem.InjiTyohyoList == null)
					{
						((CheckBox)obj).Checked = true;
					}
					else
					{
						((CheckBox)obj).Checked = injiItem.InjiTyohyoList.Contains("'" + obj.Text + "'") ? true : false;
					}
				}
			}
		}
	}

	/// <summary>
	/// 印字設定に使用するコンポーネントの値を格納
	/// </summary>
	public class InjiSetteiItemCFMLST
	{
		/// <summary>
		/// Left at 0 by default.
		/// </summary>
		private int injiTarget;
		/// <summary>
		/// Defaults are numbers printed unmasked, both error filters on and every section selected.
		/// injiTarget 0 means all persons.
		/// </summary>
		private bool isPrintMynumber = true;
		private bool isDuplicateError = true;
		private bool isNumberError = true;
		private bool isCheckBoxAll = true;
		/// <summary>
		/// Null until the first OK. Load treats null as every section checked.
		/// </summary>
		private List<string> injiTyohyoList;

		/// <summary>
		/// These properties store whatever they are given. The 0/1/2 mapping, the masking inversion
		/// and the quoted-label form are all applied by the dialog, not here.
		/// </summary>
		public int InjiTarget
		{
			get
			{
				return injiTarget;
			}
			set
			{
				injiTarget = value;
			}
		}

		public bool IsPrintMynumber
		{
			get
			{
				return isPrintMynumber;
			}
			set
			{
				isPrintMynumber = value;
			}
		}

		public bool IsDuplicateError
		{
			get
			{
				return isDuplicateError;
			}
			set
			{
				isDuplicateError = value;
			}
		}

		public bool IsNumberError
		{
			get
			{
				return isNumberError;
			}
			set
			{
				isNumberError = value;
			}
		}

		public bool IsCheckBoxAll
		{
			get
			{
				return isCheckBoxAll;
			}
			set
			{
				isCheckBoxAll = value;
			}
		}

		/// <summary>
		/// OK assigns the list that GetCheckedTyohyoList built on that click, so each accepted
		/// dialog replaces this reference with a new list.
		/// </summary>
		public List<string> InjiTyohyoList
		{
			get
			{
				return injiTyohyoList;
			}
			set
			{
				injiTyohyoList = value;
			}
		}
	}
}
