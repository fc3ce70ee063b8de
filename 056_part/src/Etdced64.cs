/*
 * Declares a set of fixed-size value types, each marked as a native C++ class, so that managed
 * code can hold, copy and address such objects without seeing their members. Every struct here has
 * one private long field and gets its real size from the Size in its StructLayout attribute: 312
 * bytes for most, 304 for a few and 320 for others. The types share no state, have no methods and
 * call nothing. What matters is their size and alignment, so changing a Size moves every byte that
 * follows such a struct in an array or containing layout.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// Sequential layout with Size = 312 makes the struct 312 bytes. The long takes bytes 0 through 7,
/// and the other 304 bytes have no named member, yet they are still copied on every assignment and
/// zeroed by default(CEditAmpacity).
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditAmpacity
{
    /// <summary>
    /// All three sizes used in this file, 304, 312 and 320, are multiples of 8, so aligning the
    /// long field to 8 bytes never rounds any of them up.
    /// </summary>
    long data;
}

/// <summary>
/// In an array of CEditArea, element i starts at i × 312 bytes, so element 3 begins at byte 936;
/// any other Size would shift every element after the first.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditArea
{
    /// <summary>
    /// Writes to this field through a by-value copy change only that copy, since the struct is a
    /// value type with no reference inside it.
    /// </summary>
    long data;
}

/// <summary>
/// The Size must cover the fields. 312 is well above the 8 bytes of the long, so the runtime keeps
/// 312 as given rather than growing it.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditBarrFctr
{
    long data;
}

/// <summary>
/// Marshal.SizeOf and the C# sizeof operator both give 312 for this type, as its only field is a
/// blittable long and marshaling changes nothing.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditBattScK
{
    long data;
}

/// <summary>
/// Bytes 8 through 311 have no field, so code can reach them only through a pointer or a span over
/// the struct's memory, never by member access.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditBatteryGravity
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditBatteryRatedV
{
    long data;
}

/// <summary>
/// This type is 304 bytes, eight fewer than the common 312, so putting it where a 312-byte type sat
/// in a containing layout moves every later field back by 8.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 304)]
[NativeCppClass]
internal struct CEditCSDContactName
{
    /// <summary>
    /// Of the 304 bytes, the long covers the first 8, and 296 follow with no named member.
    /// </summary>
    long data;
}

/// <summary>
/// Same 304-byte size as CEditCSDContactName, but a distinct type, so one cannot be assigned to the
/// other without an explicit reinterpretation of its bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 304)]
[NativeCppClass]
internal struct CEditCSDNodeName
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditCTPrim
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditCTSec
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditCabLibAmpacity
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditCableApplication
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditCableAxialSpacing
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditCableMaxSWPres
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditCableMaxTension
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditCableSCIEpsilon
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditCableWeight
{
    long data;
}

/// <summary>
/// Passing this struct by value copies all 312 bytes; passing it by ref or by pointer avoids the
/// copy and lets writes reach the caller's object.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditCellImpedance
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditConduitThickness
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditContributionLevel
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditCriticalVoltageLowerThreshold
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditCriticalVoltageUpperThreshold
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditCurrent
{
    long data;
}

/// <summary>
/// Boxing a CEditDCBSTimeStep copies its 312 bytes into a new heap object, and later changes to the
/// boxed copy do not reach the original value.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditDCBSTimeStep
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditDCVoltage
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditDamping
{
    long data;
}

/// <summary>
/// The 320-byte types start here, 8 more than the common 312. As the first field of a sequential
/// struct, this one fills offsets 0 through 319, and the next field starts at 320.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 320)]
[NativeCppClass]
internal struct CEditDblAmp
{
    /// <summary>
    /// The long covers bytes 0 through 7; the remaining 312 bytes are padding with no named member.
    /// </summary>
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 320)]
[NativeCppClass]
internal struct CEditDblGroundingOHMS
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 320)]
[NativeCppClass]
internal struct CEditDblImpedance
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 320)]
[NativeCppClass]
internal struct CEditDblInertia
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 320)]
[NativeCppClass]
internal struct CEditDblMoment
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 320)]
[NativeCppClass]
internal struct CEditDblPercentImpedance
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 320)]
[NativeCppClass]
internal struct CEditDblResistanceOhm
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 320)]
[NativeCppClass]
internal struct CEditDblXoverR
{
    long data;
}

/// <summary>
/// A stackalloc of four of these reserves 4 × 312 = 1248 bytes of stack.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditDcCompNumber
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditDcPercentVolt
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditDemandFactor
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditDesignMF
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditDistance
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditDivisionFactor
{
    long data;
}

/// <summary>
/// Also 320 bytes, matching the Dbl-prefixed types above rather than the 312 used by most of the
/// others.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 320)]
[NativeCppClass]
internal struct CEditDoubleValue
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditEFF
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditEarthResist
{
    long data;
}

/// <summary>
/// With no reference-type fields, this is an unmanaged type, so it can be used with pointers,
/// sizeof and generic parameters constrained to unmanaged.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditEventTime
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditExciterParam
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditExp
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditFVRTimeDelay
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditFireLibACF
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditFiringAngle
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditFtMtrs
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditFtMtrsDCG
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditGaussSeidelIterationNumbers
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditGaussSeidelSolutionPrecision
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditGovernorParam
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditGridSize
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditHourRating
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditImpedance
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditImpedanceTolerance
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditInchCm
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditInchMm
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditInductance
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditInductionMachinePF
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditInertia
{
    long data;
}

/// <summary>
/// Back to 312 bytes. A sequential struct holding a CEditInteger and then a
/// CEditIntegerWithNegative puts the second at offset 312 and totals 624 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditInteger
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditIntegerWithNegative
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditIterationNumbers
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditKMultiplyFactor
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditLengthInchMeter
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditLoadDiversityFactor
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditLoadFactor
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditLoadPercentage
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditLoadTorque
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditLoadingTime
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditMVABase
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditMicroFarad
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditMileKm
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditMilsMm
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditMinMaxT
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditMinUtilityQ
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditMoment
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditMotorNumber
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditMotorQuantity
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditMotorServiceFactor
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditMultAmp
{
    long data;
}

/// <summary>
/// 304 bytes, like the two CSD types above; an array of two of these spans 608 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 304)]
[NativeCppClass]
internal struct CEditTextField
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditNoOfPulse
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditNominalkV
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditNumber
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditNumberOfColumns
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditNumberOfConductorsPerLocation
{
    long data;
}

/// <summary>
/// 320 bytes, while every other CEditNumberOf type here is 312, so sizes in this group are not
/// uniform and each must be read from its own attribute.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 320)]
[NativeCppClass]
internal struct CEditNumberOfPkup
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditNumberOfPoles
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditNumberOfRows
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditOD
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditOPFWeightFactor
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditOhm
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditOpenPhOpThresh
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditOperatingTemp
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditOverstressedDeviceLimit
{
    long data;
}

/// <summary>
/// Like the others, this struct defines no constructor, so new CEditPF() and default(CEditPF) both
/// give 312 zero bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditPF
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditPG
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditPIThreshold
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditPIWeight
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditPTSec
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditPUD
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditPVArrayPower
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditPVArrayTolPower
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditPerOhms
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditPerPhase
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditPercentCurrent
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditPercentCurrentIMax
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditPercentFLA
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditPercentImpedance
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditPercentLoad
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditPercentMultAmp
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditPercentSlip
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditPercentVoltage
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditPercentage
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditPower
{
    long data;
}

/// <summary>
/// Each CEditPrefaultVolage type below is also 312 bytes, so their layouts match byte for byte even
/// though the types stay distinct.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditPrefaultVolage1001to35000
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditPrefaultVolage230to400
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditPrefaultVolage35001to230000
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditPrefaultVolage401to1000
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditPrefaultVolageFixedValue
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditProjectionMF
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditQFactor
{
    long data;
}

/// <summary>
/// Because the long lies at offset 0 in a sequential layout, a pointer to the struct and a pointer
/// to its field hold the same address.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditRHO
{
    long data;
}

[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CEditRPM
{
    long data;
}

/// <summary>
/// 320 bytes, like the CEditRateScheduleRate type after it; a struct holding one of each in
/// sequence needs at least 640 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 320)]
[NativeCppClass]
internal struct CEditRateScheduleLimit
{
    long data;
}

/// <summary>
/// Last type here, with the same split as the other 320-byte types: 8 bytes of long and 312 of
/// unnamed padding.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 320)]
[NativeCppClass]
internal struct CEditRateScheduleRate
{
    /// <summary>
    /// As in every struct here, this field is private, so outside code cannot reach it by name and
    /// can only copy or address the struct as a whole block of bytes.
    /// </summary>
    long data;
}
