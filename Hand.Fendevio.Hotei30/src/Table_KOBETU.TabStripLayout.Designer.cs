namespace Hand.Fendevio.Hotei30
{
    public partial class Table_KOBETU : Hand.Fendevio.Hotei30.FormMDIBaseHotei, Hand.Fendevio.Hotei30.IHoteiGamen2
    {
        private void InitializeComponentPart12()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Table_KOBETU));
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab8 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab9 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab10 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab11 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab12 = new Infragistics.Win.UltraWinTabControl.UltraTab();

            // ======================= TableTOROKU_KOBETU_D_1
            this.rowList5_2.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList5_2.MeisaiFixedCells206")))); // ７４１
            this.rowList5_2.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList5_2.MeisaiFixedCells207")))); // ７４２
            this.rowList5_2.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList5_2.MeisaiFixedCells208")))); // ８１１
            this.rowList5_2.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList5_2.MeisaiFixedCells209")))); // ８１２
            this.rowList5_2.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList5_2.MeisaiFixedCells210")))); // ８１３
            this.rowList5_2.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList5_2.MeisaiFixedCells211")))); // ８２１
            this.rowList5_2.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList5_2.MeisaiFixedCells212")))); // ８２２
            this.rowList5_2.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList5_2.MeisaiFixedCells213")))); // ８２３
            this.rowList5_2.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList5_2.MeisaiFixedCells214")))); // ９１１
            this.rowList5_2.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList5_2.MeisaiFixedCells215")))); // ９１２
            this.rowList5_2.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList5_2.MeisaiFixedCells216")))); // ９１３
            this.rowList5_2.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList5_2.MeisaiFixedCells217")))); // ９１４
            this.rowList5_2.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList5_2.MeisaiFixedCells218")))); // ９２１
            this.rowList5_2.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList5_2.MeisaiFixedCells219")))); // ９２２
            this.rowList5_2.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList5_2.MeisaiFixedCells220")))); // ９２３
            this.rowList5_2.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList5_2.MeisaiFixedCells221")))); // ９３１
            this.rowList5_2.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList5_2.MeisaiFixedCells222")))); // ９３４
            this.rowList5_2.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList5_2.MeisaiFixedCells223")))); // ９３５
            this.rowList5_2.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList5_2.MeisaiFixedCells224")))); // ９３６
            this.rowList5_2.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList5_2.MeisaiFixedCells225")))); // ９３７
            this.rowList5_2.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList5_2.MeisaiFixedCells226")))); // ９４１
            this.rowList5_2.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList5_2.MeisaiFixedCells227")))); // ９４２
            this.rowList5_2.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList5_2.MeisaiFixedCells228")))); // １１１１
            this.rowList5_2.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList5_2.MeisaiFixedCells229")))); // １１１２
            this.rowList5_2.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList5_2.MeisaiFixedCells230")))); // １１１３
            this.rowList5_2.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList5_2.MeisaiFixedCells231")))); // １１１４
            this.rowList5_2.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList5_2.MeisaiFixedCells232")))); // １２１１
            this.rowList5_2.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList5_2.MeisaiFixedCells233")))); // １２１２
            this.rowList5_2.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList5_2.MeisaiFixedCells234")))); // １２１３
            this.rowList5_2.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList5_2.MeisaiFixedCells235")))); // １２１４
            this.rowList5_2.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList5_2.MeisaiFixedCells236")))); // １３１１
            this.rowList5_2.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList5_2.MeisaiFixedCells237")))); // １３１２
            this.rowList5_2.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList5_2.MeisaiFixedCells238")))); // １３１３
            this.rowList5_2.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList5_2.MeisaiFixedCells239")))); // １３１４
            this.rowList5_2.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList5_2.MeisaiFixedCells240")))); // １３２１
            this.rowList5_2.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList5_2.MeisaiFixedCells241")))); // １３２２
            this.rowList5_2.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList5_2.MeisaiFixedCells242")))); // １３３１
            this.rowList5_2.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList5_2.MeisaiFixedCells243")))); // １３３２
            this.rowList5_2.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList5_2.MeisaiFixedCells244")))); // １３３３
            this.rowList5_2.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList5_2.MeisaiFixedCells245")))); // １３３４
            this.rowList5_2.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList5_2.MeisaiFixedCells246")))); // １３４１
            this.rowList5_2.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList5_2.MeisaiFixedCells247")))); // １３４２
            this.rowList5_2.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList5_2.MeisaiFixedCells248")))); // １３４３
            this.rowList5_2.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList5_2.MeisaiFixedCells249")))); // １３４４
            this.rowList5_2.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList5_2.MeisaiFixedCells250")))); // １３５１
            this.rowList5_2.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList5_2.MeisaiFixedCells251")))); // １３５２
            this.rowList5_2.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList5_2.MeisaiFixedCells252")))); // １３５３
            this.rowList5_2.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList5_2.MeisaiFixedCells253")))); // １３５４
            this.rowList5_2.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList5_2.MeisaiFixedCells254")))); // １４１１
            this.rowList5_2.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList5_2.MeisaiFixedCells255")))); // １４１２
            this.rowList5_2.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList5_2.MeisaiFixedCells256")))); // １５１１
            this.rowList5_2.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList5_2.MeisaiFixedCells257")))); // １５１２
            this.rowList5_2.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList5_2.MeisaiFixedCells258")))); // １５１３
            this.rowList5_2.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList5_2.MeisaiFixedCells259")))); // １５１４
            this.rowList5_2.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList5_2.MeisaiFixedCells260")))); // １５２１
            this.rowList5_2.Name = "rowList5_2";
            this.rowList5_2.RowCursorWidth = 0;
            this.rowList5_2.ShowColumnCursor = false;
            this.rowList5_2.ShowRowCursor = false;
            this.rowList5_2.Size = new System.Drawing.Size(973, 1288);
            this.rowList5_2.TabIndex = 0;

            // toolBarDataSelect
            this.toolBarDataSelect31.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolBarDataSelect31.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.toolBarDataSelect31.Location = new System.Drawing.Point(0, 0);
            this.toolBarDataSelect31.Name = "toolBarDataSelect31";
            this.toolBarDataSelect31.Size = new System.Drawing.Size(945, 57);
            this.toolBarDataSelect31.TabIndex = 0;

            //------------------------------------------------------
            //  ユーザーコントロールを貼り付け
            //------------------------------------------------------
            // 給与明細タブ
            this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl8);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl9);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl10);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl11);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl12);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl3);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl4);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl14);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl15);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl5);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl2);
            this.ultraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTabControl1.Location = new System.Drawing.Point(0, 0);
            this.ultraTabControl1.Name = "ultraTabControl1";
            this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTabControl1.Size = new System.Drawing.Size(762, 520);
            this.ultraTabControl1.TabIndex = 0;
            ultraTab1.Key = "付表";
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "給料・手当等";
            ultraTab2.Key = "扶養控除等";
            ultraTab2.TabPage = this.ultraTabPageControl5;
            ultraTab2.Text = "扶養控除等";
            ultraTab3.Key = "配偶者控除等申告書";
            ultraTab3.TabPage = this.ultraTabPageControl2;
            ultraTab3.Text = "配偶者控除等申告書";
            ultraTab8.Key = "保険料控除等";
            ultraTab8.TabPage = this.ultraTabPageControl12;
            ultraTab8.Text = "保険料控除等";
            ultraTab4.Key = "保険料控除申告書";
            ultraTab4.TabPage = this.ultraTabPageControl4;
            ultraTab4.Text = "保険料控除申告書";
            ultraTab5.Key = "年末調整";
            ultraTab5.TabPage = this.ultraTabPageControl3;
            ultraTab5.Text = "年末調整";
            ultraTab6.Key = "源泉徴収票_訂正";
            ultraTab6.TabPage = this.ultraTabPageControl8;
            ultraTab6.Text = "源泉徴収票";
            ultraTab7.Key = "源泉徴収票_訂正_eLTax";
            ultraTab7.TabPage = this.ultraTabPageControl9;
            ultraTab7.Text = "源泉徴収票";
            ultraTab9.Key = "源泉徴収票_新規";
            ultraTab9.TabPage = this.ultraTabPageControl14;
            ultraTab9.Text = "源泉徴収票";
            ultraTab10.Key = "源泉徴収票_新規_eLTax";
            ultraTab10.TabPage = this.ultraTabPageControl15;
            ultraTab10.Text = "源泉徴収票";
            ultraTab11.Key = "前回提出分";
            ultraTab11.TabPage = this.ultraTabPageControl10;
            ultraTab11.Text = "前回提出分";
            ultraTab12.Key = "前回提出分_eLTax";
            ultraTab12.TabPage = this.ultraTabPageControl11;
            ultraTab12.Text = "前回提出分";
            this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab8,
            ultraTab4,
            ultraTab5,
            ultraTab6,
            ultraTab7,
            ultraTab9,
            ultraTab10,
            ultraTab11,
            ultraTab12});
            this.ultraTabControl1.UseAppStyling = false;
            this.ultraTabControl1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTabControl1.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.ultraTabControl1_SelectedTabChanged);

            // SharedControlsPageのサイズ
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(758, 494);

            //給与明細 源泉徴収票＿訂正 チェック
            this.laCheckBox20.AutoSize = true;
            this.laCheckBox20.Cell = null;
            this.laCheckBox20.CurrentRecordNum = ((ushort)(0));
            this.laCheckBox20.DataItem = null;
            this.laCheckBox20.Location = new System.Drawing.Point(504, 487);
            this.laCheckBox20.Name = "laCheckBox20";
            this.laCheckBox20.Size = new System.Drawing.Size(15, 14);
            this.laCheckBox20.TabIndex = 5;
            this.laCheckBox20.UseVisualStyleBackColor = true;

            //給与明細 源泉徴収票＿訂正 チェック
            this.laCheckBox21.AutoSize = true;
            this.laCheckBox21.Cell = null;
            this.laCheckBox21.CurrentRecordNum = ((ushort)(0));
            this.laCheckBox21.DataItem = null;
            this.laCheckBox21.Location = new System.Drawing.Point(504, 467);
            this.laCheckBox21.Name = "laCheckBox21";
            this.laCheckBox21.Size = new System.Drawing.Size(15, 14);
            this.laCheckBox21.TabIndex = 4;
            this.laCheckBox21.UseVisualStyleBackColor = true;

            //給与明細 源泉徴収票＿訂正 チェック
            this.laCheckBox22.AutoSize = true;
            this.laCheckBox22.Cell = null;
            this.laCheckBox22.CurrentRecordNum = ((ushort)(0));
            this.laCheckBox22.DataItem = null;
            this.laCheckBox22.Location = new System.Drawing.Point(504, 447);
            this.laCheckBox22.Name = "laCheckBox22";
            this.laCheckBox22.Size = new System.Drawing.Size(15, 14);
            this.laCheckBox22.TabIndex = 3;
            this.laCheckBox22.UseVisualStyleBackColor = true;

            //給与明細 源泉徴収票＿訂正
            this.laTextBox17.Cell = null;
            this.laTextBox17.CurrentRecordNum = ((ushort)(0));
            this.laTextBox17.DataItem = null;
            this.laTextBox17.IsInput = false;
            this.laTextBox17.Location = new System.Drawing.Point(113, 161);
            this.laTextBox17.Name = "laTextBox17";
            this.laTextBox17.Size = new System.Drawing.Size(100, 19);
            this.laTextBox17.TabIndex = 2;

            this.laComboBox15.Cell = null;
            this.laComboBox15.CurrentRecordNum = ((ushort)(0));
            this.laComboBox15.DataItem = null;
            this.laComboBox15.FormattingEnabled = true;
            this.laComboBox15.IsInput = false;
            this.laComboBox15.IsNoChangeBeforeCalc = false;
            this.laComboBox15.Location = new System.Drawing.Point(103, 101);
            this.laComboBox15.Name = "laComboBox15";
            this.laComboBox15.Size = new System.Drawing.Size(121, 20);
            this.laComboBox15.TabIndex = 1;

            // ======================= TableKOBETU_D_1
            this.rowList16.AlternatingRowColor = System.Drawing.Color.White;
            this.rowList16.BackColor = System.Drawing.SystemColors.HotTrack;
            this.rowList16.ColumnCursorHeight = 0;
            this.rowList16.CurrentRowNum = 0;
            this.rowList16.DataRows = null;
            this.rowList16.DesignRowCount = 1;
            this.rowList16.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rowList16.FooterHeight = 1;
            this.rowList16.FooterWidth = 635;
            this.rowList16.GridType = Hand.Fendevio.Lambda.Controls.MeisaiType.Type1;
            this.rowList16.HeaderHeight = 1;
            this.rowList16.HeaderWidth = 635;
            this.rowList16.Location = new System.Drawing.Point(3, 3);
            this.rowList16.Name = "rowList16";
            this.rowList16.RowCursorWidth = 0;
            this.rowList16.ShowColumnCursor = false;
            this.rowList16.ShowRowCursor = false;
            this.rowList16.Size = new System.Drawing.Size(635, 1115);
            this.rowList16.TabIndex = 0;
            this.rowList16.Text = "rowList7";


            // 
            // KOBETU
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.ClientSize = new System.Drawing.Size(945, 581);
            this.DefaultFieldNo = "KOBETU_D_1_C101";
            this.Name = "Table_KOBETU";
            this.Deactivate += new System.EventHandler(this.Table_KOBETU_Deactivate);
            this.Load += new System.EventHandler(this.Table_KOBETU_Load);
            this.Shown += new System.EventHandler(this.Table_KOBETU_Shown_1);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraTabPageControl1.PerformLayout();
            this.ultraTabPageControl5.ResumeLayout(false);
            this.ultraTabPageControl5.PerformLayout();
            this.tabControl2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.laRadioGroup4.ResumeLayout(false);
            this.laRadioGroup3.ResumeLayout(false);
            this.laRadioGroup3.PerformLayout();
            this.ultraTabPageControl2.ResumeLayout(false);
            this.ultraTabPageControl2.PerformLayout();
            this.ultraTabPageControl12.ResumeLayout(false);
            this.ultraTabPageControl12.PerformLayout();
            this.ultraTabPageControl4.ResumeLayout(false);
            this.ultraTabPageControl4.PerformLayout();
            this.ultraTabPageControl3.ResumeLayout(false);
            this.ultraTabPageControl3.PerformLayout();
            this.ultraTabPageControl8.ResumeLayout(false);
            this.ultraTabPageControl8.PerformLayout();
            this.laRadioGroup4_3_1.ResumeLayout(false);
            this.laRadioGroup4_3_2.ResumeLayout(false);
            this.laRadioGroup4_3_3.ResumeLayout(false);
            this.laRadioGroup4_3_4.ResumeLayout(false);
            this.ultraTabPageControl9.ResumeLayout(false);
            this.ultraTabPageControl9.PerformLayout();
            this.laRadioGroup4_4_1.ResumeLayout(false);
            this.laRadioGroup4_4_2.ResumeLayout(false);
            this.laRadioGroup4_4_3.ResumeLayout(false);
            this.laRadioGroup4_4_4.ResumeLayout(false);
            this.ultraTabPageControl14.ResumeLayout(false);
            this.ultraTabPageControl14.PerformLayout();
            this.laRadioGroup4_1_2.ResumeLayout(false);
            this.laRadioGroup4_1_1.ResumeLayout(false);
            this.ultraTabPageControl15.ResumeLayout(false);
            this.ultraTabPageControl15.PerformLayout();
            this.laRadioGroup4_2_2.ResumeLayout(false);
            this.laRadioGroup4_2_1.ResumeLayout(false);
            this.ultraTabPageControl10.ResumeLayout(false);
            this.ultraTabPageControl10.PerformLayout();
            this.ultraTabPageControl11.ResumeLayout(false);
            this.ultraTabPageControl11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
            this.ultraTabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
