using System;

namespace SpectralNet
{
	/// <summary>
	/// Complete Fermi-Dirac integral F_ord(x), normalised by 1/Gamma(ord+1), with the argument
	/// list of the Fortran routine it was converted from. Only order -2 is used, where
	/// F_-2(x) = e^x/(1+e^x)^2: a bell of unit area peaking at 0.25, i.e. a smoothed Dirac delta.
	/// </summary>
	public static class DiracDeltaFortranConverted
	{
		/// <summary>
		/// fd gets F_ord(x) and err 0. Order -2 has a closed form, exact to any tol; any other
		/// order is not supported and gives err = 1 with fd unchanged.
		/// </summary>
		public static void fermid(double ord, double x, double tol, ref double fd, ref int err)
		{
			if (ord != -2)
			{
				err = 1;
				return;
			}
			// Written with e^-|x| so that large |x| cannot overflow; F_-2 is even in x.
			double e = Math.Exp(-Math.Abs(x));
			fd = e / ((1 + e) * (1 + e));
			err = 0;
		}
	}
}
