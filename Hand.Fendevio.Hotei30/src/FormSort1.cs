/*
 * Renumbers the VIEWIDX column of the MDI screen's table so that records appear in the order of
 * one chosen column, ascending or descending. The constructor picks the display-name and
 * column-name pairs for the sort target and lists the names in the combo box. The OK handler looks
 * up the selected pair, sorts all rows and writes VIEWIDX 1..n with data events switched off. It
 * then re-selects the record that was shown, recalculates and redraws.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// 並べ替えダイアログ（社員・受給者(報酬料金等)・受給者(不動産)の表示順）
    /// 選んだ項目の順に VIEWIDX を振り直します
    /// </summary>
    public class FormSort1 : FormDialogBaseHotei
    {
        #region 並べ替えの対象

        /// <summary>
        /// 並べ替えの対象
        /// </summary>
        public enum SortID
        {
            /// <summary>社員情報</summary>
            SYAIN,
            /// <summary>受給者(報酬料金等)情報</summary>
            JUKYU,
            /// <summary>受給者(不動産)情報</summary>
            FUDOU
        }

        #endregion

        #region メンバ変数の定義

        /// <summary>並べ替える画面</summary>
        private FormMDIBaseHotei _mdi;

        /// <summary>並べ替えの項目（表示名, カラム名）</summary>
        private string[,] _items;

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mdi_">並べ替える画面</param>
        /// <param name="sortID_">並べ替えの対象</param>
        public FormSort1(FormMDIBaseHotei mdi_, SortID sortID_)
        {
            InitializeComponent();

            _mdi = mdi_;
            // SYAIN gets four items; JUKYU and every other value (FUDOU) get three, and the kana
            // and name columns differ between them (C20/C15 versus C15/C16).
            switch (sortID_)
            {
                case SortID.SYAIN:
                    _items = new string[,] { { "社員No.", "C11" }, { "所属", "C12" }, { "フリガナ", "C13" }, { "氏名", "C14" } };
                    break;
                case SortID.JUKYU:
                    _items = new string[,] { { "受給者No.", "C11" }, { "フリガナ", "C20" }, { "氏名", "C15" } };
                    break;
                default:
                    _items = new string[,] { { "受給者No.", "C11" }, { "フリガナ", "C15" }, { "氏名", "C16" } };
                    break;
            }
            // Combo box position i matches row i of _items, and buttonOK_Click relies on this to
            // find the column name.
            for (int i = 0; i < _items.GetLength(0); i++)
            {
                this.comboBox1.Items.Add(_items[i, 0]);
            }
            // Selecting index 0 ensures SelectedIndex is never -1 when OK is pressed.
            this.comboBox1.SelectedIndex = 0;
            this.MessageMan = mdi_.D.MessageManKobetu;
        }

        #region 並べ替え

        /// <summary>
        /// ＯＫ：選んだ項目の順に表示順（VIEWIDX）を振り直し、表示していたレコードを選び直します
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // On read-only data the handler returns without changing anything and without a
            // message.
            if (_mdi.D.IsReadOnly) return;

            DataTable table = _mdi.D.T.Tables[_mdi.TableName];
            string column = _items[this.comboBox1.SelectedIndex, 1];
            // 同じ値の間は元の表示順のまま
            DataRow[] rows = table.Select("", column + (this.radioButton2.Checked ? " DESC" : " ASC") + ", VIEWIDX ASC");
            // The displayed row is captured before renumbering, because its VIEWIDX changes; the
            // filter uses the old index string from _mdi.Index.
            DataRow[] current = table.Select("VIEWIDX = " + _mdi.Index);

            // Events are off so each assignment does not run handlers, and finally turns them back
            // on even if an assignment throws.
            _mdi.D.InvokeEvent = false;
            try
            {
                for (int i = 0; i < rows.Length; i++)
                {
                    // Three rows sorted ascending get VIEWIDX 1, 2 and 3 in sorted order.
                    rows[i]["VIEWIDX"] = i + 1;
                }
            }
            finally
            {
                _mdi.D.InvokeEvent = true;
            }
            // If a row was shown, Index follows it, for example from "5" to "2". If no row
            // matched, Index keeps its old value.
            if (current.Length > 0) _mdi.Index = current[0]["VIEWIDX"].ToString();

            _mdi.D.ForcedInvokeCalculate(_mdi.TableName.Substring(0, 6));
            _mdi.D.Modified = true;
            _mdi.MdiParentForm.RedrawMDIChildren();
            // int.Parse requires Index to hold an integer string.
            _mdi.SelectReDraw(int.Parse(_mdi.Index));

            this.MessageMan.MessageShow("HOTEI004");
        }

        #endregion

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.comboBox1 = new ComboBox();
            this.radioButton1 = new RadioButton();
            this.radioButton2 = new RadioButton();
            this.ultraGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 20);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "並べ替えの項目";
            this.ultraGroupBox1.Controls.Add(this.label1);
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.comboBox1.Location = new System.Drawing.Point(136, 16);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(200, 20);
            this.comboBox1.TabIndex = 1;
            this.ultraGroupBox1.Controls.Add(this.comboBox1);
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new System.Drawing.Point(136, 56);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.TabIndex = 2;
            this.radioButton1.Text = "昇順";
            this.ultraGroupBox1.Controls.Add(this.radioButton1);
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(236, 56);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.TabIndex = 3;
            this.radioButton2.Text = "降順";
            this.ultraGroupBox1.Controls.Add(this.radioButton2);
            // 
            // buttonOK
            // 
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // titleLabel
            // 
            this.titleLabel.Text = "並べ替え";
            // 
            // FormSort1
            // 
            this.Name = "FormSort1";
            this.Text = "並べ替え";
            this.ultraGroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>項目の見出し</summary>
        private Label label1;

        /// <summary>並べ替えの項目</summary>
        private ComboBox comboBox1;

        /// <summary>昇順</summary>
        private RadioButton radioButton1;

        /// <summary>降順</summary>
        private RadioButton radioButton2;
    }
}
