/*
 * Exposes a map control whose concrete type is looked up by key at run time, so the wrapper
 * compiles without referencing that type. The static constructor resolves the type once, and every
 * proxy shares it. The parameterless constructor creates a fresh control, while the internal one
 * adopts an existing object. Each property reads or writes the matching member on the wrapped
 * object through InvokeMember, casting the result back to the declared type.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Threading;
using Cylarel.MapShapeData.Load;

/// <summary>
/// Wraps a map control whose type is resolved at run time, and reaches its properties by reflection.
/// </summary>
internal class MapControlProxy : ReflectiveProxy, INotifyPropertyChanged, IDisposable
{
    /// <summary>
    /// The type of the wrapped map control.
    /// </summary>
    private static Type wrappedType;

    /// <summary>
    /// Runs once, before the first instance or static use. An exception here surfaces as a
    /// TypeInitializationException on every later use of the class.
    /// </summary>
    static MapControlProxy()
    {
        wrappedType = LicensedTypeRegistry.FindType(ResourceKeys.yu);
    }

    public MapControlProxy()
    {
        // Uses the type's public parameterless constructor. If the lookup returned null, this
        // throws ArgumentNullException.
        this.WrappedObject = Activator.CreateInstance(wrappedType);
    }

    /// <summary>
    /// The object must be an instance of the resolved type, or every property call below throws a
    /// TargetException.
    /// </summary>
    internal MapControlProxy(object wrappedObject)
        : base(wrappedObject)
    {
    }

    public Dispatcher Dispatcher
    {
        get
        {
            BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty;
            return (Dispatcher)wrappedType.InvokeMember(ResourceKeys.yv, flags, null, this.WrappedObject, null);
        }
        set
        {
            BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.SetProperty;
            // The new value travels as the single element of the argument array. With only the
            // Public flag, non-public properties are not found.
            wrappedType.InvokeMember(ResourceKeys.yw, flags, null, this.WrappedObject, new object[] { value });
        }
    }

    public LayerInfo Layer
    {
        get
        {
            BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty;
            return (LayerInfo)wrappedType.InvokeMember(ResourceKeys.yx, flags, null, this.WrappedObject, null);
        }
        set
        {
            BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.SetProperty;
            wrappedType.InvokeMember(ResourceKeys.yy, flags, null, this.WrappedObject, new object[] { value });
        }
    }

    public Uri Uri
    {
        get
        {
            BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty;
            return (Uri)wrappedType.InvokeMember(ResourceKeys.yz, flags, null, this.WrappedObject, null);
        }
        set
        {
            BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.SetProperty;
            wrappedType.InvokeMember(ResourceKeys.za, flags, null, this.WrappedObject, new object[] { value });
        }
    }

    public int ZoomLevel
    {
        get
        {
            BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty;
            // Unboxing needs an exact boxed int, so a long or null result throws.
            return (int)wrappedType.InvokeMember(ResourceKeys.zb, flags, null, this.WrappedObject, null);
        }
        set
        {
            BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.SetProperty;
            wrappedType.InvokeMember(ResourceKeys.zc, flags, null, this.WrappedObject, new object[] { value });
        }
    }

    public int MaxPoints
    {
        get
        {
            BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty;
            return (int)wrappedType.InvokeMember(ResourceKeys.zd, flags, null, this.WrappedObject, null);
        }
        set
        {
            BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.SetProperty;
            wrappedType.InvokeMember(ResourceKeys.ze, flags, null, this.WrappedObject, new object[] { value });
        }
    }
}
