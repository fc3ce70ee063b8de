/*
 * Holds editor panels and pushes an environment setting or display-only mode to each of them in
 * turn. FindItem returns the stored instance equal to the given item and throws
 * IndexOutOfRangeException when there is none.
 */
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

		public void ApplyEnvironment(int Environment,bool Enable)
		{
			// Codes of 9 and above change nothing. Code 8 passes true as the middle argument, and
			// every lower code, negatives included, passes false.
			if(Environment<9)
			{
				if(Environment==8)
				{
					foreach(IEditorPanel ge in this)
						ge.SetEnvironment(null,true,Enable);
				}
				else
				{
					foreach(IEditorPanel ge in this)
						ge.SetEnvironment(null,false,Enable);
				}
			}
		}

		public void SetDisplayOnly(bool IsDisplayOnly)
		{
			// Only turning display-only on is propagated; passing false leaves the panels as they
			// are.
			if(IsDisplayOnly)
			{
				foreach(IEditorPanel ge in this)
					ge.DisplayOnly=true;
			}
		}

		public IEditorPanel FindItem(IEditorPanel Item)
		{
			List<IEditorPanel> l=this;
			if (l.Contains(Item))
			{
				int index=l.LastIndexOf(Item);
				return l[index];
			}
			throw new IndexOutOfRangeException();
		}
   }
}
