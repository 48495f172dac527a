/*
 * Runs the form calculators of the tax data set in a fixed order, and serves the list contents and
 * list names that the input screens ask for. Execute works out the form behind an edit event and
 * runs every calculator from that form's place in the order to the end. AllExecute and
 * ZeirishiCalcExecute run a whole list. Each run first builds DataRelations on D.T with
 * CreateRelation, then calls AdjustCalc, which relies on those relations to copy values between
 * linked tables. It clears the relations afterwards. The calculator lists are static, so every
 * instance shares them, and the latest constructor call decides what they hold.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Data;

using System.Windows.Forms;

using Microsoft.Win32;
using Microsoft.VisualBasic;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinListView;

using Hand.Fendevio.Lambda;
using Hand.Fendevio.FendevioCommon2;
using Hand.Fendevio.SchemaCheck;
using Hand.Fendevio.Athena.DenshiMaster2;

namespace Hand.Fendevio.Hotei30 {
    /// <summary>
    /// Calculation entry point for one DataManager. Its calculator lists are static, while D and
    /// _calculateDENSHI belong to each instance.
    /// </summary>
    public class CalculateMain : CalcManager {
        /// <summary>
        /// Created in the constructor, and used by Execute only for the pre-step on KSITYO columns
        /// C17 and C18.
        /// </summary>
        private CalculateDENSHI _calculateDENSHI;

        /// <summary>
        /// Turns the event into a form name, then runs the calculators for that form and every
        /// calculator after it in calculateOrder, followed by at most one matching entry of
        /// singleCalculateOrder.
        /// </summary>
        public override void Execute(object sender_, EventArgs eventArgs_) {
            // The relations must exist before AdjustCalc, because RelationEmployee and
            // RelationJyukyusya call GetParentRow on them.
            CreateRelation(D);

            string formName = "";
            string columnName = "";
            string tableName = "";

            if (eventArgs_ is Hand.Fendevio.Lambda.DataItemEventArgs) {
                // Any field that starts with "X_" is counted as a KKIHON edit. Every other field
                // name must be at least six characters long, or Substring throws.
                if (((eventArgs_ as Hand.Fendevio.Lambda.DataItemEventArgs).fieldName).StartsWith("X_")) {
                    formName = "KKIHON";
                }
                else {
                    // The first six characters are the form prefix. For example, "KSITYO_D_1_C17"
                    // gives "KSITYO".
                    formName = (eventArgs_ as Hand.Fendevio.Lambda.DataItemEventArgs).fieldName.Substring(0, 6);

                    // These two calculation fields carry a "KOBETU" prefix, so they are routed
                    // through tableName and the grouping switch below, which turns them into form
                    // "KOBETU1".
                    switch ((eventArgs_ as Hand.Fendevio.Lambda.DataItemEventArgs).fieldName) {
                        case "TMESAI_T_0_0_CALC":
                        case "KOBETU_T_0_0_CALC":
                            tableName = "KOBETU1";
                            break;
                    }
                }
            }
            else if (eventArgs_ is System.Data.DataColumnChangeEventArgs) {
                // Only a column change fills columnName, so only this branch can reach the DENSHI
                // pre-step below.
                tableName = (eventArgs_ as System.Data.DataColumnChangeEventArgs).Column.Table.TableName;
                formName = (eventArgs_ as System.Data.DataColumnChangeEventArgs).Column.Table.TableName.Substring(0, 6);
                columnName = (eventArgs_ as System.Data.DataColumnChangeEventArgs).Column.ColumnName;
            }
            else if (eventArgs_ is System.Data.DataRowChangeEventArgs) {
                // A row change sets the form and table but leaves columnName empty.
                formName = (eventArgs_ as System.Data.DataRowChangeEventArgs).Row.Table.TableName.Substring(0, 6);
                tableName = (eventArgs_ as System.Data.DataRowChangeEventArgs).Row.Table.TableName;
            }

            // Several KOBETU tables share one calculator. For example, a change in table "KOBETU3"
            // first gives formName "KOBETU" and is then mapped to "KOBETU1", while "KOBETU7" is
            // mapped to "KOBETU6". An empty tableName matches no case and keeps the prefix.
            switch (tableName) {
                case "KOBETU1":
                case "KOBETU2":
                case "KOBETU3":
                case "KOBETU4":
                case "KOBETU5":
                case "KOBETU8":
                    formName = "KOBETU1";
                    break;
                case "KOBETU6":
                case "KOBETU7":
                    formName = "KOBETU6";
                    break;
            }

            //●伝子用入力前処理
            //所得・控除一括取込→源泉徴収税額
            //再計算→管轄税務署名
            if ((formName == "KSITYO" && columnName == "C17") ||
                (formName == "KSITYO" && columnName == "C18")) {
                // The cast cannot be null here, because columnName is only non-empty when the
                // event was a DataColumnChangeEventArgs.
                _calculateDENSHI.PreProcedure(D, formName, columnName, (eventArgs_ as DataColumnChangeEventArgs).Row);
            }

            // Runs before any calculator, so row counts, linked columns and custom lists are
            // current when the calculation reads them.
            AdjustCalc(D);

            // int.MaxValue acts as a "not found" marker. If no calculator's FormName matches, the
            // loop below runs zero times and only singleCalculateOrder can still run something.
            int beginIndex = int.MaxValue;
            for (int i = 0; i < calculateOrder.Count; i++) {
                if (formName == calculateOrder[i].FormName) {
                    beginIndex = i;
                    break;
                }
            }

            // Order matters. An edit recalculates its own form and every form listed after it in
            // the constructor, but never the ones before it.
            for (int i = beginIndex; i < calculateOrder.Count; i++) {
                try {
                    calculateOrder[i].Calculate(D, eventArgs_);
                }
                catch (Exception e) {
                    // Every failure is rethrown as a LambdaException whose text names the failing
                    // form. Relations stay on D.T in that case, until the next CreateRelation
                    // clears them.
                    string ss = "Calculation FormName = " + calculateOrder[i].FormName;
                    if (e is LambdaException) {
                        // An existing LambdaException keeps its InnerException, and the form name
                        // is added to its message as an extra line.
                        throw new LambdaException(e.Message + Environment.NewLine + ss, e.InnerException);
                    }
                    else {
                        throw new LambdaException(ss, e);
                    }
                }
            }

            // Only the first entry whose FormName matches is run, because the break ends the loop
            // after it.
            foreach (ICalculate item in singleCalculateOrder) {
                if (formName == item.FormName) {
                    try {
                        item.Calculate(D, eventArgs_);
                    }
                    catch (Exception e) {
                        string ss = "Calculation FormName = " + item.FormName;
                        if (e is LambdaException) {
                            throw new LambdaException(e.Message + Environment.NewLine + ss, e.InnerException);
                        }
                        else {
                            throw new LambdaException(ss, e);
                        }
                    }
                    break;
                }
            }

            // This is reached only when no calculator threw.
            DisposeRelation(D);
        }

        /// <summary>
        /// Recalculates everything for this instance's D: every entry of calculateOrder in order,
        /// then every entry of singleCalculateOrder. The finally block clears the relations even
        /// when a calculator throws. The bare throw rethrows the exception with its stack trace.
        /// </summary>
        public override void AllExecute(EventArgs eventArgs_) {
            try {
                CreateRelation(D);

                AdjustCalc(D);

                foreach (ICalculate item in calculateOrder) {
                    item.Calculate(D, eventArgs_);
                }

                foreach (ICalculate item in singleCalculateOrder) {
                    item.Calculate(D, eventArgs_);
                }
            }
            catch {
                throw;
            }
            finally {
                DisposeRelation(D);
            }
        }

        /// <summary>
        /// Static form of the full recalculation for a DataManager passed in by the caller. It uses
        /// the same static lists that the most recent constructor call filled, so at least one
        /// CalculateMain must have been built first.
        /// </summary>
        public static void AllExecute(DataManager D, EventArgs eventArgs_) {
            try {
                CreateRelation(D);

                AdjustCalc(D);

                foreach (ICalculate item in calculateOrder) {
                    item.Calculate(D, eventArgs_);
                }

                foreach (ICalculate item in singleCalculateOrder) {
                    item.Calculate(D, eventArgs_);
                }
            }
            catch {
                throw;
            }
            finally {
                DisposeRelation(D);
            }
        }

        /// <summary>
        /// Runs only calculateOrderZeirishi, which the constructor fills with a single
        /// CalculateKZDAIR. AdjustCalc still runs first, so linked columns and custom lists are
        /// refreshed as in a full run.
        /// </summary>
        public static void ZeirishiCalcExecute(DataManager D, EventArgs eventArgs_) {
            try {
                CreateRelation(D);

                AdjustCalc(D);

                foreach (ICalculate item in calculateOrderZeirishi) {
                    item.Calculate(D, eventArgs_);
                }
            }
            catch {
                throw;
            }
            finally {
                DisposeRelation(D);
            }
        }

        /// <summary>
        /// Shared by every instance. Execute starts part-way through this list, so the position of
        /// each calculator decides what an edit to it triggers.
        /// </summary>
        private static List<ICalculate> calculateOrder = new List<ICalculate>();
        private static List<ICalculate> calculateOrderZeirishi = new List<ICalculate>();
        /// <summary>
        /// Execute runs only one matching entry from this list, while the AllExecute methods run
        /// all of it. The constructor does not clear or fill it.
        /// </summary>
        private static List<ICalculate> singleCalculateOrder = new List<ICalculate>();

        /// <summary>
        /// Fills the static lists in place. Building a second instance empties calculateOrder and
        /// calculateOrderZeirishi and refills them, so instances never hold separate orders. Any
        /// exception is caught and dropped, and the lists then keep only the entries added before
        /// it.
        /// </summary>
        public CalculateMain(DataManager dataManager_)
            : base(dataManager_) {
            try {
                calculateOrder.Clear();
                calculateOrderZeirishi.Clear();
                calculateOrder.Add(new CalculateKKIHON());
                calculateOrder.Add(new CalculateKSITYO());
                calculateOrder.Add(new CalculateKSYAIN());
                calculateOrder.Add(new CalculateKJUKYU());
                calculateOrder.Add(new CalculateKFUDOU());
                calculateOrder.Add(new CalculateKZKIHO());
                calculateOrder.Add(new CalculateDKIHON());
                calculateOrder.Add(new CalculateKMESAI());
                calculateOrder.Add(new CalculateKOBETU1());
                calculateOrder.Add(new CalculateTMESAI());
                calculateOrder.Add(new CalculateKOBETU6());
                calculateOrder.Add(new CalculateKOBETU7());
                calculateOrder.Add(new CalculateSOKATU());
                calculateOrder.Add(new CalculateTAISYK());
                calculateOrder.Add(new CalculateGOTRAN());
                calculateOrder.Add(new CalculateHOUSYU());
                calculateOrder.Add(new CalculateSIYORY());
                calculateOrder.Add(new CalculateYZRIUK());
                calculateOrder.Add(new CalculateASSENN());
                calculateOrder.Add(new CalculateGHOTEI());
                calculateOrder.Add(new CalculateGHOTEI1());
                calculateOrder.Add(new CalculateHIKYJU());
                calculateOrder.Add(new CalculateGHKYJU());
                calculateOrder.Add(new CalculateGHKYJU1());
                calculateOrder.Add(new CalculateGHAITO());
                calculateOrder.Add(new CalculateGHAITO1());
                calculateOrder.Add(new CalculateHAITOU());
                // GHAITO and GHAITO1 appear twice, both before and after HAITOU, so a full run
                // calls each of them twice. Execute starts at the first one whose FormName
                // matches.
                calculateOrder.Add(new CalculateGHAITO());
                calculateOrder.Add(new CalculateGHAITO1());
                calculateOrder.Add(new CalculateNSYKEI());
                calculateOrder.Add(new CalculateNIPPAN());
                calculateOrder.Add(new CalculateNNOTOK());
                calculateOrder.Add(new CalculateNHOSYU());
                //後半H217から追加
                calculateOrder.Add(new CalculateMSYKEI());
                calculateOrder.Add(new CalculateKZDAIR());
                //Ｍ総合計算でもＰコン検索できるように配置
                calculateOrderZeirishi.Add(new CalculateKZDAIR());

                _calculateDENSHI = new CalculateDENSHI();

                // Loads master data from the configured path. GetDenshiList and the DENSHI
                // pre-step use MasterFileLibrary.
                MasterFileLibrary.Load(Hand.Fendevio.FendevioCommon2.FendevioCommonConfigManager.GetInstance().MasterFilePath);

            }
            catch (Exception) {
            }
        }


        /// <summary>
        /// Maps a field to the name of its list control, or sets isDenshi_ to tell the caller to
        /// use GetDenshiList and GetDenshiListView instead. Fields not named here return an empty
        /// string with isDenshi_ unchanged. Any exception is swallowed, and the value set so far is
        /// returned.
        /// </summary>
        public static string GetListName(DataManager D, string fieldName_, DataRow row_, ref bool isDenshi_) {
            string retVal = string.Empty; //リスト制御名
            string relPrefix = string.Empty;

            try {
                switch (fieldName_) {
                    case "KJUKYU_D_1_C17":
                    case "HOUSYU_D_1_C112":
                    case "HOUSYU_D_1_C122":
                    case "HOUSYU_D_1_C132":
                    case "HOUSYU_D_1_C142":
                    case "HOUSYU_D_1_C152":
                    case "HOUSYU_D_1_C162":
                    case "HOUSYU_D_1_C211":
                    case "HOUSYU_D_1_C221":
                    case "HOUSYU_D_1_C231":
                    case "HOUSYU_D_1_C241":
                    case "HOUSYU_D_1_C251":
                    case "HOUSYU_D_1_C261":
                    case "GOTRAN_D_1_C305":
                        // relPrefix is the column of row_ that holds the value chosen earlier, and
                        // the current field's list depends on it. For example, HOUSYU_D_1_C112
                        // reads column C111.
                        switch (fieldName_) {
                            case "KJUKYU_D_1_C17":
                                relPrefix = "C16";
                                break;
                            case "HOUSYU_D_1_C112":
                                relPrefix = "C111";
                                break;
                            case "HOUSYU_D_1_C122":
                                relPrefix = "C121";
                                break;
                            case "HOUSYU_D_1_C132":
                                relPrefix = "C131";
                                break;
                            case "HOUSYU_D_1_C142":
                                relPrefix = "C141";
                                break;
                            case "HOUSYU_D_1_C152":
                                relPrefix = "C151";
                                break;
                            case "HOUSYU_D_1_C162":
                                relPrefix = "C161";
                                break;
                            case "HOUSYU_D_1_C211":
                                relPrefix = "C210";
                                break;
                            case "HOUSYU_D_1_C221":
                                relPrefix = "C220";
                                break;
                            case "HOUSYU_D_1_C231":
                                relPrefix = "C230";
                                break;
                            case "HOUSYU_D_1_C241":
                                relPrefix = "C240";
                                break;
                            case "HOUSYU_D_1_C251":
                                relPrefix = "C250";
                                break;
                            case "HOUSYU_D_1_C261":
                                relPrefix = "C260";
                                break;
                            case "GOTRAN_D_1_C305":
                                relPrefix = "C304";
                                break;
                        }
                        retVal = "0号";
                        // GO_LIST is a two-column table, so Length / 2 is its row count. The loop
                        // finds the first row whose column 0 equals the value in relPrefix, and
                        // that row's index picks the suffix. For example, a match at index 4 gives
                        // "3号". A match at index 0 or 1, or no match at all, keeps "0号".
                        string[,] goList = D["GO_LIST"].L[Hand.Fendevio.Lambda.Utility.GetDummyDataRow()];
                        for (int i = 0; i < goList.Length / 2; i++) {
                            if (goList[i, 0] == row_[relPrefix].ToString()) {
                                switch (i.ToString()) {
                                    case "2":
                                        retVal = "1号";
                                        break;
                                    case "3":
                                        retVal = "2号";
                                        break;
                                    case "4":
                                        retVal = "3号";
                                        break;
                                    case "5":
                                        retVal = "4号";
                                        break;
                                    case "6":
                                        retVal = "5号";
                                        break;
                                    case "7":
                                        retVal = "6号";
                                        break;
                                    case "8":
                                        retVal = "7号";
                                        break;
                                    case "9":
                                        retVal = "8号";
                                        break;
                                    default:
                                        break;
                                }
                                break;
                            }
                        }
                        break;
                    case "KJUKYU_D_1_C18":
                    case "GOTRAN_D_1_C306":
                        switch (fieldName_) {
                            case "KJUKYU_D_1_C18":
                                relPrefix = "C16";
                                break;
                            case "GOTRAN_D_1_C306":
                                relPrefix = "C304";
                                break;
                        }
                        // Same lookup as above, but it gives "CODE(n号用)" names. Index 3 has no
                        // case, so a match there keeps "CODE(0号用)", and so do indexes 0 and 1 and
                        // no match at all.
                        retVal = "CODE(0号用)";
                        string[,] goList1 = D["GO_LIST"].L[Hand.Fendevio.Lambda.Utility.GetDummyDataRow()];
                        for (int i = 0; i < goList1.Length / 2; i++) {
                            if (goList1[i, 0] == row_[relPrefix].ToString()) {
                                switch (i.ToString()) {
                                    case "2":
                                        retVal = "CODE(1号用)";
                                        break;
                                    case "4":
                                        retVal = "CODE(3号用)";
                                        break;
                                    case "5":
                                        retVal = "CODE(4号用)";
                                        break;
                                    case "6":
                                        retVal = "CODE(5号用)";
                                        break;
                                    case "7":
                                        retVal = "CODE(6号用)";
                                        break;
                                    case "8":
                                        retVal = "CODE(7号用)";
                                        break;
                                    case "9":
                                        retVal = "CODE(8号用)";
                                        break;
                                    default:
                                        break;
                                }
                                break;
                            }
                        }
                        break;
                    case "KSITYO_D_1_C17":
                        // No list name is returned. The flag tells the caller to fetch entries
                        // through GetDenshiList.
                        isDenshi_ = true;
                        break;
                    case "KSITYO_D_1_C18":
                        isDenshi_ = true;
                        break;

                    case "HAITOU_D_1_C21":
                        retVal = "HAITOU_2";
                        break;
                    case "KOBETU_D_5_C1036":
                    case "KOBETU_D_5_C1042":
                        retVal = "TEKIYO_1_LIST";
                        break;

                    case "KOBETU_D_6_C1146":
                    case "KOBETU_D_6_C1151":
                    case "KOBETU_D_7_C1287":
                    case "KOBETU_D_7_C1292":
                        retVal = "TEKIYO_2_LIST";
                        break;

                    case "HAITOU_D_1_C148":
                        // The list name is the resident status text in C147. Any other value
                        // leaves the result empty.
                        if (row_["C147"].ToString() == "居住者") {
                            retVal = "居住者";
                        }
                        else if (row_["C147"].ToString() == "非居住者") {
                            retVal = "非居住者";
                        }
                        break;

                    case "KOBETU_D_6_C1183":
                    case "KOBETU_D_6_C1190":
                    case "KOBETU_D_7_C1333":
                    case "KOBETU_D_7_C1340":
                        isDenshi_ = true;
                        break;
                }
            }
            catch {
                //デバッグ中非表示
            }

            return retVal;
        }

        /// <summary>
        /// Builds the entries of a DENSHI list as a two-dimensional string array. A null row gives
        /// one empty 1×2 row, an unknown field gives a 0×0 array, and a null result from a source
        /// is replaced by one empty 1×2 row. Errors are shown in a message box, and the array built
        /// so far is returned.
        /// </summary>
        public static string[,] GetDenshiList(DataManager D, string fieldName_, DataRow row_) {
            string[,] resArray = new string[1, 2];
            if (row_ == null) {
                return resArray;
            }
            string prefectureCode;
            DateTime td = System.DateTime.Now;
            try {
                //H085kou Add Sta
                switch (fieldName_) {
                    case "KSITYO_D_1_C17":
                        // The C17 choices depend on the prefecture in C16: its code is looked up
                        // first, and then that prefecture's city list is loaded.
                        prefectureCode = new MasterFileLibrary().GetPrefectureCode(row_["C16"].ToString());
                        resArray = new MasterFileLibrary().GetCityList(prefectureCode, true);
                        break;
                    case "KSITYO_D_1_C18":
                        //現在日付での事務所リスト
                        resArray = new MasterFileLibrary().GetJimusyoList(row_["C17"].ToString(), td.Year.ToString() + td.Month.ToString("00") + td.Day.ToString("00"), "502");
                        break;
                    case "KOBETU_D_6_C1183":
                    case "KOBETU_D_6_C1190":
                    case "KOBETU_D_7_C1333":
                    case "KOBETU_D_7_C1340":
                        //F決め打ち 様式コードリストより取る
                        resArray = Hand.Fendevio.Lambda.ListManager.GetList(D, fieldName_, "");
                        break;
                    default:
                        resArray = new string[0, 0];
                        break;
                }
                //H085kou Add End
            }
            catch (Exception e) {
                MessageManager.SimpleMessageShow("error", e.Message, e.StackTrace, "", MessageIconType.Error);
            }
            if (resArray == null) {
                resArray = new string[1, 2];
            }
            return resArray;
        }

        /// <summary>
        /// Returns the text to show for a DENSHI field's current value. KSITYO fields read stored
        /// text columns. KOBETU fields search their list for the stored value. A null row, an
        /// unknown field or any exception gives an empty string.
        /// </summary>
        public static string GetDenshiListView(DataManager D, string fieldName_, DataRow row_) {
            string retVal = "";
            if (row_ == null) {
                return retVal;
            }
            try {
                string[,] tmpArray;
                switch (fieldName_) {
                    case "KSITYO_D_1_C17":
                        retVal = row_["C19"].ToString();
                        break;
                    case "KSITYO_D_1_C18":
                        retVal = row_["C20"].ToString();
                        break;
                    case "KOBETU_D_6_C1183":
                    case "KOBETU_D_6_C1190":
                    case "KOBETU_D_7_C1333":
                    case "KOBETU_D_7_C1340":
                        tmpArray = Hand.Fendevio.Lambda.ListManager.GetList(D, fieldName_, "");
                        // Row 0 of the list is skipped. The row's column is the fourth segment of
                        // the field name, so "KOBETU_D_7_C1340" reads column "C1340". When column
                        // 1 of a list row equals the stored value, column 0 of that row is
                        // returned.
                        for (int ii = 1; ii < tmpArray.GetLength(0); ii++) {
                            if (tmpArray[ii, 1] == row_[fieldName_.Split('_')[3]].ToString()) {
                                retVal = tmpArray[ii, 0];
                                break;
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
            catch {
                //デバッグ中非表示
            }

            return retVal;
        }

        /// <summary>
        /// リストデータ削除時の削除可否
        /// </summary>
        /// <param name="D"></param>
        /// <param name="fieldName_"></param>
        /// <returns></returns>
        public static bool ListDeleteClickAfter(DataManager D, string fieldName_, string deleteItem_) {
            // Always permits the deletion. fieldName_ and deleteItem_ are not read.
            return true;
        }

        /// <summary>
        /// Must run before AdjustCalc and before any GetParentRow on these relation names. Clearing
        /// first keeps Relations.Add from failing on names already present from an earlier run.
        /// </summary>
        public static void CreateRelation(DataManager D) {
            //一旦削除
            DisposeRelation(D);

            //RelationName, ParentTableColumn, ChildTableColumn, isNested
            D.T.Relations.Add("R_KSITYO1", D.T.Tables["KSITYO1"].Columns["C1"], D.T.Tables["KSYAIN1"].Columns["C2"], false);
            // In each Add, the first column belongs to the parent table and the second to the
            // child table. The fourth argument of DataRelationCollection.Add is createConstraints,
            // so false adds no unique or foreign-key constraints, and rows need not have a match.
            D.T.Relations.Add("R_KMESAI1", D.T.Tables["KMESAI1"].Columns["VIEWIDX"], D.T.Tables["KSYAIN1"].Columns["C1"], false);
            D.T.Relations.Add("R_KOBETU1", D.T.Tables["KOBETU1"].Columns["VIEWIDX"], D.T.Tables["KSYAIN1"].Columns["C1"], false);
            D.T.Relations.Add("R_KOBETU1_1", D.T.Tables["KOBETU1"].Columns["VIEWIDX"], D.T.Tables["KOBETU6"].Columns["VIEWIDX"], false);
            D.T.Relations.Add("R_KOBETU2", D.T.Tables["KOBETU2"].Columns["VIEWIDX"], D.T.Tables["KOBETU1"].Columns["VIEWIDX"], false);
            D.T.Relations.Add("R_KOBETU2_1", D.T.Tables["KOBETU2"].Columns["VIEWIDX"], D.T.Tables["KOBETU6"].Columns["VIEWIDX"], false);
            D.T.Relations.Add("R_KOBETU6", D.T.Tables["KOBETU6"].Columns["VIEWIDX"], D.T.Tables["KSYAIN1"].Columns["C1"], false);
            D.T.Relations.Add("R_KOBETU7", D.T.Tables["KOBETU7"].Columns["VIEWIDX"], D.T.Tables["KSYAIN1"].Columns["C1"], false);
            D.T.Relations.Add("R_HOUSYU1", D.T.Tables["HOUSYU1"].Columns["VIEWIDX"], D.T.Tables["KJUKYU1"].Columns["C1"], false);
        }

        /// <summary>
        /// Clears every relation in D.T, including any not created by CreateRelation.
        /// </summary>
        public static void DisposeRelation(DataManager D) {
            //なにもしないよりは削除しておくほうがいいかと
            D.T.Relations.Clear();

        }

        /// <summary>
        /// Copies values from each KSYAIN1 row into its linked KOBETU1 and KMESAI1 rows. It relies
        /// on relations R_KOBETU1 and R_KMESAI1, so CreateRelation must have run first. An empty
        /// KSYAIN1 returns at once. An outer failure is only shown through
        /// HoteiUtility.DebugMessageShow.
        /// </summary>
        public static void RelationEmployee(DataManager D) {
            if (D.T.Tables["KSYAIN1"].Rows.Count == 0) {
                return;
            }

            try {
                //従事員（親）が更新されると子になるテーブルの連動項目を更新
                System.Data.DataTable ct;
                // Column positions are looked up once, before the loop, rather than by name for
                // every row.
                int kobetu1_colum_C1;
                int kobetu1_colum_C11;
                int kobetu1_colum_C14;
                int kmesai1_colum_C1;
                int kmesai1_colum_C11;
                int kmesai1_colum_C14;

                ct = D.T.Tables["KOBETU1"];
                kobetu1_colum_C1 = ct.Columns.IndexOf("C1");
                kobetu1_colum_C11 = ct.Columns.IndexOf("C11");
                kobetu1_colum_C14 = ct.Columns.IndexOf("C14");

                ct = D.T.Tables["KMESAI1"];
                kmesai1_colum_C1 = ct.Columns.IndexOf("C1");
                kmesai1_colum_C11 = ct.Columns.IndexOf("C11");
                kmesai1_colum_C14 = ct.Columns.IndexOf("C14");

                ct = D.T.Tables["KSYAIN1"];
                int ksyain_colum_VIEWIDX = ct.Columns.IndexOf("VIEWIDX");
                int ksyain_colum_C11 = ct.Columns.IndexOf("C11");
                int ksyain_colum_C14 = ct.Columns.IndexOf("C14");

                // Rows are handled in VIEWIDX order. The empty filter selects all rows.
                DataRow[] rows = ct.Select("", "VIEWIDX");
                for (int i = 0; i < rows.Length; i++) {
                    try {
                        //子テーブルの更新
                        System.Data.DataRow crow1 = rows[i].GetParentRow("R_KOBETU1");
                        crow1.BeginEdit();
                        // The employee row's VIEWIDX is written into the linked row's C1, together
                        // with C11 and C14.
                        crow1[kobetu1_colum_C1] = rows[i][ksyain_colum_VIEWIDX];
                        crow1[kobetu1_colum_C11] = rows[i][ksyain_colum_C11];
                        crow1[kobetu1_colum_C14] = rows[i][ksyain_colum_C14];
                        crow1.EndEdit();

                        System.Data.DataRow crow2 = rows[i].GetParentRow("R_KMESAI1");
                        crow2.BeginEdit();
                        crow2[kmesai1_colum_C1] = rows[i][ksyain_colum_VIEWIDX];
                        crow2[kmesai1_colum_C11] = rows[i][ksyain_colum_C11];
                        crow2[kmesai1_colum_C14] = rows[i][ksyain_colum_C14];
                        crow2.EndEdit();
                    }
                    catch {

                    }
                }
            }
            catch (Exception exc) {
                HoteiUtility.DebugMessageShow(exc.ToString());
            }
        }

        /// <summary>
        /// Copies KJUKYU1 values into each linked HOUSYU1 row through relation R_HOUSYU1. It
        /// follows the same rules as RelationEmployee: relations must exist, an empty KJUKYU1
        /// returns at once, and a row without a match is skipped.
        /// </summary>
        public static void RelationJyukyusya(DataManager D) {
            if (D.T.Tables["KJUKYU1"].Rows.Count == 0) {
                return;
            }

            try {
                //従事員（親）が更新されると子になるテーブルの連動項目を更新
                System.Data.DataTable ct;
                int houssyu1_colum_C11;
                int houssyu1_colum_C12;
                int houssyu1_colum_C13;
                int houssyu1_colum_C14;
                int houssyu1_colum_C15;
                int houssyu1_colum_C174;
                int houssyu1_colum_C175;
                int houssyu1_colum_C273;
                int houssyu1_colum_C274;

                ct = D.T.Tables["HOUSYU1"];
                houssyu1_colum_C11 = ct.Columns.IndexOf("C11");
                houssyu1_colum_C12 = ct.Columns.IndexOf("C12");
                houssyu1_colum_C13 = ct.Columns.IndexOf("C13");
                houssyu1_colum_C14 = ct.Columns.IndexOf("C14");
                houssyu1_colum_C15 = ct.Columns.IndexOf("C15");
                houssyu1_colum_C174 = ct.Columns.IndexOf("C174");
                houssyu1_colum_C175 = ct.Columns.IndexOf("C175");
                houssyu1_colum_C273 = ct.Columns.IndexOf("C273");
                houssyu1_colum_C274 = ct.Columns.IndexOf("C274");

                ct = D.T.Tables["KJUKYU1"];
                int kjukyu1_colum_C11 = ct.Columns.IndexOf("C11");
                int kjukyu1_colum_C12 = ct.Columns.IndexOf("C12");
                int kjukyu1_colum_C13 = ct.Columns.IndexOf("C13");
                int kjukyu1_colum_C14 = ct.Columns.IndexOf("C14");
                int kjukyu1_colum_C15 = ct.Columns.IndexOf("C15");
                int kjukyu1_colum_C21 = ct.Columns.IndexOf("C21");
                int kjukyu1_colum_C22 = ct.Columns.IndexOf("C22");
                int kjukyu1_colum_C23 = ct.Columns.IndexOf("C23");
                int kjukyu1_colum_C24 = ct.Columns.IndexOf("C24");

                DataRow[] rows = ct.Select("", "VIEWIDX");
                for (int i = 0; i < rows.Length; i++) {
                    try {
                        //子テーブルの更新
                        System.Data.DataRow crow1 = rows[i].GetParentRow("R_HOUSYU1");
                        crow1.BeginEdit();
                        // C11 to C15 keep the same column names. C21 to C24 of KJUKYU1 go to C174,
                        // C175, C273 and C274 of HOUSYU1.
                        crow1[houssyu1_colum_C11] = rows[i][kjukyu1_colum_C11];
                        crow1[houssyu1_colum_C12] = rows[i][kjukyu1_colum_C12];
                        crow1[houssyu1_colum_C13] = rows[i][kjukyu1_colum_C13];
                        crow1[houssyu1_colum_C14] = rows[i][kjukyu1_colum_C14];
                        crow1[houssyu1_colum_C15] = rows[i][kjukyu1_colum_C15];
                        crow1[houssyu1_colum_C174] = rows[i][kjukyu1_colum_C21];
                        crow1[houssyu1_colum_C175] = rows[i][kjukyu1_colum_C22];
                        crow1[houssyu1_colum_C273] = rows[i][kjukyu1_colum_C23];
                        crow1[houssyu1_colum_C274] = rows[i][kjukyu1_colum_C24];
                        crow1.EndEdit();
                    }
                    catch {

                    }
                }
            }
            catch (Exception exc) {
                HoteiUtility.DebugMessageShow(exc.ToString());
            }
        }

        // コードのみの良い項目のリスト編集等。
        public static void AdjustCalc(DataManager D) {
            // テーブル行数足らないやつ追加
            D.CreateInitDBRows("NIPPAN1", 12);
            D.CreateInitDBRows("NNOTOK1", 2);
            //H217追加(NHOSYU1テーブルの作成)
            NHOSYU_DEFAULT(D);
            //O連結子ユーザデータ非表示制御
            HoteiUtility.AdjustRelation(D);   //DataBase専用版
            //連動処理
            RelationJyukyusya(D);
            RelationEmployee(D);
            //カスタムリスト
            SetCustomList(D, "GOTRAN_D_1_C303", "KJUKYU1", "C15");
            SetCustomList(D, "KSYAIN_D_1_C19", "KSITYO1", "C11");
            SetCustomList(D, "FUDOUSAN_LIST", "KFUDOU1", "C16");
            //ユーザーデータ常時更新処理
            HoteiUtility.SetConfigToUserData(D);
        }

        /// <summary>内外区分の入力漏れ対策
        /// </summary>
        /// <param name="D"></param>
        private static void NHOSYU_DEFAULT(DataManager D) {
            // NHOSYU1行数足らない場合追加
            try {

                // A table that already has exactly 12 rows is left alone. Any other count leads to
                // the row request and to C165 being overwritten.
                if (D.T.Tables["NHOSYU1"].Rows.Count == 12) {
                    return;
                }


                // NHOSYUテーブル行数足らないやつ追加
                D.CreateInitDBRows("NHOSYU1", 12);

                int rowCount = D.T.Tables["NHOSYU1"].Rows.Count;
                // Every row gets C165 set from KKIHON_T_1_1_5, including rows that already
                // existed, not only the new ones.
                for (int n = 0; n < rowCount; n++) {
                    D.T.Tables["NHOSYU1"].Rows[n]["C165"] = D["KKIHON_T_1_1_5"].I;

                }


            }
            catch {

            }
        }

        /// <summary>カスタムリスト
        /// </summary>
        /// <param name="listName_"></param>
        public static void SetCustomList(DataManager D, string listName_, string tableName_, string columnName_) {
            // Replaces the values of list listName_ with one column of tableName_, in VIEWIDX
            // order. Any exception is shown through DebugMessageShow.
            try {
                Hand.Fendevio.Lambda.LISTDB.LISTTABLERow row = Hand.Fendevio.Lambda.ListManager.SelectDataRow(listName_, "");

                // CAN_ADD is turned on while the list is written and then set back to its earlier
                // value.
                bool canadd = row.CAN_ADD;
                row.CAN_ADD = true;

                List<string> l = new List<string>();

                DataRow[] rows = D.T.Tables[tableName_].Select("", "VIEWIDX");
                foreach (DataRow item in rows) {
                    l.Add(item[columnName_].ToString());
                }


                // Two leading blank rows are followed by one row per table row. For example, three
                // rows holding A, B and C give a 5×2 array with column 0 reading "", "", A, B, C
                // and column 1 left empty.
                string[,] cList = new string[l.Count + 2, 2];
                for (int i = 0; i < (cList.Length / 2); i++) {
                    if (i == 0 || i == 1) {
                        cList[i, 0] = string.Empty;
                    }
                    else {
                        cList[i, 0] = l[i - 2];//1から２４だけど、２は事務所側で空白取ると追い出される可能性があるので２０2のまま持つことにした
                    }
                    cList[i, 1] = string.Empty;
                }

                D[listName_].L[Lambda.Utility.GetDummyDataRow()] = cList;

                row.CAN_ADD = canadd;
            }
            catch (Exception exc) {
                HoteiUtility.DebugMessageShow(exc.ToString());
            }
        }

        public static void SetCustomList(DataManager D, string listName_, string tableName_, string[] columnName_) {
            try {
                Hand.Fendevio.Lambda.LISTDB.LISTTABLERow row = Hand.Fendevio.Lambda.ListManager.SelectDataRow(listName_, "");

                bool canadd = row.CAN_ADD;
                row.CAN_ADD = true;

            }
            catch (Exception exc) {
                HoteiUtility.DebugMessageShow(exc.ToString());
            }
        }

        /// <summary>
        /// H076kouExtends
        /// </summary>
        /// <param name="D"></param>
        /// <param name="fieldName_"></param>
        /// <param name="row_"></param>
        /// <returns></returns>
        public static string[,] GetList(DataManager D, string fieldName_, DataRow row_) {
            // Builds list entries for a field that depends on its row. Only KSYAIN_D_1_C39 is
            // handled. Every other field returns null, and so does a row without a KSITYO1 parent.
            string[,] resArray = null;

            switch (fieldName_) {
                case "KSYAIN_D_1_C39":
                    try {

                        // The relations are built here for this lookup only. The finally block
                        // then clears every relation in D.T, including ones a running calculation
                        // built.
                        CreateRelation(D);
                        // KSITYO1 is the parent in R_KSITYO1, so this is the KSITYO1 row whose C1
                        // equals this row's C2.
                        DataRow parentRow = row_.GetParentRow("R_KSITYO1");
                        if (parentRow != null) {
                            bool[] sakiHy = new bool[10];
                            int cnt = 0;
                            for (int i = 0; i <= 9; i++) {
                                // Ten column pairs are checked: C69 and C70, C71 and C72, up to
                                // C87 and C88. A pair counts only when its first column is not
                                // empty.
                                if (!string.IsNullOrEmpty(parentRow[string.Format("C{0}", (69 + i * 2).ToString())].ToString())) {
                                    sakiHy[i] = true;
                                    cnt++;
                                }
                                else {
                                    sakiHy[i] = false;
                                }
                            }

                            // Two blank rows come first, so entry n lands at index n + 2, and cnt
                            // is reset to act as the write position.
                            resArray = new string[cnt + 2, 2];
                            resArray[0, 0] = "";
                            resArray[0, 1] = "";
                            resArray[1, 0] = "";
                            resArray[1, 1] = "";
                            cnt = 0;

                            for (int i = 0; i <= 9; i++) {
                                if (sakiHy[i]) {
                                    var tempData1 = parentRow[string.Format("C{0}", (69 + i * 2).ToString())].ToString();
                                    var tempData2 = parentRow[string.Format("C{0}", (70 + i * 2).ToString())].ToString();

                                    //先頭から10バイトあけて引数tempData2追加する
                                    int targetStrBytes = 10; //先頭から10バイト目に引数を追加する
                                    // The display text puts tempData2 at byte position 10. The
                                    // byte size minus the character count is subtracted from the
                                    // pad width, so each wide character's extra byte is counted.
                                    // For example, if GetStringByteSize gives 5 for a
                                    // three-character tempData1, the text is padded to 8
                                    // characters, that is 10 bytes.
                                    int prDatab = HoteiUtility.GetStringByteSize(tempData1) - tempData1.Length; //全角の数
                                    int prPadRight = targetStrBytes - prDatab;

                                    resArray[cnt + 2, 0] = tempData1.PadRight(prPadRight) + tempData2;
                                    // Column 1 holds only the code from the first column, and that
                                    // is the value stored when the entry is chosen.
                                    resArray[cnt + 2, 1] = tempData1;
                                    cnt++;
                                }

                            }
                        }

                    }
                    catch {

                    }
                    finally {
                        DisposeRelation(D);
                    }
                    break;

            }

            return resArray;
        }

    }

}
