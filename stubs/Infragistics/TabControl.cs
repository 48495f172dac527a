// Stands in for the Infragistics WinForms controls: namespaces Infragistics.Win.UltraWinTabControl (UltraTabControl,
// its tabs and page controls) and Infragistics.Win.UltraWinTabs (tab style enums), built on a WinForms Control
// that paints a row of tab headers and shows the selected tab's page below it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinTabs
{
	/// <summary>Shape of the tabs.</summary>
	public enum TabStyle
	{
		Default = 0,
	}

	/// <summary>Where a tab's close button sits.</summary>
	public enum TabCloseButtonLocation
	{
		Default = 0,
		None = 1,
		Tab = 2,
		HeaderArea = 3,
	}
}

namespace Infragistics.Win.UltraWinTabControl
{
	#region UltraTabControl

	/// <summary>
	/// Tab control. Its pages (<see cref="UltraTabPageControl"/>) are ordinary child controls, added before the
	/// tabs that name them. The control paints one header per visible tab; clicking a header, setting
	/// <see cref="UltraTab.Selected"/> or <see cref="SelectedTab"/> selects the tab, shows its page in the client
	/// area, hides the other pages and raises <see cref="SelectedTabChanged"/>.
	/// </summary>
	public class UltraTabControl : Control, ISupportInitialize
	{
		private readonly UltraTabsCollection _tabs;
		private readonly TabPageMargins _tabPageMargins = new TabPageMargins();
		private UltraTab _selectedTab;
		private Appearance _activeTabAppearance;
		private Size _tabPadding = new Size(6, 2);
		private UltraTabSharedControlsPage _sharedControlsPage;

		public UltraTabControl()
		{
			_tabs = new UltraTabsCollection(this);
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw
				| ControlStyles.UserPaint | ControlStyles.Selectable, true);
		}

		public event SelectedTabChangedEventHandler SelectedTabChanged;

		public UltraTabsCollection Tabs { get { return _tabs; } }

		/// <summary>The selected tab; null only while the control has no visible tab.</summary>
		public UltraTab SelectedTab
		{
			get { return _selectedTab; }
			set { SelectTab(value, true); }
		}

		public UltraTabSharedControlsPage SharedControlsPage
		{
			get { return _sharedControlsPage; }
			set
			{
				_sharedControlsPage = value;
				if (value != null) value.Visible = false;
			}
		}

		/// <summary>Colours and font of the selected tab's header.</summary>
		public Appearance ActiveTabAppearance
		{
			get { return _activeTabAppearance ?? (ActiveTabAppearance = new Appearance()); }
			set
			{
				if (_activeTabAppearance != null) _activeTabAppearance.Changed -= OnAppearanceChanged;
				_activeTabAppearance = value;
				if (_activeTabAppearance != null) _activeTabAppearance.Changed += OnAppearanceChanged;
				Invalidate();
			}
		}

		/// <summary>Space around the text of each tab header.</summary>
		public Size TabPadding
		{
			get { return _tabPadding; }
			set { _tabPadding = value; PerformLayout(); Invalidate(); }
		}

		public TabPageMargins TabPageMargins { get { return _tabPageMargins; } }
		public bool UseAppStyling { get; set; }
		public DefaultableBoolean UseOsThemes { get; set; }

		private void OnAppearanceChanged(object sender, EventArgs e)
		{
			Invalidate();
		}

		#region selection

		/// <summary>
		/// Makes <paramref name="tab"/> the selected tab and shows its page; raises SelectedTabChanged when the
		/// selection changed and <paramref name="raise"/> is set.
		/// </summary>
		internal void SelectTab(UltraTab tab, bool raise)
		{
			if (tab != null && (tab.TabControl != this || !tab.Visible)) return;
			if (tab == _selectedTab) return;
			_selectedTab = tab;
			ShowSelectedPage();
			Invalidate();
			if (raise && SelectedTabChanged != null) SelectedTabChanged(this, new SelectedTabChangedEventArgs(tab));
		}

		/// <summary>
		/// Picks another tab when the selected one was removed or hidden (the next visible one, else the previous one).
		/// </summary>
		internal void Reselect(int oldIndex)
		{
			if (_selectedTab != null && _selectedTab.TabControl == this && _selectedTab.Visible) return;
			UltraTab next = null;
			for (int i = Math.Max(0, oldIndex); i < _tabs.Count && next == null; i++)
				if (_tabs[i].Visible) next = _tabs[i];
			for (int i = Math.Min(oldIndex, _tabs.Count) - 1; i >= 0 && next == null; i--)
				if (_tabs[i].Visible) next = _tabs[i];
			_selectedTab = null;
			if (next != null) SelectTab(next, true);
			else ShowSelectedPage();
			Invalidate();
		}

		/// <summary>
		/// Selects the first visible tab when nothing is selected yet (no event, as on creation).
		/// </summary>
		internal void EnsureSelection()
		{
			if (_selectedTab != null) return;
			foreach (UltraTab tab in _tabs)
			{
				if (tab.Visible)
				{
					SelectTab(tab, false);
					return;
				}
			}
		}

		private void ShowSelectedPage()
		{
			UltraTabPageControl selected = _selectedTab != null ? _selectedTab.TabPage : null;
			foreach (Control c in Controls)
			{
				UltraTabPageControl page = c as UltraTabPageControl;
				if (page != null && page != selected) page.Visible = false;
			}
			if (selected != null && selected.Parent == this)
			{
				selected.Bounds = PageBounds;
				selected.Visible = true;
				selected.BringToFront();
			}
		}

		#endregion

		#region layout and painting

		private int HeaderHeight { get { return Font.Height + 2 * _tabPadding.Height + 6; } }

		private Rectangle PageBounds
		{
			get
			{
				int top = HeaderHeight;
				return new Rectangle(2, top + 1, Math.Max(0, Width - 4), Math.Max(0, Height - top - 3));
			}
		}

		/// <summary>Header rectangles of the visible tabs, in order.</summary>
		private List<KeyValuePair<UltraTab, Rectangle>> GetHeaders(Graphics g)
		{
			List<KeyValuePair<UltraTab, Rectangle>> list = new List<KeyValuePair<UltraTab, Rectangle>>();
			int x = 2;
			foreach (UltraTab tab in _tabs)
			{
				if (!tab.Visible) continue;
				Font f = tab == _selectedTab && _activeTabAppearance != null ? _activeTabAppearance.GetFont(Font) : Font;
				int w = TextRenderer.MeasureText(g, tab.Text ?? "", f).Width + 2 * _tabPadding.Width + 4;
				if (f != Font) f.Dispose();
				list.Add(new KeyValuePair<UltraTab, Rectangle>(tab, new Rectangle(x, 2, w, HeaderHeight - 2)));
				x += w;
			}
			return list;
		}

		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			if (_selectedTab != null && _selectedTab.TabPage != null && _selectedTab.TabPage.Parent == this)
				_selectedTab.TabPage.Bounds = PageBounds;
		}

		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			// A page that belongs to no selected tab stays hidden.
			if (e.Control is UltraTabPageControl && (_selectedTab == null || _selectedTab.TabPage != e.Control))
				e.Control.Visible = false;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			using (SolidBrush back = new SolidBrush(BackColor)) g.FillRectangle(back, ClientRectangle);
			int top = HeaderHeight;
			using (Pen border = new Pen(SystemColors.ControlDark))
			{
				g.DrawRectangle(border, 0, top, Width - 1, Height - top - 1);
				foreach (KeyValuePair<UltraTab, Rectangle> h in GetHeaders(g))
				{
					bool active = h.Key == _selectedTab;
					Rectangle r = active ? new Rectangle(h.Value.X, h.Value.Y - 2, h.Value.Width, h.Value.Height + 3) : h.Value;
					Font f = Font;
					Color fore = ForeColor;
					bool painted = false;
					if (active && _activeTabAppearance != null)
					{
						painted = _activeTabAppearance.PaintBackground(g, r);
						f = _activeTabAppearance.GetFont(Font);
						if (!_activeTabAppearance.ForeColor.IsEmpty) fore = _activeTabAppearance.ForeColor;
					}
					if (!painted)
						using (SolidBrush b = new SolidBrush(active ? SystemColors.Window : SystemColors.Control)) g.FillRectangle(b, r);
					g.DrawRectangle(border, r.X, r.Y, r.Width - 1, r.Height - 1);
					TextRenderer.DrawText(g, h.Key.Text ?? "", f, r, fore,
						TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
					if (f != Font) f.Dispose();
				}
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.Button != MouseButtons.Left) return;
			using (Graphics g = CreateGraphics())
			{
				foreach (KeyValuePair<UltraTab, Rectangle> h in GetHeaders(g))
				{
					if (h.Value.Contains(e.Location))
					{
						SelectTab(h.Key, true);
						break;
					}
				}
			}
		}

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			PerformLayout();
		}

		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			EnsureSelection();
			ShowSelectedPage();
		}

		#endregion

		void ISupportInitialize.BeginInit()
		{
		}

		void ISupportInitialize.EndInit()
		{
			EnsureSelection();
			ShowSelectedPage();
		}
	}

	/// <summary>
	/// <see cref="UltraTabControl.TabPageMargins"/> (kept for the designer code).
	/// </summary>
	public class TabPageMargins
	{
		public bool ForceSerialization { get; set; }
	}

	#endregion

	#region UltraTab

	/// <summary>
	/// One tab: its header text, its key and the page it shows.
	/// </summary>
	public class UltraTab : KeyedSubObjectBase
	{
		private string _text = "";
		private bool _visible = true;
		private UltraTabPageControl _tabPage;

		/// <summary>The tab control that holds the tab; null until the tab is added.</summary>
		internal UltraTabControl TabControl { get; set; }

		internal int Index { get { return TabControl == null ? -1 : TabControl.Tabs.IndexOf(this); } }

		public string Text
		{
			get { return _text; }
			set
			{
				_text = value ?? "";
				if (TabControl != null) TabControl.Invalidate();
			}
		}

		/// <summary>The page shown while the tab is selected; the page's <see cref="UltraTabPageControl.Tab"/> points back.</summary>
		public UltraTabPageControl TabPage
		{
			get { return _tabPage; }
			set
			{
				if (_tabPage != null && _tabPage.Tab == this) _tabPage.Tab = null;
				_tabPage = value;
				if (_tabPage != null) _tabPage.Tab = this;
			}
		}

		/// <summary>True while the tab is the selected one; setting true selects it.</summary>
		public bool Selected
		{
			get { return TabControl != null && TabControl.SelectedTab == this; }
			set
			{
				if (value && TabControl != null) TabControl.SelectTab(this, true);
			}
		}

		/// <summary>A hidden tab shows no header and cannot be selected.</summary>
		public bool Visible
		{
			get { return _visible; }
			set
			{
				if (_visible == value) return;
				_visible = value;
				if (TabControl == null) return;
				if (!value && TabControl.SelectedTab == this) TabControl.Reselect(Index + 1);
				else if (value) TabControl.EnsureSelection();
				TabControl.Invalidate();
			}
		}
	}

	/// <summary>
	/// The tabs of an <see cref="UltraTabControl"/>, in header order; found by index or key.
	/// </summary>
	public class UltraTabsCollection : IEnumerable<UltraTab>
	{
		private readonly UltraTabControl _owner;
		private readonly List<UltraTab> _list = new List<UltraTab>();

		internal UltraTabsCollection(UltraTabControl owner)
		{
			_owner = owner;
		}

		public int Count { get { return _list.Count; } }

		public UltraTab this[int index] { get { return _list[index]; } }

		/// <summary>The tab with <paramref name="key"/>; an unknown key throws ArgumentException.</summary>
		public UltraTab this[string key]
		{
			get
			{
				foreach (UltraTab tab in _list)
					if (tab.Key == key) return tab;
				throw new ArgumentException("Key not found: " + key, "key");
			}
		}

		internal int IndexOf(UltraTab tab)
		{
			return _list.IndexOf(tab);
		}

		public void AddRange(UltraTab[] tabs)
		{
			foreach (UltraTab tab in tabs)
			{
				if (tab.TabControl != null) tab.TabControl.Tabs.Remove(tab);
				tab.TabControl = _owner;
				_list.Add(tab);
			}
			_owner.EnsureSelection();
			_owner.Invalidate();
		}

		/// <summary>Removes the tab and hides its page; when it was selected, a neighbouring tab is selected.</summary>
		public void Remove(UltraTab tab)
		{
			int index = _list.IndexOf(tab);
			if (index < 0) return;
			_list.RemoveAt(index);
			bool wasSelected = _owner.SelectedTab == tab;
			tab.TabControl = null;
			if (tab.TabPage != null) tab.TabPage.Visible = false;
			if (wasSelected) _owner.Reselect(index);
			_owner.Invalidate();
		}

		public IEnumerator<UltraTab> GetEnumerator()
		{
			return _list.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return _list.GetEnumerator();
		}
	}

	#endregion

	#region pages

	/// <summary>
	/// The page of one tab: a scrollable panel that the tab control places under the headers while its tab is selected.
	/// </summary>
	public class UltraTabPageControl : Panel
	{
		/// <summary>The tab that shows this page.</summary>
		public UltraTab Tab { get; internal set; }
	}

	/// <summary>
	/// Page of the controls shared by every tab (kept empty here, so it is never shown).
	/// </summary>
	public class UltraTabSharedControlsPage : Panel
	{
	}

	#endregion

	#region events

	public delegate void SelectedTabChangedEventHandler(object sender, SelectedTabChangedEventArgs e);

	public class SelectedTabChangedEventArgs : EventArgs
	{
		public SelectedTabChangedEventArgs(UltraTab tab)
		{
			Tab = tab;
		}

		/// <summary>The newly selected tab.</summary>
		public UltraTab Tab { get; private set; }
	}

	#endregion
}
