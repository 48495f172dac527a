// Stands in for the Infragistics WinForms controls: namespace Infragistics.Win.UltraWinDock (UltraDockManager and the
// docking-area controls), built on WinForms panels.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinDock
{
	/// <summary>
	/// Manager of the docked panes. The panes themselves are the <see cref="WindowDockingArea"/> and
	/// <see cref="DockableWindow"/> panels placed on the form; the manager keeps the settings of the designer code.
	/// </summary>
	public class UltraDockManager : Component, ISupportInitialize
	{
		private readonly DockGroupSettings _defaultGroupSettings = new DockGroupSettings();
		private readonly DockPaneSettings _defaultPaneSettings = new DockPaneSettings();
		private readonly DockNavigatorSettings _navigatorSettings = new DockNavigatorSettings();

		public UltraDockManager()
		{
		}

		public UltraDockManager(IContainer container) : this()
		{
			if (container != null) container.Add(this);
		}

		public DockGroupSettings DefaultGroupSettings { get { return _defaultGroupSettings; } }
		public DockPaneSettings DefaultPaneSettings { get { return _defaultPaneSettings; } }
		public DockNavigatorSettings NavigatorSettings { get { return _navigatorSettings; } }

		void ISupportInitialize.BeginInit()
		{
		}

		void ISupportInitialize.EndInit()
		{
		}
	}

	public class DockGroupSettings
	{
		public bool ForceSerialization { get; set; }
	}

	public class DockPaneSettings
	{
		public bool ForceSerialization { get; set; }
	}

	public class DockNavigatorSettings
	{
		public Appearance ItemDescriptionAreaAppearance { get; set; }
		public Appearance SelectedItemAppearance { get; set; }
		public string MdiListCaption { get; set; }
	}

	/// <summary>An area at an edge of the form holding docked windows: a panel that the caller docks (Left, Bottom…).</summary>
	public class WindowDockingArea : Panel
	{
	}

	/// <summary>A docked window inside a <see cref="WindowDockingArea"/> (a panel holding the pane's control).</summary>
	public class DockableWindow : Panel
	{
	}

	/// <summary>Holder of auto-hidden panes (none here; it keeps no size).</summary>
	public class AutoHideControl : Control
	{
		/// <summary>It shows only while an unpinned pane flies out (none here), so it starts hidden.</summary>
		public AutoHideControl()
		{
			Visible = false;
		}
	}

	/// <summary>Tab area of unpinned panes at one edge (none here; it keeps no size).</summary>
	public class UnpinnedTabArea : Control
	{
	}
}
