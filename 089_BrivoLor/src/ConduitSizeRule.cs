/*
 * Holds a conduit sizing rule: a used flag per conduit type, a flat list of per-size entries for
 * every type, label texts, a spacing mode and a bitmask of fields that need verification, all
 * serialized as XML attributes and arrays. DefaultData fills the flat list with seven types by
 * twelve sizes. Each entry takes its OD and thickness from built-in tables and its distances from
 * a fixed table. The two BuildConduitSizeDataList overloads convert between that flat storage and
 * a dictionary keyed by type name, then by size label, using inch or metric labels matched by
 * position. Setters add bits to the mask when a field changes, and ResetNeedsToBeVerified clears
 * the mask along with each entry's own mask.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Reflection;

namespace BrivoLor
{
	[Serializable, Obfuscation(Exclude = true)]
	public class ConduitSizeRule : CheckedRule
	{
		//managed variables
		protected string m_TextTop;
		protected string m_TextSide;
		protected string m_TextBottom;
		protected string m_TextNumberOfSpare;
		/// <summary>
		/// Starts with all 32 bits set, so every field counts as unverified until
		/// ResetNeedsToBeVerified clears the mask; after that, setters add single bits back as
		/// fields change.
		/// </summary>
		protected UInt32 m_NeedsToBeVerified = 0xFFFFFFFF;
		/// <summary>
		/// Flat, type-major store: the entry for type index t and size index s sits at t * 12 + s.
		/// For example, Metal (1) at size "2" (5) is entry 17. Both build methods and DefaultData
		/// depend on this order.
		/// </summary>
		protected ArrayList m_ConduitSizeAvailableList = new ArrayList();
		/// <summary>
		/// Holds one bool per conduit type, in the order its blocks appear in the flat list. Its
		/// count decides how many twelve-entry blocks BuildConduitSizeDataList reads.
		/// </summary>
		protected ArrayList m_ConduitSizeDataList = new ArrayList();
		/// <summary>
		/// None means no spacing has been chosen yet, and ConduitSpacingType does not flag a change
		/// away from it.
		/// </summary>
		protected ConduitSpacing m_ConduitSpacing = ConduitSpacing.None;

		/// <summary>
		/// Inch size labels whose positions match GetConduitSizeMetricIDs, so index 0 is "1/2" here
		/// and "16" there. These labels, not the metric ones, key the OD and thickness tables in
		/// either unit.
		/// </summary>
		public string[] ConduitSizeIDs = new string[] {
			"1/2",
			"3/4",
			"1",
			"1 1/4",
			"1 1/2",
			"2",
			"2 1/2",
			"3",
			"3 1/2",
			"4",
			"5",
			"6"
		};
		/// <summary>
		/// Type names in the order the per-type blocks are stored. The same strings are the type
		/// cases matched in GetConduitODandThickness.
		/// </summary>
		public string[] ConduitTypeIDs = new string[] {
			"Other",
			"Metal",
			"Fiber",
			"Transite",
			"PVC-40",
			"PVC-80",
			"PVC-A",
		};
		/// <summary>
		/// Static copy of the inch labels, searched by ConduitSizeIndex so callers need no
		/// instance.
		/// </summary>
		public static string[] GetConduitSizeIDs = new string[] {
			"1/2",
			"3/4",
			"1",
			"1 1/4",
			"1 1/2",
			"2",
			"2 1/2",
			"3",
			"3 1/2",
			"4",
			"5",
			"6"
		};
		/// <summary>
		/// Metric labels that line up by index with the inch labels; they are used instead of them
		/// when bMetricUnit is true.
		/// </summary>
		public static string[] GetConduitSizeMetricIDs = new string[] {
			"16",
			"21",
			"27",
			"35",
			"41",
			"53",
			"63",
			"78",
			"91",
			"103",
			"129",
			"155"
		};
		public static string[] GetConduitTypeIDs = new string[] {
			"Other",
			"Metal",
			"Fiber",
			"Transite",
			"PVC-40",
			"PVC-80",
			"PVC-A",
		};

		public ConduitSizeRule()
		{

		}


		#region Handling of the 'checked' attributes

		/// <summary>
		/// Serialized as an XML attribute, so a loaded rule gets the stored mask instead of the
		/// all-set default. The setter replaces the mask without touching the entries' masks.
		/// </summary>
		[XmlAttribute("NeedsToBeVerified")]
		public uint NeedsToBeVerified
		{
			get { return m_NeedsToBeVerified; }
			set
			{
				m_NeedsToBeVerified = value;
			}
		}
		#endregion
		/// <summary>
		/// Serialized as a flat XML array of ConduitSizeAvailable elements, which keeps the
		/// type-major order that the build methods index into.
		/// </summary>
		[XmlArrayItem("ConduitSizeAvailable", typeof(ConduitSizeAvailable)),
		XmlArray("ConduitSizeAvailableList")]
		public ArrayList ConduitSizeAvailableList
		{
			get { return m_ConduitSizeAvailableList; }
			set
			{
				m_ConduitSizeAvailableList = value;
			}
		}
		/// <summary>
		/// Exposes the per-type used flags, serialized as IsUsed bool items. Replacing this list
		/// changes how many blocks BuildConduitSizeDataList reads from the flat store.
		/// </summary>
		[XmlArray("ConduitSizeDataList"),
		XmlArrayItem("IsUsed", typeof(bool))]
		public ArrayList ConduitSizeList
		{
			get { return m_ConduitSizeDataList; }
			set
			{
				m_ConduitSizeDataList = value;
			}
		}
		[XmlAttribute("TextTop")]
		public string TextTop
		{
			get { return m_TextTop; }
			set
			{
				// Flags TextTop only on a real change after a first value exists, so the first
				// assignment, such as when XML is read, leaves the bit clear. The three text
				// setters below follow the same rule.
				if (value != m_TextTop && m_TextTop != null)
				{
					SetNeedsToBeVerified(UGSRuleBits.TextTop);
				}
				m_TextTop = value;
			}
		}
		[XmlAttribute("TextSide")]
		public string TextSide
		{
			get { return m_TextSide; }
			set
			{
				if (value != m_TextSide && m_TextSide != null)
				{
					SetNeedsToBeVerified(UGSRuleBits.TextSide);
				}
				m_TextSide = value;
			}
		}
		[XmlAttribute("TextBottom")]
		public string TextBottom
		{
			get { return m_TextBottom; }
			set
			{
				if (value != m_TextBottom && m_TextBottom != null)
				{
					SetNeedsToBeVerified(UGSRuleBits.TextBottom);
				}
				m_TextBottom = value;
			}
		}
		[XmlAttribute("TextNumberOfSpare")]
		public string TextNumberOfSpare
		{
			get { return m_TextNumberOfSpare; }
			set
			{
				if (value != m_TextNumberOfSpare && m_TextNumberOfSpare != null)
				{
					SetNeedsToBeVerified(UGSRuleBits.TextNumberOfSpare);
				}
				m_TextNumberOfSpare = value;
			}
		}
		[XmlAttribute("ConduitSpacing")]
		public ConduitSpacing ConduitSpacingType
		{
			get { return m_ConduitSpacing; }
			set
			{
				// Uses None as the unset state: going from None to CenterToCenter sets no bit,
				// while going from EdgeToEdge to CenterToCenter does.
				if (value != m_ConduitSpacing && ConduitSpacing.None != m_ConduitSpacing)
				{
					SetNeedsToBeVerified(UGSRuleBits.ConduitSpacingType);
				}
				m_ConduitSpacing = value;
			}
		}

		/// <summary>
		/// Clears this rule's mask, then each entry's mask, so the whole rule reads as verified
		/// afterwards. The typed foreach casts every list item to ConduitSizeAvailable and throws
		/// on any other item.
		/// </summary>
		public void ResetNeedsToBeVerified()
		{
			m_NeedsToBeVerified = 0;
			foreach (ConduitSizeAvailable conduitSizeAvailable in m_ConduitSizeAvailableList)
			{
				conduitSizeAvailable.ResetNeedsToBeVerified();
			}
		}

		/// <summary>
		/// Tests a single flag. If a combined value is passed, it returns true when any of its bits
		/// is set.
		/// </summary>
		public bool IsNeedsToBeVerified(UGSRuleBits bit)
		{
			return (m_NeedsToBeVerified & (uint)bit) != 0;
		}

		/// <summary>
		/// ORs one bit into the mask. Nothing here clears a single bit: the mask is cleared whole
		/// by ResetNeedsToBeVerified or replaced through NeedsToBeVerified.
		/// </summary>
		public void SetNeedsToBeVerified(UGSRuleBits bit)
		{
			m_NeedsToBeVerified |= (uint)bit;
		}

		/// <summary>
		/// Rebuilds the nested view from flat storage. For each used flag it takes the next twelve
		/// entries, keys them by size label, and files the block under the type name at the same
		/// position.
		/// </summary>
		public Dictionary<string, ConduitSizeData> BuildConduitSizeDataList(bool bMetricUnit)
		{
			Dictionary<string, ConduitSizeData> buildConduitSizeDataList = new Dictionary<string, ConduitSizeData>();
			buildConduitSizeDataList.Clear();
			int ici = 0;
			int iList = 0;
			// The flat list needs twelve entries per flag, and there can be no more flags than
			// type names, or the indexing below throws.
			foreach (bool go in m_ConduitSizeDataList)
			{
				Dictionary<string, ConduitSizeAvailable> ConduitSizeAvailableList = new Dictionary<string, ConduitSizeAvailable>();
				ConduitSizeAvailableList.Clear();
				for (int il = 0; il < ConduitSizeIDs.Length; il++)
				{
					// iList keeps counting across blocks, so the third flag (Fiber) reads entries
					// 24 to 35.
					ConduitSizeAvailable gp = (ConduitSizeAvailable)m_ConduitSizeAvailableList[iList++];
					// The same entry gets a metric or an inch key chosen by position il; for
					// example, il = 3 gives "35" or "1 1/4".
					if (bMetricUnit)
					{
						ConduitSizeAvailableList.Add(GetConduitSizeMetricIDs[il], gp);
					}
					else
					{
						ConduitSizeAvailableList.Add(ConduitSizeIDs[il], gp);
					}
				}
				ConduitSizeData nc = new ConduitSizeData(go, ConduitSizeAvailableList);
				// ici advances once per flag, so the nth flag is paired with the nth type name.
				buildConduitSizeDataList.Add(ConduitTypeIDs[ici++], nc);
			}
			return buildConduitSizeDataList;
		}

		/// <summary>
		/// Works in the reverse direction: clears both flat lists and refills them from the
		/// dictionary. Only keys found in ConduitTypeIDs are kept, and flags and blocks are
		/// appended in the order the dictionary yields its keys rather than in ConduitTypeIDs
		/// order.
		/// </summary>
		public void BuildConduitSizeDataList(Dictionary<string, ConduitSizeData> data, bool bMetricUnit)
		{
			if (m_ConduitSizeDataList == null)
			{
				m_ConduitSizeDataList = new ArrayList();
			}
			m_ConduitSizeDataList.Clear();
			if (m_ConduitSizeAvailableList == null)
			{
				m_ConduitSizeAvailableList = new ArrayList();
			}
			m_ConduitSizeAvailableList.Clear();
			Dictionary<string, ConduitSizeData>.KeyCollection keyColl = data.Keys;
			foreach (string s in keyColl)
			{
				bool loop = false;
				// loop ends the search at the first matching name; a key not in the list adds
				// neither a flag nor entries.
				for (int index = 0; index < ConduitTypeIDs.Length && !loop; index++)
				{
					if (s == ConduitTypeIDs[index])
					{
						ConduitSizeData sd = data[s];
						bool bb = sd.IsUsed;
						// The flag is appended before its size entries are scanned, which keeps
						// the nth flag paired with the nth block.
						m_ConduitSizeDataList.Add(bb);
						Dictionary<string, ConduitSizeAvailable> sdl = sd.ConduitSizeAvalableList;
						Dictionary<string, ConduitSizeAvailable>.KeyCollection oKeys = sdl.Keys;
						// Size keys are matched only against the label set for the requested unit,
						// and a key from the other set is dropped. The dictionary must therefore
						// use the same unit as bMetricUnit to keep twelve entries per type.
						foreach (string os in oKeys)
						{
							bool bn = false;
							for (int jndex = 0; jndex < ConduitSizeIDs.Length && !bn; jndex++)
							{
								if (bMetricUnit)
								{
									if (os == GetConduitSizeMetricIDs[jndex])
									{
										ConduitSizeAvailable na = (ConduitSizeAvailable)sdl[os];
										m_ConduitSizeAvailableList.Add(na);
										bn = true;
									}
								}
								else
								{
									if (os == ConduitSizeIDs[jndex])
									{
										ConduitSizeAvailable na = (ConduitSizeAvailable)sdl[os];
										m_ConduitSizeAvailableList.Add(na);
										bn = true;
									}
								}
							}
						}
						loop = true;
					}
				}
			}
		}

		/// <summary>
		/// Copies the values into a new ArrayList of boxed floats, in the same order.
		/// </summary>
		private ArrayList DistanceList(float[] theList)
		{
			ArrayList NewList = new ArrayList();
			foreach (float ad in theList)
			{
				float ae = (float)ad;
				NewList.Add(ae);
			}
			return NewList;
		}

		/// <summary>
		/// Looks up OD and wall thickness by inch size label and type name, from one of two
		/// built-in tables chosen by unit ("cm" or "inches"); both outputs are reset to zero first.
		/// Any other unit returns false. In the inches table an unknown size or type also returns
		/// false. In the cm table an unknown size or type leaves zeros and still returns true.
		/// </summary>
		private bool GetConduitODandThickness(string conduitSize, string conduitType, string unit, ref float OD, ref float thickness)
		{
			bool calculationDone = true;
			thickness = 0;
			OD = 0.00f;
			if (unit == "cm")     // Meter = 3.281 Feet             1 Feet * 12 * 2.54 = Centimeters
			{
				thickness = 0.0f;
				switch (conduitSize)
				{
					case "1/2":
						OD = 2.13f;
						switch (conduitType)
						{
							case "Other":
							case "Metal":
							case "Fiber":
							case "PVC-40":
								thickness = 0.277f;
								break;
							case "PVC-80":
							case "Transite":
								thickness = 0.373f;
								break;
							case "PVC-A":
								thickness = 0.277f;
								break;
							default:
								break;
						}
						break;
					case "3/4":
						OD = 2.67f;
						switch (conduitType)
						{
							case "Other":
							case "Metal":
							case "Fiber":
							case "PVC-40":
								thickness = 0.287f;
								break;
							case "PVC-80":
							case "Transite":
								thickness = 0.391f;
								break;
							case "PVC-A":
								thickness = 0.287f;
								break;
							default:
								break;
						}
						break;
					case "1":
						OD = 3.34f;
						switch (conduitType)
						{
							case "Other":
							case "Metal":
							case "Fiber":
							case "PVC-40":
								thickness = 0.338f;
								break;
							case "PVC-80":
							case "Transite":
								thickness = 0.455f;
								break;
							case "PVC-A":
								thickness = 0.338f;
								break;
							default:
								break;
						}
						break;
					case "1 1/4":
						OD = 4.22f;
						switch (conduitType)
						{
							case "Other":
							case "Metal":
							case "Fiber":
							case "PVC-40":
								thickness = 0.356f;
								break;
							case "PVC-80":
							case "Transite":
								thickness = 0.485f;
								break;
							case "PVC-A":
								thickness = 0.356f;
								break;
							default:
								break;
						}
						break;
					case "1 1/2":
						OD = 4.83f;
						switch (conduitType)
						{
							case "Other":
							case "Metal":
								thickness = 0.369f;
								break;
							case "PVC-80":
							case "Transite":
								thickness = 0.508f;
								break;
							case "Fiber":
							case "PVC-40":
								thickness = 0.368f;
								break;
							case "PVC-A":
								thickness = 0.368f;
								break;
							default:
								break;
						}
						break;
					case "2":
						OD = 6.03f;
						switch (conduitType)
						{
							case "Other":
							case "Metal":
								thickness = 0.392f;
								break;
							case "PVC-80":
							case "Transite":
								thickness = 0.554f;
								break;
							case "Fiber":
							case "PVC-40":
								thickness = 0.391f;
								break;
							case "PVC-A":
								thickness = 0.391f;
								break;
							default:
								break;
						}
						break;
					case "2 1/2":
						OD = 7.30f;
						switch (conduitType)
						{
							case "Other":
							case "Metal":
							case "Fiber":
							case "PVC-40":
								thickness = 0.516f;
								break;
							case "PVC-80":
							case "Transite":
								thickness = 0.701f;
								break;
							case "PVC-A":
								thickness = 0.516f;
								break;
							default:
								break;
						}
						break;
					case "3":
						OD = 8.89f;
						switch (conduitType)
						{
							case "Other":
							case "Metal":
							case "Fiber":
							case "PVC-40":
								thickness = 0.549f;
								break;
							case "PVC-80":
							case "Transite":
								thickness = 0.762f;
								break;
							case "PVC-A":
								thickness = 0.549f;
								break;
							default:
								break;
						}
						break;
					case "3 1/2":
						OD = 10.16f;
						switch (conduitType)
						{
							case "Other":
							case "Metal":
							case "Fiber":
							case "PVC-40":
								thickness = 0.574f;
								break;
							case "PVC-80":
							case "Transite":
								thickness = 0.808f;
								break;
							case "PVC-A":
								thickness = 0.574f;
								OD = 10.16f;
								break;
							default:
								break;
						}
						break;
					case "4":
						OD = 11.43f;
						switch (conduitType)
						{
							case "Other":
							case "Metal":
							case "Fiber":
							case "PVC-40":
								thickness = 0.602f;
								break;
							case "PVC-80":
							case "Transite":
								thickness = 0.856f;
								break;
							case "PVC-A":
								thickness = 0.602f;
								break;
							default:
								break;
						}
						break;
					case "5":
						OD = 14.13f;
						switch (conduitType)
						{
							case "Other":
							case "Metal":
								thickness = 0.656f;
								break;
							case "PVC-80":
							case "Transite":
								thickness = 0.953f;
								break;
							case "Fiber":
							case "PVC-40":
								thickness = 0.655f;
								break;
							case "PVC-A":
								thickness = 0.656f;
								break;
							default:
								break;
						}
						break;
					case "6":
						OD = 16.83f;
						switch (conduitType)
						{
							case "Other":
							case "Metal":
							case "Fiber":
							case "PVC-40":
								thickness = 0.711f;
								break;
							case "PVC-80":
							case "Transite":
								thickness = 1.097f;
								break;
							case "PVC-A":
								thickness = 0.711f;
								break;
							default:
								break;
						}
						break;
					default:
						break;
				}
			}
			else if (unit == "inches")
			{
				// In this table, Fiber, Other, Metal and PVC-40 share one thickness per size, and
				// PVC-80 and Transite share another. PVC-A has its own value except at sizes 5 and
				// 6.
				switch (conduitSize)
				{
					case "1/2":
						OD = 0.84f;
						switch (conduitType)
						{
							case "Fiber":
							case "Other":
							case "Metal":
							case "PVC-40":
								thickness = 0.109f;
								break;
							case "PVC-80":
							case "Transite":
								thickness = 0.147f;
								break;
							case "PVC-A":
								thickness = 0.06f;
								break;
							default:
								// An unmatched type keeps the OD already set for this size but
								// reports failure.
								calculationDone = false;
								break;
						}
						break;
					case "3/4":
						OD = 1.05f;
						switch (conduitType)
						{
							case "Fiber":
							case "Other":
							case "Metal":
							case "PVC-40":
								thickness = 0.113f;
								break;
							case "PVC-80":
							case "Transite":
								thickness = 0.154f;
								break;
							case "PVC-A":
								thickness = 0.06f;
								break;
							default:
								calculationDone = false;
								break;
						}
						break;
					case "1":
						OD = 1.315f;
						switch (conduitType)
						{
							case "Fiber":
							case "Other":
							case "Metal":
							case "PVC-40":
								thickness = 0.133f;
								break;
							case "PVC-80":
							case "Transite":
								thickness = 0.179f;
								break;
							case "PVC-A":
								thickness = 0.06f;
								break;
							default:
								calculationDone = false;
								break;
						}
						break;
					case "1 1/4":
						OD = 1.660f;
						switch (conduitType)
						{
							case "Fiber":
							case "Other":
							case "Metal":
							case "PVC-40":
								thickness = 0.14f;
								break;
							case "PVC-80":
							case "Transite":
								thickness = 0.191f;
								break;
							case "PVC-A":
								thickness = 0.07f;
								break;
							default:
								calculationDone = false;
								break;
						}
						break;
					case "1 1/2":
						OD = 1.900f;
						switch (conduitType)
						{
							case "Fiber":
							case "Other":
							case "Metal":
							case "PVC-40":
								thickness = 0.145f;
								break;
							case "PVC-80":
							case "Transite":
								thickness = 0.2f;
								break;
							case "PVC-A":
								thickness = 0.08f;
								break;
							default:
								calculationDone = false;
								break;
						}
						break;
					case "2":
						OD = 2.375f;
						switch (conduitType)
						{
							case "Fiber":
							case "Other":
							case "Metal":
							case "PVC-40":
								thickness = 0.154f;
								break;
							case "PVC-80":
							case "Transite":
								thickness = 0.218f;
								break;
							case "PVC-A":
								thickness = 0.1f;
								break;
							default:
								calculationDone = false;
								break;
						}
						break;
					case "2 1/2":
						OD = 2.875f;
						switch (conduitType)
						{
							case "Fiber":
							case "Other":
							case "Metal":
							case "PVC-40":
								thickness = 0.2034f;
								break;
							case "PVC-80":
							case "Transite":
								thickness = 0.276f;
								break;
							case "PVC-A":
								thickness = 0.11f;
								break;
							default:
								calculationDone = false;
								break;
						}
						break;
					case "3":
						OD = 3.5f;
						switch (conduitType)
						{
							case "Fiber":
							case "Other":
							case "Metal":
							case "PVC-40":
								thickness = 0.216f;
								break;
							case "PVC-80":
							case "Transite":
								thickness = 0.30f;
								break;
							case "PVC-A":
								thickness = 0.125f;
								break;
							default:
								calculationDone = false;
								break;
						}
						break;
					case "3 1/2":
						OD = 4f;
						switch (conduitType)
						{
							case "Fiber":
							case "Other":
							case "Metal":
							case "PVC-40":
								thickness = 0.226f;
								break;
							case "PVC-80":
							case "Transite":
								thickness = 0.318f;
								break;
							case "PVC-A":
								thickness = 0.15f;
								// At this size, PVC-A replaces the shared OD of 4 that was set
								// above with 4.5.
								OD = 4.5f;
								break;
							default:
								calculationDone = false;
								break;
						}
						break;
					case "4":
						OD = 4.5f;
						switch (conduitType)
						{
							case "Fiber":
							case "Other":
							case "Metal":
							case "PVC-40":
								thickness = 0.237f;
								break;
							case "PVC-80":
							case "Transite":
								thickness = 0.337f;
								break;
							case "PVC-A":
								thickness = 0.15f;
								break;
							default:
								calculationDone = false;
								break;
						}
						break;
					case "5":
						OD = 5.563f;
						switch (conduitType)
						{
							case "Fiber":
							case "Other":
							case "Metal":
							case "PVC-40":
								thickness = 0.258f;
								break;
							case "PVC-80":
							case "Transite":
								thickness = 0.375f;
								break;
							case "PVC-A":
								thickness = 0.258f;
								break;
							default:
								calculationDone = false;
								break;
						}
						break;
					case "6":
						OD = 6.625f;
						switch (conduitType)
						{
							case "Fiber":
							case "Other":
							case "Metal":
							case "PVC-40":
								thickness = 0.28f;
								break;
							case "PVC-80":
							case "Transite":
								thickness = 0.432f;
								break;
							case "PVC-A":
								thickness = 0.28f;
								break;
							default:
								calculationDone = false;
								break;
						}
						break;
					default:
						calculationDone = false;
						break;
				}
			}
			else
			{
				calculationDone = false;
			}
			return calculationDone;
		}
		/// <summary>
		/// Subtracts the wall on both sides; for 1/2 Metal in inches, 0.84 - 2 * 0.109 = 0.622.
		/// </summary>
		private float GetIDValue(float OD, float thickness)
		{
			return OD - 2 * thickness;
		}
		/// <summary>
		/// Replaces all stored data with defaults. Every type is marked unused and every entry's
		/// flag is false. Each entry gets its OD and thickness from GetConduitODandThickness and
		/// its distance row from adList.
		/// </summary>
		public void DefaultData(bool bMetricUnit)
		{
			// Rows and columns both follow ConduitSizeIDs order. Row cs becomes the distance list
			// of the entry at size cs for every type, so all seven types get the same rows.
			float[,] adList = new float[12, 12] {
				{ 0.535f, 0.555f, 0.6725f, 0.75f, 0.755f, 0.7675f, 0.7675f, 0.83f, 0.955f, 1.0175f, 1.1735f, 1.2675f },
				{ 0.555f, 0.575f, 0.6925f, 0.77f, 0.775f, 0.7875f, 0.7875f, 0.85f, 0.975f, 1.1f, 1.1935f, 1.2875f },
				{ 0.6725f, 0.6925f, 0.685f, 0.7625f, 0.7675f, 0.905f, 0.905f, 0.9675f, 0.9675f, 1.0925f, 1.186f, 1.28f },
				{ 0.75f, 0.77f, 0.7625f, 0.84f, 0.845f, 0.9825f, 0.9825f, 1.045f, 1.045f, 1.17f, 1.2635f, 1.3575f },
				{ 0.755f, 0.775f, 0.7675f, 0.845f, 0.85f, 0.9875f, 0.9875f, 1.05f, 1.05f, 1.175f, 1.2685f, 1.3625f },
				{ 0.7675f, 0.7875f, 0.905f, 0.9825f, 0.9875f, 1.0000f, 1.0000f, 1.0625f, 1.1875f, 1.3125f, 1.406f, 1.50f },
				{ 0.7675f, 0.7875f, 0.905f, 0.9825f, 0.9875f, 1.0000f, 1.125f, 1.1875f, 1.1875f, 1.3125f, 1.406f, 1.50f },
				{ 0.83f, 0.85f, 0.9675f, 1.045f, 1.05f, 1.0625f, 1.1875f, 1.25f, 1.25f, 1.375f, 1.4685f, 1.5625f },
				{ 0.955f, 0.975f, 0.9675f, 1.045f, 1.05f, 1.1875f, 1.1875f, 1.25f, 1.375f, 1.375f, 1.4685f, 1.6875f },
				{ 1.0175f, 1.10f, 1.0925f, 1.17f, 1.175f, 1.3125f, 1.3125f, 1.375f, 1.375f, 1.50f, 1.5935f, 1.6875f },
				{ 1.1735f, 1.1935f, 1.186f, 1.2635f, 1.2685f, 1.4060f, 1.406f, 1.4685f, 1.4685f, 1.5935f, 1.687f, 1.906f },
				{ 1.2675f, 1.2875f, 1.28f, 1.3575f, 1.3625f, 1.5f, 1.5f, 1.5625f, 1.6875f, 1.6875f, 1.906f, 2.00f }
			};
			if (m_ConduitSizeAvailableList == null)
			{
				m_ConduitSizeAvailableList = new ArrayList();
			}
			m_ConduitSizeAvailableList.Clear();
			if (m_ConduitSizeDataList == null)
			{
				m_ConduitSizeDataList = new ArrayList();
			}
			m_ConduitSizeDataList.Clear();
			// The unit string only picks the table; the size key passed below is always the inch
			// label.
			string ux = "inches";
			if (bMetricUnit)
			{
				ux = "cm";
			}
			// The outer loop runs over types and the inner loop over sizes, which produces the
			// type-major layout of 7 x 12 = 84 entries.
			for (int ci = 0; ci < ConduitTypeIDs.Length; ci++)
			{
				m_ConduitSizeDataList.Add(false);  // the last argument is Used true/false
				for (int cs = 0; cs < ConduitSizeIDs.Length; cs++)
				{
					float[] gu = new float[12];
					// gu is allocated anew for each entry, so entries never share a buffer.
					for (int gi = 0; gi < ConduitSizeIDs.Length; gi++)
					{
						gu[gi] = (float)adList[cs, gi];
					}
					float go = 0.00f;
					float gp = 0.00f;
					float gq = 0.00f;
					bool gr = false;
					// The return value is ignored. Every fixed type name and size label is matched
					// in both tables, so OD and thickness are always filled.
					GetConduitODandThickness(ConduitSizeIDs[cs], ConduitTypeIDs[ci], ux, ref go, ref gp);
					gq = GetIDValue(go, gp);
					// Arguments go in the order: false flag, OD minus twice the thickness, OD,
					// thickness, distance list.
					ConduitSizeAvailable cc = new ConduitSizeAvailable(
						gr,
						gq,
						go,
						gp,
						DistanceList(gu));
					m_ConduitSizeAvailableList.Add(cc);
				}
			}
			BuildConduitSizeDataList(bMetricUnit);
			// Writes the default counts to the fields directly. Going through the setters would
			// flag a change whenever earlier text existed.
			m_TextBottom = "3";
			m_TextTop = "3";
			m_TextSide = "3";
			m_TextNumberOfSpare = "2";
		}

		/// <summary>
		/// Linear search that returns the position shared with the inch labels, or -1 if the label
		/// is absent; for example, "35" gives 3 and "36" gives -1.
		/// </summary>
		public static int ConduitSizeMetricIndex(string size)
		{
			int ib = -1;
			bool ic = false;
			for (int ia = 0; ia < GetConduitSizeMetricIDs.Length && !ic; ia++)
			{
				if (size == GetConduitSizeMetricIDs[ia])
				{
					ib = ia;
					ic = true;
				}
			}
			return ib;
		}
		/// <summary>
		/// Same search over the inch labels ("1 1/4" gives 3), so the two helpers let callers move
		/// between label sets by index.
		/// </summary>
		public static int ConduitSizeIndex(string size)
		{
			int ib = -1;
			bool ic = false;
			for (int ia = 0; ia < GetConduitSizeIDs.Length && !ic; ia++)
			{
				if (size == GetConduitSizeIDs[ia])
				{
					ib = ia;
					ic = true;
				}
			}
			return ib;
		}
	}
	/// <summary>
	/// Gives each circuit level field its own bit, so several can be combined with | into one mask.
	/// </summary>
	[Serializable, Obfuscation(Exclude = true)]
	public enum CircuitLevelBits
	{
		Available = 1 << 0,
		NameId = 1 << 1,
		ConduitType = 1 << 2,
		ConduitSize = 1 << 3,
		DistanceToLevels = 1 << 4,
	};
	public enum CircuitLevelMax
	{
		Max = 10,
	};
	/// <summary>
	/// Flag values for conduit size fields, each a distinct bit that can be combined with the
	/// others.
	/// </summary>
	[Serializable, Obfuscation(Exclude = true)]
	public enum ConduitSizeBits
	{
		Available = 1 << 0,
		ID = 1 << 1,
		/// <summary>
		/// This member has its own shifted bit, so it does not overlap Available | ID when the
		/// values are tested as flags.
		/// </summary>
		OD = 1 << 2,
		Thickness = 1 << 3,
		DistanceToConduitSize = 1 << 4,
	};
	/// <summary>
	/// Matches the twelve size labels and the 12 x 12 distance table in DefaultData.
	/// </summary>
	public enum ConduitSizeMax
	{
		Max = 12,
	};
	/// <summary>
	/// None is the field's starting value and the state ConduitSpacingType treats as unset.
	/// </summary>
	public enum ConduitSpacing
	{
		CenterToCenter = 0,
		EdgeToEdge = 1,
		None = 2
	}
}
