using System;
using System.Drawing;

namespace GARRETRA.EG.Tasks.SummaryTables
{
	/// <summary>
	/// This class defines a GARRETRA text style - combines all the 
	/// GARRETRA font properties.
	/// 
	/// Font Properties marked "*" are currently unused at this time.
	/// This is both an exhaustive set of properties that could be used
	/// (but absent enough multi-platform specifications there is no 
	/// good way to decide 'generic' behavior at this time) and 
	/// the data container for the additional format information that 
	/// may be used later.
	/// 
	/// Font Properties:
	///		FontName
	///		Height
	///		Bold
	///		Italic
	///		Underline
	///	*	StrikeOut
	///	*	Overline
	///		(TTF specific to the TMFontNameToFile structure)
	///	*	Kerning
	///	*	HorizScale
	///		(Printing specific)
	///	*	Justification
	///		Foreground
	///		Background
	///		VertCenter
	///		Embolden
	///		Flow
	/// </summary>
	public class TPFontProperty
	{
		#region TPFontProperty - Constants

		// Defaults for when the font properties were first defined and then later had 
		// coded defaults assigned.

		private Color DefaultBackColor = SystemColors.Window;
		/// <summary>
		/// These are instance fields rather than constants because a Color cannot be const. Reset
		/// and the SetXUndefined methods store them.
		/// </summary>
		private Color DefaultForeColor = SystemColors.WindowText;
		/// <summary>
		/// These are the fallback values held while a property is undefined. GetFont and RenderText
		/// read the backing fields without checking the flags, so an undefined property is drawn
		/// with these values, e.g. 10-point Arial.
		/// </summary>
		private const string DefaultFontName = "Arial";
		private const float DefaultHeightInPoints = 10.0f;
		private const bool DefaultBold = false;
		private const bool DefaultItalic = false;
		private const bool DefaultUnderline = false;
		private const StringAlignment DefaultHorizAlign = StringAlignment.Center;
		private const StringAlignment DefaultVertAlign = StringAlignment.Center;

		// Conversion constants

		public static readonly float[] TTFontPointSizes = { 8.0f, 9.0f, 10.0f, 11.0f, 12.0f, 14.0f, 16.0f, 18.0f, 20.0f, 22.0f, 24.0f, 26.0f, 28.0f, 36.0f, 48.0f, 72.0f };
		/// <summary>
		/// Entry i holds the point size for HTML size i + 1, so the seven entries cover sizes 1 to
		/// 7; size 3 is 12 points. Both HTML conversions rely on the entries being ascending.
		/// </summary>
		public static readonly float[] HTMLPointSizes = { 8.0f, 10.0f, 12.0f, 14.0f, 18.0f, 24.0f, 36.0f };
		/// <summary>
		/// 20 twips per point times 72 points per inch gives the 1440 twips per inch below.
		/// </summary>
		private const float TwipsPerPoint = 20.0f;
		private const float PointsPerInch = 72.0f;
		private const float MillimetresPerInch = 25.4f;
		/// <summary>
		/// 72 / 25.4 is about 2.8346 points per millimetre.
		/// </summary>
		private const float PointsPerMillimetre = PointsPerInch / MillimetresPerInch;
		private const float TwipsPerInch = 1440f;
		/// <summary>
		/// 1440 / 25.4 is about 56.69 twips per millimetre.
		/// </summary>
		private const float TwipsPerMillimetre = TwipsPerInch / MillimetresPerInch;

		// A set (bitwise OR'ed) of currently defined properties:
		// 1 = BackColor
		// 2 = ForeColor
		// 4 = FontName
		// 8 = Height
		// 16 = Bold
		// 32 = Italic
		// 64 = Underline
		// 128 = HorizAlign
		// 256 = VertAlign

		[FlagsAttribute]
		public enum DefinedFlags
		{
			/// <summary>
			/// Each property owns one power-of-two bit so any combination fits in one value. A new
			/// property needs its own bit and matching handling in Reset, Copy, IsEqual, Merge,
			/// Apply and ApplyDifferences.
			/// </summary>
			NothingDefined = 0,
			BackColor = 1,
			ForeColor = 2,
			FontName = 4,
			Height = 8,
			Bold = 16,
			Italic = 32,
			Underline = 64,
			HorizAlign = 128,
			VertAlign = 256
		}
		#endregion

		#region TPFontProperty - Variables

		/// <summary>
		/// The backing fields always hold a value, even while undefined. That value is the default
		/// stored by Reset or by the matching SetXUndefined method.
		/// </summary>
		private Color _BackColor;
		private Color _ForeColor;
		private string _FontName;
		private float _HeightInPoints;
		private bool _Bold;
		private bool _Italic;
		private bool _Underline;
		private StringAlignment _VertAlign;
		private StringAlignment _HorizAlign;

		// A set (bitwise OR'ed) of currently defined properties:
		// 1 = BackColor
		// 2 = ForeColor
		// 4 = FontName
		// 8 = Height
		// 16 = Bold
		// 32 = Italic
		// 64 = Underline
		// 128 = HorizAlign
		// 256 = VertAlign

		private DefinedFlags _DefinedProperties;

		#endregion
		
		#region TPFontProperty - Properties


		/// <summary>
		/// Gets or sets the background color for text rendering.
		/// </summary>
		/// <value>The background color of the text.</value>
		/// <exception cref="System.InvalidOperationException">Thrown when the property has not been defined.</exception>
		public Color BackColor
		{
			get 
			{
				// Reading an undefined property throws, so callers test IsBackColorDefined first,
				// as Copy, Merge and Apply do.
				if ((_DefinedProperties & DefinedFlags.BackColor) != DefinedFlags.BackColor)
					throw new InvalidOperationException("The BackColor property is in an undefined state.");
				return _BackColor;
			}
			// Any alpha other than 255 stores fully transparent black, so a colour with alpha 128
			// ends up with alpha 0. The property is marked defined either way, and a background
			// with alpha 0 fills nothing in RenderText.
			set 
			{ 
				// Only accept non-transparent colors.
				if (value.A != 255)
					this._BackColor = System.Drawing.Color.FromArgb(0,0,0,0);	
				else
					this._BackColor = value; 
				_DefinedProperties |= DefinedFlags.BackColor;
			}
		}

		/// <summary>
		/// Gets or sets the foreground color for text rendering.
		/// </summary>
		/// <value>The foreground color of the text.</value>
		/// <exception cref="System.InvalidOperationException">Thrown when the property has not been defined.</exception>
		public Color ForeColor
		{
			get 
			{
				if ((_DefinedProperties & DefinedFlags.ForeColor) != DefinedFlags.ForeColor)
					throw new InvalidOperationException("The ForeColor property is in an undefined state.");
				return _ForeColor;
			}
			// The same alpha rule as BackColor applies. A foreground stored with alpha 0 draws the
			// text with a brush that paints nothing.
			set 
			{ 
				// Only accept non-transparent colors.
				if (value.A != 255)
					this._ForeColor = System.Drawing.Color.FromArgb(0,0,0,0);	
				else
					this._ForeColor = value; 
				_DefinedProperties |= DefinedFlags.ForeColor;
			}
		}

		/// <summary>
		/// Gets or sets the name of the font to use when rendering the text (Arial, Courier New, etc.).
		/// </summary>
		/// <value>A string representing the name of the font.</value>
		/// <exception cref="System.InvalidOperationException">Thrown when the property has not been defined.</exception>
		public string FontName
		{
			get 
			{
				if ((_DefinedProperties & DefinedFlags.FontName) != DefinedFlags.FontName)
					throw new InvalidOperationException("The FontName property is in an undefined state.");
				return _FontName;
			}
			set 
			{ 
				// The name is not checked; any string, null included, is stored and marked
				// defined.
				_FontName = value; 
				_DefinedProperties |= DefinedFlags.FontName;
			}
		}

		/// <summary>
		/// Gets or sets the height of the font in points (1/72nd of an inch).
		/// </summary>
		/// <value>The height of the font in points.</value>
		/// <exception cref="System.ArgumentOutOfRangeException">Thrown when the property is set to a value less than or equal to zero.</exception>
		/// <exception cref="System.InvalidOperationException">Thrown when the property has not been defined.</exception>
		public float HeightInPoints
		{
			get 
			{
				if ((_DefinedProperties & DefinedFlags.Height) != DefinedFlags.Height)
					throw new InvalidOperationException("The HeightInPoints property is in an undefined state.");
				return _HeightInPoints;
			}
			set 
			{ 
				// Zero and negative sizes are rejected before anything is stored, so a failed set
				// leaves both the value and its defined flag unchanged.
				if (value <= 0)
					throw new ArgumentOutOfRangeException("HeightInPoints", value.ToString(), "The HeightInPoints property cannot be less than or equal to zero.");
				_HeightInPoints = value; 
				_DefinedProperties |= DefinedFlags.Height;
			}
		}

		/// <summary>
		/// Gets or sets the height of the font in GARRETRA' mapping of pixels-to-points for the Task Gallery Help pages.
		/// </summary>
		/// <value>The height of the font in the HTML pixels.</value>
		/// <exception cref="System.ArgumentOutOfRangeException">Thrown when the property is set to a value less than or equal to zero.</exception>
		/// <exception cref="System.InvalidOperationException">Thrown when the property has not been defined.</exception>
		public int HeightInHTML
		{
			get 
			{
				if ((_DefinedProperties & DefinedFlags.Height) != DefinedFlags.Height)
					throw new InvalidOperationException("The Height property is in an undefined state.");
				// The result is derived from the stored point size, so it does not round-trip: 11
				// points reads as size 3, and setting size 3 stores 12 points.
				return PointsToHTMLSize(this._HeightInPoints);
			}
			set 
			{ 
				// Zero is rejected here even though HTMLSizeToPoints would map it to 8 points.
				// Sizes above 7 are accepted and stored as 36 points.
				if (value <= 0)
					throw new ArgumentOutOfRangeException("HeightInHTML", value.ToString(), "The Height property cannot be less than or equal to zero.");
				this._HeightInPoints = HTMLSizeToPoints(value); 
				_DefinedProperties |= DefinedFlags.Height;
			}
		}

		/// <summary>
		/// Gets whether the font displays in a bold weight.
		/// </summary>
		/// <value>Whether the font displays in a bold weight.</value>
		/// <exception cref="System.InvalidOperationException">Thrown when the property has not been defined.</exception>
		public bool Bold
		{
			get 
			{
				if ((_DefinedProperties & DefinedFlags.Bold) != DefinedFlags.Bold)
					throw new InvalidOperationException("The Bold property is in an undefined state.");
				return _Bold;
			}
			set 
			{ 
				_Bold = value; 
				_DefinedProperties |= DefinedFlags.Bold;
			}
		}

		/// <summary>
		/// Gets whether the font displays in an italic style.
		/// </summary>
		/// <value>Whether the font displays in an italic style.</value>
		/// <exception cref="System.InvalidOperationException">Thrown when the property has not been defined.</exception>
		public bool Italic
		{
			get 
			{
				if ((_DefinedProperties & DefinedFlags.Italic) != DefinedFlags.Italic)
					throw new InvalidOperationException("The Italic property is in an undefined state.");
				return _Italic;
			}
			set 
			{ 
				_Italic = value; 
				_DefinedProperties |= DefinedFlags.Italic;
			}
		}

		/// <summary>
		/// Gets whether the font displays with an underline.
		/// </summary>
		/// <value>Whether the font displays with an underline.</value>
		/// <exception cref="System.InvalidOperationException">Thrown when the property has not been defined.</exception>
		public bool Underline
		{
			get 
			{
				if ((_DefinedProperties & DefinedFlags.Underline) != DefinedFlags.Underline)
					throw new InvalidOperationException("The Underline property is in an undefined state.");
				return _Underline;
			}
			set 
			{ 
				_Underline = value; 
				_DefinedProperties |= DefinedFlags.Underline;
			}
		}

		/// <summary>
		/// Gets or sets whether the font displays with its text aligned up against the bounding rectangle's top margin (Near), 
		/// aligned between the top and bottom edges (Center), or aligned below the rectangle's bottom edge (Far).
		/// </summary>
		/// <value>One of the StringAlignment values.</value>
		/// <exception cref="System.InvalidOperationException">Thrown when the property has not been defined.</exception>
		public StringAlignment VertAlign
		{
			get 
			{
				if ((_DefinedProperties & DefinedFlags.VertAlign) != DefinedFlags.VertAlign)
					throw new InvalidOperationException("The VertAlign property is in an undefined state.");
				return this._VertAlign;
			}
			set 
			{ 
				this._VertAlign = value; 
				_DefinedProperties |= DefinedFlags.VertAlign;
			}
		}

		/// <summary>
		/// Gets or sets whether the font displays with its text aligned up against the bounding rectangle's left margin (Near), 
		/// aligned between the left and right edges (Center), or aligned to the right edge (Far).
		/// </summary>
		/// <value>One of the StringAlignment values.</value>
		/// <exception cref="System.InvalidOperationException">Thrown when the property has not been defined.</exception>
		public StringAlignment HorizAlign
		{
			get 
			{
				if ((_DefinedProperties & DefinedFlags.HorizAlign) != DefinedFlags.HorizAlign)
					throw new InvalidOperationException("The HorizAlign property is in an undefined state.");
				return this._HorizAlign;
			}
			set 
			{ 
				this._HorizAlign = value; 
				_DefinedProperties |= DefinedFlags.HorizAlign;
			}
		}
		#endregion
		
		#region TPFontProperty - Defined properties

		/// <summary>
		/// Gets which font properties are defined.
		/// </summary>
		/// <value>A set of TPFontProperty.DefinedFlags indicating which properties are defined.</value>
		public DefinedFlags DefinedProperties
		{
			// This is read-only. The flags change only through the setters, the SetXUndefined
			// methods, Reset and Copy.
			get { return this._DefinedProperties; }
		}

		/// <summary>
		/// Returns whether the BackColor property is defined.
		/// </summary>
		/// <returns>Whether the BackColor property is defined.</returns>
		public bool IsBackColorDefined()
		{
			return FlagIsSet(DefinedFlags.BackColor);
		}

		/// <summary>
		/// Sets the BackColor property to an undefined state.
		/// </summary>
		public void SetBackColorUndefined()
		{
			// Clearing the flag also restores the default value, because GetFont and RenderText
			// use the backing field whether or not it is defined.
			this._DefinedProperties &= ~DefinedFlags.BackColor;
			this._BackColor = this.DefaultBackColor;
		}

		/// <summary>
		/// Returns whether the ForeColor property is defined.
		/// </summary>
		/// <returns>Whether the ForeColor property is defined.</returns>
		public bool IsForeColorDefined()
		{
			return FlagIsSet(DefinedFlags.ForeColor);
		}

		/// <summary>
		/// Sets the ForeColor property to an undefined state.
		/// </summary>
		public void SetForeColorUndefined()
		{
			this._DefinedProperties &= ~DefinedFlags.ForeColor;
			this._ForeColor = this.DefaultForeColor;
		}

		/// <summary>
		/// Returns whether the FontName property is defined.
		/// </summary>
		/// <returns>Whether the FontName property is defined.</returns>
		public bool IsFontNameDefined()
		{
			return FlagIsSet(DefinedFlags.FontName);
		}

		/// <summary>
		/// Sets the FontName property to an undefined state.
		/// </summary>
		public void SetFontNameUndefined()
		{
			this._DefinedProperties &= ~DefinedFlags.FontName;
			this._FontName = DefaultFontName;
		}

		/// <summary>
		/// Returns whether the Height property is defined.
		/// </summary>
		/// <returns>Whether the Height property is defined.</returns>
		public bool IsHeightDefined()
		{
			return FlagIsSet(DefinedFlags.Height);
		}

		/// <summary>
		/// Sets the Height property to an undefined state.
		/// </summary>
		public void SetHeightUndefined()
		{
			this._DefinedProperties &= ~DefinedFlags.Height;
			this._HeightInPoints = DefaultHeightInPoints;
		}

		/// <summary>
		/// Returns whether the Bold property is defined.
		/// </summary>
		/// <returns>Whether the Bold property is defined.</returns>
		public bool IsBoldDefined()
		{
			return FlagIsSet(DefinedFlags.Bold);
		}

		/// <summary>
		/// Sets the Bold property to an undefined state.
		/// </summary>
		public void SetBoldUndefined()
		{
			this._DefinedProperties &= ~DefinedFlags.Bold;
			this._Bold = false;
		}

		/// <summary>
		/// Returns whether the Italic property is defined.
		/// </summary>
		/// <returns>Whether the Italic property is defined.</returns>
		public bool IsItalicDefined()
		{
			return FlagIsSet(DefinedFlags.Italic);
		}

		/// <summary>
		/// Sets the Italic property to an undefined state.
		/// </summary>
		public void SetItalicUndefined()
		{
			this._DefinedProperties &= ~DefinedFlags.Italic;
			this._Italic = false;
		}

		/// <summary>
		/// Returns whether the Underline property is defined.
		/// </summary>
		/// <returns>Whether the Underline property is defined.</returns>
		public bool IsUnderlineDefined()
		{
			return FlagIsSet(DefinedFlags.Underline);
		}

		/// <summary>
		/// Sets the Underline property to an undefined state.
		/// </summary>
		public void SetUnderlineUndefined()
		{
			this._DefinedProperties &= ~DefinedFlags.Underline;
			this._Underline = false;
		}

		/// <summary>
		/// Returns whether the VertAlign property is defined.
		/// </summary>
		/// <returns>Whether the VertAlign property is defined.</returns>
		public bool IsVertAlignDefined()
		{
			return FlagIsSet(DefinedFlags.VertAlign);
		}

		/// <summary>
		/// Sets the VertAlign property to an undefined state.
		/// </summary>
		public void SetVertAlignUndefined()
		{
			this._DefinedProperties &= ~DefinedFlags.VertAlign;
			this._VertAlign = DefaultVertAlign;
		}

		/// <summary>
		/// Returns whether the HorizAlign property is defined.
		/// </summary>
		/// <returns>Whether the HorizAlign property is defined.</returns>
		public bool IsHorizAlignDefined()
		{
			return FlagIsSet(DefinedFlags.HorizAlign);
		}

		/// <summary>
		/// Sets the HorizAlign property to an undefined state.
		/// </summary>
		public void SetHorizAlignUndefined()
		{
			this._DefinedProperties &= ~DefinedFlags.HorizAlign;
			this._HorizAlign = DefaultHorizAlign;
		}

		private bool FlagIsSet(DefinedFlags Flag)
		{
			return FlagIsSet(Flag, this._DefinedProperties);
		}

		private bool FlagIsSet(DefinedFlags Flag, DefinedFlags value)
		{
			// This is true only when every bit of Flag is set. A combined mask therefore needs all
			// of its properties defined, and NothingDefined (0) always counts as set.
			return (value & Flag) == Flag;
		}
		#endregion

		#region TPFontProperty - Initialization

		/// <summary>
		/// Initializes a new TPFontProperty with default values and all properties set to undefined.
		/// </summary>
		public TPFontProperty()
		{
			// Reset leaves every property undefined, so each getter throws until its property is
			// assigned.
			this.Reset();
		}

		/// <summary>
		/// Initializes a new TPFontProperty, copying the values and definitions from the given TPFontProperty.
		/// </summary>
		/// <param name="tmfpSource">A source TPFontProperty to copy from.</param>
		public TPFontProperty(TPFontProperty tmfpSource)
		{
			// The default colour field initializers have already run before this body, so
			// properties undefined in the source receive those defaults. A null source throws
			// NullReferenceException in Copy.
			this.Copy(tmfpSource);
		}

		#endregion

		#region TPFontProperty - Methods
		/// <summary>
		/// Resets all the font properties to default properties with all properties set to undefined.
		/// </summary>
		public void Reset()
		{
			this._DefinedProperties		= DefinedFlags.NothingDefined;
			this._BackColor				= this.DefaultBackColor;
			this._ForeColor				= this.DefaultForeColor;
			this._FontName				= DefaultFontName;
			this._HeightInPoints		= DefaultHeightInPoints;
			this._Bold					= DefaultBold;
			this._Italic				= DefaultItalic;
			this._Underline				= DefaultUnderline;
			this._VertAlign				= DefaultVertAlign;
			this._HorizAlign			= DefaultHorizAlign;
		}

		/// <summary>
		/// Copies the properties in a given TPFontProperty to this object.
		/// </summary>
		/// <param name="tmfpSource">The source TPFontProperty to copy properties from.</param>
		public void Copy(TPFontProperty tmfpSource)
		{
			// Copying starts from nothing defined. Each step below either assigns through the
			// setter, which defines the property, or resets it to its default, so the resulting
			// flags equal the source's.
			this._DefinedProperties = DefinedFlags.NothingDefined;
			
			if (tmfpSource.IsBackColorDefined())
				this.BackColor		= tmfpSource.BackColor;
			else
				this.SetBackColorUndefined();

			if (tmfpSource.IsForeColorDefined())
				this.ForeColor		= tmfpSource.ForeColor;
			else
				this.SetForeColorUndefined();

			if (tmfpSource.IsFontNameDefined())
				this.FontName		= tmfpSource.FontName;
			else
				this.SetFontNameUndefined();

			if (tmfpSource.IsHeightDefined())
				this.HeightInPoints	= tmfpSource.HeightInPoints;
			else
				this.SetHeightUndefined();

			if (tmfpSource.IsBoldDefined())
				this.Bold			= tmfpSource.Bold;
			else
				this.SetBoldUndefined();

			if (tmfpSource.IsItalicDefined())
				this.Italic			= tmfpSource.Italic;
			else
				this.SetItalicUndefined();

			if (tmfpSource.IsUnderlineDefined())
				this.Underline		= tmfpSource.Underline;
			else
				this.SetUnderlineUndefined();

			if (tmfpSource.IsVertAlignDefined())
				this.VertAlign = tmfpSource.VertAlign;
			else
            {
				this.SetVertAlignUndefined();
            }

			if (tmfpSource.IsHorizAlignDefined())
				this.HorizAlign = tmfpSource.HorizAlign;
			else
				this.SetHorizAlignUndefined();
		}

		/// <summary>
		/// Tests whether this TPFontProperty is equal to a given TPFontProperty.
		/// Font properties must be both identical in value,
		/// and defined/undefined properties must match.
		/// </summary>
		/// <param name="tmfpSecondary">TPFontProperty to compare with this object.</param>
		/// <returns>Whether this TPFontProperty is equal to the given TPFontProperty.</returns>
		public bool IsEqual(TPFontProperty tmfpSecondary)
		{
			// Check the defined properties.

			if (tmfpSecondary.DefinedProperties != this.DefinedProperties)
				return false;

			// Check each property.

			if (this.IsBackColorDefined())
				if (tmfpSecondary.BackColor != this._BackColor)
					return false;

			// The flag sets were found equal above, so every secondary getter reached here is
			// defined and cannot throw. Color equality also compares names, so Color.Red and
			// Color.FromArgb(255, 0, 0) count as different.
			if (this.IsForeColorDefined())
				if (tmfpSecondary.ForeColor != this._ForeColor)
					return false;

			if (this.IsFontNameDefined())
				if (tmfpSecondary.FontName != this._FontName)
					return false;

			if (this.IsHeightDefined())
				if (tmfpSecondary.HeightInPoints != this._HeightInPoints)
					return false;

			if (this.IsBoldDefined())
				if (tmfpSecondary.Bold != this._Bold)
					return false;

			if (this.IsItalicDefined())
				if (tmfpSecondary.Italic != this._Italic)
					return false;

			if (this.IsUnderlineDefined())
				if (tmfpSecondary.Underline != this._Underline)
					return false;

			if (this.IsVertAlignDefined())
				if (tmfpSecondary.VertAlign != this._VertAlign)
					return false;

			if (this.IsHorizAlignDefined())
				if (tmfpSecondary.HorizAlign != this._HorizAlign)
					return false;

			// Values held behind undefined flags are never compared, so objects that differ only
			// in those stored defaults are equal.
			return true;
		}

		/// <summary>
		/// Merges the current properties (BackColor, ForeColor, FontName, HeightInPoints, Bold, Italic, and Underline) 
		/// with the those in a given TPFontProperty object, setting properties that are the same
		/// and setting the rest to their undefined states.
		/// </summary>
		/// <param name="tmfpSecondary">TPFontProperty to compare with this object.</param>
		public void Merge(TPFontProperty tmfpSecondary)
		{
			DefinedFlags dfCommonDefinedProperties = tmfpSecondary.DefinedProperties;
			
			// The result keeps only what both objects define with equal values; anything else
			// becomes undefined with its default. A property undefined here stays undefined even
			// if the secondary defines it. For example, Bold true merged with Bold false gives
			// undefined Bold.
			if (this.IsBackColorDefined())
			{
				// The definedness test comes first so the short-circuit skips the secondary
				// getter, which would throw for an undefined property.
				if (!tmfpSecondary.IsBackColorDefined() || this._BackColor != tmfpSecondary.BackColor)
					this.SetBackColorUndefined();
			}
			if (this.IsForeColorDefined())
			{
				if (!tmfpSecondary.IsForeColorDefined() || this._ForeColor != tmfpSecondary.ForeColor)
					this.SetForeColorUndefined();
			}
			if (this.IsFontNameDefined())
			{
				if (!tmfpSecondary.IsFontNameDefined() || this._FontName != tmfpSecondary.FontName)
					this.SetFontNameUndefined();
			}
			if (this.IsHeightDefined())
			{
				if (!tmfpSecondary.IsHeightDefined() || this._HeightInPoints != tmfpSecondary.HeightInPoints)
					this.SetHeightUndefined();
			}
			if (this.IsBoldDefined())
			{
				if (!tmfpSecondary.IsBoldDefined() || this._Bold != tmfpSecondary.Bold)
					this.SetBoldUndefined();
			}
			if (this.IsItalicDefined())
			{
				if (!tmfpSecondary.IsItalicDefined() || this._Italic != tmfpSecondary.Italic)
					this.SetItalicUndefined();
			}
			if (this.IsUnderlineDefined())
			{
				if (!tmfpSecondary.IsUnderlineDefined() || this._Underline != tmfpSecondary.Underline)
					this.SetUnderlineUndefined();
			}
			if (this.IsVertAlignDefined())
			{
				if (!tmfpSecondary.IsVertAlignDefined() || this._VertAlign != tmfpSecondary.VertAlign)
					this.SetVertAlignUndefined();
			}
			if (this.IsHorizAlignDefined())
			{
				if (!tmfpSecondary.IsHorizAlignDefined() || this._HorizAlign != tmfpSecondary.HorizAlign)
					this.SetHorizAlignUndefined();
			}
		}

		/// <summary>
		/// Applies a given TPFontProperty object's properties to this object as defined.
		/// </summary>
		/// <param name="tmfpSource">The source TPFontProperty to copy properties from.</param>
		public void Apply(TPFontProperty tmfpSource)
		{
			// Only properties defined in the source overwrite this object. Undefined source
			// properties leave the current values and flags alone, unlike Copy.
			if (tmfpSource.IsBackColorDefined())
				this.BackColor		= tmfpSource.BackColor;
			if (tmfpSource.IsForeColorDefined())
				this.ForeColor		= tmfpSource.ForeColor;
			if (tmfpSource.IsFontNameDefined())
				this.FontName		= tmfpSource.FontName;
			if (tmfpSource.IsHeightDefined())
				this.HeightInPoints	= tmfpSource.HeightInPoints;
			if (tmfpSource.IsBoldDefined())
				this.Bold			= tmfpSource.Bold;
			if (tmfpSource.IsItalicDefined())
				this.Italic			= tmfpSource.Italic;
			if (tmfpSource.IsUnderlineDefined())
				this.Underline		= tmfpSource.Underline;
			if (tmfpSource.IsVertAlignDefined())
				this.VertAlign = tmfpSource.VertAlign;
			if (tmfpSource.IsHorizAlignDefined())
				this.HorizAlign = tmfpSource.HorizAlign;
		}

		/// <summary>
		/// Examines the properties of two TPFontProperty objects and applies any difference.
		/// </summary>
		/// <param name="tmfpBase">The TPFontProperty to compare as a baseline.</param>
		/// <param name="tmfpNew">The TPFontProperty to use for comparison.</param>
		public void ApplyDifferences(TPFontProperty tmfpBase, TPFontProperty tmfpNew)
		{
			// A property is touched only when its definedness or value differs between base and
			// new. It then takes the new value, or becomes undefined if new leaves it undefined.
			// For example, base Bold false and new Bold true set Bold true here, while unchanged
			// properties keep this object's own values. The base getter is read only when both
			// sides are defined, since a definedness mismatch already satisfies the first test.
			if ((tmfpBase.IsBackColorDefined() != tmfpNew.IsBackColorDefined()) ||
				(tmfpNew.IsBackColorDefined() && tmfpBase.BackColor != tmfpNew.BackColor))
				if (tmfpNew.IsBackColorDefined())
					this.BackColor = tmfpNew.BackColor;
				else
					this.SetBackColorUndefined();
			if ((tmfpBase.IsForeColorDefined() != tmfpNew.IsForeColorDefined()) ||
				(tmfpNew.IsForeColorDefined() && tmfpBase.ForeColor != tmfpNew.ForeColor))
				if (tmfpNew.IsForeColorDefined())
					this.ForeColor = tmfpNew.ForeColor;
				else
					this.SetForeColorUndefined();
			if ((tmfpBase.IsFontNameDefined() != tmfpNew.IsFontNameDefined()) ||
				(tmfpNew.IsFontNameDefined() && tmfpBase.FontName != tmfpNew.FontName))
				if (tmfpNew.IsFontNameDefined())
					this.FontName = tmfpNew.FontName;
				else
					this.SetFontNameUndefined();
			if ((tmfpBase.IsHeightDefined() != tmfpNew.IsHeightDefined()) ||
				(tmfpNew.IsHeightDefined() && tmfpBase.HeightInPoints != tmfpNew.HeightInPoints))
				if (tmfpNew.IsHeightDefined())
					this.HeightInPoints = tmfpNew.HeightInPoints;
				else
					this.SetHeightUndefined();
			if ((tmfpBase.IsBoldDefined() != tmfpNew.IsBoldDefined()) ||
				(tmfpNew.IsBoldDefined() && tmfpBase.Bold != tmfpNew.Bold))
				if (tmfpNew.IsBoldDefined())
					this.Bold = tmfpNew.Bold;
				else
					this.SetBoldUndefined();
			if ((tmfpBase.IsItalicDefined() != tmfpNew.IsItalicDefined()) ||
				(tmfpNew.IsItalicDefined() && tmfpBase.Italic != tmfpNew.Italic))
				if (tmfpNew.IsItalicDefined())
					this.Italic = tmfpNew.Italic;
				else
					this.SetItalicUndefined();
			if ((tmfpBase.IsUnderlineDefined() != tmfpNew.IsUnderlineDefined()) ||
				(tmfpNew.IsUnderlineDefined() && tmfpBase.Underline != tmfpNew.Underline))
				if (tmfpNew.IsUnderlineDefined())
					this.Underline = tmfpNew.Underline;
				else
					this.SetUnderlineUndefined();
			if ((tmfpBase.IsVertAlignDefined() != tmfpNew.IsVertAlignDefined()) ||
				(tmfpNew.IsVertAlignDefined() && tmfpBase.VertAlign != tmfpNew.VertAlign))
				if (tmfpNew.IsVertAlignDefined())
					this.VertAlign = tmfpNew.VertAlign;
				else
					this.SetVertAlignUndefined();
			if ((tmfpBase.IsHorizAlignDefined() != tmfpNew.IsHorizAlignDefined()) ||
				(tmfpNew.IsHorizAlignDefined() && tmfpBase.HorizAlign != tmfpNew.HorizAlign))
				if (tmfpNew.IsHorizAlignDefined())
					this.HorizAlign = tmfpNew.HorizAlign;
				else
					this.SetHorizAlignUndefined();
		}
		#endregion

		#region TPFontProperty - GARRETRA Functions

		/// <summary>
		/// Returns a System.Drawing.Font object based on this object's internal properties.
		/// </summary>
		/// <returns>A System.Drawing.Font object.</returns>
		public Font GetFont()
		{
			// Assemble the style from the styles list.
			FontStyle style = (this._Bold ? FontStyle.Bold : FontStyle.Regular) |
				(this._Italic ? FontStyle.Italic : FontStyle.Regular) |
				(this._Underline ? FontStyle.Underline : FontStyle.Regular);

			// FontStyle.Regular is zero, so the OR above keeps only the styles that are on; Bold
			// and Underline give Bold | Underline. The caller owns the returned Font and is
			// responsible for disposing it.
			return new Font(_FontName, _HeightInPoints, style, GraphicsUnit.Point);
		}

		/// <summary>
		/// Renders text on a Graphics object from within the given Rectangle using the
		/// current font properties (foreground and background color, font styles, size, name, and alignment).
		/// </summary>
		/// <param name="g">The Graphics object to draw the text on.</param>
		/// <param name="area">The Rectangle defining the bounds of the text to draw.</param>
		/// <param name="text">The string of text to draw.</param>
		public void RenderText(Graphics g, Rectangle area, string text)
		{
			// A default StringFormat is used, and its alignment is replaced by this object's
			// alignment anyway.
			this.RenderText(g, area, text, new StringFormat());
		}

		/// <summary>
		/// Renders text on a Graphics object from within the given Rectangle using the
		/// current font properties (foreground and background color, font styles, size, name, and alignment).
		/// A StringFormat object can be used to control additional base text attributes such as 
		/// direction and tabs.
		/// </summary>
		/// <param name="g">The Graphics object to draw the text on.</param>
		/// <param name="area">The Rectangle defining the bounds of the text to draw.</param>
		/// <param name="text">The string of text to draw.</param>
		/// <param name="format">The StringFormat object to use for formatting the text.</param>
		public void RenderText(Graphics g, Rectangle area, string text, StringFormat format)
		{
			// Modify the StringFormat alignment attributes to match the alignment defined by the style.
			StringFormat StyleFormat = (StringFormat)format.Clone();
			// The caller's format was cloned above and stays unchanged. In StringFormat, Alignment
			// is horizontal and LineAlignment is vertical.
			StyleFormat.Alignment = this._HorizAlign;
			StyleFormat.LineAlignment = this._VertAlign;

			// Load the font and the brushes.

			using (Font DrawFont = this.GetFont())
			{
				// The using blocks dispose the font and both brushes even if drawing throws.
				using (Brush BackBrush = new SolidBrush(this._BackColor))
				{
					using (Brush ForeBrush = new SolidBrush(this._ForeColor))
					{
						// Render the text.

						g.FillRectangle(BackBrush, area);
						// The background is filled first so the text lands on top of it. Reversing
						// the two calls would paint over the text.
						g.DrawString(text, DrawFont, ForeBrush, area, StyleFormat);
					}
				}
			}
		}
		#endregion

		#region TPFontProperty - Conversions

		/// <summary>
		/// Translates a given float value (in points) into the corresponding size in GARRETRA' mapping of 
		/// pixels-to-points for the Task Gallery Help pages.
		/// The sizes are limited to either 0, for the smallest size, or 1 to 7 for increasing 
		/// font sizes.
		/// </summary>
		/// <param name="points">The font size in points.</param>
		/// <returns>An integer with the equivalent font size in GARRETRA' mapping of pixels-to-points.</returns>
		public static int PointsToHTMLSize(float points)
		{
			// Locate the point where points is between two sizes, or less than the smallest size or
			// more than the largest size.

			int i = 0;
			// The loop stops at the first table entry larger than points. NaN compares false
			// everywhere, so it runs to the end and maps to the largest size.
			for ( ; i < (TPFontProperty.HTMLPointSizes.GetLength(0)); i++)
			{
				if (points < TPFontProperty.HTMLPointSizes[i])
				{
					break;
				}
			}
			
			// The size is smaller than the first size. (Tested for in case the array sizes change.)
			if (i == 0)
			{
				// Anything under 8 points maps to size 1, so the result is never 0.
				return 1;
			}
			
			// The size is larger than the last size. (Tested for in case the array sizes change.)
			if (i == TPFontProperty.HTMLPointSizes.GetLength(0))
			{
				// 36 points or more maps to the last size, 7.
				return TPFontProperty.HTMLPointSizes.GetLength(0);
			}
			
			// Now find where between the two sizes the current size value lies.
			float ptHalf = TPFontProperty.HTMLPointSizes[i - 1] 
				+ (TPFontProperty.HTMLPointSizes[i] - TPFontProperty.HTMLPointSizes[i - 1]) / 2.0f;

			// Is it equal-to or greater than the halfway point?
			if(points >= ptHalf)
			{
				// At this point HTMLPointSizes[i - 1] is the lower neighbour and has HTML size i.
				// Stepping up picks the upper neighbour, and a tie at the midpoint rounds up. For
				// example, 9 points sits exactly between 8 and 10 and becomes size 2, while 8.5
				// stays size 1.
				i++;
			}

			// i is the final determined size.
			// It will always be between one and seven.
			return i;
		}

		/// <summary>
		/// Translates a given integer value (in GARRETRA' mapping of pixels-to-points for the Task Gallery Help pages) to a
		/// corresponding float size in points.
		/// </summary>
		/// <param name="HTMLSize">The font size in GARRETRA' mapping of pixels-to-points (0, 1-7).</param>
		/// <returns>A float with the equivalent font size in points.</returns>
		public static float HTMLSizeToPoints(int HTMLSize)
		{
			// Test for minimum and maximum size values.
			if (HTMLSize <= 0)
			{
				// Zero and negative sizes clamp to the smallest entry, 8 points. Otherwise size n
				// reads entry n - 1, e.g. size 4 is 14 points.
				return TPFontProperty.HTMLPointSizes[0];
			}
			if (HTMLSize > TPFontProperty.HTMLPointSizes.GetLength(0))
			{
				// Sizes above 7 clamp to the largest entry, 36 points.
				return TPFontProperty.HTMLPointSizes[TPFontProperty.HTMLPointSizes.GetLength(0) - 1];
			}
			
			// Translate!
			return TPFontProperty.HTMLPointSizes[HTMLSize - 1];
		}

		/// <summary>
		/// Translates a given float value (in points) into the corresponding value in inches. 
		/// </summary>
		/// <param name="points">The value to translate in points.</param>
		/// <returns>A float value in inches.</returns>
		public static float PointsToInches(float points)
		{
			// For example, 36 points is 0.5 inch.
			return points / PointsPerInch;
		}

		/// <summary>
		/// Translates a given float value (in inches) into the corresponding value in points.
		/// </summary>
		/// <param name="inches">The value to translate in inches.</param>
		/// <returns>A float value in points.</returns>
		public static float InchesToPoints(float inches)
		{
			// For example, 0.25 inch is 18 points.
			return inches * PointsPerInch;
		}

		/// <summary>
		/// Translates a given float value (in points) into the corresponding value in centimetres.
		/// </summary>
		/// <param name="points">The value to translate in points.</param>
		/// <returns>A float value in centimetres.</returns>
		public static float PointsToCentimetres(float points)
		{
			// 28.346457 is 72 / 2.54, the points in one centimetre and ten times
			// PointsPerMillimetre; 72 points give 2.54 centimetres.
			return points / 28.346457F;
		}

		/// <summary>
		/// Translates a given float value (in centimetres) into the corresponding value in points.
		/// </summary>
		/// <param name="centimetres">The value to translate in centimetres.</param>
		/// <returns>A float value in points.</returns>
		public static float CentimetresToPoints(float centimetres)
		{
			// This uses the same factor as PointsToCentimetres; 1 centimetre is about 28.35
			// points.
			return centimetres * 28.346457F;
		}

		/// <summary>
		/// Translates a given float value (in points) into the corresponding value in millimetres.
		/// </summary>
		/// <param name="points">The value to translate in points.</param>
		/// <returns>A float value in millimetres.</returns>
		public static float PointsToMillimetres(float points)
		{
			// For example, 72 points give 25.4 millimetres.
			return points / PointsPerMillimetre;
		}

		/// <summary>
		/// Translates a given float value (in millimetres) into the corresponding value in points.
		/// </summary>
		/// <param name="millimetres">The value to translate in millimetres.</param>
		/// <returns>A float value in points.</returns>
		public static float MillimetresToPoints(float millimetres)
		{
			// For example, 10 millimetres is about 28.35 points.
			return millimetres * PointsPerMillimetre;
		}

		#endregion
	}
}
