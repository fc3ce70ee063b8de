using System;
using System.Drawing;

namespace LorraTix
{
	/// <summary>
	/// An upstream and a downstream curve segment compared for coordination over the current
	/// range both cover: the start and end of each inside that range, the rule analysis and
	/// reference types the pair was gathered for, and the device kinds that pick the
	/// operating times.
	/// </summary>
	public class CurvePair
	{
		/// <summary>Flags of the pair's margin layout.</summary>
		public class MarginsType
		{
			/// <summary>The down curve does not reach past the end of the up curve.</summary>
			public bool NoDownCurveAfterUpEnd;
		}

		public IntegratedCurveSegment _UpCurve;
		public IntegratedCurveSegment _DownCurve;
		public PointF _DownStart;
		public PointF m_EndDown;
		public PointF m_StartUp;
		public PointF m_EndUp;
		public PointF upstreamSegment;
		public PointF downstreamSegment;
		public string analysis = string.Empty;
		public CoordinationReference upsReferenceType;
		public CoordinationReference downsReferenceType;
		public CoordinationDeviceType UpPickKey;
		public CoordinationDeviceType DownPickKey;
		public MarginsType marginsType = new MarginsType();

		public CurvePair(IntegratedCurveSegment UpCurve, IntegratedCurveSegment DownCurve)
		{
			_UpCurve = UpCurve;
			_DownCurve = DownCurve;
			float start = Math.Max(UpCurve.MinimumMeasurementXValue, DownCurve.MinimumMeasurementXValue);
			float end = Math.Min(UpCurve.MaximumMeasurementXValue, DownCurve.MaximumMeasurementXValue);
			_DownStart = new PointF(start, DownCurve.GetYValue(start));
			m_EndDown = new PointF(end, DownCurve.GetYValue(end));
			m_StartUp = new PointF(start, UpCurve.GetYValue(start));
			m_EndUp = new PointF(end, UpCurve.GetYValue(end));
			upstreamSegment = m_StartUp;
			downstreamSegment = _DownStart;
			marginsType.NoDownCurveAfterUpEnd = CMathLib.FloatLE(DownCurve.MaximumMeasurementXValue, UpCurve.MaximumMeasurementXValue);
		}

		public override bool Equals(object obj)
		{
			CurvePair other = obj as CurvePair;
			return null != other && ReferenceEquals(_UpCurve, other._UpCurve) && ReferenceEquals(_DownCurve, other._DownCurve)
				&& upsReferenceType == other.upsReferenceType && downsReferenceType == other.downsReferenceType
				&& analysis == other.analysis;
		}

		public override int GetHashCode()
		{
			int hash = (null == _UpCurve) ? 0 : _UpCurve.GetHashCode();
			hash = hash * 31 + ((null == _DownCurve) ? 0 : _DownCurve.GetHashCode());
			hash = hash * 31 + (int)upsReferenceType * 3 + (int)downsReferenceType;
			return hash * 31 + (analysis ?? string.Empty).GetHashCode();
		}
	}
}
