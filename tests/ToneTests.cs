/*
 * Exercises ToneOptions from a DataContext model: the full tone list, normalising free text to a
 * list entry, the format validators, and the two-byte device encoding in both directions.
 */
using System.Linq;
using Xunit;

public class ToneTests
{
    /// <summary>
    /// xUnit creates a new class instance for each test, so every test gets a fresh model.
    /// </summary>
    private readonly ToneOptions tones = new DataContext().Model();

    [Fact]
    public void ToneListHoldsNoneCtcssAndBothDcsForms()
    {
        string[] list = tones.GetToneList();
        // 259 = 1 none entry + 50 CTCSS frequencies + 104 normal DCS codes + 104 inverted ones;
        // the frequencies fill indexes 1 to 50 and DCS starts at 51.
        Assert.Equal(259, list.Length);
        Assert.Equal(ToneOptions.NoneLabel, list[0]);
        Assert.Equal("67.0", list[1]);
        Assert.Equal("254.1", list[50]);
        Assert.Equal("D023N", list[51]);
        Assert.Equal(104, list.Count(t => t.StartsWith("D") && t.EndsWith("N")));
        Assert.Equal("D754I", list[258]);
    }

    [Fact]
    public void NormalizeToneClampsCtcssAndFallsBackToNone()
    {
        // Numbers gain one decimal and are clamped into 60.0 to 260.0. Text that is not a number,
        // empty text, "123456" and a D code with letters all fall back to NoneLabel.
        Assert.Equal("67.0", tones.NormalizeTone("67"));
        Assert.Equal("260.0", tones.NormalizeTone("300"));
        Assert.Equal("60.0", tones.NormalizeTone("10"));
        Assert.Equal(ToneOptions.NoneLabel, tones.NormalizeTone("abc"));
        Assert.Equal(ToneOptions.NoneLabel, tones.NormalizeTone(""));
        Assert.Equal(ToneOptions.NoneLabel, tones.NormalizeTone("123456"));
        Assert.Equal(ToneOptions.NoneLabel, tones.NormalizeTone("DxyN"));
    }

    [Fact]
    public void NormalizeToneSwapsDcsCodesWithOctalEightOrNine()
    {
        // The expected replacements come from StringTable. Input with an 8 or 9 digit is replaced,
        // and lower-case input such as "d091i" is accepted.
        Assert.Equal(StringTable.Get(-531572507), tones.NormalizeTone("D089N"));
        Assert.Equal(StringTable.Get(-531572583), tones.NormalizeTone("d091i"));
        // A valid code keeps its D prefix and N suffix.
        Assert.StartsWith("D", tones.NormalizeTone("D023N"));
        Assert.EndsWith("N", tones.NormalizeTone("D023N"));
    }

    [Fact]
    public void ValidatorsCheckRangeFormAndOctalDigits()
    {
        Assert.True(ToneOptions.IsValidDcsCode("D023N"));
        Assert.False(ToneOptions.IsValidDcsCode("D089N"));
        Assert.False(ToneOptions.IsValidDcsCode("D023I"));
        Assert.False(ToneOptions.IsValidDcsCode("D23N"));
        Assert.True(ToneOptions.IsValidInvertedDcsCode("d754i"));
        Assert.False(ToneOptions.IsValidInvertedDcsCode("D798I"));
        Assert.True(ToneOptions.IsValidCtcssFrequency("67.0"));
        Assert.False(ToneOptions.IsValidCtcssFrequency("260.1"));
        Assert.False(ToneOptions.IsValidCtcssFrequency("59.9"));
        Assert.True(ToneOptions.IsNoneTone(null));
        Assert.True(ToneOptions.IsNoneTone(ToneOptions.NoneLabel));
        Assert.False(ToneOptions.IsNoneTone("67.0"));
    }

    [Fact]
    public void CodeBytesEncodeAndDecodeCtcss()
    {
        // Frequencies are stored as tenths in packed decimal, low byte first: 67.0 gives digits
        // 0670, so the bytes are 0x70, 0x06; 254.1 gives 0x41, 0x25. DecodeToneName reads from the
        // given offset, index 1 in the last case.
        Assert.Equal(new byte[] { 0x70, 0x06 }, ToneOptions.ParseCodeBytes("67.0"));
        Assert.Equal(new byte[] { 0x41, 0x25 }, ToneOptions.ParseCodeBytes("254.1"));
        Assert.Equal("67.0", ToneOptions.DecodeToneName(new byte[] { 0x70, 0x06 }, 0));
        Assert.Equal("254.1", ToneOptions.DecodeToneName(new byte[] { 0, 0x41, 0x25 }, 1));
    }

    [Fact]
    public void NoneToneAndDcsCodesCrossTheDeviceBytes()
    {
        // NoneLabel and empty text both encode to 0xFF 0xFF.
        Assert.Equal(new byte[] { 0xFF, 0xFF }, ToneOptions.ParseCodeBytes(ToneOptions.NoneLabel));
        Assert.Equal(new byte[] { 0xFF, 0xFF }, ToneOptions.ParseCodeBytes(""));
        // The first byte of a DCS code holds its last two digits: 0x23 for D023N and 0x54 for
        // D754I.
        Assert.Equal(0x23, ToneOptions.ParseCodeBytes("D023N")[0]);
        Assert.Equal(0x54, ToneOptions.ParseCodeBytes("D754I")[0]);
        Assert.Equal(ToneOptions.NoneLabel, ToneOptions.DecodeToneName(new byte[] { 0xFF, 0xFF }, 0));
        // With first byte 0x23, a second byte of 0xD0 decodes to NoneLabel, while 0x80 decodes to
        // a normal code.
        Assert.Equal(ToneOptions.NoneLabel, ToneOptions.DecodeToneName(new byte[] { 0x23, 0xD0 }, 0));
        string normal = ToneOptions.DecodeToneName(new byte[] { 0x23, 0x80 }, 0);
        string inverted = ToneOptions.DecodeToneName(new byte[] { 0x54, 0xC7 }, 0);
        Assert.StartsWith("D", normal);
        Assert.EndsWith("23N", normal);
        Assert.StartsWith("D", inverted);
        Assert.EndsWith("754I", inverted);
    }
}
