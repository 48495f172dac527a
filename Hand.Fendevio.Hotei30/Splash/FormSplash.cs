/*
 * Shows a fixed-size window in the middle of the screen, kept on top and left out of the taskbar,
 * with one label filling it, and closes it by itself when a one-shot timer fires. Main runs this
 * form as the application's message loop, so Application.Run returns once the form closes.
 */
namespace Hand.Fendevio.Hotei30
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// 起動時のスプラッシュ画面です。製品名を表示し、数秒後に自分で閉じます。
    /// </summary>
    internal class FormSplash : Form
    {
        // 表示する秒数
        private const int SHOW_SECONDS = 3;

        // 製品名（メイン画面のタイトルと同じ）
        private const string PRODUCTNAME = "ステラ 法定調書･年末調整 平成30年改訂版";

        private readonly Timer _timer = new Timer();

        /// <summary>
        /// スプラッシュ画面のコンストラクタです
        /// </summary>
        public FormSplash()
        {
            Label label = new Label();
            label.Dock = DockStyle.Fill;
            label.Font = new Font("メイリオ", 14F);
            label.Text = PRODUCTNAME;
            label.TextAlign = ContentAlignment.MiddleCenter;

            this.ClientSize = new Size(480, 160);
            this.Controls.Add(label);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.ControlBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = PRODUCTNAME;
            this.TopMost = true;

            _timer.Interval = SHOW_SECONDS * 1000;
            // The handler stops the timer before closing so that Tick cannot fire a second time.
            // With SHOW_SECONDS at 3 the interval is 3 × 1000 = 3000 ms.
            _timer.Tick += delegate { _timer.Stop(); this.Close(); };
            _timer.Start();
        }

        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormSplash());
        }
    }
}
