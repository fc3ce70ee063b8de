/*
 * Plain mutable record for one tag: identifier, two double values, quality flag, hour and section.
 */
namespace ALDANEX
{
    public  class MngEATAG
    {
        public short tagID;
        public double eaValue0;
        public double eaValue;
        public bool quality;       
        public int hour;
        public int section;
        
        public MngEATAG() {
        
        }
    }
}
