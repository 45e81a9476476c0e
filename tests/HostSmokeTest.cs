using Xunit;

public class HostSmokeTest : HostTest
{
    [Fact]
    public void UnknownSceneIsLoggedAsAnError()
    {
        Run("load nowhere");
        Assert.Contains("[Error]", Output);
    }
}
