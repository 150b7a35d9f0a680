using CommonLib;
using Xunit;

public class HelperTests
{
    [Fact]
    public void KeepsTheLowByteOfEachCharacter()
    {
        Assert.Equal(new byte[] { 0x41, 0xFC, 0x1F }, Helper.CreateByteArray("Aü\u011F"));
    }
}
