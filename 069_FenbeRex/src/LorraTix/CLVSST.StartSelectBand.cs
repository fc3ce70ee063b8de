using FenbeRex;

namespace LorraTix
{
	public partial class CLVSST
	{
		/// <summary>
		/// Starts sizing the trip's fixed-value (long-time) band from its handle: the band's values
		/// are offered by value when the selection is continuous, else by name.
		/// </summary>
		internal void StartSelectBand()
		{
			FixedValueBand band = null;
			foreach (CGraphElement child in Elements)
			{
				band = child as FixedValueBand;
				if (null != band)
					break;
			}
			if (null == band)
				return;
			if (band.ContinuousSelection)
				SetPointSelections(band.Bands, band, new GraphElementValueGetter(GetLongTimeBand), new GraphElementValueSetter(SetLongTimeBand), new GraphElementClickHandler(GetLongTimeBandHandle));
			else
				SetPointSelections(band.Bands, band, new GraphElementValueGetter(GetLongTimeBandName), new GraphElementValueSetter(SetLongTimeBandName), new GraphElementClickHandler(GetLongTimeBandHandle));
		}
	}
}
