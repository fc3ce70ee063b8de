/*
 * Holds a set of custom input controls and pushes one setting to all of them at once: either an
 * access level that switches checker mode on or off, or a read-only flag.
 */
using System;
using System.Collections.Generic;

namespace BrivoLor
{
    public class AccessControlList : List<ILordelinUserControl>
    {
        public AccessControlList()
            : base()
        {
        }

        public void ImplementAccessLevel(int AccessLevel, bool DisplayChanges)
        {
            // Levels above 14 leave every control untouched. Only level 5 turns checker mode on,
            // and each control's permissions are set to null.
            if (AccessLevel <= 14)
            {
                foreach (ILordelinUserControl c in this)
                {
                    c.SetEnvironment(null, 5 == AccessLevel, DisplayChanges);
                }
            }
        }

        public void SetReadOnly(bool ReadOnly)
        {
            // Passing false does nothing, so this never clears a display-only flag that is already
            // set.
            if (ReadOnly)
            {
                foreach (ILordelinUserControl c in this)
                {
                    c.DisplayOnly = true;
                }
            }
        }

        /// <summary>
        /// Returns the stored element equal to c, found at its last position, or throws
        /// IndexOutOfRangeException when c is not in the list.
        /// </summary>
        public ILordelinUserControl this[ILordelinUserControl c]
        {
            get
            {
                if (this.Contains(c))
                {
                    int index = this.LastIndexOf(c);
                    return this[index];
                }
                else
                {
                    throw new IndexOutOfRangeException();
                }
            }
        }
    }
}
