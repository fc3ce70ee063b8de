using System;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;

using LORDELIN.Instrumentation.AdvancedDisplay;
using PelleDexInterface;

////////////////////////////////////////////////////////////////
//////// Support for tags in DAD XML files using .NET serialization
////////////////////////////////////////////////////////////////

namespace PelleDex
{
	/// <summary>
	/// Description of a single tag element within a DAD file.
	/// </summary>
	[Serializable]
	[XmlRoot( ElementName="TagTemplate" )]
	public class TagTemplate
	{
		[XmlAttribute( AttributeName="varName" )]
		public String varName = String.Empty;
		[XmlAttribute( AttributeName="isMapped" )]
		public bool isMapped = true;
		[XmlAttribute( AttributeName="isSle" )]
		public bool isSle = false;
		[XmlElement( ElementName="description" )]
		public String description = String.Empty;
		[XmlAttribute( AttributeName="deviceUnits" )]
		public String deviceUnits = String.Empty;
		/// <summary>
		/// This property is written to XML only when _ioType is empty. The stored value matters
		/// only when _ioType is empty.
		/// </summary>
		[XmlAttribute( AttributeName="isInputOrMonitor" )]
		public bool isInputOrMonitor
		{
			get { return _isInputOrMonitor; }
			set { _isInputOrMonitor = value; }
		}

		/// <summary>
		/// This method supports conditional serialization of isInputOrMonitor.
		/// </summary>
		/// <returns>true if isInputOrMonitor should be saved/serialized</returns>
		public bool ShouldSerializeisInputOrMonitor()
		{
			return( String.IsNullOrEmpty( _ioType ) );	// must be TRUE only if _ioType is empty
		}

		private bool   _isInputOrMonitor = false;
		private String _ioType   = null;

		/// <summary>
		/// Get or set the tag iotype as an enum-like string (individual letter or word).
		/// </summary>
		/// <returns>single-letter or enum-like string for iotype.</returns>
		[XmlAttribute( AttributeName="ioType" )]
		public String ioType
		{
			get { return ValidateIOType( _ioType ); }
			set
			{
				if (value.Length > 1) _ioType = value;		// save the real string
				else if (value == "I") _ioType = "In";
				else if (value == "O") _ioType = "Out";
				else if (value == "C") _ioType = "Con";
				else if (value == "M") _ioType = "Mon";
				else if (value == "R") _ioType = "Rep";
				else if (value == "F") _ioType = "M+F";
			}
		}

		/// <summary>
		/// SLE tags resolve to In, Con or Out; other tags resolve to Mon, Rep, M+F or For. Unknown
		/// text falls back to In or Mon. An empty value falls back using _isInputOrMonitor.
		/// </summary>
		private String ValidateIOType( String t )
		{
			if (isSle)
			{
				if (String.IsNullOrEmpty( t ))
					t = (_isInputOrMonitor) ? "In" : "Con";
				else if (t != "Con" && t != "Out") t = "In";
			}
			else
			{
				if (String.IsNullOrEmpty( t ))
					t = (_isInputOrMonitor) ? "Mon" : "Rep";
				else if (t != "Rep" && t != "M+F" && t != "For")
					t = "Mon";
			}
			return t;
		}

		/// <summary>
		/// Has tag containing a forward (SCADA) tag.
		/// </summary>
		public bool HasForwardTag()
		{
			return( !isSle && _ioType == "M+F" ? true : false );
		}

		/// <summary>
		/// Get the first letter of the validated iotype.
		/// </summary>
		public String IoTypeStr()
		{
			return( ValidateIOType( _ioType ).Substring( 0, 1 ) );
		}

		/// <summary>
		/// Get the first letter of the validated iotype as a character.
		/// </summary>
		public char IoTypeChar()
		{
			return( IoTypeStr()[0] );
		}

		public static bool CanBeComposite( String t )
		{
			return( t == "In" || t == "Mon" || t == "M+F" );
		}

		public bool CanBeComposite()
		{
			return( CanBeComposite( ValidateIOType( _ioType ) ) );
		}

		private String ValidateTagType( String t )
		{
			if (String.IsNullOrEmpty( t )
				|| (t != "D" && t != "I" && t != "F")
				)
			{
				t = defaultTagType;
			}
			return( t );
		}

		/// <summary>
		/// Tag type (D, I or F).
		/// </summary>
		[XmlAttribute( AttributeName="tagType" )]
		public String tagType
		{
			set { _tagType = value; }
			get { return( _tagType ); }
		}
		private String _tagType = defaultTagType;
		public static String defaultTagType = "F";

		[XmlAttribute( AttributeName="fMultiplier" )]
		public String fMultiplier = "1.0";
		[XmlAttribute( AttributeName="testValue" )]
		public String testValue = String.Empty;
		[XmlAttribute( AttributeName="securityCat" )]
		public String securityCat = String.Empty;
		[XmlAttribute( AttributeName="openValue" )] // a states thing
		public String openValue = "0";
		[XmlAttribute( AttributeName="closeValue" )] // a states thing
		public String closeValue = "1";
		[XmlAttribute( AttributeName="rangeMin" )]
		public String rangeMin = "0.0";
		[XmlAttribute( AttributeName="rangeAlarmLow" )]
		public String rangeAlarmLow = "0.0";
		[XmlAttribute( AttributeName="rangeWarnLow" )]
		public String rangeWarnLow = "0.0";
		[XmlAttribute( AttributeName="rangeSetpoint" )]
		public String rangeSetpoint = "0.0";
		[XmlAttribute( AttributeName="rangeWarnHigh" )]
		public String rangeWarnHigh = "0.0";
		[XmlAttribute( AttributeName="rangeAlarmHigh" )]
		public String rangeAlarmHigh = "0.0";
		[XmlAttribute( AttributeName="rangeMax" )]
		public String rangeMax = "0.0";
		private   bool _tagIsComposite = false; // default
		/// <summary>
		/// Tag is composite if the value is true AND the ioType is Mon/M+F/In
		/// </summary>
		[XmlAttribute( AttributeName="tagIsComposite" )]
		public bool   tagIsComposite
		{
			get { return( _tagIsComposite && CanBeComposite( ValidateIOType( _ioType ) ) ); }
			set { _tagIsComposite = value; }
		}

		/// <summary>
		/// A composite text element makes this an expressive display tag.
		/// Do not use this if the tag IOType == Rep, Con, or Out
		/// </summary>
		[XmlElement("tagCompositeText")]
		public String tagCompositeText = String.Empty;
		/// <summary>
		/// Get expression where all occurances of the place holder are replaced.
		/// </summary>
		/// <param name="elementName">name to substitute into the expression</param>
		/// <returns>entire text string or an empty string if disabled</returns>
		public String CompositeTextForElement( String elementName )
		{
			var expr = tagCompositeText;
			if (String.IsNullOrEmpty( expr )) expr = String.Empty;
			else
			{
				var rep = String.Format( "[[$1:{0}|", elementName );
				expr = expr.Replace( ElementTemplate.templateComponentName, elementName );
				expr = System.Text.RegularExpressions.Regex.Replace( expr, @"\[\[(\w+):\|", rep );
			}
			return( expr );
		}

		/// <summary>
		/// Copy constructor
		/// </summary>
		/// <param name="source">tag template to copy</param>
		public TagTemplate( TagTemplate source )
		{
			// Fields start at their declared initialisers; a null source applies SetDefaultValues.
			CopyValuesFrom( source );
		}

		/// <summary>
		/// Default (empty) constructor
		/// </summary>
		public TagTemplate()
		{
			SetDefaultValues();
		}

		/// <summary>
		/// Copy all unmasked values from one tag template to another.
		/// All set to defaults if source is null.
		/// </summary>
		/// <param name="source">tag template to come from</param>
		public void CopyValuesFrom( TagTemplate source )
		{
			if (source != null) // Copy attributes that are not defaults
			{
				varName        = source.varName;
				isMapped       = source.isMapped;
				isSle          = source.isSle;
				description    = source.description;
				deviceUnits    = source.deviceUnits;
				// Raw fields are copied so that ioType's letter mapping and validation do not
				// change the value.
				_isInputOrMonitor = source._isInputOrMonitor;
				_ioType        = source._ioType;	//-- bypass ioType
				_tagType       = source._tagType;
				fMultiplier    = source.fMultiplier;
				testValue      = source.testValue;
				securityCat    = source.securityCat;
				openValue      = source.openValue;
				closeValue     = source.closeValue;
				rangeMin       = source.rangeMin;
				rangeAlarmLow  = source.rangeAlarmLow;
				rangeWarnLow   = source.rangeWarnLow;
				rangeSetpoint  = source.rangeSetpoint;
				rangeWarnHigh  = source.rangeWarnHigh;
				rangeAlarmHigh = source.rangeAlarmHigh;
				rangeMax       = source.rangeMax;
				// The validated getter is used, so a composite flag whose ioType cannot be
				// composite arrives as false.
				_tagIsComposite = source.tagIsComposite;
				tagCompositeText = source.tagCompositeText;
			}
			else SetDefaultValues();
		}

		#region Defaults

		/// <summary>
		/// Set default values.
		/// </summary>
		public void SetDefaultValues()
		{
			varName        = String.Empty;
			isMapped       = true;
			isSle          = false;
			description    = String.Empty;
			deviceUnits    = String.Empty;
			_isInputOrMonitor = true;
			// Bypasses the ioType setter.
			_ioType        = null;	//-- reset ioType
			_tagType       = defaultTagType;	// bypass tagType
			fMultiplier    = "1.0";
			testValue      = String.Empty;
			securityCat    = String.Empty;
			openValue      = "0";
			closeValue     = "1";
			rangeMin       = "0.0";
			rangeAlarmLow  = "0.0";
			rangeWarnLow   = "0.0";
			rangeSetpoint  = "0.0";
			rangeWarnHigh  = "0.0";
			rangeAlarmHigh = "0.0";
			rangeMax       = "0.0";
			_tagIsComposite = false;
			tagCompositeText = String.Empty;
		}

		#endregion Defaults
	}
}
