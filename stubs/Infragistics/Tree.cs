// Stands in for the Infragistics WinForms controls: namespace Infragistics.Win.UltraWinTree (UltraTree),
// built on the WinForms TreeView.
using System;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>
	/// Tree of nodes with keys: a WinForms <see cref="TreeView"/> (nodes added and found by key through <c>Nodes</c>;
	/// BeginUpdate/EndUpdate, AfterSelect and node clicks are the TreeView's own).
	/// </summary>
	public class UltraTree : TreeView
	{
	}

}
