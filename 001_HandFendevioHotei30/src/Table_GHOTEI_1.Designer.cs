using Hand.Fendevio.Lambda.Controls;
using System.Windows.Forms;

namespace Hand.Fendevio.Hotei30
{
	partial class Table_GHOTEI_1
	{
		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.tabControl1 = new TabControl();
			this.tabPage1 = new TabPage();
			this.tabPage2 = new TabPage();
			this.tabPage3 = new TabPage();
			this.tabPage4 = new TabPage();
			this.row1 = new Row();
			this.laComboBox1 = new laComboBox();
			this.laTextBox1 = new laTextBox();
			this.row2 = new Row();
			this.laComboBox2 = new laComboBox();
			this.laTextBox2 = new laTextBox();
			this.row3 = new Row();
			this.laComboBox3 = new laComboBox();
			this.laTextBox3 = new laTextBox();
			this.row4 = new Row();
			this.laComboBox4 = new laComboBox();
			this.laTextBox4 = new laTextBox();
			this.laRadioGroup1 = new laRadioGroup();
			this.laRadioButton1 = new laRadioButton();
			this.laRadioButton2 = new laRadioButton();
			this.laRadioGroup2 = new laRadioGroup();
			this.laRadioButton3 = new laRadioButton();
			this.laRadioButton4 = new laRadioButton();
			this.laRadioGroup3 = new laRadioGroup();
			this.laRadioButton5 = new laRadioButton();
			this.laRadioButton6 = new laRadioButton();
			this.laRadioGroup4 = new laRadioGroup();
			this.laRadioButton7 = new laRadioButton();
			this.laRadioButton8 = new laRadioButton();
			this.laRadioGroup5 = new laRadioGroup();
			this.laRadioButton9 = new laRadioButton();
			this.laRadioButton10 = new laRadioButton();
			this.laRadioGroup6 = new laRadioGroup();
			this.laRadioButton11 = new laRadioButton();
			this.laRadioButton12 = new laRadioButton();
			this.laRadioGroup7 = new laRadioGroup();
			this.laRadioButton13 = new laRadioButton();
			this.laRadioButton14 = new laRadioButton();
			this.laRadioGroup8 = new laRadioGroup();
			this.laRadioButton15 = new laRadioButton();
			this.laRadioButton16 = new laRadioButton();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.tabPage4.SuspendLayout();
			this.laRadioGroup1.SuspendLayout();
			this.laRadioGroup2.SuspendLayout();
			this.laRadioGroup3.SuspendLayout();
			this.laRadioGroup4.SuspendLayout();
			this.laRadioGroup5.SuspendLayout();
			this.laRadioGroup6.SuspendLayout();
			this.laRadioGroup7.SuspendLayout();
			this.laRadioGroup8.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Controls.Add(this.tabPage4);
			this.tabControl1.Dock = DockStyle.Fill;
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(800, 561);
			this.tabControl1.TabIndex = 0;
			this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.laRadioGroup1);
			this.tabPage1.Controls.Add(this.laRadioGroup5);
			this.tabPage1.Controls.Add(this.laComboBox1);
			this.tabPage1.Controls.Add(this.laTextBox1);
			this.tabPage1.Controls.Add(this.row1);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(792, 535);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "tabPage1";
			// 
			// row1
			// 
			this.row1.Location = new System.Drawing.Point(3, 3);
			this.row1.Name = "row1";
			this.row1.Size = new System.Drawing.Size(780, 400);
			this.row1.TabIndex = 0;
			// 
			// laTextBox1
			// 
			this.laTextBox1.Cell = null;
			this.laTextBox1.CurrentRecordNum = 0;
			this.laTextBox1.DataItem = null;
			this.laTextBox1.IsInput = false;
			this.laTextBox1.Location = new System.Drawing.Point(3, 410);
			this.laTextBox1.Name = "laTextBox1";
			this.laTextBox1.Size = new System.Drawing.Size(117, 20);
			this.laTextBox1.TabIndex = 1;
			this.laTextBox1.Visible = false;
			// 
			// laComboBox1
			// 
			this.laComboBox1.Cell = null;
			this.laComboBox1.CurrentRecordNum = 0;
			this.laComboBox1.DataItem = null;
			this.laComboBox1.IsInput = false;
			this.laComboBox1.Location = new System.Drawing.Point(3, 410);
			this.laComboBox1.Name = "laComboBox1";
			this.laComboBox1.Size = new System.Drawing.Size(117, 20);
			this.laComboBox1.TabIndex = 2;
			this.laComboBox1.Visible = false;
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.laRadioGroup2);
			this.tabPage2.Controls.Add(this.laRadioGroup6);
			this.tabPage2.Controls.Add(this.laComboBox2);
			this.tabPage2.Controls.Add(this.laTextBox2);
			this.tabPage2.Controls.Add(this.row2);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Size = new System.Drawing.Size(792, 535);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "tabPage2";
			// 
			// row2
			// 
			this.row2.Location = new System.Drawing.Point(3, 3);
			this.row2.Name = "row2";
			this.row2.Size = new System.Drawing.Size(780, 400);
			this.row2.TabIndex = 0;
			// 
			// laTextBox2
			// 
			this.laTextBox2.Cell = null;
			this.laTextBox2.CurrentRecordNum = 0;
			this.laTextBox2.DataItem = null;
			this.laTextBox2.IsInput = false;
			this.laTextBox2.Location = new System.Drawing.Point(3, 410);
			this.laTextBox2.Name = "laTextBox2";
			this.laTextBox2.Size = new System.Drawing.Size(117, 20);
			this.laTextBox2.TabIndex = 1;
			this.laTextBox2.Visible = false;
			// 
			// laComboBox2
			// 
			this.laComboBox2.Cell = null;
			this.laComboBox2.CurrentRecordNum = 0;
			this.laComboBox2.DataItem = null;
			this.laComboBox2.IsInput = false;
			this.laComboBox2.Location = new System.Drawing.Point(3, 410);
			this.laComboBox2.Name = "laComboBox2";
			this.laComboBox2.Size = new System.Drawing.Size(117, 20);
			this.laComboBox2.TabIndex = 2;
			this.laComboBox2.Visible = false;
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.laRadioGroup3);
			this.tabPage3.Controls.Add(this.laRadioGroup7);
			this.tabPage3.Controls.Add(this.laComboBox3);
			this.tabPage3.Controls.Add(this.laTextBox3);
			this.tabPage3.Controls.Add(this.row3);
			this.tabPage3.Location = new System.Drawing.Point(4, 22);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Size = new System.Drawing.Size(792, 535);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "tabPage3";
			// 
			// row3
			// 
			this.row3.Location = new System.Drawing.Point(3, 3);
			this.row3.Name = "row3";
			this.row3.Size = new System.Drawing.Size(780, 400);
			this.row3.TabIndex = 0;
			// 
			// laTextBox3
			// 
			this.laTextBox3.Cell = null;
			this.laTextBox3.CurrentRecordNum = 0;
			this.laTextBox3.DataItem = null;
			this.laTextBox3.IsInput = false;
			this.laTextBox3.Location = new System.Drawing.Point(3, 410);
			this.laTextBox3.Name = "laTextBox3";
			this.laTextBox3.Size = new System.Drawing.Size(117, 20);
			this.laTextBox3.TabIndex = 1;
			this.laTextBox3.Visible = false;
			// 
			// laComboBox3
			// 
			this.laComboBox3.Cell = null;
			this.laComboBox3.CurrentRecordNum = 0;
			this.laComboBox3.DataItem = null;
			this.laComboBox3.IsInput = false;
			this.laComboBox3.Location = new System.Drawing.Point(3, 410);
			this.laComboBox3.Name = "laComboBox3";
			this.laComboBox3.Size = new System.Drawing.Size(117, 20);
			this.laComboBox3.TabIndex = 2;
			this.laComboBox3.Visible = false;
			// 
			// tabPage4
			// 
			this.tabPage4.Controls.Add(this.laRadioGroup4);
			this.tabPage4.Controls.Add(this.laRadioGroup8);
			this.tabPage4.Controls.Add(this.laComboBox4);
			this.tabPage4.Controls.Add(this.laTextBox4);
			this.tabPage4.Controls.Add(this.row4);
			this.tabPage4.Location = new System.Drawing.Point(4, 22);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Size = new System.Drawing.Size(792, 535);
			this.tabPage4.TabIndex = 3;
			this.tabPage4.Text = "tabPage4";
			// 
			// row4
			// 
			this.row4.Location = new System.Drawing.Point(3, 3);
			this.row4.Name = "row4";
			this.row4.Size = new System.Drawing.Size(780, 400);
			this.row4.TabIndex = 0;
			// 
			// laTextBox4
			// 
			this.laTextBox4.Cell = null;
			this.laTextBox4.CurrentRecordNum = 0;
			this.laTextBox4.DataItem = null;
			this.laTextBox4.IsInput = false;
			this.laTextBox4.Location = new System.Drawing.Point(3, 410);
			this.laTextBox4.Name = "laTextBox4";
			this.laTextBox4.Size = new System.Drawing.Size(117, 20);
			this.laTextBox4.TabIndex = 1;
			this.laTextBox4.Visible = false;
			// 
			// laComboBox4
			// 
			this.laComboBox4.Cell = null;
			this.laComboBox4.CurrentRecordNum = 0;
			this.laComboBox4.DataItem = null;
			this.laComboBox4.IsInput = false;
			this.laComboBox4.Location = new System.Drawing.Point(3, 410);
			this.laComboBox4.Name = "laComboBox4";
			this.laComboBox4.Size = new System.Drawing.Size(117, 20);
			this.laComboBox4.TabIndex = 2;
			this.laComboBox4.Visible = false;
			// 
			// laRadioGroup1
			// 
			this.laRadioGroup1.Cell = null;
			this.laRadioGroup1.Controls.Add(this.laRadioButton1);
			this.laRadioGroup1.Controls.Add(this.laRadioButton2);
			this.laRadioGroup1.CurrentRecordNum = 0;
			this.laRadioGroup1.DataItem = null;
			this.laRadioGroup1.IsDBFirstSetting = true;
			this.laRadioGroup1.Location = new System.Drawing.Point(3, 440);
			this.laRadioGroup1.Name = "laRadioGroup1";
			this.laRadioGroup1.RadioButton.Add(this.laRadioButton1);
			this.laRadioGroup1.RadioButton.Add(this.laRadioButton2);
			this.laRadioGroup1.Size = new System.Drawing.Size(167, 20);
			this.laRadioGroup1.TabIndex = 3;
			this.laRadioGroup1.Visible = false;
			// 
			// laRadioButton1
			// 
			this.laRadioButton1.Location = new System.Drawing.Point(4, 1);
			this.laRadioButton1.Name = "laRadioButton1";
			this.laRadioButton1.Size = new System.Drawing.Size(75, 18);
			this.laRadioButton1.TabIndex = 0;
			this.laRadioButton1.TabStop = true;
			this.laRadioButton1.UseVisualStyleBackColor = true;
			// 
			// laRadioButton2
			// 
			this.laRadioButton2.Location = new System.Drawing.Point(84, 1);
			this.laRadioButton2.Name = "laRadioButton2";
			this.laRadioButton2.Size = new System.Drawing.Size(75, 18);
			this.laRadioButton2.TabIndex = 1;
			this.laRadioButton2.TabStop = true;
			this.laRadioButton2.UseVisualStyleBackColor = true;
			// 
			// laRadioGroup2
			// 
			this.laRadioGroup2.Cell = null;
			this.laRadioGroup2.Controls.Add(this.laRadioButton3);
			this.laRadioGroup2.Controls.Add(this.laRadioButton4);
			this.laRadioGroup2.CurrentRecordNum = 0;
			this.laRadioGroup2.DataItem = null;
			this.laRadioGroup2.IsDBFirstSetting = true;
			this.laRadioGroup2.Location = new System.Drawing.Point(3, 440);
			this.laRadioGroup2.Name = "laRadioGroup2";
			this.laRadioGroup2.RadioButton.Add(this.laRadioButton3);
			this.laRadioGroup2.RadioButton.Add(this.laRadioButton4);
			this.laRadioGroup2.Size = new System.Drawing.Size(167, 20);
			this.laRadioGroup2.TabIndex = 3;
			this.laRadioGroup2.Visible = false;
			// 
			// laRadioButton3
			// 
			this.laRadioButton3.Location = new System.Drawing.Point(4, 1);
			this.laRadioButton3.Name = "laRadioButton3";
			this.laRadioButton3.Size = new System.Drawing.Size(75, 18);
			this.laRadioButton3.TabIndex = 0;
			this.laRadioButton3.TabStop = true;
			this.laRadioButton3.UseVisualStyleBackColor = true;
			// 
			// laRadioButton4
			// 
			this.laRadioButton4.Location = new System.Drawing.Point(84, 1);
			this.laRadioButton4.Name = "laRadioButton4";
			this.laRadioButton4.Size = new System.Drawing.Size(75, 18);
			this.laRadioButton4.TabIndex = 1;
			this.laRadioButton4.TabStop = true;
			this.laRadioButton4.UseVisualStyleBackColor = true;
			// 
			// laRadioGroup3
			// 
			this.laRadioGroup3.Cell = null;
			this.laRadioGroup3.Controls.Add(this.laRadioButton5);
			this.laRadioGroup3.Controls.Add(this.laRadioButton6);
			this.laRadioGroup3.CurrentRecordNum = 0;
			this.laRadioGroup3.DataItem = null;
			this.laRadioGroup3.IsDBFirstSetting = true;
			this.laRadioGroup3.Location = new System.Drawing.Point(3, 440);
			this.laRadioGroup3.Name = "laRadioGroup3";
			this.laRadioGroup3.RadioButton.Add(this.laRadioButton5);
			this.laRadioGroup3.RadioButton.Add(this.laRadioButton6);
			this.laRadioGroup3.Size = new System.Drawing.Size(167, 20);
			this.laRadioGroup3.TabIndex = 3;
			this.laRadioGroup3.Visible = false;
			// 
			// laRadioButton5
			// 
			this.laRadioButton5.Location = new System.Drawing.Point(4, 1);
			this.laRadioButton5.Name = "laRadioButton5";
			this.laRadioButton5.Size = new System.Drawing.Size(75, 18);
			this.laRadioButton5.TabIndex = 0;
			this.laRadioButton5.TabStop = true;
			this.laRadioButton5.UseVisualStyleBackColor = true;
			// 
			// laRadioButton6
			// 
			this.laRadioButton6.Location = new System.Drawing.Point(84, 1);
			this.laRadioButton6.Name = "laRadioButton6";
			this.laRadioButton6.Size = new System.Drawing.Size(75, 18);
			this.laRadioButton6.TabIndex = 1;
			this.laRadioButton6.TabStop = true;
			this.laRadioButton6.UseVisualStyleBackColor = true;
			// 
			// laRadioGroup4
			// 
			this.laRadioGroup4.Cell = null;
			this.laRadioGroup4.Controls.Add(this.laRadioButton7);
			this.laRadioGroup4.Controls.Add(this.laRadioButton8);
			this.laRadioGroup4.CurrentRecordNum = 0;
			this.laRadioGroup4.DataItem = null;
			this.laRadioGroup4.IsDBFirstSetting = true;
			this.laRadioGroup4.Location = new System.Drawing.Point(3, 440);
			this.laRadioGroup4.Name = "laRadioGroup4";
			this.laRadioGroup4.RadioButton.Add(this.laRadioButton7);
			this.laRadioGroup4.RadioButton.Add(this.laRadioButton8);
			this.laRadioGroup4.Size = new System.Drawing.Size(167, 20);
			this.laRadioGroup4.TabIndex = 3;
			this.laRadioGroup4.Visible = false;
			// 
			// laRadioButton7
			// 
			this.laRadioButton7.Location = new System.Drawing.Point(4, 1);
			this.laRadioButton7.Name = "laRadioButton7";
			this.laRadioButton7.Size = new System.Drawing.Size(75, 18);
			this.laRadioButton7.TabIndex = 0;
			this.laRadioButton7.TabStop = true;
			this.laRadioButton7.UseVisualStyleBackColor = true;
			// 
			// laRadioButton8
			// 
			this.laRadioButton8.Location = new System.Drawing.Point(84, 1);
			this.laRadioButton8.Name = "laRadioButton8";
			this.laRadioButton8.Size = new System.Drawing.Size(75, 18);
			this.laRadioButton8.TabIndex = 1;
			this.laRadioButton8.TabStop = true;
			this.laRadioButton8.UseVisualStyleBackColor = true;
			// 
			// laRadioGroup5
			// 
			this.laRadioGroup5.Cell = null;
			this.laRadioGroup5.Controls.Add(this.laRadioButton9);
			this.laRadioGroup5.Controls.Add(this.laRadioButton10);
			this.laRadioGroup5.CurrentRecordNum = 0;
			this.laRadioGroup5.DataItem = null;
			this.laRadioGroup5.IsDBFirstSetting = true;
			this.laRadioGroup5.Location = new System.Drawing.Point(3, 465);
			this.laRadioGroup5.Name = "laRadioGroup5";
			this.laRadioGroup5.RadioButton.Add(this.laRadioButton9);
			this.laRadioGroup5.RadioButton.Add(this.laRadioButton10);
			this.laRadioGroup5.Size = new System.Drawing.Size(167, 20);
			this.laRadioGroup5.TabIndex = 4;
			this.laRadioGroup5.Visible = false;
			// 
			// laRadioButton9
			// 
			this.laRadioButton9.Location = new System.Drawing.Point(4, 1);
			this.laRadioButton9.Name = "laRadioButton9";
			this.laRadioButton9.Size = new System.Drawing.Size(75, 18);
			this.laRadioButton9.TabIndex = 0;
			this.laRadioButton9.TabStop = true;
			this.laRadioButton9.UseVisualStyleBackColor = true;
			// 
			// laRadioButton10
			// 
			this.laRadioButton10.Location = new System.Drawing.Point(84, 1);
			this.laRadioButton10.Name = "laRadioButton10";
			this.laRadioButton10.Size = new System.Drawing.Size(75, 18);
			this.laRadioButton10.TabIndex = 1;
			this.laRadioButton10.TabStop = true;
			this.laRadioButton10.UseVisualStyleBackColor = true;
			// 
			// laRadioGroup6
			// 
			this.laRadioGroup6.Cell = null;
			this.laRadioGroup6.Controls.Add(this.laRadioButton11);
			this.laRadioGroup6.Controls.Add(this.laRadioButton12);
			this.laRadioGroup6.CurrentRecordNum = 0;
			this.laRadioGroup6.DataItem = null;
			this.laRadioGroup6.IsDBFirstSetting = true;
			this.laRadioGroup6.Location = new System.Drawing.Point(3, 465);
			this.laRadioGroup6.Name = "laRadioGroup6";
			this.laRadioGroup6.RadioButton.Add(this.laRadioButton11);
			this.laRadioGroup6.RadioButton.Add(this.laRadioButton12);
			this.laRadioGroup6.Size = new System.Drawing.Size(167, 20);
			this.laRadioGroup6.TabIndex = 4;
			this.laRadioGroup6.Visible = false;
			// 
			// laRadioButton11
			// 
			this.laRadioButton11.Location = new System.Drawing.Point(4, 1);
			this.laRadioButton11.Name = "laRadioButton11";
			this.laRadioButton11.Size = new System.Drawing.Size(75, 18);
			this.laRadioButton11.TabIndex = 0;
			this.laRadioButton11.TabStop = true;
			this.laRadioButton11.UseVisualStyleBackColor = true;
			// 
			// laRadioButton12
			// 
			this.laRadioButton12.Location = new System.Drawing.Point(84, 1);
			this.laRadioButton12.Name = "laRadioButton12";
			this.laRadioButton12.Size = new System.Drawing.Size(75, 18);
			this.laRadioButton12.TabIndex = 1;
			this.laRadioButton12.TabStop = true;
			this.laRadioButton12.UseVisualStyleBackColor = true;
			// 
			// laRadioGroup7
			// 
			this.laRadioGroup7.Cell = null;
			this.laRadioGroup7.Controls.Add(this.laRadioButton13);
			this.laRadioGroup7.Controls.Add(this.laRadioButton14);
			this.laRadioGroup7.CurrentRecordNum = 0;
			this.laRadioGroup7.DataItem = null;
			this.laRadioGroup7.IsDBFirstSetting = true;
			this.laRadioGroup7.Location = new System.Drawing.Point(3, 465);
			this.laRadioGroup7.Name = "laRadioGroup7";
			this.laRadioGroup7.RadioButton.Add(this.laRadioButton13);
			this.laRadioGroup7.RadioButton.Add(this.laRadioButton14);
			this.laRadioGroup7.Size = new System.Drawing.Size(167, 20);
			this.laRadioGroup7.TabIndex = 4;
			this.laRadioGroup7.Visible = false;
			// 
			// laRadioButton13
			// 
			this.laRadioButton13.Location = new System.Drawing.Point(4, 1);
			this.laRadioButton13.Name = "laRadioButton13";
			this.laRadioButton13.Size = new System.Drawing.Size(75, 18);
			this.laRadioButton13.TabIndex = 0;
			this.laRadioButton13.TabStop = true;
			this.laRadioButton13.UseVisualStyleBackColor = true;
			// 
			// laRadioButton14
			// 
			this.laRadioButton14.Location = new System.Drawing.Point(84, 1);
			this.laRadioButton14.Name = "laRadioButton14";
			this.laRadioButton14.Size = new System.Drawing.Size(75, 18);
			this.laRadioButton14.TabIndex = 1;
			this.laRadioButton14.TabStop = true;
			this.laRadioButton14.UseVisualStyleBackColor = true;
			// 
			// laRadioGroup8
			// 
			this.laRadioGroup8.Cell = null;
			this.laRadioGroup8.Controls.Add(this.laRadioButton15);
			this.laRadioGroup8.Controls.Add(this.laRadioButton16);
			this.laRadioGroup8.CurrentRecordNum = 0;
			this.laRadioGroup8.DataItem = null;
			this.laRadioGroup8.IsDBFirstSetting = true;
			this.laRadioGroup8.Location = new System.Drawing.Point(3, 465);
			this.laRadioGroup8.Name = "laRadioGroup8";
			this.laRadioGroup8.RadioButton.Add(this.laRadioButton15);
			this.laRadioGroup8.RadioButton.Add(this.laRadioButton16);
			this.laRadioGroup8.Size = new System.Drawing.Size(167, 20);
			this.laRadioGroup8.TabIndex = 4;
			this.laRadioGroup8.Visible = false;
			// 
			// laRadioButton15
			// 
			this.laRadioButton15.Location = new System.Drawing.Point(4, 1);
			this.laRadioButton15.Name = "laRadioButton15";
			this.laRadioButton15.Size = new System.Drawing.Size(75, 18);
			this.laRadioButton15.TabIndex = 0;
			this.laRadioButton15.TabStop = true;
			this.laRadioButton15.UseVisualStyleBackColor = true;
			// 
			// laRadioButton16
			// 
			this.laRadioButton16.Location = new System.Drawing.Point(84, 1);
			this.laRadioButton16.Name = "laRadioButton16";
			this.laRadioButton16.Size = new System.Drawing.Size(75, 18);
			this.laRadioButton16.TabIndex = 1;
			this.laRadioButton16.TabStop = true;
			this.laRadioButton16.UseVisualStyleBackColor = true;
			// 
			// Table_GHOTEI_1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.ClientSize = new System.Drawing.Size(800, 561);
			this.Controls.Add(this.tabControl1);
			this.Name = "Table_GHOTEI_1";
			this.Text = "給与所得の源泉徴収票等の法定調書合計表（訂正分）";
			this.Paint += new PaintEventHandler(this.Table_GHOTEI_1_Paint);
			this.Shown += new System.EventHandler(this.Table_GHOTEI_1_Shown);
			this.Controls.SetChildIndex(this.tabControl1, 0);
			this.laRadioGroup1.ResumeLayout(false);
			this.laRadioGroup2.ResumeLayout(false);
			this.laRadioGroup3.ResumeLayout(false);
			this.laRadioGroup4.ResumeLayout(false);
			this.laRadioGroup5.ResumeLayout(false);
			this.laRadioGroup6.ResumeLayout(false);
			this.laRadioGroup7.ResumeLayout(false);
			this.laRadioGroup8.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.tabPage3.ResumeLayout(false);
			this.tabPage4.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
