using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace BrivoLor
{
	/// <summary>
	///   The LORDELINUserControl encapsulates most common features of the LORDELIN data editors.
	///   It maintains access and display privelages, checker mode and some other major
	///   features of the data features.
	/// </summary>
  [SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
  [SuppressMessage("Microsoft.Design", "CA1009:DeclareEventHandlersCorrectly")]
  [SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix")]
  public interface ILordelinUserControl : ISupportInitialize
	{
	#region properties
		/// <summary>
		/// The permissions array identifies the privilages of the user for different fields
		/// within the control
		/// </summary>
		int[] Permissions
		{
			// Each element holds one permission level per field; the array length and element
			// order are defined by the implementing control.
			get;
			set;
		}

		/// <summary>
		/// true if this edit control is in checker mode. When it is in checker mode, all re-calculations
		/// are diasbled and only the GradeButton is enabled so that the rule may be checked or disabled
		/// </summary>
		bool CheckerMode
		{
			// Checker mode disables recalculation, so setting it while an edit is in progress
			// leaves derived values unrecomputed.
			get;
			set;
		}

		/// <summary>
		/// The color used to display the GradeButton when the value being edited needs to be
		/// verified before it can be used.
		/// </summary>
		System.Drawing.Color VerifyColor
		{
			// Must be set before SetEnvironment is called with display changes on, or the colors
			// shown may be wrong.
			get;
			set;
		}

		/// <summary>
		/// This color is used in this control when the control is in display only mode
		/// </summary>
    bool DisplayOnly
    {
      // A bool despite its summary; true puts the control in display only mode.
      get;
      set;
    }

		/// <summary>
		/// This is the normal text color used to display data when data should be visible but verified
		/// </summary>
    System.Drawing.Color NormalColor
    {
      // Must be set before SetEnvironment with display changes on, since changed values are
      // contrasted against this color.
      get;
      set;
    }
		/// <summary>
		/// This is the normal background color used to display data when data should be
		/// visible but verified.
		/// </summary>
    System.Drawing.Color NormalBackColor
    {
      // Background counterpart of NormalColor, with the same ordering rule relative to
      // SetEnvironment.
      get;
      set;
    }

		/// <summary>
		/// true if the data in this control has changed
		/// </summary>
    bool DisplayChanges
    {
      // Controls whether differences between the open file copy and the working copy are shown in
      // another color.
      get;
      set;
    }
    #endregion

		/// <summary>
		/// true if the rule has been altered by the user via the UI
		/// </summary>
		bool Changed
    {
      // Tracks user edits made through the UI, separate from DisplayChanges, which only governs
      // coloring.
      get;
      set;
    }
	
		#region Methods
		/// <summary>
		/// Sets the access levels for the fields and controls contained within this control
		/// </summary>
		/// <param name="Permissions">
		/// An array of permissions used to set access levels for this control.
		/// </param>
		/// <param name="CheckerMode">
		/// If true, the control will be in checker mode
		/// </param>
		/// <param name="DisplayChanges">
		/// If true, differences between the OpenFile copy of the rule and the working copy will
    /// be displayed in another color. The normal text and verify colors must be set prior to
    /// this call or this call may produce unexpected results.
		/// </param>
		void SetEnvironment(int[] Permissions,
			bool CheckerMode, bool DisplayChanges);
		#endregion
	}
}
