#region Using Directives


#endregion

namespace RaldeLia
{
    /// <summary>
    /// Basic Tracking on a TrainTripCVO
    /// </summary>
    public class TrainTripInfo
    {
        #region Methodes

        public int IID { get; set; }

        /// <summary>
        /// ID of TrainTripCVO
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// TimeTable object in which TrainTripCVO belongs to
        /// </summary>
        public float TimeTableIID { get; set; }

        /// <summary>
        /// Only ID is set, unchecked, so null stays null; IID and TimeTableIID remain 0 until
        /// assigned.
        /// </summary>
        public TrainTripInfo(string strID)
        {
            ID = strID;
        }

        #endregion
    }
}
