/*
 * Holds two grid display flags, HideDeparture and HideDwell, both false at start, and raises a
 * property change for each one when it is set.
 */
namespace RaldeLia
{
	public class ViewModelTrainStopDataGrid
	:	ViewModelBase
	{

		public ViewModelTrainStopDataGrid()
			: base(null, true)
		{
			HideDeparture = false;
			this.m_hideDwell = false;
		}

		private bool m_hideDeparture;
		public bool HideDeparture
		{
			get { return m_hideDeparture; }
			set
			{
				m_hideDeparture = value;
				OnPropertyChanged("HideDeparture");
			}
		}

		private bool m_hideDwell;
		public bool HideDwell
		{
			get { return this.m_hideDwell; }
			set
			{
				this.m_hideDwell = value;
				OnPropertyChanged("HideDwell");
			}
		}

	}

}
