/*
 * Wraps a Timetable as a grid view model whose rows are ViewModelTrainStop children, each showing
 * ten trip columns starting at LoadFromColumn. LoadChildren builds the rows and copies the first
 * row's train IDs into the header properties; ForceLoadChildren rebuilds them after LoadFromColumn
 * changes. Every Arrival and Departure property forwards to the row that SelectedRow points at, so
 * callers set SelectedRow first. Paste walks down the rows from SelectedRow writing arrival and
 * departure pairs into one column, with the history manager's undo grouping and logging switched
 * around the writes.
 */
using System;
using System.Collections.Generic;

namespace RaldeLia
{
	public class ViewModelRouteTimetable
	:	ViewModelBase
	{
		private readonly Timetable				m_item;

		public	ViewModelTrainStopDataGrid		VMTrainStopDataGrid;

		public ViewModelRouteTimetable(Timetable item, ViewModelRoute parentRoute)
			: base(null, true)
		{
			m_item						= item;
			LoadFromColumn				= 0;
			m_hideDeparture				= false;
		}

		/// <summary>
		/// Builds one row per stop of a trip, each reading columns from LoadFromColumn on. The row
		/// count is this timetable's stop-list count divided by the current route timetable's trip
		/// count in integer division, so 25 stops over 4 trips give 6 rows. With no stops or no
		/// trips, no rows are made.
		/// </summary>
		protected override void LoadChildren()
		{
			ViewModelTrainStop vmTrainStop;

			double trainStopsRows = 0;
			if (this.m_item.TrainStopsList.Count > 0 && CurrentRouteTimetable.Instance.Item.TrainTrips.Count > 0)
				trainStopsRows = Math.Round(Convert.ToDouble(this.m_item.TrainStopsList.Count / CurrentRouteTimetable.Instance.Item.TrainTrips.Count));

			for (int i = 0; i < trainStopsRows; i++) {
				vmTrainStop = new ViewModelTrainStop(new RowInTrainScheduler(i, this.LoadFromColumn), this);

				if (i == 0)		//Only the first row in the grid holds the TrainID.
					SetTrainInfo(vmTrainStop);

				Children.Add(vmTrainStop);
			}

			// Set even when no rows were built, so it reports the trip count rather than the ten
			// visible columns.
			this.NumOfColumns = CurrentRouteTimetable.Instance.Item.TrainTrips.Count;
		}

		/// <summary>
		/// Copies the ID, IID and ShowID of each of the ten columns from the given row into this
		/// object's header properties, replacing any values left by ClearTrainTripsProperties.
		/// </summary>
		private void SetTrainInfo(ViewModelTrainStop vmTrainStop)
		{
			//First column
			this.TrainID1 = vmTrainStop.TrainID1; 
			this.TrainIID1 = vmTrainStop.TrainIID1;
			this.TrainShowID1 = vmTrainStop.TrainShowID1;

			//second column
			this.TrainID2 = vmTrainStop.TrainID2;
			this.TrainIID2 = vmTrainStop.TrainIID2;
			this.TrainShowID2 = vmTrainStop.TrainShowID2;

			//third column
			this.TrainID3 = vmTrainStop.TrainID3;
			this.TrainIID3 = vmTrainStop.TrainIID3;
			this.TrainShowID3 = vmTrainStop.TrainShowID3;

			//fourth column
			this.TrainID4 = vmTrainStop.TrainID4;
			this.TrainIID4 = vmTrainStop.TrainIID4;
			this.TrainShowID4 = vmTrainStop.TrainShowID4;

			//fifth column
			this.TrainID5 = vmTrainStop.TrainID5;
			this.TrainIID5 = vmTrainStop.TrainIID5;
			this.TrainShowID5 = vmTrainStop.TrainShowID5;

			//sixth column
			this.TrainID6 = vmTrainStop.TrainID6;
			this.TrainIID6 = vmTrainStop.TrainIID6;
			this.TrainShowID6 = vmTrainStop.TrainShowID6;

			//seventh column
			this.TrainID7 = vmTrainStop.TrainID7;
			this.TrainIID7 = vmTrainStop.TrainIID7;
			this.TrainShowID7 = vmTrainStop.TrainShowID7;

			//eight column
			this.TrainID8 = vmTrainStop.TrainID8;
			this.TrainIID8 = vmTrainStop.TrainIID8;
			this.TrainShowID8 = vmTrainStop.TrainShowID8;

			//ninth column
			this.TrainID9 = vmTrainStop.TrainID9;
			this.TrainIID9 = vmTrainStop.TrainIID9;
			this.TrainShowID9 = vmTrainStop.TrainShowID9;

			//tenth column
			this.TrainID10 = vmTrainStop.TrainID10;
			this.TrainIID10 = vmTrainStop.TrainIID10;
			this.TrainShowID10 = vmTrainStop.TrainShowID10;
		}

		/// <summary>
		/// Shifts the visible window of trips by one: 0 moves back and any other value moves
		/// forward. The rows show the new offset only after LoadChildren runs again, for example
		/// through ForceLoadChildren.
		/// </summary>
		public void TrainTripsViewChanged(int prevOrNext)
		{
			if (prevOrNext == 0) {		//Decrease the TrainTrip index by 1.
				this.LoadFromColumn--;
			} else {		//Increase tge TrainTrip index by 1.	
				this.LoadFromColumn++;
			}
		}

		public Timetable Item
		{
			get { return m_item; }
		}

		public String ID
		{
			get
			{
				return m_item.ID;
			}
			set
			{
				m_item.ID = value;
				OnPropertyChanged("ID");
			}
		}

		public UInt64 IID
		{
			get { return m_item.RouteIId; }
		}

		#region		Properties

		/// <summary>
		/// Index of the first trip shown in column 1; it is passed to each RowInTrainScheduler when
		/// the rows are built.
		/// </summary>
		public Int32 LoadFromColumn
		{
			get;
			set;
		}

		/// <summary>
		/// Trip count of the current route timetable, set at the end of LoadChildren.
		/// </summary>
		public Int32	NumOfColumns
		{
			get;
			private set;
		}

		/// <summary>
		/// Index into Children used by every Arrival and Departure property and advanced by Paste.
		/// It must point at an existing row whenever those properties are read or written.
		/// </summary>
		public Int32 SelectedRow
		{
			get;
			set;
		}

		/// <summary>
		/// Counts the trips of this timetable, while NumOfColumns counts those of the current route
		/// timetable.
		/// </summary>
		public String NumOfTrains
		{
			get { return m_item.TrainTrips.Count.ToString(); }
		}

		/// <summary>
		/// Header data for the ten visible columns, filled from the first row by SetTrainInfo. A
		/// null or empty TrainID marks a column without a train, which Paste skips.
		/// </summary>
		public String TrainID1
		{
			get;
			set;
		}
		public String TrainID2
		{
			get;
			set;
		}
		public String TrainID3
		{
			get;
			set;
		}
		public String TrainID4
		{
			get;
			set;
		}
		public String TrainID5
		{
			get;
			set;
		}
		public String TrainID6
		{
			get;
			set;
		}
		public String TrainID7
		{
			get;
			set;
		}
		public String TrainID8
		{
			get;
			set;
		}
		public String TrainID9
		{
			get;
			set;
		}
		public String TrainID10
		{
			get;
			set;
		}

		/// <summary>
		/// Integer IDs for each column; ClearTrainTripsProperties sets them all to -1.
		/// </summary>
		public Int32 TrainIID1
		{
			get;
			set;
		}
		public Int32 TrainIID2
		{
			get;
			set;
		}
		public Int32 TrainIID3
		{
			get;
			set;
		}
		public Int32 TrainIID4
		{
			get;
			set;
		}
		public Int32 TrainIID5
		{
			get;
			set;
		}
		public Int32 TrainIID6
		{
			get;
			set;
		}
		public Int32 TrainIID7
		{
			get;
			set;
		}
		public Int32 TrainIID8
		{
			get;
			set;
		}
		public Int32 TrainIID9
		{
			get;
			set;
		}
		public Int32 TrainIID10
		{
			get;
			set;
		}

		/// <summary>
		/// ShowID values are set only by SetTrainInfo and are left unchanged by
		/// ClearTrainTripsProperties.
		/// </summary>
		public Int32 TrainShowID1
		{
			get;
			set;
		}
		public Int32 TrainShowID2
		{
			get;
			set;
		}
		public Int32 TrainShowID3
		{
			get;
			set;
		}
		public Int32 TrainShowID4
		{
			get;
			set;
		}
		public Int32 TrainShowID5
		{
			get;
			set;
		}
		public Int32 TrainShowID6
		{
			get;
			set;
		}
		public Int32 TrainShowID7
		{
			get;
			set;
		}
		public Int32 TrainShowID8
		{
			get;
			set;
		}
		public Int32 TrainShowID9
		{
			get;
			set;
		}
		public Int32 TrainShowID10
		{
			get;
			set;
		}


		#endregion

		#region		VM for rows and columns

		#region		Arrival

		/// <summary>
		/// Each ArrivalN reads or writes column N of the row at SelectedRow, cast to
		/// ViewModelTrainStop. These properties raise no change notification of their own.
		/// </summary>
		public String Arrival1
		{
			get
			{
				return ((ViewModelTrainStop)this.Children[this.SelectedRow]).Arrival1;
			}
			set
			{
				((ViewModelTrainStop)this.Children[this.SelectedRow]).Arrival1 = value;
			}
		}

		public String Arrival2
		{
			get
			{
				return ((ViewModelTrainStop)this.Children[this.SelectedRow]).Arrival2;
			}
			set
			{
				((ViewModelTrainStop)this.Children[this.SelectedRow]).Arrival2 = value;
			}
		}

		public String Arrival3
		{
			get
			{
				return ((ViewModelTrainStop)this.Children[this.SelectedRow]).Arrival3;
			}
			set
			{
				((ViewModelTrainStop)this.Children[this.SelectedRow]).Arrival3 = value;
			}
		}

		public String Arrival4
		{
			get
			{
				return ((ViewModelTrainStop)this.Children[this.SelectedRow]).Arrival4;
			}
			set
			{
				((ViewModelTrainStop)this.Children[this.SelectedRow]).Arrival4 = value;
			}
		}

		public String Arrival5
		{
			get
			{
				return ((ViewModelTrainStop)this.Children[this.SelectedRow]).Arrival5;
			}
			set
			{
				((ViewModelTrainStop)this.Children[this.SelectedRow]).Arrival5 = value;
			}
		}

		public String Arrival6
		{
			get
			{
				return ((ViewModelTrainStop)this.Children[this.SelectedRow]).Arrival6;
			}
			set
			{
				((ViewModelTrainStop)this.Children[this.SelectedRow]).Arrival6 = value;
			}
		}

		public String Arrival7
		{
			get
			{
				return ((ViewModelTrainStop)this.Children[this.SelectedRow]).Arrival7;
			}
			set
			{
				((ViewModelTrainStop)this.Children[this.SelectedRow]).Arrival7 = value;
			}
		}

		public String Arrival8
		{
			get
			{
				return ((ViewModelTrainStop)this.Children[this.SelectedRow]).Arrival8;
			}
			set
			{
				((ViewModelTrainStop)this.Children[this.SelectedRow]).Arrival8 = value;
			}
		}

		public String Arrival9
		{
			get
			{
				return ((ViewModelTrainStop)this.Children[this.SelectedRow]).Arrival9;
			}
			set
			{
				((ViewModelTrainStop)this.Children[this.SelectedRow]).Arrival9 = value;
			}
		}

		public String Arrival10
		{
			get
			{
				return ((ViewModelTrainStop)this.Children[this.SelectedRow]).Arrival10;
			}
			set
			{
				((ViewModelTrainStop)this.Children[this.SelectedRow]).Arrival10 = value;
			}
		}

		#endregion

		#region		Departure

		/// <summary>
		/// Departures work like the arrivals, on the same selected row.
		/// </summary>
		public String Departure1
		{
			get
			{
				return ((ViewModelTrainStop)this.Children[this.SelectedRow]).Departure1;
			}
			set
			{
				((ViewModelTrainStop)this.Children[this.SelectedRow]).Departure1 = value;
			}
		}

		public String Departure2
		{
			get
			{
				return ((ViewModelTrainStop)this.Children[this.SelectedRow]).Departure2;
			}
			set
			{
				((ViewModelTrainStop)this.Children[this.SelectedRow]).Departure2 = value;
			}
		}

		public String Departure3
		{
			get
			{
				return ((ViewModelTrainStop)this.Children[this.SelectedRow]).Departure3;
			}
			set
			{
				((ViewModelTrainStop)this.Children[this.SelectedRow]).Departure3 = value;
			}
		}

		public String Departure4
		{
			get
			{
				return ((ViewModelTrainStop)this.Children[this.SelectedRow]).Departure4;
			}
			set
			{
				((ViewModelTrainStop)this.Children[this.SelectedRow]).Departure4 = value;
			}
		}

		public String Departure5
		{
			get
			{
				return ((ViewModelTrainStop)this.Children[this.SelectedRow]).Departure5;
			}
			set
			{
				((ViewModelTrainStop)this.Children[this.SelectedRow]).Departure5 = value;
			}
		}

		public String Departure6
		{
			get
			{
				return ((ViewModelTrainStop)this.Children[this.SelectedRow]).Departure6;
			}
			set
			{
				((ViewModelTrainStop)this.Children[this.SelectedRow]).Departure6 = value;
			}
		}

		public String Departure7
		{
			get
			{
				return ((ViewModelTrainStop)this.Children[this.SelectedRow]).Departure7;
			}
			set
			{
				((ViewModelTrainStop)this.Children[this.SelectedRow]).Departure7 = value;
			}
		}

		public String Departure8
		{
			get
			{
				return ((ViewModelTrainStop)this.Children[this.SelectedRow]).Departure8;
			}
			set
			{
				((ViewModelTrainStop)this.Children[this.SelectedRow]).Departure8 = value;
			}
		}

		public String Departure9
		{
			get
			{
				return ((ViewModelTrainStop)this.Children[this.SelectedRow]).Departure9;
			}
			set
			{
				((ViewModelTrainStop)this.Children[this.SelectedRow]).Departure9 = value;
			}
		}

		public String Departure10
		{
			get
			{
				return ((ViewModelTrainStop)this.Children[this.SelectedRow]).Departure10;
			}
			set
			{
				((ViewModelTrainStop)this.Children[this.SelectedRow]).Departure10 = value;
			}
		}
		#endregion

		#endregion

		#region	Force children load

		/// <summary>
		/// Drops all rows and rebuilds them, so the grid picks up a new LoadFromColumn or changed
		/// timetable data. Header IDs are refreshed from the new first row only when at least one
		/// row is built.
		/// </summary>
		public void ForceLoadChildren()
		{
			this.Children.Clear();
			this.LoadChildren();
		}

		#endregion

		/// <summary>
		/// Empties the ten TrainIDs and sets the ten TrainIIDs to -1. After this,
		/// IsTrainExistInThisColumn rejects columns 1 to 10 until SetTrainInfo runs again.
		/// </summary>
		public void ClearTrainTripsProperties()
		{
			this.TrainID1 = string.Empty;
			this.TrainID2 = string.Empty;
			this.TrainID3 = string.Empty;
			this.TrainID4 = string.Empty;
			this.TrainID5 = string.Empty;
			this.TrainID6 = string.Empty;
			this.TrainID7 = string.Empty;
			this.TrainID8 = string.Empty;
			this.TrainID9 = string.Empty;
			this.TrainID10 = string.Empty;

			this.TrainIID1 = -1;
			this.TrainIID2 = -1;
			this.TrainIID3 = -1;
			this.TrainIID4 = -1;
			this.TrainIID5 = -1;
			this.TrainIID6 = -1;
			this.TrainIID7 = -1;
			this.TrainIID8 = -1;
			this.TrainIID9 = -1;
			this.TrainIID10 = -1;
		}

		/// <summary>
		/// Inserts the trip held by TripToPaste into the current route timetable when the copied
		/// trip has one stop per grid row. The row count is the stop count over the trip count,
		/// rounded: 25 stops over 4 trips give 6.25, so 6, and the copied trip must then have
		/// exactly 6 stops.
		/// </summary>
		public void AddCopiedTrainTrip()
		{
			if (TripToPaste.Instance.Item != null) {

				try {
					Int32 insertResult = -1;
					// A zero trip count makes this decimal division throw. The empty catch below
					// swallows that and any insert failure, so nothing is added and no error is
					// reported.
					Int32 numOfColumns = (Int32)Math.Round((decimal)CurrentRouteTimetable.Instance.Item.TrainStopsList.Count / (decimal)CurrentRouteTimetable.Instance.Item.TrainTrips.Count);

					if (numOfColumns > 0 && TripToPaste.Instance.TripStops.Count == numOfColumns) {
						TrainScheduleHistoryManager.Instance.MultipleUndoMode = true;
						RaldeLia.TrainTrip.Insert(1, TripToPaste.Instance.Item.TrainTrip, true, TrackTimetableEditor.NewTrain.None, -1, TripToPaste.Instance.Item.TrainTripIndex, true, out insertResult);
						TrainScheduleHistoryManager.Instance.MultipleUndoMode = false;
					}
				} catch {
				}
			}
		}

		/// <summary>
		/// Joins arrival and departure of the selected row for columns 1 to 10 with a comma:
		/// arrival "A" and departure "D" give "A,D". Any other column number gives an empty string.
		/// UpdateArrAndDepInSpecifiedRowAndColumn splits on this comma when pasting.
		/// </summary>
		public string GetArrDepFromClipboard(int columnIndex)
		{
			string arrDepString = string.Empty;
			
			switch (columnIndex) {
				case 1:
					arrDepString = this.Arrival1 + "," + this.Departure1;
					break;
				case 2:
					arrDepString = this.Arrival2 + "," + this.Departure2;
					break;
				case 3:
					arrDepString = this.Arrival3 + "," + this.Departure3;
					break;
				case 4:
					arrDepString = this.Arrival4 + "," + this.Departure4;
					break;
				case 5:
					arrDepString = this.Arrival5 + "," + this.Departure5;
					break;
				case 6:
					arrDepString = this.Arrival6 + "," + this.Departure6;
					break;
				case 7:
					arrDepString = this.Arrival7 + "," + this.Departure7;
					break;
				case 8:
					arrDepString = this.Arrival8 + "," + this.Departure8;
					break;
				case 9:
					arrDepString = this.Arrival9 + "," + this.Departure9;
					break;
				case 10:
					arrDepString = this.Arrival10 + "," + this.Departure10;
					break;
			}

			return arrDepString;
		}

		/// <summary>
		/// Writes the list into one column, one entry per row, starting at SelectedRow and going
		/// down. It does nothing for an empty list or a column without a train, and it stops after
		/// the last row: with 6 rows, SelectedRow 4 and 5 entries, only rows 4 and 5 change.
		/// SelectedRow is left just past the last row written.
		/// </summary>
		public void Paste(List<string> listToPaste, int columnToPasteTo)
		{
			if (listToPaste.Count == 0) {
				return;
			}

			if (!IsTrainExistInThisColumn(columnToPasteTo)) {
				return;
			}


			Int32 numOfRowsToPasteTo = 0;
			if (CurrentRouteTimetable.Instance.Item.TrainTrips.Count > 0)
				numOfRowsToPasteTo = (Int32)Math.Round((decimal)(CurrentRouteTimetable.Instance.Item.TrainStopsList.Count / CurrentRouteTimetable.Instance.Item.TrainTrips.Count));

			// MultipleUndoMode stays on for the whole paste, and the finally block turns it off
			// even if a write throws.
			TrainScheduleHistoryManager.Instance.MultipleUndoMode = true;

			Int32 rowToStartFrom = SelectedRow;
			Int32 i = 0;

			try {
			foreach (string arrDep in listToPaste) {
				if (SelectedRow >= numOfRowsToPasteTo)
					break;

				UpdateArrAndDepInSpecifiedRowAndColumn(columnToPasteTo, arrDep);
				SelectedRow = SelectedRow + 1;		//Select the next row.
				i++;
			}
			} finally {
				TrainScheduleHistoryManager.Instance.MultipleUndoMode = false;
			}
		}

		/// <summary>
		/// Splits an entry at its first comma into arrival and departure, so each entry must
		/// contain a comma. "A,D" gives arrival "A" and departure "D", while "A," gives an empty
		/// departure. An empty part is replaced by the text of TimeSpan.MinValue. Both values go
		/// into columns 1 to 10 of the selected row; other column numbers write nothing.
		/// </summary>
		private void UpdateArrAndDepInSpecifiedRowAndColumn(int columnToPasteTo, string arrDep)
		{
			string arr = string.Empty;
			string dep = string.Empty;
			arr = arrDep.Substring(0, arrDep.IndexOf(','));
			dep = arrDep.Substring(arrDep.IndexOf(',') + 1, arrDep.Length - arrDep.IndexOf(',') - 1);

			if (arr == "")
				arr = TimeSpan.MinValue.ToString();

			if (dep == "")
				dep = TimeSpan.MinValue.ToString();

			// New history log records are turned off during the write and restored in the finally
			// block even if a setter throws.
			TrainScheduleHistoryManager.Instance.AddNewRecordToLog = false;

			try {
			switch (columnToPasteTo) {
				case 1:        //First column
					this.Arrival1 = arr;
					this.Departure1 = dep;
					break;
				case 2:        //Second column
					this.Arrival2 = arr;
					this.Departure2 = dep;
					break;
				case 3:        //Third column
					this.Arrival3 = arr;
					this.Departure3 = dep;
					break;
				case 4:        //Fourth column
					this.Arrival4 = arr;
					this.Departure4 = dep;
					break;
				case 5:        //Fifth column
					this.Arrival5 = arr;
					this.Departure5 = dep;
					break;
				case 6:        //sixth column
					this.Arrival6 = arr;
					this.Departure6 = dep;
					break;
				case 7:        //seventh column
					this.Arrival7 = arr;
					this.Departure7 = dep;
					break;
				case 8:        //eight column
					this.Arrival8 = arr;
					this.Departure8 = dep;
					break;
				case 9:        //ninth column
					this.Arrival9 = arr;
					this.Departure9 = dep;
					break;
				case 10:        //tenth column
					this.Arrival10 = arr;
					this.Departure10 = dep;
					break;

			}
			} finally {
				TrainScheduleHistoryManager.Instance.AddNewRecordToLog = true;
			}
		}

		/// <summary>
		/// A column from 1 to 10 holds a train when its TrainID is neither null nor empty. Any
		/// other column number returns true.
		/// </summary>
		private bool IsTrainExistInThisColumn(Int32 columnToPasteTo)
		{
			switch (columnToPasteTo) {
				case 1:        //First column
					if (this.TrainID1 == null || this.TrainID1 == "")
						return false;

					break;
				case 2:        //Second column
					if (this.TrainID2 == null || this.TrainID2 == "")
						return false;

					break;
				case 3:        //Third column
					if (this.TrainID3 == null || this.TrainID3 == "")
						return false;

					break;
				case 4:        //Fourth column
					if (this.TrainID4 == null || this.TrainID4 == "")
						return false;

					break;
				case 5:        //Fifth column
					if (this.TrainID5 == null || this.TrainID5 == "")
						return false;

					break;
				case 6:        //sixth column
					if (this.TrainID6 == null || this.TrainID6 == "")
						return false;

					break;
				case 7:        //seventh column
					if (this.TrainID7 == null || this.TrainID7 == "")
						return false;

					break;
				case 8:        //eight column
					if (this.TrainID8 == null || this.TrainID8 == "")
						return false;

					break;
				case 9:        //ninth column
					if (this.TrainID9 == null || this.TrainID9 == "")
						return false;

					break;
				case 10:        //tenth column
					if (this.TrainID10 == null || this.TrainID10 == "")
						return false;

					break;
			}

			return true;
		}

        protected override void OnPropertyChanged(string propertyName)
        {
            base.OnPropertyChanged(propertyName);
        }

		/// <summary>
		/// The constructor sets this to false. Setting it raises no change notification, unlike the
		/// flag of the same name in ViewModelTrainStopDataGrid.
		/// </summary>
		private bool	m_hideDeparture;
		public bool		HideDeparture {
			get {return m_hideDeparture;}
			set {m_hideDeparture = value;}
		}
	}
}
