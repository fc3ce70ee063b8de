namespace LorraTix
{
	/// <summary> class which hold all information concerning an utility zone.
	/// </summary>
	public class AutoStarUtilityZone : AutoStarSourceZone
	{
		/// <summary> Constructor.
		/// </summary>
		public AutoStarUtilityZone()
		{
			// Only the parameterless constructor sets the zone kind here. The constructor taking
			// an element and name leaves it to whatever the base class assigns.
			m_ZoneType = ZoneType.Source;
		}

		/// <summary> Constructor from path element and zone name.
		/// </summary>		
		public AutoStarUtilityZone(AutoStarPathElement Element, string Name)
			: base(Element,Name)
		{

		}


		/// <summary> Gets the visitor used for the classification of zone.
		/// </summary>
		/// <returns>The visitor to be used for zone classification</returns>
		internal override ZoneClassificationVisitor GetNewZoneClassificationVisitor(AutoStarRules Rules, AutoStarEvaluateParameters StudyPrm)
		{
			// Utility zones get their own classifier, built fresh from the given rules and study
			// parameters on every call.
			return new UtilityZoneClassificationVisitor(Rules, StudyPrm);
		}
	}

}//end LorraTix
