using Xunit;

public class SaveTests
{
    [Fact]
    public void EncryptedStringComesBack()
    {
        // Round trip through the game's own encryption; the stored form must differ from the plain
        // text.
        var enc = EncryptScript.EncStr("Hero 12345");
        Assert.NotEqual("Hero 12345", enc);
        Assert.Equal("Hero 12345", EncryptScript.DecStr(enc));
    }

    [Fact]
    public void RankNameThatCannotBeDecryptedIsPlayer()
    {
        // Rank names that fail to decrypt show as "player".
        Assert.Equal("player", EncryptScript.DecStrRank("not encrypted"));
    }
}
