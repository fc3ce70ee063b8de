/*
 * Holds one named group of meters: its operation parameters, three ArrayLists that start empty,
 * and four visibility flags that all start true.
 */
using System.Collections;

namespace ETEAView
{
	using ZentaRa;

	class MeterCollectionObjects
	{
		public OperationParams paramOp;
		public string name;
		public ArrayList generatorsList = new ArrayList();
		public ArrayList interchangeList = new ArrayList();
		public ArrayList consumptionList = new ArrayList();
		public bool visible = true;
		public bool genVisible = true;
		public bool intVisible = true;
		public bool conVisible = true;
	}
}
