/*
 * One-pin DC load element; its constructor sets inherited load flags.
 */
namespace TalviRix
{
    using System.Xml.Serialization;

    public class DCED : DCLoadElement
    {
        public DCED()
        {
            this.isLoad = true;
			this.numOfPins = 1;
			this.isDC = true;
        }
    }
}
