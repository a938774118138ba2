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

        internal static Bitmap Img_skin_b { get { return (Bitmap)Get("Img_skin_b"); } }
        internal static Bitmap Img_title { get { return (Bitmap)Get("Img_title"); } }
        internal static Bitmap Img_skin_a { get { return (Bitmap)Get("Img_skin_a"); } }
        internal static Bitmap titleBackground { get { return (Bitmap)Get("titleBackground"); } }
        internal static Bitmap tabBarBackground { get { return (Bitmap)Get("tabBarBackground"); } }
        internal static Bitmap hintIconBottom { get { return (Bitmap)Get("hintIconBottom"); } }
        internal static Bitmap hintIconMiddle { get { return (Bitmap)Get("hintIconMiddle"); } }
        internal static Bitmap hintIconTop { get { return (Bitmap)Get("hintIconTop"); } }
        internal static Bitmap formBackground { get { return (Bitmap)Get("formBackground"); } }
        internal static Icon Zoom { get { return (Icon)Get("Zoom"); } }
        internal static Icon formIcon { get { return (Icon)Get("formIcon"); } }
        internal static string TipCaption { get { return ResourceManager.GetString("TipCaption", CultureInfo.CurrentUICulture); } }
        internal static string PasswordTipLenth { get { return ResourceManager.GetString("PasswordTipLenth", CultureInfo.CurrentUICulture); } }
        internal static string PasswordTrueTipLenth { get { return ResourceManager.GetString("PasswordTrueTipLenth", CultureInfo.CurrentUICulture); } }
        internal static string PasswordNewTipLenth { get { return ResourceManager.GetString("PasswordNewTipLenth", CultureInfo.CurrentUICulture); } }
        internal static string PasswordTwiceSame { get { return ResourceManager.GetString("PasswordTwiceSame", CultureInfo.CurrentUICulture); } }
        internal static object sRXF7Y5Wqm() { return Get("sRXF7Y5Wqm"); }
        internal static object vPvZP2vNxA() { return Get("vPvZP2vNxA"); }
        internal static object FWqFof5pfQ() { return Get("FWqFof5pfQ"); }
        internal static object SNXZVpNio7() { return Get("SNXZVpNio7"); }
        internal static object eNpUM7DuwF() { return Get("eNpUM7DuwF"); }
        internal static object TwQcTDSigL() { return Get("TwQcTDSigL"); }
        internal static object te6lwGEu9O() { return Get("te6lwGEu9O"); }
        internal static object nnt0VvLgYb() { return Get("nnt0VvLgYb"); }
        internal static object UBm0MG5dT9() { return Get("UBm0MG5dT9"); }
        internal static object jOkZwNoEN1() { return Get("jOkZwNoEN1"); }
        internal static object POnlq93Amb() { return Get("POnlq93Amb"); }
        internal static object LogoResource() { return Get("LogoResource"); }
        internal static object BackgroundResource() { return Get("BackgroundResource"); }
        internal static object TabImageResource() { return Get("TabImageResource"); }
        internal static object ButtonImageResource() { return Get("ButtonImageResource"); }
        internal static object FormResource() { return Get("FormResource"); }
        internal static object PanelResource() { return Get("PanelResource"); }
        internal static object CheckResource() { return Get("CheckResource"); }
        internal static object ButtonResource() { return Get("ButtonResource"); }
        internal static object AppResource() { return Get("AppResource"); }
        internal static object StatusResource() { return Get("StatusResource"); }
        internal static object PreviewResource() { return Get("PreviewResource"); }
        internal static object TitleResource() { return Get("TitleResource"); }
        internal static object XLNZwnmaPB() { return Get("XLNZwnmaPB"); }
        internal static object uGFFbB1fx5() { return Get("uGFFbB1fx5"); }
        internal static object uGTFKfhyjy() { return Get("uGTFKfhyjy"); }
        internal static object hHWFLEo7D3() { return Get("hHWFLEo7D3"); }
        internal static object UQwFAXP23A() { return Get("UQwFAXP23A"); }
        internal static object AQRUAi0gQI() { return Get("AQRUAi0gQI"); }
        internal static object t37UwvH57V() { return Get("t37UwvH57V"); }
        internal static object gJKUYcMSSL() { return Get("gJKUYcMSSL"); }
        internal static object W1NU359biE() { return Get("W1NU359biE"); }
        internal static object buiUdwlrWl() { return Get("buiUdwlrWl"); }
        internal static object zUZUWmvX3C() { return Get("zUZUWmvX3C"); }
        internal static object PJmULfbB2J() { return Get("PJmULfbB2J"); }
        internal static object CNiUPw2AQE() { return Get("CNiUPw2AQE"); }
        internal static object LnZUKw7WHe() { return Get("LnZUKw7WHe"); }
        internal static object LRZUCIXkls() { return Get("LRZUCIXkls"); }
        internal static object npCUVcHcLU() { return Get("npCUVcHcLU"); }
        internal static object l2vUsrwcej() { return Get("l2vUsrwcej"); }
        internal static object Ov8UJjbCeF() { return Get("Ov8UJjbCeF"); }
        internal static object fjpUDQkiTT() { return Get("fjpUDQkiTT"); }
        internal static object cGbUoQcxLJ() { return Get("cGbUoQcxLJ"); }
        internal static object iyHF5Ufn2Z() { return Get("iyHF5Ufn2Z"); }
        internal static object Qs0FtXL1FM() { return Get("Qs0FtXL1FM"); }
        internal static object HcVFJu4jiX() { return Get("HcVFJu4jiX"); }
        internal static object TBiFZnCQnm() { return Get("TBiFZnCQnm"); }
        internal static object C5sFDVLiWT() { return Get("C5sFDVLiWT"); }
        internal static object f1tFF95jf9() { return Get("f1tFF95jf9"); }
        internal static object ShowItemImage() { return Get("ShowItemImage"); }
        internal static object SettingsItemImage() { return Get("SettingsItemImage"); }
        internal static object qoGcGvhM1j() { return Get("qoGcGvhM1j"); }
    }
}
