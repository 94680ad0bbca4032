/*
 * Drives the source mismatch solver with readings made from a known match and offset, and checks
 * that it recovers both. It also checks that a status that has already failed makes the solve
 * write nothing, and that an optimiser error lands in the status as a code plus a JSON message.
 * Solve builds the ten readings and places a new solver in a handle. It then solves, and finally
 * detaches and frees the handle in that order.
 */
using System;
using System.Numerics;
using Xunit;

public class SourceMismatchSolverTests
{
    /// <summary>
    /// These are the true match and offset that the readings are built from.
    /// </summary>
    private static readonly Complex GammaS = new Complex(0.1, -0.05);
    private const double T = 0.8, Vp = 1.0;

    /// <summary>The readings a source with match GammaS and offset T gives for standards gamma.</summary>
    private static unsafe void Solve(Complex[] gamma, NIComplexNumber_struct* pGammaS, double* pOffset, nierr.Status* status)
    {
        var refMeas = new NIComplexNumber_struct[5];
        var testMeas = new NIComplexNumber_struct[5];
        for (var k = 0; k < 5; k++)
        {
            // Reference is Vp·√T/(1 − GammaS·Γ), and test is Γ times that value.
            Complex reference = Vp * Math.Sqrt(T) / (1 - GammaS * gamma[k]);
            refMeas[k] = new NIComplexNumber_struct { real = reference.Real, imaginary = reference.Imaginary };
            testMeas[k] = new NIComplexNumber_struct { real = (gamma[k] * reference).Real, imaginary = (gamma[k] * reference).Imaginary };
        }
        SolverHandle handle;
        Module1.AllocateSolverHandle(&handle);
        // The solver and the solve share the caller's status.
        Module1.SetSolverHandle((msclr.ClrHandle*)&handle, new tSourceMismatchSolver(5, 3, status));
        Module1.SolveSourceMismatch((tSourceMismatchSolverWrapper*)&handle, refMeas[0], testMeas[0], refMeas[1], testMeas[1],
            refMeas[2], testMeas[2], refMeas[3], testMeas[3], refMeas[4], testMeas[4], Vp, pGammaS, pOffset, status);
        // The solver is detached before the handle is freed.
        Module1.SetSolverHandle((msclr.ClrHandle*)&handle, null);
        Module1.FreeSolverHandle(&handle);
    }

    /// <summary>
    /// The table holds a load and four reflects of magnitude 0.9.
    /// </summary>
    private static readonly Complex[] Standards = { 0.0, 0.9, -0.9, new Complex(0, 0.9), new Complex(0, -0.9) };

    [Fact]
    public unsafe void SolvesSourceMatchAndOffsetFromFiveStandards()
    {
        nierr.Status status = default;
        NIComplexNumber_struct gammaS;
        double offset;
        Solve(Standards, &gammaS, &offset, &status);

        Assert.Equal(0, status.code);
        // Both parts must match to four decimal places.
        Assert.Equal(0.1, gammaS.real, 4);
        Assert.Equal(-0.05, gammaS.imaginary, 4);
        // The expected −0.969 equals 10·log10(0.8).
        Assert.Equal(-0.969, offset, 3);
    }

    [Fact]
    public unsafe void AnEarlierFailureIsKeptAndNothingIsWritten()
    {
        // The status already holds a failure.
        nierr.Status status = new nierr.Status { code = -7 };
        var gammaS = new NIComplexNumber_struct { real = 42, imaginary = 42 };
        double offset = 42;
        Solve(Standards, &gammaS, &offset, &status);

        Assert.Equal(-7, status.code);
        // No JSON message is added, and the sentinel 42s stay unchanged.
        Assert.True(status.json == null);
        Assert.Equal(42, gammaS.real);
        Assert.Equal(42, gammaS.imaginary);
        Assert.Equal(42, offset);
    }

    [Fact]
    public unsafe void AnOptimizerFailureGoesIntoTheStatus()
    {
        // An infinite reading makes the objective non-finite, which the search refuses.
        var gamma = (Complex[])Standards.Clone();
        gamma[1] = double.PositiveInfinity;
        nierr.Status status = default;
        NIComplexNumber_struct gammaS = default;
        double offset = 42;
        Solve(gamma, &gammaS, &offset, &status);

        Assert.Equal(unchecked((int)0x80131500), status.code); // an exception's own HResult
        Assert.Equal("{\"message\":\"Non-finite gradient returned.\"}", new string(status.json));
        // The offset keeps its sentinel when the solve fails.
        Assert.Equal(42, offset);
        // Clearing releases the JSON text that the failure left.
        Module1.ClearErrorStatus(&status);
    }
}
