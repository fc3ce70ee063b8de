using System;

namespace TDUpdate
{
    /// <summary>Properties of the "to" slots 22 and 23, which the ArcGIS exchange also fills from the connection table.</summary>
    public partial class GNConsData
    {
        public String To22Type { get { return to22Type; } set { to22Type = value; } }
        public String To22OID { get { return to22Oid; } set { to22Oid = value; } }
        public String To22UID { get { return to22Uid; } set { to22Uid = value; } }
        public String To23Type { get { return to23Type; } set { to23Type = value; } }
        public String To23OID { get { return to23Oid; } set { to23Oid = value; } }
        public String To23UID { get { return to23Uid; } set { to23Uid = value; } }
    }
}
