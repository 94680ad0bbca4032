using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Xunit;

// Both tests use the module's own load state; xunit runs the tests of one class one at a time.
public class ModuleLifecycleTests
{
    private static readonly List<int> ran = new List<int>();

    private static void First() => ran.Add(0);

    private static void Second() => ran.Add(1);

    private static void Third() => ran.Add(2);

    [Fact]
    public unsafe void LoadsAndRunsItsExitListOnceLastFirst()
    {
        Assert.True(Module1.startupSucceeded);
        Assert.True(Module1.ShouldRunExitCallbacks());
        Assert.NotNull(Module1.GetThreadValueObject());

        // Forty functions: the list grows past its first 32 slots.
        for (var i = 0; i < 40; i++)
        {
            Assert.Equal(0, Module1._atexit_m(i % 3 == 0 ? &First : i % 3 == 1 ? &Second : &Third));
        }
        Module1.OnProcessExit(null, EventArgs.Empty);
        Assert.Equal(Enumerable.Range(0, 40).Reverse().Select(i => i % 3), ran);

        // The exit list put the module back to unloaded and released the lock object.
        Assert.False(Module1.startupSucceeded);
        Assert.False(Module1.ShouldRunExitCallbacks());
        Assert.False(Module1.nativeRuntimeStarted);
        Assert.Null(Module1.GetThreadValueObject());
        Assert.False(Module1.TryEnterThreadLock());

        Module1.OnProcessExit(null, EventArgs.Empty);
        Assert.Equal(40, ran.Count);
    }

    [Fact]
    public void TheLockObjectLivesUntilTheLastInitCountIsReleased()
    {
        bool hadLockObject = Module1.HasThreadValue();
        Module1.IncrementInitCount();
        object lockObject = Module1.GetThreadValueObject();
        Module1.IncrementInitCount();
        Module1.DecrementInitCount();
        Assert.Same(lockObject, Module1.GetThreadValueObject());

        Assert.True(Module1.TryEnterThreadLock());
        Assert.True(Monitor.IsEntered(lockObject));
        Assert.True(Module1.TryExitThreadLock());
        Assert.False(Monitor.IsEntered(lockObject));

        Module1.DecrementInitCount();
        Assert.Equal(hadLockObject, Module1.HasThreadValue());
    }
}
