// Strongly typed access to the control's images (JalleTo.Resource, from Resource.resx).
using System.Drawing;
using System.Resources;

namespace JalleTo
{
    internal class Resource
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("JalleTo.Resource", typeof(Resource).Assembly);
                return resourceMan;
            }
        }

        private static Bitmap Get(string name) { return (Bitmap)ResourceManager.GetObject(name); }

        internal static Bitmap toolBarCollapseAll { get { return Get("toolBarCollapseAll"); } }
        internal static Bitmap toolBarExpandAll { get { return Get("toolBarExpandAll"); } }
        internal static Bitmap toolBarCollapseThird { get { return Get("toolBarCollapseThird"); } }
        internal static Bitmap toolBarExpandThird { get { return Get("toolBarExpandThird"); } }
        internal static Bitmap toolBarExport { get { return Get("toolBarExport"); } }
        internal static Bitmap toolBarFilter { get { return Get("toolBarFilter"); } }
        internal static Bitmap toolBarFilterGreen { get { return Get("toolBarFilterGreen"); } }
        internal static Bitmap toolBarOptions { get { return Get("toolBarOptions"); } }
        internal static Bitmap toolBarPreview { get { return Get("toolBarPreview"); } }
        internal static Bitmap toolBarPrint { get { return Get("toolBarPrint"); } }
        internal static Bitmap toolBarScannedData { get { return Get("toolBarScannedData"); } }
        internal static Bitmap toolBarEngineData { get { return Get("toolBarEngineData"); } }
        internal static Bitmap toolBarTimeError { get { return Get("toolBarTimeError"); } }
        internal static Bitmap toolBarTimeErrorGreen { get { return Get("toolBarTimeErrorGreen"); } }
    }
}
