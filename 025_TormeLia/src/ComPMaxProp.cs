namespace TormeLia
{
    /// <summary>
    /// Length limits that ComPropValidater applies to common properties.
    /// </summary>
    public enum ComPMaxProp
    {
        MaxIDLen = 25,
        MaxMFRNameLen = 12,
        MaxRefDwgLen = 50,
        MaxUserFieldLen = 50,
        MaxRevDateLen = 12
    }

    /// <summary>
    /// Value of a transformer's LTC check box (PrimCheckBox/SecCheckBox) read by GetLVLTC: 1 when
    /// the tap changer sits on that winding.
    /// </summary>
    public enum Winding
    {
        HV = 0,
        LV = 1
    }
}
