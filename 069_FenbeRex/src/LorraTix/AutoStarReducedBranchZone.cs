namespace LorraTix
{
	/// <summary> class which hold all information concerning a kind of load zone.
	/// </summary>
	public class AutoStarReducedBranchZone : AutoStarBranchZone
	{
		/// <summary> Constructor.
		/// </summary>
		public AutoStarReducedBranchZone()
		{
		}

		/// <summary> Constructor from path element and zone name.
		/// </summary>		
		public AutoStarReducedBranchZone(AutoStarPathElement Element, string Name)
			: base(Element,Name)
		{

		}

		/// <summary>
		/// Indicate if the zone is reduced (ie its loads has been reclassed)
		/// </summary>
		internal override bool	IsReduced()
		{
			// Always true for this class, so any code testing IsReduced treats every zone of this
			// type as having its loads reclassed.
			return true;
		}	

	}

}//end LorraTix
