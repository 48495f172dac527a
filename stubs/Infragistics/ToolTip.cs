// Stands in for the Infragistics WinForms controls: namespace Infragistics.Win.UltraWinToolTip (UltraToolTipManager,
// UltraToolTipInfo), built on the WinForms ToolTip.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolTip
{
	/// <summary>
	/// Shows a titled tooltip for each control given one through <see cref="SetUltraToolTip"/>.
	/// Wraps a WinForms <see cref="System.Windows.Forms.ToolTip"/>; <see cref="Enabled"/> switches all of them.
	/// </summary>
	public class UltraToolTipManager : Component
	{
		private readonly System.Windows.Forms.ToolTip _toolTip = new System.Windows.Forms.ToolTip();
		private readonly Dictionary<Control, UltraToolTipInfo> _infos = new Dictionary<Control, UltraToolTipInfo>();

		public UltraToolTipManager()
		{
			_toolTip.Popup += OnPopup;
		}

		public UltraToolTipManager(IContainer container) : this()
		{
			if (container != null) container.Add(this);
		}

		/// <summary>False hides every tooltip of this manager.</summary>
		public bool Enabled
		{
			get { return _toolTip.Active; }
			set { _toolTip.Active = value; }
		}

		/// <summary>Gives <paramref name="control"/> the tooltip <paramref name="info"/> (null removes it).</summary>
		public void SetUltraToolTip(Control control, UltraToolTipInfo info)
		{
			if (control == null) return;
			if (info == null)
			{
				_infos.Remove(control);
				_toolTip.SetToolTip(control, null);
				return;
			}
			_infos[control] = info;
			_toolTip.SetToolTip(control, info.Enabled == DefaultableBoolean.False ? null : info.ToolTipText);
		}

		private void OnPopup(object sender, PopupEventArgs e)
		{
			UltraToolTipInfo info;
			_toolTip.ToolTipTitle = e.AssociatedControl != null && _infos.TryGetValue(e.AssociatedControl, out info) ? info.ToolTipTitle ?? "" : "";
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) _toolTip.Dispose();
			base.Dispose(disposing);
		}
	}

	/// <summary>
	/// Text, title and on/off state of one control's tooltip.
	/// </summary>
	public class UltraToolTipInfo
	{
		public UltraToolTipInfo()
		{
		}

		public UltraToolTipInfo(string toolTipText, ToolTipImage toolTipImage, string toolTipTitle, DefaultableBoolean enabled)
		{
			ToolTipText = toolTipText;
			ToolTipTitle = toolTipTitle;
			Enabled = enabled;
		}

		public string ToolTipText { get; set; }
		public string ToolTipTitle { get; set; }
		public DefaultableBoolean Enabled { get; set; }
	}
}
