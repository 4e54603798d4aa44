using System;
using System.Text;

namespace _Library_
{
    public class EncodeUtf16ToUtf8
    {
        // Convert an UTF-16 encoded string into an UTF-8 encoded string
        public static string Utf16ToUtf8(string utf16String)
        {
            /**************************************************************
             * Every .NET string will store text with the UTF16 encoding, *
             * known as Encoding.Unicode. Other encodings may exist as    *
             * byte[] or as files or streams on disk.                     *
             **************************************************************/

            // Get UTF16 bytes and convert UTF16 bytes to UTF8 bytes
            string strResult = string.Empty;
            byte[] utf16Bytes = Encoding.Unicode.GetBytes(utf16String);
            byte[] utf8Bytes = Encoding.Convert(Encoding.Unicode, Encoding.UTF8, utf16Bytes);

            // Return UTF8 bytes
            for (int i = 0; i < utf8Bytes.Length; ++i)
            {
                // Each UTF-8 byte becomes one char with that byte as its value, so "é" (two UTF-8
                // bytes) yields a two-char string. ASCII text comes out unchanged.
                Byte[] bytes = { utf8Bytes[i], 0 }; // char need 2bytes
                strResult += BitConverter.ToChar(bytes, 0);
            }

            return strResult;
        }
        // Convert an UTF-16 encoded string into an UTF-8(ANSI) encoded string
        public static string Utf16ToUtf8Ansi(string utf16String)
        {
            /**************************************************************
             * Every .NET string will store text with the UTF16 encoding, *
             * known as Encoding.Unicode. Other encodings may exist as    *
             * byte[] or as files or streams on disk.                     *
             **************************************************************/

            // Get UTF16 bytes and convert UTF16 bytes to UTF8 bytes
            byte[] utf16Bytes = Encoding.Unicode.GetBytes(utf16String);
            // The result depends on Encoding.Default: the ANSI code page on .NET Framework, and
            // UTF-8 on .NET Core, where the text comes back unchanged.
            byte[] utf8Bytes = Encoding.Convert(Encoding.Unicode, Encoding.UTF8, utf16Bytes);

            // Return UTF8(ANSI) bytes
            return Encoding.Default.GetString(utf8Bytes);
        }
    }
}
