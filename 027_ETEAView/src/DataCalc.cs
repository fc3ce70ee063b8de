/*
 * Groups meter rows by area, zone or region, and within each group by meter type (generator,
 * interchange, or anything else). It then wraps each group name's three lists in a
 * MeterCollectionObjects keyed by that name. Each public Get*DataCollection method creates three
 * empty Hashtables and hands them to the matching Get*Data method, which picks a grouping routine
 * from the runtime type of the input: a List<ElementMAZData>, an EASummaryDataTable in yearly
 * mode, or otherwise a System.Data.DataTable of hourly summary rows. FillDataCollection then turns
 * the filled tables into the result. The summary routines merge later rows into an earlier row
 * with the same element, meter type and location field: they sum energy and cost fields, keep the
 * larger demand and base cost values, and call Delete on each merged row, so the input table is
 * changed by the pass. The internal helpers at the end derive period starts, period steps and
 * display formats from a DataMode.
 */
using System;
using ZentaRa;
using System.Collections;
using System.Collections.Generic;
namespace ETEAView
{
    /// <summary>
    /// Holds only static methods and no fields. All state lives in the Hashtables and input tables
    /// passed from one method to the next, so calls share nothing unless the caller passes the same
    /// objects again.
    /// </summary>
    class DataCalc
    {
        /// <summary>
        /// Builds new lists on every call, so nothing carries over between calls. The incoming
        /// value of areaDataCollection is never read; it is replaced by a new Hashtable keyed by
        /// trimmed area name.
        /// </summary>
        public static void GetAreasDataCollection(object dataTableObject, DataMode dataMode, 
            ref System.Collections.Hashtable areaDataCollection)
        {
            // Each of the three tables maps a trimmed area name to an ArrayList of rows of one
            // meter type: generators, interchange meters, and every other type as consumption.
            System.Collections.Hashtable generatorList = new System.Collections.Hashtable();
            System.Collections.Hashtable interchangeMetersList = new System.Collections.Hashtable();
            System.Collections.Hashtable consumptionList = new System.Collections.Hashtable();
            // Must run before FillDataCollection, which only reads these tables and builds its
            // result from the names they contain.
            GetAreasData(dataTableObject,dataMode,generatorList,interchangeMetersList,consumptionList);
            // AreaOp is copied into the paramOp of each result object, so every entry records
            // which grouping produced it.
            areaDataCollection=FillDataCollection(generatorList, interchangeMetersList, consumptionList,OperationParams.AreaOp);

        }
        /// <summary>
        /// Region counterpart of GetAreasDataCollection: same three-table build, keyed by trimmed
        /// Region instead of Area, and the ref argument is overwritten rather than merged.
        /// </summary>
        public static void GetRegionsDataCollection(object dataTableObject, DataMode dataMode,
            ref System.Collections.Hashtable regionDataCollection)
        {
            System.Collections.Hashtable generatorList = new System.Collections.Hashtable();
            System.Collections.Hashtable interchangeMetersList = new System.Collections.Hashtable();
            System.Collections.Hashtable consumptionList = new System.Collections.Hashtable();
            // Fills the three tables in place; the tables are passed by reference value, so the
            // caller's instances receive the rows.
            GetRegionsData(dataTableObject, dataMode, generatorList, interchangeMetersList, consumptionList);
            // RegionOp is stored on each result object; the grouping itself was chosen inside
            // GetRegionsData.
            regionDataCollection = FillDataCollection(generatorList, interchangeMetersList, consumptionList,OperationParams.RegionOp);

        }
        /// <summary>
        /// Zone counterpart of GetAreasDataCollection: the same sequence of building three empty
        /// tables, grouping by trimmed Zone, and wrapping the groups into a new Hashtable that
        /// replaces the ref argument.
        /// </summary>
        public static void GetZonesDataCollection(object dataTableObject, DataMode dataMode,
            ref System.Collections.Hashtable zoneDataCollection)
        {
            System.Collections.Hashtable generatorList = new System.Collections.Hashtable();
            System.Collections.Hashtable interchangeMetersList = new System.Collections.Hashtable();
            System.Collections.Hashtable consumptionList = new System.Collections.Hashtable();
            GetZonesData(dataTableObject, dataMode, generatorList, interchangeMetersList, consumptionList);
            // ZoneOp is recorded on every MeterCollectionObjects in the result.
            zoneDataCollection=FillDataCollection(generatorList, interchangeMetersList, consumptionList,OperationParams.ZoneOp);

        }
        /// <summary>
        /// Chooses the grouping routine from the runtime type of dataTableObject. A
        /// List&lt;ElementMAZData&gt; is grouped directly, whatever dataMode is. Otherwise Yearly
        /// mode expects an EASummaryDataTable and every other mode a System.Data.DataTable, and an
        /// object of any other type makes the explicit cast throw InvalidCastException. A null
        /// input passes the as-test and the cast as null, and the chosen routine returns at once,
        /// leaving all three tables empty.
        /// </summary>
        public static void GetAreasData(object dataTableObject, DataMode dataMode,
            System.Collections.Hashtable generatorByAreaList, System.Collections.Hashtable interchangeMetersByAreaList, System.Collections.Hashtable consumptionByAreaList)
        {
            // The as-test yields null instead of throwing when the object is of another type, so
            // the else branch handles both summary table kinds.
            List<ElementMAZData> dataTableMAZ = dataTableObject as List<ElementMAZData>;
            if (dataTableMAZ != null)
            {
                GetAreas(dataTableMAZ,generatorByAreaList,interchangeMetersByAreaList,consumptionByAreaList);
            }
            else
            {
                if (dataMode == DataMode.Yearly)
                {
                    // Only Yearly reaches the summary-table routine, so GetSummaryAreas runs with
                    // dataMode equal to Yearly on this path.
                    EASummaryDataTable dataTable = (EASummaryDataTable)dataTableObject;
                    GetSummaryAreas(dataTable, dataMode, generatorByAreaList, interchangeMetersByAreaList, consumptionByAreaList);
                }
                else
                {
                    // Every non-Yearly mode takes this path, Daily included, and merges rows
                    // through the hourly routine.
                    System.Data.DataTable dataTable = (System.Data.DataTable)dataTableObject;
                    GetHourlySummaryAreas(dataTable, dataMode, generatorByAreaList, interchangeMetersByAreaList, consumptionByAreaList);
                }
            }

        }
        /// <summary>
        /// Same type dispatch as GetAreasData, keyed by zone. A list input is grouped without
        /// merging. Yearly mode needs an EASummaryDataTable and any other mode a DataTable; a wrong
        /// type fails at the cast.
        /// </summary>
        public static void GetZonesData(object dataTableObject, DataMode dataMode,
            System.Collections.Hashtable generatorByZoneList, System.Collections.Hashtable interchangeMetersByZoneList, System.Collections.Hashtable consumptionByZoneList)
        {
            List<ElementMAZData> dataTableMAZ = dataTableObject as List<ElementMAZData>;
            if (dataTableMAZ != null)
            {
                GetZones(dataTableMAZ, generatorByZoneList, interchangeMetersByZoneList, consumptionByZoneList);
            }
            else
            {
                if (dataMode == DataMode.Yearly)
                {
                    // Throws InvalidCastException if a Yearly request arrives with a plain
                    // DataTable that is not an EASummaryDataTable.
                    EASummaryDataTable dataTable = (EASummaryDataTable)dataTableObject;
                    GetSummaryZones(dataTable, dataMode, generatorByZoneList, interchangeMetersByZoneList, consumptionByZoneList);
                }
                else
                {
                    System.Data.DataTable dataTable = (System.Data.DataTable)dataTableObject;
                    // Any mode other than Yearly is treated as hourly summary data, so the table's
                    // rows must implement IEAHourlySummaryRow.
                    GetHourlySummaryZones(dataTable, dataMode, generatorByZoneList, interchangeMetersByZoneList, consumptionByZoneList);
                }
            }
        }
        /// <summary>
        /// Same type dispatch as GetAreasData, keyed by region. A null dataTableObject leaves the
        /// three tables untouched, because each routine returns on null.
        /// </summary>
        public static void GetRegionsData(object dataTableObject, DataMode dataMode,
            System.Collections.Hashtable generatorByRegionList, System.Collections.Hashtable interchangeMetersByRegionList, System.Collections.Hashtable consumptionByRegionList)
        {
            List<ElementMAZData> dataTableMAZ = dataTableObject as List<ElementMAZData>;
            if (dataTableMAZ != null)
            {
                GetRegions(dataTableMAZ, generatorByRegionList, interchangeMetersByRegionList, consumptionByRegionList);
            }
            else
            {
                if (dataMode == DataMode.Yearly)
                {
                    EASummaryDataTable dataTable = (EASummaryDataTable)dataTableObject;
                    // The summary routine receives dataMode, but on this path it is always Yearly.
                    GetSummaryRegions(dataTable, dataMode, generatorByRegionList, interchangeMetersByRegionList, consumptionByRegionList);
                }
                else
                {
                    System.Data.DataTable dataTable = (System.Data.DataTable)dataTableObject;
                    // Hourly path: the rows of this table are merged and possibly deleted by the
                    // routine it calls.
                    GetHourlySummaryRegions(dataTable, dataMode, generatorByRegionList, interchangeMetersByRegionList, consumptionByRegionList);
                }
            }
        }

        /// <summary>
        /// Produces one MeterCollectionObjects for each name found in any of the three tables.
        /// Example: generators {A}, interchange {A, B} and consumption {C} give entries A, B and C.
        /// B's generatorsList and consumptionList are null, because the Hashtable indexer returns
        /// null for a missing key and casting null to ArrayList gives null. Consumers must
        /// therefore allow a null list on any entry.
        /// </summary>
        private static System.Collections.Hashtable FillDataCollection(System.Collections.Hashtable generatorList,
            System.Collections.Hashtable interchangeMetersList, 
            System.Collections.Hashtable consumptionList, OperationParams paramOp)
        {
            System.Collections.Hashtable resultList = new System.Collections.Hashtable();
            // The clone is shallow and serves only as a set of names. Adding to it leaves the
            // caller's generator table unchanged.
            Hashtable tempGeneratorList = (System.Collections.Hashtable)generatorList.Clone();
            //Join lists to make sure all keys are present
            foreach (string name in interchangeMetersList.Keys)
            {
                if (!tempGeneratorList.ContainsKey(name))
                {
                    // The value stored is never read later; only the key matters for the union of
                    // names.
                    tempGeneratorList.Add(name, interchangeMetersList[name]);
                }
            }
            foreach (string name in consumptionList.Keys)
            {
                if (!tempGeneratorList.ContainsKey(name))
                {
                    // A name already added from the generator or interchange table is skipped
                    // here, so the union holds each name once.
                    tempGeneratorList.Add(name, consumptionList[name]);
                }
            }

            //Fills and Stores the data
            MeterCollectionObjects meterObj;
            // Iterating the clone is allowed because the loop body adds to resultList, not to the
            // collection being enumerated.
            foreach (string name in tempGeneratorList.Keys)
            {
                meterObj = new MeterCollectionObjects();
                // Lists are read from the original tables, not the clone. The clone's values for
                // names added from other tables would be the wrong meter type.
                meterObj.generatorsList = (System.Collections.ArrayList)generatorList[name];
                meterObj.interchangeList = (System.Collections.ArrayList)interchangeMetersList[name];
                meterObj.consumptionList = (System.Collections.ArrayList)consumptionList[name];
                meterObj.paramOp = paramOp;
                meterObj.name = name;
                // A duplicate key is impossible here because the names come from the keys of one
                // Hashtable.
                resultList.Add(name, meterObj);
            }
            return resultList;
        }
        /// <summary>
        /// Sorts each ElementMAZData row into one of three tables by its trimmed MType, keyed by
        /// its trimmed Region. Rows are always appended and never merged, so two rows for one
        /// element both stay in the list. Region and MType must be non-null, since Trim is called
        /// on both.
        /// </summary>
        private static void GetRegions(List<ElementMAZData> dataTable,
            System.Collections.Hashtable generatorByRegionList, System.Collections.Hashtable interchangeMetersByRegionList, System.Collections.Hashtable consumptionByRegionList)
        {
            // A null list leaves all three tables as they were, rather than clearing them.
            if (dataTable == null)
                return;

            for (int i = 0; i < dataTable.Count; i++)
            {
                // Trimming makes " R1" and "R1" share a key; key comparison remains
                // case-sensitive.
                string regionrow = dataTable[i].Region.Trim();
                string mtype = dataTable[i].MType.Trim();

                if (mtype == "G")
                {
                    if (generatorByRegionList.ContainsKey(regionrow))
                    {
                        System.Collections.ArrayList value = (System.Collections.ArrayList)generatorByRegionList[regionrow];
                        value.Add(dataTable[i]);
                    }
                    else
                    {
                        // The first row for a region starts a new ArrayList, and later rows for
                        // the same region are appended to it.
                        System.Collections.ArrayList value = new System.Collections.ArrayList();
                        value.Add(dataTable[i]);
                        generatorByRegionList.Add(regionrow, value);
                    }
                }
                else if (mtype == "I")
                {
                    if (interchangeMetersByRegionList.ContainsKey(regionrow))
                    {
                        System.Collections.ArrayList value = (System.Collections.ArrayList)interchangeMetersByRegionList[regionrow];
                        value.Add(dataTable[i]);
                    }
                    else
                    {
                        System.Collections.ArrayList value = new System.Collections.ArrayList();
                        value.Add(dataTable[i]);
                        interchangeMetersByRegionList.Add(regionrow, value);
                    }
                }
                else
                {
                    if (consumptionByRegionList.ContainsKey(regionrow))
                    {
                        System.Collections.ArrayList value = (System.Collections.ArrayList)consumptionByRegionList[regionrow];
                        value.Add(dataTable[i]);
                    }
                    else
                    {
                        System.Collections.ArrayList value = new System.Collections.ArrayList();
                        value.Add(dataTable[i]);
                        consumptionByRegionList.Add(regionrow, value);
                    }
                }
            }
        }
        /// <summary>
        /// Groups EASummaryRow rows by trimmed Region and meter type, like GetRegions. In Daily or
        /// Yearly mode, a later row for an existing key goes through AddSummaryRows, which may fold
        /// it into a matching earlier row instead of appending it. The first row for each key is
        /// always stored as-is and becomes the accumulator that later matches add into. The
        /// operation value passed to AddSummaryRows picks which location field must also be equal
        /// for a match.
        /// </summary>
        private static void GetSummaryRegions(EASummaryDataTable dataTable, DataMode dataMode,
            System.Collections.Hashtable generatorByRegionList, System.Collections.Hashtable interchangeMetersByRegionList, System.Collections.Hashtable consumptionByRegionList)
        {
            // Returning on null keeps the tables from earlier calls intact.
            if (dataTable == null)
                return;

            for (int i = 0; i < dataTable.Count; i++)
            {
                // The grouping key is trimmed, but AddSummaryRows compares the untrimmed fields,
                // so rows differing only by spaces share a list without merging.
                string regionrow = dataTable[i].Region.Trim();
                string mtype = dataTable[i].MType.Trim();

                if (mtype == "G")
                {
                    if (generatorByRegionList.ContainsKey(regionrow))
                    {
                        System.Collections.ArrayList value = (System.Collections.ArrayList)generatorByRegionList[regionrow];
                        // In any other mode each row is appended separately, and no values are
                        // combined.
                        if (dataMode == DataMode.Daily || dataMode == DataMode.Yearly)
                        {
                            // May call Delete on dataTable[i] after copying its values into an
                            // earlier row of the same list.
                            AddSummaryRows(value, dataTable[i],OperationParams.ZoneOp);
                        }
                        else
                        {
                            value.Add(dataTable[i]);
                        }
                    }
                    else
                    {
                        // No merge check is needed here, because this list is new and empty.
                        System.Collections.ArrayList value = new System.Collections.ArrayList();
                        value.Add(dataTable[i]);
                        generatorByRegionList.Add(regionrow, value);
                    }
                }
                else if (mtype == "I")
                {
                    if (interchangeMetersByRegionList.ContainsKey(regionrow))
                    {
                        System.Collections.ArrayList value = (System.Collections.ArrayList)interchangeMetersByRegionList[regionrow];
                        if (dataMode == DataMode.Daily || dataMode == DataMode.Yearly)
                        {
                            // Interchange rows follow the same merge-or-append rule as generator
                            // rows.
                            AddSummaryRows(value, dataTable[i],OperationParams.ZoneOp);
                        }
                        else
                        {
                            value.Add(dataTable[i]);
                        }
                    }
                    else
                    {
                        System.Collections.ArrayList value = new System.Collections.ArrayList();
                        value.Add(dataTable[i]);
                        interchangeMetersByRegionList.Add(regionrow, value);
                    }
                }
                else
                {
                    if (consumptionByRegionList.ContainsKey(regionrow))
                    {
                        System.Collections.ArrayList value = (System.Collections.ArrayList)consumptionByRegionList[regionrow];
                        // Consumption rows are merged under the same mode test as the other two
                        // types.
                        if (dataMode == DataMode.Daily || dataMode == DataMode.Yearly)
                        {
                            AddSummaryRows(value, dataTable[i],OperationParams.ZoneOp);
                        }
                        else
                        {
                            value.Add(dataTable[i]);
                        }
                    }
                    else
                    {
                        System.Collections.ArrayList value = new System.Collections.ArrayList();
                        value.Add(dataTable[i]);
                        consumptionByRegionList.Add(regionrow, value);
                    }
                }
            }
        }

        /// <summary>
        /// Zone version of GetRegions: rows are grouped by trimmed Zone and trimmed MType and
        /// appended without merging, so the lists keep every input row in input order.
        /// </summary>
        private static void GetZones(List<ElementMAZData> dataTable,
            System.Collections.Hashtable generatorByZoneList, System.Collections.Hashtable interchangeMetersByZoneList, System.Collections.Hashtable consumptionByZoneList)
        {
            if (dataTable == null)
                return;

            for (int i = 0; i < dataTable.Count; i++)
            {
                // Zone and MType must be non-null, or Trim throws NullReferenceException.
                string zonerow = dataTable[i].Zone.Trim();
                string mtype = dataTable[i].MType.Trim();

                // Exactly G after trimming means generator; the test is case-sensitive.
                if (mtype == "G")
                {
                    if (generatorByZoneList.ContainsKey(zonerow))
                    {
                        System.Collections.ArrayList value = (System.Collections.ArrayList)generatorByZoneList[zonerow];
                        value.Add(dataTable[i]);
                    }
                    else
                    {
                        System.Collections.ArrayList value = new System.Collections.ArrayList();
                        value.Add(dataTable[i]);
                        generatorByZoneList.Add(zonerow, value);
                    }
                }
                else if (mtype == "I")
                {
                    if (interchangeMetersByZoneList.ContainsKey(zonerow))
                    {
                        System.Collections.ArrayList value = (System.Collections.ArrayList)interchangeMetersByZoneList[zonerow];
                        value.Add(dataTable[i]);
                    }
                    else
                    {
                        System.Collections.ArrayList value = new System.Collections.ArrayList();
                        value.Add(dataTable[i]);
                        interchangeMetersByZoneList.Add(zonerow, value);
                    }
                }
                else
                {
                    if (consumptionByZoneList.ContainsKey(zonerow))
                    {
                        System.Collections.ArrayList value = (System.Collections.ArrayList)consumptionByZoneList[zonerow];
                        value.Add(dataTable[i]);
                    }
                    else
                    {
                        System.Collections.ArrayList value = new System.Collections.ArrayList();
                        value.Add(dataTable[i]);
                        consumptionByZoneList.Add(zonerow, value);
                    }
                }
            }
        }

        /// <summary>
        /// Zone version of GetSummaryRegions. In Daily or Yearly mode, later rows for an existing
        /// zone are offered to AddSummaryRows with ZoneOp, so a row folds into an earlier row only
        /// when ElementID, MType and Zone are all equal.
        /// </summary>
        private static void GetSummaryZones(EASummaryDataTable dataTable,DataMode dataMode,
            System.Collections.Hashtable generatorByZoneList, System.Collections.Hashtable interchangeMetersByZoneList, System.Collections.Hashtable consumptionByZoneList)
        {
            if (dataTable == null)
                return;

            for (int i = 0; i < dataTable.Count; i++)
            {
                // The zone key is trimmed; the merge compares the untrimmed Zone, so both forms of
                // a zone land in one list, but only identical strings merge.
                string zonerow = dataTable[i].Zone.Trim();
                string mtype = dataTable[i].MType.Trim();

                if (mtype == "G")
                {
                    if (generatorByZoneList.ContainsKey(zonerow))
                    {
                        System.Collections.ArrayList value = (System.Collections.ArrayList)generatorByZoneList[zonerow];
                        // With any other mode, rows are only collected; nothing is summed and
                        // nothing is deleted.
                        if (dataMode == DataMode.Daily || dataMode == DataMode.Yearly)
                        {
                            AddSummaryRows(value, dataTable[i], OperationParams.ZoneOp);
                        }
                        else
                        {
                            value.Add(dataTable[i]);
                        }

                    }
                    else
                    {
                        // The first row of a zone is stored as-is and serves as the target for
                        // later merges into this list.
                        System.Collections.ArrayList value = new System.Collections.ArrayList();
                        value.Add(dataTable[i]);
                        generatorByZoneList.Add(zonerow, value);
                    }
                }
                else if (mtype == "I")
                {
                    if (interchangeMetersByZoneList.ContainsKey(zonerow))
                    {
                        System.Collections.ArrayList value = (System.Collections.ArrayList)interchangeMetersByZoneList[zonerow];
                        if (dataMode == DataMode.Daily || dataMode == DataMode.Yearly)
                        {
                            AddSummaryRows(value, dataTable[i], OperationParams.ZoneOp);
                        }
                        else
                        {
                            value.Add(dataTable[i]);
                        }
                    }
                    else
                    {
                        System.Collections.ArrayList value = new System.Collections.ArrayList();
                        value.Add(dataTable[i]);
                        interchangeMetersByZoneList.Add(zonerow, value);
                    }
                }
                else
                {
                    if (consumptionByZoneList.ContainsKey(zonerow))
                    {
                        System.Collections.ArrayList value = (System.Collections.ArrayList)consumptionByZoneList[zonerow];
                        if (dataMode == DataMode.Daily || dataMode == DataMode.Yearly)
                        {
                            // Merging here can call Delete on this row after its values have been
                            // added to the earlier matching row.
                            AddSummaryRows(value, dataTable[i], OperationParams.ZoneOp);
                        }
                        else
                        {
                            value.Add(dataTable[i]);
                        }
                    }
                    else
                    {
                        System.Collections.ArrayList value = new System.Collections.ArrayList();
                        value.Add(dataTable[i]);
                        consumptionByZoneList.Add(zonerow, value);
                    }
                }
            }
        }

        /// <summary>
        /// Area version of GetRegions: each row goes, without merging, into the generator,
        /// interchange or consumption table under its trimmed Area.
        /// </summary>
        private static void GetAreas(List<ElementMAZData> dataTable,
            System.Collections.Hashtable generatorByAreaList, 
            System.Collections.Hashtable interchangeMetersByAreaList, 
            System.Collections.Hashtable consumptionByAreaList)
        {
            if (dataTable == null)
                return;

            for (int i = 0; i < dataTable.Count; i++)
            {
                // Area must be non-null because it is trimmed; the trimmed form is the only key
                // this method stores.
                string areaRow = dataTable[i].Area.Trim();
                string mtype = dataTable[i].MType.Trim();

                if (mtype == "G")
                {
                    if (generatorByAreaList.ContainsKey(areaRow))
                    {
                        System.Collections.ArrayList value = (System.Collections.ArrayList)generatorByAreaList[areaRow];
                        value.Add(dataTable[i]);
                    }
                    else
                    {
                        System.Collections.ArrayList value = new System.Collections.ArrayList();
                        value.Add(dataTable[i]);
                        generatorByAreaList.Add(areaRow, value);
                    }
                }
                else if (mtype == "I")
                {
                    if (interchangeMetersByAreaList.ContainsKey(areaRow))
                    {
                        System.Collections.ArrayList value = (System.Collections.ArrayList)interchangeMetersByAreaList[areaRow];
                        value.Add(dataTable[i]);
                    }
                    else
                    {
                        System.Collections.ArrayList value = new System.Collections.ArrayList();
                        value.Add(dataTable[i]);
                        // The interchange list for a new area begins with this row.
                        interchangeMetersByAreaList.Add(areaRow,value);
                    }
                }
                else
                {
                    if (consumptionByAreaList.ContainsKey(areaRow))
                    {
                        System.Collections.ArrayList value = (System.Collections.ArrayList)consumptionByAreaList[areaRow];
                        value.Add(dataTable[i]);
                    }
                    else
                    {
                        System.Collections.ArrayList value = new System.Collections.ArrayList();
                        value.Add(dataTable[i]);
                        consumptionByAreaList.Add(areaRow, value);
                    }
                }
            }
        }
        /// <summary>
        /// Area version of the summary grouping. In Daily or Yearly mode, later rows for an area
        /// are merged through AddSummaryRows with AreaOp, which requires ElementID, MType and Area
        /// to be equal. In other modes every row is kept separately.
        /// </summary>
        private static void GetSummaryAreas(EASummaryDataTable dataTable, DataMode dataMode,
            System.Collections.Hashtable generatorByAreaList,
            System.Collections.Hashtable interchangeMetersByAreaList, 
            System.Collections.Hashtable consumptionByAreaList)
        {
            // Null input leaves the three tables unchanged.
            if (dataTable == null)
                return;

            for (int i = 0; i < dataTable.Count; i++)
            {
                string areaRow = dataTable[i].Area.Trim();
                string mtype = dataTable[i].MType.Trim();

                if (mtype == "G")
                {
                    if (generatorByAreaList.ContainsKey(areaRow))
                    {
                        System.Collections.ArrayList value = (System.Collections.ArrayList)generatorByAreaList[areaRow];
                        if (dataMode == DataMode.Daily || dataMode == DataMode.Yearly)
                        {
                            // A matching earlier row in this area's generator list absorbs this
                            // row's values, and this row is then deleted; otherwise it is
                            // appended.
                            AddSummaryRows(value, dataTable[i],OperationParams.AreaOp);
                        }
                        else
                        {
                            value.Add(dataTable[i]);
                        }
                    }
                    else
                    {
                        System.Collections.ArrayList value = new System.Collections.ArrayList();
                        value.Add(dataTable[i]);
                        generatorByAreaList.Add(areaRow, value);
                    }
                }
                else if (mtype == "I")
                {
                    if (interchangeMetersByAreaList.ContainsKey(areaRow))
                    {
                        System.Collections.ArrayList value = (System.Collections.ArrayList)interchangeMetersByAreaList[areaRow];
                        if (dataMode == DataMode.Daily || dataMode == DataMode.Yearly)
                        {
                            // Interchange rows merge only with earlier interchange rows, since
                            // each type has its own list and MType is part of the match.
                            AddSummaryRows(value, dataTable[i],OperationParams.AreaOp);  
                        }
                        else
                        {
                            value.Add(dataTable[i]);
                        }
                    }
                    else
                    {
                        System.Collections.ArrayList value = new System.Collections.ArrayList();
                        value.Add(dataTable[i]);
                        interchangeMetersByAreaList.Add(areaRow, value);
                    }
                }
                else
                {
                    if (consumptionByAreaList.ContainsKey(areaRow))
                    {
                        System.Collections.ArrayList value = (System.Collections.ArrayList)consumptionByAreaList[areaRow];
                        
                        if (dataMode == DataMode.Daily || dataMode == DataMode.Yearly)
                        {
                            // Consumption rows cover every type except G and I; MType must still
                            // be equal to merge, so different other types stay apart.
                            AddSummaryRows(value, dataTable[i],OperationParams.AreaOp); 
                            
                        }
                        else
                        {
                            value.Add(dataTable[i]);
                        }
                    }
                    else
                    {
                        System.Collections.ArrayList value = new System.Collections.ArrayList();
                        // The first consumption row for an area is stored without any merge check.
                        value.Add(dataTable[i]);
                        consumptionByAreaList.Add(areaRow, value);
                    }
                }
            }
        }
        /// <summary>
        /// Searches metersList for a row with the same ElementID and MType whose Area, Zone or
        /// Region (chosen by opParams) also equals the incoming row's. All comparisons use the
        /// untrimmed values. On the first match it folds the incoming row into that row, calls
        /// Delete on the incoming row and returns; if nothing matches, it appends the incoming row.
        /// Every list element must be an EASummaryRow, or the foreach cast throws
        /// InvalidCastException.
        /// </summary>
        private static void AddSummaryRows(System.Collections.ArrayList metersList, EASummaryRow dataTableRow, OperationParams opParams)
        {
            bool found;
            foreach (EASummaryRow tableRow in metersList)
            {
                // Reset for each candidate, so a row that matches on ID but not on location does
                // not leave found set for the next one.
                found = false;
                if (tableRow.ElementID == dataTableRow.ElementID && tableRow.MType == dataTableRow.MType)
                {
                    // An opParams value outside the three cases leaves found false, so the
                    // incoming row is appended unmerged.
                    switch (opParams)
                    {
                        case OperationParams.AreaOp:
                            if (tableRow.Area == dataTableRow.Area)
                                found = true;
                            break;
                        case OperationParams.ZoneOp:
                            if (tableRow.Zone == dataTableRow.Zone)
                                found = true;
                            break;
                        case OperationParams.RegionOp:
                            if (tableRow.Region == dataTableRow.Region)
                                found = true;
                            break;
                    }
                    // A null on the existing row's field is treated as "no value yet", so the
                    // incoming value is copied in.
                    if (found)
                    {
                        // Energy fields are summed: existing 10 and incoming 5 give 15. An
                        // existing null takes the incoming value, and a null incoming value leaves
                        // the existing one untouched.
                        if (!dataTableRow.IsImpMaxMWhNull()) tableRow.ImpMaxMWh = tableRow.IsImpMaxMWhNull() ? dataTableRow.ImpMaxMWh : tableRow.ImpMaxMWh + dataTableRow.ImpMaxMWh;
                        if (!dataTableRow.IsImpOnMWhNull()) tableRow.ImpOnMWh = tableRow.IsImpOnMWhNull() ? dataTableRow.ImpOnMWh : tableRow.ImpOnMWh + dataTableRow.ImpOnMWh;
                        if (!dataTableRow.IsImpMidMWhNull()) tableRow.ImpMidMWh = tableRow.IsImpMidMWhNull() ? dataTableRow.ImpMidMWh : tableRow.ImpMidMWh + dataTableRow.ImpMidMWh;
                        if (!dataTableRow.IsImpOffMWhNull()) tableRow.ImpOffMWh = tableRow.IsImpOffMWhNull() ? dataTableRow.ImpOffMWh : tableRow.ImpOffMWh + dataTableRow.ImpOffMWh;
                        if (!dataTableRow.IsImpNoTOUNull()) tableRow.ImpNoTOU = tableRow.IsImpNoTOUNull() ? dataTableRow.ImpNoTOU : tableRow.ImpNoTOU + dataTableRow.ImpNoTOU;

                        // Export energy follows the same sum rule as import energy, field by
                        // field.
                        if (!dataTableRow.IsExpMaxMWhNull()) tableRow.ExpMaxMWh = tableRow.IsExpMaxMWhNull() ? dataTableRow.ExpMaxMWh : tableRow.ExpMaxMWh + dataTableRow.ExpMaxMWh;
                        if (!dataTableRow.IsExpOnMWhNull()) tableRow.ExpOnMWh = tableRow.IsExpOnMWhNull() ? dataTableRow.ExpOnMWh : tableRow.ExpOnMWh + dataTableRow.ExpOnMWh;
                        if (!dataTableRow.IsExpMidMWhNull()) tableRow.ExpMidMWh = tableRow.IsExpMidMWhNull() ? dataTableRow.ExpMidMWh : tableRow.ExpMidMWh + dataTableRow.ExpMidMWh;
                        if (!dataTableRow.IsExpOffMWhNull()) tableRow.ExpOffMWh = tableRow.IsExpOffMWhNull() ? dataTableRow.ExpOffMWh : tableRow.ExpOffMWh + dataTableRow.ExpOffMWh;
                        if (!dataTableRow.IsExpNoTOUNull()) tableRow.ExpNoTOU = tableRow.IsExpNoTOUNull() ? dataTableRow.ExpNoTOU : tableRow.ExpNoTOU + dataTableRow.ExpNoTOU;

                        // Demand fields keep the larger value instead of a sum: existing 40 with
                        // incoming 55 gives 55, while incoming 30 leaves 40. The test is strictly
                        // greater, so a tie keeps the stored value.
                        if (!dataTableRow.IsMaxMWDNull() && (tableRow.IsMaxMWDNull() || dataTableRow.MaxMWD > tableRow.MaxMWD)) tableRow.MaxMWD = dataTableRow.MaxMWD;
                        if (!dataTableRow.IsOnMWDNull() && (tableRow.IsOnMWDNull() || dataTableRow.OnMWD > tableRow.OnMWD)) tableRow.OnMWD = dataTableRow.OnMWD;
                        if (!dataTableRow.IsOffMWDNull() && (tableRow.IsOffMWDNull() || dataTableRow.OffMWD > tableRow.OffMWD)) tableRow.OffMWD = dataTableRow.OffMWD;
                        if (!dataTableRow.IsMWDNoTOUNull() && (tableRow.IsMWDNoTOUNull() || dataTableRow.MWDNoTOU > tableRow.MWDNoTOU)) tableRow.MWDNoTOU = dataTableRow.MWDNoTOU;

                        // Cost fields are summed with the same null rules as the energy fields,
                        // except DailyBaseCost.
                        if (!dataTableRow.IsIncrementalCostNull()) tableRow.IncrementalCost = tableRow.IsIncrementalCostNull() ? dataTableRow.IncrementalCost : tableRow.IncrementalCost + dataTableRow.IncrementalCost;
                        if (!dataTableRow.IsImpMWhCostNull()) tableRow.ImpMWhCost = tableRow.IsImpMWhCostNull() ? dataTableRow.ImpMWhCost : tableRow.ImpMWhCost + dataTableRow.ImpMWhCost;
                        if (!dataTableRow.IsExpMWhCostNull()) tableRow.ExpMWhCost = tableRow.IsExpMWhCostNull() ? dataTableRow.ExpMWhCost : tableRow.ExpMWhCost + dataTableRow.ExpMWhCost;
                        if (!dataTableRow.IsMaxDemandCostNull()) tableRow.MaxDemandCost = tableRow.IsMaxDemandCostNull() ? dataTableRow.MaxDemandCost : tableRow.MaxDemandCost + dataTableRow.MaxDemandCost;
                        if (!dataTableRow.IsOnDemandCostNull()) tableRow.OnDemandCost = tableRow.IsOnDemandCostNull() ? dataTableRow.OnDemandCost : tableRow.OnDemandCost + dataTableRow.OnDemandCost;
                        if (!dataTableRow.IsOffDemandCostNull()) tableRow.OffDemandCost = tableRow.IsOffDemandCostNull() ? dataTableRow.OffDemandCost : tableRow.OffDemandCost + dataTableRow.OffDemandCost;
                        // DailyBaseCost is the one cost kept as a maximum: merging two rows that
                        // each carry a base cost of 7 leaves 7, not 14.
                        if (!dataTableRow.IsDailyBaseCostNull() && (tableRow.IsDailyBaseCostNull() || tableRow.DailyBaseCost<dataTableRow.DailyBaseCost)) tableRow.DailyBaseCost = dataTableRow.DailyBaseCost;
                        if (!dataTableRow.IsImpWheelingCostNull()) tableRow.ImpWheelingCost = tableRow.IsImpWheelingCostNull() ? dataTableRow.ImpWheelingCost : tableRow.ImpWheelingCost + dataTableRow.ImpWheelingCost;
                        if (!dataTableRow.IsExpWheelingCostNull()) tableRow.ExpWheelingCost = tableRow.IsExpWheelingCostNull() ? dataTableRow.ExpWheelingCost : tableRow.ExpWheelingCost + dataTableRow.ExpWheelingCost;
                        if (!dataTableRow.IsMvarDCostNull()) tableRow.MvarDCost = tableRow.IsMvarDCostNull() ? dataTableRow.MvarDCost : tableRow.MvarDCost + dataTableRow.MvarDCost;
                        if (!dataTableRow.IsImpPFCostNull()) tableRow.ImpPFCost = tableRow.IsImpPFCostNull() ? dataTableRow.ImpPFCost : tableRow.ImpPFCost + dataTableRow.ImpPFCost;
                        if (!dataTableRow.IsExpPFCostNull()) tableRow.ExpPFCost = tableRow.IsExpPFCostNull() ? dataTableRow.ExpPFCost : tableRow.ExpPFCost + dataTableRow.ExpPFCost;
                        if (!dataTableRow.IsFuelCostNull()) tableRow.FuelCost = tableRow.IsFuelCostNull() ? dataTableRow.FuelCost : tableRow.FuelCost + dataTableRow.FuelCost;
                        if (!dataTableRow.IsTariffCostNull()) tableRow.TariffCost = tableRow.IsTariffCostNull() ? dataTableRow.TariffCost : tableRow.TariffCost + dataTableRow.TariffCost;
                        if (!dataTableRow.IsHourlyAdderCostNull()) tableRow.HourlyAdderCost = tableRow.IsHourlyAdderCostNull() ? dataTableRow.HourlyAdderCost : tableRow.HourlyAdderCost + dataTableRow.HourlyAdderCost;
                        if (!dataTableRow.IsImpUD1CostNull()) tableRow.ImpUD1Cost = tableRow.IsImpUD1CostNull() ? dataTableRow.ImpUD1Cost : tableRow.ImpUD1Cost + dataTableRow.ImpUD1Cost;
                        if (!dataTableRow.IsExpUD1CostNull()) tableRow.ExpUD1Cost = tableRow.IsExpUD1CostNull() ? dataTableRow.ExpUD1Cost : tableRow.ExpUD1Cost + dataTableRow.ExpUD1Cost;
                        if (!dataTableRow.IsUD2CostNull()) tableRow.UD2Cost = tableRow.IsUD2CostNull() ? dataTableRow.UD2Cost : tableRow.UD2Cost + dataTableRow.UD2Cost;
                        if (!dataTableRow.IsUD3CostNull()) tableRow.UD3Cost = tableRow.IsUD3CostNull() ? dataTableRow.UD3Cost : tableRow.UD3Cost + dataTableRow.UD3Cost;
                        // Delete is called only on a row whose values now live in the matched row;
                        // rows appended below are never deleted here.
                        dataTableRow.Delete();

                        // Returning ends the foreach before the list could change, and stops a
                        // second match from receiving the same values again.
                        return;
                    }
                }
            }
            // Reached only when no row matched; the appended row becomes the accumulator for later
            // matches.
            metersList.Add(dataTableRow);
        }
        /// <summary>
        /// Groups the rows of an hourly summary DataTable by trimmed Region and meter type. Every
        /// later row for an existing key is sent to AddHourlySummaryRows, whatever dataMode is,
        /// because this method never reads dataMode. Each row must implement IEAHourlySummaryRow:
        /// otherwise the as-cast yields null and reading RowState throws NullReferenceException.
        /// </summary>
        private static void GetHourlySummaryRegions(System.Data.DataTable dataTable, DataMode dataMode,
            System.Collections.Hashtable generatorByRegionList, System.Collections.Hashtable interchangeMetersByRegionList, System.Collections.Hashtable consumptionByRegionList)
        {
            if (dataTable == null)
                return;

            // Rows.Count is read on every pass, so the bound follows the table's current row
            // count.
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                IEAHourlySummaryRow dataTableRow = dataTable.Rows[i] as IEAHourlySummaryRow;
                // Rows already in the Deleted state are skipped. AddHourlySummaryRows deletes each
                // row it merges, so a table that has been through one pass can contain such rows.
                if (dataTableRow.RowState != System.Data.DataRowState.Deleted)
                {
                    // Region, MType and ElementID must be non-null, since each is trimmed.
                    string regionrow = dataTableRow.Region.Trim();
                    string mtype = dataTableRow.MType.Trim();
                    string elementId = dataTableRow.ElementID.Trim();
                    if (mtype == "G")
                    {
                        if (generatorByRegionList.ContainsKey(regionrow))
                        {
                            System.Collections.ArrayList value = (System.Collections.ArrayList)generatorByRegionList[regionrow];
                            // The merge compares ElementID and MType untrimmed, although the
                            // grouping key here is trimmed.
                            AddHourlySummaryRows(value, dataTableRow, OperationParams.ZoneOp);
                        }
                        else
                        {
                            // The first row for a region is stored without a merge check and
                            // becomes the target for later merges.
                            System.Collections.ArrayList value = new System.Collections.ArrayList();
                            value.Add(dataTableRow);
                            generatorByRegionList.Add(regionrow, value);
                        }
                    }
                    else if (mtype == "I")
                    {
                        if (interchangeMetersByRegionList.ContainsKey(regionrow))
                        {
                            System.Collections.ArrayList value = (System.Collections.ArrayList)interchangeMetersByRegionList[regionrow];
                            AddHourlySummaryRows(value, dataTableRow, OperationParams.ZoneOp);
                        }
                        else
                        {
                            System.Collections.ArrayList value = new System.Collections.ArrayList();
                            value.Add(dataTableRow);
                            interchangeMetersByRegionList.Add(regionrow, value);
                        }
                    }
                    else
                    {
                        if (consumptionByRegionList.ContainsKey(regionrow))
                        {
                            System.Collections.ArrayList value = (System.Collections.ArrayList)consumptionByRegionList[regionrow];
                            // Consumption rows, meaning every type except G and I, are merged by
                            // the same rule as the other two types.
                            AddHourlySummaryRows(value, dataTableRow, OperationParams.ZoneOp);
                        }
                        else
                        {
                            System.Collections.ArrayList value = new System.Collections.ArrayList();
                            value.Add(dataTableRow);
                            consumptionByRegionList.Add(regionrow, value);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Zone version of the hourly grouping. Later rows for a zone already present are merged
        /// through AddHourlySummaryRows with ZoneOp, so they combine only when ElementID, MType and
        /// Zone are all equal. The table's rows must implement IEAHourlySummaryRow.
        /// </summary>
        private static void GetHourlySummaryZones(System.Data.DataTable dataTable, DataMode dataMode,
            System.Collections.Hashtable generatorByZoneList, System.Collections.Hashtable interchangeMetersByZoneList, System.Collections.Hashtable consumptionByZoneList)
        {
            if (dataTable == null)
                return;

            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                IEAHourlySummaryRow dataTableRow = dataTable.Rows[i] as IEAHourlySummaryRow;
                // Skips rows deleted earlier, including rows merged by a previous grouping pass
                // over the same table.
                if (dataTableRow.RowState != System.Data.DataRowState.Deleted)
                {
                    // Trimmed zone key: zone names differing only in surrounding spaces share one
                    // list.
                    string zonerow = dataTableRow.Zone.Trim();
                    string mtype = dataTableRow.MType.Trim();
                    string elementId = dataTableRow.ElementID.Trim();
                    if (mtype == "G")
                    {
                        if (generatorByZoneList.ContainsKey(zonerow))
                        {
                            System.Collections.ArrayList value = (System.Collections.ArrayList)generatorByZoneList[zonerow];

                            // If an earlier row in this zone's generator list matches, this row's
                            // values are added to it and this row is deleted.
                            AddHourlySummaryRows(value, dataTableRow, OperationParams.ZoneOp);
                        }
                        else
                        {
                            System.Collections.ArrayList value = new System.Collections.ArrayList();
                            value.Add(dataTableRow);
                            generatorByZoneList.Add(zonerow, value);
                        }
                    }
                    else if (mtype == "I")
                    {
                        if (interchangeMetersByZoneList.ContainsKey(zonerow))
                        {
                            System.Collections.ArrayList value = (System.Collections.ArrayList)interchangeMetersByZoneList[zonerow];

                            // Interchange rows are matched only against interchange rows, since
                            // the list holds one meter type.
                            AddHourlySummaryRows(value, dataTableRow, OperationParams.ZoneOp);
                        }
                        else
                        {
                            System.Collections.ArrayList value= new System.Collections.ArrayList();
                            value.Add(dataTableRow);
                            interchangeMetersByZoneList.Add(zonerow, value);
                        }
                    }
                    else
                    {
                        if (consumptionByZoneList.ContainsKey(zonerow))
                        {
                            System.Collections.ArrayList value = (System.Collections.ArrayList)consumptionByZoneList[zonerow];

                            AddHourlySummaryRows(value, dataTableRow, OperationParams.ZoneOp);
                        }
                        else
                        {
                            // A zone's first consumption row opens its list.
                            System.Collections.ArrayList value=new System.Collections.ArrayList();
                            value.Add(dataTableRow);
                            consumptionByZoneList.Add(zonerow, value);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Area version of the hourly grouping. Later rows for an existing area are merged with
        /// AreaOp, which requires ElementID, MType and Area to match exactly. The rows are read
        /// through IEAHourlySummaryRow, so each must implement it.
        /// </summary>
        private static void GetHourlySummaryAreas(System.Data.DataTable dataTable,
            DataMode dataMode, System.Collections.Hashtable generatorByAreaList,
            System.Collections.Hashtable interchangeMetersByAreaList, System.Collections.Hashtable consumptionByAreaList)
        {
            if (dataTable == null)
                return;

            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                IEAHourlySummaryRow dataTableRow = dataTable.Rows[i] as IEAHourlySummaryRow;
                // Deleted rows are ignored, so values already folded into another row are not
                // grouped again.
                if (dataTableRow.RowState != System.Data.DataRowState.Deleted)
                {
                    // Area is trimmed for the key; the untrimmed Area is what AreaOp later
                    // compares.
                    string areaRow = dataTableRow.Area.Trim();
                    string mtype = dataTableRow.MType.Trim();
                    string elementId = dataTableRow.ElementID.Trim();
                    if (mtype == "G")
                    {
                        if (generatorByAreaList.ContainsKey(areaRow))
                        {
                            System.Collections.ArrayList value = (System.Collections.ArrayList)generatorByAreaList[areaRow];

                            // May fold this row into an earlier generator row for the same element
                            // and delete it, or append it when no row matches.
                            AddHourlySummaryRows(value, dataTableRow, OperationParams.AreaOp);
                        }
                        else
                        {
                            System.Collections.ArrayList value = new System.Collections.ArrayList();
                            value.Add(dataTableRow);
                            generatorByAreaList.Add(areaRow, value);
                        }
                    }
                    else if (mtype == "I")
                    {
                        if (interchangeMetersByAreaList.ContainsKey(areaRow))
                        {
                            System.Collections.ArrayList value = (System.Collections.ArrayList)interchangeMetersByAreaList[areaRow];

                            // Interchange merge for this area; a mismatch on any compared field
                            // appends the row instead.
                            AddHourlySummaryRows(value, dataTableRow, OperationParams.AreaOp);
                        }
                        else
                        { System.Collections.ArrayList value = new System.Collections.ArrayList();
                            value.Add(dataTableRow);
                            interchangeMetersByAreaList.Add(areaRow, value);
                        }
                    }
                    else
                    {
                        if (consumptionByAreaList.ContainsKey(areaRow))
                        {
                            System.Collections.ArrayList value = (System.Collections.ArrayList)consumptionByAreaList[areaRow];

                            AddHourlySummaryRows(value, dataTableRow, OperationParams.AreaOp);

                        }
                        else
                        {
                            System.Collections.ArrayList value = new System.Collections.ArrayList();
                            value.Add(dataTableRow);
                            // The area's first consumption row is stored unmerged.
                            consumptionByAreaList.Add(areaRow, value);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies the same match rule as AddSummaryRows to IEAHourlySummaryRow: ElementID, MType
        /// and the location field chosen by opParams must all be equal. On the first match, each
        /// field is combined by its own helper: energy and cost fields are summed, and the demand
        /// fields and DailyBaseCost keep the larger value. The incoming row is then deleted and the
        /// method returns; with no match the row is appended. The list's elements must all
        /// implement IEAHourlySummaryRow.
        /// </summary>
        private static void AddHourlySummaryRows(System.Collections.ArrayList metersList, IEAHourlySummaryRow dataTableRow, OperationParams opParams)
        {
            
            bool found;
            foreach (IEAHourlySummaryRow tableRow in metersList)
            {
                 // Cleared for every candidate row, so only the row under test decides the merge.
                 found = false;
                if (tableRow.ElementID == dataTableRow.ElementID && tableRow.MType == dataTableRow.MType)
                {
                    // Unlisted opParams values never set found, so the incoming row ends up
                    // appended.
                    switch (opParams)
                    {
                        case OperationParams.AreaOp:
                            if (tableRow.Area == dataTableRow.Area)
                                found = true;
                            break;
                        case OperationParams.ZoneOp:
                            if (tableRow.Zone == dataTableRow.Zone)
                                found = true;
                            break;
                        case OperationParams.RegionOp:
                            if (tableRow.Region == dataTableRow.Region)
                                found = true;
                            break;
                    }
                    if (found)
                    {
                        // Import energy for each period is summed into the matched row.
                        AddImpMaxMWh(tableRow, dataTableRow);
                        AddImpOnMWh(tableRow, dataTableRow);
                        AddImpMidMWh(tableRow, dataTableRow);
                        AddImpOffMWh(tableRow, dataTableRow);
                        AddImpNoTOU(tableRow, dataTableRow);

                        // Export energy, summed the same way.
                        AddExpMaxMWh(tableRow, dataTableRow);
                        AddExpOnMWh(tableRow, dataTableRow);
                        AddExpMidMWh(tableRow, dataTableRow);
                        AddExpOffMWh(tableRow, dataTableRow);
                        AddExpNoTOU(tableRow, dataTableRow);

                        // Demand values are not summed: the larger of the stored and incoming
                        // value is kept.
                        MaxMaxMWD(tableRow, dataTableRow);
                        MaxOnMWD(tableRow, dataTableRow);
                        MaxOffMWD(tableRow, dataTableRow);
                        MaxMWDNoTOU(tableRow, dataTableRow);

                        // Cost fields are summed, with DailyBaseCost the only cost kept as a
                        // maximum.
                        AddIncrementalCost(tableRow, dataTableRow);
                        AddImpMWhCost(tableRow, dataTableRow);
                        AddExpMWhCost(tableRow, dataTableRow);
                        AddMaxDemandCost(tableRow, dataTableRow);
                        AddOnDemandCost(tableRow, dataTableRow);
                        AddOffDemandCost(tableRow, dataTableRow);
                        MaxDailyBaseCost(tableRow, dataTableRow);
                        AddImpWheelingCost(tableRow, dataTableRow);
                        AddExpWheelingCost(tableRow, dataTableRow);
                        AddMvarDCost(tableRow, dataTableRow);
                        AddImpPFCost(tableRow, dataTableRow);
                        AddExpPFCost(tableRow, dataTableRow);
                        AddFuelCost(tableRow, dataTableRow);
                        AddTariffCost(tableRow, dataTableRow);
                        AddHourlyAdderCost(tableRow, dataTableRow);
                        AddImpUD1Cost(tableRow, dataTableRow);
                        AddExpUD1Cost(tableRow, dataTableRow);
                        AddUD2Cost(tableRow, dataTableRow);
                        AddUD3Cost(tableRow, dataTableRow);

                        // Deleted only after every helper has read the incoming row's values,
                        // since the row's data is no longer needed once merged.
                        dataTableRow.Delete();
                        // Returning stops further matching, so the values go into exactly one row.
                        return;
                    }
                }
            }

            // No existing row matched, so this row joins the list as a new accumulator.
            metersList.Add(dataTableRow);
        }
        /// <summary>
        /// Adds the incoming ImpMaxMWh into the stored row: incoming 2.5 with stored null stores
        /// 2.5, and incoming 2.5 with stored 4 stores 6.5. A null incoming value leaves the stored
        /// value, null or not, unchanged.
        /// </summary>
        private static void AddImpMaxMWh(IEAHourlySummaryRow tableRow,IEAHourlySummaryRow dataTableRow)
        {
            if (!dataTableRow.IsImpMaxMWhNull())
            {
                // Starting from the incoming value means a stored null is simply replaced rather
                // than added to.
                float temp = dataTableRow.ImpMaxMWh;
                if (!tableRow.IsImpMaxMWhNull())
                {
                    temp = temp + tableRow.ImpMaxMWh;
                }
                // The sum is in float, which carries about seven significant digits, so very large
                // totals lose their smallest parts; 16777216 plus 1 stays 16777216.
                tableRow.ImpMaxMWh = temp;
            }
        }
        /// <summary>
        /// Sums ImpOnMWh under the same null rule: only a non-null incoming value changes the
        /// stored row, and a stored null counts as nothing yet.
        /// </summary>
        private static void AddImpOnMWh(IEAHourlySummaryRow tableRow,IEAHourlySummaryRow dataTableRow)
        {
            if (!dataTableRow.IsImpOnMWhNull())
            {
                float temp = dataTableRow.ImpOnMWh;
                // The stored value is added only when present, so a null stored value never enters
                // the arithmetic.
                if (!tableRow.IsImpOnMWhNull())
                {
                    temp = temp + tableRow.ImpOnMWh;
                }
                tableRow.ImpOnMWh = temp;
            }
        }
        /// <summary>
        /// Sums ImpMidMWh: stored 1 and incoming 3 give 4, and stored null with incoming 3 gives 3.
        /// </summary>
        private static void AddImpMidMWh(IEAHourlySummaryRow tableRow,IEAHourlySummaryRow dataTableRow)
        {
            if (!dataTableRow.IsImpMidMWhNull())
            {
                float temp = dataTableRow.ImpMidMWh;
                if (!tableRow.IsImpMidMWhNull())
                {
                    temp = temp + tableRow.ImpMidMWh;
                }
                tableRow.ImpMidMWh = temp;
            }
        }
        /// <summary>
        /// Sums ImpOffMWh; when both sides are null the stored field stays null.
        /// </summary>
        private static void AddImpOffMWh(IEAHourlySummaryRow tableRow, IEAHourlySummaryRow dataTableRow)
        {
            if (!dataTableRow.IsImpOffMWhNull())
            {
                float temp = dataTableRow.ImpOffMWh;
                if (!tableRow.IsImpOffMWhNull())
                {
                    temp = temp +tableRow.ImpOffMWh;
                }
                tableRow.ImpOffMWh = temp;
            }
        }
        /// <summary>
        /// Sums ImpNoTOU with the same rule: incoming null changes nothing, and a stored null takes
        /// the incoming value.
        /// </summary>
        private static void AddImpNoTOU(IEAHourlySummaryRow tableRow, IEAHourlySummaryRow dataTableRow)
        {
            if (!dataTableRow.IsImpNoTOUNull())
            {
                float temp = dataTableRow.ImpNoTOU;
                if (!tableRow.IsImpNoTOUNull())
                {
                    temp = temp +tableRow.ImpNoTOU;
                }
                tableRow.ImpNoTOU = temp;
            }
        }
        /// <summary>
        /// Sums ExpMaxMWh into the stored row: stored 8 and incoming 2 give 10.
        /// </summary>
        private static void AddExpMaxMWh(IEAHourlySummaryRow tableRow, IEAHourlySummaryRow dataTableRow)
        {
            if (!dataTableRow.IsExpMaxMWhNull())
            {
                float temp = dataTableRow.ExpMaxMWh;
                if (!tableRow.IsExpMaxMWhNull())
                {
                    temp = temp + tableRow.ExpMaxMWh;
                }
                tableRow.ExpMaxMWh = temp;
            }
        }
        /// <summary>
        /// Sums ExpOnMWh; a null incoming value leaves the stored one as it was.
        /// </summary>
        private static void AddExpOnMWh(IEAHourlySummaryRow tableRow, IEAHourlySummaryRow dataTableRow)
        {
            if (!dataTableRow.IsExpOnMWhNull())
            {
                float temp = dataTableRow.ExpOnMWh;
                if (!tableRow.IsExpOnMWhNull())
                {
                    temp = temp +tableRow.ExpOnMWh;
                }
                tableRow.ExpOnMWh = temp;
            }
        }
        /// <summary>
        /// Sums ExpMidMWh, treating a stored null as no value yet, so the incoming value is copied
        /// in.
        /// </summary>
        private static void AddExpMidMWh(IEAHourlySummaryRow tableRow,IEAHourlySummaryRow dataTableRow)
        {
            if (!dataTableRow.IsExpMidMWhNull())
            {
                float temp = dataTableRow.ExpMidMWh;
                if (!tableRow.IsExpMidMWhNull())
                {
                    temp = temp +tableRow.ExpMidMWh;
                }
                tableRow.ExpMidMWh = temp;
            }
        }
        /// <summary>
        /// Sums ExpOffMWh: stored 0 and incoming 0.5 give 0.5, while stored null and incoming null
        /// leave null.
        /// </summary>
        private static void AddExpOffMWh(IEAHourlySummaryRow tableRow, IEAHourlySummaryRow dataTableRow)
        {
            if (!dataTableRow.IsExpOffMWhNull())
            {
                float temp = dataTableRow.ExpOffMWh;
                if (!tableRow.IsExpOffMWhNull())
                {
                    temp = temp +tableRow.ExpOffMWh;
                }
                tableRow.ExpOffMWh = temp;
            }
        }
        /// <summary>
        /// Sums ExpNoTOU using the same null handling as the other energy helpers.
        /// </summary>
        private static void AddExpNoTOU(IEAHourlySummaryRow tableRow, IEAHourlySummaryRow dataTableRow)
        {
            if (!dataTableRow.IsExpNoTOUNull())
            {
                float temp = dataTableRow.ExpNoTOU;
                if (!tableRow.IsExpNoTOUNull())
                {
                    temp = temp +tableRow.ExpNoTOU;
                }
                tableRow.ExpNoTOU = temp;
            }
        }
        /// <summary>
        /// Keeps the larger MaxMWD: stored 40 with incoming 55 becomes 55, and incoming 30 leaves
        /// 40. A stored null takes the incoming value, and a null incoming value changes nothing.
        /// </summary>
        private static void MaxMaxMWD(IEAHourlySummaryRow tableRow, IEAHourlySummaryRow dataTableRow)
        {
            if(!dataTableRow.IsMaxMWDNull())
            {
                float temp=dataTableRow.MaxMWD;
                // Strictly greater, so a tie keeps the stored value; a NaN incoming value fails
                // the comparison and never replaces a non-null stored one.
                if(tableRow.IsMaxMWDNull()||(!tableRow.IsMaxMWDNull() && temp>tableRow.MaxMWD))
                {
                    tableRow.MaxMWD=temp;
                }
            }
        }
        /// <summary>
        /// Keeps the larger OnMWD, copying the incoming value when the stored one is null.
        /// </summary>
        private static void MaxOnMWD(IEAHourlySummaryRow tableRow, IEAHourlySummaryRow dataTableRow)
        {
            if(!dataTableRow.IsOnMWDNull())
            {
                float temp=dataTableRow.OnMWD;
                if(tableRow.IsOnMWDNull()||(!tableRow.IsOnMWDNull() && temp>tableRow.OnMWD))
                {
                    tableRow.OnMWD=temp;
                }
            }
        }
        /// <summary>
        /// Keeps the larger OffMWD: stored 12 and incoming 9 leave 12.
        /// </summary>
        private static void MaxOffMWD(IEAHourlySummaryRow tableRow, IEAHourlySummaryRow dataTableRow)
        {
            if(!dataTableRow.IsOffMWDNull())
            {
                float temp=dataTableRow.OffMWD;
                if(tableRow.IsOffMWDNull()||(!tableRow.IsOffMWDNull() && temp>tableRow.OffMWD))
                {
                    tableRow.OffMWD=temp;
                }
            }
        }
        /// <summary>
        /// Keeps the larger MWDNoTOU; only a non-null incoming value can change the stored row.
        /// </summary>
        private static void MaxMWDNoTOU(IEAHourlySummaryRow tableRow, IEAHourlySummaryRow dataTableRow)
        {
            if (!dataTableRow.IsMWDNoTOUNull())
            {
                float temp = dataTableRow.MWDNoTOU;
                if (tableRow.IsMWDNoTOUNull() || (!tableRow.IsMWDNoTOUNull() && temp > tableRow.MWDNoTOU))
                {
                    tableRow.MWDNoTOU = temp;
                }
            }
        }
        /// <summary>
        /// Sums IncrementalCost: stored 100 and incoming 25 give 125, and a stored null takes 25.
        /// </summary>
        private static void AddIncrementalCost(IEAHourlySummaryRow tableRow, IEAHourlySummaryRow dataTableRow)
        {
            if (!dataTableRow.IsIncrementalCostNull())
            {
                float temp = dataTableRow.IncrementalCost;
                if (!tableRow.IsIncrementalCostNull())
                {
                    temp = temp +tableRow.IncrementalCost;
                }
                tableRow.IncrementalCost = temp;
            }
        }
        /// <summary>
        /// Sums ImpMWhCost; a null incoming value leaves the stored value untouched.
        /// </summary>
        private static void AddImpMWhCost(IEAHourlySummaryRow tableRow, IEAHourlySummaryRow dataTableRow)
        {
            if (!dataTableRow.IsImpMWhCostNull())
            {
                float temp = dataTableRow.ImpMWhCost;
                if (!tableRow.IsImpMWhCostNull())
                {
                    temp = temp +tableRow.ImpMWhCost;
                }
                tableRow.ImpMWhCost = temp;
            }
        }
        /// <summary>
        /// Sums ExpMWhCost with the same rule as the import cost.
        /// </summary>
        private static void AddExpMWhCost(IEAHourlySummaryRow tableRow, IEAHourlySummaryRow dataTableRow)
        {
            if (!dataTableRow.IsExpMWhCostNull())
            {
                float temp = dataTableRow.ExpMWhCost;
                if (!tableRow.IsExpMWhCostNull())
                {
                    temp = temp +tableRow.ExpMWhCost;
                }
                tableRow.ExpMWhCost = temp;
            }
        }
        /// <summary>
        /// Sums MaxDemandCost; note that this cost is summed even though the MaxMWD demand itself
        /// is kept as a maximum.
        /// </summary>
        private static void AddMaxDemandCost(IEAHourlySummaryRow tableRow, IEAHourlySummaryRow dataTableRow)
        {
            if (!dataTableRow.IsMaxDemandCostNull())
            {
                float temp = dataTableRow.MaxDemandCost;
                if (!tableRow.IsMaxDemandCostNull())
                {
                    temp = temp +tableRow.MaxDemandCost;
                }
                tableRow.MaxDemandCost = temp;
            }
        }
        /// <summary>
        /// Sums OnDemandCost: stored 3 and incoming 4 give 7.
        /// </summary>
        private static void AddOnDemandCost(IEAHourlySummaryRow tableRow, IEAHourlySummaryRow dataTableRow)
        {
            if (!dataTableRow.IsOnDemandCostNull())
            {
                float temp = dataTableRow.OnDemandCost;
                if (!tableRow.IsOnDemandCostNull())
                {
                    temp = temp +tableRow.OnDemandCost;
                }
                tableRow.OnDemandCost = temp;
            }
        }
        /// <summary>
        /// Sums OffDemandCost, copying the incoming value when the stored one is null.
        /// </summary>
        private static void AddOffDemandCost(IEAHourlySummaryRow tableRow, IEAHourlySummaryRow dataTableRow)
        {
            if (!dataTableRow.IsOffDemandCostNull())
            {
                float temp = dataTableRow.OffDemandCost;
                if (!tableRow.IsOffDemandCostNull())
                {
                    temp = temp +tableRow.OffDemandCost;
                }
                tableRow.OffDemandCost = temp;
            }
        }
        /// <summary>
        /// Keeps the higher DailyBaseCost instead of a sum: stored 7 with incoming 7 stays 7, and
        /// incoming 9 raises it to 9. A stored null takes the incoming value.
        /// </summary>
        private static void MaxDailyBaseCost(IEAHourlySummaryRow tableRow, IEAHourlySummaryRow dataTableRow)
        {
            if (!dataTableRow.IsDailyBaseCostNull())
            {

                if (tableRow.IsDailyBaseCostNull())
                {
                    tableRow.DailyBaseCost = dataTableRow.DailyBaseCost;
                }
                else
                {
                    // Strict comparison, so an equal incoming value leaves the stored one in
                    // place.
                    if (tableRow.DailyBaseCost < dataTableRow.DailyBaseCost)
                    {
                        tableRow.DailyBaseCost = dataTableRow.DailyBaseCost;
                    }
                }
            }
        }
        /// <summary>
        /// Sums ImpWheelingCost under the usual null rule.
        /// </summary>
        private static void AddImpWheelingCost(IEAHourlySummaryRow tableRow, IEAHourlySummaryRow dataTableRow)
        {
            if (!dataTableRow.IsImpWheelingCostNull())
            {
                float temp = dataTableRow.ImpWheelingCost;
                if (!tableRow.IsImpWheelingCostNull())
                {
                    temp = temp +tableRow.ImpWheelingCost;
                }
                tableRow.ImpWheelingCost = temp;
            }
        }
        /// <summary>
        /// Sums ExpWheelingCost: stored 1.5 and incoming 1.5 give 3.
        /// </summary>
        private static void AddExpWheelingCost(IEAHourlySummaryRow tableRow, IEAHourlySummaryRow dataTableRow)
        {
            if (!dataTableRow.IsExpWheelingCostNull())
            {
                float temp = dataTableRow.ExpWheelingCost;
                if (!tableRow.IsExpWheelingCostNull())
                {
                    temp = temp +tableRow.ExpWheelingCost;
                }
                tableRow.ExpWheelingCost = temp;
            }
        }
        /// <summary>
        /// Sums MvarDCost; both sides null leaves the stored field null.
        /// </summary>
        private static void AddMvarDCost(IEAHourlySummaryRow tableRow, IEAHourlySummaryRow dataTableRow)
        {
            if (!dataTableRow.IsMvarDCostNull())
            {
                float temp = dataTableRow.MvarDCost;
                if (!tableRow.IsMvarDCostNull())
                {
                    temp = temp +tableRow.MvarDCost;
                }
                tableRow.MvarDCost = temp;
            }
        }
        /// <summary>
        /// Sums ImpPFCost, treating a stored null as zero by replacing it with the incoming value.
        /// </summary>
        private static void AddImpPFCost(IEAHourlySummaryRow tableRow, IEAHourlySummaryRow dataTableRow)
        {
            if (!dataTableRow.IsImpPFCostNull())
            {
                float temp = dataTableRow.ImpPFCost;
                if (!tableRow.IsImpPFCostNull())
                {
                    temp = temp +tableRow.ImpPFCost;
                }
                 tableRow.ImpPFCost = temp;
            }
        }
        /// <summary>
        /// Sums ExpPFCost; a null incoming value changes nothing.
        /// </summary>
        private static void AddExpPFCost(IEAHourlySummaryRow tableRow, IEAHourlySummaryRow dataTableRow)
        {
            if (!dataTableRow.IsExpPFCostNull())
            {
                float temp = dataTableRow.ExpPFCost;
                if (!tableRow.IsExpPFCostNull())
                {
                    temp = temp +tableRow.ExpPFCost;
                }
                  tableRow.ExpPFCost = temp;
            }
        }
        /// <summary>
        /// Sums FuelCost: stored 50 and incoming 20 give 70.
        /// </summary>
        private static void AddFuelCost(IEAHourlySummaryRow tableRow, IEAHourlySummaryRow dataTableRow)
        {
            if (!dataTableRow.IsFuelCostNull())
            {
                float temp = dataTableRow.FuelCost;
                if (!tableRow.IsFuelCostNull())
                {
                    temp = temp + tableRow.FuelCost;
                }
                tableRow.FuelCost = temp;
            }
        }
        /// <summary>
        /// Sums TariffCost with the same null handling as the other cost helpers.
        /// </summary>
        private static void AddTariffCost(IEAHourlySummaryRow tableRow, IEAHourlySummaryRow dataTableRow)
        {
            if (!dataTableRow.IsTariffCostNull())
            {
                float temp = dataTableRow.TariffCost;
                if (!tableRow.IsTariffCostNull())
                {
                    temp = temp +tableRow.TariffCost;
                }
                tableRow.TariffCost = temp;
            }
        }

        /// <summary>
        /// Sums HourlyAdderCost, copying the incoming value when nothing is stored yet.
        /// </summary>
        private static void AddHourlyAdderCost(IEAHourlySummaryRow tableRow, IEAHourlySummaryRow dataTableRow)
        {
            if (!dataTableRow.IsHourlyAdderCostNull())
            {
                float temp = dataTableRow.HourlyAdderCost;
                if (!tableRow.IsHourlyAdderCostNull())
                {
                    temp = temp + tableRow.HourlyAdderCost;
                }
                tableRow.HourlyAdderCost = temp;
            }
        }
        /// <summary>
        /// Sums ImpUD1Cost; only a non-null incoming value updates the stored row.
        /// </summary>
        private static void AddImpUD1Cost(IEAHourlySummaryRow tableRow, IEAHourlySummaryRow dataTableRow)
        {
            if (!dataTableRow.IsImpUD1CostNull())
            {
                float temp = dataTableRow.ImpUD1Cost;
                if (!tableRow.IsImpUD1CostNull())
                {
                    temp = temp +tableRow.ImpUD1Cost;
                }
                tableRow.ImpUD1Cost = temp;
            }
        }
        /// <summary>
        /// Sums ExpUD1Cost under the same rule as ImpUD1Cost.
        /// </summary>
        private static void AddExpUD1Cost(IEAHourlySummaryRow tableRow, IEAHourlySummaryRow dataTableRow)
        {
            if (!dataTableRow.IsExpUD1CostNull())
            {
                float temp = dataTableRow.ExpUD1Cost;
                if (!tableRow.IsExpUD1CostNull())
                {
                    temp = temp +tableRow.ExpUD1Cost;
                }
                tableRow.ExpUD1Cost = temp;
            }
        }
        /// <summary>
        /// Sums UD2Cost: stored null and incoming 6 give 6, and a further incoming 4 gives 10.
        /// </summary>
        private static void AddUD2Cost(IEAHourlySummaryRow tableRow, IEAHourlySummaryRow dataTableRow)
        {
            if (!dataTableRow.IsUD2CostNull())
            {
                float temp = dataTableRow.UD2Cost;
                if (!tableRow.IsUD2CostNull())
                {
                    temp = temp +tableRow.UD2Cost;
                }
                tableRow.UD2Cost = temp;
            }
        }
        /// <summary>
        /// Sums UD3Cost with the usual null rules.
        /// </summary>
        private static void AddUD3Cost(IEAHourlySummaryRow tableRow, IEAHourlySummaryRow dataTableRow)
        {
            if (!dataTableRow.IsUD3CostNull())
            {
                float temp = dataTableRow.UD3Cost;
                if (!tableRow.IsUD3CostNull())
                {
                    temp = temp +tableRow.UD3Cost;
                }
                tableRow.UD3Cost = temp;
            }
        }
        /// <summary>
        /// Compares the two modes by their underlying enum values, so the result depends on the
        /// order in which DataMode declares its members. Equal inputs return Value2, which is the
        /// same value.
        /// </summary>
        internal static DataMode Min(DataMode Value1, DataMode Value2)
        {
            if (Value1 < Value2)
            {
                return Value1;
            }
            return Value2;
        }
        /// <summary>
        /// Truncates a time to the start of its mode's period. Monthly and Yearly move to the first
        /// day of the month or of the year, and any mode outside the five cases falls back to the
        /// start of the day. Seconds and milliseconds are dropped, and the result's Kind is
        /// Unspecified, because this DateTime constructor sets it so whatever the input's Kind was.
        /// </summary>
        internal static DateTime CleanTime(DataMode Mode, DateTime Value)
        {
            switch (Mode)
            {
                case DataMode.Minutes:
                    // Integer division floors to a quarter hour: for 10:37:42, 37 / 15 is 2, times
                    // 15 gives 30, so the result is 10:30:00; minutes 0 to 14 all map to 0.
                    int tempMinute = Value.Minute / 15 * 15;
                    return new DateTime(Value.Year, Value.Month, Value.Day, Value.Hour, tempMinute, 0);
                case DataMode.Hourly:
                    return new DateTime(Value.Year, Value.Month, Value.Day, Value.Hour, 0, 0);
                case DataMode.Daily:
                    return new DateTime(Value.Year, Value.Month, Value.Day, 0, 0, 0);
                case DataMode.Monthly:
                    return new DateTime(Value.Year, Value.Month, 1, 0, 0, 0);
                case DataMode.Yearly:
                    return new DateTime(Value.Year, 1, 1, 0, 0, 0);
            }
            // Reached only for a mode outside the listed cases; it behaves like Daily.
            return new DateTime(Value.Year, Value.Month, Value.Day, 0, 0, 0);
        }
        /// <summary>
        /// Steps back one period of the given mode from ToDateTime without aligning to a period
        /// start; a mode outside the five cases returns the input unchanged. AddMonths and AddYears
        /// clamp to the last valid day, so the 31st stepped back one month lands on the last day of
        /// a shorter previous month.
        /// </summary>
        internal static DateTime DefaultFromTime(DataMode Mode, DateTime ToDateTime)
        {
            DateTime FromDateTime = ToDateTime;
            switch (Mode)
            {
                case DataMode.Minutes:
                    // A 15-minute step, the same width that CleanTime uses when it floors Minutes
                    // mode.
                    FromDateTime = ToDateTime.AddMinutes(-15);
                    break;
                case DataMode.Hourly:
                    FromDateTime = ToDateTime.AddHours(-1);
                    break;
                case DataMode.Daily:
                    FromDateTime = ToDateTime.AddDays(-1);
                    break;
                case DataMode.Monthly:
                    FromDateTime = ToDateTime.AddMonths(-1);
                    break;
                case DataMode.Yearly:
                    FromDateTime = ToDateTime.AddYears(-1);
                    break;
            }
            return FromDateTime;
        }
        /// <summary>
        /// Mirror of DefaultFromTime, one period forward, with the input returned unchanged for an
        /// unlisted mode. A round trip need not restore the start: the 31st stepped back one month
        /// to a 30-day month lands on the 30th, and stepping forward again gives the 30th.
        /// </summary>
        internal static DateTime DefaultToTime(DataMode Mode, DateTime FromDateTime)
        {
            DateTime ToDateTime = FromDateTime;
            switch (Mode)
            {
                case DataMode.Minutes:
                    ToDateTime = ToDateTime.AddMinutes(15);
                    break;
                case DataMode.Hourly:
                    ToDateTime = ToDateTime.AddHours(1);
                    break;
                case DataMode.Daily:
                    // AddDays adds a fixed 24 hours to the value and does not adjust for any clock
                    // change.
                    ToDateTime = ToDateTime.AddDays(1);
                    break;
                case DataMode.Monthly:
                    ToDateTime = ToDateTime.AddMonths(1);
                    break;
                case DataMode.Yearly:
                    ToDateTime = ToDateTime.AddYears(1);
                    break;
            }
            return ToDateTime;
        }

        /// <summary>
        /// Maps each mode to one of the format strings held in DefaultValues, from the finest
        /// format for Minutes to a year-only format for Yearly. A mode outside the five cases
        /// yields String.Empty.
        /// </summary>
        internal static string CustomDateTimeFormat(DataMode Mode)
        {
            switch (Mode)
            {
                case DataMode.Minutes:
                    return DefaultValues.DateTimeFormat;
                case DataMode.Hourly:
                    return DefaultValues.DateTimeHoursFormat;
                case DataMode.Daily:
                    return DefaultValues.DateFormat;
                case DataMode.Monthly:
                    return DefaultValues.MonthFormat;
                case DataMode.Yearly:
                    return DefaultValues.YearFormat;
            }
            return String.Empty;
        }
    }
}
