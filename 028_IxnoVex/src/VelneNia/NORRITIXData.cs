/*
 * Wraps a protection-device library behind lookup calls for low-voltage breakers, fuses, trip
 * units (SST, EM, MCP, TM) and relays. Breaker and fuse queries go through two accessor objects
 * that the constructor creates per instance. Trip-unit and relay queries instead fetch their
 * accessor from each type's static Instance() on every call. Most list methods pass the library's
 * collection through OfType<string>() and ToList(), so callers get a new List<string>. Methods
 * typed as StringCollection, interfaces or library classes return the library's result unchanged.
 * The breaker queries form a cascade: manufacturer, model, kV, poles, size, trip type, trip maker,
 * trip model, trip ID, then per-trip settings.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections.Specialized;
using DraleLix;

namespace VelneNia
{
    /// <summary>
    /// Marks the type for runtime serialization. The two accessor fields are not marked
    /// NonSerialized, so they take part in it along with the instance.
    /// </summary>
    [Serializable]
    public class NORRITIXData{


        /// <summary>
        /// Breaker accessor. Every method from GetMfrLVCB through GetTripDevTMMag views it as
        /// CManagedLibAccLVCBR before calling into it.
        /// </summary>
        private DraleLix.CSingleTonManagedLibAccLVCBR lvcbr;
        /// <summary>
        /// Fuse accessor. Every method from GetMfrFuse through GetTCCClrFuse views it as
        /// CManagedLibAccFuse; no other method uses it.
        /// </summary>
        private DraleLix.CSingleTonManagedLibAccFuse fuse;
        /// <summary>
        /// Builds one breaker accessor and one fuse accessor per NORRITIXData, so each instance holds
        /// its own pair for its whole life.
        /// </summary>
        public NORRITIXData()
        {

            lvcbr = new DraleLix.CSingleTonManagedLibAccLVCBR();
            fuse = new DraleLix.CSingleTonManagedLibAccFuse();
        }



        //LVCB Methods

        public List<string> GetMfrLVCB(DraleLix.Standard std, DraleLix.ACDC acdc, DraleLix.LVCBType type)
        {
            // Start of the breaker cascade, filtered by standard, AC/DC and breaker type.
            // OfType<string>() drops nulls and non-string items, so a library result of {"A",
            // null, "B"} becomes a list of 2 items. A null collection from the library makes
            // OfType throw ArgumentNullException rather than return an empty list.
            List<string> retValue = ((CManagedLibAccLVCBR)lvcbr).GetMfrList(std,acdc,type).OfType<string>().ToList();
            return retValue;
        }

        public List<string> GetModelLVCB(string mfr)
        {
            // Takes a manufacturer string such as one returned by GetMfrLVCB. The list is rebuilt
            // on every call, so editing it does not change later results.
            List<string> retValue = ((CManagedLibAccLVCBR)lvcbr).GetModelList(mfr).OfType<string>().ToList();
            return retValue;
        }

        public List<string> GetKVLVCB(string model)
        {
            // Takes a model string from the step before and returns the kV choices for that model.
            List<string> retValue = ((CManagedLibAccLVCBR)lvcbr).GetKVList(model).OfType<string>().ToList();
            return retValue;
        }

        public List<string> GetPolesLVCB(string maxkv)
        {
            // The argument is a kV value from GetKVLVCB. The result is the pole list that both
            // GetSizeLVCB and GetInterruptingLVCB take as input.
            List<string> retValue = ((CManagedLibAccLVCBR)lvcbr).GetPolesList(maxkv).OfType<string>().ToList();
            return retValue;
        }

        public List<string> GetSizeLVCB(string pole)
        {
            // Size and interrupting lists are siblings: both are keyed by the same pole value. The
            // sizes returned here feed GetTripDevTypeLVCB.
            List<string> retValue = ((CManagedLibAccLVCBR)lvcbr).GetSizeList(pole).OfType<string>().ToList();
            return retValue;
        }

        public List<string> GetInterruptingLVCB(string pole)
        {
            // Uses the same pole key as GetSizeLVCB but returns the interrupting list instead of
            // sizes.
            List<string> retValue = ((CManagedLibAccLVCBR)lvcbr).GetInterruptingList(pole).OfType<string>().ToList();
            return retValue;
        }

        public List<string> GetTccID(string tripID)
        {
            // Makes the same library call as GetTripTccID, so for one tripID the two methods
            // return equal lists.
            List<string> retValue = ((CManagedLibAccLVCBR)lvcbr).GetTCCIDList(tripID).OfType<string>().ToList();
            return retValue;
        }

        //Trip Device
        public List<string> GetTripDevTypeLVCB(string size)
        {
            // Start of the trip-device branch of the cascade, keyed by a breaker size rather than
            // by a trip ID.
            List<string> retValue = ((CManagedLibAccLVCBR)lvcbr).GetTripTypeList(size).OfType<string>().ToList();
            return retValue;
        }

        public List<string> GetTripDevMfrLVCB(string tripType)
        {
            // Takes a trip type from GetTripDevTypeLVCB and asks for the breaker trip-maker list.
            List<string> retValue = ((CManagedLibAccLVCBR)lvcbr).GetLVCBTripMfrList(tripType).OfType<string>().ToList();
            return retValue;
        }

        public List<string> GetTripDevModelLVCB(string tripMfr)
        {
            // Takes a trip maker from the step before and returns its trip models.
            List<string> retValue = ((CManagedLibAccLVCBR)lvcbr).GetTripModelList(tripMfr).OfType<string>().ToList();
            return retValue;
        }

        public List<string> GetTripDevID(string tripModel)
        {
            // Returns the trip IDs that serve as the tripID argument for every setting method
            // below.
            List<string> retValue = ((CManagedLibAccLVCBR)lvcbr).GetTripIDList(tripModel).OfType<string>().ToList();
            return retValue;
        }

        public List<string> GetTripDevRating(string tripID)
        {
            // Calls GetTripRatingPlug, so the list holds the accessor's rating-plug entries for
            // the trip ID.
            List<string> retValue = ((CManagedLibAccLVCBR)lvcbr).GetTripRatingPlug(tripID).OfType<string>().ToList();
            return retValue;
        }

        public bool GetTripDevLongTime(string tripID)
        {
            // The four bool methods that follow return the library's flag without conversion. They
            // cover long time, short time, instantaneous and SST ground.
            bool retValue = ((CManagedLibAccLVCBR)lvcbr).GetLTBool(tripID);
            return retValue;
        }

        public bool GetTripDevShortTime(string tripID)
        {
            bool retValue = ((CManagedLibAccLVCBR)lvcbr).GetSTBool(tripID);
            return retValue;
        }

        public bool GetTripDevIns(string tripID)
        {
            bool retValue = ((CManagedLibAccLVCBR)lvcbr).GetINSBool(tripID);
            return retValue;
        }

        public bool GetSSTGroundFunc(string tripID)
        {
            // Same tripID key as the other flags, but asks about the SST ground function.
            bool retValue = ((CManagedLibAccLVCBR)lvcbr).GetSSTGroundFunc(tripID);
            return retValue;
        }

        public List<string> GetTripDevLTPickup(string tripID)
        {
            // The pickup and band lists below all share this OfType/ToList conversion. Each result
            // is an independent list per call.
            List<string> retValue = ((CManagedLibAccLVCBR)lvcbr).GetLTPickup(tripID).OfType<string>().ToList();
            return retValue;
        }

        public List<string> GetTripDevLTBand(string tripID)
        {
            // Long-time band list for the trip ID.
            List<string> retValue = ((CManagedLibAccLVCBR)lvcbr).GetLTBand(tripID).OfType<string>().ToList();
            return retValue;
        }

        public List<string> GetTripDevSTBand(string tripID)
        {
            // Short-time band, keyed the same way as the long-time methods.
            List<string> retValue = ((CManagedLibAccLVCBR)lvcbr).GetSTBand(tripID).OfType<string>().ToList();
            return retValue;
        }

        public List<string> GetTripDevSTPickup(string tripID)
        {
            List<string> retValue = ((CManagedLibAccLVCBR)lvcbr).GetSTPickup(tripID).OfType<string>().ToList();
            return retValue;
        }

        public List<string> GetTripDevGroundPickUP(string tripID)
        {
            // Ground pickup list. The ground band comes from GetTripDevGroundBand.
            List<string> retValue = ((CManagedLibAccLVCBR)lvcbr).GetGroundPickup(tripID).OfType<string>().ToList();
            return retValue;
        }


        public List<string> GetTripDevGroundBand(string tripID)
        {
            List<string> retValue = ((CManagedLibAccLVCBR)lvcbr).GetGroundBand(tripID).OfType<string>().ToList();
            return retValue;
        }

        public CManagedLibAccTripSS GetTripDevSS(string tripID)
        {
            CManagedLibAccTripSS retValue= new CManagedLibAccTripSS(); 
            // The returned value is whatever the accessor's GetTripDevSS gives for tripID; if that
            // is null, the caller gets null.
            retValue = ((CManagedLibAccLVCBR)lvcbr).GetTripDevSS(tripID);
            return retValue;
        }

        public CManagedLibAccTripMCP GetTripDevMCP(string tripID)
        {
            CManagedLibAccTripMCP retValue = new CManagedLibAccTripMCP();
            // MCP counterpart of GetTripDevSS, keyed by the same tripID.
            retValue = ((CManagedLibAccLVCBR)lvcbr).GetTripDevMCP(tripID);
            return retValue;
        }

        public CManagedLibAccTripTM GetTripDevTM(string tripID)
        {
            CManagedLibAccTripTM retValue = new CManagedLibAccTripTM();
            // For thermal-magnetic trips the accessor member is GetTripDevTM_gcnew, unlike the SS,
            // MCP and EM variants.
            retValue = ((CManagedLibAccLVCBR)lvcbr).GetTripDevTM_gcnew(tripID);
            return retValue;
        }

        public CManagedLibAccTripEM GetTripDevEM(string tripID)
        {
            CManagedLibAccTripEM retValue = new CManagedLibAccTripEM();
            // EM counterpart, returned as the accessor gives it.
            retValue = ((CManagedLibAccLVCBR)lvcbr).GetTripDevEM(tripID);
            return retValue;
        }


        public List<string> GetTripDevINSPickup(string tripID)
        {
            // Calls the accessor's GetINSTPickup for the instantaneous pickup list.
            List<string> retValue = ((CManagedLibAccLVCBR)lvcbr).GetINSTPickup(tripID).OfType<string>().ToList();
            return retValue;
        }


        public List<string> GetTripDevLxT(string tripID)
        {
            // Reads the accessor's GetSSTLxT list for the trip ID.
            List<string> retValue = ((CManagedLibAccLVCBR)lvcbr).GetSSTLxT(tripID).OfType<string>().ToList();
            return retValue;
        }

        public List<string> GetTripTccID(string tripID)
        {
            List<string> retValue = ((CManagedLibAccLVCBR)lvcbr).GetTCCIDList(tripID).OfType<string>().ToList();
            return retValue;
        }

        public List<string> GetTMThermalTrip(string tripID)
        {
            // Thermal trip list for a thermal-magnetic device. The magnetic list comes from
            // GetTMMagTrip and the magnetic flag from GetTripDevTMMag.
            List<string> retValue = ((CManagedLibAccLVCBR)lvcbr).GetTMThermalTrip(tripID).OfType<string>().ToList();
            return retValue;
        }

        public List<string> GetTMMagTrip(string tripID)
        {
            List<string> retValue = ((CManagedLibAccLVCBR)lvcbr).GetTMMagTrip(tripID).OfType<string>().ToList();
            return retValue;
        }

        public bool GetTripDevTMMag(string tripID)        
        {
            // Returns the accessor's flag for the TM magnetic function unchanged.
            bool retValue = ((CManagedLibAccLVCBR)lvcbr).GetTripDevTMMag(tripID);
            return retValue;
        }


        //Fuse Library
        public List<string> GetMfrFuse(DraleLix.Standard std, DraleLix.ACDC acdc)
        {
            // Start of the fuse cascade: standard and AC/DC, then manufacturer, model, max kV,
            // speed and size. The size then keys the interrupting and TCC lists.
            List<string> retValue = ((CManagedLibAccFuse)fuse).GetMfrList(std,acdc).OfType<string>().ToList();
            return retValue;
        }

        public List<string> GetModelFuse(string mfr)
        {
            // This overload filters by manufacturer only. The overload below also applies the
            // standard and AC/DC filter used by GetMfrFuse.
            List<string> retValue = ((CManagedLibAccFuse)fuse).GetModelList(mfr).OfType<string>().ToList();
            return retValue;
        }

        public List<string> GetModelFuse(DraleLix.Standard std, DraleLix.ACDC acdc, string mfr)
        {
            // Passes all three filters to the library, so the models stay consistent with the list
            // GetMfrFuse produced for the same std and acdc.
            List<string> retValue = ((CManagedLibAccFuse)fuse).GetModelList(std,acdc,mfr).OfType<string>().ToList();
            return retValue;
        }

        public List<string> GetKVMaxFuse(string model)
        {
            // Takes a model string and returns its max-kV list, which feeds GetSpeedFuse.
            List<string> retValue = ((CManagedLibAccFuse)fuse).GetMaxKVList(model).OfType<string>().ToList();
            return retValue;
        }

        public StringCollection GetSpeedFuse(string maxkv)
        {
            // Unlike its neighbours, this returns the library's StringCollection as is. Nulls are
            // not filtered, and the result is not converted to List<string>.
            StringCollection retValue = ((CManagedLibAccFuse)fuse).GetSpeedList(maxkv);
            return retValue;
        }

        public List<string> GetSizeFuse(string speed)
        {
            // Keyed by a speed value from GetSpeedFuse. The sizes returned key the interrupting
            // and TCC lists.
            List<string> retValue = ((CManagedLibAccFuse)fuse).GetSizeList(speed).OfType<string>().ToList();
            return retValue;
        }
         
        public CManagedLibAccFuseSizeData GetFuseSizeData(string speed)
        {
            // Returns the library's size-data object for a speed directly, without any string
            // conversion.
            return ((CManagedLibAccFuse)fuse).GetFuseSizeData(speed);
        }

        public CManagedLibAccFuseSizeDataCollection GetSizeFuseList(string speed)
        {
            // Collection form of GetFuseSizeData for the same speed key.
            return ((CManagedLibAccFuse)fuse).GetFuseSizeDataList(speed); 
        }

        public List<string> GetIntpFuse(string size)
        {
            // Calls GetIntpKA for the given size.
            List<string> retValue = ((CManagedLibAccFuse)fuse).GetIntpKA(size).OfType<string>().ToList();
            return retValue;
        }

        public List<string> GetTCCMeltFuse(string size)
        {
            // Melt and clear TCC IDs are separate calls, both keyed by the same size string.
            List<string> retValue = ((CManagedLibAccFuse)fuse).GetTCCIDMelt(size).OfType<string>().ToList();
            return retValue;
        }

        public List<string> GetTCCClrFuse(string size)
        {
            // Clearing-curve counterpart of GetTCCMeltFuse.
            List<string> retValue = ((CManagedLibAccFuse)fuse).GetTCCIDClr(size).OfType<string>().ToList();
            return retValue;
        }
        //Trip SST
        public StringCollection GetMfrTripSST()
        {
            // The SST group has no field. Each call fetches the accessor from Instance() and views
            // it as CManagedLibAccTripSS before querying.
            CSingleTonManagedLibAccTripSS pInstance = CSingleTonManagedLibAccTripSS.Instance();
            return ((CManagedLibAccTripSS)pInstance).GetMfrList();
        }

        public StringCollection GetModelTripSST(string mfr)
        {
            CSingleTonManagedLibAccTripSS pInstance = CSingleTonManagedLibAccTripSS.Instance();
            // Takes a manufacturer from GetMfrTripSST.
            return ((CManagedLibAccTripSS)pInstance).GetModelList(mfr);
        }

        public StringCollection GetSizeTripSST(string model)
        {
            CSingleTonManagedLibAccTripSS pInstance = CSingleTonManagedLibAccTripSS.Instance();
            // Returns the accessor's StringCollection unchanged.
            return ((CManagedLibAccTripSS)pInstance).GetSizeList(model); 
        }

        public StringCollection GetRatingTripSST(string trip)
        {
            CSingleTonManagedLibAccTripSS pInstance = CSingleTonManagedLibAccTripSS.Instance();
            // Takes a trip string and returns the accessor's rating list without conversion.
            return ((CManagedLibAccTripSS)pInstance).GetRatingList(trip);
        }

        public ISSTLTM GetLongTimeSST(string tripid)
        {
            CSingleTonManagedLibAccTripSS pInstance = CSingleTonManagedLibAccTripSS.Instance();
            // Returns the long-time data as the ISSTLTM interface the accessor provides, keyed by
            // trip ID.
            ISSTLTM RetValue = ((CManagedLibAccTripSS)pInstance).GetLongTime(tripid);
            return RetValue;
        }

        public ISSTSTMGRD GetShortTimeSST(string tripid)
        {
            CSingleTonManagedLibAccTripSS pInstance = CSingleTonManagedLibAccTripSS.Instance();
            // Short time and ground both come back as ISSTSTMGRD, but from different accessor
            // calls.
            ISSTSTMGRD RetValue = ((CManagedLibAccTripSS)pInstance).GetShortTime(tripid);
            return RetValue;
        }

        public ISSTINSTN GetInstantaneousSST(string tripid)
        {
            CSingleTonManagedLibAccTripSS pInstance = CSingleTonManagedLibAccTripSS.Instance();
            // Instantaneous data for the same trip ID.
            ISSTINSTN RetValue = ((CManagedLibAccTripSS)pInstance).GetInstantaneous(tripid);
            return RetValue;
        }

        public ISSTSTMGRD GetGroundSST(string tripid)
        {
            CSingleTonManagedLibAccTripSS pInstance = CSingleTonManagedLibAccTripSS.Instance();
            // Same interface type as GetShortTimeSST, but sourced from the accessor's GetGround.
            ISSTSTMGRD RetValue = ((CManagedLibAccTripSS)pInstance).GetGround(tripid);
            return RetValue;            
        }

        //Trip EM
        public StringCollection GetMfrTripEM()
        {
            CSingleTonManagedLibAccTripEM pInstance = CSingleTonManagedLibAccTripEM.Instance();
            // The EM group follows the SST pattern: Instance() on each call, and StringCollection
            // lists passed through unchanged.
            return ((CManagedLibAccTripEM)pInstance).GetMfrList();
        }

          public StringCollection GetModelTripEM(string mfr)
        {
            CSingleTonManagedLibAccTripEM pInstance = CSingleTonManagedLibAccTripEM.Instance();
            return ((CManagedLibAccTripEM)pInstance).GetModelList(mfr);
        }

          public StringCollection GetSizeTripEM(string model)
          {
              CSingleTonManagedLibAccTripEM pInstance = CSingleTonManagedLibAccTripEM.Instance();
              return ((CManagedLibAccTripEM)pInstance).GetSizeList(model); 
          }

          public IEMLTM GetLongTimeTripEM(string tripid)
        {
            CSingleTonManagedLibAccTripEM pInstance = CSingleTonManagedLibAccTripEM.Instance();
            // Each EM setting group has its own interface type: IEMLTM, IEMSTM and IEMINSTN.
            IEMLTM RetValue = ((CManagedLibAccTripEM)pInstance).GetLongTime(tripid);
            return RetValue;
        }

          public IEMSTM GetShortTimeTripEM(string tripid)
          {
              CSingleTonManagedLibAccTripEM pInstance = CSingleTonManagedLibAccTripEM.Instance();
              IEMSTM RetValue = ((CManagedLibAccTripEM)pInstance).GetShortTime(tripid);
              return RetValue;
          }

          public IEMINSTN GetInstantaneousTripEM(string tripid)
          {
              CSingleTonManagedLibAccTripEM pInstance = CSingleTonManagedLibAccTripEM.Instance();
              IEMINSTN RetValue = ((CManagedLibAccTripEM)pInstance).GetInstantaneous(tripid);
              return RetValue;
          }


          //MCP Library

          public StringCollection GetMfrTripMCP()
          {
              // The MCP group exposes lists plus a single setting query, the instantaneous one in
              // GetInstnTripMCP.
              CSingleTonManagedLibAccTripMCP pInstance = CSingleTonManagedLibAccTripMCP.Instance();
              return ((CManagedLibAccTripMCP)pInstance).GetMfrList();
          }

          public StringCollection GetModelTripMCP(string mfr)
          {
              CSingleTonManagedLibAccTripMCP pInstance = CSingleTonManagedLibAccTripMCP.Instance();
              return ((CManagedLibAccTripMCP)pInstance).GetModelList(mfr);
          }

          public StringCollection GetSizeTripMCP(string model)
          {
              CSingleTonManagedLibAccTripMCP pInstance = CSingleTonManagedLibAccTripMCP.Instance();
              return ((CManagedLibAccTripMCP)pInstance).GetSizeList(model); 
          }

          public IMCPINSTN GetInstnTripMCP(string tripid)
          {
              CSingleTonManagedLibAccTripMCP pInstance = CSingleTonManagedLibAccTripMCP.Instance();
              // Passes the tripid to the accessor's GetInstantaneous and returns its IMCPINSTN
              // result.
              IMCPINSTN RetValue = ((CManagedLibAccTripMCP)pInstance).GetInstantaneous(tripid);
              return RetValue;
          }

          //TM Library

          public StringCollection GetMfrTripTM()
          {
              // The TM group offers lists plus two setting queries, magnetic and thermal.
              CSingleTonManagedLibAccTripTM pInstance = CSingleTonManagedLibAccTripTM.Instance();
              return ((CManagedLibAccTripTM)pInstance).GetMfrList();
          }

          public StringCollection GetModelTripTM(string mfr)
          {
              CSingleTonManagedLibAccTripTM pInstance = CSingleTonManagedLibAccTripTM.Instance();
              return ((CManagedLibAccTripTM)pInstance).GetModelList(mfr);
          }

          public StringCollection GetSizeTripTM(string model)
          {
              CSingleTonManagedLibAccTripTM pInstance = CSingleTonManagedLibAccTripTM.Instance();
              return ((CManagedLibAccTripTM)pInstance).GetSizeList(model);            
          }

          public ITMMagnetic GetMagneticTripTM(string tripid)
        {
              CSingleTonManagedLibAccTripTM pInstance = CSingleTonManagedLibAccTripTM.Instance();
              // Returns the ITMMagnetic data for the trip ID. Thermal data comes from
              // GetThermalTripTM.
              ITMMagnetic RetValue = ((CManagedLibAccTripTM)pInstance).GetMagnetic(tripid);
            return RetValue;
        }

          public ITMThermal GetThermalTripTM(string tripid)
        {
              CSingleTonManagedLibAccTripTM pInstance = CSingleTonManagedLibAccTripTM.Instance();
              ITMThermal RetValue = ((CManagedLibAccTripTM)pInstance).GetThermal(tripid);
            return RetValue;
        }

        //Relay
          public List<string> GetMfrRelay()
          {
              // Unlike the trip-unit groups, the relay list methods convert to List<string> with
              // OfType and ToList.
              CSingleTonManagedLibAccRelay pInstance = CSingleTonManagedLibAccRelay.Instance();
              List<string> RetValue = ((CManagedLibAccRelay)pInstance).GetMfrList().OfType<string>().ToList();
              return RetValue;
          }

          public List<string> GetModelRelay(string mfr)
        {
              CSingleTonManagedLibAccRelay pInstance = CSingleTonManagedLibAccRelay.Instance();
              // Takes a manufacturer from GetMfrRelay.
              List<string> RetValue = ((CManagedLibAccRelay)pInstance).GetModelList(mfr).OfType<string>().ToList();
              return RetValue;
        }

          public int GetOCLevelRelay(string mfr, string model,string func)
        {
              CSingleTonManagedLibAccRelay pInstance = CSingleTonManagedLibAccRelay.Instance();
              // The explicit (int) cast converts the library's level to int. If that value is
              // floating point, the cast truncates toward zero, so 2.9 becomes 2.
              int RetValue = (int)((CManagedLibAccRelay)pInstance).GetOCLevel(mfr,model, func);
              return RetValue;
        }

          public List<string> GetFunctionRelay(string mfr, string model)
        {
              CSingleTonManagedLibAccRelay pInstance = CSingleTonManagedLibAccRelay.Instance();
              // Returns the function list for a manufacturer and model pair. Its items act as the
              // func argument of the three-argument relay methods.
              List<string> RetValue = ((CManagedLibAccRelay)pInstance).GetFunction(mfr,model).OfType<string>().ToList();
              return RetValue;
        }

          public List<string> GetFunctionFunctionRelay(string mfr, string model,string func)
        {
              CSingleTonManagedLibAccRelay pInstance = CSingleTonManagedLibAccRelay.Instance();
              // Adds a func argument to the mfr/model pair and returns the accessor's
              // GetFuncFuncList result.
              List<string> RetValue = ((CManagedLibAccRelay)pInstance).GetFuncFuncList(mfr,model,func).OfType<string>().ToList();
              return RetValue;
        }

          public DraleLix.CManagedLibAccOCR GetOCR(string mfr, string model, string func)
        {              
              CSingleTonManagedLibAccRelay pInstance = CSingleTonManagedLibAccRelay.Instance();
              // OCR and OLR objects are fetched with the same mfr/model/func triple. Which one
              // applies depends on the caller's choice of func.
              CManagedLibAccOCR RetValue = ((CManagedLibAccRelay)pInstance).GetOCR(mfr, model, func);
            return RetValue;
        }

          public DraleLix.CManagedLibAccOLR GetOLR(string mfr, string model, string func)
          {
              CSingleTonManagedLibAccRelay pInstance = CSingleTonManagedLibAccRelay.Instance();
              // Overload-relay object for the triple, returned as the accessor gives it.
              CManagedLibAccOLR RetValue = ((CManagedLibAccRelay)pInstance).GetOLR(mfr, model, func);
              return RetValue;
          }

          public List<string> GetCurveTypeRelay(string mfr, string model, string func)
        {
              CSingleTonManagedLibAccRelay pInstance = CSingleTonManagedLibAccRelay.Instance();
              // Curve types for the same triple.
              List<string> RetValue = ((CManagedLibAccRelay)pInstance).GetCurveType(mfr,model,func).OfType<string>().ToList();
              return RetValue;
        }
          public List<string> GetOCPickupRange(string funcpath)
        {
              CSingleTonManagedLibAccRelay pInstance = CSingleTonManagedLibAccRelay.Instance();
              // This method and the three below take a single funcpath string instead of the
              // mfr/model/func triple.
              List<string> RetValue = ((CManagedLibAccRelay)pInstance).GetOCPickUpRange(funcpath).OfType<string>().ToList();
              return RetValue;
        }


          public List<string> GetOCTimeDial(string funcpath)
          {
              CSingleTonManagedLibAccRelay pInstance = CSingleTonManagedLibAccRelay.Instance();
              // Time-dial list for the funcpath.
              List<string> RetValue = ((CManagedLibAccRelay)pInstance).GetOCTimeDial(funcpath).OfType<string>().ToList();
              return RetValue;
          }

          public List<string> GetINSRelayDelay(string funcpath)
        {
              CSingleTonManagedLibAccRelay pInstance = CSingleTonManagedLibAccRelay.Instance();
              // Instantaneous delay range for the funcpath. The pickup range comes from
              // GetINSRelayRange.
              List<string> RetValue = ((CManagedLibAccRelay)pInstance).GetINSDelayRange(funcpath).OfType<string>().ToList();
              return RetValue;
        }
          public List<string> GetINSRelayRange(string funcpath)
        {                
              CSingleTonManagedLibAccRelay pInstance = CSingleTonManagedLibAccRelay.Instance();
              // Calls GetINSPickUpRange for the funcpath.
              List<string> RetValue = ((CManagedLibAccRelay)pInstance).GetINSPickUpRange(funcpath).OfType<string>().ToList();
              return RetValue;
        }      


    }
}
