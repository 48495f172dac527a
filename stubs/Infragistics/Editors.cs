// Stands in for the Infragistics WinForms controls: namespaces Infragistics.Win.UltraWinEditors and
// Infragistics.Win.UltraWinMaskedEdit (the editor controls), built on the WinForms TextBox, CheckBox and MaskedTextBox.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
	/// <summary>Text editor: a WinForms <see cref="TextBox"/>.</summary>
	public class UltraTextEditor : TextBox
	{
	}

	/// <summary>Check box editor: a WinForms <see cref="CheckBox"/>.</summary>
	public class UltraCheckEditor : CheckBox, ISupportInitialize
	{
		void ISupportInitialize.BeginInit()
		{
		}

		void ISupportInitialize.EndInit()
		{
		}
	}
}

namespace Infragistics.Win.UltraWinMaskedEdit
{
	/// <summary>Masked editor: a WinForms <see cref="MaskedTextBox"/>.</summary>
	public class UltraMaskedEdit : MaskedTextBox
	{
	}
}
