/*
 * Checks pure conversion rules that need no module. MaskedIPAddress turns an address into a
 * masked-box string and back, and WAP turns a scan line into its security label and codes.
 */
using System.Net;
using TalraVex;
using TalraVex.Classes;
using Xunit;

namespace TalraVex.Tests
{
    public class MaskedIPAddressTests
    {
        [Fact]
        public void AddressesGoIntoTheMaskedBoxAndBack()
        {
            // Each octet is right-aligned in three characters and padded with spaces.
            Assert.Equal(" 10.  0.  0.  1", MaskedIPAddress.FormatIPAddress("10.0.0.1"));
            Assert.Equal(IPAddress.Parse("10.0.0.1"), MaskedIPAddress.MakeIPAddress(" 10.  0.  0.  1"));
            // A leading zero is decimal, not octal as IPAddress.Parse would read it.
            Assert.Equal(IPAddress.Parse("192.168.10.8"), MaskedIPAddress.MakeIPAddress("192.168.010.008"));
        }

        [Theory]
        [InlineData("192.168.  1.   ")]
        [InlineData("192.168.256.  1")]
        [InlineData("192.168.  1")]
        public void AnIncompleteOrOutOfRangeBoxIsNoAddress(string text)
        {
            // A blank octet, an octet above 255 or a missing fourth octet all give null instead of
            // an address.
            Assert.Null(MaskedIPAddress.MakeIPAddress(text));
        }
    }

    public class WAPSecurityTests
    {
        [Theory]
        [InlineData("[ESS]", "No Security", 0, 0)]
        [InlineData("[WEP][ESS]", "WEP", 1, 0)]
        [InlineData("[WPA2-PSK-CCMP][ESS]", "WPA2PSK + AES", 3, 1)]
        [InlineData("[WPA-PSK-CCMP+TKIP][WPA2-PSK-CCMP+TKIP][ESS]", "WPAPSK/WPA2PSK + TKIP/AES", 4, 2)]
        public void FlagsGiveTheAuthAndEncCodes(string flags, string security, int auth, int enc)
        {
            // The scan line holds tab-separated fields, and the flags field in the fourth position
            // decides the result. For example, "[WPA2-PSK-CCMP][ESS]" gives auth 3 and enc 1.
            var ap = new WAP("00:11:22:33:44:55\t2412\t-40\t" + flags + "\tap");
            Assert.Equal(security, ap.security);
            Assert.Equal(auth, ap.auth);
            Assert.Equal(enc, ap.enc);
            // HasSecurity is true exactly when auth is non-zero, and IsWEP exactly when auth is 1.
            Assert.Equal(auth != 0, ap.HasSecurity());
            Assert.Equal(auth == 1, ap.IsWEP());
        }
    }
}
