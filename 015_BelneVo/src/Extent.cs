/*
 * Holds an X/Y pair of double coordinates, each written as an XML attribute. Ceiling and Floor add
 * no members, so each carries the same two attributes under its own type name.
 */
namespace BelneVo {
    using System.Xml.Serialization;


    public class Extent {
        
        private double xCoordinate;
        
        private double yCoordinate;

        [XmlAttribute("XCoordinate")]
        public double XCoordinate
        {
            get
            {
                return this.xCoordinate;
            }
            set
            {
                this.xCoordinate = value;
            }
        }
        
        [XmlAttribute("YCoordinate")]
        public double YCoordinate
        {
            get
            {
                return this.yCoordinate;
            }
            set
            {
                this.yCoordinate = value;
            }
        }
    }

	public class Ceiling : Extent
	{
	}

	public class Floor : Extent
	{
	}
}
