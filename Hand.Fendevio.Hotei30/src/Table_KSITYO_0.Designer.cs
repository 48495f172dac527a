using System;

namespace Hand.Fendevio.Hotei30
{
	partial class Table_KSITYO_0
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Table_KSITYO_0));
			this.rowList1 = new Hand.Fendevio.Lambda.Controls.RowList();
			this.rowList2 = new Hand.Fendevio.Lambda.Controls.RowList();
			this.laTextBox1 = new Hand.Fendevio.Lambda.Controls.laTextBox();
			this.laComboBox1 = new Hand.Fendevio.Lambda.Controls.laComboBox();
			this.button8 = new System.Windows.Forms.Button();
			this.button7 = new System.Windows.Forms.Button();
			this.button6 = new System.Windows.Forms.Button();
			this.button5 = new System.Windows.Forms.Button();
			this.toolBarDataSelect11 = new ToolBarDataSelect1();
			this.laRadioGroup2 = new Hand.Fendevio.Lambda.Controls.laRadioGroup();
			this.laRadioButton3 = new Hand.Fendevio.Lambda.Controls.laRadioButton();
			this.laRadioButton4 = new Hand.Fendevio.Lambda.Controls.laRadioButton();
			this.laRadioGroup1 = new Hand.Fendevio.Lambda.Controls.laRadioGroup();
			this.laRadioButton1 = new Hand.Fendevio.Lambda.Controls.laRadioButton();
			this.laRadioButton2 = new Hand.Fendevio.Lambda.Controls.laRadioButton();
			this.rowList3 = new Hand.Fendevio.Lambda.Controls.RowList();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.laRadioGroup2.SuspendLayout();
			this.laRadioGroup1.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitContainer1
			// 
			this.splitContainer1.Location = new System.Drawing.Point(0, 57);
			this.splitContainer1.Panel2.Controls.Add(this.laRadioGroup2);
			this.splitContainer1.Panel2.Controls.Add(this.laRadioGroup1);
			this.splitContainer1.Panel2.Controls.Add(this.rowList3);
			this.splitContainer1.Panel2.Controls.Add(this.button8);
			this.splitContainer1.Panel2.Controls.Add(this.button7);
			this.splitContainer1.Panel2.Controls.Add(this.button6);
			this.splitContainer1.Panel2.Controls.Add(this.button5);
			this.splitContainer1.Panel2.Controls.Add(this.laComboBox1);
			this.splitContainer1.Panel2.Controls.Add(this.laTextBox1);
			this.splitContainer1.Panel2.Controls.Add(this.rowList2);
			this.splitContainer1.Panel2.Controls.Add(this.rowList1);
			this.splitContainer1.Size = new System.Drawing.Size(1162, 392);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.toolBarDataSelect11);
			this.panel1.Size = new System.Drawing.Size(1162, 57);
			// 
			// rowList1
			// 
			this.rowList1.AlternatingRowColor = System.Drawing.Color.White;
			this.rowList1.BackColor = System.Drawing.SystemColors.HotTrack;
			this.rowList1.ColumnCursorHeight = 0;
			this.rowList1.CurrentRowNum = 0;
			this.rowList1.DataRows = null;
			this.rowList1.DesignRowCount = 1;
			this.rowList1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.rowList1.FooterHeight = 1;
			this.rowList1.FooterWidth = 329;
			this.rowList1.GridType = Hand.Fendevio.Lambda.Controls.MeisaiType.Normal;
			this.rowList1.HeaderHeight = 1;
			this.rowList1.HeaderWidth = 329;
			this.rowList1.Location = new System.Drawing.Point(3, 3);
			this.rowList1.MeisaiCells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells")));
			this.rowList1.MeisaiCells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells1")));
			this.rowList1.MeisaiCells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells2")));
			this.rowList1.MeisaiCells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells3")));
			this.rowList1.MeisaiCells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells4")));
			this.rowList1.MeisaiFixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells")));
			this.rowList1.MeisaiFixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells1")));
			this.rowList1.MeisaiFixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells2")));
			this.rowList1.MeisaiFixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells3")));
			this.rowList1.MeisaiFixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells4")));
			this.rowList1.MeisaiFixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells5")));
			this.rowList1.MeisaiFixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells6")));
			this.rowList1.MeisaiFixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells7")));
			this.rowList1.MeisaiFixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells8")));
			this.rowList1.MeisaiFixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells9")));
			this.rowList1.Name = "rowList1";
			this.rowList1.RowCursorWidth = 0;
			this.rowList1.ShowColumnCursor = false;
			this.rowList1.ShowRowCursor = false;
			this.rowList1.Size = new System.Drawing.Size(329, 137);
			this.rowList1.TabIndex = 0;
			this.rowList1.Text = "rowList1";
			// 
			// rowList2
			// 
			this.rowList2.AlternatingRowColor = System.Drawing.Color.White;
			this.rowList2.BackColor = System.Drawing.SystemColors.HotTrack;
			this.rowList2.ColumnCursorHeight = 0;
			this.rowList2.CurrentRowNum = 0;
			this.rowList2.DataRows = null;
			this.rowList2.DesignRowCount = 1;
			this.rowList2.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.rowList2.FooterHeight = 1;
			this.rowList2.FooterWidth = 625;
			this.rowList2.GridType = Hand.Fendevio.Lambda.Controls.MeisaiType.Normal;
			this.rowList2.HeaderHeight = 1;
			this.rowList2.HeaderWidth = 625;
			this.rowList2.Location = new System.Drawing.Point(3, 149);
			this.rowList2.MeisaiCells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList2.MeisaiCells")));
			this.rowList2.MeisaiCells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList2.MeisaiCells1")));
			this.rowList2.MeisaiCells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList2.MeisaiCells2")));
			this.rowList2.MeisaiFixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList2.MeisaiFixedCells")));
			this.rowList2.MeisaiFixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList2.MeisaiFixedCells1")));
			this.rowList2.MeisaiFixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList2.MeisaiFixedCells2")));
			this.rowList2.MeisaiFixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList2.MeisaiFixedCells3")));
			this.rowList2.MeisaiFixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList2.MeisaiFixedCells4")));
			this.rowList2.MeisaiFixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList2.MeisaiFixedCells5")));
			this.rowList2.MeisaiFixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList2.MeisaiFixedCells6")));
			this.rowList2.Name = "rowList2";
			this.rowList2.RowCursorWidth = 0;
			this.rowList2.ShowColumnCursor = false;
			this.rowList2.ShowRowCursor = false;
			this.rowList2.Size = new System.Drawing.Size(625, 105);
			this.rowList2.TabIndex = 1;
			this.rowList2.Text = "rowList2";
			// 
			// laTextBox1
			// 
			this.laTextBox1.Cell = null;
			this.laTextBox1.CurrentRecordNum = 0;
			this.laTextBox1.DataItem = null;
			this.laTextBox1.IsInput = false;
			this.laTextBox1.Location = new System.Drawing.Point(60, 33);
			this.laTextBox1.Name = "laTextBox1";
			this.laTextBox1.Size = new System.Drawing.Size(100, 20);
			this.laTextBox1.TabIndex = 2;
			// 
			// laComboBox1
			// 
			this.laComboBox1.Cell = null;
			this.laComboBox1.CurrentRecordNum = 0;
			this.laComboBox1.DataItem = null;
			this.laComboBox1.FormattingEnabled = true;
			this.laComboBox1.IntegralHeight = false;
			this.laComboBox1.IsInput = false;
			this.laComboBox1.IsNoChangeBeforeCalc = false;
			this.laComboBox1.Location = new System.Drawing.Point(116, 179);
			this.laComboBox1.MaxDropDownItems = 30;
			this.laComboBox1.Name = "laComboBox1";
			this.laComboBox1.Size = new System.Drawing.Size(121, 21);
			this.laComboBox1.TabIndex = 3;
			// 
			// button8
			// 
			this.button8.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.button8.Location = new System.Drawing.Point(353, 98);
			this.button8.Name = "button8";
			this.button8.Size = new System.Drawing.Size(89, 24);
			this.button8.TabIndex = 7;
			this.button8.Text = "下へ移動(&B)";
			this.button8.UseVisualStyleBackColor = true;
			this.button8.Click += new System.EventHandler(this.button8_Click);
			// 
			// button7
			// 
			this.button7.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.button7.Location = new System.Drawing.Point(353, 68);
			this.button7.Name = "button7";
			this.button7.Size = new System.Drawing.Size(89, 24);
			this.button7.TabIndex = 6;
			this.button7.Text = "上へ移動(&U)";
			this.button7.UseVisualStyleBackColor = true;
			this.button7.Click += new System.EventHandler(this.button7_Click);
			// 
			// button6
			// 
			this.button6.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.button6.Location = new System.Drawing.Point(353, 38);
			this.button6.Name = "button6";
			this.button6.Size = new System.Drawing.Size(89, 24);
			this.button6.TabIndex = 5;
			this.button6.Text = "削除(&D)";
			this.button6.UseVisualStyleBackColor = true;
			this.button6.Click += new System.EventHandler(this.button6_Click);
			// 
			// button5
			// 
			this.button5.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.button5.Location = new System.Drawing.Point(353, 8);
			this.button5.Name = "button5";
			this.button5.Size = new System.Drawing.Size(89, 24);
			this.button5.TabIndex = 4;
			this.button5.Text = "新規(&I)";
			this.button5.UseVisualStyleBackColor = true;
			this.button5.Click += new System.EventHandler(this.button5_Click);
			// 
			// toolBarDataSelect11
			// 
			this.toolBarDataSelect11.Dock = System.Windows.Forms.DockStyle.Fill;
			this.toolBarDataSelect11.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.toolBarDataSelect11.Location = new System.Drawing.Point(0, 0);
			this.toolBarDataSelect11.Name = "toolBarDataSelect11";
			this.toolBarDataSelect11.Size = new System.Drawing.Size(1162, 57);
			this.toolBarDataSelect11.TabIndex = 0;
			// 
			// laRadioGroup2
			// 
			this.laRadioGroup2.BackColor = System.Drawing.Color.LightGray;
			this.laRadioGroup2.Cell = null;
			this.laRadioGroup2.Controls.Add(this.laRadioButton3);
			this.laRadioGroup2.Controls.Add(this.laRadioButton4);
			this.laRadioGroup2.CurrentRecordNum = 0;
			this.laRadioGroup2.DataItem = null;
			this.laRadioGroup2.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.laRadioGroup2.ForeColor = System.Drawing.Color.Black;
			this.laRadioGroup2.IsDBFirstSetting = true;
			this.laRadioGroup2.Location = new System.Drawing.Point(14, 340);
			this.laRadioGroup2.Name = "laRadioGroup2";
			this.laRadioGroup2.RadioButton.Add(this.laRadioButton3);
			this.laRadioGroup2.RadioButton.Add(this.laRadioButton4);
			this.laRadioGroup2.Size = new System.Drawing.Size(229, 19);
			this.laRadioGroup2.TabIndex = 23;
			// 
			// laRadioButton3
			// 
			this.laRadioButton3.Location = new System.Drawing.Point(6, -2);
			this.laRadioButton3.Name = "laRadioButton3";
			this.laRadioButton3.Size = new System.Drawing.Size(65, 24);
			this.laRadioButton3.TabIndex = 0;
			this.laRadioButton3.TabStop = true;
			this.laRadioButton3.Text = "１枚";
			this.laRadioButton3.UseVisualStyleBackColor = true;
			// 
			// laRadioButton4
			// 
			this.laRadioButton4.Location = new System.Drawing.Point(118, -2);
			this.laRadioButton4.Name = "laRadioButton4";
			this.laRadioButton4.Size = new System.Drawing.Size(65, 24);
			this.laRadioButton4.TabIndex = 1;
			this.laRadioButton4.TabStop = true;
			this.laRadioButton4.Text = "２枚";
			this.laRadioButton4.UseVisualStyleBackColor = true;
			// 
			// laRadioGroup1
			// 
			this.laRadioGroup1.BackColor = System.Drawing.Color.LightGray;
			this.laRadioGroup1.Cell = null;
			this.laRadioGroup1.Controls.Add(this.laRadioButton1);
			this.laRadioGroup1.Controls.Add(this.laRadioButton2);
			this.laRadioGroup1.CurrentRecordNum = 0;
			this.laRadioGroup1.DataItem = null;
			this.laRadioGroup1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.laRadioGroup1.ForeColor = System.Drawing.Color.Black;
			this.laRadioGroup1.IsDBFirstSetting = true;
			this.laRadioGroup1.Location = new System.Drawing.Point(14, 280);
			this.laRadioGroup1.Name = "laRadioGroup1";
			this.laRadioGroup1.RadioButton.Add(this.laRadioButton1);
			this.laRadioGroup1.RadioButton.Add(this.laRadioButton2);
			this.laRadioGroup1.Size = new System.Drawing.Size(229, 19);
			this.laRadioGroup1.TabIndex = 22;
			// 
			// laRadioButton1
			// 
			this.laRadioButton1.Location = new System.Drawing.Point(6, -2);
			this.laRadioButton1.Name = "laRadioButton1";
			this.laRadioButton1.Size = new System.Drawing.Size(95, 24);
			this.laRadioButton1.TabIndex = 0;
			this.laRadioButton1.TabStop = true;
			this.laRadioButton1.Text = "１人１枚";
			this.laRadioButton1.UseVisualStyleBackColor = true;
			// 
			// laRadioButton2
			// 
			this.laRadioButton2.Location = new System.Drawing.Point(118, -2);
			this.laRadioButton2.Name = "laRadioButton2";
			this.laRadioButton2.Size = new System.Drawing.Size(95, 24);
			this.laRadioButton2.TabIndex = 1;
			this.laRadioButton2.TabStop = true;
			this.laRadioButton2.Text = "１人２枚";
			this.laRadioButton2.UseVisualStyleBackColor = true;
			// 
			// rowList3
			// 
			this.rowList3.AlternatingRowColor = System.Drawing.Color.White;
			this.rowList3.BackColor = System.Drawing.SystemColors.HotTrack;
			this.rowList3.ColumnCursorHeight = 0;
			this.rowList3.CurrentRowNum = 0;
			this.rowList3.DataRows = null;
			this.rowList3.DesignRowCount = 1;
			this.rowList3.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.rowList3.FooterHeight = 1;
			this.rowList3.FooterWidth = 625;
			this.rowList3.GridType = Hand.Fendevio.Lambda.Controls.MeisaiType.Normal;
			this.rowList3.HeaderHeight = 1;
			this.rowList3.HeaderWidth = 625;
			this.rowList3.Location = new System.Drawing.Point(3, 258);
			this.rowList3.MeisaiCells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList3.MeisaiCells")));
			this.rowList3.MeisaiCells.Add((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList3.MeisaiCells1")));
			this.rowList3.MeisaiFixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList3.MeisaiFixedCells")));
			this.rowList3.MeisaiFixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList3.MeisaiFixedCells1")));
			this.rowList3.MeisaiFixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList3.MeisaiFixedCells2")));
			this.rowList3.MeisaiFixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList3.MeisaiFixedCells3")));
			this.rowList3.MeisaiFixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList3.MeisaiFixedCells4")));
			this.rowList3.MeisaiFixedCells.Add((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList3.MeisaiFixedCells5")));
			this.rowList3.Name = "rowList3";
			this.rowList3.RowCursorWidth = 0;
			this.rowList3.ShowColumnCursor = false;
			this.rowList3.ShowRowCursor = false;
			this.rowList3.Size = new System.Drawing.Size(625, 120);
			this.rowList3.TabIndex = 21;
			this.rowList3.Text = "rowList3";
			// 
			// Table_KSITYO_0
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.ClientSize = new System.Drawing.Size(1162, 449);
			this.Name = "Table_KSITYO_0";
			this.Load += new System.EventHandler(this.Table_KSITYO_0_Load);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.Panel2.PerformLayout();
			this.splitContainer1.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.laRadioGroup2.ResumeLayout(false);
			this.laRadioGroup1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private Hand.Fendevio.Lambda.Controls.RowList rowList1;
		private Hand.Fendevio.Lambda.Controls.RowList rowList2;
		private Hand.Fendevio.Lambda.Controls.laComboBox laComboBox1;
		private Hand.Fendevio.Lambda.Controls.laTextBox laTextBox1;
		private System.Windows.Forms.Button button8;
		private System.Windows.Forms.Button button7;
		private System.Windows.Forms.Button button6;
		private System.Windows.Forms.Button button5;
		private ToolBarDataSelect1 toolBarDataSelect11;
		private Hand.Fendevio.Lambda.Controls.laRadioGroup laRadioGroup2;
		private Hand.Fendevio.Lambda.Controls.laRadioButton laRadioButton3;
		private Hand.Fendevio.Lambda.Controls.laRadioButton laRadioButton4;
		private Hand.Fendevio.Lambda.Controls.laRadioGroup laRadioGroup1;
		private Hand.Fendevio.Lambda.Controls.laRadioButton laRadioButton1;
		private Hand.Fendevio.Lambda.Controls.laRadioButton laRadioButton2;
		private Hand.Fendevio.Lambda.Controls.RowList rowList3;
	}
}
