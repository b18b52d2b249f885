/*
 * Checks MD5 and SHA-256 of "abc" against their well-known digests, written as lowercase hex.
 */
using CORE.Library.Cryptography;
using Xunit;

namespace CORE.Tests.Library
{
    public class HashTests
    {
        [Fact]
        public void Md5AndSha256GiveTheKnownLowercaseHexDigests()
        {
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", MD5.GetMd5Hash("abc"));
            Assert.Equal("ba7816bf8f01cfea414140de5dae2223b00361a396177a9cb410ff61f20015ad", SHA256.GetSHA256Hash("abc"));
        }
    }
}
