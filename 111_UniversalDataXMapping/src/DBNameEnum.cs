namespace Universal_DataX_Mapping
{
    /// <summary>The third-party sources a mapping can be made for (the names of Container.DBNAMES).</summary>
    public enum DBNameEnum { CIM, PSSE, SmartPlant, MultiSpeak, OSM }
}
