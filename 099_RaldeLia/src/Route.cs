/*
 * In-memory route with its timetables, kept in step with the database. The id constructor loads
 * the route's timetables through DatabaseTrainAssign, and the update and remove methods change the
 * list first and then write through DatabaseTrackRoute.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace RaldeLia
{
    public class Route
    {
        public Route()
        {
            
        }
        /// <summary>
        /// Loads the timetables right away, so building a Route with an id runs a database query.
        /// </summary>
        public Route(UInt64 id, string name)
        {
            Name = name;
            Id = id;
            GetRouteTimetables(id);
        }
       
        #region Public properties

        public UInt64 Id { get; private set; }
        public string Name { get; set; }

        List<Timetable> m_timeTables = new List<Timetable>();

        #endregion
        #region Public Properties

        public List<Timetable> TimeTables
        {
            get { return this.m_timeTables; }
        }




        #endregion
        #region Methodes

        public void GetRouteTimetables(UInt64 routeID)
        {
            m_timeTables = DatabaseTrainAssign.SelectTrainSchedules(routeID);
        }


        /// <summary>
        /// Only the first timetable with the same IID is updated in memory; the database update
        /// runs even when none matches.
        /// </summary>
        public void UpdateTimetable(Timetable timetable)
        {
            foreach (Timetable item in m_timeTables)
            {
                if (item.IID == timetable.IID)
                {
                    item.Update(timetable.Days, timetable.Direction, timetable.ID);
                    break;
                }
            }
            DatabaseTrackRoute.UpdateTrainSchedule(timetable.RouteIId, timetable.IID, timetable);
        }
        /// <summary>
        /// RemoveTimetable
        /// </summary>
        /// <param name="timetable"></param>
        public void RemoveTimetable(Timetable timetable)
        {
            // List.Remove drops the first element equal to the argument; the database row is
            // deleted by the timetable's own route and IID either way.
            m_timeTables.Remove(timetable);
            DatabaseTrackRoute.DeleteRouteTrainSchedule(timetable.RouteIId, timetable.IID);
        }

        #endregion
    }


 }
