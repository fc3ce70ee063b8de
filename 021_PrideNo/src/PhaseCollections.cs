/*
 * Builds list collections of phase codes and defines the small classes that hold one phase string
 * each. The GIS list is filled from the keys of a Hashtable, and the NORRITIX list from a fixed
 * set of twenty codes. Both lists report themselves as read-only and fixed size, and their typed
 * indexers cast the stored objects back to string or NORRITIXPhaseData.
 */
using System;
using System.Collections;
using System.ComponentModel;

namespace PrideNo
{
	[Serializable]
	public class ArcGISPhaseCollection : System.Collections.ArrayList
	{
		/// <summary>
		/// This indexer hides ArrayList's object indexer; the getter casts, so an element that is
		/// not a string throws InvalidCastException.
		/// </summary>
		public string this[int index]
		{
			get{ return (string)base[index]; }
			set{ base[index] = value; }
		}

		//FillDistributionPhases
		public static ArcGISPhaseCollection FillDistributionPhases(Hashtable ht)
		{
			// Only the keys are kept and the values are ignored; their order follows Hashtable
			// enumeration, not the order they were inserted.
			ArcGISPhaseCollection ph = new ArcGISPhaseCollection();
			//iterate through the hash table and add to list
			foreach(DictionaryEntry de in ht)
			{
				ph.Add(de.Key);
			}
			return ph;
		}

		//property IsReadOnly
		public override bool IsReadOnly
		{
			get{ return true;}
		}

		//property IsFixedSize
		public override bool IsFixedSize
		{
			get{ return true;}
		}


	}


	public class NORRITIXPhaseCollection : System.Collections.ArrayList
	{
		//the indexer
		public NORRITIXPhaseData this[int index]
		{
			get{ return (NORRITIXPhaseData)base[index]; }
			set{ base[index] = value; }
		}

		//FillDistributionPhases
		public static NORRITIXPhaseCollection FillDistributionPhases()
		{
			NORRITIXPhaseCollection ph = new NORRITIXPhaseCollection();
			// Index 0 holds a single space, so a blank choice comes first and "TD Unknown" sits at
			// index 1.
			ph.Add(new NORRITIXPhaseData(" "));
			ph.Add(new NORRITIXPhaseData("TD Unknown"));
			ph.Add(new NORRITIXPhaseData("TD_A"));
			ph.Add(new NORRITIXPhaseData("TD_B"));
			ph.Add(new NORRITIXPhaseData("TD_C"));
			ph.Add(new NORRITIXPhaseData("TD_AN"));
			ph.Add(new NORRITIXPhaseData("TD_BN"));
			ph.Add(new NORRITIXPhaseData("TD_CN"));
			ph.Add(new NORRITIXPhaseData("TD_AB"));
			ph.Add(new NORRITIXPhaseData("TD_BC"));
			ph.Add(new NORRITIXPhaseData("TD_CA"));
			ph.Add(new NORRITIXPhaseData("TD_ABN"));
			ph.Add(new NORRITIXPhaseData("TD_BCN"));
			ph.Add(new NORRITIXPhaseData("TD_CAN"));
			ph.Add(new NORRITIXPhaseData("TD_ABC"));
			ph.Add(new NORRITIXPhaseData("TD_ABCN"));
			ph.Add(new NORRITIXPhaseData("TD_LLC"));
			ph.Add(new NORRITIXPhaseData("TD_LL"));
			ph.Add(new NORRITIXPhaseData("TD_L1"));
            ph.Add(new NORRITIXPhaseData("TD_L2"));
            return ph;
		}

		//property IsReadOnly
		public override bool IsReadOnly
		{
			get{ return true;}
		}

		//property IsFixedSize
		public override bool IsFixedSize
		{
			get{ return true;}
		}

		/// <summary>
		/// Matches on the NORRITIXPhase string and returns the first matching index, or -1 when none
		/// match. obj must not be null.
		/// </summary>
		public int FindPhase(NORRITIXPhaseData obj)
		{
			foreach(NORRITIXPhaseData ph in this)
			{
				// String == compares by value and is case-sensitive; IndexOf then finds ph itself,
				// so the first match's position is returned.
				if(ph.NORRITIXPhase == obj.NORRITIXPhase)
					return this.IndexOf(ph);
			}
			return -1;
		}
	}

	public class ArcGISPhaseData
	{
		private string _arcGisPhase;
        public ArcGISPhaseData(string val)
		{
            _arcGisPhase = val;
		}

        public ArcGISPhaseData()
		{
            // The parameterless constructor starts with an empty string rather than null.
            _arcGisPhase = string.Empty;
		}

		[Browsable(true)]
        public string ArcGISPhase
		{
			get
			{
                return _arcGisPhase;
			}
			set
			{
                _arcGisPhase = value;
			}
		}
	}

	public class NORRITIXPhaseData
	{
		private string _norritixPhase;
		public NORRITIXPhaseData(string val)
		{
			_norritixPhase = val;
		}

		public NORRITIXPhaseData()
		{
			// As with ArcGISPhaseData, a default instance holds an empty string.
			_norritixPhase = string.Empty;
		}

		[Browsable(true)]
		public string NORRITIXPhase
		{
			get
			{
				return _norritixPhase;
			}
			set
			{
				_norritixPhase = value;
			}
		}
	}
}
