// Stands in for the Infragistics WinForms controls: namespace Infragistics.Win.UltraWinToolbars (UltraToolbarsManager,
// toolbars and tools), built on the WinForms MenuStrip / ToolStrip.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinToolbars
{
	#region UltraToolbarsManager

	/// <summary>
	/// Menu and toolbars of a form. Every tool lives once in <see cref="Tools"/> under its key; toolbars and popup
	/// menus list tools by key (<see cref="ToolsCollection.AddTool"/>). The manager shows the main menu bar as a
	/// <see cref="MenuStrip"/> and each other toolbar as a <see cref="ToolStrip"/> at the top of
	/// <see cref="DockWithinContainer"/>, and raises <see cref="ToolClick"/> with the tool that was clicked.
	/// Between <see cref="BeginUpdate"/> and <see cref="EndUpdate"/> the strips are not rebuilt.
	/// </summary>
	public class UltraToolbarsManager : Component
	{
		private readonly ToolsCollection _tools;
		private readonly UltraToolbarsCollection _toolbars;
		private Control _dockWithinContainer;
		private int _updateCount;

		public UltraToolbarsManager()
		{
			_tools = new ToolsCollection(this, null);
			_toolbars = new UltraToolbarsCollection(this);
		}

		public UltraToolbarsManager(IContainer container) : this()
		{
			if (container != null) container.Add(this);
		}

		/// <summary>Raised when a button or state button is clicked (a state button has already flipped Checked).</summary>
		public event ToolClickEventHandler ToolClick;

		/// <summary>Every tool of the manager, by key.</summary>
		public ToolsCollection Tools { get { return _tools; } }

		public UltraToolbarsCollection Toolbars { get { return _toolbars; } }

		/// <summary>The form (or control) that shows the menu and toolbars.</summary>
		public Control DockWithinContainer
		{
			get { return _dockWithinContainer; }
			set
			{
				RemoveStrips();
				_dockWithinContainer = value;
				Rebuild();
			}
		}

		public void BeginUpdate()
		{
			_updateCount++;
		}

		public void EndUpdate()
		{
			if (_updateCount > 0) _updateCount--;
			Rebuild();
		}

		internal void OnToolClick(ToolBase tool)
		{
			if (ToolClick != null) ToolClick(this, new ToolClickEventArgs(tool));
		}

		#region strips

		private void RemoveStrips()
		{
			foreach (UltraToolbar bar in _toolbars)
			{
				if (bar.Strip == null) continue;
				if (bar.Strip.Parent != null) bar.Strip.Parent.Controls.Remove(bar.Strip);
				bar.Strip.Dispose();
				bar.Strip = null;
			}
			foreach (ToolBase tool in _tools) tool.Items.Clear();
		}

		/// <summary>
		/// Fills the strips again from the toolbars (skipped while updating or without a container). A strip is
		/// kept while its toolbar stays, so a tool click may change the tools.
		/// </summary>
		internal void Rebuild()
		{
			if (_updateCount > 0 || _dockWithinContainer == null) return;
			_dockWithinContainer.SuspendLayout();
			try
			{
				foreach (ToolBase tool in _tools) tool.Items.Clear();
				List<UltraToolbar> order = new List<UltraToolbar>();
				bool added = false;
				foreach (UltraToolbar bar in _toolbars)
				{
					if (bar.Strip == null || bar.Strip is MenuStrip != bar.IsMainMenuBar)
					{
						if (bar.Strip != null)
						{
							_dockWithinContainer.Controls.Remove(bar.Strip);
							bar.Strip.Dispose();
						}
						bar.Strip = bar.IsMainMenuBar ? new MenuStrip() : new ToolStrip();
						bar.Strip.Name = bar.Key;
						bar.Strip.Dock = DockStyle.Top;
						added = true;
					}
					bar.Strip.SuspendLayout();
					bar.Strip.Items.Clear();
					AddItems(bar.Strip.Items, bar.Tools, bar.IsMainMenuBar);
					bar.Strip.ResumeLayout();
					if (bar.IsMainMenuBar) order.Insert(0, bar);
					else order.Add(bar);
				}
				if (!added) return;
				// A control added later docks nearer the edge, so the strips are added bottom first.
				for (int i = order.Count - 1; i >= 0; i--)
				{
					_dockWithinContainer.Controls.Remove(order[i].Strip);
					_dockWithinContainer.Controls.Add(order[i].Strip);
					Form form = _dockWithinContainer as Form;
					if (order[i].IsMainMenuBar && form != null) form.MainMenuStrip = (MenuStrip)order[i].Strip;
				}
			}
			finally
			{
				_dockWithinContainer.ResumeLayout(true);
			}
		}

		/// <summary>Adds the items of <paramref name="tools"/> (a separator before each first-in-group tool).</summary>
		internal void AddItems(ToolStripItemCollection items, ToolsCollection tools, bool inMenu)
		{
			foreach (ToolBase tool in tools)
			{
				if (tool.InstanceProps.IsFirstInGroup && items.Count > 0) items.Add(new ToolStripSeparator());
				items.Add(tool.CreateItem(inMenu));
			}
		}

		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing) RemoveStrips();
			base.Dispose(disposing);
		}
	}

	#endregion

	#region toolbars

	/// <summary>
	/// A toolbar (or, with <see cref="IsMainMenuBar"/>, the form's menu bar) listing tools of the manager.
	/// </summary>
	public class UltraToolbar : KeyedSubObjectBase
	{
		private readonly ToolsCollection _tools;
		private bool _isMainMenuBar;

		public UltraToolbar(string key) : base(key)
		{
			_tools = new ToolsCollection(null, this);
		}

		internal UltraToolbarsManager Manager { get; set; }

		/// <summary>The strip that shows the toolbar.</summary>
		internal ToolStrip Strip { get; set; }

		public ToolsCollection Tools { get { return _tools; } }

		/// <summary>True shows the toolbar as the form's menu bar.</summary>
		public bool IsMainMenuBar
		{
			get { return _isMainMenuBar; }
			set
			{
				_isMainMenuBar = value;
				if (Manager != null) Manager.Rebuild();
			}
		}
	}

	/// <summary>
	/// The toolbars of a manager.
	/// </summary>
	public class UltraToolbarsCollection : IEnumerable<UltraToolbar>
	{
		private readonly UltraToolbarsManager _manager;
		private readonly List<UltraToolbar> _list = new List<UltraToolbar>();

		internal UltraToolbarsCollection(UltraToolbarsManager manager)
		{
			_manager = manager;
		}

		/// <summary>Adds a new toolbar with <paramref name="key"/> and returns it.</summary>
		public UltraToolbar Add(string key)
		{
			UltraToolbar bar = new UltraToolbar(key);
			bar.Manager = _manager;
			_list.Add(bar);
			_manager.Rebuild();
			return bar;
		}

		public IEnumerator<UltraToolbar> GetEnumerator()
		{
			return _list.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return _list.GetEnumerator();
		}
	}

	#endregion

	#region tools

	/// <summary>
	/// A tool of the manager: key, shared properties (caption, tooltip, enabled, icons) and the
	/// menu/toolbar items that currently show it.
	/// </summary>
	public abstract class ToolBase : KeyedSubObjectBase
	{
		private readonly SharedProps _sharedProps;
		private readonly InstanceProps _instanceProps;
		internal readonly List<ToolStripItem> Items = new List<ToolStripItem>();

		protected ToolBase(string key) : base(key)
		{
			_sharedProps = new SharedProps(this);
			_instanceProps = new InstanceProps(this);
		}

		/// <summary>The manager the tool was added to; null before.</summary>
		internal UltraToolbarsManager ToolbarsManager { get; set; }

		public SharedProps SharedProps { get { return _sharedProps; } }
		public InstanceProps InstanceProps { get { return _instanceProps; } }

		/// <summary>Makes the item that shows the tool in a menu (<paramref name="inMenu"/>) or on a toolbar.</summary>
		internal ToolStripItem CreateItem(bool inMenu)
		{
			ToolStripItem item = NewItem(inMenu);
			item.Name = Key;
			Items.Add(item);
			ApplyTo(item);
			return item;
		}

		protected abstract ToolStripItem NewItem(bool inMenu);

		/// <summary>Shows the tool's current properties on every item.</summary>
		internal void UpdateItems()
		{
			foreach (ToolStripItem item in Items) ApplyTo(item);
		}

		internal virtual void ApplyTo(ToolStripItem item)
		{
			SharedProps p = _sharedProps;
			item.Text = p.Caption != "" ? p.Caption : Key;
			item.ToolTipText = p.ToolTipText;
			item.Enabled = p.Enabled;
			Image image = p.AppearancesSmall.Appearance.Image as Image;
			item.Image = image;
			if (!(item is ToolStripMenuItem))
				item.DisplayStyle = image != null ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.Text;
		}

		internal void OnItemClick(object sender, EventArgs e)
		{
			if (ToolbarsManager != null) ToolbarsManager.OnToolClick(this);
		}
	}

	/// <summary>A push button (a menu item in menus).</summary>
	public class ButtonTool : ToolBase
	{
		public ButtonTool(string key) : base(key)
		{
		}

		protected override ToolStripItem NewItem(bool inMenu)
		{
			ToolStripItem item = inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
			item.Click += OnItemClick;
			return item;
		}
	}

	/// <summary>
	/// An on/off button. A click flips <see cref="Checked"/>, which raises ToolClick with the new state.
	/// </summary>
	public class StateButtonTool : ToolBase
	{
		private bool _checked;

		public StateButtonTool(string key) : base(key)
		{
		}

		/// <summary>Setting a new value raises ToolClick, as a click does.</summary>
		public bool Checked
		{
			get { return _checked; }
			set
			{
				if (_checked == value) return;
				_checked = value;
				UpdateItems();
				if (ToolbarsManager != null) ToolbarsManager.OnToolClick(this);
			}
		}

		protected override ToolStripItem NewItem(bool inMenu)
		{
			ToolStripItem item = inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
			item.Click += delegate { Checked = !Checked; };
			return item;
		}

		internal override void ApplyTo(ToolStripItem item)
		{
			base.ApplyTo(item);
			if (item is ToolStripMenuItem) ((ToolStripMenuItem)item).Checked = _checked;
			else if (item is ToolStripButton) ((ToolStripButton)item).Checked = _checked;
		}
	}

	/// <summary>A menu that drops down its own <see cref="Tools"/>.</summary>
	public class PopupMenuTool : ToolBase
	{
		private readonly ToolsCollection _tools;

		public PopupMenuTool(string key) : base(key)
		{
			_tools = new ToolsCollection(null, this);
		}

		public ToolsCollection Tools { get { return _tools; } }

		protected override ToolStripItem NewItem(bool inMenu)
		{
			ToolStripDropDownItem item = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
			if (ToolbarsManager != null) ToolbarsManager.AddItems(item.DropDownItems, _tools, true);
			return item;
		}
	}

	/// <summary>
	/// The properties a tool shows wherever it appears (caption, tooltip, enabled, icons); a change updates its items at once.
	/// </summary>
	public class SharedProps
	{
		private readonly ToolBase _tool;
		private readonly AppearanceHolder _appearancesSmall = new AppearanceHolder();
		private readonly AppearanceHolder _appearancesLarge = new AppearanceHolder();
		private string _caption = "";
		private string _toolTipText = "";
		private bool _enabled = true;

		internal SharedProps(ToolBase tool)
		{
			_tool = tool;
			_appearancesSmall.Changed += delegate { _tool.UpdateItems(); };
		}

		public string Caption { get { return _caption; } set { _caption = value ?? ""; _tool.UpdateItems(); } }
		public string ToolTipText { get { return _toolTipText; } set { _toolTipText = value ?? ""; _tool.UpdateItems(); } }
		public bool Enabled { get { return _enabled; } set { _enabled = value; _tool.UpdateItems(); } }

		/// <summary>Small icon (menus and toolbars).</summary>
		public AppearanceHolder AppearancesSmall { get { return _appearancesSmall; } }

		/// <summary>Large icon (kept; the strips show the small one).</summary>
		public AppearanceHolder AppearancesLarge { get { return _appearancesLarge; } }
	}

	/// <summary>
	/// Placement of a tool in its menus and toolbars.
	/// </summary>
	public class InstanceProps
	{
		private readonly ToolBase _tool;
		private bool _isFirstInGroup;

		internal InstanceProps(ToolBase tool)
		{
			_tool = tool;
		}

		/// <summary>True puts a separator before the tool.</summary>
		public bool IsFirstInGroup
		{
			get { return _isFirstInGroup; }
			set
			{
				_isFirstInGroup = value;
				if (_tool.ToolbarsManager != null) _tool.ToolbarsManager.Rebuild();
			}
		}
	}

	/// <summary>
	/// A list of tools by index or key: the manager's own tools, or the tools that a toolbar or popup menu lists.
	/// </summary>
	public class ToolsCollection : IEnumerable<ToolBase>
	{
		private readonly UltraToolbarsManager _manager;
		private readonly object _owner;
		private readonly List<ToolBase> _list = new List<ToolBase>();

		internal ToolsCollection(UltraToolbarsManager manager, object owner)
		{
			_manager = manager;
			_owner = owner;
		}

		/// <summary>The manager whose tools this collection lists.</summary>
		private UltraToolbarsManager Manager
		{
			get
			{
				if (_manager != null) return _manager;
				if (_owner is UltraToolbar) return ((UltraToolbar)_owner).Manager;
				return ((ToolBase)_owner).ToolbarsManager;
			}
		}

		public int Count { get { return _list.Count; } }
		public ToolBase this[int index] { get { return _list[index]; } }

		/// <summary>The tool with <paramref name="key"/>; an unknown key throws ArgumentException.</summary>
		public ToolBase this[string key]
		{
			get
			{
				ToolBase tool = _list.Find(t => t.Key == key);
				if (tool == null) throw new ArgumentException("Key not found: " + key, "key");
				return tool;
			}
		}

		public bool Exists(string key)
		{
			return _list.Exists(t => t.Key == key);
		}

		/// <summary>Adds a new tool to the manager (manager's collection only).</summary>
		public void Add(ToolBase tool)
		{
			AddRange(new ToolBase[] { tool });
		}

		public void AddRange(ToolBase[] tools)
		{
			if (_manager == null) throw new InvalidOperationException("Tools are added to the manager; toolbars and menus use AddTool.");
			foreach (ToolBase tool in tools)
			{
				if (Exists(tool.Key)) throw new ArgumentException("Key already exists: " + tool.Key);
				tool.ToolbarsManager = _manager;
				_list.Add(tool);
			}
			_manager.Rebuild();
		}

		/// <summary>Lists the manager's tool <paramref name="key"/> at the end (toolbars and menus).</summary>
		public ToolBase AddTool(string key)
		{
			return InsertTool(_list.Count, key);
		}

		/// <summary>Lists the manager's tool <paramref name="key"/> at <paramref name="index"/> (toolbars and menus).</summary>
		public ToolBase InsertTool(int index, string key)
		{
			UltraToolbarsManager manager = Manager;
			if (_manager != null || manager == null) throw new InvalidOperationException("AddTool needs a toolbar or menu of a manager.");
			ToolBase tool = manager.Tools[key];
			_list.Insert(index, tool);
			manager.Rebuild();
			return tool;
		}

		/// <summary>
		/// Removes the tool; removed from the manager, it also leaves every toolbar and menu.
		/// </summary>
		public void Remove(ToolBase tool)
		{
			if (!_list.Remove(tool)) return;
			if (_manager != null)
			{
				foreach (UltraToolbar bar in _manager.Toolbars) bar.Tools.RemoveAll(tool);
				foreach (ToolBase t in _list)
					if (t is PopupMenuTool) ((PopupMenuTool)t).Tools.RemoveAll(tool);
				tool.ToolbarsManager = null;
				tool.Items.Clear();
			}
			UltraToolbarsManager manager = Manager;
			if (manager != null) manager.Rebuild();
		}

		private void RemoveAll(ToolBase tool)
		{
			_list.RemoveAll(t => t == tool);
		}

		public IEnumerator<ToolBase> GetEnumerator()
		{
			return _list.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return _list.GetEnumerator();
		}
	}

	#endregion

	#region events

	public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);

	public class ToolClickEventArgs : EventArgs
	{
		public ToolClickEventArgs(ToolBase tool)
		{
			Tool = tool;
		}

		/// <summary>The tool that was clicked.</summary>
		public ToolBase Tool { get; private set; }
	}

	#endregion
}
