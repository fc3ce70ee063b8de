// Stand-in for the native parts the train and switch sheets (LIBSDLL/WH_LineCfg.cs) call: the value
// checks of the native module (placeholders that pass the value on unchanged) and where the switch
// record keeps its ratings.

/// <summary>
/// Text fields of the 108-byte switch record: type 44, manufacturer 48, model 52, rated kV 56,
/// interrupting kA 60 and continuous amperes 64 where the quick pick reads them, the other ratings after.
/// </summary>
public partial struct CWHSwitchType
{
	public const int OffType = 44, OffMfr = 48, OffModel = 52, OffRatedkV = 56, OffIntrkA = 60, OffContAmp = 64;
	public const int OffMaxkV = 68, OffBilkV = 72, OffMomentarykA = 76, OffShrTmkA = 80;
}

internal static partial class NativeModule
{
	// value checks of the native module: placeholders, the value passes unchanged
	internal static double ValidateTrainResistance(double v) { return v; }
	internal static float ValidateTrainArea(float v) { return v; }
	internal static float ValidateTrainDepth(float v) { return v; }
	internal static float ValidateTrainWidth(float v) { return v; }
	internal static float ValidateSwitchRatedkV(float v) { return v; }
	internal static float ValidateSwitchMaxkV(float v) { return v; }
	internal static float ValidateSwitchBilkV(float v) { return v; }
	internal static float ValidateSwitchContAmp(float v) { return v; }
	internal static float ValidateSwitchMomentarykA(float v) { return v; }
	internal static float ValidateSwitchShrTmkA(float v) { return v; }
	internal static float ValidateSwitchIntrkA(float v) { return v; }
}
