/*
 * Translates between a PenStyles value and the dash settings of a GDI+ Pen. InitStatics builds
 * shared tables indexed by the enum's integer value, holding a DashStyle and a dash pattern for
 * each style. Apply copies these onto a pen, and Extract matches a pen's dash pattern against the
 * table to recover the style. The public entry points build the tables lazily the first time one
 * of them finds its table null. Each instance holds one PenStyles value, which it serializes under
 * the name "m_LineStyle".
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

using System.Drawing;

namespace QuadeVex
{
	[Serializable()] 
	public class NORRITIXLineStyle : ISerializable
	{	 
		// private variables
		private PenStyles m_LineStyle; 

		// static variables
		private static float[][] s_DashPatterns;
		/// <summary>
		/// Solid maps to DashStyle.Solid and every other style maps to Custom, which tells Apply
		/// whether a pattern must also be set.
		/// </summary>
		private static System.Drawing.Drawing2D.DashStyle[] s_DashStyles;
		private static string[] s_LineStyleNames;
		/// <summary>
		/// Holds each PenStyles member's integer value in the order Enum.GetValues returns them.
		/// </summary>
		private static int[] s_LineStyleValues;

		// public constructor
		public NORRITIXLineStyle()
		{
			if (s_DashPatterns == null)
				InitStatics();
		}

		// Deserialization constructor.
		protected NORRITIXLineStyle (SerializationInfo si, StreamingContext context)
		{
			// Reset the property value using the GetValue method.
			m_LineStyle = (PenStyles) si.GetValue("m_LineStyle", typeof(PenStyles) );
		}
	
		#region Serialization
	
		// Serialization function.
		[SecurityPermissionAttribute(SecurityAction.Demand,SerializationFormatter=true)]
		public void GetObjectData(SerializationInfo si, StreamingContext context)
		{
			// You can use any custom name for your name-value pair. 
			// But make sure you read the values with the same name. 
			// For ex:- si.AddValue("FNameValue",(object)fName); added the field 
			// with the name "FNameValue" and you read it with the same name
			si.AddValue("m_LineStyle",(object)m_LineStyle);
		}

		#endregion  // Serialization

		// public methods
		public void Apply(Pen ThePen)
		{
			if (s_DashStyles == null)
				InitStatics();

			// Casting to int only works as an index when the value is below the table length,
			// which equals the number of PenStyles members.
			ThePen.DashStyle = s_DashStyles[(int) m_LineStyle];
			// Only Custom styles get a pattern, so a Solid pen keeps whatever pattern it already
			// had.
			if (s_DashStyles[(int) m_LineStyle] == System.Drawing.Drawing2D.DashStyle.Custom)
				ThePen.DashPattern = s_DashPatterns[((int) m_LineStyle)];
		}

		public static void Apply(PenStyles LineStyle, Pen ThePen)
		{
			if (s_DashStyles == null)
				InitStatics();

			ThePen.DashStyle = s_DashStyles[(int) LineStyle];
			if (s_DashStyles[(int) LineStyle] == System.Drawing.Drawing2D.DashStyle.Custom)
				ThePen.DashPattern = s_DashPatterns[((int) LineStyle)];
		}

		public static PenStyles Extract(Pen ThePen)
		{
			if (s_DashStyles == null)
				InitStatics();

			PenStyles LineStyle = PenStyles.Solid;
			// For a Custom pen, the style is found by comparing patterns. For example, {3,3}
			// equals the Dot entry, so Extract returns Dot, and a pattern with no match leaves
			// Solid. Any other DashStyle is cast straight to PenStyles by its integer value.
			if (ThePen.DashStyle == System.Drawing.Drawing2D.DashStyle.Custom)
			{
				float[] pattern = ThePen.DashPattern;
				for (int i=0 ; i<s_DashPatterns.Length ; ++i)
				{
					// Checking the length first keeps the inner loop within both arrays.
					if (s_DashPatterns[i].Length == pattern.Length)
					{
						bool bMatch = true;
						for (int j=0 ; j<pattern.Length ; ++j)
							if (s_DashPatterns[i][j] != pattern[j])
							{
								bMatch = false; 
								break;
							}
						if (bMatch)
						{
							// The first matching table entry wins.
							LineStyle = (PenStyles) i;
							break;
						}
					}
				}
			}
			else
				LineStyle = (PenStyles) ThePen.DashStyle;

			return(LineStyle);
		}

		public static string[] GetLineStyleNames()
		{
			if (s_LineStyleNames == null)
				InitStatics();
			// Returns the shared array itself, so a caller that changes it changes it for
			// everyone.
			return(s_LineStyleNames);
		}

		public static int[] GetLineStyleValues()
		{
			if (s_LineStyleValues == null)
				InitStatics();
			return(s_LineStyleValues);
		}

		// methods
		protected static void InitStatics()
		{
			// The member count sizes every table built below.
			System.Array aStyles = System.Enum.GetValues(typeof(PenStyles));
			int iPatterns = aStyles.Length;
			s_DashPatterns = new float[iPatterns][];
			// Giving Solid an empty pattern rather than null lets Extract read its Length.
			s_DashPatterns[(int) PenStyles.Solid] = new float[] {};
			// The values alternate dash and gap lengths, so Dash draws 18 and then leaves 6 blank.
			s_DashPatterns[(int) PenStyles.Dash] = new float[] {18f,6f};
			s_DashPatterns[(int) PenStyles.Dot] = new float[] {3f,3f};
			s_DashPatterns[(int) PenStyles.DashDot] = new float[] {9f,6f,3f,6f};
			s_DashPatterns[(int) PenStyles.DashDotDot] = new float[] {9f,4f,3f,4f,3f,4f};
			s_DashPatterns[(int) PenStyles.DashDotDotDot] = new float[] {9f,3f,3f,3f,3f,3f,3f,3f};
			s_DashPatterns[(int) PenStyles.DashDashDot] = new float[] {9f,3f,9f,3f,3f,3f};
			s_DashPatterns[(int) PenStyles.DashDashDotDot] = new float[] {9f,3f,9f,3f,3f,3f,3f,3f};
			s_DashPatterns[(int) PenStyles.DashDashDotDotDot] = new float[] {9f,3f,9f,3f,3f,3f,3f,3f,3f,3f};

			s_DashStyles = new System.Drawing.Drawing2D.DashStyle[iPatterns];
			s_DashStyles[(int) PenStyles.Solid] = System.Drawing.Drawing2D.DashStyle.Solid;
			s_DashStyles[(int) PenStyles.Dash] = System.Drawing.Drawing2D.DashStyle.Custom;
			s_DashStyles[(int) PenStyles.Dot] = System.Drawing.Drawing2D.DashStyle.Custom;
			s_DashStyles[(int) PenStyles.DashDot] = System.Drawing.Drawing2D.DashStyle.Custom;
			s_DashStyles[(int) PenStyles.DashDotDot] = System.Drawing.Drawing2D.DashStyle.Custom;
			s_DashStyles[(int) PenStyles.DashDotDotDot] = System.Drawing.Drawing2D.DashStyle.Custom;
			s_DashStyles[(int) PenStyles.DashDashDot] = System.Drawing.Drawing2D.DashStyle.Custom;
			s_DashStyles[(int) PenStyles.DashDashDotDot] = System.Drawing.Drawing2D.DashStyle.Custom;
			s_DashStyles[(int) PenStyles.DashDashDotDotDot] = System.Drawing.Drawing2D.DashStyle.Custom;

			// The names are listed by position and line up with the enum's values only if the
			// members are declared in this order.
			s_LineStyleNames = new string[] {"Solid", "Dash", "Dot", "Dash Dot", "Dash Dot Dot", "Dash Dot Dot Dot", "Dash Dash Dot", "Dash Dash Dot Dot", "Dash Dash Dot Dot Dot"};
			s_LineStyleValues = new int[aStyles.Length];
			for(int i=0 ; i<aStyles.Length ; ++i)
				s_LineStyleValues[i] = (int) aStyles.GetValue(i);
		}

		// accessors
		// specific instance accessors
		private PenStyles LineStyle
		{ 
			get {return(m_LineStyle);} 
			set { m_LineStyle = value;} 
		} 
	} 
}
