/*
 * Holds the program's product name, version strings and file names as constants, and starts the
 * application. Main goes on only when Utility.IsDuplexExecution returns false for PRODUCTNAME; it
 * then launches Splash.exe through the shell and runs FormMain as the message loop.
 */
namespace Hand.Fendevio.Hotei30
{
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using Hand.Fendevio.Lambda;

    internal static class Program
    {
        public const int EDITION_VER = 0x7e2;
        public const string ONEN = "29";
        public const int OLD_EDITION_VER = 0x7e1;

        public const string VERSION = "2.0";
        public const string NEN = "30";
        public const string COPYRIGHT_YEAR = "2018";

        public const string LAMBDA_VER = "3.0.2.0";
        public const string COMMON_VER = "3.0.2.0";
        public const string SHARED_VER = "1.0.1.0";
        public const string DENSHI_VER = "4.0.0.0";
        public const string SCHEMACHECK_DLL_VER = "1.0.8.0";

        public const string MSDLL = "MahoujinShared30.dll";
        public const string EXE = "Hotei30.exe";
        public const string PRINTDLL = "HoteiPrn30.dll";
        public const string DB_SCHEMA = "Hand.Mahoujin.Hotei30.Hotei2018.xsd";

        public const string PRODUCT_ID = "00000000-0000-0000-0000-000000000000";

        /// <summary>
        /// No CharSet is given, so the default Ansi marshalling applies to the string arguments.
        /// </summary>
        [DllImport("shell32.dll")]
        private static extern IntPtr ShellExecute(IntPtr hWnd, string lpVerb, string lpFile, string lpParameters, string lpDirectory, int nShowCmd);
        [STAThread]
        private static void Main()
        {
            if (!Utility.IsDuplexExecution(PRODUCTNAME))
            {
                // The shell's return value is ignored, so a failed launch does not stop startup; 5
                // is SW_SHOW.
                ShellExecute(IntPtr.Zero, "open", "Splash.exe", null, null, 5);
                Application.EnableVisualStyles();
                // This must run before any window is created, which is why it comes before
                // Application.Run.
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new FormMain());
            }
        }

        // 処理年度
        public const string NENDO = "30";
        public const string OLDNEN = "29";

        // 製品名
        public const string PRODUCTNAME = "魔法陣 法定調書･年末調整 平成30年改訂版";
        // ヘルプファイル名
        public const string HELP = "Hotei30.pdf";
    }
}
