/*
 * Checks that ComputeErrorCoefficients turns a per-frequency table of 2×2 v/i coefficient matrices
 * into a table of wave coefficient matrices at the same frequencies, and that it leaves its output
 * untouched when the status already holds a failure. Both tests share one two-point input table.
 * Each test passes a status pointer and receives the output through a ref parameter.
 */
using System.Numerics;
using Extreme.Mathematics.LinearAlgebra.Complex;
using NationalInstruments.HFPlatform.Signal;
using Xunit;

public class ErrorCoefficientsTests
{
    /// <summary>
    /// Row 0 holds the v terms and row 1 the i terms, with one column for each coefficient.
    /// </summary>
    private static ComplexDenseMatrix Matrix(Complex v0, Complex v1, Complex i0, Complex i1)
    {
        var matrix = new ComplexDenseMatrix(2, 2);
        matrix[0, 0] = v0;
        matrix[0, 1] = v1;
        matrix[1, 0] = i0;
        matrix[1, 1] = i1;
        return matrix;
    }

    /// <summary>
    /// There are two frequency points, at 1e9 and 2e9, and each has its own matrix.
    /// </summary>
    private static readonly VariableYofX<double, ComplexDenseMatrix> CoefficientsVI = new VariableYofX<double, ComplexDenseMatrix>(
        "errorCoefficientsVI", "frequency", new[] { 1e9, 2e9 },
        new[] { Matrix(1, new Complex(2, 1), 0.01, new Complex(0, -0.02)), Matrix(new Complex(-3, 0.5), 4, 0.03, new Complex(0.04, 0.01)) });

    [Fact]
    public unsafe void ViCoefficientsBecomeAbWaves()
    {
        nierr.Status status = default;
        VariableYofX<double, ComplexDenseMatrix> coefficientsAB = null;
        Module1.ComputeErrorCoefficients(2, CoefficientsVI, ref coefficientsAB, &status);

        Assert.Equal(new[] { 1e9, 2e9 }, coefficientsAB.X);
        for (var point = 0; point < 2; point++)
        {
            for (var column = 0; column < 2; column++)
            {
                Complex v = CoefficientsVI.Y[point][0, column], i = CoefficientsVI.Y[point][1, column];
                // Each column maps to a = 0.5v + 25i and b = 0.5v − 25i. At 1e9, column 0 has v =
                // 1 and i = 0.01, which gives a = 0.75 and b = 0.25.
                Assert.Equal(0.5 * v + 25 * i, (Complex)coefficientsAB.Y[point][0, column]);
                Assert.Equal(0.5 * v - 25 * i, (Complex)coefficientsAB.Y[point][1, column]);
            }
        }
    }

    [Fact]
    public unsafe void AnEarlierFailureLeavesTheOutputAsPassed()
    {
        // The status already holds a negative code, so the call must skip its work.
        nierr.Status status = new nierr.Status { code = -1 };
        var passed = new VariableYofX<double, ComplexDenseMatrix>("ab", "frequency", new double[0], new ComplexDenseMatrix[0]);
        var coefficientsAB = passed;
        Module1.ComputeErrorCoefficients(2, CoefficientsVI, ref coefficientsAB, &status);

        // Same checks that this is the same object and not only equal content, so the call neither
        // replaced nor rebuilt the output.
        Assert.Same(passed, coefficientsAB);
        Assert.Equal(-1, status.code);
    }
}
