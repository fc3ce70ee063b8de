/*
 * Presents a native line-configuration record as editable properties for a property grid, with a
 * modified flag and a live PropertyList whose contents depend on phase count and line type.
 * InitPropList builds a fixed base list and five phase-specific lists once. The pointer overload
 * of BuildPropList resets the visible list to the base list plus one phase list. The Phase setter
 * swaps only the phase list, and only when the phase count changes. Setters for the phase
 * coordinates recompute spacings and GMD through UpdateGMD, and several tower-dimension setters
 * call UpdatePhaseXYZ after storing their value.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Data.SqlServerCe;
using System.Data.OleDb;
using System.Runtime.InteropServices;
using Lordelin;
using Lordelin.ATL;

namespace LIBSDLL
{
    [DefaultProperty("Type")]
    public partial class LineCfgProp : IPropertyListClass
    {
	/// <summary>
	/// Native record being edited; null when built by the parameterless constructor, and re-pointed
	/// by ReplaceOwner.
	/// </summary>
	private unsafe CWHLineCfgType *m_pLineCfgType;
	/// <summary>
	/// Set by property setters, cleared by both constructors and Restore, and reported by
	/// IsModified.
	/// </summary>
	private bool m_modified;

	/// <summary>
	/// Header and common parameter items, placed first in propList by the pointer-based rebuild.
	/// </summary>
	private PropertyList baseList;
	/// <summary>
	/// Exactly one of these five phase-specific lists sits in propList next to baseList, chosen by
	/// phase count and, for three phases, by _TypeEnum.
	/// </summary>
	private PropertyList threeGenPhList;
	private PropertyList threeParaPhList;
	private PropertyList threePhList;
	private PropertyList twoPhList;
	private PropertyList onePhList;
	/// <summary>
	/// PublicProperties returns this same instance, so removals and additions made here show up to
	/// callers without handing out a new list.
	/// </summary>
	private PropertyList propList;

	/// <summary>
	/// Selects the three-phase list and gates UpdateGMD; the pointer overload of BuildPropList
	/// reads it, so it must be set before that call.
	/// </summary>
	private CXMitLineConfigTypes.ENUM _TypeEnum;
	/// <summary>
	/// Has no setter, so _Type only changes inside the class.
	/// </summary>
	[Category("Header"), Description("Line Configuration Type"), TypeConverter(typeof(LineCfgTypeConverter))]
	public string Type
	{
	    get
	    {
		return _Type;
	    }
	}
	private string _Type;

	[Category("Header"), Description("Line Configuration Phase"), TypeConverter(typeof(LineCfgPhaseConverter))]
	public string Phase
	{
	    get
	    {
		return _Phase;
	    }
	    set
	    {
		// Phases are compared by the ID that PhaseID derives from each string, so a new string
		// with the same ID only replaces the text and leaves geometry, lists and the modified flag
		// untouched.
		short phase1 = PhaseID(_Phase);
		short phase2 = PhaseID(value);
		_Phase = value;
		if (phase1 != phase2)
		{
		    m_modified = true;
		    // A change in phase count invalidates all geometry, so phase and ground-wire
		    // coordinates, spacings and GMD all restart at zero.
		    _Yn = 0.0F;
		    _Yc = 0.0F;
		    _Yb = 0.0F;
		    _Ya = 0.0F;
		    _Xn = 0.0F;
		    _Xc = 0.0F;
		    _Xb = 0.0F;
		    _Xa = 0.0F;
		    _Gmd = 0.0F;
		    _SpacingCA = 0.0F;
		    _SpacingBC = 0.0F;
		    _SpacingAB = 0.0F;
		    _Yg2 = 0.0F;
		    _Yg1 = 0.0F;
		    _Xg2 = 0.0F;
		    _Xg1 = 0.0F;
		    // This removal must mirror the selection in BuildPropList, using the old phase and the
		    // current _TypeEnum, so that the list actually present is the one taken out; an old
		    // phase ID other than 1, 2 or 3 removes nothing.
		    switch (phase1)
		    {
			case 3:
			    switch (_TypeEnum)
			    {
				case CXMitLineConfigTypes.ENUM.eCWHLineCfgType_ThreePhGenLine:
				    propList.Remove(threeGenPhList);
				    break;
				case CXMitLineConfigTypes.ENUM.eCWHLineCfgType_ThreePhGenParaLine:
				case CXMitLineConfigTypes.ENUM.eCWHLineCfgType_ThreePhParaLine:
				    propList.Remove(threeParaPhList);
				    break;
				default:
				    propList.Remove(threePhList);
				    break;
			    }
			    break;
			case 2:
			    propList.Remove(twoPhList);
			    break;
			case 1:
			    propList.Remove(onePhList);
			    break;
		    }
		    // Only the phase-specific list is appended, since baseList stays in place; for
		    // example, going from 3 to 1 on a ThreePhGenLine removes threeGenPhList and adds
		    // onePhList.
		    BuildPropList((ushort)phase2, _TypeEnum);
		}
	    }
	}
	private string _Phase;

	[TypeConverter(typeof(LineCfgUnitConverter)), Category("Header"), Description("Line Configuration System Unit")]
	public string Unit
	{
	    get
	    {
		return _Unit;
	    }
	    set
	    {
		_Unit = value;
		m_modified = true;
	    }
	}
	private string _Unit;

	[TypeConverter(typeof(LineCfgNeutralConverter)), Category("Header"), Description("Line Configuration No of Neutral, 0 or 1")]
	public string NumNeutral
	{
	    get
	    {
		return _NumNeutral;
	    }
	    set
	    {
		_NumNeutral = value;
		m_modified = true;
	    }
	}
	private string _NumNeutral;

	[Category("Header"), Description("Line Configuration No of Grounding, 0, 1 or 2"), TypeConverter(typeof(LineCfgGroundingConverter))]
	public string NumGrounding
	{
	    get
	    {
		return _NumGrounding;
	    }
	    set
	    {
		_NumGrounding = value;
		m_modified = true;
		// Runs after the new count is stored, so the recompute sees it.
		UpdatePhaseXYZ();
	    }
	}
	private string _NumGrounding;

	[Description("Line Configuration Number of conductor per phase"), Category("Parameters")]
	public ushort CondPerPhase
	{
	    get
	    {
		return _CondPerPhase;
	    }
	    set
	    {
		_CondPerPhase = value;
		m_modified = true;
	    }
	}
	private ushort _CondPerPhase;

	[Description("Specify if the transmission line is fully transposed"), Category("Parameters")]
	public bool Transposed
	{
	    [return: MarshalAs(UnmanagedType.U1)]
	    get
	    {
		return _Transposed;
	    }
	    [param: MarshalAs(UnmanagedType.U1)]
	    set
	    {
		_Transposed = value;
		m_modified = true;
	    }
	}
	private bool _Transposed;

	[Category("Parameters"), Description("Distance between adjacent bundled conductors of the same phase")]
	public float Separation
	{
	    get
	    {
		return _Separation;
	    }
	    set
	    {
		// The value passes through Module1.erkl before it is stored, so the getter may return
		// something other than what was assigned.
		_Separation = Module1.erkl(value);
		m_modified = true;
	    }
	}
	private float _Separation;

	[Category("Parameters"), Description("The largest height between phase and ground")]
	public float Height
	{
	    get
	    {
		return _Height;
	    }
	    set
	    {
		// Stored first, then UpdatePhaseXYZ runs with the new height.
		_Height = Module1.erkm(value);
		m_modified = true;
		UpdatePhaseXYZ();
	    }
	}
	private float _Height;

	[Category("Parameters"), Description("Line spacing between two parallel circuits")]
	public float D12
	{
	    get
	    {
		return _D12;
	    }
	    set
	    {
		_D12 = Module1.erkn(value);
		m_modified = true;
		UpdatePhaseXYZ();
	    }
	}
	private float _D12;

	[Description("Line spacing between phase 1 and neutral"), Category("Parameters")]
	public float Spacing1N
	{
	    get
	    {
		// Spacing1N, SpacingAB and Spacing12 all share _SpacingAB; SpacingAB and Spacing12 call
		// UpdateGMD2 after storing, while this one does not.
		return _SpacingAB;
	    }
	    set
	    {
		_SpacingAB = Module1.erko(value);
		m_modified = true;
	    }
	}

	[Category("Parameters"), Description("Line spacing between phase A and phase B")]
	public float SpacingAB
	{
	    get
	    {
		return _SpacingAB;
	    }
	    set
	    {
		_SpacingAB = Module1.erko(value);
		UpdateGMD2(1);
		m_modified = true;
	    }
	}
	private float _SpacingAB;

	[Description("Line spacing between phase 1 and phase 2"), Category("Parameters")]
	public float Spacing12
	{
	    get
	    {
		// Same storage as SpacingAB, exposed under a phase-numbered name by the two-phase list.
		return _SpacingAB;
	    }
	    set
	    {
		_SpacingAB = Module1.erko(value);
		UpdateGMD2(1);
		m_modified = true;
	    }
	}

	[Description("Line spacing between phase B and phase C"), Category("Parameters")]
	public float SpacingBC
	{
	    get
	    {
		return _SpacingBC;
	    }
	    set
	    {
		_SpacingBC = Module1.erkp(value);
		UpdateGMD2(2);
		m_modified = true;
	    }
	}
	private float _SpacingBC;

	[Category("Parameters"), Description("Line spacing between phase C and phase A")]
	public float SpacingCA
	{
	    get
	    {
		return _SpacingCA;
	    }
	    set
	    {
		_SpacingCA = Module1.erkq(value);
		UpdateGMD2(3);
		m_modified = true;
	    }
	}
	private float _SpacingCA;

	[Category("Parameters"), Description("Distance between conductor and neutral")]
	public float DistanceCN
	{
	    get
	    {
		return _DistanceCN;
	    }
	    set
	    {
		_DistanceCN = Module1.erkr(value);
		m_modified = true;
	    }
	}
	private float _DistanceCN;

	[Category("Parameters"), Description("Distance between two grounding")]
	public float DistanceGG
	{
	    get
	    {
		return _DistanceGG;
	    }
	    set
	    {
		_DistanceGG = Module1.erks(value);
		m_modified = true;
		UpdatePhaseXYZ();
	    }
	}
	private float _DistanceGG;

	[Category("Parameters"), Description("Distance between conductor and grounding")]
	public float DistanceCG
	{
	    get
	    {
		return _DistanceCG;
	    }
	    set
	    {
		_DistanceCG = Module1.erkt(value);
		m_modified = true;
		UpdatePhaseXYZ();
	    }
	}
	private float _DistanceCG;

	[Category("X Values"), Description("X coordinate of Phase A")]
	public float Xa
	{
	    get
	    {
		return _Xa;
	    }
	    set
	    {
		// Stored before UpdateGMD so the recompute uses the new coordinate.
		_Xa = Module1.erku(value);
		UpdateGMD(11);
		m_modified = true;
	    }
	}
	private float _Xa;

	[Category("X Values"), Description("X coordinate of Phase 1")]
	public float X1
	{
	    get
	    {
		// X1 reads and writes _Xa, the same field as Xa; the one- and two-phase lists show it
		// under this name.
		return _Xa;
	    }
	    set
	    {
		_Xa = Module1.erku(value);
		UpdateGMD(11);
		m_modified = true;
	    }
	}

	[Category("X Values"), Description("X coordinate of Phase B")]
	public float Xb
	{
	    get
	    {
		return _Xb;
	    }
	    set
	    {
		_Xb = Module1.erkv(value);
		UpdateGMD(12);
		m_modified = true;
	    }
	}
	private float _Xb;

	[Description("X coordinate of Phase 2"), Category("X Values")]
	public float X2
	{
	    get
	    {
		return _Xb;
	    }
	    set
	    {
		_Xb = Module1.erkv(value);
		UpdateGMD(12);
		m_modified = true;
	    }
	}

	[Category("X Values"), Description("X coordinate of Phase C")]
	public float Xc
	{
	    get
	    {
		return _Xc;
	    }
	    set
	    {
		_Xc = Module1.erkw(value);
		UpdateGMD(13);
		m_modified = true;
	    }
	}
	private float _Xc;

	[Category("X Values"), Description("X coordinate of Phase Neutral")]
	public float Xn
	{
	    get
	    {
		return _Xn;
	    }
	    set
	    {
		_Xn = Module1.erkx(value);
		UpdateGMD(14);
		m_modified = true;
	    }
	}
	private float _Xn;

	[Category("X Values"), Description("X coordinate of earth wire G1")]
	public float Xg1
	{
	    get
	    {
		return _Xg1;
	    }
	    set
	    {
		// Ground-wire coordinates do not trigger UpdateGMD.
		_Xg1 = Module1.erky(value);
		m_modified = true;
	    }
	}
	private float _Xg1;

	[Description("X coordinate of earth wire G2"), Category("X Values")]
	public float Xg2
	{
	    get
	    {
		return _Xg2;
	    }
	    set
	    {
		_Xg2 = Module1.erkz(value);
		m_modified = true;
	    }
	}
	private float _Xg2;

	[Description("Y coordinate of Phase A"), Category("Y Values")]
	public float Ya
	{
	    get
	    {
		return _Ya;
	    }
	    set
	    {
		_Ya = Module1.erla(value);
		UpdateGMD(21);
		m_modified = true;
	    }
	}
	private float _Ya;

	[Category("Y Values"), Description("Y coordinate of Phase 1")]
	public float Y1
	{
	    get
	    {
		return _Ya;
	    }
	    set
	    {
		_Ya = Module1.erla(value);
		UpdateGMD(21);
		m_modified = true;
	    }
	}

	[Category("Y Values"), Description("Y coordinate of Phase B")]
	public float Yb
	{
	    get
	    {
		return _Yb;
	    }
	    set
	    {
		_Yb = Module1.erlb(value);
		UpdateGMD(22);
		m_modified = true;
	    }
	}
	private float _Yb;

	[Category("Y Values"), Description("Y coordinate of Phase 2")]
	public float Y2
	{
	    get
	    {
		return _Yb;
	    }
	    set
	    {
		_Yb = Module1.erlb(value);
		UpdateGMD(22);
		m_modified = true;
	    }
	}

	[Description("Y coordinate of Phase C"), Category("Y Values")]
	public float Yc
	{
	    get
	    {
		return _Yc;
	    }
	    set
	    {
		_Yc = Module1.erlc(value);
		UpdateGMD(23);
		m_modified = true;
	    }
	}
	private float _Yc;

	[Category("Y Values"), Description("Y coordinate of Phase Neutral")]
	public float Yn
	{
	    get
	    {
		return _Yn;
	    }
	    set
	    {
		_Yn = Module1.erld(value);
		UpdateGMD(24);
		m_modified = true;
	    }
	}
	private float _Yn;

	[Category("Y Values"), Description("Y coordinate of earth wire G1")]
	public float Yg1
	{
	    get
	    {
		return _Yg1;
	    }
	    set
	    {
		_Yg1 = Module1.erle(value);
		m_modified = true;
	    }
	}
	private float _Yg1;

	[Description("Y coordinate of earth wire G2"), Category("Y Values")]
	public float Yg2
	{
	    get
	    {
		return _Yg2;
	    }
	    set
	    {
		_Yg2 = Module1.erlf(value);
		m_modified = true;
	    }
	}
	private float _Yg2;

	/// <summary>
	/// ReadOnly only affects the grid; UpdateGMD writes _Gmd directly.
	/// </summary>
	[ReadOnly(true), Category("GMD"), Description("Geometric Mean Distance")]
	public float GMD
	{
	    get
	    {
		return _Gmd;
	    }
	    set
	    {
		_Gmd = Module1.erlg(value);
		m_modified = true;
	    }
	}
	private float _Gmd;

	/// <summary>
	/// Does nothing unless the type is ThreePhGenLine. For three phases it feeds the A–B, B–C and
	/// C–A coordinate pairs to erqj, combines the three results with erqk into GMD, and writes all
	/// three spacings.
	/// </summary>
	private void UpdateGMD(short v)
	{
	    if (_TypeEnum == CXMitLineConfigTypes.ENUM.eCWHLineCfgType_ThreePhGenLine)
	    {
		short phase = PhaseID(_Phase);
		if (phase == 3)
		{
		    double d1 = Module1.erqj(_Xa, _Ya, _Xb, _Yb);
		    double d2 = Module1.erqj(_Xb, _Yb, _Xc, _Yc);
		    double d3 = Module1.erqj(_Xc, _Yc, _Xa, _Ya);
		    float t1 = Module1.erqk(d1, d2, d3);
		    // Fields are written directly, not through their setters, so UpdateGMD2 is not
		    // triggered and this method does not set the modified flag.
		    _SpacingAB = Module1.erko((float)d1);
		    _SpacingBC = Module1.erkp((float)d2);
		    _SpacingCA = Module1.erkq((float)d3);
		    _Gmd = Module1.erlg(t1);
		}
		else if (phase == 2)
		{
		    // For two phases the origin (0,0) takes the third point's place: the pairs are A–B,
		    // B–origin and origin–A, and only _SpacingAB is written back.
		    double d1 = Module1.erqj(_Xa, _Ya, _Xb, _Yb);
		    double d2 = Module1.erqj(_Xb, _Yb, 0.0F, 0.0F);
		    double d3 = Module1.erqj(0.0F, 0.0F, _Xa, _Ya);
		    float t1 = Module1.erqk(d1, d2, d3);
		    _SpacingAB = Module1.erko((float)d1);
		    _Gmd = Module1.erlg(t1);
		}
		else if (phase == 1)
		{
		    // For one phase the pairs are A–neutral, neutral–origin and origin–A; GMD comes from
		    // those three values, and only _SpacingAB is written back.
		    double d1 = Module1.erqj(_Xa, _Ya, _Xn, _Yn);
		    double d2 = Module1.erqj(_Xn, _Yn, 0.0F, 0.0F);
		    double d3 = Module1.erqj(0.0F, 0.0F, _Xa, _Ya);
		    float t1 = Module1.erqk(d1, d2, d3);
		    _SpacingAB = Module1.erko((float)d1);
		    _Gmd = Module1.erlg(t1);
		}
	    }
	}

	/// <summary>
	/// Allocates every list; propList starts empty and stays so until a BuildPropList call fills
	/// it.
	/// </summary>
	private void InitPropList()
	{
	    threeGenPhList = new PropertyList();
	    threeParaPhList = new PropertyList();
	    threePhList = new PropertyList();
	    twoPhList = new PropertyList();
	    onePhList = new PropertyList();

	    onePhList.Add(new PropertyItem("Spacing1N", cszParameters, true));
	    onePhList.Add(new PropertyItem("X1", cszXValues));
	    onePhList.Add(new PropertyItem("Xn", cszXValues));
	    onePhList.Add(new PropertyItem("Xg1", cszXValues));
	    onePhList.Add(new PropertyItem("Xg2", cszXValues));
	    onePhList.Add(new PropertyItem("Y1", cszYValues));
	    onePhList.Add(new PropertyItem("Yn", cszYValues));
	    onePhList.Add(new PropertyItem("Yg1", cszYValues));
	    onePhList.Add(new PropertyItem("Yg2", cszYValues));

	    twoPhList.Add(new PropertyItem("Spacing12", cszParameters, true));
	    twoPhList.Add(new PropertyItem("X1", cszXValues));
	    twoPhList.Add(new PropertyItem("X2", cszXValues));
	    twoPhList.Add(new PropertyItem("Xg1", cszXValues));
	    twoPhList.Add(new PropertyItem("Xg2", cszXValues));
	    twoPhList.Add(new PropertyItem("Y1", cszYValues));
	    twoPhList.Add(new PropertyItem("Y2", cszYValues));
	    twoPhList.Add(new PropertyItem("Yg1", cszYValues));
	    twoPhList.Add(new PropertyItem("Yg2", cszYValues));

	    threeGenPhList.Add(new PropertyItem("SpacingAB", cszParameters, true));
	    threeGenPhList.Add(new PropertyItem("SpacingBC", cszParameters, true));
	    threeGenPhList.Add(new PropertyItem("SpacingCA", cszParameters, true));
	    threeGenPhList.Add(new PropertyItem("Xa", cszXValues));
	    threeGenPhList.Add(new PropertyItem("Xb", cszXValues));
	    threeGenPhList.Add(new PropertyItem("Xc", cszXValues));
	    threeGenPhList.Add(new PropertyItem("Xg1", cszXValues));
	    threeGenPhList.Add(new PropertyItem("Xg2", cszXValues));
	    threeGenPhList.Add(new PropertyItem("Ya", cszYValues));
	    threeGenPhList.Add(new PropertyItem("Yb", cszYValues));
	    threeGenPhList.Add(new PropertyItem("Yc", cszYValues));
	    threeGenPhList.Add(new PropertyItem("Yg1", cszYValues));
	    threeGenPhList.Add(new PropertyItem("Yg2", cszYValues));

	    // The parallel and plain three-phase lists hold spacings and tower dimensions rather than
	    // coordinates; only the parallel list includes D12.
	    threeParaPhList.Add(new PropertyItem("SpacingAB", cszParameters));
	    threeParaPhList.Add(new PropertyItem("SpacingBC", cszParameters));
	    threeParaPhList.Add(new PropertyItem("SpacingCA", cszParameters));
	    threeParaPhList.Add(new PropertyItem("Height", cszParameters));
	    threeParaPhList.Add(new PropertyItem("D12", cszParameters));
	    threeParaPhList.Add(new PropertyItem("DistanceCN", cszParameters));
	    threeParaPhList.Add(new PropertyItem("DistanceGG", cszParameters));
	    threeParaPhList.Add(new PropertyItem("DistanceCG", cszParameters));

	    threePhList.Add(new PropertyItem("SpacingAB", cszParameters));
	    threePhList.Add(new PropertyItem("SpacingBC", cszParameters));
	    threePhList.Add(new PropertyItem("SpacingCA", cszParameters));
	    threePhList.Add(new PropertyItem("Height", cszParameters));
	    threePhList.Add(new PropertyItem("DistanceCN", cszParameters));
	    threePhList.Add(new PropertyItem("DistanceGG", cszParameters));
	    threePhList.Add(new PropertyItem("DistanceCG", cszParameters));

	    baseList = new PropertyList();
	    baseList.Add(new PropertyItem("Type", cszHeader));
	    baseList.Add(new PropertyItem("Phase", cszHeader));
	    baseList.Add(new PropertyItem("Unit", cszHeader));
	    baseList.Add(new PropertyItem("NumNeutral", cszHeader));
	    baseList.Add(new PropertyItem("NumGrounding", cszHeader));
	    baseList.Add(new PropertyItem("Transposed", cszParameters));
	    baseList.Add(new PropertyItem("Separation", cszParameters));
	    baseList.Add(new PropertyItem("CondPerPhase", cszParameters));
	    // Uses "GMD" as both the item name and its category, matching the Category attribute on
	    // the GMD property.
	    string gmd = "GMD";
	    baseList.Add(new PropertyItem(gmd, gmd, true));

	    propList = new PropertyList();
	}

	/// <summary>
	/// Appends the list for ph and treats any value other than 1 or 2 as three-phase. It neither
	/// clears propList nor adds baseList, so it only fits the swap after the matching Remove in the
	/// Phase setter.
	/// </summary>
	private void BuildPropList(ushort ph, CXMitLineConfigTypes.ENUM ty)
	{
	    switch (ph)
	    {
		case 1:
		    propList.Add(onePhList);
		    break;
		case 2:
		    propList.Add(twoPhList);
		    break;
		default:
		    if (ty == CXMitLineConfigTypes.ENUM.eCWHLineCfgType_ThreePhGenLine)
		    {
			propList.Add(threeGenPhList);
		    }
		    else if (ty == CXMitLineConfigTypes.ENUM.eCWHLineCfgType_ThreePhGenParaLine || ty == CXMitLineConfigTypes.ENUM.eCWHLineCfgType_ThreePhParaLine)
		    {
			propList.Add(threeParaPhList);
		    }
		    else
		    {
			propList.Add(threePhList);
		    }
		    break;
	    }
	}

	/// <summary>
	/// Full rebuild: clears propList, adds baseList, then adds the phase list chosen from the
	/// record's NumOfPhases and _TypeEnum; ty is dereferenced directly, so it must point to a valid
	/// record.
	/// </summary>
	private unsafe void BuildPropList(CWHLineCfgType *ty)
	{
	    ushort ph;
	    propList.Clear();
	    propList.Add(baseList);
	    ph = ty->NumOfPhases;
	    switch (ph)
	    {
		case 1:
		    propList.Add(onePhList);
		    break;
		case 2:
		    propList.Add(twoPhList);
		    break;
		default:
		    switch (_TypeEnum)
		    {
			case CXMitLineConfigTypes.ENUM.eCWHLineCfgType_ThreePhGenLine:
			    propList.Add(threeGenPhList);
			    break;
			case CXMitLineConfigTypes.ENUM.eCWHLineCfgType_ThreePhGenParaLine:
			case CXMitLineConfigTypes.ENUM.eCWHLineCfgType_ThreePhParaLine:
			    propList.Add(threeParaPhList);
			    break;
			default:
			    propList.Add(threePhList);
			    break;
		    }
		    break;
	    }
	}

	/// <summary>
	/// Category names for PropertyItem; they must match the Category attribute text on the
	/// properties.
	/// </summary>
	private static string cszHeader = "Header";

	private static string cszParameters = "Parameters";

	private static string cszXValues = "X Values";

	private static string cszYValues = "Y Values";

        /// <summary>
        /// InitPropList runs first so the lists exist before Initial is called.
        /// </summary>
        public unsafe LineCfgProp(CWHLineCfgType *lineCfgType)
	{
	    InitPropList();
	    m_modified = false;
	    m_pLineCfgType = lineCfgType;
	    Initial();
	}

        /// <summary>
        /// With no native record, GetWarehouseID returns null here, and Default is called instead
        /// of Initial.
        /// </summary>
        public unsafe LineCfgProp()
	{
	    InitPropList();
	    m_modified = false;
	    m_pLineCfgType = null;
	    Default();
	}

	/// <summary>
	/// U1 marshals the bool as a single byte for native callers.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
        public bool IsModified()
        {
            return m_modified;
        }
	 
	/// <summary>
	/// Only the pointer is swapped; property values and the modified flag are left as they are.
	/// </summary>
	public unsafe void ReplaceOwner(CWHLineCfgType *lineCfgType)
	{
	    m_pLineCfgType = lineCfgType;
	}

        public unsafe string GetWarehouseID()
	{
	    if (m_pLineCfgType == null) return null;
	    // The ID text is read from the record's buffer up to its terminating null character.
	    return new string(m_pLineCfgType->ID.lsMember);
	}

        public void Restore()
        {
	    // The flag is cleared first, then Initial runs.
	    m_modified = false;
            Initial();
        }

        public virtual PropertyList PublicProperties
        {
            get
            {
                return propList;
            }
            // Assignments are ignored, so the list only changes through the class's own rebuilds.
            set { }
        }
    }

}//end of namespace LIBSDLL
