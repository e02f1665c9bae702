/*
 * Provides a WPF base control whose UserData string is a dependency property, together with the
 * hex and bit conversions that subclasses use to encode it. Each change to UserData runs
 * UserDataChangedHandler, which passes the new value to the virtual PreprocessUserData unless
 * doCallPreprocess is false, so a subclass can set UserData itself without being called back. The
 * conversions store bits least significant first within each byte and print each byte as two
 * uppercase hex digits, so StringToBitArray reverses BitArrayToString apart from padding to whole
 * bytes.
 */
using System;
using System.Collections;
using System.Linq;
using System.Text;

using System.Windows;
using System.Windows.Controls;

namespace Cylarel.Licensing.UserDataEditor
{
    public class UserDataControl : UserControl
    {
        /// <summary>
        /// Defaults to null, and every change calls UserDataChangedHandler.
        /// </summary>
        public static readonly DependencyProperty UserDataProperty =
            DependencyProperty.Register("UserData", typeof(String), typeof(UserDataControl), new PropertyMetadata(null, UserDataChangedHandler));

        /// <summary>
        /// Read by subclasses; FeatureListEditor uses it to ignore checkbox events until its first
        /// decode has finished.
        /// </summary>
        protected Boolean   doReplaceUserData;
        protected Boolean   showInWindow;
        /// <summary>
        /// Starts true, so changes to UserData reach PreprocessUserData by default.
        /// </summary>
        protected Boolean   doCallPreprocess = true;
        protected String    buttonText       = "...";

        public UserDataControl()
            : base()
        {
        }

        public String UserData
        {
            get { return (String)GetValue(UserDataProperty); }
            set { SetValue(UserDataProperty, value); }
        }

        public Boolean ShowInWindow
        {
            get { return this.showInWindow; }
            set { this.showInWindow = value; }
        }

        public String ButtonText
        {
            get { return this.buttonText; }
            set { this.buttonText = value; }
        }

        public String WindowTitle { get; set; }

        protected Byte[] BitArrayToBytes(BitArray bits)
        {
            // Rounds up to whole bytes: 10 bits need 2 bytes, and the second byte holds bits 8 and
            // 9.
            Int32 numBytes = bits.Length / 8;
            if (bits.Length % 8 > 0)
            {
                numBytes++;
            }

            Byte[] bytes = new Byte[numBytes];
            Byte   totalBitVal = 0;
            // curBitVal doubles with each bit, so bit idx adds 2^(idx%8) to its byte; for example,
            // bits 1,0,1 give 1+4 = 5.
            Byte   curBitVal = 0x01;
            Int32  curByteIndex = 0;

            int idx = 0;
            while (idx < bits.Length)
            {
                if (bits[idx])
                {
                    totalBitVal += curBitVal;
                }
                idx++;

                // After every eighth bit the byte is stored and the accumulators reset.
                if (idx % 8 == 0)
                {
                    bytes[curByteIndex] = totalBitVal;

                    curByteIndex++;
                    totalBitVal = 0;
                    curBitVal = 0x01;
                }
                else
                {
                    curBitVal *= 2;
                }
            }

            // Stores a final partial byte; an empty BitArray yields an empty array.
            if (idx % 8 != 0)
            {
                bytes[curByteIndex] = totalBitVal;
            }

            return bytes;
        }

        protected String BitArrayToString(BitArray bits)
        {
            Byte[] bytes = BitArrayToBytes(bits);
            return ByteArrayToString(bytes);
        }

        protected String ByteArrayToString(Byte[] bytes)
        {
            StringBuilder sb = new StringBuilder();
            foreach (Byte val in bytes)
            {
                // Two uppercase hex digits per byte, in array order, so byte 10 becomes "0A".
                sb.Append(val.ToString("X2"));
            }
            return sb.ToString();
        }

        protected BitArray StringToBitArray(String asToConvert)
        {
            BitArray bits = null;
            // Returns null for null, empty or odd-length input, and also when any two-character
            // pair is not hex.
            if (!String.IsNullOrEmpty(asToConvert) && ((asToConvert.Length % 2) == 0))
            {
                Boolean isValid = true;
                Byte[] bytes = new Byte[asToConvert.Length / 2];

                for (Int32 idx = 0; idx < asToConvert.Length; idx += 2)
                {
                    String part = asToConvert.Substring(idx, 2);
                    try
                    {
                        bytes[idx / 2] = Byte.Parse(part, System.Globalization.NumberStyles.HexNumber);
                    }
                    catch
                    {
                        isValid = false;
                        break;
                    }
                }

                if (isValid)
                {
                    // The length is always a multiple of 8, and the padding bits read as false;
                    // "05" gives bits 1,0,1,0,0,0,0,0.
                    bits = new BitArray(bytes);
                }
            }

            return bits;
        }

        protected virtual void PreprocessUserData(String asUserData)
        {
        }

        protected static void UserDataChangedHandler(DependencyObject source, DependencyPropertyChangedEventArgs eventArgs)
        {
            UserDataControl userData = source as UserDataControl;
            if (userData != null)
            {
                // False only while a subclass is writing UserData itself, so that its own write
                // does not trigger PreprocessUserData.
                if (userData.doCallPreprocess)
                {
                    userData.PreprocessUserData((String)eventArgs.NewValue);
                }
            }
        }
    }
}
