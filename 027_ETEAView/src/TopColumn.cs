namespace ETEAView
{
	/// <summary>
	/// Creates top column objects with children.
	/// </summary>
	public class TopColumn : Column
	{
		private Column[] childColumns;

		/// <summary>
		/// The parameterless form leaves ChildColumns null until it is set.
		/// </summary>
		public TopColumn()
		{
		}
		/// <summary>
		/// Constructs a TopColumn object with a
		/// specified number of childcolumns.
		/// </summary>
		/// <param name="numberofChildren">Number of child columns.</param>
		public TopColumn( int numberofChildren )
		{
			// A negative count throws; zero gives an empty array.
			childColumns = new Column[ numberofChildren ];

			for ( int i = 0; i < numberofChildren; i++ )
			{
				// Every slot is filled so callers can set child properties without null checks.
				childColumns[i] = new Column();
			}
		}

		public Column[] ChildColumns
		{
			get { return childColumns; }
			set { childColumns = value; }
		}
	}
}
