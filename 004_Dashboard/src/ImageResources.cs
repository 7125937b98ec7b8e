using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;

[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
[DebuggerNonUserCode]
internal sealed class ImageResources
{
    private static ResourceManager resourceMan;

    private static CultureInfo resourceCulture;

    internal ImageResources()
    {
    }

    internal static ResourceManager GetResourceManager()
    {
        if (ReferenceEquals(resourceMan, null))
            resourceMan = new ResourceManager(StringDecoder.ResolveString(1222091412), typeof(ImageResources).Assembly);

        return resourceMan;
    }

    internal static CultureInfo GetResourceCulture()
    {
        return resourceCulture;
    }

    internal static void SetResourceCulture(CultureInfo culture)
    {
        resourceCulture = culture;
    }

    private static Bitmap GetBitmap(int key)
    {
        string name = StringDecoder.ResolveString(key);
        // The image names are hidden text; where they are absent a blank image stands in.
        if (string.IsNullOrEmpty(name))
            return new Bitmap(16, 16);

        return (Bitmap)GetResourceManager().GetObject(name, resourceCulture);
    }

    internal static Bitmap BitmapResource01() { return GetBitmap(1222091589); }

    internal static Bitmap BitmapResource02() { return GetBitmap(1222091601); }

    internal static Bitmap BitmapResource03() { return GetBitmap(1222091559); }

    internal static Bitmap BitmapResource04() { return GetBitmap(1222091575); }

    internal static Bitmap BitmapResource05() { return GetBitmap(1222091527); }

    internal static Bitmap BitmapResource06() { return GetBitmap(1222091755); }

    internal static Bitmap BitmapResource07() { return GetBitmap(1222091773); }

    internal static Bitmap BitmapResource08() { return GetBitmap(1222091724); }

    internal static Bitmap BitmapResource09() { return GetBitmap(1222091740); }

    internal static Bitmap BitmapResource10() { return GetBitmap(1222091680); }

    internal static Bitmap BitmapResource11() { return GetBitmap(1222091699); }

    internal static Bitmap BitmapResource12() { return GetBitmap(1222091662); }

    internal static Bitmap BitmapResource13() { return GetBitmap(1222091677); }

    internal static Bitmap BitmapResource14() { return GetBitmap(1222090848); }

    internal static Bitmap BitmapResource15() { return GetBitmap(1222090877); }

    internal static Bitmap BitmapResource16() { return GetBitmap(1222090825); }

    internal static Bitmap BitmapResource17() { return GetBitmap(1222090840); }

    internal static Bitmap BitmapResource18() { return GetBitmap(1222090799); }

    internal static Bitmap BitmapResource19() { return GetBitmap(1222090800); }

    internal static Bitmap BitmapResource20() { return GetBitmap(1222090758); }

    internal static Bitmap BitmapResource21() { return GetBitmap(1222090768); }

    internal static Bitmap BitmapResource22() { return GetBitmap(1222090978); }

    internal static Bitmap BitmapResource23() { return GetBitmap(1222091005); }

    internal static Bitmap BitmapResource24() { return GetBitmap(1222090950); }

    internal static Bitmap BitmapResource25() { return GetBitmap(1222090966); }

    internal static Bitmap BitmapResource26() { return GetBitmap(1222090936); }

    internal static Bitmap BitmapResource27() { return GetBitmap(1222090933); }

    internal static Bitmap BitmapResource28() { return GetBitmap(1222090882); }

    internal static Bitmap BitmapResource29() { return GetBitmap(1222091115); }

    internal static Bitmap BitmapResource30() { return GetBitmap(1222091109); }
}
