/*
 * Holds one curve record: text fields start empty, AmbTemp starts at 0, and the single pickup
 * collection starts empty, so items can be added right after construction.
 */
using System;

namespace DraleLix
{
	public class CManagedLibAccOLRCurve : IDisposable
	{
		public string CurveName;

		public string AssignFunc;

		public float AmbTemp;

		public string CurveType;

		public string Notes;

		public IRelayOLCurvePickupInfoCollection PickUpOLCurve;

		public CManagedLibAccOLRCurve()
		{
			this.CurveName = string.Empty;
			this.AssignFunc = string.Empty;
			this.CurveType = string.Empty;
			this.AmbTemp = 0f;
			this.Notes = string.Empty;
			this.PickUpOLCurve = new IRelayOLCurvePickupInfoCollection();
		}

		protected virtual void Dispose(bool disposing)
		{
		}

		public void Dispose()
		{
			// The virtual hook releases nothing here.
			this.Dispose(true);
			System.GC.SuppressFinalize(this);
		}
	}
}
