/*
 * Station is a name and id pair that sorts by name and prints as its name. Its static helpers scan
 * a list in order: Contains and FindByEtapSationID match on ID, and FindByEtapSationName matches
 * on exact, case-sensitive name. The Find helpers return the first match or null.
 */
using System;
using System.Collections.Generic;

namespace RaldeLia
{
    public class Station : IComparable<Station>
    {
        public string Name { get; set; }
        public int ID { get; set; }

        public Station(string name, int id)
        {
            Name = name;
            ID = id;
        }

        public override string ToString()
        {
            return Name;
        }

        public int CompareTo(Station station)
        {
            // Culture-aware and case-sensitive. A null station argument or a null Name on this
            // instance throws NullReferenceException.
            return Name.CompareTo(station.Name);
        }

        public static bool Contains(List<Station> stations, Station stationToFind)
        {
            foreach (Station station in stations)
            {
                if (station.ID == stationToFind.ID)
                    return true;
            }

            return false;
        }

        public static Station FindByEtapSationID(List<Station> stations, int id)
        {
            foreach (Station station in stations)
            {
				if (id == station.ID)
                    return station;
            }

            return null;
        }

		public static Station FindByEtapSationName(List<Station> stations, string name)
		{
			foreach (Station station in stations)
			{
				if (name == station.Name)
					return station;
			}

			return null;
		}

        /// <summary>
        /// Orders names ignoring case, unlike CompareTo, so "abc" and "ABC" compare as equal here.
        /// </summary>
        public class NameComparer : IComparer<string>
        {

            public int Compare(string name1, string name2)
            {
                return string.Compare(name1, name2, true);
            }
        }
    }
}
