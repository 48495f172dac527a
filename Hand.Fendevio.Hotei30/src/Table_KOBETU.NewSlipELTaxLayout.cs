/*
 * Loads grid cell definitions from the form's resources and lays out one tab page's input
 * controls.
 */
using System.Windows.Forms;
using System.Data.SqlClient;

using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Controls;

namespace Hand.Fendevio.Hotei30
{
    public partial class Table_KOBETU: FormMDIBaseHotei, IHoteiGamen2
    {
        /// <summary>
        /// Each call appends the resource cells again, because the cell collections are only added
        /// to.
        /// </summary>
        private void InitializeComponentPart9() //ページを分けたPart
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Table_KOBETU));

            this.rowList4_1.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_1.MeisaiFixedCells170"))));
            this.rowList4_1.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_1.MeisaiFixedCells171"))));
            this.rowList4_1.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_1.MeisaiFixedCells172"))));
            this.rowList4_1.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_1.MeisaiFixedCells173"))));
            this.rowList4_1.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_1.MeisaiFixedCells174"))));
            this.rowList4_1.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_1.MeisaiFixedCells175"))));
            this.rowList4_1.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_1.MeisaiFixedCells176"))));
            this.rowList4_1.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_1.MeisaiFixedCells177"))));
            this.rowList4_1.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_1.MeisaiFixedCells178"))));
            this.rowList4_1.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_1.MeisaiFixedCells179"))));
            this.rowList4_1.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_1.MeisaiFixedCells180"))));
            this.rowList4_1.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_1.MeisaiFixedCells181"))));
            this.rowList4_1.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_1.MeisaiFixedCells182"))));
            this.rowList4_1.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_1.MeisaiFixedCells183"))));
            this.rowList4_1.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_1.MeisaiFixedCells184"))));
            this.rowList4_1.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_1.MeisaiFixedCells185"))));
            this.rowList4_1.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_1.MeisaiFixedCells186"))));
            this.rowList4_1.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_1.MeisaiFixedCells187"))));
            this.rowList4_1.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_1.MeisaiFixedCells188"))));
            this.rowList4_1.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_1.MeisaiFixedCells189"))));
            this.rowList4_1.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_1.MeisaiFixedCells190"))));
            this.rowList4_1.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_1.MeisaiFixedCells191"))));
            this.rowList4_1.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_1.MeisaiFixedCells192"))));
            this.rowList4_1.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_1.MeisaiFixedCells193"))));
            this.rowList4_1.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_1.MeisaiFixedCells194"))));
            this.rowList4_1.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_1.MeisaiFixedCells195"))));
            this.rowList4_1.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_1.MeisaiFixedCells196"))));
            this.rowList4_1.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_1.MeisaiFixedCells197"))));
            this.rowList4_1.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_1.MeisaiFixedCells198"))));
            this.rowList4_1.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_1.MeisaiFixedCells199"))));
            this.rowList4_1.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_1.MeisaiFixedCells200"))));
            this.rowList4_1.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_1.MeisaiFixedCells201"))));
            this.rowList4_1.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_1.MeisaiFixedCells202"))));
            this.rowList4_1.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_1.MeisaiFixedCells203"))));
            this.rowList4_1.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_1.MeisaiFixedCells204"))));
            this.rowList4_1.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_1.MeisaiFixedCells205"))));
            this.rowList4_1.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_1.MeisaiFixedCells206"))));
            // 
            // rowList4_1
            // 
            this.rowList4_1.Name = "rowList4_1";
            this.rowList4_1.RowCursorWidth = 0;
            this.rowList4_1.ShowColumnCursor = false;
            this.rowList4_1.ShowRowCursor = false;
            this.rowList4_1.Size = new System.Drawing.Size(973, 825);
            this.rowList4_1.TabIndex = 0;
            // ultraTabPageControl15
            // 
            this.ultraTabPageControl15.AutoScroll = true;
            this.ultraTabPageControl15.Controls.Add(this.laComboBox4_2);
            this.ultraTabPageControl15.Controls.Add(this.laTextBox4_2);
            this.ultraTabPageControl15.Controls.Add(this.laRadioGroup4_2_2);
            this.ultraTabPageControl15.Controls.Add(this.laRadioGroup4_2_1);
            this.ultraTabPageControl15.Controls.Add(this.rowList4_2);
            this.ultraTabPageControl15.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl15.Name = "ultraTabPageControl15";
            this.ultraTabPageControl15.Size = new System.Drawing.Size(758, 494);
            // 
            // laComboBox4_2
            // 
            this.laComboBox4_2.Cell = null;
            this.laComboBox4_2.CurrentRecordNum = 0;
            this.laComboBox4_2.DataItem = null;
            this.laComboBox4_2.FormattingEnabled = true;
            this.laComboBox4_2.IsInput = false;
            this.laComboBox4_2.IsNoChangeBeforeCalc = false;
            this.laComboBox4_2.Location = new System.Drawing.Point(565, 359);
            this.laComboBox4_2.Name = "laComboBox4_2";
            this.laComboBox4_2.Size = new System.Drawing.Size(121, 21);
            this.laComboBox4_2.TabIndex = 6;
            // 
            // laTextBox4_2
            // 
            this.laTextBox4_2.Cell = null;
            this.laTextBox4_2.CurrentRecordNum = 0;
            this.laTextBox4_2.DataItem = null;
            this.laTextBox4_2.IsInput = false;
            this.laTextBox4_2.Location = new System.Drawing.Point(576, 310);
            this.laTextBox4_2.Name = "laTextBox4_2";
            this.laTextBox4_2.Size = new System.Drawing.Size(100, 20);
            this.laTextBox4_2.TabIndex = 5;
            // 
            // laRadioGroup4_2_2
            // 
            this.laRadioGroup4_2_2.BackColor = System.Drawing.Color.LightGray;
            this.laRadioGroup4_2_2.Cell = null;
            this.laRadioGroup4_2_2.Controls.Add(this.laRadioButton17);
            this.laRadioGroup4_2_2.Controls.Add(this.laRadioButton18);
            this.laRadioGroup4_2_2.CurrentRecordNum = 0;
            this.laRadioGroup4_2_2.DataItem = null;
            this.laRadioGroup4_2_2.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.laRadioGroup4_2_2.ForeColor = System.Drawing.Color.Black;
            this.laRadioGroup4_2_2.IsDBFirstSetting = true;
            this.laRadioGroup4_2_2.Location = new System.Drawing.Point(151, 26);
            this.laRadioGroup4_2_2.Name = "laRadioGroup4_2_2";
            this.laRadioGroup4_2_2.RadioButton.Add(this.laRadioButton17);
            this.laRadioGroup4_2_2.RadioButton.Add(this.laRadioButton18);
            this.laRadioGroup4_2_2.Size = new System.Drawing.Size(395, 17);
            this.laRadioGroup4_2_2.TabIndex = 4;
            // 
            // laRadioButton17
            // 
            this.laRadioButton17.Location = new System.Drawing.Point(20, -3);
            this.laRadioButton17.Name = "laRadioButton17";
            this.laRadioButton17.Size = new System.Drawing.Size(104, 24);
            this.laRadioButton17.TabIndex = 0;
            this.laRadioButton17.TabStop = true;
            this.laRadioButton17.Text = "提出する";
            this.laRadioButton17.UseVisualStyleBackColor = true;
            // 
            // laRadioButton18
            // 
            this.laRadioButton18.Location = new System.Drawing.Point(150, -3);
            this.laRadioButton18.Name = "laRadioButton18";
            this.laRadioButton18.Size = new System.Drawing.Size(104, 24);
            this.laRadioButton18.TabIndex = 1;
            this.laRadioButton18.TabStop = true;
            this.laRadioButton18.Text = "提出しない";
            this.laRadioButton18.UseVisualStyleBackColor = true;
            // 
            // laRadioGroup4_2_1
            // 
            this.laRadioGroup4_2_1.BackColor = System.Drawing.Color.LightGray;
            this.laRadioGroup4_2_1.Cell = null;
            this.laRadioGroup4_2_1.Controls.Add(this.laRadioButton15);
            this.laRadioGroup4_2_1.Controls.Add(this.laRadioButton16);
            this.laRadioGroup4_2_1.CurrentRecordNum = 0;
            this.laRadioGroup4_2_1.DataItem = null;
            this.laRadioGroup4_2_1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.laRadioGroup4_2_1.ForeColor = System.Drawing.Color.Black;
            this.laRadioGroup4_2_1.IsDBFirstSetting = true;
            this.laRadioGroup4_2_1.Location = new System.Drawing.Point(151, 6);
            this.laRadioGroup4_2_1.Name = "laRadioGroup4_2_1";
            this.laRadioGroup4_2_1.RadioButton.Add(this.laRadioButton15);
            this.laRadioGroup4_2_1.RadioButton.Add(this.laRadioButton16);
            this.laRadioGroup4_2_1.Size = new System.Drawing.Size(395, 17);
            this.laRadioGroup4_2_1.TabIndex = 3;
            // 
            // laRadioButton15
            // 
            this.laRadioButton15.Location = new System.Drawing.Point(20, -3);
            this.laRadioButton15.Name = "laRadioButton15";
            this.laRadioButton15.Size = new System.Drawing.Size(104, 24);
            this.laRadioButton15.TabIndex = 0;
            this.laRadioButton15.TabStop = true;
            this.laRadioButton15.Text = "連動する";
            this.laRadioButton15.UseVisualStyleBackColor = true;
            // 
            // laRadioButton16
            // 
            this.laRadioButton16.Location = new System.Drawing.Point(150, -3);
            this.laRadioButton16.Name = "laRadioButton16";
            this.laRadioButton16.Size = new System.Drawing.Size(104, 24);
            this.laRadioButton16.TabIndex = 1;
            this.laRadioButton16.TabStop = true;
            this.laRadioButton16.Text = "連動しない";
            this.laRadioButton16.UseVisualStyleBackColor = true;
            // 
            // rowList4_2
            // 
            this.rowList4_2.AlternatingRowColor = System.Drawing.Color.White;
            this.rowList4_2.BackColor = System.Drawing.SystemColors.HotTrack;
            this.rowList4_2.ColumnCursorHeight = 0;
            this.rowList4_2.CurrentRowNum = 0;
            this.rowList4_2.DataRows = null;
            this.rowList4_2.DesignRowCount = 1;
            this.rowList4_2.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rowList4_2.FooterHeight = 1;
            this.rowList4_2.FooterWidth = 973;
            this.rowList4_2.GridType = Hand.Fendevio.Lambda.Controls.MeisaiType.テキストオリエンテッドグリッド;
            this.rowList4_2.HeaderHeight = 1;
            this.rowList4_2.HeaderWidth = 973;
            this.rowList4_2.Location = new System.Drawing.Point(3, 3);
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells1"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells2"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells3"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells4"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells5"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells6"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells7"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells8"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells9"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells10"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells11"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells12"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells13"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells14"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells15"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells16"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells17"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells18"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells19"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells20"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells21"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells22"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells23"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells24"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells25"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells26"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells27"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells28"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells29"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells30"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells31"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells32"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells33"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells34"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells35"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells36"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells37"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells38"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells39"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells40"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells41"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells42"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells43"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells44"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells45"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells46"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells47"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells48"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells49"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells50"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells51"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells52"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells53"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells54"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells55"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells56"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells57"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells58"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells59"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells60"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells61"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells62"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells63"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells64"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells65"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells66"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells67"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells68"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells69"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells70"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells71"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells72"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells73"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells74"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells75"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells76"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells77"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells78"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells79"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells80"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells81"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells82"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells83"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells84"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells85"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells86"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells87"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells88"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells89"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells90"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells91"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells92"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells93"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells94"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells95"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells96"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells97"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells98"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells99"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells100"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells101"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells102"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells103"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells104"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells105"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells106"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells107"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells108"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells109"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells110"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells111"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells112"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells113"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells114"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells115"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells116"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells117"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells118"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells119"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells120"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells121"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells122"))));
            this.rowList4_2.MeisaiCells.Add(
                ((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_2.MeisaiCells123"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells1"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells2"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells3"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells4"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells5"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells6"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells7"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells8"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells9"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells10"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells11"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells12"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells13"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells14"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells15"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells16"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells17"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells18"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells19"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells20"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells21"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells22"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells23"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells24"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells25"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells26"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells27"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells28"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells29"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells30"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells31"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells32"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells33"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells34"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells35"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells36"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells37"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells38"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells39"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells40"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells41"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells42"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells43"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells44"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells45"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells46"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells47"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells48"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells49"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells50"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells51"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells52"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells53"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells54"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells55"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells56"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells57"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells58"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells59"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells60"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells61"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells62"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells63"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells64"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells65"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells66"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells67"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells68"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells69"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells70"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells71"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells72"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells73"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells74"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells75"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells76"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells77"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells78"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells79"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells80"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells81"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells82"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells83"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells84"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells85"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells86"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells87"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells88"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells89"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells90"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells91"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells92"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells93"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells94"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells95"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells96"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells97"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells98"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells99"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells100"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells101"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells102"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells103"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells104"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells105"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells106"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells107"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells108"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells109"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells110"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells111"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells112"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells113"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells114"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells115"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells116"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells117"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells118"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells119"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells120"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells121"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells122"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells123"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells124"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells125"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells126"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells127"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells128"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells129"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells130"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells131"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells132"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells133"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells134"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells135"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells136"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells137"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells138"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells139"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells140"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells141"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells142"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells143"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells144"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells145"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells146"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells147"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells148"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells149"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells150"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells151"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells152"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells153"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells154"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells155"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells156"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells157"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells158"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells159"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells160"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells161"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells162"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells163"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells164"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells165"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells166"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells167"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells168"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells169"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells170"))));
            this.rowList4_2.MeisaiFixedCells.Add(
                ((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_2.MeisaiFixedCells171"))));
        }
    }
}
