using System.Drawing;
using System.Globalization;
using System.Resources;

namespace Customerinfo.Properties
{
    /// <summary>
    /// The program's images and texts, read from Resources.resx (blank placeholder images: the art is not in the files).
    /// The members whose names are methods return object; their callers cast.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("Customerinfo.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        private static object Get(string name)
        {
            return ResourceManager.GetObject(name, CultureInfo.CurrentUICulture);
        }

        internal static Icon GetIcon() { return (Icon)Get("appIcon"); }
        internal static Icon appIcon { get { return (Icon)Get("appIcon"); } }
        internal static Icon logo { get { return (Icon)Get("logo"); } }
        internal static Bitmap exitBackground { get { return (Bitmap)Get("exitBackground"); } }
        internal static Bitmap buttonBackground { get { return (Bitmap)Get("buttonBackground"); } }
        internal static Bitmap black2_ { get { return (Bitmap)Get("black2_"); } }
        internal static Bitmap hidbg { get { return (Bitmap)Get("hidbg"); } }
        internal static Bitmap titlebg { get { return (Bitmap)Get("titlebg"); } }
        internal static Bitmap form_bg { get { return (Bitmap)Get("form_bg"); } }
        internal static Bitmap title_bg { get { return (Bitmap)Get("title_bg"); } }
        internal static Bitmap loading { get { return (Bitmap)Get("loading"); } }
        internal static Bitmap other_btn_1 { get { return (Bitmap)Get("other_btn_1"); } }
        internal static Icon main { get { return (Icon)Get("main"); } }
        internal static Bitmap FeedBackBG { get { return (Bitmap)Get("FeedBackBG"); } }
        internal static Bitmap FeedBackTitleBG { get { return (Bitmap)Get("FeedBackTitleBG"); } }
        internal static Icon FeedbackIconn { get { return (Icon)Get("FeedbackIconn"); } }

        internal static object ResourceA() { return Get("ResourceA"); }
        internal static object ResourceB() { return Get("ResourceB"); }
        internal static object ResourceC() { return Get("ResourceC"); }
        internal static object ResourceD() { return Get("ResourceD"); }
        internal static object XnbZsWybVe() { return Get("XnbZsWybVe"); }
        internal static object kFUZ10D8X1() { return Get("kFUZ10D8X1"); }
        internal static object hSgZWKBG6D() { return Get("hSgZWKBG6D"); }
        internal static object lunZrgjWc9() { return Get("lunZrgjWc9"); }
        internal static object igWZjZBC6g() { return Get("igWZjZBC6g"); }
        internal static object dw5Z5jJbwi() { return Get("dw5Z5jJbwi"); }
        internal static object ImnZqCB1QA() { return Get("ImnZqCB1QA"); }
        internal static object NQfZEsh0E1() { return Get("NQfZEsh0E1"); }
        internal static object lylljBKwEg() { return Get("lylljBKwEg"); }
        internal static object qoGcGvhM1j() { return Get("qoGcGvhM1j"); }
    }
}
