// Stands in for the Infragistics WinForms controls: namespace Infragistics.Win.UltraWinListView (UltraListView),
// built on the WinForms ListView.
using System;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinListView
{
	/// <summary>List of items: a WinForms <see cref="ListView"/>.</summary>
	public class UltraListView : ListView
	{
	}
}
