/*
 * Checks that Helper.CreateByteArray encodes non-ASCII letters as multi-byte UTF-8.
 */
using CommonLib;
using Xunit;

public class HelperTests
{
    [Fact]
    public void EncodesTurkishLettersAsUtf8()
    {
        Assert.Equal(new byte[] { 0x41, 0xC3, 0xBC, 0xC4, 0x9F }, Helper.CreateByteArray("Aü\u011F"));
    }
}
