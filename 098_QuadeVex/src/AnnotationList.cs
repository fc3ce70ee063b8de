/*
 * Keeps an ordered list of Annotation objects with deep copying, position-by-position equality and
 * repair of short lists. The indexer's setter copies values into the stored object instead of
 * replacing it, so references already handed out see the change.
 */
using System;
using System.Drawing;
using System.Collections;

namespace QuadeVex
{
	public class AnnotationList : System.Collections.CollectionBase
	{
		public AnnotationList()
		{
		}
		public AnnotationList(AnnotationList other)
		{
			foreach (object o in other)
				Add(new Annotation(o as Annotation));
		}
		public int Add(Annotation value)
		{
			return (List.Add(value));
		}
		public Annotation this[int index]
		{
			get { return (Annotation)(List[index]);}
			set { ((Annotation)List[index]).assign(value); }
		}
		internal bool EqualsTo(AnnotationList other)
		{
			if (Count != other.Count)
				return false;
			for (int i = 0; i < Count; i++)
			{
				Annotation otherAnnotation = other[i];
				Annotation myAnnotation = this[i];
				if (!otherAnnotation.EqualsTo(myAnnotation))
					return false;
			}
			return true;
		}
		internal void FillByDefault()
		{
            Add( new Annotation(AnnotationIndexEnum.InfoID,			Color.Blue,     "Courier New",  AnnotationFontStyle.Bold));
			Add( new Annotation(AnnotationIndexEnum.InfoRating,		Color.Blue));
			Add( new Annotation(AnnotationIndexEnum.InfoVoltage,	Color.Blue));
			Add( new Annotation(AnnotationIndexEnum.InfoCurrent,	Color.Blue));
			Add( new Annotation(AnnotationIndexEnum.InfoImpedance,	Color.Blue));
			Add( new Annotation(AnnotationIndexEnum.InfoDeltaY,		Color.Green,	"ETAP_DY",  AnnotationFontStyle.Regular));
			Add( new Annotation(AnnotationIndexEnum.InfoStatus,		Color.Red));
			Add( new Annotation(AnnotationIndexEnum.ResultBus,		Color.Red));
			Add( new Annotation(AnnotationIndexEnum.ResultBranch,	Color.Red));
		}

		internal void Validate()
		{// an empty list gets the defaults, a short one is filled up.
			if (Count == 0)
			{
				FillByDefault();
				return;
			}
			// Appends entries for positions Count through 8, each using its position as its index
			// and plain blue. For example, a list of 6 gains indices 6, 7 and 8, without the
			// custom face and style that FillByDefault gives two of its entries.
			for (int i = Count; i < 9; i++)
				Add(new Annotation((AnnotationIndexEnum)i, Color.Blue));			
		}
	}
}
