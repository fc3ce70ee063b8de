/*
 * Converts between an extended line-style enum and a GDI+ pen's dash settings. Static tables
 * indexed by the enum's integer value hold each style's DashStyle, its custom dash pattern, a
 * display name and the enum values. InitStatics builds the tables, and the public constructor and
 * each public static method build them first if they are missing. Apply sets a pen from a style
 * and Extract reads a style back from a pen. Only the instance's style is serialized.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;

namespace LorraTix
{
	/// <summary>
	/// COTILineStyle takes the standard Windows Forms DashStyles and
	/// converts them to extended line styles.
	/// </summary>
	[Serializable] public class COTILineStyle : ISerializable
	{
		#region Constructors
		public COTILineStyle()
		{
			if ( null == s_DashPatterns )
			{
				InitStatics();
			}
		}

		/// <summary>
		/// The deserialization path skips InitStatics, so the instance Apply builds the tables
		/// when they are missing.
		/// </summary>
		protected COTILineStyle(SerializationInfo si, StreamingContext context)
		{
			m_LineStyle = (LORDELINLineStyleEnum)si.GetValue( "m_LineStyle", typeof(LORDELINLineStyleEnum) );
		}
		#endregion
        /// <summary>
        /// The key must match the one the deserialization constructor reads.
        /// </summary>
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.Demand, 
            SerializationFormatter = true)]
		public void GetObjectData(SerializationInfo si, StreamingContext context)
		{
			si.AddValue( "m_LineStyle", m_LineStyle );
		}
		#region Methods
        /// <summary>
        /// Uses added patterns to allow Extended Line styles
        /// </summary>
        /// <param name="ThePen">Changes the Pen line style to the source line style.</param>
		public void Apply( Pen ThePen )
		{
			// The static Apply builds the tables itself when needed.
			Apply( m_LineStyle, ThePen );
		}

		/// <summary>
		/// Only Custom styles get a DashPattern; the built-in styles have empty patterns in the
		/// table. For WideDash the pen gets Custom and {3, 2}, which is a dash three pen widths
		/// long and a gap of two.
		/// </summary>
		public static void Apply( LORDELINLineStyleEnum LineStyle, Pen ThePen )
		{
			if ( null == s_DashStyles )
			{
				InitStatics();
			}
			ThePen.DashStyle = s_DashStyles[(int)LineStyle];
			if ( s_DashStyles[(int)LineStyle] == DashStyle.Custom )
			{
				ThePen.DashPattern = s_DashPatterns[(int)LineStyle];
			}
		}

		public static LORDELINLineStyleEnum Extract( Pen ThePen )
		{
			if ( null == s_DashStyles )
			{
				InitStatics();
			}
			LORDELINLineStyleEnum Result = LORDELINLineStyleEnum.Solid;
			// A custom pattern is matched against the table by length and then element by element.
			// The first full match wins, and a pattern with no match gives Solid; {3, 2, 2, 3}
			// gives WideDashDot.
			if ( ThePen.DashStyle == DashStyle.Custom )
			{
				float[] pattern = ThePen.DashPattern;
				for ( int i = 0; i < s_DashPatterns.Length; ++i )
				{
					if ( s_DashPatterns[i].Length == pattern.Length )
					{
						bool found = true;
						for ( int j = 0; j < pattern.Length; ++j )
						{
							if ( s_DashPatterns[i][j] != pattern[j] )
							{
								found = false;
								break;
							}
						}
						if ( found )
						{
							Result = (LORDELINLineStyleEnum)i;
							break;
						}
					}
				}
			}
			else
			{
				// A built-in DashStyle is cast straight to the enum, which relies on the first
				// five styles sharing DashStyle's numbers.
				Result = (LORDELINLineStyleEnum)ThePen.DashStyle;
			}
			return Result;
		}

		/// <summary>
		/// Callers get the shared cached array.
		/// </summary>
		public static string[] GetLineStyleNames()
		{
			if ( null == s_LineStyleNames )
			{
				InitStatics();
			}
			return s_LineStyleNames;
		}

		public static int[] GetLineStyleValues()
		{
			if ( null == s_LineStyleValues )
			{
				InitStatics();
			}
			return s_LineStyleValues;
		}
		#endregion
		#region Methods:Protected
		/// <summary>
		/// Every table is indexed by the int value of an enum member and sized by the enum's member
		/// count, so the enum values must run from zero without gaps. The names are listed in the
		/// same order as the values.
		/// </summary>
		protected static void InitStatics()
		{
			Array EnumValues = Enum.GetValues(typeof(LORDELINLineStyleEnum));
			int Range = EnumValues.Length; 

			s_DashPatterns = new float[Range][];
			s_DashPatterns[(int)LORDELINLineStyleEnum.Solid] = new float[] { };
			s_DashPatterns[(int)LORDELINLineStyleEnum.Dash] = new float[] { };
			s_DashPatterns[(int)LORDELINLineStyleEnum.Dot] = new float[] { };
			s_DashPatterns[(int)LORDELINLineStyleEnum.DashDot] = new float[] { };
			s_DashPatterns[(int)LORDELINLineStyleEnum.DashDotDot] = new float[] { };
			s_DashPatterns[(int)LORDELINLineStyleEnum.WideDot] = new float[] { 2f, 3f };
			s_DashPatterns[(int)LORDELINLineStyleEnum.WideDash] = new float[] { 3f, 2f };
			s_DashPatterns[(int)LORDELINLineStyleEnum.WideDashDot] = new float[] { 3f, 2f, 2f, 3f };
			s_DashPatterns[(int)LORDELINLineStyleEnum.WideDashDotDot] = new float[] { 3f, 2f, 2f, 2f, 2f, 2f };

			s_DashStyles = new DashStyle[Range];
			s_DashStyles[(int)LORDELINLineStyleEnum.Solid] = DashStyle.Solid;
			s_DashStyles[(int)LORDELINLineStyleEnum.Dash] = DashStyle.Dash;
			s_DashStyles[(int)LORDELINLineStyleEnum.Dot] = DashStyle.Dot;
			s_DashStyles[(int)LORDELINLineStyleEnum.DashDot] = DashStyle.DashDot;
			s_DashStyles[(int)LORDELINLineStyleEnum.DashDotDot] = DashStyle.DashDotDot;
			s_DashStyles[(int)LORDELINLineStyleEnum.WideDot] = DashStyle.Custom;
			s_DashStyles[(int)LORDELINLineStyleEnum.WideDash] = DashStyle.Custom;
			s_DashStyles[(int)LORDELINLineStyleEnum.WideDashDot] = DashStyle.Custom;
			s_DashStyles[(int)LORDELINLineStyleEnum.WideDashDotDot] = DashStyle.Custom;

			s_LineStyleNames = new string[] { "Solid", "Dash", "Dot", "Dash Dot", "Dash Dot Dot", 
				"Wide Dot", "Wide Dash", "Wide Dash Dot", "Wide Dash Dot Dot" };
			s_LineStyleValues = new int[EnumValues.Length];
			for ( int i = 0; i < EnumValues.Length; ++i )
			{
				s_LineStyleValues[i] = (int)EnumValues.GetValue( i );
			}
		}

		#endregion
		#region data members
		/// <summary>
		/// The only instance state and the only value serialized.
		/// </summary>
		private LORDELINLineStyleEnum m_LineStyle;
		private static float[][] s_DashPatterns;

		private static System.Drawing.Drawing2D.DashStyle[] s_DashStyles;
		private static string[] s_LineStyleNames;
		private static int[] s_LineStyleValues;
		#endregion

        #region Properties

        private LORDELINLineStyleEnum LineStyle
        {
            get
            {
                return m_LineStyle;
            }
            set
            {
                m_LineStyle = value;
            }
        }

        #endregion
    }
}
