/*
 * Reads and writes the whole layout document through XmlSerializer with PDEGIS as its root.
 * LoadNorritixXml returns a new object and leaves this one untouched. CreateNorritixXml first
 * normalises the Floor/Ceiling bounds of Distrib, then writes to a .xml file. MapData copies
 * column-name/value pairs onto a DisplayBase by reflection over the named BelneVo type.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;

namespace BelneVo
{
    /// <summary>
    /// Root of the layout XML; LoadNorritixXml and CreateNorritixXml read and write the whole network
    /// through this type.
    /// </summary>
    [XmlRoot("PDE")]
    public partial class PDEGIS
    {
        short distribution;
        short traction;
        Distrib distributionLayout;

        [XmlAttribute("distribution")]
        public short Distribution
        {
            get { return distribution; }
            set { distribution = value; }
        }

        [XmlAttribute("traction")]
        public short Traction
        {
            get { return traction; }
            set { traction = value; }
        }
                
        [XmlElement("DISTRIBUTION")]
        public Distrib Distrib
        {
            get { return distributionLayout; }
            set { distributionLayout = value; }
        }
        
        public PDEGIS LoadNorritixXml(string path)
        {
            PDEGIS pd = null;

            XmlSerializer serializer = new XmlSerializer(typeof(PDEGIS));
            // Declare an object variable of the type to be deserialized.
            StreamReader reader = new StreamReader(path);
            XmlReaderSettings settings = new XmlReaderSettings();
            // DTDs are skipped and no resolver is set, so external entities and references in the
            // input are not fetched.
            settings.DtdProcessing = DtdProcessing.Ignore;
            settings.XmlResolver = null;
            // Use the Deserialize method to restore the object's state.
            try
            {
                using (XmlReader xmlReader = XmlReader.Create(reader, settings))
                {
                    // Malformed or unexpected XML raises InvalidOperationException, which is
                    // swallowed here, so the method then returns null.
                    pd = (PDEGIS)serializer.Deserialize(xmlReader);
                }
            }
            catch (System.InvalidOperationException)
            {
            }
            reader.Close();
                        
            return pd;
        }

        public bool CreateNorritixXml(string path)
        {           
            // This block runs outside the try, so Distrib, Floor and Ceiling must be non-null.
            // With negative latitude and Projection 1, the Y bounds are swapped unconditionally.
            if (this.Distrib.Latitude < 0 && this.Distrib.Projection == 1)
            {
                double tmpCeiling = this.Distrib.Floor.YCoordinate;
                this.Distrib.Floor.YCoordinate = this.Distrib.Ceiling.YCoordinate;
                this.Distrib.Ceiling.YCoordinate = tmpCeiling;
            }
            else
            {
                // Otherwise each axis is ordered so that Floor does not exceed Ceiling; for
                // example, Floor.X 10 and Ceiling.X 4 become 4 and 10. These changes stay on this
                // object even if the write fails.
                if (this.Distrib.Floor.XCoordinate > this.Distrib.Ceiling.XCoordinate)
                {
                    double tmpCeilingx = this.Distrib.Ceiling.XCoordinate;
                    this.Distrib.Ceiling.XCoordinate = this.Distrib.Floor.XCoordinate;
                    this.Distrib.Floor.XCoordinate = tmpCeilingx;
                }
                if (this.Distrib.Floor.YCoordinate > this.Distrib.Ceiling.YCoordinate)
                {
                    double tmpCeilingy = this.Distrib.Ceiling.YCoordinate;
                    this.Distrib.Ceiling.YCoordinate = this.Distrib.Floor.YCoordinate;
                    this.Distrib.Floor.YCoordinate = tmpCeilingy;
                }
            }
            try
            {
                // The extension is forced, so a path such as "net.dat" is written as "net.xml".
                path = Path.ChangeExtension(path, ".xml");
                
                XmlSerializer serializer = new XmlSerializer(typeof(PDEGIS));
                // Use the Serialize method to store the object's state.

                StreamWriter writer = new StreamWriter(path);
                XmlSerializerNamespaces ns;

                ns = new XmlSerializerNamespaces();
                // Registering only the empty prefix keeps the serializer from adding xsi and xsd
                // namespace declarations to the root.
                ns.Add(string.Empty, string.Empty);
                serializer.Serialize(writer, this, ns);

                writer.Close();

                return true;
                
            }
            catch
            {
                // Any failure, including an unwritable path, becomes a false result rather than an
                // exception.
                return false;                
            }
        }

        public DisplayBase MapData(DisplayBase element, ArrayList ColNames, ArrayList ColVals, string type)
		{
			Dictionary<string, object> data = new Dictionary<string, object>();
			int cnt = 0;
			// Values are matched to names by position, so ColVals needs at least as many entries
			// as ColNames. This lookup is outside the try. A repeated name keeps its first value:
			// names ["Code","Size","Code"] with values ["A1",35,"B2"] give Code="A1", Size=35.
			foreach (string colName in ColNames)
			{
				if (!data.ContainsKey(colName))
				{
					data.Add(colName, ColVals[cnt]);
				}
				cnt = cnt + 1;
			}

			object resultVal;
            
			// type must name a class in the BelneVo namespace of this assembly; an unknown name
			// leaves element unchanged.
			Type objectToArr = this.GetType().Assembly.GetType("BelneVo." + type);
			if (objectToArr != null)
			{
				PropertyInfo[] properties = objectToArr.GetProperties();
				foreach (PropertyInfo pInfo in properties)
				{
					object[] attrs = pInfo.GetCustomAttributes(false);
					// Property names must match column names exactly, including case.
					if (data.TryGetValue(pInfo.Name, out resultVal))
					{
						try
						{
                            // Every value is passed as a string, so 35 becomes "35". A property
                            // that is not a string, or an element that is not of the named type,
                            // makes SetValue throw, and that column is then skipped.
                            string resultValString = Convert.ToString(resultVal);
							pInfo.SetValue(element, resultValString, null);
						}
						catch (System.Exception)
						{
						// Don't map anything due to exception - Conversion error
						}
					}
				}
			}

			// The same element instance is returned, changed in place.
			return element;
		}

    }
}
