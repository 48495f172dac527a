/*
 * Shows a list of records in dataGridView1, in the left panel of splitContainer1, beside a detail
 * area, with both fed from the DataTable named TableName in D.T. On load, RebuildingGrid creates
 * three text columns from Column1 to Column3 and finds their DataTable positions. GridRedraw(true)
 * then makes the grid's row count match the table, fills the rows through SetGrid, and selects the
 * row whose first cell equals Index. Moving to a grid cell raises CellEnter, which runs
 * SelectReDraw: it stores the row's key in Index and calls SubSelectReDraw to repaint the detail
 * side. IsListMake and IsCellEnter, read through CanCellEnter, block that path while the grid is
 * rebuilt, and the toolbar handlers all finish through these same selection methods.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Controls;
using Infragistics.Win.UltraWinToolbars;

namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// 給与システム用SDI／MDI 共通画面フォーム
    /// 通常処理は単票、実行時にリスト化したいZZ321BAなんかに使用します
    /// </summary>
    public class FormMDIBaseHotei : FormMDIBase
    {
        /// <summary>SplitterDistance値設定時にData使用しないのでTrueにする変数</summary>
        protected bool IsListMake = false;

        /// <summary>領域区分</summary>
        private MDIType _type;

        /// <summary>領域切替時機能ボタン作るか作らないであるじ</summary>
        private bool _isCellEnter = false;

        /// <summary>必要なデザイナ変数</summary>
        private System.ComponentModel.IContainer components;

        /// <summary>領域区分</summary>
        public MDIType Type { get { return _type; } set { _type = value; } }

        /// <summary>グリッドセル入室有無</summary>
        public bool IsCellEnter { get { return _isCellEnter; } set { _isCellEnter = value; } }

        /// <summary>Splitter枠位置</summary>
        private int _splitterDistance = 190;

        /// <summary>
        /// Splitter枠位置
        /// </summary>
        public int SplitterDistance
        {
            // Returns the stored value, which is the result of AdjustDPI when the screen is not at
            // 96 dpi, not necessarily the number that was assigned.
            get { return _splitterDistance; }
            set
            {
                // Any failure is swallowed. If it happens on the container assignment,
                // _splitterDistance has already been updated while the splitter has not moved.
                try
                {
                    // Reading Handle creates the window handle if it does not exist yet, so this
                    // setter also works when called before the form is shown.
                    Graphics g = Graphics.FromHwnd(this.Handle);
                    // At 96 dpi the value is used as is. A value of 1 is never scaled, so a
                    // one-pixel splitter stays one pixel at any dpi.
                    if (g.DpiX != 96f && value != 1) value = Utility.AdjustDPI(this.Handle, value);
                    _splitterDistance = value;
                    // IsSelectDataVisible later hands _splitterDistance straight to the container,
                    // so a stored value does not pass through AdjustDPI a second time.
                    this.splitContainer1.SplitterDistance = value;
                }
                catch
                {
                }
            }
        }

        /// <summary>データ一覧選択可否</summary>
        private bool isSelectDataVisible = true;

        /// <summary>
        /// データ一覧選択可否プロパティ
        /// </summary>
        public bool IsSelectDataVisible
        {
            get
            {
                return isSelectDataVisible;
            }
            set
            {
                // The flag is stored before the layout changes, so the getter already reports the
                // new state while the grid is being resized.
                isSelectDataVisible = value;

                if (isSelectDataVisible)
                {
                    // Fill docking is restored first, so the grid takes its size from the panel
                    // again instead of the 1x1 size set by the hidden branch.
                    this.dataGridView1.Dock = DockStyle.Fill;
                    this.splitContainer1.IsSplitterFixed = false;
                    // The container gets the stored, already scaled distance rather than the
                    // designer value.
                    this.splitContainer1.SplitterDistance = this.SplitterDistance;
                    // Mono's grid keeps the scroll offset it took at 1x1 and draws the rows out of
                    // sight: passing by the first row scrolls back, then the shown record is current
                    // again. IsListMake keeps CellEnter from redrawing the detail side meanwhile.
                    DataGridViewCell cell = this.dataGridView1.CurrentCell;
                    // CurrentCell is null when the grid has no rows, and in that case the scroll
                    // reset is skipped.
                    if (cell != null)
                    {
                        // The caller's IsListMake value is saved and restored, so a call made
                        // during GridRedraw, where the flag is already true, leaves it true.
                        bool isListMake = IsListMake;
                        IsListMake = true;
                        // Row 0 is used in the same column. If the current cell is already on row
                        // 0, both assignments target the same cell.
                        this.dataGridView1.CurrentCell = this.dataGridView1[cell.ColumnIndex, 0];
                        this.dataGridView1.CurrentCell = cell;
                        IsListMake = isListMake;
                    }
                }
                else
                {
                    // The splitter moves to one pixel and is fixed so it cannot be dragged open.
                    // Panel1MinSize is 0 in InitializeComponent, which allows a distance this
                    // small.
                    this.splitContainer1.SplitterDistance = 1;
                    this.splitContainer1.IsSplitterFixed = true;
                    // Docking has to be cleared before Size is set, because a control docked with
                    // Fill gets its size from its parent's layout.
                    this.dataGridView1.Dock = DockStyle.None;
                    // The grid stays in the control tree at 1x1 rather than being removed, so
                    // CurrentCell, selection and CellEnter still drive record changes.
                    this.dataGridView1.Size = new Size(1, 1);
                }
            }
        }

        /// <summary>主キーカラム値</summary>
        private string index = "1";

        /// <summary>
        /// 主キーカラム値プロパティ
        /// </summary>
        public string Index
        {
            get
            {
                // Index holds the key of the shown record as text. SelectDataGridView compares it
                // with the text of each grid row's first cell.
                return this.index;
            }
            set
            {
                this.index = value;
            }
        }

        /// <summary>対象テーブル名称</summary>
        private string tableName = string.Empty;

        /// <summary>
        /// 対象テーブル名称プロパティ
        /// </summary>
        public string TableName
        {
            get
            {
                return this.tableName;
            }
            set
            {
                // The name is looked up with IndexOf in several methods. While it is still empty
                // the lookup gives -1, and indexing Tables with -1 throws.
                this.tableName = value;
            }
        }

        /// <summary>ソートカラム</summary>
        private string sortColumn = string.Empty;

        /// <summary>
        /// ソートカラムプロパティ
        /// </summary>
        public string SortColumn
        {
            get
            {
                return this.sortColumn;
            }
            set
            {
                // The same sort string goes to every DataTable.Select call in this class, so grid
                // row i and element i of the selected array refer to the same record.
                this.sortColumn = value;
            }
        }

        /// <summary>第１カラム</summary>
        private GridColumn column1 = new GridColumn(true, 40, "VIEWIDX", "VIEWIDX", DataGridViewContentAlignment.MiddleRight);

        /// <summary>
        /// 第１カラムプロパティ
        /// </summary>
        public GridColumn Column1
        {
            get
            {
                return this.column1;
            }
            set
            {
                // Column1 fills grid cell 0, which is the key that Index is compared with and that
                // the navigation handlers parse as an integer.
                this.column1 = value;
            }
        }

        /// <summary>第２カラム</summary>
        private GridColumn column2 = new GridColumn(true, 60, "NO", "", DataGridViewContentAlignment.MiddleRight);

        /// <summary>
        /// 第２カラムプロパティ
        /// </summary>
        public GridColumn Column2
        {
            get
            {
                return this.column2;
            }
            set
            {
                // In Monthly and HalfYear mode this column shows the period title built by
                // SetGrid, not a value from the table.
                this.column2 = value;
            }
        }

        /// <summary>第３カラム</summary>
        private GridColumn column3 = new GridColumn(true, 120, "MEI", "", DataGridViewContentAlignment.MiddleLeft);

        /// <summary>
        /// 第３カラムプロパティ
        /// </summary>
        public GridColumn Column3
        {
            get
            {
                return this.column3;
            }
            set
            {
                // Column3 is hidden in Monthly and HalfYear mode, and SetGrid then writes an empty
                // string into it.
                this.column3 = value;
            }
        }

        /// <summary>提出区分設定用</summary>
        private TeisyutuKubunSettei teisyutuSettei = new TeisyutuKubunSettei();

        /// <summary>
        /// 提出区分設定用プロパティ
        /// </summary>
        public TeisyutuKubunSettei TeisyutuSettei
        {
            get
            {
                return this.teisyutuSettei;
            }
            set
            {
                // This object is handed to FormPresentationDivisionSettei in
                // ToolBarExecuteTeisyutuKubun.
                this.teisyutuSettei = value;
            }
        }

        /// <summary>
        /// コンストラクター
        /// </summary>
        public FormMDIBaseHotei()
        {
            // InitializeComponent wires the Load and CellEnter handlers, so both are active from
            // construction.
            InitializeComponent();
        }

        /// <summary>
        /// FormLoadイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormMDIBaseHotei_Load(object sender, System.EventArgs e)
        {
            // Listの初期化とデータの取得を同時に行うように変更
            RebuildingGrid();
            // Both steps read TableName, so InitializeHoteiGrid has to run before the form loads.
            // GridRedraw raises IsListMake, so the initial selection does not trigger the
            // CellEnter redraw.
            GridRedraw(true);
        }

        /// <summary>
        /// 凡庸給与（社員名等）用グリッド初期化処理
        /// </summary>
        /// <param name="tableName_">対象テーブル名称</param>
        /// <param name="sortColumn_">ソートカラム</param>
        /// <param name="isAdd_">true：新規行追加可／false：新規行追加不可</param>
        /// <param name="type_">領域区分</param>
        protected virtual void InitializeHoteiGrid(string tableName_, string sortColumn_, bool isAdd_, MDIType type_)
        {
            this.TableName = tableName_;
            this.SortColumn = sortColumn_;

            this.Type = type_;

            // IndexOf returns -1 when no table has this name.
            int no = this.D.T.Tables.IndexOf(this.TableName);

            if (isAdd_)
            {
                // When new rows are allowed and the table is empty, one initial row is requested,
                // so the form always has a record to show.
                if (this.D.T.Tables[no].Rows.Count == 0)
                {
                    // DataBase取得行は一行も無いので初期化しておく
                    D.CreateInitDBRows(no, 1);
                    SetDefaultValue();
                    // The first row's Column1 value becomes Index, so that row is selected at
                    // load.
                    Index = D.T.Tables[no].Rows[0][Column1.ColumnIndex].ToString();
                }
                else
                {
                    // Idxの設定
                    DataRow[] drs = D.T.Tables[no].Select("", SortColumn);
                    Index = drs[0][Column1.ColumnIndex].ToString();
                }
            }

            // In Monthly and HalfYear mode only the title column is shown. Its width is 80 for
            // Monthly and 100 for HalfYear, which fits longer titles such as "１月～６月分".
            if (type_ != MDIType.Normal)
            {
                Column1.IsVisible = false;
                Column2.IsVisible = true;
                Column3.IsVisible = false;
                if (type_ == MDIType.Monthly)
                {
                    Column2.Width = 80;
                }
                else
                {
                    Column2.Width = 100;
                }
            }

            // The value goes through the property, so it is scaled for dpi and stored for
            // IsSelectDataVisible to reuse.
            this.SplitterDistance = 190;
        }

        /// <summary>
        /// Called at the start of RebuildingGrid, so an override can change Column1 to Column3
        /// before the grid columns are built from them.
        /// </summary>
        protected virtual void SettingColumn()
        {
        }

        /// <summary>
        /// DataRepeater再構築
        /// </summary>
        private void RebuildingGrid()
        {
            SettingColumn();
            try
            {
                dataGridView1.SuspendLayout();

                // Only the rows are cleared here. The columns added below come on top of any
                // columns already in the grid.
                dataGridView1.Rows.Clear();

                // Each grid column is named after its GridColumn. SelectReDraw later reads the key
                // cell by column1.Name.
                DataGridViewColumn view1 = new DataGridViewTextBoxColumn();
                view1.Width = Column1.Width;
                view1.HeaderText = Column1.Name;
                view1.Name = Column1.Name;
                view1.Visible = Column1.IsVisible;
                view1.DefaultCellStyle.Alignment = Column1.Alignment;

                DataGridViewColumn view2 = new DataGridViewTextBoxColumn();
                view2.Width = Column2.Width;
                view2.HeaderText = Column2.Name;
                view2.Name = Column2.Name;
                view2.Visible = Column2.IsVisible;
                view2.DefaultCellStyle.Alignment = Column2.Alignment;

                DataGridViewColumn view3 = new DataGridViewTextBoxColumn();
                view3.Width = Column3.Width;
                view3.HeaderText = Column3.Name;
                view3.Name = Column3.Name;
                view3.Visible = Column3.IsVisible;
                view3.DefaultCellStyle.Alignment = Column3.Alignment;

                // DataRepeater表示不具合対応
                Graphics g = Graphics.FromHwnd(this.Handle);
                // At 96 dpi the designer widths and row height are used unchanged. Otherwise each
                // width and the row height pass through AdjustDPI.
                if (g.DpiX != 96f)
                {
                    view1.Width = Utility.AdjustDPI(this.Handle, view1.Width);
                    view2.Width = Utility.AdjustDPI(this.Handle, view2.Width);
                    view3.Width = Utility.AdjustDPI(this.Handle, view3.Width);
                    this.dataGridView1.RowTemplate.Height = Utility.AdjustDPI(this.Handle, this.dataGridView1.RowTemplate.Height);
                }

                // The order in AddRange fixes cell 0 as Column1. SetGrid, SelectDataGridView and
                // the navigation handlers all rely on that position.
                dataGridView1.Columns.AddRange(new DataGridViewColumn[] { view1, view2, view3 });

                // Positions are resolved by column name in the DataTable.
                // DataColumnCollection.IndexOf gives -1 for a missing name, for example if the
                // table has no "NO" column.
                int no = this.D.T.Tables.IndexOf(this.TableName);

                // カラム順番再確認
                Column1.ColumnIndex = this.D.T.Tables[no].Columns.IndexOf(Column1.ColumnName);
                Column2.ColumnIndex = this.D.T.Tables[no].Columns.IndexOf(Column2.ColumnName);
                Column3.ColumnIndex = this.D.T.Tables[no].Columns.IndexOf(Column3.ColumnName);
            }
            catch
            {
            }
            finally
            {
                // Layout resumes even when a failure above was swallowed.
                dataGridView1.ResumeLayout();
            }
        }

        /// <summary>
        /// 入力状態変更時の処理
        /// </summary>
        protected override RowEditState ChangeRowEditStateEx()
        {
            // Returns a new default state every time, with nothing set from the form.
            RowEditState res = new RowEditState();

            return res;
        }

        /// <summary>配列予定</summary>
        /// <param name="index_">最終行数</param>
        /// <param name="tableId_">対象テーブルＩＤ</param>
        /// <param name="fieldNo_">対象フィールドＮＯ</param>
        public override void RowAdd(int index_, string tableId_, string fieldNo_)
        {
        }

        /// <summary>
        /// グリッドの項目を再設定
        /// </summary>
        protected virtual void SetGrid()
        {
            // データを検索できるか確認
            int no = this.D.T.Tables.IndexOf(this.TableName);

            // All rows are selected, sorted by SortColumn. Position i in this array is written
            // into grid row i.
            DataRow[] dr = this.D.T.Tables[no].Select("", this.SortColumn);

            // Suspending layout while every row is written avoids a repaint for each row.
            dataGridView1.SuspendLayout();
            try
            {
                // 単票
                if (this.Type == MDIType.Normal)
                {
                    // A column with an empty ColumnName gets "" without reading the row, so its
                    // ColumnIndex is never used.
                    bool isNull1 = Utility.IsNullOrEmpty(Column1.ColumnName);
                    bool isNull2 = Utility.IsNullOrEmpty(Column2.ColumnName);
                    bool isNull3 = Utility.IsNullOrEmpty(Column3.ColumnName);

                    // Values are written into rows that already exist. GridRedraw(true) makes sure
                    // there are enough of them. Right after a delete the grid has one row more
                    // than the data, and that last row keeps its old values.
                    for (int i = 0; i < dr.Length; i++)
                    {
                        dataGridView1.Rows[i].SetValues(
                            isNull1 ? "" : dr[i][Column1.ColumnIndex].ToString(),
                            isNull2 ? "" : dr[i][Column2.ColumnIndex].ToString(),
                            isNull3 ? "" : dr[i][Column3.ColumnIndex].ToString());
                    }
                }
                else
                {
                    // In period mode the title depends only on the row's position. For example,
                    // Monthly row 0 becomes "１ 月 分" and HalfYear row 1 becomes "７月～12月分". From row
                    // 2 on, titles are month names whatever the Type is, and rows 12 and up are
                    // blank.
                    string title = string.Empty;
                    for (int i = 0; i < dr.Length; i++)
                    {
                        // The position is turned into text so it can be matched against the string
                        // cases below.
                        string fileno = i.ToString();
                        switch (fileno)
                        {
                            case "0":
                                if (this.Type == MDIType.Monthly)
                                {
                                    title = "１ 月 分";
                                }
                                else
                                {
                                    title = "１月～６月分";
                                }
                                break;

                            case "1":
                                if (this.Type == MDIType.Monthly)
                                {
                                    title = "２ 月 分";
                                }
                                else
                                {
                                    title = "７月～12月分";
                                }
                                break;

                            case "2":
                                title = "３ 月 分";
                                break;

                            case "3":
                                title = "４ 月 分";
                                break;

                            case "4":
                                title = "５ 月 分";
                                break;

                            case "5":
                                title = "６ 月 分";
                                break;

                            case "6":
                                title = "７ 月 分";
                                break;

                            case "7":
                                title = "８ 月 分";
                                break;

                            case "8":
                                title = "９ 月 分";
                                break;

                            case "9":
                                title = "10 月 分";
                                break;

                            case "10":
                                title = "11 月 分";
                                break;

                            case "11":
                                title = "12 月 分";
                                break;

                            default:
                                title = "";
                                break;
                        }

                        // The key still goes into cell 0 even though Column1 is hidden in this
                        // mode, so selection by Index keeps working.
                        dataGridView1.Rows[i].SetValues(
                            dr[i][Column1.ColumnIndex].ToString(),    // index
                            title,                                      // 何月か
                            "");                                                // その他
                    }
                }
            }
            catch
            {
            }
            finally
            {
                // Layout resumes even after a swallowed failure.
                dataGridView1.ResumeLayout();
            }
        }

        /// <summary>
        /// DataGridView選択位置変更処理
        /// </summary>
        protected void SelectDataGridView()
        {
            // Does nothing when the grid is empty.
            if (dataGridView1.Rows.Count > 0)
            {
                int no = 0;
                for (int i = 0; i < dataGridView1.RowCount; i++)
                {
                    if (dataGridView1.Rows[i].Cells[0].Value.ToString() == Index)
                    {
                        // The search stops at the first row whose key text equals Index.
                        no = i;
                        break;
                    }
                }
                // If Index is not found, the search also ends at 0, so the first row is chosen and
                // Index is reset to its key. For example, Index "7" with no such row makes the
                // first row current.
                if (no == 0)
                {
                    Index = dataGridView1.Rows[0].Cells[0].Value.ToString();
                }
                // Starts from the current column, then switches to the first visible column,
                // because WinForms refuses to make a hidden cell current. In period mode Column1
                // is hidden, so the result is column 1.
                int num = this.dataGridView1.CurrentCell.ColumnIndex;
                for (int i = 0; i < dataGridView1.Columns.Count; i++)
                {
                    if (dataGridView1.Columns[i].Visible)
                    {
                        num = i;
                        break;
                    }
                }
                // Setting CurrentCell raises CellEnter. Outside GridRedraw, that is what redraws
                // the detail side for the newly selected record.
                // The row is selected first: Mono's grid, hidden at 1x1 with the list off, throws
                // while scrolling to the cell and would leave the old row selected.
                dataGridView1.Rows[no].Selected = true;
                // Outside a rebuild this raises CellEnter, which through SelectReDraw repaints the
                // detail side.
                dataGridView1.CurrentCell = dataGridView1[num, no];
            }
        }

        /// <summary>
        /// グリッド再描画処理
        /// </summary>
        /// <param name="IsRebuilding">再構築実施</param>
        protected virtual void GridRedraw(bool IsRebuilding)
        {
            // true rebuilds the row set and the selection, while false only rewrites values when
            // the counts already match.
            if (IsRebuilding)
            {
                try
                {
                    // Raised before rows are added or removed, so any CellEnter raised meanwhile
                    // returns early.
                    IsListMake = true;
                    dataGridView1.SuspendLayout();

                    // 総行数取得
                    int rowNum = dataGridView1.Rows.Count;

                    // データ行数取得
                    int dataLen = this.D.T.Tables[this.TableName].Rows.Count;

                    // Example: 5 data rows and 7 grid rows remove two rows, while 8 data rows and
                    // 5 grid rows add three.
                    if (dataLen < rowNum)
                    {
                        for (int i = dataLen; i < rowNum; i++)
                        {
                            // Rows are removed from the top, which is harmless because SetGrid
                            // rewrites every remaining row.
                            dataGridView1.Rows.RemoveAt(0);
                        }
                    }
                    else if (dataLen > rowNum)
                    {
                        dataGridView1.Rows.Add(dataLen - rowNum);
                    }

                    SetGrid();
                    // The selection follows Index after the values are written.
                    SelectDataGridView();
                    IsListMake = false;
                }
                catch
                {
                }
                finally
                {
                    // Cleared again here so that a failure swallowed above cannot leave CellEnter
                    // blocked.
                    IsListMake = false;
                    dataGridView1.ResumeLayout();
                }
            }
            else
            {
                // When the row count has not changed, only the values are rewritten and the
                // selection stays where it is. Otherwise the call falls back to a full rebuild.
                int no = this.D.T.Tables[this.TableName].Rows.Count;
                if (no == dataGridView1.Rows.Count)
                {
                    SetGrid();
                }
                else
                {
                    GridRedraw(true);
                }
            }
        }

        /// <summary>
        /// グリッド選択位置変更処理
        /// </summary>
        private void SelectReDraw()
        {
            // Ignored during a rebuild, so GridRedraw's own selection step does not repaint the
            // detail side.
            if (IsListMake) return;

            int idx = 0;
            try
            {
                // If there is no current row, the resulting exception is caught and row 0 is used.
                idx = dataGridView1.CurrentRow.Index;
            }
            catch (System.Exception err)
            {
                // The text is not kept, so the failure is absorbed.
                err.ToString();
            }
            // The key is read by column name from the chosen row and becomes the shown record.
            Index = dataGridView1.Rows[idx].Cells[column1.Name].Value.ToString();
            SubSelectReDraw();
        }

        /// <summary>
        /// グリッド選択位置変更処理
        /// </summary>
        public void SelectedReDraw()
        {
            if (IsListMake) return;

            int idx = 0;
            try
            {
                // Same steps as SelectReDraw, but the row comes from
                // HoteiUtility.GetSelectedIndex, with row 0 used if that fails.
                idx = HoteiUtility.GetSelectedIndex(this.dataGridView1);
            }
            catch (System.Exception err)
            {
                err.ToString();
            }
            Index = dataGridView1.Rows[idx].Cells[column1.Name].Value.ToString();
            SubSelectReDraw();
        }

        /// <summary>
        /// laRadioGroup用再描画処理
        /// </summary>
        /// <param name="radioGroup_">laRadioGroup</param>
        private void RadioGroupRedraw(laRadioGroup radioGroup_)
        {
            // A radio group with no bound cell is skipped.
            if (radioGroup_.Cell == null) return;

            // The stored value is parsed as the position of the button to check, so "2" checks the
            // third button. A parse failure passes up to SubSelectReDraw, which throws it again.
            int idx = int.Parse((radioGroup_.Parent as Rows).GetData(radioGroup_.Cell.FieldName, radioGroup_.CurrentRecordNum));
            // If the position is outside the button list, nothing is changed.
            for (int i = 0; i < radioGroup_.RadioButton.Count; i++)
            {
                if (i == idx)
                {
                    ((RadioButton)radioGroup_.RadioButton[i]).Checked = true;
                    return;
                }
            }
        }

        /// <summary>
        /// デフォルト用再描画処理
        /// </summary>
        /// <param name="control_">再描画すべき画面</param>
        private void RowRedraw(Control control_)
        {
            // A control with no children ends this branch of the depth-first walk.
            if (control_.Controls.Count == 0)
            {
                return;
            }
            else
            {
                foreach (Control ctrl in control_.Controls)
                {
                    if (ctrl is laRadioGroup)
                    {
                        RadioGroupRedraw(ctrl as laRadioGroup);
                    }
                    // Every child is walked, including the radio group itself, so groups nested at
                    // any depth are reached.
                    RowRedraw(ctrl);
                }
            }
        }

        /// <summary>
        /// グリッド選択位置変更処理本処理
        /// </summary>
        private void SubSelectReDraw()
        {
            // The order is fixed: SelectDataReDraw loads the record, Refresh paints it, RowRedraw
            // sets the radio buttons again, and the active editor refreshes last.
            this.SuspendLayout();
            try
            {
                // 再描画
                SelectDataReDraw();

                // 強制的にRefresh
                this.Refresh();

                // 暫定対処としてＤＫとしている（RadioButtonのみ有効になっているようです）
                RowRedraw(this);

                // ショートカット対象機能状態入力不可うまく行かないので個別にしました。
                if (Row.Editor != null && Row.Editor is IInputCompo)
                {
                    // A failing editor refresh is swallowed, so the redraw still completes and
                    // layout resumes.
                    try
                    {
                        (Row.Editor as IInputCompo).RefreshCell();
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
                // The original exception passes on to the caller after the finally block resumes
                // layout.
                throw;
            }
            finally
            {
                this.ResumeLayout();
            }
        }

        /// <summary>
        /// グリッド選択位置変更処理
        /// </summary>
        /// <param name="index_">主キー</param>
        public void SelectReDraw(int index_)
        {
            try
            {
                // Index is set first, and SelectDataGridView then moves the grid to that key. Any
                // failure is swallowed.
                Index = index_.ToString();
                SelectDataGridView();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 再描画処理
        /// </summary>
        public virtual void SelectDataReDraw()
        {
        }

        /// <summary>
        /// データグリッドビューセル入力時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Blocked during a rebuild and whenever IsCellEnter has been set.
            if (!CanCellEnter) return;

            try
            {
                //territory 退避入力欄
                if (Row.Editor != null) (Row.Editor as IInputCompo).LeaveCell();

                // グリッド再描画
                SelectReDraw();

                // After the record changes, focus moves to the active field number. Failures here
                // are swallowed along with everything else in the handler.
                MoveFieldNo(GetActiveFldNo());

            }
            catch
            {
            }
        }

        /// <summary>
        /// CellEnter時処理可否
        /// </summary>
        protected bool CanCellEnter
        {
            get
            {
                // True only when neither IsListMake nor IsCellEnter is set.
                bool isCellEnter = false;
                if (!IsListMake && !IsCellEnter)
                {
                    isCellEnter = true;
                }

                return isCellEnter;
            }
        }

        /// <summary>
        /// 画面カラー変更処理
        /// </summary>
        /// <param name="color_">変更したい色</param>
        protected override void ColorChange(System.Drawing.Color color_)
        {
            try
            {
                // The base colour runs first. Both grid styles are set because
                // RowsDefaultCellStyle takes precedence over DefaultCellStyle for row cells, and
                // the designer sets both.
                base.ColorChange(color_);

                // データグリッドビューセル色変更
                this.dataGridView1.DefaultCellStyle.BackColor = color_;
                this.dataGridView1.RowsDefaultCellStyle.BackColor = color_;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 削除イベント
        /// </summary>
        public void ButtonDelete()
        {
            // In read-only mode nothing happens and no message is shown.
            if (D.IsReadOnly) return;

            try
            {   //territory 退避入力欄
                if (Row.Editor != null) (Row.Editor as IInputCompo).LeaveCell();
                // The grid row number is used as the index into the sorted rows, which match the
                // grid row for row.
                int idx = dataGridView1.CurrentCell.RowIndex;

                DataRow[] dr = this.D.T.Tables[this.TableName].Select("", this.SortColumn);

                // The message depends on the form Name. For KSITYO_KIHON, HOTEI056 is used only
                // when a KSYAIN1 row has a C19 equal to this record's C11. Doubling single quotes
                // keeps the filter literal valid, so ab'c becomes 'ab''c'.
                string msg = "HOTEI001";
                if (this.Name == "KSYAIN_KIHON")
                {
                    msg = "HOTEI010";
                }
                if (this.Name == "KJUKYU_KIHON")
                {
                    msg = "HOTEI011";
                }
                //シフトパターン使用中の警告
                if (this.Name == "KSITYO_KIHON" && this.D.T.Tables["KSYAIN1"].Select("C19 = '" + dr[idx]["C11"].ToString().Replace("'", "''") + "'").Length > 0)
                {
                    msg = "HOTEI056";  //シフトパターンは使用中の警告
                }

                if (Name == "KFUDOU_KIHON")
                {
                    // For this form the record's C1 value is looked up in three tables, and any
                    // match blocks the delete.
                    int value = (int)dr[idx]["C1"];
                    string keyC1C2 = "C1 = {0} OR C2 = {0}";
                    string keyC1C2C3C4 = "C1 = {0} OR C2 = {0}";
                    string keyC1 = "C1 = {0}";
                    // When the flag equals 1, the filters are widened. With value 12, SIYORY1 is
                    // filtered by "C1 = 12 OR C2 = 12 OR C3 = 12 OR C4 = 12" and ASSENN1 by "C1 =
                    // 12 OR C2 = 12".
                    if (D["KKIHON_T_1_1_7"].I == 1)
                    {
                        keyC1C2 = keyC1C2 + " OR C3 = {0} OR C4 = {0}";
                        keyC1C2C3C4 = keyC1C2C3C4 + " OR C3 = {0} OR C4 = {0}";
                        keyC1 = keyC1 + " OR C2 = {0}";
                    }
                    if (this.D.T.Tables["SIYORY1"].Select(string.Format(keyC1C2, value)).Length > 0 ||
                        this.D.T.Tables["YZRIUK1"].Select(string.Format(keyC1C2C3C4, value)).Length > 0 ||
                        this.D.T.Tables["ASSENN1"].Select(string.Format(keyC1, value)).Length > 0)
                    {
                        // The detail-message setting is forced on for this one message and then
                        // restored. The delete is abandoned.
                        bool res = D.MessageManKobetu.IsDetailMessageDisp;
                        D.MessageManKobetu.IsDetailMessageDisp = true;
                        D.MessageManKobetu.MessageShow("HOTEI059");
                        D.MessageManKobetu.IsDetailMessageDisp = res;
                        return;
                    }
                }

                // Confirmation needs "Yes" for HOTEI056 and "OK" for every other message. Any
                // other answer leaves the data unchanged.
                string AnsYes = D.MessageManKobetu.MessageShow(msg);
                if (AnsYes == (msg!="HOTEI056" ? "OK":"Yes"))
                {
                    // DB側で編集前処理をする場合はそちらに記載
                    BeforeButtonDelete(dr[idx], D);

                    // The record is removed through DBRowEdit, and the hook above runs just before
                    // it.
                    D.DBRowEdit(dr[idx], DBEditType.Delete);

                    SetGrid();
                    // At this point the grid still has its old row count, and SetGrid has moved
                    // every following record up one row. If the deleted row was not the last, row
                    // idx now holds the next record and is selected as it stands. Otherwise the
                    // record just above, if any, is selected. GridRedraw(true) then drops the extra row.
                    if (this.dataGridView1.Rows.Count - 1 > idx)
                    {
                        // Example: with 5 rows, deleting row 2 gives 4 > 2, so row 2, which now
                        // shows the former row 3, is taken as the shown record.
                        SelectReDraw();
                        MoveFieldNo(GetActiveFldNo());
                    }
                    else if (idx > 0)
                    {
                        // Example: deleting row 4 of 5 selects row 3. Deleting the only row
                        // matches neither branch, so nothing is selected until the rebuild. Index
                        // is set directly here, so the rebuild below moves the grid to this
                        // record.
                        Index = dataGridView1.Rows[idx - 1].Cells[0].Value.ToString();
                        SubSelectReDraw();
                        MoveFieldNo(GetActiveFldNo());
                    }

                    // Removes the extra row, rewrites all rows, and selects the row matching Index
                    // with CellEnter blocked.
                    GridRedraw(true);
                    if (Name == "KSITYO_KIHON")
                    {
                        // シフトページ選択削除時はクリアできるようにしました。
                        (MdiParent as FormMain).RedrawMDIChildren();
                    }
                    else if (((MdiParent as FormMain).Toolbars.Tools["タブ表示"] as StateButtonTool).Checked)
                    {
                        if ((MdiParent as FormMain).ultraTabbedMdiManager1.TabGroups.Count > 1)
                        {
                            // タブ有りの場合は切り替え時に再描画するので、ここではしない。
                            (MdiParent as FormMain).RedrawMDIChildren();
                        }
                        else
                        {
                            // indexを再設定した場合はタブの無い場合は再度、前後の表示する時に情報の読み直ししないので再描画しました。
                            ReDraw();
                        }
                    }
                    else
                    {
                        (MdiParent as FormMain).RedrawMDIChildren();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 削除前処理
        /// </summary>
        /// <param name="row_">削除する行</param>
        /// <param name="D_">データマネージャ</param>
        public virtual void BeforeButtonDelete(DataRow row_, DataManager D_)
        {
        }

        /// <summary>
        /// Up処理
        /// </summary>
        public void ButtonUp()
        {
            // Read-only mode leaves the order unchanged.
            if (D.IsReadOnly) return;
            try
            {
                //territory 退避入力欄
                if (Row.Editor != null) (Row.Editor as IInputCompo).LeaveCell();
                // The target row is computed before the move, and its key is read after the grid
                // has been refreshed. From the first row this gives -1, and the lookup failure is
                // reported through DebugMessageShow.
                int idx = dataGridView1.CurrentCell.RowIndex - 1;

                // 本番用実装
                DataRow[] dr = this.D.T.Tables[this.TableName].Select("", this.SortColumn);

                // The record comes from the single selected row. With FullRowSelect and
                // MultiSelect off, at most one row is selected.
                D.DBRowEdit(dr[dataGridView1.SelectedRows[0].Index], DBEditType.Up);

                // The row count is unchanged, so this only rewrites the values in their new order.
                GridRedraw(false);

                this.SelectReDraw(int.Parse(dataGridView1.Rows[idx].Cells[0].Value.ToString()));
            }
            catch (System.Exception err)
            {
                HoteiUtility.DebugMessageShow(err.ToString());
            }
        }

        /// <summary>
        /// Down処理
        /// </summary>
        public void ButtonDown()
        {
            if (D.IsReadOnly) return;
            try
            {
                //territory 退避入力欄
                if (Row.Editor != null) (Row.Editor as IInputCompo).LeaveCell();
                // Mirrors ButtonUp. From the last row the target is past the end, and the failure
                // is reported through DebugMessageShow.
                int idx = dataGridView1.CurrentCell.RowIndex + 1;

                // 本番用実装
                DataRow[] dr = this.D.T.Tables[this.TableName].Select("", this.SortColumn);

                D.DBRowEdit(dr[dataGridView1.SelectedRows[0].Index], DBEditType.Down);

                GridRedraw(false);

                this.SelectReDraw(int.Parse(dataGridView1.Rows[idx].Cells[0].Value.ToString()));
            }
            catch (System.Exception err)
            {
                HoteiUtility.DebugMessageShow(err.ToString());
            }
        }

        /// <summary>
        /// 先頭行移動イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void ToolBarExecuteFirst(object sender, System.EventArgs e)
        {
            //territory 退避入力欄
            if (Row.Editor != null) (Row.Editor as IInputCompo).LeaveCell();
                
            // Selects the first visible row. Keys round-trip through int here, so they must be
            // plain integer text. A key such as "01" comes back as "1", no longer matches, and the
            // first row is selected.
            if (dataGridView1.Rows.Count > 0)
            {
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    if (dataGridView1.Rows[i].Visible)
                    {
                        SelectReDraw(int.Parse(dataGridView1.Rows[i].Cells[0].Value.ToString()));
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 前行移動イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void ToolBarExecutePrev(object sender, System.EventArgs e)
        {
            //territory 退避入力欄
            if (Row.Editor != null) (Row.Editor as IInputCompo).LeaveCell();
                
            if (dataGridView1.Rows.Count > 0)
            {
                // Searches upward from the row above the current one, skipping hidden rows. On the
                // first row nothing happens.
                int idx = this.dataGridView1.CurrentCell.RowIndex - 1;
                if (idx < 0) return;

                for (int i = idx; i >= 0; i--)
                {
                    if (dataGridView1.Rows[i].Visible)
                    {
                        SelectReDraw(int.Parse(dataGridView1.Rows[i].Cells[0].Value.ToString()));
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 次単票移動イベント関係
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void ToolBarExecuteNext(object sender, System.EventArgs e)
        {
            //territory 退避入力欄
            if (Row.Editor != null) (Row.Editor as IInputCompo).LeaveCell();
                
            if (dataGridView1.Rows.Count > 0)
            {
                int idx = this.dataGridView1.CurrentCell.RowIndex + 1;
                // On the last row nothing happens. Otherwise the search moves downward to the next
                // visible row.
                if (idx > dataGridView1.Rows.Count - 1) return;

                for (int i = idx; i < dataGridView1.Rows.Count; i++)
                {
                    if (dataGridView1.Rows[i].Visible)
                    {
                        SelectReDraw(int.Parse(dataGridView1.Rows[i].Cells[0].Value.ToString()));
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 最終単票移動イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void ToolBarExecuteLast(object sender, System.EventArgs e)
        {
            //territory 退避入力欄
            if (Row.Editor != null) (Row.Editor as IInputCompo).LeaveCell();
                
            if (dataGridView1.Rows.Count > 0)
            {
                // Scans from the bottom for the last visible row.
                for (int i = dataGridView1.Rows.Count - 1; i >= 0; i--)
                {
                    if (dataGridView1.Rows[i].Visible)
                    {
                        SelectReDraw(int.Parse(dataGridView1.Rows[i].Cells[0].Value.ToString()));
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 単票新規イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void ToolBarExecuteNew(object sender, System.EventArgs e)
        {
            // In read-only mode no row is added.
            if (D.IsReadOnly) return;
            //territory 退避入力欄
            if (Row.Editor != null) (Row.Editor as IInputCompo).LeaveCell();

            // DB取得の行数
            int no = this.D.T.Tables.IndexOf(this.TableName);
            // The row count requested is one more than the current count. SetDefaultValue follows,
            // and the recalculation uses the first six characters of TableName, so a shorter name
            // makes Substring throw.
            D.CreateInitDBRows(no, D.T.Tables[no].Rows.Count + 1);
            SetDefaultValue();
            // 計算(集計)実行を強制で行う
            this.D.ForcedInvokeCalculate(this.TableName.Substring(0, 6));

            // After repainting, the last visible row is selected. That row is the new record only
            // if it sorts last.
            ReDraw();
            this.ToolBarExecuteLast(sender, e);
        }

        /// <summary>
        /// 削除イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void ToolBarExecuteDelete(object sender, System.EventArgs e)
        {
            // Read-only mode skips the delete and all of the refresh below.
            if (D.IsReadOnly) return;
            // ButtonDelete returns nothing, so the recalculation and refresh below run whether or
            // not a row was removed.
            ButtonDelete();

            // 計算(集計)実行を強制で行う
            this.D.ForcedInvokeCalculate(this.TableName.Substring(0, 6));

            // Uses the same tab-dependent choice between refreshing all MDI children and
            // repainting this form as ButtonDelete.
            if (((MdiParent as FormMain).Toolbars.Tools["タブ表示"] as StateButtonTool).Checked)
            {
                if ((MdiParent as FormMain).ultraTabbedMdiManager1.TabGroups.Count > 1)
                {
                    // タブ有りの場合は切り替え時に再描画するので、ここではしない。
                    (MdiParent as FormMain).RedrawMDIChildren();
                }
                else
                {
                    // indexを再設定した場合はタブの無い場合は再度、前後の表示する時に情報の読み直ししないので再描画しました。
                    ReDraw();
                }
            }
            else
            {
                (MdiParent as FormMain).RedrawMDIChildren();
            }
        }

        /// <summary>
        /// フェースや入力項目が減ったデータ一覧イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void DataListExecuteNew(object sender, System.EventArgs e)
        {
            // Same steps as ToolBarExecuteNew, except that the active editor's LeaveCell is not
            // called first.
            if (D.IsReadOnly) return;
            // DB取得の行数
            int no = this.D.T.Tables.IndexOf(this.TableName);
            D.CreateInitDBRows(no, D.T.Tables[no].Rows.Count + 1);
            SetDefaultValue();
            this.D.ForcedInvokeCalculate(this.TableName.Substring(0, 6));
            ReDraw();
            this.ToolBarExecuteLast(sender, e);
        }

        /// <summary>
        /// 新規追加時などに他の数値項目をデフォルトに戻す場合はこちらに記載
        /// </summary>
        public virtual void SetDefaultValue()
        {
        }

        /// <summary>
        /// データ一覧イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void ToolBarExecuteList(object sender, System.EventArgs e)
        {
            //territory 退避入力欄
            if (Row.Editor != null) (Row.Editor as IInputCompo).LeaveCell();
                
            // The list dialog gets the data manager and this form, and is disposed when it closes.
            using (FormDataList frmDataList = new FormDataList(this.D, this, true))
            {
                frmDataList.ShowDialog();
            }
        }

        /// <summary>
        /// 申込者申請承認イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void ToolBarExecuteAcceptance(object sender, System.EventArgs e)
        {
            //territory 退避入力欄
            if (Row.Editor != null) (Row.Editor as IInputCompo).LeaveCell();

            // The shown record is checked before the dialog opens. A non-empty C102 blocks
            // acceptance.
            DataRow dr = GetActiveRow();

            // 申請承認が使用されているケース
            if (dr["C102"].ToString() != "")
            {
                // The detail-message setting is forced on for HOTEI064 and then restored.
                bool res = D.MessageManKobetu.IsDetailMessageDisp;
                D.MessageManKobetu.IsDetailMessageDisp = true;
                D.MessageManKobetu.MessageShow("HOTEI064");
                D.MessageManKobetu.IsDetailMessageDisp = res;
                return;
            }

            using (FormDataAccept frmDataAccept = new FormDataAccept(this.D, dr))
            {
                // Only an OK result recalculates, using the first six characters of the form Name,
                // then marks the data modified, repaints and moves focus.
                if (frmDataAccept.ShowDialog() == DialogResult.OK)
                {
                    // 集計したい
                    this.D.ForcedInvokeCalculate(this.Name.Substring(0, 6));

                    this.D.Modified = true;

                    ReDraw();

                    MoveFieldNo(GetActiveFldNo());

                }
            }
        }

        /// <summary>
        /// 社員照会イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void ToolBarExecuteEmployeeSerch(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// 提出区分設定イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void ToolBarExecuteTeisyutuKubun(object sender, System.EventArgs e)
        {
            //territory 退避入力欄
            if (Row.Editor != null) (Row.Editor as IInputCompo).LeaveCell();

            // The dialog gets the settings object, the table name and the sort column, so it can
            // work on the same rows in the same order.
            using (FormPresentationDivisionSettei frmSetumeiKubunSettei = new FormPresentationDivisionSettei(this.D, this.TeisyutuSettei, this.TableName, this.SortColumn))
            {
                if (frmSetumeiKubunSettei.ShowDialog() == DialogResult.OK)
                {
                    // In read-only mode an OK result still repaints and moves focus, but skips
                    // recalculation and the modified flag.
                    if (!D.IsReadOnly)
                    {
                        this.D.ForcedInvokeCalculate(this.Name.Substring(0, 6));

                        this.D.Modified = true;
                    }

                    // 子供が這い出したい
                    if (((MdiParent as FormMain).Toolbars.Tools["タブ表示"] as StateButtonTool).Checked)
                    {
                        if ((MdiParent as FormMain).ultraTabbedMdiManager1.TabGroups.Count > 1)
                        {
                            // タブ有りの場合は切り替え時に再描画するので、ここではしない。
                            (MdiParent as FormMain).RedrawMDIChildren();
                        }
                        else
                        {
                            ReDraw();
                        }
                    }
                    else
                    {
                        (MdiParent as FormMain).RedrawMDIChildren();
                    }

                    // Focus returns to the active field after either kind of refresh.
                    MoveFieldNo(GetActiveFldNo());
                }
            }
        }

        /// <summary>
        /// 税		年末調整データ（所得連動）取込イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void ToolBarExecuteSIYORY(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// 税		保険料等の年末調整データ（所得連動）取込イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void ToolBarExecuteYZRIUK(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// 税		年末調整データ（給与ネット）取込イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void ToolBarExecuteASSENN(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// An empty field number skips the move.
        /// </summary>
        protected override void AfterEnterCell(string fieldNo_, int rowNum_)
        {
            // Only a non-empty field number triggers MoveFieldNo.
            if (fieldNo_ != "")
            {
                MoveFieldNo(fieldNo_);
            }
        }

        #region Windows フォーム デザイナで生成されたコード

        #region 領域区分用enum
        /// <summary>
        /// 領域区分用enum
        /// </summary>
        public enum MDIType
        {
            /// <summary>通常領域</summary>
            Normal = 0,
            /// <summary>月領域</summary>
            Monthly = 1,
            /// <summary>ボーナス領域</summary>
            HalfYear = 2
        }
        #endregion

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose, before the base form
            // cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Builds the layout. The grid is read-only with headers hidden and allows only single
        /// full-row selection. Panel1 is fixed, so resizing changes only the detail panel.
        /// Panel1MinSize 0 lets the list collapse to one pixel. The child indexes put
        /// splitContainer1 in front, so its Fill docking takes the space left below the top panel.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 38);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.AutoScroll = true;
            this.splitContainer1.Panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.splitContainer1.Panel1.Controls.Add(this.dataGridView1);
            this.splitContainer1.Panel1MinSize = 0;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.AutoScroll = true;
            this.splitContainer1.Size = new System.Drawing.Size(501, 361);
            this.splitContainer1.SplitterDistance = 177;
            this.splitContainer1.SplitterWidth = 2;
            this.splitContainer1.TabIndex = 1;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.DarkGray;
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridView1.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.ColumnHeadersVisible = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.GridColor = System.Drawing.Color.Black;
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowHeadersWidth = 10;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            this.dataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.RowTemplate.Height = 25;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.ShowCellErrors = false;
            this.dataGridView1.ShowCellToolTips = false;
            this.dataGridView1.ShowEditingIcon = false;
            this.dataGridView1.ShowRowErrors = false;
            this.dataGridView1.Size = new System.Drawing.Size(173, 357);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEnter);
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(501, 38);
            this.panel1.TabIndex = 2;
            // 
            // FormMDIBaseHotei
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScroll = false;
            this.ClientSize = new System.Drawing.Size(501, 399);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel1);
            this.Name = "FormMDIBaseHotei";
            this.Load += new System.EventHandler(this.FormMDIBaseHotei_Load);
            this.Controls.SetChildIndex(this.DummyScrollControl, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.splitContainer1, 0);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// 画面左半分の親パネルです。
        /// </summary>
        public System.Windows.Forms.SplitContainer splitContainer1;

        /// <summary>
        /// 画面上部のパネルです。
        /// </summary>
        public System.Windows.Forms.Panel panel1;

        /// <summary>
        /// DataGridViewです。
        /// </summary>
        public System.Windows.Forms.DataGridView dataGridView1;

    }
}
