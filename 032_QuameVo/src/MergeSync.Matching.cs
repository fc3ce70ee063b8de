/*
 * Lines up the components and time-current curves (TCCs) of a From project and a To project so the
 * merge can compare them row by row and table by table. Per-component counts held in two
 * hashtables drive padding of the From and To datasets with blank rows. The names from both
 * hashtables form a sorted master list. Each component's To rows are then reordered into a sorted
 * dataset, matched on a GUID column or on ID/IID. TCC tables are matched on their GUID into a
 * separate sorted dataset, with empty placeholder tables where a side has no counterpart. The
 * remaining predicates decide, by ID or by GUID, whether two connected elements sit at the same
 * location and whether both ends of a connection are present in a list of merged results.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using System.Collections;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using TELTERIX;

namespace QuameVo
{
    public partial class MergeSync
    {
        /// <summary>
        /// This method adds rows to both datatables to account for components that exist in either.
        /// </summary>
        private void AddRequiredRowstoDatatables()
        {
            // Both hashtables key on a component name that is also the DataTable name in
            // m_dsFromPS and m_dsToPS. Their values are counts, held as text, that are compared
            // against DataTable row counts below.
            System.Collections.IDictionaryEnumerator enumFromPS = this.m_htFromPSComps.GetEnumerator();
            System.Collections.IDictionaryEnumerator enumToPS = this.m_htToPSComps.GetEnumerator();
            System.Data.DataTable tblFromPS;
            System.Data.DataTable tblToPS;
            System.Data.DataRow row;
            string fromkey;
            string fromvalue;
            string tokey;
            string tovalue;
            System.Int32 fromcount = 0;
            System.Int32 tocount = 0;
            System.Int32 i = 0;

            m_Progress.SetTitle("Merge processing...");
            // First pass. For each From component, the To table and the From table are padded
            // against the From count stored in the hashtable, not against the From table's actual
            // row count.
            while (enumFromPS.MoveNext())
            {
                fromkey = enumFromPS.Key.ToString();
                fromvalue = enumFromPS.Value.ToString();
                try
                {
                    // If parsing fails, a message is shown and fromcount is not reset, so it keeps
                    // the value from the previous component, or 0 for the first one.
                    fromcount = System.Convert.ToInt32(fromvalue);
                }
                catch (System.FormatException e)
                {
                    System.Windows.Forms.MessageBox.Show("The Input string is not a sequence of digits");
                }
                // A component with no To table is skipped in this pass. DetermineCompsMatch has
                // its own branches for a table that exists on only one side.
                if ((tblToPS = m_dsToPS.Tables[fromkey]) != null)
                {
                    if (tblToPS.Rows.Count < fromcount)
                    {
                        row = m_dsToPS.Tables[fromkey].NewRow();
                        row.ItemArray[0] = null;
                        // Example: a From count of 5 and a To table of 3 rows give tocount 2, so
                        // two blank rows are appended to the To table.
                        tocount = fromcount - tblToPS.Rows.Count;
                        for (i = 0; i < tocount; i++)
                        {
                            // Each Add attaches the current detached row, and a fresh NewRow
                            // follows because one DataRow instance cannot be added to a table
                            // twice.
                            tblToPS.Rows.Add(row);
                            row = tblToPS.NewRow();
                        }
                        row = null;
                    }
                    else if (tblToPS.Rows.Count > fromcount)
                    {
                        // This path assumes a From table of the same name exists. Example: a To
                        // table of 7 rows against a From count of 5 appends 2 blank rows to the
                        // From table.
                        tblFromPS = m_dsFromPS.Tables[fromkey];
                        row = m_dsFromPS.Tables[fromkey].NewRow();
                        fromcount = tblToPS.Rows.Count - fromcount;
                        for (i = 0; i < fromcount; i++)
                        {
                            tblFromPS.Rows.Add(row);
                            row = tblFromPS.NewRow();
                        }
                    }
                }
            }
            // Second pass, mirroring the first: each To count is compared with the From table's
            // rows. Tables the first pass already evened out add nothing here unless the To count
            // disagrees with them.
            while (enumToPS.MoveNext())
            {
                tokey = enumToPS.Key.ToString();
                tovalue = enumToPS.Value.ToString();
                // Resetting before the parse makes a failed parse count as zero in this pass,
                // unlike the first pass, which keeps the previous value.
                tocount = 0;
                tocount = 0;
                try
                {
                    tocount = System.Convert.ToInt32(tovalue);
                }
                catch (System.FormatException e)
                {
                    System.Windows.Forms.MessageBox.Show("The Input string is not a sequence of digits");
                }
                if ((tblFromPS = m_dsFromPS.Tables[tokey]) != null)
                {
                    // Example: a To count of 4 against a From table of 1 row gives fromcount 3, so
                    // three blank rows go into the From table.
                    if (tblFromPS.Rows.Count < tocount)
                    {
                        row = m_dsFromPS.Tables[tokey].NewRow();
                        row.ItemArray[0] = null;
                        fromcount = tocount - tblFromPS.Rows.Count;
                        for (i = 0; i < fromcount; i++)
                        {
                            tblFromPS.Rows.Add(row);
                            row = tblFromPS.NewRow();
                        }
                        row = null;
                    }
                    else if (tblFromPS.Rows.Count > tocount)
                    {
                        // The To side is padded by the From table's surplus. Example: a From table
                        // of 6 rows against a To count of 4 appends 2 blank rows to the To table.
                        tblToPS = m_dsToPS.Tables[tokey];
                        row = m_dsToPS.Tables[tokey].NewRow();
                        tocount = tblFromPS.Rows.Count - tocount;
                        for (i = 0; i < tocount; i++)
                        {
                            tblToPS.Rows.Add(row);
                            row = tblToPS.NewRow();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This method creates a master list of all components.
        /// </summary>
        private void FindAndSyncComps()
        {
            // m_Components is rebuilt on every call. The From names come first, then any To names
            // not already present, and the list is sorted at the end.
            System.Collections.ArrayList tblFromKeys = new System.Collections.ArrayList();
            System.Collections.ArrayList tblToKeys = new System.Collections.ArrayList();
            m_Components = new System.Collections.ArrayList();

            System.Collections.IDictionaryEnumerator fromKeys = this.m_htFromPSComps.GetEnumerator();
            string fromKey;
            while (fromKeys.MoveNext())
            {
                fromKey = fromKeys.Key.ToString();
                // Hashtable keys are distinct, so each list ends up holding each name from its own
                // table exactly once.
                if (!tblFromKeys.Contains(fromKey))
                    tblFromKeys.Add(fromKey);
            }

            fromKeys = this.m_htToPSComps.GetEnumerator();
            while (fromKeys.MoveNext())
            {
                fromKey = fromKeys.Key.ToString();
                if (!tblToKeys.Contains(fromKey))
                    tblToKeys.Add(fromKey);
            }

            foreach (object obj in tblFromKeys)
            {
                m_Components.Add(obj);
            }
            // Only To names missing from the From side are added, so a component present in both
            // projects appears once.
            foreach (object obj in tblToKeys)
            {
                if (!m_Components.Contains(obj))
                    m_Components.Add(obj);
            }

            // Sorted with the default comparer. Example: From {Bus, Load} and To {Load, Motor}
            // give [Bus, Load, Motor].
            m_Components.Sort();
        }
        /// <summary>
        /// Builds a copy of the To table for one component, ordered row by row to line up with the
        /// From table. Matching uses lordelinGUID when both tables have that column and ID or IID
        /// otherwise. Matched To rows are moved into the sorted table, and the From table is padded
        /// so both sides end up with the same row count.
        /// </summary>
        private void DetermineCompsMatch(string ComComps)
        {
            DataTable fromPStable;
            DataTable toPStable;
            DataTable filTable;

            int fromCount;
            int toCount;
            int colCount;

            m_Progress.SetTitle("Synchronizing components...");
            // Which of the four cases runs depends on which dataset holds a table for this
            // component. The count for an absent side is zero, and the column count comes from
            // whichever side exists, with From preferred when both exist.
            if (m_dsFromPS.Tables[ComComps] != null && m_dsToPS.Tables[ComComps] != null)
            {
                fromPStable = m_dsFromPS.Tables[ComComps];
                toPStable = m_dsToPS.Tables[ComComps];
                fromCount = fromPStable.Rows.Count;
                toCount = toPStable.Rows.Count;
                colCount = fromPStable.Columns.Count;
            }
            else if (m_dsFromPS.Tables[ComComps] == null && m_dsToPS.Tables[ComComps] != null)
            {
                fromPStable = m_dsFromPS.Tables[ComComps];
                toPStable = m_dsToPS.Tables[ComComps];
                fromCount = 0;
                toCount = toPStable.Rows.Count;
                colCount = toPStable.Columns.Count;
            }
            else if (m_dsFromPS.Tables[ComComps] != null && m_dsToPS.Tables[ComComps] == null)
            {
                fromPStable = m_dsFromPS.Tables[ComComps];
                toPStable = m_dsToPS.Tables[ComComps];
                fromCount = fromPStable.Rows.Count;
                toCount = 0;
                colCount = fromPStable.Columns.Count;
            }
            else // (m_dsFromPS.Tables[ComComps] == null && m_dsToPS.Tables[ComComps] == null)
            {
                fromPStable = m_dsFromPS.Tables[ComComps];
                toPStable = m_dsToPS.Tables[ComComps];
                fromCount = 0;
                toCount = 0;
                colCount = 0;
                // When neither project has the table, the user is told and the method returns
                // before any sorted table is created for this component.
                System.Windows.Forms.MessageBox.Show(String.Format("This element '{0}' does not exist in both projects. Please Contact LORDELIN.",
                    ComComps), "NORRITIX - Merge & Sync", System.Windows.Forms.MessageBoxButtons.OK);
                return;
            }
            // rowvalues is an all-null array as wide as the chosen column count. It serves as the
            // blank row that pads both the From table and the sorted table.
            object[] rowvalues = new object[colCount];

            // filTable only supplies the column layout for the sorted table, taken from From when
            // it exists and from To otherwise.
            if (fromPStable == null)
                filTable = toPStable;
            else
                filTable = fromPStable;

            // Tables.Add(name) throws DuplicateNameException if m_dsSortedToPS already has a table
            // of this name. This method can therefore run only once per component for a given
            // sorted dataset.
            m_dsSortedToPS.Tables.Add(ComComps);
            DataTable sortedTable = m_dsSortedToPS.Tables[ComComps];
            String dataType;
            for (int i = 0; i < filTable.Columns.Count; i++)
            {
                // For a plain column, DataColumn.ToString returns its name. Every sorted column
                // gets that name and is typed String.
                dataType = filTable.Columns[i].ToString();
                DataColumn addColumn = sortedTable.Columns.Add();
                addColumn.ColumnName = dataType;
                addColumn.DataType = System.Type.GetType("System.String");
            }

            if (fromPStable != null && toPStable != null)
            {
                // count tracks how many To rows have been matched and moved into sortedTable so
                // far. Rows[count - 1] below is therefore the sorted row just added for a match.
                int count = 0;

                // GUID matching is used only when both tables carry the lordelinGUID column;
                // otherwise the ID/IID branch below runs.
                if (fromPStable.Columns["lordelinGUID"] != null && toPStable.Columns["lordelinGUID"] != null)
                {
                    // The From rows are walked in order, and each matched To row is appended as it
                    // is found. This way the sorted table follows the From table's order.
                    for (int i = 0; i < fromCount; i++)
                    {
                        if (fromPStable.Rows[i]["lordelinGUID"] != null)
                        {
                            if (toPStable.Rows.Count != 0)
                            {
                                for (int j = 0; j < toPStable.Rows.Count; j++)
                                {
                                    if (toPStable.Rows[j]["lordelinGUID"] != null)
                                    {
                                        // GUIDs are compared as strings, so matching is exact and
                                        // case-sensitive.
                                        if (fromPStable.Rows[i]["lordelinGUID"].ToString() == toPStable.Rows[j]["lordelinGUID"].ToString())
                                        {
                                            count++;
                                            sortedTable.NewRow();
                                            MatchColumnData(toPStable, sortedTable);
                                            sortedTable.Rows.Add(toPStable.Rows[j].ItemArray);
                                            // Removing the matched To row stops a later From row
                                            // from matching it again and shortens later scans.
                                            // Because removal shifts the indexes, the loop breaks
                                            // at once.
                                            toPStable.Rows.Remove(toPStable.Rows[j]);
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        // The message names the component and the To row's ID. The
                                        // handler does nothing, so the scan simply goes on to the
                                        // next To row.
                                        System.Windows.Forms.MessageBox.Show(String.Format("The lordelinGUID value is missing for '{0}' - '{1}'!\r\nPlease send your FromProject & ToProject XML files to LORDELIN including this error message.", ComComps, toPStable.Rows[j]["ID"]), "NORRITIX - Merge & Sync", System.Windows.Forms.MessageBoxButtons.OK);
                                        HandleNullGUIDRow();
                                    }
                                    // Reached only for To rows that did not match on GUID, because
                                    // a match breaks out first. On the last To row, the ID/IID
                                    // fallback rescans every remaining To row for this From row.
                                    if (j == toPStable.Rows.Count - 1)
                                    {
                                        if (fromPStable.Rows[i]["ID"] != null && fromPStable.Rows[i]["IID"] != null)
                                        {
                                            for (int b = 0; b < toPStable.Rows.Count; b++)
                                            {
                                                // Either an equal ID or an equal IID is enough to
                                                // count as a match.
                                                if (fromPStable.Rows[i]["ID"].ToString() == toPStable.Rows[b]["ID"].ToString() || fromPStable.Rows[i]["IID"].ToString() == toPStable.Rows[b]["IID"].ToString())
                                                {
                                                    count++;
                                                    sortedTable.NewRow();
                                                    sortedTable.Rows.Add(toPStable.Rows[b].ItemArray);
                                                    // PdeAction rule: the sorted row keeps "Delete" only
                                                    // when From marks the row Delete and To does not.
                                                    // Every other combination clears it. Example: Delete
                                                    // on both sides gives "".
                                                    if (fromPStable.Rows[i]["PdeAction"].ToString() == "Delete" && toPStable.Rows[b]["PdeAction"].ToString() == "Delete")
                                                        sortedTable.Rows[count - 1]["PdeAction"] = "";
                                                    else if (fromPStable.Rows[i]["PdeAction"].ToString() == "Delete" && toPStable.Rows[b]["PdeAction"].ToString() != "Delete")
                                                        sortedTable.Rows[count - 1]["PdeAction"] = "Delete";
                                                    else if (fromPStable.Rows[i]["PdeAction"].ToString() != "Delete" && toPStable.Rows[b]["PdeAction"].ToString() == "Delete")
                                                        sortedTable.Rows[count - 1]["PdeAction"] = "";
                                                    else
                                                        sortedTable.Rows[count - 1]["PdeAction"] = "";
                                                    toPStable.Rows.Remove(toPStable.Rows[b]);
                                                    break;
                                                }
                                                else if (b == toPStable.Rows.Count - 1)
                                                {
                                                    // The last remaining To row also failed to match, so
                                                    // a blank row is added in place of a To partner.
                                                    sortedTable.NewRow();
                                                    sortedTable.Rows.Add(rowvalues);
                                                    sortedTable.Rows[i]["PdeAction"] = "";
                                                }
                                            }
                                        }
                                        else
                                        {
                                            System.Windows.Forms.MessageBox.Show(String.Format("The ID or IID value is missing for '{0}' - '{1}'!\r\nPlease send your FromProject & ToProject XML files to LORDELIN including this error message.", ComComps, fromPStable.Rows[i]["ID"]), "NORRITIX - Merge & Sync", System.Windows.Forms.MessageBoxButtons.OK);
                                            HandleNullGUIDRow();
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // The To table is empty, so each From row gets a blank sorted row.
                                sortedTable.NewRow();
                                sortedTable.Rows.Add(rowvalues);
                                sortedTable.Rows[i]["PdeAction"] = "";
                            }
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show(String.Format("The lordelinGUID value is missing for Component: '{0}' - '{1}'!\r\nPlease send your FromProject & ToProject XML files to LORDELIN including this error message.", ComComps, fromPStable.Rows[i]["ID"]), "NORRITIX - Merge & Sync", System.Windows.Forms.MessageBoxButtons.OK);
                            HandleNullGUIDRow();
                        }
                        // counter is the number of To rows still unmatched, using the To count
                        // taken at the start. Example: toCount 5 with 3 matches gives 2.
                        int counter = toCount - count;

                        // Leftovers are handled once, after the last From row. This branch runs
                        // when From had at least as many rows as To.
                        if (i == fromCount - 1 && fromCount >= toCount)
                        {
                            if (counter > 0)
                            {
                                // Every pass moves the first remaining To row and then steps a and
                                // counter back. Example: with counter 3, the body runs three
                                // times, each time taking row 0, until counter reaches 0. Each
                                // moved row also gets an all-null partner in the From table, so
                                // both sides grow together.
                                for (int a = 0; a < counter; a++)
                                {
                                    fromPStable.NewRow();
                                    fromPStable.Rows.Add(rowvalues);
                                    sortedTable.NewRow();
                                    sortedTable.Rows.Add(toPStable.Rows[a].ItemArray);
                                    sortedTable.Rows[a]["PdeAction"] = "";
                                    toPStable.Rows.Remove(toPStable.Rows[a]);
                                    a--;
                                    counter--;
                                }
                            }
                        }
                        else if (i == fromCount - 1 && fromCount < toCount)
                        {
                            if (counter > 0)
                            {
                                // When From had fewer rows than To, the first counter remaining To
                                // rows are copied into sortedTable without being removed, each
                                // with an all-null From partner.
                                for (int a = 0; a < counter; a++)
                                {
                                    fromPStable.NewRow();
                                    fromPStable.Rows.Add(rowvalues);
                                    sortedTable.NewRow();
                                    sortedTable.Rows.Add(toPStable.Rows[a].ItemArray);
                                    sortedTable.Rows[a]["PdeAction"] = "";
                                }
                            }
                        }

                    }
                }
                else if (fromPStable.Columns["lordelinGUID"] == null || toPStable.Columns["lordelinGUID"] == null)
                {
                    // Fallback when either table has no lordelinGUID column: rows are matched by ID
                    // or IID only.
                    for (int i = 0; i < fromCount; i++)
                    {
                        // Fallback branch: both ID and IID of the From row are checked before
                        // matching, and the PdeAction rule is the same as in the GUID branch.
                        if (fromPStable.Rows[i]["ID"] != null && fromPStable.Rows[i]["IID"] != null)
                        {
                            for (int j = 0; j < toPStable.Rows.Count; j++)
                            {
                                if (toPStable.Rows[j]["ID"] != null && toPStable.Rows[j]["IID"] != null)
                                {
                                    if (fromPStable.Rows[i]["ID"].ToString() == toPStable.Rows[j]["ID"].ToString() || fromPStable.Rows[i]["IID"].ToString() == toPStable.Rows[j]["IID"].ToString())
                                    {
                                        count++;
                                        sortedTable.NewRow();
                                        // The matched To row is appended in From order and then
                                        // removed, with the same reasons and PdeAction outcome as
                                        // in the GUID branch.
                                        sortedTable.Rows.Add(toPStable.Rows[j].ItemArray);
                                        if (fromPStable.Rows[i]["PdeAction"].ToString() == "Delete" && toPStable.Rows[j]["PdeAction"].ToString() == "Delete")
                                            sortedTable.Rows[count - 1]["PdeAction"] = "";
                                        else if (fromPStable.Rows[i]["PdeAction"].ToString() == "Delete" && toPStable.Rows[j]["PdeAction"].ToString() != "Delete")
                                            sortedTable.Rows[count - 1]["PdeAction"] = "Delete";
                                        else if (fromPStable.Rows[i]["PdeAction"].ToString() != "Delete" && toPStable.Rows[j]["PdeAction"].ToString() == "Delete")
                                            sortedTable.Rows[count - 1]["PdeAction"] = "";
                                        else
                                            sortedTable.Rows[count - 1]["PdeAction"] = "";
                                        toPStable.Rows.Remove(toPStable.Rows[j]);
                                        break;
                                    }
                                    else if (j == toPStable.Rows.Count - 1)
                                    {
                                        // Reached when the last To row does not match, so this
                                        // From row gets a blank sorted row.
                                        sortedTable.NewRow();
                                        sortedTable.Rows.Add(rowvalues);
                                        sortedTable.Rows[i]["PdeAction"] = "";
                                    }
                                }
                                else
                                {
                                    // A To row lacking ID or IID is reported by its ID and passed
                                    // to a handler that does nothing, and the scan continues.
                                    System.Windows.Forms.MessageBox.Show(String.Format("The ID or IID value is missing for Component: '{0}' - '{1}'!\r\nPlease send your FromProject & ToProject XML files to LORDELIN including this error message.", ComComps, toPStable.Rows[j]["ID"]), "NORRITIX - Merge & Sync", System.Windows.Forms.MessageBoxButtons.OK);
                                    HandleNullIDAndIIDRow();
                                }
                            }
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show(String.Format("The ID or IID value is missing for Component: '{0}' - '{1}'!\r\nPlease send your FromProject & ToProject XML files to LORDELIN including this error message.", ComComps, fromPStable.Rows[i]["ID"]), "NORRITIX - Merge & Sync", System.Windows.Forms.MessageBoxButtons.OK);
                            HandleNullGUIDRow();
                        }
                        // The leftover handling below repeats the GUID branch's handling, with
                        // counter again computed as the initial To count minus matches.
                        int counter = toCount - count;

                        if (i == fromCount - 1 && fromCount >= toCount)
                        {
                            if (counter > 0)
                            {
                                for (int a = 0; a < counter; a++)
                                {
                                    fromPStable.NewRow();
                                    fromPStable.Rows.Add(rowvalues);
                                    sortedTable.NewRow();
                                    sortedTable.Rows.Add(toPStable.Rows[a].ItemArray);
                                    sortedTable.Rows[a]["PdeAction"] = "";
                                    toPStable.Rows.Remove(toPStable.Rows[a]);
                                    a--;
                                    counter--;
                                }
                            }
                        }
                        else if (i == fromCount - 1 && fromCount < toCount)
                        {
                            if (counter > 0)
                            {
                                for (int a = 0; a < counter; a++)
                                {
                                    fromPStable.NewRow();
                                    fromPStable.Rows.Add(rowvalues);
                                    sortedTable.NewRow();
                                    sortedTable.Rows.Add(toPStable.Rows[a].ItemArray);
                                }
                            }
                        }
                    }
                }
            }
            else if (fromPStable == null)
            {
                // The component exists only in To. A From table is created in m_dsFromPS with the
                // To column names, all typed String.
                int toCount1 = toPStable.Rows.Count;
                int colCount1 = toPStable.Columns.Count;
                fromPStable = m_dsFromPS.Tables.Add(ComComps);
                object[] rowvalues1 = new object[colCount];
                for (int i = 0; i < colCount1; i++)
                {
                    DataColumn addColumn1 = fromPStable.Columns.Add();
                    addColumn1.ColumnName = toPStable.Columns[i].ToString();
                    addColumn1.DataType = System.Type.GetType("System.String");
                }
                // Each To row is copied into sortedTable unchanged, in its existing order.
                for (int i = 0; i < toCount1; i++)
                {
                    rowvalues1 = toPStable.Rows[i].ItemArray;
                    sortedTable.Rows.Add(rowvalues1);
                }
                // Each To row gets an all-null partner in the new From table so both sides have
                // the same row count, and the copied sorted row's PdeAction is cleared.
                for (int i = 0; i < toPStable.Rows.Count; i++)
                {
                    fromPStable.NewRow();
                    fromPStable.Rows.Add(rowvalues);
                    sortedTable.Rows[i]["PdeAction"] = "";
                }
            }
            else if (toPStable == null)
            {
                // The component exists only in From. Each From row gets a blank sorted row, and
                // its own PdeAction is cleared.
                for (int i = 0; i < fromPStable.Rows.Count; i++)
                {
                    sortedTable.NewRow();
                    sortedTable.Rows.Add(rowvalues);
                    fromPStable.Rows[i]["PdeAction"] = "";
                }
            }
        }

        /// <summary>
        /// Returns true only when either XML document has at least one element directly under a
        /// TCCS element below PDE and the data file's extension is .ota in any letter case.
        /// Example: "Plant.OTA" becomes ".ota" and yields true, while "Plant.xml" yields false even
        /// with TCCs present.
        /// </summary>
        public Boolean ContainsTCCs()
        {
            if ((MasterXmlDoc.SelectNodes("//PDE//TCCS/*").Count > 0) || (InputXmlDoc.SelectNodes("//PDE//TCCS/*").Count > 0))
            {
                string fileName = m_DataFilePathAndName;
                // Path.GetExtension includes the leading dot, and lowering the case makes the
                // comparison ignore case.
                string fileExtension = Path.GetExtension(fileName).ToLower();
                if (0 == fileExtension.CompareTo(".ota"))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Matches time-current curves between the projects. Each TCC is its own DataTable, and its
        /// first row carries TCC_ID, TCC_IID and TCC_OtiGUID. The m_dsTCCSorted dataset is
        /// filled so that table i lines up with From TCC i. An empty table is used where there is
        /// no match, and To-only TCCs are added at the end together with empty From twins.
        /// </summary>
        private void DetermineTCCMatch()
        {
            this.m_Progress.SetTitle("Loading Star TCCs...");
            // Loading order matters: From TCCs come from InputXmlDoc and To TCCs from
            // MasterXmlDoc, and the later matching reads m_dsTCCFm and m_dsTCCTo.
            this.GetXmlTCC(this.InputXmlDoc, this.m_dsTCCFm);
            this.GetXmlTCCDumpsters(this.InputXmlDoc);
            this.GetXmlTCC(this.MasterXmlDoc, this.m_dsTCCTo);

            this.m_Progress.SetValue(52);
            
            DataSet tblFromTccDS = new DataSet();
            DataTable tblFromTCC = new DataTable();
            DataTable tblToTCC;
            DataTable tblFiltrTCC;
            int fromCount = 0;
            int toCount = 0;
            int colCount = 0;
            int counter = 0;
            
            this.m_Progress.SetTitle("Synchronizing Star TCCs...");
            
            // The loop walks a copy of the From set because the end of the loop appends empty twin
            // tables to m_dsTCCFm. The copy keeps the loop from seeing those tables.
            tblFromTccDS= this.m_dsTCCFm.Copy();
            fromCount = tblFromTccDS.Tables.Count;
            toCount = this.m_dsTCCTo.Tables.Count;
            // colCount holds the initial number of To TCCs and counter the matches so far. When
            // they are equal, every To TCC has been used.
            colCount = toCount;

            if (fromCount > 0)
            {
                this.m_Progress.SetRange(53, 100, fromCount);
                for (int i = 0; i < fromCount; i++)
                {
                    this.m_Progress.Increment();
                    tblFromTCC = tblFromTccDS.Tables[i];
                    int tblFromTCCCount = tblFromTCC.Rows.Count;

                    if (counter != colCount)
                    {
                        // Every TCC table is read through row 0, so each one must have at least
                        // one row. Matching below compares only TCC_OtiGUID.
                        String tblFromTCCID = tblFromTCC.Rows[0]["TCC_ID"].ToString();
                        String tblFromTCCIID = tblFromTCC.Rows[0]["TCC_IID"].ToString();
                        String tblFromTccOTIGUID = tblFromTCC.Rows[0]["TCC_OtiGUID"].ToString();
                        if (toCount > 0)
                        {
                            for (int j = 0; j < this.m_dsTCCTo.Tables.Count; j++)
                            {

                                tblToTCC = this.m_dsTCCTo.Tables[j];
                                int tblToTCCCount = tblToTCC.Rows.Count;
                                String tblToTCCID = tblToTCC.Rows[0]["TCC_ID"].ToString();
                                String tblToTCCIID = tblToTCC.Rows[0]["TCC_IID"].ToString();
                                String tblToTccOTIGUID = tblToTCC.Rows[0]["TCC_OtiGUID"].ToString();
                                
                                // On a GUID match, a copy of the To table goes into the sorted
                                // set, and the To table is removed so no other From TCC can take
                                // it.
                                if (tblFromTccOTIGUID == tblToTccOTIGUID)
                                {
                                    counter++;
                                    this.m_dsTCCSorted.Tables.Add(tblToTCC.Copy());
                                    this.m_dsTCCTo.Tables.Remove(tblToTCC);
                                    toCount--;
                                    break;
                                }
                                else if (j == toCount - 1)
                                {
                                    // After the last To table fails to match, the sorted set gets
                                    // a placeholder with the From table's columns and one all-null
                                    // row.
                                    if (fromCount - counter > 0)
                                    {
                                        tblFiltrTCC = new DataTable();
                                        for (int f = 0; f < tblFromTCC.Columns.Count; f++)
                                        {
                                            DataColumn addColumn = tblFiltrTCC.Columns.Add();
                                            addColumn.ColumnName = tblFromTCC.Columns[f].ToString();
                                            addColumn.DataType = System.Type.GetType("System.String");
                                        }
                                        object[] rowvalues = new object[tblFromTCC.Columns.Count];
                                        tblFiltrTCC.NewRow();
                                        tblFiltrTCC.Rows.Add(rowvalues);
                                        this.m_dsTCCSorted.Tables.Add(tblFiltrTCC.Copy());
                                    }
                                }
                            }
                        }
                        else if (toCount == 0 && fromCount != 0)
                        {
                            tblFiltrTCC = new DataTable();
                            for (int f = 0; f < 8; f++)
                            {
                                DataColumn addColumn = tblFiltrTCC.Columns.Add();
                                addColumn.ColumnName = this.m_dsTCCFm.Tables[0].Columns[f].ToString();
                                addColumn.DataType = System.Type.GetType("System.String");
                            }
                            for(int c = 0; c < this.m_dsTCCFm.Tables.Count; c++)
                                this.m_dsTCCSorted.Tables.Add(tblFiltrTCC.Copy());
                        }
                    }
                    else
                    {
                        // All To tables are used up, so each remaining From TCC gets an empty
                        // table with no rows. Example: 3 From and 1 To where From 0 matches give a
                        // sorted set of [match, empty, empty].
                        int fixit = fromCount - counter;
                        for (int k = 0; k < fixit; k++)
                        {
                            tblFiltrTCC = new DataTable();
                            for (int f = 0; f < tblFromTCC.Columns.Count; f++)
                            {
                                DataColumn addColumn = tblFiltrTCC.Columns.Add();
                                addColumn.ColumnName = tblFromTCC.Columns[f].ToString();
                                addColumn.DataType = System.Type.GetType("System.String");
                            }
                            this.m_dsTCCSorted.Tables.Add(tblFiltrTCC.Copy());
                        }
                        // The loop stops once no To tables remain.
                        if (0 == toCount)
                        {
                            break;
                        }
                    }
                    // On the last From table, every To TCC left unmatched is appended. Each gets
                    // an empty From twin with its columns and a copy of itself in the sorted set,
                    // so the two sets grow together.
                    if (i == fromCount - 1 && this.m_dsTCCTo.Tables.Count > 0)
                    {
                        for (int g = 0; g < this.m_dsTCCTo.Tables.Count; g++)
                        {
                            DataTable tblTextTCC = new DataTable();
                            for (int h = 0; h < this.m_dsTCCTo.Tables[g].Columns.Count; h++)
                            {
                                DataColumn addColumn = tblTextTCC.Columns.Add();
                                addColumn.ColumnName = this.m_dsTCCTo.Tables[g].Columns[h].ToString();
                                addColumn.DataType = System.Type.GetType("System.String");
                            }
                            this.m_dsTCCFm.Tables.Add(tblTextTCC.Copy());
                            this.m_dsTCCSorted.Tables.Add(this.m_dsTCCTo.Tables[g].Copy());
                        }
                    }
                }
            }
            else if (fromCount == 0 && toCount != 0)
            {
                // With no From TCCs at all, the placeholder takes the first eight columns of the
                // first To table, which must therefore have at least eight columns.
                this.m_Progress.SetRange(53, 100, this.m_dsTCCTo.Tables.Count);
                tblFiltrTCC = new DataTable();
                for (int f = 0; f < 8; f++)
                {
                    DataColumn addColumn = tblFiltrTCC.Columns.Add();
                    addColumn.ColumnName = this.m_dsTCCTo.Tables[0].Columns[f].ToString();
                    addColumn.DataType = System.Type.GetType("System.String");
                }
                // Each To TCC is paired with an empty From twin and copied into the sorted set,
                // and the progress bar advances once per table.
                for (int i = 0; i < this.m_dsTCCTo.Tables.Count; i++)
                {
                    this.m_Progress.Increment();
                    this.m_dsTCCFm.Tables.Add(tblFiltrTCC.Copy());
                    this.m_dsTCCSorted.Tables.Add(this.m_dsTCCTo.Tables[i].Copy());
                }
            }
        }

        /// <summary>
        /// Called after a missing-GUID message. Its body is empty, so the row stays where it is and
        /// processing goes on.
        /// </summary>
        private void HandleNullGUIDRow()
        {
            // do nothing, invalid rows are simply ignored
        }
        /// <summary>
        /// Called after a missing ID/IID message on a To row. Its body is empty as well.
        /// </summary>
        private void HandleNullIDAndIIDRow()
        {
            // do nothing, invalid rows are simply ignored
        }
        /// <summary>
        /// Decides by node IDs whether two connected elements share a location. Returns true when
        /// either ID is missing and either type is in s_Proxies, and false when an ID is missing
        /// and neither type is. It also returns true when the existing and merging containment data
        /// for an end differ. Otherwise it compares the parent data of the two ends.
        /// </summary>
        private bool ElementsAreOnSameLevelX(string FromID, string ToID, string fElementType, string tElementType)
        {
            string mergingNodeData = null;
            string existingNodeData = null;
            
            if (null == ToID || null == FromID || ToID == String.Empty || FromID == String.Empty)
            {
                if (s_Proxies.Contains(fElementType) || s_Proxies.Contains(tElementType))
                    return true;
                else
                    return false;
            }
            else
            {
                // The element is at the root level if its ID doesn't exist in the containment hashtable
                if (m_hExistingNodes.ContainsKey(ToID))
                    existingNodeData = m_hExistingNodes[ToID].ToString();
                // A side whose map lacks ToID leaves its variable null. So if only one map holds
                // ToID, the values differ and the method returns true.
                if (m_hMergingNodes.ContainsKey(ToID))
                    mergingNodeData = m_hMergingNodes[ToID].ToString();
                if (mergingNodeData != existingNodeData)
                    return true;  // This is ok for the physical (root) level
                else // if there is an equality then check if they have same location members or not.
                {
                    if ("CONTINUATION" == fElementType)
                    {
                        // For a From continuation, FromID is swapped for the remote connector's
                        // other end. That is Element1 when Element2 is ToID, otherwise Element2 if
                        // set, else Element1. These lookups sit outside any try, so a failure here
                        // reaches the caller.
                        if (RemoteConnectorsListFrom[m_hMergingNodes[FromID].ToString()].Element2 == ToID)
                        {
                            FromID = RemoteConnectorsListFrom[m_hMergingNodes[FromID].ToString()].Element1;
                        }
                        else
                        {
                            if (RemoteConnectorsListFrom[m_hMergingNodes[FromID].ToString()].Element2 == null)
                                FromID = RemoteConnectorsListFrom[m_hMergingNodes[FromID].ToString()].Element1;
                            else if (RemoteConnectorsListFrom[m_hMergingNodes[FromID].ToString()].Element2 != null)
                                FromID = RemoteConnectorsListFrom[m_hMergingNodes[FromID].ToString()].Element2;
                        }
                    }
                    else if ("CONTINUATION" == tElementType)
                    {
                        // For a To continuation, ToID is swapped in the same way for a connector
                        // end, and the containment data is then looked up again for the new ToID.
                        if (RemoteConnectorsListFrom[m_hMergingNodes[ToID].ToString()].Element2 == FromID)
                        {
                            if (RemoteConnectorsListFrom[m_hMergingNodes[ToID].ToString()].Element1 != null)
                                ToID = RemoteConnectorsListFrom[m_hMergingNodes[ToID].ToString()].Element1;
                            else if (RemoteConnectorsListFrom[m_hMergingNodes[ToID].ToString()].Element2 != null)
                                ToID = RemoteConnectorsListFrom[m_hMergingNodes[ToID].ToString()].Element2;
                        }
                        else
                        {
                            if (RemoteConnectorsListFrom[m_hMergingNodes[ToID].ToString()].Element2 != null)
                                ToID = RemoteConnectorsListFrom[m_hMergingNodes[ToID].ToString()].Element2;
                            else if (RemoteConnectorsListFrom[m_hMergingNodes[ToID].ToString()].Element1 != null)
                                ToID = RemoteConnectorsListFrom[m_hMergingNodes[ToID].ToString()].Element1;
                        }
                        // Failures while looking up the new ToID are swallowed, leaving whatever
                        // values were found before the failure.
                        try
                        {
                            if (m_hExistingNodes.ContainsKey(ToID))
                                existingNodeData = m_hExistingNodes[ToID].ToString();
                            if (m_hMergingNodes.ContainsKey(ToID))
                                mergingNodeData = m_hMergingNodes[ToID].ToString();
                        }
                        catch (Exception)
                        {
                        }
                    }
                    bool parentsAreTheSame = true;
                    // Parents are compared only when both data values are known and both parent
                    // maps hold them. A missing entry leaves the ends treated as at the same
                    // location.
                    if (existingNodeData != null && mergingNodeData != null && m_UserFromXMLParentData.ContainsKey(mergingNodeData) && m_NORRITIXToXMLParentData.ContainsKey(existingNodeData))
                    {
                        // Here a differing parent counts as a different location only when
                        // m_ignoreLocChanges is false.
                        if (m_UserFromXMLParentData[mergingNodeData].ToString() != m_NORRITIXToXMLParentData[existingNodeData].ToString() && !m_ignoreLocChanges)
                        {
                            parentsAreTheSame = false;  // they have different locations
                        }
                    }
                    if (parentsAreTheSame)
                    {
                        // check the same for the node at the other end
                        try
                        {
                            // The check is repeated for the FromID end. This second comparison
                            // does not consult m_ignoreLocChanges, and exceptions are swallowed so
                            // the current result stands.
                            if (m_hExistingNodes.ContainsKey(FromID))
                                existingNodeData = m_hExistingNodes[FromID].ToString();
                            if (m_hMergingNodes.ContainsKey(FromID))
                                mergingNodeData = m_hMergingNodes[FromID].ToString();
                            if (mergingNodeData != existingNodeData)
                                return true;
                            // if not, then another check at to see if they contain the same parents
                            if (existingNodeData != null && mergingNodeData != null && m_UserFromXMLParentData.ContainsKey(mergingNodeData) && m_NORRITIXToXMLParentData.ContainsKey(existingNodeData))
                            {
                                if (m_UserFromXMLParentData[mergingNodeData].ToString() != m_NORRITIXToXMLParentData[existingNodeData].ToString())
                                {
                                    parentsAreTheSame = false; // they have different locations
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                    return parentsAreTheSame;
                }
            }
        }
        /// <summary>
        /// GUID-based counterpart of the ID check. Missing GUIDs follow the same s_Proxies rule.
        /// Continuation GUIDs are redirected to a connector end, PROXY types return true at once,
        /// and the rest compare the From and To parent maps keyed by GUID.
        /// </summary>
        private bool ElementsAreOnSameLevelByOtiGUID(string FromGUID, string ToGUID, string fElementType, string tElementType,List<MergedResults> listToPS)
        {
            List<MergedResults> machClasses;

            if (null == FromGUID || null == ToGUID || FromGUID == String.Empty || ToGUID == String.Empty)
            {
                if (s_Proxies.Contains(fElementType) || s_Proxies.Contains(tElementType))
                    return true;
                else
                    return false;
            }
            else
            {
                machClasses = null;

                //   if is bus is accepted, then try to find the machine class where it is connected (from the database)
                //   this is done in case a resulting motor gets split in two different classes in a machine in PSOM
                if (fElementType == "NOTABUS")
                {
                    // When one side is NOTABUS, the merged results are narrowed to CXMOTOR entries
                    // with the other side's GUID and the CXMOTOR location connection type. This
                    // assumes ElementAttributeList has a CXMOTOR entry.
                    ElementAttributes attributeList = ElementAttributeList.Find(f => f.ElementType == "CXMOTOR");
                    machClasses = listToPS.FindAll(f => f.ElementType == "CXMOTOR");
                    machClasses = machClasses.FindAll(f => f.OTIGUID == ToGUID && f.ConnType == attributeList.SystemLocationInfo);
                }
                else if (tElementType == "NOTABUS")
                {
                    ElementAttributes attributeList = ElementAttributeList.Find(f => f.ElementType == "CXMOTOR");
                    machClasses = listToPS.FindAll(f => f.ElementType == "CXMOTOR");
                    machClasses = machClasses.FindAll(f => f.OTIGUID == FromGUID && f.ConnType == attributeList.SystemLocationInfo);
                }
                string mergingNodeData;
                string existingNodeData;
                mergingNodeData = string.Empty;
                existingNodeData = string.Empty;
                try
                {
                    #region getting valid case 1 parents for continuation possibility

                    string OriginalFromGUID = FromGUID;
                    string OriginalToGUID = ToGUID;

                    if (fElementType == "CONTINUATION")
                    {
                        // FromGUID is set to Element1OtiGUID when that equals ToGUID, otherwise to
                        // Element2OtiGUID. Failed lookups are swallowed by the catch below, and
                        // the GUIDs stay as they were.
                        if (RemoteConnectorsListFrom[FromGUID].Element1OtiGUID == ToGUID)
                            FromGUID = RemoteConnectorsListFrom[FromGUID].Element1OtiGUID;
                        else
                            FromGUID = RemoteConnectorsListFrom[FromGUID].Element2OtiGUID;
                    }
                    else if (tElementType == "CONTINUATION")
                    {
                        // For a To continuation, ToGUID becomes Element1OtiGUID when
                        // Element2OtiGUID equals FromGUID, otherwise Element2OtiGUID.
                        if (RemoteConnectorsListFrom[ToGUID].Element2OtiGUID == FromGUID)
                            ToGUID = RemoteConnectorsListFrom[ToGUID].Element1OtiGUID;
                        else
                            ToGUID = RemoteConnectorsListFrom[ToGUID].Element2OtiGUID;

                    }
                    #endregion
                }
                catch (Exception e) { }
                bool parentsAreTheSame = true;
                // for the case of proxies, we don't need to go any further because there is no location for them.
                if (fElementType == "PROXY" || tElementType == "PROXY")
                    return parentsAreTheSame;
                // if not, then another check at to see if they contain the same parents
                // gets the data based on the GUID now. It used to be the actual IDs.
                if (ToGUID != null && FromGUID != null && m_UserFromXMLParentData.ContainsKey(FromGUID) && m_NORRITIXToXMLParentData.ContainsKey(ToGUID))
                {
                    if (m_UserFromXMLParentData[FromGUID].ToString() != m_NORRITIXToXMLParentData[ToGUID].ToString())
                    {
                        parentsAreTheSame = false; // they have different locations

                        // Differing parents normally return false, but a NOTABUS side returns
                        // true. machClasses is non-null exactly when the NOTABUS lookup above ran.
                        if ((fElementType == "NOTABUS" || tElementType == "NOTABUS") && machClasses!= null)
                        {
                            // check if bus is part of machine being rebuilt from PSOM connections
                            return true;
                        }
                    }
                }
                return parentsAreTheSame;
            }
        }       

        /// <summary>
        /// Returns true only when listToPS has an entry for the From GUID with the From location
        /// connection type and an entry for the To GUID with the To location connection type. Any
        /// exception inside yields false. Example: From "A" has the From location, but To "B" has
        /// entries only with other connection types, which gives false.
        /// </summary>
        private bool ElementPresentForConnectionsByOtiGUID(string FromLordelinGUID, string ToLordelinGUID, List<MergedResults> listToPS, ElementAttributes fromAttributeList, ElementAttributes toAttributeList, string fromType, string toType)
        {
            bool bIsGUIDFromExists;
            List<MergedResults> fromLocations;
            List<MergedResults> toLocations;
            int cnt;

            // The anonymous object carries the parameters into the lambdas passed to FindAll.
            var find = new
            {
                FromLordelinGUID = FromLordelinGUID,
                ToLordelinGUID = ToLordelinGUID,
                fromAttributeList = fromAttributeList,
                toAttributeList = toAttributeList,
                fromType = fromType,
                toType = toType
            };

            try
            {
                bIsGUIDFromExists = false;

                if (!bIsGUIDFromExists)
                {
                    // The From GUID must appear in listToPS before the To side is looked at.
                    fromLocations = listToPS.FindAll(f => f.OTIGUID == find.FromLordelinGUID);
                    if (fromLocations.Count > 0)  // in case fromGUID returned something
                    {                        
                        if (fromLocations.FindAll(f => f.ConnType == find.fromAttributeList.SystemLocationInfo).Count > 0) // location attribute must be present in the from type result
                        {
                            toLocations = listToPS.FindAll(f => f.OTIGUID == find.ToLordelinGUID);
                            if (toLocations.Count > 0)  // in case fromGUID returned something
                            {
                                if (toLocations.FindAll(f => f.ConnType == find.toAttributeList.SystemLocationInfo).Count > 0) // location attribute must be present in the to type result
                                {
                                    bIsGUIDFromExists = true; // success! both connections exist
                                }
                            }
                        }
                    }
                    else
                    { // Maybe the fromID doesn't exist because it's a bus (which is accepted as a fromType)
                        // check to see if it's not a bus:
                        fromLocations = listToPS.FindAll(f => f.OTIGUID == find.FromLordelinGUID);
                        if (fromLocations.Count > 0)
                        {// found nothing, check also if it's not a bus (because thoses are accepted as connections to from)
                            cnt = fromLocations.FindAll(f => f.ElementType == "NOTABUS").Count;
                            if (cnt > 0)
                                bIsGUIDFromExists = true; // ok! bus
                        }
                    }
                }

                return bIsGUIDFromExists;
            }
            catch (Exception) { return false; }
        }

        /// <summary>
        /// IID-based counterpart of ElementPresentForConnectionsByOtiGUID. Entries are matched on
        /// FromIID and ToIID, and each must carry its side's location connection type. Any
        /// exception returns false.
        /// </summary>
        private bool ElementPresentForConnectionsX(
            string FromID, string ToID, List<MergedResults> listToPS, System.Xml.XmlNodeList NodeList, ElementAttributes fromAttributeList, ElementAttributes toAttributeList,
            string fromType, string toType, string FromIID, string ToIID)
        {
            bool bIsIDFromExists;
            List<MergedResults> fromLocations;
            List<MergedResults> toLocations;

            var find = new
            {
                fromAttributeList = fromAttributeList,
                toAttributeList = toAttributeList,
                fromType = fromType,
                toType = toType,
                FromIID = FromIID,
                ToIID = ToIID
            };

            try
            {
                bIsIDFromExists = false;
                if (!bIsIDFromExists)
                {
                    // The From IID must be found first, and only entries whose ConnType equals the
                    // From attributes' SystemLocationInfo count for the From side.
                    fromLocations = listToPS.FindAll(f => f.IID == find.FromIID);
                    if (fromLocations.Count > 0)  // in case fromID returned something
                    {
                        if (fromLocations.FindAll(f => f.ConnType == find.fromAttributeList.SystemLocationInfo).Count > 0) // location attribute must be present in the from type result
                        {
                            // The To side is checked the same way, against the To attributes'
                            // SystemLocationInfo, and true is returned only when both sides pass.
                            toLocations = listToPS.FindAll(f => f.IID == find.ToIID);
                            if (toLocations.Count > 0)  // in case fromID returned something
                            {
                                if (toLocations.FindAll(f => f.ConnType == find.toAttributeList.SystemLocationInfo).Count > 0) // location attribute must be present in the to type result
                                {
                                    bIsIDFromExists = true; // success! both connections exist
                                }
                            }
                        }
                    }
                    else
                    { // Maybe the fromID doesn't exist because it's a bus (which is accepted as a fromType)
                        // check to see if it's not a bus:
                        fromLocations = listToPS.FindAll(f => f.IID == find.FromIID);
                        if (fromLocations.Count > 0)
                        {// found nothing, check also if it's not a bus (because thoses are accepted as connections to from)
                            if (fromLocations.FindAll(f => f.ElementType == "NOTABUS").Count > 0)
                                bIsIDFromExists = true; // ok! bus
                        }
                    }
                }
                return bIsIDFromExists;
            }
            catch (Exception) { return false; }
        }

    }
}
