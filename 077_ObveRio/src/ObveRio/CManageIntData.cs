/*
 * Serializable value holders for an interruption duration in minutes with its cost, a sector id
 * with a percentage, and a year with a factor. CProfileSector keys its CYearFactor entries by
 * year: AddYearFactor throws on a year already present, UpdateYearFactor changes the stored factor
 * in place or adds a new entry, and DeleteYearFactor leaves the list unchanged for an absent year.
 * Each copy constructor copies every field of the source.
 */
using System;
using System.Collections.Generic;

namespace ObveRio
{
    [Serializable]
    public class CInterruptionCost
    {
        /// <summary>
        /// Public fields, read and written directly as well as through the accessors below.
        /// </summary>
        public int m_nMinutes;
        public float m_dbCost;

        //=============================================================================
        // CInterruptionCost
        //
        // Copy Constructor for CInterruptionCost
        //
        // Parameters:
        //	obj			in:CInterruptionCost - source object
        //
        //=============================================================================
        public CInterruptionCost(CInterruptionCost obj)
        {
            // A null obj throws NullReferenceException here, before any field is set.
            m_nMinutes = obj.m_nMinutes;
            m_dbCost = obj.m_dbCost;
        }

        //=============================================================================
        // CInterruptionCost
        //
        // Default Constructor for CInterruptionCost
        //
        // Parameters:
        //	none
        //
        //=============================================================================
        public CInterruptionCost()
        {
            m_nMinutes = 0;
            m_dbCost = 0;
        }

        //=============================================================================
        // GetMinutes
        //
        // returns minutes
        //
        // Parameters:
        //	none								
        //
        // Return Value:
        //	int		minutes
        //
        //=============================================================================
        public int GetMinutes()
        {
            return m_nMinutes;
        }

        //=============================================================================
        // SetMinutes
        //
        // sets minutes
        //
        // Parameters:
        //	nMinutes			in:int minutes				
        //
        // Return Value:
        //	none
        //
        //=============================================================================
        public void SetMinutes(int nMinutes)
        {
            m_nMinutes = nMinutes;
        }

        //=============================================================================
        // GetCost
        //
        // returns cost
        //
        // Parameters:
        //	none								
        //
        // Return Value:
        //	float		cost
        //
        //=============================================================================
        public float GetCost()
        {
            return m_dbCost;
        }

        //=============================================================================
        // SetCost
        //
        // sets cost
        //
        // Parameters:
        //	dbCost			in:float cost				
        //
        // Return Value:
        //	none
        //
        //=============================================================================
        public void SetCost(float dbCost)
        {
            m_dbCost = dbCost;
        }

        //=============================================================================
        // SetValue
        //
        // sets time and cost
        //
        // Parameters:
        //	time			in:int	time							
        //  cost			in:float cost
        //
        // Return Value:
        //	none
        //
        //=============================================================================
        public void SetValue(int time, float cost)
        {
            // Sets both fields in one call, the same as SetMinutes followed by SetCost.
            m_nMinutes = time;
            m_dbCost = cost;
        }
    }

    [Serializable]
    public class CCompositeSector
    {
        public String m_sectorId;
        public int m_percent;

        //////////////////////////////////////////////////////////////////////
        //Construction
        //////////////////////////////////////////////////////////////////////
        public CCompositeSector(CCompositeSector obj)
        {
            // The id string reference is shared, but strings cannot be changed in place, so the
            // copy stays independent of the source.
            m_sectorId = obj.m_sectorId;
            m_percent = obj.m_percent;
        }

        public CCompositeSector(string sectorId, int percent)
        {
            m_sectorId = sectorId;
            m_percent = percent;
        }

        public CCompositeSector()
        {
            // Starts with an empty id and zero percent rather than null.
            m_sectorId = "";
            m_percent = 0;
        }
    }

    [Serializable]
    public class CYearFactor
    {
        public int m_nYear;
        public float m_dbFactor;


        /////////////////////////////////////////////////////////////////////
        // Construction
        /////////////////////////////////////////////////////////////////////
        public CYearFactor(CYearFactor obj)
        {
            m_nYear = obj.m_nYear;
            m_dbFactor = obj.m_dbFactor;
        }

        public CYearFactor(int nYear, float dbFactor)
        {
            m_nYear = nYear;
            m_dbFactor = dbFactor;
        }

        public CYearFactor()
        {
            m_nYear = 0;
            m_dbFactor = 0;
        }
    };

    [Serializable]
    public class CProfileSector
    {
        public String m_strName;
        public String m_strDescription;
        public bool m_bSamePQScaling;
        /// <summary>
        /// Keyed by year. Both AddYearFactor overloads use Dictionary.Add, so adding the same year
        /// twice throws ArgumentException.
        /// </summary>
        public Dictionary<int, CYearFactor> m_yearFactorList;

        public CProfileSector(string name, string desc)
        {
            m_strName = name;
            m_strDescription = desc;
            // Every constructor starts the dictionary empty and m_bSamePQScaling false, so year
            // factors can be added right away.
            m_bSamePQScaling = false;
            m_yearFactorList = new Dictionary<int, CYearFactor>();
        }

        public CProfileSector(string name)
        {
            m_strName = name;
            m_strDescription = "";
            m_bSamePQScaling = false;
            m_yearFactorList = new Dictionary<int, CYearFactor>();
        }

        public CProfileSector()
        {
            m_strName = "";
            m_strDescription = "";
            m_bSamePQScaling = false;
            m_yearFactorList = new Dictionary<int, CYearFactor>();
        }
                      
        public void AddYearFactor(CYearFactor factor)
        {
            // Uses the factor's own m_nYear as key and stores that same object, so later changes
            // to it show through the dictionary.
            m_yearFactorList.Add(factor.m_nYear, factor);
        }

        public void AddYearFactor(int nYear, float dbFactor)
        {
            m_yearFactorList.Add(nYear, new CYearFactor(nYear, dbFactor));
        }

        public void UpdateYearFactor(int nYear, float dbFactor)
        {
            CYearFactor pYearFactor = null;
            // Changes the stored object in place, so any holder of that CYearFactor sees the new
            // factor; a year not yet present gets a new entry instead, raising the count by one.
            if (m_yearFactorList.TryGetValue(nYear, out pYearFactor))
            {
                pYearFactor.m_dbFactor = dbFactor;
            }
            else
            {
                m_yearFactorList.Add(nYear, new CYearFactor(nYear, dbFactor));
            }
        }

        public void DeleteYearFactor(int nYear)
        {
            CYearFactor pYearFactor = null;
            // A year not in the list leaves it unchanged and raises no error.
            if (m_yearFactorList.TryGetValue(nYear, out pYearFactor))
            {
                m_yearFactorList.Remove(nYear);
            }
        }
    }; 
}
