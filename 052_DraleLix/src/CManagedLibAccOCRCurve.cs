/*
 * A curve record holding four text fields and three separate pickup collections; the constructor
 * fills every field, so none starts null, and disposing frees nothing since the protected overload
 * is empty.
 */
using System;
using System.Runtime.InteropServices;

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
			// One shared empty string is used for all four text fields, so readers get "" rather
			// than null.
			string text = "";
			curveName = text;
			assignFunc = text;
			curveType = text;
			notes = text;
			PickUpOCCurve51 = new IRelayPickupOC51InfoCollection();
			PickUpOCCurve51VCR = new IRelayPickupOC51VCRInfoCollection();
			PickUpOCCurve51ST = new IRelayPickupOCSTInfoCollection();
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
