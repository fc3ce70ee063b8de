/*
 * Stores CableProp records in a dictionary keyed by their CableSize text, with add, find, remove
 * and copy operations over it, plus lazily created header and column-width objects. Records reach
 * binding through CablePropsArrayList, which rebuilds one CablePropCollection from the dictionary
 * and sorts it on each read. A static default instance is created on first use of
 * DefaultCableProps. A separate static collection, filled one record at a time by
 * IniCablePropCollection and read through IniCableProps, is shared by every instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using Syncfusion.Grouping;
using System.Windows.Forms;



namespace LIBSDLL
{
    public class CablePropManager : IDisposable
    {
        private static CablePropManager m_defaultCableManager = null;
        /// <summary>
        /// Shared across all instances; stays null until IniCablePropCollection first runs, and is
        /// reset only when the default instance is disposed.
        /// </summary>
        private static CablePropCollection m_oldCableCollection = null;
        /// <summary>
        /// Keyed by CableSize exactly as given; FindCableProp matches trimmed keys, while GetPropW
        /// matches exact ones.
        /// </summary>
        private Dictionary<string, CableProp> m_cableProps;
        private string m_cableHeader;
        private CableHeaderInfo m_cableheader;
        private CablePropCollection m_cableCollection;
        private CablePropColumnWidth m_columnWidth;

        private void OnRecordChanged(object sender, PropertyChangedEventArgs e)
        {
        }
        public CablePropManager()
        {
            m_cableProps = new Dictionary<string, CableProp>();
            this.m_cableCollection = new CablePropCollection();

            this.m_cableCollection.Clear();
            string s = string.Empty;
            this.m_cableHeader = s;
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Clears the shared default instance and the shared old collection only when this
                // object is the default instance.
                bool isDefault = m_defaultCableManager == this;
                if (isDefault)
                {
                    m_defaultCableManager = null;
                }
                if (m_cableProps != null)
                {
                    m_cableProps = null;
                    IDisposable disposable = m_cableProps as IDisposable;
                    if (disposable != null)
                        disposable.Dispose();
                }
                // This instance's own collection is cleared whether or not it is the default
                // instance.
                if (m_cableCollection != null)
                {

                    m_cableCollection.Clear();
                    IDisposable disposable = m_cableCollection as IDisposable;
                    if (disposable != null)
                        disposable.Dispose();
                }
                if (isDefault && m_oldCableCollection != null)
                {
                    m_oldCableCollection.Clear();
                    m_oldCableCollection = null;
                    IDisposable disposable = m_oldCableCollection as IDisposable;
                    if (disposable != null)
                        disposable.Dispose();
                }
            }
        }

        /// <summary>
        /// Adds cprop unless FindCableProp already finds its size after trimming, e.g. " 10" when
        /// "10" is stored; in that case it returns null, otherwise cprop itself. CableSize must not
        /// be null, because the lookup trims it and Dictionary.Add rejects null keys.
        /// </summary>
        public CableProp AddCableProp(CableProp cprop)
        {
            if (this.FindCableProp(cprop.CableSize) == null)
            {
                cprop.PropertyChanged += new PropertyChangedEventHandler(OnRecordChanged);
                m_cableProps.Add(cprop.CableSize, cprop);

            }
            else
            {
                cprop = null;
            }

            return cprop;


        }

        /// <summary>
        /// Builds a record from the given values and stores it under cableSize with the same
        /// duplicate rule as the overload above; exceptions from the lookup or insert are caught
        /// and not rethrown.
        /// </summary>
        public CableProp AddCableProp(string avail, string code, string cableSize, short grdNum, string grdSize,
            float ductBankAmpacity, float directBurialAmpacity, float freeAirAmpacity, float conduitAirAmpacity,
            float r, float x, float l, float y, float ro, float xo, float lo, float yo, float rdc25, float rg,
            float xg, float conductorOD, float insThickness, string shielding, float shieldingThickness,
            string sheathType, float sheathThickness, string shArmorType, float shArmorThickness,
            string jacketType, float jacketThick, float cableOD, string condConstructType,
            float cableWeight, float maxTension, float maxSWPres
            )
        {

            CableProp cprop = new CableProp(avail, code, cableSize, grdNum, grdSize, ductBankAmpacity, directBurialAmpacity,
            freeAirAmpacity, conduitAirAmpacity, r, x, l, y, ro,
            xo, lo, yo, rdc25, rg, xg, conductorOD, insThickness, shielding, shieldingThickness,
            sheathType, sheathThickness, shArmorType, shArmorThickness, jacketType, jacketThick,
            cableOD, condConstructType, cableWeight, maxTension, maxSWPres);

            try
            {
                if (this.FindCableProp(cableSize) == null)
                {
                    cprop.PropertyChanged += new PropertyChangedEventHandler(OnRecordChanged);
                    m_cableProps.Add(cableSize, cprop);
                }
                else
                {
                    cprop = null;
                }
            }
            catch (Exception)
            {
            }

            return cprop;

        }

        /// <summary>
        /// Appends to the shared static collection, creating it on the first call; Add there raises
        /// ListChanged and does not check for duplicate sizes.
        /// </summary>
        public void IniCablePropCollection(CableProp cprop)
        {
            if (m_oldCableCollection == null)
            {
                m_oldCableCollection = new CablePropCollection();
            }

            m_oldCableCollection.Add(cprop);
        }


        /// <summary>
        /// Finds the record by trimmed size, then removes it under its own stored key, so padded
        /// text still removes the entry; returns 1 if removed and -1 if not found.
        /// </summary>
        public int RemovePropW(string size)
        {
            int s = -1;
            CableProp prop = FindCableProp(size);

            if (prop != null)
            {
                m_cableProps.Remove(prop.CableSize);
                s = 1;
            }
            return s;
        }

        /// <summary>
        /// Removes by exact CableSize; unlike the string overload, no trimmed match is tried.
        /// </summary>
        public void RemovePropW(CableProp prop)
        {
            this.m_cableProps.Remove(prop.CableSize);
        }

        public void RemoveAllProps()
        {
            m_cableProps.Clear();
        }

        /// <summary>
        /// Linear scan comparing trimmed keys with string.Compare, which is case-sensitive and
        /// culture-aware; returns the first match, or null.
        /// </summary>
        public CableProp FindCableProp(string key)
        {
            CableProp result = null;
            foreach (KeyValuePair<string, CableProp> item in m_cableProps)
            {
                if (string.Compare(key.Trim(), item.Key.Trim()) == 0)
                {
                    result = (CableProp)item.Value;
                    break;
                }
            }
            return result;
        }

        public uint GetPropsCount()
        {
            return (uint)m_cableProps.Count;
        }

        /// <summary>
        /// Exact dictionary lookup with no trimming; returns null when the key is absent.
        /// </summary>
        public CableProp GetPropW(string key)
        {
            CableProp ln = null;
            if (m_cableProps.ContainsKey(key))
            {
                ln = m_cableProps[key];
            }
            return ln;
        }

        /// <summary>
        /// Replaces this manager's records with those of other, then takes its header text, header
        /// info and column widths; m_cableCollection is not refilled until CablePropsArrayList is
        /// next read.
        /// </summary>
        public void Copy(CablePropManager other)
        {
            int i;
            CableProp[] lns = other.CableProps;

            m_cableProps.Clear();
            for (i = 0; i < lns.Length; i++)
            {
                CableProp ln = (CableProp)lns[i];

                m_cableProps.Add(ln.CableSize, ln);
            }
            m_cableHeader = other.m_cableHeader;
            HeaderInfo.Copy(other.HeaderInfo);
            CablePropColumnWidth columnWidths = other.GridColumnWidth;
            GridColumnWidth.columnWidths = columnWidths.columnWidths;
        }

        #region Properties
        /// <summary>
        /// Creates the shared default instance on first read; once that instance is disposed, the
        /// next read creates a new one.
        /// </summary>
        public static CablePropManager DefaultCableProps
        {
            get
            {
                if (m_defaultCableManager == null)
                {
                    m_defaultCableManager = new CablePropManager();
                }
                return m_defaultCableManager;
            }
        }

        public CableHeaderInfo HeaderInfo
        {
            get
            {
                if (m_cableheader == null)
                {
                    m_cableheader = new CableHeaderInfo();
                }
                return m_cableheader;
            }
        }

        public CablePropColumnWidth GridColumnWidth
        {
            get
            {
                if (m_columnWidth == null)
                {
                    m_columnWidth = new CablePropColumnWidth();
                }
                return m_columnWidth;
            }
        }

        /// <summary>
        /// A new array of the records in the dictionary's enumeration order; adding to or removing
        /// from the array leaves the dictionary unchanged.
        /// </summary>
        public CableProp[] CableProps
        {
            get
            {
                ArrayList list = new ArrayList();
                foreach (KeyValuePair<string, CableProp> pair in m_cableProps)
                {
                    list.Add(pair.Value);
                }
                return (CableProp[])list.ToArray(typeof(CableProp));
            }
        }

        /// <summary>
        /// Returns null until IniCablePropCollection has been called, and again after the default
        /// instance is disposed.
        /// </summary>
        public static CablePropCollection IniCableProps
        {
            get
            {
                return m_oldCableCollection;
            }
        }

        /// <summary>
        /// Each read refills the same collection from the current properties. Every call re-sorts
        /// by ConductorOD with clearSort, and the direction
        /// toggles from the previous call.
        /// </summary>
        public CablePropCollection CablePropsArrayList
        {
            get
            {
                // Clear raises no ListChanged, while each Add below raises ItemAdded, so bound
                // views are told only of additions.
                m_cableCollection.Clear();
                foreach (KeyValuePair<string, CableProp> pair in m_cableProps)
                {
                    m_cableCollection.Add(pair.Value);
                }

                // The key must be a CableProp property name, because the comparer looks it up in
                // the collection's property descriptors. The collection keeps its sort directions
                // between reads, which is what makes the direction toggle.
                string name="ConductorOD";
                CablePropCollection records = this.m_cableCollection;
                CablePropCollection.CableComparer comparer = new CablePropCollection.CableComparer(records);
                records.Sort(name, true, (IComparer)comparer);
                return this.m_cableCollection;
            }
        }

        public string CableHeader
        {
            get
            {
                return m_cableHeader;
            }
            set
            {
                m_cableHeader = value;
            }
        }
        #endregion
        #region public methods
        //
        // Summary:
        //     The Dispose method provides a way for the user to release managed and unmanaged
        //     resources
        public void Dispose()
        {
            //Implement IDisposable. 
            //Do not make this method Virtual. 
            //A derived class should not override this method.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
