// Stand-in for Extreme.Mathematics, a commercial numerics library that no registry serves. It holds
// only the members that the module calls; vectors, complex matrices and the BFGS search are
// MathNet.Numerics' own.

using System;
using MathNet.Numerics.Optimization;
using DoubleVector = MathNet.Numerics.LinearAlgebra.Vector<double>;
using ComplexValues = MathNet.Numerics.LinearAlgebra.Matrix<System.Numerics.Complex>;

namespace Extreme.Mathematics
{
    public enum AlgorithmStatus
    {
        Converged,
    }

    public class Vector
    {
        internal readonly DoubleVector Values;

        internal Vector(DoubleVector values)
        {
            Values = values;
        }

        public double this[int index]
        {
            get { return Values[index]; }
            set { Values[index] = value; }
        }

        public static LinearAlgebra.DenseVector Create(int length)
        {
            return new LinearAlgebra.DenseVector(DoubleVector.Build.Dense(length));
        }
    }

    public struct DoubleComplex
    {
        private readonly System.Numerics.Complex value;

        private DoubleComplex(System.Numerics.Complex value)
        {
            this.value = value;
        }

        public static explicit operator DoubleComplex(double real)
        {
            return new DoubleComplex(real);
        }

        public static implicit operator DoubleComplex(System.Numerics.Complex value)
        {
            return new DoubleComplex(value);
        }

        public static implicit operator System.Numerics.Complex(DoubleComplex value)
        {
            return value.value;
        }
    }

    public class ComplexMatrix
    {
        internal readonly ComplexValues Values;

        internal ComplexMatrix(ComplexValues values)
        {
            Values = values;
        }

        public DoubleComplex this[int row, int column]
        {
            get { return Values[row, column]; }
            set { Values[row, column] = value; }
        }

        public int RowCount
        {
            get { return Values.RowCount; }
        }
    }
}

namespace Extreme.Mathematics.LinearAlgebra
{
    public class DenseVector : Vector
    {
        internal DenseVector(DoubleVector values) : base(values)
        {
        }
    }
}

namespace Extreme.Mathematics.LinearAlgebra.Complex
{
    public class ComplexDenseMatrix : ComplexMatrix
    {
        public ComplexDenseMatrix(int rowCount, int columnCount) : base(ComplexValues.Build.Dense(rowCount, columnCount))
        {
        }

        private ComplexDenseMatrix(ComplexValues values) : base(values)
        {
        }

        public static ComplexDenseMatrix Multiply(ComplexDenseMatrix left, ComplexDenseMatrix right)
        {
            return new ComplexDenseMatrix(left.Values * right.Values);
        }
    }
}

namespace Extreme.Mathematics.Algorithms
{
    public enum VectorConvergenceNorm
    {
        /// <summary>The Euclidean norm.</summary>
        Distance,
    }

    public class ConvergenceTest
    {
        public bool Active { get; set; } = true;

        public double Tolerance { get; set; } = 1e-8;

        public VectorConvergenceNorm Norm { get; set; }
    }
}

namespace Extreme.Mathematics.Optimization
{
    public enum QuasiNewtonMethod
    {
        Bfgs,
    }

    public enum ExtremumType
    {
        Minimum,
    }

    /// <summary>
    /// Finds the minimum of ObjectiveFunction from InitialGuess with MathNet.Numerics' BFGS search.
    /// The gradient test stops the search (MathNet's relative gradient against Tolerance); the value
    /// test, when active, stops it once the objective makes no more progress than its Tolerance.
    /// </summary>
    public class QuasiNewtonOptimizer
    {
        private const int kMaximumIterations = 1000;

        public QuasiNewtonOptimizer(QuasiNewtonMethod method)
        {
        }

        public Func<Vector, double> ObjectiveFunction { get; set; }

        public Func<Vector, Vector, Vector> FastGradientFunction { get; set; }

        public ExtremumType ExtremumType { get; set; }

        public Algorithms.ConvergenceTest ValueTest { get; } = new Algorithms.ConvergenceTest();

        public Algorithms.ConvergenceTest GradientTest { get; } = new Algorithms.ConvergenceTest();

        public Vector InitialGuess { get; set; }

        public Vector Extremum { get; private set; }

        public int IterationsNeeded { get; private set; }

        /// <summary>The size of the gradient at the extremum, in GradientTest's norm.</summary>
        public double EstimatedError { get; private set; }

        /// <summary>
        /// Converged once FindExtremum returns: MathNet throws when the search stops short of its
        /// tests, at the iteration limit MaximumIterationsException.
        /// </summary>
        public AlgorithmStatus Status { get; private set; }

        public Vector FindExtremum()
        {
            var objective = MathNet.Numerics.Optimization.ObjectiveFunction.Gradient(
                x => ObjectiveFunction(new LinearAlgebra.DenseVector(x)),
                x => FastGradientFunction(new LinearAlgebra.DenseVector(x), null).Values);
            var minimizer = new BfgsMinimizer(
                GradientTest.Active ? GradientTest.Tolerance : 0.0,
                0.0,
                ValueTest.Active ? ValueTest.Tolerance : 0.0,
                kMaximumIterations);
            var result = minimizer.FindMinimum(objective, InitialGuess.Values.Clone());
            Extremum = new LinearAlgebra.DenseVector(result.MinimizingPoint);
            IterationsNeeded = result.Iterations;
            EstimatedError = result.FunctionInfoAtMinimum.Gradient.L2Norm();
            Status = AlgorithmStatus.Converged;
            return Extremum;
        }
    }
}
