using System.Globalization;
using System.Resources;

namespace Customerinfo.SearchMng.Properties
{
    /// <summary>
    /// The search centre's images, read from Resources.resx (blank placeholder images: the art is not in the files).
    /// The members are methods returning object; their callers cast.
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
    }
}
