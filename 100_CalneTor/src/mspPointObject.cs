using System.Xml.Serialization;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(transformerBank))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(spatialFeatureGroup))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(guy))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(secondaryJunctionBox))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(genericAnnotationFeature))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(mspConnectivityPoint))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(mspElectricPoint))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(mspBankObject))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(mspSwitchingBank))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(switchDeviceBank))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(overcurrentDeviceBank))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(regulatorBank))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(capacitorBank))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(substation))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(serviceLocation))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(mspMotorGenerator))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(motor))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(generator))]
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
[System.Xml.Serialization.XmlIncludeAttribute(typeof(genericPointFeature))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(inHomeDisplay))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(assessmentLocation))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(mspServiceLocation))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(waterServiceLocation))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(propaneServiceLocation))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(gasServiceLocation))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(electricServiceLocation))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(meterBase))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(premise))]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public abstract class mspPointObject : mspObject {
    
    private PointType mapLocationField;
    
    private string gridLocationField;
    
    private float rotationField;
    
    private bool rotationFieldSpecified;
    
    private string facilityIDField;
    
    /// <remarks/>
    public PointType mapLocation {
        get {
            return this.mapLocationField;
        }
        set {
            this.mapLocationField = value;
        }
    }
    
    /// <remarks/>
    public string gridLocation {
        get {
            return this.gridLocationField;
        }
        set {
            this.gridLocationField = value;
        }
    }
    
    /// <remarks/>
    public float rotation {
        get {
            return this.rotationField;
        }
        set {
            this.rotationField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool rotationSpecified {
        get {
            return this.rotationFieldSpecified;
        }
        set {
            this.rotationFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public string facilityID {
        get {
            return this.facilityIDField;
        }
        set {
            this.facilityIDField = value;
        }
    }
}
