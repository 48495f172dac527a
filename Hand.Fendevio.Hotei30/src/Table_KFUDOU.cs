/*
 * Provides an MDI form that lists the rows of one detail table, lets the user add, delete, move,
 * sort, search and filter them, and keeps linked rows in three other tables in step. The data
 * constructor binds the data manager, sets up the grid and toolbar, and makes sure at least one
 * row exists; SelectDataReDraw then fills rowList1 with the rows that match the current Index.
 * Most button handlers wrap their work in HoteiUtility.StartButtonClick and EndButtonClick and
 * then refresh button states through ChangeButtonEnabled, which reads the filter state from
 * button7.Enabled. Before field KFUDOU_D_1_C16 is calculated, or before a row is deleted, rows in
 * SIYORY1, YZRIUK1 and ASSENN1 that point at the row's C1 are updated or unlinked, with
 * D.InvokeEvent off while they change.
 */
using System;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Controls;

namespace Hand.Fendevio.Hotei30
{
	/// <summary>
	/// 支払調書（不動産等の使用料等の支払調書）を提供します。
	/// </summary>
	public class Table_KFUDOU : FormMDIBaseHotei, IHoteiGamen5
	{
		#region フィールド
		//検索画面Form
        private FormKFUDOUSearch _formKFUDOUSearch;
		/// <summary>
		/// First grid row index of the range in use; set to 0 by the data constructor and whenever
		/// the filter is cleared.
		/// </summary>
		private int _firstIndex;
		/// <summary>
		/// Last grid row index of that range, which is the row count minus 1, so 5 rows give 4.
		/// </summary>
		private int _lastIndex;
		#endregion
		private System.ComponentModel.IContainer components;
        //----------------------------------------------------
        public ToolBarDataSelect9 ToolBarDataSelect
        {
            // Returns the designer-created toolbar, which the data constructor initializes with
            // this form.
            get { return this.toolBarDataSelect91; }
        }
        //---------------------------------------------
        public int FirstIndex
        {
            get { return this._firstIndex; }
            set { this._firstIndex = value; }
        }
        //---------------------------------------------
        public int LastIndex
        {
            get { return this._lastIndex; }
            set { this._lastIndex = value; }
        }
        //----------------------------------------------------
   		/// <summary>デザイン用コンストラクタ。</summary>
		public Table_KFUDOU()
		{
			// Only builds the controls; unlike the other constructor, it sets up no D, grid or
			// toolbar.
			InitializeComponent();
		}

        //-------------------------------------------------------------
		/// <summary>コンストラクタ。</summary>
		/// <param name="dataManager_">データマネージャ</param>
        public Table_KFUDOU(Lambda.DataManager dataManager_)
        {
            InitializeComponent();
            this.D = dataManager_;
            // Sets up the grid for KFUDOU1 with VIEWIDX as the order column, after D is assigned.
            this.InitializeHoteiGrid("KFUDOU1", "VIEWIDX", false, MDIType.Normal);

            this.toolBarDataSelect91.Initialize(this);

            // Makes sure the table has at least one row, so the form never opens with an empty
            // list; existing rows are left alone.
            this.CreateNewData(1);
            this._firstIndex = 0;
            // Starts with the full row range, e.g. 3 rows give 0..2.
            this._lastIndex = this.D.T.Tables[this.TableName].Rows.Count - 1;
        }
        //-------------------------------------------------------------
        public override void DPISizeChange()
        {
            // Lets the base class rescale first, so the positions below are taken from scaled
            // sizes.
            base.DPISizeChange();

            // button1 goes 10 pixels right of rowList1's right edge, e.g. X 3 and width 527 put it
            // at X 540; the other buttons take the same X and keep their own Y, so the column
            // stays aligned.
            this.button1.Location = new System.Drawing.Point(
                this.rowList1.Location.X + this.rowList1.Width + 10,
                this.button1.Location.Y);
            this.button2.Location = new System.Drawing.Point(
                this.button1.Location.X, this.button2.Location.Y);
            this.button3.Location = new System.Drawing.Point(
                this.button1.Location.X, this.button3.Location.Y);
            this.button4.Location = new System.Drawing.Point(
                this.button1.Location.X, this.button4.Location.Y);
            this.button5.Location = new System.Drawing.Point(
                this.button1.Location.X, this.button5.Location.Y);
            this.button6.Location = new System.Drawing.Point(
                this.button1.Location.X, this.button6.Location.Y);
            this.button7.Location = new System.Drawing.Point(
                this.button1.Location.X, this.button7.Location.Y);
        }
        //-------------------------------------------------------------
		//新規行作成。
		public void CreateNewData()
		{
			// Asks for one more row than the table has, so exactly one row is appended.
			this.CreateNewData(this.D.T.Tables[this.TableName].Rows.Count + 1);
		}
        //-------------------------------------------------------------
		private void CreateNewData(int count_)
		{
			try
			{
				// D's events stay off while rows are added; both the early return and the normal
				// end switch them back on.
				this.D.InvokeEvent = false;

				// Nothing to add when the table already has count_ rows or more, e.g. 3 rows and
				// count_ 2.
				if (this.D.T.Tables[this.TableName].Rows.Count >= count_)
				{
					this.D.InvokeEvent = true;
					return;
				}

				int index;
				int i;
				System.Data.DataRow row;
				// Appends rows until the count reaches count_; from 0 rows and count_ 1, as in the
				// constructor, one row is added.
				for (i = this.D.T.Tables[this.TableName].Rows.Count; i < count_; i ++)
				{
					// C1 is the key the other tables link to; it comes from GetUnUsedNo over the
					// existing rows sorted by C1.
					index = HoteiUtility.GetUnUsedNo(this.D.T.Tables[this.TableName].Select("", "C1"), "C1");
					// New rows go last in display order: VIEWIDX is the current maximum plus 1,
					// e.g. 1, 2 and 5 give 6, or 1 when the table is empty, where Compute would
					// return DBNull.
					int viewidx =
						this.D.T.Tables[this.TableName].Rows.Count == 0 ?
						1 :
						(int)this.D.T.Tables[this.TableName].Compute("Max(VIEWIDX)", null) + 1;

					row = this.D.T.Tables[this.TableName].NewRow();
					row.BeginEdit();
					row["VIEWIDX"] = viewidx;
					row["C1"] = index;
					row.EndEdit();

					this.D.T.Tables[this.TableName].Rows.Add(row);
				}
			}
			catch(Exception e)
			{
				// A failure is only reported as a debug message; rows added before it stay in the
				// table.
				HoteiUtility.DebugMessageShow(e.ToString());
			}
			// Runs after the catch, so events come back on even when adding fails.
			this.D.InvokeEvent = true;
		}
        //-------------------------------------------------------------
		public override void DBReDraw()
		{
			// Redraws the grid first, then the detail list for the selected row.
			this.GridRedraw(false);
			this.SelectDataReDraw();
		}
        //-------------------------------------------------------------
		public override void SelectDataReDraw()
		{
			// Shows the rows whose Column1 equals Index, e.g. Index 4 gives the Column1 name
			// followed by " = 4", in SortColumn order.
			this.rowList1.meisai.DataRows = this.D.T.Tables[this.TableName].Select(
				this.Column1.ColumnName + " = " + this.Index,
				this.SortColumn);
            // Button states depend on the current grid row, so they are refreshed after each
            // redraw.
            this.ChangeButtonEnabled();
		}
        //---------------------------------------------
        protected override void SettingColumn()
        {
            base.SettingColumn();

			// The first column stays hidden; the visible columns show C11 and C16, and C16 uses
			// the width HoteiUtility.JYUKYUSYAFUDOUSAN_SIMEI_SIZE.
			this.Column1.IsVisible = false;
			this.Column2.ColumnName = "C11";
			this.Column3.ColumnName = "C16";
			this.Column3.Width = HoteiUtility.JYUKYUSYAFUDOUSAN_SIMEI_SIZE;
        }
        //--------------------------------------------
        private void ChangeButtonEnabled()
        {
            try
            {
                // Editing buttons are off in read-only mode and while a filter is active, which an
                // enabled button7 signals.
                if(this.D.IsReadOnly || this.button7.Enabled)
                {
                    this.button1.Enabled = false;
                    this.button2.Enabled = false;
                    this.button3.Enabled = false;
                    this.button4.Enabled = false;
                    this.button5.Enabled = false;
                }
                else
                {
                    this.button1.Enabled = true;
                    // With 3 rows and row 0 current, delete and down are on and up is off; with 1
                    // row delete is off. If reading the current cell throws, the catch leaves
                    // buttons 2 to 5 as they were, with button1 already enabled.
                    int currentIndex = this.dataGridView1.CurrentCell.RowIndex;
                    this.button2.Enabled = this.dataGridView1.Rows.Count > 1;
                    this.button3.Enabled = (currentIndex > 0);
                    this.button4.Enabled = (currentIndex < this.dataGridView1.Rows.Count - 1);
                    this.button5.Enabled = true;
                }
            }
            catch
            {
            }
        }
		#region イベントハンドラ
        //-------------------------------------------------------------
		private void button1_Click(object sender, EventArgs e)
		{
			try
			{
				// Marks the button busy; EndButtonClick after the catch undoes this, even when an
				// exception was swallowed.
				HoteiUtility.StartButtonClick(sender as Button);
				if (!this.D.IsReadOnly)
				{
                    // Commits the cell being edited before the row set changes.
                    if (this.Row.Editor != null)
                    {
                        (this.Row.Editor as IInputCompo).LeaveCell();
                    }
					this.CreateNewData();

					// Forces calculation for the first six characters of the table name, e.g.
					// KFUDOU for KFUDOU1, then redraws all MDI children so other screens see the
					// new row.
					this.D.ForcedInvokeCalculate(this.TableName.Substring(0, 6));
					((this.MdiParent as FormMain)).RedrawMDIChildren();

					// Runs the toolbar's Last action with this click's sender and arguments.
					this.ToolBarExecuteLast(sender, e);
				}
			}
			catch
			{
			}
			HoteiUtility.EndButtonClick(sender as Button);
            // Recomputes button states because the row count has changed.
            this.ChangeButtonEnabled();
		}
        //-------------------------------------------------------------
		private void button2_Click(object sender, EventArgs e)
		{
			try
			{
				HoteiUtility.StartButtonClick(sender as Button);
				// The deletion itself is done by the base class.
				this.ButtonDelete();
			}
			catch
			{
			}
			HoteiUtility.EndButtonClick(sender as Button);
            this.ChangeButtonEnabled();
		}
        //-------------------------------------------------------------
		private void button3_Click(object sender, EventArgs e)
		{
			try
			{
				HoteiUtility.StartButtonClick(sender as Button);
				this.ButtonUp();
			}
			catch
			{
			}
			HoteiUtility.EndButtonClick(sender as Button);
            this.ChangeButtonEnabled();
		}
        //-------------------------------------------------------------
		private void button4_Click(object sender, EventArgs e)
		{
			try
			{
				HoteiUtility.StartButtonClick(sender as Button);
				this.ButtonDown();
			}
			catch
			{
			}
			HoteiUtility.EndButtonClick(sender as Button);
            this.ChangeButtonEnabled();
		}
        //-------------------------------------------------------------
		private void button5_Click(object sender, EventArgs e)
		{
			try
			{
				HoteiUtility.StartButtonClick(sender as Button);
                if (this.Row.Editor != null)
                {
                    (this.Row.Editor as IInputCompo).LeaveCell();
                }
				// The sort dialog is modal and is disposed when it closes.
				using (FormSort1 formSort1 = new FormSort1(this, FormSort1.SortID.FUDOU))
				{
					formSort1.ShowDialog();
				}
			}
			catch
			{
			}
			HoteiUtility.EndButtonClick(sender as Button);
        }
        //------------------------------------------------------
        private void button6_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.Row.Editor != null)
                {
                    (this.Row.Editor as IInputCompo).LeaveCell();
                }
                // Only one search window exists at a time; a second click brings the open one to
                // the front.
                if (null == this._formKFUDOUSearch)
                {
                    FormKFUDOUSearch newForm = new FormKFUDOUSearch(this);
                    // The FormClosed handler clears the field, so the next click creates a fresh
                    // window.
                    newForm.FormClosed += new FormClosedEventHandler(this._form_FormClosed);
                    newForm.TopMost = false;
                    // Owned by this form, so it is minimized and closed along with it; it is shown
                    // modeless.
                    this.AddOwnedForm(newForm);
                    this._formKFUDOUSearch = newForm;
                    newForm.Show();
                }
                else
                {
                    this._formKFUDOUSearch.Activate();
                }
            }
            catch
            {
            }
        }
        //---------------------------------------------
        private void button7_Click(object sender, EventArgs e)
        {
            try
            {
                HoteiUtility.StartButtonClick(sender as Button);
                // Clearing the filter is all this button does.
                this.EnabledButtonRefine(false);
            }
            catch
            {
            }
            HoteiUtility.EndButtonClick(sender as Button);
        }
        //---------------------------------------------
        public void EnabledButtonRefine(bool _enabled)
        {
            // False clears the filter: every grid row becomes visible and the range resets to all
            // rows, e.g. 4 rows give 0..3. True only turns on the reset button and the label,
            // leaving the rows as they are.
            if (_enabled == false)
            {
                for (int i = 0; i < this.dataGridView1.Rows.Count; i++)
                {
                    this.dataGridView1.Rows[i].Visible = true;
                }
                this._firstIndex = 0;
                this._lastIndex = this.dataGridView1.RowCount - 1;
            }
            // button7 and the label carry the filter state, which ChangeButtonEnabled and
            // IsEnabledButtonResetRefine read back.
            this.button7.Enabled = _enabled;
            this.labelRefine.Visible = _enabled;
            ChangeButtonEnabled();
        }
        //---------------------------------------------
        public bool IsEnabledButtonResetRefine
        {
            get { return this.button7.Enabled; }
        }
        //---------------------------------------------
        //検索画面の_formClosedイベント。
        private void _form_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Lets the next search click create a new window.
            this._formKFUDOUSearch = null;
        }
        //---------------------------------------------
        private void Table_KFUDOU_Deactivate(object sender, EventArgs e)
        {
            // Closes the search window whenever this form loses activation; its FormClosed handler
            // then clears the field.
            if (null != this._formKFUDOUSearch)
            {
                this._formKFUDOUSearch.Close();
            }
        }
        //-------------------------------------------------------------
		#region 各伝票画面共通イベント
		//---------------------------------------------
        public override void FormMDIBase_BeforeCalculate(CalcEventArgs e)
        {
            // Runs the base handling first; the link updates below apply only to field
            // KFUDOU_D_1_C16.
            base.FormMDIBase_BeforeCalculate(e);

            try
            {
                this.D.InvokeEvent = false;

                switch (e.FNo)
                {
                    case "KFUDOU_D_1_C16":
                        // C1 of the active row is the link key, e.g. 7 gives the filters "C1 = 7"
                        // and "C2 = 7".
                        string index = this.GetActiveRow()["C1"].ToString();

                        string[] tableNames = new string[] { "SIYORY1", "YZRIUK1", "ASSENN1" };
                        // Copies the new value into C15 of every row in these three tables whose
                        // C1 points at this row.
                        foreach (string tableName in tableNames)
                        {
                            int i = this.D.T.Tables.IndexOf(tableName);
                            System.Data.DataRow[] rows = this.D.T.Tables[i].Select("C1 = " + index, "");
                            if (rows.Length > 0)
                            {
                                foreach(System.Data.DataRow row in rows)
                                {
                                    row["C15"] = e.Value;
                                }
                            }
                        }
                        // SIYORY1 and YZRIUK1 also link through C2, and their copies of the value
                        // are kept in C82 and C92.
                        int i2 = this.D.T.Tables.IndexOf("SIYORY1");
                        System.Data.DataRow[] rows2 = this.D.T.Tables[i2].Select("C2 = " + index, "");
                        if (rows2.Length > 0)
                        {
                            foreach (System.Data.DataRow row2 in rows2)
                            {
                                row2["C82"] = e.Value;
                            }
                        }
                        int i3 = this.D.T.Tables.IndexOf("YZRIUK1");
                        System.Data.DataRow[] rows3 = this.D.T.Tables[i3].Select("C2 = " + index, "");
                        if (rows3.Length > 0)
                        {
                            foreach (System.Data.DataRow row3 in rows3)
                            {
                                row3["C92"] = e.Value;
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception exception)
            {
                HoteiUtility.DebugMessageShow(exception.ToString());
            }
            // Runs after the catch, so events come back on even when an update fails.
            this.D.InvokeEvent = true;
        }
        //---------------------------------------------
        public override void BeforeButtonDelete(System.Data.DataRow row_, DataManager D_)
        {
            try
            {
                this.D.InvokeEvent = false;
                // The base handling receives this.D rather than the D_ argument.
                base.BeforeButtonDelete(row_, this.D);

                int i;
                System.Data.DataRow[] rows;
                string[] tableNames = new string[] { "SIYORY1", "YZRIUK1", "ASSENN1" };
                // Unlinks dependent rows by setting C1 to 0 and emptying the copied C15, e.g.
                // deleting the row with C1 7 resets every row with C1 = 7.
                foreach (string tableName in tableNames)
                {
                    i = this.D.T.Tables.IndexOf(tableName);
                    rows = this.D.T.Tables[i].Select("C1 = " + row_["C1"].ToString(), "");
                    if (rows.Length > 0)
                    {
                        foreach (System.Data.DataRow row in rows)
                        {
                            row.BeginEdit();
                            row["C1"] = 0;
                            row["C15"] = "";
                            row.EndEdit();
                        }
                    }
                }

                // The C2 links in SIYORY1 and YZRIUK1 are cleared the same way, with C82 and C92
                // emptied.
                i = this.D.T.Tables.IndexOf("SIYORY1");
                rows = this.D.T.Tables[i].Select("C2 = " + row_["C1"].ToString(), "");
                if (rows.Length > 0)
                {
                    foreach (System.Data.DataRow row in rows)
                    {
                        row.BeginEdit();
                        row["C2"] = 0;
                        row["C82"] = "";
                        row.EndEdit();
                    }
                }

                i = this.D.T.Tables.IndexOf("YZRIUK1");
                rows = this.D.T.Tables[i].Select("C2 = " + row_["C1"].ToString(), "");
                if (rows.Length > 0)
                {
                    foreach (System.Data.DataRow row in rows)
                    {
                        row.BeginEdit();
                        row["C2"] = 0;
                        row["C92"] = "";
                        row.EndEdit();
                    }
                }
            }
            catch (Exception e)
            {
                HoteiUtility.DebugMessageShow(e.ToString());
            }
            // Runs after the catch, so events come back on even when unlinking fails.
            this.D.InvokeEvent = true;
        }
		//---------------------------------------------
        //使用料等の支払調書
        public override void ToolBarExecuteSIYORY(object sender, EventArgs e)
        {
            // Commits the pending cell edit before opening the SIYORY screen in group TYOSYO.
            if (this.Row.Editor != null)
            {
                (this.Row.Editor as IInputCompo).LeaveCell();
            }
            (this.MdiParent as FormMain).MDIFormShow("SIYORY", "TYOSYO", "不動産の使用料等の支払調書");
        }
		//---------------------------------------------
        //譲受の対価の支払調書
        public override void ToolBarExecuteYZRIUK(object sender, EventArgs e)
        {
            // Commits the pending edit, then opens the YZRIUK screen.
            if (this.Row.Editor != null)
            {
                (this.Row.Editor as IInputCompo).LeaveCell();
            }
            (this.MdiParent as FormMain).MDIFormShow("YZRIUK", "TYOSYO", "不動産等の譲受けの対価の支払調書");
        }
		//---------------------------------------------
        //あっせん手数料の支払調書
        public override void ToolBarExecuteASSENN(object sender, EventArgs e)
        {
            // Commits the pending edit, then opens the ASSENN screen.
            if (this.Row.Editor != null)
            {
                (this.Row.Editor as IInputCompo).LeaveCell();
            }
            (this.MdiParent as FormMain).MDIFormShow("ASSENN", "TYOSYO", "不動産等のあっせん手数料の支払調書");
        }
		#endregion
        //---------------------------------------------
        private void Table_KFUDOU_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clearing the filter on close makes all rows visible again and restores the full row
            // range.
            this.EnabledButtonRefine(false);
        }
		#endregion

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary> 
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on explicit disposal; the base class then
			// releases the rest.
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
        //-------------------------------------------------------------
		#region デザイナで生成されたコード
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Table_KFUDOU));
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			this.toolBarDataSelect91 = new Hand.Fendevio.Hotei30.ToolBarDataSelect9();
			this.button6 = new System.Windows.Forms.Button();
			this.button5 = new System.Windows.Forms.Button();
			this.button4 = new System.Windows.Forms.Button();
			this.button3 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.rowList1 = new Hand.Fendevio.Lambda.Controls.RowList();
			this.laTextBox1 = new Hand.Fendevio.Lambda.Controls.laTextBox();
			this.button7 = new System.Windows.Forms.Button();
			this.labelRefine = new Infragistics.Win.Misc.UltraLabel();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitContainer1
			// 
			this.splitContainer1.Location = new System.Drawing.Point(0, 57);
			this.splitContainer1.Panel2.Controls.Add(this.button7);
			this.splitContainer1.Panel2.Controls.Add(this.laTextBox1);
			this.splitContainer1.Panel2.Controls.Add(this.rowList1);
			this.splitContainer1.Panel2.Controls.Add(this.button6);
			this.splitContainer1.Panel2.Controls.Add(this.button5);
			this.splitContainer1.Panel2.Controls.Add(this.button4);
			this.splitContainer1.Panel2.Controls.Add(this.button3);
			this.splitContainer1.Panel2.Controls.Add(this.button2);
			this.splitContainer1.Panel2.Controls.Add(this.button1);
			this.splitContainer1.Size = new System.Drawing.Size(856, 337);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.labelRefine);
			this.panel1.Controls.Add(this.toolBarDataSelect91);
			this.panel1.Size = new System.Drawing.Size(856, 57);
			// 
			// toolBarDataSelect91
			// 
			this.toolBarDataSelect91.Dock = System.Windows.Forms.DockStyle.Fill;
			this.toolBarDataSelect91.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.toolBarDataSelect91.Location = new System.Drawing.Point(0, 0);
			this.toolBarDataSelect91.Name = "toolBarDataSelect91";
			this.toolBarDataSelect91.Size = new System.Drawing.Size(856, 57);
			this.toolBarDataSelect91.TabIndex = 0;
			// 
			// button6
			// 
			this.button6.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.button6.Location = new System.Drawing.Point(570, 158);
			this.button6.Name = "button6";
			this.button6.Size = new System.Drawing.Size(89, 24);
			this.button6.TabIndex = 25;
			this.button6.Text = "検索(&R)";
			this.button6.UseVisualStyleBackColor = true;
			this.button6.Click += new System.EventHandler(this.button6_Click);
			// 
			// button5
			// 
			this.button5.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.button5.Location = new System.Drawing.Point(570, 128);
			this.button5.Name = "button5";
			this.button5.Size = new System.Drawing.Size(89, 24);
			this.button5.TabIndex = 24;
			this.button5.Text = "並べ替え(&L)";
			this.button5.UseVisualStyleBackColor = true;
			this.button5.Click += new System.EventHandler(this.button5_Click);
			// 
			// button4
			// 
			this.button4.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.button4.Location = new System.Drawing.Point(570, 98);
			this.button4.Name = "button4";
			this.button4.Size = new System.Drawing.Size(89, 24);
			this.button4.TabIndex = 23;
			this.button4.Text = "下へ移動(&B)";
			this.button4.UseVisualStyleBackColor = true;
			this.button4.Click += new System.EventHandler(this.button4_Click);
			// 
			// button3
			// 
			this.button3.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.button3.Location = new System.Drawing.Point(570, 68);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(89, 24);
			this.button3.TabIndex = 22;
			this.button3.Text = "上へ移動(&U)";
			this.button3.UseVisualStyleBackColor = true;
			this.button3.Click += new System.EventHandler(this.button3_Click);
			// 
			// button2
			// 
			this.button2.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.button2.Location = new System.Drawing.Point(570, 38);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(89, 24);
			this.button2.TabIndex = 21;
			this.button2.Text = "削除(&D)";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// button1
			// 
			this.button1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.button1.Location = new System.Drawing.Point(570, 8);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(89, 24);
			this.button1.TabIndex = 20;
			this.button1.Text = "新規(&I)";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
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
			this.rowList1.FooterWidth = 527;
			this.rowList1.GridType = Hand.Fendevio.Lambda.Controls.MeisaiType.Meisai;
			this.rowList1.HeaderHeight = 1;
			this.rowList1.HeaderWidth = 527;
			this.rowList1.Location = new System.Drawing.Point(3, 3);
			this.rowList1.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells"))));
			this.rowList1.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells1"))));
			this.rowList1.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells2"))));
			this.rowList1.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells3"))));
			this.rowList1.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells4"))));
			this.rowList1.MeisaiCells.Add(((Hand.Fendevio.Lambda.Controls.Cell)(resources.GetObject("rowList1.MeisaiCells5"))));
			this.rowList1.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells"))));
			this.rowList1.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells1"))));
			this.rowList1.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells2"))));
			this.rowList1.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells3"))));
			this.rowList1.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells4"))));
			this.rowList1.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells5"))));
			this.rowList1.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells6"))));
			this.rowList1.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells7"))));
			this.rowList1.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells8"))));
			this.rowList1.MeisaiFixedCells.Add(((Hand.Fendevio.Lambda.Controls.FixedCell)(resources.GetObject("rowList1.MeisaiFixedCells9"))));
			this.rowList1.Name = "rowList1";
			this.rowList1.RowCursorWidth = 0;
			this.rowList1.ShowColumnCursor = false;
			this.rowList1.ShowRowCursor = false;
			this.rowList1.Size = new System.Drawing.Size(527, 138);
			this.rowList1.TabIndex = 0;
			this.rowList1.Text = "rowList1";
			// 
			// laTextBox1
			// 
			this.laTextBox1.Cell = null;
			this.laTextBox1.CurrentRecordNum = 0;
			this.laTextBox1.DataItem = null;
			this.laTextBox1.IsInput = false;
			this.laTextBox1.Location = new System.Drawing.Point(229, 102);
			this.laTextBox1.Name = "laTextBox1";
			this.laTextBox1.Size = new System.Drawing.Size(100, 20);
			this.laTextBox1.TabIndex = 27;
			// 
			// button7
			// 
			this.button7.Enabled = false;
			this.button7.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.button7.Location = new System.Drawing.Point(570, 188);
			this.button7.Name = "button7";
			this.button7.Size = new System.Drawing.Size(89, 24);
			this.button7.TabIndex = 28;
			this.button7.Text = "絞込解除(&C)";
			this.button7.UseVisualStyleBackColor = true;
			this.button7.Click += new System.EventHandler(this.button7_Click);
			// 
			// labelRefine
			// 
			appearance1.BackColor = System.Drawing.Color.White;
			appearance1.BorderColor = System.Drawing.Color.Khaki;
			appearance1.FontData.Name = "ＭＳ ゴシック";
			appearance1.FontData.SizeInPoints = 11F;
			appearance1.TextHAlignAsString = "Center";
			appearance1.TextVAlignAsString = "Middle";
			this.labelRefine.Appearance = appearance1;
			this.labelRefine.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Solid;
			this.labelRefine.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
			this.labelRefine.Font = new System.Drawing.Font("ＭＳ ゴシック", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.labelRefine.Location = new System.Drawing.Point(730, 13);
			this.labelRefine.Name = "labelRefine";
			this.labelRefine.Size = new System.Drawing.Size(102, 30);
			this.labelRefine.TabIndex = 1;
			this.labelRefine.Text = "絞込表示中";
			this.labelRefine.UseAppStyling = false;
			this.labelRefine.Visible = false;
			// 
			// Table_KFUDOU
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(856, 394);
			this.Name = "Table_KFUDOU";
			this.Deactivate += new System.EventHandler(this.Table_KFUDOU_Deactivate);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Table_KFUDOU_FormClosed);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.Panel2.PerformLayout();
			this.splitContainer1.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private ToolBarDataSelect9 toolBarDataSelect91;
		/// <summary>
		/// By their captions: button1 is new, button2 delete, button3 move up, button4 move down,
		/// button5 sort, button6 search and button7 clear filter.
		/// </summary>
		private System.Windows.Forms.Button button6;
		private System.Windows.Forms.Button button5;
		private System.Windows.Forms.Button button4;
		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Button button1;
		private Hand.Fendevio.Lambda.Controls.RowList rowList1;
		private Hand.Fendevio.Lambda.Controls.laTextBox laTextBox1;
		private System.Windows.Forms.Button button7;
		/// <summary>
		/// Visible only while a filter is active, as set by EnabledButtonRefine.
		/// </summary>
		private Infragistics.Win.Misc.UltraLabel labelRefine;
	}
}
