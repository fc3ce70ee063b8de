// Strongly typed access to the analyzer's images (MelteRix.Properties.Resources, from Resources.resx).
using System.Drawing;
using System.Resources;

namespace MelteRix.Properties
{
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("MelteRix.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static Bitmap RadioUnselected { get { return (Bitmap)ResourceManager.GetObject("RadioUnselected"); } }
    }
}
