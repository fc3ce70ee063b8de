/*
 * Defines chain curve elements and a labeled element. ChainElement skips its point calculation
 * when a blocker is attached. Otherwise it can reset its chain limits to defaults taken from
 * intercepts with neighbouring bands, or from its own first and last raw points. LabeledElement
 * keeps a label index through copies and uses it to refresh its label's properties.
 */
namespace FenbeRex
{
	using System.Drawing;
	using System.Drawing.Drawing2D;

	using LorraTix;

	public partial class ChainElement : CrossingCurveElement
	{
		public ChainElement(CGraphElementProperties Properties)
			: base(Properties)
		{
		}

		/// <summary>
		/// With a blocker attached, the element is only marked blocked and no points are
		/// calculated. Otherwise chain limits are reset when requested, and then the base
		/// calculation runs.
		/// </summary>
		override internal void CalculateDataPoints(Size ptOffset, bool bUpdateChainLimits)
		{
			ElementBlocker Blocker = this.Blocker;

			if (null == Blocker)
			{
				if (bUpdateChainLimits)
				{
					UpdateObscuredBands();

					ChainStartValue = DefaultChainStartpoint;
					ChainEndValue = DefaultChainEndpoint;

					UpdateEndpointFlags();
					RefreshChainEndpoints();
				}

				// Chain limits were already reset above when requested, so false is passed for
				// that flag here.
				base.CalculateDataPoints(ptOffset, false);
			}
			else
				Blocker.SetBlocked(true);
		}

		internal override PointF DefaultChainEndpoint
		{
			get
			{
				// Default the endpoint to the intercept with the next band when that band connects back with a line.
				CurveElement2 geNext = this.NextBand;

				if ((null != geNext) && geNext.ConnectToPreviousWithLine)
				{
					PointF localChainEndpoint = PointF.Empty;
					if (this.CalculateIntercept(geNext, ref localChainEndpoint))
					{
						// Limit to the LOCAL current if so requested
						float clippingCurrent = this.ClippingCurrent;
						// Example: an intercept at X = 500 with ClippingCurrent 300 gives the
						// endpoint (300, GetYValue(300)). An intercept left of the clipping
						// current is kept as it is.
						if (clippingCurrent < localChainEndpoint.X)
						{
							localChainEndpoint.X = clippingCurrent;
							localChainEndpoint.Y = this.GetYValue(clippingCurrent);
						}

						return localChainEndpoint;
					}
				}

				// Default to last calculated point
				if ((null != this.RawDataPoints) && (0 < this.RawDataPoints.Length))
					return this.RawDataPoints[this.RawDataPoints.Length - 1];
				else
					return PointF.Empty;
			}
		}

		internal override PointF DefaultChainStartpoint
		{
			get
			{
				// Default the startpoint to the intercept with the previous band when connecting to it with a line.
				if (this.ConnectToPreviousWithLine)
				{
					CurveElement2 gePrevious = this.PreviousBand;

					if (null != gePrevious)
					{
						PointF localChainStartpoint = PointF.Empty;
						if (this.CalculateIntercept(gePrevious, ref localChainStartpoint))
							return localChainStartpoint;
					}
				}

				// Default to first calculated point
				if ((null != this.RawDataPoints) && (0 < this.RawDataPoints.Length))
					return this.RawDataPoints[0];
				else
					return PointF.Empty;
			}
		}

		/// <summary>
		/// Returns true only when Prev is a GraphFaultElement and CMathLib.FloatLE(its
		/// LocalScaledCurrentValue, this curve's first X) is false. For example, a fault current of
		/// 1000 against a first X of 800 gives true. With no raw points the result is false.
		/// </summary>
		internal override bool ObscuresPrevious(CurveElement2 Prev)
		{
			if ((null != this.RawDataPoints) && (0 < this.RawDataPoints.Length))
			{
				GraphFaultElement faultElement = Prev as GraphFaultElement;
				if (null != faultElement)
					return !CMathLib.FloatLE(faultElement.LocalScaledCurrentValue, RawDataPoints[0].X);
			}

			return false;
		}
	}

	public class RangeCheckedChainElement : ChainElement
	{
		public RangeCheckedChainElement(CGraphElementProperties Properties)
			: base(Properties)
		{
		}

		protected override bool NeedRangeCheck { get { return true; } }
	}

	public class LabeledElement : CurveElement2
	{
		/// <summary>
		/// Index of this element's label within the label properties; it stays -1 until
		/// AttachLabelTo assigns it.
		/// </summary>
		protected int LabelIndex = -1;

		public LabeledElement(CGraphElementProperties Properties)
			: base(Properties)
		{
			this.m_SelectPath = new GraphicsPath();
		}

		internal override object Clone()
		{
			return null;
		}

		internal void CopyFromLabeled(LabeledElement Other)
		{
			this.CopyFrom((CurveElement2)Other);
			this.LabelIndex = Other.LabelIndex;
		}

		internal override void Copy(CGraphElement Other)
		{
			LabeledElement LabelLine = Other as LabeledElement;

			if (null != LabelLine)
				this.CopyFromLabeled(LabelLine);
			else
				base.Copy(Other);
		}

		/// <summary>
		/// Takes the transformer's current label property count as LabelIndex, then adds the label
		/// as a dependant child of the transformer's label. Does nothing when there is no label.
		/// </summary>
		internal void AttachLabelTo(CTransformer Transformer)
		{
			LabelElement Label = this.Label;

			if (null != Label)
			{
				this.LabelIndex = Transformer.Properties.m_LabelProperties.m_LabelProperties.Count;

				Transformer.Label.AddDependantChildElement(Label);
			}
		}

		internal override void ApplyPropertyChanges()
		{
			this.LinePen = this.m_Properties.LinePen;
			this.FillBrush = this.m_Properties.Brush;
			this.SelectionDrawState = 0;

			if (null != this.m_Label)
			{
				// The label picks its properties by LabelIndex, so the index must be set before
				// property changes are applied.
				this.m_Label.Properties = this.m_Properties.m_LabelProperties.GetChild(this.LabelIndex);
				this.m_Label.ApplyPropertyChanges();
				this.m_Label.UpdateStrings();
			}
		}

		/// <summary>
		/// Voltage is always read from Top; assigned values are ignored.
		/// </summary>
		override public float RawVoltage { get { return this.Top.RawVoltage; } set { } }
	}
}
