namespace IxnoVex
{
/// <summary> Sets levels for an overcurrent relay. </summary>
public enum OCLevel : short
{
    /// <summary>  Level1. </summary>
    OCLEVEL1 = 0,
    /// <summary>  Level2. </summary>
    OCLEVEL2 = 1,
    /// <summary>  Level3. </summary>
    OCLEVEL3 = 2,
    /// <summary>  Level4. </summary>
    OCLEVEL4 = 3,
    /// <summary>  Level5. </summary>
    OCLEVEL5 = 4,
    /// <summary>  Level6. </summary>
    OCLEVEL6 = 5, OC1 = OCLEVEL1, OC2 = OCLEVEL2, OC3 = OCLEVEL3, OC4 = OCLEVEL4, OC5 = OCLEVEL5, OC6 = OCLEVEL6, LEVEL1 = OCLEVEL1
};

/// <summary> Sets functions for OCRelay. </summary>
public enum OCRFunction : short
{
     /// <summary>  NONE. </summary>
     NONE = 0,
     /// <summary>  Phase. </summary>
     Phase = 1,
     /// <summary>  Neutral. </summary>
     Neutral = 2,
     /// <summary>  Ground. </summary>
     Ground = 3,
     /// <summary>  SenGround. </summary>
     SenGround = 4,
     /// <summary>  NegSeq. </summary>
     NegSeq = 5, Nothing = NONE, Ph = Phase, Neu = Neutral, Grd = Ground, SenG = SenGround, Neg = NegSeq
};

/// <summary> Sets constants for a MessageBox with two buttons. </summary>
public enum OKCancel
{
    /// <summary>  Equals 1. </summary>
    OK = 1,
    /// <summary>  Equals 2. </summary>
    CANCEL = 2
};

/// <summary> Sets functions for an OLRelay. </summary>
public enum OLRFunction : short
{
    /// <summary>  NONE. </summary>
    NONE = 0,
    /// <summary>  Thermal. </summary>
    Thermal = 1,
    /// <summary>  Accelrtn. </summary>
    Accelrtn = 2,
    /// <summary>  Instant. </summary>
    Instant = 3,
    /// <summary>  Jam. </summary>
    Jam = 4,
    /// <summary>  Ground. </summary>
    Ground = 5, Nothing = NONE, Instantn = Instant
};

/// <summary> Sets speed of fuse. </summary>
public enum PTWFuseSpeed : short
{
    /// <summary>  No Speed. </summary> 
    None = 0,
    /// <summary>  Standard. </summary> 
    StandardSpeed = 1,
    /// <summary>  Time lag. </summary> 
    TimeLag = 2,
    /// <summary>  Slow. </summary> 
    Slow = 3,
    /// <summary>  Fast. </summary> 
    Fast = 4,
    /// <summary>  Universal. </summary> 
    UniversalSpeed = 5,
    /// <summary>  QR. </summary> 
    QRSpeed = 6,
    /// <summary>  N Speed. </summary> 
    NSpeed = 7,
    /// <summary>  K Speed. </summary> 
    KSpeed = 8,
    /// <summary>  T Speed. </summary> 
    TSpeed = 9,
    /// <summary>  Coordinating. </summary> 
    CoordinatingSpeed = 10,
    /// <summary>  Slow. </summary> 
    SlowSpeed = 11,
    /// <summary>  Very Slow. </summary> 
    VerySlowSpeed = 12,
    /// <summary>  Slo Fast. </summary> 
    SloFast = 13
};

/// <summary>  Sets the column number of the ExcelSheet. </summary>
public enum RelayCol : short 
{
    /// <summary>  NULL. Not used. </summary>
    NULL = 0,
    /// <summary>  IMAGE. Not used. </summary>
    IMAGE = 1,
    /// <summary>  RELAYID. Column H </summary>
    RELAYID = 2,
    /// <summary>  MANUFACTURER. Column C </summary>
    MFR = 3,
    /// <summary>  MODEL. Column H</summary>
    MODEL = 4,
    /// <summary>  TYPE. Column D </summary>
    TYPE = 5,
    /// <summary>  DESCRIPTION. Column L </summary>
    DESC = 6,
    /// <summary>  VOLTAGE RATING. Column J </summary>
    VOLT = 7,
    /// <summary>  CT PRIMARY. Not used. </summary>
    CTPRIM = 8,
    /// <summary>  CT SECONDARY. Not used. </summary>
    CTSEC = 9,
    /// <summary>  TCC. Not used. </summary>
    TCCNO = 10,
    /// <summary>  DEVICESUBTYPE. Column S </summary>
    DEVICESUBTYPE = 11,
    /// <summary>  LT_PICKUP Column T </summary>
    SETTINGLTPU = 12,
    /// <summary>  LT_DELAY Column U </summary>
    SETTINGLTD = 13,
    /// <summary>  INST Column X </summary>
    SETTINGINST = 14,
    /// <summary>  INST_TIME_DELAY Column Z </summary>
    SETTINGINSTDELAY = 15,
    /// <summary>  SETTINGGFPU Column AA </summary>
    SETTINGGFPU = 16,
    /// <summary>  SETTINGGFD Column AB </summary>
    SETTINGGFD = 17,
    /// <summary>  SETTINGGFINST Column AC </summary>
    SETTINGGFINST = 18,
    /// <summary>  KEY. Column AI </summary>
    KEY = 19
};

/// <summary> Relay values entered in relaytbl.xml file. Read when an EtapDevice that is a relay is read. </summary>
public enum RelayEtapXmlElem
{
    /// <summary>  Manufacturer. </summary>
    Manufacturer = 0,
    /// <summary>  Model. </summary>
    Model = 1,
    /// <summary>  Nominal kV. </summary>
    NominalkV = 2,
    /// <summary>  CT Primary. </summary>
    CTPri = 3,
    /// <summary>  CT Secondary. </summary>
    CTSec = 4,
    /// <summary>  Overcurrent Level 1. </summary>
    OCLevel1 = 5,
    /// <summary>  Overcurrent Level 2. </summary>
    OCLevel2 = 6,
    /// <summary>  Overcurrent Level 3. </summary>
    OCLevel3 = 7,
    /// <summary>  Overcurrent Level 4. </summary>
    OCLevel4 = 8,
    /// <summary>  Overcurrent Level 5. </summary>
    OCLevel5 = 9,
    /// <summary>  Overcurrent Level 6. </summary>
    OCLevel6 = 10,
    /// <summary>  50_1 Pickup (in Amps). </summary>
    Ph50Pkup1 = 11,
    /// <summary>  50_2 Pickup (in Amps). </summary>
    Ph50Pkup2 = 12,
    /// <summary>  50_3 Pickup (in Amps). </summary>
    Ph50Pkup3 = 13,
    /// <summary>  50_4 Pickup (in Amps).  </summary>
    Ph50Pkup4 = 14,
    /// <summary>  50_5 Pickup (in Amps).  </summary>
    Ph50Pkup5 = 15,
    /// <summary>  50_6 Pickup (in Amps).  </summary>
    Ph50Pkup6 = 16,
    /// <summary>  50_1 Adjustable (Y) or Fixed (N). </summary>
    Ph50PkupRange1 = 17,
    /// <summary>  50_2 Adjustable (Y) or Fixed (N). </summary>
    Ph50PkupRange2 = 18,
    /// <summary>  50_3 Adjustable (Y) or Fixed (N). </summary>
    Ph50PkupRange3 = 19,
    /// <summary>  50_4 Adjustable (Y) or Fixed (N). </summary>
    Ph50PkupRange4 = 20,
    /// <summary>  50_5 Adjustable (Y) or Fixed (N). </summary>
    Ph50PkupRange5 = 21,
    /// <summary>  50_6 Adjustable (Y) or Fixed (N). </summary>
    Ph50PkupRange6 = 22,
    /// <summary>  50_1 time dial (not in 50). </summary>
    Ph50TmDial1 = 23,
    /// <summary>  50_2 time dial (not in 50). </summary>
    Ph50TmDial2 = 24,
    /// <summary>  50_3 time dial (not in 50). </summary>
    Ph50TmDial3 = 25,
    /// <summary>  50_4 time dial (not in 50). </summary>
    Ph50TmDial4 = 26,
    /// <summary>  50_5 time dial (not in 50). </summary>
    Ph50TmDial5 = 27,
    /// <summary>  50_6 time dial (not in 50). </summary>
    Ph50TmDial6 = 28,
    /// <summary>  51_1 Curve. </summary>
    Ph51Curve1 = 29,
    /// <summary>  51_2 Curve. </summary>
    Ph51Curve2 = 30,
    /// <summary>  51_3 Curve. </summary>
    Ph51Curve3 = 31,
    /// <summary>  51_4 Curve. </summary>
    Ph51Curve4 = 32,
    /// <summary>  51_5 Curve.</summary>
    Ph51Curve5 = 33,
    /// <summary>  51_6 Curve.</summary>
    Ph51Curve6 = 34,
    /// <summary>  51_1 Pickup. </summary>
    Ph51Pkup1 = 35,
    /// <summary>  51_2 Pickup.</summary>
    Ph51Pkup2 = 36,
    /// <summary>  51_3 Pickup.</summary>
    Ph51Pkup3 = 37,
    /// <summary>  51_4 Pickup.</summary>
    Ph51Pkup4 = 38,
    /// <summary>  51_5 Pickup.</summary>
    Ph51Pkup5 = 39,
    /// <summary> 51_6 Pickup.</summary>
    Ph51Pkup6 = 40,
    /// <summary>  51_1 Pickup range. </summary>
    Ph51PkupRange1 = 41,
    /// <summary>  51_2 Pickup range.</summary>
    Ph51PkupRange2 = 42,
    /// <summary>  51_3 Pickup range.</summary>
    Ph51PkupRange3 = 43,
    /// <summary>  51_4 Pickup range.</summary>
    Ph51PkupRange4 = 44,
    /// <summary>  51_5 Pickup range.</summary>
    Ph51PkupRange5 = 45,
    /// <summary>  51_6 Pickup range.</summary>
    Ph51PkupRange6 = 46,
    /// <summary>  51_1 time dial (Seconds or Steps). </summary>
    Ph51TmDial1 = 47,
    /// <summary>  51_2 time dial (Seconds or Steps). </summary>
    Ph51TmDial2 = 48,
    /// <summary>  51_3 time dial (Seconds or Steps). </summary>
    Ph51TmDial3 = 49,
    /// <summary>  51_4 time dial (Seconds or Steps). </summary>
    Ph51TmDial4 = 50,
    /// <summary>  51_5 time dial (Seconds or Steps). </summary>
    Ph51TmDial5 = 51,
    /// <summary>  51_6 time dial (Seconds or Steps). </summary>
    Ph51TmDial6 = 52,
    /// <summary>  50_1 instantaneous (Y or N). </summary>
    Grd50Instant1 = 53,
    /// <summary>  50_2 instantaneous (Y or N). </summary>
    Grd50Instant2 = 54,
    /// <summary>  50_3 instantaneous (Y or N). </summary>
    Grd50Instant3 = 55,
    /// <summary>  50_4 instantaneous (Y or N). </summary>
    Grd50Instant4 = 56,
    /// <summary>  50_5 instantaneous (Y or N). </summary>
    Grd50Instant5 = 57,
    /// <summary>  50_6 instantaneous (Y or N). </summary>
    Grd50Instant6 = 58,
    /// <summary>  50_1 Pickup (in Amps). </summary>
    Grd50Pkup1 = 59,
    /// <summary>  50_2 Pickup (in Amps). </summary>
    Grd50Pkup2 = 60,
    /// <summary>  50_3 Pickup (in Amps).</summary>
    Grd50Pkup3 = 61,
    /// <summary>  50_4 Pickup (in Amps).</summary>
    Grd50Pkup4 = 62,
    /// <summary>  50_5 Pickup (in Amps).</summary>
    Grd50Pkup5 = 63,
    /// <summary>  50_6 Pickup (in Amps).</summary>
    Grd50Pkup6 = 64,
    /// <summary>  50_1 Pickup range. (Adjustable or fixed) </summary>
    Grd50PkupRange1 = 65,
    /// <summary>  50_2 Pickup range. (Adjustable or fixed) </summary>
    Grd50PkupRange2 = 66,
    /// <summary>  50_3 Pickup range. (Adjustable or fixed) </summary>
    Grd50PkupRange3 = 67,
    /// <summary>  50_4 Pickup range. (Adjustable or fixed) </summary>
    Grd50PkupRange4 = 68,
    /// <summary>  50_5 Pickup range. (Adjustable or fixed) </summary>
    Grd50PkupRange5 = 69,
    /// <summary>  50_6 Pickup range. (Adjustable or fixed) </summary>
    Grd50PkupRange6 = 70,
    /// <summary>  50_1 time dial (Seconds or Steps). </summary>
    Grd50TmDial1 = 71,
    /// <summary>  50_2 time dial (Seconds or Steps). </summary>
    Grd50TmDial2 = 72,
    /// <summary>  50_3 time dial (Seconds or Steps). </summary>
    Grd50TmDial3 = 73,
    /// <summary>  50_4 time dial (Seconds or Steps). </summary>
    Grd50TmDial4 = 74,
    /// <summary>  50_5 time dial (Seconds or Steps). </summary>
    Grd50TmDial5 = 75,
    /// <summary>  50_6 time dial (Seconds or Steps). </summary>
    Grd50TmDial6 = 76,
    /// <summary>  50_1 time dial range (Adjustable or fixed). </summary>
    Grd50TmDialRange1 = 77,
    /// <summary>  50_2 time dial range (Adjustable or fixed). </summary>
    Grd50TmDialRange2 = 78,
    /// <summary>  50_3 time dial range (Adjustable or fixed). </summary>
    Grd50TmDialRange3 = 79,
    /// <summary>  50_4 time dial range (Adjustable or fixed). </summary>
    Grd50TmDialRange4 = 80,
    /// <summary>  50_5 time dial range (Adjustable or fixed). </summary>
    Grd50TmDialRange5 = 81,
    /// <summary>  50_6 time dial range (Adjustable or fixed). </summary>
    Grd50TmDialRange6 = 82,
    /// <summary>  51_1 Curve. </summary>
    Grd51Curve1 = 83,
    /// <summary>  51_2 Curve. </summary>
    Grd51Curve2 = 84,
    /// <summary>  51_3 Curve. </summary>
    Grd51Curve3 = 85,
    /// <summary>  51_4 Curve. </summary>
    Grd51Curve4 = 86,
    /// <summary>  51_5 Curve. </summary>
    Grd51Curve5 = 87,
    /// <summary>  51_6 Curve. </summary>
    Grd51Curve6 = 88,
    /// <summary>  51_1 Pickup. </summary>
    Grd51Pkup1 = 89,
    /// <summary>  51_2 Pickup. </summary>
    Grd51Pkup2 = 90,
    /// <summary>  51_3 Pickup. </summary>
    Grd51Pkup3 = 91,
    /// <summary>  51_4 Pickup. </summary>
    Grd51Pkup4 = 92,
    /// <summary>  51_5 Pickup. </summary>
    Grd51Pkup5 = 93,
    /// <summary>  51_6 Pickup. </summary>
    Grd51Pkup6 = 94,
    /// <summary>  51_1 Pickup range. (Adjustable or fixed)</summary>
    Grd51PkupRange1 = 95,
    /// <summary>  51_2 Pickup range. (Adjustable or fixed)</summary>
    Grd51PkupRange2 = 96,
    /// <summary>  51_3 Pickup range. (Adjustable or fixed) </summary>
    Grd51PkupRange3 = 97,
    /// <summary>  51_4 Pickup range. (Adjustable or fixed) </summary>
    Grd51PkupRange4 = 98,
    /// <summary>  51_5 Pickup range. (Adjustable or fixed) </summary>
    Grd51PkupRange5 = 99,
    /// <summary>  51_6 Pickup range. (Adjustable or fixed) </summary>
    Grd51PkupRange6 = 100,
    /// <summary>  51_1 time dial (Seconds or Steps). </summary>
    Grd51TmDial1 = 101,
    /// <summary>  51_2 time dial (Seconds or Steps). </summary>
    Grd51TmDial2 = 102,
    /// <summary>  51_3 time dial (Seconds or Steps). </summary>
    Grd51TmDial3 = 103,
    /// <summary>  51_4 time dial (Seconds or Steps). </summary>
    Grd51TmDial4 = 104,
    /// <summary>  51_5 time dial (Seconds or Steps). </summary>
    Grd51TmDial5 = 105,
    /// <summary>  51_6 time dial (Seconds or Steps). </summary>
    Grd51TmDial6 = 106,
    /// <summary>  50G_1 instantaneous. (Y or N)</summary>
    SenG50Instant1 = 107,
    /// <summary>  50G_2 instantaneous. (Y or N)</summary>
    SenG50Instant2 = 108,
    /// <summary>  50G_3 instantaneous. (Y or N)</summary>
    SenG50Instant3 = 109,
    /// <summary>  50G_4 instantaneous. (Y or N)</summary>
    SenG50Instant4 = 110,
    /// <summary>  50G_5 instantaneous. (Y or N)</summary>
    SenG50Instant5 = 111,
    /// <summary>  50G_6 instantaneous. (Y or N)</summary>
    SenG50Instant6 = 112,
    /// <summary>  50G_1 Pickup (in Amps).</summary>
    SenG50Pkup1 = 113,
    /// <summary>  50G_2 Pickup (in Amps).</summary>
    SenG50Pkup2 = 114,
    /// <summary>  50G_3 Pickup (in Amps).</summary>
    SenG50Pkup3 = 115,
    /// <summary>  50G_4 Pickup (in Amps).</summary>
    SenG50Pkup4 = 116,
    /// <summary>  50G_5 Pickup (in Amps).</summary>
    SenG50Pkup5 = 117,
    /// <summary>  50G_6 Pickup (in Amps).</summary>
    SenG50Pkup6 = 118,
    /// <summary>  50G_1 Pickup range. (Adjustable or fixed)</summary>
    SenG50PkupRange1 = 119,
    /// <summary>  50G_2 Pickup range. (Adjustable or fixed)</summary>
    SenG50PkupRange2 = 120,
    /// <summary>  50G_3 Pickup range. (Adjustable or fixed)</summary>
    SenG50PkupRange3 = 121,
    /// <summary>  50G_4 Pickup range. (Adjustable or fixed)</summary>
    SenG50PkupRange4 = 122,
    /// <summary>  50G_5 Pickup range. (Adjustable or fixed)</summary>
    SenG50PkupRange5 = 123,
    /// <summary>  50G_6 Pickup range. (Adjustable or fixed)</summary>
    SenG50PkupRange6 = 124,
    /// <summary>  50G_1 time dial (Seconds or Steps).</summary>
    SenG50TmDial1 = 125,
    /// <summary>  50G_2 time dial (Seconds or Steps).</summary>
    SenG50TmDial2 = 126,
    /// <summary>  50G_3 time dial (Seconds or Steps).</summary>
    SenG50TmDial3 = 127,
    /// <summary>  50G_4 time dial (Seconds or Steps).</summary>
    SenG50TmDial4 = 128,
    /// <summary>  50G_5 time dial (Seconds or Steps).</summary>
    SenG50TmDial5 = 129,
    /// <summary>  50G_6 time dial (Seconds or Steps).</summary>
    SenG50TmDial6 = 130,
    /// <summary>  50G_1 time dial range. (Adjustable or fixed)</summary>
    SenG50TmDialRange1 = 131,
    /// <summary>  50G_2 time dial range. (Adjustable or fixed)</summary>
    SenG50TmDialRange2 = 132,
    /// <summary>  50G_3 time dial range. (Adjustable or fixed)</summary>
    SenG50TmDialRange3 = 133,
    /// <summary>  50G_4 time dial range. (Adjustable or fixed)</summary>
    SenG50TmDialRange4 = 134,
    /// <summary>  50G_5 time dial range. (Adjustable or fixed)</summary>
    SenG50TmDialRange5 = 135,
    /// <summary>  50G_6 time dial range. (Adjustable or fixed)</summary>
    SenG50TmDialRange6 = 136,
    /// <summary>  51G_1 Curve.</summary>
    SenG51Curve1 = 137,
    /// <summary>  51G_2 Curve.</summary>
    SenG51Curve2 = 138,
    /// <summary>  51G_3 Curve.</summary>
    SenG51Curve3 = 139,
    /// <summary>  51G_4 Curve.</summary>
    SenG51Curve4 = 140,
    /// <summary>  51G_5 Curve.</summary>
    SenG51Curve5 = 141,
    /// <summary>  51G_6 Curve.</summary>
    SenG51Curve6 = 142,
    /// <summary>  51G_1 time dial.</summary>
    SenG51TmDial1 = 143,
    /// <summary>  51G_2 time dial.</summary>
    SenG51TmDial2 = 144,
    /// <summary>  51G_3 time dial.</summary>
    SenG51TmDial3 = 145,
    /// <summary>  51G_4 time dial.</summary>
    SenG51TmDial4 = 146,
    /// <summary>  51G_5 time dial.</summary>
    SenG51TmDial5 = 147,
    /// <summary>  51G_6 time dial.</summary>
    SenG51TmDial6 = 148,
    /// <summary>  50_1 time dial range (Adjustable or fixed). </summary>
    Ph50TmDialRange1 = 149,
    /// <summary>  50_2 time dial range (Adjustable or fixed). </summary>
    Ph50TmDialRange2 = 150,
    /// <summary>  50_3 time dial range (Adjustable or fixed). </summary>
    Ph50TmDialRange3 = 151,
    /// <summary>  50_4 time dial range (Adjustable or fixed). </summary>
    Ph50TmDialRange4 = 152,
    /// <summary>  50_5 time dial range (Adjustable or fixed). </summary>
    Ph50TmDialRange5 = 153,
    /// <summary>  50_6 time dial range (Adjustable or fixed). </summary>
    Ph50TmDialRange6 = 154,
    /// <summary>  Yes if overload setting or curve 3001(ETAP) is entered. </summary>
    Thermal = 155,
    /// <summary>  Thermal overload setting. Curve or value. </summary>
    ThermalType = 156,
    /// <summary>  Thermal overload trip range. Adjustable or fixed </summary>
    ThermalTripRange = 157,
    /// <summary>  Thermal overload trip value </summary>
    ThermalTrip = 158,
    /// <summary>  Yes if ground setting or curve 3004(ETAP) is entered. </summary>
    Ground = 159,
    /// <summary>  Ground element trip range. Adjustable or fixed </summary>
    GroundTripRange = 160,
    /// <summary>  Ground element trip value </summary>
    GroundTrip = 161,
    /// <summary>  Ground element trip delay </summary>
    GroundTripDelay = 162,
    /// <summary>  Yes if instantaneous setting or curve 3006(ETAP) is entered. </summary>
    Instantaneous = 163,
    /// <summary>  Instantaneous time delay. Adjustable or fixed </summary>
    InstantaneousTimeDelay = 164,
    /// <summary>  Instantaneous trip. (YES or NONE) </summary>
    InstantaneousTrip = 165,
    /// <summary>  Instantaneous trip range. (Adjustable or fixed) </summary>
    InstantaneousTripRange = 166,
    /// <summary>  Phase relay 1 Time over current. Time, Curve, or Instantaneous </summary>
    PhaseTOC1 = 167,
    /// <summary>  Phase relay 2 Time over current. Time, Curve, or Instantaneous </summary>
    PhaseTOC2 = 168,
    /// <summary>  Phase relay 3 Time over current. Time, Curve, or Instantaneous </summary>
    PhaseTOC3 = 169,
    /// <summary>  Phase relay 4 Time over current. Time, Curve, or Instantaneous </summary>
    PhaseTOC4 = 170,
    /// <summary>  Phase relay 5 Time over current. Time, Curve, or Instantaneous </summary>
    PhaseTOC5 = 171,
    /// <summary>  Phase relay 6 Time over current. Time, Curve, or Instantaneous </summary>
    PhaseTOC6 = 172,
    /// <summary>  Ground element 1 Time over current. Time, Curve, or Instantaneous </summary>
    GroundTOC1 = 173,
    /// <summary>  Ground element 2 Time over current. Time, Curve, or Instantaneous </summary>
    GroundTOC2 = 174,
    /// <summary>  Ground element 3 Time over current. Time, Curve, or Instantaneous </summary>
    GroundTOC3 = 175,
    /// <summary>  Ground element 4 Time over current. Time, Curve, or Instantaneous </summary>
    GroundTOC4 = 176,
    /// <summary>  Ground element 5 Time over current. Time, Curve, or Instantaneous </summary>
    GroundTOC5 = 177,
    /// <summary>  Ground element 6 Time over current. Time, Curve, or Instantaneous </summary>
    GroundTOC6 = 178,
    /// <summary>  Negative sequence 1 Time over current. Time, Curve, or Instantaneous </summary>
    NegSeqTOC1 = 179,
    /// <summary>  Negative sequence 2 Time over current. Time, Curve, or Instantaneous </summary>
    NegSeqTOC2 = 180,
    /// <summary>  Negative sequence 3 Time over current. Time, Curve, or Instantaneous </summary>
    NegSeqTOC3 = 181,
    /// <summary>  Negative sequence 4 Time over current. Time, Curve, or Instantaneous </summary>
    NegSeqTOC4 = 182,
    /// <summary>  Negative sequence 5 Time over current. Time, Curve, or Instantaneous </summary>
    NegSeqTOC5 = 183,
    /// <summary>  Negative sequence 6 Time over current. Time, Curve, or Instantaneous </summary>
    NegSeqTOC6 = 184,
};

/// <summary>  For determining if a relay is overcurrent inline, or overload inline. 
///            Relays with inline functions are entered as overcurrent with key = to their manufacturer, model, and a 5 digit number. </summary>
public enum RelayFunctionType : short
{
    /// <summary>  Overcurrent. </summary>
    OVERCURRENT = 1,
    /// <summary>  Overload. </summary>
    OVERLOAD = 2,
    /// <summary>  Overload inline. </summary>
    OVERLOADINLINE = 3,
    /// <summary>  DIFFERENTIAL. Not used. </summary>
    DIFFERENTIAL = 4,
    /// <summary>  NULL. Not used. </summary>
    NULL = 5, U50 = 6

};

/// <summary>  Sets ANSI or IEC standard. </summary>
public enum Standard
{
    /// <summary>  Equals 0. ANSI </summary>
    ANSI = 0,
    /// <summary>  Equals 1. IEC </summary>
    IEC = 1
};
}
