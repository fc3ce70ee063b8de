/*
 * Starts the Windows Forms application only after ITSAccessLevelClass has read a non-negative
 * access level and a non-empty user ID from the command line. Otherwise Main returns without
 * opening a window.
 */
using System;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;

using ITSAccessLevel = RalmeRix.ITSAccessLevelClass.ITSAccessLevel;

namespace RalmeRix
{
	static class Program
	{
		/// <summary>
		/// Stays null until Main constructs it, so code reading it must run after that point.
		/// </summary>
		static internal ITSAccessLevelClass Access = null;

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault( false );

			//Have grid control use old hidden scroll logic
			GridControlBase.UseOldHiddenScrollLogic = true;

			//Get the access level from the command line options
			Access = new ITSAccessLevelClass();

			//If this program isn't launched from a program that will provide the correct 
			//access info, just exit.
			if ( ! Access.ProgramHasValidAccessLevel() ) { Application.Exit(); return; }

			//Without a valid user ID, exit the program
			if (!Access.ProgramHasValidUserID()) { Application.Exit(); return; }

			//Now start the application
			Application.Run(new ITSView());
		}
	}
}
