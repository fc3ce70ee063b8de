/*
 * Plots copies of supplied graph elements for a report viewer and keeps that viewer's buttons,
 * status text, record selection and fault image in step with the graph. LoadGraphData rebuilds the
 * plot only when the element list has changed; otherwise it just reconnects time measurements and
 * crosshairs from stored element properties. While ScreenCaptureMode is not CAPTURE_NONE, the
 * mouse handlers run a rubber-band region capture; otherwise they pass events to the base graph
 * and report cursor coordinates. Graph properties are saved in a static dictionary shared by all
 * instances and picked by GraphPropertiesLoadKey, which each load clears.
 */
using RenvaRex;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Reflection;

namespace LorraTix
{
   public partial class AutoStarTCCGraph : CTCCGraph
   {
        #region Constructor

      /// <summary>
      /// Runs only the designer setup and zeroes the capture corners; no parent, viewer or cursors
      /// are set here.
      /// </summary>
      public AutoStarTCCGraph() 
      {
         // This call is required by the Windows Form Designer.
         InitializeComponent();
         // ptOriginal and ptLast hold the drag rectangle's corners in client coordinates during a
         // region capture.
         ptOriginal = new Point();
         ptLast = new Point();
      }

      /// <summary>
      /// Registers itself with the parent through SetAutoStarTCC, which Dispose undoes with
      /// ReleaseAutoStarTCC. It copies the parent's X-axis base values before computing the scale
      /// factor, because CalculateCurrentMultiplier reads the current base value.
      /// </summary>
      public AutoStarTCCGraph(FenbeRex.ValueFormatter Parent) : base(Parent.m_LORDELINGdtm, Parent.m_LORDELINGstrm)
      {
         // Legend, label dragging and guidelines start switched off for this graph.
         SetLegend(null);
         SetLabelMoveEnabled(false);
         SetShowGuidelinesEnabled(false);
         m_Parent = Parent;
         m_Parent.SetAutoStarTCC(this);

         // Embedded resources are looked up by their full manifest name, which includes the
         // LorraTix prefix.
         System.Reflection.Assembly assem = System.Reflection.Assembly.GetExecutingAssembly();
         System.IO.Stream stream = assem.GetManifestResourceStream("LorraTix.TimeDiffArrow.cur");
         m_TimeDiffTop = new Cursor(stream);

         stream = assem.GetManifestResourceStream("LorraTix.TimeDiffArrow2.cur");
         m_TimeDiffBottom = new Cursor(stream);

         InitCursorEvents();
         ShowVeryTopPhaseCurves = Parent.ShowVeryTopPhaseCurves;
         // All four autoscale flags start true, so the first load scales every axis to the data.
         m_GraphProps.m_AutoScale = new bool[] { true, true, true, true };
         // Copies each entry into this graph's own array, so the array object itself is not shared
         // with the parent.
         for (int i = 0; i < m_GraphProps.m_XAxisProps.m_BaseValues.Length; ++i)
         {
            m_GraphProps.m_XAxisProps.m_BaseValues[i] = Parent.GetGraphProperties().m_XAxisProps.m_BaseValues[i];
         }
         // Rescales the X axis from the base value copied just above.
         m_GraphProps.m_XAxisProps.ScaleFactor(CalculateCurrentMultiplier());

         // The replacement axis takes the grid, back brush and alpha of the current m_TopAxis, so
         // it must be configured before that field is overwritten below.
         m_AutoStarTop = new FenbeRex.TitledHorizontalAxis();
         m_AutoStarTop.SetGridProperties(m_TopAxis.GetGridProperties());
         m_AutoStarTop.Location = new System.Drawing.Point(40, 0);
         m_AutoStarTop.Size = new System.Drawing.Size(320, 40);
         m_AutoStarTop.TabIndex = 4;
         m_AutoStarTop.SetBackBrush(((FenbeRex.GraphComponent)m_TopAxis).GetBackBrush());
         ((FenbeRex.GraphComponent)m_AutoStarTop).SetBackAlpha(((FenbeRex.GraphComponent)m_TopAxis).GetBackAlpha());
         m_AutoStarTop.Recalculate();
         // From here on m_TopAxis refers to the titled axis; the previous axis object is no longer
         // held by this field.
         m_TopAxis = m_AutoStarTop;
      }
      /// <summary>
      /// Chains to the parent constructor, then stores the viewer. Without this overload m_Viewer
      /// stays null and the null-checked viewer calls in this class are skipped.
      /// </summary>
      public AutoStarTCCGraph(FenbeRex.ValueFormatter Parent, FenbeRex.AutoStarReportForm Viewer) : this(Parent)
      {
         m_Viewer = Viewer;
      }
      #endregion

      #region Cursor Functions
      /// <summary>
      /// Cancel the Current Measurement cursor
      /// </summary>
      public override void CancelTimeDifference()
      {
         // The base cancel runs first; then viewer button B is unchecked so the toolbar matches
         // the graph.
         base.CancelTimeDifference();

         // Sync the Viewer button
         if (m_Viewer != null) m_Viewer.UncheckButtonB();
      }

      /// <summary>
      /// Same pattern as the time difference cancel, but for the crosshair and viewer button C.
      /// </summary>
      public override void CancelCrosshairCursor()
      {
         base.CancelCrosshairCursor();

         // Sync the viewer button
         if (m_Viewer != null) m_Viewer.UncheckButtonC();
      }

      /// <summary>
      /// Also reached at the end of a region capture in the mouse-up handler, so finishing a
      /// capture unchecks viewer button A too.
      /// </summary>
      public override void CancelZoomWindow()
      {
         base.CancelZoomWindow();
         if (m_Viewer != null)
            m_Viewer.UncheckButtonA();
      }
      #endregion

      /// <summary>
      /// Returns 0 without reading either argument, so this graph never adds elements from XML.
      /// </summary>
      public override int AddXMLElements(string str, bool Init)
      {
         return 0;
      }

      #region Load Data
      /* Add Curves */

      public bool LoadGraphData(List<CGraphElement> Names, bool Redraw, AutoStarReportTableNames tabName, bool AllowLabelMove)
      {

         // Must be read before the load key is cleared at the end of this method. When saved
         // properties exist for the key, label positions are left as saved rather than forced.
         bool autoAdjustLabelMove = HasSavedGraphProperties();

         //If element are the same, then do not regeneration the tcc, just update the connection data to
         //the newly loaded data
         bool skipReload;
         // With Redraw set, a list holding equal elements in the same order counts as unchanged;
         // without it only the same list instance does. For example, a new list with the same
         // elements skips the rebuild when Redraw is true but rebuilds when it is false.
         if (Redraw)
         {
            skipReload = (m_ElementNames != null) &&
                         m_ElementNames.SequenceEqual(Names);
         }
         else
         {
            skipReload = (m_ElementNames != null) &&
                         ((object)m_ElementNames == (object)Names);
         }

         // A pending viewer load forces a rebuild even for a matching list. This path keeps the
         // current curves, reconnects measurement elements, redraws, and returns false to tell the
         // caller nothing was rebuilt.
         if (skipReload && !m_Viewer.LoadPending)
         {
            ConnectMeasurementGraphElements();
            UpdateGraph();
            // The key is cleared on this path as well, so saved properties are applied for one
            // load only.
            m_LoadGraphPropertiesKey = string.Empty;
            return false;
         }

         // we have changed out the graph element list. Clear the AutoStar ThroughFault shift
         ClearAutoStarThroughFaultShift();

         // The reference is stored, not a copy, so the instance comparison above tests against
         // this same object on the next call.
         m_ElementNames = Names;
         // Without a parent nothing is cleared or added, yet the new list is still stored and true
         // is returned.
         if (m_Parent != null)
         {
            // clear the graph
            Clear();

            // add the elements
            foreach (var item in Names)
            {
               // Null entries are skipped.
               if (item == null)
                  continue;
               // Only the clone is added to this graph; the font, label and visibility settings
               // below go to the clone.
               var item2 = (CGraphElement)item.CloneForNewGraph();

               //Set these graph's element id. DBID to item.DBID in case this element is integrated
               item2.m_Properties.m_DBID = item.DBID;
               // The clone is added before its defaults and visibility are set, and OnDataChanged
               // runs last once all of them are in place.
               AddElement(item2);
               InitializeDefaultElementProperties(item2);
               item2.HideNonEvaluationElements(tabName);
               item2.UpdateThroughFaultReferencekV();
               item2.OnDataChanged();
            }

            // update the graph
            SetAutoShift(GetGraphProperties().GetAutoShift());
            // Recomputed after all elements are in, from the current X-axis base value.
            m_GraphProps.m_XAxisProps.ScaleFactor(CalculateCurrentMultiplier());
            // Labels are repositioned only when the caller allows moves and no saved properties
            // exist for the load key; otherwise the graph is just repainted.
            if (AllowLabelMove && !autoAdjustLabelMove)
               DoForceLabelPositionUpdate();
            else
               Invalidate();
         }

         // Cleared after each load so a later load without a fresh key does not reuse old saved
         // properties.
         m_LoadGraphPropertiesKey = string.Empty;

         return true;
      }

      /// <summary>
      /// True only when a non-empty load key is set and the static dictionary holds an entry under
      /// that key.
      /// </summary>
      internal bool HasSavedGraphProperties()
      {
         bool res = false;
         if (!string.IsNullOrEmpty(m_LoadGraphPropertiesKey) && m_SavedGraphProperties != null && m_SavedGraphProperties.ContainsKey(m_LoadGraphPropertiesKey))
         {
            res = true;
         }
         return res;
      }

      /// <summary>
      /// Scale and layout are updated first, so measurement elements reconnect against the new
      /// axes.
      /// </summary>
      internal void UpdateAfterLoad(bool reloadSavedGraphProperties)
      {
         AutoScaleGraph();
         OnLayoutChanged();
         if (reloadSavedGraphProperties) { ConnectMeasurementGraphElements(); }
      }

      /// <summary>
      /// Sets bus and device label fonts to 7 points, keeping family and style, and allows label
      /// moves on every copy. For transformers, when the viewer has rules, it stores whichever rule
      /// set's CheckOverload flag applies.
      /// </summary>
      void InitializeDefaultElementProperties(CGraphElement copy)
      {
         copy.m_Properties.m_BusLabelFont = new Font(copy.m_Properties.m_BusLabelFont.FontFamily, 7, copy.m_Properties.m_BusLabelFont.Style);
         copy.m_Properties.m_DeviceLabelFont = new Font(copy.m_Properties.m_DeviceLabelFont.FontFamily, 7, copy.m_Properties.m_DeviceLabelFont.Style);
         copy.m_Properties.m_AllowLabelMove = true;
         //override the 'Check Overloads' option for transformers
         if (copy is CTransformer && m_Viewer != null && m_Viewer.GetRules() != null)
         {
            CTransformer xfmr = copy as CTransformer;
            if (xfmr != null)
            {
               float highSide, lowSide;
               // LVLimit equal to 1 gives a threshold of 1, any other value 0.6. If any winding kV
               // is above it, the HV rule applies. For example, with 0.6 and windings 13.8/0.48/0,
               // 13.8 picks HV; with 0.48/0.24/0 no winding exceeds it and the LV rule is used.
               lowSide = (m_Viewer.GetRules().transformerHVRuleProps.LVLimit == 1) ? 1f : (float)0.6f;
               if (lowSide < xfmr.PrimkV || lowSide < xfmr.SeckV || lowSide < xfmr.TerkV)
               {
                  copy.m_Properties.m_ExtraProps[CTransformer.ShowOverloadKey] = m_Viewer.GetRules().transformerHVRuleProps.CheckOverload;
               }
               else
               {
                  copy.m_Properties.m_ExtraProps[CTransformer.ShowOverloadKey] = m_Viewer.GetRules().transformerLVRuleProps.CheckOverload;
               }
            }
         }
      }
      #endregion Load

      #region AutoScale
      /// <summary>
      /// When m_AutoStarPlotkV is a valid log value, the plot voltage is that value times 1000 and
      /// the base calculation is bypassed; for example, 13.8 kV gives 13800 V. In every case the
      /// bus id is set to DefaultDBID, so no bus is tied to the scale.
      /// </summary>
      public override void CalculateAutoScale(out float CurrentMultiplier, out float PlotVoltage, out DBID AutoScaleBusDbid)
      {
         if (CMathLib.ValidLogFloat(m_AutoStarPlotkV))
         {
            PlotVoltage = m_AutoStarPlotkV * 1000; //convert kV to volts
            CurrentMultiplier = CalculateCurrentMultiplier(PlotVoltage);
         }
         else
         {
            base.CalculateAutoScale(out CurrentMultiplier, out PlotVoltage, out AutoScaleBusDbid);
         }

         AutoScaleBusDbid = DBID.DefaultDBID;
      }

      /// <summary>
      /// Crosshairs recalculate and time measurements refresh from curve data; other plotted
      /// elements are untouched.
      /// </summary>
      public virtual void UpdateMeasurementElement()
      {
         foreach (CGraphElement elem in m_PlotElements)
         {
            if (elem is Crosshair)
            {
               (elem as Crosshair).RecalculateOnChange();
            }
            else if (elem is CTimeMeasurement)
            {
               (elem as CTimeMeasurement).OnCurveDataChanged();
            }
         }
      }

      /// <summary>
      /// The base autoscale changes the axes first, then measurement elements are refreshed so they
      /// follow the new scale.
      /// </summary>
      public override void DoAutoScale()
      {
         base.DoAutoScale();
         UpdateMeasurementElement();
      }

      protected float CalculateCurrentMultiplier()
      {
         return CalculateCurrentMultiplier(m_GraphProps.m_XAxisProps.BaseValue());
      }
      #endregion AutoScale

      #region Events

      #region overridden properties
      /// <summary>
      /// Only the setter is overridden and it forwards to the base; the getter is inherited
      /// unchanged.
      /// </summary>
      public override System.Windows.Forms.Cursor Cursor
      {
         set
         {
            base.Cursor = value;

         }
      }

      #endregion
      /// <summary>
      /// Handle the Current measurement algorithm and time measurement
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      protected override void CAlneBex_MouseUp(object sender, MouseEventArgs e)
      {
         // With a capture active and the button held, this erases the frame, builds a rectangle,
         // captures that screen region and ends capture mode. Otherwise it wraps base handling in
         // the viewer's wait cursor and refreshing flag.
         Rectangle rect;
         if (m_haveMouse && m_screenCapture != CAPTURE_NONE)
         {
            m_haveMouse = false;

            // An X of -1 means no frame has been drawn since mouse-down. A reversible frame drawn
            // twice cancels out, so redrawing the same corners erases it.
            if (ptLast.X != -1)
            {
               Point pt = new Point(e.X, e.Y);

               DrawReversibleRectangle(ptOriginal, ptLast);
            }
            FenbeRex.RegionCapture.CopyToClipboard = true;
            rect = new Rectangle();
            // Normalizes the corners to a positive size. For example, original (200,50) and last
            // (120,90) give X 120, width 80, Y 50, height 40.
            if (ptOriginal.X < ptLast.X)
            {
               rect.X = ptOriginal.X;
               rect.Width = ptLast.X - ptOriginal.X;
            }
            else
            {
               rect.X = ptLast.X;
               rect.Width = ptOriginal.X - ptLast.X;
            }

            if (ptOriginal.Y < ptLast.Y)
            {
               rect.Y = ptOriginal.Y;
               rect.Height = ptLast.Y - ptOriginal.Y;
            }
            else
            {
               rect.Y = ptLast.Y;
               rect.Height = ptOriginal.Y - ptLast.Y;
            }

            // A click without a drag, or a drag under 10 pixels in either direction, captures the
            // whole control instead, with width and height reduced by 3. For example, an 8 by 40
            // drag captures the whole control.
            if ((ptLast.X == -1 && ptLast.Y == -1) ||
                ((Math.Abs(rect.Width) < 10) || (Math.Abs(rect.Height) < 10)))
            {
               rect = this.Bounds;
               rect.Width -= 3;
               rect.Height -= 3;
            }
            // The capture takes a screen position, so the top-left corner is converted; ptOriginal
            // is reused for it before being reset below.
            ptOriginal = this.PointToScreen(new Point(rect.X, rect.Y));

            // The last argument is true only in clipboard mode.
            FenbeRex.RegionCapture.CaptureRegion(Handle, ptOriginal, new Point(0, 0),
               rect, string.Empty, string.Empty, m_screenCapture == CAPTURE_CLIPBOARD);

            ptLast.X = -1;
            ptLast.Y = -1;
            ptOriginal.X = -1;
            ptOriginal.Y = -1;
            // The mode reads CAPTURE_NONE while the viewer's EMF capture runs. It is set to
            // CAPTURE_NONE again right after this block.
            if (m_screenCapture == CAPTURE_EMF)
            {
               m_screenCapture = CAPTURE_NONE;
               m_Viewer.ReportOptions.CaptureEMF(m_Viewer.Handle);
               m_screenCapture = CAPTURE_EMF;
            }
            m_screenCapture = CAPTURE_NONE;
            CancelZoomWindow();
         }
         else
         {
            // Base handling may create or load an element, so the viewer shows a wait cursor and
            // refreshing state meanwhile. The viewer's previous cursor is restored afterwards.
            Cursor cursor = null;
            if (m_Viewer != null)
            {
               m_Viewer.SetRefreshing(true);

               // display the WaitCursor during the creation/loading of the element
               cursor = m_Viewer.Cursor;
               m_Viewer.Cursor = Cursors.WaitCursor;
            }

            base.CAlneBex_MouseUp(sender, e);

            if (m_Viewer != null)
            {
               m_Viewer.SetRefreshing(false);

               // restore the cursor
               m_Viewer.Cursor = cursor;
            }
         }
      }

      protected override void CAlneBex_MouseMove(object sender, MouseEventArgs e)
      {
         // During a capture drag, the previous frame is erased if one exists and a new one is
         // drawn to the current point. ptLast is updated in between, so the next move erases the
         // right frame.
         if (m_screenCapture != CAPTURE_NONE && m_haveMouse)
         {
            Point pt = new Point(e.X, e.Y);
            //	      Erase the old rectangle
            if (ptLast.X != -1)
            {
               DrawReversibleRectangle(ptOriginal, ptLast);
            }
            ptLast = pt;
            //	      Draw the new rectangle  by calling DrawReversibleRectangle again.
            DrawReversibleRectangle(ptOriginal, pt);
         }
         else
         {
            // Outside a capture, the point is mapped to logical coordinates and shifted by the
            // plot window's origin, since the axis maps work relative to the plot window. X is
            // formatted as seconds to milliseconds, Y as a short float, and the text goes to the
            // viewer's status bar.
            string text = string.Empty;
            PointF pt = MapBaseScreenPointToLogicalPoint(e.Location);
            pt.X = pt.X - m_PlotWindowRect.Location.X;
            pt.Y = pt.Y - m_PlotWindowRect.Location.Y;

            float ctime = XMap.ConvertToUser(pt.X);
            float ikA = YMap.ConvertToUser(pt.Y);
            text = string.Format(FenbeRex.ResourceText.GetText("StatusTextFormat"),
                    FenbeRex.ValueFormatter.FormatSecondToMilliSeconds(ctime),
                    FenbeRex.ValueFormatter.FormatFloatToShortString(ikA));

            if (m_Viewer != null)
            {
               m_Viewer.SetStatusText(text);
            }
            base.CAlneBex_MouseMove(sender, e);
         }
      }

      /// <summary>
      /// Both points are converted to screen coordinates because DrawReversibleFrame works on the
      /// screen. After normalizing to a positive size, a dashed frame is drawn; drawing the same
      /// rectangle again restores the pixels beneath.
      /// </summary>
      void DrawReversibleRectangle(System.Drawing.Point p1, System.Drawing.Point p2)
      {
         Rectangle rect;
         rect = new Rectangle();
         p1 = PointToScreen(p1);
         p2 = PointToScreen(p2);
         if (p1.X < p2.X)
         {
            rect.X = p1.X;
            rect.Width = p2.X - p1.X;
         }
         else
         {
            rect.X = p2.X;
            rect.Width = p1.X - p2.X;
         }

         if (p1.Y < p2.Y)
         {
            rect.Y = p1.Y;
            rect.Height = p2.Y - p1.Y;
         }
         else
         {
            rect.Y = p2.Y;
            rect.Height = p1.Y - p2.Y;
         }

         ControlPaint.DrawReversibleFrame(rect, Color.Red, FrameStyle.Dashed);
      }
      /// <summary>
      /// In capture mode, this records the start corner, marks that no frame is drawn, and returns
      /// without base handling. Otherwise the base selects an object, and the viewer is told which
      /// record to select.
      /// </summary>
      internal override void CAlneBex_MouseDown(object sender, MouseEventArgs e)
      {
         if (m_screenCapture != CAPTURE_NONE)
         {
            m_haveMouse = true;
            ptOriginal.X = e.X;
            ptOriginal.Y = e.Y;
            ptLast.X = -1;
            ptLast.Y = -1;
            return;
         }
         base.CAlneBex_MouseDown(sender, e);
         if (m_Viewer != null)
         {
            // A selected label counts as its owner element. A non-empty VeryTopName selects that
            // record; no selection clears the viewer's selection with an empty identifier; a
            // selection with an empty name leaves it unchanged.
            CGraphElement copy = m_SelectedPlotObject as CGraphElement;
            if (copy == null && m_SelectedPlotObject is FenbeRex.LabelElement)
            {
               copy = (m_SelectedPlotObject as FenbeRex.LabelElement).Owner;
            }
            if (copy != null)
            {
               string veryTopName = copy.VeryTopName;
               if (!string.IsNullOrEmpty(veryTopName))
               {
                  m_Viewer.SelectRecordByIdentifier(veryTopName);
                  return;
               }
            }
            else
            {
               m_Viewer.SelectRecordByIdentifier(string.Empty);
            }
         }
      }

      #endregion Events

      #region Properties

      #region Fault Type
      public override CoordinationFaultEnum FaultType
      {
         get
         {
            return base.FaultType;
         }
         set
         {
            // The change is detected before the base setter updates m_FaultType. The viewer image
            // and the arrow are refreshed only when the value really changes and a viewer exists.
            bool bchanged = (m_FaultType != value);
            base.FaultType = value;
            if (bchanged && m_Viewer != null)
            {
               m_Viewer.UpdateFaultImage(value);

               // Notify graph shift
               UpdateMaxFaultArrow();
            }
         }
      }

      /// <summary>
      /// Acts only while the through-fault shift is on and both coordination shapes are set. It
      /// recomputes the through-fault current, reads the ground (3I0) or phase maximum from the
      /// downstream shape, and pushes it to the arrow along with the downstream base kV.
      /// </summary>
      private void UpdateMaxFaultArrow()
      {
         if (m_AutoStarShift && m_CoordinationUpstream != null && m_CoordinationDownstream != null)
         {
            bool AnySelected = false;
            ZoneEvaluationVisitor.SetThroughFaultCurrent(m_CoordinationUpstream, m_CoordinationDownstream, this, ref	AnySelected);

            float f = 0.0f;
            if (m_FaultType == CoordinationFaultEnum.Ground)
            {
               f = m_CoordinationDownstream.MaxThroughFaultAmps3I0;
            }
            else
            {
               f = m_CoordinationDownstream.MaxThroughFaultAmps;
            }
            //update displayed max fault arrow
            if (m_MaximumCurrentArrow != null)
            {
               m_MaximumCurrentArrow.CurrentValue = f;
               m_MaximumCurrentArrow.BasekV = m_CoordinationDownstream.BasekV;
               m_MaximumCurrentArrow.OnDataChanged();
            }
         }
      }
      #endregion

      #region Combine Curve
      /// <summary>
      /// Every set also pushes the new state to the viewer's integration control.
      /// </summary>
      public override bool CombinedCurves
      {
         get
         {
            return base.CombinedCurves;
         }
         set
         {
            base.CombinedCurves = value;
            if (m_Viewer != null)
            {
               m_Viewer.SetIntegrationState(value);
            }
         }
      }

      /// <summary>
      /// Every set also enables or disables the viewer's integrate control.
      /// </summary>
      public override bool CombinedCurvesEnable
      {
         get
         {
            return base.CombinedCurvesEnable;
         }
         set
         {
            base.CombinedCurvesEnable = value;
            if (m_Viewer != null)
            {
               m_Viewer.SetIntegrateEnabled(value);
            }
         }
      }
      #endregion

      #region Measurement
      /// <summary>
      /// Connect the Measurement elements because XMap and YMap changed
      /// </summary>
      public override void ConnectMeasurementGraphElements()
      {
         // Walks the stored element properties and recreates time measurements and crosshairs that
         // have a non-default local DBID but no element in the graph yet. The GetElement check
         // keeps repeated calls from adding duplicates.
         System.Collections.IDictionaryEnumerator en = m_GraphProps.m_GraphElementProps.GetEnumerator();
         while (en.MoveNext())
         {
            DBID key = (DBID)en.Key;
            CGraphElementProperties prop = (CGraphElementProperties)en.Value;
            if (prop.m_DBID is DBID && !CGraphElement.DefaultDBID.Equals(prop.m_DBID) &&
                (CGraphElement.LocalGID == ((DBID)prop.m_DBID).gid) && GetElement((DBID)prop.m_DBID) == null)
            {
               // A time measurement is added only when it reports Available; a crosshair only
               // needs to be non-null. Both also need a non-negative next curve id.
               if (prop.m_ElementType == typeof(CTimeMeasurement))
               {
                  CTimeMeasurement E = CTimeMeasurement.Create(prop, this);
                  if (E != null && E.Available)
                  {
                     if (m_GraphProps.GetNextCurveID() >= 0)
                        m_StandardElements.Add(E);
                  }
               }
               else if (prop.m_ElementType == typeof(Crosshair))
               {
                  Crosshair E = Crosshair.Create(prop, this);
                  if (E != null)
                  {
                     if (m_GraphProps.GetNextCurveID() >= 0)
                        m_StandardElements.Add(E);
                  }
               }
            }
         }
         // The connection flag is cleared before ConnectElements runs.
         NeedConnection = false;
         ConnectElements();
      }
      #endregion

      #region AutoStar Through Fault Shift
      /// <summary>
      /// Needs both lists non-empty, and only the first upstream name is used. IsChangingState is
      /// held true for the duration and reset at the end, including when no shape is found.
      /// </summary>
      internal void SetAutoStarThroughFaultShift(List<string> Upstream, List<string> Downstream, bool StatusColumnClicked = false)
      {

         if (Upstream == null || Upstream.Count == 0 || Downstream == null || Downstream.Count == 0)
         {
            return;
         }

         IsChangingState = true;

         //find graph element from device
         var DevUp = GetElementByDevice(Upstream[0]);
         if (DevUp != null)
         {
            IntegratedShape graphElementUp = GetElementAsIntegratedShape(DevUp);
            if (graphElementUp != null)
            {
               m_CoordinationUpstream = graphElementUp;
               DevUp = GetElementByDevice(Downstream[0]);

               IntegratedShape graphElementDown = null;
               List<IntegratedShape> downStreamGraphElements = new List<IntegratedShape>();

               // Each downstream name is mapped to its integrated shape; nulls and duplicates are
               // dropped.
               foreach (string downstreamElement in Downstream)
               {
                  DevUp = GetElementByDevice(downstreamElement);
                  var downstreamGraphElement = GetElementAsIntegratedShape(DevUp);
                  if (downstreamGraphElement != null && !downStreamGraphElements.Contains(downstreamGraphElement))
                  {
                     downStreamGraphElements.Add(downstreamGraphElement);
                  }
               }

               if (downStreamGraphElements.Count > 0)
               {
                  bool AnySelected = false;

                  // The visitor chooses the downstream shape and returns it through the ref
                  // argument.
                  ZoneEvaluationVisitor.SetMaxThroughFaultCurrent(graphElementUp, downStreamGraphElements, this, ref AnySelected, ref graphElementDown);
                  m_CoordinationDownstream = graphElementDown;

                  //update displayed max fault arrow
                  float PhaseCurrentValue = 0.0f;
                  if (m_FaultType == CoordinationFaultEnum.Ground)
                  {
                     PhaseCurrentValue = graphElementDown.MaxThroughFaultAmps3I0;
                  }
                  else
                  {
                     PhaseCurrentValue = graphElementDown.MaxThroughFaultAmps;
                  }
                  // If the value is not a valid log value, the axis display and shift flag are
                  // left as they were.
                  if (CMathLib.ValidLogFloat(PhaseCurrentValue))
                  {
                     // Both branches switch the axis to a user-defined kV display. Only a status
                     // column click adds a new maximum-current arrow, with the next curve id, and
                     // turns the shift on.
                     if (StatusColumnClicked)
                     {
                        m_GraphProps.m_XAxisProps.DisplaykV(DisplaykVEnum.UserDefined);
                        UpdateAxisLabel((FenbeRex.Axis)XMap);

                        m_MaximumCurrentArrow = new FenbeRex.COTIMaximumCurrentArrow();
                        m_MaximumCurrentArrow.DBID = new DBID(CGraphElement.LocalGID, m_GraphProps.GetNextCurveID());
                        AddElement(m_MaximumCurrentArrow);
                        m_MaximumCurrentArrow.CurrentValue = PhaseCurrentValue;
                        m_MaximumCurrentArrow.BasekV = graphElementDown.BasekV;
                        m_MaximumCurrentArrow.OnDataChanged();

                        m_AutoStarShift = true;
                     }
                     else
                     {
                        m_GraphProps.m_XAxisProps.DisplaykV(DisplaykVEnum.UserDefined);
                        UpdateAxisLabel((FenbeRex.Axis)XMap);
                        m_AutoStarShift = false;
                     }
                  }
               }
            }
         }

         IsChangingState = false;
      }

      /// <summary>
      /// Does nothing unless the shift is on. It resets every element's AutoShiftFactor to 1, drops
      /// both coordination shapes, re-enables autoscale and returns the axis to kV display. The
      /// arrow is removed and the flag cleared only when an arrow exists.
      /// </summary>
      internal void ClearAutoStarThroughFaultShift()
      {
         if (m_AutoStarShift)
         {
            foreach (CGraphElement iter in m_Elements)
            {
               iter.AutoShiftFactor = 1f;
            }

            m_CoordinationUpstream = null;
            m_CoordinationDownstream = null;

            m_GraphProps.AutoScale = true;
            m_GraphProps.m_XAxisProps.DisplaykV(DisplaykVEnum.DisplaykV);
            UpdateAxisLabel((FenbeRex.Axis)XMap);
            if (m_MaximumCurrentArrow != null)
            {
               RemoveElement(m_MaximumCurrentArrow, true);
               m_MaximumCurrentArrow = null;
               m_AutoStarShift = false;
            }
         }
      }

      /// <summary>
      /// This value is read by CalculateAutoScale to override the plot voltage.
      /// </summary>
      internal override float AutoStarPlotkV
      {
         get { return m_AutoStarPlotkV; }
         set { m_AutoStarPlotkV = value; }
      }

      public bool AutoStarShift
      {
         get { return m_AutoStarShift; }
         set { m_AutoStarShift = value; }
      }

      /// <summary>
      /// Joins element IDs with "\n" and no trailing separator; for example, A, B, C gives
      /// "A\nB\nC". Order matters, and an empty list gives an empty string.
      /// </summary>
      private string MakeNamesKey(List<CGraphElement> Elements)
      {
         StringBuilder sb = new StringBuilder();
         bool need_line_break = false;
         foreach (CGraphElement iter in Elements)
         {
            if (need_line_break)
            {
               sb.Append("\n");
            }
            else
            {
               need_line_break = true;
            }
            sb.Append(iter.ID);
         }
         return sb.ToString();
      }

      /// <summary>
      /// Builds the same format from plain names, so both overloads give one key when IDs match
      /// names.
      /// </summary>
      private string MakeNamesKey(List<string> Names)
      {
         StringBuilder sb = new StringBuilder();
         bool need_line_break = false;
         foreach (string iter in Names)
         {
            if (need_line_break)
            {
               sb.Append("\n");
            }
            else
            {
               need_line_break = true;
            }
            sb.Append(iter);
         }
         return sb.ToString();
      }

      /// <summary>
      /// Looks for stored properties tagged with this names key and returns the element with that
      /// DBID, or creates one from the properties. If none matches, it returns a new empty shape
      /// with the default DBID, which callers use to tell that it is new.
      /// </summary>
      private IntegratedShape ReloadIntegratedCurve(string NamesKey)
      {
         IntegratedShape integratedCurve = null;
         System.Collections.IDictionaryEnumerator en = GetGraphProperties().m_GraphElementProps.GetEnumerator();
         while (en.MoveNext())
         {
            CGraphElementProperties prop = en.Value as CGraphElementProperties; ;
            if (prop != null && prop.m_ExtraProps != null && prop.m_ExtraProps.Contains(s_AutoStarIntegratedCurveNamesKey)
               && prop.m_ExtraProps[s_AutoStarIntegratedCurveNamesKey].ToString() == NamesKey)
            {
               DBID id = prop.m_DBID as DBID;
               if (id != null)
               {
                  CGraphElement existing = FindElement(id);
                  if (existing == null)
                  {
                     integratedCurve = IntegratedShape.Create(prop, this);
                  }
                  else
                  {
                     integratedCurve = existing as IntegratedShape;
                  }
               }

               if (integratedCurve != null)
               {
                  return integratedCurve;
               }
            }
         }
         integratedCurve = new IntegratedShape();
         return integratedCurve;
      }

      /// <summary>
      /// A null element aborts before anything changes, and the call returns early if the curve
      /// already holds exactly these top curves. Each element leaves any other integrated shape,
      /// which is removed, and joins the target; the loop stops if another shape already covers the
      /// set.
      /// </summary>
      internal void IntegrateCurvesByElementList(List<CGraphElement> Elements)
      {
         string namesKey = MakeNamesKey(Elements);
         IntegratedShape integratedCurve = ReloadIntegratedCurve(namesKey);
         List<DBID> IDs = new List<DBID>();
         foreach (CGraphElement iter in Elements)
         {
            if (iter == null) { return; }
            IDs.Add(iter.DBID);
         }
         if (integratedCurve.CompareTopCurves(IDs)) { return; }
         foreach (DBID id in IDs)
         {
            CGraphElement element = GetElement(id);
            if (HasIntegratedShape(element))
            {
               IntegratedShape comboCurve = GetElementAsIntegratedShape(element);
               if (comboCurve.CompareTopCurves(IDs))
               {
                  //already an integrated curve for this subset
                  break;
               }
               if (comboCurve == integratedCurve)
               {
                  //don't try to integrate a curve with itself
                  continue;
               }
               else
               {
                  //We need to delete that combination curve, and add to new one
                  RemoveElement(comboCurve, true);
               }
            }
            if (element != null)
            {
               element.AddToIntegratedCurve(integratedCurve);
            }
         }

         //don't save if the item was newly created and no elements were added
         if (integratedCurve.DBID.CompareTo(CGraphElement.DefaultDBID) == 0)
         {
            integratedCurve.DBID = GetNextDBID();
            AddElement(integratedCurve);
            if (integratedCurve.m_Properties.m_ExtraProps == null)
            {
               integratedCurve.m_Properties.m_ExtraProps = new System.Collections.Hashtable();
            }
            integratedCurve.m_Properties.m_ExtraProps[s_AutoStarIntegratedCurveNamesKey] = namesKey;
         }

         // With no series coordination graph, a curve holding 0 curves enables integration but
         // leaves it off, while 3 curves turns it on and disables the control. With a series graph
         // both are true. Each set also reaches the viewer.
         CombinedCurvesEnable = (0 == integratedCurve.MaxCurveCount) ? true : (null != GetSeriesCoordinationGraph()) ? true : false;
         CombinedCurves       = ((null != GetSeriesCoordinationGraph())) ? true : !(0 != integratedCurve.MaxCurveCount) ? false : true;
      }

      /// <summary>
      /// Works like the element-list version but looks elements up by device name, with no null
      /// abort and no whole-set check before the loop.
      /// </summary>
      internal void IntegrateCurvesByName(List<string> Names)
      {
         string namesKey = MakeNamesKey(Names);
         IntegratedShape integratedCurve = ReloadIntegratedCurve(namesKey);
         foreach (string name in Names)
         {
            CGraphElement element = GetElementByDevice(name);
            if (HasIntegratedShape(element))
            {
               IntegratedShape comboCurve = GetElementAsIntegratedShape(element);
               if (comboCurve.CompareTopCurves(Names))
               {
                  //already an integrated curve for this subset
                  break;
               }
               if (comboCurve == integratedCurve)
               {
                  //don't try to integrate a curve with itself
                  continue;
               }
               else
               {
                  //We need to delete that combination curve, and add to new one
                  RemoveElement(comboCurve, true);
               }
            }
            if (element != null)
            {
               element.AddToIntegratedCurve(integratedCurve);
            }
         }

         //don't save if the item was newly created and no elements were added
         if (integratedCurve.DBID.CompareTo(CGraphElement.DefaultDBID) == 0)
         {
            integratedCurve.DBID = GetNextDBID();
            AddElement(integratedCurve);
            if (integratedCurve.m_Properties.m_ExtraProps == null)
            {
               integratedCurve.m_Properties.m_ExtraProps = new System.Collections.Hashtable();
            }
            integratedCurve.m_Properties.m_ExtraProps[s_AutoStarIntegratedCurveNamesKey] = namesKey;
         }

         CombinedCurvesEnable = (0 == integratedCurve.MaxCurveCount) ? true : (null != GetSeriesCoordinationGraph()) ? true : false;
         CombinedCurves = ((null != GetSeriesCoordinationGraph())) ? true : !(0 != integratedCurve.MaxCurveCount) ? false : true;
      }

      /// <summary>
      /// The element is found by name; both visibility flags are set before connecting and
      /// relayout.
      /// </summary>
      internal void SetCurveVisibilty(string Damage, bool Visible)
      {
         var dev = GetElementByName(Damage);
         if (dev != null)
         {
            dev.m_Properties.m_ShowInGraph = Visible;  //this must be executed from here as well as below
            dev.m_Properties.m_Visible = Visible;
            ConnectElements();
            dev.OnLayoutChanged();
         }
      }
      #endregion

      #region Saved Graph Properties
      /// <summary>
      /// The dictionary is static, so this clears saved properties for every instance.
      /// </summary>
      public static void ClearSavedAutoStarGraphProperties()
      {
         if (m_SavedGraphProperties != null)
         {
            m_SavedGraphProperties.Clear();
         }
      }

      internal string GraphPropertiesLoadKey
      {
         get { return m_LoadGraphPropertiesKey; }
         // Element properties are reset on every set, even with an empty key. The saved entry is
         // applied only when one exists under the new key.
         set
         {
            m_LoadGraphPropertiesKey = value;
            GetGraphProperties().m_GraphElementProps.Reset();
            if (value != string.Empty && m_SavedGraphProperties != null && m_SavedGraphProperties.ContainsKey(value))
            {
               SetSavedGraphProperties(GetSavedGraphProperties());
            }
         }
      }

      /// <summary>
      /// Creates the dictionary on first use, so callers never receive null.
      /// </summary>
      internal Dictionary<string, Object> SavedGraphProperties
      {
         get
         {
            if (m_SavedGraphProperties == null)
               m_SavedGraphProperties = new Dictionary<string, Object>();
            return m_SavedGraphProperties;
         }
      }

      /// <summary>
      /// Stores a copy made with CopyAllFrom, so later edits to the live properties don't touch the
      /// saved entry. An existing key is overwritten.
      /// </summary>
      internal void GraphPropertiesSave(string Key, CGraphProperties prop)
      {
         if (m_SavedGraphProperties == null)
         {
            m_SavedGraphProperties = new Dictionary<string, object>();
         }
         CGraphProperties copy_prop = new CGraphProperties();
         copy_prop.CopyAllFrom(prop);

         if (m_SavedGraphProperties.ContainsKey(Key))
         {
            m_SavedGraphProperties[Key] = copy_prop;
         }
         else
         {
            m_SavedGraphProperties.Add(Key, copy_prop);
         }
      }

      public override string GetGraphPropertiesLoadKey()
      {
         return GraphPropertiesLoadKey;
      }

      /// <summary>
      /// Falls back to the base result when no entry exists under the current load key.
      /// </summary>
      public override CGraphProperties GetSavedGraphProperties()
      {
         if (SavedGraphProperties.ContainsKey(GraphPropertiesLoadKey))
            // update the current graph properties from the saved ones only, when loading the graph.
            return SavedGraphProperties[GraphPropertiesLoadKey] as CGraphProperties;
         else
            return base.GetSavedGraphProperties();
      }
      #endregion

      #region Fault and Downstream Device Geting
      /// <summary>
      /// Phase gives "3PhFAULT" and any other type "L-GFAULT". ReverseFaultKey swaps them unless
      /// Saving is set; for example, Ground with reverse on and Saving false gives "3PhFAULT". The
      /// type is compared by its enum name.
      /// </summary>
      public string FaultKey(bool Saving = false)
      {
         if (!ReverseFaultKey || Saving) //normal key from file
         {
            if (FaultType.ToString().Equals("Phase"))
            {
               return "3PhFAULT";
            }
            return "L-GFAULT";
         }
         //else reversed fault key
         if (FaultType.ToString().Equals("Phase"))
         {
            return "L-GFAULT";
         }
         return "3PhFAULT";
      }

      /// <summary>
      /// Returns the downstream shape's name followed by "DOWNSTREAM", or an empty string when no
      /// downstream shape is set.
      /// </summary>
      public string DownStreamElementKey()
      {
         return (m_CoordinationDownstream == null ? string.Empty : m_CoordinationDownstream.Name + "DOWNSTREAM");
      }
      #endregion
      #endregion Properties
      #region Component Designer generated code
      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {

         // Unregisters from the parent, matching SetAutoStarTCC in the constructor.
         if (disposing)
         {
            if (components != null)
            {
               components.Dispose();
            }
            if (m_Parent != null)
               m_Parent.ReleaseAutoStarTCC(this);
         }

         base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      }

      #endregion

      private FenbeRex.ValueFormatter m_Parent;
      private Cursor m_TimeDiffTop;
      private Cursor m_TimeDiffBottom;
      /// <summary>
      /// The list instance from the last load, compared in LoadGraphData.
      /// </summary>
      private List<CGraphElement> m_ElementNames;
      private FenbeRex.AutoStarReportForm m_Viewer;
      private System.ComponentModel.IContainer components;

      /// <summary>
      /// Holds one of the three CAPTURE constants below; any value other than CAPTURE_NONE routes
      /// mouse events to region capture.
      /// </summary>
      int m_screenCapture = CAPTURE_NONE;
      public int ScreenCaptureMode
      {
         get { return m_screenCapture; }
         set { m_screenCapture = value; }
      }
      /// <summary>
      /// True from a capture mouse-down until the matching mouse-up.
      /// </summary>
      bool m_haveMouse;
      public const int CAPTURE_NONE = 0;
      public const int CAPTURE_CLIPBOARD = 1;
      public const int CAPTURE_EMF = 2;

      Point ptOriginal;
      Point ptLast;

      public FenbeRex.TitledHorizontalAxis m_AutoStarTop;
      /// <summary>
      /// Set on when a status column click adds the arrow, and off when the shift is cleared.
      /// </summary>
      private bool m_AutoStarShift = false;
      IntegratedShape m_CoordinationUpstream = null;
      IntegratedShape m_CoordinationDownstream = null;

      // Flag to store AutoStar graph properties saved during data load
      private string m_LoadGraphPropertiesKey = string.Empty;
      /// <summary>
      /// Static, so saved properties are shared by every instance and keyed by the load key.
      /// </summary>
      static Dictionary<string, Object> m_SavedGraphProperties = new Dictionary<string, object>();
      public string PreviousLoadFaultKey = string.Empty;
      public bool PreviousLoadAutoStarShift = false;
      /// <summary>
      /// Read by FaultKey to swap the two fault keys when not saving.
      /// </summary>
      public bool ReverseFaultKey = false;
      public bool UseCurrentRecordFaultKey = false;
   }
}
