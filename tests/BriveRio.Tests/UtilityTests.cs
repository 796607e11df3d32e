/*
 * Checks helpers in ConvertDigit and Utility against fixed inputs: numbers written as Persian
 * words, digit grouping by thousands, replacement of Arabic letters with Persian ones, and the
 * Encode/Decode round trip used for passwords.
 */
using BriveRio.BLL;
using Xunit;

namespace BriveRio.Tests
{
    public class UtilityTests
    {
        [Fact]
        public void ConvertRaghamToHorofWritesPersianWords()
        {
            ConvertDigit digit = new ConvertDigit();
            Assert.Equal("صفر", digit.ConvertRaghamToHorof(0));
            Assert.Equal("هفت", digit.ConvertRaghamToHorof(7));
            Assert.Equal("ده", digit.ConvertRaghamToHorof(10));
            Assert.Equal("نوزده", digit.ConvertRaghamToHorof(19));
            Assert.Equal("بیست", digit.ConvertRaghamToHorof(20));
            Assert.Equal("نود و نه", digit.ConvertRaghamToHorof(99));
            Assert.Equal("صد", digit.ConvertRaghamToHorof(100));
            Assert.Equal("سیصد و دوازده", digit.ConvertRaghamToHorof(312));
            Assert.Equal("نهصد و چهل و پنج", digit.ConvertRaghamToHorof(945));
            // Thousands take an explicit "یک" ("one"), and the parts are joined with "و".
            Assert.Equal("یک هزار و پانزده", digit.ConvertRaghamToHorof(1015));
            Assert.Equal("یک میلیون و دویست و پنجاه هزار", digit.ConvertRaghamToHorof(1250000));
            // Empty groups are skipped: 2,000,000,003 reads as two billion and three, with no
            // millions or thousands.
            Assert.Equal("دو میلیارد و سه", digit.ConvertRaghamToHorof(2000000003));
        }

        [Fact]
        public void ThousandSeparatorGroupsDigitsInThrees()
        {
            Utility utility = new Utility();
            Assert.Equal("1,250,000", utility.ThousandSeparator("1250000"));
            Assert.Equal("125,000", utility.ThousandSeparator("125000"));
            Assert.Equal("999", utility.ThousandSeparator("999"));
            // Numbers of three digits or fewer come back unchanged.
            Assert.Equal("0", utility.ThousandSeparator("0"));
        }

        [Fact]
        public void ChangeCharTurnsArabicLettersPersian()
        {
            // The Arabic kaf and yeh in the input become their Persian forms; the other letters
            // are kept.
            Assert.Equal("کیوان علی", new Utility().ChangeChar("كيوان علي"));
        }

        [Fact]
        public void DecodeReversesEncode()
        {
            Utility utility = new Utility();
            foreach (string text in new[] { "123456", "رمز&عبور", "" })
            {
                Assert.Equal(text, utility.Decode(utility.Encode(text)));
                // The encoded text is expected never to contain "&", even when the plain text
                // does, and the empty string also round-trips.
                Assert.DoesNotContain("&", utility.Encode(text));
            }
            Assert.NotEqual("123456", utility.Encode("123456"));
        }
    }
}
