// Stands in for the Infragistics WinForms controls: namespace Infragistics.Win.UltraWinTabbedMdi (UltraTabbedMdiManager),
// built on a WinForms ToolStrip of tabs above the MDI client area.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabs;

namespace Infragistics.Win.UltraWinTabbedMdi
{
	/// <summary>
	/// Shows the MDI children of <see cref="MdiParent"/> as tabs: while <see cref="Enabled"/>, a strip at the top of
	/// the parent has one tab per child (its Text), the active child's tab is checked, a click activates that child,
	/// and the children are shown maximized. With AllowClose the strip ends in a close button for the active child.
	/// All children form one tab group.
	/// </summary>
	public class UltraTabbedMdiManager : Component, ISupportInitialize
	{
		private readonly MdiTabGroupsCollection _tabGroups;
		private readonly MdiTabGroupSettings _tabGroupSettings = new MdiTabGroupSettings();
		private readonly MdiTabSettings _tabSettings = new MdiTabSettings();
		private readonly ToolStrip _strip = new ToolStrip();
		private readonly List<Form> _hooked = new List<Form>();
		private Form _mdiParent;
		private bool _enabled = true;
		private bool _initializing;

		public UltraTabbedMdiManager()
		{
			_tabGroups = new MdiTabGroupsCollection(this);
			_strip.Dock = DockStyle.Top;
			_strip.GripStyle = ToolStripGripStyle.Hidden;
			_strip.Visible = false;
		}

		public UltraTabbedMdiManager(IContainer container) : this()
		{
			if (container != null) container.Add(this);
		}

		/// <summary>The MDI container whose children are tabbed.</summary>
		public Form MdiParent
		{
			get { return _mdiParent; }
			set
			{
				if (_mdiParent == value) return;
				if (_mdiParent != null)
				{
					_mdiParent.MdiChildActivate -= OnMdiChildActivate;
					_mdiParent.Controls.Remove(_strip);
				}
				_mdiParent = value;
				if (_mdiParent != null)
				{
					_mdiParent.MdiChildActivate += OnMdiChildActivate;
					_mdiParent.Controls.Add(_strip);
				}
				Refresh();
			}
		}

		/// <summary>False shows the children as ordinary MDI windows again.</summary>
		public bool Enabled
		{
			get { return _enabled; }
			set
			{
				if (_enabled == value) return;
				_enabled = value;
				if (_mdiParent != null)
				{
					foreach (Form child in _mdiParent.MdiChildren)
						child.WindowState = value ? FormWindowState.Maximized : FormWindowState.Normal;
				}
				Refresh();
			}
		}

		/// <summary>The tab groups: one while tabs are shown and a child is open, otherwise none.</summary>
		public MdiTabGroupsCollection TabGroups { get { return _tabGroups; } }

		public MdiTabGroupSettings TabGroupSettings { get { return _tabGroupSettings; } }
		public MdiTabSettings TabSettings { get { return _tabSettings; } }

		internal int OpenChildCount
		{
			get { return _mdiParent == null ? 0 : _mdiParent.MdiChildren.Length; }
		}

		void ISupportInitialize.BeginInit()
		{
			_initializing = true;
		}

		void ISupportInitialize.EndInit()
		{
			_initializing = false;
			Refresh();
		}

		private void OnMdiChildActivate(object sender, EventArgs e)
		{
			Form child = _mdiParent.ActiveMdiChild;
			if (child != null && !_hooked.Contains(child))
			{
				_hooked.Add(child);
				child.TextChanged += OnChildChanged;
				child.FormClosed += OnChildClosed;
			}
			if (_enabled && child != null && child.WindowState != FormWindowState.Maximized)
				child.WindowState = FormWindowState.Maximized;
			Refresh();
		}

		private void OnChildChanged(object sender, EventArgs e)
		{
			Refresh();
		}

		private void OnChildClosed(object sender, FormClosedEventArgs e)
		{
			Form child = (Form)sender;
			child.TextChanged -= OnChildChanged;
			child.FormClosed -= OnChildClosed;
			_hooked.Remove(child);
			Refresh();
		}

		/// <summary>Builds the tab strip again from the open children.</summary>
		private void Refresh()
		{
			if (_initializing) return;
			_strip.Items.Clear();
			if (_mdiParent == null || !_enabled)
			{
				_strip.Visible = false;
				return;
			}
			Form active = _mdiParent.ActiveMdiChild;
			foreach (Form child in _mdiParent.MdiChildren)
			{
				if (!_hooked.Contains(child)) continue;
				Form target = child;
				ToolStripButton tab = new ToolStripButton(child.Text);
				tab.Checked = child == active;
				if (tab.Checked && _tabSettings.ActiveTabAppearance != null && _tabSettings.ActiveTabAppearance.FontData.IsSet)
					tab.Font = _tabSettings.ActiveTabAppearance.GetFont(_strip.Font);
				tab.Click += delegate { target.Activate(); };
				_strip.Items.Add(tab);
			}
			if (active != null && _tabSettings.AllowClose != DefaultableBoolean.False)
			{
				ToolStripButton close = new ToolStripButton("×");
				close.Alignment = ToolStripItemAlignment.Right;
				close.Click += delegate { active.Close(); };
				_strip.Items.Add(close);
			}
			_strip.Visible = _strip.Items.Count > 0;
			PlaceStrip();
		}

		/// <summary>
		/// Puts the strip right behind the MDI client in the z-order, so that it docks above the client area but
		/// inside the parent's other docked bars and panes.
		/// </summary>
		private void PlaceStrip()
		{
			Control.ControlCollection controls = _mdiParent.Controls;
			foreach (Control c in controls)
			{
				if (c is MdiClient)
				{
					int client = controls.GetChildIndex(c);
					int strip = controls.GetChildIndex(_strip);
					if (strip != client + 1) controls.SetChildIndex(_strip, strip < client ? client : client + 1);
					return;
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				MdiParent = null;
				_strip.Dispose();
			}
			base.Dispose(disposing);
		}
	}

	/// <summary>
	/// The tab groups of the manager (one group holds every child).
	/// </summary>
	public class MdiTabGroupsCollection
	{
		private readonly UltraTabbedMdiManager _manager;

		internal MdiTabGroupsCollection(UltraTabbedMdiManager manager)
		{
			_manager = manager;
		}

		public int Count
		{
			get { return _manager.Enabled && _manager.OpenChildCount > 0 ? 1 : 0; }
		}
	}

	/// <summary>Look of the tab groups (kept for the designer code).</summary>
	public class MdiTabGroupSettings
	{
		public UIElementButtonStyle ButtonStyle { get; set; }
		public UIElementButtonStyle TabButtonStyle { get; set; }
		public TabCloseButtonLocation CloseButtonLocation { get; set; }
		public TabStyle TabStyle { get; set; }
	}

	/// <summary>Look of the tabs; AllowClose puts the close button on the strip, ActiveTabAppearance's font marks the active tab.</summary>
	public class MdiTabSettings
	{
		public Appearance ActiveTabAppearance { get; set; }
		public Appearance HotTrackTabAppearance { get; set; }
		public DefaultableBoolean AllowClose { get; set; }
		public DefaultableBoolean DisplayFormIcon { get; set; }
		public DefaultableBoolean HotTrack { get; set; }
	}
}
