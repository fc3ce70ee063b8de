/*
 * Describes one cable entry: its code and size, four ampacity values, R/X/L/Y figures and their
 * o-suffixed counterparts, dimensions, weight, limits and grounding data. Every setter compares
 * the new value with its field and, only when they differ, stores it and raises PropertyChanged
 * through RaisePropertyChanged, so a bound view hears each real change once. Three string getters
 * (Available, Shielding, JacketType) fill in a default text when their field is null or empty,
 * writing it back without raising the event. The full constructor routes all values through these
 * setters, while the empty constructor leaves every field at zero or null.
 */
using System;
using System.ComponentModel;

namespace LIBSDLL
{
    /// <summary>
    /// Implements INotifyPropertyChanged so data binding can refresh on edits, and IDisposable
    /// although this class holds nothing to release; Dispose gives using blocks and derived classes
    /// a hook.
    /// </summary>
    public class CableProp : INotifyPropertyChanged, IDisposable
    {
        //member variables
        private string m_available;
        /// <summary>
        /// Backing fields: on an instance made with the empty constructor the floats and the short
        /// are 0 and the strings are null.
        /// </summary>
        private string m_code;
        private string m_cableSize;
        private float m_ductBankAmpacity;
        private float m_directBurialAmpacity;
        private float m_freeAirAmpacity;
        private float m_conduitAirAmpacity;
        private float m_r;
        private float m_x;
        private float m_l;
        private float m_y;
        private float m_r0;
        private float m_x0;
        private float m_l0;
        private float m_y0;
        private float m_rDc25;
        private float m_conductorOD;
        private float m_insThickness;
        private string m_shielding;
        private float m_shieldingThickness;
        private string m_sheathType;
        private float m_sheathThickness;
        private string m_shArmorType;
        private float m_shArmorThickness;
        private string m_jacketType;
        private float m_jacketThick;
        private float m_cableOD;
        private string m_condConstructType;
        private float m_cableWeight;
        private float m_maxTension;
        private float m_maxSWPres;
        private float m_rg;
        private float m_xg;
        private short m_grdNum;
        private string m_grdSize;

        /// <summary>
        /// Constructor
        /// </summary>
        public CableProp(string avail, string code, string cableSize, short grdNum,
                            string grdSize, float ductBankAmpacity, float directBurialAmpacity,
                            float freeAirAmpacity, float conduitAirAmpacity, float r, float x,
                            float l, float y, float ro, float xo, float lo, float yo,
                            float rdc25, float rg, float xg, float conductorOD,
                            float insThickness, string shielding, float shieldingThickness,
                            string sheathType, float sheathThickness, string shArmorType,
                            float shArmorThickness, string jacketType, float jacketThick,
                            float cableOD, string condConstructType, float cableWeight,
                            float maxTension, float maxSWPres)
        {
            // Assignments go through the public setters rather than the fields, so the same
            // equality check and event apply; on a new instance no handler is attached yet, so
            // none is invoked. GrdNum and GrdSize are set last, although they come fourth and
            // fifth in the parameter list.
            Available = avail;
            Code = code;
            CableSize = cableSize;
            DuctBankAmpacity = ductBankAmpacity;
            DirectBurialAmpacity = directBurialAmpacity;
            FreeAirAmpacity = freeAirAmpacity;
            ConduitAirAmpacity = conduitAirAmpacity;
            R = r;
            X = x;
            L = l;
            Y = y;
            Ro = ro;
            Xo = xo;
            Lo = lo;
            Yo = yo;
            RDc25 = rdc25;
            Rg = rg;
            Xg = xg;
            ConductorOD = conductorOD;
            InsThickness = insThickness;
            // Null or empty text is accepted for shielding and jacketType here; the getters later
            // report "No" and "None" for them.
            Shielding = shielding;
            ShieldingThickness = shieldingThickness;
            SheathType = sheathType;
            SheathThickness = sheathThickness;
            ShArmorType = shArmorType;
            ShArmorThickness = shArmorThickness;
            JacketType = jacketType;
            JacketThick = jacketThick;
            CableOD = cableOD;
            CondConstructType = condConstructType;
            CableWeight = cableWeight;
            MaxTension = maxTension;
            MaxSWPres = maxSWPres;
            GrdNum = grdNum;
            GrdSize = grdSize;
        }
        /// <summary>
        /// Empty Construtor
        /// </summary>
        public CableProp()
        {
        }

        /// <summary>
        /// Getters and Setters
        /// </summary>
        public string Available
        {
            get
            {
                // Null and empty both become "Yes", and the default is stored in the field. No
                // PropertyChanged is raised for this write, so listeners never hear about the
                // default.
                if (string.IsNullOrEmpty(m_available))
                {
                    m_available = "Yes";
                }
                return m_available;
            }
            set
            {
                // The comparison is against the raw field, not the getter's default. Example: on a
                // new instance m_available is null, so setting "Yes" counts as a change and raises
                // the event; if Available was read first, the field already holds "Yes" and the
                // same set does nothing. Setting null or "" stores it and raises the event, yet
                // the next read turns it back into "Yes".
                if (m_available != value)
                {
                    m_available = value;
                    // The field is updated before the event fires, so a handler that reads
                    // Available already sees the new value.
                    RaisePropertyChanged("Available");
                }
            }
        }
        public string Code
        {
            get
            {
                return m_code;
            }
            set
            {
                // String != compares contents ordinally and case-sensitively, so assigning an
                // equal string built elsewhere raises nothing, while "abc" replaced by "ABC"
                // counts as a change.
                if (m_code != value)
                {
                    m_code = value;
                    RaisePropertyChanged("Code");
                }
            }
        }
        public string CableSize
        {
            get
            {
                return m_cableSize;
            }
            set
            {
                if (m_cableSize != value)
                {
                    m_cableSize = value;
                    RaisePropertyChanged("CableSize");
                }
            }
        }
        public float DuctBankAmpacity
        {
            get
            {
                return m_ductBankAmpacity;
            }
            set
            {
                // Float comparison is exact: a value that differs only in the last bit counts as a
                // change and raises the event. NaN never equals itself, so assigning NaN raises
                // PropertyChanged every time, even when the field already holds NaN. The same
                // holds for every float property in this class.
                if (m_ductBankAmpacity != value)
                {
                    m_ductBankAmpacity = value;
                    RaisePropertyChanged("DuctBankAmpacity");
                }
            }
        }
        public float DirectBurialAmpacity
        {
            get
            {
                return m_directBurialAmpacity;
            }
            set
            {
                if (m_directBurialAmpacity != value)
                {
                    m_directBurialAmpacity = value;
                    RaisePropertyChanged("DirectBurialAmpacity");
                }
            }
        }
        public float FreeAirAmpacity
        {
            get
            {
                return m_freeAirAmpacity;
            }
            set
            {
                if (m_freeAirAmpacity != value)
                {
                    m_freeAirAmpacity = value;
                    RaisePropertyChanged("FreeAirAmpacity");
                }
            }
        }
        public float ConduitAirAmpacity
        {
            get
            {
                return m_conduitAirAmpacity;
            }
            set
            {
                if (m_conduitAirAmpacity != value)
                {
                    m_conduitAirAmpacity = value;
                    RaisePropertyChanged("ConduitAirAmpacity");
                }
            }
        }
        public float R
        {
            get
            {
                return m_r;
            }
            set
            {
                if (m_r != value)
                {
                    m_r = value;
                    // The event name is a literal that must match the property name exactly, or a
                    // view listening for "R" will not refresh; renaming a property means editing
                    // its literal too.
                    RaisePropertyChanged("R");
                }
            }
        }
        public float X
        {
            get
            {
                return m_x;
            }
            set
            {
                if (m_x != value)
                {
                    m_x = value;
                    RaisePropertyChanged("X");
                }
            }
        }
        public float L
        {
            get
            {
                return m_l;
            }
            set
            {
                if (m_l != value)
                {
                    m_l = value;
                    RaisePropertyChanged("L");
                }
            }
        }
        public float Y
        {
            get
            {
                return m_y;
            }
            set
            {
                if (m_y != value)
                {
                    m_y = value;
                    RaisePropertyChanged("Y");
                }
            }
        }
        /// <summary>
        /// Exposed as Ro while the field is m_r0; Xo, Lo and Yo follow the same pairing with m_x0,
        /// m_l0 and m_y0.
        /// </summary>
        public float Ro
        {
            get
            {
                return m_r0;
            }
            set
            {
                if (m_r0 != value)
                {
                    m_r0 = value;
                    RaisePropertyChanged("Ro");
                }
            }
        }
        public float Xo
        {
            get
            {
                return m_x0;
            }
            set
            {
                if (m_x0 != value)
                {
                    m_x0 = value;
                    RaisePropertyChanged("Xo");
                }
            }
        }
        public float Lo
        {
            get
            {
                return m_l0;
            }
            set
            {
                if (m_l0 != value)
                {
                    m_l0 = value;
                    RaisePropertyChanged("Lo");
                }
            }
        }
        public float Yo
        {
            get
            {
                return m_y0;
            }
            set
            {
                if (m_y0 != value)
                {
                    m_y0 = value;
                    RaisePropertyChanged("Yo");
                }
            }
        }
        public float RDc25
        {
            get
            {
                return m_rDc25;
            }
            set
            {
                if (m_rDc25 != value)
                {
                    m_rDc25 = value;
                    RaisePropertyChanged("RDc25");
                }
            }
        }
        public float Rg
        {
            get
            {
                return m_rg;
            }
            set
            {
                if (m_rg != value)
                {
                    m_rg = value;
                    RaisePropertyChanged("Rg");
                }
            }
        }
        public float Xg
        {
            get
            {
                return m_xg;
            }
            set
            {
                if (m_xg != value)
                {
                    m_xg = value;
                    RaisePropertyChanged("Xg");
                }
            }
        }
        public float ConductorOD
        {
            get
            {
                return m_conductorOD;
            }
            set
            {
                if (m_conductorOD != value)
                {
                    m_conductorOD = value;
                    RaisePropertyChanged("ConductorOD");
                }
            }
        }
        public float InsThickness
        {
            get
            {
                return m_insThickness;
            }
            set
            {
                if (m_insThickness != value)
                {
                    m_insThickness = value;
                    RaisePropertyChanged("InsThickness");
                }
            }
        }
        public string Shielding
        {
            get
            {
                // Same lazy default as Available, here "No": a read on a new instance returns "No"
                // and stores it silently; setting null afterwards raises the event, but the next
                // read gives "No" again.
                if (string.IsNullOrEmpty(m_shielding))
                {
                    m_shielding = "No";
                }
                return m_shielding;
            }
            set
            {
                if (m_shielding != value)
                {
                    m_shielding = value;
                    RaisePropertyChanged("Shielding");
                }
            }
        }
        public float ShieldingThickness
        {
            get
            {
                return m_shieldingThickness;
            }
            set
            {
                if (m_shieldingThickness != value)
                {
                    m_shieldingThickness = value;
                    RaisePropertyChanged("ShieldingThickness");
                }
            }
        }
        /// <summary>
        /// Readable and writable, so grid binding and reflection that read properties can show
        /// this value.
        /// </summary>
        public string SheathType
        {
            get
            {
                return m_sheathType;
            }
            set
            {
                if (m_sheathType != value)
                {
                    m_sheathType = value;
                    RaisePropertyChanged("SheathType");
                }
            }
        }
        public float SheathThickness
        {
            get
            {
                return m_sheathThickness;
            }
            set
            {
                if (m_sheathThickness != value)
                {
                    m_sheathThickness = value;
                    RaisePropertyChanged("SheathThickness");
                }
            }
        }
        /// <summary>
        /// Readable and writable like SheathType; the stored value can be read back through this class.
        /// </summary>
        public string ShArmorType
        {
            get
            {
                return m_shArmorType;
            }
            set
            {
                if (m_shArmorType != value)
                {
                    m_shArmorType = value;
                    RaisePropertyChanged("ShArmorType");
                }
            }
        }
        public float ShArmorThickness
        {
            get
            {
                return m_shArmorThickness;
            }
            set
            {
                if (m_shArmorThickness != value)
                {
                    m_shArmorThickness = value;
                    RaisePropertyChanged("ShArmorThickness");
                }
            }
        }
        public string JacketType
        {
            get
            {
                if (string.IsNullOrEmpty(m_jacketType))
                {
                    // Defaults to the text "None" on null or empty, stored without an event; the
                    // setter still compares the raw field, so the first assignment of "None" on an
                    // unread instance raises PropertyChanged.
                    m_jacketType = "None";
                }
                return m_jacketType;
            }
            set
            {
                if (m_jacketType != value)
                {
                    m_jacketType = value;
                    RaisePropertyChanged("JacketType");
                }
            }
        }
        public float JacketThick
        {
            get
            {
                return m_jacketThick;
            }
            set
            {
                if (m_jacketThick != value)
                {
                    m_jacketThick = value;
                    RaisePropertyChanged("JacketThick");
                }
            }
        }
        public float CableOD
        {
            get
            {
                return m_cableOD;
            }
            set
            {
                if (m_cableOD != value)
                {
                    m_cableOD = value;
                    RaisePropertyChanged("CableOD");
                }
            }
        }
        /// <summary>
        /// Readable and writable; a bound grid can display and read back the construction type.
        /// </summary>
        public string CondConstructType
        {
            get
            {
                return m_condConstructType;
            }
            set
            {
                if (m_condConstructType != value)
                {
                    m_condConstructType = value;
                    RaisePropertyChanged("CondConstructType");
                }
            }
        }
        public float CableWeight
        {
            get
            {
                return m_cableWeight;
            }
            set
            {
                if (m_cableWeight != value)
                {
                    m_cableWeight = value;
                    RaisePropertyChanged("CableWeight");
                }
            }
        }
        public float MaxTension
        {
            get
            {
                return m_maxTension;
            }
            set
            {
                if (m_maxTension != value)
                {
                    m_maxTension = value;
                    RaisePropertyChanged("MaxTension");
                }
            }
        }
        public float MaxSWPres
        {
            get
            {
                return m_maxSWPres;
            }
            set
            {
                if (m_maxSWPres != value)
                {
                    m_maxSWPres = value;
                    RaisePropertyChanged("MaxSWPres");
                }
            }
        }
        /// <summary>
        /// The only integer-typed property; the constructor also takes it as a short, so a caller
        /// holding an int must cast.
        /// </summary>
        public short GrdNum
        {
            get
            {
                return m_grdNum;
            }
            set
            {
                if (m_grdNum != value)
                {
                    m_grdNum = value;
                    RaisePropertyChanged("GrdNum");
                }
            }
        }
        public string GrdSize
        {
            get
            {
                return m_grdSize;
            }
            set
            {
                if (m_grdSize != value)
                {
                    m_grdSize = value;
                    RaisePropertyChanged("GrdSize");
                }
            }
        }
        private void RaisePropertyChanged(string name)
        {
            // Copying the delegate to a local before the null check means a handler removed on
            // another thread between the check and the call cannot cause a NullReferenceException;
            // with no subscribers nothing happens.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                // The sender is this instance and the arguments carry only the property name, so a
                // listener reads the property again to get the new value.
                handler(this, new PropertyChangedEventArgs(name));
            }
        }

        /// <summary>
        /// Declared virtual; RaisePropertyChanged invokes this class's own event field, so a
        /// derived class that overrides add and remove to store handlers elsewhere will not have
        /// them invoked by it.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Part of the standard dispose pattern: disposing is true when called from Dispose(), and
        /// a derived class that owns resources overrides this to release them.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
            this.Dispose(true);
            // This class declares no finalizer, so suppressing finalization matters only if a
            // derived class adds one.
            GC.SuppressFinalize(this);
        }
    }
}
