/*
 * Implements the 社員検索 dialog, which finds employee rows in the owning form's grid by one chosen
 * item and a condition text. The constructor sizes the dialog to fit its owner and takes the
 * KSYAIN1 rows sorted by VIEWIDX. Each search button rebuilds four relations on the shared data
 * set MDI.D.T and re-reads those rows, then calls Serch for each index. Serch reads the item's
 * columns and passes them to Compare, which applies the match rule for the same combo text. A
 * match either moves the grid selection (前へ/次へ, with wrap-around prompts) or hides every
 * non-matching grid row (絞込表示), and the item, condition and dialog position are kept on the
 * FormMain parent between openings.
 */
using System;
using System.Globalization;
using System.Drawing;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.FendevioCommon2;

namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// A tool dialog that works on another form's grid and data, so every search reads state owned
    /// by MDI rather than by itself.
    /// </summary>
    public class FormEmployeeSerch : FormDialogBaseHotei
    {
        /// <summary>メインフォームのインスタンス</summary>
        private FormMDIBaseHotei MDI;

        /// <summary>検索用行</summary>
        private System.Data.DataRow[] Rows;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormEmployeeSerch()
        {
            // With this constructor MDI and Rows stay null, and the sizing, search, load and close
            // code all read MDI, so real use needs the constructor that takes the owner form.
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="MDI_">メインフォームのインスタンス</param>
        public FormEmployeeSerch(FormMDIBaseHotei MDI_)
        {
            //  コンポーネントの初期化
            InitializeComponent();

            // Stored before the switch below, which reads MDI.Name.
            MDI = MDI_;

            //  合算設定用ボタンの表示設定
            switch (MDI.Name)
            {
                // Only the owner named KSYAIN_KIHON gets the 絞込表示 button; buttonRefine_Click casts
                // MDI to Table_KSYAIN, so the button must stay hidden for other owners.
                case "KSYAIN_KIHON":
                    buttonRefine.Visible = true;
                    break;
                // For every other owner the refine button is hidden and the freed space is removed
                // by moving the controls left and narrowing the form.
                default:
                    buttonRefine.Visible = false;
                    //  各項目の座標を修正
                    label1.Location = new Point(label1.Location.X - 18, label1.Location.Y);
                    // label2, comboBox1, label3 and dialogTextBox1 all move by the same 43 pixels,
                    // so the label/input pairs stay aligned with each other; label1 moves only 18.
                    label2.Location = new Point(label2.Location.X - 43, label2.Location.Y);
                    comboBox1.Location = new Point(comboBox1.Location.X - 43, comboBox1.Location.Y);
                    label3.Location = new Point(label3.Location.X - 43, label3.Location.Y);
                    dialogTextBox1.Location = new Point(dialogTextBox1.Location.X - 43, dialogTextBox1.Location.Y);
                    //  フォームサイズ情報の調整
                    MinimumSize = new Size(MinimumSize.Width - 111, 275);
                    // Minimum and maximum are set to the same size, so the user cannot resize the
                    // dialog; the height is fixed at 275 in both branches.
                    MaximumSize = new Size(MaximumSize.Width - 111, 275);
                    Size = new Size(Size.Width - 111, 275);
                    break;
            }

            //  社員データ行を取得
            Rows = MDI.D.T.Tables["KSYAIN1"].Select("", "VIEWIDX");
        }

        /// <summary>フォーム読込前のサイズ設定</summary>
        protected override void BeforeLoadFormSetting()
        {
            base.BeforeLoadFormSetting();
            // Repeats the width choice of the constructor (527 for KSYAIN_KIHON, otherwise 406).
            // Minimum, maximum and current size all get the same value, so the dialog keeps a
            // fixed size after loading.
            Utility.FormMinimumSizeChange(this, new Size(MDI.Name == "KSYAIN_KIHON" ? 527 : 406, 275));
            Utility.FormMaximumSizeChange(this, new Size(MDI.Name == "KSYAIN_KIHON" ? 527 : 406, 275));
            Utility.FormSizeChange(this, new Size(MDI.Name == "KSYAIN_KIHON" ? 527 : 406, 275));
        }

        /// --------------------------------------------------
        /// <summary>
        /// 検索項目切替後の処理
        /// </summary>
        /// <param name="sender">イベントを発生させるコントロール</param>
        /// <param name="e">イベントに関して引数</param>
        /// <history>
        /// 2012/12/10 初期作成
        /// </history>
        /// --------------------------------------------------
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            //  入力の制約
            dialogTextBox1.IsNum = false;

            //  項目によって制御する
            switch (comboBox1.Text)
            {
                //  数値で検索する項目
                case "社員No.":
                case "郵便番号":
                    // Employee number and postal code take digits only; IsNum was reset to false
                    // just above, so switching away from these items removes the restriction.
                    dialogTextBox1.IsNum = true;
                    dialogTextBox1.Enabled = true;
                    break;
                //  文字の入力ができない項目
                case "普通徴収":
                case "甲欄（年調無し）該当":
                case "乙欄該当":
                case "当年度入社":
                case "退職者":
                case "前職分給与あり":
                case "源泉徴収票提出する":
                case "配偶者控除あり":
                case "配偶者特別控除あり":
                case "国民年金保険料あり":
                case "住宅控除可能額あり":
                case "翌年還付金額あり":
                    // For the yes/no items the condition is implied by the item itself, so the
                    // text is cleared and the box disabled. Compare ignores the text for these
                    // items.
                    dialogTextBox1.Text = "";
                    dialogTextBox1.Enabled = false;
                    break;
                //  文字で検索する項目
                default:
                    dialogTextBox1.Enabled = true;
                    break;
            }
        }

        /// --------------------------------------------------
        /// <summary>
        /// 検索条件と一致する社員を検索する
        /// </summary>
        /// <param name="_index">社員データ行のインデックス</param>
        /// <returns>bool：検索結果(true:一致/false:不一致)</returns>
        /// <history>
        /// 2012/12/10 初期作成
        /// </history>
        /// --------------------------------------------------
        private bool Serch(int _index)
        {
            // Stays false for any combo text not listed below, so an unknown item matches nothing.
            bool _ret = false;

            // Any exception counts as no match. This covers a missing parent row (GetParentRow
            // returns null) or a relation that is not defined because SetRelations was not called.
            try
            {
                //  選択項目に対応した検索を行う
                switch (comboBox1.Text)
                {
                        //  社員No.
                    case "社員No.":
                        // Rows[_index] is addressed with the same index that the callers use for
                        // grid rows, so the grid's row order must follow the VIEWIDX order used to
                        // build Rows.
                        _ret = Compare(Rows[_index]["C11"].ToString());
                        break;
                    //  所属
                    case "所属":
                        _ret = Compare(Rows[_index]["C12"].ToString());
                        break;
                    //  フリガナ
                    case "フリガナ":
                        _ret = Compare(Rows[_index]["C13"].ToString());
                        break;
                    //  氏名
                    case "氏名":
                        _ret = Compare(Rows[_index]["C14"].ToString());
                        break;
                    //  役職名
                    case "役職名":
                        _ret = Compare(Rows[_index]["C15"].ToString());
                        break;
                    //  郵便番号
                    case "郵便番号":
                        // Both postal code parts are joined before comparing. For example "123"
                        // and "4567" give "1234567", so a condition of "123-4567" still matches
                        // because Compare ignores symbols for this item.
                        _ret = Compare(Rows[_index]["C16"].ToString() + Rows[_index]["C17"].ToString());
                        break;
                    //  住所
                    case "住所":
                        // Line breaks are stripped so that a condition spanning the break in a
                        // multi-line address can still be found.
                        _ret = Compare(Rows[_index]["C18"].ToString().Replace("\r", "").Replace("\n", ""));
                        break;
                    //  提出市町村
                    case "提出市町村":
                        _ret = Compare(Rows[_index]["C19"].ToString());
                        break;
                    //  普通徴収
                    case "普通徴収":
                        _ret = Compare(Rows[_index]["C23"].ToString());
                        break;
                    //  普通徴収の切替理由(符号)
                    case "普通徴収の切替理由(符号)":
                        // The reason code only counts when C23 is "1"; the && skips Compare for
                        // any other value.
                        _ret = Rows[_index]["C23"].ToString() == "1" && Compare(Rows[_index]["C39"].ToString());
                        break;
                    //  甲欄（年調無し）該当
                    case "甲欄（年調無し）該当":
                        // Both 甲欄 and 乙欄 read the same C401 column of the R_KOBETU2 parent;
                        // Compare tells them apart by testing for "1" or "2".
                        _ret = Compare(Rows[_index].GetParentRow("R_KOBETU2")["C401"].ToString());
                        break;
                    //  乙欄該当
                    case "乙欄該当":
                        _ret = Compare(Rows[_index].GetParentRow("R_KOBETU2")["C401"].ToString());
                        break;
                    //  当年度入社
                    case "当年度入社":
                        // Passes C32 as the mark ("平" or "令") and C25 as the year number; Compare
                        // checks both against X_NENBUN.
                        _ret = Compare(Rows[_index]["C32"].ToString(), Rows[_index]["C25"].ToString());
                        break;
                    //  退職者
                    case "退職者":
                        _ret = Compare(Rows[_index].GetParentRow("R_KOBETU6")["C1107"].ToString());
                        break;
                    //  前職分給与あり
                    case "前職分給与あり":
                        // A match on any one of the three columns is enough; each lookup goes
                        // through the R_KOBETU1 parent separately.
                        _ret = (Compare(Rows[_index].GetParentRow("R_KOBETU1")["C326"].ToString())
                            || Compare(Rows[_index].GetParentRow("R_KOBETU1")["C327"].ToString())
                            || Compare(Rows[_index].GetParentRow("R_KOBETU1")["C328"].ToString()));
                        break;
                    //  源泉徴収票提出する
                    case "源泉徴収票提出する":
                        _ret = Compare(Rows[_index].GetParentRow("R_KOBETU6")["C1062"].ToString());
                        break;
                    //  配偶者控除あり
                    //  配偶者特別控除あり
                    case "配偶者控除あり":
                    case "配偶者特別控除あり":
                        // Both spouse items read the same two columns; Compare decides which item
                        // matches from C1071 and the selected combo text.
                        _ret = Compare(Rows[_index].GetParentRow("R_KOBETU6")["C1071"].ToString(), Rows[_index].GetParentRow("R_KOBETU6")["C1076"].ToString());
                        break;
                    //  国民年金保険料あり
                    case "国民年金保険料あり":
                        _ret = Compare(Rows[_index].GetParentRow("R_KOBETU6")["C1118"].ToString());
                        break;
                    //  住宅控除可能額あり
                    case "住宅控除可能額あり":
                        _ret = Compare(Rows[_index].GetParentRow("R_KOBETU6")["C1178"].ToString());
                        break;
                    //  翌年還付金額あり
                    case "翌年還付金額あり":
                        // This item is the only one that uses the R_KOBETU5 relation.
                        _ret = Compare(Rows[_index].GetParentRow("R_KOBETU5")["C1029"].ToString());
                        break;
                }
            }
            catch
            { }

            //  戻り値の編集
            return _ret;
        }

        /// --------------------------------------------------
        /// <summary>
        /// 一致不一致の判定を行う
        /// </summary>
        /// <param name="value_">比較値の取得値</param>
        /// <param name="value2_">比較値の補完値</param>
        /// <returns>bool：判定結果(true:一致/false:不一致)</returns>
        /// <history>
        /// 2012/12/10 初期作成
        /// </history>
        /// --------------------------------------------------
        private bool Compare(string value_, string value2_ = "")
        {
            // Uses the current culture's comparer so that the text items below can ignore case and
            // character width.
            CompareInfo _compareInfo = CultureInfo.CurrentCulture.CompareInfo;
            bool _ret = false;

            //  対象項目によって編集を変更する
            switch (comboBox1.Text)
            {
                //  数値及び文字を検索する項目
                case "社員No.":
                // Text items match on a substring. For example, a condition of "ﾔﾏ" finds "ヤマダ"
                // because IgnoreWidth treats half-width and full-width kana as equal. The
                // condition is checked with Trim for emptiness, but the untrimmed text is what
                // gets searched.
                case "所属":
                case "フリガナ":
                case "氏名":
                case "役職名":
                case "住所":
                case "提出市町村":
                case "普通徴収の切替理由(符号)":
                    //  入力があれば
                    if (dialogTextBox1.Text.Trim() != string.Empty)
                    {
                        //  対象が含まれていれば一致
                        if (_compareInfo.IndexOf(value_, dialogTextBox1.Text, CompareOptions.IgnoreCase | CompareOptions.IgnoreWidth) != -1)
                        {
                            _ret = true;
                        }
                    }
                    else
                    {
                        //  未入力となる社員No.のみ「0」と比較する
                        _ret = (value_ == ((comboBox1.Text == "社員No.") ? "0" : ""));
                    }
                    // With an empty condition the rule flips to an exact match on an empty value:
                    // only employees whose value is blank are found, or, for 社員No., those whose
                    // number reads "0".
                    break;
                //  郵便番号を検索する項目
                case "郵便番号":
                    //  入力があれば
                    if (dialogTextBox1.Text.Trim() != string.Empty)
                    {
                        //  対象が含まれていれば一致
                        if (_compareInfo.IndexOf(value_, dialogTextBox1.Text, CompareOptions.IgnoreCase | CompareOptions.IgnoreSymbols | CompareOptions.IgnoreWidth) != -1)
                        {
                            // Same substring rule as the text items, plus IgnoreSymbols, so
                            // hyphens and other symbols on either side do not block a match.
                            _ret = true;
                        }
                    }
                    else
                    {
                        //  未入力なら空と比較する
                        _ret = (value_ == "");
                    }
                    // An empty condition finds only employees whose joined postal code is "".
                    break;
                //  数値で検索する項目
                case "普通徴収":
                case "甲欄（年調無し）該当":
                    // 普通徴収 and 甲欄 both match on the value "1" exactly.
                    if (value_ == "1")
                    {
                        _ret = true;
                    }
                    break;
                //  数値で検索する項目
                case "乙欄該当":
                    // 乙欄 matches on the same column as 甲欄 but with the value "2".
                    if (value_ == "2")
                    {
                        _ret = true;
                    }
                    break;
                //  数値で検索する項目
                case "当年度入社":
                    // If C25 is not a valid integer, TryParse fails and the row does not match.
                    int _sengetsuNenbun = 0;
                    if (int.TryParse(value2_, out _sengetsuNenbun))
                    {
                        // With "平" the year must equal X_NENBUN; with "令" it must be positive and
                        // equal X_NENBUN minus 30. Example: X_NENBUN 32, mark "令", C25 "2" gives 2
                        // == 32 - 30, so the row matches.
                        if (((value_ == "平") && (_sengetsuNenbun == MDI.D["X_NENBUN"].I)) || ((value_ == "令") && (_sengetsuNenbun > 0) && (_sengetsuNenbun == MDI.D["X_NENBUN"].I - 30)))
                        {
                            _ret = true;
                        }
                    }
                    break;
                //  数値で検索する項目
                case "退職者":
                    // Only the exact mark "○" counts as retired.
                    if (value_ == "○")
                    {
                        _ret = true;
                    }
                    break;
                //  数値で検索する項目
                case "前職分給与あり":
                    // Any value other than "0" counts, including an empty string.
                    if (value_ != "0")
                    {
                        _ret = true;
                    }
                    break;
                //  数値で検索する項目
                case "源泉徴収票提出する":
                    // This item matches on "0", the opposite test from the neighbouring "!= 0"
                    // items.
                    if (value_ == "0")
                    {
                        _ret = true;
                    }
                    break;
                //  数値で検索する項目
                case "配偶者控除あり":
                    // Both spouse items need C1076 to be other than "0"; this one also needs C1071
                    // to be "○", and the next one needs C1071 to be anything else, so a row can
                    // match at most one of the two.
                    if (value_ == "○" && value2_ != "0")
                    {
                        _ret = true;
                    }
                    break;
                //  数値で検索する項目
                case "配偶者特別控除あり":
                    // Any C1071 other than "○", including an empty value, qualifies here.
                    if (value_ != "○" && value2_ != "0")
                    {
                        _ret = true;
                    }
                    break;
                //  数値で検索する項目
                case "国民年金保険料あり":
                    // Same non-"0" rule as 前職分給与あり; an empty value also matches.
                    if (value_ != "0")
                    {
                        _ret = true;
                    }
                    break;
                //  数値で検索する項目
                case "住宅控除可能額あり":
                    if (value_ != "0")
                    {
                        _ret = true;
                    }
                    break;
                //  数値で検索する項目項目
            case "翌年還付金額あり":
                    // Same non-"0" rule; when the R_KOBETU5 parent row is missing, Serch has
                    // already returned false through its catch.
                    if (value_ != "0")
                    {
                        _ret = true;
                    }
                    break;
            }

            //  戻り値の編集
            return _ret;
        }

        /// --------------------------------------------------
        /// <summary>
        /// リレーションを再設定する
        /// </summary>
        /// <history>
        /// 2012/12/10 初期作成
        /// </history>
        /// --------------------------------------------------
        private void SetRelations()
        {
            // Clears every relation on the shared data set, not only the four added here. Each
            // search handler clears again when it finishes, so nothing from this dialog is left
            // between searches.
            MDI.D.T.Relations.Clear();
            // Each relation makes a KOBETU row whose VIEWIDX equals the employee's C1 the parent
            // of that KSYAIN1 row. The false argument adds no constraints, so employees without a
            // matching row are allowed; GetParentRow simply finds no parent for them.
            MDI.D.T.Relations.Add("R_KOBETU1", MDI.D.T.Tables["KOBETU1"].Columns["VIEWIDX"], MDI.D.T.Tables["KSYAIN1"].Columns["C1"], false);
            MDI.D.T.Relations.Add("R_KOBETU2", MDI.D.T.Tables["KOBETU2"].Columns["VIEWIDX"], MDI.D.T.Tables["KSYAIN1"].Columns["C1"], false);
            MDI.D.T.Relations.Add("R_KOBETU5", MDI.D.T.Tables["KOBETU5"].Columns["VIEWIDX"], MDI.D.T.Tables["KSYAIN1"].Columns["C1"], false);
            MDI.D.T.Relations.Add("R_KOBETU6", MDI.D.T.Tables["KOBETU6"].Columns["VIEWIDX"], MDI.D.T.Tables["KSYAIN1"].Columns["C1"], false);
        }

        #region イベント

        /// --------------------------------------------------
        /// <summary>
        /// 「前へ検索」ボタンを押す
        /// </summary>
        /// <param name="sender">イベントを発生させるコントロール</param>
        /// <param name="e">イベントに関して引数</param>
        /// <history>
        /// 2012/12/10 初期作成
        /// </history>
        /// --------------------------------------------------
        private void buttonPrev_Click(object sender, EventArgs e)
        {
            // A null CurrentRow or a failing lookup lands in the catch, which shows a debug
            // message and then clears the relations.
            try
            {
                //  検索項目は設定されているか
                if (string.IsNullOrEmpty(comboBox1.Text))
                {
                    // Returns before SetRelations, so there is nothing to clear.
                    return;
                }

                //  リレーションを再設定する
                SetRelations();

                //  行を再設定する
                Rows = MDI.D.T.Tables["KSYAIN1"].Select("", "VIEWIDX");

                //  検索
                for (int _index = MDI.dataGridView1.CurrentRow.Index - 1; _index >= 0; _index--)
                {
                    // Rows hidden by 絞込表示 are skipped, so while a filter is active, stepping only
                    // visits the visible matches.
                    if (!MDI.dataGridView1.Rows[_index].Visible)
                    {
                        continue;
                    }
                    // On a match, returning here skips the Relations.Clear at the end of the
                    // method, so the four relations stay on the data set until the next search
                    // clears them.
                    if (Serch(_index))
                    {
                        // The grid is selected by the row's VIEWIDX rather than by its index.
                        MDI.SelectReDraw((int)Rows[_index]["VIEWIDX"]);
                        // Brings the dialog back to the front after the owner redraws, so the user
                        // can press the button again.
                        Activate();
                        return;
                    }
                }

                //  終末に到達
                while (MDI.D.MessageManKobetu.MessageShow("HOTEI002") == "Yes")
                {
                    // After a "Yes" the whole grid is searched again from the last row, including
                    // rows below the starting point. If nothing matches, the prompt repeats until
                    // the answer is not "Yes".
                    for (int _index = MDI.dataGridView1.RowCount - 1; _index >= 0; _index--)
                    {
                        if (!MDI.dataGridView1.Rows[_index].Visible)
                        {
                            continue;
                        }
                        if (Serch(_index))
                        {
                            MDI.SelectReDraw((int)Rows[_index]["VIEWIDX"]);
                            Activate();
                            return;
                        }
                    }
                }
            }
            catch (Exception _ex)
            {
                // Errors are only shown as a debug message; the method then continues to the
                // relation clearing below.
                HoteiUtility.DebugMessageShow(_ex.ToString());
            }

            //  リレーションをクリア
            MDI.D.T.Relations.Clear();
        }

        /// --------------------------------------------------
        /// <summary>
        /// 「次へ検索」ボタンを押す
        /// </summary>
        /// <param name="sender">イベントを発生させるコントロール</param>
        /// <param name="e">イベントに関して引数</param>
        /// <history>
        /// 2012/12/10 初期作成
        /// </history>
        /// --------------------------------------------------
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Mirrors buttonPrev_Click but searches forward, uses HOTEI003 for the wrap prompt,
            // and uses Rows.Length instead of the grid's RowCount as the loop bound.
            try
            {
                //  検索項目は設定されているか
                if (string.IsNullOrEmpty(comboBox1.Text))
                {
                    // Returns before SetRelations, so there is nothing to clear.
                    return;
                }

                //  リレーションを再設定する
                SetRelations();

                //  行を再設定する
                Rows = MDI.D.T.Tables["KSYAIN1"].Select("", "VIEWIDX");

                //  検索
                for (int _index = MDI.dataGridView1.CurrentRow.Index + 1; _index < Rows.Length; _index++)
                {
                    // Hidden rows are skipped, so during 絞込表示 the forward search visits only the
                    // filtered rows.
                    if (!MDI.dataGridView1.Rows[_index].Visible)
                    {
                        continue;
                    }
                    if (Serch(_index))
                    {
                        MDI.SelectReDraw((int)Rows[_index]["VIEWIDX"]);
                        Activate();
                        return;
                    }
                }

                //  終末に到達
                while (MDI.D.MessageManKobetu.MessageShow("HOTEI003") == "Yes")
                {
                    // The wrap-around restarts at index 0 and covers every row, including the one
                    // that was current.
                    for (int _index = 0; _index < Rows.Length; _index++)
                    {
                        // Hidden rows are still skipped when searching again from the top.
                        if (!MDI.dataGridView1.Rows[_index].Visible)
                        {
                            continue;
                        }
                        if (Serch(_index))
                        {
                            MDI.SelectReDraw((int)Rows[_index]["VIEWIDX"]);
                            Activate();
                            return;
                        }
                    }
                }
            }
            catch (Exception _ex)
            {
                // Errors are only shown as a debug message; the relations are then cleared.
                HoteiUtility.DebugMessageShow(_ex.ToString());
            }

            //  リレーションをクリア
            MDI.D.T.Relations.Clear();
        }

        /// --------------------------------------------------
        /// <summary>
        /// 「絞込表示」ボタンを押す
        /// </summary>
        /// <param name="sender">イベントを発生させるコントロール</param>
        /// <param name="e">イベントに関して引数</param>
        /// <remarks>
        /// 2013/03/06 初期作成
        /// </remarks>
        private void buttonRefine_Click(object sender, EventArgs e)
        {
            // Unlike the previous/next search, every row is tested here, so a new filter can bring
            // back rows that an earlier filter hid.
            try
            {
                //  検索項目は設定されているか
                if (string.IsNullOrEmpty(comboBox1.Text))
                {
                    return;
                }

                //  リレーションを再設定する
                SetRelations();

                //  行を再設定する
                Rows = MDI.D.T.Tables["KSYAIN1"].Select("", "VIEWIDX");

                //  検索
                int _firstIndex = -1;
                // The current cell's row and column are saved before any visibility changes, so
                // they can be restored if hiding rows leaves the grid without a current cell.
                int _nowRowIndex = MDI.dataGridView1.CurrentCell.RowIndex;
                int _nowColumnIndex = MDI.dataGridView1.CurrentCell.ColumnIndex;
                // The same index is used for Rows and for grid rows, which depends on both being
                // in VIEWIDX order.
                for (int _index = 0; _index < Rows.Length; _index++)
                {
                    // Each row is either shown or hidden, depending only on the current item and
                    // condition.
                    if (Serch(_index))
                    {
                        // FirstIndex and LastIndex on the owner are updated as matches are found;
                        // after the loop they hold the first and last matching grid indexes.
                        MDI.dataGridView1.Rows[_index].Visible = true;
                        if (_firstIndex == -1)
                        {
                            // Set only once, on the first match; the local copy decides below
                            // which branch runs.
                            _firstIndex = _index;
                            ((Table_KSYAIN)MDI).FirstIndex = _index;
                        }
                        ((Table_KSYAIN)MDI).LastIndex = _index;
                    }
                    else
                    {
                        // When nothing matches, this line has hidden every row by the end of the
                        // loop.
                        MDI.dataGridView1.Rows[_index].Visible = false;
                    }
                }

                //  検索結果が見つかったら隠れたレコードに移動させる
                if (_firstIndex != -1)
                {
                    //  絞込表示中を表示
                    ((Table_KSYAIN)MDI).EnabledButtonRefine(true);
                    //  カーソルが見えない場合処理
                    if (MDI.dataGridView1.CurrentCell == null)
                    {
                        // Puts the current cell on the first match in the column the user was in,
                        // but only when the previous current cell was lost.
                        MDI.dataGridView1.CurrentCell = MDI.dataGridView1[_nowColumnIndex, _firstIndex];
                    }
                    //  画面を再描画
                    MDI.SelectReDraw((int)Rows[_firstIndex]["VIEWIDX"]);
                    // Brings the dialog back to the front after the owner redraws.
                    Activate();
                }
                else
                {
                    //  絞込表示中解除
                    ((Table_KSYAIN)MDI).EnabledButtonRefine(false);
                    //  カーソルが見えない場合処理
                    if (MDI.dataGridView1.CurrentCell == null)
                    {
                        // With no matches, the current cell goes back to the saved position, if it
                        // was lost.
                        MDI.dataGridView1.CurrentCell = MDI.dataGridView1[_nowColumnIndex, _nowRowIndex];
                    }
                    //  画面を再描画
                    MDI.SelectReDraw((int)Rows[_nowRowIndex]["VIEWIDX"]);
                    // When nothing matches, EnabledButtonRefine(false) above has shown every row again.
                    MDI.D.MessageManKobetu.MessageShow("HOTEI062");
                }
            }
            catch (Exception _ex)
            {
                // Errors are only shown as a debug message; the relations are then cleared.
                HoteiUtility.DebugMessageShow(_ex.ToString());
            }
            //  リレーションをクリア
            MDI.D.T.Relations.Clear();
        }

        /// --------------------------------------------------
        /// <summary>
        /// 「閉じる」ボタンを押す
        /// </summary>
        /// <param name="sender">イベントを発生させるコントロール</param>
        /// <param name="e">イベントに関して引数</param>
        /// <history>
        /// 2012/12/10 初期作成
        /// </history>
        /// --------------------------------------------------
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosing, which saves the position and search settings for the
            // next opening.
            Close();
        }

        /// --------------------------------------------------
        /// <summary>
        /// フォームを閉じる
        /// </summary>
        /// <param name="sender">イベントを発生させるコントロール</param>
        /// <param name="e">イベントに関して引数</param>
        /// <history>
        /// 2012/12/10 初期作成
        /// </history>
        /// --------------------------------------------------
        private void FormEmployeeSerch_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any failure while saving is ignored, so closing the dialog always goes ahead.
            try
            {
                // This cast needs the owner's MdiParentForm to be FormMain; the load handler reads
                // the same three values back from it.
                FormMain _mdi = (FormMain)MDI.MdiParentForm;
                // The location is copied into a new Point and reused as the starting position next
                // time.
                _mdi.EmployeeSerchLocation = new Point(DesktopLocation.X, DesktopLocation.Y);
                _mdi.EmployeeSerchItem = comboBox1.SelectedIndex;
                _mdi.EmployeeSerchJyoken = dialogTextBox1.Text;
            }
            catch
            { }
        }

        /// --------------------------------------------------
        /// <summary>
        /// フォームを読み込む
        /// </summary>
        /// <param name="sender">イベントを発生させるコントロール</param>
        /// <param name="e">イベントに関して引数</param>
        /// <history>
        /// 2012/12/10 初期作成
        /// </history>
        /// --------------------------------------------------
        private void FormEmployeeSerch_Load(object sender, EventArgs e)
        {
            // Any failure leaves the dialog at its default position with no restored item or text.
            try
            {
                FormMain _mdi = (FormMain)MDI.MdiParentForm;
                // The first opening has no saved location, so the dialog is placed at the
                // bottom-right corner of the MDI parent, and the flag is cleared so later openings
                // restore the saved location instead.
                if (_mdi.IsFirstEmployeeSerch)
                {
                    StartPosition = FormStartPosition.Manual;
                    Form _parent = MDI.MdiParent;
                    // Right edge aligned: for example, a parent at X 100 and 1000 wide with this
                    // dialog 527 wide gives 100 + 1000 - 527 = 573.
                    int _x = _parent.DesktopLocation.X + _parent.Width - Width;
                    int _y = _parent.DesktopLocation.Y + _parent.Height - Height;
                    // Negative coordinates, possible when the parent is smaller than the dialog,
                    // are clamped to 0.
                    DesktopLocation = new Point(_x > 0 ? _x : 0, _y > 0 ? _y : 0);
                    _mdi.IsFirstEmployeeSerch = false;
                }
                else
                {
                    // Restores the location saved by the closing handler.
                    Point _location = _mdi.EmployeeSerchLocation;
                    DesktopLocation = new Point(_location.X, _location.Y);
                }
                // Runs after either placement, so a saved position that is now off-screen gets
                // corrected.
                CommonUtility.FormLocationAdjust(this);
                // The item is set before the text because setting SelectedIndex fires
                // comboBox1_SelectedIndexChanged. For a yes/no item that handler clears the text,
                // which would otherwise wipe out the restored condition.
                comboBox1.SelectedIndex = _mdi.EmployeeSerchItem;
                dialogTextBox1.Text = _mdi.EmployeeSerchJyoken;
            }
            catch
            { }
        }

        #endregion

        #region コード（設計時）

        /// <summary>必要なデザイナ変数です。</summary>
        private System.ComponentModel.IContainer components;

        private Infragistics.Win.Misc.UltraButton buttonPrev;
        private Panel panel1;
        private Label label1;
        /// <summary>
        /// Its item strings are the switch keys in comboBox1_SelectedIndexChanged, Serch and
        /// Compare; a renamed or added item must be changed in all three or it will silently match
        /// nothing.
        /// </summary>
        private ComboBox comboBox1;
        private Panel panel3;
        private Label label3;
        private Panel panel2;
        private Label label2;
        /// <summary>
        /// Its IsNum and Enabled properties are switched by comboBox1_SelectedIndexChanged
        /// depending on the chosen item.
        /// </summary>
        private DialogTextBox dialogTextBox1;
        private Infragistics.Win.Misc.UltraButton buttonRefine;

        /// <summary>使用されているリソースに対するクリーンアップを行います。</summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed when disposing is true and it was created; otherwise
            // only the base class cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs in every case, so the base dialog's own resources are released even when
            // components is null.
            base.Dispose(disposing);
        }
        #region Windows フォーム デザイナで生成されたコード

        /// <summary>デザイナ サポートに必要なメソッドです。</summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("ヘルプを表示します", Infragistics.Win.ToolTipImage.Default, "ヘルプ", Infragistics.Win.DefaultableBoolean.Default);
            this.buttonPrev = new Infragistics.Win.Misc.UltraButton();
            this.panel1 = new Panel();
            this.label1 = new Label();
            this.comboBox1 = new ComboBox();
            this.label2 = new Label();
            this.panel2 = new Panel();
            this.panel3 = new Panel();
            this.dialogTextBox1 = new DialogTextBox();
            this.label3 = new Label();
            this.buttonRefine = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox7)).BeginInit();
            this.ultraGroupBox7.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            //
            // ultraGroupBox1
            //
            this.ultraGroupBox1.Controls.Add(this.panel3);
            this.ultraGroupBox1.Controls.Add(this.panel2);
            this.ultraGroupBox1.Controls.Add(this.panel1);
            this.ultraGroupBox1.Size = new Size(511, 148);
            //
            // buttonCancel
            //
            this.buttonCancel.DialogResult = DialogResult.None;
            this.buttonCancel.Location = new Point(396, 11);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "閉じる(&C)";
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            //
            // buttonOK
            //
            this.buttonOK.DialogResult = DialogResult.None;
            this.buttonOK.Location = new Point(285, 11);
            this.buttonOK.Text = "次へ検索(&Z)";
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            //
            // buttonHelp
            //
            this.buttonHelp.TabIndex = 4;
            ultraToolTipInfo1.ToolTipText = "ヘルプを表示します";
            ultraToolTipInfo1.ToolTipTitle = "ヘルプ";
            this.ultraToolTipManagerBase.SetUltraToolTip(this.buttonHelp, ultraToolTipInfo1);
            //
            // titleLabel
            //
            this.titleLabel.Size = new Size(511, 38);
            this.titleLabel.Text = "社員検索";
            this.titleLabel.Visible = false;
            //
            // ultraGroupBox7
            //
            this.ultraGroupBox7.Controls.Add(this.buttonRefine);
            this.ultraGroupBox7.Controls.Add(this.buttonPrev);
            this.ultraGroupBox7.Location = new Point(0, 186);
            this.ultraGroupBox7.Size = new Size(511, 50);
            this.ultraGroupBox7.TabIndex = 2;
            this.ultraGroupBox7.Controls.SetChildIndex(this.buttonHelp, 0);
            this.ultraGroupBox7.Controls.SetChildIndex(this.buttonCancel, 0);
            this.ultraGroupBox7.Controls.SetChildIndex(this.buttonOK, 0);
            this.ultraGroupBox7.Controls.SetChildIndex(this.buttonPrev, 0);
            this.ultraGroupBox7.Controls.SetChildIndex(this.buttonRefine, 0);
            //
            // buttonPrev
            //
            this.buttonPrev.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonPrev.Location = new Point(174, 11);
            this.buttonPrev.Name = "buttonPrev";
            this.buttonPrev.Size = new Size(105, 30);
            this.buttonPrev.TabIndex = 1;
            this.buttonPrev.Text = "前へ検索(&K)";
            this.buttonPrev.Click += new EventHandler(this.buttonPrev_Click);
            //
            // panel1
            //
            this.panel1.BackColor = Color.Transparent;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(1, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(509, 77);
            this.panel1.TabIndex = 0;
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new Point(30, 8);
            this.label1.Name = "label1";
            this.label1.Size = new Size(321, 60);
            this.label1.TabIndex = 0;
            this.label1.Text = "社員を検索します。\r\n検索項目を設定して、検索条件を入力してください。\r\n※検索条件は対象となる検索項目についてのみ入力可";
            //
            // comboBox1
            //
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
                "社員No.",
                "所属",
                "フリガナ",
                "氏名",
                "役職名",
                "郵便番号",
                "住所",
                "提出市町村",
                "普通徴収",
                "普通徴収の切替理由(符号)",
                "甲欄（年調無し）該当",
                "乙欄該当",
                "当年度入社",
                "退職者",
                "前職分給与あり",
                "源泉徴収票提出する",
                "配偶者控除あり",
                "配偶者特別控除あり",
                "国民年金保険料あり",
                "住宅控除可能額あり",
                "翌年還付金額あり"});
            this.comboBox1.Location = new Point(169, 12);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(183, 28);
            this.comboBox1.TabIndex = 1;
            this.comboBox1.SelectedIndexChanged += new EventHandler(this.comboBox1_SelectedIndexChanged);
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new Point(80, 15);
            this.label2.Name = "label2";
            this.label2.Size = new Size(61, 20);
            this.label2.TabIndex = 0;
            this.label2.Text = "検索項目";
            //
            // panel2
            //
            this.panel2.BackColor = Color.Transparent;
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.comboBox1);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Location = new Point(1, 77);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(509, 49);
            this.panel2.TabIndex = 1;
            //
            // panel3
            //
            this.panel3.BackColor = Color.Transparent;
            this.panel3.Controls.Add(this.dialogTextBox1);
            this.panel3.Controls.Add(this.label3);
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.Location = new Point(1, 126);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(509, 21);
            this.panel3.TabIndex = 2;
            //
            // dialogTextBox1
            //
            this.dialogTextBox1.InputSize = 28;
            this.dialogTextBox1.IsNum = false;
            this.dialogTextBox1.Location = new Point(169, 12);
            this.dialogTextBox1.Name = "dialogTextBox1";
            this.dialogTextBox1.Size = new Size(237, 27);
            this.dialogTextBox1.TabIndex = 0;
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Location = new Point(80, 15);
            this.label3.Name = "label3";
            this.label3.Size = new Size(61, 20);
            this.label3.TabIndex = 0;
            this.label3.Text = "検索条件";
            //
            // buttonRefine
            //
            this.buttonRefine.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonRefine.Location = new Point(63, 11);
            this.buttonRefine.Name = "buttonRefine";
            this.buttonRefine.Size = new Size(105, 30);
            this.buttonRefine.TabIndex = 2;
            this.buttonRefine.Text = "絞込表示(&R)";
            this.buttonRefine.Click += new EventHandler(this.buttonRefine_Click);
            //
            // FormEmployeeSerch
            //
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.ClientSize = new Size(511, 236);
            this.MaximumSize = new Size(527, 275);
            this.MinimumSize = new Size(527, 275);
            this.Name = "FormEmployeeSerch";
            this.Text = "社員検索";
            this.TopMost = true;
            this.FormClosing += new FormClosingEventHandler(this.FormEmployeeSerch_FormClosing);
            this.Load += new EventHandler(this.FormEmployeeSerch_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox7)).EndInit();
            this.ultraGroupBox7.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        #endregion
    }
}
