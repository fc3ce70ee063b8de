using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using FenbeRex;

namespace LorraTix
{
    [Serializable]
    public class CLocationProperty : CurveValue, IComparable, ICloneable, System.Runtime.Serialization.ISerializable
    {
        /// <summary>
        /// Version of the stored data.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal float m_Version = s_CurrentVersion;

        [System.Xml.Serialization.XmlIgnore]
        internal System.Drawing.PointF m_Location = System.Drawing.PointF.Empty;

        protected static readonly float s_CurrentVersion = CGraphProperties.s_CurrentVersion;
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="CLocationProperty"/> class.
        /// </summary>
        public CLocationProperty()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CLocationProperty"/> class.
        /// </summary>
        /// <param name="si">The <see cref="T:System.Runtime.Serialization.SerializationInfo"/> to populate with data. </param>
        /// <param name="context">The destination (see <see cref="T:System.Runtime.Serialization.StreamingContext"/>) for this serialization. </param>
        /// <exception cref="T:System.NullReferenceException">The class name is null or <see cref="P:System.Runtime.Serialization.SerializationInfo.ClassName"/> is zero (0). </exception>
        protected CLocationProperty(System.Runtime.Serialization.SerializationInfo si, System.Runtime.Serialization.StreamingContext context)
        {
            m_Version = CGraphProperties.GetVersion(si);
            // Data saved before version 5.02001 used the field name "m_Location" as its key, and
            // later data uses "Location". The same threshold has to hold here and in
            // GetObjectData, or saved positions will not be found when they are read back.
            if (m_Version < 5.02001f)
            {
                m_Location = (PointF)si.GetValue("m_Location", typeof(PointF));
            }
            else
            {
                m_Location = (PointF)si.GetValue("Location", typeof(PointF));
            }
        }

        /// <summary>
        /// Populates a <see cref="T:System.Runtime.Serialization.SerializationInfo"/> with the data needed to serialize the target object.
        /// </summary>
        /// <param name="si">The <see cref="T:System.Runtime.Serialization.SerializationInfo"/> to populate with data.</param>
        /// <param name="context">The destination (see <see cref="T:System.Runtime.Serialization.StreamingContext"/>) for this serialization. </param>
        /// <exception cref="T:System.Security.Permissions.SecurityPermission">
        /// The immediate caller does not have infrastructure permission. 
        /// </exception>
        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter = true)]
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo si, System.Runtime.Serialization.StreamingContext context)
        {
            // Stores at least the current version, so a location loaded from an older file is
            // always written back with the current version and the "Location" key. This keeps the
            // version and the key name in step for the next load.
            si.AddValue("Version", Math.Max(m_Version, s_CurrentVersion));
            si.AddValue("Location", m_Location);
        }
        #endregion
        #region ICloneable Members

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>
        /// A new object that is a copy of this instance.
        /// </returns>
        public object Clone()
        {
            // Builds the copy with a fresh CLocationProperty, not with the runtime type of this
            // instance. A subclass that needs its own type to survive cloning has to override
            // this.
            CLocationProperty obj = new CLocationProperty();
            obj.Copy(this);
            return obj;
        }

        /// <summary>
        /// Copies the specified other.
        /// </summary>
        /// <param name="Other">The other.</param>
        internal virtual void Copy(CLocationProperty Other)
        {
            m_Location = Other.m_Location;
            // Copies the version together with the location, so a clone of data loaded from an
            // older file keeps the older version number until it is saved.
            m_Version = Other.m_Version;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the x.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public float X
        {
            get { return m_Location.X; }
            set { m_Location.X = value; }
        }
        /// <summary>
        /// Gets or sets the y.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public float Y
        {
            get { return m_Location.Y; }
            set { m_Location.Y = value; }
        }
        /// <summary>
        /// Gets a value indicating whether this instance is empty.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is empty; otherwise, <c>false</c>.
        /// </value>
        public bool IsEmpty
        {
            // True only when X and Y are both exactly zero, so a real position at the origin also
            // counts as empty.
            get { return m_Location.IsEmpty; }
        }
        #endregion

        #region Functions
        /// <summary>
        /// Sets the location from the specified point.
        /// </summary>
        /// <param name="point">The point.</param>
        internal void SetLocation(Point point)
        {
            // The whole-number coordinates widen to float without any loss for screen-sized
            // values.
            m_Location.X = point.X;
            m_Location.Y = point.Y;
        }

        /// <summary>
        /// Sets the location from the specified point.
        /// </summary>
        /// <param name="point">The point.</param>
        internal void SetLocation(PointF point)
        {
            m_Location.X = point.X;
            m_Location.Y = point.Y;
        }
        #endregion
        #region IComparable Members
        /// <summary>
        /// Compares to.
        /// </summary>
        /// <param name="obj">The obj.</param>
        /// <returns></returns>
        public int CompareTo(object obj)
        {
            // Null or an object of another type gives -1, so this instance always sorts before it.
            // This is not symmetric: the other object, when asked, does not give +1.
            CLocationProperty objproperty = obj as CLocationProperty;
            int icom = -1;
            if (objproperty != null)
            {
                // Orders by X first and uses Y only to break ties. For example, (1,9) sorts before
                // (2,0), and (1,2) sorts before (1,3). float.CompareTo puts NaN before every other
                // value.
                icom = m_Location.X.CompareTo(objproperty.m_Location.X);
                if (icom == 0)
                    icom = m_Location.Y.CompareTo(objproperty.m_Location.Y);
            }
            return icom;
        }

        #endregion
    }
}
