namespace DalneRel.Properties
{
    /// <summary>
    /// Strongly typed access to Properties/Resources.resx: the application icon the tray icon uses.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("DalneRel.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Icon NORRITIX
        {
            get { return (global::System.Drawing.Icon)ResourceManager.GetObject("NORRITIX"); }
        }
    }
}
