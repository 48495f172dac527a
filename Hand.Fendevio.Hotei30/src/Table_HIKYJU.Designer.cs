namespace Hand.Fendevio.Hotei30
{
    partial class Table_HIKYJU
    {
        /// <summary>必要なデザイナ変数</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Table_HIKYJU));
            this.toolBarDataSelect11 = new Hand.Fendevio.Hotei30.ToolBarDataSelect1();
            this.rowList1 = new Hand.Fendevio.Lambda.Controls.RowList();
            this.laTextBox1 = new Hand.Fendevio.Lambda.Controls.laTextBox();
            this.laComboBox1 = new Hand.Fendevio.Lambda.Controls.laComboBox();
            this.panelButton = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Location = new System.Drawing.Point(0, 57);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.rowList1);
            this.splitContainer1.Panel2.Controls.Add(this.laTextBox1);
            this.splitContainer1.Panel2.Controls.Add(this.laComboBox1);
            this.splitContainer1.Panel2.Controls.Add(this.panelButton);
            this.splitContainer1.Size = new System.Drawing.Size(1004, 504);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.toolBarDataSelect11);
            this.panel1.Size = new System.Drawing.Size(1004, 57);
            // 
            // toolBarDataSelect11
            // 
            this.toolBarDataSelect11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolBarDataSelect11.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.toolBarDataSelect11.Location = new System.Drawing.Point(0, 0);
            this.toolBarDataSelect11.Name = "toolBarDataSelect11";
            this.toolBarDataSelect11.Size = new System.Drawing.Size(1004, 57);
            this.toolBarDataSelect11.TabIndex = 0;
            // 
            // rowList1
            // 
            this.rowList1.AlternatingRowColor = System.Drawing.Color.White;
            this.rowList1.BackColor = System.Drawing.SystemColors.HotTrack;
            this.rowList1.DesignRowCount = 1;
            this.rowList1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rowList1.Location = new System.Drawing.Point(3, 3);
            this.rowList1.MeisaiCells.AddRange(new Hand.Fendevio.Lambda.Controls.Cell[] {
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells1"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells2"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells3"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells4"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells5"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells6"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells7"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells8"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells9"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells10"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells11"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells12"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells13"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells14"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells15"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells16"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells17"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells18"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells19"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells20"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells21"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells22"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells23"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells24"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells25"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells26"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells27"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells28"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells29"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells30"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells31"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells32"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells33"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells34"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells35"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells36"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells37"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells38"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells39"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells40"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells41"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells42"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells43"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells44"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells45"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells46"))),
            ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells47")))});
            this.rowList1.MeisaiFixedCells.AddRange(new Hand.Fendevio.Lambda.Controls.FixedCell[] {
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells1"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells2"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells3"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells4"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells5"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells6"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells7"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells8"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells9"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells10"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells11"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells12"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells13"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells14"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells15"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells16"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells17"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells18"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells19"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells20"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells21"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells22"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells23"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells24"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells25"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells26"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells27"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells28"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells29"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells30"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells31"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells32"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells33"))),
            ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells34")))});
            this.rowList1.Name = "rowList1";
            this.rowList1.Size = new System.Drawing.Size(874, 434);
            this.rowList1.TabIndex = 0;
            // 
            // laTextBox1
            // 
            this.laTextBox1.Cell = null;
            this.laTextBox1.CurrentRecordNum = 0;
            this.laTextBox1.DataItem = null;
            this.laTextBox1.IsInput = false;
            this.laTextBox1.Location = new System.Drawing.Point(3, 3);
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
            this.laComboBox1.IsNoChangeBeforeCalc = false;
            this.laComboBox1.Location = new System.Drawing.Point(3, 3);
            this.laComboBox1.Name = "laComboBox1";
            this.laComboBox1.Size = new System.Drawing.Size(117, 20);
            this.laComboBox1.TabIndex = 2;
            this.laComboBox1.Visible = false;
            // 
            // panelButton
            // 
            this.panelButton.Controls.Add(this.button1);
            this.panelButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelButton.Name = "panelButton";
            this.panelButton.Size = new System.Drawing.Size(100, 504);
            this.panelButton.TabIndex = 5;
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button1.Location = new System.Drawing.Point(4, 8);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(89, 30);
            this.button1.TabIndex = 10;
            this.button1.Text = "削除(&D)";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // Table_HIKYJU
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.ClientSize = new System.Drawing.Size(1004, 561);
            this.Name = "Table_HIKYJU";
            this.Text = "非居住者等に支払われる給与、報酬、年金及び賞金の支払調書";
            this.panelButton.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ToolBarDataSelect1 toolBarDataSelect11;
        private Hand.Fendevio.Lambda.Controls.RowList rowList1;
        private Hand.Fendevio.Lambda.Controls.laTextBox laTextBox1;
        private Hand.Fendevio.Lambda.Controls.laComboBox laComboBox1;
        private System.Windows.Forms.Panel panelButton;
        private System.Windows.Forms.Button button1;
    }
}
