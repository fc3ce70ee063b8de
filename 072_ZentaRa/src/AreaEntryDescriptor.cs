namespace ZentaRa {
    public class AreaEntryDescriptor
    {
        public string Area { get { return m_Area; } }
        public int AreaNumber { get { return m_AreaNumber; } }
        public string AreaDescription { get {
            // An empty description falls back to the area number, so the displayed text is never
            // empty.
            if (m_AreaDescription.Length == 0)
                return m_AreaNumber.ToString();
            return m_AreaDescription;
        } }
        public string MeterID { get { return m_MeterID; } }
        public string MType { get { return m_MType; } }
        private string m_MType = "I";

        private string m_Area;

        private int m_AreaNumber;

        private string m_AreaDescription;

        private string m_MeterID;

        private static System.Collections.Hashtable s_AreaNameHack = new System.Collections.Hashtable();

        public AreaEntryDescriptor(string area, string descr, string meter, string mType)
            : this(area, descr, meter) {
            // The type comes from Tags.MType, which the query limits to 'I' or 'G'; the
            // three-argument constructor keeps the default "I".
            m_MType = mType.Trim();
        }


        public AreaEntryDescriptor(string area, string descr, string meter) {
            // The snapshot DB holds no area number: when everything after the first character
            // is numeric it is taken as the area number, otherwise a running number is assigned.
            m_Area = area.Trim();
            // When the area is empty or a single character there is nothing after the first
            // character, so it gets a running number.
            string temp = string.Empty;
            if (m_Area.Length > 0)
                temp = m_Area.Substring(1);
            // A trailing-digit trim that leaves nothing means every character after the first is a
            // digit, so "A12" yields 12 while "AB2" falls to the running number.
            if (temp.Length > 0 && temp.TrimEnd("0123456789".ToCharArray()).Length == 0) {
                try {
                    // Digits too long for an int overflow here; the exception is swallowed, the
                    // area keeps number 0 and is not recorded in the shared table.
                    m_AreaNumber = System.Convert.ToInt32(temp);
                    // Recording numeric areas in the shared table also raises its Count, so later
                    // running numbers start above the number of areas seen so far.
                    AreaEntryDescriptor.s_AreaNameHack[m_Area] = m_AreaNumber;
                } catch { }
            } else {
                if (AreaEntryDescriptor.s_AreaNameHack.Contains(m_Area)) {
                    // The table is static, so one area name keeps the same number across every
                    // list built in this process.
                    m_AreaNumber = (int)AreaEntryDescriptor.s_AreaNameHack[m_Area];
                } else {
                    // Running number is Count + 1 at the moment the name is first seen, e.g. with
                    // "A1" and "A2" recorded, a new "XYZ" becomes 3. It can collide with a numeric
                    // area read later, such as "A3".
                    m_AreaNumber = AreaEntryDescriptor.s_AreaNameHack.Count + 1;
                    AreaEntryDescriptor.s_AreaNameHack[m_Area] = m_AreaNumber;
                }
            }
            // Description and meter must not be null; rows from GetAreaList and GetAreaNameList
            // always pass strings because DataRow values are converted with ToString.
            m_AreaDescription = descr.Trim();
            m_MeterID = meter.Trim();
        }


        // This static method selects the scanned area tags in the Tags table together with the area
        // description from the MAZDescriptions table.  Each result row is wrapped into a new
        // AreaEntryDescriptor object and then added to the collection.
        public static System.Collections.Generic.List<AreaEntryDescriptor> GetAreaList(uint serverNo) {
            System.Collections.Generic.List<AreaEntryDescriptor> list = new System.Collections.Generic.List<AreaEntryDescriptor>();
            // A null table means no snapshot connection is configured; the caller then gets an
            // empty list, never null.
            System.Data.DataTable areaData = AreaEntryDescriptor.GetAreaData(serverNo);
            if (areaData != null) {
                AreaEntryDescriptor desc;
                foreach (System.Data.DataRow row in areaData.Rows) {
                    // Column order follows the SELECT in GetAreaData: area, description, component
                    // name, type. A NULL description reaches here as an empty string and shows as
                    // the area number.
                    desc = new AreaEntryDescriptor(row[0].ToString(),
                                                   row[1].ToString(),
                                                   row[2].ToString(),
                                                   row[3].ToString());
                    list.Add(desc);
                }
            }
            return list;
        }


        public static System.Data.DataTable GetAreaData(uint serverNo) {
            System.Data.DataTable rval = null;
            // Get the snapshot server
            System.Configuration.ConnectionStringSettings connSet = TalvaNor.DataConsistencyAccess.GetConnectionStringSettings(
                serverNo, TalvaNor.DATABASE_ENTITIES.ETSNAPSHOT, "ETSnapshot");
            if (connSet != null) {
                // Execute this SQL.
                string sqlStr = "SELECT Tags.MArea,(SELECT Description FROM MAZDescriptions WHERE Descr=Tags.MArea) AS AreaID, Tags.ComponentName, Tags.MType FROM Tags WHERE (Tags.MType='I' OR Tags.MType='G') AND Tags.VarName='oMWScanned' ORDER BY Tags.MArea, Tags.ComponentName";
                rval = TalvaNor.DataConsistencyAccess.GetDataTable(connSet, sqlStr);
            }
            return rval;
        }


        /// <summary>
        /// This method is put in here temporarily to retrofit an equipment list to build datatables off
        /// of.  Until flexible datatables can be built, this needs to be here to populate the dropdownlist
        /// for the equipment name in the gridview.  Then we'll get rid of this and let people type their own
        /// areas.
        /// </summary>
        public static System.Collections.Generic.List<AreaEntryDescriptor> GetAreaNameList(uint serverNo) {
            System.Collections.Generic.List<AreaEntryDescriptor> list = new System.Collections.Generic.List<AreaEntryDescriptor>();
            System.Data.DataTable areaData = AreaEntryDescriptor.GetAreaNameData(serverNo);
            if (areaData != null) {
                AreaEntryDescriptor desc;
                foreach (System.Data.DataRow row in areaData.Rows) {
                    // There is no meter here, so MeterID is empty and MType keeps its default of
                    // "I".
                    desc = new AreaEntryDescriptor(row[0].ToString(),
                                                   row[1].ToString(),
                                                   string.Empty);
                    list.Add(desc);
                }
            }
            return list;
        }


        private static System.Data.DataTable GetAreaNameData(uint serverNo) {
            System.Data.DataTable rval = null;
            // Get the snapshot server
            System.Configuration.ConnectionStringSettings connSet = TalvaNor.DataConsistencyAccess.GetConnectionStringSettings(
                serverNo, TalvaNor.DATABASE_ENTITIES.ETSNAPSHOT, "ETSnapshot");
            if (connSet != null) {
                // Execute this SQL.
                string sqlStr = "SELECT Descr, Description FROM MAZDescriptions";
                rval = TalvaNor.DataConsistencyAccess.GetDataTable(connSet, sqlStr);
            }
            return rval;
        }


    }
}
