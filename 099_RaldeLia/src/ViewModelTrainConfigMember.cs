/*
 * Wraps one TrainConfigMember for editing inside a parent ViewModelTrainConfig. Insert, delete and
 * move first update the member's own record under the parent's Id, then ask the parent to update
 * its Members list and children. Every notification saves the member through UpdateSelf with the
 * parent's Id, and some setters exist only to raise notifications for derived values.
 */
using System;

namespace RaldeLia
{
    public class ViewModelTrainConfigMember : ViewModelBase
    {
        private TrainConfigMember m_item;

        public ViewModelTrainConfigMember(TrainConfigMember item, ViewModelTrainConfig parentConfig) : base(parentConfig, false)
        {
            m_item = item;
        }

        public override void InsertModel(ViewModelBase parent, int insertAt)
        {
            // The explicit cast throws InvalidCastException if parent is not a
            // ViewModelTrainConfig.
            ViewModelTrainConfig config = (ViewModelTrainConfig) parent;
            m_item.InsertSelf(config.Id, insertAt);
            config.InsertTrainConfigMember(m_item, insertAt);
        }

        public override void DeleteModel(ViewModelBase parent)
        {
            ViewModelTrainConfig config = (ViewModelTrainConfig)parent;
            m_item.DeleteSelf(config.Id);
            config.RemoveTrainConfigMember(m_item);
        }

        public void MoveModel(ViewModelBase parent, bool up)
        {
            ViewModelTrainConfig config = (ViewModelTrainConfig)parent;
            // The model moves first; config.MoveMember then swaps both lists and refreshes every
            // sibling's Order.
            m_item.MoveSelf(config.Id, up);
            config.MoveMember(this, up);
        }

        public int Order
        {
            get { return m_item.Ordinal + 1; } // "Order" starts with 1, while ordinal 0
            // Ignores the value; the parent assigns -1 only to raise this notification after a
            // reorder.
            set
            {
                OnPropertyChanged("Order");
            }
        }

        public int Ordinal
        {
            get
            {
                // Returns -1 when no model is attached instead of throwing.
                if (m_item == null)
                    return -1;
                else 
                    return m_item.Ordinal;
            }
        }

        public int Quantity
        {
            get { return m_item.Quantity; }
            set
            {
                m_item.Quantity = value;
                OnPropertyChanged("Quantity");

                // Assigning 0 to the parent's ConsistsCount stores nothing; it makes views re-read
                // the derived count and saves the config too.
                ViewModelTrainConfig config = this.Parent as ViewModelTrainConfig;
                if(config != null)
                    config.ConsistsCount = 0;
            }
        }

        public string Type
        {
            get { return m_item.Type; }
            set
            {
                m_item.Type = value;
                OnPropertyChanged("Type");
            }
        }

        public string Manufacturer
        {
            get { return m_item.Manufacturer; }
            set
            {
                m_item.Manufacturer = value;
                OnPropertyChanged("Manufacturer");
            }
        }

        public string Model
        {
            get { return m_item.Model; }
            set
            {
                m_item.Model = value;
                OnPropertyChanged("Model");
            }
        }

        // In kg (readonly)
        public float Weight
        {
            get
            {
                // Interpolates linearly between empty and full weight; e.g. LightWeight 20000,
                // LoadLimit 80000 and 25 percent give 60000 * 25 / 100 + 20000 = 35000 kg. Exactly
                // 0 and 100 return the stored values directly.
                float weight = 0;
                if (PercentLoaded == 100)
                    weight = m_item.LoadLimit;
                else if (PercentLoaded == 0)
                    weight = m_item.LightWeight;
                else
                    weight = (m_item.LoadLimit - m_item.LightWeight) * PercentLoaded / 100f + m_item.LightWeight;

                return weight;
            }
        }

        public string WeightString
        {
            // Formats the model's Weight with two decimals rather than the interpolated Weight
            // above.
            get { return string.Format("{0:0.00} kg", m_item.Weight); }
        }

        // In kg
        public float LoadLimit
        {
            get { return m_item.LoadLimit; }
            set
            {
                m_item.LoadLimit = value;
                OnPropertyChanged("LoadLimit");
            }
        }

        // In kg
        public float LightWeight
        {
            get { return m_item.LightWeight; }
            set
            {
                m_item.LightWeight = value;
                OnPropertyChanged("LightWeight");
            }
        }

        // percentage of cargo carried (integer 0-100)
        public int PercentLoaded
        {
            get { return m_item.PercentLoaded; }
            set
            {
                m_item.PercentLoaded = value;
                OnPropertyChanged("PercentLoaded");
                // Weight is computed from PercentLoaded, so it needs its own notification.
                OnPropertyChanged("Weight");
            }
        }

        // In cm
        public float Length
        {
            get { return m_item.Length; }
            set
            {
                m_item.Length = value;
                OnPropertyChanged("Length");
                // LengthString converts from centimetres, e.g. 1250 gives "12.50 m", so it is
                // re-raised too.
                OnPropertyChanged("LengthString");
            }
        }

        public string LengthString
        {
            get { return string.Format("{0:0.00} m", m_item.Length / 100f); }
        }

        public string LibFullStgPath
        {
            get { return m_item.LibFullStgPath; }
            set
            {
                m_item.LibFullStgPath = value;
                OnPropertyChanged("LibFullStgPath");
            }
        }

        protected override void OnPropertyChanged(string propertyName)
        {
            base.OnPropertyChanged(propertyName);
            // Requires the parent to be a ViewModelTrainConfig: otherwise config is null and
            // reading Id throws NullReferenceException. Every setter reaches this after its
            // notification.
            ViewModelTrainConfig config = this.Parent as ViewModelTrainConfig;
            m_item.UpdateSelf(config.Id);
        }
    }
}
