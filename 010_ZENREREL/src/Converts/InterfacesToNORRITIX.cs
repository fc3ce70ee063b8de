/*
 * Turns a device kind plus either a property dictionary or a device object into an object of the
 * other model, creating a fresh factory on each call and returning its result typed as object. One
 * class holds an XmlReader opened from a path, and its private read loop only steps through the
 * document without keeping anything.
 */
using System.Collections.Generic;
using System.Xml;
using TalviRix;
using GarneBex.Core;
using GarneBex.Converts;
using ZENREREL.CIMFactory;


namespace ZENREREL.Converts
{
    class CILordeLinPropMapping
    {
        /// <summary>
        /// Stays null when the parameterless constructor is used, so ReadNorritixXmlFile then
        /// returns at once.
        /// </summary>
        private XmlReader norritixXmlReader = null;

        public CILordeLinPropMapping()
        {
        }

        public CILordeLinPropMapping(string xmlPath)
        {
            norritixXmlReader = XmlReader.Create(xmlPath);
        }

        private void ReadNorritixXmlFile()
        {
            if (norritixXmlReader == null)
                return;

            // Read advances one node per call until it returns false at the end; the empty body
            // keeps no content.
            while (norritixXmlReader.Read())
            { }
        }
    }

    public class CIMObject
    {
        public CIMObject() { }

        public object CreateCIMObject(NorritixDevEnum devEnum, Dictionary<string, string> propDict)
        {
            var cimObjFact = new CIMFactory.CIMObjFactory();
            // Callers must cast the result to whatever type CIMObjFactory builds for devEnum.
            return cimObjFact.CreateCIMObject(devEnum, propDict);
        }

        public object CreateCIMObject(NorritixDevEnum devEnum, Device norritixDevice)
        {
            var cimObjFact = new CIMFactory.CIMObjFactory();
            return cimObjFact.CreateCIMObject(devEnum, norritixDevice);
        }

    }

    public class NORRITIXDevObject
    {
        public NORRITIXDevObject() { }

        public object CreateNorritixDevObject(CIMDevEnum devEnum, Dictionary<string, string> propDict)
        {
            var norritixObjDevFact = new CIMFactory.NorritixObjDevFactory();
            return norritixObjDevFact.CreateNorritixDevObject(devEnum, propDict);
        }

        public object CreateNorritixDevObject(CIMDevMapEnum devEnum, LordelinEquipment otiEquipment)
        {
            var norritixObjDevFact = new CIMFactory.NorritixObjDevFactory();
            return norritixObjDevFact.CreateNorritixDevObject(devEnum, otiEquipment);
        }
    }
}
