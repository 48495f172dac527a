/*
 * A dialog in which the user ticks, row by row, which of three print targets (市町村, 税務署, 受給者) to
 * print for each person. The caller sets RangeData and CheckItems before showing it. The Load
 * handler copies RangeData's parallel lists into grid rows and CheckItems into the two checkboxes.
 * OK writes the grid ticks back into the same RangeData arrays, by row index, and writes the
 * checkbox states back into CheckItems. The select buttons switch a column between all cleared and
 * RangeData's default ticks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hotei30
{
	public class HoteiPrintRangeA5Dialog : FormDialogBase
	{
		private DataManager dataManager;
		private bool isTeisei;// 訂正区分
		private bool iseLTAX;// eLTAX対象

		/// <summary>
		/// Parallel per-row lists indexed by row position. Every list must have at least
		/// VIEWIDX.Count entries. They are read on Load and overwritten only by OK.
		/// </summary>
		private RangeDataA5 rangeData;
		/// <summary>
		/// Index 0 mirrors checkBoxSyubetu and index 1 mirrors checkBoxSityoson, so it needs at
		/// least two elements before Load runs.
		/// </summary>
		private bool[] checkItems;

		private IContainer components;
		private Panel panel2;
		private UltraLabel labelLetter;
		private UltraLabel labelTitle;
		private UltraGroupBox ultraGroupBox7;
		private UltraButton buttonOK;
		private UltraButton buttonCancel;
		private CheckBox checkBoxSityoson;
		private CheckBox checkBoxSyubetu;
		private UltraButton buttonSelectALL;
		private UltraButton buttonSelectSITYO;
		private UltraButton buttonSelectZEIMU;
		private UltraButton buttonSelectJUKYU;
		private HandDataGridView dgvTarget;
		protected UltraButton buttonHelp;
		private DataGridViewTextBoxColumn Shimei;
		private DataGridViewTextBoxColumn ZeimushoTeishutsuKubun;
		private DataGridViewTextBoxColumn ZeimushoIdoKubun;
		private DataGridViewTextBoxColumn eLTAX;
		private DataGridViewTextBoxColumn SityosonIdokubun;
		private DataGridViewDisableCheckBoxColumn SityosonCheck;
		private DataGridViewDisableCheckBoxColumn ZeimushoCheck;
		private DataGridViewDisableCheckBoxColumn JukyushaCheck;
		private DataGridViewTextBoxColumn VIEWIDX;
        
		public RangeDataA5 RangeData {
			get { return rangeData; }
			set { rangeData = value; }
		}
		/// <summary>
		/// Write-only; the value goes straight to the title label.
		/// </summary>
		public string Title {
			set {
				labelTitle.Text = value;
			}
		}
		public bool[] CheckItems {
			get { return checkItems; }
			set { checkItems = value; }
		}
		
		public HoteiPrintRangeA5Dialog( DataManager dataManager_ )
		{
			InitializeComponent();
			
			this.dataManager = dataManager_;
			// Correction mode is on when this field equals 1, and the eLTAX column shows when the
			// next field equals 0.
			this.isTeisei = dataManager_[ "KKIHON_T_1_1_7" ].I == 1;
			this.iseLTAX = dataManager_[ "KKIHON_T_1_1_8" ].I == 0;
			if (this.isTeisei) {
                // The changed Name is the key that ButtonHelpClick passes to HoteiHelp.HelpMain,
                // so correction mode opens a different help entry.
                base.Name = base.Name + "_Teisei";
			}
		}
		void HoteiPrintRangeA5Dialog_Load(object sender, EventArgs e)
		{
			this.Width = this.isTeisei ? 885 : 750;
			
			// Scales designer pixel sizes from 96 DPI. At 144 DPI the factor is 1.5, so the row
			// height goes from 25 to 37 and a 70-wide column becomes 105.
			float dpiX = Graphics.FromHwnd(this.Handle).DpiX;
			dgvTarget.RowTemplate.Height = (int)(dgvTarget.RowTemplate.Height * (dpiX / 96f));
			
			foreach(DataGridViewColumn column in this.dgvTarget.Columns) {
				column.Width = (int)(column.Width * (dpiX / 96f));
				switch (column.Name) {
					case "eLTAX":
						column.Visible = iseLTAX;
						break;
					case "ZeimushoIdoKubun":
					case "SityosonIdokubun":
						column.Visible = this.isTeisei;
						break;
				}
			}
			// 行データ追加
			int viewIdx = 0;
			// A row whose VIEWIDX equals the previous row's VIEWIDX gets its 市町村 and 受給者 cells
			// disabled, while 税務署 stays enabled. For VIEWIDX 3,3,5 only the second row is
			// affected. Because viewIdx starts at 0, a first row with VIEWIDX 0 is also treated as
			// a repeat.
			for( int i = 0; i < rangeData.VIEWIDX.Count; i++ ){
				int rowNo = this.dgvTarget.Rows.Add();
				DataGridViewRow row = this.dgvTarget.Rows[ rowNo ];
				row.Cells[ "VIEWIDX" ].Value = rangeData.VIEWIDX[ i ];
				row.Cells[ "Shimei" ].Value = rangeData.Name[ i ];
				row.Cells[ "ZeimushoTeishutsuKubun" ].Value = rangeData.Teisyutu[ i ];
				row.Cells[ "ZeimushoIdoKubun" ].Value = rangeData.IdoZeimu[ i ];
				row.Cells[ "eLTAX" ].Value = rangeData.eLTAX[ i ];
				row.Cells[ "SityosonIdokubun" ].Value = rangeData.IdoSityo[ i ];
				row.Cells[ "SityosonCheck" ].Value = rangeData.IsSelectSITYO[ i ];
				row.Cells[ "ZeimushoCheck" ].Value = rangeData.IsSelectZEIMU[ i ];
				row.Cells[ "JukyushaCheck" ].Value = rangeData.IsSelectJUKYU[ i ];
				
				// 直前の行と同じVIEWIDXなら市町村・受給者のチェックを無効にする
				if ( viewIdx == rangeData.VIEWIDX[ i ] ){
					((DataGridViewDisableCheckBoxCell)row.Cells[ "SityosonCheck" ]).EnabledCell = false;
					((DataGridViewDisableCheckBoxCell)row.Cells[ "JukyushaCheck" ]).EnabledCell = false;
				}
				viewIdx = rangeData.VIEWIDX[ i ];
			}
            this.dgvTarget.Focus();
				
			// 最初にフォーカスを合わせるセル
			for (int rowIndex=0; rowIndex < dgvTarget.Rows.Count; rowIndex++){
				for (int cellIndex=0; cellIndex < dgvTarget.Columns.Count; cellIndex++){
					if (dgvTarget.Rows[rowIndex].Cells[cellIndex] is DataGridViewDisableCheckBoxCell) {
						DataGridViewDisableCheckBoxCell cell = dgvTarget.Rows[rowIndex].Cells[cellIndex] as DataGridViewDisableCheckBoxCell;
						if (cell.EnabledCell == true) {
							this.dgvTarget.CurrentCell = (DataGridViewCell)cell;
							break;
						}
					}
				}
				if (dgvTarget.CurrentCell is DataGridViewDisableCheckBoxCell) {
					break;
				}
			}
			
			// チェックボックスの状態設定
			checkBoxSyubetu.Checked = checkItems[0];
			checkBoxSityoson.Checked = checkItems[1];
		}

		/// <summary>
		/// Gives the form a minimum size of 745×469, with a width that follows correction mode as
		/// in Load. It then lines checkBoxSyubetu up with checkBoxSityoson's X position.
		/// </summary>
		protected override void BeforeLoadFormSetting()
		{
			base.BeforeLoadFormSetting();

			int w = isTeisei ? 885 : 750;
			Utility.FormMinimumSizeChange(this, new Size(745, 469));
			Utility.FormSizeChange(this, new Size(w, 469));
			
			// 右寄せ配置
			checkBoxSyubetu.Location = new Point(checkBoxSityoson.Location.X, checkBoxSyubetu.Location.Y );
		}

		/// <summary>
		/// Row i is written to index i, which holds only because rows are added in RangeData order
		/// and users cannot add, delete or sort them. buttonOK's DialogResult then closes the form.
		/// </summary>
		void ButtonOKClick(object sender, EventArgs e)
		{	
			for (int rowIndex=0; rowIndex < dgvTarget.Rows.Count; rowIndex++){
				DataGridViewRow row = dgvTarget.Rows[rowIndex];
				rangeData.IsSelectSITYO[rowIndex] = (bool)row.Cells["SityosonCheck"].Value;
				rangeData.IsSelectZEIMU[rowIndex] = (bool)row.Cells["ZeimushoCheck"].Value;
				rangeData.IsSelectJUKYU[rowIndex] = (bool)row.Cells["JukyushaCheck"].Value;
			}
			
			// チェックボックスの状態保存
			checkItems[0] = checkBoxSyubetu.Checked;
			checkItems[1] = checkBoxSityoson.Checked;
		}

		/// <summary>
		/// If any row has a tick in any of the three columns, every tick is cleared; otherwise the
		/// Default arrays are restored. Cells disabled in Load are written too, since EnabledCell
		/// is not checked.
		/// </summary>
		void ButtonSelectALLClick(object sender, EventArgs e)
		{
			// １つでもチェックがあるか？
			bool isChecked = false;
			for (int rowIndex=0; rowIndex < dgvTarget.Rows.Count; rowIndex++){
				if( (bool)dgvTarget.Rows[rowIndex].Cells["SityosonCheck"].Value == true ||
				    (bool)dgvTarget.Rows[rowIndex].Cells["ZeimushoCheck"].Value == true ||
				    (bool)dgvTarget.Rows[rowIndex].Cells["JukyushaCheck"].Value == true ){
					isChecked = true;
					break;
				}
			}
			
			if ( isChecked == true ) {
				// 全てのチェックを外す
				for (int rowIndex=0; rowIndex < dgvTarget.Rows.Count; rowIndex++){
					dgvTarget.Rows[rowIndex].Cells["SityosonCheck"].Value = false;
					dgvTarget.Rows[rowIndex].Cells["ZeimushoCheck"].Value = false;
					dgvTarget.Rows[rowIndex].Cells["JukyushaCheck"].Value = false;
				}
			} else {
				for (int rowIndex=0; rowIndex < dgvTarget.Rows.Count; rowIndex++){
					dgvTarget.Rows[rowIndex].Cells["SityosonCheck"].Value = rangeData.IsDefaultSelectSITYO[rowIndex];
					dgvTarget.Rows[rowIndex].Cells["ZeimushoCheck"].Value = rangeData.IsDefaultSelectZEIMU[rowIndex];
					dgvTarget.Rows[rowIndex].Cells["JukyushaCheck"].Value = rangeData.IsDefaultSelectJUKYU[rowIndex];
				}			
			}
		}
		
		// 選択された市町村に送る分を１つでも選択されていたら、
		// 全て外す。外されていたら初期の状態に戻す
		void ButtonSelectSITYOClick(object sender, EventArgs e)
		{
			// １つでもチェックがあるか？
			bool isChecked = false;
			// Same toggle as ButtonSelectALLClick, but it tests and sets only the 市町村 column.
			for (int rowIndex=0; rowIndex < dgvTarget.Rows.Count; rowIndex++){
				if( (bool)dgvTarget.Rows[rowIndex].Cells["SityosonCheck"].Value == true ){
					isChecked = true;
					break;
				}
			}
			
			if ( isChecked == true ) {
				// 全てのチェックを外す
				for (int rowIndex=0; rowIndex < dgvTarget.Rows.Count; rowIndex++){
					dgvTarget.Rows[rowIndex].Cells["SityosonCheck"].Value = false;
				}
			} else {
				for (int rowIndex=0; rowIndex < dgvTarget.Rows.Count; rowIndex++){
					dgvTarget.Rows[rowIndex].Cells["SityosonCheck"].Value = rangeData.IsDefaultSelectSITYO[rowIndex];
				}			
			}
		}
		
		void ButtonSelectZEIMUClick(object sender, EventArgs e)
		{
			// １つでもチェックがあるか？
			bool isChecked = false;
			// Same toggle for the 税務署 column alone.
			for (int rowIndex=0; rowIndex < dgvTarget.Rows.Count; rowIndex++){
				if( (bool)dgvTarget.Rows[rowIndex].Cells["ZeimushoCheck"].Value == true ){
					isChecked = true;
					break;
				}
			}
			
			if ( isChecked == true ) {
				// 全てのチェックを外す
				for (int rowIndex=0; rowIndex < dgvTarget.Rows.Count; rowIndex++){
					dgvTarget.Rows[rowIndex].Cells["ZeimushoCheck"].Value = false;
				}
			} else {
				for (int rowIndex=0; rowIndex < dgvTarget.Rows.Count; rowIndex++){
					dgvTarget.Rows[rowIndex].Cells["ZeimushoCheck"].Value = rangeData.IsDefaultSelectZEIMU[rowIndex];
				}			
			}
		}
		
		void ButtonSelectJUKYUClick(object sender, EventArgs e)
		{
			// １つでもチェックがあるか？
			bool isChecked = false;
			// Same toggle for the 受給者 column alone.
			for (int rowIndex=0; rowIndex < dgvTarget.Rows.Count; rowIndex++){
				if( (bool)dgvTarget.Rows[rowIndex].Cells["JukyushaCheck"].Value == true ){
					isChecked = true;
					break;
				}
			}
			
			if ( isChecked == true ) {
				// 全てのチェックを外す
				for (int rowIndex=0; rowIndex < dgvTarget.Rows.Count; rowIndex++){
					dgvTarget.Rows[rowIndex].Cells["JukyushaCheck"].Value = false;
				}
			} else {
				for (int rowIndex=0; rowIndex < dgvTarget.Rows.Count; rowIndex++){
					dgvTarget.Rows[rowIndex].Cells["JukyushaCheck"].Value = rangeData.IsDefaultSelectJUKYU[rowIndex];
				}			
			}
		}
		
		// ヘルプボタン
		void ButtonHelpClick(object sender, EventArgs e)
		{
			// this.Name carries the "_Teisei" suffix in correction mode.
			HoteiHelp.HelpMain(this.Name, 0);
		}
		
		void DgvTargetKeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode) {
				case Keys.Tab:
					// Shift+Tab searches backwards starting from the grid's parent, and plain Tab
					// searches forwards from the grid. Setting Handled keeps the grid from moving
					// between its own cells.
					if (e.Modifiers.Equals(Keys.Shift)) {
						this.SelectNextControl(((DataGridView)sender).Parent,false,true,true,true);
					} else {
						this.SelectNextControl((DataGridView)sender,true,true,true,true);
					}
					e.Handled = true;
					break;
				case Keys.F1:
					ButtonHelpClick(sender, null);
					break;
				// Closing here skips ButtonOKClick, so RangeData and CheckItems keep their
				// incoming values.
				case Keys.Escape:
					Close();
					break;
			}
		}

		protected override void Dispose(bool disposing)
		{
			// The designer container owns any components registered with it and is released only
			// on explicit disposal.
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The column Name values set here are the strings that Load, OK and the select handlers
		/// use to index cells, so renaming a column breaks them. VIEWIDX is a hidden column that
		/// holds the grouping key for each row.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearanceLetter = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearanceTitle = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearanceHelp = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearanceHelpHot = new Infragistics.Win.Appearance();
			DataGridViewCellStyle columnHeaderStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle defaultStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle rowHeaderStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle teishutsuStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle zeimuIdoStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle eLTAXStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle sityoIdoStyle = new DataGridViewCellStyle();
			this.panel2 = new Panel();
			this.checkBoxSityoson = new CheckBox();
			this.checkBoxSyubetu = new CheckBox();
			this.labelLetter = new UltraLabel();
			this.labelTitle = new UltraLabel();
			this.ultraGroupBox7 = new UltraGroupBox();
			this.buttonHelp = new UltraButton();
			this.buttonSelectALL = new UltraButton();
			this.buttonSelectSITYO = new UltraButton();
			this.buttonSelectZEIMU = new UltraButton();
			this.buttonSelectJUKYU = new UltraButton();
			this.buttonOK = new UltraButton();
			this.buttonCancel = new UltraButton();
			this.dgvTarget = new HandDataGridView();
			this.Shimei = new DataGridViewTextBoxColumn();
			this.ZeimushoTeishutsuKubun = new DataGridViewTextBoxColumn();
			this.ZeimushoIdoKubun = new DataGridViewTextBoxColumn();
			this.eLTAX = new DataGridViewTextBoxColumn();
			this.SityosonIdokubun = new DataGridViewTextBoxColumn();
			this.SityosonCheck = new DataGridViewDisableCheckBoxColumn();
			this.ZeimushoCheck = new DataGridViewDisableCheckBoxColumn();
			this.JukyushaCheck = new DataGridViewDisableCheckBoxColumn();
			this.VIEWIDX = new DataGridViewTextBoxColumn();
			this.panel2.SuspendLayout();
			((ISupportInitialize)(this.ultraGroupBox7)).BeginInit();
			this.ultraGroupBox7.SuspendLayout();
			((ISupportInitialize)(this.dgvTarget)).BeginInit();
			this.SuspendLayout();
			// 
			// panel2
			// 
			this.panel2.BackColor = Color.FromArgb(189, 219, 255);
			this.panel2.Controls.Add(this.checkBoxSityoson);
			this.panel2.Controls.Add(this.checkBoxSyubetu);
			this.panel2.Controls.Add(this.labelLetter);
			this.panel2.Dock = DockStyle.Top;
			this.panel2.Location = new Point(0, 38);
			this.panel2.Margin = new Padding(3, 4, 3, 4);
			this.panel2.Name = "panel2";
			this.panel2.Padding = new Padding(4, 5, 4, 5);
			this.panel2.Size = new Size(866, 60);
			this.panel2.TabIndex = 4;
			// 
			// checkBoxSityoson
			// 
			this.checkBoxSityoson.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.checkBoxSityoson.AutoSize = true;
			this.checkBoxSityoson.Location = new Point(659, 31);
			this.checkBoxSityoson.Margin = new Padding(1);
			this.checkBoxSityoson.Name = "checkBoxSityoson";
			this.checkBoxSityoson.Size = new Size(197, 24);
			this.checkBoxSityoson.TabIndex = 1;
			this.checkBoxSityoson.Text = "提出市町村ごとに印刷を行う";
			this.checkBoxSityoson.UseVisualStyleBackColor = true;
			// 
			// checkBoxSyubetu
			// 
			this.checkBoxSyubetu.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.checkBoxSyubetu.AutoSize = true;
			this.checkBoxSyubetu.Location = new Point(659, 5);
			this.checkBoxSyubetu.Margin = new Padding(1);
			this.checkBoxSyubetu.Name = "checkBoxSyubetu";
			this.checkBoxSyubetu.Size = new Size(158, 24);
			this.checkBoxSyubetu.TabIndex = 0;
			this.checkBoxSyubetu.Text = "種別ごとに印刷を行う";
			this.checkBoxSyubetu.UseVisualStyleBackColor = true;
			// 
			// labelLetter
			// 
			appearanceLetter.BackColor = Color.FromArgb(189, 219, 255);
			appearanceLetter.TextVAlignAsString = "Middle";
			this.labelLetter.Appearance = appearanceLetter;
			this.labelLetter.Dock = DockStyle.Fill;
			this.labelLetter.Location = new Point(4, 5);
			this.labelLetter.Margin = new Padding(3, 4, 3, 4);
			this.labelLetter.Name = "labelLetter";
			this.labelLetter.Padding = new Size(0, 4);
			this.labelLetter.Size = new Size(858, 50);
			this.labelLetter.TabIndex = 2;
			this.labelLetter.Text = "印刷対象を選択してください。";
			this.labelLetter.UseAppStyling = false;
			// 
			// labelTitle
			// 
			appearanceTitle.BackColor = Color.Navy;
			appearanceTitle.BackColor2 = Color.White;
			appearanceTitle.BackGradientStyle = GradientStyle.Horizontal;
			appearanceTitle.FontData.BoldAsString = "True";
			appearanceTitle.ForeColor = Color.White;
			appearanceTitle.TextVAlignAsString = "Middle";
			this.labelTitle.Appearance = appearanceTitle;
			this.labelTitle.Dock = DockStyle.Top;
			this.labelTitle.Location = new Point(0, 0);
			this.labelTitle.Margin = new Padding(3, 4, 3, 4);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new Size(866, 38);
			this.labelTitle.TabIndex = 3;
			this.labelTitle.Text = "給与所得の源泉徴収票／給与支払報告書（A5用紙）";
			this.labelTitle.UseAppStyling = false;
			// 
			// ultraGroupBox7
			// 
			this.ultraGroupBox7.Controls.Add(this.buttonHelp);
			this.ultraGroupBox7.Controls.Add(this.buttonSelectALL);
			this.ultraGroupBox7.Controls.Add(this.buttonSelectSITYO);
			this.ultraGroupBox7.Controls.Add(this.buttonSelectZEIMU);
			this.ultraGroupBox7.Controls.Add(this.buttonSelectJUKYU);
			this.ultraGroupBox7.Controls.Add(this.buttonOK);
			this.ultraGroupBox7.Controls.Add(this.buttonCancel);
			this.ultraGroupBox7.Dock = DockStyle.Bottom;
			this.ultraGroupBox7.Location = new Point(0, 381);
			this.ultraGroupBox7.Margin = new Padding(3, 5, 3, 5);
			this.ultraGroupBox7.Name = "ultraGroupBox7";
			this.ultraGroupBox7.Size = new Size(866, 50);
			this.ultraGroupBox7.TabIndex = 1;
			this.ultraGroupBox7.UseAppStyling = false;
			// 
			// buttonHelp
			// 
			appearanceHelp.ImageBackground = Properties.Resources.help2;
			this.buttonHelp.Appearance = appearanceHelp;
			this.buttonHelp.ButtonStyle = UIElementButtonStyle.Borderless;
			appearanceHelpHot.ImageBackground = Properties.Resources.helpHot;
			this.buttonHelp.HotTrackAppearance = appearanceHelpHot;
			this.buttonHelp.Location = new Point(12, 8);
			this.buttonHelp.Margin = new Padding(3, 5, 3, 5);
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.ShapeImage = Properties.Resources.help2;
			this.buttonHelp.Size = new Size(37, 37);
			this.buttonHelp.TabIndex = 6;
			this.buttonHelp.UseAppStyling = false;
			this.buttonHelp.UseFlatMode = DefaultableBoolean.True;
			this.buttonHelp.UseHotTracking = DefaultableBoolean.True;
			this.buttonHelp.UseOsThemes = DefaultableBoolean.False;
			this.buttonHelp.Click += new EventHandler(this.ButtonHelpClick);
			// 
			// buttonSelectALL
			// 
			this.buttonSelectALL.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.buttonSelectALL.Location = new Point(197, 11);
			this.buttonSelectALL.Name = "buttonSelectALL";
			this.buttonSelectALL.Size = new Size(105, 30);
			this.buttonSelectALL.TabIndex = 2;
			this.buttonSelectALL.Text = "全選択(&A)";
			this.buttonSelectALL.Click += new EventHandler(this.ButtonSelectALLClick);
			// 
			// buttonSelectSITYO
			// 
			this.buttonSelectSITYO.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.buttonSelectSITYO.Location = new Point(308, 11);
			this.buttonSelectSITYO.Name = "buttonSelectSITYO";
			this.buttonSelectSITYO.Size = new Size(105, 30);
			this.buttonSelectSITYO.TabIndex = 3;
			this.buttonSelectSITYO.Text = "市町村選択(&S)";
			this.buttonSelectSITYO.Click += new EventHandler(this.ButtonSelectSITYOClick);
			// 
			// buttonSelectZEIMU
			// 
			this.buttonSelectZEIMU.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.buttonSelectZEIMU.Location = new Point(416, 11);
			this.buttonSelectZEIMU.Name = "buttonSelectZEIMU";
			this.buttonSelectZEIMU.Size = new Size(105, 30);
			this.buttonSelectZEIMU.TabIndex = 4;
			this.buttonSelectZEIMU.Text = "税務署選択(&Z)";
			this.buttonSelectZEIMU.Click += new EventHandler(this.ButtonSelectZEIMUClick);
			// 
			// buttonSelectJUKYU
			// 
			this.buttonSelectJUKYU.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.buttonSelectJUKYU.Location = new Point(527, 11);
			this.buttonSelectJUKYU.Name = "buttonSelectJUKYU";
			this.buttonSelectJUKYU.Size = new Size(105, 30);
			this.buttonSelectJUKYU.TabIndex = 5;
			this.buttonSelectJUKYU.Text = "受給者選択(&J)";
			this.buttonSelectJUKYU.Click += new EventHandler(this.ButtonSelectJUKYUClick);
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.buttonOK.DialogResult = DialogResult.OK;
			this.buttonOK.Location = new Point(638, 11);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new Size(105, 30);
			this.buttonOK.TabIndex = 0;
			this.buttonOK.Text = "&OK";
			this.buttonOK.Click += new EventHandler(this.ButtonOKClick);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Location = new Point(749, 11);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new Size(105, 30);
			this.buttonCancel.TabIndex = 1;
			this.buttonCancel.Text = "キャンセル";
			// 
			// dgvTarget
			// 
			this.dgvTarget.AllowUserToAddRows = false;
			this.dgvTarget.AllowUserToDeleteRows = false;
			this.dgvTarget.AllowUserToResizeRows = false;
			columnHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			columnHeaderStyle.BackColor = SystemColors.Control;
			columnHeaderStyle.Font = new Font("メイリオ", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			columnHeaderStyle.ForeColor = SystemColors.WindowText;
			columnHeaderStyle.SelectionBackColor = SystemColors.Highlight;
			columnHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
			columnHeaderStyle.WrapMode = DataGridViewTriState.True;
			this.dgvTarget.ColumnHeadersDefaultCellStyle = columnHeaderStyle;
			this.dgvTarget.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvTarget.Columns.AddRange(new DataGridViewColumn[] {
				this.Shimei,
				this.ZeimushoTeishutsuKubun,
				this.ZeimushoIdoKubun,
				this.eLTAX,
				this.SityosonIdokubun,
				this.SityosonCheck,
				this.ZeimushoCheck,
				this.JukyushaCheck,
				this.VIEWIDX});
			defaultStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			defaultStyle.BackColor = Color.AliceBlue;
			defaultStyle.Font = new Font("メイリオ", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			defaultStyle.ForeColor = SystemColors.ControlText;
			defaultStyle.SelectionBackColor = Color.AliceBlue;
			defaultStyle.SelectionForeColor = Color.Black;
			defaultStyle.WrapMode = DataGridViewTriState.False;
			this.dgvTarget.DefaultCellStyle = defaultStyle;
			this.dgvTarget.Dock = DockStyle.Fill;
			this.dgvTarget.isHotei = false;
			this.dgvTarget.Location = new Point(0, 98);
			this.dgvTarget.Name = "dgvTarget";
			rowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			rowHeaderStyle.BackColor = SystemColors.Control;
			rowHeaderStyle.Font = new Font("メイリオ", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			rowHeaderStyle.ForeColor = SystemColors.WindowText;
			rowHeaderStyle.SelectionBackColor = SystemColors.Highlight;
			rowHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
			rowHeaderStyle.WrapMode = DataGridViewTriState.True;
			this.dgvTarget.RowHeadersDefaultCellStyle = rowHeaderStyle;
			this.dgvTarget.RowHeadersVisible = false;
			this.dgvTarget.RowTemplate.Height = 25;
			this.dgvTarget.ShowCellToolTips = false;
			this.dgvTarget.Size = new Size(866, 283);
			this.dgvTarget.TabIndex = 0;
			this.dgvTarget.KeyDown += new KeyEventHandler(this.DgvTargetKeyDown);
			// 
			// Shimei
			// 
			this.Shimei.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.Shimei.HeaderText = "氏名";
			this.Shimei.Name = "Shimei";
			this.Shimei.ReadOnly = true;
			this.Shimei.SortMode = DataGridViewColumnSortMode.NotSortable;
			// 
			// ZeimushoTeishutsuKubun
			// 
			teishutsuStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.ZeimushoTeishutsuKubun.DefaultCellStyle = teishutsuStyle;
			this.ZeimushoTeishutsuKubun.HeaderText = "税務署提出";
			this.ZeimushoTeishutsuKubun.Name = "ZeimushoTeishutsuKubun";
			this.ZeimushoTeishutsuKubun.ReadOnly = true;
			this.ZeimushoTeishutsuKubun.SortMode = DataGridViewColumnSortMode.NotSortable;
			// 
			// ZeimushoIdoKubun
			// 
			zeimuIdoStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.ZeimushoIdoKubun.DefaultCellStyle = zeimuIdoStyle;
			this.ZeimushoIdoKubun.HeaderText = "税務署異動区分";
			this.ZeimushoIdoKubun.Name = "ZeimushoIdoKubun";
			this.ZeimushoIdoKubun.ReadOnly = true;
			this.ZeimushoIdoKubun.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.ZeimushoIdoKubun.Width = 125;
			// 
			// eLTAX
			// 
			eLTAXStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.eLTAX.DefaultCellStyle = eLTAXStyle;
			this.eLTAX.HeaderText = "eLTAX";
			this.eLTAX.Name = "eLTAX";
			this.eLTAX.ReadOnly = true;
			this.eLTAX.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.eLTAX.Width = 70;
			// 
			// SityosonIdokubun
			// 
			sityoIdoStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.SityosonIdokubun.DefaultCellStyle = sityoIdoStyle;
			this.SityosonIdokubun.HeaderText = "市町村異動区分";
			this.SityosonIdokubun.Name = "SityosonIdokubun";
			this.SityosonIdokubun.ReadOnly = true;
			this.SityosonIdokubun.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.SityosonIdokubun.Width = 125;
			// 
			// SityosonCheck
			// 
			this.SityosonCheck.HeaderText = "市町村";
			this.SityosonCheck.Name = "SityosonCheck";
			this.SityosonCheck.Resizable = DataGridViewTriState.False;
			this.SityosonCheck.Width = 70;
			// 
			// ZeimushoCheck
			// 
			this.ZeimushoCheck.HeaderText = "税務署";
			this.ZeimushoCheck.Name = "ZeimushoCheck";
			this.ZeimushoCheck.Resizable = DataGridViewTriState.False;
			this.ZeimushoCheck.Width = 70;
			// 
			// JukyushaCheck
			// 
			this.JukyushaCheck.HeaderText = "受給者";
			this.JukyushaCheck.Name = "JukyushaCheck";
			this.JukyushaCheck.Resizable = DataGridViewTriState.False;
			this.JukyushaCheck.Width = 70;
			// 
			// VIEWIDX
			// 
			this.VIEWIDX.HeaderText = "VIEWIDX";
			this.VIEWIDX.Name = "VIEWIDX";
			this.VIEWIDX.Visible = false;
			// 
			// HoteiPrintRangeA5Dialog
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new SizeF(96F, 96F);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new Size(866, 431);
			this.Controls.Add(this.dgvTarget);
			this.Controls.Add(this.ultraGroupBox7);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.labelTitle);
			this.FormBorderStyle = FormBorderStyle.Sizable;
			this.MinimumSize = new Size(745, 469);
			this.Name = "HoteiPrintRangeA5Dialog";
			this.Text = "印刷範囲の指定";
			this.Load += new EventHandler(this.HoteiPrintRangeA5Dialog_Load);
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			((ISupportInitialize)(this.ultraGroupBox7)).EndInit();
			this.ultraGroupBox7.ResumeLayout(false);
			((ISupportInitialize)(this.dgvTarget)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
