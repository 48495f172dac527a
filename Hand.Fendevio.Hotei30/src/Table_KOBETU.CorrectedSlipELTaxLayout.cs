/*
 * Sets the layout of three two-option radio groups, a combo box, a text box and a grid whose cells
 * are loaded from the form's resources.
 */
using System.Drawing;
using System.Management;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Controls;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;

namespace Hand.Fendevio.Hotei30 {
    public partial class Table_KOBETU : FormMDIBaseHotei, IHoteiGamen2 {
        #region コントロールの位置とか大きさとか

        /// <summary>
        /// The radio buttons are added to their group's Controls, so their locations are relative
        /// to the group. Grid cells are added in key-suffix order, so each cell's collection index
        /// matches its suffix.
        /// </summary>
        private void InitializeComponentPart7()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Table_KOBETU));
            this.laRadioButton4_4_4.Text = "無効";
            this.laRadioButton4_4_4.UseVisualStyleBackColor = true;
            // 
            // laRadioGroup4_4_2
            // 
            this.laRadioGroup4_4_2.BackColor = System.Drawing.Color.LightGray;
            this.laRadioGroup4_4_2.Cell = null;
            this.laRadioGroup4_4_2.Controls.Add(this.laRadioButton4_4_5);
            this.laRadioGroup4_4_2.Controls.Add(this.laRadioButton4_4_6);
            this.laRadioGroup4_4_2.CurrentRecordNum = 0;
            this.laRadioGroup4_4_2.DataItem = null;
            this.laRadioGroup4_4_2.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.laRadioGroup4_4_2.ForeColor = System.Drawing.Color.Black;
            this.laRadioGroup4_4_2.IsDBFirstSetting = true;
            this.laRadioGroup4_4_2.Location = new System.Drawing.Point(165, 27);
            this.laRadioGroup4_4_2.Name = "laRadioGroup4_4_2";
            this.laRadioGroup4_4_2.RadioButton.Add(this.laRadioButton4_4_5);
            this.laRadioGroup4_4_2.RadioButton.Add(this.laRadioButton4_4_6);
            this.laRadioGroup4_4_2.Size = new System.Drawing.Size(493, 17);
            this.laRadioGroup4_4_2.TabIndex = 13;
            // 
            // laRadioButton4_4_5
            // 
            this.laRadioButton4_4_5.Location = new System.Drawing.Point(5, -2);
            this.laRadioButton4_4_5.Name = "laRadioButton4_4_5";
            this.laRadioButton4_4_5.Size = new System.Drawing.Size(81, 24);
            this.laRadioButton4_4_5.TabIndex = 0;
            this.laRadioButton4_4_5.TabStop = true;
            this.laRadioButton4_4_5.Text = "異動なし";
            this.laRadioButton4_4_5.UseVisualStyleBackColor = true;
            // 
            // laRadioButton4_4_6
            // 
            this.laRadioButton4_4_6.Location = new System.Drawing.Point(117, -2);
            this.laRadioButton4_4_6.Name = "laRadioButton4_4_6";
            this.laRadioButton4_4_6.Size = new System.Drawing.Size(81, 24);
            this.laRadioButton4_4_6.TabIndex = 1;
            this.laRadioButton4_4_6.TabStop = true;
            this.laRadioButton4_4_6.Text = "異動あり";
            this.laRadioButton4_4_6.UseVisualStyleBackColor = true;
            // 
            // laRadioGroup4_4_3
            // 
            this.laRadioGroup4_4_3.BackColor = System.Drawing.Color.LightGray;
            this.laRadioGroup4_4_3.Cell = null;
            this.laRadioGroup4_4_3.Controls.Add(this.laRadioButton4_4_7);
            this.laRadioGroup4_4_3.Controls.Add(this.laRadioButton4_4_8);
            this.laRadioGroup4_4_3.CurrentRecordNum = 0;
            this.laRadioGroup4_4_3.DataItem = null;
            this.laRadioGroup4_4_3.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.laRadioGroup4_4_3.ForeColor = System.Drawing.Color.Black;
            this.laRadioGroup4_4_3.IsDBFirstSetting = true;
            this.laRadioGroup4_4_3.Location = new System.Drawing.Point(150, 106);
            this.laRadioGroup4_4_3.Name = "laRadioGroup4_4_3";
            this.laRadioGroup4_4_3.RadioButton.Add(this.laRadioButton4_4_7);
            this.laRadioGroup4_4_3.RadioButton.Add(this.laRadioButton4_4_8);
            this.laRadioGroup4_4_3.Size = new System.Drawing.Size(395, 17);
            this.laRadioGroup4_4_3.TabIndex = 14;
            // 
            // laRadioButton4_4_7
            // 
            this.laRadioButton4_4_7.Location = new System.Drawing.Point(20, -2);
            this.laRadioButton4_4_7.Name = "laRadioButton4_4_7";
            this.laRadioButton4_4_7.Size = new System.Drawing.Size(101, 24);
            this.laRadioButton4_4_7.TabIndex = 0;
            this.laRadioButton4_4_7.TabStop = true;
            this.laRadioButton4_4_7.Text = "連動する";
            this.laRadioButton4_4_7.UseVisualStyleBackColor = true;
            // 
            // laRadioButton4_4_8
            // 
            this.laRadioButton4_4_8.Location = new System.Drawing.Point(150, -2);
            this.laRadioButton4_4_8.Name = "laRadioButton4_4_8";
            this.laRadioButton4_4_8.Size = new System.Drawing.Size(104, 24);
            this.laRadioButton4_4_8.TabIndex = 1;
            this.laRadioButton4_4_8.TabStop = true;
            this.laRadioButton4_4_8.Text = "連動しない";
            this.laRadioButton4_4_8.UseVisualStyleBackColor = true;
            // 
            // laRadioGroup4_4_4
            // 
            this.laRadioGroup4_4_4.BackColor = System.Drawing.Color.LightGray;
            this.laRadioGroup4_4_4.Cell = null;
            this.laRadioGroup4_4_4.Controls.Add(this.laRadioButton4_4_9);
            this.laRadioGroup4_4_4.Controls.Add(this.laRadioButton4_4_10);
            this.laRadioGroup4_4_4.CurrentRecordNum = 0;
            this.laRadioGroup4_4_4.DataItem = null;
            this.laRadioGroup4_4_4.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.laRadioGroup4_4_4.ForeColor = System.Drawing.Color.Black;
            this.laRadioGroup4_4_4.IsDBFirstSetting = true;
            this.laRadioGroup4_4_4.Location = new System.Drawing.Point(150, 127);
            this.laRadioGroup4_4_4.Name = "laRadioGroup4_4_4";
            this.laRadioGroup4_4_4.RadioButton.Add(this.laRadioButton4_4_9);
            this.laRadioGroup4_4_4.RadioButton.Add(this.laRadioButton4_4_10);
            this.laRadioGroup4_4_4.Size = new System.Drawing.Size(395, 17);
            this.laRadioGroup4_4_4.TabIndex = 15;
            // 
            // laRadioButton4_4_9
            // 
            this.laRadioButton4_4_9.Location = new System.Drawing.Point(20, -2);
            this.laRadioButton4_4_9.Name = "laRadioButton4_4_9";
            this.laRadioButton4_4_9.Size = new System.Drawing.Size(101, 24);
            this.laRadioButton4_4_9.TabIndex = 0;
            this.laRadioButton4_4_9.TabStop = true;
            this.laRadioButton4_4_9.Text = "提出する";
            this.laRadioButton4_4_9.UseVisualStyleBackColor = true;
            // 
            // laRadioButton4_4_10
            // 
            this.laRadioButton4_4_10.Location = new System.Drawing.Point(150, -2);
            this.laRadioButton4_4_10.Name = "laRadioButton4_4_10";
            this.laRadioButton4_4_10.Size = new System.Drawing.Size(104, 24);
            this.laRadioButton4_4_10.TabIndex = 1;
            this.laRadioButton4_4_10.TabStop = true;
            this.laRadioButton4_4_10.Text = "提出しない";
            this.laRadioButton4_4_10.UseVisualStyleBackColor = true;
            // 
            // laComboBox4_4
            // 
            this.laComboBox4_4.Cell = null;
            this.laComboBox4_4.CurrentRecordNum = 0;
            this.laComboBox4_4.DataItem = null;
            this.laComboBox4_4.FormattingEnabled = true;
            this.laComboBox4_4.IsInput = false;
            this.laComboBox4_4.IsNoChangeBeforeCalc = false;
            this.laComboBox4_4.Location = new System.Drawing.Point(239, 216);
            this.laComboBox4_4.Name = "laComboBox4_4";
            this.laComboBox4_4.Size = new System.Drawing.Size(121, 21);
            this.laComboBox4_4.TabIndex = 2;
            // 
            // laTextBox4_4
            // 
            this.laTextBox4_4.Cell = null;
            this.laTextBox4_4.CurrentRecordNum = 0;
            this.laTextBox4_4.DataItem = null;
            this.laTextBox4_4.IsInput = false;
            this.laTextBox4_4.Location = new System.Drawing.Point(255, 164);
            this.laTextBox4_4.Name = "laTextBox4_4";
            this.laTextBox4_4.Size = new System.Drawing.Size(100, 20);
            this.laTextBox4_4.TabIndex = 1;
            // 
            // rowList4_4
            // 
            this.rowList4_4.AlternatingRowColor = System.Drawing.Color.White;
            this.rowList4_4.BackColor = System.Drawing.SystemColors.HotTrack;
            this.rowList4_4.ColumnCursorHeight = 0;
            this.rowList4_4.CurrentRowNum = 0;
            this.rowList4_4.DataRows = null;
            this.rowList4_4.DesignRowCount = 1;
            this.rowList4_4.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rowList4_4.FooterHeight = 1;
            this.rowList4_4.FooterWidth = 973;
            this.rowList4_4.GridType = Hand.Fendevio.Lambda.Controls.MeisaiType.Select;
            this.rowList4_4.HeaderHeight = 1;
            this.rowList4_4.HeaderWidth = 973;
            this.rowList4_4.Location = new System.Drawing.Point(3, 3);
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells1"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells2"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells3"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells4"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells5"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells6"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells7"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells8"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells9"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells10"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells11"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells12"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells13"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells14"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells15"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells16"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells17"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells18"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells19"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells20"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells21"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells22"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells23"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells24"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells25"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells26"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells27"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells28"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells29"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells30"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells31"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells32"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells33"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells34"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells35"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells36"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells37"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells38"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells39"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells40"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells41"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells42"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells43"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells44"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells45"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells46"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells47"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells48"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells49"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells50"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells51"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells52"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells53"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells54"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells55"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells56"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells57"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells58"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells59"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells60"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells61"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells62"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells63"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells64"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells65"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells66"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells67"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells68"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells69"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells70"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells71"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells72"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells73"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells74"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells75"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells76"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells77"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells78"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells79"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells80"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells81"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells82"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells83"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells84"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells85"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells86"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells87"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells88"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells89"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells90"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells91"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells92"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells93"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells94"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells95"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells96"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells97"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells98"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells99"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells100"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells101"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells102"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells103"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells104"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells105"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells106"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells107"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells108"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells109"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells110"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells111"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells112"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells113"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells114"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells115"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells116"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells117"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells118"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells119"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells120"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells121"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells122"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells123"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells124"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells125"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells126"))));
            this.rowList4_4.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList4_4.MeisaiCells127"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells1"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells2"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells3"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells4"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells5"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells6"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells7"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells8"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells9"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells10"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells11"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells12"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells13"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells14"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells15"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells16"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells17"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells18"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells19"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells20"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells21"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells22"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells23"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells24"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells25"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells26"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells27"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells28"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells29"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells30"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells31"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells32"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells33"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells34"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells35"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells36"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells37"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells38"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells39"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells40"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells41"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells42"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells43"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells44"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells45"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells46"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells47"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells48"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells49"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells50"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells51"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells52"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells53"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells54"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells55"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells56"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells57"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells58"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells59"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells60"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells61"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells62"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells63"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells64"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells65"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells66"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells67"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells68"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells69"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells70"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells71"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells72"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells73"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells74"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells75"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells76"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells77"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells78"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells79"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells80"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells81"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells82"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells83"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells84"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells85"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells86"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells87"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells88"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells89"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells90"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells91"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells92"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells93"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells94"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells95"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells96"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells97"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells98"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells99"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells100"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells101"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells102"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells103"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells104"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells105"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells106"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells107"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells108"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells109"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells110"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells111"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells112"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells113"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells114"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells115"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells116"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells117"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells118"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells119"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells120"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells121"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells122"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells123"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells124"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells125"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells126"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells127"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells128"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells129"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells130"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells131"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells132"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells133"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells134"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells135"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells136"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells137"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells138"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells139"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells140"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells141"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells142"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells143"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells144"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells145"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells146"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells147"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells148"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells149"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells150"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells151"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells152"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells153"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells154"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells155"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells156"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells157"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells158"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells159"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells160"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells161"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells162"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells163"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells164"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells165"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells166"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells167"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells168"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells169"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells170"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells171"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells172"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells173"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells174"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells175"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells176"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells177"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells178"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells179"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells180"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells181"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells182"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells183"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells184"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells185"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells186"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells187"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells188"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells189"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells190"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells191"))));
            rowList4_4.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList4_4.MeisaiFixedCells192"))));
        }

        #endregion
    }
}
