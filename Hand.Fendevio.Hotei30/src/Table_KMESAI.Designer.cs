using System;
using System.Drawing;
using System.Windows.Forms;
using Hand.Fendevio.Lambda.Controls;

namespace Hand.Fendevio.Hotei30
{
    partial class Table_KMESAI
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Table_KMESAI));
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolBarDataSelect41 = new ToolBarDataSelect4();
            this.rowList1 = new RowList();
            this.laTextBox1 = new Hand.Fendevio.Lambda.Controls.laTextBox();
            this.laTextBox2 = new Hand.Fendevio.Lambda.Controls.laTextBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // DummyScrollControl
            // 
            this.DummyScrollControl.TabIndex = 3;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.toolBarDataSelect41);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(505, 41);
            this.panel1.TabIndex = 1;
            // 
            // toolBarDataSelect41
            // 
            this.toolBarDataSelect41.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolBarDataSelect41.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.toolBarDataSelect41.Location = new System.Drawing.Point(0, 0);
            this.toolBarDataSelect41.Name = "toolBarDataSelect41";
            this.toolBarDataSelect41.Size = new System.Drawing.Size(505, 41);
            this.toolBarDataSelect41.TabIndex = 0;
            // 
            // rowList1
            // 
            this.rowList1.AlternatingRowColor = System.Drawing.Color.Cornsilk;
            this.rowList1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rowList1.BackColor = System.Drawing.SystemColors.HotTrack;
            this.rowList1.ColumnCursorHeight = 15;
            this.rowList1.CurrentRowNum = 0;
            this.rowList1.DataRows = null;
            this.rowList1.DesignRowCount = 20;
            this.rowList1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rowList1.FooterCells.Add(((Cell)resources.GetObject("rowList1.FooterCells")));
            this.rowList1.FooterCells.Add(((Cell)resources.GetObject("rowList1.FooterCells1")));
            this.rowList1.FooterCells.Add(((Cell)resources.GetObject("rowList1.FooterCells2")));
            this.rowList1.FooterCells.Add(((Cell)resources.GetObject("rowList1.FooterCells3")));
            this.rowList1.FooterCells.Add(((Cell)resources.GetObject("rowList1.FooterCells4")));
            this.rowList1.FooterCells.Add(((Cell)resources.GetObject("rowList1.FooterCells5")));
            this.rowList1.FooterCells.Add(((Cell)resources.GetObject("rowList1.FooterCells6")));
            this.rowList1.FooterCells.Add(((Cell)resources.GetObject("rowList1.FooterCells7")));
            this.rowList1.FooterCells.Add(((Cell)resources.GetObject("rowList1.FooterCells8")));
            this.rowList1.FooterCells.Add(((Cell)resources.GetObject("rowList1.FooterCells9")));
            this.rowList1.FooterCells.Add(((Cell)resources.GetObject("rowList1.FooterCells10")));
            this.rowList1.FooterCells.Add(((Cell)resources.GetObject("rowList1.FooterCells11")));
            this.rowList1.FooterCells.Add(((Cell)resources.GetObject("rowList1.FooterCells12")));
            this.rowList1.FooterCells.Add(((Cell)resources.GetObject("rowList1.FooterCells13")));
            this.rowList1.FooterFixedCells.Add(((FixedCell)resources.GetObject("rowList1.FooterFixedCells")));
            this.rowList1.FooterFixedCells.Add(((FixedCell)resources.GetObject("rowList1.FooterFixedCells1")));
            this.rowList1.FooterFixedCells.Add(((FixedCell)resources.GetObject("rowList1.FooterFixedCells2")));
            this.rowList1.FooterHeight = 385;
            this.rowList1.FooterWidth = 121;
            this.rowList1.GridType = Hand.Fendevio.Lambda.Controls.MeisaiType.TableType;
            this.rowList1.HeaderFixedCells.Add(((FixedCell)resources.GetObject("rowList1.HeaderFixedCells")));
            this.rowList1.HeaderFixedCells.Add(((FixedCell)resources.GetObject("rowList1.HeaderFixedCells1")));
            this.rowList1.HeaderFixedCells.Add(((FixedCell)resources.GetObject("rowList1.HeaderFixedCells2")));
            this.rowList1.HeaderFixedCells.Add(((FixedCell)resources.GetObject("rowList1.HeaderFixedCells3")));
            this.rowList1.HeaderFixedCells.Add(((FixedCell)resources.GetObject("rowList1.HeaderFixedCells4")));
            this.rowList1.HeaderFixedCells.Add(((FixedCell)resources.GetObject("rowList1.HeaderFixedCells5")));
            this.rowList1.HeaderFixedCells.Add(((FixedCell)resources.GetObject("rowList1.HeaderFixedCells6")));
            this.rowList1.HeaderFixedCells.Add(((FixedCell)resources.GetObject("rowList1.HeaderFixedCells7")));
            this.rowList1.HeaderFixedCells.Add(((FixedCell)resources.GetObject("rowList1.HeaderFixedCells8")));
            this.rowList1.HeaderFixedCells.Add(((FixedCell)resources.GetObject("rowList1.HeaderFixedCells9")));
            this.rowList1.HeaderFixedCells.Add(((FixedCell)resources.GetObject("rowList1.HeaderFixedCells10")));
            this.rowList1.HeaderFixedCells.Add(((FixedCell)resources.GetObject("rowList1.HeaderFixedCells11")));
            this.rowList1.HeaderFixedCells.Add(((FixedCell)resources.GetObject("rowList1.HeaderFixedCells12")));
            this.rowList1.HeaderFixedCells.Add(((FixedCell)resources.GetObject("rowList1.HeaderFixedCells13")));
            this.rowList1.HeaderFixedCells.Add(((FixedCell)resources.GetObject("rowList1.HeaderFixedCells14")));
            this.rowList1.HeaderFixedCells.Add(((FixedCell)resources.GetObject("rowList1.HeaderFixedCells15")));
            this.rowList1.HeaderFixedCells.Add(((FixedCell)resources.GetObject("rowList1.HeaderFixedCells16")));
            this.rowList1.HeaderFixedCells.Add(((FixedCell)resources.GetObject("rowList1.HeaderFixedCells17")));
            this.rowList1.HeaderFixedCells.Add(((FixedCell)resources.GetObject("rowList1.HeaderFixedCells18")));
            this.rowList1.HeaderFixedCells.Add(((FixedCell)resources.GetObject("rowList1.HeaderFixedCells19")));
            this.rowList1.HeaderFixedCells.Add(((FixedCell)resources.GetObject("rowList1.HeaderFixedCells20")));
            this.rowList1.HeaderHeight = 385;
            this.rowList1.HeaderWidth = 137;
            this.rowList1.Location = new System.Drawing.Point(3, 52);
            this.rowList1.MeisaiCells.Add(((Cell)resources.GetObject("rowList1.MeisaiCells")));
            this.rowList1.MeisaiCells.Add(((Cell)resources.GetObject("rowList1.MeisaiCells1")));
            this.rowList1.MeisaiCells.Add(((Cell)resources.GetObject("rowList1.MeisaiCells2")));
            this.rowList1.MeisaiCells.Add(((Cell)resources.GetObject("rowList1.MeisaiCells3")));
            this.rowList1.MeisaiCells.Add(((Cell)resources.GetObject("rowList1.MeisaiCells4")));
            this.rowList1.MeisaiCells.Add(((Cell)resources.GetObject("rowList1.MeisaiCells5")));
            this.rowList1.MeisaiCells.Add(((Cell)resources.GetObject("rowList1.MeisaiCells6")));
            this.rowList1.MeisaiCells.Add(((Cell)resources.GetObject("rowList1.MeisaiCells7")));
            this.rowList1.MeisaiCells.Add(((Cell)resources.GetObject("rowList1.MeisaiCells8")));
            this.rowList1.MeisaiCells.Add(((Cell)resources.GetObject("rowList1.MeisaiCells9")));
            this.rowList1.MeisaiCells.Add(((Cell)resources.GetObject("rowList1.MeisaiCells10")));
            this.rowList1.MeisaiCells.Add(((Cell)resources.GetObject("rowList1.MeisaiCells11")));
            this.rowList1.MeisaiCells.Add(((Cell)resources.GetObject("rowList1.MeisaiCells12")));
            this.rowList1.MeisaiCells.Add(((Cell)resources.GetObject("rowList1.MeisaiCells13")));
            this.rowList1.MeisaiCells.Add(((Cell)resources.GetObject("rowList1.MeisaiCells14")));
            this.rowList1.MeisaiCells.Add(((Cell)resources.GetObject("rowList1.MeisaiCells15")));
            this.rowList1.MeisaiCells.Add(((Cell)resources.GetObject("rowList1.MeisaiCells16")));
            this.rowList1.MeisaiCells.Add(((Cell)resources.GetObject("rowList1.MeisaiCells17")));
            this.rowList1.MeisaiFixedCells.Add(((FixedCell)resources.GetObject("rowList1.MeisaiFixedCells")));
            this.rowList1.MeisaiFixedCells.Add(((FixedCell)resources.GetObject("rowList1.MeisaiFixedCells1")));
            this.rowList1.MeisaiFixedCells.Add(((FixedCell)resources.GetObject("rowList1.MeisaiFixedCells2")));
            this.rowList1.MeisaiFixedCells.Add(((FixedCell)resources.GetObject("rowList1.MeisaiFixedCells3")));
            this.rowList1.MeisaiFixedCells.Add(((FixedCell)resources.GetObject("rowList1.MeisaiFixedCells4")));
            this.rowList1.MeisaiFixedCells.Add(((FixedCell)resources.GetObject("rowList1.MeisaiFixedCells5")));
            this.rowList1.MeisaiFixedCells.Add(((FixedCell)resources.GetObject("rowList1.MeisaiFixedCells6")));
            this.rowList1.MeisaiFixedCells.Add(((FixedCell)resources.GetObject("rowList1.MeisaiFixedCells7")));
            this.rowList1.MeisaiFixedCells.Add(((FixedCell)resources.GetObject("rowList1.MeisaiFixedCells8")));
            this.rowList1.MeisaiFixedCells.Add(((FixedCell)resources.GetObject("rowList1.MeisaiFixedCells9")));
            this.rowList1.MeisaiFixedCells.Add(((FixedCell)resources.GetObject("rowList1.MeisaiFixedCells10")));
            this.rowList1.Name = "rowList1";
            this.rowList1.RowCursorWidth = 0;
            this.rowList1.ShowColumnCursor = true;
            this.rowList1.ShowRowCursor = false;
            this.rowList1.Size = new System.Drawing.Size(501, 400);
            this.rowList1.TabIndex = 0;
            this.rowList1.Text = "rowList1";
            // 
            // laTextBox1
            // 
            this.laTextBox1.Cell = null;
            this.laTextBox1.CurrentRecordNum = 0;
            this.laTextBox1.DataItem = null;
            this.laTextBox1.IsInput = false;
            this.laTextBox1.Location = new System.Drawing.Point(170, 230);
            this.laTextBox1.Name = "laTextBox1";
            this.laTextBox1.Size = new System.Drawing.Size(100, 20);
            this.laTextBox1.TabIndex = 1;
            // 
            // laTextBox2
            // 
            this.laTextBox2.Cell = null;
            this.laTextBox2.CurrentRecordNum = 0;
            this.laTextBox2.DataItem = null;
            this.laTextBox2.IsInput = false;
            this.laTextBox2.Location = new System.Drawing.Point(383, 149);
            this.laTextBox2.Name = "laTextBox2";
            this.laTextBox2.Size = new System.Drawing.Size(100, 20);
            this.laTextBox2.TabIndex = 2;
            // 
            // Table_KMESAI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.ClientSize = new System.Drawing.Size(550, 477);
            this.Controls.Add(this.laTextBox1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.laTextBox2);
            this.Controls.Add(this.rowList1);
            this.DefaultFieldNo = "KMESAI_D_1_C1301";
            this.Name = "Table_KMESAI";
            this.Load += new System.EventHandler(this.Table_KMESAI_Load);
            this.Shown += new System.EventHandler(this.Table_KMESAI_Shown);
            this.Controls.SetChildIndex(this.rowList1, 0);
            this.Controls.SetChildIndex(this.laTextBox2, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.laTextBox1, 0);
            this.Controls.SetChildIndex(this.DummyScrollControl, 0);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private RowList rowList1;
        public ToolBarDataSelect4 toolBarDataSelect41;
        private laTextBox laTextBox1;
        private laTextBox laTextBox2;
    }
}
