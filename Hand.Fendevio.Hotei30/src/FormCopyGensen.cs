/*
 * A dialog offering 18 check boxes, one per processing slot: salary runs 1–13 are on
 * checkBox2–checkBox14 and bonus runs 1–5 are on checkBox15–checkBox19. The fields are public, and
 * nothing in this class reads them, so the selection is left to whoever shows the dialog.
 */
using System.Windows.Forms;

namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// 源泉コピーダイアログ（コピー先の処理月を選ぶ）
    /// </summary>
    public class FormCopyGensen : FormDialogBaseHotei
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormCopyGensen()
        {
            InitializeComponent();
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// The boxes fall in three columns of six at x = 16, 136 and 256, with rows 24 pixels apart
        /// from y = 10. TabIndex 0–17 runs down each column before moving to the next. None starts
        /// checked, so an untouched dialog selects nothing.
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
            this.checkBox12 = new CheckBox();
            this.checkBox13 = new CheckBox();
            this.checkBox14 = new CheckBox();
            this.checkBox15 = new CheckBox();
            this.checkBox16 = new CheckBox();
            this.checkBox17 = new CheckBox();
            this.checkBox18 = new CheckBox();
            this.checkBox19 = new CheckBox();
            this.ultraGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(16, 10);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Text = "給与１回目";
            this.checkBox2.TabIndex = 0;
            this.ultraGroupBox1.Controls.Add(this.checkBox2);
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Location = new System.Drawing.Point(16, 34);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Text = "給与２回目";
            this.checkBox3.TabIndex = 1;
            this.ultraGroupBox1.Controls.Add(this.checkBox3);
            // 
            // checkBox4
            // 
            this.checkBox4.AutoSize = true;
            this.checkBox4.Location = new System.Drawing.Point(16, 58);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Text = "給与３回目";
            this.checkBox4.TabIndex = 2;
            this.ultraGroupBox1.Controls.Add(this.checkBox4);
            // 
            // checkBox5
            // 
            this.checkBox5.AutoSize = true;
            this.checkBox5.Location = new System.Drawing.Point(16, 82);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Text = "給与４回目";
            this.checkBox5.TabIndex = 3;
            this.ultraGroupBox1.Controls.Add(this.checkBox5);
            // 
            // checkBox6
            // 
            this.checkBox6.AutoSize = true;
            this.checkBox6.Location = new System.Drawing.Point(16, 106);
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.Text = "給与５回目";
            this.checkBox6.TabIndex = 4;
            this.ultraGroupBox1.Controls.Add(this.checkBox6);
            // 
            // checkBox7
            // 
            this.checkBox7.AutoSize = true;
            this.checkBox7.Location = new System.Drawing.Point(16, 130);
            this.checkBox7.Name = "checkBox7";
            this.checkBox7.Text = "給与６回目";
            this.checkBox7.TabIndex = 5;
            this.ultraGroupBox1.Controls.Add(this.checkBox7);
            // 
            // checkBox8
            // 
            this.checkBox8.AutoSize = true;
            this.checkBox8.Location = new System.Drawing.Point(136, 10);
            this.checkBox8.Name = "checkBox8";
            this.checkBox8.Text = "給与７回目";
            this.checkBox8.TabIndex = 6;
            this.ultraGroupBox1.Controls.Add(this.checkBox8);
            // 
            // checkBox9
            // 
            this.checkBox9.AutoSize = true;
            this.checkBox9.Location = new System.Drawing.Point(136, 34);
            this.checkBox9.Name = "checkBox9";
            this.checkBox9.Text = "給与８回目";
            this.checkBox9.TabIndex = 7;
            this.ultraGroupBox1.Controls.Add(this.checkBox9);
            // 
            // checkBox10
            // 
            this.checkBox10.AutoSize = true;
            this.checkBox10.Location = new System.Drawing.Point(136, 58);
            this.checkBox10.Name = "checkBox10";
            this.checkBox10.Text = "給与９回目";
            this.checkBox10.TabIndex = 8;
            this.ultraGroupBox1.Controls.Add(this.checkBox10);
            // 
            // checkBox11
            // 
            this.checkBox11.AutoSize = true;
            this.checkBox11.Location = new System.Drawing.Point(136, 82);
            this.checkBox11.Name = "checkBox11";
            this.checkBox11.Text = "給与１０回目";
            this.checkBox11.TabIndex = 9;
            this.ultraGroupBox1.Controls.Add(this.checkBox11);
            // 
            // checkBox12
            // 
            this.checkBox12.AutoSize = true;
            this.checkBox12.Location = new System.Drawing.Point(136, 106);
            this.checkBox12.Name = "checkBox12";
            this.checkBox12.Text = "給与１１回目";
            this.checkBox12.TabIndex = 10;
            this.ultraGroupBox1.Controls.Add(this.checkBox12);
            // 
            // checkBox13
            // 
            this.checkBox13.AutoSize = true;
            this.checkBox13.Location = new System.Drawing.Point(136, 130);
            this.checkBox13.Name = "checkBox13";
            this.checkBox13.Text = "給与１２回目";
            this.checkBox13.TabIndex = 11;
            this.ultraGroupBox1.Controls.Add(this.checkBox13);
            // 
            // checkBox14
            // 
            this.checkBox14.AutoSize = true;
            this.checkBox14.Location = new System.Drawing.Point(256, 10);
            this.checkBox14.Name = "checkBox14";
            this.checkBox14.Text = "給与１３回目";
            this.checkBox14.TabIndex = 12;
            this.ultraGroupBox1.Controls.Add(this.checkBox14);
            // 
            // checkBox15
            // 
            this.checkBox15.AutoSize = true;
            this.checkBox15.Location = new System.Drawing.Point(256, 34);
            this.checkBox15.Name = "checkBox15";
            this.checkBox15.Text = "賞与１回目";
            this.checkBox15.TabIndex = 13;
            this.ultraGroupBox1.Controls.Add(this.checkBox15);
            // 
            // checkBox16
            // 
            this.checkBox16.AutoSize = true;
            this.checkBox16.Location = new System.Drawing.Point(256, 58);
            this.checkBox16.Name = "checkBox16";
            this.checkBox16.Text = "賞与２回目";
            this.checkBox16.TabIndex = 14;
            this.ultraGroupBox1.Controls.Add(this.checkBox16);
            // 
            // checkBox17
            // 
            this.checkBox17.AutoSize = true;
            this.checkBox17.Location = new System.Drawing.Point(256, 82);
            this.checkBox17.Name = "checkBox17";
            this.checkBox17.Text = "賞与３回目";
            this.checkBox17.TabIndex = 15;
            this.ultraGroupBox1.Controls.Add(this.checkBox17);
            // 
            // checkBox18
            // 
            this.checkBox18.AutoSize = true;
            this.checkBox18.Location = new System.Drawing.Point(256, 106);
            this.checkBox18.Name = "checkBox18";
            this.checkBox18.Text = "賞与４回目";
            this.checkBox18.TabIndex = 16;
            this.ultraGroupBox1.Controls.Add(this.checkBox18);
            // 
            // checkBox19
            // 
            this.checkBox19.AutoSize = true;
            this.checkBox19.Location = new System.Drawing.Point(256, 130);
            this.checkBox19.Name = "checkBox19";
            this.checkBox19.Text = "賞与５回目";
            this.checkBox19.TabIndex = 17;
            this.ultraGroupBox1.Controls.Add(this.checkBox19);
            // 
            // titleLabel
            // 
            this.titleLabel.Text = "源泉コピー";
            // 
            // FormCopyGensen
            // 
            this.Name = "FormCopyGensen";
            this.Text = "源泉コピー";
            this.ultraGroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>処理月 1 番目</summary>
        public CheckBox checkBox2;

        /// <summary>処理月 2 番目</summary>
        public CheckBox checkBox3;

        /// <summary>処理月 3 番目</summary>
        public CheckBox checkBox4;

        /// <summary>処理月 4 番目</summary>
        public CheckBox checkBox5;

        /// <summary>処理月 5 番目</summary>
        public CheckBox checkBox6;

        /// <summary>処理月 6 番目</summary>
        public CheckBox checkBox7;

        /// <summary>処理月 7 番目</summary>
        public CheckBox checkBox8;

        /// <summary>処理月 8 番目</summary>
        public CheckBox checkBox9;

        /// <summary>処理月 9 番目</summary>
        public CheckBox checkBox10;

        /// <summary>処理月 10 番目</summary>
        public CheckBox checkBox11;

        /// <summary>処理月 11 番目</summary>
        public CheckBox checkBox12;

        /// <summary>処理月 12 番目</summary>
        public CheckBox checkBox13;

        /// <summary>処理月 13 番目</summary>
        public CheckBox checkBox14;

        /// <summary>処理月 14 番目</summary>
        public CheckBox checkBox15;

        /// <summary>処理月 15 番目</summary>
        public CheckBox checkBox16;

        /// <summary>処理月 16 番目</summary>
        public CheckBox checkBox17;

        /// <summary>処理月 17 番目</summary>
        public CheckBox checkBox18;

        /// <summary>処理月 18 番目</summary>
        public CheckBox checkBox19;
    }
}
