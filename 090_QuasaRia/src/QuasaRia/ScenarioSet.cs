/*
 * Holds a list of scenarios and maps it to an XML "scenarios" root with one Scenario element per
 * entry, through the Items property. Add keeps IDs unique by replacing an existing entry with the
 * same ID. LoadFromFile deserializes the file and may upgrade it in place. It renames the "CSD
 * Analysis" system and turns old CompareFilePath elements into Compare_benchmark, then reloads the
 * file once without upgrading. SaveToFile overwrites the file with the current list.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace QuasaRia
{
    [Serializable]
    [XmlRoot("scenarios")]
    public class ScenarioSet
    {
        /// <summary>
        /// Untyped list. The shown members only ever put Scenario objects into it.
        /// </summary>
        System.Collections.ArrayList scenarioList;
        /// <summary>
        /// Case-sensitive and culture-invariant, used for every ID comparison.
        /// </summary>
        StringComparison compareType = StringComparison.InvariantCulture;

        public ScenarioSet()
        {
            scenarioList = new System.Collections.ArrayList();
        }

        [XmlElement("Scenario")]
        public QuasaRia.Scenario[] Items
        {
            get
            {
                // The getter returns a new array on each call. Replacing an array slot leaves the
                // list unchanged, but the Scenario objects themselves are shared.
                Scenario[] retVal = new Scenario[scenarioList.Count];
                scenarioList.CopyTo(retVal);
                return retVal;
            }
            set
            {
                // A null array is ignored and the current list is kept. Any other array replaces
                // the whole list.
                if (value == null)
                {
                    return;
                }
                Scenario[] scens = value;
                scenarioList.Clear();
                foreach (Scenario s in scens)
                {
                    scenarioList.Add(s);
                }
            }
        }

        public int GetItemsCount()
        {
            return scenarioList.Count;
        }

        public String[] GetItemNames()
        {
            String[] items = new String[scenarioList.Count];
            for (int i = 0; i < scenarioList.Count; i++)
            {
                QuasaRia.Scenario sc = (QuasaRia.Scenario)scenarioList[i];
                items[i] = sc.ID;
            }
            return items;
        }

        public QuasaRia.Scenario FindByName(String name)
        {
            foreach (QuasaRia.Scenario sc in scenarioList)
            {
                // Returns the first scenario whose ID matches. A null name throws.
                if (name.Equals(sc.ID, compareType))
                {
                    return sc;
                }
            }
            return null;
        }

        public bool Add(QuasaRia.Scenario newSc)
        {
            bool found = false;

            // Stops at the first entry with the same ID and replaces it in place, keeping its
            // position.
            for (int i = 0; !found && i < scenarioList.Count; i++)
            {
                Scenario oldSc = (Scenario)scenarioList[i];
                if (newSc.ID.Equals(oldSc.ID, compareType))   //C140715_01
                {
                    scenarioList[i] = newSc;
                    found = true;
                }
            }

            if (!found)
            {
                scenarioList.Add(newSc);
            }

            // True means an existing entry was replaced. False means the scenario was added at the
            // end.
            return found;
        }

        public bool Remove(QuasaRia.Scenario sc)
        {
            // ArrayList.Remove uses Equals, and Scenario does not override it here, so only this
            // exact object is removed. The method returns true even when nothing was removed.
            scenarioList.Remove(sc);
            return true;
        }

        public static ScenarioSet LoadFromFile(string filename, bool makeNewIfNoFile, bool canUpdate)
        {
            // Stays null when the file is missing and makeNewIfNoFile is false. Deserialization
            // errors propagate to the caller.
            ScenarioSet retVal = null;

            if (File.Exists(filename))
            {
                // Read in the Serialized Database
                XmlSerializer serializer = new XmlSerializer(typeof(ScenarioSet));
                TextReader textReader = new StreamReader(filename);
                retVal = (ScenarioSet)serializer.Deserialize(textReader);
                textReader.Close();

                // Find scenarios with empty Compare_benchmark fields and see if it needs to be converted from the file was saved as the old version.  //R141203
                // While at it, also convert CSD Analysis to DC CSD Analysis because we don't use CSD Analysis anymore.  //R150413_01
                if (canUpdate && retVal.scenarioList.Count > 0)
                {
                    bool care = false;
                    bool rewrite = false;
                    for (int i = 0; i < retVal.scenarioList.Count; i++)
                    {
                        Scenario sc = (Scenario)retVal.scenarioList[i];
                        // An empty benchmark in any scenario marks the file as possibly holding
                        // old CompareFilePath elements.
                        if (!care && string.IsNullOrEmpty(sc.Compare_benchmark))
                        {
                            care = true;
                        }
                        if (sc.System.Equals("CSD Analysis"))   //CSD Analysis is obsoleted
                        {
                            sc.System = "DC CSD Analysis";
                            rewrite = true;
                        }
                    }
                    if (rewrite)
                    {
                        // The corrected objects must be written out first, because the reload
                        // below reads the file and skips all upgrade steps.
                        retVal.SaveToFile(filename);    //save first because LoadFromFile called below will not
                        // Passing false for both flags stops the reload from running the upgrade
                        // block again.
                        retVal = ScenarioSet.LoadFromFile(filename, false, false);  //It uses false, false so this will not be executed again
                    }
                    // tryConvert edits the XML text directly, and the result is then reloaded from
                    // disk without further upgrading.
                    if (care && tryConvert(filename))
                    {
                        retVal = ScenarioSet.LoadFromFile(filename, false, false);
                    }
                }
            }
            else if (makeNewIfNoFile)
            {
                // Make a new one
                retVal = new ScenarioSet();
            }

            return retVal;
        }


        public static ScenarioSet LoadFromFile(string filename)
        {
            // Default loading creates an empty set for a missing file and allows the upgrades.
            return LoadFromFile(filename, true, true);
        }


        //convert elements named CompareFilePath
        private static bool tryConvert(string scenarioXmlFile)
        {
            bool retVal = false;

            try
            {
                XmlDocument doc = new XmlDocument();
                // With no resolver, external DTDs and entities are not fetched while the file
                // loads.
                doc.XmlResolver = null;
                doc.Load(scenarioXmlFile);

                XmlNodeList nodes = doc.GetElementsByTagName("CompareFilePath");
                // The list from GetElementsByTagName updates as nodes are removed, so walking
                // backward keeps the remaining indexes valid.
                for (int i = nodes.Count - 1; i >= 0; i--)
                {
                    // Each old element is replaced by a new Compare_benchmark element with the
                    // same inner XML, in the same position.
                    XmlNode node = doc.CreateElement("Compare_benchmark");
                    node.InnerXml = nodes[i].InnerXml;
                    nodes[i].ParentNode.InsertBefore(node, nodes[i]);
                    nodes[i].ParentNode.RemoveChild(nodes[i]);
                    retVal = true;
                }
                // The file is written only when at least one element was renamed. Any exception
                // leaves the result false.
                if (retVal)
                {
                    doc.Save(scenarioXmlFile);
                }
            }
            catch (Exception)
            {
                retVal = false;
            }

            return retVal;
        }


        public void SaveToFile(string filename)
        {
            // Write out the Serialized Database
            XmlSerializer serializer = new XmlSerializer(typeof(ScenarioSet));
            // StreamWriter replaces any existing file. It writes UTF-8 by default.
            TextWriter textWriter = new StreamWriter(filename);

            // Do this serialization
            serializer.Serialize(textWriter, this);

            // Close everything
            textWriter.Close();
        }
    }
}
