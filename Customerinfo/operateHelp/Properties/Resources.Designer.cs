namespace Customerinfo.operateHelp.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
    
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Customerinfo.operateHelp.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo GetCulture() {
            return resourceCulture;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static void SetCulture(global::System.Globalization.CultureInfo value) {
            resourceCulture = value;
        }
        
        internal static System.Drawing.Bitmap BitmapResource01() {
            object obj = ResourceManager.GetObject("1257", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        internal static System.Drawing.Bitmap BitmapResource02() {
            object obj = ResourceManager.GetObject("4285", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        internal static System.Drawing.Bitmap BitmapResource03() {
            object obj = ResourceManager.GetObject("4454", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        internal static System.Drawing.Bitmap BitmapResource04() {
            object obj = ResourceManager.GetObject("4455", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        internal static System.Drawing.Bitmap BitmapResource05() {
            object obj = ResourceManager.GetObject("4466", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        internal static System.Drawing.Bitmap BitmapResource06() {
            object obj = ResourceManager.GetObject("4484", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        internal static System.Drawing.Bitmap BitmapResource07() {
            object obj = ResourceManager.GetObject("4498", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        internal static System.Drawing.Bitmap BitmapResource08() {
            object obj = ResourceManager.GetObject("4667", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        internal static System.Drawing.Bitmap BitmapResource09() {
            object obj = ResourceManager.GetObject("8672", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        internal static System.Drawing.Bitmap BitmapResource10() {
            object obj = ResourceManager.GetObject("9446", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        internal static System.Drawing.Bitmap BitmapResource11() {
            object obj = ResourceManager.GetObject("_Deficonicon", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        internal static System.Drawing.Bitmap BitmapResource12() {
            object obj = ResourceManager.GetObject("amlstebkt5-256", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        internal static System.Drawing.Bitmap BitmapResource13() {
            object obj = ResourceManager.GetObject("beta0919", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        internal static System.Drawing.Bitmap BitmapResource14() {
            object obj = ResourceManager.GetObject("bullet-star", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        internal static System.Drawing.Bitmap BitmapResource15() {
            object obj = ResourceManager.GetObject("check", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        internal static System.Drawing.Bitmap BitmapResource16() {
            object obj = ResourceManager.GetObject("check1", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        internal static System.Drawing.Bitmap BitmapResource17() {
            object obj = ResourceManager.GetObject("CppBuilder", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        internal static System.Drawing.Bitmap BitmapResource18() {
            object obj = ResourceManager.GetObject("depositipn", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        internal static System.Drawing.Bitmap BitmapResource19() {
            object obj = ResourceManager.GetObject("dropdown3", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        internal static System.Drawing.Bitmap BitmapResource20() {
            object obj = ResourceManager.GetObject("fail", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        internal static System.Drawing.Bitmap BitmapResource21() {
            object obj = ResourceManager.GetObject("fail1", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        internal static System.Drawing.Bitmap BitmapResource22() {
            object obj = ResourceManager.GetObject("file_flash", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        internal static System.Drawing.Bitmap BitmapResource23() {
            object obj = ResourceManager.GetObject("file_image", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        internal static System.Drawing.Bitmap BitmapResource24() {
            object obj = ResourceManager.GetObject("file_music", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        internal static System.Drawing.Bitmap BitmapResource25() {
            object obj = ResourceManager.GetObject("file_photo", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        internal static System.Drawing.Bitmap BitmapResource26() {
            object obj = ResourceManager.GetObject("file_video", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        internal static System.Drawing.Bitmap BitmapResource27() {
            object obj = ResourceManager.GetObject("Java", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        internal static System.Drawing.Bitmap BitmapResource28() {
            object obj = ResourceManager.GetObject("left", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        internal static System.Drawing.Bitmap BitmapResource29() {
            object obj = ResourceManager.GetObject("Lock", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        internal static System.Drawing.Bitmap BitmapResource30() {
            object obj = ResourceManager.GetObject("Lock-n", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        internal static System.Drawing.Bitmap BitmapResource31() {
            object obj = ResourceManager.GetObject("main", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        internal static System.Drawing.Bitmap BitmapResource32() {
            object obj = ResourceManager.GetObject("Mergetool", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        internal static System.Drawing.Bitmap BitmapResource33() {
            object obj = ResourceManager.GetObject("Mix1", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        internal static System.Drawing.Bitmap BitmapResource34() {
            object obj = ResourceManager.GetObject("Mix2", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }

        internal static System.Drawing.Bitmap 库存清零 {
            get {
                object obj = ResourceManager.GetObject("库存清零", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TabPageButtonImages {
            get {
                object obj = ResourceManager.GetObject("TabPageButtonImages", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap SettingButtonImages {
            get {
                object obj = ResourceManager.GetObject("SettingButtonImages", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
