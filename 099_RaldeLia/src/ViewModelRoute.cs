/*
 * Wraps a Route as a view model node, building one timetable child for each entry of the route's
 * TimeTables and exposing the route name with change notification.
 */
namespace RaldeLia {

    public class ViewModelRoute
    :	ViewModelBase
    {
        
        private readonly Route		m_item;

        public ViewModelRoute(Route item):
            base(null, true) {
            m_item		= item;
        }

        /// <summary>
        /// Children are added in TimeTables order, each given this route as its parent.
        /// </summary>
        protected override void LoadChildren() {

            int count = m_item.TimeTables.Count;
            for (int i = 0; i < count; i++) {

                Children.Add(new ViewModelRouteTimetable(this.m_item.TimeTables[i], this));
            }
        }

        public Route Item {
            get { return m_item; }
        }
        public string Name {
            get {
                return m_item.Name;
            }
            set {
                m_item.Name = value;
                OnPropertyChanged("Name");
            }
        }

    }
}
