/*
 * A Windows Forms MDI child form edits records of a grid set up with the key "KSITYO1" and the
 * index column "VIEWIDX". The constructor that takes a DataManager stores it in D, builds the
 * grid, runs the shared setup in Table_KSITYO_0 and fills the field list, in that order. Each
 * redraw binds three row lists to the rows matching the current index, then recomputes which of
 * the four buttons (new, delete, up, down) are enabled. Key handling jumps between field C15 in
 * rowList1 and C66 in rowList3. Calculation hooks call Table_KSITYO_0 helpers, and edits to fields
 * C69 through C88 refresh a menu entry on the parent FormMain.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Controls;

namespace Hand.Fendevio.Hotei30
{
    public class Table_KSITYO_3 : FormMDIBaseHotei,IHoteiGamen1
    {
        #region メンバ変数

        /// <summary>
        /// Field numbers KSITYO_D_1_C69 through KSITYO_D_1_C88, 20 entries. It is filled only by
        /// the constructor that takes a DataManager.
        /// </summary>
        List<string> _listFutsuu;

        #endregion
        #region プロパティ

        public ToolBarDataSelect1 ToolBarDataSelect
        {
            get
            {
                return toolBarDataSelect11;
            }
        }

        #endregion

        #region パブリックメソッド

        #region コンストラクタ

        /// <summary>
        /// Builds only the controls; D, the grid and the field list stay unset.
        /// </summary>
        public Table_KSITYO_3()
        {
            InitializeComponent();
        }

        public Table_KSITYO_3(Hand.Fendevio.Lambda.DataManager dataManager_)
        {
            InitializeComponent();
            // D is assigned before InitializeKSITYO, which is passed this.D.
            this.D = dataManager_;
            //表示グリッド用のインスタンスを作成
            this.InitializeHoteiGrid("KSITYO1", "VIEWIDX", false, FormMDIBaseHotei.MDIType.Normal);
            //共通項目初期化処理
            Table_KSITYO_0.InitializeKSITYO(toolBarDataSelect11, this.D, this);
            //項目リスト作成()
            this.CreateFutsuuFieldList();
        }

        #endregion

        #region コントロールDPI再設定
        public override void DPISizeChange()
        {
            base.DPISizeChange();

            // After the base rescale, the buttons sit 10 px right of rowList1 and share one X.
            // With the designer values (X 3, width 329), button5 lands at X 342.
            this.button5.Location = new Point(this.rowList1.Location.X + this.rowList1.Width + 10, this.button5.Location.Y);
            this.button6.Location = new Point(this.button5.Location.X, this.button6.Location.Y);
            this.button7.Location = new Point(this.button5.Location.X, this.button7.Location.Y);
            this.button8.Location = new Point(this.button5.Location.X, this.button8.Location.Y);
        }
        #endregion

        #region オーバーライド

        /// <summary>
        /// The grid is refreshed before the selected rows are re-read, so the row lists and buttons
        /// follow the updated grid.
        /// </summary>
        public override void DBReDraw()
        {
            //グリッドビューを更新
            this.GridRedraw(false);
            //選択データの再表示
            this.SelectDataReDraw();
        }

        public override void SelectDataReDraw()
        {
            //選択したレコードを再描画する
            this.rowList1.meisai.DataRows = D.T.Tables[this.TableName].Select(this.Column1.ColumnName + " = " + this.Index, this.SortColumn);
            this.rowList3.meisai.DataRows = this.rowList1.meisai.DataRows;
            this.rowList4.meisai.DataRows = this.rowList1.meisai.DataRows;
            //Buttonの非表示
            this.ChangeButtonEnabled();
        }

        protected override void SettingColumn()
        {
            base.SettingColumn();
            // Column2 is hidden, and Column3 is pointed at column C11 with the width in
            // SITYOUSON_SIMEI_SIZE.
            this.Column2.IsVisible = false;
            
            //２行目の「childkey」は削除
            this.Column3.ColumnName = "C11";
            this.Column3.Width = HoteiUtility.SITYOUSON_SIMEI_SIZE;
        }

        /// <summary>
        /// セル移動が行われる時に呼び出されます
        /// </summary>
        /// <param name="e">イベントデータ</param>
        public override void FormMDIBase_MovingCell(MoveEventArgs e_)
        {
            // Exceptions here are ignored. Handled keeps whatever was set before the failure, and
            // base handling runs only if it is still false.
            try
            {
                switch (e_.FNo)
                {
                    case "KSITYO_D_1_C15":
                        {
                            // Tab or Enter without Shift, or Down, moves forward from C15 in
                            // rowList1 to C66 in rowList3.
                            if ((!e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Tab) ||//次へ進む
                                (!e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Return) ||//次へ進む
                                (e_.KeyEventArgs.KeyCode == Keys.Down) //下方向
                              )
                            {
                                this.MoveFieldNo(this.rowList3, "KSITYO_D_1_C66", true);
                                e_.Handled = true;
                            }
                        } break;
                    case "KSITYO_D_1_C66":
                        {
                            // Shift+Tab, Shift+Enter or Up moves back from C66 to C15 in rowList1.
                            if ((e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Tab) ||//前にもどる
                                (e_.KeyEventArgs.Shift && e_.KeyEventArgs.KeyCode == Keys.Return) ||//前にもどる
                                (e_.KeyEventArgs.KeyCode == Keys.Up) //上方向
                              )
                            {
                                this.MoveFieldNo(this.rowList1,"KSITYO_D_1_C15", true);
                                e_.Handled = true;
                            }
                        } break;
                    
                }
            }
            catch
            { }

            if (!e_.Handled)
            {
                //共通処理
                base.FormMDIBase_MovingCell(e_);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // components holds the designer-created components and is disposed only on an
                // explicit dispose.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region プライベートメソッド

        /// <summary>
        /// ボタンの表示を変更します。
        /// </summary>
        private void ChangeButtonEnabled()
        {
            try
            {
                // A read-only DataManager disables all four buttons. Otherwise button5 is left as
                // it is.
                if (this.D.IsReadOnly)
                {
                    this.button5.Enabled = false;
                    this.button6.Enabled = false;
                    this.button7.Enabled = false;
                    this.button8.Enabled = false;
                }
                else
                {
                    // With 3 grid rows and row 0 current, delete and down are enabled and up is
                    // disabled. Delete needs more than one row. Any exception, such as when there
                    // is no current cell, leaves the buttons unchanged.
                    int row = this.dataGridView1.CurrentCell.RowIndex;
                    this.button6.Enabled = (this.dataGridView1.Rows.Count > 1);
                    this.button7.Enabled = (row > 0);
                    this.button8.Enabled = (row < (this.dataGridView1.Rows.Count - 1));
                }
            }
            catch
            { }
        }

        #endregion

        #region イベント

        private void button5_Click(object sender, EventArgs e)
        {
            try
            {
                // StartButtonClick and EndButtonClick bracket each button action. End still runs
                // after a failure because the catch swallows it.
                HoteiUtility.StartButtonClick(sender as Button);

                this.ToolBarExecuteNew(sender, e);
                // Saiban runs on D after the new record is added.
                Table_KSITYO_0.Saiban(this.D);
            }
            catch (Exception ex_)
            {
                // Failures of the new-record action are shown through DebugMessageShow, unlike the
                // other buttons, which ignore them.
                HoteiUtility.DebugMessageShow(ex_.ToString());
            }

            HoteiUtility.EndButtonClick(sender as Button);

            this.ChangeButtonEnabled();
        }

        public override void BeforeButtonDelete(System.Data.DataRow row_, Hand.Fendevio.Lambda.DataManager D_)
        {
            // The base receives this.D, not the D_ argument. The related names are then removed
            // using the C1 value of the active row.
            base.BeforeButtonDelete(row_, this.D);

            //関連する市町村名の削除
            Table_KSITYO_2.RelationDeleteSityouSonMei(
                this.D
            ,row_
            ,this.GetActiveRow()["C1"].ToString()
            );
        }

        private void button6_Click(object sender, EventArgs e)
        {
            try
            {
                HoteiUtility.StartButtonClick(sender as Button);

                // Delete goes through ButtonDelete, which leads to BeforeButtonDelete above.
                this.ButtonDelete();
            }
            catch
            { }

            HoteiUtility.EndButtonClick(sender as Button);

            this.ChangeButtonEnabled();
        }

        private void button7_Click(object sender, EventArgs e)
        {
            try
            {
                HoteiUtility.StartButtonClick(sender as Button);

                // Moves the current record up; the button is enabled only when the current row is
                // above 0.
                this.ButtonUp();
            }
            catch
            { }

            HoteiUtility.EndButtonClick(sender as Button);

            this.ChangeButtonEnabled();
        }

        private void button8_Click(object sender, EventArgs e)
        {
            try
            {
                HoteiUtility.StartButtonClick(sender as Button);

                // Moves the current record down; the button is enabled only when the current row
                // is before the last.
                this.ButtonDown();
            }
            catch
            { }

            HoteiUtility.EndButtonClick(sender as Button);

            this.ChangeButtonEnabled();
        }

        /// <summary>
        /// 算出項目計算前のイベントです。
        /// 金額項目の計算は別途行います。
        /// </summary>
        /// <param name="e">イベント引数</param>
        public override void FormMDIBase_BeforeCalculate(CalcEventArgs e)
        {
            // After the base handling, RelationChangeSityouSonMei gets the active row's C1 value
            // along with the event data and this form.
            base.FormMDIBase_BeforeCalculate(e);

            //id変更
            Table_KSITYO_0.RelationChangeSityouSonMei(
              this.D
            , this.GetActiveRow()["C1"].ToString()
            ,e
            ,this
            );
        }

        /// <summary>
        /// 普通徴収の項目リストを作成します。
        /// </summary>
        private void CreateFutsuuFieldList()
        {
            _listFutsuu = new List<string>();

            // Runs from 69 to 88 inclusive, so i = 69 yields "KSITYO_D_1_C69".
            for (int i = 69; i <= 88; i++)
            {
                string name_ = string.Format("KSITYO_D_1_C{0}", i.ToString());
                _listFutsuu.Add(name_);
            }
        }

        /// <summary>
        /// 算出項目計算後のイベントです。
        /// 金額項目の計算は別途行います。
        /// </summary>
        /// <param name="fno_">フィールド</param>
        public override void FormMDIBase_CalculatedCell(string fno_)
        {
            // The copy step runs for every calculated field. The menu refresh runs only for the
            // C69–C88 fields, and the parent form must be a FormMain.
            base.FormMDIBase_CalculatedCell(fno_);

            //@同一職員№等の複写
            Table_KSITYO_0.DuplicateSityosonMei(
                this.D
              , this.GetActiveRow()
              , fno_
            );

            //@普通徴収情報の有無のチェック
            if (this._listFutsuu.Contains(fno_))
            {
                (this.MdiParent as FormMain).SetMenuList("NENTYO", "年末調整");
            }

        }

        /// <summary>
        /// Sets the same menu entry when the form first loads.
        /// </summary>
        private void Table_KSITYO_3_Load(object sender, EventArgs e)
        {
            (this.MdiParent as FormMain).SetMenuList("NENTYO", "年末調整");
        }
        #endregion

        #endregion

        #region デザイナ

        /// <summary>
        /// Designer-managed controls. rowList1, rowList3 and rowList4 take their cells from the
        /// form's resources.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ToolBarDataSelect1 toolBarDataSelect11;
        private laTextBox laTextBox1;
        private Button button8;
        private Button button7;
        private Button button6;
        private Button button5;
        private RowList rowList1;
        private RowList rowList3;
        private laTextBox laTextBox2;
        private RowList rowList4;
        private laRadioGroup laRadioGroup2;
        private laRadioButton laRadioButton3;
        private laRadioButton laRadioButton4;
        private laRadioGroup laRadioGroup1;
        private laRadioButton laRadioButton1;
        private laRadioButton laRadioButton2;

        /// <summary>
        /// Layout is suspended while the controls are created and added, then resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Table_KSITYO_3));
            this.toolBarDataSelect11 = new ToolBarDataSelect1();
            this.laTextBox1 = new laTextBox();
            this.button8 = new Button();
            this.button7 = new Button();
            this.button6 = new Button();
            this.button5 = new Button();
            this.rowList1 = new RowList();
            this.rowList3 = new RowList();
            this.laTextBox2 = new laTextBox();
            this.rowList4 = new RowList();
            this.laRadioGroup2 = new laRadioGroup();
            this.laRadioButton3 = new laRadioButton();
            this.laRadioButton4 = new laRadioButton();
            this.laRadioGroup1 = new laRadioGroup();
            this.laRadioButton1 = new laRadioButton();
            this.laRadioButton2 = new laRadioButton();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.laRadioGroup2.SuspendLayout();
            this.laRadioGroup1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Location = new Point(0, 57);
            this.splitContainer1.Panel2.Controls.Add(this.laRadioGroup2);
            this.splitContainer1.Panel2.Controls.Add(this.laRadioGroup1);
            this.splitContainer1.Panel2.Controls.Add(this.laTextBox2);
            this.splitContainer1.Panel2.Controls.Add(this.rowList4);
            this.splitContainer1.Panel2.Controls.Add(this.rowList3);
            this.splitContainer1.Panel2.Controls.Add(this.laTextBox1);
            this.splitContainer1.Panel2.Controls.Add(this.button8);
            this.splitContainer1.Panel2.Controls.Add(this.button7);
            this.splitContainer1.Panel2.Controls.Add(this.button6);
            this.splitContainer1.Panel2.Controls.Add(this.button5);
            this.splitContainer1.Panel2.Controls.Add(this.rowList1);
            this.splitContainer1.Size = new Size(1062, 526);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.toolBarDataSelect11);
            this.panel1.Size = new Size(1062, 57);
            // 
            // toolBarDataSelect11
            // 
            this.toolBarDataSelect11.Dock = DockStyle.Fill;
            this.toolBarDataSelect11.Font = new Font("ＭＳ ゴシック", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.toolBarDataSelect11.Location = new Point(0, 0);
            this.toolBarDataSelect11.Name = "toolBarDataSelect11";
            this.toolBarDataSelect11.Size = new Size(1062, 57);
            this.toolBarDataSelect11.TabIndex = 0;
            // 
            // laTextBox1
            // 
            this.laTextBox1.Cell = null;
            this.laTextBox1.CurrentRecordNum = 0;
            this.laTextBox1.DataItem = null;
            this.laTextBox1.IsInput = false;
            this.laTextBox1.Location = new Point(151, 55);
            this.laTextBox1.Name = "laTextBox1";
            this.laTextBox1.Size = new Size(100, 20);
            this.laTextBox1.TabIndex = 18;
            // 
            // button8
            // 
            this.button8.Font = new Font("ＭＳ ゴシック", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.button8.Location = new Point(353, 98);
            this.button8.Name = "button8";
            this.button8.Size = new Size(89, 24);
            this.button8.TabIndex = 17;
            this.button8.Text = "下へ移動(&B)";
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new EventHandler(this.button8_Click);
            // 
            // button7
            // 
            this.button7.Font = new Font("ＭＳ ゴシック", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.button7.Location = new Point(353, 68);
            this.button7.Name = "button7";
            this.button7.Size = new Size(89, 24);
            this.button7.TabIndex = 16;
            this.button7.Text = "上へ移動(&U)";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new EventHandler(this.button7_Click);
            // 
            // button6
            // 
            this.button6.Font = new Font("ＭＳ ゴシック", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.button6.Location = new Point(353, 38);
            this.button6.Name = "button6";
            this.button6.Size = new Size(89, 24);
            this.button6.TabIndex = 15;
            this.button6.Text = "削除(&D)";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new EventHandler(this.button6_Click);
            // 
            // button5
            // 
            this.button5.Font = new Font("ＭＳ ゴシック", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.button5.Location = new Point(353, 8);
            this.button5.Name = "button5";
            this.button5.Size = new Size(89, 24);
            this.button5.TabIndex = 14;
            this.button5.Text = "新規(&I)";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new EventHandler(this.button5_Click);
            // 
            // rowList1
            // 
            this.rowList1.AlternatingRowColor = Color.White;
            this.rowList1.BackColor = SystemColors.HotTrack;
            this.rowList1.ColumnCursorHeight = 0;
            this.rowList1.CurrentRowNum = 0;
            this.rowList1.DataRows = null;
            this.rowList1.DesignRowCount = 1;
            this.rowList1.Font = new Font("ＭＳ ゴシック", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.rowList1.FooterHeight = 1;
            this.rowList1.FooterWidth = 329;
            this.rowList1.GridType = MeisaiType.Normal;
            this.rowList1.HeaderHeight = 1;
            this.rowList1.HeaderWidth = 329;
            this.rowList1.Location = new Point(3, 3);
            this.rowList1.MeisaiCells.Add((Cell)resources.GetObject("rowList1.MeisaiCells"));
            this.rowList1.MeisaiCells.Add((Cell)resources.GetObject("rowList1.MeisaiCells1"));
            this.rowList1.MeisaiCells.Add((Cell)resources.GetObject("rowList1.MeisaiCells2"));
            this.rowList1.MeisaiCells.Add((Cell)resources.GetObject("rowList1.MeisaiCells3"));
            this.rowList1.MeisaiCells.Add((Cell)resources.GetObject("rowList1.MeisaiCells4"));
            this.rowList1.MeisaiFixedCells.Add((FixedCell)resources.GetObject("rowList1.MeisaiFixedCells"));
            this.rowList1.MeisaiFixedCells.Add((FixedCell)resources.GetObject("rowList1.MeisaiFixedCells1"));
            this.rowList1.MeisaiFixedCells.Add((FixedCell)resources.GetObject("rowList1.MeisaiFixedCells2"));
            this.rowList1.MeisaiFixedCells.Add((FixedCell)resources.GetObject("rowList1.MeisaiFixedCells3"));
            this.rowList1.MeisaiFixedCells.Add((FixedCell)resources.GetObject("rowList1.MeisaiFixedCells4"));
            this.rowList1.MeisaiFixedCells.Add((FixedCell)resources.GetObject("rowList1.MeisaiFixedCells5"));
            this.rowList1.MeisaiFixedCells.Add((FixedCell)resources.GetObject("rowList1.MeisaiFixedCells6"));
            this.rowList1.MeisaiFixedCells.Add((FixedCell)resources.GetObject("rowList1.MeisaiFixedCells7"));
            this.rowList1.MeisaiFixedCells.Add((FixedCell)resources.GetObject("rowList1.MeisaiFixedCells8"));
            this.rowList1.MeisaiFixedCells.Add((FixedCell)resources.GetObject("rowList1.MeisaiFixedCells9"));
            this.rowList1.Name = "rowList1";
            this.rowList1.RowCursorWidth = 0;
            this.rowList1.ShowColumnCursor = false;
            this.rowList1.ShowRowCursor = false;
            this.rowList1.Size = new Size(329, 138);
            this.rowList1.TabIndex = 13;
            this.rowList1.Text = "rowList1";
            // 
            // rowList3
            // 
            this.rowList3.AlternatingRowColor = Color.White;
            this.rowList3.BackColor = SystemColors.HotTrack;
            this.rowList3.ColumnCursorHeight = 0;
            this.rowList3.CurrentRowNum = 0;
            this.rowList3.DataRows = null;
            this.rowList3.DesignRowCount = 1;
            this.rowList3.Font = new Font("ＭＳ ゴシック", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.rowList3.FooterHeight = 1;
            this.rowList3.FooterWidth = 761;
            this.rowList3.GridType = MeisaiType.Normal;
            this.rowList3.HeaderHeight = 1;
            this.rowList3.HeaderWidth = 761;
            this.rowList3.Location = new Point(3, 149);
            this.rowList3.MeisaiCells.Add((Cell)resources.GetObject("rowList3.MeisaiCells"));
            this.rowList3.MeisaiCells.Add((Cell)resources.GetObject("rowList3.MeisaiCells1"));
            this.rowList3.MeisaiFixedCells.Add((FixedCell)resources.GetObject("rowList3.MeisaiFixedCells"));
            this.rowList3.MeisaiFixedCells.Add((FixedCell)resources.GetObject("rowList3.MeisaiFixedCells1"));
            this.rowList3.MeisaiFixedCells.Add((FixedCell)resources.GetObject("rowList3.MeisaiFixedCells2"));
            this.rowList3.MeisaiFixedCells.Add((FixedCell)resources.GetObject("rowList3.MeisaiFixedCells3"));
            this.rowList3.MeisaiFixedCells.Add((FixedCell)resources.GetObject("rowList3.MeisaiFixedCells4"));
            this.rowList3.MeisaiFixedCells.Add((FixedCell)resources.GetObject("rowList3.MeisaiFixedCells5"));
            this.rowList3.Name = "rowList3";
            this.rowList3.RowCursorWidth = 0;
            this.rowList3.ShowColumnCursor = false;
            this.rowList3.ShowRowCursor = false;
            this.rowList3.Size = new Size(761, 88);
            this.rowList3.TabIndex = 19;
            this.rowList3.Text = "rowList3";
            // 
            // laTextBox2
            // 
            this.laTextBox2.Cell = null;
            this.laTextBox2.CurrentRecordNum = 0;
            this.laTextBox2.DataItem = null;
            this.laTextBox2.IsInput = false;
            this.laTextBox2.Location = new Point(202, 316);
            this.laTextBox2.Name = "laTextBox2";
            this.laTextBox2.Size = new Size(100, 20);
            this.laTextBox2.TabIndex = 21;
            // 
            // rowList4
            // 
            this.rowList4.AlternatingRowColor = Color.White;
            this.rowList4.BackColor = SystemColors.HotTrack;
            this.rowList4.ColumnCursorHeight = 0;
            this.rowList4.CurrentRowNum = 0;
            this.rowList4.DataRows = null;
            this.rowList4.DesignRowCount = 1;
            this.rowList4.Font = new Font("ＭＳ ゴシック", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.rowList4.FooterHeight = 1;
            this.rowList4.FooterWidth = 872;
            this.rowList4.GridType = MeisaiType.Normal;
            this.rowList4.HeaderHeight = 1;
            this.rowList4.HeaderWidth = 872;
            this.rowList4.Location = new Point(3, 242);
            this.rowList4.MeisaiCells.Add((Cell)resources.GetObject("rowList4.MeisaiCells"));
            this.rowList4.MeisaiCells.Add((Cell)resources.GetObject("rowList4.MeisaiCells1"));
            this.rowList4.MeisaiCells.Add((Cell)resources.GetObject("rowList4.MeisaiCells2"));
            this.rowList4.MeisaiCells.Add((Cell)resources.GetObject("rowList4.MeisaiCells3"));
            this.rowList4.MeisaiCells.Add((Cell)resources.GetObject("rowList4.MeisaiCells4"));
            this.rowList4.MeisaiCells.Add((Cell)resources.GetObject("rowList4.MeisaiCells5"));
            this.rowList4.MeisaiCells.Add((Cell)resources.GetObject("rowList4.MeisaiCells6"));
            this.rowList4.MeisaiCells.Add((Cell)resources.GetObject("rowList4.MeisaiCells7"));
            this.rowList4.MeisaiCells.Add((Cell)resources.GetObject("rowList4.MeisaiCells8"));
            this.rowList4.MeisaiCells.Add((Cell)resources.GetObject("rowList4.MeisaiCells9"));
            this.rowList4.MeisaiCells.Add((Cell)resources.GetObject("rowList4.MeisaiCells10"));
            this.rowList4.MeisaiCells.Add((Cell)resources.GetObject("rowList4.MeisaiCells11"));
            this.rowList4.MeisaiCells.Add((Cell)resources.GetObject("rowList4.MeisaiCells12"));
            this.rowList4.MeisaiCells.Add((Cell)resources.GetObject("rowList4.MeisaiCells13"));
            this.rowList4.MeisaiCells.Add((Cell)resources.GetObject("rowList4.MeisaiCells14"));
            this.rowList4.MeisaiCells.Add((Cell)resources.GetObject("rowList4.MeisaiCells15"));
            this.rowList4.MeisaiCells.Add((Cell)resources.GetObject("rowList4.MeisaiCells16"));
            this.rowList4.MeisaiCells.Add((Cell)resources.GetObject("rowList4.MeisaiCells17"));
            this.rowList4.MeisaiCells.Add((Cell)resources.GetObject("rowList4.MeisaiCells18"));
            this.rowList4.MeisaiCells.Add((Cell)resources.GetObject("rowList4.MeisaiCells19"));
            this.rowList4.MeisaiFixedCells.Add((FixedCell)resources.GetObject("rowList4.MeisaiFixedCells"));
            this.rowList4.MeisaiFixedCells.Add((FixedCell)resources.GetObject("rowList4.MeisaiFixedCells1"));
            this.rowList4.MeisaiFixedCells.Add((FixedCell)resources.GetObject("rowList4.MeisaiFixedCells2"));
            this.rowList4.MeisaiFixedCells.Add((FixedCell)resources.GetObject("rowList4.MeisaiFixedCells3"));
            this.rowList4.MeisaiFixedCells.Add((FixedCell)resources.GetObject("rowList4.MeisaiFixedCells4"));
            this.rowList4.Name = "rowList4";
            this.rowList4.RowCursorWidth = 0;
            this.rowList4.ShowColumnCursor = false;
            this.rowList4.ShowRowCursor = false;
            this.rowList4.Size = new Size(872, 256);
            this.rowList4.TabIndex = 20;
            this.rowList4.Text = "rowList4";
            // 
            // laRadioGroup2
            // 
            this.laRadioGroup2.BackColor = Color.LightGray;
            this.laRadioGroup2.Cell = null;
            this.laRadioGroup2.Controls.Add(this.laRadioButton3);
            this.laRadioGroup2.Controls.Add(this.laRadioButton4);
            this.laRadioGroup2.CurrentRecordNum = 0;
            this.laRadioGroup2.DataItem = null;
            this.laRadioGroup2.Font = new Font("ＭＳ ゴシック", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.laRadioGroup2.ForeColor = Color.Black;
            this.laRadioGroup2.IsDBFirstSetting = true;
            this.laRadioGroup2.Location = new Point(109, 191);
            this.laRadioGroup2.Name = "laRadioGroup2";
            this.laRadioGroup2.RadioButton.Add(this.laRadioButton3);
            this.laRadioGroup2.RadioButton.Add(this.laRadioButton4);
            this.laRadioGroup2.Size = new Size(229, 19);
            this.laRadioGroup2.TabIndex = 25;
            // 
            // laRadioButton3
            // 
            this.laRadioButton3.Location = new Point(6, -2);
            this.laRadioButton3.Name = "laRadioButton3";
            this.laRadioButton3.Size = new Size(65, 24);
            this.laRadioButton3.TabIndex = 0;
            this.laRadioButton3.TabStop = true;
            this.laRadioButton3.Text = "１枚";
            this.laRadioButton3.UseVisualStyleBackColor = true;
            // 
            // laRadioButton4
            // 
            this.laRadioButton4.Location = new Point(116, -2);
            this.laRadioButton4.Name = "laRadioButton4";
            this.laRadioButton4.Size = new Size(65, 24);
            this.laRadioButton4.TabIndex = 1;
            this.laRadioButton4.TabStop = true;
            this.laRadioButton4.Text = "２枚";
            this.laRadioButton4.UseVisualStyleBackColor = true;
            // 
            // laRadioGroup1
            // 
            this.laRadioGroup1.BackColor = Color.LightGray;
            this.laRadioGroup1.Cell = null;
            this.laRadioGroup1.Controls.Add(this.laRadioButton1);
            this.laRadioGroup1.Controls.Add(this.laRadioButton2);
            this.laRadioGroup1.CurrentRecordNum = 0;
            this.laRadioGroup1.DataItem = null;
            this.laRadioGroup1.Font = new Font("ＭＳ ゴシック", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.laRadioGroup1.ForeColor = Color.Black;
            this.laRadioGroup1.IsDBFirstSetting = true;
            this.laRadioGroup1.Location = new Point(109, 171);
            this.laRadioGroup1.Name = "laRadioGroup1";
            this.laRadioGroup1.RadioButton.Add(this.laRadioButton1);
            this.laRadioGroup1.RadioButton.Add(this.laRadioButton2);
            this.laRadioGroup1.Size = new Size(229, 19);
            this.laRadioGroup1.TabIndex = 24;
            // 
            // laRadioButton1
            // 
            this.laRadioButton1.Location = new Point(6, -2);
            this.laRadioButton1.Name = "laRadioButton1";
            this.laRadioButton1.Size = new Size(95, 24);
            this.laRadioButton1.TabIndex = 0;
            this.laRadioButton1.TabStop = true;
            this.laRadioButton1.Text = "１人１枚";
            this.laRadioButton1.UseVisualStyleBackColor = true;
            // 
            // laRadioButton2
            // 
            this.laRadioButton2.Location = new Point(116, -2);
            this.laRadioButton2.Name = "laRadioButton2";
            this.laRadioButton2.Size = new Size(95, 24);
            this.laRadioButton2.TabIndex = 1;
            this.laRadioButton2.TabStop = true;
            this.laRadioButton2.Text = "１人２枚";
            this.laRadioButton2.UseVisualStyleBackColor = true;
            // 
            // Table_KSITYO_3
            // 
            this.AutoScaleDimensions = new SizeF(7F, 13F);
            this.ClientSize = new Size(1062, 583);
            this.Name = "Table_KSITYO_3";
            this.Load += new EventHandler(this.Table_KSITYO_3_Load);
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
    }
}
