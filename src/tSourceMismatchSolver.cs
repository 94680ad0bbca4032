/*
 * Estimates the source match ΓS and a squared source level t by least squares: each equation is a
 * quadratic residual in Re ΓS, Im ΓS and t, and a BFGS quasi-Newton optimizer minimizes the sum of
 * the squared residuals. solveSystemOfEquationsForGammaS fills the per-equation coefficient arrays
 * from the measurements, then solveEquations runs the optimizer built in the constructor. The
 * optimizer calls back into the objective and gradient methods, which read those shared arrays.
 * Failures travel through the status pointer, and later steps return early once it holds a
 * negative code.
 */
using System;
using Extreme.Mathematics;
using Extreme.Mathematics.Optimization;
using DenseVector = Extreme.Mathematics.LinearAlgebra.DenseVector;

internal partial class tSourceMismatchSolver
{
    /// <summary>
    /// Per-equation coefficients a..e of modelFunction, indexed by equation, in the order the
    /// standards are passed.
    /// </summary>
    double[] m_gammaSReSquaredCoeff;
    double[] m_gammaSImSquaredCoeff;
    double[] m_tSquaredCoeff;
    double[] m_gammaSReCoeff;
    double[] m_gammaSImCoeff;
    /// <summary>
    /// Starting point for every solve; the constructor fills it with zeros, so each call starts
    /// from ΓS = 0 and t = 0.
    /// </summary>
    DenseVector m_initialGuess;
    QuasiNewtonOptimizer m_optimizer;
    int m_numberOfEquations;
    int m_numberOfUnknowns;
    
    
    /// <summary>
    /// Used as the gradient-distance tolerance; the value test is switched off, so convergence
    /// rests on this test alone.
    /// </summary>
    private const double kGradientTolerance = 1e-5;
    private const double kSumOfSquareErrorsTolerance = 1e-6;    
    private const ulong kNumberOfSolutionsPerSetOfEquations = 2;
       

    /// <summary>
    /// Sum of squared residuals over all equations; this is the quantity BFGS minimizes.
    /// </summary>
    public double sourceOffsetMismatchObjectiveFunction(Vector inputs)
    {
        int i;
        var errorSum = 0.0;
        double error;

        // A null input vector yields an error sum of 0 rather than an exception.
        if (inputs != null)
        {
            // The unknowns are read by position: 0 is Re ΓS, 1 is Im ΓS and 2 is t, so inputs must
            // hold at least three entries.
            var gammaSRe = inputs[0];
            var gammaSIm = inputs[1];
            var tSquared = inputs[2];

            for (i = 0; i < m_numberOfEquations; i++)
            {
                error = modelFunction(i, gammaSRe, gammaSIm, tSquared);
                errorSum = error*error + errorSum;
            }
        }
        
        return errorSum;
    }

    /// <summary>
    /// Analytic gradient of the objective: d(y²)/dx = 2y·dy/dx, summed over the equations.
    /// </summary>
    public Vector sourceOffsetMismatchGradientFunction(Vector inputs, Vector preallocatedOutputVector)
    {
        if (preallocatedOutputVector == null)
        {
            // The optimizer may pass no buffer, so one of length m_numberOfUnknowns is allocated
            // here.
            preallocatedOutputVector = Vector.Create(m_numberOfUnknowns);
        }
        int i;
        double yi, yiGradX, yiGradY, yiGradT;
        var gradX = 0.0;
        var gradY = 0.0;
        var gradT = 0.0;
        if (inputs != null)
        {
            var gammaSRe = inputs[0];
            var gammaSIm = inputs[1];
            var tSquared = inputs[2];
            for (i = 0; i < m_numberOfEquations; i++)
            {
                
                yi = modelFunction(i, gammaSRe, gammaSIm, tSquared);
                // Example: a = 0.25, x = 0.2, d = -1 and y = 0.5 give (0.1 - 1)·2·0.5 = -0.9.
                yiGradX = (2 * m_gammaSReSquaredCoeff[i] * gammaSRe + m_gammaSReCoeff[i])*2.0*yi;
                yiGradY = (2 * m_gammaSImSquaredCoeff[i] * gammaSIm + m_gammaSImCoeff[i])*2.0*yi;
                // The model is linear in t, so its derivative is just c.
                yiGradT = m_tSquaredCoeff[i]*2.0*yi;
                gradX = yiGradX + gradX;
                gradY = yiGradY + gradY;
                gradT = yiGradT + gradT;
            }
        }
        preallocatedOutputVector[0] = gradX;
        preallocatedOutputVector[1] = gradY;
        preallocatedOutputVector[2] = gradT;
            
        return preallocatedOutputVector;
    }

    /// <summary>
    /// Residual of equation i: a·x² + b·y² + c·t + d·x + e·y + 1.
    /// </summary>
    private double modelFunction(int i, double gammaSRe, double gammaSIm, double tSquared)
    {
        return (m_gammaSReSquaredCoeff[i]*gammaSRe*gammaSRe + m_gammaSImSquaredCoeff[i]*gammaSIm*gammaSIm +
                 m_tSquaredCoeff[i]*tSquared + m_gammaSReCoeff[i]*gammaSRe + m_gammaSImCoeff[i]*gammaSIm + 1.0);
    }    
    
    /// <summary>
    /// Solves for the source match ΓS and the source offset from five standards, the load first.
    /// Standard k, with Γk = test_k / ref_k, gives |1 - ΓS·Γk|² = t·Vp² / |ref_k|², which is
    /// modelFunction with a = b = |Γk|², c = -Vp² / |ref_k|², d = -2·Re Γk and e = 2·Im Γk. The
    /// source offset is √t in dB. Nothing is written when the status holds a failure.
    /// </summary>
    unsafe public void solveSystemOfEquationsForGammaS(NIComplexNumber_struct refRxMeasLoad, NIComplexNumber_struct testRxMeasLoad, NIComplexNumber_struct refRxMeasStd2, NIComplexNumber_struct testRxMeasStd2, NIComplexNumber_struct refRxMeasStd3, NIComplexNumber_struct testRxMeasStd3, NIComplexNumber_struct refRxMeasStd4, NIComplexNumber_struct testRxMeasStd4, NIComplexNumber_struct refRxMeasStd5, NIComplexNumber_struct testRxMeasStd5, double sourcePowerVp, NIComplexNumber_struct* pGammaS, double* pSourceOffsetModel, nierr.Status* rStatus)
    {
        // Packing the standards into arrays fixes their row order; indices 0..4 are written, so
        // each coefficient array needs at least five entries.
        var refMeas = new[] { refRxMeasLoad, refRxMeasStd2, refRxMeasStd3, refRxMeasStd4, refRxMeasStd5 };
        var testMeas = new[] { testRxMeasLoad, testRxMeasStd2, testRxMeasStd3, testRxMeasStd4, testRxMeasStd5 };
        for (var i = 0; i < refMeas.Length; i++)
        {
            var refValue = new System.Numerics.Complex(refMeas[i].real, refMeas[i].imaginary);
            var gamma = new System.Numerics.Complex(testMeas[i].real, testMeas[i].imaginary) / refValue;
            var gammaMagSquared = gamma.Real*gamma.Real + gamma.Imaginary*gamma.Imaginary;
            m_gammaSReSquaredCoeff[i] = gammaMagSquared;
            m_gammaSImSquaredCoeff[i] = gammaMagSquared;
            // Example: Vp = 2 and |ref| = 4 give c = -4/16 = -0.25.
            m_tSquaredCoeff[i] = -sourcePowerVp*sourcePowerVp / (refValue.Magnitude*refValue.Magnitude);
            // Expanding |1 - ΓS·Γk|² gives -2(x·Re Γk - y·Im Γk), hence the opposite signs on d
            // and e.
            m_gammaSReCoeff[i] = -2.0*gamma.Real;
            m_gammaSImCoeff[i] = 2.0*gamma.Imaginary;
        }

        double gammaSRe, gammaSIm, tSquared, errorEstimate;
        solveEquations(&gammaSRe, &gammaSIm, &tSquared, &errorEstimate, rStatus);
        if (Module1.IsErrorStatusFailure(rStatus))
        {
            return;
        }
        pGammaS->real = gammaSRe;
        pGammaS->imaginary = gammaSIm;
        *pSourceOffsetModel = Module1.waveTodB(Math.Sqrt(tSquared));
    }

    unsafe private void solveEquations(double* pGammaSRe, double* pGammaSIm, double* pTSquared, double* pErrorEstimate, nierr.Status* rStatus)
    {
        // A negative status code means an earlier step failed, so nothing runs.
        if (*(int*)rStatus < 0)
        {
            return;
        }

        try
        {
            // Each optimizer call is wrapped on its own, so any exception becomes a status code
            // instead of escaping through the unsafe caller.
            m_optimizer.InitialGuess = m_initialGuess;
        }
        catch(Exception ex)
        {
            Module1.convertExceptionToNierrStatus(ex, rStatus);
            return;
        }
                
        try
        {
            // Runs BFGS, which calls the objective and gradient callbacks until a stopping test is
            // met.
            m_optimizer.FindExtremum();
        }
        catch(Exception ex)
        {
            Module1.convertExceptionToNierrStatus(ex, rStatus);
            return;
        }
                    
        DenseVector extremum=null;
        var estimatedError = 0.0;            
        try
        {
            extremum = (DenseVector)m_optimizer.Extremum;
            var itersNeeded = m_optimizer.IterationsNeeded;
            estimatedError = m_optimizer.EstimatedError;
            Enum status = m_optimizer.Status;
            // A run that ends without converging is turned into an exception, so it reaches the
            // status by the same path as other failures.
            if (!status.Equals(AlgorithmStatus.Converged))
            {
                throw new InvalidOperationException("The optimizer stopped without converging: " + status + ".");
            }
        }
        catch(Exception ex)
        {
            Module1.convertExceptionToNierrStatus(ex, rStatus);
            return;
        }
                
        // Get the values of the extremum and the minimized sum of square errors.
        if (*(int*)rStatus < 0)
        {
            return;
        }
        sourceOffsetMismatchObjectiveFunction(extremum);
        if (*(int*)rStatus < 0)
        {
            return;
        }
    
        // Each output pointer may be null, and then that value is not written.
        if(pGammaSRe!=null)
        {
            *pGammaSRe = extremum[0];
        }
        if(pGammaSIm!=null)
        {
            *pGammaSIm = extremum[1];
        }
        if(pTSquared!=null)
        {
            *pTSquared = extremum[2];
        }
        if(pErrorEstimate!=null)
        {
            *pErrorEstimate = estimatedError;
        }
    }
}
