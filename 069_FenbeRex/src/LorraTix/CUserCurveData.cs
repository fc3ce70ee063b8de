using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using FenbeRex;

namespace LorraTix
{
	/// <summary>
	/// The definition of a user curve: identity, library category and name, pickup and units,
	/// the normal and toe-rail point sets, tolerances and fault arrow. A curve named in the
	/// library is filled by the host (IOneLineHost.ApplyLibraryData).
	/// </summary>
	[Serializable]
	public class CUserCurveData : ICloneable
	{
		private static readonly PointF[] NoPoints = new PointF[0];

		public string ID = string.Empty;
		public string Name = string.Empty;
		public string Category = string.Empty;
		public string Description = string.Empty;
		public string Reference = string.Empty;
		public string Link = string.Empty;
		public UserUnitsEnum Units = UserUnitsEnum.Amps;
		public UserCurveStyleEnum Curve_Style = UserCurveStyleEnum.Line;
		public float Pickup_Amps = 1.0f;
		public float Base_kV = 0.0f;
		public float Fault_kA = 0.0f;
		public bool Show_Fault_Arrow = false;
		public float Percent_Tol_Min = 0.0f;
		public float Percent_Tol_Max = 0.0f;
		private PointF[] curvePoints1 = NoPoints;
		private PointF[] curvePoints2 = NoPoints;
		private bool modified;

		[NonSerialized] private object detailsProvider;
		[NonSerialized] private IAppHost directStarComm;
		[NonSerialized] private IOneLineHost libraryHost;

		public CUserCurveData()
		{
		}

		/// <summary>The library curve Category/Name as the host holds it (empty when absent).</summary>
		internal CUserCurveData(string Category, string Name, IOneLineHost Host)
		{
			this.Category = Category ?? string.Empty;
			this.Name = Name ?? string.Empty;
			Init(Host);
			AssignCurveDataPointsFromCustomCurve();
		}

		public string CurveName
		{
			get { return Name; }
			set { Name = value; }
		}

		public PointF[] Curve_Points_1
		{
			get { return curvePoints1; }
			set { curvePoints1 = value ?? NoPoints; }
		}

		public PointF[] Curve_Points_2
		{
			get { return curvePoints2; }
			set { curvePoints2 = value ?? NoPoints; }
		}

		/// <summary>The one-line data provider (host or owning curve) behind this data.</summary>
		internal object CSharpDetailsProvider
		{
			get { return detailsProvider; }
			set
			{
				detailsProvider = value;
				if (value is IOneLineHost)
				{
					libraryHost = (IOneLineHost)value;
				}
			}
		}

		internal IAppHost DirectStarComm
		{
			get { return directStarComm; }
			set { directStarComm = value; }
		}

		/// <summary>True when the values differ from the library curve of the same name.</summary>
		internal bool Modified
		{
			get { return modified; }
			set { modified = value; }
		}

		/// <summary>No points in either set: the curve says nothing.</summary>
		internal bool IsUnspecified
		{
			get { return 0 == curvePoints1.Length && 0 == curvePoints2.Length; }
		}

		/// <summary>An unspecified curve confirmed in the editor is deleted.</summary>
		internal bool IsDeleted()
		{
			return IsUnspecified;
		}

		internal bool IsValidCurve()
		{
			return 1 < curvePoints1.Length || 1 < curvePoints2.Length;
		}

		internal void Init(IOneLineHost Host)
		{
			libraryHost = Host;
		}

		/// <summary>Has the host fill this curve from the library entry Category/Name.</summary>
		internal bool AssignCurveDataPointsFromCustomCurve()
		{
			if (null == libraryHost || 0 == Name.Length)
			{
				return false;
			}
			return libraryHost.ApplyLibraryData(this) && IsValidCurve();
		}

		/// <summary>The host callbacks the point editor uses.</summary>
		internal IAppHost MaxCurves()
		{
			return directStarComm;
		}

		/// <summary>
		/// A handler that stores an edited point set, sorted by current, in the set that Start is.
		/// </summary>
		internal PointsHandler Validator(PointF[] Start)
		{
			bool second = ReferenceEquals(Start, curvePoints2) && !ReferenceEquals(Start, curvePoints1);
			return delegate(PointF[] Points)
			{
				PointF[] sorted = (PointF[])(Points ?? NoPoints).Clone();
				Array.Sort(sorted, (p, q) => p.X.CompareTo(q.X));
				if (second)
				{
					Curve_Points_2 = sorted;
				}
				else
				{
					Curve_Points_1 = sorted;
				}
			};
		}

		/// <summary>Takes the edited values; the providers stay those of this data.</summary>
		internal void AssignEditedValues(CUserCurveData Edited)
		{
			object provider = detailsProvider;
			IAppHost comm = directStarComm;
			IOneLineHost host = libraryHost;
			CopyValues(Edited, this);
			detailsProvider = provider;
			directStarComm = comm;
			libraryHost = host;
		}

		/// <summary>Same curve values (identity and providers aside).</summary>
		internal bool IsSame(CUserCurveData Other)
		{
			if (null == Other)
			{
				return false;
			}
			return Category == Other.Category && Name == Other.Name && Units == Other.Units
				&& Curve_Style == Other.Curve_Style && Pickup_Amps == Other.Pickup_Amps
				&& Base_kV == Other.Base_kV && Fault_kA == Other.Fault_kA
				&& Show_Fault_Arrow == Other.Show_Fault_Arrow
				&& Percent_Tol_Min == Other.Percent_Tol_Min && Percent_Tol_Max == Other.Percent_Tol_Max
				&& Description == Other.Description && Reference == Other.Reference && Link == Other.Link
				&& CMathLib.FloatEqual(curvePoints1, Other.curvePoints1)
				&& CMathLib.FloatEqual(curvePoints2, Other.curvePoints2);
		}

		public object Clone()
		{
			CUserCurveData copy = new CUserCurveData();
			CopyValues(this, copy);
			return copy;
		}

		private static void CopyValues(CUserCurveData From, CUserCurveData To)
		{
			To.ID = From.ID;
			To.Name = From.Name;
			To.Category = From.Category;
			To.Description = From.Description;
			To.Reference = From.Reference;
			To.Link = From.Link;
			To.Units = From.Units;
			To.Curve_Style = From.Curve_Style;
			To.Pickup_Amps = From.Pickup_Amps;
			To.Base_kV = From.Base_kV;
			To.Fault_kA = From.Fault_kA;
			To.Show_Fault_Arrow = From.Show_Fault_Arrow;
			To.Percent_Tol_Min = From.Percent_Tol_Min;
			To.Percent_Tol_Max = From.Percent_Tol_Max;
			To.curvePoints1 = (PointF[])From.curvePoints1.Clone();
			To.curvePoints2 = (PointF[])From.curvePoints2.Clone();
			To.modified = From.modified;
			To.detailsProvider = From.detailsProvider;
			To.directStarComm = From.directStarComm;
			To.libraryHost = From.libraryHost;
		}
	}

	/// <summary>The user curve data as the property grid edits it.</summary>
	public class CUserCurveEditData
	{
		private readonly CUserCurveData data;

		public CUserCurveEditData(CUserCurveData Data)
		{
			data = Data;
		}

		[Browsable(false)]
		public CUserCurveData Data { get { return data; } }

		public string ID { get { return data.ID; } set { data.ID = value; } }
		public string Category { get { return data.Category; } set { data.Category = value; } }
		public string Name { get { return data.Name; } set { data.Name = value; } }
		public UserUnitsEnum Units { get { return data.Units; } set { data.Units = value; } }
		public float Pickup_Amps { get { return data.Pickup_Amps; } set { data.Pickup_Amps = value; } }
		public float Base_kV { get { return data.Base_kV; } set { data.Base_kV = value; } }
		public float Fault_kA { get { return data.Fault_kA; } set { data.Fault_kA = value; } }
		public bool Show_Fault_Arrow { get { return data.Show_Fault_Arrow; } set { data.Show_Fault_Arrow = value; } }
		public UserCurveStyleEnum Curve_Style { get { return data.Curve_Style; } set { data.Curve_Style = value; } }
		public float Percent_Tol_Min { get { return data.Percent_Tol_Min; } set { data.Percent_Tol_Min = value; } }
		public float Percent_Tol_Max { get { return data.Percent_Tol_Max; } set { data.Percent_Tol_Max = value; } }
		[Editor(typeof(CurvePointsEditor), typeof(UITypeEditor))]
		public PointF[] Curve_Points_1 { get { return data.Curve_Points_1; } set { data.Curve_Points_1 = value; } }
		[Editor(typeof(CurvePointsEditor), typeof(UITypeEditor))]
		public PointF[] Curve_Points_2 { get { return data.Curve_Points_2; } set { data.Curve_Points_2 = value; } }
		public string Description { get { return data.Description; } set { data.Description = value; } }
		public string Reference { get { return data.Reference; } set { data.Reference = value; } }
		public string Link { get { return data.Link; } set { data.Link = value; } }
	}

	/// <summary>The user curve data shown read-only in the property grid.</summary>
	[ReadOnly(true)]
	public class CUserCurveEditDataReadonly
	{
		private readonly CUserCurveData data;

		public CUserCurveEditDataReadonly(CUserCurveData Data)
		{
			data = Data;
		}

		[Browsable(false)]
		public CUserCurveData Data { get { return data; } }

		public string ID { get { return data.ID; } }
		public string Category { get { return data.Category; } }
		public string Name { get { return data.Name; } }
		public UserUnitsEnum Units { get { return data.Units; } }
		public float Pickup_Amps { get { return data.Pickup_Amps; } }
		public float Base_kV { get { return data.Base_kV; } }
		public float Fault_kA { get { return data.Fault_kA; } }
		public bool Show_Fault_Arrow { get { return data.Show_Fault_Arrow; } }
		public UserCurveStyleEnum Curve_Style { get { return data.Curve_Style; } }
		public float Percent_Tol_Min { get { return data.Percent_Tol_Min; } }
		public float Percent_Tol_Max { get { return data.Percent_Tol_Max; } }
		public PointF[] Curve_Points_1 { get { return data.Curve_Points_1; } }
		public PointF[] Curve_Points_2 { get { return data.Curve_Points_2; } }
		public string Description { get { return data.Description; } }
		public string Reference { get { return data.Reference; } }
		public string Link { get { return data.Link; } }
	}
}
