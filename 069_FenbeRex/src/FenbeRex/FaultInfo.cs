/*
 * Mutable field set describing one fault case; ResultViewForm reads only FaultBusId, which it
 * sends with every slider change.
 */
using RenvaRex;

namespace FenbeRex
{
    public class FaultInfo
	{
		public string FaultName;

		public string FaultLabel;

        public RenvaRex.DBID FaultBusId;

        public int StartTap;

        public int EndTap;

        public int CaseIndex;

        public int Segments;

        public float Resistance;

        public float Reactance;

        public float Voltage;

        public float Current;
	}
}
