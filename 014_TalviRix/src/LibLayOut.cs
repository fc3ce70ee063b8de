/*
 * Groups three device libraries, fuses, low-voltage breakers and relays, under the elements Fuses,
 * LVCBS and Relays. Each container inherits every device set and element mapping of LayOut but
 * enumerates only its own set. So FUSE children inside Fuses land in that container's FuseList,
 * and those are what a foreach over it yields.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Collections;

namespace TalviRix
{ 
    public class LibLayOut
    {
        private FuseContainer containerFuse;
        private LvcbContainer containerLvcb;
        private RelayContainer containerRelay;

        public LibLayOut()
        {
            containerFuse = new FuseContainer();
            containerLvcb = new LvcbContainer();
            containerRelay = new RelayContainer();
        }

        [XmlElement("Fuses")]
        public FuseContainer ContainerFuse
        {
            get { return containerFuse; }
            set { containerFuse = value; }
        }

        [XmlElement("LVCBS")]
        public LvcbContainer ContainerLvcb
        {
            get { return containerLvcb; }
            set { containerLvcb = value; }
        }

        [XmlElement("Relays")]
        public RelayContainer ContainerRelay
        {
            get { return containerRelay; }
            set { containerRelay = value; }
        }
    }

    /// <summary>
    /// A public GetEnumerator lets foreach run over any container by the C# pattern. Items come out
    /// typed as object, in the set's unspecified order.
    /// </summary>
    public abstract class NorritixDeviceContainer:LayOut
    {
        public abstract IEnumerator GetEnumerator();
    }

    public class FuseContainer: NorritixDeviceContainer
    {
        public override IEnumerator GetEnumerator()
        {
            return FuseList.GetEnumerator();
        }
    }

    public class LvcbContainer : NorritixDeviceContainer
    {
        public override IEnumerator GetEnumerator()
        {
            return LvcbList.GetEnumerator();
        }
    }

    public class RelayContainer : NorritixDeviceContainer
    {
        public override IEnumerator GetEnumerator()
        {
            return RelayList.GetEnumerator();
        }
    }
}
