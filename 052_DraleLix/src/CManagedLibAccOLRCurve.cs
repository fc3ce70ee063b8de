/*
 * A curve record with four text fields, an ambient temperature and one pickup collection; the
 * constructor sets each to empty text, zero or a new collection.
 */
using System;
using System.Runtime.InteropServices;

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
			string text = "";
			float num = 0f;
			CurveName = text;
			AssignFunc = text;
			CurveType = text;
			Notes = text;
			AmbTemp = num;
			PickUpOLCurve = new IRelayOLCurvePickupInfoCollection();
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
		}

		public void Dispose()
		{
			// Dispose(true) does nothing here unless a derived class overrides the protected
			// overload.
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
