using System;
using System.Globalization;
using System.Runtime.InteropServices;

namespace MelraTo
{
	/// <summary>Native window handle, as the host dialog hands it in.</summary>
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	public struct HWND__
	{
		public int unused;
	}

	/// <summary>Native COM IDispatch pointer target (fonts and pictures of the data table).</summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct IDispatch
	{
	}

	/// <summary>Native holder of a category grid (CLoadGenCategoryGridCtrl.SetHolderObj).</summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct ILoadGenCategoryGridCtrlCallback
	{
	}

	/// <summary>Native holder of the cable TDC grid (CableProtectionTDCGrid.SetTDCHolderObj).</summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct ICableProtectionTDCCallback
	{
	}

	/// <summary>Native holder of the motor thermal curve grid (MotorThermalCurvePointsGrid.SetHolderObj).</summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct IMotorThermalCurvePointsGridCallback
	{
	}

	/// <summary>Date and time as the native data table passes it (SYSTEMTIME layout).</summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct LordelinDtSystemTime
	{
		public ushort wYear;
		public ushort wMonth;
		public ushort wDayOfWeek;
		public ushort wDay;
		public ushort wHour;
		public ushort wMinute;
		public ushort wSecond;
		public ushort wMilliseconds;
	}

	public enum AllocationType
	{
		NONE,
		SCALER,
		VECTOR,
		MATRIX
	}

	public enum dtDataTypeConstants
	{
		dtDataTypeNone = 0,
		dtDataTypeString,
		dtDataTypeR4,
		dtDataTypeI4,
		dtDataTypeI8,
		dtDataTypeUi1,
		dtDataTypeObject,
		dtTypeChar,
		dtTypeShort,
		dtTypeLong,
		dtTypeLongLong,
		dtTypeFloat,
		dtTypeDouble,
		dtTypeDynamicSingle,
		dtTypeString,
		dtTypeDateISO,
		dtTypeTimeISO,
		dtTypeTimeISOMs,
		dtTypeMatrix,
		dt_date,
		dt_time,
		dt_datetime,
		dt_double
	}

	public enum dtSelectConstants
	{
		lordelin_dt_select_cell,
		lordelin_dt_select_row,
		lordelin_dt_select_mcell
	}

	public enum dtDataEditConstants
	{
		dtDataEditNormal,
		dtDataEditReadOnly
	}

	public enum LordelinColTypeConstants
	{
		dtColTypeText,
		dtColTypeCheck,
		dtColTypeDropDown,
		dtColTypeButton,
		dtColTypeImage
	}
}

/// <summary>
/// Globals and native calls of the mixed-mode module: re-entry flags of the data table
/// (ValidatingCell: cell validation running, ChangingColumns: columns being changed,
/// ChangingRows: rows being changed), the date parser ParseDateTime and the user32 messages to the host window.
/// </summary>
internal static class Module1
{
	internal static bool ValidatingCell;
	internal static bool ChangingColumns;
	internal static bool ChangingRows;

	/// <summary>Parses a date and/or time text as the data table shows it; unparsable text gives DateTime.MinValue.</summary>
	internal static DateTime ParseDateTime(string text)
	{
		DateTime value;
		if (DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces | DateTimeStyles.NoCurrentDateDefault, out value))
			return value;
		if (DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces | DateTimeStyles.NoCurrentDateDefault, out value))
			return value;
		return DateTime.MinValue;
	}

	[DllImport("user32.dll", EntryPoint = "SendMessageW")]
	private static extern IntPtr SendMessageNative(IntPtr hWnd, uint msg, UIntPtr wParam, IntPtr lParam);

	[DllImport("user32.dll", EntryPoint = "PostMessageW")]
	private static extern bool PostMessageNative(IntPtr hWnd, uint msg, UIntPtr wParam, IntPtr lParam);

	internal static unsafe long SendMessageW(void* hWnd, uint msg, ulong wParam, long lParam)
	{
		return (long)SendMessageNative(new IntPtr(hWnd), msg, new UIntPtr(wParam), new IntPtr(lParam));
	}

	internal static unsafe int PostMessageW(void* hWnd, uint msg, ulong wParam, long lParam)
	{
		return PostMessageNative(new IntPtr(hWnd), msg, new UIntPtr(wParam), new IntPtr(lParam)) ? 1 : 0;
	}

	/// <summary>The native throw of an out-of-range index.</summary>
	internal static void _CxxThrowException(int exceptionObject, int throwInfo)
	{
		throw new IndexOutOfRangeException();
	}
}
