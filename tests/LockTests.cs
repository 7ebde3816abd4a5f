using Xunit;

public class LockTests
{
    [Fact]
    public void SampleHandleGivesSixteenDigits()
    {
        string key = new PrineLio.PrineLio().Lock("1234567812345678", "SampleHandle00000000000");
        Assert.Matches("^[0-9]{16}$", key);
    }
}
