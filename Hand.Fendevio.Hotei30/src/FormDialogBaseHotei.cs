/*
 * Provides the shared dialog frame: a bold heading docked at the top, an input group box that
 * fills the middle, and a bottom strip with help, OK and Cancel buttons. OK and Cancel close the
 * dialog with their DialogResult, and the Enter and Escape keys trigger them. Derived forms put
 * their own controls into ultraGroupBox1, set titleLabel.Text and may add tooltips with
 * SetTooltip. The help button opens the topic chosen by the form's Name.
 */
using System;
using System.Windows.Forms;
using Hand.Fendevio.FendevioCommon2;
using Hand.Fendevio.Lambda;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolTip;

namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// 法定調書用ダイアログ共通フォーム
    /// 上部に見出し、中央に入力領域、下部にＯＫ・キャンセル・ヘルプのボタンを持ちます
    /// </summary>
    public class FormDialogBaseHotei : FormDialogBase
    {
        #region メンバ変数の定義

        /// <summary>製品個別のメッセージ</summary>
        private MessageManager _messageMan = null;

        #endregion

        #region プロパティ

        /// <summary>
        /// 製品個別のメッセージ
        /// </summary>
        public MessageManager MessageMan
        {
            get { return _messageMan; }
            set { _messageMan = value; }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormDialogBaseHotei()
        {
            // The base constructor runs before a derived constructor's body, so derived forms can
            // add controls to ultraGroupBox1 in their own InitializeComponent.
            InitializeComponent();
        }

        #endregion

        #region ツールチップ

        /// <summary>
        /// コントロールにツールチップを設定します
        /// </summary>
        /// <param name="control_">対象のコントロール</param>
        /// <param name="text_">説明</param>
        /// <param name="title_">見出し</param>
        protected void SetTooltip(Control control_, string text_, string title_)
        {
            // The default image and default flag leave the tooltip's look to the tooltip manager's
            // own settings.
            UltraToolTipInfo info = new UltraToolTipInfo(text_, ToolTipImage.Default, title_, DefaultableBoolean.Default);
            this.ultraToolTipManagerBase.SetUltraToolTip(control_, info);
        }

        #endregion

        #region ヘルプ

        /// <summary>
        /// ヘルプボタン：フォーム名のヘルプを表示します
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonHelp_Click(object sender, EventArgs e)
        {
            // Uses the runtime Name, so a derived form that renames itself in its
            // InitializeComponent gets its own help topic; the second argument is always 0 here.
            HoteiHelp.HelpMain(this.Name, 0);
        }

        #endregion

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// Docking follows the reverse of the Controls order, so the bottom strip and the heading
        /// take their space first and ultraGroupBox1 fills what remains.
        /// </summary>
        private void InitializeComponent()
        {
            this.titleLabel = new UltraLabel();
            this.ultraGroupBox1 = new UltraGroupBox();
            this.ultraGroupBox7 = new UltraGroupBox();
            this.buttonHelp = new UltraButton();
            this.buttonOK = new UltraButton();
            this.buttonCancel = new UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox7)).BeginInit();
            this.ultraGroupBox7.SuspendLayout();
            this.SuspendLayout();
            // 
            // titleLabel
            // 
            this.titleLabel.Dock = DockStyle.Top;
            this.titleLabel.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.titleLabel.Location = new System.Drawing.Point(0, 0);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(400, 38);
            this.titleLabel.TabIndex = 0;
            this.titleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Dock = DockStyle.Fill;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 38);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(400, 162);
            this.ultraGroupBox1.TabIndex = 1;
            // 
            // ultraGroupBox7
            // 
            this.ultraGroupBox7.Controls.Add(this.buttonHelp);
            this.ultraGroupBox7.Controls.Add(this.buttonOK);
            this.ultraGroupBox7.Controls.Add(this.buttonCancel);
            this.ultraGroupBox7.Dock = DockStyle.Bottom;
            this.ultraGroupBox7.Location = new System.Drawing.Point(0, 200);
            this.ultraGroupBox7.Name = "ultraGroupBox7";
            this.ultraGroupBox7.Size = new System.Drawing.Size(400, 50);
            this.ultraGroupBox7.TabIndex = 2;
            // 
            // buttonHelp
            // 
            this.buttonHelp.Location = new System.Drawing.Point(12, 8);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(37, 37);
            this.buttonHelp.TabIndex = 2;
            this.buttonHelp.Text = "?";
            this.buttonHelp.Click += new EventHandler(this.buttonHelp_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(172, 11);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(105, 30);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "&OK";
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(283, 11);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(105, 30);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "キャンセル";
            // 
            // FormDialogBaseHotei
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(400, 250);
            this.Controls.Add(this.ultraGroupBox1);
            this.Controls.Add(this.titleLabel);
            this.Controls.Add(this.ultraGroupBox7);
            this.Name = "FormDialogBaseHotei";
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox7)).EndInit();
            this.ultraGroupBox7.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>見出し</summary>
        protected UltraLabel titleLabel;

        /// <summary>入力領域</summary>
        protected UltraGroupBox ultraGroupBox1;

        /// <summary>ボタン領域</summary>
        protected UltraGroupBox ultraGroupBox7;

        /// <summary>ＯＫボタン</summary>
        protected UltraButton buttonOK;

        /// <summary>キャンセルボタン</summary>
        protected UltraButton buttonCancel;

        /// <summary>ヘルプボタン</summary>
        protected UltraButton buttonHelp;
    }
}
