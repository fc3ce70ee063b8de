using RenvaRex;
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Reflection;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;

namespace LorraTix
{
	public abstract partial class CGraphElement : FenbeRex.IGraphElement, IComparable, FenbeRex.IProjectNode
	{
		protected static readonly string[] s_FaultPrefixes = new string[] { "Ph", "Grd" };
		protected static TraceSwitch generalSwitch = new TraceSwitch("General", "Entire Application");

		#region IComparable interface

		static internal CGraphElement.ElementComparer s_Comparer = new CGraphElement.ElementComparer();
		internal class ElementComparer : IComparer
		{
			public int Compare(object x, object y)
			{
				// Only a BisectionHelper is accepted as the first argument, and the comparison is
				// delegated to it. Any other first argument throws ArgumentException.
				if (x is FenbeRex.BisectionHelper)
				{
					return ((FenbeRex.BisectionHelper)x).CompareTo(y);
				}
				else
				{
					throw new ArgumentException("object is not a BisectionHelper");
				}
			}
		}

		#endregion
		
		#region statics

        static protected Pen s_WidenPen = new Pen(Color.Black, 8.0F);
        internal static readonly int nEndpointRoundingDigits = 3;
        internal static readonly int nEndpointGraphicsRoundingDigits = 2;
        internal static readonly int nEndpointRoundingDigits4 = 4;
        internal static readonly string s_Dash = " - ";
		/// <summary>
		/// The value -1 marks a float value as unknown.
		/// </summary>
		internal static readonly float UnknownValue = -1f;
		internal static readonly uint DefaultIID = 0x20;
		internal static readonly uint LocalGID = 0x850001C1;
        internal static readonly uint WildCardGID = 0x80000000;
        private static DBID s_DefaultDBID = new DBID(LocalGID, DefaultIID);
		/// <summary>
		/// Smallest Y value used; it stays above zero.
		/// </summary>
		internal static readonly float s_MinimumYValue = 1e-5f;

		protected static Brush m_EditFillBrush = new SolidBrush(Color.FromArgb(32, Color.LightGray));
        internal static readonly Brush s_RedBrush = new SolidBrush(Color.Red);
		protected static Pen m_EditLinePen = new Pen(Color.FromArgb(64, Color.Black), 2.0F);
		private static Matrix s_Unity = new Matrix();
		/// <summary>
		/// Flatten tolerance of 0.05.
		/// </summary>
		private static float s_MinFlattenError = (float)(1.0 / 20);
        internal static readonly string s_XmlFormatEditTab = "<Lordelin:Edit Tab=\"{0}\" />";
        internal static readonly string s_XmlFormatEditTabOC = "<Lordelin:Edit Tab=\"{0}\" OCLevel=\"{1}\" />";
        internal static readonly string s_XmlFormatEditTabPath = "<Lordelin:Edit Tab=\"{0}\" Path=\"{1}\"/>";
        internal static readonly string s_XmlFormatEditTabSubFunc = "<Lordelin:Edit Tab=\"{0}\" SubFunction=\"{1}\" />";
        internal static readonly string s_XmlFormatEditTabSubFuncOC = "<Lordelin:Edit Tab=\"{0}\" SubFunction=\"{1}\" OCLevel=\"{2}\" />";
        internal static readonly string s_XmlFormatEditTabSubFuncTCC = "<Lordelin:Edit Tab=\"{0}\" SubFunction=\"{1}\" TCCLevel=\"{2}\" />";
        internal static readonly string s_XmlFormatEditTabSubTab = "<Lordelin:Edit Tab=\"{0}\" SubTab=\"{1}\" />";
        internal static readonly string s_XmlFormatEditTabAccelPreloadingRange = "<Lordelin:Edit Tab=\"{0}\" AccelPreloadingRange=\"{1}\" />";
        internal static readonly string s_XmlFormatEditTabSubAccelPreloadingRange = "<Lordelin:Edit Tab=\"{0}\" SubFunction=\"{1}\" AccelPreloadingRange=\"{2}\" />";
		
		/// <summary>
		/// Multiplier of 3 for I0.
		/// </summary>
		protected static readonly float s_I0Multiple = 3.0f;
		/// <summary>
		/// Multiplier of 1 for I2.
		/// </summary>
		protected static readonly float s_I2Multiple = 1.0f;
        protected static readonly int SizeOfCommonContextMenu = 14;

	    public static FenbeRex.PointSweepComparer s_PointFComparer = new FenbeRex.PointSweepComparer();
		internal static readonly string s_LessModifier = "< ";
		internal static readonly string s_GreaterModifier = "> ";

		#endregion

		#region helpers

		public bool UpdateProjectValue(string TagName)
		{
			if (Owner == null || Owner.Project == null)
			{
				return false;
			}

			// Start by trying to get the Property from the SDevice (this) with a name that matches the TagName
			PropertyInfo PropertyToUpdate = GetType().GetProperty(TagName);
			if (null != PropertyToUpdate)
			{
				if (Owner == null)
				{
					return false;
				}
				try
				{
					// Get the value of the property from the data
					if (PropertyToUpdate.CanWrite)
					{
						// Read or conversion failures are swallowed here so the label below is
						// still refreshed with the property's current value.
						try
						{
							string stringFromProject = GetProjectValue(TagName);
							TypeConverter converter = TypeDescriptor.GetConverter(PropertyToUpdate.PropertyType);
							// Boolean properties treat any project string other than "0" as true,
							// so an empty string or a missing value sets them to true.
							if (PropertyToUpdate.PropertyType == typeof(Boolean))
							{
								PropertyToUpdate.SetValue(this, stringFromProject != "0", null);
							}
							else if (PropertyToUpdate.PropertyType == typeof(string))
							{
								PropertyToUpdate.SetValue(this, stringFromProject, null);
							}
							else if (null != converter && converter.CanConvertFrom(typeof(string)) && 0 < stringFromProject.Length && stringFromProject != TagName)
							{
								PropertyToUpdate.SetValue(this, converter.ConvertFromString(stringFromProject), null);
							}
						}
						catch
						{
						}
					}

					// Some Labels don't update with the data if the values are invalid, but we still want to know
					// that the value is unknown, so only get the property value to display when we show a value
					if (this.AllowLabelUpdate() && PropertyToUpdate.CanRead)
					{
						m_Label.UpdateDisplayStrings(TagName, PropertyToUpdate.GetValue(this, null));
					}
				}
				catch
				{
				}
			}
			else
			{
				// A tag with no matching property still reaches the label, with a null value, so
				// it can show that the value is unknown.
				if (this.AllowLabelUpdate())
				{
					m_Label.UpdateDisplayStrings(TagName, null);
				}
			}
			// Runs on every path once Owner and Project exist, including when the tag matches no
			// property.
			this.OnDataChanged();

			// Always returns false, whether or not a value was applied.
			return false;
		}

		public bool Equals(FenbeRex.IProjectNode Other)
		{
			// Reference equality: two nodes are equal only when they are the same instance.
			return this == Other;
		}

		public bool IsRelatedTo(FenbeRex.IProjectNode Other)
		{
			if (Other is FenbeRex.ValueFormatter)
			{
				// A formatter is related only when it is this element's own Graph.
				return Graph == (FenbeRex.ValueFormatter)Other;
			}
			else if (Other is CGraphElement)
			{
				// Compare the Highest level Graph's, non-Graphs can't be VeryTop
				return VeryTop == ((CGraphElement)Other).VeryTop;
			}
			else
			{
				// Any other node type is related only when it is this same instance.
				return this == Other;
			}
		}

		#region helper statics

		internal static ArrayList opaquePatternBackgrounds = null;
		internal static System.Collections.ArrayList GetOpaquePatternBackgrounds()
		{
			// Built on first use and kept for the life of the process. The list has no lock, so
			// concurrent first calls may each build one.
			if (opaquePatternBackgrounds == null)
			{
				opaquePatternBackgrounds = new ArrayList();
				// Styles are stored as boxed ints, and Contains compares boxed ints by value.
				// Lookups must therefore cast the HatchStyle to int, as IsTransparent does.
				opaquePatternBackgrounds.Add(Convert.ToInt32(HatchStyle.SmallGrid));
				opaquePatternBackgrounds.Add(Convert.ToInt32(HatchStyle.Percent50));
				opaquePatternBackgrounds.Add(Convert.ToInt32(HatchStyle.Percent60));
				opaquePatternBackgrounds.Add(Convert.ToInt32(HatchStyle.Percent70));
				opaquePatternBackgrounds.Add(Convert.ToInt32(HatchStyle.Percent75));
				opaquePatternBackgrounds.Add(Convert.ToInt32(HatchStyle.Percent80));
				opaquePatternBackgrounds.Add(Convert.ToInt32(HatchStyle.Percent90));
				opaquePatternBackgrounds.Add(Convert.ToInt32(HatchStyle.DarkHorizontal));
				opaquePatternBackgrounds.Add(Convert.ToInt32(HatchStyle.DarkVertical));
				opaquePatternBackgrounds.Add(Convert.ToInt32(HatchStyle.Plaid));
				opaquePatternBackgrounds.Add(Convert.ToInt32(HatchStyle.Trellis));
				opaquePatternBackgrounds.Add(Convert.ToInt32(HatchStyle.Sphere));
				opaquePatternBackgrounds.Add(Convert.ToInt32(HatchStyle.SmallCheckerBoard));
				opaquePatternBackgrounds.Add(Convert.ToInt32(HatchStyle.LargeCheckerBoard));
				opaquePatternBackgrounds.Add(Convert.ToInt32(HatchStyle.SolidDiamond));
			}
			return opaquePatternBackgrounds;
		}

		internal static ArrayList opaquePatternForegrounds = null;
		internal static System.Collections.ArrayList GetOpaquePatternForegrounds()
		{
			if (opaquePatternForegrounds == null)
			{
				opaquePatternForegrounds = new ArrayList();
				opaquePatternForegrounds.Add (Convert.ToInt32 (HatchStyle.ForwardDiagonal));
				opaquePatternForegrounds.Add (Convert.ToInt32 (HatchStyle.Horizontal));
				opaquePatternForegrounds.Add (Convert.ToInt32 (HatchStyle.Vertical));
				opaquePatternForegrounds.Add (Convert.ToInt32 (HatchStyle.ForwardDiagonal));
				opaquePatternForegrounds.Add (Convert.ToInt32 (HatchStyle.BackwardDiagonal));
				opaquePatternForegrounds.Add (Convert.ToInt32 (HatchStyle.Cross));
				opaquePatternForegrounds.Add (Convert.ToInt32 (HatchStyle.SmallGrid));
				opaquePatternForegrounds.Add (Convert.ToInt32 (HatchStyle.DiagonalCross));
				opaquePatternForegrounds.Add (Convert.ToInt32 (HatchStyle.Percent05));
				opaquePatternForegrounds.Add (Convert.ToInt32 (HatchStyle.Percent20));
				opaquePatternForegrounds.Add (Convert.ToInt32 (HatchStyle.Percent25));
				opaquePatternForegrounds.Add (Convert.ToInt32 (HatchStyle.Percent30));
				opaquePatternForegrounds.Add (Convert.ToInt32 (HatchStyle.Percent40));
				opaquePatternForegrounds.Add (Convert.ToInt32 (HatchStyle.Percent50));
				opaquePatternForegrounds.Add (Convert.ToInt32 (HatchStyle.Percent60));
				opaquePatternForegrounds.Add (Convert.ToInt32 (HatchStyle.Percent70));
				opaquePatternForegrounds.Add (Convert.ToInt32 (HatchStyle.LightDownwardDiagonal));
				opaquePatternForegrounds.Add (Convert.ToInt32 (HatchStyle.LightUpwardDiagonal));
				opaquePatternForegrounds.Add (Convert.ToInt32 (HatchStyle.DarkDownwardDiagonal));
				opaquePatternForegrounds.Add (Convert.ToInt32 (HatchStyle.DarkUpwardDiagonal));
				opaquePatternForegrounds.Add (Convert.ToInt32 (HatchStyle.WideDownwardDiagonal));
				opaquePatternForegrounds.Add (Convert.ToInt32 (HatchStyle.WideUpwardDiagonal));
				opaquePatternForegrounds.Add (Convert.ToInt32 (HatchStyle.LightHorizontal));
				opaquePatternForegrounds.Add (Convert.ToInt32 (HatchStyle.LightVertical));
				opaquePatternForegrounds.Add (Convert.ToInt32 (HatchStyle.NarrowHorizontal));
				opaquePatternForegrounds.Add (Convert.ToInt32 (HatchStyle.NarrowVertical));
				opaquePatternForegrounds.Add (Convert.ToInt32 (HatchStyle.DarkHorizontal));
				opaquePatternForegrounds.Add (Convert.ToInt32 (HatchStyle.DarkVertical));
				opaquePatternForegrounds.Add (Convert.ToInt32 (HatchStyle.DashedDownwardDiagonal));
				opaquePatternForegrounds.Add (Convert.ToInt32 (HatchStyle.DashedUpwardDiagonal));
				opaquePatternForegrounds.Add (Convert.ToInt32 (HatchStyle.DashedHorizontal));
				opaquePatternForegrounds.Add (Convert.ToInt32 (HatchStyle.DashedVertical));
				opaquePatternForegrounds.Add (Convert.ToInt32 (HatchStyle.SmallConfetti));
				opaquePatternForegrounds.Add (Convert.ToInt32 (HatchStyle.LargeConfetti));
				opaquePatternForegrounds.Add (Convert.ToInt32 (HatchStyle.ZigZag));
				opaquePatternForegrounds.Add (Convert.ToInt32 (HatchStyle.Wave));
				opaquePatternForegrounds.Add (Convert.ToInt32 (HatchStyle.DiagonalBrick));
				opaquePatternForegrounds.Add (Convert.ToInt32 (HatchStyle.HorizontalBrick));
				opaquePatternForegrounds.Add (Convert.ToInt32 (HatchStyle.Weave));
				opaquePatternForegrounds.Add (Convert.ToInt32 (HatchStyle.Plaid));
				opaquePatternForegrounds.Add (Convert.ToInt32 (HatchStyle.Divot));
				opaquePatternForegrounds.Add (Convert.ToInt32 (HatchStyle.DottedGrid));
				opaquePatternForegrounds.Add (Convert.ToInt32 (HatchStyle.DottedDiamond));
				opaquePatternForegrounds.Add (Convert.ToInt32 (HatchStyle.Shingle));
				opaquePatternForegrounds.Add (Convert.ToInt32 (HatchStyle.Trellis));
				opaquePatternForegrounds.Add (Convert.ToInt32 (HatchStyle.Sphere));
				opaquePatternForegrounds.Add (Convert.ToInt32 (HatchStyle.SmallCheckerBoard));
				opaquePatternForegrounds.Add (Convert.ToInt32 (HatchStyle.LargeCheckerBoard));
				opaquePatternForegrounds.Add (Convert.ToInt32 (HatchStyle.OutlinedDiamond));
				opaquePatternForegrounds.Add (Convert.ToInt32 (HatchStyle.SolidDiamond));
			}
			return opaquePatternForegrounds;
		}

		public bool IsTransparent()
		{
			// For a hatch fill, partial transparency in one colour can be covered by a dense
			// pattern. If the back colour alpha is below 192 the fill is transparent unless the
			// style is in the background list. Otherwise, if the fore colour alpha is below 192,
			// the same test uses the foreground list. For example, a back alpha of 128 with
			// Percent50 counts as opaque.
			if (Properties.FillBrush is HatchBrush)
			{
				// Unique Case - HatchBrushes render into the same background texture if they have different types and the same colors, so we
				//				need to determine whether we'll get transparency or not...
				if (192 > Properties.BackColor.A)
				{
					// Check for opaque patterns which will recover the transparency
					return !GetOpaquePatternBackgrounds().Contains((int)Properties.FillHatchStyle);
				}
				else if (192 > Properties.ForeColor.A)
				{
					// Check for opaque patterns which will recover the transparency
					return !GetOpaquePatternForegrounds().Contains((int)Properties.FillHatchStyle);
				}
			}
			// The threshold is 192 on a 0 to 255 scale: an alpha of 191 is transparent and 192 is
			// opaque. A hatch fill whose back and fore alphas are both 192 or more also ends here
			// and counts as opaque.
			return 192 > Properties.BackColor.A;
			// default is to be transparent, so if it defines an opaque color...
		}
		
		public bool IsDisabled(string Tag)
		{
			// With no label, no tag counts as disabled.
			return (m_Label != null && m_Label.ContainsSettingTag(Tag));
		}

        /// <summary>
        /// Used by the Zones to determine the current fixed objects
        /// in the view, allowing them to each determine free-areas
        /// unconstrained by the objects.
        /// </summary>
		internal virtual void OnPaintFill(Size ptGridOffset, Graphics fillG)
		{
		}
		
        /// <summary>
        /// For the Report this method does NOTHING because graphs 
        /// just cannot sanely hide the unused elements and 
		/// be aesthetically pleasing because of the base curve.
        /// </summary>
		internal virtual void HideNonEvaluationElements(AutoStarReportTableNames tabName)
		{
		}
		
		public virtual void SetPhaseGroup(FenbeRex.IOneLineHost StarOwner)
		{
			if (StarOwner != null)
			{
				// The phase type is looked up by this element's DBID. With a null owner the
				// current phase type is kept.
				this.m_PhaseType = (FenbeRex.PhaseKind)StarOwner.GetPhaseType(this.DBID);
			}
		}

		internal virtual void ClearGraphicsCurve()
		{
			// Clearing the cached curve leaves it null until it is rebuilt elsewhere.
			m_GraphicsCurve = null;
		}
		
		/// <summary>
        /// Get all rectangles encompassing the labels and the main path.
        /// Note that this is a virtual function, and that every new type of graph
		/// element had better have it's own copy!!!!!!
		///
		/// Also, it is very important to call this each time the graph is being
		/// displayed, so that the bounds for the labels are recalculated to handle
		/// changes in the number of labels, with different values.
        /// </summary>
		internal virtual void GatherLabels(List<FenbeRex.LabelZone>[] Zones, System.Drawing.Region[] ImmovableObjects, Graphics graphics, bool ResetLabels)
		{
			// With no label the path is tracked in zone 1. With a label, the path goes into the
			// label's zone.
			int nZoneIndex = 1; // Include the zone for the path as well as the zone for the label
			if (null != m_Label)
			{
				nZoneIndex = m_Label.ZoneIndex; // Get the Zone number it should be tracked in
				// AutoLocation is set before the offsets are reset so the layout may realign the
				// label. The logical location is then rebuilt from the default offsets.
				if (ResetLabels)
				{
					m_Label.AutoLocation = true; // Allow the Layout to modify the alignment of the label, because they can be set in the LayoutManager.xml
					m_Label.Properties.ResetOffsets();
					// Return it to the original, default offsets...
					m_Label.InitializeLogicalLocation(); // Make sure it has the original offset, but recalculate after calculating the graphic points...
				}
			}

            // A path off the current axis (NaN points, as for a device with a kV on a plot without
            // a plot kV) is no obstacle; libgdiplus refuses it in a region union.
            if (m_Path != null && 0 < m_Path.PointCount && !float.IsNaN(m_Path.PathPoints[0].X))
			{
				// A two-point path also gets a rectangle one unit wide spanning the Y difference,
				// as well as the path union below. For example, points (10,20) and (10,50) add the
				// rectangle at (10,20) with size 1 x 30.
				if (2 == m_Path.PointCount)
				{
					// have to handle the case of lines as separately
					SizeF size = (new SizeF(1, m_Path.PathPoints[1].Y - m_Path.PathPoints[0].Y));
					RectangleF rect = new RectangleF(m_Path.PathPoints[0], size);
					ImmovableObjects[nZoneIndex].Union(rect);
				}
				// The path is added as a region whenever it has any points, so the layout treats
				// every curve area as occupied.
				ImmovableObjects[nZoneIndex].Union(m_Path);
			}
			if (m_Label != null)
			{
				if (m_Label.Enabled)
				{
					// Bounds are measured with the current graphics before the zone entry is made,
					// so the LabelZone reflects the present text and label count.
					m_Label.UpdateLabelBounds(graphics);
					FenbeRex.LabelZone gKnowledge = new FenbeRex.LabelZone(m_Label);
					Zones[nZoneIndex].Add(gKnowledge);
                        // A label placed by hand becomes an obstacle for movable labels. It always
                        // goes into region 3, whatever its own zone index, so ImmovableObjects
                        // needs at least four entries.
                        if (!m_Label.AutoLocation)
                        {
                            Point ptLabel = m_Label.LabelLocation;
                            RectangleF labelPath = new RectangleF(ptLabel.X, m_Label.LabelLocation.Y, m_Label.LabelWidth, m_Label.LabelHeight);
                            {
                                Size StdOffset = this.StdOffset;
                                // The stored location excludes StdOffset, so the offset is added
                                // here to match where the label is drawn.
                                labelPath.Offset(StdOffset.Width, StdOffset.Height);
                                ImmovableObjects[3].Union(labelPath);
                            }
                        }
				}
			}
		} // CGraphElement::GatherLabels()
		#endregion

		#endregion
	}
}
