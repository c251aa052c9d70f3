using System.Drawing;
using System.Resources;

namespace FragmentationAnalyzer.Properties
{
    /// <summary>
    /// Typed access to the images in Resources.resx.
    /// </summary>
    internal static class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("FragmentationAnalyzer.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static Bitmap refresh { get { return (Bitmap)ResourceManager.GetObject("refresh"); } }
        internal static Bitmap index_refresh { get { return (Bitmap)ResourceManager.GetObject("index_refresh"); } }
        internal static Bitmap help2 { get { return (Bitmap)ResourceManager.GetObject("help2"); } }
        internal static Bitmap I_AcceptableFiltered { get { return (Bitmap)ResourceManager.GetObject("I_AcceptableFiltered"); } }
        internal static Bitmap I_CautionFiltered { get { return (Bitmap)ResourceManager.GetObject("I_CautionFiltered"); } }
        internal static Bitmap I_Critical_Filtered { get { return (Bitmap)ResourceManager.GetObject("I_Critical_Filtered"); } }
    }
}
