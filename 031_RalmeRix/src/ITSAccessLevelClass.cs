/*
 * Reads the user ID and access level from the process command line, which must hold exactly three
 * entries: the executable path plus two arguments. The level text is mapped onto the
 * ITSAccessLevel enum. The constructor fills two static fields, so every instance and the static
 * helpers share the same values, and each new construction sets them again. The instance checks
 * then test those fields, and GetAccessLevelString turns an enum value into a display name by
 * indexing a fixed array.
 */
using System;


namespace RalmeRix
{
	// ***********************************************************************
	// Class: ITSAccessLevelClass 
	// Description:
	//  This class determines the access level and user ID the program was
	//  launched with.
	//
	//  Two command line arguments are used: the user ID and the access level
	//     "OpInterchange.exe USERID 3" 
	// ***********************************************************************
	public class ITSAccessLevelClass
	{
		// *************************************************************
		//           Type: ITSAccessLevelClass
		//    Description: constructor
		// *************************************************************
		public ITSAccessLevelClass()
		{
			//Get access level
			AccessLevel = GetProgramAccessLevel();

			//Get user ID
			UserID = GetProgramUserID();
		}

		// ************************************************************
		// Enum: ITSAccessLevel
		// Description
		//  The following enum is used to indicate the access level of the program
		// ************************************************************
		public enum ITSAccessLevel
		{
			/// <summary>
			/// Enum values are the codes given on the command line, not positions in
			/// AccessLevelString. A new member needs a case in GetAccessLevel and in the enum
			/// overload of GetAccessLevelString, which maps codes to array indexes.
			/// </summary>
			USER_BROWSER = 6,
			USER_CONTROLER = 8,
			USER_FIRST_ACCESS_LEVEL = 2,
			USER_BASE_EDITOR = 3,
			USER_OPERATOR = 9,
			/// <summary>
			/// This is the only negative member, and ProgramHasValidAccessLevel relies on that to
			/// tell a failed parse from any real level.
			/// </summary>
			USER_INVALID_ACCESS_LEVEL = -1
		}

		// ************************************************************
		//           Type: ITSAccessLevel
		//    Description: Current program access level
		// ************************************************************
		static internal ITSAccessLevel AccessLevel = ITSAccessLevel.USER_INVALID_ACCESS_LEVEL;
		// ************************************************************
		//           Type: String
		//    Description: The following is the user ID for the user logged onto 
		//                 the OpInterchange program
		// ************************************************************

		static internal string UserID = String.Empty;

		// *************************************************************
		//           Type: GetProgramAccessLevel
		//    Description: Accessor function
		// *************************************************************
		static internal ITSAccessLevel GetProgramAccessLevel()
		{
			//Get the command line arguments
			string[] args = System.Environment.GetCommandLineArgs();

			//Have expected number of args?
			if (args.Length != 3)
				return ITSAccessLevel.USER_INVALID_ACCESS_LEVEL;

			//Get the access level
			return GetAccessLevel(args[2]);
		}

		// *************************************************************
		//           Type: GetProgramUserID
		//    Description: Accessor function
		// *************************************************************
		static internal string GetProgramUserID()
		{
			//Get the command line arguments
			string[] args = System.Environment.GetCommandLineArgs();

			//Have expected number of args?
			if (args.Length != 3)
				return string.Empty;

			//Get the user ID
			return args[1]; //User ID is the first argument
		}

		// *************************************************************
		//           Type: <bool>
		//    Description: Returns true if the access level only allows browsing
		// *************************************************************
		internal bool ProgramHasBrowseOnlyAccessLevel()
		{
			//if the program is either a browse only mode or the 
			//operator is logged in in just a brwse only mode, 
			//return true
			if (AccessLevel == ITSAccessLevel.USER_INVALID_ACCESS_LEVEL ||
				AccessLevel == ITSAccessLevel.USER_OPERATOR ||
				AccessLevel == ITSAccessLevel.USER_BROWSER)
				return true;

			// Only the project editor, base editor and controller levels reach this line, so a
			// level that failed to parse is treated as browse-only.
			return false;
		}

		// *************************************************************
		//           Type: <bool>
		//    Description: Returns true if the access level is valid
		// *************************************************************
		internal bool ProgramHasValidAccessLevel()
		{
			// Any non-negative enum value passes, including a number outside the listed members,
			// so only USER_INVALID_ACCESS_LEVEL fails this check.
			int al = (int)AccessLevel;
			if (al > -1)
				return true;

			return false;
		}

		// *************************************************************
		//           Type: <bool>
		//    Description: Returns true if the user ID isn't empty
		// *************************************************************
		internal bool ProgramHasValidUserID()
		{
			// UserID is String.Empty whenever the argument count is not three, so this check also
			// fails in that case.
			if (0< UserID.Length)
				return true;

			return false;
		}

		// *************************************************************
		//           Type: GetAccessLevelString
		//    Description: Returns the access level string based on the value
		// *************************************************************
		static internal string GetAccessLevelString(int accessLevel)
		{
			// Indexes 0 to 4 match the five entries of AccessLevelString, and anything outside
			// that range gives an empty string; for example, 2 returns "Controller".
			if (accessLevel < 0 || accessLevel > 4)
				return "";

			if (accessLevel < AccessLevelString.Length && accessLevel >= 0)
				return AccessLevelString[accessLevel];

			return "";
		}
		// *************************************************************
		//           Type: GetAccessLevelString
		//    Description: Returns the access level string based on the value
		// *************************************************************
		public static string GetAccessLevelString(ITSAccessLevel accessLevel)
		{
			// Converts the command-line code to an array index. For example, USER_CONTROLER (8)
			// becomes index 2 and yields "Controller", while USER_BROWSER (6) becomes index 4 and
			// yields "Browser".
			switch (accessLevel)
			{
				case ITSAccessLevel.USER_FIRST_ACCESS_LEVEL: return GetAccessLevelString(0);
				case ITSAccessLevel.USER_BASE_EDITOR: return GetAccessLevelString(1);
				case ITSAccessLevel.USER_CONTROLER: return GetAccessLevelString(2);
				case ITSAccessLevel.USER_OPERATOR: return GetAccessLevelString(3);
				case ITSAccessLevel.USER_BROWSER: return GetAccessLevelString(4);
			}
			// USER_INVALID_ACCESS_LEVEL and any value not listed above fall through to an empty
			// string.
			return "";
		}
		// *************************************************************
		//           Type: GetAccessLevel
		//    Description: Returns the access level based on the string
		// *************************************************************
		public static ITSAccessLevel GetAccessLevel(string accessLevelString)
		{
			//Calc the access level based on the input
			ITSAccessLevel al = ITSAccessLevel.USER_INVALID_ACCESS_LEVEL;

			//check the string
			switch (accessLevelString)
			{
				// Matching is on the whole string, so text such as "03" or " 3", or a null
				// argument, matches no case and leaves the result invalid.
				case "2":
					{
						al = ITSAccessLevel.USER_FIRST_ACCESS_LEVEL;
						break;
					}
				case "3":
					{
						al = ITSAccessLevel.USER_BASE_EDITOR;
						break;
					}
				case "6":
					{
						al = ITSAccessLevel.USER_BROWSER;
						break;
					}
				case "8":
					{
						al = ITSAccessLevel.USER_CONTROLER;
						break;
					}
				case "9":
					{
						al = ITSAccessLevel.USER_OPERATOR;
						break;
					}
			}

			// For example, "8" returns USER_CONTROLER, and "5" returns USER_INVALID_ACCESS_LEVEL.
			return al;
		}

		#region Local Data
		// ***********************************************
		//          Member: Variable <string[]>
		//     Description: The following contains the list of access level strings
		// ***********************************************
		static readonly private string[] AccessLevelString = { "Project Editor", "Base Editor", "Controller", "Operator", "Browser" };
		#endregion
	}
}
