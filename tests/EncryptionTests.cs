/*
 * Pins down the Encryption helpers through round trips: checksums, value encoding and decoding in
 * several forms, hex conversion and web-service codes. Each test builds its input with the encoder
 * under test and checks the decoder or validator against it, so the two sides must change
 * together. The tests share no state.
 */
namespace Bratevik.Resources.Settings.Tests
{
    using Xunit;

    public class EncryptionTests
    {
        [Fact]
        public void CheckSumIsValidatedInAnyCaseAndRefusedForOtherInput()
        {
            string sCheckSum = Encryption.CheckSum("Norway", "media", "system", "42");
            // A checksum is eight letters or digits, and the next line shows it is the same each
            // time for the same four inputs.
            Assert.Matches("^[0-9A-Za-z]{8}$", sCheckSum);
            Assert.Equal(sCheckSum, Encryption.CheckSum("Norway", "media", "system", "42"));
            // Validation ignores letter case, so a checksum in lower or upper case still passes;
            // changing one input, as in the last two checks, fails.
            Assert.True(Encryption.ValidateCheckSum(sCheckSum.ToLower(), "Norway", "media", "system", "42"));
            Assert.True(Encryption.ValidateCheckSum(sCheckSum.ToUpper(), "Norway", "media", "system", "42"));
            Assert.False(Encryption.ValidateCheckSum(sCheckSum, "Sweden", "media", "system", "42"));
            Assert.False(Encryption.ValidateCheckSum(sCheckSum, "Norway", "media", "system", "43"));
        }

        [Fact]
        public void EncodedValueDecodesBack()
        {
            string sEncoded = Encryption.EncodeValue("Server=db;Password=secret");
            Assert.NotEqual("Server=db;Password=secret", sEncoded);
            Assert.Equal("Server=db;Password=secret", Encryption.DecodeValue(sEncoded));
            // Null passes through, while empty input, or input like "A" that is not a valid
            // encoding, decodes to empty text rather than throwing.
            Assert.Null(Encryption.DecodeValue(null));
            Assert.Equal("", Encryption.DecodeValue(""));
            Assert.Equal("", Encryption.DecodeValue("A"));
        }

        [Fact]
        public void DecodeValueReadsRawFormAndOldEncoding()
        {
            // DecodeValue tells the forms apart on its own. A second argument of false gives the
            // raw form and a third of false the old encoding, and all of them decode without being
            // told which.
            Assert.Equal("raw value", Encryption.DecodeValue(Encryption.EncodeValue("raw value", false)));
            Assert.Equal("old value", Encryption.DecodeValue(Encryption.EncodeValue("old value", true, false)));
            Assert.Equal("old raw", Encryption.DecodeValue(Encryption.EncodeValue("old raw", false, false)));
        }

        [Fact]
        public void OneCharacterValueDecodesBack()
        {
            // One-character values must survive the round trip, even though a lone "A" passed
            // straight to DecodeValue decodes to empty.
            Assert.Equal("x", Encryption.DecodeValue(Encryption.EncodeValue("x")));
            Assert.Equal("1", Encryption.DecodeValue(Encryption.EncodeValue("1", true, false)));
        }

        [Fact]
        public void DecodeValueExactDecodesItsFormAndRefusesAlteredText()
        {
            string sEncoded = Encryption.EncodeValue("exact");
            Assert.Equal("exact", Encryption.DecodeValueExact(sEncoded));
            Assert.Equal("exact", Encryption.DecodeValueExact(Encryption.EncodeValue("exact", false), false));
            // DecodeValueExact takes the same flags as EncodeValue and decodes text of that form.
            Assert.Equal("exact", Encryption.DecodeValueExact(Encryption.EncodeValue("exact", true, false), true, false));

            // Replaces the last two characters with "41" or "42", whichever differs, so the text
            // always differs from the encoding; exact decoding must then return empty.
            string sAltered = sEncoded.Substring(0, sEncoded.Length - 2) + (sEncoded.EndsWith("41") ? "42" : "41");
            Assert.Equal("", Encryption.DecodeValueExact(sAltered));
            // Old-encoded text read with another form's flags is refused, and so is the short
            // plain string "SPC".
            Assert.Equal("", Encryption.DecodeValueExact(Encryption.EncodeValue("exact", true, false), true, true));
            Assert.Equal("", Encryption.DecodeValueExact("SPC", false));
        }

        [Fact]
        public void HexStringsRoundTrip()
        {
            const string sText = "Tom & Jerry <1>";
            // The boolean picks one of two hex forms; each decodes with the same flag, and the two
            // encodings of one text differ.
            Assert.Equal(sText, Encryption.DecodeHexString(Encryption.EncodeHexString(sText, false), false));
            Assert.Equal(sText, Encryption.DecodeHexString(Encryption.EncodeHexString(sText, true), true));
            Assert.NotEqual(Encryption.EncodeHexString(sText, false), Encryption.EncodeHexString(sText, true));
            // Two upper-case hex digits per character: 'A' is 0x41, 'b' 0x62 and '.' 0x2E, giving
            // 41622E.
            Assert.Equal("41622E", Encryption.HexEncode("Ab."));
            Assert.Equal("Ab.", Encryption.HexDecode("41622E"));
        }

        [Fact]
        public void WSCodeIsNewEachCallAndValidatesOnlyForItsValues()
        {
            string sCode = Encryption.BuildWSCode("alpha", "photo", "42", "x", "png");
            // Two codes built from the same five values differ, so each call adds something new,
            // yet each code still validates for those values.
            Assert.NotEqual(sCode, Encryption.BuildWSCode("alpha", "photo", "42", "x", "png"));
            Assert.True(Encryption.ValidateWSCode("alpha", "photo", "42", "x", "png", sCode));
            // Changing any one of the five values makes validation fail, and so does an empty
            // code.
            Assert.False(Encryption.ValidateWSCode("beta", "photo", "42", "x", "png", sCode));
            Assert.False(Encryption.ValidateWSCode("alpha", "video", "42", "x", "png", sCode));
            Assert.False(Encryption.ValidateWSCode("alpha", "photo", "43", "x", "png", sCode));
            Assert.False(Encryption.ValidateWSCode("alpha", "photo", "42", "y", "png", sCode));
            Assert.False(Encryption.ValidateWSCode("alpha", "photo", "42", "x", "gif", sCode));
            Assert.False(Encryption.ValidateWSCode("alpha", "photo", "42", "x", "png", ""));
        }

        [Fact]
        public void WSCodeBlankValuesTakeTheirDefaults()
        {
            string sCode = Encryption.BuildWSCode("", "", "", "", "");
            // Blank inputs take defaults when the code is built, so validating with those defaults
            // succeeds.
            Assert.True(Encryption.ValidateWSCode("system", "media", "591603", "q", "jpg", sCode));

            sCode = Encryption.BuildWSCode("alpha", "", "42", "x", "png");
            Assert.True(Encryption.ValidateWSCode("alpha", "media", "42", "x", "png", sCode));
            // A different first value fails, whatever the blank second value would resolve to.
            Assert.False(Encryption.ValidateWSCode("beta", "", "42", "x", "png", sCode));
        }
    }
}
