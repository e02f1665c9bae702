using System;

internal class ServiceProxy
{
    /// <summary>
    /// This is static, so it is resolved once per AppDomain. It is shared by every instance and by
    /// Dispatch.
    /// </summary>
    private static Type serviceType;
    private object serviceInstance;

    #region constructor
    static ServiceProxy()
    {
        // If this lookup throws, the type initializer fails. Every later use of ServiceProxy in
        // the AppDomain then throws TypeInitializationException.
        ServiceProxy.serviceType = AssemblyLoader.FindType(StringTable.EncodedText70);
    }

    public ServiceProxy()
    {
        serviceInstance = Activator.CreateInstance(ServiceProxy.serviceType);
    }
    #endregion

    #region methods
    internal static void Dispatch(string operation, object[] arguments, Cylarel.Licensing.Common.OperationCallback callback)
    {
        // The call is static, with a null target, so no instance is needed. The arguments array is
        // passed as one parameter, not spread.
        ServiceProxy.serviceType.InvokeMember(StringTable.EncodedText71, System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, null, new object[] { operation, arguments, callback });
    }

    /// <summary>
    /// Returns a String that represents the current Object.
    /// </summary>
    /// <returns>
    /// A String that represents the current <see cref="T:System.Object"/>
    /// </returns>
    public override string ToString()
    {
        return (string)ServiceProxy.serviceType.InvokeMember(StringTable.EncodedText72, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, this.serviceInstance, new object[] { });
    }

    /// <summary>
    /// Determines whether the specified object is equal to the current object.
    /// </summary>
    /// <returns>
    /// true if the specified object  is equal to the current object; otherwise, false.
    /// </returns>
    /// <param name="obj">The object to compare with the current object. </param>
    public override bool Equals(object obj)
    {
        return (bool)ServiceProxy.serviceType.InvokeMember(StringTable.EncodedText73, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, this.serviceInstance, new object[] { obj is ServiceProxy ? ((ServiceProxy)obj).serviceInstance : obj });
    }

    /// <summary>
    /// Serves as a hash function for a particular type. 
    /// </summary>
    /// <returns>
    /// A hash code for the current <see cref="T:System.Object"/>
    /// </returns>
    public override int GetHashCode()
    {
        return (int)ServiceProxy.serviceType.InvokeMember(StringTable.EncodedText74, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, this.serviceInstance, new object[] { });
    }
    #endregion
}
