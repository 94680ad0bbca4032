// Solves the source match and source offset for five made-up standards: the receiver readings
// that a source with match ΓS and offset t would give, for a load and four reflects.
using System;
using System.Numerics;

internal static class Program
{
    private static unsafe int Main()
    {
        var gammaS = new Complex(0.1, -0.05);
        const double t = 0.8, sourcePowerVp = 1.0;
        // The table holds a load (0) and four reflects of magnitude 0.9 at the real and imaginary
        // axes.
        Complex[] standards = { 0.0, 0.9, -0.9, new Complex(0, 0.9), new Complex(0, -0.9) };
        var refMeas = new NIComplexNumber_struct[5];
        var testMeas = new NIComplexNumber_struct[5];
        for (var k = 0; k < 5; k++)
        {
            // A standard Γ seen from a source with match ΓS and offset t reads reference =
            // Vp·√t/(1 − ΓS·Γ) and test = Γ·reference. For the load, reference is √0.8 ≈ 0.894 and
            // test is 0.
            Complex reference = sourcePowerVp * Math.Sqrt(t) / (1 - gammaS * standards[k]);
            Complex test = standards[k] * reference;
            refMeas[k] = new NIComplexNumber_struct { real = reference.Real, imaginary = reference.Imaginary };
            testMeas[k] = new NIComplexNumber_struct { real = test.Real, imaginary = test.Imaginary };
        }

        nierr.Status status = default;
        SolverHandle handle;
        Module1.AllocateSolverHandle(&handle);
        // The pointer casts present the one handle variable under the type that each call takes.
        // The new solver shares the same status as the solve.
        Module1.SetSolverHandle((msclr.ClrHandle*)&handle, new tSourceMismatchSolver(5, 3, &status));
        NIComplexNumber_struct solvedGammaS;
        double sourceOffset;
        Module1.SolveSourceMismatch((tSourceMismatchSolverWrapper*)&handle, refMeas[0], testMeas[0], refMeas[1], testMeas[1],
            refMeas[2], testMeas[2], refMeas[3], testMeas[3], refMeas[4], testMeas[4], sourcePowerVp, &solvedGammaS, &sourceOffset, &status);
        // The solver is detached from the handle before the handle itself is freed.
        Module1.SetSolverHandle((msclr.ClrHandle*)&handle, null);
        Module1.FreeSolverHandle(&handle);

        // The status is checked only after the handle is released, so a failed solve still frees
        // it.
        if (Module1.IsErrorStatusFailure(&status))
        {
            Console.Error.WriteLine("The solver failed with status " + status.code);
            return 1;
        }
        // The second format always prints a sign, for example "GammaS = 0.100000 -0.050000j".
        Console.WriteLine("GammaS = {0:F6} {1:+0.000000;-0.000000}j", solvedGammaS.real, solvedGammaS.imaginary);
        Console.WriteLine("Source offset = {0:F4} dB", sourceOffset);
        return 0;
    }
}
