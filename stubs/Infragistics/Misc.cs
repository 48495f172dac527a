// Stands in for the Infragistics WinForms controls: namespace Infragistics.Win.Misc (UltraButton, UltraLabel,
// UltraGroupBox, UltraPanel), built on the WinForms Button, Label and Panel.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
	#region UltraButton

	/// <summary>
	/// Push button. A WinForms <see cref="Button"/> (Click, DialogResult, IButtonControl, mnemonics) that also
	/// shows an <see cref="Appearance"/> and, while the mouse is over it, the <see cref="HotTrackAppearance"/>.
	/// </summary>
	public class UltraButton : Button
	{
		private Appearance _appearance;
		private Appearance _hotTrackAppearance;
		private UIElementButtonStyle _buttonStyle = UIElementButtonStyle.Default;
		private bool _isHot;

		public Appearance Appearance
		{
			get { return _appearance ?? (Appearance = new Appearance()); }
			set { SetAppearance(ref _appearance, value); }
		}

		public Appearance HotTrackAppearance
		{
			get { return _hotTrackAppearance ?? (HotTrackAppearance = new Appearance()); }
			set { SetAppearance(ref _hotTrackAppearance, value); }
		}

		/// <summary>Borderless draws the button flat without a frame (an image-only button).</summary>
		public UIElementButtonStyle ButtonStyle
		{
			get { return _buttonStyle; }
			set
			{
				_buttonStyle = value;
				if (value == UIElementButtonStyle.Borderless)
				{
					FlatStyle = FlatStyle.Flat;
					FlatAppearance.BorderSize = 0;
					FlatAppearance.MouseOverBackColor = Color.Transparent;
					FlatAppearance.MouseDownBackColor = Color.Transparent;
				}
			}
		}

		public Image ShapeImage { get; set; }
		public bool UseAppStyling { get; set; }
		public DefaultableBoolean UseFlatMode { get; set; }
		public DefaultableBoolean UseHotTracking { get; set; }
		public DefaultableBoolean UseOsThemes { get; set; }

		private void SetAppearance(ref Appearance field, Appearance value)
		{
			if (field != null) field.Changed -= OnAppearanceChanged;
			field = value;
			if (field != null) field.Changed += OnAppearanceChanged;
			ApplyAppearance();
		}

		private void OnAppearanceChanged(object sender, EventArgs e)
		{
			ApplyAppearance();
		}

		private void ApplyAppearance()
		{
			Apply(_appearance);
			if (_isHot && UseHotTracking != DefaultableBoolean.False) Apply(_hotTrackAppearance);
		}

		private void Apply(Appearance a)
		{
			if (a == null) return;
			if (!a.BackColor.IsEmpty) BackColor = a.BackColor;
			if (!a.ForeColor.IsEmpty) ForeColor = a.ForeColor;
			if (a.FontData.IsSet) Font = a.GetFont(Font);
			if (a.ImageBackground != null)
			{
				BackgroundImage = a.ImageBackground;
				BackgroundImageLayout = ImageLayout.Stretch;
			}
			if (a.Image is Image) Image = (Image)a.Image;
			if (a.TextHAlignAsString != "" || a.TextVAlignAsString != "") TextAlign = a.GetTextAlign(TextAlign);
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			_isHot = true;
			ApplyAppearance();
			base.OnMouseEnter(e);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			_isHot = false;
			ApplyAppearance();
			base.OnMouseLeave(e);
		}
	}

	#endregion

	#region UltraLabel

	/// <summary>
	/// Text label. A WinForms <see cref="Label"/> that paints its <see cref="Appearance"/> (colours, gradient,
	/// bold font, alignment) and a frame for solid borders. <see cref="Padding"/> is a Size (horizontal, vertical).
	/// </summary>
	public class UltraLabel : Label
	{
		private Appearance _appearance;
		private UIElementBorderStyle _borderStyleInner;
		private UIElementBorderStyle _borderStyleOuter;

		public Appearance Appearance
		{
			get { return _appearance ?? (Appearance = new Appearance()); }
			set
			{
				if (_appearance != null) _appearance.Changed -= OnAppearanceChanged;
				_appearance = value;
				if (_appearance != null) _appearance.Changed += OnAppearanceChanged;
				ApplyAppearance();
			}
		}

		/// <summary>Space between the border and the text: Width on the left and right, Height at the top and bottom.</summary>
		public new Size Padding
		{
			get { return new Size(base.Padding.Left, base.Padding.Top); }
			set { base.Padding = new System.Windows.Forms.Padding(value.Width, value.Height, value.Width, value.Height); }
		}

		public UIElementBorderStyle BorderStyleInner
		{
			get { return _borderStyleInner; }
			set { _borderStyleInner = value; Invalidate(); }
		}

		public UIElementBorderStyle BorderStyleOuter
		{
			get { return _borderStyleOuter; }
			set { _borderStyleOuter = value; Invalidate(); }
		}

		public bool UseAppStyling { get; set; }

		private void OnAppearanceChanged(object sender, EventArgs e)
		{
			ApplyAppearance();
		}

		private void ApplyAppearance()
		{
			Appearance a = _appearance;
			if (a != null)
			{
				if (!a.ForeColor.IsEmpty) ForeColor = a.ForeColor;
				if (!a.BackColor.IsEmpty) BackColor = a.BackColor;
				if (a.FontData.IsSet) Font = a.GetFont(Font);
				TextAlign = a.GetTextAlign(TextAlign);
			}
			Invalidate();
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			if (_appearance == null || !_appearance.PaintBackground(e.Graphics, ClientRectangle))
				base.OnPaintBackground(e);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Color border = _appearance != null && !_appearance.BorderColor.IsEmpty ? _appearance.BorderColor : SystemColors.ControlDark;
			using (Pen p = new Pen(border))
			{
				if (_borderStyleOuter == UIElementBorderStyle.Solid)
					e.Graphics.DrawRectangle(p, 0, 0, Width - 1, Height - 1);
				if (_borderStyleInner == UIElementBorderStyle.Solid)
					e.Graphics.DrawRectangle(p, 1, 1, Width - 3, Height - 3);
			}
		}
	}

	#endregion

	#region UltraGroupBox

	/// <summary>
	/// Container with a frame; a non-empty Text is shown as the caption in the top edge.
	/// Children are laid out inside the frame and the <see cref="ContentPadding"/>.
	/// </summary>
	public class UltraGroupBox : Panel, ISupportInitialize
	{
		private readonly GroupBoxContentPadding _contentPadding;

		public UltraGroupBox()
		{
			_contentPadding = new GroupBoxContentPadding(this);
			SetStyle(ControlStyles.ResizeRedraw, true);
		}

		/// <summary>Caption shown in the frame.</summary>
		[Browsable(true)]
		public override string Text
		{
			get { return base.Text; }
			set { base.Text = value; PerformLayout(); Invalidate(); }
		}

		/// <summary>Space between the frame and the children.</summary>
		public GroupBoxContentPadding ContentPadding { get { return _contentPadding; } }

		public bool UseAppStyling { get; set; }

		private int CaptionHeight { get { return string.IsNullOrEmpty(Text) ? 0 : Font.Height + 3; } }

		public override Rectangle DisplayRectangle
		{
			get
			{
				Rectangle r = ClientRectangle;
				int top = 3 + CaptionHeight + _contentPadding.Top;
				int left = 3 + _contentPadding.Left;
				return new Rectangle(left, top,
					Math.Max(0, r.Width - left - 3 - _contentPadding.Right),
					Math.Max(0, r.Height - top - 3 - _contentPadding.Bottom));
			}
		}

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			PerformLayout();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			int top = string.IsNullOrEmpty(Text) ? 0 : Font.Height / 2;
			using (Pen p = new Pen(SystemColors.ControlDark))
				e.Graphics.DrawRectangle(p, 0, top, Width - 1, Height - 1 - top);
			if (!string.IsNullOrEmpty(Text))
			{
				Size s = TextRenderer.MeasureText(e.Graphics, Text, Font);
				Rectangle caption = new Rectangle(8, 0, s.Width, Font.Height);
				using (SolidBrush b = new SolidBrush(BackColor)) e.Graphics.FillRectangle(b, caption);
				TextRenderer.DrawText(e.Graphics, Text, Font, caption, ForeColor, TextFormatFlags.Left | TextFormatFlags.NoPadding);
			}
		}

		void ISupportInitialize.BeginInit()
		{
		}

		void ISupportInitialize.EndInit()
		{
			PerformLayout();
		}
	}

	/// <summary>
	/// <see cref="UltraGroupBox.ContentPadding"/>: the four sides, each relayouting the group box when set.
	/// </summary>
	public class GroupBoxContentPadding
	{
		private readonly Control _owner;
		private int _left, _top, _right, _bottom;

		internal GroupBoxContentPadding(Control owner)
		{
			_owner = owner;
		}

		public int Left { get { return _left; } set { _left = value; _owner.PerformLayout(); } }
		public int Top { get { return _top; } set { _top = value; _owner.PerformLayout(); } }
		public int Right { get { return _right; } set { _right = value; _owner.PerformLayout(); } }
		public int Bottom { get { return _bottom; } set { _bottom = value; _owner.PerformLayout(); } }
	}

	#endregion

	#region UltraPanel

	/// <summary>Plain container: a WinForms <see cref="Panel"/>.</summary>
	public class UltraPanel : Panel
	{
	}

	#endregion
}
