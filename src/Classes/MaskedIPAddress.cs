using System;
using System.Linq;
using System.Net;

namespace TalraVex.Classes
{
    /// <summary>
    /// Moves addresses between their dotted form and the "###.###.###.###" masked boxes.
    /// </summary>
    static class MaskedIPAddress
    {
        /// <summary>
        /// Each part is right-aligned in its three places, so "10.0.0.1" gives " 10.  0.  0.  1".
        /// </summary>
        public static String FormatIPAddress(String address)
        {
            return String.Join(".", address.Split('.').Select(part => part.Trim().PadLeft(3)));
        }

        /// <summary>
        /// Reads a box's text back; null when a part is missing, not a number or over 255. Parts
        /// are decimal, so a leading zero does not make them octal as IPAddress.Parse would.
        /// </summary>
        public static IPAddress MakeIPAddress(String text)
        {
            String[] parts = text.Split('.');
            if (parts.Length != 4) return null;
            byte[] bytes = new byte[4];
            for (int i = 0; i < 4; i++)
            {
                String part = parts[i].Trim();
                if (part.Length == 0 || part.Length > 3 || !part.All(c => c >= '0' && c <= '9')) return null;
                int value = int.Parse(part);
                if (value > 255) return null;
                bytes[i] = (byte)value;
            }
            return new IPAddress(bytes);
        }
    }
}
