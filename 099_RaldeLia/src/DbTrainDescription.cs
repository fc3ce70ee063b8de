using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace RaldeLia
{
    // Class to handle Train Assigns 'globally'
    public class DatabaseTrainAssign
    {
        // call in database connection module establish class calls
        public interface DatabaseTrainAssignCallback
        {
            void UpdateTrainAssign(uint trainScheduleIID, List<TrainAssign> assigns);
            List<Timetable> SelectTrainSchedule(UInt64 routeId);
            List<TrainAssign> SelectTrainAssign(UInt32 trainScheduleIID);
            List<TrainStop> SelectTrainStops(uint trainScheduleIID, int trainTripIndex);
            List<TrainStop> SelectAllTrainStops(uint trainScheduleIID);
            void InsertTrainTrip(UInt32 trainScheduleIID, int insertAt, TrainAssign trainTrip, bool bIsInImportProcess);
            void DeleteTrainTrip(UInt32 trainScheduleIID, int trainTripIndex);
            void InsertTrainStop(UInt32 trainScheduleIID, int trainTripIdx, TrainStop trainStop);
            void UpdateTrainStop(UInt32 trainScheduleIID, int trainTripIdx, int trainStopIdx, TrainStop trainStop);
            void UpdateDBTrainTrip(UInt32 trainScheduleIID);
        }
        /// <summary>
        /// While null, changes are dropped, queries return null, and GetTrainAssigns returns sample
        /// data.
        /// </summary>
        public static DatabaseTrainAssignCallback m_callback = null;

        // modify a given train assignment; from property editor
        public static void ModifyTrainAssign(TrainAssign assign)
        {
            if (m_callback == null) return;

            // The callback updates a batch per schedule, so the single assign is wrapped in a
            // list; its TrainScheduleIID chooses the schedule.
            List<TrainAssign> assigns = new List<TrainAssign>();
            assigns.Add(assign);
            m_callback.UpdateTrainAssign(assign.TrainScheduleIID, assigns);
        }


        public static List<TrainAssign> GetTrainAssigns()
        {
            // Four sample assigns on two routes, three on the "weekday" schedule and one on
            // "weekend".
            if (m_callback == null)
            {
                /* fill in arbitrary data for testing */
                List<TrainAssign> list = new List<TrainAssign>();

                TrainAssign list0 = new TrainAssign();
                TrainAssign list1 = new TrainAssign();
                TrainAssign list2 = new TrainAssign();
                TrainAssign list3 = new TrainAssign();
                list0.TrainRoute = "route3";
                list1.TrainRoute = "route3";
                list2.TrainRoute = "route4";
                list3.TrainRoute = "route4";

                list0.TrainConfigId = 1;
                list1.TrainConfigId = 2;
                list2.TrainConfigId = 3;
                list3.TrainConfigId = 4;

                list0.TrainTrip = "trip5";
                list1.TrainTrip = "trip6";
                list2.TrainTrip = "trip7";
                list3.TrainTrip = "trip8";

                list0.TrainSchedule = "weekday";
                list1.TrainSchedule = "weekday";
                list2.TrainSchedule = "weekday";
                list3.TrainSchedule = "weekend";

                list.Add(list0);
                list.Add(list1);
                list.Add(list2);
                list.Add(list3);

                return list;
            }

            List<TrainAssign> instance = new List<TrainAssign>();

            // Queries the database once per route and once per schedule, on top of the member
            // reads done by GetTrackRoutes.
            List<TrackRoute> routes = DatabaseTrackRoute.GetTrackRoutes();
            foreach (TrackRoute route in routes)
            {
                List<Timetable> schedules = m_callback.SelectTrainSchedule(route.Id);
                foreach (Timetable schedule in schedules)
                {
                    //-- Step 1: get all the train trip
                    UInt32 scheduleIID = schedule.IID;
                    List<TrainAssign> assigns = m_callback.SelectTrainAssign(scheduleIID);
                    foreach (TrainAssign assign in assigns)
                    {
                        // Schedule and route details are not filled in by SelectTrainAssign's
                        // results, so they are copied in here.
                        assign.TrainScheduleIID = scheduleIID;
                        assign.TrainRoute = route.Name;
                        assign.TrainSchedule = schedule.ID;

                        // just because it most convenient!
                        assign.TrainTripIndex = assigns.IndexOf(assign);
                    }
                    instance.AddRange(assigns);
                }
            }
            return instance;
        }

        // adds a train trip to a particular route
        public static void InsertTrainTrip(UInt32 trainScheduleIID, int insertAt, TrainAssign trainTrip, bool bIsInImportProcess)
        {
            if (m_callback == null) return;

            // The flag sent on comes from DatabaseMain.Instance.IsInImportProcess; the
            // bIsInImportProcess argument is not used.
            m_callback.InsertTrainTrip(trainScheduleIID, insertAt, trainTrip, DatabaseMain.Instance.IsInImportProcess);
        }

        // deletes a trip from the database
        public static void DeleteTrainTrip(UInt32 trainScheduleIID, int trainTripIndex)
        {
            if (m_callback == null) return;

            m_callback.DeleteTrainTrip(trainScheduleIID, trainTripIndex);
        }

        // inserts stop for a given trip
        public static void InsertTrainStop(UInt32 trainScheduleIID, int trainTripIdx, TrainStop trainStop)
        {
            if (m_callback == null) return;

            m_callback.InsertTrainStop(trainScheduleIID, trainTripIdx, trainStop);
        }

        // updated Trip info to the database.
        public static void UpdateDBTrainTrip(UInt32 trainScheduleIID)
        {
            if (m_callback == null) return;
            
            m_callback.UpdateDBTrainTrip(trainScheduleIID);
        }


        // update the db with changes to a stop
        public static void UpdateTrainStop(UInt32 trainScheduleIID, int trainTripIdx, int trainStopIdx, TrainStop trainStop)
        {
            if (m_callback == null) return;

            m_callback.UpdateTrainStop(trainScheduleIID, trainTripIdx, trainStopIdx, trainStop);
        }

        // return list of train schedules for a given route IID
        public static List<Timetable> SelectTrainSchedules(ulong routeId)
        {
            if (m_callback == null) return null;

            return m_callback.SelectTrainSchedule(routeId);
        }

        // returns a list of train trips given a train schedule IID
        public static List<TrainAssign> SelectTrainTrips(uint trainScheduleIID)
        {
            if (m_callback == null) return null;

            return m_callback.SelectTrainAssign(trainScheduleIID);
        }

        // returns a list of train stops for a given train trip index
        public static List<TrainStop> SelectTrainStops(uint trainScheduleIID, int trainTripIndex)
        {
            if (m_callback == null) return null;

            return m_callback.SelectTrainStops(trainScheduleIID, trainTripIndex);
        }

        public static List<TrainStop> SelectAllTrainStops(uint trainScheduleIID)
        {
            if (m_callback == null) return null;

                return m_callback.SelectAllTrainStops(trainScheduleIID);
        }
    }

    // Train assignment object representing a Train configuration assigned to a trip
    public class TrainAssign
    {
        // Creates a dummy instance
        public TrainAssign()
        {
        }

        // Creates a new train assign
        public TrainAssign(string tripName, int tripIndex)
        {
            TrainTrip = tripName;
           TrainTripIndex = tripIndex;
        }

        // Called in life, or by database read back
        public void UpdateSelf()
        {
            // Writes this assign back through ModifyTrainAssign; does nothing while no callback is
            // set.
            DatabaseTrainAssign.ModifyTrainAssign(this);
        }

        /// <summary>
        /// Expects at least three rows and reads only row 1; for example {"path", "42", "cat"}
        /// gives 42.
        /// </summary>
        public static UInt64 GetConfigIdFromClipboard(string[] data)
        {
            UInt64 trainConfigId= 0;

            // Null or short input gives 0.
            if (data == null) return trainConfigId;
            if (data.Length < 3) return trainConfigId;

            // row 0 is train path
            
            // row 1 is TrainConfigId
            try
            {
                // Values that are not numbers or exceed UInt32.MaxValue throw and are caught,
                // leaving 0, though the result type is UInt64.
                trainConfigId = Convert.ToUInt32(data[1]);
            }
            catch { }

            // row 2 is train path category

            return trainConfigId;
        }

        // properties
        public UInt32 TrainScheduleIID { get; set; }           // identifies table to store train consist into
        public int TrainTripIndex { get; set; }                       // train trip index (also used as an applications DB id during creation)
        public string TrainRoute { get; set; }                 // train route (route name)
        public string TrainSchedule { get; set; }              // train schedule
        public string TrainTrip { get; set; }                  // train trip id/name
        public UInt64 TrainConfigId { get; set; }             // train configId

       /// <summary>
       /// Not set by any code shown here.
       /// </summary>
       public ulong TrainRouteIID { get; set; }

   }

    // DataContext class to represent example content
    public class DummyTrainAssigns : ObservableCollection<TrainAssign>
    {
        public DummyTrainAssigns()
        {
            // Twenty rows: routes alternate Route0 and Route1, the first ten are Weekdays and the
            // rest Weekends; i = 13 gives Route1, Weekends, TrainTrip13.
            for (int i = 0; i < 20; i++)
            {
                TrainAssign ir = new TrainAssign();
                ir.TrainRoute = "Route" + Convert.ToString(i % 2);
                if (i < 10)
                    ir.TrainSchedule = "Weekdays";
                else
                    ir.TrainSchedule = "Weekends";
                ir.TrainConfigId = 1;
                ir.TrainTrip = "TrainTrip" + Convert.ToString(i);
                this.Add(ir);
            }
        }
    }

}
