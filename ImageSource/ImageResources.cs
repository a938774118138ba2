using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace ImageSource
{
	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[DebuggerNonUserCode]
	internal class ImageResources
	{
		internal ImageResources()
		{
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static ResourceManager ResourceManager
		{
			get
			{
				if (ImageResources.resourceMan == null)
				{
					ResourceManager resourceManager = new ResourceManager("ImageSource.ImageResources", typeof(ImageResources).Assembly);
					ImageResources.resourceMan = resourceManager;
				}
				return (ResourceManager)ImageResources.resourceMan;
			}
		}

		internal static CultureInfo GetCulture()
		{
			return (CultureInfo)ImageResources.resourceCulture;
		}

		internal static void SetCulture(object value)
		{
			ImageResources.resourceCulture = value;
		}

		internal static Bitmap LoadImage01()
		{
			object @object = ImageResources.ResourceManager.GetObject((string)ImageResources.LookupString(100096), (CultureInfo)ImageResources.resourceCulture);
			return (Bitmap)@object;
		}

		internal static Bitmap LoadImage02()
		{
			object @object = ImageResources.ResourceManager.GetObject((string)ImageResources.LookupString(100112), (CultureInfo)ImageResources.resourceCulture);
			return (Bitmap)@object;
		}

		internal static Bitmap LoadImage03()
		{
			object @object = ImageResources.ResourceManager.GetObject((string)ImageResources.LookupString(100134), (CultureInfo)ImageResources.resourceCulture);
			return (Bitmap)@object;
		}

		internal static Bitmap LoadImage04()
		{
			object @object = ImageResources.ResourceManager.GetObject((string)ImageResources.LookupString(100160), (CultureInfo)ImageResources.resourceCulture);
			return (Bitmap)@object;
		}

		internal static Bitmap LoadImage05()
		{
			object @object = ImageResources.ResourceManager.GetObject((string)ImageResources.LookupString(100186), (CultureInfo)ImageResources.resourceCulture);
			return (Bitmap)@object;
		}

		internal static Bitmap LoadImage06()
		{
			object @object = ImageResources.ResourceManager.GetObject((string)ImageResources.LookupString(100220), (CultureInfo)ImageResources.resourceCulture);
			return (Bitmap)@object;
		}

		internal static Bitmap LoadImage07()
		{
			object @object = ImageResources.ResourceManager.GetObject((string)ImageResources.LookupString(100248), (CultureInfo)ImageResources.resourceCulture);
			return (Bitmap)@object;
		}

		internal static Bitmap LoadImage08()
		{
			object @object = ImageResources.ResourceManager.GetObject((string)ImageResources.LookupString(100268), (CultureInfo)ImageResources.resourceCulture);
			return (Bitmap)@object;
		}

		internal static object LookupString(int id)
		{
			return StringResources.Default2.MsiydBXHBZ(id);
		}

		private static object resourceMan;

		private static object resourceCulture;
	}
}
