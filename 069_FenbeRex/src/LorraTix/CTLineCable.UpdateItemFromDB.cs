namespace LorraTix
{
	public partial class CTLineCable
	{
		/// <summary>Reads the conductor's project data again after its line has read its own: the
		/// fault values first, then the data updates that depend on them.</summary>
		internal void UpdateItemFromDB()
		{
			UpdateShortCircuitValues();
			ApplyDataUpdates();
		}
	}
}
