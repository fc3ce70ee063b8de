using System.ComponentModel;

namespace TalnoLor
{
    /// <summary>
    /// Values of the resize, move-by and pen-size dialogs. The new size and the percentages follow
    /// each other from the original size; with MaintainAspectRatio the other axis follows too.
    /// </summary>
    public class ViewModelResize : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        readonly float m_width;
        readonly float m_height;
        float m_newWidth, m_newHeight, m_percentW, m_percentH;

        public ViewModelResize(float width, float height)
        {
            m_width = width;
            m_height = height;
            m_newWidth = width;
            m_newHeight = height;
            m_percentW = 100;
            m_percentH = 100;
            ByPixel = true;
        }

        void Changed()
        {
            if (PropertyChanged == null)
                return;
            foreach (string name in new[] { "NewWidth", "NewHeight", "PercentW", "PercentH" })
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }

        public bool ByPixel { get; set; }

        public bool MaintainAspectRatio { get; set; }

        public float NewWidth
        {
            get { return m_newWidth; }
            set
            {
                m_newWidth = value;
                if (m_width != 0)
                    m_percentW = value * 100 / m_width;
                if (MaintainAspectRatio)
                {
                    m_percentH = m_percentW;
                    m_newHeight = m_height * m_percentH / 100;
                }
                Changed();
            }
        }

        public float NewHeight
        {
            get { return m_newHeight; }
            set
            {
                m_newHeight = value;
                if (m_height != 0)
                    m_percentH = value * 100 / m_height;
                if (MaintainAspectRatio)
                {
                    m_percentW = m_percentH;
                    m_newWidth = m_width * m_percentW / 100;
                }
                Changed();
            }
        }

        public float PercentW
        {
            get { return m_percentW; }
            set
            {
                m_percentW = value;
                m_newWidth = m_width * value / 100;
                if (MaintainAspectRatio)
                {
                    m_percentH = value;
                    m_newHeight = m_height * value / 100;
                }
                Changed();
            }
        }

        public float PercentH
        {
            get { return m_percentH; }
            set
            {
                m_percentH = value;
                m_newHeight = m_height * value / 100;
                if (MaintainAspectRatio)
                {
                    m_percentW = value;
                    m_newWidth = m_width * value / 100;
                }
                Changed();
            }
        }
    }
}
