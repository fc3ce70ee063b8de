using System.Runtime.InteropServices;

/// <summary>Native MFC bitmap object (its HBITMAP sits at offset 4), as the property page hands it in.</summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct CBitmap
{
	public int vtable;
	public int m_hObject;
}

/// <summary>Native bitmap handle target.</summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct HBITMAP__
{
	public int unused;
}
