/*
 * Provides keyed string transforms that all work on ISO-8859-1 byte values taken through Asc and
 * Chr. CheckSum over four strings folds its input into a fixed 8-character alphanumeric code, and
 * ValidateCheckSum compares against it. EncodeValue prefixes a two-character checksum, XORs the
 * text with a keystream read from the static RndNums table, marks edge spaces and can hex-encode
 * the result; DecodeValue and DecodeValueExact undo those steps in reverse order and return an
 * empty string when the checksum does not match. RandomizeKey fills that shared table through
 * PopRnds, so it must run before XorString reads it; both encode and decode call it first.
 * BuildWSCode and ValidateWSCode combine a case-mixed join of five parts, random filler and
 * EncodeValue, and a code validates when the rebuilt join matches.
 */
using System;
using System.Text;

namespace Bratevik.Resources.Settings
{
    /// <summary>
    /// Encryption utility class that encrypt and decrypt string in both ways.
    /// </summary>
    public static class Encryption
    {
        /// <summary>
        /// Shared keystream table of 2048 entries that XorString reads at position kr, wrapping
        /// modulo 2048. It stays all zero until PopRnds fills it. With zero entries the XOR mask
        /// would be 0 and text would pass through unchanged, which is why RandomizeKey fills the
        /// table before any XorString call. Being static, the filled table is shared by every
        /// caller in the process.
        /// </summary>
        private static int[] RndNums = new int[2048];
        /// <summary>
        /// Key text whose CheckSum modulo 255 gives, through RandomizeKey, the starting table
        /// position and first feedback value for XorString. EncodeValue and DecodeValueExact both
        /// derive nRand from this same constant. Changing it makes previously encoded values fail
        /// their checksum, and they decode to an empty string.
        /// </summary>
        private const string SecurityKey = "SECURITY_KEY_PLACEHOLDER";

        /// <summary>
        /// Validates a license Checksum against the given license information.
        /// </summary>
        /// <param name="sCheckSum">The license Checksum.</param>
        /// <param name="_sTerritory">The territory e.g. Australia, Belgium, Hungary.</param>
        /// <param name="sSystem">The system name.</param>
        /// <param name="sType">The license type, which can be 'system', 'media', or any other type.</param>
        /// <param name="sID">The primary ID, e.g. campaign id, of the license.</param>
        /// <returns>Returns true if the given license Checksum matches the one created from the information (case-insensitive), otherwise false.</returns>
        public static bool ValidateCheckSum(string sCheckSum, string _sTerritory, string sSystem, string sType, string sID)
        {
            // Recomputes the 8-character code from the same four parts. The arguments go to
            // CheckSum in parameter order (territory, system, type, ID), and CheckSum then joins
            // them as territory, ID, system, type.
            var expected = CheckSum(_sTerritory, sSystem, sType, sID);
            // With ignoreCase true, String.Compare compares under the current culture, so
            // 'abc12XYZ' and 'ABC12xyz' count as equal. An empty sCheckSum matches only when
            // CheckSum returned an empty string, which happens when all four parts are empty or
            // null.
            return String.Compare(expected, sCheckSum, true) == 0;
        }

        /// <summary>
        /// Create a license Checksum to the given information
        /// </summary>
        /// <param name="sTerritory">the territory to include in license Checksum creation</param>
        /// <param name="sSystem">the system to include in license Checksum creation</param>
        /// <param name="sType">the type to include in license Checksum creation</param>
        /// <param name="sID">the ID to include in license Checksum creation</param>
        /// <returns>Returns a new license Checksum on the basis of the given input strings</returns>
        public static string CheckSum(string sTerritory, string sSystem, string sType, string sID)
        {
            // C# string concatenation treats a null part as empty, so null parts don't throw here.
            // The code depends only on the joined text: territory 'A' with ID 'B' gives the same
            // code as territory 'AB' with an empty ID.
            string strWorkWith = sTerritory + sID + sSystem + sType;
            if ((strWorkWith == null) || strWorkWith.Length == 0)
            {
                // Only an entirely empty join returns an empty string. Any non-empty join goes on
                // to produce exactly 8 characters.
                return "";
            }
            string codeBase = null;
            string workWith = null;
            string aux = null;
            int preChecksum = 0;
            int checksum = 0;
            int i = 0;
            int j = 0;
            checksum = 0;
            preChecksum = 0;
            // The first pass builds two sums from the unpadded text. preChecksum adds each byte,
            // and checksum adds each byte weighted by its position plus 10, kept below 65536. For
            // 'AB' (65, 66), preChecksum is 131; checksum is 10*65 = 650, then 650 + 11*66 = 1376.
            // Both sums later seed the per-character XOR masks, so every input character affects
            // all output positions.
            for (i = 0; i <= strWorkWith.Length - 1; i++)
            {
                preChecksum += Asc(strWorkWith[i]);
                checksum = (checksum + (i + 10) * Asc(strWorkWith[i])) % 65536;
            }
            // Doubles the text until it holds at least 64 characters, so the head reads
            // codeBase[0..63] further down always find data. A 2-character join grows through 4,
            // 8, 16 and 32 and stops at exactly 64. A 3-character join ends at 96. Text of 64
            // characters or more is left as it is.
            while (strWorkWith.Length < 64)
            {
                strWorkWith += strWorkWith;
            }
            codeBase = "";
            // Folds each later 64-character block into the head. For i = 64, 128 and so on, the
            // head is XORed byte by byte with the block that starts at i. With 96 characters only
            // i = 64 runs: head bytes 0-31 are XORed with bytes 64-95. With exactly 64 characters
            // the loop body never runs.
            for (i = 64; i <= strWorkWith.Length - 1; i += 64)
            {
                // Re-reads the head on every pass, so each block is XORed into the result of the
                // previous fold rather than into the original first 64 characters.
                codeBase = strWorkWith.Substring(0, 64);
                aux = "";
                for (j = 0; j <= 63; j++)
                {
                    // The last block can be shorter than 64. Head positions whose partner index
                    // lies past the end of the text keep their own byte, as the else branch shows;
                    // in the 96-character example this applies to head bytes 32-63.
                    if (i + j < strWorkWith.Length)
                    {
                        aux = aux + Chr((byte)(Asc(codeBase[j]) ^ Asc(strWorkWith.ToCharArray()[i + j])));
                    }
                    else
                    {
                        aux += codeBase.ToCharArray()[j];
                    }
                }
                // Rebuilds the text as the new head plus the untouched remainder from index 64.
                // Keeping Substring(64) leaves the length unchanged, which the loop condition and
                // the next fold pass rely on.
                strWorkWith = aux + strWorkWith.Substring(64);
            }
            codeBase = "";
            // The second pass walks the whole text, not only the head. It XORs each byte with a
            // mask chosen by position modulo 3: the low byte of preChecksum, the low byte of
            // checksum, or checksum divided by 256. For 'AB' the first character, 'A' (65), is
            // XORed with 131 % 256 = 131.
            for (i = 0; i <= strWorkWith.Length - 1; i++)
            {
                switch (i % 3)
                {
                    case 0:
                        codeBase += Chr((byte)((Asc(strWorkWith[i]) ^ (preChecksum % 256)) % 256));
                        break;
                    case 1:
                        codeBase += Chr((byte)((Asc(strWorkWith[i]) ^ (checksum % 256)) % 256));
                        break;
                    case 2:
                        // checksum starts below 65536 and rises by 1000 per character, so checksum
                        // / 256 can exceed 255 on long text. The outer % 256 keeps the value
                        // within one byte before the cast.
                        codeBase += Chr((byte)((Asc(strWorkWith[i]) ^ (checksum / 256)) % 256));
                        break;
                }
                // Both sums advance after every character, whatever the branch. Equal bytes at
                // different positions therefore get different masks: preChecksum moves by 10 and
                // checksum by 1000 each step.
                preChecksum += 10;
                checksum += 1000;
            }
            // Maps every byte to one of 62 letters and digits. Each code that the group sums below
            // add up therefore lies between 48 ('0') and 122 ('z').
            codeBase = _BringCharsWithinAlpha(codeBase);
            int acum = 0;
            workWith = "";
            // Reduces the 64-character head to 8 characters by summing each group of 8 consecutive
            // codes. Characters beyond index 63 reach this result only through the fold and the
            // two sums.
            for (i = 0; i <= 63; i += 8)
            {
                acum = Asc(codeBase[i]);
                acum += Asc(codeBase[i + 1]);
                acum += Asc(codeBase[i + 2]);
                acum += Asc(codeBase[i + 3]);
                acum += Asc(codeBase[i + 4]);
                acum += Asc(codeBase[i + 5]);
                acum += Asc(codeBase[i + 6]);
                acum += Asc(codeBase[i + 7]);
                // Eight codes of at most 122 add up to at most 976, so % 256 is needed before the
                // byte cast. Eight '0' characters (48 each) add up to 384, and the kept value is
                // 128.
                workWith += Chr((byte)(acum % 256));
            }
            // The final mapping makes the code exactly 8 characters from 0-9, A-Z and a-z. The 128
            // from the example above becomes AlphaNumeric[128 % 62] = AlphaNumeric[4], which is
            // '4'.
            return _BringCharsWithinAlpha(workWith);
        }

        /// <summary>
        /// Hex encodes the input string
        /// </summary>
        /// <param name="sData">The input string.</param>
        /// <param name="AndReverse">if set to <c>true</c> the resulting hex bytes will be reversed.</param>
        /// <returns>The hex encoded input string</returns>
        public static string EncodeHexString(string sData, bool AndReverse)
        {
            // HTML-encodes first, so characters such as '<', '>' and '&' become entity text before
            // the hex conversion. DecodeHexString undoes this with HtmlDecode after turning the
            // hex back into characters.
            sData = System.Web.HttpUtility.HtmlEncode(sData);
            char[] chars = sData.ToCharArray();
            string resString = "";
            int hexSrc = 0;
            // Each character becomes its ISO-8859-1 byte as lowercase hex, padded to two digits,
            // so the output is twice as long as the encoded input. 'A<' is first encoded to
            // 'A&lt;' and then becomes '41266c743b'.
            for (int i = 0; i <= chars.Length - 1; i++)
            {
                hexSrc = Asc(chars[i]);
                resString += Convert.ToString(hexSrc, 16).PadLeft(2, '0');
            }
            // Reverses the whole digit string rather than byte pairs, so the digit order inside
            // each byte flips too: '4126' becomes '6214'. DecodeHexString must be called with the
            // same flag to read the result back.
            if (AndReverse)
            {
                chars = resString.ToCharArray();
                Array.Reverse(chars);
                resString = new string(chars);
            }
            return resString;
        }

        /// <summary>
        /// Decodes an hex encoded string
        /// </summary>
        /// <param name="sData">The hex encoded string.</param>
        /// <param name="AndReverse">if set to <c>true</c> the bytes will be reversed before decoding.</param>
        /// <returns>The decoded hex encoded string</returns>
        public static string DecodeHexString(string sData, bool AndReverse)
        {
            char[] chars = sData.ToCharArray();
            if (AndReverse)
            {
                // Undoes the reversal before pairing, so each two-digit pair lines up again with
                // the byte it came from.
                Array.Reverse(chars);
            }
            string resString = "";
            int hsrc = 0;
            // Reads two digits per step. An odd trailing digit is ignored because the loop stops
            // at Length - 2. A non-hex digit makes Convert.ToInt32 throw, and nothing here catches
            // it, unlike in HexDecode.
            for (int i = 0; i <= chars.Length - 2; i += 2)
            {
                hsrc = Convert.ToInt32(chars[i].ToString() + chars[i + 1], 16);
                resString = resString + Chr((byte)hsrc);
            }
            // Turns entity text such as '&lt;' back into '<', mirroring the HtmlEncode in
            // EncodeHexString. Entity text in hex that never went through HtmlEncode is decoded as
            // well.
            resString = System.Web.HttpUtility.HtmlDecode(resString);
            return resString;
        }

        /// <summary>
        /// Converts one hex digit to 0-15 without regard to case. 'b' becomes 'B' and gives 10 + 66
        /// - 65 = 11. Any other character gives 0 rather than an error.
        /// </summary>
        private static int _HexToInt(char c)
        {
            c = Char.ToUpperInvariant(c);
            if (c >= '0' && c <= '9')
            {
                return Asc(c) - Asc('0');
            }
            if (c >= 'A' && c <= 'F')
            {
                return 10 + Asc(c) - Asc('A');
            }
            return 0;
        }

        /// <summary>
        /// Maps each character to AlphaNumeric[byte % 62] and keeps the length. 'A' (65) gives
        /// index 3, which is '3'; 'z' (122) gives index 60, which is 'y'; byte 255 gives index 7,
        /// which is '7'. Several bytes map to each output character, so the mapping can't be
        /// reversed.
        /// </summary>
        private static string _BringCharsWithinAlpha(string Text)
        {
            const string AlphaNumeric = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";
            string newText = "";
            char auxChar = '\0';

            for (int i = 0; i <= Text.Length - 1; i++)
            {
                // Takes the character at position i; Asc then turns it into the byte whose
                // remainder picks the output character.
                auxChar = Text.Substring(i, 1)[0];
                newText += AlphaNumeric[Asc(auxChar) % AlphaNumeric.Length];
            }
            return newText;
        }

        /// <summary>
        /// Returns the ISO-8859-1 byte for a character. For U+0000 to U+00FF this equals the
        /// character code, so 'A' gives 65 and 'é' gives 233. Characters outside that range go
        /// through the encoder's replacement fallback before the first byte is taken. Every
        /// byte-level routine in this class relies on this method.
        /// </summary>
        public static byte Asc(this char src)
        {
            return Encoding.GetEncoding("iso-8859-1").GetBytes(src.ToString())[0];
        }

        /// <summary>
        /// Inverse of Asc for one byte: 65 gives 'A' and 233 gives 'é'. ISO-8859-1 assigns a
        /// character to all 256 byte values, so every byte produced by the XOR and checksum steps
        /// comes back as exactly one character.
        /// </summary>
        public static char Chr(this byte src)
        {
            return Encoding.GetEncoding("iso-8859-1").GetChars(new[] { src })[0];
        }

        /// <summary>
        /// Builds the plain text that BuildWSCode encodes and ValidateWSCode compares against. Each
        /// empty part is replaced by a fixed default. Every part is read through .Length, so a null
        /// part throws a NullReferenceException.
        /// </summary>
        private static string _GetWSCodeBase(string sys, string med, string ID, string IDSuffix, string UseExtension)
        {
            // Defaults replace only empty strings. Building with an empty part and validating with
            // that part's default text, or the other way round, yields the same base, so the code
            // matches.
            if (sys.Length == 0)
            {
                sys = "system";
            }
            if (med.Length == 0)
            {
                med = "media";
            }
            if (ID.Length == 0)
            {
                ID = "591603";
            }
            if (IDSuffix.Length == 0)
            {
                IDSuffix = "q";
            }
            if (UseExtension.Length == 0)
            {
                UseExtension = "jpg";
            }
            // Joins the parts as extension, system, ID, media, suffix, an order that differs from
            // the parameter order. With sys 'ab', med 'cd', ID '12', IDSuffix 'x' and UseExtension
            // 'png', the joined text is 'pngab12cdx'.
            string tmpStr = UseExtension + sys + ID + med + IDSuffix;
            string Result = "";
            int i = 0;
            // Forces case by position modulo 4. Positions 0, 4, 8 and so on are lowercased,
            // positions 2, 6, 10 and so on are uppercased, and the rest keep their case.
            // 'pngab12cdx' becomes 'pnGab12cdx': the 'g' at position 2 is raised, and the '2' at
            // position 6 has no case. Inputs that differ only in the case of those positions give
            // the same base.
            for (i = 0; i <= tmpStr.Length - 1; i++)
            {
                switch (i % 4)
                {
                    case 0:
                        Result += Char.ToLower(tmpStr.ToCharArray()[i]);
                        break;
                    case 2:
                        Result += Char.ToUpper(tmpStr.ToCharArray()[i]);
                        break;
                    default:
                        Result += tmpStr.ToCharArray()[i];
                        break;
                }
            }
            return Result;
        }

        /// <summary>
        /// Interleaves random filler so that the original text sits at the odd positions. The
        /// output starts with one character picked by Orig.Length modulo 63, and each original
        /// character is followed by one random character, for 2n + 1 characters in all. 'ab' gives
        /// AlpNums[2] = 'C', then 'a', a filler, 'b' and another filler, for example 'CaXbq'.
        /// </summary>
        public static string ExpandRndText(string Orig)
        {
            const string AlpNums = "ABCDEFGHIJKLMNOPQRSTUVWXYZ01234567890abcdefghijklmnopqrstuvwxyz";
            // A new Random per call means two expansions of the same text almost always differ in
            // their filler. The odd positions that RestoreRndText reads stay the same.
            var r = new Random();
            int pos = Orig.Length % AlpNums.Length;
            string ren = AlpNums[pos].ToString();
            for (int i = 0; i <= Orig.Length - 1; i++)
            {
                // Random.Next(63) returns 0 to 62, so every filler index is valid for the
                // 63-character AlpNums.
                pos = r.Next(AlpNums.Length);
                ren += Orig[i].ToString() + AlpNums[pos];
            }
            return ren;
        }

        /// <summary>
        /// Keeps the characters at positions 1, 3, 5 and so on, where ExpandRndText placed the
        /// original, so 'CaXbq' gives 'ab'. The leading length character and the filler are dropped
        /// without being checked. Input of length 0 or 1 gives an empty string.
        /// </summary>
        public static string RestoreRndText(string Orig)
        {
            string Result = "";
            for (int i = 1; i <= Orig.Length - 1; i += 2)
            {
                Result += Orig[i];
            }
            return Result;
        }

        /// <summary>
        /// Produces a code in three steps: the case-mixed base, then random filler, then
        /// EncodeValue with hex output and the newer XOR variant. Because the filler is random, two
        /// calls with the same parts usually return different codes, and each of them validates.
        /// </summary>
        public static string BuildWSCode(string sys, string med, string ID, string IDSuffix, string UseExtension)
        {
            string codeBase = _GetWSCodeBase(sys, med, ID, IDSuffix, UseExtension);
            codeBase = ExpandRndText(codeBase);
            // The checksum and XOR cover the expanded text including its filler. The hex output
            // contains only 0-9 and A-F.
            return EncodeValue(codeBase, true, true);
        }

        public static bool ValidateWSCode(string sys, string med, string ID, string IDSuffix, string UseExtension,
                                          string Code)
        {
            // DecodeValue accepts hex or raw text and returns an empty string when neither XOR
            // variant passes its checksum. A damaged or foreign code then fails the length test on
            // the next line.
            Code = DecodeValue(Code);
            // An expanded base has 2n + 1 characters, so a result of two characters or fewer can't
            // carry a non-empty base. Empty results from failed decoding also stop here.
            if (Code.Length <= 2) return false;
            Code = RestoreRndText(Code);
            string codeBase = _GetWSCodeBase(sys, med, ID, IDSuffix, UseExtension);
            // Exact, case-sensitive comparison with a freshly built base. The leading length
            // character and the filler have already been dropped, so they have no effect on the
            // outcome.
            return codeBase == Code;
        }

        public static string HexEncode(string strInput)
        {
            string strOutput = null;
            int intCounter = 0;
            string strCharHex = null;
            strOutput = "";
            // Writes each character's ISO-8859-1 byte as two uppercase hex digits: 'A' gives '41'
            // and a tab (9) gives '09', so 'A<' becomes '413C'. Unlike EncodeHexString, this does
            // no HTML escaping and no reversal.
            for (intCounter = 0; intCounter < strInput.Length; intCounter++)
            {
                strCharHex = Asc(strInput.Substring(intCounter, 1).ToCharArray()[0]).ToString("X");
                // ToString("X") gives one digit for bytes below 16. The pad keeps every byte at
                // exactly two digits, which HexDecode's two-character stepping depends on.
                if (strCharHex.Length == 1)
                {
                    strCharHex = "0" + strCharHex;
                }
                strOutput += strCharHex;
            }
            return strOutput;
        }

        public static string HexDecode(string strInput)
        {
            string strOutput = null;
            int intCounter = 0;
            strOutput = "";
            // Steps two characters at a time. A pair that fails to parse, or an unpaired last
            // character (where Substring throws), is skipped by the empty catch, so the output
            // gets shorter. '4142' gives 'AB', while 'Hello' gives an empty string.
            for (intCounter = 0; intCounter < strInput.Length; intCounter += 2)
            {
                try
                {
                    strOutput = strOutput +
                                Chr((byte)
                                    int.Parse(strInput.Substring(intCounter, 2), System.Globalization.NumberStyles.HexNumber));
                }
                catch
                {
                }
            }
            return strOutput;
        }

        public static string EncodeValue(string Value)
        {
            // One-argument form: hex output and the newer XOR variant, which is the combination
            // DecodeValue tries first.
            return EncodeValue(Value, true, true);
        }

        public static string EncodeValue(string Value, bool HexEncoded)
        {
            // Hex output is left to the caller; the XOR variant stays the newer one.
            return EncodeValue(Value, HexEncoded, true);
        }

        /// <summary>
        /// Produces the stored form in four steps: prepend a two-character checksum, XOR the whole
        /// string with the table keystream, mark edge spaces, and optionally hex-encode.
        /// DecodeValueExact reverses these steps in the opposite order.
        /// </summary>
        public static string EncodeValue(string Value, bool HexEncoded, bool NewEncoding)
        {
            int nRand = 0;
            string CheckSum = null;
            // RandomizeKey derives the start value from SecurityKey and also fills RndNums through
            // PopRnds. It must run before XorString, which reads that table.
            nRand = RandomizeKey(SecurityKey);
            // The checksum is computed over the plain value and then placed in front of it, so
            // decoding can split off the first two characters and recompute them. For 'AB' the
            // prefix is '6+', so the string passed to XorString is '6+AB'.
            CheckSum = CheckSumString(Value);
            // With encoding true, each produced byte becomes the feedback for the next mask. The
            // checksum characters are XORed as well, so the first two output bytes depend on the
            // start key.
            CheckSum = XorString(CheckSum + Value, nRand, true, NewEncoding);
            // A leading or trailing space in the XOR output is marked by adding 'SPC' outside it.
            // DecodeValueExact strips three characters at either end when they read 'SPC' before
            // XOR-decoding, which restores the space itself. Only the plain space character is
            // marked; other whitespace is left as it is.
            if (CheckSum.StartsWith(" ", StringComparison.InvariantCulture))
            {
                CheckSum = "SPC" + CheckSum;
            }
            if (CheckSum.EndsWith(" ", StringComparison.InvariantCulture))
            {
                CheckSum += "SPC";
            }
            if (HexEncoded)
            {
                // Hex encoding limits the output to 0-9 and A-F and doubles its length. With
                // HexEncoded false, the result can contain any of the 256 ISO-8859-1 characters,
                // including control characters.
                CheckSum = HexEncode(CheckSum);
            }
            return CheckSum;
        }

        /// <summary>
        /// Decodes a value whose form is not known in advance: hex or raw, newer or older XOR
        /// variant. Null in gives null out, and failure in every combination gives an empty string.
        /// </summary>
        public static string DecodeValue(string Value)
        {
            string Result = null;
            string strHexStr = null;
            string strIntStr = null;
            Result = "";
            if (Value == null)
            {
                return null;
            }
            strHexStr = Value;
            // Tests whether the input is hex. The test is whether HexDecode's output has exactly
            // half the input's length. '4142' (4 characters) gives 'AB' (2) and is taken as hex,
            // and any input made of an even number of hex digits is read the same way. Otherwise
            // the raw input is used.
            strIntStr = HexDecode(strHexStr);
            if (strIntStr.Length == strHexStr.Length / 2)
            {
                strHexStr = strIntStr;
            }
            // Tries the newer XOR variant first. HexEncoded is false because hex was already
            // handled above. An empty result means the checksum failed or the value was empty, and
            // the older variant is tried next.
            strIntStr = DecodeValueExact(strHexStr, false, true);
            if (!string.IsNullOrEmpty(strIntStr))
            {
                Result = strIntStr;
            }
            else
            {
                // The older variant shifts bytes by 32 around the XOR, so values encoded with
                // NewEncoding false are read on this branch. If both variants fail, Result keeps
                // its empty default.
                strIntStr = DecodeValueExact(strHexStr, false, false);
                if (!string.IsNullOrEmpty(strIntStr))
                {
                    Result = strIntStr;
                }
            }
            return Result;
        }

        public static string DecodeValueExact(string Value)
        {
            // Shortest form: assumes hex input and the newer XOR variant.
            return DecodeValueExact(Value, true, true);
        }

        public static string DecodeValueExact(string Value, bool HexEncoded)
        {
            // Hex handling as given by the caller, with the newer XOR variant.
            return DecodeValueExact(Value, HexEncoded, true);
        }

        /// <summary>
        /// Reverses EncodeValue: optional hex decoding, removal of 'SPC' markers, XOR decoding,
        /// then checksum verification. It returns the text after the two checksum characters when
        /// they equal CheckSumString of that text, and an empty string otherwise.
        /// </summary>
        public static string DecodeValueExact(string Value, bool HexEncoded, bool NewEncoding)
        {
            string Result = null;
            int nRand = 0;
            string strValue = null;
            Result = "";
            strValue = Value;
            if (HexEncoded)
            {
                // HexDecode skips bad pairs instead of throwing, so malformed hex only shortens
                // the string; the checksum test below then decides the result.
                strValue = HexDecode(strValue);
            }
            // Marker removal and XOR decoding run only for three or more characters. Shorter text
            // goes straight to the checksum split below.
            if (strValue.Length >= 3)
            {
                if (strValue.Substring(0, 3) == "SPC")
                {
                    strValue = strValue.Substring(3);
                }
                // The length test is repeated because removing a leading marker can leave fewer
                // than three characters, and Substring would then get a negative start.
                if (strValue.Length >= 3 && strValue.Substring(strValue.Length - 3) == "SPC")
                {
                    strValue = strValue.Substring(0, strValue.Length - 3);
                }
                // Recomputes the same start value as EncodeValue and makes sure the table is
                // filled, so decoding works even when nothing has been encoded earlier in the
                // process.
                nRand = RandomizeKey(SecurityKey);
                strValue = XorString(strValue, nRand, false, NewEncoding);
            }
            // Fewer than two characters can't hold the checksum, so the empty default is returned.
            if (strValue.Length < 2) return Result;
            Value = strValue.Substring(2);
            strValue = strValue.Substring(0, 2);
            // The first two characters are the checksum that EncodeValue wrote. A wrong key, the
            // wrong variant or damaged input usually changes the decoded text so that these two
            // characters no longer match, and the method returns empty instead of garbled text.
            if (strValue == CheckSumString(Value))
            {
                Result = Value;
            }
            return Result;
        }

        /// <summary>
        /// XORs each byte with a mask built from a RndNums entry and the previous ciphertext byte,
        /// and returns null if anything throws. The Encoding flag decides only which byte feeds
        /// back. When encoding it is the output after the XOR, and when decoding it is the input
        /// before the XOR; in both cases that is the ciphertext byte. A decode with the same start
        /// value therefore sees every mask the encode used.
        /// </summary>
        private static string XorString(string Value, int Key, bool Encoding, bool NewEncoding)
        {
            string Result = null;
            int I = 0;
            int Int = 0;
            int temp = 0;
            var Buffer = new StringBuilder();
            int Lr = 0;
            int kr = 0;
            try
            {
                // kr is the table position. It starts at Key (0 to 254 from RandomizeKey) and
                // moves one entry per character, wrapping after index 2047.
                kr = Key;
                for (I = 0; I <= Value.Length - 1; I++)
                {
                    Int = Asc(Value.Substring(I, 1)[0]);
                    Lr = RndNums[kr];
                    kr = (kr + 1) % 2048;
                    // The mask is the previous ciphertext byte, or the start value for the first
                    // character, multiplied by the table entry. With Key 10 and a table entry of
                    // 7, temp is 70. 'A' (65) XOR 70 gives 7, and when encoding, 7 becomes the
                    // next Key.
                    temp = Key * Lr;
                    if (!Encoding)
                    {
                        // When decoding, the input byte is the ciphertext, so it is saved as the
                        // next Key here, after temp has already used the old one. Moving this
                        // below the XOR would make the feedback use plaintext and break the
                        // symmetry with encoding.
                        Key = Int;
                    }
                    // For a non-negative product, modulo 128 keeps the mask between 0 and 127, so
                    // the XOR leaves bit 7 of the byte unchanged.
                    temp = temp % 128;
                    if (!NewEncoding)
                    {
                        // The older variant shifts the byte down by 32 before the XOR and back up
                        // afterwards, so the mask acts on the code measured from the space
                        // character. With a mask of 96, 'A' (65) gives 65 ^ 96 = 33 in the newer
                        // variant but (33 ^ 96) + 32 = 97 in the older one. That is why
                        // DecodeValue has to try both.
                        Int = Int - 32;
                    }
                    Int = Int ^ temp;
                    if (!NewEncoding)
                    {
                        Int = Int + 32;
                    }
                    // The byte cast keeps only the low 8 bits, and Chr maps every byte to one
                    // character, so the output is as long as the input.
                    Buffer.Append(Chr((byte)Int));
                    if (Encoding)
                    {
                        // Encoding feeds back the ciphertext byte it just produced, matching what
                        // decoding read as input at the same position.
                        Key = Int;
                    }
                }
                Result = Buffer.ToString();
            }
            catch
            {
                // Any exception in the loop discards the partial buffer, and the caller receives
                // null instead of a truncated string.
                return null;
            }
            return Result;
        }

        /// <summary>
        /// Weighted sum: the square of the length plus each byte times its 1-based position. For
        /// 'AB' this is 4 + 1*65 + 2*66 = 201. An empty string gives 0, and a null Value throws on
        /// Length.
        /// </summary>
        private static int CheckSum(string Value)
        {
            int i = 0;
            int Car = 0;
            int Result = 0;
            Result = Value.Length * Value.Length;
            for (i = 0; i <= Value.Length - 1; i++)
            {
                Car = Asc(Value.Substring(i, 1)[0]);
                Result += (i + 1) * Car;
            }
            return Result;
        }

        /// <summary>
        /// Reduces CheckSum to two characters with codes from 33 to 122 ('!' to 'z'). The two
        /// characters always come from the same total, one from its remainder and one from half of
        /// it.
        /// </summary>
        private static string CheckSumString(string Value)
        {
            string Ajust = null;
            int i = 0;
            i = CheckSum(Value);
            // For 'AB', 201 % 255 = 201, and the first character is 33 + 201 % 90 = 54, which is
            // '6'.
            i = i % 255;
            Ajust = Chr((byte)(33 + i % 90)) + "";
            // Halving gives 100, and the second character is 33 + 100 % 90 = 43, which is '+', so
            // 'AB' yields '6+'. An empty string yields '!!'.
            i = i / 2;
            Ajust = Ajust + Chr((byte)(33 + i % 90));
            return Ajust;
        }

        /// <summary>
        /// Turns a key string into a start value of 0 to 254 through CheckSum modulo 255. As a side
        /// effect it makes sure RndNums is filled. EncodeValue and DecodeValueExact both call it
        /// with SecurityKey, so they agree on the start value.
        /// </summary>
        private static int RandomizeKey(string Key)
        {
            int Result = 0;
            int kr = 0;
            kr = CheckSum(Key);
            kr = kr % 255;
            Result = kr;
            // Filling happens here rather than in XorString, so every public encode or decode path
            // fills the table through its RandomizeKey call before the first XOR.
            PopRnds();
            return Result;
        }

        /// <summary>
        /// Fills all 2048 entries of the shared table on the first call and returns at once on
        /// later calls. Entry 0 is written last, and its value is the marker the early return tests
        /// for. The check therefore passes only after every other entry has been set, and the table
        /// is never rebuilt.
        /// </summary>
        private static void PopRnds()
        {
            //if the seeds array is populated just return
            if (RndNums[0] == 209)
                return;

            // Entries are written from index 15 up to 2047 first, then indices 1 to 14, and index
            // 0 last.
            RndNums[15] = 120;
            RndNums[16] = 25;
            RndNums[17] = 36;
            RndNums[18] = 50;
            RndNums[19] = 167;
            RndNums[20] = 212;
            RndNums[21] = 84;
            RndNums[22] = 181;
            RndNums[23] = 35;
            RndNums[24] = 148;
            RndNums[25] = 188;
            RndNums[26] = 191;
            RndNums[27] = 117;
            RndNums[28] = 139;
            RndNums[29] = 87;
            RndNums[30] = 181;
            RndNums[31] = 131;
            RndNums[32] = 213;
            RndNums[33] = 92;
            RndNums[34] = 62;
            RndNums[35] = 100;
            // C# has no octal literals, so a leading zero does not change a value: 000 is zero and
            // 030 is thirty.
            RndNums[36] = 000;
            RndNums[37] = 180;
            RndNums[38] = 235;
            RndNums[39] = 114;
            RndNums[40] = 202;
            RndNums[41] = 177;
            RndNums[42] = 030;
            RndNums[43] = 161;
            RndNums[44] = 045;
            RndNums[45] = 253;
            RndNums[46] = 037;
            RndNums[47] = 016;
            RndNums[48] = 152;
            RndNums[49] = 208;
            RndNums[50] = 165;
            RndNums[51] = 222;
            RndNums[52] = 127;
            RndNums[53] = 103;
            RndNums[54] = 063;
            RndNums[55] = 063;
            RndNums[56] = 023;
            RndNums[57] = 177;
            RndNums[58] = 108;
            RndNums[59] = 206;
            RndNums[60] = 091;
            RndNums[61] = 075;
            RndNums[62] = 172;
            RndNums[63] = 038;
            RndNums[64] = 083;
            RndNums[65] = 174;
            RndNums[66] = 224;
            RndNums[67] = 172;
            RndNums[68] = 149;
            RndNums[69] = 167;
            RndNums[70] = 245;
            RndNums[71] = 174;
            RndNums[72] = 012;
            RndNums[73] = 009;
            RndNums[74] = 195;
            RndNums[75] = 178;
            RndNums[76] = 248;
            RndNums[77] = 158;
            RndNums[78] = 053;
            RndNums[79] = 009;
            RndNums[80] = 055;
            RndNums[81] = 099;
            RndNums[82] = 169;
            RndNums[83] = 162;
            RndNums[84] = 194;
            RndNums[85] = 243;
            RndNums[86] = 154;
            RndNums[87] = 038;
            RndNums[88] = 122;
            RndNums[89] = 069;
            RndNums[90] = 124;
            RndNums[91] = 065;
            RndNums[92] = 037;
            RndNums[93] = 147;
            RndNums[94] = 231;
            RndNums[95] = 061;
            RndNums[96] = 179;
            RndNums[97] = 154;
            RndNums[98] = 248;
            RndNums[99] = 213;
            RndNums[100] = 198;
            RndNums[101] = 009;
            RndNums[102] = 244;
            RndNums[103] = 073;
            RndNums[104] = 114;
            RndNums[105] = 051;
            RndNums[106] = 048;
            RndNums[107] = 174;
            RndNums[108] = 066;
            RndNums[109] = 007;
            RndNums[110] = 045;
            RndNums[111] = 137;
            RndNums[112] = 123;
            RndNums[113] = 066;
            RndNums[114] = 007;
            RndNums[115] = 155;
            RndNums[116] = 164;
            RndNums[117] = 227;
            RndNums[118] = 015;
            RndNums[119] = 254;
            RndNums[120] = 069;
            RndNums[121] = 223;
            RndNums[122] = 182;
            RndNums[123] = 114;
            RndNums[124] = 239;
            RndNums[125] = 023;
            RndNums[126] = 174;
            RndNums[127] = 240;
            RndNums[128] = 126;
            RndNums[129] = 135;
            RndNums[130] = 077;
            RndNums[131] = 137;
            RndNums[132] = 155;
            RndNums[133] = 191;
            RndNums[134] = 050;
            RndNums[135] = 107;
            RndNums[136] = 132;
            RndNums[137] = 152;
            RndNums[138] = 042;
            RndNums[139] = 063;
            RndNums[140] = 016;
            RndNums[141] = 032;
            RndNums[142] = 085;
            RndNums[143] = 186;
            RndNums[144] = 237;
            RndNums[145] = 214;
            RndNums[146] = 132;
            RndNums[147] = 115;
            RndNums[148] = 045;
            RndNums[149] = 028;
            RndNums[150] = 229;
            RndNums[151] = 242;
            RndNums[152] = 001;
            RndNums[153] = 233;
            RndNums[154] = 227;
            RndNums[155] = 011;
            RndNums[156] = 195;
            RndNums[157] = 190;
            RndNums[158] = 073;
            RndNums[159] = 105;
            RndNums[160] = 059;
            RndNums[161] = 220;
            RndNums[162] = 166;
            RndNums[163] = 110;
            RndNums[164] = 027;
            RndNums[165] = 181;
            RndNums[166] = 244;
            RndNums[167] = 059;
            RndNums[168] = 203;
            RndNums[169] = 160;
            RndNums[170] = 124;
            RndNums[171] = 010;
            RndNums[172] = 108;
            RndNums[173] = 208;
            RndNums[174] = 243;
            RndNums[175] = 196;
            RndNums[176] = 023;
            RndNums[177] = 135;
            RndNums[178] = 234;
            RndNums[179] = 207;
            RndNums[180] = 101;
            RndNums[181] = 135;
            RndNums[182] = 103;
            RndNums[183] = 041;
            RndNums[184] = 053;
            RndNums[185] = 202;
            RndNums[186] = 203;
            RndNums[187] = 178;
            RndNums[188] = 169;
            RndNums[189] = 115;
            RndNums[190] = 000;
            RndNums[191] = 206;
            RndNums[192] = 114;
            RndNums[193] = 004;
            RndNums[194] = 203;
            RndNums[195] = 045;
            RndNums[196] = 078;
            RndNums[197] = 208;
            RndNums[198] = 133;
            RndNums[199] = 225;
            RndNums[200] = 206;
            RndNums[201] = 179;
            RndNums[202] = 236;
            RndNums[203] = 185;
            RndNums[204] = 093;
            RndNums[205] = 002;
            RndNums[206] = 083;
            RndNums[207] = 206;
            RndNums[208] = 126;
            RndNums[209] = 189;
            RndNums[210] = 003;
            RndNums[211] = 090;
            RndNums[212] = 085;
            RndNums[213] = 013;
            RndNums[214] = 217;
            RndNums[215] = 201;
            RndNums[216] = 105;
            RndNums[217] = 233;
            RndNums[218] = 055;
            RndNums[219] = 019;
            RndNums[220] = 168;
            RndNums[221] = 027;
            RndNums[222] = 026;
            RndNums[223] = 072;
            RndNums[224] = 171;
            RndNums[225] = 099;
            RndNums[226] = 135;
            RndNums[227] = 108;
            RndNums[228] = 060;
            RndNums[229] = 249;
            RndNums[230] = 044;
            RndNums[231] = 134;
            RndNums[232] = 022;
            RndNums[233] = 058;
            RndNums[234] = 068;
            RndNums[235] = 243;
            RndNums[236] = 235;
            RndNums[237] = 155;
            RndNums[238] = 186;
            RndNums[239] = 002;
            RndNums[240] = 171;
            RndNums[241] = 225;
            RndNums[242] = 146;
            RndNums[243] = 185;
            RndNums[244] = 004;
            RndNums[245] = 148;
            RndNums[246] = 133;
            RndNums[247] = 252;
            RndNums[248] = 038;
            RndNums[249] = 177;
            RndNums[250] = 236;
            RndNums[251] = 210;
            RndNums[252] = 200;
            RndNums[253] = 159;
            RndNums[254] = 223;
            // Index 255 is the first entry that no start value can select directly, because
            // RandomizeKey returns at most 254. XorString reaches this entry and later ones only
            // by stepping forward one entry per character through a longer string.
            RndNums[255] = 254;
            RndNums[256] = 111;
            RndNums[257] = 100;
            RndNums[258] = 158;
            RndNums[259] = 214;
            RndNums[260] = 237;
            RndNums[261] = 025;
            RndNums[262] = 048;
            RndNums[263] = 082;
            RndNums[264] = 042;
            RndNums[265] = 155;
            RndNums[266] = 074;
            RndNums[267] = 098;
            RndNums[268] = 031;
            RndNums[269] = 132;
            RndNums[270] = 114;
            RndNums[271] = 133;
            RndNums[272] = 040;
            RndNums[273] = 090;
            RndNums[274] = 099;
            RndNums[275] = 151;
            RndNums[276] = 122;
            RndNums[277] = 006;
            RndNums[278] = 179;
            RndNums[279] = 234;
            RndNums[280] = 242;
            RndNums[281] = 135;
            RndNums[282] = 180;
            RndNums[283] = 153;
            RndNums[284] = 018;
            RndNums[285] = 231;
            RndNums[286] = 153;
            RndNums[287] = 026;
            RndNums[288] = 070;
            RndNums[289] = 110;
            RndNums[290] = 218;
            RndNums[291] = 018;
            RndNums[292] = 107;
            RndNums[293] = 023;
            RndNums[294] = 218;
            RndNums[295] = 108;
            RndNums[296] = 145;
            RndNums[297] = 064;
            RndNums[298] = 198;
            RndNums[299] = 172;
            RndNums[300] = 001;
            RndNums[301] = 165;
            RndNums[302] = 192;
            RndNums[303] = 129;
            RndNums[304] = 122;
            RndNums[305] = 143;
            RndNums[306] = 061;
            RndNums[307] = 154;
            RndNums[308] = 192;
            RndNums[309] = 073;
            RndNums[310] = 172;
            RndNums[311] = 187;
            RndNums[312] = 088;
            RndNums[313] = 211;
            RndNums[314] = 088;
            RndNums[315] = 016;
            RndNums[316] = 140;
            RndNums[317] = 219;
            RndNums[318] = 143;
            RndNums[319] = 192;
            RndNums[320] = 182;
            RndNums[321] = 233;
            RndNums[322] = 004;
            RndNums[323] = 198;
            RndNums[324] = 187;
            RndNums[325] = 218;
            RndNums[326] = 114;
            RndNums[327] = 252;
            RndNums[328] = 213;
            RndNums[329] = 143;
            RndNums[330] = 130;
            RndNums[331] = 121;
            RndNums[332] = 151;
            RndNums[333] = 230;
            RndNums[334] = 239;
            RndNums[335] = 030;
            RndNums[336] = 043;
            RndNums[337] = 233;
            RndNums[338] = 231;
            RndNums[339] = 106;
            RndNums[340] = 221;
            RndNums[341] = 071;
            RndNums[342] = 181;
            RndNums[343] = 150;
            RndNums[344] = 220;
            RndNums[345] = 000;
            RndNums[346] = 158;
            RndNums[347] = 221;
            RndNums[348] = 065;
            RndNums[349] = 100;
            RndNums[350] = 009;
            RndNums[351] = 029;
            RndNums[352] = 073;
            RndNums[353] = 062;
            RndNums[354] = 226;
            RndNums[355] = 156;
            RndNums[356] = 230;
            RndNums[357] = 076;
            RndNums[358] = 064;
            RndNums[359] = 044;
            RndNums[360] = 126;
            RndNums[361] = 242;
            RndNums[362] = 069;
            RndNums[363] = 114;
            RndNums[364] = 234;
            RndNums[365] = 048;
            RndNums[366] = 070;
            RndNums[367] = 131;
            RndNums[368] = 193;
            RndNums[369] = 209;
            RndNums[370] = 044;
            RndNums[371] = 176;
            RndNums[372] = 217;
            RndNums[373] = 230;
            RndNums[374] = 026;
            RndNums[375] = 163;
            RndNums[376] = 011;
            RndNums[377] = 115;
            RndNums[378] = 079;
            RndNums[379] = 171;
            RndNums[380] = 054;
            RndNums[381] = 104;
            RndNums[382] = 078;
            RndNums[383] = 085;
            RndNums[384] = 134;
            RndNums[385] = 210;
            RndNums[386] = 061;
            RndNums[387] = 060;
            RndNums[388] = 245;
            RndNums[389] = 083;
            RndNums[390] = 139;
            RndNums[391] = 034;
            RndNums[392] = 020;
            RndNums[393] = 208;
            RndNums[394] = 214;
            RndNums[395] = 063;
            RndNums[396] = 004;
            RndNums[397] = 105;
            RndNums[398] = 012;
            RndNums[399] = 216;
            RndNums[400] = 198;
            RndNums[401] = 174;
            RndNums[402] = 207;
            RndNums[403] = 020;
            RndNums[404] = 189;
            RndNums[405] = 016;
            RndNums[406] = 031;
            RndNums[407] = 012;
            RndNums[408] = 105;
            RndNums[409] = 149;
            RndNums[410] = 051;
            RndNums[411] = 033;
            RndNums[412] = 116;
            RndNums[413] = 208;
            RndNums[414] = 167;
            RndNums[415] = 146;
            RndNums[416] = 245;
            RndNums[417] = 017;
            RndNums[418] = 220;
            RndNums[419] = 078;
            RndNums[420] = 239;
            RndNums[421] = 217;
            RndNums[422] = 156;
            RndNums[423] = 007;
            RndNums[424] = 029;
            RndNums[425] = 145;
            RndNums[426] = 254;
            RndNums[427] = 135;
            RndNums[428] = 233;
            RndNums[429] = 123;
            RndNums[430] = 138;
            RndNums[431] = 071;
            RndNums[432] = 194;
            RndNums[433] = 232;
            RndNums[434] = 157;
            RndNums[435] = 061;
            RndNums[436] = 144;
            RndNums[437] = 171;
            RndNums[438] = 014;
            RndNums[439] = 246;
            RndNums[440] = 127;
            RndNums[441] = 206;
            RndNums[442] = 018;
            RndNums[443] = 229;
            RndNums[444] = 005;
            RndNums[445] = 133;
            RndNums[446] = 092;
            RndNums[447] = 251;
            RndNums[448] = 031;
            RndNums[449] = 096;
            RndNums[450] = 137;
            RndNums[451] = 120;
            RndNums[452] = 221;
            RndNums[453] = 196;
            RndNums[454] = 187;
            RndNums[455] = 002;
            RndNums[456] = 034;
            RndNums[457] = 156;
            RndNums[458] = 133;
            RndNums[459] = 242;
            RndNums[460] = 165;
            RndNums[461] = 076;
            RndNums[462] = 008;
            RndNums[463] = 245;
            RndNums[464] = 060;
            RndNums[465] = 230;
            RndNums[466] = 091;
            RndNums[467] = 212;
            RndNums[468] = 090;
            RndNums[469] = 161;
            RndNums[470] = 047;
            RndNums[471] = 139;
            RndNums[472] = 213;
            RndNums[473] = 135;
            RndNums[474] = 178;
            RndNums[475] = 162;
            RndNums[476] = 237;
            RndNums[477] = 110;
            RndNums[478] = 181;
            RndNums[479] = 185;
            RndNums[480] = 139;
            RndNums[481] = 041;
            RndNums[482] = 011;
            RndNums[483] = 101;
            RndNums[484] = 198;
            RndNums[485] = 254;
            RndNums[486] = 049;
            RndNums[487] = 059;
            RndNums[488] = 172;
            RndNums[489] = 092;
            RndNums[490] = 051;
            RndNums[491] = 042;
            RndNums[492] = 063;
            RndNums[493] = 198;
            RndNums[494] = 205;
            RndNums[495] = 013;
            RndNums[496] = 188;
            RndNums[497] = 019;
            RndNums[498] = 209;
            RndNums[499] = 128;
            RndNums[500] = 036;
            RndNums[501] = 217;
            RndNums[502] = 202;
            RndNums[503] = 243;
            RndNums[504] = 244;
            RndNums[505] = 039;
            RndNums[506] = 222;
            RndNums[507] = 253;
            RndNums[508] = 057;
            RndNums[509] = 114;
            RndNums[510] = 249;
            RndNums[511] = 244;
            RndNums[512] = 193;
            RndNums[513] = 210;
            RndNums[514] = 041;
            RndNums[515] = 187;
            RndNums[516] = 178;
            RndNums[517] = 110;
            RndNums[518] = 068;
            RndNums[519] = 218;
            RndNums[520] = 066;
            RndNums[521] = 054;
            RndNums[522] = 207;
            RndNums[523] = 212;
            RndNums[524] = 188;
            RndNums[525] = 207;
            RndNums[526] = 035;
            RndNums[527] = 181;
            RndNums[528] = 203;
            RndNums[529] = 211;
            RndNums[530] = 201;
            RndNums[531] = 234;
            RndNums[532] = 244;
            RndNums[533] = 059;
            RndNums[534] = 039;
            RndNums[535] = 086;
            RndNums[536] = 100;
            RndNums[537] = 021;
            RndNums[538] = 094;
            RndNums[539] = 161;
            RndNums[540] = 236;
            RndNums[541] = 123;
            RndNums[542] = 114;
            RndNums[543] = 211;
            RndNums[544] = 074;
            RndNums[545] = 196;
            RndNums[546] = 171;
            RndNums[547] = 035;
            RndNums[548] = 170;
            RndNums[549] = 252;
            RndNums[550] = 060;
            RndNums[551] = 010;
            RndNums[552] = 109;
            RndNums[553] = 146;
            RndNums[554] = 035;
            RndNums[555] = 154;
            RndNums[556] = 041;
            RndNums[557] = 081;
            RndNums[558] = 080;
            RndNums[559] = 022;
            RndNums[560] = 239;
            RndNums[561] = 146;
            RndNums[562] = 010;
            RndNums[563] = 185;
            RndNums[564] = 212;
            RndNums[565] = 175;
            RndNums[566] = 141;
            RndNums[567] = 218;
            RndNums[568] = 172;
            RndNums[569] = 186;
            RndNums[570] = 247;
            RndNums[571] = 053;
            RndNums[572] = 018;
            RndNums[573] = 112;
            RndNums[574] = 102;
            RndNums[575] = 127;
            RndNums[576] = 173;
            RndNums[577] = 104;
            RndNums[578] = 091;
            RndNums[579] = 068;
            RndNums[580] = 181;
            RndNums[581] = 144;
            RndNums[582] = 099;
            RndNums[583] = 238;
            RndNums[584] = 179;
            RndNums[585] = 218;
            RndNums[586] = 245;
            RndNums[587] = 037;
            RndNums[588] = 137;
            RndNums[589] = 051;
            RndNums[590] = 157;
            RndNums[591] = 087;
            RndNums[592] = 179;
            RndNums[593] = 181;
            RndNums[594] = 091;
            RndNums[595] = 151;
            RndNums[596] = 204;
            RndNums[597] = 030;
            RndNums[598] = 070;
            RndNums[599] = 170;
            RndNums[600] = 084;
            RndNums[601] = 127;
            RndNums[602] = 116;
            RndNums[603] = 095;
            RndNums[604] = 176;
            RndNums[605] = 057;
            RndNums[606] = 031;
            RndNums[607] = 032;
            RndNums[608] = 114;
            RndNums[609] = 037;
            RndNums[610] = 000;
            RndNums[611] = 198;
            RndNums[612] = 219;
            RndNums[613] = 019;
            RndNums[614] = 254;
            RndNums[615] = 178;
            RndNums[616] = 158;
            RndNums[617] = 118;
            RndNums[618] = 015;
            RndNums[619] = 026;
            RndNums[620] = 231;
            RndNums[621] = 093;
            RndNums[622] = 082;
            RndNums[623] = 160;
            RndNums[624] = 156;
            RndNums[625] = 165;
            RndNums[626] = 132;
            RndNums[627] = 042;
            RndNums[628] = 226;
            RndNums[629] = 109;
            RndNums[630] = 151;
            RndNums[631] = 236;
            RndNums[632] = 228;
            RndNums[633] = 203;
            RndNums[634] = 156;
            RndNums[635] = 201;
            RndNums[636] = 208;
            RndNums[637] = 189;
            RndNums[638] = 226;
            RndNums[639] = 220;
            RndNums[640] = 034;
            RndNums[641] = 099;
            RndNums[642] = 097;
            RndNums[643] = 083;
            RndNums[644] = 037;
            RndNums[645] = 107;
            RndNums[646] = 089;
            RndNums[647] = 125;
            RndNums[648] = 182;
            RndNums[649] = 204;
            RndNums[650] = 054;
            RndNums[651] = 035;
            RndNums[652] = 075;
            RndNums[653] = 183;
            RndNums[654] = 183;
            RndNums[655] = 027;
            RndNums[656] = 052;
            RndNums[657] = 202;
            RndNums[658] = 079;
            RndNums[659] = 026;
            RndNums[660] = 033;
            RndNums[661] = 135;
            RndNums[662] = 203;
            RndNums[663] = 201;
            RndNums[664] = 228;
            RndNums[665] = 006;
            RndNums[666] = 054;
            RndNums[667] = 028;
            RndNums[668] = 121;
            RndNums[669] = 230;
            RndNums[670] = 249;
            RndNums[671] = 222;
            RndNums[672] = 068;
            RndNums[673] = 137;
            RndNums[674] = 072;
            RndNums[675] = 145;
            RndNums[676] = 153;
            RndNums[677] = 129;
            RndNums[678] = 184;
            RndNums[679] = 118;
            RndNums[680] = 130;
            RndNums[681] = 069;
            RndNums[682] = 053;
            RndNums[683] = 231;
            RndNums[684] = 187;
            RndNums[685] = 041;
            RndNums[686] = 020;
            RndNums[687] = 237;
            RndNums[688] = 003;
            RndNums[689] = 141;
            RndNums[690] = 131;
            RndNums[691] = 015;
            RndNums[692] = 142;
            RndNums[693] = 084;
            RndNums[694] = 042;
            RndNums[695] = 104;
            RndNums[696] = 221;
            RndNums[697] = 151;
            RndNums[698] = 011;
            RndNums[699] = 252;
            RndNums[700] = 179;
            RndNums[701] = 155;
            RndNums[702] = 173;
            RndNums[703] = 077;
            RndNums[704] = 096;
            RndNums[705] = 002;
            RndNums[706] = 122;
            RndNums[707] = 041;
            RndNums[708] = 066;
            RndNums[709] = 061;
            RndNums[710] = 102;
            RndNums[711] = 197;
            RndNums[712] = 138;
            RndNums[713] = 074;
            RndNums[714] = 210;
            RndNums[715] = 016;
            RndNums[716] = 066;
            RndNums[717] = 155;
            RndNums[718] = 176;
            RndNums[719] = 065;
            RndNums[720] = 142;
            RndNums[721] = 084;
            RndNums[722] = 231;
            RndNums[723] = 178;
            RndNums[724] = 051;
            RndNums[725] = 186;
            RndNums[726] = 248;
            RndNums[727] = 241;
            RndNums[728] = 087;
            RndNums[729] = 232;
            RndNums[730] = 226;
            RndNums[731] = 022;
            RndNums[732] = 135;
            RndNums[733] = 196;
            RndNums[734] = 069;
            RndNums[735] = 079;
            RndNums[736] = 254;
            RndNums[737] = 050;
            RndNums[738] = 194;
            RndNums[739] = 193;
            RndNums[740] = 037;
            RndNums[741] = 135;
            RndNums[742] = 170;
            RndNums[743] = 147;
            RndNums[744] = 086;
            RndNums[745] = 065;
            RndNums[746] = 214;
            RndNums[747] = 067;
            RndNums[748] = 229;
            RndNums[749] = 244;
            RndNums[750] = 212;
            RndNums[751] = 061;
            RndNums[752] = 097;
            RndNums[753] = 136;
            RndNums[754] = 069;
            RndNums[755] = 171;
            RndNums[756] = 024;
            RndNums[757] = 162;
            RndNums[758] = 130;
            RndNums[759] = 142;
            RndNums[760] = 216;
            RndNums[761] = 096;
            RndNums[762] = 133;
            RndNums[763] = 014;
            RndNums[764] = 252;
            RndNums[765] = 074;
            RndNums[766] = 008;
            RndNums[767] = 015;
            RndNums[768] = 167;
            RndNums[769] = 132;
            RndNums[770] = 230;
            RndNums[771] = 005;
            RndNums[772] = 076;
            RndNums[773] = 072;
            RndNums[774] = 203;
            RndNums[775] = 008;
            RndNums[776] = 111;
            RndNums[777] = 147;
            RndNums[778] = 010;
            RndNums[779] = 043;
            RndNums[780] = 174;
            RndNums[781] = 031;
            RndNums[782] = 200;
            RndNums[783] = 010;
            RndNums[784] = 003;
            RndNums[785] = 146;
            RndNums[786] = 099;
            RndNums[787] = 161;
            RndNums[788] = 067;
            RndNums[789] = 244;
            RndNums[790] = 014;
            RndNums[791] = 101;
            RndNums[792] = 234;
            RndNums[793] = 103;
            RndNums[794] = 187;
            RndNums[795] = 142;
            RndNums[796] = 027;
            RndNums[797] = 019;
            RndNums[798] = 063;
            RndNums[799] = 178;
            RndNums[800] = 226;
            RndNums[801] = 095;
            RndNums[802] = 176;
            RndNums[803] = 152;
            RndNums[804] = 189;
            RndNums[805] = 102;
            RndNums[806] = 019;
            RndNums[807] = 075;
            RndNums[808] = 092;
            RndNums[809] = 169;
            RndNums[810] = 052;
            RndNums[811] = 109;
            RndNums[812] = 164;
            RndNums[813] = 002;
            RndNums[814] = 211;
            RndNums[815] = 206;
            RndNums[816] = 249;
            RndNums[817] = 216;
            RndNums[818] = 010;
            RndNums[819] = 062;
            RndNums[820] = 189;
            RndNums[821] = 153;
            RndNums[822] = 226;
            RndNums[823] = 158;
            RndNums[824] = 021;
            RndNums[825] = 101;
            RndNums[826] = 076;
            RndNums[827] = 062;
            RndNums[828] = 234;
            RndNums[829] = 008;
            RndNums[830] = 049;
            RndNums[831] = 099;
            RndNums[832] = 056;
            RndNums[833] = 043;
            RndNums[834] = 230;
            RndNums[835] = 038;
            RndNums[836] = 131;
            RndNums[837] = 203;
            RndNums[838] = 199;
            RndNums[839] = 133;
            RndNums[840] = 165;
            RndNums[841] = 233;
            RndNums[842] = 028;
            RndNums[843] = 179;
            RndNums[844] = 207;
            RndNums[845] = 132;
            RndNums[846] = 064;
            RndNums[847] = 180;
            RndNums[848] = 207;
            RndNums[849] = 196;
            RndNums[850] = 001;
            RndNums[851] = 039;
            RndNums[852] = 143;
            RndNums[853] = 120;
            RndNums[854] = 073;
            RndNums[855] = 099;
            RndNums[856] = 222;
            RndNums[857] = 194;
            RndNums[858] = 254;
            RndNums[859] = 196;
            RndNums[860] = 116;
            RndNums[861] = 018;
            RndNums[862] = 040;
            RndNums[863] = 072;
            RndNums[864] = 048;
            RndNums[865] = 080;
            RndNums[866] = 082;
            RndNums[867] = 085;
            RndNums[868] = 163;
            RndNums[869] = 094;
            RndNums[870] = 050;
            RndNums[871] = 221;
            RndNums[872] = 210;
            RndNums[873] = 189;
            RndNums[874] = 139;
            RndNums[875] = 165;
            RndNums[876] = 057;
            RndNums[877] = 142;
            RndNums[878] = 083;
            RndNums[879] = 226;
            RndNums[880] = 011;
            RndNums[881] = 189;
            RndNums[882] = 018;
            RndNums[883] = 006;
            RndNums[884] = 192;
            RndNums[885] = 121;
            RndNums[886] = 138;
            RndNums[887] = 217;
            RndNums[888] = 209;
            RndNums[889] = 230;
            RndNums[890] = 156;
            RndNums[891] = 203;
            RndNums[892] = 190;
            RndNums[893] = 023;
            RndNums[894] = 106;
            RndNums[895] = 137;
            RndNums[896] = 082;
            RndNums[897] = 055;
            RndNums[898] = 185;
            RndNums[899] = 206;
            RndNums[900] = 040;
            RndNums[901] = 007;
            RndNums[902] = 154;
            RndNums[903] = 124;
            RndNums[904] = 109;
            RndNums[905] = 140;
            RndNums[906] = 074;
            RndNums[907] = 235;
            RndNums[908] = 230;
            RndNums[909] = 009;
            RndNums[910] = 086;
            RndNums[911] = 129;
            RndNums[912] = 054;
            RndNums[913] = 043;
            RndNums[914] = 003;
            RndNums[915] = 131;
            RndNums[916] = 089;
            RndNums[917] = 131;
            RndNums[918] = 236;
            RndNums[919] = 043;
            RndNums[920] = 117;
            RndNums[921] = 058;
            RndNums[922] = 237;
            RndNums[923] = 249;
            RndNums[924] = 209;
            RndNums[925] = 001;
            RndNums[926] = 064;
            RndNums[927] = 079;
            RndNums[928] = 039;
            RndNums[929] = 070;
            RndNums[930] = 230;
            RndNums[931] = 057;
            RndNums[932] = 023;
            RndNums[933] = 173;
            RndNums[934] = 073;
            RndNums[935] = 137;
            RndNums[936] = 250;
            RndNums[937] = 189;
            RndNums[938] = 031;
            RndNums[939] = 044;
            RndNums[940] = 225;
            RndNums[941] = 219;
            RndNums[942] = 145;
            RndNums[943] = 184;
            RndNums[944] = 214;
            RndNums[945] = 117;
            RndNums[946] = 157;
            RndNums[947] = 069;
            RndNums[948] = 097;
            RndNums[949] = 128;
            RndNums[950] = 184;
            RndNums[951] = 126;
            RndNums[952] = 080;
            RndNums[953] = 037;
            RndNums[954] = 184;
            RndNums[955] = 247;
            RndNums[956] = 183;
            RndNums[957] = 181;
            RndNums[958] = 242;
            RndNums[959] = 193;
            RndNums[960] = 053;
            RndNums[961] = 230;
            RndNums[962] = 160;
            RndNums[963] = 061;
            RndNums[964] = 121;
            RndNums[965] = 058;
            RndNums[966] = 133;
            RndNums[967] = 046;
            RndNums[968] = 006;
            RndNums[969] = 186;
            RndNums[970] = 211;
            RndNums[971] = 017;
            RndNums[972] = 051;
            RndNums[973] = 237;
            RndNums[974] = 076;
            RndNums[975] = 176;
            RndNums[976] = 117;
            RndNums[977] = 006;
            RndNums[978] = 168;
            RndNums[979] = 244;
            RndNums[980] = 224;
            RndNums[981] = 087;
            RndNums[982] = 055;
            RndNums[983] = 252;
            RndNums[984] = 235;
            RndNums[985] = 014;
            RndNums[986] = 199;
            RndNums[987] = 109;
            RndNums[988] = 117;
            RndNums[989] = 032;
            RndNums[990] = 200;
            RndNums[991] = 009;
            RndNums[992] = 007;
            RndNums[993] = 127;
            RndNums[994] = 174;
            RndNums[995] = 130;
            RndNums[996] = 087;
            RndNums[997] = 148;
            RndNums[998] = 151;
            RndNums[999] = 144;
            RndNums[1000] = 021;
            RndNums[1001] = 234;
            RndNums[1002] = 046;
            RndNums[1003] = 065;
            RndNums[1004] = 224;
            RndNums[1005] = 040;
            RndNums[1006] = 206;
            RndNums[1007] = 144;
            RndNums[1008] = 154;
            RndNums[1009] = 066;
            RndNums[1010] = 235;
            RndNums[1011] = 058;
            RndNums[1012] = 222;
            RndNums[1013] = 239;
            RndNums[1014] = 174;
            RndNums[1015] = 205;
            RndNums[1016] = 207;
            RndNums[1017] = 094;
            RndNums[1018] = 224;
            RndNums[1019] = 002;
            RndNums[1020] = 021;
            RndNums[1021] = 037;
            RndNums[1022] = 010;
            RndNums[1023] = 077;
            // Reaching index 1024 takes a start value of 254 and at least 771 characters in the
            // string passed to XorString, which includes the two checksum characters. Shorter
            // values only read lower parts of the table.
            RndNums[1024] = 034;
            RndNums[1025] = 122;
            RndNums[1026] = 217;
            RndNums[1027] = 177;
            RndNums[1028] = 184;
            RndNums[1029] = 165;
            RndNums[1030] = 198;
            RndNums[1031] = 217;
            RndNums[1032] = 175;
            RndNums[1033] = 181;
            RndNums[1034] = 247;
            RndNums[1035] = 101;
            RndNums[1036] = 243;
            RndNums[1037] = 115;
            RndNums[1038] = 097;
            RndNums[1039] = 129;
            RndNums[1040] = 205;
            RndNums[1041] = 148;
            RndNums[1042] = 048;
            RndNums[1043] = 189;
            RndNums[1044] = 101;
            RndNums[1045] = 051;
            RndNums[1046] = 104;
            RndNums[1047] = 025;
            RndNums[1048] = 132;
            RndNums[1049] = 126;
            RndNums[1050] = 204;
            RndNums[1051] = 094;
            RndNums[1052] = 158;
            RndNums[1053] = 174;
            RndNums[1054] = 254;
            RndNums[1055] = 180;
            RndNums[1056] = 015;
            RndNums[1057] = 062;
            RndNums[1058] = 233;
            RndNums[1059] = 114;
            RndNums[1060] = 165;
            RndNums[1061] = 084;
            RndNums[1062] = 092;
            RndNums[1063] = 049;
            RndNums[1064] = 095;
            RndNums[1065] = 131;
            RndNums[1066] = 247;
            RndNums[1067] = 036;
            RndNums[1068] = 116;
            RndNums[1069] = 181;
            RndNums[1070] = 076;
            RndNums[1071] = 171;
            RndNums[1072] = 151;
            RndNums[1073] = 099;
            RndNums[1074] = 062;
            RndNums[1075] = 038;
            RndNums[1076] = 122;
            RndNums[1077] = 008;
            RndNums[1078] = 172;
            RndNums[1079] = 007;
            RndNums[1080] = 145;
            RndNums[1081] = 212;
            RndNums[1082] = 083;
            RndNums[1083] = 043;
            RndNums[1084] = 024;
            RndNums[1085] = 164;
            RndNums[1086] = 240;
            RndNums[1087] = 106;
            RndNums[1088] = 087;
            RndNums[1089] = 050;
            RndNums[1090] = 166;
            RndNums[1091] = 108;
            RndNums[1092] = 037;
            RndNums[1093] = 137;
            RndNums[1094] = 160;
            RndNums[1095] = 191;
            RndNums[1096] = 170;
            RndNums[1097] = 188;
            RndNums[1098] = 246;
            RndNums[1099] = 039;
            RndNums[1100] = 106;
            RndNums[1101] = 216;
            RndNums[1102] = 213;
            RndNums[1103] = 053;
            RndNums[1104] = 127;
            RndNums[1105] = 024;
            RndNums[1106] = 219;
            RndNums[1107] = 028;
            RndNums[1108] = 039;
            RndNums[1109] = 087;
            RndNums[1110] = 193;
            RndNums[1111] = 191;
            RndNums[1112] = 126;
            RndNums[1113] = 201;
            RndNums[1114] = 061;
            RndNums[1115] = 014;
            RndNums[1116] = 139;
            RndNums[1117] = 238;
            RndNums[1118] = 038;
            RndNums[1119] = 147;
            RndNums[1120] = 129;
            RndNums[1121] = 191;
            RndNums[1122] = 215;
            RndNums[1123] = 072;
            RndNums[1124] = 064;
            RndNums[1125] = 045;
            RndNums[1126] = 217;
            RndNums[1127] = 171;
            RndNums[1128] = 027;
            RndNums[1129] = 200;
            RndNums[1130] = 189;
            RndNums[1131] = 022;
            RndNums[1132] = 221;
            RndNums[1133] = 195;
            RndNums[1134] = 072;
            RndNums[1135] = 072;
            RndNums[1136] = 014;
            RndNums[1137] = 025;
            RndNums[1138] = 210;
            RndNums[1139] = 071;
            RndNums[1140] = 114;
            RndNums[1141] = 008;
            RndNums[1142] = 240;
            RndNums[1143] = 106;
            RndNums[1144] = 211;
            RndNums[1145] = 198;
            RndNums[1146] = 081;
            RndNums[1147] = 177;
            RndNums[1148] = 001;
            RndNums[1149] = 116;
            RndNums[1150] = 230;
            RndNums[1151] = 089;
            RndNums[1152] = 022;
            RndNums[1153] = 079;
            RndNums[1154] = 070;
            RndNums[1155] = 173;
            RndNums[1156] = 254;
            RndNums[1157] = 038;
            RndNums[1158] = 080;
            RndNums[1159] = 031;
            RndNums[1160] = 055;
            RndNums[1161] = 016;
            RndNums[1162] = 018;
            RndNums[1163] = 151;
            RndNums[1164] = 213;
            RndNums[1165] = 094;
            RndNums[1166] = 233;
            RndNums[1167] = 011;
            RndNums[1168] = 202;
            RndNums[1169] = 206;
            RndNums[1170] = 234;
            RndNums[1171] = 080;
            RndNums[1172] = 101;
            RndNums[1173] = 003;
            RndNums[1174] = 129;
            RndNums[1175] = 048;
            RndNums[1176] = 025;
            RndNums[1177] = 050;
            RndNums[1178] = 088;
            RndNums[1179] = 188;
            RndNums[1180] = 127;
            RndNums[1181] = 030;
            RndNums[1182] = 123;
            RndNums[1183] = 227;
            RndNums[1184] = 157;
            RndNums[1185] = 070;
            RndNums[1186] = 185;
            RndNums[1187] = 068;
            RndNums[1188] = 104;
            RndNums[1189] = 093;
            RndNums[1190] = 077;
            RndNums[1191] = 065;
            RndNums[1192] = 136;
            RndNums[1193] = 250;
            RndNums[1194] = 189;
            RndNums[1195] = 085;
            RndNums[1196] = 092;
            RndNums[1197] = 145;
            RndNums[1198] = 003;
            RndNums[1199] = 167;
            RndNums[1200] = 062;
            RndNums[1201] = 162;
            RndNums[1202] = 234;
            RndNums[1203] = 222;
            RndNums[1204] = 008;
            RndNums[1205] = 048;
            RndNums[1206] = 188;
            RndNums[1207] = 056;
            RndNums[1208] = 214;
            RndNums[1209] = 117;
            RndNums[1210] = 027;
            RndNums[1211] = 214;
            RndNums[1212] = 014;
            RndNums[1213] = 212;
            RndNums[1214] = 044;
            RndNums[1215] = 091;
            RndNums[1216] = 158;
            RndNums[1217] = 015;
            RndNums[1218] = 249;
            RndNums[1219] = 180;
            RndNums[1220] = 133;
            RndNums[1221] = 186;
            RndNums[1222] = 024;
            RndNums[1223] = 058;
            RndNums[1224] = 149;
            RndNums[1225] = 239;
            RndNums[1226] = 136;
            RndNums[1227] = 245;
            RndNums[1228] = 119;
            RndNums[1229] = 068;
            RndNums[1230] = 220;
            RndNums[1231] = 067;
            RndNums[1232] = 239;
            RndNums[1233] = 250;
            RndNums[1234] = 156;
            RndNums[1235] = 155;
            RndNums[1236] = 097;
            RndNums[1237] = 119;
            RndNums[1238] = 232;
            RndNums[1239] = 170;
            RndNums[1240] = 148;
            RndNums[1241] = 246;
            RndNums[1242] = 095;
            RndNums[1243] = 168;
            RndNums[1244] = 183;
            RndNums[1245] = 126;
            RndNums[1246] = 064;
            RndNums[1247] = 230;
            RndNums[1248] = 161;
            RndNums[1249] = 017;
            RndNums[1250] = 206;
            RndNums[1251] = 166;
            RndNums[1252] = 094;
            RndNums[1253] = 038;
            RndNums[1254] = 248;
            RndNums[1255] = 049;
            RndNums[1256] = 230;
            RndNums[1257] = 088;
            RndNums[1258] = 057;
            RndNums[1259] = 035;
            RndNums[1260] = 048;
            RndNums[1261] = 095;
            RndNums[1262] = 189;
            RndNums[1263] = 009;
            RndNums[1264] = 103;
            RndNums[1265] = 064;
            RndNums[1266] = 198;
            RndNums[1267] = 045;
            RndNums[1268] = 122;
            RndNums[1269] = 193;
            RndNums[1270] = 079;
            RndNums[1271] = 176;
            RndNums[1272] = 219;
            RndNums[1273] = 032;
            RndNums[1274] = 238;
            RndNums[1275] = 217;
            RndNums[1276] = 129;
            RndNums[1277] = 005;
            RndNums[1278] = 000;
            RndNums[1279] = 174;
            RndNums[1280] = 048;
            RndNums[1281] = 180;
            RndNums[1282] = 000;
            RndNums[1283] = 194;
            RndNums[1284] = 249;
            RndNums[1285] = 135;
            RndNums[1286] = 055;
            RndNums[1287] = 078;
            RndNums[1288] = 004;
            RndNums[1289] = 155;
            RndNums[1290] = 153;
            RndNums[1291] = 131;
            RndNums[1292] = 141;
            RndNums[1293] = 202;
            RndNums[1294] = 238;
            RndNums[1295] = 030;
            RndNums[1296] = 045;
            RndNums[1297] = 218;
            RndNums[1298] = 050;
            RndNums[1299] = 060;
            RndNums[1300] = 091;
            RndNums[1301] = 244;
            RndNums[1302] = 055;
            RndNums[1303] = 112;
            RndNums[1304] = 050;
            RndNums[1305] = 088;
            RndNums[1306] = 145;
            RndNums[1307] = 019;
            RndNums[1308] = 116;
            RndNums[1309] = 079;
            RndNums[1310] = 179;
            RndNums[1311] = 219;
            RndNums[1312] = 207;
            RndNums[1313] = 096;
            RndNums[1314] = 086;
            RndNums[1315] = 175;
            RndNums[1316] = 096;
            RndNums[1317] = 198;
            RndNums[1318] = 027;
            RndNums[1319] = 186;
            RndNums[1320] = 118;
            RndNums[1321] = 034;
            RndNums[1322] = 112;
            RndNums[1323] = 190;
            RndNums[1324] = 152;
            RndNums[1325] = 110;
            RndNums[1326] = 183;
            RndNums[1327] = 172;
            RndNums[1328] = 201;
            RndNums[1329] = 050;
            RndNums[1330] = 165;
            RndNums[1331] = 113;
            RndNums[1332] = 011;
            RndNums[1333] = 249;
            RndNums[1334] = 233;
            RndNums[1335] = 019;
            RndNums[1336] = 033;
            RndNums[1337] = 007;
            RndNums[1338] = 015;
            RndNums[1339] = 251;
            RndNums[1340] = 153;
            RndNums[1341] = 069;
            RndNums[1342] = 163;
            RndNums[1343] = 148;
            RndNums[1344] = 011;
            RndNums[1345] = 125;
            RndNums[1346] = 153;
            RndNums[1347] = 022;
            RndNums[1348] = 154;
            RndNums[1349] = 203;
            RndNums[1350] = 236;
            RndNums[1351] = 157;
            RndNums[1352] = 196;
            RndNums[1353] = 084;
            RndNums[1354] = 134;
            RndNums[1355] = 126;
            RndNums[1356] = 089;
            RndNums[1357] = 049;
            RndNums[1358] = 096;
            RndNums[1359] = 218;
            RndNums[1360] = 195;
            RndNums[1361] = 174;
            RndNums[1362] = 234;
            RndNums[1363] = 116;
            RndNums[1364] = 145;
            RndNums[1365] = 185;
            RndNums[1366] = 173;
            RndNums[1367] = 191;
            RndNums[1368] = 049;
            RndNums[1369] = 149;
            RndNums[1370] = 047;
            RndNums[1371] = 060;
            RndNums[1372] = 247;
            RndNums[1373] = 207;
            RndNums[1374] = 023;
            RndNums[1375] = 003;
            RndNums[1376] = 103;
            RndNums[1377] = 115;
            RndNums[1378] = 145;
            RndNums[1379] = 158;
            RndNums[1380] = 176;
            RndNums[1381] = 127;
            RndNums[1382] = 244;
            RndNums[1383] = 031;
            RndNums[1384] = 119;
            RndNums[1385] = 152;
            RndNums[1386] = 162;
            RndNums[1387] = 105;
            RndNums[1388] = 214;
            RndNums[1389] = 252;
            RndNums[1390] = 049;
            RndNums[1391] = 209;
            RndNums[1392] = 164;
            RndNums[1393] = 184;
            RndNums[1394] = 199;
            RndNums[1395] = 235;
            RndNums[1396] = 247;
            RndNums[1397] = 027;
            RndNums[1398] = 202;
            RndNums[1399] = 159;
            RndNums[1400] = 232;
            RndNums[1401] = 106;
            RndNums[1402] = 186;
            RndNums[1403] = 123;
            RndNums[1404] = 150;
            RndNums[1405] = 213;
            RndNums[1406] = 086;
            RndNums[1407] = 077;
            RndNums[1408] = 110;
            RndNums[1409] = 170;
            RndNums[1410] = 007;
            RndNums[1411] = 240;
            RndNums[1412] = 169;
            RndNums[1413] = 201;
            RndNums[1414] = 122;
            RndNums[1415] = 102;
            RndNums[1416] = 022;
            RndNums[1417] = 088;
            RndNums[1418] = 142;
            RndNums[1419] = 040;
            RndNums[1420] = 026;
            RndNums[1421] = 183;
            RndNums[1422] = 113;
            RndNums[1423] = 185;
            RndNums[1424] = 243;
            RndNums[1425] = 183;
            RndNums[1426] = 006;
            RndNums[1427] = 129;
            RndNums[1428] = 069;
            RndNums[1429] = 007;
            RndNums[1430] = 138;
            RndNums[1431] = 217;
            RndNums[1432] = 208;
            RndNums[1433] = 238;
            RndNums[1434] = 120;
            RndNums[1435] = 099;
            RndNums[1436] = 127;
            RndNums[1437] = 064;
            RndNums[1438] = 169;
            RndNums[1439] = 156;
            RndNums[1440] = 167;
            RndNums[1441] = 138;
            RndNums[1442] = 192;
            RndNums[1443] = 179;
            RndNums[1444] = 141;
            RndNums[1445] = 145;
            RndNums[1446] = 197;
            RndNums[1447] = 156;
            RndNums[1448] = 041;
            RndNums[1449] = 250;
            RndNums[1450] = 016;
            RndNums[1451] = 098;
            RndNums[1452] = 042;
            RndNums[1453] = 075;
            RndNums[1454] = 105;
            RndNums[1455] = 185;
            RndNums[1456] = 058;
            RndNums[1457] = 019;
            RndNums[1458] = 109;
            RndNums[1459] = 220;
            RndNums[1460] = 130;
            RndNums[1461] = 100;
            RndNums[1462] = 052;
            RndNums[1463] = 150;
            RndNums[1464] = 113;
            RndNums[1465] = 138;
            RndNums[1466] = 048;
            RndNums[1467] = 153;
            RndNums[1468] = 185;
            RndNums[1469] = 246;
            RndNums[1470] = 088;
            RndNums[1471] = 024;
            RndNums[1472] = 155;
            RndNums[1473] = 124;
            RndNums[1474] = 134;
            RndNums[1475] = 145;
            RndNums[1476] = 101;
            RndNums[1477] = 190;
            RndNums[1478] = 031;
            RndNums[1479] = 233;
            RndNums[1480] = 057;
            RndNums[1481] = 232;
            RndNums[1482] = 240;
            RndNums[1483] = 191;
            RndNums[1484] = 016;
            RndNums[1485] = 158;
            RndNums[1486] = 097;
            RndNums[1487] = 250;
            RndNums[1488] = 253;
            RndNums[1489] = 052;
            RndNums[1490] = 197;
            RndNums[1491] = 165;
            RndNums[1492] = 182;
            RndNums[1493] = 029;
            RndNums[1494] = 015;
            RndNums[1495] = 252;
            RndNums[1496] = 082;
            RndNums[1497] = 164;
            RndNums[1498] = 171;
            RndNums[1499] = 199;
            RndNums[1500] = 077;
            RndNums[1501] = 224;
            RndNums[1502] = 171;
            RndNums[1503] = 231;
            RndNums[1504] = 209;
            RndNums[1505] = 230;
            RndNums[1506] = 034;
            RndNums[1507] = 047;
            RndNums[1508] = 056;
            RndNums[1509] = 059;
            RndNums[1510] = 205;
            RndNums[1511] = 117;
            RndNums[1512] = 204;
            RndNums[1513] = 137;
            RndNums[1514] = 248;
            RndNums[1515] = 232;
            RndNums[1516] = 210;
            RndNums[1517] = 154;
            RndNums[1518] = 160;
            RndNums[1519] = 164;
            RndNums[1520] = 199;
            RndNums[1521] = 129;
            RndNums[1522] = 213;
            RndNums[1523] = 131;
            RndNums[1524] = 234;
            RndNums[1525] = 022;
            RndNums[1526] = 099;
            RndNums[1527] = 055;
            RndNums[1528] = 250;
            RndNums[1529] = 165;
            RndNums[1530] = 177;
            RndNums[1531] = 150;
            RndNums[1532] = 065;
            RndNums[1533] = 231;
            RndNums[1534] = 233;
            RndNums[1535] = 053;
            RndNums[1536] = 209;
            RndNums[1537] = 050;
            RndNums[1538] = 090;
            RndNums[1539] = 056;
            RndNums[1540] = 014;
            RndNums[1541] = 236;
            RndNums[1542] = 026;
            RndNums[1543] = 103;
            RndNums[1544] = 109;
            RndNums[1545] = 070;
            RndNums[1546] = 239;
            RndNums[1547] = 133;
            RndNums[1548] = 123;
            RndNums[1549] = 038;
            RndNums[1550] = 112;
            RndNums[1551] = 222;
            RndNums[1552] = 032;
            RndNums[1553] = 100;
            RndNums[1554] = 103;
            RndNums[1555] = 032;
            RndNums[1556] = 037;
            RndNums[1557] = 058;
            RndNums[1558] = 122;
            RndNums[1559] = 107;
            RndNums[1560] = 243;
            RndNums[1561] = 246;
            RndNums[1562] = 011;
            RndNums[1563] = 171;
            RndNums[1564] = 159;
            RndNums[1565] = 242;
            RndNums[1566] = 092;
            RndNums[1567] = 038;
            RndNums[1568] = 036;
            RndNums[1569] = 198;
            RndNums[1570] = 246;
            RndNums[1571] = 081;
            RndNums[1572] = 239;
            RndNums[1573] = 188;
            RndNums[1574] = 077;
            RndNums[1575] = 231;
            RndNums[1576] = 161;
            RndNums[1577] = 132;
            RndNums[1578] = 157;
            RndNums[1579] = 062;
            RndNums[1580] = 017;
            RndNums[1581] = 042;
            RndNums[1582] = 023;
            RndNums[1583] = 208;
            RndNums[1584] = 143;
            RndNums[1585] = 069;
            RndNums[1586] = 066;
            RndNums[1587] = 033;
            RndNums[1588] = 111;
            RndNums[1589] = 112;
            RndNums[1590] = 154;
            RndNums[1591] = 194;
            RndNums[1592] = 197;
            RndNums[1593] = 253;
            RndNums[1594] = 126;
            RndNums[1595] = 176;
            RndNums[1596] = 110;
            RndNums[1597] = 233;
            RndNums[1598] = 074;
            RndNums[1599] = 227;
            RndNums[1600] = 081;
            RndNums[1601] = 012;
            RndNums[1602] = 192;
            RndNums[1603] = 036;
            RndNums[1604] = 228;
            RndNums[1605] = 146;
            RndNums[1606] = 173;
            RndNums[1607] = 031;
            RndNums[1608] = 241;
            RndNums[1609] = 174;
            RndNums[1610] = 201;
            RndNums[1611] = 185;
            RndNums[1612] = 155;
            RndNums[1613] = 141;
            RndNums[1614] = 222;
            RndNums[1615] = 163;
            RndNums[1616] = 156;
            RndNums[1617] = 137;
            RndNums[1618] = 045;
            RndNums[1619] = 048;
            RndNums[1620] = 208;
            RndNums[1621] = 160;
            RndNums[1622] = 013;
            RndNums[1623] = 100;
            RndNums[1624] = 247;
            RndNums[1625] = 037;
            RndNums[1626] = 213;
            RndNums[1627] = 077;
            RndNums[1628] = 183;
            RndNums[1629] = 180;
            RndNums[1630] = 252;
            RndNums[1631] = 150;
            RndNums[1632] = 224;
            RndNums[1633] = 107;
            RndNums[1634] = 127;
            RndNums[1635] = 089;
            RndNums[1636] = 244;
            RndNums[1637] = 086;
            RndNums[1638] = 131;
            RndNums[1639] = 053;
            RndNums[1640] = 231;
            RndNums[1641] = 044;
            RndNums[1642] = 060;
            RndNums[1643] = 160;
            RndNums[1644] = 036;
            RndNums[1645] = 058;
            RndNums[1646] = 014;
            RndNums[1647] = 127;
            RndNums[1648] = 207;
            RndNums[1649] = 156;
            RndNums[1650] = 240;
            RndNums[1651] = 244;
            RndNums[1652] = 081;
            RndNums[1653] = 178;
            RndNums[1654] = 025;
            RndNums[1655] = 120;
            RndNums[1656] = 018;
            RndNums[1657] = 210;
            RndNums[1658] = 214;
            RndNums[1659] = 041;
            RndNums[1660] = 129;
            RndNums[1661] = 059;
            RndNums[1662] = 186;
            RndNums[1663] = 101;
            RndNums[1664] = 090;
            RndNums[1665] = 074;
            RndNums[1666] = 250;
            RndNums[1667] = 151;
            RndNums[1668] = 040;
            RndNums[1669] = 240;
            RndNums[1670] = 024;
            RndNums[1671] = 081;
            RndNums[1672] = 009;
            RndNums[1673] = 100;
            RndNums[1674] = 189;
            RndNums[1675] = 155;
            RndNums[1676] = 177;
            RndNums[1677] = 022;
            RndNums[1678] = 235;
            RndNums[1679] = 139;
            RndNums[1680] = 177;
            RndNums[1681] = 227;
            RndNums[1682] = 086;
            RndNums[1683] = 023;
            RndNums[1684] = 249;
            RndNums[1685] = 142;
            RndNums[1686] = 007;
            RndNums[1687] = 039;
            RndNums[1688] = 156;
            RndNums[1689] = 111;
            RndNums[1690] = 075;
            RndNums[1691] = 236;
            RndNums[1692] = 212;
            RndNums[1693] = 102;
            RndNums[1694] = 203;
            RndNums[1695] = 120;
            RndNums[1696] = 070;
            RndNums[1697] = 019;
            RndNums[1698] = 250;
            RndNums[1699] = 135;
            RndNums[1700] = 135;
            RndNums[1701] = 073;
            RndNums[1702] = 177;
            RndNums[1703] = 156;
            RndNums[1704] = 222;
            RndNums[1705] = 191;
            RndNums[1706] = 023;
            RndNums[1707] = 082;
            RndNums[1708] = 076;
            RndNums[1709] = 010;
            RndNums[1710] = 194;
            RndNums[1711] = 240;
            RndNums[1712] = 201;
            RndNums[1713] = 199;
            RndNums[1714] = 035;
            RndNums[1715] = 062;
            RndNums[1716] = 208;
            RndNums[1717] = 029;
            RndNums[1718] = 031;
            RndNums[1719] = 151;
            RndNums[1720] = 032;
            RndNums[1721] = 099;
            RndNums[1722] = 249;
            RndNums[1723] = 064;
            RndNums[1724] = 184;
            RndNums[1725] = 029;
            RndNums[1726] = 121;
            RndNums[1727] = 248;
            RndNums[1728] = 044;
            RndNums[1729] = 045;
            RndNums[1730] = 072;
            RndNums[1731] = 208;
            RndNums[1732] = 025;
            RndNums[1733] = 071;
            RndNums[1734] = 153;
            RndNums[1735] = 062;
            RndNums[1736] = 240;
            RndNums[1737] = 165;
            RndNums[1738] = 014;
            RndNums[1739] = 108;
            RndNums[1740] = 251;
            RndNums[1741] = 253;
            RndNums[1742] = 216;
            RndNums[1743] = 213;
            RndNums[1744] = 159;
            RndNums[1745] = 176;
            RndNums[1746] = 034;
            RndNums[1747] = 020;
            RndNums[1748] = 223;
            RndNums[1749] = 069;
            RndNums[1750] = 168;
            RndNums[1751] = 243;
            RndNums[1752] = 035;
            RndNums[1753] = 022;
            RndNums[1754] = 171;
            RndNums[1755] = 203;
            RndNums[1756] = 055;
            RndNums[1757] = 072;
            RndNums[1758] = 011;
            RndNums[1759] = 014;
            RndNums[1760] = 149;
            RndNums[1761] = 000;
            RndNums[1762] = 169;
            RndNums[1763] = 028;
            RndNums[1764] = 230;
            RndNums[1765] = 211;
            RndNums[1766] = 023;
            RndNums[1767] = 094;
            RndNums[1768] = 198;
            RndNums[1769] = 127;
            RndNums[1770] = 108;
            RndNums[1771] = 146;
            RndNums[1772] = 201;
            RndNums[1773] = 217;
            RndNums[1774] = 119;
            RndNums[1775] = 100;
            RndNums[1776] = 188;
            RndNums[1777] = 007;
            RndNums[1778] = 025;
            RndNums[1779] = 063;
            RndNums[1780] = 046;
            RndNums[1781] = 239;
            RndNums[1782] = 235;
            RndNums[1783] = 098;
            RndNums[1784] = 046;
            RndNums[1785] = 239;
            RndNums[1786] = 041;
            RndNums[1787] = 054;
            RndNums[1788] = 086;
            RndNums[1789] = 207;
            RndNums[1790] = 199;
            RndNums[1791] = 222;
            RndNums[1792] = 008;
            RndNums[1793] = 243;
            RndNums[1794] = 232;
            RndNums[1795] = 017;
            RndNums[1796] = 246;
            RndNums[1797] = 213;
            RndNums[1798] = 114;
            RndNums[1799] = 037;
            RndNums[1800] = 233;
            RndNums[1801] = 179;
            RndNums[1802] = 249;
            RndNums[1803] = 107;
            RndNums[1804] = 188;
            RndNums[1805] = 133;
            RndNums[1806] = 229;
            RndNums[1807] = 194;
            RndNums[1808] = 167;
            RndNums[1809] = 051;
            RndNums[1810] = 208;
            RndNums[1811] = 103;
            RndNums[1812] = 195;
            RndNums[1813] = 004;
            RndNums[1814] = 049;
            RndNums[1815] = 011;
            RndNums[1816] = 201;
            RndNums[1817] = 088;
            RndNums[1818] = 056;
            RndNums[1819] = 040;
            RndNums[1820] = 030;
            RndNums[1821] = 154;
            RndNums[1822] = 248;
            RndNums[1823] = 148;
            RndNums[1824] = 013;
            RndNums[1825] = 113;
            RndNums[1826] = 203;
            RndNums[1827] = 087;
            RndNums[1828] = 083;
            RndNums[1829] = 054;
            RndNums[1830] = 242;
            RndNums[1831] = 185;
            RndNums[1832] = 224;
            RndNums[1833] = 171;
            RndNums[1834] = 125;
            RndNums[1835] = 160;
            RndNums[1836] = 220;
            RndNums[1837] = 233;
            RndNums[1838] = 107;
            RndNums[1839] = 026;
            RndNums[1840] = 232;
            RndNums[1841] = 155;
            RndNums[1842] = 018;
            RndNums[1843] = 053;
            RndNums[1844] = 167;
            RndNums[1845] = 106;
            RndNums[1846] = 192;
            RndNums[1847] = 022;
            RndNums[1848] = 126;
            RndNums[1849] = 184;
            RndNums[1850] = 162;
            RndNums[1851] = 073;
            RndNums[1852] = 151;
            RndNums[1853] = 145;
            RndNums[1854] = 229;
            RndNums[1855] = 087;
            RndNums[1856] = 044;
            RndNums[1857] = 222;
            RndNums[1858] = 028;
            RndNums[1859] = 150;
            RndNums[1860] = 003;
            RndNums[1861] = 220;
            RndNums[1862] = 225;
            RndNums[1863] = 069;
            RndNums[1864] = 052;
            RndNums[1865] = 205;
            RndNums[1866] = 192;
            RndNums[1867] = 216;
            RndNums[1868] = 050;
            RndNums[1869] = 238;
            RndNums[1870] = 081;
            RndNums[1871] = 145;
            RndNums[1872] = 009;
            RndNums[1873] = 168;
            RndNums[1874] = 163;
            RndNums[1875] = 080;
            RndNums[1876] = 227;
            RndNums[1877] = 011;
            RndNums[1878] = 224;
            RndNums[1879] = 172;
            RndNums[1880] = 210;
            RndNums[1881] = 120;
            RndNums[1882] = 048;
            RndNums[1883] = 067;
            RndNums[1884] = 202;
            RndNums[1885] = 157;
            RndNums[1886] = 213;
            RndNums[1887] = 078;
            RndNums[1888] = 237;
            RndNums[1889] = 166;
            RndNums[1890] = 161;
            RndNums[1891] = 119;
            RndNums[1892] = 013;
            RndNums[1893] = 177;
            RndNums[1894] = 134;
            RndNums[1895] = 239;
            RndNums[1896] = 107;
            RndNums[1897] = 131;
            RndNums[1898] = 137;
            RndNums[1899] = 188;
            RndNums[1900] = 196;
            RndNums[1901] = 122;
            RndNums[1902] = 222;
            RndNums[1903] = 081;
            RndNums[1904] = 142;
            RndNums[1905] = 195;
            RndNums[1906] = 078;
            RndNums[1907] = 097;
            RndNums[1908] = 127;
            RndNums[1909] = 205;
            RndNums[1910] = 219;
            RndNums[1911] = 244;
            RndNums[1912] = 079;
            RndNums[1913] = 253;
            RndNums[1914] = 167;
            RndNums[1915] = 187;
            RndNums[1916] = 191;
            RndNums[1917] = 164;
            RndNums[1918] = 018;
            RndNums[1919] = 161;
            RndNums[1920] = 218;
            RndNums[1921] = 046;
            RndNums[1922] = 035;
            RndNums[1923] = 162;
            RndNums[1924] = 123;
            RndNums[1925] = 156;
            RndNums[1926] = 041;
            RndNums[1927] = 224;
            RndNums[1928] = 016;
            RndNums[1929] = 052;
            RndNums[1930] = 162;
            RndNums[1931] = 243;
            RndNums[1932] = 156;
            RndNums[1933] = 119;
            RndNums[1934] = 091;
            RndNums[1935] = 130;
            RndNums[1936] = 003;
            RndNums[1937] = 083;
            RndNums[1938] = 217;
            RndNums[1939] = 016;
            RndNums[1940] = 129;
            RndNums[1941] = 154;
            RndNums[1942] = 247;
            RndNums[1943] = 024;
            RndNums[1944] = 124;
            RndNums[1945] = 179;
            RndNums[1946] = 210;
            RndNums[1947] = 091;
            RndNums[1948] = 125;
            RndNums[1949] = 143;
            RndNums[1950] = 226;
            RndNums[1951] = 121;
            RndNums[1952] = 120;
            RndNums[1953] = 223;
            RndNums[1954] = 106;
            RndNums[1955] = 190;
            RndNums[1956] = 084;
            RndNums[1957] = 133;
            RndNums[1958] = 018;
            RndNums[1959] = 064;
            RndNums[1960] = 167;
            RndNums[1961] = 072;
            RndNums[1962] = 208;
            RndNums[1963] = 039;
            RndNums[1964] = 193;
            RndNums[1965] = 203;
            RndNums[1966] = 017;
            RndNums[1967] = 075;
            RndNums[1968] = 237;
            RndNums[1969] = 192;
            RndNums[1970] = 014;
            RndNums[1971] = 005;
            RndNums[1972] = 243;
            RndNums[1973] = 089;
            RndNums[1974] = 126;
            RndNums[1975] = 062;
            RndNums[1976] = 225;
            RndNums[1977] = 000;
            RndNums[1978] = 119;
            RndNums[1979] = 203;
            RndNums[1980] = 012;
            RndNums[1981] = 071;
            RndNums[1982] = 142;
            RndNums[1983] = 253;
            RndNums[1984] = 081;
            RndNums[1985] = 034;
            RndNums[1986] = 061;
            RndNums[1987] = 117;
            RndNums[1988] = 160;
            RndNums[1989] = 084;
            RndNums[1990] = 135;
            RndNums[1991] = 054;
            RndNums[1992] = 188;
            RndNums[1993] = 039;
            RndNums[1994] = 222;
            RndNums[1995] = 253;
            RndNums[1996] = 060;
            RndNums[1997] = 096;
            RndNums[1998] = 069;
            RndNums[1999] = 213;
            RndNums[2000] = 214;
            RndNums[2001] = 114;
            RndNums[2002] = 178;
            RndNums[2003] = 229;
            RndNums[2004] = 220;
            RndNums[2005] = 241;
            RndNums[2006] = 182;
            RndNums[2007] = 142;
            RndNums[2008] = 008;
            RndNums[2009] = 075;
            RndNums[2010] = 096;
            RndNums[2011] = 178;
            RndNums[2012] = 116;
            RndNums[2013] = 178;
            RndNums[2014] = 094;
            RndNums[2015] = 087;
            RndNums[2016] = 236;
            RndNums[2017] = 093;
            RndNums[2018] = 101;
            RndNums[2019] = 108;
            RndNums[2020] = 105;
            RndNums[2021] = 240;
            RndNums[2022] = 211;
            RndNums[2023] = 234;
            RndNums[2024] = 212;
            RndNums[2025] = 057;
            RndNums[2026] = 147;
            RndNums[2027] = 032;
            RndNums[2028] = 021;
            RndNums[2029] = 029;
            RndNums[2030] = 066;
            RndNums[2031] = 072;
            RndNums[2032] = 069;
            RndNums[2033] = 208;
            RndNums[2034] = 144;
            RndNums[2035] = 093;
            RndNums[2036] = 069;
            RndNums[2037] = 077;
            RndNums[2038] = 232;
            RndNums[2039] = 049;
            RndNums[2040] = 117;
            RndNums[2041] = 253;
            RndNums[2042] = 083;
            RndNums[2043] = 185;
            RndNums[2044] = 189;
            RndNums[2045] = 186;
            RndNums[2046] = 153;
            // Last index. In XorString, kr = (kr + 1) % 2048 moves from here back to index 0, so a
            // string longer than 2048 minus the start value reuses the table from its beginning.
            RndNums[2047] = 172;
            // Indices 1 to 14 are set after the main block. They are still written before the
            // marker at index 0, so the table is complete whenever the early return in PopRnds is
            // taken.
            RndNums[1] = 249;
            RndNums[2] = 170;
            RndNums[3] = 78;
            RndNums[4] = 179;
            RndNums[5] = 67;
            RndNums[6] = 61;
            RndNums[7] = 133;
            RndNums[8] = 122;
            RndNums[9] = 229;
            RndNums[10] = 183;
            RndNums[11] = 54;
            RndNums[12] = 82;
            RndNums[13] = 233;
            RndNums[14] = 78;
            // Written last: this is the value the check at the top of PopRnds compares against, so
            // the marker appears only after all other entries exist.
            RndNums[0] = 209;
        }
    }
}
