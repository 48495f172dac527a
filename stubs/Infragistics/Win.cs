// Stands in for the Infragistics WinForms controls: namespace Infragistics.Win (the enums, Appearance and
// FontData shared by every control), built on System.Windows.Forms / System.Drawing.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Infragistics.Win
{
	#region enums

	/// <summary>
	/// Three-valued flag: Default leaves the control's own choice.
	/// </summary>
	public enum DefaultableBoolean
	{
		Default = 0,
		True = 1,
		False = 2,
	}

	/// <summary>
	/// Direction of a BackColor → BackColor2 gradient.
	/// </summary>
	public enum GradientStyle
	{
		Default = 0,
		None = 1,
		Vertical = 2,
		Horizontal = 3,
		BackwardDiagonal = 4,
		ForwardDiagonal = 5,
		VerticalBump = 10,
		VerticalWithGlassTop50 = 20,
	}

	/// <summary>
	/// Look of a button element.
	/// </summary>
	public enum UIElementButtonStyle
	{
		Default = 0,
		Borderless = 6,
	}

	/// <summary>
	/// Border of an element.
	/// </summary>
	public enum UIElementBorderStyle
	{
		Default = 0,
		None = 1,
		Solid = 3,
	}

	/// <summary>
	/// Icon shown in a tooltip.
	/// </summary>
	public enum ToolTipImage
	{
		Default = 0,
		None = 1,
	}

	#endregion

	#region Appearance

	/// <summary>
	/// Colours, font, alignment and images of an element. Plain settable values; the control that holds the
	/// appearance applies them and is told of later changes through <see cref="Changed"/>.
	/// </summary>
	public class Appearance
	{
		private Color _backColor = Color.Empty;
		private Color _backColor2 = Color.Empty;
		private GradientStyle _backGradientStyle = GradientStyle.Default;
		private Color _foreColor = Color.Empty;
		private Color _borderColor = Color.Empty;
		private string _textHAlignAsString = "";
		private string _textVAlignAsString = "";
		private Image _imageBackground;
		private object _image;
		private readonly FontData _fontData;

		public Appearance()
		{
			_fontData = new FontData(this);
		}

		/// <summary>Raised when any value changes.</summary>
		internal event EventHandler Changed;

		internal void OnChanged()
		{
			if (Changed != null) Changed(this, EventArgs.Empty);
		}

		public Color BackColor { get { return _backColor; } set { _backColor = value; OnChanged(); } }
		public Color BackColor2 { get { return _backColor2; } set { _backColor2 = value; OnChanged(); } }
		public GradientStyle BackGradientStyle { get { return _backGradientStyle; } set { _backGradientStyle = value; OnChanged(); } }
		public Color ForeColor { get { return _foreColor; } set { _foreColor = value; OnChanged(); } }
		public Color BorderColor { get { return _borderColor; } set { _borderColor = value; OnChanged(); } }
		public FontData FontData { get { return _fontData; } }
		public string TextHAlignAsString { get { return _textHAlignAsString; } set { _textHAlignAsString = value ?? ""; OnChanged(); } }
		public string TextVAlignAsString { get { return _textVAlignAsString; } set { _textVAlignAsString = value ?? ""; OnChanged(); } }
		public Image ImageBackground { get { return _imageBackground; } set { _imageBackground = value; OnChanged(); } }
		public object Image { get { return _image; } set { _image = value; OnChanged(); } }

		#region helpers for the controls

		/// <summary>
		/// The font the appearance asks for, built on <paramref name="baseFont"/>.
		/// </summary>
		internal Font GetFont(Font baseFont)
		{
			if (!_fontData.IsSet) return baseFont;
			string name = string.IsNullOrEmpty(_fontData.Name) ? baseFont.FontFamily.Name : _fontData.Name;
			float size = _fontData.SizeInPoints > 0 ? _fontData.SizeInPoints : baseFont.SizeInPoints;
			FontStyle style = baseFont.Style;
			if (_fontData.BoldAsString == "True") style |= FontStyle.Bold;
			else if (_fontData.BoldAsString == "False") style &= ~FontStyle.Bold;
			return new Font(name, size, style, GraphicsUnit.Point);
		}

		/// <summary>
		/// The text alignment the appearance asks for, <paramref name="fallback"/> for unset parts.
		/// </summary>
		internal ContentAlignment GetTextAlign(ContentAlignment fallback)
		{
			int h = ((int)fallback & 0x111) != 0 ? 0 : ((int)fallback & 0x222) != 0 ? 1 : 2;
			int v = (int)fallback < 0x010 ? 0 : (int)fallback < 0x100 ? 1 : 2;
			switch (_textHAlignAsString) { case "Left": h = 0; break; case "Center": h = 1; break; case "Right": h = 2; break; }
			switch (_textVAlignAsString) { case "Top": v = 0; break; case "Middle": v = 1; break; case "Bottom": v = 2; break; }
			return (ContentAlignment)((1 << h) << (4 * v));
		}

		/// <summary>
		/// Fills <paramref name="bounds"/> with the back colour or the BackColor → BackColor2 gradient.
		/// Returns false when the appearance sets no back colour.
		/// </summary>
		internal bool PaintBackground(Graphics g, Rectangle bounds)
		{
			if (_backColor.IsEmpty || bounds.Width <= 0 || bounds.Height <= 0) return false;
			if (_backColor2.IsEmpty || _backGradientStyle == GradientStyle.None || _backGradientStyle == GradientStyle.Default)
			{
				using (SolidBrush b = new SolidBrush(_backColor)) g.FillRectangle(b, bounds);
				return true;
			}
			float angle;
			switch (_backGradientStyle)
			{
				case GradientStyle.Horizontal: angle = 0f; break;
				case GradientStyle.BackwardDiagonal: angle = 135f; break;
				case GradientStyle.ForwardDiagonal: angle = 45f; break;
				default: angle = 90f; break;
			}
			using (LinearGradientBrush b = new LinearGradientBrush(bounds, _backColor, _backColor2, angle))
				g.FillRectangle(b, bounds);
			return true;
		}

		#endregion
	}

	/// <summary>
	/// Font part of an <see cref="Appearance"/>.
	/// </summary>
	public class FontData
	{
		private readonly Appearance _owner;
		private string _boldAsString = "";
		private float _sizeInPoints;
		private string _name = "";

		internal FontData(Appearance owner)
		{
			_owner = owner;
		}

		internal bool IsSet { get { return _boldAsString != "" || _sizeInPoints > 0 || _name != ""; } }

		public string BoldAsString { get { return _boldAsString; } set { _boldAsString = value ?? ""; _owner.OnChanged(); } }
		public float SizeInPoints { get { return _sizeInPoints; } set { _sizeInPoints = value; _owner.OnChanged(); } }
		public string Name { get { return _name; } set { _name = value ?? ""; _owner.OnChanged(); } }
	}

	/// <summary>
	/// Holds an <see cref="Appearance"/> reached through a getter (toolbar icons: <c>SharedProps.AppearancesSmall.Appearance.Image</c>).
	/// </summary>
	public class AppearanceHolder
	{
		private Appearance _appearance = new Appearance();

		/// <summary>Raised when the held appearance or one of its values changes.</summary>
		internal event EventHandler Changed;

		public AppearanceHolder()
		{
			_appearance.Changed += OnAppearanceChanged;
		}

		public Appearance Appearance
		{
			get { return _appearance; }
			set
			{
				_appearance.Changed -= OnAppearanceChanged;
				_appearance = value ?? new Appearance();
				_appearance.Changed += OnAppearanceChanged;
				OnAppearanceChanged(this, EventArgs.Empty);
			}
		}

		private void OnAppearanceChanged(object sender, EventArgs e)
		{
			if (Changed != null) Changed(this, EventArgs.Empty);
		}
	}

	#endregion
}
