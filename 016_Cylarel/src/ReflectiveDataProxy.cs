/*
 * Proxy derived from MapControlProxy that stands in for a type looked up by name through
 * LicensedTypeRegistry, once, when the class is first used. The parameterless constructor creates
 * a fresh instance of that type. The internal constructor hands an existing object to the base
 * class instead.
 */
using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.ComponentModel;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Ink;
using System.Windows.Markup;
using System.Windows.Media.Animation;
using Microsoft.CSharp;

internal class ReflectiveDataProxy : MapControlProxy, IDisposable, INotifyPropertyChanged
{
	private static Type WrappedType;

	static ReflectiveDataProxy()
	{
		ReflectiveDataProxy.WrappedType = LicensedTypeRegistry.FindType("Cylarel.ShapeFileEditor.ExportFactoryFileExportImpl+asw+asxwrapper, Cylarel.ApplicationCore, Version=3.1.1.0, Culture=neutral, PublicKeyToken=null");
	}

	public ReflectiveDataProxy()
	{
		this.WrappedObject = System.Activator.CreateInstance(ReflectiveDataProxy.WrappedType);
	}

	internal ReflectiveDataProxy(object wrappedObject) : base(wrappedObject)
	{
	}
}
