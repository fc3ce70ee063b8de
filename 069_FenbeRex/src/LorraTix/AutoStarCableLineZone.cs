namespace LorraTix
{
	/// <summary> class which hold all information concerning a cable line zone.
	/// </summary>
	public class AutoStarCableLineZone : AutoStarBranchZone
	{
		/// <summary> Constructor.
		/// </summary>
		public AutoStarCableLineZone()
		{
			// Only the parameterless constructor forces the Branch kind. The element-and-name
			// constructor relies on the base class to set it.
			m_ZoneType = ZoneType.Branch;
		}

		/// <summary> Constructor from path element and zone name.
		/// </summary>		
		public AutoStarCableLineZone(AutoStarPathElement Element, string Name)
			: base(Element,Name)
		{
		}


		/// <summary> Gets the visitor used for the classification of zone.
		/// </summary>
		/// <returns>The visitor to be used for zone classification</returns>
		internal override ZoneClassificationVisitor GetNewZoneClassificationVisitor(AutoStarRules Rules, AutoStarEvaluateParameters StudyPrm)
		{
			// Cable line zones get their own classifier, built fresh on each call from the given
			// rules and study parameters.
			return new CableLineZoneClassificationVisitor(Rules, StudyPrm);
		}

	}

}//end LorraTix
