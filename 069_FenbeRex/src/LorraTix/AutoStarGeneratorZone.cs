namespace LorraTix
{
	/// <summary> class which hold all information concerning a generator zone.
	/// </summary>
	public class AutoStarGeneratorZone : AutoStarSourceZone
	{
		/// <summary> Constructor.
		/// </summary>
		public AutoStarGeneratorZone()
		{
			// Set only on parameterless construction. Zones built from a path element and name
			// keep the kind chosen by the base constructor.
			m_ZoneType	= ZoneType.Source;
		}


		/// <summary> Constructor from path element and zone name.
		/// </summary>		
		public AutoStarGeneratorZone(AutoStarPathElement Element, string Name)
			: base(Element,Name)
		{

		}


		/// <summary> Gets the visitor used for the classification of zone.
		/// </summary>
		/// <returns>The visitor to be used for zone classification</returns>
		internal override ZoneClassificationVisitor GetNewZoneClassificationVisitor(AutoStarRules Rules, AutoStarEvaluateParameters StudyPrm)
		{
			// Generator zones get their own classifier, built fresh on each call and bound to the
			// rules and study parameters supplied.
			return new GeneratorZoneClassificationVisitor(Rules, StudyPrm);
		}
	}

}//end LorraTix
