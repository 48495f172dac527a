/*
 * Creates a button tool in an Infragistics toolbar manager and places an instance of it in a popup
 * menu, either right after a named tool or at the end when that tool is not in the menu.
 */
using Infragistics.Win.UltraWinToolbars;

namespace Hand.Fendevio.Lambda
{
	/// <summary>
	/// ツールバーのユーティリティ
	/// </summary>
	public static class UtilityToolbar
	{
		/// <summary>
		/// メニューにボタンを追加する
		/// </summary>
		/// <param name="manager_">ツールバー</param>
		/// <param name="key_">ツールのキー</param>
		/// <param name="caption_">表示名</param>
		/// <param name="toolTip_">ツールチップ</param>
		/// <param name="menuKey_">追加するメニューのキー</param>
		/// <param name="afterKey_">この後ろに追加するツールのキー（メニューにないときは末尾）</param>
		/// <param name="isFirstInGroup_">前に区切り線を入れるか</param>
		public static void MakeNewToolButton(UltraToolbarsManager manager_, string key_, string caption_, string toolTip_, string menuKey_, string afterKey_, bool isFirstInGroup_)
		{
			ButtonTool tool = new ButtonTool(key_);
			tool.SharedProps.Caption = caption_;
			tool.SharedProps.ToolTipText = toolTip_;
			manager_.Tools.Add(tool);

			PopupMenuTool menu = (PopupMenuTool)manager_.Tools[menuKey_];
			// Starting from the menu's tool count makes the insert land at the end when nothing
			// matches afterKey_. The loop does not stop at a match, so if several tools carry that
			// key, the last one wins.
			int index = menu.Tools.Count;
			for (int i = 0; i < menu.Tools.Count; i++)
			{
				if (menu.Tools[i].Key == afterKey_) index = i + 1;
			}
			menu.Tools.InsertTool(index, key_).InstanceProps.IsFirstInGroup = isFirstInGroup_;
		}
	}
}
