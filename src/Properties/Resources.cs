/*
 * Gives the assembly's embedded bitmaps by name. A ResourceManager for this assembly's Resources
 * table is made on first use and kept in a static field, and each image property asks it for the
 * object of that name and casts it to Bitmap.
 */
namespace Bralerio.Windows.Forms.InfragisticsExtended.Properties
{
    /// <summary>
    /// The images of Resources.resx, by name.
    /// </summary>
    internal static class Resources
    {
        private static System.Resources.ResourceManager resourceManager;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // Created only on the first read; every later read returns the same manager.
                if (resourceManager == null)
                {
                    resourceManager = new System.Resources.ResourceManager("Bralerio.Windows.Forms.InfragisticsExtended.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceManager;
            }
        }

        internal static System.Drawing.Bitmap filter1
        {
            // The name passed here must match the resource's name in the table, since the lookup
            // is by that string alone.
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("filter1"); }
        }

        internal static System.Drawing.Bitmap resultset_next
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("resultset_next"); }
        }

        internal static System.Drawing.Bitmap resultset_nextall
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("resultset_nextall"); }
        }

        internal static System.Drawing.Bitmap resultset_previous
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("resultset_previous"); }
        }

        internal static System.Drawing.Bitmap resultset_previousall
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("resultset_previousall"); }
        }
    }
}
