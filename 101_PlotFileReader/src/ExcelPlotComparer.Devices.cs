using System.Collections.Generic;

namespace PlotFileReader
{
	/// <summary>
	/// A device read from one of the compared plot files.
	/// </summary>
	public class Device
	{
	}

	/// <summary>
	/// The comparison result of one device of the two plot files.
	/// </summary>
	public class DeviceSummary
	{
	}

	public unsafe partial class ExcelPlotComparer
	{
		/// <summary>
		/// Cleanup on Dispose: the device collections and the summary are emptied and the readers,
		/// which belong to the caller, are let go.
		/// </summary>
		private void ClearDevicesAndReleaseReaders()
		{
			if (deviceCollectionOne != null) deviceCollectionOne.Clear();
			if (deviceCollectionTwo != null) deviceCollectionTwo.Clear();
			summary.Clear();
			readerOne = null;
			readerTwo = null;
		}
	}
}
