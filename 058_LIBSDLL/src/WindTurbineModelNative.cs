// Stand-in for where the native wind-turbine library records keep what the library dialog (LIBSDLL/WTGParams2) lists:
// the record's ID at 0 (as the other WTG dialogs read it), its name, note and WTG type as ATL string handles, the size
// key at 16 (the one the dialogs hand to the host), the lock flag, and the parameters as floats from offset 32 in the
// order of the dialog's columns. The manufacturer record: ID at 0, name at 4.

public partial struct CWindTbGenModelType
{
	public const int OffName = 4, OffNote = 8, OffKey = 16, OffLocked = 20, OffType = 24, OffParams = 32;
}

public partial struct CWindTbGenMfrType
{
	public const int OffName = 4;
}
