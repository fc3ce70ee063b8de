/*
 * Decides whether the user may edit, based on an access mode and level read from the host and on
 * the current revision level. Each read asks an IAppHost method for a text, passing a random index
 * between 10 and 23, and takes the character at that index; a text too short or no host gives a
 * default. The mode is cached in CurrentMode and read again while it is Unknown, which
 * CRevisionData sets when its revision level changes, so the edit checks go through Mode first.
 */
using System.Windows.Forms;
using LorraTix;

namespace FenbeRex
{
	internal class AccessController
	{
        private IAppHost callbacks;
        /// <summary>
        /// May be null; the revision checks then fail or, in CanEdit, fall back to the mode alone.
        /// </summary>
        private CRevisionData revision;

		internal AccessMode CurrentMode = AccessMode.Unknown;
		internal AccessController(IAppHost Callbacks, CRevisionData Revision)
		{
            this.callbacks = Callbacks;
            this.revision = Revision;
			CurrentMode = ReadMode();
		}

		/// <summary>
		/// Full mode allows editing at any revision, Base mode only at the base level where
		/// RevisionLevel equals CGraphElement.DefaultIID, and Revision mode only above it. Mode is
		/// read first so that a stale cache is refreshed before CurrentMode is tested.
		/// </summary>
		internal bool CanEditAtRevision()
		{
			if (Mode == AccessMode.Full)
			{
				return true;
			}
            if ((CurrentMode == AccessMode.Base) && (revision != null) && (CGraphElement.DefaultIID == revision.RevisionLevel))
            {
                return true;
            }
            if ((CurrentMode == AccessMode.Revision) && (revision != null) && (CGraphElement.DefaultIID < revision.RevisionLevel))
            {
                return true;
            }
			return false;
		}

		internal bool CanEditBase()
		{
            if (Mode == AccessMode.Full)
            {
                return true;
            }
            // Base and Revision modes may both edit the base, whatever the revision level.
            if ((CurrentMode == AccessMode.Base) || (CurrentMode == AccessMode.Revision))
            {
                return true;
            }
			return false;
		}

		/// <summary>
		/// Works like CanEditAtRevision, except that with no revision object the Base and Revision
		/// modes allow editing without a level check.
		/// </summary>
		internal bool CanEdit()
		{
			if (Mode == AccessMode.Full)
			{
				return true;
			}
            if (revision != null)
            {
                if ((CurrentMode == AccessMode.Base) && (CGraphElement.DefaultIID == revision.RevisionLevel))
                {
                    return true;
                }
                if ((CurrentMode == AccessMode.Revision) && (CGraphElement.DefaultIID < revision.RevisionLevel))
                {
                    return true;
                }
            }
            else if ((CurrentMode == AccessMode.Base) || (CurrentMode == AccessMode.Revision))
            {
                return true;
            }
            return false;
		}

		internal AccessMode Mode
		{
			get
			{
				if (AccessMode.Unknown == CurrentMode)
				{
					CurrentMode = ReadMode();
				}
				return CurrentMode;
			}
		}

		/// <summary>
		/// Random.Next(10, 24) gives an index from 10 to 23. For index 15 and a 20-character text,
		/// the character at position 15 becomes the mode; a shorter text or no host leaves Unknown.
		/// </summary>
		internal AccessMode ReadMode()
		{
			AccessMode Result = AccessMode.Unknown;
			if (null != callbacks)
			{
                uint HelpTextIndex = (uint) ValueFormatter.s_Random.Next(10, 24);
				string HelpText = callbacks.GetButtonHelpText(HelpTextIndex);
				if (HelpText.Length > HelpTextIndex)
				{
					int TyC = HelpText[(int) HelpTextIndex];
					Result = (AccessMode) TyC;
				}
			}
			return Result;
		}

		/// <summary>
		/// Uses the same random-index read as ReadMode, here from GetAccessLevel, and maps the
		/// character through the switch; no host, a text too short or an unmapped character all
		/// give Browser.
		/// </summary>
		internal LordelinAccessLevels ReadAccessLevel()
		{
			LordelinAccessLevels Result = LordelinAccessLevels.Browser;

			if (null != callbacks)
			{	
				// get the AccessLevel character from the access text
                uint AccessTextIndex = (uint) ValueFormatter.s_Random.Next(10, 24);
                string HelpText = callbacks.GetAccessLevel(AccessTextIndex);
				if (HelpText.Length > AccessTextIndex)
				{
                    char AccessIndex = HelpText[(int)AccessTextIndex];
                    switch ( AccessIndex )
					{
						case 'p' : Result = LordelinAccessLevels.ProjectEditor;  break;
						case 'b' : Result = LordelinAccessLevels.BaseEditor;  break;
						case 'r' : Result = LordelinAccessLevels.RevisionEditor;  break;
						case 's' : Result = LordelinAccessLevels.Browser;  break;
						case 'l' : Result = LordelinAccessLevels.Librarian;  break;
						case 'n' : Result = LordelinAccessLevels.Controler;  break;
						case 'o' : Result = LordelinAccessLevels.Operator;  break;
						case 'c' : Result = LordelinAccessLevels.Checker;  break;
						case 'a' : Result = LordelinAccessLevels.Administrator;  break;
						default :
						{
							Result = LordelinAccessLevels.Browser; 
							break;
						}
					}
				}

			}
			return Result;
		}

		/// <summary>
		/// True only when the character at the random index is 'y'.
		/// </summary>
		internal bool HasDisplayChanges()
		{
			if ( null != callbacks )
			{
                uint RenderTextIndex = (uint) ValueFormatter.s_Random.Next(10, 24);
				string RenderText = callbacks.GetDisplayChanges(RenderTextIndex);
				if ( RenderText.Length > RenderTextIndex)
				{
                    return (RenderText[(int)RenderTextIndex] == 'y');
				}
			}
			return false;
		}

		/// <summary>
		/// The values are character codes, so a character read from the host text casts directly to
		/// a mode.
		/// </summary>
		internal enum AccessMode
		{
			Full = (int)'f', 

			Base = (int)'b', 

            Revision = (int)'r',

			Browse = (int)'b',

            Librarian =(int)'l',

            Checker =(int)'c',

			Unknown = (int)'?',
		}
	}
}
