namespace LorraTix
{
	/// <summary> class which hold all information concerning a load zone (motor).
	/// </summary>
	public class AutoStarMotorZone : AutoStarLoadZone
	{
		/// <summary> Constructor.
		/// </summary>
		public AutoStarMotorZone()
		{
		}


		/// <summary> Constructor from path element and zone name.
		/// </summary>		
		public AutoStarMotorZone(AutoStarPathElement Element, string Name)
			: base(Element,Name)
		{

		}


		/// <summary> Gets the visitor used for the classification of zone.
		/// </summary>
		/// <returns>The visitor to be used for zone classification</returns>
		internal override ZoneClassificationVisitor GetNewZoneClassificationVisitor(AutoStarRules Rules, AutoStarEvaluateParameters StudyPrm)
		{
			// A new visitor is built on each call, so every classification run gets its own
			// instance bound to the rules and study parameters passed in.
			return new MotorZoneClassificationVisitor(Rules, StudyPrm);
		}		
	}

}//end LorraTix
