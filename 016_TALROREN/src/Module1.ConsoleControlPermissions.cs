/*
 * Splits a pipe-separated permission string that starts with "pd" and passes nine of its fields to
 * FixControlPermission, each with its own target pointer; also offers away-from-zero rounding
 * helpers.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
	[return: MarshalAs(UnmanagedType.U1)]
	unsafe internal static bool UpdateConsoleControlPermissions(char* perms, std.yg* pdareas, std.yg* pdzones, std.yg* pdregions, std.yg* genareas, std.yg* genzones, std.yg* genregions, std.yg* genmodeareas, std.yg* genmodezones, std.yg* genmoderegions)
	{
		string[] permissionFields = null;
		bool result = false;
		// perms[1] is read only after perms[0] matched 'p', so the read never goes past a
		// terminator.
		if (perms != null && perms[0] == 'p' && perms[1] == 'd')
		{
			// The text must split into at least twelve fields; fields 0, 4 and 8 are skipped.
			permissionFields = new string(perms).Split('|');
			FixControlPermission(permissionFields[1], pdareas);
			FixControlPermission(permissionFields[2], pdzones);
			FixControlPermission(permissionFields[3], pdregions);
			FixControlPermission(permissionFields[5], genareas);
			FixControlPermission(permissionFields[6], genzones);
			FixControlPermission(permissionFields[7], genregions);
			FixControlPermission(permissionFields[9], genmodeareas);
			FixControlPermission(permissionFields[10], genmodezones);
			FixControlPermission(permissionFields[11], genmoderegions);
			result = true;
		}
		return result;
	}

	internal static int RoundAwayFromZero(float val)
	{
		// Midpoints round outward: 2.5 gives 3 and -2.5 gives -3, where default rounding would
		// give 2 and -2.
		return (int)Math.Round(val, MidpointRounding.AwayFromZero);
	}

	internal static int RoundAwayFromZero(double val)
	{
		return (int)Math.Round(val, MidpointRounding.AwayFromZero);
	}
}
