/*
 * Static extension helpers for emptying a directory, filling a byte range, converting between hex
 * text, ASCII bytes and numbers held in fixed-width ASCII fields, and simple string slicing. The
 * numeric readers all call the clamped ConvertToAsciiString(startIndex, numChars), trim the text,
 * and parse it. A blank field gives zero instead of an exception. No state is shared; every method
 * works only on its arguments.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using ArcsForGis.Common.Enumerations;
using ArcsForGis.Common.Interfaces;

namespace ArcsForGis.Common
{

#region IOExtensions

public static class IoExtensionMethods
{
    /// <summary>
    /// Deletes each file and then each subdirectory recursively, but leaves the directory itself in
    /// place.
    /// </summary>
    public static void Empty(this DirectoryInfo directory)
    {
        foreach (FileInfo file in directory.GetFiles())
        {
            file.Delete();
        }
        foreach (DirectoryInfo subDirectory in directory.GetDirectories())
        {
            subDirectory.Delete(true);
        }
    }
}

#endregion

#region MemoryExtensions

public static class MemoryExtensionMethods
{
    public static void MemSet(this byte[] bytes, int startIndex, byte valueToCopy, int numBytes)
    {
        if (bytes == null)
        {
            throw new ArgumentNullException();
        }
        // Only the end of the range is checked before anything is written. For example, length 10,
        // start 8 and count 3 give 11 > 10, so the method throws and no byte changes.
        if ((startIndex + numBytes) > bytes.Length)
        {
            throw new ArgumentOutOfRangeException();
        }
        for (int i = startIndex; i < (startIndex + numBytes); i++)
        {
            bytes[i] = valueToCopy;
        }
    }
}

#endregion

#region ConversionExtensions

public static class ConversionExtensionMethods
{
    public static byte[] ConvertAsciiStringToByteArray(this string str)
    {
        ASCIIEncoding encoding = new ASCIIEncoding();
        return encoding.GetBytes(str);
    }

    public static byte[] ConvertHexStringToByteArray(this string hex)
    {
        // Each pair of hex digits starting at an even offset becomes one byte, so "0AFF" is read
        // at offsets 0 and 2 to give {0x0A, 0xFF}. With an odd length, the last Substring runs
        // past the end and throws.
        return Enumerable.Range(0, hex.Length).Where(x => x % 2 == 0).Select(x =>   Convert.ToByte(hex.Substring(x, 2), 16)).ToArray();
    }

    public static char[] ConvertHexStringToCharArray(this string hex)
    {
        // Uses the same pairing, but each byte is widened to the char with that code, so the pair
        // "41" gives char code 65.
        return Enumerable.Range(0, hex.Length)
                         .Where(x => x % 2 == 0)
                         .Select(x => Convert.ToChar(Convert.ToByte(hex.Substring(x, 2), 16)))
                         .ToArray();
    }

    public static List<byte> ConvertHexStringToByteList(this string hex)
    {
        return Enumerable.Range(0, hex.Length)
                         .Where(x => x % 2 == 0)
                         .Select(x => Convert.ToByte(hex.Substring(x, 2), 16)).ToList();
    }

    public static string ConvertToHexString(this IEnumerable<byte> bytes)
    {
        // Each byte becomes two uppercase hex digits, so {0x0A, 0xFF} gives "0AFF".
        // ConvertHexStringToByteArray reverses this.
        char[] charData = bytes.SelectMany(x => x.ToString("X2").ToCharArray()).ToArray();

        return new string(charData);
    }

    public static string ConvertToHexString(this IEnumerable<byte> bytes, int startIndex,int numChars)
    {
        // startIndex and numChars count bytes, not output characters. The result has twice as many
        // characters as the bytes that remain after Skip and Take.
        char[] charData = bytes.Skip(startIndex).Take(numChars).SelectMany(x => x.ToString("X2").ToCharArray()).ToArray();


        return new string(charData);
    }

   public static string ConvertToAsciiString(this byte[] bytes)
   {
       return bytes.ConvertToAsciiString(0,bytes.Count());
   }

    public static string ConvertToAsciiString(this byte[] bytes, int startIndex, int numChars)
   {
       // Clamps instead of throwing. With length 10, start 8 and count 5, the range is cut to the
       // 2 remaining bytes. A start at or past the end gives an empty string.
       if ((startIndex + numChars) <= bytes.Length)
        {
            return Encoding.ASCII.GetString(bytes, startIndex, numChars);

        }
        else if (startIndex <bytes.Length)
        {
            return Encoding.ASCII.GetString(bytes, startIndex, bytes.Length - startIndex);
        }
        else
        {
            return string.Empty;
        }
    }

   public static Int16 ConvertToShort(this byte[] bytes, int startIndex, int numChars)
   {
       // ConvertToShort and the Double, Int, UInt and Long converters all use this pattern. "  42
       // " trims to "42" and gives 42. An all-space field gives 0. Text that is not numeric, or
       // out of range, throws from Convert.
       string str = bytes.ConvertToAsciiString(startIndex, numChars).Trim();

       if (str.Length > 0)
       {
           return Convert.ToInt16(str );
       }
       else
       {
           return 0;
       }
   }

   public static double ConvertToDouble(this byte[] bytes, int startIndex, int numChars)
   {
       string str = bytes.ConvertToAsciiString(startIndex, numChars).Trim();

       if (str.Length > 0)
       {
           // Only the double parse pins the invariant culture, so '.' is always the decimal
           // separator here. The integer parses use the current culture.
           return Convert.ToDouble(str,System.Globalization.CultureInfo.InvariantCulture);
       }
       else
       {
           return 0.0;
       }
   }

   public static Int32 ConvertToInt(this byte[] bytes, int startIndex, int numChars)
   {
       string str = bytes.ConvertToAsciiString(startIndex, numChars).Trim();

       if (str.Length > 0)
       {
           return Convert.ToInt32(str);
       }
       else
       {
           return 0;
       }
   }

   public static UInt32 ConvertToUInt(this byte[] bytes, int startIndex, int numChars)
   {
       string str = bytes.ConvertToAsciiString(startIndex, numChars).Trim();

       if (str.Length > 0)
       {
           return Convert.ToUInt32(str);
       }
       else
       {
           return 0;
       }
   }

   public static Int64 ConvertToLong(this byte[] bytes, int startIndex, int numChars)
   {
       string str = bytes.ConvertToAsciiString(startIndex, numChars).Trim();

       if (str.Length > 0)
       {
           return Convert.ToInt64(str);
       }
       else
       {
           return 0;
       }
   }

    public static byte[] CreateSubByteArray(this IEnumerable<byte> bytes, int startIndex, int numChars)
    {

        // Skip and Take stop quietly at the end, so input that is too short gives a shorter result
        // instead of an exception.
        return bytes.Skip(startIndex).Take(numChars).ToArray();
    }

    public static List<byte> CreateSubByteList(this IEnumerable<byte> bytes, int startIndex, int numChars)
    {
        return bytes.Skip(startIndex).Take(numChars).ToList();
    }

    public static string ConvertToUppercaseString(this IEnumerable<char> chars)
    {
        return chars.ConvertToUppercaseString(0,chars.Count());
    }

    public static string ConvertToUppercaseString(this IEnumerable<char> chars, int startIndex, int numChars)
    {
        StringBuilder charChunk = new StringBuilder();

        IEnumerable<char> chVals = chars.Skip(startIndex).Take(numChars);

        foreach (char c in chVals)
        {
            charChunk.Append(c);
        }

        // ToUpper uses the current culture's casing rules.
        return charChunk.ToString().ToUpper();
    }

    public static string ConvertToTrimmedString(this IEnumerable<char> chars)
    {
        return chars.ConvertToTrimmedString(0, chars.Count());
    }
    public static string ConvertToTrimmedString(this IEnumerable<char> chars, int startIndex, int numChars)
    {
        IEnumerable<char> chVals = chars.Skip(startIndex).Take(numChars);

        return new string(chVals.ToArray()).Trim();
    }

    public static byte[] ConvertToByteArray(this IEnumerable<char> chars, int startIndex, int numChars)
    {
        IEnumerable<char> chVals = chars.Skip(startIndex).Take(numChars);

        // Convert.ToByte(char) throws OverflowException for any char above 255.
        return chVals.Select(x => Convert.ToByte(x)).ToArray();
    }

}

#endregion

#region StringExtensions

public static class StringExtensionMethods
{
    public static string Left(this string target, int numCharsToTake)
    {
        // Substring throws if numCharsToTake is greater than the string length. Right behaves the
        // same way.
        return target.Substring(0, numCharsToTake);
    }

    public static string Right(this string target, int numCharsToTake)
    {
        return target.Substring(target.Length - numCharsToTake, numCharsToTake);
    }

    public static string BuildTerminatedFolderPath(this string folderPath)
    {
        StringBuilder path = new StringBuilder();

        path.Append(folderPath.Trim());

        // Adds a backslash only when the trimmed path does not already end with one. "data " gives
        // "data\" and "data\" stays as it is.
        if (!folderPath.Trim().EndsWith("\\"))
        {
            path.Append(@"\");
        }

        return path.ToString();
    }
}

#endregion

}
