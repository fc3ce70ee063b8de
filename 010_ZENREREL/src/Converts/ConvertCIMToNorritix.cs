/*
 * Converts a CIM network model into a PDE project and writes that project as XML. The CIM comes
 * from a constructor argument, the CIM property, or an XML file read by LoadCIMXml, and every
 * constructor first calls InitProps to build a fresh cim and pde pair. CIMToNorritixMapping walks
 * Helper.CIMTONorritixElemementMap and turns each key into a CIMDevMapEnum through a reverse
 * lookup in Helper.CIMDevHash. For the matching CIM list it creates devices through a factory,
 * fills some of their fields, and appends them to the pde layout lists, with bus links going into
 * pde.Connections. Once the walk ends, CreateNORRITIXXml serializes the whole pde to
 * NORRITIXOutputFilePath.
 */
using TalviRix;
using GarneBex;
using GarneBex.Converts;
using GarneBex.Core;
using GarneBex.LoadModel;
using GarneBex.Production;
using GarneBex.Wires;
using System;
using System.IO;
using System.Linq;



namespace ZENREREL.Converts
{
    /// <summary>
    /// Maps a CIM model onto a PDE project by walking Helper.CIMTONorritixElemementMap, building one
    /// device per CIM element, adding it to the matching PDE layout list, and then writing the PDE
    /// to NORRITIXOutputFilePath.
    /// </summary>
    public class ConvertCIMToNorritix
    {
        /// <summary>
        /// Holds the path last given to LoadCIMXml. It is stored even when no file exists at that
        /// path.
        /// </summary>
        private string cimXmlFile;
        /// <summary>
        /// Source model that CIMToNorritixMapping reads. It is replaced by InitProps, LoadCIMXml,
        /// the CIM setter and the CIM constructor, and a null here makes mapping return false.
        /// </summary>
        private CIM cim;
        /// <summary>
        /// Target project. Mapping only appends to its layout and connection lists and never clears
        /// them, so calling CIMToNorritixMapping twice on one instance adds every device a second
        /// time and rewrites the file with both copies.
        /// </summary>
        private PDE pde;
        //norritix output file path
        private string norritixFilePath = "NorritixOutputXML.xml";

        #region props

        public  string CIMXmlFile
        {
            get { return cimXmlFile; }
            set { cimXmlFile = value; }
        }
        /// <summary>
        /// Replacing the model here after construction changes what the next CIMToNorritixMapping
        /// call converts, because the mapping reads the field directly.
        /// </summary>
        public  CIM CIM
        {
            get { return cim; }
            set { cim = value; }
        }
        /// <summary>
        /// Assigning a different PDE makes the next mapping append into that object's lists and
        /// serialize that object, while its project info is kept as it is.
        /// </summary>
        public   PDE PDE
        {
            get { return pde; }
            set { pde = value; }
        }
        /// <summary>
        /// Output path read only when CreateNORRITIXXml runs. A relative value such as the default
        /// resolves against the process working directory at write time.
        /// </summary>
        public  string NORRITIXOutputFilePath
        {
            get { return norritixFilePath; }
            set { norritixFilePath = value; }
        }

        #endregion props

        #region constructors
        /// <summary>
        /// Starts with the empty CIM from InitProps. If the element map is non-empty, mapping then
        /// returns true and writes a PDE that holds only the project settings.
        /// </summary>
        public ConvertCIMToNorritix()
        {
            InitProps();

        }

        /// <summary>
        /// Passing null here makes CIMToNorritixMapping return false.
        /// </summary>
        public ConvertCIMToNorritix(CIM m_CIM)
        {
            // InitProps must run before the assignment, because it overwrites cim with a new empty
            // model.
            InitProps();
            cim = m_CIM;
        }

        /// <summary>
        /// If the file does not exist, LoadCIMXml leaves the empty CIM from InitProps in place, so
        /// mapping still runs and reports true.
        /// </summary>
        public ConvertCIMToNorritix(string cimxmlfile)
        {
            InitProps();
            LoadCIMXml(cimxmlfile);
        }

        public ConvertCIMToNorritix(string cimxmlfile, string outputetapfile)
        {
            // InitProps runs first so that neither the custom output path nor the loaded model is
            // overwritten by the defaults it sets.
            InitProps();

            // A null, empty or whitespace-only argument keeps the default file name. For example,
            // passing " " still writes NorritixOutputXML.xml.
            if (!string.IsNullOrWhiteSpace(outputetapfile))
                norritixFilePath = outputetapfile;

            LoadCIMXml(cimxmlfile);

        }

        /// <summary>
        /// Resets both models. cim becomes a new empty CIM, and pde gets a new PDE with a fixed
        /// project name and a new ProjectInfo that carries fixed engineer, location and title
        /// strings, which end up in the written XML.
        /// </summary>
        private  void InitProps()
        {
            cim = new CIM();
            pde = new PDE();
            pde.ProjectName = "CIMTestProj";
            pde.ProjectInfo = new ProjectInfo();
            pde.ProjectInfo.Engineer = "Jordan Reed";
            pde.ProjectInfo.Location = "Canada";
            pde.ProjectInfo.ProjectTitle = "Conversation Project";
        }


        #endregion constructors

        #region methods

        /// <summary>
        /// Returns false and writes nothing when cim is null or the element map is empty. Otherwise
        /// it converts the entries and writes the PDE file, then returns true, however many devices
        /// were actually produced. Exceptions from creating devices or from writing the file
        /// propagate to the caller.
        /// </summary>
        public bool CIMToNorritixMapping()
        {
            bool mapped = false;

            if (cim == null)
                return mapped;

            //just to make sure we have create the required object
            if (Helper.CIMTONorritixElemementMap.Count == 0)
                return mapped;

            // The flag is set before any conversion, so a CIM whose lists are all empty still
            // yields true and an output file.
            mapped = true;

            // Map entries are handled in the map's enumeration order, which sets the order of the
            // layout lists. If two keys resolve to the same enum value, that CIM list is converted
            // twice.
            foreach (System.Collections.DictionaryEntry item in Helper.CIMTONorritixElemementMap)
            {
                // The key's string form is looked up among the values of Helper.CIMDevHash, not
                // its keys. An unmatched key gives the enum's default value, and the switch
                // handles that value like any other.
                CIMDevMapEnum cimDevEnum = GetCIMDevHashEnum(item.Key.ToString());

                //CIMDevMapEnum carries the CIM object type, looked up from Helper.CIMDevHash by the map key

                switch (cimDevEnum)
                {
                    case CIMDevMapEnum.LordelinFuse:

                        if (cim.lordelinFuse.Count > 0)
                        {
                            foreach (LordelinFuse cimDevice in cim.lordelinFuse)
                            {
                                //create fuse object and assign values
                                TalviRix.Fuse norritixFuse = GetNorritixDev(cimDevEnum, cimDevice) as TalviRix.Fuse;

                                //update cim element to NORRITIX element
                                UpdateFuse(norritixFuse, cimDevice);

                                //assign to pde
                                pde.LayOut.FuseList.Add(norritixFuse);
                            }
                        }

                        break;

                    case CIMDevMapEnum.LordelinACLineSegment:

                        // Each AC line becomes a Cable. UpdateCable gives it a base voltage and
                        // one connection per terminal, starting at pin 0.
                        if (cim.acLines.Count > 0)
                        {
                            foreach (LordelinACLineSegment cimDevice in cim.acLines)
                            {
                                //create cable object and assign values
                                TalviRix.Cable norritixCable = GetNorritixDev(cimDevEnum, cimDevice) as TalviRix.Cable;

                                //update cim element to NORRITIX element
                                UpdateCable(norritixCable, cimDevice);

                                //assign to pde
                                pde.LayOut.CableList.Add(norritixCable);
                            }
                        }

                        break;

                    case CIMDevMapEnum.LordelinBusbarSection:

                        // Busbar sections only receive a nominal voltage. No connections are added
                        // for them here, because the buses are the targets that other devices
                        // connect to.
                        if (cim.busBarSections.Count > 0)
                        {
                            foreach (LordelinBusbarSection cimDevice in cim.busBarSections)
                            {
                                //create Bus object and assign values
                                TalviRix.Bus norritixBus = GetNorritixDev(cimDevEnum, cimDevice) as TalviRix.Bus;

                                //update cim element to NORRITIX element
                                UpdateBus(norritixBus, cimDevice);

                                //assign to pde
                                pde.LayOut.BusList.Add(norritixBus);
                            }
                        }
                        break;

                    case CIMDevMapEnum.LordelinInducktionMotorLoad:

                        if (cim.lordelinInductionMotor.Count > 0)
                        {
                            foreach (LordelinInductionMotorLoad cimDevice in cim.lordelinInductionMotor)
                            {
                                //create Induction Motor object and assign values
                                TalviRix.InductionMotor norritixIndMotor = GetNorritixDev(cimDevEnum, cimDevice) as TalviRix.InductionMotor;

                                //update cim element to NORRITIX element
                                UpdateIndMotor(norritixIndMotor, cimDevice);

                                //assign to pde
                                pde.LayOut.IndMotorList.Add(norritixIndMotor);
                            }
                        }

                        break;

                    case CIMDevMapEnum.LordelinEquivalentLoad:

                        // The loop variable has the static type LordelinEquivalentLoad, so the
                        // UpdateLumpedLoad overload for that type is chosen at compile time.
                        if (cim.lordelinEquivalentLoad.Count > 0)
                        {
                            foreach (LordelinEquivalentLoad cimDevice in cim.lordelinEquivalentLoad)
                            {
                                //create Equivalent Load object and assign values
                                TalviRix.LumpedLoad norritixLumpedLoad = GetNorritixDev(cimDevEnum, cimDevice) as TalviRix.LumpedLoad;

                                //update cim element to NORRITIX element
                                UpdateLumpedLoad(norritixLumpedLoad, cimDevice);

                                //assign to pde
                                pde.LayOut.LumpedLoadList.Add(norritixLumpedLoad);
                            }
                        }

                        break;

                    case CIMDevMapEnum.LordelinEnergyConsumer:

                        // Here the loop variable is a LordelinEnergyConsumer, which selects the
                        // overload that also adds bus connections for the load's terminals.
                        if (cim.lordelinEnergyConsumer.Count > 0)
                        {
                            foreach (LordelinEnergyConsumer cimDevice in cim.lordelinEnergyConsumer)
                            {
                                //create Lumped Load object and assign values
                                TalviRix.LumpedLoad norritixLumpedLoad = GetNorritixDev(cimDevEnum, cimDevice) as TalviRix.LumpedLoad;

                                //update cim element to NORRITIX element
                                UpdateLumpedLoad(norritixLumpedLoad, cimDevice);

                                //assign to pde
                                pde.LayOut.LumpedLoadList.Add(norritixLumpedLoad);
                            }
                        }

                        break;

                    case CIMDevMapEnum.LordelinEquivalentSource:

                        if (cim.lordelinEquivalentSource.Count > 0)
                        {
                            foreach (LordelinEquivalentSource cimDevice in cim.lordelinEquivalentSource)
                            {
                                //create Utility object and assign values
                                TalviRix.Utility norritixUtility = GetNorritixDev(cimDevEnum, cimDevice) as TalviRix.Utility;

                                //update cim element to NORRITIX element
                                UpdateUtility(norritixUtility, cimDevice);

                                //assign to pde
                                pde.LayOut.UtilityList.Add(norritixUtility);
                            }
                        }
                        break;

                    case CIMDevMapEnum.LordelinRectifierInverter:

                        if (cim.lordelinRectInverter.Count > 0)
                        {
                            foreach (LordelinRectifierInverter cimDevice in cim.lordelinRectInverter)
                            {
                                //create Charger object and assign values
                                TalviRix.Charger norritixRectInvCharger = GetNorritixDev(cimDevEnum, cimDevice) as TalviRix.Charger;

                                //update cim element to NORRITIX element
                                UpdateCharger(norritixRectInvCharger, cimDevice);

                                //assign to pde
                                pde.LayOut.ChargerList.Add(norritixRectInvCharger);
                            }
                        }
                        break;

                    case CIMDevMapEnum.LordelinFreqConverter:

                        if (cim.lordelinFreqConverter.Count > 0)
                        {
                            foreach (LordelinFrequencyConverter cimDevice in cim.lordelinFreqConverter)
                            {
                                //create VFD object and assign values
                                TalviRix.VFD norritixVFD = GetNorritixDev(cimDevEnum, cimDevice) as TalviRix.VFD;

                                //update cim element to NORRITIX element
                                UpdateVFD(norritixVFD, cimDevice);

                                //assign to pde
                                pde.LayOut.VFDList.Add(norritixVFD);
                            }
                        }
                        break;

                    case CIMDevMapEnum.LordelinBreaker:

                        // All breakers come from lordelinBreakerLVCB. The voltage test below
                        // decides which output list each one joins.
                        if (cim.lordelinBreakerLVCB.Count > 0)
                        {

                            //low voltage or high voltage circuit breaker by nominal voltage
                            foreach (LordelinBreaker cimDevice in cim.lordelinBreakerLVCB)
                            {
                                // The nominal voltage alone chooses the device type and target
                                // list. For example, 0.48 goes to LvcbList through the LVCB enum,
                                // while 1.0 or 13.8 goes to HvcbList through the HVCB enum, so
                                // exactly 1.0 counts as high voltage.
                                if (cimDevice.baseVoltage.NominalVoltage.value < 1.0)
                                {
                                    //create object and assign values
                                    TalviRix.LowVoltageCircuitBreaker norritixLVCB = GetNorritixDev(CIMDevMapEnum.LordelinBreakerLVCB, cimDevice) as TalviRix.LowVoltageCircuitBreaker;

                                    //update cim element to NORRITIX element
                                    UpdateLVCB(norritixLVCB, cimDevice);

                                    //assign to pde
                                    pde.LayOut.LvcbList.Add(norritixLVCB);
                                }
                                else
                                {
                                    //create object and assign values
                                    TalviRix.HighVoltageCircuitBreaker norritixHVCB = GetNorritixDev(CIMDevMapEnum.LordelinBreakerHVCB, cimDevice) as TalviRix.HighVoltageCircuitBreaker;

                                    //update cim element to NORRITIX element
                                    UpdateHVCB(norritixHVCB, cimDevice);

                                    //assign to pde
                                    pde.LayOut.HvcbList.Add(norritixHVCB);
                                }

                            }
                        }

                        break;

                    case CIMDevMapEnum.LordelinGrounndDisconnector:

                        if (cim.lordelinGroundDisc.Count > 0)
                        {

                            foreach (LordelinGroundDisconnector cimDevice in cim.lordelinGroundDisc)
                            {
                                //create object and assign values
                                TalviRix.GroundSwitch norritixGroundSwitch = GetNorritixDev(cimDevEnum, cimDevice) as TalviRix.GroundSwitch;

                                //update cim element to NORRITIX element
                                UpdateGrondSwitch(norritixGroundSwitch, cimDevice);

                                //assign to pde
                                pde.LayOut.GroundSwitchList.Add(norritixGroundSwitch);
                            }
                        }
                        break;

                    case CIMDevMapEnum.LordelinLoadBreakerSwitch:

                        if (cim.lordelinLoadBreakerSwitch.Count > 0)
                        {
                            foreach (LordelinLoadBreakSwitch cimDevice in cim.lordelinLoadBreakerSwitch)
                            {
                            }
                        }
                        break;

                    case CIMDevMapEnum.LordelinPowerTransformer:

                        if (cim.lordelinPowerTransformer.Count > 0)
                        {

                            foreach (LordelinPowerTransformer cimDevice in cim.lordelinPowerTransformer)
                            {
                                // A null winding array is treated as a two-winding unit.
                                // UpdateWindings then sees no windings, so such a transformer gets
                                // no connections and null kV values.
                                if (cimDevice.Contains_TransformerWindings == null)
                                {
                                    //create object and assign values
                                    TalviRix.Transformer2W norritixTransformer2W = GetNorritixDev(CIMDevMapEnum.LordelinPower2WTransformer, cimDevice) as TalviRix.Transformer2W;

                                    //update cim element to NORRITIX element
                                    UpdateTrans2W(norritixTransformer2W, cimDevice);

                                    //assign to pde
                                    pde.LayOut.Transformer2WList.Add(norritixTransformer2W);
                                }
                                else if (cimDevice.Contains_TransformerWindings.Count() == 2)
                                {
                                    //create object and assign values
                                    TalviRix.Transformer2W norritixTransformer2W = GetNorritixDev(CIMDevMapEnum.LordelinPower2WTransformer, cimDevice) as TalviRix.Transformer2W;

                                    //update cim element to NORRITIX element
                                    UpdateTrans2W(norritixTransformer2W, cimDevice);

                                    //assign to pde
                                    pde.LayOut.Transformer2WList.Add(norritixTransformer2W);
                                }
                                else
                                {
                                    //create object and assign values
                                    TalviRix.Transformer3W norritixTransformer3W = GetNorritixDev(CIMDevMapEnum.LordelinPower3WTransformer, cimDevice) as TalviRix.Transformer3W;

                                    //update cim element to NORRITIX element
                                    UpdateTrans3W(norritixTransformer3W, cimDevice);

                                    //assign to pde
                                    pde.LayOut.Transformer3WList.Add(norritixTransformer3W);
                                }
                            }
                        }
                        break;

                    case CIMDevMapEnum.LordelinSeriesCompensator:

                        if (cim.lordelinSeriesCompensator.Count > 0)
                        {
                            foreach (LordelinSeriesCompensator cimDevice in cim.lordelinSeriesCompensator)
                            {
                            }
                        }
                        break;

                    case CIMDevMapEnum.LordelinSyncMachine:

                        if (cim.lordelinSyncMachine.Count > 0)
                        {
                            foreach (LordelinSynchronousMachine cimDevice in cim.lordelinSyncMachine)
                            {
                                // The operating mode decides between generator and motor. Any
                                // other mode adds nothing for that machine.
                                if (cimDevice.operatingMode == SynchronousMachineOperatingMode.generator)
                                {
                                    //create object and assign values
                                    TalviRix.SynchronousGenerator norritixSyncGen = GetNorritixDev(CIMDevMapEnum.LordelinSyncGenerator, cimDevice) as TalviRix.SynchronousGenerator;

                                    //update cim element to NORRITIX element
                                    UpdateSyncGen(norritixSyncGen, cimDevice);

                                    //assign to pde
                                    pde.LayOut.SyncGenList.Add(norritixSyncGen);

                                }
                                else if (SynchronousMachineOperatingMode.motor == cimDevice.operatingMode)
                                {
                                    //create object and assign values
                                    TalviRix.SynchronousMotor norritixSyncMotor = GetNorritixDev(CIMDevMapEnum.LordelinSyncMotor, cimDevice) as TalviRix.SynchronousMotor;

                                    //update cim element to NORRITIX element
                                    UpdateSyncMotor(norritixSyncMotor, cimDevice);

                                    //assign to pde
                                    pde.LayOut.SyncMotorList.Add(norritixSyncMotor);
                                }
                            }
                        }
                        break;

                    case CIMDevMapEnum.LordelinTransformerWinding:

                        break;

                    case CIMDevMapEnum.LordelinThermalGeneratingUnit:

                        // Thermal units are created as synchronous generators and added as the
                        // factory returns them, with no update step, so they get no connections in
                        // pde.Connections.
                        if (cim.lordelinThermalGeneratingUnit.Count > 0)
                        {
                            foreach (LordelinThermalGeneratingUnit cimDevice in cim.lordelinThermalGeneratingUnit)
                            {
                                pde.LayOut.SyncGenList.Add(GetNorritixDev(CIMDevMapEnum.LordelinSyncGenerator, cimDevice) as TalviRix.SynchronousGenerator);
                            }
                        }
                        break;

                    case CIMDevMapEnum.LordelinHydroGeneratingUnit:

                        // Hydro units follow the same path as thermal units. They are
                        // factory-built generators with no update step and no connections.
                        if (cim.lordelinHyrdoGeneratingUnit.Count > 0)
                        {
                            foreach (LordelinHyrdoGeneratingUnit cimDevice in cim.lordelinHyrdoGeneratingUnit)
                            {
                                pde.LayOut.SyncGenList.Add(GetNorritixDev(CIMDevMapEnum.LordelinSyncGenerator, cimDevice) as TalviRix.SynchronousGenerator);
                            }
                        }
                        break;


                    case CIMDevMapEnum.LordelinWindGeneratingUnit:

                        if (cim.lordelinThermalGeneratingUnit.Count > 0)
                        {
                            foreach (LordelinThermalGeneratingUnit cimDevice in cim.lordelinThermalGeneratingUnit)
                            {
                                pde.LayOut.SyncGenList.Add(GetNorritixDev(CIMDevMapEnum.LordelinSyncGenerator, cimDevice) as TalviRix.SynchronousGenerator);
                            }
                        }
                        break;

                    case CIMDevMapEnum.LordelinStaticVarComp:

                        if (cim.lordelinStaticVarComp.Count > 0)
                        {
                            foreach (LordelinStaticVarCompensator cimDevice in cim.lordelinStaticVarComp)
                            {
                            }
                        }
                        break;

                    case CIMDevMapEnum.LordelinShuntCompensator:

                        if (cim.lordelinShuntCompensator.Count > 0)
                        {
                            foreach (LordelinShuntCompensator cimDevice in cim.lordelinShuntCompensator)
                            {
                                // Shunt compensators become Capacitor devices through the
                                // LordelinCapacitor enum, not the enum taken from the map key.
                                pde.LayOut.CapacitorList.Add(GetNorritixDev(CIMDevMapEnum.LordelinCapacitor, cimDevice) as TalviRix.Capacitor);
                            }
                        }
                        break;



                }

            }

            // The file is written only after every map entry has been processed, so a failure
            // partway through the loop leaves no output file from this call.
            CreateNORRITIXXml();
            return mapped;
        }

        /// <summary>
        /// A new factory is created for each device. The result is cast with as, so a factory
        /// object that is not a Device yields null rather than an exception, and callers cast again
        /// to the concrete type the same way.
        /// </summary>
        private TalviRix.Device GetNorritixDev(CIMDevMapEnum cimDevEnum, LordelinEquipment lordelinEquipment)
        {
            NORRITIXDevObject norriTixDevObject = new NORRITIXDevObject();
            return norriTixDevObject.CreateNorritixDevObject(cimDevEnum, lordelinEquipment) as TalviRix.Device;
        }

        //load and create CIM object from xml file (intermediate test data file)
        public CIM LoadCIMXml(string cimxmlfile)
        {
            // The path is stored before the existence check, so CIMXmlFile reflects the last
            // request even when no load happened.
            this.cimXmlFile = cimxmlfile;

            // When the file is missing, nothing is read and the current cim is returned unchanged.
            // That is the InitProps model when this is called from a constructor.
            if (File.Exists(cimXmlFile))
            {
                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(CIM));
                var reader = new StreamReader(cimXmlFile);
                // Deserialization replaces the whole cim field. Anything assigned earlier through
                // the CIM property is dropped.
                cim = (CIM)serializer.Deserialize(reader);
                reader.Close();
            }

            return cim;
        }

        /// <summary>
        /// Reads a PDE from XML and returns it without touching the pde field. There is no
        /// existence check, so a missing path surfaces as the exception StreamReader throws.
        /// </summary>
        public PDE LoadNorritixXml(string path)
        {
            PDE ePDE = null;

            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(PDE));
            var reader = new StreamReader(path);
            ePDE = (PDE)serializer.Deserialize(reader);
            reader.Close();

            return ePDE;
        }

        //save norritix codes to file for testig
        public void CreateNORRITIXXml()
        {
            // Serializes the current pde field to norritixFilePath, so the file reflects whatever
            // the mapping has appended so far.
            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(PDE));

            // The StreamWriter(string) constructor creates the file or overwrites an existing one,
            // so each call replaces the previous output.
            var writer = new StreamWriter(norritixFilePath);
            System.Xml.XmlTextWriter textWriter = new System.Xml.XmlTextWriter(writer);
            System.Xml.Serialization.XmlSerializerNamespaces noNamespace = new System.Xml.Serialization.XmlSerializerNamespaces();
            // A single empty prefix and namespace pair stops XmlSerializer from adding its default
            // xsi and xsd namespace declarations to the root element.
            noNamespace.Add("", "");
            serializer.Serialize(writer, pde, noNamespace);
            writer.Close();
        }

        //CIM to NORRITIX object update methods
        private void UpdateFuse(TalviRix.Fuse norritixFuse, LordelinFuse cimFuse)
        {



        }
        /// <summary>
        /// Sets the cable's base kV from the line's nominal voltage and links its terminals to
        /// buses, starting at pin 0 in terminal order.
        /// </summary>
        private void UpdateCable(TalviRix.Cable cable, LordelinACLineSegment acLine)
        {
            // The terminals are copied into a list because AddConnections needs an IList with a
            // Count and an index.
            var arrTerminals = acLine.terminals.ToList();
            cable.BasekV = acLine.baseVoltage.NominalVoltage.value.ToString();
            AddConnections("CABLE", cable, 0, arrTerminals);
        }
        /// <summary>
        /// Copies the section's nominal voltage as text into the bus's NominalkV. No other bus
        /// field is set here.
        /// </summary>
        private void UpdateBus(TalviRix.Bus norritixBus, LordelinBusbarSection cimBus)
        {
            norritixBus.NominalkV = cimBus.baseVoltage.NominalVoltage.value.ToString();
        }

        // Each terminal joined to a connectivity node connects that pin of the device to the bus
        // the node names.
        private void AddConnections(string element, TalviRix.Device dev, int firstPin, System.Collections.Generic.IList<LordelinTerminal> terminals)
        {
            // A null terminal list adds nothing, because the null check is part of the loop
            // condition.
            for (int i = 0; terminals != null && i < terminals.Count; i++)
            {
                // A skipped entry still uses up its index, so pin numbers follow list position.
                // For example, with firstPin 0 and terminals [t0 on node N1, t1 with no node], one
                // Connect is added, with FromPin 0 and ToID N1.
                if (terminals[i] != null && terminals[i].ConnectivityNode != null)
                    pde.Connections.ConnectList.Add(new Connect { FromElement = element, FromID = dev.ID, FromPin = (short)(firstPin + i), ToElement = "BUS", ToID = terminals[i].ConnectivityNode.MRID });
            }
        }

        // Winding i gives pin i its connection and its rated kV; the kV come back by pin, padded
        // with nulls to three.
        private string[] UpdateWindings(string element, TalviRix.Device xfmr, LordelinPowerTransformer cimPowerTrans)
        {
            // The null case becomes an empty array, so the loop and the Select below both produce
            // nothing before the padding.
            LordelinTransformerWinding[] windings = cimPowerTrans.Contains_TransformerWindings ?? new LordelinTransformerWinding[0];
            for (int pin = 0; pin < windings.Length; pin++)
                AddConnections(element, xfmr, pin, windings[pin].terminals);
            // Padding with three nulls keeps indexes 0 to 2 valid for any winding count. For
            // example, two windings rated 138 and 13.8 give ["138", "13.8", null, null, null]. A
            // winding without a ratedKV gives null at its position.
            return windings.Select(w => w.ratedKV == null ? null : w.ratedKV.value.ToString()).Concat(new string[3]).ToArray();
        }
        private void UpdateIndMotor(TalviRix.InductionMotor norritixIndMotor, LordelinInductionMotorLoad cimMotorLoad)
        {

        }

        private void UpdateLumpedLoad(TalviRix.LumpedLoad norritixLumpedLoad, LordelinEquivalentLoad cimLoad)
        {

        }

        /// <summary>
        /// Connects the consumer's terminals to buses starting at pin 0, and passes the terminal
        /// collection directly as an IList.
        /// </summary>
        private void UpdateLumpedLoad(TalviRix.LumpedLoad norritixLumpedLoad, LordelinEnergyConsumer cimLoad)
        {
            AddConnections("LUMPEDLOAD", norritixLumpedLoad, 0, cimLoad.terminals);
        }

        private void UpdateUtility(TalviRix.Utility norritixUtility, LordelinEquivalentSource cimSource)
        {


        }
        private void UpdateCharger(TalviRix.Charger norritixCharger, LordelinRectifierInverter rectInverter)
        {


        }
        private void UpdateVFD(TalviRix.VFD norritixVFD, LordelinFrequencyConverter freqConverter)
        {


        }

        private void UpdateLVCB(TalviRix.LowVoltageCircuitBreaker norritixLVCB, LordelinBreaker lordelinBreaker)
        {

        }

        private void UpdateHVCB(TalviRix.HighVoltageCircuitBreaker norritixHVCB, LordelinBreaker lordelinBreaker)
        {

        }

        private void UpdateGrondSwitch(TalviRix.GroundSwitch norritixGroundSwitch, LordelinGroundDisconnector cimGroundDisc)
        {

        }

        private void UpdateTrans2W(TalviRix.Transformer2W norritixTrans2W, LordelinPowerTransformer cimPowerTrans)
        {
            // Only the first two kV entries are used. Extra windings still add connections on
            // higher pins, but their kV values are dropped.
            string[] kV = UpdateWindings("XFORM2W", norritixTrans2W, cimPowerTrans);
            norritixTrans2W.PrimkV = kV[0];
            norritixTrans2W.SeckV = kV[1];
        }
        private void UpdateTrans3W(TalviRix.Transformer3W norritixTrans3W, LordelinPowerTransformer cimPowerTrans)
        {
            // Takes primary, secondary and tertiary kV from windings 0, 1 and 2. With fewer
            // windings, the padding leaves the missing ones null instead of throwing.
            string[] kV = UpdateWindings("XFORM3W", norritixTrans3W, cimPowerTrans);
            norritixTrans3W.PrimkV = kV[0];
            norritixTrans3W.SeckV = kV[1];
            norritixTrans3W.TerkV = kV[2];
        }

        private void UpdateSyncGen(TalviRix.SynchronousGenerator norritixSyncGen, LordelinSynchronousMachine cimSyncMachine)
        {

        }

        private void UpdateSyncMotor(TalviRix.SynchronousMotor norritixSyncMotor, LordelinSynchronousMachine cimSyncMachine)
        {

        }


        //using dictionary to search enum from dic by Value
        private CIMDevMapEnum GetCIMDevHashEnum(string cimDevStr)
        {
            // This is the result for any string that no map value matches, and also for any
            // exception raised during the lookup.
            CIMDevMapEnum cIMDevMapEnum = default(CIMDevMapEnum);

            // Any exception, for example from a null Value in the table, is swallowed and the
            // default enum value is returned.
            try
            {
                // The ContainsValue check returns early with the default when nothing matches, so
                // the loop below only runs for a string that is present.
                if (Helper.CIMDevHash.ContainsValue(cimDevStr))
                {
                    foreach (System.Collections.DictionaryEntry item in Helper.CIMDevHash)
                    {
                        // Entries whose value string is empty are skipped, so they can never be
                        // chosen as a match.
                        if (!string.IsNullOrEmpty(item.Value.ToString()))
                        {
                            if (cimDevStr.Equals(item.Value.ToString()))
                            {
                                // The first matching entry the enumeration reaches wins. Its key
                                // must be a boxed CIMDevMapEnum for this cast to succeed;
                                // otherwise the catch returns the default.
                                cIMDevMapEnum = (CIMDevMapEnum)item.Key;
                                break;
                            }
                        }
                    }
                }
            }
            catch
            {
            }

            return cIMDevMapEnum;
        }

        #endregion methods
    }
}
