namespace CalneTor
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(genericPolygonFeature))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(generator))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(switchDeviceBank))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(genericAnnotationFeature))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(secondaryJunctionBox))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(meter))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(inHomeDisplayGroup))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(inHomeDisplayMessage))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(inHomeDisplayBillingMessage))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(configurationGroup))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(readingType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(schedule))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(readingSchedule))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(substationLoadControlStatus))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(mspDeviceExchange))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LMDeviceExchange))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(inHomeDisplayExchange))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CDDeviceExchange))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CDStateChange))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CDState))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(outageDurationEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(outageDetectionLog))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(loggedOutageDetectionEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AVLEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(serviceLocations))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(endDeviceShipment))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(meters))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(clearance))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(switchingStep))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(switchingSchedule))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(switchingOrder))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(mspMeter))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(propaneMeter))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(electricMeter))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(waterMeter))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(gasMeter))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(receivedElectricMeter))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(testedElectricMeter))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(billedUsage))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(billingDetail))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(chargeableDeviceList))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(chargeableDevice))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(meterGroups))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(meterGroup))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(meterEventList))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(meterExchange))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ppmMeterExchange))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ppmBalanceAdjustment))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ppmTransaction))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ppmLocation))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(payableItem))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(tender))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(powerMonitor))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(meterConnectivity))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(outageEventStatus))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(circuitElement))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(workOrderSelection))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(profileObject))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(historyLog))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(workTicket))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(backgroundGraphics))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(workOrder))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(usage))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(timesheet))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(scadaStatus))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(assessment))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(mspPolygonObject))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(parcel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(anchor))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(mspLineObject))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(spanGuy))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(genericLineFeature))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(mspConnectivityLine))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(mspElectricLine))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ugSecondaryLine))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ohSecondaryLine))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ohPrimaryLine))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ugPrimaryLine))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(mspSwitchingDevice))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(cut))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(jumper))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(elbow))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(mspOverCurrentDevice))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(breaker))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(sectionalizer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(recloser))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(fuse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(transformer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(meterRead))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(mspDevice))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CDDevice))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(module))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(mspPointObject))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(inHomeDisplay))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(assessmentLocation))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(mspServiceLocation))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(waterServiceLocation))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(propaneServiceLocation))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(gasServiceLocation))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(electricServiceLocation))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(meterBase))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(premise))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(spatialFeatureGroup))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(genericPointFeature))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(guy))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(mspConnectivityPoint))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(mspElectricPoint))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(mspBankObject))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(mspSwitchingBank))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(billingData))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(overcurrentDeviceBank))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(transformerBank))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(regulatorBank))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(capacitorBank))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(substation))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(serviceLocation))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(mspMotorGenerator))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(motor))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(fakeNodeSection))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(station))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(primaryCabinet))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(trafficLight))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(securityLight))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(streetLight))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(scadaPoint))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(riser))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(powerSystemDevice))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(pole))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(outageDetectionDevice))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(measurementDevice))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(loadManagementDevice))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(scadaPoints))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(accumulatedValue))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(scadaAnalog))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(mspResultsBase))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(shortCircuitAnalysisResult))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(loadFlowResult))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(regulator))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(powerFactorManagementEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(outageEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(outageDetectionEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(readingObject))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(measurement))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(materialManagementAssembly))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(materialItem))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(loadManagementEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(laborCategory))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(gpsLocation))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(feederObject))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(employeeTimeRecord))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(customersAttachedToDevice))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(customersAffectedByOutage))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(outageLocation))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(customerCall))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(customer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(crewActionEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(equipment))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(employee))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(vehicle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(truck))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(crew))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(connectDisconnectList))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(connectDisconnectEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(capacitor))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(message))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(callBackList))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(billingAccountLoad))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(serviceLocations))]
    public abstract partial class mspObject
    {

        private extensions extensionsField;

        private string commentsField;

        private extensionsList extensionsListField;

        private string objectIDField;

        private action verbField;

        private string errorStringField;

        private string replaceIDField;

        private string utilityField;

        private System.Xml.XmlAttribute[] anyAttrField;

        public mspObject()
        {
            this.verbField = action.Change;
        }

        /// <remarks/>
        public extensions extensions
        {
            get
            {
                return this.extensionsField;
            }
            set
            {
                this.extensionsField = value;
            }
        }

        /// <remarks/>
        public string comments
        {
            get
            {
                return this.commentsField;
            }
            set
            {
                this.commentsField = value;
            }
        }

        /// <remarks/>
        public extensionsList extensionsList
        {
            get
            {
                return this.extensionsListField;
            }
            set
            {
                this.extensionsListField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string objectID
        {
            get
            {
                return this.objectIDField;
            }
            set
            {
                this.objectIDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(action.Change)]
        public action verb
        {
            get
            {
                return this.verbField;
            }
            set
            {
                this.verbField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string errorString
        {
            get
            {
                return this.errorStringField;
            }
            set
            {
                this.errorStringField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string replaceID
        {
            get
            {
                return this.replaceIDField;
            }
            set
            {
                this.replaceIDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string utility
        {
            get
            {
                return this.utilityField;
            }
            set
            {
                this.utilityField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr
        {
            get
            {
                return this.anyAttrField;
            }
            set
            {
                this.anyAttrField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public partial class meterGroups : mspObject
    {

        private electricMeterGroups electricMeterGroupsField;

        private gasMeterGroups gasMeterGroupsField;

        private waterMeterGroups waterMeterGroupsField;

        private propaneMeterGroups propaneMeterGroupsField;

        private mixedMeterGroups mixedMeterGroupsField;

        /// <remarks/>
        public electricMeterGroups electricMeterGroups
        {
            get
            {
                return this.electricMeterGroupsField;
            }
            set
            {
                this.electricMeterGroupsField = value;
            }
        }

        /// <remarks/>
        public gasMeterGroups gasMeterGroups
        {
            get
            {
                return this.gasMeterGroupsField;
            }
            set
            {
                this.gasMeterGroupsField = value;
            }
        }

        /// <remarks/>
        public waterMeterGroups waterMeterGroups
        {
            get
            {
                return this.waterMeterGroupsField;
            }
            set
            {
                this.waterMeterGroupsField = value;
            }
        }

        /// <remarks/>
        public propaneMeterGroups propaneMeterGroups
        {
            get
            {
                return this.propaneMeterGroupsField;
            }
            set
            {
                this.propaneMeterGroupsField = value;
            }
        }

        /// <remarks/>
        public mixedMeterGroups mixedMeterGroups
        {
            get
            {
                return this.mixedMeterGroupsField;
            }
            set
            {
                this.mixedMeterGroupsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.multispeak.org/Version_3.0")]
    public partial class electricMeterGroups
    {

        private meterGroup[] meterGroupField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("meterGroup")]
        public meterGroup[] meterGroup
        {
            get
            {
                return this.meterGroupField;
            }
            set
            {
                this.meterGroupField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public partial class meterGroup : mspObject
    {

        private string groupNameField;

        private meterList meterListField;

        /// <remarks/>
        public string groupName
        {
            get
            {
                return this.groupNameField;
            }
            set
            {
                this.groupNameField = value;
            }
        }

        /// <remarks/>
        public meterList meterList
        {
            get
            {
                return this.meterListField;
            }
            set
            {
                this.meterListField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.multispeak.org/Version_3.0")]
    public partial class meterList
    {

        private string[] meterIDField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("meterID")]
        public string[] meterID
        {
            get
            {
                return this.meterIDField;
            }
            set
            {
                this.meterIDField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.multispeak.org/Version_3.0")]
    public partial class extensions
    {

        private System.Xml.XmlElement[] anyField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any
        {
            get
            {
                return this.anyField;
            }
            set
            {
                this.anyField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.multispeak.org/Version_3.0")]
    public partial class extensionsList
    {

        private extensionsItem[] extensionsItemField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("extensionsItem")]
        public extensionsItem[] extensionsItem
        {
            get
            {
                return this.extensionsItemField;
            }
            set
            {
                this.extensionsItemField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.multispeak.org/Version_3.0")]
    public partial class extensionsItem
    {

        private string extNameField;

        private string extValueField;

        private extensionsItemExtType extTypeField;

        private bool extTypeFieldSpecified;

        /// <remarks/>
        public string extName
        {
            get
            {
                return this.extNameField;
            }
            set
            {
                this.extNameField = value;
            }
        }

        /// <remarks/>
        public string extValue
        {
            get
            {
                return this.extValueField;
            }
            set
            {
                this.extValueField = value;
            }
        }

        /// <remarks/>
        public extensionsItemExtType extType
        {
            get
            {
                return this.extTypeField;
            }
            set
            {
                this.extTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool extTypeSpecified
        {
            get
            {
                return this.extTypeFieldSpecified;
            }
            set
            {
                this.extTypeFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LMDeviceExchange))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(inHomeDisplayExchange))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CDDeviceExchange))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.multispeak.org/Version_3.0")]
    public partial class mspDeviceExchange : mspObject
    {

        private string serviceLocationIDField;

        private string meterBaseIDField;

        private string meterIDField;

        private string meterNoField;

        /// <remarks/>
        public string serviceLocationID
        {
            get
            {
                return this.serviceLocationIDField;
            }
            set
            {
                this.serviceLocationIDField = value;
            }
        }

        /// <remarks/>
        public string meterBaseID
        {
            get
            {
                return this.meterBaseIDField;
            }
            set
            {
                this.meterBaseIDField = value;
            }
        }

        /// <remarks/>
        public string meterID
        {
            get
            {
                return this.meterIDField;
            }
            set
            {
                this.meterIDField = value;
            }
        }

        /// <remarks/>
        public string meterNo
        {
            get
            {
                return this.meterNoField;
            }
            set
            {
                this.meterNoField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.multispeak.org/Version_3.0")]
    public partial class CDStateChange : mspObject
    {

        private string meterIDField;

        private string meterNoField;

        private loadActionCode stateChangeField;

        private bool stateChangeFieldSpecified;

        /// <remarks/>
        public string meterID
        {
            get
            {
                return this.meterIDField;
            }
            set
            {
                this.meterIDField = value;
            }
        }

        /// <remarks/>
        public string meterNo
        {
            get
            {
                return this.meterNoField;
            }
            set
            {
                this.meterNoField = value;
            }
        }

        /// <remarks/>
        public loadActionCode stateChange
        {
            get
            {
                return this.stateChangeField;
            }
            set
            {
                this.stateChangeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool stateChangeSpecified
        {
            get
            {
                return this.stateChangeFieldSpecified;
            }
            set
            {
                this.stateChangeFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(testedElectricMeter))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(propaneMeter))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(electricMeter))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(waterMeter))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(gasMeter))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(receivedElectricMeter))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.multispeak.org/Version_3.0")]
    public abstract partial class mspMeter : mspObject
    {

        private string meterNoField;

        private string manufacturerField;

        private string catalogNumberField;

        private string serialNumberField;

        private string metrologyFirmwareVersionField;

        private string metrologyFirmwareRevisionField;

        private string meterTypeField;

        private string aMRDeviceTypeField;

        private string aMRVendorField;

        private string transponderIDField;

        private moduleList moduleListField;

        /// <remarks/>
        public string meterNo
        {
            get
            {
                return this.meterNoField;
            }
            set
            {
                this.meterNoField = value;
            }
        }

        /// <remarks/>
        public string manufacturer
        {
            get
            {
                return this.manufacturerField;
            }
            set
            {
                this.manufacturerField = value;
            }
        }

        /// <remarks/>
        public string catalogNumber
        {
            get
            {
                return this.catalogNumberField;
            }
            set
            {
                this.catalogNumberField = value;
            }
        }

        /// <remarks/>
        public string serialNumber
        {
            get
            {
                return this.serialNumberField;
            }
            set
            {
                this.serialNumberField = value;
            }
        }

        /// <remarks/>
        public string metrologyFirmwareVersion
        {
            get
            {
                return this.metrologyFirmwareVersionField;
            }
            set
            {
                this.metrologyFirmwareVersionField = value;
            }
        }

        /// <remarks/>
        public string metrologyFirmwareRevision
        {
            get
            {
                return this.metrologyFirmwareRevisionField;
            }
            set
            {
                this.metrologyFirmwareRevisionField = value;
            }
        }

        /// <remarks/>
        public string meterType
        {
            get
            {
                return this.meterTypeField;
            }
            set
            {
                this.meterTypeField = value;
            }
        }

        /// <remarks/>
        public string AMRDeviceType
        {
            get
            {
                return this.aMRDeviceTypeField;
            }
            set
            {
                this.aMRDeviceTypeField = value;
            }
        }

        /// <remarks/>
        public string AMRVendor
        {
            get
            {
                return this.aMRVendorField;
            }
            set
            {
                this.aMRVendorField = value;
            }
        }

        /// <remarks/>
        public string transponderID
        {
            get
            {
                return this.transponderIDField;
            }
            set
            {
                this.transponderIDField = value;
            }
        }

        /// <remarks/>
        public moduleList moduleList
        {
            get
            {
                return this.moduleListField;
            }
            set
            {
                this.moduleListField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public partial class moduleList
    {

        private module[] moduleField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("module")]
        public module[] module
        {
            get
            {
                return this.moduleField;
            }
            set
            {
                this.moduleField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CDDevice))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(module))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(meter))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public abstract partial class mspDevice : mspObject
    {

        private string deviceClassField;

        private System.DateTime inServiceDateField;

        private bool inServiceDateFieldSpecified;

        private System.DateTime outServiceDateField;

        private bool outServiceDateFieldSpecified;

        private string facilityIDField;

        /// <remarks/>
        public string deviceClass
        {
            get
            {
                return this.deviceClassField;
            }
            set
            {
                this.deviceClassField = value;
            }
        }

        /// <remarks/>
        public System.DateTime inServiceDate
        {
            get
            {
                return this.inServiceDateField;
            }
            set
            {
                this.inServiceDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool inServiceDateSpecified
        {
            get
            {
                return this.inServiceDateFieldSpecified;
            }
            set
            {
                this.inServiceDateFieldSpecified = value;
            }
        }

        /// <remarks/>
        public System.DateTime outServiceDate
        {
            get
            {
                return this.outServiceDateField;
            }
            set
            {
                this.outServiceDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool outServiceDateSpecified
        {
            get
            {
                return this.outServiceDateFieldSpecified;
            }
            set
            {
                this.outServiceDateFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string facilityID
        {
            get
            {
                return this.facilityIDField;
            }
            set
            {
                this.facilityIDField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public partial class module : mspDevice
    {

        private string descriptionField;

        private string moduleTypeField;

        private string firmwareVersionField;

        private string manufacturerField;

        private string serialNumberField;

        /// <remarks/>
        public string description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }

        /// <remarks/>
        public string moduleType
        {
            get
            {
                return this.moduleTypeField;
            }
            set
            {
                this.moduleTypeField = value;
            }
        }

        /// <remarks/>
        public string firmwareVersion
        {
            get
            {
                return this.firmwareVersionField;
            }
            set
            {
                this.firmwareVersionField = value;
            }
        }

        /// <remarks/>
        public string manufacturer
        {
            get
            {
                return this.manufacturerField;
            }
            set
            {
                this.manufacturerField = value;
            }
        }

        /// <remarks/>
        public string serialNumber
        {
            get
            {
                return this.serialNumberField;
            }
            set
            {
                this.serialNumberField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.multispeak.org/Version_3.0")]
    public partial class ppmMeterExchange : mspObject
    {

        private string ppmLocationIDField;

        private meterRead outMeterReadField;

        private meterRead inMeterReadField;

        /// <remarks/>
        public string ppmLocationID
        {
            get
            {
                return this.ppmLocationIDField;
            }
            set
            {
                this.ppmLocationIDField = value;
            }
        }

        /// <remarks/>
        public meterRead outMeterRead
        {
            get
            {
                return this.outMeterReadField;
            }
            set
            {
                this.outMeterReadField = value;
            }
        }

        /// <remarks/>
        public meterRead inMeterRead
        {
            get
            {
                return this.inMeterReadField;
            }
            set
            {
                this.inMeterReadField = value;
            }
        }
    }
}
