/*
 * Exercises the status helpers in two ways. The first test covers the OK, warning and failure
 * tests, where the first failure wins and clearing resets the status. The second builds JSON text
 * in the status member by member, with a grow spec that lets the buffer enlarge, and then clears
 * it.
 */
using Xunit;

public class ErrorStatusTests
{
    [Fact]
    public unsafe void CodesAreTestedKeptAndCleared()
    {
        nierr.Status status = default;
        // A zeroed status with code 0 counts as OK.
        Assert.True(Module1.IsErrorStatusOk(&status));

        // A warning is neither OK nor a failure.
        Assert.True(Module1.SetErrorStatusCode(&status, 5));
        Assert.False(Module1.IsErrorStatusOk(&status));
        Assert.False(Module1.IsErrorStatusFailure(&status));

        // A failure may replace a warning, and the true return means the code was stored.
        Assert.True(Module1.SetErrorStatusCode(&status, -10));
        Assert.True(Module1.IsErrorStatusFailure(&status));
        // The first failure is kept.
        Assert.False(Module1.SetErrorStatusCode(&status, -20));
        Assert.Equal(-10, status.code);

        Module1.ClearErrorStatus(&status);
        Assert.True(Module1.IsErrorStatusOk(&status));
    }

    [Fact]
    public unsafe void JsonMembersAreAddedAndTheTextGrows()
    {
        nierr_Status status = default;
        // nierr_Status_jsonSet returns the start of the text. Adding 1 moves the insertion point
        // just past '{', so members land inside the braces.
        sbyte* ins = Module1.nierr_Status_jsonSet(&status, NativeText.Of("{}")) + 1;
        var growSpec = new JsonCore.GrowSpec { status = &status };

        // Each call returns the new insertion point, which feeds the next call. A comma goes
        // between members, and the quote in x"y is escaped.
        ins = Module1.AddJsonValue(ins, NativeText.Of("a"), NativeText.Of("x\"y"), &growSpec);
        ins = Module1.AddJsonInt(ins, NativeText.Of("n"), -5, &growSpec);
        ins = Module1.AddJsonValue(ins, NativeText.Of("u"), 7u, &growSpec);

        Assert.Equal("{\"a\":\"x\\\"y\",\"n\":-5,\"u\":7}", new string(status.json));
        Assert.True(status.capacity > 27);
        // The returned point stays on the closing brace, ready for another member.
        Assert.Equal('}', (char)*ins);
        // The cast reads the nierr_Status as a nierr.Status. Clearing also releases the JSON text
        // and leaves json null.
        Module1.ClearErrorStatus((nierr.Status*)&status);
        Assert.True(status.json == null);
    }
}
