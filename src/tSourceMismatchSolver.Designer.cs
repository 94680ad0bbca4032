using System;

internal partial class tSourceMismatchSolver : IDisposable
{
	unsafe public tSourceMismatchSolver(int numEquations, int numUnknowns, nierr.Status* rStatus)
	{
		try
		{
			m_gammaSReSquaredCoeff = new double[numEquations];
			m_gammaSImSquaredCoeff = new double[numEquations];
			m_tSquaredCoeff = new double[numEquations];
			m_gammaSReCoeff = new double[numEquations];
			m_gammaSImCoeff = new double[numEquations];
			m_initialGuess = Extreme.Mathematics.Vector.Create(numUnknowns);
			
			for (var i=0; i<numEquations;i++)
			{
				m_gammaSReSquaredCoeff[i] = 0.0;
				m_gammaSImSquaredCoeff[i] = 0.0;
				m_tSquaredCoeff[i] = 0.0;
				m_gammaSReCoeff[i] = 0.0;
				m_gammaSImCoeff[i] = 0.0;
			}
			for (var i=0; i < numUnknowns; i++)
			{
				m_initialGuess[i] = 0.0;
			}
			
			m_numberOfEquations = numEquations;
			m_numberOfUnknowns = numUnknowns;
			m_optimizer = new Extreme.Mathematics.Optimization.QuasiNewtonOptimizer(Extreme.Mathematics.Optimization.QuasiNewtonMethod.Bfgs);
			
			m_optimizer.ObjectiveFunction = sourceOffsetMismatchObjectiveFunction;
			m_optimizer.FastGradientFunction = sourceOffsetMismatchGradientFunction;
			
			m_optimizer.ExtremumType = Extreme.Mathematics.Optimization.ExtremumType.Minimum;
			
			m_optimizer.ValueTest.Active = false;

			m_optimizer.GradientTest.Norm = Extreme.Mathematics.Algorithms.VectorConvergenceNorm.Distance;
			m_optimizer.GradientTest.Tolerance = kGradientTolerance;			
		}
		catch(Exception ex)
		{
			Module1.convertExceptionToNierrStatus(ex, rStatus);
		}
	}

	protected virtual void Dispose(bool disposing)
	{
		if (disposing)
		{
			dispose();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}

	private void dispose()
	{
		m_gammaSReSquaredCoeff = null;
		m_gammaSImSquaredCoeff = null;
		m_tSquaredCoeff = null;
		m_gammaSReCoeff = null;
		m_gammaSImCoeff = null;
	}
}
