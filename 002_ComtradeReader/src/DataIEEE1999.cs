/*
 * IEEE1999Reader adds one time value, one analog list and one digital list per decoded sample.
 */
using System.Collections.Generic;

namespace ComtradeReader
{
    public class DataIEEE1999
    {
        public List<int> timeValues = new List<int>();
        public List<List<int>> analogValues = new List<List<int>>();
        public List<List<int>> digitalValues = new List<List<int>>();
    }
}
