using System.Reflection;

namespace BrivoLor
{
	/// <summary>
	/// A rule that tracks which of its settings need checking, as a bit mask.
	/// </summary>
	public interface CheckedRule
	{
		uint NeedsToBeVerified
		{
			get;
			set;
		}

		/// <summary>
		/// Clears every bit, marking all settings as checked.
		/// </summary>
		void ResetNeedsToBeVerified();
	}
	public interface IMergeReport
	{
		void TotalRule(uint count);
		void Abort(uint reason);
		void MergingFile(string fileName);
		// false == abort the process, otherwise return true always
		bool MergingItem(TableNames id, string kguid, string ruleName, int index);
		// false == abort the process, otherwise return true always
		bool MergingResult(TableNames id, string kguid, string ruleName, int result, int index);
	}
	[Obfuscation(Exclude = true)]
	public enum AccLevel
	{
		USER_UNKNOWN,
		USER_ADMINISTRATOR,
		USER_PROJECT_EDITOR,
		USER_BASE_EDITOR,
		USER_REVISION_EDITOR,
		USER_CHECKER,
		USER_BROWSER,
		USER_LIBRARIAN,
		USER_CONTROLER,
		USER_OPERATOR,
		USER_DISABLED,
		EDITING_IN_DUMPSTER,
		EDITING_WHILE_RUN_STUDY,
		USER_CONTROLLER_IN_REV,
		USER_OPERATOR_IN_REV,
	};
	public enum CheckBoxState 
	{
		Checked    = 0,
		SemiChecked = 1,
		/// <summary>
		/// Values are used as image indices, so their order must match the image set.
		/// </summary>
		UnChecked  = 2   // indices into individual sets of images
	};

	public enum CheckNodeState
	{
		// use images not checked
		MT_X = 0,
		/// <summary>
		/// Values 0 to 3 pick unchecked images. Adding 4 gives the checked version of the same
		/// image.
		/// </summary>
		MT_O = 1,
		MT_K = 2,
		MT_M = 3,
	
		// use images with check
		MT_XC = 4,
		MT_OC = 5,
		MT_KC = 6,
		MT_MC = 7
	}

	public enum DirectionState
	{
		Down = 0,
		Flat = 1,
		Up = 2
	}
}
