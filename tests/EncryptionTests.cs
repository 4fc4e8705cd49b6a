namespace Bratevik.Resources.Settings.Tests
{
    using Xunit;

    public class EncryptionTests
    {
        [Fact]
        public void CheckSumIsValidatedInAnyCase()
        {
            string sCheckSum = Encryption.CheckSum("Norway", "media", "system", "42");
            Assert.Matches("^[0-9A-Za-z]{8}$", sCheckSum);
            Assert.True(Encryption.ValidateCheckSum(sCheckSum.ToLower(), "Norway", "media", "system", "42"));
        }
    }
}
