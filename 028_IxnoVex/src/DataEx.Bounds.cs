using System;

namespace IxnoVex
{
	/// <summary>
	/// Data Exchange operations. EZ Power is Europe and might request Y offset, etc. This type will manage out of bound events.
	/// </summary>
	public partial class DataEx
	{
		private int BusLength(string x2, string y2, string x3, string y3)
		{
			int result = 0;
			int _x2 = 0;
			// Text that fails to parse is read as 0, for these and for every other coordinate in
			// this class.
			int.TryParse(x2, out _x2);
			int _y2 = 0;
			int.TryParse(y2, out _y2);
			int _x3 = 0;
			int.TryParse(x3, out _x3);
			int _y3 = 0;
			int.TryParse(y3, out _y3);
			int dSqx = _x3 - _x2;
			int dSqy = _y3 - _y2;
			// Returns the larger signed difference, so a bus from (10,20) to (70,30) gives 60; an
			// end point left of or below the start gives a negative difference.
			result = dSqx > dSqy ? dSqx : dSqy;
			return result;
		}

		private void IsXOutSideBound<T>(T x)
		{
		}

		/// <summary>
		/// Check to see if we have an x value that is to the left of our drawing surface.
		/// If it is allow the caller to adjust drawing surface.
		/// </summary>
		/// <param name="x">The x.</param>
		private void IsXOutSideBound(string x)
		{
			int _x = 0;
			int.TryParse(x, out _x);
			if (_x < X_Lo_Ezp - LocXLoShiftAmount)
			{
				// The new shift is |x| plus a 50 margin, so x -120 gives a shift of 170.
				LocXLoShiftAmount = Math.Abs(_x) + 50;
			}
		}

		/// <summary>
		/// Check to see if we have a y value that is below our drawing surface. 
		/// If it is allow the caller to adjust drawing surface.
		/// </summary>
		/// <param name="y">The y.</param>
		private void IsYOutSideBound(string y)
		{
			int _y = 0;
			int.TryParse(y, out _y);
			if (_y < Y_Lo_Ezp - LocYLoShiftAmount)
			{
				// Same rule as for x, so y -30 gives a shift of 80.
				LocYLoShiftAmount = Math.Abs(_y) + 50;
			}
		}

		/// <summary>
		/// Halves the bus length and moves x by half of the halved length.
		/// </summary>
		/// <param name="x">The x.</param>
		/// <param name="busLen">Length of the bus.</param>
		/// <param name="xNew">The x value as an int, plus half of the new bus length.</param>
		/// <param name="busLenNew">New bus length.</param>
		private void AdjustBusXY(string x, string busLen, out int xNew, out int busLenNew)
		{
			xNew = 0;
			int _busLen = 0;
			int _x = 0;
			int.TryParse(x, out _x);
			int.TryParse(busLen, out _busLen);
			busLenNew = _busLen / 2;
			// Both halvings truncate, so x 100 with bus length 101 gives busLenNew 50 and xNew
			// 125.
			xNew = _x + (busLenNew / 2);
		}

	}
}
