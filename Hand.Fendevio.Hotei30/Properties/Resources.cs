using System.Drawing;

namespace Hand.Fendevio.Hotei30.Properties
{
    /// <summary>
    /// プログラムの画像リソース
    /// </summary>
    /// <remarks>
    /// The button images are missing art: each is a blank placeholder of the button's size.
    /// </remarks>
    internal static class Resources
    {
        /// <summary>
        /// ヘルプボタンの画像
        /// </summary>
        internal static Bitmap help2
        {
            get { return new Bitmap(37, 37); }
        }

        /// <summary>
        /// ヘルプボタンの画像（マウスが乗った時）
        /// </summary>
        internal static Bitmap helpHot
        {
            get { return new Bitmap(37, 37); }
        }
    }
}
