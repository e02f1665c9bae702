using System;
using System.Xml;
using System.Security.Cryptography;
using System.Reflection;

namespace Cylarel.Licensing
{
	/// <summary>
	/// This class is an interface for accessing a protected storage object.
	/// 
	/// This class hides the implementation of outside libraries that
	/// actually access the protected storage, by having all access to
	/// their classes and methods via reflection
	/// </summary>
	internal class ProtectedStorageAccessor
	{
		// Private member variables
		private Type   m_oType;
		/// <summary>
		/// Target of every InvokeMember call. m_oType always comes from this object, so its runtime
		/// type decides which Read, Write and Dispose are found.
		/// </summary>
		private Object m_oInvoker;

		/// <summary>
		/// Construction where we initialize our class' member variables
		/// based on the passed in protected storage object
		/// </summary>
		public ProtectedStorageAccessor (Object aoProtectedStorage)
		{
			m_oType    = aoProtectedStorage.GetType();
			m_oInvoker = aoProtectedStorage;
		}

		/// <summary>
		/// This function invokes the read method of the given
		/// protected storage object.  We apply the same parameters
		/// that the given class takes and ensure that the return
		/// type is what we expect
		/// </summary>
		public XmlDocument Read ()
		{
			// Only public instance methods match, and the empty argument array selects the
			// overload that takes no parameters.
			BindingFlags oBindingFlags = BindingFlags.Public | BindingFlags.InvokeMethod | BindingFlags.Instance;

			// The cast throws InvalidCastException if the storage returns anything other than an
			// XmlDocument. A null result passes through as null.
			return ( XmlDocument ) m_oType.InvokeMember ( "Read", oBindingFlags, null, m_oInvoker, new Object[] { } );
		}

		/// <summary>
		/// This function invokes the write method of the given
		/// protected storage object.  We apply the same parameters
		/// the the given class takes and ensure that the return
		/// type is what we expect
		/// </summary>
		public void Write ( XmlDocument axmlLicenseDoc )
		{
			BindingFlags oBindingFlags = BindingFlags.Public | BindingFlags.InvokeMethod | BindingFlags.Instance;

			// Argument count and type select the Write overload. An exception thrown inside the
			// storage method arrives wrapped in TargetInvocationException.
			m_oType.InvokeMember ( "Write", oBindingFlags, null, m_oInvoker, new Object[] { axmlLicenseDoc } );
		}

		/// <summary>
		/// This function invokes the dispose method of the given
		/// protected storage object.  We apply the same parameters
		/// the the given class takes and ensure that the return
		/// type is what we expect
		/// </summary>
		public void Dispose ()
		{
			BindingFlags oBindingFlags = BindingFlags.Public | BindingFlags.InvokeMethod | BindingFlags.Instance;

			m_oType.InvokeMember ( "Dispose", oBindingFlags, null, m_oInvoker, new Object[] { } );
		}
	}
}
