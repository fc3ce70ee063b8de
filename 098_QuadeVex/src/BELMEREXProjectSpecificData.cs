/*
 * Holds two plain public-field records: per-feeder visibility with dynamic, static and alias
 * names, and per-route visibility with a name.
 */
namespace QuadeVex
{
    public class BELMEREXProjectSpecificFeederInfo
    {
        public bool bVisible;
        public string strDynamicName;
        public string strAliasAsFeeder;
        public string strStaticName;

        public BELMEREXProjectSpecificFeederInfo()
        {
        }
    }

    public class BELMEREXProjectSpecificRouteInfo
    {
        public bool bVisible;
        public string strRouteName;
    }
}
