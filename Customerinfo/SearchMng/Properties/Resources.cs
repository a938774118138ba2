using System.Drawing;
using System.Globalization;
using System.Resources;

namespace Customerinfo.SearchMng.Properties
{
    /// <summary>
    /// The search centre's images, read from Resources.resx (blank placeholder images: the art is not in the files).
    /// The members named as methods return object; their callers cast.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("Customerinfo.SearchMng.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        private static object Get(string name)
        {
            return ResourceManager.GetObject(name, CultureInfo.CurrentUICulture);
        }

        internal static object rFCqIQkrXn() { return Get("rFCqIQkrXn"); }
        internal static object SMXqNAeF0F() { return Get("SMXqNAeF0F"); }
        internal static object dA7qLv0C9N() { return Get("dA7qLv0C9N"); }
        internal static object j34q7bq89y() { return Get("j34q7bq89y"); }
        internal static object CaA7wnPAPA() { return Get("CaA7wnPAPA"); }
        internal static object cAl7rnPlII() { return Get("cAl7rnPlII"); }
        internal static object ENG7LXvoF9() { return Get("ENG7LXvoF9"); }
        internal static object mjx744DQS1() { return Get("mjx744DQS1"); }
        internal static object Irr7N6fXLt() { return Get("Irr7N6fXLt"); }
        internal static object z6k7Ac5gNU() { return Get("z6k7Ac5gNU"); }
        internal static object xAe7cWhH8O() { return Get("xAe7cWhH8O"); }
        internal static object urk77mDKTN() { return Get("urk77mDKTN"); }
        internal static object DAW7Cwo3gE() { return Get("DAW7Cwo3gE"); }
        internal static object LF4qDgtccb() { return Get("LF4qDgtccb"); }
        internal static object RLQ75M5O5O() { return Get("RLQ75M5O5O"); }
        internal static object iNb7Terq4B() { return Get("iNb7Terq4B"); }
        internal static object IWrqfQbo4O() { return Get("IWrqfQbo4O"); }
        internal static Bitmap export_bg_small { get { return (Bitmap)Get("export_bg_small"); } }
        internal static Bitmap export_bg_large { get { return (Bitmap)Get("export_bg_large"); } }
        internal static Bitmap tab_basic { get { return (Bitmap)Get("tab_basic"); } }
        internal static Bitmap tab_template { get { return (Bitmap)Get("tab_template"); } }
        internal static Bitmap tab_other { get { return (Bitmap)Get("tab_other"); } }
        internal static Bitmap StateImage { get { return (Bitmap)Get("StateImage"); } }
        internal static Bitmap FlagImage { get { return (Bitmap)Get("FlagImage"); } }
    }
}
