/*
 * Wraps one TrainAssign for binding, exposing its fields as pass-through properties. Only
 * TrainConfigId raises a change notification, and every notification also makes the model save
 * itself through UpdateSelf. So changing the config id writes the assignment at once, while the
 * other setters here neither notify nor call UpdateSelf.
 */
namespace RaldeLia
{
    public class ViewModelTrainAssign : ViewModelBase
    {
        private TrainAssign m_item;

        public ViewModelTrainAssign(TrainAssign item)
            : base(null, true)
        {
            m_item = item;
        }

        public uint TrainScheduleIID
        {
            set { m_item.TrainScheduleIID = value; }
            get { return m_item.TrainScheduleIID; }
        }

        public int TrainTripIndex
        {
            set { m_item.TrainTripIndex = value; }
            get { return m_item.TrainTripIndex; }
        }

        public string TrainRoute
        {
            set { m_item.TrainRoute = value; }
            get { return m_item.TrainRoute; }
        }

        public string TrainSchedule
        {
            set { m_item.TrainSchedule = value; }
            get { return m_item.TrainSchedule; }
        }

        public string TrainTrip
        {
            set { m_item.TrainTrip = value; }
            get { return m_item.TrainTrip; }
        }

        public ulong TrainConfigId
        {
            set
            {
                m_item.TrainConfigId = value;
                OnPropertyChanged("TrainConfigId");
            }
            get { return m_item.TrainConfigId; }
        }

        /// <summary>
        /// Any OnPropertyChanged call on this object triggers m_item.UpdateSelf after listeners
        /// have been notified.
        /// </summary>
        protected override void OnPropertyChanged(string propertyName)
        {
            base.OnPropertyChanged(propertyName);
            m_item.UpdateSelf();
        }
    }
}
