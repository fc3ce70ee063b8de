using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;

namespace ObveRio
{
    public partial class CLoadProfileData
    {
        /// <summary>Makes this profile a copy of src (arrays and lists copied, not shared).</summary>
        public void Copy(CLoadProfileData src)
        {
            dbid = new RenvaRex.DBID();
            dbid.Copy(src.dbid);
            profileName = src.profileName;
            description = src.description;
            flags = src.flags;
            loadPatternIndex = (byte[,])src.loadPatternIndex.Clone();
            loadVariationWeekdays = (float[])src.loadVariationWeekdays.Clone();
            loadVariationWeekends = (float[])src.loadVariationWeekends.Clone();
            tempPatternIndex = (byte[])src.tempPatternIndex.Clone();
            humidPatternIndex = (byte[])src.humidPatternIndex.Clone();
            weatherVariation = (float[])src.weatherVariation.Clone();
            alteredFlags = (UInt16[])src.alteredFlags.Clone();
            verifyFlags = (UInt16[])src.verifyFlags.Clone();
            loadPatternsUsed = new ArrayList(src.loadPatternsUsed);
            tempPatternsUsed = new ArrayList(src.tempPatternsUsed);
            humidPatternsUsed = new ArrayList(src.humidPatternsUsed);
            holidays = new ArrayList();
            foreach (CLoadProfileDataHoliday h in src.holidays)
            {
                CLoadProfileDataHoliday copy = new CLoadProfileDataHoliday();
                copy.holiday = new LordelinHoliday(h.holiday);
                copy.holidayPattern = h.holidayPattern;
                copy.alteredFlags = h.alteredFlags;
                copy.verifyFlags = h.verifyFlags;
                copy.flags = h.flags;
                holidays.Add(copy);
            }
            m_strSectorDescription = src.m_strSectorDescription;
            m_sectorDataType = src.m_sectorDataType;
            m_sectorType = src.m_sectorType;
            m_yearFactorTypesList = new ArrayList(src.m_yearFactorTypesList);
            m_ProfileTypeList = new Dictionary<string, CProfileSector>(src.m_ProfileTypeList);
            m_InterruptionCostList = new List<CInterruptionCost>(src.m_InterruptionCostList);
            m_compositeList = new List<CCompositeSector>(src.m_compositeList);
        }

        /// <summary>
        /// Writes the profile by pattern names: its description, a LoadPattern per month and day
        /// of week that has one, the monthly load variations, temperature and humidity patterns
        /// and weather variations, and the holidays that are not deleted.
        /// </summary>
        public void WriteXml(XmlWriter writer)
        {
            if (null == writer)
                return;
            System.Globalization.CultureInfo inv = System.Globalization.CultureInfo.InvariantCulture;
            writer.WriteStartElement(xmlTag);
            writer.WriteAttributeString(xmlAttrID, profileName ?? string.Empty);
            writer.WriteAttributeString(xmlAttrSectorDatatype, m_sectorDataType.ToString(inv));
            writer.WriteAttributeString(xmlAttrSectorType, m_sectorType.ToString(inv));
            writer.WriteElementString(xmlTagDesc, description ?? string.Empty);
            for (int m = 0; m < 12; m++)
            {
                for (int d = 0; d < 7; d++)
                {
                    // inherited entries are left out: a reader gets them from the entries before
                    string name = GetLoadPattern(m, d);
                    if (string.IsNullOrEmpty(name) || IsLoadPatternInherited(m, d))
                        continue;
                    writer.WriteStartElement(xmlTagLoadPattern);
                    writer.WriteAttributeString(xmlAttrMonth, m.ToString(inv));
                    writer.WriteAttributeString(xmlAttrDay, d.ToString(inv));
                    writer.WriteAttributeString(xmlAttrPatternID, name);
                    writer.WriteEndElement();
                }
                writer.WriteStartElement(xmlTagLoadVariation);
                writer.WriteAttributeString(xmlAttrMonth, m.ToString(inv));
                writer.WriteAttributeString(xmlAttrWeekday, loadVariationWeekdays[m].ToString(inv));
                writer.WriteAttributeString(xmlAttrWeekend, loadVariationWeekends[m].ToString(inv));
                writer.WriteEndElement();
                WriteMonthPattern(writer, xmlTagTempPattern, m, IsTempPatternInherited(m) ? null : GetTempPattern(m));
                WriteMonthPattern(writer, xmlTagHumidPattern, m, IsHumidPatternInherited(m) ? null : GetHumidPattern(m));
                writer.WriteStartElement(xmlTagWeatherVariation);
                writer.WriteAttributeString(xmlAttrMonth, m.ToString(inv));
                writer.WriteAttributeString(xmlAttrValue, weatherVariation[m].ToString(inv));
                writer.WriteEndElement();
            }
            for (int i = 0; i < holidays.Count; i++)
            {
                if (IsHolidayDeleted(i))
                    continue;
                writer.WriteStartElement(xmlTagHolidayPattern);
                writer.WriteAttributeString(xmlAttrPatternID, GetHolidayPattern(i) ?? string.Empty);
                GetHolidayStruct(i).WriteXml(writer);
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }

        private static void WriteMonthPattern(XmlWriter writer, string tag, int month, string name)
        {
            if (string.IsNullOrEmpty(name))
                return;
            writer.WriteStartElement(tag);
            writer.WriteAttributeString(xmlAttrMonth, month.ToString(System.Globalization.CultureInfo.InvariantCulture));
            writer.WriteAttributeString(xmlAttrPatternID, name);
            writer.WriteEndElement();
        }
    }

    internal partial class Module1
    {
        /// <summary>
        /// Returns the index of name within patternList, appending the trimmed name when it is not
        /// found. 255 is the "no pattern" value for a null, empty or whitespace-only name; in those
        /// cases the list is left unchanged. (The managed function of the native Module1.LoadProfileWrapper.cs,
        /// which stays out of the build.)
        /// </summary>
        internal static byte FindOrAddPattern(string name, System.Collections.ArrayList patternList)
        {
            byte patternIndex = 255;
            int count = patternList.Count;
            if (name == null)
            {
                return 255;
            }
            string trimmed = name.Trim();
            if (!string.IsNullOrEmpty(trimmed))
            {
                for (int index = 0; index < count && patternIndex == 255; index++)
                {
                    if (string.Compare((string)patternList[index], trimmed) == 0)
                    {
                        patternIndex = (byte)index;
                    }
                }
                if (patternIndex == 255)
                {
                    patternIndex = (byte)count;
                    patternList.Add(trimmed);
                }
            }
            return patternIndex;
        }
    }
}
