/*
 * Gives typed access to a DBF encoding driver type that is found at run time by its qualified
 * name. The static constructor resolves that type once for all instances. Each proxy holds one
 * driver object, either created from a code page and a driver byte or wrapped as given. Every
 * property, plus ToString, Equals and GetHashCode, forwards to that object by reflection.
 */
using System;
using System.Reflection;
using System.Text;
using Cylarel.ShapeFileEditor.Resources;

/// <summary>
/// Wraps the native shapefile DBF encoding driver through reflection.
/// </summary>
internal class DbfEncodingProxy
{
    private static readonly Type dbfDriverType;
    /// <summary>
    /// The driver object that every member forwards to; Instance hands out this raw object.
    /// </summary>
    protected Object wrappedInstance;

    static DbfEncodingProxy()
    {
        dbfDriverType = LicensedTypeRegistry.FindType( TypeNames.DBFEncodingDriverQN );
    }

    public DbfEncodingProxy( Int32 codePage, Byte driver )
    {
        // Activator picks the driver constructor whose parameters accept an Int32 followed by a
        // Byte.
        this.wrappedInstance = Activator.CreateInstance( DbfEncodingProxy.dbfDriverType, codePage, driver );
    }

    internal DbfEncodingProxy( Object wrappedInstance )
    {
        this.wrappedInstance = wrappedInstance;
    }

    internal Object Instance
    {
        get
        {
            return this.wrappedInstance;
        }
    }

    public Int32 CodePage
    {
        get
        {
            var flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.GetProperty;
            // InvokeMember with GetProperty reads the public instance property by name; the result
            // is cast to Int32, so the driver's property must return an int or the cast throws
            // InvalidCastException.
            return ( Int32 )DbfEncodingProxy.dbfDriverType.InvokeMember( "CodePage", flags, null, this.wrappedInstance, null );
        }
        set
        {
            var flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.SetProperty;
            DbfEncodingProxy.dbfDriverType.InvokeMember( "CodePage", flags, null, this.wrappedInstance, new Object[] { value } );
        }
    }

    public Byte Driver
    {
        get
        {
            var flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.GetProperty;
            // Same lookup as CodePage; the boxed result must be a Byte for the unboxing cast to
            // succeed.
            return ( Byte )DbfEncodingProxy.dbfDriverType.InvokeMember( "Driver", flags, null, this.wrappedInstance, null );
        }
        set
        {
            var flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.SetProperty;
            DbfEncodingProxy.dbfDriverType.InvokeMember( "Driver", flags, null, this.wrappedInstance, new Object[] { value } );
        }
    }

    public Encoding Encoding
    {
        get
        {
            var flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.GetProperty;
            // Read-only: the wrapped driver's Encoding is returned as is, and no setter is
            // forwarded.
            return ( Encoding )DbfEncodingProxy.dbfDriverType.InvokeMember( "Encoding", flags, null, this.wrappedInstance, null );
        }
    }

    public override string ToString()
    {
        var flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod;
        var parameters = new Object[ 0 ];
        return ( String )DbfEncodingProxy.dbfDriverType.InvokeMember( "ToString", flags, null,
                                                                   this.wrappedInstance, parameters );
    }

    /// <summary>
    /// Equality, hashing and text are all delegated to the wrapped driver. Another proxy is
    /// unwrapped first, so the driver's Equals gets its wrapped instance, not the proxy itself.
    /// </summary>
    public override bool Equals( object obj )
    {
        var flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod;
        // A null argument is passed on unchanged, so the driver's own Equals decides how null
        // compares.
        var parameters = new Object[] { obj is DbfEncodingProxy ? ( ( DbfEncodingProxy )obj ).wrappedInstance : obj };
        return ( Boolean )DbfEncodingProxy.dbfDriverType.InvokeMember( "Equals", flags, null, this.wrappedInstance, parameters );
    }

    public override int GetHashCode()
    {
        var flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod;
        var parameters = new Object[ 0 ];
        return ( Int32 )DbfEncodingProxy.dbfDriverType.InvokeMember( "GetHashCode", flags, null, this.wrappedInstance, parameters );
    }
}
