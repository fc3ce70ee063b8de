using DraleLix;
using System;
using System.Collections.Generic;
using System.Linq;

namespace IxnoVex
{
    /// <summary>
    /// This class defines properties for autmap a LVCB EzpTable data
    /// into different LVCB norritix library data table
    /// </summary>
    public class LVCBAutoMapping : AutoMapping
    {

        /// <summary>
        /// The explicit cast throws InvalidCastException if the base holds a device of another
        /// type.
        /// </summary>
        public EZLvcb ezLVCB { get { return (EZLvcb)protDev; } }

        public LVCBAutoMapping() { }

        public LVCBAutoMapping(EZLvcb ezFuse, NORRITIXData norritixData)
            : base(ezFuse, norritixData)
        {}

        public void AutoMapping() // LVCB Automapping
        {
            // Code "0" maps SST settings, code "2" thermal-magnetic settings, and code "1" the
            // non-SST selection. Any other value leaves TripDeviceTypeName untouched and maps
            // nothing.
            if (ezLVCB.CTripALVENEX == "0")
            {
                // The type name is set before mapping, so it stays even when no library entry
                // matches.
                ezLVCB.etLvcb.TripDeviceTypeName = Helper.LVCBTripDevDict[LVCBTripDevType.SST];
                LVCBSSTAutoMapping();
            }
            else if (ezLVCB.CTripALVENEX == "2")
            {
                ezLVCB.etLvcb.TripDeviceTypeName = Helper.LVCBTripDevDict[LVCBTripDevType.TM];
                LVCBTMAutoMapping();
            }
            else if (ezLVCB.CTripALVENEX=="1")
            {
                ezLVCB.etLvcb.TripDeviceTypeName = Helper.LVCBTripDevDict[LVCBTripDevType.NonSST];
                LVCBNonSSTAutoMapping();
            }
            
           
        }

        /// <summary>
        /// LVCB_SST_Auto_Mapping function,Getting values for Breaker
        /// </summary>
        private void LVCBSSTAutoMapping()
        {
            // The first row that matches on manufacturer, type and style wins. Duplicate rows
            // after it are ignored.
            var maplibtable =
                Helper.LVCBSSTLibTable.FirstOrDefault(
                    r =>
                        r.EzpMfr == ezLVCB.STripMfr && r.EzpType == ezLVCB.S_Trip_Type &&
                        r.EzpStyle == ezLVCB.S_Trip_Style);
            // With no table row, only the trip device type name set by the caller remains.
            if (maplibtable == null) //No auto-mapping entry in LibraryAccessTable
                return;
            //Getting values for Breaker
            var mappingResult = TripDevSSTMfr();
            // Each level is matched only after the level above it, because the model list depends
            // on the manufacturer, the size list on the model, and the plug list on the size ID. A
            // miss at any level stops the cascade and leaves the earlier assignments in place, so
            // the result can be partly mapped.
            if (mappingResult.Contains(maplibtable.EtapMfr)) //If a match is found, fill in the NorritixMfr
            {
                ezLVCB.etLvcb.TripDeviceMFR = maplibtable.EtapMfr;
                // The manufacturer has matched, so the model list is taken for that manufacturer
                // only.
                mappingResult.Clear();
                mappingResult = TripDevSSTModel(maplibtable.EtapMfr);
                
                if (mappingResult.Contains(maplibtable.EtapModel)) //If a match is found, fill in the NorritixModel
                {
                    ezLVCB.etLvcb.TripDeviceModel = maplibtable.EtapModel;
                    // The size list depends on the model just chosen.
                    mappingResult = TripDevSSTID(maplibtable.EtapModel);
                    // The sensor is matched with the raw source value, not through the mapping
                    // table, so it must equal a library size ID string exactly.
                    if (mappingResult.Contains(ezLVCB.RDatSensor))//If a match is found, fill in the NorritixSensor
                    {
                        ezLVCB.etLvcb.TripDeviceSizeID = ezLVCB.RDatSensor;
                        // The function is set on the source object, not on etLvcb, and only once a
                        // size ID has matched.
                        ezLVCB.TripDeviceFunction = "Phase";
                        mappingResult.Clear();
                        // The plug list is keyed by the size ID just assigned.
                        mappingResult = TripDevSSTRatigPlug(ezLVCB.etLvcb.TripDeviceSizeID);
                        // A rating plug that is not in the library is left unset, but the trip
                        // settings below are still filled in.
                        if (mappingResult.Contains(ezLVCB.RDatPlug))//If a match is found, fill in the rating plug
                        {
                            ezLVCB.etLvcb.SstRatingPlug = ezLVCB.RDatPlug;
                        }



                        //One those breaker selections are finalized, Pass trip device ID and get SST structures
                        ISSTLTM lt = GetLongTimeSST(ezLVCB.etLvcb.TripDeviceSizeID);
                        ISSTSTMGRD st = GetShortTimeSST(ezLVCB.etLvcb.TripDeviceSizeID);
                        ISSTINSTN i=GetInstantSST(ezLVCB.etLvcb.TripDeviceSizeID);
                        ISSTSTMGRD g = GetGroundSST(ezLVCB.etLvcb.TripDeviceSizeID);

                        // All four structures must come back before any setting is written. If one
                        // is null, the method returns with the manufacturer, model, size ID and
                        // any rating plug already set, but with no availability flags or pickup
                        // and band values.
                        if (lt == null || st == null || i == null || g == null)
                            return;
                        //Assinning of property values from Accessor results to the norritixLVCB

                        ezLVCB.etLvcb.SstPhLT = TrueFalseValue(lt.Avail);
                        ezLVCB.etLvcb.SstPhST = TrueFalseValue(st.Avail);
                        ezLVCB.etLvcb.SstPhInst = TrueFalseValue(i.Avail);
                        ezLVCB.etLvcb.SstGrd = TrueFalseValue(g.Avail);

                        //Long Time
                        if (lt.Avail)
                        {
                            //Long time pickup
                            if (lt.PkupType == DiscreteContinuous.CONT) //Continous Values
                            {
                                // For a continuous range the source value is copied unchanged,
                                // with no snapping to library steps.
                                ezLVCB.etLvcb.SstPhLTPickup = ezLVCB.R_Dat_LTPU_Setting;
                            }
                            else //Discrete Values
                            {
                                // For discrete steps the source value is replaced by the nearest
                                // entry from the library label list.
                                var result = GetNearestValueFromList(AutoMappingFunc.ConvertCollectionToStringList(lt.PkupsLabelList),
                                     ezLVCB.R_Dat_LTPU_Setting);
                                ezLVCB.etLvcb.SstPhLTPickup = result;
                            }
                            if (lt.BandType == DiscreteContinuous.CONT) //Continous Values
                            {
                                ezLVCB.etLvcb.SstPhLTBand = ezLVCB.R_Dat_LTPU_Ltband;
                            }
                            else //Discrete Values
                            {
                                var result = GetNearestValueFromList(AutoMappingFunc.ConvertCollectionToStringList(lt.BandsLabelList),
                                     ezLVCB.R_Dat_LTPU_Ltband);
                                ezLVCB.etLvcb.SstPhLTBand = result;
                            }
                           
                            
                        }

                        //Short Time Pickup and Band
                        if (st.Avail)
                        {
                            //Pickup
                            if (st.PkupType == DiscreteContinuous.CONT) //Continous Values
                            {
                                ezLVCB.etLvcb.SstPhSTPickup = ezLVCB.R_Dat_STPU_Pickup;
                            }
                            else //Discrete Values
                            {
                                var result =GetNearestValueFromList(AutoMappingFunc.ConvertCollectionToStringList(st.PkupsLabelList),
                                    ezLVCB.R_Dat_STPU_Pickup);
                                // Discrete results go into the _Label property, while continuous
                                // values go into the plain property. Code that reads these
                                // settings has to check both.
                                ezLVCB.etLvcb.SstPhSTPickup_Label = result;
                            }

                            //Time Band

                            if (st.BandType == DiscreteContinuous.CONT) //Continous Values
                            {
                                // The short-time band is taken from the delay field, not from a
                                // band field.
                                ezLVCB.etLvcb.SstPhSTBand = ezLVCB.S_Dat_STPU_Delay;
                            }
                            else //Discrete Values
                            {
                                var result = GetNearestValueFromList(AutoMappingFunc.ConvertCollectionToStringList(st.BandsLabelList),
                                    ezLVCB.S_Dat_STPU_Delay);
                                ezLVCB.etLvcb.SstPhSTBand_Label = result;
                            }
                           //I2T

                            if (st.I2t)
                            {
                                ezLVCB.etLvcb.SstPhSTI2t = ezLVCB.C_Dat_STUPU_I2t;
                            }
                        }

                        //Instantaneous
                        if (i.Avail)
                        {
                            if (i.PkupType == DiscreteContinuous.CONT) //Continous Values
                            {
                                // This branch is tested on the instantaneous pickup type.
                                ezLVCB.etLvcb.SstPhInstPickup = ezLVCB.R_Dat_Inst;
                            }
                            else //Discrete Values
                            {
                                var result = GetNearestValueFromList(AutoMappingFunc.ConvertCollectionToStringList(i.PkupsLabelList),
                                    ezLVCB.R_Dat_Inst);
                                ezLVCB.etLvcb.SstPhInstPickup_Label = result;
                            }
                        }

                        //Grounds

                        if (g.Avail)
                        {
                            //Ground Pickup
                            if (g.PkupType == DiscreteContinuous.CONT) //Continous Values
                            {
                                // The ground pickup is copied unchanged for a continuous range.
                                ezLVCB.etLvcb.SstGrdPickup = ezLVCB.R_Dat_GfPickup;
                            }
                            else //Discrete Values
                            {
                                // For discrete steps the ground pickup is snapped to the nearest
                                // library label.
                                var result = GetNearestValueFromList(AutoMappingFunc.ConvertCollectionToStringList(g.PkupsLabelList),
                                    ezLVCB.R_Dat_GfPickup);
                                ezLVCB.etLvcb.SstGrdPickup_Label = result;
                            }
                            //Ground Band
                            if (g.BandType == DiscreteContinuous.CONT) //Continous Values
                            {
                                ezLVCB.etLvcb.SstGrdBand = ezLVCB.S_Dat_GfDelay;
                            }
                            else //Discrete Values
                            {
                                var result = GetNearestValueFromList(AutoMappingFunc.ConvertCollectionToStringList(g.BandsLabelList),
                                    ezLVCB.S_Dat_GfDelay);
                                ezLVCB.etLvcb.SstGrdBand = result;
                            }

                        }

                    }
                    
                }

            }
        }

        /// <summary>
        /// LVCB_TM_Auto_Mapping function,Getting values for Breaker
        /// </summary>
        private void LVCBTMAutoMapping()
        {
            // Same table lookup as for SST, but against the thermal-magnetic table. The first row
            // matching manufacturer, type and style wins.
            var maplibtable =
                Helper.LVCBTMLibTable.FirstOrDefault(
                    r =>
                        r.EzpMfr == ezLVCB.STripMfr && r.EzpType == ezLVCB.S_Trip_Type &&
                        r.EzpStyle == ezLVCB.S_Trip_Style);
            if (maplibtable == null) //No auto-mapping entry in LibraryAccessTable
                return;
            //Getting values for Breaker
            var mappingResult = TripDevTMMfr();
            if (mappingResult.Contains(maplibtable.EtapMfr)) //If a match is found, fill in the NorritixMfr
            {
                ezLVCB.etLvcb.TripDeviceMFR = maplibtable.EtapMfr;
                mappingResult.Clear();
                // The model list is taken for the matched manufacturer only.
                mappingResult = TripDevTMModel(maplibtable.EtapMfr);

                if (mappingResult.Contains(maplibtable.EtapModel)) //If a match is found, fill in the NorritixModel
                {
                    ezLVCB.etLvcb.TripDeviceModel = maplibtable.EtapModel;
                    // The size list depends on the model just chosen.
                    mappingResult = TripDevTMID(maplibtable.EtapModel);
                    if (mappingResult.Contains(ezLVCB.RDatSensor))//If a match is found, fill in the NorritixSensor
                    {
                        // The sensor must equal a library size ID string exactly.
                        ezLVCB.etLvcb.TripDeviceSizeID = ezLVCB.RDatSensor;
                        ezLVCB.TripDeviceFunction = "Phase";

                        //One those breaker selections are finalized, Pass trip device ID and get TM structures
                        ITMThermal ti = GetThermalTripTM(ezLVCB.etLvcb.TripDeviceSizeID);
                        ITMMagnetic ma = GetMagneticTripTM(ezLVCB.etLvcb.TripDeviceSizeID);

                        // Both thermal and magnetic structures are required. If either is null,
                        // only the selection made above is kept.
                        if (ti == null || ma == null)
                            return;
                        //Assinning of property values from Accessor results to the norritixLVCB

                        //Thermal
                        var result = GetNearestValueFromList(AutoMappingFunc.ConvertCollectionToStringList(ti.TripsStrList),
                            ezLVCB.R_Dat_LTPU_Setting);
                        ezLVCB.etLvcb.ThermalMagThermalTrip = result;

                        //Magnetic
                        //FixAdj Type
                        if (ma.MagType == FixedAdjustType.FIX) //Fixed Values
                        {
                            //Magnetic Trip
                            result = GetNearestValueFromList(AutoMappingFunc.ConvertCollectionToStringList(ma.TripsLabelList),
                                ezLVCB.R_Dat_LTPU_Setting);
                            ezLVCB.etLvcb.ThermalMagMagTrip_Label = result;
                        }
                        else if (ma.MagType == FixedAdjustType.ADJ) //Adjustable Values
                        {
                            ezLVCB.etLvcb.ThermalMagMagTrip = ezLVCB.R_Dat_Inst;
                        }
                        else if (ma.MagType == FixedAdjustType.FIXADJ)
                        {
                            ezLVCB.etLvcb.ThermalMagMagTrip = ezLVCB.R_Dat_Inst;
                        }

                    }

                }

            }
        }


        /// <summary>
        /// LVCB_NON_SST_Auto_Mapping function
        /// </summary>
        private void LVCBNonSSTAutoMapping()
        {
            // Non-SST mapping selects manufacturer, model and size only. No trip settings are
            // filled in here.
            var maplibtable =
                Helper.LVCBNONSSTLibTable.FirstOrDefault(
                    r =>
                        r.EzpMfr == ezLVCB.STripMfr && r.EzpType == ezLVCB.S_Trip_Type &&
                        r.EzpStyle == ezLVCB.S_Trip_Style);
            if (maplibtable == null) //No auto-mapping entry in LibraryAccessTable
                return;
            //Getting values for Breaker
            var mappingResult = TripDevEMMfr();
            if (mappingResult.Contains(maplibtable.EtapMfr)) //If a match is found, fill in the NorritixMfr
            {
                ezLVCB.etLvcb.TripDeviceMFR = maplibtable.EtapMfr;
                mappingResult.Clear();
                // The model list is taken for the matched manufacturer only.
                mappingResult = TripDevEMModel(maplibtable.EtapMfr);

                if (mappingResult.Contains(maplibtable.EtapModel)) //If a match is found, fill in the NorritixModel
                {
                    ezLVCB.etLvcb.TripDeviceModel = maplibtable.EtapModel;
                    // The size list depends on the model just chosen.
                    mappingResult = TripDevEMID(maplibtable.EtapModel);
                    if (mappingResult.Contains(ezLVCB.RDatSensor))//If a match is found, fill in the NorritixSensor
                    {
                        // The sensor is matched with the raw source value, so it must equal a
                        // library size ID string exactly.
                        ezLVCB.etLvcb.TripDeviceSizeID = ezLVCB.RDatSensor;
                        ezLVCB.TripDeviceFunction = "Phase";
                    }

                }

            }
        }
        


        #region SST

        /// <summary>
        /// Returns SST TripDevice Manufacturer Collection Data
        /// </summary>
        /// <returns></returns>
        public System.Collections.Specialized.StringCollection TripDevSSTMfr()
        {

            System.Collections.Specialized.StringCollection mfrList =
                new System.Collections.Specialized.StringCollection();
            mfrList = NorritixLibData.GetMfrTripSST();
            return mfrList;
        }
        
        /// <summary>
        /// Returns SST TripDevice ID Collection Data
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public System.Collections.Specialized.StringCollection TripDevSSTID(string model)
        {
            System.Collections.Specialized.StringCollection IdList = new System.Collections.Specialized.StringCollection();
            IdList = NorritixLibData.GetSizeTripSST(model);
            return IdList;
        }

        /// <summary>
        /// Returns SST TripDevice Model Collection Data
        /// </summary>
        public System.Collections.Specialized.StringCollection TripDevSSTModel(string mfr)
        {
            System.Collections.Specialized.StringCollection mfrList = new System.Collections.Specialized.StringCollection();
            mfrList = NorritixLibData.GetModelTripSST(mfr);
            return mfrList;
        }

        /// <summary>
        /// Returns SST TripDevice Rating Plug Collection Data
        /// </summary>
        public System.Collections.Specialized.StringCollection TripDevSSTRatigPlug(string id)
        {
            System.Collections.Specialized.StringCollection plugList = new System.Collections.Specialized.StringCollection();
            plugList = NorritixLibData.GetRatingTripSST(id);
            return plugList;
        }
        /// <summary>
        /// Get TripDevice Information for LT SST,if Available
        /// </summary>
        /// <param name="tripID"></param>
        /// <returns></returns>
        public ISSTLTM GetLongTimeSST(string tripID)
        {
            ISSTLTM LongTmSST = NorritixLibData.GetLongTimeSST(tripID);
            return LongTmSST;
        }

        /// <summary>
        /// Get TripDevice Information for ST SST,if Available
        /// </summary>
        public ISSTSTMGRD GetShortTimeSST(string tripID)
        {
            ISSTSTMGRD ShortTimeSST = NorritixLibData.GetShortTimeSST(tripID);
            return ShortTimeSST;
        }

        /// <summary>
        /// Get TripDevice Information for Instantanous SST,if Available
        /// </summary>
        /// <returns></returns>
        public ISSTINSTN GetInstantSST(string tripID)
        {
            ISSTINSTN InSST = NorritixLibData.GetInstantaneousSST(tripID);
            return InSST;

        }

        /// <summary>
        /// Get TripDevice Information for Ground SST,if Available
        /// </summary>
        /// <returns></returns>
        public ISSTSTMGRD GetGroundSST(string tripID)
        {
            ISSTSTMGRD GndSST = NorritixLibData.GetGroundSST(tripID);
            return GndSST;

        }
        #endregion

        #region Fuse SST

        /// <summary>
        /// Get KV Max Collection Data
        /// </summary>
        public System.Collections.Specialized.StringCollection KVChoiceList(string model)
        {
            // Copies the library List into a new StringCollection. An empty list gives an empty
            // collection.
            System.Collections.Specialized.StringCollection kvList = new System.Collections.Specialized.StringCollection();
            List<string> fuseKVMax = NorritixLibData.GetKVMaxFuse(model);
            foreach (string s in fuseKVMax)
            {
                kvList.Add(s);
            }
            return kvList;

        }

        /// <summary>
        /// Get Speed Collection Collection Data
        /// </summary>
        public System.Collections.Specialized.StringCollection SpeedChoiceList(string kvmax)
        {
            // Returns the library collection itself, without copying.
            System.Collections.Specialized.StringCollection speedList = NorritixLibData.GetSpeedFuse(kvmax);
            return speedList;

        }


        /// <summary>
        /// Get Size Collection
        /// </summary>
        public CManagedLibAccFuseSizeDataCollection SizeChoiceList(string speed)
        {
            // Returns the library size collection directly.
            CManagedLibAccFuseSizeDataCollection sizeList = NorritixLibData.GetSizeFuseList(speed);
            return sizeList;
        }
        #endregion

        #region EM

        /// <summary>
        /// Returns EM TripDevice Manufacturer Collection Data
        /// </summary>
        /// <returns></returns>
        public System.Collections.Specialized.StringCollection TripDevEMMfr()
        {

            System.Collections.Specialized.StringCollection mfrList =
                new System.Collections.Specialized.StringCollection();
            mfrList = NorritixLibData.GetMfrTripEM();
            return mfrList;
        }

        /// <summary>
        /// Returns EM TripDevice Model Collection Data
        /// </summary>
        public System.Collections.Specialized.StringCollection TripDevEMModel(string mfr)
        {
            System.Collections.Specialized.StringCollection mfrList = new System.Collections.Specialized.StringCollection();
            mfrList = NorritixLibData.GetModelTripEM(mfr);
            return mfrList;
        }

        /// <summary>
        /// Returns EM TripDevice ID Collection Data
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public System.Collections.Specialized.StringCollection TripDevEMID(string model)
        {
            System.Collections.Specialized.StringCollection IdList = new System.Collections.Specialized.StringCollection();
            IdList = NorritixLibData.GetSizeTripEM(model);
            return IdList;
        }
        #endregion


        #region MCP

        /// <summary>
        /// Returns TripDevice Manufacturer Collection Data
        /// </summary>
        /// <returns></returns>
        public System.Collections.Specialized.StringCollection TripDevMCPMfr()
        {

            System.Collections.Specialized.StringCollection mfrList = new System.Collections.Specialized.StringCollection();
            mfrList = NorritixLibData.GetMfrTripMCP();
            return mfrList;
        }

        /// <summary>
        /// Returns TripDevice Model Collection Data
        /// </summary>
        public System.Collections.Specialized.StringCollection TripDevMCPModel(string mfr)
        {
            System.Collections.Specialized.StringCollection mfrList = new System.Collections.Specialized.StringCollection();
            mfrList = NorritixLibData.GetModelTripMCP(mfr);
            return mfrList;
        }

        /// <summary>
        /// Returns TripDevice ID Collection Data
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public System.Collections.Specialized.StringCollection TripDevMCPID(string model)
        {
            System.Collections.Specialized.StringCollection IdList = new System.Collections.Specialized.StringCollection();
            IdList = NorritixLibData.GetSizeTripMCP(model);
            return IdList;
        }
        #endregion


        #region Thermal/Magnetic LVCB

        /// <summary>
        /// Returns TripDevice Manufacturer Collection Data
        /// </summary>
        /// <returns></returns>
        public System.Collections.Specialized.StringCollection TripDevTMMfr()
        {

            System.Collections.Specialized.StringCollection mfrList = new System.Collections.Specialized.StringCollection();
            mfrList = NorritixLibData.GetMfrTripTM();
            return mfrList;
        }



        /// <summary>
        /// Returns TripDevice Model Collection Data
        /// </summary>
        public System.Collections.Specialized.StringCollection TripDevTMModel(string mfr)
        {
            System.Collections.Specialized.StringCollection mfrList = new System.Collections.Specialized.StringCollection();
            mfrList = NorritixLibData.GetModelTripTM(mfr);
            return mfrList;
        }


        /// <summary>
        /// Returns TripDevice ID Collection Data
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public System.Collections.Specialized.StringCollection TripDevTMID(string model)
        {
            System.Collections.Specialized.StringCollection IdList = new System.Collections.Specialized.StringCollection();
            IdList = NorritixLibData.GetSizeTripTM(model);
            return IdList;
        }



        /// <summary>
        /// Get TripDevice Thermal Information,if Available
        /// </summary>
        /// <param name="tripID"></param>
        /// <returns></returns>
        public ITMThermal GetThermalTripTM(string tripID)
        {
            ITMThermal Thermal = NorritixLibData.GetThermalTripTM(tripID);
            return Thermal;
        }

        /// <summary>
        /// Get TripDevice Magnetic Information,if Available
        /// </summary>
        public ITMMagnetic GetMagneticTripTM(string tripID)
        {
            ITMMagnetic Magnetic = NorritixLibData.GetMagneticTripTM(tripID);
            return Magnetic;
        }




        #endregion
    }
}
