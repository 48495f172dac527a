/*
 * Runs a list-and-detail entry screen over the table set up by InitializeHoteiGrid("KSYAIN1",
 * "VIEWIDX", …): a grid of rows, a RowList showing the current row's detail, and side buttons to
 * add, delete, move, sort, search and clear a filter. The constructor binds the DataManager D,
 * makes sure a row exists, and recalculates a table that was empty while keeping D.Modified as it
 * was. Most button handlers commit the cell being edited, do their work inside
 * Start/EndButtonClick, then rerun ChangeButtonEnabled, which uses button7.Enabled as the "filter
 * active" flag. Deleting a row also deletes the KOBETU1–8 and KMESAI1 rows with the same VIEWIDX.
 * The BeforeCalculate override reacts to particular field numbers before a value is stored.
 */
#region Using
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Controls;

#endregion

namespace Hand.Fendevio.Hotei30 {
	public partial class Table_KSYAIN : FormMDIBaseHotei , IHoteiGamen1{
		#region ToolBarDataSelect
		/// <summary>  ツールバー  </summary>
		public new ToolBarDataSelect1 ToolBarDataSelect {
			// Declared with new, so code holding the form as its base type gets the base member,
			// not this toolbar.
			get { return toolBarDataSelect11; }
		}
		#endregion

		/// <summary> 社員検索フォーム</summary>
		private FormEmployeeSerch _formEmployeeSerch;


		/// <summary>
		/// Bounds of the filtered row range. With no filter they are 0 and the last row index; for
		/// an empty grid _lastIndex becomes -1.
		/// </summary>
		private int _firstIndex;
		private int _lastIndex;

		/// <summary>
		/// 検索最初
		/// </summary>
		public int FirstIndex {
			get { return _firstIndex; }
			set { _firstIndex = value; }
		}

		/// <summary>
		/// 検索最後
		/// </summary>
		public int LastIndex {
			get { return _lastIndex; }
			set { _lastIndex = value; }
		}

		#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public Table_KSYAIN() {
			// Builds the controls only and leaves D unassigned, so members that use D need the
			// other constructor.
			InitializeComponent();
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="dataManager_"></param>
		public Table_KSYAIN(DataManager dataManager_) {
			InitializeComponent();
			D = dataManager_;

			//グリッドの設定
			InitializeHoteiGrid("KSYAIN1", "VIEWIDX", false, MDIType.Normal);

			//データ選択ツールバー初期処理
			this.toolBarDataSelect11.Initialize(this);
			// Hides toolbar buttons this screen does not offer. The submit button is relabelled
			// because ToolBarExecuteTeisyutuKubun is overridden to open individual entry instead.
			toolBarDataSelect11.buttonNew.Visible = false;
			toolBarDataSelect11.buttonList.Visible = false;
			toolBarDataSelect11.buttonAcceptance.Visible = false;
			toolBarDataSelect11.buttonTeisyutu.Text = "個別入力" + Environment.NewLine + "(Ctrl+E)";

			// This combo flag is set true here and on each allowed cell entry, and
			// SetIsNoChangeBeforeCalc lets outside code change it.
			laComboBox1.IsNoChangeBeforeCalc = true;

			//空データチェック
			bool OldInvalid = D.T.Tables[TableName].Rows.Count < 1;

			//データが１件も無いとき
			HoteiUtility.CreateNewData(D, 1, TableName);

			//在職条件
			if (OldInvalid) {
				//データ変更前に退避
				bool modified = D.Modified;
				// Calculation takes the first six characters of the table name; for "KSYAIN1" that
				// is "KSYAIN". Failures are swallowed, and Modified is restored afterwards so an
				// automatic first calculation does not count as a user edit.
				try {
					D.ForcedInvokeCalculate(TableName.Substring(0, 6));
				} catch {
				}
				//更新フラグを戻す
				D.Modified = modified;
			}
			//絞込関連
			_firstIndex = 0;
			// Counted from the data table here, but from the grid when EnabledButtonRefine clears
			// a filter.
			_lastIndex = D.T.Tables[TableName].Rows.Count - 1;
			dataGridView1.CellEnter += new DataGridViewCellEventHandler(dataGridView1_CellEnter);
		}
		#endregion

		/// <summary>
		/// DPI環境設定値変更時の処理
		/// </summary>
		public override void DPISizeChange() {
			// After the base rescales for DPI, each button keeps its Y position and moves to 10
			// pixels right of rowList1. With the designer's X 3 and width 590, the button column
			// lands at X 603.
			base.DPISizeChange();
			this.button1.Location      = new System.Drawing.Point(this.rowList1.Location.X + this.rowList1.Width + 10, this.button1.Location.Y);
			this.button2.Location      = new System.Drawing.Point(this.button1.Location.X, this.button2.Location.Y);
			this.button3.Location      = new System.Drawing.Point(this.button1.Location.X, this.button3.Location.Y);
			this.button4.Location      = new System.Drawing.Point(this.button1.Location.X, this.button4.Location.Y);
			this.button5.Location      = new System.Drawing.Point(this.button1.Location.X, this.button5.Location.Y);
			this.button6.Location      = new System.Drawing.Point(this.button1.Location.X, this.button6.Location.Y);
			this.button7.Location      = new System.Drawing.Point(this.button1.Location.X, this.button7.Location.Y);

		}

		
		
		#region DBReDraw
		/// <summary>
		/// DB再描画
		/// </summary>
		public override void DBReDraw() {
			// The grid is redrawn first, then the detail list is rebound and the button states
			// refreshed.
			GridRedraw(false);
			SelectDataReDraw();
		}

		/// <summary>
		/// SelectDataだけ再描画
		/// </summary>
		public override void SelectDataReDraw() {
			// Builds the filter "<Column1 name> = <Index>", so the detail list shows only rows for
			// the current key, ordered by SortColumn.
			rowList1.meisai.DataRows = D.T.Tables[TableName].Select(Column1.ColumnName + " = " + Index, SortColumn);
			//ボタン表示切替
			ChangeButtonEnabled();
		}

		#endregion

		#region GridColumnSetting
		protected override void SettingColumn() {
			base.SettingColumn();
			// The key column stays in the grid but hidden; only C11 and C14 are shown, with C14 at
			// the name width.
			Column1.IsVisible = false;
			Column2.ColumnName = "C11";

			Column3.ColumnName = "C14";
			Column3.Width = HoteiUtility.SYAIN_SIMEI_SIZE;
		}
		#endregion


		#region ChangeButtonEnabled
		/// <summary>
		/// サポート入れボタンの表示切替
		/// </summary>
		private void ChangeButtonEnabled() {
			try {
				// button7 is enabled only while a filter is on, so EnabledButtonRefine must set it
				// before calling this method.
				if (D.IsReadOnly || button7.Enabled) {
					//更新禁止の場合、または絞込中の場合は常にボタン消す
					button1.Enabled = false;
					button2.Enabled = false;
					button3.Enabled = false;
					button4.Enabled = false;
					button5.Enabled = false;
				}
				else {
					//更新可能な場合は、行数１以外は表示する
					this.button1.Enabled = true;
					//どうも、削除した場合などにVIEWIDXの振り直しが入った直後は
					//dataGridView1.RowCountが更新されず、行数を読めない事があるみたい
					//これは「dataGridView1.CurrentCell.RowIndex」を呼ぶと回避出来るみたいなのだが、
					//呼び出し前にRowCountを取得しておくと取得できない。
					//ので、今後影響出る可能性有りだが、ひとまずでCurrentCellを先に取得しておく
					int row = this.dataGridView1.CurrentCell.RowIndex;

					// Example with 3 rows and the cursor on row 0: delete on (3 > 1), up off (0 >
					// 0 is false), down on (0 < 2). With a single row, delete, up and down are all
					// off, so the last row cannot be removed.
					this.button2.Enabled = this.dataGridView1.Rows.Count > 1;
					this.button3.Enabled = row > 0;
					this.button4.Enabled = row < this.dataGridView1.Rows.Count - 1;
					this.button5.Enabled = true;
				}
			} catch {
			}
		}
		#endregion

		#region 新規処理
		/// <summary>
		/// 新規処理
		/// </summary>
		private void CreateNewData() {
			// The new row number is one past the current count (4 rows gives 5), while the
			// constructor passes 1 for the first row.
			HoteiUtility.CreateNewData(D, D.T.Tables[TableName].Rows.Count + 1, TableName);
		}
		#endregion



		#region ToolBarExecuteTeisyutuKubun
		public override void ToolBarExecuteTeisyutuKubun(object sender, EventArgs e) {
			// Commits the cell being edited before switching to the individual-entry screen, so
			// the pending value is not lost.
			if (Row.Editor != null) {
				(Row.Editor as IInputCompo).LeaveCell();
			}

			(MdiParent as FormMain).MDIFormShow("KOBETU", "NENTYO", "個別入力");
				
		}
		#endregion



		#region button1_Click
		/// <summary>
		/// button1,新規処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void button1_Click(object sender, EventArgs e) {
			try {
				HoteiUtility.StartButtonClick(sender as Button);
				if (this.Row.Editor != null) {
					(this.Row.Editor as IInputCompo).LeaveCell();
				}
				
				// Order matters: add the row, recalculate, redraw every MDI child, then
				// ToolBarExecuteLast moves to the last row so the new row is selected.
				CreateNewData();
				D.ForcedInvokeCalculate(TableName.Substring(0, 6));
				
				(this.MdiParent as FormMain).RedrawMDIChildren();
				ToolBarExecuteLast(sender, e);
			} catch {
			}
			// Outside the try, so the button is released and states refreshed even if a step above
			// throws.
			HoteiUtility.EndButtonClick(sender as Button); 
			ChangeButtonEnabled();
		}
		#endregion

		#region BeforeButtonDelete
		/// <summary>
		/// 削除ボタンが押される前に呼ばれる処理
		/// </summary>
		/// <param name="row_">削除する前における行データ</param>
		/// <param name="D_">データ本体</param>	
		public override void BeforeButtonDelete(DataRow row_, DataManager D_) {
			// Events are turned off so the cascaded deletes do not trigger calculation. They are
			// turned back on after the catch, whether or not a delete failed.
			try {
				//計算停止
				D.InvokeEvent = false;

				//FormMDIBaseHoteiのデフォルト処理を呼ぶ
				base.BeforeButtonDelete(row_, D);
				// The deleted row's C1 is its VIEWIDX in the related tables. For C1 = 3 the filter
				// is "VIEWIDX = 3".
				string cond = "VIEWIDX = " + row_["C1"].ToString();
				//各明細も削除

				
				HoteiUtility.DeleteRows(D.T.Tables["KOBETU1"],D.T.Tables["KOBETU1"].Select(cond));
				HoteiUtility.DeleteRows(D.T.Tables["KOBETU2"], D.T.Tables["KOBETU2"].Select(cond));
				HoteiUtility.DeleteRows(D.T.Tables["KOBETU3"], D.T.Tables["KOBETU3"].Select(cond));
				HoteiUtility.DeleteRows(D.T.Tables["KOBETU4"], D.T.Tables["KOBETU4"].Select(cond));
				HoteiUtility.DeleteRows(D.T.Tables["KOBETU5"], D.T.Tables["KOBETU5"].Select(cond));
				HoteiUtility.DeleteRows(D.T.Tables["KOBETU6"], D.T.Tables["KOBETU6"].Select(cond));
				HoteiUtility.DeleteRows(D.T.Tables["KOBETU7"], D.T.Tables["KOBETU7"].Select(cond));
				HoteiUtility.DeleteRows(D.T.Tables["KOBETU8"], D.T.Tables["KOBETU8"].Select(cond));

				// If a table throws, the error is only shown as a debug message, and the tables
				// after it keep their matching rows.
				HoteiUtility.DeleteRows(D.T.Tables["KMESAI1"], D.T.Tables["KMESAI1"].Select(cond));
			} catch(Exception err) {
				HoteiUtility.DebugMessageShow(err.ToString());
			}
			//計算開始
			D.InvokeEvent = true;
		}
		#endregion
		
		#region button2_Click
		/// <summary>
		/// button2,削除ボタン処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void button2_Click(object sender, EventArgs e) {
			try {
				HoteiUtility.StartButtonClick(sender as Button);
				ButtonDelete();
			} catch {
			}
			HoteiUtility.EndButtonClick(sender as Button);
			ChangeButtonEnabled();
		}
		#endregion
		
		#region button3_Click
		/// <summary>
		/// button3,上に移動処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void button3_Click(object sender, EventArgs e) {
			try {
				HoteiUtility.StartButtonClick(sender as Button);
				ButtonUp();
			} catch {
			}
			HoteiUtility.EndButtonClick(sender as Button);
			ChangeButtonEnabled();
		}
		#endregion
		
		#region button4_Click
		/// <summary>
		/// button4,下に移動処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void button4_Click(object sender, EventArgs e) {
			try {
				HoteiUtility.StartButtonClick(sender as Button);
				ButtonDown();
			} catch {
			}
			HoteiUtility.EndButtonClick(sender as Button);
			ChangeButtonEnabled();
		}
		#endregion

		#region button5_Click
		/// <summary>
		/// button5, 並べ替え
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void button5_Click(object sender, System.EventArgs e) {
			try {
				HoteiUtility.StartButtonClick(sender as Button);
				if (this.Row.Editor != null) {
					(this.Row.Editor as IInputCompo).LeaveCell();
				}
				// Opens the sort dialog modally; the using block disposes it once it closes.
				using (FormSort1 f = new FormSort1(this, FormSort1.SortID.SYAIN)) {
					f.ShowDialog();
				}


			} catch {
			}
			HoteiUtility.EndButtonClick(sender as Button);
		}
		
		#endregion

		#region button6_Click
		/// <summary>
		/// button6, 検索
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void button6_Click(object sender, EventArgs e) {
			try {
				if (this.Row.Editor != null) {
					(this.Row.Editor as IInputCompo).LeaveCell();
				}
				
				// Only one search window exists at a time. It is created once and kept in
				// _formEmployeeSerch, and later clicks just activate it until its FormClosed
				// handler clears the field.
				if (_formEmployeeSerch == null) {
					// 検索フォーム
					FormEmployeeSerch _form = new FormEmployeeSerch(this);
					_form.FormClosed += new FormClosedEventHandler(_form_FormClosed);
					_form.TopMost = false;
					//オーナー設定
					AddOwnedForm(_form);
					//ローカル変数にて保持
					_formEmployeeSerch = _form;
					_form.Show();
				}
				else {
					_formEmployeeSerch.Activate();
				}
			} catch {
			}
			
		}
		#endregion
		
		#region button7_Click
		/// <summary>
		/// 絞込解除
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void button7_Click(object sender, EventArgs e) {
			try {
				HoteiUtility.StartButtonClick(sender as Button);
				// Clearing the filter unhides every grid row and resets the range.
				EnabledButtonRefine(false);
			} catch {
			}
			HoteiUtility.EndButtonClick(sender as Button);
		}

		#region EnabledButtonRefine
		/// <summary>
		/// 絞り込みボタンの使用可・不可を設定し、
		/// 不可に設定した場合は行の表示を元に戻す
		/// </summary>
		/// <param name="_enabled">true:可,false:不可</param>
		public void EnabledButtonRefine(bool _enabled) {
			// Passing true does not hide rows itself; it only turns on button7 and the "filter
			// shown" label. Passing false restores the full range; with 5 grid rows that is 0 to
			// 4.
			if (!_enabled) {
				//行の可視設定をすべて表示（true）にする
				for (int _i = 0; _i < dataGridView1.Rows.Count; _i++) {
					dataGridView1.Rows[_i].Visible = true;
				}
				//絞込開始位置のクリア
				_firstIndex = 0;
				//絞込終了位置を最終行にする
				_lastIndex = dataGridView1.RowCount - 1;
			}
			button7.Enabled = _enabled;
			labelRefine.Visible = _enabled;

			ChangeButtonEnabled();
		}
		#endregion

		/// <summary>
		/// Lets other code check whether a filter is active.
		/// </summary>
		public bool IsEnabledButtonResetRefine{
			get{
				return button7.Enabled;
			}

		}

		#endregion

		#region 社員検索フォーム_Close
		/// <summary>
		/// 社員検索フォームが閉じられた後に行う処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _form_FormClosed(object sender, FormClosedEventArgs e) {
			// Clearing the reference makes the next search click create a new window.
			_formEmployeeSerch = null;
		}
		#endregion

		#region Deactivate
		/// <summary>
		/// 非アクティブ時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Table_KSYAIN_Deactivate(object sender, EventArgs e) {
			// Closing here also fires FormClosed, which resets _formEmployeeSerch.
			if (_formEmployeeSerch != null) {
				_formEmployeeSerch.Close();
			}
		}
		#endregion

		#region FormMDIBase_BeforeCalculate
		/// <summary>
		/// e.Value holds the text being entered, not yet stored in the row, so each case compares
		/// the row's current values with that incoming value.
		/// </summary>
		public override void FormMDIBase_BeforeCalculate(CalcEventArgs e) {
			base.FormMDIBase_BeforeCalculate(e);
			try {
				switch (GetActiveFldNo()) {
					case "KSYAIN_D_1_C19":
						#region 税務署の特記欄に入力する情報の読み込み
						int Inc = 0;
						int CurInc = (int)GetActiveRow()["C2"];
						// Combo index 0 means no selection and stores 0. Index n maps to the
						// (n-1)th KSITYO1 row in VIEWIDX order: SelectedIndex 2 stores
						// ROWS[1]["C1"] into C2.
						if (laComboBox1.SelectedIndex > 0) {
							DataRow[] ROWS = D.T.Tables["KSITYO1"].Select("", "VIEWIDX");
							Inc = (int)ROWS[laComboBox1.SelectedIndex - 1]["C1"];
						}
						if (Inc == CurInc)
							break; //タグが変わってない時終わり
						// When the input is being cancelled, events are turned back on so writing
						// C2 recalculates, and the screens are redrawn afterwards.
						if (e.Handled) D.InvokeEvent = true;
						GetActiveRow()["C2"] = Inc;
						if (e.Handled) {
							if (this.Parent.Parent is FormMainBase)
								((this.Parent.Parent) as FormMainBase).RedrawMDIChildren();
							else
								this.ReDraw();
						}
						#endregion
						break;
					case "KSYAIN_D_1_C28":
					case "KSYAIN_D_1_C29":
					case "KSYAIN_D_1_C30":
					case "KSYAIN_D_1_C33":
						#region 在職状況入力
						{
							DataRow _ksyain = GetActiveRow();
							// Takes the first KOBETU2 row with this row's VIEWIDX; if there is
							// none, indexing throws and the outer catch shows the error.
							DataRow _kobetu2 = D.T.Tables["KOBETU2"].Select("VIEWIDX = " + _ksyain["C1"].ToString(), "")[0];

							int NYU_NENGAPPI = (int)_ksyain["C28"];
							int TAISYOKU_NENGAPPI = (int)_ksyain["C29"];
							int TAISYOKU_GUN = (int)_ksyain["C30"];
							string TAISYOKU_GENGO = _ksyain["C33"].ToString();
							// Runs only while at least one of the four fields is still empty: the
							// incoming value fills in its field, and the rule is checked once all
							// four are set.
							if (NYU_NENGAPPI != 0 && TAISYOKU_NENGAPPI != 0 && TAISYOKU_GUN != 0 && TAISYOKU_GENGO != "")
								break;

							if (GetActiveFldNo() == "KSYAIN_D_1_C28")
								NYU_NENGAPPI = int.Parse(e.Value);
							if (GetActiveFldNo() == "KSYAIN_D_1_C29")
								TAISYOKU_NENGAPPI = int.Parse(e.Value);
							if (GetActiveFldNo() == "KSYAIN_D_1_C30")
								TAISYOKU_GUN = int.Parse(e.Value);
							if (GetActiveFldNo() == "KSYAIN_D_1_C33")
								TAISYOKU_GENGO = e.Value;

							if (NYU_NENGAPPI == 0 || TAISYOKU_NENGAPPI == 0 || TAISYOKU_GUN == 0 || TAISYOKU_GENGO == "")
								break;
							// The check passes when C33 is "平" and C28 ≤ GetNenbun, or C33 is "令"
							// and C28 ≤ GetNenbun − 30. For example, with GetNenbun 40 and "令",
							// C28 must be at most 10.
							if (!(
								(TAISYOKU_GENGO == "平" && NYU_NENGAPPI <= Table_KKIHON.GetNenbun(D)) ||
								(TAISYOKU_GENGO == "令" && NYU_NENGAPPI <= Table_KKIHON.GetNenbun(D) - 30))) break;

							// Once KOBETU2 C401 is nonzero, C23 is not set and the prompt is not
							// shown again.
							if ((byte)_kobetu2["C401"] != 0) break;

							// C23 is written with events off so the write does not recalculate,
							// then the screen is redrawn before the question is asked.
							D.InvokeEvent = false;
							_ksyain["C23"] = 1;
							D.InvokeEvent = true;
							ReDraw();

							if (MessageMan.MessageShow("HOTEI037") != "Yes") break;
							D.InvokeEvent = false;
							_kobetu2["C401"] = 1;
							D.InvokeEvent = true;
						}
						#endregion
						break;
					case "KSYAIN_D_1_C23":
						#region 就学中得存在チェック（在勤経過年月チェック）
						// Setting C23 to "0" while C39 or C40 is filled asks for confirmation. Any
						// answer other than "OK" cancels the input and puts focus back on C23;
						// "OK" cancels it only when the data is read-only.
						if (e.Value == "0") {
							DataRow _ksyain = GetActiveRow();
							if (_ksyain["C39"].ToString() != string.Empty ||
								_ksyain["C40"].ToString() != string.Empty) {
								if (MessageMan.MessageShow("HOTEI079") == "OK") {
									if (D.IsReadOnly) {
										//更新禁止のときは入力取り消し
										e.Handled = true;
										this.ReDraw();
										this.MoveFieldNo("KSYAIN_D_1_C23");
									}
								} else {
									//入力取り消し
									e.Handled = true;
									this.ReDraw();
									//フィールド再設定
									this.MoveFieldNo("KSYAIN_D_1_C23");
								}
							}
						}
						#endregion
						break;
				}
			} catch (Exception err) {
				HoteiUtility.DebugMessageShow(err.ToString());
			}
		}
		#endregion
		#region Table_KSYAIN_Load
		/// <summary>
		/// Table_KSYAIN_Load
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Table_KSYAIN_Load(object sender, EventArgs e) {
			(MdiParent as FormMain).SetMenuList("NENTYO", "年末調整");
		}
		#endregion

		#region Table_KSYAIN_FormClosed
		private void Table_KSYAIN_FormClosed(object sender, FormClosedEventArgs e){
			EnabledButtonRefine(false);
		}
		#endregion

		#region FormMDIBase_InputAreaSizeChange
		/// <summary>
		/// 入力エリアのサイズ変更時
		/// </summary>
		/// <param name="e"></param>
		public override void FormMDIBase_InputAreaSizeChange(SizeChangeEventArgs e) {
			string fldNo = e.FNo;
			base.FormMDIBase_InputAreaSizeChange(e);
		}
		#endregion

		#region dataGridView1_CellEnter
		private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e){
			try{
				#region 記載年月日抑止の対応
				// The fourth part of the field number is the column, so "KSYAIN_D_1_C41" gives
				// "C41". Its flag is read from column "A_C41", and a flag of 1 on C41 sends focus
				// to C30 in the same row.
				string gridField = GetActiveFldNo().Split(new char[] { '_' })[3];
				if ((byte)GetActiveRow()[string.Format("A_{0}", gridField)] == 1) {
					switch (gridField) {
						case "C41":
							this.MoveFieldNo("KSYAIN_D_1_C30", this.GetActiveRowIndex());
							break;
					}
				}
				#endregion

				// Each allowed cell entry resets the combo flag to true.
				if (CanCellEnter) {
					laComboBox1.IsNoChangeBeforeCalc = true;
				}
				
			} catch {
			}
		}
		#endregion


		public void SetIsNoChangeBeforeCalc(bool isNoChangeBeforeCalc_){
			laComboBox1.IsNoChangeBeforeCalc = isNoChangeBeforeCalc_;
		}

		#region FormMDIBase_AfterComboBoxLoadCell
		/// <summary>
		/// オルタナが初期表示となったとき
		/// </summary>
		public override void AfterComboBoxLoadCell() {
			base.AfterComboBoxLoadCell();
			try {
				// The reverse of the C19 mapping in BeforeCalculate: find the KSITYO1 row whose C1
				// equals C2 and whose C11 matches the combo text, then select index I + 1. The
				// loop does not stop at a match, so the last match wins; with no match the
				// selection stays as it was.
				string FldNo = laComboBox1.GetFldNo();
				switch (FldNo) {
					case "KSYAIN_D_1_C19":
						//税務署の特記欄に入力する情報
						DataRow[] ROWS = D.T.Tables["KSITYO1"].Select("", "VIEWIDX");
						int Inc = (int)GetActiveRow()["C2"];
						for (int I = 0; I < ROWS.Length; I++) {
							if (Inc == (int)ROWS[I]["C1"] && 
								laComboBox1.Text == ROWS[I]["C11"].ToString())
								laComboBox1.SelectedIndex = I + 1;
						}
						break;
				}
			} catch (Exception e) {
				// Errors are only shown as a debug message, and the combo keeps whatever selection
				// it already had.
				HoteiUtility.DebugMessageShow(e.ToString());
			}
		}
		#endregion
	}
}
