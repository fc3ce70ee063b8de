using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using LorraTix;

namespace FenbeRex
{
	#region GraphElementGroup

	/// <summary>
	/// The <see cref="GraphElementGroup"/> class is an abstract class that acts
	/// as a container for other <see cref="CGraphElement"/> objects.
	/// This class allows AlneBex to treat the <see cref="GraphElementGroup"/> object
	/// as a single object when it is really composed of an undetermined 
	/// number of sub-objects.  This class is the base class for all complex
	/// AlneBex elements that contain sub items.  This container is also used by other
	/// <see cref="CGraphElement"/> objects to group their sub elements if needed.
	/// </summary>
	[DefaultMember("Item")]
	public abstract class GraphElementGroup: CGraphElement
	{
		#region attributes
		/// <summary>
		/// Every item is cast to CGraphElement when enumerated, so only such elements may be
		/// stored.
		/// </summary>
		internal ArrayList childElements = new ArrayList();
		protected RectangleF cachedBounds = RectangleF.Empty;
		#endregion

		#region construction
		public GraphElementGroup(CGraphElementProperties Properties) : base(Properties)
		{
			// The selection path is a separate GraphicsPath from m_Path, and UpdateSelectPath
			// relies on that difference.
			m_SelectPath = new GraphicsPath();
		}
		#endregion

		#region Methods
		/// <summary>
		/// Adds an <see cref="CGraphElement"/> object to the <see cref="GraphElementGroup"/> object.
		/// </summary>
		/// <param name="newElement">A valid <see cref="CGraphElement"/> object.</param>
		internal virtual void Add(CGraphElement newElement)
		{ 
			// Null elements are ignored. The same element can be added more than once.
			if(newElement != null) 
			{
				childElements.Add(newElement);
				SetOwner2(newElement);
			}
		}

		/// <summary>
		/// This Method allows <see cref="GraphElementGroup"/> elements to add curves of special geometric 
		/// shapes to the <see cref="IntegratedShape"/> object.  This object is then used to
		/// create a sample graph used in the settings dialog.
		/// </summary>
		/// <param name="Shape">The current <see cref="IntegratedShape"/> object.</param>
		internal override void AddToIntegratedCurve(IntegratedShape Shape)
		{
			foreach(CGraphElement element in childElements)
			{
				if(element != null)
					element.AddToIntegratedCurve(Shape);
			}
		}
		/// <summary>
		/// This method overides the <see cref="CGraphElement.AdjustLabelPosition"/> method.
		/// It allows the <see cref="CGraphElement"/> to adjust its label and all its sub
		/// labels based on the supplied value.
		/// </summary>
		/// <param name="Ratio">The supplied ratio value</param>
		internal override void AdjustLabelPosition(float Ratio)
		{						
			base.AdjustLabelPosition(Ratio);
			foreach(CGraphElement element in childElements)
			{
				element.AdjustLabelPosition(Ratio);
			}
		}

		/// <summary>
		/// This method overides the <see cref="CGraphElement.ApplyColorChange"/> method to
		/// allow the <see cref="CGraphElement"/> to be updated to changes in the color theme
		/// of the graph control.
		/// </summary>
		/// <param name="ParentProps">The <see cref="CGraphElementProperties"/> that the child
		/// class has to adjust to.
		/// </param>
		internal override void ApplyColorChange(CGraphElementProperties ParentProps)
		{
			base.ApplyColorChange(ParentProps);
			foreach(CGraphElement element in childElements)
			{
				// The base applies the parent's properties first. The children then get this
				// group's own properties as their parent properties.
				element.ApplyColorChange(m_Properties);
			}
		}

		/// <summary>
		/// This method overides the <see cref="CGraphElement.ApplyPropertyChanges"/> method. 
		/// It allows the elements to be updated based on a change in the graph's properties, such
		/// as display or data parameters.  It also makes the call on all the embedded <see cref="CGraphElement"/>
		/// objects that might be contained within it.
		/// </summary>
		internal override void ApplyPropertyChanges()
		{
			// Children are updated before the group's own base update.
			foreach(CGraphElement element in childElements)
			{
				element.ApplyPropertyChanges();
			}
			base.ApplyPropertyChanges();
		}

		/// <summary>
		/// This property determines if the <see cref="GraphElementGroup"/> is available to be
		/// seen in AlneBex.  The value gets passed down to all the sub elements.
		/// </summary>
		/// <value>true if available, false if not</value>
		public override bool Available
		{
			get
			{
				return (base.Available);
			}
			set
			{
				// The base value is set first, then every child gets the same value, whatever its
				// enabled state.
				base.Available = value;
				foreach(CGraphElement element in childElements)
				{
					element.Available = value;
				}
			}
		}

		/// <summary>
		/// The auto shift factor of this object.  Setting it passes the value down
		/// to all the sub elements.
		/// </summary>
		[PropertyFlag]
		public override float AutoShiftFactor
		{
			get
			{
				return (base.AutoShiftFactor);
			}
			set
			{
				// Every child gets the same factor as the group.
				base.AutoShiftFactor = value;
				foreach(CGraphElement element in childElements)
				{
					element.AutoShiftFactor = value;
				}
			}
		}

		/// <summary>
		/// Returns the <see cref="RectangleF"/> object that describes the bounding rectangle
		/// for this <see cref="GraphElementGroup"/> object, as calculated from its sub elements.
		/// </summary>
		/// <value>A <see cref="RectangleF"/> object that describes the bounding
		/// rectangle for this <see cref="GraphElementGroup"/> object</value>
		public override RectangleF Bounds
		{                
			// This function gets the bounding box as a rectangle
			get
			{
				return (cachedBounds);
			}
		}      

		public override int CompareTo(Object obj)
		{
			int rval = 1;
			if(obj is GraphElementGroup)
			{
				// now go through and compare the sub-sets
				GraphElementGroup Set = (GraphElementGroup) obj;

				// Groups compare first by child count and then child by child until one differs.
				// For example, 3 children against 2 gives 1. A null argument also returns 1.
				rval = Count() - Set.Count();
				for (int i=0; rval==0 && i<Count(); i++)
					rval = ChildAt(i).CompareTo(Set.ChildAt(i));
			}
			else if (obj != null)
				throw new ArgumentException(string.Format(ResourceText.GetText("obj_type_is_not_of_type_CGraphCompositeElement"), obj.GetType().ToString()));
			return rval;
		}

		/// <summary>
		/// This method takes in a <see cref="Size"/> object and a boolean.  
		/// It loops through all the sub objects that this object contains, calls the 
		/// <see cref="CGraphElement.CalculateDataPoints"/> method for each enabled one and
		/// collects their bounds.  It then calculates the smoothing and updates the path.
		/// </summary>
		/// <param name="ptOffset">The <see cref="Size"/> object that contains the associated size
		/// of the graph control.</param>
		/// <param name="bUpdateChainLimits">A boolean flag that indicates if the data flags need to be updated.</param>
		internal void LayoutChildren(Size ptOffset, bool bUpdateChainLimits)
		{
			RectangleF rect;

			// The bounds start empty on every layout, so an old union cannot remain. If no child
			// is enabled, Bounds stays RectangleF.Empty.
			cachedBounds = RectangleF.Empty;

			// All flags are reset, for disabled children too, before any child computes points.
			// Otherwise a later child could see flags left by the previous layout.
			if (bUpdateChainLimits)
				foreach(CGraphElement element in childElements)
				{
					element.ResetFlags();
				}

			foreach(CGraphElement element in childElements)
			{
				if (element.Enabled)
				{
					element.CalculateDataPoints(ptOffset, bUpdateChainLimits);
					rect = element.Bounds;
					// Union is never taken with an empty rectangle, because RectangleF.Union with
					// an empty rectangle at the origin stretches the result to (0,0). For example,
					// {X=10,Y=10,W=5,H=5} united with Empty gives {0,0,15,15}. A straight line's
					// bounds (no width or no height, e.g. a motor's FLA line) are united.
					if(cachedBounds == RectangleF.Empty)
						cachedBounds = rect;
					else if (rect != RectangleF.Empty)
						cachedBounds = RectangleF.Union(cachedBounds, rect);
					
				}
			}
			// Smoothing runs in a second pass, after every enabled child has its data points.
			// Obscured children are skipped.
			foreach(CGraphElement element in childElements)
			{
				if (element.Enabled && !element.IsObscured)
					element.CalculateSmoothing(ptOffset);
			}
			// Children were laid out in the passes above, so no descent is requested here; this
			// step only rebuilds the group's own path from their current paths.
			UpdatePath(ptOffset, false);
		}

		/// <summary>
		/// Calculates the data points of this object through <see cref="LayoutChildren"/>.
		/// If this object is blocked, the blocker is marked instead.
		/// </summary>
		/// <param name="ptOffset">The <see cref="Size"/> object that contains the associated size
		/// of the graph control.</param>
		/// <param name="bUpdateChainLimits">A boolean flag that indicates if the data flags need to be updated.</param>
		internal override void CalculateDataPoints(Size ptOffset, bool bUpdateChainLimits)
		{
			ElementBlocker blocker = Blocker;
			if (blocker == null)
			{
				LayoutChildren(ptOffset, bUpdateChainLimits);
				return;
			}
			// A blocked group does no layout here and keeps its previous cachedBounds. The blocker
			// is only marked, and it updates this group later.
			blocker.SetBlocked(true);
		}

		/// <summary>
		/// This method checks the specified <see cref="CGraphElement"/> against every
		/// available, enabled and visible sub element of this object for intercepts and
		/// returns all the intercept points found.
		/// </summary>
		/// <param name="e">The <see cref="CGraphElement"/> that this object gets attempted
		/// to get an intercept with.
		/// </param>
		/// <param name="ScaleVoltage">A <see cref="float"/> that contains the voltage scale factor.
		/// </param>
		/// <returns>The intercept points, or null if there are none.</returns>
		internal override PointF[] CalculateIntercepts(CGraphElement e, float ScaleVoltage)
		{
			ArrayList pts1 = new ArrayList();

			foreach(CGraphElement element in childElements)
			{
				// Only available, enabled and visible children are tested. The call is made on e
				// so that its own overload for the child type is chosen.
				if(AvailableAndEnabled(element) && element.IsElementVisible)
				{
					PointF[] pts2 = e.CalculateIntercepts(element, ScaleVoltage);
					if(pts2 != null)
						pts1.AddRange(pts2);
				}
			}
			
			PointF[] pts = null;
			// An empty result is returned as null, never as an empty array.
			if (0 < pts1.Count)
				pts = CGraphElement.GetPointArray(pts1);
			return pts;
		}

		/// <summary>
		/// As this class does not intersect with a <see cref="TripCurvePair"/> curve,
		/// this method returns null.
		/// </summary>
		/// <param name="e">The <see cref="TripCurvePair"/> that this object gets attempted
		/// to get an intercept with.
		/// </param>
		/// <param name="ScaleVoltage">A <see cref="float"/> that contains the voltage scale factor.
		/// </param>
		/// <returns>null</returns>
		internal override PointF[] CalculateIntercepts(TripCurvePair e, float ScaleVoltage)
		{
			return null;
		}

		/// <summary>
		/// Calculates the intercepts with the specified <see cref="GraphElementGroup"/> through the
		/// <see cref="CGraphElement"/> version of this method.
		/// </summary>
		/// <param name="e">The <see cref="GraphElementGroup"/> that this object gets attempted
		/// to get an intercept with.
		/// </param>
		/// <param name="ScaleVoltage">A <see cref="float"/> that contains the voltage scale factor.
		/// </param>
		/// <returns>The intercept points, or null if there are none.</returns>
		internal override PointF[] CalculateIntercepts(GraphElementGroup e, float ScaleVoltage)
		{
			// The cast picks the CGraphElement overload, which checks each child, instead of
			// calling this overload again.
			return (CalculateIntercepts((CGraphElement) e, ScaleVoltage));
		}

		/// <summary>
		/// Calculates the intercepts with the specified <see cref="ClippedCurveElement"/> through the
		/// <see cref="CGraphElement"/> version of this method.
		/// </summary>
		/// <param name="e">The <see cref="ClippedCurveElement"/> that this object gets attempted
		/// to get an intercept with.
		/// </param>
		/// <param name="ScaleVoltage">A <see cref="float"/> that contains the voltage scale factor.
		/// </param>
		/// <returns>The intercept points, or null if there are none.</returns>
		internal override PointF[] CalculateIntercepts(ClippedCurveElement e, float ScaleVoltage)
		{
			return (CalculateIntercepts((CGraphElement) e, ScaleVoltage));
		}

		/// <summary>
		/// Calculates the intercepts with the specified <see cref="EquationCurve2"/> through the
		/// <see cref="CGraphElement"/> version of this method.
		/// </summary>
		/// <param name="Other">The <see cref="EquationCurve2"/> that this object gets attempted
		/// to get an intercept with.
		/// </param>
		/// <param name="ScaleVoltage">A <see cref="float"/> that contains the voltage scale factor.
		/// </param>
		/// <returns>The intercept points, or null if there are none.</returns>
		internal override PointF[] CalculateIntercepts(EquationCurve2 Other, float ScaleVoltage)
		{
			return (CalculateIntercepts((CGraphElement) Other, ScaleVoltage));
		}

        /// <summary>
        /// Calculates the intercepts with the specified <see cref="SplineCurveElement"/> through the
        /// <see cref="CGraphElement"/> version of this method.
        /// </summary>
        /// <param name="e">The <see cref="SplineCurveElement"/> that this object gets attempted
        /// to get an intercept with.
        /// </param>
        /// <param name="ScaleVoltage">A <see cref="float"/> that contains the voltage scale factor.
        /// </param>
        /// <returns>The intercept points, or null if there are none.</returns>
        internal override PointF[] CalculateIntercepts(SplineCurveElement e, float ScaleVoltage)
        {
            return (CalculateIntercepts((CGraphElement)e, ScaleVoltage));
        }

		/// <summary>
		/// Calculates the intercepts with the specified <see cref="ConstantCurrentLine"/> through the
		/// <see cref="CGraphElement"/> version of this method.
		/// </summary>
		/// <param name="Other">The <see cref="ConstantCurrentLine"/> that this object gets attempted
		/// to get an intercept with.
		/// </param>
		/// <param name="ScaleVoltage">A <see cref="float"/> that contains the voltage scale factor.
		/// </param>
		/// <returns>The intercept points, or null if there are none.</returns>
		internal override PointF[] CalculateIntercepts(ConstantCurrentLine Other, float ScaleVoltage)
		{
			return (CalculateIntercepts((CGraphElement) Other, ScaleVoltage));
		}

		/// <summary>
		/// Calculates the intercepts with the specified <see cref="GraphFaultElement"/> through the
		/// <see cref="CGraphElement"/> version of this method.
		/// </summary>
		/// <param name="Other">The <see cref="GraphFaultElement"/> that this object gets attempted
		/// to get an intercept with.
		/// </param>
		/// <param name="ScaleVoltage">A <see cref="float"/> that contains the voltage scale factor.
		/// </param>
		/// <returns>The intercept points, or null if there are none.</returns>
		internal override PointF[] CalculateIntercepts(GraphFaultElement Other, float ScaleVoltage)
		{
			return (CalculateIntercepts((CGraphElement) Other, ScaleVoltage));
		}

		/// <summary>
		/// This is the individual subelement accessor for the <see cref="GraphElementGroup"/> object.
		/// It gets the individual <see cref="CGraphElement"/> that this object contains.
		/// </summary>
		/// <param name="get_index">
		/// The index of the sub curve.
		/// </param>
		/// <returns>
		/// A reference to the <see cref="CGraphElement"/> object that is stored
		/// in the internal ArrayList, or null if the index is out of range.
		///</returns>
		internal CGraphElement ChildAt(int get_index)
		{			
			// Out-of-range indexes give null instead of an exception.
			if(get_index >= 0 && get_index < childElements.Count)
				return (CGraphElement) childElements[get_index];
			else
				return null;
		}

		/// <summary>
		/// Replaces the sub element at the specified index and makes this object its owner.
		/// </summary>
		/// <param name="set_index">The index of the sub curve.</param>
		/// <param name="value">The new <see cref="CGraphElement"/>.</param>
		internal void SetChildAt(int set_index, CGraphElement value)
		{
			// The index must already exist. ArrayList throws ArgumentOutOfRangeException
			// otherwise.
			childElements[set_index] = value;
			SetOwner2(value);
		}

		/// <summary>
		/// This method returns the count of the sub elements that makeup this
		/// <see cref="GraphElementGroup"/> object.
		/// </summary>
		internal int Count()
		{
			return (childElements.Count);
		}

		/// <summary>
		/// This method clears the graphics curve of this object and of all its sub elements.
		/// </summary>
		internal override void ClearGraphicsCurve()
		{
			base.ClearGraphicsCurve();
			// The group's own curve is cleared before those of its children.
			foreach(CGraphElement element in childElements)
			{
				element.ClearGraphicsCurve();
			}
		}

		/// <summary>
		/// This method clears the <see cref="DisableFlag"/> from this object and from any
		/// sub-<see cref="CGraphElement"/>s that belong to this curve.
		/// </summary>
		/// <param name="Flag">The <see cref="DisableFlag"/> to be cleared.</param>
		internal override void ClearDisabledBy(DisableFlag Flag)
		{
			// clear the flag from this object first
			BaseClearDisabledBy(Flag);

			for (int i=0; i< childElements.Count; i++)
			{
				CGraphElement element = (childElements[i] as CGraphElement);
				if(element != null)
					element.ClearDisabledBy(Flag);
			}
		}

        public override void SetDisabledBy(DisableFlag Flag)
		{
			// set the flag for this object first
			BaseSetDisabledBy(Flag);

			for (int i=0; i< childElements.Count; i++)
			{
				CGraphElement element = (childElements[i] as CGraphElement);
				if(element != null)
					element.SetDisabledBy(Flag);
			}
		}

		/// <summary>
		/// The Sets Method returns an <see cref="ArrayList"/> that contains all the
		/// sub <see cref="CGraphElement"/> objects that this object contains.
		/// </summary>
		/// <returns>
		/// An <see cref="ArrayList"/> containing the sub <see cref="CGraphElement"/> objects
		/// </returns>
		internal ArrayList Sets()
		{
			// The live list is returned, not a copy, so changes made by the caller affect this
			// group.
			return (childElements);
		}

		/// <summary>
		/// This method takes in a float and returns the x data value at that
		/// specified y location.  It loops through all the enabled sub objects that
		/// makeup the <see cref="GraphElementGroup"/> object and returns the first valid 
		/// value found.  If none is found, it returns the unknown value.
		/// </summary>
		/// <param name="YValue">The y point to find the x data value for.</param>
		/// <returns>
		/// A <see cref="float"/> that contains the x data value for this object
		/// at the specified y-point, otherwise the unknown value. 
		/// </returns> 
		internal override float GetXValue(float YValue)
		{
			float xVal = -1f;
			
			foreach(CGraphElement element in childElements)
			{
				if(element.Enabled)
				{
					// Children are asked in list order, and the first valid value wins, so the
					// order of the children decides the result when they overlap.
					xVal = element.GetXValue(YValue);

					if (CMathLib.ValidLogFloat(xVal))
						return xVal;
				}
			}

			// When no enabled child gives a valid value, the result is UnknownValue.
			return (CGraphElement.UnknownValue);
		}

		/// <summary>
		/// This method takes in a float and returns the smallest x data value at that
		/// specified y location of all the sub objects that are included in the trip
		/// calculation.  If no value is found, it returns the unknown value.
		/// </summary>
		/// <param name="YValue">The y point to find the x data value for.</param>
		/// <param name="Condition">
		/// The condition, if any, that relates to the tripping characteristics.
		/// </param>
		/// <returns>
		/// A <see cref="float"/> that contains the x data value for this object
		/// at the specified y-point, otherwise the unknown value. 
		/// </returns> 
		internal override float GetXValue(float YValue, out string Condition)
		{
			Condition = string.Empty;
			float xVal = float.MaxValue;

			foreach(CGraphElement element in childElements)
			{
                // Only enabled trip children whose minimum data Y is at or below YValue are asked,
                // rounded to nEndpointRoundingDigits.
                if (element.Enabled && element.IncludeForTripCalculation() && CMathLib.FloatGE(YValue, element.MinimumDataYValue, nEndpointRoundingDigits))
                {
                    float xTemp = element.GetXValue(YValue);
                    // The comparison is strict, so when two children give the same x value, the
                    // earlier child's trip condition is kept.
                    if (CMathLib.ValidLogFloat(xTemp) && xVal > xTemp)
                    {
                        Condition = element.GetTripCondition();
                        xVal = xTemp;
                    }
                }
			}
			
			// float.MaxValue is the "nothing found" sentinel. If it is still there, no child gave
			// a valid value, so UnknownValue is returned.
			if(CMathLib.FloatEqual(xVal, float.MaxValue))
				xVal = CGraphElement.UnknownValue;

			return xVal;
		}
		/// <summary>
		/// Given an X value finds the highest curve Y value associated with it.
		/// </summary>
		/// <param name="XValue">The X value of the desired point</param>
		/// <returns>
		/// <para>The Y value on the curve if found, otherwise UnknownValue.</para>
		/// <para>If more than one curve contained within this object has a point
		/// associated to that X value the largest (most positive) Y value is used.</para>
		/// </returns>
		/// <remarks>This function is meaningless for timing curves.</remarks>
		internal override float GetMaxYValue(float XValue)
		{
			float yVal = float.MinValue;
			foreach(CGraphElement element in childElements)
			{
				// A child is asked only if it is enabled, counted for measurement, and its X range
				// (with endpoint rounding) contains XValue.
				if (element.Enabled && element.IncludeForMeasurement() && 
				    CMathLib.FloatGE(XValue, element.MinimumXValue, nEndpointRoundingDigits) &&
				    CMathLib.FloatLE(XValue, element.MaximumXValue, nEndpointRoundingDigits))
				{
					float yTemp = element.GetMaxYValue(XValue);
					if (CMathLib.ValidLogFloat(yTemp))
					{
						yVal = Math.Max(yVal, yTemp);
					}
				}
			}
			// float.MinValue is the sentinel for "nothing found" and is mapped to UnknownValue.
			if(CMathLib.FloatEqual(yVal, float.MinValue))
				yVal = CGraphElement.UnknownValue;

			return yVal;
		}

		/// <summary>
		/// Given an X value finds the lowest curve Y value associated with it.
		/// </summary>
		/// <param name="XValue">The X value of the desired point</param>
		/// <returns>
		/// <para>The Y value on the curve if found, otherwise UnknownValue.</para>
		/// <para>If more than one curve contained within this object has a point
		/// associated to that X value the smallest (most negative) Y value is used.</para>
		/// </returns>
		/// <remarks>This function is meaningless for timing curves.</remarks>
		internal override float GetMinYValue(float XValue)
		{
			float yVal = float.MaxValue;
			foreach(CGraphElement element in childElements)
			{
				if (element.Enabled && element.IncludeForMeasurement() && 
					CMathLib.FloatGE(XValue, element.MinimumXValue, nEndpointRoundingDigits) &&
					CMathLib.FloatLE(XValue, element.MaximumXValue, nEndpointRoundingDigits))
				{
					float yTemp = element.GetMinYValue(XValue);
					if (CMathLib.ValidLogFloat(yTemp))
					{
						yVal = Math.Min(yVal, yTemp);
					}
				}
			}
			// float.MaxValue is the sentinel for "nothing found" and is mapped to UnknownValue.
			if(CMathLib.FloatEqual(yVal, float.MaxValue))
				yVal = CGraphElement.UnknownValue;

			return yVal;
		}

		/// <summary>
		/// Only enabled measurement children whose X range holds XValue are asked. The largest
		/// valid GetYValue is returned, or UnknownValue if there is none.
		/// </summary>
		internal float GetMeasuredYValue(float XValue)
		{
			float yVal = float.MinValue;
			foreach(CGraphElement element in childElements)
			{
				if (element.Enabled && element.IncludeForMeasurement() && 
					CMathLib.FloatGE(XValue, element.MinimumXValue, nEndpointRoundingDigits) &&
					CMathLib.FloatLE(XValue, element.MaximumXValue, nEndpointRoundingDigits))
				{
					float yTemp = element.GetYValue(XValue);
					if (CMathLib.ValidLogFloat(yTemp))
					{
						yVal = Math.Max(yVal, yTemp);
					}
				}
			}
			if(CMathLib.FloatEqual(yVal, float.MinValue))
				yVal = CGraphElement.UnknownValue;

			return yVal;
		}

		internal override float GetMaxYValue(float XValue, ref string Modifier, ref string Condition)
		{
			float yVal = float.MinValue;
			string YAdjust = string.Empty;
			
			// The x value is first limited for the group itself, and the adjustment text in
			// YAdjust becomes the modifier of any child found within its data range.
			float AdjustedXValue = GetLimitedXValue(XValue, ref YAdjust);

			foreach(CGraphElement element in childElements)
			{
                // Children here are filtered only by trip inclusion and by the lower data X bound,
                // not by the enabled state.
                if (element.IncludeForTripCalculation() && CMathLib.FloatGE(AdjustedXValue, element.MinimumDataXValue, nEndpointRoundingDigits))
                {
                    string ConditionAdjust = string.Empty;
                    // The child also limits the x value before its base y is read. The text the
                    // child produces is not used for the modifier.
                    float ConditionXValue = element.GetLimitedXValue(AdjustedXValue, ref ConditionAdjust);
                    float yTemp = element.GetBaseYValue(ConditionXValue);
                    // The comparison is strict, so ties keep the earlier child. Modifier and
                    // Condition are left as passed in when no child qualifies.
                    if (CMathLib.ValidLogFloat(yTemp) && yVal < yTemp)
                    {
                        // If the x value lies past the child's maximum data X, the less modifier
                        // is assigned in place of YAdjust.
                        if (CMathLib.FloatLE(AdjustedXValue, element.MaximumDataXValue, nEndpointRoundingDigits))
                            element.AssignModifier(XValue, yTemp, YAdjust, out Modifier);
                        else
                            element.AssignModifier(XValue, yTemp, s_LessModifier, out Modifier);
                        Condition = element.GetTripCondition();
                        yVal = yTemp;
                    }
                }
			}
			
			if(CMathLib.FloatEqual(yVal, float.MinValue))
				yVal = CGraphElement.UnknownValue;

			return yVal;
		}
		
		internal override float GetMinYValue(float XValue, ref string Modifier, ref string Condition)
		{
			float yVal = float.MaxValue;
			string YAdjust = string.Empty;
			
			float AdjustedXValue = GetLimitedXValue(XValue, ref YAdjust);

			foreach(CGraphElement element in childElements)
			{
                if (element.IncludeForTripCalculation() && CMathLib.FloatGE(AdjustedXValue, element.MinimumDataXValue, nEndpointRoundingDigits))
				{
					string ConditionAdjust = string.Empty;
					float ConditionXValue = element.GetLimitedXValue(AdjustedXValue, ref ConditionAdjust);
					float yTemp = element.GetBaseYValue(ConditionXValue);
					// This mirrors GetMaxYValue but keeps the smallest valid y. Ties keep the
					// earlier child, and Modifier and Condition stay untouched if nothing
					// qualifies.
					if (CMathLib.ValidLogFloat(yTemp) && yVal > yTemp)
					{
						if (CMathLib.FloatLE(AdjustedXValue, element.MaximumDataXValue, nEndpointRoundingDigits))
							element.AssignModifier(XValue, yTemp, YAdjust, out Modifier);
						else
							element.AssignModifier(XValue, yTemp, s_LessModifier, out Modifier);
						Condition = element.GetTripCondition();
						yVal = yTemp;
					}
				}
			}
			
			// float.MaxValue is the sentinel for "nothing found" and is mapped to UnknownValue.
			if(CMathLib.FloatEqual(yVal, float.MaxValue))
				yVal = CGraphElement.UnknownValue;

			return yVal;
		}

		/// <summary>
		/// This method takes in a float and returns the Y-value of the curve at
		/// the specified X point.  It goes through all the enabled sub elements
		/// that makeup the <see cref="GraphElementGroup"/> object and checks to see which one
		/// contains the point.  When it finds one with a valid value, it returns the 
		/// y-value of that sub element.
		/// </summary>
		/// <param name="XValue">
		/// A <see cref="float"/> that contains the x position to find the
		/// y-value for.
		/// </param>
		/// <returns>
		/// A <see cref="float"/> that contains the y-value of the subcurve that
		/// it finds contains the point, otherwise it returns an unknown
		/// value.
		/// </returns>
		internal override float GetYValue(float XValue)
		{
			float yVal = CGraphElement.UnknownValue;
			
			foreach(CGraphElement element in childElements)
			{
				if(element.Enabled)
				{
                    // Only children whose X range holds XValue are asked. The first valid y in
                    // list order is returned.
                    if (CMathLib.FloatGE(XValue, element.MinimumXValue, nEndpointRoundingDigits) &&
                        CMathLib.FloatLE(XValue, element.MaximumXValue, nEndpointRoundingDigits))
                    {
                        yVal = element.GetYValue(XValue);
                        if (CMathLib.ValidLogFloat(yVal))
                            return yVal;
                    }
				}
			}

			return (CGraphElement.UnknownValue);
		}

		/// <summary>
		/// This method takes in a <see cref="Point"/> object and calls the
		/// <see cref="CGraphElement.HitTestSizeHandles"/> method for each enabled
		/// sub <see cref="CGraphElement"/> until it gets a true value.
		/// </summary>
		/// <param name="pt">The <see cref="Point"/> to check the hit test for.</param>
		/// <returns>
		/// True if the point falls within the sizehandle, otherwise false.
		/// </returns>
		internal override bool HitTestSizeHandles(Point pt)
		{
			foreach(CGraphElement element in childElements)
			{
				// Only enabled children are tested, and the first hit ends the search.
				if(element.Enabled && element.HitTestSizeHandles(pt))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// This method hides the certain not used calculations in the various
		/// composite curves for various report table locations.
		/// </summary>
		/// <param name="tabName">
		/// The name of the report table to hide values for.
		/// </param>
		internal override void HideNonEvaluationElements(AutoStarReportTableNames tabName)
		{
			foreach(CGraphElement element in childElements)
			{
				element.HideNonEvaluationElements(tabName);
			}
		}

		/// <summary>
		/// This method insert a <see cref="CGraphElement"/> at the specified
		/// position in the <see cref="GraphElementGroup"/> object.
		/// </summary>
		/// <param name="set">
		/// A valid <see cref="CGraphElement"/> object to insert.
		/// </param>
		/// <param name="index">
		/// The index position in the <see cref="GraphElementGroup"/> object's
		/// internal <see cref="ArrayList"/>.
		/// </param>
		public void InsertChild(int index, CGraphElement set)
		{
			if(set != null) 
			{
				// Null elements are ignored. The index must be from 0 to Count, or ArrayList
				// throws.
				childElements.Insert(index, set);
				SetOwner2(set);
			}
		}

		/// <summary>
		/// This method checks whether one element is drawn on top of another, based on
		/// their positions within this <see cref="GraphElementGroup"/> object.
		/// </summary>
		/// <param name="eThis">
		/// The first <see cref="CGraphElement"/> to compare.
		/// </param>
		/// <param name="eChkElement">
		/// The <see cref="CGraphElement"/> to check
		/// </param>
		/// <returns>
		/// A boolean value that indicates if the element is drawn on top.
		/// </returns>
		internal override bool IsDrawnOnTop(CGraphElement eThis, CGraphElement eChkElement)
		{
			int iThisIndex = childElements.IndexOf(eChkElement);
			CGraphElement eThisOwner = eChkElement.OwnerElement;
			while (iThisIndex == -1 && eThisOwner != null)
				eThisOwner = eThisOwner.OwnerElement;
			if (eThisOwner == null)
				return false;

			int iOtherIndex = childElements.IndexOf(eThis);
			CGraphElement eOtherOwner = eThis.OwnerElement;
			while (iOtherIndex == -1 && eOtherOwner != null)
				eOtherOwner = eOtherOwner.OwnerElement;
			if (eOtherOwner == null)
				return false;

			if (iThisIndex != iOtherIndex)
				return iThisIndex < iOtherIndex;

			return eThisOwner.IsDrawnOnTop(eThis, eChkElement);
		}

		/// <summary>
		/// This method checks if the label for this grouping is being moved.  It also
		/// iterates through all the embedded <see cref="CGraphElement"/> objects and checks 
		/// their states to see if they are moving labels.  If any one is true, it returns
		/// true and ends the loop that it is in.
		/// </summary>
		/// <value>
		///	true if the label or a sub label of this object is being moved.
		///	</value>
		/// <remarks>
		/// <para>
		/// This Method assumes that each object in the array list is a Graph Element.
		/// </para>
		/// </remarks> 
		internal override bool LabelMoving
		{
			get
			{
				// This is true if the group's label moves or any enabled child label moves.
				if (base.LabelMoving) return true;
				foreach(CGraphElement element in childElements)
				{
					if(element.Enabled && element.LabelMoving)
						return true;
				}
				return false;
			}
		}

		/// <summary>
		/// This method stops the movement of the label associated with the 
		/// this object. It loops through all the subelements and stops the movement
		/// of the first one it finds.
		/// </summary>
		internal override void LabelEndMove()
		{
			// The group's own label has priority. Otherwise only the first enabled child with a
			// moving label is stopped.
			if(base.LabelMoving) 
			{
				base.LabelEndMove();
				return;
			}
			foreach(CGraphElement element in childElements)
			{
				if(element.Enabled && element.LabelMoving)
				{
					element.LabelEndMove();
					return;
				}
			}
		}

		/// <summary>
		/// This is a multipurpose function used for debugging.
		/// </summary>
		internal override void LogCompletelyClippedCurves()
		{
			// Stub for debugging data when needed
		}

		/// <summary>
		/// This is a multipurpose function used for debugging.
		/// </summary>
		internal override void LogInvisibleCurves()
		{
			// Stub for debugging data when needed
		}

		/// <summary>
		/// This method takes in a point location and moves the label that is being moved
		/// to that point.  If this object's own label is not moving, it passes the point to
		/// the first enabled sub element whose label is moving.
		/// </summary>
		/// <param name="pt">
		/// The point location to move the label to.
		/// </param>
		/// <returns>
		/// The result of the label movement, or zero if no label is moving.
		/// </returns>
		internal override int OnLabelMoving(PointF pt)
		{
			// The group's own moving label takes priority over those of its children.
			if(base.LabelMoving)
				return(m_Label.OnMoving(pt));

			foreach(CGraphElement element in childElements)
			{
				if(element.Enabled && element.LabelMoving)
				{
					return(element.OnLabelMoving(pt));
				}
			}
			return 0;
		}


		/// <summary>
		/// This property iterates through all the <see cref="CGraphElement"/> objects that this <see cref="GraphElementGroup"/>
		/// object contains and to see which one has the greatest value in measurable <see cref="CGraphElement.MaximumMeasurementXValue"/>.
		/// </summary>
		internal override float MaximumMeasurementXValue
		{
			get
			{
				float MaxStoredValue = float.MinValue;
				foreach (CGraphElement Element in childElements)
				{
					if (Element.Enabled && Element.IncludeForMeasurement())
					{
						MaxStoredValue = Math.Max(MaxStoredValue, Element.MaximumMeasurementXValue);
					}
				}
				// With no enabled measurement child this returns float.MinValue.
				return MaxStoredValue;
			}
		}

		/// <summary>
		/// This property iterates through all the <see cref="CGraphElement"/> objects that this <see cref="GraphElementGroup"/>
		/// object contains and to see which one has the smallest value in calculation <see cref="CGraphElement.MinimumCalculationXValue"/>.
		/// </summary>
		internal override float MinimumCalculationXValue
		{
			get
			{
				float MinStoredValue = float.MaxValue;
				float CurveValue;
				foreach (CGraphElement Element in childElements)
				{
					if (Element.IncludeForTripCalculation())
					{
						CurveValue = Element.MinimumCalculationXValue;
						// Only positive values take part. A child returning zero or less is
						// treated as having no value.
						if (0 < CurveValue)
							MinStoredValue = Math.Min(MinStoredValue, CurveValue);
					}
				}

				// If no child gave a positive value, UnknownValue is returned.
				if(CMathLib.FloatEqual(MinStoredValue, float.MaxValue))
					MinStoredValue = CGraphElement.UnknownValue;
				
				return MinStoredValue;
			}
		}
		/// <summary>
		/// This property iterates through all the <see cref="CGraphElement"/> objects that this <see cref="GraphElementGroup"/>
		/// object contains and to see which one has the smallest value in measurable <see cref="CGraphElement.MinimumMeasurementXValue"/>.
		/// </summary>
		internal override float MinimumMeasurementXValue
		{
			get
			{
				float MinStoredValue = float.MaxValue;
				float CurveValue;
				foreach (CGraphElement Element in childElements)
				{
					if (Element.Enabled && Element.IsElementVisible && Element.IncludeForMeasurement())
					{
						CurveValue = Element.MinimumMeasurementXValue;
						// Only positive values from enabled, visible measurement children take
						// part.
						if (0 < CurveValue)
							MinStoredValue = Math.Min(MinStoredValue, CurveValue);
					}
				}

				if(CMathLib.FloatEqual(MinStoredValue, float.MaxValue))
					MinStoredValue = CGraphElement.UnknownValue;
				
				return MinStoredValue;
			}
		}

		/// <summary>
		/// This property iterates through all the <see cref="CGraphElement"/> objects that this <see cref="GraphElementGroup"/>
		/// object contains and calls the <see cref="CGraphElement.MaximumXValue"/> and from that
		/// determines the maximum x position of this object.
		/// </summary>
		/// <value>
		/// The maximum x position along the control in logical units.
		/// </value>
		internal override float MaximumXValue
		{
			get
			{
				float MaxStoredValue = float.MinValue;
				foreach(CGraphElement element in childElements)
				{
					if(element.Enabled)
					{
						MaxStoredValue = Math.Max(MaxStoredValue, element.MaximumXValue);
					}
				}
				// With no enabled child this returns float.MinValue, not UnknownValue.
				return MaxStoredValue;
			}
		}

		/// <summary>
		/// This property iterates through all the <see cref="CGraphElement"/> objects that this <see cref="GraphElementGroup"/>
		/// object contains and calls the <see cref="CGraphElement.MinimumXValue"/> and from that
		/// determines the minimum x position of this object.
		/// </summary>
		/// <value>
		/// The minimum x position along the control in logical units.
		/// </value>
		internal override float MinimumXValue
		{
			get
			{
				float MinStoredValue = float.MaxValue;
				float CurveValue;
				foreach(CGraphElement element in childElements)
				{
					if(element.Enabled)
					{
						CurveValue = element.MinimumXValue;
						// Zero or negative minimums are ignored. With none left, UnknownValue is
						// returned.
						if (0 < CurveValue)
							MinStoredValue = Math.Min(MinStoredValue, CurveValue);
					}
				}

				if(CMathLib.FloatEqual(MinStoredValue, float.MaxValue))
					MinStoredValue = CGraphElement.UnknownValue;

				return MinStoredValue;
			}
		}

		/// <summary>
		/// This property iterates through all the <see cref="CGraphElement"/> objects that this <see cref="GraphElementGroup"/>
		/// object contains and calls the <see cref="CGraphElement.MaximumYValue"/> and from that
		/// determines the maximum y position of this object.
		/// </summary>
		/// <value>
		/// The maximum y position along the control in logical units.
		/// </value>
		internal override float MaximumYValue
		{
			get
			{
				// The maximum is seeded with UnknownValue, so that value is returned when no
				// enabled child has a positive maximum.
				float MaxStoredValue = CGraphElement.UnknownValue;
				float CurveValue;
				foreach(CGraphElement element in childElements)
				{
					if(element.Enabled)
					{
						CurveValue = element.MaximumYValue;
						if (0 < CurveValue)
							MaxStoredValue = Math.Max(MaxStoredValue, CurveValue);
					}
				}
				return MaxStoredValue;
			}
		}

		internal override float MaximumYValueForLabels
		{
			get
			{
				float MaxStoredValue = CGraphElement.UnknownValue;
				float CurveValue;
				foreach(CGraphElement element in childElements)
				{
					// ExtrapolateRelayInverseCurve children do not raise the height used for
					// labels.
					if(element.Enabled && !(element is ExtrapolateRelayInverseCurve))
					{
						CurveValue = element.MaximumYValue;
						if (0 < CurveValue)
							MaxStoredValue = Math.Max(MaxStoredValue, CurveValue);
					}
				}
				return MaxStoredValue;
			}
		}

		/// <summary>
		/// This property iterates through all the <see cref="CGraphElement"/> objects that this <see cref="GraphElementGroup"/>
		/// object contains and calls the <see cref="CGraphElement.MinimumCalculationYValue"/> and from that
		/// determines the minimum calculation y value of this object.
		/// </summary>
		/// <value>
		/// The minimum y position along the control in logical units.
		/// </value>
		internal override float MinimumCalculationYValue
		{
			get
			{
				float MinStoredValue = float.MaxValue;
				float CurveValue;
				foreach(CGraphElement element in childElements)
				{
					if(element.Enabled)
					{
						CurveValue = element.MinimumCalculationYValue;
						// Only positive values take part. If there are none, UnknownValue is
						// returned.
						if (0 < CurveValue)
							MinStoredValue = Math.Min(MinStoredValue, CurveValue);
					}
				}

				if(CMathLib.FloatEqual(MinStoredValue, float.MaxValue))
					MinStoredValue = CGraphElement.UnknownValue;
				
				return MinStoredValue;
			}
		}

		/// <summary>
		/// This property iterates through all the <see cref="CGraphElement"/> objects that this <see cref="GraphElementGroup"/>
		/// object contains and calls the <see cref="CGraphElement.MinimumYValue"/> and from that
		/// determines the minimum y position of this object.
		/// </summary>
		/// <value>
		/// The minimum y position along the control in logical units.
		/// </value>
		internal override float MinimumYValue
		{
			get
			{
				float MinStoredValue = float.MaxValue;
				float CurveValue;
				foreach(CGraphElement element in childElements)
				{
					if(element.Enabled)
					{
						CurveValue = element.MinimumYValue;
						// Only positive values take part. If there are none, UnknownValue is
						// returned.
						if (0 < CurveValue)
							MinStoredValue = Math.Min(MinStoredValue, CurveValue);
					}
				}

				if(CMathLib.FloatEqual(MinStoredValue, float.MaxValue))
					MinStoredValue = CGraphElement.UnknownValue;
				
				return MinStoredValue;
			}
		}

		/// <summary>
		/// Gets the minimum X value from any curve grouped within this object for 
		/// curves with an associated MfrID.
		/// </summary>
		/// <returns>The minimum X value</returns>
		internal override float MinMfrCurveDataXValue
		{
			get
			{
				float minX = float.MaxValue;
				foreach (CGraphElement element in childElements)
				{
					// Only trip-calculation children that are visible count here, and only
					// positive values are used.
					if (element.IncludeForTripCalculation() && element.IsElementVisible)
					{
						float currX = element.MinMfrCurveDataXValue;
						if (currX > 0)
							minX = Math.Min(minX, currX);
					}
				}
				if (CMathLib.FloatEqual(minX, float.MaxValue))
					minX = CGraphElement.UnknownValue;
				return minX;
			}
		}
		/// <summary>
		/// This method overides the <see cref="CGraphElement.OnPaint"/> inherited method from the
		/// <see cref="CGraphElement"/> class. This method is called when the graph control
		/// decides to repaint itself.
		/// </summary>
		/// <param name="ptOffset">The <see cref="Size"/> object that contains the associated size
		/// of the graph control.  This is needed to calculate where the object gets
		/// painted.
		/// </param>
		/// <param name="g">The <see cref="Graphics"/> object that indicates which object we are painting to.</param>
        public override void OnPaint(Size ptOffset, Graphics g)
		{  
			base.OnPaint(ptOffset, g);
			foreach(CGraphElement element in childElements)
			{
				if(element.Enabled)
				{
					element.OnPaint(ptOffset, g);
				}
			}
		}

		/// <summary>
		/// This method allows the <see cref="CGraphElement"/> to get the label information so
		/// that when the curve is drawn, the process of moving labels can occur.
		/// </summary>
		/// <param name="Zones">An array of lists that will be used to hold
		/// the label and zone information for this object.
		/// </param>
		/// <param name="ImmovableObjects">An array of <see cref="Region"/> objects that get stored
		/// by the label movement process.
		/// </param>
		/// <param name="graphics">The <see cref="Graphics"/> object used for measuring.</param>
		/// <param name="ResetLabels">
		/// A flag, when true, will reset the label back to it's default position.
		/// </param>
		internal override void GatherLabels(System.Collections.Generic.List<LabelZone>[] Zones, Region[] ImmovableObjects, Graphics graphics, bool ResetLabels)
		{
			// Child labels are gathered before the group's own label.
			foreach(CGraphElement element in childElements)
			{
				if(element.Enabled)
				{
					element.GatherLabels(Zones, ImmovableObjects, graphics, ResetLabels);
				}
			}
			base.GatherLabels(Zones, ImmovableObjects, graphics, ResetLabels);
		}

		/// <summary>
		/// This method is called by the graph control to update the Path for this <see cref="GraphElementGroup"/> object.
		/// It goes through all the enabled and visible sub elements it contains and appends their paths.
		/// </summary>
		/// <param name="ptOffset">The <see cref="Size"/> object that contains the associated size
		/// of the graph control.  This is needed to calculate where the object gets
		/// painted.
		/// </param>
		/// <param name="bDescend">
		/// Indicates whether to descend the tree all the way down and recalculate
		/// all the grouped sub elements or to just work at the current element.
		/// </param>
		internal override void UpdatePath(Size ptOffset, bool bDescend)
		{
			// The path is rebuilt from scratch, so disabled or invisible children leave nothing
			// behind.
			m_Path.Reset();

			foreach(CGraphElement element in childElements)
			{
				if(element.Enabled && element.IsElementVisible)
				{
					if(bDescend) 
					{
						element.UpdatePath(ptOffset, bDescend);
						// Child handles are moved only when descending, together with the child's
						// path.
						element.UpdateSizeHandleLocations(ptOffset);
					}
					if(element.AppendPath()) 
					{
						// A new figure starts only when the path already has points and the child
						// does not ask to connect; a marker on the empty path would split nothing.
						if (0 < m_Path.PointCount && !element.ConnectToPreviousWithLine)
							m_Path.SetMarkers();
						// When ConnectToPreviousWithLine is true, AddPath joins the child's first
						// point to the last point already in the path, so grouped curves draw as
						// one continuous line.
						m_Path.AddPath(element.Path, element.ConnectToPreviousWithLine);
					}
				}
			}
		}

        internal override CGraphElement ElementAt(int Index)
        {
            if (0 <= Index && childElements.Count > Index)
                return childElements[Index] as CGraphElement;
            return null;
        }

        internal override int IndexOf(CGraphElement element)
        {
            int rval = childElements.IndexOf(element);
            return rval;
        }

		#region helper protected functions
		protected void SetOwner2(CGraphElement element)
		{
			// Every added or replaced child points back to this group as its owner.
			element.OwnerElement = this;
		}
		#endregion

		/// <summary>
		/// This method overides the <see cref="CGraphElement.GetCurveMinimumXValue"/> method.
		/// It then calls the embedded <see cref="CGraphElement"/> objects.
		/// </summary>
		/// <returns>A <see cref="float"/> representing the minimum
		/// X curve value.</returns>
		internal override float GetCurveMinimumXValue()
		{
			float MinStoredValue = float.MaxValue;
			float CurveValue;
			foreach(CGraphElement element in childElements)
			{
				if(element.Enabled)
				{
					CurveValue = element.GetCurveMinimumXValue();
					// Only positive values from enabled children count. If there are none,
					// UnknownValue is returned.
					if (0 < CurveValue)
						MinStoredValue = Math.Min(MinStoredValue, CurveValue);
				}
			}

			if(CMathLib.FloatEqual(MinStoredValue, float.MaxValue))
				MinStoredValue = CGraphElement.UnknownValue;

			return MinStoredValue;
		}

		/// <summary>
		/// This method returns an array of the sub elements of this object.
		/// </summary>
		/// <returns>
		/// An array of <see cref="IGraphElement"/>s from this object.
		/// </returns>
		public override IGraphElement[] GetSubElements()
		{
            // ToArray with a type throws InvalidCastException if any stored item is not an
            // IGraphElement.
            return ((IGraphElement[])(childElements.ToArray(typeof(IGraphElement))));
		}

		///<summary>
		/// Checks to see if the <see cref="Point"/> passed in a
		/// handle for the <see cref="CGraphElement"/> or it's label.
		///</summary>
		/// <param name="pt">
		/// The <see cref="Point"/> to check the hit test for.
		/// </param>
		/// <returns>
		/// A <see cref="SizeHandleControl"/> that holds the size handle of the
		/// sub element that the <see cref="Point"/> passed in falls
		/// within, otherwise null.
		/// </returns>
		public override SizeHandleControl GetHitTestSizeHandle(Point pt)
		{
			// Handles are found only while the group is selected. Child handles are checked before
			// the group's label handle.
			if(m_Selected) 
			{
				foreach(CGraphElement element in childElements)
				{
					if(element.Enabled && element.IsElementVisible)
					{
						SizeHandleControl sizehandle = element.GetHitTestSizeHandle(pt);
						if(sizehandle != null) 
						{
							return sizehandle;
						}
					}
				}
				if(AllowLabelUpdate())
					return (m_Label.GetHitTestSizeHandle(pt));
			}
			return null;
		}

		/// <summary>
		/// This method removes a sub <see cref="CGraphElement"/> object from this <see cref="GraphElementGroup"/> object.
		/// </summary>
		/// <param name="e">
		/// A valid <see cref="CGraphElement"/> object
		/// </param>
		internal virtual void Remove(CGraphElement e)
		{
			if(e != null) 
			{
				// Only the first occurrence is removed, and the removed element keeps its
				// OwnerElement.
				childElements.Remove(e);
			}
		}

		/// <summary>
		/// This protected method removes any items in the
		/// hashtable list whose keys are the IDs in the string array passed in.
		/// </summary>
		/// <param name="htDefaultValues">
		/// The <see cref="Hashtable"/> that holds the default values for the <see cref="CGraphElement"/>s.
		/// </param>
		/// <param name="IDArray">
		/// An array of string consisting of IDs.
		/// </param>
		/// <param name="ElementType">
		/// The <see cref="Type"/> of the <see cref="CGraphElement"/>.
		/// </param>
		protected static void RemoveKeys(Hashtable htDefaultValues, 
			string [] IDArray, Type ElementType)
		{
			// Each key is removed only if present, so missing IDs are skipped.
			for(int i=0; i<IDArray.Length; i++)
			{
				if(htDefaultValues.ContainsKey(IDArray[i]))
					htDefaultValues.Remove(IDArray[i]);
			}
		}

		/// <summary>
		/// This protected method removes any items in the
		/// hashtable list whose keys are the IDs in the string array passed in.
		/// </summary>
		/// <param name="htDefaultValues">
		/// The <see cref="Hashtable"/> that holds the default values for the <see cref="CGraphElement"/>s.
		/// </param>
		/// <param name="IDArray">
		/// An array of string consisting of IDs.
		/// </param>
		protected static void RemoveKeys(Hashtable htDefaultValues, 
			string [] IDArray)
		{
			for(int i=0; i<IDArray.Length; i++)
			{
				if(htDefaultValues.ContainsKey(IDArray[i]))
					htDefaultValues.Remove(IDArray[i]);
			}
		}

		/// <summary>
		/// This protected method removes any items in the
		/// hashtable list whose keys are the prefix string followed by the IDs in the 
		/// string array passed in.
		/// </summary>
		/// <param name="htDefaultValues">
		/// The <see cref="Hashtable"/> that holds the default values for the <see cref="CGraphElement"/>s.
		/// </param>
		/// <param name="Prefix">
		/// The prefix of the keys.
		/// </param>
		/// <param name="IDArray">
		/// An array of string consisting of IDs.
		/// </param>
		protected static void RemovePrefixedKeys(Hashtable htDefaultValues, string Prefix,
			string [] IDArray)
		{
			string FullID = string.Empty;
			for(int i=0; i<IDArray.Length; i++)
			{
				// The key is the prefix directly followed by the ID, with no separator.
				FullID = Prefix + IDArray[i];
				if(htDefaultValues.ContainsKey(FullID))
					htDefaultValues.Remove(FullID);
			}
		}

		/// <summary>
		/// This protected method removes any items in the
		/// hashtable list whose keys are the IDs in the string array passed in
		/// followed by the suffix.
		/// </summary>
		/// <param name="htDefaultValues">
		/// The <see cref="Hashtable"/> that holds the default values for the <see cref="CGraphElement"/>s.
		/// </param>
		/// <param name="IDArray">
		/// An array of string consisting of IDs.
		/// </param>
		/// <param name="Surfix">
		/// The suffix of the keys.
		/// </param>
		protected static void RemoveSuffixedKeys(Hashtable htDefaultValues,
			string [] IDArray, string Surfix)
		{
			string FullID = string.Empty;
			for(int i=0; i<IDArray.Length; i++)
			{
				// The key is the ID directly followed by the suffix.
				FullID = IDArray[i] + Surfix;
				if(htDefaultValues.ContainsKey(FullID))
					htDefaultValues.Remove(FullID);
			}
		}

		/// <summary>
		/// This protected method removes any items in the
		/// hashtable list whose keys are the prefix, the IDs in the 
		/// string array passed in and the suffix.
		/// </summary>
		/// <param name="htDefaultValues">
		/// The <see cref="Hashtable"/> that holds the default values for the <see cref="CGraphElement"/>s.
		/// </param>
		/// <param name="IDArray">
		/// An array of string consisting of IDs.
		/// </param>
		/// <param name="Prefix">
		/// The prefix of the keys.
		/// </param>
		/// <param name="Surfix">
		/// The suffix of the keys.
		/// </param>
		protected static void RemoveAffixedKeys(Hashtable htDefaultValues, string Prefix,
			string [] IDArray, string Surfix)
		{
			string FullID = string.Empty;
			for(int i=0; i<IDArray.Length; i++)
			{
				// The key is the prefix, the ID and the suffix joined with no separators.
				FullID = Prefix + IDArray[i] + Surfix;
				if(htDefaultValues.ContainsKey(FullID))
					htDefaultValues.Remove(FullID);
			}
		}

		/// <summary>
		/// This property goes in and selects this object and all of its embedded
		/// <see cref="CGraphElement"/>s that are not dependent curves.
		/// </summary>
		/// <value>true when selected</value>
		public override bool Selected
		{
			get
			{
				return(m_Selected);
			}
			set
			{
				// Dependent curves keep their own selection. The children are set before the
				// group's own flag.
				foreach(CGraphElement element in childElements)
				{
					if (!element.IsDependentCurve())
						element.Selected = value;
				}

				base.Selected = value;
			}
		}

		/// <summary>
		/// This method updates the Selection Path for this <see cref="GraphElementGroup"/> object.
		/// It resets the selection path when this object is the top element, then goes through all
		/// the enabled sub elements it contains and calls their UpdateSelectPath method.
		/// </summary>
		internal override void UpdateSelectPath()	
		{
			// Reset the SelectPath if we are not the first "selected" item
			if (this.m_Path != m_SelectPath && Object.ReferenceEquals(this, this.Top))
				m_SelectPath.Reset();

			// Each enabled child adds to the selection path after any reset above.
			foreach(CGraphElement element in childElements)
			{
				if( element.Enabled)
				{
					element.UpdateSelectPath();
				}
			}
		}

		/// <summary>
		/// This method takes in a <see cref="Size"/> and calls the 
		/// <see cref="CGraphElement.UpdateSizeHandleLocations"/> for all the enabled sub <see cref="CGraphElement"/>s
		/// that this object contains.
		/// </summary>
		/// <param name="ptOffset">
		/// A <see cref="Size"/> object that is used to scale the size handle positions to the
		/// size of the graph control where it will be drawn in.
		/// </param>
		internal override void UpdateSizeHandleLocations(Size ptOffset)
		{
			// When a blocker exists, the child handles are not moved here.
			if (Blocker == null)
				foreach(CGraphElement element in childElements)
				{
					if( element.Enabled)
					{
						element.UpdateSizeHandleLocations(ptOffset);
					}
				}
			// if we are blocked, we will be updated with the "blocker" so we do not need to update
			// ourselves here...
		}
		#endregion
	}

	#endregion
}
