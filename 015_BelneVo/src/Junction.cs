/*
 * Junctions are point nodes of the network, serialised as repeated JUNCTION elements held in a
 * HashSet. JunctionsList looks up and removes junctions by ID with a linear scan. Each Junction
 * stores its position as two serialised double attributes. The non-serialised Coordinate property
 * mirrors those into one cached Extent.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BelneVo
{
    public class JunctionsList
    {
        HashSet<Junction> junctions;

        [XmlElement("JUNCTION")]
        public HashSet<Junction> Junctions
        {
            get { return junctions; }
            set { junctions = value; }
        }

        public JunctionsList()
        {
            //By Default all fields should be initialised with prevelent default values

            if (junctions == null)
            {
                junctions = new HashSet<Junction>();
            }
        }

        public Junction GetJunction(string guidGis)
        {
            // This is a linear scan that returns the first junction whose ID matches, or null when
            // none does.
            foreach (Junction j in Junctions)
            {
                if (j.ID == guidGis)
                    return j;
            }
            return null;
        }

        public void RemoveJunction(string guidGis)
        {
            foreach (Junction j in Junctions)
            {
                if (j.ID == guidGis)
                {
                    this.junctions.Remove(j);
                    // Leaving the loop right after Remove matters: a HashSet changed during
                    // foreach would throw on the next step of enumeration.
                    break;
                }
            }
        }
    }

    public class Junction : DistributionNode
    {
        Container ownsContainer;

        //Added to facilitate NORRITIX schemes
        double xCoordinate;
        double yCoordinate;

        Extent coordinate;
                
        [XmlIgnore]
        public Extent Coordinate
        {
            get
            {
                // The cached Extent is refreshed from the fields on every read, so it reflects
                // changes made through XCoordinate, YCoordinate or SetCoordinate. Every caller
                // receives the same instance.
                coordinate.XCoordinate = xCoordinate;
                coordinate.YCoordinate = yCoordinate;
                return coordinate;
            }
            // Writes into the X and Y fields as well as the cached Extent, so the junction moves.
            set
            {
                xCoordinate = value.XCoordinate;
                yCoordinate = value.YCoordinate;
                coordinate.XCoordinate = value.XCoordinate;
                coordinate.YCoordinate = value.YCoordinate;
            }
        }

        [XmlAttribute("XCoordinate")]
        public double XCoordinate
        {
            get { return xCoordinate; }
            set { xCoordinate = value; }
        }

        [XmlAttribute("YCoordinate")]
        public double YCoordinate
        {
            get { return yCoordinate; }
            set { yCoordinate = value; }
        }

        [XmlElement("OWNS")]
        public Container Owns
        {
            get { return ownsContainer; }
            set { ownsContainer = value; }
        }


        public Junction ()
        {
            //By Default all fields should be initialised with prevelent default values            
            Owns = new Container();
            // Both fields are still 0 at this point, so the cached Extent starts at (0, 0).
            coordinate = new Extent();
            coordinate.XCoordinate = xCoordinate;
            coordinate.YCoordinate = yCoordinate;
        }

        public void SetCoordinate(GisPoint p)
        {
            // Only the fields are written here; the cached Extent picks the values up on the next
            // Coordinate read.
            this.XCoordinate = p.XCoordinate;
            this.YCoordinate = p.YCoordinate;
        }
    }
}
