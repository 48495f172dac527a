/*
 * Base for MDI child input screens that show DataManager values through Rows controls. On Load it
 * gathers every Rows on the screen (the meisai and footer of each RowList, plus Rows placed
 * directly) and gives each one the DataManager. It forwards their cell, size, combo, calculation
 * and move events to virtual hooks. It tracks the Rows holding the current cell, which Row,
 * GetActive* and MoveFieldNo read. D must be set before Load for the rows to be collected and the
 * initial focus to be set; after each calculation the default hook redraws everything.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Hand.Fendevio.FendevioCommon2;
using Hand.Fendevio.Lambda.Controls;

namespace Hand.Fendevio.Lambda
{
	/// <summary>
	/// 帳票入力画面（MDI子フォーム）の基底クラス
	/// 画面上の行（Rows）を集め、データマネージャの値を表示・入力させる
	/// </summary>
	public class FormMDIBase : Form
	{
		#region メンバ変数の定義

		/// <summary>データマネージャ</summary>
		private DataManager _d = null;
		/// <summary>初期表示でフォーカスする項目</summary>
		private string _defaultFieldNo = "";
		/// <summary>画面上の行（RowList の明細・フッタ、画面に直接置いた行）</summary>
		private List<Rows> _rowList = new List<Rows>();
		/// <summary>現在のセルがある行</summary>
		private Rows _activeRows = null;
		/// <summary>入力中のコンポーネントを持つ行（画面上の行がないときに使う）</summary>
		private Row _row = new Row();
		/// <summary>スクロール範囲を決めるダミーのコントロール</summary>
		protected Control DummyScrollControl;

		#endregion

		#region プロパティ

		/// <summary>
		/// データマネージャ
		/// </summary>
		public DataManager D
		{
			get { return _d; }
			set
			{
				_d = value;
				// Rows already collected get the new manager here; Rows collected later get it in
				// AddRows.
				foreach (Rows rows in _rowList)
				{
					rows.DataManager = value;
				}
			}
		}

		/// <summary>
		/// 現在のセルがある行（入力中のコンポーネントは Row.Editor）
		/// </summary>
		public Row Row
		{
			get
			{
				// Falls back to the form's own _row when no Rows is active or the active one is
				// not a Row, so this never returns null.
				Row row = _activeRows as Row;
				return row ?? _row;
			}
		}

		/// <summary>
		/// 画面上の行の一覧
		/// </summary>
		public List<Rows> RowList
		{
			get { return _rowList; }
		}

		/// <summary>
		/// 初期表示でフォーカスする項目
		/// </summary>
		public string DefaultFieldNo
		{
			get { return _defaultFieldNo; }
			set { _defaultFieldNo = value; }
		}

		/// <summary>
		/// 製品個別のメッセージ
		/// </summary>
		public MessageManager MessageMan
		{
			// Null until D is set.
			get { return _d != null ? _d.MessageManKobetu : null; }
		}

		/// <summary>
		/// メインフォーム
		/// </summary>
		public FormMainBase MdiParentForm
		{
			// Null when there is no MDI parent or it is not a FormMainBase.
			get { return this.MdiParent as FormMainBase; }
		}

		#endregion

		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public FormMDIBase()
		{
			// MDIScrollControl moves this 1x1 label to the bottom-right edge of the content; with
			// AutoScroll on, its position sets how far the form can scroll.
			this.DummyScrollControl = new Label();
			this.DummyScrollControl.Size = new Size(1, 1);
			this.DummyScrollControl.Location = new Point(0, 0);
			this.DummyScrollControl.Name = "DummyScrollControl";
			this.AutoScroll = true;
			this.Controls.Add(this.DummyScrollControl);
		}

		#endregion

		#region 表示

		/// <summary>
		/// 初期表示：行を集めて表示し、既定の項目にフォーカスする
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// 画面の Load（一覧の作成など）の後に、行を集めて表示する
			if (_d != null)
			{
				// Clearing first drops anything added to RowList before Load, so the list matches
				// the controls found now.
				_rowList.Clear();
				RowSetting(this.Controls);
				ReDraw();
			}

			// Focus moves only when there is a DataManager and a default field; the DPI and scroll
			// adjustments below run either way.
			if (_d != null && _defaultFieldNo != "")
			{
				MoveFieldNo(_defaultFieldNo);
			}
			DPISizeChange();
			MDIScrollControl();
		}

		/// <summary>
		/// 画面上の行を集める（RowList は明細とフッタ）
		/// </summary>
		/// <param name="controls_">探すコントロール</param>
		public void RowSetting(Control.ControlCollection controls_)
		{
			foreach (Control c in controls_)
			{
				// A RowList contributes only its meisai and footer and is not searched further; a
				// Rows is not searched into either. Any other control is searched recursively, so
				// the list follows depth-first control order, and that order decides which Rows
				// GetCell finds first.
				if (c is RowList)
				{
					AddRows(((RowList)c).meisai);
					AddRows(((RowList)c).footer);
				}
				else if (c is Rows)
				{
					AddRows((Rows)c);
				}
				else
				{
					RowSetting(c.Controls);
				}
			}
		}

		/// <summary>
		/// 行を登録する
		/// </summary>
		private void AddRows(Rows rows_)
		{
			// Null parts of a RowList and Rows already in the list are skipped, so running
			// RowSetting again registers each Rows only once.
			if (rows_ == null || _rowList.Contains(rows_)) return;

			_rowList.Add(rows_);
			// The manager may still be null here; the D setter fills it in later.
			rows_.DataManager = _d;
			// 集め直したときに二重に登録しない
			rows_.ChangeFixedCell -= new ChangeFixedCellEventHandler(FormMDIBase_ChangeFixedCell);
			rows_.ChangeFixedCell += new ChangeFixedCellEventHandler(FormMDIBase_ChangeFixedCell);
			rows_.EnterCell -= new EventHandler(Rows_EnterCell);
			rows_.EnterCell += new EventHandler(Rows_EnterCell);
			rows_.InputAreaSizeChange -= new EventHandler<SizeChangeEventArgs>(Rows_InputAreaSizeChange);
			rows_.InputAreaSizeChange += new EventHandler<SizeChangeEventArgs>(Rows_InputAreaSizeChange);
			rows_.ComboBoxLoadCell -= new EventHandler(Rows_ComboBoxLoadCell);
			rows_.ComboBoxLoadCell += new EventHandler(Rows_ComboBoxLoadCell);
			rows_.BeforeCalculate -= new EventHandler<CalcEventArgs>(Rows_BeforeCalculate);
			rows_.BeforeCalculate += new EventHandler<CalcEventArgs>(Rows_BeforeCalculate);
			rows_.CalculatedCell -= new EventHandler<CalcEventArgs>(Rows_CalculatedCell);
			rows_.CalculatedCell += new EventHandler<CalcEventArgs>(Rows_CalculatedCell);
			rows_.MovingCell -= new EventHandler<MoveEventArgs>(Rows_MovingCell);
			rows_.MovingCell += new EventHandler<MoveEventArgs>(Rows_MovingCell);
		}

		/// <summary>
		/// 画面全体を再描画する
		/// </summary>
		public void ReDraw()
		{
			// DBReDraw runs first so the derived screen sets its records before each Rows
			// repaints; Refresh then paints the form at once.
			DBReDraw();
			foreach (Rows rows in _rowList)
			{
				rows.Invalidate();
			}
			this.Refresh();
		}

		/// <summary>
		/// データの表示を作り直す（派生クラスは表示するレコードを設定する）
		/// </summary>
		public virtual void DBReDraw()
		{
		}

		/// <summary>
		/// 画面の大きさが変わったときの配置の調整
		/// </summary>
		public virtual void DPISizeChange()
		{
		}

		/// <summary>
		/// スクロール範囲をコントロールの大きさに合わせる
		/// </summary>
		protected virtual void MDIScrollControl()
		{
			int right = 0, bottom = 0;
			foreach (Control c in this.Controls)
			{
				if (c == this.DummyScrollControl || !c.Visible) continue;
				// Right and Bottom are relative to the scrolled view, so the scroll offset is
				// added back: when scrolled down 100, a control with Bottom 500 ends at 600 in the
				// content.
				right = Math.Max(right, c.Right + this.HorizontalScroll.Value);
				bottom = Math.Max(bottom, c.Bottom + this.VerticalScroll.Value);
			}
			// Placed at right-1, bottom-1, the 1x1 dummy ends exactly at the content edge;
			// Math.Max keeps it at 0 or more when nothing is visible.
			this.DummyScrollControl.Location = new Point(Math.Max(0, right - 1), Math.Max(0, bottom - 1));
		}

		/// <summary>
		/// 画面の色を変える
		/// </summary>
		/// <param name="color_">背景色</param>
		protected virtual void ColorChange(Color color_)
		{
			this.BackColor = color_;
		}

		/// <summary>
		/// ニーモニック（&amp; の付いた文字）は、この画面のコントロールだけで処理します。
		/// Mono のメインフォームは後ろにある子フォームのボタンにも送るため、メインフォームには渡しません（メニューは Alt キーのメニュー処理で開きます）。
		/// </summary>
		protected override bool ProcessDialogChar(char charCode)
		{
			if (this.MdiParent == null) return base.ProcessDialogChar(charCode);
			return ProcessMnemonic(charCode);
		}

		#endregion

		#region セル

		/// <summary>
		/// フィールド番号のセルを取得する
		/// </summary>
		/// <param name="fno_">フィールド番号</param>
		/// <returns>セル（ないときは null）</returns>
		public Cell GetCell(string fno_)
		{
			// Rows are searched in collection order, and the first one that has the field wins.
			foreach (Rows rows in _rowList)
			{
				Cell cell = rows.GetCell(fno_);
				if (cell != null) return cell;
			}
			return null;
		}

		/// <summary>
		/// 現在のセルのフィールド番号
		/// </summary>
		/// <returns>フィールド番号（ないときは空文字）</returns>
		public string GetActiveFldNo()
		{
			if (_activeRows == null || _activeRows.ActiveCell == null) return "";
			return _activeRows.ActiveCell.FieldName;
		}

		/// <summary>
		/// 現在のセルのレコード番号
		/// </summary>
		/// <returns>レコード番号（ないときは -1）</returns>
		public int GetActiveRowIndex()
		{
			if (_activeRows == null || _activeRows.ActiveCell == null) return -1;
			return _activeRows.ActiveRecordNum;
		}

		/// <summary>
		/// 現在のセルのレコード
		/// </summary>
		/// <returns>レコード（_D_ のセルでないときは null）</returns>
		public DataRow GetActiveRow()
		{
			int idx = GetActiveRowIndex();
			// Returns null when no cell is current, the Rows has no DataRows, or the index is
			// beyond them.
			if (idx < 0 || _activeRows.DataRows == null || idx >= _activeRows.DataRows.Length) return null;
			return _activeRows.DataRows[idx];
		}

		/// <summary>
		/// フィールド番号のセルに移動する
		/// </summary>
		/// <param name="fno_">フィールド番号</param>
		public void MoveFieldNo(string fno_)
		{
			// Keeps the current record number, or uses record 0 when no cell is current.
			MoveFieldNo(fno_, Math.Max(0, GetActiveRowIndex()));
		}

		/// <summary>
		/// フィールド番号のセルの、指定したレコードに移動する
		/// </summary>
		/// <param name="fno_">フィールド番号</param>
		/// <param name="rowNum_">レコード番号</param>
		public virtual void MoveFieldNo(string fno_, int rowNum_)
		{
			// 同じフィールドを複数の行が持つ画面（個別入力の扶養控除等）では、表示している現在の行、次に表示している行を選ぶ
			Predicate<Rows> has = r => r.GetCell(fno_) != null;
			// Order of choice: the current Rows if it has the field and is visible, then the first
			// visible Rows with the field, then the first Rows with it even if hidden; if none has
			// it, nothing moves.
			Rows rows = _activeRows != null && has(_activeRows) && _activeRows.Visible ? _activeRows
				: _rowList.Find(r => has(r) && r.Visible) ?? _rowList.Find(has);
			if (rows == null) return;

			// _activeRows is set before focusing, so Row and GetActive* already refer to the
			// target Rows.
			_activeRows = rows;
			rows.Focus();
			rows.MoveFieldNo(fno_, rowNum_);
		}

		/// <summary>
		/// RowList の中のフィールド番号のセルに移動する
		/// </summary>
		/// <param name="rowList_">行の一覧</param>
		/// <param name="fno_">フィールド番号</param>
		/// <param name="isFirstRecord_">true のときは先頭のレコードに移動する（移動先はセルのある明細またはフッタ）</param>
		public void MoveFieldNo(RowList rowList_, string fno_, bool isFirstRecord_)
		{
			// 入力中のセルは、現在の行を移動先に変える前に確定する（BeforeCalculate は入力したセルのレコードを読む）
			if (this.Row.Editor != null) ((IInputCompo)this.Row.Editor).LeaveCell();
			// The footer is used whenever meisai lacks the field, even if the footer lacks it too.
			Rows rows = rowList_.meisai.GetCell(fno_) != null ? (Rows)rowList_.meisai : rowList_.footer;
			_activeRows = rows;
			rows.Focus();
			// Moves to record 0 when isFirstRecord_ is true; otherwise to the RowList's current
			// record, at least 0.
			rows.MoveFieldNo(fno_, isFirstRecord_ ? 0 : Math.Max(0, rowList_.CurrentRowNum));
		}

		/// <summary>
		/// マイナンバーIDを取得する
		/// </summary>
		/// <param name="row_">レコード（_T_ の項目のときは null）</param>
		/// <param name="mynumberIDFNo_">マイナンバーIDのフィールド番号</param>
		/// <returns>マイナンバーID</returns>
		protected virtual string GetMynumberID(DataRow row_, string mynumberIDFNo_)
		{
			// A field number with four or more '_'-separated parts whose second part is "D" is
			// read from column s[3] of row_, so "a_D_b_c" reads column "c". Anything else, or a
			// null row_, is read from D by the whole field number.
			string[] s = mynumberIDFNo_.Split('_');
			if (row_ != null && s.Length >= 4 && s[1] == "D")
			{
				return row_[s[3]].ToString();
			}
			return _d[mynumberIDFNo_].S;
		}

		#endregion

		#region 入力・計算のイベント

		/// <summary>
		/// These private handlers are attached by AddRows and only pass each event on to the
		/// virtual hooks, which derived screens override.
		/// </summary>
		private void Rows_EnterCell(object sender, EventArgs e)
		{
			FormMDIBase_EnterCell(sender);
		}

		private void Rows_InputAreaSizeChange(object sender, SizeChangeEventArgs e)
		{
			FormMDIBase_InputAreaSizeChange(e);
		}

		private void Rows_ComboBoxLoadCell(object sender, EventArgs e)
		{
			AfterComboBoxLoadCell();
		}

		private void Rows_BeforeCalculate(object sender, CalcEventArgs e)
		{
			FormMDIBase_BeforeCalculate(e);
		}

		private void Rows_CalculatedCell(object sender, CalcEventArgs e)
		{
			// Only the field number reaches the hook.
			FormMDIBase_CalculatedCell(e.FNo);
		}

		private void Rows_MovingCell(object sender, MoveEventArgs e)
		{
			FormMDIBase_MovingCell(e);
		}

		/// <summary>
		/// セルに入ったとき
		/// </summary>
		/// <param name="sender">セルのある行</param>
		public virtual void FormMDIBase_EnterCell(object sender)
		{
			Rows rows = sender as Rows;
			if (rows == null) return;

			// Setting _activeRows before AfterEnterCell makes both the arguments and any
			// GetActive* call inside the hook refer to the cell just entered.
			_activeRows = rows;
			AfterEnterCell(GetActiveFldNo(), GetActiveRowIndex());
		}

		/// <summary>
		/// セルに入った後の処理
		/// </summary>
		/// <param name="fieldNo_">フィールド番号</param>
		/// <param name="rowNum_">レコード番号</param>
		protected virtual void AfterEnterCell(string fieldNo_, int rowNum_)
		{
		}

		/// <summary>
		/// 入力欄の大きさを決める前（e.Handled を true にすると e.Width を使う）
		/// </summary>
		public virtual void FormMDIBase_InputAreaSizeChange(SizeChangeEventArgs e)
		{
		}

		/// <summary>
		/// コンボボックスの項目を読み込んだ後
		/// </summary>
		public virtual void AfterComboBoxLoadCell()
		{
		}

		/// <summary>
		/// 入力した値を確定する前（e.Handled を true にすると入力を取り消す）
		/// </summary>
		public virtual void FormMDIBase_BeforeCalculate(CalcEventArgs e)
		{
		}

		/// <summary>
		/// 入力した値で計算した後：計算結果とデータ一覧を表示し直す
		/// </summary>
		/// <param name="fno_">入力したフィールド番号</param>
		public virtual void FormMDIBase_CalculatedCell(string fno_)
		{
			// An override that does not call this base method loses the redraw after every
			// calculation.
			ReDraw();
		}

		/// <summary>
		/// キーでセルを移動する前（e.Handled を true にすると既定の移動をしない）
		/// </summary>
		public virtual void FormMDIBase_MovingCell(MoveEventArgs e)
		{
		}

		/// <summary>
		/// 固定セルを表示する前
		/// </summary>
		protected virtual void FormMDIBase_ChangeFixedCell(Rows row_, FixedCell fixedCell_, int rowNum_)
		{
		}

		#endregion

		#region 行の編集

		/// <summary>
		/// 行の移動・追加・削除ができるか（ツールバーの行の編集に使う）
		/// </summary>
		protected virtual RowEditState ChangeRowEditStateEx()
		{
			return new RowEditState();
		}

		/// <summary>
		/// 行を挿入する
		/// </summary>
		/// <param name="index_">挿入する位置</param>
		/// <param name="tableId_">テーブルID</param>
		/// <param name="fieldNo_">フィールド番号</param>
		public virtual void RowAdd(int index_, string tableId_, string fieldNo_)
		{
		}

		#endregion
	}
}
