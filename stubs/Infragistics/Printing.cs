// Stands in for the Infragistics WinForms controls: namespaces Infragistics.Win.Printing (UltraPrintPreviewControl)
// and Infragistics.Win.UltraWinScrollBar (ScrollMode), built on the WinForms PrintPreviewControl.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinScrollBar
{
	/// <summary>When a scrolled view follows the thumb.</summary>
	public enum ScrollMode
	{
		Default = 0,
		Immediate = 1,
		Deferred = 2,
	}
}

namespace Infragistics.Win.Printing
{
	/// <summary>
	/// Preview of a PrintDocument: a WinForms <see cref="PrintPreviewControl"/> (Document, InvalidatePreview(),
	/// StartPage) whose <see cref="Settings"/> set how many pages are shown side by side and stacked.
	/// </summary>
	public class UltraPrintPreviewControl : PrintPreviewControl, ISupportInitialize
	{
		private readonly PreviewSettings _settings;

		public UltraPrintPreviewControl()
		{
			_settings = new PreviewSettings(this);
		}

		public PreviewSettings Settings { get { return _settings; } }

		void ISupportInitialize.BeginInit()
		{
		}

		void ISupportInitialize.EndInit()
		{
		}
	}

	/// <summary>Pages across (<see cref="Columns"/>) and down (<see cref="Rows"/>) in the preview.</summary>
	public class PreviewSettings
	{
		private readonly PrintPreviewControl _owner;

		internal PreviewSettings(PrintPreviewControl owner)
		{
			_owner = owner;
		}

		public int Columns { get { return _owner.Columns; } set { _owner.Columns = value; } }
		public int Rows { get { return _owner.Rows; } set { _owner.Rows = value; } }
		public UltraWinScrollBar.ScrollMode ScrollMode { get; set; }
	}
}
