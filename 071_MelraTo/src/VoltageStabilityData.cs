/*
 * Holds one record of voltage-stability settings in public fields. The constructor sets the flags
 * to false, the strings to empty and the numbers to zero.
 */
using System;
using System.Windows.Forms;
namespace MelraTo
{
public class VoltageStabilityData
{
    public VoltageStabilityData()
    {
        EigenValue = false;
        Study = false;
        LoadVariation = false;
        ID = string.Empty;
        IID = 0;
        Type = string.Empty;
        BasekV = string.Empty;
        Zone = 0;
        Area = 0;
        Region = 0;
    }

    public bool EigenValue;
    public bool Study;
    public bool LoadVariation;
    public string ID;
    public uint IID;
    public string Type;
    public string BasekV;
    public uint Zone;
    public uint Area;
    public uint Region;
};

}
