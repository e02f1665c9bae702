using System;
using System.Globalization;

namespace Cylarel.Licensing.Common
{
    public static class DataConverter
    {
        /// <summary>
        /// Bytes from hexadecimal text such as a machine key, two digits a byte.
        /// </summary>
        public static byte[] HexToByte(string hexString)
        {
            byte[] bytes = new byte[hexString.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
                bytes[i] = Convert.ToByte(hexString.Substring(i * 2, 2), 16);

            return bytes;
        }

        /// <summary>
        /// Culture-independent text of a value, as it is written into XML.
        /// </summary>
        public static string ObjectToString(object value)
        {
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }
}
