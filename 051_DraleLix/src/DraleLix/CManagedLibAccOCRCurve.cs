/*
 * Holds one curve record whose four text fields start as empty strings and whose three pickup
 * collections start empty, so callers can Add to them without a null check.
 */
using System;

namespace DraleLix
{
	public class CManagedLibAccOCRCurve : IDisposable
	{
		public string curveName;

		public string assignFunc;

		public string curveType;

		public string notes;

		public IRelayPickupOC51InfoCollection PickUpOCCurve51;

		public IRelayPickupOC51VCRInfoCollection PickUpOCCurve51VCR;

		public IRelayPickupOCSTInfoCollection PickUpOCCurve51ST;

		public CManagedLibAccOCRCurve()
		{
			this.curveName = "";
			this.assignFunc = "";
			this.curveType = "";
			this.notes = "";

			this.PickUpOCCurve51 = new IRelayPickupOC51InfoCollection();
			this.PickUpOCCurve51VCR = new IRelayPickupOC51VCRInfoCollection();
			this.PickUpOCCurve51ST = new IRelayPickupOCSTInfoCollection();
		}

		/// <summary>
		/// Releases nothing; Dispose calls it with true.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
		}

		public void Dispose()
		{
			this.Dispose(true);
			System.GC.SuppressFinalize(this);
		}
	}
}
