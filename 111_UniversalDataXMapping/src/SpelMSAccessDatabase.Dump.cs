using System;
using System.Collections.Generic;
using System.Data.OleDb;
using CalneTor;

namespace Universal_DataX_Mapping
{
    partial class SpelMSAccessDatabase
    {
        /// <summary>
        /// Writes the mapping to the Access file in the tables GenerateEtapMapping reads back:
        /// TableMap (Table3P, NORRITIXTable), FieldMap (WSorTable3P, NORRITIXElement, NORRITIXField,
        /// NORRITIXExportFieldName = the property's alias, Field3P, MappingDirection) and
        /// ProjectDetails (VersionNum). Returns false when the file cannot be written.
        /// </summary>
        public bool DumpToAccess(ETAPMapping etapMapping, string fileName, Dictionary<string, List<string>> aliases, Dictionary<string, List<string>> props)
        {
            try
            {
                using (OleDbConnection conn = new OleDbConnection(ConnectionString()))
                {
                    conn.Open();
                    foreach (string table in new[] { "TableMap", "FieldMap", "ProjectDetails" })
                        new OleDbCommand("DELETE FROM " + table, conn).ExecuteNonQuery();
                    foreach (Element el in etapMapping.Elements.ElementList)
                    {
                        List<Element> all = new List<Element> { el };
                        if (el.SubElement != null && el.SubElement.SubElementList != null) all.AddRange(el.SubElement.SubElementList);
                        foreach (Element e in all)
                        {
                            if (string.IsNullOrEmpty(e.ThirdPartyElement)) continue;
                            OleDbCommand cmd = new OleDbCommand("INSERT INTO TableMap (Table3P, NORRITIXTable) VALUES (?, ?)", conn);
                            cmd.Parameters.AddWithValue("@Table3P", e.ThirdPartyElement);
                            cmd.Parameters.AddWithValue("@NORRITIXTable", string.IsNullOrEmpty(e.Alias) ? (e.EtapElement ?? string.Empty) : e.Alias);
                            cmd.ExecuteNonQuery();
                        }
                    }
                    foreach (Property prop in etapMapping.Properties.PropertiesList)
                    {
                        string alias = prop.EtapProp;
                        List<string> propList, aliasList;
                        if (prop.EtapElement != null && props.TryGetValue(prop.EtapElement, out propList) && aliases.TryGetValue(prop.EtapElement, out aliasList))
                        {
                            int index = propList.IndexOf(prop.EtapProp);
                            if (index != -1 && index < aliasList.Count) alias = aliasList[index];
                        }
                        OleDbCommand cmd = new OleDbCommand("INSERT INTO FieldMap (WSorTable3P, NORRITIXElement, NORRITIXField, NORRITIXExportFieldName, Field3P, MappingDirection) VALUES (?, ?, ?, ?, ?, ?)", conn);
                        cmd.Parameters.AddWithValue("@WSorTable3P", prop.ThirdPartyElement ?? string.Empty);
                        cmd.Parameters.AddWithValue("@NORRITIXElement", prop.EtapElement ?? string.Empty);
                        cmd.Parameters.AddWithValue("@NORRITIXField", prop.EtapProp ?? string.Empty);
                        cmd.Parameters.AddWithValue("@NORRITIXExportFieldName", alias ?? string.Empty);
                        cmd.Parameters.AddWithValue("@Field3P", prop.ThirdPartyProp ?? string.Empty);
                        cmd.Parameters.AddWithValue("@MappingDirection", prop.MappingDirection ?? string.Empty);
                        cmd.ExecuteNonQuery();
                    }
                    OleDbCommand version = new OleDbCommand("INSERT INTO ProjectDetails (AttributeName, AttributeVal) VALUES (?, ?)", conn);
                    version.Parameters.AddWithValue("@AttributeName", "VersionNum");
                    version.Parameters.AddWithValue("@AttributeVal", etapMapping.RevNumber.ToString());
                    version.ExecuteNonQuery();
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
