/*
 * Builds a tabbed editor for the numeric print settings and moves them between the screen, the
 * DataManager and the shared print option. The constructor creates one label and one NumericUpDown
 * per setting key, and _items maps each key to its input box. SetteiLoad fills the boxes and the
 * two radio buttons from D, and SetteiSave writes them back, first into ConfigManager's
 * PrintOption and then into D. The tab methods only change which page is shown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// 印字設定（PRINT_T_0_… の項目）の編集コントロール
    /// 印刷設定画面と各印刷ダイアログに置かれます
    /// </summary>
    public class InjiControl : UserControl
    {
        /// <summary>印字設定のページ２</summary>
        public InjiSettei2 injiSettei21;

        private TabControl tabControl1;
        private TabPage tabPageKyotsu;
        private TabPage tabPageGokei;
        private TabPage tabPageKonkyo;
        private TabPage tabPageMynumber;

        /// <summary>
        /// 項目名ごとの入力欄
        /// </summary>
        private Dictionary<string, NumericUpDown> _items = new Dictionary<string, NumericUpDown>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public InjiControl()
        {
            // Must run first, because AddItems places controls on the tab pages that this call
            // creates.
            InitializeComponent();

            // 印字設定の項目（項目名、見出し）をページごとに並べる
            AddItems(tabPageKyotsu, new string[,] {
                { HoteiUtility.PRINT0, "ガイド" }, { HoteiUtility.PRINT1, "有無" }, { HoteiUtility.PRINT3, "整理番号" },
                { HoteiUtility.PRINT4, "年分" }, { HoteiUtility.PRINT28, "元号" }, { HoteiUtility.PRINT6, "４枚組" },
                { HoteiUtility.PRINT27, "社員の並び順" }, { HoteiUtility.PRINT23, "源泉徴収票の色１" }, { HoteiUtility.PRINT24, "源泉徴収票の色２" } });
            // 源泉徴収票の色は HoteiUtility.COLOR_GENHYO の番号
            _items[HoteiUtility.PRINT23].Maximum = _items[HoteiUtility.PRINT24].Maximum = HoteiUtility.COLOR_GENHYO.Length - 1;
            AddItems(tabPageGokei, new string[,] {
                { HoteiUtility.PRINT7, "税理士" }, { HoteiUtility.PRINT8, "税理士事務所" }, { HoteiUtility.PRINT20, "税理士電話番号" },
                { HoteiUtility.PRINT19, "総員内" } });
            AddItems(tabPageKonkyo, new string[,] {
                { HoteiUtility.PRINT25, "配偶者の合計所得" }, { HoteiUtility.PRINT26, "所得の合計欄" },
                { HoteiUtility.PRINT15, "配当（４）" }, { HoteiUtility.PRINT16, "配当（２）" }, { HoteiUtility.PRINT17, "配当（１）" } });
            AddItems(tabPageMynumber, new string[,] {
                { HoteiUtility.PRINT12, "源泉徴収票" }, { HoteiUtility.PRINT13, "扶養（支払者）" }, { HoteiUtility.PRINT14, "扶養（社員）" },
                { HoteiUtility.PRINT18, "配当" }, { HoteiUtility.PRINT21, "配当（支払を受ける者）" }, { HoteiUtility.PRINT22, "配当（支払者）" } });
        }

        /// <summary>
        /// 見出しと入力欄を１行ずつ並べる
        /// </summary>
        private void AddItems(TabPage page_, string[,] items_)
        {
            // Row i sits at y = 16 + i * 30, so the ninth item (i = 8) lands at y = 256. A
            // repeated key overwrites the dictionary entry, but both boxes stay on the page.
            for (int i = 0; i < items_.GetLength(0); i++)
            {
                Label label = new Label();
                label.Text = items_[i, 1];
                label.AutoSize = false;
                label.SetBounds(16, 16 + i * 30, 220, 24);
                NumericUpDown value = new NumericUpDown();
                value.Name = items_[i, 0];
                // With NumericUpDown's default Minimum of 0, each setting ranges from 0 to 9
                // unless the constructor changes it.
                value.Maximum = 9;
                value.SetBounds(240, 16 + i * 30, 60, 24);
                page_.Controls.Add(label);
                page_.Controls.Add(value);
                _items[items_[i, 0]] = value;
            }
        }

        #region 設定の読込・保存

        /// <summary>
        /// 印字設定を画面に読み込む
        /// </summary>
        /// <param name="D">データマネージャ</param>
        public void SetteiLoad(DataManager D)
        {
            foreach (KeyValuePair<string, NumericUpDown> item in _items)
            {
                // Clamping keeps an out-of-range stored value from making NumericUpDown.Value
                // throw. A stored 12 shows as 9, and -1 shows as 0.
                item.Value.Value = Math.Min(Math.Max(D[item.Key].I, 0), (int)item.Value.Maximum);
            }
            // PRINT10 equal to 0 selects radioButton9, and any other value selects radioButton10.
            injiSettei21.radioButton9.Checked = D[HoteiUtility.PRINT10].I == 0;
            injiSettei21.radioButton10.Checked = !injiSettei21.radioButton9.Checked;
        }

        /// <summary>
        /// 画面の印字設定を保存する
        /// </summary>
        /// <param name="D">データマネージャ</param>
        public void SetteiSave(DataManager D)
        {
            // The inverse of SetteiLoad's mapping: radioButton9 saves 0, otherwise 1.
            int utiwake = injiSettei21.radioButton9.Checked ? 0 : 1;

            // 参照情報の項目は、計算（HoteiUtility.SetConfigToUserData）が設定からデータへ写すので、先に設定へ保存する
            FendevioCommon2.PrintOption option = ConfigManager.GetInstance().Setting.HoteiSetting.PrintOption;
            // Only these keys, plus PRINT10 through utiwake, are copied into the option. The other
            // boxes, such as PRINT28 and the マイナンバー page, reach D only through the loop below.
            option.Guid = (int)_items[HoteiUtility.PRINT0].Value;
            option.GaitouUmu = (int)_items[HoteiUtility.PRINT1].Value;
            option.SeiriNumber = (int)_items[HoteiUtility.PRINT3].Value;
            option.Nenbun = (int)_items[HoteiUtility.PRINT4].Value;
            option.Hitokumi = (int)_items[HoteiUtility.PRINT6].Value;
            option.SokatuPrintStyle = utiwake;
            option.Souinai = (int)_items[HoteiUtility.PRINT19].Value;
            option.Color1Genhyo = (int)_items[HoteiUtility.PRINT23].Value;
            option.Color2Genhyo = (int)_items[HoteiUtility.PRINT24].Value;
            option.HaigusyaGoukei = (int)_items[HoteiUtility.PRINT25].Value;
            option.SyotokuzeiCyo = (int)_items[HoteiUtility.PRINT26].Value;
            option.SyainPrintSort = (int)_items[HoteiUtility.PRINT27].Value;

            foreach (KeyValuePair<string, NumericUpDown> item in _items)
            {
                // Assigns only when the value differs, so entries that already match are left
                // untouched.
                if (D[item.Key].I != (int)item.Value.Value)
                {
                    D[item.Key].I = (int)item.Value.Value;
                }
            }
            if (D[HoteiUtility.PRINT10].I != utiwake)
            {
                D[HoteiUtility.PRINT10].I = utiwake;
            }
        }

        #endregion

        #region タブ切替

        /// <summary>
        /// 既定のタブを表示する
        /// </summary>
        public void DefaultTab()
        {
            tabControl1.SelectedTab = tabPageKyotsu;
        }

        /// <summary>
        /// 合計表のタブに切り替える
        /// </summary>
        public void ChangeTab(bool flag_)
        {
            // When false, falls back to the 共通 page rather than keeping the current tab.
            tabControl1.SelectedTab = flag_ ? tabPageGokei : tabPageKyotsu;
        }

        /// <summary>
        /// 根拠書類のタブに切り替える
        /// </summary>
        public void ChangeTab2(bool flag_)
        {
            tabControl1.SelectedTab = flag_ ? tabPageKonkyo : tabPageKyotsu;
        }

        /// <summary>
        /// マイナンバーのタブを表示する
        /// </summary>
        public void ChangeTabMynumber()
        {
            tabControl1.SelectedTab = tabPageMynumber;
        }

        #endregion

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// Layout is suspended while the tabs are filled and resumed at the end. injiSettei21 is
        /// docked at the bottom of the 共通 page, under the rows that AddItems adds later.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new TabControl();
            this.tabPageKyotsu = new TabPage("共通");
            this.tabPageGokei = new TabPage("合計表");
            this.tabPageKonkyo = new TabPage("根拠書類");
            this.tabPageMynumber = new TabPage("マイナンバー");
            this.injiSettei21 = new InjiSettei2();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // injiSettei21
            // 
            this.injiSettei21.Dock = DockStyle.Bottom;
            this.injiSettei21.Name = "injiSettei21";
            this.injiSettei21.Size = new System.Drawing.Size(515, 80);
            this.injiSettei21.TabIndex = 0;
            this.tabPageKyotsu.Controls.Add(this.injiSettei21);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageKyotsu);
            this.tabControl1.Controls.Add(this.tabPageGokei);
            this.tabControl1.Controls.Add(this.tabPageKonkyo);
            this.tabControl1.Controls.Add(this.tabPageMynumber);
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            // 
            // InjiControl
            // 
            this.Controls.Add(this.tabControl1);
            this.Name = "InjiControl";
            this.Size = new System.Drawing.Size(515, 557);
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }

    /// <summary>
    /// 印字設定のページ２
    /// </summary>
    public class InjiSettei2 : UserControl
    {
        /// <summary>内訳（SOKATU_C）を印刷する（PRINT_T_0_UTIWAKE が 0）</summary>
        public RadioButton radioButton9;

        /// <summary>内訳（SOKATU_C）を印刷しない（PRINT_T_0_UTIWAKE が 1）</summary>
        public RadioButton radioButton10;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public InjiSettei2()
        {
            // Both radio buttons share this control as their parent, so WinForms keeps them
            // mutually exclusive. Neither is checked until SetteiLoad runs.
            InitializeComponent();
        }

        #region コンポーネント デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.radioButton9 = new RadioButton();
            this.radioButton10 = new RadioButton();
            this.SuspendLayout();
            // 
            // radioButton9
            // 
            this.radioButton9.AutoSize = true;
            this.radioButton9.Location = new System.Drawing.Point(16, 16);
            this.radioButton9.Name = "radioButton9";
            this.radioButton9.TabIndex = 0;
            this.radioButton9.Text = "総括表の内訳を印刷する";
            // 
            // radioButton10
            // 
            this.radioButton10.AutoSize = true;
            this.radioButton10.Location = new System.Drawing.Point(16, 44);
            this.radioButton10.Name = "radioButton10";
            this.radioButton10.TabIndex = 1;
            this.radioButton10.Text = "総括表の内訳を印刷しない";
            // 
            // InjiSettei2
            // 
            this.Controls.Add(this.radioButton9);
            this.Controls.Add(this.radioButton10);
            this.Name = "InjiSettei2";
            this.Size = new System.Drawing.Size(515, 80);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
