using System;
using ZentaRa;

namespace ALDANEX
{
	// ----------------------------------------------------
	// COSTDATA.cs
	// This class manages cost curve data.
	// -----------------------------------------------------

	internal class COSTDATA
	{

		//
		// =============== Public Members
		//

		// V member data
         public COSTCURVETYPE type; // Input data type
		public int pts;                 // Points used to define piecewise data
		public float pmn;               // Operating range
		public float pmx;               // Operating range
		public float cost0;             // Input C0
		public float slop;              // Piecewise: approximating V curve; potential general slope
		public float[] x;               // Piecewise MW point/general coefficient
		public float[] y;               // Piecewise: cost at point
		public float[] yinc;            // Piecewise: incremental slope at point; potential heatrates points
		public int profile;             // Generator profile
		public int curve;               // Generator heat-rate curve shape
		public float[] fuelCost;		  // Fuel market prices

		// V item data
		private int kk;

		/// <summary>
		/// An unrecognized ModelType leaves type at its default and pts at 0.
		/// </summary>
		public COSTDATA(GEN_FUEL_COST_STRUCT genProp)
		{
			// Initialize
			x = new float[20];
			y = new float[20];
			yinc = new float[20];
			fuelCost = new float[10];

            if (genProp.ModelType == (int)COSTCURVETYPE.PIECEWISE)
			{
				// Set function type
				type = COSTCURVETYPE.PIECEWISE;

				// Range
				pmn = genProp.MinMW;
				pmx = genProp.MaxMW;

				// Copy the rest
				curve = genProp.CurveType;
				profile = genProp.Profile;

				// Decode the LEL
				pts = 0;
				// FuelCost must hold at least 10 entries.
				for (kk = 0; kk < 10; kk++)
				{
					fuelCost[kk] = genProp.FuelCost[kk];
				}

				// LMW, LCost and LCostIncr must each hold at least 20 entries.
				for (kk = 0; kk < 20; kk++)
				{
					x[kk] = genProp.LMW[kk];
					y[kk] = genProp.LCost[kk];
					yinc[kk] = genProp.LCostIncr[kk];
					// The first point is always counted, even at 0 MW; after it, the first
					// non-positive MW value ends the list, so pts ranges from 1 to 20.
					if (kk == 0 || (x[kk] > 0))
					{
						pts++;
					}
					else
						break;
				}
				return;
			}
			else if (genProp.ModelType == (int)COSTCURVETYPE.EQUATION)
			{
				type = COSTCURVETYPE.EQUATION;

				// Copy the rest
				curve = genProp.CurveType;

				for (kk = 0; kk < 10; kk++)
				{
					fuelCost[kk] = genProp.FuelCost[kk];
				}

				// Decode the LEL
				cost0 = genProp.C0;
				x[0] = genProp.C1;
				x[1] = genProp.C2;
				x[2] = genProp.C3;
				x[3] = genProp.K;
				// The count of 5 covers cost0 plus the four terms held in x[0..3].
				pts = 5;
				return;
			}
			else if (genProp.ModelType == (int)COSTCURVETYPE.V_CURVE)
			{
				// Set function type
				type = COSTCURVETYPE.V_CURVE;

				// Decode the LEL
				slop = genProp.Weight;
				pmn = genProp.MinMW;
				pmx = genProp.MaxMW;
				x[0] = pmn;
				x[1] = genProp.MidPtMW;
				x[2] = pmx;
				// This is the slope times the span from x[0] to the midpoint, e.g. slope 2 over 30
				// MW gives 60.
				y[0] = slop * (x[1] - x[0]);
				// The two arms carry the same slope with opposite signs.
				y[1] = slop;
				y[2] = -slop;
				pts = 3;
			}
		}
	}
}
