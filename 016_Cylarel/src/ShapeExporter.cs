/*
 * Forwards shape export and project save requests to public static methods of a type looked up
 * through LicensedTypeRegistry, calling each one by name through reflection. Every wrapper packs
 * its arguments into an object array in the order the callee expects, and casts the result to
 * XElement or Task<ProcessingResult>.
 */
using System;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Threading;
using System.Xml.Linq;
using Cylarel.Licensing;
using Cylarel.MapShapeData.Common;
using Cylarel.MapShapeData.Load;
using Cylarel.MapShapeData.Save;
using Telerik.Windows.Controls.Map;

static class ShapeExporter
{
    /// <summary>
    /// Resolved once, in the static initializer; every wrapper below depends on it.
    /// </summary>
    private static Type exportUtilitiesType = LicensedTypeRegistry.FindType(ResourceKeys.zf);

    public static System.Xml.Linq.XElement ExportItem(License license, ExtendedDataProvider dataProvider, Dispatcher uiDispatcher, bool isPointLayer, bool useFilter)
    {
        var bindingFlags = BindingFlags.Static | BindingFlags.Public | BindingFlags.InvokeMethod;
        var parameters = new object[] { license, dataProvider, uiDispatcher, isPointLayer, useFilter };

        // A null target is valid only because the flags select a static method; an argument list
        // that doesn't match throws MissingMethodException.
        return (XElement)exportUtilitiesType.InvokeMember("ExportItem", bindingFlags, null, null, parameters);
    }

    public static XElement ExportAsShape(License license, ExtendedDataProvider dataProvider)
    {
        var bindingFlags = BindingFlags.Static | BindingFlags.Public | BindingFlags.InvokeMethod;
        var parameters = new object[] { license, dataProvider };

        return (XElement)exportUtilitiesType.InvokeMember("ExportAsShape", bindingFlags, null, null, parameters);       
    }

    public static Task<ProcessingResult> Export(License license, MapControlProxy exportItem)
    {
        var bindingFlags = BindingFlags.Static | BindingFlags.Public | BindingFlags.InvokeMethod;
        // Only the proxy's Target is passed, not the proxy itself.
        var parameters = new object[] { license, exportItem.Target };

        return (Task<ProcessingResult>)exportUtilitiesType.InvokeMember("Export", bindingFlags, null, null, parameters);
    }

    public static Task<ProcessingResult> Save(License license, ProjectInfo project, StorageType storageType, Dispatcher uiDispatcher)
    {
        var bindingFlags = BindingFlags.Static | BindingFlags.Public | BindingFlags.InvokeMethod;

        // as internal enum can't be used directly in reflection call
        var storageTypeEnumType = exportUtilitiesType.Assembly.GetType(ResourceKeys.zj);
        // Enum.Parse matches by member name, so both enums must share names; a name missing from
        // the target enum throws ArgumentException.
        var parameters = new object[] { license, project, Enum.Parse(storageTypeEnumType, storageType.ToString()), uiDispatcher }; 

        return (Task<ProcessingResult>)exportUtilitiesType.InvokeMember("Save", bindingFlags, null, null, parameters);
    }
}
