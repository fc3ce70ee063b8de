/*
 * Loads tags from a DataTable supplied by InterchangeClient and puts them in order.
 * GralmeRixMWTagList wraps each non-null row in an MwTag, whose row constructor reads TAGID and
 * ComponentName through SafeGet. CompareTo sorts by component name, then by tag ID.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace ZentaRa
{
	public class MwTag : System.IComparable
	{
		protected int m_TagID;
		protected string m_ComponentName = string.Empty;

		public MwTag()
		{}

		public MwTag( DataRow Row )
		{
			if (Row != null)
			{
				m_TagID = SafeGet.Int32(Row["TAGID"]);
				m_ComponentName = SafeGet.String(Row["ComponentName"]);
			}
		}

		public int TagID { get { return m_TagID; } }
		public string ComponentName { get { return m_ComponentName; } }

		public static List<MwTag> GralmeRixMWTagList( InterchangeClient DBClient )
		{
			List<MwTag> TagList = new List<MwTag>();

			if (DBClient != null)
			{
				DataTable Tags = DBClient.GralmeRixMWTagData();
				if (Tags != null)
				{
					foreach (DataRow row in Tags.Rows)
					{
						if (row != null)
						{
							MwTag Tag = new MwTag(row);
							TagList.Add(Tag);
						}
					}
				}
			}
			return TagList;
		}

		#region IComparable Members

		public int CompareTo( object obj )
		{
			if (obj is MwTag)
			{
				MwTag tag = (MwTag)obj;

				// ComponentName cannot be null here, because its field starts empty and
				// SafeGet.String returns an empty string for anything that is not a string.
				int ret = ComponentName.CompareTo(tag.ComponentName);
				if (ret == 0)
					ret = TagID.CompareTo(tag.TagID);
				return ret;
			}
			else
				throw new ArgumentException("object is not a MwTag");
		}
		#endregion
	}
}
