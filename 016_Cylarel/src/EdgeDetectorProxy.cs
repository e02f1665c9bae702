/*
 * Wraps an object of a type looked up by name and forwards each call to it through reflection,
 * using member names from ResourceKeys. The type is resolved once for the class. An instance is
 * built either from an XElement and a license or from an existing object. Results are cast back to
 * the declared types, so a member that returns another type makes the cast throw.
 */
using System.Reflection;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Xml.Linq;
using Telerik.Windows.Controls.Map;

internal class EdgeDetectorProxy
{
    private static System.Type implementationType;

    static EdgeDetectorProxy()
    {
        // Resolved once before first use; every constructor call and Invoke depends on this type.
        implementationType = LicensedTypeIndex.LookupType("Cylarel.ShapeFileEditor.Converter.Extension.Assessment");
    }

    protected object wrappedInstance;

    public EdgeDetectorProxy(XElement doc, Cylarel.Licensing.License license)
    {
        // CreateInstance picks the constructor of the resolved type that matches an (XElement,
        // License) argument list.
        wrappedInstance = System.Activator.CreateInstance(implementationType, doc, license);
    }

    internal EdgeDetectorProxy(object instance)
    {
        wrappedInstance = instance;
    }

    internal object WrappedInstance
    {
        get { return wrappedInstance; }
    }

    [Cylarel.Licensing.DisallowedInEdition("EE")]
    public int[,] GetEdges(BitmapSource image)
    {
        return (int[,])Invoke(ResourceKeys.EdgesFromImageSourceMember, image);
    }

    [Cylarel.Licensing.DisallowedInEdition("EE")]
    public int[,] GetEdges(System.Drawing.Bitmap bitmap)
    {
        return (int[,])Invoke(ResourceKeys.EdgesFromBitmapMember, bitmap);
    }

    public ImageSource GetEdgesImage(ImageSource image, int[,] edges)
    {
        return (ImageSource)Invoke(ResourceKeys.EdgesImageMember, image, edges);
    }

    public System.Drawing.Bitmap GetEdgesBitmap(System.Drawing.Bitmap bitmap, int[,] edges)
    {
        return (System.Drawing.Bitmap)Invoke(ResourceKeys.EdgesBitmapMember, bitmap, edges);
    }

    public LocationCollection RegionToPoints(int[,] region, int value, LocationRect bounds)
    {
        return (LocationCollection)Invoke(ResourceKeys.RegionToPointsMember, region, value, bounds);
    }

    public override string ToString()
    {
        return (string)Invoke(ResourceKeys.ToStringMember);
    }

    public override bool Equals(object obj)
    {
        // Another proxy is unwrapped first, so two proxies compare their wrapped objects.
        return (bool)Invoke(ResourceKeys.EqualsMember, obj is EdgeDetectorProxy ? ((EdgeDetectorProxy)obj).wrappedInstance : obj);
    }

    public override int GetHashCode()
    {
        return (int)Invoke(ResourceKeys.GetHashCodeMember);
    }

    private object Invoke(string memberName, params object[] args)
    {
        // Only public instance methods are bound, by name and argument types. An exception thrown
        // by the target comes back wrapped in a TargetInvocationException.
        BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod;
        return implementationType.InvokeMember(memberName, flags, null, wrappedInstance, args);
    }
}
