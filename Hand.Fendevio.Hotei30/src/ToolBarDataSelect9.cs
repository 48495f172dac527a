/*
 * Builds a row of seven buttons: four that move between single forms and three that jump to the
 * three payment statements. The buttons do nothing until Initialize is called with the hosting
 * screen, which subscribes each Click to that screen's matching ToolBarExecute handler.
 */
using System;
using System.Windows.Forms;

namespace Hand.Fendevio.Hotei30
{
    /// <summary>
    /// データ操作用ツールバー（単票の移動、使用料等・譲受けの対価・あっせん手数料の支払調書へ）
    /// </summary>
    public class ToolBarDataSelect9 : UserControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ToolBarDataSelect9()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ボタンを画面の処理につなぐ
        /// </summary>
        /// <param name="mdi_">ツールバーを置く画面</param>
        public void Initialize(FormMDIBaseHotei mdi_)
        {
            // mdi_ must not be null. Each call adds another subscription, so calling Initialize
            // twice makes every click run its handler twice.
            this.buttonFirst.Click += new EventHandler(mdi_.ToolBarExecuteFirst);
            this.buttonPrev.Click += new EventHandler(mdi_.ToolBarExecutePrev);
            this.buttonNext.Click += new EventHandler(mdi_.ToolBarExecuteNext);
            this.buttonLast.Click += new EventHandler(mdi_.ToolBarExecuteLast);
            this.buttonSIYORY.Click += new EventHandler(mdi_.ToolBarExecuteSIYORY);
            this.buttonYZRIUK.Click += new EventHandler(mdi_.ToolBarExecuteYZRIUK);
            this.buttonASSENN.Click += new EventHandler(mdi_.ToolBarExecuteASSENN);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// The buttons sit at x = 3 + 90·n (86 wide plus a 4-pixel gap), so the last one ends at
        /// 629. The control width of 633 leaves a 4-pixel margin.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonFirst = new Button();
            this.buttonPrev = new Button();
            this.buttonNext = new Button();
            this.buttonLast = new Button();
            this.buttonSIYORY = new Button();
            this.buttonYZRIUK = new Button();
            this.buttonASSENN = new Button();
            this.SuspendLayout();
            // 
            // buttonFirst
            // 
            this.buttonFirst.Location = new System.Drawing.Point(3, 5);
            this.buttonFirst.Name = "buttonFirst";
            this.buttonFirst.Size = new System.Drawing.Size(86, 46);
            this.buttonFirst.TabIndex = 0;
            this.buttonFirst.Text = "先頭";
            this.buttonFirst.UseVisualStyleBackColor = true;
            // 
            // buttonPrev
            // 
            this.buttonPrev.Location = new System.Drawing.Point(93, 5);
            this.buttonPrev.Name = "buttonPrev";
            this.buttonPrev.Size = new System.Drawing.Size(86, 46);
            this.buttonPrev.TabIndex = 1;
            this.buttonPrev.Text = "前へ";
            this.buttonPrev.UseVisualStyleBackColor = true;
            // 
            // buttonNext
            // 
            this.buttonNext.Location = new System.Drawing.Point(183, 5);
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.Size = new System.Drawing.Size(86, 46);
            this.buttonNext.TabIndex = 2;
            this.buttonNext.Text = "次へ";
            this.buttonNext.UseVisualStyleBackColor = true;
            // 
            // buttonLast
            // 
            this.buttonLast.Location = new System.Drawing.Point(273, 5);
            this.buttonLast.Name = "buttonLast";
            this.buttonLast.Size = new System.Drawing.Size(86, 46);
            this.buttonLast.TabIndex = 3;
            this.buttonLast.Text = "最後";
            this.buttonLast.UseVisualStyleBackColor = true;
            // 
            // buttonSIYORY
            // 
            this.buttonSIYORY.Location = new System.Drawing.Point(363, 5);
            this.buttonSIYORY.Name = "buttonSIYORY";
            this.buttonSIYORY.Size = new System.Drawing.Size(86, 46);
            this.buttonSIYORY.TabIndex = 4;
            this.buttonSIYORY.Text = "使用料等" + Environment.NewLine + "支払調書";
            this.buttonSIYORY.UseVisualStyleBackColor = true;
            // 
            // buttonYZRIUK
            // 
            this.buttonYZRIUK.Location = new System.Drawing.Point(453, 5);
            this.buttonYZRIUK.Name = "buttonYZRIUK";
            this.buttonYZRIUK.Size = new System.Drawing.Size(86, 46);
            this.buttonYZRIUK.TabIndex = 5;
            this.buttonYZRIUK.Text = "譲受けの対価" + Environment.NewLine + "支払調書";
            this.buttonYZRIUK.UseVisualStyleBackColor = true;
            // 
            // buttonASSENN
            // 
            this.buttonASSENN.Location = new System.Drawing.Point(543, 5);
            this.buttonASSENN.Name = "buttonASSENN";
            this.buttonASSENN.Size = new System.Drawing.Size(86, 46);
            this.buttonASSENN.TabIndex = 6;
            this.buttonASSENN.Text = "あっせん手数料" + Environment.NewLine + "支払調書";
            this.buttonASSENN.UseVisualStyleBackColor = true;
            // 
            // ToolBarDataSelect9
            // 
            this.Controls.Add(this.buttonFirst);
            this.Controls.Add(this.buttonPrev);
            this.Controls.Add(this.buttonNext);
            this.Controls.Add(this.buttonLast);
            this.Controls.Add(this.buttonSIYORY);
            this.Controls.Add(this.buttonYZRIUK);
            this.Controls.Add(this.buttonASSENN);
            this.Name = "ToolBarDataSelect9";
            this.Size = new System.Drawing.Size(633, 57);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>先頭の単票へ</summary>
        public Button buttonFirst;

        /// <summary>前の単票へ</summary>
        public Button buttonPrev;

        /// <summary>次の単票へ</summary>
        public Button buttonNext;

        /// <summary>最後の単票へ</summary>
        public Button buttonLast;

        /// <summary>不動産の使用料等の支払調書へ</summary>
        public Button buttonSIYORY;

        /// <summary>不動産等の譲受けの対価の支払調書へ</summary>
        public Button buttonYZRIUK;

        /// <summary>不動産等のあっせん手数料の支払調書へ</summary>
        public Button buttonASSENN;
    }
}
