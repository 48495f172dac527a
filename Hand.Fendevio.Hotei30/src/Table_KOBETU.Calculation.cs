/*
 * Drives input handling for a tabbed MDI data-entry form whose detail rows are tied to KSYAIN1 and
 * KOBETU5 rows by VIEWIDX. Edits in the text box and combo box go through InputCalc, which
 * rebuilds age, category text and the A_ flag columns of the active row from the edited value plus
 * the row's stored columns. FormMDIBase_BeforeCalculate clears or fills sibling columns when a
 * value is set, and FormMDIBase_CalculatedCell runs the two limit checks after every cell
 * calculation. Writes are wrapped in D.InvokeEvent false/true, and ForcedInvokeCalculate("KOBETU")
 * is requested only when a check cleared a flag or a cohabitation combo edit is followed by
 * entering another cell. The form also keeps at most one non-modal employee search window in
 * _formEmployeeSerch and closes it when the form deactivates.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Controls;

namespace Hand.Fendevio.Hotei30 {
    public partial class Table_KOBETU : FormMDIBaseHotei, IHoteiGamen2 {

        /// <summary>
        /// Opens the employee search window, or brings the existing one forward, so at most one
        /// instance is referenced at a time; any exception is swallowed and the toolbar action just
        /// does nothing.
        /// </summary>
        public override void ToolBarExecuteEmployeeSerch(object sender, EventArgs e) {
            try {
                // Commits the cell being edited first, so the search window works on the current
                // value rather than on a half-typed one.
                if (Row.Editor != null) {
                    ((IInputCompo)Row.Editor).LeaveCell();
                }

                if (_formEmployeeSerch == null) {
                    FormEmployeeSerch frm = new FormEmployeeSerch(this);
                    // The closed handler clears _formEmployeeSerch, which is what lets the next
                    // toolbar click build a fresh window instead of activating a disposed one.
                    frm.FormClosed += new FormClosedEventHandler(_form_FormClosed);

                    frm.TopMost = false;
                    // Owning the window keeps it tied to this form, and with TopMost false it does
                    // not float over other applications.
                    AddOwnedForm(frm);

                    _formEmployeeSerch = frm;
                    frm.Show();
                }
                else {
                    _formEmployeeSerch.Activate();
                }
            }
            catch { }
        }

        /// <summary>
        /// Runs for both user closes and the close issued from the Deactivate handler, so the field
        /// is reset on every path.
        /// </summary>
        private void _form_FormClosed(object sender, FormClosedEventArgs e) {
            _formEmployeeSerch = null;
        }

        private void Table_KOBETU_Deactivate(object sender, EventArgs e) {
            //従業員検索
            if (_formEmployeeSerch != null) {
                // Closing here also fires _form_FormClosed, which sets the field back to null.
                _formEmployeeSerch.Close();
            }
        }
        #region Table_KOBETU_Load
        /// <summary>
        /// Starts the form on the first tab with focus on field KOBETU_D_1_C101.
        /// </summary>
        private void Table_KOBETU_Load(object sender, EventArgs e) {
            this.ultraTabControl1.Tabs[0].Selected = true;
            this.rowList1.meisai.MoveFieldNo("KOBETU_D_1_C101");
        }
        #endregion

        /// <summary>
        /// DPI連動プロパティの変更時に発生するイベントです。
        /// </summary>
        public override void DPISizeChange() {
            //右横スクロールバー表示中に、10.0→9.0を避けるため基本クラスの処理後とする。
            base.DPISizeChange();

            // Each list is fixed at 980 logical pixels and rescaled for the window's current DPI
            // after the base class has resized the form.
            this.rowList4_2.Width = Utility.AdjustDPI(this.Handle, 980);
            this.rowList4_1.Width = Utility.AdjustDPI(this.Handle, 980);
            this.rowList4_3.Width = Utility.AdjustDPI(this.Handle, 980);
            this.rowList4_4.Width = Utility.AdjustDPI(this.Handle, 980);
            this.rowList5_1.Width = Utility.AdjustDPI(this.Handle, 980);
            this.rowList5_2.Width = Utility.AdjustDPI(this.Handle, 980);
        }

        /// <summary>
        /// 所得制限
        /// </summary>
        /// <returns></returns>
        public static bool InputKafuCheckExecute(DataRow[] rows2_, DataRow[] rows5_, DataManager D, bool isMsg_) {
            // Set when any flag is cleared, so the caller knows a recalculation is needed.
            Boolean blnRecalc = false;

            try {
                // rows2_ is indexed in step with rows5_, so the two arrays pair by position and
                // rows2_ must be at least as long; an exception ends the loop and the flag
                // collected so far is returned.
                for (int i = 0; i < rows5_.Length; i++) {
                    // Example: a C1007 of 5,000,001 enters this branch, while exactly 5,000,000
                    // does not, because the test is strictly greater.
                    if ((decimal)rows5_[i]["C1007"] > 5000000) {
                        if ((byte)rows2_[i]["C413"] == 1) {
                            if (isMsg_) {
                                D.MessageManKobetu.MessageShow("HOTEI008");
                            }
                            // C413 is cleared and C412 set in its place, so this row ends with
                            // C412 rather than C413 selected.
                            rows2_[i]["C413"] = 0;
                            rows2_[i]["C412"] = 1;
                            blnRecalc = true;
                        }

                        // Checked on its own after the C413 test, so one row can show both
                        // messages and clear both flags in a single pass.
                        if ((byte)rows2_[i]["C414"] == 1) {
                            if (isMsg_) {
                                D.MessageManKobetu.MessageShow("HOTEI007");
                            }
                            rows2_[i]["C414"] = 0;
                            blnRecalc = true;
                        }
                    }
                }
            }
            catch {
            }

            return blnRecalc;
        }

        /// <summary>
        /// 給与所得金額制限
        /// </summary>
        /// <returns></returns>
        public static bool InputKinroCheckExecute(DataRow[] rows2_, DataRow[] rows5_, DataManager D, bool isMsg_) {
            // Same pattern as InputKafuCheckExecute with a lower threshold and a single flag
            // column.
            Boolean blnRecalc = false;

            try {
                for (int i = 0; i < rows5_.Length; i++) {
                    // Example: C1007 of 650,001 with C416 = 1 clears C416; 650,000 leaves it
                    // untouched.
                    if ((decimal)rows5_[i]["C1007"] > 650000 && (byte)rows2_[i]["C416"] == 1) {
                        if (isMsg_) {
                            D.MessageManKobetu.MessageShow("HOTEI030");
                        }
                        rows2_[i]["C416"] = 0;
                        blnRecalc = true;
                    }
                }
            }
            catch {
            }

            return blnRecalc;
        }


        /// <summary>
        /// Runs both limit checks over the rows of rowList8 and rowList6 with messages enabled and
        /// recalculates only if one of them cleared a flag. Once the flags are cleared, a repeat
        /// run finds them at 0, so it requests no further recalculation.
        /// </summary>
        public void InputKafuCheck() {
            D.InvokeEvent = false;

            bool blnRecalc = false;
            bool blnRecalcKinorio = false;
            try {
                DataRow[] rows2 = this.rowList8.meisai.DataRows;
                DataRow[] rows5 = this.rowList6.meisai.DataRows;

                blnRecalc = InputKafuCheckExecute(rows2, rows5, D, true);
                // Both checks always run, so the messages from each can appear in one call.
                blnRecalcKinorio = InputKinroCheckExecute(rows2, rows5, D, true);
            }
            catch {
            }

            // Restored before ForcedInvokeCalculate so the recalculation runs with events enabled.
            D.InvokeEvent = true;

            if (blnRecalc || blnRecalcKinorio) {
                D.ForcedInvokeCalculate("KOBETU");
            }

            try {
                MdiParentForm.RedrawMDIChildren();
            }
            catch { }
        }

        #region FormBase_BeforeCalculate
        /// <summary>
        /// 計算実行前に発生するイベントです。
        /// </summary>
        /// <param name="FNo"></param>
        public override void FormMDIBase_BeforeCalculate(CalcEventArgs e) {
            //計算
            base.FormMDIBase_BeforeCalculate(e);
            // Only the field numbers listed here get special handling; any other field returns at
            // once, leaving D.InvokeEvent as it was.
            switch (e.FNo) {
                case "KOBETU_D_2_C412":
                case "KOBETU_D_2_C413":
                case "KOBETU_D_2_C414":
                    // Makes C412, C413 and C414 mutually exclusive: setting one to "1" sets the
                    // other two to 0 in the active row, and a value other than "1" returns without
                    // changes.
                    if (e.Value == "1") {
                        DataRow kobetu2Row;

                        D.InvokeEvent = false;
                        try {
                            kobetu2Row = GetActiveRow();

                            if (e.FNo == "KOBETU_D_2_C412") {
                                kobetu2Row["C413"] = 0;
                                kobetu2Row["C414"] = 0;
                            }
                            else if (e.FNo == "KOBETU_D_2_C413") {
                                kobetu2Row["C412"] = 0;
                                kobetu2Row["C414"] = 0;
                            }
                            else {
                                kobetu2Row["C412"] = 0;
                                kobetu2Row["C413"] = 0;
                            }

                        }
                        catch { }
                    }
                    else {
                        return;
                    }
                    break;
                case "KOBETU_D_2_C409":
                case "KOBETU_D_2_C410":
                    // Same exclusivity for the C409 and C410 pair.
                    if (e.Value == "1") {
                        DataRow kobetu2Row;

                        D.InvokeEvent = false;
                        try {
                            kobetu2Row = GetActiveRow();

                            if (e.FNo == "KOBETU_D_2_C409") {
                                kobetu2Row["C410"] = 0;
                            }
                            else {
                                kobetu2Row["C409"] = 0;
                            }
                        }
                        catch { }
                    }
                    else {
                        return;
                    }
                    break;
                case "KOBETU_D_1_C155":
                case "KOBETU_D_1_C156":
                case "KOBETU_D_1_C157":
                case "KOBETU_D_1_C158":
                case "KOBETU_D_1_C159":

                    // A non-zero value entered into one of C155 to C159 sets the matching flag
                    // C311 to C315, but only if the stored value is still 0 and the KSYAIN1 row
                    // with the same VIEWIDX has C20 equal to "1".
                    if (e.Value != "0") { //「0以外が入力された場合」

                        DataRow kobetu_;
                        string fld_;

                        D.InvokeEvent = false;
                        try {
                            kobetu_ = GetActiveRow();
                            fld_ = Utility.GetColumnName(e.FNo);

                            // Reads the stored column before the new value is applied, so the
                            // matching flag is set only when the field changes from 0 to non-zero,
                            // not on later edits.
                            if ((decimal)kobetu_[fld_] == 0) {
                                // KSYAIN1 is looked up by C1 equal to this row's VIEWIDX; only the
                                // first match is used.
                                DataRow[] ksyainRow1 = D.T.Tables["KSYAIN1"].Select("C1 = " + kobetu_["VIEWIDX"].ToString(), "VIEWIDX");
                                if (ksyainRow1.Length > 0 && ksyainRow1[0]["C20"].ToString() == "1") {
                                    switch (fld_) {
                                        case "C155": kobetu_["C311"] = 1; break;
                                        case "C156": kobetu_["C312"] = 1; break;
                                        case "C157": kobetu_["C313"] = 1; break;
                                        case "C158": kobetu_["C314"] = 1; break;
                                        case "C159": kobetu_["C315"] = 1; break;
                                    }
                                }
                            }
                        }
                        catch { }
                    }
                    else {
                        return;
                    }
                    break;
                case "KOBETU_D_2_C401":
                    DataRow kobetu_26;
                    try {
                        kobetu_26 = GetActiveRow();

                        // Fires only when C401 is set to 0 while it currently holds something
                        // else; C31 of the matching KSYAIN1 row is then reset from 1 to 0.
                        if (e.Value == "0" && kobetu_26["C401"].ToString() != "0") {
                            D.InvokeEvent = false;

                            DataRow[] ksyainRow1 = D.T.Tables["KSYAIN1"].Select("C1 = " + kobetu_26["VIEWIDX"].ToString(), "VIEWIDX");

                            if (ksyainRow1.Length > 0 && ksyainRow1[0]["C31"].ToString() == "1") {
                                ksyainRow1[0]["C31"] = 0;
                            }
                        }
                    }
                    catch { }
                    break;
                case "KOBETU_D_2_C408":
                    DataRow kobetu_27;
                    DataRow[] ksyainRow1_2;
                    try {
                        kobetu_27 = GetActiveRow();

                        // When C408 is set to "本人" and C407 is empty, C407 is filled from C14 of
                        // the matching KSYAIN1 row; a C407 that already holds text is left as it
                        // is.
                        if (kobetu_27["C407"].ToString() == "" && e.Value == "本人") {
                            D.InvokeEvent = false;

                            ksyainRow1_2 = D.T.Tables["KSYAIN1"].Select("C1 = " + kobetu_27["VIEWIDX"].ToString(), "VIEWIDX");

                            if (ksyainRow1_2.Length > 0) {
                                kobetu_27["C407"] = ksyainRow1_2[0]["C14"].ToString();
                            }
                        }
                    }
                    catch { }
                    break;
                default:
                    return;
            }


            // Reached by every case that breaks rather than returns, including those that never
            // switched events off.
            D.InvokeEvent = true;
        }
        #endregion

        #region ChangeFixedCell
        /// <summary>
        /// 固定列セルを表示変更する際に発生するイベントです。
        /// </summary>
        /// <param name="_row">現在表示されている全ての行</param>
        /// <param name="_fixedCell">現在表示されている固定列セル</param>
        /// <param name="rowNum_">現在表示されている行番号</param>
        protected override void FormMDIBase_ChangeFixedCell(Rows _row, FixedCell _fixedCell, int rowNum_) {
            //中国残留孤児に該当する場合は、国籍を黒字入力可とする
            if (_row.Parent.Parent.Name == "rowList13") {//外国人のページ(true)
                // Fixed cells are identified by their grid position, so these Point values must
                // match the layout of rowList13; each of the three blocks reads its own column
                // from the first data row.
                if (_fixedCell.Location == new System.Drawing.Point(67, 2)) {//国籍(行位置は画面ごとに異なる)
                    // A positive C695 makes the cell show in the normal input colour and returns,
                    // which skips the remaining position checks for this cell.
                    if ((int)rowList13.meisai.DataRows[0]["C695"] > 0) {

                        _fixedCell.ForeColor = LaColorIndex.IndexFGInput;
                        return;
                    }
                    else {
                        //配偶者区分（マクロ色）
                        if (_row.CalcColor == LaColorIndex.IndexFGMacro) {
                            _fixedCell.ForeColor = LaColorIndex.IndexFGMacroInput;
                        }
                        else {
                            _fixedCell.ForeColor = LaColorIndex.IndexFGMacroDisabled;
                        }
                    }
                }
                if (_fixedCell.Location == new System.Drawing.Point(67, 4)) {//生年月日(行位置は画面ごとに異なる)
                    if ((int)rowList13.meisai.DataRows[0]["C700"] > 0) {
                        _fixedCell.ForeColor = LaColorIndex.IndexFGInput;
                        return;
                    }
                    else {
                        //配偶者区分（マクロ色）
                        if (_row.CalcColor == LaColorIndex.IndexFGMacro) {
                            _fixedCell.ForeColor = LaColorIndex.IndexFGMacroInput;
                        }
                        else {
                            _fixedCell.ForeColor = LaColorIndex.IndexFGMacroDisabled;
                        }
                    }
                }
                if (_fixedCell.Location == new System.Drawing.Point(61, 6)) {//上陸申請情報(行位置は画面ごとに異なる)
                    if ((int)rowList13.meisai.DataRows[0]["C704"] > 0) {
                        _fixedCell.ForeColor = LaColorIndex.IndexFGInput;
                        return;
                    }
                    else {
                        //配偶者区分（マクロ色）
                        if (_row.CalcColor == LaColorIndex.IndexFGMacro) {
                            _fixedCell.ForeColor = LaColorIndex.IndexFGMacroInput;
                        }
                        else {
                            _fixedCell.ForeColor = LaColorIndex.IndexFGMacroDisabled;
                        }
                    }
                }
            }
        }
        #endregion

        #region CalculatedCell
        /// <summary>
        /// セルの計算が実行された後に発生するイベントです。
        /// </summary>
        /// <param name="fno_">フィールド番号</param>
        public override void FormMDIBase_CalculatedCell(string fno_) {
            // Every calculated cell reruns the limit checks.
            base.FormMDIBase_CalculatedCell(fno_);

            //所得制限
            InputKafuCheck();

        }
        #endregion

        #region Shown
        public void Table_KOBETU_Shown(object sender, EventArgs e) {
        }
        #endregion

        /// <summary>
        /// Recomputes derived columns of the active row from one edited field. The first switch
        /// handles the spouse fields C423 to C427, the ten dependent blocks and their cohabitation
        /// fields, and any other field returns without touching the row. The spouse fields then
        /// pass through a second switch that sets C429.
        /// </summary>
        private void InputCalc(string value_, string fieldNo_) {
            DataRow kobetu2Row;
            string z_WweStr;
            int z_Year;
            int z_Month;
            int z_Day;
            decimal z_Shotoku;
            int z_Nenrei;
            string z_Kyashitsu;

            switch (fieldNo_) {
                // 配偶者
                case "KOBETU_D_2_C423":
                case "KOBETU_D_2_C424":
                case "KOBETU_D_2_C425":
                case "KOBETU_D_2_C426":
                case "KOBETU_D_2_C427":
                    kobetu2Row = GetActiveRow();
                    D.InvokeEvent = false;
                    try {
                        kobetu2Row.BeginEdit();

                        //引数情報は再取得
                        z_WweStr = fieldNo_ == "KOBETU_D_2_C423" ? value_ : kobetu2Row["C423"].ToString();
                        z_Year = fieldNo_ == "KOBETU_D_2_C424" ? GetStringToInt(value_) : (int)kobetu2Row["C424"];
                        z_Month = fieldNo_ == "KOBETU_D_2_C425" ? GetStringToInt(value_) : (int)kobetu2Row["C425"];
                        z_Day = fieldNo_ == "KOBETU_D_2_C426" ? GetStringToInt(value_) : (int)kobetu2Row["C426"];
                        z_Shotoku = fieldNo_ == "KOBETU_D_2_C427" ? GetStringToDecimal(value_) : (decimal)kobetu2Row["C427"];

                        //年齢算出
                        z_Nenrei = HoteiUtility.GetNenrei(z_WweStr, z_Year, z_Month, z_Day, D["X_NENBUN"].I);
                        kobetu2Row["C420"] = z_Nenrei;

                        //所得金額は38万以下
                        if (z_Shotoku > 380000) {
                            kobetu2Row["C429"] = "";
                            kobetu2Row["C430"] = "";
                            kobetu2Row["A_C429"] = (byte)1;
                            kobetu2Row["A_C430"] = (byte)1;
                        }
                        else {
                            kobetu2Row["A_C429"] = (byte)1;
                            // C430 is blanked only if its flag was 1 before this edit, so an entry
                            // made while the flag was 2 survives later edits.
                            if ((byte)kobetu2Row["A_C430"] == 1) {
                                kobetu2Row["C430"] = "";
                            }
                            if (z_Nenrei == -1) {
                                kobetu2Row["C430"] = "";
                            }

                            kobetu2Row["A_C430"] = (byte)2;
                        }

                        // Editing the income field alone never overwrites C428; any other spouse
                        // field with a valid age sets it to "同居".
                        if (fieldNo_ != "KOBETU_D_2_C427" && z_Nenrei >= 0) {
                            kobetu2Row["C428"] = "同居";
                        }   

                        kobetu2Row.EndEdit();
                    }
                    catch (Exception) {
                    }
                    break;

                // 扶養親族
                case "KOBETU_D_2_C443":
                case "KOBETU_D_2_C444":
                case "KOBETU_D_2_C445":
                case "KOBETU_D_2_C446":
                case "KOBETU_D_2_C447":
                case "KOBETU_D_2_C463":
                case "KOBETU_D_2_C464":
                case "KOBETU_D_2_C465":
                case "KOBETU_D_2_C466":
                case "KOBETU_D_2_C467":
                case "KOBETU_D_2_C483":
                case "KOBETU_D_2_C484":
                case "KOBETU_D_2_C485":
                case "KOBETU_D_2_C486":
                case "KOBETU_D_2_C487":
                case "KOBETU_D_2_C503":
                case "KOBETU_D_2_C504":
                case "KOBETU_D_2_C505":
                case "KOBETU_D_2_C506":
                case "KOBETU_D_2_C507":
                case "KOBETU_D_2_C523":
                case "KOBETU_D_2_C524":
                case "KOBETU_D_2_C525":
                case "KOBETU_D_2_C526":
                case "KOBETU_D_2_C527":
                case "KOBETU_D_2_C543":
                case "KOBETU_D_2_C544":
                case "KOBETU_D_2_C545":
                case "KOBETU_D_2_C546":
                case "KOBETU_D_2_C547":
                case "KOBETU_D_2_C563":
                case "KOBETU_D_2_C564":
                case "KOBETU_D_2_C565":
                case "KOBETU_D_2_C566":
                case "KOBETU_D_2_C567":
                case "KOBETU_D_2_C583":
                case "KOBETU_D_2_C584":
                case "KOBETU_D_2_C585":
                case "KOBETU_D_2_C586":
                case "KOBETU_D_2_C587":
                case "KOBETU_D_2_C603":
                case "KOBETU_D_2_C604":
                case "KOBETU_D_2_C605":
                case "KOBETU_D_2_C606":
                case "KOBETU_D_2_C607":
                case "KOBETU_D_2_C623":
                case "KOBETU_D_2_C624":
                case "KOBETU_D_2_C625":
                case "KOBETU_D_2_C626":
                case "KOBETU_D_2_C627":
                    kobetu2Row = GetActiveRow();
                    D.InvokeEvent = false;
                    try {
                        string tsuzuki;
                        string fld;
                        string strNmr;
                        string strSzk;
                        string strYr;
                        string strMh;
                        string strDy;
                        string strKij;
                        string strNsti;
                        string strMrai;
                        int nen;
                        string z_WweStr1;
                        int z_Year1;
                        int z_Month1;
                        int z_Day1;
                        decimal z_Shotoku1;
                        int z_Nenrei1;

                        // Every dependent block uses ten consecutive column numbers, so the first
                        // three characters of the column name give the block. For a column name of
                        // C445, fld is C44, the age goes to C440, the inputs are C443 to C447,
                        // C448 holds the cohabitation text, C449 the category, and strKoujo is
                        // C450.
                        tsuzuki = Utility.GetColumnName(fieldNo_);
                        fld = tsuzuki.Substring(0, 3);
                        strNmr = fld + "0";
                        strSzk = fld + "3";
                        strYr = fld + "4";
                        strMh = fld + "5";
                        strDy = fld + "6";
                        strKij = fld + "7";
                        strNsti = fld + "8";
                        strMrai = fld + "9";

                        //控除額の列フィールド名を作成
                        nen = int.Parse(strMrai.Substring(1, 3)) + 1;
                        string strKoujo = string.Format("C{0}", nen);

                        //引数情報は再取得
                        z_WweStr1 = fieldNo_ == "KOBETU_D_2_" + strSzk ? value_ : kobetu2Row[strSzk].ToString();
                        z_Year1 = fieldNo_ == "KOBETU_D_2_" + strYr ? GetStringToInt(value_) : (int)kobetu2Row[strYr];
                        z_Month1 = fieldNo_ == "KOBETU_D_2_" + strMh ? GetStringToInt(value_) : (int)kobetu2Row[strMh];
                        z_Day1 = fieldNo_ == "KOBETU_D_2_" + strDy ? GetStringToInt(value_) : (int)kobetu2Row[strDy];
                        z_Shotoku1 = fieldNo_ == "KOBETU_D_2_" + strKij ? GetStringToDecimal(value_) : (decimal)kobetu2Row[strKij]; //所得

                        //年齢算出
                        z_Nenrei1 = HoteiUtility.GetNenrei(z_WweStr1, z_Year1, z_Month1, z_Day1, D["X_NENBUN"].I);

                        kobetu2Row.BeginEdit();
                        kobetu2Row[strNmr] = z_Nenrei1;

                        //所得金額は38万以下
                        if (z_Shotoku1 > 380000) {
                            kobetu2Row[strNsti] = "";
                            kobetu2Row[strMrai] = "";
                            kobetu2Row[strKoujo] = "";
                            kobetu2Row["A_" + strNsti] = (byte)1;
                            kobetu2Row["A_" + strMrai] = (byte)1;
                            kobetu2Row["A_" + strKoujo] = (byte)1;
                        }
                        else {
                            // Editing the income column does not force "同居", so a value chosen
                            // there by hand is kept; an edit of any other field in the block with
                            // a valid age sets it.
                            if (tsuzuki != strKij && z_Shotoku1 <= 380000 && z_Nenrei1 >= 0) {
                                kobetu2Row[strNsti] = "同居";
                            }

                            if (z_Shotoku1 <= 380000 && z_Nenrei1 >= 0) {
                                // Category by age with income at or below 380,000: age 10 gives
                                // "年少", 17 "一般", 20 "特定", 45 "一般". From 70 up, a cohabiting
                                // dependent gets "老親等" unless already "老人", and others get "老人".
                                if (z_Nenrei1 < 16) {
                                    kobetu2Row[strMrai] = "年少";
                                }
                                else if (z_Nenrei1 < 19) {
                                    kobetu2Row[strMrai] = "一般";
                                }
                                else if (z_Nenrei1 < 23) {
                                    kobetu2Row[strMrai] = "特定";
                                }
                                else if (z_Nenrei1 < 70) {
                                    kobetu2Row[strMrai] = "一般";
                                }
                                else if (kobetu2Row[strNsti].ToString() == "同居") {
                                    if (kobetu2Row[strMrai].ToString() != "老人") {
                                        kobetu2Row[strMrai] = "老親等";
                                    }
                                }
                                else {
                                    kobetu2Row[strMrai] = "老人";
                                }
                            }
                            else {
                                // Reached only when the age is -1, which clears the category.
                                kobetu2Row[strMrai] = "";
                            }

                            kobetu2Row["A_" + strNsti] = (byte)2;

                            //老人同居老親等
                            if (z_Nenrei1 >= 70) {
                                if (kobetu2Row[strNsti].ToString() == "同居") {
                                    kobetu2Row["A_" + strMrai] = (byte)2;
                                }
                                else {
                                    kobetu2Row["A_" + strMrai] = (byte)1;
                                }
                            }
                            else {
                                kobetu2Row["A_" + strMrai] = (byte)1;
                            }


                            // As with C430 for the spouse, strKoujo is blanked only if it was
                            // locked before, then its flag is set to 2.
                            if ((byte)kobetu2Row["A_" + strKoujo] == 1) {
                                kobetu2Row[strKoujo] = "";
                            }

                            kobetu2Row["A_" + strKoujo] = (byte)2;
                        }

                        kobetu2Row.EndEdit();
                    }
                    catch (Exception) {
                    }
                    break;

                // 同居区分
                case "KOBETU_D_2_C448":
                case "KOBETU_D_2_C468":
                case "KOBETU_D_2_C488":
                case "KOBETU_D_2_C508":
                case "KOBETU_D_2_C528":
                case "KOBETU_D_2_C548":
                case "KOBETU_D_2_C568":
                case "KOBETU_D_2_C588":
                case "KOBETU_D_2_C608":
                case "KOBETU_D_2_C628":
                    kobetu2Row = GetActiveRow();
                    D.InvokeEvent = false;
                    try {
                        string tsuzuki;
                        string fld;
                        string strSzk;
                        string strKjn;
                        int z_Nenrei2;
                        decimal z_Shotoku2;

                        tsuzuki = Utility.GetColumnName(fieldNo_);
                        fld = tsuzuki.Substring(0, 3);
                        strSzk = fld + "0";
                        strKjn = fld + "7";
                        string strKyashitsu2 = fld + "9";

                        // The ...0 column read here is the age column written by the dependent
                        // case above, not the relationship column.
                        z_Nenrei2 = (int)kobetu2Row[strSzk]; //年齢
                        z_Shotoku2 = (decimal)kobetu2Row[strKjn]; //所得

                        kobetu2Row.BeginEdit();
                        if (z_Shotoku2 <= 380000 && z_Nenrei2 >= 70) {
                            // Sets the category only for income at or below 380,000 and age 70 or
                            // more: an empty cohabitation value gives "老人", any other value "老親等".
                            kobetu2Row[strKyashitsu2] = value_ == "" ? "老人" : "老親等";
                        }

                        //老人同居老親等
                        if (z_Nenrei2 >= 70) {
                            // The category stays editable only when the new value is "同居" and the
                            // age is 70 or more.
                            if (value_ == "同居") {
                                kobetu2Row["A_" + strKyashitsu2] = (byte)2;
                            }
                            else {
                                kobetu2Row["A_" + strKyashitsu2] = (byte)1;
                            }
                        }
                        else {
                            kobetu2Row["A_" + strKyashitsu2] = (byte)1;
                        }


                        kobetu2Row.EndEdit();
                    }
                    catch (Exception) {
                    }
                    break;
                default:
                    return;
            }

            D.InvokeEvent = true;
            // The first switch restores events and refreshes rowList9 for every handled field
            // before the spouse-only second pass.
            this.rowList9.Refresh();

            switch (fieldNo_) {
                // 配偶者
                case "KOBETU_D_2_C423":
                case "KOBETU_D_2_C424":
                case "KOBETU_D_2_C425":
                case "KOBETU_D_2_C426":
                case "KOBETU_D_2_C427":
                    kobetu2Row = GetActiveRow();
                    D.InvokeEvent = false;
                    try {
                        DB.KOBETU5Row row5 = null;
                        DataRow[] r;
                        // Finds the KOBETU5 row with the same VIEWIDX; only the first match is
                        // used, for its C1005.
                        r = D.T.Tables["KOBETU5"].Select("VIEWIDX = '" + kobetu2Row["VIEWIDX"] + "'", "");
                        if (r.Length > 0)
                            row5 = (DB.KOBETU5Row)r[0];

                        kobetu2Row.BeginEdit();
                        //引数情報は再取得
                        z_WweStr = fieldNo_ == "KOBETU_D_2_C423" ? value_ : kobetu2Row["C423"].ToString();  //和暦
                        z_Year = fieldNo_ == "KOBETU_D_2_C424" ? GetStringToInt(value_) : (int)kobetu2Row["C424"];  //配偶者被扶養関係情報年
                        z_Month = fieldNo_ == "KOBETU_D_2_C425" ? GetStringToInt(value_) : (int)kobetu2Row["C425"];  //配偶者被扶養関係情報月
                        z_Day = fieldNo_ == "KOBETU_D_2_C426" ? GetStringToInt(value_) : (int)kobetu2Row["C426"];  //配偶者被扶養関係情報日
                        z_Shotoku = fieldNo_ == "KOBETU_D_2_C427" ? GetStringToDecimal(value_) : (decimal)kobetu2Row["C427"];

                        //年齢
                        z_Nenrei = HoteiUtility.GetNenrei(z_WweStr, z_Year, z_Month, z_Day, D["X_NENBUN"].I);

                        // C429 is always written, so it is cleared whenever none of the conditions
                        // below hold.
                        z_Kyashitsu = "";
                        // Requires C401 = 0, KOBETU5.C1005 at most 20,000,000 and C1711 at most
                        // 10,000,000. Then income up to 380,000 with age 72 gives "老人", age 45
                        // gives "一般", and income of 1,000,000 gives "配偶者特別". Income above
                        // 1,230,000 or an age of -1 leaves it empty.
                        if ((byte)kobetu2Row["C401"] == 0 && row5.C1005 <= 20000000 && (decimal)kobetu2Row["C1711"] <= 10000000) {
                            if (z_Shotoku <= 380000 && z_Nenrei >= 0) {
                                z_Kyashitsu = z_Nenrei >= 70 ? "老人" : "一般";
                            }
                            if (z_Shotoku > 380000 && z_Shotoku <= 1230000 && z_Nenrei >= 0) {
                                z_Kyashitsu = "配偶者特別";
                            }
                        }

                        kobetu2Row["C429"] = z_Kyashitsu;

                        kobetu2Row.EndEdit();
                    }
                    catch (Exception) {
                    }
                    D.InvokeEvent = true;
                    this.rowList9.Refresh();
                    break;
                default:
                    break;
            }
        }

        private void laTextBox9_TextChanged(object sender, EventArgs e) {
            // IsInput filters these changes so InputCalc runs only when IsInput is true.
            if (this.laTextBox9.IsInput) {
                InputCalc(this.laTextBox9.Text, this.laTextBox9.GetFldNo());
            }
        }

        private void laComboBox6_TextChanged(object sender, EventArgs e) {
            if (this.laComboBox6.IsInput) {
                try {
                    // Reset on every input change, so the flag survives only when the last edit
                    // was one of the ten cohabitation fields.
                    _isDoukyoKubun = false;
                    switch (this.laComboBox6.GetFldNo()) {
                        // 同居区分
                        case "KOBETU_D_2_C448":
                        case "KOBETU_D_2_C468":
                        case "KOBETU_D_2_C488":
                        case "KOBETU_D_2_C508":
                        case "KOBETU_D_2_C528":
                        case "KOBETU_D_2_C548":
                        case "KOBETU_D_2_C568":
                        case "KOBETU_D_2_C588":
                        case "KOBETU_D_2_C608":
                        case "KOBETU_D_2_C628":
                            _isDoukyoKubun = true;
                            break;
                        default:
                            break;
                    }
                }
                catch {
                }
                // Runs for every combo field; InputCalc itself ignores field numbers it does not
                // handle.
                InputCalc(this.laComboBox6.Text, this.laComboBox6.GetFldNo());
            }
        }

        public override void FormMDIBase_EnterCell(object sender) {
            base.FormMDIBase_EnterCell(sender);

            // A pending cohabitation edit is turned into a full recalculation and redraw once
            // focus reaches the next cell; the flag is cleared first so this happens once per
            // edit.
            if (_isDoukyoKubun) {
                _isDoukyoKubun = false;
                D.ForcedInvokeCalculate("KOBETU");
                ReDraw();
            }
        }

        /// <summary>
        /// Empty or unparsable text, including values out of int range, yields 0 instead of an
        /// exception.
        /// </summary>
        private int GetStringToInt(string value_) {
            int ret = 0;
            try {
                if (value_ != "") {
                    ret = int.Parse(value_);
                }
            } catch { }
            return ret;
        }

        /// <summary>
        /// Same as GetStringToInt for decimals: "" or bad input gives 0.
        /// </summary>
        private decimal GetStringToDecimal(string value_) {
            decimal ret = 0;
            try {
                if (value_ != "") {
                    ret = decimal.Parse(value_);
                }
            } catch { }
            return ret;
        }

        protected override Hand.Fendevio.Lambda.RowEditState ChangeRowEditStateEx()
        {
            return HoteiUtility.ChangeRowEditStateEx(this);
        }

        public void comboBoxKobetu_KeyDown(object sender, KeyEventArgs e) {
            try {
                //Tabでのフォーカス移動
                if (e.KeyData == Keys.Tab || e.KeyData == Keys.Return) {
                    // Tab and Return both move to the next field through MoveFieldNo with the
                    // current field number.
                    MoveFieldNo(GetActiveFldNo(), 0);
                }
                //Arrowでのフォーカス移動
                else if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up || e.KeyCode == Keys.Left || e.KeyCode == Keys.Right) {
                    // Marking arrow keys handled stops the combo box from acting on them, so
                    // arrows move between fields instead.
                    e.Handled = true;
                    MoveFieldNo(GetActiveFldNo(), 0);
                }
            } catch {
            }
        }

        private void Table_KOBETU_Shown_1(object sender, EventArgs e) {
            // 起動時は氏名コンボボックスが表示されるので、ここにフォーカスを持ってゆく
            try {
                // Called when the form is first shown; the name combo box is visible at startup,
                // so it takes the initial focus.
                toolBarDataSelect31.comboBoxKobetu.Focus();
            } catch { }
        }

        protected override void ColorChange(Color color_) {
            try {
                // The base class sets the form colour first; tab pages keep their own BackColor,
                // so each one is copied from the form.
                base.ColorChange(color_);

                // タブページの背景を更新
                foreach (TabPage page in tabControl2.TabPages) {
                    if (page.BackColor != this.BackColor) {
                        page.BackColor = this.BackColor;
                    }
                }

                if (tabPage3.BackColor != this.BackColor) {
                    tabPage3.BackColor = this.BackColor;
                }

                if (tabPage4.BackColor != this.BackColor) {
                    tabPage4.BackColor = this.BackColor;
                }
            } catch { }
        }

        public override void FormMDIBase_InputAreaSizeChange(SizeChangeEventArgs e) {
            switch (e.FNo) {
                case "KOBETU_D_6_C1183":
                case "KOBETU_D_6_C1190":
                case "KOBETU_D_7_C1333":
                case "KOBETU_D_7_C1340":
                    // These four fields get a width of HoteiUtility.TEKIYO4_LIST_SIZE scaled by
                    // the controls manager's AdjustmentWidth, rounded to an int; Handled tells the
                    // caller not to size them again.
                    e.Width = (int)Math.Round(HoteiUtility.TEKIYO4_LIST_SIZE * ControlsManager.GetInstance().AdjustmentWidth); e.Handled = true; break;
                default:
                    base.FormMDIBase_InputAreaSizeChange(e);
                    break;
            }
        }

        protected override string GetMynumberID(DataRow row_, string mynumberIDFNo_) {
            DataRow[] r;
            switch (mynumberIDFNo_) {
                case "KSYAIN_D_1_C34":
                    r = D.T.Tables["KSYAIN1"].Select("C1 = " + row_["VIEWIDX"]);
                    if (r.Length <= 0) return "";
                    // The last part of the field number names the column:
                    // "KSYAIN_D_1_C34".Split('_')[3] is "C34", read from the first KSYAIN1 row
                    // whose C1 equals the row's VIEWIDX, or "" when none matches.
                    return r[0][mynumberIDFNo_.Split('_')[3]].ToString();
                default:
                    return base.GetMynumberID(row_, mynumberIDFNo_);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer-created components only on an explicit dispose, then lets the
            // base class finish.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
