/*
 * Forwards catalog queries to DraleLix library-access objects and turns most of their string
 * collections into List<string> for callers. LVCB and fuse queries go through two objects that the
 * constructor creates and the class keeps in fields. Trip-unit (SST, EM, MCP, TM) and relay
 * queries call a static Instance() inside every method, so ETAPData keeps no state for them. Most
 * list methods take a value chosen from an earlier list, so callers step through a cascade; for
 * LVCB that is manufacturer, model, kV, poles, size, trip type, trip manufacturer, trip model,
 * trip ID. Nothing is cached, so every call goes to the library again.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using DraleLix;

namespace IxnoVex
{
	/// <summary>
	/// With [Serializable], the lvcbr and fuse fields are serialized along with the object, so
	/// their types take part in serialization too.
	/// </summary>
	[System.Serializable]
	public class ETAPData
	{
		/// <summary>
		/// Target for every LVCB and trip-device query below. Each call casts it to
		/// CManagedLibAccLVCBR to reach the query methods. It stays null until the constructor
		/// assigns it.
		/// </summary>
		CSingleTonManagedLibAccLVCBR lvcbr = null;
		/// <summary>
		/// Target for the fuse queries, cast to CManagedLibAccFuse on each call in the same way.
		/// </summary>
		CSingleTonManagedLibAccFuse fuse = null;

		/// <summary>
		/// Creates both access objects with new, not through Instance() as the trip-unit and relay
		/// methods do, so each ETAPData holds its own pair.
		/// </summary>
		public ETAPData()
		{
			lvcbr = new CSingleTonManagedLibAccLVCBR();
			fuse = new CSingleTonManagedLibAccFuse();
		}

		/// <summary>
		/// First LVCB step, filtered by standard, AC/DC and type. OfType&lt;string&gt;() keeps only
		/// non-null string elements, and ToList() copies them into a new list the caller may
		/// change. An empty library result gives an empty list, but a null result makes OfType
		/// throw ArgumentNullException.
		/// </summary>
		public List<string> GetMfrLVCB(Standard std, ACDC acdc, LVCBType type)
		{
			List<string> mfr = ((CManagedLibAccLVCBR)this.lvcbr).GetMfrList(std, acdc, type).OfType<string>().ToList();
			return mfr;
		}

		/// <summary>
		/// Takes only the manufacturer string; the std, acdc and type filters from GetMfrLVCB are
		/// not passed again.
		/// </summary>
		public List<string> GetModelLVCB(string mfr)
		{
			List<string> model = ((CManagedLibAccLVCBR)this.lvcbr).GetModelList(mfr).OfType<string>().ToList();
			return model;
		}

		public List<string> GetKVLVCB(string model)
		{
			List<string> maxkv = ((CManagedLibAccLVCBR)this.lvcbr).GetKVList(model).OfType<string>().ToList();
			return maxkv;
		}

		/// <summary>
		/// Keyed by a kV value from GetKVLVCB, not by the model.
		/// </summary>
		public List<string> GetPolesLVCB(string maxkv)
		{
			List<string> poles = ((CManagedLibAccLVCBR)this.lvcbr).GetPolesList(maxkv).OfType<string>().ToList();
			return poles;
		}

		/// <summary>
		/// The sizes returned here are the input to GetTripDevTypeLVCB.
		/// </summary>
		public List<string> GetSizeLVCB(string pole)
		{
			List<string> size = ((CManagedLibAccLVCBR)this.lvcbr).GetSizeList(pole).OfType<string>().ToList();
			return size;
		}

		/// <summary>
		/// Uses the same pole key as GetSizeLVCB, so one pole choice fills both the size list and
		/// the interrupting list.
		/// </summary>
		public List<string> GetInterruptingLVCB(string pole)
		{
			List<string> intp = ((CManagedLibAccLVCBR)this.lvcbr).GetInterruptingList(pole).OfType<string>().ToList();
			return intp;
		}

		/// <summary>
		/// Calls the same GetTCCIDList as GetTripTccID further down, so both return the same
		/// content for the same trip ID.
		/// </summary>
		public List<string> GetTccID(string tripID)
		{
			List<string> tccid = ((CManagedLibAccLVCBR)this.lvcbr).GetTCCIDList(tripID).OfType<string>().ToList();
			return tccid;
		}

		public List<string> GetTripDevTypeLVCB(string size)
		{
			List<string> trip = ((CManagedLibAccLVCBR)this.lvcbr).GetTripTypeList(size).OfType<string>().ToList();
			return trip;
		}

		public List<string> GetTripDevMfrLVCB(string tripType)
		{
			List<string> tripmfr = ((CManagedLibAccLVCBR)this.lvcbr).GetLVCBTripMfrList(tripType).OfType<string>().ToList();
			return tripmfr;
		}

		public List<string> GetTripDevModelLVCB(string tripMfr)
		{
			List<string> tripmodel = ((CManagedLibAccLVCBR)this.lvcbr).GetTripModelList(tripMfr).OfType<string>().ToList();
			return tripmodel;
		}

		/// <summary>
		/// Last step of the trip cascade. The IDs returned here are the key for every tripID method
		/// below.
		/// </summary>
		public List<string> GetTripDevID(string tripModel)
		{
			List<string> id = ((CManagedLibAccLVCBR)this.lvcbr).GetTripIDList(tripModel).OfType<string>().ToList();
			return id;
		}

		/// <summary>
		/// Reads the ratings through the library's GetTripRatingPlug.
		/// </summary>
		public List<string> GetTripDevRating(string tripID)
		{
			List<string> rating = ((CManagedLibAccLVCBR)this.lvcbr).GetTripRatingPlug(tripID).OfType<string>().ToList();
			return rating;
		}

		/// <summary>
		/// Like the other flag queries, this returns the library's bool directly with no
		/// conversion.
		/// </summary>
		public bool GetTripDevLongTime(string tripID)
		{
			bool IsLongTime = ((CManagedLibAccLVCBR)this.lvcbr).GetLTBool(tripID);
			return IsLongTime;
		}

		public bool GetTripDevShortTime(string tripID)
		{
			bool IsShortTime = ((CManagedLibAccLVCBR)this.lvcbr).GetSTBool(tripID);
			return IsShortTime;
		}

		public bool GetTripDevIns(string tripID)
		{
			bool IsIns = ((CManagedLibAccLVCBR)this.lvcbr).GetINSBool(tripID);
			return IsIns;
		}

		public bool GetSSTGroundFunc(string tripID)
		{
			bool IsGround = ((CManagedLibAccLVCBR)this.lvcbr).GetSSTGroundFunc(tripID);
			return IsGround;
		}

		public List<string> GetTripDevLTPickup(string tripID)
		{
			List<string> ltpickup = ((CManagedLibAccLVCBR)this.lvcbr).GetLTPickup(tripID).OfType<string>().ToList();
			return ltpickup;
		}

		public List<string> GetTripDevLTBand(string tripID)
		{
			List<string> ltband = ((CManagedLibAccLVCBR)this.lvcbr).GetLTBand(tripID).OfType<string>().ToList();
			return ltband;
		}

		public List<string> GetTripDevSTBand(string tripID)
		{
			List<string> stband = ((CManagedLibAccLVCBR)this.lvcbr).GetSTBand(tripID).OfType<string>().ToList();
			return stband;
		}


		public List<string> GetTripDevSTPickup(string tripID)
		{
			List<string> stpickup = ((CManagedLibAccLVCBR)this.lvcbr).GetSTPickup(tripID).OfType<string>().ToList();
			return stpickup;
		}

		public List<string> GetTripDevGroundPickUP(string tripID)
		{
			List<string> groundpickup = ((CManagedLibAccLVCBR)this.lvcbr).GetGroundPickup(tripID).OfType<string>().ToList();
			return groundpickup;
		}

		/// <summary>
		/// Reads GetGroundBand. The local name groundpickup is reused from the method above but
		/// holds band values.
		/// </summary>
		public List<string> GetTripDevGroundBand(string tripID)
		{
			List<string> groundpickup = ((CManagedLibAccLVCBR)this.lvcbr).GetGroundBand(tripID).OfType<string>().ToList();
			return groundpickup;
		}

		/// <summary>
		/// Returns whatever object the library's GetTripDevSS gives for the trip ID.
		/// </summary>
		public CManagedLibAccTripSS GetTripDevSS(string tripID)
		{
			CManagedLibAccTripSS ssdata = new CManagedLibAccTripSS();
			ssdata = ((CManagedLibAccLVCBR)this.lvcbr).GetTripDevSS(tripID);
			return ssdata;
		}

		public CManagedLibAccTripMCP GetTripDevMCP(string tripID)
		{
			CManagedLibAccTripMCP mcpdata = new CManagedLibAccTripMCP();
			mcpdata = ((CManagedLibAccLVCBR)this.lvcbr).GetTripDevMCP(tripID);
			return mcpdata;
		}
		/// <summary>
		/// Reaches the library through GetTripDevTM_gcnew, not through a method named GetTripDevTM.
		/// </summary>
		public CManagedLibAccTripTM GetTripDevTM(string tripID)
		{
			CManagedLibAccTripTM tmdata = new CManagedLibAccTripTM();
			tmdata = ((CManagedLibAccLVCBR)this.lvcbr).GetTripDevTM_gcnew(tripID);
			return tmdata;
		}

		public CManagedLibAccTripEM GetTripDevEM(string tripID)
		{
			CManagedLibAccTripEM emdata = new CManagedLibAccTripEM();
			emdata = ((CManagedLibAccLVCBR)this.lvcbr).GetTripDevEM(tripID);
			return emdata;
		}

		/// <summary>
		/// Reads the list through the library's GetINSTPickup.
		/// </summary>
		public List<string> GetTripDevINSPickup(string tripID)
		{
			List<string> inspickup = ((CManagedLibAccLVCBR)this.lvcbr).GetINSTPickup(tripID).OfType<string>().ToList();
			return inspickup;
		}
		public List<string> GetTripDevLxT(string tripID)
		{
			List<string> ssdata = ((CManagedLibAccLVCBR)this.lvcbr).GetSSTLxT(tripID).OfType<string>().ToList();
			return ssdata;
		}
		/// <summary>
		/// Same library call as GetTccID, so both give identical lists for one trip ID.
		/// </summary>
		public List<string> GetTripTccID(string tripID)
		{
			List<string> tmdata = ((CManagedLibAccLVCBR)this.lvcbr).GetTCCIDList(tripID).OfType<string>().ToList();
			return tmdata;
		}
		public List<string> GetTMThermalTrip(string tripID)
		{
			List<string> tmdata = ((CManagedLibAccLVCBR)this.lvcbr).GetTMThermalTrip(tripID).OfType<string>().ToList();
			return tmdata;
		}
		public List<string> GetTMMagTrip(string tripID)
		{
			List<string> tmdata = ((CManagedLibAccLVCBR)this.lvcbr).GetTMMagTrip(tripID).OfType<string>().ToList();
			return tmdata;
		}
		public bool GetTripDevTMMag(string tripID)
		{
			bool IsMag = ((CManagedLibAccLVCBR)this.lvcbr).GetTripDevTMMag(tripID);
			return IsMag;
		}

		/// <summary>
		/// First fuse step. The cascade runs manufacturer, model, max kV, speed, size, and then
		/// interrupting kA and the two TCC lists by size. Unlike GetMfrLVCB, it takes no type
		/// filter.
		/// </summary>
		public List<string> GetMfrFuse(Standard std, ACDC acdc)
		{
			List<string> mfr = ((CManagedLibAccFuse)this.fuse).GetMfrList(std, acdc).OfType<string>().ToList();
			return mfr;
		}

		public List<string> GetModelFuse(string mfr)
		{
			List<string> model = ((CManagedLibAccFuse)this.fuse).GetModelList(mfr).OfType<string>().ToList();
			return model;
		}

		public List<string> GetKVMaxFuse(string model)
		{
			List<string> maxkv = ((CManagedLibAccFuse)this.fuse).GetMaxKVList(model).OfType<string>().ToList();
			return maxkv;
		}

		/// <summary>
		/// Returns the library's StringCollection unchanged instead of a List&lt;string&gt;.
		/// Callers get the StringCollection API, and null elements are not filtered out here.
		/// </summary>
		public StringCollection GetSpeedFuse(string maxkv)
		{
			StringCollection speed = ((CManagedLibAccFuse)this.fuse).GetSpeedList(maxkv);
			return speed;
		}

		public List<string> GetSizeFuse(string speed)
		{
			List<string> sizepack = ((CManagedLibAccFuse)this.fuse).GetSizeList(speed).OfType<string>().ToList();
			return sizepack;
		}

		/// <summary>
		/// Gives one size-data object for a speed; GetSizeFuseList gives the whole collection for
		/// the same key.
		/// </summary>
		public CManagedLibAccFuseSizeData GetFuseSizeData(string speed)
		{
			return ((CManagedLibAccFuse)this.fuse).GetFuseSizeData(speed);
		}

		public CManagedLibAccFuseSizeDataCollection GetSizeFuseList(string speed)
		{
			return ((CManagedLibAccFuse)this.fuse).GetFuseSizeDataList(speed);
		}

		public List<string> GetIntpFuse(string size)
		{
			List<string> intpka = ((CManagedLibAccFuse)this.fuse).GetIntpKA(size).OfType<string>().ToList();
			return intpka;
		}

		/// <summary>
		/// Melt and clear TCC IDs come from separate library lists, both keyed by the same size
		/// string.
		/// </summary>
		public List<string> GetTCCMeltFuse(string size)
		{
			List<string> tccmelt = ((CManagedLibAccFuse)this.fuse).GetTCCIDMelt(size).OfType<string>().ToList();
			return tccmelt;
		}

		public List<string> GetTCCClrFuse(string size)
		{
			List<string> tccclr = ((CManagedLibAccFuse)this.fuse).GetTCCIDClr(size).OfType<string>().ToList();
			return tccclr;
		}

		/// <summary>
		/// Trip-unit queries fetch their library object through Instance() on every call and return
		/// its StringCollection as is, with no copy into a List&lt;string&gt;.
		/// </summary>
		public StringCollection GetMfrTripSST()
		{
			CSingleTonManagedLibAccTripSS lib = CSingleTonManagedLibAccTripSS.Instance();
			StringCollection mfr = ((CManagedLibAccTripSS)lib).GetMfrList();
			return mfr;
		}

		public StringCollection GetModelTripSST(string mfr)
		{
			CSingleTonManagedLibAccTripSS lib = CSingleTonManagedLibAccTripSS.Instance();
			StringCollection model = ((CManagedLibAccTripSS)lib).GetModelList(mfr);
			return model;
		}

		public StringCollection GetSizeTripSST(string model)
		{
			CSingleTonManagedLibAccTripSS lib = CSingleTonManagedLibAccTripSS.Instance();
			StringCollection size = ((CManagedLibAccTripSS)lib).GetSizeList(model);
			return size;
		}

		/// <summary>
		/// Takes a trip value rather than the size returned by GetSizeTripSST.
		/// </summary>
		public StringCollection GetRatingTripSST(string trip)
		{
			CSingleTonManagedLibAccTripSS lib = CSingleTonManagedLibAccTripSS.Instance();
			StringCollection rating = ((CManagedLibAccTripSS)lib).GetRatingList(trip);
			return rating;
		}

		/// <summary>
		/// The library returns the long-time data as the ISSTLTM interface, and the method passes
		/// it straight through.
		/// </summary>
		public ISSTLTM GetLongTimeSST(string tripid)
		{
			CSingleTonManagedLibAccTripSS lib = CSingleTonManagedLibAccTripSS.Instance();
			ISSTLTM islongtime = ((CManagedLibAccTripSS)lib).GetLongTime(tripid);
			return islongtime;
		}

		public ISSTSTMGRD GetShortTimeSST(string tripid)
		{
			CSingleTonManagedLibAccTripSS lib = CSingleTonManagedLibAccTripSS.Instance();
			ISSTSTMGRD isshorttime = ((CManagedLibAccTripSS)lib).GetShortTime(tripid);
			return isshorttime;
		}

		public ISSTINSTN GetInstantaneousSST(string tripid)
		{
			CSingleTonManagedLibAccTripSS lib = CSingleTonManagedLibAccTripSS.Instance();
			ISSTINSTN isinstn = ((CManagedLibAccTripSS)lib).GetInstantaneous(tripid);
			return isinstn;
		}

		/// <summary>
		/// Uses the same ISSTSTMGRD type as GetShortTimeSST, so code that handles short-time data
		/// can handle ground data too.
		/// </summary>
		public ISSTSTMGRD GetGroundSST(string tripid)
		{
			CSingleTonManagedLibAccTripSS lib = CSingleTonManagedLibAccTripSS.Instance();
			ISSTSTMGRD isground = ((CManagedLibAccTripSS)lib).GetGround(tripid);
			return isground;
		}

		/// <summary>
		/// The EM family runs manufacturer, model, size, and then three setting groups by trip ID.
		/// Unlike SST, it has no rating list.
		/// </summary>
		public StringCollection GetMfrTripEM()
		{
			CSingleTonManagedLibAccTripEM lib = CSingleTonManagedLibAccTripEM.Instance();
			StringCollection mfr = ((CManagedLibAccTripEM)lib).GetMfrList();
			return mfr;
		}

		public StringCollection GetModelTripEM(string mfr)
		{
			CSingleTonManagedLibAccTripEM lib = CSingleTonManagedLibAccTripEM.Instance();
			StringCollection model = ((CManagedLibAccTripEM)lib).GetModelList(mfr);
			return model;
		}

		public StringCollection GetSizeTripEM(string model)
		{
			CSingleTonManagedLibAccTripEM lib = CSingleTonManagedLibAccTripEM.Instance();
			StringCollection size = ((CManagedLibAccTripEM)lib).GetSizeList(model);
			return size;
		}

		public IEMLTM GetLongTimeTripEM(string tripid)
		{
			CSingleTonManagedLibAccTripEM lib = CSingleTonManagedLibAccTripEM.Instance();
			IEMLTM islongtime = ((CManagedLibAccTripEM)lib).GetLongTime(tripid);
			return islongtime;
		}

		public IEMSTM GetShortTimeTripEM(string tripid)
		{
			CSingleTonManagedLibAccTripEM lib = CSingleTonManagedLibAccTripEM.Instance();
			IEMSTM isshorttime = ((CManagedLibAccTripEM)lib).GetShortTime(tripid);
			return isshorttime;
		}

		public IEMINSTN GetInstantaneousTripEM(string tripid)
		{
			CSingleTonManagedLibAccTripEM lib = CSingleTonManagedLibAccTripEM.Instance();
			IEMINSTN isinstn = ((CManagedLibAccTripEM)lib).GetInstantaneous(tripid);
			return isinstn;
		}

		/// <summary>
		/// The MCP family offers only an instantaneous setting group, through GetInstnTripMCP.
		/// </summary>
		public StringCollection GetMfrTripMCP()
		{
			CSingleTonManagedLibAccTripMCP lib = CSingleTonManagedLibAccTripMCP.Instance();
			StringCollection mfr = ((CManagedLibAccTripMCP)lib).GetMfrList();
			return mfr;
		}

		public StringCollection GetModelTripMCP(string mfr)
		{
			CSingleTonManagedLibAccTripMCP lib = CSingleTonManagedLibAccTripMCP.Instance();
			StringCollection model = ((CManagedLibAccTripMCP)lib).GetModelList(mfr);
			return model;
		}

		public StringCollection GetSizeTripMCP(string model)
		{
			CSingleTonManagedLibAccTripMCP lib = CSingleTonManagedLibAccTripMCP.Instance();
			StringCollection size = ((CManagedLibAccTripMCP)lib).GetSizeList(model);
			return size;
		}

		public IMCPINSTN GetInstnTripMCP(string tripid)
		{
			CSingleTonManagedLibAccTripMCP lib = CSingleTonManagedLibAccTripMCP.Instance();
			IMCPINSTN isinstn = ((CManagedLibAccTripMCP)lib).GetInstantaneous(tripid);
			return isinstn;
		}

		/// <summary>
		/// The TM family has magnetic and thermal groups by trip ID. Compare the list-based
		/// GetTMThermalTrip and GetTMMagTrip, which go through the LVCB object.
		/// </summary>
		public StringCollection GetMfrTripTM()
		{
			CSingleTonManagedLibAccTripTM lib = CSingleTonManagedLibAccTripTM.Instance();
			StringCollection mfr = ((CManagedLibAccTripTM)lib).GetMfrList();
			return mfr;
		}

		public StringCollection GetModelTripTM(string mfr)
		{
			CSingleTonManagedLibAccTripTM lib = CSingleTonManagedLibAccTripTM.Instance();
			StringCollection model = ((CManagedLibAccTripTM)lib).GetModelList(mfr);
			return model;
		}

		public StringCollection GetSizeTripTM(string model)
		{
			CSingleTonManagedLibAccTripTM lib = CSingleTonManagedLibAccTripTM.Instance();
			StringCollection size = ((CManagedLibAccTripTM)lib).GetSizeList(model);
			return size;
		}

		/// <summary>
		/// The local named isinstn holds the magnetic data here and the thermal data in the next
		/// method.
		/// </summary>
		public ITMMagnetic GetMagneticTripTM(string tripid)
		{
			CSingleTonManagedLibAccTripTM lib = CSingleTonManagedLibAccTripTM.Instance();
			ITMMagnetic isinstn = ((CManagedLibAccTripTM)lib).GetMagnetic(tripid);
			return isinstn;
		}

		public ITMThermal GetThermalTripTM(string tripid)
		{
			CSingleTonManagedLibAccTripTM lib = CSingleTonManagedLibAccTripTM.Instance();
			ITMThermal isinstn = ((CManagedLibAccTripTM)lib).GetThermal(tripid);
			return isinstn;
		}

		//Relay
		public List<string> GetMfrRelay()
		{
			// Relay queries fetch CSingleTonManagedLibAccRelay.Instance() on each call, like the
			// trip units, but convert results to List<string>, like the LVCB and fuse methods.
			CSingleTonManagedLibAccRelay lib = CSingleTonManagedLibAccRelay.Instance();
			List<string> mfr = ((CManagedLibAccRelay)lib).GetMfrList().OfType<string>().ToList();
			return mfr;
		}

		public List<string> GetModelRelay(string mfr)
		{
			CSingleTonManagedLibAccRelay lib = CSingleTonManagedLibAccRelay.Instance();
			List<string> mdl = ((CManagedLibAccRelay)lib).GetModelList(mfr).OfType<string>().ToList();
			return mdl;
		}

		/// <summary>
		/// An explicit cast turns the library's result into an int for the caller.
		/// </summary>
		public int GetOCLevelRelay(string mfr, string model, string func)
		{
			CSingleTonManagedLibAccRelay lib = CSingleTonManagedLibAccRelay.Instance();
			int oclevel = (int)((CManagedLibAccRelay)lib).GetOCLevel(mfr, model, func);
			return oclevel;
		}

		public List<string> GetFunctionRelay(string mfr, string model)
		{
			CSingleTonManagedLibAccRelay lib = CSingleTonManagedLibAccRelay.Instance();
			List<string> func = ((CManagedLibAccRelay)lib).GetFunction(mfr, model).OfType<string>().ToList();
			return func;
		}

		/// <summary>
		/// Lists sub-functions of one function and needs all three keys: mfr, model and func.
		/// </summary>
		public List<string> GetFunctionFunctionRelay(string mfr, string model, string func)
		{
			CSingleTonManagedLibAccRelay lib = CSingleTonManagedLibAccRelay.Instance();
			List<string> funcfunc = ((CManagedLibAccRelay)lib).GetFuncFuncList(mfr, model, func).OfType<string>().ToList();
			return funcfunc;
		}


		/// <summary>
		/// Returns the library's CManagedLibAccOCR object for the mfr, model and func triple.
		/// </summary>
		public CManagedLibAccOCR GetOCR(string mfr, string model, string func)
		{
			CSingleTonManagedLibAccRelay lib = CSingleTonManagedLibAccRelay.Instance();
			CManagedLibAccOCR ocrdata = ((CManagedLibAccRelay)lib).GetOCR(mfr, model, func);
			return ocrdata;
		}

		/// <summary>
		/// Same key triple as GetOCR, but returns CManagedLibAccOLR data.
		/// </summary>
		public CManagedLibAccOLR GetOLR(string mfr, string model, string func)
		{
			CSingleTonManagedLibAccRelay lib = CSingleTonManagedLibAccRelay.Instance();
			CManagedLibAccOLR olrdata = ((CManagedLibAccRelay)lib).GetOLR(mfr, model, func);
			return olrdata;
		}

		public List<string> GetCurveTypeRelay(string mfr, string model, string func)
		{
			CSingleTonManagedLibAccRelay lib = CSingleTonManagedLibAccRelay.Instance();
			List<string> crvtype = ((CManagedLibAccRelay)lib).GetCurveType(mfr, model, func).OfType<string>().ToList();
			return crvtype;
		}

		/// <summary>
		/// From here on, relay queries take one funcpath string instead of the mfr, model and func
		/// triple.
		/// </summary>
		public List<string> GetOCPickupRange(string funcpath)
		{
			CSingleTonManagedLibAccRelay lib = CSingleTonManagedLibAccRelay.Instance();
			List<string> pickup = ((CManagedLibAccRelay)lib).GetOCPickUpRange(funcpath).OfType<string>().ToList();
			return pickup;
		}

		public List<string> GetOCTimeDial(string funcpath)
		{
			CSingleTonManagedLibAccRelay lib = CSingleTonManagedLibAccRelay.Instance();
			List<string> td = ((CManagedLibAccRelay)lib).GetOCTimeDial(funcpath).OfType<string>().ToList();
			return td;
		}

		/// <summary>
		/// Gives the delay range for the function path; GetINSRelayRange gives the pickup range for
		/// the same path.
		/// </summary>
		public List<string> GetINSRelayDelay(string funcpath)
		{
			CSingleTonManagedLibAccRelay lib = CSingleTonManagedLibAccRelay.Instance();
			List<string> insdelay = ((CManagedLibAccRelay)lib).GetINSDelayRange(funcpath).OfType<string>().ToList();
			return insdelay;
		}

		public List<string> GetINSRelayRange(string funcpath)
		{
			CSingleTonManagedLibAccRelay lib = CSingleTonManagedLibAccRelay.Instance();
			List<string> inspickup = ((CManagedLibAccRelay)lib).GetINSPickUpRange(funcpath).OfType<string>().ToList();
			return inspickup;
		}

	}
}
