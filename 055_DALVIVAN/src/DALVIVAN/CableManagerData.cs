using System;

namespace DALVIVAN
{
	// Cable record data used by the cable manager.
	public class CableManagerData 
	{
		// Fields that are used by all subtypes of cable and do not have specific defaults
		public string ID;
		/// <summary>
		/// Internal id, and the only field Equals compares. Records that share an IID are treated
		/// as the same cable whatever their other data holds.
		/// </summary>
		public uint IID;
		/// <summary>
		/// This array is indexed by EditCableRecordTabEnum values cast to int and is created with 9
		/// entries. Every tab value used as an index must therefore fall in the range 0 to 8, or
		/// the access throws IndexOutOfRangeException.
		/// </summary>
		public bool[] LoadedCableData; // flags to identify data has been loaded from the cable library or configured for KS
		public bool DCCable; // True if DC calculations are done.
		public bool Phase;
		public double kV;
		public bool EQCable; // Equipment ground conductor.
		public byte UGSCable; // 0 = Underground, 1 = Surface
								
		public uint FromZone; // Cable's From ZAR
		public uint FromArea;
		public uint FromRegion;
		
		public uint ToZone; // Cable's To ZAR
		public uint ToArea;
		public uint ToRegion;
		
		/// <summary>
		/// Constructor default is 0. The codes are 0 for IEC and 1 for NEC.
		/// </summary>
		public byte Standard;
		/// <summary>
		/// Constructor default is 0. The codes are 0 Air, 1 Conduit, 2 Duct, 3 Direct Buried and 4
		/// Air Drop.
		/// </summary>
		public byte Installation;
		
		public bool ExistsLib;
		public bool ExistsCableInfo;
		
		/// <summary>
		/// Counts and sizes are held as text, and an empty string means no value has been chosen
		/// yet. Convert them before doing any arithmetic.
		/// </summary>
		public string NoOfCondPerPhase;
		public string NoOfCond; // cable branch
		public string Code;     // cable branch
		public string Size;       // cable branch
		
		// cable fields
		public byte UnitSystem; // Unit System.
		public string ConnectionPhase;		
		public string ConnectionType;		
		public string OverloadPD;		
		public string OvercurrentPD;
		public string GFI_RCD;
		public string LoadingCurrenType;
		public byte LengthUnit;
		public double LengthValue;
		
		// cable library fields
		public string LibSource;		// Library source.
		public string LibFreq;			// Library frequency.		
		public string CondType;			// Conductor type / entry header.		
		public string InsulType;		
		public double CondOD;			// Conductor outer diameter (inch/mm).		
		public String InsulTypePh;		
		public double InsulThick;		// Phase insulation thickness (AEIC).		
		/// <summary>
		/// Constructor default is 0. The codes are 0 none, 1 Concentric, 2 Shield and 3 Screened
		/// twisted pair.
		/// </summary>
		public byte Shielding;			// Shielding (NEC).			
		public double ShieldingThick;	// Insulation shielding thickness.		
		public byte SheathType;
		public double SheathThick;
		public byte ArmorType;
		public double ArmorThick; // Armor thickness.		
		public byte JacketType;		
		public double JacketThick;		
		public double CableOD;  // Cable outer diameter (inch/mm).
		
		// cable ground fields
		public bool Evaluated;
		public short GrdNum;
		public string GrdSize;
		
		// cable impedance
		public double Z, R, L, X, Y;		// Positive Sequence impedance (ohms).		
		public double Z0, R0, L0, X0, Y0;	// Zero Sequence impedance (ohms).		
		public double Rdc25;				// DC impedance (ohms).		
		public double Rg, Xg;
		
		// cable impedance of each type of conductor
		// Fields for Distribute conductor type
		public double BaseTemp;  // Temperature used for ampacity calculations.
		public int ImpedanceUnits; // System-defined units used to create the Ohm/L value.
		public double OhmsPerLengthValue; // Ohm/L p.u. "n" Size ("p.u" = "Per Unit", "n" = "Number").
		public byte OhmPerLengthUnit;
		
		// Phase conductor impedance fields 
		public int PhaseNoOfCond;           // Number of phase conductors, n
		
		// Neutral conductor impedance fields
		public bool Neutral;                // neutral conductor impedance calculate flag
		/// <summary>
		/// This is the count as entered in the library. It is separate from PhaseNoOfCond and from
		/// the text count NoOfCondPerPhase.
		/// </summary>
		public int NeutralNoOfCond;         // Number of neutral conductors, n, as entered in the library.		
		public string NeutralCableSize;     // Ohms/L p.u. "n" Size of neutral conductor.		
		public double NeutralR, NeutralX;	// Neutral conductor's impedance as function of size.
		
		// Protective conductor impedance fields
		public bool Protective;             // Protective conductor impedance calculate flag
		public int ProtectiveNoOfCond;      // Number of protective conductors, n, as entered in the library.		
		public string ProtectiveCableSize;  // Ohms/L p.u. "n" Size of protective conductor.		
		public double ProtectiveR, ProtectiveX; // Protective conductor's impedance as function of size.
		
		// Concentric Grounding.
		//Armor fields: currently not used, all are unassigned
		public bool Armor;                  // Armor conductor impedance calculate flag
		public double ArmorR, ArmorX;       // armor conductor's impedance as function of size.
		
		// Sheath fields: currently not used, all are unassigned
		public bool Sheath;                 // Sheath conductor impedance calculate flag
		public double SheathR, SheathX;     // sheath conductor's impedance as function of size.
		
		// Auxiliary neutral conductor impedance fields
		public bool AuxNeutral;                // auxilliary neutral conductor impedance calculate flag
		public int AuxNeutralNoOfCond;         // Number of phase conductors, n, as entered in the library.		
		public string AuxNeutralCableSize;    // Ohms/L p.u. "n" Size of aux. neutral conductor.		
		public double AuxNeutralR, AuxNeutralX; // Auxiliary neutral conductor's impedance as function of size.
		
		// Auxiliary protective conductor impedance fields
		public bool AuxProtective;                // auxilliary protective conductor impedance calculate flag
		public int AuxProtectiveNoOfCond;         // Number of phase conductors, n, as entered in the library.		
		public string AuxProtectiveCableSize;     // Ohms/L p.u. "n" Size of aux. protective conductor.		
		public double AuxProtectiveR, AuxProtectiveX; // Auxiliary protective conductor's impedance as function of size.
		
		// Structure fields: currently not used, all are unassigned
		public bool Structure;
		public double StructureR, StructureX;
		
		// cable load
		public string SubType;   // Cable Location (ducts/trays).
		public string Rows;
		public string Columns;
		/// <summary>
		/// The base values feed the ampacity calculation and the operating values feed the voltage
		/// drop calculation. Base RHO is an int while OperatingRHO is a double.
		/// </summary>
		public int BaseTa;			// ambient temperature (Ta) used for ampacity calculations.	
		public int BaseTc;			// conductor temperature (Tc) used for ampacity calculations.	
		public int BaseRHO;			// soil thermal resistivity (RHO) used for ampacity calculations.
		public int OperatingTa;			// C ambient temperature (Ta) used for voltage drop calculations.	
		public int OperatingTc;			// C conductor temperature (Tc) used for voltage drop calculations.
		public double OperatingRHO;//      C.cm/W soil thermal resistivity (RHO) used for voltage drop calculations.
		/// <summary>
		/// BaseAmp, AllowableAmp and LoadingAmp all start at 0.0. LoadingPercent relates the load
		/// to the derated ampacity.
		/// </summary>
		public double BaseAmp;   // Base ampacity
		/// <summary>
		/// Constructor default is 0. The codes are 0 None, 1 Warning and 2 Alarm.
		/// </summary>
		public byte AlertOption; // Base Fail Alarm Option
		public double AllowableAmp;   // User alloweable ampacity
		public double LoadingAmp;   // Loading ampacity
		public double LoadingPercent;   // Percentage of cable derated ampacity loaded
		
		// cable sizing
		public bool SizingPhaseCalcDone; 		// Sizing needs to be updated
		/// <summary>
		/// The optimal results are text and stay empty until a sizing calculation has filled them
		/// in.
		/// </summary>
		public string OptimalSize;      // Optimum size
		public string OptimalNumOfCondPerPhase;   // Number of cable per phase
		public string OptimalAmp;                 // Optimum ampacity
		public string OptimalVd;                 // Optimum voltage drop
		/// <summary>
		/// This is an int compare result, not a flag, and 0 is its starting value.
		/// </summary>
		public int SizeCompare; 				// Sizing needs to be updated
		public bool LoadingConstraint;       // Has to fit user load current parameter
		/// <summary>
		/// This value only applies when LoadingConstraint is true. Each Operating percent below
		/// likewise belongs to the constraint flag just before it.
		/// </summary>
		public double LoadingAmpConstrains; 	// Design load current
		public double OperatingLoadingPercent;	// Operating Loading Percentage of cable derated ampacity for meeting load currrent constraints.
		public bool MaxVdConstraint;         // Has to fit user voltage drop parameter
		public double VoltageDrop; 			// Max user volatge drop constrain
		public double OperatingVdPercent;	// Operating Voltage drop percent to meet Max voltage drop constraints.
		public bool MinVstConstraint;        // Has to fit user voltage at load parameter
		public double MinimumVst;				// Minimum voltage at load constrain
		public double OperatingVstPercent;	// Operating Voltage at load percent to meet Min voltage at load constraints.
		public bool SCConstraint;            // Meet SC parameters
		public double SCkA;					// Short circuit current kA
		public double SCTime;					// Short circuit current time seconds
		public bool OverloadConstraint;      // Meet SC parameters
		public double OverloadkA;					// Emergency overload constraint current kA
		public double OverloadOpkA;					// Emergency overload operating kA current kA
		public bool ZeroSeq3Harm;             // Consider 3rd harmonic
		public double ThirdHarmonic;        // third harmonic
		public bool OtherHarm;                // Consider 3rd harmonic
		/// <summary>
		/// Holds a percentage, so values are expected to lie between 0 and 100 inclusive.
		/// </summary>
		public double CfFactor;                 // % other harmonic. Minimum 0, maximum 100
		
		// cable sizing summary/temperature calculation
		public bool ThermalSizingCalcDone;       // Sizing needs to be updated
		/// <summary>
		/// Uses the same coding as Standard, 0 for IEC and 1 for NEC, but is stored as an int
		/// instead of a byte.
		/// </summary>
		public int ThermalStd;			// 0 = IEC, 1= NEC		
		/// <summary>
		/// Thermal inputs and results are held as text, and an empty string marks a value that has
		/// not been entered or calculated.
		/// </summary>
		public string GroundFaultkA;		
		public string GroundFaultTime;
		public string TempMainInitial;    // A deg.C(main conductor temperature)		
		public string TempMainFinal;      // A deg.C(main conductor temperature)		
		public string TempAuxInitial;     // A deg.C(aux. conductor temperature)		
		public string TempAuxFinal;       // A deg.C(aux. conductor temperature)		
		public string TempArShInitial;    // A deg.C(armor or sheath temperature)		
		public string TempArShFinal;      // A deg.C(armor or sheath temperature)		
		/// <summary>
		/// The main and auxiliary conductors each have their own k-factor method, so FactorkOpt and
		/// FactorkOptAux can differ. Both default to 0.
		/// </summary>
		public byte FactorkOpt;           // 0 = Replacement time constant, 1 = kTable, 2 = kSpencer, 3 = kO'Dea, 4 = kSatisifed, 5 = kTemprise, 6 = kFactor
		public byte FactorkOptAux;           // 0 = Replacement time constant, 1 = kTable, 2 = kSpencer, 3 = kO'Dea, 4 = kSatisifed, 5 = kTemprise, 6 = kFactor
		public double LeakageI;		// Leakage Current
		
		// Required cable size and Vminsc
		public bool MainProtectAvail;
		public string ExistingMainSize;
		public string RequiredMainSize;
		/// <summary>
		/// Each of the four size-compare ints pairs an Existing size with a Required size of the
		/// same conductor. All start at 0.
		/// </summary>
		public int MainCableSizeCompare;
		public bool AuxProtectAvail;
		public string ExistingAuxSize;
		public string RequiredAuxSize;
		public int AuxCableSizeCompare;
		public bool ArmorAvail;
		public string ExistingArmorSize;
		public string RequiredArmorSize;
		public int ArmorSizeCompare;
		public bool SheathAvail;
		public string ExistingSheathSize;
		public string RequiredSheathSize;
		public int SheathSizeCompare;
		/// <summary>
		/// These per-conductor k values are text and stay empty until they have been loaded or
		/// calculated.
		/// </summary>
		public string MainKS; 
		public string AuxKS; 
		public string ArmorKS; 
		public string SheathKS; 
		
		// cable shock hazard
		public bool ShockProtectionCalcDone;  			// ShockHazard needs to be updated
		/// <summary>
		/// Constructor default is 0. The codes are 0 Fixed and 1 Motor.
		/// </summary>
		public byte LoadType;								//  0 = Fixed, 1 = Motor
		public string EarthingType;
		public double ResistLocalPE;
		public double ResistGrdEarth;
		public byte AllowedVt;
		/// <summary>
		/// Shock results are kept as Actual and Allowed text pairs, and both sides stay empty until
		/// the shock calculation runs.
		/// </summary>
		public string ActualDiscTime;
		public string AllowedDiscTime; 
		public string ActualLoopImpedance;
		public string AllowedLoopImpedance;
		public string ActualLoopCurrent; 
		public string AllowedLoopCurrent;
		public string ActualTouchVoltage;
		public string AllowedTouchVoltage;
		public string ActualTouchVoltageSec;
		public string AllowedTouchVoltageSec;
		// Methods
		public CableManagerData()  
		{
			// Fields that are used by all subtypes of cable and do not have specific defaults
			LoadedCableData = new bool[9];
			// A new bool array already holds false in every entry. This loop keeps the all-false
			// starting state explicit, so no tab counts as loaded on a fresh record.
			for (int i=0;i<9;i++)
				LoadedCableData[i] = false;
			ID = "";
			IID = 0;
			DCCable = false;
			Phase = false;
			kV = 0.0;
			EQCable = false;
			UGSCable = 0; // Underground and surface
			FromZone = 0;
			FromArea = 0;
			FromRegion = 0;
			ToZone = 0;
			ToArea = 0;
			ToRegion = 0;
			Standard = 0; // 0 = IEC, 1 = NEC
			Installation = 0; // 0:Air, 1:Conduit, 2:Duct, 3:Direct Buried, 4: Air Drop.
			ExistsLib = false;
			ExistsCableInfo = false;
			NoOfCondPerPhase = "";
			NoOfCond = "";
			Code = "";
			Size = "";
			// cable fields
			UnitSystem = 0; // Unit System.
			ConnectionPhase = "";		
			ConnectionType = "";		
			OverloadPD = "";		
			OvercurrentPD = "";
			GFI_RCD = "";
			LoadingCurrenType = "";
			LengthUnit = 0;
			LengthValue = 0.0;
			// cable library fields
			LibSource = "";		// Library source.
			LibFreq = "";			// Library frequency.		
			CondType = "";			// Conductor type / entry header.		
			InsulType = "";		
			CondOD = 0.0;			// Conductor outer diameter (inch/mm).		
			InsulTypePh = "";
			InsulThick = 0.0;		// Phase insulation thickness (AEIC).
			Shielding = 0;			// Shielding (NEC).	0=none, 1=Concentric, 2=Shield, 3=Screened twisted pair.
			ShieldingThick = 0.0;	// Insulation shielding thickness.
			SheathType = 0;
			SheathThick = 0.0;
			ArmorType = 0;
			ArmorThick = 0.0; // Armor thickness.		
			JacketType = 0;
			JacketThick = 0.0;
			CableOD = 0.0;  // Cable outer diameter (inch/mm).
			// cable ground fields
			Evaluated = false;
			GrdNum = 0;
			GrdSize = "";
			// cable impedance
			Z = R = L = X = Y = 0.0;		// Positive Sequence impedance (ohms).		
			Z0 = R0 = L0 = X0 = Y0 = 0.0;	// Zero Sequence impedance (ohms).		
			Rdc25 = 0.0;				// DC impedance (ohms).		
			Rg = 0.0;
			Xg = 0.0;
			// cable impedance of each type of conductor
			// Fields for Distribute conductor type
			BaseTemp = 0.0;  // Temperature used for ampacity calculations.
			ImpedanceUnits = 0; // System-defined units used to create the Ohm/L value.
			OhmsPerLengthValue = 0.0; // Ohm/L p.u. "n" Size ("p.u" = "Per Unit", "n" = "Number").
			OhmPerLengthUnit = 0;
			// Phase conductor impedance fields 
			PhaseNoOfCond = 0;           // Number of phase conductors, n
			// Neutral conductor impedance fields
			Neutral = false;  // neutral conductor impedance calculate flag
			NeutralNoOfCond = 0;         // Number of neutral conductors, n, as entered in the library.		
			NeutralCableSize = "";     // Ohms/L p.u. "n" Size of neutral conductor.		
			NeutralR = NeutralX = 0.0;	// Neutral conductor's impedance as function of size.
			// Protective conductor impedance fields
			Protective = false; // protective conductor impedance calculate flag
			ProtectiveNoOfCond = 0;      // Number of protective conductors, n, as entered in the library.		
			ProtectiveCableSize = "";  // Ohms/L p.u. "n" Size of protective conductor.		
			ProtectiveR = ProtectiveX = 0.0; // Protective conductor's impedance as function of size.
			// Concentric Grounding.
			//Armor fields: currently not used, all are unassigned
			Armor = false; // Armor conductor impedance calculate flag
			ArmorR = ArmorX = 0.0;       // armor conductor's impedance as function of size.
			// Sheath fields: currently not used, all are unassigned
			Sheath = false; // Sheath conductor impedance calculate flag
			SheathR = SheathX = 0.0;     // sheath conductor's impedance as function of size.
			// Auxiliary neutral conductor impedance fields
			AuxNeutral = false;                // auxilliary neutral conductor impedance calculate flag
			AuxNeutralNoOfCond = 0;         // Number of phase conductors, n, as entered in the library.		
			AuxNeutralCableSize = "";    // Ohms/L p.u. "n" Size of aux. neutral conductor.		
			AuxNeutralR = AuxNeutralX = 0.0; // Auxiliary neutral conductor's impedance as function of size.
			// Auxiliary protective conductor impedance fields
			AuxProtective = false;                // auxilliary protective conductor impedance calculate flag
			AuxProtectiveNoOfCond = 0;         // Number of phase conductors, n, as entered in the library.		
			AuxProtectiveCableSize = "";     // Ohms/L p.u. "n" Size of aux. protective conductor.
			AuxProtectiveR = AuxProtectiveX = 0.0; // Auxiliary protective conductor's impedance as function of size.
			// Structure fields: currently not used, all are unassigned
			Structure = false;
			StructureR = StructureX = 0.0;
			// cable load
			SubType = "";   // Cable Location (None, ducts, trays(bot/left/right/cen)).
			Rows = "";
			Columns = "";
			BaseTa = 0;			// ambient temperature (Ta) used for ampacity calculations.	
			BaseTc = 0;			// conductor temperature (Tc) used for ampacity calculations.	
			BaseRHO = 0;		// soil thermal resistivity (RHO) used for ampacity calculations.
			OperatingTa = 0;			// C ambient temperature (Ta) used for voltage drop calculations.	
			OperatingTc = 0;			// C conductor temperature (Tc) used for voltage drop calculations.
			OperatingRHO = 0.0;//      C.cm/W soil thermal resistivity (RHO) used for voltage drop calculations.
			BaseAmp = 0.0;   // Base ampacity
			AlertOption = 0;// Base Fail Alarm Option, 0:None, 1:Warning, 2:Alarm
			AllowableAmp = 0.0;   // User alloweable ampacity
			LoadingAmp = 0.0;   // Loading ampacity
			LoadingPercent = 0.0;   // Percentage of cable derated ampacity loaded
			// cable sizing
			SizingPhaseCalcDone = false; 		// Sizing needs to be updated
			OptimalSize = "";   // Optimum size
			OptimalNumOfCondPerPhase = "";   // Number of cable per phase
			OptimalAmp = "";   // Optimum ampacity
			OptimalVd = "";   // Voltage drop constrained optimum ampacity
			SizeCompare = 0; 				// Sizing needs to be updated
			LoadingConstraint = false; // Has to fit user load current parameter
			LoadingAmpConstrains = 0.0; 	// User max load current
			OperatingLoadingPercent = 0.0;	// Operating Loading Percentage of cable derated ampacity for meeting load currrent constraints.
			MaxVdConstraint = false;	// Has to fit user voltage drop parameter
			VoltageDrop = 0.0; 			// Max user volatge drop constrain
			OperatingVdPercent = 0.0;	// Operating Voltage drop percent to meet Max voltage drop constraints.
			MinVstConstraint = false;      // Has to fit user voltage at load parameter
			MinimumVst = 0.0;				// Minimum voltage at load constrain
			OperatingVstPercent = 0.0;	// Operating Voltage at load percent to meet Min voltage at load constraints.
			SCConstraint = false;            // Meet SC parameters
			SCkA = 0.0;					// Short circuit current kA
			SCTime = 0.0;					// Short circuit current time seconds
			OverloadConstraint = false; // Meet Overload parameters
			OverloadkA = 0.0;					// Emergancy overload constraint current kA
			OverloadOpkA = 0.0;					// Emergency overload operating kA current kA
			ZeroSeq3Harm = false;             // Consider 3rd harmonic
			ThirdHarmonic = 0.0;        // third harmonic
			OtherHarm = false;                // Consider 3rd harmonic
			CfFactor = 0.0;                 // % other harmonic. Minimum 0, maximum 100
			// Cable sizing summary/temperature calculation
			ThermalSizingCalcDone = false;       // Thermal sizing needs to be updated
			ThermalStd = 0;			// 0 = IEC, 1= NEC		
			GroundFaultkA = "";		
			GroundFaultTime = "";
			TempMainInitial = "";    // A deg.C(main conductor temperature)		
			TempMainFinal = "";      // A deg.C(main conductor temperature)		
			TempAuxInitial = "";     // A deg.C(aux. conductor temperature)		
			TempAuxFinal = "";       // A deg.C(aux. conductor temperature)		
			TempArShInitial = "";    // A deg.C(armor or sheath temperature)		
			TempArShFinal = "";      // A deg.C(armor or sheath temperature)		
			FactorkOpt = 0;           // 0 = Replacement time constant, 1 = kTable, 2 = kSpencer, 3 = kO'Dea, 4 = kSatisifed, 5 = kTemprise, 6 = kFactor
			FactorkOptAux = 0;           // 0 = Replacement time constant, 1 = kTable, 2 = kSpencer, 3 = kO'Dea, 4 = kSatisifed, 5 = kTemprise, 6 = kFactor
			LeakageI = 0.0;		// Leakage Current
			// Required cable size and Vminsc
			MainProtectAvail = false;
			ExistingMainSize = "";
			RequiredMainSize = "";
			MainCableSizeCompare = 0;
			AuxProtectAvail = false;
			ExistingAuxSize = "";
			RequiredAuxSize = "";
			AuxCableSizeCompare = 0;
			ArmorAvail = false;
			ExistingArmorSize = "";
			RequiredArmorSize = "";
			ArmorSizeCompare = 0;
			SheathAvail = false;
			ExistingSheathSize = "";
			RequiredSheathSize = "";
			SheathSizeCompare = 0;
			MainKS = ""; 
			AuxKS = ""; 
			ArmorKS = ""; 
			SheathKS = ""; 
			// cable shock hazard
			ShockProtectionCalcDone = false;  			// ShockHazard needs to be updated
			LoadType = 0;								//  0 = Fixed, 1 = Motor
			EarthingType = "";
			ResistLocalPE = 0.0;
			ResistGrdEarth = 0.0;
			AllowedVt = 0;
			ActualDiscTime = "";
			AllowedDiscTime = ""; 
			ActualLoopImpedance = "";
			AllowedLoopImpedance = "";
			ActualLoopCurrent = ""; 
			AllowedLoopCurrent = "";
			ActualTouchVoltage = "";
			AllowedTouchVoltage = "";
			ActualTouchVoltageSec = "";
			AllowedTouchVoltageSec = "";
		}
		/// <summary>
		/// This clears only the three calculation-done flags, so sizing, thermal sizing and shock
		/// protection are seen as needing recalculation. The stored result strings and numbers stay
		/// in place until the next calculation overwrites them.
		/// </summary>
		public void ResetCalcDoneFlags()
		{
			// Sizing results depend on load, impedance and constraint data, so this flag must be
			// cleared whenever any of those inputs change.
			SizingPhaseCalcDone = false;
			ThermalSizingCalcDone = false;
			ShockProtectionCalcDone = false;
		}
		/// <summary>
		/// This clears the per-tab loaded flags, so each listed tab reloads its data from the
		/// record the next time it is shown. The calculation-done flags are left as they are.
		/// </summary>
		public void ResetSummaryLoadedCableDataFlags()
		{
			// Nothing is cleared unless the impedance tab flag is set. A record whose impedance
			// tab has not been loaded keeps every one of its tab flags unchanged, including those
			// for tabs loaded earlier.
			if (LoadedCableData[(int)EditCableRecordTabEnum.impedanceTab])  // if true here, then all are TRUE
			{
				LoadedCableData[(int)EditCableRecordTabEnum.cableTab] = false;
				LoadedCableData[(int)EditCableRecordTabEnum.grdTab] = false;
				LoadedCableData[(int)EditCableRecordTabEnum.loadTab] = false;
				LoadedCableData[(int)EditCableRecordTabEnum.sizeTab] = false;
				LoadedCableData[(int)EditCableRecordTabEnum.shockTab] = false;
				LoadedCableData[(int)EditCableRecordTabEnum.summaryTab] = false;
				// The impedance flag is cleared last because it is the flag that guards this
				// block. Once it is false, a repeated call does nothing.
				LoadedCableData[(int)EditCableRecordTabEnum.impedanceTab] = false;
			}
		}
		public override int GetHashCode()
		{
			return IID.GetHashCode();
		}
		/// <summary>
		/// Two records are equal exactly when their IID values match, so IID is the identity key
		/// and all other fields are ignored. The exact runtime type must also match, so an instance
		/// of a derived type never equals a base instance, even when the IIDs agree.
		/// </summary>
		public override bool Equals(System.Object obj)
		{
			// If parameter is null return false.
			if (obj == null)
			{
				return false;
			}
			// If parameter is not of the same type return false.
			if (this.GetType() != obj.GetType())
			{
				return false;
			}
			// The cast cannot fail because the type check above has already confirmed that obj is
			// exactly this runtime type.
			CableManagerData cableManagerDataObj = (CableManagerData)obj;
			// Return true if the fields match:
			return (this.IID == cableManagerDataObj.IID);
		   
		}
	}
}
