/*
 * Defines equipment classes and, for each kind of distribution equipment, an enum of named
 * property positions. Each Dist*Props enum numbers its properties explicitly from zero with no
 * gaps and ends with NumOfProps, which equals the number of positions before it. A property's
 * value can therefore serve as its index into a collection of that kind's values.
 */
namespace TormeLia {
	/// <summary>
	/// The aliases reuse the values of Bus, PD, Branch and Source, so an alias compares equal to
	/// its base member and cannot be told apart from it at run time.
	/// </summary>
	public enum EquipClass { Bus, PD, Other, Source, Branch, Load, Invalid,
		// Classes the ArcGIS exchange (021) gives its GIS layers: junctions are buses, edge devices
		// protective devices, conductors and transformers branches, service points and generators sources.
		ETAPGISJUNK = Bus, ETAPSIMPLEEDGE = PD, ETAPSIMPLEJUNCT = Branch, ETAPCOMPLEXJUNCT = Source, ETAPSOURCE = Source }

	#region Dist
	/// <summary>
	/// Line properties fill positions 0 to 53, so NumOfProps is 54.
	/// </summary>
	public enum DistLineProps {
		PhsCondMat = 0,
		CondSize = 1,
		Length = 2,
		ShapeLength = 3,
		LengthUnit = 4,
		MinTemp = 5,
		MaxTemp = 6,
		NoOfCondPhase = 7,
		NoOfCondCable = 8,
		CondConfig = 9,
		TD_Phase = 10,
		R = 11,
		X = 12,
		Y = 13,
		PhaseOrient = 14,
		CondHeight = 15,
		SpacingAB = 16,
		SpacingBC = 17,
		SpacingCA = 18,
		NoOfGrdWires = 19,
		Source = 20,
		Code = 21,
		Freq = 22,
		NoOfStrand = 23,
		NoOfNeutral = 24,
		Unit = 25,
		Transposed = 26,
		Seperation = 27,
		D12 = 28,
		CN = 29,
		CG = 30,
		GG = 31,
		GMD = 32,
		XA = 33,
		XB = 34,
		XC = 35,
		XN = 36,
		XG1 = 37,
		XG2 = 38,
		YA = 39,
		YB = 40,
		YC = 41,
		YN = 42,
		YG1 = 43,
		YG2 = 44,
		PhsCondType = 45,
		GrdCondType = 46,
		GrdSource = 47,
		GrdCondSize = 48,
		GrdCondCode = 49,
		GrdNoOfStrands = 50,
		GrdCondMat = 51,
		InService = 52,
		OhmsPerLength = 53,
		NumOfProps = 54,
        InService_Num = 55,
	}

	public enum DistMeterProps {
		TD_Phase = 0,
		NumOfProps = 1,
	}

	/// <summary>
	/// Seven positions, Status at 0 through PhaseType at 6, give NumOfProps 7.
	/// </summary>
	public enum DistOpenpointProps {
		Status = 0,
		TD_Phase = 1,
		FromPhase = 2,
		ToPhase = 3,
		FromJP = 4,
		ToJP = 5,
		PhaseType = 6,
		NumOfProps = 7,
	}

	public enum DistRelayProps {
		PhaseGrp = 0,
		NumOfProps = 1,
	}

	public enum DistRiserProps {
		Height = 0,
		Material = 1,
		NumOfProps = 2,
	}

	public enum DistSWStationProps {
		Type = 0,
		FacilityID = 1,
		NumOfProps = 2,
	}

	public enum DistSpliceProps {
		Status = 0,
		Temperature = 1,
		NumOfProps = 2,
	}

	public enum DistSpotLoadProps {
		TD_Phase = 0,
		KVA = 1,
		KW = 2,
		KVar = 3,
		PowerFactor = 4,
		Amp = 5,
		LoadType = 6,
		Watts = 7,
		NumBanks = 8,
		NumOfProps = 9,
	}

	/// <summary>
	/// The leading underscores are part of the member names; positions 0 to 4 give NumOfProps 5.
	/// </summary>
	public enum DistSubstationProps {
		_subtype = 0,
		_facilityID = 1,
		_stationNum = 2,
		_transmission = 3,
		_associatedPDId = 4,
		NumOfProps = 5,
	}

	public enum DistSwitchProps {
		Status = 0,
		Size = 1,
		ContAmp = 2,
		Momentary = 3,
		Source = 4,
		Pole = 5,
		MaxKV = 6,
		Type = 7,
		TD_Phase = 8,
		StatusA = 9,
		StatusB = 10,
		StatusC = 11,
		Manufacturer = 12,
		Model = 13,
		NumOfProps = 14,
	}

	/// <summary>
	/// Transformer properties fill positions 0 to 18, so NumOfProps is 19.
	/// </summary>
	public enum DistXfmrProps {
		Class = 0,
		TD_Phase = 1,
		PrimKV = 2,
		SecKV = 3,
		KVA = 4,
		MaxKVA = 5,
		ZPercent = 6,
		XOverR = 7,
		PrimTap = 8,
		SecTap = 9,
		HVGrd = 10,
		LVGrd = 11,
		PrimGrdR = 12,
		PrimGrdX = 13,
		SecGrdR = 14,
		SecGrdX = 15,
		Manufacturer = 16,
		Model = 17,
		InService = 18,
		NumOfProps = 19,
	}
	#endregion
}
