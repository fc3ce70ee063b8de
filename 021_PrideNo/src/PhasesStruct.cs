namespace PrideNo
{
	/// <summary>
	/// One mapping row pairing a raw GIS code with its GIS and NORRITIX phase codes.
	/// </summary>
	internal class PhasesStruct
	{
		string grc;
		public string GISRawCode 
		{
			get { return grc; }
			set { grc = value; }
		}
		string gpc;
		public string GISPhaseCode 
		{
			get { return gpc; }
			set { gpc = value; }
		}
		string epc;
		public string NORRITIXPhaseCode 
		{
			get { return epc; }
			set { epc = value; }
		}
		public PhasesStruct()
		{
		}
	}
}
