/*
 * Tests the Encryption singleton: a password saved under a key is accepted while another is
 * refused, still after a call to GetPwdConfig, and an EncryptDES result decrypts back with the
 * same key.
 */
using MireRex;
using Xunit;

namespace Tests
{
    public class EncryptionTests
    {
        [Fact]
        public void SavedPasswordIsAcceptedAndAnotherIsNot()
        {
            const string key = "12345678";
            Assert.True(Encryption.Instance.SavePwdConfig("secret1", key));
            Assert.True(Encryption.Instance.PwdIsOK("secret1", key));
            Assert.False(Encryption.Instance.PwdIsOK("secret2", key));
            // The check is repeated after GetPwdConfig, so the saved password must still match
            // afterwards.
            Encryption.Instance.GetPwdConfig();
            Assert.True(Encryption.Instance.PwdIsOK("secret1", key));
        }

        [Fact]
        public void APasswordIsDecryptedWithTheLongKeyItWasEncryptedWith()
        {
            const string key = "Q0hBTkdFTUU=";
            Assert.Equal("secret1", Encryption.Instance.DecryptDES(Encryption.Instance.EncryptDES("secret1", key), key));
        }
    }
}
