using System;
using System.Collections.Generic;
using System.Linq;

namespace FenbeRex
{
	public class ElementList : List<IEditorPanel>
	{
		public ElementList()
		{
		}

		/// <summary>
		/// Values of 9 and above change nothing; 8 sets the middle flag to true, and lower values
		/// set it to false.
		/// </summary>
		public void ApplyEnvironment(int ja,bool jb)
		{
			if(ja<9)
			{
				if(ja==8)
				{
					foreach(IEditorPanel ge in this)
						ge.SetEnvironment(null,true,jb);
				}
				else
				{
					foreach(IEditorPanel ge in this)
						ge.SetEnvironment(null,false,jb);
				}
			}
		}

		public void SetDisplayOnly(bool ja)
		{
			if(ja)
			{
				foreach(IEditorPanel ge in this)
					ge.DisplayOnly=true;
			}
		}

		/// <summary>
		/// Returns the last equal item found; throws IndexOutOfRangeException when no item is
		/// found.
		/// </summary>
		public IEditorPanel FindItem(IEditorPanel ja)
		{
			List<IEditorPanel> l=this;
			if (l.Contains(ja))
			{
				int jb=l.LastIndexOf(ja);
				return l[jb];
			}
			throw new IndexOutOfRangeException();
		}
   }
}
