/*
 * Holds one OTP entry as a 16-bit address, a 16-bit length and a text value.
 */
using System;

namespace TalraVex.Classes
{
    class OTPItem
    {
        /// <summary>
        /// A null value is stored as an empty string.
        /// </summary>
        public OTPItem(Int16 addr, Int16 length, String value = null) { this.addr = addr; this.length = length; this.value = (value == null) ? string.Empty : value; }
        public Int16 addr { get; set; }
        public Int16 length { get; set; }
        public String value { get; set; }
    }
}
