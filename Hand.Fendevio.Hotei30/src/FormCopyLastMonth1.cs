/*
 * A dialog for choosing which payroll items to copy from the previous month, shown as ten public
 * check boxes, checkBox2–checkBox11. The selection is read outside this class.
 */
using System.Windows.Forms;

namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// 前月コピーダイアログ（コピーする項目を選ぶ）
    /// </summary>
    public class FormCopyLastMonth1 : FormDialogBaseHotei
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormCopyLastMonth1()
        {
            InitializeComponent();
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// Every box starts checked, so accepting the dialog unchanged selects all ten items. The
        /// layout puts six boxes in the left column and four in the right at x = 136, with rows 24
        /// pixels apart.
        /// </summary>
        private void InitializeComponent()
        {
            this.checkBox2 = new CheckBox();
            this.checkBox3 = new CheckBox();
            this.checkBox4 = new CheckBox();
            this.checkBox5 = new CheckBox();
            this.checkBox6 = new CheckBox();
            this.checkBox7 = new CheckBox();
            this.checkBox8 = new CheckBox();
            this.checkBox9 = new CheckBox();
            this.checkBox10 = new CheckBox();
            this.checkBox11 = new CheckBox();
            this.ultraGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(16, 10);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Text = "総支給金額";
            this.checkBox2.Checked = true;
            this.checkBox2.TabIndex = 0;
            this.ultraGroupBox1.Controls.Add(this.checkBox2);
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Location = new System.Drawing.Point(16, 34);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Text = "非課税分";
            this.checkBox3.Checked = true;
            this.checkBox3.TabIndex = 1;
            this.ultraGroupBox1.Controls.Add(this.checkBox3);
            // 
            // checkBox4
            // 
            this.checkBox4.AutoSize = true;
            this.checkBox4.Location = new System.Drawing.Point(16, 58);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Text = "健康保険";
            this.checkBox4.Checked = true;
            this.checkBox4.TabIndex = 2;
            this.ultraGroupBox1.Controls.Add(this.checkBox4);
            // 
            // checkBox5
            // 
            this.checkBox5.AutoSize = true;
            this.checkBox5.Location = new System.Drawing.Point(16, 82);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Text = "厚生年金";
            this.checkBox5.Checked = true;
            this.checkBox5.TabIndex = 3;
            this.ultraGroupBox1.Controls.Add(this.checkBox5);
            // 
            // checkBox6
            // 
            this.checkBox6.AutoSize = true;
            this.checkBox6.Location = new System.Drawing.Point(16, 106);
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.Text = "雇用保険";
            this.checkBox6.Checked = true;
            this.checkBox6.TabIndex = 4;
            this.ultraGroupBox1.Controls.Add(this.checkBox6);
            // 
            // checkBox7
            // 
            this.checkBox7.AutoSize = true;
            this.checkBox7.Location = new System.Drawing.Point(16, 130);
            this.checkBox7.Name = "checkBox7";
            this.checkBox7.Text = "その他保険料";
            this.checkBox7.Checked = true;
            this.checkBox7.TabIndex = 5;
            this.ultraGroupBox1.Controls.Add(this.checkBox7);
            // 
            // checkBox8
            // 
            this.checkBox8.AutoSize = true;
            this.checkBox8.Location = new System.Drawing.Point(136, 10);
            this.checkBox8.Name = "checkBox8";
            this.checkBox8.Text = "所得税";
            this.checkBox8.Checked = true;
            this.checkBox8.TabIndex = 6;
            this.ultraGroupBox1.Controls.Add(this.checkBox8);
            // 
            // checkBox9
            // 
            this.checkBox9.AutoSize = true;
            this.checkBox9.Location = new System.Drawing.Point(136, 34);
            this.checkBox9.Name = "checkBox9";
            this.checkBox9.Text = "住民税";
            this.checkBox9.Checked = true;
            this.checkBox9.TabIndex = 7;
            this.ultraGroupBox1.Controls.Add(this.checkBox9);
            // 
            // checkBox10
            // 
            this.checkBox10.AutoSize = true;
            this.checkBox10.Location = new System.Drawing.Point(136, 58);
            this.checkBox10.Name = "checkBox10";
            this.checkBox10.Text = "その他控除額";
            this.checkBox10.Checked = true;
            this.checkBox10.TabIndex = 8;
            this.ultraGroupBox1.Controls.Add(this.checkBox10);
            // 
            // checkBox11
            // 
            this.checkBox11.AutoSize = true;
            this.checkBox11.Location = new System.Drawing.Point(136, 82);
            this.checkBox11.Name = "checkBox11";
            this.checkBox11.Text = "扶養者数";
            this.checkBox11.Checked = true;
            this.checkBox11.TabIndex = 9;
            this.ultraGroupBox1.Controls.Add(this.checkBox11);
            // 
            // titleLabel
            // 
            this.titleLabel.Text = "前月コピー";
            // 
            // FormCopyLastMonth1
            // 
            this.Name = "FormCopyLastMonth1";
            this.Text = "前月コピー";
            this.ultraGroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>コピーする項目 1 番目</summary>
        public CheckBox checkBox2;

        /// <summary>コピーする項目 2 番目</summary>
        public CheckBox checkBox3;

        /// <summary>コピーする項目 3 番目</summary>
        public CheckBox checkBox4;

        /// <summary>コピーする項目 4 番目</summary>
        public CheckBox checkBox5;

        /// <summary>コピーする項目 5 番目</summary>
        public CheckBox checkBox6;

        /// <summary>コピーする項目 6 番目</summary>
        public CheckBox checkBox7;

        /// <summary>コピーする項目 7 番目</summary>
        public CheckBox checkBox8;

        /// <summary>コピーする項目 8 番目</summary>
        public CheckBox checkBox9;

        /// <summary>コピーする項目 9 番目</summary>
        public CheckBox checkBox10;

        /// <summary>コピーする項目 10 番目</summary>
        public CheckBox checkBox11;
    }
}
