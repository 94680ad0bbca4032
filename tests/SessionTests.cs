using Xunit;

public class SessionTests
{
    private static unsafe int Open(string resourceName, uint* session, sbyte* errorBuffer)
    {
        return Module1.InitializeSession(NativeText.Of(resourceName), 0, 0, NativeText.Of(""), session, 256, errorBuffer);
    }

    [Fact]
    public unsafe void OpensOneSessionPerResourceWithNoErrorText()
    {
        uint first, second;
        sbyte* errorBuffer = stackalloc sbyte[256];
        errorBuffer[0] = (sbyte)'x';

        Assert.Equal(0, Open("VNA0", &first, errorBuffer));
        Assert.Equal(0, errorBuffer[0]);
        Assert.Equal(0, Open("VNA1", &second, errorBuffer));
        Assert.NotEqual(first, second);
    }

    [Fact]
    public unsafe void FailuresReturnTheirCodeAndText()
    {
        uint session, before, after;
        sbyte* errorBuffer = stackalloc sbyte[256];

        // An empty resource name is not found (VISA's resource-not-found code), with the driver's text.
        Assert.Equal(-1073807343, Open("", &session, errorBuffer));
        Assert.Contains("-1073807343", new string(errorBuffer));
        Assert.Contains("not found", new string(errorBuffer));

        // A null session pointer is refused before the driver is called, so no session is opened.
        Assert.Equal(0, Open("VNA0", &before, errorBuffer));
        Assert.Equal(-1074134952, Open("VNA0", null, errorBuffer));
        Assert.Equal(0, Open("VNA0", &after, errorBuffer));
        Assert.Equal(before + 1, after);
    }
}
