//-----------------------------------------------------------------------------
// CGraphElement.cs : Base class for elements displayed on a graph.
//-----------------------------------------------------------------------------
using RenvaRex;
using System;
using System.ComponentModel;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml;
using System.Reflection;
using System.Globalization;
using System.Security;
using System.Text;
using FenbeRex;

namespace LorraTix
{
	/// <summary>
	/// CGraphElement -- Base class for elements displayed on a graph
	/// </summary>
	public abstract partial class CGraphElement
        : IGraphElement, IComparable, IProjectNode
    {
        #region Private declarations

        /// <summary>
        /// Gives a graph element its logging, XML attribute reading, hit-test point spreading and
        /// property change notification, all routed through the element's Owner. Each logging
        /// overload formats a localized text with the top element's name, an optional edit path and
        /// the message, then forwards it to Owner.AlertLog with a severity and category; most
        /// overloads stay silent for Temporary elements. The ProcessXMLAttribute overloads consume
        /// entries from a shared attribute Hashtable, so whatever remains after all calls are made
        /// is the set of attributes nobody handled. AdjustContinuousFastHitTestPoints and
        /// AdjustDiscreteFastHitTestPoints move the m_ptFastHitTest points of sibling copies so
        /// that copies drawn at the same place get distinct hit points. Property changes flow
        /// either directly to an Owner that handles them or as a generated XML update string passed
        /// to Owner.ChangeGraphElement, followed by OnDataChanged on the selected top element.
        /// </summary>
        public void LogTemporary( string ErrorMsg )
        {
	        // Logging needs an owner with an alert log; temporary elements never log through this
	        // overload.
	        if ( Owner != null && Owner.AlertLog != null && !this.Temporary )
	        {
		        // Read once into a local because EditPath is a computed property; an empty path
		        // selects the two-argument format without a path slot.
		        string EditPath = this.EditPath;

		        // With a path the format receives name, path and message; without it, only name
		        // and message.
		        if ( 0 < EditPath.Length )
			        Owner.AlertLog.LogInCategory( string.Format(ResourceText.GetText("STAR_Alert1"),
				        this.VeryTopName, EditPath, ErrorMsg ),
				        this.DBID, 0, AlertManager.Short );
		        else
			        Owner.AlertLog.LogInCategory( string.Format(ResourceText.GetText("STAR_Alert"),
				        this.VeryTopName, ErrorMsg ),
				        this.DBID, 0, AlertManager.Short );
	        }
        }

        /// <summary>
        /// Uses the caller's edit path as given, even when it is empty, and always picks the format
        /// with a path slot.
        /// </summary>
        public void LogTemporary( string ErrorMsg, string EditPath )
        {
	        if ( Owner != null && Owner.AlertLog != null && !this.Temporary )
		        Owner.AlertLog.LogInCategory( string.Format(ResourceText.GetText("STAR_Alert1"),
			        this.VeryTopName, EditPath, ErrorMsg ),
			        this.DBID, 0, AlertManager.Short );
        }

        /// <summary>
        /// Logs an alert that is attributed in the log to this element's DBID but names another
        /// element, looked up by its DBID.
        /// </summary>
        public void LogExternalTemporary( string ErrorMsg, DBID ExternalDBID,
                                        string EditPath )
        {
	        if ( Owner != null && Owner.AlertLog != null && !this.Temporary )
	        {
		        // An unknown DBID is expected to yield an empty name, which falls back to this
		        // element's top-level name.
		        string ExternalName = Owner.AlertLog.GetElementName( ExternalDBID );
		        if ( ExternalName.Length == 0 )
			        ExternalName = this.VeryTopName;

		        // Severity 0 is the same value the plain alert overloads pass; only the displayed
		        // name differs.
		        Owner.AlertLog.LogInCategory( string.Format(ResourceText.GetText("STAR_Alert1"),
			        ExternalName, EditPath, ErrorMsg ),
			        this.DBID, 0, AlertManager.Short );
	        }
        }

        /// <summary>
        /// Same as LogExternalTemporary but uses the message format and Normal severity instead of
        /// the alert format and severity 0.
        /// </summary>
        public void LogExternalTemporaryMessage( string ErrorMsg,
                                        DBID ExternalDBID, string EditPath )
        {
	        if ( Owner != null && Owner.AlertLog != null && !this.Temporary )
	        {
		        string ExternalName = Owner.AlertLog.GetElementName( ExternalDBID );
		        if ( ExternalName.Length == 0 )
			        ExternalName = this.VeryTopName;

		        Owner.AlertLog.LogInCategory( string.Format(ResourceText.GetText("STAR_Message1"),
			        ExternalName, EditPath, ErrorMsg ),
			        this.DBID, AlertManager.Normal, AlertManager.Short );
	        }
        }

        /// <summary>
        /// Message counterpart of LogTemporary: same path and no-path choice, but with the message
        /// formats and Normal severity.
        /// </summary>
        public void LogTemporaryMessage( string ErrorMsg )
        {
	        if ( Owner != null && Owner.AlertLog != null && !this.Temporary )
	        {
		        string EditPath = this.EditPath;

		        if ( 0 < EditPath.Length )
			        Owner.AlertLog.LogInCategory( string.Format(ResourceText.GetText("STAR_Message1"),
				        this.VeryTopName, EditPath, ErrorMsg ),
				        this.DBID, AlertManager.Normal, AlertManager.Short );
		        else
			        Owner.AlertLog.LogInCategory( string.Format(ResourceText.GetText("STAR_Message"),
				        this.VeryTopName, ErrorMsg ),
				        this.DBID, AlertManager.Normal, AlertManager.Short );
	        }
        }


        /// <summary>
        /// This overload and the coded ones below check only for an owner and alert log, so they
        /// also log for Temporary elements.
        /// </summary>
        public void LogTemporaryMessage( string ErrorMsg, string EditPath )
        {
	        if ( Owner != null && Owner.AlertLog != null )
		        Owner.AlertLog.LogInCategory( string.Format( ResourceText.GetText("STAR_Message1"), 
			        VeryTopName, EditPath, ErrorMsg ),
			        this.DBID, AlertManager.Normal, AlertManager.Short );
        }

        /// <summary>
        /// Coded variant: the numeric Code is the first format argument, before the name, path and
        /// message.
        /// </summary>
        public void LogTemporaryMessage( int Code, string Msg )
        {
	        if ( Owner != null && Owner.AlertLog != null )
	        {
		        string EditPath = this.EditPath;

		        if ( 0 < EditPath.Length )
			        Owner.AlertLog.LogInCategory( string.Format(ResourceText.GetText("STAR_Message_D1"),
				        Code, this.VeryTopName, EditPath, Msg ),
				        this.DBID, AlertManager.Normal, AlertManager.Short );
		        else
			        Owner.AlertLog.LogInCategory( string.Format(ResourceText.GetText("STAR_Message_D"),
				        Code, this.VeryTopName, Msg ),
				        this.DBID, AlertManager.Normal, AlertManager.Short );
	        }
        }

        /// <summary>
        /// Uses the caller's path and always the coded format with a path slot.
        /// </summary>
        public void LogTemporaryMessage( int Code, string Msg, string EditPath )
        {
	        if ( Owner != null && Owner.AlertLog != null )
		        Owner.AlertLog.LogInCategory( string.Format( ResourceText.GetText("STAR_Message_D1"),
			        Code, VeryTopName, EditPath, Msg ),
			        this.DBID, AlertManager.Normal, AlertManager.Short );
        }

        /// <summary>
        /// Warning counterpart of LogTemporary, logged with Caution severity.
        /// </summary>
        public void LogTemporaryWarning( string ErrorMsg )
        {
	        if ( Owner != null && Owner.AlertLog != null && !this.Temporary )
	        {
		        string EditPath = this.EditPath;

		        if ( 0 < EditPath.Length )
			        Owner.AlertLog.LogInCategory( string.Format(ResourceText.GetText("STAR_Warning1"),
				        this.VeryTopName, EditPath, ErrorMsg ),
				        this.DBID, AlertManager.Caution, AlertManager.Short );
		        else
			        Owner.AlertLog.LogInCategory( string.Format(ResourceText.GetText("STAR_Warning"),
				        this.VeryTopName, ErrorMsg ),
				        this.DBID, AlertManager.Caution, AlertManager.Short );
	        }
        }

        /// <summary>
        /// Caller-supplied path; like the other explicit-path message overloads, this one does not
        /// check Temporary.
        /// </summary>
        public void LogTemporaryWarning( string ErrorMsg, string EditPath )
        {
	        if ( Owner != null && Owner.AlertLog != null )
		        Owner.AlertLog.LogInCategory( string.Format( ResourceText.GetText("STAR_Warning1"),
			        VeryTopName, EditPath, ErrorMsg ),
			        this.DBID, AlertManager.Caution, AlertManager.Short );
        }

        //---------- Standard logging/output routines ----------
        public void OutputSavedResult( AutoStarReportDB ReportDB )
        {
            // Nothing to replay when no results were queued.
            if (ReportDB.SavedResults == null)
                return;

            // Each queued result goes back through Output, so it is logged and written exactly as
            // a direct call would handle it.
            foreach (AutoStarReportSave Save in ReportDB.SavedResults)
                Output(Save.Result, Save.Category, ReportDB);

            // Clearing after the replay keeps the same results from being emitted twice.
            ReportDB.SavedResults.Clear();
        }

        /// <summary>
        /// Either queues a result for later or emits it now: it logs the message if the result asks
        /// for that, then writes it to the report.
        /// </summary>
        public void Output(IReportItem Result, ReportCategory Category, AutoStarReportDB ReportDB)
        {
            // In save-only mode nothing is logged or written; the result and its category are
            // stored for OutputSavedResult.
            if (ReportDB.SaveResultOnly == true)
            {
                AutoStarReportSave ReportSaveData = new AutoStarReportSave(Result, Category);
                ReportDB.SaveResult(ReportSaveData);
                return;
            }

            // Result.Alert picks the alert path (severity 0) over the message path (Normal
            // severity).
            if (Result.Log == true)
            {
                if (Result.Alert == true)
                    LogInCategory(Result.Message, Category);
                else
                    LogInCategoryMessage(Result.Message, Category);
            }

            // De-duplicates by text plus type name: a result whose ToString and type name are
            // already in the report is not written again, though it may still have been logged
            // above.
            if (!ReportDB.HasMessage(Result.ToString(), Result.GetType().Name))
                Result.Write(ReportDB);
        }

        /// <summary>
        /// Same as LogTemporary except that the caller picks the category instead of Short.
        /// </summary>
        public void LogInCategory(string ErrorMsg, int Category)
        {
	        if (Owner != null && Owner.AlertLog != null && !this.Temporary )
	        {
		        string EditPath = this.EditPath;

		        if ( 0 < EditPath.Length )
			        Owner.AlertLog.LogInCategory( string.Format(ResourceText.GetText("STAR_Alert1"),
				        this.VeryTopName, EditPath, ErrorMsg ),
				        this.DBID, 0, Category );
		        else
			        Owner.AlertLog.LogInCategory( string.Format(ResourceText.GetText("STAR_Alert"),
				        this.VeryTopName, ErrorMsg ),
				        this.DBID, 0, Category );
	        }
        }

        /// <summary>
        /// Explicit path variant; it still respects Temporary, unlike the explicit-path message
        /// overloads.
        /// </summary>
        public void LogInCategory( string ErrorMsg, string EditPath, int Category )
        {
	        if ( Owner != null && Owner.AlertLog != null && !this.Temporary )
		        Owner.AlertLog.LogInCategory( string.Format(ResourceText.GetText("STAR_Alert1"),
			        this.VeryTopName, EditPath, ErrorMsg ),
			        this.DBID, 0, Category );
        }

        /// <summary>
        /// Message counterpart of LogInCategory, using Normal severity and the caller's category.
        /// </summary>
        public void LogInCategoryMessage( string ErrorMsg, int Category )
        {
	        if ( Owner != null && Owner.AlertLog != null && !this.Temporary )
	        {
		        string EditPath = this.EditPath;

		        if ( 0 < EditPath.Length )
			        Owner.AlertLog.LogInCategory( string.Format(ResourceText.GetText("STAR_Message1"),
				        this.VeryTopName, EditPath, ErrorMsg ),
				        this.DBID, AlertManager.Normal, Category );
		        else
			        Owner.AlertLog.LogInCategory( string.Format(ResourceText.GetText("STAR_Message"),
				        this.VeryTopName, ErrorMsg ),
				        this.DBID, AlertManager.Normal, Category );
	        }
        }

        /// <summary>
        /// Logs even for Temporary elements, since only the owner and alert log are checked.
        /// </summary>
        public void LogInCategoryMessage( string ErrorMsg, string EditPath, int Category )
        {
	        if ( Owner != null && Owner.AlertLog != null )
		        Owner.AlertLog.LogInCategory( string.Format( ResourceText.GetText("STAR_Message1"), 
			        VeryTopName, EditPath, ErrorMsg ),
			        this.DBID, AlertManager.Normal, Category );
        }

        /// <summary>
        /// Coded message with category; the Code precedes name, path and message in the format
        /// arguments.
        /// </summary>
        public void LogInCategoryMessage( int Code, string Msg, int Category )
        {
	        if (Owner != null && Owner.AlertLog != null)
	        {
		        string EditPath = this.EditPath;

		        if ( 0 < EditPath.Length )
			        Owner.AlertLog.LogInCategory( string.Format(ResourceText.GetText("STAR_Message_D1"),
				        Code, this.VeryTopName, EditPath, Msg ),
				        this.DBID, AlertManager.Normal, Category );
		        else
			        Owner.AlertLog.LogInCategory( string.Format(ResourceText.GetText("STAR_Message_D"),
				        Code, this.VeryTopName, Msg ),
				        this.DBID, AlertManager.Normal, Category );
	        }
        }

        /// <summary>
        /// Caller-supplied path, coded format, caller-chosen category.
        /// </summary>
        public void LogInCategoryMessage( int Code, string Msg, string EditPath, 
	        int Category )
        {
	        if ( Owner != null && Owner.AlertLog != null )
		        Owner.AlertLog.LogInCategory( string.Format( ResourceText.GetText("STAR_Message_D1"),
			        Code, VeryTopName, EditPath, Msg ),
			        this.DBID, AlertManager.Normal, Category );
        }

        /// <summary>
        /// Base behavior simply delegates; subclasses override to change how fully clipped curves
        /// are reported.
        /// </summary>
        internal virtual void LogCompletelyClippedCurves()
        {
	        this.BaseLogCompletelyClippedCurves();
        }

        internal virtual void LogInvisibleCurves()
        {
	        // Unavailable elements report nothing.
	        if ( !this.Available )
		        return;

	        // Curves on an annotation graph are not reported as invisible.
	        if ( Graph != null && Graph.IsAnnotation() )
		        return;

	        this.BaseLogInvisibleCurves();
        }
		#endregion Private declarations
		
		#region Explicit declarations
		/// <summary>
		/// Distance from a point to this element's fast hit-test point, used to rank elements by
		/// how near a click landed.
		/// </summary>
		internal float DistanceToFastHitTestLine( PointF pt )
		{
			// Unavailable elements return UnknownValue instead of a distance.
			if ( !this.Available )
				return UnknownValue;

			// No hit-test point means float.MaxValue, so any element with a real point ranks as
			// closer.
			if ( m_ptFastHitTest.IsEmpty )
				return float.MaxValue;

			return CMathLib.Distance( pt, (PointF)m_ptFastHitTest );
		}
		#endregion
	
		#region Internal declarations
        /// <summary>
        /// Overridable so subclasses can substitute a computed brush; the base simply stores what
        /// it is given.
        /// </summary>
        internal virtual Brush FillBrush
        {
            get { return this.m_FillBrush; }
            set { this.m_FillBrush = value; }
        }

		/// <summary>
		/// Base intercept calculation returns null rather than an empty array; callers get null for
		/// any pairing a subclass does not override.
		/// </summary>
		internal virtual PointF[] CalculateIntercepts( CGraphElement e,
			float ScaleVoltage )
		{
			return null;
		}

		/// <summary>
		/// Separate overloads per element type let the most specific one be chosen by the
		/// argument's compile-time type; all base versions return null.
		/// </summary>
		internal virtual PointF[] CalculateIntercepts( GraphElementGroup e, 
			float ScaleVoltage )
		{
			return null;
		}

		internal virtual PointF[] CalculateIntercepts( ConstantCurrentLine Other, 
			float ScaleVoltage )
		{
			return null;
		}

		internal virtual PointF[] CalculateIntercepts( GraphFaultElement Other, 
			float ScaleVoltage )
		{
			return null;
		}

		internal virtual PointF[] CalculateIntercepts( EquationCurve2 Other, 
			float ScaleVoltage )
		{
			return null;
		}

		internal virtual PointF[] CalculateIntercepts( TripCurvePair e, 
			float ScaleVoltage )
		{
			return null;
		}

		internal virtual PointF[] CalculateIntercepts( ClippedCurveElement e, 
			float ScaleVoltage )
		{
			return null;
		}

		internal virtual PointF[] CalculateIntercepts( SplineCurveElement e, 
			float ScaleVoltage )
		{
			return null;
		}

		/// <summary>
		/// Exposes the stored GraphicsPath itself, not a copy; IsElementVisible reads its point
		/// count.
		/// </summary>
		internal GraphicsPath Path
		{
			get { return m_Path; }
		}

		/// <summary>
		/// Builds the edit-tab path from the localized device preferences tab name and this
		/// element's path through s_XmlFormatEditTabPath.
		/// </summary>
		internal virtual string PlotOptionsPath
		{
			get
			{
				return string.Format( s_XmlFormatEditTabPath,
					ResourceText.GetText("LordelinGr_Edit_tab_DevicePreferences"), GetElementPath() );
			}
		}

		/// <summary>
		/// Base points are drawn in red; subclasses may override.
		/// </summary>
		internal virtual Brush PointsBrush
		{
			get { return CGraphElement.s_RedBrush; }
		}

		/// <summary>
		/// Returns the drawn curve array itself, so integration sees exactly the plotted points.
		/// </summary>
		internal virtual PointF[] PointsForIntegration
		{
			get { return m_GraphicsCurve; }
		}

		/// <summary>
		/// Consumes a string attribute: on a hit the value is copied out and the entry removed so
		/// it is not treated as unhandled; on a miss Value becomes empty and false is returned.
		/// </summary>
		internal bool ProcessXMLAttribute( string AttrName, Hashtable Attrs, 
			ref string Value )
		{
			if ( Attrs.ContainsKey( AttrName ) )
			{
				Value = (string)Attrs[AttrName];
				Attrs.Remove( AttrName );

				return true;
			}

			Value = string.Empty;

			return false;
		}

		/// <summary>
		/// Returns true only when the attribute exists and differs from CurrentValue ignoring case,
		/// e.g. "ABC" against "abc" gives false; Value is left untouched when the attribute is
		/// absent.
		/// </summary>
		internal bool ProcessXMLAttribute( string AttrName, Hashtable Attrs, 
			string CurrentValue, ref string Value )
		{
			if ( Attrs.ContainsKey( AttrName ) )
			{
				Value = (string)Attrs[AttrName];
				Attrs.Remove( AttrName );

				// Both sides are lower-cased before CompareTo, so only differences other than
				// letter case count as a change.
				return 0 != CurrentValue.ToLower().CompareTo( 
					Value.ToLower() );
			}

			return false;
		}

		/// <summary>
		/// No trip operations in the base; elements that contribute them override this.
		/// </summary>
		internal virtual void AddTripOperations( bool ArcFlashMode,
			ArrayList TimeData )
		{
		}

		/// <summary>
		/// Appends one current result for the given time to the caller's list.
		/// </summary>
		internal virtual void AddTripCurrents( float Time, bool ArcFlashMode,
			ArrayList CurrentData )
		{
			TimeResult CurrentResult = GetTripCurrentResult( Time, ArcFlashMode );
			CurrentData.Add( CurrentResult );
		}

		/// <summary>
		/// Appends one detailed time result for the given current to the caller's list.
		/// </summary>
		internal virtual void AddTripTimes( float Current, bool ArcFlashMode,
			ArrayList TimeData )
		{
			DetailedTimeResult TimeResult = GetTripTimeResult( Current, ArcFlashMode );
			TimeData.Add( TimeResult );
		}

		/// <summary>
		/// Pushes the hit-test points of the first and next-to-last copies apart when consecutive
		/// hit points sit on top of or behind each other.
		/// </summary>
		internal void AdjustContinuousFastHitTestPoints( 
			CGraphElement [] Copies, ArrayList HitPoints,
			bool HasHiddenCurve )
		{
			Point Fixup;
			int Length, i, Offset;

			// Only pairs within both the current size and the recorded hit points are checked; a
			// hidden curve drops the last one.
			Length = Math.Min( m_nCurrentSize, HitPoints.Count );
			if ( HasHiddenCurve )
				--Length;

			// Starts at 1 because each step compares a hit point with the one before it.
			for ( i = 1; i < Length; ++i )
			{
				Fixup = (Point)HitPoints[i - 1];

				Point Intercept = (Point)HitPoints[i];

				// Triggers when the earlier point is at or right of the later one and at or above
				// it in screen coordinates.
				if ( Fixup.X >= Intercept.X && Fixup.Y <= Intercept.Y )
				{
					//
					// Fix-up Length based on hit of FastHitTest line intercepts.
					//
					Offset = (int)Math.Round( (double)CMathLib.Distance( 
						Fixup, Intercept ) ) + 20;


                    // Only copies that exist are moved.
                    if (i < Copies.Length)
                    {
                        // The first pair moves copy 0: down for a vertical pair (equal X),
                        // otherwise left.
                        if (i == 1)
                        {
                            CGraphElement Copy = Copies[0];

                            if (Fixup.X == Intercept.X)
                                Copy.m_ptFastHitTest.Y += Offset;
                            else
                                Copy.m_ptFastHitTest.X -= Offset;
                        }
                        else if (i == HitPoints.Count - 2)
                        {
                            // The pair ending at the next-to-last hit point moves copy i the
                            // opposite way: up for a vertical pair, otherwise right.
                            CGraphElement Copy = Copies[i];

                            if (Fixup.X == Intercept.X)
                                Copy.m_ptFastHitTest.Y -= Offset;
                            else
                                Copy.m_ptFastHitTest.X += Offset;
                        }
                    }
				}
			}
		}

		/// <summary>
		/// Spreads copies whose hit-test points coincide so each gets its own point, stepping them
		/// toward the next distinct point or by a fixed stagger.
		/// </summary>
		internal void AdjustDiscreteFastHitTestPoints( CGraphElement [] Copies )
		{
			// PreviousPoint is the last distinct hit point seen; Delta is the last step between
			// distinct points; TmpOffset is the running offset for repeats after that step.
			Point PreviousPoint = Point.Empty;
			Size Delta = System.Drawing.Size.Empty;
			Size TmpOffset = System.Drawing.Size.Empty;
			// One offset per copy, applied to the hit points only at the end and only when
			// something needed moving.
			Size[] Offsets = new Size[Copies.Length];
			ArrayList FixupIndexes = new ArrayList();
			bool NeedReDraw = false;

			for ( int i = 0; i < Copies.Length; i++ )
			{
				// Copies with no hit-test point are skipped but still record the running offset
				// below.
				if ( !Copies[i].m_ptFastHitTest.IsEmpty )
				{
					if ( i != 0 )
					{
						// A repeat of the previous point: with no known step it waits in
						// FixupIndexes; otherwise it continues the last step, so with Delta (0,10)
						// successive repeats get (0,10), (0,20) and so on.
						if ( Copies[i].m_ptFastHitTest == PreviousPoint )
						{
							if ( Delta.IsEmpty )
								FixupIndexes.Add( i );
							else
								TmpOffset += Delta;

							NeedReDraw = true;
						}
						else
						{
							// A new distinct point; Delta is its step from the previous one.
							Delta = (Size)( Copies[i].m_ptFastHitTest - (Size)PreviousPoint );
							
							if ( 0 < FixupIndexes.Count )
							{
								// Queued repeats are spread only if the gap is larger than their
								// count on either axis; e.g. 2 queued and a gap of (0,30)
								// qualifies, a gap of (0,2) does not.
								if ( Math.Abs( Delta.Width ) > FixupIndexes.Count
									|| Math.Abs( Delta.Height ) > FixupIndexes.Count )
								{
									//
									// Need to switch points...
									//
									if ( PreviousPoint.X > Copies[i].m_ptFastHitTest.X &&
										PreviousPoint.Y == Copies[i].m_ptFastHitTest.Y )
									{
										// If copy 0 is still at the old point, it joins the group
										// at the front so it is moved too.
										if ( Copies[0].m_ptFastHitTest == PreviousPoint )
										{
											Copies[0].m_ptFastHitTest.X = 
												Copies[i].m_ptFastHitTest.X;
											FixupIndexes.Insert( 0, 0 );
										}

										int j, Tmp, Swap;
										int Fixup = Copies[i].m_ptFastHitTest.X;
										// Walks from both ends of the queue at once, setting X on
										// both copies and swapping their indexes; the middle
										// element of an odd-length queue is set alone and ends the
										// walk.
										for ( j = FixupIndexes.Count - 1, Tmp = 0;
											Tmp <= j; j--, Tmp++ )
										{
											if ( Tmp == j )
											{
												Copies[(int)FixupIndexes[Tmp]].
													m_ptFastHitTest.X = Fixup;
												break;
											}

											Copies[(int)FixupIndexes[Tmp]].
												m_ptFastHitTest.X = Fixup;
											Copies[(int)FixupIndexes[j]].
												m_ptFastHitTest.X = Fixup;

											Swap = (int)FixupIndexes[Tmp];
											FixupIndexes[Tmp] = FixupIndexes[j];
											FixupIndexes[j] = Swap;
										}
									}

									// Divides the gap into count+1 equal integer steps, truncated
									// toward zero; e.g. (0,30) with 2 queued gives (0,10), putting
									// them at +10 and +20.
									Delta.Width = Math.Sign( Delta.Width ) * 
										Math.Abs( Delta.Width ) / ( 
										FixupIndexes.Count + 1 );
									Delta.Height = Math.Sign( Delta.Height ) * 
										Math.Abs( Delta.Height ) / ( 
										FixupIndexes.Count + 1 );

									// Queued copies get TmpOffset plus one, two, ... steps.
									AdjustFixupOffsets( Offsets, FixupIndexes, 
										TmpOffset, Delta );
									FixupIndexes.Clear();

									// Only after spreading does the new point become the
									// reference.
									PreviousPoint = Copies[i].m_ptFastHitTest;
								}
								else
								{
									// Gap too small to spread into: the new point joins the queue
									// and the reference point stays the same.
									Delta = System.Drawing.Size.Empty;
									FixupIndexes.Add( i );
									NeedReDraw = true;
								}
							}
							else
							{
								PreviousPoint = Copies[i].m_ptFastHitTest;
							}
						}
					}
					else
					{
						PreviousPoint = Copies[i].m_ptFastHitTest;
					}
				}

                // Every copy records the running offset; queued copies are overwritten later by
                // AdjustFixupOffsets.
                Offsets[i] = TmpOffset;
			}

			if ( NeedReDraw )
			{
				// Repeats still queued at the end have no following point to spread toward.
				if ( 0 < FixupIndexes.Count )
				{
					// With no running offset the virtual AdjustOffsets staggers them; otherwise
					// they continue along the last step.
					if ( TmpOffset.IsEmpty )
						AdjustOffsets( Copies, Offsets );
					else
						AdjustFixupOffsets( Offsets, FixupIndexes, 
							TmpOffset, Delta );
				}

				// Re-bases every offset so the copy at m_nCurrentSize stays put; -1 means there is
				// no such copy.
				if ( -1 != m_nCurrentSize && !Offsets[m_nCurrentSize].IsEmpty )
				{
					Size BaseOffset = Offsets[m_nCurrentSize];
					for ( int i = 0; i < Copies.Length; i++ )
						Offsets[i] -= BaseOffset;
				}

				// Offsets are applied only to copies that have a hit-test point.
				for ( int i = 0; i < Copies.Length; i++ )
				{
					if ( !Copies[i].m_ptFastHitTest.IsEmpty )
						Copies[i].m_ptFastHitTest += Offsets[i];
				}
			}
		}

		/// <summary>
		/// Writes cumulative offsets to the listed indexes in order: TmpOffset+Delta,
		/// TmpOffset+2*Delta, ... TmpOffset is a value copy, so the caller's running offset is
		/// unchanged.
		/// </summary>
		internal static void AdjustFixupOffsets( Size[] Offsets, 
			ArrayList FixupList, Size TmpOffset, Size Delta )
		{
			for ( int i = 0; FixupList.Count > i; i++ )
			{
				int DestIdx = (int)FixupList[i];
				TmpOffset += Delta;
				Offsets[DestIdx] = TmpOffset;
			}
		}

		/// <summary>
		/// Base stagger lowers every offset by 2 pixels per index: index 0 by 2, index 1 by 4,
		/// index 2 by 6.
		/// </summary>
		internal virtual void AdjustOffsets( CGraphElement[] Copies, 
			Size[] Offsets )
		{
			for ( int i = 0; i < Offsets.Length; i++ )
				Offsets[i].Height -= ( i + 1 ) * 2;
		}

        /// <summary>
        /// Float reader: FValue starts at 0 and stays 0 for an empty or unparsable value, yet true
        /// is still returned and the entry removed whenever the attribute exists.
        /// </summary>
        internal bool ProcessXMLAttribute(string AttrName,
 	        Hashtable Attrs, ref float FValue)
        {
            FValue = 0.0f;
            if (Attrs.ContainsKey(AttrName))
            {
                string Value = (string)Attrs[AttrName];
                if (0 < Value.Length)
                {
                    try
                    {
                        // XmlConvert reads the XML number format independent of the current
                        // culture, e.g. "1.5".
                        FValue = System.Xml.XmlConvert.ToSingle(Value);
                    }
                    catch
                    {
                    }
                }
                Attrs.Remove(AttrName);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Change detector: the entry is removed before parsing, so a bad value is consumed but
        /// reports false; an empty value leaves FValue as passed in and compares that with
        /// CurrentValue.
        /// </summary>
        internal bool ProcessXMLAttribute(string AttrName,
	        Hashtable Attrs, float CurrentValue, ref float FValue)
        {
            if (Attrs.ContainsKey(AttrName))
            {
                string Value = (string)Attrs[AttrName];
                Attrs.Remove(AttrName);

                if (0 < Value.Length)
                {
                    try
                    {
                        FValue = System.Xml.XmlConvert.ToSingle(Value);
                    }
                    catch
                    {
                        return false;
                    }
                }
                return CurrentValue != FValue;
            }

            return false;
        }

        /// <summary>
        /// Integer reader that also accepts a leading 0x or 0X as hexadecimal, e.g. "0x1F" gives
        /// 31; a failed parse leaves 0 but still returns true.
        /// </summary>
        internal bool ProcessXMLAttribute(string AttrName,
            Hashtable Attrs, ref int IValue)
        {
            IValue = 0;
            if (Attrs.ContainsKey(AttrName))
            {
                string Value = (string)Attrs[AttrName];
                if (0 < Value.Length)
                {
                    try
                    {
                        if (Value.ToUpper().IndexOf("0X") == 0)
                        {
                            // The prefix is stripped because HexNumber parsing takes only the
                            // digits.
                            IValue = int.Parse(Value.Substring(2),
                                NumberStyles.HexNumber);
                        }
                        else
                        {
                            // Without a prefix the text is parsed as decimal using the current
                            // culture.
                            IValue = int.Parse(Value);
                        }
                    }
                    catch
                    {
                    }
                }
                Attrs.Remove(AttrName);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Change detector for integers; unlike the reader above it has no hex prefix handling, so
        /// "0x1F" fails to parse and gives false.
        /// </summary>
        internal bool ProcessXMLAttribute(string AttrName,
	        Hashtable Attrs, int CurrentValue, ref int IValue)
        {
            if (Attrs.ContainsKey(AttrName))
            {
                string Value = (string)Attrs[AttrName];
                Attrs.Remove(AttrName);

                if (0 < Value.Length)
                {
                    try
                    {
                        IValue = int.Parse(Value);
                    }
                    catch
                    {
                        return false;
                    }
                }
                return IValue != CurrentValue;
            }

            return false;
        }

        /// <summary>
        /// Unsigned reader: decimal only; negative or unparsable text leaves 0 while still
        /// returning true.
        /// </summary>
        internal bool ProcessXMLAttribute(string AttrName,
            Hashtable Attrs, ref uint IValue)
        {
            IValue = 0;
            if (Attrs.ContainsKey(AttrName))
            {
                string Value = (string)Attrs[AttrName];
                if (0 < Value.Length)
                {
                    try
                    {
                        IValue = uint.Parse(Value);
                    }
                    catch
                    {
                    }
                }
                Attrs.Remove(AttrName);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Unsigned change detector: the entry is consumed first, so a parse failure returns false
        /// with IValue unchanged.
        /// </summary>
        internal bool ProcessXMLAttribute(string AttrName,
	        Hashtable Attrs, uint CurrentValue, ref uint IValue)
        {
            if (Attrs.ContainsKey(AttrName))
            {
                string Value = (string)Attrs[AttrName];
                Attrs.Remove(AttrName);

                if (0 < Value.Length)
                {
                    try
                    {
                        IValue = uint.Parse(Value);
                    }
                    catch
                    {
                        return false;
                    }
                }
                return CurrentValue != IValue;
            }

            return false;
        }

        /// <summary>
        /// Boolean reader: any non-empty text other than exactly "0" is true, so "1", "true" and
        /// "false" all give true; an empty value gives false.
        /// </summary>
        internal bool ProcessXMLAttribute(string AttrName,
            Hashtable Attrs, ref bool BValue)
        {
            BValue = false;
            if (Attrs.ContainsKey(AttrName))
            {
                string Value = (string)Attrs[AttrName];
                if (0 < Value.Length)
                {
                    BValue = "0" != Value;
                }
                Attrs.Remove(AttrName);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Boolean change detector with the same "0" rule; an empty value leaves BValue as passed
        /// in before the comparison.
        /// </summary>
        internal bool ProcessXMLAttribute(string AttrName,
	        Hashtable Attrs, bool CurrentValue, ref bool BValue)
        {
            if (Attrs.ContainsKey(AttrName))
            {
                string Value = (string)Attrs[AttrName];
                Attrs.Remove(AttrName);

                if (0 < Value.Length)
                {
                    BValue = "0" != Value;
                }
                return CurrentValue != BValue;
            }

            return false;
        }
		#endregion
	
		#region Public declarations
		/// <summary>
		/// Assigning a new property set immediately applies it to the element through
		/// ApplyPropertyChanges.
		/// </summary>
		public virtual CGraphElementProperties Properties
		{
			get { return m_Properties; }
			set
			{
				m_Properties = value;
				ApplyPropertyChanges();
			}
		}

		//
		// Notify listeners that this PropertyName has changed.
		//
		internal void RaisePropertyValueChangedEvent( string PropertyName,
			object PropertyValue )
		{
			// A handler on this element takes precedence; otherwise the top element's handler is
			// called, still with this element as the sender.
			if ( propertyValueChangedHandler != null ) 
				propertyValueChangedHandler( this, PropertyName, PropertyValue );
			else 
			{
				CGraphElement Root = Top;

				if ( Root.propertyValueChangedHandler != null ) 
					Root.propertyValueChangedHandler( this, PropertyName, 
						PropertyValue );
			}
		}
		#endregion Public declarations

		#region Protected declarations
		/// <summary>
		/// Notifications require a real DBID, an owner, and no active Blocker; any missing
		/// condition silently drops the change.
		/// </summary>
		internal bool NotifyOK()
		{
			return ( !DBID.Equals( DefaultDBID ) && Owner != null 
				&& null == Blocker );
		}

		/// <summary>
		/// Reports one property change either directly to an owner that handles changes itself or
		/// as an XML modify update keyed by the top element's name and IID.
		/// </summary>
		internal void NotifyOwnerPropertyValueChanged( string PropertyName,
			object PropertyValue )
		{
			if ( NotifyOK() )
			{
				//
				//	There has to be a name and value passed in here.
				//
				if ( 0 < PropertyName.Length && null != PropertyValue )
				{
					if ( Owner.HandlesPropertyChanges() )
					{
						Owner.NotifyToptPropertyValueChanged( this,
							PropertyName, PropertyValue );
					}
					else
					{
						// The update always targets the top element, even when the change came
						// from a nested element.
						CGraphElement Root = Top;

						//
						// Escape PropertyValue in case it has quotes or other
						// embedded characters.
						//
						string EscapedValue = SecurityElement.Escape(
							PropertyValue.ToString() );
						string EscapedElementName = SecurityElement.Escape(
							Root.Name );

						object[] Args = { EscapedElementName, Root.IID,
							PropertyName, EscapedValue };
						string xml = string.Format(
							"<?xml version=\"1.0\"?> " +
							"<PDE LORDELIN_Update=\"1\"> " +
							"<CHANGES> " +
							"<COMPONENT ID=\"{0}\" " +
							" PdeAction=\"Modify\" " +
							"IID=\"{1}\" " +
							"{2}=\"{3}\"/> </CHANGES> </PDE>",
							Args );

						// The update is applied to the very top element, after which the selected
						// top element refreshes its data.
						Owner.ChangeGraphElement( xml, VeryTop );

						CGraphElement ge = SelectTop() as CGraphElement;

						if ( null != ge )
							ge.OnDataChanged();
					}
				}
				else
					Log( string.Format( ResourceText.GetText("LordelinGr_Cannot_update_0"),
						PropertyName ) );
			}
		}

		/// <summary>
		/// Multi-property version: all valid name and value pairs go into one COMPONENT element so
		/// the owner applies them in a single update.
		/// </summary>
		internal void NotifyOwnerPropertyValueChanged( string [] PropertyNames,
			object [] PropertyValues )
		{
			if ( NotifyOK() )
			{
				//
				//	There has to be names and values passed in here.
				//
				if ( null != PropertyNames && null != PropertyValues )
				{
					if ( Owner.HandlesPropertyChanges() )
					{
						Owner.NotifyToptPropertyValueChanged( this,
							PropertyNames, PropertyValues );
					}
					else
					{
						CGraphElement Root = Top;

                        // Initial capacity is twice the fixed header length, leaving room for the
                        // appended attributes without early resizing.
                        StringBuilder xml = new StringBuilder(
                            "<?xml version=\"1.0\"?> " +
							"<PDE LORDELIN_Update=\"1\"> " +
							"<CHANGES> " +
							"<COMPONENT PdeAction=\"Modify\"",
                            ("<?xml version=\"1.0\"?> " +
							"<PDE LORDELIN_Update=\"1\"> " +
							"<CHANGES> " +
							"<COMPONENT PdeAction=\"Modify\"").Length * 2);

						//
						// Escape PropertyValue in case it has quotes or other
						// embedded characters.
						//
						string EscapedElementName = SecurityElement.Escape(
							Root.Name );

                        xml.AppendFormat( " {0}=\"{1}\"", "ID", EscapedElementName );
                        xml.AppendFormat( " {0}=\"{1}\"", "IID", Root.IID );

						int nLoopIdx;
						string EscapedValue;
						// Pairs are taken up to the shorter array; extra names or values are
						// ignored.
						for ( nLoopIdx = 0; nLoopIdx < PropertyNames.Length &&
							nLoopIdx < PropertyValues.Length; nLoopIdx++ )
						{
							//
							//	There has to be a name and value passed in here.
							//
							if ( 0 >=PropertyNames[nLoopIdx].Length || null == 
								PropertyValues[nLoopIdx] )
								continue;

							EscapedValue = SecurityElement.Escape(
								PropertyValues[nLoopIdx].ToString() );

							xml.AppendFormat( " {0}=\"{1}\"", 
								PropertyNames[nLoopIdx], EscapedValue );
						}
                        // Closes the COMPONENT element and the enclosing CHANGES and PDE elements
                        // opened in the header.
                        xml.Append("/> </CHANGES> </PDE>");

                        Owner.ChangeGraphElement(xml.ToString(), VeryTop);

						CGraphElement ge = SelectTop() as CGraphElement;

						if ( null != ge )
							ge.OnDataChanged();
					}
				}
				else
					Log( ResourceText.GetText("LordelinGr_Cannot_update_properties") );
			}
		}

		/// <summary>
		/// Applies a property change broadcast by another element to the same-named writable
		/// property here, using reflection.
		/// </summary>
		internal void PropertyValueChanged( object Originator,
			string PropertyName, object PropertyValue )
		{
			//
			// If it is the same object --
			// Don't update the property
			//
			if ( Originator != this && null != PropertyValue )
			{
				PropertyInfo property = GetType().GetProperty(PropertyName);

				if ( null != property && property.CanWrite )
				{
					// Uses reference comparison on object, so only the very same instance
					// short-circuits; an equal boxed value is still written.
					if ( property.CanRead && 
						property.GetValue(this, null) == PropertyValue )
						return;

					// Exact type matches are set directly; otherwise a TypeConverter is tried,
					// e.g. a string converted to a float property.
					if ( property.PropertyType == PropertyValue.GetType() )
						property.SetValue(this, PropertyValue, null);
					else
					{
						// Conversion failures are swallowed and the property keeps its old value.
						try
						{
							TypeConverter converter = TypeDescriptor.GetConverter(
								property.PropertyType);
							if ( null != converter && converter.CanConvertFrom(
								PropertyValue.GetType() ) )
								property.SetValue(this, 
									converter.ConvertFrom(PropertyValue), null);
						}
						catch
						{
						}
					}

					// Runs for any writable match, even when no value could be converted.
					OnDataChanged();
				}
			}
		}

		internal virtual bool OperationBlocked()
		{
			return false;
		}

		/// <summary>
		/// Nested elements inherit the owner of the element they belong to, recursively up to one
		/// holding m_Owner.
		/// </summary>
		internal virtual ValueFormatter Owner
		{
			get
			{
				if ( null != m_OwnerElement )
					return m_OwnerElement.Owner;
				else
					return m_Owner;
			}
			set
			{
				//
				//	We can only set a new owner if we do not own a parent.
				//	If we own a parent, our Owner is derived from the parent.
				//
				if ( null == m_OwnerElement )
				{
					// Reference comparison, so FaultType is copied only when a different owner
					// object is assigned, not when the same one is set again.
					bool OwnerChanged = ((object)m_Owner != (object)value);

					if ( null != value )
					{
						// Axes are always refreshed from the owner; clearing the owner also clears
						// them.
						XAxis = value.GetXAxis();
						YAxis = value.GetYAxis();

						if ( OwnerChanged )
							FaultType = value.FaultType;
					}
					else
					{
						XAxis = null;
						YAxis = null;
                    }

					m_Owner = value;

					// Joins an owner that is in the middle of setting values, unless a Blocker is
					// active.
					if ( null != m_Owner && m_Owner.IsSettingValues() && null == Blocker )
						StartSettingValues();

					// A label without an owner is attached to this element.
					if ( null != m_Label && null == m_Label.Owner )
						m_Label.Owner = this;

					// Selection drawing starts over under the new owner.
					SelectionDrawState = 0;
				}
			}
		}
 
		public virtual bool IsAnnotation()
		{
			return false;
		}

		internal virtual bool IsAssociatedWith( DBID dbid )
		{
            return dbid.Equals(this.DBID);
		}

		internal virtual bool IsDataCurve()
		{
			return true;
		}

		internal virtual bool IsDependentCurve()
		{
			return false;
		}

		internal virtual bool IsFilledShape
		{
			get { return false; }
		}

		public virtual bool IsElementVisible
		{
			get
			{
				return ( 0 < m_Path.PointCount ) && !IsObscured;
			}
		}
		//
		// See if we are a curve to be considered for Z-order
		// equivalent of Graph curve.
		//
		internal virtual bool IsZOrderCurve()
		{
			return IsDataCurve();
		}

		internal virtual bool IsRxElementOnly()
		{
			return false;
		}

		internal virtual bool GetElementAdjustable( int HandleIndex )
		{
			return IsElementAdjustable;
		}

		/// <summary>
		/// Only the value 1 locks; any other value unlocks.
		/// </summary>
		public virtual int Locked
		{
			set
			{
				m_Locked = ( 1 == value );
			}
		}

		/// <summary>
		/// Lock state is read from the very top element, so locking the top locks every nested
		/// element.
		/// </summary>
		public virtual bool IsLocked
		{
			get
			{
				return VeryTop.m_Locked;
			}
		}

		internal virtual bool IsElementAdjustable
		{
			// Adjustable only when the owner allows adjustment, there are size handles, the
			// element is visible, and the tree is not locked.
			get
			{
				return Owner != null && Owner.CanAdjustElements() && 
					null != m_SizeHandles && 0 < m_SizeHandles.Length &&
					IsElementVisible && !IsLocked;
			}
		}

		internal bool IsElementOnGraphWithAxes()
		{
			return null != XAxis && null != YAxis;
		}

		/// <summary>
		/// m_DBID may hold something other than a DBID (a string, per GID and IID); then
		/// DefaultDBID is reported.
		/// </summary>
		public DBID DBID
		{
			get
			{
				if ( Properties.m_DBID is DBID )
					return (DBID)Properties.m_DBID;

				return DefaultDBID;
			}
			set
			{
				Properties.SetDBID( value );
			}
		}

		public uint GID
		{
			get { return DBID.gid; }
			// A string placeholder is replaced by a new DBID with IID 0; otherwise only the GID
			// part changes.
			set 
			{ 
				if ( Properties.m_DBID is string )
					Properties.m_DBID = new DBID( value, 0 );
				else
					((DBID)Properties.m_DBID).gid = value;
			}
		}

		public virtual float I0Multiple
		{
			get { return CGraphElement.s_I0Multiple; }
			set { }
		}

		public virtual float I2Multiple
		{
			get { return CGraphElement.s_I2Multiple; }
			set { }
		}

		[Editable()]
		public virtual string ID
		{
			get { return Name; }
			set { Name = value; }
		}

		/// <summary>
		/// IID is the instance half of DBID; changing it on the top element re-registers the
		/// element with its owner.
		/// </summary>
		public virtual uint IID
		{
			get { return DBID.iid; }
			set
			{
				if ( Top == this )
				{
					ValueFormatter Owner = this.Owner;

					// Unregistering before the change and registering after keeps the owner's
					// registry in step with the new IID; DefaultIID values skip both steps.
					if ( null != Owner && value != DefaultIID )
						Owner.UnregisterTopLevelElement( this, false );

					if ( Properties.m_DBID is string )
						Properties.m_DBID = new DBID( 0, value );
					else
						((DBID)Properties.m_DBID).iid = value;

					if ( null != Owner && value != DefaultIID )
						Owner.RegisterTopLevelElement( this );
				}
				else
					((DBID)Properties.m_DBID).iid = value;
			}
		}

		internal virtual bool IrregularProperties
		{
			get { return false; }
		}
		
		internal bool IsClipped
		{
			get { return m_IsClipped; }
		}

        internal virtual bool IsDrawnOnTop(CGraphElement ge2, CGraphElement ge1)
        {
            return false;
        }

		internal virtual bool IsMultiInputDevice()
		{
			return false;
		}

		internal virtual bool IsObscured
		{
			get { return m_IsObscured; }
			set { m_IsObscured = value; }
		}
		
		internal bool IsPointClipped( PointF pt )
		{
			// A point counts as clipped when its X exceeds the clipping current.
			return pt.X > ClippingCurrent;
		}

		internal virtual bool IsFixedToAxis()
		{
			return false;
		}

		internal virtual bool IsValidDataXValue( float XValue )
		{
			// Inclusive range test with tolerance of nEndpointRoundingDigits, so a value slightly
			// off an endpoint within that rounding still counts as valid.
			return (CMathLib.FloatGE(XValue, MinimumDataXValue, nEndpointRoundingDigits) && CMathLib.FloatLE(XValue, MaximumDataXValue, nEndpointRoundingDigits));
		}

		internal virtual bool IsValidDataYValue( float YValue )
		{
			return (CMathLib.FloatGE(YValue, MinimumDataYValue, nEndpointRoundingDigits) && CMathLib.FloatLE(YValue, MaximumDataYValue, nEndpointRoundingDigits));
		}

		internal virtual bool IsValidPoint( PointF pt )
		{
			return true;
		}

		internal virtual bool IsValidSmoothingPoint( PointF pt )
		{
			return true;
		}

		/// <summary>
		/// Moves the property change subscription from the old label to the new one, then makes
		/// this element the label's owner.
		/// </summary>
		internal void BaseSetLabel( LabelElement Value )
		{
			if ( null != m_Label )
				m_PropertyValueChanged -= m_Label.GetPropertyValueChanged();

			m_Label = Value;

			if ( null != m_Label )
				m_PropertyValueChanged += m_Label.GetPropertyValueChanged();

			if ( null != m_Label )
				m_Label.Owner = this;
		}

		internal virtual LabelElement Label
		{
			get { return m_Label; }
			set { BaseSetLabel( value ); }
		}

		internal virtual void LabelEndMove()
		{
			// m_Label must be set before this is called; LabelMoving is the null-safe check.
			m_Label.EndMove();
		}

		internal virtual bool LabelMoving
		{
			get { return null != m_Label && m_Label.Moving; }
		}
		
		internal CGraphElement [] SelectionSizes
		{
			get { return m_SelectionSizes; }
			set
			{
				// Temporary copies being replaced first have their URL tokens removed.
				if ( null != m_SelectionSizes )
				{
					for ( int i = 0; i < m_SelectionSizes.Length; ++i )
					{
						if ( m_SelectionSizes[i].Temporary ) 
							m_SelectionSizes[i].RemoveURLTokens();
					}
				}

				m_SelectionSizes = value;
			}
		}

		#endregion
	}
}
