/*
 * Loads a TripleDES-encrypted assembly from packaged resources and exposes its public types by
 * full name. LoadAssembly reads a descriptor resource, unscrambles its second line with DecodeText
 * into XML holding the key and IV, decrypts the assembly resource and fills the shared type table.
 * FindType and LoadedAssembly only return what that call stored. Both constructors call
 * LicenseState.Verify when validation is not enabled.
 */
using System;
using System.Text;
using System.Reflection;
using System.IO;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Xml;
using Cylarel.Licensing;

using System.Runtime.CompilerServices;

internal class LicensedAssemblyLoader
{
    /// <summary>
    /// Keyed by Type.FullName and filled only by LoadAssembly, so FindType returns null for every
    /// name until that call has run with a descriptor present.
    /// </summary>
    static private Dictionary<string, Type> publicTypes;
    /// <summary>
    /// Stays null if LoadAssembly never ran or found no descriptor resource.
    /// </summary>
    static private Assembly loadedAssembly;

    static LicensedAssemblyLoader()
    {
        if (!LicenseState.ValidationEnabled)
        {
            LicenseState.Verify();
        }
        publicTypes = new Dictionary<string, Type>(); 
    }

    private LicensedAssemblyLoader()
    {
        if (!LicenseState.ValidationEnabled)
        {
            LicenseState.Verify();
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    static string DecodeText(string text)
    {
        // The input is Base64 of UTF-16 text; a malformed string makes FromBase64String throw.
        text = Encoding.Unicode.GetString(Convert.FromBase64String(text));

        // The first half takes the extra character on odd length: for 5 characters it gets 3 and
        // the second half 2.
        int splitIndex = text.Length / 2 + (text.Length % 2);
        string firstHalf = text.Substring(0, splitIndex);
        string secondHalf = text.Substring(splitIndex);
        StringBuilder result = new StringBuilder(text.Length);
        char[] firstChars = new char[firstHalf.Length];
        char[] secondChars = new char[secondHalf.Length];

        bool isEven = ((firstHalf.Length % 2) == 0);
        // Characters at even positions fill the array from the front and those at odd positions
        // from the back, so "ab" stays "ab" while "abc" becomes "acb".
        for (int i = 0; i < firstHalf.Length; i += 2)
        {
            firstChars[i / 2] = firstHalf[i];
            if ((i < firstHalf.Length - 1) || isEven)
                firstChars[(firstHalf.Length - i / 2 - 1)] = firstHalf[i + 1];
        }

        isEven = ((secondHalf.Length % 2) == 0);
        for (int i = 0; i < secondHalf.Length; i += 2)
        {
            secondChars[i / 2] = secondHalf[i];
            if ((i < secondHalf.Length - 1) || isEven)
                secondChars[(secondHalf.Length - i / 2 - 1)] = secondHalf[i + 1];
        }

        // The halves are interleaved; when the first is one longer its last character has no
        // partner, so halves "ab" and "cd" give "acbd".
        isEven = (firstHalf.Length == secondHalf.Length);
        for (int i = 0; i < firstHalf.Length; i++)
        {
            result.Append(firstChars[i]);
            if ((i < firstHalf.Length - 1) || isEven)
                result.Append(secondChars[i]);
        }
        return result.ToString();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void LoadAssembly()
    {
      string line = "";
      using (Stream descriptorStream = ResourceLoader.GetFileStream(ResourceNames.DescriptorFile, false))
      {
        if (descriptorStream != null)
        {
          StreamReader reader = new StreamReader(descriptorStream);
          // The first line is skipped; only the second holds the encoded descriptor.
          reader.ReadLine();
          line = reader.ReadLine();
          reader.Close();
          descriptorStream.Close();

          XmlDocument descriptor = new XmlDocument();
          descriptor.LoadXml(DecodeText(line));

          // The root element's attributes, named by ResourceNames, supply the Base64 IV and key.
          TripleDESCryptoServiceProvider tripleDes = new TripleDESCryptoServiceProvider()
          {
            IV =  Convert.FromBase64String(descriptor.DocumentElement.GetAttribute(ResourceNames.IVAttribute)),
            Key = Convert.FromBase64String(descriptor.DocumentElement.GetAttribute(ResourceNames.KeyAttribute))
          };

          using (Stream assemblyStream = ResourceLoader.GetFileStream(ResourceNames.AssemblyFile, false))
          using (CryptoStream cryptoStream = new CryptoStream( assemblyStream, tripleDes.CreateDecryptor(), CryptoStreamMode.Read))
          {
            byte[] buffer = new byte[assemblyStream.Length];
            cryptoStream.Read(buffer, 0, buffer.Length); 
      
            loadedAssembly = Assembly.Load(buffer);
          }

          // Only public and nested-public types are registered, so FindType never returns an
          // internal type.
          foreach (Type type in loadedAssembly.GetTypes())
          {
            if ((type.IsPublic) || (type.IsNestedPublic))
            {
              publicTypes[type.FullName] = type;
            }
          }
        }
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Type FindType(string typeName)
    {
      if (publicTypes.ContainsKey(typeName))
      {
        return publicTypes[typeName];
      }
      return null;
    }

    internal static Assembly LoadedAssembly
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get { return loadedAssembly;  }
    }
}
