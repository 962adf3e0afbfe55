/*
 * Checks Crypt's string and byte overloads against fixed expected outputs, and how they handle
 * empty strings and null arrays.
 */
using System;
using Xunit;

namespace Cipher.Tests
{
    public class CryptTests
    {
        private const string PlainText = "Привет мир";
        /// <summary>
        /// Expected Base64 result of ciphering PlainText, which DeCipher must turn back into
        /// PlainText.
        /// </summary>
        private const string CipherText = "b5g7+jJEyU0hPWCll7tFzejLNH5Jo/GQnTJZE7kdm5AaBqFRXA0SNgFuZ+kpPurO";

        [Fact]
        public void CipherStringGivesKnownBase64AndEmptyForEmpty()
        {
            Assert.Equal(CipherText, Crypt.Cipher(PlainText));
            Assert.Equal("", Crypt.Cipher(""));
        }

        [Fact]
        public void DeCipherGivesBackTheStringAndEmptyForEmpty()
        {
            Assert.Equal(PlainText, Crypt.DeCipher(CipherText));
            Assert.Equal("", Crypt.DeCipher(""));
        }

        [Fact]
        public void CipherBytesGivesKnownBytesAndNullForNull()
        {
            Assert.Equal(Convert.FromBase64String("nWTy1g0fpiw="), Crypt.Cipher(new byte[] { 1, 2, 3 }));
            // The cast selects the byte-array overload, because a bare null would be ambiguous
            // between the string and byte[] versions.
            Assert.Null(Crypt.Cipher((byte[])null));
        }
    }
}
