using System;
using System.IO;
using System.Xml;
using System.Text;
using System.Security.Cryptography;
using System.Reflection;
using System.Collections.Generic;

namespace Cylarel.Licensing.Validation
{
	/// <summary>
	/// Static registry of public types from a helper assembly decrypted out of embedded resources.
	/// Load must run before GetType returns anything.
	/// </summary>
	class InterfaceParams
	{
		// Private member variables
		private static Dictionary<String, Type>		m_dctTypes;

		/// <summary>
		/// We use a static constructor in this class, so we need to initialize our
		/// static member variables here
		/// </summary>
		static InterfaceParams ()
		{
			m_dctTypes = new Dictionary<String, Type>();
		}

		// Private constructor since everything in this class is static
		private InterfaceParams ()
		{}

		/// <summary>
		/// Input must be valid Base64 of UTF-16 text, otherwise FromBase64String throws
		/// FormatException.
		/// </summary>
		private static String PrepareString ( String asString )
		{
			// First convert the string from Unicode and from BASE64 to human readable
			asString = Encoding.Unicode.GetString ( Convert.FromBase64String ( asString ) );

			// Now start removing space and swapping characters
			Int32 iMidPoint = asString.Length / 2 + asString.Length % 2;

			// The first half takes the extra character when the length is odd. For example, 7
			// characters give a midpoint of 4 and halves of 4 and 3.
			String sFirstHalf      = asString.Substring ( 0,        iMidPoint );
			String sSecondHalf     = asString.Substring ( iMidPoint );
			StringBuilder oBuilder = new StringBuilder ( asString.Length );

			// Create temporary char arrays to accomodate for reversing
			char[] acSwap1 = new char[sFirstHalf.Length];
			char[] acSwap2 = new char[sSecondHalf.Length];

			// Reverse the string so we are doing the exact opposite
			Boolean bHasOddNumberOfElements = sFirstHalf.Length % 2 != 0;

			// Even positions fill the array from the front and odd positions from the back, so
			// "abcd" becomes a,c,d,b. In an odd-length half the last even character has no
			// partner, so only the front write happens.
			for ( int i = 0; i < sFirstHalf.Length; i=i+2 )
			{
				acSwap1[i/2] = sFirstHalf[i];
				if ( i == sFirstHalf.Length - 1 && bHasOddNumberOfElements )
					continue;
				acSwap1[sFirstHalf.Length - i/2 - 1] = sFirstHalf[i + 1];
			}

			// This is the same as above,. except on the second string and 
			// using the second char array 
			bHasOddNumberOfElements = sSecondHalf.Length % 2 != 0;

			for ( int i = 0; i < sSecondHalf.Length; i=i+2 )
			{
				acSwap2[i/2] = sSecondHalf[i];
				if ( i == sSecondHalf.Length - 1 && bHasOddNumberOfElements )
					continue;
				acSwap2[sSecondHalf.Length - i/2 - 1] = sSecondHalf[i + 1];
			}

			// Now reverse the whole thing
			bHasOddNumberOfElements = sFirstHalf.Length != sSecondHalf.Length;

			// Interleaves the two arrays. When the first half is one longer, its last character is
			// appended alone.
			for ( int i = 0; i < sFirstHalf.Length; i++ )
			{
				oBuilder.Append ( acSwap1[i] );
				if ( i == sFirstHalf.Length - 1 && bHasOddNumberOfElements )
					continue;
				oBuilder.Append ( acSwap2[i] );
			}
			return oBuilder.ToString();
		}

		/// <summary>
		/// This function reads the file IntefaceParams.txt and initiates the 
		/// interface parameters dictionary
		/// </summary>
		internal static void Load()
		{
			String		sEncKey			= "";
			Stream		oEncKeyStream	= ResourceLoader.GetFileStream( "InterfaceParams.txt", false );
			if ( oEncKeyStream != null )
			{
				// Read in the enctyption params
				StreamReader	oEncKeyReader = new StreamReader ( oEncKeyStream );
				// The first line of the resource is skipped, and only the second line carries the
				// encoded key document.
				oEncKeyReader.ReadLine ();
				sEncKey = oEncKeyReader.ReadLine();
				oEncKeyReader.Close();
				oEncKeyStream.Close();

				// Load the encryption key into an XML dom
				XmlDocument	xmlEncKey = new XmlDocument();
				xmlEncKey.LoadXml ( PrepareString  ( sEncKey ) );

				// Prepare a decryption provider with the key and iv
				SymmetricAlgorithm oAlgorithm = new RijndaelManaged();
				oAlgorithm.IV  = Convert.FromBase64String ( xmlEncKey.DocumentElement.GetAttribute ( "IV" ) );
				oAlgorithm.Key = Convert.FromBase64String ( xmlEncKey.DocumentElement.GetAttribute ( "Key" ) );
				ICryptoTransform oTransform = oAlgorithm.CreateDecryptor ();

				// Read in the list of classes
				Stream	oStream = ResourceLoader.GetFileStream( "InterfaceParams.tx2", true );
				CryptoStream oCryptoStream = new CryptoStream ( oStream, oTransform, CryptoStreamMode.Read );

				// Read in the classes and interfaces
				Assembly oAssembly = null;
				if ( oCryptoStream != null )
				{
					// Decryption only strips padding, so the encrypted length bounds the decrypted
					// length.
					Byte[] btAssemblyStream = new Byte[ oStream.Length ];
					oCryptoStream.Read ( btAssemblyStream, 0, btAssemblyStream.Length );

					// Load the type information and initiate the dictionary
					oAssembly = Assembly.Load ( btAssemblyStream );
				}

				// Initiate the collection
				Type[] dctTypes = oAssembly.GetTypes();
				// Nested public types are kept too, keyed by FullName with '+' before the nested
				// name. A repeated name overwrites the earlier entry.
				foreach ( Type oAssemblyType in dctTypes )
				{
					// Skip non public types
					if ( !oAssemblyType.IsPublic && !oAssemblyType.IsNestedPublic )
						continue;

					// Store that public type
					m_dctTypes[oAssemblyType.FullName] = oAssemblyType;
				}

			}
		}
		
		/// <summary>
		/// This method returns a type that exists in the name space by its name
		/// </summary>
		public static Type GetType ( String asName )
		{
			// Lookup is by exact full name. An unknown name, or any name asked before Load,
			// returns null.
			if ( m_dctTypes.ContainsKey ( asName ) )
				return m_dctTypes [ asName ];
			else
				return null;
		}
	}
}
