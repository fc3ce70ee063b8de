/*
 * Per-relay data: ResultViewForm copies the id, element, state and DBID into its grid and uses
 * PlotKey to pick the characteristic shown on the graph.
 */
using RenvaRex;
using System.Windows.Forms;

namespace FenbeRex
{
    public class RelayRecord
	{
        public string RelayId;

        public string PlotKey;

        public string ElementName;

        public int State;

        public RenvaRex.DBID RelayDbId;

        public float MinValue;

        public float MaxValue;
	}
}
