/*
 * Creates one ResourceManager on first use for the embedded TELSAVO.Properties.Resources table and
 * reads the loading01 bitmap through it.
 */
namespace TELSAVO.Properties
{
    /// <summary>The program's shared resources (Resources.resx).</summary>
    internal static class Resources
    {
        private static System.Resources.ResourceManager resourceManager;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceManager == null)
                    resourceManager = new System.Resources.ResourceManager("TELSAVO.Properties.Resources", typeof(Resources).Assembly);
                return resourceManager;
            }
        }

        internal static System.Drawing.Bitmap loading01
        {
            // GetObject returns null when no resource has that name, so this property then gives
            // null rather than throwing.
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("loading01"); }
        }
    }
}
