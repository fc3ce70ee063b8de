/*
 * Holds the drawing editor's state for data binding: the active tool, the fill and stroke brushes,
 * a fill flag and a default name. The active tool is stored in one enum field and exposed as ten
 * bool properties, so each tool can bind to its own toggle control. Writing any of these
 * properties selects that tool and then notifies all ten, so exactly one reads true afterwards.
 * The brushes and the fill flag are plain storage and raise no change notification.
 */
using System.Windows.Media;

namespace TalnoLor
{
    class ViewModelAppState : System.ComponentModel.INotifyPropertyChanged
    {
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged only when a handler is attached; with no subscribers the call
        /// does nothing.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        public string DefaultName { get; set; }

        /// <summary>
        /// Members start at 1, so 0, the enum's default value, names no tool. That is why the field
        /// below is explicitly initialized to Pointer.
        /// </summary>
        public enum ToolType
        {
            Pointer = 1,
            Polyline,
            Rectangle,
            Ellipse,
            Bezier,
            Arc,
            Bend,
            AddPolyline,
            AddBezier,
            AddArc,
        };

        private ToolType m_selectedToolType = ToolType.Pointer;

        /// <summary>
        /// All ten properties are notified, not just the old and new tool, because any change of
        /// selection flips two of them. Each string must match a property name exactly, or bound
        /// controls will miss the update.
        /// </summary>
        private void OnToolChanged()
        {
            OnPropertyChanged("IsSelectedToolPointer");
            OnPropertyChanged("IsSelectedToolPolyline");
            OnPropertyChanged("IsSelectedToolRectangle");
            OnPropertyChanged("IsSelectedToolEllipse");
            OnPropertyChanged("IsSelectedToolBezier");
            OnPropertyChanged("IsSelectedToolArc");
            OnPropertyChanged("IsSelectedToolBend");
            OnPropertyChanged("IsSelectedToolAddPolyline");
            OnPropertyChanged("IsSelectedToolAddBezier");
            OnPropertyChanged("IsSelectedToolAddArc");
        }

        public bool IsSelectedToolPointer
        {
            get { return m_selectedToolType == ToolType.Pointer; }
            // The assigned value is never read, so assigning either true or false makes Pointer
            // the active tool. The other nine setters follow the same pattern for their own tool.
            set 
            {
                m_selectedToolType = ToolType.Pointer;
                OnToolChanged();
            }
        }

        public bool IsSelectedToolPolyline
        {
            get { return m_selectedToolType == ToolType.Polyline; }
            set 
            { 
                m_selectedToolType = ToolType.Polyline;
                OnToolChanged();
            }
        }
        public bool IsSelectedToolRectangle
        {
            get { return m_selectedToolType == ToolType.Rectangle; }
            set 
            { 
                m_selectedToolType = ToolType.Rectangle;
                OnToolChanged();
            }
        }

        public bool IsSelectedToolEllipse
        {
            get { return m_selectedToolType == ToolType.Ellipse; }
            set 
            { 
                m_selectedToolType = ToolType.Ellipse;
                OnToolChanged();
            }
        }

        public bool IsSelectedToolBezier
        {
            get { return m_selectedToolType == ToolType.Bezier; }
            set 
            { m_selectedToolType = ToolType.Bezier;
                OnToolChanged();
            }
        }

        public bool IsSelectedToolArc
        {
            get { return m_selectedToolType == ToolType.Arc; }
            set 
            { 
                m_selectedToolType = ToolType.Arc;
                OnToolChanged();
            }
        }

        public bool IsSelectedToolBend
        {
            get { return (m_selectedToolType == ToolType.Bend); }
            set 
            { 
                m_selectedToolType = ToolType.Bend;
                OnToolChanged();
            }
        }

        public bool IsSelectedToolAddPolyline
        {
            get { return (m_selectedToolType == ToolType.AddPolyline); }
            set 
            { 
                m_selectedToolType = ToolType.AddPolyline;
                OnToolChanged();
            }
        }

        public bool IsSelectedToolAddBezier
        {
            get { return (m_selectedToolType == ToolType.AddBezier); }
            set 
            { 
                m_selectedToolType = ToolType.AddBezier;
                OnToolChanged();
            }
        }

        public bool IsSelectedToolAddArc
        {
            get { return (m_selectedToolType == ToolType.AddArc); }
            set 
            { 
                m_selectedToolType = ToolType.AddArc;
                OnToolChanged();
            }
        }

        /// <summary>
        /// The default fill is transparent, so shapes show no visible fill until another brush is
        /// assigned.
        /// </summary>
        private SolidColorBrush m_fillBrush = System.Windows.Media.Brushes.Transparent;

        public SolidColorBrush FillBrush
        {
            get { return m_fillBrush; }
            // Replacing the brush raises no PropertyChanged, so bindings that read FillBrush will
            // not refresh on their own.
            set
            {
                m_fillBrush = value;
            }
        }

        /// <summary>
        /// The default stroke is black, so outlines are visible from the start.
        /// </summary>
        private SolidColorBrush m_strokeBrush = System.Windows.Media.Brushes.Black;

        public SolidColorBrush StrokeBrush
        {
            get { return m_strokeBrush; }
            set
            {
                // Like FillBrush, this setter raises no notification.
                m_strokeBrush = value;
            }
        }

        /// <summary>
        /// The flag is stored separately from FillBrush, and nothing in this class links the two.
        /// </summary>
        public bool Fill
        {
            get;
            set;
        }
    }
}
