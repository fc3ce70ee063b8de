using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace BrivoLor
{
  /// <summary>
  /// LordelinPermisions defines the only 4 permissons for objects in open file
  /// </summary>
  [SuppressMessage("Microsoft.Usage", "CA2217:DoNotMarkEnumsWithFlags")]
  [Serializable]
  enum LordelinPermissions 
	{
		/// <summary>
		/// normal access to object
		/// </summary>
		Normal,

		/// <summary>
		/// grayed out and unreadable data, no changes allowed
		/// </summary>
    Disable,

		/// <summary>
		/// data is visiblt but marked read only
		/// </summary>
		ReadOnly,
    
		/// <summary>
		/// object is invisible access
		/// </summary>
		Hide,
    
		/// <summary>
		/// total number of permission levels
		/// </summary>
		totalPermissonLevels
	};
}
