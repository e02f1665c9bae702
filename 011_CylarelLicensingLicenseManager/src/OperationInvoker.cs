/*
 * Reaches a licence-saving operation in the licensed assembly by reflection. The static
 * constructor resolves the operation type once, and InvokeOperation calls its static SaveLicense
 * with the licence, the arguments and the callback. Instances only forward ToString, Equals and
 * GetHashCode to an inner object made with the parameterless constructor.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using Cylarel.Licensing.Common;

internal class OperationInvoker
{
    static OperationInvoker()
    {
        // This runs once, before the first use of the class; if resolving throws, every later use
        // raises TypeInitializationException.
        OperationInvoker.type = LicensedAssemblyLoader.FindType(ObfuscatedStringTable.OperationTypeName);
    }

    private static System.Type type;
    private object m_oInvoker;

    public OperationInvoker()
    {
        this.m_oInvoker = Activator.CreateInstance(OperationInvoker.type);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void InvokeOperation(string license, object[] args, OperationCallback callback)
    {
        BindingFlags bindingFlags = BindingFlags.Static | BindingFlags.Public | BindingFlags.InvokeMethod;
        // Static binding with a null target calls SaveLicense without needing any instance of this
        // class.
        OperationInvoker.type.InvokeMember("SaveLicense", bindingFlags, null, null, new object[] { license, args, callback });
    }

    public override string ToString()
    {
        BindingFlags bindingFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod;
        var result = (string)OperationInvoker.type.InvokeMember("ToString", bindingFlags, null, this.m_oInvoker, new object[] { });
        return result;
    }

    public override bool Equals(object obj)
    {
        BindingFlags bindingFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod;
        // Another invoker is unwrapped to its inner object before comparing.
        var result = (bool)OperationInvoker.type.InvokeMember("Equals", bindingFlags, null, this.m_oInvoker, new object[] { obj is OperationInvoker ? ((OperationInvoker)obj).m_oInvoker : obj });
        return result;
    }

    public override int GetHashCode()
    {
        BindingFlags bindingFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod;
        var result = (int)OperationInvoker.type.InvokeMember("GetHashCode", bindingFlags, null, this.m_oInvoker, new object[] { });
        return result;
    }
}
