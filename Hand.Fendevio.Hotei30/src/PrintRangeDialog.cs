/*
 * Lets the user pick which rows to print, with one of two layouts chosen from the ID passed to the
 * constructor. For "GENHYO_5", "GENHYO_5_C" and "GENHYO_8", a check-box list view and its own OK
 * and Cancel group replace the base list box and button group. For those IDs, the caller fills the
 * rows through StringItemsKubun, Load copies the RangeItems flags onto the check boxes, and OK
 * copies the checks back. The text of buttonChecked serves as the shared select-all or clear-all
 * state. The mouse, key and resize handlers keep check toggling, the selection and the hidden
 * horizontal scroll bar consistent.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;

using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// n帖用紙範囲選択窓
    /// </summary>
    public class PrintRangeDialog : HandPrintRangeDialog
    {
        /// <summary>
        /// Set by MouseDown and read by the next MouseUp, so the selection that existed before a
        /// press on empty space can be restored on release.
        /// </summary>
        private bool _isItemSelected = false;
        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraButton buttonCancel_kubun;
        private Infragistics.Win.Misc.UltraButton buttonOK_kubun;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox8;
        private System.Windows.Forms.ListView listViewPrintArea;
        private System.Windows.Forms.ColumnHeader columnSyain;
        private System.Windows.Forms.ColumnHeader columnKubun;
        private System.Windows.Forms.ColumnHeader columnBiko;
        /// <summary>
        /// Native call used by HideHorizontalScrollBar on the list view's window handle.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32", EntryPoint = "ShowScrollBar")]
        public static extern int ShowScrollBar(IntPtr handle, int wBar, int bShow);
        /// <summary>
        /// Native call used by the wheel handler to ask the list view for a row count.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("User32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        protected System.Windows.Forms.Panel panel1;
        private Infragistics.Win.Misc.UltraButton buttonSelect_Genhyo;

        /// <summary>
        /// -1 means no row has been remembered by Leave.
        /// </summary>
        private int _leaveIdx = -1;

        public PrintRangeDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ID is assigned first, but the visibility switch runs only after InitializeComponent has
        /// created the controls it touches.
        /// </summary>
        public PrintRangeDialog(string id_, bool IsTeisei_)
        {
            this.ID = id_;

            InitializeComponent();

            switch (this.ID)
            {
                case "GENHYO_5":
                case "GENHYO_5_C":
                case "GENHYO_8":
                    {
                        this.listBoxNames.Visible = false; // 使わないので見えなくしておく
                        this.listViewPrintArea.Visible = true;
                        this.ultraGroupBox7.Visible = false;
                        this.ultraGroupBox8.Visible = true;

                        // Enter and Esc are routed to the kubun buttons, whose DialogResult values
                        // close the form as OK or Cancel.
                        this.AcceptButton = this.buttonOK_kubun;
                        this.CancelButton = this.buttonCancel_kubun;

                        // The current-employees button is shown only when IsTeisei_ is false.
                        this.buttonSelect_Genhyo.Visible = (IsTeisei_ == false);

                        // Matches the designer's minimum; the default branch lowers it to 400 wide
                        // for the list-box layout.
                        this.MinimumSize = new Size(620, 470);
                        break;
                    }
                default:
                    {
                        this.listBoxNames.Visible = true;
                        this.listViewPrintArea.Visible = false;
                        this.ultraGroupBox7.Visible = true;
                        this.ultraGroupBox8.Visible = false;

                        this.MinimumSize = new Size(400, 470);
                        break;
                    }
            }
        }

        /// <summary>
        /// Flags are applied only here, so rows given through StringItemsKubun after the form has
        /// loaded start unchecked.
        /// </summary>
        private void PrintRangeDialog_Load(object sender, System.EventArgs e)
        {
            switch (this.ID)
            {
                case "GENHYO_5":
                case "GENHYO_5_C":
                case "GENHYO_8":
                    {
                        bool bChk = false;
                        for (int cnt = 0; cnt < this.listViewPrintArea.Items.Count; cnt++)
                        {
                            // RangeItems must hold at least as many entries as there are rows.
                            // Index i maps to row i.
                            this.listViewPrintArea.Items[cnt].Checked = this.RangeItems[cnt];
                            if (this.RangeItems[cnt])
                                bChk = true;
                        }
                        // With no rows the toggle is disabled, and the buttonSelect_Genhyo handler
                        // returns early for the same reason.
                        this.buttonChecked.Enabled = (this.listViewPrintArea.Items.Count >= 1);
                        // The button text doubles as the toggle state: any checked row offers
                        // "選択解除", otherwise "全選択". buttonChecked_Click and
                        // buttonSelect_Genhyo_Click compare against these same strings.
                        this.buttonChecked.Text = (bChk ? "選択解除" : "全選択");
                        break;
                    }
            }
        }

        private void PrintRangeDialog_Shown(object sender, System.EventArgs e)
        {
            this.HideHorizontalScrollBar();
        }

        /// <summary>
        /// Reading Handle creates the window if it does not exist yet, so the DPI can be read
        /// before the form is shown.
        /// </summary>
        protected override void BeforeLoadFormSetting()
        {
            float currentDpiX = Graphics.FromHwnd(this.Handle).DpiX;

            switch (this.ID)
            {
                case "GENHYO_5":
                case "GENHYO_5_C":
                case "GENHYO_8":
                    {
                        Utility.FormMinimumSizeChange(this, new Size(620, 470));
                        Utility.FormSizeChange(this, new Size(620, 470));

                        // ﾌｫｰﾑ幅の変更に伴い最初のサイズの方でColumnHeaderのためにちらつきが発生する事の対処
                        foreach (ColumnHeader column in this.listViewPrintArea.Columns)
                            column.Width = (int)(column.Width * currentDpiX / 96f);
                        break;
                    }
                default:
                    {
                        Utility.FormMinimumSizeChange(this, new Size(400, 470));
                        Utility.FormSizeChange(this, new Size(400, 470));
                        break;
                    }
            }
        }
        protected override void buttonChecked_Click(object sender, System.EventArgs e)
        {
            switch (this.ID)
            {
                case "GENHYO_5":
                case "GENHYO_5_C":
                case "GENHYO_8":
                    {
                        this.Cursor = Cursors.WaitCursor;

                        try
                        {
                            // Text "全選択" means check every row, then the text flips.
                            var sw_ = (this.buttonChecked.Text == "全選択");

                            for (int cnt = 0; cnt < this.listViewPrintArea.Items.Count; cnt++)
                                this.listViewPrintArea.Items[cnt].Checked = sw_;

                            this.buttonChecked.Text = (sw_ ? "選択解除" : "全選択");
                        }
                        finally
                        {
                            // Restored in finally so an exception in the loop cannot leave the
                            // wait cursor showing.
                            this.Cursor = Cursors.Default;
                        }
                        break;
                    }
                default:
                    // Other IDs use the base list-box behaviour.
                    base.buttonChecked_Click(sender, e);
                    break;
            }
        }

        /// <summary>
        /// Each element must be a string[] of name, tax column and notes, or the loop throws. Row
        /// order must match RangeItems.
        /// </summary>
        public ArrayList StringItemsKubun 
        {
            set
            {
                // Clearing first removes the designer's sample rows and any rows from an earlier
                // assignment.
                this.listViewPrintArea.Items.Clear();

                foreach(string[] ary in value)
                    this.listViewPrintArea.Items.Add(new ListViewItem(ary));
            }
        }

        //----------------------------------------------------
        // listView関連Event & Function関連
        //----------------------------------------------------
        private void listViewPrintArea_Layout(object sender, LayoutEventArgs e)
        {
            this.HideHorizontalScrollBar();
        }

        private void PrintRangeDialog_Resize(object sender, System.EventArgs e)
        {
            this.HideHorizontalScrollBar();
        }

        /// <summary>
        /// Hides the horizontal scroll bar (bar 0, show 0) that the 2000-pixel last column would
        /// bring up. It runs again on Shown, Layout and Resize so the bar stays hidden after each
        /// relayout. A failed call is ignored and the refresh still runs.
        /// </summary>
        private void HideHorizontalScrollBar()
        {
            try
            {
                ShowScrollBar(this.listViewPrintArea.Handle, 0, 0);
            }
            catch
            {
            }

            // Refresh runs even when the native call fails, so the list is repainted after each
            // layout change.
            this.listViewPrintArea.Refresh();
        }

        /// <summary>
        /// Runs before the OK DialogResult closes the form. Cancel leaves RangeItems unchanged.
        /// </summary>
        private void buttonOK_kubun_Click(object sender, System.EventArgs e)
        {
            for (int i = 0; i < this.listViewPrintArea.Items.Count; i++)
            {
                // Row i writes back to RangeItems[i], the same mapping Load used to read it.
                this.RangeItems[i] = this.listViewPrintArea.Items[i].Checked;
            }
        }
        /// <summary>
        /// When every row already fits (the count from message 4136 is at least the item count),
        /// the wheel is marked handled so the list does not scroll. Failures are ignored.
        /// </summary>
        private void listViewPrintArea_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                // 列幅表示中にマウスホイールが操作された場合は強制処理変更
                // 対象行数取得
                int ix = SendMessage(this.listViewPrintArea.Handle, 4136, 0, 0);
                // スクロール表示なしならば、強制処理変更
                if (this.listViewPrintArea.Items.Count <= ix)
                    ((HandledMouseEventArgs)e).Handled = true;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Left and Right are swallowed so the view cannot shift sideways over the wide last column
        /// while its scroll bar is hidden.
        /// </summary>
        private void listViewPrintArea_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Left:
                case Keys.Right:
                    // Up and Down still reach the list view, so the keys can still move through
                    // the rows.
                    e.Handled = true;
                    break;
            }
        }

        /// <summary>
        /// A click on the text toggles the check like a click on the box. A click on the box also
        /// selects and focuses the row.
        /// </summary>
        private void listViewPrintArea_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // HitTest tells whether the press landed on the row text or on its check box, and
                // the branches below act on that.
                ListViewHitTestInfo lvhti = (sender as ListView).HitTest(e.Location);
                if (lvhti.Location == ListViewHitTestLocations.Label)
                {
                    // A click on the check box itself is toggled by the list view, so only a click
                    // on the label is flipped here.
                    lvhti.Item.Checked = (!lvhti.Item.Checked);
                }
                else if (lvhti.Location == ListViewHitTestLocations.StateImage)
                {
                    lvhti.Item.Selected = true;
                    lvhti.Item.Focused = true;
                }
            }
        }

        /// <summary>
        /// Remembers whether a row was selected before a press on empty space below the rows,
        /// because the list view clears the selection on that press.
        /// </summary>
        private void listViewPrintArea_MouseDown(object sender, MouseEventArgs e)
        {
            ListView lv = sender as ListView;

            // Reset on every press so that a selection remembered from an earlier press cannot
            // leak into this one.
            this._isItemSelected = false;
            if (lv.HitTest(e.Location).Location == ListViewHitTestLocations.None)
            {
                if (lv.SelectedItems.Count > 0)
                    this._isItemSelected = true;
            }
        }

        /// <summary>
        /// On release over empty space, the remembered focused row is selected again, and a left
        /// click toggles its check.
        /// </summary>
        private void listViewPrintArea_MouseUp(object sender, MouseEventArgs e)
        {
            ListView lv = sender as ListView;

            if (lv.HitTest(e.Location).Location == ListViewHitTestLocations.None)
            {
                if (this._isItemSelected)
                {
                    // The focused item stays set after the selection is cleared, which is why it
                    // can stand in for the lost selection. A right click only restores the
                    // selection; a left click also flips the check.
                    lv.FocusedItem.Selected = true;
                    if (e.Button == MouseButtons.Left)
                        lv.FocusedItem.Checked = (!lv.FocusedItem.Checked);
                }
            }
        }

        /// <summary>
        /// The list does not show its selection while unfocused, so the selected row is painted in
        /// highlight colours and its index is kept. Enter restores the selection and clears the
        /// painted colours.
        /// </summary>
        private void listViewPrintArea_Leave(object sender, EventArgs e)
        {
            ListView lv = sender as ListView;

            if (lv.SelectedItems.Count > 0)
            {
                // MultiSelect is false, so the first selected item is the only one.
                this._leaveIdx = lv.SelectedItems[0].Index;
                lv.SelectedItems[0].BackColor = SystemColors.Highlight;
                lv.SelectedItems[0].ForeColor = SystemColors.HighlightText;
            }
        }

        private void listViewPrintArea_Enter(object sender, EventArgs e)
        {
            ListView lv = sender as ListView;

            if (this._leaveIdx != -1)
            {
                // _leaveIdx is never set back to -1, so each later Enter reselects this same
                // index.
                lv.Items[this._leaveIdx].Selected = true;
                lv.Items[this._leaveIdx].Focused = true;
                // Color.Empty returns the row to the list view's own colours, undoing the
                // highlight painted in Leave.
                lv.Items[this._leaveIdx].BackColor = Color.Empty;
                lv.Items[this._leaveIdx].ForeColor = Color.Empty;
            }
        }

        private void listViewPrintArea_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Only a left double click on the check box is handled; a double click on the text is
            // handled by the MouseClick toggle.
            if (e.Button == MouseButtons.Left)
            {
                ListViewHitTestInfo lvhti = (sender as ListView).HitTest(e.Location);
                if (lvhti.Location == ListViewHitTestLocations.StateImage)
                {
                    lvhti.Item.Checked = (!lvhti.Item.Checked);
                }
            }
        }

        private void buttonSelect_Genhyo_Click(object sender, EventArgs e)
        {
            // With no rows the button text is left as it is.
            if (this.listViewPrintArea.Items.Count < 1)
            {
                return;
            }

            bool bChk = false;

            foreach (ListViewItem item in this.listViewPrintArea.Items)
            {
                // A row with empty notes counts as a current employee. Every row needs at least
                // three columns.
                if (item.SubItems[2].Text == string.Empty)
                    item.Checked = true;
                else
                    item.Checked = false;

                if (item.Checked)
                    bChk = true;
            }

            // The toggle text is set by the same rule as in Load, so the next buttonChecked click
            // clears the checks if any row was checked.
            this.buttonChecked.Text = (bChk ? "選択解除" : "全選択");
        }

        protected override void Dispose(bool disposing)
        {
            // components holds only what the designer registered; the base class releases its own
            // resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer rows are sample data; StringItemsKubun clears them before adding real rows.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] {
            "社員１２３４５６",
            "甲欄",
            "退職"}, -1);
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem(new string[] {
            "社員ＡＢＣＤＥＦ",
            "甲欄(年調なし)",
            "配偶者登録あり"}, -1);
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem(new string[] {
            "社員",
            "乙欄",
            "退職"}, -1);
            this.buttonCancel_kubun = new Infragistics.Win.Misc.UltraButton();
            this.buttonOK_kubun = new Infragistics.Win.Misc.UltraButton();
            this.ultraGroupBox8 = new Infragistics.Win.Misc.UltraGroupBox();
            this.buttonSelect_Genhyo = new Infragistics.Win.Misc.UltraButton();
            this.listViewPrintArea = new System.Windows.Forms.ListView();
            this.columnSyain = new System.Windows.Forms.ColumnHeader();
            this.columnKubun = new System.Windows.Forms.ColumnHeader();
            this.columnBiko = new System.Windows.Forms.ColumnHeader();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox7)).BeginInit();
            this.ultraGroupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox8)).BeginInit();
            this.ultraGroupBox8.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(371, 10);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(486, 10);
            // 
            // panel2
            // 
            this.panel2.Location = new System.Drawing.Point(0, 78);
            this.panel2.Size = new System.Drawing.Size(604, 40);
            this.panel2.Visible = false;
            // 
            // buttonChecked
            // 
            this.buttonChecked.Location = new System.Drawing.Point(495, 5);
            this.buttonChecked.Text = "全選択";
            // 
            // labelLetter
            // 
            this.labelLetter.Size = new System.Drawing.Size(491, 30);
            // 
            // labelTitle
            // 
            this.labelTitle.Size = new System.Drawing.Size(604, 38);
            // 
            // ultraGroupBox7
            // 
            this.ultraGroupBox7.Location = new System.Drawing.Point(0, 331);
            this.ultraGroupBox7.Size = new System.Drawing.Size(604, 50);
            // 
            // listBoxNames
            // 
            this.listBoxNames.Location = new System.Drawing.Point(0, 118);
            this.listBoxNames.Size = new System.Drawing.Size(604, 208);
            // 
            // buttonCancel_kubun
            // 
            this.buttonCancel_kubun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel_kubun.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel_kubun.Location = new System.Drawing.Point(487, 11);
            this.buttonCancel_kubun.Margin = new System.Windows.Forms.Padding(0);
            this.buttonCancel_kubun.Name = "buttonCancel_kubun";
            this.buttonCancel_kubun.Size = new System.Drawing.Size(105, 30);
            this.buttonCancel_kubun.TabIndex = 1;
            this.buttonCancel_kubun.Text = "キャンセル";
            // 
            // buttonOK_kubun
            // 
            this.buttonOK_kubun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK_kubun.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK_kubun.Location = new System.Drawing.Point(372, 11);
            this.buttonOK_kubun.Margin = new System.Windows.Forms.Padding(0);
            this.buttonOK_kubun.Name = "buttonOK_kubun";
            this.buttonOK_kubun.Size = new System.Drawing.Size(105, 30);
            this.buttonOK_kubun.TabIndex = 0;
            this.buttonOK_kubun.Text = "&OK";
            this.buttonOK_kubun.Click += new System.EventHandler(this.buttonOK_kubun_Click);
            // 
            // ultraGroupBox8
            // 
            this.ultraGroupBox8.Controls.Add(this.buttonSelect_Genhyo);
            this.ultraGroupBox8.Controls.Add(this.buttonOK_kubun);
            this.ultraGroupBox8.Controls.Add(this.buttonCancel_kubun);
            this.ultraGroupBox8.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraGroupBox8.Location = new System.Drawing.Point(0, 381);
            this.ultraGroupBox8.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.ultraGroupBox8.Name = "ultraGroupBox8";
            this.ultraGroupBox8.Size = new System.Drawing.Size(604, 50);
            this.ultraGroupBox8.TabIndex = 0;
            this.ultraGroupBox8.UseAppStyling = false;
            // 
            // buttonSelect_Genhyo
            // 
            this.buttonSelect_Genhyo.Location = new System.Drawing.Point(13, 11);
            this.buttonSelect_Genhyo.Margin = new System.Windows.Forms.Padding(0);
            this.buttonSelect_Genhyo.Name = "buttonSelect_Genhyo";
            this.buttonSelect_Genhyo.Size = new System.Drawing.Size(111, 30);
            this.buttonSelect_Genhyo.TabIndex = 3;
            this.buttonSelect_Genhyo.Text = "在籍者のみ選択";
            this.buttonSelect_Genhyo.Click += new System.EventHandler(this.buttonSelect_Genhyo_Click);
            // 
            // listViewPrintArea
            // 
            this.listViewPrintArea.CheckBoxes = true;
            this.listViewPrintArea.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnSyain,
            this.columnKubun,
            this.columnBiko});
            this.listViewPrintArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewPrintArea.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F);
            this.listViewPrintArea.FullRowSelect = true;
            this.listViewPrintArea.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            listViewItem1.StateImageIndex = 0;
            listViewItem2.StateImageIndex = 0;
            listViewItem3.StateImageIndex = 0;
            this.listViewPrintArea.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3});
            this.listViewPrintArea.Location = new System.Drawing.Point(0, 118);
            this.listViewPrintArea.MultiSelect = false;
            this.listViewPrintArea.Name = "listViewPrintArea";
            this.listViewPrintArea.Size = new System.Drawing.Size(604, 213);
            this.listViewPrintArea.TabIndex = 5;
            this.listViewPrintArea.UseCompatibleStateImageBehavior = false;
            this.listViewPrintArea.View = System.Windows.Forms.View.Details;
            this.listViewPrintArea.Enter += new System.EventHandler(this.listViewPrintArea_Enter);
            this.listViewPrintArea.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listViewPrintArea_KeyDown);
            this.listViewPrintArea.Layout += new System.Windows.Forms.LayoutEventHandler(this.listViewPrintArea_Layout);
            this.listViewPrintArea.Leave += new System.EventHandler(this.listViewPrintArea_Leave);
            this.listViewPrintArea.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listViewPrintArea_MouseClick);
            this.listViewPrintArea.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listViewPrintArea_MouseDoubleClick);
            this.listViewPrintArea.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listViewPrintArea_MouseDown);
            this.listViewPrintArea.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listViewPrintArea_MouseUp);
            this.listViewPrintArea.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.listViewPrintArea_MouseWheel);
            // 
            // columnSyain
            // 
            this.columnSyain.Width = 176;
            // 
            // columnKubun
            // 
            this.columnKubun.Width = 148;
            // 
            // columnBiko
            // 
            this.columnBiko.Width = 2000;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.panel1.Controls.Add(this.labelLetter);
            this.panel1.Controls.Add(this.buttonChecked);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 38);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panel1.Size = new System.Drawing.Size(604, 40);
            this.panel1.TabIndex = 2;
            // 
            // PrintRangeDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(604, 431);
            this.Controls.Add(this.listViewPrintArea);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.ultraGroupBox8);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.MinimumSize = new System.Drawing.Size(620, 470);
            this.Name = "PrintRangeDialog";
            this.Load += new System.EventHandler(this.PrintRangeDialog_Load);
            this.Shown += new System.EventHandler(this.PrintRangeDialog_Shown);
            this.Resize += new System.EventHandler(this.PrintRangeDialog_Resize);
            this.Controls.SetChildIndex(this.ultraGroupBox8, 0);
            this.Controls.SetChildIndex(this.labelTitle, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.ultraGroupBox7, 0);
            this.Controls.SetChildIndex(this.panel2, 0);
            this.Controls.SetChildIndex(this.listBoxNames, 0);
            this.Controls.SetChildIndex(this.listViewPrintArea, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox7)).EndInit();
            this.ultraGroupBox7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox8)).EndInit();
            this.ultraGroupBox8.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
