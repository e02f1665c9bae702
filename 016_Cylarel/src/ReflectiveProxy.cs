/*
 * Wraps an object of a type found by name through LicensedTypeRegistry and forwards members to it
 * by reflection: the PropertyChanged event, the StorageType property, Dispose, ToString, Equals
 * and GetHashCode each call the same-named public member on the wrapped instance. The type is
 * resolved once in the static constructor. The instance is either created with its parameterless
 * constructor or passed in by internal code, and Target returns it.
 */
using System;
using System.CodeDom.Compiler;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.ComponentModel;
using System.Security;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Ink;
using System.Windows.Markup;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using Cylarel.ShapeFileEditor.Views;
using Cylarel.CommonUI;
using Microsoft.CSharp;
using Cylarel.MapShapeData.Save;
using Telerik.Windows.Controls;

internal class ReflectiveProxy : INotifyPropertyChanged, IDisposable
{
	protected object WrappedObject;

	private static Type WrappedType;

	public event PropertyChangedEventHandler PropertyChanged
	{
		add
		{
			// Handlers are attached to the wrapped object's own event, so subscribers receive what
			// that object raises; removal must pass the same delegate to detach it.
			ReflectiveProxy.WrappedType.GetEvent("PropertyChanged").AddEventHandler(this.WrappedObject, value);
		}
		remove
		{
			ReflectiveProxy.WrappedType.GetEvent("PropertyChanged").RemoveEventHandler(this.WrappedObject, value);
		}
	}

	static ReflectiveProxy()
	{
		ReflectiveProxy.WrappedType = LicensedTypeRegistry.FindType("Cylarel.MapShapeData.Save.CodePages+aswrapper, Cylarel.MapShapeData.Common, Version=3.1.1.0, Culture=neutral, PublicKeyToken=null");
	}

	public ReflectiveProxy()
	{
		this.WrappedObject = System.Activator.CreateInstance(ReflectiveProxy.WrappedType);
	}

	internal ReflectiveProxy(object wrappedObject)
	{
		this.WrappedObject = wrappedObject;
	}

	internal object Target
	{
		get
		{
			return this.WrappedObject;
		}
	}

	public Cylarel.MapShapeData.Save.StorageType StorageType
	{
		get
		{
			BindingFlags bindingAttr = BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty;
			var storageType = (Cylarel.MapShapeData.Save.StorageType)ReflectiveProxy.WrappedType.InvokeMember("StorageType", bindingAttr, null, this.WrappedObject, null);
			return storageType;
		}
		set
		{
			BindingFlags bindingAttr = BindingFlags.Instance | BindingFlags.Public | BindingFlags.SetProperty;
			// The value is converted by its member name into the StorageType enum found in the
			// wrapped type's assembly, so both enums must share member names; a name missing there
			// makes Enum.Parse throw.
			Type type = ReflectiveProxy.WrappedType.Assembly.GetType("Cylarel.MapShapeData.Save.StorageType");
			ReflectiveProxy.WrappedType.InvokeMember("StorageType", bindingAttr, null, this.WrappedObject, new object[]
			{
				System.Enum.Parse(type, value.ToString())
			});
		}
	}

	public void Dispose()
	{
		BindingFlags bindingAttr = BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod;
		// Every call is forwarded, so repeated Dispose calls on the proxy each reach the wrapped
		// object.
		ReflectiveProxy.WrappedType.InvokeMember("Dispose", bindingAttr, null, this.WrappedObject, new object[0]);
	}

	public override string ToString()
	{
		BindingFlags bindingAttr = BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod;
		object[] args = new object[0];
		var text = (string)ReflectiveProxy.WrappedType.InvokeMember("ToString", bindingAttr, null, this.WrappedObject, args);
		return text;
	}

	public override bool Equals(object obj)
	{
		BindingFlags bindingAttr = BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod;
		object[] args = new object[]
		{
			(obj is ReflectiveProxy) ? ((ReflectiveProxy)obj).WrappedObject : obj
		};
		// Another proxy is unwrapped first, so its Target is handed over, not the proxy
		// itself.
		var equal = (bool)ReflectiveProxy.WrappedType.InvokeMember("Equals", bindingAttr, null, this.WrappedObject, args);
		return equal;
	}

	public override int GetHashCode()
	{
		// Equality and hash code both come from the wrapped object, so two proxies around equal
		// targets compare equal and hash alike, keeping them consistent as dictionary or set keys.
		BindingFlags bindingAttr = BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod;
		object[] args = new object[0];
		var hashCode = (int)ReflectiveProxy.WrappedType.InvokeMember("GetHashCode", bindingAttr, null, this.WrappedObject, args);
		return hashCode;
	}
}
