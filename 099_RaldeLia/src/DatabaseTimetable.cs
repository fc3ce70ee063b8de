using System.Data.SqlClient;

namespace RaldeLia
{
    public class DatabaseTimetable
    {
        /// <summary>
        /// find timetable in DB
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static Timetable FindTimetable( string name)
        {               
            // Returns null for every name.
            return null;
        }
        /// <summary>
        /// Add new timetable to TimeTable
        /// </summary>
        /// <param name="timetable"></param>
        /// <returns></returns>
        public static bool Add(Timetable timetable)
        {
            // Inserts under the timetable's own RouteIId and passes the result through.
            return DatabaseTrackRoute.InsertTrainSchedule(timetable.RouteIId, timetable);
        }
        /// <summary>
        /// Delete Timetable
        /// </summary>
        /// <param name="iid"></param>
        public static void DeleteTimetable(uint iid)
        {
            // Uses the current route's Id, not the timetable's RouteIId, so the current route must
            // own the timetable.
            DatabaseTrackRoute.DeleteRouteTrainSchedule(CurrentRoute.Instance.Item.Id, iid);
        }
        /// <summary>
        /// Check if Name Exist
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool CheckName(string name)
        {
            // True means the name already exists.
            return DatabaseTrackRoute.m_callback.DoesNameExist(name);
        }
        /// <summary>
        /// Update Train Schedulee
        /// </summary>
        /// <param name="timetable"></param>
        public static void Update(Timetable timetable)
        {
            //update the database
            DatabaseTrackRoute.UpdateTrainSchedule(timetable.RouteIId, timetable.IID, timetable);
        }
    }
}
