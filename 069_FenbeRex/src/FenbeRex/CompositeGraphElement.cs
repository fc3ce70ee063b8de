using System.Diagnostics.CodeAnalysis;

namespace FenbeRex
{
    // Summary:
    //     Norritix Graph Branch Element.

    [SuppressMessage("Microsoft.Naming", "CA1726"), SuppressMessage("Microsoft.Naming", "CA1715")]
    public abstract partial class CompositeGraphElement : GraphElementGroup
    {
        protected BranchCurve FirstCurve;
        protected BranchCurve SecondCurve;

        internal IDiscreteSetting DiscreteSelector;
        internal IPointSetting ContinuousSelector;
        internal GraphElementValueGetter ValueGetter;
        internal GraphElementValueSetter ValueSetter;
        internal TripCurvePair SelectedElement;
        internal System.Collections.ArrayList Elements = new System.Collections.ArrayList();
        protected string sizeId = string.Empty;
        protected string Annotation = string.Empty;


        public CompositeGraphElement(LorraTix.CGraphElementProperties Properties)
            : base(Properties)
        {
            SecondCurve = new BranchCurve(this);
            FirstCurve = new BranchCurve(this);
            // The band (OnPaint) is outlined and filled with the element's own pen and brush.
            LinePen = Properties.GetPen();
            FillBrush = Properties.GetBrush();
        }
        // Summary:
        //     Copy all the members from one NorritixGraphElement to another
        //
        // Parameters:
        //   Other:
        //     The element to copy members from.
        public void CopyFrom(CompositeGraphElement Other)
        {
            // Base Class
            base.Copy (Other);

            // Selectors, delegates and the selected element are shared by reference with Other,
            // not duplicated.
            DiscreteSelector = Other.DiscreteSelector;
            ContinuousSelector = Other.ContinuousSelector;

            ValueGetter = Other.ValueGetter;
            ValueSetter = Other.ValueSetter;
            SelectedElement = Other.SelectedElement;

            // Curve settings are copied into this element's own curves; the references to Other's
            // curves are not taken over.
            FirstCurve.CopyCurveSettings(Other.FirstCurve);
            SecondCurve.CopyCurveSettings(Other.SecondCurve);

            sizeId = Other.SizeID;
            Annotation = Other.Annotation;
        }


        // Summary:
        //     Copy all members from one LorraTix.CGraphElement to another.
        //
        // Parameters:
        //   Other:
        //     The LorraTix.CGraphElement to copy members from.
        internal override void Copy(LorraTix.CGraphElement Other)
        {
            // Another composite takes the fuller copy, which includes curve settings and selector
            // state. Any other element copies only the base members.
            if (Other is CompositeGraphElement)
            {
                // More specific function
                CopyFrom((CompositeGraphElement)Other);
                return;
            }

            // Base Class
            base.Copy(Other);
        }

        // Summary:
        //     Make sure the curves are also synched up with the Elements.
        //
        // Parameters:
        //   Children:
        //     An array of elements to add to the set of elements.
        protected void AddChildren(TripCurvePair[] Children)
        {
            // Only the given children are attached. A child that was already present keeps its
            // trip curves in the band curves once.
            Elements.AddRange(Children);

            foreach (TripCurvePair element in Children)
            {
                AttachChild(element);
            }
        }

        //
        // Summary:
        //     Make sure the curves are also synched up with the Element.
        //
        // Parameters:
        //   Element:
        //     An element to add to the set of elements.
        protected void AddChild(TripCurvePair Element)
        {
            Elements.Add(Element);
            AttachChild(Element);
        }

        // Summary:
        //     Add all elements to the given list.
        //
        // Parameters:
        //   arrlist_return_value:
        //     System.Collections.ArrayList to return.
        public System.Collections.ArrayList CollectChildren(System.Collections.ArrayList arrlist_return_value)
        {
            // Add all our elements
            if (arrlist_return_value != null)
            {
                arrlist_return_value.AddRange(Elements);
            }

            return arrlist_return_value;
        }

        internal override float CableI2
        {
            get
            {
                // The value is taken from the second curve when there is one, and from the base
                // class otherwise.
                if (GetSecondCurve() != null)
                {
                    return GetSecondCurve().CableI2;
                }

                return base.CableI2;
            }
        }

        // Summary:
        //     Function to clear the given flag from the current set of Disabled Condition flags. Overide to clear from
        //     the Elements.
        //
        // Parameters:
        //   Flag:
        //     Designate the type of Disabled Condition Flags to clear.
        internal override void ClearDisabledBy(DisableFlag Flag)
        {
            // Base Class
            ClearDisabledByAll(Flag);

            for (int nIndex = 0; nIndex < Elements.Count; nIndex++)
            {
                LorraTix.CGraphElement element = Elements[nIndex] as LorraTix.CGraphElement;

                if (element != null)
                {
                    element.ClearDisabledBy(Flag);
                }
            }
        }


        // Summary:
        //     Function to set the given flag to the current set of Disabled Condition flags. Overide to set from the
        //     Elements.
        //
        // Parameters:
        //   Flag:
        //     Designate the type of Disabled Condition Flags to set.
        public override void SetDisabledBy(DisableFlag Flag)
        {
            // Base Class
            SetDisabledByAll(Flag);

            for (int nIndex = 0; nIndex < Elements.Count; nIndex++)
            {
                LorraTix.CGraphElement element = Elements[nIndex] as LorraTix.CGraphElement;

                if (element != null)
                {
                    element.SetDisabledBy(Flag);
                }
            }

        }

        // Summary:
        //     Get whether this NorritixGraphElement can be selected continuously or not continuously(discretely)
        public override bool ContinuousSelection
        {
            get
            {
                // The discrete selector is checked before the point selector, and the point
                // selector before the selected child. With none of them set, the element counts as
                // neither continuous nor discrete.
                if (DiscreteSelector != null)
                    return (!DiscreteSelector.IsDiscrete());
                else if (ContinuousSelector != null)
                    return (!ContinuousSelector.IsDiscrete());
                else if (SelectedElement != null)
                    return SelectedElement.ContinuousSelection;

                return false;
            }
        }

        internal override System.Drawing.PointF CrosshairIntercept(System.Drawing.PointF ptLineStart)
        {
            System.Drawing.PointF ret_intercept_left = FirstCurve.CrosshairIntercept(ptLineStart);
            System.Drawing.PointF ret_intercept_right = SecondCurve.CrosshairIntercept(ptLineStart);

            // The nearer intercept is chosen by squared log-distance. On a tie, the second curve
            // wins.
            if ((LorraTix.CMathLib.SqrDistanceLog(ptLineStart, ret_intercept_left)) <
                (LorraTix.CMathLib.SqrDistanceLog(ptLineStart, ret_intercept_right)))
            {
                return ret_intercept_left;
            }
            else
            {
                return ret_intercept_right;
            }
        }

        internal override System.Drawing.PointF CrosshairVerticalIntercept(System.Drawing.PointF ptLineStart)
        {
            System.Drawing.PointF ret_intercept_left = FirstCurve.CrosshairVerticalIntercept(ptLineStart);
            System.Drawing.PointF ret_intercept_right = SecondCurve.CrosshairVerticalIntercept(ptLineStart);

            if ((LorraTix.CMathLib.SqrDistanceLog(ptLineStart, ret_intercept_left)) < (LorraTix.CMathLib.SqrDistanceLog(ptLineStart, ret_intercept_right)))
            {
                return ret_intercept_left;
            }
            else
            {
                return ret_intercept_right;
            }
        }

        internal virtual System.Drawing.PointF CrosshairVerticalInterceptOnTheSameCurve(System.Drawing.PointF ptLineStart, System.Drawing.PointF CurrentCrosshairPointLocation)
        {
            // The curve is chosen by which one lies nearer the current crosshair position, so the
            // crosshair stays on the same curve as it moves.
            if (IsNearerFirstCurve(CurrentCrosshairPointLocation))
            {
                return FirstCurve.CrosshairVerticalIntercept(ptLineStart);
            }
            else
            {
                return SecondCurve.CrosshairVerticalIntercept(ptLineStart);
            }
        }

        internal override System.Drawing.PointF CrosshairVerticalInterceptOnTheSameCurve2(System.Drawing.PointF ptLineStart, System.Drawing.PointF CurrentCrosshairPointLocation)
        {
            if (IsNearerFirstCurve(CurrentCrosshairPointLocation))
            {
                return FirstCurve.CrosshairVerticalIntercept2(ptLineStart);
            }
            else
            {
                return SecondCurve.CrosshairVerticalIntercept2(ptLineStart);
            }
        }

        internal override System.Drawing.PointF CrosshairHorizontalIntercept(System.Drawing.PointF ptLineStart)
        {
            System.Drawing.PointF ret_intercept_left = FirstCurve.CrosshairHorizontalIntercept(ptLineStart);
            System.Drawing.PointF ret_intercept_right = SecondCurve.CrosshairHorizontalIntercept(ptLineStart);

            if ((LorraTix.CMathLib.SqrDistanceLog(ptLineStart, ret_intercept_left)) < (LorraTix.CMathLib.SqrDistanceLog(ptLineStart, ret_intercept_right)))
            {
                return ret_intercept_left;
            }
            else
            {
                return ret_intercept_right;
            }
        }

        internal virtual System.Drawing.PointF CrosshairHorizontalInterceptOnTheSameCurve(System.Drawing.PointF ptLineStart, System.Drawing.PointF CurrentCrosshairPointLocation)
        {
            if (IsNearerFirstCurve(CurrentCrosshairPointLocation))
            {
                return FirstCurve.CrosshairHorizontalIntercept(ptLineStart);
            }
            else
            {
                return SecondCurve.CrosshairHorizontalIntercept(ptLineStart);
            }
        }
        // Summary:
        //     Get whether this element can be selected discretely or not discretely(continuously)
        internal override bool DiscreteSelection
        {
            get
            {
                if (DiscreteSelector != null)
                    return DiscreteSelector.IsDiscrete();
                else if (ContinuousSelector != null)
                    return ContinuousSelector.IsDiscrete();
                else if (SelectedElement != null)
                    return SelectedElement.DiscreteSelection;

                return false;
            }
        }

        // Summary:
        //     Function to perform a Hit Test on only the Size Handles of the graph element.
        //
        // Parameters:
        //   pt:
        //     Client Relative Mouse Point.
        //
        // Returns:
        //     The hit test result code.
        public override SizeHandleControl GetHitTestSizeHandle(System.Drawing.Point pt)
        {
            // Size handles are hit-tested only while the element is selected. The first enabled
            // child that reports a hit wins, and only then is the label checked.
            if (m_Selected == true)
            {
                // Setup current graph elements
                if (Elements != null)
                {
                    foreach (LorraTix.CGraphElement element in Elements)
                    {
                        if (element.Enabled)
                        {
                            SizeHandleControl eHitResult = element.GetHitTestSizeHandle(pt);

                            // Did we hit a size handle?
                            if (eHitResult != null)
                            {
                                return eHitResult;
                            }
                        }
                    }
                }

                // Also check label
                if (AllowLabelUpdate() == true)
                {
                    return m_Label.GetHitTestSizeHandle(pt);
                }
            }

            return null;
        }


        protected new LorraTix.CGraphElement ChildAt(int nIndex)
        {
            // An out-of-range index returns null rather than throwing.
            if (nIndex < 0)
            {
                return null;
            }
            else if (nIndex >= Elements.Count)
            {
                return null;
            }
            else
            {
                return (LorraTix.CGraphElement)(Elements[nIndex]);
            }
        }

        internal override float GetMaxYValue(float XValue, ref string Modifier, ref string Condition)
        {
            float RetVal = LorraTix.CGraphElement.UnknownValue;
            string modifier1 = string.Empty;
            string modifier2 = string.Empty;
            string condition1 = string.Empty;
            string condition2 = string.Empty;

            // First get the clipped value
            float clippedX1 = SecondCurve.GetLimitedXValue(XValue, ref modifier1);
            float val1 = SecondCurve.GetMaxYValue(clippedX1, ref condition1, ref condition2);
            if (LorraTix.CMathLib.ValidLogFloat(val1))
            {
                Modifier = modifier1;	// Get the proper bounds flag
                // The condition comes from the third argument; condition1 is not used.
                Condition = condition2; // Get the proper trip condition
                RetVal = val1;
            }

            // Then the non-clipped value
            clippedX1 = GetLimitedXValue(XValue, ref modifier2);
            // If the clipped X lies beyond the first curve's data, the first curve is read at its
            // last X instead, and the result is flagged with the greater-than modifier.
            if (LorraTix.CMathLib.FloatLE(clippedX1, FirstCurve.MaximumDataXValue, LorraTix.CGraphElement.nEndpointRoundingDigits4))
            {
                val1 = FirstCurve.GetMaxYValue(clippedX1, ref condition1, ref condition2);
            }
            else
            {
                // Clipped the wrong bounds
                val1 = FirstCurve.GetMinYValue(FirstCurve.MaximumDataXValue, ref condition1, ref condition2);
                modifier2 = LorraTix.CGraphElement.s_GreaterModifier;
            }

            if (LorraTix.CMathLib.ValidLogFloat(val1) && (RetVal < val1))
            {
                Modifier = modifier2;	// Get the proper bounds flag
                Condition = condition2;	// Get the proper trip condition
                RetVal = val1;
            }

            return RetVal;
        }


        internal override float GetMinYValue(float XValue, ref string Modifier, ref string Condition)
        {
            // MaxValue works as "nothing found yet". If neither curve gives a valid value, the
            // method returns UnknownValue.
            float RetVal = float.MaxValue;
            // Modifier is written by GetLimitedXValue and is never changed afterwards, even when X
            // is clipped again to the first curve.
            float clippedX = GetLimitedXValue(XValue, ref Modifier);

            // clip to maximum of the top
            if (!LorraTix.CMathLib.FloatLE(clippedX, this.FirstCurve.MaximumDataXValue, LorraTix.CGraphElement.nEndpointRoundingDigits4))
            {
                clippedX = FirstCurve.MaximumDataXValue;
            }

            // First the non-clipped value (since we are using min. it may be lowered by clipped value)
            string condition1 = string.Empty;
            string condition2 = string.Empty;
            float val1 = FirstCurve.GetMinYValue(clippedX, ref condition1, ref condition2);
            if (LorraTix.CMathLib.ValidLogFloat(val1))
            {
                Condition = condition2;	// Get the proper Dependent on condition
                RetVal = val1;
            }

            // Then the clipped value
            val1 = SecondCurve.GetMinYValue(clippedX, ref condition1, ref condition2);
            // The second curve wins only when it is valid and strictly lower, so on a tie the
            // first curve's condition is kept.
            if (LorraTix.CMathLib.ValidLogFloat(val1) && (RetVal > val1))
            {
                Condition = condition2;	// Get the proper Dependent on condition
                RetVal = val1;
            }

            if (LorraTix.CMathLib.FloatEqual(RetVal, float.MaxValue))
            {
                RetVal = LorraTix.CGraphElement.UnknownValue;
            }

            return RetVal;
        }

        // Summary:
        //     Get the index of the given element in the set of elements.
        protected new int SetOwner2(LorraTix.CGraphElement Element)
        {
            int nIndex = Elements.IndexOf(Element);
            return nIndex;
        }

        // Summary:
        //     Add the trip curves of the given element to the first and second curves.
        protected void AttachChild(TripCurvePair Element)
        {
            // Each child's minimum trip feeds the first curve and its maximum trip feeds the
            // second, so the band spans minimum to maximum.
            FirstCurve.Add(Element.MinimumTrip);
            SecondCurve.Add(Element.MaximumTrip);
            Element.OwnerElement = this;
        }

        // Summary:
        //     Set up the selection sizes of the element from a discrete setting.
        internal void SetDiscreteSelection(IDiscreteSetting Setting, LorraTix.CGraphElement Element, GraphElementValueGetter Getter, GraphElementValueSetter Setter, GraphElementClickHandler HitTestPoint)
        {
            if (Setting == null || !(Element is TripCurvePair))
            {
                return;
            }

            ValueGetter = Getter;
            ValueSetter = Setter;
            SelectedElement = (TripCurvePair)Element;

            int nSizeCount = Setting.Values.Length;
            // For continuous selection, one extra size is appended after the discrete values to
            // hold the free value, and it starts out as the current size. For example, 4 values
            // give 5 sizes, and size 4 is current.
            if (ContinuousSelection)
            {
                m_nCurrentSize = nSizeCount;
                nSizeCount++;
            }
            else
            {
                m_nCurrentSize = -1;
            }

            CompositeGraphElement[] sizes = new CompositeGraphElement[nSizeCount];
            System.Collections.ArrayList hitTestPoints = new System.Collections.ArrayList();
            for (int nSize = 0; nSize < nSizeCount; nSize++)
            {
                // Every size is a full clone of this group, so the selected child sits at the same
                // index nIndex in each clone.
                sizes[nSize] = (CompositeGraphElement)Clone();
                sizes[nSize].nCurrentSize = nSize;
                sizes[nSize].Label = null;
            }

            SelectionSizes = sizes;

            System.Drawing.Size offset = StdOffset;
            int nIndex = Elements.IndexOf(Element);
            System.Drawing.Point ptStart = HitTestPoint(Element, System.Drawing.Point.Empty);

            // This loop covers only the discrete values. The extra continuous size is not
            // recalculated here and gets no fast hit-test point.
            for (int nValue = 0; nValue < Setting.Values.Length; nValue++)
            {
                LorraTix.CGraphElement element = (LorraTix.CGraphElement)sizes[nValue].Elements[nIndex];

                // The current size is left as cloned, so it keeps the element's own value. Every
                // other size is driven to its setting, by name when the element selects discretely
                // and by value otherwise.
                if (nValue != m_nCurrentSize)
                {
                    if (SelectedElement.DiscreteSelection)
                    {
                        Setter(element, Setting.Names[nValue]);
                    }
                    else
                    {
                        Setter(element, Setting.Values[nValue]);
                    }
                }

                sizes[nValue].CalculateDataPoints(offset, true);
                sizes[nValue].m_ptFastHitTest = HitTestPoint(element, ptStart);
                hitTestPoints.Add(sizes[nValue].m_ptFastHitTest);

                // When no size is preset, the first size whose value equals the element's value
                // becomes the current size. If nothing matches, it stays at -1.
                if (m_nCurrentSize == -1 && LorraTix.CMathLib.Equal(Getter(element), Getter(Element)))
                {
                    m_nCurrentSize = nValue;
                }
            }

            if (ContinuousSelection)
            {
                AdjustContinuousFastHitTestPoints(sizes, hitTestPoints, false);
            }
            else
            {
                AdjustDiscreteFastHitTestPoints(sizes);
            }

            nCurrentSize = nTrySize = m_nCurrentSize;
            Moving = true;
        }

        // Summary:
        //     Set up the selection sizes of the element from a set of named settings.
        internal void SetNamedSelections(IFloatSetting[] Settings, LorraTix.CGraphElement Element, GraphElementValueGetter Getter, GraphElementValueSetter Setter, GraphElementClickHandler HitTestPoint)
        {
            if (Settings == null || !(Element is TripCurvePair))
            {
                return;
            }

            int nSizeCount = Settings.Length;
            m_nCurrentSize = -1;

            // A single discrete setting is split into "Low" and "High" range entries built from
            // its first two values. It gets one selection size per minimum value, plus one more.
            // The extra size, index 2, is the current one, so it is never passed to the setter and
            // keeps the element's present value.
            if (nSizeCount == 1 && Settings[0] is IDiscreteSetting)
            {
                DiscreteSelector = (IDiscreteSetting)Settings[0];
                nSizeCount = DiscreteSelector.MinimumValues.Length + 1;
                Settings = new IFloatSetting[]
                {
                    new ContinuousValue("Low", DiscreteSelector.Values[0], DiscreteSelector.MinimumValues[0], DiscreteSelector.MaximumValues[0]),
                    new ContinuousValue("High", DiscreteSelector.Values[1], DiscreteSelector.MinimumValues[1], DiscreteSelector.MaximumValues[1])
                };
                // Size 2 is the extra slot past the two range entries. Setting it here also skips
                // the Getter match in the loop below.
                m_nCurrentSize = 2;
            }

            ValueGetter = Getter;
            ValueSetter = Setter;
            SelectedElement = (TripCurvePair)Element;

            CompositeGraphElement[] sizes = new CompositeGraphElement[nSizeCount];
            for (int nSize = 0; nSize < nSizeCount; nSize++)
            {
                sizes[nSize] = (CompositeGraphElement)Clone();
                sizes[nSize].nCurrentSize = nSize;
                sizes[nSize].Label = null;
            }

            SelectionSizes = sizes;

            System.Drawing.Size offset = StdOffset;
            int nIndex = Elements.IndexOf(Element);
            System.Drawing.Point ptStart = HitTestPoint(Element, System.Drawing.Point.Empty);

            for (int nValue = 0; nValue < Settings.Length; nValue++)
            {
                LorraTix.CGraphElement element = (LorraTix.CGraphElement)sizes[nValue].Elements[nIndex];

                if (nValue != m_nCurrentSize)
                {
                    if (SelectedElement.DiscreteSelection)
                    {
                        Setter(element, Settings[nValue].Name);
                    }
                    else
                    {
                        Setter(element, Settings[nValue].NominalValue);
                    }
                }

                sizes[nValue].CalculateDataPoints(offset, true);
                sizes[nValue].m_ptFastHitTest = HitTestPoint(element, ptStart);

                if (m_nCurrentSize == -1 && LorraTix.CMathLib.Equal(Getter(element), Getter(Element)))
                {
                    m_nCurrentSize = nValue;
                }
            }

            // The discrete hit-test layout is applied only when no range expansion took place.
            // After expansion the size count is one more than the settings, so the points stay as
            // HitTestPoint returned them.
            if (nSizeCount == Settings.Length)
            {
                AdjustDiscreteFastHitTestPoints(sizes);
            }

            nCurrentSize = nTrySize = m_nCurrentSize;
            Moving = true;
        }

        // Summary:
        //     Set up the selection sizes of the element from a set of point settings.
        internal void SetPointSelections(IPointNominalSetting[] Settings, LorraTix.CGraphElement Element, GraphElementValueGetter Getter, GraphElementValueSetter Setter, GraphElementClickHandler HitTestPoint)
        {
            if (Settings == null || !(Element is TripCurvePair))
            {
                return;
            }

            int nSizeCount = Settings.Length;
            m_nCurrentSize = -1;

            // A single non-discrete point setting is expanded the same way: "Low" and "High" come
            // from the first two minimum and maximum pairs, and index 2 holds the current size.
            if (nSizeCount == 1 && !Settings[0].IsDiscrete())
            {
                ContinuousSelector = (IPointSetting)Settings[0];
                nSizeCount = ContinuousSelector.MinimumValues.Length + 1;
                Settings = new IPointNominalSetting[]
                {
                    new PointRangeValue("Low", ContinuousSelector.MinimumValues[0], ContinuousSelector.MaximumValues[0]),
                    new PointRangeValue("High", ContinuousSelector.MinimumValues[1], ContinuousSelector.MaximumValues[1])
                };
                m_nCurrentSize = 2;
            }

            ValueGetter = Getter;
            ValueSetter = Setter;
            SelectedElement = (TripCurvePair)Element;

            CompositeGraphElement[] sizes = new CompositeGraphElement[nSizeCount];
            for (int nSize = 0; nSize < nSizeCount; nSize++)
            {
                sizes[nSize] = (CompositeGraphElement)Clone();
                sizes[nSize].nCurrentSize = nSize;
                sizes[nSize].Label = null;
            }

            SelectionSizes = sizes;

            System.Drawing.Size offset = StdOffset;
            int nIndex = Elements.IndexOf(Element);
            System.Drawing.Point ptStart = HitTestPoint(Element, System.Drawing.Point.Empty);

            for (int nValue = 0; nValue < Settings.Length; nValue++)
            {
                LorraTix.CGraphElement element = (LorraTix.CGraphElement)sizes[nValue].Elements[nIndex];

                if (nValue != m_nCurrentSize)
                {
                    if (SelectedElement.DiscreteSelection)
                    {
                        Setter(element, Settings[nValue].Name);
                    }
                    else
                    {
                        Setter(element, Settings[nValue].NominalValue.Y);
                    }
                }

                sizes[nValue].CalculateDataPoints(offset, true);
                sizes[nValue].m_ptFastHitTest = HitTestPoint(element, ptStart);

                if (m_nCurrentSize == -1 && LorraTix.CMathLib.Equal(Getter(element), Getter(Element)))
                {
                    m_nCurrentSize = nValue;
                }
            }

            // Same rule as in the named selections: expanded ranges keep their raw hit-test
            // points.
            if (nSizeCount == Settings.Length)
            {
                AdjustDiscreteFastHitTestPoints(sizes);
            }

            nCurrentSize = nTrySize = m_nCurrentSize;
            // Unlike the other setups, this one switches moving mode on through Top.
            Top.Moving = true;
        }

        // Summary:
        //     Set up the selection sizes of the element from a set of range settings.
        internal void SetContinuousSelections(IPointSetting[] Settings, LorraTix.CGraphElement Element, GraphElementValueGetter Getter, GraphElementValueSetter Setter, GraphElementClickHandler HitTestPoint)
        {
            if (Settings == null || !(Element is TripCurvePair))
            {
                return;
            }

            int nSizeCount = Settings.Length;
            m_nCurrentSize = -1;

            ValueGetter = Getter;
            ValueSetter = Setter;
            SelectedElement = (TripCurvePair)Element;

            CompositeGraphElement[] sizes = new CompositeGraphElement[nSizeCount];
            for (int nSize = 0; nSize < nSizeCount; nSize++)
            {
                sizes[nSize] = (CompositeGraphElement)Clone();
                sizes[nSize].nCurrentSize = nSize;
                sizes[nSize].Label = null;
            }

            SelectionSizes = sizes;

            System.Drawing.Size offset = StdOffset;
            int nIndex = Elements.IndexOf(Element);
            System.Drawing.Point ptStart = HitTestPoint(Element, System.Drawing.Point.Empty);

            for (int nValue = 0; nValue < Settings.Length; nValue++)
            {
                LorraTix.CGraphElement element = (LorraTix.CGraphElement)sizes[nValue].Elements[nIndex];

                if (SelectedElement.DiscreteSelection)
                {
                    Setter(element, Settings[nValue].Name);
                }
                else
                {
                    // Range settings drive each size by the X of the range minimum; no size is
                    // kept as the current one.
                    Setter(element, Settings[nValue].Minimum.X);
                }

                sizes[nValue].CalculateDataPoints(offset, true);
                sizes[nValue].m_ptFastHitTest = HitTestPoint(element, ptStart);

                if (m_nCurrentSize == -1 && LorraTix.CMathLib.Equal(Getter(element), Getter(Element)))
                {
                    m_nCurrentSize = nValue;
                }
            }

            AdjustDiscreteFastHitTestPoints(sizes);

            nCurrentSize = nTrySize = m_nCurrentSize;
            Moving = true;
        }

        // Summary:
        //     Get whether the element should be filled when displayed or not
        internal override bool IsFilledShape
        {
            get
            {
                return true;
            }

        }

        // Summary:
        //     Get the first curve of this element.
        internal IntegratedCurveElement GetFirstCurve()
        {
            return this.FirstCurve;
        }

        // Summary:
        //     Get the annotation of this element.
        public string GetAnnotation()
        {
            return Annotation;
        }

        // Summary:
        //     Set the annotation of this element.
        public void SetAnnotation(string Value)
        {
            Annotation = Value;
        }

        // Summary:
        //     Get the second curve of this element.
        internal IntegratedCurveElement GetSecondCurve()
        {
            return this.SecondCurve;
        }

        // Summary:
        //     Set Moving(True) mode or Normal(False) mode.
        public override bool Moving
        {
            set
            {
                // Base class
                base.Moving = value;

                // Selector state lives only for one sizing session and is dropped when moving
                // ends.
                if (value == false)
                {
                    DiscreteSelector = null;

                    ContinuousSelector = null;

                    ValueGetter = null;

                    ValueSetter = null;

                    SelectedElement = null;
                }
            }
        }

        internal TripCurvePair NextChild(TripCurvePair element)
        {
            int nIndexOfElement = Elements.IndexOf(element);
            // The last child, or one not in the list, has no next child.
            if (0 <= nIndexOfElement)
            {
                if ((nIndexOfElement + 1) < Elements.Count)
                    return Elements[nIndexOfElement + 1] as TripCurvePair;
            }
            return null;
        }

        // Summary:
        //     Function to handle the mouse moving while the element is being sized.
        //
        // Parameters:
        //   pt:
        //     Relative mouse position.
        //
        // Returns:
        //     The selection size for the given mouse position.
        public override int OnMoving(System.Drawing.PointF pt)
        {
            int nSize = nCurrentSize;

            // When no size is being selected, the base class handles the move, and the early
            // return skips the size bookkeeping.
            if (m_SelectingSize)
            {
                if (m_SelectionSizes != null)
                {
                    if (ContinuousSelection == false)
                    {
                        nSize = base.OnMoving(pt);
                    }
                    else
                    {
                        // During continuous sizing, the mouse moves the selected child inside the
                        // current size. The size is recomputed and repainted only when the value
                        // read by ValueGetter actually changes.
                        int nIndex = Elements.IndexOf(SelectedElement);
                        LorraTix.CGraphElement element = (LorraTix.CGraphElement)((CompositeGraphElement)m_SelectionSizes[nCurrentSize]).Elements[nIndex];

                        object val1 = ValueGetter(element);
                        element.OnMoving(pt);
                        object val2 = ValueGetter(element);

                        if (!(LorraTix.CMathLib.Equal(val1, val2)))
                        {
                            Invalidate();
                            m_SelectionSizes[nCurrentSize].CalculateDataPoints(this.StdOffset, true);

                            nSize = nTrySize = nCurrentSize;
                        }
                    }
                }
            }
            else
            {
                return base.OnMoving(pt);
            }

            return nSize;
        }


        // Summary:
        //     Function instructing the element to paint its filled area. Only called for filled elements to make sure
        //     the area they occupy is excluded from others. Not really for painting directly!
        //
        // Parameters:
        //   ptOffset:
        //     Offset size of this element from its default position.
        internal override void OnPaintFill(System.Drawing.Size ptOffset, System.Drawing.Graphics g)
        {
            if (m_Path.PointCount > 0)
            {
                g.FillPath(m_FillBrush, m_Path);
            }

            // Then Sub-Elements
            foreach (LorraTix.CGraphElement element in childElements)
            {
                if (element.Enabled)
                {
                    element.OnPaintFill(ptOffset, g);
                }
            }
        }


        // Summary:
        //     Function to compute the Gdi+ Region that represents this elements exclusion zone. By default this is the
        //     same as it's path.
        internal override System.Drawing.Region GetRegionToExclude()
        {
            System.Drawing.Region ret_region = new System.Drawing.Region();
            // The region starts empty, so a transparent element with no enabled children excludes
            // nothing.
            ret_region.MakeEmpty();	   // zero

            // Add this element 
            if ((m_Path.PointCount > 0) && (IsTransparent() == false))
            {
                // This element
                ret_region.Union(m_Path);
            }

            // Then Sub-Elements
            foreach (LorraTix.CGraphElement element in childElements)
            {
                if (element.Enabled)
                {
                    // Add sub-element
                    ret_region.Union(element.GetRegionToExclude());
                }
            }

            return ret_region;
        }

        // Summary:
        //     Function that requests that the elements that should claim label space do so at this time.
        //
        // Parameters:
        //   Zones:
        //     An array the size of the number of allowable label positions. This is an array of Zone collections that
        //     represents where labels would like to be located.
        //   ImmovableObjects:
        //     An array the size of the number of allowable label positions. This is an array of Region objects that
        //     represents where labels should not be located (forbidden zones).
        //   graphics:
        //     Graphics object clip bounded to the whole label area.
        //   ResetLabels:
        //     A flag indicating whether to reset the label positions when the elements are no longer moving.
        internal override void GatherLabels(System.Collections.Generic.List<LabelZone>[] Zones, System.Drawing.Region[] ImmovableObjects, System.Drawing.Graphics graphics, bool ResetLabels)
        {
            // Index 1 is the default when no label is present. The band's own outline is then
            // marked as forbidden for labels at that index.
            int nLabelIndex = 1; // this should be the most frequent index

            if (Label != null)
            {
                nLabelIndex = Label.ZoneIndex;
            }

            // This element
            if (m_Path != null && m_Path.PointCount > 0)
            {
                ImmovableObjects[nLabelIndex].Union(m_Path);
            }

            // Sub-Elements
            foreach (LorraTix.CGraphElement element in childElements)
            {
                if (element.Enabled)
                {
                    // Get zones for the elements
                    element.GatherLabels(Zones, ImmovableObjects, graphics, ResetLabels);
                }
            }

            base.GatherLabels(Zones, ImmovableObjects, graphics, ResetLabels);
        }


        // Summary:
        //     Function to paint the element on the given graphics in the correct orientation.
        //
        // Parameters:
        //   ptOffset:
        //     Offset size of this element from its default position.
        //   graphics:
        //     Graphics to paint onto!
        public override void OnPaint(System.Drawing.Size ptOffset, System.Drawing.Graphics g)
        {
            if (XAxis != null && YAxis != null)
            {
                // Bass Class
                base.OnPaint(ptOffset, g);

                if (m_Path.PointCount > 0)
                {
                    g.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceOver;

                    // The band is filled only when each phase fault is not shown at the device.
                    // The outline is always drawn.
                    if (!Graph.ShowEachPhaseFaultAtTheDevice)
                    {
                        // Fill
                        g.FillPath(m_FillBrush, m_Path);
                    }

                    // Line
                    g.DrawPath(m_LinePen, m_Path);
                }

                // Children are painted only while selected, whether or not they are enabled.
                if (m_Selected == true)
                {
                    // Selected so we need to draw all sub-elements
                    foreach (LorraTix.CGraphElement element in Elements)
                    {
                        element.OnPaint(ptOffset, g);
                    }

                }
            }
        }

        internal TripCurvePair PreviousChild(TripCurvePair element)
        {
            int nIndexOfElement = Elements.IndexOf(element);
            // The first child, or one not in the list (IndexOf gives -1), has no previous child.
            if (0 <= (nIndexOfElement - 1))
            {
                if ((nIndexOfElement - 1) < Elements.Count)
                    return Elements[nIndexOfElement - 1] as TripCurvePair;
            }
            return null;
        }

        // Summary:
        //     Get/Set the scale factor for the element. Used in multi-directional elements to specify the offset within
        //     the current cycle of the element.
        public override float ScaleFactor
        {
            get
            {
                // The scale factor is read from the first child and written to every child. With
                // no children the base value is returned, and the setter leaves the base
                // untouched.
                if (0 < Elements.Count)
                {
                    LorraTix.CGraphElement element = Elements[0] as LorraTix.CGraphElement;

                    return element.ScaleFactor;
                }

                return base.ScaleFactor;
            }

            set
            {
                foreach (LorraTix.CGraphElement element in Elements)
                {
                    element.ScaleFactor = value;
                }
            }
        }


        // Summary:
        //     Selection property of the NorritixGraphElement object. This overrides the base-class Object::Selection property
        //     in order to propagate the selection status to all sub-elements.
        public override bool Selected
        {
            set
            {
                // Root Elements
                foreach (LorraTix.CGraphElement element in Elements)
                {
                    element.Selected = value;
                }

                // Base Class
                base.Selected = value;
            }
        }

        // Summary:
        //     Function to determine if the graph element is already selected to a position other than the original
        //     size.
        //
        // Parameters:
        //   nSelected:
        //     The current selected/moving size of the element.
        //   nOriginal:
        //     The initial selected size of the element.
        //
        // Returns:
        //     A flag indicating whether the given sizes indicates a state which has changed from the original.
        internal override bool SelectedNotOriginal(int nSelected, int nOriginal)
        {
            // An out-of-range original size never counts as changed.
            if ((nOriginal < 0) || (nOriginal >= this.SelectionSizes.Length))
            {
                return false;
            }

            if (DiscreteSelector == null && ContinuousSelector == null)
            {
                return base.SelectedNotOriginal(nSelected, nOriginal);
            }

            int index = Elements.IndexOf(SelectedElement);
            LorraTix.CGraphElement element = null;

            // With a getter available, the live selected element is compared with the original
            // size. Without one, the selected size is compared instead, using CompareTo.
            if (SelectedElement != null && ValueGetter != null)
            {
                element = (LorraTix.CGraphElement)((CompositeGraphElement)m_SelectionSizes[nOriginal]).Elements[index];
                return !LorraTix.CMathLib.Equal(ValueGetter(SelectedElement), ValueGetter(element));
            }

            element = (LorraTix.CGraphElement)((CompositeGraphElement)m_SelectionSizes[nSelected]).Elements[index];
            return (0 != SelectedElement.CompareTo(element));
        }

        [Editable]
        public override string SizeID
        {
            get
            {
                return sizeId;
            }

            set
            {
                sizeId = value;
            }
        }

        // Summary:
        //     Set the selection size.
        internal override int SizeSelected
        {
            set
            {
                m_nCurrentSize = value;

                // Only an index inside the size list is applied. Either way, the element then
                // leaves moving mode and becomes selected.
                if (m_SelectionSizes != null && m_nCurrentSize < m_SelectionSizes.Length)
                {
                    // With a getter and setter, only the value of the selected child is copied
                    // back from the chosen size. Otherwise the whole size is copied onto this
                    // element.
                    if (ValueGetter != null && ValueSetter != null)
                    {
                        int nIndex = Elements.IndexOf(SelectedElement);
                        LorraTix.CGraphElement element = (LorraTix.CGraphElement)((CompositeGraphElement)m_SelectionSizes[m_nCurrentSize]).Elements[nIndex];

                        ValueSetter(SelectedElement, ValueGetter(element));
                    }
                    else
                    {
                        // Copy sends a CompositeGraphElement on to CopyFrom, so both curves'
                        // settings come across as well.
                        Copy(m_SelectionSizes[m_nCurrentSize]);
                    }

                    OnDataChanged();
                }

                // Set the flags
                Moving = false;
                Selected = true;
            }
        }

        // Summary:
        //     Clear the given flag from this element and from both curves.
        //
        // Parameters:
        //   Flag:
        //     Designate the type of Disabled Condition Flags to clear.
        protected void ClearDisabledByAll(DisableFlag Flag)
        {
            BaseClearDisabledBy(Flag);

            if (GetFirstCurve() != null)
            {
                GetFirstCurve().BaseClearDisabledBy(Flag);
            }

            if (GetSecondCurve() != null)
            {
                GetSecondCurve().BaseClearDisabledBy(Flag);
            }
        }


        // Summary:
        //     Set the given flag on this element and on both curves.
        //
        // Parameters:
        //   Flag:
        //     Designate the type of Disabled Condition Flags to set.
        protected void SetDisabledByAll(DisableFlag Flag)
        {
            BaseSetDisabledBy(Flag);

            if (GetFirstCurve() != null)
            {
                GetFirstCurve().BaseSetDisabledBy(Flag);
            }

            if (GetSecondCurve() != null)
            {
                GetSecondCurve().BaseSetDisabledBy(Flag);
            }
        }


        internal override void UpdatePath(System.Drawing.Size ptOffset, bool bDescend)
        {
            // The path is rebuilt from scratch every time; without the reset, each update would
            // append another copy of both curves.
            m_Path.Reset();

            // When bDescend is false, the curves' existing paths are reused as they stand and only
            // this outline is rebuilt from them.
            if (bDescend == true)
            {
                FirstCurve.UpdatePath(ptOffset, bDescend);
                SecondCurve.UpdatePath(ptOffset, bDescend);
            }

            // Part 2: Create the path
            if (SecondCurve.Path.PointCount > 0)
            {
                // Add the devices
                m_Path.AddPath(SecondCurve.Path, true);
            }
            // The first curve is reversed before it is appended, so the outline runs out along the
            // second curve and back along the first, closing one polygon that FillPath can fill as
            // a band. Reverse changes FirstCurve.Path in place, so it is reversed back once the
            // outline has taken its points.
            if (FirstCurve.Path.PointCount > 0)
            {
                // Need to reverse these points so the path description is proper
                FirstCurve.Path.Reverse();

                // Add the devices
                m_Path.AddPath(FirstCurve.Path, true);

                FirstCurve.Path.Reverse();
            }


            // Update the select path
            UpdateSelectPath();


            // Part 3: Update sub-sizehandles locations
            UpdateSizeHandleLocations(ptOffset);
        }


        internal override void UpdateSizeHandleLocations(System.Drawing.Size ptOffset)
        {
            // Update all subelements
            ElementBlocker ginast_blocker_ = this.Blocker;
            // Child handles are updated only when there is no blocker, and only for children that
            // are enabled, visible and not clipped.
            if (ginast_blocker_ == null)
            {
                foreach (LorraTix.CGraphElement element in Elements)
                {
                    if (element.Enabled && !element.IsObscured && !element.IsClipped)
                    {
                        element.UpdateSizeHandleLocations(ptOffset);
                    }
                }
            }
        }

        internal bool IsNearerFirstCurve(System.Drawing.PointF ptLineStart)
        {
            // Nearness uses the general crosshair intercept of each curve, whatever the direction
            // of the move that asks for it.
            System.Drawing.PointF intercept_left = GetFirstCurve().CrosshairIntercept(ptLineStart);
            System.Drawing.PointF intercept_right = GetSecondCurve().CrosshairIntercept(ptLineStart);

            // A tie counts as nearer the second curve.
            if ((LorraTix.CMathLib.SqrDistanceLog(ptLineStart, intercept_left)) < (LorraTix.CMathLib.SqrDistanceLog(ptLineStart, intercept_right)))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
